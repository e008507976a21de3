/*
 * Binds an AppearanceBase to a WinForms control. Assigning Appearance moves the change
 * subscription from the old appearance to the new one. Both that assignment and every later change
 * notification call Apply, which copies each value the appearance sets onto the control and then
 * invalidates it. Values the appearance leaves unset are never written, so the control keeps
 * whatever it already had for them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// Holds the appearance of a control drawn by its framework base, and puts what the appearance
	/// sets (colors, font, image, background image) on the control whenever it changes.
	/// </summary>
	internal class ControlAppearance
	{
		private readonly Control control;
		private AppearanceBase appearance;
		/// <summary>
		/// One delegate is reused for every subscribe and unsubscribe, created on the first
		/// assignment.
		/// </summary>
		private SubObjectPropChangeEventHandler handler;

		internal ControlAppearance(Control control)
		{
			this.control = control;
		}

		internal bool HasAppearance
		{
			get { return this.appearance != null; }
		}

		/// <summary>The appearance, created on first use.</summary>
		internal AppearanceBase Appearance
		{
			get
			{
				if (this.appearance == null)
					this.Appearance = new Infragistics.Win.Appearance();
				return this.appearance;
			}
			set
			{
				// Reassigning the same instance neither re-subscribes nor reapplies.
				if (this.appearance == value)
					return;
				if (this.handler == null)
					this.handler = new SubObjectPropChangeEventHandler(this.OnAppearanceChanged);
				if (this.appearance != null)
					this.appearance.SubObjectPropChanged -= this.handler;
				this.appearance = value;
				if (this.appearance != null)
					this.appearance.SubObjectPropChanged += this.handler;
				this.Apply();
			}
		}

		private void OnAppearanceChanged(PropChangeInfo propChange)
		{
			this.Apply();
		}

		/// <summary>The data the appearance sets, with nothing set when there is none.</summary>
		internal AppearanceData Data
		{
			// Without an appearance, an empty AppearanceData is returned, so Apply only repaints.
			get { return this.appearance == null ? new AppearanceData() : this.appearance.Data; }
		}

		/// <summary>Puts the set properties on the control.</summary>
		internal void Apply()
		{
			AppearanceData data = this.Data;
			// An empty color counts as unset. A color cleared later therefore leaves the last
			// applied color on the control.
			if (!data.BackColor.IsEmpty)
				this.control.BackColor = data.BackColor;
			if (!data.ForeColor.IsEmpty)
				this.control.ForeColor = data.ForeColor;
			if (data.HasFontData)
			{
				// The control's current font is the base passed to CreateFont; a null result
				// leaves the font as it is.
				Font font = data.CreateFont(this.control.Font);
				if (font != null)
					this.control.Font = font;
			}
			if (data.ImageBackground != null)
			{
				this.control.BackgroundImage = data.ImageBackground;
				// Stretched maps to Stretch, Tiled to Tile, and any other style to Center.
				this.control.BackgroundImageLayout = data.ImageBackgroundStyle == ImageBackgroundStyle.Stretched ? ImageLayout.Stretch
					: data.ImageBackgroundStyle == ImageBackgroundStyle.Tiled ? ImageLayout.Tile : ImageLayout.Center;
			}
			// An image value that is not an Image becomes null here and is not applied.
			Image image = data.Image as Image;
			ContentAlignment imageAlign = AppearanceData.ContentAlignmentFromHVAlign(data.ImageHAlign, data.ImageVAlign);
			ContentAlignment textAlign = AppearanceData.ContentAlignmentFromHVAlign(data.TextHAlign, data.TextVAlign);
			ButtonBase button = this.control as ButtonBase;
			Label label = this.control as Label;
			if (button != null)
			{
				if (image != null)
					button.Image = image;
				// Alignment is applied when either half is set; an unset half goes to
				// ContentAlignmentFromHVAlign as Default. Only buttons and labels take image and
				// alignment; other controls get just colors, font and background.
				if (data.ImageHAlign != HAlign.Default || data.ImageVAlign != VAlign.Default)
					button.ImageAlign = imageAlign;
				if (data.TextHAlign != HAlign.Default || data.TextVAlign != VAlign.Default)
					button.TextAlign = textAlign;
			}
			else if (label != null)
			{
				if (image != null)
					label.Image = image;
				if (data.ImageHAlign != HAlign.Default || data.ImageVAlign != VAlign.Default)
					label.ImageAlign = imageAlign;
				if (data.TextHAlign != HAlign.Default || data.TextVAlign != VAlign.Default)
					label.TextAlign = textAlign;
			}
			// Always repaints, even when nothing was set.
			this.control.Invalidate();
		}
	}
}
