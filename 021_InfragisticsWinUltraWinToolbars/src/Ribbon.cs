using System;
using Infragistics.Shared;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinTabs;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;
using Infragistics.Win.UIAutomation;
using Infragistics.Win.Notifications;
using Infragistics.Win.UIAutomation.Stubs;
using Infragistics.Win.FormattedLinkLabel;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// A class representing a ribbon.
	/// </summary>
	[TypeConverter( typeof( System.ComponentModel.ExpandableObjectConverter ) )]
	[Serializable()]
	public partial class Ribbon : Infragistics.Shared.SubObjectBase, ISerializable, IDeserializationCallback, IKeyTipContainer, INotificationBadgeSettingsOwner, IProvideUIAutomation
	{
		#region Constants

		private const string DefaultCaption = null;
		private const bool DefaultVisible = false;
		internal const DockedPosition RibbonDockedPosition = DockedPosition.Top;
		internal const int GroupPaddingVertical = 1;
		internal const int GroupPaddingHorizontal = 1;
		internal const int PreDialogBoxLauncherPadding = 2;

		/// <summary>
		/// Cast of -1 used as a marker outside the named directions.
		/// </summary>
		internal const RibbonLayoutItemDirection NoDirection = (RibbonLayoutItemDirection)(-1);

		/// <summary>
		/// Office auto-collapse sizes used when docked on a Form, and always when Office 2007
		/// resolution is enforced there.
		/// </summary>
		private const int OfficeAutoCollapseThresholdVertical  = 250;
		private const int OfficeAutoCollapseThresholdHorizontal  = 300;
		private const bool  DefaultReserveMenuBarKeyTips = true;
		private const string DefaultReservedKeyTipToolTipText = null;
		private const string DefaultReservedKeyTipToolTipTitle = null;
		private const TabItemAreaDisplayStyle DefaultTabItemAreaDisplayStyle = TabItemAreaDisplayStyle.Visible;
		/// <summary>
		/// -1 means no explicit threshold and lets the resolved properties pick one. It is also the
		/// lowest value the setters accept.
		/// </summary>
		private const int DefaultAutoCollapseThreshold = -1;


		/// <summary>
		/// Slot indexes into captionButtonsAppearancesHolder. The count must stay one more than the
		/// highest index.
		/// </summary>
		internal const int DEFAULT_CAPTIONBUTTONSAPPEARANCES_INDEX                     = 0;
		internal const int STANDARD_CAPTIONBUTTONSAPPEARANCES_INDEX                    = 1;
		internal const int MAXIMIZEDMDICHILD_CAPTIONBUTTONSAPPEARANCES_INDEX           = 2;
		internal const int CAPTIONBUTTONSAPPEARANCES_PROPERTY_COUNT                    = 3;

		#endregion //Constants

		#region Member Vars

		private string caption  = Ribbon.DefaultCaption;
		private string captionInactive = Ribbon.DefaultCaption;
		private bool visible = DefaultVisible;
		private ContextualTabGroupCollection contextualTabGroups = null;
		private ApplicationMenu applicationMenu = null;
		private QuickAccessToolbar quickAccessToolbar = null;
		private RibbonGroupSettings groupSettings = null;
		private RibbonTabCollection tabs = null;
		private RibbonTabSettings tabSettings = null;
		private UIElementBorderStyle groupBorderStyle = UIElementBorderStyle.None;
		private Image applicationMenuButtonImage;
		private string accessibleDescription;

		private AccessibleObject accessibleObject;
		private AccessibleObject ribbonCaptionAreaAccessibilityObject;
		private AccessibleObject ribbonCaptionMinimizeButtonAccessibilityObject;
		private AccessibleObject ribbonCaptionMaximizeButtonAccessibilityObject;
		private AccessibleObject ribbonCaptionCloseButtonAccessibilityObject;
		private AccessibleObject ribbonTabItemAreaAccessibilityObject;
		private AccessibleObject ribbonGroupAreaAccessibilityObject;
		private AccessibleObject ribbonTabPagerButtonLeftAccessibilityObject;
		private AccessibleObject ribbonTabPagerButtonRightAccessibilityObject;
		private AccessibleObject ribbonGroupAreaPagerButtonLeftAccessibilityObject;
		private AccessibleObject ribbonGroupAreaPagerButtonRightAccessibilityObject;
		private string reservedKeyTipToolTipText = Ribbon.DefaultReservedKeyTipToolTipText;
		private string reservedKeyTipToolTipTitle = Ribbon.DefaultReservedKeyTipToolTipTitle;

		private NonInheritedRibbonTabs nonInheritedRibbonTabs = null;
		private NonInheritedContextualTabGroups nonInheritedContextualTabGroups = null;

		private ApplicationMenu2010 applicationMenu2010 = null;

		private string fileMenuButtonCaption;
		private bool fileMenuButtonCaptionVisible = true;
		private FileMenuStyle fileMenuStyle = FileMenuStyle.ApplicationMenu;

		private IRibbonCustomizationProvider ribbonCustomizationProvider;


		// Keys for the ribbons tabs that should not be auto-generated.
		// 
		private System.Collections.Generic.List<string> nonAutogenerateMergeTabKeys;

		private DefaultableBoolean allowAutoHide = DefaultableBoolean.Default;

		private RibbonDisplayMode displayMode = RibbonDisplayMode.TabsAndPanels;

		private RibbonDisplayOptionsMenuAgent ribbonDisplayOptionsMenuAgent = null;
		private RibbonAutoHideMenuAgent autoHideMenuAgent = null;
		//If true, we are getting the context menu for the QAT, and only 
		// want to display the Minimize Menu in it.
		internal bool bForTA_MinimizeQatInMenu = false;

		private TabItemAreaDisplayStyle tabItemAreaDisplayStyle = Ribbon.DefaultTabItemAreaDisplayStyle;

		private ToolNotificationBadgeSettings notificationBadgeSettings;

		private Ribbon.RibbonMetrics metrics;
		private UltraToolbarsManager toolbarsManager;
		private ITabProvider tabProvider;
		private TabManager tabManager;
		private RibbonTab selectedTab;
		private bool isSettingSelectingTab = false;
		private AppearancesManager appearances;
		private bool wasHiddenOnLastContainerExtentChange = false;

		private RibbonTabMenuAgent tabMenuAgent = null;

		private RibbonTab designerAddTab = null;

		private RibbonTabItemToolbar tabItemToolbar;

		private bool suppressTabManagerSelectEvents = false;
		private bool refreshingDockAreaSize = false;
		
		private RibbonPagerAreaUIElement.ScrollPositionCallback scrollPositionChangedCallback;
		private RibbonPagerAreaUIElement.ScrollPositionCallback tabItemAreaScrolledCallback;

		private int tabItemAreaScrollPos;
		private RibbonItem itemWithFocus;

		private string lastDockWithinContainerText;

		private KeyTipManager keyTipManager;

		private bool hasInheritedTabs = false;
		private bool hasInheritedContextualTabGroups = false;

		private CaptionButtonsAppearances[] captionButtonsAppearancesHolder = null;

		private System.Collections.Generic.Dictionary<SystemButtonId, bool> suppressGlowDictionary;

		private FragmentUIAProviderStub uiaProviderStub;

		private int autoCollapseThresholdVertical = Ribbon.DefaultAutoCollapseThreshold;
		private int autoCollapseThresholdHorizontal = Ribbon.DefaultAutoCollapseThreshold;
		private bool reserveMenuBarKeyTips = Ribbon.DefaultReserveMenuBarKeyTips;
		private MultiMonitorDropDownBehavior multiMonitorDropDownBehavior = MultiMonitorDropDownBehavior.Default;
		private int lastRibbonContainerExtent = -1;
		private SplitMonitorAction pendingDropDownSplitMonitorAction = SplitMonitorAction.None;
		private bool allowMinimizeRibbonDropDown = true;

		#endregion //Member Vars

		#region Constructor

		/// <summary>
		/// Only stores the manager. Sub-objects such as tabs, menus and collections are created
		/// lazily by their getters.
		/// </summary>
		internal Ribbon( UltraToolbarsManager toolbarsManager )
		{
			this.toolbarsManager = toolbarsManager;
		}

		/// <summary>
		/// Deserialization constructor
		/// </summary>
		/// <remarks>
		/// <para class="note">
		/// Serialization of settings and tools is only provided for the purpose of copying and pasting tools
		/// from one location to another within the same application. Sharing serialized settings or tools
		/// across applications will result in unpredictable behavior.
		/// </para>
		/// </remarks>
		protected Ribbon( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
		{
			// Entries are handled in whatever order the stream holds them. Names not listed here
			// are ignored, and fields with no entry keep their initializer values.
			System.Runtime.Serialization.SerializationInfoEnumerator enumerator = info.GetEnumerator( );

			while ( enumerator.MoveNext( ) )
			{
				System.Runtime.Serialization.SerializationEntry entry = enumerator.Current;

				switch ( entry.Name )
				{
					case "AccessibleDescription":
						// Unlike most entries, the fallback here is null rather than the current
						// field value.
						this.accessibleDescription = (string)Utils.DeserializeProperty( entry, typeof( string ), null );
						break;

					case "Appearances":
						this.appearances = (AppearancesManager)Utils.DeserializeProperty( entry, typeof( AppearancesManager ), this.appearances );
						break;

					case "AutoCollapseThresholdHorizontal":
						this.autoCollapseThresholdHorizontal = (int)Utils.DeserializeProperty( entry, typeof( int ), this.autoCollapseThresholdHorizontal );
						break;

					case "AutoCollapseThresholdVertical":
						this.autoCollapseThresholdVertical = (int)Utils.DeserializeProperty( entry, typeof( int ), this.autoCollapseThresholdVertical );
						break;

					case "ApplicationMenu2010":
						this.applicationMenu2010 = (ApplicationMenu2010)Utils.DeserializeProperty( entry, typeof( ApplicationMenu2010 ), this.applicationMenu2010 );
						break;

					case "Caption":
						this.caption =  (string)Utils.DeserializeProperty( entry, typeof( string ), this.caption);
						break;
					
					case "CaptionInactive":
						this.captionInactive =  (string)Utils.DeserializeProperty( entry, typeof( string ), this.captionInactive);
						break;

					case "ContextualTabGroups":
						this.contextualTabGroups = (ContextualTabGroupCollection)Utils.DeserializeProperty( entry, typeof( ContextualTabGroupCollection ), this.contextualTabGroups );
						break;

					case "ApplicationMenu":
						this.applicationMenu = (ApplicationMenu)Utils.DeserializeProperty( entry, typeof( ApplicationMenu ), this.applicationMenu );
						break;

					case "ApplicationMenuButtonImage":
						this.applicationMenuButtonImage = (Image) Utils.DeserializeProperty( entry, typeof( Image ), this.applicationMenuButtonImage );
						break;

					case "GroupBorderStyle":
						this.groupBorderStyle = ( UIElementBorderStyle )Utils.DeserializeProperty( entry, typeof( UIElementBorderStyle ), this.groupBorderStyle );
						break;

					case "GroupSettings":
						this.groupSettings = ( RibbonGroupSettings )Utils.DeserializeProperty( entry, typeof( RibbonGroupSettings ), this.groupSettings );
						break;

					// The old minimized flag is mapped onto DisplayMode. It only changes
					// TabsAndPanels into TabsOnly, so a DisplayMode entry already read keeps its
					// value. A DisplayMode entry read later overwrites this.
					case "IsMinimized":
						// Backwards compatibility. A minimized ribbon saved by an older
						// version is shown with only its tabs.
						// 
						bool isMinimized = (bool)Utils.DeserializeProperty( entry, typeof( bool ), false );

						if ( isMinimized && this.displayMode == RibbonDisplayMode.TabsAndPanels )
							this.displayMode = RibbonDisplayMode.TabsOnly;
						break;

					case "QuickAccessToolbar":
						this.quickAccessToolbar = (QuickAccessToolbar)Utils.DeserializeProperty( entry, typeof( QuickAccessToolbar ), this.quickAccessToolbar );
						break;

					case "ReservedKeyTipToolTipText":
						this.reservedKeyTipToolTipText = (string) Utils.DeserializeProperty( entry, typeof( string ), this.reservedKeyTipToolTipText );
						break;

					case "ReservedKeyTipToolTipTitle":
						this.reservedKeyTipToolTipTitle = (string) Utils.DeserializeProperty( entry, typeof( string ), this.reservedKeyTipToolTipTitle );
						break;

					case "ReserveMenuBarKeyTips":
						this.reserveMenuBarKeyTips = (bool) Utils.DeserializeProperty( entry, typeof( bool ), this.reserveMenuBarKeyTips );
						break;

					case "SelectedTab":
						this.selectedTab = ( RibbonTab )Utils.DeserializeProperty( entry, typeof( RibbonTab ), this.selectedTab );
						break;

					case "TabItemToolbar":
						this.tabItemToolbar = (RibbonTabItemToolbar)Utils.DeserializeProperty( entry, typeof( RibbonTabItemToolbar ), this.tabItemToolbar );
						break;
 
					case "Tabs":
						this.tabs = ( RibbonTabCollection )Utils.DeserializeProperty( entry, typeof( RibbonTabCollection ), this.tabs );
						break;

					case "TabSettings":
						this.tabSettings = ( RibbonTabSettings )Utils.DeserializeProperty( entry, typeof( RibbonTabSettings ), this.tabSettings );
						break;

					case "Visible":
						this.visible = (bool) Utils.DeserializeProperty( entry, typeof( bool ), this.visible );
						break;

					case "FileMenuStyle":
						this.fileMenuStyle = (FileMenuStyle) Utils.DeserializeProperty( entry, typeof( FileMenuStyle ), this.fileMenuStyle );
						break;

					case "FileMenuButtonCaption":
						this.fileMenuButtonCaption = (string) Utils.DeserializeProperty( entry, typeof( string ), this.fileMenuButtonCaption );
						break;

					case "FileMenuButtonCaptionVisible":
						this.fileMenuButtonCaptionVisible = (bool) Utils.DeserializeProperty( entry, typeof( bool ), this.fileMenuButtonCaptionVisible );
						break;

					// The stored form depends on the format. The binary format holds the list
					// itself, while other formats hold a string array that is copied into a new
					// list.
					case "NonAutogenerateMergeTabKeys":
						if ( UltraToolbarsManager.UsingBinaryFormat )
							this.nonAutogenerateMergeTabKeys = (System.Collections.Generic.List<string>)Utils.DeserializeObjectProperty( entry );
						else
							this.nonAutogenerateMergeTabKeys = new System.Collections.Generic.List<string>( (string[])Utils.DeserializeObjectProperty( entry ) );
						break;

					case "AllowAutoHide":
						this.allowAutoHide = ( DefaultableBoolean )Utils.DeserializeProperty( entry, typeof( DefaultableBoolean ), this.allowAutoHide );
						break;

					case "DisplayMode":
						this.displayMode = (RibbonDisplayMode) Utils.DeserializeProperty( entry, typeof( RibbonDisplayMode ), this.displayMode );
						break;

					case "TabItemAreaDisplayStyle":
						this.tabItemAreaDisplayStyle = (TabItemAreaDisplayStyle) Utils.DeserializeProperty( entry, typeof( TabItemAreaDisplayStyle ), this.tabItemAreaDisplayStyle );
						break;

					case "Tag":
						this.DeserializeTag( entry );
						break;

					// The handler is attached right away because the settings object is created
					// here rather than through a lazy getter.
					case "NotificationBadgeSettings":
						this.notificationBadgeSettings = (ToolNotificationBadgeSettings) Utils.DeserializeProperty( entry, typeof( ToolNotificationBadgeSettings), null);
						this.notificationBadgeSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
						break;

					// The three caption-button appearance entries share one array of
					// CAPTIONBUTTONSAPPEARANCES_PROPERTY_COUNT slots. It is created by whichever
					// entry arrives first, and each entry fills only its own index. A null value
					// leaves the slot and the array untouched.
					case "CaptionButtonsAppearances":
					{
						CaptionButtonsAppearances cba = (CaptionButtonsAppearances) Utils.DeserializeProperty( entry, typeof( CaptionButtonsAppearances ), null);
						if (null != cba)
						{
							if (null == this.captionButtonsAppearancesHolder)
								this.CreateCaptionButtonsAppearancesHolderArray(CAPTIONBUTTONSAPPEARANCES_PROPERTY_COUNT);

							this.captionButtonsAppearancesHolder[STANDARD_CAPTIONBUTTONSAPPEARANCES_INDEX] = cba;
						}
						break;
					}
					
					case "DefaultCaptionButtonsAppearances":
					{
						CaptionButtonsAppearances cba = (CaptionButtonsAppearances) Utils.DeserializeProperty( entry, typeof( CaptionButtonsAppearances ), null);
						if (null != cba)
						{
							if (null == this.captionButtonsAppearancesHolder)
								this.CreateCaptionButtonsAppearancesHolderArray(CAPTIONBUTTONSAPPEARANCES_PROPERTY_COUNT);

							this.captionButtonsAppearancesHolder[DEFAULT_CAPTIONBUTTONSAPPEARANCES_INDEX] = cba;
						}
						break;
					}
					case "MaximizedMdiChildFormCaptionButtonsAppearances":
					{
						CaptionButtonsAppearances cba = (CaptionButtonsAppearances) Utils.DeserializeProperty( entry, typeof( CaptionButtonsAppearances ), null);
						if (null != cba)
						{
							if (null == this.captionButtonsAppearancesHolder)
								this.CreateCaptionButtonsAppearancesHolderArray(CAPTIONBUTTONSAPPEARANCES_PROPERTY_COUNT);

							this.captionButtonsAppearancesHolder[MAXIMIZEDMDICHILD_CAPTIONBUTTONSAPPEARANCES_INDEX] = cba;
						}
						break;
					}
					case "MultiMonitorDropDownBehavior":
						this.multiMonitorDropDownBehavior = ( MultiMonitorDropDownBehavior )Utils.DeserializeProperty( entry, typeof(MultiMonitorDropDownBehavior), this.multiMonitorDropDownBehavior);
						break;

				}
			}

			// The application menu style defaults to the application menu. But if they've deserialized
			// the application menu with the visibility not set to true, we should set the style to None.
			//
			if ( this.FileMenuStyleResolved == FileMenuStyle.ApplicationMenu && this.HasApplicationMenu && this.ApplicationMenu.deserializedVisible == false )
				this.fileMenuStyle = FileMenuStyle.None;
		}
		#endregion //Constructor

		#region AccessibleDescription

		/// <summary>
		/// Accessible description for software such as screen readers.
		/// </summary>
		[LocalizedDescription("LD_Ribbon_P_AccessibleDescription")]
		[LocalizedCategory("LC_Accessibility")]
		public string AccessibleDescription
		{
			get	{ return this.accessibleDescription; }
			set
			{
				// Reference comparison for the image and value comparison for strings. Setting an
				// equal value raises no notification.
				if ( value != this.accessibleDescription )
				{
					this.accessibleDescription = value;
					this.NotifyPropChange( PropertyIds.AccessibleDescription );
				}
			}
		}

		/// <summary>
		/// Returns true if the property should be serialized by the code generator in InitializeComponent.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public bool ShouldSerializeAccessibleDescription( )
		{
			// An empty string is not persisted, the same as null.
			return this.accessibleDescription != null && this.accessibleDescription.Length > 0;
		}

		/// <summary>
		/// Resets the AccessibleDescription to null
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAccessibleDescription( )
		{
			this.AccessibleDescription = null;
		}

		#endregion //AccessibleDescription	

		#region AccessibilityObject
		
		/// <summary>
		/// Returns the synthetic accessible object associated with this Ribbon
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public AccessibleObject AccessibilityObject
		{
			// The instance is created on first read, by the toolbars manager when there is one,
			// and cached for later reads.
			get
			{
				if ( null == this.accessibleObject )
				{
					if ( null != this.ToolbarsManager )
						this.accessibleObject = this.ToolbarsManager.CreateAccessibilityInstance( this );
					else
						this.accessibleObject = new Ribbon.RibbonAccessibleObject( this ).AccessibleObject;
				}

				return this.accessibleObject;
			}
		}
		#endregion //AccessibilityObject

		#region AutoCollapseThresholdHorizontal

 		/// <summary>
		/// The width at which the ribbon starts to auto-collapse when the client area of the form reaches this width or smaller.
		/// </summary>
		[LocalizedDescription("LD_Ribbon_P_AutoCollapseThresholdHorizontal")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(DefaultAutoCollapseThreshold)]
		public int AutoCollapseThresholdHorizontal
		{
			get { return this.autoCollapseThresholdHorizontal; }
			set
			{
				if (value != this.autoCollapseThresholdHorizontal)
				{
					// -1 is the lowest allowed value and means "use the resolved default".
					// Anything below it throws before the field changes.
					if (value < DefaultAutoCollapseThreshold)
						throw new ArgumentOutOfRangeException(SR.GetString("Ribbon_MinimumThreshold_Exception"));

					this.autoCollapseThresholdHorizontal = value;

					// The collapse state is checked again before listeners are notified, so they
					// see the ribbon already laid out for the new threshold.
					this.VerifyAutoCollapseState();

					this.NotifyPropChange(PropertyIds.AutoCollapseThresholdHorizontal);
				}
			}
		}

		/// <summary>
		/// Returns the effective AutoCollapseThresholdHorizontal.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public int AutoCollapseThresholdHorizontalResolved
		{
			get
			{
				// Both resolved thresholds use the same rule. When docked on a Form with Office
				// 2007 resolution enforced, the fixed Office value wins over any user value.
				// Otherwise an explicit value other than -1 is used. Otherwise a Form gets the
				// Office value (300 here) and any other container gets 0.
				bool isDockOnForm = this.toolbarsManager != null
												&& this.toolbarsManager.DockWithinContainer is Form;

				bool compatibilityEnforced = isDockOnForm && this.toolbarsManager.EnforceOffice2007Resolution;

				if (compatibilityEnforced)
					return OfficeAutoCollapseThresholdHorizontal;

				if (this.autoCollapseThresholdHorizontal != DefaultAutoCollapseThreshold)
					return this.autoCollapseThresholdHorizontal;

				return isDockOnForm ? OfficeAutoCollapseThresholdHorizontal : 0;
			}
		}
		#endregion // AutoCollapseThresholdHorizontal

		#region AutoCollapseThresholdVertical

		/// <summary>
		/// The height at which the ribbon starts to auto-collapse when the client area of the form reaches this height or smaller.
		/// </summary>
		[LocalizedDescription("LD_Ribbon_P_AutoCollapseThresholdVertical")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(DefaultAutoCollapseThreshold)]
		public int AutoCollapseThresholdVertical
		{
			get { return this.autoCollapseThresholdVertical; }
			set
			{
				if (value != this.autoCollapseThresholdVertical)
				{
					if (value < DefaultAutoCollapseThreshold)
						throw new ArgumentOutOfRangeException(SR.GetString("Ribbon_MinimumThreshold_Exception"));

					// With Office 2007 resolution enforced, only the Office value or -1 may be
					// assigned. Unlike the horizontal setter, this check runs even when the
					// container is not a Form.
					if ( value != OfficeAutoCollapseThresholdVertical && value != DefaultAutoCollapseThreshold
						&& null != this.toolbarsManager && this.toolbarsManager.EnforceOffice2007Resolution )
					{
						throw new InvalidOperationException( SR.GetString( "CannotChangeAutoThresholdWhenCompatibilityIsEnabled" ) );
					}

					this.autoCollapseThresholdVertical = value;

					// Same order as the horizontal setter: store, recheck collapse state, then
					// notify.
					this.VerifyAutoCollapseState();

					this.NotifyPropChange(PropertyIds.AutoCollapseThresholdVertical);
				}
			}
		}

		/// <summary>
		/// Returns the effective AutoCollapseThresholdVertical.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public int AutoCollapseThresholdVerticalResolved
		{
			get
			{
				// Same resolution as the horizontal threshold, with 250 as the Office value. For
				// example, on a Form with no enforcement and the property left at -1, the result
				// is 250, while in a non-Form container it is 0.
				bool isDockOnForm = this.toolbarsManager != null
												&& this.toolbarsManager.DockWithinContainer is Form;

				bool compatibilityEnforced = isDockOnForm && this.toolbarsManager.EnforceOffice2007Resolution;

				if (compatibilityEnforced)
					return OfficeAutoCollapseThresholdVertical;

				if (this.autoCollapseThresholdVertical != DefaultAutoCollapseThreshold)
					return this.autoCollapseThresholdVertical;

				return isDockOnForm ? OfficeAutoCollapseThresholdVertical : 0;
			}
		}
		#endregion //AutoCollapseThresholdVertical

		#region Caption

		/// <summary>
		/// The text that should be displayed in the ribbon's caption area. See the remarks section for a list of the tags that are supported within the caption. The caption can be overridden for individual tabs in RibbonTab.CaptionOverride. 
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property supports markup text which includes a few tags that allow formatting of the 
		/// caption such as making it bold or italic or doing highlighting etc... Below is the list of tags that are supported in the caption:
		/// </p>
		/// <p class="code"><B>&lt;b&gt;</B></p>
		/// <p class="body">
		/// Format text using the Bold effect. Terminate with the closing tag &lt;/b&gt;.
		/// </p>		
		/// <p class="code"><B>&lt;i&gt;</B></p>
		/// <p class="body">
		/// Format text using an italics font. Terminate with the closing tag &lt;/i&gt;.
		/// </p>		
		/// <p class="code"><B>&lt;u&gt;</B></p>
		/// <p class="body">
		/// Format text using an underline effect. Terminate with the closing tag &lt;/u&gt;.
		/// </p>		
		/// <p class="code"><B>&lt;s&gt;</B></p>
		/// <p class="body">
		/// Format text using a strikethrough effect. Terminate with the closing tag &lt;/s&gt;.
		/// </p>		
		/// <p class="code"><B>&lt;br&gt;</B></p>
		/// <p class="body">
		/// Forces a line break at the position of the tag. Do not include a closing tag since one is not needed.
		/// </p>
		/// <p class="code"><B>&lt;clr=#RRGGBB&gt;</B></p>
		/// <p class="body">
		/// Specify a color for the text where #RRGGBB represents an RGB value. Terminate with the closing tag &lt;/clr&gt;.
		/// </p>
		/// <p class="code"><B>&lt;clr=KnownColor&gt;</B></p>
		/// <p class="body">
		/// Specify a color for the text where KnownColor is a Windows or custom color value. For example: &lt;clr=Red&gt;. Terminate with the closing tag &lt;/clr&gt;.
		/// </p>
		/// <p class="code"><B>&lt;fnt=FontName, FontSize, [B][I][S][U]&gt;</B></p>
		/// <p class="body">
		/// Specify a font to use for the text where FontName is a font name, and FontSize is a numeric value, and [B][I][S][U] are optional tags to specify, Bold, Italic, Strikethrough and Underline formatting, respectively (in any combination). For example, &lt;fnt=Arial, 9, BIU&gt;. Terminate with the closing tag &lt;/fnt&gt;.
		/// </p>
		/// <p class="code"><B>&lt;brd&gt;</B></p>
		/// <p class="body">
		/// This tag is used to specify a border to be drawn around the formatted text. The border will be drawn using the ForeColor.  Terminate with the closing tag &lt;/brd&gt;.
		/// </p>
		/// <p class="code"><B>&lt;img size=ImageWidthxImageHeight&gt;</B></p>
		/// <p class="body">
		/// Replaces the tag with an image. The image settings will be taken from the ImageSettings.  
		/// For example, if you set the ImageKey on the ImageSettings to 'Infragistics', your image must be 
		/// contained in the ImageList provided on the ImageSettings as well, and have the key 'Infragistics'.
		/// You may omit the size parameter, which will tell the textarea to automatically determine the size 
		/// using the MaxWidth and MaxHeight, then resizing the image proportionally if needed.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_Ribbon_P_Caption")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(null)]
		[Editor( "Infragistics.Win.FormattedLinkLabel.Design.FormattedTextUITypeEditor, " + AssemblyRef.Win_Design, typeof( System.Drawing.Design.UITypeEditor ) )]

		public string Caption
		{
			get { return this.caption; }
			set
			{
				if ( value != this.caption )
				{
					this.caption = value;

					// The parsed caption is cached in the metrics, so they are marked dirty before
					// listeners are told, so that they are not left with stale text.
					this.Metrics.Dirty( RibbonMetricsFlags.RibbonCaptionChanged );

					this.NotifyPropChange(PropertyIds.Caption);
				}
			}
		}
		#endregion //Caption

		#region CaptionInactive

		/// <summary>
		/// The text that should be displayed in the ribbon's caption area when it is inactive. See the remarks section for a list of the tags that are supported within the caption. The caption can be overridden for individual tabs in RibbonTab.CaptionOverride. 
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property supports markup text which includes a few tags that allow formatting of the 
		/// caption such as making it bold or italic or doing highlighting etc... Below is the list of tags that are supported in the caption:
		/// </p>
		/// <p class="code"><B>&lt;b&gt;</B></p>
		/// <p class="body">
		/// Format text using the Bold effect. Terminate with the closing tag &lt;/b&gt;.
		/// </p>		
		/// <p class="code"><B>&lt;i&gt;</B></p>
		/// <p class="body">
		/// Format text using an italics font. Terminate with the closing tag &lt;/i&gt;.
		/// </p>		
		/// <p class="code"><B>&lt;u&gt;</B></p>
		/// <p class="body">
		/// Format text using an underline effect. Terminate with the closing tag &lt;/u&gt;.
		/// </p>		
		/// <p class="code"><B>&lt;s&gt;</B></p>
		/// <p class="body">
		/// Format text using a strikethrough effect. Terminate with the closing tag &lt;/s&gt;.
		/// </p>		
		/// <p class="code"><B>&lt;br&gt;</B></p>
		/// <p class="body">
		/// Forces a line break at the position of the tag. Do not include a closing tag since one is not needed.
		/// </p>
		/// <p class="code"><B>&lt;clr=#RRGGBB&gt;</B></p>
		/// <p class="body">
		/// Specify a color for the text where #RRGGBB represents an RGB value. Terminate with the closing tag &lt;/clr&gt;.
		/// </p>
		/// <p class="code"><B>&lt;clr=KnownColor&gt;</B></p>
		/// <p class="body">
		/// Specify a color for the text where KnownColor is a Windows or custom color value. For example: &lt;clr=Red&gt;. Terminate with the closing tag &lt;/clr&gt;.
		/// </p>
		/// <p class="code"><B>&lt;fnt=FontName, FontSize, [B][I][S][U]&gt;</B></p>
		/// <p class="body">
		/// Specify a font to use for the text where FontName is a font name, and FontSize is a numeric value, and [B][I][S][U] are optional tags to specify, Bold, Italic, Strikethrough and Underline formatting, respectively (in any combination). For example, &lt;fnt=Arial, 9, BIU&gt;. Terminate with the closing tag &lt;/fnt&gt;.
		/// </p>
		/// <p class="code"><B>&lt;brd&gt;</B></p>
		/// <p class="body">
		/// This tag is used to specify a border to be drawn around the formatted text. The border will be drawn using the ForeColor.  Terminate with the closing tag &lt;/brd&gt;.
		/// </p>
		/// <p class="code"><B>&lt;img size=ImageWidthxImageHeight&gt;</B></p>
		/// <p class="body">
		/// Replaces the tag with an image. The image settings will be taken from the ImageSettings.  
		/// For example, if you set the ImageKey on the ImageSettings to 'Infragistics', your image must be 
		/// contained in the ImageList provided on the ImageSettings as well, and have the key 'Infragistics'.
		/// You may omit the size parameter, which will tell the textarea to automatically determine the size 
		/// using the MaxWidth and MaxHeight, then resizing the image proportionally if needed.
		/// </p>
		/// </remarks>		
		[LocalizedDescription("LD_Ribbon_P_CaptionInactive")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(null)]
		[Editor( "Infragistics.Win.FormattedLinkLabel.Design.FormattedTextUITypeEditor, " + AssemblyRef.Win_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		public string CaptionInactive
		{
			get { return this.captionInactive; }
			set
			{
				if (value != this.captionInactive)
				{
					this.captionInactive = value;

					// Shares the caption flag because both parsed captions are held in the
					// metrics.
					this.Metrics.Dirty( RibbonMetricsFlags.RibbonCaptionChanged );

					this.NotifyPropChange(PropertyIds.CaptionInactive);
				}
			}
		}

		/// <summary>
		/// Resolves the caption shown while the form is active. The active caption comes first,
		/// then the inactive caption, then the caption taken from the container the ribbon docks
		/// in. For example, with Caption null and CaptionInactive "Report", the active caption is
		/// "Report".
		/// </summary>
		internal string CaptionActiveResolved
		{
			get
			{
				string text = caption;

				if ( null == text )
					text = this.captionInactive;

				if ( null == text )
					text = this.DockWithinContainerCaption;

				return text;
			}
		}

		/// <summary>
		/// Mirrors CaptionActiveResolved with the order of the first two swapped, so either caption
		/// can stand in for the other when only one is set.
		/// </summary>
		internal string CaptionInactiveResolved
		{
			get
			{
				string text = this.captionInactive;

				if ( null == text )
					text = this.caption;

				if ( null == text )
					text = this.DockWithinContainerCaption;

				return text;
			}
		}

		/// <summary>
		/// Falls back to string.Empty when there is no toolbars manager or container, so the
		/// resolved captions only return null if this getter does.
		/// </summary>
		internal string DockWithinContainerCaption
		{
			get
			{
				string text = string.Empty;

				if ( null != this.toolbarsManager && null != this.toolbarsManager.DockWithinContainer )
				{
					Form form = this.toolbarsManager.DockWithinContainer as Form;

					// At design time on a non-standard form display style, the text is read
					// through TypeDescriptor instead of from the Text property directly, so the
					// value the designer shows for the property is the one used.
					if ( this.toolbarsManager.IsDesignMode && null != form && this.toolbarsManager.FormDisplayStyle != FormDisplayStyle.Standard )
					{
						PropertyDescriptor textProperty = TypeDescriptor.GetProperties( this.toolbarsManager.DockWithinContainer )["Text"];

						if ( null != textProperty )
							text = textProperty.GetValue( this.toolbarsManager.DockWithinContainer ) as string;
					}
					else if ( this.toolbarsManager.IsFormRounded && null != form )
					{
						if ( !form.IsMdiChild || form.WindowState != FormWindowState.Maximized )
							text = this.toolbarsManager.DockWithinContainer.Text;
					}
				}

				// Every read records the text it returned, including the empty string when no
				// branch applies.
				this.lastDockWithinContainerText = text;

				return text;
			}
		}

		/// <summary>
		/// Picks the parsed caption that matches how the caption is being drawn, active or
		/// inactive.
		/// </summary>
		internal ParsedFormattedTextValue CurrentCaptionValue
		{
			get
			{
				if ( !this.DrawCaptionAsActive )
					return this.Metrics.ParsedRibbonCaptionInactive;

				return this.Metrics.ParsedRibbonCaption;
			}
		}
		#endregion //CaptionInactive

		#region CaptionAreaAppearance

		/// <summary>
		/// Determines the appearance properties of the caption area.
		/// </summary>
		/// <value>
		/// <p class="body">
		/// The <b>CaptionAreaAppearance</b> property contains an <see cref="AppearanceBase"/> instance that defines
		/// the settings used to render the caption area.
		/// </p>
		/// <p class="body">
		/// Note that this property works the same as the <see cref="UltraToolbarsManager.DockAreaAppearance"/> except
		/// the ribbon obtains the overall appearance first using the appearance properties of the control on which
		/// it is docked and then applies the appearance from this property to get the effective appearance for
		/// the caption area.
		/// </p>
		/// </value>
		/// <remarks>
		/// <seealso cref="HasCaptionAreaAppearance"/>
		/// <seealso cref="ResetCaptionAreaAppearance"/>
		/// </remarks>
		[LocalizedDescription("LD_Ribbon_P_CaptionAreaAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase CaptionAreaAppearance
		{
			// Index 2 in the appearance manager belongs to the caption area. Every member in this
			// region must use the same index.
			get { return this.AppearanceManager.GetAppearance( 2 ); }
			set { this.AppearanceManager.SetAppearance( 2, value ); }
		}

		/// <summary>
		/// Returns true if a value has been assigned to the <see cref="CaptionAreaAppearance"/> property.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasCaptionAreaAppearance
		{
			get
			{
				return this.AppearanceManager.HasAppearance( 2 );
			}
		}

		/// <summary>
		/// Indicates whether the <see cref="CaptionAreaAppearance"/> property should be persisted. Returns true if the property has been set.
		/// </summary>
		/// <remarks>
		/// This method is intended for use by designers.
		/// </remarks>
		protected bool ShouldSerializeCaptionAreaAppearance()
		{
			return this.AppearanceManager.ShouldSerializeAppearance( 2 );
		}

		/// <summary>
		/// Resets the <see cref="CaptionAreaAppearance"/> to its default value.
		/// </summary>
		/// <remarks>
		/// This method is intended for use by designers.
		/// </remarks>
		public void ResetCaptionAreaAppearance()
		{
			this.AppearanceManager.ResetAppearance( 2 );
		}
		#endregion //CaptionAreaAppearance

		#region CaptionAreaActiveAppearance

		/// <summary>
		/// Determines the appearance properties of the caption area when the form on which the ribbon is docked is active.
		/// </summary>
		/// <value>
		/// <p class="body">
		/// The <b>CaptionAreaActiveAppearance</b> property contains an <see cref="AppearanceBase"/> instance that defines
		/// the settings used to render the caption area if the form is active.
		/// </p>
		/// </value>
		/// <remarks>
		/// <seealso cref="HasCaptionAreaActiveAppearance"/>
		/// <seealso cref="ResetCaptionAreaActiveAppearance"/>
		/// </remarks>
		[LocalizedDescription("LD_Ribbon_P_CaptionAreaActiveAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase CaptionAreaActiveAppearance
		{
			// Index 3 belongs to the active caption area and must not collide with index 2.
			get { return this.AppearanceManager.GetAppearance( 3 ); }
			set { this.AppearanceManager.SetAppearance( 3, value ); }
		}

		/// <summary>
		/// Returns true if a value has been assigned to the <see cref="CaptionAreaActiveAppearance"/> property.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasCaptionAreaActiveAppearance
		{
			get
			{
				return this.AppearanceManager.HasAppearance( 3 );
			}
		}

		/// <summary>
		/// Indicates whether the <see cref="CaptionAreaActiveAppearance"/> property should be persisted. Returns true if the property has been set.
		/// </summary>
		/// <remarks>
		/// This method is intended for use by designers.
		/// </remarks>
		protected bool ShouldSerializeCaptionAreaActiveAppearance()
		{
			return this.AppearanceManager.ShouldSerializeAppearance( 3 );
		}

		/// <summary>
		/// Resets the <see cref="CaptionAreaActiveAppearance"/> to its default value.
		/// </summary>
		/// <remarks>
		/// This method is intended for use by designers.
		/// </remarks>
		public void ResetCaptionAreaActiveAppearance()
		{
			this.AppearanceManager.ResetAppearance( 3 );
		}
		#endregion //CaptionAreaActiveAppearance

		#region ContextualTabGroups

		/// <summary>
		/// A collection of the contextual tab groups that are associated with this ribbon.
		/// </summary>
		/// <value>
		/// <p class="body">
		/// Returns an instance of a <see cref="ContextualTabGroupCollection"/>. A 
		/// <i>contextual tab group</i> is a collection of tabs that are associated with a specific 
		/// mode.
		/// </p>
		/// </value>
		/// <remarks>
		/// <seealso cref="ContextualTabGroupCollection"/>
		/// </remarks>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[LocalizedDescription("LD_Ribbon_P_ContextualTabGroups")]
		[LocalizedCategory("LC_Appearance")]
		public ContextualTabGroupCollection ContextualTabGroups
		{
			get
			{
				// Created on first read and hooked to the property-change handler, so changes
				// inside the collection reach this ribbon.
				if ( null == this.contextualTabGroups )
				{
					this.contextualTabGroups = new ContextualTabGroupCollection( this );
					this.contextualTabGroups.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
								
				return this.contextualTabGroups;
			}
		}

		/// <summary>
		/// Indicates whether the property should be persisted. Returns true if the property has been set.
		/// </summary>
		/// <remarks>
		/// This method is intended for use by designers.
		/// </remarks>
		public bool ShouldSerializeContextualTabGroups()
		{
			// An empty collection is not persisted, the same as one that was never created.
			return ( ( null != this.contextualTabGroups ) && ( this.contextualTabGroups.Count > 0 ) );
		}

		/// <summary>
		/// Resets the <see cref="ContextualTabGroups"/> object to its default value.
		/// </summary>
		public void ResetContextualTabGroups()
		{
			// Keep the inherited contextual tab groups in the designer.
			// 
			if (this.IsDesignMode && hasInheritedContextualTabGroups)
			{
				for (int i = this.contextualTabGroups.Count - 1; i >= 0 ; --i)
				{
					if (!this.contextualTabGroups[i].Inherited)
						this.contextualTabGroups.RemoveAt(i);
				}
			}
			else
			{
				// The collection may never have been created, and clearing is skipped then rather
				// than creating it.
				if ( null != this.contextualTabGroups )
					this.contextualTabGroups.Clear( );
			}
		}
		#endregion //ContextualTabGroups

		#region ApplicationMenu

		/// <summary>
		/// Object containing settings for the application menu button.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[LocalizedDescription("LD_Ribbon_P_ApplicationMenu")]
		[LocalizedCategory("LC_Behavior")]
		public ApplicationMenu ApplicationMenu
		{
			get
			{
				// lazy create application menu
				if ( null == this.applicationMenu )
				{
					this.applicationMenu = new ApplicationMenu( this );
					this.applicationMenu.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.applicationMenu;
			}
		}
		/// <summary>
		/// Returns true if this instance of ApplicationMenu should be serialized
		/// </summary>
		/// <returns>True if the property has been set</returns>
		public bool ShouldSerializeApplicationMenu()
		{
			// No menu was ever created, so there is nothing to persist.
			if ( !this.HasApplicationMenu )
				return false;

			return this.applicationMenu.ShouldSerialize();
		}
		/// <summary>
		/// Reset ApplicationMenu to default values
		/// </summary>
		public void ResetApplicationMenu()
		{
			// Reset does nothing when no menu exists instead of creating one just to reset it.
			if ( this.HasApplicationMenu )
				this.ApplicationMenu.Reset( );
		}
		internal bool HasApplicationMenu
		{
			get	{ return ( null != this.applicationMenu ); }
		}
		#endregion //ApplicationMenu

		#region ApplicationMenuButtonImage

		/// <summary>
		/// Image displayed on the application menu button
		/// </summary>
		[LocalizedDescription("LD_Ribbon_P_ApplicationMenuButtonImage")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue( null )]
		[Editor( typeof( Win.Design.ImageEditorEx ), typeof( System.Drawing.Design.UITypeEditor ) )]
		public System.Drawing.Image ApplicationMenuButtonImage
		{
			get
			{
				return this.applicationMenuButtonImage;
			}
			set
			{
				if ( value != this.applicationMenuButtonImage )
				{
					this.applicationMenuButtonImage = value;

					// The cached application menu button width depends on the image, so it is
					// cleared when the image changes.
					if (this.Metrics != null)
						this.Metrics.ResetCachedScenicApplicationMenuButtonWidth();

					this.NotifyPropChange( PropertyIds.ApplicationMenuButtonImage );
				}
			}
		}
		#endregion //ApplicationMenuButtonImage
	}

}
