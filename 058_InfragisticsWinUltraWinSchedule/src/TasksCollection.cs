/*
 * Holds an ordered list of tasks, either at the top of a task tree or as the sub-tasks of one
 * owning task, and keeps the list, the tasks' parent links, any bound data source and the
 * listeners in step. Every add runs through the InsertHelper chain, which checks the task, hooks
 * its property-change event, optionally writes a data-source row, and then notifies the project,
 * the owning task and the root collection in that order. Every removal runs through RemoveHelper
 * in the same way, in reverse. OnCollectionChanged bumps the version counters read by VerifySort
 * and IsDirty, resets the root's task id table and clears the cached time extents up the parent
 * chain. Serialization writes a count followed by each task, and the serialization constructor
 * re-inserts the tasks without notifications.
 */
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	// Since this collection proxies a List<Task> internally implement IEnumerable<Task>
	//
    [Serializable()]
	[InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView")]
    public class TasksCollection : SubObjectsCollectionBase, IEnumerable<Task>, ISerializable
	{
		#region Member Vars

        /// <summary>
        /// The task whose sub-tasks this collection holds. It is null when the collection has no
        /// owner, and then RootCollection can only succeed through an IsRoot override.
        /// </summary>
        private Task						owningTask		= null;
		/// <summary>
		/// Created lazily by InternalList. Several members test this field directly so that they
		/// neither create the list nor trigger a sort.
		/// </summary>
		private List<Task>					internalList	= null;
		/// <summary>
		/// Starts at int.MinValue and is incremented by OnCollectionChanged and
		/// OnDataSourceChanged. IsDirty compares a caller's stored copy against it.
		/// </summary>
		private int							collectionVersion = int.MinValue;
		/// <summary>
		/// Reported by InitialCapacity. It is overwritten by the "Count" entry when the collection
		/// is deserialized.
		/// </summary>
		private int							initialCapacity = 10;
		/// <summary>
		/// Passed by reference, with synchronize set to true, to the root's sorted-fields IsDirty
		/// check in VerifySort. It is also incremented on every collection or data-source change,
		/// so it no longer matches the value VerifySort last synchronized.
		/// </summary>
		private int							sortVersion		= 0;
		/// <summary>
		/// Cached earliest start and latest end computed by GetTaskTimeExtent. The cache is used
		/// only when both values are set, and OnCollectionChanged clears them here and in every
		/// ancestor collection.
		/// </summary>
		private DateTime?					earliest		= null;
		private DateTime?					latest			= null;

		#endregion // Member Vars

		#region Constructor

        // Default ctor to provide with a calendar info in case the TasksCollection isn't rooted.
        // 

        internal TasksCollection()
        {
        }

        /// <summary>
        /// Creates a sub-task collection bound to its owning task. The owner is checked in
        /// InsertHelper so that a task cannot become its own child.
        /// </summary>
        internal TasksCollection( Task owningTask )
		{
			this.owningTask = owningTask;
		}

		#endregion // Constructor

		#region RootCollection

		/// <summary>
		/// Walks upward through OwningTask.ParentCollection until a collection reports IsRoot. For
		/// example, grandchild tasks go from their collection to the owner's collection and then to
		/// the root. The result is null when an owner is missing or not yet parented anywhere.
		/// </summary>
		internal RootTasksCollection RootCollection
		{
			get
			{
				if ( this.IsRoot )
					return this as RootTasksCollection;

				Task owningTask = this.OwningTask;
				TasksCollection parentCollection = null != owningTask ? owningTask.ParentCollection : null;
				return null != parentCollection ? parentCollection.RootCollection : null;
			}
		}

        #endregion // RootCollection

        #region CalendarInfo

        /// <summary>
        /// Resolved through the root collection, so it is null for any collection that isn't
        /// connected to a root. Callers such as VerifyWorkingHours and GetDefaultStartDateTime
        /// handle that null.
        /// </summary>
        internal virtual UltraCalendarInfo CalendarInfo
        {
            get
            {
                RootTasksCollection rootCollection = this.RootCollection;
                return null != rootCollection ? rootCollection.CalendarInfo : null;
            }
        }

        #endregion // CalendarInfo

        #region OwningTask

        internal Task OwningTask
		{
			get { return this.owningTask; }
		}

        /// <summary>
        /// Sets or replaces the owner after construction, for collections built with the
        /// parameterless constructor.
        /// </summary>
        internal void InitOwningTask( Task value )
		{
			this.owningTask = value;
		}

		#endregion // OwningTask

        #region IsRoot

        // Virtual property, overridden in RootTasksCollection
        //
        internal virtual bool IsRoot
        {
            get
            {
                return false;
            }
        }

        #endregion // IsRoot

        #region InternalList

        /// <summary>
        /// The list is created before VerifySort runs, because VerifySort reads this property again
        /// when a sort is needed. Any read through this property may reorder the tasks.
        /// </summary>
        internal List<Task> InternalList
		{
			get
			{
				if ( null == this.internalList )
                    this.internalList = new List<Task>( 10 );

				VerifySort( );

				return this.internalList;
			}
		}

		#endregion // InternalList

        #region PropChange code

        /// <summary>
        /// Returns early for a null project. Otherwise the project is told right away about the
        /// added or removed task, with the flag picking Add or Remove.
        /// </summary>
        private void DirtyProject( Task task, Project project, bool added )
		{
			if ( null == project )
				return;

			// Call the Project's OnTasksChange method rather than notifying it later
			// which could be a long time later during a check in
			//
			if ( null != project )
				project.OnTasksCollectionChanged( task, added ? TasksCollectionChangeType.Add : TasksCollectionChangeType.Remove );
		}

		#endregion // PropChange code

		#region Add/Remove/Insert/Indexer

		#region Indexer

		/// <summary>
		/// Read-only access through InternalList, so it may create the list or re-sort it first. An
		/// out-of-range index throws from List&lt;Task&gt;.
		/// </summary>
		public Task this[ int index ]
		{
			get 
			{
				return this.InternalList[ index ];
			}
		}

		#endregion // Indexer

        #region Insert

        /// <summary>
        /// Inserts a new task with full notifications and lets AdjustConstraintForNewTask run once
        /// the task is placed.
        /// </summary>
        public Task Insert( int index, DateTime startDateTime, TimeSpan duration, string name )
		{
			return this.InsertHelper( index, startDateTime, duration, name, null, Notification.All, true );
		}

        /// <summary>
        /// Inserts or moves an existing task using the default data-source and working-hour
        /// behaviour.
        /// </summary>
        public void Insert( int index, Task task )
        {
            this.InsertHelper( index, task, Notification.All );
        }

        internal Task InsertHelper( int index,
            DateTime startDateTime, TimeSpan duration,
            string name, string projectKey,
            Notification notify, bool adjustConstraint )
        {
            // Picks a display format from the length of the duration: 30 minutes gives Minutes, 90
            // minutes gives Hours, and 2 days gives Days. A negative duration falls under one hour
            // and so gets Minutes before the next overload clamps it to zero.
            TimeSpanFormat durationFormat = duration.Ticks < TimeSpan.TicksPerHour ? TimeSpanFormat.Minutes
                : duration.Ticks < TimeSpan.TicksPerDay ? TimeSpanFormat.Hours : TimeSpanFormat.Days;
            return this.InsertHelper( index, startDateTime, duration, name, projectKey, notify, adjustConstraint, durationFormat );
        }
        
        internal Task InsertHelper( int index,
			DateTime startDateTime, TimeSpan duration,
			string name, string projectKey,
            Notification notify, bool adjustConstraint, TimeSpanFormat durationFormat )
		{
			// Negative durations are clamped to zero rather than rejected.
			if ( duration < TimeSpan.Zero )
				duration = TimeSpan.Zero;

			Task task = new Task( this, startDateTime, duration, name, projectKey );

            // The format is set before insertion, so it is already in place when the working-hour
            // check and the notifications run.
            task.DurationFormat = durationFormat;

			this.InsertHelper( index, task, notify );

			// Constraint adjustment runs only after the task is parented. The Add overloads that
			// supply no start time pass false here.
			if ( adjustConstraint )
				Task.AdjustConstraintForNewTask( task, startDateTime );

			return task;
		}

        /// <summary>
        /// Defaults to writing a row into the bound data source.
        /// </summary>
        internal void InsertHelper( int index, Task task, Notification notify )
        {
            this.InsertHelper( index, task, notify, true );
        }

        /// <summary>
        /// Defaults to checking working hours.
        /// </summary>
        internal void InsertHelper( int index, Task task, Notification notify, bool addToDataSource )
        {
            this.InsertHelper( index, task, notify, Verification.WorkingHours, addToDataSource );
        }

		/// <summary>
		/// The central insert. It throws on a null task, on the owner itself, and on a task that
		/// belongs to another collection, so a caller must remove the task from its old collection
		/// first. A dependency or working-hour veto returns silently without inserting.
		/// </summary>
		internal void InsertHelper( int index, 
			Task task, Notification notify, Verification verify, bool addToDataSource )
		{
			if ( null == task )
				throw new ArgumentNullException( "task" );

			// Only the direct owner is rejected here. Adding a task under one of its own
			// descendants is not checked in this method.
			if ( null != this.owningTask && this.owningTask.Equals( task ) )
				throw new ArgumentException( SR.GetString( "TasksCollection_Exception_ParentingTaskToItself", this.owningTask ), "task" );

			// Reading InternalList can trigger a sort before the move position is looked up.
			List<Task> list = this.InternalList;

			// Stays -1 for a new task. Otherwise it records where a moved task came from, so it
			// can be put back there on a veto.
			int movedFromIndex = -1;
			TasksCollection task_parentCollection = task.ParentCollection;
			if ( null != task_parentCollection )
			{
				// The task is taken out here before the checks below run. If a dependency or
				// working-hour check then fails, the moved task is put back at its old position.
				if ( task_parentCollection == this )
				{
					// Support for move besides the add.
					// 
                    int existingIndex = list.IndexOf( task );
                    // The task may claim this collection as its parent without being in the list,
                    // so it is removed only when it is actually found.
                    if ( existingIndex >= 0 )
                        list.RemoveAt( existingIndex );
                    movedFromIndex = existingIndex;
				}
				else
				{
					// A task can belong to only one collection at a time.
					throw new Exception( SR.GetString( "TasksCollection_Exception_TaskAlreadyParented" ) );
				}
			}

            // Taken after a moved task was pulled out, so moving the only task of a collection
            // reads 0 here and goes through the first-sub-task path below.
            int oldTaskCount = this.Count;
            // Adding the first sub-task turns the owner into a summary, so the owner's
            // dependencies must first accept that change.
            if ( null != this.owningTask && 0 == oldTaskCount )
            {
                if ( !this.owningTask.VerifyDependenciesForSummary( ) )
                {
                    if ( movedFromIndex >= 0 )
                        list.Insert( movedFromIndex, task );
                    return;
                }
            }

			// The calendar info may be null here. VerifyWorkingHours then falls back to the task's
			// own calendar info, and it passes when none is found.
			if ( ( Verification.WorkingHours & verify ) == Verification.WorkingHours )
			{
				// fireEvent true lets handlers choose to adjust or reject, and promptUser false
				// suppresses any prompt.
				bool ok = VerifyWorkingHours( task, this.CalendarInfo, true, false );
				if ( ! ok )
				{
					if ( movedFromIndex >= 0 )
						list.Insert( movedFromIndex, task );
					return;
				}
			}

			// add a PropChange notifier to pass notifications back up to our owner
			//
			task.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);

			// Any index outside 0 to Count-1 appends, which is why -1 means "add at the end". With
			// 3 tasks, both index 3 and index 5 append.
			if ( index > -1 && index < this.Count )
				list.Insert( index, task );
			else
				list.Add( task );

			// Cached times are cleared after the task is placed, so they are recomputed from its
			// new position.
			Task.ClearCachedTimeProperties( task );

			// set its owning collection
			//
			task.ParentCollection = this;

			// A move within this same collection already has its row, so only a new arrival gets a
			// data-source row.
			if ( addToDataSource && task_parentCollection != this )
				this.AddTaskToDataSource( task );

            // The project is read after the parent link is set, so it reflects the task's new
            // position.
            Project project = task.Project;

            // DateTime.MinValue stands for an unset start. Such a task starts on its project's
            // start date, with no verification.
            if ( null != project && DateTime.MinValue == task.StartDateTimeUnresolved )
                task.SetStartDateTime( project.StartDate, Task.StartDateTimeVerification.None );

			// mark the project dirty
            this.DirtyProject(task, project, true);

			// Only the empty-to-non-empty change of the owner's sub-tasks is reported, with true
			// meaning the owner just became a summary.
			if ( null != this.owningTask )
			{
				if ( ( 0 == oldTaskCount && this.Count > 0 ) ||
					( oldTaskCount > 0 && 0 == this.Count ) )
					this.owningTask.OnIsSummaryChanged( 0 == oldTaskCount );
			}

            // Notify the collection changed last
            // 
			// fire OnCollectionChanged
            if ((notify & Notification.CollectionChange) == Notification.CollectionChange)
                this.OnCollectionChanged(true, task, project, TasksCollectionChangeType.Add, -1, -1);

			// notify any property listeners
			if ((notify & Notification.PropertyChange) == Notification.PropertyChange)
                this.NotifyPropChange(TaskPropertyIds.Tasks);
		}

		#endregion // Insert

        #region Add

        /// <summary>
        /// Appends a new task, adjusting its constraint to the given start.
        /// </summary>
        public Task Add( DateTime startDateTime, TimeSpan duration, string name )
		{
			return this.InsertHelper( -1, startDateTime, duration, name, null, Notification.All, true );
		}
        
		/// <summary>
		/// Same as the previous Add, but keeps the caller's duration format instead of choosing one
		/// from the length.
		/// </summary>
		public Task Add( DateTime startDateTime, TimeSpan duration, TimeSpanFormat durationFormat, string name )
		{
            return this.InsertHelper( -1, startDateTime, duration, name, null, Notification.All, true, durationFormat );
		}

        /// <summary>
        /// Starts the new task on the default start date of the owner's project, or of the project
        /// found for an empty key when there is no owner or project. The constraint is not adjusted
        /// because no start was given.
        /// </summary>
        public Task Add( TimeSpan duration, TimeSpanFormat durationFormat, string name )
        {
            Project project = null != this.owningTask ? this.owningTask.Project : null;
            string projectKey = null != project ? project.Key : "";
            DateTime defaultStartDateTime = this.GetDefaultStartDateTime( projectKey );

            return this.InsertHelper( -1, defaultStartDateTime, duration, name, projectKey,
                Notification.All, false, durationFormat );
        }

        /// <summary>
        /// Same as the previous Add, with the format chosen from the duration's length.
        /// </summary>
        public Task Add( TimeSpan duration, string name )
        {
            Project project = null != this.owningTask ? this.owningTask.Project : null;
            string projectKey = null != project ? project.Key : "";
            DateTime defaultStartDateTime = this.GetDefaultStartDateTime( projectKey );
            
            return this.InsertHelper( -1, defaultStartDateTime, duration, name, projectKey,
                Notification.All, false );
        }

        
        /// <summary>
        /// Appends or moves an existing task with full notifications.
        /// </summary>
        public void Add( Task task )
		{
            this.InsertHelper( -1, task, Notification.All );
        }

        // Allows multiple tasks to be added in one call with a single notification
        //
        public void AddRange(List<Task> tasks)
        {
            // Each task is inserted with no notifications, and then one Add change with a null
            // task and one property change are raised. An empty list raises nothing. Tasks vetoed
            // by a dependency or working-hour check are skipped, but the notifications still fire.
            if (tasks == null)
                throw new System.ArgumentNullException("tasks");

            if (tasks.Count > 0)
            {
                for (int i = 0, count = tasks.Count; i < count; i++)
                {
                    this.InsertHelper(-1, tasks[i], Notification.None);
                }

				this.OnCollectionChanged(true, null, null, TasksCollectionChangeType.Add, -1, -1);

				this.NotifyPropChange(TaskPropertyIds.Tasks);

			}

		}

		#endregion // Add

		#region Remove & RemoveAt

		/// <summary>
		/// A task that is not in this collection, or a collection whose list was never created,
		/// gives index -1, and RemoveHelper then throws IndexOutOfRangeException.
		/// </summary>
		public void Remove( Task task )
		{
			if ( null == task )
				throw new ArgumentNullException( "task" );

			int index = null != internalList ? this.InternalList.IndexOf( task ) : -1;

			this.RemoveHelper( index, Notification.All );
		}

		/// <summary>
		/// Removes with full notifications. The task is not disposed, and its data-source row is
		/// removed.
		/// </summary>
		public void RemoveAt( int index )
		{
            this.RemoveHelper( index, Notification.All );
		}
		

        /// <summary>
        /// Defaults to not disposing the task.
        /// </summary>
        internal void RemoveHelper(int index, Notification notify)
        {
            this.RemoveHelper(index, notify, false);
        }

        /// <summary>
        /// Defaults to removing the data-source row, and to this not being a reposition.
        /// </summary>
        internal void RemoveHelper( int index, Notification notify, bool dispose )
        {
            this.RemoveHelper( index, notify, dispose, true, false );
        }

        /// <summary>
        /// Defaults to this not being a reposition.
        /// </summary>
        internal void RemoveHelper( int index, Notification notify, bool dispose,
            bool removeFromDataSource )
        {
            this.RemoveHelper( index, notify, dispose, removeFromDataSource, false );
		}

        // When a task is repositioned, the ValueChange event (which causes reposition)
        // is fired after the task has been removed from the collection so removing certain things like selection should
        // be pervented when repositioning so the selection is preserved for the repositioned task.
        // 
        internal void RemoveHelper( int index, Notification notify, bool dispose,
            bool removeFromDataSource, bool isRepositioning )
        {
            // Checks the field directly so that an invalid index never creates the list.
            Task task = null != this.internalList && index >= 0 && index < this.internalList.Count
                ? this[index] : null;
            if ( null == task )
                throw new IndexOutOfRangeException( );

            // Grab the calendar info before doing anything.
            // 
            UltraCalendarInfo calendarInfo = task.CalendarInfo;

            // Row number and level are captured while the task is still in the collection, and
            // they are passed to the Remove change notification.
            int rowNumber = task.RowNumber;
            int level = task.Level;

            // Captured while the task is still parented, and used for OnRemovedFromCollection,
            // DirtyProject and the change event.
            Project project = task.Project;
			
            List<Task> list = this.InternalList;

            // unregister from the tasks PropChange event
            //
            task.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);

            // The handler is unhooked before the list removal, so changes the task raises while
            // leaving do not bubble up through this collection.
            list.Remove(task);

            // isRepositioning tells the task to keep state such as selection, which a later
            // reinsert relies on.
            task.OnRemovedFromCollection( project, isRepositioning );

            // reset its owning collection
            //
            task.ParentCollection = null;

            // A reposition keeps its data-source row, because the task is about to be reinserted.
            if ( removeFromDataSource && !isRepositioning )
            {
                // Pass in the calendar info we got above.
                // 
                this.RemoveTaskFromDataSource( task, calendarInfo );
            }

            // mark the project dirty
            this.DirtyProject(task, project, false );

			// A disposed task raises no collection or property notifications at all. This is the
			// path Clear takes while disposing.
			if ( dispose )
				task.Dispose( );
			else
			{
				// OnCollectionChanged runs even when the event is suppressed, because it also
				// bumps the versions and clears cached extents. fireEvent only decides whether the
				// root raises the event.
				bool fireEvent = (notify & Notification.CollectionChange) == Notification.CollectionChange;

				// Notify the collection changed last
				// 
				// fire OnCollectionChanged
				this.OnCollectionChanged(fireEvent, task, project, TasksCollectionChangeType.Remove, rowNumber, level );

				// notify any property listeners
				if ((notify & Notification.PropertyChange) == Notification.PropertyChange)
				
					this.NotifyPropChange(TaskPropertyIds.Tasks);
			}
		}

        /// <summary>
        /// Gathers every descendant of a summary and asks each one's own parent collection to
        /// delete its row. A null task is ignored, and a non-summary is rejected through
        /// Debug.Fail.
        /// </summary>
        private void RemoveSubTasksFromDataSource( Task summaryTask, UltraCalendarInfo calendarInfo )
        {
            if ( null == summaryTask )
                return;
            
            if ( ! summaryTask.IsSummary )
            {
                Debug.Fail( "Task is not a summary." );
                return;
            }

            List<Task> tasks = new List<Task>( );
            Task.GetDescendants( summaryTask.Tasks, ref tasks );
            if ( null != tasks && tasks.Count > 0 )
            {
                for ( int i = 0, count = tasks.Count; i < count; i++ )
                {
                    Task task = tasks[i];

                    TasksCollection taskParentCollection = task.ParentCollection;
                    if ( null != taskParentCollection )
                        taskParentCollection.RemoveTaskFromDataSource( task, calendarInfo );
                }
            }
        }
        
		#endregion // Remove & RemoveAt

        #region Clear

        /// <summary>
        /// Removes every task with full notifications and keeps the tasks alive.
        /// </summary>
        public void Clear( )
        {
            this.Clear(Notification.All, false);
        }

        /// <summary>
        /// Defaults to removing the data-source rows.
        /// </summary>
        internal void Clear( Notification notify, bool isDisposing )
        {
            this.Clear( notify, isDisposing, true );
        }
        
        /// <summary>
        /// Tasks are removed from the last index down to the first, so the indexes still to be
        /// visited stay valid while the list shrinks.
        /// </summary>
        internal void Clear( Notification notify, bool isDisposing, bool removeFromDataSource )
		{
			// Bail if the list is already empty
			//
			if (null == internalList || internalList.Count == 0)
				return;

			// RemoveHelper is called without notifications for each task removed
			// since we are doing a Clear we will eventually fire a collection changed notification
			//
			for (int i = internalList.Count - 1; i >= 0; i--)
				this.RemoveHelper(i, Notification.None, isDisposing, removeFromDataSource );

			// When disposing, the tasks are disposed one by one and no Clear notification is
			// raised.
			if (!isDisposing)
			{
				bool fireEvent = (notify & Notification.CollectionChange) == Notification.CollectionChange;
            
				// Notify the collection changed last
				// 
				// fire OnCollectionChanged
				this.OnCollectionChanged(fireEvent, null, null, TasksCollectionChangeType.Clear, -1, -1 );

				// notify any property listeners
				if ((notify & Notification.PropertyChange) == Notification.PropertyChange)
				
					this.NotifyPropChange(TaskPropertyIds.Tasks);

			}
		}

		#endregion // Clear

        #region ShouldSerialize

        /// <summary>
        /// Worth serializing when there is at least one task or a tag.
        /// </summary>
        internal bool ShouldSerialize()
        {
            return 0 < this.Count || base.ShouldSerializeTag();
        }

		#endregion // ShouldSerialize

		#region Reset

		/// <summary>
		/// Empties the collection, disposing the tasks when asked to, and drops the tag.
		/// </summary>
		internal void Reset( Notification notify, bool dispose )
		{
			this.Clear( notify, dispose);
			this.tagValue = null;
		}

		#endregion // Reset

        #region OnDispose

        /// <summary>
        /// Disposes all tasks without notifications before the base class cleans up.
        /// </summary>
        protected override void OnDispose()
		{
			this.Reset( Notification.None, true );

			base.OnDispose();
		}

		#endregion // OnDispose

        #region InitializeFlatTaskTable

        // Recursively find all tasks in this collection and add them to the dictionary
        internal void InitializeFlatTaskTable(ref Dictionary<Guid, Task> table)
		{
			// Reads the field directly so that building the table neither creates a list nor
			// sorts.
			int tasksCount = null != internalList
				? internalList.Count
				: 0;

			if (tasksCount == 0)
				return;

			for (int i = 0; i < tasksCount; i++)
			{
				Task task = internalList[i];

				// Guids should always be unique.  Therefore we arbitrarily avoid duplicates by using ContainsKey
				if (!table.ContainsKey(task.Id))
					table.Add(task.Id, task);

				//Recurse each tasks sub tasks
				if (task.HasTasks)
					task.Tasks.InitializeFlatTaskTable( ref table);
			}
		}

        // Reset's each tasks cache of it's Project.
        // This is needed when the ProjectKey property impacted. We basically clear out each task's parent chain until we hit a task that had my project key set (the original task).
        // The likelyhood of someone doing this is very small, but it still important to support it.
        //
        internal static void InitializeTaskProjectKeys( Dictionary<Guid, Task> dictionary)
        {
			// A null dictionary is ignored.
			if (dictionary == null)
				return;

			foreach (Task task in dictionary.Values)
			{
				// setting the cached project to null will clear it (and all of its descendants)
				task.ClearProjectReference(null, false);
			}
        }
		#endregion // InitializeFlatTaskTable

		#region InitializeTaskDependencies

        /// <summary>
        /// Takes a Guid-to-Task table, such as the one InitializeFlatTaskTable builds, and walks
        /// this collection and every sub-collection.
        /// </summary>
        internal void InitializeTaskDependencies( Dictionary<Guid, Task> table )
		{
            InitializeTaskDependencies( table, this );
        }


        /// <summary>
        /// Static, so the recursion can pass each sub-collection in turn. It reads internalList
        /// directly, so empty or never-filled collections return at once.
        /// </summary>
        private static void InitializeTaskDependencies( Dictionary<Guid, Task> table, TasksCollection tasksCollection )
        {
            int tasksCount = null != tasksCollection.internalList
				? tasksCollection.internalList.Count
				: 0;

			if (tasksCount == 0)
				return;

			for (int i = 0; i < tasksCount; i++)
			{
                Task task = tasksCollection.internalList[i];
				
				// After the underlying list is populated we set the task dependencies
				// for both the task and it's predecessor (if needed)
				if (task.HasDependencies)
				    task.Dependencies.InitPredecessors( table );

                // Recursion goes depth-first, so a task's dependencies are set before those of its
                // sub-tasks.
                if (task.HasTasks)
                    InitializeTaskDependencies(table, task.Tasks);
            }

		}

		#endregion // InitializeTaskDependencies

        #region ToString

		/// <summary>
		/// An owned collection with three tasks formats as the owner's name followed by ".Tasks:
		/// Count = 3". A root formats as its runtime type name followed by its count. Counts come
		/// from the field, so no sort is triggered.
		/// </summary>
		public override string ToString( )
		{
			if ( null != this.owningTask )
				return string.Format( "{0}.Tasks: Count = {1}", this.owningTask.Name, this.internalList != null ? this.internalList.Count : 0 );
			else if ( this.IsRoot )
				return string.Format( "{0}: Count = {1}", this.GetType( ).Name, this.internalList != null ? this.internalList.Count : 0 );
            
            return base.ToString( );
		}

        #endregion // ToString

        #region VerifySort

        /// <summary>
        /// Orders tasks by descending BindingListIndex. Null tasks compare as equal.
        /// </summary>
        private class TaskBindingListIndexComparer : IComparer<Task>
        {
            #region Compare
            
            int IComparer<Task>.Compare( Task x, Task y )
            {
                if ( null == x || null == y )
                    return 0;

                int result = x.BindingListIndex.CompareTo( y.BindingListIndex );
                // For rows 2, 5 and 7 the order becomes 7, 5, 2, so deleting a higher row never
                // shifts the lower rows still waiting to be deleted.
                return result * -1; // Reversing the order is important to ensure the descendants get removed first.
            }

            #endregion // Compare
        }

        /// <summary>
        /// Sorts only when the collection is connected to a root that has sorted fields, and only
        /// when those fields report a change since this collection's sortVersion.
        /// </summary>
        private void VerifySort( )
        {
			RootTasksCollection rootCollection = this.RootCollection;
			if ( null != rootCollection )
			{
				SortedTaskFieldsCollection sortedFields = rootCollection.HasSortedFields
					? rootCollection.SortedFields : null;
				
				if ( null != sortedFields 
					&& sortedFields.IsDirty( ref this.sortVersion, true ) )
				{
					List<Task> list = this.InternalList; // to make sure this.internalList is not null

					// Runs a merge sort with the resolved comparer over the list itself, in place.
					Utilities.SortMergeGeneric<Task>( list, sortedFields.ComparerResolved );
				}
			}
        }

        #endregion // VerifySort

		/// <summary>
		/// Falls back to today when there is no calendar info. Otherwise it uses the start date of
		/// the project with the given key, or of the unassigned project when the key is not found.
		/// </summary>
		internal DateTime GetDefaultStartDateTime( string projectKey )
		{
			DateTime dateTime = DateTime.Today;
			UltraCalendarInfo calendarInfo = this.CalendarInfo;
			if ( null != calendarInfo )
			{
				ProjectsCollection projects = calendarInfo.Projects;
				int index = projects.IndexOf( projectKey );
				Project project = index >= 0 ? projects[index] : projects.UnassignedProject;
				if ( null != project )
					dateTime = project.StartDate;
			}
			return dateTime;
		}

		/// <summary>
		/// Returns false only when a working-hour violation event declines the adjustment. With no
		/// calendar info, or with the default working-hour mode, it returns true without changing
		/// anything.
		/// </summary>
		internal static bool VerifyWorkingHours( Task task, UltraCalendarInfo calendarInfo, 
			bool fireEvent, bool promptUser )
		{
			if ( null == calendarInfo )
				calendarInfo = task.CalendarInfo;

			// The default value of the working-hour mode switches the check off.
			if ( null == calendarInfo || default( TaskWorkingHourMode ) == Task.GetWorkingHourMode( calendarInfo ) )
				return true;

			// This is similar to code in VerifyDependenciesSatisfied about firing working hour rule.
			TaskWorkingHourViolationReason reason = TaskWorkingHourViolationReason.AddedToCollection;

			DateNavigationDirection forwardDir = DateNavigationDirection.Forward;
			DateTime startDateTime = task.StartDateTimeUnresolved;
			DateTime adjustedStartDateTime = startDateTime;
			// Looks forward in time for the nearest working time from the unresolved start.
			Task.WorkTimeHitTest hitTest = Task.GetClosestWorkTime( 
				calendarInfo, forwardDir, task.StartDateTimeUnresolved, out adjustedStartDateTime );
			if ( Task.WorkTimeHitTest.InRange != hitTest )
			{
				// Without fireEvent, an out-of-hours start is always moved to the adjusted time.
				TaskWorkingHourViolationAction action = fireEvent
					? TaskRuleManager.FireTaskWorkingHourViolationHelper( calendarInfo,
						task, hitTest, reason, promptUser, startDateTime, adjustedStartDateTime ) : TaskWorkingHourViolationAction.Adjust;
				if ( TaskWorkingHourViolationAction.Adjust == action )
					task.SetStartDateTime( adjustedStartDateTime, Task.StartDateTimeVerification.None );
				else
					return false;
			}

			// Goes through the descendants of task going downwards and adjusts their start
			// date and time if their start days/times are outside of their relative project's
			// calendar's working hours. This is needed for implicit constraint on move.
			// Otherwise, code in AdjustDependencyDates may take it out of the bounds of the
			// working hours. And the user wouldn't really have a way to adjust for that.
			if ( task.HasTasks )
			{
				List<Task> list = new List<Task>( );
				Task.GetDescendants( task.Tasks, ref list );
				// Descendants are moved forward into working time without raising events, and
				// those with an unset start are skipped.
				foreach ( Task taskQ in list )
				{
					startDateTime = taskQ.StartDateTimeUnresolved;
					if( startDateTime == DateTime.MinValue )
						continue;
					hitTest = Task.GetClosestWorkTime( 
						calendarInfo, forwardDir, taskQ.StartDateTimeUnresolved, out adjustedStartDateTime );
					if ( hitTest != Task.WorkTimeHitTest.InRange )
						taskQ.SetStartDateTime( adjustedStartDateTime, Task.StartDateTimeVerification.None );
				}
			}

			return true;
		}

        /// <summary>
        /// With a cache miss, it takes the earliest start and latest end over leaf tasks. A summary
        /// contributes its sub-tasks' extent rather than its own dates. For leaves at 9:00 on day 1
        /// and day 3, each lasting 8 hours, the result is day 1 9:00 to day 3 17:00. An empty
        /// collection yields MaxValue and MinValue, and those are cached too.
        /// </summary>
        internal void GetTaskTimeExtent( out DateTime start, out DateTime end )
        {
            // Cache the value and reset it only when the collection changes.
            // 
            if ( earliest != null && latest != null )
            {
                start = earliest.Value;
                end   = latest  .Value;
            }
            else
            {
                start = DateTime.MaxValue;
                end   = DateTime.MinValue;

                for ( int i = 0, count = this.Count; i < count; i++ )
                {
                    Task task = this[ i ];
                    TasksCollection subTasks = task.HasTasks ? task.Tasks : null;
                    if ( null != subTasks )
                    {
                        DateTime dt = DateTime.MaxValue;
                        DateTime et = DateTime.MinValue;

                        // The recursive call fills the child collection's own cache along the way.
                        subTasks.GetTaskTimeExtent( out dt, out et );

                        if ( DateTime.MinValue != dt && dt < start )
                            start = dt;

                        if ( DateTime.MinValue != et && et > end )
                            end = et;
                    }
                    else
                    {
                        DateTime dt = task.StartDateTimeUnresolved;
                        TimeSpan dur = task.GetDurationHelper( dt, true, true );
                        // The end is the start plus the duration that GetDurationHelper returns
                        // for that start.
                        DateTime et = dt.Add( dur );

                        if ( DateTime.MinValue != dt && dt < start )
                            start = dt;

                        if ( DateTime.MinValue != et && et > end )
                            end = et;
                    }
                }

                this.earliest = start;
                this.latest   = end;
            }
        }

        /// <summary>
        /// Runs after every add, remove or clear, whether or not an event is wanted. It keeps the
        /// versions, the id table, the time caches and the extent caches consistent.
        /// </summary>
        internal void OnCollectionChanged(bool fireEvent, Task task, Project project, TasksCollectionChangeType changeType, int rowNumber, int level   )
        {
            // Both counters move, so IsDirty callers and the next VerifySort both see the change.
            this.collectionVersion++;
            this.sortVersion++;

            // Call the ResetTaskIdTable() on the root collection which will clear out the
            // task id table.
            //
            RootTasksCollection rootTC = this.RootCollection;
            if ( null != rootTC )
                rootTC.ResetTaskIdTable();

            if ( fireEvent )
            {
                RootTasksCollection rootCollection = this.RootCollection;
                if ( null != rootCollection )
                {
                    rootCollection.DirtyProjectTasksTable( );

					// Use this method to avoid calling Project's OnTasksChanged which
					// can be called by end users.
					// 
                    rootCollection.FireCollectionChanged(task, project, changeType, rowNumber, level );
                }
            }

            // The affected task's cached time values are cleared only when a single task is named.
            // Range and clear notifications pass null.
            if ( null != task )
                Task.ClearCachedTimeProperties( task, null, true );

            // ------------------------------------------------------------------------------------
            // Clear the cached Earliest and Latest properties as well.
            // 
            for ( TasksCollection parentTC = this; ! ( null == parentTC ); 
                parentTC = null != parentTC.OwningTask ? parentTC.OwningTask.ParentCollection : null )
            {
                parentTC.earliest = parentTC.latest = null;
            }
            // ------------------------------------------------------------------------------------
        }

        /// <summary>
        /// Only bumps the versions, so sorting and IsDirty callers react to data-source changes.
        /// </summary>
        internal void OnDataSourceChanged(Task task)
        {
			this.collectionVersion++;
			this.sortVersion++;
		}

        /// <summary>
        /// With a stored number of 5 and a version of 7, it returns true, and with synchronize it
        /// stores 7, so the next call returns false.
        /// </summary>
        internal bool IsDirty( ref int dependentVersionNumber, bool synchronize)
        {
            bool retVal = dependentVersionNumber != collectionVersion;

            if (synchronize)
                dependentVersionNumber = collectionVersion;

            return retVal;
        }

		#endregion //  Add/Remove/Insert/Indexer

		#region SubObjectsCollectionBase/IList implementation

		#region Count

		/// <summary>
		/// Reading Count can create the list and re-sort it.
		/// </summary>
		public override int Count { get { VerifySort(); List<Task> list = this.InternalList; return list.Count; } }

		#endregion // Count

		#region InitialCapacity

		protected override int InitialCapacity
		{
			get { return this.initialCapacity; }
		}

		#endregion // InitialCapacity

		#region IsReadOnly

		public override bool IsReadOnly
		{
			get { return false; }
		}

		#endregion // IsReadOnly

		#region All

		/// <summary>
		/// Returns a new Task[] copy, or an empty array when no list exists. The setter is not
		/// supported.
		/// </summary>
		public override object[] All
		{
			get
			{
				if ( null == this.internalList)
					return new Task[0] ;

				return this.InternalList.ToArray();
			}

            set { throw new NotSupportedException(); }
		}

		#endregion // All

		#region CopyTo

		/// <summary>
		/// Copies a snapshot taken through All, which always returns Task[], into the target array
		/// at the given offset.
		/// </summary>
		public override void CopyTo(Array array, int index)
		{
			List<Task> list = this.InternalList;

			Task[] items = this.All as Task[];

			items.CopyTo(array, index);
		}

		#endregion // CopyTo

		#region GetItem

		/// <summary>
		/// Reads through InternalList, so the list may be re-sorted before the lookup.
		/// </summary>
		public override object GetItem(int index)
		{
            List<Task> list = this.InternalList;

            return list[index];
        }

		#endregion // GetItem

		#region IndexOf

		/// <summary>
		/// Objects that are not Task instances return -1 without touching the list.
		/// </summary>
		public override int IndexOf(object obj)
		{
			if (!(obj is Task))
				return -1;

            List<Task> list = this.InternalList;

            return list.IndexOf(obj as Task);
		}

		#endregion // IndexOf

		#region OnSubObjectPropChanged

		/// <summary>
		/// Passes a sub-object's change upward as a change of the Tasks property, nesting the
		/// original change information.
		/// </summary>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
            this.NotifyPropChange(TaskPropertyIds.Tasks, propChange );
        }

		#endregion // OnSubObjectPropChanged

		#endregion // SubObjectsCollectionBase/IList implementation

		#region Enumerator

		/// <summary>
		/// The count is read once when enumeration starts, and items are read by index from the
		/// possibly re-sorted list.
		/// </summary>
		IEnumerator<Task> IEnumerable<Task>.GetEnumerator()
		{
			List<Task> list = this.InternalList;

			for ( int i = 0, count = list.Count; i < count; i++ )
				yield return list[i];	
		}

		/// <summary>
		/// Delegates to the generic enumerator.
		/// </summary>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			IEnumerable<Task> tasks = this;
			return tasks.GetEnumerator();
		}

		#endregion // Enumerator

		#region Related to Object Serialization/Deserialization

		#region Constructor

		/// <summary>
		/// Task entries are recognised by type, Task or any subclass, and not by name, and they are
		/// re-inserted in stream order with no notifications. The "Count" entry sets the initial
		/// capacity, "Tag" restores the tag, and anything else triggers a debug assertion.
		/// </summary>
		protected TasksCollection(SerializationInfo info, StreamingContext context)
		{
			// SerializationInfoEnumerator just exposes the Serialized members that we added with AddValue in a reader-friendly format
			SerializationInfoEnumerator infoEnumerator = info.GetEnumerator ();

			// Go through each Registered Member/Property, and Deserialize its value from the datastream
			while (infoEnumerator.MoveNext ())
			{
				SerializationEntry serializedMember = infoEnumerator.Current;

				// Since the Task class may be subclassed we need also check
				// the object type for subclasses.
				//
				if (serializedMember.ObjectType == typeof(Task) ||
					serializedMember.ObjectType.IsSubclassOf(typeof(Task)) 
					)
				{
					Task task = Utils.DeserializeProperty(serializedMember, typeof(Task), null) as Task;

					// A null result from deserialization is skipped rather than inserted.
					if ( null != task )
						this.InsertHelper( -1, task, Notification.None );
				}
				else
				{
					switch (serializedMember.Name)
					{
						case "Count":
							this.initialCapacity = (int)Utils.DeserializeProperty(serializedMember, typeof(int), 0);
							break;
						case "Tag":
							base.DeserializeTag (serializedMember);
							break;
						default:
							System.Diagnostics.Debug.Assert( false, "Invalid entry." );
							break;
					}
				}
			}
		}
        #endregion // Constructor

		#region GetObjectData

		void ISerializable.GetObjectData (SerializationInfo info, StreamingContext context)
		{
			GetObjectData (info, context);
		}

		/// <summary>
		/// Writes "Count" first, then each task under its index as a string, then the tag. Three
		/// tasks give the entries "Count", "0", "1" and "2".
		/// </summary>
		internal virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			int count = this.Count;

			Utils.SerializeProperty( info, "Count", count );

			for ( int i = 0; i < count; i++ )
			{
				Utils.SerializeProperty( info, i.ToString(), this[i] );
			}

			// Serialize the Tag property
			//
			this.SerializeTag( info );
			
		}

		#endregion // GetObjectData

		#endregion // Related to Object Serialization/Deserialization

		#region Data Binding

		#region AddTaskToDataSource

		/// <summary>
		/// Creates and fills a row for the task in the bound list, links the task to that row, and
		/// returns the row. It returns null when no binding list is configured, and throws when the
		/// new row cannot be found afterward.
		/// </summary>
		private object AddTaskToDataSource( Task task )
		{
			UltraCalendarInfo calendarInfo = this.CalendarInfo;
			TasksDataBinding dataBindings = null != calendarInfo ? calendarInfo.DataBindingsForTasks : null;

			// create a new row to match our new task
			IBindingList bindingList = null != dataBindings ? dataBindings.BindingList : null;

			if ( null == bindingList )
				return null;

			// Unwire the data source while adding the row to avoid recursion.
			// 
			dataBindings.WireDataSource( false );

			object newRow = bindingList.AddNew( );

			DataBindingsBase.BeginEdit( newRow );

			try
			{
				// Populate all the individual columns.
				// 
				TasksDataBindingPropertyIds[] propIds = new TasksDataBindingPropertyIds[] {
					TasksDataBindingPropertyIds.DurationMember,
					TasksDataBindingPropertyIds.IdMember,
					TasksDataBindingPropertyIds.ParentTaskIdMember,
					TasksDataBindingPropertyIds.StartDateTimeMember,
					TasksDataBindingPropertyIds.NameMember,
					TasksDataBindingPropertyIds.ProjectKeyMember };

				// Dates are written as universal time only when the bindings ask for that mode.
				DateTime startDateTime = dataBindings.DateSerializationMode != DateSerializationMode.SerializeDatesAsUniversalTime
					? task.StartDateTime : task.StartDateTime.ToUniversalTime( );

				// This array is parallel to propIds: each value goes to the column at the same
				// position, so both arrays must keep the same order and length.
				object[] propValues = new object[] {
					task.Duration, task.Id, task.ParentTaskId,
					startDateTime, task.Name, task.ProjectKey };

				for ( int i = 0; i < propIds.Length; i++ )
				{
					// A null descriptor means that member is not bound, and the value is skipped.
					PropertyDescriptor propDescriptor = dataBindings.PropertyDescriptors[(int)propIds[i]];
					if ( null != propDescriptor )
						DataBindingsBase.SetValueOnPropertyDescriptor( propDescriptor, newRow, propValues[i], propIds[i] );
				}

				// Now set the value for the all properties column.
				// 
				PropertyDescriptor allPropertiesDescriptor = dataBindings.PropertyDescriptors[(int)TasksDataBindingPropertyIds.AllPropertiesMember];
				if ( null != allPropertiesDescriptor )
				{
					// The whole task is stored as a byte array in the all-properties column when
					// that column is bound.
					byte[] allProperties = dataBindings.SaveTask( task );
					DataBindingsBase.SetValueOnPropertyDescriptor( allPropertiesDescriptor, newRow, allProperties,
						TasksDataBindingPropertyIds.AllPropertiesMember );
				}

				// Marks the task's bound values as matching the row just written.
				task.CleanBoundPropertyValue( TaskBoundPropertyIds.All );
			}
			finally
			{
				// EndEdit runs even when filling a column throws.
				DataBindingsBase.EndEdit( newRow );
			}

			dataBindings.WireDataSource( true );

			IDataBoundItem boundItem = task;

			// find the row we just added
			bool foundTask = false;
			// Scans from the last row backward and stops at the first row whose comparison object
			// matches the new row's. That match gives the task its ListIndex.
			for ( int i = bindingList.Count - 1; i >= 0; i-- )
			{
				if ( DataBindingUtils.GetObjectForComparison( bindingList[i] ) == DataBindingUtils.GetObjectForComparison( newRow ) )
				{
					boundItem.ListObject = newRow;
					boundItem.ListIndex = i;

					foundTask = true;

					break;
				}
			}

			if ( ! foundTask )
				throw new Exception( "Internal: Data binding error -- can't bind new task." );

			return newRow;
		}

		#endregion // AddTaskToDataSource

		#region RemoveTaskFromDataSource

		/// <summary>
		/// Uses this collection's calendar info.
		/// </summary>
		private bool RemoveTaskFromDataSource( Task task )
		{
			UltraCalendarInfo calendarInfo = this.CalendarInfo;
			return this.RemoveTaskFromDataSource( task, calendarInfo );
		}

		/// <summary>
		/// The calendar info is passed in because RemoveHelper captures it before the task loses
		/// its parent. Without a binding list it returns false.
		/// </summary>
		private bool RemoveTaskFromDataSource( Task task, UltraCalendarInfo calendarInfo )
		{
			DataBindingsBase dataBindings = null != calendarInfo ? calendarInfo.DataBindingsForTasks : null;

			IBindingList bindingList = null != dataBindings ? dataBindings.BindingList : null;

			if ( null == bindingList )
				return false;

			// Delete the sub tasks of the task being deleted as well if the task is a summary.
			// 
			List<Task> tasks = new List<Task>( );
			// A summary's descendants are deleted with it, so no orphan rows stay behind.
			if ( task.IsSummary )
				Task.GetDescendants( task.Tasks, ref tasks );
			tasks.Add( task );

			// Sort the tasks descendingly so descendants get deleted first.
			if ( tasks.Count > 1 )
				tasks.Sort( new TaskBindingListIndexComparer( ) );

			dataBindings.WireDataSource( false );
			// Captured before deletions. Indexes outside the original row range are skipped.
			int bindingListCount = bindingList.Count;
			foreach ( Task taskToDelete in tasks )
			{
				int taskRowIndex = taskToDelete.BindingListIndex;
				if ( taskRowIndex < 0 || taskRowIndex >= bindingListCount )
					continue;

				// Each deletion is attempted on its own, and a failure on one row does not stop
				// the rest.
				try
				{
					bindingList.RemoveAt( taskRowIndex );
				}
				catch { }
			}
			dataBindings.WireDataSource( true );

			// Reset the binding list index of all the tasks as they may have been shifted by the deletion.
			// 
			List<Task> tasksList = new List<Task>( );
			// Row indexes may have shifted, so all tasks are collected and matched to their rows
			// by row object.
			RootTasksCollection.PopulateList( calendarInfo.Tasks, ref tasksList, task );
			Dictionary<object, Task> bindingListObjectToTaskMap = new Dictionary<object, Task>( );
			foreach ( Task taskQ in tasksList )
			{
				object bindingListObject = taskQ.BindingListObject;
				if ( ! bindingListObjectToTaskMap.ContainsKey( bindingListObject ) )
					bindingListObjectToTaskMap.Add( bindingListObject, taskQ );
			}
			int newDataIndex = 0;
			// Bound tasks get consecutive indexes in row order. For rows A, B, C and D with B
			// deleted, A, C and D become 0, 1 and 2.
			for ( int i = 0, count = bindingList.Count; i < count; i++ )
			{
				object rowView = bindingList[i];

				Task taskQ = null;
				if ( bindingListObjectToTaskMap.TryGetValue( rowView, out taskQ ) )
				{
					taskQ.BindingListIndex = newDataIndex;
					taskQ.BindingListObject = rowView;
					newDataIndex++;
				}
			}

			return true;
		}

		#endregion // RemoveTaskFromDataSource

		#endregion // Data Binding

		#region TasksCollection.Notification enum

		/// <summary>
		/// Flags choosing which notifications an operation raises. All combines both, with the
		/// value 3.
		/// </summary>
		[Flags]
        internal enum Notification
        {
            None			= 0,
            PropertyChange	= 1,
            CollectionChange= 2,
            All				= PropertyChange | CollectionChange,
        }

		#endregion // TasksCollection.Notification enum

        #region Verification

        /// <summary>
        /// Flags choosing which checks InsertHelper runs. All currently includes only the
        /// working-hour check.
        /// </summary>
        [Flags]
        internal enum Verification
        {
			None		 = 0,
			WorkingHours = 1,
            All          = WorkingHours,
        }

        #endregion // Verification
    }
}
