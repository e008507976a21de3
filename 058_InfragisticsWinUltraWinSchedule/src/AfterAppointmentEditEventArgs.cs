using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Associated with the event handler for <see cref="UltraMonthViewSingleBase.AfterAppointmentEdit"/> event.
	/// </summary>
	public class AfterAppointmentEditEventArgs : EventArgs
	{
		private UltraMonthViewSingleBase control = null;
		private Appointment appointment = null;
		/// <summary>
		/// Starts empty; the constructor replaces it with whatever text the caller passes,
		/// including null.
		/// </summary>
		private string oldValue = "";

		/// <summary>
		/// Constructs a new instance of the <see cref="AfterAppointmentEditEventArgs"/> class.
		/// </summary>
		/// <param name="control">UltraMonthView control</param>
		/// <param name="appointment">The  <see cref="Appointment"/> being edited.</param>
		/// <param name="oldValue">The old value</param>
		public AfterAppointmentEditEventArgs( UltraMonthViewSingleBase control, Appointment appointment, string oldValue ) 
		{
			this.control = control;
			this.appointment = appointment;
			// The old value is text captured by the caller before the edit, not a copy of the
			// appointment.
			this.oldValue = oldValue;	
		}
		
		#region Public Properties
		/// <summary>
		/// Gets the <see cref="Appointment"/> being edited.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The <b>Appointment</b> property will tell you the appointment that was edited.  The appointment was displayed in a <see cref="UltraDropDown"/> control.
		/// </p>
		/// </remarks>
		public Appointment Appointment
		{
			// Returns the appointment after the edit has been applied.
			get { return this.appointment; }
		}
	
		/// <summary>
		/// Gets old value of the cell.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Returns a string representing the old value that was in the <b>Appointment</b>.
		/// </p>
		/// </remarks>
		public string OldValue
		{
			get { return this.oldValue; }
		}

		#endregion // Public Properties
	}
}
