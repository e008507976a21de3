using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win
{
	/// <summary>
	/// One rectangle of a control's surface. Elements form a tree under the control's main element:
	/// each positions its children in PositionChildElements, draws itself with its resolved appearance
	/// and then its children, and takes the mouse messages for the points it covers.
	/// </summary>
	public abstract partial class UIElement : IDisposable
	{
		#region Member Variables

		/// <summary>The element this one belongs to.</summary>
		protected UIElement parentElement;

		/// <summary>The child elements; null until the first child is added.</summary>
		protected UIElementsCollection childElementsCollection;

		private Rectangle rect;
		private bool childElementsDirty = true;
		private object primaryContext;
		private bool disposed;

		#endregion Member Variables

		#region Constructor

		/// <summary>Creates an element under <paramref name="parent"/> (null for a main element).</summary>
		protected UIElement(UIElement parent)
		{
			this.parentElement = parent;
		}

		#endregion Constructor

		#region Tree

		/// <summary>The parent element.</summary>
		public UIElement Parent
		{
			get { return this.parentElement; }
		}

		/// <summary>The child elements, created on first use.</summary>
		public UIElementsCollection ChildElements
		{
			get
			{
				if (this.childElementsCollection == null)
					this.childElementsCollection = new UIElementsCollection();
				return this.childElementsCollection;
			}
		}

		/// <summary>The main element of the control this element is on.</summary>
		public virtual ControlUIElementBase ControlElement
		{
			get { return this.parentElement == null ? null : this.parentElement.ControlElement; }
		}

		/// <summary>The control this element is on.</summary>
		public virtual Control Control
		{
			get
			{
				ControlUIElementBase controlElement = this.ControlElement;
				return controlElement == null ? null : controlElement.Control;
			}
		}

		/// <summary>
		/// Finds in <paramref name="elements"/> the first element of exactly <paramref name="type"/>,
		/// optionally taking it out of the collection, so that a new layout can reuse it.
		/// </summary>
		public static UIElement ExtractExistingElement(ArrayList elements, Type type, bool removeFromCollection)
		{
			if (elements == null)
				return null;
			for (int i = 0; i < elements.Count; i++)
			{
				UIElement element = elements[i] as UIElement;
				if (element != null && element.GetType() == type)
				{
					if (removeFromCollection)
						elements.RemoveAt(i);
					return element;
				}
			}
			return null;
		}

		/// <summary>
		/// Finds in <paramref name="elements"/> the first element of <paramref name="type"/> whose
		/// primary context is <paramref name="context"/>.
		/// </summary>
		public static UIElement ExtractExistingElement(ArrayList elements, Type type, bool removeFromCollection, object context)
		{
			if (elements == null)
				return null;
			for (int i = 0; i < elements.Count; i++)
			{
				UIElement element = elements[i] as UIElement;
				if (element != null && element.GetType() == type && Equals(element.PrimaryContext, context))
				{
					if (removeFromCollection)
						elements.RemoveAt(i);
					return element;
				}
			}
			return null;
		}

		/// <summary>The nearest ancestor (or this element) of <paramref name="type"/>.</summary>
		public UIElement GetAncestor(Type type)
		{
			for (UIElement element = this; element != null; element = element.parentElement)
			{
				if (type.IsInstanceOfType(element))
					return element;
			}
			return null;
		}

		/// <summary>The first descendant of <paramref name="type"/>.</summary>
		public UIElement GetDescendant(Type type)
		{
			return this.GetDescendant(type, (object[])null);
		}

		/// <summary>The first descendant of <paramref name="type"/> that has <paramref name="context"/>.</summary>
		public UIElement GetDescendant(Type type, object context)
		{
			return this.GetDescendant(type, context == null ? null : new object[] { context });
		}

		/// <summary>
		/// The first descendant (depth first) of <paramref name="type"/> that holds every one of the
		/// <paramref name="contexts"/>. The child elements are positioned first when they are dirty.
		/// </summary>
		public virtual UIElement GetDescendant(Type type, object[] contexts)
		{
			this.VerifyChildElements();
			if (this.childElementsCollection == null)
				return null;
			// a snapshot: laying a child out may lay this element out again
			foreach (UIElement child in this.childElementsCollection.ToArray())
			{
				if (type.IsInstanceOfType(child) && child.HasContexts(contexts))
					return child;
				if (child.ContinueDescendantSearch(type, contexts))
				{
					UIElement found = child.GetDescendant(type, contexts);
					if (found != null)
						return found;
				}
			}
			return null;
		}

		/// <summary>Whether a descendant search goes on into this element's children.</summary>
		protected virtual bool ContinueDescendantSearch(Type type, object[] contexts)
		{
			return true;
		}

		private bool HasContexts(object[] contexts)
		{
			if (contexts == null)
				return true;
			foreach (object context in contexts)
			{
				if (context != null && !Equals(this.GetContext(context.GetType(), true), context))
					return false;
			}
			return true;
		}

		#endregion Tree

		#region Context

		/// <summary>The object this element stands for.</summary>
		public object PrimaryContext
		{
			get { return this.primaryContext; }
			set { this.primaryContext = value; }
		}

		/// <summary>The primary context.</summary>
		public object GetContext()
		{
			return this.primaryContext;
		}

		/// <summary>The context of <paramref name="type"/>, looking up the parents too.</summary>
		public object GetContext(Type type)
		{
			return this.GetContext(type, true);
		}

		/// <summary>
		/// The context of <paramref name="type"/> this element holds, or (when
		/// <paramref name="checkParentElementContexts"/>) the nearest parent's.
		/// </summary>
		public virtual object GetContext(Type type, bool checkParentElementContexts)
		{
			if (type == null)
				return this.primaryContext;
			if (this.primaryContext != null && type.IsInstanceOfType(this.primaryContext))
				return this.primaryContext;
			if (checkParentElementContexts && this.parentElement != null)
				return this.parentElement.GetContext(type, true);
			return null;
		}

		#endregion Context

		#region Geometry

		/// <summary>The element's rectangle in client coordinates of the control.</summary>
		public virtual Rectangle Rect
		{
			get { return this.rect; }
			set
			{
				if (this.rect != value)
				{
					// only a new size makes the children lay out again; a move keeps them
					if (this.rect.Size != value.Size)
						this.childElementsDirty = true;
					else if (this.childElementsCollection != null)
					{
						int dx = value.X - this.rect.X, dy = value.Y - this.rect.Y;
						foreach (UIElement child in this.childElementsCollection)
							child.Offset(dx, dy);
					}
					this.rect = value;
				}
			}
		}

		/// <summary>The rectangle less the border widths.</summary>
		public virtual Rectangle RectInsideBorders
		{
			get
			{
				Rectangle inside = this.rect;
				int width = this.BorderWidth;
				if (width == 0)
					return inside;
				Border3DSide sides = this.BorderSides;
				if ((sides & Border3DSide.Left) != 0) { inside.X += width; inside.Width -= width; }
				if ((sides & Border3DSide.Top) != 0) { inside.Y += width; inside.Height -= width; }
				if ((sides & Border3DSide.Right) != 0) inside.Width -= width;
				if ((sides & Border3DSide.Bottom) != 0) inside.Height -= width;
				if (inside.Width < 0) inside.Width = 0;
				if (inside.Height < 0) inside.Height = 0;
				return inside;
			}
		}

		private int BorderWidth
		{
			get { return GetBorderWidth(this.BorderStyle); }
		}

		/// <summary>The width of one side of a border of the given style.</summary>
		internal static int GetBorderWidth(UIElementBorderStyle borderStyle)
		{
			switch (borderStyle)
			{
				case UIElementBorderStyle.Default:
				case UIElementBorderStyle.None:
					return 0;
				case UIElementBorderStyle.Inset:
				case UIElementBorderStyle.Raised:
				case UIElementBorderStyle.Etched:
				case UIElementBorderStyle.Rounded4Thick:
					return 2;
				default:
					return 1;
			}
		}

		/// <summary>Moves the element and its children.</summary>
		public void Offset(int deltaX, int deltaY)
		{
			this.Offset(deltaX, deltaY, true);
		}

		/// <summary>Moves the element, and its children when <paramref name="recursive"/>.</summary>
		public virtual void Offset(int deltaX, int deltaY, bool recursive)
		{
			this.rect.Offset(deltaX, deltaY);
			if (recursive && this.childElementsCollection != null)
			{
				foreach (UIElement child in this.childElementsCollection)
					child.Offset(deltaX, deltaY, true);
			}
		}

		/// <summary>Moves the element by <paramref name="delta"/>.</summary>
		public void Offset(Size delta)
		{
			this.Offset(delta.Width, delta.Height, true);
		}

		/// <summary>True when the point is within the element's rectangle.</summary>
		public virtual bool PointInElement(Point point)
		{
			return this.rect.Contains(point);
		}

		/// <summary>True when the point is within the element.</summary>
		public bool Contains(Point point)
		{
			return this.PointInElement(point);
		}

		/// <summary>
		/// The deepest element under <paramref name="point"/>: the last drawn child that holds it wins,
		/// so that an element drawn over another takes the mouse.
		/// </summary>
		public UIElement ElementFromPoint(Point point)
		{
			return this.ElementFromPoint(point, false);
		}

		/// <summary>The deepest element under <paramref name="point"/>.</summary>
		public virtual UIElement ElementFromPoint(Point point, bool ignoreClipping)
		{
			if (!this.Contains(point, ignoreClipping))
				return null;
			this.VerifyChildElements();
			if (this.childElementsCollection != null)
			{
				for (int i = this.childElementsCollection.Count - 1; i >= 0; i--)
				{
					UIElement found = this.childElementsCollection[i].ElementFromPoint(point, ignoreClipping);
					if (found != null)
						return found;
				}
			}
			return this;
		}

		#endregion Geometry

		#region Layout

		/// <summary>Marks the children for a new layout before the next draw or search.</summary>
		public void DirtyChildElements()
		{
			this.DirtyChildElements(true);
		}

		/// <summary>Marks the children and theirs for a new layout, and repaints when <paramref name="invalidate"/>.</summary>
		public virtual void DirtyChildElements(bool invalidate)
		{
			this.MarkDescendantsDirty();
			if (invalidate)
				this.Invalidate();
		}

		/// <summary>Marks this element and every element under it for a new layout (children that stay reuse it).</summary>
		private void MarkDescendantsDirty()
		{
			this.childElementsDirty = true;
			if (this.childElementsCollection != null)
				foreach (UIElement child in this.childElementsCollection)
					child.MarkDescendantsDirty();
		}

		/// <summary>Lays the children out if they are dirty.</summary>
		public void VerifyChildElements()
		{
			this.VerifyChildElements(false);
		}

		/// <summary>Lays the children out if they are dirty, and theirs when <paramref name="recursive"/>.</summary>
		public virtual void VerifyChildElements(bool recursive)
		{
			if (this.childElementsDirty)
			{
				// cleared first so that a layout that reads the children does not loop
				this.childElementsDirty = false;
				UltraControlBase control = this.Control as UltraControlBase;
				IUIElementCreationFilter filter = control == null ? null : control.CreationFilter;
				if (filter == null || !filter.BeforeCreateChildElements(this))
					this.PositionChildElements();
				if (filter != null)
					filter.AfterCreateChildElements(this);
			}
			if (recursive && this.childElementsCollection != null)
			{
				foreach (UIElement child in this.childElementsCollection)
					child.VerifyChildElements(true);
			}
		}

		/// <summary>Creates and positions the child elements. The base keeps the children as they are.</summary>
		protected virtual void PositionChildElements()
		{
		}

		#endregion Layout

		#region Appearance

		/// <summary>The AppStyling role; none by default.</summary>
		public virtual UIRole UIRole
		{
			get { return null; }
		}

		/// <summary>The component role of the control this element is on.</summary>
		protected ComponentRole GetComponentRole()
		{
			UltraControlBase control = this.Control as UltraControlBase;
			return control == null ? null : control.ComponentRole;
		}

		/// <summary>
		/// Fills the requested properties of <paramref name="appearance"/>. The base passes the request
		/// on to the parent, so an element that sets nothing looks like its parent.
		/// </summary>
		protected virtual void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (this.parentElement != null && requestedProps != AppearancePropFlags.None)
				this.parentElement.InitAppearance(ref appearance, ref requestedProps);
		}

		/// <summary>Resolves the element's appearance for the requested properties.</summary>
		public void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			this.InitAppearance(ref appearance, ref requestedProps);
		}

		/// <summary>The border the element draws; the base draws none and keeps no setting (elements that keep one override it).</summary>
		public virtual UIElementBorderStyle BorderStyle
		{
			get { return UIElementBorderStyle.None; }
			set { }
		}

		/// <summary>The sides on which the border is drawn: all; the base keeps no setting (elements that keep one override it).</summary>
		public virtual Border3DSide BorderSides
		{
			get { return Border3DSide.All; }
			set { }
		}

		/// <summary>True when the element is enabled; an element under a disabled one is disabled too.</summary>
		public virtual bool Enabled
		{
			get
			{
				if (!this.enabled)
					return false;
				if (this.parentElement != null)
					return this.parentElement.Enabled;
				Control control = this.Control;
				return control == null || control.Enabled;
			}
			set
			{
				if (this.enabled != value)
				{
					this.enabled = value;
					this.Invalidate();
				}
			}
		}

		private bool enabled = true;

		/// <summary>False for an element that only holds others and draws nothing itself.</summary>
		public virtual bool IsElementDrawn
		{
			get { return true; }
		}

		/// <summary>True when the children are clipped to this element's rectangle.</summary>
		protected virtual bool ClipChildren
		{
			get { return false; }
		}

		/// <summary>True when the element draws its own focus rectangle.</summary>
		protected virtual bool DrawsFocusRect
		{
			get { return false; }
		}

		/// <summary>True when the element wants OnMouseHover.</summary>
		protected virtual bool WantsMouseHoverNotification
		{
			get { return false; }
		}

		/// <summary>True when the element's own drawing is clipped to its rectangle.</summary>
		protected virtual bool ClipSelf
		{
			get { return false; }
		}

		/// <summary>True when the element is drawn for printing.</summary>
		public virtual bool IsPrint
		{
			get { return this.parentElement != null && this.parentElement.IsPrint; }
		}

		/// <summary>How the element renders color when printed; the parent's, in color at the root.</summary>
		public virtual ColorRenderMode PrintColorMode
		{
			get { return this.parentElement == null ? ColorRenderMode.Color : this.parentElement.PrintColorMode; }
		}

		/// <summary>The shape of the element when it is not its rectangle; null for the rectangle.</summary>
		public virtual Region Region
		{
			get { return null; }
		}

		/// <summary>The item a click on the element selects; null for none.</summary>
		public virtual Infragistics.Shared.ISelectableItem SelectableItem
		{
			get { return null; }
		}

		/// <summary>The element's accessible object; null for none (accessibility is inert here).</summary>
		public virtual AccessibleObject AccessibilityInstance
		{
			get { return null; }
		}

		/// <summary>The cursor shown over the element; null for the control's.</summary>
		public virtual Cursor Cursor
		{
			get { return null; }
		}

		#endregion Appearance

		#region Drawing

		/// <summary>
		/// Draws this element and its children: the appearance is resolved, then the back color, the
		/// background image, the borders and the foreground are drawn (a theme may draw instead of the
		/// first three), then the children, then OnAfterDraw.
		/// </summary>
		internal void DrawElement(ref UIElementDrawParams parentParams)
		{
			if (this.rect.Width <= 0 || this.rect.Height <= 0)
				return;
			if (!parentParams.InvalidRect.IntersectsWith(this.rect))
				return;

			this.OnBeforeDraw();
			this.VerifyChildElements();

			AppearanceData appearance = new AppearanceData();
			AppearancePropFlags requested = AppearancePropFlags.AllRenderAndCursor;
			this.InitAppearance(ref appearance, ref requested);

			UIElementDrawParams drawParams = new UIElementDrawParams(this, parentParams, appearance);

			GraphicsState selfClip = null;
			if (this.ClipSelf)
			{
				selfClip = drawParams.Graphics.Save();
				drawParams.Graphics.IntersectClip(this.rect);
			}

			UltraControlBase filteredControl = this.Control as UltraControlBase;
			IUIElementDrawFilter filter = filteredControl == null ? null : filteredControl.DrawFilter;
			DrawPhase phases = filter == null ? DrawPhase.None : filter.GetPhasesToFilter(ref drawParams);

			if (!Filter(filter, phases, DrawPhase.BeforeDrawElement, ref drawParams))
			{
				if (this.IsElementDrawn)
				{
					if (!this.DrawTheme(ref drawParams))
					{
						if (this.DrawsBackColor && !Filter(filter, phases, DrawPhase.BeforeDrawBackColor, ref drawParams))
							this.DrawBackColor(ref drawParams);
						Filter(filter, phases, DrawPhase.AfterDrawBackColor, ref drawParams);
						if (this.DrawsImageBackground && !Filter(filter, phases, DrawPhase.BeforeDrawImageBackground, ref drawParams))
							this.DrawImageBackground(ref drawParams);
						Filter(filter, phases, DrawPhase.AfterDrawImageBackground, ref drawParams);
						if (!Filter(filter, phases, DrawPhase.BeforeDrawBorders, ref drawParams))
							this.DrawBorders(ref drawParams);
						Filter(filter, phases, DrawPhase.AfterDrawBorders, ref drawParams);
					}
					if (!Filter(filter, phases, DrawPhase.BeforeDrawImage, ref drawParams))
						this.DrawImage(ref drawParams);
					Filter(filter, phases, DrawPhase.AfterDrawImage, ref drawParams);
					if (!Filter(filter, phases, DrawPhase.BeforeDrawForeground, ref drawParams))
						this.DrawForeground(ref drawParams);
					Filter(filter, phases, DrawPhase.AfterDrawForeground, ref drawParams);
				}

				if (this.childElementsCollection != null && this.childElementsCollection.Count > 0
					&& !Filter(filter, phases, DrawPhase.BeforeDrawChildElements, ref drawParams))
					this.DrawChildElements(ref drawParams);
				Filter(filter, phases, DrawPhase.AfterDrawChildElements, ref drawParams);
			}
			Filter(filter, phases, DrawPhase.AfterDrawElement, ref drawParams);

			this.OnAfterDraw(ref drawParams);
			if (selfClip != null)
				drawParams.Graphics.Restore(selfClip);
			drawParams.Dispose();
		}

		// Calls the draw filter for a phase it asked for; true when it took the step over.
		private static bool Filter(IUIElementDrawFilter filter, DrawPhase phases, DrawPhase phase, ref UIElementDrawParams drawParams)
		{
			return (phases & phase) != 0 && filter.DrawElement(phase, ref drawParams);
		}

		/// <summary>Draws the element with a theme; false when it has none, and the plain drawing follows.</summary>
		protected virtual bool DrawTheme(ref UIElementDrawParams drawParams)
		{
			return false;
		}

		/// <summary>Fills the rectangle inside the borders with the back color (or its gradient).</summary>
		protected virtual void DrawBackColor(ref UIElementDrawParams drawParams)
		{
			drawParams.DrawBackColor(this.RectInsideBorders);
		}

		/// <summary>Draws the appearance's background image.</summary>
		protected virtual void DrawImageBackground(ref UIElementDrawParams drawParams)
		{
			drawParams.DrawImageBackground(this.RectInsideBorders);
		}

		/// <summary>Draws the element's border.</summary>
		protected virtual void DrawBorders(ref UIElementDrawParams drawParams)
		{
			drawParams.DrawBorders(this.BorderStyle, this.BorderSides, this.rect);
		}

		/// <summary>Draws the appearance's image; the base draws none (ImageUIElement does).</summary>
		protected virtual void DrawImage(ref UIElementDrawParams drawParams)
		{
		}

		/// <summary>Draws the element's content (text, glyphs); the base draws none.</summary>
		protected virtual void DrawForeground(ref UIElementDrawParams drawParams)
		{
		}

		/// <summary>Called after the element and its children are drawn.</summary>
		protected virtual void OnAfterDraw(ref UIElementDrawParams drawParams)
		{
		}

		/// <summary>Repaints the element's rectangle.</summary>
		public virtual void Invalidate()
		{
			Control control = this.Control;
			if (control != null && !control.IsDisposed)
				control.Invalidate(this.rect);
		}

		/// <summary>Repaints the element's rectangle, and updates at once when <paramref name="update"/>.</summary>
		public virtual void Invalidate(bool update)
		{
			this.Invalidate();
			Control control = this.Control;
			if (update && control != null && !control.IsDisposed)
				control.Update();
		}

		#endregion Drawing

		#region Mouse

		/// <summary>The mouse moved onto the element.</summary>
		protected virtual void OnMouseEnter()
		{
		}

		/// <summary>The mouse left the element.</summary>
		protected virtual void OnMouseLeave()
		{
		}

		/// <summary>The mouse rested over the element.</summary>
		protected virtual void OnMouseHover()
		{
		}

		/// <summary>
		/// A button went down on the element. Return true when handled; set
		/// <paramref name="captureMouseForElement"/> to have the element get the moves and the button up.
		/// The base passes the message to the parent.
		/// </summary>
		protected virtual bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			return this.parentElement != null && this.parentElement.OnMouseDown(e, adjustableArea, ref captureMouseForElement);
		}

		/// <summary>
		/// Called for the element under a press and then each of its ancestors before OnMouseDown; an
		/// element that returns true takes the press and OnMouseDown is not called.
		/// </summary>
		protected virtual bool OnPreMouseDown(ref MouseMessageInfo msgInfo)
		{
			return false;
		}

		/// <summary>The button went up over the element (or on the captured element). The base passes it to the parent.</summary>
		protected virtual bool OnMouseUp(MouseEventArgs e)
		{
			return this.parentElement != null && this.parentElement.OnMouseUp(e);
		}

		/// <summary>The mouse moved over the element (or while it holds the capture).</summary>
		protected virtual void OnMouseMove(MouseEventArgs e)
		{
		}

		/// <summary>A click on the element. The base passes it to the parent.</summary>
		protected virtual void OnClick()
		{
			if (this.parentElement != null)
				this.parentElement.OnClick();
		}

		/// <summary>A double click on the element. The base passes it to the parent.</summary>
		protected virtual void OnDoubleClick(bool adjustableArea)
		{
			if (this.parentElement != null)
				this.parentElement.OnDoubleClick(adjustableArea);
		}

		/// <summary>The element held the capture and lost it.</summary>
		protected virtual void OnCaptureAborted()
		{
		}

		internal void InternalMouseEnter() { this.OnMouseEnter(); }
		internal void InternalMouseLeave() { this.OnMouseLeave(); }
		internal void InternalMouseHover()
		{
			for (UIElement element = this; element != null; element = element.parentElement)
			{
				if (element.WantsMouseHoverNotification)
				{
					element.OnMouseHover();
					return;
				}
			}
			this.OnMouseHover();
		}
		internal bool InternalMouseDown(MouseEventArgs e, ref UIElement capture)
		{
			MouseMessageInfo msgInfo = new MouseMessageInfo(e.Button, MouseMessageType.Down, e.X, e.Y);
			for (UIElement element = this; element != null; element = element.parentElement)
			{
				if (element.OnPreMouseDown(ref msgInfo))
					return true;
			}
			AdjustableUIElement adjustable = this as AdjustableUIElement;
			return this.OnMouseDown(e, adjustable != null && adjustable.PointInAdjustableArea(new Point(e.X, e.Y)), ref capture)
				|| this.SelectOnMouseDown(e);
		}
		internal bool InternalMouseUp(MouseEventArgs e) { return this.OnMouseUp(e); }
		internal void InternalMouseMove(MouseEventArgs e) { this.OnMouseMove(e); }
		internal void InternalClick() { this.OnClick(); }
		internal void InternalDoubleClick() { this.OnDoubleClick(false); }
		internal void InternalCaptureAborted() { this.OnCaptureAborted(); }

		/// <summary>True while the mouse is over the element.</summary>
		public bool IsMouseOver
		{
			get
			{
				ControlUIElementBase controlElement = this.ControlElement;
				for (UIElement over = controlElement == null ? null : controlElement.LastElementEntered; over != null; over = over.parentElement)
				{
					if (over == this)
						return true;
				}
				return false;
			}
		}

		#endregion Mouse

		#region Dispose

		/// <summary>True once the element is disposed.</summary>
		public bool Disposed
		{
			get { return this.disposed; }
		}

		/// <summary>Disposes the element and its children.</summary>
		public void Dispose()
		{
			if (this.disposed)
				return;
			this.disposed = true;
			if (this.childElementsCollection != null)
			{
				foreach (UIElement child in this.childElementsCollection)
					child.Dispose();
			}
			this.OnDispose();
		}

		/// <summary>Releases what the element holds.</summary>
		protected virtual void OnDispose()
		{
		}

		#endregion Dispose
	}
}
