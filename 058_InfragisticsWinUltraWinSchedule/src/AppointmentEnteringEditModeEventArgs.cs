namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// Event arguments for the <see cref="DayView.AppointmentEnteringEditMode"/> event.
    /// </summary>
    /// <seealso cref="DayView.AppointmentEnteringEditMode"/>
    /// <seealso cref="DayView.AppointmentExitingEditMode"/>
    /// <seealso cref="DayView.AppointmentEditModeEntered"/>
    /// <seealso cref="DayView.AppointmentEditModeExited"/>
    public class AppointmentEnteringEditModeEventArgs : CancelableAppointmentEventArgs
    {
        #region Constructors

        /// <summary>
        /// Initializes an instance of the <see cref="AppointmentEnteringEditModeEventArgs"/> class with the specified <see cref="Appointment"/>.
        /// </summary>
        /// <param name="appointment"><see cref="Appointment"/> pertaining to the event.</param>
        /// <seealso cref="CancelableAppointmentEventArgs.Appointment"/>
        public AppointmentEnteringEditModeEventArgs(Appointment appointment)
            : base(appointment)
        {
        }
        #endregion // Constructors
    }
}
