using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Event arguments for the BeforeSpin event.  Allows the handler the choice to cancel the spin action.
	/// </summary>
	public class BeforeSpinEventArgs : System.ComponentModel.CancelEventArgs
	{
		/// <summary>
		/// CurrentValue is an object because the control's value need not be a date, while NewDate
		/// is always a DateTime.
		/// </summary>
		private object currentValue;
		private DateTime newDate;
		private System.Windows.Forms.ScrollButton direction;

		/// <summary>
		/// Creates a new instance of the BeforeSpinEventArgs class
		/// </summary>
		/// <param name="currentValue">The current value of the CalendarCombo</param>
		/// <param name="newDate">The value to which the control will be set</param>
		/// <param name="direction">The direction in which the control will spin</param>
		public BeforeSpinEventArgs( object currentValue, DateTime newDate, System.Windows.Forms.ScrollButton direction )
		{
			// All three values are read-only to handlers, whose only choice is to allow or cancel
			// the spin through Cancel.
			this.currentValue	= currentValue;
			this.newDate		= newDate;
			this.direction		= direction;
		}

		/// <summary>
		/// Gets the current value of the combo box.
		/// </summary>
		public object CurrentValue
		{
			get{ return this.currentValue; }
		}

		/// <summary>
		/// Gets the date to which the combo box will be set.
		/// </summary>
		public DateTime	NewDate
		{
			get{ return this.newDate; }
		}

		/// <summary>
		/// Gets the direciton in which the control will spin.
		/// </summary>
		public System.Windows.Forms.ScrollButton SpinDirection
		{
			get{ return this.direction; }
		}
	}
}
