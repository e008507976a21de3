using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;

using Infragistics;
using Infragistics.Shared.Serialization;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	#region TaskDependenciesCollection Class

	/// <summary>
	/// A collection of <see cref="TaskDependency"/> objects.
	/// </summary>
	/// <remarks>
	/// <seealso cref="Infragistics.Win.UltraWinSchedule.TaskDependency"/>
	/// <seealso cref="Infragistics.Win.UltraWinSchedule.Task"/>
	/// </remarks>
	[Serializable]
	[InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView")]
	public class TaskDependenciesCollection : SubObjectsCollectionBase, ISerializable, IEnumerable<TaskDependency>
	{
		#region Private Vars

        /// <summary>
        /// May be null. Duplicate checks, link and constraint verification, project start checks
        /// and dependent back-links are all skipped while there is no owning task.
        /// </summary>
        private Task owningTask;

		#endregion //Private Vars

		#region Constructor

		internal TaskDependenciesCollection(Task owningTask)
		{
			this.owningTask = owningTask;
		}

		#endregion //Constructor

        #region InitializeFrom

        /// <summary>
        /// Takes over the same TaskDependency instances as the source rather than copies, then
        /// repoints the predecessors' dependent entries at the new owner.
        /// </summary>
        internal void InitializeFrom(Task owningTask, TaskDependenciesCollection source)
        {
            this.owningTask = owningTask;
            this.tagValue = source.tagValue;

            ArrayList sourceArray = source.List;
            this.List.Clear();
            int count;
            // The count is captured in the loop condition so the second loop walks exactly the
            // items copied here.
            for (int i = 0; i < (count = sourceArray.Count); i++)
                this.List.Add(source.List[i]);

            for(int i = 0; i < count; i ++)
            {
                TaskDependency dependency = sourceArray[i] as TaskDependency;
                Task predecessor = dependency.Predecessor;
                if (dependency.Predecessor == null)
                    continue;

                // Need to fix up the cloned dependencies. Those dependents, that were pointing
                // to the owner of the source, need to point to us.
                //
                TaskDependency.DependentList dependents = predecessor.Dependents;

                // Matching uses Equals, not reference identity, so an entry that compares equal to
                // the owning task is re-set to this exact instance.
                foreach (TaskDependency.DependentTaskInfo dependentInfo in dependents)
                {
                    Task dependent = dependentInfo.Dependent;
                    if (dependent != null && dependent.Equals(owningTask))
                        dependentInfo.SetDependent(owningTask);
                }
            }
        }
        #endregion // InitializeFrom

		#region OwningTask
		/// <summary>
		/// Returns the owning <see cref="Task"/>.
		/// </summary>
		public Task OwningTask { get { return this.owningTask; } }

        internal void InitOwningTask(Task value)
        {
            this.owningTask = value;
        }
		#endregion //OwningTask

		#region Public Methods

		#region Add

		/// <summary>
		/// Adds a new <see cref="TaskDependency"/> object to this <see cref="TaskDependenciesCollection"/> collection.
		/// </summary>
		/// <param name="predecessor">Task that must start or finish before this task is started.</param>
		/// <param name="dependencyType"><see cref="TaskDependencyType"/> used to determine how this task is related to the predecessor.</param>
		/// <seealso cref="TaskDependency"/>
		/// <seealso cref="Task"/>
		/// <seealso cref="TasksCollection.AddHierarchical"/>
		public TaskDependency Add( Task predecessor, TaskDependencyType dependencyType )
		{
			if (predecessor == null)
				throw new ArgumentNullException("predecessor");

			return this.AddHelper(predecessor, dependencyType, true);
		}


		internal TaskDependency AddHelper(Task predecessor, TaskDependencyType dependencyType, bool notify)
		{
			return this.AddHelper( predecessor, dependencyType, notify, Verify.All);
		}

		/// <summary>
		/// Flags choosing which optional checks AddHelper runs. The link check and the duplicate
		/// check are not controlled by these flags.
		/// </summary>
		[Flags]
		internal enum Verify
		{
			None             = 0,
			Constraints      = 1 << 0,
			ProjectStartDate = 1 << 1,
			
			All = Constraints | ProjectStartDate
		}



		/// <summary>
		/// Returns null instead of throwing when a constraint conflict is cancelled or the project
		/// start check fails.
		/// </summary>
		internal TaskDependency AddHelper(Task predecessor, TaskDependencyType dependencyType, bool notify, Verify verify )
		{
			TaskDependency newDependency = new TaskDependency( this, predecessor, dependencyType);
			return AddHelper( newDependency, notify, verify, true ) ? newDependency : null;
		}

		/// <summary>
		/// Order matters: duplicate check, link check, constraint check, project start check, then
		/// the list add, then the predecessor back-link. Any false return happens before the
		/// collection is changed.
		/// </summary>
		private bool AddHelper(TaskDependency taskDependency, bool notify, Verify verify, bool setDependents )
		{
			if (taskDependency == null)
				throw new ArgumentNullException("taskDependency");

			Task predecessor = taskDependency.Predecessor;

			Task owningTask = this.OwningTask;
			UltraCalendarInfo calendarInfo = owningTask != null ? owningTask.CalendarInfo : null;

            // Duplicates are keyed by predecessor, so one predecessor can appear at most once
            // whatever the dependency type.
            if (this.Contains(predecessor) && owningTask != null)
                throw new TaskException(owningTask, SR.GetString("TaskDependenciesCollection_Exception_Duplicate", predecessor.Name));
  			
			// Suspension only skips the link check. The Verify flags still run.
			bool verificationSuspended = calendarInfo != null && calendarInfo.Tasks.DependencyVerificationSuspended;

			if (!verificationSuspended)
			{
				VerifyCanLinkTasks( new List<TaskDependency>(new TaskDependency[] {taskDependency}) );
			}

			if (verify != Verify.None)
			{
				if (calendarInfo != null)
				{
					if ((verify & Verify.Constraints) == Verify.Constraints)
					{
						// Adding a dependency to a task may create constraint conflicts. Verify that
						// the current constraint is not violated by the new dependency.
						//
						TaskConstraint constraint = owningTask.Constraint;
						DateTime constraintDateTime = owningTask.ConstraintDateTime;

						DateTime adjustedDate = constraintDateTime;
						TaskConstraintViolationReason reason = TaskConstraintViolationReason.None;


                        owningTask.VerifyConstraint(constraint, constraintDateTime, true, out adjustedDate, out reason);
                        
						if (reason == TaskConstraintViolationReason.DependencyConflict)
						{
							string constraintName = SR.GetString("TaskConstraint_" + constraint.ToString() + "_DisplayText");

							TaskConstraintViolationEventArgs e = new TaskConstraintViolationEventArgs(owningTask, constraint,
								TaskConstraintViolationReason.DependencyConflict, TaskConstraintViolationAction.Override, 
								SR.GetString("TaskConstraintViolation_DependencyConflict_Dependency", owningTask, constraintName));
							// The user is prompted only for constraints that anchor a time.
							// Otherwise the default action is applied silently.
							e.PromptUser = TaskRuleManager.ConstraintAnchorsTime(constraint);

							// Override is the default, and only a Cancel result aborts the add.
							TaskConstraintViolationAction action = TaskRuleManager.FireTaskConstraintViolationHelper(calendarInfo, e,
								TaskConstraintViolationAction.Override);

							if (action == TaskConstraintViolationAction.Cancel)
								return false;
						}
					}

					if ((verify & Verify.ProjectStartDate) == Verify.ProjectStartDate)
					{						
						// The new dependency is not in the list yet, so it is appended to the
						// existing ones to verify the resulting set.
						List<TaskDependency> dependencies = new List<TaskDependency>();

						// Compile list of dependencies; it should include the new dependency.
						//
						for (int i = 0; i < this.List.Count; i++)
						{
							TaskDependency td = this.List[i] as TaskDependency;
							if (td != null)
								dependencies.Add(td);
						}

						dependencies.Add(taskDependency);

						// Verify constraint conflict does not exist.
						//
						if (!this.VerifyProjectStart(dependencies))
							return false;
					}
				}
			}

			// Add first, because the dependency requires the owningtask.
			//
			this.List.Add(taskDependency);

			// Clone and deserialization pass false, so no back-link is made here. The
			// predecessor's Dependents are filled later, as InitPredecessors does.
			if (setDependents)
				taskDependency.Predecessor.Dependents.Add(new TaskDependency.DependentTaskInfo(this.OwningTask, taskDependency.DependencyType));

			if (notify)
				base.NotifyPropChange(TaskPropertyIds.Dependencies);

			return true;
		}

		/// <summary>
		/// Resolves where the owning task would start with the given dependencies and lets the task
		/// accept or reject that start. With no owning task it always succeeds.
		/// </summary>
		private bool VerifyProjectStart(List<TaskDependency> dependencies)
		{
			Task owningTask = this.OwningTask;
			if (owningTask == null)
				return true;

			// Resolve project start date from resulting change. 
			//
			DateTime originalStart = owningTask.StartDateTime;
			DateTime originalEnd = owningTask.EndDateTime;
			DateTime projectStartDate, unused, projectCompletionDate;
			TaskRuleManager.GetProjectRange(owningTask, out projectStartDate, out unused, out projectCompletionDate);
			TimeSpan newDuration = owningTask.Duration;
			// The old duration is measured from the current start so the resolver can compare it
			// with the task's stored duration.
			TimeSpan oldDuration = owningTask.GetDurationHelper(originalStart, true, true);

            DateTime newStartDate = TaskRuleManager.ResolveTaskStart(owningTask.CalendarInfo, owningTask.Constraint,
                owningTask.ConstraintDateTime, originalStart, newDuration, oldDuration, owningTask.DurationFormat,
                dependencies, owningTask.HasDependents ? owningTask.Dependents : null, projectStartDate, projectCompletionDate);


			if (!owningTask.VerifyProjectStartDate( newStartDate, originalStart ))
				return false;

			return true;
		}

		/// <summary>
		/// Each dependency is checked against the owning task through TaskRuleManager.
		/// </summary>
		private void VerifyCanLinkTasks(List<TaskDependency> dependencies)
		{
			if (dependencies == null || dependencies.Count == 0)
				return;

			Task owningTask = this.OwningTask;

			if (owningTask == null)
				return;

			foreach (TaskDependency dependency in dependencies)
			{
				if (dependency.Predecessor == null)
					return;

				TaskRuleManager.VerifyCanLinkTasks(owningTask, dependency.Predecessor, dependency.DependencyType, true);
			}
		}

		/// <summary>
		/// Walks the whole task tree recursively, checking every existing link of every task and
		/// subtask.
		/// </summary>
		internal static void VerifyDependencies(TasksCollection tasks)
		{
			foreach (Task task in tasks)
			{
				TaskDependenciesCollection dependencies = task.HasDependencies ? task.Dependencies : null;

				if (dependencies != null)
				{
					foreach (TaskDependency dependency in dependencies)
					{
						TaskRuleManager.VerifyCanLinkTasks(dependencies.OwningTask, dependency.Predecessor, dependency.DependencyType, true);
					}
				}

				if (task.HasTasks)	
					VerifyDependencies(task.Tasks);
			}

		}
		#endregion //Add

		#region Remove

		/// <summary>
		/// Removes a <see cref="TaskDependency"/> object from this <see cref="TaskDependenciesCollection"/> collection.
		/// </summary>
		/// <param name="predecessor">Template used to determine which <see cref="TaskDependency"/> object to remove.</param>
		/// <seealso cref="Clear"/>
		/// <seealso cref="TaskDependency"/>
		/// <seealso cref="Task"/>
		public void Remove(Task predecessor)
		{	
			this.RemoveHelper(predecessor, true);
		}
		
		/// <summary>
		/// A predecessor that is not linked is a no-op. Removing it also drops this task from the
		/// predecessor's Dependents so both sides stay in step.
		/// </summary>
		internal void RemoveHelper(Task predecessor, bool notify)
		{
			int index = this.IndexOf(predecessor);

			if (index < 0) 
				return;
			
			this.List.RemoveAt(index);
			TaskDependency.DependentTaskInfo.Remove(predecessor.Dependents, this.OwningTask);

			if (notify)
				base.NotifyPropChange(TaskPropertyIds.Dependencies);
		}

		#endregion //Remove

		#region Clear

		/// <summary>
		/// Removes all <see cref="TaskDependency"/> objects from this <see cref="TaskDependenciesCollection"/> collection.
		/// </summary>
		/// <seealso cref="Remove"/>
		/// <seealso cref="TaskDependency"/>
		/// <seealso cref="Task"/>
		public void Clear()
		{
			this.Clear(true);
		}

		internal void Clear(bool notify)
		{
			// Runs backwards because each removal shifts the later items down.
			for (int i = this.Count - 1; i >= 0; i--)
			{
				TaskDependency taskDependency = this[i];
				this.RemoveHelper(taskDependency.Predecessor, false);
			}

			if (notify)
				base.NotifyPropChange(TaskPropertyIds.Dependencies);
		}

		#endregion //Clear

		#region Contains

		/// <summary>
		/// Determines if a <see cref="TaskDependency"/> object exists in this <see cref="TaskDependenciesCollection"/> collection.
		/// </summary>
		/// <param name="predecessor">Template used to determine which <see cref="TaskDependency"/> object to locate.</param>
		/// <returns>Returns <see langword="true"/> if the specified <see cref="TaskDependency"/> exists in this <see cref="TaskDependenciesCollection"/> collection.</returns>
		public bool Contains( Task predecessor )
		{
			int index = IndexOf(predecessor);
			return index >= 0;
		}
		#endregion // Contains

		#region IndexOf

		/// <summary>
		/// Returns the index of the specified <see cref="TaskDependency"/> object.
		/// </summary>
		/// <param name="predecessor">Template used to locate <see cref="TaskDependency"/> object index.</param>
		/// <returns>
		/// <see cref="TaskDependency"/> object index.
		/// </returns>
		public int IndexOf( Task predecessor )
		{
			ArrayList items = this.List;

			for(int i = 0, count = items.Count; i < count; i++)
			{
				TaskDependency td = items[i] as TaskDependency;

				if (td.Predecessor == null)
					continue;

				if (td != null && td.Predecessor.Equals(predecessor))
					return i;
			}

			return -1;
		}
		#endregion // IndexOf

		#endregion //Public Methods

		#region Internal Methods

		#region ShouldSerialize

		/// <summary>
		/// Serialize when there is at least one dependency or a tag to keep.
		/// </summary>
		internal bool ShouldSerialize()
		{
            return this.Count > 0 || this.ShouldSerializeTag();
		}

		#endregion ShouldSerialize

		#region Reset

		/// <summary>
		/// Resets all elements in the collection to their default values.
		/// </summary>
		internal void Reset()
		{
			// Clears without notifying and then sends a single notification after the tag is
			// reset.
			this.Clear(false);
            this.ResetTag();

            base.NotifyPropChange(TaskPropertyIds.Dependencies);
		}
		#endregion Reset

		#region InitPredecessors
		// Resolve the task predecessors and dependants when the tasks are created.
		// Dependencies whose predecessor cannot be resolved are removed.
		internal void InitPredecessors(Dictionary<Guid, Task> flatTaskTable)
		{
			// Orphans are collected first and removed after the loop so the loop's indices and
			// count stay valid.
			List<TaskDependency> orphans = null;

			ArrayList items = this.List;

			for (int i = 0, count = items.Count; i < count; i++)
			{
                TaskDependency taskDependency = items[i] as TaskDependency;
				bool isInitialized = taskDependency != null &&
					taskDependency.InitPredecessor(flatTaskTable);


				if (!isInitialized)
				{
					if (orphans == null)
						orphans = new List<TaskDependency>();

					orphans.Add(taskDependency);
				}
			}

			if (orphans != null)
			{
				for (int i = 0, count = orphans.Count; i < count; i++)
					base.InternalRemove(orphans[i]);
			}

			Task owningTask = this.OwningTask;

			if (owningTask != null)
			{
				// Only dependencies whose predecessor was resolved remain here, so each one can be
				// linked back to its predecessor.
				for (int i = 0; i < this.Count; i++)
				{
					TaskDependency dependency = this[i];
					dependency.Predecessor.Dependents.Add(new TaskDependency.DependentTaskInfo(owningTask, dependency.DependencyType));
				}
			}
		}
		#endregion // InitPredecessors

		#region Clone

		/// <summary>
		/// Cloned dependencies are added with no verification and no back-links. The new owner is
		/// left to set up its predecessors.
		/// </summary>
		internal TaskDependenciesCollection Clone(Task owningTask)
		{
			TaskDependenciesCollection clone = new TaskDependenciesCollection(owningTask);

			ArrayList items = this.List;

			for (int i = 0, count = items.Count; i < count; i++)
			{
				TaskDependency dependency = items[i] as TaskDependency;
				TaskDependency clonedDependency = dependency != null ? dependency.Clone(clone) : null;

                 // let the new task deal with setting this up
				if (clonedDependency != null)
					clone.AddHelper(clonedDependency, false, Verify.None, false);
			}

			clone.tagValue = this.tagValue;
			return clone;
		}

		#endregion //Clone

		#region ToString
		/// <summary>
		/// Read once at type initialisation, so a later change of the current culture does not
		/// affect parsing or formatting.
		/// </summary>
		static internal readonly string ListSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;

		/// <summary>
		/// Returns a string representation of this object. This string is used 
		/// by control to edit this object as text.
		/// </summary>
		/// <returns>List of predecessor task names separated by the current culture's list separator.</returns>
		public override string ToString()
		{
			return ToString(true, false);
		}

		internal string ToString(bool useTaskName, bool includeDependencyType)
		{
			ArrayList items = this.List;
			int count = items.Count;

			if (count == 0)
				return string.Empty;

			// With a list separator of "," this gives ", ". For example, two predecessors named
			// Design and Build format as "Design, Build".
			string separator = string.Format("{0} ", ListSeparator);

			StringBuilder sb = new StringBuilder();

			for (int index = 0; index < count; index++)
			{
				TaskDependency td = items[index] as TaskDependency;
				Task predecessor = td != null ? td.Predecessor : null;

				if (predecessor == null)
					continue;

				string name = useTaskName
                    ? predecessor.Name 
                    : predecessor.RowNumber.ToString();
				// With includeDependencyType the type's display string is appended directly after
				// the name or row number.
				string dependencyType = includeDependencyType ? TaskDependency.GetDisplayString(td.DependencyType) : string.Empty;
				string optionalSeparator = (index < count - 1) ? separator : string.Empty;

				sb.AppendFormat("{0}{1}{2}", name, dependencyType, optionalSeparator);
			}

			return sb.ToString();
		}

		#endregion ToString

		#region Parse
		/// <summary>
		/// Returns false when the owner has no project or the project has no task table. Tokens
		/// index into that table.
		/// </summary>
		internal bool Parse(string value, bool notify)
		{
			Task task = this.OwningTask;
			UltraCalendarInfo calendarInfo = task != null ? task.CalendarInfo : null;
			Project project = task != null ? task.Project : null;

			if (project == null)
				return false;

			List<Task> tasks = (calendarInfo != null) ? calendarInfo.Tasks.ProjectTasksTable[task.Project] : null;
			if ( tasks == null )
				return false;

			return Parse( tasks, value, notify );
		}

		/// <summary>
		/// A null or empty value clears all dependencies and counts as success.
		/// </summary>
		internal bool Parse(List<Task> taskList, string value, bool notify)
		{
			if (string.IsNullOrEmpty(value))
			{
				this.Clear(false);

				if (notify)
					NotifyPropChange(TaskPropertyIds.Dependencies);

				return true;
			}

			// Empty entries are dropped, so "2,,3" yields two tokens.
			string[] tokenList = value.Split(ListSeparator.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			int tokenCount = tokenList.Length;

			if (tokenCount > 0)
			{
				List<TaskDependency> list = new List<TaskDependency>(tokenCount);
				List<KeyValuePair<TaskDependency, TaskDependencyType>> originalTypes = new List<KeyValuePair<TaskDependency, TaskDependencyType>>();
				bool found = true;

				int taskCount = taskList.Count;

				for (int i = 0; i < tokenCount; i++)
				{
					string token = tokenList[i].Trim();

					// Remove all non-digit characters.
					//
					string digitToken = Regex.Replace(token, @"\D", string.Empty);

					int taskIndex = -1;

					// We may have the dependency type attached to this digit.
					//
					if (int.TryParse(digitToken, out taskIndex))
					{
						// The task's index is one too big.
						//
						taskIndex -= 1;

						// Numbers outside 1..taskCount are skipped without error.
						if (taskIndex < 0 || taskIndex >= taskCount)
							continue;

						// Cleared as soon as one token names a real task. The parse-failed
						// exception below is thrown only when no token did.
						found = false;
						Task predecessor = taskList[taskIndex];

						// Remove first digit token characters found in token. The remainder is the
						// dependency type.
						//
						string dependtyTypeToken = token.Substring(digitToken.Length);

						TaskDependencyType? dependencyType = !string.IsNullOrEmpty(dependtyTypeToken)
							? TaskDependency.Parse(dependtyTypeToken)
							: (TaskDependencyType?) null;

						int existingDependencyIndex = this.IndexOf(predecessor);

						// We found an existing dependency with this predecessor.
						//
						if (existingDependencyIndex >= 0)
						{
							TaskDependency existingDependency = this[existingDependencyIndex];
							originalTypes.Add(new KeyValuePair<TaskDependency, TaskDependencyType>(existingDependency, existingDependency.DependencyType));

							// Assign the dependency type in the token. The type may have 
							// changed.
							//
							existingDependency.DependencyType = dependencyType.HasValue ? dependencyType.Value : TaskDependencyType.FinishToStart;

							list.Add(existingDependency);
						}
						else
						{
							// Create a new dependency.
							//
							TaskDependency taskDependency = new TaskDependency(this, predecessor,
								dependencyType.HasValue ? dependencyType.Value : TaskDependencyType.FinishToStart);
							list.Add(taskDependency);
						}
					}
				}

				// The whole new set is validated before anything is cleared, so a failure leaves
				// the current dependencies in place.
				bool verified = false;
				try
				{
					VerifyCanLinkTasks(list);
					verified = VerifyProjectStart(list);
				}
				finally
				{
					if (!verified)
					{
						for (int i = originalTypes.Count - 1; i >= 0; i--)
							originalTypes[i].Key.DependencyType = originalTypes[i].Value;
					}
				}

				// A rejected project start leaves the collection unchanged but still reports true.
				if (!verified)
					return true;

				// Project start was checked for the full set above, so each re-add verifies only
				// the constraints.
				this.Clear(false);

                if (list.Count > 0)
                {
                    foreach (TaskDependency t in list)
                    {
                        AddHelper(t, false, Verify.Constraints, true);
                    }
                }
				else if (found && this.OwningTask != null)
					throw new TaskException(this.OwningTask, SR.GetString("TaskDependenciesCollection_Exception_ParseFailed", value));
			}

			if (notify)
				NotifyPropChange(TaskPropertyIds.Dependencies);

			return true;
		}
		#endregion Parse

		#endregion //Internal Methods

		#region Properties

		#region Public Properties

		#region TaskDependency Indexer

		/// <summary>
		/// Returns a <see cref="TaskDependency"/> object.
		/// </summary>
		/// <param name="index">The index of a <see cref="TaskDependency"/> object to retrieve.</param>
		/// <seealso cref="TaskDependenciesCollection.Remove"/>
		/// <seealso cref="TaskDependency"/>
		/// <seealso cref="Task"/>
		public TaskDependency this[ int index ]
		{
			get
			{
				return this.List[index] as TaskDependency;
			}
		}

		#endregion //TaskDependency Indexer

		#region TaskDependency Indexer by Dependent Task

		/// <summary>
		/// Returns a <see cref="TaskDependency"/> object.
		/// </summary>
		/// <param name="predecessor">Template of a <see cref="TaskDependency"/> object to retrieve.</param>
		/// <seealso cref="TaskDependenciesCollection.Remove"/>
		/// <seealso cref="TaskDependency"/>
		/// <seealso cref="Task"/>
        public TaskDependency this[Task predecessor]
        {
            get
            {
                if (predecessor == null)
                    throw new ArgumentNullException("predecessor");

                int index = IndexOf(predecessor);

                return index >= 0 ? this[index] : null;
            }
        }

		#endregion //TaskDependency Indexer by Dependent Task

		#endregion //Public Properties

		#region Internal Properties

		#region InitialCapacity

		/// <summary>
		/// Returns the initial storage capacity of this collection.
		/// </summary>
		protected override int InitialCapacity
		{
			get 
			{
				// Most tasks have few predecessors, so the list starts with a capacity of two.
				return 2;
			}
		}
		#endregion //InitialCapacity

        #region IsReadonly

        /// <summary>
        /// Returns false;
        /// </summary>
        public override bool IsReadOnly
        {
            get
            {
                return false;
            }
        }
        #endregion IsReadonly

		#endregion //Internal Properties

		#endregion //Properties

        #region IEnumerable<TaskDependency> Members
        /// <summary>
        /// The count is fixed when enumeration starts. Changing the collection while enumerating is
        /// not tracked.
        /// </summary>
        IEnumerator<TaskDependency> IEnumerable<TaskDependency>.GetEnumerator()
        {
            ArrayList list = this.List;

            for (int i = 0, count = list.Count; i < count; i++)
                yield return list[i] as TaskDependency;
        }
        #endregion

        #region IEnumerable Members
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<TaskDependency>)this).GetEnumerator();
        }
        #endregion

        #region Serialization
        /// <summary>
        /// Initializes a new instance of the TaskDependenciesCollection class with serialized data.
        /// </summary>
        /// <param name="info">The SerializationInfo that contains the information required to serialize the new instance.</param>
        /// <param name="context">The StreamingContext that contains the source and destination of the serialized stream associated with the new instance.</param>
        protected TaskDependenciesCollection(SerializationInfo info, StreamingContext context) 
        {    
            // Entries of TaskDependency type become dependencies with no verification and no
            // back-links, and "Tag" restores the tag. Any other entry is ignored in release
            // builds.
            SerializationInfoEnumerator enumerator = info.GetEnumerator();

	        while (enumerator.MoveNext())
	        {
                SerializationEntry entry = enumerator.Current;

                if (entry.ObjectType == typeof(TaskDependency)
                    || entry.ObjectType.IsSubclassOf(typeof(TaskDependency)))
                {
			        TaskDependency taskDependency = Utils.DeserializeProperty(entry, typeof(TaskDependency), null) as TaskDependency;
			        taskDependency.InitCollection(this);

			        if (taskDependency != null)
					    this.AddHelper(taskDependency, false, Verify.None, false);
		        }
                else
                {
		            switch (entry.Name)
		            {
			            case "Tag":
				            this.DeserializeTag(entry);
				            break;

			            default:
				            Debug.Assert(false, "Invalid entry.");
				            break;
		            }
                }
	        }
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
	        this.GetObjectData(info, context);
        }

        private void GetObjectData(SerializationInfo info, StreamingContext context) 
        {
            // Each dependency is stored under its index as the entry name. The reader tells
            // entries apart by type, not by name.
            for (int i = 0, count = this.Count; i < count; i++)
                Utils.SerializeProperty(info, i.ToString(), this[i]);

            this.SerializeTag(info);
        }

        #endregion //Serialization
	}
	#endregion //TaskDependenciesCollection Class
}
