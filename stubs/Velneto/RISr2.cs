// Stand-in for the hooks of the host application's "Velneto.RISr2" library (not in this repository) that
// R.Shared's SR (058's Infragistics/Shared/SR.Designer.cs) calls: translation returns its input unchanged,
// the host is never in design time and its user preference is left-to-right.
namespace Velneto.RISr2.r2Common.ControlIntercept
{
	public static class GUIIntercept
	{
		public static string ApplyTranslation( string text )
		{
			return text;
		}

		// The host's hook before one of its forms shows a control; the host is not here, so nothing is done.
		public static void BeforeGUIObjectDisplayed( System.Windows.Forms.Control control )
		{
		}
	}
}

namespace Velneto.RISr2.r2Common.Utils
{
	public static class DesignTime
	{
		public static bool Check
		{
			get { return false; }
		}
	}

	public class UserPreferenceContainer
	{
		private static readonly UserPreferenceContainer instance = new UserPreferenceContainer();

		public static UserPreferenceContainer getInstance()
		{
			return instance;
		}

		public bool RightToLeftSetting
		{
			get { return false; }
		}
	}
}
