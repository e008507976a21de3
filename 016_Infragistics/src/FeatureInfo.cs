/*
 * Holds only string constants, with no methods or state. Each Version_ constant is followed by
 * regions of feature names, and sometimes sub-feature names, so source order alone groups features
 * under the version string before them. Nothing in the code ties a name to its version, so any
 * consumer has to supply both values itself. Every member is a const string, so its value is
 * copied into each compiled use. Changing a value therefore changes every use once rebuilt, while
 * renaming a field leaves the value untouched.
 */
namespace Infragistics
{
    /// <summary>
    /// Static and internal, so the constants are reached only by type name and only from this
    /// assembly or assemblies given internal access.
    /// </summary>
    internal static class FeatureInfo
    {
        /// <summary>
        /// Versions are plain "major.minor" text. Compared as strings, "10.1" sorts before "9.2",
        /// so ordering versions needs parsing rather than ordinal comparison.
        /// </summary>
        internal const string Version_9_2 = "9.2";

		#region FeatureName_* Names
        /// <summary>
        /// In this group each value equals the field name without its prefix, e.g.
        /// FeatureName_UltraTilePanel holds "UltraTilePanel". Later groups break this pattern, so
        /// always reference the constant instead of retyping its text.
        /// </summary>
        internal const string FeatureName_ColumnMovingIndicators = "ColumnMovingIndicators";
		internal const string FeatureName_ControlContainerEditor = "ControlContainerEditor";
        internal const string FeatureName_RowSelectorStateSpecificImages = "RowSelectorStateSpecificImages";
        internal const string FeatureName_UltraTilePanel = "UltraTilePanel";
        internal const string FeatureName_UltraTimeLineView = "UltraTimeLineView";
        internal const string FeatureName_CellActiveAppearance = "CellActiveAppearance";
		#endregion //FeatureName_* Names

        internal const string Version_10_1 = "10.1";

		#region FeatureName_* Names
        internal const string FeatureName_AutoSuggestFilterMode = "AutoSuggestFilterMode";
        internal const string FeatureName_UltraGanttView = "UltraGanttView";
        internal const string FeatureName_UltraSplitter = "UltraSplitter";
        internal const string FeatureName_ActivityIndicator = "ActivityIndicator";
        internal const string FeatureName_UltraMessageBox = "UltraMessageBox";
		#endregion //FeatureName_* Names

		#region SubFeatureName_* Names
        /// <summary>
        /// The value "TaskSettings" carries no parent name; only the field's UltraGanttView prefix
        /// links it to its feature. Two sub-features with equal text under different parents would
        /// be indistinguishable by value.
        /// </summary>
        internal const string SubFeatureName_UltraGanttView_TaskSettings = "TaskSettings";
		#endregion //SubFeatureName_* Names

        internal const string Version_10_2 = "10.2";

		#region FeatureName_* Names
        /// <summary>
        /// The underscore is part of the stored value, so "UltraGanttView_TaskWorkingHourMode" will
        /// not match a spaced spelling of the same words.
        /// </summary>
        internal const string FeatureName_UltraGanttView_TaskWorkingHourMode = "UltraGanttView_TaskWorkingHourMode";
        internal const string FeatureName_UltraFormManager = "UltraFormManager";
        internal const string FeatureName_RuntimeDialogRestyling = "RuntimeDialogRestyling";
        internal const string FeatureName_TimeSpanEditor = "TimeSpanEditor";
		#endregion //FeatureName_* Names

        internal const string Version_10_3 = "10.3";

		#region FeatureName_* Names
        internal const string FeatureName_Office2010BackStage = "Office2010BackStage";
        internal const string FeatureName_Editors_WindowsMessages = "Editors_WindowsMessages";
        internal const string FeatureName_Office2010Ribbon = "Office2010Ribbon";
		#endregion //FeatureName_* Names

        internal const string Version_11_1 = "11.1";

		#region FeatureName_* Names
        internal const string FeatureName_IGWord = "IGWord";
        internal const string FeatureName_WinGridWordWriter = "WinGridWordWriter";
        internal const string FeatureName_RibbonCustomizaton = "RibbonCustomization";
        internal const string FeatureName_FormattedTextWordWriter = "FormattedTextWordWriter";
        internal const string FeatureName_IGWordDOM = "IGWordDOM";
		#endregion //FeatureName_* Names

        internal const string Version_11_2 = "11.2";

		#region FeatureName_* Names
        /// <summary>
        /// From here on, values may contain spaces, e.g. "WinGrid Asynchronous Exporting". Code
        /// that treats names as single tokens or splits them on whitespace would break them apart.
        /// </summary>
        internal const string FeatureName_WinGridAsynchronousExporting = "WinGrid Asynchronous Exporting";
        internal const string FeatureName_ExcelAdditions = "ExcelAdditions";
        internal const string FeatureName_GanttViewCustomColumns = "GanttView Custom Columns";
        internal const string FeatureName_ExcelShapesSupport = "ExcelShapesSupport";
        internal const string FeatureName_IGGrammar = "IGGrammar";
		#endregion //FeatureName_* Names

		#region SubFeatureName_* Names
        /// <summary>
        /// Unlike "TaskSettings", this sub-feature value repeats its parent's text "GanttView
        /// Custom Columns" and appends " Sorting".
        /// </summary>
        internal const string SubFeatureName_GanttViewCustomColumns_Sorting = "GanttView Custom Columns Sorting";
		#endregion //SubFeatureName_* Names

        internal const string Version_12_1 = "12.1";

		#region FeatureName_* Names
        /// <summary>
        /// The value "UltraGanttView Printing" is longer than the field name suggests, so matches
        /// must use the value, not text built from the name.
        /// </summary>
        internal const string FeatureName_GanttViewPrinting = "UltraGanttView Printing";
        internal const string FeatureName_WinGridExternalSummaryCalculations = "WinGrid External Summary Calculations";
        internal const string FeatureName_ExcelTables = "ExcelTables";
        internal const string FeatureName_ExcelCellFormats = "ExcelCellFormats";
        internal const string FeatureName_ExcelGetCellByName = "ExcelGetCellByName";
        internal const string FeatureName_WinGridEmptyMessage = "WinGrid Empty Message";
        internal const string FeatureName_WinGridExternalFiltering = "WinGrid External Filtering";
		#endregion //FeatureName_* Names

        internal const string Version_12_2 = "12.2";

		#region FeatureName_* Names
        internal const string FeatureName_SetScrollBarHeightAndWidthImplementation = "Set ScrollBar Height and Width Implementation";
		#endregion //FeatureName_* Names

        internal const string Version_13_1 = "13.1";

		#region FeatureName_* Names
        internal const string FeatureName_TouchSupport = "Touch Support";
        internal const string FeatureName_WinGridGroupByRowHotTracking = "WinGrid GroupByRow HotTracking";
        internal const string FeatureName_WinGridEmptyRowAlternateAppearance = "WinGrid EmptyRow Alternate Appearance";
        internal const string FeatureName_GanttView_TimelineTaskPositioning = "GanttView_TimelineTaskPositioning";
        internal const string FeatureName_DayView_ScrollableAllDayEventArea = "DayView_ScrollableAllDayEventArea";
        internal const string FeatureName_DesktopAlertOpenWindows = "DesktopAlert Open Windows";
        internal const string FeatureName_WinGrid_DataErrorInfo = "WinGrid_DataErrorInfo";
        internal const string FeatureName_ValueList_AutoSuggestHighlightAppearance = "ValueList_AutoSuggestHighlightAppearance";
        internal const string FeatureName_Label_AutoEllipsis = "Label AutoEllipsis";
		#endregion //FeatureName_* Names

		#region SubFeatureName_* Names
        /// <summary>
        /// Both sub-features below belong to FeatureName_TouchSupport ("Touch Support"). Here the
        /// value "Touch Friendly Metrics" drops the Windows wording found in the field name.
        /// </summary>
        internal const string SubFeatureName_TouchSupport_WindowsTouchFriendlyMetrics = "Touch Friendly Metrics";
        internal const string SubFeatureName_TouchSupport_Panning = "Panning";
		#endregion //SubFeatureName_* Names

        internal const string Version_13_2 = "13.2";

		#region FeatureName_* Names
        internal const string FeatureName_UltraRadialMenu = "UltraRadialMenu";
        internal const string FeatureName_UltraLiveTileView = "UltraLiveTileView";
        /// <summary>
        /// The value "Office 2013" contains no "Ribbon", so a text search for ribbon features by
        /// value will not find this entry.
        /// </summary>
        internal const string FeatureName_Office2013Ribbon = "Office 2013";
        internal const string FeatureName_WinScrollBar_ScrollTips = "WinScrollBar_ScrollTips";
        internal const string FeatureName_UltraTreePrinting = "Tree Printing";
        internal const string FeatureName_TouchRibbon = "Touch Ribbon";
        internal const string FeatureName_WinGrid_PageBreaksWhenPrinting = "Page Breaks When Printing";
        /// <summary>
        /// This is the last group. Adding a newer version after it, as a Version_ constant followed
        /// by its regions, keeps the ascending order used throughout.
        /// </summary>
        internal const string FeatureName_ExcelHyperlinks = "ExcelHyperlinks";
		#endregion //FeatureName_* Names

    }
}
