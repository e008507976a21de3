using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraWinSchedule
{
	
	
	
	/// <summary>
	/// Encapsulates a collection of Projects.
	/// </summary>
    [Serializable()]
	[InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView")]
	public class ProjectsCollection : KeyedSubObjectsCollectionBase, IEnumerable<Project>, ISerializable
	{
		/// <summary>
		/// Set once at construction or through InitCalendarInfo; may be null, and most paths below
		/// check for that before touching Tasks or data bindings.
		/// </summary>
		private	UltraCalendarInfo			calendarInfo = null;
		private UnassignedProject			unassignedProject = null;

        #region CTOR
        /////////////////////////////////////////////////////////////////////
        internal ProjectsCollection( UltraCalendarInfo calendarInfo )
		{
			this.calendarInfo = calendarInfo;
			// The unassigned project goes in at construction, so a fresh collection already has
			// Count 1. InternalAdd bypasses AddHelper, which would otherwise throw because
			// AddHelper rejects UnassignedProject by default.
			this.InternalAdd( this.UnassignedProject );
		}
        #endregion // CTOR

        #region Base class overrides

        #region InitialCapacity
        /////////////////////////////////////////////////////////////////////
        protected override int InitialCapacity
		{
			get
			{
				return 10;
			}
		}
        #endregion // InitialCapacity

        #region IsReadOnly
        /////////////////////////////////////////////////////////////////////
        public override bool IsReadOnly
		{
			get
			{
				return false;
			}
		}
        #endregion // IsReadOnly

        #endregion // Base class overrides

        #region Add

        #region Add( string tagName )
        /////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Creates a new Project with the specified values and adds it to the end of the collection.
        /// </summary>
        /// <param name="name">The Project name.</param>
        /// <param name="startDate">Start date of the project</param>
        /// <returns>The Project object that was added.</returns>
        public Project Add( string name, DateTime startDate )
		{
			Project Project = new Project( this, name, startDate );
			this.AddHelper( Project, true );
			return Project;
		}
        #endregion // Add( string tagName )

        #region Add( Project Project )
        /////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Adds a Project object to the end of the collection.
        /// </summary>
        /// <param name="project">Project Item to add.</param>
        public void Add( Project project )
		{
			this.AddHelper( project, true );
		}
        #endregion // Add( Project Project )

        #region AddHelper
        /////////////////////////////////////////////////////////////////////
        internal void AddHelper( Project project, bool notify )
		{
			this.AddHelper( project, notify, false );
		}

		/// <summary>
		/// Internal method called by scheduler for deserialization.		
		/// </summary>
		internal void AddHelper( Project project, bool notify, bool allowAddUnassignedProject )
		{
			this.AddHelper( project, notify, allowAddUnassignedProject, true );
		}

		/// <summary>
		/// The boolean overloads all funnel here. The defaults are notify as given, no unassigned
		/// project, and write through to the bound data source.
		/// </summary>
		internal void AddHelper( Project project, bool notify, bool allowAddUnassignedProject, bool addToDataSource )
		{
			if ( null == project )
				throw new ArgumentNullException( "project" );

			ArrayList list = this.List;

			// A project whose key is already present is silently ignored rather than replaced, so
			// adding the same project twice is a no-op.
			if ( this.Exists( project.Key ) )
				return;

			// The unassigned project is built in and only one may exist; only the deserialization
			// path passes allowAddUnassignedProject as true.
			if ( ! allowAddUnassignedProject && project is UnassignedProject )
				throw new ArgumentException( SR.GetString( "ProjectsCollection_Exception_CannotAddUnassignedProject" ) );

			// remove from old owner
			ProjectsCollection oldOwner = project.ParentCollection;
			if ( null != oldOwner )
			{
				// Re-adding a project this collection already owns removes its old slot first, so
				// it ends up at the end and never appears twice.
				if ( oldOwner == this )
				{
					int index = list.IndexOf( project );
					if ( index >= 0 )
						list.RemoveAt( index );
				}
				else
					oldOwner.Remove( project );
			}


			// Subscribing before the list insert means property changes raised while the project
			// is being bound are already forwarded as Projects changes.
			project.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			
			list.Add( project );
			// ParentCollection must be set before the data source write, because the bound item
			// and the tasks refresh both find the calendar through the owning collection.
			project.ParentCollection = this;

			// ----------------------------------------------------------------
			if ( addToDataSource )
				this.AddProjectToDataSource( project );
			// ----------------------------------------------------------------

			this.DirtyAllProjectTasksCollections( false );
			// Tasks must hear about the new project after it is in the list, so any lookup of
			// project tasks finds it.
			UltraCalendarInfo calendarInfo = this.CalendarInfo;
			if ( null != calendarInfo )
				calendarInfo.Tasks.OnProjectsChanged( project, TasksCollectionChangeType.ProjectAdded );
			if ( notify )
				this.NotifyPropChange( PropertyIds.Projects );
		}
        #endregion // AddHelper

        #endregion // Add

        #region Remove

        #region Remove( Project Project )
        /////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Removes a Project object from the collection.
        /// </summary>
        /// <param name="project">The Project object to be removed.</param>
        public void Remove( Project project )
		{
			this.RemoveHelper( project, true );
		}
        #endregion // Remove( Project Project )

        #region RemoveAt
        /////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Removes the Project from the specified position in the collection.
        /// </summary>
        /// <param name="index">The zero-based tag index.</param>
        public void RemoveAt( int index )
		{
			Project Project = this[index];
			this.RemoveHelper( Project, true );
		}
        #endregion // RemoveAt

        #region RemoveHelper
        /////////////////////////////////////////////////////////////////////
        internal void RemoveHelper( Project project, bool notify )
		{
			this.RemoveHelper( project, notify, false );
		}

		// Added the removeFromDataSource parameters to some of the methods.
		// 
		internal void RemoveHelper( Project project, bool notify, bool dispose )
		{
			this.RemoveHelper( project, notify, dispose, true );
		}

		internal void RemoveHelper( Project project, bool notify, bool dispose, bool removeFromDataSource )
		{
			if ( null == project )
				throw new ArgumentNullException( "project" );

			// The unassigned project can never be removed; Clear and Reset leave it in place, so
			// Count never drops below 1 once it exists.
			if ( project == this.UnassignedProject )
				return;

			// Unsubscribe first so the teardown steps below do not raise Projects changes for a
			// project that is leaving.
			project.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

			ArrayList list = this.List;
			list.Remove( project );
			project.ParentCollection = null;

			if ( removeFromDataSource )
				this.RemoveProjectFromDataSource( project );

			UltraCalendarInfo calendarInfo = this.CalendarInfo;
			// The removal callback needs the calendar's root collection, so it only runs once a
			// calendar is set.
			if ( null != calendarInfo )
				project.OnRemovedFromCollection( calendarInfo.Projects );

			if ( null != calendarInfo )
				calendarInfo.Tasks.OnProjectsChanged( project, TasksCollectionChangeType.ProjectRemoved );

			if ( dispose )
				project.Dispose( );

			// A disposed project raises no change notification, matching Clear and Reset, which
			// also stay silent while disposing.
			if ( notify && ! dispose )
				this.NotifyPropChange( PropertyIds.Projects );
		}
        #endregion // RemoveHelper

        #endregion // Remove

        #region Clear

        #region Clear
        /////////////////////////////////////////////////////////////////////
        public void Clear( )
		{
			this.Clear( true, false );
		}
        #endregion // Clear

        #region Clear( bool notify, bool dispose )
        /////////////////////////////////////////////////////////////////////
        internal void Clear( bool notify, bool isDisposing )
		{
			this.Clear( notify, isDisposing, true );
		}

		// Added the removeFromDataSource parameters to some of the methods.
		// 
		internal void Clear( bool notify, bool isDisposing, bool removeFromDataSource )
		{
			ArrayList list = this.List;
			// Walks backwards because RemoveHelper shrinks the list; the unassigned project is
			// skipped inside RemoveHelper, so it survives the loop.
			for ( int i = list.Count - 1; i >= 0; i-- )
			{
				Project project = list[i] as Project;
				// Per-item notification is suppressed so that at most one Projects change is
				// raised for the whole clear.
				this.RemoveHelper( project, false, isDisposing, removeFromDataSource );
			}

			if ( notify && ! isDisposing )
				this.NotifyPropChange( PropertyIds.Projects );
		}
		#endregion // Clear( bool notify, bool dispose )

		#endregion // Clear

		#region Reset

		#region ShouldSerialize
		/////////////////////////////////////////////////////////////////////
		internal bool ShouldSerialize( )
		{
			// Count includes the unassigned project, so this is true whenever that project is in
			// the list.
			return this.Count > 0 || this.ShouldSerializeTag( );
		}
		#endregion // ShouldSerialize

		#region Reset
		/////////////////////////////////////////////////////////////////////
		internal void Reset( bool notify, bool dispose )
		{
			this.Clear( false, dispose );
			this.tagValue = null;
			if ( notify && ! dispose )
				this.NotifyPropChange( PropertyIds.Projects );
		}
		#endregion // Reset

		#endregion // Reset

		#region OnDispose
		/////////////////////////////////////////////////////////////////////
		protected override void OnDispose( )
		{
			// Reset with dispose set clears and disposes every removable project without raising
			// notifications, before the base class tears down.
			this.Reset( false, true );
			base.OnDispose( );
		}
		#endregion OnDispose
	
		#region OnSubObjectPropChanged
		/////////////////////////////////////////////////////////////////////
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( PropertyIds.Projects, propChange );
		}
		#endregion OnSubObjectPropChanged

		#region DirtyAllProjectTasksCollections
		/////////////////////////////////////////////////////////////////////
		internal void DirtyAllProjectTasksCollections( bool rebuild )
		{
			if ( null != this.calendarInfo )
			{
				RootTasksCollection tasks = this.calendarInfo.Tasks;
				tasks.DirtyProjectTasksCollections( );
				if ( rebuild )
					tasks.DirtyProjectTasksTable( );
			}
		}
		#endregion // DirtyAllProjectTasksCollections
	
		#region IEnumerable<Project> implementation


		#region IEnumerable<Project>.GetEnumerator
		
		/// <summary>
		/// Returns an enumerator that iterates through a collection.
		/// </summary>
		/// <returns>An IEnumerator object that can be used to iterate through the collection.</returns>
		IEnumerator<Project> IEnumerable<Project>.GetEnumerator()
		{
			ArrayList list = this.List;

			// Added support for re-entrancy which causes crash in certain scenarios in this 
			// particular for loop because the Count of the tasks may remain the same between
			// invocations (like during Clear) and when the count becomes the same the index 
			// would go off array bounds.
			// Initialize i prior to getting the count below some Yield statement.
			//
			int i = 0;

			// Cache the count of items so we are not constantly checking it in the for loop.
			// 
			int count = list.Count;

			for ( ; i < count; i++ )
			{
				Project project = list[i] as Project;
				// Non-Project entries are skipped rather than yielded as null.
				if ( null == project )
					continue;

				yield return project;
			}
		}
		#endregion // IEnumerable<Project>.GetEnumerator

		#region IEnumerable.GetEnumerator

		// Wrote a custom enumerator instead of explicitly returning the ArrayList enumerator.
		// 
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator( )
		{
			IEnumerable<Project> enumerable = this;
			return enumerable.GetEnumerator( );
		}
		#endregion // IEnumerable.GetEnumerator

		#endregion // IEnumerable implementation

		#region Serialization

		#region Deserialization constructor
		/////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Constructor used during deserialization.
		/// </summary>
		/// <param name="info">The serialization information.</param>
		/// <param name="context">The streaming context.</param>
		protected ProjectsCollection( SerializationInfo info, StreamingContext context )
		{
			// The unassigned project is written with its position as the entry name, like any
			// other project. The flag allows that entry through AddHelper, but it stops the entry
			// that directly follows an unassigned one from being added as a second unassigned
			// project.
			bool lastWasUnassigned = false;

			foreach ( SerializationEntry entry in info )
			{
				if ( entry.ObjectType == typeof( Project ) || entry.ObjectType.IsSubclassOf( typeof( Project ) ) )
				{
					// This constructor does not run the normal constructor, so calendarInfo is
					// null here. It must be set later through InitCalendarInfo, and AddHelper's
					// calendar-dependent steps do nothing until then.
					Project project = Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Project ), null ) as Project;
					if ( null != project )
					{
						this.AddHelper( project, false, ! lastWasUnassigned );
						lastWasUnassigned = project.IsUnassigned;
						if ( project.IsUnassigned )
							this.unassignedProject = project as UnassignedProject;
					}
				}
				else
				{
					switch ( entry.Name )
					{
						case "Tag":
							this.DeserializeTag( entry );
							break;
						default:
							Debug.Assert( false, "Invalid entry." );
							break;
					}
				}
			}
		}
		#endregion // Deserialization constructor

		#region GetObjectData
		/////////////////////////////////////////////////////////////////////
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			this.GetObjectData( info, context );
		}

		private void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// Entries are named by position, for example "0", "1", "2", which keeps them distinct
			// within SerializationInfo. The deserialization constructor reads them back in
			// enumeration order.
			for ( int count = this.Count, i = 0; i < count; i++ )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, i.ToString( ), this[i] );

			this.SerializeTag( info );
		}
		#endregion // GetObjectData

		#endregion // Serialization

		#region CalendarInfo
		/// <summary>
		/// Used internally
		/// </summary>
		internal UltraCalendarInfo CalendarInfo
		{
			get
			{
				return this.calendarInfo;
			}
		}
		#endregion // CalendarInfo

		#region InitCalendarInfo
		/////////////////////////////////////////////////////////////////////
		internal void InitCalendarInfo( UltraCalendarInfo value )
		{
			this.calendarInfo = value;
		}
		#endregion // InitCalendarInfo

		#region UnassignedProject
		/// <summary>
		/// Unassigned Project
		/// </summary>
		public UnassignedProject UnassignedProject
		{
			get
			{
				// Created lazily because the constructor calls this getter before any other state
				// is set up. Deserialization may supply the instance instead.
				if ( null == this.unassignedProject )
					this.unassignedProject = new UnassignedProject( this );
				return this.unassignedProject;
			}
		}
		#endregion // UnassignedProject

		#region Indexers

		#region (int index)
		/////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Indexer ( by position )
		/// </summary>
		public Project this[ int index ]
		{
			get
			{
				Project Project= this.GetItem( index ) as Project;
				return Project;
			}
		} 
		#endregion // (int index)

		#region (string key)
		/////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Indexer ( by key )
		/// </summary>
		public Project this[ string key ]
		{
			get
			{
				Project Project= this.GetItem( key ) as Project;
				return Project;
			}
		} 
		#endregion // (string key)
		#endregion // Indexers

		#region RootCollectionNotificationsBlocker
		// Added a mechanism to allow the root collection to block notifications.
		// 
		private int blockRootCollectionNotificationsNestingLevel = 0;
        [ DebuggerNonUserCode( ) ]
		internal struct RootCollectionNotificationsBlocker : IDisposable
		{
			ProjectsCollection projectsCollection;

			internal RootCollectionNotificationsBlocker( ProjectsCollection projectsCollection )
			{
				this.projectsCollection = projectsCollection;
				// Nesting is counted so blockers can be stacked; notifications stay blocked until
				// every using block has disposed its blocker.
				this.projectsCollection.blockRootCollectionNotificationsNestingLevel++;
			}

			#region IDisposable Members

			void IDisposable.Dispose( )
			{
				this.projectsCollection.blockRootCollectionNotificationsNestingLevel--;
				// A negative level means Dispose ran more times than construction. The struct is a
				// value type, so copying it and disposing both copies would do this.
				Debug.Assert( this.projectsCollection.blockRootCollectionNotificationsNestingLevel >= 0 );
			}

			#endregion
		}
		#endregion // RootCollectionNotificationsBlocker

		#region DirtyAllProjects
		/// <summary>
		/// Since a ProjectsCollection is a singleton per CalendarInfo, this method
		/// will only get called on a root ProjectsCollection.
		/// </summary>
		/// <param name="simpleDirtying"></param>
		internal void DirtyAllProjects( bool simpleDirtying )
		{
			Debug.Assert( null != this.calendarInfo, "Hey, I think this is only supposed to be called for the root Projects collection." );

			for ( int i = 0, count = this.Count; i < count; i++ )
			{
				Project project = this[i];

				// We need to re-apply dirtying because projects may have source/destination dependencies 
				// on other projects which we don't want to regenerate because the new projects that are 
				// being inserted or added will only have the initial state and not the target state and 
				// therefore can't set source/destination dependencies on other tasks. Only refresh the 
				// values on tasks that are being re-bound.
				// 
				// ------------------------------------------------------------------------------------------
				if ( simpleDirtying )
					project.DirtyBoundPropertyValue( ProjectBoundPropertyIds.All );
				else
				{
					IDataBoundItem dataBoundProject = project as IDataBoundItem;
					dataBoundProject.DirtyItem( this.CalendarInfo, false );
				}
				// ------------------------------------------------------------------------------------------
			}
		}
		#endregion // DirtyAllProjects

		#region AddProjectToDataSource

		private object AddProjectToDataSource( Project project )
		{
			UltraCalendarInfo ci = this.CalendarInfo;
			ProjectsDataBinding dataBindingsForProjects = ci != null ? ci.DataBindingsForProjects : null;
			IBindingList bindingList =	dataBindingsForProjects != null ? dataBindingsForProjects.BindingList : null;
			if ( null == bindingList )
				return null;

			// Unwire before AddNew and the edits so this collection's own list-changed handler
			// does not treat the new row as an external add and create a duplicate project.
			dataBindingsForProjects.WireDataSource( false );

			object newBindingItem = bindingList.AddNew( );
			// Every property write below happens inside one edit, and EndEdit in finally commits
			// the row even if a setter throws.
			ProjectsDataBinding.BeginEdit( newBindingItem );
			try
			{
				PropertyDescriptor propertyDescriptor = null;

				List<ProjectsDataBindingPropertyIds> propIds = new List<ProjectsDataBindingPropertyIds>( new 
					ProjectsDataBindingPropertyIds[] {
						ProjectsDataBindingPropertyIds.IdMember,
						ProjectsDataBindingPropertyIds.KeyMember,
						ProjectsDataBindingPropertyIds.NameMember,
						ProjectsDataBindingPropertyIds.StartDateMember,
						} );
				List<object> values = new List<object>( new object[] {
						project.Id,
						project.Key,
						project.Name,
						project.StartDate,
					} );

				for ( int i = 0; i < propIds.Count; i++ )
				{ 
					// newBindingItem is an instance of the type that is generated by VS
					// for the datasource. Update this object.
					//
					propertyDescriptor = dataBindingsForProjects.PropertyDescriptors[ (int)propIds[i] ];

					if ( null != propertyDescriptor )
						ProjectsDataBinding.SetValueOnPropertyDescriptor( propertyDescriptor, newBindingItem, values[i], propIds[i] );
				}

				// Now sync the AllProperties column
				//
				propertyDescriptor = dataBindingsForProjects.PropertyDescriptors[ (int)ProjectsDataBindingPropertyIds.AllPropertiesMember ];
				if ( null != propertyDescriptor )
				{
					// The serialized project goes into the all-properties member so a reload can
					// restore values that have no individual column.
					byte[ ] ss = dataBindingsForProjects.SaveProject( project );
					ProjectsDataBinding.SetValueOnPropertyDescriptor( propertyDescriptor, newBindingItem, ss, ProjectsDataBindingPropertyIds.AllPropertiesMember );
				}

				// Values were just pushed to the source, so mark them clean to stop them being
				// read straight back.
				project.CleanBoundPropertyValue( ProjectBoundPropertyIds.All );
			}
			finally 
			{
				ProjectsDataBinding.EndEdit( newBindingItem );
			}

			dataBindingsForProjects.WireDataSource( true );


			// Enumerate each item in the binding list
			// and compare against the new binding item.
			// When we've found it, call the 
			// spawning function for the activity.
			//
			IDataBoundItem newProject = project;
			bool isValid = false;
			// The row is found again by identity so ListIndex matches its real position, which may
			// differ from the end if the list sorts. The search runs backwards because a new row
			// is most likely near the end.
			for ( int i = bindingList.Count - 1; i >= 0; i-- )
			{
				if (DataBindingUtils.GetObjectForComparison(bindingList[i]) == DataBindingUtils.GetObjectForComparison(newBindingItem))
				{
					newProject.ListObject = newBindingItem; 
					newProject.ListIndex = i;
					isValid = true;
					break;
				}
			}

			// A project that cannot be tied to its row would lose every later edit, so failing
			// loudly here beats a silent desync.
			if ( ! isValid )
				throw new Exception( "Internal: Data binding error -- can't bind new project." );

			return newBindingItem;
		}
		#endregion // AddProjectToDataSource

		#region RemoveProjectFromDataSource
		private bool RemoveProjectFromDataSource(Project project)
		{   
			// Like the add path, this path checks for a null calendar and null data bindings.
			UltraCalendarInfo ci = this.CalendarInfo;
			DataBindingsBase dataBindings = ci != null ? ci.DataBindingsForProjects : null;
			IBindingList bindingList = dataBindings != null ? dataBindings.BindingList : null;

			if (null == bindingList)
				return false;

			IDataBoundItem newProject = project;
			int listIndex = newProject.ListIndex;

			dataBindings.WireDataSource( false );

			// Datasource may be read only and removing may not be allowed in which case
			// it will throw a not supported exception.
			// 
			try
			{
				// On failure the method rewires the data source and returns, and the other
				// projects' indexes are left unshifted.
				bindingList.RemoveAt( listIndex );
			}
			catch
			{
				dataBindings.WireDataSource( true );
				return false;
			}

			dataBindings.WireDataSource( true );

			// Shift the ListIndex and ListObject of the projects that came after
			// the removed one.
			//
			for ( int i = 0, count = this.Count; i < count; i++ )
			{
				IDataBoundItem boundProject = this.GetItem( i ) as IDataBoundItem;
				// After RemoveAt, every row past listIndex moves up by one. For example, removing
				// index 2 turns a project at 5 into 4, and its ListObject is re-read from the
				// list.
				if ( boundProject.ListIndex > listIndex )
				{
					boundProject.ListIndex--;
					boundProject.ListObject = bindingList[ boundProject.ListIndex ];
				}
			} 
			
			return true;
		}
		#endregion // RemoveProjectFromDataSource
	}
}
