using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Handles the AfterActiveDayChanged events.
	/// </summary>
	public delegate void AfterActiveDayChangedEventHandler( object sender, AfterActiveDayChangedEventArgs e );

	/// <summary>
	/// Handles the AfterActiveOwnerChanged events.
	/// </summary>
	public delegate void AfterActiveOwnerChangedEventHandler( object sender, AfterActiveOwnerChangedEventArgs e );

	/// <summary>
	/// Handles the AfterAppointmentEdited events.
	/// </summary>
	public delegate void AfterAppointmentEditedEventHandler( object sender, AppointmentEventArgs e );

	/// <summary>
	/// Handles the AfterAppointmentResized events.
	/// </summary>
	public delegate void AfterAppointmentResizedEventHandler( object sender, AppointmentEventArgs e );

	/// <summary>
	/// Handles the AfterAppointmentsDeleted events.
	/// </summary>
	public delegate void AfterAppointmentsDeletedEventHandler( object sender, System.EventArgs e );

	/// <summary>
	/// Handles the AfterAppointmentsMoved events.
	/// </summary>
	public delegate void AfterAppointmentsMovedEventHandler( object sender, AfterAppointmentsMovedEventArgs e );

	/// <summary>
	/// Handles the AfterDayViewPerformAction events.
	/// </summary>
	public delegate void AfterDayViewPerformActionEventHandler( object sender, AfterDayViewPerformActionEventArgs e );

	/// <summary>
	/// Handles the AfterDayViewScroll events.
	/// </summary>
	public delegate void AfterDayViewScrollEventHandler( object sender, AfterDayViewScrollEventArgs e );

	/// <summary>
	/// Handles the AfterDisplayMonthPopup events.
	/// </summary>
	public delegate void AfterDisplayMonthPopupEventHandler( object sender, AfterDisplayMonthPopupEventArgs e );

	/// <summary>
	/// Handles the AfterMonthViewMultiPerformAction events.
	/// </summary>
	public delegate void AfterMonthViewMultiPerformActionEventHandler( object sender, AfterMonthViewMultiPerformActionEventArgs e );

	/// <summary>
	/// Handles the AfterRecurringAppointmentDeleted events.
	/// </summary>
	public delegate void AfterRecurringAppointmentDeletedEventHandler( object sender, AfterRecurringAppointmentDeletedEventArgs e );

	/// <summary>
	/// Handles the AfterTimeSlotSelectionChanged events.
	/// </summary>
	public delegate void AfterTimeSlotSelectionChangedEventHandler( object sender, System.EventArgs e );

	/// <summary>
	/// Handles the AfterWeekViewPerformAction events.
	/// </summary>
	public delegate void AfterWeekViewPerformActionEventHandler( object sender, AfterWeekViewPerformActionEventArgs e );

	/// <summary>
	/// Handles the AppointmentDataError events.
	/// </summary>
	public delegate void AppointmentDataErrorEventHandler( object sender, AppointmentDataErrorEventArgs e );

	/// <summary>
	/// Handles the AppointmentDataInitialized events.
	/// </summary>
	public delegate void AppointmentDataInitializedEventHandler( object sender, AppointmentDataInitializedEventArgs e );

	/// <summary>
	/// Handles the AppointmentEditModeEntered events.
	/// </summary>
	public delegate void AppointmentEditModeEnteredHandler( object sender, AppointmentEditModeEnteredEventArgs e );

	/// <summary>
	/// Handles the AppointmentEditModeExited events.
	/// </summary>
	public delegate void AppointmentEditModeExitedHandler( object sender, AppointmentEditModeExitedEventArgs e );

	/// <summary>
	/// Handles the AppointmentEnteringEditMode events.
	/// </summary>
	public delegate void AppointmentEnteringEditModeHandler( object sender, AppointmentEnteringEditModeEventArgs e );

	/// <summary>
	/// Handles the Appointment events.
	/// </summary>
	public delegate void AppointmentEventHandler( object sender, AppointmentEventArgs e );

	/// <summary>
	/// Handles the AppointmentExitingEditMode events.
	/// </summary>
	public delegate void AppointmentExitingEditModeHandler( object sender, AppointmentExitingEditModeEventArgs e );

	/// <summary>
	/// Handles the AppointmentResized events.
	/// </summary>
	public delegate void AppointmentResizedHandler( object sender, AppointmentResizedEventArgs e );

	/// <summary>
	/// Handles the AppointmentResizing events.
	/// </summary>
	public delegate void AppointmentResizingHandler( object sender, AppointmentResizingEventArgs e );

	/// <summary>
	/// Handles the AppointmentsDragComplete events.
	/// </summary>
	public delegate void AppointmentsDragCompleteEventHandler( object sender, AppointmentsDragCompleteEventArgs e );

	/// <summary>
	/// Handles the AppointmentsDragDrop events.
	/// </summary>
	public delegate void AppointmentsDragDropHandler( object sender, AppointmentsDragDropEventArgs e );

	/// <summary>
	/// Handles the AppointmentsDragging events.
	/// </summary>
	public delegate void AppointmentsDraggingHandler( object sender, AppointmentsDraggingEventArgs e );

	/// <summary>
	/// Handles the BeforeActiveDayChanged events.
	/// </summary>
	public delegate void BeforeActiveDayChangedEventHandler( object sender, BeforeActiveDayChangedEventArgs e );

	/// <summary>
	/// Handles the BeforeActiveOwnerChanged events.
	/// </summary>
	public delegate void BeforeActiveOwnerChangedEventHandler( object sender, BeforeActiveOwnerChangedEventArgs e );

	/// <summary>
	/// Handles the BeforeAppointmentEdited events.
	/// </summary>
	public delegate void BeforeAppointmentEditedEventHandler( object sender, CancelableAppointmentEventArgs e );

	/// <summary>
	/// Handles the BeforeAppointmentResized events.
	/// </summary>
	public delegate void BeforeAppointmentResizedEventHandler( object sender, BeforeAppointmentResizedEventArgs e );

	/// <summary>
	/// Handles the BeforeAppointmentToolTipDisplayed events.
	/// </summary>
	public delegate void BeforeAppointmentToolTipDisplayedEventHandler( object sender, BeforeAppointmentToolTipDisplayedEventArgs e );

	/// <summary>
	/// Handles the BeforeAppointmentsDeleted events.
	/// </summary>
	public delegate void BeforeAppointmentsDeletedEventHandler( object sender, BeforeAppointmentsDeletedEventArgs e );

	/// <summary>
	/// Handles the BeforeAppointmentsMoved events.
	/// </summary>
	public delegate void BeforeAppointmentsMovedEventHandler( object sender, CancelableAppointmentsEventArgs e );

	/// <summary>
	/// Handles the BeforeDayViewPerformAction events.
	/// </summary>
	public delegate void BeforeDayViewPerformActionEventHandler( object sender, BeforeDayViewPerformActionEventArgs e );

	/// <summary>
	/// Handles the BeforeDayViewScroll events.
	/// </summary>
	public delegate void BeforeDayViewScrollEventHandler( object sender, BeforeDayViewScrollEventArgs e );

	/// <summary>
	/// Handles the BeforeDisplayDayToolTip events.
	/// </summary>
	public delegate void BeforeDisplayDayToolTipEventHandler( object sender, DayToolTipEventArgs e );

	/// <summary>
	/// Handles the BeforeDisplayMonthPopup events.
	/// </summary>
	public delegate void BeforeDisplayMonthPopupEventHandler( object sender, BeforeDisplayMonthPopupEventArgs e );

	/// <summary>
	/// Handles the BeforeHolidayToolTipDisplayed events.
	/// </summary>
	public delegate void BeforeHolidayToolTipDisplayedEventHandler( object sender, BeforeHolidayToolTipDisplayedEventArgs e );

	/// <summary>
	/// Handles the BeforeMonthScroll events.
	/// </summary>
	public delegate void BeforeMonthScrollEventHandler( object sender, BeforeMonthScrollEventArgs e );

	/// <summary>
	/// Handles the BeforeMonthViewMultiPerformAction events.
	/// </summary>
	public delegate void BeforeMonthViewMultiPerformActionEventHandler( object sender, BeforeMonthViewMultiPerformActionEventArgs e );

	/// <summary>
	/// Handles the BeforeRecurringAppointmentDeleted events.
	/// </summary>
	public delegate void BeforeRecurringAppointmentDeletedEventHandler( object sender, BeforeRecurringAppointmentDeletedEventArgs e );

	/// <summary>
	/// Handles the BeforeSelectedAppointmentsChange events.
	/// </summary>
	public delegate void BeforeSelectedAppointmentsChangeEventHandler( object sender, BeforeSelectedAppointmentsEventArgs e );

	/// <summary>
	/// Handles the BeforeSelectedDateRangeChange events.
	/// </summary>
	public delegate void BeforeSelectedDateRangeChangeEventHandler( object sender, BeforeSelectedDateRangeChangeEventArgs e );

	/// <summary>
	/// Handles the BeforeSelectedHolidaysChange events.
	/// </summary>
	public delegate void BeforeSelectedHolidaysChangeEventHandler( object sender, BeforeSelectedHolidaysEventArgs e );

	/// <summary>
	/// Handles the BeforeSelectedNotesChange events.
	/// </summary>
	public delegate void BeforeSelectedNotesChangeEventHandler( object sender, BeforeSelectedNotesEventArgs e );

	/// <summary>
	/// Handles the BeforeTimeSlotSelectionChanged events.
	/// </summary>
	public delegate void BeforeTimeSlotSelectionChangedEventHandler( object sender, BeforeTimeSlotSelectionChangedEventArgs e );

	/// <summary>
	/// Handles the BeforeWeekViewPerformAction events.
	/// </summary>
	public delegate void BeforeWeekViewPerformActionEventHandler( object sender, BeforeWeekViewPerformActionEventArgs e );

	/// <summary>
	/// Handles the CalendarInfoChanged events.
	/// </summary>
	public delegate void CalendarInfoChangedEventHandler( object sender, CalendarInfoChangedEventArgs e );

	/// <summary>
	/// Handles the CalendarLookChanged events.
	/// </summary>
	public delegate void CalendarLookChangedEventHandler( object sender, CalendarLookChangedEventArgs e );

	/// <summary>
	/// Handles the CancelableAppointment events.
	/// </summary>
	public delegate void CancelableAppointmentEventHandler( object sender, CancelableAppointmentEventArgs e );

	/// <summary>
	/// Handles the CancelableHoliday events.
	/// </summary>
	public delegate void CancelableHolidayEventHandler( object sender, CancelableHolidayEventArgs e );

	/// <summary>
	/// Handles the CancelableNote events.
	/// </summary>
	public delegate void CancelableNoteEventHandler( object sender, CancelableNoteEventArgs e );

	/// <summary>
	/// Handles the CancelableUIElement events.
	/// </summary>
	public delegate void CancelableUIElementEventHandler( object sender, CancelableUIElementEventArgs e );

	/// <summary>
	/// Handles the DisplayAppointmentDialog events.
	/// </summary>
	public delegate void DisplayAppointmentDialogEventHandler( object sender, DisplayAppointmentDialogEventArgs e );

	/// <summary>
	/// Handles the DisplayAppointmentRecurrenceDialog events.
	/// </summary>
	public delegate void DisplayAppointmentRecurrenceDialogEventHandler( object sender, DisplayAppointmentRecurrenceDialogEventArgs e );

	/// <summary>
	/// Handles the Holiday events.
	/// </summary>
	public delegate void HolidayEventHandler( object sender, HolidayEventArgs e );

	/// <summary>
	/// Handles the InitializeDay events.
	/// </summary>
	public delegate void InitializeDayEventHandler( object sender, InitializeDayEventArgs e );

	/// <summary>
	/// Handles the InitializeMonth events.
	/// </summary>
	public delegate void InitializeMonthEventHandler( object sender, InitializeMonthEventArgs e );

	/// <summary>
	/// Handles the InitializeVisibleDay events.
	/// </summary>
	public delegate void InitializeVisibleDayEventHandler( object sender, VisibleDayEventArgs e );

	/// <summary>
	/// Handles the InitializeWeek events.
	/// </summary>
	public delegate void InitializeWeekEventHandler( object sender, InitializeWeekEventArgs e );

	/// <summary>
	/// Handles the InitializeYear events.
	/// </summary>
	public delegate void InitializeYearEventHandler( object sender, InitializeYearEventArgs e );

	/// <summary>
	/// Handles the NoteDataError events.
	/// </summary>
	public delegate void NoteDataErrorEventHandler( object sender, NoteDataErrorEventArgs e );

	/// <summary>
	/// Handles the NoteDataInitialized events.
	/// </summary>
	public delegate void NoteDataInitializedEventHandler( object sender, NoteDataInitializedEventArgs e );

	/// <summary>
	/// Handles the Note events.
	/// </summary>
	public delegate void NoteEventHandler( object sender, NoteEventArgs e );

	/// <summary>
	/// Handles the OwnerDataError events.
	/// </summary>
	public delegate void OwnerDataErrorEventHandler( object sender, OwnerDataErrorEventArgs e );

	/// <summary>
	/// Handles the OwnerDataInitialized events.
	/// </summary>
	public delegate void OwnerDataInitializedEventHandler( object sender, OwnerDataInitializedEventArgs e );

	/// <summary>
	/// Handles the ProjectDataError events.
	/// </summary>
	public delegate void ProjectDataErrorHandler( object sender, ProjectDataErrorEventArgs e );

	/// <summary>
	/// Handles the ProjectDataInitialized events.
	/// </summary>
	public delegate void ProjectDataInitializedHandler( object sender, ProjectDataInitializedEventArgs e );

	/// <summary>
	/// Handles the SelectedAppointmentsDeleted events.
	/// </summary>
	public delegate void SelectedAppointmentsDeletedHandler( object sender, SelectedAppointmentsDeletedEventArgs e );

	/// <summary>
	/// Handles the SelectedAppointmentsDeleting events.
	/// </summary>
	public delegate void SelectedAppointmentsDeletingHandler( object sender, SelectedAppointmentsDeletingEventArgs e );

	/// <summary>
	/// Handles the TaskColumnsCollectionChanged events.
	/// </summary>
	internal delegate void TaskColumnsCollectionChangedHandler( object sender, TaskColumnsCollectionChangedEventArgs e );

	/// <summary>
	/// Handles the TaskConstraintViolation events.
	/// </summary>
	public delegate void TaskConstraintViolationHandler( object sender, TaskConstraintViolationEventArgs e );

	/// <summary>
	/// Handles the TaskDataError events.
	/// </summary>
	public delegate void TaskDataErrorHandler( object sender, TaskDataErrorEventArgs e );

	/// <summary>
	/// Handles the TaskDataInitialized events.
	/// </summary>
	public delegate void TaskDataInitializedHandler( object sender, TaskDataInitializedEventArgs e );

}
