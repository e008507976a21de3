/*
 * Applies scheduling rules to Task objects. It derives a summary task's span from its subtasks,
 * measures durations in working time, and collects dependencies and dependents transitively. It
 * also rejects self, hierarchy and circular links, and resolves or verifies a start date against a
 * constraint, dependencies and the project range. Finally, it raises constraint and working-hour
 * violation events with an optional message box. The class has no fields, so callers pass in all
 * state, often as ref or out arguments that the helpers widen or fill. In ResolveTaskStart the
 * steps run in a fixed order: dependency start, constraint switch, dependency comparison, then
 * working-hour adjustment.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Infragistics.Win.UltraWinSchedule
{

	#region TaskRuleManager

	/// <summary>
	/// Manages rules for <see cref="Task"/> interactions.
	/// </summary>
	internal static class TaskRuleManager
	{
		#region Public Methods

		/// <summary>
		/// Calculates a summary task's StartDateTime/EndDateTime.
		/// </summary>
		/// <param name="summary">The summary task to update.</param>
		/// <param name="calendarInfo">The task summary's <see cref="UltraCalendarInfo"/>. This parameter may be null to indicate that the parent CalendarInfo should be used, if available.</param>
		/// <param name="workingHourMode">Used to determine how the duration should be calculated.</param>
		/// <param name="duration">The duration.</param>
		/// <param name="end">The end.</param>
		/// <returns>A <see cref="TaskTimeInfo"/>.</returns>
		public static TaskTimeInfo CalcTimesForSummary( Task summary, UltraCalendarInfo calendarInfo, TaskWorkingHourMode workingHourMode, out TimeSpan duration, out DateTime end )
		{
			// The out values are set before the early return, so a caller that passes a task
			// without subtasks still gets TimeSpan.Zero and DateTime.MinValue.
			duration = TimeSpan.Zero;
			end = DateTime.MinValue;

			// A task without subtasks fails the debug assertion in debug builds; in release builds
			// it returns null.
			if ( !summary.HasTasks )
			{
				Debug.Fail( "CalcTimesForSummary called on a non-summary task" );
				return null;
			}

			if ( calendarInfo == null )
				calendarInfo = summary.CalendarInfo;

			// The start is seeded at MaxValue and the end at MinValue, so the first subtask's
			// endpoints replace both seeds in the recursive pass.
			DateTime start = DateTime.MaxValue;

			// Gather the endpoints
			CalcTimesForSummary( summary, ref start, ref end );

			// A zero-length span returns at once and leaves duration at zero.
			TaskTimeInfo times = new TaskTimeInfo(start, end);
			if (times.Duration == TimeSpan.Zero)
				return times;

			// Manual mode can come from the argument or from the calendar, and a missing calendar
			// counts the same way. In that case duration is plain elapsed time: Mon 9:00 to Wed
			// 17:00 gives 2 days 8 hours.
			if (workingHourMode == TaskWorkingHourMode.Manual || calendarInfo == null || calendarInfo.TaskWorkingHourMode == TaskWorkingHourMode.Manual)
			{
				duration = times.Duration;
				return times;
			}

			// Otherwise duration is summed over working time with conversion on, while the
			// returned times keep the raw start.
			GetDurationFromEndpoints(calendarInfo, start, end, true, out duration);

			// We want the original start, even if it isn't on a work day.
			return times;
		}

		/// <summary>
		/// Only the start is written back, and it becomes the earlier of the caller's value and
		/// every subtask start. The end is seeded locally and discarded.
		/// </summary>
		internal static void CalcStartTimeForSummary( Task summary, ref DateTime start )
		{
			DateTime end = DateTime.MinValue;
			CalcTimesForSummary( summary, ref start, ref end );
		}

		/// <summary>
		/// Recursive min/max over the subtasks at every depth. A nested summary's own stored times
		/// count before its children do. The refs only ever widen, so the caller's seeds act as
		/// bounds.
		/// </summary>
		internal static void CalcTimesForSummary( Task summary, ref DateTime start, ref DateTime end )
		{
			TasksCollection tasks = summary.Tasks;

			for ( int i = 0, count = tasks.Count; i < count; i++ )
			{
				var task = tasks[ i ];

				var currentStart = task.StartDateTime;
				var currentEnd = task.EndDateTime;

				if ( currentStart < start )
					start = currentStart;

				if ( currentEnd > end )
					end = currentEnd;

				if ( task.HasTasks )
					CalcTimesForSummary( task, ref start, ref end );
			}
		}

		/// <summary>
		/// Walks day by day from the start date and adds up the working ranges that
		/// Task.ResolveWorkTime returns. The range that reaches end contributes only the part up to
		/// end and stops the walk. Conversion through Task.WorkTimeConversionHelper runs only
		/// inside that branch.
		/// </summary>
		internal static void GetDurationFromEndpoints( UltraCalendarInfo calendarInfo,
		                                               DateTime start,
		                                               DateTime end,
		                                               bool convert,
		                                               out TimeSpan duration )
		{
			duration = TimeSpan.Zero;

			// Keep track of the working time ranges already resolved.
			List<DateTimeRange> overlappingRanges = new List<DateTimeRange>();

			// The walk begins at midnight of the start date, so ranges earlier on that day are
			// also passed to ResolveWorkTime, together with start.
			DateTime day = start.Date;
            
			// With no calendar, or with the calendar in manual mode, the result is simply end
			// minus start.
			if (calendarInfo == null || calendarInfo.TaskWorkingHourMode == TaskWorkingHourMode.Manual)
			{
				duration = end.Subtract(start);
				return;
			}

			for ( ; day < end; day = day.AddDays(1))
			{
				// A null result counts as a day without working ranges. The ranges already seen
				// are passed along so later days can take them into account.
				var workingTimes = Task.ResolveWorkTime(calendarInfo, day, start, null, overlappingRanges);
				var workingTimeCount = workingTimes != null ? workingTimes.Count : 0;

				for (int i = 0; i < workingTimeCount; i++)
				{
					var range = workingTimes[i];
					var rangeStart = range.StartDateTime;
					var rangeDur = range.GetRange(true);

					// The range reaches or passes end, so only its part before end counts. For a
					// range from 13:00 to 17:00 with end at 15:00, 2 hours are added.
					if (rangeStart.Add(rangeDur) >= end)
					{
						var rangeDuration = end.Subtract(rangeStart);

						duration = duration.Add(rangeDuration);

						// Setting day to end makes the loop condition false after this iteration,
						// and breaking skips the rest of the day's ranges.
						day = end;
						if (convert)
							duration = Task.WorkTimeConversionHelper(calendarInfo, duration, false);

						break;
					}

					// A range that ends before end counts in full.
					duration = duration.Add(rangeDur);
				}

				// Ranges are appended only while fewer than 10 are stored, so one day's batch can
				// push the list past 10.
				if (workingTimes != null && overlappingRanges.Count < 10)
					overlappingRanges.AddRange(workingTimes);
			}
		}

		/// <summary>
		/// Convenience overload that discards the ancestor flag.
		/// </summary>
		internal static List<TaskDependency> GetAllDependencies( Task task )
		{
			bool ancestorHasDependency = false;
			return GetAllDependencies( task, out ancestorHasDependency );
		}

		/// <summary>
		/// Walks from the task up through each Parent and concatenates every Dependencies
		/// collection found. The result is null when no task in the chain has dependencies, and
		/// duplicates are kept.
		/// </summary>
		internal static List<TaskDependency> GetAllDependencies( Task task, out bool ancestorHasDependency )
		{
			ancestorHasDependency = false;
			List<TaskDependency> dependencies = null;
			for ( Task tmpTask = task; tmpTask != null; tmpTask = tmpTask.Parent )
			{
				if ( tmpTask.HasDependencies )
				{
					if ( dependencies == null )
						dependencies = new List<TaskDependency>( tmpTask.Dependencies );
					else
						dependencies.AddRange( tmpTask.Dependencies );

					// The flag is raised only by a dependency held by an ancestor, not by the task
					// itself.
					if ( !ancestorHasDependency && !tmpTask.Equals( task ) )
						ancestorHasDependency = true;
				}
			}
			return dependencies;
		}

		/// <summary>
		/// Returns null when the task has no dependents.
		/// </summary>
		internal static List<TaskDependency.DependentTaskInfo> GetAllDependents( Task task )
		{
			List<TaskDependency.DependentTaskInfo> results = null;

			if ( task.HasDependents )
				TaskRuleManager.GetAllDependents( task.Dependents, ref results );

			return results;
		}

		/// <summary>
		/// Depth-first walk through dependents of dependents. The list is created on the first
		/// element, even if that element has a null Dependent, so the result can be an empty list.
		/// There is no visited check, so a task reached along two paths is added once per path.
		/// </summary>
		internal static void GetAllDependents( TaskDependency.DependentList dependents, ref List<TaskDependency.DependentTaskInfo> list )
		{
			foreach ( TaskDependency.DependentTaskInfo dependentInfo in dependents )
			{
				if ( list == null )
					list = new List<TaskDependency.DependentTaskInfo>();

				Task dependent = dependentInfo.Dependent;
				if ( dependent == null)
					continue;

				list.Add( dependentInfo );
				if ( dependent.HasDependents )
					TaskRuleManager.GetAllDependents( dependent.Dependents, ref list );
			}
		}

		/// <summary>
		/// Ancestors come first, in the order GetAncestors supplies them, then the task, then all
		/// its descendants.
		/// </summary>
		private static void BuildFamilyTree( Task task, ref List<Task> list )
		{
			if ( list == null )
				list = new List<Task>();

			Task.GetAncestors( task, ref list );

			list.Add( task );

			if ( task.HasTasks )
				Task.GetDescendants( task.Tasks, ref list );
		}

		/// <summary>
		/// Collects every predecessor reachable from the task, its ancestors or its descendants.
		/// </summary>
		internal static List<Task> GetDependencyList( Task task )
		{
			List<Task> familyTree = new List<Task>();
			TaskRuleManager.BuildFamilyTree( task, ref familyTree );

			return TaskRuleManager.GetDependencyList( familyTree );
		}

		/// <summary>
		/// One shared list is passed to each call, so a predecessor reached from several family
		/// members is recorded once.
		/// </summary>
		internal static List<Task> GetDependencyList( List<Task> familyTree )
		{
			List<Task> linkedDependencies = new List<Task>();

			foreach ( Task tempTask in familyTree )
			{
				TaskRuleManager.GetLinkedDependencies( tempTask, ref linkedDependencies );
			}
			return linkedDependencies;
		}

		private static void GetLinkedDependencies( Task task, ref List<Task> list )
		{
			if ( task.HasDependencies )
				GetLinkedDependencies( task.Dependencies, ref list );
		}

		/// <summary>
		/// Adds each predecessor, then recurses into its own predecessors and into those of its
		/// ancestors, because GetAllDependencies also counts dependencies held by ancestors. The
		/// Contains check removes duplicates and also ends the recursion on loops, at a cost that
		/// grows with the square of the list size.
		/// </summary>
		private static void GetLinkedDependencies( TaskDependenciesCollection dependencies, ref List<Task> list )
		{
			foreach ( TaskDependency dependency in dependencies )
			{
				Task linkedTask = dependency.Predecessor;

				// check if we've already processed this node
				if ( list.Contains( linkedTask ) )
					continue;

				list.Add( linkedTask );

				if ( linkedTask.HasDependencies )
					GetLinkedDependencies( linkedTask.Dependencies, ref list );

				// A root task has no ancestors whose dependencies could add more predecessors.
				if ( !linkedTask.IsRoot )
				{
					List<Task> ancestors = new List<Task>();
					Task.GetAncestors( linkedTask, ref ancestors );
					foreach ( Task ancestor in ancestors )
					{
						GetLinkedDependencies( ancestor, ref list );
					}
				}
			}
		}

		/// <summary>
		/// Uses the task's own dependencies plus its ancestors' dependencies, and returns null when
		/// there are none.
		/// </summary>
		public static DateTime? ProcessDependencies( Task task, DateTime taskStartDateTime, TimeSpan taskDuration )
		{
			List<TaskDependency> dependencies = TaskRuleManager.GetAllDependencies( task );
			if (dependencies != null && dependencies.Count > 0)
				return TaskRuleManager.ProcessDependencies( dependencies, taskStartDateTime, taskDuration );
			return null;
		}

		/// <summary>
		/// Takes the latest relevant predecessor date: the predecessor's end for finish-based types
		/// and its start for start-based types. For the two types that tie to the task's finish,
		/// the date marks where the task must end, so the duration is subtracted from it.
		/// </summary>
		public static DateTime? ProcessDependencies( List<TaskDependency> dependencies, DateTime taskStart, TimeSpan taskDuration )
		{
			if ( dependencies == null || dependencies.Count == 0 )
				return null;

			DateTime? dependentDateTime = null;
			Boolean isReversed = false;
			for ( int i = 0, count = dependencies.Count; i < count; i++ )
			{
				TaskDependency tempDependency = dependencies[ i ];
				TaskDependencyType dependencyType = tempDependency.DependencyType;

				var predecessor = tempDependency.Predecessor;
				// Dependencies with a null predecessor are skipped. If every one is skipped, the
				// method falls back to taskStart.
				if (predecessor == null)
					continue;

				DateTime predecessorStart = predecessor.StartDateTime;
				DateTime predecessorEnd = predecessor.EndDateTime;

				switch ( dependencyType )
				{
					case TaskDependencyType.FinishToStart:
					case TaskDependencyType.FinishToFinish:
						if ( !dependentDateTime.HasValue || predecessorEnd > dependentDateTime.Value )
							dependentDateTime = predecessorEnd;

						// isReversed is overwritten by each dependency, so its value after the
						// loop comes from the last one that has a predecessor.
						isReversed = dependencyType == TaskDependencyType.FinishToFinish;
						break;
					case TaskDependencyType.StartToStart:
					case TaskDependencyType.StartToFinish:
						if ( !dependentDateTime.HasValue || predecessorStart > dependentDateTime.Value )
							dependentDateTime = predecessorStart;

						isReversed = dependencyType == TaskDependencyType.StartToFinish;
						break;
				}
			}

			if ( !dependentDateTime.HasValue )
				return taskStart;

			// For example, a FinishToFinish predecessor ending at 10:00 with a 2-hour duration
			// gives a start of 8:00.
			return isReversed ? dependentDateTime.Value.Subtract( taskDuration ) : dependentDateTime.Value;
		}

		/// <summary>
		/// A null task is ignored. Any task with subtasks throws, whatever the property or value.
		/// </summary>
		public static void VerifyCanSetTimeProperties( Task task,
													   DateTime value,
													   TaskPropertyIds propID )
		{
			if ( task == null )
				return;

			Boolean isDuration = propID == TaskPropertyIds.Duration;
			Boolean isFixed = !isDuration;
			
			#region Verify the task doesn't have sub-tasks

			//
			//  If the task has sub-tasks, make sure the Duration/*Date is read-only
			//
			if ( task.HasTasks )
			{
                SummaryTaskException exception = SummaryTaskException.CreateInstance_CannotChangeTime(task);
                throw exception;
			}

			#endregion // Verify the task doesn't have sub-tasks	
		}

		/// <summary>
		/// Throwing overload that ignores the result.
		/// </summary>
		public static void VerifyCanLinkTasks( Task task,
											   Task predecessor,
											   TaskDependencyType dependencyType )
		{
			TaskRuleManager.VerifyCanLinkTasks( task, predecessor, dependencyType, true );
		}

		/// <summary>
		/// The checks run in order and the first one that fails sets the exception. The return
		/// value is true when a rule is broken and false when the link is allowed or either task is
		/// null.
		/// </summary>
		public static bool VerifyCanLinkTasks( Task task,
											   Task predecessor,
											   TaskDependencyType dependencyType,
											   bool throwException )
		{
			if ( task == null || predecessor == null )
				return false;

			TaskException exception = null;

			// Verify that we aren't linking a task to itself
			if ( task.Equals( predecessor ) )
				exception = TaskDependencyException.CreateInstance_CannotLinkSelf( task );

			// Verify that we aren't linking a task to its ancestor/descendant
			else if ( task.IsDescendantOf( predecessor ) || predecessor.IsDescendantOf( task ) )
				exception = TaskDependencyException.CreateInstance_CannotLinkSubTask( task );

			// Verify this dependency doesn't have circular references
			else if ( !TaskRuleManager.VerifyCircularDependency( task, predecessor ) )
				exception = TaskDependencyException.CreateInstance_CircularReference( task );

			else if ( task.IsSummary && !Task.IsValidForSummary( dependencyType ) )
				exception = TaskDependencyException.CreateInstance_InvalidForSummary( task, dependencyType );

			// When throwException is false, the same exception is built but only reported through
			// the return value.
			if ( exception != null && throwException )
				throw exception;

			return exception != null;
		}

		/// <summary>
		/// Builds the full predecessor chain reachable from the proposed predecessor and its
		/// family. The result is true when the task is absent from that chain.
		/// </summary>
		internal static bool VerifyCircularDependency( Task task, Task predecessor )
		{
			List<Task> dependencyChain = TaskRuleManager.GetDependencyList( predecessor );
			return TaskRuleManager.VerifyCircularDependency( task, dependencyChain );
		}

		internal static bool VerifyCircularDependency( Task task, List<Task> linkedDependencies )
		{
			foreach ( Task dependencyTask in linkedDependencies )
			{
				// A match on the task itself, any ancestor or any descendant counts as a cycle,
				// because dependencies are also taken from the whole family tree.
				if ( task.Equals( dependencyTask ) || task.IsAncestorOf( dependencyTask ) ||
					 task.IsDescendantOf( dependencyTask ) )
					return false;
			}

			return true;
		}

		/// <summary>
		/// Convenience overload that discards the actual start.
		/// </summary>
		public static void GetProjectRange( Task task,
											out DateTime calculatedStart,
											out DateTime end )
		{
			DateTime actualStart = DateTime.Today;
			TaskRuleManager.GetProjectRange( task, out actualStart, out calculatedStart, out end );
		}

		/// <summary>
		/// With a null task or no calendar, all three outputs stay at today's date. Otherwise the
		/// range comes from the Project of the task's root.
		/// </summary>
		public static void GetProjectRange( Task task,
											out DateTime actualStart,
											out DateTime calculatedStart,
											out DateTime end )
		{
			actualStart = calculatedStart = end = DateTime.Today;
			UltraCalendarInfo calendarInfo = task != null ? task.CalendarInfo : null;
			if ( calendarInfo == null )
				return;

			Task overallParent = task.RootTask;
			Project project = overallParent.Project;

			project.GetRange( out actualStart, out calculatedStart, out end );
		}

		/// <summary>
		/// Widens start and end over the project's top-level tasks. A summary uses the extent of
		/// its subtasks, and a leaf uses its computed start plus its computed duration. MinValue
		/// means no value and is skipped.
		/// </summary>
		internal static void GetProjectRange( Project project, ref DateTime start, ref DateTime end )
		{
			ReadOnlyTasksCollection tasks = project.Tasks;

			for ( int i = 0, count = tasks.Count; i < count; i++ )
			{
				var task = tasks[ i ];

				// Seeding with the caller's values means that if GetTimeRange leaves these
				// untouched, the comparisons below cannot move start or end.
				DateTime currentStart = start;
				DateTime currentEnd = end;

				if ( task.HasTasks )
					GetTimeRange( task.Tasks, ref currentStart, ref currentEnd );
				else
				{
					currentStart = task.GetStartDateTime( true );
					TimeSpan duration = task.GetDurationHelper( currentStart, true );
					currentEnd = currentStart.Add( duration );
				}

				if ( currentStart != DateTime.MinValue && currentStart < start )
					start = currentStart;

				if ( currentEnd != DateTime.MinValue && currentEnd > end )
					end = currentEnd;
			}
		}

		/// <summary>
		/// A null collection leaves the refs unchanged. Otherwise the refs are widened by the
		/// extent that GetTaskTimeExtent reports, with MinValue ignored.
		/// </summary>
		private static void GetTimeRange( TasksCollection tasks, ref DateTime start, ref DateTime end )
		{
			if ( tasks != null )
			{
				DateTime currentStart = DateTime.MaxValue;
				DateTime currentEnd = DateTime.MinValue;
				tasks.GetTaskTimeExtent( out currentStart, out currentEnd );

				if ( currentStart != DateTime.MinValue && currentStart < start )
					start = currentStart;

				if ( currentEnd != DateTime.MinValue && currentEnd > end )
					end = currentEnd;
			}
		}

		/// <summary>
		/// Convenience overload that discards both violation flags.
		/// </summary>
		private static DateTime? GetStartDateTimeByConstraint( TaskConstraint constraint,
															  DateTime constraintDateTime,
															  DateTime taskStart,
															  DateTime taskEnd,
															  DateTime? dependencyStart,
															  TimeSpan? earliestDependent,
															  TimeSpan? latestDependent,
															  DateTime projectStart,
															  DateTime projectEnd )
		{
			Boolean startDateTimeViolates, dependencyViolates;
			return TaskRuleManager.GetStartDateTimeByConstraint( constraint,
																 constraintDateTime,
																 taskStart,
																 taskEnd,
																 dependencyStart,
																 earliestDependent,
																 latestDependent,
																 projectStart,
																 projectEnd,
																 out startDateTimeViolates,
																 out dependencyViolates );
		}

		/// <summary>
		/// Returns the start a constraint implies and reports whether the current start or the
		/// dependency start breaks it. hasConstraint stays false, so in the four bounded cases a
		/// dependency start, when one exists, becomes the constrained start.
		/// </summary>
		private static DateTime? GetStartDateTimeByConstraint( TaskConstraint constraint,
															  DateTime constraintDateTime,
															  DateTime taskStart,
															  DateTime taskEnd,
															  DateTime? dependencyStart,
															  TimeSpan? earliestDependent,
															  TimeSpan? latestDependent,
															  DateTime projectStart,
															  DateTime projectEnd,
															  out Boolean startDateTimeViolates,
															  out Boolean dependencyViolates )
		{
			bool hasConstraint = false;
			startDateTimeViolates = dependencyViolates = false;

			// The dependency end is the dependency start shifted by the task's current length.
			TimeSpan duration = taskEnd.Subtract( taskStart );
			DateTime? dependencyEnd = dependencyStart.HasValue ? (DateTime?)dependencyStart.Value.Add( duration ) : (DateTime?)null;

			DateTime? constrainedStartDateTime = null;

			switch ( constraint )
			{
				case TaskConstraint.AsLateAsPossible:
				case TaskConstraint.AsSoonAsPossible:
					bool asLateAsPossible = constraint == TaskConstraint.AsLateAsPossible;
					// ALAP starts from projectEnd minus the duration and ASAP from projectStart.
					// The value is then raised to dependencyStart if that is later. After that,
					// ASAP adds earliestDependent and ALAP subtracts latestDependent. Neither case
					// sets a violation flag.
					constrainedStartDateTime = asLateAsPossible ? projectEnd.Subtract( duration ) : projectStart;

					// Start with earliest/latest dependent
					if ( dependencyStart.HasValue && dependencyStart.Value > constrainedStartDateTime.Value )
						constrainedStartDateTime = dependencyStart.Value;

					if ( !asLateAsPossible && earliestDependent.HasValue )
						constrainedStartDateTime = constrainedStartDateTime.Value.Add( earliestDependent.Value );
					else if ( asLateAsPossible && latestDependent.HasValue )
						constrainedStartDateTime = constrainedStartDateTime.Value.Subtract( latestDependent.Value );

					break;
				case TaskConstraint.StartNoEarlierThan:

					// Without a dependency, the later of the constraint date and taskStart wins.
					// With a constraint at 10:00 and taskStart at 9:00, the result is 10:00 and
					// startDateTimeViolates is true.
					if ( !hasConstraint && dependencyStart.HasValue )
						constrainedStartDateTime = dependencyStart.Value;
					else
						constrainedStartDateTime = constraintDateTime >= taskStart ? constraintDateTime : taskStart;

					startDateTimeViolates = taskStart < constrainedStartDateTime.Value;
					dependencyViolates = dependencyStart.HasValue && dependencyStart.Value < constraintDateTime;
					break;
				case TaskConstraint.StartNoLaterThan:

					// Without a dependency, the earlier of the constraint date and taskStart wins,
					// so a start after the constraint is flagged.
					if ( !hasConstraint && dependencyStart.HasValue )
						constrainedStartDateTime = dependencyStart.Value;
					else
						constrainedStartDateTime = constraintDateTime <= taskStart ? constraintDateTime : taskStart;

					startDateTimeViolates = taskStart > constrainedStartDateTime.Value;
					dependencyViolates = dependencyStart.HasValue && dependencyStart.Value > constraintDateTime;
					break;
				case TaskConstraint.FinishNoEarlierThan:

					// With a constraint at 18:00, taskStart at 9:00 and taskEnd at 17:00, the
					// start becomes 18:00 minus 8 hours, which is 10:00, and the current start is
					// flagged.
					if ( !hasConstraint && dependencyStart.HasValue )
						constrainedStartDateTime = dependencyStart.Value;
					else
						constrainedStartDateTime = constraintDateTime > taskEnd
							? constraintDateTime.Subtract( duration )
							: taskStart;

					startDateTimeViolates = taskStart < constrainedStartDateTime.Value;
					dependencyViolates = dependencyEnd.HasValue && dependencyEnd.Value < constraintDateTime;
					break;
				case TaskConstraint.FinishNoLaterThan:

					// An end past the constraint pulls the start back so that the task ends
					// exactly on the constraint date.
					if ( !hasConstraint && dependencyStart.HasValue )
						constrainedStartDateTime = dependencyStart.Value;
					else
						constrainedStartDateTime = constraintDateTime < taskEnd
							? constraintDateTime.Subtract( duration )
							: taskStart;

					startDateTimeViolates = taskStart > constrainedStartDateTime.Value;
					dependencyViolates = dependencyEnd.HasValue && dependencyEnd.Value > constraintDateTime;
					break;
				case TaskConstraint.MustStartOn:
					// Any difference from the exact date is a violation, for the current start and
					// for the dependency start alike.
					constrainedStartDateTime = constraintDateTime;
					startDateTimeViolates = taskStart != constrainedStartDateTime.Value;
					dependencyViolates = dependencyStart.HasValue && dependencyStart.Value != constrainedStartDateTime.Value;
					break;
				case TaskConstraint.MustFinishOn:
					// The required start is the finish date minus the current duration.
					constrainedStartDateTime = constraintDateTime.Subtract( duration );
					startDateTimeViolates = taskStart != constrainedStartDateTime.Value;
					dependencyViolates = dependencyStart.HasValue && dependencyStart.Value != constrainedStartDateTime.Value;
					break;
			}
			// The value is null only when the constraint matches no case, and then taskStart is
			// returned.
			return constrainedStartDateTime.HasValue ? constrainedStartDateTime.Value : taskStart;
		}
		/// <summary>
		/// Subtracts the list's Latest from earliest, then recurses into each dependent's
		/// dependents. The subtractions therefore add up along the chain. A null or empty list
		/// leaves the value unchanged.
		/// </summary>
		private static void GetEarliestDependent( TaskDependency.DependentList list,
		                                          ref DateTime earliest )
		{
			if ( list == null || list.Count == 0 )
				return;

			earliest = earliest.Subtract( list.Latest );

			foreach ( TaskDependency.DependentTaskInfo dependentInfo in list )
			{
				var dependent = dependentInfo.Dependent;
				if (dependent == null)
					continue;
					
				if ( dependent.HasDependents )
					TaskRuleManager.GetEarliestDependent( dependent.Dependents, ref earliest );
			}
		}

		/// <summary>
		/// Overload without parent start and end limits.
		/// </summary>
		public static DateTime ResolveTaskStart( UltraCalendarInfo calendarInfo,
		                                         TaskConstraint constraint,
		                                         DateTime constraintDateTime,
		                                         DateTime taskStart,
		                                         TimeSpan actualDuration,
		                                         TimeSpan calculatedDuration,
		                                         TimeSpanFormat durationFormat,
		                                         List<TaskDependency> dependencies,
												 TaskDependency.DependentList dependents,
		                                         DateTime projectStart,
		                                         DateTime projectEnd )
		{
			return TaskRuleManager.ResolveTaskStart(
				calendarInfo,
				constraint,
				constraintDateTime,
				taskStart,
				actualDuration,
				calculatedDuration,
				durationFormat,
				dependencies,
				dependents,
				projectStart,
				projectEnd,
				null,
				null);
		}

		/// <summary>
		/// Resolves the start in four steps: dependency start, constraint, dependency comparison
		/// and working-hour adjustment. The greaterThan and lessThan flags from the constraint
		/// switch decide whether the dependency start may pull the start earlier or push it later.
		/// </summary>
		public static DateTime ResolveTaskStart( UltraCalendarInfo calendarInfo,
		                                         TaskConstraint constraint,
		                                         DateTime constraintDateTime,
		                                         DateTime taskStart,
		                                         TimeSpan actualDuration,
		                                         TimeSpan calculatedDuration,
		                                         TimeSpanFormat durationFormat,
		                                         List<TaskDependency> dependencies,
												 TaskDependency.DependentList dependents,
		                                         DateTime projectStart,
												 DateTime projectEnd,
												 DateTime? parentTaskMinStart,
												 DateTime? parentTaskMaxEnd)
		{
			// The constraint date passes through ActivityBase.Ceiling before any comparison, so
			// every case below uses the same adjusted value.
			constraintDateTime = ActivityBase.Ceiling(constraintDateTime);

			// Compute the end time based on actual start + actual duration
			// to get a temporary end time.
			DateTime taskEnd = taskStart.Add(calculatedDuration );

			// Process the dependency restrictions.	
			var hasDependencies = ( dependencies != null && dependencies.Count > 0 );
			DateTime? dependencyStart = null;
			if ( hasDependencies )
				dependencyStart = TaskRuleManager.ProcessDependencies( dependencies, taskStart, calculatedDuration );

			DateTime constrainedTaskStart = taskStart;
			bool greaterThan = false;
			bool lessThan = false;
			switch ( constraint )
			{
				// Both Must cases clear the flags, so a dependency never moves the start away from
				// the anchored date.
				case TaskConstraint.MustStartOn:
					constrainedTaskStart = constraintDateTime;
					greaterThan = lessThan = false;
					break;
				case TaskConstraint.MustFinishOn:
					constrainedTaskStart = TaskRuleManager.CalculateTaskStartTime( calendarInfo, constraintDateTime, actualDuration, durationFormat );
					greaterThan = lessThan = false;
					break;
				case TaskConstraint.StartNoLaterThan:
					// A start past the constraint is clamped to it. greaterThan then lets an
					// earlier dependency start pull it back further.
					constrainedTaskStart = taskStart
					                       > constraintDateTime
					                       	? constraintDateTime
					                       	: taskStart;
					greaterThan = true;
					lessThan = false;
					break;
				case TaskConstraint.StartNoEarlierThan:
					// A start before the constraint is raised to it. lessThan then lets a later
					// dependency start push it forward.
					constrainedTaskStart = taskStart
					                       < constraintDateTime
					                       	? constraintDateTime
					                       	: taskStart;
					greaterThan = false;
					lessThan = true;
					break;
				case TaskConstraint.FinishNoLaterThan:
					// If the temporary end passes the constraint, the start is recomputed
					// backwards from the constraint date.
					constrainedTaskStart = taskEnd
					                       > constraintDateTime
					                       	? TaskRuleManager.CalculateTaskStartTime(calendarInfo, constraintDateTime, actualDuration, durationFormat )
					                       	: taskStart;
					greaterThan = true;
					lessThan = false;
					break;
				case TaskConstraint.FinishNoEarlierThan:
					constrainedTaskStart = taskEnd
					                       < constraintDateTime
					                       	? TaskRuleManager.CalculateTaskStartTime(calendarInfo, constraintDateTime, actualDuration, durationFormat )
					                       	: taskStart;
					greaterThan = false;
					lessThan = true;
					break;
				case TaskConstraint.AsSoonAsPossible:
					// The minimum value of the ASAP constraint is the project start.
					DateTime minStart = projectStart;

					if ( dependencyStart.HasValue && dependencyStart.Value < minStart )
						minStart = dependencyStart.Value;

					greaterThan = lessThan = true;
					constrainedTaskStart = minStart;

					if ( parentTaskMinStart.HasValue && parentTaskMinStart.Value > constrainedTaskStart )
						constrainedTaskStart = parentTaskMinStart.Value;

					break;
				case TaskConstraint.AsLateAsPossible:
					// The latest end is projectEnd minus the accumulated dependent spans, and the
					// start is computed backwards from it. The flags stay false, so dependencies
					// do not move an ALAP start.
					DateTime maxStart = projectEnd;
					bool hasDependents = dependents != null && dependents.Count > 0;

					if ( dependents != null )
						TaskRuleManager.GetEarliestDependent( dependents, ref maxStart );

					constrainedTaskStart = TaskRuleManager.CalculateTaskStartTime( calendarInfo,
																				   maxStart,
																				   actualDuration,
																				   durationFormat );

					if (parentTaskMaxEnd.HasValue)
						parentTaskMaxEnd = ActivityBase.Ceiling(parentTaskMaxEnd.Value);

					// When the parent's ceilinged limit lies before the computed start, the start
					// is recalculated backwards from that limit instead.
					if (parentTaskMaxEnd.HasValue && parentTaskMaxEnd.Value < constrainedTaskStart)
					{
						constrainedTaskStart = TaskRuleManager.CalculateTaskStartTime(calendarInfo,
						                                                              parentTaskMaxEnd.Value,
						                                                              actualDuration,
						                                                              durationFormat);
					}

					break;
			}

			// If there is no human constraint, then eval the dependencies on the constrained time.
			if ( dependencyStart.HasValue )
			{
				// This switch adds a flag when the dependency lies beyond the constraint in the
				// other direction. For example, with StartNoLaterThan at 10:00, taskStart at 9:00
				// and a dependency at 8:00, lessThan is set here, and the comparison below yields
				// 8:00.
				DateTime dependencyEnd = dependencyStart.Value.Add( calculatedDuration );

				switch ( constraint )
				{
					case TaskConstraint.StartNoEarlierThan:
						if ( dependencyStart.Value > constraintDateTime )
							greaterThan = true;
						break;
					case TaskConstraint.FinishNoEarlierThan:
						if ( dependencyEnd > constraintDateTime )
							greaterThan = true;
						break;
					case TaskConstraint.StartNoLaterThan:
						if ( dependencyStart.Value < constraintDateTime )
							lessThan = true;
						break;
					case TaskConstraint.FinishNoLaterThan:
						if ( dependencyEnd < constraintDateTime )
							lessThan = true;
						break;
				}
			}

			// Compare the dependent values with the constrained time.
			if ( dependencyStart.HasValue )
			{
				// greaterThan allows moving earlier to the dependency start, and lessThan allows
				// moving later to it.
				if ( greaterThan && dependencyStart.Value < constrainedTaskStart )
					constrainedTaskStart = dependencyStart.Value;

				if ( lessThan && dependencyStart.Value > constrainedTaskStart )
					constrainedTaskStart = dependencyStart.Value;
			}

            // Only AutoAdjust mode moves the start: any result outside working time is shifted
            // forward to the closest working time.
            if (calendarInfo != null &&  calendarInfo.TaskWorkingHourMode == TaskWorkingHourMode.AutoAdjust)
            {
                DateTime newConstrainedTaskStart = constrainedTaskStart;
                if (Task.GetClosestWorkTime(calendarInfo, DateNavigationDirection.Forward, constrainedTaskStart, out newConstrainedTaskStart) != Task.WorkTimeHitTest.InRange)
                {
                    constrainedTaskStart = newConstrainedTaskStart;
                }
            }

			return constrainedTaskStart;
		}

		/// <summary>
		/// Computes the start backwards from end through Task.CalculateStart and discards the
		/// calculated duration.
		/// </summary>
		internal static DateTime CalculateTaskStartTime(UltraCalendarInfo calendarInfo, DateTime end, TimeSpan duration, TimeSpanFormat durationFormat)
		{
			TimeSpan calculatedDuration = TimeSpan.Zero;
			DateTime start = end;
			Task.CalculateStart(calendarInfo, end, duration, durationFormat, out start, out calculatedDuration);
			return start;
		}

		/// <summary>
		/// Returns a lower and an upper start bound for the constraint. Either bound can be null
		/// when the constraint has no bound on that side. Only the two Must constraints are
		/// anchored, and for them both helpers use the same formula, so min and max match.
		/// </summary>
		public static void ProcessConstraint( TaskConstraint constraint,
											  DateTime constraintDateTime,
											  DateTime taskStart,
											  DateTime taskEnd,
											  out DateTime? min,
											  out DateTime? max,
											  out Boolean anchored
											)
		{
			min = TaskRuleManager.GetEarliestStart( constraint, constraintDateTime, taskStart, taskEnd );
			max = TaskRuleManager.GetLatestStart( constraint, constraintDateTime, taskStart, taskEnd );
			anchored = constraint == TaskConstraint.MustStartOn || constraint == TaskConstraint.MustFinishOn;

            if (anchored)
                Debug.Assert(min.Value == max.Value, "ProcessConstraint: Min and max should match.");
		}

		/// <summary>
		/// Only lower-bound and Must constraints produce a value. A constraint date at MinValue
		/// counts as unset and yields taskStart. For example, FinishNoEarlierThan at 17:00 with an
		/// 8-hour task gives 9:00.
		/// </summary>
		private static DateTime? GetEarliestStart( TaskConstraint constraint,
												  DateTime constraintDateTime,
												  DateTime taskStart,
												  DateTime taskEnd )
		{
			TimeSpan duration = taskEnd.Subtract( taskStart );

			switch ( constraint )
			{
				// These are not valid constraints for this calculation
				case TaskConstraint.AsLateAsPossible:
				case TaskConstraint.AsSoonAsPossible:
				case TaskConstraint.FinishNoLaterThan:
				case TaskConstraint.StartNoLaterThan:
					return null;
				case TaskConstraint.FinishNoEarlierThan:
				case TaskConstraint.MustFinishOn:
					return constraintDateTime > DateTime.MinValue
											 ? constraintDateTime.Subtract( duration )
											 : taskStart;
				case TaskConstraint.MustStartOn:
				case TaskConstraint.StartNoEarlierThan:
					return constraintDateTime > DateTime.MinValue ? constraintDateTime : taskStart;
				default:
					return null;
			}
		}

		/// <summary>
		/// Mirror of GetEarliestStart for upper-bound and Must constraints. The finish cases
		/// subtract the task's length from the constraint date.
		/// </summary>
		private static DateTime? GetLatestStart( TaskConstraint constraint,
												DateTime constraintDateTime,
												DateTime taskStart,
												DateTime taskEnd )
		{
			TimeSpan duration = taskEnd.Subtract( taskStart );

			switch ( constraint )
			{
				// These are not valid constraints for this calculation
				case TaskConstraint.AsLateAsPossible:
				case TaskConstraint.AsSoonAsPossible:
				case TaskConstraint.FinishNoEarlierThan:
				case TaskConstraint.StartNoEarlierThan:
					return null;
				case TaskConstraint.FinishNoLaterThan:
				case TaskConstraint.MustFinishOn:
					// Smaller or equal to constraint
					return constraintDateTime > DateTime.MinValue
											 ? constraintDateTime.Subtract( duration )
											 : taskStart;

				case TaskConstraint.MustStartOn:
				case TaskConstraint.StartNoLaterThan:
					// Greater than or equal to constraint
					return constraintDateTime > DateTime.MinValue ? constraintDateTime : taskStart;

				default:
					return null;
			}
		}

		/// <summary>
		/// Overload that discards the project start.
		/// </summary>
		public static Boolean VerifyConstraint( Task task,
											   TaskConstraint constraint,
											   DateTime constraintDateTime,
											   DateTime taskStart,
											   DateTime taskStartCurrent,
											   TimeSpan taskDuration,
											   TaskDependency dependency,
											   TaskConstraintViolationReason reason,
											   out DateTime? constrainingDateTime )
		{
			DateTime projectStartDate = DateTime.Today;
			return VerifyConstraint( task,
									 constraint,
									 constraintDateTime,
									 taskStart,
									 taskStartCurrent,
									 taskDuration,
									 dependency,
									 reason,
									 out constrainingDateTime,
									 out projectStartDate );
		}

		/// <summary>
		/// Returns true when the task satisfies the constraint for the given reason. The project
		/// range supplies the ASAP and ALAP bounds, and the project start is also returned to the
		/// caller.
		/// </summary>
		public static Boolean VerifyConstraint( Task task,
											   TaskConstraint constraint,
											   DateTime constraintDateTime,
											   DateTime taskStart,
											   DateTime taskStartCurrent,
											   TimeSpan taskDuration,
											   TaskDependency dependency,
											   TaskConstraintViolationReason reason,
											   out DateTime? constrainingDateTime,
											   out DateTime projectStartDate )
		{
			Boolean startDateTimeViolates = false;
			Boolean dependencyViolates = false;
			constrainingDateTime = null;
			DateTime taskEnd = taskStart.Add( taskDuration );

			DateTime projectStart, projectCalculatedStart, projectEnd;
			TaskRuleManager.GetProjectRange( task, out projectStart, out projectCalculatedStart, out projectEnd );

			projectStartDate = projectStart;

			DateTime? dependencyStart = null;
			// A single supplied dependency is checked alone. Otherwise all dependencies of the
			// task and its ancestors are checked.
			if ( reason == TaskConstraintViolationReason.DependencyConflict )
			{
				List<TaskDependency> dependencies = null;

				if ( dependency != null )
				{
					dependencies = new List<TaskDependency>( 1 );
					dependencies.Add( dependency );
				}
				else
				{
					dependencies = TaskRuleManager.GetAllDependencies( task );
				} 

				dependencyStart = dependencies != null && dependencies.Count > 0 ? TaskRuleManager.ProcessDependencies( dependencies, taskStart, taskDuration ) : null;
			}

			// The constraint is evaluated only for these two reasons. The project-start reason
			// uses projectStart alone.
			if ( reason == TaskConstraintViolationReason.StartDateTimeConflict ||
				 reason == TaskConstraintViolationReason.DependencyConflict )
			{
				constrainingDateTime = GetStartDateTimeByConstraint( constraint,
																	constraintDateTime,
																	taskStart,
																	taskEnd,
																	dependencyStart,
																	null,
																	null,
																	projectCalculatedStart, projectEnd,
																	out startDateTimeViolates,
																	out dependencyViolates );
			}

			// If the constraint and dependency expect the exact same time,
			// then we want to go ahead and flag an error so the user can
			// choose the option (e.g., will want to remove the dependency
			// if the constraint has precedence).
			//
			// So, we basically need to flag the error even though we previously
			// flagged the constraint as satisifed when no dependency also
			// violated the constraint.
			//
			if ( reason == TaskConstraintViolationReason.DependencyConflict && dependencyStart.HasValue )
			{
				if ( constraint == TaskConstraint.MustStartOn || constraint == TaskConstraint.MustFinishOn )
					dependencyViolates = true;
			}

			// Any other reason returns false.
			switch ( reason )
			{
				case TaskConstraintViolationReason.StartDateTimeConflict:
					return !startDateTimeViolates;
				case TaskConstraintViolationReason.DependencyConflict:
					return !dependencyViolates;
				case TaskConstraintViolationReason.ProjectStartDateConflict:
					// The check passes when the new start is on or after the project start, or
					// when the current start was already before it. For example, moving a task
					// from one day before the project start to two days before is not flagged.
					return taskStart >= projectStart || taskStartCurrent < projectStart;
				default:
					return false;
			}
		}

		/// <summary>
		/// Raises the event first, so handlers can change PromptUser, the message text and Action.
		/// When prompting, the default button follows the current action. Yes picks yesAction. No
		/// picks Cancel when yesAction is Override, and Override otherwise. calendarInfo must not
		/// be null.
		/// </summary>
		public static TaskConstraintViolationAction FireTaskConstraintViolationHelper( UltraCalendarInfo calendarInfo,
																					  TaskConstraintViolationEventArgs args,
																					  TaskConstraintViolationAction yesAction )
		{
			calendarInfo.FireTaskConstraintViolation( args );

			if ( args.PromptUser && !String.IsNullOrEmpty( args.MessageBoxText ) )
			{
				MessageBoxDefaultButton defaultButton = args.Action == yesAction
					? MessageBoxDefaultButton.Button1
					: MessageBoxDefaultButton.Button2;

				var mbResult = UltraMessageBox.UltraMessageBoxManager.Show( args.MessageBoxText, args.MessageBoxTitle,
																   MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk,
																   defaultButton );

				if ( mbResult == DialogResult.Yes )
					args.Action = yesAction;
				else
					args.Action = yesAction == TaskConstraintViolationAction.Override
						? TaskConstraintViolationAction.Cancel
						: TaskConstraintViolationAction.Override;
			}

			return args.Action;
		}

		public static TaskWorkingHourViolationAction FireTaskWorkingHourViolationHelper(UltraCalendarInfo calendarInfo,
			Task task, Task.WorkTimeHitTest adjustment, TaskWorkingHourViolationReason reason, bool promptUser, DateTime value, DateTime adjustedValue)
		{
			// The resource key is built from the reason and adjustment names, and the message
			// receives the task name, the original value and the adjusted value.
			var name = string.Format("TaskWorkingHourViolation_MessageBoxText_{0}_{1}", reason, adjustment);
			// A non-working hour is shown as a general date and time, and other cases as a short
			// date.
			var dateFormat = adjustment == Task.WorkTimeHitTest.NonWorkingHour ? "g" : "d";
			var message = Infragistics.Shared.SR.GetString(name, task.Name, value.ToString(dateFormat), adjustedValue.ToString(dateFormat));
			var args = new TaskWorkingHourViolationEventArgs(task, value, adjustedValue, reason, TaskWorkingHourViolationAction.Adjust, message);

			// The prompt is requested only for a non-work day, even when promptUser is true. The
			// default action is Adjust.
			args.PromptUser = promptUser && adjustment == Task.WorkTimeHitTest.NonWorkDay;
			calendarInfo.FireTaskWorkingHourViolation(args);

			if (args.PromptUser && !string.IsNullOrEmpty(args.MessageBoxText))
			{
				var result = UltraMessageBox.UltraMessageBoxManager.Show( args.MessageBoxText, args.MessageBoxTitle,
				                                                 MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

				// Any result other than Cancel keeps Adjust.
				args.Action = result == DialogResult.Cancel ? TaskWorkingHourViolationAction.Cancel : TaskWorkingHourViolationAction.Adjust;
			}

			return args.Action;
		}

		/// <summary>
		/// Convenience overload that discards the anchored property.
		/// </summary>
		public static Boolean ConstraintAnchorsTime( TaskConstraint constraint )
		{
			var prop = TaskPropertyIds.None;
			return TaskRuleManager.ConstraintAnchorsTime( constraint, out prop );
		}

		/// <summary>
		/// Upper-bound and Must constraints anchor a time. StartNoLaterThan and MustStartOn anchor
		/// StartDateTime, the two finish constraints anchor EndDateTime, and everything else gives
		/// None.
		/// </summary>
		private static Boolean ConstraintAnchorsTime( TaskConstraint constraint, out TaskPropertyIds property )
		{
			bool anchorsTime = constraint == TaskConstraint.StartNoLaterThan ||
				 constraint == TaskConstraint.FinishNoLaterThan ||
				 constraint == TaskConstraint.MustStartOn ||
						 constraint == TaskConstraint.MustFinishOn;

			property = anchorsTime
						? constraint == TaskConstraint.StartNoLaterThan ||
			         	  constraint == TaskConstraint.MustStartOn
								? TaskPropertyIds.StartDateTime
								: TaskPropertyIds.EndDateTime
						: TaskPropertyIds.None;

			return anchorsTime;
		}

		/// <summary>
		/// True when the constraint applies to the same endpoint as the property. StartDateTime is
		/// matched with the start constraints, and every other property ID with the finish
		/// constraints.
		/// </summary>
		public static Boolean ConstraintAdjustsDuration( TaskPropertyIds propId, TaskConstraint constraint )
		{
			return propId == TaskPropertyIds.StartDateTime
						? constraint == TaskConstraint.StartNoEarlierThan ||
						  constraint == TaskConstraint.StartNoLaterThan ||
				   constraint == TaskConstraint.MustStartOn
						: constraint == TaskConstraint.FinishNoEarlierThan ||
						  constraint == TaskConstraint.FinishNoLaterThan ||
				   constraint == TaskConstraint.MustFinishOn;
		}

		/// <summary>
		/// Fills the bounds that belong to the constraint and passes end bounds through
		/// ActivityBase.Ceiling. As written, the hard-constraint expression is true for every
		/// constraint, because no case fills maxStart, minEnd and maxEnd together. propertyToSet
		/// therefore always comes from ConstraintAnchorsTime.
		/// </summary>
		public static Boolean GetMinMaxByConstraint( TaskConstraint constraint, DateTime constraintDateTime, TimeSpan duration,
												    out DateTime? minStart, out DateTime? maxStart,
												    out DateTime? minEnd, out DateTime? maxEnd, out TaskPropertyIds propertyToSet )
		{
			maxEnd = minEnd = maxStart = minStart = null;

			switch ( constraint )
			{
				case TaskConstraint.StartNoEarlierThan:
					minStart = constraintDateTime;
					break;
				case TaskConstraint.StartNoLaterThan:
					maxStart = constraintDateTime;
					break;
				case TaskConstraint.MustStartOn:
					minStart = constraintDateTime;
					maxStart = constraintDateTime;
					break;
				case TaskConstraint.FinishNoEarlierThan:
					minEnd = constraintDateTime;
					break;
				case TaskConstraint.FinishNoLaterThan:
					maxEnd = constraintDateTime;
					break;
				case TaskConstraint.MustFinishOn:
					minEnd = constraintDateTime;
					maxEnd = constraintDateTime;
					break;
			}

			propertyToSet = TaskPropertyIds.None;

			if (minEnd.HasValue)
				minEnd = ActivityBase.Ceiling(minEnd.Value);

			if (maxEnd.HasValue)
				maxEnd = ActivityBase.Ceiling(maxEnd.Value);

			bool isHardConstraint = minStart != null || maxStart == null || minEnd == null || maxEnd == null;

			if ( isHardConstraint )
				TaskRuleManager.ConstraintAnchorsTime( constraint, out propertyToSet );

			return isHardConstraint;
		}

		/// <summary>
		/// Checks only the task's own dependencies, not its ancestors'. The result is true at the
		/// first dependency type that Task.IsValidForSummary rejects.
		/// </summary>
		public static Boolean HasInvalidDependencyForSummary( Task task )
		{
			if ( task == null || !task.HasDependencies )
				return false;

			TaskDependenciesCollection dependencies = task.Dependencies;
			foreach ( TaskDependency dependency in dependencies )
			{
				if ( !Task.IsValidForSummary( dependency.DependencyType ) )
					return true;
			}

			return false;
		}

		#endregion // Public Methods

	}
	#endregion // TaskRuleManager

}
