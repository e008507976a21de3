namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;

	public delegate void DemandLoadEventHandler( object sender, WebTreeNodeEventArgs e );
	public delegate void NodeClickedEventHandler( object sender, WebTreeNodeEventArgs e );
	public delegate void NodeExpandedEventHandler( object sender, WebTreeNodeEventArgs e );
	public delegate void NodeCollapsedEventHandler( object sender, WebTreeNodeEventArgs e );
	public delegate void NodeChangedEventHandler( object sender, WebTreeNodeEventArgs e );
	public delegate void NodeBoundEventHandler( object sender, WebTreeNodeEventArgs e );
	public delegate void NodeSelectionChangeEventHandler( object sender, WebTreeNodeEventArgs e );
	public delegate void NodeAddedEventHandler( object sender, WebTreeNodeEventArgs e );
	public delegate void NodeRemovedEventHandler( object sender, WebTreeNodeEventArgs e );
	public delegate void NodeCheckedEventHandler( object sender, WebTreeNodeCheckedEventArgs e );
	public delegate void NodeDroppedEventHandler( object sender, WebTreeNodeDroppedEventArgs e );
	public delegate void MenuItemClickedEventHandler( object sender, WebMenuItemEventArgs e );
	public delegate void MenuItemCheckedEventHandler( object sender, WebMenuItemCheckedEventArgs e );
	public delegate void MenuItemBoundEventHandler( object sender, WebMenuItemEventArgs e );

	/// <summary>
	/// The node an event of a tree is about, and its text before an edit.
	/// </summary>
	public class WebTreeNodeEventArgs : EventArgs
	{
		private Node node;
		private string oldText;

		public WebTreeNodeEventArgs( Node node ) : this( node, null ) { }

		public WebTreeNodeEventArgs( Node node, string oldText )
		{
			this.node = node;
			this.oldText = oldText;
		}

		public Node Node { get { return this.node; } }
		public string OldText { get { return this.oldText; } }
	}

	/// <summary>
	/// The node whose check box changed, and its state before.
	/// </summary>
	public class WebTreeNodeCheckedEventArgs : WebTreeNodeEventArgs
	{
		private bool oldChecked;

		public WebTreeNodeCheckedEventArgs( Node node, bool oldChecked ) : base( node )
		{
			this.oldChecked = oldChecked;
		}

		public bool OldChecked { get { return this.oldChecked; } }
	}

	/// <summary>
	/// The node something was dropped on, where it came from and what it carried.
	/// </summary>
	public class WebTreeNodeDroppedEventArgs : WebTreeNodeEventArgs
	{
		private string sourceName;
		private string nodeData;

		public WebTreeNodeDroppedEventArgs( Node node, string sourceName, string nodeData ) : base( node )
		{
			this.sourceName = sourceName;
			this.nodeData = nodeData;
		}

		public string SourceName { get { return this.sourceName; } }
		public string NodeData { get { return this.nodeData; } }
	}

	/// <summary>
	/// The item an event of a menu is about.
	/// </summary>
	public class WebMenuItemEventArgs : EventArgs
	{
		private Item item;

		public WebMenuItemEventArgs( Item item )
		{
			this.item = item;
		}

		public Item Item { get { return this.item; } }
	}

	/// <summary>
	/// The item whose check mark changed, and its state before.
	/// </summary>
	public class WebMenuItemCheckedEventArgs : WebMenuItemEventArgs
	{
		private bool oldChecked;

		public WebMenuItemCheckedEventArgs( Item item, bool oldChecked ) : base( item )
		{
			this.oldChecked = oldChecked;
		}

		public bool OldChecked { get { return this.oldChecked; } }
	}
}
