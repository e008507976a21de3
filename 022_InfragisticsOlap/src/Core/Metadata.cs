using System.Collections.Generic;

namespace Infragistics.Olap.Core
{
	/// <summary>
	/// What every olap element has: a unique name and a caption.
	/// </summary>
	public interface ICoreOlapElement
	{
		string UniqueName { get; }

		string Caption { get; }
	}
}

namespace Infragistics.Olap.Core.Data
{
	/// <summary>
	/// The kinds of node in a cube's metadata tree.
	/// </summary>
	public enum MetadataTreeItemType
	{
		Cube,
		Folder,
		Dimension,
		Hierarchy,
		Level,
		Measure
	}

	/// <summary>
	/// A node of a cube's metadata tree, with its element and child nodes.
	/// </summary>
	public class MetadataTreeItem
	{
		public MetadataTreeItem(MetadataTreeItemType type, ICoreOlapElement item, params MetadataTreeItem[] children)
		{
			this.Type = type;
			this.Item = item;
			this.Children = children;
		}

		public MetadataTreeItemType Type { get; private set; }

		public ICoreOlapElement Item { get; private set; }

		public MetadataTreeItem[] Children { get; private set; }
	}

	/// <summary>
	/// Base of the cube's metadata elements.
	/// </summary>
	public abstract class OlapElement : ICoreOlapElement
	{
		public string Name { get; set; }

		public string UniqueName { get; set; }

		public string Caption { get; set; }
	}

	public class Cube : OlapElement
	{
	}

	public class Measure : OlapElement
	{
	}

	public class Hierarchy : OlapElement
	{
	}
}
