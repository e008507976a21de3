/*
 * Models a schedule project that holds a start date, a name, a key, a Guid id that is generated on
 * first read, and a tag, and can mirror a row of a bound data source. When the project is bound,
 * each getter checks a per-property dirty bit and pulls a fresh value through ProjectsDataBinding
 * before it returns the stored field. Changes raised by the project go back to the source in
 * OnObjectPropChanged unless suppressDataSourceUpdate is set. The task list and the calculated
 * date range are cached, and changes to the start date, to task times, to the task list or to the
 * collection membership invalidate them. Save and FromBytes round-trip the state through
 * GetObjectData and the serialization constructor, and DirtyItem uses that byte blob to refill a
 * bound project. UnassignedProject is a subclass with a fixed key that collects tasks belonging to
 * no project.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Design;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Permissions;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinSchedule.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region Project Class

	/// <summary>
	/// The object that describes a Project
	/// </summary>
	[InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView")]
	[Serializable()]
	public class Project : KeyedSubObjectBase, ISerializable, IDataBoundItem
	{
		/// <summary>
		/// Stores the arguments straight into fields, so no change notification or data source
		/// write happens. parentCollection may be null, and then CalendarInfo is null and every
		/// bound-value lookup is skipped.
		/// </summary>
		internal Project( ProjectsCollection parentCollection, string name, DateTime startDate ) 
		{
			this.parentCollection = parentCollection;
			this.name = name;
			this.startDate = startDate;
		}

		/// <summary>
		/// Constructs a Project
		/// </summary>
		public Project( ) : this( null, null, DateTime.Today ) { }

		#region Data

		/// <summary>
		/// The only route to the calendar, the data bindings and the project task table, so a
		/// project outside any collection reads plain fields only.
		/// </summary>
		private ProjectsCollection parentCollection = null;

		/// <summary>
		/// DateTime.MinValue counts as unset, so ShouldSerializeStartDate and GetObjectData leave
		/// it out.
		/// </summary>
		private DateTime startDate = DateTime.MinValue;
		/// <summary>
		/// Null until Id is first read, which then creates and stores a Guid. Deserializing
		/// Guid.Empty sets it back to null.
		/// </summary>
		private Guid? id = null;
        private string name = String.Empty;

		/// <summary>
		/// Created on first access of Tasks. HasTasksCollectionBeenCreated and
		/// OnTasksCollectionChanged test it without forcing creation.
		/// </summary>
		private ReadOnlyTasksCollection tasks = null;

		/// <summary>
		/// Calculated range cache. GetRange trusts it only when both halves are set, and DirtyRange
		/// clears both together.
		/// </summary>
		private DateTime? cachedCalculatedStart = null;
		private DateTime? cachedCalculatedEnd = null;

		#endregion Data

		#region Properties

		#region CalendarInfo

		internal UltraCalendarInfo CalendarInfo
		{
			get { return this.parentCollection != null ? this.parentCollection.CalendarInfo : null; }
		}

		#endregion // CalendarInfo

		#region Id

		/// <summary>
		/// Returns the Id of the Project.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public Guid Id
		{
			get
			{
				UltraCalendarInfo calendarInfo = this.CalendarInfo;
				ProjectsDataBinding bindingInfo = (calendarInfo != null) ?
					calendarInfo.DataBindingsForProjects : null;

				// If we are bound, and our value is dirty, get it from the BLO
				//
				if (bindingInfo != null && bindingInfo.BindingList != null)
				{
					object value = DBNull.Value;
					// The field is replaced only when the dirty bit is set and the read from the
					// bound item succeeds. The bit is then cleared, so later reads use the field
					// until DirtyItem or DirtyPropertyCache marks it again.
					if (IsBoundPropertyValueDirty(ProjectBoundPropertyIds.Id) &&
						bindingInfo.BoundPropertyGet(this, ProjectsDataBindingPropertyIds.IdMember, out value))
					{
						// The value is no longer dirty
						//
						CleanBoundPropertyValue(ProjectBoundPropertyIds.Id);

                        this.id = (System.Guid)value;
					}
				}

				// If there's no id set yet on the project, then generate one for it.
				if (this.id == null)
					this.id = Guid.NewGuid();

				// The Guid is generated once and stored, so repeated reads return the same value.
				// Two new unbound projects therefore get different ids and are unequal under
				// Equals.
				return (Guid)this.id;
			}
			internal set
			{
                // Assigns the field only, with none of the change notification or data source
                // write-back that the other setters trigger.
                this.id = value;
			}
		}

		#endregion // Id

		#region IsUnassigned

        /// <summary>
        /// Indicates wheter this is an Unassigned Project
        /// </summary>
		[ Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public virtual bool IsUnassigned
        {
			// Always false here. UnassignedProject returns true, which picks a different default
			// Name, forces ShouldSerialize to true and skips Key on deserialization.
			get { return false; }
		}

		#endregion

		#region Key

		
		/// <summary>
		/// Returns or sets the unique identifier for the Project
		/// </summary>
        public override string Key
        {
            get
            {
                UltraCalendarInfo calendarInfo = this.CalendarInfo;
                ProjectsDataBinding bindingInfo = (calendarInfo != null) ?
                    calendarInfo.DataBindingsForProjects : null;

                // If we are bound, and our value is dirty, get it from the BLO
                //
                if (bindingInfo != null && bindingInfo.BindingList != null)
                {
                    object value = DBNull.Value;
                    if (IsBoundPropertyValueDirty(ProjectBoundPropertyIds.Key) &&
                        bindingInfo.BoundPropertyGet(this, ProjectsDataBindingPropertyIds.KeyMember, out value))
                    {
                        // The value is no longer dirty
                        //
                        CleanBoundPropertyValue(ProjectBoundPropertyIds.Key);

                        // Goes through the setter rather than the field, so a changed bound key
                        // also marks every project task collection in the parent dirty.
                        this.Key = (string)value;
                    }
                }

				string key = base.Key;
				// An empty stored key falls back to the Id text, so this getter never returns an
				// empty string. A project with no key reads as its Guid in hyphenated form.
				return ! string.IsNullOrEmpty( key ) ? key : this.Id.ToString( );
            }
            set
            {
                if ( value != base.Key )
                {
					base.Key = value;

					// After a key change, every project task collection in the parent is marked
					// dirty. A project outside any collection skips this step.
					if (parentCollection != null)
						parentCollection.DirtyAllProjectTasksCollections(true);
                }
            }
        }

		/// <summary>
		/// Returns true if the key has been set
		/// </summary>
		/// <returns></returns>
        public override bool ShouldSerializeKey()
        {
            // Reads base.Key rather than Key, so the Id fallback does not count as a set key.
            string key = base.Key;
            return ! string.IsNullOrEmpty( key );
        }

		#endregion Key

        #region Name
        /// <summary>
        /// Returns or sets the name of the Project.
        /// </summary>
        public string Name
        {
            get
            {
                UltraCalendarInfo calendarInfo = this.CalendarInfo;
                ProjectsDataBinding bindingInfo = (calendarInfo != null) ?
                    calendarInfo.DataBindingsForProjects : null;

                // If we are bound, and our value is dirty, get it from the BLO
                //
                if (bindingInfo != null && bindingInfo.BindingList != null)
                {
                    object value = DBNull.Value;
                    if (IsBoundPropertyValueDirty(ProjectBoundPropertyIds.Name) &&
                        bindingInfo.BoundPropertyGet(this, ProjectsDataBindingPropertyIds.NameMember, out value))
                    {
                        // The value is no longer dirty
                        //
                        CleanBoundPropertyValue(ProjectBoundPropertyIds.Name);

                        this.name = (string)value;
                    }
                }

                // An empty stored name is never returned. The getter substitutes a localized
                // default string and picks the unassigned variant when IsUnassigned is true.
                // ShouldSerializeName still looks only at the raw field.
                return ! string.IsNullOrEmpty( this.name ) ? 
                    this.name : 
                    this.IsUnassigned ? SR.GetString( "UnassignedProject_DefaultName" ) : SR.GetString( "Project_DefaultName" );
            }
            set
            {
                // Setting the value the property already holds does nothing. Only a real change
                // raises the Name notification.
                if ( this.name != value )
                {
                    this.name = value;

                    this.NotifyPropChange( PropertyIds.Name );
                }
            }
        }
		
		#endregion // Name

        #region ShouldSerializeName

        /// <summary>
        /// Returns true if the Name should be serialized
        /// </summary>
        /// <returns>Returns true if the name is non-null and not empty</returns>
        protected internal bool ShouldSerializeName()
        {
            // True only for a non-empty stored name, so the localized default shown by the getter
            // is never serialized.
            return null != this.name && !string.IsNullOrEmpty( this.name );
        }
		#endregion //ShouldSerializeName

        #region ResetName
        /// <summary>
        /// Resets the name to its default value
        /// </summary>
        protected void ResetName()
        {
			// Goes through the setter, so clearing a non-empty name raises a Name notification,
			// and afterwards the getter shows the default string.
			this.Name = null;
        }
		#endregion //ResetName

		#region ParentCollection

		internal ProjectsCollection ParentCollection
		{
			get { return this.parentCollection; }
			set { this.parentCollection = value; }
		}

		#endregion // ParentCollection

		#region StartDate

		/// <summary>
		/// Returns or sets the start date of the Project.
		/// </summary>
		public DateTime StartDate
		{
			get
			{
				UltraCalendarInfo calendarInfo = this.CalendarInfo;
				ProjectsDataBinding bindingInfo = (calendarInfo != null) ?
					calendarInfo.DataBindingsForProjects : null;

				// If we are bound, and our value is dirty, get it from the BLO
				//
				if (bindingInfo != null && bindingInfo.BindingList != null)
				{
					object value = DBNull.Value;
					if (IsBoundPropertyValueDirty(ProjectBoundPropertyIds.StartDate) &&
						bindingInfo.BoundPropertyGet(this, ProjectsDataBindingPropertyIds.StartDateMember, out value))
					{
						// The value is no longer dirty
						//
						CleanBoundPropertyValue(ProjectBoundPropertyIds.StartDate);

						this.startDate = (DateTime)value;
					}
				}

				return this.startDate;
			}
			set
			{
				if (this.startDate != value)
				{
					this.startDate = value;

					// Task.ClearCachedTimeProperties and DirtyRange run before the notification,
					// so the range cache is already empty when listeners respond and GetRange
					// recomputes from the new start.
					Task.ClearCachedTimeProperties(null, this, true);
					this.DirtyRange();

					this.NotifyPropChange(PropertyIds.StartDate);
				}
			}
		}

		#endregion // StartDate

		#region ShouldSerializeStartDate

		/// <summary>
		/// Returns true if the StartDate should be serialized
		/// </summary>
		/// <remarks>StartDate is serialized if the value is not DateTime.MinValue</remarks>
		/// <returns></returns>
		protected internal bool ShouldSerializeStartDate()
		{
			// A project built with the public constructor starts at DateTime.Today and is
			// therefore serialized. Only a reset or an explicit MinValue start is skipped.
			return this.startDate != DateTime.MinValue;
		}
		#endregion //ShouldSerializeStartDate

		#region ResetStartDate

		/// <summary>
		/// Resets the StartDate to its default value of DateTime.MinValue
		/// </summary>
		protected void ResetStartDate()
		{
			// Uses the property, so the task time caches and the range cache are cleared and a
			// StartDate notification is raised.
			this.StartDate = DateTime.MinValue;
		}
		#endregion //ResetStartDate

		#region Tasks

		/// <summary>
		/// Returns a list of assigned Tasks for the Project
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public ReadOnlyTasksCollection Tasks
		{
			get
			{
				if ( this.tasks == null )
					this.tasks = new ReadOnlyTasksCollection( this );

				return this.tasks;
			}
		}

		#endregion Tasks

		#region HasTasks

		internal bool HasTasks
		{
			// Reading this creates the Tasks collection if it did not exist. Use
			// HasTasksCollectionBeenCreated to test without that side effect.
			get { return this.Tasks.Count > 0; }
		}

		#region HasTasksCollectionBeenCreated

		internal bool HasTasksCollectionBeenCreated
		{
			get { return this.tasks != null; }
		}

		#endregion // HasTasksCollectionBeenCreated

		#endregion HasTasks

		#endregion Properties

		#region Methods

		#region ShouldSerialize

		/// <summary>
		/// Returns true if at least one property is dirty.
		/// </summary>
		/// <returns></returns>
		public virtual bool ShouldSerialize()
		{
			// The unassigned project always reports true. Any other project reports true only when
			// a name, an explicit key, a start other than MinValue or a tag is set.
			return ( this.IsUnassigned      ||
				     this.ShouldSerializeName( )  ||
					 this.ShouldSerializeKey( )   ||
					 this.ShouldSerializeStartDate( ) ||
					 this.ShouldSerializeTag( ) );
		}

		#endregion ShouldSerialize

		#region Reset

		/// <summary>
		/// Resets the properties back to their default values
		/// </summary>
		public virtual void Reset()
		{
			this.ResetHelper( true );
		}

        /// <summary>
        /// The unassigned project passes false, because its key is fixed and its Key setter throws
        /// NotSupportedException.
        /// </summary>
        internal void ResetHelper(bool resetKey)
        {
			if ( resetKey )
				this.ResetKey( );

			// Name and StartDate are reset through their setters, so real changes raise
			// notifications and the start reset clears the range and task time caches.
			this.ResetName( );
			this.ResetStartDate( );
			this.ResetTag( );
		}

		#endregion Reset

		#region OnDispose

		/// <summary>
		/// Dispose of the object, cleanup
		/// </summary>
		protected override void OnDispose()
		{
			base.OnDispose();
		}
		#endregion //OnDispose

		#region InitializeFrom

		internal void InitializeFrom( Project source, bool copyId )
		{
			try
			{
				// While this flag is set, OnObjectPropChanged skips data source writes, so copying
				// values in does not push them back to the bound item. The finally clause clears
				// the flag even if a copy throws.
				this.suppressDataSourceUpdate = true;

				if ( copyId )
					this.id = source.id;

				// Key is the only value copied through a property, so it can dirty the project
				// task collections. source.Key applies the Id fallback, so a source with no key
				// hands over its Guid text as this project's key.
				this.Key			    = source.Key;
				// The remaining values go straight to fields, with no notifications and no range
				// cache clearing.
				this.name				= source.name;
				this.startDate		    = source.startDate;
				this.tagValue			= source.tagValue;
			}
			finally
			{
				this.suppressDataSourceUpdate = false;
			}
		}

		#endregion // InitializeFrom

		#region ToString

		/// <summary>
		/// Returns a string representation of the object
		/// </summary>
		/// <remarks>If the Name is empty then the base representation is returned</remarks>
		/// <returns></returns>
		public override string ToString()
		{
			// A project named Alpha gives 'Alpha' - followed by its start as a short date in the
			// current culture. With no stored name the base text is used, not the default name.
			if ( ! string.IsNullOrEmpty( this.name ) )
				return string.Format( "'{0}' - {1}", this.name, this.startDate.ToShortDateString( ) );

			return base.ToString( );
		}

		#endregion ToString

		#region OnTasksCollectionChanged

		internal void OnTasksCollectionChanged( Task task, TasksCollectionChangeType changeType )
		{
			// Does nothing, not even clearing the range cache, when the Tasks collection has never
			// been created.
			if ( this.tasks != null )
			{
				this.tasks.Dirty( );
				this.DirtyRange( );
			}
		}

		#endregion // OnTasksCollectionChanged

		#region TaskFromRowNumber

		/// <summary>
		/// Returns the Task associated with the specified <paramref name="rowNumber"/> or null
		/// if one couldn't be found
		/// </summary>
		/// <param name="rowNumber">
		/// The number of the row whose Task is to be returned.
		/// </param>
		/// <returns>The Task associated with the specified <paramref name="rowNumber"/> or null
		/// if one couldn't be found.</returns>
		public Task TaskFromRowNumber( int rowNumber )
		{
			List<Task> tasks = null;
			// Task lists come from the calendar's ProjectTasksTable, keyed by project, and a
			// project with no entry has no tasks. The project must belong to a calendar here,
			// because CalendarInfo is used without a null check.
			if ( false == this.CalendarInfo.Tasks.ProjectTasksTable.TryGetValue( this, out tasks ) )
				return null;

			// Row numbers are 1-based and must match list position. Row 3 maps to index 2, and the
			// task there must report RowNumber 3; otherwise a debug assertion fires and null is
			// returned.
			int index = rowNumber - 1;

			if ( index < 0 || index >= tasks.Count || tasks[index].RowNumber != rowNumber )
			{
				Debug.Fail( "Identity crisis in Project.TaskFromRowNumber" );
				return null;
			}

			return tasks[ index ];
		}

		#endregion // TaskFromRowNumber

		#region TaskFromName
		
		/// <summary>
		/// Returns the Task associated with the specified <paramref name="name"/> or null
		/// if one couldn't be found
		/// </summary>
		/// <param name="name">
		/// The name of the Task to return.
		/// </param>
		/// <returns>The Task associated with the specified <paramref name="name"/> or null
		/// if one couldn't be found.</returns>
		public Task TaskFromName( string name )
		{
			return this.TaskFromName( name, StringComparison.InvariantCultureIgnoreCase );
		}

		/// <summary>
		/// Returns the Task associated with the specified <paramref name="name"/> or null
		/// if one couldn't be found
		/// </summary>
		/// <param name="name">
		/// The name of the Task to return.
		/// </param>
		/// <param name="comparisonType">
		/// Specifies how the two strings will be compared 
		/// </param>
		/// <returns>The Task associated with the specified <paramref name="name"/> or null
		/// if one couldn't be found.</returns>
		public Task TaskFromName( string name, StringComparison comparisonType )
		{
			// Null or empty names never match.
			if ( string.IsNullOrEmpty( name ) )
				return null;

			List<Task> tasks = null;
			if ( false == this.CalendarInfo.Tasks.ProjectTasksTable.TryGetValue( this, out tasks ) )
				return null;

			// A linear scan that returns the first match in list order. The one-argument overload
			// compares in the invariant culture ignoring case, so Design and DESIGN match.
			for ( int i = 0, count = tasks.Count; i < count; i++ )
			{
				Task task = tasks[ i ];

				string taskName = task.Name;

				if ( string.Equals( taskName, name, comparisonType ) )
					return task;
			}

			return null;
		}

		#endregion // TaskFromName

		#region Equals

		/// <summary>
		/// Determines whether two Project objects are equal
		/// </summary>
		/// <remarks>
		/// Determines the equality via Project.Id
		/// </remarks>
		/// <returns></returns>
		public bool Equals( Project project )
		{
			// The same reference or the same Id counts as equal. Reading Id on either side
			// generates a Guid if none exists yet. A null argument falls through to
			// base.Equals(null).
			if ( null != project )
				return this == project || object.Equals( project.Id, this.Id );
			else
				return base.Equals( project );
		}

		internal void OnRemovedFromCollection(ProjectsCollection projectsCollection)
		{
			// HasTasks creates the Tasks collection if needed.
			if ( this.HasTasks )
			{
				ReadOnlyTasksCollection tasks = this.Tasks;

				for ( int i = 0, count = tasks.Count; i < count; i++ )
				{
					Task task = tasks[ i ];
					// Each task drops its reference to this project. This list is then marked
					// dirty along with the unassigned project's list, which is where tasks without
					// a project are gathered.
					task.ClearProjectReference( this );
				}

				tasks.Dirty( );

				projectsCollection.UnassignedProject.Tasks.Dirty( );
			}
		}

		#endregion // Equals

		#region GetNextPreviousSibling

		internal Task GetNextPreviousSibling( Task task, bool previous )
		{
			if ( null == task )
				return null;

			UltraCalendarInfo ci = this.CalendarInfo;
			if ( null == ci )
				return null;

			List<Task> tasks = null;
			// Siblings come from the project task table and must share task's ParentCollection, so
			// tasks of the same project in other collections are passed over.
			ci.Tasks.ProjectTasksTable.TryGetValue( this, out tasks );

			if ( null == tasks )
				return null;

			// If task is not in the list, IndexOf gives -1. A forward search then starts at index
			// 0, and a backward search starts at -2 and finds nothing.
			int currentTaskIndex = tasks.IndexOf( task );

			int step = previous ? -1 : 1;
			// With five tasks, the current one at index 2 and previous false, the loop checks
			// indices 3 then 4 and returns the first one with the same ParentCollection.
			int cur = previous ? currentTaskIndex - 1 : currentTaskIndex + 1;
			for ( int i = cur; previous ? i >= 0 : i < tasks.Count; i += step )
			{
				Task t = tasks[i];
				if ( t.ParentCollection == task.ParentCollection )
					return t;
			}

			return null;
		}

		#endregion // GetNextPreviousSibling

		#region GetRange
		
		internal void GetRange( out DateTime actualStart, out DateTime calculatedStart, out DateTime calculatedEnd )
		{
			// Read through the property, so a dirty bound start is refreshed first. Both
			// calculated values default to it before the rule manager adjusts them.
			actualStart = this.StartDate;

			calculatedStart = actualStart;
			calculatedEnd = actualStart;

			if ( this.cachedCalculatedStart != null && null != this.cachedCalculatedEnd )
			{
				calculatedStart = this.cachedCalculatedStart.Value;
				calculatedEnd = this.cachedCalculatedEnd.Value;
			}
			else
			{
				// Computed only when the cache is empty. The result stays cached until DirtyRange
				// runs after a change to the start, to task times or to the task list.
				TaskRuleManager.GetProjectRange( this, ref calculatedStart, ref calculatedEnd );

				this.cachedCalculatedStart = calculatedStart;
				this.cachedCalculatedEnd = calculatedEnd;
			}
		}

		#endregion // GetRange

		#region DirtyRange

		internal void DirtyRange( )
		{
			// Both halves are cleared together so GetRange never mixes a cached value with a fresh
			// one.
			this.cachedCalculatedStart = this.cachedCalculatedEnd = null;
		}
		#endregion // DirtyRange

        #region OnTaskTimePropertyChanged
        
		internal void OnTaskTimePropertyChanged(Task task, TaskPropertyIds propId)
        {
			// Task property changes that do not affect the project leave both caches alone.
			if (Task.PropertyIdAffectsProject(propId))
			{
				this.DirtyRange();
				Task.ClearCachedTimeProperties(task, this, true);
			}
		}
        #endregion //OnTaskTimePropertyChanged

        #region Serializable

        #region FromBytes

        /// <summary>
        /// Static method which converts an array of bytes to the object.
        /// </summary>
        /// <param name="bytes">The array of bytes.</param>
        /// <returns></returns>
        public static Project FromBytes( byte[] bytes )
        {
        	// The public entry point uses a new default binder, while DirtyItem passes the
        	// calendar's DeserializationBinder instead.
        	return FromBytes( bytes, null );
        }

        internal static Project FromBytes( byte[] bytes, Infragistics.Win.UltraWinSchedule.Serialization.Binder binder )
		{
			MemoryStream stream = new MemoryStream( bytes );

			BinaryFormatter formatter = new BinaryFormatter( );

            // The Simple assembly style matches types by assembly name without requiring the exact
            // assembly version.
            formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;

            formatter.Binder = binder != null ? binder : new Infragistics.Win.UltraWinSchedule.Serialization.Binder( );

			try
			{
				// Any exception, or a deserialized object of another type, gives null rather than
				// an error. The stream is closed in every case.
				return formatter.Deserialize( stream ) as Project;
			}
			catch
			{
				return null;
			}
			finally
			{
				stream.Close( );
			}
		}
		#endregion // FromBytes
		
		#region Save

		/// <summary>
		/// Serializes the Project to an array of bytes
		/// </summary>
		/// <returns></returns>
		public byte[] Save()
		{
			MemoryStream stream = new MemoryStream();
			try
			{
				// The Persistence context marks this as a save to storage. GetObjectData writes
				// the same members whatever the context.
				BinaryFormatter formatter = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.Persistence, null));
                
                formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;

				formatter.Serialize( stream, this );

				return stream.ToArray();
			}
			catch
			{
				// Failures return null instead of throwing, and callers receive that null as the
				// blob.
				return null;
			}
			finally
			{
				stream.Close();
			}
		}
		#endregion // Save

		#region ISerializable constructor/interface
		
		/// <summary>
		/// Constructor used for serialization
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected Project(SerializationInfo info, StreamingContext context)
		{
			// Reads whichever names are present and ignores unknown ones, so a member missing from
			// the blob keeps its field initializer value. Fields are assigned directly, so no
			// notifications, cache clearing or data source writes happen.
			SerializationInfoEnumerator members = info.GetEnumerator();

			// Set values wihtout sending change notifications
			//
			while ( members.MoveNext( ) )
			{
				SerializationEntry member = members.Current;

				switch ( member.Name )
				{
					case "Id" : 
					{
						Guid id = (Guid)Infragistics.Shared.Serialization.Utils.DeserializeProperty(member, typeof(Guid), Guid.Empty);
						// An empty Guid is stored as null, so the next Id read generates a new
						// one.
						if (object.Equals( id, Guid.Empty) )
							this.id = null;
						else
							this.id = id;
					} break;

					// The unassigned project's Key setter throws, so its stored key is skipped and
					// the fixed key remains.
					case "Key":
					{
						// Since the UnassignedProject is singleton...
						if ( ! this.IsUnassigned )
							this.Key	= (string)Infragistics.Shared.Serialization.Utils.DeserializeProperty( member, typeof(string), null );
					} break;

					case "Name": 
					{
						this.name = (string)Infragistics.Shared.Serialization.Utils.DeserializeProperty(member, typeof(string), null);
					} break;
	
					case "StartDate":
					{
						this.startDate = (DateTime)Infragistics.Shared.Serialization.Utils.DeserializeProperty(member, typeof(DateTime), DateTime.MinValue);
					} break;

					case "Tag" :
					{
						base.DeserializeTag(member);
					}break;
				}
			}
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The explicit interface member forwards to the protected virtual method, so
			// subclasses can extend what is written.
			this.GetObjectData( info, context );
		}
		
		/// <summary>
		/// Used to serialize the object
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Serialize values
			//
			Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Id", this.id );
			
			// Id is written from the raw field and may be null. Key is read through the property,
			// so a project with no explicit key writes its Id text, and the unassigned project
			// writes its fixed key.
			Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Key", this.Key );

			// Name, StartDate and Tag are written only when set, so an empty name or a MinValue
			// start is absent and the constructor keeps its defaults on load.
			if ( this.ShouldSerializeName( ) )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Name", this.name );

			if ( this.ShouldSerializeStartDate( ) )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "StartDate", this.startDate );

			if ( this.ShouldSerializeTag( ) )
				SerializeTag( info, "Tag" );
		}
		#endregion ISerializable constructor/interface

		#endregion // Serializable
		#endregion Methods

		#region DataBound

		#region Constructor

		/// <summary>
		/// Used for bound rows. No parent collection is set here, so the fields keep their initial
		/// values (empty name, MinValue start, no id) until DirtyItem fills them.
		/// </summary>
		internal Project( int bindingListIndex, object bindingListObject )
		{
			this.bindingListIndex = bindingListIndex;
			this.bindingListObject = bindingListObject;
		}

		#endregion // Constructor

		#region Properties

		#region BindingListIndex
		
		/// <summary>
		/// Index of a data bound item in the associated data source.
		/// </summary>
		[ Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public int BindingListIndex
		{
			get { return this.bindingListIndex; }
		}

		#endregion // BindingListIndex

		#region BindingListObject
		
		/// <summary>
		/// Data bound item.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public object BindingListObject 
		{
			get { return this.bindingListObject; }
		}

		#endregion // BindingListObject

		#region IsBoundPropertyValueDirty

		internal bool IsBoundPropertyValueDirty( ProjectBoundPropertyIds value )
		{
			// True only when every bit of value is set. For a single-flag argument, that means
			// that one property is dirty.
			return ( value == ( this.bindingDirtyProps & value ) );
		}

		#endregion // IsBoundPropertyValueDirty

		#region DirtyBoundPropertyValue

		internal void DirtyBoundPropertyValue( ProjectsDataBindingPropertyIds propId )
		{
			// Binding member ids with no matching project flag map to None and are ignored.
			ProjectBoundPropertyIds projectBoundPropertyId = ProjectsDataBinding.FromBoundPropId( propId );
			if ( ProjectBoundPropertyIds.None != projectBoundPropertyId )
				this.DirtyBoundPropertyValue( projectBoundPropertyId );
		}

		internal void DirtyBoundPropertyValue( ProjectBoundPropertyIds propId )
		{
			// Bits only accumulate here; clearing happens in CleanBoundPropertyValue or by
			// assigning the whole mask.
			this.bindingDirtyProps |= propId;
		}

		#endregion // DirtyBoundPropertyValue

		#region CleanBoundPropertyValue

		internal void CleanBoundPropertyValue( ProjectBoundPropertyIds propId )
		{
			// Passing All clears every bit at once, as OnObjectPropChanged does after writing the
			// AllProperties blob.
			this.bindingDirtyProps &= ~propId;
		}

		#endregion // CleanBoundPropertyValue

        #region SyncPropertyValueWithDataSourceValue

		/// <summary>
		/// Applies an already converted data source value. Id, StartDate and Name go straight to
		/// fields without notifications, while Key uses the property setter. Each case clears its
		/// dirty bit so the getter will not fetch it again. The value must already have the target
		/// type or the cast throws. Other member ids fail a debug assertion and return false.
		/// </summary>
		internal bool SyncPropertyValueWithDataSourceValue( ProjectsDataBindingPropertyIds propId,  object value )
		{
			bool result;

			switch ( propId )
			{
				case ProjectsDataBindingPropertyIds.IdMember:
					this.id = (System.Guid)value;

					this.CleanBoundPropertyValue( ProjectBoundPropertyIds.Id );
					
					result = true;
					break;

				case ProjectsDataBindingPropertyIds.StartDateMember:
					this.startDate = (DateTime)value;

					this.CleanBoundPropertyValue( ProjectBoundPropertyIds.StartDate );

					result = true;
					break;

				case ProjectsDataBindingPropertyIds.NameMember:
					this.name = (string)value;

					this.CleanBoundPropertyValue( ProjectBoundPropertyIds.Name );

					result = true;
					break;

				case ProjectsDataBindingPropertyIds.KeyMember:
					this.Key = (string)value;

					this.CleanBoundPropertyValue( ProjectBoundPropertyIds.Key );

					result = true;
					break;

				default:

					Debug.Fail( "SyncPropertyValueWithDataSourceValue: unhandled" );
					result = false;
					break;
			}

			return result;
		}

		#endregion // SyncPropertyValueWithDataSourceValue

        #endregion // Properties

        #region Methods
		/// <summary>
		/// Does nothing.
		/// </summary>
		/// <remarks>
		/// <para>Does nothing. <see cref="Project"/> class does not use this method.</para>
		/// </remarks>
		void IDataBoundItem.VerifyItem()
		{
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
		
		bool IDataBoundItem.DirtyItem( UltraCalendarInfo calendarInfo, bool checkValidity )
		{
            IDataBoundItem _this = this;

			// Cache the value up-front
			//
            object listObject = _this.ListObject;

			// Everything is dirty
			//
			this.bindingDirtyProps = ProjectBoundPropertyIds.All;
			// Every property starts dirty so the getters refetch. usedAllProperties becomes true
			// only if the AllProperties blob is found and loaded below.
			this.usedAllProperties = false;

			if ( ! this.Disposed && 
				  calendarInfo  != null &&
				  listObject    != null )
			{
				ProjectsDataBinding info = calendarInfo.DataBindingsForProjects;

				// Fetch the value for the AllPropertiesMember
				//
				PropertyDescriptor pd = info.PropertyDescriptors[ (int)ProjectsDataBindingPropertyIds.AllPropertiesMember ];
				if ( pd != null )
				{
					// A mapped AllProperties column holding bytes replaces all fields at once.
					// DBNull or null falls through to the per-property validation.
					object bytes = pd.GetValue( listObject );
					if ( bytes != DBNull.Value &&
						 bytes != null )
					{
						// Deserialize a temporary Project and initialize this one from it
						//
						Project tempProject = FromBytes( (byte[])bytes, calendarInfo.DeserializationBinder );
						// A blob that cannot be deserialized fails the item before
						// OnProjectDataInitialized is raised.
						if ( tempProject == null )
							return false;

						// Copy the id as well so the project keeps its identity
						//
						this.InitializeFrom( tempProject, true );

						// Everything came from the blob, so nothing is dirty and the separate Name
						// and StartDate checks are skipped.
						this.bindingDirtyProps = ProjectBoundPropertyIds.None;
						this.usedAllProperties = true;
						checkValidity = false;
					}
				}
				
			}

			// Update the LinkableLists and the ListIndex and ListObject, etc...
			if ( calendarInfo != null )
				calendarInfo.OnProjectDataInitialized( new ProjectDataInitializedEventArgs( this ) );

			// If the AllProperties didn't exist, validate each property
			//
			if ( checkValidity )
			{
				// Requires Name and StartDate values from the data source; any failure there makes
				// DirtyItem return false before the Project notification.
				if ( ! DirtyItemValidationHelper( calendarInfo, listObject ) )
					return false;
			}

			// Trigger a property change notification so the unassigned tasks get repopulated.
			// 
			this.NotifyPropChange( PropertyIds.Project );

			return true;
		}

		private bool DirtyItemValidationHelper( UltraCalendarInfo calendarInfo, object listObject )
		{
			// With no live project, calendar or list object there is nothing to check, and the
			// helper reports success.
			if ( ! this.Disposed && 
				calendarInfo  != null &&
				listObject    != null )
			{
				ProjectsDataBinding info = calendarInfo.DataBindingsForProjects;

				// Only Name and StartDate are required. Id and Key stay dirty and are fetched
				// lazily by their getters.
				ProjectsDataBindingPropertyIds[] validationItems = new ProjectsDataBindingPropertyIds[]
					{
						ProjectsDataBindingPropertyIds.NameMember,
						ProjectsDataBindingPropertyIds.StartDateMember
					};

				for ( int validationItemIndex = 0, validationItemsCount = validationItems.Length; validationItemIndex < validationItemsCount; validationItemIndex++ )
				{
					PropertyDescriptor pd = info.PropertyDescriptors[ (int)validationItems[ validationItemIndex ] ];

					// Always true, so a missing descriptor or a DBNull value makes the whole item
					// fail.
					bool throwIfInvalid = true;

					// If AllProperties is not defined, then the BindingList must provide everything
					//
					if ( pd == null )
					{
						if ( throwIfInvalid )
							return false;
					}

					// Get the value of the property and store it independently
					//
					object value = pd.GetValue( listObject );
					if ( value != DBNull.Value )
					{
						// Convert the value to our type...
						//
						object valueToSet = null;
						// A failed conversion also fails the item. On success the converted value
						// is stored and its dirty bit cleared.
						if ( ! info.Convert( value, (ProjectsDataBindingPropertyIds)validationItems[ validationItemIndex ], out valueToSet ) )
							return false;

						// Update the property value
						//
						this.SyncPropertyValueWithDataSourceValue( (ProjectsDataBindingPropertyIds)validationItems[ validationItemIndex ],  valueToSet );
					}
					else
					{
						if ( throwIfInvalid )
							return false;
					}
				}
			}
			
			return true;
		}

		object IDataBoundItem.CloneItem()
		{
			// Bound projects cannot be cloned through this interface; every call throws.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Unlike DirtyItem, this only marks values stale. Each getter refetches its own value on
		/// the next read, and the AllProperties blob is not read again.
		/// </summary>
		void IDataBoundItem.DirtyPropertyCache( )
		{
			// Make all properties dirty and re-fetch them as they are accessed
			//
			this.bindingDirtyProps = ProjectBoundPropertyIds.All;
		}

		/// <summary>
		/// Called when a property has changed; stores the value in the bound data source
		/// </summary>
		/// <param name="propChange"></param>
		protected override void OnObjectPropChanged( PropChangeInfo propChange )
		{
			// Save the value to the BLO
			//
			if ( ! this.suppressDataSourceUpdate )
			{
				UltraCalendarInfo calendarInfo = this.CalendarInfo;
				ProjectsDataBinding info = calendarInfo != null ?
					calendarInfo.DataBindingsForProjects : null;

				// Writes back only when a binding list exists and this project raised the change
				// itself.
				if ( null != info && 
					 null != info.BindingList &&
					this == propChange.Source )
				{
					#region PropIds

					if ( propChange.PropId is SubObjectBase.NotifyId )
					{	
						switch ( (SubObjectBase.NotifyId)propChange.PropId )
						{
							case SubObjectBase.NotifyId.Key:
								// Each write is followed by clearing the dirty bit, because the
								// field now matches the source and a getter need not refetch.
								info.BoundPropertySet(this, ProjectsDataBindingPropertyIds.KeyMember, this.Key );
								this.CleanBoundPropertyValue( ProjectBoundPropertyIds.Key );
								break;
						}
					}
					#endregion // PropIds

					#region PropertyIds
			
					if ( propChange.PropId is PropertyIds )
					{
						switch ( (PropertyIds)propChange.PropId )
						{
							case PropertyIds.StartDate:
								info.BoundPropertySet(this, ProjectsDataBindingPropertyIds.StartDateMember, this.startDate );
								this.CleanBoundPropertyValue( ProjectBoundPropertyIds.StartDate );
								break;

							case PropertyIds.Name:
								info.BoundPropertySet(this, ProjectsDataBindingPropertyIds.NameMember, this.name );
								this.CleanBoundPropertyValue( ProjectBoundPropertyIds.Name );
								break;
						}
					}
					#endregion // PropertyIds
			
					// If the property was set, store the AllProperties
					// 
					string allPropertiesPropertyName = info.PropertyNames[(int)ProjectsDataBindingPropertyIds.AllPropertiesMember];
					// When an AllProperties column is mapped, every change that reaches this
					// point, including kinds not handled above, rewrites the whole serialized
					// project and clears all dirty bits.
					if ( ! string.IsNullOrEmpty( allPropertiesPropertyName ) )
					{
						byte[] all = this.Save( );
						info.BoundPropertySet( this, ProjectsDataBindingPropertyIds.AllPropertiesMember, all );
						this.CleanBoundPropertyValue( ProjectBoundPropertyIds.All );
					}
				}
			}
			
			//---------------------------------------------------------
			// Call the implementation that raises PropChange events
			//---------------------------------------------------------
			base.OnObjectPropChanged(propChange);
		}
		#endregion Methods

		#region Data

		// Reserve index '-1' to indicate a forward cursor
		//
		private int bindingListIndex = -1;

		// The bound list item
		//
		private object bindingListObject = null;

		// What properties needs to be pulled from the binding record
		//
		private ProjectBoundPropertyIds bindingDirtyProps = ProjectBoundPropertyIds.None;

		// Do not update the data source with changes.  This is set TRUE only when the data source
		// calls us; not when the user calls us.
		//
		private bool suppressDataSourceUpdate = false;

		// Whether all the properties came from the byte stream
		// 
		internal bool usedAllProperties = false;

		#endregion Data

		#endregion DataBound
	}

	#endregion Project Class

	#region UnassignedProject Class

	/// <summary>
	/// Tasks that are not assigned to a Project are referreed as unassigned tasks. 
	/// The <see cref="UnassignedProject"/> class is a singleton class which reperesents the Project that 
	/// unassigned tasks belong to.
	/// </summary>
	[InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView")]
	[Serializable()]
	public class UnassignedProject : Project
	{
		/// <summary>
		/// The key every unassigned project reports. Because the setter throws, deserialization and
		/// Reset leave the key alone.
		/// </summary>
		internal const string UnassignedProjectKey = "{unassigned_project}";

		/// <summary>
		/// Passes a null name, so Name shows the unassigned default string, and the start is today.
		/// </summary>
		internal UnassignedProject(ProjectsCollection parentCollection) 
			: base(parentCollection, null, DateTime.Today) { }
		
		/// <summary>
		/// Returns <see cref="UnassignedProject.UnassignedProjectKey"/> which is the key for the unassigned project.
		/// </summary>
		public override string Key
		{
			get { return UnassignedProject.UnassignedProjectKey; }
			// Any assignment throws, including assignments made by InitializeFrom,
			// SyncPropertyValueWithDataSourceValue or the bound Key getter on this type.
			set { throw new NotSupportedException( "The key of the Unassigned Project cannot be changed." ); }
		}
		
		/// <summary>
		/// Resets the properties back to their default values
		/// </summary>
		public override void Reset()
		{
			// Passes false so the reset skips the key, whose setter would throw.
			this.ResetHelper( false );
		}

        /// <summary>
        /// Returns true
        /// </summary>
		[ Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public override bool IsUnassigned
        {
			get { return true; }
		}

		#region ISerializable constructor

		/// <summary>
		/// Constructor used for serialization
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected UnassignedProject(SerializationInfo info, StreamingContext context)
			: base( info, context )
		{
		}

		#endregion ISerializable constructor

    }

	#endregion
}
