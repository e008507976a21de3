using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Provides data for the WeekView.AfterPerformAction event.
	/// </summary>
	public class AfterWeekViewPerformActionEventArgs:System.EventArgs
	{
		private WeekView.UltraWeekViewAction			action;

		/// <summary>
		///  Creates a new <see cref="AfterWeekViewPerformActionEventArgs"/> object.
		/// </summary>
		/// <param name="action"></param>
		public AfterWeekViewPerformActionEventArgs(WeekView.UltraWeekViewAction action)
		{
			// Raised only after the action has run, so this class derives from EventArgs and
			// offers no Cancel.
			this.action = action;
		}

		/// <summary>
		/// Returns the action that was performed.
		/// </summary>
		public WeekView.UltraWeekViewAction Action
		{
			// Read-only; the action has already been performed.
			get {return this.action;}
		}
	}
}
