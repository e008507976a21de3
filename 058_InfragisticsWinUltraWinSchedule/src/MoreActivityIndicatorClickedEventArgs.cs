using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Used as a parameter to <see cref="UltraMonthViewSingleBase.MoreActivityIndicatorClicked"/> event.
  /// </summary>
  /// <remarks>
  /// <p class="body">Instances of this class are passed in as a parameter into the event handlers for the <see cref="UltraMonthViewSingleBase.MoreActivityIndicatorClicked"/> event.</p>
  /// <seealso cref="UltraMonthViewSingleBase.MoreActivityIndicatorClicked"/>
  /// </remarks>
	public class MoreActivityIndicatorClickedEventArgs : System.EventArgs
	{
		#region private members
		private UltraMonthViewSingleBase control = null;
		/// <summary>
		/// Only the date is stored; the Day object is looked up when asked for.
		/// </summary>
		private DateTime date = DateTime.MinValue;
		#endregion private members

		#region Public Members
		/// <summary>
		/// Constructs a new instance of the <see cref="MoreActivityIndicatorClickedEventArgs"/> class.
		/// </summary>
		/// <param name="control">UltraMonthView control</param>
		/// <param name="date">The date corresponding to the day in <see cref="Day.MoreActivityIndicatorBounds"/> that was clicked.</param>
		public MoreActivityIndicatorClickedEventArgs(UltraMonthViewSingleBase control, DateTime date)
		{
            this.control = control;
            this.date = date;
		}
        
		/// <summary>
		/// Gets the <see cref="Day"/> object that corresponds to the <see cref="Day.MoreActivityIndicatorBounds"/> that was clicked.
		/// </summary>
		public Day Day
        {
            get 
            {
                // Looked up on each read through the control's calendar info, so a null control
                // throws here rather than in the constructor. The true argument asks GetDay to
                // supply the day even if it is not yet present.
                return control.CalendarInfo.GetDay(date, true);
            }
        }
        #endregion Public Members
	}
}
