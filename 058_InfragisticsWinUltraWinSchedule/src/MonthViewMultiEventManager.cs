using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	#region MonthViewMultiEventManager Class

	/// <summary>
	/// Class used to manage events for the <see cref="UltraMonthViewMulti"/> which can be individually enabled / disabled.
	/// </summary> 
	public class MonthViewMultiEventManager : Shared.EventManagerBase
	{
        /// <summary>
        /// Shared by every manager instance and built on first use; each holds event ids cast to
        /// int, which index the base class's per-event state.
        /// </summary>
        private static int[] beforeEventIndexes = null;
        private static int[] afterEventIndexes = null; 
        
		private UltraMonthViewMulti monthViewMulti = null;

		/// <summary>
		/// Constructor for the MonthViewMultiEventManager object.
		/// </summary>
		/// <param name="owningControl">The monthViewMulti passed in should always be the owner of the EventManager.</param>
		public MonthViewMultiEventManager(UltraMonthViewMulti owningControl) : base( Enum.GetValues( typeof( MonthViewMultiEventIds ) ).Length )
		{
			this.monthViewMulti = owningControl;
		}

		/// <summary>
		/// Returns the associated UltraMonthViewMulti.
		/// </summary>
		[Browsable( false )]
		public UltraMonthViewMulti MonthViewMulti
		{
			get { return this.monthViewMulti; }
		}

		/// <summary>
		/// Returns true if the event is current firing.
		/// </summary>
		/// <param name="eventid">An element of the MonthViewMultiEventIds enumeration.</param>
		/// <returns>True if the event is firing.</returns>
		public bool InProgress( MonthViewMultiEventIds eventid )
		{
			// The cast relies on each MonthViewMultiEventIds value matching its index in the base
			// class's per-event state.
			return base.InProgress( (int) eventid );
		}

		/// <summary>
		/// Returns true if the event is enabled.
		/// </summary>
		/// <param name="eventid">An element of the MonthViewMultiEventIds enumeration.</param>
		/// <returns>True if the event is enabled.</returns>
		public bool IsEnabled( MonthViewMultiEventIds eventid )
		{
			return base.IsEnabled( (int) eventid );
		}

		/// <summary>
		/// Can be used to enable or disable a control event.
		/// </summary>
		/// <param name="eventid">An element of the MonthViewMultiEventIds enumeration.</param>
		/// <param name="enabled">True for enabled.</param>
		public void SetEnabled( MonthViewMultiEventIds eventid, bool enabled )
		{
			base.SetEnabled( (int) eventid, enabled );
		}

		/// <summary>
		/// Returns true if the events of a group containing all Before, After or both event types are enabled.
		/// </summary>
		/// <param name="group">An element of the MonthViewMultiEventGroups enumeration.</param>
		/// <returns>True if the group is enabled.</returns>
		public bool IsEnabled( MonthViewMultiEventGroups group )
		{
			switch ( group )
			{
				// AllEvents reads the base class's global switch rather than checking each event,
				// so it can differ from testing the Before and After groups one by one.
				case MonthViewMultiEventGroups.AllEvents: return base.AllEventsEnabled;
				case MonthViewMultiEventGroups.BeforeEvents: return IsEnabled( this.BeforeEventIndexes );
				case MonthViewMultiEventGroups.AfterEvents: return IsEnabled( this.AfterEventIndexes );
				// Any value other than the three named groups counts as disabled.
				default: return false;
			}
		}

		/// <summary>
		/// Can be used to enable or disable a group event that contains all Before, After or both event types.
		/// </summary>
		/// <param name="group">An element of the MonthViewMultiEventGroups enumeration.</param>
		/// <param name="enabled">True for enabled.</param>
		public void SetEnabled( MonthViewMultiEventGroups group, bool enabled )
		{
			switch ( group )
			{
				case MonthViewMultiEventGroups.AllEvents: 
					// Flips the base class's global switch only; the per-event settings made
					// through the other cases are left as they are.
					base.AllEventsEnabled = enabled; 
					break;
				case MonthViewMultiEventGroups.BeforeEvents: 
					base.SetEnabled( this.BeforeEventIndexes, enabled ); 
					break;
				case MonthViewMultiEventGroups.AfterEvents: 
					base.SetEnabled( this.AfterEventIndexes, enabled ); 
					// An unknown group falls through with no effect and no exception.
					break;
			}
		}

		/// <summary>
		/// Returns an array of indexes for the after events.
		/// </summary>
		protected int[] AfterEventIndexes
		{
			get
			{
				// Built lazily without a lock, so two threads may each build an array; both hold
				// the same ids, so either result gives the same answer.
				if ( null == MonthViewMultiEventManager.afterEventIndexes )
				{
					// Every After event that should follow the AfterEvents group switch must be
					// listed here.
					MonthViewMultiEventManager.afterEventIndexes = new int[] { (int) MonthViewMultiEventIds.AfterCloseMonthPopup, 
						(int) MonthViewMultiEventIds.AfterMonthScroll, (int) MonthViewMultiEventIds.AfterPerformAction, 
						(int) MonthViewMultiEventIds.AfterRenderElementDraw, (int) MonthViewMultiEventIds.AfterOpenMonthPopup
					};
				}

				return MonthViewMultiEventManager.afterEventIndexes;
			}
		}

		/// <summary>
		/// Returns an array of indexes for the before events.
		/// </summary>
		protected int[] BeforeEventIndexes
		{
			get
			{
				if ( null == MonthViewMultiEventManager.beforeEventIndexes )
				{
					// Every Before event that should follow the BeforeEvents group switch must be
					// listed here.
					MonthViewMultiEventManager.beforeEventIndexes = new int[] { (int) MonthViewMultiEventIds.BeforeCloseMonthPopup, 
						(int)  MonthViewMultiEventIds.BeforeMonthScroll, (int) MonthViewMultiEventIds.BeforePerformAction, 
						(int) MonthViewMultiEventIds.BeforeRenderElementDraw, (int) MonthViewMultiEventIds.BeforeOpenMonthPopup
					};
				}

				return MonthViewMultiEventManager.beforeEventIndexes;
			}
		}

		/// <summary>
		/// Function to increment the reference count of events in monthViewMulti that are being delegated.
		/// It is the responsiblity of the caller to attempt to fire the event only if InProgress returns false.
		/// </summary>
		/// <param name="eventid">An element of the MonthViewMultiEventIds enumeration.</param>
		internal void IncrementInProgress( MonthViewMultiEventIds eventid )
		{
			// Each call must be paired with a later DecrementInProgress for the same id, or
			// InProgress stays true for that event.
			base.IncrementInProgress( (int) eventid );
		}
            
		/// <summary>
		/// Function to decrement the reference count of events in monthViewMulti that are being delegated.
		/// It is the responsibility of the caller increment the reference count prior to the event.
		/// </summary>
		/// <param name="eventid">An element of the MonthViewMultiEventIds enumeration.</param>
		internal void DecrementInProgress( MonthViewMultiEventIds eventid )
		{
			base.DecrementInProgress( (int) eventid );
		}

		/// <summary>
		/// Returns true if the event is enabled and can therefore fire.
		/// </summary>
		/// <param name="eventid">An element of the MonthViewMultiEventIds enumeration.</param>
		/// <returns>True if the event can fire.</returns>
		public bool CanFireEvent( MonthViewMultiEventIds eventid )
		{
			// The event must be enabled and not already in progress.
			return this.IsEnabled( eventid ) && !this.InProgress( eventid );
		}
	}

	#endregion // MonthViewMultiEventManager Class
}
