namespace Infragistics.Win.UltraWinGrid.Design
{
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using Infragistics.Win.UltraWinGrid;
	using System.Drawing.Design ;
	using Infragistics.Win.UltraWinTabControl;
	using Infragistics.Win.UltraWinTabControl.Design;

	// We need to differentiate between the default layout and when layouts are cleared before an action is taken.
	internal enum LayoutAction
	{
		/// <summary>
		/// Reset is 0, so an unassigned LayoutAction field holds Reset.
		/// </summary>
		Reset,
		Copy,
	}
}
