using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Specifies how times are displayed.
	/// </summary>
	public enum TimeDisplayStyleEnum
	{
		Time12Hour = 0,
		Time24Hour,
		Clock,
		None,
		UseSystemSetting,
	}

	internal delegate void TimeElapsedEventHandler(object sender, TimeElapsedEventArgs e);

	/// <summary>
	/// Specifies the resolution of a time scale.
	/// </summary>
	public enum TimeScaleResolution
	{
		Undefined = 0,
		Minute,
		Hour,
		Day,
		Week,
		Month,
		Year,
	}

	/// <summary>
	/// Specifies how time slot descriptor labels are displayed.
	/// </summary>
	public enum TimeSlotDescriptorLabelStyle
	{
		Default = 0,
		HourOnly,
		EveryTimeSlot,
		Alternating,
	}

	/// <summary>
	/// Specifies the length of a time slot.
	/// </summary>
	public enum TimeSlotInterval
	{
		/// <summary>
		/// Each value equals the slot length in minutes, so it can be cast straight to a minute
		/// count; above 20 only multiples of five are defined.
		/// </summary>
		OneMinute = 1,
		TwoMinutes = 2,
		ThreeMinutes = 3,
		FourMinutes = 4,
		FiveMinutes = 5,
		SixMinutes = 6,
		SevenMinutes = 7,
		EightMinutes = 8,
		NineMinutes = 9,
		TenMinutes = 10,
		ElevenMinutes = 11,
		TwelveMinutes = 12,
		ThirteenMinutes = 13,
		ForteenMinutes = 14,
		FifteenMinutes = 15,
		SixteenMinutes = 16,
		SeventeenMinutes = 17,
		EighteenMinutes = 18,
		NineteenMinutes = 19,
		TwentyMinutes = 20,
		TwentyFiveMinutes = 25,
		ThirtyMinutes = 30,
		ThirtyFiveMinutes = 35,
		FortyMinutes = 40,
		FortyFiveMinutes = 45,
		FiftyMinutes = 50,
		FiftyFiveMinutes = 55,
		SixtyMinutes = 60,
	}

	/// <summary>
	/// Specifies which activity is shown in tooltips.
	/// </summary>
	[Flags]
	public enum TipStyleActivity
	{
		/// <summary>
		/// All is -1, every bit set, so it also covers bits no named member uses.
		/// </summary>
		None = 0,
		Appointments = 1,
		Notes = 2,
		Holidays = 4,
		All = -1,
		/// <summary>
		/// Reserved is -4, every bit except Appointments (1) and Notes (2).
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		Reserved = -4,
	}

	/// <summary>
	/// Specifies which information is shown in day tooltips.
	/// </summary>
	[Flags]
	public enum TipStyleDay
	{
		/// <summary>
		/// The combined members are unions of the single bits: AllActivity is 7 = 1 | 2 | 4.
		/// </summary>
		None = 0,
		Appointments = 1,
		Holidays = 2,
		AppointmentsAndHolidays = 3,
		Notes = 4,
		NotesAndAppointments = 5,
		NotesAndHolidays = 6,
		AllActivity = 7,
		Custom = 8,
		/// <summary>
		/// All is -1 and so includes Custom (8) as well as AllActivity.
		/// </summary>
		All = -1,
		/// <summary>
		/// Reserved is -16, every bit above Custom.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		Reserved = -16,
	}

	/// <summary>
	/// Delegate used to request a tooltip text.
	/// </summary>
	public delegate string ToolTipRequest(decimal sps_ID);

	/// <summary>
	/// Specifies the page layout of a tri-fold print.
	/// </summary>
	public enum TriFoldLayoutStyle
	{
		PagePerDate = 0,
		PagePerOwner,
	}

	/// <summary>
	/// Specifies the content of a tri-fold section.
	/// </summary>
	public enum TriFoldSectionStyle
	{
		Daily = 0,
		Weekly,
		Monthly,
		Yearly,
		BlankNotesArea,
		LinedNotesArea,
		CalendarInfoNotesArea,
	}

	/// <summary>
	/// Actions that can be performed by the day view.
	/// </summary>
	public enum UltraDayViewAction
	{
		/// <summary>
		/// Starts at 1, so zero is not a defined action.
		/// </summary>
		NextTimeSlot = 1,
		PreviousTimeSlot,
		SameTimeSlotNextDay,
		SameTimeSlotPreviousDay,
		FirstWorkingHourTimeSlot,
		LastWorkingHourTimeSlot,
		PageUp,
		PageDown,
		NextVisibleDay,
		PreviousVisibleDay,
		DeleteSelectedAppointments,
		EndCurrentEditSaveChanges,
		EndCurrentEditDiscardChanges,
		EnterEditMode,
		NextColumn,
		PreviousColumn,
		SameTimeSlotNextColumn,
		SameTimeSlotPreviousColumn,
		CreateAppointmentAndEnterEditMode,
		SameTimeSlotsNextDayForSelectedAppointments,
		SameTimeSlotsPreviousDayForSelectedAppointments,
		PreviousTimeSlotForFirstSelectedAppointment,
		NextTimeSlotForLastSelectedAppointment,
		ScrollAllDayEventAreaUp,
		ScrollAllDayEventAreaDown,
		OpenAppointmentDialog,
		SelectNextActivity,
		SelectPreviousActivity,
	}

	/// <summary>
	/// States of the day view.
	/// </summary>
	[Flags]
	public enum UltraDayViewState
	{
		AppointmentInEdit = 1,
		TimeSlotSelected = 2,
		SelectingTimeSlots = 4,
		DraggingAppointments = 8,
		ResizingAppointment = 16,
		VisibleDaySelected = 32,
		AppointmentsSelected = 64,
		NextDayIsInMinMaxRange = 128,
		PreviousDayIsInMinMaxRange = 256,
		Grouping = 512,
		/// <summary>
		/// The values from here on are powers of two, and each member has a bit of its own, so a
		/// test on one state matches no other.
		/// </summary>
		ActiveOwnerLocked = 1024,
		AutoAppointmentCreate = 2048,
		CanScrollAllDayEventAreaUp = 4096,
		CanScrollAllDayEventAreaDown = 8192,
		AutoAppointmentDialog = 65536,
		CanSelectNextActivityByTabKey = 131072,
		CanSelectPreviousActivityByTabKey = 16384,
		TabKeyExitsEditMode = 32768,
	}

	/// <summary>
	/// Event groups of the single month view.
	/// </summary>
	public enum UltraMonthViewSingleEventGroups
	{
		/// <summary>
		/// Zero-based and positional, matching the timeline view's event group layout.
		/// </summary>
		AllEvents = 0,
		BeforeEvents,
		AfterEvents,
	}

	/// <summary>
	/// Event identifiers of the single month view.
	/// </summary>
	public enum UltraMonthViewSingleEventIds
	{
		/// <summary>
		/// LastEventId aliases the final member, so LastEventId + 1 is the event count, 27 now.
		/// </summary>
		DayOfWeekHeaderClicked = 0,
		BeforeAppointmentEdit,
		BeforeNoteEdit,
		BeforeScroll,
		AfterDayOfWeekSelected,
		AfterWeekSelected,
		AfterAppointmentEdit,
		AfterNoteEdit,
		AfterScroll,
		MoreActivityIndicatorClicked,
		BeforeActivitiesDeleted,
		AfterActivitiesDeleted,
		BeforeActiveOwnerChanged,
		AfterActiveOwnerChanged,
		BeforePerformAction,
		AfterPerformAction,
		ActivitiesDragComplete,
		WeekHeaderClicked,
		GestureQueryStatus,
		GestureStarting,
		PanGesture,
		ZoomGesture,
		RotateGesture,
		PressAndTapGesture,
		TwoFingerTapGesture,
		PressAndHoldGesture,
		GestureCompleted,
		LastEventId = GestureCompleted,
	}

	public delegate void ValidateAppointmentEventHandler(object sender, ValidateAppointmentEventArgs e);

	public delegate void ValidateAppointmentRecurrenceEventHandler(object sender, ValidateAppointmentRecurrenceEventArgs e);

	public delegate void ValidationErrorEventHandler(object sender, DateValidationErrorEventArgs e);

	/// <summary>
	/// Specifies the visual style of the controls.
	/// </summary>
	public enum ViewStyle
	{
		Default = 0,
		Office2003,
		VisualStudio2005,
		Standard,
		Office2007,
	}

	public delegate void VisibleDateTimeRangeChangedHandler(object sender, VisibleDateTimeRangeChangedEventArgs e);

	/// <summary>
	/// Specifies why the visible date-time range changed.
	/// </summary>
	public enum VisibleDateTimeRangeChangedReason
	{
		/// <summary>
		/// None is hidden from the designer and marks no change.
		/// </summary>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		None = 0,
		ScrollPosition,
		ColumnWidth,
	}

	/// <summary>
	/// Specifies which days of a week are displayed.
	/// </summary>
	internal enum WeekDisplayMode
	{
		AllVisibleDays = 0,
		FirstHalf,
		SecondHalf,
	}

	public delegate void WeekHeaderClickedEventHandler(object sender, WeekHeaderClickedEventArgs e);

	/// <summary>
	/// Specifies what the week header displays.
	/// </summary>
	public enum WeekHeaderDisplayStyle
	{
		Default = 0,
		None,
		WeekNumber,
		DateRange,
	}

	/// <summary>
	/// Application styling roles of the week view.
	/// </summary>
	internal enum WeekViewApplicationStylingRole
	{
		/// <summary>
		/// Starts at 26, the same base as the timeline view's styling roles.
		/// </summary>
		WeekViewControlArea = 26,
	}

	/// <summary>
	/// Specifies how weekend days are displayed.
	/// </summary>
	public enum WeekendDisplayStyleEnum
	{
		Default = 0,
		Full,
		Compressed,
	}

	/// <summary>
	/// Specifies the view used for a weekly print layout.
	/// </summary>
	public enum WeeklyLayoutStyle
	{
		DayView = 0,
		WeekView,
		MonthView,
	}

	/// <summary>
	/// Specifies when the year is displayed.
	/// </summary>
	public enum YearDisplayStyleEnum
	{
		FirstDayOfYear = 0,
		FirstDayOfMonth,
		Never,
	}

	/// <summary>
	/// The months of the year.
	/// </summary>
	public enum YearMonthEnum
	{
		/// <summary>
		/// Values match calendar month numbers, so January is 1 and December is 12, and casting to
		/// and from a month number needs no offset.
		/// </summary>
		January = 1,
		February,
		March,
		April,
		May,
		June,
		July,
		August,
		September,
		October,
		November,
		December,
	}
}
