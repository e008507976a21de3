/*
 * Gives a form, whose frame a form manager draws, the docked strips at its edges together with
 * their elements. Each dock area registers with its manager, and the manager's IsDrawingFrame
 * decides its size through UpdateExtent. The main element rebuilds its children on each layout: a
 * resize strip along the outer edge and, in the top area only, a caption holding the minimize,
 * maximize or restore, and close buttons. The resize strip and the caption share one base class.
 * It records the mouse's screen position and the form's bounds at mouse down, then sets new bounds
 * on each move. Caption buttons change the form's window state and then force a new layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.UltraWinForm
{
	/// <summary>
	/// The area at one edge of a form whose frame a form manager draws: the top one holds the caption
	/// with its buttons; each has a resize area along the form's outer edge.
	/// </summary>
	[ToolboxItem(false)]
	public class UltraFormDockArea : UltraControlBase
	{
		/// <summary>
		/// With the default resize extent of 4, the top area is 26 + 4 = 30 pixels high.
		/// </summary>
		internal const int CaptionHeight = 26;
		/// <summary>
		/// The area registers with this manager so that the manager's ApplyDisplayStyle can call
		/// UpdateExtent on every registered area.
		/// </summary>
		private UltraFormManager formManager;
		private DockedPosition dockedPosition = DockedPosition.Top;
		/// <summary>
		/// Serves both as the resize strip's thickness and as the amount added to the caption
		/// height in the top area.
		/// </summary>
		private int initialResizeAreaExtent = 4;
		/// <summary>
		/// Created lazily by ControlUIElement, so UpdateExtent dirties it only once it exists.
		/// </summary>
		private UltraFormDockAreaUIElement mainElement;

		/// <summary>The manager whose frame the area draws.</summary>
		public UltraFormManager FormManager
		{
			get { return this.formManager; }
			set
			{
				// Unregistering from the old manager before registering with the new one keeps the
				// area in one manager's list; Register also skips duplicates.
				if (this.formManager != null)
					this.formManager.Unregister(this);
				this.formManager = value;
				if (value != null)
					value.Register(this);
				// The new manager may or may not draw the frame, and with a null manager the
				// extent drops to 0.
				this.UpdateExtent();
			}
		}

		/// <summary>The edge of the form the area stands on.</summary>
		public DockedPosition DockedPosition
		{
			get { return this.dockedPosition; }
			set
			{
				this.dockedPosition = value;
				// Any value other than Bottom, Left or Right, Top included, docks the control to
				// the top.
				this.Dock = value == DockedPosition.Bottom ? DockStyle.Bottom : value == DockedPosition.Left ? DockStyle.Left : value == DockedPosition.Right ? DockStyle.Right : DockStyle.Top;
				// Top and the sides use different extents and different axes, so the size is
				// worked out again.
				this.UpdateExtent();
			}
		}

		/// <summary>The width of the resize area along the form's edge.</summary>
		[DefaultValue(4)]
		public int InitialResizeAreaExtent
		{
			get { return this.initialResizeAreaExtent; }
			// No comparison with the old value is made, so every set resizes the area and lays it
			// out again.
			set { this.initialResizeAreaExtent = value; this.UpdateExtent(); }
		}

		internal Form Form
		{
			get { return this.formManager == null ? null : this.formManager.Form; }
		}

		/// <summary>Sizes the area: the caption's height at the top, the resize extent at the other edges, nothing while the form draws its own frame.</summary>
		internal void UpdateExtent()
		{
			// With the manager drawing, the top area gets 26 + 4 = 30 and a left area gets 4.
			// Without a manager, or with the Standard style, the area collapses to 0.
			int extent = this.formManager == null || !this.formManager.IsDrawingFrame ? 0
				: this.dockedPosition == DockedPosition.Top ? CaptionHeight + this.initialResizeAreaExtent : this.initialResizeAreaExtent;
			// Side areas take the extent as their width and top or bottom areas as their height;
			// docking fills the other dimension.
			if (this.dockedPosition == DockedPosition.Left || this.dockedPosition == DockedPosition.Right)
				this.Width = extent;
			else
				this.Height = extent;
			// Dirtying the children makes PositionChildElements run again with the new extent.
			if (this.mainElement != null)
				this.mainElement.DirtyChildElements(true);
		}

		/// <summary>The area's main element.</summary>
		protected override ControlUIElementBase ControlUIElement
		{
			get
			{
				if (this.mainElement == null)
					this.mainElement = new UltraFormDockAreaUIElement(this);
				return this.mainElement;
			}
		}

		/// <summary>Passes the event on to the manager.</summary>
		protected override void OnMouseEnterElement(UIElementEventArgs e)
		{
			base.OnMouseEnterElement(e);
			if (this.formManager != null)
				this.formManager.OnMouseEnterElement(e);
		}

		/// <summary>Passes the event on to the manager.</summary>
		protected override void OnMouseLeaveElement(UIElementEventArgs e)
		{
			base.OnMouseLeaveElement(e);
			if (this.formManager != null)
				this.formManager.OnMouseLeaveElement(e);
		}

		protected override void Dispose(bool disposing)
		{
			// Leaving the manager's list on dispose keeps ApplyDisplayStyle from resizing a
			// disposed area.
			if (disposing && this.formManager != null)
				this.formManager.Unregister(this);
			base.Dispose(disposing);
		}
	}

	/// <summary>The main element of a form dock area: the border color behind the resize area and, at the top, the caption.</summary>
	public class UltraFormDockAreaUIElement : ControlUIElementBase
	{
		private readonly UltraFormDockArea dockArea;

		public UltraFormDockAreaUIElement(UltraFormDockArea dockArea)
			: base(dockArea, dockArea)
		{
			this.dockArea = dockArea;
		}

		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (this.dockArea.FormManager != null)
				this.dockArea.FormManager.ResolveBorderAppearance(ref appearance, ref requestedProps);
			base.InitAppearance(ref appearance, ref requestedProps);
		}

		protected override void PositionChildElements()
		{
			// Children are rebuilt from nothing on each layout, so the buttons shown follow the
			// form's current state.
			this.ChildElements.Clear();
			Rectangle rect = this.Rect;
			int extent = this.dockArea.InitialResizeAreaExtent;
			Rectangle resize;
			switch (this.dockArea.DockedPosition)
			{
				// For example, a right area of rect (0,0,4,300) with extent 4 gets its strip at
				// (0,0,4,300), and a bottom area of 800 by 4 gets (0,0,800,4).
				case DockedPosition.Left: resize = new Rectangle(rect.X, rect.Y, extent, rect.Height); break;
				case DockedPosition.Right: resize = new Rectangle(rect.Right - extent, rect.Y, extent, rect.Height); break;
				case DockedPosition.Bottom: resize = new Rectangle(rect.X, rect.Bottom - extent, rect.Width, extent); break;
				default: resize = new Rectangle(rect.X, rect.Y, rect.Width, extent); break;
			}
			UltraFormDockAreaResizeUIElement resizeElement = new UltraFormDockAreaResizeUIElement(this, this.dockArea.DockedPosition);
			resizeElement.Rect = resize;
			this.ChildElements.Add(resizeElement);
			// Only the top area gets a caption, and only when it is taller than the strip; an area
			// collapsed to height 0 stops here.
			if (this.dockArea.DockedPosition != DockedPosition.Top || rect.Height <= extent)
				return;

			// The caption fills the rest below the strip: with a height of 30 and an extent of 4
			// it starts 4 down and is 26 high.
			Rectangle caption = new Rectangle(rect.X, rect.Y + extent, rect.Width, rect.Height - extent);
			FormCaptionAreaUIElement captionElement = new FormCaptionAreaUIElement(this, this.dockArea);
			captionElement.Rect = caption;
			this.ChildElements.Add(captionElement);
			Form form = this.dockArea.Form;
			// The middle button is Restore while the form is maximized and Maximize otherwise;
			// with no form, all three buttons are kept.
			SystemButtonId[] buttons = { SystemButtonId.Minimize, form != null && form.WindowState == FormWindowState.Maximized ? SystemButtonId.Restore : SystemButtonId.Maximize, SystemButtonId.Close };
			// The buttons are squares with 2 pixels of margin. With a caption height of 26 the
			// size is 22, and x begins 2 in from the right edge.
			int size = caption.Height - 4, x = caption.Right - 2;
			// Laid out right to left: Close lands at Right-26 to Right-4, the next button at
			// Right-50, and the one after at Right-74.
			for (int i = buttons.Length - 1; i >= 0; i--)
			{
				// Minimize is left out when MinimizeBox is off, and Maximize or Restore when
				// MaximizeBox is off; Close is always kept. A skipped button takes no space, so
				// the rest shift right.
				if (form != null && ((buttons[i] == SystemButtonId.Minimize && !form.MinimizeBox) || (buttons[i] != SystemButtonId.Minimize && buttons[i] != SystemButtonId.Close && !form.MaximizeBox)))
					continue;
				x -= size + 2;
				FormCaptionButtonUIElement button = new FormCaptionButtonUIElement(captionElement, this.dockArea, buttons[i]);
				button.Rect = new Rectangle(x, caption.Y + 2, size, size);
				captionElement.ChildElements.Add(button);
			}
		}
	}

	/// <summary>An element that changes the form's bounds while it is dragged with the left button.</summary>
	public abstract class FormDragUIElementBase : UIElement
	{
		private Point dragStart;
		private Rectangle boundsAtStart;
		private bool dragging;

		protected FormDragUIElementBase(UIElement parent)
			: base(parent)
		{
		}

		/// <summary>Whether a drag may start on the form.</summary>
		protected virtual bool CanDrag(Form form)
		{
			return true;
		}

		/// <summary>The form's bounds after a drag of <paramref name="dx"/>, <paramref name="dy"/> from <paramref name="boundsAtStart"/>.</summary>
		protected abstract Rectangle GetDraggedBounds(Rectangle boundsAtStart, int dx, int dy);

		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			Form form = this.Control.FindForm();
			if (e.Button != MouseButtons.Left || form == null || !this.CanDrag(form))
				return false;
			this.dragging = true;
			// Screen coordinates are used because the form moves under the mouse, which would
			// shift any element-relative position.
			this.dragStart = Control.MousePosition;
			// Every move works from these start bounds and the total delta, so steps don't add up.
			this.boundsAtStart = form.Bounds;
			// Capturing the mouse makes moves outside the element keep arriving while the button
			// is held.
			captureMouseForElement = this;
			return true;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			Form form = this.Control.FindForm();
			if (!this.dragging || form == null)
				return;
			Point now = Control.MousePosition;
			Rectangle bounds = this.GetDraggedBounds(this.boundsAtStart, now.X - this.dragStart.X, now.Y - this.dragStart.Y);
			// A move that would go under MinimumSize is dropped whole, so position and size change
			// together and a dragged left or top edge never slides the form.
			if (bounds.Width >= form.MinimumSize.Width && bounds.Height >= form.MinimumSize.Height)
				form.Bounds = bounds;
		}

		protected override bool OnMouseUp(MouseEventArgs e)
		{
			// Reports whether a drag was in progress, so a mouse up without a drag isn't claimed
			// as handled.
			bool was = this.dragging;
			this.dragging = false;
			return was;
		}

		protected override void OnCaptureAborted()
		{
			// When capture is lost the drag ends, leaving the bounds last applied.
			this.dragging = false;
		}
	}

	/// <summary>The strip along the form's edge that resizes the form when dragged.</summary>
	public class UltraFormDockAreaResizeUIElement : FormDragUIElementBase
	{
		private readonly DockedPosition edge;

		public UltraFormDockAreaResizeUIElement(UIElement parent, DockedPosition edge)
			: base(parent)
		{
			this.edge = edge;
		}

		public override Cursor Cursor
		{
			get { return this.edge == DockedPosition.Left || this.edge == DockedPosition.Right ? Cursors.SizeWE : Cursors.SizeNS; }
		}

		protected override Rectangle GetDraggedBounds(Rectangle bounds, int dx, int dy)
		{
			switch (this.edge)
			{
				// The left and top edges move the origin by the delta and shrink the size by the
				// same amount, keeping the opposite edge fixed: dx = -10 gives X-10 and Width+10.
				case DockedPosition.Left: bounds.X += dx; bounds.Width -= dx; break;
				case DockedPosition.Right: bounds.Width += dx; break;
				case DockedPosition.Top: bounds.Y += dy; bounds.Height -= dy; break;
				case DockedPosition.Bottom: bounds.Height += dy; break;
			}
			return bounds;
		}
	}

	/// <summary>The form's caption: its text; dragging it moves the form, a double click maximizes or restores it.</summary>
	public class FormCaptionAreaUIElement : FormDragUIElementBase
	{
		private readonly UltraFormDockArea dockArea;

		public FormCaptionAreaUIElement(UIElement parent, UltraFormDockArea dockArea)
			: base(parent)
		{
			this.dockArea = dockArea;
		}

		private bool Active
		{
			// Without a form the caption draws as active; otherwise it compares against
			// Form.ActiveForm.
			get { Form form = this.dockArea.Form; return form == null || Form.ActiveForm == form; }
		}

		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (this.dockArea.FormManager != null)
				this.dockArea.FormManager.ResolveCaptionAreaAppearance(ref appearance, ref requestedProps, this.Active);
			base.InitAppearance(ref appearance, ref requestedProps);
		}

		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			Form form = this.dockArea.Form;
			Rectangle rect = this.RectInsideBorders;
			// Leaves a 6-pixel inset before the text; a text too long to fit ends with an
			// ellipsis.
			rect.X += 6;
			rect.Width -= 6;
			TextRenderer.DrawText(drawParams.Graphics, form == null ? string.Empty : form.Text, drawParams.Font, rect, drawParams.TextColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
		}

		/// <summary>A maximized form stays where it is.</summary>
		protected override bool CanDrag(Form form)
		{
			// A maximized form can't be moved by dragging its caption.
			return form.WindowState != FormWindowState.Maximized;
		}

		protected override Rectangle GetDraggedBounds(Rectangle bounds, int dx, int dy)
		{
			// Offsetting moves the form without resizing it.
			bounds.Offset(dx, dy);
			return bounds;
		}

		protected override void OnDoubleClick(bool adjustableArea)
		{
			Form form = this.dockArea.Form;
			// The double click toggles maximized only while MaximizeBox is on, matching the
			// buttons shown.
			if (form != null && form.MaximizeBox)
				form.WindowState = form.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
		}
	}

	/// <summary>A caption button: it minimizes, maximizes, restores or closes the form, and takes its look from the form manager by phase.</summary>
	public class FormCaptionButtonUIElement : ButtonUIElementBase
	{
		private readonly UltraFormDockArea dockArea;
		private readonly SystemButtonId buttonType;

		public FormCaptionButtonUIElement(UIElement parent, UltraFormDockArea dockArea, SystemButtonId buttonType)
			: base(parent)
		{
			this.dockArea = dockArea;
			this.buttonType = buttonType;
		}

		/// <summary>The button's kind.</summary>
		public SystemButtonId ButtonType
		{
			get { return this.buttonType; }
		}

		protected override UIElementButtonStyle GetButtonStyle()
		{
			return UIElementButtonStyle.Borderless;
		}

		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			Form form = this.dockArea.Form;
			if (this.dockArea.FormManager != null)
				this.dockArea.FormManager.ResolveCaptionButtonAppearance(ref appearance, ref requestedProps, this.buttonType, this.IsMouseOver, this.IsPressed, form != null && form.IsMdiChild && form.WindowState == FormWindowState.Maximized);
			// what the button's looks leave, the caption it stands on gives
			this.Parent.ResolveAppearance(ref appearance, ref requestedProps);
			base.InitAppearance(ref appearance, ref requestedProps);
		}

		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			// Any button type other than these four draws a question mark.
			string glyph = this.buttonType == SystemButtonId.Minimize ? "\u2013" : this.buttonType == SystemButtonId.Maximize ? "\u25A1"
				: this.buttonType == SystemButtonId.Restore ? "\u2750" : this.buttonType == SystemButtonId.Close ? "\u2715" : "?";
			TextRenderer.DrawText(drawParams.Graphics, glyph, drawParams.Font, this.Rect, drawParams.TextColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}

		protected override void OnClick()
		{
			Form form = this.dockArea.Form;
			if (form == null)
				return;
			switch (this.buttonType)
			{
				case SystemButtonId.Minimize: form.WindowState = FormWindowState.Minimized; break;
				case SystemButtonId.Maximize: form.WindowState = FormWindowState.Maximized; break;
				case SystemButtonId.Restore: form.WindowState = FormWindowState.Normal; break;
				case SystemButtonId.Close: form.Close(); break;
			}
			// Closing can dispose the form and this area with it, hence the check. The new layout
			// swaps Maximize and Restore to match the new window state.
			if (!this.dockArea.IsDisposed)
				this.dockArea.UIElement.DirtyChildElements(true);
		}
	}
}
