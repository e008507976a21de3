using System;

namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
	/// <summary>
	/// Actions that can be performed by the multi month view.
	/// </summary>
	public enum MonthViewMultiAction
	{
		/// <summary>
		/// Zero-based and positional, with names matching the calendar combo's navigation actions.
		/// </summary>
		FirstVisibleDayOfWeek = 0,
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
	/// States of the multi month view.
	/// </summary>
	[Flags]
	public enum MonthViewMultiState
	{
		/// <summary>
		/// No state; the key action mappings use it for "no state required" and "no state disallowed".
		/// </summary>
		None = 0,

		/// <summary>
		/// Flags start at 1; the three states are separate bits that can be combined.
		/// </summary>
		ActiveDay = 1,
		VisibleMonths = 2,
		MonthPopupDisplayed = 4,
	}
}
