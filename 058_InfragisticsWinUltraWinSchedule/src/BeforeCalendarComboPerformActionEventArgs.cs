using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Event arguments used for the BeforeCalendarComboPerformAction event
	/// </summary>
	public class BeforeCalendarComboPerformActionEventArgs : CancelEventArgs
	{
		/// <summary>
		/// The action is read-only; a handler can only let it proceed or cancel it through Cancel.
		/// </summary>
		private CalendarCombo.CalendarComboAction action;

		/// <summary>
		/// Constructs a BeforeCalendarComboPerformActionEventArgs object
		/// </summary>
		/// <param name="action">The actio which is about to be preformed</param>
		public BeforeCalendarComboPerformActionEventArgs( CalendarCombo.CalendarComboAction action )
		{
			// Handlers receive the action before the control performs it, so any cancel must be
			// set during the handler.
			this.action = action;			
		}

		/// <summary>
		/// Returns the action about to be preformed by the CalendarCombo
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
