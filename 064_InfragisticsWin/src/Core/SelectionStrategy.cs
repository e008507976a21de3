using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>The kind of mouse message a selection strategy handles.</summary>
	public enum MouseMessageType { Down, Up, Move, DoubleClick }

	/// <summary>A mouse message: the button, the kind, and the point in client coordinates.</summary>
	public struct MouseMessageInfo
	{
		public MouseButtons Button;
		public MouseMessageType Type;
		public int X;
		public int Y;

		/// <summary>A message that a touch gesture (<paramref name="fromGesture"/>) or the mouse sent.</summary>
		public MouseMessageInfo(MouseButtons button, MouseMessageType type, int x, int y, bool fromGesture)
			: this(button, type, x, y)
		{
		}

		public MouseMessageInfo(MouseButtons button, MouseMessageType type, int x, int y)
		{
			this.Button = button;
			this.Type = type;
			this.X = x;
			this.Y = y;
		}

		public Point Location
		{
			get { return new Point(this.X, this.Y); }
		}
	}

	/// <summary>What a control does for its selection strategies: it selects, finds and drags its items.</summary>
	public interface ISelectionManager
	{
		Control GetControl();
		ISelectionStrategy GetSelectionStrategy(ISelectableItem item);
		ISelectableItem GetPivotItem(ISelectableItem item);
		void SetPivotItem(ISelectableItem item, bool isRangeSelect);
		ISelectableItem ItemNearestPoint(Point point, ISelectableItem lastItem);
		void TranslateItem(ref ISelectableItem item);
		bool ActivateItem(ISelectableItem item);
		bool SelectItem(ISelectableItem item, bool clearExistingSelection);
		bool SelectRange(ISelectableItem item, bool clearExistingSelection);
		bool UnselectItem(ISelectableItem item, bool clearExistingSelection);
		bool UnselectRange(ISelectableItem item, bool clearExistingSelection);
		bool IsItemSelectableWithCurrentSelection(ISelectableItem item);
		bool IsMaxSelectedItemsExceeded(ISelectableItem item);
		void SetInitialSelection(ISelectableItem item);
		void ClearInitialSelection();
		void EnterSnakingMode(ISelectableItem item);
		bool OnDragStart(ISelectableItem item, Point mousePosition);
		void OnDragMove(ref MouseMessageInfo msginfo);
		void OnDragEnd(bool cancelled);
		void OnMouseUp(ref MouseMessageInfo msginfo);
		bool DoesDragNeedScrollHorizontal(Point mouseLocation, ref int timerInterval);
		bool DoesDragNeedScrollVertical(Point mouseLocation, ref int timerInterval);
		void DoDragScrollHorizontal(int timerInterval);
		void DoDragScrollVertical(int timerInterval);
	}

	/// <summary>Turns mouse and keyboard input on items into selection changes.</summary>
	public interface ISelectionStrategy
	{
		bool OnMouseMessage(ISelectableItem item, ref MouseMessageInfo msgInfo);
		bool ProcessKeyBoardItem(ISelectableItem item, bool shift, bool control);
		bool ProcessKeyBoardItem(ISelectableItem item, bool shift, bool control, bool startNewSelection);
		bool IsMultiSelect { get; }
		bool IsDragging { get; }
	}

	/// <summary>
	/// The common selection behaviour. A press selects the item (Ctrl toggles it and Shift selects the
	/// range from the pivot, where the strategy allows several items); moving with the button down
	/// selects the range to the item under the mouse, or drags the selection when the press was on a
	/// selected draggable item and the strategy drags; the release ends it.
	/// </summary>
	public abstract partial class SelectionStrategyBase : ISelectionStrategy
	{
		private readonly ISelectionManager manager;
		private readonly bool supportsSnaking;
		private ISelectableItem lastItem;
		private bool selecting;
		private bool dragPending;
		private bool dragging;
		private Point downPoint;

		protected SelectionStrategyBase(ISelectionManager manager)
			: this(manager, false)
		{
		}

		protected SelectionStrategyBase(ISelectionManager manager, bool supportsSnaking)
		{
			if (manager == null)
				throw new ArgumentNullException("manager");
			this.manager = manager;
			this.supportsSnaking = supportsSnaking;
		}

		/// <summary>The manager the strategy works for.</summary>
		protected ISelectionManager SelectionManager { get { return this.manager; } }

		/// <summary>True when more than one item may be selected.</summary>
		public abstract bool IsMultiSelect { get; }

		/// <summary>True when a press on a selected draggable item starts a drag.</summary>
		protected virtual bool AutoDrag { get { return false; } }

		/// <summary>True when Ctrl toggles an item without touching the rest.</summary>
		protected virtual bool AllowsDiscontiguous { get { return this.IsMultiSelect; } }

		/// <summary>True when the release sets the pivot to the last item reached.</summary>
		protected virtual bool SetPivotItemOnMouseUp { get { return true; } }

		/// <summary>True when the release after a drag also reaches the manager's OnMouseUp.</summary>
		protected virtual bool CallMouseUpAfterDragEnd { get { return true; } }

		/// <summary>True while a drag runs.</summary>
		public bool IsDragging { get { return this.dragging; } }

		public virtual bool OnMouseMessage(ISelectableItem item, ref MouseMessageInfo msgInfo)
		{
			switch (msgInfo.Type)
			{
				case MouseMessageType.Down:
					return msgInfo.Button == MouseButtons.Left && this.OnMouseDown(item, msgInfo);
				case MouseMessageType.Move:
					return this.OnMouseMove(ref msgInfo);
				case MouseMessageType.Up:
					return this.OnMouseUp(ref msgInfo);
			}
			return false;
		}

		private bool OnMouseDown(ISelectableItem item, MouseMessageInfo msgInfo)
		{
			if (item == null || !item.IsSelectable)
				return false;
			this.manager.TranslateItem(ref item);
			Keys modifiers = Control.ModifierKeys;
			bool shift = this.IsMultiSelect && (modifiers & Keys.Shift) != 0;
			bool ctrl = this.AllowsDiscontiguous && (modifiers & Keys.Control) != 0;
			this.lastItem = item;
			this.downPoint = msgInfo.Location;

			if (this.AutoDrag && item.IsSelected && item.IsDraggable && !shift && !ctrl)
			{
				this.dragPending = true;
				return true;
			}

			if (shift)
			{
				this.manager.SelectRange(item, !ctrl);
			}
			else if (ctrl)
			{
				if (item.IsSelected)
					this.manager.UnselectItem(item, false);
				else if (this.manager.IsItemSelectableWithCurrentSelection(item) && !this.manager.IsMaxSelectedItemsExceeded(item))
					this.manager.SelectItem(item, false);
				this.manager.SetPivotItem(item, false);
			}
			else
			{
				this.manager.SelectItem(item, true);
				this.manager.SetPivotItem(item, false);
				this.manager.SetInitialSelection(item);
			}
			this.manager.ActivateItem(item);
			this.selecting = true;
			if (this.supportsSnaking)
				this.manager.EnterSnakingMode(item);
			return true;
		}

		private bool OnMouseMove(ref MouseMessageInfo msgInfo)
		{
			if (this.dragPending)
			{
				Size drag = SystemInformation.DragSize;
				if (Math.Abs(msgInfo.X - this.downPoint.X) > drag.Width / 2 || Math.Abs(msgInfo.Y - this.downPoint.Y) > drag.Height / 2)
				{
					this.dragPending = false;
					this.dragging = this.manager.OnDragStart(this.lastItem, this.downPoint);
				}
				return true;
			}
			if (this.dragging)
			{
				this.manager.OnDragMove(ref msgInfo);
				return true;
			}
			if (!this.selecting)
				return false;

			int interval = 0;
			if (this.manager.DoesDragNeedScrollVertical(msgInfo.Location, ref interval))
				this.manager.DoDragScrollVertical(interval);
			if (this.manager.DoesDragNeedScrollHorizontal(msgInfo.Location, ref interval))
				this.manager.DoDragScrollHorizontal(interval);

			ISelectableItem item = this.manager.ItemNearestPoint(msgInfo.Location, this.lastItem);
			if (item == null)
				return true;
			this.manager.TranslateItem(ref item);
			if (item != this.lastItem && item.IsSelectable)
			{
				this.lastItem = item;
				if (this.IsMultiSelect)
					this.manager.SelectRange(item, true);
				else
				{
					this.manager.SelectItem(item, true);
					this.manager.SetPivotItem(item, false);
				}
				this.manager.ActivateItem(item);
			}
			return true;
		}

		private bool OnMouseUp(ref MouseMessageInfo msgInfo)
		{
			if (this.dragging)
			{
				this.dragging = false;
				this.manager.OnDragEnd(false);
				if (this.CallMouseUpAfterDragEnd)
					this.manager.OnMouseUp(ref msgInfo);
				return true;
			}
			if (this.dragPending)
			{
				// pressed and released on a selected item without moving: it becomes the selection
				this.dragPending = false;
				this.manager.SelectItem(this.lastItem, true);
				this.manager.SetPivotItem(this.lastItem, false);
				this.manager.ActivateItem(this.lastItem);
			}
			bool wasSelecting = this.selecting;
			this.selecting = false;
			this.manager.OnMouseUp(ref msgInfo);
			if (wasSelecting && this.SetPivotItemOnMouseUp && this.lastItem != null)
				this.manager.SetPivotItem(this.lastItem, false);
			this.manager.ClearInitialSelection();
			return wasSelecting;
		}

		public bool ProcessKeyBoardItem(ISelectableItem item, bool shift, bool control)
		{
			return this.ProcessKeyBoardItem(item, shift, control, true);
		}

		/// <summary>
		/// Moves to <paramref name="item"/> from the keyboard: Shift selects the range from the pivot,
		/// Ctrl (where several items may be selected) only activates it, else it becomes the selection.
		/// </summary>
		public virtual bool ProcessKeyBoardItem(ISelectableItem item, bool shift, bool control, bool startNewSelection)
		{
			if (item == null || !item.IsSelectable)
				return false;
			this.manager.TranslateItem(ref item);
			if (shift && this.IsMultiSelect)
				this.manager.SelectRange(item, !(control && this.AllowsDiscontiguous) || startNewSelection);
			else if (control && this.AllowsDiscontiguous)
				return this.manager.ActivateItem(item);
			else
			{
				this.manager.SelectItem(item, startNewSelection);
				this.manager.SetPivotItem(item, false);
			}
			return this.manager.ActivateItem(item);
		}
	}

	/// <summary>Selects nothing.</summary>
	public partial class SelectionStrategyNone : SelectionStrategyBase
	{
		public SelectionStrategyNone(ISelectionManager manager) : base(manager) { }
		public override bool IsMultiSelect { get { return false; } }
		public override bool OnMouseMessage(ISelectableItem item, ref MouseMessageInfo msgInfo) { return false; }
		public override bool ProcessKeyBoardItem(ISelectableItem item, bool shift, bool control, bool startNewSelection) { return false; }
	}

	/// <summary>One item at a time.</summary>
	public partial class SelectionStrategySingle : SelectionStrategyBase
	{
		public SelectionStrategySingle(ISelectionManager manager) : base(manager) { }
		public override bool IsMultiSelect { get { return false; } }
	}

	/// <summary>One item at a time; a press on the selected item drags it.</summary>
	public partial class SelectionStrategySingleAutoDrag : SelectionStrategySingle
	{
		public SelectionStrategySingleAutoDrag(ISelectionManager manager) : base(manager) { }
		protected override bool AutoDrag { get { return true; } }
	}

	/// <summary>One range of items: Shift and dragging extend it from the pivot; Ctrl adds nothing apart.</summary>
	public partial class SelectionStrategyContiguous : SelectionStrategyBase
	{
		public SelectionStrategyContiguous(ISelectionManager manager) : base(manager) { }
		public override bool IsMultiSelect { get { return true; } }
		protected override bool AllowsDiscontiguous { get { return false; } }
	}

	/// <summary>Any items: Ctrl toggles one, Shift and dragging select ranges.</summary>
	public partial class SelectionStrategyExtended : SelectionStrategyBase
	{
		public SelectionStrategyExtended(ISelectionManager manager) : base(manager) { }
		public SelectionStrategyExtended(ISelectionManager manager, bool supportsSnaking) : base(manager, supportsSnaking) { }
		public override bool IsMultiSelect { get { return true; } }
	}

	/// <summary>Any items; a press on a selected draggable item drags the selection.</summary>
	public partial class SelectionStrategyExtendedAutoDrag : SelectionStrategyExtended
	{
		public SelectionStrategyExtendedAutoDrag(ISelectionManager manager) : base(manager) { }
		public SelectionStrategyExtendedAutoDrag(ISelectionManager manager, bool supportsSnaking) : base(manager, supportsSnaking) { }
		protected override bool AutoDrag { get { return true; } }
	}
}
