using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Infragistics.Win
{
	// The drawing helpers that the schedule views (058) call.

	/// <summary>The corners of a rectangle that are rounded.</summary>
	[Flags]
	public enum Corners
	{
		None = 0,
		TopLeft = 1,
		TopRight = 2,
		BottomLeft = 4,
		BottomRight = 8,
		Top = TopLeft | TopRight,
		Bottom = BottomLeft | BottomRight,
		Left = TopLeft | BottomLeft,
		Right = TopRight | BottomRight,
		All = Top | Bottom,
	}

	/// <summary>The width of each side of a border.</summary>
	public struct UIElementBorderWidths
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;

		public UIElementBorderWidths(int left, int top, int right, int bottom)
		{
			this.Left = left;
			this.Top = top;
			this.Right = right;
			this.Bottom = bottom;
		}
	}

	/// <summary>What a string is measured or drawn with.</summary>
	public struct DrawStringParameters
	{
		public Graphics Graphics;
		public string Text;
		public Font Font;
		public Brush Brush;
		public RectangleF Bounds;
		public StringFormat StringFormat;
		public GdiDrawStringFlags Flags;
		public TextOrientationInfo TextOrientation;

		public DrawStringParameters(Graphics graphics, string text, Font font, Brush brush, RectangleF bounds, StringFormat stringFormat, GdiDrawStringFlags flags, TextOrientationInfo textOrientation)
		{
			this.Graphics = graphics;
			this.Text = text;
			this.Font = font;
			this.Brush = brush;
			this.Bounds = bounds;
			this.StringFormat = stringFormat;
			this.Flags = flags;
			this.TextOrientation = textOrientation;
		}
	}

	public abstract partial class UltraControlBase
	{
		private TextRenderingMode textRenderingMode = TextRenderingMode.Default;

		/// <summary>Which library draws the control's text.</summary>
		[System.ComponentModel.DefaultValue(TextRenderingMode.Default)]
		public TextRenderingMode TextRenderingMode
		{
			get { return this.textRenderingMode; }
			set { this.textRenderingMode = value; }
		}
	}

	public static partial class DrawUtility
	{
		private static bool useGDIPlusTextRendering = true;
		private static readonly Dictionary<Graphics, Control> cachedGraphics = new Dictionary<Graphics, Control>();

		/// <summary>Whether text is drawn with GDI+ where the control does not say.</summary>
		public static bool UseGDIPlusTextRendering
		{
			get { return useGDIPlusTextRendering; }
			set { useGDIPlusTextRendering = value; }
		}

		/// <summary>The text flags of a control's text, by its text rendering mode.</summary>
		public static GdiDrawStringFlags GetGdiDrawStringFlags(Control control)
		{
			UltraControlBase ultraControl = control as UltraControlBase;
			return GetGdiDrawStringFlags(ultraControl == null ? TextRenderingMode.Default : ultraControl.TextRenderingMode);
		}

		private static GdiDrawStringFlags GetGdiDrawStringFlags(TextRenderingMode mode)
		{
			if (mode == TextRenderingMode.GDI)
				return GdiDrawStringFlags.TextRendererGDI;
			if (mode == TextRenderingMode.GDIPlus || useGDIPlusTextRendering)
				return GdiDrawStringFlags.GdiPlus;
			return GdiDrawStringFlags.TextRendererGDI;
		}

		/// <summary>The text flags of the control an element is on.</summary>
		public static GdiDrawStringFlags GetGdiDrawStringFlags(UIElement element)
		{
			ControlUIElementBase controlElement = element == null ? null : element.ControlElement;
			return controlElement == null ? GetGdiDrawStringFlags((Control)null) : GetGdiDrawStringFlags(controlElement.TextRenderingMode);
		}

		/// <summary>A graphics to measure with on the control; hand it back with <see cref="ReleaseCachedGraphics"/>.</summary>
		public static Graphics GetCachedGraphics(Control control)
		{
			Graphics g = control != null && control.IsHandleCreated ? control.CreateGraphics() : Graphics.FromImage(new Bitmap(1, 1));
			lock (cachedGraphics)
				cachedGraphics[g] = control;
			return g;
		}

		/// <summary>Hands back a graphics got from <see cref="GetCachedGraphics"/>.</summary>
		public static void ReleaseCachedGraphics(Graphics g)
		{
			if (g == null)
				return;
			lock (cachedGraphics)
				cachedGraphics.Remove(g);
			g.Dispose();
		}

		public static SizeF MeasureString(Graphics g, string text, Font font)
		{
			return MeasureString(g, text, font, 0, null, GdiDrawStringFlags.GdiPlus);
		}

		public static SizeF MeasureString(Graphics g, string text, Font font, GdiDrawStringFlags flags)
		{
			return MeasureString(g, text, font, 0, null, flags);
		}

		public static SizeF MeasureString(Graphics g, string text, Font font, int width)
		{
			return MeasureString(g, text, font, width, null, GdiDrawStringFlags.GdiPlus);
		}

		public static SizeF MeasureString(Graphics g, string text, Font font, int width, GdiDrawStringFlags flags)
		{
			return MeasureString(g, text, font, width, null, flags);
		}

		public static SizeF MeasureString(Graphics g, string text, Font font, StringFormat format, GdiDrawStringFlags flags)
		{
			return MeasureString(g, text, font, 0, format, flags);
		}

		/// <summary>
		/// The size of <paramref name="text"/> in <paramref name="font"/>, wrapped at <paramref name="width"/> when it is
		/// not 0: with GDI+ when the flags say so, else with the text renderer.
		/// </summary>
		public static SizeF MeasureString(Graphics g, string text, Font font, int width, StringFormat format, GdiDrawStringFlags flags)
		{
			if (string.IsNullOrEmpty(text))
				return SizeF.Empty;
			if ((flags & GdiDrawStringFlags.GdiPlus) != 0 || (flags & GdiDrawStringFlags.TextRendererGDI) == 0)
			{
				if (format != null)
					return width > 0 ? g.MeasureString(text, font, width, format) : g.MeasureString(text, font, new PointF(0, 0), format);
				return width > 0 ? g.MeasureString(text, font, width) : g.MeasureString(text, font);
			}
			TextFormatFlags textFlags = TextFormatFlags.NoPadding;
			if (width > 0)
				textFlags |= TextFormatFlags.WordBreak;
			if ((flags & GdiDrawStringFlags.NoPrefix) != 0)
				textFlags |= TextFormatFlags.NoPrefix;
			return TextRenderer.MeasureText(g, text, font, new Size(width > 0 ? width : int.MaxValue, int.MaxValue), textFlags);
		}

		public static SizeF MeasureString(ref DrawStringParameters parameters)
		{
			return MeasureString(parameters.Graphics, parameters.Text, parameters.Font, (int)parameters.Bounds.Width, parameters.StringFormat, parameters.Flags);
		}

		/// <summary>The border widths of a border style on the given sides.</summary>
		public static UIElementBorderWidths CalculateBorderWidths(UIElementBorderStyle borderStyle, Border3DSide sides)
		{
			int width = UIElement.GetBorderWidth(borderStyle);
			return new UIElementBorderWidths(
				(sides & Border3DSide.Left) != 0 ? width : 0, (sides & Border3DSide.Top) != 0 ? width : 0,
				(sides & Border3DSide.Right) != 0 ? width : 0, (sides & Border3DSide.Bottom) != 0 ? width : 0);
		}

		/// <summary>The border widths of a border style on all sides.</summary>
		public static UIElementBorderWidths CalculateBorderWidths(UIElementBorderStyle borderStyle)
		{
			return CalculateBorderWidths(borderStyle, Border3DSide.All);
		}

		/// <summary>Moves <paramref name="rect"/> across <paramref name="available"/> as the alignment says (Default is left).</summary>
		public static void AdjustHAlign(HAlign hAlign, ref Rectangle rect, Rectangle available)
		{
			if (hAlign == HAlign.Center)
				rect.X = available.X + (available.Width - rect.Width) / 2;
			else if (hAlign == HAlign.Right)
				rect.X = available.Right - rect.Width;
			else
				rect.X = available.X;
		}

		/// <summary>Moves <paramref name="rect"/> down <paramref name="available"/> as the alignment says (Default is top).</summary>
		public static void AdjustVAlign(VAlign vAlign, ref Rectangle rect, Rectangle available)
		{
			if (vAlign == VAlign.Middle)
				rect.Y = available.Y + (available.Height - rect.Height) / 2;
			else if (vAlign == VAlign.Bottom)
				rect.Y = available.Bottom - rect.Height;
			else
				rect.Y = available.Y;
		}

		/// <summary>A region of <paramref name="rect"/> with the given corners rounded by <paramref name="radius"/>.</summary>
		public static Region CreateRoundedRegion(Rectangle rect, int radius, Corners corners)
		{
			if (corners == Corners.None || radius <= 0 || rect.Width <= 2 * radius || rect.Height <= 2 * radius)
				return new Region(rect);
			int d = radius * 2;
			using (GraphicsPath path = new GraphicsPath())
			{
				if ((corners & Corners.TopLeft) != 0)
					path.AddArc(rect.X, rect.Y, d, d, 180, 90);
				else
					path.AddLine(rect.X, rect.Y, rect.X, rect.Y);
				if ((corners & Corners.TopRight) != 0)
					path.AddArc(rect.Right - d, rect.Y, d, d, 270, 90);
				else
					path.AddLine(rect.Right, rect.Y, rect.Right, rect.Y);
				if ((corners & Corners.BottomRight) != 0)
					path.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0, 90);
				else
					path.AddLine(rect.Right, rect.Bottom, rect.Right, rect.Bottom);
				if ((corners & Corners.BottomLeft) != 0)
					path.AddArc(rect.X, rect.Bottom - d, d, d, 90, 90);
				else
					path.AddLine(rect.X, rect.Bottom, rect.X, rect.Bottom);
				path.CloseFigure();
				return new Region(path);
			}
		}

		/// <summary><paramref name="color"/> with the alpha level <paramref name="alpha"/> (0 to 255).</summary>
		public static Color GetAlphaBlendColor(Color color, int alpha)
		{
			return Color.FromArgb(Math.Max(0, Math.Min(255, alpha)), color);
		}

		/// <summary>The gray of the same brightness as <paramref name="color"/>.</summary>
		public static Color ConvertToGrayScale(Color color)
		{
			int gray = (int)(color.R * 0.3 + color.G * 0.59 + color.B * 0.11);
			return Color.FromArgb(color.A, gray, gray, gray);
		}

		/// <summary>A gray copy of <paramref name="image"/>, with <paramref name="backColor"/> (when not empty) left transparent.</summary>
		public static Image CreateDisabledImage(Image image, Color backColor)
		{
			if (image == null)
				return null;
			Bitmap result = new Bitmap(image.Width, image.Height);
			using (Graphics g = Graphics.FromImage(result))
			{
				ColorMatrix matrix = new ColorMatrix(new float[][]
				{
					new float[] { 0.3f, 0.3f, 0.3f, 0, 0 },
					new float[] { 0.59f, 0.59f, 0.59f, 0, 0 },
					new float[] { 0.11f, 0.11f, 0.11f, 0, 0 },
					new float[] { 0, 0, 0, 0.5f, 0 },
					new float[] { 0, 0, 0, 0, 1 },
				});
				using (ImageAttributes attributes = new ImageAttributes())
				{
					attributes.SetColorMatrix(matrix);
					if (!backColor.IsEmpty)
						attributes.SetColorKey(backColor, backColor);
					g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
				}
			}
			return result;
		}
	}
}
