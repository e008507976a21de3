/*
 * Holds a catalogue of string constants that label product versions and the features or
 * sub-features each version introduced, grouped into one region per version from 9.2 to 14.1.
 * Every member is an internal const string, so the compiler copies each value into any code in
 * this assembly that reads it, and no instance or state exists at run time. Version constants use
 * a major.minor form, feature constants a free-form label, and sub-feature constants a short label
 * tied to a parent feature by the prefix of their constant name.
 */
namespace Infragistics
{
	/// <summary>
	/// Static and holding only constants, the class cannot be instantiated; each region pairs one
	/// Version_ constant with the feature labels listed under it.
	/// </summary>
	internal static class FeatureInfo
	{
		#region Version 9.2

        /// <summary>
        /// Version strings are plain text, so they compare as text, not as numbers: an ordinal
        /// comparison puts "10.1" before "9.2", so ordering versions needs parsing first.
        /// </summary>
        internal const string Version_9_2 = "9.2";

        /// <summary>
        /// In this region each value equals its constant name after the FeatureName_ prefix, so
        /// name and text can be searched interchangeably here.
        /// </summary>
        internal const string FeatureName_ColumnMovingIndicators = "ColumnMovingIndicators";
        
        internal const string FeatureName_ControlContainerEditor = "ControlContainerEditor";

        internal const string FeatureName_RowSelectorStateSpecificImages = "RowSelectorStateSpecificImages";

        internal const string FeatureName_UltraTilePanel = "UltraTilePanel";

        internal const string FeatureName_UltraTimeLineView = "UltraTimeLineView";

        internal const string FeatureName_CellActiveAppearance = "CellActiveAppearance";
                

		#endregion //Version 9.2

		#region Version 10.1

		internal const string Version_10_1 = "10.1";

		internal const string FeatureName_AutoSuggestFilterMode = "AutoSuggestFilterMode";

		internal const string FeatureName_UltraGanttView = "UltraGanttView";

		internal const string FeatureName_UltraSplitter = "UltraSplitter";
		internal const string FeatureName_ActivityIndicator = "ActivityIndicator";
		internal const string FeatureName_UltraMessageBox = "UltraMessageBox";

		/// <summary>
		/// This sub-feature text carries no parent label, so "TaskSettings" alone does not say
		/// which feature it belongs to; only the constant name ties it to UltraGanttView.
		/// </summary>
		internal const string SubFeatureName_UltraGanttView_TaskSettings = "TaskSettings";

		#endregion //Version 10.1

		#region Version 10.2

		internal const string Version_10_2 = "10.2";

		/// <summary>
		/// The value keeps the underscore of the constant name; renaming the constant leaves the
		/// text unchanged, while editing the text changes what every compiled comparison matches.
		/// </summary>
		internal const string FeatureName_UltraGanttView_TaskWorkingHourMode = "UltraGanttView_TaskWorkingHourMode";

		internal const string FeatureName_UltraFormManager = "UltraFormManager";

		internal const string FeatureName_RuntimeDialogRestyling = "RuntimeDialogRestyling";

		internal const string FeatureName_TimeSpanEditor = "TimeSpanEditor";

		#endregion //Version 10.2

		#region Version 10.3
		internal const string Version_10_3 = "10.3";

		internal const string FeatureName_Office2010BackStage = "Office2010BackStage";
		internal const string FeatureName_Editors_WindowsMessages = "Editors_WindowsMessages";
		internal const string FeatureName_Office2010Ribbon = "Office2010Ribbon";

        #endregion // Version 10.3

        #region Version 11.1
        internal const string Version_11_1 = "11.1";
        internal const string FeatureName_IGWord = "IGWord";
        internal const string FeatureName_WinGridWordWriter = "WinGridWordWriter";
        /// <summary>
        /// Constant name and value are spelled differently, so search for "RibbonCustomization" to
        /// find the text and for the name as it stands to find code references.
        /// </summary>
        internal const string FeatureName_RibbonCustomizaton = "RibbonCustomization";
		internal const string FeatureName_FormattedTextWordWriter = "FormattedTextWordWriter";
        internal const string FeatureName_IGWordDOM = "IGWordDOM";

        #endregion // Version 11.1

        #region Version 11.2
        internal const string Version_11_2 = "11.2";

        /// <summary>
        /// From here on several values contain spaces and no longer mirror their constant names, so
        /// the value, not the name, is what a string match sees.
        /// </summary>
        internal const string FeatureName_WinGridAsynchronousExporting = "WinGrid Asynchronous Exporting";
        internal const string FeatureName_ExcelAdditions = "ExcelAdditions";
        internal const string FeatureName_GanttViewCustomColumns = "GanttView Custom Columns";
        internal const string FeatureName_ExcelShapesSupport = "ExcelShapesSupport";
        internal const string FeatureName_IGGrammar = "IGGrammar";

        /// <summary>
        /// Unlike the 10.1 sub-feature, this text repeats the parent label "GanttView Custom
        /// Columns" and appends " Sorting", so it is distinct on its own.
        /// </summary>
        internal const string SubFeatureName_GanttViewCustomColumns_Sorting = "GanttView Custom Columns Sorting";

        #endregion // Version 11.2

        #region Version 12.1

        internal const string Version_12_1 = "12.1";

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

        /// <summary>
        /// The sole feature in the 12.2 region.
        /// </summary>
        internal const string FeatureName_SetScrollBarHeightAndWidthImplementation = "Set ScrollBar Height and Width Implementation";

        #endregion // Version 12.2

        #region Version 13.1

        internal const string Version_13_1 = "13.1";

        internal const string FeatureName_TouchSupport = "Touch Support";
        /// <summary>
        /// Both Touch Support sub-features use short labels, "Touch Friendly Metrics" and
        /// "Panning", without repeating the parent text.
        /// </summary>
        internal const string SubFeatureName_TouchSupport_WindowsTouchFriendlyMetrics = "Touch Friendly Metrics";
        internal const string SubFeatureName_TouchSupport_Panning = "Panning";


        internal const string FeatureName_WinGridGroupByRowHotTracking = "WinGrid GroupByRow HotTracking";
        internal const string FeatureName_WinGridEmptyRowAlternateAppearance = "WinGrid EmptyRow Alternate Appearance";
        internal const string FeatureName_GanttView_TimelineTaskPositioning = "GanttView_TimelineTaskPositioning";
        internal const string FeatureName_DayView_ScrollableAllDayEventArea = "DayView_ScrollableAllDayEventArea";
        internal const string FeatureName_DesktopAlertOpenWindows = "DesktopAlert Open Windows";
        internal const string FeatureName_WinGrid_DataErrorInfo = "WinGrid_DataErrorInfo";
        internal const string FeatureName_ValueList_AutoSuggestHighlightAppearance = "ValueList_AutoSuggestHighlightAppearance";
        internal const string FeatureName_Label_AutoEllipsis = "Label AutoEllipsis";

        #endregion // Version 13.1 

        #region Version 13.2

        internal const string Version_13_2 = "13.2";

        internal const string FeatureName_UltraRadialMenu = "UltraRadialMenu";
        internal const string FeatureName_UltraLiveTileView = "UltraLiveTileView";
        /// <summary>
        /// The text "Office 2013" names only the style, whereas the 10.3 value "Office2010Ribbon"
        /// also names the ribbon.
        /// </summary>
        internal const string FeatureName_Office2013Ribbon = "Office 2013";
        internal const string FeatureName_WinScrollBar_ScrollTips = "WinScrollBar_ScrollTips";
        /// <summary>
        /// The text "Tree Printing" drops the Ultra prefix found in the constant name.
        /// </summary>
        internal const string FeatureName_UltraTreePrinting = "Tree Printing";
        internal const string FeatureName_TouchRibbon = "Touch Ribbon";
        internal const string FeatureName_WinGrid_PageBreaksWhenPrinting = "Page Breaks When Printing";
        internal const string FeatureName_ExcelHyperlinks = "ExcelHyperlinks";

        #endregion // Version 13.2

        #region Version 14.1

        internal const string Version_14_1 = "14.1";

        internal const string FeatureName_Editors_SpinButtonAcceleration = "Editors_SpinButtonAcceleration";

        internal const string FeatureName_RightToLeft = "RightToLeft";
        internal const string FeatureName_UltraPivotGrid = "UltraPivotGrid";
        /// <summary>
        /// Values in this region join words with underscores rather than spaces, e.g.
        /// "Ribbon_Tab_Item_DisplayStyle".
        /// </summary>
        internal const string FeatureName_RibbonTabItemDisplayStyle = "Ribbon_Tab_Item_DisplayStyle";
        internal const string FeatureName_UltraToolbarsManager_ToolSortingPrecedence = "UltraToolbarsManager_Tool_Sorting_Precedence";
        #endregion // Version 14.1
    }
}
