using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Specifies the units of a time interval.
	/// </summary>
	[Infragistics.InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
	public enum TimeIntervalUnits
	{
		/// <summary>
		/// Each value is the length of one unit in minutes, so an interval times its unit gives
		/// minutes: 2 Hours is 2 * 60 = 120.
		/// </summary>
		Minutes = 1,
		Hours = 60,
	}

	/// <summary>
	/// Specifies the visibility of the activity scroll buttons.
	/// </summary>
	public enum TimelineViewActivityScrollButtonVisibility
	{
		Show = 0,
		Hide,
	}

	/// <summary>
	/// Specifies when activity tooltips are displayed.
	/// </summary>
	[Infragistics.InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
	public enum TimelineViewActivityToolTipVisibility
	{
		Default = 0,
		Never,
		OnlyWhenNeeded,
		Always,
	}

	/// <summary>
	/// Application styling roles of the timeline view.
	/// </summary>
	internal enum TimelineViewApplicationStylingRole
	{
		/// <summary>
		/// Numbering starts at 26 and runs consecutively, so each role's value depends on its
		/// position after the base.
		/// </summary>
		TimelineViewTimeSlotBase = 26,
		TimelineViewTimeSlotWorkingHour,
		TimelineViewTimeSlotNonWorkingHour,
		TimelineViewColumnHeaderBase,
		TimelineViewColumnHeaderMinutes,
		TimelineViewColumnHeaderHours,
		TimelineViewColumnHeaderDays,
		TimelineViewColumnHeaderWeeks,
		TimelineViewColumnHeaderMonths,
		TimelineViewColumnHeaderYears,
		TimelineViewColumnHeaderPrimaryInterval,
		TimelineViewColumnHeaderDateNavigationButton,
		TimelineViewDateTimeIntervalLabel,
		TimelineViewActivityScrollButtonBase,
		TimelineViewActivityScrollButtonUp,
		TimelineViewActivityScrollButtonDown,
		TimelineViewControlArea,
	}

	/// <summary>
	/// Specifies how appointments can be dragged.
	/// </summary>
	public enum TimelineViewAppointmentDragMode
	{
		Default = 0,
		NotAllowed,
		WithinSameOwner,
		AcrossOwners,
	}

	/// <summary>
	/// Specifies which appointment times are displayed.
	/// </summary>
	public enum TimelineViewAppointmentTimeVisibility
	{
		None = 0,
		StartDateTime,
		EndDateTime,
		BothSeparate,
		BothOnLeft,
		BothOnRight,
	}

	/// <summary>
	/// Specifies which appointments are displayed.
	/// </summary>
	[Infragistics.InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
	public enum TimelineViewAppointmentVisibility
	{
		Default = 0,
		Hide,
		HideAllDayEvents,
		Show,
	}

	/// <summary>
	/// Specifies the visibility of the bar color indicator.
	/// </summary>
	public enum TimelineViewBarColorIndicatorVisibility
	{
		Hide = 0,
		ShowOnTop,
	}

	/// <summary>
	/// Specifies how columns are auto-sized.
	/// </summary>
	[Flags]
	[Infragistics.InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
	public enum TimelineViewColumnAutoSizing
	{
		/// <summary>
		/// A flags enum with None at zero; the two sizing options are separate bits that can be
		/// combined.
		/// </summary>
		None = 0,
		PrimaryIntervalOnly = 1,
		AllVisibleIntervals = 2,
	}

	/// <summary>
	/// Specifies the visibility of the column scrollbar.
	/// </summary>
	[Infragistics.InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
	public enum TimelineViewColumnScrollBarVisibility
	{
		Show = 0,
		Hide,
	}

	/// <summary>
	/// Specifies how columns can be resized.
	/// </summary>
	[Flags]
	[Infragistics.InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
	public enum TimelineViewColumnSizing
	{
		/// <summary>
		/// HeaderOrColumn is 3, the bitwise union of Header (1) and Column (2), and must change if
		/// either does.
		/// </summary>
		None = 0,
		Header = 1,
		Column = 2,
		HeaderOrColumn = 3,
	}

	/// <summary>
	/// Specifies the action of the date navigation buttons.
	/// </summary>
	[Infragistics.InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
	public enum TimelineViewDateNavigationButtonAction
	{
		Default = 0,
		None,
		ScrollByInterval,
		ScrollByPage,
	}

	/// <summary>
	/// Specifies where the date navigation buttons are displayed.
	/// </summary>
	[Infragistics.InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
	public enum TimelineViewDateNavigationButtonVisibility
	{
		Default = 0,
		Hide,
		ShowOnFirstAndLastHeader,
		ShowOnAllHeaders,
	}

	/// <summary>
	/// Specifies which date-time continuation indicators are displayed.
	/// </summary>
	[Flags]
	public enum TimelineViewDateTimeContinuationIndicatorVisibility
	{
		/// <summary>
		/// Both is 3, the union of From (1) and To (2), so a test for either bit succeeds on Both.
		/// </summary>
		None = 0,
		From = 1,
		To = 2,
		Both = 3,
	}

	/// <summary>
	/// Event groups of the timeline view.
	/// </summary>
	public enum TimelineViewEventGroups
	{
		AllEvents = 0,
		BeforeEvents,
		AfterEvents,
	}

	/// <summary>
	/// Event identifiers of the timeline view.
	/// </summary>
	public enum TimelineViewEventIds
	{
		/// <summary>
		/// Ids are zero-based and positional; LastEventId must keep naming the final member so the
		/// count LastEventId + 1 covers every event, 30 now.
		/// </summary>
		SelectedDateTimeRangeChanging = 0,
		SelectedDateTimeRangeChanged,
		AppointmentToolTipDisplaying,
		HolidayToolTipDisplaying,
		ColumnHeaderInitializing,
		DateNavigationButtonClicked,
		ActiveOwnerChanging,
		ActiveOwnerChanged,
		PrimaryIntervalChanged,
		ColumnHeaderToolTipDisplaying,
		OwnerHeaderToolTipDisplaying,
		DateTimeIntervalLabelToolTipDisplaying,
		ActivityScrollButtonToolTipDisplaying,
		ActivityScrollButtonClicked,
		AppointmentEnteringEditMode,
		AppointmentEditModeEntered,
		AppointmentExitingEditMode,
		AppointmentEditModeExited,
		SelectedAppointmentsDeleting,
		SelectedAppointmentsDeleted,
		VisibleDateTimeRangeChanged,
		GestureQueryStatus,
		GestureStarting,
		PanGesture,
		ZoomGesture,
		RotateGesture,
		PressAndTapGesture,
		TwoFingerTapGesture,
		PressAndHoldGesture,
		GestureCompleted,
		/// <summary>
		/// Aliases GestureCompleted rather than adding a value, so it does not widen the range.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		LastEventId = GestureCompleted,
	}

	/// <summary>
	/// Specifies the format style of the header text.
	/// </summary>
	public enum TimelineViewHeaderTextFormatStyle
	{
		Default = 0,
		RangeStart,
		FullRange,
		FullRangeAdjusted,
		Short,
	}

	/// <summary>
	/// Specifies how holidays are displayed.
	/// </summary>
	[Infragistics.InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
	public enum TimelineViewHolidayVisibility
	{
		Hide = 0,
		ShowForUnassignedOwner,
		ShowForAllOwners,
	}

	/// <summary>
	/// Specifies how owners are grouped.
	/// </summary>
	[Infragistics.InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
	public enum TimelineViewOwnerGroupingStyle
	{
		Default = 0,
		Separate,
		Merged,
	}

	/// <summary>
	/// Specifies the visibility of the owner scrollbar.
	/// </summary>
	[Infragistics.InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
	public enum TimelineViewOwnerScrollBarVisibility
	{
		ShowOnlyWhenNeeded = 0,
		ShowAlways,
		Hide,
	}

	/// <summary>
	/// Specifies how owners can be resized.
	/// </summary>
	[Flags]
	[Infragistics.InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
	public enum TimelineViewOwnerSizing
	{
		/// <summary>
		/// HeaderOrRow is 3, the union of Header (1) and Row (2).
		/// </summary>
		None = 0,
		Header = 1,
		Row = 2,
		HeaderOrRow = 3,
	}

	/// <summary>
	/// Property identifiers of the timeline view.
	/// </summary>
	public enum TimelineViewPropertyIds
	{
		/// <summary>
		/// Positional after None = 0; a member inserted in the middle renumbers every property
		/// after it.
		/// </summary>
		None = 0,
		HeaderTextFormat,
		HeaderTextFormatStyle,
		HeaderAppearance,
		HeaderHotTrackingAppearance,
		LabelAppearance,
		DateNavigationButtonAppearance,
		HeaderTextOrientation,
		Visible,
		Interval,
		LabelText,
		LabelToolTipText,
		DateNavigationButtonVisibility,
		DateNavigationButtonAction,
		IntervalUnits,
		TimeZone,
		SynchronizingDate,
		DateTimeIntervalsCollection,
		SelectedDateTimeRange,
		Appearance,
		ActivityHeight,
		AppointmentToolTipVisibility,
		AppointmentVisibility,
		ColumnHeaderAppearance,
		ColumnHeaderImageSize,
		ColumnHeaderImageVisible,
		ColumnScrollBarVisibility,
		ColumnAutoSizing,
		ColumnSizing,
		ColumnWidth,
		HolidayToolTipVisibility,
		HolidayVisibility,
		OwnerGroupingStyle,
		OwnerHeaderAppearance,
		ActiveOwnerHeaderAppearance,
		OwnerHeaderImageSize,
		OwnerHeaderImageVisible,
		OwnerHeadersVisible,
		OwnerHeaderTextOrientation,
		MaximumOwnersInView,
		MinimumRowResizeHeight,
		MinimumActivityDuration,
		MinimumColumnResizeWidth,
		OwnerScrollBarVisibility,
		OwnerSizing,
		PrimaryInterval,
		AdditionalIntervals,
		NonWorkingHourAppearance,
		WorkingHourAppearance,
		SelectedDateTimeRangeAppearance,
		DateTimeRange,
		SmallChange,
		LargeChange,
		HorizontalScrollSettings,
		SynchronizeWithActiveDay,
		BarColorIndicatorVisibility,
		ReminderIndicatorVisibility,
		RecurrenceIndicatorVisibility,
		DateTimeContinuationIndicatorVisibility,
		TimeVisibility,
		DisplayAppearanceImage,
		DisplaySubject,
		DisplayLocation,
		AppointmentDisplaySettings,
		AlignActivityWithPrimaryInterval,
		BarColorIndicatorHeight,
		ActivityScrollButtonVisibility,
		AutoAppointmentCreate,
		AutoAppointmentDialog,
		AllowAppointmentResize,
		AppointmentDragMode,
		MinimumAppointmentResizeDuration,
		/// <summary>
		/// Hidden from the designer and IntelliSense; it sits mid-list, so removing it would
		/// renumber the later scroll-change ids.
		/// </summary>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		DateTimeInterval_InitializeFrom,
		SmallChangeMonth,
		LargeChangeMonth,
		SmallChangeYear,
		LargeChangeYear,
	}

	/// <summary>
	/// Specifies where the recurrence indicator is displayed.
	/// </summary>
	public enum TimelineViewRecurrenceIndicatorVisibility
	{
		None = 0,
		Left,
		Right,
	}

	/// <summary>
	/// Specifies where the reminder indicator is displayed.
	/// </summary>
	public enum TimelineViewReminderIndicatorVisibility
	{
		None = 0,
		Left,
		Right,
	}

	/// <summary>
	/// Actions that can be performed by the timeline view.
	/// </summary>
	[Infragistics.InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
	public enum UltraTimelineViewAction
	{
		/// <summary>
		/// NoOp is zero so a default value performs no action.
		/// </summary>
		NoOp = 0,
		SelectDateTimeRangeNext,
		SelectDateTimeRangePrevious,
		SelectDateTimeRangeFirst,
		SelectDateTimeRangeLast,
		ExtendSelectedDateTimeRangeForward,
		ExtendSelectedDateTimeRangeBackward,
		PageUp,
		PageDown,
		PageLeft,
		PageRight,
		FirstVisibleOwner,
		LastVisibleOwner,
		PreviousVisibleOwner,
		NextVisibleOwner,
		ClearSelectedDateTimeRange,
		ScrollToNextDay,
		ScrollToBeginningOfCurrentDay,
		ScrollToPreviousDay,
		ScrollToNextMonth,
		ScrollToBeginningOfCurrentMonth,
		ScrollToPreviousMonth,
		ScrollToNextYear,
		ScrollToBeginningOfCurrentYear,
		ScrollToPreviousYear,
		AutoCreateAppointment,
		EnterEditMode,
		ExitEditModeSave,
		ExitEditModeCancel,
		DeleteSelectedAppointments,
		SelectDateTimeRangeNextFromActivity,
		SelectDateTimeRangePreviousFromActivity,
		SelectNextActivity,
		SelectPreviousActivity,
		SelectFirstActivity,
		SelectLastActivity,
		ScrollHorizontalForward,
		ScrollHorizontalBackward,
		ScrollVerticalDown,
		ScrollVerticalUp,
		LaunchAppointmentDialog,
	}

	/// <summary>
	/// States of the timeline view.
	/// </summary>
	[Flags]
	[Infragistics.InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
	public enum UltraTimelineViewState
	{
		/// <summary>
		/// Each state is a distinct power of two so states can be combined and tested with bitwise
		/// AND; a new state needs the next free bit, 32768.
		/// </summary>
		None = 0,
		AppointmentEditing = 1,
		ActiveOwner = 2,
		ActivitySelected = 4,
		DateTimeRangeSelected = 8,
		MultipleOwners = 16,
		NonVisibleOwners = 32,
		AutoAppointmentCreate = 64,
		SingleAppointmentSelected = 128,
		OnlyAppointmentsSelected = 256,
		AppointmentResizing = 512,
		ActiveOwnerLocked = 1024,
		FirstVisibleActivitySelected = 2048,
		TabKeyNavigatesPrevious = 4096,
		TabKeyNavigatesNext = 8192,
		AutoAppointmentDialog = 16384,
	}
}
