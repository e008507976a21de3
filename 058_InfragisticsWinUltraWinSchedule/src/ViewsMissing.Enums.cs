using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Determines how the all day event area of the <see cref="UltraDayView"/> scrolls its all day events.
	/// </summary>
	[Flags]
	public enum AllDayEventAreaScrolling
	{
		/// <summary>The all day event area does not scroll.</summary>
		None = 0,
		/// <summary>A scroll bar scrolls the all day events.</summary>
		ScrollBar = 1,
		/// <summary>Scroll buttons scroll the all day events.</summary>
		ScrollButtons = 2,
		/// <summary>The area grows up to its preferred maximum height before it scrolls.</summary>
		Expanded = 4,
		/// <summary>The area grows up to its preferred maximum height and can be collapsed by its parent.</summary>
		ParentCollapsable = 8,
	}

	/// <summary>
	/// Phase of an appointment drag operation.
	/// </summary>
	public enum AppointmentDragPhase
	{
		/// <summary>The drag is beginning.</summary>
		Beginning,
		/// <summary>The appointments are being moved.</summary>
		Moving,
		/// <summary>The copy status (Ctrl key) of the drag is changing.</summary>
		CopyStatusChanging,
		/// <summary>The drag is ending.</summary>
		Ending,
	}

	/// <summary>
	/// Phase of an appointment resize operation.
	/// </summary>
	public enum AppointmentResizePhase
	{
		/// <summary>The resize is beginning.</summary>
		Beginning,
		/// <summary>The appointment is being resized.</summary>
		Moving,
		/// <summary>The resize is ending.</summary>
		Ending,
	}

	/// <summary>
	/// Determines which edge of an appointment a resize operation moves.
	/// </summary>
	public enum AppointmentResizeType
	{
		/// <summary>The start of the appointment is adjusted.</summary>
		AdjustStartDateTime,
		/// <summary>The end of the appointment is adjusted.</summary>
		AdjustEndDateTime,
	}

	/// <summary>
	/// Determines what happens to the selected appointments when an appointment is resized.
	/// </summary>
	public enum AppointmentResizeSelectionAction
	{
		/// <summary>The existing selection is cleared and the resized appointment selected.</summary>
		ClearExistingSelection,
		/// <summary>The existing selection is kept.</summary>
		PreserveExistingSelection,
		/// <summary>Only the resized appointment is selected.</summary>
		SelectOnlyThisAppointment,
	}

	/// <summary>
	/// Determines how the names of the days of the week are displayed.
	/// </summary>
	public enum DayDisplayStyleEnum
	{
		/// <summary>The style is chosen from the space available.</summary>
		Auto,
		/// <summary>The full name of the day.</summary>
		Full,
		/// <summary>The abbreviated name of the day.</summary>
		Medium,
		/// <summary>The shortest name of the day.</summary>
		Short,
	}

	/// <summary>
	/// Determines where the day of week headers of the <see cref="UltraMonthViewMulti"/> are displayed.
	/// </summary>
	public enum DayOfWeekDisplayStyle
	{
		/// <summary>No day of week headers are displayed.</summary>
		None,
		/// <summary>Only the months in the first row display day of week headers.</summary>
		FirstRow,
		/// <summary>Every month displays day of week headers.</summary>
		AllMonths,
	}

	/// <summary>
	/// Determines how the columns and groups of the <see cref="UltraDayView"/> scroll.
	/// </summary>
	public enum DayViewColumnScrolling
	{
		/// <summary>The control decides (ColumnsAcrossGroups).</summary>
		Default,
		/// <summary>No column scrolling.</summary>
		None,
		/// <summary>One scroll bar scrolls the columns across all groups.</summary>
		ColumnsAcrossGroups,
		/// <summary>The columns scroll within their group only.</summary>
		ColumnsWithinGroupsOnly,
		/// <summary>Columns and groups each have their own scroll bar.</summary>
		ColumnsAndGroupsSeparately,
		/// <summary>Only the groups scroll, by a scroll bar.</summary>
		GroupScrollbarOnly,
		/// <summary>Only the groups scroll, by scroll buttons.</summary>
		GroupScrollButtonsOnly,
	}

	/// <summary>
	/// Determines how the <see cref="UltraDayView"/> groups its columns by owner and date.
	/// </summary>
	public enum DayViewGroupingStyle
	{
		/// <summary>No grouping: one column per visible day.</summary>
		NoGrouping,
		/// <summary>The dates of each owner are grouped under that owner.</summary>
		DateWithinOwner,
		/// <summary>The owners of each date are grouped under that date.</summary>
		OwnerWithinDate,
	}

	/// <summary>
	/// Identifies the events of the <see cref="UltraDayView"/>.
	/// </summary>
	public enum DayViewEventIds
	{
		BeforeAppointmentsMoved,
		AfterAppointmentsMoved,
		BeforeAppointmentResized,
		AfterAppointmentResized,
		BeforeAppointmentEdited,
		AfterAppointmentEdited,
		BeforeAppointmentsDeleted,
		AfterAppointmentsDeleted,
		BeforeTimeSlotSelectionChanged,
		AfterTimeSlotSelectionChanged,
		BeforeScroll,
		AfterScroll,
		BeforePerformAction,
		AfterPerformAction,
		BeforeActiveOwnerChanged,
		AfterActiveOwnerChanged,
		BeforeAppointmentToolTipDisplayed,
		BeforeHolidayToolTipDisplayed,
		AppointmentsDragComplete,
		InitializeVisibleDay,
		GestureQueryStatus,
		GestureStarting,
		PanGesture,
		ZoomGesture,
		RotateGesture,
		PressAndTapGesture,
		TwoFingerTapGesture,
		PressAndHoldGesture,
		GestureCompleted,
	}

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
	/// Identifies the events of the <see cref="UltraMonthViewMulti"/>.
	/// </summary>
	public enum MonthViewMultiEventIds
	{
		BeforeMonthScroll,
		AfterMonthScroll,
		BeforeDisplayDayToolTip,
		VisibleMonthsChanged,
		BeforeDisplayMonthPopup,
		AfterDisplayMonthPopup,
		BeforeOpenMonthPopup,
		AfterOpenMonthPopup,
		BeforeCloseMonthPopup,
		AfterCloseMonthPopup,
		BeforeDisplayContextMenu,
		AfterDisplayContextMenu,
		BeforePerformAction,
		AfterPerformAction,
		BeforeRenderElementDraw,
		AfterRenderElementDraw,
		GestureQueryStatus,
		GestureStarting,
		PanGesture,
		ZoomGesture,
		RotateGesture,
		PressAndTapGesture,
		TwoFingerTapGesture,
		PressAndHoldGesture,
		GestureCompleted,
	}

	/// <summary>
	/// The event groups of the <see cref="UltraMonthViewMulti"/>.
	/// </summary>
	public enum MonthViewMultiEventGroups
	{
		AllEvents = 0,
		BeforeEvents,
		AfterEvents,
	}

	/// <summary>
	/// The kind of scroll button of the <see cref="UltraMonthViewMulti"/>.
	/// </summary>
	public enum MonthViewMultiScrollButtonType
	{
		/// <summary>Scrolls by months.</summary>
		Month,
		/// <summary>Scrolls by years.</summary>
		Year,
	}

	/// <summary>
	/// Determines how the <see cref="UltraMonthViewMulti"/> sizes itself.
	/// </summary>
	public enum ResizeMode
	{
		/// <summary>The number of months displayed follows from the size of the control.</summary>
		BaseOnControlSize,
		/// <summary>The control sizes itself to its months.</summary>
		SizeToCalendar,
		/// <summary>The months keep their own dimensions.</summary>
		UseMonthDimensions,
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
	/// Identifies the events that <see cref="ControlWithActivityBase"/> raises for its derived controls.
	/// </summary>
	public enum ControlWithActivityBaseEventIds
	{
		AppointmentsDragging,
		AppointmentsDragDrop,
		AppointmentResizing,
		AppointmentResized,
	}

	/// <summary>
	/// The items of the <see cref="UltraDayView"/> that can receive focus.
	/// </summary>
	public enum DayViewFocusableItem
	{
		SelectableTimeSlot,
		Appointment,
		Holiday,
		VisibleDay,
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

	/// <summary>
	/// Which value of the <see cref="UltraCalendarCombo"/> a date validation concerns.
	/// </summary>
	public enum CalendarComboValueType
	{
		/// <summary>The combo's value.</summary>
		Value,
		/// <summary>The earliest date the combo accepts.</summary>
		MinDate,
		/// <summary>The latest date the combo accepts.</summary>
		MaxDate,
	}

	/// <summary>
	/// Which part of an appointment an appearance is resolved for.
	/// </summary>
	public enum AppointmentAppearanceResolutionContext
	{
		Appointment,
		Subject,
		Location,
		StartTime,
		EndTime,
		StartAndEndTime,
	}

	/// <summary>
	/// Which part of a holiday an appearance is resolved for.
	/// </summary>
	public enum HolidayAppearanceResolutionContext
	{
		Holiday,
		Name,
		StartDate,
		EndDate,
	}
	// The styling roles of each control follow the roles of the schedule controls' base; like
	// WeekViewApplicationStylingRole and TimelineViewApplicationStylingRole they start at 26.

	internal enum DayViewApplicationStylingRole
	{
		DayViewControlArea = 26,
		DayViewAllDayEventArea,
		DayViewAllDayEventAreaScrollDownArrow,
		DayViewAllDayEventAreaScrollUpArrow,
		DayViewTimeSlotDescriptor,
		DayViewTimeSlotWorkingHour,
		DayViewTimeSlotNonWorkingHour,
	}

	internal enum MonthViewSingleApplicationStylingRole
	{
		MonthViewSingleControlArea = 26,
	}

	internal enum MonthViewMultiApplicationStylingRole
	{
		MonthViewMultiControlArea = 26,
	}

	internal enum MonthViewMultiBaseApplicationStylingRole
	{
		MonthViewMultiMonthPopup = 26,
		MonthViewMultiMonthPopupItem,
		MonthViewMultiMonthScrollButton,
		MonthViewMultiMonthScrollButtonPrevious,
		MonthViewMultiMonthScrollButtonNext,
		MonthViewMultiYearScrollButton,
		MonthViewMultiYearScrollButtonPrevious,
		MonthViewMultiYearScrollButtonNext,
	}

	internal enum CalendarComboApplicationStylingRole
	{
		CalendarComboControlArea = 26,
		CalendarComboDropDown,
		CalendarComboDropDownButton,
		CalendarComboDateButtonArea,
		CalendarComboDateButton,
	}
}

namespace Infragistics.Win.UltraWinSchedule.Timeline
{
	/// <summary>
	/// What a time slot of a timeline stands for when its appearance is resolved: working or
	/// non-working hours, a working or non-working day, or a week, month or year.
	/// </summary>
	public enum TimeSlotAppearanceResolutionContext
	{
		None,
		TimeSlotWorkingHour,
		TimeSlotNonWorkingHour,
		WorkDay,
		NonWorkDay,
		Week,
		Month,
		Year,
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

	/// <summary>
	/// The kind of element an accessible navigation moves to.
	/// </summary>
	public enum NavigationTargetType
	{
		Interval,
		Owner,
	}
}

namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
	/// <summary>
	/// Phase of the resizing of a column or row of the timeline view.
	/// </summary>
	public enum TimelineViewAdjustableElementResizingPhase
	{
		None,
		Beginning,
		Continuing,
		Ending,
		Canceling,
	}

	/// <summary>
	/// The user interface actions of the timeline view that are notified.
	/// </summary>
	public enum TimelineViewUINotification
	{
		ColumnResizing,
		ColumnResized,
		ColumnAutoSizing,
		ColumnAutoSized,
		RowResizing,
		RowResized,
		KeyActionPerforming,
		KeyActionPerformed,
		Scroll,
	}
}

namespace Infragistics.Win.UltraWinSchedule.WeekView
{
	/// <summary>
	/// The actions of the <see cref="UltraWeekView"/> that keys perform.
	/// </summary>
	public enum UltraWeekViewAction
	{
		NextDay = 1,
		PreviousDay,
		DayToTheRight,
		DayToTheLeft,
		LastDayInWeek,
		FirstDayInWeek,
		NextActivityByTab,
		PreviousActivityByTab,
		EnterEditMode,
		ExitEditModeAndSaveChanges,
		ExitEditModeAndCancelChanges,
		ToggleDaySelection,
		ScrollDownByLargeChange,
		ScrollUpByLargeChange,
		RemoveSelectedActivities,
		DisplayAppointmentDialog,
		AddNewAppointment,
	}

	/// <summary>
	/// The states of the <see cref="UltraWeekView"/> that key actions depend on.
	/// </summary>
	[Flags]
	public enum UltraWeekViewState
	{
		None = 0,
		Day = 1,
		DayFirst = 2,
		DayLast = 4,
		ActivityInEditMode = 8,
		PivotItemIsActivity = 16,
		PivotItemIsDay = 32,
		TopHalfOfRow = 64,
		BottomHalfOfRow = 128,
		SelectedAppointments = 256,
		NoSelectedActivities = 512,
		AutoAppointmentDialogEnabled = 1024,
		ActivityIsLocked = 4096,
		NextDayIsInMinMaxRange = 8192,
		PreviousDayIsInMinMaxRange = 16384,
		AppointmentInEditMode = 32768,
		NoteInEditMode = 65536,
	}
}

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
	/// <summary>
	/// The kind of a date button of the calendar combo's drop down.
	/// </summary>
	public enum DateButtonType
	{
		/// <summary>Selects today's date.</summary>
		Today,
		/// <summary>Selects the active day.</summary>
		ActiveDay,
		/// <summary>Selects the minimum date.</summary>
		MinDate,
		/// <summary>Selects the maximum date.</summary>
		MaxDate,
		/// <summary>Clears the value.</summary>
		NullDate,
		/// <summary>Selects the button's own date.</summary>
		Custom,
	}

	/// <summary>
	/// What a click on a date button does.
	/// </summary>
	public enum DateButtonAction
	{
		/// <summary>The date becomes the active day, and the drop down stays open.</summary>
		ActivateDay,
		/// <summary>The date is selected and the drop down closes.</summary>
		SelectDay,
	}
}
