/*
 * Turns the rows of a data source into tree nodes or menu items. NodeBinding objects say which
 * field or fixed value supplies each part of a node. The binding collections choose the best
 * binding for a row's table name and depth. DataBindNavigator walks the rows recursively, building
 * one leaf per row and descending through each table's child relations. DataBindTree and
 * DataBindMenu supply their control's leaf type, binding collection, bound event and depth limit,
 * and the tree also re-expands listed nodes after binding.
 */
namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// How the data items of one type or level become nodes: the fields their text, tag, image,
	/// link and tool tip come from, or fixed values.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class NodeBinding
	{
		private string dataMember = string.Empty;
		private int depth = -1;
		private string textField = string.Empty, formatString = string.Empty, text = string.Empty;
		private string tagField = string.Empty, tag = string.Empty;
		private string imageUrlField = string.Empty, imageUrl = string.Empty;
		private string targetUrlField = string.Empty, targetUrl = string.Empty;
		private string toolTipField = string.Empty, toolTip = string.Empty;
		private string targetFrame = string.Empty;
		private bool showCheckBox;

		/// <summary>
		/// Every string setter stores an empty string for null, so the binder tests Length without
		/// a null check.
		/// </summary>
		[DefaultValue( "" )] public string DataMember { get { return this.dataMember; } set { this.dataMember = value ?? string.Empty; } }
		/// <summary>
		/// -1 means the binding applies at any depth.
		/// </summary>
		[DefaultValue( -1 )] public int Depth { get { return this.depth; } set { this.depth = value; } }
		[DefaultValue( "" )] public string TextField { get { return this.textField; } set { this.textField = value ?? string.Empty; } }
		[DefaultValue( "" )] public string FormatString { get { return this.formatString; } set { this.formatString = value ?? string.Empty; } }
		[DefaultValue( "" )] public string Text { get { return this.text; } set { this.text = value ?? string.Empty; } }
		[DefaultValue( "" )] public string TagField { get { return this.tagField; } set { this.tagField = value ?? string.Empty; } }
		[DefaultValue( "" )] public string Tag { get { return this.tag; } set { this.tag = value ?? string.Empty; } }
		[DefaultValue( "" )] public string ImageUrlField { get { return this.imageUrlField; } set { this.imageUrlField = value ?? string.Empty; } }
		[DefaultValue( "" )] public string ImageUrl { get { return this.imageUrl; } set { this.imageUrl = value ?? string.Empty; } }
		[DefaultValue( "" )] public string TargetUrlField { get { return this.targetUrlField; } set { this.targetUrlField = value ?? string.Empty; } }
		[DefaultValue( "" )] public string TargetUrl { get { return this.targetUrl; } set { this.targetUrl = value ?? string.Empty; } }
		[DefaultValue( "" )] public string ToolTipField { get { return this.toolTipField; } set { this.toolTipField = value ?? string.Empty; } }
		[DefaultValue( "" )] public string ToolTip { get { return this.toolTip; } set { this.toolTip = value ?? string.Empty; } }
		[DefaultValue( "" )] public string TargetFrame { get { return this.targetFrame; } set { this.targetFrame = value ?? string.Empty; } }
		[DefaultValue( false )] public bool ShowCheckBox { get { return this.showCheckBox; } set { this.showCheckBox = value; } }
	}

	/// <summary>
	/// How the data items of one type or level become menu items.
	/// </summary>
	public class ItemBinding : NodeBinding
	{
	}

	/// <summary>
	/// The node bindings of a tree.
	/// </summary>
	public class NodeBindingCollection : CollectionBase, IStateManager
	{
		private Control owner;
		private bool isTrackingViewState;

		public NodeBindingCollection( Control owner )
		{
			this.owner = owner;
		}

		public int Add( NodeBinding binding ) { return this.List.Add( binding ); }

		/// <summary>
		/// The binding for data items of the type at the depth: one naming both, else one naming
		/// the type, else one naming the depth, else one naming neither.
		/// </summary>
		public NodeBinding GetBindingFromContext( string type, int level )
		{
			// Example: with bindings A (DataMember "Orders", Depth -1), B (no member, Depth 1) and
			// C (no member, Depth -1), an Orders row at level 1 gets A, a Customers row at level 1
			// gets B, and a Customers row at level 0 gets C. A binding naming "Orders" at depth 2
			// is returned at once for an Orders row at level 2.
			NodeBinding byType = null, byDepth = null, general = null;
			foreach ( NodeBinding binding in this.List )
			{
				// The type comparison ignores case, and an empty DataMember never matches a type,
				// not even an empty one.
				bool typeMatches = binding.DataMember.Length > 0 && string.Compare( binding.DataMember, type, true ) == 0;
				bool depthMatches = binding.Depth == level;
				if ( typeMatches && depthMatches )
					return binding;
				// Only the first binding of each kind, in list order, is kept. A binding that
				// names a type together with a different depth fits none of the three kinds and is
				// skipped.
				if ( typeMatches && binding.Depth == -1 && byType == null )
					byType = binding;
				else if ( depthMatches && binding.DataMember.Length == 0 && byDepth == null )
					byDepth = binding;
				else if ( binding.DataMember.Length == 0 && binding.Depth == -1 && general == null )
					general = binding;
			}
			// The result is null when nothing fits. The binder then falls back to the row's first
			// column for the text.
			return byType ?? byDepth ?? general;
		}

		bool IStateManager.IsTrackingViewState { get { return this.isTrackingViewState; } }
		/// <summary>
		/// No view state is kept: SaveViewState returns null and LoadViewState ignores its
		/// argument, so this collection does not carry bindings across postbacks.
		/// </summary>
		void IStateManager.LoadViewState( object state ) { }
		object IStateManager.SaveViewState() { return null; }
		void IStateManager.TrackViewState() { this.isTrackingViewState = true; }
	}

	/// <summary>
	/// The item bindings of a menu.
	/// </summary>
	public class ItemBindingCollection : NodeBindingCollection
	{
		public ItemBindingCollection( Control owner ) : base( owner ) { }

		public new ItemBinding GetBindingFromContext( string type, int level )
		{
			// "as" yields null when the chosen binding is a plain NodeBinding. The result is then
			// null rather than the next candidate.
			return base.GetBindingFromContext( type, level ) as ItemBinding;
		}
	}

	/// <summary>
	/// Binds the rows of a data view or list to nodes or items: one for each row, its text from the
	/// binding of its table and level or else its first column, its children from the rows related
	/// to it through its table's child relations.
	/// </summary>
	internal abstract class DataBindNavigator
	{
		internal RenderProps rp;

		/// <summary>
		/// These four members tie the walk to one control: the leaf type to build, where bindings
		/// come from, the event raised for each leaf, and the depth limit, where -1 means no limit.
		/// </summary>
		protected abstract Leaf CreateLeaf( string text, string tag, string imageUrl, string targetUrl, string targetFrame );

		protected abstract NodeBinding GetBinding( string type, int level );

		protected abstract void OnBound( Leaf leaf );

		protected abstract int MaxDepth { get; }

		internal void DataBind( IEnumerable rows, string dataMember, LeafCollection leaves )
		{
			// Existing leaves are dropped first, so binding again replaces the nodes rather than
			// appending to them.
			leaves.Clear();
			this.BindRows( rows, dataMember, leaves, 0 );
		}

		private void BindRows( IEnumerable rows, string dataMember, LeafCollection leaves, int level )
		{
			foreach ( object row in rows )
			{
				DataRowView rowView = row as DataRowView;
				// DataRowView rows are typed by their table's name. Rows of any other kind all
				// take the dataMember passed in: the caller's at the top, and the child table's
				// name for related rows.
				string type = rowView != null ? rowView.Row.Table.TableName : dataMember;
				NodeBinding binding = this.GetBinding( type, level );
				// TypeDescriptor presents a DataRowView's columns as properties, and a plain
				// object's public properties as themselves, so Field looks values up by name for
				// both.
				PropertyDescriptorCollection props = TypeDescriptor.GetProperties( row );
				string text = Field( row, props, binding == null ? string.Empty : binding.TextField );
				// FormatString gets the field text as argument {0}. For example, "Order {0}" with
				// the value 42 gives "Order 42". A null field is not formatted.
				if ( text != null && binding != null && binding.FormatString.Length > 0 )
					text = string.Format( binding.FormatString, text );
				// When the field is unbound, missing, null, DBNull or empty, the text falls back
				// in order to the binding's fixed Text, then to the first property's value, then
				// to row.ToString().
				if ( string.IsNullOrEmpty( text ) )
					text = binding != null && binding.Text.Length > 0 ? binding.Text
						: props.Count > 0 ? Convert.ToString( props[0].GetValue( row ) ) : row.ToString();
				// For tag, image and link, the field value wins and the fixed value is the
				// fallback. With no binding, the tag is null and the others are empty. A field
				// holding an empty string still wins, because only null falls through "??".
				Leaf leaf = this.CreateLeaf( text,
					Field( row, props, binding == null ? string.Empty : binding.TagField ) ?? (binding == null ? null : binding.Tag),
					Field( row, props, binding == null ? string.Empty : binding.ImageUrlField ) ?? (binding == null ? string.Empty : binding.ImageUrl),
					Field( row, props, binding == null ? string.Empty : binding.TargetUrlField ) ?? (binding == null ? string.Empty : binding.TargetUrl),
					binding == null ? string.Empty : binding.TargetFrame );
				leaf.ToolTip = Field( row, props, binding == null ? string.Empty : binding.ToolTipField ) ?? (binding == null ? string.Empty : binding.ToolTip);
				if ( binding != null && binding.ShowCheckBox )
					leaf.CheckBox = CheckBoxes.True;
				// The leaf is added before OnBound runs, so handlers see it in place with its data
				// item set. The item is cleared right afterwards, so it is reachable only during
				// the event.
				leaf.SetDataBound( true );
				((IList)leaves).Add( leaf );
				leaf.SetDataItem( row );
				this.OnBound( leaf );
				leaf.SetDataItem( null );
				// Only DataRowView rows get children. With MaxDepth 1, rows at level 0 get
				// children at level 1, and those get none. With MaxDepth 0, only the top rows are
				// bound.
				if ( rowView == null || (this.MaxDepth != -1 && level >= this.MaxDepth) )
					continue;
				// Each child relation is bound in turn into the same Children collection, so the
				// rows of a table's first relation come before those of its second. The recursion
				// calls BindRows, which does not clear anything.
				foreach ( DataRelation relation in rowView.Row.Table.ChildRelations )
					this.BindRows( rowView.CreateChildView( relation ), relation.ChildTable.TableName, leaf.Children, level + 1 );
			}
		}

		private static string Field( object row, PropertyDescriptorCollection props, string field )
		{
			// An empty field name means "not bound" and yields null, so the caller's fallback
			// applies.
			if ( field.Length == 0 )
				return null;
			// Find with ignoreCase true matches names regardless of case. An unknown name yields
			// null rather than an exception.
			PropertyDescriptor prop = props.Find( field, true );
			object value = prop == null ? null : prop.GetValue( row );
			return value == null || value is DBNull ? null : value.ToString();
		}
	}

	/// <summary>
	/// Binds a tree's nodes to rows.
	/// </summary>
	internal class DataBindTree : DataBindNavigator
	{
		private UltraWebTree tree;

		internal DataBindTree( UltraWebTree tree )
		{
			this.tree = tree;
		}

		protected override Leaf CreateLeaf( string text, string tag, string imageUrl, string targetUrl, string targetFrame )
		{
			return new Node( text, tag, imageUrl, targetUrl, targetFrame );
		}

		protected override NodeBinding GetBinding( string type, int level ) { return this.tree.DataBindings.GetBindingFromContext( type, level ); }

		protected override void OnBound( Leaf leaf ) { this.tree.OnNodeBound( (Node)leaf ); }

		protected override int MaxDepth { get { return this.tree.MaxDataBindDepth; } }

		/// <summary>
		/// Binds the rows, then expands the nodes whose addresses are listed.
		/// </summary>
		internal void DataBind( IEnumerable rows, string dataMember, Nodes nodes, ArrayList expandList )
		{
			// Expansion runs after binding, so it applies to the rebuilt nodes. Ids that resolve
			// to no node are skipped.
			this.DataBind( rows, dataMember, nodes );
			if ( expandList == null )
				return;
			// foreach casts each entry to string, so an entry of any other type throws
			// InvalidCastException.
			foreach ( string id in expandList )
			{
				Node node = this.tree.GetNodeFromId( id );
				if ( node != null )
					node.SetExpanded( true );
			}
		}
	}

	/// <summary>
	/// Binds a menu's items to rows.
	/// </summary>
	internal class DataBindMenu : DataBindNavigator
	{
		private UltraWebMenu menu;

		internal DataBindMenu( UltraWebMenu menu )
		{
			this.menu = menu;
		}

		protected override Leaf CreateLeaf( string text, string tag, string imageUrl, string targetUrl, string targetFrame )
		{
			return new Item( text, tag, imageUrl, targetUrl, targetFrame );
		}

		protected override NodeBinding GetBinding( string type, int level ) { return this.menu.DataBindings.GetBindingFromContext( type, level ); }

		protected override void OnBound( Leaf leaf ) { this.menu.OnMenuItemBound( (Item)leaf ); }

		protected override int MaxDepth { get { return this.menu.MaxDataBindDepth; } }
	}
}
