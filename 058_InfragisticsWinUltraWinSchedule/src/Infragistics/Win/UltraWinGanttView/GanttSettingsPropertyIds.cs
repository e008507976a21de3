using System;

namespace Infragistics.Win.UltraWinGanttView
{
	#region GridSettingsPropertyIds

	/// <summary>
	/// Identifies the properties of the <see cref="GridSettings"/>.
	/// </summary>
	public enum GridSettingsPropertyIds
	{
		/// <summary>AllowChangeIndentation</summary>
		AllowChangeIndentation = 0,
		/// <summary>AllowColumnMoving</summary>
		AllowColumnMoving,
		/// <summary>CellAppearance</summary>
		CellAppearance,
		/// <summary>ColumnHeaderAppearance</summary>
		ColumnHeaderAppearance,
		/// <summary>ColumnSettings</summary>
		ColumnSettings,
		/// <summary>RowAppearance</summary>
		RowAppearance,
		/// <summary>RowSelectorAppearance</summary>
		RowSelectorAppearance,
		/// <summary>RowSelectorHeaderAppearance</summary>
		RowSelectorHeaderAppearance,
		/// <summary>RowSelectorHeaderStyle</summary>
		RowSelectorHeaderStyle,
		/// <summary>SelectionOverlayBorderColor</summary>
		SelectionOverlayBorderColor,
		/// <summary>SelectionOverlayBorderThickness</summary>
		SelectionOverlayBorderThickness,
		/// <summary>SelectionOverlayColor</summary>
		SelectionOverlayColor,
	}

	#endregion // GridSettingsPropertyIds

	#region TaskGridSettingsPropertyIds

	/// <summary>
	/// Identifies the properties of the <see cref="TaskGridSettings"/> of a task.
	/// </summary>
	public enum TaskGridSettingsPropertyIds
	{
		/// <summary>CellSettings</summary>
		CellSettings = 0,
		/// <summary>RowAppearance</summary>
		RowAppearance,
	}

	#endregion // TaskGridSettingsPropertyIds

	#region TaskGridSettingsAppearanceIndex

	/// <summary>
	/// The slots of the appearance manager of the <see cref="TaskGridSettings"/>, in the order of
	/// its AppearanceManagerPropIds.
	/// </summary>
	internal enum TaskGridSettingsAppearanceIndex
	{
		RowAppearance = 0,
	}

	#endregion // TaskGridSettingsAppearanceIndex

	#region TaskFieldSettingsBasePropertyIds

	/// <summary>
	/// Identifies the properties that the column and cell settings share (<see cref="TaskFieldSettingsBase"/>).
	/// </summary>
	public enum TaskFieldSettingsBasePropertyIds
	{
		/// <summary>Enabled</summary>
		Enabled = 0,
		/// <summary>ReadOnly</summary>
		ReadOnly,
	}

	#endregion // TaskFieldSettingsBasePropertyIds

	#region TaskColumnSettingsPropertyIds

	/// <summary>
	/// Identifies the properties of the <see cref="TaskColumnSettings"/>.
	/// </summary>
	public enum TaskColumnSettingsPropertyIds
	{
		/// <summary>CellAppearance</summary>
		CellAppearance = 0,
		/// <summary>CellMultiLine</summary>
		CellMultiLine,
		/// <summary>Editor</summary>
		Editor,
		/// <summary>Family</summary>
		Family,
		/// <summary>Format</summary>
		Format,
		/// <summary>FormatInfo</summary>
		FormatInfo,
		/// <summary>HeaderAppearance</summary>
		HeaderAppearance,
		/// <summary>ImeMode</summary>
		ImeMode,
		/// <summary>Level</summary>
		Level,
		/// <summary>Order</summary>
		Order,
		/// <summary>Text</summary>
		Text,
		/// <summary>ValueList</summary>
		ValueList,
		/// <summary>Visible</summary>
		Visible,
		/// <summary>VisiblePosition</summary>
		VisiblePosition,
		/// <summary>Width</summary>
		Width,
	}

	#endregion // TaskColumnSettingsPropertyIds

	#region TaskCellSettingsPropertyIds

	/// <summary>
	/// Identifies the properties of the <see cref="TaskCellSettings"/>.
	/// </summary>
	public enum TaskCellSettingsPropertyIds
	{
		/// <summary>Appearance</summary>
		Appearance = 0,
	}

	#endregion // TaskCellSettingsPropertyIds
}
