/*
 * Holds string constants that name product versions, features and sub-features, grouped in regions
 * by release. The class is static and internal, so it has no instances or state, and only its own
 * assembly or one granted access to its internals can reach it. Each member is a const, which the
 * compiler copies into every place that reads it, so a changed value takes effect only in code
 * that is rebuilt. No code here links a feature to a version; any such pairing is made by the
 * calling code.
 */
namespace Infragistics
{
    /// <summary>
    /// The Infragistics namespace which houses constants and static classes that describe the features
    /// within all of the Infragistics assemblies. These constants and static classes
    /// are re-versioned when the Infragistics assemblies are distributed.
    /// This namespace should never be referenced by user applications.
    /// </summary>
    static internal class FeatureInfo
    {
        #region 9.2
		/// <summary>
		/// Version values are text, not numbers: an ordinal string comparison puts "10.1" before
		/// "9.2" because '1' sorts before '9', so ordering versions correctly would need numeric
		/// parsing.
		/// </summary>
		internal const string Version_9_2                       = "9.2";
		
		/// <summary>
		/// At run time only the string value exists; the identifier is gone once the constant is
		/// inlined, so the padding before the equals sign is layout only.
		/// </summary>
		internal const string FeatureName_ColumnMovingIndicators= "ColumnMovingIndicators";
		internal const string FeatureName_ControlContainerEditor= "ControlContainerEditor";
        internal const string FeatureName_RowSelectorStateSpecificImages = "RowSelectorStateSpecificImages";
        internal const string FeatureName_UltraTilePanel = "UltraTilePanel";

        // NAS 9.2 - Time Line View
        //
        internal const string FeatureName_UltraTimeLineView = "UltraTimeLineView";

        // Support for new active cell appearance properties
        //
        internal const string FeatureName_CellActiveAppearance = "CellActiveAppearance";
        #endregion // 9.2

        /// <summary>
        /// Declared outside any region, between the 9.2 group and the regions after it, so region
        /// labels do not show which version each following constant belongs to.
        /// </summary>
        internal const string Version_10_1 = "10.1";

        #region NAS9.2 AutoFiltering

        internal const string FeatureName_AutoSuggestFilterMode = "AutoSuggestFilterMode";

        #endregion //NAS9.2 AutoFiltering

        #region NAS9.2 - UltraGanttView

        internal const string FeatureName_UltraGanttView = "UltraGanttView";

        #endregion // NAS9.2 - UltraGanttView

        #region NAS9.2 UltraSplitter

        internal const string FeatureName_UltraSplitter = "UltraSplitter";

        #endregion //NAS9.2 UltraSplitter

        #region NAS9.2 UltraActivityIndicator

        internal const string FeatureName_ActivityIndicator = "ActivityIndicator";

        #endregion //NAS9.2 UltraActivityIndicator

        #region NAS9.2 UltraMessageBox

        internal const string FeatureName_UltraMessageBox = "UltraMessageBox";

        #endregion //NAS9.2 UltraMessageBox

        #region NAS9.2 - UltraGanttView - TaskSettings

        /// <summary>
        /// This sub-feature value is just "TaskSettings", without its parent's name, whereas the
        /// custom-column sorting sub-feature further down repeats its parent text; the two follow
        /// different patterns.
        /// </summary>
        internal const string SubFeatureName_UltraGanttView_TaskSettings = "TaskSettings";

        #endregion //NAS9.2 - UltraGanttView - TaskSettings

        #region NAS 10.1 - Irregular Hours
        /// <summary>
        /// Placed in the region labelled 10.1, yet its value is "10.2"; code receives the value,
        /// not the region label.
        /// </summary>
        internal const string Version_10_2 = "10.2";
        internal const string FeatureName_UltraGanttView_TaskWorkingHourMode = "UltraGanttView_TaskWorkingHourMode";
        #endregion // NAS 10.1 - Irregular Hours

        #region UltraFormManager

        internal const string FeatureName_UltraFormManager = "UltraFormManager";

        #endregion // UltraFormManager

        #region Runtime Dialog Restyling

        internal const string FeatureName_RuntimeDialogRestyling = "RuntimeDialogRestyling";

        #endregion // Runtime Dialog Restyling

        #region NAS 10.1 Strings

        internal const string FeatureName_TimeSpanEditor = "TimeSpanEditor";
        
        #endregion // NAS 10.1 Strings

        #region NAS 10.3 Strings

        // NAS 10.3 Office2010BackStage
        // 
        internal const string Version_10_3 = "10.3";
		internal const string FeatureName_Office2010BackStage = "Office2010BackStage";
        
        // NAS10.3 - Editors Styling
        internal const string FeatureName_Editors_WindowsMessages = "Editors_WindowsMessages";

        // NAS10.3 - Office 2010 Ribbon Style
        internal const string FeatureName_Office2010Ribbon = "Office2010Ribbon";
        #endregion // NAS 10.3 Strings

        #region NAS 11.1 Strings
        internal const string Version_11_1 = "11.1";
		internal const string FeatureName_IGWord = "IGWord";
        internal const string FeatureName_WinGridWordWriter = "WinGridWordWriter";
        /// <summary>
        /// The identifier and the value are spelled differently; any match by text sees the value
        /// "RibbonCustomization".
        /// </summary>
        internal const string FeatureName_RibbonCustomizaton = "RibbonCustomization";
        internal const string FeatureName_FormattedTextWordWriter = "FormattedTextWordWriter";

        internal const string FeatureName_IGWordDOM = "IGWordDOM";

        #endregion NAS 11.1 Strings

        #region NAS 11.2 Strings
        internal const string Version_11_2 = "11.2";
		/// <summary>
		/// Unlike most earlier values, this one contains spaces and so differs from its identifier;
		/// matching it by text needs the exact spaced form.
		/// </summary>
		internal const string FeatureName_WinGridAsynchronousExporting = "WinGrid Asynchronous Exporting";
        internal const string FeatureName_ExcelAdditions = "ExcelAdditions";
        internal const string FeatureName_GanttViewCustomColumns = "GanttView Custom Columns";
        internal const string FeatureName_ExcelShapesSupport = "ExcelShapesSupport";
        internal const string FeatureName_IGGrammar = "IGGrammar";

        /// <summary>
        /// Its value repeats the parent feature's text, "GanttView Custom Columns", and then adds "
        /// Sorting".
        /// </summary>
        internal const string SubFeatureName_GanttViewCustomColumns_Sorting = "GanttView Custom Columns Sorting";
        #endregion NAS 11.2 Strings
        #region NAS 12.1 Strings

        internal const string Version_12_1 = "12.1";
        /// <summary>
        /// The value adds the Ultra prefix and a space, so it is not the identifier's text.
        /// </summary>
        internal const string FeatureName_GanttViewPrinting = "UltraGanttView Printing";
        internal const string FeatureName_WinGridExternalSummaryCalculations = "WinGrid External Summary Calculations";
        internal const string FeatureName_ExcelTables = "ExcelTables";
        internal const string FeatureName_ExcelCellFormats = "ExcelCellFormats";
        internal const string FeatureName_ExcelGetCellByName = "ExcelGetCellByName";

        internal const string FeatureName_WinGridEmptyMessage = "WinGrid Empty Message";
        internal const string FeatureName_WinGridExternalFiltering = "WinGrid External Filtering";

        #endregion NAS 12.1 Strings

        #region NAS 12.2 Strings

        internal const string Version_12_2 = "12.2";
        /// <summary>
        /// The value is a descriptive phrase with spaces rather than a compact name.
        /// </summary>
        internal const string FeatureName_SetScrollBarHeightAndWidthImplementation = "Set ScrollBar Height and Width Implementation";

        #endregion NAS 12.2 Strings

        #region NAS 13.1 Strings
        
        internal const string  Version_13_1                                = "13.1";

        // NAS13.1 Touch Support
        internal const string FeatureName_TouchSupport = "Touch Support";
        /// <summary>
        /// A touch-support sub-feature; its value drops the word "Windows" that appears in the
        /// identifier.
        /// </summary>
        internal const string SubFeatureName_TouchSupport_WindowsTouchFriendlyMetrics = "Touch Friendly Metrics";
        /// <summary>
        /// The value is the single word "Panning", with no reference to touch support, so it is
        /// distinguished only when paired with its parent.
        /// </summary>
        internal const string SubFeatureName_TouchSupport_Panning = "Panning";

        internal const string FeatureName_WinGridGroupByRowHotTracking = "WinGrid GroupByRow HotTracking";
        internal const string FeatureName_WinGridEmptyRowAlternateAppearance = "WinGrid EmptyRow Alternate Appearance";
        internal const string FeatureName_GanttView_TimelineTaskPositioning = "GanttView_TimelineTaskPositioning";
        internal const string FeatureName_DayView_ScrollableAllDayEventArea = "DayView_ScrollableAllDayEventArea";

        // Desktop alerts open windows
        internal const string FeatureName_DesktopAlertOpenWindows = "DesktopAlert Open Windows";

        // Programmatic Error Info Display
        internal const string FeatureName_WinGrid_DataErrorInfo = "WinGrid_DataErrorInfo";

        // ValueList Auto suggest highlight appearance
        internal const string FeatureName_ValueList_AutoSuggestHighlightAppearance = "ValueList_AutoSuggestHighlightAppearance";

        #endregion // NAS 13.1 Strings

        #region Label AutoEllipsis
        /// <summary>
        /// Declared between the 13.1 and 13.2 groups and outside both, so its position ties it to
        /// neither version.
        /// </summary>
        internal const string FeatureName_Label_AutoEllipsis = "Label AutoEllipsis";
        #endregion // Label AutoEllipsis

        #region  NAS 13.2 Strings

        /// <summary>
        /// The highest version value in the class; the feature strings that follow carry no version
        /// text of their own.
        /// </summary>
        internal const string Version_13_2 = "13.2";

        // NAS v13.2 Hamburger Menu
        internal const string FeatureName_UltraRadialMenu = "UltraRadialMenu";

        // NAS v13.2 UltraLiveTileView
        internal const string FeatureName_UltraLiveTileView = "UltraLiveTileView";

        /// <summary>
        /// The value names only the Office release, "Office 2013", and shares no text with the
        /// Ribbon part of the identifier.
        /// </summary>
        internal const string FeatureName_Office2013Ribbon = "Office 2013";

        // NAS 13.2 ScrollTips
        internal const string FeatureName_WinScrollBar_ScrollTips = "WinScrollBar_ScrollTips";

        /// <summary>
        /// The value "Tree Printing" omits the Ultra prefix used in the identifier.
        /// </summary>
        internal const string FeatureName_UltraTreePrinting = "Tree Printing";

        // NAS v13.2 TouchRibbon
        internal const string FeatureName_TouchRibbon = "Touch Ribbon";

        // NAS v13.2 PageBreaksWhenPrinting
        internal const string FeatureName_WinGrid_PageBreaksWhenPrinting = "Page Breaks When Printing";

        // Added support for hyperlinks to UltraExcelProcessor
        internal const string FeatureName_ExcelHyperlinks = "ExcelHyperlinks";
		#endregion NAS 13.2 Strings
	}
}
