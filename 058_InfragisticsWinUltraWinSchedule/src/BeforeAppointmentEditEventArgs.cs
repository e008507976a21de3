using System.ComponentModel;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Associated with the event handler for <see cref="UltraMonthViewSingleBase.BeforeAppointmentEdit"/> event.
	/// </summary>
	public class BeforeAppointmentEditEventArgs : CancelEventArgs
	{
		private UltraMonthViewSingleBase control = null;
		/// <summary>
		/// Handlers receive the live appointment rather than a copy, so changes they make apply to
		/// the item being edited.
		/// </summary>
		private Appointment appointment = null;

		/// <summary>
		/// Constructs a new instance of the <see cref="BeforeAppointmentEditEventArgs"/> class.
		/// </summary>
		/// <param name="control">UltraMonthView control</param>
		/// <param name="appointment">The  <see cref="Appointment"/> being edited.</param>
		public BeforeAppointmentEditEventArgs( UltraMonthViewSingleBase control, Appointment appointment )
		{
			// Setting Cancel on these args is how a handler stops the edit.
			this.control = control;
			this.appointment = appointment;
		}

		/// <summary>
		/// Gets the <see cref="Appointment"/> being edited.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The <b>Appointment</b> property will tell you the appointment that is being edited.  The appointment is displayed in a <see cref="UltraDropDown"/> control.
		/// </p>
		/// <p class="body">
		/// The property can be modified before the <see cref="UltraDropDown"/> is displayed.
		/// </p>
		/// </remarks>
		public Appointment Appointment
		{
			get
			{
				return this.appointment;
			}
		}
	}
}
