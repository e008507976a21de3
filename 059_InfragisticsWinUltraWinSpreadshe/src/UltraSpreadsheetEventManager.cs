namespace Infragistics.Win.UltraWinSpreadsheet
{
#pragma warning disable 1591
	public class UltraSpreadsheetEventManager : Infragistics.Shared.EventManagerBase
	{
		#region Fields

		#region AfterEventsIndexes

		/// <summary>
		/// Event ids in the "after" group; these are indexes into the 27 slots given to the base
		/// class, so they must match the numeric values of UltraSpreadsheetEventIds. Adding or
		/// renumbering an event means updating this table and the Before table, and keeping both
		/// disjoint.
		/// </summary>
		private static readonly int[] AfterEventsIndexes =
					{ 11, 12, 13, 14, 15, 17, 22, 24, 26 };

		#endregion // AfterEventsIndexes
	
		#region BeforeEventsIndexes

		/// <summary>
		/// Event ids in the "before" group, indexed the same way as AfterEventsIndexes. Every value
		/// must stay below the slot count passed to the base constructor.
		/// </summary>
		private static readonly int[]	BeforeEventsIndexes =
					{ 16, 18, 19, 20, 21, 23, 25 };

		#endregion // BeforeEventsIndexes

		#endregion //Fields

		#region Constructor

		/// <summary>
		/// The count sizes the base per-event tables; it must exceed the largest
		/// UltraSpreadsheetEventIds value, which the index tables put at 26.
		/// </summary>
		internal UltraSpreadsheetEventManager()
			: base(27)
		{
		}

		#endregion //Constructor

		#region DecrementInProgress

		/// <summary>
		/// Notification that an event is no longer in progress.
		/// </summary>
		/// <param name="eventId">Enumeration identifying the event</param>
		internal void DecrementInProgress(UltraSpreadsheetEventIds eventId)
		{
			base.DecrementInProgress((int)eventId);
		}

		#endregion // DecrementInProgress

		#region IncrementInProgress

		/// <summary>
		/// Notification that an event is in progress.
		/// </summary>
		/// <param name="eventId">Enumeration identifying the event</param>
		internal void IncrementInProgress(UltraSpreadsheetEventIds eventId)
		{
			base.IncrementInProgress((int)eventId);
		}

		#endregion // IncrementInProgress

		#region InProgress

		/// <summary>
		/// Returns true if the event is being processed.
		/// </summary>
		/// <param name="eventId">Enumeration identifying the event</param>
		public bool InProgress(UltraSpreadsheetEventIds eventId)
		{
			return base.InProgress((int)eventId);
		}

		#endregion // InProgress

		#region IsEnabled(UltraSpreadsheetEvent ...)

		/// <summary>
		/// Returns a boolean indicating if the specified event is enabled.
		/// </summary>
		/// <param name="eventId"></param>
		/// <returns>True if the event is enabled.</returns>
		public bool IsEnabled(UltraSpreadsheetEventIds eventId)
		{
			return base.IsEnabled((int)eventId);
		}

		/// <summary>
		/// Returns a boolean indicating if any of the events in the specified group are enabled.
		/// </summary>
		/// <param name="group"></param>
		/// <returns>True if any of the events in the group are enabled.</returns>
		public bool IsEnabled(UltraSpreadsheetEventGroups group)
		{
			switch (group)
			{
				case UltraSpreadsheetEventGroups.AllEvents:
					return this.AllEventsEnabled;
				case UltraSpreadsheetEventGroups.AfterEvents:
					return base.IsEnabled(AfterEventsIndexes);
				case UltraSpreadsheetEventGroups.BeforeEvents:
					return base.IsEnabled(BeforeEventsIndexes);
				default:
					return false;
			}

		}

		#endregion // IsEnabled(UltraSpreadsheetEvent ...)

		#region SetEnabled(UltraSpreadsheetEvent ...)

		/// <summary>
		///  Enables or disables all events in the specified group.
		/// </summary>
		/// <param name="group"></param>
		public void SetEnabled(UltraSpreadsheetEventGroups group, bool enabled)
		{
			switch (group)
			{
				case UltraSpreadsheetEventGroups.AllEvents:
					this.AllEventsEnabled = enabled;
					break;
				case UltraSpreadsheetEventGroups.AfterEvents:
					base.SetEnabled(AfterEventsIndexes, enabled);
					break;
				case UltraSpreadsheetEventGroups.BeforeEvents:
					base.SetEnabled(BeforeEventsIndexes, enabled);
					break;
			}
		}

		/// <summary>
		/// Enables or disables the given event.
		/// </summary>
		public void SetEnabled(UltraSpreadsheetEventIds eventId, bool enabled)
		{
			base.SetEnabled((int)eventId, enabled);
		}

		#endregion // SetEnabled(UltraSpreadsheetEvent ...)

	}

#pragma warning restore 1591

}
