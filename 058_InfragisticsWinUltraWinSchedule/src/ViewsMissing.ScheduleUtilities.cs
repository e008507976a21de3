using System;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The helpers of the views for the controls and forms that host them.</summary>
	internal static partial class ScheduleUtilities
	{
		/// <summary>Gives <paramref name="control"/> the focus when it can take it.</summary>
		internal static bool FocusIGControl( Control control )
		{
			if ( control == null || !control.CanFocus )
				return false;

			return control.Focused || control.Focus( );
		}

		/// <summary>The form <paramref name="control"/> is on, or null.</summary>
		internal static Form FindForm( Control control )
		{
			return control == null ? null : control.FindForm( );
		}

		/// <summary>The MDI parent of <paramref name="form"/>, or null when it is no MDI child.</summary>
		internal static Form GetMdiParent( Form form )
		{
			return form == null ? null : form.MdiParent;
		}

		/// <summary>Captures the mouse for <paramref name="control"/>, or releases it.</summary>
		internal static void SetControlCapture( Control control, bool capture )
		{
			if ( control != null )
				control.Capture = capture;
		}

		/// <summary>
		/// The date in <paramref name="text"/> read by <paramref name="format"/>; DBNull for empty text. When
		/// <paramref name="allowOtherFormats"/>, text that does not match the format is read by the provider's own formats.
		/// </summary>
		internal static object ParseDate( string text, string format, IFormatProvider provider, bool allowOtherFormats )
		{
			if ( text == null || text.Trim( ).Length == 0 )
				return DBNull.Value;

			DateTime result;
			if ( DateTime.TryParseExact( text.Trim( ), format, provider, DateTimeStyles.AllowWhiteSpaces, out result ) )
				return result;

			if ( allowOtherFormats )
				return DateTime.Parse( text, provider, DateTimeStyles.AllowWhiteSpaces );

			throw new FormatException( );
		}
	}
}
