using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	#region DayViewScrollType

	/// <summary>
	/// What a scroll of the day view moves: its time slots, its columns or its groups.
	/// </summary>
	public enum DayViewScrollType
	{
		TimeSlot = 0,
		Column,
		Group,
	}

	#endregion // DayViewScrollType

	#region BeforeActiveOwnerChangedEventArgs

	/// <summary>
	/// Arguments of the event raised before the active owner of a view changes; a handler may cancel.
	/// </summary>
	public class BeforeActiveOwnerChangedEventArgs : CancelEventArgs
	{
		private Owner newActiveOwner;
		private bool clearSelectedActivities = true;

		/// <summary>
		/// Creates the arguments for the owner about to become active.
		/// </summary>
		public BeforeActiveOwnerChangedEventArgs( Owner newActiveOwner )
		{
			this.newActiveOwner = newActiveOwner;
		}

		/// <summary>
		/// Returns the owner about to become active.
		/// </summary>
		public Owner NewActiveOwner
		{
			get { return this.newActiveOwner; }
		}

		/// <summary>
		/// Returns or sets whether the selected activities are cleared when the owner changes.
		/// </summary>
		public bool ClearSelectedActivities
		{
			get { return this.clearSelectedActivities; }
			set { this.clearSelectedActivities = value; }
		}
	}

	#endregion // BeforeActiveOwnerChangedEventArgs

	#region AfterActiveOwnerChangedEventArgs

	/// <summary>
	/// Arguments of the event raised after the active owner of a view changed.
	/// </summary>
	public class AfterActiveOwnerChangedEventArgs : EventArgs
	{
		private Owner activeOwner;

		/// <summary>
		/// Creates the arguments for the owner that became active.
		/// </summary>
		public AfterActiveOwnerChangedEventArgs( Owner activeOwner )
		{
			this.activeOwner = activeOwner;
		}

		/// <summary>
		/// Returns the owner that became active.
		/// </summary>
		public Owner ActiveOwner
		{
			get { return this.activeOwner; }
		}
	}

	#endregion // AfterActiveOwnerChangedEventArgs

	#region CancelableAppointmentsEventArgs

	/// <summary>
	/// Arguments of an event about several appointments that a handler may cancel.
	/// </summary>
	public class CancelableAppointmentsEventArgs : CancelEventArgs
	{
		private Appointment[] appointments;

		/// <summary>
		/// Creates the arguments for the appointments.
		/// </summary>
		public CancelableAppointmentsEventArgs( Appointment[] appointments )
		{
			this.appointments = appointments;
		}

		/// <summary>
		/// Returns the appointments.
		/// </summary>
		public Appointment[] Appointments
		{
			get { return this.appointments; }
		}
	}

	#endregion // CancelableAppointmentsEventArgs

	#region AfterAppointmentsMovedEventArgs

	/// <summary>
	/// Arguments of the event raised after appointments were moved.
	/// </summary>
	public class AfterAppointmentsMovedEventArgs : EventArgs
	{
		private Appointment[] appointments;

		/// <summary>
		/// Creates the arguments for the moved appointments.
		/// </summary>
		public AfterAppointmentsMovedEventArgs( Appointment[] appointments )
		{
			this.appointments = appointments;
		}

		/// <summary>
		/// Returns the moved appointments.
		/// </summary>
		public Appointment[] Appointments
		{
			get { return this.appointments; }
		}
	}

	#endregion // AfterAppointmentsMovedEventArgs

	#region BeforeAppointmentsDeletedEventArgs

	/// <summary>
	/// Arguments of the event raised before the selected appointments are deleted; a handler may
	/// cancel, or decide whether the user is asked.
	/// </summary>
	public class BeforeAppointmentsDeletedEventArgs : CancelableAppointmentsEventArgs
	{
		private bool displayPromptMsg;

		/// <summary>
		/// Creates the arguments for the appointments about to be deleted.
		/// </summary>
		public BeforeAppointmentsDeletedEventArgs( Appointment[] appointments, bool displayPromptMsg ) : base( appointments )
		{
			this.displayPromptMsg = displayPromptMsg;
		}

		/// <summary>
		/// Returns or sets whether the user is asked before the appointments are deleted.
		/// </summary>
		public bool DisplayPromptMsg
		{
			get { return this.displayPromptMsg; }
			set { this.displayPromptMsg = value; }
		}
	}

	#endregion // BeforeAppointmentsDeletedEventArgs

	#region BeforeAppointmentResizedEventArgs

	/// <summary>
	/// Arguments of the event raised before an appointment takes the times it was resized to; a
	/// handler may cancel.
	/// </summary>
	public class BeforeAppointmentResizedEventArgs : CancelableAppointmentEventArgs
	{
		private DateTime newStartDateTime;
		private DateTime newEndDateTime;

		/// <summary>
		/// Creates the arguments for the appointment and its new times.
		/// </summary>
		public BeforeAppointmentResizedEventArgs( Appointment appointment, DateTime newStartDateTime, DateTime newEndDateTime ) : base( appointment )
		{
			this.newStartDateTime = newStartDateTime;
			this.newEndDateTime = newEndDateTime;
		}

		/// <summary>
		/// Returns the start the appointment is resized to.
		/// </summary>
		public DateTime NewStartDateTime
		{
			get { return this.newStartDateTime; }
		}

		/// <summary>
		/// Returns the end the appointment is resized to.
		/// </summary>
		public DateTime NewEndDateTime
		{
			get { return this.newEndDateTime; }
		}
	}

	#endregion // BeforeAppointmentResizedEventArgs

	#region BeforeAppointmentToolTipDisplayedEventArgs

	/// <summary>
	/// Arguments of the event raised before an appointment's tool tip is shown; a handler may change
	/// its text or cancel.
	/// </summary>
	public class BeforeAppointmentToolTipDisplayedEventArgs : CancelableAppointmentEventArgs
	{
		private string toolTipText;

		/// <summary>
		/// Creates the arguments for the appointment and its tool tip text.
		/// </summary>
		public BeforeAppointmentToolTipDisplayedEventArgs( Appointment appointment, string toolTipText ) : base( appointment )
		{
			this.toolTipText = toolTipText;
		}

		/// <summary>
		/// Returns or sets the text of the tool tip.
		/// </summary>
		public string ToolTipText
		{
			get { return this.toolTipText; }
			set { this.toolTipText = value; }
		}
	}

	#endregion // BeforeAppointmentToolTipDisplayedEventArgs

	#region BeforeHolidayToolTipDisplayedEventArgs

	/// <summary>
	/// Arguments of the event raised before a holiday's tool tip is shown; a handler may change its
	/// text or cancel.
	/// </summary>
	public class BeforeHolidayToolTipDisplayedEventArgs : CancelEventArgs
	{
		private Holiday holiday;
		private string toolTipText;

		/// <summary>
		/// Creates the arguments for the holiday and its tool tip text.
		/// </summary>
		public BeforeHolidayToolTipDisplayedEventArgs( Holiday holiday, string toolTipText )
		{
			this.holiday = holiday;
			this.toolTipText = toolTipText;
		}

		/// <summary>
		/// Returns the holiday.
		/// </summary>
		public Holiday Holiday
		{
			get { return this.holiday; }
		}

		/// <summary>
		/// Returns or sets the text of the tool tip.
		/// </summary>
		public string ToolTipText
		{
			get { return this.toolTipText; }
			set { this.toolTipText = value; }
		}

		/// <summary>
		/// Returns whether there is a text to show.
		/// </summary>
		public bool HasToolTipText
		{
			get { return ! string.IsNullOrEmpty( this.toolTipText ); }
		}
	}

	#endregion // BeforeHolidayToolTipDisplayedEventArgs

	#region BeforeDayViewPerformActionEventArgs

	/// <summary>
	/// Arguments of the event raised before the day view performs an action; a handler may cancel.
	/// </summary>
	public class BeforeDayViewPerformActionEventArgs : CancelEventArgs
	{
		private UltraDayViewAction action;

		/// <summary>
		/// Creates the arguments for the action.
		/// </summary>
		public BeforeDayViewPerformActionEventArgs( UltraDayViewAction action )
		{
			this.action = action;
		}

		/// <summary>
		/// Returns the action about to be performed.
		/// </summary>
		public UltraDayViewAction Action
		{
			get { return this.action; }
		}
	}

	#endregion // BeforeDayViewPerformActionEventArgs

	#region AfterDayViewPerformActionEventArgs

	/// <summary>
	/// Arguments of the event raised after the day view performed an action.
	/// </summary>
	public class AfterDayViewPerformActionEventArgs : EventArgs
	{
		private UltraDayViewAction action;

		/// <summary>
		/// Creates the arguments for the action.
		/// </summary>
		public AfterDayViewPerformActionEventArgs( UltraDayViewAction action )
		{
			this.action = action;
		}

		/// <summary>
		/// Returns the action that was performed.
		/// </summary>
		public UltraDayViewAction Action
		{
			get { return this.action; }
		}
	}

	#endregion // AfterDayViewPerformActionEventArgs

	#region BeforeDayViewScrollEventArgs

	/// <summary>
	/// Arguments of the event raised before the day view scrolls its time slots, columns or groups;
	/// a handler may cancel.
	/// </summary>
	public class BeforeDayViewScrollEventArgs : CancelEventArgs
	{
		private DayViewScrollType scrollType;
		private TimeSlot newFirstVisibleTimeSlot;
		private DateTime newFirstVisibleDate;
		private Owner newFirstVisibleOwner;

		/// <summary>
		/// Creates the arguments for a scroll of the time slots.
		/// </summary>
		public BeforeDayViewScrollEventArgs( TimeSlot newFirstVisibleTimeSlot )
		{
			this.scrollType = DayViewScrollType.TimeSlot;
			this.newFirstVisibleTimeSlot = newFirstVisibleTimeSlot;
		}

		/// <summary>
		/// Creates the arguments for a scroll of the columns or groups.
		/// </summary>
		public BeforeDayViewScrollEventArgs( DateTime newFirstVisibleDate, Owner newFirstVisibleOwner, DayViewScrollType scrollType )
		{
			this.scrollType = scrollType;
			this.newFirstVisibleDate = newFirstVisibleDate;
			this.newFirstVisibleOwner = newFirstVisibleOwner;
		}

		/// <summary>
		/// Returns what is scrolled.
		/// </summary>
		public DayViewScrollType ScrollType
		{
			get { return this.scrollType; }
		}

		/// <summary>
		/// Returns the time slot that is to be the first one shown.
		/// </summary>
		public TimeSlot NewFirstVisibleTimeSlot
		{
			get { return this.newFirstVisibleTimeSlot; }
		}

		/// <summary>
		/// Returns the date of the column that is to be the first one shown.
		/// </summary>
		public DateTime NewFirstVisibleDate
		{
			get { return this.newFirstVisibleDate; }
		}

		/// <summary>
		/// Returns the owner of the column or group that is to be the first one shown.
		/// </summary>
		public Owner NewFirstVisibleOwner
		{
			get { return this.newFirstVisibleOwner; }
		}
	}

	#endregion // BeforeDayViewScrollEventArgs

	#region AfterDayViewScrollEventArgs

	/// <summary>
	/// Arguments of the event raised after the day view scrolled its time slots, columns or groups.
	/// </summary>
	public class AfterDayViewScrollEventArgs : EventArgs
	{
		private DayViewScrollType scrollType;
		private TimeSlot firstVisibleTimeSlot;
		private DateTime firstVisibleDate;
		private Owner firstVisibleOwner;

		/// <summary>
		/// Creates the arguments for a scroll of the time slots.
		/// </summary>
		public AfterDayViewScrollEventArgs( TimeSlot firstVisibleTimeSlot )
		{
			this.scrollType = DayViewScrollType.TimeSlot;
			this.firstVisibleTimeSlot = firstVisibleTimeSlot;
		}

		/// <summary>
		/// Creates the arguments for a scroll of the columns or groups.
		/// </summary>
		public AfterDayViewScrollEventArgs( DateTime firstVisibleDate, Owner firstVisibleOwner, DayViewScrollType scrollType )
		{
			this.scrollType = scrollType;
			this.firstVisibleDate = firstVisibleDate;
			this.firstVisibleOwner = firstVisibleOwner;
		}

		/// <summary>
		/// Returns what was scrolled.
		/// </summary>
		public DayViewScrollType ScrollType
		{
			get { return this.scrollType; }
		}

		/// <summary>
		/// Returns the time slot that is now the first one shown.
		/// </summary>
		public TimeSlot FirstVisibleTimeSlot
		{
			get { return this.firstVisibleTimeSlot; }
		}

		/// <summary>
		/// Returns the date of the column that is now the first one shown.
		/// </summary>
		public DateTime FirstVisibleDate
		{
			get { return this.firstVisibleDate; }
		}

		/// <summary>
		/// Returns the owner of the column or group that is now the first one shown.
		/// </summary>
		public Owner FirstVisibleOwner
		{
			get { return this.firstVisibleOwner; }
		}
	}

	#endregion // AfterDayViewScrollEventArgs

	#region BeforeTimeSlotSelectionChangedEventArgs

	/// <summary>
	/// Arguments of the event raised before the selected time slots of the day view change; a
	/// handler may cancel.
	/// </summary>
	public class BeforeTimeSlotSelectionChangedEventArgs : CancelEventArgs
	{
		private SelectedTimeSlotRange currentSelection;
		private SelectedTimeSlotRange newSelection;

		/// <summary>
		/// Creates the arguments for the current and the new selection.
		/// </summary>
		public BeforeTimeSlotSelectionChangedEventArgs( SelectedTimeSlotRange currentSelection, SelectedTimeSlotRange newSelection )
		{
			this.currentSelection = currentSelection;
			this.newSelection = newSelection;
		}

		/// <summary>
		/// Returns the time slots selected now.
		/// </summary>
		public SelectedTimeSlotRange CurrentSelection
		{
			get { return this.currentSelection; }
		}

		/// <summary>
		/// Returns the time slots about to be selected.
		/// </summary>
		public SelectedTimeSlotRange NewSelection
		{
			get { return this.newSelection; }
		}
	}

	#endregion // BeforeTimeSlotSelectionChangedEventArgs

	#region VisibleDayEventArgs

	/// <summary>
	/// Arguments of the event raised when a visible day of the day view is initialized.
	/// </summary>
	public class VisibleDayEventArgs : EventArgs
	{
		private VisibleDay visibleDay;

		/// <summary>
		/// Creates the arguments for the visible day.
		/// </summary>
		public VisibleDayEventArgs( VisibleDay visibleDay )
		{
			this.visibleDay = visibleDay;
		}

		/// <summary>
		/// Returns the visible day.
		/// </summary>
		public VisibleDay VisibleDay
		{
			get { return this.visibleDay; }
		}
	}

	#endregion // VisibleDayEventArgs
}
