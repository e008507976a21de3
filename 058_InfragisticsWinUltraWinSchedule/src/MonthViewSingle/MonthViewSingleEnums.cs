using System;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// Actions that can be performed by the single month view.
	/// </summary>
	public enum UltraMonthViewSingleAction
	{
		/// <summary>
		/// Starts at 1, so zero is not a defined action.
		/// </summary>
		NextDay = 1,
		PreviousDay,
		SameDayOfWeekInNextWeek,
		SameDayOfWeekInPreviousWeek,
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
	/// States of the single month view.
	/// </summary>
	[Flags]
	public enum UltraMonthViewSingleState
	{
		/// <summary>
		/// No state; the key action mappings use it for "no state required" and "no state disallowed".
		/// </summary>
		None = 0,

		/// <summary>
		/// Each state is a distinct power of two, running without gaps up to 65536, so a new state
		/// needs 131072.
		/// </summary>
		Day = 1,
		DayFirst = 2,
		DayLast = 4,
		ActivityInEditMode = 8,
		PivotItemIsActivity = 16,
		PivotItemIsDay = 32,
		DayIsCompressedSaturday = 64,
		DayIsCompressedSunday = 128,
		SelectedAppointments = 256,
		NoSelectedActivities = 512,
		AutoAppointmentDialogEnabled = 1024,
		DayFirstInWeek = 2048,
		ActivityIsLocked = 4096,
		NextDayIsInMinMaxRange = 8192,
		PreviousDayIsInMinMaxRange = 16384,
		AppointmentInEditMode = 32768,
		NoteInEditMode = 65536,
	}
}
