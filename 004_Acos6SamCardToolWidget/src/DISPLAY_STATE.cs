/*
 * Names the display states of card tree items: expanded or collapsed folders, deactivated or
 * terminated files, blank, and card info.
 */
namespace Acos6SamCardToolWidget
{
	public enum DISPLAY_STATE
	{
		BlankImage,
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
