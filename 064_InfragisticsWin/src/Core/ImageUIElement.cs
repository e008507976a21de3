using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>An element that draws an image, scaled to fit or centered at its own size.</summary>
	public partial class ImageUIElement : UIElement
	{
		private Image image;
		private bool scaled;
		private bool centerImage = true;

		/// <summary>Creates an image element under <paramref name="parent"/>.</summary>
		public ImageUIElement(UIElement parent, Image image)
			: base(parent)
		{
			this.image = image;
		}

		/// <summary>The image drawn.</summary>
		public Image Image
		{
			get { return this.image; }
			set
			{
				if (this.image != value)
				{
					this.image = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>True when the image is stretched to the element's size.</summary>
		public bool Scaled
		{
			get { return this.scaled; }
			set { this.scaled = value; }
		}

		/// <summary>True when an unscaled image is centered, false for the top left corner.</summary>
		public bool CenterImage
		{
			get { return this.centerImage; }
			set { this.centerImage = value; }
		}

		/// <summary>Draws no back color of its own.</summary>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
		}

		/// <summary>Draws no background image of its own.</summary>
		protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
		{
		}

		/// <summary>Draws the image, greyed on a disabled element.</summary>
		protected override void DrawImage(ref UIElementDrawParams drawParams)
		{
			if (this.image == null)
				return;
			Rectangle inside = this.RectInsideBorders;
			Rectangle target = inside;
			if (!this.scaled)
			{
				Size size = this.image.Size;
				target = new Rectangle(inside.Location, size);
				if (this.centerImage)
					target.Offset((inside.Width - size.Width) / 2, (inside.Height - size.Height) / 2);
			}
			if (this.Enabled)
				drawParams.Graphics.DrawImage(this.image, target);
			else
				System.Windows.Forms.ControlPaint.DrawImageDisabled(drawParams.Graphics, this.image, target.X, target.Y, System.Drawing.Color.Empty);
		}
	}
}
