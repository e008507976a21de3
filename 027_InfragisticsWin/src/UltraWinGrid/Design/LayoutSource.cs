namespace Infragistics.Win.UltraWinGrid.Design
{
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using Infragistics.Win.UltraWinGrid;
	using System.Drawing.Design ;
	using Infragistics.Win.UltraWinTabControl;
	using Infragistics.Win.UltraWinTabControl.Design;

	// We need to differentiate between the default layout and when layouts are cleared before an action is taken.
	internal enum LayoutSource
	{
		/// <summary>
		/// None is 0, the default, so a field never given a source reads as None.
		/// </summary>
		None,
		DisplayLayout,
		LayoutsCollection,
		LayoutFile,
	}
}
