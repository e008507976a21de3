using System;
using System.Drawing;

namespace Infragistics.Win.UltraColorPalette
{
	/// <summary>Tells whether something computed is out of date: Dirty marks it, Clean marks it computed.</summary>
	internal class VersionTracker
	{
		private bool isDirty = true;

		/// <summary>True until the first Clean, and after each Dirty.</summary>
		public bool IsDirty
		{
			get { return this.isDirty; }
		}

		public void Dirty()
		{
			this.isDirty = true;
		}

		public void Clean()
		{
			this.isDirty = false;
		}
	}

	/// <summary>
	/// The layout of the grid palette: a row of base colors over rows of their tints and shades, each
	/// color in a cell of the palette's column width and row height, with a padding around the cells.
	/// </summary>
	internal class GridPaletteMetrics
	{
		private static readonly Color[] BaseColors =
		{
			Color.FromArgb(255, 255, 255), Color.FromArgb(0, 0, 0), Color.FromArgb(192, 0, 0), Color.FromArgb(255, 0, 0),
			Color.FromArgb(255, 192, 0), Color.FromArgb(255, 255, 0), Color.FromArgb(0, 176, 80), Color.FromArgb(0, 176, 240),
			Color.FromArgb(0, 32, 96), Color.FromArgb(112, 48, 160),
		};

		// how far each row below the base colors goes towards white (positive) or black (negative)
		private static readonly float[] RowBlends = { 0.8f, 0.6f, 0.4f, -0.25f, -0.5f };

		private readonly UltraPaletteInfo paletteInfo;
		private readonly VersionTracker versionTracker = new VersionTracker();
		private Size resolvedIdealSize;

		internal GridPaletteMetrics(UltraPaletteInfo paletteInfo)
		{
			this.paletteInfo = paletteInfo;
		}

		public int ColumnCount
		{
			get { return BaseColors.Length; }
		}

		public int RowCount
		{
			get { return RowBlends.Length + 1; }
		}

		/// <summary>The size the grid takes: its cells and the padding around them.</summary>
		public Size ResolvedIdealSize
		{
			get
			{
				if (this.versionTracker.IsDirty)
				{
					this.resolvedIdealSize = new Size(
						this.ColumnCount * this.paletteInfo.ColumnWidth + 2 * ColorPaletteMetrics.Padding,
						this.RowCount * this.paletteInfo.RowHeight + 2 * ColorPaletteMetrics.Padding);
					this.versionTracker.Clean();
				}
				return this.resolvedIdealSize;
			}
		}

		/// <summary>Makes the size be computed again on its next use.</summary>
		public void Dirty()
		{
			this.versionTracker.Dirty();
		}

		/// <summary>The well of the cell at <paramref name="column"/>, <paramref name="row"/> in a grid whose top left is <paramref name="origin"/>.</summary>
		public Rectangle GetWellRect(Point origin, int column, int row)
		{
			int width = this.paletteInfo.ColumnWidth, height = this.paletteInfo.RowHeight;
			return new Rectangle(origin.X + ColorPaletteMetrics.Padding + column * width + 1,
				origin.Y + ColorPaletteMetrics.Padding + row * height + 1, width - 2, height - 2);
		}

		/// <summary>The color of the cell: a base color in the first row, its tints and shades below.</summary>
		public Color GetColor(int column, int row)
		{
			Color color = BaseColors[column];
			if (row == 0)
				return color;
			float blend = RowBlends[row - 1];
			int target = blend > 0 ? 255 : 0;
			float amount = Math.Abs(blend);
			return Color.FromArgb(
				(int)Math.Round(color.R + (target - color.R) * amount),
				(int)Math.Round(color.G + (target - color.G) * amount),
				(int)Math.Round(color.B + (target - color.B) * amount));
		}
	}
}
