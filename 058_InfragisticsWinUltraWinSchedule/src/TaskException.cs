/*
 * Defines the exceptions raised for invalid task operations: a base TaskException that carries the
 * offending task, plus subclasses for resource-name parsing, summary-task restrictions and
 * dependency rules. Each specific case is created by an internal static factory that fetches its
 * message text from Shared.SR.GetString by resource key and passes any values the message needs.
 * Because every constructor is internal, code outside the assembly can catch and inspect these
 * exceptions but cannot construct them.
 */
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Represents an exception that occurs during property resolution of a <see cref="Task"/>.
	/// </summary>
    [InfragisticsFeatureAttribute(Version = "10.1", FeatureName = "UltraGanttView")]

    public class TaskException : System.Exception
	{
		/// <summary>
		/// The task that caused the error, exposed through Task; it is null if the creator passed
		/// null.
		/// </summary>
		private Task task = null;

		internal TaskException(Task task, string message)
			: base(message)
		{
			this.task = task;
		}

		/// <summary>
		/// The <see cref="Task"/> that is the cause of the current exception
		/// </summary>
		public Task Task { get { return this.task; } }

        /// <summary>
        /// Although it is declared on TaskException, this factory returns a SummaryTaskException.
        /// The date is formatted with ToShortDateString, so the text follows the current culture's
        /// short date pattern.
        /// </summary>
        internal static SummaryTaskException CreateInstance_StartDateTimeConflictsWithDependency(Task task, DateTime invalidValue)
        {
            SummaryTaskException result = new SummaryTaskException(task, Shared.SR.GetString("TaskException_StartDateTimeConflictsWithDependency", invalidValue.ToShortDateString()));
            return result;
        }
    }
	/// <summary>
	/// Represents an exception that occurs during the parsing of resource names when setting <see cref="Task.ResourceNames"/> with a semi-colon delimited string.
	/// </summary>
    [InfragisticsFeatureAttribute(Version = "10.1", FeatureName = "UltraGanttView")]

	public class TaskResourceParseException : TaskException
	{
        /// <summary>
        /// Ordered resource keys handed in by the creator; the array reference is stored and
        /// returned as given, so changes to it by either side are visible to the other.
        /// </summary>
        private string[] keys = null;
        /// <summary>
        /// This default is overwritten by the constructor with whatever is passed in, including
        /// null.
        /// </summary>
        private string invalidText = string.Empty;

        internal TaskResourceParseException(Task task, string invalidText, string[] keys, string message)
            : base(task, message)
        {
            this.invalidText = invalidText;
            this.keys = keys;
        }

        /// <summary>
        /// <see cref="string"/> that could not be parsed into a <see cref="Resource"/> <see cref="Resource.Key"/>.
        /// </summary>
        public string			InvalidText		{ get { return this.invalidText; } }
        
        /// <summary>
         /// Returns an ordered list of resource keys 
         /// </summary>
        public string[]			Keys			
        { 
            get 
            { 
                return this.keys; 
            } 
        }

        /// <summary>
        /// The invalid text is both stored on the exception and inserted into the message, so
        /// handlers can read it without parsing the message.
        /// </summary>
        internal static TaskResourceParseException GetInstance(Task task, string invalidText, string[] keys)
        {
            return new TaskResourceParseException(task, invalidText, keys, Shared.SR.GetString("ResourcesCollection_Exception_ParseFailed", invalidText));
        }
 
    }
	/// <summary>
	/// Exception that is thrown if an invalid operation is performed on a summary task.
	/// </summary>
    [InfragisticsFeatureAttribute(Version = "10.1", FeatureName = "UltraGanttView")]
    public class SummaryTaskException : TaskException
	{
		/// <summary>
		/// Takes only a task and message; each specific case is built by one of the factories
		/// below.
		/// </summary>
		internal SummaryTaskException(Task task, string message)
			: base(task, message)
		{
		}

        internal static SummaryTaskException CreateInstance_CannotChangeTime(Task task)
        {
            SummaryTaskException result = new SummaryTaskException(task, Shared.SR.GetString("SummaryTaskException_CannotChangeTime"));
            return result;
        }
        /// <summary>
        /// Builds three resource keys from enum names, for example
        /// TaskConstraint_AsSoonAsPossible_DisplayText. The resulting display strings are then
        /// passed as the three arguments of the message.
        /// </summary>
        internal static SummaryTaskException CreateInstance_InvalidForSummary(Task task)
        {
            string s1 = Shared.SR.GetString( String.Format("TaskConstraint_{0}_DisplayText", TaskConstraint.AsSoonAsPossible));
            string s2 = Shared.SR.GetString( String.Format("TaskConstraint_{0}_DisplayText", TaskConstraint.StartNoEarlierThan));
            string s3 = Shared.SR.GetString( String.Format("TaskConstraint_{0}_DisplayText", TaskConstraint.FinishNoLaterThan));

            SummaryTaskException result = new SummaryTaskException(task, Shared.SR.GetString("SummaryTaskException_ConstraintInvalidForSummary", s1, s2, s3));
            return result;
        }
        internal static SummaryTaskException CreateInstance_CannotSetPercentComplete(Task task)
        {
            SummaryTaskException result = new SummaryTaskException(task, Shared.SR.GetString("SummaryTaskException_CannotSetPercentComplete"));
            return result;
        }
	}
	/// <summary>
	/// Represents an exception that occurs during property resolution of a <see cref="TaskDependency"/>.
	/// </summary>
    [InfragisticsFeatureAttribute(Version = "10.1", FeatureName = "UltraGanttView")]
    public class TaskDependencyException : TaskException
    {
        internal TaskDependencyException(Task task, string message)
			: base(task, message)
		{
		}

		internal static TaskDependencyException CreateInstance_CannotLinkSelf(Task task)
		{
            TaskDependencyException result = new TaskDependencyException(task, Shared.SR.GetString("TaskDependencyException_CannotLinkSelf"));
			return result;
		}

		/// <summary>
		/// The declared return type is TaskException, so callers see the base type even though the
		/// object created is a TaskDependencyException.
		/// </summary>
		internal static TaskException CreateInstance_CircularReference(Task task)
		{
            TaskDependencyException result = new TaskDependencyException(task, Shared.SR.GetString("TaskDependencyException_CircularReference"));
			return result;
		}

		internal static TaskDependencyException CreateInstance_CannotLinkSubTask(Task task)
		{
            TaskDependencyException result = new TaskDependencyException(task, Shared.SR.GetString("TaskDependencyException_CannotLinkSubTask"));
			return result;
		}

        /// <summary>
        /// The unparsable value appears only in the message text; unlike
        /// TaskResourceParseException, it is not kept in a property.
        /// </summary>
        internal static TaskDependencyException CreateInstance_ParseError(Task task, string invalidValue)
		{
            TaskDependencyException result = new TaskDependencyException(task, Shared.SR.GetString("TaskDependencyException_ParseError", invalidValue));
			return result;
		}

		internal static TaskDependencyException CreateInstance_CannotIndent(Task task)
        {
            TaskDependencyException result = new TaskDependencyException(task, Shared.SR.GetString("TaskDependencyException_CannotIndent"));
			return result;
		}

		internal static TaskDependencyException CreateInstance_CannotOutdent(Task task)
        {
            TaskDependencyException result = new TaskDependencyException(task, Shared.SR.GetString("TaskDependencyException_CannotOutdent"));
			return result;
		}

        /// <summary>
        /// The dependency type's text comes from TaskDependency.GetDisplayString, called with true
        /// as the second argument, and is inserted into the message.
        /// </summary>
        internal static TaskDependencyException CreateInstance_InvalidForSummary(Task task, TaskDependencyType dependencyType)
        {
            string s1 = TaskDependency.GetDisplayString(dependencyType, true);
            TaskDependencyException result = new TaskDependencyException(task, Shared.SR.GetString("TaskDependencyException_InvalidForSummary", s1));
            return result;
        }

    }

}
