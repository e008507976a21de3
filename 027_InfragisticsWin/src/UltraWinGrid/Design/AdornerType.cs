namespace Infragistics.Win.UltraWinGrid.Design
{
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using Infragistics.Win.UltraWinGrid;
	using System.Drawing.Design ;
	using Infragistics.Win.UltraWinTabControl;
	using Infragistics.Win.UltraWinTabControl.Design;

	// Keep track of which piece of UI is being styled, instead of always styling grids with a header.
	internal enum AdornerType
	{
		// We need to support styling things outside the headers, so we need to track more Glyphs.
		RightHeader,
		/// <summary>
		/// Values are implicit, 0 to 3 by position, so reordering these members changes their
		/// numbers.
		/// </summary>
		RightCell,
		BottomHeader,
		BottomCell
	}
}
