using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
	#region Owner

	/// <summary>
	/// A person or resource that appointments and notes belong to. Each calendar also has an
	/// unassigned owner for the activities that belong to no one.
	/// </summary>
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class Owner : KeyedSubObjectBase, ISerializable, IDataBoundItem
	{
		#region Private Members

		private const bool visibleDefault = true;
		private const bool lockedDefault = false;

		private UltraCalendarInfo owningCalendarInfo = null;
		private string name = string.Empty;
		private string emailAddress = string.Empty;
		private string toolTip = string.Empty;
		private bool visible = visibleDefault;
		private bool locked = lockedDefault;
		private bool isUnassigned = false;
		private AppearanceHolder headerAppearance = null;
		private AppearanceHolder dayAppearance = null;
		private AppearanceHolder alternateMonthDayAppearance = null;
		private AppearanceHolder selectedTimeSlotAppearance = null;
		private OwnerSeperatorStyle ownerSeperatorStyle = OwnerSeperatorStyle.None;

		// the day view's cache of the background color of each time slot, by slot index
		private List<Color> listOfColorsByTimeSlot = null;
		private Outlook2007ColorScheme outlook2007ColorScheme = null;

		private OwnerDateSettingsCollection dateSettings = null;
		private DayOfWeekSettingsCollection dayOfWeekSettings = null;
		private OwnerRecurringDateSettingsCollection recurringDateSettings = null;

		// data binding
		private object bindingListObject = null;
		private int bindingListIndex = -1;
		private bool boundValuesDirty = false;
		private bool usedAllProperties = false;

		// serialization support
		private const string serializeKey = "Key";
		private const string serializeName = "Name";
		private const string serializeEmailAddress = "EmailAddress";
		private const string serializeToolTip = "ToolTip";
		private const string serializeVisible = "Visible";
		private const string serializeLocked = "Locked";
		private const string serializeHeaderAppearance = "HeaderAppearance";
		private const string serializeDayAppearance = "DayAppearance";
		private const string serializeAlternateMonthDayAppearance = "AlternateMonthDayAppearance";
		private const string serializeSelectedTimeSlotAppearance = "SelectedTimeSlotAppearance";
		private const string serializeOwnerSeperatorStyle = "OwnerSeperatorStyle";
		private const string serializeTimeSlotSettings = "TimeSlotSettings";
		private const string serializeTag = "Tag";

		#endregion // Private Members

		#region Constructors

		/// <summary>
		/// Creates an owner with the specified key and name.
		/// </summary>
		public Owner( string key, string name ) : base( key )
		{
			this.name = name == null ? string.Empty : name;
		}

		internal Owner( UltraCalendarInfo calendarInfo, string key, string name ) : this( key, name )
		{
			this.owningCalendarInfo = calendarInfo;
		}

		/// <summary>
		/// Creates an owner that stands for an object of the bound data source.
		/// </summary>
		internal Owner( UltraCalendarInfo calendarInfo, int listIndex, object listObject ) : base( )
		{
			this.owningCalendarInfo = calendarInfo;
			this.bindingListIndex = listIndex;
			this.bindingListObject = listObject;
			this.boundValuesDirty = true;
		}

		/// <summary>
		/// Creates the unassigned owner of a calendar.
		/// </summary>
		internal static Owner CreateUnassignedOwner( UltraCalendarInfo calendarInfo )
		{
			Owner owner = new Owner( calendarInfo, string.Empty, string.Empty );
			owner.isUnassigned = true;
			return owner;
		}

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected Owner( SerializationInfo info, StreamingContext context )
		{
			SerializationInfoEnumerator enumerator = info.GetEnumerator( );
			while ( enumerator.MoveNext( ) )
			{
				SerializationEntry entry = enumerator.Current;
				switch ( entry.Name )
				{
					case serializeKey:
						this.SetKeyHelper( (string)Utils.DeserializeProperty( entry, typeof( string ), null ), false );
						break;
					case serializeName:
						this.name = (string)Utils.DeserializeProperty( entry, typeof( string ), this.name );
						break;
					case serializeEmailAddress:
						this.emailAddress = (string)Utils.DeserializeProperty( entry, typeof( string ), this.emailAddress );
						break;
					case serializeToolTip:
						this.toolTip = (string)Utils.DeserializeProperty( entry, typeof( string ), this.toolTip );
						break;
					case serializeVisible:
						this.visible = (bool)Utils.DeserializeProperty( entry, typeof( bool ), this.visible );
						break;
					case serializeLocked:
						this.locked = (bool)Utils.DeserializeProperty( entry, typeof( bool ), this.locked );
						break;
					case serializeHeaderAppearance:
						this.headerAppearance = (AppearanceHolder)Utils.DeserializeProperty( entry, typeof( AppearanceHolder ), this.headerAppearance );
						if ( this.headerAppearance != null )
							this.headerAppearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
						break;
					case serializeDayAppearance:
						this.dayAppearance = this.DeserializeAppearance( entry, this.dayAppearance );
						break;
					case serializeAlternateMonthDayAppearance:
						this.alternateMonthDayAppearance = this.DeserializeAppearance( entry, this.alternateMonthDayAppearance );
						break;
					case serializeSelectedTimeSlotAppearance:
						this.selectedTimeSlotAppearance = this.DeserializeAppearance( entry, this.selectedTimeSlotAppearance );
						break;
					case serializeOwnerSeperatorStyle:
						this.ownerSeperatorStyle = (OwnerSeperatorStyle)Utils.DeserializeProperty( entry, typeof( OwnerSeperatorStyle ), this.ownerSeperatorStyle );
						break;
					case serializeTimeSlotSettings:
						OwnerTimeSlotSettingsSerializer settings = (OwnerTimeSlotSettingsSerializer)Utils.DeserializeProperty( entry, typeof( OwnerTimeSlotSettingsSerializer ), null );
						if ( settings != null )
						{
							this.dateSettings = settings.DateSettings;
							this.dayOfWeekSettings = settings.DayOfWeekSettings;
							this.recurringDateSettings = settings.RecurringDateSettings;
							this.HookSettings( );
						}
						break;
					case serializeTag:
						this.DeserializeTag( entry );
						break;
					default:
						Debug.Assert( false, "Invalid entry in Owner de-serialization ctor" );
						break;
				}
			}
		}

		#endregion // Constructors

		#region ISerializable

		[ SecurityPermission( SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter ) ]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			Utils.SerializeProperty( info, serializeKey, this.Key );

			if ( this.Name.Length > 0 )
				Utils.SerializeProperty( info, serializeName, this.Name );

			if ( this.EmailAddress.Length > 0 )
				Utils.SerializeProperty( info, serializeEmailAddress, this.EmailAddress );

			if ( this.toolTip.Length > 0 )
				Utils.SerializeProperty( info, serializeToolTip, this.toolTip );

			if ( this.Visible != visibleDefault )
				Utils.SerializeProperty( info, serializeVisible, this.Visible );

			if ( this.locked != lockedDefault )
				Utils.SerializeProperty( info, serializeLocked, this.locked );

			if ( this.HasHeaderAppearance )
				Utils.SerializeProperty( info, serializeHeaderAppearance, this.headerAppearance );

			if ( this.HasDayAppearance )
				Utils.SerializeProperty( info, serializeDayAppearance, this.dayAppearance );

			if ( this.HasAlternateMonthDayAppearance )
				Utils.SerializeProperty( info, serializeAlternateMonthDayAppearance, this.alternateMonthDayAppearance );

			if ( this.HasSelectedTimeSlotAppearance )
				Utils.SerializeProperty( info, serializeSelectedTimeSlotAppearance, this.selectedTimeSlotAppearance );

			if ( this.ownerSeperatorStyle != OwnerSeperatorStyle.None )
				Utils.SerializeProperty( info, serializeOwnerSeperatorStyle, this.ownerSeperatorStyle );

			if ( this.ShouldSerializeDateSettings( ) || this.ShouldSerializeDayOfWeekSettings( ) || this.ShouldSerializeRecurringDateSettings( ) )
				Utils.SerializeProperty( info, serializeTimeSlotSettings, new OwnerTimeSlotSettingsSerializer( this ) );

			this.SerializeTag( info );
		}

		#endregion // ISerializable

		#region CalendarInfo

		/// <summary>
		/// Returns the UltraCalendarInfo that the owner belongs to.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.owningCalendarInfo; }
		}

		internal void InitCalendarInfo( UltraCalendarInfo calendarInfo )
		{
			this.owningCalendarInfo = calendarInfo;

			if ( calendarInfo != null )
			{
				foreach ( AppearanceHolder holder in new AppearanceHolder[] { this.headerAppearance, this.dayAppearance, this.alternateMonthDayAppearance, this.selectedTimeSlotAppearance } )
				{
					if ( holder != null )
						holder.Collection = calendarInfo.Appearances;
				}
			}
		}

		#endregion // CalendarInfo

		#region Public Properties

		/// <summary>
		/// Returns or sets the key that identifies the owner.
		/// </summary>
		public override string Key
		{
			get
			{
				if ( this.boundValuesDirty )
					this.RefreshBoundValues( );

				return base.Key;
			}
			set
			{
				if ( this.isUnassigned )
					throw new NotSupportedException( SR.GetString( "LE_Owner_UnassignedKey" ) );

				if ( value == base.Key )
					return;

				base.Key = value;
				this.BoundPropertySet( OwnersDataBindingPropertyId.KeyMember, value );
			}
		}

		/// <summary>
		/// Sets the key without the checks of the Key property.
		/// </summary>
		internal void SetKeyHelper( string key, bool updateDataSource )
		{
			base.Key = key;

			if ( updateDataSource )
				this.BoundPropertySet( OwnersDataBindingPropertyId.KeyMember, key );
		}

		/// <summary>
		/// Returns or sets the name of the owner.
		/// </summary>
		public string Name
		{
			get
			{
				if ( this.boundValuesDirty )
					this.RefreshBoundValues( );

				return this.name;
			}
			set
			{
				if ( value == null )
					value = string.Empty;

				if ( value == this.name )
					return;

				this.name = value;
				this.BoundPropertySet( OwnersDataBindingPropertyId.NameMember, value );
				this.NotifyPropChange( PropertyIds.Name );
			}
		}

		/// <summary>
		/// Returns the name shown for the owner: its name, else its key; a fixed caption for the unassigned owner.
		/// </summary>
		[ Browsable( false ) ]
		public string NameResolved
		{
			get
			{
				string name = this.Name;
				if ( name.Length > 0 )
					return name;

				if ( this.isUnassigned )
					return SR.GetString( "Owner_Unassigned_Name" );

				return this.Key ?? string.Empty;
			}
		}

		/// <summary>
		/// Returns or sets the e-mail address of the owner.
		/// </summary>
		public string EmailAddress
		{
			get
			{
				if ( this.boundValuesDirty )
					this.RefreshBoundValues( );

				return this.emailAddress;
			}
			set
			{
				if ( value == null )
					value = string.Empty;

				if ( value == this.emailAddress )
					return;

				this.emailAddress = value;
				this.BoundPropertySet( OwnersDataBindingPropertyId.EmailAddressMember, value );
				this.NotifyPropChange( PropertyIds.EmailAddressMember );
			}
		}

		/// <summary>
		/// Returns or sets the tool tip shown for the owner.
		/// </summary>
		public string ToolTip
		{
			get { return this.toolTip; }
			set
			{
				if ( value == null )
					value = string.Empty;

				if ( value == this.toolTip )
					return;

				this.toolTip = value;
				this.NotifyPropChange( PropertyIds.ToolTip );
			}
		}

		/// <summary>
		/// Returns or sets whether the owner and its activities are shown.
		/// </summary>
		public bool Visible
		{
			get
			{
				if ( this.boundValuesDirty )
					this.RefreshBoundValues( );

				return this.visible;
			}
			set
			{
				if ( value == this.visible )
					return;

				this.visible = value;
				this.BoundPropertySet( OwnersDataBindingPropertyId.VisibleMember, value );

				if ( this.owningCalendarInfo != null && this.owningCalendarInfo.Owners != null )
					this.owningCalendarInfo.Owners.BumpVisibilityVersion( );

				this.NotifyPropChange( PropertyIds.Visible );
			}
		}

		/// <summary>
		/// Returns or sets whether the owner's activities may not be changed through the user interface.
		/// </summary>
		public bool Locked
		{
			get { return this.locked; }
			set
			{
				if ( value == this.locked )
					return;

				this.locked = value;
				this.NotifyPropChange( PropertyIds.Locked );
			}
		}

		/// <summary>
		/// Returns whether this is the calendar's unassigned owner.
		/// </summary>
		[ Browsable( false ) ]
		public bool IsUnassigned
		{
			get { return this.isUnassigned; }
		}

		/// <summary>
		/// Returns or sets the appearance of the owner's header.
		/// </summary>
		public AppearanceBase HeaderAppearance
		{
			get
			{
				if ( this.headerAppearance == null )
				{
					this.headerAppearance = new AppearanceHolder( );
					this.headerAppearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if ( this.owningCalendarInfo != null )
					this.headerAppearance.Collection = this.owningCalendarInfo.Appearances;

				return this.headerAppearance.Appearance;
			}
			set
			{
				if ( ! this.HasHeaderAppearance || value != this.headerAppearance.Appearance )
				{
					if ( this.headerAppearance == null )
					{
						this.headerAppearance = new AppearanceHolder( );
						this.headerAppearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if ( this.owningCalendarInfo != null )
						this.headerAppearance.Collection = this.owningCalendarInfo.Appearances;

					this.headerAppearance.Appearance = value;
					this.NotifyPropChange( PropertyIds.HeaderAppearance );
				}
			}
		}

		/// <summary>
		/// Returns whether a header appearance has been set, without creating one.
		/// </summary>
		[ Browsable( false ) ]
		public bool HasHeaderAppearance
		{
			get { return this.headerAppearance != null && this.headerAppearance.HasAppearance; }
		}

		/// <summary>
		/// Returns or sets the Office 2007 color scheme of the owner; null lets the calendar assign one.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public Outlook2007ColorScheme Outlook2007ColorScheme
		{
			get { return this.outlook2007ColorScheme; }
			set
			{
				if ( value == this.outlook2007ColorScheme )
					return;

				this.outlook2007ColorScheme = value;
				this.NotifyPropChange( PropertyIds.Outlook2007ColorSchemes );
			}
		}

		/// <summary>
		/// Returns the owner's color scheme, or the one of the schemes that the calendar assigns to it.
		/// </summary>
		internal Outlook2007ColorScheme GetResolvedOutlook2007ColorScheme( Outlook2007ColorSchemeCollection colorSchemes )
		{
			if ( this.outlook2007ColorScheme != null )
				return this.outlook2007ColorScheme;

			if ( this.owningCalendarInfo == null || colorSchemes == null )
				return null;

			return this.owningCalendarInfo.Outlook2007ColorSchemeManager.GetColorScheme( this, colorSchemes );
		}

		/// <summary>
		/// Returns the owner's color scheme, or the one of <paramref name="calendarLook"/>'s schemes that the calendar
		/// assigns to it.
		/// </summary>
		internal Outlook2007ColorScheme GetResolvedOutlook2007ColorScheme( UltraCalendarLook calendarLook )
		{
			return this.GetResolvedOutlook2007ColorScheme( calendarLook != null ? calendarLook.Outlook2007ColorSchemes : null );
		}

		#endregion // Public Properties

		#region Time Slot Settings

		/// <summary>
		/// Returns the settings of particular dates of the owner (working hours, work days).
		/// </summary>
		public OwnerDateSettingsCollection DateSettings
		{
			get
			{
				if ( this.dateSettings == null )
				{
					this.dateSettings = new OwnerDateSettingsCollection( this.owningCalendarInfo );
					this.dateSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.dateSettings;
			}
		}

		/// <summary>
		/// Returns the settings of the days of the week of the owner.
		/// </summary>
		public DayOfWeekSettingsCollection DayOfWeekSettings
		{
			get
			{
				if ( this.dayOfWeekSettings == null )
				{
					this.dayOfWeekSettings = new DayOfWeekSettingsCollection( this );
					this.dayOfWeekSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.dayOfWeekSettings;
			}
		}

		/// <summary>
		/// Returns the settings of the owner that recur on a pattern of dates.
		/// </summary>
		public OwnerRecurringDateSettingsCollection RecurringDateSettings
		{
			get
			{
				if ( this.recurringDateSettings == null )
				{
					this.recurringDateSettings = new OwnerRecurringDateSettingsCollection( this.owningCalendarInfo );
					this.recurringDateSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.recurringDateSettings;
			}
		}

		internal bool ShouldSerializeDateSettings( )
		{
			return this.dateSettings != null && this.dateSettings.Count > 0;
		}

		internal bool ShouldSerializeDayOfWeekSettings( )
		{
			return this.dayOfWeekSettings != null && this.dayOfWeekSettings.ShouldSerialize( );
		}

		internal bool ShouldSerializeRecurringDateSettings( )
		{
			return this.recurringDateSettings != null && this.recurringDateSettings.Count > 0;
		}

		private void HookSettings( )
		{
			if ( this.dateSettings != null )
				this.dateSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			if ( this.dayOfWeekSettings != null )
			{
				this.dayOfWeekSettings.InitOwner( this );
				this.dayOfWeekSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			if ( this.recurringDateSettings != null )
				this.recurringDateSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
		}

		#endregion // Time Slot Settings

		#region Data Binding

		internal void DirtyBoundPropertyValue( OwnersDataBindingPropertyId propId )
		{
			if ( this.bindingListObject != null )
				this.boundValuesDirty = true;
		}

		/// <summary>
		/// Reads the owner's values from its bound list object.
		/// </summary>
		private void RefreshBoundValues( )
		{
			this.boundValuesDirty = false;

			if ( this.bindingListObject == null || this.owningCalendarInfo == null )
				return;

			OwnersDataBinding binding = this.owningCalendarInfo.DataBindingsForOwners;
			object value;

			if ( this.GetBoundValue( binding, OwnersDataBindingPropertyId.AllPropertiesMember, out value ) && value is byte[] )
			{
				Owner temp = Owner.FromBytes( (byte[])value, this.owningCalendarInfo.DeserializationBinder );
				if ( temp != null )
				{
					this.InitializeFrom( temp );
					this.usedAllProperties = true;
				}
			}

			if ( this.GetBoundValue( binding, OwnersDataBindingPropertyId.KeyMember, out value ) && value != null )
				this.SetKeyHelper( value.ToString( ), false );

			if ( this.GetBoundValue( binding, OwnersDataBindingPropertyId.NameMember, out value ) )
				this.name = value == null ? string.Empty : value.ToString( );

			if ( this.GetBoundValue( binding, OwnersDataBindingPropertyId.EmailAddressMember, out value ) )
				this.emailAddress = value == null ? string.Empty : value.ToString( );

			if ( this.GetBoundValue( binding, OwnersDataBindingPropertyId.VisibleMember, out value ) && value != null )
			{
				object converted = binding.ConvertHelper( value, typeof( bool ) );
				if ( converted is bool )
					this.visible = (bool)converted;
			}
		}

		private bool GetBoundValue( OwnersDataBinding binding, OwnersDataBindingPropertyId propId, out object value )
		{
			value = null;

			PropertyDescriptor pd = binding.PropertyDescriptors[ (int)propId ];
			if ( pd == null )
				return false;

			try
			{
				value = pd.GetValue( this.bindingListObject );
			}
			catch
			{
				return false;
			}

			if ( value == DBNull.Value )
				value = null;

			return true;
		}

		/// <summary>
		/// Writes the value to the member of the bound list object, and the whole owner to the
		/// all-properties member.
		/// </summary>
		private void BoundPropertySet( OwnersDataBindingPropertyId propId, object value )
		{
			if ( this.bindingListObject == null || this.owningCalendarInfo == null )
				return;

			OwnersDataBinding binding = this.owningCalendarInfo.DataBindingsForOwners;

			binding.WireDataSource( false );
			DataBindingsBase.BeginEdit( this.bindingListObject );
			try
			{
				PropertyDescriptor pd = binding.PropertyDescriptors[ (int)propId ];
				if ( pd != null )
					DataBindingsBase.SetValueOnPropertyDescriptor( pd, this.bindingListObject, value, propId );

				PropertyDescriptor allPd = binding.PropertyDescriptors[ (int)OwnersDataBindingPropertyId.AllPropertiesMember ];
				if ( allPd != null )
					DataBindingsBase.SetValueOnPropertyDescriptor( allPd, this.bindingListObject, this.Save( ), propId );
			}
			finally
			{
				DataBindingsBase.EndEdit( this.bindingListObject );
				binding.WireDataSource( true );
			}
		}

		/// <summary>
		/// Passes a change of the owner on as a change of the bound data source's owner.
		/// </summary>
		internal void OnThisObjectChanged( PropChangeInfo propChange )
		{
			if ( this.owningCalendarInfo != null && this.owningCalendarInfo.Owners != null )
				this.owningCalendarInfo.Owners.BumpVersion( );
		}

		private void InitializeFrom( Owner source )
		{
			this.SetKeyHelper( source.Key, false );
			this.name = source.name;
			this.emailAddress = source.emailAddress;
			this.toolTip = source.toolTip;
			this.visible = source.visible;
			this.locked = source.locked;
			this.tagValue = source.tagValue;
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
			throw new NotSupportedException( );
		}

		void IDataBoundItem.DirtyPropertyCache( )
		{
			this.boundValuesDirty = true;
		}

		bool IDataBoundItem.DirtyItem( UltraCalendarInfo calendarInfo, bool checkValidity )
		{
			this.usedAllProperties = false;
			this.RefreshBoundValues( );

			if ( calendarInfo != null )
				calendarInfo.OnOwnerDataInitialized( new OwnerDataInitializedEventArgs( this ) );

			// an owner needs a key
			if ( checkValidity && ! this.usedAllProperties && string.IsNullOrEmpty( base.Key ) )
				return false;

			return true;
		}

		#endregion // Data Binding

		#region Save/Load

		/// <summary>
		/// Returns the owner's data as bytes.
		/// </summary>
		public byte[] Save( )
		{
			return ScheduleBytes.Save( this );
		}

		internal static Owner FromBytes( byte[] bytes, SerializationBinder binder )
		{
			return ScheduleBytes.FromBytes<Owner>( bytes, binder );
		}

		#endregion // Save/Load


		#region Appearance helpers

		private AppearanceHolder DeserializeAppearance( SerializationEntry entry, AppearanceHolder current )
		{
			AppearanceHolder holder = (AppearanceHolder)Utils.DeserializeProperty( entry, typeof( AppearanceHolder ), current );
			if ( holder != null )
				holder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			return holder;
		}

		private AppearanceBase GetAppearance( ref AppearanceHolder holder )
		{
			if ( holder == null )
			{
				holder = new AppearanceHolder( );
				holder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			if ( this.owningCalendarInfo != null )
				holder.Collection = this.owningCalendarInfo.Appearances;

			return holder.Appearance;
		}

		private void SetAppearance( ref AppearanceHolder holder, AppearanceBase value, PropertyIds propId )
		{
			bool hasAppearance = holder != null && holder.HasAppearance;
			if ( hasAppearance && value == holder.Appearance )
				return;

			this.GetAppearance( ref holder );
			holder.Appearance = value;
			this.NotifyPropChange( propId );
		}

		private void ResetAppearance( ref AppearanceHolder holder, PropertyIds propId )
		{
			if ( holder == null )
				return;

			holder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			holder.Reset( );
			holder = null;
			this.NotifyPropChange( propId );
		}

		#endregion // Appearance helpers

		#region DayAppearance

		/// <summary>
		/// Returns or sets the appearance of the days in the month views for this owner.
		/// </summary>
		public AppearanceBase DayAppearance
		{
			get { return this.GetAppearance( ref this.dayAppearance ); }
			set { this.SetAppearance( ref this.dayAppearance, value, PropertyIds.DayAppearance ); }
		}

		/// <summary>
		/// Returns whether a day appearance has been set, without creating one.
		/// </summary>
		[ Browsable( false ) ]
		public bool HasDayAppearance
		{
			get { return this.dayAppearance != null && this.dayAppearance.HasAppearance; }
		}

		/// <summary>
		/// Clears the day appearance.
		/// </summary>
		public void ResetDayAppearance( )
		{
			this.ResetAppearance( ref this.dayAppearance, PropertyIds.DayAppearance );
		}

		#endregion // DayAppearance

		#region AlternateMonthDayAppearance

		/// <summary>
		/// Returns or sets the appearance of this owner's days in the months flagged as alternate.
		/// It takes priority over the <see cref="DayAppearance"/>.
		/// </summary>
		public AppearanceBase AlternateMonthDayAppearance
		{
			get { return this.GetAppearance( ref this.alternateMonthDayAppearance ); }
			set { this.SetAppearance( ref this.alternateMonthDayAppearance, value, PropertyIds.AlternateMonthDayAppearance ); }
		}

		/// <summary>
		/// Returns whether an alternate month day appearance has been set, without creating one.
		/// </summary>
		[ Browsable( false ) ]
		public bool HasAlternateMonthDayAppearance
		{
			get { return this.alternateMonthDayAppearance != null && this.alternateMonthDayAppearance.HasAppearance; }
		}

		/// <summary>
		/// Clears the alternate month day appearance.
		/// </summary>
		public void ResetAlternateMonthDayAppearance( )
		{
			this.ResetAppearance( ref this.alternateMonthDayAppearance, PropertyIds.AlternateMonthDayAppearance );
		}

		#endregion // AlternateMonthDayAppearance

		#region SelectedTimeSlotAppearance

		/// <summary>
		/// Returns or sets the appearance of this owner's selected time slots in the day view.
		/// </summary>
		public AppearanceBase SelectedTimeSlotAppearance
		{
			get { return this.GetAppearance( ref this.selectedTimeSlotAppearance ); }
			set { this.SetAppearance( ref this.selectedTimeSlotAppearance, value, PropertyIds.SelectedTimeSlotAppearance ); }
		}

		/// <summary>
		/// Returns whether a selected time slot appearance has been set, without creating one.
		/// </summary>
		[ Browsable( false ) ]
		public bool HasSelectedTimeSlotAppearance
		{
			get { return this.selectedTimeSlotAppearance != null && this.selectedTimeSlotAppearance.HasAppearance; }
		}

		/// <summary>
		/// Clears the selected time slot appearance.
		/// </summary>
		public void ResetSelectedTimeSlotAppearance( )
		{
			this.ResetAppearance( ref this.selectedTimeSlotAppearance, PropertyIds.SelectedTimeSlotAppearance );
		}

		#endregion // SelectedTimeSlotAppearance

		#region OwnerSeperatorStyle

		/// <summary>
		/// Returns or sets on which edge of the owner's column the day view draws a separating strip.
		/// </summary>
		public OwnerSeperatorStyle OwnerSeperatorStyle
		{
			get { return this.ownerSeperatorStyle; }
			set
			{
				if ( ! Enum.IsDefined( typeof( OwnerSeperatorStyle ), value ) )
					throw new InvalidEnumArgumentException( "OwnerSeperatorStyle", (int)value, typeof( OwnerSeperatorStyle ) );

				if ( value != this.ownerSeperatorStyle )
				{
					this.ownerSeperatorStyle = value;
					this.NotifyPropChange( PropertyIds.OwnerSeperatorStyle );
				}
			}
		}

		#endregion // OwnerSeperatorStyle

		#region ListOfColorsByTimeSlot

		/// <summary>
		/// The background color of each of the owner's time slots, by slot index, as the day view
		/// obtained them; Color.Transparent marks a slot whose color is not known yet.
		/// </summary>
		internal List<Color> ListOfColorsByTimeSlot
		{
			get
			{
				if ( this.listOfColorsByTimeSlot == null )
					this.listOfColorsByTimeSlot = new List<Color>( );

				return this.listOfColorsByTimeSlot;
			}
		}

		#endregion // ListOfColorsByTimeSlot

		#region IsInWorkingHours

		/// <summary>
		/// Returns whether the time slot on the date lies in the owner's working hours, with the
		/// owner's settings taking precedence over the calendar's.
		/// </summary>
		internal bool IsInWorkingHours( TimeSlot timeSlot, DateTime date )
		{
			if ( timeSlot == null || this.owningCalendarInfo == null )
				return false;

			return this.owningCalendarInfo.IsInWorkingHours( date.Date, timeSlot.StartTime.TimeOfDay, timeSlot.EndTime.TimeOfDay, this );
		}

		#endregion // IsInWorkingHours

		#region ResolveTimeSlotAppearance

		/// <summary>
		/// Merges the owner's appearances for a time slot of the day view on the date.
		/// </summary>
		internal void ResolveTimeSlotAppearance( TimeSlot timeSlot, DateTime date, bool workingHour, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			if ( timeSlot == null )
				return;

			this.ResolveTimeSlotAppearance( timeSlot.StartTime.TimeOfDay, timeSlot.EndTime.TimeOfDay, date, timeSlot, workingHour, ref appearance, ref requestedProps, true );
		}

		/// <summary>
		/// Merges the owner's appearances for the time span of the date.
		/// </summary>
		internal void ResolveTimeSlotAppearance( TimeSpan timeSlotStart, TimeSpan timeSlotEnd, DateTime date, TimeSlot timeSlot, bool workingHour, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.ResolveTimeSlotAppearance( timeSlotStart, timeSlotEnd, date, timeSlot, workingHour, ref appearance, ref requestedProps, true );
		}

		/// <summary>
		/// Merges the owner's appearances for the time span of the date: the time range
		/// appearances of the owner's settings for that date first, then those of its recurring
		/// date settings, then those of its settings for the day of the week; the first to set a
		/// property wins. With <paramref name="resolveTimeRanges"/> false (a whole day) nothing is
		/// merged. Whether the span is a working one (<paramref name="workingHour"/>) does not
		/// change which ranges apply; the caller merges its own working and non-working
		/// appearances after these.
		/// </summary>
		internal void ResolveTimeSlotAppearance( TimeSpan timeSlotStart, TimeSpan timeSlotEnd, DateTime date, TimeSlot timeSlot, bool workingHour, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool resolveTimeRanges )
		{
			if ( requestedProps == AppearancePropFlags.Empty )
				return;

			// The time range appearances belong to times of the day; a whole day takes none of them.
			if ( ! resolveTimeRanges )
				return;

			// a slot that ends at midnight ends at the end of the day
			if ( timeSlotEnd <= timeSlotStart && timeSlotEnd == TimeSpan.Zero )
				timeSlotEnd = TimeSpan.FromDays( 1 );

			DateTime day = date.Date;

			if ( this.ShouldSerializeDateSettings( ) )
			{
				OwnerDateSettings dateSettings = this.DateSettings[ day ];
				if ( dateSettings != null )
				{
					TimeSpan start = timeSlotStart, end = timeSlotEnd;
					dateSettings.ResolveTimeSlotAppearance( ref start, ref end, ref appearance, ref requestedProps );
				}
			}

			if ( this.ShouldSerializeRecurringDateSettings( ) )
			{
				TimeSpan start = timeSlotStart, end = timeSlotEnd;
				OwnerRecurringDateSettingsCollection.ResolveTimeSlotAppearance( this.RecurringDateSettings.GetDateSettings( day ), ref start, ref end, ref appearance, ref requestedProps );
			}

			if ( this.ShouldSerializeDayOfWeekSettings( ) )
			{
				DayOfWeekSettings dayOfWeekSettings = this.DayOfWeekSettings[ day.DayOfWeek ];
				if ( dayOfWeekSettings != null )
				{
					TimeSpan start = timeSlotStart, end = timeSlotEnd;
					dayOfWeekSettings.ResolveTimeSlotAppearance( ref start, ref end, ref appearance, ref requestedProps );
				}
			}
		}

		#endregion // ResolveTimeSlotAppearance

		#region OnSubObjectPropChanged

		/// <summary>
		/// Passes on a change of the owner's settings or appearance.
		/// </summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			if ( propChange.Source == this.headerAppearance )
				this.NotifyPropChange( PropertyIds.HeaderAppearance, propChange );
			else if ( propChange.Source == this.dayAppearance )
				this.NotifyPropChange( PropertyIds.DayAppearance, propChange );
			else if ( propChange.Source == this.alternateMonthDayAppearance )
				this.NotifyPropChange( PropertyIds.AlternateMonthDayAppearance, propChange );
			else if ( propChange.Source == this.selectedTimeSlotAppearance )
				this.NotifyPropChange( PropertyIds.SelectedTimeSlotAppearance, propChange );
			else if ( propChange.Source == this.dayOfWeekSettings )
				this.NotifyPropChange( PropertyIds.DaysOfWeek, propChange );
			else
				this.NotifyPropChange( PropertyIds.DateSettings, propChange );
		}

		#endregion // OnSubObjectPropChanged

		#region ToString

		/// <summary>
		/// Returns the name shown for the owner.
		/// </summary>
		public override string ToString( )
		{
			return this.NameResolved;
		}

		#endregion // ToString
	}

	#endregion // Owner
}
