using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// An element that acts as a button: it tracks the mouse over it and pressed on it, draws its face
	/// and border by that state and its button style, and gets OnClick when pressed and released on it.
	/// </summary>
	public abstract partial class ButtonUIElementBase : UIElement
	{
		private bool pressed;

		protected ButtonUIElementBase(UIElement parent)
			: base(parent)
		{
		}

		private UIElementButtonState? forcedState;

		/// <summary>True when the last press on the button was with the left button.</summary>
		protected bool leftButtonDown;

		/// <summary>The state the button draws in: from the mouse unless a state was set (as a drop down's button shows it pressed while dropped).</summary>
		public virtual UIElementButtonState ButtonState
		{
			set
			{
				this.forcedState = value;
				this.Invalidate();
			}
			get
			{
				if (this.forcedState.HasValue)
					return this.forcedState.Value;
				if (!this.Enabled)
					return UIElementButtonState.Inactive;
				UIElementButtonState state = UIElementButtonState.StateButtonUp;
				if (this.IsMouseOver)
					state |= UIElementButtonState.MouseOver;
				if (this.pressed)
					state |= UIElementButtonState.MouseDown;
				return state;
			}
		}

		/// <summary>The style the button draws in.</summary>
		public virtual UIElementButtonStyle ButtonStyle
		{
			get { return this.GetButtonStyle(); }
		}

		/// <summary>Works out the button style; a raised button by default.</summary>
		protected virtual UIElementButtonStyle GetButtonStyle()
		{
			return UIElementButtonStyle.Button;
		}

		/// <summary>The border by style and state: raised, sunk while pressed, or a line.</summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				bool down = (this.ButtonState & UIElementButtonState.MouseDownAndOver) == UIElementButtonState.MouseDownAndOver;
				switch (this.ButtonStyle)
				{
					case UIElementButtonStyle.Borderless:
					case UIElementButtonStyle.FlatBorderless:
						return UIElementBorderStyle.None;
					case UIElementButtonStyle.Flat:
						return UIElementBorderStyle.Solid;
					case UIElementButtonStyle.ButtonSoft:
						return down ? UIElementBorderStyle.InsetSoft : UIElementBorderStyle.RaisedSoft;
					case UIElementButtonStyle.Default:
					case UIElementButtonStyle.Button:
					case UIElementButtonStyle.Button3D:
						return down ? UIElementBorderStyle.Inset : UIElementBorderStyle.Raised;
					default:
						return (this.ButtonState & UIElementButtonState.MouseOver) != 0 || down ? UIElementBorderStyle.Solid : UIElementBorderStyle.None;
				}
			}
		}

		/// <summary>A button face in the system colors; the rest (the font) from the parents.</summary>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			AppearanceData face = new AppearanceData();
			face.BackColor = SystemColors.Control;
			face.ForeColor = SystemColors.ControlText;
			face.BorderColor = SystemColors.ControlDark;
			AppearanceData.Merge(ref appearance, ref face, ref requestedProps);
			base.InitAppearance(ref appearance, ref requestedProps);
		}

		/// <summary>Takes the press and the capture for a left button.</summary>
		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			this.leftButtonDown = e.Button == MouseButtons.Left;
			if (e.Button != MouseButtons.Left || !this.Enabled)
				return false;
			this.pressed = true;
			captureMouseForElement = this;
			this.Invalidate();
			return true;
		}

		/// <summary>Ends the press.</summary>
		protected override bool OnMouseUp(MouseEventArgs e)
		{
			bool wasPressed = this.pressed;
			this.pressed = false;
			this.Invalidate();
			return wasPressed;
		}

		protected override void OnCaptureAborted()
		{
			this.pressed = false;
			this.OnButtonStateChange();
			this.Invalidate();
		}

		protected override void OnMouseEnter()
		{
			this.OnButtonStateChange();
			this.Invalidate();
		}

		protected override void OnMouseLeave()
		{
			this.OnButtonStateChange();
			this.Invalidate();
		}

		/// <summary>The button's state (pressed, hot) changed.</summary>
		protected virtual void OnButtonStateChange()
		{
		}

		/// <summary>True while the left button is held down on the element.</summary>
		public virtual bool IsPressed
		{
			get { return this.pressed; }
		}
	}

	/// <summary>A button with an arrow that points in its scroll direction, repeating its click while held.</summary>
	public partial class ScrollButtonUIElement : ButtonUIElementBase
	{
		private ScrollButton scrollButtonType;
		private readonly int autoRepeatDelay;
		private readonly int initialDelay;
		private Timer repeatTimer;

		public ScrollButtonUIElement(UIElement parent, ScrollButton scrollButtonType)
			: this(parent, scrollButtonType, 50, 400)
		{
		}

		/// <summary>Creates a button that repeats every <paramref name="autoRepeatDelay"/> ms after <paramref name="initialDelay"/> ms held.</summary>
		public ScrollButtonUIElement(UIElement parent, ScrollButton scrollButtonType, int autoRepeatDelay, int initialDelay)
			: base(parent)
		{
			this.scrollButtonType = scrollButtonType;
			this.autoRepeatDelay = autoRepeatDelay;
			this.initialDelay = initialDelay;
		}

		/// <summary>The direction the arrow points.</summary>
		public ScrollButton ScrollButtonType
		{
			get { return this.scrollButtonType; }
			set { this.scrollButtonType = value; this.Invalidate(); }
		}

		/// <summary>True when the arrow is sized from the system's scroll bar arrow rather than the element.</summary>
		protected virtual bool BaseArrowSizeOnSystemSize
		{
			get { return false; }
		}

		/// <summary>True when the element shows to accessibility clients.</summary>
		public override bool IsAccessibleElement
		{
			get { return true; }
		}

		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			bool handled = base.OnMouseDown(e, adjustableArea, ref captureMouseForElement);
			if (handled && this.autoRepeatDelay > 0)
			{
				this.StopRepeat();
				this.repeatTimer = new Timer();
				this.repeatTimer.Interval = Math.Max(1, this.initialDelay);
				this.repeatTimer.Tick += this.OnRepeat;
				this.repeatTimer.Start();
			}
			return handled;
		}

		private void OnRepeat(object sender, EventArgs e)
		{
			this.repeatTimer.Interval = Math.Max(1, this.autoRepeatDelay);
			if (this.IsPressed && this.IsMouseOver)
				this.OnClick();
		}

		private void StopRepeat()
		{
			if (this.repeatTimer != null)
			{
				this.repeatTimer.Dispose();
				this.repeatTimer = null;
			}
		}

		protected override bool OnMouseUp(MouseEventArgs e)
		{
			this.StopRepeat();
			return base.OnMouseUp(e);
		}

		protected override void OnCaptureAborted()
		{
			this.StopRepeat();
			base.OnCaptureAborted();
		}

		protected override void OnDispose()
		{
			this.StopRepeat();
			base.OnDispose();
		}

		/// <summary>Draws the arrow, centered, in the fore color (grey when disabled).</summary>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			Rectangle r = this.RectInsideBorders;
			int size = this.BaseArrowSizeOnSystemSize ? SystemInformation.VerticalScrollBarArrowHeight / 3 : Math.Min(r.Width, r.Height) / 3;
			if (size < 2)
				size = 2;
			int cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2;
			Point[] arrow;
			switch (this.scrollButtonType)
			{
				case ScrollButton.Up: arrow = new Point[] { new Point(cx - size, cy + size / 2), new Point(cx + size, cy + size / 2), new Point(cx, cy - size / 2 - 1) }; break;
				case ScrollButton.Down: arrow = new Point[] { new Point(cx - size, cy - size / 2), new Point(cx + size, cy - size / 2), new Point(cx, cy + size / 2 + 1) }; break;
				case ScrollButton.Left: arrow = new Point[] { new Point(cx + size / 2, cy - size), new Point(cx + size / 2, cy + size), new Point(cx - size / 2 - 1, cy) }; break;
				default: arrow = new Point[] { new Point(cx - size / 2, cy - size), new Point(cx - size / 2, cy + size), new Point(cx + size / 2 + 1, cy) }; break;
			}
			drawParams.Graphics.FillPolygon(drawParams.TextBrush, arrow);
		}
	}
}
