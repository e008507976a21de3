using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Whether nodes of a tree can be dragged, dropped, or both.
	/// </summary>
	public enum DragDropMode
	{
		Default,
		Copy,
		Move
	}

	/// <summary>
	/// What a drop did with the dragged nodes.
	/// </summary>
	public enum DragDropEffect
	{
		None,
		Copy,
		Move
	}

	/// <summary>
	/// Where the nodes were dropped, relative to the destination node.
	/// </summary>
	public enum DragDropPoint
	{
		On,
		Before,
		After
	}

	/// <summary>
	/// Which tree events post the page back.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DataTreeAutoPostBackFlags
	{
		[DefaultValue(AutoPostBackFlag.Off)] public AutoPostBackFlag NodeClick { get; set; }
		[DefaultValue(AutoPostBackFlag.Off)] public AutoPostBackFlag NodeEditingTextChanged { get; set; }
		[DefaultValue(AutoPostBackFlag.Off)] public AutoPostBackFlag SelectionChanged { get; set; }
		[DefaultValue(AutoPostBackFlag.Off)] public AutoPostBackFlag CheckBoxSelectionChanged { get; set; }
		[DefaultValue(AutoPostBackFlag.Off)] public AutoPostBackFlag NodeExpanded { get; set; }
		[DefaultValue(AutoPostBackFlag.Off)] public AutoPostBackFlag NodeCollapsed { get; set; }
		[DefaultValue(AutoPostBackFlag.Off)] public AutoPostBackFlag NodeAdded { get; set; }
		[DefaultValue(AutoPostBackFlag.Off)] public AutoPostBackFlag NodeRemoved { get; set; }
		[DefaultValue(AutoPostBackFlag.Off)] public AutoPostBackFlag NodeDropped { get; set; }
	}

	/// <summary>
	/// A node of a tree.
	/// </summary>
	public class DataTreeNode : NavItem
	{
		private DataTreeNodeCollection _nodes;

		public string Value { get { return this.GetValue(2, string.Empty); } set { this.SetValue(2, value); } }

		public DataTreeNodeCollection Nodes
		{
			get
			{
				if (_nodes == null)
					_nodes = new DataTreeNodeCollection();
				return _nodes;
			}
		}

		internal override IList ChildItems { get { return this.Nodes; } }

		protected override int PropCount { get { return 3; } }
	}

	public class DataTreeNodeCollection : List<DataTreeNode>
	{
	}

	/// <summary>
	/// A tree: its nodes are written as nested lists, and a click that the client posts on a node raises NodeClick.
	/// </summary>
	public class WebDataTree : ControlMain, INavItemOwner
	{
		private DataTreeAutoPostBackFlags _autoPostBackFlags = new DataTreeAutoPostBackFlags();
		private DataTreeNodeCollection _nodes = new DataTreeNodeCollection();
		private DragDropSettings _dragDropSettings;

		public event EventHandler<DataTreeNodeClickEventArgs> NodeClick;

		public DataTreeAutoPostBackFlags AutoPostBackFlags { get { return _autoPostBackFlags; } }

		public DataTreeClientEvents ClientEvents { get { return (DataTreeClientEvents)this.ClientEventsBase; } }

		public DataTreeNodeCollection Nodes { get { return _nodes; } }

		public DragDropSettings DragDropSettings
		{
			get
			{
				if (_dragDropSettings == null)
					_dragDropSettings = new DragDropSettings(this);
				return _dragDropSettings;
			}
		}

		/// <summary>
		/// Every node, depth first, each given its address.
		/// </summary>
		internal ArrayList AllNodes { get { return NavItem.AllItems(_nodes); } }

		IEnumerable INavItemOwner.AllNavItems { get { return this.AllNodes; } }

		internal void OnNodeClick(DataTreeNodeClickEventArgs e)
		{
			if (this.NodeClick != null)
				this.NodeClick(this, e);
		}

		protected override RunBot CreateRunBot()
		{
			return new DataTreeBot(this);
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			return new DataTreeClientEvents(this, this.IsTrackingViewState);
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			base.RenderContents(writer);
			NavItem.RenderItems(writer, _nodes);
		}
	}

	/// <summary>
	/// The run bot of a tree: the nodes go to the client as a collection, and a click posted on a node
	/// (its property 13, as on a menu item, with the mouse button as the value) raises NodeClick.
	/// </summary>
	internal class DataTreeBot : NavBot
	{
		private const int ClickedID = 13;
		private WebDataTree _tree;

		public DataTreeBot(WebDataTree tree) : base(tree)
		{
			_tree = tree;
		}

		protected override void SaveClientCollections(ArrayList collectionList)
		{
			base.SaveClientCollections(collectionList);
			collectionList.Add(_tree.AllNodes);
		}

		protected override bool FormatCollectionEvent(NavItem item, int propIndex, object value)
		{
			if (propIndex != ClickedID)
				return base.FormatCollectionEvent(item, propIndex, value);
			this.EventList.Add(new Pair(ClickedID, new DataTreeNodeClickEventArgs((DataTreeNode)item, Convert.ToInt32(value))));
			return true;
		}

		protected override void RaisePostDataChangedEvent()
		{
			foreach (Pair eventItem in this.EventList)
				_tree.OnNodeClick((DataTreeNodeClickEventArgs)eventItem.Second);
		}

		/// <summary>
		/// While the tree has no nodes yet (a page adds them in its Load), the posted state waits until
		/// the tree loads, so the nodes it names are found.
		/// </summary>
		protected override bool DeferLoadPostDataProcessing
		{
			get { return _tree.Nodes.Count == 0; }
		}
	}

	/// <summary>
	/// The arguments of a menu item command.
	/// </summary>
	public class WebDataMenuCommandEventArgs : CommandEventArgs
	{
		public WebDataMenuCommandEventArgs(CommandEventArgs originalArgs) : base(originalArgs)
		{
		}
	}
}
