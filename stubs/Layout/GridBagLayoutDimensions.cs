// Stand-in: more of the layout library's grid-bag layout (namespace Infragistics.Win.Layout, which no part
// declares) for the grid's row layout (053): the layout-group marker, the manager's settings and the places of
// its items (worked out by laying the items out into a container that records them).
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win.Layout
{
	/// <summary>An object that lays out items of its own.</summary>
	public interface ILayoutGroup
	{
	}

	/// <summary>The logical cells an item of a grid-bag layout takes, and its bounds.</summary>
	public class GridBagLayoutItemDimensions
	{
		internal GridBagLayoutItemDimensions( GridBagConstraint constraint, Rectangle bounds )
		{
			this.OriginX = constraint.OriginX;
			this.SpanX = constraint.SpanX;
			this.Bounds = bounds;
		}

		public int OriginX { get; private set; }
		public int SpanX { get; private set; }
		public Rectangle Bounds { get; private set; }
	}

	/// <summary>The places of the visible items of a grid-bag layout.</summary>
	public class GridBagLayoutItemDimensionsCollection
	{
		private readonly Dictionary<ILayoutItem, GridBagLayoutItemDimensions> dimensions = new Dictionary<ILayoutItem, GridBagLayoutItemDimensions>( );

		public GridBagLayoutItemDimensions this[ILayoutItem item] { get { return this.dimensions[item]; } }

		public bool Exists( ILayoutItem item ) { return null != item && this.dimensions.ContainsKey( item ); }

		internal void Add( ILayoutItem item, GridBagLayoutItemDimensions dims ) { this.dimensions[item] = dims; }
	}

	public partial class GridBagLayoutManager
	{
		public enum GridBagLayoutMode { None }

		public bool ExpandToFitWidth { get; set; }
		public bool ExpandToFitHeight { get; set; }
		public GridBagLayoutMode LayoutMode { get; set; }

		/// <summary>The places the items take in the container (with no container, at their preferred sizes).</summary>
		public GridBagLayoutItemDimensionsCollection GetLayoutItemDimensions( ILayoutContainer container, object containerContext )
		{
			DimensionsRecorder recorder = new DimensionsRecorder( this, container );
			this.LayoutContainer( recorder, containerContext );
			return recorder.Dimensions;
		}

		private class DimensionsRecorder : ILayoutContainer
		{
			private readonly GridBagLayoutManager manager;
			private readonly ILayoutContainer container;

			internal DimensionsRecorder( GridBagLayoutManager manager, ILayoutContainer container )
			{
				this.manager = manager;
				this.container = container;
				this.Dimensions = new GridBagLayoutItemDimensionsCollection( );
			}

			internal GridBagLayoutItemDimensionsCollection Dimensions { get; private set; }

			public Rectangle GetBounds( object containerContext )
			{
				return null != this.container ? this.container.GetBounds( containerContext ) : Rectangle.Empty;
			}

			public void PositionItem( ILayoutItem item, Rectangle itemBounds, object containerContext )
			{
				this.Dimensions.Add( item, new GridBagLayoutItemDimensions( (GridBagConstraint)this.manager.GetConstraint( item ), itemBounds ) );
			}
		}
	}
}
