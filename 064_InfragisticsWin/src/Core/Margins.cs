using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>Space kept free on each side of a rectangle.</summary>
	public class Margins
	{
		private int left;
		private int right;
		private int top;
		private int bottom;
		private bool allowNegative;

		/// <summary>
		/// Margins of the given sizes; a negative size is refused unless
		/// <paramref name="allowNegative"/>.
		/// </summary>
		public Margins(int left, int right, int top, int bottom, bool allowNegative)
		{
			this.allowNegative = allowNegative;
			this.Left = left;
			this.Right = right;
			this.Top = top;
			this.Bottom = bottom;
		}

		/// <summary>The space on the left.</summary>
		public int Left
		{
			get { return this.left; }
			set { this.left = this.Verify(value); }
		}

		/// <summary>The space on the right.</summary>
		public int Right
		{
			get { return this.right; }
			set { this.right = this.Verify(value); }
		}

		/// <summary>The space above.</summary>
		public int Top
		{
			get { return this.top; }
			set { this.top = this.Verify(value); }
		}

		/// <summary>The space below.</summary>
		public int Bottom
		{
			get { return this.bottom; }
			set { this.bottom = this.Verify(value); }
		}

		private int Verify(int value)
		{
			if (value < 0 && !this.allowNegative)
				throw new ArgumentOutOfRangeException("value", value, null);
			return value;
		}

		/// <summary>True when any side holds space, so the margins are worth keeping.</summary>
		public bool ShouldSerialize()
		{
			return this.left != 0 || this.right != 0 || this.top != 0 || this.bottom != 0;
		}

		/// <summary>
		/// <paramref name="rect"/> shrunk by the margins, or grown by them when <paramref name="inflate"/>.
		/// </summary>
		public Rectangle AdjustRect(Rectangle rect, bool inflate)
		{
			int sign = inflate ? -1 : 1;
			rect.X += sign * this.left;
			rect.Y += sign * this.top;
			rect.Width -= sign * (this.left + this.right);
			rect.Height -= sign * (this.top + this.bottom);
			return rect;
		}
	}
}
