/*
 * Models one scheduled work item in a project tree. It stores the start, duration, constraint,
 * deadline, progress, child tasks and dependencies. It works out the effective start, end and
 * duration when they are read, from constraints, dependencies, project limits, the parent's limits
 * and the calendar's working hours. Resolved values are cached in the calculated* and
 * actualTimeSpanned fields, and OnObjectPropChanged and OnSubObjectPropChanged clear those caches
 * on every relevant change. When the calendar has a bound task data source, each getter first
 * pulls any value still flagged dirty from the bound row, and UpdateListObject writes changed
 * fields back. The time setters run a fixed chain of checks (min/max dates, working hours,
 * constraints, project start) that can raise violation events which cancel or override the change;
 * the #define keeps the Debug.Fail checks compiled in.
 */
#define DEBUG

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.TaskUI;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// A task node. Owning child tasks makes it a summary whose times and progress are rolled up
    /// from those children. It also owns predecessor dependencies, resources and display settings,
    /// serializes itself entry by entry by name, and acts as a data-bound item whose fields mirror
    /// the columns of a bound list row.
    /// </summary>
    [Serializable]
    [InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView")]
    public class Task : SubObjectBase, ISerializable, IDeserializationCallback, IDataBoundItem
    {
        private const TaskUIActions defaultAllowedUIActions = TaskUIActions.All;
        internal const bool defaultExpanded = true;
        internal const bool defaultEnabled = true;
        internal const bool defaultMilestone = false;
        /// <summary>
        /// The backslash escapes the percent sign, so it is printed as text instead of multiplying
        /// the value by 100: 45.5 formats as "45.5%" and 0.5 as ".5%". Zero would print as a lone
        /// "%", which is why GetBarTextFieldText returns an empty string for tasks with no
        /// progress.
        /// </summary>
        public const string PercentFormat = "#.##\\%";
        internal const int PercentCompleteDecimalPlaces = 2;
        /// <summary>
        /// Prefixed to each custom column name when serializing, so a column "Cost" is stored under
        /// the entry "CustomProperty- Cost". The deserializing constructor strips the prefix by its
        /// length to get the column name back.
        /// </summary>
        private const string CUSTOMPROPERTY_SERIALIZATION_PREFIX = "CustomProperty- ";

        /// <summary>
        /// Only ShouldSerializeAllowedUIActions, ResetAllowedUIActions, serialization and
        /// InitializeFrom use this field; the AllowedUIActions property itself reads and writes
        /// TimelineSettings.AllowedDragActions.
        /// </summary>
        private TaskUIActions allowedUIActions = TaskUIActions.All;
        private TaskConstraint constraint = TaskConstraint.AsSoonAsPossible;
        /// <summary>
        /// DateTime.MinValue means no constraint date is stored; the ConstraintDateTime getter then
        /// falls back to the unresolved start.
        /// </summary>
        private DateTime constraintDateTime = DateTime.MinValue;
        private DateTime deadline = DateTime.MinValue;
        private TaskDependenciesCollection dependencies = null;
        private TimeSpan duration = TimeSpan.Zero;
        private bool expanded = true;
        private bool milestone = false;
        private string name = string.Empty;
        private string notes = string.Empty;
        /// <summary>
        /// Null while the task is detached. CalendarInfo, Project and Level then return null or -1,
        /// and every verification step that needs a calendar is skipped.
        /// </summary>
        private TasksCollection parentCollection = null;
        private float percentComplete = 0f;
        private ResourcesCollection resources = null;
        /// <summary>
        /// Stays null until first read through GetId, which generates a new Guid, so each task gets
        /// a stable id even when none is supplied.
        /// </summary>
        private Guid? id = null;
        /// <summary>
        /// An explicit or bound parent id. When null, GetParentTaskId falls back to the owning
        /// task's Id; the ParentCollection setter clears it so the id is derived again from the new
        /// owner.
        /// </summary>
        private Guid? parentTaskId = null;
        private string projectKey = string.Empty;
        /// <summary>
        /// Cached project resolved from projectKey by ProjectFromKey; the ProjectKey setter and
        /// ClearProjectReference clear it so the key is resolved again.
        /// </summary>
        private Project project = null;
        private int rowHeight = 0;
        private DateTime startDateTime = DateTime.MinValue;
        private TasksCollection tasks = null;
        /// <summary>
        /// Read from the serialized stream; Utc means the stored start was written in universal
        /// time and must be converted back to local time after loading.
        /// </summary>
        private DateTimeKind dateTimeSerializationMode = DateTimeKind.Unspecified;
        /// <summary>
        /// Both start at -1 to mean "not computed": Level fills its value lazily, and rowNumber is
        /// assigned through the internal RowNumber setter.
        /// </summary>
        private int level = -1;
        private int rowNumber = -1;
        /// <summary>
        /// Cache of the fully resolved start; null forces GetStartDateTime to resolve again.
        /// </summary>
        private DateTime? calculatedStartDateTime = null;
        /// <summary>
        /// Cache of the wall-clock span the task covers, non-working time included, as measured
        /// from the start at which it was last computed; it is not keyed by start.
        /// </summary>
        private TimeSpan? actualTimeSpanned = null;
        private TaskDependency.DependentList dependents = null;
        private Infragistics.Win.UltraWinGanttView.TaskGridSettings gridSettings = null;
        private TaskSettings taskSettings = null;
        private Infragistics.Win.UltraWinGanttView.TimelineSettings timelineSettings = null;
        private ITaskPropertyOverride propertyOverride = null;
        /// <summary>
        /// Summary rollup cache; ClearCachedPercentComplete clears it on the task and all of its
        /// ancestors.
        /// </summary>
        private float? calculatedPercentComplete = null;
        /// <summary>
        /// True when a caller set the constraint date; false when SetConstraint seeded it from the
        /// task's own start or end. Only a seeded date is rolled back when a constraint change is
        /// cancelled.
        /// </summary>
        private bool constraintDateTimeSetExplicitly = false;
        private TimeSpanFormat durationFormat = TimeSpanFormat.Days;
        /// <summary>
        /// The summary's end, cached by GetDurationHelper; GetEndDateTime returns it for summaries
        /// in AutoAdjust mode.
        /// </summary>
        private DateTime? calculatedSummaryEndDateTime = null;
        private Dictionary<string, object> customProperties = null;
        /// <summary>
        /// A one-shot wall-clock span from SetDurationExplicit. The next GetDurationHelper call on
        /// a non-summary moves it into actualTimeSpanned and clears it.
        /// </summary>
        private TimeSpan? explicitDuration = null;
        /// <summary>
        /// The working duration of a summary, derived from its children; for non-summaries it is
        /// reset to zero.
        /// </summary>
        private TimeSpan summaryDuration = TimeSpan.Zero;
        private TimeSpanFormat summaryDurationFormat = TimeSpanFormat.Days;
        /// <summary>
        /// Flags for bound properties whose data-source value has not been pulled yet. Each getter
        /// reads the row when its flag is set and then clears the flag.
        /// </summary>
        private TaskBoundPropertyIds bindingDirtyProps = TaskBoundPropertyIds.None;
        private int bindingListIndex = -1;
        private object bindingListObject = null;
        /// <summary>
        /// Set by DirtyItem when the task was rebuilt from the serialized bytes stored in the row
        /// rather than from individual columns.
        /// </summary>
        internal bool usedAllProperties = false;

        internal static readonly TimeSpan defaultDuration = TimeSpan.FromDays(1d);

        /// <summary>
        /// Parameterless constructor for the designer and the serializer. The task is detached and
        /// every field keeps its initializer.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Task()
        {
        }

        /// <summary>
        /// Plain assignment with no validation. The project field stays null and is resolved lazily
        /// from projectKey.
        /// </summary>
        internal Task(TasksCollection parentCollection, DateTime startDateTime, TimeSpan duration, string name, string projectKey)
        {
            this.parentCollection = parentCollection;
            this.startDateTime = startDateTime;
            this.duration = duration;
            this.name = name;
            this.projectKey = projectKey;
        }

        /// <summary>
        /// Delegates with no explicit project and a one-day duration.
        /// </summary>
        internal Task(Task existingTask, TasksCollection parentCollection)
            : this(existingTask, parentCollection, null, TimeSpan.FromDays(1d))
        {
        }

        /// <summary>
        /// With no existing task, the new task gets the given project or the calendar's unassigned
        /// project, starts at that project's start date (today when there is none) and takes the
        /// given duration. With an existing task, only parentCollection is stored and no fields are
        /// copied; callers copy them afterwards, for example through InitializeFrom.
        /// </summary>
        internal Task(Task existingTask, TasksCollection parentCollection, Project project, TimeSpan duration)
        {
            if (parentCollection == null)
                throw new ArgumentNullException("parentCollection");
            if (existingTask != null && parentCollection != existingTask.parentCollection)
                throw new ArgumentException("specified 'parentCollection' does not match the specified task's parent collection.");

            // Projects are looked up through the calendar, so a collection not yet attached to a
            // calendar is rejected.
            UltraCalendarInfo calendarInfo = parentCollection.CalendarInfo;
            if (calendarInfo == null)
                throw new ArgumentException("specified 'parentCollection' is not associated with an UltraCalendarInfo.");

            if (existingTask == null)
            {
                if (project == null)
                    project = calendarInfo.Projects.UnassignedProject;
                this.project = project;
                projectKey = project != null ? project.Key : null;
                startDateTime = this.project != null ? this.project.StartDate : DateTime.Today;
                this.duration = duration;
            }
            this.parentCollection = parentCollection;
        }

        /// <summary>
        /// Used for data-bound rows: it records only the row's index and object.
        /// </summary>
        internal Task(int bindingListIndex, object bindingListObject)
        {
            this.bindingListIndex = bindingListIndex;
            this.bindingListObject = bindingListObject;
        }

        [Obsolete("The AllowedUIActions property is obsolete. Equivalent functionality is extended through the TimelineSettings.AllowedDragActions property.")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public TaskUIActions AllowedUIActions
        {
            get
            {
                // Reports All unless the timeline settings hold a non-default drag setting, in
                // which case the BarDragActions flags are mapped back. The setter creates
                // TimelineSettings lazily through its property.
                if (timelineSettings != null && timelineSettings.ShouldSerializeAllowedDragActions())
                    return ToTaskUIActions(timelineSettings.AllowedDragActions);
                return TaskUIActions.All;
            }
            set
            {
                TimelineSettings.AllowedDragActions = ToBarDragActions(value);
            }
        }

        protected internal bool ShouldSerializeAllowedUIActions()
        {
            return allowedUIActions != TaskUIActions.All;
        }

        protected void ResetAllowedUIActions()
        {
            allowedUIActions = TaskUIActions.All;
            NotifyPropChange(TaskPropertyIds.AllowedUIActions);
        }

        /// <summary>
        /// Null whenever the task is detached; most methods read that as "no calendar rules apply".
        /// </summary>
        internal UltraCalendarInfo CalendarInfo
        {
            get { return parentCollection != null ? parentCollection.CalendarInfo : null; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime CompleteThrough
        {
            // An active property override wins for the grid area. Otherwise the date is derived
            // from PercentComplete by the static GetCompleteThrough.
            get
            {
                if (PropertyOverride != null)
                {
                    DateTime? overridden = PropertyOverride.GetCompleteThrough(DisplayArea.Grid);
                    if (overridden.HasValue)
                        return overridden.Value;
                }
                UltraCalendarInfo calendarInfo = CalendarInfo;
                return GetCompleteThrough(calendarInfo, this, PercentComplete, null);
            }
            // In AutoAdjust mode the value is first moved back to the nearest earlier working
            // moment and passed through ActivityBase.Ceiling, so a date that falls in non-working
            // time counts as progress up to the last working moment before it.
            internal set
            {
                UltraCalendarInfo calendarInfo = CalendarInfo;
                DateTime completeThrough = value;
                if (calendarInfo != null && calendarInfo.TaskWorkingHourMode == TaskWorkingHourMode.AutoAdjust)
                {
                    GetClosestWorkTime(calendarInfo, DateNavigationDirection.Backward, value, out completeThrough);
                    completeThrough = ActivityBase.Ceiling(completeThrough);
                }
                PercentComplete = GetPercentComplete(calendarInfo, this, completeThrough, null);
            }
        }

        /// <summary>
        /// Same as the CompleteThrough getter, but for the given display area, using that area's
        /// percent complete.
        /// </summary>
        internal DateTime GetCompleteThrough(DisplayArea displayArea)
        {
            if (PropertyOverride != null)
            {
                DateTime? overridden = PropertyOverride.GetCompleteThrough(displayArea);
                if (overridden.HasValue)
                    return overridden.Value;
            }
            UltraCalendarInfo calendarInfo = CalendarInfo;
            return GetCompleteThrough(calendarInfo, this, GetPercentComplete(displayArea), null);
        }

        /// <summary>
        /// Depth-first collection of tasks without children. Summary progress averages these leaves
        /// rather than the direct children, so a nested summary weighs by its leaf count: a leaf at
        /// 100% beside a summary with leaves at 0% and 50% averages (100+0+50)/3 = 50%.
        /// </summary>
        private static void GetLeafTasks(TasksCollection tasks, ref List<Task> leaves)
        {
            for (int i = 0, count = tasks.Count; i < count; i++)
            {
                Task task = tasks[i];
                if (!task.HasTasks)
                    leaves.Add(task);
                else
                    GetLeafTasks(task.Tasks, ref leaves);
            }
        }

        /// <summary>
        /// Throws for non-summaries. The result is an unweighted mean of leaf progress, so a
        /// one-hour leaf counts as much as a ten-day leaf. It is clamped to 0–100, rounded to two
        /// places and cached until cleared: leaves at 30 and 45.555 give 75.555/2 = 37.7775, stored
        /// as 37.78.
        /// </summary>
        private float GetPercentCompleteForSummary()
        {
            if (!IsSummary)
                throw new NotSupportedException();

            if (!calculatedPercentComplete.HasValue)
            {
                float total = 0f;
                float average = 0f;
                List<Task> leaves = new List<Task>();
                GetLeafTasks(Tasks, ref leaves);
                int count = leaves.Count;

                if (count == 0)
                    calculatedPercentComplete = 0f;
                else
                {
                    for (int i = 0; i < count; i++)
                        total += leaves[i].PercentComplete;

                    average = (total != 0f && leaves.Count != 0) ? total / count : 0f;
                    average = Math.Max(average, 0f);
                    average = Math.Min(average, 100f);
                    calculatedPercentComplete = (float)Math.Round((double)average, 2);
                }
            }
            return calculatedPercentComplete.Value;
        }

        public TaskConstraint Constraint
        {
            // Reading this property can change state. It pulls a dirty bound value, and for a
            // summary it rewrites a stored constraint that summaries cannot hold to
            // AsSoonAsPossible.
            get
            {
                UltraCalendarInfo calendarInfo = CalendarInfo;
                TasksDataBinding binding = calendarInfo != null ? calendarInfo.DataBindingsForTasks : null;
                if (binding != null && binding.BindingList != null)
                {
                    object value = DBNull.Value;
                    if (IsBoundPropertyValueDirty(TaskBoundPropertyIds.Constraint) && binding.BoundPropertyGet(this, TasksDataBindingPropertyIds.ConstraintMember, out value))
                    {
                        CleanBoundPropertyValue(TaskBoundPropertyIds.Constraint);
                        constraint = (TaskConstraint)value;
                    }
                }
                if (IsSummary && !IsValidForSummary(constraint))
                    constraint = TaskConstraint.AsSoonAsPossible;
                return constraint;
            }
            set
            {
                SetConstraint(value, true, false);
            }
        }

        /// <summary>
        /// Sets the constraint with optional checks. With verify and a calendar, it may seed an
        /// implicit constraint date, then runs VerifyConstraint and raises a violation event for
        /// each conflict; each handler can cancel or let the change go ahead. An unknown enum value
        /// throws, and a summary given a constraint it cannot hold throws.
        /// </summary>
        internal void SetConstraint(TaskConstraint value, bool verify, bool isInternal)
        {
            if (value == constraint)
                return;

            if (!Enum.IsDefined(typeof(TaskConstraint), value))
                throw new InvalidEnumArgumentException();

            if (IsSummary && !IsValidForSummary(value))
                throw SummaryTaskException.CreateInstance_InvalidForSummary(this);

            // The resource key is built from the enum name, so
            // "TaskConstraint_MustStartOn_DisplayText" supplies the text shown in violation
            // messages.
            string constraintText = Infragistics.Shared.SR.GetString(string.Format("TaskConstraint_{0}_DisplayText", value));
            UltraCalendarInfo calendarInfo = CalendarInfo;

            if (verify && calendarInfo != null)
            {
                // When the caller never supplied a constraint date, the task's current end or
                // start is used as that date for the new constraint.
                bool useImplicitDate = !constraintDateTimeSetExplicitly;
                if (useImplicitDate)
                {
                    // Finish constraints take the inclusive end (one second before the end unless
                    // the task has zero length): a task from 08:00 Monday to 08:00 Tuesday given
                    // FinishNoLaterThan is anchored at 07:59:59 Tuesday. Start constraints take
                    // the resolved start.
                    bool anchorsFinish = value == TaskConstraint.MustFinishOn
                        || value == TaskConstraint.FinishNoLaterThan
                        || value == TaskConstraint.FinishNoEarlierThan;

                    if (anchorsFinish)
                        SetConstraintDateTimeMember(EndDateTimeResolved, false);
                    else
                    {
                        bool anchorsStart = value == TaskConstraint.MustStartOn
                            || value == TaskConstraint.StartNoLaterThan
                            || value == TaskConstraint.StartNoEarlierThan;

                        if (anchorsStart)
                            SetConstraintDateTimeMember(StartDateTime, false);
                    }
                }

                // ConstraintDateTime is read through its getter, so a missing date falls back to
                // the unresolved start.
                TaskConstraintViolationReason violation = TaskConstraintViolationReason.None;
                DateTime resolvedStart = ConstraintDateTime;
                VerifyConstraint(value, ConstraintDateTime, HasDependencies, out resolvedStart, out violation);

                // The event starts as Cancel. If the handler leaves it as Cancel, an implicitly
                // seeded date is cleared and the old constraint stays; any other action lets the
                // constraint be set despite the dependencies.
                if (violation == TaskConstraintViolationReason.DependencyConflict)
                {
                    TaskConstraintViolationEventArgs args = new TaskConstraintViolationEventArgs(this, value, TaskConstraintViolationReason.DependencyConflict, TaskConstraintViolationAction.Cancel, Infragistics.Shared.SR.GetString("TaskConstraintViolation_DependencyConflict_Constraint", new object[] { constraintText }));
                    TaskRuleManager.FireTaskConstraintViolationHelper(calendarInfo, args, TaskConstraintViolationAction.Override);
                    if (args.Action == TaskConstraintViolationAction.Cancel)
                    {
                        if (useImplicitDate)
                            SetConstraintDateTimeMember(DateTime.MinValue, false);
                        return;
                    }
                }

                // Only reported when the task belongs to a project, since the message quotes that
                // project's start date.
                if (violation == TaskConstraintViolationReason.ProjectStartDateConflict)
                {
                    Project owningProject = Project;
                    if (owningProject != null)
                    {
                        DateTime projectStart = owningProject.StartDate;
                        TaskConstraintViolationEventArgs args = new TaskConstraintViolationEventArgs(this, value, violation, TaskConstraintViolationAction.Cancel, Infragistics.Shared.SR.GetString("TaskConstraintViolation_StartDateTimePrecedesProjectStartDate", new object[] { resolvedStart.ToShortDateString(), projectStart.ToShortDateString() }));
                        TaskRuleManager.FireTaskConstraintViolationHelper(calendarInfo, args, TaskConstraintViolationAction.Override);
                        if (args.Action == TaskConstraintViolationAction.Cancel)
                            return;
                    }
                }

                // The resource key comes from the violation name. If the handler does not cancel,
                // the requested constraint is replaced with AsSoonAsPossible and the date is
                // cleared, so going ahead drops the conflicting constraint rather than forcing it.
                if (violation == TaskConstraintViolationReason.SummaryConflict || violation == TaskConstraintViolationReason.SubTaskConflict)
                {
                    string resourceName = string.Format("TaskConstraintViolation_{0}", violation);
                    TaskConstraintViolationEventArgs args = new TaskConstraintViolationEventArgs(this, value, violation, TaskConstraintViolationAction.Cancel, Infragistics.Shared.SR.GetString(resourceName, new object[] { constraintText }));
                    TaskRuleManager.FireTaskConstraintViolationHelper(calendarInfo, args, TaskConstraintViolationAction.Override);
                    if (args.Action == TaskConstraintViolationAction.Cancel)
                        return;
                    value = TaskConstraint.AsSoonAsPossible;
                    SetConstraintDateTimeMember(DateTime.MinValue, false);
                }
            }

            // AsSoonAsPossible and AsLateAsPossible carry no date, so a stored date is cleared and
            // left unmarked as explicit.
            constraint = value;
            if (constraintDateTime > DateTime.MinValue && (constraint == TaskConstraint.AsSoonAsPossible || constraint == TaskConstraint.AsLateAsPossible))
                SetConstraintDateTimeMember(DateTime.MinValue, false);
            NotifyPropChange(TaskPropertyIds.Constraint);
        }

        protected internal bool ShouldSerializeConstraint()
        {
            // Uses the getter, so bound values are pulled and an invalid summary constraint is
            // normalized first.
            return Constraint != TaskConstraint.AsSoonAsPossible;
        }

        /// <summary>
        /// Goes through the verified setter, then clears the date while marking it explicit so it
        /// is not seeded again.
        /// </summary>
        protected internal void ResetConstraint()
        {
            Constraint = TaskConstraint.AsSoonAsPossible;
            SetConstraintDateTimeMember(DateTime.MinValue, true);
        }

        public DateTime ConstraintDateTime
        {
            // Pulls a dirty bound value. An unset date falls back to the unresolved start, so this
            // returns DateTime.MinValue only when the start is also unset.
            get
            {
                UltraCalendarInfo calendarInfo = CalendarInfo;
                TasksDataBinding binding = calendarInfo != null ? calendarInfo.DataBindingsForTasks : null;
                if (binding != null && binding.BindingList != null)
                {
                    object value = DBNull.Value;
                    if (IsBoundPropertyValueDirty(TaskBoundPropertyIds.ConstraintDateTime) && binding.BoundPropertyGet(this, TasksDataBindingPropertyIds.ConstraintDateTimeMember, out value))
                    {
                        CleanBoundPropertyValue(TaskBoundPropertyIds.ConstraintDateTime);
                        SetConstraintDateTimeMember((DateTime)value, false);
                    }
                }
                if (constraintDateTime == DateTime.MinValue)
                    return StartDateTimeUnresolved;
                return constraintDateTime;
            }
            set
            {
                SetConstraintDateTime(value, true, false);
            }
        }

        protected internal bool ShouldSerializeConstraintDateTime()
        {
            // Because of the getter's fallback, this is true whenever either the constraint date
            // or the stored start is set.
            return ConstraintDateTime != DateTime.MinValue;
        }

        protected void ResetConstraintDateTime()
        {
            ConstraintDateTime = DateTime.MinValue;
        }

        /// <summary>
        /// Compares against the raw field, not the getter, so assigning the start-date fallback
        /// value still counts as a change. With verify and a calendar it checks the current
        /// constraint against the new date, raises events, then lets AdjustForConstraints move the
        /// start or end; a false result leaves the date unchanged. Internal callers store the date
        /// as implicit.
        /// </summary>
        internal void SetConstraintDateTime(DateTime value, bool verify, bool isInternal)
        {
            if (value == constraintDateTime)
                return;

            UltraCalendarInfo calendarInfo = CalendarInfo;
            if (verify && calendarInfo != null)
            {
                TaskConstraint currentConstraint = Constraint;
                string constraintText = Infragistics.Shared.SR.GetString(string.Format("TaskConstraint_{0}_DisplayText", currentConstraint));
                TaskConstraintViolationReason violation = TaskConstraintViolationReason.None;
                DateTime resolvedStart = value;
                VerifyConstraint(currentConstraint, value, HasDependencies, out resolvedStart, out violation);

                // The event is raised only when the task has a project; cancelling leaves the date
                // unchanged.
                if (violation == TaskConstraintViolationReason.ProjectStartDateConflict)
                {
                    Project owningProject = Project;
                    if (owningProject != null)
                    {
                        DateTime projectStart = owningProject.StartDate;
                        TaskConstraintViolationEventArgs args = new TaskConstraintViolationEventArgs(this, currentConstraint, TaskConstraintViolationReason.DependencyConflict, TaskConstraintViolationAction.Cancel, Infragistics.Shared.SR.GetString("TaskConstraintViolation_StartDateTimePrecedesProjectStartDate", new object[] { resolvedStart.ToShortDateString(), projectStart.ToShortDateString() }));
                        TaskRuleManager.FireTaskConstraintViolationHelper(calendarInfo, args, TaskConstraintViolationAction.Override);
                        if (args.Action == TaskConstraintViolationAction.Cancel)
                            return;
                    }
                }

                // If not cancelled, ResetConstraint drops the task back to AsSoonAsPossible before
                // the new date is stored.
                if (violation == TaskConstraintViolationReason.SummaryConflict || violation == TaskConstraintViolationReason.SubTaskConflict)
                {
                    string resourceName = string.Format("TaskConstraintViolation_{0}", violation);
                    TaskConstraintViolationEventArgs args = new TaskConstraintViolationEventArgs(this, currentConstraint, TaskConstraintViolationReason.DependencyConflict, TaskConstraintViolationAction.Cancel, Infragistics.Shared.SR.GetString(resourceName, new object[] { constraintText }));
                    TaskRuleManager.FireTaskConstraintViolationHelper(calendarInfo, args, TaskConstraintViolationAction.Override);
                    if (args.Action == TaskConstraintViolationAction.Cancel)
                        return;
                    ResetConstraint();
                }

                bool adjustDuration = false;
                // For StartNoEarlierThan this moves the start to the date, and for
                // FinishNoEarlierThan it moves the end; AsSoonAsPossible and AsLateAsPossible
                // reset the constraint first.
                bool adjusted = AdjustForConstraints(value, Constraint, null, TaskPropertyIds.ConstraintDateTime, false, out adjustDuration);
                if (!adjusted)
                    return;
            }

            SetConstraintDateTimeMember(value, !isInternal);
            NotifyPropChange(TaskPropertyIds.ConstraintDateTime);
        }

        /// <summary>
        /// The only place that writes both constraint-date fields, so the explicit flag always
        /// describes how the current date was set.
        /// </summary>
        private void SetConstraintDateTimeMember(DateTime value, bool setExplicitly)
        {
            constraintDateTime = value;
            constraintDateTimeSetExplicitly = setExplicitly;
        }

        /// <summary>
        /// Returns null for AsSoonAsPossible and for the enum's zero value, meaning the task has no
        /// date to show for its constraint; otherwise returns the date, with the start fallback.
        /// </summary>
        internal DateTime? GetConstraintDateTimeResolved()
        {
            TaskConstraint currentConstraint = Constraint;
            if (currentConstraint == TaskConstraint.AsSoonAsPossible || currentConstraint == 0)
                return null;
            return ConstraintDateTime;
        }

        /// <summary>
        /// Created on first read. Internal code checks the field for null so that it does not
        /// create an empty dictionary just to look inside.
        /// </summary>
        internal Dictionary<string, object> CustomProperties
        {
            get
            {
                if (customProperties == null)
                    customProperties = new Dictionary<string, object>();
                return customProperties;
            }
        }

        public DateTime Deadline
        {
            // Precedence is the override, then the bound column, then the stored value. The setter
            // does no range or constraint check and does not touch the time caches itself.
            get
            {
                if (PropertyOverride != null && PropertyOverride.Deadline.HasValue)
                    return PropertyOverride.Deadline.Value;

                UltraCalendarInfo calendarInfo = CalendarInfo;
                TasksDataBinding binding = calendarInfo != null ? calendarInfo.DataBindingsForTasks : null;
                if (binding != null && binding.BindingList != null)
                {
                    object value = DBNull.Value;
                    if (IsBoundPropertyValueDirty(TaskBoundPropertyIds.Deadline) && binding.BoundPropertyGet(this, TasksDataBindingPropertyIds.DeadlineMember, out value))
                    {
                        CleanBoundPropertyValue(TaskBoundPropertyIds.Deadline);
                        deadline = (DateTime)value;
                    }
                }
                return deadline;
            }
            set
            {
                if (value != deadline)
                {
                    deadline = value;
                    NotifyPropChange(TaskPropertyIds.Deadline);
                }
            }
        }

        protected internal bool ShouldSerializeDeadline()
        {
            // DateTime.MinValue means "no deadline", which also hides the deadline text on the
            // bar.
            return Deadline != DateTime.MinValue;
        }

        protected void ResetDeadline()
        {
            Deadline = DateTime.MinValue;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public TaskDependenciesCollection Dependencies
        {
            // Created on first read and subscribed, so dependency edits reach
            // OnSubObjectPropChanged, which clears the time caches and reports
            // TaskPropertyIds.Dependencies.
            get
            {
                if (dependencies == null)
                {
                    dependencies = new TaskDependenciesCollection(this);
                    dependencies.SubObjectPropChanged += SubObjectPropChangeHandler;
                }
                return dependencies;
            }
        }

        protected internal bool ShouldSerializeDependencies()
        {
            return dependencies != null && dependencies.ShouldSerialize();
        }

        /// <summary>
        /// Checks without creating the collection, unlike reading Dependencies.
        /// </summary>
        internal bool HasDependencies
        {
            get { return dependencies != null && dependencies.Count > 0; }
        }

        protected void ResetDependencies()
        {
            if (dependencies != null)
                dependencies.Reset();
        }

        /// <summary>
        /// The reverse links: tasks whose dependencies point at this task. They are used to update
        /// dependent ranges and to remove those links when the task is removed.
        /// </summary>
        internal TaskDependency.DependentList Dependents
        {
            get
            {
                if (dependents == null)
                    dependents = new TaskDependency.DependentList(this);
                return dependents;
            }
        }

        internal bool HasDependents
        {
            get { return dependents != null && dependents.Count > 0; }
        }

        public TimeSpan Duration
        {
            // Returns the working duration (the summary duration for summaries). Reading
            // StartDateTime first resolves the start and fills the span cache.
            get
            {
                DateTime start = StartDateTime;
                return GetDurationHelper(start, false, false);
            }
            set
            {
                SetDuration(value, true);
            }
        }

        internal void SetDuration(TimeSpan value, bool verify)
        {
            SetDuration(value, DurationFormat, verify);
        }

        /// <summary>
        /// Does nothing when both the value and the format already match. With verify, a negative
        /// value throws, time edits must be allowed, and AdjustForConstraints may pull the start
        /// earlier so the new end stays inside a constraint limit; a false result aborts. Without
        /// verify a negative value becomes zero. After storing, progress is rescaled so the
        /// completed amount of work stays the same.
        /// </summary>
        internal void SetDuration(TimeSpan value, TimeSpanFormat format, bool verify)
        {
            TimeSpan currentDuration = Duration;
            TimeSpanFormat currentFormat = DurationFormat;

            if (value == currentDuration && format == currentFormat)
                return;

            if (verify)
            {
                if (value < TimeSpan.Zero)
                    throw new Exception(Infragistics.Shared.SR.GetString("Task_Exception_DurationCannotBeNegative"));

                TaskRuleManager.VerifyCanSetTimeProperties(this, StartDateTime, TaskPropertyIds.Duration);

                bool adjustDuration = false;
                bool adjusted = AdjustForConstraints(ConstraintDateTime, Constraint, value, TaskPropertyIds.Duration, false, out adjustDuration);
                if (!adjusted)
                    return;
            }

            if (value < TimeSpan.Zero)
                value = TimeSpan.Zero;

            duration = value;
            durationFormat = format;
            NotifyPropChange(TaskPropertyIds.Duration);
            UpdatePercentComplete(currentDuration, currentFormat, duration, durationFormat);
        }

        /// <summary>
        /// Keeps the absolute amount of completed work when the duration changes: 50% of 4 days
        /// becomes 25% of 8 days. In AutoAdjust mode, Days and Weeks values are first turned into
        /// working minutes, so 2 days in Days format with 8-hour workdays (960 minutes) and 16
        /// hours in Hours format (960 minutes) give a ratio of 1 and the percent is unchanged; the
        /// result is then rounded to a whole percent. A new duration of zero skips the update,
        /// which avoids dividing by zero.
        /// </summary>
        private void UpdatePercentComplete(TimeSpan currentDuration, TimeSpanFormat currentFormat, TimeSpan newDuration, TimeSpanFormat newFormat)
        {
            float currentPercent = PercentComplete;
            if (currentPercent > 0f && duration > TimeSpan.Zero)
            {
                UltraCalendarInfo calendarInfo = CalendarInfo;
                bool autoAdjust = calendarInfo != null && calendarInfo.TaskWorkingHourMode == TaskWorkingHourMode.AutoAdjust;

                if (autoAdjust)
                {
                    TimeSpan timePerDay = calendarInfo.TaskDurationWorkingTimePerDayResolved;
                    if (FormatRequiresConversion(currentFormat))
                        ConvertDown(ref currentDuration, timePerDay, currentFormat);
                    if (FormatRequiresConversion(newFormat))
                        ConvertDown(ref newDuration, timePerDay, newFormat);
                }

                float ratio = (float)(currentDuration.TotalMinutes / newDuration.TotalMinutes);
                float newPercent = currentPercent * ratio;
                if (autoAdjust)
                    newPercent = (float)Math.Round((double)newPercent, 0);
                newPercent = Math.Min(newPercent, 100f);
                newPercent = Math.Max(newPercent, 0f);
                PercentComplete = newPercent;
            }
        }

        protected internal bool ShouldSerializeDuration()
        {
            // Uses the getter, so a summary reports its derived duration.
            return Duration != TimeSpan.Zero;
        }

        protected void ResetDuration()
        {
            Duration = TimeSpan.Zero;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TimeSpan DurationResolved
        {
            // Milestones always report zero; other tasks pass their duration through
            // ActivityBase.Ceiling.
            get
            {
                if (MilestoneResolved)
                    return TimeSpan.Zero;
                TimeSpan value = Duration;
                return ActivityBase.Ceiling(value);
            }
        }

        [InfragisticsFeature(Version = "10.2", FeatureName = "UltraGanttView_TaskWorkingHourMode")]
        public void SetDuration(TimeSpan value, TimeSpanFormat format)
        {
            SetDuration(value, format, true);
        }

        /// <summary>
        /// Summaries report the separate summary format. The setter keeps the stored duration and
        /// changes only its format, through the verified SetDuration path.
        /// </summary>
        internal TimeSpanFormat DurationFormat
        {
            get { return IsSummary ? summaryDurationFormat : durationFormat; }
            set
            {
                if (IsSummary)
                    Debug.Fail("Should not be setting this directly for a summary task.");
                SetDuration(duration, value);
            }
        }

        /// <summary>
        /// Changes only how a summary's derived duration is labelled; no time is recalculated.
        /// </summary>
        public void SetSummaryDurationFormat(TimeSpanFormat value)
        {
            if (value != summaryDurationFormat)
            {
                summaryDurationFormat = value;
                NotifyPropChange(TaskPropertyIds.SummaryDurationFormat);
            }
        }

        /// <summary>
        /// The setter passes adjust=false, so the value is not passed through ActivityBase.Ceiling,
        /// and every verification step runs.
        /// </summary>
        public DateTime EndDateTime
        {
            get { return GetEndDateTime(DisplayArea.Grid); }
            set { SetEndDateTime(value, false); }
        }

        /// <summary>
        /// Returns the start plus the wall-clock span. While the start is being dragged, the span
        /// is measured from the dragged start without using the cache, because the cache holds the
        /// span for the old start. A negative span becomes zero. Summaries in AutoAdjust mode
        /// return the end cached when their span was computed.
        /// </summary>
        internal DateTime GetEndDateTime(DisplayArea displayArea)
        {
            if (PropertyOverride != null)
            {
                DateTime? overridden = PropertyOverride.GetEndDateTime(displayArea);
                if (overridden.HasValue)
                    return overridden.Value;
            }

            DateTime start = StartDateTime;
            bool isDraggingStart = IsDraggingStart;
            TimeSpan timeSpanned = GetDurationHelper(start, true, isDraggingStart);
            if (timeSpanned < TimeSpan.Zero)
                timeSpanned = TimeSpan.Zero;

            if (IsSummary)
            {
                UltraCalendarInfo calendarInfo = CalendarInfo;
                if (calendarInfo != null && calendarInfo.TaskWorkingHourMode == TaskWorkingHourMode.AutoAdjust)
                {
                    if (!calculatedSummaryEndDateTime.HasValue)
                        Debug.Fail("'calculatedSummaryEndDateTime' has no value for summary task in get_EndDateTime");
                    else
                        return calculatedSummaryEndDateTime.Value;
                }
            }
            return start.Add(timeSpanned);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime EndDateTimeResolved
        {
            get { return GetEndDateTimeResolved(DisplayArea.Grid); }
        }

        /// <summary>
        /// Gives the last moment inside the task: 08:00–17:00 gives 16:59:59. A zero-length task
        /// returns its start, so the result never comes before the start.
        /// </summary>
        internal DateTime GetEndDateTimeResolved(DisplayArea displayArea)
        {
            DateTime start = StartDateTime;
            DateTime end = GetEndDateTime(displayArea);
            return start == end ? start : end.Subtract(ActivityBase.OneSecond);
        }

        internal bool SetEndDateTime(DateTime value, bool adjust)
        {
            return SetEndDateTime(value, adjust, StartDateTimeVerification.All);
        }

        /// <summary>
        /// Sets the end by moving the start while keeping the duration. Order: the end is checked
        /// against the min/max range (throws); the constraint is replaced with FinishNoEarlierThan
        /// unless the constraint fixes the dates, in which case the event decides; working hours
        /// may move the end back; the start is then derived and set through SetStartDateTime. If
        /// that fails, the original constraint fields are restored.
        /// </summary>
        internal bool SetEndDateTime(DateTime value, bool adjust, StartDateTimeVerification verify)
        {
            DateTime newEnd = adjust ? ActivityBase.Ceiling(value) : value;
            DateTime currentEnd = EndDateTime;
            if (newEnd == currentEnd)
                return true;

            VerifyMinMaxDate(this, null, value);

            DateTime start = StartDateTime;
            TimeSpan currentDuration = Duration;
            TaskConstraint originalConstraint = constraint;
            DateTime originalConstraintDateTime = constraintDateTime;
            bool adjustDuration = false;
            UltraCalendarInfo calendarInfo = CalendarInfo;

            // The constraint branch moves the task's constraint to FinishNoEarlierThan at the new
            // end. Once the constraint is handled, the Constraints flag is removed so
            // SetStartDateTime does not replace it with StartNoEarlierThan at the derived start.
            if ((verify & StartDateTimeVerification.Constraints) == StartDateTimeVerification.Constraints)
            {
                DateTime previousConstraintDateTime = ConstraintDateTime;
                TaskConstraint previousConstraint = Constraint;
                bool violated = !AdjustForConstraints(value, Constraint, null, TaskPropertyIds.EndDateTime, false, out adjustDuration) && calendarInfo != null;
                if (violated)
                {
                    string constraintText = Infragistics.Shared.SR.GetString(string.Format("TaskConstraint_{0}_DisplayText", previousConstraint));
                    string message = Infragistics.Shared.SR.GetString("TaskConstraintViolation_StartDateTimeConflict", new object[] { value.ToShortDateString(), constraintText });
                    // The event starts as Override. Cancelling restores the previous constraint
                    // and date; otherwise AdjustForConstraints runs again with force set and
                    // applies the end-anchored constraint anyway.
                    TaskConstraintViolationEventArgs args = new TaskConstraintViolationEventArgs(this, Constraint, TaskConstraintViolationReason.StartDateTimeConflict, TaskConstraintViolationAction.Override, message);
                    TaskRuleManager.FireTaskConstraintViolationHelper(calendarInfo, args, TaskConstraintViolationAction.Override);
                    if (args.Action == TaskConstraintViolationAction.Cancel)
                    {
                        Constraint = previousConstraint;
                        ConstraintDateTime = previousConstraintDateTime;
                        return false;
                    }
                    bool forcedAdjustDuration = false;
                    AdjustForConstraints(value, Constraint, null, TaskPropertyIds.EndDateTime, true, out forcedAdjustDuration);
                }
                verify &= ~StartDateTimeVerification.Constraints;
            }

            if (adjustDuration)
            {
                SetDuration(newEnd.Subtract(start), false);
                return true;
            }

            if (((verify & StartDateTimeVerification.WorkingHours) == StartDateTimeVerification.WorkingHours
                || (verify & StartDateTimeVerification.WorkingHoursNoEvent) == StartDateTimeVerification.WorkingHoursNoEvent)
                && GetWorkingHourMode(calendarInfo) != TaskWorkingHourMode.Manual)
            {
                // The end is moved backward to the last working moment. Adjust takes that time,
                // and Cancel aborts. WorkingHours is then swapped for WorkingHoursNoEvent so the
                // derived start is still moved to working time but a second event is not raised.
                bool fireEvent = (verify & StartDateTimeVerification.WorkingHours) == StartDateTimeVerification.WorkingHours;
                DateTime adjustedEnd = value;
                TaskWorkingHourViolationAction? action = VerifyWorkingHours(this, calendarInfo, value, TaskWorkingHourViolationReason.EndDateTime, false, fireEvent, out adjustedEnd);
                if (action.HasValue)
                {
                    adjustedEnd = ActivityBase.Ceiling(adjustedEnd);
                    switch (action.Value)
                    {
                        case TaskWorkingHourViolationAction.Adjust:
                            newEnd = adjustedEnd;
                            break;
                        case TaskWorkingHourViolationAction.Cancel:
                            return false;
                    }
                }
                verify &= ~StartDateTimeVerification.WorkingHours;
                verify |= StartDateTimeVerification.WorkingHoursNoEvent;
            }

            DateTime newStart = newEnd.Subtract(currentDuration);
            TimeSpan timeSpanned = TimeSpan.Zero;
            // Walks the duration backward from the end through working time. An end at 10:00
            // Monday with 3 working hours and 08:00–17:00 weekdays gives 2 hours on Monday and 1
            // on Friday, so the start is 16:00 Friday; in Manual mode it is simply the end minus
            // the duration.
            CalculateStart(calendarInfo, newEnd, currentDuration, DurationFormat, out newStart, out timeSpanned);
            bool result = SetStartDateTime(newStart, verify);
            if (!result)
            {
                constraint = originalConstraint;
                SetConstraintDateTimeMember(originalConstraintDateTime, false);
            }
            return result;
        }

        public bool Expanded
        {
            // The setter notifies; SetExpanded(value, false) lets callers change several tasks and
            // notify once.
            get { return expanded; }
            set { SetExpanded(value, true); }
        }

        protected internal bool ShouldSerializeExpanded()
        {
            // Expanded defaults to true, so only a collapsed task is written.
            return !Expanded;
        }

        protected void ResetExpanded()
        {
            Expanded = true;
        }

        internal void SetExpanded(bool value, bool notify)
        {
            if (value != expanded)
            {
                expanded = value;
                if (notify)
                    NotifyPropChange(TaskPropertyIds.Expanded);
            }
        }

        [InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView", SubFeatureName = "TaskSettings")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Infragistics.Win.UltraWinGanttView.TaskGridSettings GridSettings
        {
            // Created without appearances so that a detached task can own it. The calendar's
            // appearances are attached on a later read once the task belongs to a calendar.
            get
            {
                if (gridSettings == null)
                {
                    gridSettings = new Infragistics.Win.UltraWinGanttView.TaskGridSettings((AppearancesCollection)null);
                    gridSettings.SubObjectPropChanged += SubObjectPropChangeHandler;
                }
                UltraCalendarInfo calendarInfo = CalendarInfo;
                if (calendarInfo != null && !gridSettings.HasAppearances)
                    gridSettings.SetAppearances(calendarInfo.Appearances);
                return gridSettings;
            }
        }

        protected internal bool ShouldSerializeGridSettings()
        {
            return gridSettings != null && gridSettings.ShouldSerialize();
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetGridSettings()
        {
            if (gridSettings != null)
                gridSettings.Reset();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Guid Id
        {
            // Reading Id generates one when missing, so even a detached task has a stable,
            // non-empty id after its first read.
            get
            {
                UltraCalendarInfo calendarInfo = CalendarInfo;
                GetId(calendarInfo);
                return id.HasValue ? id.Value : Guid.Empty;
            }
            internal set
            {
                id = value;
            }
        }

        /// <summary>
        /// Pulls a dirty bound id, then generates a Guid if none exists. The return type is
        /// nullable but the result is never null.
        /// </summary>
        internal Guid? GetId(UltraCalendarInfo calendarInfo)
        {
            TasksDataBinding binding = calendarInfo != null ? calendarInfo.DataBindingsForTasks : null;
            if (binding != null && binding.BindingList != null)
            {
                object value = DBNull.Value;
                if (IsBoundPropertyValueDirty(TaskBoundPropertyIds.Id) && binding.BoundPropertyGet(this, TasksDataBindingPropertyIds.IdMember, out value))
                {
                    CleanBoundPropertyValue(TaskBoundPropertyIds.Id);
                    id = (Guid)value;
                }
            }
            if (id.HasValue)
                return id.Value;

            id = Guid.NewGuid();
            return id.Value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool IsRoot
        {
            // True only for tasks in a collection with no owning task, that is, the calendar's
            // root collection; a detached task is neither root nor child.
            get { return parentCollection != null && parentCollection.OwningTask == null; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool IsSummary
        {
            // A summary is any task with at least one child; there is no separate flag, so adding
            // the first child makes a task a summary.
            get { return tasks != null && tasks.Count > 0; }
        }

        /// <summary>
        /// Summaries allow only StartToStart and FinishToStart dependencies. The first other
        /// dependency found raises a violation event that starts as Override: Override removes that
        /// dependency and returns true, and anything else returns false. With no calendar it
        /// returns true and keeps the dependency.
        /// </summary>
        internal bool VerifyDependenciesForSummary()
        {
            TaskDependency invalidDependency = null;
            if (HasDependencies)
            {
                foreach (TaskDependency dependency in Dependencies)
                {
                    if (dependency.Predecessor != null && !IsValidForSummary(dependency.DependencyType))
                    {
                        invalidDependency = dependency;
                        break;
                    }
                }

                if (invalidDependency != null)
                {
                    UltraCalendarInfo calendarInfo = CalendarInfo;
                    if (calendarInfo != null)
                    {
                        string dependencyText = TaskDependency.GetDisplayString(invalidDependency.DependencyType, true);
                        string message = Infragistics.Shared.SR.GetString("TaskConstraintViolation_DependencyConflict_Summary", new object[] { this, dependencyText });
                        TaskConstraintViolationEventArgs args = new TaskConstraintViolationEventArgs(this, Constraint, TaskConstraintViolationReason.DependencyConflict, TaskConstraintViolationAction.Override, message);
                        TaskRuleManager.FireTaskConstraintViolationHelper(calendarInfo, args, TaskConstraintViolationAction.Override);
                        if (args.Action == TaskConstraintViolationAction.Override)
                        {
                            Dependencies.Remove(invalidDependency.Predecessor);
                            return true;
                        }
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// A task that has just become a summary is reset to AsSoonAsPossible through the verified
        /// path, which may raise violation events.
        /// </summary>
        internal void OnIsSummaryChanged(bool isSummary)
        {
            if (isSummary)
                SetConstraint(TaskConstraint.AsSoonAsPossible, true, true);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Level
        {
            // Counts ancestors once and caches the count: a root is 0 and its child is 1. If the
            // chain reaches an owning task that is not in any collection (a detached subtree), the
            // result is -1, which is not cached, so the count runs again on the next read.
            get
            {
                if (parentCollection == null)
                    return -1;

                if (level == -1)
                {
                    level = 0;
                    Task ancestor = Parent;
                    while (ancestor != null)
                    {
                        level++;
                        ancestor = ancestor.Parent;
                        if (ancestor != null && ancestor.parentCollection == null)
                        {
                            level = -1;
                            break;
                        }
                    }
                }
                return level;
            }
            internal set
            {
                level = value;
            }
        }

        public bool Milestone
        {
            get
            {
                UltraCalendarInfo calendarInfo = CalendarInfo;
                TasksDataBinding binding = calendarInfo != null ? calendarInfo.DataBindingsForTasks : null;
                if (binding != null && binding.BindingList != null)
                {
                    object value = DBNull.Value;
                    if (IsBoundPropertyValueDirty(TaskBoundPropertyIds.Milestone) && binding.BoundPropertyGet(this, TasksDataBindingPropertyIds.MilestoneMember, out value))
                    {
                        CleanBoundPropertyValue(TaskBoundPropertyIds.Milestone);
                        milestone = (bool)value;
                    }
                }
                return milestone;
            }
            set
            {
                if (value != milestone)
                {
                    milestone = value;
                    NotifyPropChange(TaskPropertyIds.Milestone);
                }
            }
        }

        protected internal bool ShouldSerializeMilestone()
        {
            return Milestone;
        }

        protected void ResetMilestone()
        {
            Milestone = false;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool MilestoneResolved
        {
            // True when flagged as a milestone, or when a non-summary's working duration is zero.
            // Summaries are never implied milestones.
            get
            {
                if (Milestone)
                    return true;
                if (IsSummary)
                    return false;
                TimeSpan value = GetDurationHelper(startDateTime, false);
                return value == TimeSpan.Zero;
            }
        }

        public string Name
        {
            // Pulls a dirty bound value and reports null as an empty string. The setter compares
            // raw fields, so setting null on a task whose name is "" still notifies.
            get
            {
                UltraCalendarInfo calendarInfo = CalendarInfo;
                TasksDataBinding binding = calendarInfo != null ? calendarInfo.DataBindingsForTasks : null;
                if (binding != null && binding.BindingList != null)
                {
                    object value = DBNull.Value;
                    if (IsBoundPropertyValueDirty(TaskBoundPropertyIds.Name) && binding.BoundPropertyGet(this, TasksDataBindingPropertyIds.NameMember, out value))
                    {
                        CleanBoundPropertyValue(TaskBoundPropertyIds.Name);
                        name = (string)value;
                    }
                }
                return string.IsNullOrEmpty(name) ? string.Empty : name;
            }
            set
            {
                if (value != name)
                {
                    name = value;
                    NotifyPropChange(TaskPropertyIds.Name);
                }
            }
        }

        protected internal bool ShouldSerializeName()
        {
            string value = Name;
            return !string.IsNullOrEmpty(value);
        }

        protected void ResetName()
        {
            // Stores null, which the getter reports as an empty string.
            Name = null;
        }

        /// <summary>
        /// Same bound-pull and null-to-empty handling as Name.
        /// </summary>
        public string Notes
        {
            get
            {
                UltraCalendarInfo calendarInfo = CalendarInfo;
                TasksDataBinding binding = calendarInfo != null ? calendarInfo.DataBindingsForTasks : null;
                if (binding != null && binding.BindingList != null)
                {
                    object value = DBNull.Value;
                    if (IsBoundPropertyValueDirty(TaskBoundPropertyIds.Notes) && binding.BoundPropertyGet(this, TasksDataBindingPropertyIds.NotesMember, out value))
                    {
                        CleanBoundPropertyValue(TaskBoundPropertyIds.Notes);
                        notes = (string)value;
                    }
                }
                return string.IsNullOrEmpty(notes) ? string.Empty : notes;
            }
            set
            {
                if (value != notes)
                {
                    notes = value;
                    NotifyPropChange(TaskPropertyIds.Notes);
                }
            }
        }

        protected internal bool ShouldSerializeNotes()
        {
            string value = Notes;
            return !string.IsNullOrEmpty(value);
        }

        protected void ResetNotes()
        {
            Notes = null;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Task Parent
        {
            // The owning task of the containing collection; null for roots and for detached tasks.
            get { return parentCollection != null ? parentCollection.OwningTask : null; }
        }

        internal Guid? ParentTaskId
        {
            get
            {
                UltraCalendarInfo calendarInfo = CalendarInfo;
                return GetParentTaskId(calendarInfo);
            }
        }

        /// <summary>
        /// Precedence: the dirty bound value, then a stored id, then the owning task's Id
        /// (generated on demand). Root tasks return null.
        /// </summary>
        internal Guid? GetParentTaskId(UltraCalendarInfo calendarInfo)
        {
            TasksDataBinding binding = calendarInfo != null ? calendarInfo.DataBindingsForTasks : null;
            if (binding != null && binding.BindingList != null)
            {
                object value = DBNull.Value;
                if (IsBoundPropertyValueDirty(TaskBoundPropertyIds.ParentTaskId) && binding.BoundPropertyGet(this, TasksDataBindingPropertyIds.ParentTaskIdMember, out value))
                {
                    CleanBoundPropertyValue(TaskBoundPropertyIds.ParentTaskId);
                    parentTaskId = (Guid)value;
                }
            }
            if (parentTaskId.HasValue)
                return parentTaskId.Value;

            Task owningTask = parentCollection != null ? parentCollection.OwningTask : null;
            if (owningTask != null)
                return owningTask.Id;
            return null;
        }

        internal TasksCollection ParentCollection
        {
            get { return parentCollection; }
            // Clears the stored parent id so it is derived again from the new owner rather than
            // pointing at the old one.
            set
            {
                parentCollection = value;
                parentTaskId = null;
            }
        }

        public float PercentComplete
        {
            get { return GetPercentComplete(DisplayArea.Grid); }
            // Compares against the raw field. Values outside 0–100 (both ends included) throw, and
            // summaries throw because their progress is derived. The value is stored unrounded;
            // the getter rounds it to two places, so 33.333 reads back as 33.33.
            set
            {
                if (value != percentComplete)
                {
                    if (value < 0f || value > 100f)
                        throw new Exception(Infragistics.Shared.SR.GetString("Task_Exception_PercentCompleteOutOfRange"));
                    if (IsSummary)
                        throw SummaryTaskException.CreateInstance_CannotSetPercentComplete(this);
                    percentComplete = value;
                    NotifyPropChange(TaskPropertyIds.PercentComplete);
                }
            }
        }

        protected internal bool ShouldSerializePercentComplete()
        {
            return PercentComplete != 0f;
        }

        protected void ResetPercentComplete()
        {
            PercentComplete = 0f;
        }

        /// <summary>
        /// Precedence: the display-area override, then the dirty bound value, then the summary
        /// rollup or the stored value rounded to two decimals.
        /// </summary>
        internal float GetPercentComplete(DisplayArea displayArea)
        {
            if (PropertyOverride != null)
            {
                float? overridden = PropertyOverride.GetPercentComplete(displayArea);
                if (overridden.HasValue)
                    return overridden.Value;
            }

            UltraCalendarInfo calendarInfo = CalendarInfo;
            TasksDataBinding binding = calendarInfo != null ? calendarInfo.DataBindingsForTasks : null;
            if (binding != null && binding.BindingList != null)
            {
                object value = DBNull.Value;
                if (IsBoundPropertyValueDirty(TaskBoundPropertyIds.PercentComplete) && binding.BoundPropertyGet(this, TasksDataBindingPropertyIds.PercentCompleteMember, out value))
                {
                    CleanBoundPropertyValue(TaskBoundPropertyIds.PercentComplete);
                    percentComplete = (float)value;
                }
            }

            if (IsSummary)
                return GetPercentCompleteForSummary();
            return (float)Math.Round((double)percentComplete, 2);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Project Project
        {
            get
            {
                // Child tasks take their root's project by walking up the tree; only roots resolve
                // their own key; detached tasks have none.
                if (parentCollection == null)
                    return null;
                Task owningTask = parentCollection.OwningTask;
                if (owningTask != null)
                    return owningTask.Project;
                return ProjectFromKey(ProjectKey);
            }
            set
            {
                Project currentProject = Project;
                // Moving between the unassigned project and null counts as no change.
                if (currentProject != null && currentProject.IsUnassigned && (value == null || value.IsUnassigned))
                    return;

                if (value != currentProject)
                {
                    // Notifies the old project of removal before the key changes and the new
                    // project of addition after, then tells the root collection which projects
                    // were involved so it can update its tables.
                    if (currentProject != null)
                        currentProject.OnTasksCollectionChanged(this, TasksCollectionChangeType.ProjectRemoved);

                    projectKey = value != null ? value.Key : null;

                    UltraCalendarInfo calendarInfo = CalendarInfo;
                    if (calendarInfo != null)
                    {
                        ProjectsCollection projects = calendarInfo.Projects;
                        int index = projects.IndexOf(projectKey);
                        Project newProject = index >= 0 ? projects[index] : null;
                        if (newProject != null)
                            newProject.OnTasksCollectionChanged(this, TasksCollectionChangeType.ProjectAdded);
                        if (currentProject != null || newProject != null)
                            calendarInfo.Tasks.OnTaskProjectChanged(this, currentProject, newProject);
                    }
                    NotifyPropChange(TaskPropertyIds.Project);
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string ProjectKey
        {
            get
            {
                // Pulls a dirty bound key. The internal setter clears the cached project so the
                // key is resolved again on the next Project read.
                UltraCalendarInfo calendarInfo = CalendarInfo;
                TasksDataBinding binding = calendarInfo != null ? calendarInfo.DataBindingsForTasks : null;
                if (binding != null && binding.BindingList != null)
                {
                    object value = DBNull.Value;
                    if (IsBoundPropertyValueDirty(TaskBoundPropertyIds.ProjectKey) && binding.BoundPropertyGet(this, TasksDataBindingPropertyIds.ProjectKeyMember, out value))
                    {
                        CleanBoundPropertyValue(TaskBoundPropertyIds.ProjectKey);
                        projectKey = (string)value;
                    }
                }
                return projectKey;
            }
            internal set
            {
                projectKey = value;
                project = null;
            }
        }

        internal bool ShouldSerializeProjectKey()
        {
            string value = ProjectKey;
            return !string.IsNullOrEmpty(value);
        }

        internal void ResetProjectKey()
        {
            ProjectKey = null;
        }

        /// <summary>
        /// Resolves the project from the stored projectKey field (the argument is not read) and
        /// caches it, replacing the key with the found project's Key. When no project matches but a
        /// calendar exists, it returns the unassigned project without caching it; when detached it
        /// returns null.
        /// </summary>
        private Project ProjectFromKey(string key)
        {
            if (project != null)
                return project;

            UltraCalendarInfo calendarInfo = parentCollection != null ? parentCollection.CalendarInfo : null;
            if (!string.IsNullOrEmpty(projectKey) && calendarInfo != null)
            {
                ProjectsCollection projects = calendarInfo.Projects;
                int index = projects.IndexOf(projectKey);
                if (index >= 0)
                {
                    project = projects[index];
                    projectKey = project.Key;
                }
            }
            return (project == null && calendarInfo != null) ? calendarInfo.Projects.UnassignedProject : project;
        }

        internal void ClearProjectReference(Project project)
        {
            ClearProjectReference(project, true);
        }

        /// <summary>
        /// Always drops the cached project; clearKey decides whether the task also forgets which
        /// project it belonged to.
        /// </summary>
        internal void ClearProjectReference(Project project, bool clearKey)
        {
            this.project = null;
            if (clearKey)
                projectKey = null;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ResourcesCollection Resources
        {
            // Created on first read and subscribed. Each read re-initializes its owners collection
            // from the calendar, so resources added while detached are linked once the task is
            // attached.
            get
            {
                if (resources == null)
                {
                    resources = new ResourcesCollection((OwnersCollection)null);
                    resources.SubObjectPropChanged += SubObjectPropChangeHandler;
                }
                UltraCalendarInfo calendarInfo = parentCollection != null ? parentCollection.CalendarInfo : null;
                if (calendarInfo != null)
                    resources.InitOwnersCollection(calendarInfo.Owners);
                return resources;
            }
        }

        protected internal bool ShouldSerializeResources()
        {
            return resources != null && resources.ShouldSerialize();
        }

        protected void ResetResources()
        {
            if (resources != null)
                resources.Reset(true);
        }

        internal bool HasResources
        {
            // True only when the resources collection exists and has content worth serializing.
            get { return ShouldSerializeResources(); }
        }

        internal Task RootTask
        {
            get
            {
                // Recursion climbs the parents; a task with no parent is its own root.
                Task parent = Parent;
                if (parent == null)
                    return this;
                return parent.RootTask;
            }
        }

        public int RowHeight
        {
            // Zero means the default height; only a positive height is serialized.
            get { return rowHeight; }
            set
            {
                if (value != rowHeight)
                {
                    rowHeight = value;
                    NotifyPropChange(TaskPropertyIds.RowHeight);
                }
            }
        }

        protected internal bool ShouldSerializeRowHeight()
        {
            return RowHeight > 0;
        }

        protected void ResetRowHeight()
        {
            RowHeight = 0;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int RowNumber
        {
            // Returns -1 when the task has no calendar. Otherwise it calls VerifyProjectTasksTable
            // before returning the stored row number, which the internal setter assigns.
            get
            {
                UltraCalendarInfo calendarInfo = CalendarInfo;
                RootTasksCollection rootTasks = calendarInfo != null ? calendarInfo.Tasks : null;
                if (rootTasks == null)
                    return -1;
                rootTasks.VerifyProjectTasksTable();
                return rowNumber;
            }
            internal set
            {
                rowNumber = value;
            }
        }

        public DateTime StartDateTime
        {
            get { return GetStartDateTime(DisplayArea.Grid); }
            // The setter runs every verification in All; internal callers pass fewer flags.
            set { SetStartDateTime(value, StartDateTimeVerification.All); }
        }

        /// <summary>
        /// Resolution order: display-area override; refresh of the stored start from the bound row;
        /// the raw start while dependency verification is suspended; the cache; for summaries, the
        /// earliest child start; otherwise a default start, a forward move into working time, and
        /// then TaskRuleManager.ResolveTaskStart.
        /// </summary>
        internal DateTime GetStartDateTime(DisplayArea displayArea)
        {
            if (PropertyOverride != null)
            {
                DateTime? overridden = PropertyOverride.GetStartDateTime(displayArea);
                if (overridden.HasValue)
                    return overridden.Value;
            }

            // Assigning StartDateTimeUnresolved back to the field stores any value just pulled
            // from the bound row.
            startDateTime = StartDateTimeUnresolved;
            UltraCalendarInfo calendarInfo = CalendarInfo;
            if (calendarInfo != null && calendarInfo.Tasks.DependencyVerificationSuspended)
                return startDateTime;

            bool isSummary = IsSummary;
            if (!calculatedStartDateTime.HasValue)
            {
                VerifyPredecessors();
                DateTime start = startDateTime;

                if (isSummary)
                {
                    // Seeded with DateTime.MaxValue so that any child start compares earlier.
                    start = DateTime.MaxValue;
                    TaskRuleManager.CalcStartTimeForSummary(this, ref start);
                    calculatedStartDateTime = start;
                    return calculatedStartDateTime.Value;
                }

                // An unset start defaults to the project's start date, or today when there is no
                // project.
                if (start == DateTime.MinValue)
                    start = Project != null ? Project.StartDate : DateTime.Today;

                // Runs without an event; the start is only moved forward to the next working
                // moment if it lies in non-working time.
                VerifyWorkingHours(this, calendarInfo, start, TaskWorkingHourViolationReason.StartDateTime, false, false, out start);

                TimeSpan actualDuration = GetDurationHelper(start, true);
                TimeSpan durationValue = GetDurationHelper(start, false);
                bool cacheTimeSpanned = true;

                if (!isSummary)
                {
                    DateTime projectStart = DateTime.Today;
                    DateTime projectEnd = DateTime.Today;
                    DateTime projectLimit = DateTime.Today;
                    TaskRuleManager.GetProjectRange(this, out projectStart, out projectEnd, out projectLimit);

                    // Only the parent's StartNoEarlierThan and FinishNoLaterThan dates limit a
                    // child, the two dated constraints a summary may hold.
                    DateTime? parentStartLimit = null;
                    DateTime? parentEndLimit = null;
                    Task parent = Parent;
                    if (parent != null)
                    {
                        if (parent.Constraint == TaskConstraint.StartNoEarlierThan)
                            parentStartLimit = parent.ConstraintDateTime;
                        else if (parent.Constraint == TaskConstraint.FinishNoLaterThan)
                            parentEndLimit = parent.ConstraintDateTime;
                    }

                    DateTime unresolvedStart = start;
                    start = TaskRuleManager.ResolveTaskStart(CalendarInfo, Constraint, ConstraintDateTime, start, durationValue, actualDuration, DurationFormat, TaskRuleManager.GetAllDependencies(this), HasDependents ? Dependents : null, projectStart, projectLimit, parentStartLimit, parentEndLimit);
                    // If resolution moved the start, the span was measured from a different start,
                    // so it is not cached and GetDurationHelper measures it again.
                    if (start != unresolvedStart)
                    {
                        cacheTimeSpanned = false;
                        actualTimeSpanned = null;
                    }
                }

                calculatedStartDateTime = start;
                if (cacheTimeSpanned)
                    actualTimeSpanned = actualDuration;
            }
            return calculatedStartDateTime.Value;
        }

        /// <summary>
        /// The stored (or freshly bound) start with no resolution; it can be DateTime.MinValue.
        /// </summary>
        internal DateTime StartDateTimeUnresolved
        {
            get { return GetStartDateTime(false); }
        }

        /// <summary>
        /// adjustForWorkingHours moves the value forward into working time without raising an
        /// event; the stored field is not changed.
        /// </summary>
        internal DateTime GetStartDateTime(bool adjustForWorkingHours)
        {
            UltraCalendarInfo calendarInfo = CalendarInfo;
            TasksDataBinding binding = calendarInfo != null ? calendarInfo.DataBindingsForTasks : null;
            if (binding != null && binding.BindingList != null)
            {
                object value = DBNull.Value;
                if (IsBoundPropertyValueDirty(TaskBoundPropertyIds.StartDateTime) && binding.BoundPropertyGet(this, TasksDataBindingPropertyIds.StartDateTimeMember, out value))
                {
                    CleanBoundPropertyValue(TaskBoundPropertyIds.StartDateTime);
                    startDateTime = (DateTime)value;
                }
            }

            DateTime result = startDateTime;
            if (adjustForWorkingHours)
                VerifyWorkingHours(this, calendarInfo, startDateTime, TaskWorkingHourViolationReason.StartDateTime, false, false, out result);
            return result;
        }

        /// <summary>
        /// With None the value is compared with the raw start, otherwise with the resolved start.
        /// The value is stored if it differs or if no start was ever stored, so the first explicit
        /// assignment always takes effect. Checks run in order: min/max and edit permission,
        /// working hours (may adjust or cancel), constraints (replaces the constraint with
        /// StartNoEarlierThan unless the constraint fixes the dates), then project start.
        /// </summary>
        internal bool SetStartDateTime(DateTime value, StartDateTimeVerification verify)
        {
            DateTime currentStart = verify == StartDateTimeVerification.None ? StartDateTimeUnresolved : StartDateTime;
            TimeSpan currentDuration = Duration;
            TimeSpan actualDuration = GetDurationHelper(value, true, true);

            if (value != currentStart || startDateTime == DateTime.MinValue)
            {
                bool adjustDuration = false;
                UltraCalendarInfo calendarInfo = CalendarInfo;

                if (verify != StartDateTimeVerification.None)
                {
                    if ((verify & StartDateTimeVerification.MinMaxDates) == StartDateTimeVerification.MinMaxDates)
                    {
                        TaskRuleManager.VerifyCanSetTimeProperties(this, value, TaskPropertyIds.StartDateTime);
                        VerifyMinMaxDate(this, value, null);
                    }

                    string constraintText = Infragistics.Shared.SR.GetString(string.Format("TaskConstraint_{0}_DisplayText", Constraint));
                    string message = string.Empty;
                    TaskConstraintViolationEventArgs args = null;

                    // Working hours are checked before constraints so that the StartNoEarlierThan
                    // date recorded next is the adjusted start. promptUser is true here and false
                    // in SetEndDateTime.
                    if (((verify & StartDateTimeVerification.WorkingHours) == StartDateTimeVerification.WorkingHours
                        || (verify & StartDateTimeVerification.WorkingHoursNoEvent) == StartDateTimeVerification.WorkingHoursNoEvent)
                        && GetWorkingHourMode(calendarInfo) != TaskWorkingHourMode.Manual)
                    {
                        bool fireEvent = (verify & StartDateTimeVerification.WorkingHours) == StartDateTimeVerification.WorkingHours;
                        DateTime adjustedStart = value;
                        TaskWorkingHourViolationAction? action = VerifyWorkingHours(this, calendarInfo, value, TaskWorkingHourViolationReason.StartDateTime, true, fireEvent, out adjustedStart);
                        if (action.HasValue)
                        {
                            switch (action.Value)
                            {
                                case TaskWorkingHourViolationAction.Adjust:
                                    value = adjustedStart;
                                    break;
                                case TaskWorkingHourViolationAction.Cancel:
                                    return false;
                            }
                        }
                    }

                    if ((verify & StartDateTimeVerification.Constraints) == StartDateTimeVerification.Constraints)
                    {
                        DateTime previousConstraintDateTime = ConstraintDateTime;
                        TaskConstraint previousConstraint = Constraint;
                        bool violated = !AdjustForConstraints(value, Constraint, null, TaskPropertyIds.StartDateTime, false, out adjustDuration) && calendarInfo != null;
                        if (violated)
                        {
                            message = Infragistics.Shared.SR.GetString("TaskConstraintViolation_StartDateTimeConflict", new object[] { value.ToShortDateString(), constraintText });
                            // The event starts as Override. Cancel restores the earlier constraint
                            // and date; otherwise AdjustForConstraints runs again with force set.
                            args = new TaskConstraintViolationEventArgs(this, Constraint, TaskConstraintViolationReason.StartDateTimeConflict, TaskConstraintViolationAction.Override, message);
                            TaskRuleManager.FireTaskConstraintViolationHelper(calendarInfo, args, TaskConstraintViolationAction.Override);
                            if (args.Action == TaskConstraintViolationAction.Cancel)
                            {
                                Constraint = previousConstraint;
                                ConstraintDateTime = previousConstraintDateTime;
                                return false;
                            }
                            bool forcedAdjustDuration = false;
                            AdjustForConstraints(value, Constraint, null, TaskPropertyIds.StartDateTime, true, out forcedAdjustDuration);
                        }
                    }

                    // The new start is resolved as it would be after the change, so a start that
                    // dependencies or the constraint push before the project start is caught too.
                    if ((verify & StartDateTimeVerification.ProjectStartDate) == StartDateTimeVerification.ProjectStartDate && calendarInfo != null)
                    {
                        DateTime projectStart, projectEnd, projectLimit;
                        TaskRuleManager.GetProjectRange(this, out projectStart, out projectEnd, out projectLimit);
                        GetDurationHelper(value, true);
                        DateTime resolvedStart = TaskRuleManager.ResolveTaskStart(CalendarInfo, Constraint, ConstraintDateTime, value, currentDuration, actualDuration, DurationFormat, TaskRuleManager.GetAllDependencies(this), HasDependents ? Dependents : null, projectStart, projectLimit);
                        if (!VerifyProjectStartDate(resolvedStart, currentStart))
                            return false;
                    }
                }

                // Storing a start invalidates the resolved-start cache; the remaining caches are
                // cleared by the change notification.
                startDateTime = value;
                calculatedStartDateTime = null;
                NotifyPropChange(TaskPropertyIds.StartDateTime);
            }
            return true;
        }

        protected internal bool ShouldSerializeStartDateTime()
        {
            // Checks the raw field rather than the resolved start, so a start that was only
            // defaulted to the project start is not written.
            return startDateTime != DateTime.MinValue;
        }

        protected void ResetStartDateTime()
        {
            // Skips all verification; an unset start then resolves to the project start when read.
            SetStartDateTime(DateTime.MinValue, StartDateTimeVerification.None);
        }

        private void VerifyPredecessors()
        {
            List<Task> predecessors = GetPredecessors(this);
            // Shorter chains rely on the normal recursive resolution. The value read in the loop
            // is discarded; each read only fills that predecessor's start cache.
            if (predecessors == null || predecessors.Count < 100)
                return;

            // Resolving each predecessor's start in order keeps the recursion shallow for long chains.
            foreach (Task predecessor in predecessors)
            {
                DateTime start = predecessor.StartDateTime;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public TasksCollection Tasks
        {
            // Reading Tasks creates an empty collection; use HasTasks to test for children without
            // allocating one.
            get
            {
                if (tasks == null)
                {
                    tasks = new TasksCollection(this);
                    tasks.SubObjectPropChanged += SubObjectPropChangeHandler;
                }
                return tasks;
            }
        }

        protected internal bool ShouldSerializeTasks()
        {
            return tasks != null && tasks.ShouldSerialize();
        }

        internal bool HasTasks
        {
            get { return tasks != null && tasks.Count > 0; }
        }

        protected void ResetTasks()
        {
            if (tasks != null)
                tasks.Reset(TasksCollection.Notification.All, false);
        }

        [InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView", SubFeatureName = "TaskSettings")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TaskSettings TaskSettings
        {
            // Created on first read and subscribed so its changes reach OnSubObjectPropChanged.
            get
            {
                if (taskSettings == null)
                {
                    taskSettings = new TaskSettings();
                    taskSettings.SubObjectPropChanged += SubObjectPropChangeHandler;
                }
                return taskSettings;
            }
        }

        protected internal bool ShouldSerializeTaskSettings()
        {
            if (taskSettings != null)
                return taskSettings.ShouldSerialize();
            return false;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetTaskSettings()
        {
            if (taskSettings != null)
                taskSettings.Reset();
        }

        [InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView", SubFeatureName = "TaskSettings")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Infragistics.Win.UltraWinGanttView.TimelineSettings TimelineSettings
        {
            // Created on first read and subscribed; the obsolete AllowedUIActions property stores
            // its value here.
            get
            {
                if (timelineSettings == null)
                {
                    timelineSettings = new Infragistics.Win.UltraWinGanttView.TimelineSettings();
                    timelineSettings.SubObjectPropChanged += SubObjectPropChangeHandler;
                }
                return timelineSettings;
            }
        }

        protected internal bool ShouldSerializeTimelineSettings()
        {
            return timelineSettings != null && timelineSettings.ShouldSerialize();
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetTimelineSettings()
        {
            if (timelineSettings != null)
                timelineSettings.Reset();
        }

        /// <summary>
        /// While set, the override can supply start, end, duration, percent, complete-through and
        /// deadline values for each display area; the getters consult it first.
        /// </summary>
        internal ITaskPropertyOverride PropertyOverride
        {
            get { return propertyOverride; }
            set { propertyOverride = value; }
        }

        /// <summary>
        /// Returns null when the task has no dependencies, otherwise every direct and indirect
        /// predecessor, each listed once.
        /// </summary>
        internal static List<Task> GetPredecessors(Task task)
        {
            TaskDependenciesCollection taskDependencies = task.HasDependencies ? task.Dependencies : null;
            if (taskDependencies == null || taskDependencies.Count == 0)
                return null;

            HashSet<Task> table = new HashSet<Task>();
            List<Task> list = new List<Task>();
            GetPredecessors(taskDependencies, table, list);
            return list;
        }

        /// <summary>
        /// Each newly found predecessor is inserted at the front, so more distant predecessors come
        /// first: for C depending on B and B on A the list is [A, B]. VerifyPredecessors resolves
        /// them in that order, so each start finds its predecessor's start already cached.
        /// </summary>
        internal static void GetPredecessors(TaskDependenciesCollection dependencies, HashSet<Task> table, List<Task> list)
        {
            if (dependencies == null || dependencies.Count == 0)
                return;

            foreach (TaskDependency dependency in dependencies)
            {
                Task predecessor = dependency.Predecessor;
                if (predecessor != null)
                {
                    if (table.Add(predecessor))
                        list.Insert(0, predecessor);
                    if (predecessor.HasDependencies)
                        GetPredecessors(predecessor.Dependencies, table, list);
                }
            }
        }

        /// <summary>
        /// True when any property differs from its default; the checks are ORed, so evaluation
        /// stops at the first true one.
        /// </summary>
        public virtual bool ShouldSerialize()
        {
            return ShouldSerializeAllowedUIActions()
                || ShouldSerializeConstraint()
                || ShouldSerializeConstraintDateTime()
                || ShouldSerializeDeadline()
                || ShouldSerializeDependencies()
                || ShouldSerializeDuration()
                || ShouldSerializeExpanded()
                || ShouldSerializeGridSettings()
                || ShouldSerializeMilestone()
                || ShouldSerializeName()
                || ShouldSerializeNotes()
                || ShouldSerializePercentComplete()
                || ShouldSerializeResources()
                || ShouldSerializeRowHeight()
                || ShouldSerializeStartDateTime()
                || ShouldSerializeTasks()
                || ShouldSerializeTaskSettings()
                || ShouldSerializeTimelineSettings()
                || ShouldSerializeTag()
                || ShouldSerializeCustomProperties();
        }

        /// <summary>
        /// Each reset runs through the same setters as normal edits, so the constraint, duration
        /// and start resets can still raise verification events while the task is attached.
        /// </summary>
        public virtual void Reset()
        {
            ResetAllowedUIActions();
            ResetConstraint();
            ResetConstraintDateTime();
            ResetDeadline();
            ResetDependencies();
            ResetDuration();
            ResetExpanded();
            ResetGridSettings();
            ResetMilestone();
            ResetName();
            ResetNotes();
            ResetPercentComplete();
            ResetProjectKey();
            ResetResources();
            ResetRowHeight();
            ResetStartDateTime();
            ResetTasks();
            ResetTaskSettings();
            ResetTimelineSettings();
            ResetTag();
            ResetCustomProperties();
        }

        /// <summary>
        /// Settings objects are unsubscribed before being disposed, so a late change from them does
        /// not reach this task.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();

            if (tasks != null)
            {
                tasks.Dispose();
                tasks = null;
            }
            if (dependencies != null)
            {
                dependencies.Dispose();
                dependencies = null;
            }
            if (resources != null)
            {
                resources.Dispose();
                resources = null;
            }
            if (gridSettings != null)
            {
                gridSettings.SubObjectPropChanged -= SubObjectPropChangeHandler;
                gridSettings.Dispose();
                gridSettings = null;
            }
            if (taskSettings != null)
            {
                taskSettings.SubObjectPropChanged -= SubObjectPropChangeHandler;
                taskSettings.Dispose();
                taskSettings = null;
            }
            if (timelineSettings != null)
            {
                timelineSettings.SubObjectPropChanged -= SubObjectPropChangeHandler;
                timelineSettings.Dispose();
                timelineSettings = null;
            }
        }

        /// <summary>
        /// The affected collections are gathered first and the removals run only after the
        /// Dependents enumeration has finished.
        /// </summary>
        private void RemoveDependents()
        {
            List<TaskDependenciesCollection> collections = null;
            if (HasDependents)
            {
                collections = new List<TaskDependenciesCollection>();
                foreach (TaskDependency.DependentTaskInfo info in Dependents)
                {
                    TaskDependenciesCollection dependentDependencies = info.Dependent.HasDependencies ? info.Dependent.Dependencies : null;
                    if (dependentDependencies != null)
                        collections.Add(dependentDependencies);
                }
            }

            if (collections != null)
            {
                foreach (TaskDependenciesCollection collection in collections)
                    collection.Remove(this);
            }
        }

        /// <summary>
        /// When the task is only being moved, its dependency links are kept; a real removal also
        /// deletes links that point to it. Row and level are reset because they depend on the new
        /// position, and an empty project key is filled from the project it left so the task keeps
        /// its project if added again. Child tasks are handled recursively.
        /// </summary>
        internal void OnRemovedFromCollection(Project project, bool isRepositioning)
        {
            if (!isRepositioning)
                RemoveDependents();

            ClearCachedPercentComplete(this);
            rowNumber = -1;
            level = -1;

            if (string.IsNullOrEmpty(projectKey))
                projectKey = (project != null && !project.IsUnassigned) ? project.Key : null;

            if (HasTasks)
            {
                TasksCollection childTasks = Tasks;
                for (int i = 0, count = childTasks.Count; i < count; i++)
                    childTasks[i].OnRemovedFromCollection(project, isRepositioning);
            }
        }

        protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
        {
            // Any change in an owned collection or settings object clears the time and percent
            // caches and updates dependent tasks' ranges. The change is then reported again under
            // the matching property id, with the original change as its trigger.
            ClearCachedTimeProperties(this, propChange);
            calculatedPercentComplete = null;

            if (HasDependents)
                Dependents.UpdateRange();

            TaskPropertyIds propId = TaskPropertyIds.Task;
            if (propChange.Source == tasks)
                propId = TaskPropertyIds.Tasks;
            else if (propChange.Source == dependencies)
                propId = TaskPropertyIds.Dependencies;
            else if (propChange.Source == gridSettings)
                propId = TaskPropertyIds.GridSettings;
            else if (propChange.Source == taskSettings)
                propId = TaskPropertyIds.TaskSettings;
            else if (propChange.Source == timelineSettings)
                propId = TaskPropertyIds.TimelineSettings;

            NotifyPropChange(propId, propChange);
        }

        /// <summary>
        /// Clears every cached value so the next read resolves start, span, summary end and
        /// progress again.
        /// </summary>
        private void ClearCachedTimeProperties()
        {
            actualTimeSpanned = null;
            calculatedStartDateTime = null;
            calculatedSummaryEndDateTime = null;
            calculatedPercentComplete = null;
        }

        internal static void ClearCachedTimeProperties(Task task)
        {
            ClearCachedTimeProperties(task, (PropChangeInfo)null);
        }

        internal static void ClearCachedTimeProperties(Task task, PropChangeInfo propChange)
        {
            ClearCachedTimeProperties(task, null, true, propChange);
        }

        internal static void ClearCachedTimeProperties(Project project)
        {
            ClearCachedTimeProperties(null, project, true);
        }

        internal static void ClearCachedTimeProperties(Task task, Project project, bool includeAllTasksInProject)
        {
            ClearCachedTimeProperties(task, project, includeAllTasksInProject, null);
        }

        /// <summary>
        /// Clears one task's caches and, when includeAllTasksInProject is set, the caches of every
        /// task in its project's table, since dependencies and project limits make tasks depend on
        /// each other. Changes triggered by Expanded or custom column values do not affect times,
        /// so they return early.
        /// </summary>
        internal static void ClearCachedTimeProperties(Task task, Project project, bool includeAllTasksInProject, PropChangeInfo propChange)
        {
            if (project == null && task == null)
                return;

            if (project == null)
                project = task.Project;

            if (propChange != null)
            {
                PropChangeInfo trigger = propChange.FindTrigger((object)null);
                if (trigger != null && trigger.PropId is TaskPropertyIds)
                {
                    switch ((TaskPropertyIds)trigger.PropId)
                    {
                        case TaskPropertyIds.Expanded:
                        case TaskPropertyIds.CustomColumnValue:
                        case TaskPropertyIds.CustomColumn:
                            return;
                    }
                }
            }

            if (task != null)
                task.ClearCachedTimeProperties();

            if (includeAllTasksInProject && project != null)
            {
                UltraCalendarInfo calendarInfo = project.CalendarInfo;
                RootTasksCollection rootTasks = calendarInfo != null ? calendarInfo.Tasks : null;
                if (rootTasks != null)
                {
                    List<Task> projectTasks = null;
                    // The inner calls pass false, so each task in the table is cleared alone and
                    // the project walk does not repeat for every task.
                    rootTasks.ProjectTasksTable.TryGetValue(project, out projectTasks);
                    for (int i = 0, count = projectTasks != null ? projectTasks.Count : 0; i < count; i++)
                        ClearCachedTimeProperties(projectTasks[i], null, false, propChange);
                }
            }
        }

        /// <summary>
        /// Recursive clear over a subtree, independent of project tables.
        /// </summary>
        internal static void ClearCachedTimeProperties(TasksCollection tasks)
        {
            for (int i = 0, count = tasks.Count; i < count; i++)
            {
                Task task = tasks[i];
                task.ClearCachedTimeProperties();
                if (task.HasTasks)
                    ClearCachedTimeProperties(task.Tasks);
            }
        }

        public override string ToString()
        {
            // Falls back to the base text when the task has no name.
            string value = Name;
            return string.IsNullOrEmpty(value) ? base.ToString() : value;
        }

        /// <summary>
        /// Only the start is converted from universal to local time. The mode is then reset to
        /// Unspecified so a second call cannot convert it again.
        /// </summary>
        internal void ConvertDeserializedDateTimes()
        {
            if (dateTimeSerializationMode == DateTimeKind.Utc)
                startDateTime = startDateTime.ToLocalTime();
            dateTimeSerializationMode = DateTimeKind.Unspecified;
        }

        internal void InitializeFrom(Task source, bool copyId)
        {
            InitializeFrom(source, copyId, false);
        }

        /// <summary>
        /// Copies the raw stored fields, not resolved values. Dependencies and resources are
        /// cloned, but the grid, task and timeline settings are assigned by reference, so both
        /// tasks then share those objects. Each is copied only when the source has content;
        /// otherwise the target keeps its own.
        /// </summary>
        internal void InitializeFrom(Task source, bool copyId, bool notify)
        {
            allowedUIActions = source.allowedUIActions;
            constraint = source.constraint;
            constraintDateTime = source.constraintDateTime;
            deadline = source.deadline;

            if (source.dependencies != null && source.dependencies.ShouldSerialize())
            {
                dependencies = source.dependencies.Clone(this);
                // Removing the handler before adding it leaves exactly one subscription even if
                // the clone already carries it.
                dependencies.SubObjectPropChanged -= SubObjectPropChangeHandler;
                dependencies.SubObjectPropChanged += SubObjectPropChangeHandler;
            }

            if (source.gridSettings != null && source.gridSettings.ShouldSerialize())
            {
                if (gridSettings != null)
                    gridSettings.SubObjectPropChanged -= SubObjectPropChangeHandler;
                gridSettings = source.gridSettings;
                gridSettings.SubObjectPropChanged += SubObjectPropChangeHandler;
            }

            if (source.taskSettings != null && source.taskSettings.ShouldSerialize())
            {
                if (taskSettings != null)
                    taskSettings.SubObjectPropChanged -= SubObjectPropChangeHandler;
                taskSettings = source.taskSettings;
                taskSettings.SubObjectPropChanged += SubObjectPropChangeHandler;
            }

            if (source.timelineSettings != null && source.timelineSettings.ShouldSerialize())
            {
                if (timelineSettings != null)
                    timelineSettings.SubObjectPropChanged -= SubObjectPropChangeHandler;
                timelineSettings = source.timelineSettings;
                timelineSettings.SubObjectPropChanged += SubObjectPropChangeHandler;
            }

            duration = source.duration;
            expanded = source.expanded;
            milestone = source.milestone;
            name = source.name;
            notes = source.notes;
            percentComplete = source.percentComplete;

            if (source.resources != null && source.resources.ShouldSerialize())
            {
                resources = source.resources.Clone();
                resources.SubObjectPropChanged -= SubObjectPropChangeHandler;
                resources.SubObjectPropChanged += SubObjectPropChangeHandler;
            }

            if (copyId)
                id = source.id;

            parentTaskId = source.parentTaskId;
            projectKey = source.projectKey;
            project = source.project;
            rowHeight = source.rowHeight;
            startDateTime = source.startDateTime;
            dateTimeSerializationMode = source.dateTimeSerializationMode;
            tagValue = source.tagValue;
            CopyCustomProperties(source, this);

            if (notify && CalendarInfo != null)
                NotifyPropChange(TaskPropertyIds.Task);
        }

        /// <summary>
        /// Creates the destination when needed: from the calendar's root collection when there is
        /// no source, otherwise in the source's own collection. It then copies the source's fields,
        /// including its cached start and span, so the copy resolves like the source without
        /// recalculating.
        /// </summary>
        internal static void InitializeFrom(Task source, ref Task destination, UltraCalendarInfo calendarInfo)
        {
            if (calendarInfo == null)
                throw new ArgumentNullException("calendarInfo");

            RootTasksCollection rootTasks = calendarInfo.Tasks;
            if (destination == null)
                destination = source == null ? new Task(null, rootTasks) : new Task(source, source.parentCollection);

            if (source == null)
                return;

            // Reading the properties brings the source's bound and calculated values up to date.
            DateTime sourceStart = source.StartDateTime;
            TimeSpan sourceDuration = source.Duration;
            TimeSpanFormat sourceDurationFormat = source.DurationFormat;
            TaskConstraint sourceConstraint = source.Constraint;
            DateTime sourceConstraintDateTime = source.ConstraintDateTime;
            DateTime sourceDeadline = source.Deadline;
            bool sourceMilestone = source.Milestone;
            string sourceName = source.Name;
            string sourceNotes = source.Notes;
            float sourcePercentComplete = source.PercentComplete;
            Project sourceProject = source.Project;
            Guid sourceId = source.Id;
            Guid? sourceParentTaskId = source.ParentTaskId;

            destination.startDateTime = source.startDateTime;
            destination.calculatedStartDateTime = source.calculatedStartDateTime;
            destination.duration = source.duration;
            destination.durationFormat = source.durationFormat;
            destination.actualTimeSpanned = source.actualTimeSpanned;
            destination.constraint = source.constraint;
            destination.constraintDateTime = source.constraintDateTime;
            destination.deadline = source.deadline;
            destination.milestone = source.milestone;
            destination.name = source.name;
            destination.notes = source.notes;
            destination.percentComplete = source.percentComplete;
            destination.projectKey = source.projectKey;
            destination.project = source.project;
            destination.id = source.id;
            destination.parentTaskId = source.parentTaskId;

            // The destination's dependencies and resources are re-initialized from the source or
            // emptied, so nothing from an earlier state remains.
            if (source.HasDependencies)
                destination.Dependencies.InitializeFrom(destination, source.dependencies);
            else
                destination.Dependencies.Clear(false);

            if (source.HasResources)
                destination.Resources.InitializeFrom(source.resources);
            else
                destination.Resources.Clear(false);

            CopyCustomProperties(source, destination);
            destination.NotifyPropChange(TaskPropertyIds.Task);
        }

        /// <summary>
        /// Replaces the destination's values with the source's. If the source never created a
        /// dictionary, the destination is left untouched. Values are shared, not cloned.
        /// </summary>
        private static void CopyCustomProperties(Task source, Task destination)
        {
            if (source == null || destination == null)
                return;

            Dictionary<string, object> sourceProperties = source.customProperties != null ? source.CustomProperties : null;
            if (sourceProperties == null)
                return;

            if (destination.customProperties == null)
                destination.customProperties = new Dictionary<string, object>(source.customProperties.Count);
            else
                destination.customProperties.Clear();

            foreach (KeyValuePair<string, object> pair in sourceProperties)
                destination.customProperties.Add(pair.Key, pair.Value);
        }

        /// <summary>
        /// Walks up the parents and compares with Equals, which matches on Id, so a different
        /// instance with the same Id counts as an ancestor.
        /// </summary>
        public bool IsDescendantOf(Task task)
        {
            if (task == null)
                throw new ArgumentNullException("task");

            for (Task ancestor = Parent; ancestor != null; ancestor = ancestor.Parent)
            {
                if (ancestor.Equals(task))
                    return true;
            }
            return false;
        }

        public bool IsAncestorOf(Task task)
        {
            if (task == null)
                throw new ArgumentNullException("task");
            return task.IsDescendantOf(this);
        }

        /// <summary>
        /// Equal when the instances match or the Ids match; reading Id generates an id for either
        /// task that has none.
        /// </summary>
        public bool Equals(Task task)
        {
            if (task != null)
                return (object)task == this || object.Equals(task.Id, Id);
            return base.Equals(task);
        }

        /// <summary>
        /// Sets the whole subtree without per-task notifications, then sends one Expanded
        /// notification for this task.
        /// </summary>
        public void ExpandAll()
        {
            SetExpandedStateHelper(true);
            NotifyPropChange(TaskPropertyIds.Expanded);
        }

        public void CollapseAll()
        {
            SetExpandedStateHelper(false);
            NotifyPropChange(TaskPropertyIds.Expanded);
        }

        /// <summary>
        /// Writes the field directly and recurses, so only the caller's single notification is
        /// sent.
        /// </summary>
        internal void SetExpandedStateHelper(bool expandedState)
        {
            expanded = expandedState;
            if (HasTasks)
            {
                TasksCollection childTasks = Tasks;
                for (int i = 0, count = childTasks.Count; i < count; i++)
                    childTasks[i].SetExpandedStateHelper(expandedState);
            }
        }

        /// <summary>
        /// Expands collapsed ancestors silently, then sends one notification from the highest one
        /// (lowest Level).
        /// </summary>
        public void ExpandAllAncestors()
        {
            Task ancestor = Parent;
            Task topmostExpanded = null;
            for (; ancestor != null; ancestor = ancestor.Parent)
            {
                if (!ancestor.Expanded)
                {
                    ancestor.SetExpanded(true, false);
                    if (topmostExpanded == null || ancestor.Level < topmostExpanded.Level)
                        topmostExpanded = ancestor;
                }
            }
            if (topmostExpanded != null)
                topmostExpanded.NotifyPropChange(TaskPropertyIds.Expanded);
        }

        /// <summary>
        /// Returns false when the move is not possible; if the check produced a TaskException, that
        /// exception is thrown instead.
        /// </summary>
        public bool Indent()
        {
            TaskException exception = null;
            bool result = IndentOutdentHelper(true, out exception);
            if (exception != null)
                throw exception;
            return result;
        }

        public bool Outdent()
        {
            TaskException exception = null;
            bool result = IndentOutdentHelper(false, out exception);
            if (exception != null)
                throw exception;
            return result;
        }

        internal void CanIndentOutdentHelper(out bool canIndent, out bool canOutdent, out int collectionIndex, out UltraCalendarInfo calendarInfo)
        {
            TaskException indentException = null;
            TaskException outdentException = null;
            CanIndentOutdentHelper(out canIndent, out canOutdent, out collectionIndex, out calendarInfo, out indentException, out outdentException);
        }

        /// <summary>
        /// Both results are false for tasks that are detached, disposed or not found in their
        /// collection. Indenting also needs a row above (RowNumber &gt; 1) and a new parent: the
        /// previous root sibling in the project for roots, or the previous sibling otherwise. An
        /// exception is prepared only when a candidate parent exists but dependencies forbid the
        /// move.
        /// </summary>
        internal void CanIndentOutdentHelper(out bool canIndent, out bool canOutdent, out int collectionIndex, out UltraCalendarInfo calendarInfo, out TaskException indentException, out TaskException outdentException)
        {
            indentException = outdentException = null;
            collectionIndex = -1;
            canIndent = canOutdent = false;

            TasksCollection collection = parentCollection;
            calendarInfo = CalendarInfo;
            if (collection == null || calendarInfo == null || Disposed)
                return;

            collectionIndex = collection.IndexOf(this);
            if (collectionIndex < 0)
                return;

            canIndent = RowNumber > 1;
            canOutdent = !IsRoot;

            if (canIndent)
            {
                Task newParent = null;
                if (IsRoot)
                {
                    Project owningProject = Project;
                    newParent = owningProject != null ? owningProject.GetNextPreviousSibling(this, true) : null;
                }
                else
                    newParent = collectionIndex > 0 ? collection[collectionIndex - 1] : null;

                if (newParent == null || !CanIndent(newParent))
                {
                    canIndent = false;
                    indentException = newParent != null ? TaskDependencyException.CreateInstance_CannotIndent(this) : null;
                }
            }

            if (canOutdent)
                canOutdent = CanOutdent(this);
        }

        /// <summary>
        /// The new parent becomes a summary, so its dependencies must suit a summary. There must
        /// also be no dependency between this task or its descendants and the new parent or any of
        /// its ancestors.
        /// </summary>
        private bool CanIndent(Task newParent)
        {
            if (TaskRuleManager.HasInvalidDependencyForSummary(newParent))
                return false;

            List<Task> ancestors = new List<Task>();
            ancestors.Add(newParent);
            if (!newParent.IsRoot)
                GetAncestors(newParent, ref ancestors);

            List<Task> descendants = new List<Task>();
            if (HasTasks)
                GetDescendants(Tasks, ref descendants);

            return VerifyDependenciesForRepositioning(this, ancestors, descendants);
        }

        /// <summary>
        /// Outdenting makes the task a sibling of its parent and moves its following siblings under
        /// it. All of those tasks and their descendants are affected, and the move is refused when
        /// any task returned by GetDependencyList for them is one of them, or an ancestor or
        /// descendant of one.
        /// </summary>
        private bool CanOutdent(Task task)
        {
            if (task == null || task.parentCollection == null || task.parentCollection.IsRoot)
                return false;
            if (TaskRuleManager.HasInvalidDependencyForSummary(task))
                return false;

            List<Task> followingTasks = new List<Task>();
            int index = task.parentCollection.IndexOf(task);
            for (int i = index + 1; i < task.parentCollection.Count; i++)
            {
                Task sibling = task.parentCollection[i];
                followingTasks.Add(sibling);
                if (sibling.HasTasks)
                    GetDescendants(sibling.Tasks, ref followingTasks);
            }

            List<Task> affectedTasks = new List<Task>(followingTasks.Count);
            affectedTasks.Add(task);
            if (task.HasTasks)
                GetDescendants(task.tasks, ref affectedTasks);
            affectedTasks.AddRange(followingTasks);

            List<Task> dependencyTasks = TaskRuleManager.GetDependencyList(affectedTasks);
            foreach (Task dependencyTask in dependencyTasks)
            {
                foreach (Task affected in affectedTasks)
                {
                    if (dependencyTask.Equals(affected) || dependencyTask.IsAncestorOf(affected) || dependencyTask.IsDescendantOf(affected))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Fails if any dependency links the task and an ancestor in either direction, or any of
        /// the task's descendants and an ancestor in either direction; these are links that would
        /// run between a summary and its own subtree after the move.
        /// </summary>
        private static bool VerifyDependenciesForRepositioning(Task task, List<Task> ancestors, List<Task> descendants)
        {
            foreach (Task ancestor in ancestors)
            {
                if (ancestor.HasDependencies && ancestor.Dependencies[task] != null)
                    return false;
            }

            if (task.HasDependencies)
            {
                foreach (Task ancestor in ancestors)
                {
                    if (task.Dependencies[ancestor] != null)
                        return false;
                }
            }

            foreach (Task descendant in descendants)
            {
                if (descendant.HasDependencies)
                {
                    foreach (Task ancestor in ancestors)
                    {
                        if (descendant.Dependencies[ancestor] != null)
                            return false;
                    }
                }
            }

            foreach (Task ancestor in ancestors)
            {
                if (ancestor.HasDependencies)
                {
                    foreach (Task descendant in descendants)
                    {
                        if (ancestor.Dependencies[descendant] != null)
                            return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Indent appends the task to the new parent's children. Outdent first moves every
        /// following sibling under this task in order, then inserts the task just after its former
        /// parent. With parent P holding [A, B, C], outdenting B gives P [A], then B, with B
        /// holding [C]. After a move the new parent is expanded and a collection change is fired
        /// with the new row and level.
        /// </summary>
        private bool IndentOutdentHelper(bool indent, out TaskException exception)
        {
            exception = null;
            UltraCalendarInfo calendarInfo = null;
            bool canIndent = false;
            bool canOutdent = false;
            int index = -1;
            TaskException indentException = null;
            TaskException outdentException = null;
            CanIndentOutdentHelper(out canIndent, out canOutdent, out index, out calendarInfo, out indentException, out outdentException);

            if (indent && !canIndent)
            {
                exception = indentException;
                return false;
            }
            if (!indent && !canOutdent)
            {
                exception = outdentException;
                return false;
            }

            RootTasksCollection rootTasks = calendarInfo.Tasks;
            List<Task> projectTasks = calendarInfo.Tasks.ProjectTasksTable[Project];
            TasksCollection currentCollection = ParentCollection;
            TasksCollection destination = null;
            int insertIndex = -1;
            int count = currentCollection.Count;

            if (indent)
            {
                if (IsRoot)
                {
                    Project owningProject = Project;
                    Task previousSibling = owningProject != null ? owningProject.GetNextPreviousSibling(this, true) : null;
                    destination = previousSibling != null ? previousSibling.Tasks : null;
                }
                else
                    destination = index > 0 ? currentCollection[index - 1].Tasks : null;
            }
            else
            {
                if (index < count - 1)
                {
                    // The siblings are copied to a list before any move, because each Reposition
                    // removes one from the collection being walked.
                    List<Task> followingSiblings = new List<Task>();
                    for (int i = index + 1; i < count; i++)
                    {
                        Task sibling = parentCollection[i];
                        if (!Equals(sibling))
                            followingSiblings.Add(sibling);
                    }
                    foreach (Task sibling in followingSiblings)
                        Reposition(rootTasks, sibling, Tasks, -1);
                }

                Task owningTask = currentCollection.OwningTask;
                destination = owningTask.parentCollection;
                insertIndex = destination != null ? destination.IndexOf(owningTask) + 1 : -1;
            }

            if (destination == null)
                return false;

            bool moved = Reposition(rootTasks, this, destination, insertIndex);
            if (moved)
            {
                if (destination.OwningTask != null && !destination.OwningTask.Expanded)
                    destination.OwningTask.Expanded = true;

                TasksCollectionChangeType changeType = indent ? TasksCollectionChangeType.Indent : TasksCollectionChangeType.Outdent;
                calendarInfo.Tasks.FireCollectionChanged(this, Project, changeType, RowNumber, Level);
                NotifyPropChange(TaskPropertyIds.Level);
            }
            return moved;
        }

        /// <summary>
        /// Removes the task from its collection without notification, inserts it at the index the
        /// caller chose (-1 for an indent and for moved siblings), and syncs the parent id. The
        /// project table is marked dirty so row numbers and levels are rebuilt on their next read.
        /// </summary>
        private static bool Reposition(RootTasksCollection rootTasksCollection, Task task, TasksCollection destination, int index)
        {
            TasksCollection source = task.parentCollection;
            if (source == null)
                return false;

            source.RemoveHelper(source.IndexOf(task), TasksCollection.Notification.None, false, true, true);
            destination.InsertHelper(index, task, TasksCollection.Notification.None, false);
            task.SyncParentId(rootTasksCollection, destination);
            rootTasksCollection.DirtyProjectTasksTable();
            return destination.IndexOf(task) >= 0;
        }

        /// <summary>
        /// Root tasks get no parent id; others take the owner's Id. The change is passed straight
        /// to OnObjectPropChanged so the bound ParentTaskId column is updated.
        /// </summary>
        private void SyncParentId(RootTasksCollection rootTasksCollection, TasksCollection newParentCollection)
        {
            Guid? newParentId = newParentCollection != rootTasksCollection ? newParentCollection.OwningTask.Id : (Guid?)null;
            parentTaskId = newParentId;
            PropChangeInfo propChange = new PropChangeInfo(this, TaskPropertyIds.ParentTaskId, null);
            OnObjectPropChanged(propChange);
        }

        /// <summary>
        /// Runs the same checks as Indent without moving anything or throwing.
        /// </summary>
        public bool CanIndent()
        {
            bool canIndent, canOutdent;
            int index;
            UltraCalendarInfo calendarInfo;
            CanIndentOutdentHelper(out canIndent, out canOutdent, out index, out calendarInfo);
            return canIndent;
        }

        public bool CanOutdent()
        {
            bool canIndent, canOutdent;
            int index;
            UltraCalendarInfo calendarInfo;
            CanIndentOutdentHelper(out canIndent, out canOutdent, out index, out calendarInfo);
            return canOutdent;
        }

        internal static ValueList GetValueList(TaskPropertyIds propId)
        {
            return GetValueList(propId, false);
        }

        /// <summary>
        /// Builds the drop-down items for the constraint or dependency-type editors; summaries get
        /// only the constraints they may hold. Any other property id returns null.
        /// </summary>
        internal static ValueList GetValueList(TaskPropertyIds propId, bool isSummary)
        {
            ValueList valueList = null;
            Array values = null;

            switch (propId)
            {
                case TaskPropertyIds.Constraint:
                    valueList = new ValueList();
                    values = Enum.GetValues(typeof(TaskConstraint));
                    for (int i = 0; i < values.Length; i++)
                    {
                        TaskConstraint value = (TaskConstraint)values.GetValue(i);
                        if (isSummary && !IsValidForSummary(value))
                            continue;
                        string displayText = Infragistics.Shared.SR.GetString(string.Format("TaskConstraint_{0}_DisplayText", value));
                        valueList.ValueListItems.Add(value, displayText);
                    }
                    break;

                case TaskPropertyIds.DependencyType:
                    valueList = new ValueList();
                    values = Enum.GetValues(typeof(TaskDependencyType));
                    for (int i = 0; i < values.Length; i++)
                    {
                        TaskDependencyType value = (TaskDependencyType)values.GetValue(i);
                        string displayText = TaskDependency.GetDisplayString(value, true);
                        valueList.ValueListItems.Add(value, displayText);
                    }
                    break;
            }
            return valueList;
        }

        /// <summary>
        /// Summaries may only be AsSoonAsPossible, FinishNoLaterThan or StartNoEarlierThan.
        /// </summary>
        internal static bool IsValidForSummary(TaskConstraint value)
        {
            switch (value)
            {
                case TaskConstraint.AsSoonAsPossible:
                case TaskConstraint.FinishNoLaterThan:
                    return true;
            }
            return value == TaskConstraint.StartNoEarlierThan;
        }

        internal static bool IsValidForSummary(TaskDependencyType value)
        {
            return value == TaskDependencyType.StartToStart || value == TaskDependencyType.FinishToStart;
        }

        /// <summary>
        /// Pre-order: each task is added before its children.
        /// </summary>
        internal static void GetDescendants(TasksCollection tasks, ref List<Task> list)
        {
            for (int i = 0, count = tasks.Count; i < count; i++)
            {
                Task task = tasks[i];
                list.Add(task);
                if (task.HasTasks)
                    GetDescendants(task.Tasks, ref list);
            }
        }

        /// <summary>
        /// Produces root-first order without the task itself: for R &gt; P &gt; T the list is [R,
        /// P].
        /// </summary>
        internal static void GetAncestors(Task task, ref List<Task> list)
        {
            TasksCollection collection = task.ParentCollection;
            for (Task ancestor = collection != null ? collection.OwningTask : null; ancestor != null; ancestor = ancestor.Parent)
                list.Insert(0, ancestor);
        }

        /// <summary>
        /// Captures resolved values, overrides included, so a drag can start from what is on
        /// screen.
        /// </summary>
        internal void GetDragPropertyInfo(ref DateTime startDateTime, ref TimeSpan duration, ref DateTime deadline, ref float percentComplete)
        {
            startDateTime = StartDateTime;
            duration = Duration;
            deadline = Deadline;
            percentComplete = PercentComplete;
        }

        internal void SendPropChangeNotification(TaskPropertyIds propId)
        {
            NotifyPropChange(propId);
        }

        /// <summary>
        /// Builds the text for one bar field, leaving an unset deadline and zero progress blank.
        /// The calendar's TaskBarTextNeeded handlers then see the text and may replace it; a null
        /// replacement becomes an empty string.
        /// </summary>
        internal string GetBarTextFieldText(BarTextField field, string dateFormat)
        {
            string text = string.Empty;
            Task task = this;

            switch (field)
            {
                case BarTextField.ConstraintDateTime:
                    text = constraintDateTime.ToString(dateFormat);
                    break;
                case BarTextField.StartDateTime:
                    text = task.StartDateTime.ToString(dateFormat);
                    break;
                case BarTextField.Deadline:
                    if (!task.ShouldSerializeDeadline())
                        return string.Empty;
                    text = task.Deadline.ToString(dateFormat);
                    break;
                case BarTextField.EndDateTime:
                    text = task.EndDateTimeResolved.ToString(dateFormat);
                    break;
                case BarTextField.Name:
                    text = task.Name;
                    break;
                case BarTextField.PercentComplete:
                    if (!task.ShouldSerializePercentComplete())
                        return string.Empty;
                    text = task.PercentComplete.ToString(PercentFormat);
                    break;
                case BarTextField.ResourceNames:
                    text = task.ShouldSerializeResources() ? task.Resources.ToString() : string.Empty;
                    break;
            }

            // the calendar's handlers may supply the text of the bar
            UltraCalendarInfo calendarInfo = task.CalendarInfo;
            if (calendarInfo != null)
            {
                TaskBarTextNeededEventArgs e = new TaskBarTextNeededEventArgs(task);
                e.Text = text;
                calendarInfo.OnTaskBarTextNeeded(e);
                text = e.Text ?? string.Empty;
            }

            return text;
        }

        /// <summary>
        /// Formatting today's date runs the format through the standard parser; any failure is
        /// rethrown as a plain FormatException.
        /// </summary>
        internal static void VerifyDateTimeFormat(string value)
        {
            try
            {
                string formatted = DateTime.Today.ToString(value);
            }
            catch
            {
                throw new FormatException();
            }
        }

        /// <summary>
        /// The maximum is pushed to the last moment of its day, so any time on the last allowed
        /// date is accepted. Without a calendar nothing is checked.
        /// </summary>
        internal static void VerifyMinMaxDate(Task task, DateTime? start, DateTime? end)
        {
            UltraCalendarInfo calendarInfo = task.CalendarInfo;
            if (calendarInfo == null)
                return;

            DateTime minDate = calendarInfo.MinDate;
            DateTime maxDate = UltraCalendarInfo.ForceLatestTimeOfDay(calendarInfo.MaxDate);
            bool outOfRange = false;

            if (start.HasValue && (start.Value < minDate || start.Value > maxDate))
                outOfRange = true;
            if (end.HasValue && (end.Value < minDate || end.Value > maxDate))
                outOfRange = true;

            if (outOfRange)
                throw new TaskException(task, Infragistics.Shared.SR.GetString("TaskException_OutsideMinMaxRange"));
        }

        /// <summary>
        /// These constraints cap or fix a date, so a start or end edit may not silently replace
        /// them with a StartNoEarlierThan or FinishNoEarlierThan constraint.
        /// </summary>
        private static bool CanChangeTaskTimes(TaskConstraint constraint)
        {
            switch (constraint)
            {
                case TaskConstraint.FinishNoLaterThan:
                case TaskConstraint.MustFinishOn:
                case TaskConstraint.MustStartOn:
                case TaskConstraint.StartNoLaterThan:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Start and end edits replace the constraint with StartNoEarlierThan or
        /// FinishNoEarlierThan at the new value, without checks, unless the current constraint
        /// fixes the dates and force is false. Duration edits keep the end within the constraint's
        /// limit. Constraint-date edits move the start or end to the date.
        /// </summary>
        private bool AdjustForConstraints(DateTime value, TaskConstraint constraint, TimeSpan? duration, TaskPropertyIds property, bool force, out bool adjustDuration)
        {
            adjustDuration = false;

            switch (property)
            {
                case TaskPropertyIds.EndDateTime:
                case TaskPropertyIds.StartDateTime:
                {
                    bool isStart = property == TaskPropertyIds.StartDateTime;
                    if (!force && !CanChangeTaskTimes(constraint))
                        return false;
                    TaskConstraint newConstraint = isStart ? TaskConstraint.StartNoEarlierThan : TaskConstraint.FinishNoEarlierThan;
                    SetConstraint(newConstraint, false, true);
                    SetConstraintDateTime(value, false, true);
                    adjustDuration = false;
                    break;
                }

                case TaskPropertyIds.Duration:
                {
                    adjustDuration = true;
                    DateTime? minStart = null;
                    DateTime? maxStart = null;
                    DateTime? minEnd = null;
                    DateTime? maxEnd = null;
                    TaskPropertyIds anchoredProperty = TaskPropertyIds.None;

                    // Example: FinishNoLaterThan Friday 17:00, a start of Thursday 09:00 and a new
                    // duration of 2 days give an end of Saturday 09:00, past the limit, so the
                    // start is pulled back to Wednesday 17:00. The end is computed by plain
                    // addition, not through working time.
                    if (TaskRuleManager.GetMinMaxByConstraint(constraint, value, duration.Value, out minStart, out maxStart, out minEnd, out maxEnd, out anchoredProperty))
                    {
                        DateTime start = StartDateTime;
                        DateTime end = start.Add(duration.Value);
                        DateTime? endLimit = maxEnd.HasValue ? maxEnd.Value : (minEnd.HasValue ? minEnd.Value : (DateTime?)null);

                        if (endLimit.HasValue && end > endLimit.Value)
                        {
                            start = endLimit.Value.Subtract(duration.Value);
                            adjustDuration = SetStartDateTime(start, StartDateTimeVerification.ProjectStartDate);
                            if (!adjustDuration)
                                return false;
                        }
                    }
                    break;
                }

                case TaskPropertyIds.ConstraintDateTime:
                    if (constraint == TaskConstraint.AsSoonAsPossible || constraint == TaskConstraint.AsLateAsPossible)
                        ResetConstraint();
                    if (constraint == TaskConstraint.FinishNoEarlierThan)
                        return SetEndDateTime(value, true, StartDateTimeVerification.None);
                    if (constraint == TaskConstraint.StartNoEarlierThan)
                        return SetStartDateTime(value, StartDateTimeVerification.None);
                    return true;

                default:
                    Debug.Fail("Unhandled constant in AdjustConstraints");
                    break;
            }
            return true;
        }

        internal void VerifyConstraint(TaskConstraint constraint, DateTime constraintDateTime, bool hasDependencies, out DateTime resolvedStart, out TaskConstraintViolationReason violation)
        {
            VerifyConstraint(constraint, null, constraintDateTime, hasDependencies, out resolvedStart, out violation);
        }

        /// <summary>
        /// Returns the first conflict found, checked in this order: a dated constraint on a task
        /// with dependencies; a resolved start or end outside the parent's dated constraint; for
        /// summaries, a child that would violate this constraint; and a resolved start that falls
        /// before the project start. The date is passed through ActivityBase.Ceiling first, and
        /// resolvedStart defaults to it.
        /// </summary>
        internal void VerifyConstraint(TaskConstraint constraint, TaskConstraint? parentTaskConstraint, DateTime constraintDateTime, bool hasDependencies, out DateTime resolvedStart, out TaskConstraintViolationReason violation)
        {
            constraintDateTime = ActivityBase.Ceiling(constraintDateTime);
            UltraCalendarInfo calendarInfo = CalendarInfo;
            DateTime start = StartDateTime;
            DateTime currentStart = start;
            TimeSpan actualDuration = GetDurationHelper(currentStart, true);
            TimeSpan durationValue = Duration;
            DateTime projectEnd = DateTime.MinValue;
            DateTime projectStart = DateTime.MinValue;
            DateTime projectLimit = DateTime.MinValue;
            TaskRuleManager.GetProjectRange(this, out projectStart, out projectEnd, out projectLimit);

            violation = TaskConstraintViolationReason.None;
            resolvedStart = constraintDateTime;

            bool anchorsTime = TaskRuleManager.ConstraintAnchorsTime(constraint);
            if (anchorsTime & hasDependencies)
            {
                violation = TaskConstraintViolationReason.DependencyConflict;
                return;
            }

            Task parent = Parent;
            // Only constraints that fix a date are compared with the parent's StartNoEarlierThan
            // or FinishNoLaterThan date.
            if (parent != null && TaskRuleManager.ConstraintAnchorsTime(constraint))
            {
                TaskConstraint parentConstraint = parentTaskConstraint.HasValue ? parentTaskConstraint.Value : parent.Constraint;
                bool parentHasConstraint = parentConstraint != TaskConstraint.AsSoonAsPossible;

                DateTime? parentStartLimit = (parentHasConstraint && parentConstraint == TaskConstraint.StartNoEarlierThan)
                    ? parent.ConstraintDateTime
                    : (DateTime?)null;
                DateTime? parentEndLimit = (parentHasConstraint && parentConstraint == TaskConstraint.FinishNoLaterThan)
                    ? parent.ConstraintDateTime
                    : (DateTime?)null;

                DateTime resolved = TaskRuleManager.ResolveTaskStart(calendarInfo, constraint, constraintDateTime, start, durationValue, actualDuration, DurationFormat, (List<TaskDependency>)null, (TaskDependency.DependentList)null, projectStart, projectLimit);

                if (parentStartLimit.HasValue && resolved < parentStartLimit.Value)
                {
                    violation = TaskConstraintViolationReason.SummaryConflict;
                    return;
                }

                DateTime resolvedEnd = resolved.Add(duration);
                if (parentEndLimit.HasValue)
                {
                    parentEndLimit = ActivityBase.Ceiling(parentEndLimit.Value);
                    if (resolvedEnd > parentEndLimit.Value)
                    {
                        violation = TaskConstraintViolationReason.SummaryConflict;
                        return;
                    }
                }
            }

            if (IsSummary && constraint != TaskConstraint.AsSoonAsPossible)
            {
                foreach (Task child in Tasks)
                {
                    DateTime childResolvedStart = DateTime.MinValue;
                    TaskConstraintViolationReason childViolation = TaskConstraintViolationReason.None;
                    // Each child is tested against the constraint being set on this task, not the
                    // one stored, so a summary change that would put its children in conflict is
                    // caught before it is applied.
                    child.VerifyConstraint(child.Constraint, constraint, child.ConstraintDateTime, child.HasDependencies, out childResolvedStart, out childViolation);
                    if (childViolation == TaskConstraintViolationReason.SummaryConflict)
                    {
                        violation = TaskConstraintViolationReason.SubTaskConflict;
                        return;
                    }
                }
            }

            // Undated constraints can only clash through dependencies that would push the start
            // before the project start.
            if (constraint == TaskConstraint.AsSoonAsPossible || constraint == TaskConstraint.AsLateAsPossible)
            {
                if (hasDependencies)
                {
                    DateTime? dependencyStart = TaskRuleManager.ProcessDependencies(this, start, duration);
                    if (dependencyStart.HasValue && dependencyStart.Value < projectStart)
                    {
                        resolvedStart = dependencyStart.Value;
                        violation = TaskConstraintViolationReason.ProjectStartDateConflict;
                    }
                }
            }
            else
            {
                bool anchorsStart = constraint == TaskConstraint.StartNoEarlierThan
                    || constraint == TaskConstraint.StartNoLaterThan
                    || constraint == TaskConstraint.MustStartOn;

                // Finish-anchored constraints give a start by walking the duration backward from
                // the date through working time; start-anchored ones use the date itself.
                if (!anchorsStart)
                {
                    TimeSpan timeSpanned = TimeSpan.Zero;
                    CalculateStart(calendarInfo, constraintDateTime, durationValue, durationFormat, out resolvedStart, out timeSpanned);
                }

                // Reported only when the task would newly move before the project start, not when
                // it already starts before it.
                if (resolvedStart < projectStart && start >= projectStart)
                    violation = TaskConstraintViolationReason.ProjectStartDateConflict;
            }
        }

        /// <summary>
        /// Raises the event only when a start at or after the project start would move before it.
        /// The event starts as Override, and the change goes ahead only if it is still Override
        /// after the handlers run.
        /// </summary>
        internal bool VerifyProjectStartDate(DateTime value, DateTime currentValue)
        {
            UltraCalendarInfo calendarInfo = CalendarInfo;
            if (calendarInfo == null)
                return true;

            string constraintText = Infragistics.Shared.SR.GetString(string.Format("TaskConstraint_{0}_DisplayText", Constraint));
            string message = string.Empty;
            TaskConstraintViolationEventArgs args = null;
            Project owningProject = Project;

            if (owningProject != null && currentValue >= owningProject.StartDate && value < owningProject.StartDate)
            {
                message = Infragistics.Shared.SR.GetString("TaskConstraintViolation_StartDateTimePrecedesProjectStartDate", new object[] { value.ToShortDateString(), owningProject.StartDate.ToShortDateString() });
                args = new TaskConstraintViolationEventArgs(this, Constraint, TaskConstraintViolationReason.ProjectStartDateConflict, TaskConstraintViolationAction.Override, message);
                TaskRuleManager.FireTaskConstraintViolationHelper(calendarInfo, args, TaskConstraintViolationAction.Override);
                return args.Action == TaskConstraintViolationAction.Override;
            }
            return true;
        }

        /// <summary>
        /// New non-summary tasks are pinned with StartNoEarlierThan at their start. The fields are
        /// written directly, with no events and no notification.
        /// </summary>
        internal static void AdjustConstraintForNewTask(Task task, DateTime taskStart)
        {
            if (task == null || task.IsSummary)
                return;
            task.constraint = TaskConstraint.StartNoEarlierThan;
            task.constraintDateTime = taskStart;
        }

        /// <summary>
        /// Maps drag flags to the obsolete UI-action flags: ResizeEnd becomes DragDuration,
        /// Deadline becomes DragDeadline, and so on. All maps straight to All.
        /// </summary>
        internal static TaskUIActions ToTaskUIActions(BarDragActions barDragActions)
        {
            if (barDragActions == BarDragActions.All)
                return TaskUIActions.All;

            TaskUIActions actions = TaskUIActions.None;
            if ((barDragActions & BarDragActions.Deadline) == BarDragActions.Deadline)
                actions |= TaskUIActions.DragDeadline;
            if ((barDragActions & BarDragActions.ResizeEnd) == BarDragActions.ResizeEnd)
                actions |= TaskUIActions.DragDuration;
            if ((barDragActions & BarDragActions.Progress) == BarDragActions.Progress)
                actions |= TaskUIActions.DragProgress;
            if ((barDragActions & BarDragActions.Move) == BarDragActions.Move)
                actions |= TaskUIActions.DragMove;
            return actions;
        }

        /// <summary>
        /// The reverse mapping. When all four drag flags are set the result is All rather than
        /// their combination, so it round-trips with ToTaskUIActions.
        /// </summary>
        internal static BarDragActions ToBarDragActions(TaskUIActions uiActions)
        {
            BarDragActions actions = BarDragActions.None;
            if ((uiActions & TaskUIActions.DragDeadline) == TaskUIActions.DragDeadline)
                actions |= BarDragActions.Deadline;
            if ((uiActions & TaskUIActions.DragDuration) == TaskUIActions.DragDuration)
                actions |= BarDragActions.ResizeEnd;
            if ((uiActions & TaskUIActions.DragMove) == TaskUIActions.DragMove)
                actions |= BarDragActions.Move;
            if ((uiActions & TaskUIActions.DragProgress) == TaskUIActions.DragProgress)
                actions |= BarDragActions.Progress;

            if ((actions & BarDragActions.Deadline) == BarDragActions.Deadline
                && (actions & BarDragActions.ResizeEnd) == BarDragActions.ResizeEnd
                && (actions & BarDragActions.Progress) == BarDragActions.Progress
                && (actions & BarDragActions.Move) == BarDragActions.Move)
                actions = BarDragActions.All;
            return actions;
        }

        internal TimeSpan GetDurationHelper(DateTime start, bool actual)
        {
            return GetDurationHelper(start, actual, false);
        }

        internal TimeSpan GetDurationHelper(DateTime start, bool actual, bool bypassCache)
        {
            return GetDurationHelper(start, actual, bypassCache, DisplayArea.Grid);
        }

        /// <summary>
        /// With actual set, returns the wall-clock span including non-working time; otherwise
        /// returns the working duration (the summary duration for summaries). bypassCache computes
        /// from the given start and returns without touching any cache. The cached span ignores the
        /// start argument, so callers measuring from a different start must bypass it.
        /// </summary>
        internal TimeSpan GetDurationHelper(DateTime start, bool actual, bool bypassCache, DisplayArea displayArea)
        {
            UltraCalendarInfo calendarInfo = CalendarInfo;
            TimeSpan timeSpanned = duration;

            if (PropertyOverride != null)
            {
                TimeSpan? overridden = PropertyOverride.GetDuration(start, !actual, displayArea);
                if (overridden.HasValue)
                    return overridden.Value;
            }

            TasksDataBinding binding = calendarInfo != null ? calendarInfo.DataBindingsForTasks : null;
            if (binding != null && binding.BindingList != null)
            {
                object value = DBNull.Value;
                if (IsBoundPropertyValueDirty(TaskBoundPropertyIds.Duration) && binding.BoundPropertyGet(this, TasksDataBindingPropertyIds.DurationMember, out value))
                {
                    CleanBoundPropertyValue(TaskBoundPropertyIds.Duration);
                    duration = (TimeSpan)value;
                }
            }

            bool isSummary = IsSummary;
            // A summary's span runs from its earliest child start to its latest child end. In
            // AutoAdjust mode the working part is that span minus non-working time, converted into
            // Days units: children from 08:00 Monday to 17:00 Tuesday with 08:00–17:00 days and a
            // 9-hour working day give 33 hours minus 15 hours = 18 working hours, shown as 48
            // hours, that is 2 days.
            if (isSummary)
            {
                if (bypassCache || !actualTimeSpanned.HasValue)
                {
                    DateTime summaryStart = DateTime.MaxValue;
                    DateTime summaryEnd = DateTime.MinValue;
                    TaskRuleManager.CalcTimesForSummary(this, ref summaryStart, ref summaryEnd);
                    TimeSpan spanned = summaryEnd.Subtract(summaryStart);
                    TimeSpan working = spanned;

                    if (GetWorkingHourMode(calendarInfo) == TaskWorkingHourMode.AutoAdjust)
                    {
                        TimeSpan nonWorkingTime = GetNonWorkingTime(calendarInfo, summaryStart, summaryEnd);
                        working = working.Subtract(nonWorkingTime);
                        ConvertUp(ref working, calendarInfo.TaskDurationWorkingTimePerDayResolved, TimeSpanFormat.Days);
                    }

                    if (bypassCache)
                        return actual ? spanned : working;

                    summaryDuration = working;
                    actualTimeSpanned = spanned;
                    calculatedSummaryEndDateTime = summaryEnd;
                }
            }
            else
            {
                // An explicit span from SetDurationExplicit is used once as the cached span, so
                // the next read does not recalculate it.
                if (explicitDuration.HasValue)
                {
                    actualTimeSpanned = explicitDuration.Value;
                    explicitDuration = null;
                }

                if (bypassCache || !actualTimeSpanned.HasValue)
                {
                    summaryDuration = TimeSpan.Zero;
                    timeSpanned = duration;
                    DateTime end = start;
                    CalculateEnd(calendarInfo, start, duration, DurationFormat, out end, out timeSpanned);
                    if (bypassCache)
                        return actual ? timeSpanned : duration;
                    actualTimeSpanned = timeSpanned;
                }
            }

            return actual ? actualTimeSpanned.Value : (isSummary ? summaryDuration : duration);
        }

        internal static void CalculateEnd(UltraCalendarInfo calendarInfo, DateTime start, TimeSpan duration, TimeSpanFormat durationFormat, out DateTime end, out TimeSpan timeSpanned)
        {
            CalculateTaskEndpointHelper(calendarInfo, start, DateNavigationDirection.Forward, duration, durationFormat, out end, out timeSpanned);
        }

        internal static void CalculateStart(UltraCalendarInfo calendarInfo, DateTime end, TimeSpan duration, TimeSpanFormat durationFormat, out DateTime start, out TimeSpan timeSpanned)
        {
            CalculateTaskEndpointHelper(calendarInfo, end, DateNavigationDirection.Backward, duration, durationFormat, out start, out timeSpanned);
        }

        internal static void CalculateTaskEndpointHelper(UltraCalendarInfo calendarInfo, DateTime value, DateNavigationDirection direction, TimeSpan duration, TimeSpanFormat durationFormat, out DateTime result, out TimeSpan timeSpanned)
        {
            WorkTimeHitTest workTime = WorkTimeHitTest.InRange;
            CalculateTaskEndpointHelper(calendarInfo, value, direction, false, duration, durationFormat, out result, out timeSpanned, out workTime);
        }

        /// <summary>
        /// The result starts as plain addition or subtraction, which is what Manual mode, a missing
        /// calendar or a zero duration return. Otherwise Days and Weeks values are converted into
        /// working minutes and the walk goes day by day, using up each working range, within the
        /// calendar's min/max dates. In getClosestWorkTime mode it stops at the nearest range edge
        /// and reports whether the value was in working time.
        /// </summary>
        internal static void CalculateTaskEndpointHelper(UltraCalendarInfo calendarInfo, DateTime value, DateNavigationDirection direction, bool getClosestWorkTime, TimeSpan duration, TimeSpanFormat durationFormat, out DateTime result, out TimeSpan timeSpanned, out WorkTimeHitTest workTime)
        {
            switch (direction)
            {
                case DateNavigationDirection.Forward:
                    result = value.Add(duration);
                    break;
                case DateNavigationDirection.Backward:
                    result = value.Subtract(duration);
                    break;
                default:
                    result = value;
                    break;
            }

            workTime = WorkTimeHitTest.InRange;
            WorkTimeHitTest? hitTest = null;
            timeSpanned = duration;

            if (direction == DateNavigationDirection.None)
                direction = DateNavigationDirection.Forward;

            if (calendarInfo == null || calendarInfo.TaskWorkingHourMode == TaskWorkingHourMode.Manual || (duration <= TimeSpan.Zero && !getClosestWorkTime))
                return;

            // With an 8-hour working day, 1 day (1440 minutes) becomes 480 working minutes to walk
            // through.
            if (FormatRequiresConversion(durationFormat))
                ConvertDown(ref duration, calendarInfo.TaskDurationWorkingTimePerDayResolved, durationFormat);

            bool forward = direction == DateNavigationDirection.Forward;
            DateTime date = value.Date;
            DateTime minDate = calendarInfo.MinDate;
            DateTime maxDate = calendarInfo.MaxDate;
            TimeSpan remaining = getClosestWorkTime ? TimeSpan.MaxValue : duration;
            List<DateTimeRange> recycled = new List<DateTimeRange>();

            while (remaining > TimeSpan.Zero && date >= minDate && date <= maxDate)
            {
                // Ranges are trimmed at the value, so in a forward walk the first range left holds
                // the value when it is in working time; the closest-work-time test below needs
                // that.
                DateTime? rangeMin = forward ? value : (DateTime?)null;
                DateTime? rangeMax = forward ? (DateTime?)null : value;
                List<DateTimeRange> ranges = ResolveWorkTime(calendarInfo, date, rangeMin, rangeMax, recycled);
                int count = ranges != null ? ranges.Count : 0;

                if (getClosestWorkTime && count == 0 && !hitTest.HasValue)
                    hitTest = WorkTimeHitTest.NonWorkDay;

                if (count > 0)
                {
                    int index = forward ? 0 : ranges.Count - 1;
                    while (forward ? index < count : index >= 0)
                    {
                        DateTimeRange range = ranges[index];

                        if (getClosestWorkTime)
                        {
                            if (!hitTest.HasValue)
                            {
                                // The value lies inside the nearest working range, so it is
                                // already working time and is returned unchanged.
                                if (range.IntersectsWith(value, value))
                                {
                                    workTime = WorkTimeHitTest.InRange;
                                    result = value;
                                    return;
                                }
                                hitTest = WorkTimeHitTest.NonWorkingHour;
                            }
                            result = forward ? range.StartDateTime : range.EndDateTime;
                            remaining = TimeSpan.Zero;
                            break;
                        }

                        TimeSpan rangeSpan = range.GetRange(true);
                        DateTime anchor = forward ? range.StartDateTime : ActivityBase.Ceiling(range.EndDateTime);
                        if (remaining > rangeSpan)
                        {
                            remaining = remaining.Subtract(rangeSpan);
                        }
                        else
                        {
                            // Example: forward from Friday 16:00 with 2 working hours and
                            // 08:00–17:00 weekdays, Friday supplies one hour, the weekend has no
                            // ranges, and Monday supplies the second, giving Monday 09:00 and a
                            // span of 65 hours. If the walk reaches the calendar's date limits
                            // first, the plain-addition result and the unconverted duration are
                            // kept.
                            result = forward ? anchor.Add(remaining) : anchor.Subtract(remaining);
                            remaining = TimeSpan.Zero;
                            timeSpanned = forward ? result.Subtract(value) : value.Subtract(result);
                            break;
                        }
                        index += forward ? 1 : -1;
                    }
                }

                // Used ranges go back to a shared list that CreateDateTimeRange draws on; the list
                // is only added to while it holds fewer than 10 entries.
                if (ranges != null && recycled.Count < 10)
                    recycled.AddRange(ranges);

                date = forward ? date.AddDays(1d) : date.AddDays(-1d);
            }

            workTime = hitTest.HasValue ? hitTest.Value : WorkTimeHitTest.InRange;
        }

        internal static void ConvertDown(ref TimeSpan value, TimeSpan timePerDay, TimeSpanFormat format)
        {
            ConvertHelper(ref value, timePerDay, format, false);
        }

        /// <summary>
        /// Scales a part of a 24-hour day to the same part of a working day: 12 hours with an
        /// 8-hour working day gives 4 hours. Zero or less gives zero, and a full day or more
        /// returns exactly one day.
        /// </summary>
        internal static TimeSpan ConvertToWorkingTimeSpan(TimeSpan value, TimeSpan workDaySpan)
        {
            if (value <= TimeSpan.Zero)
                return TimeSpan.Zero;

            TimeSpan oneDay = TimeSpan.FromDays(1d);
            if (value >= oneDay)
                return oneDay;

            int workDayMinutes = (int)workDaySpan.TotalMinutes;
            double factor = value.TotalMinutes / oneDay.TotalMinutes;
            return TimeSpanFromMinutes(workDayMinutes * factor);
        }

        /// <summary>
        /// Runs the endpoint walk in its nearest-work-time mode with no duration to use up. The hit
        /// test says whether the value was in working time, on a non-working day or in non-working
        /// hours of a working day.
        /// </summary>
        internal static WorkTimeHitTest GetClosestWorkTime(UltraCalendarInfo calendarInfo, DateNavigationDirection direction, DateTime dateTime, out DateTime workTime)
        {
            WorkTimeHitTest hitTest = WorkTimeHitTest.InRange;
            TimeSpan timeSpanned = TimeSpan.Zero;
            CalculateTaskEndpointHelper(calendarInfo, dateTime, direction, true, TimeSpan.Zero, TimeSpanFormat.Days, out workTime, out timeSpanned, out hitTest);
            return hitTest;
        }

        /// <summary>
        /// The rules are applied in this order: a date marked as non-working; a weekday that is not
        /// a working day unless the date is marked as working; the date's own working hours; the
        /// weekday's working hours; and the weekday's start and end times. Range ends are stored
        /// one second before their end time.
        /// </summary>
        internal static List<DateTimeRange> ResolveWorkTime(UltraCalendarInfo calendarInfo, DateTime date, DateTime? minDate, DateTime? maxDate, List<DateTimeRange> recycled)
        {
            if (calendarInfo == null)
                throw new ArgumentNullException("calendarInfo");

            TimeSlotSettings.TrimDate(ref date);
            TimeSlotSettings dateSettings = calendarInfo.DateSettings[date];
            DayOfWeek dayOfWeek = calendarInfo.DaysOfWeek[date.DayOfWeek];
            List<DateTimeRange> ranges = null;

            try
            {
                if (dateSettings != null && dateSettings.IsWorkDay == DefaultableBoolean.False)
                    return null;
                if ((dateSettings == null || dateSettings.IsWorkDay != DefaultableBoolean.True) && !dayOfWeek.IsWorkDay)
                    return null;

                if (dateSettings != null && dateSettings.ShouldSerializeWorkingHours())
                {
                    ranges = FromWorkingHours(date, dateSettings.WorkingHours, recycled);
                    return ranges;
                }

                if (dayOfWeek.ShouldSerializeWorkingHours())
                {
                    ranges = FromWorkingHours(date, dayOfWeek.WorkingHours, recycled);
                    return ranges;
                }

                DateTime workStart = date.Add(dayOfWeek.WorkDayStartTime.TimeOfDay);
                TimeSpan workEndTime = dayOfWeek.WorkDayEndTime.TimeOfDay;
                ActivityBase.SubtractOneSecond(ref workEndTime);
                DateTime workEnd = date.Add(workEndTime);
                DateTimeRange range = DateTimeRange.CreateDateTimeRange(workStart, workEnd, recycled);
                ranges = new List<DateTimeRange>(new DateTimeRange[] { range });
                return ranges;
            }
            finally
            {
                // The finally block trims the same list object that was returned, so callers
                // receive the trimmed ranges. With 08:00–11:59:59 and 13:00–16:59:59, a minimum of
                // 12:30 drops the first range, while a minimum of 10:00 shortens it to
                // 10:00–11:59:59.
                if (minDate.HasValue && ranges != null && ranges.Count > 0)
                {
                    for (int i = ranges.Count - 1; i >= 0; i--)
                    {
                        DateTimeRange range = ranges[i];
                        if (range.EndDateTime < minDate.Value)
                            ranges.Remove(range);
                        else if (range.StartDateTime < minDate.Value)
                            range.Modify(minDate.Value, range.EndDateTime, false);
                    }
                }

                if (maxDate.HasValue && ranges != null && ranges.Count > 0)
                {
                    for (int i = ranges.Count - 1; i >= 0; i--)
                    {
                        DateTimeRange range = ranges[i];
                        if (range.StartDateTime > maxDate.Value)
                            ranges.Remove(range);
                        else if (range.EndDateTime > maxDate.Value)
                            range.Modify(range.StartDateTime, maxDate.Value, false);
                    }
                }

                AdjustForLogicalDay(calendarInfo, date, ranges);
            }
        }

        /// <summary>
        /// Runs only when the logical day length differs from the default. Ranges wholly outside
        /// the logical day are dropped, and ranges that overlap its edges are trimmed to it.
        /// </summary>
        private static bool AdjustForLogicalDay(UltraCalendarInfo calendarInfo, DateTime date, List<DateTimeRange> ranges)
        {
            if (calendarInfo == null || ranges == null)
                return false;
            if (calendarInfo.LogicalDayDuration == UltraCalendarInfo.defaultLogicalDayDuration)
                return false;

            DateTime dayStart = date;
            DateTime dayEnd = date;
            calendarInfo.GetLogicalDayExtent(date, out dayStart, out dayEnd);
            bool changed = false;

            for (int i = ranges.Count - 1; i >= 0; i--)
            {
                DateTimeRange range = ranges[i];
                if ((range.StartDateTime < dayStart && range.EndDateTime < dayStart) || (range.StartDateTime > dayEnd && range.EndDateTime > dayEnd))
                {
                    changed = true;
                    ranges.RemoveAt(i);
                }
                else
                {
                    if (range.StartDateTime < dayStart)
                    {
                        changed = true;
                        range.Modify(dayStart, range.EndDateTime, false);
                    }
                    if (range.EndDateTime > dayEnd)
                    {
                        changed = true;
                        range.Modify(range.StartDateTime, dayEnd, false);
                    }
                }
            }
            return changed;
        }

        /// <summary>
        /// Maps each working-hours range onto the date, with the end one second early: 09:00–12:00
        /// becomes 09:00:00–11:59:59.
        /// </summary>
        private static List<DateTimeRange> FromWorkingHours(DateTime date, TimeRangesCollection workingHours, List<DateTimeRange> recycled)
        {
            TimeSlotSettings.TrimDate(ref date);
            List<DateTimeRange> ranges = new List<DateTimeRange>(workingHours.Count);
            foreach (TimeRange timeRange in workingHours)
            {
                DateTime start = date.Add(timeRange.StartTime);
                TimeSpan endTime = timeRange.EndTime;
                ActivityBase.SubtractOneSecond(ref endTime);
                DateTime end = date.Add(endTime);
                DateTimeRange range = DateTimeRange.CreateDateTimeRange(start, end, recycled);
                ranges.Add(range);
            }
            return ranges;
        }

        internal static TaskWorkingHourViolationAction? VerifyWorkingHours(UltraCalendarInfo calendarInfo, DateTime value, TaskWorkingHourViolationReason reason, bool promptUser, bool fireEvent, out DateTime adjustedValue)
        {
            return VerifyWorkingHours(null, calendarInfo, value, reason, promptUser, fireEvent, out adjustedValue);
        }

        /// <summary>
        /// Returns null when there is no calendar, in Manual mode, or when the value is already
        /// working time. Starts move forward and ends move backward to working time. With fireEvent
        /// the handler's chosen action is returned; without it the result is Adjust. adjustedValue
        /// always holds the moved time or the original value.
        /// </summary>
        internal static TaskWorkingHourViolationAction? VerifyWorkingHours(Task task, UltraCalendarInfo calendarInfo, DateTime value, TaskWorkingHourViolationReason reason, bool promptUser, bool fireEvent, out DateTime adjustedValue)
        {
            adjustedValue = value;

            if (calendarInfo == null)
                calendarInfo = task != null ? task.CalendarInfo : null;
            if (calendarInfo == null)
                return null;

            if (GetWorkingHourMode(calendarInfo) != TaskWorkingHourMode.Manual)
            {
                DateNavigationDirection direction = reason == TaskWorkingHourViolationReason.EndDateTime ? DateNavigationDirection.Backward : DateNavigationDirection.Forward;
                WorkTimeHitTest hitTest = GetClosestWorkTime(calendarInfo, direction, value, out adjustedValue);
                if (hitTest != WorkTimeHitTest.InRange)
                {
                    if (fireEvent && calendarInfo != null)
                    {
                        TaskWorkingHourViolationAction action = TaskRuleManager.FireTaskWorkingHourViolationHelper(calendarInfo, task, hitTest, reason, promptUser, value, adjustedValue);
                        return action;
                    }
                    return TaskWorkingHourViolationAction.Adjust;
                }
            }
            return null;
        }

        internal static TaskWorkingHourMode GetWorkingHourMode(UltraCalendarInfo calendarInfo)
        {
            return calendarInfo != null ? calendarInfo.TaskWorkingHourMode : TaskWorkingHourMode.Manual;
        }

        /// <summary>
        /// Adds up every gap in working time between start and end: whole non-working days, the
        /// time before the first range, the gaps between ranges and the time after the last one,
        /// all cut off at the end. From 08:00 Monday to 17:00 Tuesday with 08:00–17:00 days this is
        /// 7 hours Monday evening plus 8 hours Tuesday morning, 15 hours.
        /// </summary>
        internal static TimeSpan GetNonWorkingTime(UltraCalendarInfo calendarInfo, DateTime start, DateTime end)
        {
            if (calendarInfo == null || calendarInfo.TaskWorkingHourMode == TaskWorkingHourMode.Manual)
                return TimeSpan.Zero;

            List<DateTimeRange> recycled = new List<DateTimeRange>();
            DateTime date = start.Date;
            TimeSpan total = TimeSpan.Zero;
            end = ActivityBase.Ceiling(end);
            DateTime nextDate;

            for (; date < end; date = nextDate)
            {
                List<DateTimeRange> ranges = ResolveWorkTime(calendarInfo, date, null, null, recycled);
                int count = ranges != null ? ranges.Count : 0;
                DateTime segmentStart = start.Date == date ? start : date;
                nextDate = date.AddDays(1d);

                if (count == 0)
                {
                    if (nextDate > end)
                    {
                        total = total.Add(end.Subtract(segmentStart));
                        break;
                    }
                    total = total.Add(nextDate.Subtract(segmentStart));
                }
                else
                {
                    DateTime nextWorkStart = ranges[0].StartDateTime;
                    if (nextWorkStart > end)
                    {
                        total = total.Add(end.Subtract(segmentStart));
                        break;
                    }
                    if (nextWorkStart > segmentStart)
                        total = total.Add(nextWorkStart.Subtract(segmentStart));

                    for (int i = 0; i < count; i++)
                    {
                        DateTimeRange range = ranges[i];
                        range.Clip(start, end);
                        segmentStart = ActivityBase.Ceiling(range.EndDateTime);
                        if (segmentStart > end)
                            break;

                        nextWorkStart = i == count - 1 ? nextDate : ranges[i + 1].StartDateTime;
                        if (nextWorkStart > end)
                            nextWorkStart = end;
                        total = total.Add(nextWorkStart.Subtract(segmentStart));
                    }
                }

                if (ranges != null && recycled.Count < 10)
                    recycled.AddRange(ranges);
            }
            return total;
        }

        /// <summary>
        /// Only Days and Weeks values are scaled; smaller units already mean working time.
        /// </summary>
        internal static TimeSpan ToWorkTime(UltraCalendarInfo calendarInfo, TimeSpan value, TimeSpanFormat format)
        {
            if (calendarInfo == null || calendarInfo.TaskWorkingHourMode == TaskWorkingHourMode.Manual)
                return value;

            switch (format)
            {
                case TimeSpanFormat.Days:
                case TimeSpanFormat.Weeks:
                    return WorkTimeConversionHelper(calendarInfo, value, true);
            }
            return value;
        }

        internal static TimeSpan ToActualTime(UltraCalendarInfo calendarInfo, TimeSpan value, TimeSpanFormat format)
        {
            if (calendarInfo == null || calendarInfo.TaskWorkingHourMode == TaskWorkingHourMode.Manual)
                return value;

            switch (format)
            {
                case TimeSpanFormat.Days:
                case TimeSpanFormat.Weeks:
                    return WorkTimeConversionHelper(calendarInfo, value, false);
            }
            return value;
        }

        /// <summary>
        /// Scales by working minutes per day against the 1440 minutes of a day, rounding down: with
        /// an 8-hour working day, 1 day (1440 minutes) becomes 480 minutes, and 480 converts back
        /// to 1440.
        /// </summary>
        internal static TimeSpan WorkTimeConversionHelper(UltraCalendarInfo calendarInfo, TimeSpan value, bool toWorkTime)
        {
            if (calendarInfo == null || calendarInfo.TaskWorkingHourMode == TaskWorkingHourMode.Manual)
                return value;

            double minutesPerDay = Math.Floor(calendarInfo.TaskDurationWorkingTimePerDayResolved.TotalMinutes);
            double factor = toWorkTime ? minutesPerDay / 1440d : 1440d / minutesPerDay;
            double minutes = Math.Floor(value.TotalMinutes * factor);
            return TimeSpanFromMinutes(minutes);
        }

        /// <summary>
        /// Rounds to whole minutes. Math.Round uses round-half-to-even by default, so 2.5 minutes
        /// becomes 2 and 3.5 becomes 4.
        /// </summary>
        internal static TimeSpan TimeSpanFromMinutes(double value)
        {
            value = Math.Round(value, 0);
            return TimeSpan.FromMinutes(value);
        }

        internal static bool FormatRequiresConversion(TimeSpanFormat format)
        {
            switch (format)
            {
                case TimeSpanFormat.Days:
                case TimeSpanFormat.Weeks:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Clears the task and every ancestor, because each summary's rollup includes this task's
        /// progress.
        /// </summary>
        internal static void ClearCachedPercentComplete(Task task)
        {
            for (; task != null; task = task.Parent)
                task.calculatedPercentComplete = null;
        }

        /// <summary>
        /// The name must be non-empty, must not be a built-in task field and must exist as a custom
        /// column. The notification's trigger is the column with CustomColumnValue, which the
        /// time-cache clearing skips. The change test compares object references, so two separately
        /// boxed equal values count as a change.
        /// </summary>
        public void SetCustomProperty(string name, object value)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name");
            if (Infragistics.Win.UltraWinGanttView.GridSettings.IsTaskFieldDefined(name))
                throw new ArgumentOutOfRangeException("name", "SetCustomProperty can only be used to set custom properties on the task. It cannot be use to set standard Task properties.");
            if (!CalendarInfo.CustomTaskColumns.Exists(name))
                throw new ArgumentException("The specified custom property does not exist in the TaskColumns collection.", "name");

            object currentValue = GetCustomProperty(name);
            bool changed = currentValue != value;
            CustomProperties[name] = value;

            if (changed)
            {
                TaskColumn column = CalendarInfo.CustomTaskColumns[name];
                PropChangeInfo trigger = new PropChangeInfo(column, TaskPropertyIds.CustomColumnValue, null);
                NotifyPropChange(TaskPropertyIds.CustomColumn, trigger);
            }
        }

        /// <summary>
        /// Returns the stored value, or the column's default when none is stored. The lookup
        /// creates the dictionary if needed.
        /// </summary>
        public object GetCustomProperty(string name)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name");
            if (Infragistics.Win.UltraWinGanttView.GridSettings.IsTaskFieldDefined(name))
                throw new ArgumentOutOfRangeException("name", "GetCustomProperty can only be used to get custom properties on the task. It cannot be use to get standard Task properties.");
            if (!CalendarInfo.CustomTaskColumns.Exists(name))
                throw new ArgumentException("The specified custom property does not exist in the TaskColumns collection.", "name");

            object value;
            bool found = CustomProperties.TryGetValue(name, out value);
            if (found)
                return customProperties[name];
            return CalendarInfo.CustomTaskColumns[name].DefaultValue;
        }

        /// <summary>
        /// Removing the entry makes GetCustomProperty fall back to the column default.
        /// </summary>
        public void ResetCustomProperty(string name)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name");
            if (Infragistics.Win.UltraWinGanttView.GridSettings.IsTaskFieldDefined(name))
                throw new ArgumentOutOfRangeException("name", "ResetCustomProperty can only be used to reset custom properties on the task. It cannot be use to reset standard Task properties.");
            if (!CalendarInfo.CustomTaskColumns.Exists(name))
                throw new ArgumentException("The specified custom property does not exist in the TaskColumns collection.", "name");

            if (CustomProperties.ContainsKey(name))
                CustomProperties.Remove(name);
        }

        public void ResetCustomProperties()
        {
            customProperties = null;
        }

        /// <summary>
        /// True only when a value is stored and it is not the same object as the column default.
        /// </summary>
        public bool ShouldSerializeCustomProperty(string name)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name");
            if (Infragistics.Win.UltraWinGanttView.GridSettings.IsTaskFieldDefined(name))
                throw new ArgumentOutOfRangeException("name", "ShouldSerializeCustomProperty can only be used to determine the state of a custom properties on the task. It cannot be use to determine the state of standard Task properties.");
            if (!CalendarInfo.CustomTaskColumns.Exists(name))
                throw new ArgumentException("The specified custom property does not exist in the TaskColumns collection.", "name");

            if (customProperties == null)
                return false;

            object value;
            return customProperties.TryGetValue(name, out value) && value != CalendarInfo.CustomTaskColumns[name].DefaultValue;
        }

        /// <summary>
        /// Every key passes through ShouldSerializeCustomProperty, which throws for a key whose
        /// column no longer exists; serialization calls VerifyCustomProperties first to remove such
        /// keys.
        /// </summary>
        public bool ShouldSerializeCustomProperties()
        {
            if (customProperties == null || customProperties.Count == 0)
                return false;

            foreach (string key in customProperties.Keys)
            {
                if (ShouldSerializeCustomProperty(key))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The keys are copied to an array first, because removing from a dictionary while
        /// enumerating its Keys throws.
        /// </summary>
        private void VerifyCustomProperties()
        {
            if (customProperties == null)
                return;

            string[] keys = new string[customProperties.Count];
            customProperties.Keys.CopyTo(keys, 0);
            foreach (string key in keys)
            {
                if (!CalendarInfo.CustomTaskColumns.Exists(key))
                    customProperties.Remove(key);
            }
        }

        /// <summary>
        /// Always measured from the current resolved start without using the cache.
        /// workingHoursOnly returns the working duration; otherwise the wall-clock span is
        /// returned. Either way the task's current format is attached.
        /// </summary>
        [InfragisticsFeature(Version = "13.1", FeatureName = "GanttView_TimelineTaskPositioning")]
        public FormattedTimeSpan GetDuration(bool workingHoursOnly)
        {
            DateTime start = StartDateTime;
            TimeSpan value = GetDurationHelper(start, !workingHoursOnly, true);
            return new FormattedTimeSpan(value, DurationFormat);
        }

        /// <summary>
        /// Sets the duration and its wall-clock span directly, skipping constraint and working-hour
        /// checks. The span is used once by the next GetDurationHelper call. Negative inputs become
        /// zero, and progress is rescaled before the notification goes out.
        /// </summary>
        internal void SetDurationExplicit(TimeSpan duration, TimeSpan actualTimeSpanned)
        {
            if (duration < TimeSpan.Zero)
                duration = TimeSpan.Zero;
            if (actualTimeSpanned < TimeSpan.Zero)
                actualTimeSpanned = TimeSpan.Zero;

            TimeSpan previousDuration = this.duration;
            explicitDuration = actualTimeSpanned;
            this.duration = duration;
            UpdatePercentComplete(previousDuration, durationFormat, this.duration, durationFormat);
            NotifyPropChange(TaskPropertyIds.Duration);
        }

        /// <summary>
        /// Adds up the working ranges between start and end, each trimmed to that interval, then
        /// converts to the given format. From 08:00 Monday to 12:00 Tuesday with 08:00–17:00 days,
        /// 9 + 4 = 13 working hours out of a 28-hour span; in Days with a 9-hour working day that
        /// is 2080 minutes, about 1.44 days.
        /// </summary>
        internal static void CalculateDuration(UltraCalendarInfo calendarInfo, DateTime start, DateTime end, TimeSpanFormat durationFormat, out TimeSpan duration, out TimeSpan timeSpanned)
        {
            end = ActivityBase.Ceiling(end);
            duration = TimeSpan.Zero;
            timeSpanned = end.Subtract(start);

            List<DateTimeRange> recycled = new List<DateTimeRange>();
            DateTime date = start.Date;
            bool done = false;

            for (; date <= end; date = date.AddDays(1d))
            {
                List<DateTimeRange> ranges = ResolveWorkTime(calendarInfo, date, start, end, recycled);
                if (ranges != null)
                {
                    foreach (DateTimeRange range in ranges)
                    {
                        TimeSpan rangeSpan = range.GetRange(true);
                        TimeSpan total = rangeSpan.Add(duration);
                        DateTime rangeEnd = ActivityBase.Ceiling(range.EndDateTime);
                        if (rangeEnd <= end)
                        {
                            duration = total;
                            if (rangeEnd == end)
                            {
                                done = true;
                                break;
                            }
                        }
                        else
                        {
                            total = end.Subtract(rangeEnd);
                            duration = duration.Add(total);
                            done = true;
                            break;
                        }
                    }
                    if (done)
                        break;
                }
            }

            ConvertUp(ref duration, calendarInfo.TaskDurationWorkingTimePerDayResolved, durationFormat);
        }

        internal static void ConvertUp(ref TimeSpan value, TimeSpan timePerDay, TimeSpanFormat format)
        {
            ConvertHelper(ref value, timePerDay, format, true);
        }

        /// <summary>
        /// Formats ordered before Days in the enum are left alone. Working minutes per day are at
        /// least 1, so the factor is defined. Up-conversion never shrinks a value and
        /// down-conversion never grows it: with an 8-hour working day the factors are 3 and 1/3, so
        /// 2 working hours become 6 hours, that is 0.25 of a day.
        /// </summary>
        private static void ConvertHelper(ref TimeSpan value, TimeSpan timePerDay, TimeSpanFormat format, bool up)
        {
            if (format < TimeSpanFormat.Days)
                return;

            double minutesPerDay = timePerDay.TotalMinutes;
            minutesPerDay = Math.Max(minutesPerDay, 1d);
            double factor = 1d;
            if (up)
                factor = Math.Max(ActivityBase.OneDay.TotalMinutes / minutesPerDay, 1d);
            else
                factor = Math.Min(minutesPerDay / ActivityBase.OneDay.TotalMinutes, 1d);

            double minutes = value.TotalMinutes * factor;
            value = TimeSpanFromMinutes(minutes);
        }

        /// <summary>
        /// The span from the start minus its non-working time, optionally converted into Days
        /// units; Manual mode returns the span unchanged.
        /// </summary>
        internal static TimeSpan GetAdjustedDuration(UltraCalendarInfo calendarInfo, DateTime start, TimeSpan actualValue, TimeSpanFormat? format)
        {
            if (calendarInfo == null || calendarInfo.TaskWorkingHourMode == TaskWorkingHourMode.Manual)
                return actualValue;

            DateTime end = start.Add(actualValue);
            TimeSpan nonWorkingTime = GetNonWorkingTime(calendarInfo, start, end);
            TimeSpan adjusted = actualValue.Subtract(nonWorkingTime);
            if (format.HasValue && FormatRequiresConversion(format.Value))
                ConvertUp(ref adjusted, calendarInfo.TaskDurationWorkingTimePerDayResolved, format.Value);
            return adjusted;
        }

        /// <summary>
        /// A start value in the override means the start is being dragged, so ends and spans are
        /// measured again from the dragged start.
        /// </summary>
        internal bool IsDraggingStart
        {
            get { return propertyOverride != null && propertyOverride.GetStartDateTime(DisplayArea.Grid).HasValue; }
        }

        /// <summary>
        /// Before the start gives 0 and at or after the end gives 100. In between, the result is
        /// completed time over total time, in working minutes in AutoAdjust mode and in clock
        /// minutes otherwise. Manual: 1 day into a 4-day task gives 25%. AutoAdjust: 17:00 Monday
        /// on a task from 08:00 Monday to 17:00 Tuesday gives 9 of 18 working hours, 50%. The
        /// result is not rounded.
        /// </summary>
        internal static float GetPercentComplete(UltraCalendarInfo calendarInfo, Task task, DateTime completeThrough, bool? autoAdjust = null)
        {
            if (!autoAdjust.HasValue)
                autoAdjust = calendarInfo != null && calendarInfo.TaskWorkingHourMode == TaskWorkingHourMode.AutoAdjust;

            if (autoAdjust.Value)
            {
                DateTime workTime = completeThrough;
                GetClosestWorkTime(calendarInfo, DateNavigationDirection.Backward, completeThrough, out workTime);
                completeThrough = ActivityBase.Ceiling(workTime);
            }

            DateTime start = task.StartDateTime;
            DateTime end = task.EndDateTime;
            if (completeThrough <= start)
                return 0f;
            if (completeThrough >= end)
                return 100f;

            TimeSpan completedSpan = completeThrough.Subtract(start);
            double completedMinutes = autoAdjust.Value
                ? GetAdjustedDuration(calendarInfo, start, completedSpan, null).TotalMinutes
                : completedSpan.TotalMinutes;
            TimeSpan totalSpan = task.GetDurationHelper(start, true, true);
            double totalMinutes = autoAdjust.Value
                ? GetAdjustedDuration(calendarInfo, start, totalSpan, null).TotalMinutes
                : totalSpan.TotalMinutes;

            if (completedMinutes <= 0d)
                return 0f;
            if (completedMinutes >= totalMinutes)
                return 100f;

            double ratio = completedMinutes / totalMinutes;
            return (float)(ratio * 100d);
        }

        /// <summary>
        /// The reverse of GetPercentComplete. In AutoAdjust mode the working duration is converted
        /// to minutes and the completed share is walked forward through working time: 50% of 2 days
        /// at 9 working hours per day is 9 hours, so from 08:00 Monday it reaches 17:00 Monday. In
        /// Manual mode the share of the clock span is added to the start: 25% of 4 days is start
        /// plus 1 day.
        /// </summary>
        internal static DateTime GetCompleteThrough(UltraCalendarInfo calendarInfo, Task task, double percentComplete, bool? autoAdjust = null)
        {
            if (!autoAdjust.HasValue)
                autoAdjust = calendarInfo != null && calendarInfo.TaskWorkingHourMode == TaskWorkingHourMode.AutoAdjust;

            DateTime start = task.StartDateTime;
            DateTime end = task.EndDateTime;
            if (percentComplete <= 0d)
                return start;
            if (percentComplete >= 100d)
                return end;

            TimeSpan taskDuration = task.GetDuration(autoAdjust.Value).TimeSpan;
            if (autoAdjust.Value && FormatRequiresConversion(task.DurationFormat))
                ConvertDown(ref taskDuration, calendarInfo.TaskDurationWorkingTimePerDayResolved, task.DurationFormat);

            double ratio = percentComplete / 100d;
            double completedMinutes = taskDuration.TotalMinutes * ratio;
            TimeSpan completedSpan = TimeSpan.FromMinutes(completedMinutes);
            DateTime completeThrough = start;

            if (autoAdjust.Value)
            {
                TimeSpan timeSpanned = TimeSpan.Zero;
                CalculateEnd(calendarInfo, start, completedSpan, TimeSpanFormat.Hours, out completeThrough, out timeSpanned);
            }
            else
                completeThrough = start.Add(completedSpan);

            return completeThrough;
        }

        /// <summary>
        /// Clamps to 0–100 and rounds to two places: -3 becomes 0, 100.456 becomes 100, 42.666
        /// becomes 42.67.
        /// </summary>
        internal static void VerifyPercentComplete(ref float value)
        {
            value = Math.Max(value, 0f);
            value = Math.Min(value, 100f);
            value = (float)Math.Round((double)value, 2);
        }

        /// <summary>
        /// True for properties that can change task times in the project; deadlines are listed only
        /// to make explicit that they do not.
        /// </summary>
        internal static bool PropertyIdAffectsProject(TaskPropertyIds propId)
        {
            switch (propId)
            {
                case TaskPropertyIds.Constraint:
                case TaskPropertyIds.ConstraintDateTime:
                case TaskPropertyIds.Dependencies:
                case TaskPropertyIds.Duration:
                case TaskPropertyIds.EndDateTime:
                case TaskPropertyIds.StartDateTime:
                case TaskPropertyIds.DependencyType:
                    return true;
                case TaskPropertyIds.Deadline:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Reads entries by name, so missing or unknown entries are tolerated and missing fields
        /// keep their initializers. Empty Id and ParentTaskId values are ignored, so a fresh id is
        /// generated on first read. Entries with the custom-property prefix become custom values.
        /// Owner links and change handlers are attached later, in OnDeserialization.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected Task(SerializationInfo info, StreamingContext context)
        {
            SerializationInfoEnumerator enumerator = info.GetEnumerator();
            while (enumerator.MoveNext())
            {
                SerializationEntry entry = enumerator.Current;
                switch (entry.Name)
                {
                    case "AllowedUIActions":
                        allowedUIActions = (TaskUIActions)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(TaskUIActions), TaskUIActions.All);
                        break;
                    case "Constraint":
                        constraint = (TaskConstraint)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(TaskConstraint), TaskConstraint.StartNoEarlierThan);
                        break;
                    case "ConstraintDateTime":
                        constraintDateTime = (DateTime)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(DateTime), DateTime.MinValue);
                        break;
                    case "DateTimeSerializationMode":
                        dateTimeSerializationMode = (DateTimeKind)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(DateTimeKind), DateTimeKind.Unspecified);
                        break;
                    case "Deadline":
                        deadline = (DateTime)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(DateTime), DateTime.MinValue);
                        break;
                    case "Dependencies":
                        dependencies = (TaskDependenciesCollection)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(TaskDependenciesCollection), null);
                        break;
                    case "Duration":
                        duration = (TimeSpan)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(TimeSpan), TimeSpan.Zero);
                        break;
                    case "DurationFormat":
                        durationFormat = (TimeSpanFormat)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(TimeSpanFormat), TimeSpanFormat.Days);
                        break;
                    case "SummaryDurationFormat":
                        summaryDurationFormat = (TimeSpanFormat)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(TimeSpanFormat), TimeSpanFormat.Days);
                        break;
                    case "Expanded":
                        expanded = (bool)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(bool), true);
                        break;
                    case "GridSettings":
                        gridSettings = (Infragistics.Win.UltraWinGanttView.TaskGridSettings)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(Infragistics.Win.UltraWinGanttView.TaskGridSettings), null);
                        break;
                    case "Id":
                    {
                        Guid value = (Guid)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(Guid), Guid.Empty);
                        if (!object.Equals(value, Guid.Empty))
                            id = value;
                        break;
                    }
                    case "Milestone":
                        milestone = (bool)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(bool), false);
                        break;
                    case "Name":
                        name = (string)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(string), null);
                        break;
                    case "Notes":
                        notes = (string)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(string), null);
                        break;
                    case "ParentTaskId":
                    {
                        Guid value = (Guid)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(Guid), Guid.Empty);
                        if (!object.Equals(value, Guid.Empty))
                            parentTaskId = value;
                        break;
                    }
                    case "PercentComplete":
                        percentComplete = (float)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(float), 0f);
                        break;
                    case "ProjectKey":
                        projectKey = (string)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(string), string.Empty);
                        break;
                    case "Resources":
                        resources = (ResourcesCollection)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(ResourcesCollection), null);
                        break;
                    case "RowHeight":
                        rowHeight = (int)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(int), 0);
                        break;
                    case "StartDateTime":
                        startDateTime = (DateTime)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(DateTime), DateTime.MinValue);
                        break;
                    case "Tasks":
                        tasks = (TasksCollection)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(TasksCollection), null);
                        break;
                    case "TaskSettings":
                        taskSettings = (TaskSettings)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(TaskSettings), null);
                        break;
                    case "Tag":
                        DeserializeTag(entry);
                        break;
                    case "TimelineSettings":
                        timelineSettings = (Infragistics.Win.UltraWinGanttView.TimelineSettings)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(Infragistics.Win.UltraWinGanttView.TimelineSettings), null);
                        break;
                }

                if (entry.Name.StartsWith(CUSTOMPROPERTY_SERIALIZATION_PREFIX))
                {
                    string propertyName = entry.Name.Substring(CUSTOMPROPERTY_SERIALIZATION_PREFIX.Length);
                    object propertyValue = Infragistics.Shared.Serialization.Utils.DeserializeObjectProperty(entry);
                    CustomProperties[propertyName] = propertyValue;
                }
            }

            // Runs after all entries are read, so the saved mode is known before the start is
            // converted back to local time.
            ConvertDeserializedDateTimes();
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            GetObjectData(info, context);
        }

        /// <summary>
        /// The streaming context may carry a DateTimeKind or a data-binding context; the latter can
        /// also ask for children to be left out. Id is always written, generating one if needed.
        /// The parent id is taken from the owning task rather than the stored field.
        /// </summary>
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            bool serializingToDataSource = false;
            DateTimeKind dateSerializationMode = DateTimeKind.Unspecified;

            if (context.Context is DateTimeKind)
                dateSerializationMode = (DateTimeKind)context.Context;
            else if (context.Context is TasksDataBindingStreamingContext)
            {
                TasksDataBindingStreamingContext bindingContext = context.Context as TasksDataBindingStreamingContext;
                serializingToDataSource = bindingContext.SerializingToDataSource;
                dateSerializationMode = bindingContext.DateSerializationMode;
            }

            // The mode is written so the reader knows to convert the start back from universal
            // time.
            if (dateSerializationMode != DateTimeKind.Unspecified)
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "DateTimeSerializationMode", dateSerializationMode);

            Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "Id", Id);

            if (ShouldSerializeAllowedUIActions())
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "AllowedUIActions", allowedUIActions);
            if (ShouldSerializeConstraint())
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "Constraint", constraint);
            if (ShouldSerializeConstraintDateTime())
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "ConstraintDateTime", constraintDateTime);
            if (ShouldSerializeDeadline())
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "Deadline", deadline);
            if (ShouldSerializeDependencies())
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "Dependencies", dependencies);
            if (ShouldSerializeDuration())
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "Duration", duration);

            Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "DurationFormat", durationFormat);
            Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "SummaryDurationFormat", summaryDurationFormat);

            if (ShouldSerializeExpanded())
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "Expanded", expanded);
            if (ShouldSerializeGridSettings())
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "GridSettings", gridSettings);
            if (ShouldSerializeMilestone())
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "Milestone", milestone);
            if (ShouldSerializeName())
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "Name", name);
            if (ShouldSerializeNotes())
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "Notes", notes);
            if (ShouldSerializePercentComplete())
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "PercentComplete", percentComplete);
            if (ShouldSerializeProjectKey())
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "ProjectKey", projectKey);
            if (ShouldSerializeResources())
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "Resources", resources);
            if (ShouldSerializeRowHeight())
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "RowHeight", rowHeight);

            if (ShouldSerializeStartDateTime())
            {
                DateTime value = dateSerializationMode == DateTimeKind.Utc ? startDateTime.ToUniversalTime() : startDateTime;
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "StartDateTime", value);
            }

            Task owningTask = parentCollection != null ? parentCollection.OwningTask : null;
            if (owningTask != null)
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "ParentTaskId", owningTask.Id);

            // Child tasks are left out when saving to a data source row, where each child is
            // stored as its own row.
            if (!serializingToDataSource && ShouldSerializeTasks())
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "Tasks", tasks);

            if (ShouldSerializeTaskSettings())
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "TaskSettings", taskSettings);
            if (ShouldSerializeTag())
                SerializeTag(info, "Tag");
            if (ShouldSerializeTimelineSettings())
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "TimelineSettings", timelineSettings);

            // Stale keys are removed first so the column lookups below find every key; only
            // columns marked as persisted are written.
            VerifyCustomProperties();
            if (ShouldSerializeCustomProperties())
            {
                foreach (string key in customProperties.Keys)
                {
                    if (CalendarInfo.CustomTaskColumns[key].IsPersisted)
                        Infragistics.Shared.Serialization.Utils.SerializeObjectProperty(info, string.Format("{0}{1}", CUSTOMPROPERTY_SERIALIZATION_PREFIX, key), GetCustomProperty(key));
                }
            }
        }

        /// <summary>
        /// Runs once the whole object graph has been read, so the child collections exist and can
        /// be given their owner and subscribed.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            if (tasks != null)
            {
                tasks.InitOwningTask(this);
                tasks.SubObjectPropChanged += SubObjectPropChangeHandler;
            }
            if (dependencies != null)
            {
                dependencies.InitOwningTask(this);
                dependencies.SubObjectPropChanged += SubObjectPropChangeHandler;
            }
            if (gridSettings != null)
                gridSettings.SubObjectPropChanged += SubObjectPropChangeHandler;
            if (taskSettings != null)
                taskSettings.SubObjectPropChanged += SubObjectPropChangeHandler;
            if (timelineSettings != null)
                timelineSettings.SubObjectPropChanged += SubObjectPropChangeHandler;
            if (resources != null)
                resources.SubObjectPropChanged += SubObjectPropChangeHandler;
        }

        public static Task FromBytes(byte[] bytes)
        {
            return FromBytes(bytes, null);
        }

        internal static Task FromBytes(byte[] bytes, Infragistics.Win.UltraWinSchedule.Serialization.Binder binder)
        {
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
                formatter.Binder = binder ?? new Infragistics.Win.UltraWinSchedule.Serialization.Binder();
                try
                {
                    return formatter.Deserialize(stream) as Task;
                }
                catch
                {
                    return null;
                }
                finally
                {
                    stream.Close();
                }
            }
        }

        public byte[] Save(bool serializeDatesAsUniversalTime)
        {
            return Save(serializeDatesAsUniversalTime, false);
        }

        /// <summary>
        /// serializeDatesAsUniversalTime stores the start in universal time, and forDataBinding
        /// leaves out child tasks.
        /// </summary>
        public byte[] Save(bool serializeDatesAsUniversalTime, bool forDataBinding)
        {
            DateTimeKind mode = serializeDatesAsUniversalTime ? DateTimeKind.Utc : DateTimeKind.Unspecified;
            TasksDataBindingStreamingContext context = new TasksDataBindingStreamingContext(mode, forDataBinding);
            return Save(context);
        }

        /// <summary>
        /// Returns null on any failure instead of throwing.
        /// </summary>
        internal byte[] Save(TasksDataBindingStreamingContext context)
        {
            MemoryStream stream = new MemoryStream();
            try
            {
                BinaryFormatter formatter = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.Persistence, context));
                formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
                formatter.Serialize(stream, this);
                return stream.ToArray();
            }
            catch
            {
                return null;
            }
            finally
            {
                stream.Close();
            }
        }

        public byte[] Save()
        {
            return Save(false);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int BindingListIndex
        {
            get { return bindingListIndex; }
            internal set { bindingListIndex = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public object BindingListObject
        {
            get { return bindingListObject; }
            internal set { bindingListObject = value; }
        }

        /// <summary>
        /// True only when every bit of the given flags is dirty, so a combined value asks whether
        /// all of those properties are dirty.
        /// </summary>
        internal bool IsBoundPropertyValueDirty(TaskBoundPropertyIds value)
        {
            return (bindingDirtyProps & value) == value;
        }

        internal void DirtyBoundPropertyValue(TasksDataBindingPropertyIds propId)
        {
            TaskBoundPropertyIds boundPropId = TasksDataBinding.FromBoundPropId(propId);
            if (boundPropId != TaskBoundPropertyIds.None)
                DirtyBoundPropertyValue(boundPropId);
        }

        /// <summary>
        /// Marks the value stale so its getter reads the bound row on the next access.
        /// </summary>
        internal void DirtyBoundPropertyValue(TaskBoundPropertyIds propId)
        {
            bindingDirtyProps |= propId;
        }

        internal void CleanBoundPropertyValue(TaskBoundPropertyIds propId)
        {
            bindingDirtyProps &= ~propId;
        }

        /// <summary>
        /// Writes a converted row value straight into the field with no notification and marks it
        /// clean. Only the members that DirtyItemValidationHelper passes in are handled; anything
        /// else fails the debug assertion and returns false.
        /// </summary>
        internal bool SyncPropertyValueWithDataSourceValue(TasksDataBindingPropertyIds propId, object value)
        {
            switch (propId)
            {
                case TasksDataBindingPropertyIds.DurationMember:
                    duration = (TimeSpan)value;
                    CleanBoundPropertyValue(TaskBoundPropertyIds.Duration);
                    return true;
                case TasksDataBindingPropertyIds.StartDateTimeMember:
                    startDateTime = (DateTime)value;
                    CleanBoundPropertyValue(TaskBoundPropertyIds.StartDateTime);
                    return true;
                case TasksDataBindingPropertyIds.NameMember:
                    name = (string)value;
                    CleanBoundPropertyValue(TaskBoundPropertyIds.Name);
                    return true;
                case TasksDataBindingPropertyIds.ProjectKeyMember:
                    projectKey = (string)value;
                    CleanBoundPropertyValue(TaskBoundPropertyIds.ProjectKey);
                    return true;
                case TasksDataBindingPropertyIds.IdMember:
                    id = (Guid)value;
                    CleanBoundPropertyValue(TaskBoundPropertyIds.Id);
                    return true;
                case TasksDataBindingPropertyIds.ParentTaskIdMember:
                    parentTaskId = (Guid)value;
                    CleanBoundPropertyValue(TaskBoundPropertyIds.ParentTaskId);
                    return true;
                default:
                    Debug.Fail("SyncPropertyValueWithDataSourceValue: unhandled");
                    return false;
            }
        }

        void IDataBoundItem.VerifyItem()
        {
        }

        object IDataBoundItem.ListObject
        {
            get { return bindingListObject; }
            set { bindingListObject = value; }
        }

        int IDataBoundItem.ListIndex
        {
            get { return bindingListIndex; }
            set { bindingListIndex = value; }
        }

        /// <summary>
        /// Marks every bound value stale. If the column read through the descriptor at index 3
        /// holds bytes, an empty array means the task is built from the individual columns and they
        /// are validated. A non-empty array is read back into a Task that is copied over this one,
        /// after which all values count as clean and the individual columns are not checked. A
        /// non-byte value or a failed read returns false; on success the calendar is notified.
        /// </summary>
        bool IDataBoundItem.DirtyItem(UltraCalendarInfo calendarInfo, bool checkValidity)
        {
            IDataBoundItem item = this;
            object listObject = item.ListObject;
            bindingDirtyProps = TaskBoundPropertyIds.All;
            usedAllProperties = false;

            if (!Disposed && calendarInfo != null && listObject != null)
            {
                TasksDataBinding binding = calendarInfo.DataBindingsForTasks;
                PropertyDescriptor allPropertiesDescriptor = binding.PropertyDescriptors[3];
                if (allPropertiesDescriptor != null)
                {
                    object value = allPropertiesDescriptor.GetValue(listObject);
                    if (value != DBNull.Value && value != null)
                    {
                        byte[] bytes = value as byte[];
                        if (bytes == null)
                            return false;

                        bool isEmpty = bytes.Length == 0;
                        Task source = isEmpty ? new Task(item.ListIndex, listObject) : FromBytes(bytes, calendarInfo.DeserializationBinder);
                        if (source == null)
                            return false;

                        if (!isEmpty)
                        {
                            InitializeFrom(source, true);
                            bindingDirtyProps = TaskBoundPropertyIds.None;
                            usedAllProperties = true;
                        }
                        checkValidity = isEmpty;
                    }
                }
            }

            if (checkValidity && !DirtyItemValidationHelper(calendarInfo, listObject))
                return false;

            if (calendarInfo != null)
            {
                calendarInfo.OnTaskDataInitialized(new TaskDataInitializedEventArgs(this));
                calendarInfo.Tasks.OnDataSourceChanged(this);
            }
            NotifyPropChange(PropertyIds.Task);
            return true;
        }

        /// <summary>
        /// Id may be missing or DBNull; start, duration and name must have a column and a non-null
        /// value. A conversion failure rejects the row. Accepted values are written through
        /// SyncPropertyValueWithDataSourceValue, which sends no notification.
        /// </summary>
        private bool DirtyItemValidationHelper(UltraCalendarInfo calendarInfo, object listObject)
        {
            if (!Disposed && calendarInfo != null && listObject != null)
            {
                TasksDataBinding binding = calendarInfo.DataBindingsForTasks;
                List<TasksDataBindingPropertyIds> requiredMembers = new List<TasksDataBindingPropertyIds>(new TasksDataBindingPropertyIds[]
                {
                    TasksDataBindingPropertyIds.IdMember,
                    TasksDataBindingPropertyIds.StartDateTimeMember,
                    TasksDataBindingPropertyIds.DurationMember,
                    TasksDataBindingPropertyIds.NameMember
                });

                for (int i = 0, count = requiredMembers.Count; i < count; i++)
                {
                    PropertyDescriptor descriptor = binding.PropertyDescriptors[(int)requiredMembers[i]];
                    bool isRequired = requiredMembers[i] != TasksDataBindingPropertyIds.IdMember;

                    if (descriptor == null)
                    {
                        if (isRequired)
                            return false;
                    }
                    else
                    {
                        object value = descriptor.GetValue(listObject);
                        if (value != DBNull.Value)
                        {
                            object converted = null;
                            if (!binding.Convert(value, requiredMembers[i], out converted))
                                return false;
                            SyncPropertyValueWithDataSourceValue(requiredMembers[i], converted);
                        }
                        else if (isRequired)
                            return false;
                    }
                }
            }
            return true;
        }

        object IDataBoundItem.CloneItem()
        {
            return null;
        }

        /// <summary>
        /// Makes every bound getter read the row again on its next access.
        /// </summary>
        void IDataBoundItem.DirtyPropertyCache()
        {
            bindingDirtyProps = TaskBoundPropertyIds.All;
        }

        /// <summary>
        /// Clears the time caches, writes the changed field back to the bound row, and tells the
        /// project which task property changed before the base class handling runs.
        /// </summary>
        protected override void OnObjectPropChanged(PropChangeInfo propChange)
        {
            ClearCachedTimeProperties(this, propChange);

            if (propChange.PropId is TaskPropertyIds)
            {
                TaskPropertyIds propId = (TaskPropertyIds)propChange.PropId;
                UpdateListObject(propId);
                Project owningProject = Project;
                if (owningProject != null)
                    owningProject.OnTaskTimePropertyChanged(this, propId);
            }
            base.OnObjectPropChanged(propChange);
        }

        /// <summary>
        /// TaskPropertyIds.None writes every mapped field; a single id writes only its column, and
        /// ids with no column are ignored. Stored values are written, not resolved ones, and a
        /// missing parent id becomes DBNull. When the member name read at index 3 is set, the whole
        /// task is also serialized into the all-properties member.
        /// </summary>
        internal bool UpdateListObject(TaskPropertyIds taskPropId)
        {
            UltraCalendarInfo calendarInfo = CalendarInfo;
            TasksDataBinding binding = calendarInfo != null ? calendarInfo.DataBindingsForTasks : null;
            if (binding == null || binding.BindingList == null)
                return false;

            List<TaskPropertyIds> propIds = new List<TaskPropertyIds>();
            if (taskPropId == TaskPropertyIds.None)
            {
                propIds.AddRange(new TaskPropertyIds[]
                {
                    TaskPropertyIds.StartDateTime,
                    TaskPropertyIds.Duration,
                    TaskPropertyIds.Name,
                    TaskPropertyIds.Project,
                    TaskPropertyIds.Constraint,
                    TaskPropertyIds.ConstraintDateTime,
                    TaskPropertyIds.Deadline,
                    TaskPropertyIds.Milestone,
                    TaskPropertyIds.Notes,
                    TaskPropertyIds.PercentComplete,
                    TaskPropertyIds.ParentTaskId
                });
            }
            else
                propIds.Add(taskPropId);

            foreach (TaskPropertyIds propId in propIds)
            {
                switch (propId)
                {
                    case TaskPropertyIds.StartDateTime:
                        binding.BoundPropertySet(this, TasksDataBindingPropertyIds.StartDateTimeMember, startDateTime);
                        CleanBoundPropertyValue(TaskBoundPropertyIds.StartDateTime);
                        break;
                    case TaskPropertyIds.Duration:
                        binding.BoundPropertySet(this, TasksDataBindingPropertyIds.DurationMember, duration);
                        CleanBoundPropertyValue(TaskBoundPropertyIds.Duration);
                        break;
                    case TaskPropertyIds.Name:
                        binding.BoundPropertySet(this, TasksDataBindingPropertyIds.NameMember, name);
                        CleanBoundPropertyValue(TaskBoundPropertyIds.Name);
                        break;
                    case TaskPropertyIds.Project:
                        binding.BoundPropertySet(this, TasksDataBindingPropertyIds.ProjectKeyMember, projectKey);
                        CleanBoundPropertyValue(TaskBoundPropertyIds.ProjectKey);
                        break;
                    case TaskPropertyIds.Constraint:
                        binding.BoundPropertySet(this, TasksDataBindingPropertyIds.ConstraintMember, constraint);
                        CleanBoundPropertyValue(TaskBoundPropertyIds.Constraint);
                        break;
                    case TaskPropertyIds.ConstraintDateTime:
                        binding.BoundPropertySet(this, TasksDataBindingPropertyIds.ConstraintDateTimeMember, constraintDateTime);
                        CleanBoundPropertyValue(TaskBoundPropertyIds.ConstraintDateTime);
                        break;
                    case TaskPropertyIds.Deadline:
                        binding.BoundPropertySet(this, TasksDataBindingPropertyIds.DeadlineMember, deadline);
                        CleanBoundPropertyValue(TaskBoundPropertyIds.Deadline);
                        break;
                    case TaskPropertyIds.Milestone:
                        binding.BoundPropertySet(this, TasksDataBindingPropertyIds.MilestoneMember, milestone);
                        CleanBoundPropertyValue(TaskBoundPropertyIds.Milestone);
                        break;
                    case TaskPropertyIds.Notes:
                        binding.BoundPropertySet(this, TasksDataBindingPropertyIds.NotesMember, notes);
                        CleanBoundPropertyValue(TaskBoundPropertyIds.Notes);
                        break;
                    case TaskPropertyIds.PercentComplete:
                        binding.BoundPropertySet(this, TasksDataBindingPropertyIds.PercentCompleteMember, percentComplete);
                        CleanBoundPropertyValue(TaskBoundPropertyIds.PercentComplete);
                        break;
                    case TaskPropertyIds.ParentTaskId:
                        object parentIdValue = parentTaskId.HasValue ? (object)parentTaskId.Value : DBNull.Value;
                        binding.BoundPropertySet(this, TasksDataBindingPropertyIds.ParentTaskIdMember, parentIdValue);
                        CleanBoundPropertyValue(TaskBoundPropertyIds.ParentTaskId);
                        break;
                    case TaskPropertyIds.Dependencies:
                    case TaskPropertyIds.EndDateTime:
                    case TaskPropertyIds.Expanded:
                    case TaskPropertyIds.Resources:
                        break;
                }
            }

            string allPropertiesMember = binding.PropertyNames[3];
            if (!string.IsNullOrEmpty(allPropertiesMember))
            {
                byte[] bytes = binding.SaveTask(this);
                binding.BoundPropertySet(this, TasksDataBindingPropertyIds.AllPropertiesMember, bytes);
                CleanBoundPropertyValue(TaskBoundPropertyIds.All);
            }
            return true;
        }

        /// <summary>
        /// Lets a property override supply different values for the grid and the chart.
        /// </summary>
        internal enum DisplayArea : int
        {
            Grid = 0,
            Chart = 1,
        }

        /// <summary>
        /// All is 15, the first four flags (1+2+4+8), so it does not include WorkingHoursNoEvent;
        /// SetEndDateTime swaps WorkingHours for WorkingHoursNoEvent before setting the start.
        /// </summary>
        [Flags]
        internal enum StartDateTimeVerification : int
        {
            None = 0,
            ProjectStartDate = 1,
            Constraints = 2,
            MinMaxDates = 4,
            WorkingHours = 8,
            WorkingHoursNoEvent = 16,
            All = 15,
        }

        /// <summary>
        /// Result of the nearest-work-time search: the value was working time, it fell on a
        /// non-working day, or it fell outside the working hours of a working day.
        /// </summary>
        internal enum WorkTimeHitTest : int
        {
            InRange = 0,
            NonWorkDay = 1,
            NonWorkingHour = 2,
        }
    }
}
