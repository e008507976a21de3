// Stand-ins for the hooks of the host application's "Velneto.RISr2" library (not in this repository) that 058's
// views and dialogs call: the day view's message box (Windows Forms' message box), the day view's logger (log4net's logger of the name), the month view day tool tip's time format (the
// culture's short time pattern) and the host's GUI configuration (no appointment padding fix, no week
// numbers in the calendars).
namespace Velneto.RISr2.Lib.LogWriter
{
	public static class LogManager
	{
		public static log4net.ILog GetCachedLogger( string name )
		{
			return log4net.LogManager.GetLogger( typeof( LogManager ).Assembly, name );
		}
	}
}

namespace Velneto.RISr2.r2Common.Utils
{
	public static class DateTimeUtil
	{
		/// <summary>
		/// The time format of the host: the given format when one is passed, else the current culture's short
		/// time pattern.
		/// </summary>
		public static string TimeMaskFormat( string format )
		{
			if ( !string.IsNullOrEmpty( format ) )
				return format;

			return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
		}
	}
}

namespace Velneto.RISr2.Configuration
{
	public class SystemConfiguration
	{
		/// <summary>
		/// Whether the day view pads appointments with an empty subject differently; the host's default is off.
		/// </summary>
		public bool AppointmentsPaddingFix
		{
			get { return false; }
		}

		/// <summary>
		/// Whether the host's calendars show week numbers; the host's default is off.
		/// </summary>
		public bool UseWeekNumbersInCalendars
		{
			get { return false; }
		}
	}
}

namespace Velneto.RISr2.r2Common.Utils
{
	public static class GUIConfiguration
	{
		private static readonly Velneto.RISr2.Configuration.SystemConfiguration instance = new Velneto.RISr2.Configuration.SystemConfiguration( );

		public static Velneto.RISr2.Configuration.SystemConfiguration getInstance( )
		{
			return instance;
		}
	}
}

namespace Velneto.RISr2.r2Common.Controls
{
	public static class MessageBoxCS
	{
		/// <summary>The host's message box: Windows Forms' message box over <paramref name="owner"/> (the last argument, right to left reading, is the host's).</summary>
		public static System.Windows.Forms.DialogResult Show( System.Windows.Forms.IWin32Window owner, string text, string caption,
			System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton, bool rightToLeft )
		{
			return System.Windows.Forms.MessageBox.Show( owner, text, caption, buttons, icon, defaultButton,
				rightToLeft ? System.Windows.Forms.MessageBoxOptions.RtlReading : 0 );
		}
	}
}
