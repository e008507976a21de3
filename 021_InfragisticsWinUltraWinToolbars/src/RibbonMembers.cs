/*
 * Members of the Ribbon. Sub objects (menus, tabs, group settings, appearances, badge settings)
 * are created on first read and subscribed to SubObjectPropChangeHandler at once, so their changes
 * reach the ribbon. Value properties raise NotifyPropChange only on a real change, and the
 * resolved properties map Default or disallowed settings to what is actually used. Reset,
 * ShouldSerialize and GetObjectData each test or restore the same per-setting defaults. After
 * deserialization, OnDeserialization re-subscribes the sub objects and restores back references,
 * and InitializeFrom attaches the manager. RibbonMetrics caches the parsed captions until Dirty
 * clears them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.AppStyling;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Notifications;

namespace Infragistics.Win.UltraWinToolbars
{
	public partial class Ribbon
	{
		#region RibbonMetrics

		/// <summary>The sizes and parsed captions the ribbon caches for its layout.</summary>
		internal class RibbonMetrics
		{
			/// <summary>
			/// The owning ribbon; its resolved caption text is read whenever a parsed caption is
			/// rebuilt.
			/// </summary>
			private readonly Ribbon ribbon;
			private ParsedFormattedTextValue parsedCaption;
			private ParsedFormattedTextValue parsedCaptionInactive;
			/// <summary>
			/// -1 means the width has not been measured;
			/// ResetCachedScenicApplicationMenuButtonWidth puts the field back to that state.
			/// </summary>
			private int scenicApplicationMenuButtonWidth = -1;

			internal RibbonMetrics(Ribbon ribbon)
			{
				this.ribbon = ribbon;
			}

			internal void Dirty(RibbonMetricsFlags flags)
			{
				// Only the caption-changed flag clears anything here. Both captions are dropped
				// together and reparsed on their next read.
				if ((flags & RibbonMetricsFlags.RibbonCaptionChanged) != 0)
				{
					this.parsedCaption = null;
					this.parsedCaptionInactive = null;
				}
			}

			internal int TabItemAreaElementHeight
			{
				// A fixed height that does not depend on style or font.
				get { return 24; }
			}

			internal void ResetCachedScenicApplicationMenuButtonWidth()
			{
				this.scenicApplicationMenuButtonWidth = -1;
			}

			internal ParsedFormattedTextValue ParsedRibbonCaption
			{
				get
				{
					// Parsed once from CaptionActiveResolved and reused. A caption change that is
					// not followed by Dirty with RibbonCaptionChanged keeps returning the old
					// parse.
					if (this.parsedCaption == null)
						this.parsedCaption = new ParsedFormattedTextValue(this.ribbon.CaptionActiveResolved);
					return this.parsedCaption;
				}
			}

			internal ParsedFormattedTextValue ParsedRibbonCaptionInactive
			{
				get
				{
					if (this.parsedCaptionInactive == null)
						this.parsedCaptionInactive = new ParsedFormattedTextValue(this.ribbon.CaptionInactiveResolved);
					return this.parsedCaptionInactive;
				}
			}
		}

		internal RibbonMetrics Metrics
		{
			get
			{
				// One metrics object per ribbon, created on first access.
				if (this.metrics == null)
					this.metrics = new RibbonMetrics(this);
				return this.metrics;
			}
		}

		#endregion RibbonMetrics

		#region RibbonAccessibleObject

		/// <summary>The accessible object of the ribbon.</summary>
		internal class RibbonAccessibleObject
		{
			private readonly AccessibleObject accessibleObject;

			internal RibbonAccessibleObject(Ribbon ribbon)
			{
				this.accessibleObject = new AccessibleObject();
				// The caption is copied once at construction, so later caption changes do not
				// reach this Name.
				this.accessibleObject.Name = ribbon.CaptionActiveResolved;
			}

			internal AccessibleObject AccessibleObject { get { return this.accessibleObject; } }
		}

		#endregion RibbonAccessibleObject

		#region Properties

		/// <summary>The toolbars manager the ribbon belongs to.</summary>
		[Browsable(false)]
		public UltraToolbarsManager ToolbarsManager
		{
			get { return this.toolbarsManager; }
		}

		/// <summary>Whether the ribbon is shown.</summary>
		[DefaultValue(DefaultVisible)]
		public bool Visible
		{
			get { return this.visible; }
			set
			{
				// Assigning the current value raises no notification; every value setter in this
				// region follows this pattern.
				if (value != this.visible)
				{
					this.visible = value;
					this.NotifyPropChange(PropertyIds.Visible);
				}
			}
		}

		/// <summary>The look of the ribbon, from the manager's style.</summary>
		internal RibbonStyle Style
		{
			get
			{
				// Without a manager the style counts as Default. Office2010 and Office2013 map
				// across, Windows8 maps to Scenic, and every other style, Default included, falls
				// through to Office2007.
				ToolbarStyle style = this.toolbarsManager == null ? ToolbarStyle.Default : this.toolbarsManager.Style;
				switch (style)
				{
					case ToolbarStyle.Office2010: return RibbonStyle.Office2010;
					case ToolbarStyle.Office2013: return RibbonStyle.Office2013;
					case ToolbarStyle.Windows8: return RibbonStyle.Scenic;
				}
				return RibbonStyle.Office2007;
			}
		}

		/// <summary>Which menu the file button drops down.</summary>
		[DefaultValue(FileMenuStyle.ApplicationMenu)]
		public FileMenuStyle FileMenuStyle
		{
			get { return this.fileMenuStyle; }
			set
			{
				if (value != this.fileMenuStyle)
				{
					this.fileMenuStyle = value;
					this.NotifyPropChange(PropertyIds.FileMenuStyle);
				}
			}
		}

		/// <summary>The file menu style used: the application menu for Default.</summary>
		internal FileMenuStyle FileMenuStyleResolved
		{
			// For example, Default resolves to ApplicationMenu, while ApplicationMenu2010 is
			// returned unchanged.
			get { return this.fileMenuStyle == FileMenuStyle.Default ? FileMenuStyle.ApplicationMenu : this.fileMenuStyle; }
		}

		/// <summary>The backstage menu.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ApplicationMenu2010 ApplicationMenu2010
		{
			get
			{
				if (this.applicationMenu2010 == null)
				{
					// The menu is given this ribbon as its owner. OnDeserialization later sets the
					// same back reference and subscription for a deserialized menu.
					this.applicationMenu2010 = new ApplicationMenu2010(this);
					this.applicationMenu2010.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.applicationMenu2010;
			}
		}

		/// <summary>The toolbar in the ribbon's caption.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public QuickAccessToolbar QuickAccessToolbar
		{
			get
			{
				if (this.quickAccessToolbar == null)
				{
					// Unlike the backstage menu, the toolbar is created without a reference to the
					// ribbon.
					this.quickAccessToolbar = new QuickAccessToolbar();
					this.quickAccessToolbar.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.quickAccessToolbar;
			}
		}

		/// <summary>The tabs.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RibbonTabCollection Tabs
		{
			get
			{
				if (this.tabs == null)
				{
					// Reading Tabs creates an empty collection. ShouldSerialize and GetObjectData
					// test Count, so a created but empty collection still counts as default.
					this.tabs = new RibbonTabCollection();
					this.tabs.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.tabs;
			}
		}

		/// <summary>The settings of all groups.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RibbonGroupSettings GroupSettings
		{
			get
			{
				if (this.groupSettings == null)
				{
					this.groupSettings = new RibbonGroupSettings();
					this.groupSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.groupSettings;
			}
		}

		/// <summary>The border drawn around the groups.</summary>
		[DefaultValue(UIElementBorderStyle.None)]
		public UIElementBorderStyle GroupBorderStyle
		{
			get { return this.groupBorderStyle; }
			set
			{
				if (value != this.groupBorderStyle)
				{
					this.groupBorderStyle = value;
					this.NotifyPropChange(PropertyIds.GroupBorderStyle);
				}
			}
		}

		/// <summary>What the ribbon shows.</summary>
		[DefaultValue(RibbonDisplayMode.TabsAndPanels)]
		public RibbonDisplayMode DisplayMode
		{
			get { return this.displayMode; }
			set
			{
				if (value != this.displayMode)
				{
					this.displayMode = value;
					this.NotifyPropChange(PropertyIds.DisplayMode);
				}
			}
		}

		/// <summary>The display mode used: auto hide only where it is allowed.</summary>
		internal RibbonDisplayMode DisplayModeResolved
		{
			// For example, AutoHide with allowAutoHide False resolves to TabsAndPanels, while
			// AutoHide with Default or True stays AutoHide. All other modes pass through
			// unchanged.
			get { return this.displayMode == RibbonDisplayMode.AutoHide && this.allowAutoHide == DefaultableBoolean.False ? RibbonDisplayMode.TabsAndPanels : this.displayMode; }
		}

		internal bool IsAutoHidePopupOpen
		{
			get { return false; }
		}

		internal RibbonAutoHideMenuAgent AutoHideMenuAgent
		{
			get
			{
				if (this.autoHideMenuAgent == null)
					this.autoHideMenuAgent = new RibbonAutoHideMenuAgent();
				return this.autoHideMenuAgent;
			}
		}

		/// <summary>The control the ribbon is drawn in: the manager's container.</summary>
		internal Control RibbonContainer
		{
			// Null without a manager; VerifyAutoCollapseState then returns early and does nothing.
			get { return this.toolbarsManager == null ? null : this.toolbarsManager.DockWithinContainer; }
		}

		internal bool IsDesignMode
		{
			get { return this.toolbarsManager != null && this.toolbarsManager.IsDesignMode; }
		}

		/// <summary>The caption is drawn active while the form it is on is the active one.</summary>
		internal bool DrawCaptionAsActive
		{
			get
			{
				Form form = this.RibbonContainer as Form;
				// A container that is not a Form, or no container at all, always draws the caption
				// active. Form.ActiveForm is null while the application is inactive, so a caption
				// on a form then draws inactive.
				return form == null || Form.ActiveForm == form;
			}
		}

		/// <summary>The ribbon's appearances (slots 2 and 3 are the caption area's).</summary>
		internal AppearancesManager AppearanceManager
		{
			get
			{
				if (this.appearances == null)
				{
					// Slots 0 and 1 both report as Appearances, slot 2 as CaptionAreaAppearance
					// and slot 3 as CaptionAreaActiveAppearance. Reset loops over exactly these
					// four indices, so the two must stay in step.
					this.appearances = new AppearancesManager(new Enum[] { PropertyIds.Appearances, PropertyIds.Appearances, PropertyIds.CaptionAreaAppearance, PropertyIds.CaptionAreaActiveAppearance });
					this.appearances.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.appearances;
			}
		}

		/// <summary>The notification badge of the ribbon, which its tools' badges inherit.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ToolNotificationBadgeSettings NotificationBadgeSettings
		{
			get
			{
				if (this.notificationBadgeSettings == null)
				{
					// HasNotificationBadgeSettings tests the field directly, so checking for badge
					// settings never creates them.
					this.notificationBadgeSettings = new ToolNotificationBadgeSettings();
					this.notificationBadgeSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.notificationBadgeSettings;
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>Collapses the ribbon once its container is narrower or lower than the thresholds.</summary>
		internal void VerifyAutoCollapseState()
		{
			Control container = this.RibbonContainer;
			if (container == null)
				return;
			// Either dimension below its threshold hides the ribbon. For example, with resolved
			// thresholds of 300 wide and 200 high, a 250×400 container hides because of its width.
			bool hide = container.Width < this.AutoCollapseThresholdHorizontalResolved || container.Height < this.AutoCollapseThresholdVerticalResolved;
			// Notification fires only on a transition between shown and hidden; the field
			// remembers the last state, so repeated resizes within one state raise nothing.
			if (hide != this.wasHiddenOnLastContainerExtentChange)
			{
				this.wasHiddenOnLastContainerExtentChange = hide;
				this.NotifyPropChange(PropertyIds.Visible);
			}
		}

		internal void SetItemWithFocus(RibbonItem item)
		{
			this.itemWithFocus = item;
		}

		private void CreateCaptionButtonsAppearancesHolderArray(int count)
		{
			// Allocates an array of empty slots, which GetCaptionButtonsAppearances fills on
			// demand.
			this.captionButtonsAppearancesHolder = new CaptionButtonsAppearances[count];
		}

		private CaptionButtonsAppearances GetCaptionButtonsAppearances(int index)
		{
			if (this.captionButtonsAppearancesHolder == null)
				this.CreateCaptionButtonsAppearancesHolderArray(CAPTIONBUTTONSAPPEARANCES_PROPERTY_COUNT);
			// Each slot is created and subscribed only once. The index must be below
			// CAPTIONBUTTONSAPPEARANCES_PROPERTY_COUNT, or the array access throws
			// IndexOutOfRangeException.
			if (this.captionButtonsAppearancesHolder[index] == null)
			{
				this.captionButtonsAppearancesHolder[index] = new CaptionButtonsAppearances();
				this.captionButtonsAppearancesHolder[index].SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
			return this.captionButtonsAppearancesHolder[index];
		}

		private bool GetHasCaptionButtonsAppearances(int index)
		{
			// Tests for existence without creating anything, so the serialize and reset checks
			// never allocate.
			return this.captionButtonsAppearancesHolder != null && this.captionButtonsAppearancesHolder[index] != null;
		}

		private bool GetShouldSerializeCaptionButtonsAppearances(int index)
		{
			return this.GetHasCaptionButtonsAppearances(index) && this.captionButtonsAppearancesHolder[index].ShouldSerialize();
		}

		private void ResetCaptionButtonsAppearances(int index)
		{
			if (this.GetHasCaptionButtonsAppearances(index))
				this.captionButtonsAppearancesHolder[index].Reset();
		}

		/// <summary>
		/// The built-in look of the caption buttons: text in the control text color, and in the final
		/// phase a close button that is hot tracked or pressed turns red.
		/// </summary>
		internal void ResolveCaptionButtonAppearancePhaseDefaults(ref ResolveCaptionButtonAppearancePhaseInfo phaseInfo, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// Only the final phase fills in defaults; the other phases leave appearance and
			// requestedProps unchanged.
			if (phaseInfo.Phase == CaptionButtonAppearanceResolutionPhase.Final)
				CaptionButtonsAppearances.ResolveDefaults(phaseInfo.MenuId, phaseInfo.DrawAsActive, phaseInfo.DrawAsPressed, SystemColors.ControlText, ref appearance, ref requestedProps);
		}

		/// <summary>Puts every setting back to its default.</summary>
		public void Reset()
		{
			// Settings with a property setter go through it, so a value that actually changes
			// raises a notification. The fields assigned directly further down (key tip texts, tab
			// display style, multi-monitor behavior, allowAutoHide) do not.
			this.ResetAccessibleDescription();
			this.AutoCollapseThresholdHorizontal = DefaultAutoCollapseThreshold;
			this.AutoCollapseThresholdVertical = DefaultAutoCollapseThreshold;
			this.Caption = DefaultCaption;
			this.CaptionInactive = DefaultCaption;
			this.Visible = DefaultVisible;
			this.ResetApplicationMenu();
			// Sub objects that exist are reset in place and keep their subscriptions; ones never
			// created stay null. Tabs are emptied rather than reset.
			if (this.applicationMenu2010 != null)
				this.applicationMenu2010.Reset();
			this.ApplicationMenuButtonImage = null;
			this.ResetContextualTabGroups();
			if (this.tabs != null)
				this.tabs.Clear();
			if (this.groupSettings != null)
				this.groupSettings.Reset();
			if (this.quickAccessToolbar != null)
				this.quickAccessToolbar.Reset();
			this.GroupBorderStyle = UIElementBorderStyle.None;
			this.FileMenuStyle = FileMenuStyle.ApplicationMenu;
			this.DisplayMode = RibbonDisplayMode.TabsAndPanels;
			this.reservedKeyTipToolTipText = DefaultReservedKeyTipToolTipText;
			this.reservedKeyTipToolTipTitle = DefaultReservedKeyTipToolTipTitle;
			this.reserveMenuBarKeyTips = DefaultReserveMenuBarKeyTips;
			this.tabItemAreaDisplayStyle = DefaultTabItemAreaDisplayStyle;
			this.multiMonitorDropDownBehavior = MultiMonitorDropDownBehavior.Default;
			this.allowAutoHide = DefaultableBoolean.Default;
			if (this.appearances != null)
				for (int i = 0; i < 4; i++)
					this.appearances.ResetAppearance(i);
			this.ResetCaptionButtonsAppearances();
			this.ResetDefaultCaptionButtonsAppearances();
			this.ResetMaximizedMdiChildFormCaptionButtonsAppearances();
			// Badge settings are dropped instead of reset, so the next read creates a fresh,
			// subscribed instance.
			this.notificationBadgeSettings = null;
			this.ResetTag();
		}

		/// <summary>True when any setting differs from its default.</summary>
		public bool ShouldSerialize()
		{
			// Evaluation stops at the first non-default setting. Sub objects count only when they
			// exist and report their own non-default state.
			return this.ShouldSerializeAccessibleDescription() || this.caption != DefaultCaption || this.captionInactive != DefaultCaption
				|| this.visible != DefaultVisible || this.autoCollapseThresholdHorizontal != DefaultAutoCollapseThreshold
				|| this.autoCollapseThresholdVertical != DefaultAutoCollapseThreshold || this.ShouldSerializeApplicationMenu()
				|| this.ShouldSerializeContextualTabGroups() || (this.tabs != null && this.tabs.Count > 0)
				|| this.groupBorderStyle != UIElementBorderStyle.None || this.fileMenuStyle != FileMenuStyle.ApplicationMenu
				|| this.displayMode != RibbonDisplayMode.TabsAndPanels || this.ShouldSerializeCaptionButtonsAppearances()
				|| this.ShouldSerializeDefaultCaptionButtonsAppearances() || this.ShouldSerializeMaximizedMdiChildFormCaptionButtonsAppearances()
				|| (this.notificationBadgeSettings != null && this.notificationBadgeSettings.ShouldSerialize()) || this.ShouldSerializeTag();
		}

		/// <summary>Writes what the deserialization constructor reads: each setting that is not its default.</summary>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Each entry is written only when it differs from its default. The names are the keys
			// that deserialization reads back, so they must stay in step with it.
			if (this.ShouldSerializeAccessibleDescription())
				Utils.SerializeProperty(info, "AccessibleDescription", this.accessibleDescription);
			// Appearances are written whenever the manager exists, even if every slot holds
			// defaults.
			if (this.appearances != null)
				Utils.SerializeProperty(info, "Appearances", this.appearances);
			if (this.autoCollapseThresholdHorizontal != DefaultAutoCollapseThreshold)
				Utils.SerializeProperty(info, "AutoCollapseThresholdHorizontal", this.autoCollapseThresholdHorizontal);
			if (this.autoCollapseThresholdVertical != DefaultAutoCollapseThreshold)
				Utils.SerializeProperty(info, "AutoCollapseThresholdVertical", this.autoCollapseThresholdVertical);
			if (this.caption != DefaultCaption)
				Utils.SerializeProperty(info, "Caption", this.caption);
			if (this.captionInactive != DefaultCaption)
				Utils.SerializeProperty(info, "CaptionInactive", this.captionInactive);
			if (this.ShouldSerializeContextualTabGroups())
				Utils.SerializeProperty(info, "ContextualTabGroups", this.contextualTabGroups);
			if (this.ShouldSerializeApplicationMenu())
				Utils.SerializeProperty(info, "ApplicationMenu", this.applicationMenu);
			if (this.applicationMenu2010 != null && this.applicationMenu2010.ShouldSerialize())
				Utils.SerializeProperty(info, "ApplicationMenu2010", this.applicationMenu2010);
			if (this.applicationMenuButtonImage != null)
				Utils.SerializeProperty(info, "ApplicationMenuButtonImage", this.applicationMenuButtonImage);
			if (this.groupBorderStyle != UIElementBorderStyle.None)
				Utils.SerializeProperty(info, "GroupBorderStyle", this.groupBorderStyle);
			if (this.groupSettings != null && this.groupSettings.ShouldSerialize())
				Utils.SerializeProperty(info, "GroupSettings", this.groupSettings);
			if (this.quickAccessToolbar != null && this.quickAccessToolbar.ShouldSerialize())
				Utils.SerializeProperty(info, "QuickAccessToolbar", this.quickAccessToolbar);
			if (this.reservedKeyTipToolTipText != DefaultReservedKeyTipToolTipText)
				Utils.SerializeProperty(info, "ReservedKeyTipToolTipText", this.reservedKeyTipToolTipText);
			if (this.reservedKeyTipToolTipTitle != DefaultReservedKeyTipToolTipTitle)
				Utils.SerializeProperty(info, "ReservedKeyTipToolTipTitle", this.reservedKeyTipToolTipTitle);
			if (this.reserveMenuBarKeyTips != DefaultReserveMenuBarKeyTips)
				Utils.SerializeProperty(info, "ReserveMenuBarKeyTips", this.reserveMenuBarKeyTips);
			if (this.tabs != null && this.tabs.Count > 0)
				Utils.SerializeProperty(info, "Tabs", this.tabs);
			if (this.fileMenuStyle != FileMenuStyle.ApplicationMenu)
				Utils.SerializeProperty(info, "FileMenuStyle", this.fileMenuStyle);
			if (this.fileMenuButtonCaption != null)
				Utils.SerializeProperty(info, "FileMenuButtonCaption", this.fileMenuButtonCaption);
			// Stored only when false, since true is the default.
			if (!this.fileMenuButtonCaptionVisible)
				Utils.SerializeProperty(info, "FileMenuButtonCaptionVisible", this.fileMenuButtonCaptionVisible);
			if (this.nonAutogenerateMergeTabKeys != null)
				Utils.SerializeObjectProperty(info, "NonAutogenerateMergeTabKeys", this.nonAutogenerateMergeTabKeys);
			if (this.allowAutoHide != DefaultableBoolean.Default)
				Utils.SerializeProperty(info, "AllowAutoHide", this.allowAutoHide);
			if (this.displayMode != RibbonDisplayMode.TabsAndPanels)
				Utils.SerializeProperty(info, "DisplayMode", this.displayMode);
			if (this.tabItemAreaDisplayStyle != DefaultTabItemAreaDisplayStyle)
				Utils.SerializeProperty(info, "TabItemAreaDisplayStyle", this.tabItemAreaDisplayStyle);
			this.SerializeTag(info);
			if (this.notificationBadgeSettings != null && this.notificationBadgeSettings.ShouldSerialize())
				Utils.SerializeProperty(info, "NotificationBadgeSettings", this.notificationBadgeSettings);
			if (this.ShouldSerializeCaptionButtonsAppearances())
				Utils.SerializeProperty(info, "CaptionButtonsAppearances", this.CaptionButtonsAppearances);
			if (this.ShouldSerializeDefaultCaptionButtonsAppearances())
				Utils.SerializeProperty(info, "DefaultCaptionButtonsAppearances", this.DefaultCaptionButtonsAppearances);
			if (this.ShouldSerializeMaximizedMdiChildFormCaptionButtonsAppearances())
				Utils.SerializeProperty(info, "MaximizedMdiChildFormCaptionButtonsAppearances", this.MaximizedMdiChildFormCaptionButtonsAppearances);
			if (this.multiMonitorDropDownBehavior != MultiMonitorDropDownBehavior.Default)
				Utils.SerializeProperty(info, "MultiMonitorDropDownBehavior", this.multiMonitorDropDownBehavior);
		}

		/// <summary>Hooks the deserialized sub objects, so their changes reach the ribbon.</summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// Null entries are the sub objects that were never created or deserialized, and they
			// are skipped.
			SubObjectBase[] subObjects = { this.contextualTabGroups, this.applicationMenu, this.applicationMenu2010, this.quickAccessToolbar, this.groupSettings, this.tabs, this.appearances };
			foreach (SubObjectBase subObject in subObjects)
				if (subObject != null)
					subObject.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			// Both application menus get back the owner reference that the ApplicationMenu2010
			// getter gives a newly created menu.
			if (this.applicationMenu != null)
				this.applicationMenu.ribbon = this;
			if (this.applicationMenu2010 != null)
				this.applicationMenu2010.ribbon = this;
			if (this.captionButtonsAppearancesHolder != null)
				foreach (CaptionButtonsAppearances cba in this.captionButtonsAppearancesHolder)
					if (cba != null)
						cba.SubObjectPropChanged += this.SubObjectPropChangeHandler;
		}

		/// <summary>Attaches a deserialized ribbon to its manager.</summary>
		internal void InitializeFrom(UltraToolbarsManager manager)
		{
			// Style, RibbonContainer and IsDesignMode all read the manager, so they return their
			// no-manager values until this has run.
			this.toolbarsManager = manager;
		}

		private void OnSelectedTabItemChanging(object sender, CancelEventArgs e)
		{
		}

		private void OnSelectedTabItemChanged(object sender, EventArgs e)
		{
		}

		private void OnTabScrolling(object sender, UltraWinTabs.TabScrollingEventArgs e)
		{
		}

		private void OnTabScrolled(object sender, UltraWinTabs.TabScrolledEventArgs e)
		{
		}

		private void OnTabItemMoving(object sender, CancelEventArgs e)
		{
		}

		#endregion Methods

		#region IKeyTipContainer

		void IKeyTipContainer.Deactivate()
		{
			// Only the application menu is closed, and only if it has been created.
			if (this.applicationMenu != null)
				this.applicationMenu.CloseDropDown();
		}

		/// <summary>The application menu of the file menu style in use shows a key tip.</summary>
		IKeyTipProvider[] IKeyTipContainer.GetKeyTipProviders()
		{
			List<IKeyTipProvider> providers = new List<IKeyTipProvider>();
			// At most one provider is returned, and other file menu styles return none. Reading
			// ApplicationMenu2010 here creates that menu if it does not exist yet.
			if (this.FileMenuStyleResolved == FileMenuStyle.ApplicationMenu)
				providers.Add(this.ApplicationMenu);
			else if (this.FileMenuStyleResolved == FileMenuStyle.ApplicationMenu2010)
				providers.Add(this.ApplicationMenu2010);
			return providers.ToArray();
		}

		bool IKeyTipContainer.ReuseParentKeyTips
		{
			get { return false; }
		}

		#endregion IKeyTipContainer

		#region INotificationBadgeSettingsOwner

		bool INotificationBadgeSettingsOwner.HasNotificationBadgeSettings
		{
			// Tests the field, so asking whether settings exist does not create them.
			get { return this.notificationBadgeSettings != null; }
		}

		NotificationBadgeSettings INotificationBadgeSettingsOwner.NotificationBadgeSettings
		{
			get { return this.NotificationBadgeSettings; }
		}

		INotificationBadgeSettingsOwner INotificationBadgeSettingsOwner.Parent
		{
			// No parent: the ribbon is the top of the badge settings chain that its tools inherit
			// from.
			get { return null; }
		}

		#endregion INotificationBadgeSettingsOwner
	}
}
