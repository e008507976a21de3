using System;
using System.Diagnostics;

using System.Runtime.Serialization;
using System.ComponentModel;
using System.Security.Permissions;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Represents a reminder that is associated with an <see cref="Appointment"/>.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ReminderTypeConverter))]
	public class Reminder : SubObjectBase, ISerializable
	{
		#region Constants

		internal const string dialogTextDefault = "";
		internal const int displayIntervalDefault = 15;
		internal const DisplayIntervalUnits displayIntervalUnitsDefault = DisplayIntervalUnits.Minutes;
		internal const bool enabledDefault = false;

		private const SnoozeIntervalUnits snoozeIntervalUnitsDefault = SnoozeIntervalUnits.Minutes;
		private const int snoozeIntervalDefault = 5;
		private const bool snoozedDefault = false;

		private const int intervalMinValue = 0;

		#endregion // Constants

		#region Data Members

		// The owner of this reminder; due to the way the appointment class is
		// set up, this can never actually be null, except in the case call to
		// default ctor.
		//
		private Appointment			owningAppointment  = null;

		// The actual values of the members.
		//
		private string				dialogText		= dialogTextDefault;
		private	int					displayInterval	= displayIntervalDefault;
		private DisplayIntervalUnits displayIntervalUnits = displayIntervalUnitsDefault;
		private bool				enabled			= enabledDefault;
		private	SnoozeIntervalUnits snoozeIntervalUnits = snoozeIntervalUnitsDefault;
		private int					snoozeInterval	= snoozeIntervalDefault;
		private DateTime			snoozeTime		= DateTime.MaxValue;
		private bool				snoozed			= snoozedDefault;

		#endregion // Data Members

		/// <summary>
		/// Initializes a new instance of the <see cref="Reminder"/> class.
		/// </summary>
		public Reminder()
		{
		}

		/// <summary>
		/// Reset(false) applies defaults but leaves fields mapped to a data source untouched.
		/// </summary>
		internal Reminder( Appointment owningAppointment )
		{
			this.owningAppointment	= owningAppointment;
			this.Reset(false);
		}

		#region Public Methods

		#region Reset (and Reset... methods)

		/// <summary>
		/// Resets the property value back to its default value.
		/// </summary>
		public void Reset( bool resetDataBoundFields )
		{
			// Variance creation is suspended for the whole reset so that resetting each property
			// on an occurrence of a recurring appointment does not turn it into a changed
			// occurrence. The finally block resumes it even if a reset throws, so every suspend is
			// matched by a resume.
			try
			{
				if ( null != this.owningAppointment )
					this.owningAppointment.SuspendVarianceCreation();

				this.ResetDialogText( );
				bool resetDisplayInterval	= true;
				bool resetDisplayIntervalUnits = true;
				bool resetEnabled			= true;
				// When bound fields are kept, any reminder field mapped to a data source member is
				// left as it is, so a reset does not overwrite the value that came from the bound
				// row.
				if ( ! resetDataBoundFields )
				{
					Appointment appt = this.owningAppointment;
					if (	null != appt
							&& ! appt.Disposed
							&& null != appt.CalendarInfo 
							&& null != appt.BindingListObject )
					{
						// The descriptor array is indexed by binding property id. A null entry
						// means that member is not bound.
						PropertyDescriptor[] pds	= appt.CalendarInfo.DataBindingsForAppointments.PropertyDescriptors;
						if ( null != pds[ (int)AppointmentsDataBindingPropertyId.ReminderIntervalMember ] )
							resetDisplayInterval = false;
						
						if ( null != pds[ (int)AppointmentsDataBindingPropertyId.ReminderUnitsMember ] )
							resetDisplayIntervalUnits = false;

						if ( null != pds[ (int)AppointmentsDataBindingPropertyId.ReminderEnabledMember ] )
							resetEnabled = false;
					}
				}

				if ( resetDisplayInterval )	   this.ResetDisplayInterval( );
				if ( resetDisplayIntervalUnits )   this.ResetDisplayIntervalUnits( );
				if ( resetEnabled )			   this.ResetEnabled( );

				// Snooze values are not checked against a bound member, so they are always reset.
				this.ResetSnoozed( );
				this.ResetSnoozeInterval( );
				this.ResetSnoozeIntervalUnits( );
				this.ResetSnoozeTime( );
			}
			finally
			{
				if ( null != this.owningAppointment )
					this.owningAppointment.ResumeVarianceCreation();
			}
		}
		#endregion // Reset (and Reset... methods)

		#region ShouldSerialize

		/// <summary>
		/// Indicates whether this object needs to be serialized
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerialize( )
		{
			return this.ShouldSerializeDialogText()
				|| this.ShouldSerializeDisplayInterval()
				|| this.ShouldSerializeDisplayIntervalUnits()
				|| this.ShouldSerializeEnabled()
				|| base.ShouldSerializeTag();
		}

		#endregion ShouldSerialize

		#region ISerializable implementation

		/// <summary>
		/// Constructor used when deserializing. 
		/// </summary>
		protected Reminder( SerializationInfo info, StreamingContext context )
		{
			// Reset(true) starts every field from its default, so an entry absent from the stream
			// keeps that default. GetObjectData writes an entry only when its value differs from
			// the default.
			this.Reset(true);
			foreach ( SerializationEntry entry in info )
			{
				switch ( entry.Name )
				{
					case "DialogText":		 
										this.dialogText									= (string)Utils.DeserializeProperty( entry, typeof(string),											this.dialogText );
										break;
					case "DisplayInterval":	 
										this.displayInterval							= (int)Utils.DeserializeProperty( entry, typeof(int),												this.displayInterval );
										break;
					case "DisplayIntervalUnits":	 
										this.displayIntervalUnits						= (DisplayIntervalUnits)Utils.DeserializeProperty( entry, typeof(DisplayIntervalUnits),				this.displayIntervalUnits );
										break;
					case "Enabled":			 
										this.enabled									= (bool)Utils.DeserializeProperty( entry, typeof(bool),												this.enabled );
										break;
					case "SnoozeInterval":	 
										this.snoozeInterval								= (int)Utils.DeserializeProperty( entry, typeof(int),												this.snoozeInterval );
										break;
					case "SnoozeIntervalUnits": 
										this.snoozeIntervalUnits						= (SnoozeIntervalUnits)Utils.DeserializeProperty( entry, typeof(SnoozeIntervalUnits),				this.snoozeIntervalUnits );
										break;
					case "SnoozeTime":		 
										this.snoozeTime									= (DateTime)Utils.DeserializeProperty( entry, typeof(DateTime),										this.snoozeTime );
                                        // The snooze time is kept without seconds, matching the
                                        // time recorded by Snooze.
                                        this.snoozeTime                                 = UltraCalendarInfo.RemoveSeconds( this.snoozeTime );
										break;
					case "Snoozed":			 
										this.snoozed									= (bool)Utils.DeserializeProperty( entry, typeof(bool),												this.snoozed );
										break;
					case "Tag":				 
                                        // The tag is deserialized through the localization friendly helper.
                                        this.DeserializeTag( entry );
										break;
					// An unknown entry name asserts in debug builds and is otherwise skipped.
					default:				 Debug.Assert( false, "Invalid entry in Reminder de-serialization ctor" );	break;
				}
			}
		}

		/// <summary>
		/// Populates a System.Runtime.Serialization.SerializationInfo with the data needure to serialize the target object.
		/// </summary>
		/// <param name="info">The System.Runtime.Serialization.SerializationInfo to populate with data.</param>
		/// <param name="context">The destination (see System.Runtime.Serialization.StreamingContext) for this serialization.</param>
		[SecurityPermissionAttribute( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			if ( this.ShouldSerializeDialogText() )				Utils.SerializeProperty( info, "DialogText", this.dialogText );
			if ( this.ShouldSerializeDisplayInterval() )		Utils.SerializeProperty( info, "DisplayInterval", this.displayInterval );
			if ( this.ShouldSerializeDisplayIntervalUnits() )	Utils.SerializeProperty( info, "DisplayIntervalUnits", this.displayIntervalUnits );
			if ( this.ShouldSerializeEnabled() )				Utils.SerializeProperty( info, "Enabled", this.enabled );
			if ( this.ShouldSerializeSnoozeInterval() )			Utils.SerializeProperty( info, "SnoozeInterval", this.snoozeInterval );
			if ( this.ShouldSerializeSnoozeIntervalUnits() )	Utils.SerializeProperty( info, "SnoozeIntervalUnits", this.snoozeIntervalUnits );
			if ( this.ShouldSerializeSnoozeTime() )				Utils.SerializeProperty( info, "SnoozeTime", this.snoozeTime );
			if ( this.ShouldSerializeSnoozed() )				Utils.SerializeProperty( info, "Snoozed", this.snoozed );

			// The tag is serialized through the localization friendly helper.
			this.SerializeTag( info );
		}
		#endregion // ISerializable implementation

		#endregion // Public Methods

		 #region Internal Methods

		/// <summary>
		/// This sets the owner without resetting any values, unlike the internal constructor.
		/// </summary>
		internal void InitAppointment( Appointment appointment )
		{
			this.owningAppointment = appointment;
		}

		#endregion // Internal Methods

		#region Properties

		#region Public Properties

		#region Owner

		/// <summary>
		/// Returns the owner of this <see cref="Reminder"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Appointment Owner
		{
			get
			{
				return this.owningAppointment;
			}
		}

		#endregion // Owner
        
        #region DialogText

		/// <summary>
		/// Returns/sets the text that will appear above the command buttons in the reminder dialog.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string DialogText
		{
			get
			{
				return this.dialogText;
			}

			set
			{
				if ( value != this.dialogText )
				{
					this.dialogText = value;
					this.NotifyPropChange( PropertyIds.DialogText );
				}
			}
		}
	
		/// <summary>
		/// Indicates whether this object needs to be serialized.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeDialogText()
		{
			return this.dialogText != dialogTextDefault;
		}

		/// <summary>
		/// Resets the property value back to its default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDialogText( )
		{
			this.DialogText = dialogTextDefault;
		}

		#endregion // DialogText
        
        #region DisplayInterval

		/// <summary>
		/// Returns/sets the interval that should elapse before the reminder dialog first appears.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public int DisplayInterval
		{
			get
			{
				if ( null == this.owningAppointment )
					return this.displayInterval;

				Appointment appt = this.owningAppointment;

				#region Check for Dirty BoundValue

				if ( null != appt )
				{
					object value;
					// A changed value in the bound row takes precedence. It is read into the field
					// once and its dirty flag is cleared, so later reads use the cached field
					// until the row changes again. If the bound read fails, the field keeps its
					// old value.
					if ( appt.IsBoundPropertyValueDirty( AppointmentPropIds.Reminder_DisplayInterval )
							&& appt.BoundPropertyGet( AppointmentsDataBindingPropertyId.ReminderIntervalMember, typeof(int), out value, true ) )
					{
						appt.UndirtyBoundPropertyValue( AppointmentPropIds.Reminder_DisplayInterval );
						this.displayInterval = (int)value;
					}
				}

				#endregion // Check for Dirty BoundValue

				// A standalone or disposed appointment uses its own field. For an occurrence, the
				// value comes from its changed occurrence if that occurrence changed this
				// property, and otherwise from the recurrence root.
				Appointment master = appt;
				if ( null == master.RecurringAppointmentRoot || master.Disposed )
					return this.displayInterval;
										
				Appointment variance = master.Variance;
				if ( null != variance && variance.IsPropertyValueDirty( AppointmentPropIds.Reminder_DisplayInterval ) )
					return variance == master ? this.displayInterval : variance.Reminder.DisplayInterval;

				return master.RecurringAppointmentRoot.Reminder.DisplayInterval;
			}

			set
			{
				// This compares against the resolved value, not the field. Setting an occurrence
				// to the value it already inherits therefore does nothing and creates no variance.
				if ( value == this.DisplayInterval )
					return;

				// Zero is allowed and negative values throw; the check runs before any variance is
				// created.
				if ( value < intervalMinValue )
					throw new ArgumentOutOfRangeException( SR.GetString( "LER_Exception_367", intervalMinValue ) );

				if ( null == this.owningAppointment )
				{
					this.displayInterval = value;
					this.NotifyPropChange( PropertyIds.DisplayInterval );
				}
				else
				{
					bool processNotification = true;
					Appointment appt = this.owningAppointment;
					// The recurrence root and standalone appointments store the value directly and
					// write it to the bound row.
					if( appt.IsRecurringAppointmentRoot || null == appt.RecurringAppointmentRoot )
					{
						this.displayInterval = value;
						appt.BoundPropertySet( AppointmentsDataBindingPropertyId.ReminderIntervalMember,
							value, AppointmentPropIds.Reminder_DisplayInterval );
					}
					else
					{
						// An occurrence first gets a changed occurrence. The property is then
						// marked dirty so the getter reads the occurrence's own value instead of
						// the root's.
						appt.MakeVarianceHelper( );
						appt.DirtyPropertyValue( AppointmentPropIds.Reminder_DisplayInterval );
						Appointment variance = appt.Variance;
						if ( null != variance && variance != appt )
						{
							// The change is forwarded to the variance's reminder, which raises its
							// own notification. This reminder stays silent so the change is not
							// reported twice.
							variance.Reminder.DisplayInterval = value; 
							processNotification = false;
						}
						else
						{
							this.displayInterval = value;
							appt.BoundPropertySet( AppointmentsDataBindingPropertyId.ReminderIntervalMember,
								value, AppointmentPropIds.Reminder_DisplayInterval );
						}
					}
					if ( processNotification )
						this.NotifyPropChange( PropertyIds.DisplayInterval );
				}
			}
		}
		
		/// <summary>
		/// Indicates whether this object needs to be serialized.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeDisplayInterval()
		{
			return this.displayInterval != displayIntervalDefault;
		}

		/// <summary>
		/// Resets the property value back to its default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDisplayInterval()
		{
			this.DisplayInterval = displayIntervalDefault;
		}

		#endregion // DisplayInterval
        
        #region DisplayIntervalUnits

		/// <summary>
		/// Returns/sets the time unit that the display interval exists in.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public DisplayIntervalUnits DisplayIntervalUnits
		{
			get
			{
				if ( null == this.owningAppointment )
					return this.displayIntervalUnits;

				Appointment appt = this.owningAppointment;

				#region Check for Dirty BoundValue

				if ( null != appt )
				{
					object value;
					// Units are stored in the data source as an int and converted to the enum
					// here.
					if ( appt.IsBoundPropertyValueDirty( AppointmentPropIds.Reminder_DisplayIntervalUnits )
							&& appt.BoundPropertyGet( AppointmentsDataBindingPropertyId.ReminderUnitsMember, typeof(int), out value, true ) )
					{
						appt.UndirtyBoundPropertyValue( AppointmentPropIds.Reminder_DisplayIntervalUnits );
						this.displayIntervalUnits = (DisplayIntervalUnits)(int)value;
					}
				}

				#endregion // Check for Dirty BoundValue

				Appointment master = appt;
				if ( null == master.RecurringAppointmentRoot || master.Disposed )
					return this.displayIntervalUnits;
										
				Appointment variance = master.Variance;
				if ( null != variance && variance.IsPropertyValueDirty( AppointmentPropIds.Reminder_DisplayIntervalUnits ) )
					return variance == master ? this.displayIntervalUnits : variance.Reminder.DisplayIntervalUnits;

				return master.RecurringAppointmentRoot.Reminder.DisplayIntervalUnits;
			}

			set
			{
                if (value == this.DisplayIntervalUnits)
                    return;

				if ( null == this.owningAppointment )
				{
					this.displayIntervalUnits = value;
					this.NotifyPropChange( PropertyIds.DisplayIntervalUnits );
				}
				else
				{
					bool processNotification = true;
					Appointment appt = this.owningAppointment;
					if( appt.IsRecurringAppointmentRoot || null == appt.RecurringAppointmentRoot )
					{
						this.displayIntervalUnits = value;
						appt.BoundPropertySet( AppointmentsDataBindingPropertyId.ReminderUnitsMember,
							(int)value, AppointmentPropIds.Reminder_DisplayIntervalUnits );
					}
					else
					{
						appt.MakeVarianceHelper( );
						appt.DirtyPropertyValue( AppointmentPropIds.Reminder_DisplayIntervalUnits );
						Appointment variance = appt.Variance;
						if ( null != variance && variance != appt )
						{
							variance.Reminder.DisplayIntervalUnits = value; 
							processNotification = false;
						}
						else
						{
							this.displayIntervalUnits = value;
							appt.BoundPropertySet( AppointmentsDataBindingPropertyId.ReminderUnitsMember,
								(int)value, AppointmentPropIds.Reminder_DisplayIntervalUnits );
						}
					}
					if ( processNotification )
						this.NotifyPropChange( PropertyIds.DisplayIntervalUnits );
				}
			}
		}
		
		/// <summary>
		/// Indicates whether this object needs to be serialized.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeDisplayIntervalUnits()
		{
			return (int)this.displayIntervalUnits != 0;
		}

		/// <summary>
		/// Resets the property value back to its default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDisplayIntervalUnits()
		{
			this.DisplayIntervalUnits = displayIntervalUnitsDefault;
		}

		#endregion // DisplayIntervalUnits
        
        #region Enabled

		/// <summary>
		/// Returns/sets a value indicating whether or not to remind of the <i>owning</i> appointment.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool Enabled
		{
			get
			{
				if ( null == this.owningAppointment )
					return this.enabled;

				Appointment appt = this.owningAppointment;

				#region Check for Dirty BoundValue

				if ( null != appt )
				{
					object value;
					if ( appt.IsBoundPropertyValueDirty( AppointmentPropIds.Reminder_Enabled )
							&& appt.BoundPropertyGet( AppointmentsDataBindingPropertyId.ReminderEnabledMember, typeof(bool), out value, true ) )
					{
						appt.UndirtyBoundPropertyValue( AppointmentPropIds.Reminder_Enabled );
						this.enabled = (bool)value;
					}
				}

				#endregion // Check for Dirty BoundValue

				Appointment master = appt;
				if ( null == master.RecurringAppointmentRoot || master.Disposed )
					return this.enabled;
										
				Appointment variance = master.Variance;
				if ( null != variance && variance.IsPropertyValueDirty( AppointmentPropIds.Reminder_Enabled ) )
					return variance == master ? this.enabled : variance.Reminder.Enabled;

				return master.RecurringAppointmentRoot.Reminder.Enabled;
			}

			set
			{
				if ( value == this.Enabled )
					return;
				
				if ( null == this.owningAppointment )
				{
					this.enabled = value;
					this.NotifyPropChange( PropertyIds.Enabled );
				}
				else
				{
					bool processNotification = true;
					Appointment appt = this.owningAppointment;
					if ( appt.IsRecurringAppointmentRoot || null == appt.RecurringAppointmentRoot )
					{
						this.enabled = value;
                        owningAppointment.BoundPropertySet( AppointmentsDataBindingPropertyId.ReminderEnabledMember,
                            value, AppointmentPropIds.Reminder_Enabled );
					}
					else
					{
						appt.MakeVarianceHelper( );
						appt.DirtyPropertyValue( AppointmentPropIds.Reminder_Enabled );
						Appointment variance = appt.Variance;
						if ( null != variance && variance != appt )
						{
							variance.Reminder.Enabled = value; 
							processNotification = false;
						}
						else
						{
							this.enabled = value;
                            owningAppointment.BoundPropertySet( AppointmentsDataBindingPropertyId.ReminderEnabledMember,
                                value, AppointmentPropIds.Reminder_Enabled );
                        }
					}

					if ( processNotification )
						this.NotifyPropChange( PropertyIds.Enabled );
				}
			}
		}
		
		/// <summary>
		/// Indicates whether this object needs to be serialized.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeEnabled()
		{
			// This uses the resolved value, so a reminder enabled through its root or bound row is
			// serialized as enabled.
			return this.Enabled;
		}

		/// <summary>
		/// Resets the property value back to its default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetEnabled()
		{
			this.Enabled = enabledDefault;
		}

		#endregion // Enabled

		#region Snooze Properties
		//
		// Snooze Methods
		//
		/// <summary>
		/// This method is used to "snooze" away a reminder. It causes the reminder
		/// dialog to disappear and deletes the reminder.
		/// </summary>
		/// <param name="intervalUnits">Defines the units in which interval is measured..</param>
		/// <param name="interval">Specifies the interval in time after which the reminder dialog should be shown again.</param>
		public void Snooze(SnoozeIntervalUnits intervalUnits, int interval)
		{
			// A zero interval is accepted; only negative values throw.
			if ( interval < intervalMinValue )
				throw new ArgumentOutOfRangeException( SR.GetString( "LER_Exception_369"), interval, SR.GetString( "LE_V2_Exception_127", intervalMinValue ) );

			// All four snooze values are set in one call, so a single variance, one dirty mark and
			// one row write cover them all. The snooze time is the current time with seconds
			// removed.
			Reminder.SnoozeInfo snoozeInfo = new SnoozeInfo(true, interval, intervalUnits, UltraCalendarInfo.RemoveSeconds(System.DateTime.Now));
			this.SnoozePropertySetHelper(SnoozePropertyId.SnoozeMethod, snoozeInfo, true);
		}
		internal object SnoozePropertyGetHelper(SnoozePropertyId propertyId)
		{
			Debug.Assert(propertyId != SnoozePropertyId.SnoozeMethod,
				"SnoozePropertyGetHelper called with an invalid property identifier; null will be returned.");

			object returnValue = null;
			switch (propertyId)
			{
				case SnoozePropertyId.Snoozed:
					returnValue = this.snoozed;
					break;
				case SnoozePropertyId.SnoozeInterval:
					returnValue = this.snoozeInterval;
					break;
				case SnoozePropertyId.SnoozeIntervalUnits:
					returnValue = this.snoozeIntervalUnits;
					break;
				case SnoozePropertyId.SnoozeTime:
					returnValue = this.snoozeTime;
					break;
			}

			// This resolves the same way as the display properties, but all snooze values share
			// one dirty flag, Reminder_SnoozeInfo. An occurrence therefore overrides all snooze
			// values together or inherits all of them.
			Appointment master = this.owningAppointment;
			if ( null == master || null == master.RecurringAppointmentRoot || master.Disposed )
				return returnValue;

			Appointment variance = master.Variance;
			if ( null != variance && variance.IsPropertyValueDirty( AppointmentPropIds.Reminder_SnoozeInfo ) )
				return variance == master ? returnValue : variance.Reminder.SnoozePropertyGetHelper( propertyId );

			return master.RecurringAppointmentRoot.Reminder.SnoozePropertyGetHelper( propertyId );
		}

		internal void SnoozePropertySetHelper(SnoozePropertyId propertyId, object value,
											  bool notify)
		{
			// check for equality, careful for not just using .Equals(object), since under the hood that
			// would do a comparison of data, which wouldn't detect say a switch from a value of DateTime.MaxValue to null.
			if (propertyId != SnoozePropertyId.SnoozeMethod)
			{
				// SnoozeMethod has no single current value to compare against, so it is always
				// applied.
				Object snoozeValue = this.SnoozePropertyGetHelper(propertyId);
				if (Object.Equals(value, snoozeValue))
					return;
			}

			bool owningAppointmentIsRecurRoot = owningAppointment != null ? owningAppointment.IsRecurringAppointmentRoot : false;
			bool isRecurVarAppointment = owningAppointment != null && !owningAppointmentIsRecurRoot
										 && owningAppointment.RecurringAppointmentRoot != null;
			// The variance is created before any value is written, so the dirty mark below has an
			// appointment to land on.
			if (isRecurVarAppointment)
				this.owningAppointment.MakeVarianceHelper();

			Appointment varianceAppt = isRecurVarAppointment ? this.owningAppointment.Variance : null;
			Appointment actingAppt = varianceAppt != null ? varianceAppt : this.owningAppointment;
			// Values are written to the separate variance's reminder when one exists, and to this
			// reminder otherwise. Only the acting appointment is marked dirty and written back to its row.
			Reminder actingReminder = (varianceAppt != null && varianceAppt != this.owningAppointment) ? varianceAppt.Reminder : this;

			switch (propertyId)
			{
				case SnoozePropertyId.Snoozed:
					actingReminder.snoozed = (bool)value;
					break;
				case SnoozePropertyId.SnoozeInterval:
					actingReminder.snoozeInterval = (int)value;
					break;
				case SnoozePropertyId.SnoozeIntervalUnits:
					actingReminder.snoozeIntervalUnits = (SnoozeIntervalUnits)value;
					break;
				case SnoozePropertyId.SnoozeTime:
					actingReminder.snoozeTime = (DateTime)value;
					break;
				case SnoozePropertyId.SnoozeMethod:
					// all the snooze properties are set at once
					Reminder.SnoozeInfo snoozeInfo = (Reminder.SnoozeInfo)value;
					actingReminder.snoozed = snoozeInfo.snoozed;
					actingReminder.snoozeInterval = snoozeInfo.snoozeInterval;
					actingReminder.snoozeIntervalUnits = snoozeInfo.snoozeIntervalUnits;
					actingReminder.snoozeTime = snoozeInfo.snoozeTime;
					break;
			}

			if (isRecurVarAppointment)
				actingAppt.DirtyPropertyValue(AppointmentPropIds.Reminder_SnoozeInfo);

			// Snooze values have no bound member of their own, so the whole row is written through
			// AllPropertiesMember.
			if (actingAppt != null && actingAppt.BindingListObject != null )
				actingAppt.BoundPropertySet( AppointmentsDataBindingPropertyId.AllPropertiesMember, 
					null, AppointmentPropIds.None, true );

			// A SnoozeMethod change is reported as a change to Snoozed.
			if (notify)
				this.NotifyPropChange( FromSnoozePropertyId(propertyId) );
		}
		/// <summary>
		/// Returns/sets a value indicating whether the reminder dialog is currently snoozed.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool Snoozed
		{
			get
			{
				return (bool)this.SnoozePropertyGetHelper(SnoozePropertyId.Snoozed);
			}

			set
			{
				this.SnoozePropertySetHelper(SnoozePropertyId.Snoozed, value, true);
			}
		}
	
		/// <summary>
		/// Returns/sets the duration of the snooze period.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int SnoozeInterval
		{
			get
			{
				return (int)this.SnoozePropertyGetHelper(SnoozePropertyId.SnoozeInterval);
			}
		
			set
			{
				this.SnoozePropertySetHelper(SnoozePropertyId.SnoozeInterval, value, true);
			}
		}
	
		/// <summary>
		/// Returns or sets the time unit that the snooze interval exists in.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public SnoozeIntervalUnits SnoozeIntervalUnits
		{
			get
			{
				return (SnoozeIntervalUnits)this.SnoozePropertyGetHelper(SnoozePropertyId.SnoozeIntervalUnits);
			}
		
			set
			{
				this.SnoozePropertySetHelper(SnoozePropertyId.SnoozeIntervalUnits, value, true);
			}
		}

		/// <summary>
		/// Returns/sets the time that the reminder was last snoozed.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public DateTime SnoozeTime
		{
			get
			{
				return (DateTime)this.SnoozePropertyGetHelper(SnoozePropertyId.SnoozeTime);
			}
		
			set
			{
				this.SnoozePropertySetHelper(SnoozePropertyId.SnoozeTime, value, true);
			}
		}

		/// <summary>
		/// Indicates whether this object needs to be serialized.
		/// </summary>
		protected bool ShouldSerializeSnoozed()
		{
			return this.snoozed;
		}
		
		/// <summary>
		/// Resets the property value back to its default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSnoozed()
		{
			this.Snoozed = snoozedDefault;
		}
		 
		/// <summary>
		/// Indicates whether this object needs to be serialized.
		/// </summary>
		protected bool ShouldSerializeSnoozeIntervalUnits()
		{
			return (int)this.snoozeIntervalUnits != 0;
		}

		/// <summary>
		/// Resets the property value back to its default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSnoozeIntervalUnits()
		{
			this.SnoozeIntervalUnits = snoozeIntervalUnitsDefault;
		}

		/// <summary>
		/// Indicates whether this object needs to be serialized.
		/// </summary>
		protected bool ShouldSerializeSnoozeInterval()
		{
			return this.snoozeInterval != snoozeIntervalDefault;
		}

		/// <summary>
		/// Resets the property value back to its default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSnoozeInterval()
		{
			this.SnoozeInterval = snoozeIntervalDefault;
		}

		/// <summary>
		/// Indicates whether this object needs to be serialized.
		/// </summary>
		protected bool ShouldSerializeSnoozeTime()
		{
			// DateTime.MaxValue is the value used when no snooze time has been set.
			return this.snoozeTime != DateTime.MaxValue;
		}
		
		/// <summary>
		/// Resets the property value back to its default.
		/// </summary>				
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSnoozeTime()
		{
			this.SnoozeTime = DateTime.MaxValue;
		}

		#endregion Snooze Properties

		#endregion // Public Properties

		#region Calculated Properties

        /// <summary>
        /// When snoozed, units ending in Before count back from the appointment start, and the
        /// other units count forward from the snooze time. For example, with a start of 10:00 and a
        /// snooze at 9:50, 5 Minutes gives 9:55 and 15 MinutesBefore gives 9:45. When not snoozed,
        /// the display interval counts back from the start, so the default of 15 Minutes gives
        /// 9:45.
        /// </summary>
        internal DateTime ReminderDate
		{
			get
			{
				DateTime appointmentDateTime = owningAppointment.StartDateTime;
				try
				{
					DateTime snoozeTime = this.SnoozeTime;
					DateTime now = DateTime.Now;
					if (this.Snoozed)
					{
						long t = this.SnoozeInterval;
						switch (this.SnoozeIntervalUnits)
						{
							case SnoozeIntervalUnits.Days:
								return snoozeTime.AddDays(t);
							case SnoozeIntervalUnits.DaysBefore:
								return appointmentDateTime.AddDays(-t);
							case SnoozeIntervalUnits.Hours:
								return snoozeTime.AddHours(t);
							case SnoozeIntervalUnits.HoursBefore:
								return appointmentDateTime.AddHours(-t);
							case SnoozeIntervalUnits.Minutes:
								return snoozeTime.AddMinutes(t);
							case SnoozeIntervalUnits.MinutesBefore:
								return appointmentDateTime.AddMinutes(-t);
							case SnoozeIntervalUnits.Months:
								return snoozeTime.AddMonths((int)Math.Min(t, int.MaxValue));
							case SnoozeIntervalUnits.MonthsBefore:
								return appointmentDateTime.AddMonths(-(int)Math.Min(t, int.MaxValue));
							default:
								return appointmentDateTime;
						}
					}
					else
					{
						long t = this.DisplayInterval;
						switch (this.DisplayIntervalUnits)
						{
							case DisplayIntervalUnits.Days:
								return appointmentDateTime.AddDays(-t);
							case DisplayIntervalUnits.Hours:
								return appointmentDateTime.AddHours(-t);
							case DisplayIntervalUnits.Minutes:
								return appointmentDateTime.AddMinutes(-t);
							case DisplayIntervalUnits.Months:
								return appointmentDateTime.AddMonths(-(int)Math.Min(t, int.MaxValue));
							default:
								Debug.Fail("Unaccounted for DisplayIntervalUnit " + this.DisplayIntervalUnits.ToString());
								return appointmentDateTime;
						}
					}
				}
				catch (Exception)
				{
					
				}
				return appointmentDateTime;
			}
		}
        #endregion // Calculated Properties

		#endregion // Properties

		#region Private Members

        internal Reminder Clone( )
		{
			// The clone shares the owner. It copies resolved values into its own fields, so a
			// clone of an occurrence holds the effective values, including any inherited from the
			// root.
			Reminder reminder = new Reminder( this.owningAppointment );

			reminder.dialogText					= this.DialogText;
			reminder.displayInterval			= this.DisplayInterval;
			reminder.displayIntervalUnits		= this.DisplayIntervalUnits;
			reminder.enabled					= this.Enabled;
			reminder.snoozed					= this.Snoozed;
			reminder.snoozeInterval				= this.SnoozeInterval;
			reminder.snoozeIntervalUnits		= this.SnoozeIntervalUnits;
			reminder.snoozeTime					= this.SnoozeTime;

			return reminder;
		}

		#endregion // Private Members

		#region Internal Methods

		internal static PropertyIds FromSnoozePropertyId( SnoozePropertyId value )
		{
			switch ( value )
			{
				case SnoozePropertyId.Snoozed:
				case SnoozePropertyId.SnoozeMethod:
					return PropertyIds.Snoozed;
				case SnoozePropertyId.SnoozeInterval:
					return PropertyIds.SnoozeInterval;
				case SnoozePropertyId.SnoozeIntervalUnits:
					return PropertyIds.SnoozeIntervalUnits;
				case SnoozePropertyId.SnoozeTime:
					return PropertyIds.SnoozeTime;
				default:
					Debug.Assert(false, "Unknown snooze-related property; case not handled");
					return PropertyIds.None;
			}
		}

		#endregion // Internal Methods

		#region Helper Classes

        internal enum SnoozePropertyId
        {
			Snoozed,
			SnoozeInterval,
			SnoozeIntervalUnits,
			SnoozeTime,
			SnoozeMethod
		}

		/// <summary>
		/// This class can be used to convert a <see cref="Reminder"/> from
		/// one data type to another.
		/// </summary>
		public sealed class ReminderTypeConverter : TypeConverter
		{
			/// <summary>
			/// Determines if this converter can convert an object in the given 
			/// source type to the native type of the converter.
			/// </summary>
			/// <param name="context">
			/// An <see cref="System.ComponentModel.ITypeDescriptorContext"/> that 
			/// provides formatting context.
			/// </param>
			/// <param name="destinationType">
			/// A <see cref="System.Type"/> that represents the type you want to convert to.
			/// </param>
			/// <returns></returns>
			public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
			{
				if ( destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) )
				{
					return true;
				}

				return base.CanConvertTo( context, destinationType );
			}

			/// <summary>
			/// Converts the given value object to the specified type, using the specified context and culture information.
			/// </summary>
			/// <param name="context">
			/// An <see cref="System.ComponentModel.ITypeDescriptorContext"/> that 
			/// provides formatting context.
			/// </param>
			/// <param name="culture">A <see cref="System.Globalization.CultureInfo"/>. If null is passed, the current culture is assumed.</param>
			/// <param name="value">The <see cref="System.Object"/> to convert.</param>
			/// <param name="destinationType">The <see cref="System.Type"/> to convert the value parameter to.</param>
			/// <returns>
			/// An <see cref="System.Object"/> that represents the converted value.
			/// </returns>
			public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
			{
				if (destinationType == null)
				{
                    throw new System.ArgumentNullException(SR.GetString("LE_ArgumentNullException_28"));
				}

				if ( destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)
						&& value is Reminder ) 
				{
					Reminder c = ( Reminder ) value;

					// Construct a new instance.
					//
					System.Reflection.ConstructorInfo ctor = typeof( Reminder ).GetConstructor( new Type [] {} );

					if ( null != ctor ) 
					{
						return new System.ComponentModel.Design.Serialization.InstanceDescriptor(
							ctor,
							new object [] {},
							false );
					}
				}

				return base.ConvertTo(context, culture, value, destinationType);
			}
		}

		/// <summary>
		/// This carries all four snooze values through the object parameter of
		/// SnoozePropertySetHelper in a single call.
		/// </summary>
		private struct SnoozeInfo
		{
			public SnoozeInfo(bool snoozed, int snoozeInterval, SnoozeIntervalUnits snoozeIntervalUnits, DateTime snoozeTime)
			{
				this.snoozed = snoozed;
				this.snoozeInterval = snoozeInterval;
				this.snoozeIntervalUnits = snoozeIntervalUnits;
				this.snoozeTime = snoozeTime;
			}

			public bool snoozed;
			public int snoozeInterval;
			public SnoozeIntervalUnits snoozeIntervalUnits;
			public DateTime snoozeTime;
		}

		#endregion	// Helper Classes

		#region ToString override
		/// <summary>
		/// Returns this object as a string, for its string type conversion.
		/// </summary>
		/// <returns></returns>
		public override string ToString( )
		{
			// An enabled reminder shows its date and time; a disabled one falls back to the base
			// string.
			if ( this.Enabled )
			{
				DateTime reminderDate = this.ReminderDate;
				string datePortion = reminderDate.ToShortDateString();
				string timePortion = UltraScheduleControlBase.GetFormattedActivityTime( reminderDate );
				return SR.GetString( "Reminder_ToString_Prefix", datePortion, timePortion );
			}
			else 
				return base.ToString ();
		}
		#endregion // ToString override

	
	}
}
