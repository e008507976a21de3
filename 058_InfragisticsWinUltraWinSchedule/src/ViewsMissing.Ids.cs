namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The slots of the timeline view's appearance holders (UltraWinSchedule.v17.1.cs's *AppearanceIndex
	/// constants name the same slots).
	/// </summary>
	internal enum TimelineAppearanceIndex
	{
		Appearance = 0,
		ColumnHeader = 1,
		OwnerHeader = 2,
		NonWorkingHour = 3,
		SelectedDateTimeRange = 4,
		WorkingHour = 5,
		ActiveOwnerHeader = 6,
	}

	/// <summary>
	/// The timeline view's appearance slots as the int indexes its GetAppearance/SetAppearance take.
	/// </summary>
	internal static class TimelineViewAppearanceIndex
	{
		internal const int ColumnHeader = (int)TimelineAppearanceIndex.ColumnHeader;
		internal const int OwnerHeader = (int)TimelineAppearanceIndex.OwnerHeader;
	}
}

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// Accessibility roles of the timeline's column headers beyond their styling roles: the primary interval's
	/// header, which shows the start and end times. Its value lies above every styling role's.
	/// </summary>
	internal enum HeaderAccessibilityRole
	{
		PrimaryInterval_StartEndTimes = 1000,
	}
}

namespace Infragistics.Win.UltraWinGanttView
{
	/// <summary>The properties of GridSettings that notify their changes.</summary>
	public enum GridSettingsPropertyIds
	{
		AllowChangeIndentation,
		AllowColumnMoving,
		CellAppearance,
		ColumnHeaderAppearance,
		ColumnSettings,
		RowAppearance,
		RowSelectorAppearance,
		RowSelectorHeaderAppearance,
		RowSelectorHeaderStyle,
		SelectionOverlayBorderColor,
		SelectionOverlayBorderThickness,
		SelectionOverlayColor,
	}

	/// <summary>The properties of TaskColumnSettings that notify their changes.</summary>
	public enum TaskColumnSettingsPropertyIds
	{
		CellAppearance,
		CellMultiLine,
		Editor,
		Family,
		Format,
		FormatInfo,
		HeaderAppearance,
		ImeMode,
		Level,
		Order,
		Text,
		ValueList,
		Visible,
		VisiblePosition,
		Width,
	}

	/// <summary>The properties of TaskCellSettings that notify their changes.</summary>
	public enum TaskCellSettingsPropertyIds
	{
		Appearance,
	}

	/// <summary>The properties of TaskGridSettings that notify their changes.</summary>
	public enum TaskGridSettingsPropertyIds
	{
		CellSettings,
		RowAppearance,
	}

	/// <summary>The properties TaskFieldSettingsBase and its derived settings notify changes of.</summary>
	public enum TaskFieldSettingsBasePropertyIds
	{
		Enabled,
		ReadOnly,
	}

	/// <summary>The appearance slots of TaskGridSettings.</summary>
	internal enum TaskGridSettingsAppearanceIndex
	{
		RowAppearance = 0,
	}
}
