/*
 * Defines two enums for the calendar combo: the actions it can perform, numbered from zero upward,
 * and its states as single-bit flags meant to be combined.
 */
using System;

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
	/// <summary>
	/// Actions that can be performed by the calendar combo.
	/// </summary>
	public enum CalendarComboAction
	{
		/// <summary>
		/// DropDown is fixed at zero and each later action takes the next integer, so inserting a
		/// member mid-list renumbers every action after it.
		/// </summary>
		DropDown = 0,
		CloseUp,
		CancelCloseUp,
		ToggleDropDown,
		SpinUp,
		SpinDown,
		UpdateValue,
		FirstVisibleDayOfWeek,
		LastVisibleDayOfWeek,
		FirstVisibleDayOfWeekKeepSelection,
		LastVisibleDayOfWeekKeepSelection,
		SameDayInPreviousWeek,
		SameDayInNextWeek,
		SameDayInPreviousWeekKeepSelection,
		SameDayInNextWeekKeepSelection,
		FirstDayOfMonth,
		LastDayOfMonth,
		FirstDayOfMonthKeepSelection,
		LastDayOfMonthKeepSelection,
		PreviousDay,
		NextDay,
		PreviousDayKeepSelection,
		NextDayKeepSelection,
		ScrollPrevious,
		ScrollNext,
		FirstVisibleDay,
		LastVisibleDay,
		FirstVisibleDayKeepSelection,
		LastVisibleDayKeepSelection,
		PreviousControl,
		NextControl,
		SameDayInPreviousMonth,
		SameDayInNextMonth,
		SameDayInPreviousMonthKeepSelection,
		SameDayInNextMonthKeepSelection,
		ToggleDaySelection,
		CloseMonthPopup,
	}

	/// <summary>
	/// States of the calendar combo.
	/// </summary>
	[Flags]
	public enum CalendarComboState
	{
		/// <summary>
		/// Each state is a distinct power of two, so a combined value of 9 means ActiveDay with
		/// DroppedDown.
		/// </summary>
		ActiveDay = 1,
		VisibleMonths = 2,
		MonthPopupDisplayed = 4,
		DroppedDown = 8,
		EditReadOnly = 16,
		AutoCloseUp = 32,
		ActiveDayIsFirstVisibleDayInMonth = 64,
		ActiveDayIsLastVisibleDayInMonth = 128,
	}
}
