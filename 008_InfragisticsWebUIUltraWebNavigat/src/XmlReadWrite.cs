/*
 * Serializes a tree's nodes or a menu's items to an XmlDocument and reads them back, with nested
 * wrapper elements mirroring each leaf's children. XmlWrite.WriteXmlDoc creates the root and
 * recurses through WriteLeaves. XmlRead.ReadXmlDoc clears the target collection and rebuilds it
 * through ReadLeaves, which expects the same element names. Both sides decide between tree and
 * menu with the same test: a RenderProps whose Items is null is a tree. TransformXmlDocIn first
 * runs an XSLT over a data source and then hands the result to ReadXmlDoc, so the style sheet must
 * produce this same layout.
 */
namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.Collections;
	using System.Xml;
	using System.Xml.XPath;
	using System.Xml.Xsl;

	/// <summary>
	/// Writes a tree's nodes or a menu's items, and its css class, as XML:
	/// &lt;UltraWebTree Name=".." CssClass=".."&gt;&lt;Nodes&gt;&lt;Node Text=".." ...&gt;&lt;Nodes&gt;...
	/// (a menu writes UltraWebMenu, Items and Item).
	/// </summary>
	internal class XmlWrite
	{
		internal void WriteXmlDoc( bool writeData, bool writeStyles, XmlDocument doc, ProjectProps projectProps, RenderProps rp )
		{
			// A null Items marks a tree. ReadXmlDoc makes the same test, so XML written for a tree
			// reads back only into a target that also has no Items.
			bool tree = rp.Items == null;
			// An XmlDocument holds a single document element, so doc must still be empty here;
			// appending a second root throws InvalidOperationException.
			XmlElement root = doc.CreateElement( tree ? "UltraWebTree" : "UltraWebMenu" );
			doc.AppendChild( root );
			if ( rp.Name.Length > 0 )
				root.SetAttribute( "Name", rp.Name );
			if ( writeStyles && rp.Style.CssClass.Length > 0 )
				root.SetAttribute( "CssClass", rp.Style.CssClass );
			if ( writeData )
				WriteLeaves( root, tree ? (LeafCollection)rp.Nodes : rp.Items, tree ? "Nodes" : "Items", tree ? "Node" : "Item" );
		}

		private static void WriteLeaves( XmlElement parent, LeafCollection leaves, string collectionName, string leafName )
		{
			// An empty collection writes no wrapper element at all, and ReadLeaves treats a
			// missing wrapper as no children.
			if ( leaves.Count == 0 )
				return;
			XmlElement collection = parent.OwnerDocument.CreateElement( collectionName );
			parent.AppendChild( collection );
			foreach ( Leaf leaf in leaves )
			{
				XmlElement element = parent.OwnerDocument.CreateElement( leafName );
				collection.AppendChild( element );
				Set( element, "Text", leaf.Text );
				// Tag is stored as its ToString text, so it always reads back as a string,
				// whatever type it had.
				Set( element, "Tag", leaf.Tag == null ? string.Empty : leaf.Tag.ToString() );
				Set( element, "ImageUrl", leaf.ImageUrl );
				Set( element, "TargetUrl", leaf.TargetUrl );
				Set( element, "TargetFrame", leaf.TargetFrame );
				Set( element, "ToolTip", leaf.ToolTip );
				// Only non-default flags are written: Checked and Expanded default to false,
				// Enabled to true, and ReadLeaves restores those defaults when the attribute is
				// absent. For example, an enabled, unchecked, collapsed leaf writes none of the
				// three.
				if ( leaf.Checked ) element.SetAttribute( "Checked", "true" );
				if ( leaf.Expanded ) element.SetAttribute( "Expanded", "true" );
				if ( !leaf.Enabled ) element.SetAttribute( "Enabled", "false" );
				if ( leaf.CheckBox != CheckBoxes.NotSet ) element.SetAttribute( "CheckBox", leaf.CheckBox.ToString() );
				// Children use the same collection and leaf names as the top level, so each level
				// of depth adds one more nested Nodes or Items element.
				WriteLeaves( element, leaf.Children, collectionName, leafName );
			}
		}

		private static void Set( XmlElement element, string name, string value )
		{
			// Empty values are skipped; GetAttribute returns an empty string for a missing
			// attribute, so an empty value and an absent attribute read back the same.
			if ( value.Length > 0 )
				element.SetAttribute( name, value );
		}
	}

	/// <summary>
	/// Reads the XML that <see cref="XmlWrite"/> writes back into a tree's nodes or a menu's items.
	/// </summary>
	internal class XmlRead
	{
		/// <summary>
		/// Reads the document; returns the number of top-level nodes or items read.
		/// </summary>
		internal int ReadXmlDoc( bool readData, bool readStyles, XmlDocument doc, ProjectProps projectProps, RenderProps rp )
		{
			XmlElement root = doc.DocumentElement;
			// A document with no root returns 0 without touching the style or the collections.
			if ( root == null )
				return 0;
			bool tree = rp.Items == null;
			// The class is replaced only when the attribute is present; otherwise the existing
			// CssClass stays.
			if ( readStyles && root.HasAttribute( "CssClass" ) )
				rp.Style.CssClass = root.GetAttribute( "CssClass" );
			// A style-only read also returns 0, so 0 does not mean the read failed.
			if ( !readData )
				return 0;
			LeafCollection leaves = tree ? (LeafCollection)rp.Nodes : rp.Items;
			// Clearing first makes the read replace the collection rather than merge into it.
			leaves.Clear();
			ReadLeaves( root, leaves, tree );
			// Only top-level leaves are counted, because children go into each leaf's own Children
			// collection.
			return leaves.Count;
		}

		private static void ReadLeaves( XmlElement parent, LeafCollection leaves, bool tree )
		{
			// The indexer returns the first child element with this name, or null. The root's own
			// name is never checked.
			XmlElement collection = parent[tree ? "Nodes" : "Items"];
			if ( collection == null )
				return;
			foreach ( XmlNode child in collection.ChildNodes )
			{
				XmlElement element = child as XmlElement;
				// Text, whitespace, comments and elements of the other kind are skipped; for
				// example, an Item element inside a tree's Nodes is ignored.
				if ( element == null || element.Name != (tree ? "Node" : "Item") )
					continue;
				Leaf leaf = tree ? (Leaf)new Node() : new Item();
				leaf.Text = element.GetAttribute( "Text" );
				// An absent Tag leaves the new leaf's default in place instead of setting an empty
				// string.
				if ( element.HasAttribute( "Tag" ) )
					leaf.Tag = element.GetAttribute( "Tag" );
				leaf.ImageUrl = element.GetAttribute( "ImageUrl" );
				leaf.TargetUrl = element.GetAttribute( "TargetUrl" );
				leaf.TargetFrame = element.GetAttribute( "TargetFrame" );
				leaf.ToolTip = element.GetAttribute( "ToolTip" );
				// The comparison is exact, so "True" reads as false. Enabled is the reverse case:
				// any value except "false" reads as enabled.
				leaf.Checked = element.GetAttribute( "Checked" ) == "true";
				leaf.Expanded = element.GetAttribute( "Expanded" ) == "true";
				leaf.Enabled = element.GetAttribute( "Enabled" ) != "false";
				if ( element.HasAttribute( "CheckBox" ) )
					leaf.CheckBox = (CheckBoxes)Enum.Parse( typeof( CheckBoxes ), element.GetAttribute( "CheckBox" ) );
				((IList)leaves).Add( leaf );
				ReadLeaves( element, leaf.Children, tree );
			}
		}

		/// <summary>
		/// Transforms the data file with the style sheet and reads the result.
		/// </summary>
		internal void TransformXmlDocIn( string xslFile, string dataUrl, ProjectProps projectProps, RenderProps rp )
		{
			XslCompiledTransform transform = new XslCompiledTransform();
			transform.Load( xslFile );
			XmlDocument result = new XmlDocument();
			// The navigator's AppendChild writer builds the output directly into the result
			// document. Disposing it in the using block completes the document before it is read.
			using ( XmlWriter writer = result.CreateNavigator().AppendChild() )
				transform.Transform( dataUrl, writer );
			// Both data and styles are read, and the returned count is discarded.
			this.ReadXmlDoc( true, true, result, projectProps, rp );
		}
	}
}
