/*
 * Keeps per-scheme color tables for an Office 2013 look and picks one column of them for the whole
 * process. UpdateResolvedValues turns the chosen scheme, the high contrast state and the blend
 * color into colorSchemeIndex. Every public color property passes its table to Resolve, which
 * reads that column and, for the Custom column, multiplies the color by the blend color channel by
 * channel. Setting ColorScheme or CustomBlendColor, or a high contrast flip seen by
 * OnUserPreferenceChanged, reruns the update and raises ColorSchemeChanged when the result
 * differs. All state is static, so the single instance from Colors only forwards to it.
 */
using Microsoft.Win32;
using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>The color schemes of the Office 2013 look.</summary>
	public enum Office2013ColorScheme
	{
		/// <summary>White.</summary>
		Default,
		/// <summary>
		/// Value 1, which UpdateResolvedValues maps to column 0 by subtracting one. Default
		/// resolves here as well.
		/// </summary>
		White,
		/// <summary>
		/// Value 2, read from column 1. The column is derived from the enum value, so reordering
		/// the members would move each scheme to another column.
		/// </summary>
		LightGray,
		/// <summary>
		/// Value 3, read from column 2. Its value equals HighContrastIndex, but the minus-one
		/// mapping keeps it off the high contrast column.
		/// </summary>
		DarkGray,
		/// <summary>White tinted with CustomBlendColor.</summary>
		Custom,
	}

	/// <summary>
	/// The declarations and the scheme logic of the Office 2013 color table (its static constructor
	/// fills the tables). Each table holds one color per column: White, LightGray, DarkGray, high
	/// contrast, and the base of the Custom scheme; a property returns the column of the resolved
	/// scheme, high contrast overriding the scheme while the system is in it.
	/// </summary>
	public sealed partial class Office2013ColorTable
	{
		/// <summary>
		/// Column used while the system is in high contrast, whatever scheme is chosen. It sits
		/// between DarkGray's column 2 and Custom's column 4.
		/// </summary>
		private const int HighContrastIndex = 3;
		/// <summary>
		/// Column for the Custom scheme, the only column Resolve tints. Every table therefore needs
		/// at least five entries, or reading a color in this scheme throws
		/// IndexOutOfRangeException.
		/// </summary>
		private const int CustomIndex = 4;

		/// <summary>
		/// Instance created on the first read of Colors and reused afterwards. It carries no state
		/// of its own.
		/// </summary>
		private static Office2013ColorTable colors;
		/// <summary>
		/// The scheme as set, Default included. ColorSchemeResolved holds what it maps to.
		/// </summary>
		private static Office2013ColorScheme colorScheme;
		/// <summary>
		/// The column Resolve reads from every table, 0 to 4. As a static int it starts at 0, the
		/// White column, until UpdateResolvedValues first writes it.
		/// </summary>
		private static int colorSchemeIndex;
		/// <summary>
		/// Default is replaced by White here, so once UpdateResolvedValues has run this is never
		/// Default. In high contrast it still names the chosen scheme, not the column in use.
		/// </summary>
		private static Office2013ColorScheme colorSchemeResolved;
		/// <summary>
		/// The blend color as set. It takes effect only once it is copied into
		/// customBlendColorResolved.
		/// </summary>
		private static Color customBlendColor;
		/// <summary>
		/// The blend color Resolve actually uses. It is refreshed only while the Custom column is
		/// in use and a refresh is pending, so a blend color set under another scheme waits
		/// unchanged until Custom is chosen.
		/// </summary>
		private static Color customBlendColorResolved;
		/// <summary>
		/// Handlers of ColorSchemeChanged, added and removed through the event accessors and
		/// invoked with a null sender.
		/// </summary>
		private static WeakReferenceMulticastDelegate<EventArgs> colorSchemeChanged;
		/// <summary>
		/// When true, the next UpdateResolvedValues reports a change even if the column and scheme
		/// are the same. Every run clears it.
		/// </summary>
		private static bool isNonThemeRefreshNeeded;
		/// <summary>
		/// Set when CustomBlendColor changes. Cleared once the Custom column has copied the new
		/// blend color, and left set while another column is in use.
		/// </summary>
		private static bool isCustomRefreshNeeded;
		/// <summary>
		/// The high contrast state last seen. It outranks the scheme when the column is chosen, and
		/// OnUserPreferenceChanged writes it only when the system state differs.
		/// </summary>
		private static bool lastIsHighContrast;
		/// <summary>
		/// Each table below is read at colorSchemeIndex, in column order White, LightGray,
		/// DarkGray, high contrast, Custom base. Each table feeds exactly one public property of
		/// the matching name.
		/// </summary>
		private static Color[] addRemoveHighlight;
		private static Color[] addRemoveOpenHighlight;
		/// <summary>
		/// The dark and light ends of a gradient are separate tables resolved one by one. In Custom
		/// both ends are scaled by the same blend color, so dark (100, 100, 100) and light (200,
		/// 200, 200) with blend (128, 128, 128) become (50, 50, 50) and (100, 100, 100), keeping
		/// their ratio up to integer rounding.
		/// </summary>
		private static Color[] applicationMenu2010ButtonBackColorGradientDark;
		private static Color[] applicationMenu2010ButtonBackColorGradientLight;
		private static Color[] applicationMenu2010ButtonHotTrackedBackColorGradientDark;
		private static Color[] applicationMenu2010ButtonHotTrackedBackColorGradientLight;
		private static Color[] applicationMenu2010ButtonPressedGradientDark;
		private static Color[] applicationMenu2010ButtonPressedGradientLight;
		private static Color[] applicationMenu2010ButtonHotTrackPressedGlow;
		private static Color[] applicationMenu2010NavigationMenuBorderColor;
		/// <summary>
		/// The 1 and 2 tables are independent pairs. Light1 goes only with Dark1 and Light2 only
		/// with Dark2, each feeding its own numbered property.
		/// </summary>
		private static Color[] applicationMenu2010BorderTopGradientLight1;
		private static Color[] applicationMenu2010BorderTopGradientDark1;
		private static Color[] applicationMenu2010BorderTopGradientLight2;
		private static Color[] applicationMenu2010BorderTopGradientDark2;
		private static Color[] applicationMenu2010NavigationAreaBackGroundGradientLight;
		private static Color[] applicationMenu2010NavigationAreaBackGroundGradientDark;
		private static Color[] applicationMenu2010ContentAreaBackGroundColor;
		private static Color[] applicationMenu2010NavigationAreaItemHotTrackBorderColor;
		private static Color[] applicationMenu2010NavigationAreaItemHotTrackColor;
		private static Color[] applicationMenu2010NavigationAreaItemBackgroundColor;
		private static Color[] applicationMenu2010NavigationAreaSelectedItemBorderColor;
		private static Color[] applicationMenu2010NavigationAreaSelectedItemGradientDark;
		private static Color[] applicationMenu2010NavigationAreaSelectedItemGradientLight;
		private static Color[] applicationMenu2010NavigationAreaItemForeColor;
		private static Color[] applicationMenu2010NavigationAreaItemSelectedActiveForeColor;
		private static Color[] applicationMenu2010NavigationAreaItemPressedBorderColor;
		private static Color[] applicationMenu2010NavigationAreaItemPressedBackgroundColor;
		private static Color[] applicationMenu2010NavigationAreaItemSelectedForeColor;
		private static Color[] applicationMenu2010HeaderBackColor;
		private static Color[] applicationMenu2010HeaderBorderColor;
		private static Color[] applicationMenu2010MenuSeparatorBackColor;
		private static Color[] applicationMenu2010MenuSeparatorForeColor;
		/// <summary>
		/// In high contrast every button table reads column 3, so whatever sits there is used for
		/// each button state regardless of the chosen scheme.
		/// </summary>
		private static Color[] buttonBackColor;
		private static Color[] buttonCheckedBorderColor;
		private static Color[] buttonCheckedGlow;
		private static Color[] buttonCheckedGradientDark;
		private static Color[] buttonCheckedGradientLight;
		private static Color[] buttonForeColor;
		/// <summary>
		/// A tinted disabled color keeps only the channels the blend color keeps. Gray (200, 200,
		/// 200) with blend (255, 0, 0) comes back as (200, 0, 0).
		/// </summary>
		private static Color[] buttonForeColorDisabled;
		private static Color[] buttonGroupBorderColor;
		private static Color[] buttonGroupGradientDark;
		private static Color[] buttonGroupGradientLight;
		private static Color[] buttonGroupSeparatorDark;
		private static Color[] buttonGroupSeparatorLight;
		private static Color[] buttonHighlightBorderColor;
		private static Color[] buttonHighlightBorderInner;
		private static Color[] buttonHighlightCheckedBorderColor;
		private static Color[] buttonHighlightCheckedBorderInner;
		private static Color[] buttonHighlightCheckedGlow;
		private static Color[] buttonHighlightCheckedGradientDark;
		private static Color[] buttonHighlightCheckedGradientLight;
		private static Color[] buttonHighlightGlow;
		private static Color[] buttonHighlightGradientDark;
		private static Color[] buttonHighlightGradientLight;
		/// <summary>
		/// Tinting can only keep or lower a channel, because each channel is multiplied by a blend
		/// channel of at most 255 and then divided by 255. A color in this table is scaled down
		/// like any other in the Custom column.
		/// </summary>
		private static Color[] buttonHighlightLightenColor;
		private static Color[] buttonPressedGradientDark;
		private static Color[] buttonPressedGradientLight;
		private static Color[] buttonPressedBorderInner;
		private static Color[] buttonPressedBorderColor;
		/// <summary>
		/// Alpha comes from the table color and never from the blend color, so a translucent entry
		/// stays translucent when tinted.
		/// </summary>
		private static Color[] contextMenuImageBackColor;
		private static Color[] contextMenuImageBorderColor;
		private static Color[] dockAreaGradientDark;
		private static Color[] dockAreaGradientLight;
		/// <summary>
		/// The handle's back, border and fore colors come from four separate tables. A scheme
		/// change switches all four to the same column on their next read.
		/// </summary>
		private static Color[] dropDownResizeAreaHandleBackGradientDark;
		private static Color[] dropDownResizeAreaHandleBackGradientLight;
		private static Color[] dropDownResizeAreaHandleBorderColor;
		private static Color[] dropDownResizeAreaHandleForeColor;
		private static Color[] dropdownResizeGrabHandleDarkSquare;
		private static Color[] dropdownResizeGrabHandleLightSquare;
		/// <summary>
		/// An entry of Color.Empty comes back as Color.Empty in every column, Custom included,
		/// because Resolve skips tinting when the table color IsEmpty.
		/// </summary>
		private static Color[] editorActiveBackColor;
		private static Color[] editorBackColor;
		private static Color[] editorBackColorDisabled;
		private static Color[] editorButtonActiveBorder;
		private static Color[] editorButtonActiveGradientDark;
		private static Color[] editorButtonActiveGradientLight;
		private static Color[] editorButtonHotTrackEditorBorder;
		private static Color[] editorButtonHotTrackEditorGradientDark;
		private static Color[] editorButtonHotTrackEditorGradientLight;
		private static Color[] editorButtonPressedBorder;
		private static Color[] editorButtonPressedGradientDark;
		private static Color[] editorButtonPressedGradientLight;
		/// <summary>
		/// A black blend color is not empty, so it still tints. Every Custom entry turns black with
		/// its alpha kept, for example (120, 140, 160) becomes (0, 0, 0).
		/// </summary>
		private static Color[] editorBorder;
		private static Color[] editorDropDownButtonArrow;
		private static Color[] editorForeColor;
		private static Color[] editorForeColorDisabled;
		/// <summary>
		/// The caption and caption text tables are resolved separately. In Custom, a light text
		/// over a dark caption keeps that order of brightness, since both are scaled by the same
		/// factors.
		/// </summary>
		private static Color[] floatingControlContainerToolbar;
		private static Color[] floatingToolbarCaption;
		private static Color[] floatingToolbarCaptionText;
		/// <summary>
		/// A read costs one array access, plus one multiply per channel in the Custom column.
		/// Nothing is cached per color, so a scheme switch shows on the next read without
		/// rebuilding anything.
		/// </summary>
		private static Color[] galleryPreview;
		private static Color[] galleryPreviewBorderColor;
		private static Color[] galleryPreviewButtonAreaGradientDark;
		private static Color[] galleryPreviewButtonAreaGradientLight;
		private static Color[] galleryPreviewButtonBorderColor;
		private static Color[] galleryPreviewButtonDisabled;
		private static Color[] galleryPreviewButtonDisabledBorderColor;
		private static Color[] galleryPreviewButtonDisabledForeColor;
		private static Color[] galleryPreviewButtonDisabledForeColor2;
		private static Color[] galleryPreviewButtonForeColor;
		private static Color[] galleryPreviewButtonForeColor2;
		private static Color[] galleryPreviewButtonGradientDark;
		private static Color[] galleryPreviewButtonGradientLight;
		private static Color[] galleryPreviewButtonHotTrackedBorderColor;
		private static Color[] galleryPreviewButtonHotTrackedForeColor;
		private static Color[] galleryPreviewButtonHotTrackedGradientDark;
		private static Color[] galleryPreviewButtonHotTrackedGradientLight;
		private static Color[] galleryPreviewButtonPressedBorderColor;
		private static Color[] galleryPreviewButtonPressedForeColor2;
		private static Color[] galleryPreviewButtonPressedGradientDark;
		private static Color[] galleryPreviewButtonPressedGradientLight;
		private static Color[] galleryPreviewButtonToolInactive;
		/// <summary>
		/// The dark and light squares read the same column at the same moment. Between a scheme
		/// change and the reads that follow it, they can come from different columns only if the
		/// change happens in between.
		/// </summary>
		private static Color[] grabHandleDarkSquare;
		private static Color[] grabHandleLightSquare;
		private static Color[] groupCaptionForeColor;
		/// <summary>
		/// The not pressed, pressed and quick customize highlight pairs each have their own tables,
		/// so changing one scheme column leaves the other highlight kinds as they were.
		/// </summary>
		private static Color[] highlightNotPressedGradientDark;
		private static Color[] highlightNotPressedGradientLight;
		private static Color[] highlightNotPressedTaskPaneNavigationAreaButton;
		private static Color[] highlightPopupMenuItem;
		private static Color[] highlightPressedGradientDark;
		private static Color[] highlightPressedGradientLight;
		private static Color[] highlightPressedTaskPaneNavigationAreaButton;
		private static Color[] highlightQuickCustomizeFloating;
		private static Color[] highlightQuickCustomizeGradientDark;
		private static Color[] highlightQuickCustomizeGradientLight;
		/// <summary>
		/// The key tip back and fore colors are scaled by one blend color in Custom. Fore (0, 0, 0)
		/// stays black under any blend, while a white back becomes the blend color itself.
		/// </summary>
		private static Color[] keyTipBackColor;
		private static Color[] keyTipForeColor;
		/// <summary>
		/// The light table is declared before the dark one here. The order of declaration has no
		/// effect, since each is read only through its own property.
		/// </summary>
		private static Color[] mainMenuBarGradientLight;
		private static Color[] mainMenuBarGradientDark;
		private static Color[] mainMenuToolForecolor;
		private static Color[] mainMenuToolDisabledForecolor;
		private static Color[] mainMenuToolHighlightForecolor;
		private static Color[] mainMenuToolHighlightPressedForecolor;
		/// <summary>
		/// The menu tables cover expand button, header, icon area and item colors. Header border
		/// and header border 2 are two independent tables.
		/// </summary>
		private static Color[] menuExpandButtonGradientDark;
		private static Color[] menuExpandButtonGradientLight;
		private static Color[] menuHeaderBackColor;
		private static Color[] menuHeaderBorderColor;
		private static Color[] menuHeaderBorderColor2;
		private static Color[] menuHeaderForeColor;
		private static Color[] menuIconAreaBorderColor;
		private static Color[] menuIconAreaExpandedGradientDark;
		private static Color[] menuIconAreaExpandedGradientLight;
		private static Color[] menuIconAreaGradientDark;
		private static Color[] menuIconAreaGradientLight;
		private static Color[] menuItemCheckmark;
		private static Color[] menuItemCheckmarkHighlight;
		private static Color[] menuItemForeColor;
		private static Color[] menuItemForeColorDisabled;
		private static Color[] menuDroppedBackColor;
		/// <summary>
		/// The pager button has normal, hot tracked and pressed sets. Each state is a full table of
		/// its own, so the states never share an entry.
		/// </summary>
		private static Color[] pagerButtonBorderColor;
		private static Color[] pagerButtonGradientDark;
		private static Color[] pagerButtonGradientLight;
		private static Color[] pagerButtonHotTrackedBorderColor;
		private static Color[] pagerButtonHotTrackedGradientDark;
		private static Color[] pagerButtonHotTrackedGradientLight;
		private static Color[] pagerButtonPressedBorderColor;
		private static Color[] pagerButtonPressedGradientDark;
		private static Color[] pagerButtonPressedGradientLight;
		private static Color[] pagerButtonHotTrackBorderInner;
		/// <summary>
		/// The popup menu border and open tool colors follow the same five-column layout. In high
		/// contrast they all read column 3 together.
		/// </summary>
		private static Color[] popupMenuBorder;
		private static Color[] popupMenuToolOpenForecolor;
		private static Color[] popupMenuToolOpenGradientDark;
		private static Color[] popupMenuToolOpenGradientLight;
		private static Color[] popupMenuScrollItemBorder;
		private static Color[] popupMenuScrollItemGradientDark;
		private static Color[] popupMenuScrollItemGradientLight;
		private static Color[] popupMenuScrollItemHotTrackedBorder;
		private static Color[] popupMenuScrollItemHotTrackedGradientDark;
		private static Color[] popupMenuScrollItemHotTrackedGradientLight;
		private static Color[] popupMenuScrollItemPressedBorder;
		private static Color[] popupMenuScrollItemPressedGradientDark;
		private static Color[] popupMenuScrollItemPressedGradientLight;
		/// <summary>
		/// The popup gallery tables hold colors for each state of the filter bar, group header,
		/// item, preview area and resize handle, one table per color and state.
		/// </summary>
		private static Color[] popupGalleryControlBorderColor;
		private static Color[] popupGalleryFilterBarBorderColor;
		private static Color[] popupGalleryFilterBarForeColor;
		private static Color[] popupGalleryFilterBarGradientDark;
		private static Color[] popupGalleryFilterBarGradientLight;
		private static Color[] popupGalleryFilterBarHotTrackedForeColor;
		private static Color[] popupGalleryGroupAreaBackColor;
		private static Color[] popupGalleryGroupHeaderBackColor;
		private static Color[] popupGalleryGroupHeaderBorderColor;
		private static Color[] popupGalleryGroupHeaderBorderColor2;
		private static Color[] popupGalleryGroupHeaderForeColor;
		private static Color[] popupGalleryItemForeColor;
		private static Color[] popupGalleryItemHotTrackedBorderColor;
		private static Color[] popupGalleryItemHotTrackedGradientDark;
		private static Color[] popupGalleryItemHotTrackedGradientLight;
		private static Color[] popupGalleryItemHotTrackedSelectedBorderColor;
		private static Color[] popupGalleryItemHotTrackedSelectedGradientDark;
		private static Color[] popupGalleryItemHotTrackedSelectedGradientLight;
		private static Color[] popupGalleryItemPressedBorderColor;
		private static Color[] popupGalleryItemPressedGradientDark;
		private static Color[] popupGalleryItemPressedGradientLight;
		private static Color[] popupGalleryItemSelectedBorderColor;
		private static Color[] popupGalleryItemSelectedGradientDark;
		private static Color[] popupGalleryItemSelectedGradientLight;
		private static Color[] popupGalleryPreviewItemAreaBackColor;
		private static Color[] popupGalleryPreviewItemAreaHotTrackedBackColor;
		private static Color[] popupGalleryResizeHandleBorderColor;
		private static Color[] popupGalleryResizeHandleGradientDark;
		private static Color[] popupGalleryResizeHandleGradientLight;
		/// <summary>
		/// Base pressed gradient, separate from the highlight pressed tables above. Changing one
		/// does not affect the other.
		/// </summary>
		private static Color[] pressedGradientDark;
		private static Color[] pressedGradientLight;
		/// <summary>
		/// The quick customize normal and open sets are separate tables. In Custom both sets are
		/// scaled by the same blend color.
		/// </summary>
		private static Color[] quickCustomizeForecolor;
		private static Color[] quickCustomizeGradientDark;
		private static Color[] quickCustomizeGradientLight;
		private static Color[] quickCustomizeOpenFloating;
		private static Color[] quickCustomizeOpenGradientDark;
		private static Color[] quickCustomizeOpenGradientLight;
		/// <summary>
		/// The active caption has two back color tables. Each is resolved alone, so the second can
		/// differ from the first in any column.
		/// </summary>
		private static Color[] ribbonCaptionAreaActiveBackColor;
		private static Color[] ribbonCaptionAreaActiveBackColor2;
		private static Color[] ribbonCaptionAreaActiveForeColor;
		private static Color[] ribbonCaptionAreaInactiveForeColor;
		private static Color[] ribbonCaptionAreaInactiveBackColor;
		private static Color[] ribbonCaptionButtonHotTrackedGradientDark;
		private static Color[] ribbonCaptionButtonHotTrackedGradientLight;
		private static Color[] ribbonCaptionButtonHotTrackedBorderColor;
		private static Color[] ribbonCaptionButtonPressedGradientDark;
		private static Color[] ribbonCaptionButtonPressedGradientLight;
		private static Color[] ribbonCaptionButtonPressedBorderColor;
		/// <summary>
		/// Ribbon group buttons have plain, hot tracked and pressed sets, each with two border
		/// tables. Every one is read at the same column.
		/// </summary>
		private static Color[] ribbonGroupButtonBorderColor;
		private static Color[] ribbonGroupButtonBorderColor2;
		private static Color[] ribbonGroupButtonForeColor;
		private static Color[] ribbonGroupButtonGradientDark;
		private static Color[] ribbonGroupButtonGradientLight;
		private static Color[] ribbonGroupButtonHotTrackedBorderColor;
		private static Color[] ribbonGroupButtonHotTrackedBorderColor2;
		private static Color[] ribbonGroupButtonHotTrackedGradientDark;
		private static Color[] ribbonGroupButtonHotTrackedGradientLight;
		private static Color[] ribbonGroupButtonPressedBorderColor;
		private static Color[] ribbonGroupButtonPressedBorderColor2;
		private static Color[] ribbonGroupButtonPressedGradientDark;
		private static Color[] ribbonGroupButtonPressedGradientLight;
		private static Color[] ribbonGroupSeparatorDark;
		private static Color[] ribbonGroupSeparatorLight;
		/// <summary>
		/// The quick access toolbar glyph tables come as a light and dark pair, resolved and tinted
		/// independently.
		/// </summary>
		private static Color[] ribbonQATBottomBackColor;
		private static Color[] ribbonQATBottomBorderColor;
		private static Color[] ribbonQATGlyphLight;
		private static Color[] ribbonQATGlyphDark;
		private static Color[] ribbonQATTopBackColor;
		private static Color[] ribbonTabAreaBackColorGradientDark;
		private static Color[] ribbonTabAreaBackColorGradientLight;
		/// <summary>
		/// The rounded form border has outer, inner and inactive outer tables, all following the
		/// column rule of the rest.
		/// </summary>
		private static Color[] roundedFormBorderOuter;
		private static Color[] roundedFormBorderInner;
		private static Color[] roundedFormBorderOuterInactive;
		/// <summary>
		/// The scrollbar tables cover border, button states, thumb and track. Base (240, 240, 240)
		/// with blend (255, 128, 0) becomes (240, 120, 0) in the Custom column.
		/// </summary>
		private static Color[] scrollbarBorderColor;
		private static Color[] scrollbarButtonForeColor;
		private static Color[] scrollbarButtonForeColorDisabled;
		private static Color[] scrollbarButtonPressedBorderColor;
		private static Color[] scrollbarButtonPressedGradientDark;
		private static Color[] scrollbarButtonPressedGradientLight;
		private static Color[] scrollbarButtonPressedInnerBorderColor;
		private static Color[] scrollbarButtonHotTrackedBorderColor;
		private static Color[] scrollbarButtonHotTrackedGradientDark;
		private static Color[] scrollbarButtonHotTrackedGradientLight;
		private static Color[] scrollbarButtonHotTrackedInnerBorderColor;
		private static Color[] scrollbarThumbBorderColor;
		private static Color[] scrollbarThumbGradientDark;
		private static Color[] scrollbarThumbGradientLight;
		private static Color[] scrollBarTrackBackColor;
		private static Color[] scrollBarTrackPressedGradientDark;
		private static Color[] scrollBarTrackPressedGradientLight;
		/// <summary>
		/// The tab item separator and separator 2 tables, followed by the general tab tables, each
		/// feed one property.
		/// </summary>
		private static Color[] tabItemSeparatorColor;
		private static Color[] tabItemSeparatorColor2;
		private static Color[] selectedTabForeColor;
		private static Color[] separatorDark;
		private static Color[] separatorLight;
		private static Color[] tabBorderColor;
		private static Color[] tabForeColor;
		private static Color[] tabHotTrackedBorderColor1;
		private static Color[] tabHotTrackedBorderColor2;
		private static Color[] tabNonSelectedHotTrackedBackColor;
		private static Color[] tabSelectedBackColor;
		private static Color[] tabSelectedBorderColor;
		/// <summary>
		/// The task pane tables for caption, border, areas, separators and scroll buttons. The
		/// highlight scroll button tables are declared among them.
		/// </summary>
		private static Color[] taskPaneActiveCaptionDark;
		private static Color[] taskPaneActiveCaptionLight;
		private static Color[] taskPaneBorder;
		private static Color[] taskPaneContentArea;
		private static Color[] taskPaneNavigationArea;
		private static Color[] taskPaneNavigationToolSeparatorDark;
		private static Color[] taskPaneNavigationToolSeparatorLight;
		private static Color[] taskPaneScrollButton;
		private static Color[] taskPaneScrollButtonBorder;
		private static Color[] highlightTaskPaneScrollButton;
		private static Color[] highlightTaskPaneScrollButtonBorder;
		/// <summary>
		/// The tearaway strip and tool tip tables resolve like the rest. A white tool tip entry
		/// shows the blend color itself in Custom.
		/// </summary>
		private static Color[] tearawayStrip;
		private static Color[] toolTipBorder;
		private static Color[] toolTipForecolor;
		private static Color[] toolTipGradientDark;
		private static Color[] toolTipGradientLight;
		/// <summary>
		/// The three corner shadow tables and the toolbar gradient pair all read the current
		/// column, so they stay in one scheme at any one time.
		/// </summary>
		private static Color[] toolbarCornerShadowDark;
		private static Color[] toolbarCornerShadowLight;
		private static Color[] toolbarCornerShadowMedium;
		private static Color[] toolbarGradientDark;
		private static Color[] toolbarGradientLight;
		private static Color[] toolbarUnderline;
		/// <summary>
		/// Tool border and fore color tables by state: plain, mouse down, highlight, disabled and
		/// highlight pressed.
		/// </summary>
		private static Color[] toolBorder;
		private static Color[] toolBorderMouseDown;
		private static Color[] toolBorderHighlight;
		private static Color[] toolDisabledForecolor;
		private static Color[] toolForeColor;
		private static Color[] toolHighlightForecolor;
		private static Color[] toolHighlightPressedForecolor;
		/// <summary>
		/// These tables come after the others in declaration order but follow the same five-column
		/// layout and are read by Resolve in the same way.
		/// </summary>
		private static Color[] menuItemBackColor;
		private static Color[] editorButtonPressedBorderInner;
		private static Color[] editorButtonActiveBorderInner;
		private static Color[] galleryPreviewButtonSelectedBorderColor;
		private static Color[] galleryPreviewButtonSelectedBorderColor2;
		private static Color[] highlightMouseDownGradientDark;
		private static Color[] highlightMouseDownGradientLight;
		private static Color[] ribbonGroupDropDownBorderColor;
		private static Color[] ribbonGroupDropDownGradientDark;
		private static Color[] ribbonGroupDropDownGradientLight;
		private static Color[] ribbonGroupSeparatorBorderColor;
		private static Color[] scrollbarButtonScrollbarHotTrackedBorderColor;
		private static Color[] scrollbarButtonScrollbarHotTrackedGradientDark;
		private static Color[] scrollbarButtonScrollbarHotTrackedGradientLight;
		/// <summary>
		/// Single colors rather than tables. They are not indexed by column, so scheme, high
		/// contrast and blend color never change what their properties return.
		/// </summary>
		private static Color applicationMenu2010ButtonBorder;
		private static Color applicationMenu2010ButtonInnerBorder;
		private static Color applicationMenu2010ButtonOuterBorder;

		/// <summary>
		/// Private, so from outside the class the only way to get an instance is through Colors.
		/// </summary>
		private Office2013ColorTable()
		{
		}

		/// <summary>The one instance.</summary>
		public static Office2013ColorTable Colors
		{
			get
			{
				// Created lazily on the first read, and the same instance is returned from then
				// on.
				if (colors == null)
					colors = new Office2013ColorTable();
				return colors;
			}
		}

		/// <summary>The scheme chosen; Default is White.</summary>
		public static Office2013ColorScheme ColorScheme
		{
			get { return colorScheme; }
			set
			{
				// The check runs before the comparison, so a cast value such as
				// (Office2013ColorScheme)7 throws ArgumentOutOfRangeException and changes nothing.
				if (!Enum.IsDefined(typeof(Office2013ColorScheme), value))
					throw new ArgumentOutOfRangeException("value");
				// Assigning the current value again does nothing and raises no event. Moving from
				// Default to White changes the stored scheme, but the resolved scheme and column
				// stay White and 0, so no event is raised unless a refresh flag is pending.
				if (colorScheme != value)
				{
					colorScheme = value;
					UpdateResolvedValues(true, false);
				}
			}
		}

		/// <summary>The scheme in use: White for Default.</summary>
		public static Office2013ColorScheme ColorSchemeResolved
		{
			get { return colorSchemeResolved; }
		}

		/// <summary>The color the Custom scheme tints its tables with.</summary>
		public static Color CustomBlendColor
		{
			get { return customBlendColor; }
			set
			{
				// Under White, LightGray or DarkGray, the new color is stored and flagged but not
				// resolved. Because column and scheme are unchanged, no event is raised until
				// Custom is chosen. Under Custom outside high contrast, it is copied at once and
				// raises the event if it differs.
				if (customBlendColor != value)
				{
					customBlendColor = value;
					isCustomRefreshNeeded = true;
					UpdateResolvedValues(true, false);
				}
			}
		}

		/// <summary>Raised when the colors change: a new scheme or blend color, or high contrast switching.</summary>
		public static event EventHandler ColorSchemeChanged
		{
			// Handlers are kept in the shared static list, so a handler added through any code
			// path hears every change.
			add { colorSchemeChanged.Add(value); }
			remove { colorSchemeChanged.Remove(value); }
		}

		/// <summary>
		/// Works out the scheme and column in use. Raises ColorSchemeChanged when <paramref name="fireEvent"/>
		/// and something changed (or <paramref name="force"/>).
		/// </summary>
		private static void UpdateResolvedValues(bool fireEvent, bool force)
		{
			// The only place Default is turned into White.
			Office2013ColorScheme resolved = colorScheme == Office2013ColorScheme.Default ? Office2013ColorScheme.White : colorScheme;
			int index;
			// High contrast is tested first, so Custom in high contrast reads column 3 with no
			// tint. Otherwise Custom reads column 4, and the other schemes subtract one from their
			// enum value: LightGray (2) reads column 1.
			if (lastIsHighContrast)
				index = HighContrastIndex;
			else if (resolved == Office2013ColorScheme.Custom)
				index = CustomIndex;
			else
				index = (int)resolved - 1;

			// force makes the run count as a change no matter what moved. A pending non-theme
			// refresh also counts.
			bool changed = force || index != colorSchemeIndex || resolved != colorSchemeResolved || isNonThemeRefreshNeeded;
			// The blend color is copied only here and only for the Custom column. If it was set to
			// blue and back to red under White, the resolved red stays, and switching to Custom
			// raises the event only because the column moved.
			if (index == CustomIndex && isCustomRefreshNeeded)
			{
				changed |= customBlendColorResolved != customBlendColor;
				customBlendColorResolved = customBlendColor;
				isCustomRefreshNeeded = false;
			}
			// State is written after the change test, so the comparisons above see the previous
			// column and scheme.
			colorSchemeIndex = index;
			colorSchemeResolved = resolved;
			isNonThemeRefreshNeeded = false;

			// Raised after all state is written, so handlers that read colors already get the new
			// column. The sender is null because the state is static.
			if (fireEvent && changed)
				colorSchemeChanged.Invoke(null, EventArgs.Empty);
		}

		/// <summary>
		/// Fits the UserPreferenceChangedEventHandler signature. It ignores which preference
		/// changed and acts only when the high contrast state flips.
		/// </summary>
		private static void OnUserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
		{
			bool isHighContrast = Utilities.IsHighContrast;
			if (isHighContrast != lastIsHighContrast)
			{
				lastIsHighContrast = isHighContrast;
				// force is true, so ColorSchemeChanged is raised on every flip.
				UpdateResolvedValues(true, true);
			}
		}

		/// <summary>The color of the resolved column; in the Custom scheme, tinted by the blend color.</summary>
		private static Color Resolve(Color[] table)
		{
			// Throws IndexOutOfRangeException if the table is shorter than colorSchemeIndex + 1.
			Color color = table[colorSchemeIndex];
			// No tint when the blend color or the table entry is empty. An unset CustomBlendColor
			// therefore shows the Custom base column as it is.
			if (colorSchemeIndex == CustomIndex && !customBlendColorResolved.IsEmpty && !color.IsEmpty)
			{
				Color tint = customBlendColorResolved;
				// Channel-wise multiply with integer division. Base (128, 128, 128) with blend
				// (200, 100, 50) gives 25600/255 = 100, 12800/255 = 50 and 6400/255 = 25, so (100,
				// 50, 25) with alpha kept, and white becomes the blend color. FromArgb makes an
				// unnamed color, so under == it never equals a named color such as Color.White,
				// even when the channels match.
				color = Color.FromArgb(color.A, color.R * tint.R / 255, color.G * tint.G / 255, color.B * tint.B / 255);
			}
			return color;
		}
		/// <summary>
		/// Each property reads its table through Resolve at the moment of the call. Two reads that
		/// straddle a scheme change can return colors from different columns.
		/// </summary>
		public Color AddRemoveHighlight { get { return Resolve(addRemoveHighlight); } }
		public Color AddRemoveOpenHighlight { get { return Resolve(addRemoveOpenHighlight); } }
		/// <summary>
		/// With ColorScheme set to LightGray and no high contrast, both ends of this gradient come
		/// from column 1 of their tables.
		/// </summary>
		public Color ApplicationMenu2010ButtonBackColorGradientDark { get { return Resolve(applicationMenu2010ButtonBackColorGradientDark); } }
		public Color ApplicationMenu2010ButtonBackColorGradientLight { get { return Resolve(applicationMenu2010ButtonBackColorGradientLight); } }
		public Color ApplicationMenu2010ButtonHotTrackedBackColorGradientDark { get { return Resolve(applicationMenu2010ButtonHotTrackedBackColorGradientDark); } }
		public Color ApplicationMenu2010ButtonHotTrackedBackColorGradientLight { get { return Resolve(applicationMenu2010ButtonHotTrackedBackColorGradientLight); } }
		public Color ApplicationMenu2010ButtonPressedGradientDark { get { return Resolve(applicationMenu2010ButtonPressedGradientDark); } }
		public Color ApplicationMenu2010ButtonPressedGradientLight { get { return Resolve(applicationMenu2010ButtonPressedGradientLight); } }
		public Color ApplicationMenu2010ButtonHotTrackPressedGlow { get { return Resolve(applicationMenu2010ButtonHotTrackPressedGlow); } }
		public Color ApplicationMenu2010NavigationMenuBorderColor { get { return Resolve(applicationMenu2010NavigationMenuBorderColor); } }
		/// <summary>
		/// The numbered properties map to the tables with the same number: Light1 reads
		/// applicationMenu2010BorderTopGradientLight1.
		/// </summary>
		public Color ApplicationMenu2010BorderTopGradientLight1 { get { return Resolve(applicationMenu2010BorderTopGradientLight1); } }
		public Color ApplicationMenu2010BorderTopGradientDark1 { get { return Resolve(applicationMenu2010BorderTopGradientDark1); } }
		public Color ApplicationMenu2010BorderTopGradientLight2 { get { return Resolve(applicationMenu2010BorderTopGradientLight2); } }
		public Color ApplicationMenu2010BorderTopGradientDark2 { get { return Resolve(applicationMenu2010BorderTopGradientDark2); } }
		public Color ApplicationMenu2010NavigationAreaBackGroundGradientLight { get { return Resolve(applicationMenu2010NavigationAreaBackGroundGradientLight); } }
		public Color ApplicationMenu2010NavigationAreaBackGroundGradientDark { get { return Resolve(applicationMenu2010NavigationAreaBackGroundGradientDark); } }
		public Color ApplicationMenu2010ContentAreaBackGroundColor { get { return Resolve(applicationMenu2010ContentAreaBackGroundColor); } }
		public Color ApplicationMenu2010NavigationAreaItemHotTrackBorderColor { get { return Resolve(applicationMenu2010NavigationAreaItemHotTrackBorderColor); } }
		public Color ApplicationMenu2010NavigationAreaItemHotTrackColor { get { return Resolve(applicationMenu2010NavigationAreaItemHotTrackColor); } }
		public Color ApplicationMenu2010NavigationAreaItemBackgroundColor { get { return Resolve(applicationMenu2010NavigationAreaItemBackgroundColor); } }
		public Color ApplicationMenu2010NavigationAreaSelectedItemBorderColor { get { return Resolve(applicationMenu2010NavigationAreaSelectedItemBorderColor); } }
		public Color ApplicationMenu2010NavigationAreaSelectedItemGradientDark { get { return Resolve(applicationMenu2010NavigationAreaSelectedItemGradientDark); } }
		public Color ApplicationMenu2010NavigationAreaSelectedItemGradientLight { get { return Resolve(applicationMenu2010NavigationAreaSelectedItemGradientLight); } }
		public Color ApplicationMenu2010NavigationAreaItemForeColor { get { return Resolve(applicationMenu2010NavigationAreaItemForeColor); } }
		public Color ApplicationMenu2010NavigationAreaItemSelectedActiveForeColor { get { return Resolve(applicationMenu2010NavigationAreaItemSelectedActiveForeColor); } }
		public Color ApplicationMenu2010NavigationAreaItemPressedBorderColor { get { return Resolve(applicationMenu2010NavigationAreaItemPressedBorderColor); } }
		public Color ApplicationMenu2010NavigationAreaItemPressedBackgroundColor { get { return Resolve(applicationMenu2010NavigationAreaItemPressedBackgroundColor); } }
		public Color ApplicationMenu2010NavigationAreaItemSelectedForeColor { get { return Resolve(applicationMenu2010NavigationAreaItemSelectedForeColor); } }
		public Color ApplicationMenu2010HeaderBackColor { get { return Resolve(applicationMenu2010HeaderBackColor); } }
		public Color ApplicationMenu2010HeaderBorderColor { get { return Resolve(applicationMenu2010HeaderBorderColor); } }
		public Color ApplicationMenu2010MenuSeparatorBackColor { get { return Resolve(applicationMenu2010MenuSeparatorBackColor); } }
		public Color ApplicationMenu2010MenuSeparatorForeColor { get { return Resolve(applicationMenu2010MenuSeparatorForeColor); } }
		/// <summary>
		/// These are instance properties over static state, so every reference to Colors returns
		/// identical values.
		/// </summary>
		public Color ButtonBackColor { get { return Resolve(buttonBackColor); } }
		public Color ButtonCheckedBorderColor { get { return Resolve(buttonCheckedBorderColor); } }
		public Color ButtonCheckedGlow { get { return Resolve(buttonCheckedGlow); } }
		public Color ButtonCheckedGradientDark { get { return Resolve(buttonCheckedGradientDark); } }
		public Color ButtonCheckedGradientLight { get { return Resolve(buttonCheckedGradientLight); } }
		/// <summary>
		/// In high contrast this returns column 3 even though ColorSchemeResolved still reports the
		/// chosen scheme. A scheme test alone does not tell which column a color came from.
		/// </summary>
		public Color ButtonForeColor { get { return Resolve(buttonForeColor); } }
		public Color ButtonForeColorDisabled { get { return Resolve(buttonForeColorDisabled); } }
		public Color ButtonGroupBorderColor { get { return Resolve(buttonGroupBorderColor); } }
		public Color ButtonGroupGradientDark { get { return Resolve(buttonGroupGradientDark); } }
		public Color ButtonGroupGradientLight { get { return Resolve(buttonGroupGradientLight); } }
		public Color ButtonGroupSeparatorDark { get { return Resolve(buttonGroupSeparatorDark); } }
		public Color ButtonGroupSeparatorLight { get { return Resolve(buttonGroupSeparatorLight); } }
		public Color ButtonHighlightBorderColor { get { return Resolve(buttonHighlightBorderColor); } }
		public Color ButtonHighlightBorderInner { get { return Resolve(buttonHighlightBorderInner); } }
		public Color ButtonHighlightCheckedBorderColor { get { return Resolve(buttonHighlightCheckedBorderColor); } }
		public Color ButtonHighlightCheckedBorderInner { get { return Resolve(buttonHighlightCheckedBorderInner); } }
		public Color ButtonHighlightCheckedGlow { get { return Resolve(buttonHighlightCheckedGlow); } }
		public Color ButtonHighlightCheckedGradientDark { get { return Resolve(buttonHighlightCheckedGradientDark); } }
		public Color ButtonHighlightCheckedGradientLight { get { return Resolve(buttonHighlightCheckedGradientLight); } }
		public Color ButtonHighlightGlow { get { return Resolve(buttonHighlightGlow); } }
		public Color ButtonHighlightGradientDark { get { return Resolve(buttonHighlightGradientDark); } }
		public Color ButtonHighlightGradientLight { get { return Resolve(buttonHighlightGradientLight); } }
		public Color ButtonHighlightLightenColor { get { return Resolve(buttonHighlightLightenColor); } }
		/// <summary>
		/// Trace: ColorScheme = DarkGray with no high contrast gives index 2, so this returns
		/// buttonPressedGradientDark[2] untouched.
		/// </summary>
		public Color ButtonPressedGradientDark { get { return Resolve(buttonPressedGradientDark); } }
		public Color ButtonPressedGradientLight { get { return Resolve(buttonPressedGradientLight); } }
		public Color ButtonPressedBorderInner { get { return Resolve(buttonPressedBorderInner); } }
		public Color ButtonPressedBorderColor { get { return Resolve(buttonPressedBorderColor); } }
		public Color ContextMenuImageBackColor { get { return Resolve(contextMenuImageBackColor); } }
		public Color ContextMenuImageBorderColor { get { return Resolve(contextMenuImageBorderColor); } }
		public Color DockAreaGradientDark { get { return Resolve(dockAreaGradientDark); } }
		public Color DockAreaGradientLight { get { return Resolve(dockAreaGradientLight); } }
		public Color DropDownResizeAreaHandleBackGradientDark { get { return Resolve(dropDownResizeAreaHandleBackGradientDark); } }
		public Color DropDownResizeAreaHandleBackGradientLight { get { return Resolve(dropDownResizeAreaHandleBackGradientLight); } }
		public Color DropDownResizeAreaHandleBorderColor { get { return Resolve(dropDownResizeAreaHandleBorderColor); } }
		public Color DropDownResizeAreaHandleForeColor { get { return Resolve(dropDownResizeAreaHandleForeColor); } }
		public Color DropdownResizeGrabHandleDarkSquare { get { return Resolve(dropdownResizeGrabHandleDarkSquare); } }
		public Color DropdownResizeGrabHandleLightSquare { get { return Resolve(dropdownResizeGrabHandleLightSquare); } }
		/// <summary>
		/// In Custom with an empty blend color, this returns the table's column 4 entry as is.
		/// </summary>
		public Color EditorActiveBackColor { get { return Resolve(editorActiveBackColor); } }
		public Color EditorBackColor { get { return Resolve(editorBackColor); } }
		public Color EditorBackColorDisabled { get { return Resolve(editorBackColorDisabled); } }
		public Color EditorButtonActiveBorder { get { return Resolve(editorButtonActiveBorder); } }
		public Color EditorButtonActiveGradientDark { get { return Resolve(editorButtonActiveGradientDark); } }
		public Color EditorButtonActiveGradientLight { get { return Resolve(editorButtonActiveGradientLight); } }
		public Color EditorButtonHotTrackEditorBorder { get { return Resolve(editorButtonHotTrackEditorBorder); } }
		public Color EditorButtonHotTrackEditorGradientDark { get { return Resolve(editorButtonHotTrackEditorGradientDark); } }
		public Color EditorButtonHotTrackEditorGradientLight { get { return Resolve(editorButtonHotTrackEditorGradientLight); } }
		public Color EditorButtonPressedBorder { get { return Resolve(editorButtonPressedBorder); } }
		public Color EditorButtonPressedGradientDark { get { return Resolve(editorButtonPressedGradientDark); } }
		public Color EditorButtonPressedGradientLight { get { return Resolve(editorButtonPressedGradientLight); } }
		/// <summary>
		/// In Custom with a black blend color, this returns black with the table entry's alpha.
		/// </summary>
		public Color EditorBorder { get { return Resolve(editorBorder); } }
		public Color EditorDropDownButtonArrow { get { return Resolve(editorDropDownButtonArrow); } }
		public Color EditorForeColor { get { return Resolve(editorForeColor); } }
		public Color EditorForeColorDisabled { get { return Resolve(editorForeColorDisabled); } }
		public Color FloatingControlContainerToolbar { get { return Resolve(floatingControlContainerToolbar); } }
		public Color FloatingToolbarCaption { get { return Resolve(floatingToolbarCaption); } }
		public Color FloatingToolbarCaptionText { get { return Resolve(floatingToolbarCaptionText); } }
		/// <summary>
		/// No value is stored between reads. A scheme set just before this call is reflected
		/// immediately.
		/// </summary>
		public Color GalleryPreview { get { return Resolve(galleryPreview); } }
		public Color GalleryPreviewBorderColor { get { return Resolve(galleryPreviewBorderColor); } }
		public Color GalleryPreviewButtonAreaGradientDark { get { return Resolve(galleryPreviewButtonAreaGradientDark); } }
		public Color GalleryPreviewButtonAreaGradientLight { get { return Resolve(galleryPreviewButtonAreaGradientLight); } }
		public Color GalleryPreviewButtonBorderColor { get { return Resolve(galleryPreviewButtonBorderColor); } }
		public Color GalleryPreviewButtonDisabled { get { return Resolve(galleryPreviewButtonDisabled); } }
		public Color GalleryPreviewButtonDisabledBorderColor { get { return Resolve(galleryPreviewButtonDisabledBorderColor); } }
		public Color GalleryPreviewButtonDisabledForeColor { get { return Resolve(galleryPreviewButtonDisabledForeColor); } }
		public Color GalleryPreviewButtonDisabledForeColor2 { get { return Resolve(galleryPreviewButtonDisabledForeColor2); } }
		public Color GalleryPreviewButtonForeColor { get { return Resolve(galleryPreviewButtonForeColor); } }
		public Color GalleryPreviewButtonForeColor2 { get { return Resolve(galleryPreviewButtonForeColor2); } }
		public Color GalleryPreviewButtonGradientDark { get { return Resolve(galleryPreviewButtonGradientDark); } }
		public Color GalleryPreviewButtonGradientLight { get { return Resolve(galleryPreviewButtonGradientLight); } }
		public Color GalleryPreviewButtonHotTrackedBorderColor { get { return Resolve(galleryPreviewButtonHotTrackedBorderColor); } }
		public Color GalleryPreviewButtonHotTrackedForeColor { get { return Resolve(galleryPreviewButtonHotTrackedForeColor); } }
		public Color GalleryPreviewButtonHotTrackedGradientDark { get { return Resolve(galleryPreviewButtonHotTrackedGradientDark); } }
		public Color GalleryPreviewButtonHotTrackedGradientLight { get { return Resolve(galleryPreviewButtonHotTrackedGradientLight); } }
		public Color GalleryPreviewButtonPressedBorderColor { get { return Resolve(galleryPreviewButtonPressedBorderColor); } }
		public Color GalleryPreviewButtonPressedForeColor2 { get { return Resolve(galleryPreviewButtonPressedForeColor2); } }
		public Color GalleryPreviewButtonPressedGradientDark { get { return Resolve(galleryPreviewButtonPressedGradientDark); } }
		public Color GalleryPreviewButtonPressedGradientLight { get { return Resolve(galleryPreviewButtonPressedGradientLight); } }
		public Color GalleryPreviewButtonToolInactive { get { return Resolve(galleryPreviewButtonToolInactive); } }
		/// <summary>
		/// The dark and light grab handle properties read separate tables, so each can be tinted to
		/// a different result in Custom.
		/// </summary>
		public Color GrabHandleDarkSquare { get { return Resolve(grabHandleDarkSquare); } }
		public Color GrabHandleLightSquare { get { return Resolve(grabHandleLightSquare); } }
		public Color GroupCaptionForeColor { get { return Resolve(groupCaptionForeColor); } }
		public Color HighlightNotPressedGradientDark { get { return Resolve(highlightNotPressedGradientDark); } }
		public Color HighlightNotPressedGradientLight { get { return Resolve(highlightNotPressedGradientLight); } }
		public Color HighlightNotPressedTaskPaneNavigationAreaButton { get { return Resolve(highlightNotPressedTaskPaneNavigationAreaButton); } }
		public Color HighlightPopupMenuItem { get { return Resolve(highlightPopupMenuItem); } }
		public Color HighlightPressedGradientDark { get { return Resolve(highlightPressedGradientDark); } }
		public Color HighlightPressedGradientLight { get { return Resolve(highlightPressedGradientLight); } }
		public Color HighlightPressedTaskPaneNavigationAreaButton { get { return Resolve(highlightPressedTaskPaneNavigationAreaButton); } }
		public Color HighlightQuickCustomizeFloating { get { return Resolve(highlightQuickCustomizeFloating); } }
		public Color HighlightQuickCustomizeGradientDark { get { return Resolve(highlightQuickCustomizeGradientDark); } }
		public Color HighlightQuickCustomizeGradientLight { get { return Resolve(highlightQuickCustomizeGradientLight); } }
		/// <summary>
		/// The key tip back and fore colors share one blend color. Contrast between them shrinks as
		/// the blend color darkens, reaching none for black.
		/// </summary>
		public Color KeyTipBackColor { get { return Resolve(keyTipBackColor); } }
		public Color KeyTipForeColor { get { return Resolve(keyTipForeColor); } }
		public Color MainMenuBarGradientLight { get { return Resolve(mainMenuBarGradientLight); } }
		public Color MainMenuBarGradientDark { get { return Resolve(mainMenuBarGradientDark); } }
		public Color MainMenuToolForecolor { get { return Resolve(mainMenuToolForecolor); } }
		public Color MainMenuToolDisabledForecolor { get { return Resolve(mainMenuToolDisabledForecolor); } }
		public Color MainMenuToolHighlightForecolor { get { return Resolve(mainMenuToolHighlightForecolor); } }
		public Color MainMenuToolHighlightPressedForecolor { get { return Resolve(mainMenuToolHighlightPressedForecolor); } }
		public Color MenuExpandButtonGradientDark { get { return Resolve(menuExpandButtonGradientDark); } }
		public Color MenuExpandButtonGradientLight { get { return Resolve(menuExpandButtonGradientLight); } }
		public Color MenuHeaderBackColor { get { return Resolve(menuHeaderBackColor); } }
		public Color MenuHeaderBorderColor { get { return Resolve(menuHeaderBorderColor); } }
		public Color MenuHeaderBorderColor2 { get { return Resolve(menuHeaderBorderColor2); } }
		public Color MenuHeaderForeColor { get { return Resolve(menuHeaderForeColor); } }
		public Color MenuIconAreaBorderColor { get { return Resolve(menuIconAreaBorderColor); } }
		public Color MenuIconAreaExpandedGradientDark { get { return Resolve(menuIconAreaExpandedGradientDark); } }
		public Color MenuIconAreaExpandedGradientLight { get { return Resolve(menuIconAreaExpandedGradientLight); } }
		public Color MenuIconAreaGradientDark { get { return Resolve(menuIconAreaGradientDark); } }
		public Color MenuIconAreaGradientLight { get { return Resolve(menuIconAreaGradientLight); } }
		public Color MenuItemCheckmark { get { return Resolve(menuItemCheckmark); } }
		public Color MenuItemCheckmarkHighlight { get { return Resolve(menuItemCheckmarkHighlight); } }
		public Color MenuItemForeColor { get { return Resolve(menuItemForeColor); } }
		public Color MenuItemForeColorDisabled { get { return Resolve(menuItemForeColorDisabled); } }
		public Color MenuDroppedBackColor { get { return Resolve(menuDroppedBackColor); } }
		/// <summary>
		/// The pager properties pass their tables unchanged to Resolve. Only the Custom column
		/// alters the stored color.
		/// </summary>
		public Color PagerButtonBorderColor { get { return Resolve(pagerButtonBorderColor); } }
		public Color PagerButtonGradientDark { get { return Resolve(pagerButtonGradientDark); } }
		public Color PagerButtonGradientLight { get { return Resolve(pagerButtonGradientLight); } }
		public Color PagerButtonHotTrackedBorderColor { get { return Resolve(pagerButtonHotTrackedBorderColor); } }
		public Color PagerButtonHotTrackedGradientDark { get { return Resolve(pagerButtonHotTrackedGradientDark); } }
		public Color PagerButtonHotTrackedGradientLight { get { return Resolve(pagerButtonHotTrackedGradientLight); } }
		public Color PagerButtonPressedBorderColor { get { return Resolve(pagerButtonPressedBorderColor); } }
		public Color PagerButtonPressedGradientDark { get { return Resolve(pagerButtonPressedGradientDark); } }
		public Color PagerButtonPressedGradientLight { get { return Resolve(pagerButtonPressedGradientLight); } }
		public Color PagerButtonHotTrackBorderInner { get { return Resolve(pagerButtonHotTrackBorderInner); } }
		/// <summary>
		/// Popup menu border: in Custom, base (200, 200, 200) with blend (255, 255, 128) becomes
		/// (200, 200, 100).
		/// </summary>
		public Color PopupMenuBorder { get { return Resolve(popupMenuBorder); } }
		public Color PopupMenuToolOpenForecolor { get { return Resolve(popupMenuToolOpenForecolor); } }
		public Color PopupMenuToolOpenGradientDark { get { return Resolve(popupMenuToolOpenGradientDark); } }
		public Color PopupMenuToolOpenGradientLight { get { return Resolve(popupMenuToolOpenGradientLight); } }
		public Color PopupMenuScrollItemBorder { get { return Resolve(popupMenuScrollItemBorder); } }
		public Color PopupMenuScrollItemGradientDark { get { return Resolve(popupMenuScrollItemGradientDark); } }
		public Color PopupMenuScrollItemGradientLight { get { return Resolve(popupMenuScrollItemGradientLight); } }
		public Color PopupMenuScrollItemHotTrackedBorder { get { return Resolve(popupMenuScrollItemHotTrackedBorder); } }
		public Color PopupMenuScrollItemHotTrackedGradientDark { get { return Resolve(popupMenuScrollItemHotTrackedGradientDark); } }
		public Color PopupMenuScrollItemHotTrackedGradientLight { get { return Resolve(popupMenuScrollItemHotTrackedGradientLight); } }
		public Color PopupMenuScrollItemPressedBorder { get { return Resolve(popupMenuScrollItemPressedBorder); } }
		public Color PopupMenuScrollItemPressedGradientDark { get { return Resolve(popupMenuScrollItemPressedGradientDark); } }
		public Color PopupMenuScrollItemPressedGradientLight { get { return Resolve(popupMenuScrollItemPressedGradientLight); } }
		/// <summary>
		/// The popup gallery properties each read the table of the same name. A table left empty in
		/// a column yields Color.Empty for that scheme.
		/// </summary>
		public Color PopupGalleryControlBorderColor { get { return Resolve(popupGalleryControlBorderColor); } }
		public Color PopupGalleryFilterBarBorderColor { get { return Resolve(popupGalleryFilterBarBorderColor); } }
		public Color PopupGalleryFilterBarForeColor { get { return Resolve(popupGalleryFilterBarForeColor); } }
		public Color PopupGalleryFilterBarGradientDark { get { return Resolve(popupGalleryFilterBarGradientDark); } }
		public Color PopupGalleryFilterBarGradientLight { get { return Resolve(popupGalleryFilterBarGradientLight); } }
		public Color PopupGalleryFilterBarHotTrackedForeColor { get { return Resolve(popupGalleryFilterBarHotTrackedForeColor); } }
		public Color PopupGalleryGroupAreaBackColor { get { return Resolve(popupGalleryGroupAreaBackColor); } }
		public Color PopupGalleryGroupHeaderBackColor { get { return Resolve(popupGalleryGroupHeaderBackColor); } }
		public Color PopupGalleryGroupHeaderBorderColor { get { return Resolve(popupGalleryGroupHeaderBorderColor); } }
		public Color PopupGalleryGroupHeaderBorderColor2 { get { return Resolve(popupGalleryGroupHeaderBorderColor2); } }
		public Color PopupGalleryGroupHeaderForeColor { get { return Resolve(popupGalleryGroupHeaderForeColor); } }
		public Color PopupGalleryItemForeColor { get { return Resolve(popupGalleryItemForeColor); } }
		public Color PopupGalleryItemHotTrackedBorderColor { get { return Resolve(popupGalleryItemHotTrackedBorderColor); } }
		public Color PopupGalleryItemHotTrackedGradientDark { get { return Resolve(popupGalleryItemHotTrackedGradientDark); } }
		public Color PopupGalleryItemHotTrackedGradientLight { get { return Resolve(popupGalleryItemHotTrackedGradientLight); } }
		public Color PopupGalleryItemHotTrackedSelectedBorderColor { get { return Resolve(popupGalleryItemHotTrackedSelectedBorderColor); } }
		public Color PopupGalleryItemHotTrackedSelectedGradientDark { get { return Resolve(popupGalleryItemHotTrackedSelectedGradientDark); } }
		public Color PopupGalleryItemHotTrackedSelectedGradientLight { get { return Resolve(popupGalleryItemHotTrackedSelectedGradientLight); } }
		public Color PopupGalleryItemPressedBorderColor { get { return Resolve(popupGalleryItemPressedBorderColor); } }
		public Color PopupGalleryItemPressedGradientDark { get { return Resolve(popupGalleryItemPressedGradientDark); } }
		public Color PopupGalleryItemPressedGradientLight { get { return Resolve(popupGalleryItemPressedGradientLight); } }
		public Color PopupGalleryItemSelectedBorderColor { get { return Resolve(popupGalleryItemSelectedBorderColor); } }
		public Color PopupGalleryItemSelectedGradientDark { get { return Resolve(popupGalleryItemSelectedGradientDark); } }
		public Color PopupGalleryItemSelectedGradientLight { get { return Resolve(popupGalleryItemSelectedGradientLight); } }
		public Color PopupGalleryPreviewItemAreaBackColor { get { return Resolve(popupGalleryPreviewItemAreaBackColor); } }
		public Color PopupGalleryPreviewItemAreaHotTrackedBackColor { get { return Resolve(popupGalleryPreviewItemAreaHotTrackedBackColor); } }
		public Color PopupGalleryResizeHandleBorderColor { get { return Resolve(popupGalleryResizeHandleBorderColor); } }
		public Color PopupGalleryResizeHandleGradientDark { get { return Resolve(popupGalleryResizeHandleGradientDark); } }
		public Color PopupGalleryResizeHandleGradientLight { get { return Resolve(popupGalleryResizeHandleGradientLight); } }
		/// <summary>
		/// Base pressed gradient, independent of the highlight and button pressed properties above.
		/// </summary>
		public Color PressedGradientDark { get { return Resolve(pressedGradientDark); } }
		public Color PressedGradientLight { get { return Resolve(pressedGradientLight); } }
		public Color QuickCustomizeForecolor { get { return Resolve(quickCustomizeForecolor); } }
		public Color QuickCustomizeGradientDark { get { return Resolve(quickCustomizeGradientDark); } }
		public Color QuickCustomizeGradientLight { get { return Resolve(quickCustomizeGradientLight); } }
		public Color QuickCustomizeOpenFloating { get { return Resolve(quickCustomizeOpenFloating); } }
		public Color QuickCustomizeOpenGradientDark { get { return Resolve(quickCustomizeOpenGradientDark); } }
		public Color QuickCustomizeOpenGradientLight { get { return Resolve(quickCustomizeOpenGradientLight); } }
		/// <summary>
		/// Active caption back colors 1 and 2 resolve separately and may differ in every column.
		/// </summary>
		public Color RibbonCaptionAreaActiveBackColor { get { return Resolve(ribbonCaptionAreaActiveBackColor); } }
		public Color RibbonCaptionAreaActiveBackColor2 { get { return Resolve(ribbonCaptionAreaActiveBackColor2); } }
		public Color RibbonCaptionAreaActiveForeColor { get { return Resolve(ribbonCaptionAreaActiveForeColor); } }
		public Color RibbonCaptionAreaInactiveForeColor { get { return Resolve(ribbonCaptionAreaInactiveForeColor); } }
		public Color RibbonCaptionAreaInactiveBackColor { get { return Resolve(ribbonCaptionAreaInactiveBackColor); } }
		public Color RibbonCaptionButtonHotTrackedGradientDark { get { return Resolve(ribbonCaptionButtonHotTrackedGradientDark); } }
		public Color RibbonCaptionButtonHotTrackedGradientLight { get { return Resolve(ribbonCaptionButtonHotTrackedGradientLight); } }
		public Color RibbonCaptionButtonHotTrackedBorderColor { get { return Resolve(ribbonCaptionButtonHotTrackedBorderColor); } }
		public Color RibbonCaptionButtonPressedGradientDark { get { return Resolve(ribbonCaptionButtonPressedGradientDark); } }
		public Color RibbonCaptionButtonPressedGradientLight { get { return Resolve(ribbonCaptionButtonPressedGradientLight); } }
		public Color RibbonCaptionButtonPressedBorderColor { get { return Resolve(ribbonCaptionButtonPressedBorderColor); } }
		public Color RibbonGroupButtonBorderColor { get { return Resolve(ribbonGroupButtonBorderColor); } }
		public Color RibbonGroupButtonBorderColor2 { get { return Resolve(ribbonGroupButtonBorderColor2); } }
		public Color RibbonGroupButtonForeColor { get { return Resolve(ribbonGroupButtonForeColor); } }
		public Color RibbonGroupButtonGradientDark { get { return Resolve(ribbonGroupButtonGradientDark); } }
		public Color RibbonGroupButtonGradientLight { get { return Resolve(ribbonGroupButtonGradientLight); } }
		public Color RibbonGroupButtonHotTrackedBorderColor { get { return Resolve(ribbonGroupButtonHotTrackedBorderColor); } }
		public Color RibbonGroupButtonHotTrackedBorderColor2 { get { return Resolve(ribbonGroupButtonHotTrackedBorderColor2); } }
		public Color RibbonGroupButtonHotTrackedGradientDark { get { return Resolve(ribbonGroupButtonHotTrackedGradientDark); } }
		public Color RibbonGroupButtonHotTrackedGradientLight { get { return Resolve(ribbonGroupButtonHotTrackedGradientLight); } }
		public Color RibbonGroupButtonPressedBorderColor { get { return Resolve(ribbonGroupButtonPressedBorderColor); } }
		public Color RibbonGroupButtonPressedBorderColor2 { get { return Resolve(ribbonGroupButtonPressedBorderColor2); } }
		public Color RibbonGroupButtonPressedGradientDark { get { return Resolve(ribbonGroupButtonPressedGradientDark); } }
		public Color RibbonGroupButtonPressedGradientLight { get { return Resolve(ribbonGroupButtonPressedGradientLight); } }
		public Color RibbonGroupSeparatorDark { get { return Resolve(ribbonGroupSeparatorDark); } }
		public Color RibbonGroupSeparatorLight { get { return Resolve(ribbonGroupSeparatorLight); } }
		/// <summary>
		/// Quick access toolbar colors follow the current column like the rest. Switching high
		/// contrast on moves all of them to column 3 at once.
		/// </summary>
		public Color RibbonQATBottomBackColor { get { return Resolve(ribbonQATBottomBackColor); } }
		public Color RibbonQATBottomBorderColor { get { return Resolve(ribbonQATBottomBorderColor); } }
		public Color RibbonQATGlyphLight { get { return Resolve(ribbonQATGlyphLight); } }
		public Color RibbonQATGlyphDark { get { return Resolve(ribbonQATGlyphDark); } }
		public Color RibbonQATTopBackColor { get { return Resolve(ribbonQATTopBackColor); } }
		public Color RibbonTabAreaBackColorGradientDark { get { return Resolve(ribbonTabAreaBackColorGradientDark); } }
		public Color RibbonTabAreaBackColorGradientLight { get { return Resolve(ribbonTabAreaBackColorGradientLight); } }
		public Color RoundedFormBorderOuter { get { return Resolve(roundedFormBorderOuter); } }
		public Color RoundedFormBorderInner { get { return Resolve(roundedFormBorderInner); } }
		public Color RoundedFormBorderOuterInactive { get { return Resolve(roundedFormBorderOuterInactive); } }
		/// <summary>
		/// Scrollbar border: with blend (255, 128, 0) in Custom, base (240, 240, 240) reads back as
		/// (240, 120, 0).
		/// </summary>
		public Color ScrollbarBorderColor { get { return Resolve(scrollbarBorderColor); } }
		public Color ScrollbarButtonForeColor { get { return Resolve(scrollbarButtonForeColor); } }
		public Color ScrollbarButtonForeColorDisabled { get { return Resolve(scrollbarButtonForeColorDisabled); } }
		public Color ScrollbarButtonPressedBorderColor { get { return Resolve(scrollbarButtonPressedBorderColor); } }
		public Color ScrollbarButtonPressedGradientDark { get { return Resolve(scrollbarButtonPressedGradientDark); } }
		public Color ScrollbarButtonPressedGradientLight { get { return Resolve(scrollbarButtonPressedGradientLight); } }
		public Color ScrollbarButtonPressedInnerBorderColor { get { return Resolve(scrollbarButtonPressedInnerBorderColor); } }
		public Color ScrollbarButtonHotTrackedBorderColor { get { return Resolve(scrollbarButtonHotTrackedBorderColor); } }
		public Color ScrollbarButtonHotTrackedGradientDark { get { return Resolve(scrollbarButtonHotTrackedGradientDark); } }
		public Color ScrollbarButtonHotTrackedGradientLight { get { return Resolve(scrollbarButtonHotTrackedGradientLight); } }
		public Color ScrollbarButtonHotTrackedInnerBorderColor { get { return Resolve(scrollbarButtonHotTrackedInnerBorderColor); } }
		public Color ScrollbarThumbBorderColor { get { return Resolve(scrollbarThumbBorderColor); } }
		public Color ScrollbarThumbGradientDark { get { return Resolve(scrollbarThumbGradientDark); } }
		public Color ScrollbarThumbGradientLight { get { return Resolve(scrollbarThumbGradientLight); } }
		public Color ScrollBarTrackBackColor { get { return Resolve(scrollBarTrackBackColor); } }
		public Color ScrollBarTrackPressedGradientDark { get { return Resolve(scrollBarTrackPressedGradientDark); } }
		public Color ScrollBarTrackPressedGradientLight { get { return Resolve(scrollBarTrackPressedGradientLight); } }
		/// <summary>
		/// The tab separator properties read two separate tables, so in any scheme they can return
		/// unrelated colors.
		/// </summary>
		public Color TabItemSeparatorColor { get { return Resolve(tabItemSeparatorColor); } }
		public Color TabItemSeparatorColor2 { get { return Resolve(tabItemSeparatorColor2); } }
		public Color SelectedTabForeColor { get { return Resolve(selectedTabForeColor); } }
		public Color SeparatorDark { get { return Resolve(separatorDark); } }
		public Color SeparatorLight { get { return Resolve(separatorLight); } }
		public Color TabBorderColor { get { return Resolve(tabBorderColor); } }
		public Color TabForeColor { get { return Resolve(tabForeColor); } }
		public Color TabHotTrackedBorderColor1 { get { return Resolve(tabHotTrackedBorderColor1); } }
		public Color TabHotTrackedBorderColor2 { get { return Resolve(tabHotTrackedBorderColor2); } }
		public Color TabNonSelectedHotTrackedBackColor { get { return Resolve(tabNonSelectedHotTrackedBackColor); } }
		public Color TabSelectedBackColor { get { return Resolve(tabSelectedBackColor); } }
		public Color TabSelectedBorderColor { get { return Resolve(tabSelectedBorderColor); } }
		/// <summary>
		/// The task pane caption gradient reads its dark and light tables at the same column.
		/// </summary>
		public Color TaskPaneActiveCaptionDark { get { return Resolve(taskPaneActiveCaptionDark); } }
		public Color TaskPaneActiveCaptionLight { get { return Resolve(taskPaneActiveCaptionLight); } }
		public Color TaskPaneBorder { get { return Resolve(taskPaneBorder); } }
		public Color TaskPaneContentArea { get { return Resolve(taskPaneContentArea); } }
		public Color TaskPaneNavigationArea { get { return Resolve(taskPaneNavigationArea); } }
		public Color TaskPaneNavigationToolSeparatorDark { get { return Resolve(taskPaneNavigationToolSeparatorDark); } }
		public Color TaskPaneNavigationToolSeparatorLight { get { return Resolve(taskPaneNavigationToolSeparatorLight); } }
		public Color TaskPaneScrollButton { get { return Resolve(taskPaneScrollButton); } }
		public Color TaskPaneScrollButtonBorder { get { return Resolve(taskPaneScrollButtonBorder); } }
		public Color HighlightTaskPaneScrollButton { get { return Resolve(highlightTaskPaneScrollButton); } }
		public Color HighlightTaskPaneScrollButtonBorder { get { return Resolve(highlightTaskPaneScrollButtonBorder); } }
		public Color TearawayStrip { get { return Resolve(tearawayStrip); } }
		/// <summary>
		/// Tool tip border and fore color resolve alone. A fully transparent entry stays
		/// transparent after tinting because alpha is kept.
		/// </summary>
		public Color ToolTipBorder { get { return Resolve(toolTipBorder); } }
		public Color ToolTipForecolor { get { return Resolve(toolTipForecolor); } }
		public Color ToolTipGradientDark { get { return Resolve(toolTipGradientDark); } }
		public Color ToolTipGradientLight { get { return Resolve(toolTipGradientLight); } }
		public Color ToolbarCornerShadowDark { get { return Resolve(toolbarCornerShadowDark); } }
		public Color ToolbarCornerShadowLight { get { return Resolve(toolbarCornerShadowLight); } }
		public Color ToolbarCornerShadowMedium { get { return Resolve(toolbarCornerShadowMedium); } }
		public Color ToolbarGradientDark { get { return Resolve(toolbarGradientDark); } }
		public Color ToolbarGradientLight { get { return Resolve(toolbarGradientLight); } }
		public Color ToolbarUnderline { get { return Resolve(toolbarUnderline); } }
		/// <summary>
		/// Tool border and fore color properties, one per state, each tied to its own table.
		/// </summary>
		public Color ToolBorder { get { return Resolve(toolBorder); } }
		public Color ToolBorderMouseDown { get { return Resolve(toolBorderMouseDown); } }
		public Color ToolBorderHighlight { get { return Resolve(toolBorderHighlight); } }
		public Color ToolDisabledForecolor { get { return Resolve(toolDisabledForecolor); } }
		public Color ToolForeColor { get { return Resolve(toolForeColor); } }
		public Color ToolHighlightForecolor { get { return Resolve(toolHighlightForecolor); } }
		public Color ToolHighlightPressedForecolor { get { return Resolve(toolHighlightPressedForecolor); } }
		/// <summary>
		/// Reads the later-declared tables, with the same Resolve path and the same five-column
		/// rule.
		/// </summary>
		public Color MenuItemBackColor { get { return Resolve(menuItemBackColor); } }
		public Color EditorButtonPressedBorderInner { get { return Resolve(editorButtonPressedBorderInner); } }
		public Color EditorButtonActiveBorderInner { get { return Resolve(editorButtonActiveBorderInner); } }
		public Color GalleryPreviewButtonSelectedBorderColor { get { return Resolve(galleryPreviewButtonSelectedBorderColor); } }
		public Color GalleryPreviewButtonSelectedBorderColor2 { get { return Resolve(galleryPreviewButtonSelectedBorderColor2); } }
		public Color HighlightMouseDownGradientDark { get { return Resolve(highlightMouseDownGradientDark); } }
		public Color HighlightMouseDownGradientLight { get { return Resolve(highlightMouseDownGradientLight); } }
		public Color RibbonGroupDropDownBorderColor { get { return Resolve(ribbonGroupDropDownBorderColor); } }
		public Color RibbonGroupDropDownGradientDark { get { return Resolve(ribbonGroupDropDownGradientDark); } }
		public Color RibbonGroupDropDownGradientLight { get { return Resolve(ribbonGroupDropDownGradientLight); } }
		public Color RibbonGroupSeparatorBorderColor { get { return Resolve(ribbonGroupSeparatorBorderColor); } }
		public Color ScrollbarButtonScrollbarHotTrackedBorderColor { get { return Resolve(scrollbarButtonScrollbarHotTrackedBorderColor); } }
		public Color ScrollbarButtonScrollbarHotTrackedGradientDark { get { return Resolve(scrollbarButtonScrollbarHotTrackedGradientDark); } }
		public Color ScrollbarButtonScrollbarHotTrackedGradientLight { get { return Resolve(scrollbarButtonScrollbarHotTrackedGradientLight); } }
		/// <summary>
		/// Returns the single stored color directly, bypassing Resolve, so it is the same in every
		/// scheme, in high contrast and under any blend color.
		/// </summary>
		public Color ApplicationMenu2010ButtonBorder { get { return applicationMenu2010ButtonBorder; } }
		public Color ApplicationMenu2010ButtonInnerBorder { get { return applicationMenu2010ButtonInnerBorder; } }
		public Color ApplicationMenu2010ButtonOuterBorder { get { return applicationMenu2010ButtonOuterBorder; } }
	}
}
