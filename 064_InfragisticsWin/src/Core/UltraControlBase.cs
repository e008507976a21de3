using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win
{
	/// <summary>What the element framework asks of a control that hosts an element tree.</summary>
	public interface IUltraControl
	{
		/// <summary>Raises the control's MouseEnterElement event.</summary>
		void FireMouseEnterElement(UIElementEventArgs e);

		/// <summary>Raises the control's MouseLeaveElement event.</summary>
		void FireMouseLeaveElement(UIElementEventArgs e);
	}

	/// <summary>Event data naming an element.</summary>
	public class UIElementEventArgs : EventArgs
	{
		private readonly UIElement element;

		public UIElementEventArgs(UIElement element)
		{
			this.element = element;
		}

		/// <summary>The element.</summary>
		public UIElement Element
		{
			get { return this.element; }
		}
	}

	/// <summary>Handles an element event.</summary>
	public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

	/// <summary>
	/// A control drawn by a tree of elements: it paints its main element, lays it out on resize, and
	/// passes its mouse messages to the element under the point.
	/// </summary>
	public abstract partial class UltraControlBase : Control, IUltraControl
	{
		private ComponentRole componentRole;
		private bool useAppStyling = true;
		private string styleSetName = string.Empty;
		private string styleLibraryName = string.Empty;

		/// <summary>Sets the styles of a control that paints everything itself, double buffered.</summary>
		protected UltraControlBase()
		{
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
		}

		/// <summary>The main element of the control.</summary>
		protected abstract ControlUIElementBase ControlUIElement { get; }

		/// <summary>The main element of the control.</summary>
		[Browsable(false)]
		public ControlUIElementBase UIElement
		{
			get { return this.ControlUIElement; }
		}

		#region Styling

		/// <summary>The control's styling role, created on first use.</summary>
		[Browsable(false)]
		public ComponentRole ComponentRole
		{
			get
			{
				if (this.componentRole == null)
					this.componentRole = this.CreateComponentRole();
				return this.componentRole;
			}
		}

		/// <summary>Creates the control's styling role.</summary>
		protected virtual ComponentRole CreateComponentRole()
		{
			return new ComponentRole(this);
		}

		/// <summary>Whether the control takes its look from a style library.</summary>
		[DefaultValue(true)]
		public bool UseAppStyling
		{
			get { return this.useAppStyling; }
			set { this.useAppStyling = value; }
		}

		/// <summary>The style set the control looks up in the style library.</summary>
		[DefaultValue("")]
		public string StyleSetName
		{
			get { return this.styleSetName; }
			set { this.styleSetName = value ?? string.Empty; }
		}

		/// <summary>The style library the control uses.</summary>
		[DefaultValue("")]
		public string StyleLibraryName
		{
			get { return this.styleLibraryName; }
			set { this.styleLibraryName = value ?? string.Empty; }
		}

		#endregion Styling

		/// <summary>The accessible object of a control drawn by elements.</summary>
		public class UltraControlAccessibleObject : Control.ControlAccessibleObject
		{
			public UltraControlAccessibleObject(UltraControlBase owner)
				: base(owner)
			{
			}

			/// <summary>The accessible object of the child control that has the focus (an edit box over an element), or null.</summary>
			protected AccessibleObject GetFocusedChildControl()
			{
				foreach (Control child in this.Owner.Controls)
					if (child.ContainsFocus)
						return child.AccessibilityObject;
				return null;
			}

			/// <summary>The accessible object of the child control at the screen point (<paramref name="x"/>, <paramref name="y"/>), or null.</summary>
			protected AccessibleObject GetChildControlAccessibleObject(int x, int y)
			{
				Control child = this.Owner.GetChildAtPoint(this.Owner.PointToClient(new Point(x, y)));
				return child == null ? null : child.AccessibilityObject;
			}
		}

		#region Property changes

		/// <summary>Raised after a property of the control changes.</summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>Raises PropertyChanged.</summary>
		protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, e);
		}

		/// <summary>Reports a change of the property <paramref name="propId"/>.</summary>
		/// <summary>Reports a change under the id a sub object reported it with (an enum member; other ids are not reported).</summary>
		protected void NotifyPropChange(object propId)
		{
			Enum id = propId as Enum;
			if (id != null)
				this.NotifyPropChange(id);
		}

		protected void NotifyPropChange(Enum propId)
		{
			this.NotifyPropChange(propId, null);
		}

		/// <summary>Reports a change of <paramref name="propId"/> that <paramref name="trigger"/> caused.</summary>
		protected void NotifyPropChange(Enum propId, Infragistics.Shared.PropChangeInfo trigger)
		{
			this.OnPropertyChanged(new PropertyChangedEventArgs(new Infragistics.Shared.PropChangeInfo(this, propId, trigger)));
		}

		#endregion Property changes

		#region Element events

		/// <summary>The mouse entered an element of the control.</summary>
		public event UIElementEventHandler MouseEnterElement;

		/// <summary>The mouse left an element of the control.</summary>
		public event UIElementEventHandler MouseLeaveElement;

		/// <summary>Raises MouseEnterElement.</summary>
		protected virtual void OnMouseEnterElement(UIElementEventArgs e)
		{
			if (this.MouseEnterElement != null)
				this.MouseEnterElement(this, e);
		}

		/// <summary>Raises MouseLeaveElement.</summary>
		protected virtual void OnMouseLeaveElement(UIElementEventArgs e)
		{
			if (this.MouseLeaveElement != null)
				this.MouseLeaveElement(this, e);
		}

		void IUltraControl.FireMouseEnterElement(UIElementEventArgs e)
		{
			this.OnMouseEnterElement(e);
		}

		void IUltraControl.FireMouseLeaveElement(UIElementEventArgs e)
		{
			this.OnMouseLeaveElement(e);
		}

		#endregion Element events

		#region Painting and layout

		/// <summary>Draws the element tree over the invalid part.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			ControlUIElementBase element = this.ControlUIElement;
			if (element != null)
				element.Draw(e.Graphics, e.ClipRectangle);
			base.OnPaint(e);
		}

		/// <summary>The control's back colour goes under the elements: some draw no back colour of their own.</summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
		}

		/// <summary>Lays the element tree out again for the new size.</summary>
		protected override void OnResize(EventArgs e)
		{
			ControlUIElementBase element = this.ControlUIElement;
			if (element != null)
			{
				element.Rect = this.ClientRectangle;
				element.DirtyChildElements(false);
			}
			base.OnResize(e);
		}

		/// <summary>Repaints in the new state.</summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			this.Invalidate();
			base.OnEnabledChanged(e);
		}

		/// <summary>Text metrics change with the font: the elements lay out again.</summary>
		protected override void OnFontChanged(EventArgs e)
		{
			ControlUIElementBase element = this.ControlUIElement;
			if (element != null)
				element.DirtyChildElements(true);
			base.OnFontChanged(e);
		}

		#endregion Painting and layout

		#region Mouse

		private UIElement lastEntered;

		/// <summary>Passes the move to the elements, and raises the element enter and leave events.</summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			ControlUIElementBase element = this.ControlUIElement;
			if (element != null)
			{
				element.ProcessMouseMove(e);
				this.SyncElementUnderMouse(element.LastElementEntered);
			}
			base.OnMouseMove(e);
		}

		private void SyncElementUnderMouse(UIElement over)
		{
			if (over == this.lastEntered)
				return;
			UIElement old = this.lastEntered;
			this.lastEntered = over;
			if (old != null)
				((IUltraControl)this).FireMouseLeaveElement(new UIElementEventArgs(old));
			if (over != null)
			{
				((IUltraControl)this).FireMouseEnterElement(new UIElementEventArgs(over));
				Cursor cursor = this.cursorFilter == null ? null : this.cursorFilter.BeforeGetCursor(over);
				this.Cursor = cursor ?? over.Cursor ?? Cursors.Default;
			}
		}

		/// <summary>Passes the button down to the element under the point.</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			ControlUIElementBase element = this.ControlUIElement;
			if (element != null)
				element.ProcessMouseDown(e);
			base.OnMouseDown(e);
		}

		/// <summary>Passes the button up (and the click) to the elements.</summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			ControlUIElementBase element = this.ControlUIElement;
			if (element != null)
				element.ProcessMouseUp(e);
			base.OnMouseUp(e);
		}

		/// <summary>Passes the double click to the element under the point.</summary>
		protected override void OnDoubleClick(EventArgs e)
		{
			ControlUIElementBase element = this.ControlUIElement;
			if (element != null)
				element.ProcessDoubleClick(this.PointToClient(Control.MousePosition));
			base.OnDoubleClick(e);
		}

		/// <summary>The mouse left the control.</summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			ControlUIElementBase element = this.ControlUIElement;
			if (element != null)
			{
				element.ProcessMouseLeave();
				this.SyncElementUnderMouse(null);
			}
			base.OnMouseLeave(e);
		}

		/// <summary>The mouse rested over the control.</summary>
		protected override void OnMouseHover(EventArgs e)
		{
			ControlUIElementBase element = this.ControlUIElement;
			if (element != null)
				element.ProcessMouseHover();
			base.OnMouseHover(e);
		}

		/// <summary>Passes the key to the main element.</summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			ControlUIElementBase element = this.ControlUIElement;
			if (element != null && !e.Handled)
				element.ProcessKeyDown(e);
		}

		/// <summary>Ends an element's capture when the main element says so.</summary>
		protected override void OnLostFocus(EventArgs e)
		{
			ControlUIElementBase element = this.ControlUIElement;
			if (element != null && element.TerminateCaptureOnLostFocus && element.ElementWithMouseCapture != null)
				element.TerminateCapture();
			base.OnLostFocus(e);
		}

		/// <summary>The control lost the capture.</summary>
		protected override void OnMouseCaptureChanged(EventArgs e)
		{
			ControlUIElementBase element = this.ControlUIElement;
			if (element != null && !this.Capture && element.ElementWithMouseCapture != null)
				element.ProcessCaptureAborted();
			base.OnMouseCaptureChanged(e);
		}

		#endregion Mouse
	}
}
