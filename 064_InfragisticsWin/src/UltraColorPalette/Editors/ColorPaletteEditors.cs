/*
 * Implements the color palette's editors: a track bar editor whose element turns an integer value
 * between owner-given bounds into a thumb position and back, plus editor owners that feed the
 * sliders and text editors from the palette's selected color. On each layout pass the track bar
 * element places a track and a thumb child, reading value, minimum and maximum from its owner. A
 * press or drag turns the mouse point into a value, sets it on the editor and marks the children
 * for layout again. Slider owners make and cache the track and thumb images, while the hue and
 * alpha owners draw their own tracks. The text owner writes an edit back into the palette's color
 * only when the editor leaves edit mode with changes applied.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.UltraColorPalette.Editors
{
	/// <summary>
	/// A track bar editor: its element shows the owner's integer value (between the owner's minimum and
	/// maximum) as a thumb on a track, horizontal or vertical as the element is wider or taller; a
	/// press or drag on it sets the value.
	/// </summary>
	public class TrackBarEditor : EmbeddableEditorBase
	{
		private object value;

		public TrackBarEditor(EmbeddableEditorOwnerBase defaultOwner)
			: base(defaultOwner)
		{
		}

		public override Type GetEmbeddableElementType()
		{
			return typeof(TrackBarEditorUIElement);
		}

		protected override EmbeddableUIElementBase CreateEmbeddableElement(UIElement parentElement, EmbeddableEditorOwnerBase owner, object ownerContext)
		{
			return new TrackBarEditorUIElement(parentElement, owner, this, ownerContext);
		}

		/// <summary>The value the track bar was last set to.</summary>
		public override object Value
		{
			get { return this.value; }
			set
			{
				// ValueChanged is raised only on a real change, so dragging over the same value
				// does not raise it again.
				if (!object.Equals(this.value, value))
				{
					this.value = value;
					this.RaiseValueChangedEvent();
				}
			}
		}
	}

	/// <summary>The element of the track bar editor: the track and the thumb.</summary>
	public class TrackBarEditorUIElement : EmbeddableUIElementBase
	{
		private bool tracking;

		public TrackBarEditorUIElement(UIElement parentElement, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext)
			: base(parentElement, owner, editor, ownerContext)
		{
		}

		private bool IsVertical
		{
			// A square element counts as horizontal.
			get { return this.Rect.Height > this.Rect.Width; }
		}

		private int Minimum
		{
			// A null minimum counts as 0; Maximum below likewise treats a null as 100.
			get { return Convert.ToInt32(this.Owner.GetMinValue(this.OwnerContext) ?? 0); }
		}

		private int Maximum
		{
			get { return Convert.ToInt32(this.Owner.GetMaxValue(this.OwnerContext) ?? 100); }
		}

		// the part of the element the thumb's centre moves along
		private Rectangle TrackRect
		{
			get
			{
				// The long axis is shrunk by half the thickness at each end so that the square
				// thumb, centred on its point, stays inside: a 200x20 element gives a track 180
				// wide starting 10 in.
				Rectangle rect = this.Rect;
				if (this.IsVertical)
					rect.Inflate(0, -rect.Width / 2);
				else
					rect.Inflate(-rect.Height / 2, 0);
				return rect;
			}
		}

		protected override void PositionChildElements()
		{
			// The existing track and thumb are reused when found among the old children; otherwise
			// new ones are made.
			TrackUIElement track = (TrackUIElement)UIElement.ExtractExistingElement(this.childElementsCollection, typeof(TrackUIElement), true) ?? new TrackUIElement(this);
			TrackBarThumbUIElement thumb = (TrackBarThumbUIElement)UIElement.ExtractExistingElement(this.childElementsCollection, typeof(TrackBarThumbUIElement), true) ?? new TrackBarThumbUIElement(this);
			this.childElementsCollection = null;
			Rectangle trackRect = this.TrackRect;
			track.Rect = trackRect;
			int min = this.Minimum, max = this.Maximum;
			// A null value puts the thumb at the minimum.
			int value = Convert.ToInt32(this.Owner.GetValue(this.OwnerContext) ?? min);
			// Clamped to 0..1, and equal or inverted bounds put the thumb at the start: value 50
			// within 0..100 gives 0.5.
			float fraction = max > min ? Math.Max(0f, Math.Min(1f, (value - min) / (float)(max - min))) : 0f;
			int thickness = this.IsVertical ? this.Rect.Width : this.Rect.Height;
			// The thumb is a square as thick as the element, centred on the track point: a 200x20
			// element at 0.5 puts its left edge at 10 + 90 - 10 = 90 from the element's left.
			thumb.Rect = this.IsVertical
				? new Rectangle(this.Rect.X, trackRect.Y + (int)Math.Round(fraction * trackRect.Height) - thickness / 2, thickness, thickness)
				: new Rectangle(trackRect.X + (int)Math.Round(fraction * trackRect.Width) - thickness / 2, this.Rect.Y, thickness, thickness);
			this.ChildElements.Add(track);
			this.ChildElements.Add(thumb);
		}

		protected override bool DrawsBackColor
		{
			get { return false; }
		}

		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			// The owner hears every press, including presses with buttons other than the left one.
			if (this.Owner != null)
				this.Owner.OnEditorMouseDown(this, new EmbeddableMouseDownEventArgs(e, adjustableArea));
			if (e.Button != MouseButtons.Left)
				return false;
			// Capture routes moves to this element during the drag, and the press itself sets a
			// value, so a click makes the thumb jump.
			this.tracking = true;
			captureMouseForElement = this;
			this.SetValueFromPoint(e.Location);
			return true;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (this.tracking)
				this.SetValueFromPoint(e.Location);
		}

		protected override bool OnMouseUp(MouseEventArgs e)
		{
			this.tracking = false;
			return true;
		}

		protected override void OnCaptureAborted()
		{
			// Losing capture ends the drag, so later moves no longer change the value.
			this.tracking = false;
		}

		private void SetValueFromPoint(Point point)
		{
			Rectangle track = this.TrackRect;
			// The top or left end is the minimum; Math.Max keeps a zero-length track from dividing
			// by zero.
			float fraction = this.IsVertical
				? (point.Y - track.Y) / (float)Math.Max(1, track.Height)
				: (point.X - track.X) / (float)Math.Max(1, track.Width);
			fraction = Math.Max(0f, Math.Min(1f, fraction));
			int min = this.Minimum, max = this.Maximum;
			// Hue bounds 0..359 at fraction 0.5 give 0 + Math.Round(179.5) = 180.
			this.Editor.Value = min + (int)Math.Round(fraction * (max - min));
			// Lays the children out again so that the thumb follows the new value.
			this.DirtyChildElements();
		}
	}

	/// <summary>The thumb of a track bar: drawn with the image its owner resolves for the "Thumb" area.</summary>
	public class TrackBarThumbUIElement : UIElement
	{
		public TrackBarThumbUIElement(UIElement parent)
			: base(parent)
		{
		}

		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			EmbeddableUIElementBase editorElement = (EmbeddableUIElementBase)this.GetAncestor(typeof(EmbeddableUIElementBase));
			// Base appearance is applied only when the owner's resolve for the "Thumb" area
			// returns true.
			if (editorElement.Owner.ResolveAppearance(editorElement.OwnerContext, ref appearance, ref requestedProps, EmbeddableEditorArea.Default, false, "Thumb"))
				base.InitAppearance(ref appearance, ref requestedProps);
		}

		protected override void DrawImage(ref UIElementDrawParams drawParams)
		{
			Image image = drawParams.AppearanceData.Image as Image;
			// The image is drawn at its own size, centred in the thumb, without scaling.
			if (image != null)
				drawParams.Graphics.DrawImage(image, this.Rect.X + (this.Rect.Width - image.Width) / 2, this.Rect.Y + (this.Rect.Height - image.Height) / 2, image.Width, image.Height);
		}
	}

	/// <summary>The owner of the track bar of a slider of the palette; the slider element is the owner context.</summary>
	internal abstract class ColorPaletteSliderEditorOwner : ColorPaletteTrackBarEditorOwnerBase
	{
		/// <summary>
		/// Shared by every slider owner and keyed by size and focus, so equal thumbs are drawn
		/// once; the lock guards this shared dictionary.
		/// </summary>
		private static readonly Dictionary<string, Image> thumbImages = new Dictionary<string, Image>();
		/// <summary>
		/// The size and TrackKey text the current track image was drawn for.
		/// </summary>
		private string trackImageKey;

		protected ColorPaletteSliderEditorOwner(UltraColorPalette colorPalette)
			: base(colorPalette)
		{
		}

		public override EmbeddableUIElementBase GetEditorElement(object ownerContext)
		{
			UIElement slider = ownerContext as UIElement;
			// The context must be the slider element, whose first embeddable descendant is the
			// editor element.
			return slider == null ? null : (EmbeddableUIElementBase)slider.GetDescendant(typeof(EmbeddableUIElementBase));
		}

		/// <summary>What the track image shows besides its size; a new one is drawn when it changes.</summary>
		protected abstract string TrackKey { get; }

		/// <summary>Fills the track image.</summary>
		protected abstract void DrawTrack(Graphics g, Rectangle rect, bool vertical);

		protected override Image GetTrackImage(Size size)
		{
			// The size's text joined with TrackKey, so a change of either forces a new track
			// image.
			string key = size + this.TrackKey;
			if (this.trackImage == null || key != this.trackImageKey)
			{
				// The old image is disposed here, so a track image must not be kept after its size
				// or key changes.
				if (this.trackImage != null)
					this.trackImage.Dispose();
				// At least 1x1 pixels; the track is drawn vertical when it is taller than wide.
				Bitmap bitmap = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
				using (Graphics g = Graphics.FromImage(bitmap))
					this.DrawTrack(g, new Rectangle(Point.Empty, bitmap.Size), size.Height > size.Width);
				this.trackImage = bitmap;
				this.trackImageKey = key;
			}
			return this.trackImage;
		}

		/// <summary>A square frame, black in white (a second black one when focused).</summary>
		protected override Image GetThumbImage(Size size, bool focused)
		{
			string key = size + focused.ToString();
			Image image;
			lock (thumbImages)
			{
				if (!thumbImages.TryGetValue(key, out image))
				{
					// At least 3x3 pixels, so that all three nested frames fit.
					Bitmap bitmap = new Bitmap(Math.Max(3, size.Width), Math.Max(3, size.Height));
					using (Graphics g = Graphics.FromImage(bitmap))
					{
						// One pixel less than the bitmap, since DrawRectangle covers one pixel
						// past its width and height.
						Rectangle frame = new Rectangle(0, 0, bitmap.Width - 1, bitmap.Height - 1);
						g.DrawRectangle(Pens.Black, frame);
						frame.Inflate(-1, -1);
						g.DrawRectangle(Pens.White, frame);
						frame.Inflate(-1, -1);
						g.DrawRectangle(focused ? Pens.Black : Pens.White, frame);
					}
					thumbImages[key] = image = bitmap;
				}
			}
			return image;
		}
	}

	/// <summary>The owner of the hue slider: its value is the hue in degrees.</summary>
	internal class HueTrackBarEditorOwner : ColorPaletteSliderEditorOwner
	{
		public HueTrackBarEditorOwner(UltraColorPalette colorPalette)
			: base(colorPalette)
		{
		}

		/// <summary>
		/// Hue rounded to whole degrees; the maximum is 359 because 360 is the same hue as 0.
		/// </summary>
		public override object GetValue(object ownerContext) { return (int)Math.Round(this.ColorPalette.GetHue()); }
		public override object GetMinValue(object ownerContext) { return 0; }
		public override object GetMaxValue(object ownerContext) { return 359; }

		protected override string TrackKey
		{
			// The hue track does not depend on the color, so only its size keys the image.
			get { return string.Empty; }
		}

		protected override void DrawTrack(Graphics g, Rectangle rect, bool vertical)
		{
			int length = vertical ? rect.Height : rect.Width;
			for (int i = 0; i < length; i++)
			{
				// One line per pixel at full saturation and brightness: a length of 180 steps the
				// hue 2 degrees per pixel.
				using (Pen pen = new Pen(UltraColorPalette.FromHsb(i * 360f / length, 1f, 1f, 255)))
				{
					if (vertical)
						g.DrawLine(pen, rect.Left, rect.Top + i, rect.Right, rect.Top + i);
					else
						g.DrawLine(pen, rect.Left + i, rect.Top, rect.Left + i, rect.Bottom);
				}
			}
		}
	}

	/// <summary>The owner of the alpha slider: its value is the alpha of the selected color.</summary>
	internal class AlphaTrackBarEditorOwner : ColorPaletteSliderEditorOwner
	{
		public AlphaTrackBarEditorOwner(UltraColorPalette colorPalette)
			: base(colorPalette)
		{
		}

		private Color OpaqueColor
		{
			// The selected color with alpha forced to 255, or black when no color is set.
			get { return Color.FromArgb(255, this.ColorPalette.Color.IsEmpty ? Color.Black : this.ColorPalette.Color); }
		}

		/// <summary>
		/// With no color set, the value reads as fully opaque.
		/// </summary>
		public override object GetValue(object ownerContext) { return this.ColorPalette.Color.IsEmpty ? 255 : (int)this.ColorPalette.Color.A; }
		public override object GetMinValue(object ownerContext) { return 0; }
		public override object GetMaxValue(object ownerContext) { return 255; }

		protected override string TrackKey
		{
			// Keyed by the opaque color, so the track is redrawn when red, green or blue change
			// but not when only alpha changes.
			get { return this.OpaqueColor.ToArgb().ToString(CultureInfo.InvariantCulture); }
		}

		/// <summary>The selected color from transparent to opaque over a checker board.</summary>
		protected override void DrawTrack(Graphics g, Rectangle rect, bool vertical)
		{
			using (HatchBrush checker = new HatchBrush(HatchStyle.LargeCheckerBoard, Color.LightGray, Color.White))
				g.FillRectangle(checker, rect);
			Color color = this.OpaqueColor;
			// Runs from transparent to opaque: angle 90 runs top to bottom and 0 runs left to
			// right.
			using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(0, color), color, vertical ? 90f : 0f))
				g.FillRectangle(brush, rect);
		}
	}

	/// <summary>
	/// The owner of the palette's text editors: with a <see cref="ColorComponent"/> as its context the
	/// editor edits that component of the selected color, with any other context the color as hex
	/// text (#AARRGGBB, or #RRGGBB without alpha). The edit is taken when the editor leaves edit mode.
	/// </summary>
	internal class ColorPaletteTextEditorOwner : ColorPaletteEditorOwnerBase
	{
		private readonly EditorWithText editor;

		public ColorPaletteTextEditorOwner(UltraColorPalette colorPalette)
			: base(colorPalette)
		{
			this.editor = new EditorWithText(this);
			// Every edit from this owner's editor is taken in the handler, just before edit mode
			// ends.
			this.editor.BeforeExitEditMode += this.OnBeforeExitEditMode;
		}

		public EditorWithText Editor
		{
			get { return this.editor; }
		}

		public override object GetValue(object ownerContext)
		{
			Color color = this.ColorPalette.Color;
			// Component contexts get an int, with 0 when no color is set.
			if (ownerContext is ColorComponent)
				return color.IsEmpty ? 0 : GetComponent(color, (ColorComponent)ownerContext);
			if (color.IsEmpty)
				return string.Empty;
			// Opaque red gives #FFFF0000 with alpha and #FF0000 without; the mask drops the alpha
			// byte.
			return this.ColorPalette.AllowAlphaResolved
				? string.Format(CultureInfo.InvariantCulture, "#{0:X8}", color.ToArgb())
				: string.Format(CultureInfo.InvariantCulture, "#{0:X6}", color.ToArgb() & 0xFFFFFF);
		}

		public override Type GetDataType(object ownerContext)
		{
			// Matches the types GetValue returns for each kind of context.
			return ownerContext is ColorComponent ? typeof(int) : typeof(string);
		}

		public override bool GetBorderStyle(object ownerContext, out UIElementBorderStyle borderStyle)
		{
			borderStyle = UIElementBorderStyle.Solid;
			return true;
		}

		public override EmbeddableUIElementBase GetEditorElement(object ownerContext)
		{
			return FindEditorElement(this.ColorPalette.UIElement, ownerContext);
		}

		private static EmbeddableUIElementBase FindEditorElement(UIElement parent, object ownerContext)
		{
			// Depth-first search; the first element whose context equals the given one wins.
			foreach (UIElement child in parent.ChildElements)
			{
				EmbeddableUIElementBase element = child as EmbeddableUIElementBase;
				if (element != null && object.Equals(element.OwnerContext, ownerContext))
					return element;
				element = FindEditorElement(child, ownerContext);
				if (element != null)
					return element;
			}
			return null;
		}

		private void OnBeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
		{
			EmbeddableUIElementBase element = this.editor.ElementBeingEdited;
			// A cancelled or invalid edit, or one with no element, leaves the color as it is.
			if (!e.ApplyChanges || element == null || !this.editor.IsValid)
				return;
			object value = this.editor.Value;
			// Editing with no color set starts from opaque black.
			Color color = this.ColorPalette.Color.IsEmpty ? Color.Black : this.ColorPalette.Color;
			if (element.OwnerContext is ColorComponent)
			{
				// Clamped to a byte, so 300 gives 255 and -5 gives 0.
				int component = Math.Max(0, Math.Min(255, Convert.ToInt32(value)));
				switch ((ColorComponent)element.OwnerContext)
				{
					case ColorComponent.Red: color = Color.FromArgb(color.A, component, color.G, color.B); break;
					case ColorComponent.Green: color = Color.FromArgb(color.A, color.R, component, color.B); break;
					case ColorComponent.Blue: color = Color.FromArgb(color.A, color.R, color.G, component); break;
					// Any other component sets alpha.
					default: color = Color.FromArgb(component, color); break;
				}
			}
			else
			{
				// Surrounding whitespace and a leading '#' are optional.
				string text = Convert.ToString(value, CultureInfo.InvariantCulture).Trim().TrimStart('#');
				int argb;
				// Only six or eight hex digits are taken; anything else leaves the color
				// unchanged.
				if ((text.Length != 6 && text.Length != 8) || !int.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out argb))
					return;
				// Six digits keep the current alpha: "FF8000" with alpha 128 gives 0x80FF8000,
				// while eight digits set all four bytes.
				color = Color.FromArgb(text.Length == 6 ? (color.A << 24) | argb : argb);
			}
			this.ColorPalette.Color = color;
		}

		private static int GetComponent(Color color, ColorComponent component)
		{
			switch (component)
			{
				case ColorComponent.Red: return color.R;
				case ColorComponent.Green: return color.G;
				case ColorComponent.Blue: return color.B;
				// Any component other than red, green or blue reads alpha.
				default: return color.A;
			}
		}
	}
}
