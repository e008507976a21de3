/*
 * Defines a menu control whose items form a tree. Each DataMenuItem holds its children in Items
 * and also exposes that list as ChildItems, so the shared NavItem code can walk and render the
 * tree. The menu exposes the flattened tree through INavItemOwner. Menu-wide behaviour settings
 * are kept in the control's RunBot, a DataMenuBot, under short string keys, while the selected
 * item is a plain field. ItemClick and ItemSelected are raised through internal methods that do
 * nothing when no handler is attached.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// The properties of a menu item that the client posts; 13 is a click.
	/// </summary>
	public enum DataMenuItemProps
	{
		Flags = 0,
		/// <summary>
		/// 13 is the highest slot a DataMenuItem has, since its PropCount of 14 covers slots 0 to
		/// 13.
		/// </summary>
		Clicked = 13
	}

	/// <summary>
	/// The settings of a group of menu items, tagged with the address of the item that owns it.
	/// </summary>
	public class DataMenuGroupSettings : ObjectBase
	{
		public string OwnerItemFullAddress
		{
			get { return this.GetValue(0, string.Empty); }
			// Slot 0, the only slot this class declares.
			set { this.SetValue(0, value); }
		}

		protected override int PropCount { get { return 1; } }
	}

	/// <summary>
	/// The settings shared by the items of a menu.
	/// </summary>
	public class DataMenuItemSettings : ObjectBase
	{
	}

	/// <summary>
	/// An item of a menu.
	/// </summary>
	public class DataMenuItem : NavItem
	{
		private List<DataMenuItem> _items = new List<DataMenuItem>();
		private DataMenuGroupSettings _groupSettings = new DataMenuGroupSettings();

		public DataMenuItem()
		{
		}

		public DataMenuItem(string text)
		{
			// Sets the inherited Text, the same as assigning it after the parameterless
			// constructor.
			this.Text = text;
		}

		public List<DataMenuItem> Items { get { return _items; } }

		/// <summary>
		/// The same list as Items, so children added through either one are seen by both the public
		/// API and NavItem's walk.
		/// </summary>
		internal override IList ChildItems { get { return _items; } }

		public DataMenuGroupSettings GroupSettings { get { return _groupSettings; } }

		/// <summary>
		/// Fourteen slots, 0 to 13, so DataMenuItemProps.Clicked at 13 falls inside the range.
		/// </summary>
		protected override int PropCount { get { return 14; } }
	}

	/// <summary>
	/// The arguments of the menu's item events.
	/// </summary>
	public class DataMenuItemEventArgs : EventArgs
	{
		private DataMenuItem _item;

		public DataMenuItemEventArgs(DataMenuItem item)
		{
			_item = item;
		}

		public DataMenuItem Item { get { return _item; } }
	}

	/// <summary>
	/// Which menu events post the page back.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DataMenuAutoPostBackFlags
	{
		[DefaultValue(AutoPostBackFlag.Off)] public AutoPostBackFlag ItemClick { get; set; }
		[DefaultValue(AutoPostBackFlag.Off)] public AutoPostBackFlag ItemSelected { get; set; }
	}

	/// <summary>
	/// A menu of items and sub-menus.
	/// </summary>
	public class WebDataMenu : ControlMain, INavItemOwner
	{
		/// <summary>
		/// RunBot keys for the settings below. Each key must stay unique, since a shared key would
		/// make two properties read and write one value.
		/// </summary>
		private const string EnableScrollingID = "ES", SubMenuClosingDelayID = "SCD", SubMenuOpeningDelayID = "SOD", ActivateOnHoverID = "AOH", CloseMenuOnClickID = "CMC";

		private List<DataMenuItem> _items = new List<DataMenuItem>();
		private DataMenuGroupSettings _groupSettings = new DataMenuGroupSettings();
		private DataMenuItemSettings _itemSettings = new DataMenuItemSettings();
		private DataMenuAutoPostBackFlags _autoPostBackFlags = new DataMenuAutoPostBackFlags();
		private DataMenuItem _selectedItem;

		public event EventHandler<DataMenuItemEventArgs> ItemClick;
		public event EventHandler<DataMenuItemEventArgs> ItemSelected;

		public List<DataMenuItem> Items { get { return _items; } }

		public DataMenuGroupSettings GroupSettings { get { return _groupSettings; } }

		public DataMenuItemSettings ItemSettings { get { return _itemSettings; } }

		public DataMenuAutoPostBackFlags AutoPostBackFlags { get { return _autoPostBackFlags; } }

		public DataMenuClientEvents ClientEvents { get { return (DataMenuClientEvents)this.ClientEventsBase; } }

		[DefaultValue(false)]
		public bool EnableScrolling { get { return this.RunBot.GetValue(EnableScrollingID, false); } set { this.RunBot.SetValue(EnableScrollingID, value); } }

		[DefaultValue(500)]
		public int SubMenuClosingDelay { get { return this.RunBot.GetValue(SubMenuClosingDelayID, 500); } set { this.RunBot.SetValue(SubMenuClosingDelayID, value); } }

		[DefaultValue(0)]
		public int SubMenuOpeningDelay { get { return this.RunBot.GetValue(SubMenuOpeningDelayID, 0); } set { this.RunBot.SetValue(SubMenuOpeningDelayID, value); } }

		[DefaultValue(true)]
		public bool ActivateOnHover { get { return this.RunBot.GetValue(ActivateOnHoverID, true); } set { this.RunBot.SetValue(ActivateOnHoverID, value); } }

		[DefaultValue(false)]
		public bool CloseMenuOnClick { get { return this.RunBot.GetValue(CloseMenuOnClickID, false); } set { this.RunBot.SetValue(CloseMenuOnClickID, value); } }

		[Browsable(false)]
		public DataMenuItem SelectedItem
		{
			get { return _selectedItem; }
			// Kept only on the control, not in RunBot, and not checked to be one of this menu's
			// items.
			set { _selectedItem = value; }
		}

		/// <summary>
		/// Lets other code skip raising a click on the server when no handler is attached.
		/// </summary>
		internal bool HasItemClick { get { return this.ItemClick != null; } }

		/// <summary>
		/// Every item, depth first, each given its address.
		/// </summary>
		internal ArrayList Allitems { get { return NavItem.AllItems(_items); } }

		/// <summary>
		/// Built from the top-level list, so an item appears here only if it can be reached from
		/// Items.
		/// </summary>
		IEnumerable INavItemOwner.AllNavItems { get { return this.Allitems; } }

		internal void OnItemSelected(DataMenuItemEventArgs e)
		{
			if (this.ItemSelected != null)
				this.ItemSelected(this, e);
		}

		internal void OnItemClick(DataMenuItemEventArgs e)
		{
			if (this.ItemClick != null)
				this.ItemClick(this, e);
		}

		protected override RunBot CreateRunBot()
		{
			// Supplies the menu's own RunBot type, which the settings above read and write.
			return new DataMenuBot(this);
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			return new DataMenuClientEvents(this, this.IsTrackingViewState);
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			base.RenderContents(writer);
			// Only the top-level items are passed; deeper items are reached only through their
			// parents.
			NavItem.RenderItems(writer, _items);
		}
	}
}
