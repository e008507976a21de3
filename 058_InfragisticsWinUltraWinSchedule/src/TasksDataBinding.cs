using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Shared;



namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Controls how tasks are associated with a <see cref="TasksCollection"/> for a <see cref="UltraCalendarInfo"/>.
	/// </summary>
	[TypeConverter( typeof( System.ComponentModel.ExpandableObjectConverter ) )]
    [InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView")]
	public class TasksDataBinding : DataBindingsBase
	{
		private TasksAdapter tasksAdapter = null;

		#region Private Members

		private string dateTimeFormatString = null;
		private IFormatProvider dateTimeFormatInfo = null;

		private DateSerializationMode dateSerializationMode = DateSerializationMode.SerializeDatesAsLocalTime;
		private DateDeserializationMode dateDeserializationMode = DateDeserializationMode.Default;

		#endregion // Private Members		

		#region Constructor

		/// <summary>
		/// The value 13 passed to the base is the number of slots in PropertyNames and
		/// PropertyDescriptors, which are indexed by (int)TasksDataBindingPropertyIds.
		/// </summary>
		internal TasksDataBinding( UltraCalendarInfo calendarInfo )
			: base( calendarInfo, 13 )
		{
		}

		#endregion Constructor

		#region Base Class Overrides

		#region ItemList

		internal override DataBoundItemsBase ItemList
		{
			get
			{
				// The adapter is created on first use and kept afterwards, so FullSynchronization
				// can read its pending list later.
				if ( this.tasksAdapter == null )
					this.tasksAdapter = new TasksAdapter( this.OwnerCalendarInfo.Tasks );

				return this.tasksAdapter;
			}
		}

		#endregion // ItemList

		#region ItemPropertyDescriptorCreator

		/// <summary>
		/// Binding a bare item type through a property descriptor is not supported here, so this
		/// always throws.
		/// </summary>
		protected override PropertyDescriptor ItemPropertyDescriptorCreator( Type type, string name )
		{
			throw new Exception( SR.GetString( "LE_AppointmentsDataBinding_CannotBind" ) );
		}

		#endregion // ItemPropertyDescriptorCreator

		#region DataBoundItemCreator
	
		/// <summary>
		/// Wraps one row of the data source in a Task. The item counts as valid only if dirtying it
		/// against the calendar reports success.
		/// </summary>
		internal override IDataBoundItem DataBoundItemCreator( int listIndex, object listObject, out bool isValidItem )
		{
			Task newTask = new Task( listIndex, listObject );

			IDataBoundItem newDataBoundItem = newTask;
			isValidItem = newDataBoundItem.DirtyItem( this.OwnerCalendarInfo, true );

			return newDataBoundItem;
		}

		#endregion // DataBoundItemCreator

		#region OnDataSourceRemoved


		/// <summary>
		/// Once the source is detached, every task that was loaded from it is removed from the
		/// calendar.
		/// </summary>
		internal protected override void OnDataSourceRemoved( )
		{
			UltraCalendarInfo calendarInfo = this.OwnerCalendarInfo;
			if ( calendarInfo != null )
				calendarInfo.Tasks.Clear( TasksCollection.Notification.All, false, false );
		}

		#endregion // OnDataSourceRemoved

		#region FullSynchronization
		
		/// <summary>
		/// Rebuilds the task hierarchy from the data source. The base pass only collects tasks into
		/// the pending list, and this method then places each one under its parent, or at the root
		/// when it has no parent ID.
		/// </summary>
		protected override void FullSynchronization( IList itemList, IList boundList )
		{
			UltraCalendarInfo calendarInfo = this.OwnerCalendarInfo;
			TasksCollection tasks = null != calendarInfo ? calendarInfo.Tasks : null;
			if ( null == tasks )
				return;

			// Tasks left in the pending list by an earlier pass are dropped first, so that each
			// task from this pass is inserted only once.
			Dictionary<Guid, Task> pendingSyncList = null != this.tasksAdapter ? this.tasksAdapter.PendingSyncList : null;
			if ( null != pendingSyncList && 0 < pendingSyncList.Count )
				pendingSyncList.Clear( );


			base.FullSynchronization( itemList, boundList );
			// The list is read again after the base pass, because the adapter creates it lazily on
			// the first Add_FullSynchronization and it may still have been null above.
			pendingSyncList = null != this.tasksAdapter ? this.tasksAdapter.PendingSyncList : null;
			if ( null != pendingSyncList )
			{
				Dictionary<Guid, Task>.ValueCollection taskValues = pendingSyncList.Values;
				foreach ( Task task in taskValues )
				{
					Task testTask = null;
					TasksCollection parentCollection = null;
					// A null parent ID and an empty Guid both mean the task belongs at the root.
					// Any other ID must be the ID of another task that arrived in this same pass.
					Guid? parentTaskId = task.GetParentTaskId( calendarInfo );
					if ( null != parentTaskId && !parentTaskId.Value.Equals( Guid.Empty ) )
					{
						// A parent is found only when it is in the pending list, so a child whose
						// parent is missing from the source is never inserted.
						if ( pendingSyncList.TryGetValue( parentTaskId.Value, out testTask ) )
							parentCollection = testTask.Tasks;
						else
							System.Diagnostics.Debug.Fail( "Bad parent task ID, unexpected." );
					}
					else
						parentCollection = tasks;

					// Tasks are inserted in the dictionary's enumeration order. A child can
					// therefore be appended to its parent's Tasks before that parent has been
					// placed itself.
					if ( null != parentCollection )
						parentCollection.InsertHelper( -1, task, TasksCollection.Notification.All, false );
				}
			}

			// The flat ID table and the dependencies are rebuilt once all tasks are placed,
			// starting from an empty table, because both need the finished hierarchy.
			Dictionary<Guid, Task> emptyTable = new Dictionary<Guid, Task>( 0 );
			tasks.InitializeFlatTaskTable( ref emptyTable );
			tasks.InitializeTaskDependencies( emptyTable );
		}

		#endregion // FullSynchronization

		#endregion // Base Class Overrides

		#region Public Properties

		#region TasksCollection

		internal TasksCollection TasksCollection
		{
			get
			{
				return this.OwnerCalendarInfo.Tasks;
			}
		}		

		#endregion TasksCollection



		#region AllPropertiesMember
		/// <summary>
		/// The member of the object, collection, or table to bind to a tasks all properties data. Instance of the <see cref="Task"/> class.
		/// </summary>
		[
		DefaultValue( (string)null ),
		Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof( System.Drawing.Design.UITypeEditor ) ),
		LocalizedCategory( "LC_Data" ),
		LocalizedDescription( "TasksDataBinding_AllPropertiesMember" )
		]
		public string AllPropertiesMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.AllPropertiesMember );
			}
			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.AllPropertiesMember );
			}
		}
		#endregion

		#region StartDateTimeMember

		/// <summary>
		/// The member of the object, collection, or table to bind to a tasks start property. Of type <see cref="DateTime"/>.
		/// </summary>
		/// <remarks>
		/// <para class="body"><b>Required.</b>, The field specified must contain a value of type <see cref="DateTime"/> and must be set.</para>
		/// </remarks>
		[
		DefaultValue( (string)null ),
		Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof( System.Drawing.Design.UITypeEditor ) ),
		LocalizedCategory( "LC_Data" ),
		LocalizedDescription( "TasksDataBinding_StartDateTimeMember" )
		]
		public string StartDateTimeMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.StartDateTimeMember );
			}
			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.StartDateTimeMember );
			}
		}

		#endregion // StartDateTimeMember

		#region ConstraintMember

		/// <summary>
		/// The member of the object, collection, or table to bind to a tasks Constraint property. Of type <see cref="TaskConstraint"/>.
		/// </summary>
		/// <remarks>
		/// <para class="body">If this field is not set, then the <see cref="TaskConstraint"/> defaults to 
		/// <see cref="TaskConstraint.AsSoonAsPossible"/>.</para>
		/// </remarks>
		[
		DefaultValue( (string)null ),
		Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof( System.Drawing.Design.UITypeEditor ) ),
		LocalizedCategory( "LC_Data" ),
		LocalizedDescription( "TasksDataBinding_ConstraintMember" )
		]
		public string ConstraintMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.ConstraintMember );
			}
			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.ConstraintMember );
			}
		}

		#endregion // ConstraintMember

		#region ConstraintDateTimeMember

		/// <summary>
		/// The member of the object, collection, or table to bind to a tasks ConstraintDateTime property. Of type <see cref="DateTime"/>.
		/// </summary>
		[
		DefaultValue( (string)null ),
		Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof( System.Drawing.Design.UITypeEditor ) ),
		LocalizedCategory( "LC_Data" ),
		LocalizedDescription( "TasksDataBinding_ConstraintDateTimeMember" )
		]
		public string ConstraintDateTimeMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.ConstraintDateTimeMember );
			}
			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.ConstraintDateTimeMember );
			}
		}

		#endregion // ConstraintDateTimeMember

		#region DeadlineMember

		/// <summary>
		/// The member of the object, collection, or table to bind to a tasks Deadline property. Of type <see cref="DateTime"/>.
		/// </summary>
		[
		DefaultValue( (string)null ),
		Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof( System.Drawing.Design.UITypeEditor ) ),
		LocalizedCategory( "LC_Data" ),
		LocalizedDescription( "TasksDataBinding_DeadlineMember" )
		]
		public string DeadlineMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.DeadlineMember );
			}
			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.DeadlineMember );
			}
		}

		#endregion // DeadlineMember

		#region MilestoneMember

		/// <summary>
		/// The member of the object, collection, or table to bind to a tasks Milestone property. Of type <see cref="Boolean"/>.
		/// </summary>
		[
		DefaultValue( (string)null ),
		Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof( System.Drawing.Design.UITypeEditor ) ),
		LocalizedCategory( "LC_Data" ),
		LocalizedDescription( "TasksDataBinding_MilestoneMember" )
		]
		public string MilestoneMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.MilestoneMember );
			}
			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.MilestoneMember );
			}
		}

		#endregion // MilestoneMember

		#region NotesMember

		/// <summary>
		/// The member of the object, collection, or table to bind to a tasks Notes property. Of type <see cref="string"/>.
		/// </summary>
		[
		DefaultValue( (string)null ),
		Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof( System.Drawing.Design.UITypeEditor ) ),
		LocalizedCategory( "LC_Data" ),
		LocalizedDescription( "TasksDataBinding_NotesMember" )
		]
		public string NotesMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.NotesMember );
			}
			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.NotesMember );
			}
		}

		#endregion // NotesMember

		#region PercentCompleteMember

		/// <summary>
		/// The member of the object, collection, or table to bind to a tasks percent complete property. Of type <see cref="float"/>.
		/// </summary>
		[
		DefaultValue( (string)null ),
		Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof( System.Drawing.Design.UITypeEditor ) ),
		LocalizedCategory( "LC_Data" ),
		LocalizedDescription( "TasksDataBinding_PercentCompleteMember" )
		]
		public string PercentCompleteMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.PercentCompleteMember );
			}
			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.PercentCompleteMember );
			}
		}

		#endregion // PercentCompleteMember

		#region NameMember

		/// <summary>
		/// The member of the object, collection, or table to bind to a tasks name. Of type <see cref="string"/>.
		/// </summary>
		/// <remarks>
		/// <para class="body"><b>Required.</b>, The field specified must contain a value of type <see cref="string"/> and must be set.</para>
		/// </remarks>
		[
		DefaultValue( (string)null ),
		Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof( System.Drawing.Design.UITypeEditor ) ),
		LocalizedCategory( "LC_Data" ),
		LocalizedDescription( "TasksDataBinding_NameMember" )
		]
		public string NameMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.NameMember );
			}
			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.NameMember );
			}
		}

		#endregion // NameMember

		#region IdMember

		/// <summary>
		/// The member of the object, collection, or table to bind to a tasks Id. Of type <see cref="Guid"/>.
		/// </summary>
		[
		DefaultValue( (string)null ),
		Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof( System.Drawing.Design.UITypeEditor ) ),
		LocalizedCategory( "LC_Data" ),
		LocalizedDescription( "TasksDataBinding_IdMember" )
		]
		public string IdMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.IdMember );
			}
			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.IdMember );
			}
		}

		#endregion // IdMember

		#region ParentTaskIdMember

		/// <summary>
		/// The member of the object, collection, or table to bind to a tasks Parent Task Id. Of type <see cref="Guid"/>.
		/// </summary>
		[
		DefaultValue( (string)null ),
		Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof( System.Drawing.Design.UITypeEditor ) ),
		LocalizedCategory( "LC_Data" ),
		LocalizedDescription( "TasksDataBinding_ParentTaskIdMember" )
		]
		public string ParentTaskIdMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.ParentTaskIdMember );
			}
			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.ParentTaskIdMember );
			}
		}

		#endregion // ParentTaskIdMember

		#region ProjectKeyMember

		/// <summary>
		/// The member of the object, collection, or table to bind to a tasks ProjectKey. Of type <see cref="string"/>.
		/// </summary>
		[
		DefaultValue( (string)null ),
		Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof( System.Drawing.Design.UITypeEditor ) ),
		LocalizedCategory( "LC_Data" ),
		LocalizedDescription( "TasksDataBinding_ProjectKeyMember" )
		]
		public string ProjectKeyMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.ProjectKeyMember );
			}
			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.ProjectKeyMember );
			}
		}

		#endregion // ProjectKeyMember

		#region DurationMember

		/// <summary>
		/// The member of the object, collection, or table to bind to a tasks Duration property. Of type <see cref="TimeSpan"/>.
		/// </summary>
		/// <remarks>
		/// <para class="body"><b>Required.</b>, The field specified must contain a value of type <see cref="TimeSpan"/> and must be set.</para>
		/// </remarks>
		[
		DefaultValue( (string)null ),
		Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof( System.Drawing.Design.UITypeEditor ) ),
		LocalizedCategory( "LC_Data" ),
		LocalizedDescription( "TasksDataBinding_DurationMember" )
		]
		public string DurationMember
		{
			get
			{
				return this.GetPropertyName( TasksDataBindingPropertyIds.DurationMember );
			}
			set
			{
				this.SetPropertyName( value, TasksDataBindingPropertyIds.DurationMember );
			}
		}
		#endregion // DurationMember


		/// <summary>
		/// Specifies how DateTime values of serialized objects are written into their serialized form.
		/// </summary>
		/// <value>
		/// <para class="body">The DateSerializationMode indicates to UltraCalendar whether it should serialize dates
		/// using their universal time representation or as local time.</para>
		/// <para class="body">For example, if DateSerializationMode is set to SerializeDatesAsUniversalTime, then datetime values of serialized Tasks will 
		/// be serialized properly. The .NET framework will serialize datetimes respecting timezone information. If SerializeDatesAsLocalTime is used,
		/// datetime objects will be written into their serialized format using local time values. These local time values are written out using whatever timezone
		/// information is on the current machine. If these objects are then saved to a database and are later deserialized on a machine that may not have the same
		/// timezone as that which serialized them, problems may occur. If the local time zone is "easter standard time" (-05:00) for example, a DateTime object could
		/// be "3/1/2003, 14:00:00". This object is serialized into the database table as "3/1/2003, 14:00:00". For the sake of this example, if this datetime object is deserialized
		/// in "pacific standard time" (-08:00), it thinks that the datetime object's time is in pacific standard time and so the object when it's viewed reads "3/1/2003, 11:00:00" which
		/// is the incorrect  time as the datetime object was in easter standard time. If these dates are serialized using their universal time representation, explicit timezone info
		/// is written out and so DateTime objects would be appropriately created according to easter standard time and thus read "3/1/2003, 11:00:00".</para>
		/// <para class="body">The property is set to SerializeDatesAsLocalTime by default.</para>
		/// </value>
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "TasksDataBinding_DateSerializationMode" )]
		public virtual DateSerializationMode DateSerializationMode
		{
			get
			{
				return this.dateSerializationMode;
			}
			set
			{
				if ( value != this.dateSerializationMode )
				{
					this.dateSerializationMode = value;
					NotifyPropChange( PropertyIds.DateSerializationMode );
				}
			}
		}

		/// <summary>
		/// Returns true if the property is not set to its default value.
		/// </summary>
		protected bool ShouldSerializeDateSerializationMode( )
		{
			return DateSerializationMode.SerializeDatesAsLocalTime != this.DateSerializationMode;
		}

		/// <summary>
		/// Resets the object's property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetDateSerializationMode( )
		{
			this.DateSerializationMode = DateSerializationMode.SerializeDatesAsLocalTime;
		}


		#region DateDeserializationMode

		/// <summary>
		/// Specifies how DateTime values of deserialized objects are read into UltraCalendar.
		/// </summary>
		/// <value>
		/// <para class="body">The DateDeserializationMode indicates to UltraCalendar how it should treat DateTime deserialized values.</para>
		/// <para class="body"><b>Default:</b> When default is set, DateTime values are deserialized according to what their built-in serialized representation is telling us.</para>
		/// <para class="body"><b>AssumeDatesAsLocalTime and DateKind.Utc:</b> When AssumeDatesAsLocalTime is set, and the deserialized DateTime object has been stored as UTC (and
		/// thus the DateTime objects DateTimeKind is DateTimeKind.Utc), the deserialized DateTime object will be updated/converted to LocalTime.
		/// </para>
		/// <para class="body"><b>AssumeDatesAsLocalTime and DateKind.Unspecified:</b> When AssumeDatesAsLocalTime is set, and the DateTime object has been stored as Unspecified
		/// (and thus the deserialized DateTime object's DateTimeKind is DateTimeKind.Unspecified), the deserialized DateTime object will be updated to LocalTime.
		/// <br>As an aside, if the deserialized DateTime object's DateTimeKind is DateTimeKind.Local, this setting has no effect as the DateTime object is already considered to be in Local Time.</br></para>
		/// <para class="body"><b>AssumeDatesAsUniversalTime and DateKind.Utc:</b> When AssumeDatesAsUniversalTime is set, and the deserialized DateTime object has been stored as UTC (and
		/// thus the DateTime objects DateTimeKind is DateTimeKind.Utc), the deserialized DateTime object will be updated/converted to universal time.
		/// </para>
		/// <para class="body"><b>AssumeDatesAsUniversalTime and DateKind.Unspecified:</b> When AssumeDatesAsUniversalTime is set, and the DateTime object has been stored as Unspecified
		/// (and thus the deserialized DateTime object's DateTimeKind is DateTimeKind.Unspecified), the deserialized DateTime object will be updated to Utc.
		/// <br>As an aside, if the deserialized DateTime object's DateTimeKind is DateTimeKind.Local, this setting will consider the DateTime kind to also be Utc and will not update the DateTime object's representation.</br></para>
		/// </value>
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "TasksDataBinding_DateDeserializationMode" )]
		public DateDeserializationMode DateDeserializationMode
		{
			get
			{
				return this.dateDeserializationMode;
			}
			set
			{
				if ( value != this.dateDeserializationMode )
				{
					this.dateDeserializationMode = value;
					NotifyPropChange( PropertyIds.DateDeserializationMode );
				}
			}
		}

		/// <summary>
		/// Returns true if the property is not set to its default value.
		/// </summary>
		protected bool ShouldSerializeDateDeserializationMode( )
		{
			return DateDeserializationMode.Default != this.DateDeserializationMode;
		}

		/// <summary>
		/// Resets the object's property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetDateDeserializationMode( )
		{
			this.DateDeserializationMode = DateDeserializationMode.Default;
		}

		#endregion // DateDeserializationMode

		#region DateTimeFormatString
		/// <summary>
		/// Gets or sets the string that specifies how DateTime values get converted to string values.
		/// </summary>
		/// <returns>A string value that specifies how DateTime values are converted to string values.</returns>
		/// <seealso cref="DateTimeFormatInfo"/>
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "TasksDataBinding_DateTimeFormatString" )]
		public virtual string DateTimeFormatString
		{
			get
			{
				return this.dateTimeFormatString;
			}
			set
			{
				if ( value != this.dateTimeFormatString )
				{
					this.dateTimeFormatString = value;
					NotifyPropChange( PropertyIds.DateTimeFormatString );
				}
			}
		}

		/// <summary>
		/// Returns true if the property is not set to its default value.
		/// </summary>
		protected bool ShouldSerializeDateTimeFormatString( )
		{
			return null != this.DateTimeFormatString;
		}

		/// <summary>
		/// Resets the object's property to its default value.
		/// </summary>
		/// <seealso cref="ShouldSerializeDateTimeFormatInfo"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetDateTimeFormatString( )
		{
			this.DateTimeFormatString = null;
		}
		#endregion DateTimeFormatString

		#region DateTimeFormatInfo
		/// <summary>
		/// Gets or sets the value of the IFormatProvider that represents information about a specific language and country.
		/// </summary>
		/// <returns>A IFormatProvider value that represents information about a specific language and country.</returns>
		/// <seealso cref="DateTimeFormatString"/>
		[LocalizedCategory( "LC_Data" )]
		[LocalizedDescription( "TasksDataBinding_DateTimeFormatInfo" )]
		public virtual IFormatProvider DateTimeFormatInfo
		{
			get
			{
				return this.dateTimeFormatInfo;
			}
			set
			{
				if ( value != this.dateTimeFormatInfo )
				{
					this.dateTimeFormatInfo = value;
					NotifyPropChange( PropertyIds.DateTimeFormatInfo );
				}
			}
		}

		/// <summary>
		/// Returns true if the property is not set to its default value.
		/// </summary>
		protected bool ShouldSerializeDateTimeFormatInfo( )
		{
			return null != this.DateTimeFormatInfo;
		}

		/// <summary>
		/// Resets the object's property to its default value.
		/// </summary>
		/// <seealso cref="ShouldSerializeDateTimeFormatString"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetDateTimeFormatInfo( )
		{
			this.DateTimeFormatInfo = null;
		}

		#endregion DateTimeFormatInfo



		#endregion Public Properties

		#region Private Properties

		#region IsMemberPropertySet

		/// <summary>
		/// True when at least one member name is set. Null and empty names count as unset.
		/// </summary>
		private bool IsMemberPropertySet
		{
			get
			{
				string[] propertyNames = this.PropertyNames;

				int count = propertyNames == null ? 0 : propertyNames.Length;

				for ( int i = 0; i < count; i++ )
				{
					if ( !String.IsNullOrEmpty( propertyNames[i] ) )
						return true;
				}

				return false;
			}
		}

		#endregion // IsMemberPropertySet

		#endregion Private Properties

		#region Private Methods

		#region IsRequired

		/// <summary>
		/// Name, start and duration are the only required members. A null value in any of them
		/// raises TaskDataError in BoundPropertyGet.
		/// </summary>
		internal bool IsRequired( TasksDataBindingPropertyIds propId )
		{
			switch ( propId )
			{
				case TasksDataBindingPropertyIds.NameMember:
				case TasksDataBindingPropertyIds.StartDateTimeMember:
				case TasksDataBindingPropertyIds.DurationMember:
					return true;
				default:
					return false;
			}
		}

		#endregion // IsRequired

		#region GetPropertyName

		/// <summary>
		/// The enum value is used directly as an index, so its values must stay within the array
		/// size passed to the base constructor.
		/// </summary>
		private string GetPropertyName( TasksDataBindingPropertyIds propId )
		{
			return this.PropertyNames[ (int)propId ];
		}

		#endregion // GetPropertyName

		#region SetPropertyName

		/// <summary>
		/// The incoming name is stripped before it is compared. The comparison ignores case, so
		/// changing only the case of a name does nothing.
		/// </summary>
		private void SetPropertyName( string name, TasksDataBindingPropertyIds propId )
		{
			string propName = DataBindingUtils.StripMember( name );
			string prevValue = this.PropertyNames[(int)propId];
			if ( !string.Equals( propName, prevValue, StringComparison.InvariantCultureIgnoreCase ) )
			{
				// Cached task values only need invalidating when a previous mapping existed. The
				// first assignment of a member cannot leave stale values behind.
				bool needsDirty = !String.IsNullOrEmpty( prevValue );
				this.PropertyNames[ (int)propId ] = propName;
				this.InitializePropertyDescriptors( );

				if ( needsDirty && null != this.OwnerCalendarInfo )
				{
					TasksCollection tasksInCalendar = this.OwnerCalendarInfo.Tasks;
					// Only the root tasks are dirtied here. Tasks nested under a summary task are
					// not visited.
					for ( int i = 0; i < tasksInCalendar.Count; i++ )
					{
						if ( 0 == i )
							System.Diagnostics.Debug.Fail( "This only hits the root tasks, we need to iterate a flattened out list here." );

						Task task = tasksInCalendar[i];
						task.DirtyBoundPropertyValue( propId );
					}
				}

				this.NotifyPropChange( propId );
			}
		}

		#endregion // SetPropertyName

		#region FromBoundPropId
		
		/// <summary>
		/// Maps a binding member ID to the matching task property ID. IdMember has no case, so it
		/// falls through to None.
		/// </summary>
		internal static TaskBoundPropertyIds FromBoundPropId( TasksDataBindingPropertyIds propId )
		{
			switch ( propId )
			{
				case TasksDataBindingPropertyIds.AllPropertiesMember:
					return TaskBoundPropertyIds.All;
				case TasksDataBindingPropertyIds.DurationMember:
					return TaskBoundPropertyIds.Duration;
				case TasksDataBindingPropertyIds.NameMember:
					return TaskBoundPropertyIds.Name;
				case TasksDataBindingPropertyIds.StartDateTimeMember:
					return TaskBoundPropertyIds.StartDateTime;
				case TasksDataBindingPropertyIds.ParentTaskIdMember:
					return TaskBoundPropertyIds.ParentTaskId;
				case TasksDataBindingPropertyIds.ProjectKeyMember:
					return TaskBoundPropertyIds.ProjectKey;
				case TasksDataBindingPropertyIds.ConstraintMember:					
					return TaskBoundPropertyIds.Constraint;
				case TasksDataBindingPropertyIds.ConstraintDateTimeMember:					
					return TaskBoundPropertyIds.ConstraintDateTime;
				case TasksDataBindingPropertyIds.DeadlineMember:					
					return TaskBoundPropertyIds.Deadline;
				case TasksDataBindingPropertyIds.MilestoneMember:					
					return TaskBoundPropertyIds.Milestone;
				case TasksDataBindingPropertyIds.NotesMember:					
					return TaskBoundPropertyIds.Notes;
				case TasksDataBindingPropertyIds.PercentCompleteMember:					
					return TaskBoundPropertyIds.PercentComplete;
			}

			System.Diagnostics.Debug.Fail( "Unrecognized constant in FromBoundPropId" );
			return TaskBoundPropertyIds.None;			
		}
		#endregion // FromBoundPropId

		#region BoundPropertyGet

		/// <summary>
		/// Reads one member from the task's list object and converts it. DBNull is returned in
		/// value whenever the member is unmapped, there is no binding list, or the read throws.
		/// </summary>
		internal bool BoundPropertyGet( Task task, TasksDataBindingPropertyIds propId, out object value )
		{
			value = DBNull.Value;

			if ( null == this.BindingList )
				return false;

			IDataBoundItem dataBoundItem = task;
			object listObject = null != dataBoundItem ? dataBoundItem.ListObject : null;

			UltraCalendarInfo calendarInfo = this.OwnerCalendarInfo;

			PropertyDescriptor property = this.PropertyDescriptors[(int)propId];

			if ( null == property )
				return false;

			object resValue = null;

			try
			{
				// An exception from the getter is swallowed and reported as a failed read, so one
				// bad row does not stop the binding.
				resValue = property.GetValue( listObject );
			}
			catch ( System.Exception )
			{
				// ignore
				return false;
			}

			if ( null == resValue || DBNull.Value == resValue )
			{
				// A missing value in a required member is reported only when the task did not load
				// from AllPropertiesMember, because in that case the blob supplies the values.
				if ( !task.usedAllProperties &&
					this.IsRequired( propId ) )
				{
					string message = SR.GetString( "TasksDataBinding_TaskDataError_DialogMessage" );

					// Raise an event at this point.
					//
					TaskDataErrorEventArgs args = new TaskDataErrorEventArgs( task, propId, this.ShowErrorMessageBox,
						this.PropertyNames[(int)propId], resValue, message );
					this.OwnerCalendarInfo.OnTaskDataError( args );
					if ( args.ShowMessageBox )
					{
						// The message box is shown at most once. ShowErrorMessageBox is cleared as
						// soon as it has been displayed, and a handler can suppress it through
						// args.ShowMessageBox.
						this.ShowErrorMessageBox = false;
						Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show( message, SR.GetString( "TasksDataBinding_TaskDataError_DialogTitle" ) );
					}
				}
			}

			// Conversion still runs on a null value, but it returns false and leaves value as
			// DBNull.
			return this.Convert( resValue, propId, out value );
		}

		#endregion // BoundPropertyGet

		#region Convert

		/// <summary>
		/// Converts a raw source value to the type the task expects. A null or DBNull input always
		/// gives false and DBNull.
		/// </summary>
		internal bool Convert( object rawValue, TasksDataBindingPropertyIds propId, out object value )
		{
			value = DBNull.Value;
			bool isValid = false;

			// Culture is always null here, so only formatString and formatInfo affect the
			// conversion.
			System.Globalization.CultureInfo culture = null;

			string formatString = this.DateTimeFormatString;
			IFormatProvider formatInfo = this.DateTimeFormatInfo;

			if ( DBNull.Value != rawValue && null != rawValue )
			{
				switch ( propId )
				{
					case TasksDataBindingPropertyIds.StartDateTimeMember:
					{
						// The start, constraint and deadline dates go through the serialization
						// and deserialization modes.
						value = ConvertDateTimeHelper( rawValue, this.DateSerializationMode, this.DateDeserializationMode, formatString, formatInfo );
						isValid = value is DateTime;
						break;
					}
					case TasksDataBindingPropertyIds.DurationMember:
					{
						value = DataBindingUtils.DataBindConvert( rawValue, typeof( System.TimeSpan ),
							culture, formatString, formatInfo, out isValid );

						break;
					}
					case TasksDataBindingPropertyIds.NameMember:
					{
						value = DataBindingUtils.DataBindConvert( rawValue, typeof( string ),
							culture, formatString, formatInfo, out isValid );

						break;
					}
					case TasksDataBindingPropertyIds.ProjectKeyMember:
					{
						value = DataBindingUtils.DataBindConvert( rawValue, typeof( string ),
							culture, formatString, formatInfo, out isValid );

						break;
					}
					case TasksDataBindingPropertyIds.ParentTaskIdMember:
					case TasksDataBindingPropertyIds.IdMember:
					{
						value = DataBindingUtils.DataBindConvert( rawValue, typeof( Guid ),
							culture, formatString, formatInfo, out isValid );

						break;
					}

					case TasksDataBindingPropertyIds.ConstraintMember:
					{
						object dbVal = DataBindingUtils.DataBindConvert( rawValue, typeof( int ),
							culture, formatString, formatInfo, out isValid );

						// An unconvertible value or an undefined enum number falls back to
						// AsSoonAsPossible. For example, 99 becomes AsSoonAsPossible, and isValid
						// keeps the result of the int conversion.
						value = ( isValid && dbVal is int && Enum.IsDefined( typeof( TaskConstraint ), dbVal ) )
							? (TaskConstraint)(int)dbVal : TaskConstraint.AsSoonAsPossible;
						break;
					}
					case TasksDataBindingPropertyIds.ConstraintDateTimeMember:
					{
						value = ConvertDateTimeHelper( rawValue, this.DateSerializationMode, this.DateDeserializationMode, formatString, formatInfo );
						isValid = value is DateTime;

						break;
					}
					case TasksDataBindingPropertyIds.DeadlineMember:
					{
						value = ConvertDateTimeHelper( rawValue, this.DateSerializationMode, this.DateDeserializationMode, formatString, formatInfo );
						isValid = value is DateTime;

						break;
					}
					case TasksDataBindingPropertyIds.MilestoneMember:
					{
						value = DataBindingUtils.DataBindConvert( rawValue, typeof( bool ),
							culture, formatString, formatInfo, out isValid );

						break;
					}
					case TasksDataBindingPropertyIds.NotesMember:
					{
						value = DataBindingUtils.DataBindConvert( rawValue, typeof( string ),
							culture, formatString, formatInfo, out isValid );

						break;
					}
					case TasksDataBindingPropertyIds.PercentCompleteMember:
					{
						value = DataBindingUtils.DataBindConvert( rawValue, typeof( float ),
							culture, formatString, formatInfo, out isValid );

						break;
					}
					case TasksDataBindingPropertyIds.AllPropertiesMember:
					{
						// This member holds a whole serialized Task as a byte array. Any other
						// type gives null and is treated as invalid.
						byte[] bytes = rawValue as byte[];
						value = null != bytes ? Task.FromBytes( bytes ) : null;
						isValid = value is Task;
						break;
					}
				}
			}

			return isValid;
		}

		#endregion // Convert

		#region BoundPropertySet

		/// <summary>
		/// Writes one value back to the task's list object. It returns false for a disposed task,
		/// an unbound row, an unmapped member, or a setter that throws.
		/// </summary>
		internal bool BoundPropertySet( Task task, TasksDataBindingPropertyIds propId, object value )
		{
			if ( null == task || task.Disposed )
				return false;

			IDataBoundItem dataBoundItem = task;
			object listObject = dataBoundItem.ListObject;

			if ( null == listObject )
				return false;
			
			PropertyDescriptor property = this.PropertyDescriptors[ (int)propId ];

			if ( null != property )
			{
				// Change notifications are unwired during the write, so the source's change event
				// does not reload the task being edited.
				this.WireDataSource( false );

				DataBindingsBase.BeginEdit( listObject );

				try
				{
					// write the converted value out based on the DateSerializationMode.
					if ( DateSerializationMode.SerializeDatesAsUniversalTime == this.DateSerializationMode
						&& value is DateTime )
						value = ((DateTime)value).ToUniversalTime( );

					// Null is written as DBNull so that database-backed columns accept it.
					if ( null == value )
						value = DBNull.Value;

                    try
                    {
                        property.SetValue(listObject, value);
                    }
                    catch (System.Exception )
                    {
                        // A failed write returns false. EndEdit and WireDataSource(true) in the
                        // finally block still run.
                        return false;
                    }
				}
				finally
				{
					DataBindingsBase.EndEdit( listObject );
					this.WireDataSource( true );
				}

				return true;
			}

			return false;
		}

		#endregion // BoundPropertySet

		#endregion Private Methods

		/// <summary>
		/// Returns true if the object should be serialized
		/// </summary>
		public override bool ShouldSerialize( )
		{
			return this.IsMemberPropertySet 
				|| this.ShouldSerializeDateSerializationMode( )
				|| this.ShouldSerializeDateDeserializationMode( )
				|| this.ShouldSerializeDateTimeFormatInfo( )
				|| this.ShouldSerializeDateTimeFormatString( )
				|| base.ShouldSerialize( );
		}

		/// <summary>
		/// Resets the object's property to its default value.
		/// </summary>
		public override void Reset( )
		{
			this.ResetDateSerializationMode( );
			this.ResetDateDeserializationMode( );
			this.ResetDateTimeFormatString( );
			this.ResetDateTimeFormatInfo( );
			base.Reset( );
		}

		#region SaveTask

		/// <summary>
		/// Serializes the task for AllPropertiesMember. UTC mode marks dates as Utc, and every
		/// other mode marks them as Unspecified.
		/// </summary>
		internal byte[] SaveTask( Task task )
		{
			TasksDataBindingStreamingContext context = new TasksDataBindingStreamingContext ( this.DateSerializationMode == DateSerializationMode.SerializeDatesAsUniversalTime ? DateTimeKind.Utc : DateTimeKind.Unspecified, true );
			return task.Save( context );
		}

		#endregion // SaveTask

		#region Nested Members

		/// <summary>
		/// Presents the task tree to the binding base as one flat list, in pre-order: each parent
		/// comes before its children.
		/// </summary>
		private class TasksAdapter : DataBoundItemsBase
		{
			#region Private Members

			private RootTasksCollection tasks = null;
			private List<Task> flatList = null;
			private Dictionary<Guid, Task> pendingSyncList = null;

			#endregion // Private Members

			#region Constructor

			public TasksAdapter( RootTasksCollection tasks )
			{
				this.tasks = tasks;
			}

			#endregion Constructor

			#region Landing Spot

			#region FlatList

			/// <summary>
			/// Built lazily. Every mutating member sets it back to null so it is rebuilt from the
			/// current tree.
			/// </summary>
			private List<Task> FlatList
			{
				get
				{
					if ( null == this.flatList )
					{
						this.flatList = new List<Task>( );
						PopulateFlatList( this.tasks, this.flatList );
					}

					return this.flatList;
				}
			}

			#endregion // FlatList

			#region PopulateFlatList

			private static void PopulateFlatList( TasksCollection tasks, List<Task> list )
			{
				for ( int i = 0, count = tasks.Count; i < count; i++ )
				{
					Task task = tasks[i];
					list.Add( task );

					// Only summary tasks are descended into. Children of a task that is not a
					// summary are left out of the flat list.
					if ( task.IsSummary )
						PopulateFlatList( task.Tasks, list );
				}
			}

			#endregion // PopulateFlatList

			#region DirtyList
			
			/// <summary>
			/// Tells the controller to enumerate the underlying list again.
			/// </summary>
			public override void DirtyList(bool dirtyEveryItem)
			{
				if ( dirtyEveryItem )
				{
					this.flatList = null;
					// A full dirty drops the cached order and marks every task dirty before
					// notifying listeners.
					this.tasks.DirtyAllTasks( false );
				}

				this.tasks.OnDataSourceChanged( null );
				this.tasks.NotifyPropChange( PropertyIds.Tasks );
			}

			#endregion DirtyList

			#region Clear

			public override void Clear( )
			{
				this.flatList = null;
				this.tasks.Clear( TasksCollection.Notification.All, false, false );				
			}

			#endregion Clear

			#region Add

			public override int Add( object value )
			{
				this.flatList = null;
				// The returned position is the root count before insertion. It can differ from the
				// item's index in the flat list once summary tasks have children.
				int position = this.tasks.Count;				
				this.tasks.InsertHelper( -1, value as Task, TasksCollection.Notification.All, false );
				return position;
			}

			#endregion Add

			#region Count

			public override int Count
			{
				get
				{
					return this.FlatList.Count;
				}
			}

			#endregion Count

			#region RemoveAt

			public override void RemoveAt( int index )
			{
				this.flatList = null;
				// The index goes to the root collection, while Count and the indexer use the flat
				// list, so the two agree only when there is no nesting.
				this.tasks.RemoveHelper( index, TasksCollection.Notification.All, false, false );
			}

			#endregion RemoveAt

			#region this[ int ]

			public override object this[ int index ]
			{
				get
				{
					return this.FlatList[index];
				}
			}

			#endregion this[ int ]

			#region GetEnumerator

			public override IEnumerator GetEnumerator( )
			{
				IEnumerable enumerable = this.FlatList;
				return enumerable.GetEnumerator( );
			}
			#endregion //GetEnumerator

			#region Add_FullSynchronization

			/// <summary>
			/// Tasks are only collected here and are placed in the tree afterwards by
			/// FullSynchronization. A duplicate Id throws from Dictionary.Add.
			/// </summary>
			internal override void Add_FullSynchronization( object value )
			{
				if ( null == this.pendingSyncList )
					this.pendingSyncList = new Dictionary<Guid, Task>( );

				Task testTask = value as Task;
				this.pendingSyncList.Add( testTask.Id, testTask );
			}

			internal Dictionary<Guid, Task> PendingSyncList
			{
				get
				{
					return this.pendingSyncList;
				}
			}

			#endregion // Add_FullSynchronization

			#endregion // Landing Spot
		}

		#endregion // Nested Members
	}

	/// <summary>
	/// Passed to Task.Save to say which DateTimeKind to stamp on dates and that the output goes to
	/// the data source.
	/// </summary>
	internal class TasksDataBindingStreamingContext
	{
		internal DateTimeKind DateSerializationMode;

		internal bool SerializingToDataSource;

		internal TasksDataBindingStreamingContext ( DateTimeKind dateSerializationMode, bool serializingToDataSource )
		{
			this.DateSerializationMode = dateSerializationMode;
			this.SerializingToDataSource = serializingToDataSource;
		}
	}
}
