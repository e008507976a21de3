using System;
using Infragistics.Win.UltraWinToolbars;
using System.ComponentModel;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Specifies the kind of task working hour modes.
	/// </summary>
	[Infragistics.InfragisticsFeature(Version = "10.2", FeatureName = "UltraGanttView_TaskWorkingHourMode")]
	public enum TaskWorkingHourMode
	{
		/// <summary>
		/// This is the default mode. Task will behave like past releases, i.e. it is legal to change Task properties (e.g. start/end date) even making the task exceed UltraGanttView.DefaultDayViewSettings.DayStart .. DayEnd boundaries. 
        /// <para /> 
        /// In this mode, a TaskEventGroups.ValidateTask event is fired with reason set to Modify, when the user modifies Task properties. Add, Indent, Out-dent, and Move operations will fire ValidateNewTask, ValidateIndent, ValidateOutdent, and ValidateMove respectively.  
		/// </summary>
		Manual,
		/// <summary>
        /// In this mode, UltraGanttView will automatically adjust the Task's end date to adhere to the day view settings (e.g. DayStart..DayEnd).
        /// <para /> 
        /// Two event groups TaskWorkingHourViolation and TaskWorkingHourAdjustment will be fired when a working hour violation occurs.
        /// The TaskWorkingHourViolation event allows you to indicate whether the violation should be Adjusted or Cancelled
        /// (via the TaskWorkingHourViolationEventArgs.Action property).
        /// <para /> 
        /// In this mode, Add, Indent, Out-dent, and Move operations will fire ValidateNewTask, ValidateIndent, ValidateOutdent, and ValidateMove respectively, during the period of user interaction.
        /// However, when the user has finished the task manipulation, a TaskWorkingHourAdjustment will be invoked for each task that is adjusted. 
		/// </summary>
		AutoAdjust,
	}

	/// <summary>
	/// Specifies the kind of actions to be performed when a working hour violation occurs
	/// </summary>
	[Infragistics.InfragisticsFeature(Version = "10.2", FeatureName = "UltraGanttView_TaskWorkingHourMode")]
	public enum TaskWorkingHourViolationAction
	{
		/// <summary>
		/// Cancel the underlying task modification
		/// </summary>
		Cancel,
		/// <summary>
		/// Adjust the underlying task modification to adhere to the explicit violation via suggested value
		/// </summary>
		Adjust,
	}

	/// <summary>
	/// The delegate used by the UltraGanttView.TaskWorkingHourViolation event
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	[Infragistics.InfragisticsFeature(Version = "10.2", FeatureName = "UltraGanttView_TaskWorkingHourMode")]
    public delegate void TaskWorkingHourViolationHandler(object sender, TaskWorkingHourViolationEventArgs e);

	/// <summary>
	/// Specifies the reasons why a working hour violation occurs
	/// </summary>
	[Infragistics.InfragisticsFeature(Version = "10.2", FeatureName = "UltraGanttView_TaskWorkingHourMode")]
	public enum TaskWorkingHourViolationReason
	{
		/// <summary>
		/// TaskWorkingHourViolation event not raised
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		[Browsable( false )]
		None = 0,
		/// <summary>
		/// Start date-time violation
		/// </summary>
		StartDateTime,
		/// <summary>
		/// End date-time violation
		/// </summary>
		EndDateTime,
		/// <summary>
		/// Added to task collection and may have a violation
		/// </summary>
		AddedToCollection
	}
}
