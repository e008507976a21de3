namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// Event arguments for the <see cref="DayView.AppointmentExitingEditMode"/> event.
    /// </summary>
    /// <seealso cref="DayView.AppointmentEnteringEditMode"/>
    /// <seealso cref="DayView.AppointmentExitingEditMode"/>
    /// <seealso cref="DayView.AppointmentEditModeEntered"/>
    /// <seealso cref="DayView.AppointmentEditModeExited"/>
	public class AppointmentExitingEditModeEventArgs : CancelableAppointmentEventArgs
	{
		#region Member Variables

		/// <summary>
		/// Defaults to true; the constructor always overwrites it with the caller's flag.
		/// </summary>
		private bool applyChanges = true;
		/// <summary>
		/// Initialised to empty, but the constructor assigns whatever is passed, so null is still
		/// possible.
		/// </summary>
		private string oldValue = string.Empty;
		private string newValue = string.Empty;
		
		#endregion // Member Variables
		
		#region Constructors

		/// <summary>
		/// Initializes an instance of the <see cref="AppointmentExitingEditModeEventArgs"/> class with the specified <see cref="Appointment"/>, 
		/// old value, new value, and flag indicating whether the <see cref="Appointment"/> should be updated.
		/// </summary>
		/// <param name="appointment"><see cref="Appointment"/> pertaining to the event.</param>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		/// <param name="applyChanges">Flag indicating whether the <see cref="Appointment"/> should be updated.</param>
		/// <seealso cref="CancelableAppointmentEventArgs.Appointment"/>
		/// <seealso cref="NewValue"/>
		/// <seealso cref="OldValue"/>
		/// <seealso cref="ApplyChanges"/>
		public AppointmentExitingEditModeEventArgs(Appointment appointment, string oldValue, string newValue, bool applyChanges )
			: base(appointment)
		{
			// OldValue is read-only after construction, while NewValue and ApplyChanges can be
			// changed by handlers.
			this.oldValue = oldValue;
			this.newValue = newValue;
			this.applyChanges = applyChanges;
		}
		#endregion // Constructors

		#region Public Properties

        #region OldValue

		/// <summary>
		/// Gets the old value of the <see cref="CancelableAppointmentEventArgs.Appointment"/>'s owner 
		/// <see cref="Owner.LabelField"/> property.
		/// </summary>
		/// <seealso cref="NewValue"/>
		/// <seealso cref="ApplyChanges"/>
		/// <seealso cref="Owner.LabelField"/>
        public string OldValue
		{
			get
			{
				return this.oldValue;
			}
		}

        #endregion //OldValue

        #region NewValue

		/// <summary>
		/// Gets or sets the new value of the <see cref="CancelableAppointmentEventArgs.Appointment"/>'s 
		/// owner <see cref="Owner.LabelField"/> property.
		/// </summary>
		/// <seealso cref="OldValue"/>
		/// <seealso cref="ApplyChanges"/>
		/// <seealso cref="Owner.LabelField"/>
        public string NewValue
		{
			get
			{
				return this.newValue;
			}
			// A handler can substitute the text that will be applied when ApplyChanges is true.
			set
			{
				this.newValue = value;
			}
		}

        #endregion //NewValue

        #region ApplyChanges

		/// <summary>
		/// Gets or sets a flag indicating whether the <see cref="CancelableAppointmentEventArgs.Appointment"/>'s 
		/// owner <see cref="Owner.LabelField"/> property should be updated with the value of the <see cref="NewValue"/> property.
		/// </summary>
		/// <seealso cref="OldValue"/>
		/// <seealso cref="NewValue"/>
		/// <seealso cref="Owner.LabelField"/>
        public bool ApplyChanges
		{
			get
			{
				return this.applyChanges;
			}
			// Setting false leaves the label unchanged even if the edit mode exit is not
			// cancelled.
			set
			{
				this.applyChanges = value;
			}
		}

        #endregion //ApplyChanges

		#endregion // Public Properties
	}
}
