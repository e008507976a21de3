using System.Drawing;

namespace Infragistics.Win.Office2003
{
	/// <summary>The colors of the Office 2003 look, worked out from the system colors.</summary>
	public static class Office2003Colors
	{
		/// <summary>The light end of the selected group header of the navigation pane: a light tint of the highlight.</summary>
		public static Color OutlookNavPaneSelectedGroupHeaderGradientLight
		{
			get { return XPItemColor.Blend( SystemColors.Highlight, SystemColors.Window, 0.75f ); }
		}

		/// <summary>The dark end of a dock area's gradient: the control color, darkened.</summary>
		public static Color DockAreaGradientDark
		{
			get { return XPItemColor.Blend( SystemColors.Control, SystemColors.ControlDark, 0.5f ); }
		}
	}
}
