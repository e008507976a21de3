using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc.PeekPopup.Internal
{
	/// <summary>The peek popup's default margins.</summary>
	internal static class Constants
	{
		/// <summary>Around the caption.</summary>
		internal static readonly Padding Default_PeekCaptionMargin = new Padding(4, 2, 4, 2);

		/// <summary>Around the content below a caption.</summary>
		internal static readonly Padding Default_PeekContentMargin = new Padding(4, 0, 4, 4);

		/// <summary>Around the content of a peek without a caption.</summary>
		internal static readonly Padding Default_PeekContentNoCaptionMargin = new Padding(4);
	}

	/// <summary>The colors of a peek in one <see cref="PeekStyle"/>.</summary>
	internal abstract class MicrosoftColorTable : Infragistics.Win.MicrosoftColorTable
	{
	}

	/// <summary>The Office 2003 look: the Office 2003 navigation pane's header colors.</summary>
	internal sealed class Office2003ColorTable : MicrosoftColorTable
	{
		internal static readonly Office2003ColorTable Colors = new Office2003ColorTable();

		public override Color OfficeNavBarPeekBackColor { get { return Office2003.Office2003Colors.OutlookNavPaneSelectedGroupHeaderGradientLight; } }
		public override Color OfficeNavBarPeekBorderColor { get { return Office2003.Office2003Colors.DockAreaGradientDark; } }
	}

	/// <summary>The Office 2007 look, in the Office 2007 color scheme in use.</summary>
	internal sealed class Office2007ColorTable : MicrosoftColorTable
	{
		internal static readonly Office2007ColorTable Colors = new Office2007ColorTable();

		// Blue, Black, Silver: the order of Office2007ColorScheme.
		private static readonly Color[] BackColors = { Color.FromArgb(227, 239, 255), Color.FromArgb(235, 235, 235), Color.FromArgb(233, 237, 241) };
		private static readonly Color[] BorderColors = { Color.FromArgb(101, 147, 207), Color.FromArgb(76, 83, 92), Color.FromArgb(111, 112, 116) };

		public override Color OfficeNavBarPeekBackColor { get { return BackColors[(int)Infragistics.Win.Office2007ColorTable.ColorScheme]; } }
		public override Color OfficeNavBarPeekBorderColor { get { return BorderColors[(int)Infragistics.Win.Office2007ColorTable.ColorScheme]; } }
	}

	/// <summary>The Office 2010 look.</summary>
	internal sealed class Office2010ColorTable : MicrosoftColorTable
	{
		internal static readonly Office2010ColorTable Colors = new Office2010ColorTable();

		public override Color OfficeNavBarPeekBackColor { get { return Color.White; } }
		public override Color OfficeNavBarPeekBorderColor { get { return Color.FromArgb(167, 171, 176); } }
	}

	/// <summary>The Office 2013 look: the Office 2013 color table's editor and popup menu colors, in its color scheme.</summary>
	internal sealed class Office2013ColorTable : MicrosoftColorTable
	{
		internal static readonly Office2013ColorTable Colors = new Office2013ColorTable();

		public override Color OfficeNavBarPeekBackColor { get { return Infragistics.Win.Office2013ColorTable.Colors.EditorBackColor; } }
		public override Color OfficeNavBarPeekBorderColor { get { return Infragistics.Win.Office2013ColorTable.Colors.PopupMenuBorder; } }
	}

	/// <summary>The scenic ribbon look.</summary>
	internal sealed class ScenicRibbonColorTable : MicrosoftColorTable
	{
		internal static readonly ScenicRibbonColorTable Colors = new ScenicRibbonColorTable();

		public override Color OfficeNavBarPeekBackColor { get { return Color.FromArgb(245, 246, 247); } }
		public override Color OfficeNavBarPeekBorderColor { get { return Color.FromArgb(160, 160, 160); } }
	}

	/// <summary>The Visual Studio 2005 look: its toolbar and tool border colors.</summary>
	internal sealed class VisualStudio2005ColorTable : MicrosoftColorTable
	{
		internal static readonly VisualStudio2005ColorTable Colors = new VisualStudio2005ColorTable();

		public override Color OfficeNavBarPeekBackColor { get { return Infragistics.Win.VisualStudio2005ColorTable.Colors.ToolbarGradientLight; } }
		public override Color OfficeNavBarPeekBorderColor { get { return Infragistics.Win.VisualStudio2005ColorTable.Colors.ToolBorder; } }
	}

	/// <summary>The Windows Vista look.</summary>
	internal sealed class WindowsVistaColorTable : MicrosoftColorTable
	{
		internal static readonly WindowsVistaColorTable Colors = new WindowsVistaColorTable();

		public override Color OfficeNavBarPeekBackColor { get { return Color.FromArgb(250, 250, 250); } }
		public override Color OfficeNavBarPeekBorderColor { get { return Color.FromArgb(118, 118, 118); } }
	}
}
