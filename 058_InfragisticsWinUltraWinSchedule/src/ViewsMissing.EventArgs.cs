using System;
using System.ComponentModel;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// What the <see cref="UltraDayView"/> scrolls.
	/// </summary>
	public enum DayViewScrollType
	{
		/// <summary>The time slots scroll vertically.</summary>
		TimeSlot,
		/// <summary>The columns scroll horizontally.</summary>
		Column,
		/// <summary>The groups scroll horizontally.</summary>
		Group,
	}

	/// <summary>
	/// Event arguments of the cancelable event raised before the active owner changes.
	/// </summary>
	public class BeforeActiveOwnerChangedEventArgs : CancelEventArgs
	{
		private Owner newActiveOwner;
		private bool clearSelectedActivities = true;

		public BeforeActiveOwnerChangedEventArgs( Owner newActiveOwner )
		{
			this.newActiveOwner = newActiveOwner;
		}

		/// <summary>The owner that becomes active.</summary>
		public Owner NewActiveOwner { get { return this.newActiveOwner; } }

		/// <summary>Whether the selected activities are cleared when the active owner changes.</summary>
		public bool ClearSelectedActivities
		{
			get { return this.clearSelectedActivities; }
			set { this.clearSelectedActivities = value; }
		}
	}

	/// <summary>
	/// Event arguments of the event raised after the active owner changed.
	/// </summary>
	public class AfterActiveOwnerChangedEventArgs : EventArgs
	{
		private Owner activeOwner;

		public AfterActiveOwnerChangedEventArgs( Owner activeOwner )
		{
			this.activeOwner = activeOwner;
		}

		/// <summary>The owner that became active.</summary>
		public Owner ActiveOwner { get { return this.activeOwner; } }
	}

	/// <summary>
	/// Event arguments of a cancelable event about several appointments.
	/// </summary>
	public class CancelableAppointmentsEventArgs : CancelEventArgs
	{
		private Appointment[] appointments;

		public CancelableAppointmentsEventArgs( Appointment[] appointments )
		{
			this.appointments = appointments;
		}

		/// <summary>The appointments concerned.</summary>
		public Appointment[] Appointments { get { return this.appointments; } }
	}

	/// <summary>
	/// Event arguments of the event raised after appointments were moved.
	/// </summary>
	public class AfterAppointmentsMovedEventArgs : EventArgs
	{
		private Appointment[] appointments;

		public AfterAppointmentsMovedEventArgs( Appointment[] appointments )
		{
			this.appointments = appointments;
		}

		/// <summary>The appointments moved.</summary>
		public Appointment[] Appointments { get { return this.appointments; } }
	}

	/// <summary>
	/// Event arguments of the cancelable event raised before the selected appointments are deleted.
	/// </summary>
	public class BeforeAppointmentsDeletedEventArgs : CancelableAppointmentsEventArgs
	{
		private bool displayPromptMsg;

		public BeforeAppointmentsDeletedEventArgs( Appointment[] appointments, bool displayPromptMsg ) : base( appointments )
		{
			this.displayPromptMsg = displayPromptMsg;
		}

		/// <summary>Whether the user is asked to confirm the deletion.</summary>
		public bool DisplayPromptMsg
		{
			get { return this.displayPromptMsg; }
			set { this.displayPromptMsg = value; }
		}
	}

	/// <summary>
	/// Event arguments of the cancelable event raised before an appointment is resized.
	/// </summary>
	public class BeforeAppointmentResizedEventArgs : CancelEventArgs
	{
		private Appointment appointment;
		private DateTime newStartDateTime;
		private DateTime newEndDateTime;

		public BeforeAppointmentResizedEventArgs( Appointment appointment, DateTime newStartDateTime, DateTime newEndDateTime )
		{
			this.appointment = appointment;
			this.newStartDateTime = newStartDateTime;
			this.newEndDateTime = newEndDateTime;
		}

		/// <summary>The appointment being resized.</summary>
		public Appointment Appointment { get { return this.appointment; } }

		/// <summary>The start the appointment gets.</summary>
		public DateTime NewStartDateTime { get { return this.newStartDateTime; } }

		/// <summary>The end the appointment gets.</summary>
		public DateTime NewEndDateTime { get { return this.newEndDateTime; } }
	}

	/// <summary>
	/// Event arguments of the cancelable event raised before the selected time slots change.
	/// </summary>
	public class BeforeTimeSlotSelectionChangedEventArgs : CancelEventArgs
	{
		private SelectedTimeSlotRange oldSelection;
		private SelectedTimeSlotRange newSelection;

		public BeforeTimeSlotSelectionChangedEventArgs( SelectedTimeSlotRange oldSelection, SelectedTimeSlotRange newSelection )
		{
			this.oldSelection = oldSelection;
			this.newSelection = newSelection;
		}

		/// <summary>The selected time slots before the change.</summary>
		public SelectedTimeSlotRange OldSelection { get { return this.oldSelection; } }

		/// <summary>The selected time slots after the change; null when the selection is cleared.</summary>
		public SelectedTimeSlotRange NewSelection { get { return this.newSelection; } }
	}

	/// <summary>
	/// Base of the event arguments raised before a tool tip is displayed.
	/// </summary>
	public abstract class ToolTipDisplayedEventArgsBase : CancelEventArgs
	{
		private string toolTipText;

		internal ToolTipDisplayedEventArgsBase( string toolTipText )
		{
			this.toolTipText = toolTipText;
		}

		/// <summary>The text of the tool tip.</summary>
		public string ToolTipText
		{
			get { return this.toolTipText; }
			set { this.toolTipText = value; }
		}

		/// <summary>True when the tool tip has text to show.</summary>
		public bool HasToolTipText { get { return !string.IsNullOrEmpty( this.toolTipText ); } }
	}

	/// <summary>
	/// Event arguments of the cancelable event raised before an appointment's tool tip is displayed.
	/// </summary>
	public class BeforeAppointmentToolTipDisplayedEventArgs : ToolTipDisplayedEventArgsBase
	{
		private Appointment appointment;

		public BeforeAppointmentToolTipDisplayedEventArgs( Appointment appointment, string toolTipText ) : base( toolTipText )
		{
			this.appointment = appointment;
		}

		/// <summary>The appointment whose tool tip is displayed.</summary>
		public Appointment Appointment { get { return this.appointment; } }
	}

	/// <summary>
	/// Event arguments of the cancelable event raised before a holiday's tool tip is displayed.
	/// </summary>
	public class BeforeHolidayToolTipDisplayedEventArgs : ToolTipDisplayedEventArgsBase
	{
		private Holiday holiday;

		public BeforeHolidayToolTipDisplayedEventArgs( Holiday holiday, string toolTipText ) : base( toolTipText )
		{
			this.holiday = holiday;
		}

		/// <summary>The holiday whose tool tip is displayed.</summary>
		public Holiday Holiday { get { return this.holiday; } }
	}

	/// <summary>
	/// Event arguments of the cancelable event raised before the <see cref="UltraDayView"/> scrolls.
	/// </summary>
	public class BeforeDayViewScrollEventArgs : CancelEventArgs
	{
		private DayViewScrollType scrollType;
		private TimeSlot timeSlot;
		private DateTime date;
		private Owner owner;

		public BeforeDayViewScrollEventArgs( TimeSlot newFirstVisibleTimeSlot )
		{
			this.scrollType = DayViewScrollType.TimeSlot;
			this.timeSlot = newFirstVisibleTimeSlot;
		}

		public BeforeDayViewScrollEventArgs( DateTime date, Owner owner, DayViewScrollType scrollType )
		{
			this.date = date;
			this.owner = owner;
			this.scrollType = scrollType;
		}

		/// <summary>What scrolls.</summary>
		public DayViewScrollType ScrollType { get { return this.scrollType; } }

		/// <summary>The time slot that becomes the first visible one, when the time slots scroll.</summary>
		public TimeSlot NewFirstVisibleTimeSlot { get { return this.timeSlot; } }

		/// <summary>The date of the column or group that becomes the first visible one.</summary>
		public DateTime Date { get { return this.date; } }

		/// <summary>The owner of the column or group that becomes the first visible one.</summary>
		public Owner Owner { get { return this.owner; } }
	}

	/// <summary>
	/// Event arguments of the event raised after the <see cref="UltraDayView"/> scrolled.
	/// </summary>
	public class AfterDayViewScrollEventArgs : EventArgs
	{
		private DayViewScrollType scrollType;
		private TimeSlot timeSlot;
		private DateTime date;
		private Owner owner;

		public AfterDayViewScrollEventArgs( TimeSlot firstVisibleTimeSlot )
		{
			this.scrollType = DayViewScrollType.TimeSlot;
			this.timeSlot = firstVisibleTimeSlot;
		}

		public AfterDayViewScrollEventArgs( DateTime date, Owner owner, DayViewScrollType scrollType )
		{
			this.date = date;
			this.owner = owner;
			this.scrollType = scrollType;
		}

		/// <summary>What scrolled.</summary>
		public DayViewScrollType ScrollType { get { return this.scrollType; } }

		/// <summary>The first visible time slot, when the time slots scrolled.</summary>
		public TimeSlot FirstVisibleTimeSlot { get { return this.timeSlot; } }

		/// <summary>The date of the first visible column or group.</summary>
		public DateTime Date { get { return this.date; } }

		/// <summary>The owner of the first visible column or group.</summary>
		public Owner Owner { get { return this.owner; } }
	}

	/// <summary>
	/// Event arguments of the cancelable event raised before the <see cref="UltraDayView"/> performs a key action.
	/// </summary>
	public class BeforeDayViewPerformActionEventArgs : CancelEventArgs
	{
		private UltraDayViewAction action;

		public BeforeDayViewPerformActionEventArgs( UltraDayViewAction action )
		{
			this.action = action;
		}

		/// <summary>The action about to be performed.</summary>
		public UltraDayViewAction Action { get { return this.action; } }
	}

	/// <summary>
	/// Event arguments of the event raised after the <see cref="UltraDayView"/> performed a key action.
	/// </summary>
	public class AfterDayViewPerformActionEventArgs : EventArgs
	{
		private UltraDayViewAction action;

		public AfterDayViewPerformActionEventArgs( UltraDayViewAction action )
		{
			this.action = action;
		}

		/// <summary>The action performed.</summary>
		public UltraDayViewAction Action { get { return this.action; } }
	}

	/// <summary>
	/// Event arguments of the event raised when a visible day of the <see cref="UltraDayView"/> is initialized.
	/// </summary>
	public class VisibleDayEventArgs : EventArgs
	{
		private VisibleDay visibleDay;

		public VisibleDayEventArgs( VisibleDay visibleDay )
		{
			this.visibleDay = visibleDay;
		}

		/// <summary>The visible day.</summary>
		public VisibleDay VisibleDay { get { return this.visibleDay; } }
	}
}
