using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	// What the schedule's printing and dialogs call: text measured with GDI or GDI+, a back color filled for print.
	public static partial class DrawUtility
	{
		private static bool useGDIPlusTextRendering = true;

		/// <summary>
		/// Whether text whose rendering mode is Default is drawn and measured with GDI+ (the elements draw
		/// with it) rather than with GDI's text renderer.
		/// </summary>
		public static bool UseGDIPlusTextRendering
		{
			get { return useGDIPlusTextRendering; }
			set { useGDIPlusTextRendering = value; }
		}

		/// <summary>
		/// The size of <paramref name="text"/> laid out in <paramref name="width"/> with <paramref name="format"/>:
		/// with GDI's text renderer when <paramref name="flags"/> hold TextRendererGDI, else with GDI+ (whole lines
		/// only with LineLimit).
		/// </summary>
		public static SizeF MeasureString(Graphics g, string text, Font font, int width, StringFormat format, GdiDrawStringFlags flags)
		{
			if ((flags & GdiDrawStringFlags.TextRendererGDI) == 0)
			{
				if ((flags & GdiDrawStringFlags.LineLimit) == 0)
					return g.MeasureString(text, font, width, format);

				// Only whole lines are laid out.
				using (StringFormat lineLimited = format == null ? new StringFormat() : (StringFormat)format.Clone())
				{
					lineLimited.FormatFlags |= StringFormatFlags.LineLimit;
					return g.MeasureString(text, font, width, lineLimited);
				}
			}

			TextFormatFlags textFlags = TextFormatFlags.TextBoxControl;
			if (format == null || (format.FormatFlags & StringFormatFlags.NoWrap) == 0)
				textFlags |= TextFormatFlags.WordBreak;
			if ((flags & GdiDrawStringFlags.NoPrefix) != 0)
				textFlags |= TextFormatFlags.NoPrefix;
			return TextRenderer.MeasureText(g, text, font, new Size(width, int.MaxValue), textFlags);
		}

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
