using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
  /// <summary>
  /// Used as a parameter to <see cref="UltraMonthViewSingle.DayOfWeekHeaderClicked"/> event.
  /// </summary>
  /// <remarks>
  /// <p class="body">Instances of this class are passed in as a parameter into the event handlers for the <see cref="UltraMonthViewSingle.DayOfWeekHeaderClicked"/> event.</p>
  /// <seealso cref="UltraMonthViewSingle.DayOfWeekHeaderClicked"/>
  /// </remarks>
  public class DayOfWeekHeaderClickedEventArgs : System.EventArgs
	{
		/// <summary>
		/// Holds the header's day of week; this null assignment relies on DayOfWeek being a
		/// reference type here.
		/// </summary>
		private DayOfWeek dayOfWeek = null;
		private UltraMonthViewSingle control = null;

		/// <summary>
		/// Constructs a new instance of the <see cref="DayOfWeekHeaderClickedEventArgs"/> class.
		/// </summary>
		/// <param name="control">UltraMonthView control</param>
		/// <param name="dayOfWeek">Day of week being clicked on.</param>
		public DayOfWeekHeaderClickedEventArgs( UltraMonthViewSingle control, DayOfWeek dayOfWeek )
		{
			// Stored as passed; null is not rejected.
			this.dayOfWeek = dayOfWeek;
			this.control = control;
		}

		/// <summary>
		/// Gets day of week that was clicked</summary>
		/// <remarks>
		/// <p class="body">Returns a <b>DayOfWeek</b> instance.  The <b>DayOfWeek</b> is the day of the week displayed in the header that was clicked.</p>
		/// </remarks>
		public DayOfWeek DayOfWeek
		{
			get
			{
				return this.dayOfWeek;
			}
		}
	}
}
