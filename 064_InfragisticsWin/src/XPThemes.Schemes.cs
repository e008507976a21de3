using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Infragistics.Win
{
	public static partial class XPThemes
	{
		/// <summary>True when the system draws with visual styles and the user has them on.</summary>
		public static bool IsAppThemed
		{
			get { return VisualStyleInformation.IsSupportedByOS && VisualStyleInformation.IsEnabledByUser; }
		}

		/// <summary>True when this application's controls are drawn with visual styles.</summary>
		public static bool AppControlsThemeThemed
		{
			get { return Application.RenderWithVisualStyles; }
		}

		/// <summary>The color scheme of the current visual style; empty without one.</summary>
		public static string CurrentThemeName
		{
			get { return IsAppThemed ? VisualStyleInformation.ColorScheme : string.Empty; }
		}
	}
}
