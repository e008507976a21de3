using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraColorPalette.UIElements;

namespace Infragistics.Win.UltraColorPalette
{
	/// <summary>How the custom colors changed.</summary>
	public enum CustomColorsChangeType
	{
		Insert,
		Remove,
		Clear,
	}

	/// <summary>The events of UltraPaletteInfo.</summary>
	public enum PaletteInfoEventIds
	{
		BeforeCustomColorsChanged,
		AfterCustomColorsChanged,
	}

	/// <summary>The events of UltraColorPalette.</summary>
	public enum ColorPaletteEventIds
	{
		SelectedColorChanged,
		ColorWellClick,
		ColorPreviewBoxClick,
		BeforeCustomColorsChanged,
		AfterCustomColorsChanged,
	}

	/// <summary>The groups of events that can be switched on and off together.</summary>
	public enum EventGroups
	{
		AllEvents,
	}

	/// <summary>What a click on the color preview box selects.</summary>
	public enum ColorPreviewBoxClickAction
	{
		SelectPrimaryColor,
		SelectNoColor,
	}

	/// <summary>Which pieces the palette shows and how it lays them out.</summary>
	public enum ColorPaletteViewStyle
	{
		Combined,
		GridPalette,
		ContinuousPalette,
		Compact,
		Minimal,
	}

	/// <summary>A component of a color that the component area edits.</summary>
	public enum ColorComponent
	{
		Red,
		Green,
		Blue,
		Alpha,
	}

	/// <summary>The images the palette draws its buttons with.</summary>
	public enum ColorPickerImage
	{
		ColorGrabberNormal,
		OptionsButtonNormal,
		SwapButtonNormal,
		SwapButtonNormalSmall,
	}

	public delegate void ColorWellEventHandler(object sender, ColorWellEventArgs e);
	public delegate void ColorPreviewBoxClickEventHandler(object sender, ColorPreviewBoxClickEventArgs e);
	public delegate void BeforeCustomColorsChangedEventHandler(object sender, BeforeCustomColorsChangedEventArgs e);
	public delegate void AfterCustomColorsChangedEventHandler(object sender, AfterCustomColorsChangedEventArgs e);

	/// <summary>
	/// The palette's settings: its custom colors, changed through InsertCustomColor, RemoveCustomColorAt
	/// and ClearCustomColors, each raising a cancelable Before event and an After event.
	/// </summary>
	public class UltraPaletteInfo
	{
		private readonly CustomColorsCollection customColors = new CustomColorsCollection();
		private readonly UltraPaletteInfoEventManager eventManager;
		private readonly GridPaletteMetrics metrics;
		private ColorPaletteViewStyle viewStyle = ColorPaletteViewStyle.Combined;
		private int columnWidth = 18;
		private int rowHeight = 18;

		public UltraPaletteInfo()
		{
			this.eventManager = new UltraPaletteInfoEventManager(this);
			this.metrics = new GridPaletteMetrics(this);
		}

		/// <summary>Raised when a setting that changes the layout changes.</summary>
		internal event EventHandler LayoutChanged;

		/// <summary>Which pieces the palette shows and how it lays them out.</summary>
		public ColorPaletteViewStyle ViewStyle
		{
			get { return this.viewStyle; }
			set
			{
				if (this.viewStyle != value)
				{
					this.viewStyle = value;
					this.OnLayoutChanged();
				}
			}
		}

		/// <summary>The width of a cell of the grid palette.</summary>
		public int ColumnWidth
		{
			get { return this.columnWidth; }
			set
			{
				this.columnWidth = value;
				this.OnLayoutChanged();
			}
		}

		/// <summary>The height of a cell of the grid palette and of the custom colors' row.</summary>
		public int RowHeight
		{
			get { return this.rowHeight; }
			set
			{
				this.rowHeight = value;
				this.OnLayoutChanged();
			}
		}

		/// <summary>The layout of the grid palette.</summary>
		internal GridPaletteMetrics Metrics
		{
			get { return this.metrics; }
		}

		private void OnLayoutChanged()
		{
			this.metrics.Dirty();
			if (this.LayoutChanged != null)
				this.LayoutChanged(this, EventArgs.Empty);
		}

		/// <summary>The custom colors.</summary>
		public CustomColorsCollection CustomColors
		{
			get { return this.customColors; }
		}

		/// <summary>Switches the events on and off and tells which is being raised.</summary>
		public UltraPaletteInfoEventManager EventManager
		{
			get { return this.eventManager; }
		}

		/// <summary>Raised before the custom colors change; cancel to keep them.</summary>
		public event BeforeCustomColorsChangedEventHandler BeforeCustomColorsChanged;

		/// <summary>Raised after the custom colors changed.</summary>
		public event AfterCustomColorsChangedEventHandler AfterCustomColorsChanged;

		/// <summary>Inserts <paramref name="color"/> at <paramref name="index"/> unless the Before event cancels.</summary>
		public bool InsertCustomColor(int index, Color color)
		{
			if (index < 0 || index > this.customColors.Count)
				throw new ArgumentOutOfRangeException("index");
			return this.Change(CustomColorsChangeType.Insert, color, index, () => this.customColors.Insert(index, color));
		}

		/// <summary>Removes the color at <paramref name="index"/> unless the Before event cancels.</summary>
		public bool RemoveCustomColorAt(int index)
		{
			if (index < 0 || index >= this.customColors.Count)
				throw new ArgumentOutOfRangeException("index");
			return this.Change(CustomColorsChangeType.Remove, this.customColors[index], index, () => this.customColors.RemoveAt(index));
		}

		/// <summary>Removes every custom color unless the Before event cancels.</summary>
		public bool ClearCustomColors()
		{
			return this.Change(CustomColorsChangeType.Clear, Color.Empty, -1, () => this.customColors.Clear());
		}

		private bool Change(CustomColorsChangeType changeType, Color color, int index, Action change)
		{
			if (this.eventManager.CanFireEvent(PaletteInfoEventIds.BeforeCustomColorsChanged) && this.BeforeCustomColorsChanged != null)
			{
				BeforeCustomColorsChangedEventArgs before = new BeforeCustomColorsChangedEventArgs(changeType, color, index);
				this.eventManager.IncrementInProgress(PaletteInfoEventIds.BeforeCustomColorsChanged);
				try
				{
					this.BeforeCustomColorsChanged(this, before);
				}
				finally
				{
					this.eventManager.DecrementInProgress(PaletteInfoEventIds.BeforeCustomColorsChanged);
				}
				if (before.Cancel)
					return false;
			}

			change();

			if (this.eventManager.CanFireEvent(PaletteInfoEventIds.AfterCustomColorsChanged) && this.AfterCustomColorsChanged != null)
			{
				this.eventManager.IncrementInProgress(PaletteInfoEventIds.AfterCustomColorsChanged);
				try
				{
					this.AfterCustomColorsChanged(this, new AfterCustomColorsChangedEventArgs(changeType, color, index));
				}
				finally
				{
					this.eventManager.DecrementInProgress(PaletteInfoEventIds.AfterCustomColorsChanged);
				}
			}
			return true;
		}
	}

	/// <summary>
	/// The color palette control: a grid of color wells, a continuous palette with its hue and alpha
	/// sliders, the preview of the selected color, its hex and component editors and the custom colors,
	/// laid out by the view style of its palette settings.
	/// </summary>
	public class UltraColorPalette : UltraControlBase
	{
		private readonly UltraPaletteInfo paletteInfo = new UltraPaletteInfo();
		private readonly UltraColorPaletteEventManager eventManager;
		private readonly UltraColorPaletteUIElement element;
		private readonly ColorPaletteMetrics metrics;
		private readonly Dictionary<ColorPickerImage, Image> images = new Dictionary<ColorPickerImage, Image>();
		private ColorWellDragManager dragManager;
		private Color color = Color.Empty;
		private Color secondaryColor = Color.Empty;
		private float hue;
		private UIElementBorderStyle borderStyle = UIElementBorderStyle.Default;
		private DefaultableBoolean allowAlpha = DefaultableBoolean.Default;
		private DefaultableBoolean showCustomColors = DefaultableBoolean.Default;
		private DefaultableBoolean showOptionsButton = DefaultableBoolean.Default;
		private DefaultableBoolean showColorGrabber = DefaultableBoolean.Default;

		public UltraColorPalette()
		{
			this.eventManager = new UltraColorPaletteEventManager(this);
			this.element = new UltraColorPaletteUIElement(this, this);
			this.metrics = new ColorPaletteMetrics(this);
			this.paletteInfo.AfterCustomColorsChanged += (s, e) => this.OnLayoutChanged();
			this.paletteInfo.LayoutChanged += (s, e) => this.OnLayoutChanged();
		}

		protected override ControlUIElementBase ControlUIElement
		{
			get { return this.element; }
		}

		/// <summary>The main element of the control.</summary>
		[Browsable(false)]
		public new UltraColorPaletteUIElement UIElement
		{
			get { return this.element; }
		}

		/// <summary>The palette's settings.</summary>
		public UltraPaletteInfo PaletteInfo
		{
			get { return this.paletteInfo; }
		}

		/// <summary>Switches the events on and off and tells which is being raised.</summary>
		public UltraColorPaletteEventManager EventManager
		{
			get { return this.eventManager; }
		}

		internal ColorPaletteMetrics Metrics
		{
			get { return this.metrics; }
		}

		internal ColorWellDragManager DragManager
		{
			get
			{
				if (this.dragManager == null)
					this.dragManager = new ColorWellDragManager(this);
				return this.dragManager;
			}
		}

		internal bool IsDesignMode
		{
			get { return this.DesignMode; }
		}

		/// <summary>The selected color.</summary>
		public Color Color
		{
			get { return this.color; }
			set
			{
				if (this.color != value)
				{
					this.secondaryColor = this.color;
					this.color = value;
					if (HsbSaturation(value) > 0)
						this.hue = value.GetHue();
					this.element.DirtyChildElements();
					this.RaiseEvent(ColorPaletteEventIds.SelectedColorChanged, this.SelectedColorChanged, EventArgs.Empty);
				}
			}
		}

		/// <summary>The color selected before the selected color; the preview shows it beside it.</summary>
		public Color SecondaryColor
		{
			get { return this.secondaryColor; }
		}

		/// <summary>The border around the palette.</summary>
		public UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set
			{
				this.borderStyle = value;
				this.OnLayoutChanged();
			}
		}

		internal UIElementBorderStyle BorderStyleResolved
		{
			get { return this.borderStyle == UIElementBorderStyle.Default ? UIElementBorderStyle.Solid : this.borderStyle; }
		}

		/// <summary>Whether the alpha slider and the alpha component are shown (by default they are).</summary>
		public DefaultableBoolean AllowAlpha
		{
			get { return this.allowAlpha; }
			set { this.allowAlpha = value; this.OnLayoutChanged(); }
		}

		/// <summary>Whether the custom colors are shown (by default they are).</summary>
		public DefaultableBoolean ShowCustomColors
		{
			get { return this.showCustomColors; }
			set { this.showCustomColors = value; this.OnLayoutChanged(); }
		}

		/// <summary>Whether the options button is shown (by default it is).</summary>
		public DefaultableBoolean ShowOptionsButton
		{
			get { return this.showOptionsButton; }
			set { this.showOptionsButton = value; this.OnLayoutChanged(); }
		}

		/// <summary>Whether the color grabber is shown (by default it is).</summary>
		public DefaultableBoolean ShowColorGrabber
		{
			get { return this.showColorGrabber; }
			set { this.showColorGrabber = value; this.OnLayoutChanged(); }
		}

		internal bool AllowAlphaResolved { get { return this.allowAlpha != DefaultableBoolean.False; } }
		internal bool ShowCustomColorsResolved { get { return this.showCustomColors != DefaultableBoolean.False; } }
		internal bool ShowOptionsButtonResolved { get { return this.showOptionsButton != DefaultableBoolean.False; } }
		internal bool ShowColorGrabberResolved { get { return this.showColorGrabber != DefaultableBoolean.False; } }

		/// <summary>The components the component area edits.</summary>
		internal ColorComponent[] CurrentColorComponents
		{
			get
			{
				return this.AllowAlphaResolved
					? new ColorComponent[] { ColorComponent.Red, ColorComponent.Green, ColorComponent.Blue, ColorComponent.Alpha }
					: new ColorComponent[] { ColorComponent.Red, ColorComponent.Green, ColorComponent.Blue };
			}
		}

		/// <summary>Raised when the selected color changes.</summary>
		public event EventHandler SelectedColorChanged;

		/// <summary>Raised when a color well is clicked, before its color is selected.</summary>
		public event ColorWellEventHandler ColorWellClick;

		/// <summary>Raised when a box of the color preview is clicked; its action says what is selected.</summary>
		public event ColorPreviewBoxClickEventHandler ColorPreviewBoxClick;

		/// <summary>The hue the continuous palette shows (kept while the selected color is gray).</summary>
		internal float GetHue()
		{
			return this.hue;
		}

		/// <summary>Sets the hue of the continuous palette and selects the selected color in that hue.</summary>
		internal void SetHue(float value)
		{
			this.hue = value;
			Color current = this.color.IsEmpty ? Color.Red : this.color;
			this.Color = FromHsb(value, current.GetSaturation() > 0 ? HsbSaturation(current) : 1f, current.GetBrightness() > 0 ? HsbBrightness(current) : 1f, current.A);
			this.element.DirtyChildElements();
		}

		/// <summary>The font and colors of the palette's text.</summary>
		internal void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			AppearanceData own = new AppearanceData();
			own.BackColor = this.BackColor;
			own.ForeColor = this.ForeColor;
			own.BorderColor = SystemColors.ControlDark;
			AppearanceData.Merge(ref appearance, ref own, ref requestedProps);
		}

		/// <summary>The image of a button of the palette, drawn once.</summary>
		internal Image GetImage(ColorPickerImage image)
		{
			Image result;
			if (!this.images.TryGetValue(image, out result))
			{
				bool small = image == ColorPickerImage.SwapButtonNormalSmall;
				Bitmap bitmap = new Bitmap(small ? 12 : 20, small ? 12 : 20);
				using (Graphics g = Graphics.FromImage(bitmap))
				using (Pen pen = new Pen(SystemColors.ControlText, 2))
				{
					g.SmoothingMode = SmoothingMode.AntiAlias;
					int size = bitmap.Width;
					switch (image)
					{
						case ColorPickerImage.ColorGrabberNormal:
							// an eyedropper: a slanted tube with its bulb at the top right
							g.DrawLine(pen, 4, size - 4, size - 8, 8);
							g.FillEllipse(SystemBrushes.ControlText, size - 10, 2, 8, 8);
							break;
						case ColorPickerImage.OptionsButtonNormal:
							// three dots
							for (int i = 0; i < 3; i++)
								g.FillEllipse(SystemBrushes.ControlText, 2 + i * 6, size / 2 - 2, 4, 4);
							break;
						default:
							// two arrows of a swap
							g.DrawLine(pen, 2, 2, size - 3, size - 3);
							g.DrawLine(pen, 2, size - 3, size - 3, 2);
							break;
					}
				}
				this.images[image] = result = bitmap;
			}
			return result;
		}

		/// <summary>Raises a click of a color well and selects its color.</summary>
		internal void OnColorWellClick(ColorWellEventArgs e)
		{
			this.RaiseEvent(ColorPaletteEventIds.ColorWellClick, this.ColorWellClick, e);
			this.Color = e.Color;
		}

		/// <summary>Raises a click of a preview box and does the action its handlers leave.</summary>
		internal void OnColorPreviewBoxClick(ColorPreviewBoxClickEventArgs e)
		{
			this.RaiseEvent(ColorPaletteEventIds.ColorPreviewBoxClick, this.ColorPreviewBoxClick, e);
			if (e.ColorPreviewBoxClickAction == ColorPreviewBoxClickAction.SelectPrimaryColor)
				this.Color = e.Color;
		}

		private void RaiseEvent(ColorPaletteEventIds id, Delegate handler, EventArgs e)
		{
			if (handler == null || !this.eventManager.IsEnabled(id))
				return;
			this.eventManager.IncrementInProgress(id);
			try
			{
				handler.DynamicInvoke(this, e);
			}
			finally
			{
				this.eventManager.DecrementInProgress(id);
			}
		}

		private void OnLayoutChanged()
		{
			this.metrics.Dirty();
			this.element.DirtyChildElements();
		}

		/// <summary>The size the view style's layout takes.</summary>
		public override Size GetPreferredSize(Size proposedSize)
		{
			return this.metrics.TotalRequiredSize;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.dragManager != null)
					this.dragManager.Dispose();
				foreach (Image image in this.images.Values)
					image.Dispose();
				this.images.Clear();
			}
			base.Dispose(disposing);
		}

		#region Color models

		/// <summary>The color of a hue (degrees), saturation and brightness (0 to 1, as the continuous palette shows them).</summary>
		internal static Color FromHsb(float hue, float saturation, float brightness, int alpha)
		{
			float h = (hue % 360f) / 60f;
			int sector = (int)Math.Floor(h);
			float f = h - sector;
			float p = brightness * (1 - saturation);
			float q = brightness * (1 - saturation * f);
			float t = brightness * (1 - saturation * (1 - f));
			float r, g, b;
			switch (sector)
			{
				case 0: r = brightness; g = t; b = p; break;
				case 1: r = q; g = brightness; b = p; break;
				case 2: r = p; g = brightness; b = t; break;
				case 3: r = p; g = q; b = brightness; break;
				case 4: r = t; g = p; b = brightness; break;
				default: r = brightness; g = p; b = q; break;
			}
			return Color.FromArgb(alpha, (int)Math.Round(r * 255), (int)Math.Round(g * 255), (int)Math.Round(b * 255));
		}

		/// <summary>The saturation of <paramref name="color"/> in the model of <see cref="FromHsb"/>.</summary>
		internal static float HsbSaturation(Color color)
		{
			int max = Math.Max(color.R, Math.Max(color.G, color.B));
			int min = Math.Min(color.R, Math.Min(color.G, color.B));
			return max == 0 ? 0f : (max - min) / (float)max;
		}

		/// <summary>The brightness of <paramref name="color"/> in the model of <see cref="FromHsb"/>.</summary>
		internal static float HsbBrightness(Color color)
		{
			return Math.Max(color.R, Math.Max(color.G, color.B)) / 255f;
		}

		#endregion Color models
	}
}
