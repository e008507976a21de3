// Stand-in: the layout library's grid-bag layout (namespace Infragistics.Win.Layout, which no part
// declares), with the members that 023's UltraGridBagLayoutPanelUIElement reaches: a layout manager
// that places the items of a container in a grid of cells by their constraints.
using System;
using System.Collections;
using System.Drawing;

namespace Infragistics.Win.Layout
{
	/// <summary>Where an item sits in its cell when it does not fill it.</summary>
	public enum AnchorType { Center, Top, TopRight, Right, BottomRight, Bottom, BottomLeft, Left, TopLeft }

	/// <summary>Which way an item stretches to fill its cell.</summary>
	public enum FillType { None, Horizontal, Vertical, Both }

	/// <summary>Something a layout manager places.</summary>
	public interface ILayoutItem
	{
		Size PreferredSize { get; }
		Size MinimumSize { get; }
		bool IsVisible { get; }
	}

	/// <summary>The area a layout manager fills, and the receiver of the places it works out.</summary>
	public interface ILayoutContainer
	{
		Rectangle GetBounds(object containerContext);
		void PositionItem(ILayoutItem item, Rectangle itemBounds, object containerContext);
	}

	/// <summary>
	/// An item's cell (OriginX, OriginY), the cells it spans, how it takes extra space (weights), how it
	/// fills its cells and where it sits in them, and the margins around it.
	/// </summary>
	public class GridBagConstraint
	{
		public int OriginX;
		public int OriginY;
		public int SpanX = 1;
		public int SpanY = 1;
		public float WeightX;
		public float WeightY;
		public FillType Fill;
		public AnchorType Anchor;
		public Insets Insets = new Insets(0, 0, 0, 0);

		public GridBagConstraint()
		{
		}

		public GridBagConstraint(int originX, int originY, int spanX, int spanY, float weightX, float weightY, FillType fill)
		{
			this.OriginX = originX;
			this.OriginY = originY;
			this.SpanX = spanX;
			this.SpanY = spanY;
			this.WeightX = weightX;
			this.WeightY = weightY;
			this.Fill = fill;
		}
	}

	/// <summary>Margins around an item.</summary>
	public class Insets
	{
		public int Left, Top, Right, Bottom;

		public Insets(int left, int top, int right, int bottom)
		{
			this.Left = left;
			this.Top = top;
			this.Right = right;
			this.Bottom = bottom;
		}
	}

	/// <summary>The base of the layout managers: the items and their constraints.</summary>
	public abstract class LayoutManagerBase
	{
		private readonly ArrayList layoutItems = new ArrayList();
		private readonly Hashtable constraints = new Hashtable();

		/// <summary>The items, in order.</summary>
		public IList LayoutItems
		{
			get { return this.layoutItems; }
		}

		/// <summary>Adds <paramref name="item"/> with <paramref name="constraint"/>.</summary>
		public void Add(ILayoutItem item, object constraint)
		{
			if (!this.layoutItems.Contains(item))
				this.layoutItems.Add(item);
			this.constraints[item] = constraint;
		}

		/// <summary>Removes <paramref name="item"/>.</summary>
		public void Remove(ILayoutItem item)
		{
			this.layoutItems.Remove(item);
			this.constraints.Remove(item);
		}

		/// <summary>The constraint of <paramref name="item"/>.</summary>
		public object GetConstraint(ILayoutItem item)
		{
			return this.constraints[item];
		}

		/// <summary>Places the items in the container.</summary>
		public abstract void LayoutContainer(ILayoutContainer container, object containerContext);
	}

	/// <summary>
	/// Places items in a grid: each column is as wide as its widest single-column item (a spanning item
	/// widens the columns it spans evenly), rows likewise; space left over goes to the columns and rows
	/// by the largest weight of the items in them.
	/// </summary>
	public partial class GridBagLayoutManager : LayoutManagerBase
	{
		public override void LayoutContainer(ILayoutContainer container, object containerContext)
		{
			Rectangle bounds = container.GetBounds(containerContext);
			ArrayList items = new ArrayList();
			int columns = 0, rows = 0;
			foreach (ILayoutItem item in this.LayoutItems)
			{
				GridBagConstraint c = this.GetConstraint(item) as GridBagConstraint;
				if (c == null || !item.IsVisible)
					continue;
				items.Add(item);
				columns = Math.Max(columns, c.OriginX + Math.Max(1, c.SpanX));
				rows = Math.Max(rows, c.OriginY + Math.Max(1, c.SpanY));
			}

			int[] widths = new int[columns], heights = new int[rows];
			float[] weightsX = new float[columns], weightsY = new float[rows];
			// single-cell items first, then the spanning ones widen what is still short
			for (int pass = 0; pass < 2; pass++)
			{
				foreach (ILayoutItem item in items)
				{
					GridBagConstraint c = (GridBagConstraint)this.GetConstraint(item);
					int spanX = Math.Max(1, c.SpanX), spanY = Math.Max(1, c.SpanY);
					Size pref = item.PreferredSize;
					if ((spanX == 1) == (pass == 0))
						Grow(widths, weightsX, c.OriginX, spanX, pref.Width + c.Insets.Left + c.Insets.Right, c.WeightX);
					if ((spanY == 1) == (pass == 0))
						Grow(heights, weightsY, c.OriginY, spanY, pref.Height + c.Insets.Top + c.Insets.Bottom, c.WeightY);
				}
			}
			Distribute(widths, weightsX, bounds.Width);
			Distribute(heights, weightsY, bounds.Height);

			foreach (ILayoutItem item in items)
			{
				GridBagConstraint c = (GridBagConstraint)this.GetConstraint(item);
				Rectangle cell = new Rectangle(
					bounds.X + Sum(widths, 0, c.OriginX), bounds.Y + Sum(heights, 0, c.OriginY),
					Sum(widths, c.OriginX, Math.Max(1, c.SpanX)), Sum(heights, c.OriginY, Math.Max(1, c.SpanY)));
				cell = new Rectangle(cell.X + c.Insets.Left, cell.Y + c.Insets.Top,
					Math.Max(0, cell.Width - c.Insets.Left - c.Insets.Right), Math.Max(0, cell.Height - c.Insets.Top - c.Insets.Bottom));
				container.PositionItem(item, Place(cell, item.PreferredSize, c), containerContext);
			}
		}

		private static void Grow(int[] sizes, float[] weights, int origin, int span, int needed, float weight)
		{
			int have = Sum(sizes, origin, span);
			for (int i = 0; i < span; i++)
			{
				if (needed > have)
					sizes[origin + i] += (needed - have) / span + (i < (needed - have) % span ? 1 : 0);
				weights[origin + i] = Math.Max(weights[origin + i], weight / span);
			}
		}

		private static void Distribute(int[] sizes, float[] weights, int available)
		{
			int extra = available - Sum(sizes, 0, sizes.Length);
			float total = 0;
			foreach (float w in weights)
				total += w;
			if (extra <= 0 || total <= 0)
				return;
			int given = 0, last = -1;
			for (int i = 0; i < sizes.Length; i++)
			{
				if (weights[i] <= 0)
					continue;
				int share = (int)(extra * weights[i] / total);
				sizes[i] += share;
				given += share;
				last = i;
			}
			sizes[last] += extra - given;
		}

		private static int Sum(int[] sizes, int start, int count)
		{
			int sum = 0;
			for (int i = start; i < start + count && i < sizes.Length; i++)
				sum += sizes[i];
			return sum;
		}

		private static Rectangle Place(Rectangle cell, Size pref, GridBagConstraint c)
		{
			int width = c.Fill == FillType.Horizontal || c.Fill == FillType.Both ? cell.Width : Math.Min(pref.Width, cell.Width);
			int height = c.Fill == FillType.Vertical || c.Fill == FillType.Both ? cell.Height : Math.Min(pref.Height, cell.Height);
			int x = cell.X + (cell.Width - width) / 2, y = cell.Y + (cell.Height - height) / 2;
			switch (c.Anchor)
			{
				case AnchorType.TopLeft: case AnchorType.Left: case AnchorType.BottomLeft: x = cell.X; break;
				case AnchorType.TopRight: case AnchorType.Right: case AnchorType.BottomRight: x = cell.Right - width; break;
			}
			switch (c.Anchor)
			{
				case AnchorType.TopLeft: case AnchorType.Top: case AnchorType.TopRight: y = cell.Y; break;
				case AnchorType.BottomLeft: case AnchorType.Bottom: case AnchorType.BottomRight: y = cell.Bottom - height; break;
			}
			return new Rectangle(x, y, width, height);
		}
	}
}
