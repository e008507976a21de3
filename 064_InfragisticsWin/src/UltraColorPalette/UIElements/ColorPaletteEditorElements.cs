using System;
using System.Drawing;
using Infragistics.Win.UltraColorPalette.Editors;

namespace Infragistics.Win.UltraColorPalette.UIElements
{
	/// <summary>A slider of the palette: a track bar editor whose owner reads and sets a value of the selected color.</summary>
	public abstract class ColorSliderUIElementBase : ColorPaletteUIElementBase
	{
		private readonly ColorPaletteSliderEditorOwner owner;
		private readonly TrackBarEditor editor;

		internal ColorSliderUIElementBase(UIElement parent, ColorPaletteSliderEditorOwner owner)
			: base(parent)
		{
			this.owner = owner;
			this.editor = new TrackBarEditor(owner);
			this.editor.ValueChanged += (s, e) => this.OnValueChanged(Convert.ToInt32(this.editor.Value));
		}

		/// <summary>The slider was moved to <paramref name="value"/>.</summary>
		protected abstract void OnValueChanged(int value);

		protected override void PositionChildElements()
		{
			EmbeddableUIElementBase previous = (EmbeddableUIElementBase)UIElement.ExtractExistingElement(this.childElementsCollection, typeof(TrackBarEditorUIElement), false);
			EmbeddableUIElementBase element = this.editor.GetEmbeddableElement(this, this.owner, this, previous);
			element.Rect = this.Rect;
			element.DirtyChildElements(false);
			this.childElementsCollection = null;
			this.ChildElements.Add(element);
		}

		protected override void OnDispose()
		{
			this.owner.Dispose();
			base.OnDispose();
		}
	}

	/// <summary>The hue slider: it sets the hue of the continuous palette and of the selected color.</summary>
	public class HueSliderUIElement : ColorSliderUIElementBase
	{
		public HueSliderUIElement(UIElement parent)
			: base(parent, new HueTrackBarEditorOwner((UltraColorPalette)parent.Control))
		{
		}

		protected override void OnValueChanged(int value)
		{
			this.ColorPalette.SetHue(value);
		}
	}

	/// <summary>The alpha slider: it sets the alpha of the selected color.</summary>
	public class AlphaSliderUIElement : ColorSliderUIElementBase
	{
		public AlphaSliderUIElement(UIElement parent)
			: base(parent, new AlphaTrackBarEditorOwner((UltraColorPalette)parent.Control))
		{
		}

		protected override void OnValueChanged(int value)
		{
			UltraColorPalette palette = this.ColorPalette;
			palette.Color = Color.FromArgb(value, palette.Color.IsEmpty ? Color.Black : palette.Color);
		}
	}

	/// <summary>The hex editor of the selected color (a text editor, the area its owner context).</summary>
	public class HexColorEditorAreaUIElement : ColorPaletteUIElementBase
	{
		private readonly ColorPaletteTextEditorOwner owner;

		public HexColorEditorAreaUIElement(UIElement parent)
			: base(parent)
		{
			this.owner = new ColorPaletteTextEditorOwner((UltraColorPalette)parent.Control);
		}

		protected override void PositionChildElements()
		{
			EmbeddableUIElementBase previous = (EmbeddableUIElementBase)UIElement.ExtractExistingElement(this.childElementsCollection, typeof(EditorWithTextUIElement), false);
			EmbeddableUIElementBase element = this.owner.Editor.GetEmbeddableElement(this, this.owner, this, previous);
			element.Rect = this.Rect;
			this.childElementsCollection = null;
			this.ChildElements.Add(element);
		}
	}

	/// <summary>A row for each component of the selected color: its name and a text editor of its value.</summary>
	public class ColorComponentAreaUIElement : ColorPaletteUIElementBase
	{
		private readonly ColorComponent[] colorComponents;
		private readonly ColorPaletteTextEditorOwner owner;

		public ColorComponentAreaUIElement(UIElement parent, ColorComponent[] colorComponents)
			: base(parent)
		{
			this.colorComponents = colorComponents;
			this.owner = new ColorPaletteTextEditorOwner((UltraColorPalette)parent.Control);
		}

		/// <summary>True when the area shows <paramref name="colorComponents"/>, in that order.</summary>
		public bool AreSameColorComponents(ColorComponent[] colorComponents)
		{
			if (colorComponents.Length != this.colorComponents.Length)
				return false;
			for (int i = 0; i < colorComponents.Length; i++)
				if (colorComponents[i] != this.colorComponents[i])
					return false;
			return true;
		}

		protected override void PositionChildElements()
		{
			ColorPaletteMetrics metrics = this.ColorPalette.Metrics;
			Size label = metrics.ColorComponentLabelSize, box = metrics.ColorComponentTextBoxSize;
			int rowHeight = Math.Max(label.Height, box.Height);
			UIElementsCollection old = this.childElementsCollection;
			this.childElementsCollection = null;
			int y = this.Rect.Y;
			foreach (ColorComponent component in this.colorComponents)
			{
				TextUIElement text = new TextUIElement(this, component.ToString().Substring(0, 1));
				text.Rect = new Rectangle(this.Rect.X, y, label.Width, rowHeight);
				this.ChildElements.Add(text);
				EmbeddableUIElementBase previous = (EmbeddableUIElementBase)UIElement.ExtractExistingElement(old, typeof(EditorWithTextUIElement), true);
				EmbeddableUIElementBase element = this.owner.Editor.GetEmbeddableElement(this, this.owner, component, previous);
				element.Rect = new Rectangle(this.Rect.X + label.Width, y, this.Rect.Width - label.Width, rowHeight);
				this.ChildElements.Add(element);
				y += rowHeight + ColorPaletteMetrics.Padding;
			}
		}
	}
}
