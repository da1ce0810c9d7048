namespace Acos6SamCardToolWidget
{
	/// <summary>
	/// Defines what information panel to show when tree node is selected.
	/// </summary>
	public enum PanelInformationEnum
	{
		/// <summary>
		/// EMPTY is used when the selected node has no panel to show.
		/// </summary>
		CARD_INFO,
		FILE_INFO,
        SAC_INFO,
		EMPTY
	}
}
