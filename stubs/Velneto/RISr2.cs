// Stand-in for the hooks of the host application's "Velneto.RISr2" library (not in this repository) that
// R.Shared's SR (058's Infragistics/Shared/SR.Designer.cs) and 058's AppointmentDialog call: translation returns
// its input unchanged, the host is never in design time, its user preference is left-to-right, its mirroring
// lays a container's controls out right to left, and its permission check grants everything (level 0).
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

	public static class MirrorHelper
	{
		// Lays the controls inside the container out right to left: each child mirrored across its parent.
		public static void Mirror( System.Windows.Forms.Control container )
		{
			foreach ( System.Windows.Forms.Control child in container.Controls )
			{
				child.Left = container.ClientSize.Width - child.Right;
				Mirror( child );
			}
		}
	}

	public static class AuthorizationManager
	{
		// The host's permission level of the signed-in user for a permission; 0 grants it. No host signs in here.
		public static int GetAuthLevelCurrentUser( string permission )
		{
			return 0;
		}
	}
}
