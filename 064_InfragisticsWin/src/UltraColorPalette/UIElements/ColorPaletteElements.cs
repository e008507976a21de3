using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infragistics.Win.UltraColorPalette.UIElements
{
	/// <summary>An area of the palette that takes part in its tab order.</summary>
	public abstract class ColorPaletteUIElementBase : UIElement
	{
		private int tabIndex = -1;

		protected ColorPaletteUIElementBase(UIElement parent)
			: base(parent)
		{
		}

		internal UltraColorPalette ColorPalette
		{
			get { return (UltraColorPalette)this.Control; }
		}

		/// <summary>The place of the area in the palette's tab order; -1 for none.</summary>
		internal int TabIndex
		{
			get { return this.tabIndex; }
			set { this.tabIndex = value; }
		}

		internal decimal TabIndexResolved
		{
			get { return this.tabIndex; }
		}

		/// <summary>True when Tab may move the palette's focus to the area.</summary>
		internal virtual bool CanTakeFocus
		{
			get { return this.tabIndex >= 0; }
		}

		/// <summary>Draws the focus rectangle when the area has the palette's focus.</summary>
		protected override void OnAfterDraw(ref UIElementDrawParams drawParams)
		{
			if (this.ColorPalette.UIElement.ElementWithFocus == this && this.ColorPalette.Focused)
				ControlPaint.DrawFocusRectangle(drawParams.Graphics, Rectangle.Inflate(this.Rect, 1, 1));
		}

		/// <summary>Fills <paramref name="rect"/> with <paramref name="color"/> over a checker board that shows its transparency.</summary>
		internal static void FillColor(Graphics g, Rectangle rect, Color color)
		{
			if (color.A < 255)
			{
				using (HatchBrush checker = new HatchBrush(HatchStyle.LargeCheckerBoard, Color.LightGray, Color.White))
					g.FillRectangle(checker, rect);
			}
			if (!color.IsEmpty)
			{
				using (SolidBrush brush = new SolidBrush(color))
					g.FillRectangle(brush, rect);
			}
		}
	}

	/// <summary>A button of the palette that takes part in its tab order.</summary>
	public abstract class ColorPaletteButtonUIElementBase : ButtonUIElementBase
	{
		private int tabIndex = -1;

		protected ColorPaletteButtonUIElementBase(UIElement parent)
			: base(parent)
		{
		}

		internal UltraColorPalette ColorPalette
		{
			get { return (UltraColorPalette)this.Control; }
		}

		internal int TabIndex
		{
			get { return this.tabIndex; }
			set { this.tabIndex = value; }
		}

		internal bool CanTakeFocus
		{
			get { return this.tabIndex >= 0; }
		}
	}

	/// <summary>
	/// A well that shows a color: a click selects it (raising ColorWellClick), a drag takes it to the
	/// custom colors (a custom color is moved among them).
	/// </summary>
	public class ColorWellUIElement : UIElement
	{
		private readonly Color color;
		private readonly Point coords;
		private readonly int index;
		private Point mouseDownPoint;
		private bool mouseDown;
		private bool dragging;

		public ColorWellUIElement(UIElement parent, Color color, Point coords, int index)
			: base(parent)
		{
			this.color = color;
			this.coords = coords;
			this.index = index;
		}

		/// <summary>The color the well shows.</summary>
		public Color Color
		{
			get { return this.color; }
		}

		/// <summary>The column (X) and row (Y) of the well.</summary>
		public Point Coords
		{
			get { return this.coords; }
		}

		/// <summary>The index of the well's color in its palette.</summary>
		public int Index
		{
			get { return this.index; }
		}

		private UltraColorPalette ColorPalette
		{
			get { return (UltraColorPalette)this.Control; }
		}

		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
			ColorPaletteUIElementBase.FillColor(drawParams.Graphics, this.Rect, this.color);
		}

		/// <summary>A dark frame, and a second one inside it around the selected color.</summary>
		protected override void DrawBorders(ref UIElementDrawParams drawParams)
		{
			Rectangle frame = this.Rect;
			frame.Width--;
			frame.Height--;
			drawParams.Graphics.DrawRectangle(SystemPens.ControlDark, frame);
			if (this.color.ToArgb() == this.ColorPalette.Color.ToArgb() && !this.ColorPalette.Color.IsEmpty || this.IsMouseOver)
			{
				frame.Inflate(-1, -1);
				drawParams.Graphics.DrawRectangle(Pens.White, frame);
				frame.Inflate(1, 1);
				drawParams.Graphics.DrawRectangle(Pens.Black, frame);
			}
		}

		protected override void OnMouseEnter()
		{
			this.Invalidate();
		}

		protected override void OnMouseLeave()
		{
			this.Invalidate();
		}

		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			if (e.Button != MouseButtons.Left)
				return false;
			this.mouseDown = true;
			this.dragging = false;
			this.mouseDownPoint = e.Location;
			captureMouseForElement = this;
			return true;
		}

		/// <summary>Starts a drag once the mouse moves past the system's drag size, then moves it.</summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (!this.mouseDown)
				return;
			ColorWellDragManager manager = this.ColorPalette.DragManager;
			if (!this.dragging)
			{
				Size drag = SystemInformation.DragSize;
				if (Math.Abs(e.X - this.mouseDownPoint.X) <= drag.Width / 2 && Math.Abs(e.Y - this.mouseDownPoint.Y) <= drag.Height / 2)
					return;
				this.dragging = manager.DragStart(this);
			}
			if (this.dragging && manager.IsDragging)
				manager.DragMove();
		}

		protected override bool OnMouseUp(MouseEventArgs e)
		{
			this.mouseDown = false;
			if (this.dragging)
			{
				ColorWellDragManager manager = this.ColorPalette.DragManager;
				if (manager.IsDragging)
				{
					manager.DragMove();
					manager.DragEnd();
				}
				return true;
			}
			return false;
		}

		/// <summary>A click that was no drag selects the well's color.</summary>
		protected override void OnClick()
		{
			if (this.dragging)
				return;
			this.ColorPalette.OnColorWellClick(new ColorWellEventArgs(this.color, this.coords.X, this.coords.Y));
		}
	}

	/// <summary>The grid of the palette's standard colors.</summary>
	public class GridPaletteUIElement : ColorPaletteUIElementBase
	{
		public GridPaletteUIElement(UIElement parent)
			: base(parent)
		{
		}

		protected override void PositionChildElements()
		{
			GridPaletteMetrics metrics = this.ColorPalette.PaletteInfo.Metrics;
			UIElementsCollection old = this.childElementsCollection;
			this.childElementsCollection = null;
			for (int row = 0; row < metrics.RowCount; row++)
			{
				for (int column = 0; column < metrics.ColumnCount; column++)
				{
					ColorWellUIElement well = new ColorWellUIElement(this, metrics.GetColor(column, row), new Point(column, row), row * metrics.ColumnCount + column);
					well.Rect = metrics.GetWellRect(this.Rect.Location, column, row);
					this.ChildElements.Add(well);
				}
			}
			if (old != null)
				foreach (UIElement element in old)
					element.Dispose();
		}
	}

	/// <summary>The custom colors: a well for each, then the button that adds the selected color.</summary>
	public class CustomPaletteUIElement : ColorPaletteUIElementBase
	{
		public CustomPaletteUIElement(UIElement parent)
			: base(parent)
		{
		}

		protected override void PositionChildElements()
		{
			UltraColorPalette palette = this.ColorPalette;
			int size = palette.PaletteInfo.RowHeight - 2;
			int padding = ColorPaletteMetrics.Padding;
			Rectangle well = new Rectangle(this.Rect.X + padding, this.Rect.Y + (this.Rect.Height - size) / 2, size, size);
			UIElementsCollection old = this.childElementsCollection;
			this.childElementsCollection = null;
			CustomColorsCollection colors = palette.PaletteInfo.CustomColors;
			for (int i = 0; i < colors.Count && well.Right <= this.Rect.Right; i++)
			{
				ColorWellUIElement element = new ColorWellUIElement(this, colors[i], new Point(i, 0), i);
				element.Rect = well;
				this.ChildElements.Add(element);
				well.X += size + 2;
			}
			if (well.Right <= this.Rect.Right)
			{
				AddCustomColorButtonUIElement button = (AddCustomColorButtonUIElement)UIElement.ExtractExistingElement(old, typeof(AddCustomColorButtonUIElement), true) ?? new AddCustomColorButtonUIElement(this);
				button.Rect = well;
				this.ChildElements.Add(button);
			}
			if (old != null)
				foreach (UIElement element in old)
					element.Dispose();
		}

		/// <summary>The custom color well nearest to <paramref name="point"/>.</summary>
		internal ColorWellUIElement FindClosestColorWellUIElement(Point point)
		{
			ColorWellUIElement closest = null;
			double best = double.MaxValue;
			foreach (UIElement element in this.ChildElements)
			{
				ColorWellUIElement well = element as ColorWellUIElement;
				if (well == null)
					continue;
				double dx = point.X - (well.Rect.X + well.Rect.Width / 2.0), dy = point.Y - (well.Rect.Y + well.Rect.Height / 2.0);
				double distance = dx * dx + dy * dy;
				if (distance < best)
				{
					best = distance;
					closest = well;
				}
			}
			return closest;
		}
	}

	/// <summary>The button after the custom colors that adds the selected color to them.</summary>
	public class AddCustomColorButtonUIElement : ColorPaletteButtonUIElementBase
	{
		public AddCustomColorButtonUIElement(UIElement parent)
			: base(parent)
		{
		}

		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			Rectangle rect = this.RectInsideBorders;
			int x = rect.X + rect.Width / 2, y = rect.Y + rect.Height / 2, arm = Math.Max(2, rect.Width / 3);
			drawParams.Graphics.DrawLine(SystemPens.ControlText, x - arm, y, x + arm, y);
			drawParams.Graphics.DrawLine(SystemPens.ControlText, x, y - arm, x, y + arm);
		}

		protected override void OnClick()
		{
			UltraColorPalette palette = this.ColorPalette;
			if (!palette.Color.IsEmpty)
				palette.PaletteInfo.InsertCustomColor(palette.PaletteInfo.CustomColors.Count, palette.Color);
		}
	}

	/// <summary>The options button: its menu sets the palette's view style.</summary>
	public class OptionsButtonUIElement : ColorPaletteButtonUIElementBase
	{
		public OptionsButtonUIElement(UIElement parent)
			: base(parent)
		{
		}

		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			Image image = this.ColorPalette.GetImage(ColorPickerImage.OptionsButtonNormal);
			Rectangle rect = this.Rect;
			drawParams.Graphics.DrawImage(image, rect.X + (rect.Width - image.Width) / 2, rect.Y + (rect.Height - image.Height) / 2, image.Width, image.Height);
		}

		protected override void OnClick()
		{
			UltraColorPalette palette = this.ColorPalette;
			ContextMenuStrip menu = new ContextMenuStrip();
			foreach (ColorPaletteViewStyle style in Enum.GetValues(typeof(ColorPaletteViewStyle)))
			{
				ToolStripMenuItem item = new ToolStripMenuItem(style.ToString());
				item.Checked = palette.PaletteInfo.ViewStyle == style;
				item.Tag = style;
				item.Click += (s, e) => palette.PaletteInfo.ViewStyle = (ColorPaletteViewStyle)((ToolStripItem)s).Tag;
				menu.Items.Add(item);
			}
			menu.Closed += (s, e) => palette.BeginInvoke(new MethodInvoker(menu.Dispose));
			menu.Show(palette, new Point(this.Rect.Left, this.Rect.Bottom));
		}
	}

	/// <summary>The color grabber: pressed and dragged over the screen, it selects the color under the mouse where it is let go.</summary>
	public class ColorGrabberUIElement : ColorPaletteUIElementBase
	{
		public ColorGrabberUIElement(UIElement parent)
			: base(parent)
		{
		}

		public override Cursor Cursor
		{
			get { return this.ControlElement.ElementWithMouseCapture == this ? Cursors.Cross : base.Cursor; }
		}

		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			drawParams.Graphics.DrawImage(this.ColorPalette.GetImage(ColorPickerImage.ColorGrabberNormal), this.Rect);
		}

		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			if (e.Button != MouseButtons.Left)
				return false;
			captureMouseForElement = this;
			this.Control.Cursor = Cursors.Cross;
			return true;
		}

		/// <summary>The palette keeps the capture after the button goes up (see its element); the grabber ends it here.</summary>
		protected override bool OnMouseUp(MouseEventArgs e)
		{
			UltraColorPalette palette = this.ColorPalette;
			palette.Cursor = Cursors.Default;
			Color picked;
			using (Bitmap pixel = new Bitmap(1, 1))
			{
				using (Graphics g = Graphics.FromImage(pixel))
					g.CopyFromScreen(Cursor.Position, Point.Empty, new Size(1, 1));
				picked = pixel.GetPixel(0, 0);
			}
			palette.UIElement.TerminateCapture();
			palette.Color = picked;
			return true;
		}
	}

	/// <summary>The preview of the selected color (the primary box) and the one selected before it (the secondary box).</summary>
	public class ColorPreviewAreaUIElement : ColorPaletteUIElementBase
	{
		public ColorPreviewAreaUIElement(UIElement parent)
			: base(parent)
		{
		}

		protected override void PositionChildElements()
		{
			Rectangle rect = this.Rect;
			Size box = new Size(rect.Width * 2 / 3, rect.Height * 2 / 3);
			ColorPreviewBoxUIElement secondary = (ColorPreviewBoxUIElement)GetOld(false) ?? new ColorPreviewBoxUIElement(this, false);
			ColorPreviewBoxUIElement primary = (ColorPreviewBoxUIElement)GetOld(true) ?? new ColorPreviewBoxUIElement(this, true);
			secondary.Rect = new Rectangle(rect.Right - box.Width, rect.Bottom - box.Height, box.Width, box.Height);
			primary.Rect = new Rectangle(rect.Location, box);
			this.childElementsCollection = null;
			this.ChildElements.Add(secondary);
			this.ChildElements.Add(primary);
		}

		private UIElement GetOld(bool isPrimary)
		{
			if (this.childElementsCollection != null)
				foreach (UIElement element in this.childElementsCollection)
					if (((ColorPreviewBoxUIElement)element).IsPrimary == isPrimary)
						return element;
			return null;
		}

		protected override bool DrawsBackColor
		{
			get { return false; }
		}
	}

	/// <summary>A box of the color preview: a click raises ColorPreviewBoxClick and does its action.</summary>
	public class ColorPreviewBoxUIElement : UIElement
	{
		private readonly bool isPrimary;

		public ColorPreviewBoxUIElement(UIElement parent, bool isPrimary)
			: base(parent)
		{
			this.isPrimary = isPrimary;
		}

		public bool IsPrimary
		{
			get { return this.isPrimary; }
		}

		private UltraColorPalette ColorPalette
		{
			get { return (UltraColorPalette)this.Control; }
		}

		/// <summary>The color the box shows.</summary>
		public Color Color
		{
			get { return this.isPrimary ? this.ColorPalette.Color : this.ColorPalette.SecondaryColor; }
		}

		public override UIElementBorderStyle BorderStyle
		{
			get { return UIElementBorderStyle.Solid; }
		}

		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
			ColorPaletteUIElementBase.FillColor(drawParams.Graphics, this.RectInsideBorders, this.Color);
		}

		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			return e.Button == MouseButtons.Left;
		}

		protected override void OnClick()
		{
			this.ColorPalette.OnColorPreviewBoxClick(new ColorPreviewBoxClickEventArgs(this.Color, this.isPrimary));
		}
	}

	/// <summary>
	/// The continuous palette: the colors of one hue, saturation growing to the right and brightness to
	/// the top; a press or drag selects the color under the mouse.
	/// </summary>
	public class ContinuousPaletteUIElement : ColorPaletteUIElementBase
	{
		private short hue;
		private Bitmap bitmap;
		private short bitmapHue = -1;
		private bool tracking;

		public ContinuousPaletteUIElement(UIElement parent, short hue)
			: base(parent)
		{
			this.hue = hue;
		}

		/// <summary>Sets the hue the palette shows.</summary>
		public void Initialize(short hue)
		{
			if (this.hue != hue)
			{
				this.hue = hue;
				this.Invalidate();
			}
		}

		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
			Rectangle rect = this.Rect;
			if (this.bitmap == null || this.bitmap.Size != rect.Size || this.bitmapHue != this.hue)
			{
				if (this.bitmap != null)
					this.bitmap.Dispose();
				this.bitmap = new Bitmap(Math.Max(1, rect.Width), Math.Max(1, rect.Height));
				for (int x = 0; x < this.bitmap.Width; x++)
					for (int y = 0; y < this.bitmap.Height; y++)
						this.bitmap.SetPixel(x, y, this.ColorAt(x, y));
				this.bitmapHue = this.hue;
			}
			drawParams.Graphics.DrawImage(this.bitmap, rect);

			// a ring around the selected color
			Color color = this.ColorPalette.Color;
			if (!color.IsEmpty)
			{
				int x = rect.X + (int)Math.Round(UltraColorPalette.HsbSaturation(color) * (rect.Width - 1));
				int y = rect.Y + (int)Math.Round((1 - UltraColorPalette.HsbBrightness(color)) * (rect.Height - 1));
				drawParams.Graphics.DrawEllipse(UltraColorPalette.HsbBrightness(color) > 0.5f ? Pens.Black : Pens.White, x - 4, y - 4, 8, 8);
			}
		}

		private Color ColorAt(int x, int y)
		{
			Rectangle rect = this.Rect;
			float saturation = rect.Width > 1 ? x / (float)(rect.Width - 1) : 1f;
			float brightness = rect.Height > 1 ? 1 - y / (float)(rect.Height - 1) : 1f;
			Color current = this.ColorPalette.Color;
			return UltraColorPalette.FromHsb(this.hue, saturation, brightness, current.IsEmpty ? 255 : current.A);
		}

		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			if (e.Button != MouseButtons.Left)
				return false;
			this.tracking = true;
			captureMouseForElement = this;
			this.Select(e.Location);
			return true;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (this.tracking)
				this.Select(e.Location);
		}

		protected override bool OnMouseUp(MouseEventArgs e)
		{
			this.tracking = false;
			return true;
		}

		private void Select(Point point)
		{
			Rectangle rect = this.Rect;
			int x = Math.Max(0, Math.Min(rect.Width - 1, point.X - rect.X));
			int y = Math.Max(0, Math.Min(rect.Height - 1, point.Y - rect.Y));
			this.ColorPalette.Color = this.ColorAt(x, y);
		}

		protected override void OnDispose()
		{
			if (this.bitmap != null)
				this.bitmap.Dispose();
			base.OnDispose();
		}
	}
}
