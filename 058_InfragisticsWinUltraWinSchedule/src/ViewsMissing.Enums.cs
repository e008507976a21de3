using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{

	/// <summary>
	/// The event groups of the <see cref="UltraDayView"/>.
	/// </summary>
	public enum DayViewEventGroups
	{
		AllEvents = 0,
		BeforeEvents,
		AfterEvents,
	}

	/// <summary>
	/// The unit by which the spin buttons of the calendar combo change its date.
	/// </summary>
	public enum SpinIncrementUnit
	{
		/// <summary>One day.</summary>
		Days,
		/// <summary>One week.</summary>
		Weeks,
		/// <summary>One month.</summary>
		Months,
		/// <summary>One year.</summary>
		Years,
	}

	/// <summary>
	/// How days and activities are selected with the mouse.
	/// </summary>
	public enum SelectType
	{
		/// <summary>Nothing can be selected.</summary>
		None,
		/// <summary>One item at a time.</summary>
		Single,
		/// <summary>One item at a time; dragging a selected activity moves it.</summary>
		SingleAutoDrag,
		/// <summary>Several items, with the Shift and Ctrl keys.</summary>
		Extended,
		/// <summary>Several items; dragging selected activities moves them.</summary>
		ExtendedAutoDrag,
	}

}

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// The part of a timeline view appointment at a point.
	/// </summary>
	public enum AppointmentHitTestArea
	{
		None,
		Content,
		Start,
		End,
		StartAndEnd,
		Location,
		Recurrence,
		Reminder,
		DateTimeContinuationIndicatorFrom,
		DateTimeContinuationIndicatorTo,
	}

	/// <summary>
	/// The part of a timeline view holiday at a point.
	/// </summary>
	public enum HolidayHitTestArea
	{
		None,
		Content,
		DateTimeContinuationIndicatorFrom,
		DateTimeContinuationIndicatorTo,
	}

	/// <summary>
	/// The directions in which a header element can be resized.
	/// </summary>
	[Flags]
	public enum HeaderAdjustmentSupport
	{
		None = 0,
		LeftRight = 1,
		UpDown = 2,
	}
}

namespace Infragistics.Win.UltraWinGanttView
{
	/// <summary>
	/// How a task's bar is placed in the timeline of the Gantt view.
	/// </summary>
	public enum TimelineTaskPositioning
	{
		/// <summary>The bar's edges snap to the whole columns that hold the task's start and end.</summary>
		Column = 0,

		/// <summary>The bar's edges sit at the task's start and end times within their columns.</summary>
		Time = 1,
	}
}
