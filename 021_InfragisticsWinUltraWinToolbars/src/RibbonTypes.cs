using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Notifications;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>Ids of the toolbars' properties, as their change notifications name them.</summary>
	public enum PropertyIds
	{
		AccessibleDescription, AllowAutoHide, ApplicationMenu, ApplicationMenu2010, ApplicationMenuButtonImage, Appearances,
		AutoCollapseThresholdHorizontal, AutoCollapseThresholdVertical, Caption, CaptionAreaActiveAppearance, CaptionAreaAppearance,
		CaptionButtonsAppearances, ContextualTabGroups, DisplayMode, FileMenuButtonCaption, FileMenuButtonCaptionVisible, FileMenuStyle,
		GroupBorderStyle, GroupSettings, KeyTip, MultiMonitorDropDownBehavior, NotificationBadgeSettings, QuickAccessToolbar,
		ReservedKeyTipToolTipText, ReservedKeyTipToolTipTitle, ReserveMenuBarKeyTips, SelectedTab, TabItemAreaDisplayStyle,
		TabItemToolbar, Tabs, TabSettings, CaptionInactive, ToolTipText, ToolTipTextFormatted, ToolTipTitle, Visible,
	}

	/// <summary>Which menu the ribbon's file button drops down.</summary>
	public enum FileMenuStyle { Default, None, ApplicationMenu, ApplicationMenu2010 }

	/// <summary>What the ribbon shows: tabs and their groups, only the tabs, or nothing until it pops up.</summary>
	public enum RibbonDisplayMode { TabsAndPanels, TabsOnly, AutoHide }

	/// <summary>Whether the ribbon's tab item area is shown.</summary>
	public enum TabItemAreaDisplayStyle { Visible, Hidden, AutoHide }

	/// <summary>The direction of the next item in the ribbon's layout.</summary>
	public enum RibbonLayoutItemDirection { Left, Right, Up, Down }

	/// <summary>Where a drop down that spans monitors opens.</summary>
	public enum MultiMonitorDropDownBehavior { Default, HideDropDown, LeaveDropDown, ForceDropDownToPrimaryMonitor }

	/// <summary>The caption buttons of a form or ribbon.</summary>
	public enum SystemButtonId { Minimize, Maximize, Restore, Close, ContextHelp }

	/// <summary>The look of the ribbon.</summary>
	public enum RibbonStyle { Office2007, Scenic, Office2010, Office2013 }

	/// <summary>Which of the ribbon's caption button appearance collections a property stands for.</summary>
	internal enum CaptionButtonAppearancesRoleType { ForManager_Default = Ribbon.DEFAULT_CAPTIONBUTTONSAPPEARANCES_INDEX, ForManager = Ribbon.STANDARD_CAPTIONBUTTONSAPPEARANCES_INDEX, ForManager_MaximizedMdiChild = Ribbon.MAXIMIZEDMDICHILD_CAPTIONBUTTONSAPPEARANCES_INDEX }

	/// <summary>The phases a caption button's appearance is resolved in, first to last.</summary>
	public enum CaptionButtonAppearanceResolutionPhase { Initial, Pressed, HotTrack, Tool, ToolOwner, Final }

	/// <summary>What changed in the ribbon's cached metrics.</summary>
	[Flags]
	internal enum RibbonMetricsFlags { None = 0, RibbonCaptionChanged = 1 }

	/// <summary>The kinds of item in the ribbon that can take the focus.</summary>
	public enum RibbonItemType { ApplicationMenu, Tab, Tool, QuickAccessToolbar }

	/// <summary>An object that shows a key tip and can be activated by it.</summary>
	public interface IKeyTipProvider
	{
		bool Activate();
		ContentAlignment Alignment { get; }
		string AutoGeneratePrefix { get; }
		string Caption { get; }
		bool DeactivateParentContainersOnActivate { get; }
		bool Equals(IKeyTipProvider provider);
		IKeyTipContainer GetContainer();
		bool IsEnabled { get; }
		bool IsVisible { get; }
		string KeyTipValue { get; }
		Point Location { get; }
		char Mnemonic { get; }
		Control OwningControl { get; }
	}

	/// <summary>An object whose key tip providers are shown together.</summary>
	public interface IKeyTipContainer
	{
		void Deactivate();
		IKeyTipProvider[] GetKeyTipProviders();
		bool ReuseParentKeyTips { get; }
	}

	/// <summary>A component that draws caption buttons with the toolbars' resolution of their looks: the toolbars manager and the form manager.</summary>
	public interface IToolbarsManager
	{
		/// <summary>The styling role the looks are resolved against.</summary>
		ComponentRole ComponentRole { get; }
	}

	/// <summary>Supplies a ribbon's customizations.</summary>
	public interface IRibbonCustomizationProvider
	{
	}

	/// <summary>The notification badge of a tool or menu.</summary>
	[Serializable]
	public class ToolNotificationBadgeSettings : NotificationBadgeSettings
	{
		public ToolNotificationBadgeSettings()
		{
		}

		protected ToolNotificationBadgeSettings(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}

	/// <summary>The item of the ribbon that has the focus.</summary>
	public class RibbonItem
	{
		private readonly RibbonItemType type;
		private readonly object item;

		public RibbonItem(RibbonItemType type, object item)
		{
			this.type = type;
			this.item = item;
		}

		public RibbonItemType Type { get { return this.type; } }
		public object Item { get { return this.item; } }
	}

	/// <summary>An item of a drop down menu.</summary>
	public class MenuItemBase
	{
		private readonly ToolBase tool;
		private bool isActive;

		public MenuItemBase(ToolBase tool) { this.tool = tool; }
		public ToolBase Tool { get { return this.tool; } }
		public bool IsActive { get { return this.isActive; } internal set { this.isActive = value; } }
	}

	/// <summary>The items of a drop down menu.</summary>
	public class MenuItemsCollection : List<MenuItemBase>
	{
	}

	/// <summary>
	/// Drops down an application menu: a popup with a menu item for each of its tools, one of which
	/// is active.
	/// </summary>
	public abstract class ApplicationMenuAgentBase : IDisposable
	{
		private readonly ApplicationMenuBase menu;
		private readonly MenuItemsCollection menuItems = new MenuItemsCollection();
		private ToolStripDropDown popupControl;
		private MenuItemBase activeMenuItem;
		private bool isOpening;

		protected ApplicationMenuAgentBase(ApplicationMenuBase menu)
		{
			this.menu = menu;
		}

		internal MenuItemsCollection MenuItems { get { return this.menuItems; } }
		internal bool IsOpening { get { return this.isOpening; } }
		internal bool IsOpen { get { return this.popupControl != null && this.popupControl.Visible; } }
		internal Control PopupControl { get { return this.popupControl; } }
		internal MenuItemBase ActiveMenuItem { get { return this.activeMenuItem; } }

		/// <summary>Whether the menu can drop down: its ribbon's file menu style is its own.</summary>
		internal bool OkToDropDown
		{
			get { return this.menu.Ribbon != null && this.menu.Ribbon.FileMenuStyleResolved == this.menu.FileMenuStyle; }
		}

		internal void DropDown()
		{
			if (!this.OkToDropDown || this.IsOpen)
				return;
			this.isOpening = true;
			try
			{
				if (this.popupControl == null)
					this.popupControl = new ToolStripDropDown();
				this.popupControl.Items.Clear();
				foreach (MenuItemBase item in this.menuItems)
					this.popupControl.Items.Add(item.Tool.SharedProps.Caption);
				Control owner = this.menu.Ribbon.RibbonContainer;
				if (owner != null && owner.IsHandleCreated)
					this.popupControl.Show(owner, Point.Empty);
			}
			finally
			{
				this.isOpening = false;
			}
		}

		internal void CloseDropDown(bool restoreFocus)
		{
			this.CloseDropDown(restoreFocus, false);
		}

		internal void CloseDropDown(bool restoreFocus, bool closeParent)
		{
			if (this.popupControl != null)
				this.popupControl.Close();
			this.activeMenuItem = null;
		}

		internal MenuItemBase GetMenuItemFromTool(ToolBase tool)
		{
			foreach (MenuItemBase item in this.menuItems)
				if (item.Tool == tool)
					return item;
			return null;
		}

		internal void ActivateMenuItem(MenuItemBase menuItem)
		{
			if (this.activeMenuItem != null)
				this.activeMenuItem.IsActive = false;
			this.activeMenuItem = menuItem;
			if (menuItem != null)
				menuItem.IsActive = true;
		}

		public void Dispose()
		{
			if (this.popupControl != null)
				this.popupControl.Dispose();
			this.popupControl = null;
		}
	}

	internal class ApplicationMenuAgent : ApplicationMenuAgentBase
	{
		internal ApplicationMenuAgent(ApplicationMenuBase menu) : base(menu) { }
	}

	/// <summary>The application menu of the ribbon (the round button's menu).</summary>
	[Serializable]
	public class ApplicationMenu : ApplicationMenuBase
	{
		internal static readonly Point FluentOffsetFromButton = new Point(0, -18);
		internal bool deserializedVisible = true;
		private readonly ToolsCollection toolsLeft;

		internal ApplicationMenu(Ribbon ribbon) : base(ribbon)
		{
			this.toolsLeft = new ToolsCollection(this);
		}

		protected ApplicationMenu(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			this.toolsLeft = new ToolsCollection(this);
			foreach (SerializationEntry entry in info)
				if (entry.Name == "Visible")
					this.deserializedVisible = (bool)Utils.DeserializeProperty(entry, typeof(bool), true);
		}

		/// <summary>The tools of the menu's left column.</summary>
		public ToolsCollection ToolsLeft { get { return this.toolsLeft; } }

		internal override FileMenuStyle FileMenuStyle { get { return FileMenuStyle.ApplicationMenu; } }

		internal override ApplicationMenuAgentBase CreateMenuAgent()
		{
			return new ApplicationMenuAgent(this);
		}

		internal override void RefreshDropDownContents()
		{
			this.AddMenuItemsToCollection(this.MenuAgent.MenuItems, this.toolsLeft, null);
		}

		internal override List<IKeyTipProvider> GetKeyTipProviders()
		{
			return new List<IKeyTipProvider>();
		}
	}

	/// <summary>The backstage menu of the ribbon.</summary>
	[Serializable]
	public class ApplicationMenu2010 : ApplicationMenuBase
	{
		internal ApplicationMenu2010(Ribbon ribbon) : base(ribbon) { }

		protected ApplicationMenu2010(SerializationInfo info, StreamingContext context) : base(info, context) { }

		internal override FileMenuStyle FileMenuStyle { get { return FileMenuStyle.ApplicationMenu2010; } }

		internal override ApplicationMenuAgentBase CreateMenuAgent()
		{
			return new ApplicationMenuAgent(this);
		}
	}

	/// <summary>The phase, the roles and the state a caption button's appearance is resolved for.</summary>
	internal struct ResolveCaptionButtonAppearancePhaseInfo
	{
		private readonly UIRole uiRole;
		private readonly UIRole ownerUIRole;
		private readonly bool drawAsActive;
		private readonly bool drawAsPressed;
		private readonly bool isActiveTool;
		private readonly bool isMaximizedMdiChild;
		private readonly SystemButtonId menuId;
		private readonly UIElementButtonStyle buttonStyle;
		private CaptionButtonAppearanceResolutionPhase phase;

		internal ResolveCaptionButtonAppearancePhaseInfo(UIRole uiRole, UIRole ownerUIRole, bool drawAsActive, bool drawAsPressed, bool isActiveTool, bool isMaximizedMdiChild, SystemButtonId menuId, UIElementButtonStyle buttonStyle)
		{
			this.uiRole = uiRole;
			this.ownerUIRole = ownerUIRole;
			this.drawAsActive = drawAsActive;
			this.drawAsPressed = drawAsPressed;
			this.isActiveTool = isActiveTool;
			this.isMaximizedMdiChild = isMaximizedMdiChild;
			this.menuId = menuId;
			this.buttonStyle = buttonStyle;
			this.phase = CaptionButtonAppearanceResolutionPhase.Initial;
		}

		internal void SetPhase(CaptionButtonAppearanceResolutionPhase phase) { this.phase = phase; }
		internal CaptionButtonAppearanceResolutionPhase Phase { get { return this.phase; } }
		internal UIRole UIRole { get { return this.uiRole; } }
		internal UIRole OwnerUIRole { get { return this.ownerUIRole; } }
		internal bool DrawAsActive { get { return this.drawAsActive; } }
		internal bool DrawAsPressed { get { return this.drawAsPressed; } }
		internal bool IsActiveTool { get { return this.isActiveTool; } }
		internal bool IsMaximizedMdiChild { get { return this.isMaximizedMdiChild; } }
		internal SystemButtonId MenuId { get { return this.menuId; } }
		internal UIElementButtonStyle ButtonStyle { get { return this.buttonStyle; } }
	}

	/// <summary>
	/// The looks of one caption button: its own (the Tool phase), while hot tracked and while pressed.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CaptionButtonAppearances : SubObjectBase, ISerializable
	{
		private AppearanceBase appearance;
		private AppearanceBase hotTrackAppearance;
		private AppearanceBase pressedAppearance;

		public CaptionButtonAppearances()
		{
		}

		protected CaptionButtonAppearances(SerializationInfo info, StreamingContext context)
		{
			foreach (SerializationEntry entry in info)
			{
				AppearanceBase value = (AppearanceBase)Utils.DeserializeObjectProperty(entry);
				switch (entry.Name)
				{
					case "Appearance": this.Appearance = value; break;
					case "HotTrackAppearance": this.HotTrackAppearance = value; break;
					case "PressedAppearance": this.PressedAppearance = value; break;
				}
			}
		}

		private AppearanceBase Get(ref AppearanceBase field)
		{
			if (field == null)
				this.Set(ref field, new Infragistics.Win.Appearance());
			return field;
		}

		private void Set(ref AppearanceBase field, AppearanceBase value)
		{
			if (field != null)
				field.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			field = value;
			if (field != null)
				field.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			this.NotifyPropChange(PropertyIds.CaptionButtonsAppearances);
		}

		public AppearanceBase Appearance { get { return this.Get(ref this.appearance); } set { this.Set(ref this.appearance, value); } }
		public AppearanceBase HotTrackAppearance { get { return this.Get(ref this.hotTrackAppearance); } set { this.Set(ref this.hotTrackAppearance, value); } }
		public AppearanceBase PressedAppearance { get { return this.Get(ref this.pressedAppearance); } set { this.Set(ref this.pressedAppearance, value); } }

		/// <summary>Merges the look of <paramref name="phase"/>: hot tracked, pressed, or the button's own in the Tool phase.</summary>
		internal void ResolveAppearance(CaptionButtonAppearanceResolutionPhase phase, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			AppearanceBase source = phase == CaptionButtonAppearanceResolutionPhase.HotTrack ? this.hotTrackAppearance
				: phase == CaptionButtonAppearanceResolutionPhase.Pressed ? this.pressedAppearance
				: phase == CaptionButtonAppearanceResolutionPhase.Tool ? this.appearance : null;
			if (source != null)
				source.MergeData(ref appearance, ref requestedProps);
		}

		public bool ShouldSerialize()
		{
			return (this.appearance != null && this.appearance.ShouldSerialize()) || (this.hotTrackAppearance != null && this.hotTrackAppearance.ShouldSerialize())
				|| (this.pressedAppearance != null && this.pressedAppearance.ShouldSerialize());
		}

		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			this.NotifyPropChange(PropertyIds.CaptionButtonsAppearances, propChange);
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (this.appearance != null && this.appearance.ShouldSerialize())
				Utils.SerializeObjectProperty(info, "Appearance", this.appearance);
			if (this.hotTrackAppearance != null && this.hotTrackAppearance.ShouldSerialize())
				Utils.SerializeObjectProperty(info, "HotTrackAppearance", this.hotTrackAppearance);
			if (this.pressedAppearance != null && this.pressedAppearance.ShouldSerialize())
				Utils.SerializeObjectProperty(info, "PressedAppearance", this.pressedAppearance);
		}
	}

	/// <summary>The looks of the caption buttons of a ribbon or form, one set for each button.</summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CaptionButtonsAppearances : SubObjectBase, ISerializable
	{
		private readonly CaptionButtonAppearances[] buttons = new CaptionButtonAppearances[5];

		public CaptionButtonsAppearances()
		{
		}

		protected CaptionButtonsAppearances(SerializationInfo info, StreamingContext context)
		{
			foreach (SerializationEntry entry in info)
			{
				SystemButtonId id = (SystemButtonId)Enum.Parse(typeof(SystemButtonId), entry.Name);
				this.buttons[(int)id] = (CaptionButtonAppearances)Utils.DeserializeObjectProperty(entry);
				this.buttons[(int)id].SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
		}

		/// <summary>The looks of <paramref name="button"/>, created on first use.</summary>
		public CaptionButtonAppearances this[SystemButtonId button]
		{
			get
			{
				if (this.buttons[(int)button] == null)
				{
					this.buttons[(int)button] = new CaptionButtonAppearances();
					this.buttons[(int)button].SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.buttons[(int)button];
			}
		}

		public CaptionButtonAppearances MinimizeButtonAppearances { get { return this[SystemButtonId.Minimize]; } }
		public CaptionButtonAppearances MaximizeButtonAppearances { get { return this[SystemButtonId.Maximize]; } }
		public CaptionButtonAppearances RestoreButtonAppearances { get { return this[SystemButtonId.Restore]; } }
		public CaptionButtonAppearances CloseButtonAppearances { get { return this[SystemButtonId.Close]; } }
		public CaptionButtonAppearances ContextHelpButtonAppearances { get { return this[SystemButtonId.ContextHelp]; } }

		/// <summary>Merges <paramref name="button"/>'s look for <paramref name="phase"/>.</summary>
		public void ResolveCaptionButtonAppearance(SystemButtonId button, CaptionButtonAppearanceResolutionPhase phase, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			CaptionButtonAppearances own = this.buttons[(int)button];
			if (own != null)
				own.ResolveAppearance(phase, ref appearance, ref requestedProps);
		}

		/// <summary>Merges <paramref name="button"/>'s look for the phase of the same name.</summary>
		public void ResolveCaptionButtonAppearance(SystemButtonId button, AppearanceResolutionPhase phase, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			CaptionButtonAppearanceResolutionPhase same;
			if (Enum.TryParse(phase.ToString(), out same))
				this.ResolveCaptionButtonAppearance(button, same, ref appearance, ref requestedProps);
		}

		/// <summary>
		/// The built-in look of a caption button: text in <paramref name="foreColor"/>, and a close button
		/// that is hot tracked or pressed turns red with white text.
		/// </summary>
		internal static void ResolveDefaults(SystemButtonId button, bool drawAsActive, bool drawAsPressed, Color foreColor, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			AppearanceData defaults = new AppearanceData();
			defaults.ForeColor = foreColor;
			if (button == SystemButtonId.Close && (drawAsActive || drawAsPressed))
			{
				defaults.BackColor = drawAsPressed ? Color.FromArgb(241, 112, 122) : Color.FromArgb(232, 17, 35);
				defaults.ForeColor = Color.White;
			}
			AppearanceData.Merge(ref appearance, ref defaults, ref requestedProps);
		}

		public bool ShouldSerialize()
		{
			foreach (CaptionButtonAppearances button in this.buttons)
				if (button != null && button.ShouldSerialize())
					return true;
			return false;
		}

		public void Reset()
		{
			for (int i = 0; i < this.buttons.Length; i++)
				if (this.buttons[i] != null)
					this.buttons[i].SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			Array.Clear(this.buttons, 0, this.buttons.Length);
			this.NotifyPropChange(PropertyIds.CaptionButtonsAppearances);
		}

		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			this.NotifyPropChange(PropertyIds.CaptionButtonsAppearances, propChange);
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			for (int i = 0; i < this.buttons.Length; i++)
				if (this.buttons[i] != null && this.buttons[i].ShouldSerialize())
					Utils.SerializeObjectProperty(info, ((SystemButtonId)i).ToString(), this.buttons[i]);
		}
	}

	/// <summary>A settings object of the ribbon that serializes its one setting, the border of its groups or tabs.</summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract class RibbonSettingsBase : SubObjectBase, ISerializable
	{
		private DefaultableBoolean allowCustomize = DefaultableBoolean.Default;

		protected RibbonSettingsBase()
		{
		}

		protected RibbonSettingsBase(SerializationInfo info, StreamingContext context)
		{
			foreach (SerializationEntry entry in info)
				if (entry.Name == "AllowCustomize")
					this.allowCustomize = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), this.allowCustomize);
		}

		public DefaultableBoolean AllowCustomize
		{
			get { return this.allowCustomize; }
			set { this.allowCustomize = value; this.NotifyPropChange(PropertyIds.GroupSettings); }
		}

		public bool ShouldSerialize() { return this.allowCustomize != DefaultableBoolean.Default; }

		public void Reset() { this.AllowCustomize = DefaultableBoolean.Default; }

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (this.ShouldSerialize())
				Utils.SerializeProperty(info, "AllowCustomize", this.allowCustomize);
		}
	}

	[Serializable]
	public class RibbonGroupSettings : RibbonSettingsBase
	{
		public RibbonGroupSettings() { }
		protected RibbonGroupSettings(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[Serializable]
	public class RibbonTabSettings : RibbonSettingsBase
	{
		public RibbonTabSettings() { }
		protected RibbonTabSettings(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>A tab of the ribbon.</summary>
	[Serializable]
	public class RibbonTab : KeyedSubObjectBase, ISerializable
	{
		private string caption;
		private bool inherited;

		public RibbonTab(string key) : base(key) { }

		protected RibbonTab(SerializationInfo info, StreamingContext context)
		{
			foreach (SerializationEntry entry in info)
			{
				if (entry.Name == "Key")
					this.Key = (string)entry.Value;
				else if (entry.Name == "Caption")
					this.caption = (string)entry.Value;
			}
		}

		public string Caption { get { return this.caption; } set { this.caption = value; this.NotifyPropChange(PropertyIds.Caption); } }
		public bool Inherited { get { return this.inherited; } }

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			Utils.SerializeProperty(info, "Key", this.Key);
			if (this.caption != null)
				Utils.SerializeProperty(info, "Caption", this.caption);
		}
	}

	/// <summary>A serializable list of the ribbon's sub objects, which reports their changes to the ribbon.</summary>
	[Serializable]
	public abstract class RibbonObjectCollection<T> : SubObjectBase, ISerializable, IEnumerable where T : SubObjectBase
	{
		private readonly List<T> items = new List<T>();

		protected RibbonObjectCollection()
		{
		}

		protected RibbonObjectCollection(SerializationInfo info, StreamingContext context)
		{
			foreach (SerializationEntry entry in info)
				this.Add((T)Utils.DeserializeObjectProperty(entry));
		}

		public int Count { get { return this.items.Count; } }
		public T this[int index] { get { return this.items[index]; } }

		public void Add(T item)
		{
			this.items.Add(item);
			item.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			this.NotifyPropChange(PropertyIds.Tabs);
		}

		public void RemoveAt(int index)
		{
			this.items[index].SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			this.items.RemoveAt(index);
			this.NotifyPropChange(PropertyIds.Tabs);
		}

		public void Clear()
		{
			for (int i = this.items.Count - 1; i >= 0; i--)
				this.RemoveAt(i);
		}

		public IEnumerator GetEnumerator() { return this.items.GetEnumerator(); }

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			for (int i = 0; i < this.items.Count; i++)
				Utils.SerializeObjectProperty(info, "Item" + i, this.items[i]);
		}
	}

	[Serializable]
	public class RibbonTabCollection : RibbonObjectCollection<RibbonTab>
	{
		internal RibbonTabCollection() { }
		protected RibbonTabCollection(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>A group of contextual tabs.</summary>
	[Serializable]
	public class ContextualTabGroup : RibbonTab
	{
		public ContextualTabGroup(string key) : base(key) { }
		protected ContextualTabGroup(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[Serializable]
	public class ContextualTabGroupCollection : RibbonObjectCollection<ContextualTabGroup>
	{
		internal ContextualTabGroupCollection(Ribbon ribbon) { }
		protected ContextualTabGroupCollection(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>The toolbar of the ribbon's caption (quick access) or of its tab row.</summary>
	[Serializable]
	public class QuickAccessToolbar : RibbonSettingsBase
	{
		internal QuickAccessToolbar() { }
		protected QuickAccessToolbar(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[Serializable]
	public class RibbonTabItemToolbar : RibbonSettingsBase
	{
		internal RibbonTabItemToolbar() { }
		protected RibbonTabItemToolbar(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	internal class NonInheritedRibbonTabs : List<RibbonTab> { }
	internal class NonInheritedContextualTabGroups : List<ContextualTabGroup> { }

	internal class RibbonMenuAgentBase : IDisposable
	{
		public void Dispose() { }
	}

	internal class RibbonDisplayOptionsMenuAgent : RibbonMenuAgentBase { }
	internal class RibbonTabMenuAgent : RibbonMenuAgentBase { }

	internal class RibbonAutoHideMenuAgent : RibbonMenuAgentBase
	{
		private Control dockArea;
		internal Control DockArea { get { return this.dockArea; } }
	}

	internal class KeyTipManager { }

	/// <summary>The element of the ribbon's pager area.</summary>
	public class RibbonPagerAreaUIElement : UIElement
	{
		internal delegate void ScrollPositionCallback(int position);

		public RibbonPagerAreaUIElement(UIElement parent) : base(parent) { }
	}

	/// <summary>The element of the ribbon's application menu button.</summary>
	public class ApplicationMenuButtonUIElementBase : UIElement
	{
		public ApplicationMenuButtonUIElementBase(UIElement parent) : base(parent) { }
	}

	/// <summary>Helpers of the toolbars.</summary>
	internal static class ToolbarsManagerUtilities
	{
		/// <summary>Windows 7 and later draw the caption without prefix processing.</summary>
		internal static bool IsWindows7OrLater
		{
			get { return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version >= new Version(6, 1); }
		}

		/// <summary>A key tip is upper case, of letters and digits only; an empty one is none.</summary>
		internal static void ValidateKeyTip(ref string keyTip)
		{
			if (keyTip == null)
				return;
			keyTip = keyTip.Trim().ToUpperInvariant();
			if (keyTip.Length == 0)
			{
				keyTip = null;
				return;
			}
			foreach (char c in keyTip)
				if (!char.IsLetterOrDigit(c))
					throw new ArgumentException(SR.GetString("LE_InvalidKeyTip", keyTip));
		}

		/// <summary>Fills <paramref name="menuItems"/> with an item for each visible tool, reusing old items of the same tool.</summary>
		internal static void PopulateMenuItemsCollection(MenuItemsCollection menuItems, ToolsCollection tools, MenuItemBase[] oldMenuItems)
		{
			foreach (ToolBase tool in tools)
			{
				if (!tool.VisibleResolved)
					continue;
				MenuItemBase item = null;
				if (oldMenuItems != null)
					foreach (MenuItemBase old in oldMenuItems)
						if (old.Tool == tool)
							item = old;
				menuItems.Add(item ?? new MenuItemBase(tool));
			}
		}
	}
}
