using System;
using System.ComponentModel;

using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Calendar look event manager class.
	/// </summary>
	public class CalendarLookEventManager : EventManagerBase
	{
		#region Private/Internal Members

		private UltraCalendarLook calendarLook;
		/// <summary>
		/// The index arrays are static, so every CalendarLookEventManager instance shares the same
		/// before and after index lists.
		/// </summary>
		private static int[] beforeEventIndexes = null;
		private static int[] afterEventIndexes = null;

		#endregion //Private/Internal Members

		#region Constructor
		
		internal CalendarLookEventManager( UltraCalendarLook owningCalendarLook )
			: base( Enum.GetValues( typeof( CalendarLookEventIds ) ).Length )
		{
			this.calendarLook = owningCalendarLook;
		}
		#endregion //Constructor

		#region Public Methods

			#region InProgress

		/// <summary>
		/// Returns whether the specified event is currently occurring.
		/// </summary>
		/// <param name="eventid"></param>
		/// <returns></returns>
		public bool InProgress( CalendarLookEventIds eventid )
		{
			return base.InProgress( (int)eventid );
		}

			#endregion //InProgress

			#region IsEnabled
		
		/// <summary>
		/// Returns whether the specified event is enabled.
		/// </summary>
		/// <param name="eventid"></param>
		/// <returns></returns>
		public bool IsEnabled( CalendarLookEventIds eventid )
		{
			return base.IsEnabled( (int)eventid );
		}

			#endregion //IsEnabled

			#region SetEnabled

		/// <summary>
		/// Sets whether the specified event is enabled.
		/// </summary>
		/// <param name="eventid"></param>
		/// <param name="enabled"></param>
		public void SetEnabled( CalendarLookEventIds eventid, bool enabled )
		{
			base.SetEnabled( (int)eventid, enabled );
		}

		/// <summary>
		/// Returns whether the specified group of events should fire.
		/// </summary>
		/// <param name="group">The event group</param>
		/// <returns>Returns true if the value is enabled. False is the value is disabled.</returns>
		public bool IsEnabled( CalendarLookEventGroups group )
		{
			switch ( group )
			{
				case CalendarLookEventGroups.AllEvents:
					return base.AllEventsEnabled;
				case CalendarLookEventGroups.BeforeEvents:
					return base.IsEnabled( this.BeforeEventIndexes );
				case CalendarLookEventGroups.AfterEvents:
					return base.IsEnabled( this.AfterEventIndexes );
				default:
					// Any unknown group reports disabled rather than throwing.
					return false;

			}
		}

		/// <summary>
		/// Sets the enabled state of the specified group of events.
		/// </summary>
		/// <param name="group">The event group</param>
		/// <param name="enabled">Enabled state to set</param>
		public void SetEnabled( CalendarLookEventGroups group, bool enabled )
		{
			// An unknown group falls through the switch and changes nothing.
			switch ( group )
			{
				case CalendarLookEventGroups.AllEvents:
					base.AllEventsEnabled = enabled;
					break;
				case CalendarLookEventGroups.BeforeEvents:
					base.SetEnabled( this.BeforeEventIndexes, enabled );
					break;
				case CalendarLookEventGroups.AfterEvents:
					base.SetEnabled( this.AfterEventIndexes, enabled );
					break;
			}
		}

			#endregion //SetEnabled

		#endregion //Public Methods

		#region Properties

			#region Public
		
			#region CalendarLook

		/// <summary>
		/// Returns the calendar look.
		/// </summary>
		[ Browsable( false ) ]
		public UltraCalendarLook CalendarLook
		{
			get
			{
				return this.calendarLook;
			}
		}

			#endregion //CalendarLook

			#endregion //Public

			#region Private/Internal

		/// <summary>
		/// Returns a list of indexes to all 'after' events.
		/// </summary>
		protected int[] AfterEventIndexes
		{
			get
			{
				if ( afterEventIndexes == null )
				{
					// The group holds one element left at its default of zero, so BeforeEvents and
					// AfterEvents both address the event with index zero.
					afterEventIndexes = new int[ 1 ];					
				}
				return afterEventIndexes;
			}
		}

		/// <summary>
		/// Returns a list of indexes to all 'before' events.
		/// </summary>
		protected int[] BeforeEventIndexes
		{
			get
			{
				if ( beforeEventIndexes == null )
				{
					// Built once, on first use, as a one-element array of zero, matching
					// AfterEventIndexes.
					beforeEventIndexes = new int[ 1 ];					
				}
				return beforeEventIndexes;
			}
		}

			#endregion //Private/Internal

		#endregion //Properties

		#region Internal Methods

		/// <summary>
		/// Calls to IncrementInProgress and DecrementInProgress must be paired per event id, or
		/// InProgress keeps reporting that event as running.
		/// </summary>
		internal void IncrementInProgress( CalendarLookEventIds eventid )
		{
			base.IncrementInProgress( (int)eventid );
		}

		internal void DecrementInProgress( CalendarLookEventIds eventid )
		{
			base.DecrementInProgress( (int)eventid );
		}

		#endregion //Internal Methods

		#region Public Methods

		/// <summary>
		/// Returns if the given event should be fired.
		/// </summary>
		/// <param name="eventid"></param>
		/// <returns></returns>
		public bool CanFireEvent(CalendarLookEventIds eventid)
		{
			// CalendarLookChanged always fires, even when it or all events are disabled; every
			// other id follows IsEnabled.
			if (eventid == CalendarLookEventIds.CalendarLookChanged)
				return true;
			else
                return IsEnabled( eventid );
		}
 		#endregion
	}

	#region CalendarLookChangedEventArgs
	/// <summary>
	/// Returns the event args when the calendar is changed.
	/// </summary>	
	public class CalendarLookChangedEventArgs : System.EventArgs
	{
		private Infragistics.Shared.PropChangeInfo propChangeInfo;

		/// <summary>
		/// The change info is stored as given, and a null value is passed through to handlers
		/// unchanged.
		/// </summary>
		internal CalendarLookChangedEventArgs( Infragistics.Shared.PropChangeInfo propChangeInfo ) 
		{
			this.propChangeInfo = propChangeInfo;
		}
		/// <summary>
		/// Gets the property change information.
		/// </summary>		
		public Infragistics.Shared.PropChangeInfo PropChangeInfo
		{
			get{ return this.propChangeInfo; }
		}
	}
	#endregion	    
}
