// Stand-in for the menu controls library (`Infragistics.Win.IGControls`, a namespace no part of this repository
// declares) as 058's AppointmentDialog uses it: a context menu and menu items over the Windows Forms ones, with
// the style and touch settings the dialog sets kept and not drawn.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.IGControls
{
	public enum MenuStyle
	{
		Default = 0,
		OfficeXP,
		Office2007,
	}

	public class IGContextMenu : ContextMenu
	{
		public ImageList ImageList { get; set; }

		public MenuStyle Style { get; set; }

		public bool TouchMetricsEnabled { get; set; }

		public float? ZoomFactor { get; set; }
	}

	public class IGMenuItem : MenuItem
	{
		public IGMenuItem() { }

		public IGMenuItem(string text) : base(text) { }

		public IGMenuItem(string text, System.EventHandler onClick) : base(text, onClick) { }

		/// <summary>The image beside the text: an Image, or an index into the menu's image list.</summary>
		public object Image { get; set; }

		/// <summary>Whether the image's transparent color is drawn transparent.</summary>
		public bool MakeImageTransparent { get; set; }
	}
}
