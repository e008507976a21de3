using System;

namespace Infragistics.Win.UltraWinTabControl
{
	#region UltraTabControlPropertyId

	/// <summary>
	/// Property identifiers which can be used with the property chooser.
	/// </summary>
	/// <seealso cref="UltraTabControl"/>
	/// <seealso cref="UltraTabControlBase"/>
	/// <seealso cref="UltraTabbedMdiManager"/>
    /// <seealso cref="UltraTabManager"/>
	public enum UltraTabControlPropertyId
	{
		/// <summary>
		/// See UltraTabControlBase.AllowMoving.
		/// </summary>
		AllowMoving = 1,

		/// <summary>
		/// See UltraTabControlBase.AllowTabMoving
		/// </summary>
		AllowTabMoving = 2,	
	
		/// <summary>
		/// See UltraTabControlBase.Appearance.
		/// </summary>
		Appearance = 3,	

		/// <summary>
		/// See UltraTabControlBase.Appearances.
		/// </summary>
		Appearances = 4,	
	
		/// <summary>
		/// See UltraTabControlBase.DataMember.
		/// </summary>
		DataMember = 5,	
	
		/// <summary>
		/// See UltraTabControlBase.DataSource.
		/// </summary>
		DataSource = 6,	
	
		/// <summary>
		/// See UltraTabControlBase.Enabled.
		/// </summary>
		Enabled = 7,	
	
		/// <summary>
		/// See UltraTabControlBase.ExcludedSharedControls.
		/// </summary>
		ExcludedSharedControls = 8,

		/// <summary>
		/// See UltraTabControlBase.HotTrack.
		/// </summary>
		HotTrack = 9,
	
		/// <summary>
		/// See UltraTabControlBase.HotTrackAppearance.
		/// </summary>
		HotTrackAppearance = 10,	
	
		/// <summary>
		/// See UltraTabControlBase.Key.
		/// </summary>
		Key = 11,	
	
		/// <summary>
		/// See UltraTabControlBase.ImageList.
		/// </summary>
		ImageList = 12,	
	
		/// <summary>
		/// See UltraTabControlBase.ImageSize.
		/// </summary>
		ImageSize = 13,	

		/// <summary>
		/// See UltraTabControlBase.ImageTransparentColor.
		/// </summary>
		ImageTransparentColor = 14,	
	
		/// <summary>
		/// See UltraTabControlBase.MaxVisibleTabRows.
		/// </summary>
		MaxVisibleTabRows = 15,	
	
		/// <summary>
		/// See UltraTabControlBase.MultiRowSelectionStyle.
		/// </summary>
		MultiRowSelectionStyle = 16,

		/// <summary>
		/// See UltraTabControlBase.ScrollTrackExtent.
		/// </summary>
		ScrollTrackExtent = 17,
	
		/// <summary>
		/// See UltraTabControlBase.ScrollButtonTypes.
		/// </summary>
		ScrollButtonTypes = 18,	
	
		/// <summary>
		/// See UltraTabControlBase.SelectedAppearance.
		/// </summary>
		SelectedAppearance = 19,	
	
		/// <summary>
		/// See UltraTabControlBase.SelectedTabAppearance.
		/// </summary>
		SelectedTabAppearance = 20,	
	
		/// <summary>
		/// See UltraTabControlBase.SharedControls.
		/// </summary>
		SharedControls = 21,	
	
		/// <summary>
		/// See UltraTabControlBase.ShowToolTips.
		/// </summary>
		ShowToolTips = 22,	
	
		/// <summary>
		/// See UltraTabControlBase.Style
		/// </summary>
		Style = 23,	

		/// <summary>
		/// See UltraTabControlBase.TabKeyMember
		/// </summary>
		TabKeyMember = 24,	
	
		/// <summary>
		/// See UltraTabControlBase.TabLayoutStyle.
		/// </summary>
		TabLayoutStyle = 25,	
	
		/// <summary>
		/// See UltraTabControlBase.TabOrientation.
		/// </summary>
		TabOrientation = 26,	
	
		/// <summary>
		/// See UltraTabControlBase.TabPadding.
		/// </summary>
		TabPadding = 27,	
	
		/// <summary>
		/// See UltraTabControlBase.TabPageMargins.
		/// </summary>
		TabPageMargins = 28,

		/// <summary>
		/// See UltraTabControlBase.Tabs.
		/// </summary>
		Tabs = 29,
	
		/// <summary>
		/// See UltraTabControlBase.TabPageSize.
		/// </summary>
		TabPageSize = 30,	
	
		/// <summary>
		/// See UltraTabControlBase.TabSize.
		/// </summary>
		TabSize = 31,	
	
		/// <summary>
		/// See UltraTabControlBase.TabTextMember.
		/// </summary>
		TabTextMember = 32,	
	
		/// <summary>
		/// See UltraTabControlBase.Text.
		/// </summary>
		Text = 33,	

		/// <summary>
		/// See UltraTabControlBase.TextOrientation.
		/// </summary>
		TextOrientation = 34,	
	
		/// <summary>
		/// See UltraTabControlBase.ToolTipText.
		/// </summary>
		ToolTipText = 35,	
	
		/// <summary>
		/// See UltraTabControlBase.ToolTipTextMember.
		/// </summary>
		ToolTipTextMember = 36,	
	
		/// <summary>
		/// See UltraTabControlBase.UseMnemonics.
		/// </summary>
		UseMnemonics = 37,	
	
		/// <summary>
		/// See UltraTabControlBase.Visible.
		/// </summary>
		Visible = 38,

		/// <summary>
		/// See UltraTabControlBase.SortDirection
		/// </summary>
		SortDirection = 39,

		/// <summary>
		/// See UltraTabControlBase.SortMember
		/// </summary>
        SortMember = 40,

		/// <summary>
		/// See UltraTabControlBase.FixedWidth.
		/// </summary>
		FixedWidth = 41,

		/// <summary>
		/// See UltraTabControlBase.MaxTabWidth.
		/// </summary>
		MaxTabWidth = 42,


        /// <summary>
        /// <see cref="UltraTabControlBase.AutoSelect"/>
        /// </summary>
        AutoSelect = 43,

        /// <summary>
        /// <see cref="UltraTabControlBase.AutoSelectDelay"/>
        /// </summary>
        AutoSelectDelay = 44,

        /// <summary>
        /// <see cref="UltraTabControlBase.ScrollButtons"/>
        /// </summary>
        ScrollButtons = 45,

        /// <summary>
        /// <see cref="UltraTabControlBase.TabsPerRow"/>
        /// </summary>
        TabsPerRow = 46,

        /// <summary>
        /// <see cref="UltraTabControlBase.InterRowSpacing"/>
        /// </summary>
        InterRowSpacing = 47,

        /// <summary>
        /// <see cref="UltraTabControlBase.InterTabSpacing"/>
        /// </summary>
        InterTabSpacing = 48,

        /// <summary>
        /// <see cref="UltraTabControlBase.ScaleImages"/>
        /// </summary>
        ScaleImages = 49,

        /// <summary>
        /// <see cref="UltraTabControlBase.ScrollButtonStyle"/>
        /// </summary>
        ScrollButtonStyle = 50,

        /// <summary>
        /// <see cref="UltraTabControlBase.ShowButtonSeparators"/>
        /// </summary>
        ShowButtonSeparators = 51,

        /// <summary>
        /// <see cref="UltraTabControlBase.TabButtonStyle"/>
        /// </summary>
        TabButtonStyle = 52,

        /// <summary>
        /// <see cref="UltraTabControlBase.NavigationStyle"/>
        /// </summary>
        NavigationStyle = 53,

        /// <summary>
        /// <see cref="UltraTabControlBase.ActiveAppearance"/>
        /// </summary>
        ActiveAppearance = 54,

        /// <summary>
        /// <see cref="UltraTabControlBase.ActiveTabAppearance"/>
        /// </summary>
        ActiveTabAppearance = 55,

        /// <summary>
        /// <see cref="UltraTabControlBase.ScrollArrowStyle"/>
        /// </summary>
        ScrollArrowStyle = 56,

        /// <summary>
        /// <see cref="UltraTabControlBase.MinTabWidth"/>
        /// </summary>
        MinTabWidth = 57,

        /// <summary>
        /// <see cref="UltraTabControlBase.ScrollButtonAppearance"/>
        /// </summary>
        ScrollButtonAppearance = 58,

        /// <summary>
        /// <see cref="UltraTabControlBase.ScrollTrackAppearance"/>
        /// </summary>
        ScrollTrackAppearance = 59,

        /// <summary>
        /// <see cref="UltraTabControlBase.TabHeaderAreaAppearance"/>
        /// </summary>
        TabHeaderAreaAppearance = 60,

        /// <summary>
        /// <see cref="UltraTabControlBase.ClientAreaAppearance"/>
        /// </summary>
        ClientAreaAppearance = 61,

        /// <summary>
        /// <see cref="UltraTabControlBase.ViewStyle"/>
        /// </summary>
        ViewStyle = 62,

        /// <summary>
        /// <see cref="UltraTabControlBase.ShowPartialTabs"/>
        /// </summary>
        ShowPartialTabs = 63,

        /// <summary>
        /// <see cref="UltraTabControlBase.ShowTabListButton"/>
        /// </summary>
        ShowTabListButton = 64,

        /// <summary>
        /// <see cref="UltraTabControlBase.TabListButtonAppearance"/>
        /// </summary>
        TabListButtonAppearance = 65,

        /// <summary>
        /// <see cref="UltraTabControlBase.SpaceAfterTabs"/>
        /// </summary>
        SpaceAfterTabs = 66,

        /// <summary>
        /// <see cref="UltraTabControlBase.SpaceBeforeTabs"/>
        /// </summary>
        SpaceBeforeTabs = 67,

        /// <summary>
        /// <see cref="UltraTabControlBase.UseHotTracking"/>
        /// </summary>
        UseHotTracking = 68,

        /// <summary>
        /// <see cref="UltraTabManagerBase.AllowTabClosing"/>
        /// </summary>
        AllowTabClosing = 69,

        /// <summary>
        /// <see cref="UltraTabManagerBase.TabCloseButtonAlignment"/>
        /// </summary>
        TabCloseButtonAlignment = 70,

        /// <summary>
        /// <see cref="UltraTabManagerBase.CloseButtonAlignment"/>
        /// </summary>
        CloseButtonAlignment = 71,

        /// <summary>
        /// <see cref="UltraTabManagerBase.CloseButtonLocation"/>
        /// </summary>
        CloseButtonLocation = 72,

        /// <summary>
        /// <see cref="UltraTabbedMdiManagerBase.AllowClosing"/>
        /// </summary>
        AllowClosing = 73,

        /// <summary>
        /// <see cref="UltraTabManagerBase.CloseButtonVisibility"/>
        /// </summary>
        CloseButtonVisibility = 74,

        /// <summary>
        /// <see cref="UltraTabManagerBase.TabCloseButtonVisibility"/>
        /// </summary>
        TabCloseButtonVisibility = 75,

        /// <summary>
        /// <see cref="UltraTabManagerBase.CloseButtonAppearance"/>
        /// </summary>
        CloseButtonAppearance = 76,

        /// <summary>
        /// <see cref="UltraTabManagerBase.HotTrackCloseButtonAppearance"/>
        /// </summary>
        HotTrackCloseButtonAppearance = 77,

        /// <summary>
        /// <see cref="UltraTabManagerBase.PressedCloseButtonAppearance"/>
        /// </summary>
        PressedCloseButtonAppearance = 78,

        /// <summary>
        /// <see cref="UltraTabManagerBase.NewTabButtonLocation"/>
        /// </summary>
        NewTabButtonLocation = 79,

        /// <summary>
        /// <see cref="UltraTabManagerBase.NewTabButtonAppearance"/>
        /// </summary>
        NewTabButtonAppearance = 80,

        /// <summary>
        /// <see cref="UltraTabManagerBase.PressedNewTabButtonAppearance"/>
        /// </summary>
        PressedNewTabButtonAppearance = 81,

        /// <summary>
        /// <see cref="UltraTabManagerBase.HotTrackNewTabButtonAppearance"/>
        /// </summary>
        HotTrackNewTabButtonAppearance = 82,
	}

	#endregion // UltraTabControlPropertyId
	
	#region UltraTabControlStates

	/// <summary>
	/// Flags that represent the current state of the tab control
	/// </summary>
	[Flags]
	public enum UltraTabControlStates
	{
		/// <summary>
		/// tab control is scrolled to show the first tab. If 0 (none) is returned, then no tabs
		/// are displayed or the scrolling state of the control is indeterminate at this point due to 
		/// lazy tab sizing calculations.
		/// </summary>
		FirstTab			= 0x0001,			
		
		/// <summary>
		/// tab control is scrolled to show the last tab. If 0 (none) is returned, then no tabs
		/// are displayed or the scrolling state of the control is indeterminate at this point due to 
		/// lazy tab sizing calculations.
		/// </summary>
		LastTab				= 0x0002,				
		
		/// <summary>
		/// tab control is scrolled to the first tab row
		/// </summary>
		FirstTabRow			= 0x0004, 			

		/// <summary>
		/// tab control is scrolled to the last tab row
		/// </summary>
		LastTabRow			= 0x0008,			
		
		/// <summary>
		/// tab control is set to <see cref="UltraTabControlBase.MultiRowSelectionStyle"/> == <see cref="MultiRowSelectionStyle.MultiRow"/>
		/// and there enough tabs such that some of the tabs are wrapped to a second (or more) rows.
		/// </summary>
		IsMultiRow			= 0x0010,			

		/// <summary>
		/// control itself is a tab control
		/// </summary>
		TabControl			= 0x0020,     		

		/// <summary>
		/// control is the UltraTabStripControl that displays the tabs for a tab control
		/// </summary>
		TabStripControl		= 0x0040,		

		/// <summary>
		/// the tab orientation is vertical (left or right).
		/// </summary>
		TabOrientationVertiical = 0x0080,


		/// <summary>
		/// the tabs are currently visible.
		/// </summary>
		TabsDisplayed		= 0x0100,		

		/// <summary>
		/// the active tab is currently selected.
		/// </summary>
		ActiveTabIsSelected	= 0x0200,		


		/// <summary>
		/// the active tab can be closed
		/// </summary>
		ActiveTabCanBeClosed = 0x0400,


		/// <summary>
		/// the tab control style is Wizard
		/// </summary>
		WizardStyle = 0x0800
	}

	#endregion // UltraTabControlStates

	#region UltraTabControlStyle

    /// <summary>
    /// Enumeration of tab control styles
    /// </summary>
	public enum UltraTabControlStyle
	{
        /// <summary>
        /// Standard tab control style
        /// </summary>
		Default,  		// 0

        /// <summary>
        /// Property page tab control style
        /// </summary>
		PropertyPage,  //1

        /// <summary>
        /// Property page tab control selected style
        /// </summary>
		PropertyPageSelected,  //2

        /// <summary>
        /// Property page tab control style flat 
        /// </summary>
		PropertyPageFlat,      //3

        /// <summary>
        /// Property page 2003 tab control style
        /// </summary>
		PropertyPage2003,      //4

        /// <summary>
        /// State buttons tab control style
        /// </summary>
		StateButtons,          //5

        /// <summary>
        /// Visual studio tab control style
        /// </summary>
		VisualStudio,          //6

        /// <summary>
        /// Flat tab control style
        /// </summary>
		Flat,                  //7

        /// <summary>
        /// Wizard tab control style
        /// </summary>
		Wizard,                //8

        /// <summary>
        /// Excel tab control style
        /// </summary>
		Excel,                 //9

        /// <summary>
        /// Note page tab control style
        /// </summary>
		NotePage,              //10

        /// <summary>
        /// Note page flat tab control style
        /// </summary>
		NotePageFlat,          //11

        /// <summary>
        /// Visual studio 2005 tab control style
        /// </summary>
		VisualStudio2005,      //12

        /// <summary>
        /// Office 2007 ribbon tab control style
        /// </summary>
        Office2007Ribbon,      //13
    }

	#endregion // UltraTabControlStyle

	#region ViewStyle

    /// <summary>
    /// Enumeration of view styles
    /// </summary>
	public enum ViewStyle
    {
        /// <summary>
        /// Default view style
        /// </summary>
        Default = 0,

        /// <summary>
        /// Office 2003 view style
        /// </summary>
        Office2003 = 1,

        /// <summary>
        /// Visual studio 2005 view style
        /// </summary>
        VisualStudio2005 = 2,

        /// <summary>
        /// Standard view style
        /// </summary>
        Standard = 3,

        /// <summary>
        /// Office 2007 view style
        /// </summary>
        Office2007 = 4
    }

	#endregion // ViewStyle
}
