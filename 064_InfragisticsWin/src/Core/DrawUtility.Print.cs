using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	// What the schedule's printing calls: a back color filled in the print's colour mode.
	public static partial class DrawUtility
	{
		/// <summary>
		/// Fills <paramref name="rect"/> (cut to <paramref name="clipRect"/> when <paramref name="clipToRect"/>) with
		/// the appearance's back color, in colour, in gray or in black as <paramref name="colorRenderMode"/> says.
		/// </summary>
		public static void DrawBackColor(Control control, Graphics g, ref AppearanceData appearance, Rectangle rect, Rectangle clipRect, bool clipToRect, AlphaBlendMode alphaBlendMode, ColorRenderMode colorRenderMode)
		{
			Color back = appearance.BackColor;
			if (back.IsEmpty || back.A == 0 || appearance.BackColorAlpha == Alpha.Transparent)
				return;

			Rectangle fill = clipToRect ? Rectangle.Intersect(rect, clipRect) : rect;
			if (fill.Width <= 0 || fill.Height <= 0)
				return;

			if (colorRenderMode == ColorRenderMode.Monochrome)
				back = Color.Black;
			else if (colorRenderMode == ColorRenderMode.GrayScale)
			{
				int gray = (int)(back.R * 0.299 + back.G * 0.587 + back.B * 0.114);
				back = Color.FromArgb(back.A, gray, gray, gray);
			}

			using (SolidBrush brush = new SolidBrush(back))
				g.FillRectangle(brush, fill);
		}
	}
}
