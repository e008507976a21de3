/*
 * Holds compile-time string constants that pair version labels with feature names. Each Version_
 * constant starts a group, and the FeatureName_ and SubFeatureName_ constants after it, up to the
 * next Version_ constant, form that version's list. That grouping exists only in declaration
 * order: nothing in the class links a feature to its version, so any code using these values must
 * make that link itself.
 */
namespace Infragistics
{
	/// <summary>
	/// The class is static and has only const fields, so it holds no state. Each use of a member is
	/// replaced by its literal at compile time, so changing a value takes effect only after the
	/// code that uses it is rebuilt.
	/// </summary>
	internal static class FeatureInfo
	{
		/// <summary>
		/// Version labels are major.minor strings, not numbers, so comparing them as text puts
		/// "10.1" before "9.2", because '1' sorts before '9'.
		/// </summary>
		internal const string Version_9_2 = "9.2";
		internal const string FeatureName_ColumnMovingIndicators = "ColumnMovingIndicators";
		internal const string FeatureName_ControlContainerEditor = "ControlContainerEditor";
		internal const string FeatureName_RowSelectorStateSpecificImages = "RowSelectorStateSpecificImages";
		internal const string FeatureName_UltraTilePanel = "UltraTilePanel";
		internal const string FeatureName_UltraTimeLineView = "UltraTimeLineView";
		internal const string FeatureName_CellActiveAppearance = "CellActiveAppearance";

		internal const string Version_10_1 = "10.1";
		internal const string FeatureName_AutoSuggestFilterMode = "AutoSuggestFilterMode";
		internal const string FeatureName_UltraGanttView = "UltraGanttView";
		internal const string FeatureName_UltraSplitter = "UltraSplitter";
		internal const string FeatureName_ActivityIndicator = "ActivityIndicator";
		internal const string FeatureName_UltraMessageBox = "UltraMessageBox";
		/// <summary>
		/// Unlike the sub-feature in the Version_11_2 group, this value leaves out its parent's
		/// name, so the parent shows only in the constant's identifier.
		/// </summary>
		internal const string SubFeatureName_UltraGanttView_TaskSettings = "TaskSettings";

		internal const string Version_10_2 = "10.2";
		internal const string FeatureName_UltraGanttView_TaskWorkingHourMode = "UltraGanttView_TaskWorkingHourMode";
		internal const string FeatureName_UltraFormManager = "UltraFormManager";
		internal const string FeatureName_RuntimeDialogRestyling = "RuntimeDialogRestyling";
		internal const string FeatureName_TimeSpanEditor = "TimeSpanEditor";

		internal const string Version_10_3 = "10.3";
		internal const string FeatureName_Office2010BackStage = "Office2010BackStage";
		internal const string FeatureName_Editors_WindowsMessages = "Editors_WindowsMessages";
		internal const string FeatureName_Office2010Ribbon = "Office2010Ribbon";

		internal const string Version_11_1 = "11.1";
		internal const string FeatureName_IGWord = "IGWord";
		internal const string FeatureName_WinGridWordWriter = "WinGridWordWriter";
		internal const string FeatureName_RibbonCustomizaton = "RibbonCustomization";
		internal const string FeatureName_FormattedTextWordWriter = "FormattedTextWordWriter";
		internal const string FeatureName_IGWordDOM = "IGWordDOM";

		internal const string Version_11_2 = "11.2";
		/// <summary>
		/// From this group on, several values use spaced words that differ from their identifiers,
		/// so match the string exactly as written here rather than rebuilding it from the name.
		/// </summary>
		internal const string FeatureName_WinGridAsynchronousExporting = "WinGrid Asynchronous Exporting";
		internal const string FeatureName_ExcelAdditions = "ExcelAdditions";
		internal const string FeatureName_GanttViewCustomColumns = "GanttView Custom Columns";
		internal const string FeatureName_ExcelShapesSupport = "ExcelShapesSupport";
		internal const string FeatureName_IGGrammar = "IGGrammar";
		internal const string SubFeatureName_GanttViewCustomColumns_Sorting = "GanttView Custom Columns Sorting";

		internal const string Version_12_1 = "12.1";
		/// <summary>
		/// The value says "UltraGanttView Printing" while the identifier says GanttViewPrinting.
		/// </summary>
		internal const string FeatureName_GanttViewPrinting = "UltraGanttView Printing";
		internal const string FeatureName_WinGridExternalSummaryCalculations = "WinGrid External Summary Calculations";
		internal const string FeatureName_ExcelTables = "ExcelTables";
		internal const string FeatureName_ExcelCellFormats = "ExcelCellFormats";
		internal const string FeatureName_ExcelGetCellByName = "ExcelGetCellByName";
		internal const string FeatureName_WinGridEmptyMessage = "WinGrid Empty Message";
		internal const string FeatureName_WinGridExternalFiltering = "WinGrid External Filtering";
	}
}
