namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// Event arguments for the <see cref="DayView.AppointmentEditModeEntered"/> event.
    /// </summary>
    /// <seealso cref="DayView.AppointmentEnteringEditMode"/>
    /// <seealso cref="DayView.AppointmentExitingEditMode"/>
    /// <seealso cref="DayView.AppointmentEditModeEntered"/>
    /// <seealso cref="DayView.AppointmentEditModeExited"/>
    public class AppointmentEditModeEnteredEventArgs : AppointmentEventArgs
    {
        #region Constructors

        /// <summary>
        /// Initializes an instance of the <see cref="AppointmentEditModeEnteredEventArgs"/> class with the specified <see cref="Appointment"/>.
        /// </summary>
        /// <param name="appointment"><see cref="Appointment"/> pertaining to the event.</param>
        /// <seealso cref="AppointmentEventArgs.Appointment"/>
        public AppointmentEditModeEnteredEventArgs(Appointment appointment)
            : base(appointment)
        {
        }
        #endregion // Constructors
    }
}
