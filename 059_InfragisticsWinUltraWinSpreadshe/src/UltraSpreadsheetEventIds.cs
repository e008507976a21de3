namespace Infragistics.Win.UltraWinSpreadsheet
{
	/// <summary>
	/// The events of <see cref="UltraSpreadsheet"/>, numbered as the event manager's tables of after (11-15, 17,
	/// 22, 24, 26) and before (16, 18-21, 23, 25) events index them; 0-10 are the mouse and gesture events.
	/// </summary>
	public enum UltraSpreadsheetEventIds
	{
		GestureCompleted,
		GestureQueryStatus,
		GestureStarting,
		MouseEnterElement,
		MouseLeaveElement,
		PanGesture,
		PressAndHoldGesture,
		PressAndTapGesture,
		RotateGesture,
		TwoFingerTapGesture,
		ZoomGesture,
		ActiveCellChanged,
		ActivePaneChanged,
		ActiveTableChanged,
		ActiveWorksheetChanged,
		EditModeEntered,
		EditModeEntering,
		EditModeExited,
		EditModeExiting,
		EditModeValidationError,
		EditRangePasswordNeeded,
		HyperlinkExecuting,
		PerformedAction,
		PerformingAction,
		SelectionChanged,
		UserPromptDisplaying,
		WorkbookDirtied,
	}

	/// <summary>Groups of <see cref="UltraSpreadsheet"/> events that can be enabled or disabled together.</summary>
	public enum UltraSpreadsheetEventGroups
	{
		AllEvents,
		BeforeEvents,
		AfterEvents,
	}
}
