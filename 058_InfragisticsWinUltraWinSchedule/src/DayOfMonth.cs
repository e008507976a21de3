using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// Represents a day of the month.
    /// </summary>
	[Serializable()]
	[TypeConverter(typeof(DayOfMonth.DayOfMonthTypeConverter))]
    public class DayOfMonth : SubObjectBase, ISerializable
    {
		#region Constants
	
        /// <summary>
        /// The default <see cref="Enabled"/> property value.
        /// </summary>
        private const bool enabledDefault       = true;

        /// <summary>
        /// The minimum value of the DayNumber property.
        /// </summary>
        private const int minDayNumber          = 1;

        /// <summary>
        /// The maximum value of the DayNumber property.
        /// </summary>
        private const int maxDayNumber          = 31;

        // Serialization/De-serialization constants
        //
        private const string serializeTag       = "Tag";
        /// <summary>
        /// These key strings are stored in saved data, so renaming one breaks reading of previously
        /// saved days.
        /// </summary>
        private const string serializeEnabled   = "Enabled";
        private const string serializeDayNumber = "DayNumber";

		#endregion Constants

		#region Members

        // Owning calendar 
        //
        private UltraCalendarInfo owningCalendarInfo = null;

        // The enabled flag
        //
        private bool enabled = DayOfMonth.enabledDefault;

        // Day number
        //
        private int dayNumber = 1;
        #endregion Members

		#region Constructors

        /// <summary>
        /// Constructs an instance of the DayOfMonth class.
        /// </summary>
        /// <param name="dayNumber">An integer specifying the day of the month assigned to this instance.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">Thrown if the value of <paramref name="dayNumber"/>
        /// is greater than the maximum day number.</exception>
        public DayOfMonth(int dayNumber)
        {
            // Only the upper bound is checked here, so 0 or a negative number is accepted by this
            // constructor.
            if (dayNumber > DayOfMonth.maxDayNumber)
                throw new System.ArgumentOutOfRangeException(
                    SR.GetString("LE_ArgumentOutOfRangeException_8"));

            this.dayNumber = dayNumber;
			
        }

        /// <summary>
        /// Constructs an instance of the DayOfMonth class.
		/// </summary>
		/// <param name="owningCalendarInfo">Associated calendar info.</param>
        /// <param name="dayNumber">An integer specifying the day of the month assigned to this instance.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">Thrown if the value of <paramref name="dayNumber"/>
        /// is outside the range of valid day numbers.</exception>
        internal DayOfMonth( UltraCalendarInfo owningCalendarInfo,int dayNumber)
        {
			// The valid range is 1 to 31 inclusive. For example, 0 and 32 both throw.
			if ( dayNumber < DayOfMonth.minDayNumber || dayNumber > DayOfMonth.maxDayNumber )
				throw new ArgumentOutOfRangeException( 
					SR.GetString( "LER_Exception_365" ), dayNumber,
					SR.GetString( "LER_Exception_364", new object[] { DayOfMonth.minDayNumber, DayOfMonth.maxDayNumber } ) );

            this.owningCalendarInfo = owningCalendarInfo;
            this.dayNumber = dayNumber;
        }

		#endregion Constructors

		#region Interfaces

		#region ISerializable

        #region ctor

        /// <summary>
        /// De-serialization constructor.
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Serialization context</param>
        protected DayOfMonth( SerializationInfo info, StreamingContext context )
        {
            // Enabled is saved only when false, so this Reset, which sets it to true, is what
            // restores enabled days whose entry is absent. Enabled is already true here, so no
            // change is raised.
            this.Reset();

            // Loop through serialized info and deserialize appropriately
            //
            SerializationInfoEnumerator e = info.GetEnumerator();
            while ( e.MoveNext() )
            {
                SerializationEntry entry = e.Current;

                switch( entry.Name )
                {
                    case serializeTag:
                        this.DeserializeTag( entry );
                        break;
                    case serializeEnabled:
                        this.enabled = ( bool ) Utils.DeserializeProperty( entry, typeof( bool ), this.enabled );
                        break;
                    case serializeDayNumber:
                        // The restored day number bypasses the constructors' range checks.
                        this.dayNumber = ( int ) Utils.DeserializeProperty( entry, typeof( int ), this.dayNumber );
                        break;
                    default:
                        // This only fires in debug builds. Unknown entries are otherwise ignored.
                        Debug.Assert( false, "Invalid entry in DayOfMonth de-serialization ctor" );
                        break;
                }
            }
        }
		#endregion ctor

        #region GetObjectData
        /// <summary>
        /// Serialize
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Serialization context</param>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
        {       
            // Only false is written. Absence of the entry means enabled.
            if ( this.ShouldSerializeEnabled() )
                Utils.SerializeProperty( info, serializeEnabled, this.enabled );

            this.SerializeTag( info );

            // The day number is always written, because it identifies the day.
            Utils.SerializeProperty( info, serializeDayNumber, this.dayNumber );
        }
		#endregion GetObjectData
		
		#endregion ISerializable

		#endregion	Interfaces

		#region Internal methods
		/// <summary>
		/// Initialize calendar info
		/// </summary>
		/// <param name="calendarInfo">Calendar info</param>
		internal void InitCalendarInfo(UltraCalendarInfo calendarInfo)
		{
			owningCalendarInfo = calendarInfo;
		}
		#endregion Internal methods

		#region Public

		#region CalendarInfo
		/// <summary>
		/// Associated calendar info.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraCalendarInfo CalendarInfo
		{
			get 
			{
				return this.owningCalendarInfo;
			}
		}
		#endregion CalendarInfo

		#region GetHashCode
		/// <summary>
        /// Returns the hashcode for this object. 
        /// </summary>
        public override int GetHashCode()
        {
            // The hash is the day number. It never changes after construction, because DayNumber
            // has no setter.
            return this.dayNumber;
        }
		#endregion GetHashCode

		#region DayNumber
		/// <summary>
		/// Gets the associated day number
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int DayNumber
		{
			get
			{
				return this.dayNumber;
			}
		}

		#endregion DayNumber

		#region Enabled
        /// <summary>
        /// Gets/sets whether day of month can be used.
        /// </summary>
        /// <para>If day of month is disabled, then the user will not be able interact with
        /// the day of month from the UI. They will not be able to select it through clicking
        /// on the element that represents it or through CalendarNavigation actions.</para>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Enabled
        {
            get
            {
                return this.enabled;
            }

            set
            {
                // A notification is raised only on an actual change.
                if (value != this.enabled)
                {
                    this.enabled = value;
                    this.NotifyPropChange(PropertyIds.Enabled);
                }
            }
        }

		#endregion Enabled

		#region ShouldSerializeEnabled
		/// <summary>
		/// Returns true if the Enabled property differs from its default value.
		/// </summary>
		protected bool ShouldSerializeEnabled()
		{
			return this.enabled != DayOfMonth.enabledDefault;
		}
		#endregion ShouldSerializeEnabled

		#region ResetEnabled
		/// <summary>
		/// Resets the Enabled property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetEnabled()
		{
			// This goes through the setter, so resetting from false raises a change notification.
			this.Enabled = DayOfMonth.enabledDefault;
		}
		#endregion ResetEnabled

		#region Reset
		/// <summary>
		/// Resets to defaults.
		/// </summary>
		public void Reset()
		{
			this.ResetTag();
			this.ResetEnabled();
		}
		#endregion Reset

		#region ShouldSerialize
		/// <summary>
		/// Returns true if the default ctor is not in its original state.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerialize()
		{
			// The day number is excluded, so a default-state day reports nothing to serialize.
			return this.ShouldSerializeTag() ||
                this.ShouldSerializeEnabled() ;
		}
		#endregion ShouldSerialize

		#region ToString
		/// <summary>
		/// Returns a displayable string representation representing this object.
		/// </summary>
		public override string ToString()
		{
			// GetType().Name makes derived classes show their own name. Day 7 gives "DayOfMonth[
			// 7]".
			return this.GetType().Name + "[" +  this.dayNumber.ToString().PadLeft(2) + "]";
		}
		#endregion ToString

        #endregion Public
        #region DayOfMonthTypeConverter
        /// <summary>
        /// Customized type converter for the DayOfMonth class.
        /// </summary>
        public sealed class DayOfMonthTypeConverter : ExpandableObjectConverter
        {
            #region CanConvertTo

            /// <summary>
            /// Returns whether this converter can convert an object to the given destination type using the context.
            /// </summary>
            /// <param name="context">Context</param>
            /// <param name="destinationType">Destination type</param>
            /// <returns></returns>
            public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
            {
                if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
                {
                    return true;
                }

                return base.CanConvertTo(context, destinationType);
            }
            #endregion

            #region ConvertTo

            /// <summary>
            /// Converts the given value object to the specified destination type using the context and culture information.
            /// </summary>
            /// <param name="context">Context</param>
            /// <param name="culture">Culture</param>
            /// <param name="value">Value</param>
            /// <param name="destinationType">Destination type</param>
            /// <returns>Converted object</returns>
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
            {
                if (destinationType == null)
                {
                    throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_28"));
                }

                if ((destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) && (value is DayOfMonth))
                {
                    DayOfMonth dayOfMonth = (DayOfMonth)value;
                    // The designer emits new DayOfMonth(n). Passing false leaves Enabled to be
                    // emitted as a separate property assignment.
                    System.Reflection.ConstructorInfo ctor = typeof(DayOfMonth).GetConstructor(new Type[] { typeof(Int32) });

                    if (ctor != null)
                    {
                        return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ctor,
                            new object[] {dayOfMonth.dayNumber}, false);
                    }
                }

                return base.ConvertTo(context, culture, value, destinationType);
            }
            #endregion
        }
        #endregion DayOfMonthTypeConverter
	}
}
