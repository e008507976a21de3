using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
	#region Note

	/// <summary>
	/// A note: a text kept for a date, and for an owner.
	/// </summary>
	[Serializable]
	public partial class Note : ActivityBase, ISerializable, IDataBoundItem
	{
		#region Constants

		/// <summary>
		/// The smallest width of a note while its text is edited.
		/// </summary>
		internal const int EDIT_MODE_RECT_WIDTH = 120;

		/// <summary>
		/// The smallest height of a note while its text is edited.
		/// </summary>
		internal const int EDIT_MODE_RECT_HEIGHT = 60;

		/// <summary>
		/// The longest description shown in a note's tool tip.
		/// </summary>
		internal const int MAX_TOOLTIPTEXT_LENGTH = 255;

		#endregion // Constants

		#region Private Members

		private UltraCalendarInfo owningCalendarInfo = null;
		private DateTime date = DateTime.Today;
		private string description = string.Empty;
		private string ownerKey = null;
		private Owner owner = null;
		private bool locked = false;
		private bool visible = true;
		private object dataKey = null;
		private AppearanceHolder appearance = null;
		private int originalIndex = 0;

		// data binding
		private object bindingListObject = null;
		private int bindingListIndex = -1;
		private bool boundValuesDirty = false;

		// serialization support
		private const string serializeDate = "Date";
		private const string serializeDescription = "Description";
		private const string serializeOwnerKey = "OwnerKey";
		private const string serializeLocked = "Locked";
		private const string serializeVisible = "Visible";
		private const string serializeAppearance = "Appearance";
		private const string serializeTag = "Tag";

		#endregion // Private Members

		#region Constructors

		/// <summary>
		/// Creates a note for the date, with the description, for the owner (null for the unassigned owner).
		/// </summary>
		public Note( DateTime date, string description, Owner owner )
		{
			this.date = date.Date;
			this.description = description == null ? string.Empty : description;
			this.owner = owner;
			this.ownerKey = owner == null || owner.IsUnassigned ? null : owner.Key;
		}

		/// <summary>
		/// Creates a note that stands for an object of the bound data source.
		/// </summary>
		internal Note( UltraCalendarInfo calendarInfo, int listIndex, object listObject )
		{
			this.owningCalendarInfo = calendarInfo;
			this.bindingListIndex = listIndex;
			this.bindingListObject = listObject;
			this.boundValuesDirty = true;
		}

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected Note( SerializationInfo info, StreamingContext context )
		{
			SerializationInfoEnumerator enumerator = info.GetEnumerator( );
			while ( enumerator.MoveNext( ) )
			{
				SerializationEntry entry = enumerator.Current;
				switch ( entry.Name )
				{
					case serializeDate:
						this.date = (DateTime)Utils.DeserializeProperty( entry, typeof( DateTime ), this.date );
						break;
					case serializeDescription:
						this.description = (string)Utils.DeserializeProperty( entry, typeof( string ), this.description );
						break;
					case serializeOwnerKey:
						this.ownerKey = (string)Utils.DeserializeProperty( entry, typeof( string ), this.ownerKey );
						break;
					case serializeLocked:
						this.locked = (bool)Utils.DeserializeProperty( entry, typeof( bool ), this.locked );
						break;
					case serializeVisible:
						this.visible = (bool)Utils.DeserializeProperty( entry, typeof( bool ), this.visible );
						break;
					case serializeAppearance:
						this.appearance = (AppearanceHolder)Utils.DeserializeProperty( entry, typeof( AppearanceHolder ), this.appearance );
						if ( this.appearance != null )
							this.appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
						break;
					case serializeTag:
						this.DeserializeTag( entry );
						break;
					default:
						Debug.Assert( false, "Invalid entry in Note de-serialization ctor" );
						break;
				}
			}
		}

		#endregion // Constructors

		#region ISerializable

		[ SecurityPermission( SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter ) ]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			Utils.SerializeProperty( info, serializeDate, this.Date );

			if ( this.Description.Length > 0 )
				Utils.SerializeProperty( info, serializeDescription, this.Description );

			string key = this.OwnerKey;
			if ( ! string.IsNullOrEmpty( key ) )
				Utils.SerializeProperty( info, serializeOwnerKey, key );

			if ( this.locked )
				Utils.SerializeProperty( info, serializeLocked, true );

			if ( ! this.visible )
				Utils.SerializeProperty( info, serializeVisible, false );

			if ( this.HasAppearance )
				Utils.SerializeProperty( info, serializeAppearance, this.appearance );

			this.SerializeTag( info );
		}

		#endregion // ISerializable

		#region CalendarInfo

		/// <summary>
		/// Returns the UltraCalendarInfo that the note belongs to.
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
				if ( this.owner != null && ! this.owner.IsUnassigned )
					this.ownerKey = this.owner.Key;

				this.owner = null;

				if ( this.appearance != null )
					this.appearance.Collection = calendarInfo.Appearances;
			}
		}

		#endregion // CalendarInfo

		#region Public Properties

		/// <summary>
		/// Returns or sets the date of the note.
		/// </summary>
		public DateTime Date
		{
			get
			{
				if ( this.boundValuesDirty )
					this.RefreshBoundValues( );

				return this.date;
			}
			set
			{
				value = value.Date;
				if ( value == this.Date )
					return;

				this.date = value;
				this.BoundPropertySet( NotesDataBindingPropertyId.DateMember, value );
				this.NotifyPropChange( PropertyIds.Date );
			}
		}

		/// <summary>
		/// Returns the <see cref="Day"/> of the note's date, or null when the note belongs to no
		/// calendar.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public Day Day
		{
			get
			{
				if ( this.owningCalendarInfo == null )
					return null;

				return this.owningCalendarInfo.GetDay( this.Date, true );
			}
		}

		/// <summary>
		/// Returns or sets the text of the note.
		/// </summary>
		public new string Description
		{
			get
			{
				if ( this.boundValuesDirty )
					this.RefreshBoundValues( );

				return this.description;
			}
			set
			{
				if ( value == null )
					value = string.Empty;

				if ( value == this.Description )
					return;

				this.description = value;
				this.BoundPropertySet( NotesDataBindingPropertyId.DescriptionMember, value );
				this.NotifyPropChange( PropertyIds.LongDescription );
			}
		}

		/// <summary>
		/// Returns whether the text of the note has more than one line.
		/// </summary>
		internal bool IsDescriptionMultiline
		{
			get { return this.Description.IndexOf( '\n' ) >= 0; }
		}

		/// <summary>
		/// Returns or sets the key of the note's owner; null or empty for the unassigned owner.
		/// </summary>
		public string OwnerKey
		{
			get
			{
				if ( this.boundValuesDirty )
					this.RefreshBoundValues( );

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

				this.ownerKey = value;
				if ( this.owningCalendarInfo != null )
					this.owner = null;

				this.BoundPropertySet( NotesDataBindingPropertyId.OwnerKeyMember, value );
				this.NotifyPropChange( PropertyIds.Owner );
			}
		}

		/// <summary>
		/// Returns or sets whether the note may not be changed through the user interface.
		/// </summary>
		public bool Locked
		{
			get { return this.locked; }
			set
			{
				if ( value == this.locked )
					return;

				this.locked = value;
				this.BoundPropertySet( NotesDataBindingPropertyId.AllPropertiesMember, null );
				this.NotifyPropChange( PropertyIds.Locked );
			}
		}

		/// <summary>
		/// Returns whether the note is locked, by itself or through its owner.
		/// </summary>
		[ Browsable( false ) ]
		public bool LockedResolved
		{
			get
			{
				Owner owner = this.Owner;
				return this.locked || ( owner != null && owner.Locked );
			}
		}

		internal override bool IsLocked
		{
			get { return this.LockedResolved; }
		}

		/// <summary>
		/// Returns or sets the key of the note's record in the bound data source.
		/// </summary>
		[ Browsable( false ) ]
		public object DataKey
		{
			get
			{
				if ( this.boundValuesDirty )
					this.RefreshBoundValues( );

				return this.dataKey;
			}
			set
			{
				if ( object.Equals( value, this.dataKey ) )
					return;

				this.dataKey = value;
				this.BoundPropertySet( NotesDataBindingPropertyId.DataKeyMember, value );
			}
		}

		/// <summary>
		/// Returns or sets whether the note is selected.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public override bool Selected
		{
			get { return this.IsSelected; }
			set
			{
				if ( this.owningCalendarInfo == null || value == this.IsSelected )
					return;

				if ( value )
					this.owningCalendarInfo.SelectedNotes.Add( this );
				else
					this.owningCalendarInfo.SelectedNotes.Remove( this );
			}
		}

		/// <summary>
		/// Returns or sets the appearance of the note.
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

				if ( this.owningCalendarInfo != null )
					this.appearance.Collection = this.owningCalendarInfo.Appearances;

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

					if ( this.owningCalendarInfo != null )
						this.appearance.Collection = this.owningCalendarInfo.Appearances;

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

		#endregion // Public Properties

		#region Internal Members

		internal int OriginalIndex
		{
			get { return this.originalIndex; }
			set { this.originalIndex = value; }
		}

		/// <summary>
		/// Returns whether the note belongs to the owner.
		/// </summary>
		internal bool IsAssociatedWithOwner( Owner owner )
		{
			Owner noteOwner = this.Owner;
			if ( owner == null || owner.IsUnassigned )
				return noteOwner == null || noteOwner.IsUnassigned;

			return noteOwner == owner;
		}

		/// <summary>
		/// Returns a copy of the note, with the same owner, that belongs to no calendar.
		/// </summary>
		public Note Clone( )
		{
			Note clone = new Note( this.Date, this.Description, this.owner );
			clone.ownerKey = this.OwnerKey;
			clone.locked = this.locked;
			clone.visible = this.visible;
			clone.tagValue = this.tagValue;

			if ( this.HasAppearance )
			{
				clone.appearance = new AppearanceHolder( );
				if ( this.owningCalendarInfo != null )
					clone.appearance.Collection = this.owningCalendarInfo.Appearances;
				clone.appearance.Appearance = this.appearance.Appearance;
			}

			return clone;
		}

		#endregion // Internal Members

		#region ActivityBase Members

		/// <summary>
		/// Returns the start of the note's date.
		/// </summary>
		public override DateTime Start
		{
			get { return this.Date; }
		}

		/// <summary>
		/// Returns the end of the note's date.
		/// </summary>
		public override DateTime End
		{
			get { return this.Date.AddDays( 1 ).AddTicks( -1 ); }
		}

		/// <summary>
		/// Returns or sets the owner of the note; the unassigned owner when it has none.
		/// </summary>
		public override Owner Owner
		{
			get
			{
				if ( this.owningCalendarInfo == null )
					return this.owner;

				string key = this.OwnerKey;
				OwnersCollection owners = this.owningCalendarInfo.Owners;
				if ( ! string.IsNullOrEmpty( key ) && owners.Exists( key ) )
					return owners[ key ];

				return owners.UnassignedOwner;
			}
			set
			{
				if ( this.owningCalendarInfo == null )
					this.owner = value;

				this.OwnerKey = value == null || value.IsUnassigned ? null : value.Key;
			}
		}

		/// <summary>
		/// Returns the text of the note.
		/// </summary>
		public override string Text
		{
			get { return this.Description; }
		}

		internal override int SortWeight
		{
			get { return 1; }
		}

		internal override SelectedActivitiesCollectionBase GetSelectionCollection( UltraCalendarInfo calendarInfo )
		{
			return calendarInfo != null ? calendarInfo.SelectedNotes : null;
		}

		/// <summary>
		/// Returns or sets whether the note is shown.
		/// </summary>
		public override bool Visible
		{
			get { return this.visible; }
			set
			{
				if ( value == this.visible )
					return;

				this.visible = value;
				this.BoundPropertySet( NotesDataBindingPropertyId.AllPropertiesMember, null );
				this.NotifyPropChange( PropertyIds.Visible );
			}
		}

		/// <summary>
		/// Returns whether the note is shown, taking its owner's visibility into account.
		/// </summary>
		public override bool VisibleResolved
		{
			get
			{
				if ( ! this.visible )
					return false;

				Owner owner = this.Owner;
				return owner == null || owner.Visible;
			}
		}

		internal override ActivityTypeEnum ActivityType
		{
			get { return ActivityTypeEnum.Note; }
		}

		/// <summary>
		/// Returns whether the note is in the calendar's selected notes.
		/// </summary>
		public override bool IsSelected
		{
			get
			{
				return this.owningCalendarInfo != null && this.owningCalendarInfo.SelectedNotes.Exists( this );
			}
		}

		#endregion // ActivityBase Members

		#region Data Binding

		private void RefreshBoundValues( )
		{
			this.boundValuesDirty = false;

			if ( this.bindingListObject == null || this.owningCalendarInfo == null )
				return;

			NotesDataBinding binding = this.owningCalendarInfo.DataBindingsForNotes;
			object value;

			if ( this.GetBoundValue( binding, NotesDataBindingPropertyId.AllPropertiesMember, out value ) && value is byte[] )
			{
				Note temp = Note.FromBytes( (byte[])value, this.owningCalendarInfo.DeserializationBinder );
				if ( temp != null )
				{
					this.date = temp.date;
					this.description = temp.description;
					this.ownerKey = temp.ownerKey;
					this.locked = temp.locked;
					this.visible = temp.visible;
					this.tagValue = temp.tagValue;
				}
			}

			if ( this.GetBoundValue( binding, NotesDataBindingPropertyId.DateMember, out value ) && value != null )
			{
				object converted = binding.ConvertDateTimeHelper( value, binding.DateMembersSerializationMode, binding.DateMembersDeserializationMode );
				if ( converted is DateTime )
					this.date = ( (DateTime)converted ).Date;
			}

			if ( this.GetBoundValue( binding, NotesDataBindingPropertyId.DescriptionMember, out value ) )
				this.description = value == null ? string.Empty : value.ToString( );

			if ( this.GetBoundValue( binding, NotesDataBindingPropertyId.OwnerKeyMember, out value ) )
				this.ownerKey = value == null ? null : value.ToString( );

			if ( this.GetBoundValue( binding, NotesDataBindingPropertyId.DataKeyMember, out value ) )
				this.dataKey = value;
		}

		private bool GetBoundValue( NotesDataBinding binding, NotesDataBindingPropertyId propId, out object value )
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

		private void BoundPropertySet( NotesDataBindingPropertyId propId, object value )
		{
			if ( this.bindingListObject == null || this.owningCalendarInfo == null )
				return;

			NotesDataBinding binding = this.owningCalendarInfo.DataBindingsForNotes;

			binding.WireDataSource( false );
			DataBindingsBase.BeginEdit( this.bindingListObject );
			try
			{
				if ( propId != NotesDataBindingPropertyId.AllPropertiesMember )
				{
					PropertyDescriptor pd = binding.PropertyDescriptors[ (int)propId ];
					if ( pd != null )
					{
						if ( value is DateTime && binding.DateMembersSerializationMode == DateSerializationMode.SerializeDatesAsUniversalTime )
							value = ( (DateTime)value ).ToUniversalTime( );

						DataBindingsBase.SetValueOnPropertyDescriptor( pd, this.bindingListObject, value, propId );
					}
				}

				PropertyDescriptor allPd = binding.PropertyDescriptors[ (int)NotesDataBindingPropertyId.AllPropertiesMember ];
				if ( allPd != null )
					DataBindingsBase.SetValueOnPropertyDescriptor( allPd, this.bindingListObject, this.Save( ), propId );
			}
			finally
			{
				DataBindingsBase.EndEdit( this.bindingListObject );
				binding.WireDataSource( true );
			}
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
			return this.Clone( );
		}

		void IDataBoundItem.DirtyPropertyCache( )
		{
			this.boundValuesDirty = true;
		}

		bool IDataBoundItem.DirtyItem( UltraCalendarInfo calendarInfo, bool checkValidity )
		{
			this.RefreshBoundValues( );

			if ( calendarInfo != null )
				calendarInfo.OnNoteDataInitialized( new NoteDataInitializedEventArgs( this ) );

			// a note needs a date
			if ( checkValidity && calendarInfo != null )
			{
				object value;
				NotesDataBinding binding = calendarInfo.DataBindingsForNotes;
				if ( binding.PropertyDescriptors[ (int)NotesDataBindingPropertyId.AllPropertiesMember ] == null &&
					( ! this.GetBoundValue( binding, NotesDataBindingPropertyId.DateMember, out value ) || value == null ) )
					return false;
			}

			return true;
		}

		#endregion // Data Binding

		#region Save/Load

		/// <summary>
		/// Returns the note's data as bytes.
		/// </summary>
		public byte[] Save( )
		{
			return ScheduleBytes.Save( this );
		}

		internal static Note FromBytes( byte[] bytes, SerializationBinder binder )
		{
			return ScheduleBytes.FromBytes<Note>( bytes, binder );
		}

		#endregion // Save/Load

		#region OnSubObjectPropChanged

		/// <summary>
		/// Passes on a change of the note's appearance.
		/// </summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( PropertyIds.Appearance, propChange );
		}

		#endregion // OnSubObjectPropChanged

		#region ToString

		/// <summary>
		/// Returns the date and text of the note.
		/// </summary>
		public override string ToString( )
		{
			return this.Date.ToShortDateString( ) + ": " + this.Description;
		}

		#endregion // ToString
	}

	#endregion // Note
}
