using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// How far an adjustment may go from where it started (negative left and up), and the bars drawn
	/// while it runs.
	/// </summary>
	public struct UIElementAdjustmentRangeParams
	{
		public int maxDeltaLeft;
		public int maxDeltaRight;
		public int maxDeltaUp;
		public int maxDeltaDown;
		public Rectangle leftRightAdjustmentBar;
		public Rectangle upDownAdjustmentBar;
	}

	/// <summary>How printed output renders color.</summary>
	public enum ColorRenderMode { Color, GrayScale, Monochrome }

	/// <summary>
	/// An element that the user resizes by dragging its bottom or right border: a press in the
	/// adjustable area starts the adjustment, moves keep the delta within GetAdjustmentRange, and the
	/// release applies it (OnElementAdjusted, then ApplyAdjustment).
	/// </summary>
	public abstract partial class AdjustableUIElement : UIElement
	{
		/// <summary>How near (in pixels) to the border a press starts an adjustment.</summary>
		protected const int AdjustableAreaWidth = 3;

		private readonly bool supportsUpDown;
		private readonly bool supportsLeftRight;
		private bool adjusting;
		private bool upDown;
		private Point start;
		private Point delta;
		private UIElementAdjustmentRangeParams range;

		protected AdjustableUIElement(UIElement parent, bool supportsLeftRightAdjustments, bool supportsUpDownAdjustments)
			: base(parent)
		{
			this.supportsUpDown = supportsUpDownAdjustments;
			this.supportsLeftRight = supportsLeftRightAdjustments;
		}

		/// <summary>False when the element may not be adjusted now.</summary>
		public virtual bool Adjustable
		{
			get { return true; }
		}

		/// <summary>True when a press at <paramref name="point"/> drags the bottom border.</summary>
		public virtual bool SupportsUpDownAdjustmentsFromPoint(Point point)
		{
			if (!this.supportsUpDown)
				return false;
			if (this.SupportsUpDownAdjustmentsFromTopBorder && point.Y >= this.Rect.Top && point.Y < this.Rect.Top + AdjustableAreaWidth)
				return true;
			return this.SupportsUpDownAdjustmentsFromBottomBorder && point.Y >= this.Rect.Bottom - AdjustableAreaWidth && point.Y < this.Rect.Bottom;
		}

		/// <summary>True when a press at <paramref name="point"/> drags the right border.</summary>
		public virtual bool SupportsLeftRightAdjustmentsFromPoint(Point point)
		{
			if (!this.supportsLeftRight)
				return false;
			if (this.SupportsLeftRightAdjustmentsFromLeftBorder && point.X >= this.Rect.Left && point.X < this.Rect.Left + AdjustableAreaWidth)
				return true;
			return this.SupportsLeftRightAdjustmentsFromRightBorder && point.X >= this.Rect.Right - AdjustableAreaWidth && point.X < this.Rect.Right;
		}

		/// <summary>True when a press at <paramref name="point"/> starts an adjustment.</summary>
		public override bool PointInAdjustableArea(Point point)
		{
			return this.Adjustable && (this.SupportsUpDownAdjustmentsFromPoint(point) || this.SupportsLeftRightAdjustmentsFromPoint(point));
		}

		/// <summary>The limits of the adjustment that starts at <paramref name="cursorPos"/>: none by default.</summary>
		public virtual void GetAdjustmentRange(Point cursorPos, out UIElementAdjustmentRangeParams range)
		{
			range = new UIElementAdjustmentRangeParams();
			range.maxDeltaLeft = int.MinValue / 2;
			range.maxDeltaRight = int.MaxValue / 2;
			range.maxDeltaUp = int.MinValue / 2;
			range.maxDeltaDown = int.MaxValue / 2;
		}

		/// <summary>An adjustment started.</summary>
		protected virtual void OnElementAdjustmentStart(bool isUpDownAdjustment, bool initialUpDownAdjustmentPointInBottomBorder, bool isLeftRightAdjustment, bool initialLeftRightAdjustmentPointInRightBorder)
		{
		}

		/// <summary>The horizontal delta changed during the adjustment.</summary>
		protected virtual void OnNewDeltaX(int newDeltaX)
		{
		}

		/// <summary>The vertical delta changed during the adjustment.</summary>
		protected virtual void OnNewDeltaY(int newDeltaY)
		{
		}

		/// <summary>The adjustment was dropped (the capture was lost).</summary>
		public virtual void OnElementAdjustmentAborted()
		{
		}

		/// <summary>The adjustment ended with <paramref name="delta"/>.</summary>
		public virtual void OnElementAdjusted(Point delta)
		{
		}

		/// <summary>Applies the adjustment; the base resizes the element.</summary>
		public virtual void ApplyAdjustment(Point delta)
		{
			Rectangle r = this.Rect;
			this.Rect = new Rectangle(r.X, r.Y, Math.Max(0, r.Width + delta.X), Math.Max(0, r.Height + delta.Y));
		}

		/// <summary>Starts an adjustment for a left press in the adjustable area.</summary>
		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			Point point = new Point(e.X, e.Y);
			if (e.Button == MouseButtons.Left && this.PointInAdjustableArea(point))
			{
				this.upDown = this.SupportsUpDownAdjustmentsFromPoint(point);
				this.adjusting = true;
				this.start = point;
				this.delta = Point.Empty;
				this.initialUpDownAdjustmentPointInBottomBorder = this.upDown && point.Y >= this.Rect.Bottom - AdjustableAreaWidth;
				this.initialLeftRightAdjustmentPointInRightBorder = !this.upDown && point.X >= this.Rect.Right - AdjustableAreaWidth;
				this.GetAdjustmentRange(point, out this.range);
				this.OnElementAdjustmentStart(this.upDown, this.initialUpDownAdjustmentPointInBottomBorder, !this.upDown, this.initialLeftRightAdjustmentPointInRightBorder);
				captureMouseForElement = this;
				return true;
			}
			return base.OnMouseDown(e, adjustableArea, ref captureMouseForElement);
		}

		/// <summary>Follows the mouse within the range.</summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (!this.adjusting)
				return;
			if (this.upDown)
			{
				int dy = Math.Max(this.range.maxDeltaUp, Math.Min(this.range.maxDeltaDown, e.Y - this.start.Y));
				if (dy != this.delta.Y)
				{
					this.delta.Y = dy;
					this.OnNewDeltaY(dy);
				}
			}
			else
			{
				int dx = Math.Max(this.range.maxDeltaLeft, Math.Min(this.range.maxDeltaRight, e.X - this.start.X));
				if (dx != this.delta.X)
				{
					this.delta.X = dx;
					this.OnNewDeltaX(dx);
				}
			}
		}

		/// <summary>Ends the adjustment and applies it.</summary>
		protected override bool OnMouseUp(MouseEventArgs e)
		{
			if (!this.adjusting)
				return base.OnMouseUp(e);
			this.OnMouseMove(e);
			this.adjusting = false;
			Point final = this.delta;
			if (final != Point.Empty)
			{
				this.OnElementAdjusted(final);
				this.ApplyAdjustment(final);
				this.Invalidate();
			}
			return true;
		}

		/// <summary>A lost capture drops the adjustment.</summary>
		protected override void OnCaptureAborted()
		{
			if (this.adjusting)
			{
				this.adjusting = false;
				this.OnElementAdjustmentAborted();
			}
		}

		/// <summary>The resize cursor over the adjustable border.</summary>
		public override Cursor Cursor
		{
			get
			{
				ControlUIElementBase main = this.ControlElement;
				Control control = main == null ? null : main.Control;
				if (control == null || !this.Adjustable)
					return null;
				Point p = control.PointToClient(Control.MousePosition);
				return this.GetAdjustableCursor(p);
			}
		}

		/// <summary>The resize cursor at <paramref name="point"/>: split cursors over the adjustable borders.</summary>
		public virtual Cursor GetAdjustableCursor(Point point)
		{
			if (this.SupportsUpDownAdjustmentsFromPoint(point))
				return Cursors.HSplit;
			if (this.SupportsLeftRightAdjustmentsFromPoint(point))
				return Cursors.VSplit;
			return null;
		}
	}
}
