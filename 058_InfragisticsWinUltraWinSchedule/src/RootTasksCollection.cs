using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// Represents a collection of <see cref="Task"/> objects.
    /// </summary>
    /// <remarks>
    /// <para class="body">
    /// This collection is similar to a <see cref="ValueList"/>, in that it supports hierarchical nesting. The <see cref="Task"/>
    /// object can each have a collection of child tasks. To make child tasks visible the owner task's <see cref="Task.Expanded"/>
    /// property must be set to true.
    /// </para>
    /// <para class="body">
    /// The <see cref="Task"/> object is bindable, so simply setting the <see cref="UltraGanttView.DataSource"/>
    /// property will result in the instantiation of a new <see cref="UltraCalendarInfo"/> object, and the subsequent
    /// population of this collection.
    /// </para>
    /// <para class="body">
    /// If the <see cref="UltraGanttView"/> control is not bound this collection will be empty.
    /// </para>
    /// </remarks>
    [Serializable]
    [InfragisticsFeatureAttribute(Version = "10.1", FeatureName = "UltraGanttView")]
    public class RootTasksCollection : TasksCollection, System.Runtime.Serialization.ISerializable
    {
        private UltraCalendarInfo calendarInfo = null;
        /// <summary>
        /// This maps each project to a flattened, depth-first list of its tasks. It is null until
        /// first needed and is set back to null to force a rebuild.
        /// </summary>
        private System.Collections.Generic.Dictionary<Project, System.Collections.Generic.List<Task>> projectTasksTable = null;
        private SortedTaskFieldsCollection sortedFields = null;
        private System.Collections.Generic.Dictionary<Guid, Task> taskIdTable = null;
        /// <summary>
        /// While this is true, dependency checks are skipped until ResumeDependencyVerification
        /// runs a full verification.
        /// </summary>
        private bool suspendDependencyVerification = false;
        internal RootTasksCollection(UltraCalendarInfo calendarInfo)
            : base()
        {
            this.calendarInfo = calendarInfo;
        }

        #region Base Class Overrides

        /// <summary>
        /// Called when there is a PropChange notification on one of the individual tasks
        /// which the collection contains.
        /// </summary>
        /// <param name="propChange"></param>
        protected override void OnSubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
        {
            Infragistics.Shared.PropChangeInfo trigger = propChange.FindTrigger(null);

            // Only a change to a task's child Tasks collection changes the flattened per-project
            // lists, so only that change dirties the table.
            if (trigger != null && trigger.PropId is TaskPropertyIds &&
                ((TaskPropertyIds)trigger.PropId) == TaskPropertyIds.Tasks)
            {
                DirtyProjectTasksTable();
            }

            base.OnSubObjectPropChanged(propChange);
        }

        #endregion // Base Class Overrides

        #region Add

        /// <summary>
        /// Adds a task to the collection.
        /// </summary>
        /// <param name="startDateTime">Time at which the task should start.</param>
        /// <param name="duration">How long the task should take to complete.</param>
        /// <param name="name">Name of the task.</param>
        /// <param name="projectKey">Key of the project to associate the task with.</param>
        /// <returns>The newly created task.</returns>
        public Task Add(DateTime startDateTime, TimeSpan duration, string name, string projectKey)
        {
            return this.InsertHelper(-1, startDateTime, duration, name, projectKey, Notification.All, true);
        }

        /// <summary>
        /// Adds a task to the collection with a startDateTime that is based on the Project's
        /// ProjectStart property
        /// </summary>
        /// <param name="duration">How long the task should take to complete.</param>
        /// <param name="name">Name of the task.</param>
        /// <param name="projectKey">Key of the project to associate the task with.</param>
        /// <returns>The newly created task.</returns>
        public Task Add(TimeSpan duration, string name, string projectKey)
        {
            // The start comes from the project's default start. The final argument passed to
            // InsertHelper is false here, unlike the overload that takes an explicit start.
            DateTime startDateTime = GetDefaultStartDateTime(projectKey);

            return this.InsertHelper(-1, startDateTime, duration, name, projectKey, Notification.All, false);
        }
        #endregion // Add

        #region SortedFields

        /// <summary>
        /// Contains the fields that should be used to sort tasks.
        /// </summary>
        /// <remarks>
        /// <para class="body"><see cref="RootTasksCollection.SortedFields"/>Returns a collectino that can
        /// be used to add property names that will be used to sort the tasks in the collection.
        /// Typically, tasks are sorted for display based on the order in which they appear in
        /// the collection, however, there are some instances when the order in which they appear in
        /// the collection is of no particular significance to the user. In some of these cases
        /// the user may want to sort the tasks based on some other logic.
        /// </para>
        /// <para class="body">Sorting is done in ascending order, and the order of the properties
        /// in the collection will determine the priority in which they will be applied. For example:
        /// </para>
        /// <code>
        /// UltraGanttView ultraGanttView = new UltraGanttView();
        /// ultraGanttView.DataSource = CreateDataSource();
        /// 
        /// SortedTaskFieldsCollection sortedTaskFields = ultraGanttView.CalendarInfo.Tasks.SortedFields;
        /// 
        /// sortedTaskFields.Add(TaskPropertyIds.Name);
        /// sortedTaskFields.Add(TaskPropertyIds.Level);
        /// </code>
        /// <para class="body">The above code, for example, will first sort the tasks by their <see cref="Task.Name"/> property
        /// and then, within that ordering, any tasks with the same name will be ordered by their <see cref="Task.Level"/>.
        /// </para>
        /// <para class="note"><b>Note:</b> <paramref name="TaskPropertyIds.Tasks"/> and <paramref name="TaskPropertyIds.ResourceInfos"/> are not a valid keys for sorting.</para>
        /// </remarks>
        public SortedTaskFieldsCollection SortedFields
        {
            get
            {
                // The collection and its ContentsChanged handler are created lazily.
                // HasSortedFields relies on this field staying null until first access.
                if (this.sortedFields == null)
                {
                    this.sortedFields = new SortedTaskFieldsCollection(this);
                    this.sortedFields.ContentsChanged += new System.EventHandler(this.OnSortedFieldsContentsChanged);
                }

                return this.sortedFields;
            }
        }

        private void OnSortedFieldsContentsChanged(object sender, System.EventArgs e)
        {      
            // Project task collections are refreshed before the flattened table is dropped and
            // listeners are told about the new sort. This is so handlers see rebuilt data.
            this.DirtyProjectTasksCollections();
            this.DirtyProjectTasksTable();
			this.FireCollectionChanged(null, null, TasksCollectionChangeType.SortCriteriaChanged, -1, -1);
            this.NotifyPropChange(TaskPropertyIds.SortedFields);
        }

        internal bool HasSortedFields
        {
            get { return this.sortedFields != null; }
        }

        internal override bool IsRoot
        {
            get { return true; }
        }
        #endregion //SortedFields

        #region SuspendDependencyVerification

        /// <summary>
        /// Suspends verificatiion of dependency relationship validity and circular references.
        /// </summary>
        /// <remarks>
        /// <para class="body">This method is useful when it is desirable to alter many interrelated tasks. Since, each time a task dependency
        /// is altered, the rest of the relationships are verified, it may be desirable to suspend verification and resume it after all 
        /// related dependen
        /// </para>
        /// </remarks>
        /// <remarks>
        /// <para class="body">Calling this method instructs the UltraGanttView object to suspend dependency verification. This improves performance
        /// since dependency verification will not take place after each alteration of the task collection. To restart dependency verification
        /// call the <see cref="ResumeDependencyVerification"/> method, which repeats dependency verification on the entire collection. For performance
        /// purposes this should take place as the last step in modifying a Task collection.
        /// </para>
        /// <seealso cref="ResumeDependencyVerification"/>
        /// </remarks>
        public void SuspendDependencyVerification()
        {
            this.suspendDependencyVerification = true;
        }

        /// <summary>
        /// Restarts verification of dependency relationship validity and circular references suspended with a previous call to SuspendDependenceVerification
        /// </summary>
        /// <remarks>
        /// <para class="body">This method is useful when it is desirable to alter many interrelated tasks. Since, each time a task dependency
        /// is altered, the rest of the relationships are verified, it may be desirable to suspend verification and resume it after all 
        /// related dependen
        /// </para>
        /// </remarks>
        /// <remarks>
        /// <para class="body">Calling this method instructs the UltraGanttView object to resume dependency verification by performing verification
        /// on the entire collection of <see cref="TaskDependency"/> objects.
        /// </para>
        /// <seealso cref="SuspendDependencyVerification"/>
        /// </remarks>
        public void ResumeDependencyVerification()
        {
            // Resuming without a prior suspend does nothing, so no full verification runs then.
            // Calls do not nest: one resume ends any number of suspends.
            if (this.suspendDependencyVerification)
            {
                this.suspendDependencyVerification = false;

                // Cached time values may be stale after edits made while verification was
                // suspended, so they are cleared before verifying, which may throw.
                Task.ClearCachedTimeProperties(this);

                TaskDependenciesCollection.VerifyDependencies(this);
            }
        }
        #endregion //SuspendDependencyVerification

        #region CalendarInfo

        internal bool DependencyVerificationSuspended
        {
            get
            {
                return this.suspendDependencyVerification;
            }
        }

        internal override UltraCalendarInfo CalendarInfo {
            get { return this.calendarInfo; }
        }

		internal void InitCalendarInfo(UltraCalendarInfo value, bool isDeserializing)
        {
            this.calendarInfo = value;

            // Only the calendar's own root Tasks collection may be initialized this way. Any other
            // collection, or a null calendar, stops here.
            if (this.calendarInfo == null || (object)this != (object)this.calendarInfo.Tasks )
            {
                System.Diagnostics.Debug.Fail("InitCalendarInfo should only be getting called for the root Tasks collection.");
                return;
            }

            System.Collections.Generic.List<Task> tasks = this.InternalList;

            // Only after deserialization, when tasks exist, are the Guid lookup, project keys and
            // dependencies rebuilt from the flat table. The order matters: the table is filled
            // first, then keys, then dependencies.
            if ( isDeserializing && tasks.Count > 0 )
            {
                System.Collections.Generic.Dictionary<Guid, Task> taskTable = new System.Collections.Generic.Dictionary<Guid, Task>(tasks.Count);

				this.InitializeFlatTaskTable(ref taskTable);
                
                TasksCollection.InitializeTaskProjectKeys(taskTable);

                this.InitializeTaskDependencies(taskTable);
            }
        }

        #endregion // CalendarInfo

        #region Constructor (Deserialization)

        /// <summary>
        /// This constructor is used by the serialization engine to instantiate a new instance of the <see cref="RootTasksCollection"/> object.
        /// </summary>
        /// <param name="info">Serialized object info.</param>
        /// <param name="context">Serialized object context.</param>
        /// <remarks>
        /// <para class="body">This construtor is provided to support the .Net Framework's serialization engine.</para>
        /// </remarks>
        protected RootTasksCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion // Constructor (Deserialization)

        #region GetObjectData (ISerializable)

        /// <summary>
        /// This method is used by the serialization engine to get the serializable state of this object.
        /// </summary>
        /// <param name="info">The SerializationInfo for the current serialization.</param>
        /// <param name="context">The StreamingContext for the current serialization.</param>
        /// <remarks>
        /// <para class="body">This method is provided to support the .Net Framework's serialization engine.</para>
        /// </remarks>
        void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Serialization goes through the inherited GetObjectData.
            this.GetObjectData(info, context);
        }
        #endregion // GetObjectData (ISerializable)

        #region Methods for internal use.

        #region ProjectTasksTable

        internal System.Collections.Generic.Dictionary<Project, System.Collections.Generic.List<Task>> ProjectTasksTable
        {
            get
            {
                this.VerifyProjectTasksTable();

                return this.projectTasksTable;
            }
        }

        /// <summary>
        /// Fills the provided <paramref name="lists"/> with a flat collection of tasks. Existing items in the lists are not removed.
        /// </summary>
        /// <param name="lists">Variable pointing to a previously initialized dictionary of project to tasks storage.</param>
        private void PopulateProjectTaskFlatList(ref System.Collections.Generic.Dictionary< Project, System.Collections.Generic.List<Task>> lists)
        {
            // Each project's existing list is extended in place. The dictionary itself is not
            // modified while it is being enumerated.
            foreach (System.Collections.Generic.KeyValuePair<Project, System.Collections.Generic.List<Task>> entry in lists)
            {
                Project project = entry.Key;
                System.Collections.Generic.List<Task> tasks = entry.Value;

                this.PopulateProjectTaskFlatList(project, ref tasks);
            }
        }

        /// <summary>
        /// Adds all the tasks associated with the provided project to the provided list.
        /// </summary>
        /// <param name="project">The <see cref="Project"/> whose tasks are to be added to the specified <paramref name="flatList"/>.</param>
        /// <param name="flatList">Existing tasks in the list are not removed and the list will be initialized if null.</param>
        private void PopulateProjectTaskFlatList(Project project, ref System.Collections.Generic.List<Task> flatList)
        {
            // The list is sized by the project's top-level task count only. It grows as child
            // tasks are added.
            ReadOnlyTasksCollection tasks = project.Tasks;

            if (flatList == null)
                flatList = new System.Collections.Generic.List<Task>(tasks.Count);

            PopulateList(tasks, ref flatList);
        }

        internal static void PopulateList(System.Collections.Generic.IEnumerable<Task> tasks, ref System.Collections.Generic.List<Task> list)
        {
            PopulateList(tasks, ref list, null);
        }

        internal static void PopulateList(System.Collections.Generic.IEnumerable<Task> tasks, ref System.Collections.Generic.List<Task> list, Task exclude)
        {
            foreach (Task task in tasks)
            {
                // Only the excluded task is skipped in this loop. The recursive call for children
                // passes no exclude.
                if (exclude != null && exclude == task)
                    continue;

                list.Add(task);

                // Row numbers are 1-based positions in the flat list. For example, a parent with
                // two children gives rows 1, 2 and 3. Sharing one list across several calls keeps
                // the numbering running on.
                int nextRow = list.Count;

                // since we're not returning a sparse collection, the row number should just be
                // the index of the flat list
                task.RowNumber = nextRow;

                if (task.HasTasks)
                    PopulateList(task.Tasks, ref list);
            }
        }


        /// <summary>
        /// Ensures that the <see cref="ProjectTasksTable"/> has been initialized.
        /// </summary>
        internal void VerifyProjectTasksTable()
        {
            if (projectTasksTable == null)
            {
                ProjectsCollection projects = calendarInfo != null ? calendarInfo.Projects : null;

                // This assumes calendarInfo is set. With no calendar, projects is null here.
                int projectCount = projects.Count;

                projectTasksTable = new Dictionary<Project, List<Task>>(projectCount);

                for (int i = 0, count = projects.Count; i < count; i++)
                {
                    projectTasksTable.Add(projects[i], new List<Task>());
                }

                // Every project gets an entry, even an empty one, before being filled. Tasks whose
                // project is not in the collection do not appear.
                this.PopulateProjectTaskFlatList(ref projectTasksTable);
            }
        }

        /// <summary>
        /// Called to force the <see cref="ProjectTasksTable"/> to be populated
        /// the next time its accessed.
        /// </summary>
        internal void DirtyProjectTasksTable()
        {
            this.projectTasksTable = null;
        }

        /// <summary>
        /// Forces the tasks collection of all <see cref="Project"/>s to be refetched.
        /// </summary>
        internal void DirtyProjectTasksCollections()
        {
            UltraCalendarInfo calendar = this.CalendarInfo;
            ProjectsCollection projects = calendar != null ? calendar.Projects : null;

            if (projects != null)
            {
                for (int i = 0, count = projects.Count; i < count; i++)
                {
                    Project currentProject = projects[i];

                    // The Refresh change type makes each project drop and rebuild its cached
                    // read-only task list.
                    currentProject.OnTasksCollectionChanged(null, TasksCollectionChangeType.Refresh );
                }
            }

        }
        #endregion // ProjectTasksTable

        #region CollectionChanged 

        internal event TasksCollectionChangedHandler CollectionChanged;

		internal void FireCollectionChanged(Task task, Project project, TasksCollectionChangeType changeType, int rowNumber, int level)
        {
            if (CollectionChanged != null)
				CollectionChanged(this, new TasksCollectionChangedEventArgs(task, project, changeType, rowNumber, level) );
        }

        #endregion

        #region Expand/Collapse All

        /// <summary>
        /// Expands all tasks that contain a task collection.
        /// </summary>
        public void ExpandAll()
        {
            this.SetExpandedStateHelper(true);

            this.NotifyPropChange(TaskPropertyIds.Expanded);
        }

        /// <summary>
        /// Collapses all tasks that contain a task collection.
        /// </summary>
        public void CollapseAll()
        {
            this.SetExpandedStateHelper(false);

            this.NotifyPropChange(TaskPropertyIds.Expanded);
        }

        /// <summary>
        /// Only top-level tasks are visited here. Each task is trusted to apply the state to its
        /// own subtree. A single ExpandAll or CollapseAll notice is fired instead of one per task.
        /// </summary>
        private void SetExpandedStateHelper(bool expandedState)
        {
            for (int i = 0, count = this.Count; i < count; i++)
            {
                Task task = this[i];
                task.SetExpandedStateHelper(expandedState);
            }

            TasksCollectionChangeType changeType = expandedState ? TasksCollectionChangeType.ExpandAll : TasksCollectionChangeType.CollapseAll;
            this.FireCollectionChanged(null, null, changeType, -1, -1);
        }
        #endregion // Expand/Collapse All

        #region OnProjectsChanged

        internal void OnProjectsChanged(Project project, TasksCollectionChangeType changeType)
        {
            // The project set has changed, so the per-project flat lists are stale.
            this.projectTasksTable = null;
			this.FireCollectionChanged(null, project, changeType, -1, -1);
        }

        #endregion // OnProjectsChanged

        #region OnTaskProjectChanged

        internal void OnTaskProjectChanged(Task task, Project oldProject, Project newProject)
        {
            if (task == null)
            {
                System.Diagnostics.Debug.Fail("Not expecting 'task' to be null in RootTasksCollection.OnTaskProjectChanged");
            }
            else
            {
                // A remove is reported with the task's old row and level, read before the move. An
                // add uses -1, -1 because the new position is not yet known.
                if (oldProject != null)
                    this.OnCollectionChanged(true, task, oldProject, TasksCollectionChangeType.Remove, task.RowNumber, task.Level);

                if (newProject != null)
                    this.OnCollectionChanged(true, task, newProject, TasksCollectionChangeType.Add, -1, -1);
            }
        }
        #endregion

        #region OnDispose

        protected override void OnDispose()
        {
            if (this.sortedFields != null)
            {
                // Unhooking the handler stops the sorted fields collection from keeping this
                // collection alive or calling it after disposal.
                this.sortedFields.ContentsChanged -= new System.EventHandler(this.OnSortedFieldsContentsChanged);
                this.sortedFields = null;
            }

            base.OnDispose();
        }

        #endregion //OnDispose

        #region RefreshSort

        /// <summary>
        /// Sorts the tasks.
        /// </summary>
        /// <remarks>
        /// <para class="body">This method can be used to refresh the sort display of the tasks contained in this collection.</para>
        /// </remarks>
        public void RefreshSort()
        {
            SortedTaskFieldsCollection sortedFields = this.SortedFields;
            // Bumping the version makes sort consumers treat the unchanged fields as a new sort.
            sortedFields.BumpVersion();
            this.OnSortedFieldsContentsChanged(this.SortedFields, EventArgs.Empty);
        }
        #endregion // RefreshSort

        #region TaskIdTable

        internal System.Collections.Generic.Dictionary<Guid, Task> TaskIdTable
        {
            get
            {
                // The table is built from all tasks at every depth. If a Guid appears more than
                // once, the first task in depth-first order wins. Building it also renumbers
                // RowNumber across all tasks.
                if (this.taskIdTable == null)
                {
                    System.Collections.Generic.List<Task> taskList = new System.Collections.Generic.List<Task>();
                    RootTasksCollection.PopulateList(this, ref taskList);

                    this.taskIdTable = new System.Collections.Generic.Dictionary<Guid, Task>(taskList.Count);

                    foreach (Task task in taskList)
                    {
                        Guid id = task.Id;

                        if (false == this.taskIdTable.ContainsKey(id))
                            this.taskIdTable.Add(id, task);
                    }
                }

                return this.taskIdTable;
            }
        }

        internal void ResetTaskIdTable()
        {
            this.taskIdTable = null;
        }
        #endregion // TaskIdTable

        internal void DirtyAllTasks(bool simpleDirtying)
        {
            if (this.calendarInfo == null)
                System.Diagnostics.Debug.Fail("Hey, I think this is only supposed to be called for the root Tasks collection.");

            for (int i = 0, count = this.Count; i < count; i++)
            {
                Task task = this[i];

                // Simple dirtying only clears the cached bound values. Otherwise the task re-reads
                // itself through IDataBoundItem.
                if (simpleDirtying)
                    task.DirtyBoundPropertyValue(TaskBoundPropertyIds.All);
                else
                {
                    // let the task take care of the dirtying
                    IDataBoundItem item = task;
                    item.DirtyItem(this.CalendarInfo, false);
                }
            }
        }

        #endregion // Methods for internal use.

    }
}
