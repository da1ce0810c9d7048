/*
 * Numbers the image slots from zero: blank, then the folder and file kinds, then the states that
 * DISPLAY_STATE also names. Names shared with DISPLAY_STATE have different numeric values, so
 * convert between the two by name, not by casting.
 */
namespace Acos6SamCardToolWidget
{
	public enum IMAGE_INDEX
	{	
		BlankImage,
		MasterFile,
		DedicatedFile,
		Transparent,
		LinearFixed,
		LinearVariable,
		Cyclic,
		InternalLinearVariable,
		InternalCyclic,
		PinFile,
		KeyFile,
		ExpandedMasterFile,
		CollapsedMasterFile,
		ExpandedDedicatedFile,
		CollapsedDedicatedFile,
		ExpandedDeactivatedFolder,
		CollapsedDeactivatedFolder,
		ExpandedTerminatedFolder,
		CollapsedTerminatedFolder,
		DeactivatedElementaryFile,
		TerminatedElementaryFile,
		CardInfo
	}
}
