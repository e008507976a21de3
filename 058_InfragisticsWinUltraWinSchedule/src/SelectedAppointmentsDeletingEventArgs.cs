namespace Infragistics.Win.UltraWinSchedule
{
	using System;
	using System.ComponentModel;
	using Infragistics.Win;


	/// <summary>
	/// Provides data for the <see cref="DayView.SelectedAppointmentsDeleting"/>.
	/// </summary>
	/// <seealso cref="DayView.SelectedAppointmentsDeleting"/>
	/// <seealso cref="DayView.SelectedAppointmentsDeleted"/>
	/// <seealso cref="SelectedAppointmentsDeletedEventArgs"/>
	public class SelectedAppointmentsDeletingEventArgs : System.ComponentModel.CancelEventArgs
	{
		#region Member Variables
		private SelectedAppointmentsCollection	selectedAppointments		= null;
		private ReadOnlyAppointmentsCollection	selectedAppointments_ReadOnly	= null;
		
		/// <summary>
		/// Handlers may change this to turn the confirmation prompt on or off before deletion.
		/// </summary>
		private bool								displayPrompt				= false;

		private string								message						= null;
		#endregion Member Variables

		#region Constructors
        /// <summary>
        /// Initilizes a new <see cref="SelectedAppointmentsDeletingEventArgs"/>
        /// </summary>
        /// <param name="selectedAppointments">Collection of selected appointments.</param>
        /// <param name="displayPrompt">Indicates whether a confirmation prompt was displayed before deleting.</param>

		public SelectedAppointmentsDeletingEventArgs ( SelectedAppointmentsCollection	selectedAppointments,
														bool							displayPrompt)
		{			
			this.selectedAppointments	= selectedAppointments;
			this.displayPrompt			= displayPrompt;
		}

		#endregion Constructors

		#region Properties

		#region SelectedAppointments

		/// <summary>
		/// Exposes the collection of <see cref="Appointment"/> instances whose <see cref="Appointment.Selected"/> property is <b>true</b>.
		/// </summary>
		public ReadOnlyAppointmentsCollection SelectedAppointments
		
		{
			get
			{
				// The read-only wrapper is created on first access and reused afterwards.
				if (this.selectedAppointments_ReadOnly == null) 
				{
					this.selectedAppointments_ReadOnly = ReadOnlyAppointmentsCollection.FromSelectedAppointmentsCollection(this.selectedAppointments);
				}

				return this.selectedAppointments_ReadOnly;
			}
		}
		#endregion SelectedAppointments

		#region DisplayPrompt

		/// <summary>
		/// Returns whether a confirmation prompt will (<b>true</b>) or was (<b>false</b>) displayed before actually deleting the selected appointments.
		/// </summary>
		/// <seealso cref="DayView.DisplayDeletePromptForSelectedAppointments"/>
		public bool DisplayPrompt
		
		{
			get { return this.displayPrompt; }

			set { this.displayPrompt = value; }
		}

		#endregion DisplayPrompt

		#region Message

		/// <summary>
		/// Returns or sets a string that represents the text of the message to be displayed in a prompt box before deleting the selected appointments.
		/// </summary>
		/// <seealso cref="DayView.DisplayDeletePromptForSelectedAppointments"/>
		public string Message
		{
			get
			{
				// Null is reported to callers as an empty string, while MessageResolved
				// substitutes the localized default for null.
				return this.message == null ? string.Empty : this.message;
			}

			set
			{
				this.message = value;
			}
		}


		/// <summary>
		/// Used to get the prompt text: a null message falls back to the localized default, but an
		/// explicitly set empty string is kept as empty.
		/// </summary>
		internal string MessageResolved
		{
			get
			{
				string	message = this.message;

				if (message == null)
				{
					message = Shared.SR.GetString("SelectedAppointmentsDeletingEventArgs_Default_Message_Text");
				}

				return message;
			}
		}

		#endregion Message

		#endregion Properties
	}


	/// <summary>
	/// Provides data for the <see cref="DayView.SelectedAppointmentsDeleted"/>.
	/// </summary>
	/// <seealso cref="DayView.SelectedAppointmentsDeleting"/>
	/// <seealso cref="SelectedAppointmentsDeletedEventArgs"/>
	/// <seealso cref="DayView.SelectedAppointmentsDeleted"/>
	public class SelectedAppointmentsDeletedEventArgs : System.EventArgs
	{
		#region Constructors

        /// <summary>
        /// Initilizes a new <see cref="SelectedAppointmentsDeletedEventArgs"/>
        /// </summary>
		public SelectedAppointmentsDeletedEventArgs ()
		{			
		}

		#endregion Constructors
	}
}
