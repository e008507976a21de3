using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// The main element of a control: it covers the client area, draws the tree for the control's
	/// paint, and takes the control's mouse messages to the element under the point.
	/// </summary>
	public abstract partial class ControlUIElementBase : UIElement
	{
		private Control control;
		private IUltraControl ultraControl;
		private UIElement lastElementEntered;
		private UIElement captureElement;
		private UIElement mouseDownElement;

		/// <summary>Creates the main element of <paramref name="control"/>.</summary>
		protected ControlUIElementBase(Control control, IUltraControl ultraControl)
			: base(null)
		{
			if (control == null)
				throw new ArgumentNullException("control");
			this.control = control;
			this.ultraControl = ultraControl;
			this.TakeMouseOf(control);
		}

		/// <summary>The control this element is the main element of.</summary>
		public override Control Control
		{
			get { return this.control; }
		}

		/// <summary>This element.</summary>
		public override ControlUIElementBase ControlElement
		{
			get { return this; }
		}

		/// <summary>The control, as the framework's control interface.</summary>
		public IUltraControl UltraControl
		{
			get { return this.ultraControl; }
		}

		/// <summary>The element the mouse is over.</summary>
		public UIElement LastElementEntered
		{
			get { return this.lastElementEntered; }
		}

		/// <summary>The element that holds the mouse capture, if any.</summary>
		public UIElement ElementWithMouseCapture
		{
			get { return this.captureElement; }
		}

		/// <summary>The control's enabled state.</summary>
		public override bool Enabled
		{
			get { return this.control.Enabled; }
		}

		/// <summary>The control's colors and font, under what the element tree sets.</summary>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			AppearanceData controlAppearance = new AppearanceData();
			controlAppearance.BackColor = this.control.BackColor;
			controlAppearance.ForeColor = this.control.ForeColor;
			controlAppearance.ForeColorDisabled = SystemColors.GrayText;
			controlAppearance.BorderColor = SystemColors.ControlDark;
			AppearanceData.Merge(ref appearance, ref controlAppearance, ref requestedProps);
		}

		/// <summary>The font the control draws text with.</summary>
		public virtual Font Font
		{
			get { return this.control.Font; }
		}

		#region Drawing

		/// <summary>Lays the element out over the client area and draws the invalid part of the tree.</summary>
		/// <summary>Draws the element tree into <paramref name="graphics"/> (the other settings are the control's: it buffers and blends as it paints).</summary>
		public void Draw(Graphics graphics, Rectangle invalidRectangle, bool doubleBuffer, AlphaBlendMode alphaBlendMode, bool defaultDrawFocus)
		{
			this.Draw(graphics, invalidRectangle);
		}

		public void Draw(Graphics graphics, Rectangle invalidRectangle)
		{
			this.Rect = this.control.ClientRectangle;
			UIElementDrawParams root = new UIElementDrawParams(graphics, this, invalidRectangle);
			this.DrawElement(ref root);
		}

		/// <summary>Draws the control's elements into a new bitmap of its client size.</summary>
		public Bitmap DrawToBitmap()
		{
			Size size = this.control.ClientSize;
			Bitmap bitmap = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
			using (Graphics g = Graphics.FromImage(bitmap))
				this.Draw(g, new Rectangle(Point.Empty, size));
			return bitmap;
		}

		#endregion Drawing

		#region Mouse

		/// <summary>Moves the hover state and passes a move to the element under the point (or the captured one).</summary>
		public void ProcessMouseMove(MouseEventArgs e)
		{
			UIElement over = this.ElementFromPoint(new Point(e.X, e.Y));
			if (over != this.lastElementEntered)
			{
				UIElement old = this.lastElementEntered;
				this.lastElementEntered = over;
				if (old != null)
					old.InternalMouseLeave();
				if (over != null)
					over.InternalMouseEnter();
			}
			UIElement target = this.captureElement != null ? this.captureElement : over;
			if (target != null)
				target.InternalMouseMove(e);
			this.PassToSelectionStrategy(e, MouseMessageType.Move);
		}

		/// <summary>Passes a button down to the element under the point; the element may take the capture.</summary>
		public bool ProcessMouseDown(MouseEventArgs e)
		{
			UIElement element = this.ElementFromPoint(new Point(e.X, e.Y));
			this.mouseDownElement = element;
			if (element == null)
				return false;
			UIElement capture = null;
			bool handled = element.InternalMouseDown(e, ref capture);
			if (capture != null || this.selectionStrategy != null)
			{
				this.captureElement = capture;
				this.control.Capture = true;
			}
			return handled;
		}

		/// <summary>
		/// Passes a button up to the captured element (or the one under the point), and a click to the
		/// element when the button went down and up on it.
		/// </summary>
		public bool ProcessMouseUp(MouseEventArgs e)
		{
			UIElement over = this.ElementFromPoint(new Point(e.X, e.Y));
			UIElement target = this.captureElement != null ? this.captureElement : over;
			if (this.TerminateCaptureOnMouseUp)
			{
				this.captureElement = null;
				if (this.control.Capture)
					this.control.Capture = false;
			}
			// the click comes while the element still shows the press (a button's OnClick reads it)
			UIElement down = this.mouseDownElement;
			this.mouseDownElement = null;
			if (down != null && over != null && over.GetAncestor(down.GetType()) == down && e.Button == MouseButtons.Left)
				down.InternalClick();
			bool handled = target != null && target.InternalMouseUp(e);
			this.PassToSelectionStrategy(e, MouseMessageType.Up);
			return handled;
		}

		/// <summary>Passes a double click to the element under the point.</summary>
		public void ProcessDoubleClick(Point point)
		{
			UIElement element = this.ElementFromPoint(point);
			if (element != null)
				element.InternalDoubleClick();
		}

		/// <summary>The mouse left the control.</summary>
		public void ProcessMouseLeave()
		{
			this.HideToolTip();
			UIElement old = this.lastElementEntered;
			this.lastElementEntered = null;
			if (old != null)
				old.InternalMouseLeave();
		}

		/// <summary>The mouse rested over the control.</summary>
		public void ProcessMouseHover()
		{
			if (this.lastElementEntered != null)
			{
				this.lastElementEntered.InternalMouseHover();
				this.ShowToolTip(this.lastElementEntered);
			}
		}

		/// <summary>True when a button up ends an element's capture.</summary>
		internal virtual bool TerminateCaptureOnMouseUp
		{
			get { return true; }
		}

		/// <summary>True when the control losing the focus ends an element's capture.</summary>
		internal virtual bool TerminateCaptureOnLostFocus
		{
			get { return true; }
		}

		/// <summary>Ends an element's capture: it gets OnCaptureAborted.</summary>
		public void TerminateCapture()
		{
			UIElement capture = this.captureElement;
			this.captureElement = null;
			if (this.control.Capture)
				this.control.Capture = false;
			if (capture != null)
				capture.InternalCaptureAborted();
		}

		/// <summary>A key went down on the control: the actions its key action mappings give it are performed.</summary>
		public virtual void ProcessKeyDown(KeyEventArgs e)
		{
			if (this.ProcessMappedKey(e))
				e.Handled = true;
		}

		/// <summary>The control lost the capture while an element held it.</summary>
		public void ProcessCaptureAborted()
		{
			UIElement capture = this.captureElement;
			this.captureElement = null;
			if (capture != null)
				capture.InternalCaptureAborted();
		}

		#endregion Mouse
	}
}
