namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Web.UI;

	/// <summary>
	/// Whether a node shows a check box.
	/// </summary>
	public enum CheckBoxes
	{
		NotSet,
		True,
		False
	}

	/// <summary>
	/// What the tree's nodes and the menu's items have in common: text, tag, link, image, check and
	/// expand state, style, data path, and their place in their owner's collection.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public abstract class Leaf
	{
		private string text = string.Empty;
		private object tag;
		private string imageUrl = string.Empty;
		private string targetUrl = string.Empty;
		private string targetFrame = string.Empty;
		private string toolTip = string.Empty;
		private bool isChecked;
		private bool expanded;
		private bool enabled = true;
		private bool populated;
		private bool showExpand;
		private bool dataBound;
		private string dataPath = string.Empty;
		private object dataItem;
		private Style style;
		private CheckBoxes checkBox = CheckBoxes.NotSet;
		internal LeafCollection collection;

		protected Leaf()
		{
		}

		protected Leaf( string text, object tag, string imageUrl, string targetUrl, string targetFrame )
		{
			this.text = text ?? string.Empty;
			this.tag = tag;
			this.imageUrl = imageUrl ?? string.Empty;
			this.targetUrl = targetUrl ?? string.Empty;
			this.targetFrame = targetFrame ?? string.Empty;
		}

		[DefaultValue( "" ), NotifyParentProperty( true )]
		public string Text { get { return this.text; } set { this.text = value ?? string.Empty; } }

		[DefaultValue( null ), NotifyParentProperty( true )]
		public object Tag { get { return this.tag; } set { this.tag = value; } }

		[DefaultValue( "" ), NotifyParentProperty( true ), UrlProperty]
		public string ImageUrl { get { return this.imageUrl; } set { this.imageUrl = value ?? string.Empty; } }

		[DefaultValue( "" ), NotifyParentProperty( true ), UrlProperty]
		public string TargetUrl { get { return this.targetUrl; } set { this.targetUrl = value ?? string.Empty; } }

		[DefaultValue( "" ), NotifyParentProperty( true )]
		public string TargetFrame { get { return this.targetFrame; } set { this.targetFrame = value ?? string.Empty; } }

		[DefaultValue( "" ), NotifyParentProperty( true )]
		public string ToolTip { get { return this.toolTip; } set { this.toolTip = value ?? string.Empty; } }

		[DefaultValue( false ), NotifyParentProperty( true )]
		public bool Checked { get { return this.isChecked; } set { this.isChecked = value; } }

		[DefaultValue( false ), NotifyParentProperty( true )]
		public bool Expanded { get { return this.expanded; } set { this.expanded = value; } }

		[DefaultValue( CheckBoxes.NotSet ), NotifyParentProperty( true )]
		public CheckBoxes CheckBox { get { return this.checkBox; } set { this.checkBox = value; } }

		[DefaultValue( true ), NotifyParentProperty( true )]
		public bool Enabled { get { return this.enabled; } set { this.enabled = value; } }

		/// <summary>Whether the children were loaded (load on demand).</summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool Populated { get { return this.populated; } set { this.populated = value; } }

		/// <summary>Whether the expand image shows though no children are loaded yet.</summary>
		[DefaultValue( false ), NotifyParentProperty( true )]
		public bool ShowExpand { get { return this.showExpand; } set { this.showExpand = value; } }

		/// <summary>The style of this node alone.</summary>
		[NotifyParentProperty( true ), PersistenceMode( PersistenceMode.InnerProperty ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public Style Style
		{
			get
			{
				if ( this.style == null )
					this.style = new Style();
				return this.style;
			}
		}

		internal bool HasStyle { get { return this.style != null && !this.style.IsEmpty(); } }

		/// <summary>The path of the data item the node was bound to.</summary>
		[Browsable( false )]
		public string DataPath { get { return this.dataPath; } }

		public void SetDataPath( string dataPath ) { this.dataPath = dataPath ?? string.Empty; }

		[Browsable( false )]
		public bool DataBound { get { return this.dataBound; } }

		public void SetDataBound( bool dataBound ) { this.dataBound = dataBound; }

		/// <summary>The data item while the node is being bound.</summary>
		[Browsable( false )]
		public object DataItem { get { return this.dataItem; } }

		public void SetDataItem( object dataItem ) { this.dataItem = dataItem; }

		/// <summary>Sets the expanded state without anything else.</summary>
		public void SetExpanded( bool expanded ) { this.expanded = expanded; }

		/// <summary>The children of this node.</summary>
		internal abstract LeafCollection Children { get; }

		/// <summary>The node this one is a child of, or null at the top.</summary>
		[Browsable( false )]
		public object Owner
		{
			get { return this.collection == null ? null : this.collection.owner; }
		}

		internal Leaf ParentLeaf
		{
			get { return this.collection == null ? null : this.collection.owner; }
		}

		/// <summary>The depth of the node, 0 at the top.</summary>
		[Browsable( false )]
		public int Level
		{
			get
			{
				int level = 0;
				for ( Leaf parent = this.ParentLeaf; parent != null; parent = parent.ParentLeaf )
					level++;
				return level;
			}
		}

		/// <summary>The position of the node in its collection, from 0.</summary>
		[Browsable( false )]
		public int Index
		{
			get { return this.collection == null ? -1 : this.collection.IndexOf( this ); }
		}

		/// <summary>The control the node belongs to.</summary>
		[Browsable( false )]
		public Control Control
		{
			get { return this.collection == null ? null : this.collection.control; }
		}

		/// <summary>
		/// The node's address: the 1-based positions from the top, each after an underscore.
		/// </summary>
		public string GetIdString()
		{
			string id = "_" + (this.Index + 1);
			Leaf parent = this.ParentLeaf;
			return parent == null ? id : parent.GetIdString() + id;
		}

		internal Leaf NextLeaf
		{
			get
			{
				if ( this.collection == null )
					return null;
				int index = this.collection.IndexOf( this ) + 1;
				return index < this.collection.Count ? this.collection.GetLeaf( index ) : null;
			}
		}

		public override string ToString()
		{
			return this.text;
		}
	}

	/// <summary>
	/// The nodes or items under one owner, each told who its owner and control are.
	/// </summary>
	public abstract class LeafCollection : CollectionBase
	{
		internal Leaf owner;
		internal Control control;

		protected LeafCollection()
		{
		}

		internal Leaf GetLeaf( int index )
		{
			return (Leaf)this.List[index];
		}

		internal int IndexOf( Leaf leaf )
		{
			return this.List.IndexOf( leaf );
		}

		protected override void OnInsertComplete( int index, object value )
		{
			Leaf leaf = (Leaf)value;
			leaf.collection = this;
			leaf.Children.setReferences( leaf );
			leaf.Children.setControl( this.control );
		}

		protected override void OnRemoveComplete( int index, object value )
		{
			((Leaf)value).collection = null;
		}

		protected override void OnClear()
		{
			foreach ( Leaf leaf in this.List )
				leaf.collection = null;
		}

		/// <summary>
		/// Makes the given node the owner of these nodes and of their children down the tree.
		/// </summary>
		public void setReferences( Leaf owner )
		{
			this.owner = owner;
			foreach ( Leaf leaf in this.List )
			{
				leaf.collection = this;
				leaf.Children.setReferences( leaf );
			}
		}

		/// <summary>
		/// Makes the control the control of these nodes and of their children down the tree.
		/// </summary>
		public void setControl( Control control )
		{
			this.control = control;
			foreach ( Leaf leaf in this.List )
				leaf.Children.setControl( control );
		}

		/// <summary>
		/// The first node, in depth-first order after the start node (or from the first node when
		/// there is none), whose text (when given) and tag (when given) match.
		/// </summary>
		internal Leaf SearchLeaf( string text, object tag, Leaf startAfter, bool caseSensitive )
		{
			bool started = startAfter == null;
			foreach ( Leaf leaf in LeafCollection.DepthFirst( this ) )
			{
				if ( !started )
				{
					started = leaf == startAfter;
					continue;
				}
				if ( text != null && string.Compare( text, leaf.Text, !caseSensitive ) != 0 )
					continue;
				if ( tag != null && !tag.Equals( leaf.Tag ) )
					continue;
				return leaf;
			}
			return null;
		}

		/// <summary>
		/// Every node of the collection and of its children, depth first.
		/// </summary>
		internal static IEnumerable DepthFirst( LeafCollection leaves )
		{
			foreach ( Leaf leaf in leaves.List )
			{
				yield return leaf;
				foreach ( Leaf child in DepthFirst( leaf.Children ) )
					yield return child;
			}
		}
	}

	/// <summary>
	/// A node of an <see cref="UltraWebTree"/>.
	/// </summary>
	public class Node : Leaf
	{
		private Nodes nodes;

		public Node()
		{
		}

		public Node( string text, object tag, string imageUrl, string targetUrl, string targetFrame )
			: base( text, tag, imageUrl, targetUrl, targetFrame )
		{
		}

		/// <summary>The child nodes.</summary>
		[PersistenceMode( PersistenceMode.InnerProperty ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public Nodes Nodes
		{
			get
			{
				if ( this.nodes == null )
				{
					this.nodes = new Nodes();
					this.nodes.setReferences( this );
					this.nodes.setControl( this.Control );
				}
				return this.nodes;
			}
		}

		/// <summary>Lets this node's children be the given collection.</summary>
		public void setNodes( Nodes nodes )
		{
			this.nodes = nodes;
		}

		internal override LeafCollection Children
		{
			get { return this.Nodes; }
		}

		[Browsable( false )]
		public Node Parent
		{
			get { return this.ParentLeaf as Node; }
		}

		[Browsable( false )]
		public bool HasNodes
		{
			get { return this.nodes != null && this.nodes.Count > 0; }
		}

		[Browsable( false )]
		public Node FirstNode
		{
			get { return this.HasNodes ? this.nodes[0] : null; }
		}

		[Browsable( false )]
		public Node NextNode
		{
			get { return this.NextLeaf as Node; }
		}

		/// <summary>
		/// Whether this is the selected node of its tree.
		/// </summary>
		[Browsable( false )]
		public bool Selected
		{
			get
			{
				UltraWebTree tree = this.Control as UltraWebTree;
				return tree != null && tree.rp.SelectedNode == this;
			}
			set
			{
				UltraWebTree tree = this.Control as UltraWebTree;
				if ( tree == null )
					return;
				if ( value )
					tree.rp.SelectedNode = this;
				else if ( tree.rp.SelectedNode == this )
					tree.rp.SelectedNode = null;
			}
		}

		/// <summary>
		/// Expands the node, and its children down the tree when asked to.
		/// </summary>
		public void Expand( bool expandChildren )
		{
			this.Expanded = true;
			if ( expandChildren && this.HasNodes )
			{
				foreach ( Node child in this.nodes )
					child.Expand( true );
			}
		}
	}

	/// <summary>
	/// The nodes of a tree or of a node.
	/// </summary>
	public class Nodes : LeafCollection
	{
		public Node this[int index]
		{
			get { return index < 0 || index >= this.Count ? null : (Node)this.List[index]; }
		}

		public int Add( Node node )
		{
			return this.List.Add( node );
		}

		/// <summary>Adds a node with the text and returns it.</summary>
		public Node Add( string text )
		{
			Node node = new Node( text, null, null, null, null );
			this.List.Add( node );
			return node;
		}

		public void Insert( int index, Node node )
		{
			this.List.Insert( index, node );
		}

		public void Remove( Node node )
		{
			this.List.Remove( node );
		}

		public Node Search( string text, object tag, Node startAfter, bool caseSensitive )
		{
			return (Node)this.SearchLeaf( text, tag, startAfter, caseSensitive );
		}

		/// <summary>
		/// The first node after the start node whose target url matches.
		/// </summary>
		public Node SearchByTargetURL( string url, Node startAfter, bool caseSensitive )
		{
			bool started = startAfter == null;
			foreach ( Node node in LeafCollection.DepthFirst( this ) )
			{
				if ( !started )
					started = node == startAfter;
				else if ( string.Compare( url, node.TargetUrl, !caseSensitive ) == 0 )
					return node;
			}
			return null;
		}
	}

	/// <summary>
	/// Every node of a tree, depth first.
	/// </summary>
	public class NodeEnumerator : IEnumerator
	{
		private IEnumerator nodes;

		public NodeEnumerator( UltraWebTree tree )
		{
			this.nodes = LeafCollection.DepthFirst( tree.Nodes ).GetEnumerator();
		}

		public object Current { get { return this.nodes.Current; } }
		public bool MoveNext() { return this.nodes.MoveNext(); }
		public void Reset() { this.nodes.Reset(); }
	}

	/// <summary>
	/// An item of an <see cref="UltraWebMenu"/>.
	/// </summary>
	public class Item : Leaf
	{
		private Items items;

		public Item()
		{
		}

		public Item( string text, object tag, string imageUrl, string targetUrl, string targetFrame )
			: base( text, tag, imageUrl, targetUrl, targetFrame )
		{
		}

		/// <summary>The items of this item's sub-menu.</summary>
		[PersistenceMode( PersistenceMode.InnerProperty ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public Items Items
		{
			get
			{
				if ( this.items == null )
				{
					this.items = new Items();
					this.items.setReferences( this );
					this.items.setControl( this.Control );
				}
				return this.items;
			}
		}

		/// <summary>Lets this item's sub-items be the given collection.</summary>
		public void setItems( Items items )
		{
			this.items = items;
		}

		internal override LeafCollection Children
		{
			get { return this.Items; }
		}

		[Browsable( false )]
		public Item Parent
		{
			get { return this.ParentLeaf as Item; }
		}

		[Browsable( false )]
		public bool HasItems
		{
			get { return this.items != null && this.items.Count > 0; }
		}
	}

	/// <summary>
	/// The items of a menu or of an item.
	/// </summary>
	public class Items : LeafCollection
	{
		public Item this[int index]
		{
			get { return index < 0 || index >= this.Count ? null : (Item)this.List[index]; }
		}

		public int Add( Item item )
		{
			return this.List.Add( item );
		}

		/// <summary>Adds an item with the text and returns it.</summary>
		public Item Add( string text )
		{
			Item item = new Item( text, null, null, null, null );
			this.List.Add( item );
			return item;
		}

		public void Insert( int index, Item item )
		{
			this.List.Insert( index, item );
		}

		public void Remove( Item item )
		{
			this.List.Remove( item );
		}
	}

	/// <summary>
	/// Every item of a menu, depth first, after a start item when one is given.
	/// </summary>
	public class ItemEnumerator : IEnumerator
	{
		private UltraWebMenu menu;
		private Item startAfter;
		private IEnumerator items;

		public ItemEnumerator( UltraWebMenu menu ) : this( menu, null )
		{
		}

		public ItemEnumerator( UltraWebMenu menu, Item startAfter )
		{
			this.menu = menu;
			this.startAfter = startAfter;
			this.Reset();
		}

		public object Current { get { return this.items.Current; } }
		public bool MoveNext() { return this.items.MoveNext(); }

		public void Reset()
		{
			this.items = LeafCollection.DepthFirst( this.menu.Items ).GetEnumerator();
			if ( this.startAfter == null )
				return;
			while ( this.items.MoveNext() && this.items.Current != this.startAfter )
			{
			}
		}
	}
}
