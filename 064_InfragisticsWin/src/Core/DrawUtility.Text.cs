using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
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
		/// with GDI's text renderer when <paramref name="flags"/> hold TextRendererGDI, else with GDI+.
		/// </summary>
		public static SizeF MeasureString(Graphics g, string text, Font font, int width, StringFormat format, GdiDrawStringFlags flags)
		{
			if ((flags & GdiDrawStringFlags.TextRendererGDI) == 0)
				return g.MeasureString(text, font, width, format);

			TextFormatFlags textFlags = TextFormatFlags.TextBoxControl;
			if (format == null || (format.FormatFlags & StringFormatFlags.NoWrap) == 0)
				textFlags |= TextFormatFlags.WordBreak;
			if ((flags & GdiDrawStringFlags.NoPrefix) != 0)
				textFlags |= TextFormatFlags.NoPrefix;
			return TextRenderer.MeasureText(g, text, font, new Size(width, int.MaxValue), textFlags);
		}
	}
}
