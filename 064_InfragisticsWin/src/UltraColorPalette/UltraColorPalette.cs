using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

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

		public UltraPaletteInfo()
		{
			this.eventManager = new UltraPaletteInfoEventManager(this);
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
	/// The color palette control, with the members its pieces call: its palette settings, its event
	/// manager, and the selected color. (Its element and metrics classes, which lay out the color
	/// wells, sliders and editors, need the embeddable editor framework and are out of the build.)
	/// </summary>
	public class UltraColorPalette : UltraControlBase
	{
		private readonly UltraPaletteInfo paletteInfo = new UltraPaletteInfo();
		private readonly UltraColorPaletteEventManager eventManager;
		private readonly PaletteElement element;
		private Color color = Color.Empty;

		public UltraColorPalette()
		{
			this.eventManager = new UltraColorPaletteEventManager(this);
			this.element = new PaletteElement(this);
			this.paletteInfo.AfterCustomColorsChanged += (s, e) => this.Invalidate();
		}

		protected override ControlUIElementBase ControlUIElement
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

		/// <summary>The selected color.</summary>
		public Color Color
		{
			get { return this.color; }
			set
			{
				if (this.color != value)
				{
					this.color = value;
					this.Invalidate();
					if (this.eventManager.IsEnabled(ColorPaletteEventIds.SelectedColorChanged) && this.SelectedColorChanged != null)
					{
						this.eventManager.IncrementInProgress(ColorPaletteEventIds.SelectedColorChanged);
						try
						{
							this.SelectedColorChanged(this, EventArgs.Empty);
						}
						finally
						{
							this.eventManager.DecrementInProgress(ColorPaletteEventIds.SelectedColorChanged);
						}
					}
				}
			}
		}

		/// <summary>Raised when the selected color changes.</summary>
		public event EventHandler SelectedColorChanged;

		// The main element: the custom colors as a row of square wells.
		private class PaletteElement : ControlUIElementBase
		{
			public PaletteElement(UltraColorPalette palette)
				: base(palette, palette)
			{
			}

			protected override void DrawForeground(ref UIElementDrawParams drawParams)
			{
				UltraColorPalette palette = (UltraColorPalette)this.Control;
				int size = Math.Max(4, Math.Min(16, this.Rect.Height - 4));
				for (int i = 0; i < palette.paletteInfo.CustomColors.Count; i++)
				{
					Rectangle well = new Rectangle(this.Rect.X + 2 + i * (size + 2), this.Rect.Y + 2, size, size);
					drawParams.Graphics.FillRectangle(drawParams.CreateSolidBrush(palette.paletteInfo.CustomColors[i]), well);
				}
			}
		}
	}
}
