using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A panel: it draws its appearance and border, and holds its child controls in its
	/// <see cref="ClientArea"/>, which fills the panel inside the border and scrolls when
	/// <see cref="AutoScroll"/> is on.
	/// </summary>
	[Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design")]
	public class UltraPanel : UltraControlBase
	{
		private readonly ControlAppearance appearance;
		private readonly UltraPanelClientArea clientArea;
		private UIElementBorderStyle borderStyle = UIElementBorderStyle.Default;
		private DefaultableBoolean useOsThemes = DefaultableBoolean.Default;
		private DefaultableBoolean useFlatMode = DefaultableBoolean.Default;
		private UltraPanelControlUIElement mainElement;
		private ScrollBarLook scrollBarLook;
		private int updateCount;

		/// <summary>Creates a panel; a licensed derived class is validated here.</summary>
		public UltraPanel()
		{
			LicenseManager.Validate(this.GetType(), this);
			this.appearance = new ControlAppearance(this);
			this.clientArea = new UltraPanelClientArea(this);
			this.clientArea.Dock = DockStyle.Fill;
			this.Controls.Add(this.clientArea);
		}

		/// <summary>The control that holds the panel's child controls.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UltraPanelClientArea ClientArea
		{
			get { return this.clientArea; }
		}

		/// <summary>The panel's appearance.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceBase Appearance
		{
			get { return this.appearance.Appearance; }
			set { this.appearance.Appearance = value; }
		}

		/// <summary>The border drawn around the client area.</summary>
		[DefaultValue(UIElementBorderStyle.Default)]
		public UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set
			{
				this.borderStyle = value;
				this.Padding = value == UIElementBorderStyle.Default || value == UIElementBorderStyle.None ? Padding.Empty : new Padding(1);
				this.Invalidate();
			}
		}

		/// <summary>Whether the operating system's themes draw the panel.</summary>
		[DefaultValue(DefaultableBoolean.Default)]
		public DefaultableBoolean UseOsThemes
		{
			get { return this.useOsThemes; }
			set { this.useOsThemes = value; }
		}

		/// <summary>Whether the panel draws flat.</summary>
		[DefaultValue(DefaultableBoolean.Default)]
		public DefaultableBoolean UseFlatMode
		{
			get { return this.useFlatMode; }
			set { this.useFlatMode = value; }
		}

		/// <summary>Whether the client area shows scroll bars when its controls reach past it.</summary>
		[DefaultValue(false)]
		public bool AutoScroll
		{
			get { return this.clientArea.AutoScroll; }
			set { this.clientArea.AutoScroll = value; }
		}

		/// <summary>The panel's main element: it draws the back color and the border.</summary>
		protected override ControlUIElementBase ControlUIElement
		{
			get
			{
				if (this.mainElement == null)
					this.mainElement = new UltraPanelControlUIElement(this);
				return this.mainElement;
			}
		}

		/// <summary>The look of the client area's scroll bars, created on first use.</summary>
		public ScrollBarLook ScrollBarLook
		{
			get
			{
				if (this.scrollBarLook == null)
					this.scrollBarLook = new ScrollBarLook();
				return this.scrollBarLook;
			}
			set { this.scrollBarLook = value; }
		}

		/// <summary>True when a scroll bar look has been created.</summary>
		[Browsable(false)]
		public bool HasScrollBarLook
		{
			get { return this.scrollBarLook != null; }
		}

		/// <summary>The panel's event handlers.</summary>
		protected EventHandlerList EventsOptimized
		{
			get { return this.Events; }
		}

		/// <summary>The horizontal scroll bar of the client area.</summary>
		[Browsable(false)]
		public HScrollProperties HorizontalScrollProperties
		{
			get { return this.clientArea.HorizontalScroll; }
		}

		/// <summary>The vertical scroll bar of the client area.</summary>
		[Browsable(false)]
		public VScrollProperties VerticalScrollProperties
		{
			get { return this.clientArea.VerticalScroll; }
		}

		/// <summary>Holds the layout and painting back until the matching <see cref="EndUpdate"/>.</summary>
		public void BeginUpdate()
		{
			if (this.updateCount++ == 0)
			{
				this.SuspendLayout();
				this.clientArea.SuspendLayout();
			}
		}

		/// <summary>Lays out and paints again once every update has ended.</summary>
		public void EndUpdate()
		{
			if (this.updateCount > 0 && --this.updateCount == 0)
			{
				this.clientArea.ResumeLayout(true);
				this.ResumeLayout(true);
				this.Invalidate(true);
			}
		}

		/// <summary>Whether a zoom panel around this one may scale it with its other controls.</summary>
		[Browsable(false)]
		public virtual bool SupportsZooming
		{
			get { return true; }
		}

		/// <summary>Whether the panel keeps a control in its client area to scroll by; a plain panel does not.</summary>
		protected internal virtual bool ShouldProvideHiddenControl
		{
			get { return false; }
		}

		/// <summary>Whether the wheel leaves the client area's scroll position alone.</summary>
		protected internal virtual bool PreventScrollingWithMouseWheel
		{
			get { return false; }
		}

		/// <summary>The gestures the panel takes at a point; a plain panel leaves them to the system.</summary>
		protected virtual Infragistics.Win.Touch.GestureInfo GetGestureInfoHelper(Point clientPos)
		{
			return null;
		}

		/// <summary>Whether the panel pans with gestures: where it scrolls.</summary>
		protected virtual Infragistics.Win.Touch.SupportedPanningActions GetSupportedPanningActionsHelper(UIElement containerElement, Point clientPos)
		{
			return this.AutoScroll ? Infragistics.Win.Touch.SupportedPanningActions.PanningEnabled : Infragistics.Win.Touch.SupportedPanningActions.None;
		}

		/// <summary>Scroll units for a number of items: one each.</summary>
		protected virtual int ConvertItemsToScrollUnitsHelper(UIElement containerElement, Orientation orientation, int items)
		{
			return items;
		}

		/// <summary>Scroll units for a number of pixels: one each.</summary>
		protected virtual int ConvertPixelsToScrollUnitsHelper(UIElement containerElement, Orientation orientation, int pixels)
		{
			return pixels;
		}

		/// <summary>Acts on a gesture; a plain panel takes none.</summary>
		protected virtual bool PerformDefaultActionHelper(Infragistics.Win.Touch.GestureEventArgs eventArgs)
		{
			return false;
		}

		/// <summary>Hooks a sub object's changes to <see cref="OnSubObjectPropChange"/>.</summary>
		protected void SubObjectPropChangeHandler(PropChangeInfo propChangeInfo)
		{
			this.OnSubObjectPropChange(propChangeInfo);
		}

		/// <summary>A sub object changed: the panel is drawn again.</summary>
		protected virtual void OnSubObjectPropChange(PropChangeInfo propChangeInfo)
		{
			this.Invalidate();
		}

		/// <summary>A mouse press in the client area, for a derived panel to act on.</summary>
		protected internal virtual void OnMouseDownClient(MouseEventArgs e)
		{
		}

		/// <summary>A mouse release in the client area, for a derived panel to act on.</summary>
		protected internal virtual void OnMouseUpClient(MouseEventArgs e)
		{
		}

		/// <summary>Raised when the mouse moves over the client area.</summary>
		public event MouseEventHandler MouseMoveClient;

		/// <summary>A mouse move in the client area: raises MouseMoveClient.</summary>
		protected internal virtual void OnMouseMoveClient(MouseEventArgs e)
		{
			if (this.MouseMoveClient != null)
				this.MouseMoveClient(this, e);
		}

		/// <summary>A wheel turn in the client area, for a derived panel to act on.</summary>
		protected internal virtual void OnMouseWheelClient(MouseEventArgs e)
		{
		}
	}

	/// <summary>The area of an <see cref="UltraPanel"/> that holds its child controls.</summary>
	[ToolboxItem(false)]
	public class UltraPanelClientArea : Panel
	{
		private readonly UltraPanel panel;

		internal UltraPanelClientArea(UltraPanel panel)
		{
			this.panel = panel;
			this.BackColor = Color.Transparent;
		}

		/// <summary>Created at the size it had (none, when designer code sized the panel with its layout suspended): the panel lays it out again.</summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			this.panel.PerformLayout();
		}

		/// <summary>The panel that owns this area.</summary>
		public UltraPanel Panel
		{
			get { return this.panel; }
		}

		/// <summary>Passes the press on to the panel.</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			this.panel.OnMouseDownClient(e);
		}

		/// <summary>Passes the release on to the panel.</summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			this.panel.OnMouseUpClient(e);
		}

		/// <summary>Passes the move on to the panel.</summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			this.panel.OnMouseMoveClient(e);
		}

		/// <summary>Passes the wheel on to the panel, then scrolls unless the panel took it.</summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			this.panel.OnMouseWheelClient(e);
			HandledMouseEventArgs handled = e as HandledMouseEventArgs;
			if ((handled == null || !handled.Handled) && !this.panel.PreventScrollingWithMouseWheel)
				base.OnMouseWheel(e);
		}

		/// <summary>While true, the scroll bars keep their state as the controls move.</summary>
		internal bool AdjustFormScrollbarsSuspended { get; set; }

		/// <summary>Adjusts the scroll bars unless that is suspended.</summary>
		protected override void AdjustFormScrollbars(bool displayScrollbars)
		{
			if (!this.AdjustFormScrollbarsSuspended)
				base.AdjustFormScrollbars(displayScrollbars);
		}

		internal void InternalSetAutoScroll(bool value)
		{
			this.AutoScroll = value;
		}

		internal void InternalSetAutoScrollMinSize(Size size)
		{
			this.AutoScrollMinSize = size;
		}

		internal bool IsHorizontalScrollbarVisible { get { return this.HorizontalScroll.Visible; } }
		internal bool IsVerticalScrollbarVisible { get { return this.VerticalScroll.Visible; } }

		internal ScrollBarInfo GetHorizontalScrollbarInfo()
		{
			return new ScrollBarInfo(this.HorizontalScroll);
		}

		internal ScrollBarInfo GetVerticalScrollbarInfo()
		{
			return new ScrollBarInfo(this.VerticalScroll);
		}

		/// <summary>Moves the scroll position of one bar as a scroll event asks.</summary>
		internal void UpdateScrollInfo(ScrollEventArgs e, bool vertical, ScrollBarInfo info)
		{
			int value = Math.Max(info.Minimum, Math.Min(info.MaximumDragValue, e.NewValue));
			Point position = new Point(-this.AutoScrollPosition.X, -this.AutoScrollPosition.Y);
			if (vertical)
				position.Y = value;
			else
				position.X = value;
			this.AutoScrollPosition = position;
		}
	}
}

namespace Infragistics.Win.Misc
{
	/// <summary>The main element of an <see cref="UltraPanel"/>: the panel's colors and its border.</summary>
	public class UltraPanelControlUIElement : ControlUIElementBase
	{
		private readonly UltraPanel panel;

		public UltraPanelControlUIElement(UltraPanel panel)
			: base(panel, panel)
		{
			this.panel = panel;
		}

		/// <summary>The panel's border style; none by default.</summary>
		public override UIElementBorderStyle BorderStyle
		{
			get { return this.panel.BorderStyle == UIElementBorderStyle.Default ? UIElementBorderStyle.None : this.panel.BorderStyle; }
		}
	}
}
