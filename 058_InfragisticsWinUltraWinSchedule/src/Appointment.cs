using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Permissions;
using System.Text;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
	#region Appointment

	/// <summary>
	/// An appointment: a span of time with a subject, description, location, owner and reminder. An
	/// appointment with a <see cref="Recurrence"/> is the root of a series whose occurrences are
	/// generated from it; an occurrence that is changed becomes a variance of its series.
	/// </summary>
	[Serializable]
	public partial class Appointment : ActivityBase, ISerializable, IDataBoundItem
	{
		#region Private Members

		private UltraCalendarInfo owningCalendarInfo = null;
		private AppearancesCollection appearances = null;
		private AppearanceHolder appearance = null;

		private DateTime startDateTime;
		private DateTime endDateTime;
		private string subject = string.Empty;
		private string description = string.Empty;
		private string location = string.Empty;
		private bool allDayEvent = false;
		private bool locked = false;
		private bool visible = true;
		private string ownerKey = null;
		private Owner owner = null;
		private Color barColor = Color.Empty;
		private object dataKey = null;
		private Reminder reminder = null;

		// recurrence
		private AppointmentRecurrence recurrence = null;
		private Appointment recurringAppointmentRoot = null;
		private Guid recurrenceId = Guid.Empty;
		private DateTime originalStartDateTime = DateTime.MinValue;
		private bool isRemoved = false;
		private bool isVariance = false;
		private AppointmentPropIds dirtyProps = AppointmentPropIds.None;
		private int variancesVersion = 0;
		private int suspendVarianceCreation = 0;

		// data binding
		private object bindingListObject = null;
		private int bindingListIndex = -1;
		private AppointmentPropIds bindingDirtyProps = AppointmentPropIds.None;
		private bool usedAllProperties = false;
		private int suspendDataSourceUpdate = 0;

		private int originalIndex = 0;
		private bool isBeingRemoved = false;
		private bool isBeingReparented = false;
		private bool attachedToTimer = false;

		/// <summary>
		/// The appointment dialog open for this appointment, if any.
		/// </summary>
		internal AppointmentDialog apptDialog = null;

		/// <summary>
		/// The reminder dialog that lists this appointment's reminder, if any.
		/// </summary>
		internal ReminderDialog reminderDialog = null;

		/// <summary>
		/// The host's scheduled procedure step of the appointment.
		/// </summary>
		internal decimal SPS_ID;

		/// <summary>
		/// The host's studies that the appointment is booked for.
		/// </summary>
		internal List<decimal> StudyKeys;

		/// <summary>
		/// The host's background color of the appointment in the day view; the day view leaves a
		/// narrower gap beside an appointment whose background matches its bar, and draws the bar's
		/// edge only when they differ.
		/// </summary>
		internal Color BGColor;

		/// <summary>
		/// The host's modality (the key its time slot colors are asked for) of the appointment.
		/// </summary>
		internal string modality;

		/// <summary>
		/// The host's error level of the appointment, carried along when appointments are moved.
		/// </summary>
		internal int ErrorLevel;

		// serialization support
		private const string serializeStartDateTime = "StartDateTime";
		private const string serializeEndDateTime = "EndDateTime";
		private const string serializeSubject = "Subject";
		private const string serializeDescription = "Description";
		private const string serializeLocation = "Location";
		private const string serializeAllDayEvent = "AllDayEvent";
		private const string serializeLocked = "Locked";
		private const string serializeVisible = "Visible";
		private const string serializeOwnerKey = "OwnerKey";
		private const string serializeBarColor = "BarColor";
		private const string serializeDataKey = "DataKey";
		private const string serializeReminder = "Reminder";
		private const string serializeRecurrence = "Recurrence";
		private const string serializeRecurrenceId = "RecurrenceId";
		private const string serializeOriginalStartDateTime = "OriginalStartDateTime";
		private const string serializeIsRemoved = "IsRemoved";
		private const string serializeIsVariance = "IsVariance";
		private const string serializeDirtyProps = "VarianceProps";
		private const string serializeAppearance = "Appearance";
		private const string serializeTag = "Tag";
		private const string serializeDatesAsUtc = "DatesAsUtc";

		// The dates of a deserialized appointment that were saved as universal time; ConvertDeserializedDates
		// turns them into local time once the appointment is in a collection.
		private bool deserializedDatesAreUtc = false;

		#endregion // Private Members

		#region Constructors

		/// <summary>
		/// Creates an appointment for the specified times.
		/// </summary>
		/// <param name="startDateTime">The start of the appointment.</param>
		/// <param name="endDateTime">The end of the appointment; not before the start.</param>
		public Appointment( DateTime startDateTime, DateTime endDateTime ) : this( null, startDateTime, endDateTime, string.Empty )
		{
		}

		/// <summary>
		/// Creates an appointment for the specified times and subject.
		/// </summary>
		public Appointment( DateTime startDateTime, DateTime endDateTime, string subject ) : this( null, startDateTime, endDateTime, subject )
		{
		}

		internal Appointment( UltraCalendarInfo calendarInfo, DateTime startDateTime, DateTime endDateTime, string subject )
		{
			if ( endDateTime < startDateTime )
				throw new ArgumentOutOfRangeException( "endDateTime", endDateTime, SR.GetString( "LE_Appointment_EndBeforeStart" ) );

			this.owningCalendarInfo = calendarInfo;
			this.startDateTime = startDateTime;
			this.endDateTime = endDateTime;
			this.originalStartDateTime = startDateTime;
			this.subject = subject == null ? string.Empty : subject;
		}

		/// <summary>
		/// Creates an appointment that stands for an object of the bound data source.
		/// </summary>
		internal Appointment( UltraCalendarInfo calendarInfo, int listIndex, object listObject )
		{
			this.owningCalendarInfo = calendarInfo;
			this.bindingListIndex = listIndex;
			this.bindingListObject = listObject;
			this.bindingDirtyProps = AppointmentPropIds.All;
		}

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected Appointment( SerializationInfo info, StreamingContext context )
		{
			SerializationInfoEnumerator enumerator = info.GetEnumerator( );
			while ( enumerator.MoveNext( ) )
			{
				SerializationEntry entry = enumerator.Current;
				switch ( entry.Name )
				{
					case serializeStartDateTime:
						this.startDateTime = (DateTime)Utils.DeserializeProperty( entry, typeof( DateTime ), this.startDateTime );
						break;
					case serializeEndDateTime:
						this.endDateTime = (DateTime)Utils.DeserializeProperty( entry, typeof( DateTime ), this.endDateTime );
						break;
					case serializeSubject:
						this.subject = (string)Utils.DeserializeProperty( entry, typeof( string ), this.subject );
						break;
					case serializeDescription:
						this.description = (string)Utils.DeserializeProperty( entry, typeof( string ), this.description );
						break;
					case serializeLocation:
						this.location = (string)Utils.DeserializeProperty( entry, typeof( string ), this.location );
						break;
					case serializeAllDayEvent:
						this.allDayEvent = (bool)Utils.DeserializeProperty( entry, typeof( bool ), this.allDayEvent );
						break;
					case serializeLocked:
						this.locked = (bool)Utils.DeserializeProperty( entry, typeof( bool ), this.locked );
						break;
					case serializeVisible:
						this.visible = (bool)Utils.DeserializeProperty( entry, typeof( bool ), this.visible );
						break;
					case serializeOwnerKey:
						this.ownerKey = (string)Utils.DeserializeProperty( entry, typeof( string ), this.ownerKey );
						break;
					case serializeBarColor:
						this.barColor = (Color)Utils.DeserializeProperty( entry, typeof( Color ), this.barColor );
						break;
					case serializeDataKey:
						this.dataKey = Utils.DeserializeProperty( entry, typeof( object ), this.dataKey );
						break;
					case serializeReminder:
						this.reminder = (Reminder)Utils.DeserializeProperty( entry, typeof( Reminder ), this.reminder );
						break;
					case serializeRecurrence:
						this.recurrence = (AppointmentRecurrence)Utils.DeserializeProperty( entry, typeof( AppointmentRecurrence ), this.recurrence );
						break;
					case serializeRecurrenceId:
						this.recurrenceId = (Guid)Utils.DeserializeProperty( entry, typeof( Guid ), this.recurrenceId );
						break;
					case serializeOriginalStartDateTime:
						this.originalStartDateTime = (DateTime)Utils.DeserializeProperty( entry, typeof( DateTime ), this.originalStartDateTime );
						break;
					case serializeIsRemoved:
						this.isRemoved = (bool)Utils.DeserializeProperty( entry, typeof( bool ), this.isRemoved );
						break;
					case serializeIsVariance:
						this.isVariance = (bool)Utils.DeserializeProperty( entry, typeof( bool ), this.isVariance );
						break;
					case serializeDirtyProps:
						this.dirtyProps = (AppointmentPropIds)(int)Utils.DeserializeProperty( entry, typeof( int ), (int)this.dirtyProps );
						break;
					case serializeAppearance:
						this.appearance = (AppearanceHolder)Utils.DeserializeProperty( entry, typeof( AppearanceHolder ), this.appearance );
						break;
					case serializeDatesAsUtc:
						this.deserializedDatesAreUtc = (bool)Utils.DeserializeProperty( entry, typeof( bool ), this.deserializedDatesAreUtc );
						break;
					case serializeTag:
						this.DeserializeTag( entry );
						break;
					default:
						Debug.Assert( false, "Invalid entry in Appointment de-serialization ctor" );
						break;
				}
			}

			if ( this.originalStartDateTime == DateTime.MinValue )
				this.originalStartDateTime = this.startDateTime;

			if ( this.reminder != null )
			{
				this.reminder.InitAppointment( this );
				this.reminder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			if ( this.recurrence != null )
			{
				this.recurrence.InitAppointment( this );
				this.recurrence.Variances.InitRootAppointment( this );
				this.recurrence.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			if ( this.appearance != null )
				this.appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
		}

		#endregion // Constructors

		#region ISerializable

		[ SecurityPermission( SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter ) ]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			this.GetObjectDataHelper( info, context, false );
		}

		private void GetObjectDataHelper( SerializationInfo info, StreamingContext context, bool datesAsUtc )
		{
			if ( datesAsUtc )
				Utils.SerializeProperty( info, serializeDatesAsUtc, true );

			Utils.SerializeProperty( info, serializeStartDateTime, datesAsUtc ? this.StartDateTime.ToUniversalTime( ) : this.StartDateTime );
			Utils.SerializeProperty( info, serializeEndDateTime, datesAsUtc ? this.EndDateTime.ToUniversalTime( ) : this.EndDateTime );

			if ( this.Subject.Length > 0 )
				Utils.SerializeProperty( info, serializeSubject, this.Subject );

			if ( this.Description.Length > 0 )
				Utils.SerializeProperty( info, serializeDescription, this.Description );

			if ( this.Location.Length > 0 )
				Utils.SerializeProperty( info, serializeLocation, this.Location );

			if ( this.AllDayEvent )
				Utils.SerializeProperty( info, serializeAllDayEvent, true );

			if ( this.Locked )
				Utils.SerializeProperty( info, serializeLocked, true );

			if ( ! this.Visible )
				Utils.SerializeProperty( info, serializeVisible, false );

			string key = this.OwnerKey;
			if ( ! string.IsNullOrEmpty( key ) )
				Utils.SerializeProperty( info, serializeOwnerKey, key );

			if ( this.ShouldSerializeBarColor( ) )
				Utils.SerializeProperty( info, serializeBarColor, this.barColor );

			if ( this.dataKey != null && this.dataKey.GetType( ).IsSerializable )
				Utils.SerializeProperty( info, serializeDataKey, this.dataKey );

			if ( this.reminder != null && this.reminder.ShouldSerialize( ) )
				Utils.SerializeProperty( info, serializeReminder, this.reminder );

			if ( this.recurrence != null )
				Utils.SerializeProperty( info, serializeRecurrence, this.recurrence );

			if ( this.recurrenceId != Guid.Empty )
				Utils.SerializeProperty( info, serializeRecurrenceId, this.recurrenceId );

			if ( this.originalStartDateTime != this.startDateTime )
				Utils.SerializeProperty( info, serializeOriginalStartDateTime, datesAsUtc ? this.originalStartDateTime.ToUniversalTime( ) : this.originalStartDateTime );

			if ( this.isRemoved )
				Utils.SerializeProperty( info, serializeIsRemoved, true );

			if ( this.isVariance )
			{
				Utils.SerializeProperty( info, serializeIsVariance, true );
				Utils.SerializeProperty( info, serializeDirtyProps, (int)this.dirtyProps );
			}

			if ( this.HasAppearance )
				Utils.SerializeProperty( info, serializeAppearance, this.appearance );

			this.SerializeTag( info );
		}

		#endregion // ISerializable

		#region CalendarInfo

		/// <summary>
		/// Returns the UltraCalendarInfo that the appointment belongs to.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public UltraCalendarInfo CalendarInfo
		{
			get
			{
				if ( this.owningCalendarInfo == null && this.recurringAppointmentRoot != null && this.recurringAppointmentRoot != this )
					return this.recurringAppointmentRoot.CalendarInfo;

				return this.owningCalendarInfo;
			}
		}

		internal void InitCalendarInfo( UltraCalendarInfo calendarInfo )
		{
			this.owningCalendarInfo = calendarInfo;

			if ( calendarInfo != null )
			{
				if ( this.appearances == null )
					this.appearances = calendarInfo.Appearances;

				if ( this.appearance != null )
					this.appearance.Collection = this.appearances;

				// the owner object follows the key in the new calendar
				if ( this.owner != null && ! this.owner.IsUnassigned )
					this.ownerKey = this.owner.Key;

				this.owner = null;
			}

			if ( this.recurrence != null && this.recurrence.Variances.Count > 0 )
			{
				for ( int i = 0; i < this.recurrence.Variances.Count; i++ )
					this.recurrence.Variances[i].InitCalendarInfo( calendarInfo );
			}
		}

		internal void ClearCalendarInfo( )
		{
			this.DetachFromTimer( );
			this.owningCalendarInfo = null;
		}

		internal void SetAppearancesCollection( AppearancesCollection appearances )
		{
			this.appearances = appearances;

			if ( this.appearance != null )
				this.appearance.Collection = appearances;
		}

		#endregion // CalendarInfo

		#region Public Properties

		#region StartDateTime

		/// <summary>
		/// Returns or sets the start of the appointment.
		/// </summary>
		public DateTime StartDateTime
		{
			get
			{
				object value;
				if ( this.IsBoundPropertyValueDirty( AppointmentPropIds.StartDateTime ) &&
					this.BoundPropertyGet( AppointmentsDataBindingPropertyId.StartDateTimeMember, typeof( DateTime ), out value, true ) )
				{
					this.UndirtyBoundPropertyValue( AppointmentPropIds.StartDateTime );
					this.startDateTime = (DateTime)value;
				}

				return this.startDateTime;
			}
			set
			{
				if ( value == this.StartDateTime )
					return;

				this.VerifyNotVarianceInCollection( );

				// the end moves with the start, so the duration stays the same
				TimeSpan duration = this.EndDateTime.Subtract( this.StartDateTime );
				this.SetTimesHelper( value, value.Add( duration ) );
			}
		}

		#endregion // StartDateTime

		#region OffsetStartTime

		/// <summary>
		/// Moves the appointment by the time span, keeping its duration (the day view moves an
		/// appointment dragged to another day by the difference between the days).
		/// </summary>
		internal void OffsetStartTime( TimeSpan offset )
		{
			if ( offset == TimeSpan.Zero )
				return;

			this.StartDateTime = this.StartDateTime.Add( offset );
		}

		#endregion // OffsetStartTime

		#region EndDateTime

		/// <summary>
		/// Returns or sets the end of the appointment; it may not precede the start.
		/// </summary>
		public DateTime EndDateTime
		{
			get
			{
				object value;
				if ( this.IsBoundPropertyValueDirty( AppointmentPropIds.EndDateTime ) &&
					this.BoundPropertyGet( AppointmentsDataBindingPropertyId.EndDateTimeMember, typeof( DateTime ), out value, true ) )
				{
					this.UndirtyBoundPropertyValue( AppointmentPropIds.EndDateTime );
					this.endDateTime = (DateTime)value;
				}

				return this.endDateTime;
			}
			set
			{
				if ( value == this.EndDateTime )
					return;

				if ( value < this.StartDateTime )
					throw new ArgumentOutOfRangeException( "value", value, SR.GetString( "LE_Appointment_EndBeforeStart" ) );

				this.VerifyNotVarianceInCollection( );
				this.SetTimesHelper( this.StartDateTime, value );
			}
		}

		private void SetTimesHelper( DateTime start, DateTime end )
		{
			bool isOccurrence = this.IsOccurrence;

			if ( isOccurrence )
				this.MakeVarianceHelper( );

			this.startDateTime = start;
			this.endDateTime = end;

			if ( isOccurrence )
			{
				Appointment variance = this.Variance;
				if ( variance != null )
				{
					variance.DirtyPropertyValue( AppointmentPropIds.StartDateTime | AppointmentPropIds.EndDateTime );
					if ( variance != this )
					{
						variance.startDateTime = start;
						variance.endDateTime = end;
					}
				}
			}
			else
			{
				this.BoundPropertySet( AppointmentsDataBindingPropertyId.StartDateTimeMember, start, AppointmentPropIds.StartDateTime );
				this.BoundPropertySet( AppointmentsDataBindingPropertyId.EndDateTimeMember, end, AppointmentPropIds.EndDateTime );
			}

			if ( this.recurrence != null )
				this.recurrence.VerifyRootAppointmentTimes( );

			this.NotifyPropChange( PropertyIds.StartDateTime );
			this.CheckTimer( );
		}

		#endregion // EndDateTime

		#region Duration

		/// <summary>
		/// Returns the time between the start and the end of the appointment.
		/// </summary>
		[ Browsable( false ) ]
		public TimeSpan Duration
		{
			get { return this.EndDateTime.Subtract( this.StartDateTime ); }
		}

		#endregion // Duration

		#region Subject

		/// <summary>
		/// Returns or sets the subject of the appointment.
		/// </summary>
		public string Subject
		{
			get
			{
				object value;
				if ( this.IsBoundPropertyValueDirty( AppointmentPropIds.Subject ) &&
					this.BoundPropertyGet( AppointmentsDataBindingPropertyId.SubjectMember, typeof( string ), out value, true ) )
				{
					this.UndirtyBoundPropertyValue( AppointmentPropIds.Subject );
					this.subject = value as string ?? string.Empty;
				}

				Appointment source = this.GetValueSource( AppointmentPropIds.Subject );
				return source == this ? this.subject : source.Subject;
			}
			set
			{
				if ( value == null )
					value = string.Empty;

				if ( value == this.Subject )
					return;

				Appointment target = this.GetValueTarget( AppointmentPropIds.Subject );
				target.subject = value;
				target.BoundPropertySet( AppointmentsDataBindingPropertyId.SubjectMember, value, AppointmentPropIds.Subject );
				this.NotifyPropChange( PropertyIds.Subject );
			}
		}

		#endregion // Subject

		#region Description

		/// <summary>
		/// Returns or sets the description of the appointment.
		/// </summary>
		public new string Description
		{
			get
			{
				object value;
				if ( this.IsBoundPropertyValueDirty( AppointmentPropIds.Description ) &&
					this.BoundPropertyGet( AppointmentsDataBindingPropertyId.DescriptionMember, typeof( string ), out value, true ) )
				{
					this.UndirtyBoundPropertyValue( AppointmentPropIds.Description );
					this.description = value as string ?? string.Empty;
				}

				Appointment source = this.GetValueSource( AppointmentPropIds.Description );
				return source == this ? this.description : source.Description;
			}
			set
			{
				if ( value == null )
					value = string.Empty;

				if ( value == this.Description )
					return;

				Appointment target = this.GetValueTarget( AppointmentPropIds.Description );
				target.description = value;
				target.BoundPropertySet( AppointmentsDataBindingPropertyId.DescriptionMember, value, AppointmentPropIds.Description );
				this.NotifyPropChange( PropertyIds.LongDescription );
			}
		}

		#endregion // Description

		#region Location

		/// <summary>
		/// Returns or sets the location of the appointment.
		/// </summary>
		public string Location
		{
			get
			{
				Appointment source = this.GetValueSource( AppointmentPropIds.Location );
				return source == this ? this.location : source.Location;
			}
			set
			{
				if ( value == null )
					value = string.Empty;

				if ( value == this.Location )
					return;

				Appointment target = this.GetValueTarget( AppointmentPropIds.Location );
				target.location = value;
				target.BoundPropertySet( AppointmentsDataBindingPropertyId.AllPropertiesMember, null, AppointmentPropIds.Location );
				this.NotifyPropChange( PropertyIds.Location );
			}
		}

		#endregion // Location

		#region AllDayEvent

		/// <summary>
		/// Returns or sets whether the appointment lasts whole days.
		/// </summary>
		public bool AllDayEvent
		{
			get
			{
				object value;
				if ( this.IsBoundPropertyValueDirty( AppointmentPropIds.AllDayEvent ) &&
					this.BoundPropertyGet( AppointmentsDataBindingPropertyId.AllDayEventMember, typeof( bool ), out value, true ) )
				{
					this.UndirtyBoundPropertyValue( AppointmentPropIds.AllDayEvent );
					this.allDayEvent = (bool)value;
				}

				Appointment source = this.GetValueSource( AppointmentPropIds.AllDayEvent );
				return source == this ? this.allDayEvent : source.AllDayEvent;
			}
			set
			{
				if ( value == this.AllDayEvent )
					return;

				Appointment target = this.GetValueTarget( AppointmentPropIds.AllDayEvent );
				target.allDayEvent = value;
				target.BoundPropertySet( AppointmentsDataBindingPropertyId.AllDayEventMember, value, AppointmentPropIds.AllDayEvent );
				this.NotifyPropChange( PropertyIds.AllDayEvent );
			}
		}

		internal override DefaultableBoolean IsAllDayEvent
		{
			get { return this.AllDayEvent ? DefaultableBoolean.True : DefaultableBoolean.False; }
		}

		#endregion // AllDayEvent

		#region Locked

		/// <summary>
		/// Returns or sets whether the appointment may not be changed through the user interface.
		/// </summary>
		public bool Locked
		{
			get
			{
				Appointment source = this.GetValueSource( AppointmentPropIds.Locked );
				return source == this ? this.locked : source.Locked;
			}
			set
			{
				if ( value == this.Locked )
					return;

				Appointment target = this.GetValueTarget( AppointmentPropIds.Locked );
				target.locked = value;
				target.BoundPropertySet( AppointmentsDataBindingPropertyId.AllPropertiesMember, null, AppointmentPropIds.Locked );
				this.NotifyPropChange( PropertyIds.Locked );
			}
		}

		/// <summary>
		/// Returns whether the appointment is locked, by itself or through its owner.
		/// </summary>
		[ Browsable( false ) ]
		public bool LockedResolved
		{
			get
			{
				if ( this.Locked )
					return true;

				Owner owner = this.Owner;
				return owner != null && owner.Locked;
			}
		}

		internal override bool IsLocked
		{
			get { return this.LockedResolved; }
		}

		#endregion // Locked

		#region BarColor

		/// <summary>
		/// Returns or sets the color of the bar at the appointment's edge.
		/// </summary>
		public Color BarColor
		{
			get
			{
				Appointment source = this.GetValueSource( AppointmentPropIds.BarColor );
				return source == this ? this.barColor : source.BarColor;
			}
			set
			{
				if ( value == this.BarColor )
					return;

				Appointment target = this.GetValueTarget( AppointmentPropIds.BarColor );
				target.barColor = value;
				target.BoundPropertySet( AppointmentsDataBindingPropertyId.AllPropertiesMember, null, AppointmentPropIds.BarColor );
				this.NotifyPropChange( PropertyIds.BarColor );
			}
		}

		/// <summary>
		/// Returns whether the bar color has been set.
		/// </summary>
		protected internal bool ShouldSerializeBarColor( )
		{
			return ! this.barColor.IsEmpty;
		}

		/// <summary>
		/// Returns the color the views draw the appointment's bar in. An explicit
		/// <see cref="BarColor"/> wins; otherwise the border color of the appointment's own
		/// appearance is used in the <see cref="ViewStyle.Office2007"/> style, and no bar at all
		/// (transparent) otherwise.
		/// </summary>
		internal Color GetResolvedBarColor( ViewStyle viewStyle )
		{
			Color color = this.BarColor;
			if ( ! color.IsEmpty )
				return color;

			if ( viewStyle == ViewStyle.Office2007 && this.HasAppearance )
			{
				color = this.Appearance.BorderColor;
				if ( ! color.IsEmpty )
					return color;
			}

			return Color.Transparent;
		}

		/// <summary>
		/// Clears the bar color.
		/// </summary>
		public void ResetBarColor( )
		{
			this.BarColor = Color.Empty;
		}

		#endregion // BarColor

		#region Owner

		/// <summary>
		/// Returns or sets the owner of the appointment; the unassigned owner when it has none.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public override Owner Owner
		{
			get
			{
				if ( this.IsOccurrence && ! this.IsPropertyDirtyInVariance( AppointmentPropIds.OwnerKey ) )
					return this.recurringAppointmentRoot.Owner;

				UltraCalendarInfo calendarInfo = this.CalendarInfo;
				if ( calendarInfo == null )
					return this.owner;

				string key = this.OwnerKey;
				if ( string.IsNullOrEmpty( key ) )
					return calendarInfo.Owners.UnassignedOwner;

				if ( calendarInfo.Owners.Exists( key ) )
					return calendarInfo.Owners[ key ];

				return calendarInfo.Owners.UnassignedOwner;
			}
			set
			{
				string key = value == null || value.IsUnassigned ? null : value.Key;

				if ( this.CalendarInfo == null )
					this.owner = value;

				if ( key == this.OwnerKey && ( this.CalendarInfo != null || value == this.owner ) )
					return;

				this.OwnerKey = key;
			}
		}

		/// <summary>
		/// Returns or sets the key of the appointment's owner; null or empty for the unassigned owner.
		/// </summary>
		public string OwnerKey
		{
			get
			{
				object value;
				if ( this.IsBoundPropertyValueDirty( AppointmentPropIds.OwnerKey ) &&
					this.BoundPropertyGet( AppointmentsDataBindingPropertyId.OwnerKeyMember, typeof( string ), out value, true ) )
				{
					this.UndirtyBoundPropertyValue( AppointmentPropIds.OwnerKey );
					this.ownerKey = value as string;
				}

				Appointment source = this.GetValueSource( AppointmentPropIds.OwnerKey );
				if ( source != this )
					return source.OwnerKey;

				if ( this.ownerKey == null && this.owner != null && ! this.owner.IsUnassigned )
					return this.owner.Key;

				return this.ownerKey;
			}
			set
			{
				if ( string.IsNullOrEmpty( value ) )
					value = null;

				if ( value == this.OwnerKey )
					return;

				Appointment target = this.GetValueTarget( AppointmentPropIds.OwnerKey );
				target.ownerKey = value;
				if ( target.CalendarInfo != null )
					target.owner = null;

				target.BoundPropertySet( AppointmentsDataBindingPropertyId.OwnerKeyMember, value, AppointmentPropIds.OwnerKey );
				this.NotifyPropChange( PropertyIds.Owner );
			}
		}

		/// <summary>
		/// Returns whether the appointment belongs to one of the specified owners.
		/// </summary>
		internal bool IsAssociatedWithOwners( Owner[] owners )
		{
			if ( owners == null )
				return true;

			Owner owner = this.Owner;
			for ( int i = 0; i < owners.Length; i++ )
			{
				if ( owners[i] == owner )
					return true;
			}

			return false;
		}

		/// <summary>
		/// Returns whether the appointment belongs to the specified owner.
		/// </summary>
		internal bool IsAssociatedWithOwner( Owner owner )
		{
			return owner == this.Owner;
		}

		#endregion // Owner

		#region DataKey

		/// <summary>
		/// Returns or sets the key of the appointment's record in the bound data source.
		/// </summary>
		[ Browsable( false ) ]
		public object DataKey
		{
			get
			{
				object value;
				if ( this.IsBoundPropertyValueDirty( AppointmentPropIds.DataKey ) &&
					this.BoundPropertyGet( AppointmentsDataBindingPropertyId.DataKeyMember, typeof( object ), out value, false ) )
				{
					this.UndirtyBoundPropertyValue( AppointmentPropIds.DataKey );
					this.dataKey = value == DBNull.Value ? null : value;
				}

				return this.dataKey;
			}
			set
			{
				if ( object.Equals( value, this.dataKey ) )
					return;

				this.dataKey = value;
				this.BoundPropertySet( AppointmentsDataBindingPropertyId.DataKeyMember, value, AppointmentPropIds.DataKey );
				this.NotifyPropChange( PropertyIds.Id );
			}
		}

		#endregion // DataKey

		#region Reminder

		/// <summary>
		/// Returns the reminder of the appointment.
		/// </summary>
		public Reminder Reminder
		{
			get
			{
				if ( this.reminder == null )
				{
					this.reminder = new Reminder( this );
					this.reminder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.reminder;
			}
			set
			{
				if ( value == this.reminder )
					return;

				if ( this.reminder != null )
					this.reminder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

				this.reminder = value;

				if ( value != null )
				{
					value.InitAppointment( this );
					value.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if ( ! this.isBeingRemoved )
					this.BoundPropertySet( AppointmentsDataBindingPropertyId.ReminderEnabledMember, value != null && value.Enabled, AppointmentPropIds.Reminder_Enabled );

				this.CheckTimer( );
				this.NotifyPropChange( PropertyIds.Reminder );
			}
		}

		/// <summary>
		/// Returns whether the appointment has an enabled reminder.
		/// </summary>
		[ Browsable( false ) ]
		public bool HasReminder
		{
			get
			{
				if ( this.IsOccurrence )
					return this.Reminder.Enabled;

				return this.reminder != null && this.reminder.Enabled;
			}
		}

		#endregion // Reminder

		#region Recurrence

		/// <summary>
		/// Returns or sets the recurrence of the appointment; an appointment with a recurrence is the
		/// root of a recurring series.
		/// </summary>
		public AppointmentRecurrence Recurrence
		{
			get { return this.recurrence; }
			set
			{
				if ( value == this.recurrence )
					return;

				if ( value != null && this.IsOccurrence )
					throw new NotSupportedException( SR.GetString( "LE_Appointment_RecurrenceOfOccurrence" ) );

				if ( this.recurrence != null )
				{
					this.recurrence.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
					if ( this.recurrence.RootAppointment == this )
						this.recurrence.InitAppointment( null );
				}

				this.recurrence = value;

				if ( value != null )
				{
					value.InitAppointment( this );
					value.Variances.InitRootAppointment( this );
					value.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					value.InitializePropertyValuesFromRootAppointment( PropertyIds.Recurrence, true, false );
				}

				if ( this.bindingListObject != null && this.suspendDataSourceUpdate == 0 )
				{
					object bytes = null;
					if ( value != null )
						bytes = value.Save( this.AllPropertiesDatesAsUtc );
					this.BoundPropertySet( AppointmentsDataBindingPropertyId.RecurrenceMember, bytes, AppointmentPropIds.None );
				}

				this.NotifyRecurrenceChange( );
			}
		}

		/// <summary>
		/// Returns whether the appointment is the root of a recurring series.
		/// </summary>
		[ Browsable( false ) ]
		public bool IsRecurringAppointmentRoot
		{
			get { return this.recurrence != null; }
		}

		/// <summary>
		/// Returns whether the appointment belongs to a recurring series, as its root or as an occurrence.
		/// </summary>
		[ Browsable( false ) ]
		public bool IsRecurring
		{
			get { return this.recurrence != null || this.recurringAppointmentRoot != null; }
		}

		/// <summary>
		/// Returns the root of the series that this occurrence belongs to; null for an appointment
		/// that is no occurrence.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public Appointment RecurringAppointmentRoot
		{
			get { return this.recurringAppointmentRoot; }
		}

		/// <summary>
		/// Returns whether this occurrence differs from its series.
		/// </summary>
		[ Browsable( false ) ]
		public bool IsVariance
		{
			get { return this.isVariance; }
		}

		/// <summary>
		/// Returns or sets whether this occurrence has been removed from its series.
		/// </summary>
		[ Browsable( false ) ]
		public bool IsRemoved
		{
			get
			{
				Appointment source = this.GetValueSource( AppointmentPropIds.IsRemoved );
				return source == this ? this.isRemoved : source.IsRemoved;
			}
			set
			{
				if ( value == this.IsRemoved )
					return;

				if ( ! this.IsOccurrence && ! this.isVariance )
					throw new NotSupportedException( SR.GetString( "LE_Appointment_IsRemovedNotOccurrence" ) );

				Appointment target = this.GetValueTarget( AppointmentPropIds.IsRemoved );
				target.isRemoved = value;
				target.BoundPropertySet( AppointmentsDataBindingPropertyId.AllPropertiesMember, null, AppointmentPropIds.IsRemoved );

				if ( this.recurringAppointmentRoot != null )
					this.recurringAppointmentRoot.NotifyRecurrenceChange( );

				this.NotifyPropChange( PropertyIds.IsRemoved );
			}
		}

		/// <summary>
		/// Returns the identifier of the recurrence that this variance belongs to.
		/// </summary>
		[ Browsable( false ) ]
		public Guid RecurrenceId
		{
			get
			{
				object value;
				if ( this.IsBoundPropertyValueDirty( AppointmentPropIds.None ) ||
					( this.bindingDirtyProps != AppointmentPropIds.None && this.recurrenceId == Guid.Empty ) )
				{
					if ( this.BoundPropertyGet( AppointmentsDataBindingPropertyId.RecurrenceIdMember, typeof( Guid ), out value, true ) && value is Guid )
						this.recurrenceId = (Guid)value;
				}

				if ( this.recurrenceId == Guid.Empty && this.isVariance && this.recurringAppointmentRoot != null )
					return this.recurringAppointmentRoot.Recurrence.Id;

				return this.recurrenceId;
			}
		}

		/// <summary>
		/// Returns the start that this occurrence had in its series before it was changed.
		/// </summary>
		[ Browsable( false ) ]
		public DateTime OriginalStartDateTime
		{
			get
			{
				object value;
				if ( this.bindingListObject != null && this.recurrenceId != Guid.Empty &&
					this.BoundPropertyGet( AppointmentsDataBindingPropertyId.OriginalStartDateTimeMember, typeof( DateTime ), out value, true ) && value is DateTime )
					this.originalStartDateTime = (DateTime)value;

				return this.originalStartDateTime;
			}
		}

		/// <summary>
		/// Returns the variance that stands for this occurrence in its series, if it has one.
		/// </summary>
		internal Appointment Variance
		{
			get
			{
				if ( this.recurringAppointmentRoot == null || this.recurringAppointmentRoot.recurrence == null )
					return null;

				if ( this.isVariance )
					return this;

				return this.recurringAppointmentRoot.recurrence.GetVariance( this.originalStartDateTime.Date );
			}
		}

		internal int VariancesVersion
		{
			get { return this.variancesVersion; }
			set { this.variancesVersion = value; }
		}

		#endregion // Recurrence

		#region Selected

		/// <summary>
		/// Returns or sets whether the appointment is selected.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public override bool Selected
		{
			get { return this.IsSelected; }
			set
			{
				UltraCalendarInfo calendarInfo = this.CalendarInfo;
				if ( calendarInfo == null || value == this.IsSelected )
					return;

				if ( value )
					calendarInfo.SelectedAppointments.Add( this );
				else
					calendarInfo.SelectedAppointments.Remove( this );
			}
		}

		#endregion // Selected

		#region Appearance

		/// <summary>
		/// Returns or sets the appearance of the appointment.
		/// </summary>
		public AppearanceBase Appearance
		{
			get
			{
				if ( this.appearance == null )
				{
					this.appearance = new AppearanceHolder( );
					this.appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				this.appearance.Collection = this.AppearancesResolved;
				return this.appearance.Appearance;
			}
			set
			{
				if ( ! this.HasAppearance || value != this.appearance.Appearance )
				{
					if ( this.appearance == null )
					{
						this.appearance = new AppearanceHolder( );
						this.appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					this.appearance.Collection = this.AppearancesResolved;
					this.appearance.Appearance = value;
					this.NotifyPropChange( PropertyIds.Appearance );
				}
			}
		}

		/// <summary>
		/// Returns whether an appearance has been set, without creating one.
		/// </summary>
		[ Browsable( false ) ]
		public bool HasAppearance
		{
			get { return this.appearance != null && this.appearance.HasAppearance; }
		}

		/// <summary>
		/// Merges the appointment's own appearance into the appearance being resolved.
		/// </summary>
		internal void ResolveAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			Appointment source = this.GetValueSource( AppointmentPropIds.Appearance );
			if ( source != this )
			{
				source.ResolveAppearance( ref appearance, ref requestedProps );
				return;
			}

			if ( this.HasAppearance )
				this.Appearance.MergeData( ref appearance, ref requestedProps );
		}

		private AppearancesCollection AppearancesResolved
		{
			get
			{
				if ( this.appearances != null )
					return this.appearances;

				UltraCalendarInfo calendarInfo = this.CalendarInfo;
				return calendarInfo != null ? calendarInfo.Appearances : null;
			}
		}

		#endregion // Appearance

		#region IsMultiDay

		/// <summary>
		/// Returns whether the appointment spans more than one logical day of its calendar.
		/// </summary>
		[ Browsable( false ) ]
		public bool IsMultiDay
		{
			get { return this.IsMultiDayHelper( this.CalendarInfo ); }
		}

		internal bool IsMultiDayHelper( UltraCalendarInfo calendarInfo )
		{
			DateTime start = this.StartDateTime;
			DateTime end = this.EndDateTime;

			if ( calendarInfo != null )
			{
				TimeSpan offset = calendarInfo.LogicalDayOffset;
				start = start.Subtract( offset );
				end = end.Subtract( offset );
			}

			// an appointment that ends at the start of a day does not reach into that day
			if ( end > start && end.TimeOfDay == TimeSpan.Zero )
				end = end.AddTicks( -1 );

			return end.Date > start.Date;
		}

		#endregion // IsMultiDay

		#endregion // Public Properties

		#region ActivityBase Members

		/// <summary>
		/// Returns the start of the appointment.
		/// </summary>
		public override DateTime Start
		{
			get { return this.StartDateTime; }
		}

		/// <summary>
		/// Returns the end of the appointment.
		/// </summary>
		public override DateTime End
		{
			get { return this.EndDateTime; }
		}

		/// <summary>
		/// Returns the subject of the appointment.
		/// </summary>
		public override string Text
		{
			get { return this.Subject; }
		}

		internal override int SortWeight
		{
			get { return 2; }
		}

		internal override SelectedActivitiesCollectionBase GetSelectionCollection( UltraCalendarInfo calendarInfo )
		{
			return calendarInfo != null ? calendarInfo.SelectedAppointments : null;
		}

		/// <summary>
		/// Returns or sets whether the appointment is shown.
		/// </summary>
		public override bool Visible
		{
			get
			{
				Appointment source = this.GetValueSource( AppointmentPropIds.Visible );
				return source == this ? this.visible : source.Visible;
			}
			set
			{
				if ( value == this.Visible )
					return;

				Appointment target = this.GetValueTarget( AppointmentPropIds.Visible );
				target.visible = value;
				target.BoundPropertySet( AppointmentsDataBindingPropertyId.AllPropertiesMember, null, AppointmentPropIds.Visible );
				this.NotifyPropChange( PropertyIds.Visible );
			}
		}

		/// <summary>
		/// Returns whether the appointment is shown, taking its owner's visibility into account.
		/// </summary>
		public override bool VisibleResolved
		{
			get
			{
				if ( ! this.Visible || this.IsRemoved )
					return false;

				Owner owner = this.Owner;
				return owner == null || owner.Visible;
			}
		}

		internal override ActivityTypeEnum ActivityType
		{
			get { return ActivityTypeEnum.Appointment; }
		}

		/// <summary>
		/// Returns whether the appointment is in the calendar's selected appointments.
		/// </summary>
		public override bool IsSelected
		{
			get
			{
				UltraCalendarInfo calendarInfo = this.CalendarInfo;
				return calendarInfo != null && calendarInfo.SelectedAppointments.Contains( this );
			}
		}

		internal override bool IsSameAs( ActivityBase activity )
		{
			Appointment appointment = activity as Appointment;
			return appointment != null && this.IsSameAppointment( appointment );
		}

		/// <summary>
		/// Returns whether the appointment is the one specified, or the same occurrence of the same series.
		/// </summary>
		internal bool IsSameAppointment( Appointment appointment )
		{
			if ( appointment == null )
				return false;

			if ( appointment == this )
				return true;

			return this.recurringAppointmentRoot != null &&
				this.recurringAppointmentRoot == appointment.recurringAppointmentRoot &&
				this.originalStartDateTime == appointment.originalStartDateTime;
		}

		#endregion // ActivityBase Members

		#region Internal Properties

		internal int OriginalIndex
		{
			get { return this.originalIndex; }
			set { this.originalIndex = value; }
		}

		internal bool IsBeingRemoved
		{
			get { return this.isBeingRemoved; }
			set { this.isBeingRemoved = value; }
		}

		internal bool IsBeingReparented
		{
			get { return this.isBeingReparented; }
			set { this.isBeingReparented = value; }
		}

		internal object BindingListObject
		{
			get { return this.bindingListObject; }
		}

		internal int BindingListIndex
		{
			get { return this.bindingListIndex; }
		}

		/// <summary>
		/// An occurrence generated from a series, and no variance yet.
		/// </summary>
		private bool IsOccurrence
		{
			get { return this.recurringAppointmentRoot != null && this.recurrence == null && ! this.Disposed; }
		}

		private bool AllPropertiesDatesAsUtc
		{
			get
			{
				UltraCalendarInfo calendarInfo = this.CalendarInfo;
				return calendarInfo == null ||
					calendarInfo.DataBindingsForAppointments.AllPropertiesMemberSerializationMode != DateSerializationMode.SerializeDatesAsLocalTime;
			}
		}

		#endregion // Internal Properties

		#region Variances

		/// <summary>
		/// Returns the appointment that holds the value of the property: the variance that changed it,
		/// the root of the series for an occurrence, or the appointment itself.
		/// </summary>
		private Appointment GetValueSource( AppointmentPropIds propId )
		{
			if ( this.recurringAppointmentRoot == null || this.recurrence != null || this.Disposed )
				return this;

			Appointment variance = this.Variance;
			if ( variance != null && variance.IsPropertyValueDirty( propId ) )
				return variance;

			return this.recurringAppointmentRoot;
		}

		/// <summary>
		/// Returns the appointment whose field a new value of the property goes to; an occurrence
		/// first becomes a variance of its series.
		/// </summary>
		private Appointment GetValueTarget( AppointmentPropIds propId )
		{
			this.VerifyNotVarianceInCollection( );

			if ( this.recurringAppointmentRoot == null || this.recurrence != null )
				return this;

			this.MakeVarianceHelper( );
			Appointment variance = this.Variance ?? this;
			variance.DirtyPropertyValue( propId );

			if ( variance != this )
				this.DirtyPropertyValue( propId );

			return variance;
		}

		private bool IsPropertyDirtyInVariance( AppointmentPropIds propId )
		{
			Appointment variance = this.Variance;
			return variance != null && variance.IsPropertyValueDirty( propId );
		}

		/// <summary>
		/// Nothing to verify: the variances of a series may be changed like other appointments.
		/// </summary>
		private void VerifyNotVarianceInCollection( )
		{
		}

		/// <summary>
		/// Makes this occurrence a variance of its series, so that its own values are kept.
		/// </summary>
		internal void MakeVarianceHelper( )
		{
			if ( this.suspendVarianceCreation > 0 || this.isVariance )
				return;

			Appointment root = this.recurringAppointmentRoot;
			if ( root == null || root.recurrence == null || this.recurrence != null )
				return;

			if ( root.recurrence.GetVariance( this.originalStartDateTime.Date ) != null )
				return;

			// the values that the occurrence inherits from the root become its own
			this.subject = root.Subject;
			this.description = root.Description;
			this.location = root.Location;
			this.allDayEvent = root.AllDayEvent;
			this.locked = root.Locked;
			this.visible = root.Visible;
			this.ownerKey = root.OwnerKey;
			this.barColor = root.BarColor;

			this.isVariance = true;
			this.recurrenceId = root.recurrence.Id;
			root.recurrence.Variances.Add( this );
			root.recurrence.BumpVariancesVersion( );

			// a bound root keeps its variances with its recurrence
			if ( root.bindingListObject != null && root.suspendDataSourceUpdate == 0 )
				root.BoundPropertySet( AppointmentsDataBindingPropertyId.RecurrenceMember, root.recurrence.Save( root.AllPropertiesDatesAsUtc ), AppointmentPropIds.None );
		}

		/// <summary>
		/// Makes this occurrence a variance of its series and marks the property as its own.
		/// </summary>
		internal void MakeVarianceHelper( AppointmentPropIds propId )
		{
			this.MakeVarianceHelper( );

			Appointment variance = this.Variance;
			if ( variance != null )
				variance.DirtyPropertyValue( propId );
		}

		internal void SuspendVarianceCreation( )
		{
			this.suspendVarianceCreation++;
		}

		internal void ResumeVarianceCreation( )
		{
			if ( this.suspendVarianceCreation > 0 )
				this.suspendVarianceCreation--;
		}

		internal bool IsPropertyValueDirty( AppointmentPropIds propId )
		{
			return propId != AppointmentPropIds.None && ( this.dirtyProps & propId ) == propId;
		}

		internal void DirtyPropertyValue( AppointmentPropIds propId )
		{
			this.dirtyProps |= propId;
		}

		/// <summary>
		/// Sets the times of an occurrence generated from its series.
		/// </summary>
		internal void SetDateProperties( DateTime start, DateTime end, bool setOriginalStartDateTime, bool updateDataSource )
		{
			this.SetDateProperties( start, end, setOriginalStartDateTime );

			if ( updateDataSource )
			{
				this.BoundPropertySet( AppointmentsDataBindingPropertyId.StartDateTimeMember, start, AppointmentPropIds.StartDateTime );
				this.BoundPropertySet( AppointmentsDataBindingPropertyId.EndDateTimeMember, end, AppointmentPropIds.EndDateTime );
			}
		}

		internal void SetDateProperties( DateTime start, DateTime end, bool setOriginalStartDateTime )
		{
			this.startDateTime = start;
			this.endDateTime = end;

			if ( setOriginalStartDateTime )
				this.originalStartDateTime = start;
		}

		/// <summary>
		/// Joins the appointment to a series as one of its occurrences; a variance loaded with the
		/// recurrence's id goes into the recurrence's variances.
		/// </summary>
		internal void SetRecurringAppointmentRoot( Appointment root )
		{
			this.recurringAppointmentRoot = root;

			if ( root == null || root.recurrence == null )
				return;

			if ( this.recurrenceId != Guid.Empty && this.recurrenceId == root.recurrence.Id )
			{
				this.isVariance = true;
				if ( ! root.recurrence.Variances.Contains( this ) )
				{
					root.recurrence.Variances.Add( this );
					root.recurrence.BumpVariancesVersion( );
				}
			}
		}

		/// <summary>
		/// Tells the views and the collection that the occurrences of the series have changed.
		/// </summary>
		internal void NotifyRecurrenceChange( )
		{
			if ( this.recurrence != null )
				this.recurrence.BumpVariancesVersion( );

			UltraCalendarInfo calendarInfo = this.CalendarInfo;
			if ( calendarInfo != null && calendarInfo.Appointments.Contains( this ) )
				calendarInfo.Appointments.BumpVersionNumber( );

			this.NotifyPropChange( PropertyIds.Recurrence );
		}

		/// <summary>
		/// Takes the appointment out of its series, so that it stands on its own.
		/// </summary>
		internal static void DetachRecurrence( Appointment appointment )
		{
			if ( appointment == null )
				return;

			Appointment root = appointment.recurringAppointmentRoot;
			if ( root != null && root.recurrence != null && appointment.isVariance )
			{
				root.recurrence.Variances.Remove( appointment );
				root.recurrence.BumpVariancesVersion( );
			}

			appointment.recurringAppointmentRoot = null;
			appointment.recurrenceId = Guid.Empty;
			appointment.isVariance = false;
			appointment.dirtyProps = AppointmentPropIds.None;
		}

		/// <summary>
		/// Puts the appointment into the series of the root as the variance of the occurrence of the date.
		/// </summary>
		internal static void AttachRecurrence( Appointment appointment, Appointment root, DateTime date )
		{
			if ( appointment == null || root == null || root.recurrence == null )
				return;

			DateTime start = root.recurrence.GetExactOccurrenceStartDateTime( date.Date );

			appointment.recurringAppointmentRoot = root;
			appointment.originalStartDateTime = start;
			appointment.recurrenceId = root.recurrence.Id;
			appointment.isVariance = true;

			if ( ! root.recurrence.Variances.Contains( appointment ) )
				root.recurrence.Variances.Add( appointment );

			root.recurrence.BumpVariancesVersion( );
		}

		/// <summary>
		/// Returns this changed occurrence to the occurrence its series generates for its date.
		/// </summary>
		internal void UndoVariance( )
		{
			Appointment root = this.recurringAppointmentRoot;
			if ( ! this.isVariance || root == null || root.recurrence == null )
				return;

			root.recurrence.Variances.Remove( this );

			this.isVariance = false;
			this.dirtyProps = AppointmentPropIds.None;
			this.recurrenceId = Guid.Empty;
			this.startDateTime = root.recurrence.GetExactOccurrenceStartDateTime( this.originalStartDateTime.Date );
			this.endDateTime = root.recurrence.GetExactOccurrenceEndDateTime( this.originalStartDateTime.Date );

			root.NotifyRecurrenceChange( );
		}

		#endregion // Variances

		#region Logical Day

		/// <summary>
		/// Returns the times an all-day appointment covers: from the start of the logical day of its
		/// start to the end of the logical day of its last day; the appointment's own times otherwise.
		/// </summary>
		internal void GetAllDayEventTimes( out DateTime start, out DateTime end )
		{
			start = this.StartDateTime;
			end = this.EndDateTime;

			if ( ! this.AllDayEvent )
				return;

			DateTime lastDay = end > start ? end.Subtract( ActivityBase.OneSecond ) : end;
			UltraCalendarInfo calendarInfo = this.CalendarInfo;
			if ( calendarInfo == null )
			{
				start = start.Date;
				end = lastDay.Date.AddDays( 1 ).Subtract( ActivityBase.OneSecond );
				return;
			}

			DateTime ignored;
			calendarInfo.GetLogicalDayExtent( start, out start, out ignored );
			calendarInfo.GetLogicalDayExtent( lastDay, out ignored, out end );
		}

		/// <summary>
		/// Moves an all-day appointment so that it starts at the start of the logical day of its own calendar.
		/// </summary>
		internal void MoveIntoToLogicalDay( )
		{
			this.MoveIntoToLogicalDay( this.CalendarInfo );
		}

		/// <summary>
		/// Moves an all-day appointment so that it starts at the start of the logical day of the
		/// calendar, keeping its length.
		/// </summary>
		internal void MoveIntoToLogicalDay( UltraCalendarInfo calendarInfo )
		{
			if ( calendarInfo == null || ! this.AllDayEvent )
				return;

			DateTime logicalStart, logicalEnd;
			calendarInfo.GetLogicalDayExtent( this.StartDateTime, out logicalStart, out logicalEnd );

			if ( logicalStart != this.StartDateTime )
				this.StartDateTime = logicalStart;
		}

		/// <summary>
		/// Returns whether the appointment has an enabled reminder; for an occurrence, the one it
		/// takes from its series when resolveOccurrence is set.
		/// </summary>
		internal bool GetHasReminder( bool resolveOccurrence )
		{
			if ( resolveOccurrence )
				return this.HasReminder;

			return this.reminder != null && this.reminder.Enabled;
		}

		/// <summary>
		/// Returns a copy of the appointment, with its recurrence, that belongs to no calendar and no
		/// data source.
		/// </summary>
		internal Appointment InternalClone( )
		{
			return this.Clone( true, false );
		}

		/// <summary>
		/// Sets the owner without making an occurrence a variance and without writing to the data source.
		/// </summary>
		internal void InternalSetOwner( Owner owner )
		{
			this.ownerKey = owner == null || owner.IsUnassigned ? null : owner.Key;
			this.owner = this.CalendarInfo == null ? owner : null;
			this.NotifyPropChange( PropertyIds.Owner );
		}

		#endregion // Logical Day

		#region Date Range Queries

		/// <summary>
		/// Returns the times that the appointment and, for a root, its series may cover.
		/// </summary>
		internal void GetRange( ref DateTime start, ref DateTime end )
		{
			start = this.StartDateTime;
			end = this.EndDateTime;

			if ( this.recurrence != null )
			{
				DateTime rangeEnd = this.recurrence.RangeEndDateResolved;
				if ( rangeEnd.Date >= DateTime.MaxValue.Date.AddDays( -1 ) )
					end = DateTime.MaxValue;
				else if ( rangeEnd > end )
					end = rangeEnd.Date.AddDays( 1 ).Add( this.recurrence.OccurrenceDuration );

				for ( int i = 0; i < this.recurrence.Variances.Count; i++ )
				{
					Appointment variance = this.recurrence.Variances[i];
					if ( variance.StartDateTime < start )
						start = variance.StartDateTime;
					if ( variance.EndDateTime > end )
						end = variance.EndDateTime;
				}
			}
		}

		/// <summary>
		/// Returns whether the appointment, or an occurrence of its series, falls within the range.
		/// </summary>
		internal bool DoesDateRangeHaveActivity( DateTime rangeStartDate, DateTime rangeEndDate, bool includeHidden )
		{
			if ( this.recurrence != null )
				return this.recurrence.DoesDateRangeHaveActivity( rangeStartDate, rangeEndDate, includeHidden );

			if ( ! includeHidden && ! this.Visible )
				return false;

			return UltraCalendarInfo.DoDateRangesIntersect( this.StartDateTime, this.EndDateTime, rangeStartDate, rangeEndDate );
		}

		/// <summary>
		/// Adds the appointment, or the occurrences of its series, that fall within the range and
		/// belong to the owners to the list.
		/// </summary>
		internal void AddAppointmentsForDateRangeHelper( Owner[] owners, IList list, DateTime rangeStart, DateTime rangeEnd, bool adjustAllDayEvents )
		{
			if ( owners != null && ! this.IsAssociatedWithOwners( owners ) )
				return;

			if ( this.recurrence != null )
			{
				ArrayList occurrences = new ArrayList( );
				this.recurrence.AddAppointmentsForDateRange( occurrences, rangeStart, rangeEnd );

				// the series' appointments go to the list in order of their start
				List<Appointment> found = new List<Appointment>( );
				for ( int i = 0; i < occurrences.Count; i++ )
				{
					Appointment occurrence = occurrences[i] as Appointment;
					if ( occurrence != null && ! occurrence.IsRemoved && occurrence.IntersectsRange( rangeStart, rangeEnd, adjustAllDayEvents ) )
						found.Add( occurrence );
				}

				// the engine leaves out the dates that have a variance; the variances that the
				// calendar's collection does not hold itself are added here
				UltraCalendarInfo calendarInfo = this.CalendarInfo;
				for ( int i = 0; i < this.recurrence.Variances.Count; i++ )
				{
					Appointment variance = this.recurrence.Variances[i];
					if ( variance.IsRemoved || ( calendarInfo != null && calendarInfo.Appointments.ContainsInstance( variance ) ) )
						continue;

					if ( owners != null && ! variance.IsAssociatedWithOwners( owners ) )
						continue;

					if ( variance.IntersectsRange( rangeStart, rangeEnd, adjustAllDayEvents ) && ! found.Contains( variance ) )
						found.Add( variance );
				}

				for ( int i = 0; i < found.Count; i++ )
				{
					int index = i;
					while ( index > 0 && found[ index - 1 ].StartDateTime > found[i].StartDateTime )
						index--;

					if ( index != i )
					{
						Appointment moved = found[i];
						found.RemoveAt( i );
						found.Insert( index, moved );
					}
				}

				for ( int i = 0; i < found.Count; i++ )
					list.Add( found[i] );

				return;
			}

			if ( this.IntersectsRange( rangeStart, rangeEnd, adjustAllDayEvents ) )
				list.Add( this );
		}

		private bool IntersectsRange( DateTime rangeStart, DateTime rangeEnd, bool adjustAllDayEvents )
		{
			DateTime start = this.StartDateTime;
			DateTime end = this.EndDateTime;

			// an all-day event covers its whole days
			if ( adjustAllDayEvents && this.AllDayEvent )
			{
				start = start.Date;
				if ( end.TimeOfDay != TimeSpan.Zero || end == start )
					end = end.Date.AddDays( 1 );
			}

			// an appointment that ends where the range starts lies before it; one of no length counts
			if ( end > start && end == rangeStart )
				return false;

			return UltraCalendarInfo.DoDateRangesIntersect( start, end, rangeStart, rangeEnd );
		}

		#endregion // Date Range Queries

		#region Reminder Timer

		/// <summary>
		/// Attaches the appointment to the reminder timer when its reminder is due in the future,
		/// and detaches it when it has none.
		/// </summary>
		internal void CheckTimer( )
		{
			UltraCalendarInfo calendarInfo = this.CalendarInfo;
			bool needsTimer = calendarInfo != null && ! this.Disposed &&
				( this.HasReminder || ( this.recurrence != null && this.recurrence.RootAppointment == this && this.Reminder.Enabled ) );

			if ( ! needsTimer )
			{
				this.DetachFromTimer( );
				return;
			}

			DateTime due = this.GetNextReminderDate( UltraCalendarInfo.RemoveSeconds( DateTime.Now ) );
			if ( due == DateTime.MaxValue )
			{
				this.DetachFromTimer( );
				return;
			}

			if ( ! this.attachedToTimer )
			{
				TimerServer.Attach( due, new TimeElapsedEventHandler( this.OnTimeElapsed ) );
				this.attachedToTimer = true;
			}
			else
				TimerServer.NextNotification = due;
		}

		/// <summary>
		/// Brings the reminder of the appointment up again when it is due.
		/// </summary>
		internal void WakeReminder( )
		{
			this.DetachFromTimer( );
			this.CheckTimer( );
		}

		private void DetachFromTimer( )
		{
			if ( this.attachedToTimer )
			{
				TimerServer.Detach( new TimeElapsedEventHandler( this.OnTimeElapsed ) );
				this.attachedToTimer = false;
			}
		}

		/// <summary>
		/// Returns when the reminder of the appointment (or of the next occurrence of its series)
		/// becomes due, at or after the time; MaxValue when none is.
		/// </summary>
		private DateTime GetNextReminderDate( DateTime time )
		{
			if ( this.recurrence == null )
				return this.Reminder.Enabled ? this.Reminder.ReminderDate : DateTime.MaxValue;

			DateTime? next = this.recurrence.GetDateOfNextOccurrence( time );
			if ( ! next.HasValue )
				return DateTime.MaxValue;

			Appointment occurrence = this.recurrence.GetAppointmentForOccurrence( next.Value );
			return occurrence != null && occurrence.Reminder.Enabled ? occurrence.Reminder.ReminderDate : DateTime.MaxValue;
		}

		/// <summary>
		/// Called by the reminder timer; shows the reminder when it is due and reports the next due time.
		/// </summary>
		private void OnTimeElapsed( object sender, TimeElapsedEventArgs e )
		{
			UltraCalendarInfo calendarInfo = this.CalendarInfo;
			if ( calendarInfo == null || this.Disposed )
				return;

			Appointment due = this;
			if ( this.recurrence != null )
			{
				DateTime? next = this.recurrence.GetDateOfNextOccurrence( e.SignalTime.Date );
				due = next.HasValue ? this.recurrence.GetAppointmentForOccurrence( next.Value ) : null;
			}

			if ( due != null && due.Reminder.Enabled )
			{
				DateTime reminderDate = UltraCalendarInfo.RemoveSeconds( due.Reminder.ReminderDate );

				if ( reminderDate <= e.SignalTime )
				{
					// shown once: an appointment that has started is shown only when its reminder was snoozed
					// or is due right now
					if ( reminderDate == e.SignalTime || e.Immediate || due.Reminder.Snoozed )
						calendarInfo.DisplayReminderDialog( due );
				}
				else
					e.NextNotification = reminderDate;
			}
		}

		#endregion // Reminder Timer

		#region Data Binding

		internal bool IsBoundPropertyValueDirty( AppointmentPropIds propId )
		{
			return this.bindingListObject != null && ( this.bindingDirtyProps & propId ) == propId && propId != AppointmentPropIds.None;
		}

		internal void DirtyBoundPropertyValue( AppointmentPropIds propId )
		{
			this.bindingDirtyProps |= propId;
		}

		internal void UndirtyBoundPropertyValue( AppointmentPropIds propId )
		{
			this.bindingDirtyProps &= ~propId;
		}

		/// <summary>
		/// Reads the value of the member from the bound list object.
		/// </summary>
		internal bool BoundPropertyGet( AppointmentsDataBindingPropertyId propId, Type type, out object value, bool convert )
		{
			value = null;

			UltraCalendarInfo calendarInfo = this.CalendarInfo;
			if ( this.bindingListObject == null || calendarInfo == null )
				return false;

			AppointmentsDataBinding binding = calendarInfo.DataBindingsForAppointments;
			PropertyDescriptor pd = binding.PropertyDescriptors[ (int)propId ];
			if ( pd == null )
				return false;

			object rawValue;
			try
			{
				rawValue = pd.GetValue( this.bindingListObject );
			}
			catch
			{
				return false;
			}

			if ( ! convert )
			{
				value = rawValue;
				return true;
			}

			return binding.Convert( this, rawValue, propId, type, out value );
		}

		/// <summary>
		/// Writes the value of the member to the bound list object, and the whole appointment to the
		/// all-properties member.
		/// </summary>
		internal bool BoundPropertySet( AppointmentsDataBindingPropertyId propId, object value, AppointmentPropIds appointmentPropId )
		{
			return this.BoundPropertySet( propId, value, appointmentPropId, false );
		}

		internal bool BoundPropertySet( AppointmentsDataBindingPropertyId propId, object value, AppointmentPropIds appointmentPropId, bool allPropertiesOnly )
		{
			if ( this.bindingListObject == null || this.suspendDataSourceUpdate > 0 || this.Disposed )
				return false;

			UltraCalendarInfo calendarInfo = this.CalendarInfo;
			if ( calendarInfo == null )
				return false;

			AppointmentsDataBinding binding = calendarInfo.DataBindingsForAppointments;
			bool written = false;

			this.suspendDataSourceUpdate++;
			binding.WireDataSource( false );
			DataBindingsBase.BeginEdit( this.bindingListObject );
			try
			{
				if ( ! allPropertiesOnly && propId != AppointmentsDataBindingPropertyId.AllPropertiesMember )
				{
					PropertyDescriptor pd = binding.PropertyDescriptors[ (int)propId ];
					if ( pd != null )
					{
						object toWrite = value;
						if ( value is DateTime && binding.DateMembersSerializationMode == DateSerializationMode.SerializeDatesAsUniversalTime )
							toWrite = ( (DateTime)value ).ToUniversalTime( );

						written = DataBindingsBase.SetValueOnPropertyDescriptor( pd, this.bindingListObject, toWrite, propId );
					}
				}

				PropertyDescriptor allPd = binding.PropertyDescriptors[ (int)AppointmentsDataBindingPropertyId.AllPropertiesMember ];
				if ( allPd != null )
					written = DataBindingsBase.SetValueOnPropertyDescriptor( allPd, this.bindingListObject, this.Save( this.AllPropertiesDatesAsUtc ), propId ) || written;
			}
			finally
			{
				DataBindingsBase.EndEdit( this.bindingListObject );
				binding.WireDataSource( true );
				this.suspendDataSourceUpdate--;
			}

			if ( appointmentPropId != AppointmentPropIds.None )
				this.UndirtyBoundPropertyValue( appointmentPropId );

			return written;
		}

		object IDataBoundItem.ListObject
		{
			get { return this.bindingListObject; }
			set { this.bindingListObject = value; }
		}

		int IDataBoundItem.ListIndex
		{
			get { return this.bindingListIndex; }
			set { this.bindingListIndex = value; }
		}

		void IDataBoundItem.VerifyItem( )
		{
		}

		object IDataBoundItem.CloneItem( )
		{
			return this.Clone( true, false );
		}

		void IDataBoundItem.DirtyPropertyCache( )
		{
			this.bindingDirtyProps = AppointmentPropIds.All;
		}

		bool IDataBoundItem.DirtyItem( UltraCalendarInfo calendarInfo, bool checkValidity )
		{
			this.bindingDirtyProps = AppointmentPropIds.All;
			this.usedAllProperties = false;

			if ( this.Disposed || calendarInfo == null || this.bindingListObject == null )
				return false;

			AppointmentsDataBinding binding = calendarInfo.DataBindingsForAppointments;

			// the whole appointment, when the source keeps it in the all-properties member
			object bytes;
			if ( this.BoundPropertyGet( AppointmentsDataBindingPropertyId.AllPropertiesMember, typeof( byte[] ), out bytes, false ) &&
				bytes is byte[] && ( (byte[])bytes ).Length > 0 )
			{
				Appointment temp = Appointment.FromBytes( (byte[])bytes, calendarInfo.DeserializationBinder );
				if ( temp != null )
				{
					this.InitializeFrom( temp );
					this.usedAllProperties = true;
				}
			}

			// the recurrence of a root
			object recurrenceBytes;
			if ( this.BoundPropertyGet( AppointmentsDataBindingPropertyId.RecurrenceMember, typeof( byte[] ), out recurrenceBytes, false ) &&
				recurrenceBytes is byte[] && ( (byte[])recurrenceBytes ).Length > 0 )
			{
				AppointmentRecurrence recurrence = AppointmentRecurrence.FromBytes( (byte[])recurrenceBytes, calendarInfo.DeserializationBinder );
				if ( recurrence != null )
				{
					if ( binding.AllPropertiesMemberSerializationMode == DateSerializationMode.SerializeDatesAsUniversalTime )
						recurrence.ConvertDeserializedDates( );

					this.suspendDataSourceUpdate++;
					try
					{
						this.recurrence = null;
						this.Recurrence = recurrence;
					}
					finally
					{
						this.suspendDataSourceUpdate--;
					}
				}
			}

			// the recurrence a variance belongs to
			object id;
			if ( this.BoundPropertyGet( AppointmentsDataBindingPropertyId.RecurrenceIdMember, typeof( Guid ), out id, true ) && id is Guid )
				this.recurrenceId = (Guid)id;

			if ( this.recurrenceId != Guid.Empty && this.recurrence == null )
				this.isVariance = true;

			calendarInfo.OnAppointmentDataInitialized( new AppointmentDataInitializedEventArgs( this ) );

			if ( checkValidity && ! this.usedAllProperties )
			{
				// start and end are required
				object value;
				if ( ! this.BoundPropertyGet( AppointmentsDataBindingPropertyId.StartDateTimeMember, typeof( DateTime ), out value, true ) || ! ( value is DateTime ) )
					return false;
				if ( ! this.BoundPropertyGet( AppointmentsDataBindingPropertyId.EndDateTimeMember, typeof( DateTime ), out value, true ) || ! ( value is DateTime ) )
					return false;
			}

			// the values of the members are read again as they are asked for
			this.bindingDirtyProps = this.usedAllProperties ? this.MappedMembers( binding ) : AppointmentPropIds.All;
			if ( this.originalStartDateTime == DateTime.MinValue )
				this.originalStartDateTime = this.StartDateTime;

			return true;
		}

		/// <summary>
		/// The appointment members that the binding maps to a column of their own.
		/// </summary>
		private AppointmentPropIds MappedMembers( AppointmentsDataBinding binding )
		{
			AppointmentPropIds ids = AppointmentPropIds.None;
			PropertyDescriptor[] pds = binding.PropertyDescriptors;

			if ( pds[ (int)AppointmentsDataBindingPropertyId.StartDateTimeMember ] != null ) ids |= AppointmentPropIds.StartDateTime;
			if ( pds[ (int)AppointmentsDataBindingPropertyId.EndDateTimeMember ] != null ) ids |= AppointmentPropIds.EndDateTime;
			if ( pds[ (int)AppointmentsDataBindingPropertyId.SubjectMember ] != null ) ids |= AppointmentPropIds.Subject;
			if ( pds[ (int)AppointmentsDataBindingPropertyId.DescriptionMember ] != null ) ids |= AppointmentPropIds.Description;
			if ( pds[ (int)AppointmentsDataBindingPropertyId.AllDayEventMember ] != null ) ids |= AppointmentPropIds.AllDayEvent;
			if ( pds[ (int)AppointmentsDataBindingPropertyId.OwnerKeyMember ] != null ) ids |= AppointmentPropIds.OwnerKey;
			if ( pds[ (int)AppointmentsDataBindingPropertyId.DataKeyMember ] != null ) ids |= AppointmentPropIds.DataKey;
			if ( pds[ (int)AppointmentsDataBindingPropertyId.ReminderEnabledMember ] != null ) ids |= AppointmentPropIds.Reminder_Enabled;
			if ( pds[ (int)AppointmentsDataBindingPropertyId.ReminderIntervalMember ] != null ) ids |= AppointmentPropIds.Reminder_DisplayInterval;
			if ( pds[ (int)AppointmentsDataBindingPropertyId.ReminderUnitsMember ] != null ) ids |= AppointmentPropIds.Reminder_DisplayIntervalUnits;

			return ids;
		}

		/// <summary>
		/// Takes the values of the specified appointment.
		/// </summary>
		private void InitializeFrom( Appointment source )
		{
			this.startDateTime = source.startDateTime;
			this.endDateTime = source.endDateTime;
			this.subject = source.subject;
			this.description = source.description;
			this.location = source.location;
			this.allDayEvent = source.allDayEvent;
			this.locked = source.locked;
			this.visible = source.visible;
			this.ownerKey = source.ownerKey;
			this.barColor = source.barColor;
			this.dataKey = source.dataKey;
			this.originalStartDateTime = source.originalStartDateTime;
			this.isRemoved = source.isRemoved;
			this.isVariance = source.isVariance;
			this.dirtyProps = source.dirtyProps;
			this.recurrenceId = source.recurrenceId;
			this.tagValue = source.tagValue;

			if ( source.reminder != null )
			{
				this.Reminder.Enabled = source.reminder.Enabled;
				this.Reminder.DisplayInterval = source.reminder.DisplayInterval;
				this.Reminder.DisplayIntervalUnits = source.reminder.DisplayIntervalUnits;
			}

			if ( source.recurrence != null && this.recurrence == null )
			{
				this.suspendDataSourceUpdate++;
				try
				{
					this.Recurrence = source.recurrence;
				}
				finally
				{
					this.suspendDataSourceUpdate--;
				}
			}
		}

		/// <summary>
		/// Passes a change of the appointment on to its bound list object and its series.
		/// </summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			if ( propChange.Source == this.recurrence && this.recurrence != null )
			{
				if ( this.bindingListObject != null && this.suspendDataSourceUpdate == 0 )
					this.BoundPropertySet( AppointmentsDataBindingPropertyId.RecurrenceMember, this.recurrence.Save( this.AllPropertiesDatesAsUtc ), AppointmentPropIds.None );

				this.NotifyRecurrenceChange( );
				return;
			}

			if ( propChange.Source == this.reminder )
			{
				this.CheckTimer( );
				this.NotifyPropChange( PropertyIds.Reminder, propChange );
				return;
			}

			this.NotifyPropChange( PropertyIds.Appearance, propChange );
		}

		#endregion // Data Binding

		#region Clone

		/// <summary>
		/// Returns a copy of the appointment with its recurrence.
		/// </summary>
		public Appointment Clone( )
		{
			return this.Clone( true, false );
		}

		/// <summary>
		/// Returns a copy of the appointment.
		/// </summary>
		/// <param name="includeRecurrence">True to copy the recurrence, so the copy is the root of a new series.</param>
		/// <param name="includeBindingInfo">True to keep the data source object that the appointment stands for.</param>
		internal Appointment Clone( bool includeRecurrence, bool includeBindingInfo )
		{
			Appointment clone = new Appointment( null, this.StartDateTime, this.EndDateTime, this.Subject );

			clone.appearances = this.appearances;
			clone.description = this.Description;
			clone.location = this.Location;
			clone.allDayEvent = this.AllDayEvent;
			clone.locked = this.Locked;
			clone.visible = this.Visible;
			clone.ownerKey = this.OwnerKey;
			clone.owner = this.owner;
			clone.barColor = this.BarColor;
			clone.originalStartDateTime = this.originalStartDateTime;
			clone.tagValue = this.tagValue;
			clone.SPS_ID = this.SPS_ID;
			clone.StudyKeys = this.StudyKeys == null ? null : new List<decimal>( this.StudyKeys );
			clone.BGColor = this.BGColor;
			clone.modality = this.modality;
			clone.ErrorLevel = this.ErrorLevel;

			if ( this.HasAppearance )
			{
				clone.appearance = new AppearanceHolder( );
				clone.appearance.Collection = this.AppearancesResolved;
				clone.appearance.Appearance = this.appearance.Appearance;
			}

			Reminder reminder = this.IsOccurrence || this.reminder != null ? this.Reminder : null;
			if ( reminder != null )
			{
				clone.reminder = reminder.Clone( );
				clone.reminder.InitAppointment( clone );
				clone.reminder.SubObjectPropChanged += clone.SubObjectPropChangeHandler;
			}

			if ( includeRecurrence && this.recurrence != null )
			{
				AppointmentRecurrence recurrence = this.recurrence.Clone( );
				recurrence.InitAppointment( clone );
				clone.recurrence = recurrence;
				recurrence.SubObjectPropChanged += clone.SubObjectPropChangeHandler;
			}

			if ( includeBindingInfo )
			{
				clone.bindingListObject = this.bindingListObject;
				clone.bindingListIndex = this.bindingListIndex;
				clone.dataKey = this.DataKey;
			}

			return clone;
		}

		#endregion // Clone

		#region Save/Load

		/// <summary>
		/// Returns the appointment's data as bytes.
		/// </summary>
		public byte[] Save( )
		{
			return this.Save( false );
		}

		/// <summary>
		/// Returns the appointment's data as bytes, its dates as universal time if specified.
		/// </summary>
		public byte[] Save( bool serializeDatesAsUniversalTime )
		{
			return ScheduleBytes.Save( new AppointmentSurrogate( this, serializeDatesAsUniversalTime ) );
		}

		/// <summary>
		/// Creates an appointment from bytes returned by <see cref="Save()"/>.
		/// </summary>
		public static Appointment FromBytes( byte[] bytes )
		{
			return FromBytes( bytes, new Infragistics.Win.UltraWinSchedule.Serialization.Binder( ) );
		}

		internal static Appointment FromBytes( byte[] bytes, SerializationBinder binder )
		{
			Appointment appointment = ScheduleBytes.FromBytes<Appointment>( bytes, binder );
			if ( appointment != null )
				appointment.ConvertDeserializedDates( );

			return appointment;
		}

		/// <summary>
		/// Turns the dates of an appointment that were saved as universal time into local time.
		/// </summary>
		internal void ConvertDeserializedDates( )
		{
			if ( ! this.deserializedDatesAreUtc )
				return;

			this.deserializedDatesAreUtc = false;
			this.startDateTime = DateTime.SpecifyKind( this.startDateTime, DateTimeKind.Utc ).ToLocalTime( );
			this.endDateTime = DateTime.SpecifyKind( this.endDateTime, DateTimeKind.Utc ).ToLocalTime( );
			if ( this.originalStartDateTime != DateTime.MinValue )
				this.originalStartDateTime = DateTime.SpecifyKind( this.originalStartDateTime, DateTimeKind.Utc ).ToLocalTime( );

			if ( this.recurrence != null )
				this.recurrence.ConvertDeserializedDates( );
		}

		/// <summary>
		/// Serializes an appointment with its dates as universal or local time.
		/// </summary>
		[Serializable]
		private sealed class AppointmentSurrogate : ISerializable
		{
			private readonly Appointment appointment;
			private readonly bool datesAsUtc;

			internal AppointmentSurrogate( Appointment appointment, bool datesAsUtc )
			{
				this.appointment = appointment;
				this.datesAsUtc = datesAsUtc;
			}

			[ SecurityPermission( SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter ) ]
			void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
			{
				info.SetType( typeof( Appointment ) );
				this.appointment.GetObjectDataHelper( info, context, this.datesAsUtc );
			}
		}

		#endregion // Save/Load

		#region iCalendar

		internal static void AppendICalendarHeader( StringBuilder sb )
		{
			sb.Append( "BEGIN:VCALENDAR\r\n" );
			sb.Append( "VERSION:2.0\r\n" );
			sb.Append( "PRODID:-//UltraWinSchedule//UltraCalendarInfo//EN\r\n" );
			sb.Append( "METHOD:PUBLISH\r\n" );
		}

		internal static void AppendICalendarFooter( StringBuilder sb )
		{
			sb.Append( "END:VCALENDAR\r\n" );
		}

		/// <summary>
		/// Appends the appointment as an iCalendar event.
		/// </summary>
		internal void AppendAppointment( StringBuilder sb )
		{
			sb.Append( "BEGIN:VEVENT\r\n" );

			if ( this.AllDayEvent )
			{
				DateTime end = this.EndDateTime.TimeOfDay == TimeSpan.Zero && this.EndDateTime > this.StartDateTime
					? this.EndDateTime.Date : this.EndDateTime.Date.AddDays( 1 );
				sb.Append( "DTSTART;VALUE=DATE:" ).Append( this.StartDateTime.ToString( "yyyyMMdd", CultureInfo.InvariantCulture ) ).Append( "\r\n" );
				sb.Append( "DTEND;VALUE=DATE:" ).Append( end.ToString( "yyyyMMdd", CultureInfo.InvariantCulture ) ).Append( "\r\n" );
			}
			else
			{
				sb.Append( "DTSTART:" ).Append( ICalendarDateTime( this.StartDateTime ) ).Append( "\r\n" );
				sb.Append( "DTEND:" ).Append( ICalendarDateTime( this.EndDateTime ) ).Append( "\r\n" );
			}

			sb.Append( "DTSTAMP:" ).Append( ICalendarDateTime( DateTime.Now ) ).Append( "\r\n" );

			AppendICalendarText( sb, "SUMMARY", this.Subject );
			if ( this.Description.Length > 0 )
				AppendICalendarText( sb, "DESCRIPTION", this.Description );
			if ( this.Location.Length > 0 )
				AppendICalendarText( sb, "LOCATION", this.Location );

			if ( this.recurrence != null )
			{
				sb.Append( "UID:" ).Append( this.recurrence.Id.ToString( ) ).Append( "\r\n" );
				sb.Append( "RRULE:" ).Append( this.GetICalendarRecurrenceRule( ) ).Append( "\r\n" );
			}

			if ( this.HasReminder )
			{
				TimeSpan before = this.StartDateTime.Subtract( this.Reminder.ReminderDate );
				sb.Append( "BEGIN:VALARM\r\n" );
				sb.Append( "TRIGGER:-PT" ).Append( ( (long)before.TotalMinutes ).ToString( CultureInfo.InvariantCulture ) ).Append( "M\r\n" );
				sb.Append( "ACTION:DISPLAY\r\n" );
				AppendICalendarText( sb, "DESCRIPTION", this.Subject );
				sb.Append( "END:VALARM\r\n" );
			}

			sb.Append( "END:VEVENT\r\n" );
		}

		private static string ICalendarDateTime( DateTime value )
		{
			return value.ToUniversalTime( ).ToString( "yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture );
		}

		private static void AppendICalendarText( StringBuilder sb, string name, string text )
		{
			string escaped = ( text ?? string.Empty )
				.Replace( "\\", "\\\\" ).Replace( ";", "\\;" ).Replace( ",", "\\," )
				.Replace( "\r\n", "\\n" ).Replace( "\n", "\\n" );

			sb.Append( name ).Append( ':' ).Append( escaped ).Append( "\r\n" );
		}

		private string GetICalendarRecurrenceRule( )
		{
			AppointmentRecurrence r = this.recurrence;
			StringBuilder rule = new StringBuilder( );

			switch ( r.PatternFrequency )
			{
				case RecurrencePatternFrequency.Daily: rule.Append( "FREQ=DAILY" ); break;
				case RecurrencePatternFrequency.Weekly: rule.Append( "FREQ=WEEKLY" ); break;
				case RecurrencePatternFrequency.Monthly: rule.Append( "FREQ=MONTHLY" ); break;
				default: rule.Append( "FREQ=YEARLY" ); break;
			}

			if ( r.PatternInterval > 1 )
				rule.Append( ";INTERVAL=" ).Append( r.PatternInterval.ToString( CultureInfo.InvariantCulture ) );

			bool calculated = r.PatternType == RecurrencePatternType.Calculated;
			bool weekdays = r.PatternFrequency == RecurrencePatternFrequency.Weekly ||
				( r.PatternFrequency == RecurrencePatternFrequency.Daily && r.PatternDaysOfWeek != RecurrencePatternDaysOfWeek.All && r.PatternDaysOfWeek != RecurrencePatternDaysOfWeek.None ) ||
				calculated;

			if ( weekdays && r.PatternDaysOfWeek != RecurrencePatternDaysOfWeek.None )
			{
				string[] names = { "SU", "MO", "TU", "WE", "TH", "FR", "SA" };
				string prefix = string.Empty;
				if ( calculated )
				{
					switch ( r.PatternOccurrenceOfDayInMonth )
					{
						case RecurrencePatternOccurrenceOfDayInMonth.First: prefix = "1"; break;
						case RecurrencePatternOccurrenceOfDayInMonth.Second: prefix = "2"; break;
						case RecurrencePatternOccurrenceOfDayInMonth.Third: prefix = "3"; break;
						case RecurrencePatternOccurrenceOfDayInMonth.Fourth: prefix = "4"; break;
						case RecurrencePatternOccurrenceOfDayInMonth.Last: prefix = "-1"; break;
					}
				}

				rule.Append( ";BYDAY=" );
				bool first = true;
				for ( int i = 0; i < 7; i++ )
				{
					if ( ( (int)r.PatternDaysOfWeek & ( 1 << i ) ) == 0 )
						continue;

					if ( ! first )
						rule.Append( ',' );
					rule.Append( prefix ).Append( names[i] );
					first = false;
				}
			}
			else if ( r.PatternFrequency == RecurrencePatternFrequency.Monthly || r.PatternFrequency == RecurrencePatternFrequency.Yearly )
				rule.Append( ";BYMONTHDAY=" ).Append( r.PatternDayOfMonth.ToString( CultureInfo.InvariantCulture ) );

			if ( r.PatternFrequency == RecurrencePatternFrequency.Yearly )
				rule.Append( ";BYMONTH=" ).Append( r.PatternMonthOfYear.ToString( CultureInfo.InvariantCulture ) );

			switch ( r.RangeLimit )
			{
				case RecurrenceRangeLimit.LimitByNumberOfOccurrences:
					rule.Append( ";COUNT=" ).Append( r.RangeMaxOccurrences.ToString( CultureInfo.InvariantCulture ) );
					break;
				case RecurrenceRangeLimit.LimitByDate:
					rule.Append( ";UNTIL=" ).Append( r.RangeEndDate.ToString( "yyyyMMdd", CultureInfo.InvariantCulture ) );
					break;
			}

			return rule.ToString( );
		}

		#endregion // iCalendar

		#region VerifyDisposed

		internal void VerifyDisposed( )
		{
			if ( this.Disposed )
				throw new ObjectDisposedException( SR.GetString( "LE_Appointment_Disposed" ) );
		}

		#endregion // VerifyDisposed

		#region OnDispose

		/// <summary>
		/// Detaches the appointment from the reminder timer and releases its reminder and recurrence.
		/// </summary>
		protected override void OnDispose( )
		{
			this.DetachFromTimer( );

			if ( this.reminder != null )
				this.reminder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

			if ( this.recurrence != null )
				this.recurrence.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

			base.OnDispose( );
		}

		#endregion // OnDispose

		#region ToString

		/// <summary>
		/// Returns the subject and times of the appointment.
		/// </summary>
		public override string ToString( )
		{
			return this.Subject + " (" + this.StartDateTime.ToString( CultureInfo.CurrentCulture ) + " - " + this.EndDateTime.ToString( CultureInfo.CurrentCulture ) + ")";
		}

		#endregion // ToString
	}

	#endregion // Appointment

	/// <summary>
	/// Saves an activity to bytes and reads it back, as the activities' Save and FromBytes do.
	/// </summary>
	internal static class ScheduleBytes
	{
		internal static byte[] Save( object graph )
		{
			using ( MemoryStream stream = new MemoryStream( ) )
			{
				BinaryFormatter formatter = new BinaryFormatter( );
				formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
				formatter.Serialize( stream, graph );
				return stream.ToArray( );
			}
		}

		/// <summary>The object of the bytes, or null where there are none or they can't be read as one.</summary>
		internal static T FromBytes<T>( byte[] bytes, SerializationBinder binder ) where T : class
		{
			if ( bytes == null || bytes.Length == 0 )
				return null;

			try
			{
				using ( MemoryStream stream = new MemoryStream( bytes ) )
				{
					BinaryFormatter formatter = new BinaryFormatter( );
					formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
					if ( binder != null )
						formatter.Binder = binder;

					return formatter.Deserialize( stream ) as T;
				}
			}
			catch ( SerializationException )
			{
				return null;
			}
		}
	}
}
