using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Event arguments for the AfterSpin event.
	/// </summary>
	public class AfterSpinEventArgs : System.EventArgs
	{
		/// <summary>
		/// This only reports the direction of a completed spin; the resulting date is read from the
		/// control itself.
		/// </summary>
		private System.Windows.Forms.ScrollButton direction;

		/// <summary>
		/// Creates a new instance of the AfterSpinEventArgs class
		/// </summary>
		/// <param name="direction">The direction in which the CalendarCombo spun</param>
		public AfterSpinEventArgs( System.Windows.Forms.ScrollButton direction )
		{
			// No cancel is offered here, since the spin has already happened.
			this.direction = direction;
		}

		/// <summary>
		/// Gets the direciton in which the control spun.
		/// </summary>
		public System.Windows.Forms.ScrollButton SpinDirection
		{
			get{ return this.direction; }
		}
	}
}
