/*
 * Holds only compile-time string constants: one version string per release block, plus the feature
 * and sub-feature names grouped under it in regions. There are no methods and no state, so the
 * strings themselves are the whole content. Any code that refers to a feature through one of these
 * names depends on the exact text, including spaces, casing and underscores. Blocks marked CTP
 * declare feature names but no version constant of their own.
 */
namespace Infragistics
{
    /// <summary>
    /// The class is static and holds only const fields, so it cannot be instantiated and every
    /// value is fixed at compile time. A changed string reaches referencing code only when that
    /// code is recompiled against the new value.
    /// </summary>
    internal static class FeatureInfo
    {
        #region Version 9.2 Features

        /// <summary>
        /// Version strings use a major.minor form with no build or revision part, for example
        /// "9.2".
        /// </summary>
        internal const string Version_9_2 = "9.2";

        /// <summary>
        /// Names in this block are single words with no spaces. Later blocks mix this style with
        /// space-separated and underscore-joined values, so a value cannot be derived from its
        /// identifier alone.
        /// </summary>
        internal const string FeatureName_ColumnMovingIndicators = "ColumnMovingIndicators";
        internal const string FeatureName_ControlContainerEditor = "ControlContainerEditor";
        internal const string FeatureName_RowSelectorStateSpecificImages = "RowSelectorStateSpecificImages";
        internal const string FeatureName_UltraTilePanel = "UltraTilePanel";
        internal const string FeatureName_UltraTimeLineView = "UltraTimeLineView";
        internal const string FeatureName_CellActiveAppearance = "CellActiveAppearance";

        #endregion // Version 9.2 Features

        #region Version 10.1 Features

        internal const string Version_10_1 = "10.1";

        internal const string FeatureName_AutoSuggestFilterMode = "AutoSuggestFilterMode";
        internal const string FeatureName_UltraGanttView = "UltraGanttView";
        internal const string FeatureName_UltraSplitter = "UltraSplitter";
        internal const string FeatureName_ActivityIndicator = "ActivityIndicator";
        internal const string FeatureName_UltraMessageBox = "UltraMessageBox";

        /// <summary>
        /// The sub-feature value holds only its own part, "TaskSettings", without the parent
        /// feature's text. The link to UltraGanttView exists only in the identifier.
        /// </summary>
        internal const string SubFeatureName_UltraGanttView_TaskSettings = "TaskSettings";

        #endregion // Version 10.1 Features

        #region Version 10.2 Features

        internal const string Version_10_2 = "10.2";

        /// <summary>
        /// This value repeats the underscore-joined identifier suffix in full,
        /// "UltraGanttView_TaskWorkingHourMode", unlike the plain single-word values of the earlier
        /// blocks.
        /// </summary>
        internal const string FeatureName_UltraGanttView_TaskWorkingHourMode = "UltraGanttView_TaskWorkingHourMode";
        internal const string FeatureName_UltraFormManager = "UltraFormManager";
        internal const string FeatureName_RuntimeDialogRestyling = "RuntimeDialogRestyling";
        internal const string FeatureName_TimeSpanEditor = "TimeSpanEditor";

        #endregion // Version 10.2 Features

        #region Version 10.3 Features

        internal const string Version_10_3 = "10.3";

        internal const string FeatureName_Office2010BackStage = "Office2010BackStage";
        internal const string FeatureName_Editors_WindowsMessages = "Editors_WindowsMessages";
        internal const string FeatureName_Office2010Ribbon = "Office2010Ribbon";

        #endregion // Version 10.3 Features

        #region Version 11.1

        internal const string Version_11_1 = "11.1";

        internal const string FeatureName_IGWord = "IGWord";
        internal const string FeatureName_WinGridWordWriter = "WinGridWordWriter";
        internal const string FeatureName_RibbonCustomizaton = "RibbonCustomization";
        internal const string FeatureName_FormattedTextWordWriter = "FormattedTextWordWriter";
        internal const string FeatureName_IGWordDOM = "IGWordDOM";

        #endregion // Version 11.1


        #region Version 11.2

        internal const string Version_11_2 = "11.2";

        /// <summary>
        /// From this block on, several values contain spaces, such as "WinGrid Asynchronous
        /// Exporting", while neighbours such as "ExcelAdditions" do not. The exact text must be
        /// kept when referring to either.
        /// </summary>
        internal const string FeatureName_WinGridAsynchronousExporting = "WinGrid Asynchronous Exporting";
        internal const string FeatureName_ExcelAdditions = "ExcelAdditions";
        internal const string FeatureName_GanttViewCustomColumns = "GanttView Custom Columns";

        internal const string FeatureName_ExcelShapesSupport = "ExcelShapesSupport";
        internal const string FeatureName_IGGrammar = "IGGrammar";

        /// <summary>
        /// Unlike the 10.1 sub-feature, this value repeats its parent's text: "GanttView Custom
        /// Columns" followed by " Sorting".
        /// </summary>
        internal const string SubFeatureName_GanttViewCustomColumns_Sorting = "GanttView Custom Columns Sorting";

        #endregion // Version 11.2

        #region Version 12.1

        internal const string Version_12_1 = "12.1";

        /// <summary>
        /// The value carries the "Ultra" prefix that the identifier omits, so the two cannot be
        /// matched by stripping the FeatureName_ prefix.
        /// </summary>
        internal const string FeatureName_GanttViewPrinting = "UltraGanttView Printing";
        internal const string FeatureName_WinGridExternalSummaryCalculations = "WinGrid External Summary Calculations";
        internal const string FeatureName_ExcelTables = "ExcelTables";
        internal const string FeatureName_ExcelCellFormats = "ExcelCellFormats";
        internal const string FeatureName_ExcelGetCellByName = "ExcelGetCellByName";
        internal const string FeatureName_WinGridEmptyMessage = "WinGrid Empty Message";
        internal const string FeatureName_WinGridExternalFiltering = "WinGrid External Filtering";

        #endregion // Version 12.1

        #region Version 12.2

        internal const string Version_12_2 = "12.2";

        internal const string FeatureName_SetScrollBarHeightAndWidthImplementation = "Set ScrollBar Height and Width Implementation";

        #endregion // Version 12.2

        #region Version 13.1

        internal const string Version_13_1 = "13.1";

        /// <summary>
        /// Touch Support has two sub-features declared beside it. As in 10.1, their values hold
        /// only the sub-feature text, such as "Panning".
        /// </summary>
        internal const string FeatureName_TouchSupport = "Touch Support";
        internal const string SubFeatureName_TouchSupport_WindowsTouchFriendlyMetrics = "Touch Friendly Metrics";
        internal const string SubFeatureName_TouchSupport_Panning = "Panning";

        internal const string FeatureName_WinGridGroupByRowHotTracking = "WinGrid GroupByRow HotTracking";
        internal const string FeatureName_WinGridEmptyRowAlternateAppearance = "WinGrid EmptyRow Alternate Appearance";
        internal const string FeatureName_GanttView_TimelineTaskPositioning = "GanttView_TimelineTaskPositioning";
        internal const string FeatureName_DayView_ScrollableAllDayEventArea = "DayView_ScrollableAllDayEventArea";

        internal const string FeatureName_DesktopAlertOpenWindows = "DesktopAlert Open Windows";

        internal const string FeatureName_WinGrid_DataErrorInfo = "WinGrid_DataErrorInfo";

        internal const string FeatureName_ValueList_AutoSuggestHighlightAppearance = "ValueList_AutoSuggestHighlightAppearance";
        #endregion // Version 13.1

        #region Version 13.1 CTP10

        /// <summary>
        /// CTP blocks declare no version constant, so this name is tied to 13.1 only by the region
        /// it sits in.
        /// </summary>
        internal const string FeatureName_Label_AutoEllipsis = "Label AutoEllipsis";

        #endregion //Version 13.1 CTP10

        #region Version 13.2

        internal const string Version_13_2 = "13.2";

        internal const string FeatureName_UltraRadialMenu = "UltraRadialMenu";
        internal const string FeatureName_UltraLiveTileView = "UltraLiveTileView";

        /// <summary>
        /// The value "Office 2013" names only the Office version and omits the word Ribbon that the
        /// identifier contains.
        /// </summary>
        internal const string FeatureName_Office2013Ribbon = "Office 2013";
        internal const string FeatureName_WinScrollBar_ScrollTips = "WinScrollBar_ScrollTips";

        /// <summary>
        /// The identifier's "Ultra" prefix is absent from the value "Tree Printing".
        /// </summary>
        internal const string FeatureName_UltraTreePrinting = "Tree Printing";

        internal const string FeatureName_TouchRibbon = "Touch Ribbon";

        #endregion // Version 13.2

        #region Version 13.2 CTP10
        /// <summary>
        /// The identifier has a WinGrid_ prefix that the value "Page Breaks When Printing" lacks.
        /// </summary>
        internal const string FeatureName_WinGrid_PageBreaksWhenPrinting = "Page Breaks When Printing";

        #endregion //Version 13.2 CTP10

        #region Version 13.2 CTP11
        /// <summary>
        /// This is a single-word value in the 13.2 CTP11 block, which again has no version constant
        /// of its own.
        /// </summary>
        internal const string FeatureName_ExcelHyperlinks = "ExcelHyperlinks";
        #endregion //Version 13.2 CTP11
    }
}
