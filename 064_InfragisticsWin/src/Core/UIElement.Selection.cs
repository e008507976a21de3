using System;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
	// The mouse's way to a control's selection strategies (the views of 058 are their own
	// ISelectionManager): a press that no element takes goes to the strategy of the selectable item of
	// the element under it, or of its nearest ancestor that has one; the moves and the release go to
	// the same strategy until the release.
	public abstract partial class UIElement
	{
		/// <summary>Passes the press to the selection strategy of the nearest selectable item; true when it took it.</summary>
		internal bool SelectOnMouseDown(MouseEventArgs e)
		{
			// the manager is the control the main element belongs to (a drop down's is its owner's)
			ControlUIElementBase controlElement = this.ControlElement;
			ISelectionManager manager = controlElement == null ? null : controlElement.UltraControl as ISelectionManager ?? this.Control as ISelectionManager;
			if (controlElement == null || manager == null)
				return false;

			for (UIElement element = this; element != null; element = element.parentElement)
			{
				ISelectableItem item = element.SelectableItem;
				if (item == null)
					continue;

				ISelectionStrategy strategy = manager.GetSelectionStrategy(item);
				MouseMessageInfo msgInfo = new MouseMessageInfo(e.Button, MouseMessageType.Down, e.X, e.Y);
				if (strategy == null || !strategy.OnMouseMessage(item, ref msgInfo))
					return false;

				controlElement.selectionStrategy = strategy;
				controlElement.selectionItem = item;
				return true;
			}
			return false;
		}
	}

	public abstract partial class ControlUIElementBase
	{
		internal ISelectionStrategy selectionStrategy;
		internal ISelectableItem selectionItem;

		/// <summary>Passes a move or the release to the strategy that took the press; the release ends it.</summary>
		private void PassToSelectionStrategy(MouseEventArgs e, MouseMessageType type)
		{
			ISelectionStrategy strategy = this.selectionStrategy;
			if (strategy == null)
				return;
			if (type == MouseMessageType.Up)
				this.selectionStrategy = null;

			MouseMessageInfo msgInfo = new MouseMessageInfo(e.Button, type, e.X, e.Y);
			strategy.OnMouseMessage(this.selectionItem, ref msgInfo);
		}
	}
}
