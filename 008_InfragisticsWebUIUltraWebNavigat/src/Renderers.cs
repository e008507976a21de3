namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.Web;
	using System.Web.UI;

	/// <summary>
	/// Base of the renderers of the tree and the menu: writes their HTML from the render props and
	/// the script that posts their events back as "address:Action".
	/// </summary>
	internal abstract class NavRendererBase
	{
		internal RenderProps rp;
		internal HtmlTextWriter o;
		internal int _level;
		internal int[] levelCounters = new int[30];

		protected NavRendererBase( RenderProps rp )
		{
			this.rp = rp;
		}

		internal abstract void Render( HtmlTextWriter output );

		/// <summary>
		/// The script that posts an event of a node or item back to the control.
		/// </summary>
		internal virtual string RenderGeneralJavaScript()
		{
			return "<script type=\"text/javascript\">function igNav_" + this.rp.Name + "_event(id,action){__doPostBack('"
				+ this.rp.UniqueID + "',id+':'+action);}</script>";
		}

		/// <summary>The client id of the node at the current level counters.</summary>
		protected string CurrentId()
		{
			System.Text.StringBuilder id = new System.Text.StringBuilder( this.rp.Name );
			for ( int i = 0; i <= this._level; i++ )
				id.Append( '_' ).Append( this.levelCounters[i] );
			return id.ToString();
		}

		protected string PostBackHref( string id, string action )
		{
			return "javascript:__doPostBack('" + this.rp.UniqueID + "','" + id + ":" + action + "')";
		}

		protected string ImageUrl( string url )
		{
			return this.rp.agent == null ? url : this.rp.agent.ResolveImageUrl( url );
		}

		/// <summary>The element that carries the control's client state back.</summary>
		protected void RenderStateField()
		{
			this.o.AddAttribute( HtmlTextWriterAttribute.Type, "hidden" );
			this.o.AddAttribute( HtmlTextWriterAttribute.Id, this.rp.Name + "_hidden" );
			this.o.AddAttribute( HtmlTextWriterAttribute.Name, this.rp.UniqueID );
			this.o.RenderBeginTag( HtmlTextWriterTag.Input );
			this.o.RenderEndTag();
		}

		/// <summary>The action a click on a node or item posts back.</summary>
		protected virtual string ClickAction { get { return null; } }

		/// <summary>Writes what comes before the text of a listed node; true when its children follow.</summary>
		protected virtual bool RenderListItemStart( Leaf leaf, string id ) { return false; }

		/// <summary>Writes the nodes or items as nested lists in a div, for browsers without script.</summary>
		protected void RenderLists( HtmlTextWriter output, LeafCollection leaves )
		{
			this.o = output;
			this.o.AddAttribute( HtmlTextWriterAttribute.Id, this.rp.Name );
			this.rp.Style.AddAttributesToRender( this.o );
			this.o.RenderBeginTag( HtmlTextWriterTag.Div );
			this._level = -1;
			this.RenderList( leaves );
			this.o.RenderEndTag();
		}

		private void RenderList( LeafCollection leaves )
		{
			this._level++;
			this.levelCounters[this._level] = 0;
			this.o.RenderBeginTag( HtmlTextWriterTag.Ul );
			foreach ( Leaf leaf in leaves )
			{
				this.levelCounters[this._level]++;
				string id = this.CurrentId();
				this.o.RenderBeginTag( HtmlTextWriterTag.Li );
				bool children = this.RenderListItemStart( leaf, id );
				this.RenderText( leaf, id, this.ClickAction );
				if ( children )
					this.RenderList( leaf.Children );
				this.o.RenderEndTag();
			}
			this.o.RenderEndTag();
			this._level--;
		}

		/// <summary>Writes the text of a node or item, as a link when it has a target.</summary>
		protected void RenderText( Leaf leaf, string id, string action )
		{
			if ( leaf.ImageUrl.Length > 0 )
			{
				this.o.AddAttribute( HtmlTextWriterAttribute.Src, this.ImageUrl( leaf.ImageUrl ) );
				this.o.AddAttribute( HtmlTextWriterAttribute.Alt, string.Empty );
				this.o.RenderBeginTag( HtmlTextWriterTag.Img );
				this.o.RenderEndTag();
			}
			string url = leaf.TargetUrl.Length > 0 ? leaf.TargetUrl : this.rp.TargetUrl;
			if ( url.Length > 0 )
			{
				this.o.AddAttribute( HtmlTextWriterAttribute.Href, url );
				string frame = leaf.TargetFrame.Length > 0 ? leaf.TargetFrame : this.rp.TargetFrame;
				if ( frame.Length > 0 )
					this.o.AddAttribute( HtmlTextWriterAttribute.Target, frame );
			}
			else if ( leaf.Enabled && action != null )
				this.o.AddAttribute( HtmlTextWriterAttribute.Href, this.PostBackHref( id, action ) );
			if ( leaf.ToolTip.Length > 0 )
				this.o.AddAttribute( HtmlTextWriterAttribute.Title, leaf.ToolTip );
			this.o.RenderBeginTag( HtmlTextWriterTag.A );
			this.o.WriteEncodedText( leaf.Text );
			this.o.RenderEndTag();
		}
	}

	/// <summary>
	/// The tree for script browsers: every node as a div, its children in a div that shows while
	/// it is expanded, expand images and check boxes, and the state field.
	/// </summary>
	internal class RenderDhtmlTree : NavRendererBase
	{
		internal RenderDhtmlTree( RenderProps rp ) : base( rp ) { }

		internal override void Render( HtmlTextWriter output )
		{
			this.o = output;
			this.o.AddAttribute( HtmlTextWriterAttribute.Id, this.rp.Name );
			this.rp.Style.AddAttributesToRender( this.o );
			this.o.RenderBeginTag( HtmlTextWriterTag.Div );
			this.RenderStyleClasses();
			this._level = 0;
			this.levelCounters[0] = 0;
			for ( Node node = this.rp.Nodes.Count > 0 ? this.rp.Nodes[0] : null; node != null; node = node.NextNode )
			{
				this.levelCounters[0]++;
				this.RenderNode( node );
			}
			this.o.RenderEndTag();
			this.RenderStateField();
		}

		/// <summary>Writes the class names of the node states for the client script.</summary>
		internal void RenderStyleClasses()
		{
			TreeRenderProps props = this.rp.TreeProps;
			this.o.Write( "<script type=\"text/javascript\">var " + this.rp.Name + "_classes=['" + props.NodeClass + "','" + props.ParentNodeClass + "','"
				+ props.LeafNodeClass + "','" + props.SelectedNodeClass + "','" + props.HoverNodeClass + "'];</script>" );
		}

		/// <summary>Writes the node at the current level counters and its children.</summary>
		internal void RenderNode( Node node )
		{
			string id = this.CurrentId();
			TreeRenderProps props = this.rp.TreeProps;
			string cssClass = node == this.rp.SelectedNode ? props.SelectedNodeClass : node.HasNodes ? props.ParentNodeClass : props.LeafNodeClass;
			this.o.AddAttribute( HtmlTextWriterAttribute.Id, id );
			if ( cssClass.Length > 0 )
				this.o.AddAttribute( HtmlTextWriterAttribute.Class, cssClass );
			this.o.AddStyleAttribute( HtmlTextWriterStyle.PaddingLeft, (node.Level * this.rp.Indentation) + "px" );
			this.o.RenderBeginTag( HtmlTextWriterTag.Div );
			if ( (node.HasNodes || node.ShowExpand) && this.rp.Expandable && this.rp.ExpandImagesVisible )
			{
				this.o.AddAttribute( HtmlTextWriterAttribute.Src, this.ImageUrl( node.Expanded ? this.rp.CollapseImage : this.rp.ExpandImage ) );
				this.o.AddAttribute( HtmlTextWriterAttribute.Alt, node.Expanded ? "-" : "+" );
				this.o.AddAttribute( HtmlTextWriterAttribute.Onclick, "igNav_" + this.rp.Name + "_event('" + id + "','" + (node.Expanded ? "Collapse" : node.HasNodes ? "Expand" : "DemandLoad") + "')" );
				this.o.RenderBeginTag( HtmlTextWriterTag.Img );
				this.o.RenderEndTag();
			}
			if ( this.rp.CheckBoxes && node.CheckBox != CheckBoxes.False || node.CheckBox == CheckBoxes.True )
			{
				this.o.AddAttribute( HtmlTextWriterAttribute.Type, "checkbox" );
				if ( node.Checked )
					this.o.AddAttribute( HtmlTextWriterAttribute.Checked, "checked" );
				this.o.AddAttribute( HtmlTextWriterAttribute.Onclick, "igNav_" + this.rp.Name + "_event('" + id + "',this.checked?'Checked':'Unchecked')" );
				this.o.RenderBeginTag( HtmlTextWriterTag.Input );
				this.o.RenderEndTag();
			}
			this.RenderText( node, id, "Clicked" );
			this.o.RenderEndTag();
			if ( !node.HasNodes )
				return;
			this.o.AddAttribute( HtmlTextWriterAttribute.Id, "M" + id );
			if ( !node.Expanded )
				this.o.AddStyleAttribute( HtmlTextWriterStyle.Display, "none" );
			this.o.RenderBeginTag( HtmlTextWriterTag.Div );
			this._level++;
			this.levelCounters[this._level] = 0;
			for ( Node child = node.FirstNode; child != null; child = child.NextNode )
			{
				this.levelCounters[this._level]++;
				this.RenderNode( child );
			}
			this._level--;
			this.o.RenderEndTag();
		}
	}

	/// <summary>
	/// The tree for browsers without script: nested lists of links that post back, the children
	/// of expanded nodes only.
	/// </summary>
	internal class RenderDownLevelTree : NavRendererBase
	{
		internal RenderDownLevelTree( RenderProps rp ) : base( rp ) { }

		internal override void Render( HtmlTextWriter output )
		{
			this.RenderLists( output, this.rp.Nodes );
		}

		protected override string ClickAction { get { return "Clicked"; } }

		protected override bool RenderListItemStart( Leaf leaf, string id )
		{
			Node node = (Node)leaf;
			if ( node.HasNodes && this.rp.Expandable )
			{
				this.o.AddAttribute( HtmlTextWriterAttribute.Href, this.PostBackHref( id, node.Expanded ? "Collapse" : "Expand" ) );
				this.o.RenderBeginTag( HtmlTextWriterTag.A );
				this.o.Write( node.Expanded ? "-" : "+" );
				this.o.RenderEndTag();
				this.o.Write( " " );
			}
			return node.HasNodes && node.Expanded;
		}
	}

	/// <summary>
	/// The classic tree for browsers without script: as the down-level tree.
	/// </summary>
	internal class RenderDownLevelClassicTree : RenderDownLevelTree
	{
		internal RenderDownLevelClassicTree( RenderProps rp ) : base( rp ) { }
	}

	/// <summary>
	/// The menu for script browsers: the top items in a table row or column, each sub-menu as a
	/// hidden div after it, and the state field.
	/// </summary>
	internal class RenderDhtmlMenu : NavRendererBase
	{
		internal RenderDhtmlMenu( RenderProps rp ) : base( rp ) { }

		internal override void Render( HtmlTextWriter output )
		{
			this.o = output;
			bool horizontal = this.rp.ProjectProps.ComponentTarget == ComponentTarget.HorizontalMenu;
			this.o.AddAttribute( HtmlTextWriterAttribute.Id, this.rp.Name );
			this.rp.Style.AddAttributesToRender( this.o );
			this.o.RenderBeginTag( HtmlTextWriterTag.Table );
			if ( horizontal )
				this.o.RenderBeginTag( HtmlTextWriterTag.Tr );
			this._level = 0;
			this.levelCounters[0] = 0;
			foreach ( Item item in this.rp.Items )
			{
				this.levelCounters[0]++;
				if ( !horizontal )
					this.o.RenderBeginTag( HtmlTextWriterTag.Tr );
				this.RenderItem( item, this.rp.MenuProps.TopLevelParentItemClass, this.rp.MenuProps.TopLevelLeafItemClass );
				if ( !horizontal )
					this.o.RenderEndTag();
			}
			if ( horizontal )
				this.o.RenderEndTag();
			this.o.RenderEndTag();
			this.RenderStateField();
		}

		private void RenderItem( Item item, string parentClass, string leafClass )
		{
			string id = this.CurrentId();
			string cssClass = item.Enabled ? (item.HasItems ? parentClass : leafClass) : this.rp.MenuProps.DisabledClass;
			this.o.AddAttribute( HtmlTextWriterAttribute.Id, id );
			if ( cssClass.Length > 0 )
				this.o.AddAttribute( HtmlTextWriterAttribute.Class, cssClass );
			this.o.RenderBeginTag( HtmlTextWriterTag.Td );
			this.RenderText( item, id, item.HasItems ? null : "MenuClick" );
			if ( item.HasItems )
				this.RenderSubMenu( item, id );
			this.o.RenderEndTag();
		}

		private void RenderSubMenu( Item item, string id )
		{
			this.o.AddAttribute( HtmlTextWriterAttribute.Id, id + "M" );
			if ( this.rp.MenuProps.IslandClass.Length > 0 )
				this.o.AddAttribute( HtmlTextWriterAttribute.Class, this.rp.MenuProps.IslandClass );
			this.o.AddStyleAttribute( HtmlTextWriterStyle.Display, "none" );
			this.o.RenderBeginTag( HtmlTextWriterTag.Table );
			this._level++;
			this.levelCounters[this._level] = 0;
			foreach ( Item child in item.Items )
			{
				this.levelCounters[this._level]++;
				this.o.RenderBeginTag( HtmlTextWriterTag.Tr );
				this.RenderItem( child, this.rp.MenuProps.ParentItemClass, this.rp.MenuProps.LeafItemClass );
				this.o.RenderEndTag();
			}
			this._level--;
			this.o.RenderEndTag();
		}
	}

	/// <summary>
	/// The menu with enhanced rendering: as the script menu.
	/// </summary>
	internal class RenderDhtmlMenu3 : RenderDhtmlMenu
	{
		internal RenderDhtmlMenu3( RenderProps rp ) : base( rp ) { }
	}

	/// <summary>
	/// The menu for browsers without script: nested lists of links that post back.
	/// </summary>
	internal class RenderDownLevelMenu : NavRendererBase
	{
		internal RenderDownLevelMenu( RenderProps rp ) : base( rp ) { }

		internal override void Render( HtmlTextWriter output )
		{
			this.RenderLists( output, this.rp.Items );
		}

		protected override string ClickAction { get { return "MenuClick"; } }

		protected override bool RenderListItemStart( Leaf leaf, string id )
		{
			return ((Item)leaf).HasItems;
		}
	}
}
