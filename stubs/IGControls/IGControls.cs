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
		public Image Image { get; set; }
	}
}
