namespace Infragistics
{
    // 4/23/10 TFS26305
    // Added Feature Availability confgiuration.
    //
    internal static class FeatureInfo
    {
		/// <summary>
		/// Version constants split the table into release groups, and each feature name below one
		/// applies to that release until the next Version constant. The values are plain
		/// "major.minor" strings, so a lookup keyed on them has to match them exactly.
		/// </summary>
		internal const string Version_9_2 = "9.2";

		/// <summary>
		/// Feature names are matched as literal strings, spaces and case included, so renaming a
		/// constant is safe but changing its value breaks the match.
		/// </summary>
		internal const string FeatureName_ColumnMovingIndicators = "ColumnMovingIndicators";
        internal const string FeatureName_ControlContainerEditor = "ControlContainerEditor";
        internal const string FeatureName_RowSelectorStateSpecificImages = "RowSelectorStateSpecificImages";
        internal const string FeatureName_UltraTilePanel = "UltraTilePanel";
        internal const string FeatureName_UltraTimeLineView = "UltraTimeLineView";
        internal const string FeatureName_CellActiveAppearance = "CellActiveAppearance";	

        /// <summary>
        /// Any feature added after this point belongs to the 10.1 group, so new entries must go
        /// under the Version constant of the release that introduces them.
        /// </summary>
        internal const string Version_10_1 = "10.1";

		internal const string FeatureName_AutoSuggestFilterMode = "AutoSuggestFilterMode";
        internal const string FeatureName_UltraGanttView = "UltraGanttView";
		internal const string FeatureName_UltraSplitter = "UltraSplitter";

		// 7/21/10 TFS36141
		internal const string FeatureName_ActivityIndicator = "ActivityIndicator";

		// 8/11/10 - TFS34723
		internal const string FeatureName_UltraMessageBox = "UltraMessageBox";

        // 7/30/10 TFS36196
        // Added Task Settings option for the UltraGantt.
        // 
        internal const string SubFeatureName_UltraGanttView_TaskSettings = "TaskSettings";

        /// <summary>
        /// The SubFeatureName above is a bare "TaskSettings" and does not carry its parent's name,
        /// so it is only distinct when it is paired with UltraGanttView.
        /// </summary>
        internal const string Version_10_2 = "10.2";

        // 09/02/10 TFS34990
        // Added Task Working Hour Mode property to UltraGanttView.
        //
        internal const string FeatureName_UltraGanttView_TaskWorkingHourMode = "UltraGanttView_TaskWorkingHourMode";

		// 9/20/10 TFS38939 
		internal const string FeatureName_UltraFormManager = "UltraFormManager";

		// 9/30/10 TFS34394
		// Added APIs required for supporting restyling of WinFormsManager dialog boxes at run-time.
		// 
		internal const string FeatureName_RuntimeDialogRestyling = "RuntimeDialogRestyling";

		// 10/04/10 TFS33809
		// Added TimeSpanEditor. Introduced the concept of masked editors.
		// 
		internal const string FeatureName_TimeSpanEditor = "TimeSpanEditor";

		/// <summary>
		/// Names in this group mix underscores and plain words, so the format of one name cannot be
		/// inferred from another and each must be copied exactly.
		/// </summary>
		internal const string Version_10_3 = "10.3";

		// 11/10/10 TFS44849
		// Added Office2010 BackStage support.
		//
		internal const string FeatureName_Office2010BackStage = "Office2010BackStage";

		// 11/15/2010 TFS50447
		internal const string FeatureName_Editors_WindowsMessages = "Editors_WindowsMessages";

		// 11/12/10 TFS44847
		// Added Office2010 RibbonUI support
		//
		internal const string FeatureName_Office2010Ribbon = "Office2010Ribbon";

		/// <summary>
		/// FeatureName_IGWord and FeatureName_IGWordDOM share a prefix but are separate keys, so a
		/// prefix comparison would confuse them.
		/// </summary>
		internal const string Version_11_1 = "11.1";

		internal const string FeatureName_IGWord = "IGWord";

		// 3/18/2011 TFS37176
		internal const string FeatureName_WinGridWordWriter = "WinGridWordWriter";

        /// <summary>
        /// The identifier is spelled without the second "i", but the value is spelled out in full,
        /// and lookups use the value.
        /// </summary>
        internal const string FeatureName_RibbonCustomizaton = "RibbonCustomization";

		// 5/22/2011
		// FormattedText enhancements for WordWriter.
		// 
		internal const string FeatureName_FormattedTextWordWriter = "FormattedTextWordWriter";

		// 5/31/11 - Internal Core Enhancements Project
		internal const string FeatureName_IGWordDOM = "IGWordDOM";

		/// <summary>
		/// Several names in this group contain spaces, for example "GanttView Custom Columns", so
		/// any code that splits or trims on whitespace would change the key.
		/// </summary>
		internal const string Version_11_2 = "11.2";

		// 7/22/2011 TFS40610 - WebAsyncSupport
		//
		internal const string FeatureName_WinGridAsynchronousExporting = "WinGrid Asynchronous Exporting";

		// 8/10/11 TFS37262
		internal const string FeatureName_ExcelAdditions = "ExcelAdditions";

		// 8/24/2011 - TFS85196
		internal const string FeatureName_GanttViewCustomColumns = "GanttView Custom Columns";

		// 9/7/2011 - Excel Shapes Internal Project
		internal const string FeatureName_ExcelShapesSupport = "ExcelShapesSupport";

		// 10/25/11 - IGGrammar
		internal const string FeatureName_IGGrammar = "IGGrammar";

		// 11/25/11 TFS85058
		internal const string SubFeatureName_GanttViewCustomColumns_Sorting = FeatureName_GanttViewCustomColumns + " " + "Sorting";

		/// <summary>
		/// The sorting sub-feature above is built at compile time from its parent name, giving
		/// "GanttView Custom Columns Sorting". Changing the parent constant therefore changes this
		/// key too.
		/// </summary>
		internal const string Version_12_1 = "12.1";

        // 11/12/2011 TFS96668
        internal const string FeatureName_GanttViewPrinting = "UltraGanttView Printing";

        // 2/9/2012 - TFS100939
        internal const string FeatureName_WinGridExternalSummaryCalculations = "WinGrid External Summary Calculations";

        // NAS v13.1 Excel Tables
        internal const string FeatureName_ExcelTables = "ExcelTables";

        // NAS v13.1 Excel Cell Formats
        internal const string FeatureName_ExcelCellFormats = "ExcelCellFormats";

        // NAS v13.1 Excel Get Cell By Name
        internal const string FeatureName_ExcelGetCellByName = "ExcelGetCellByName";

        /// <summary>
        /// This name has no comment tying it to a release of its own, so it falls under 12.1 only
        /// because of where it sits.
        /// </summary>
        internal const string FeatureName_WinGridEmptyMessage = "WinGrid Empty Message";

		// 2/24/12 - Filtering Improvements
		internal const string FeatureName_WinGridExternalFiltering = "WinGrid External Filtering";

		/// <summary>
		/// This group holds one name, which gives 12.2 a single entry before 13.1 begins.
		/// </summary>
		internal const string Version_12_2 = "12.2";

		// 6/7/2012 TFS111179
		internal const string FeatureName_SetScrollBarHeightAndWidthImplementation = "Set ScrollBar Height and Width Implementation";

		/// <summary>
		/// Touch Support and its two sub-features share this release. The sub-feature values do not
		/// include the parent name, so "Panning" is only unique when it is paired with Touch
		/// Support.
		/// </summary>
		internal const string Version_13_1 = "13.1";
		internal const string FeatureName_TouchSupport = "Touch Support";

		internal const string SubFeatureName_TouchSupport_WindowsTouchFriendlyMetrics = "Touch Friendly Metrics";

		internal const string SubFeatureName_TouchSupport_Panning = "Panning";

        // v13.1 WinGrid GroupBy HotTracking
        internal const string FeatureName_WinGridGroupByRowHotTracking = "WinGrid GroupByRow HotTracking";

		// 10/4/2012 TFS93395
		// EmptyRowAlternateAppearance
		// 
		internal const string FeatureName_WinGridEmptyRowAlternateAppearance = "WinGrid EmptyRow Alternate Appearance";

		// 10/12/2012 TFS122867
		internal const string FeatureName_GanttView_TimelineTaskPositioning = "GanttView_TimelineTaskPositioning";

		// 10/16/12 TFS122844
		internal const string FeatureName_DayView_ScrollableAllDayEventArea = "DayView_ScrollableAllDayEventArea";

		// 2/22/13 BR31946
		// Width of DesktopAlert windows which are now open windows has to be auto resizable 
		// based on the content.
		// 
		internal const string FeatureName_DesktopAlertOpenWindows = "DesktopAlert Open Windows";

		// 3/13/2013 TFS127382
		internal const string FeatureName_WinGrid_DataErrorInfo = "WinGrid_DataErrorInfo";

		// 4/20/2013 TFS153790
		// AutoSuggestHighlightAppearance
		// 
		internal const string FeatureName_ValueList_AutoSuggestHighlightAppearance = "ValueList_AutoSuggestHighlightAppearance";

		// 4/29/13 TFS167174
		internal const string FeatureName_Label_AutoEllipsis = "Label AutoEllipsis";

		/// <summary>
		/// Here "Office 2013" identifies a ribbon feature and not the product, so it must not be
		/// reused as a general version label.
		/// </summary>
		internal const string Version_13_2 = "13.2";

		// 2/20/13 TFS111331
		// Added UltraRadialMenu.
		// 
		internal const string FeatureName_UltraRadialMenu = "UltraRadialMenu";

        // v13.2 UltraLiveTileView Control
        internal const string FeatureName_UltraLiveTileView = "UltraLiveTileView";

		// 6/25/13 TFS111359
		internal const string FeatureName_Office2013Ribbon = "Office 2013";

		// 6/26/13 TFS168294
		internal const string FeatureName_WinScrollBar_ScrollTips = "WinScrollBar_ScrollTips";

        // 9/19/2013 TreePrinting
        internal const string FeatureName_UltraTreePrinting = "Tree Printing";

        // 9/26/13 TFS190472
        internal const string FeatureName_TouchRibbon = "Touch Ribbon";

        // 9/10/13 TFS188839 / TFS131524
        internal const string FeatureName_WinGrid_PageBreaksWhenPrinting = "Page Breaks When Printing";

        // 8/30/12 - TFS120976
        // Added support for Excel hyperlinks.
        // 
        internal const string FeatureName_ExcelHyperlinks = "ExcelHyperlinks";
		
		/// <summary>
		/// Entries under 14.1 and 14.2 are the newest, and since this dialog is built for 14.2,
		/// both groups fall at or below its own release.
		/// </summary>
		internal const string Version_14_1 = "14.1";

		// 01/25/13 TFS167182 Added a SpinButton Increment acceleration feature then if any editor implement this
		internal const string FeatureName_Editors_SpinButtonAcceleration = "Editors_SpinButtonAcceleration";

		// 4/18/13 TFS104588
		internal const string FeatureName_RightToLeft = "RightToLeft";

        // v14.1 UltraPivotGrid
        internal const string FeatureName_UltraPivotGrid = "UltraPivotGrid";

		// 5/21/13 TFS178921
		// Make Ribbon's Tab item respect the Ribbon.DisplayStyle. This is to make it behave on 
		// the Windows desktop the same way as on Windows 8.
		// 
		internal const string FeatureName_RibbonTabItemDisplayStyle = "Ribbon_Tab_Item_DisplayStyle";

		// 7/23/13 TFS182612
		internal const string FeatureName_UltraToolbarsManager_ToolSortingPrecedence = "UltraToolbarsManager_Tool_Sorting_Precedence";

		/// <summary>
		/// This is the last Version constant, so any feature appended at the end of the class is
		/// treated as a 14.2 feature.
		/// </summary>
		internal const string Version_14_2 = "14.2";

		// 9/6/13 TFS165230
		// Added UltraCarousel control.
		// 
		internal const string FeatureName_UltraCarousel = "UltraCarousel";

        // v14.2 Excel Pivot Table 'Flat' Data Source
        internal const string FeatureName_FlatDataSource = "FlatDataSource";

		// 8/13/13 - TFS102005 - Excel Protection
		internal const string FeatureName_ExcelProtection = "ExcelProtection";
    }
}
