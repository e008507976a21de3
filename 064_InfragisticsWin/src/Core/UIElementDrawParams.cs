using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>How alpha settings of an appearance are honoured when drawing.</summary>
	public enum AlphaBlendMode { Standard, Optimized, Disabled }

	/// <summary>
	/// What an element draws with: the graphics, its resolved appearance, the invalid rectangle, and
	/// the pens, brushes and font made for it (released after the element is drawn).
	/// </summary>
	public partial struct UIElementDrawParams
	{
		private Graphics graphics;
		private UIElement element;
		/// <summary>The element's resolved appearance (a field, so that it can be passed by reference to be changed).</summary>
		public AppearanceData AppearanceData;
		private Rectangle invalidRect;
		private List<IDisposable> resources;
		private Font font;
		private int mirroring;

		internal UIElementDrawParams(Graphics graphics, ControlUIElementBase controlElement, Rectangle invalidRect)
		{
			this.graphics = graphics;
			this.element = controlElement;
			this.AppearanceData = new AppearanceData();
			this.invalidRect = invalidRect;
			this.resources = null;
			this.font = null;
			this.mirroring = 0;
		}

		internal UIElementDrawParams(UIElement element, UIElementDrawParams parentParams, AppearanceData appearance)
		{
			this.graphics = parentParams.graphics;
			this.element = element;
			this.AppearanceData = appearance;
			this.invalidRect = parentParams.invalidRect;
			this.resources = new List<IDisposable>();
			this.font = null;
			this.mirroring = 0;
		}

		/// <summary>The graphics to draw on.</summary>
		public Graphics Graphics { get { return this.graphics; } }

		/// <summary>The element being drawn.</summary>
		public UIElement Element { get { return this.element; } }

		/// <summary>The main element of the control.</summary>
		public ControlUIElementBase ControlElement { get { return this.element == null ? null : this.element.ControlElement; } }

		/// <summary>The part of the control being repainted.</summary>
		public Rectangle InvalidRect { get { return this.invalidRect; } }

		/// <summary>True when the control lays out right to left.</summary>
		public bool RightToLeft
		{
			get
			{
				Control control = this.element == null ? null : this.element.Control;
				return control != null && control.RightToLeft == System.Windows.Forms.RightToLeft.Yes;
			}
		}

		/// <summary>The zoom applied to sizes; drawing here is never zoomed.</summary>
		public float ZoomFactor { get { return 1f; } }

		/// <summary>How alpha settings are honoured.</summary>
		public AlphaBlendMode AlphaBlendMode { get { return AlphaBlendMode.Standard; } }

		/// <summary>The control's font with the appearance's font settings applied.</summary>
		public Font Font
		{
			get
			{
				if (this.font == null)
				{
					ControlUIElementBase controlElement = this.ControlElement;
					Font baseFont = controlElement == null ? Control.DefaultFont : controlElement.Font;
					Font created = this.AppearanceData.CreateFont(baseFont);
					if (created != null)
						this.Track(created);
					this.font = created ?? baseFont;
				}
				return this.font;
			}
		}

		/// <summary>The color text is drawn in: the fore color, or the disabled one on a disabled element.</summary>
		public Color TextColor
		{
			get
			{
				if (this.element != null && !this.element.Enabled)
					return this.AppearanceData.ForeColorDisabled.IsEmpty ? SystemColors.GrayText : this.AppearanceData.ForeColorDisabled;
				return this.AppearanceData.ForeColor.IsEmpty ? SystemColors.ControlText : this.AppearanceData.ForeColor;
			}
		}

		/// <summary>A brush of the text color.</summary>
		public Brush TextBrush { get { return this.CreateSolidBrush(this.TextColor); } }

		private void Track(IDisposable resource)
		{
			if (this.resources == null)
				this.resources = new List<IDisposable>();
			this.resources.Add(resource);
		}

		internal void Dispose()
		{
			if (this.resources != null)
			{
				foreach (IDisposable resource in this.resources)
					resource.Dispose();
				this.resources.Clear();
			}
		}

		/// <summary>A pen of <paramref name="color"/>, released after the element is drawn.</summary>
		public Pen GetPen(DrawCache.PenType penType, Color color)
		{
			Pen pen = new Pen(this.GetAlphaBlendColor(color));
			this.Track(pen);
			return pen;
		}

		/// <summary>A brush of <paramref name="color"/>, released after the element is drawn.</summary>
		public SolidBrush CreateSolidBrush(Color color)
		{
			SolidBrush brush = new SolidBrush(this.GetAlphaBlendColor(color));
			this.Track(brush);
			return brush;
		}

		/// <summary>The color with the appearance's AlphaLevel when its alpha says to use it (a transparent back color leaves the pens and text alone).</summary>
		public Color GetAlphaBlendColor(Color color)
		{
			if (this.AppearanceData.BackColorAlpha == Alpha.UseAlphaLevel && this.AppearanceData.AlphaLevel > 0)
				return Color.FromArgb(Math.Min(255, (int)this.AppearanceData.AlphaLevel), color);
			return color;
		}

		/// <summary>Adjusts a rectangle from element to drawing coordinates (they are the same here).</summary>
		public void AdjustForDrawing(ref Rectangle rect)
		{
		}

		/// <summary>Adjusts a region from element to drawing coordinates (they are the same here).</summary>
		public void AdjustForDrawing(Region region)
		{
		}

		/// <summary>Starts drawing themes mirrored for right to left.</summary>
		public void BeginMirroringThemes()
		{
			this.mirroring++;
		}

		/// <summary>Ends what BeginMirroringThemes started.</summary>
		public void EndMirroringThemes()
		{
			if (this.mirroring > 0)
				this.mirroring--;
		}

		/// <summary>True between BeginMirroringThemes and EndMirroringThemes.</summary>
		public bool IsMirroringThemes { get { return this.mirroring > 0; } }

		/// <summary>
		/// Fills <paramref name="rect"/> with the back color, as a gradient to BackColor2 when the
		/// appearance has a gradient style; the disabled colors are used on a disabled element.
		/// </summary>
		public void DrawBackColor(Rectangle rect)
		{
			if (rect.Width <= 0 || rect.Height <= 0 || this.AppearanceData.BackColorAlpha == Alpha.Transparent)
				return;
			bool enabled = this.element == null || this.element.Enabled;
			Color back = this.AppearanceData.BackColor;
			Color back2 = this.AppearanceData.BackColor2;
			if (!enabled && !this.AppearanceData.BackColorDisabled.IsEmpty)
			{
				back = this.AppearanceData.BackColorDisabled;
				back2 = this.AppearanceData.BackColorDisabled2;
			}
			if (back.IsEmpty || back.A == 0)
				return;
			GradientStyle style = this.AppearanceData.BackGradientStyle;
			if (back2.IsEmpty || style == GradientStyle.Default || style == GradientStyle.None)
			{
				this.graphics.FillRectangle(this.CreateSolidBrush(back), rect);
				return;
			}
			LinearGradientMode mode;
			switch (style)
			{
				case GradientStyle.Horizontal:
				case GradientStyle.HorizontalBump: mode = LinearGradientMode.Horizontal; break;
				case GradientStyle.ForwardDiagonal: mode = LinearGradientMode.ForwardDiagonal; break;
				case GradientStyle.BackwardDiagonal: mode = LinearGradientMode.BackwardDiagonal; break;
				default: mode = LinearGradientMode.Vertical; break;
			}
			using (LinearGradientBrush brush = new LinearGradientBrush(rect, this.GetAlphaBlendColor(back), this.GetAlphaBlendColor(back2), mode))
				this.graphics.FillRectangle(brush, rect);
		}

		/// <summary>Draws the appearance's background image into <paramref name="rect"/> by its style.</summary>
		public void DrawImageBackground(Rectangle rect)
		{
			Image image = this.AppearanceData.ImageBackground;
			if (this.element != null && !this.element.Enabled && this.AppearanceData.ImageBackgroundDisabled != null)
				image = this.AppearanceData.ImageBackgroundDisabled;
			if (image == null || rect.Width <= 0 || rect.Height <= 0)
				return;
			switch (this.AppearanceData.ImageBackgroundStyle)
			{
				case ImageBackgroundStyle.Centered:
					this.graphics.DrawImage(image, new Rectangle(rect.X + (rect.Width - image.Width) / 2, rect.Y + (rect.Height - image.Height) / 2, image.Width, image.Height));
					break;
				case ImageBackgroundStyle.Tiled:
					using (TextureBrush brush = new TextureBrush(image))
					{
						brush.TranslateTransform(rect.X, rect.Y);
						this.graphics.FillRectangle(brush, rect);
					}
					break;
				default:
					this.graphics.DrawImage(image, rect);
					break;
			}
		}

		/// <summary>Draws an image from <paramref name="srcRect"/> of it into <paramref name="destRect"/>.</summary>
		public void DrawImage(Image image, Rectangle destRect, Rectangle srcRect, ImageAttributes attributes)
		{
			if (image == null)
				return;
			if (attributes == null)
				this.graphics.DrawImage(image, destRect, srcRect, GraphicsUnit.Pixel);
			else
				this.graphics.DrawImage(image, destRect, srcRect.X, srcRect.Y, srcRect.Width, srcRect.Height, GraphicsUnit.Pixel, attributes);
		}

		/// <summary>Draws a border of <paramref name="borderStyle"/> in the appearance's border color.</summary>
		public void DrawBorders(UIElementBorderStyle borderStyle, Border3DSide sides, Rectangle rect)
		{
			Color color = this.AppearanceData.BorderColor.IsEmpty ? SystemColors.ControlDark : this.AppearanceData.BorderColor;
			this.DrawBorders(borderStyle, sides, color, rect, this.invalidRect);
		}

		/// <summary>Draws a border of <paramref name="borderStyle"/> on the given sides.</summary>
		public void DrawBorders(UIElementBorderStyle borderStyle, Border3DSide sides, Color borderColor, Rectangle rect, Rectangle clipRect)
		{
			if (rect.Width <= 0 || rect.Height <= 0 || this.AppearanceData.BorderAlpha == Alpha.Transparent)
				return;
			switch (borderStyle)
			{
				case UIElementBorderStyle.Default:
				case UIElementBorderStyle.None:
					return;
				case UIElementBorderStyle.Inset:
					this.Draw3DEdge(rect, sides, SystemColors.ControlDark, SystemColors.ControlLightLight);
					rect.Inflate(-1, -1);
					this.Draw3DEdge(rect, sides, SystemColors.ControlDarkDark, SystemColors.ControlLight);
					return;
				case UIElementBorderStyle.Raised:
					this.Draw3DEdge(rect, sides, SystemColors.ControlLightLight, SystemColors.ControlDarkDark);
					rect.Inflate(-1, -1);
					this.Draw3DEdge(rect, sides, SystemColors.ControlLight, SystemColors.ControlDark);
					return;
				case UIElementBorderStyle.InsetSoft:
					this.Draw3DEdge(rect, sides, SystemColors.ControlDark, SystemColors.ControlLightLight);
					return;
				case UIElementBorderStyle.RaisedSoft:
					this.Draw3DEdge(rect, sides, SystemColors.ControlLightLight, SystemColors.ControlDark);
					return;
				case UIElementBorderStyle.Etched:
					this.Draw3DEdge(rect, sides, SystemColors.ControlDark, SystemColors.ControlLightLight);
					rect.Inflate(-1, -1);
					this.Draw3DEdge(rect, sides, SystemColors.ControlLightLight, SystemColors.ControlDark);
					return;
				case UIElementBorderStyle.Rounded4Thick:
					this.DrawBorders(UIElementBorderStyle.Rounded4, sides, borderColor, rect, clipRect);
					rect.Inflate(-1, -1);
					this.DrawBorders(UIElementBorderStyle.Rounded4, sides, borderColor, rect, clipRect);
					return;
			}
			Pen pen = this.GetPen(DrawCache.PenType.Border, borderColor);
			if (borderStyle == UIElementBorderStyle.Dotted)
				pen.DashStyle = DashStyle.Dot;
			else if (borderStyle == UIElementBorderStyle.Dashed)
				pen.DashStyle = DashStyle.Dash;
			int right = rect.Right - 1, bottom = rect.Bottom - 1;
			if ((sides & Border3DSide.Left) != 0) this.graphics.DrawLine(pen, rect.X, rect.Y, rect.X, bottom);
			if ((sides & Border3DSide.Top) != 0) this.graphics.DrawLine(pen, rect.X, rect.Y, right, rect.Y);
			if ((sides & Border3DSide.Right) != 0) this.graphics.DrawLine(pen, right, rect.Y, right, bottom);
			if ((sides & Border3DSide.Bottom) != 0) this.graphics.DrawLine(pen, rect.X, bottom, right, bottom);
		}

		// One pixel of a 3D edge: the top and left sides in one color, the bottom and right in the other.
		private void Draw3DEdge(Rectangle rect, Border3DSide sides, Color topLeft, Color bottomRight)
		{
			if (rect.Width <= 0 || rect.Height <= 0)
				return;
			int right = rect.Right - 1, bottom = rect.Bottom - 1;
			Pen light = this.GetPen(DrawCache.PenType.Border, topLeft), dark = this.GetPen(DrawCache.PenType.Border, bottomRight);
			if ((sides & Border3DSide.Left) != 0) this.graphics.DrawLine(light, rect.X, rect.Y, rect.X, bottom);
			if ((sides & Border3DSide.Top) != 0) this.graphics.DrawLine(light, rect.X, rect.Y, right, rect.Y);
			if ((sides & Border3DSide.Right) != 0) this.graphics.DrawLine(dark, right, rect.Y, right, bottom);
			if ((sides & Border3DSide.Bottom) != 0) this.graphics.DrawLine(dark, rect.X, bottom, right, bottom);
		}

		/// <summary>Draws text in <paramref name="rect"/> with the appearance's font, color and alignment.</summary>
		public void DrawString(string text, Rectangle rect, bool wrap)
		{
			if (string.IsNullOrEmpty(text) || rect.Width <= 0 || rect.Height <= 0)
				return;
			using (StringFormat format = DrawUtility.CreateStringFormat(this.AppearanceData.TextHAlign, this.AppearanceData.TextVAlign, this.AppearanceData.TextTrimming, wrap, this.RightToLeft))
				this.graphics.DrawString(text, this.Font, this.TextBrush, rect, format);
		}
	}
}
