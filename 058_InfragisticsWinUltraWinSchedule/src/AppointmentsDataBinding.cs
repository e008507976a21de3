using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
	#region AppointmentsDataBinding

	/// <summary>
	/// Binds the appointments of an UltraCalendarInfo to a data source: each member property names
	/// the field of the data source's items that an appointment property is read from and written to.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class AppointmentsDataBinding : ActivitiesDataBindingBase
	{
		#region Private Members

		private AppointmentsAdapter appointmentsAdapter = null;

		#endregion // Private Members

		#region Constructor

		internal AppointmentsDataBinding( UltraCalendarInfo ownerCalendarInfo )
			: base( ownerCalendarInfo, Enum.GetNames( typeof( AppointmentsDataBindingPropertyId ) ).Length )
		{
			this.appointmentsAdapter = new AppointmentsAdapter( this.OwnerCalendarInfo.Appointments );
		}

		#endregion // Constructor

		#region DataBindingsBase overrides

		internal override DataBoundItemsBase ItemList
		{
			get { return this.appointmentsAdapter; }
		}

		protected override PropertyDescriptor ItemPropertyDescriptorCreator( Type type, string name )
		{
			throw new Exception( SR.GetString( "LE_AppointmentsDataBinding_CannotBind" ) );
		}

		internal override IDataBoundItem DataBoundItemCreator( int listIndex, object listObject, out bool isValidItem )
		{
			Appointment appointment = new Appointment( this.OwnerCalendarInfo, listIndex, listObject );
			isValidItem = ( (IDataBoundItem)appointment ).DirtyItem( this.OwnerCalendarInfo, true );
			return appointment;
		}

		protected internal override void OnDataSourceRemoved( )
		{
			UltraCalendarInfo calendarInfo = this.OwnerCalendarInfo;
			if ( null != calendarInfo )
				calendarInfo.Appointments.ClearHelper( false );
		}

		internal override void ClearKeys( )
		{
			for ( int i = 0; i < this.appointmentsAdapter.Count; i++ )
			{
				Appointment appointment = this.appointmentsAdapter[i] as Appointment;
				if ( appointment != null )
					appointment.DataKey = null;
			}
		}

		#endregion // DataBindingsBase overrides

		#region Property Mapping

		private string GetPropertyName( AppointmentsDataBindingPropertyId propId )
		{
			return this.PropertyNames[ (int)propId ];
		}

		private void SetPropertyName( string name, AppointmentsDataBindingPropertyId propId )
		{
			string newName = DataBindingUtils.StripMember( name );

			if ( ! String.Equals( newName, this.PropertyNames[ (int)propId ], StringComparison.InvariantCultureIgnoreCase ) )
			{
				bool hadOldName = ! string.IsNullOrEmpty( this.PropertyNames[ (int)propId ] );

				this.PropertyNames[ (int)propId ] = newName;
				this.InitializePropertyDescriptors( );

				// the appointments read their values again from the newly mapped fields
				if ( hadOldName && null != this.OwnerCalendarInfo )
					this.OwnerCalendarInfo.Appointments.DirtyAllAppointments( true );

				this.NotifyPropChange( PropertyIds.AllPropertiesMember );
			}
		}

		/// <summary>
		/// The field that holds the start of an appointment.
		/// </summary>
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_StartDateTimeMember" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( (string)null )]
		public string StartDateTimeMember
		{
			get { return this.GetPropertyName( AppointmentsDataBindingPropertyId.StartDateTimeMember ); }
			set { this.SetPropertyName( value, AppointmentsDataBindingPropertyId.StartDateTimeMember ); }
		}

		/// <summary>
		/// The field that holds the end of an appointment.
		/// </summary>
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_EndDateTimeMember" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( (string)null )]
		public string EndDateTimeMember
		{
			get { return this.GetPropertyName( AppointmentsDataBindingPropertyId.EndDateTimeMember ); }
			set { this.SetPropertyName( value, AppointmentsDataBindingPropertyId.EndDateTimeMember ); }
		}

		/// <summary>
		/// The field that holds the subject of an appointment.
		/// </summary>
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_SubjectMember" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( (string)null )]
		public string SubjectMember
		{
			get { return this.GetPropertyName( AppointmentsDataBindingPropertyId.SubjectMember ); }
			set { this.SetPropertyName( value, AppointmentsDataBindingPropertyId.SubjectMember ); }
		}

		/// <summary>
		/// The field that holds the description of an appointment.
		/// </summary>
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_DescriptionMember" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( (string)null )]
		public string DescriptionMember
		{
			get { return this.GetPropertyName( AppointmentsDataBindingPropertyId.DescriptionMember ); }
			set { this.SetPropertyName( value, AppointmentsDataBindingPropertyId.DescriptionMember ); }
		}

		/// <summary>
		/// The field that holds whether an appointment lasts whole days.
		/// </summary>
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_AllDayEventMember" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( (string)null )]
		public string AllDayEventMember
		{
			get { return this.GetPropertyName( AppointmentsDataBindingPropertyId.AllDayEventMember ); }
			set { this.SetPropertyName( value, AppointmentsDataBindingPropertyId.AllDayEventMember ); }
		}

		/// <summary>
		/// The field that holds whether an appointment's reminder is enabled.
		/// </summary>
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_ReminderEnabledMember" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( (string)null )]
		public string ReminderEnabledMember
		{
			get { return this.GetPropertyName( AppointmentsDataBindingPropertyId.ReminderEnabledMember ); }
			set { this.SetPropertyName( value, AppointmentsDataBindingPropertyId.ReminderEnabledMember ); }
		}

		/// <summary>
		/// The field that holds how long before an appointment its reminder is shown.
		/// </summary>
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_ReminderIntervalMember" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( (string)null )]
		public string ReminderIntervalMember
		{
			get { return this.GetPropertyName( AppointmentsDataBindingPropertyId.ReminderIntervalMember ); }
			set { this.SetPropertyName( value, AppointmentsDataBindingPropertyId.ReminderIntervalMember ); }
		}

		/// <summary>
		/// The field that holds the units of an appointment's reminder interval.
		/// </summary>
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_ReminderUnitsMember" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( (string)null )]
		public string ReminderUnitsMember
		{
			get { return this.GetPropertyName( AppointmentsDataBindingPropertyId.ReminderUnitsMember ); }
			set { this.SetPropertyName( value, AppointmentsDataBindingPropertyId.ReminderUnitsMember ); }
		}

		/// <summary>
		/// The field that holds the key of an appointment's owner.
		/// </summary>
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_OwnerKeyMember" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( (string)null )]
		public string OwnerKeyMember
		{
			get { return this.GetPropertyName( AppointmentsDataBindingPropertyId.OwnerKeyMember ); }
			set { this.SetPropertyName( value, AppointmentsDataBindingPropertyId.OwnerKeyMember ); }
		}

		/// <summary>
		/// The field that holds the key of an appointment's record.
		/// </summary>
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_DataKeyMember" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( (string)null )]
		public string DataKeyMember
		{
			get { return this.GetPropertyName( AppointmentsDataBindingPropertyId.DataKeyMember ); }
			set { this.SetPropertyName( value, AppointmentsDataBindingPropertyId.DataKeyMember ); }
		}

		/// <summary>
		/// The field that holds the recurrence of a recurring appointment, as bytes.
		/// </summary>
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_RecurrenceMember" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( (string)null )]
		public string RecurrenceMember
		{
			get { return this.GetPropertyName( AppointmentsDataBindingPropertyId.RecurrenceMember ); }
			set { this.SetPropertyName( value, AppointmentsDataBindingPropertyId.RecurrenceMember ); }
		}

		/// <summary>
		/// The field that holds the id of the recurrence that a variance belongs to.
		/// </summary>
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_RecurrenceIdMember" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( (string)null )]
		public string RecurrenceIdMember
		{
			get { return this.GetPropertyName( AppointmentsDataBindingPropertyId.RecurrenceIdMember ); }
			set { this.SetPropertyName( value, AppointmentsDataBindingPropertyId.RecurrenceIdMember ); }
		}

		/// <summary>
		/// The field that holds the original start of a variance.
		/// </summary>
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_OriginalStartDateTimeMember" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( (string)null )]
		public string OriginalStartDateTimeMember
		{
			get { return this.GetPropertyName( AppointmentsDataBindingPropertyId.OriginalStartDateTimeMember ); }
			set { this.SetPropertyName( value, AppointmentsDataBindingPropertyId.OriginalStartDateTimeMember ); }
		}

		/// <summary>
		/// The field that holds the whole appointment, as bytes.
		/// </summary>
		[LocalizedDescription( "LD_AppointmentsDataBinding_P_AllPropertiesMember" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( (string)null )]
		public string AllPropertiesMember
		{
			get { return this.GetPropertyName( AppointmentsDataBindingPropertyId.AllPropertiesMember ); }
			set { this.SetPropertyName( value, AppointmentsDataBindingPropertyId.AllPropertiesMember ); }
		}

		#endregion // Property Mapping

		#region Convert

		/// <summary>
		/// Converts the raw value of the member's field to the appointment property's type.
		/// </summary>
		internal bool Convert( Appointment appointment, object rawValue, AppointmentsDataBindingPropertyId propId, Type type, out object value )
		{
			value = null;

			if ( rawValue == null || rawValue == DBNull.Value )
			{
				// a required member without a value is reported
				if ( propId == AppointmentsDataBindingPropertyId.StartDateTimeMember || propId == AppointmentsDataBindingPropertyId.EndDateTimeMember )
					this.FireDataError( appointment, propId, rawValue );

				return type == typeof( string ) || type == typeof( object );
			}

			bool result = false;
			if ( type == typeof( DateTime ) )
			{
				value = this.ConvertDateTimeHelper( rawValue,
					propId == AppointmentsDataBindingPropertyId.OriginalStartDateTimeMember || propId == AppointmentsDataBindingPropertyId.StartDateTimeMember || propId == AppointmentsDataBindingPropertyId.EndDateTimeMember
						? this.DateMembersSerializationMode : this.AllPropertiesMemberSerializationMode,
					this.DateMembersDeserializationMode );
				result = value is DateTime;
			}
			else if ( type == typeof( Guid ) && rawValue is string )
			{
				try
				{
					value = new Guid( (string)rawValue );
					result = true;
				}
				catch ( FormatException )
				{
				}
			}
			else if ( type == typeof( object ) || type == typeof( byte[] ) )
			{
				value = rawValue;
				result = true;
			}
			else
			{
				value = DataBindingUtils.DataBindConvert( rawValue, type, CultureInfo.InvariantCulture, null, null, out result );
			}

			if ( ! result )
				this.FireDataError( appointment, propId, rawValue );

			return result;
		}

		private void FireDataError( Appointment appointment, AppointmentsDataBindingPropertyId propId, object rawValue )
		{
			UltraCalendarInfo calendarInfo = this.OwnerCalendarInfo;
			if ( calendarInfo == null )
				return;

			string message = SR.GetString( "AppointmentsDataBinding_AppointmentDataError_DialogMessage" );
			AppointmentDataErrorEventArgs e = new AppointmentDataErrorEventArgs( appointment, propId, this.ShowErrorMessageBox, this.PropertyNames[ (int)propId ], rawValue, message );
			calendarInfo.OnAppointmentDataError( e );

			if ( e.ShowMessageBox )
			{
				this.ShowErrorMessageBox = false;
				Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show( message, SR.GetString( "AppointmentsDataBinding_AppointmentDataError_DialogTitle" ) );
			}
		}

		#endregion // Convert

		#region Serialization Related

		/// <summary>
		/// Returns whether any member is mapped or a setting differs from its default.
		/// </summary>
		public override bool ShouldSerialize( )
		{
			return base.ShouldSerialize( );
		}

		/// <summary>
		/// Clears every member mapping and resets the settings.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public override void Reset( )
		{
			foreach ( AppointmentsDataBindingPropertyId propId in Enum.GetValues( typeof( AppointmentsDataBindingPropertyId ) ) )
				this.SetPropertyName( null, propId );

			base.Reset( );
		}

		#endregion // Serialization Related

		#region AppointmentsAdapter

		private class AppointmentsAdapter : DataBoundItemsBase
		{
			private AppointmentsCollection appointments;

			public AppointmentsAdapter( AppointmentsCollection appointments )
			{
				this.appointments = appointments;
			}

			public override void DirtyList( bool dirtyEveryItem )
			{
				this.appointments.DirtyAllAppointments( ! dirtyEveryItem );
				this.appointments.BumpVersionNumber( );
				this.appointments.InternalNotifyPropChange( PropertyIds.Appointment );
			}

			public override void Clear( )
			{
				this.appointments.ClearHelper( false );
			}

			public override int Add( object value )
			{
				Appointment appointment = value as Appointment;
				if ( appointment == null )
					return -1;

				int index = this.appointments.AddAppointmentHelper( appointment, true );
				appointment.InitCalendarInfo( this.appointments.CalendarInfo );
				return index;
			}

			public override int Count
			{
				get { return this.appointments.Count; }
			}

			public override void RemoveAt( int index )
			{
				this.appointments.RemoveHelper( this.appointments[ index ], false );
			}

			public override object this[ int index ]
			{
				get { return this.appointments[ index ]; }
			}

			public override IEnumerator GetEnumerator( )
			{
				return this.appointments.GetEnumerator( );
			}
		}

		#endregion // AppointmentsAdapter
	}

	#endregion // AppointmentsDataBinding
}
