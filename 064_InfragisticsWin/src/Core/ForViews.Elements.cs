using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	// The element members that the schedule views (058) override and call.
	public abstract partial class UIElement
	{
		/// <summary>True for an element that accessibility clients see as an object of its own.</summary>
		public virtual bool IsAccessibleElement
		{
			get { return false; }
		}

		/// <summary>False for an element whose back color its parent or its children draw.</summary>
		protected virtual bool DrawsBackColor
		{
			get { return true; }
		}

		/// <summary>False for an element that draws no background image.</summary>
		protected virtual bool DrawsImageBackground
		{
			get { return true; }
		}

		/// <summary>The number of children the element expects, to size its collection.</summary>
		protected virtual int ChildElementArrayCapacity
		{
			get { return 0; }
		}

		/// <summary>True when <paramref name="point"/> is on the element (the search that finds elements asks it).</summary>
		public virtual bool Contains(Point point, bool ignoreClipping)
		{
			return this.PointInElement(point);
		}

		/// <summary>Scales a region of the element by the control's zoom factor; the base region is not zoomed.</summary>
		public virtual void AdjustRegionToZoomFactor(Region rgn, float zoomFactor)
		{
		}

		/// <summary>True when the element scrolls its contents as the mouse pans up or down.</summary>
		protected virtual bool SupportsVerticalMousePanning
		{
			get { return false; }
		}

		/// <summary>True when the element scrolls its contents as the mouse pans left or right.</summary>
		protected virtual bool SupportsHorizontalMousePanning
		{
			get { return false; }
		}

		/// <summary>The mouse panned up or down by <paramref name="delta"/>.</summary>
		protected virtual void OnMousePanVertical(int delta)
		{
		}

		/// <summary>The mouse panned left or right by <paramref name="delta"/>.</summary>
		protected virtual void OnMousePanHorizontal(int delta)
		{
		}

		/// <summary>True when the escape key ends the element's capture of the mouse.</summary>
		public virtual bool CancelCaptureOnEscape
		{
			get { return false; }
		}
	}

	public partial class TextUIElement
	{
		/// <summary>Lets a derived element move or shrink the rectangle its text is drawn in.</summary>
		protected virtual void AdjustTextDisplayRect(ref Rectangle displayRect)
		{
		}
	}

	public abstract partial class AdjustableUIElement
	{
		/// <summary>True when the top border may be dragged (for elements that adjust up and down).</summary>
		protected virtual bool SupportsUpDownAdjustmentsFromTopBorder
		{
			get { return false; }
		}

		/// <summary>True when the bottom border may be dragged (for elements that adjust up and down).</summary>
		protected virtual bool SupportsUpDownAdjustmentsFromBottomBorder
		{
			get { return true; }
		}

		/// <summary>True when the left border may be dragged (for elements that adjust left and right).</summary>
		protected virtual bool SupportsLeftRightAdjustmentsFromLeftBorder
		{
			get { return false; }
		}

		/// <summary>True when the right border may be dragged (for elements that adjust left and right).</summary>
		protected virtual bool SupportsLeftRightAdjustmentsFromRightBorder
		{
			get { return true; }
		}

		/// <summary>True when a bar shows where the border goes while it is dragged.</summary>
		protected virtual bool DrawAdjustmentBarWhileSizing
		{
			get { return false; }
		}
	}

	public abstract partial class ControlUIElementBase
	{
		/// <summary>The control's state as the bits its key action mappings require or disallow.</summary>
		protected virtual long CurrentState
		{
			get { return 0; }
		}

		/// <summary>The key action mappings that <see cref="ProcessKeyDown"/> looks a key up in; none by default.</summary>
		protected virtual KeyActionMappingsBase KeyActionMappings
		{
			get { return null; }
		}

		/// <summary>Performs the action a key is mapped to; true when it was performed.</summary>
		protected virtual bool PerformKeyAction(Enum actionCode, bool shift, bool control)
		{
			return false;
		}

		/// <summary>True when a new zoom factor makes the children lay out again.</summary>
		protected virtual bool ControlElementScalingDirtiesChildElements
		{
			get { return true; }
		}

		/// <summary>The reading order of the control's elements: the control's.</summary>
		public virtual RightToLeft RightToLeft
		{
			get { return this.Control == null ? RightToLeft.No : this.Control.RightToLeft; }
		}

		/// <summary>The factor the control's elements are drawn larger by.</summary>
		public virtual float ZoomFactor
		{
			get
			{
				UltraControlBase control = this.Control as UltraControlBase;
				return control == null ? 1f : control.ZoomFactor;
			}
		}

		/// <summary>
		/// Performs the actions that the key is mapped to in the current state, each in the state the one
		/// before it left; true when one was performed.
		/// </summary>
		internal bool ProcessMappedKey(KeyEventArgs e)
		{
			KeyActionMappingsBase mappings = this.KeyActionMappings;
			if (mappings == null)
				return false;
			SpecialKeys specialKeys = KeyActionMappingBase.SpecialKeysFromKeys(e.KeyData);
			bool shift = (specialKeys & SpecialKeys.Shift) != 0;
			bool ctrl = (specialKeys & SpecialKeys.Ctrl) != 0;
			bool performed = false;
			foreach (KeyActionMappingBase mapping in mappings.GetActionMappings(e.KeyCode, this.CurrentState, specialKeys))
			{
				if (mapping.Applies(e.KeyCode, this.CurrentState, specialKeys) && this.PerformKeyAction(mapping.ActionCode, shift, ctrl))
					performed = true;
			}
			return performed;
		}
	}
}

namespace Infragistics.Win
{
	public abstract partial class UIElement
	{
		/// <summary>Moves the element under another parent (an element handed out again by its editor).</summary>
		internal void SetParent(UIElement parent)
		{
			this.parentElement = parent;
		}
	}
}

namespace Infragistics.Win
{
	public abstract partial class UIElement
	{
		private IToolTipItem toolTipItem;

		/// <summary>What gives the element's tool tip when the mouse rests on it; null for none.</summary>
		public IToolTipItem ToolTipItem
		{
			get { return this.toolTipItem; }
			set { this.toolTipItem = value; }
		}
	}

	public abstract partial class ControlUIElementBase
	{
		/// <summary>What brought up a tool tip.</summary>
		public enum ToolTipTrigger { Hover, Keyboard }

		private ToolTip toolTip;
		private UIElement toolTipElement;

		/// <summary>
		/// A tool tip is about to show for <paramref name="element"/>: true keeps it from showing. A derived element
		/// may change <paramref name="toolTipInfo"/>.
		/// </summary>
		protected virtual bool OnBeforeDisplayToolTip(IUltraControl ultraControl, UIElement element, ref ToolTipInfo toolTipInfo, ToolTipTrigger trigger)
		{
			return false;
		}

		/// <summary>Shows the tool tip of the first element from <paramref name="element"/> up that has a tool tip item.</summary>
		internal void ShowToolTip(UIElement element)
		{
			UIElement owner = element;
			while (owner != null && owner.ToolTipItem == null)
				owner = owner.Parent;
			Control control = this.Control;
			if (owner == null || control == null)
				return;
			Point mouse = control.PointToClient(Control.MousePosition);
			ToolTipInfo info = owner.ToolTipItem.GetToolTipInfo(mouse, owner, this.toolTipElement, new ToolTipInfo());
			if (info == null || string.IsNullOrEmpty(info.ToolTipText))
				return;
			if (this.OnBeforeDisplayToolTip(control as IUltraControl, owner, ref info, ToolTipTrigger.Hover) || info == null)
				return;
			if (this.toolTip == null)
				this.toolTip = new ToolTip(control);
			this.toolTip.ToolTipText = info.ToolTipText;
			this.toolTip.DisplayStyle = info.DisplayStyle;
			this.toolTipElement = owner;
			Point location = info.Location.IsEmpty ? new Point(mouse.X, mouse.Y + 20) : info.Location;
			this.toolTip.Show(control.PointToScreen(location));
		}

		/// <summary>Hides a tool tip that is shown.</summary>
		internal void HideToolTip()
		{
			this.toolTipElement = null;
			if (this.toolTip != null)
				this.toolTip.Hide();
		}
	}
}

namespace Infragistics.Win
{
	public abstract partial class UIElement
	{
		/// <summary>The element is about to draw (before its children are laid out).</summary>
		protected virtual void OnBeforeDraw()
		{
		}

		/// <summary>True when a press at <paramref name="point"/> starts sizing the element; elements that are not sized say no.</summary>
		public virtual bool PointInAdjustableArea(Point point)
		{
			return false;
		}

		/// <summary>Draws the children, clipped to the inside of the borders when the element clips them.</summary>
		protected virtual void DrawChildElements(ref UIElementDrawParams drawParams)
		{
			System.Drawing.Drawing2D.GraphicsState state = null;
			if (this.ClipChildren)
			{
				state = drawParams.Graphics.Save();
				drawParams.Graphics.IntersectClip(this.RectInsideBorders);
			}
			try
			{
				foreach (UIElement child in this.ChildElements.ToArray())
					child.DrawElement(ref drawParams);
			}
			finally
			{
				if (state != null)
					drawParams.Graphics.Restore(state);
			}
		}
	}
}
