using System;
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
	public class DataTreeNode : CollectionUIObject
	{
		private DataTreeNodeCollection _nodes;

		public string Text { get { return this.GetValue(1, string.Empty); } set { this.SetValue(1, value); } }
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

		protected override int PropCount { get { return 3; } }
	}

	public class DataTreeNodeCollection : List<DataTreeNode>
	{
	}

	/// <summary>
	/// A tree.
	/// </summary>
	public class WebDataTree : ControlMain
	{
		private DataTreeAutoPostBackFlags _autoPostBackFlags = new DataTreeAutoPostBackFlags();
		private DataTreeNodeCollection _nodes = new DataTreeNodeCollection();
		private DragDropSettings _dragDropSettings;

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

		protected override ClientEventsBase CreateClientEvents()
		{
			return new DataTreeClientEvents(this, this.IsTrackingViewState);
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
