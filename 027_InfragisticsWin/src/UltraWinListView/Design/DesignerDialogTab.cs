namespace Infragistics.Win.UltraWinListView.Design
{
	/// <summary>
	/// Provides members for identifying the current tab of the UltraListView and UltraListViewSubItems collection editor.
	/// </summary>
	public enum DesignerDialogTab
	{
		/// <summary>
		/// Indicates that the ControlLevelSettings should be displayed.
		/// </summary>
		ControlLevelSettings,

		/// <summary>
		/// Indicates that the Column Settings should be displayed.
		/// </summary>
		Columns,

		/// <summary>
		/// Indicates that the data entry tab should be displayed.
		/// </summary>
		DataEntry,

		/// <summary>
		/// Indicates that the items and subitems tab should be displayed.
		/// </summary>
		ItemsAndSubItems
	}
}
