using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Provides data for the WeekView.BeforePerformAction event.
	/// </summary>
	public class BeforeWeekViewPerformActionEventArgs:System.ComponentModel.CancelEventArgs
	{
		private WeekView.UltraWeekViewAction			action;

		/// <summary>
		///  Creates a new <see cref="BeforeWeekViewPerformActionEventArgs"/> object.
		/// </summary>
		/// <param name="action"></param>
		public BeforeWeekViewPerformActionEventArgs(WeekView.UltraWeekViewAction action)
		{
			// The action is fixed at construction; handlers can cancel it through Cancel but
			// cannot swap it.
			this.action = action;
		}

		/// <summary>
		/// Returns the action that will be performed.
		/// </summary>
		public WeekView.UltraWeekViewAction Action
		{
			// Read-only, so every handler of one event sees the same action.
			get {return this.action;}
		}
	}
}
