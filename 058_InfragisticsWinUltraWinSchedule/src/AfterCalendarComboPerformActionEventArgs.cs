using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Event arguments used for the AfterCalendarComboPerformAction event
	/// </summary>
	public class AfterCalendarComboPerformActionEventArgs : EventArgs
	{
		/// <summary>
		/// This reports an action that has already run, so there is nothing to cancel.
		/// </summary>
		private CalendarCombo.CalendarComboAction action;

		/// <summary>
		/// Constructs an AfterCalendarComboPerformActionEventArgs object
		/// </summary>
		/// <param name="action">The action which was preformed</param>
		public AfterCalendarComboPerformActionEventArgs( CalendarCombo.CalendarComboAction action )
		{
			// The action is fixed at construction and only exposed through a read-only property.
			this.action = action;
		}

		/// <summary>
		/// Returns the action preformed by the CalendarCombo
		/// </summary>
		public CalendarCombo.CalendarComboAction Action
		{
			get
			{
				return this.action;
			}
		}
	}
}
