using System;
using Infragistics;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{

	#region TaskEventArgs Class

	/// <summary>
	/// A class that provides <see cref="Task"/> data to event procedures.
	/// </summary>
	[InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView")]
	public class TaskEventArgs : EventArgs
	{
		private Task task = null;

		/// <summary>
		/// Initializes a new instance of <see cref="TaskEventArgs"/>.
		/// </summary>
		/// <param name="task"></param>
		public TaskEventArgs(Task task)
		{
			this.task = task;
		}

		/// <summary>
		/// Returns a reference to the Task.
		/// </summary>
		public virtual Task Task
		{
			get { return this.task; }
		}		
	}

	#endregion //TaskEventArgs Class

	#region CancelableTaskEventArgs Class

	/// <summary>
	/// A class that provides <see cref="Task"/> data to event procedures that may be cancelled.
	/// </summary>
	[InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView")]
	public class CancelableTaskEventArgs : System.ComponentModel.CancelEventArgs
	{
		private Task task = null;

		/// <summary>
		/// Initializes a new instance of <see cref="CancelableTaskEventArgs"/>.
		/// </summary>
		/// <param name="task"></param>
		/// <param name="cancel"></param>
		public CancelableTaskEventArgs(Task task, bool cancel) : base(cancel)
		{
			this.task = task;
		}

		/// <summary>
		/// Returns a reference to the Task.
		/// </summary>
		public virtual Task Task
		{
			get { return this.task; }
		}		
	}

	#endregion //CancelableTaskEventArgs Class

    #region TaskPromptUserEventArgsBase Class

	/// <summary>
	/// A base class that provides per-interaction prompting settings on <see cref="Task"/> events.
	/// </summary>
    [InfragisticsFeature(Version = "10.2", FeatureName = "UltraGanttView_TaskWorkingHourMode")]
    public class TaskPromptUserEventArgsBase : TaskEventArgs
    {
        /// <summary>
        /// Prompting is on by default. Subclasses or handlers may turn it off.
        /// </summary>
        private bool promptUser = true;
        private string messageBoxText = string.Empty;
        private string messageBoxTitle = string.Empty;

        /// <summary>
		/// Initializes a new instance of <see cref="TaskPromptUserEventArgsBase"/>.
        /// </summary>
        /// <param name="task">The task</param>
        /// <param name="messageBoxText">The messagebox text</param>
        /// <param name="messageBoxTitle">The messagebox title.</param>
        public TaskPromptUserEventArgsBase(Task task, string messageBoxText, string messageBoxTitle)
            : base(task)
        {
            // Text and title are stored as given, and handlers may replace them before the message
            // is shown.
            this.messageBoxText = messageBoxText; 
            this.messageBoxTitle = messageBoxTitle;
        }

        /// <summary>
        /// Gets or sets whether a messagebox should be shown to provide additional information.
        /// </summary>
        public bool PromptUser
        {
            get { return this.promptUser; }
            set { this.promptUser = value; }
        }

        /// <summary>
        /// Gets or sets the text to be displayed in the messagebox.
        /// </summary>
        public string MessageBoxText
        {
            get { return this.messageBoxText; }
            set { this.messageBoxText = value; }
        }

        /// <summary>
        /// Gets or sets the title to be displayed to the messagebox.
        /// </summary>
        public string MessageBoxTitle
        {
            get { return this.messageBoxTitle; }
            set { this.messageBoxTitle = value; }
        }
    }

	#endregion //TaskPromptUserEventArgsBase Class

	#region TaskConstraintViolationEventArgs Class

	/// <summary>
	/// A class that provides <see cref="TaskConstraint"/> violation settings on <see cref="Task"/> change events.
	/// </summary>
	[InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView")]
	public class TaskConstraintViolationEventArgs : TaskPromptUserEventArgsBase
	{
		/// <summary>
		/// Defaults apply only until the constructor runs, which always overwrites all three
		/// fields.
		/// </summary>
		private TaskConstraint constraint = TaskConstraint.StartNoEarlierThan;
		private TaskConstraintViolationAction action = TaskConstraintViolationAction.Cancel;
		private TaskConstraintViolationReason reason = TaskConstraintViolationReason.None;

		/// <summary>
		/// Initializes a new instance of <see cref="TaskConstraintViolationEventArgs"/>.
		/// </summary>
		/// <param name="constraint"></param>
		/// <param name="reason"></param>
		/// <param name="action"></param>
        /// <param name="task"></param>
		/// <param name="messageBoxText">Message text.</param>
        public TaskConstraintViolationEventArgs(Task task, TaskConstraint constraint, TaskConstraintViolationReason reason, TaskConstraintViolationAction action, string messageBoxText)
            : base(task, messageBoxText, SR.GetString("TaskConstraintViolation_MessageBoxTitle"))
		{
			this.constraint = constraint;
			this.reason = reason;
			// The action passed in is the proposed default. A handler changes it through Action,
			// and the caller reads it back afterwards.
			this.action = action;
		}

		/// <summary>
		/// Returns the violated constraint.
		/// </summary>
		public TaskConstraint Constraint
		{
			get { return this.constraint; }
		}
		
		/// <summary>
		/// Returns the reason that the constraint is violated.
		/// </summary>
		/// <seealso cref="TaskConstraintViolationEventArgs.Constraint"/>
		public TaskConstraintViolationReason Reason
		{
			get { return this.reason; }
		}

		/// <summary>
		/// Returns or sets the action which determines how to handle the constraint violation.
		/// </summary>
		public TaskConstraintViolationAction Action
		{
			get { return this.action; }
			set { this.action = value; }
		}
	}

	#endregion //TaskConstraintViolationEventArgs Class
    
    #region TaskWorkingHourViolationEventArgs Class

	/// <summary>
	/// A class that provides working hour violation information.
	/// </summary>
	[InfragisticsFeature(Version = "10.2", FeatureName = "UltraGanttView_TaskWorkingHourMode")]
	public class TaskWorkingHourViolationEventArgs : TaskPromptUserEventArgsBase
	{
        /// <summary>
        /// MinValue is only the field default. The constructor always assigns both dates.
        /// </summary>
        private DateTime dateTime = DateTime.MinValue;
        private DateTime adjustedDateTime = DateTime.MinValue;
        private TaskWorkingHourViolationAction action = TaskWorkingHourViolationAction.Cancel;
        private TaskWorkingHourViolationReason reason = TaskWorkingHourViolationReason.None;
        
		/// <summary>
		/// Initializes a new instance of <see cref="TaskWorkingHourViolationEventArgs"/>.
		/// </summary>
        /// <param name="task"></param>
        /// <param name="dateTime"></param>
        /// <param name="adjustedDateTime"></param>
        /// <param name="reason"></param>
        /// <param name="action"></param>
		/// <param name="messageBoxText">Message text.</param>
        public TaskWorkingHourViolationEventArgs(Task task, DateTime dateTime, DateTime adjustedDateTime, TaskWorkingHourViolationReason reason, TaskWorkingHourViolationAction action, string messageBoxText)
            : base(task, messageBoxText, SR.GetString("TaskWorkingHourViolation_MessageBoxTitle"))
		{
            this.dateTime = dateTime;
            this.adjustedDateTime = adjustedDateTime;
            this.reason = reason;
            this.action = action;
            // The prompt is shown only when adjustment moves the time to another calendar day. For
            // example, 18:00 moved to 17:00 on the same day does not prompt, while a move to 08:00
            // the next day does.
            this.PromptUser = this.adjustedDateTime.Date != this.dateTime.Date;
		}

        /// <summary>
        /// Returns the <see cref="DateTime"/>.
        /// </summary>
        public DateTime DateTime
        {
            get { return this.dateTime; }
        }

        /// <summary>
        /// Returns the adjusted <see cref="DateTime"/>.
        /// </summary>
        public DateTime AdjustedDateTime
        {
            get { return this.adjustedDateTime; }
        }

		/// <summary>
		/// Returns the reason the working hour is incorrect.
		/// </summary>
        public TaskWorkingHourViolationReason Reason
        {
            get { return this.reason; }
        }

		/// <summary>
		/// Returns or sets the action which determines how to handle the working hour violation.
		/// </summary>
        public TaskWorkingHourViolationAction Action
		{
            get { return this.action; }
			set { this.action = value; }
		}
	}

    #endregion //TaskWorkingHourViolationEventArgs Class
}
