using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// How the all-day event area of the day view scrolls.
	/// </summary>
	public enum AllDayEventAreaScrolling
	{
		None = 0,
		Never,
		ScrollBar,
		ScrollButtons,
		Expanded,
		ParentCollapsable,
	}

	/// <summary>
	/// The phases in which the timeline view resolves an appearance.
	/// </summary>
	public enum AppearanceResolutionPhase
	{
		Active = 0,
		General,
		Final,
		HotTracking,
		Selected,
		Control,
		EditMode,
		Pressed,
	}

	/// <summary>
	/// The state of an appointment whose appearance is resolved.
	/// </summary>
	public enum AppointmentAppearanceResolutionContext
	{
		Subject = 0,
		Appointment,
		StartAndEndTime,
		StartTime,
		EndTime,
		Location,
	}

	/// <summary>
	/// The phase of a drag of appointments.
	/// </summary>
	public enum AppointmentDragPhase
	{
		CopyStatusChanging = 0,
		Ending,
		Moving,
		Beginning,
	}

	/// <summary>
	/// The phase of the resizing of an appointment.
	/// </summary>
	public enum AppointmentResizePhase
	{
		Ending = 0,
		Beginning,
		Moving,
	}

	/// <summary>
	/// What happens to the selection when an appointment is resized.
	/// </summary>
	public enum AppointmentResizeSelectionAction
	{
		PreserveExistingSelection = 0,
		ClearExistingSelection,
		SelectOnlyThisAppointment,
	}

	/// <summary>
	/// The edge of an appointment that is dragged to resize it.
	/// </summary>
	public enum AppointmentResizeType
	{
		End = 0,
		Start,
		AdjustEndDateTime,
		BottomRight,
		TopLeft,
		LeftSide,
		RightSide,
		AdjustStartDateTime,
		FromEnd,
		FromStart,
		Right,
		Left,
	}

	/// <summary>
	/// The application styling roles of the parts of the calendar combo.
	/// </summary>
	public enum CalendarComboApplicationStylingRole
	{
		CalendarComboDropDownButton = 0,
		CalendarComboDateButton,
		CalendarComboControlArea,
		CalendarComboDateButtonArea,
		CalendarComboDropDown,
	}

	/// <summary>
	/// Where the calendar details print style starts a new page.
	/// </summary>
	public enum CalendarDetailsBreakMode
	{
		None = 0,
	}

	/// <summary>
	/// Identifies the events shared by the controls that show activities.
	/// </summary>
	public enum ControlWithActivityBaseEventIds
	{
		AppointmentsDragging = 0,
		AppointmentResized,
		AppointmentsDragDrop,
		AppointmentResizing,
	}

	/// <summary>
	/// What a date button of the calendar combo does.
	/// </summary>
	public enum DateButtonAction
	{
		SelectDay = 0,
	}

	/// <summary>
	/// The kind of a date button of the calendar combo.
	/// </summary>
	public enum DateButtonType
	{
		ActiveDay = 0,
		Custom,
		MaxDate,
		MinDate,
		NullDate,
		Today,
	}

	/// <summary>
	/// How the date header of a printed page is captioned.
	/// </summary>
	public enum DateHeaderCaptionStyle
	{
		Default = 0,
		Primary,
		DateRange,
	}

	/// <summary>
	/// How the days of the month and week views show their date.
	/// </summary>
	public enum DayDisplayStyleEnum
	{
		Auto = 0,
		Full,
		Medium,
		Short,
	}

	/// <summary>
	/// How the names of the days of the week are shown.
	/// </summary>
	public enum DayOfWeekDisplayStyle
	{
		None = 0,
		AllMonths,
		FirstRow,
	}

	/// <summary>
	/// The application styling roles of the parts of the day view.
	/// </summary>
	public enum DayViewApplicationStylingRole
	{
		DayViewAllDayEventArea = 0,
		DayViewTimeSlotDescriptor,
		DayViewTimeSlotWorkingHour,
		DayViewTimeSlotNonWorkingHour,
		DayViewControlArea,
		DayViewAllDayEventAreaScrollUpArrow,
		DayViewAllDayEventAreaScrollDownArrow,
	}

	/// <summary>
	/// How the columns of the day view scroll.
	/// </summary>
	public enum DayViewColumnScrolling
	{
		Default = 0,
		None,
		ColumnsAcrossGroups,
		ColumnsAndGroupsSeparately,
		GroupScrollButtonsOnly,
		ColumnsWithinGroupsOnly,
		GroupScrollbarOnly,
	}

	/// <summary>
	/// Identifies the events of the day view.
	/// </summary>
	public enum DayViewEventIds
	{
		AfterAppointmentsMoved = 0,
		BeforeAppointmentEdited,
		AfterAppointmentEdited,
		BeforeAppointmentsMoved,
		BeforeAppointmentResized,
		AfterAppointmentResized,
		BeforeTimeSlotSelectionChanged,
		AfterTimeSlotSelectionChanged,
		BeforeAppointmentToolTipDisplayed,
		BeforeHolidayToolTipDisplayed,
		BeforeAppointmentsDeleted,
		AfterAppointmentsDeleted,
		BeforeScroll,
		AfterScroll,
		InitializeVisibleDay,
		BeforeActiveOwnerChanged,
		AfterActiveOwnerChanged,
		AfterPerformAction,
		BeforePerformAction,
		AppointmentsDragComplete,
		GestureQueryStatus,
		GestureStarting,
		GestureCompleted,
		PanGesture,
		ZoomGesture,
		RotateGesture,
		PressAndTapGesture,
		TwoFingerTapGesture,
		PressAndHoldGesture,
	}

	/// <summary>
	/// How the day view groups its columns by owner and date.
	/// </summary>
	public enum DayViewGroupingStyle
	{
		None = 0,
		OwnerWithinDate,
		DateWithinOwner,
		NoGrouping,
	}

	/// <summary>
	/// The state of a holiday whose appearance is resolved.
	/// </summary>
	public enum HolidayAppearanceResolutionContext
	{
		StartDate = 0,
		EndDate,
		Holiday,
		Name,
	}

	/// <summary>
	/// Where the memo print style starts a new page.
	/// </summary>
	public enum MemoBreakMode
	{
		NoExtraBreaks = 0,
	}

	/// <summary>
	/// The application styling roles of the parts of the multi-month view.
	/// </summary>
	public enum MonthViewMultiApplicationStylingRole
	{
		MonthViewMultiControlArea = 0,
	}

	/// <summary>
	/// The application styling roles of the parts shared by the month views.
	/// </summary>
	public enum MonthViewMultiBaseApplicationStylingRole
	{
		MonthViewMultiMonthPopup = 0,
		MonthViewMultiMonthPopupItem,
		MonthViewMultiMonthScrollButtonPrevious,
		MonthViewMultiMonthScrollButtonNext,
		MonthViewMultiMonthScrollButton,
		MonthViewMultiYearScrollButtonPrevious,
		MonthViewMultiYearScrollButtonNext,
		MonthViewMultiYearScrollButton,
	}

	/// <summary>
	/// Groups of the events of the multi-month view.
	/// </summary>
	public enum MonthViewMultiEventGroups
	{
		AllEvents = 0,
		BeforeEvents,
		AfterEvents,
	}

	/// <summary>
	/// Identifies the events of the multi-month view.
	/// </summary>
	public enum MonthViewMultiEventIds
	{
		BeforeMonthScroll = 0,
		BeforeDisplayDayToolTip,
		AfterMonthScroll,
		VisibleMonthsChanged,
		BeforeDisplayMonthPopup,
		AfterDisplayMonthPopup,
		BeforeDisplayContextMenu,
		AfterDisplayContextMenu,
		AfterPerformAction,
		BeforePerformAction,
		GestureQueryStatus,
		GestureStarting,
		GestureCompleted,
		PanGesture,
		ZoomGesture,
		RotateGesture,
		PressAndTapGesture,
		TwoFingerTapGesture,
		PressAndHoldGesture,
		AfterCloseMonthPopup,
		AfterMonthViewMultiPerformAction,
		AfterRenderElementDraw,
		AfterOpenMonthPopup,
		BeforeCloseMonthPopup,
		BeforeMonthViewMultiPerformAction,
		BeforeRenderElementDraw,
		BeforeOpenMonthPopup,
	}

	/// <summary>
	/// The kind of a scroll button of the multi-month view.
	/// </summary>
	public enum MonthViewMultiScrollButtonType
	{
		Month = 0,
		Year,
	}

	/// <summary>
	/// The application styling roles of the parts of the month view.
	/// </summary>
	public enum MonthViewSingleApplicationStylingRole
	{
		MonthViewSingleControlArea = 0,
	}

	/// <summary>
	/// How the monthly print style lays out its pages.
	/// </summary>
	public enum MonthlyLayoutStyle
	{
		FiveWeeksPerPage = 0,
	}

	/// <summary>
	/// How the recurrence dialog was closed.
	/// </summary>
	public enum RecurrenceDialogResult
	{
		Cancel = 0,
		RemoveRecurrence,
		Ok,
	}

	/// <summary>
	/// The kind of a place holder of a printed page.
	/// </summary>
	public enum SchedulePlaceHolderType
	{
		DayView = 0,
		WeekView,
		MonthViewSingle,
		MonthViewMulti,
		MonthViewMultiDateHeader,
		TimelineView,
	}

	/// <summary>
	/// Which dates are printed.
	/// </summary>
	public enum SchedulePrintRange
	{
		Selection = 0,
		Custom,
	}

	/// <summary>
	/// The print style of the schedule print document.
	/// </summary>
	public enum SchedulePrintStyle
	{
		Daily = 0,
		TriFold,
		Weekly,
		Monthly,
		Timeline,
		Yearly,
		CalendarDetails,
		Memo,
	}

	/// <summary>
	/// The kind of the value that the calendar combo refused.
	/// </summary>
	public enum CalendarComboValueType
	{
	}

	/// <summary>
	/// Which kinds of activity the month views show in their days.
	/// </summary>
	[Flags]
	public enum ActivityDisplayStyleEnum
	{
		None = 0,
		Appointments = 0x1,
		Holidays = 0x2,
		Notes = 0x4,
		All = Appointments | Holidays | Notes,
	}

	/// <summary>
	/// The kinds of item of the day view that can hold the focus.
	/// </summary>
	internal enum DayViewFocusableItem
	{
		SelectableTimeSlot = 0,
		Appointment,
		Holiday,
		VisibleDay,
	}

	/// <summary>
	/// The cached metrics of the day view that can be dirtied.
	/// </summary>
	[Flags]
	internal enum DayViewMetric
	{
		None = 0,
		HeaderHeight = 0x1,
		DayHeaderHeight = 0x2,
		AllDayEventAreaHeight = 0x4,
		TimeSlotHeight = 0x8,
		TimeSlotDescriptorWidth = 0x10,
		ListTimeSlotHeight = 0x20,
		ListCachedHeights = 0x40,
		ScrollbarAreaInfo = 0x80,
		SelectedDayArea = 0x100,
		All = HeaderHeight | DayHeaderHeight | AllDayEventAreaHeight | TimeSlotHeight | TimeSlotDescriptorWidth | ListTimeSlotHeight | ListCachedHeights | ScrollbarAreaInfo | SelectedDayArea,
	}

	/// <summary>
	/// What a change dirties in the timeline's metrics.
	/// </summary>
	internal enum DirtyMetricsContext
	{
		None = 0,
		All,
		Activity,
		AllOwnerMetrics,
		ColumnHeader,
		LogicalDay,
		OwnerHeader,
		OwnerScrollBar,
	}

	/// <summary>
	/// How the views group the activities of the owners.
	/// </summary>
	public enum GroupingStyle
	{
		Default = 0,
		None,
		Merged,
		Separate,
	}

	/// <summary>
	/// In which directions a header of the timeline can be adjusted (resized) by the user.
	/// </summary>
	internal enum HeaderAdjustmentSupport
	{
		None = 0,
		LeftRight,
		UpDown,
	}

	/// <summary>
	/// The order in which the multi-month view lays out its months.
	/// </summary>
	public enum MonthOrientation
	{
		AcrossThenDown = 0,
		DownThenAcross,
	}

	/// <summary>
	/// Whether the views show the owners in columns of their own or merged into one.
	/// </summary>
	public enum OwnerDisplayStyle
	{
		Separate = 0,
		Merged,
	}

	/// <summary>
	/// How the user moves among the owners that do not fit in a view.
	/// </summary>
	public enum OwnerNavigationStyle
	{
		None = 0,
		ScrollButtons,
		DropDown,
		DropDownAndScrollbar,
	}

	/// <summary>
	/// How the multi-month view sizes itself.
	/// </summary>
	public enum ResizeMode
	{
		BaseOnControlSize = 0,
		SizeToCalendar,
		UseMonthDimensions,
	}

	/// <summary>
	/// The appearances of the timeline control that its appearance manager merges.
	/// </summary>
	public enum TimelineAppearance
	{
		Main = 0,
		DateTimeIntervalColumnHeader,
		TimeSlotWorkingHour,
		TimeSlotNonWorkingHour,
	}

	/// <summary>
	/// The slots of the timeline view's own appearance holders.
	/// </summary>
	internal enum TimelineAppearanceIndex
	{
		Appearance = 0,
		ColumnHeader,
		OwnerHeader,
		ActiveOwnerHeader,
		WorkingHour,
		NonWorkingHour,
		SelectedDateTimeRange,
		Count,
	}

	/// <summary>
	/// The appearances of the timeline view that it gets and sets by slot.
	/// </summary>
	internal enum TimelineViewAppearanceIndex
	{
		ColumnHeader = 0,
		OwnerHeader,
	}

	/// <summary>
	/// How the multi-month view captions the days of the week.
	/// </summary>
	public enum DayOfWeekCaptionStyle
	{
		ShortDescription = 0,
		LongDescription,
		FirstLetter,
	}

	/// <summary>
	/// What the days of the multi-month view show.
	/// </summary>
	public enum DayDisplayStyle
	{
		DayNumber = 0,
		Image,
	}

	/// <summary>
	/// Where the Tab key moves the focus from a view.
	/// </summary>
	public enum TabNavigation
	{
		Default = 0,
		NextControl,
		NextActivity,
		NextControlOnLastActivity,
	}

	/// <summary>
	/// The events of the calendar combo.
	/// </summary>
	public enum CalendarComboEventIds
	{
		ValueChanged = 0,
		BeforeDropDown,
		AfterDropDown,
	}
}

namespace Infragistics.Win.UltraWinSchedule.TimelineView.Section508
{
	/// <summary>
	/// The kind of element that accessibility navigation of the timeline view moves to.
	/// </summary>
	public enum NavigationTargetType
	{
		Owner = 0,
		Interval,
	}
}

namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
	/// <summary>
	/// The user actions of the timeline view that it notifies about.
	/// </summary>
	public enum TimelineViewUINotification
	{
		Scroll = 0,
		ColumnResizing,
		ColumnResized,
		ColumnAutoSizing,
		ColumnAutoSized,
		RowResizing,
		RowResized,
		KeyActionPerforming,
		KeyActionPerformed,
	}

	/// <summary>
	/// The phase of the resizing of an element of the timeline view.
	/// </summary>
	public enum TimelineViewAdjustableElementResizingPhase
	{
		None = 0,
		Beginning,
		Continuing,
		Canceling,
		Ending,
	}
}

namespace Infragistics.Win.UltraWinSchedule.WeekView
{
	/// <summary>
	/// States of the week view.
	/// </summary>
	[Flags]
	public enum UltraWeekViewState
	{
		ActiveDay = 0x1,
		IsInEditMode = 0x2,
		Day = 0x4,
		Activity = 0x8,
		FirstDayInWeek = 0x10,
		LastDayInWeek = 0x20,
		TopHalfOfRow = 0x40,
		BottomHalfOfRow = 0x80,
		AppointmentsSelected = 0x100,
		NoActivitiesSelected = 0x200,
		AutoAppointmentDialog = 0x400,
		ActivityLocked = 0x800,
		NextDayInMinMaxRange = 0x1000,
		PreviousDayInMinMaxRange = 0x2000,
		AppointmentInEditMode = 0x4000,
		NoteInEditMode = 0x8000,
		ActivityInEditMode = 0x10000,
		NextDayIsInMinMaxRange = 0x20000,
		PreviousDayIsInMinMaxRange = 0x40000,
		DayFirst = 0x80000,
		None = 0x100000,
		ActivityIsLocked = 0x200000,
		PivotItemIsDay = 0x400000,
		PivotItemIsActivity = 0x800000,
		SelectedAppointments = 0x1000000,
		AutoAppointmentDialogEnabled = 0x2000000,
		NoSelectedActivities = 0x4000000,
		DayLast = 0x8000000,
	}

	/// <summary>
	/// The actions the week view performs.
	/// </summary>
	public enum UltraWeekViewAction
	{
		NextDay = 0,
		PreviousDay,
		DayToTheLeft,
		DayToTheRight,
		FirstDayInWeek,
		LastDayInWeek,
		ToggleDaySelection,
		ScrollDownByLargeChange,
		ScrollUpByLargeChange,
		NextActivityByTab,
		PreviousActivityByTab,
		EnterEditMode,
		ExitEditModeAndSaveChanges,
		ExitEditModeAndCancelChanges,
		RemoveSelectedActivities,
		DisplayAppointmentDialog,
		AddNewAppointment,
	}
}


namespace Infragistics.Win.UltraWinSchedule.Timeline
{
	/// <summary>
	/// What a time slot of the timeline stands for when its appearance is resolved: a time of a
	/// day (working or not), a whole day (a work day or not), or a week, month or year.
	/// </summary>
	public enum TimeSlotAppearanceResolutionContext
	{
		/// <summary>
		/// None of the others.
		/// </summary>
		None = 0,

		/// <summary>
		/// A time slot in the working hours.
		/// </summary>
		TimeSlotWorkingHour,

		/// <summary>
		/// A time slot outside the working hours.
		/// </summary>
		TimeSlotNonWorkingHour,

		/// <summary>
		/// A whole day that is a work day.
		/// </summary>
		WorkDay,

		/// <summary>
		/// A whole day that is not a work day.
		/// </summary>
		NonWorkDay,

		/// <summary>
		/// A week.
		/// </summary>
		Week,

		/// <summary>
		/// A month.
		/// </summary>
		Month,

		/// <summary>
		/// A year.
		/// </summary>
		Year,

		/// <summary>
		/// The time intervals' name for <see cref="TimeSlotWorkingHour"/>.
		/// </summary>
		WorkingTime = TimeSlotWorkingHour,

		/// <summary>
		/// The time intervals' name for <see cref="TimeSlotNonWorkingHour"/>.
		/// </summary>
		NonWorkingTime = TimeSlotNonWorkingHour,

		/// <summary>
		/// The date intervals' name for <see cref="WorkDay"/>.
		/// </summary>
		Work = WorkDay,

		/// <summary>
		/// The date intervals' name for <see cref="NonWorkDay"/>.
		/// </summary>
		Nonwork = NonWorkDay,
	}
}
