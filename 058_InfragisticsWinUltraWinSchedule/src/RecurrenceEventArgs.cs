using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	#region BeforeRecurringAppointmentDeletedEventArgs

	/// <summary>
	/// Arguments of the BeforeRecurringAppointmentDeleted event: a handler may cancel the delete, or
	/// choose whether the occurrence or the whole series goes, in which case the user is not asked.
	/// </summary>
	public class BeforeRecurringAppointmentDeletedEventArgs : CancelableAppointmentEventArgs
	{
		#region Member Variables

		private RecurrenceEditType recurrenceEditType;

		#endregion // Member Variables

		#region Constructor

		/// <summary>
		/// Creates the arguments for the appointment that is about to be deleted.
		/// </summary>
		public BeforeRecurringAppointmentDeletedEventArgs( Appointment appointment, RecurrenceEditType recurrenceEditType ) : base( appointment )
		{
			this.recurrenceEditType = recurrenceEditType;
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// Returns or sets whether the occurrence or the series is deleted; UserSelect asks the user.
		/// </summary>
		public RecurrenceEditType RecurrenceEditType
		{
			get { return this.recurrenceEditType; }
			set { this.recurrenceEditType = value; }
		}

		#endregion // Properties
	}

	#endregion // BeforeRecurringAppointmentDeletedEventArgs

	#region AfterRecurringAppointmentDeletedEventArgs

	/// <summary>
	/// Arguments of the AfterRecurringAppointmentDeleted event.
	/// </summary>
	public class AfterRecurringAppointmentDeletedEventArgs : AppointmentEventArgs
	{
		#region Member Variables

		private bool isVariance;
		private bool isRecurringAppointmentRoot;

		#endregion // Member Variables

		#region Constructor

		/// <summary>
		/// Creates the arguments for the deleted occurrence, or for the root of the deleted series.
		/// </summary>
		public AfterRecurringAppointmentDeletedEventArgs( Appointment appointment, bool isVariance, bool isRecurringAppointmentRoot ) : base( appointment )
		{
			this.isVariance = isVariance;
			this.isRecurringAppointmentRoot = isRecurringAppointmentRoot;
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// Returns whether the deleted occurrence was a variance of its series.
		/// </summary>
		public bool IsVariance
		{
			get { return this.isVariance; }
		}

		/// <summary>
		/// Returns whether the whole series was deleted, in which case Appointment is its root.
		/// </summary>
		public bool IsRecurringAppointmentRoot
		{
			get { return this.isRecurringAppointmentRoot; }
		}

		#endregion // Properties
	}

	#endregion // AfterRecurringAppointmentDeletedEventArgs

	#region DisplayAppointmentRecurrenceDialogEventArgs

	/// <summary>
	/// Arguments of the BeforeDisplayAppointmentRecurrenceDialog event: a handler may cancel the
	/// dialog or allow a recurrence without an end date.
	/// </summary>
	public class DisplayAppointmentRecurrenceDialogEventArgs : CancelableAppointmentEventArgs
	{
		#region Member Variables

		private bool allowNoEndDate = true;

		#endregion // Member Variables

		#region Constructor

		/// <summary>
		/// Creates the arguments for a copy of the appointment whose recurrence is edited.
		/// </summary>
		public DisplayAppointmentRecurrenceDialogEventArgs( Appointment appointment ) : base( appointment )
		{
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// Returns or sets whether the dialog offers a recurrence with no end date.
		/// </summary>
		public bool AllowNoEndDate
		{
			get { return this.allowNoEndDate; }
			set { this.allowNoEndDate = value; }
		}

		#endregion // Properties
	}

	#endregion // DisplayAppointmentRecurrenceDialogEventArgs

	#region ValidateAppointmentRecurrenceEventArgs

	/// <summary>
	/// Arguments for validating an edited recurrence. PreviousRecurrence is null for a new recurrence.
	/// </summary>
	public class ValidateAppointmentRecurrenceEventArgs : EventArgs
	{
		#region Member Variables

		private AppointmentRecurrence recurrence;
		private AppointmentRecurrence previousRecurrence;
		private bool closeDialog = true;
		private bool saveChanges = true;
		private string message = string.Empty;

		#endregion // Member Variables

		#region Constructor

		/// <summary>
		/// Creates the arguments for the edited recurrence and the one it replaces.
		/// </summary>
		public ValidateAppointmentRecurrenceEventArgs( AppointmentRecurrence recurrence, AppointmentRecurrence previousRecurrence )
		{
			if ( recurrence == null )
				throw new ArgumentNullException( "recurrence" );

			this.recurrence = recurrence;
			this.previousRecurrence = previousRecurrence;
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// Returns or sets the edited recurrence; a handler may replace it.
		/// </summary>
		public AppointmentRecurrence Recurrence
		{
			get { return this.recurrence; }
			set
			{
				if ( value == null )
					throw new ArgumentNullException( "value" );

				this.recurrence = value;
			}
		}

		/// <summary>
		/// Returns the recurrence before the edit, or null for a new recurrence.
		/// </summary>
		public AppointmentRecurrence PreviousRecurrence
		{
			get { return this.previousRecurrence; }
		}

		/// <summary>
		/// Returns or sets whether the dialog closes.
		/// </summary>
		public bool CloseDialog
		{
			get { return this.closeDialog; }
			set { this.closeDialog = value; }
		}

		/// <summary>
		/// Returns or sets whether the changes are saved.
		/// </summary>
		public bool SaveChanges
		{
			get { return this.saveChanges; }
			set { this.saveChanges = value; }
		}

		/// <summary>
		/// Returns or sets the message shown to the user; empty shows none.
		/// </summary>
		public string Message
		{
			get { return this.message; }
			set { this.message = value == null ? string.Empty : value; }
		}

		#endregion // Properties
	}

	#endregion // ValidateAppointmentRecurrenceEventArgs
}
