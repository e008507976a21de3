using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A push button whose look comes from appearances: <see cref="Appearance"/> always, the
	/// <see cref="HotTrackAppearance"/> while the mouse is over it (with hot tracking on) and the
	/// <see cref="PressedAppearance"/> while it is pressed.
	/// </summary>
	[DefaultEvent("Click")]
	public class UltraButton : Button
	{
		private readonly ControlAppearance appearance;
		private AppearanceBase hotTrackAppearance;
		private AppearanceBase pressedAppearance;
		private UIElementButtonStyle buttonStyle = UIElementButtonStyle.Default;
		private DefaultableBoolean useOsThemes = DefaultableBoolean.Default;
		private DefaultableBoolean useHotTracking = DefaultableBoolean.Default;
		private DefaultableBoolean useFlatMode = DefaultableBoolean.Default;
		private Size imageSize = Size.Empty;
		private bool acceptsFocus = true;
		private bool hot;
		private bool pressed;

		/// <summary>Creates a button.</summary>
		public UltraButton()
		{
			this.appearance = new ControlAppearance(this);
		}

		/// <summary>The button's appearance.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceBase Appearance
		{
			get { return this.appearance.Appearance; }
			set { this.appearance.Appearance = value; }
		}

		/// <summary>The appearance over the button's while the mouse is over it.</summary>
		public AppearanceBase HotTrackAppearance
		{
			get
			{
				if (this.hotTrackAppearance == null)
					this.hotTrackAppearance = new Infragistics.Win.Appearance();
				return this.hotTrackAppearance;
			}
			set { this.hotTrackAppearance = value; }
		}

		/// <summary>The appearance over the button's while it is pressed.</summary>
		public AppearanceBase PressedAppearance
		{
			get
			{
				if (this.pressedAppearance == null)
					this.pressedAppearance = new Infragistics.Win.Appearance();
				return this.pressedAppearance;
			}
			set { this.pressedAppearance = value; }
		}

		/// <summary>The style of the button's border; flat styles draw it flat.</summary>
		[DefaultValue(UIElementButtonStyle.Default)]
		public UIElementButtonStyle ButtonStyle
		{
			get { return this.buttonStyle; }
			set
			{
				this.buttonStyle = value;
				this.UpdateFlatStyle();
			}
		}

		/// <summary>Whether the operating system's themes draw the button.</summary>
		[DefaultValue(DefaultableBoolean.Default)]
		public DefaultableBoolean UseOsThemes
		{
			get { return this.useOsThemes; }
			set
			{
				this.useOsThemes = value;
				this.UpdateFlatStyle();
			}
		}

		/// <summary>Whether the hot track appearance applies while the mouse is over the button.</summary>
		[DefaultValue(DefaultableBoolean.Default)]
		public DefaultableBoolean UseHotTracking
		{
			get { return this.useHotTracking; }
			set { this.useHotTracking = value; }
		}

		/// <summary>Whether the button draws flat.</summary>
		[DefaultValue(DefaultableBoolean.Default)]
		public DefaultableBoolean UseFlatMode
		{
			get { return this.useFlatMode; }
			set
			{
				this.useFlatMode = value;
				this.UpdateFlatStyle();
			}
		}

		/// <summary>The size the image is drawn at; empty draws it at its own size.</summary>
		public Size ImageSize
		{
			get { return this.imageSize; }
			set
			{
				this.imageSize = value;
				this.Invalidate();
			}
		}

		/// <summary>The space between the button's edge and its content, across and down.</summary>
		public new Size Padding
		{
			get { return new Size(base.Padding.Left, base.Padding.Top); }
			set { base.Padding = new System.Windows.Forms.Padding(value.Width, value.Height, value.Width, value.Height); }
		}

		/// <summary>Whether a click gives the button the focus.</summary>
		[DefaultValue(true)]
		public bool AcceptsFocus
		{
			get { return this.acceptsFocus; }
			set
			{
				this.acceptsFocus = value;
				this.SetStyle(ControlStyles.Selectable, value);
			}
		}

		private void UpdateFlatStyle()
		{
			bool flat = this.useFlatMode == DefaultableBoolean.True || this.buttonStyle == UIElementButtonStyle.Flat
				|| this.buttonStyle == UIElementButtonStyle.FlatBorderless || this.buttonStyle == UIElementButtonStyle.Borderless;
			this.FlatStyle = flat ? FlatStyle.Flat : this.useOsThemes == DefaultableBoolean.False ? FlatStyle.Standard : FlatStyle.System;
			if (flat && (this.buttonStyle == UIElementButtonStyle.Borderless || this.buttonStyle == UIElementButtonStyle.FlatBorderless))
				this.FlatAppearance.BorderSize = 0;
		}

		/// <summary>Draws the image at <see cref="ImageSize"/> when one is set.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Image image = this.Image;
			if (image == null || this.imageSize.IsEmpty)
			{
				base.OnPaint(e);
				return;
			}
			this.Image = null;
			try
			{
				base.OnPaint(e);
			}
			finally
			{
				this.Image = image;
			}
			Rectangle rect = new Rectangle(Point.Empty, this.imageSize);
			rect.X = (this.Width - rect.Width) / 2;
			rect.Y = (this.Height - rect.Height) / 2;
			e.Graphics.DrawImage(image, rect);
		}

		/// <summary>Applies the hot track appearance.</summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			this.hot = this.useHotTracking != DefaultableBoolean.False;
			this.ApplyState();
			base.OnMouseEnter(e);
		}

		/// <summary>Goes back to the button's own appearance.</summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			this.hot = false;
			this.ApplyState();
			base.OnMouseLeave(e);
		}

		/// <summary>Applies the pressed appearance.</summary>
		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			this.pressed = mevent.Button == MouseButtons.Left;
			this.ApplyState();
			base.OnMouseDown(mevent);
		}

		/// <summary>Ends the pressed appearance.</summary>
		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			this.pressed = false;
			this.ApplyState();
			base.OnMouseUp(mevent);
		}

		private void ApplyState()
		{
			AppearanceData resolved = new AppearanceData();
			AppearancePropFlags requested = AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor;
			if (this.pressed && this.pressedAppearance != null)
				this.pressedAppearance.MergeData(ref resolved, ref requested);
			if (this.hot && this.hotTrackAppearance != null)
				this.hotTrackAppearance.MergeData(ref resolved, ref requested);
			AppearanceData own = this.appearance.Data;
			AppearanceData.Merge(ref resolved, ref own, ref requested);
			this.BackColor = resolved.BackColor.IsEmpty ? Color.Empty : resolved.BackColor;
			this.ForeColor = resolved.ForeColor.IsEmpty ? Color.Empty : resolved.ForeColor;
			if (this.BackColor == SystemColors.Control)
				this.UseVisualStyleBackColor = true;
		}
	}

	/// <summary>
	/// A button that drops down its context menu when clicked, after <see cref="DroppingDown"/> lets
	/// it; a handler that cancels keeps the menu closed.
	/// </summary>
	public class UltraDropDownButton : UltraButton
	{
		/// <summary>Raised before the drop down opens; cancel to keep it closed.</summary>
		public event CancelEventHandler DroppingDown;

		/// <summary>Raises <see cref="DroppingDown"/>.</summary>
		protected virtual void OnDroppingDown(CancelEventArgs e)
		{
			if (this.DroppingDown != null)
				this.DroppingDown(this, e);
		}

		/// <summary>Drops the context menu down below the button.</summary>
		public void DropDown()
		{
			CancelEventArgs e = new CancelEventArgs();
			this.OnDroppingDown(e);
			if (e.Cancel)
				return;
			if (this.ContextMenu != null)
				this.ContextMenu.Show(this, new Point(0, this.Height));
			else if (this.ContextMenuStrip != null)
				this.ContextMenuStrip.Show(this, new Point(0, this.Height));
		}

		/// <summary>Raises Click, then drops the menu down.</summary>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			this.DropDown();
		}
	}
}
