using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The edge of the container a dock area (and the toolbars in it) stands on.</summary>
	public enum DockedPosition { Top, Bottom, Left, Right, Floating }

	/// <summary>The look of the toolbars.</summary>
	public enum ToolbarStyle { Default, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007, Office2010, Office2013, WindowsVista, Windows8 }

	/// <summary>How a toolbar's grab handle is drawn.</summary>
	public enum GrabHandleStyle { Default, None, Standard, SingleBar, DoubleBar, Edges }

	/// <summary>Whether a tool shows its image, its text or both.</summary>
	public enum ToolDisplayStyle { Default, DefaultForToolType, ImageOnlyOnToolbars, TextOnlyAlways, TextOnlyInMenus, ImageAndText }

	/// <summary>How a form that hosts a ribbon or form manager draws its frame.</summary>
	public enum FormDisplayStyle { Default, Standard, RoundedSizable, RoundedFixed, Office2007, Office2010 }

	/// <summary>The properties a tool shares with every instance of its key.</summary>
	public class SharedProps
	{
		private readonly ToolBase tool;
		private string caption = string.Empty;
		private bool enabled = true;
		private bool visible = true;
		private string accessibleDescription;
		private Shortcut shortcut = Shortcut.None;
		private ToolDisplayStyle displayStyle = ToolDisplayStyle.Default;
		private readonly AppearancesHolder appearancesSmall = new AppearancesHolder();

		internal SharedProps(ToolBase tool)
		{
			this.tool = tool;
		}

		public string Caption { get { return this.caption; } set { this.caption = value ?? string.Empty; this.tool.OnSharedPropsChanged(); } }
		public bool Enabled { get { return this.enabled; } set { this.enabled = value; this.tool.OnSharedPropsChanged(); } }
		public bool Visible { get { return this.visible; } set { this.visible = value; this.tool.OnSharedPropsChanged(); } }
		public string AccessibleDescription { get { return this.accessibleDescription; } set { this.accessibleDescription = value; } }
		public Shortcut Shortcut { get { return this.shortcut; } set { this.shortcut = value; this.tool.OnSharedPropsChanged(); } }
		public ToolDisplayStyle DisplayStyle { get { return this.displayStyle; } set { this.displayStyle = value; this.tool.OnSharedPropsChanged(); } }

		/// <summary>The looks of the tool at its small size.</summary>
		public AppearancesHolder AppearancesSmall { get { return this.appearancesSmall; } }
	}

	/// <summary>The looks of a tool.</summary>
	public class AppearancesHolder
	{
		private AppearanceBase appearance;

		/// <summary>The tool's look: its image and colors.</summary>
		public AppearanceBase Appearance
		{
			get
			{
				if (this.appearance == null)
					this.appearance = new Infragistics.Win.Appearance();
				return this.appearance;
			}
			set { this.appearance = value; }
		}

		internal bool HasAppearance { get { return this.appearance != null; } }
	}

	/// <summary>The properties of one instance of a tool on a toolbar or menu.</summary>
	public class InstanceProps
	{
		private DefaultableBoolean visible = DefaultableBoolean.Default;
		private bool isFirstInGroup;

		public DefaultableBoolean Visible { get { return this.visible; } set { this.visible = value; } }
		public bool IsFirstInGroup { get { return this.isFirstInGroup; } set { this.isFirstInGroup = value; } }
	}

	/// <summary>
	/// A tool. The manager's <see cref="UltraToolbarsManager.Tools"/> hold the root tool of each key;
	/// a tool of the same key on a toolbar or menu is an instance that shares the root's properties.
	/// </summary>
	public abstract class ToolBase
	{
		private readonly string key;
		private readonly SharedProps sharedProps;
		private readonly InstanceProps instanceProps = new InstanceProps();
		internal UltraToolbarsManager manager;

		/// <summary>Creates a tool with <paramref name="key"/>.</summary>
		protected ToolBase(string key)
		{
			this.key = key ?? string.Empty;
			this.sharedProps = new SharedProps(this);
		}

		/// <summary>The key the tool is found under.</summary>
		public string Key { get { return this.key; } }

		/// <summary>The properties shared by every instance of the key: the root tool's.</summary>
		public SharedProps SharedProps
		{
			get
			{
				ToolBase root = this.RootTool;
				return root == null || root == this ? this.sharedProps : root.sharedProps;
			}
		}

		/// <summary>The shared properties that designer code sets on the tool it creates.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public SharedProps SharedPropsInternal { get { return this.sharedProps; } }

		/// <summary>The properties of this instance.</summary>
		public InstanceProps InstanceProps { get { return this.instanceProps; } }

		/// <summary>The manager's tool of this key, or null.</summary>
		public ToolBase RootTool
		{
			get { return this.manager == null ? null : this.manager.Tools.Find(this.key); }
		}

		/// <summary>Whether this instance is shown: its own setting, else the shared one.</summary>
		/// <summary>Whether the instance stands on a toolbar rather than in a menu.</summary>
		internal bool OwnerIsToolbarInternal
		{
			get { return this.ownerIsToolbar; }
		}

		internal bool ownerIsToolbar;

		/// <summary>Whether the tool is drawn hot tracked or pressed.</summary>
		internal bool DrawAsActive
		{
			get { return this.drawAsActive; }
			set { this.drawAsActive = value; }
		}

		private bool drawAsActive;

		internal bool VisibleResolved
		{
			get { return this.instanceProps.Visible == DefaultableBoolean.Default ? this.SharedProps.Visible : this.instanceProps.Visible == DefaultableBoolean.True && this.SharedProps.Visible; }
		}

		internal virtual void Attach(UltraToolbarsManager manager)
		{
			this.manager = manager;
		}

		internal void OnSharedPropsChanged()
		{
			if (this.manager != null)
				this.manager.OnToolsChanged();
		}
	}

	/// <summary>A tool that is clicked.</summary>
	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key) { }
	}

	/// <summary>A tool that drops down a menu of tools.</summary>
	public class PopupMenuTool : ToolBase
	{
		private readonly ToolsCollection tools;

		public PopupMenuTool(string key) : base(key)
		{
			this.tools = new ToolsCollection(this);
		}

		/// <summary>The tools of the menu.</summary>
		public ToolsCollection Tools { get { return this.tools; } }

		/// <summary>Whether the menu tool is drawn active: while it is, or (with <paramref name="includeDroppedDown"/>) while its menu is open.</summary>
		internal bool GetDrawAsActiveHelper(bool includeDroppedDown)
		{
			return this.DrawAsActive;
		}

		internal override void Attach(UltraToolbarsManager manager)
		{
			base.Attach(manager);
			foreach (ToolBase tool in this.tools)
				tool.Attach(manager);
		}
	}

	/// <summary>Tools, found by key.</summary>
	public class ToolsCollection : IEnumerable
	{
		private readonly object owner;
		private readonly List<ToolBase> tools = new List<ToolBase>();

		internal ToolsCollection(object owner)
		{
			this.owner = owner;
		}

		public int Count { get { return this.tools.Count; } }

		public ToolBase this[int index] { get { return this.tools[index]; } }

		/// <summary>The tool with <paramref name="key"/>.</summary>
		public ToolBase this[string key]
		{
			get
			{
				ToolBase tool = this.Find(key);
				if (tool == null)
					throw new ArgumentException("key");
				return tool;
			}
		}

		internal ToolBase Find(string key)
		{
			foreach (ToolBase tool in this.tools)
				if (string.Equals(tool.Key, key, StringComparison.OrdinalIgnoreCase))
					return tool;
			return null;
		}

		public bool Exists(string key) { return this.Find(key) != null; }

		public void Add(ToolBase tool)
		{
			this.tools.Add(tool);
			tool.ownerIsToolbar = this.owner is UltraToolbar;
			UltraToolbarsManager manager = this.Manager;
			if (manager != null)
			{
				tool.Attach(manager);
				manager.OnToolsChanged();
			}
		}

		public void AddRange(ToolBase[] tools)
		{
			foreach (ToolBase tool in tools)
				this.Add(tool);
		}

		internal UltraToolbarsManager Manager
		{
			get
			{
				UltraToolbarsManager manager = this.owner as UltraToolbarsManager;
				if (manager != null)
					return manager;
				ToolBase tool = this.owner as ToolBase;
				if (tool != null)
					return tool.manager;
				UltraToolbar toolbar = this.owner as UltraToolbar;
				return toolbar == null ? null : toolbar.manager;
			}
		}

		public IEnumerator GetEnumerator() { return this.tools.GetEnumerator(); }
	}

	/// <summary>The settings of a toolbar, or of all toolbars when the manager's.</summary>
	public class ToolbarSettings
	{
		public DefaultableBoolean AllowCustomize { get; set; }
		public DefaultableBoolean AllowDockBottom { get; set; }
		public DefaultableBoolean AllowDockLeft { get; set; }
		public DefaultableBoolean AllowDockRight { get; set; }
		public DefaultableBoolean AllowDockTop { get; set; }
		public DefaultableBoolean AllowFloating { get; set; }
		public DefaultableBoolean AllowHiding { get; set; }
		public DefaultableBoolean FillEntireRow { get; set; }
		public GrabHandleStyle GrabHandleStyle { get; set; }
		public TextPlacement CaptionPlacement { get; set; }
	}

	/// <summary>A toolbar: a row of tools docked at an edge, or the form's main menu bar.</summary>
	public class UltraToolbar
	{
		private readonly string key;
		private readonly ToolsCollection tools;
		private readonly ToolbarSettings settings = new ToolbarSettings();
		internal UltraToolbarsManager manager;

		public UltraToolbar(string key)
		{
			this.key = key ?? string.Empty;
			this.tools = new ToolsCollection(this);
			this.Text = this.key;
			this.Visible = true;
		}

		public string Key { get { return this.key; } }
		public string Text { get; set; }
		public bool Visible { get; set; }
		public bool IsMainMenuBar { get; set; }
		public int DockedRow { get; set; }
		public int DockedColumn { get; set; }
		public DockedPosition DockedPosition { get; set; }

		/// <summary>The tools of the toolbar.</summary>
		public ToolsCollection Tools { get { return this.tools; } }

		/// <summary>The tools that designer code puts on the toolbar.</summary>
		public ToolsCollection NonInheritedTools { get { return this.tools; } }

		public ToolbarSettings Settings { get { return this.settings; } }

		internal void Attach(UltraToolbarsManager manager)
		{
			this.manager = manager;
			foreach (ToolBase tool in this.tools)
				tool.Attach(manager);
		}
	}

	/// <summary>The toolbars of a manager.</summary>
	public class UltraToolbarsCollection : IEnumerable
	{
		private readonly UltraToolbarsManager manager;
		private readonly List<UltraToolbar> toolbars = new List<UltraToolbar>();

		internal UltraToolbarsCollection(UltraToolbarsManager manager)
		{
			this.manager = manager;
		}

		public int Count { get { return this.toolbars.Count; } }
		public UltraToolbar this[int index] { get { return this.toolbars[index]; } }

		public UltraToolbar this[string key]
		{
			get
			{
				foreach (UltraToolbar toolbar in this.toolbars)
					if (string.Equals(toolbar.Key, key, StringComparison.OrdinalIgnoreCase))
						return toolbar;
				throw new ArgumentException("key");
			}
		}

		public void AddRange(UltraToolbar[] toolbars)
		{
			foreach (UltraToolbar toolbar in toolbars)
			{
				toolbar.Attach(this.manager);
				this.toolbars.Add(toolbar);
			}
			this.manager.OnToolsChanged();
		}

		public IEnumerator GetEnumerator() { return this.toolbars.GetEnumerator(); }
	}

	public class ToolClickEventArgs : EventArgs
	{
		private readonly ToolBase tool;
		public ToolClickEventArgs(ToolBase tool) { this.tool = tool; }
		public ToolBase Tool { get { return this.tool; } }
	}

	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

	public class BeforeToolDropdownEventArgs : CancelEventArgs
	{
		private readonly ToolBase tool;
		public BeforeToolDropdownEventArgs(ToolBase tool) { this.tool = tool; }
		public ToolBase Tool { get { return this.tool; } }
	}

	public delegate void BeforeToolDropdownEventHandler(object sender, BeforeToolDropdownEventArgs e);

	/// <summary>
	/// Holds the tools and toolbars of a form: the dock areas show the toolbars docked at their
	/// edge, a popup menu tool drops down its tools (after BeforeToolDropdown lets it), and a click on
	/// a tool, or its shortcut, raises ToolClick with the tool of its key.
	/// </summary>
	[DefaultEvent("ToolClick")]
	public class UltraToolbarsManager : UltraComponentBase, IToolbarsManager, System.ComponentModel.ISupportInitialize
	{
		/// <summary>The designer's initialization brackets; nothing waits for them.</summary>
		void System.ComponentModel.ISupportInitialize.BeginInit() { }

		void System.ComponentModel.ISupportInitialize.EndInit() { }

		private readonly ToolsCollection tools;
		private readonly UltraToolbarsCollection toolbars;
		private readonly ToolbarSettings toolbarSettings = new ToolbarSettings();
		private readonly List<UltraToolbarsDockArea> dockAreas = new List<UltraToolbarsDockArea>();
		private readonly Dictionary<Control, string> contextMenus = new Dictionary<Control, string>();
		private Control dockWithinContainer;
		private bool enabled = true;
		private bool visible = true;

		public UltraToolbarsManager()
		{
			this.tools = new ToolsCollection(this);
			this.toolbars = new UltraToolbarsCollection(this);
			this.Style = ToolbarStyle.Default;
			this.ShowQuickCustomizeButton = true;
		}

		public UltraToolbarsManager(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		private Ribbon ribbon;
		private bool autoGenerateKeyTips = true;

		/// <summary>Whether the binary formatter (rather than the soap formatter) reads the settings.</summary>
		internal static bool UsingBinaryFormat = true;

		/// <summary>The ribbon of the form.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Ribbon Ribbon
		{
			get
			{
				if (this.ribbon == null)
				{
					this.ribbon = new Ribbon(this);
					this.ribbon.SubObjectPropChanged += this.OnRibbonChanged;
				}
				return this.ribbon;
			}
		}

		private void OnRibbonChanged(PropChangeInfo propChange)
		{
			this.OnPropertyChanged(new PropertyChangedEventArgs(new PropChangeInfo(this, PropertyIds.Visible, propChange)));
		}

		/// <summary>Whether tools without a key tip get one made up.</summary>
		[DefaultValue(true)]
		public bool AutoGenerateKeyTips
		{
			get { return this.autoGenerateKeyTips; }
			set { this.autoGenerateKeyTips = value; }
		}

		internal bool AutoGenerateKeyTipsResolved
		{
			get { return this.autoGenerateKeyTips; }
		}

		/// <summary>How the form the ribbon is on draws its frame.</summary>
		public FormDisplayStyle FormDisplayStyle { get; set; }

		/// <summary>Whether the ribbon keeps the thresholds and sizes of Office 2007.</summary>
		public bool EnforceOffice2007Resolution { get; set; }

		/// <summary>The form draws a rounded frame with the ribbon's caption.</summary>
		internal bool IsFormRounded
		{
			get { return this.ribbon != null && this.ribbon.Visible && this.dockWithinContainer is Form && this.FormDisplayStyle != FormDisplayStyle.Standard; }
		}

		/// <summary>The caption is drawn on glass: never on this platform's frames.</summary>
		internal bool HasGlassArea
		{
			get { return false; }
		}

		internal bool IsDesignMode
		{
			get { return this.DesignMode; }
		}

		/// <summary>The styling role of the manager.</summary>
		[Browsable(false)]
		public ComponentRole ComponentRole
		{
			get
			{
				if (this.componentRole == null)
					this.componentRole = new ComponentRole(this);
				return this.componentRole;
			}
		}

		private ComponentRole componentRole;

		/// <summary>The element of <paramref name="type"/> in the dock areas, or null.</summary>
		internal UIElement GetUIElement(Type type, object context)
		{
			return null;
		}

		/// <summary>The accessible object of the ribbon.</summary>
		internal AccessibleObject CreateAccessibilityInstance(Ribbon ribbon)
		{
			return new Ribbon.RibbonAccessibleObject(ribbon).AccessibleObject;
		}

		/// <summary>The root tools, one of each key.</summary>
		public ToolsCollection Tools { get { return this.tools; } }

		public UltraToolbarsCollection Toolbars { get { return this.toolbars; } }

		public ToolbarSettings ToolbarSettings { get { return this.toolbarSettings; } }

		/// <summary>The control the toolbars dock in.</summary>
		public Control DockWithinContainer
		{
			get { return this.dockWithinContainer; }
			set { this.dockWithinContainer = value; }
		}

		public Type DockWithinContainerBaseType { get; set; }
		public int DesignerFlags { get; set; }
		public int ShowFullMenusDelay { get; set; }
		public bool ShowQuickCustomizeButton { get; set; }
		public ToolbarStyle Style { get; set; }
		public DefaultableBoolean AlwaysShowMenusExpanded { get; set; }
		public DefaultableBoolean TouchEnabled { get; set; }

		/// <summary>Whether the tools answer clicks.</summary>
		public bool Enabled
		{
			get { return this.enabled; }
			set { this.enabled = value; this.OnToolsChanged(); }
		}

		/// <summary>Whether the toolbars are shown.</summary>
		public bool Visible
		{
			get { return this.visible; }
			set { this.visible = value; this.OnToolsChanged(); }
		}

		/// <summary>Raised when a tool is clicked.</summary>
		public event ToolClickEventHandler ToolClick;

		/// <summary>Raised before a popup menu tool drops down; cancel to keep it closed.</summary>
		public event BeforeToolDropdownEventHandler BeforeToolDropdown;

		protected virtual void OnToolClick(ToolClickEventArgs e)
		{
			if (this.ToolClick != null)
				this.ToolClick(this, e);
		}

		protected virtual void OnBeforeToolDropdown(BeforeToolDropdownEventArgs e)
		{
			if (this.BeforeToolDropdown != null)
				this.BeforeToolDropdown(this, e);
		}

		/// <summary>Raises ToolClick for the tool of <paramref name="tool"/>'s key, when enabled.</summary>
		internal void ClickTool(ToolBase tool)
		{
			if (this.enabled && tool.SharedProps.Enabled)
				this.OnToolClick(new ToolClickEventArgs(tool.RootTool ?? tool));
		}

		/// <summary>Gives <paramref name="control"/> the popup menu tool of <paramref name="popupMenuKey"/> as its context menu.</summary>
		public void SetContextMenuUltra(Control control, string popupMenuKey)
		{
			this.contextMenus[control] = popupMenuKey;
			control.ContextMenuStrip = this.CreateDropDown(popupMenuKey);
		}

		internal void Register(UltraToolbarsDockArea dockArea)
		{
			if (!this.dockAreas.Contains(dockArea))
				this.dockAreas.Add(dockArea);
			dockArea.RebuildToolbars();
		}

		internal void Unregister(UltraToolbarsDockArea dockArea)
		{
			this.dockAreas.Remove(dockArea);
		}

		/// <summary>Shows the tools again after a change.</summary>
		internal void OnToolsChanged()
		{
			foreach (UltraToolbarsDockArea dockArea in this.dockAreas)
				dockArea.RebuildToolbars();
			foreach (KeyValuePair<Control, string> pair in this.contextMenus)
				pair.Key.ContextMenuStrip = this.CreateDropDown(pair.Value);
		}

		/// <summary>The drop down of the popup menu tool of <paramref name="key"/>.</summary>
		internal ContextMenuStrip CreateDropDown(string key)
		{
			PopupMenuTool menu = this.tools.Find(key) as PopupMenuTool;
			ContextMenuStrip strip = new ContextMenuStrip();
			if (menu != null)
			{
				this.AddMenuItems(strip.Items, menu);
				strip.Opening += delegate(object sender, CancelEventArgs e)
				{
					BeforeToolDropdownEventArgs args = new BeforeToolDropdownEventArgs(menu);
					this.OnBeforeToolDropdown(args);
					e.Cancel = args.Cancel;
				};
			}
			return strip;
		}

		/// <summary>Adds the items of <paramref name="menu"/>'s tools, separated before each first in a group.</summary>
		internal void AddMenuItems(ToolStripItemCollection items, PopupMenuTool menu)
		{
			foreach (ToolBase tool in menu.Tools)
			{
				if (!tool.VisibleResolved)
					continue;
				if (tool.InstanceProps.IsFirstInGroup && items.Count > 0)
					items.Add(new ToolStripSeparator());
				items.Add(this.CreateItem(tool, true));
			}
		}

		/// <summary>The item that shows <paramref name="tool"/> on a toolbar or menu.</summary>
		internal ToolStripItem CreateItem(ToolBase tool, bool inMenu)
		{
			SharedProps props = tool.SharedProps;
			PopupMenuTool menu = (tool.RootTool ?? tool) as PopupMenuTool;
			ToolStripItem item;
			if (menu != null)
			{
				ToolStripMenuItem menuItem = new ToolStripMenuItem(props.Caption);
				this.AddMenuItems(menuItem.DropDownItems, menu);
				menuItem.DropDown.Opening += delegate(object sender, CancelEventArgs e)
				{
					BeforeToolDropdownEventArgs args = new BeforeToolDropdownEventArgs(menu);
					this.OnBeforeToolDropdown(args);
					e.Cancel = args.Cancel;
				};
				item = menuItem;
			}
			else if (inMenu)
			{
				ToolStripMenuItem menuItem = new ToolStripMenuItem(props.Caption);
				if (props.Shortcut != Shortcut.None)
					menuItem.ShortcutKeys = (Keys)props.Shortcut;
				item = menuItem;
			}
			else
				item = new ToolStripButton(props.Caption);
			if (props.AppearancesSmall.HasAppearance)
				item.Image = props.AppearancesSmall.Appearance.Image as Image;
			if (!inMenu)
				item.DisplayStyle = props.DisplayStyle == ToolDisplayStyle.TextOnlyAlways ? ToolStripItemDisplayStyle.Text
					: props.DisplayStyle == ToolDisplayStyle.ImageOnlyOnToolbars ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
			item.Enabled = props.Enabled && this.enabled;
			item.AccessibleDescription = props.AccessibleDescription;
			item.Tag = tool;
			if (menu == null)
				item.Click += delegate { this.ClickTool(tool); };
			return item;
		}
	}

	/// <summary>
	/// The area at one edge of the container where a manager's toolbars dock: it shows the toolbars
	/// docked at its position, the main menu bar as a menu.
	/// </summary>
	[ToolboxItem(false)]
	public class UltraToolbarsDockArea : Control
	{
		private UltraToolbarsManager toolbarsManager;
		private DockedPosition dockedPosition = DockedPosition.Top;

		/// <summary>The manager whose toolbars the area shows.</summary>
		public UltraToolbarsManager ToolbarsManager
		{
			get { return this.toolbarsManager; }
			set
			{
				if (this.toolbarsManager != null)
					this.toolbarsManager.Unregister(this);
				this.toolbarsManager = value;
				if (value != null)
					value.Register(this);
			}
		}

		/// <summary>The edge the area stands on.</summary>
		public DockedPosition DockedPosition
		{
			get { return this.dockedPosition; }
			set
			{
				this.dockedPosition = value;
				this.Dock = value == DockedPosition.Bottom ? DockStyle.Bottom : value == DockedPosition.Left ? DockStyle.Left
					: value == DockedPosition.Right ? DockStyle.Right : DockStyle.Top;
				this.RebuildToolbars();
			}
		}

		/// <summary>Puts a strip on the area for each visible toolbar docked at its position, in row order.</summary>
		internal void RebuildToolbars()
		{
			this.SuspendLayout();
			foreach (Control control in new ArrayList(this.Controls))
				control.Dispose();
			this.Controls.Clear();
			int extent = 0;
			if (this.toolbarsManager != null && this.toolbarsManager.Visible)
			{
				List<UltraToolbar> docked = new List<UltraToolbar>();
				foreach (UltraToolbar toolbar in this.toolbarsManager.Toolbars)
					if (toolbar.Visible && toolbar.DockedPosition == this.dockedPosition)
						docked.Add(toolbar);
				docked.Sort(delegate(UltraToolbar a, UltraToolbar b) { return a.DockedRow != b.DockedRow ? a.DockedRow.CompareTo(b.DockedRow) : a.DockedColumn.CompareTo(b.DockedColumn); });
				bool vertical = this.dockedPosition == DockedPosition.Left || this.dockedPosition == DockedPosition.Right;
				for (int i = docked.Count - 1; i >= 0; i--)
				{
					UltraToolbar toolbar = docked[i];
					ToolStrip strip = toolbar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
					strip.Text = toolbar.Text;
					strip.Dock = vertical ? DockStyle.Left : DockStyle.Top;
					if (vertical)
						strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
					strip.GripStyle = toolbar.Settings.GrabHandleStyle == GrabHandleStyle.None ? ToolStripGripStyle.Hidden : ToolStripGripStyle.Visible;
					foreach (ToolBase tool in toolbar.Tools)
					{
						if (!tool.VisibleResolved)
							continue;
						if (tool.InstanceProps.IsFirstInGroup && strip.Items.Count > 0)
							strip.Items.Add(new ToolStripSeparator());
						strip.Items.Add(this.toolbarsManager.CreateItem(tool, toolbar.IsMainMenuBar));
					}
					this.Controls.Add(strip);
					extent += vertical ? strip.PreferredSize.Width : strip.PreferredSize.Height;
				}
				if (vertical)
					this.Width = extent;
				else
					this.Height = extent;
			}
			else if (this.dockedPosition == DockedPosition.Left || this.dockedPosition == DockedPosition.Right)
				this.Width = 0;
			else
				this.Height = 0;
			this.ResumeLayout();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.toolbarsManager != null)
				this.toolbarsManager.Unregister(this);
			base.Dispose(disposing);
		}
	}
}
