using System;
using System.Windows.Forms;

using Infragistics.Shared;


namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
	/// Event args class for the DateValidationError event
	/// </summary>
    public class DateValidationErrorEventArgs : EventArgs
    {
        /// <summary>
        /// The error code and value type are fixed at construction; only NewValue can change during
        /// handling.
        /// </summary>
        private DateValidationError errorCode;
        private CalendarComboValueType valueType;

        private UltraCalendarCombo owningControl = null;

        private object previousValue = null;
        private object errorValue = null;
        private object newValue = null;


		/// <summary>
		/// Passing true makes any call to this overload a compile error; it is kept only so the
		/// signature still exists. ValueType stays at its enum default here.
		/// </summary>
		[Obsolete( "An extra parameter has been given to DateValidationErrorEventArgs. Use the overload of the constructor which takes the value type.", true )]
		public DateValidationErrorEventArgs(UltraCalendarCombo owningControl, object previousValue, object errorValue, DateValidationError errorCode)
		{
			if ( owningControl == null )
				throw new ArgumentNullException();

			this.owningControl = owningControl;

			this.previousValue = previousValue;
			this.errorValue    = errorValue;

			// As in the current constructor, the replacement value defaults to the previous value.
			this.newValue = previousValue;

			this.errorCode = errorCode;
		}

        /// <summary>
        /// Constructor for the DateValidationErrorEventArgs object
        /// </summary>
        /// <param name="owningControl">The owning CalendarCombo</param>
        /// <param name="previousValue">The previous value of the control</param>
        /// <param name="errorValue">The value which caused the error</param>
        /// <param name="errorCode">The type of error that occured</param>
        /// <param name="valueType">The type of the value being initiated</param>
		public DateValidationErrorEventArgs(UltraCalendarCombo owningControl, object previousValue, object errorValue, DateValidationError errorCode, CalendarComboValueType valueType)
		{
            // The NewValue setter calls into the owning control, so a missing owner is rejected
            // here rather than on a later set.
            if (owningControl == null)
                throw new ArgumentNullException();

            this.owningControl = owningControl;

            this.previousValue = previousValue;
            this.errorValue = errorValue;

            // NewValue starts as the previous value, so a handler that sets nothing leaves the
            // control on its last valid value.
            this.newValue = previousValue;

            this.errorCode = errorCode;
            this.valueType = valueType;
		}

        /// <summary>
        /// Provides the type of error which occured
        /// </summary>
        public DateValidationError ErrorCode
        {
            get
            {
                return this.errorCode;
            }
        }

        /// <summary>
        /// Returns the last valid value of the CalendarCombo
        /// </summary>
        public object PreviousValue
        {
            get
            {
                return this.previousValue;
            }
        }

        /// <summary>
        /// Returns the value which caused the error
        /// </summary>
        public object ErrorValue
        {
            get
            {
                return this.errorValue;
            }
        }

        /// <summary>
        /// Returns or sets the value which the CalendarCombo will operate on
        /// </summary>
        public object NewValue
        {
            get
            {
                return this.newValue;
            }
            set
            {
                // Object operands compare by reference here, so a separately boxed value equal to
                // the current one still goes through validation.
                if ( value == this.newValue )
					return;

				// Null or DBNull is stored without conversion only when the control allows null;
				// otherwise it takes the conversion path below like any other value.
				if ( ( value == null || value == System.DBNull.Value ) && this.owningControl.AllowNull )
				{
					this.newValue = value;
				}
				else
				{
					// This default is the code reported if the conversion fails, since IsDateValid
					// is then never reached to set a more specific one.
					DateValidationError tmpErrorCode = DateValidationError.UnableToParseValue;
					bool valueParsedSuccessfully;
					object editorValue = this.owningControl.ConvertOwnerValueToEditorValue( value, out valueParsedSuccessfully );
					
					// A rejected value throws and leaves NewValue holding its last accepted value,
					// which starts as the previous value.
					if ( !valueParsedSuccessfully || !this.owningControl.IsDateValid( editorValue, ref tmpErrorCode ) )
					{
						throw new ArgumentException( SR.GetString("LER_Exception_371", tmpErrorCode.ToString()) );
					}
					else
					{
						this.newValue = value;
					}
				}
            }
        }

        /// <summary>
        /// Provides the type of value which was in the NewValue property
        /// </summary>
        public CalendarComboValueType ValueType
        {
            get
            {
                return this.valueType;
            }
        }
    }
}
