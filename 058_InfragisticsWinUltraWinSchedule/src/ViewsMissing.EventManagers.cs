/*
 * Two event managers built on Shared.EventManagerBase. Each passes the base the number of its
 * control's event ids and reaches the base's enabled and in-progress state by casting an id to
 * int. Each sorts its ids into Before and After groups by their enum names. The day view manager
 * caches its groups in static arrays found by name prefix, and it leaves firing to callers through
 * CanFireEvent and the in-progress counters. The timeline manager finds its groups by name suffix
 * on every call and raises events itself through FireEvent, which holds the in-progress count
 * around the control's On method.
 */
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	#region DayViewEventManager Class

	/// <summary>
	/// Enables and disables the events of the <see cref="UltraDayView"/> one by one or by group,
	/// and counts the events that are firing.
	/// </summary>
	public class DayViewEventManager : Shared.EventManagerBase
	{
		/// <summary>
		/// Index lists of the Before and After groups, shared by every instance. They stay null
		/// until first read through BeforeEventIndexes or AfterEventIndexes.
		/// </summary>
		private static int[] beforeEventIndexes = null;
		private static int[] afterEventIndexes = null;

		private UltraDayView dayView = null;

		/// <summary>
		/// The base is given the count of DayViewEventIds values, and the id-based members below
		/// pass (int)eventid to it as the event's index.
		/// </summary>
		public DayViewEventManager( UltraDayView owningControl ) : base( Enum.GetValues( typeof( DayViewEventIds ) ).Length )
		{
			this.dayView = owningControl;
		}

		/// <summary>
		/// Returns the associated UltraDayView.
		/// </summary>
		[Browsable( false )]
		public UltraDayView DayView
		{
			get { return this.dayView; }
		}

		/// <summary>Returns true while the event fires.</summary>
		public bool InProgress( DayViewEventIds eventid )
		{
			return base.InProgress( (int)eventid );
		}

		/// <summary>Returns true when the event is enabled.</summary>
		public bool IsEnabled( DayViewEventIds eventid )
		{
			return base.IsEnabled( (int)eventid );
		}

		/// <summary>Enables or disables the event.</summary>
		public void SetEnabled( DayViewEventIds eventid, bool enabled )
		{
			base.SetEnabled( (int)eventid, enabled );
		}

		/// <summary>Returns true when the events of the group are enabled.</summary>
		public bool IsEnabled( DayViewEventGroups group )
		{
			switch ( group )
			{
				case DayViewEventGroups.AllEvents: return base.AllEventsEnabled;
				case DayViewEventGroups.BeforeEvents: return this.IsEnabled( DayViewEventManager.BeforeEventIndexes );
				case DayViewEventGroups.AfterEvents: return this.IsEnabled( DayViewEventManager.AfterEventIndexes );
				// A value outside the three groups reads as disabled, and SetEnabled ignores such
				// a value.
				default: return false;
			}
		}

		/// <summary>Enables or disables the events of the group.</summary>
		public void SetEnabled( DayViewEventGroups group, bool enabled )
		{
			switch ( group )
			{
				case DayViewEventGroups.AllEvents:
					base.AllEventsEnabled = enabled;
					break;
				case DayViewEventGroups.BeforeEvents:
					base.SetEnabled( DayViewEventManager.BeforeEventIndexes, enabled );
					break;
				case DayViewEventGroups.AfterEvents:
					base.SetEnabled( DayViewEventManager.AfterEventIndexes, enabled );
					break;
			}
		}

		private static int[] BeforeEventIndexes
		{
			get
			{
				// Built on first use and then reused, since the enum's names don't change at run
				// time.
				if ( null == DayViewEventManager.beforeEventIndexes )
					DayViewEventManager.beforeEventIndexes = DayViewEventManager.GetIndexes( "Before" );

				return DayViewEventManager.beforeEventIndexes;
			}
		}

		private static int[] AfterEventIndexes
		{
			get
			{
				if ( null == DayViewEventManager.afterEventIndexes )
					DayViewEventManager.afterEventIndexes = DayViewEventManager.GetIndexes( "After" );

				return DayViewEventManager.afterEventIndexes;
			}
		}

		/// <summary>
		/// Returns the ints of every id whose name begins with prefix, in the order Enum.GetValues
		/// yields them. An id whose name starts with neither Before nor After belongs to no group,
		/// and renaming an id can move it between groups.
		/// </summary>
		private static int[] GetIndexes( string prefix )
		{
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			foreach ( DayViewEventIds id in Enum.GetValues( typeof( DayViewEventIds ) ) )
			{
				if ( id.ToString().StartsWith( prefix ) )
					list.Add( (int)id );
			}

			return (int[])list.ToArray( typeof( int ) );
		}

		/// <summary>
		/// Called around the raising of an event so that InProgress, and therefore CanFireEvent,
		/// report it as firing. Each increment needs a matching decrement, or the event stays
		/// blocked.
		/// </summary>
		internal void IncrementInProgress( DayViewEventIds eventid )
		{
			base.IncrementInProgress( (int)eventid );
		}

		internal void DecrementInProgress( DayViewEventIds eventid )
		{
			base.DecrementInProgress( (int)eventid );
		}

		/// <summary>Returns true when the event is enabled and can therefore fire.</summary>
		public bool CanFireEvent( DayViewEventIds eventid )
		{
			// False while the event is already firing, so a handler that triggers the same event
			// doesn't raise it again nested inside itself.
			return this.IsEnabled( eventid ) && !this.InProgress( eventid );
		}
	}

	#endregion // DayViewEventManager Class

	#region TimelineViewEventManager Class

	/// <summary>
	/// Enables and disables the events of the <see cref="UltraTimelineView"/>, and raises them
	/// through the control's On methods.
	/// </summary>
	public class TimelineViewEventManager : Shared.EventManagerBase
	{
		private UltraTimelineView timelineView = null;

		/// <summary>
		/// The base holds LastEventId + 1 slots, so every id from 0 through LastEventId has an
		/// index.
		/// </summary>
		public TimelineViewEventManager( UltraTimelineView owningControl ) : base( (int)TimelineViewEventIds.LastEventId + 1 )
		{
			this.timelineView = owningControl;
		}

		/// <summary>Returns the associated UltraTimelineView.</summary>
		[Browsable( false )]
		public UltraTimelineView TimelineView
		{
			get { return this.timelineView; }
		}

		/// <summary>Returns true while the event fires.</summary>
		public bool InProgress( TimelineViewEventIds eventid )
		{
			return base.InProgress( (int)eventid );
		}

		/// <summary>Returns true when the event is enabled.</summary>
		public bool IsEnabled( TimelineViewEventIds eventid )
		{
			return base.IsEnabled( (int)eventid );
		}

		/// <summary>Enables or disables the event.</summary>
		public void SetEnabled( TimelineViewEventIds eventid, bool enabled )
		{
			base.SetEnabled( (int)eventid, enabled );
		}

		/// <summary>Returns true when the events of the group are enabled.</summary>
		public bool IsEnabled( TimelineViewEventGroups group )
		{
			// AllEvents goes to the base's single flag, while any other group has its index list
			// rebuilt from the enum names on each call.
			return group == TimelineViewEventGroups.AllEvents ? base.AllEventsEnabled : this.IsEnabled( TimelineViewEventManager.GetIndexes( group ) );
		}

		/// <summary>Enables or disables the events of the group.</summary>
		public void SetEnabled( TimelineViewEventGroups group, bool enabled )
		{
			if ( group == TimelineViewEventGroups.AllEvents )
				base.AllEventsEnabled = enabled;
			else
				base.SetEnabled( TimelineViewEventManager.GetIndexes( group ), enabled );
		}

		// The timeline's events are named by tense: the Before group holds the "-ing" events
		// (SelectedDateTimeRangeChanging, ...), the After group the others.
		private static int[] GetIndexes( TimelineViewEventGroups group )
		{
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			// Traced on the ids below, AppointmentToolTipDisplaying and ColumnHeaderInitializing
			// end in "ing" and land in the Before group. AppointmentEnteringEditMode and
			// AppointmentExitingEditMode end in "Mode" and land in the After group. An int with no
			// named id prints as digits and so falls in After.
			for ( int i = 0; i <= (int)TimelineViewEventIds.LastEventId; i++ )
			{
				bool before = ((TimelineViewEventIds)i).ToString().EndsWith( "ing" );
				if ( before == ( group == TimelineViewEventGroups.BeforeEvents ) )
					list.Add( i );
			}

			return (int[])list.ToArray( typeof( int ) );
		}

		/// <summary>
		/// Raises the event through the control's On method when the event is enabled.
		/// </summary>
		internal void FireEvent( TimelineViewEventIds id, EventArgs e )
		{
			// Dropping a call for an event already in progress stops a handler that causes the
			// same change from re-raising it without end. A disabled event is skipped silently.
			if ( !this.IsEnabled( id ) || this.InProgress( id ) )
				return;

			UltraTimelineView view = this.timelineView;
			// The count goes up before the try so that the finally below always has a matching
			// increment to undo, even when the On method throws.
			base.IncrementInProgress( (int)id );

			try
			{
				// Each case casts e with as, so arguments of the wrong type reach the On method as
				// null. An id with no case here raises nothing.
				switch ( id )
				{
					case TimelineViewEventIds.SelectedDateTimeRangeChanging: view.OnSelectedDateTimeRangeChanging( e as SelectedDateTimeRangeChangingEventArgs ); break;
					case TimelineViewEventIds.SelectedDateTimeRangeChanged: view.OnSelectedDateTimeRangeChanged( e as SelectedDateTimeRangeChangedEventArgs ); break;
					case TimelineViewEventIds.AppointmentToolTipDisplaying: view.OnAppointmentToolTipDisplaying( e as AppointmentToolTipDisplayingEventArgs ); break;
					case TimelineViewEventIds.HolidayToolTipDisplaying: view.OnHolidayToolTipDisplaying( e as HolidayToolTipDisplayingEventArgs ); break;
					case TimelineViewEventIds.ColumnHeaderInitializing: view.OnColumnHeaderInitializing( e as ColumnHeaderInitializingEventArgs ); break;
					case TimelineViewEventIds.DateNavigationButtonClicked: view.OnDateNavigationButtonClicked( e as DateNavigationButtonClickedEventArgs ); break;
					case TimelineViewEventIds.ActiveOwnerChanging: view.OnActiveOwnerChanging( e as ActiveOwnerChangingEventArgs ); break;
					case TimelineViewEventIds.ActiveOwnerChanged: view.OnActiveOwnerChanged( e as ActiveOwnerChangedEventArgs ); break;
					case TimelineViewEventIds.PrimaryIntervalChanged: view.OnPrimaryIntervalChanged( e as PrimaryIntervalChangedEventArgs ); break;
					case TimelineViewEventIds.ColumnHeaderToolTipDisplaying: view.OnColumnHeaderToolTipDisplaying( e as ColumnHeaderToolTipDisplayingEventArgs ); break;
					case TimelineViewEventIds.OwnerHeaderToolTipDisplaying: view.OnOwnerHeaderToolTipDisplaying( e as OwnerHeaderToolTipDisplayingEventArgs ); break;
					case TimelineViewEventIds.DateTimeIntervalLabelToolTipDisplaying: view.OnDateTimeIntervalLabelToolTipDisplaying( e as DateTimeIntervalLabelToolTipDisplayingEventArgs ); break;
					case TimelineViewEventIds.ActivityScrollButtonToolTipDisplaying: view.OnActivityScrollButtonToolTipDisplaying( e as ActivityScrollButtonToolTipDisplayingEventArgs ); break;
					case TimelineViewEventIds.ActivityScrollButtonClicked: view.OnActivityScrollButtonClicked( e as ActivityScrollButtonClickedEventArgs ); break;
					case TimelineViewEventIds.AppointmentEnteringEditMode: view.OnAppointmentEnteringEditMode( e as AppointmentEnteringEditModeEventArgs ); break;
					case TimelineViewEventIds.AppointmentEditModeEntered: view.OnAppointmentEditModeEntered( e as AppointmentEditModeEnteredEventArgs ); break;
					case TimelineViewEventIds.AppointmentExitingEditMode: view.OnAppointmentExitingEditMode( e as AppointmentExitingEditModeEventArgs ); break;
					case TimelineViewEventIds.AppointmentEditModeExited: view.OnAppointmentEditModeExited( e as AppointmentEditModeExitedEventArgs ); break;
					case TimelineViewEventIds.SelectedAppointmentsDeleting: view.OnSelectedAppointmentsDeleting( e as SelectedAppointmentsDeletingEventArgs ); break;
					case TimelineViewEventIds.SelectedAppointmentsDeleted: view.OnSelectedAppointmentsDeleted( e as SelectedAppointmentsDeletedEventArgs ); break;
					case TimelineViewEventIds.VisibleDateTimeRangeChanged: view.OnVisibleDateTimeRangeChanged( e as VisibleDateTimeRangeChangedEventArgs ); break;
				}
			}
			finally
			{
				// Runs on exceptions too, so a throwing handler doesn't leave the event marked in
				// progress and blocked from then on.
				base.DecrementInProgress( (int)id );
			}
		}
	}

	#endregion // TimelineViewEventManager Class
}
