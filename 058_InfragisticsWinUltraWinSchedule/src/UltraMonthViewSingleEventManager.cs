using System;
using System.Windows.Forms;
using Infragistics.Shared;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// This is the helper class that contains info about various events of the UltraMonthView control. 
	/// Use this class to enable or disable particular event.
	/// </summary>
	public class UltraMonthViewSingleEventManager : EventManagerBase
	{
		private  UltraMonthViewSingleBase control;
		
		/// <summary>
		/// Tracks 27 event ids; every UltraMonthViewSingleEventIds value cast to int must fall
		/// below this.
		/// </summary>
		internal UltraMonthViewSingleEventManager(UltraMonthViewSingleBase control) : base( 27 )
		{
			this.control = control;
		}

		/// <summary>
		/// Gets UltraMonthViewBase control.
		/// </summary>
		[ Browsable( false ) ]
		public UltraMonthViewSingleBase UltraMonthViewSingleBase
		{
			get 
			{
				return control;
			}
		}

		/// <summary>
		/// Returns whether an event is in progress.
		/// </summary>
		/// <param name="eventid">Event in question</param>
		/// <returns>Returns whether an event is in progress.</returns>
		// Made the parameter strongly typed.
		//
		public new bool InProgress( UltraMonthViewSingleEventIds eventid )
		{
			return base.InProgress( (int)eventid );
		}

		/// <summary>
		/// Returns whether an event is enabled.
		/// </summary>
		/// <param name="eventid">Event in question.</param>
		/// <returns>Returns whether an event is enabled.</returns>
		// Made the parameter strongly typed.
		//
		public new bool IsEnabled( UltraMonthViewSingleEventIds eventid )
		{
			return base.IsEnabled( (int)eventid );
		}

		/// <summary>
		/// Sets the enabled status for the specified event.
		/// </summary>
		/// <param name="eventid">Event Id to set the status for.</param>
		/// <param name="enabled">Boolean denoting whether the event should be enabled.</param>
		[ Obsolete( "This overload is no longer being used and will be removed in a future version of the control."), 
		Browsable( false ), EditorBrowsable( EditorBrowsableState.Never ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public void SetEnabled( CalendarInfoEventIds eventid, bool enabled )
		{
			// Casts a calendar-info event id straight to an index in this manager's table, so it
			// only lines up where the two enums share values.
			base.SetEnabled( (int)eventid, enabled );
		}

		/// <summary>
		/// Sets the enabled status for the specified event.
		/// </summary>
		/// <param name="eventid">Event Id to set the status for.</param>
		/// <param name="enabled">Boolean denoting whether the event should be enabled.</param>
		public void SetEnabled( UltraMonthViewSingleEventIds eventid, bool enabled )
		{
			base.SetEnabled( (int)eventid, enabled );
		}

		/// <summary>
		/// Retruns whether the specified event group is enabled.
		/// </summary>
		/// <param name="group">The specified event group.</param>
		/// <returns>Boolean flag denoting whether the event group is enabled.</returns>
		public bool IsEnabled( UltraMonthViewSingleEventGroups group )
		{
			switch ( group )
			{
				case UltraMonthViewSingleEventGroups.AllEvents:
					return this.AllEventsEnabled;

				case UltraMonthViewSingleEventGroups.BeforeEvents:
					return this.IsEnabled( this.BeforeEventIndexes );

				case UltraMonthViewSingleEventGroups.AfterEvents:
					return this.IsEnabled( this.AfterEventIndexes );
			}

			// Any group other than the three handled here reports disabled.
			return false;
		}

		/// <summary>
		/// Sets the enabled status for the specified event group.
		/// </summary>
		/// <param name="group">The specified event group.</param>
		/// <param name="enabled">Boolean denoting whether to enable the event group or not.</param>
		public void SetEnabled( UltraMonthViewSingleEventGroups group, bool enabled )
		{
			switch ( group )
			{
				case UltraMonthViewSingleEventGroups.AllEvents:
					this.AllEventsEnabled = enabled;
					break;

				case UltraMonthViewSingleEventGroups.BeforeEvents:
					this.SetEnabled( this.BeforeEventIndexes, enabled );
					break;

				case UltraMonthViewSingleEventGroups.AfterEvents:
					this.SetEnabled( this.AfterEventIndexes, enabled );
					break;
			}
		}

		// Static fields to store the lazy-initialized indexes in.
		//
		private static int[] beforeEventIndexes = null;
		/// <summary>
		/// Static, so every manager instance shares the same index arrays; they hold only enum
		/// values and never change after creation.
		/// </summary>
		private static int[] afterEventIndexes = null;

		/// <summary>
		/// Gets the indexes of the after events.
		/// </summary>
		protected int[] AfterEventIndexes
		{
			get
			{
				// Lazy-initialize the after events array.
				//
				if ( afterEventIndexes == null )
				{
					// Must be kept in step with the Before list and the event ids used for each
					// After event.
					afterEventIndexes = new int[] { (int)UltraMonthViewSingleEventIds.AfterDayOfWeekSelected, (int)UltraMonthViewSingleEventIds.AfterWeekSelected, (int)UltraMonthViewSingleEventIds.AfterAppointmentEdit, (int)UltraMonthViewSingleEventIds.AfterNoteEdit, (int)UltraMonthViewSingleEventIds.AfterScroll, (int)UltraMonthViewSingleEventIds.AfterActivitiesDeleted, (int)UltraMonthViewSingleEventIds.AfterActiveOwnerChanged, (int)UltraMonthViewSingleEventIds.AfterPerformAction };
				}

				return afterEventIndexes;
			}
		}

		/// <summary>
		/// Gets the indexes of the before events.
		/// </summary>
		protected int[] BeforeEventIndexes
		{
			get
			{
				// Lazy-initialize the before events array.
				//
				if ( beforeEventIndexes == null )
				{
					beforeEventIndexes = new int[] { (int)UltraMonthViewSingleEventIds.BeforeAppointmentEdit, (int)UltraMonthViewSingleEventIds.BeforeNoteEdit, (int)UltraMonthViewSingleEventIds.BeforeScroll, (int)UltraMonthViewSingleEventIds.BeforeActivitiesDeleted, (int)UltraMonthViewSingleEventIds.BeforeActiveOwnerChanged, (int)UltraMonthViewSingleEventIds.BeforePerformAction };
				}

				return beforeEventIndexes;
			}
		}

		// Made the parameter type strongly typed.
		//
		internal new void IncrementInProgress( UltraMonthViewSingleEventIds eventid )
		{
			base.IncrementInProgress( (int)eventid );
		}

		// Made the parameter type strongly typed.
		//
		internal new void DecrementInProgress( UltraMonthViewSingleEventIds eventid )
		{
			base.DecrementInProgress( (int)eventid );
		}

		// Made the parameter type strongly typed.
		//
		public new bool CanFireEvent( UltraMonthViewSingleEventIds eventid )
		{
			// The event must be enabled and not already in progress.
			return this.IsEnabled( eventid ) && !this.InProgress( eventid );
		}
	}
}
