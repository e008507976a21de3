/*
 * Runs the selection strategies against a row of ten items that records what each strategy asks of
 * it. Items are selected singly or as a range from the pivot, and drag calls are logged as
 * strings. The Mouse helper sends a left-button message at x, with y fixed at 5, to the item under
 * that x, so each 10 pixel span maps to one item index. Extended selection is expected to select
 * dragged ranges and to extend from the pivot with shift. Single selection keeps one item, None
 * refuses keyboard selection, and auto-drag starts a drag of an already selected item once the
 * mouse has moved far enough.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Xunit;

namespace Tests
{
    public class SelectionStrategyTests
    {
        private class Item : ISelectableItem
        {
            public int Index; public bool Selected;
            public bool IsSelected { get { return this.Selected; } }
            public bool IsSelectable { get { return true; } }
            public bool IsDraggable { get { return true; } }
            public bool IsTabStop { get { return true; } }
        }

        // A row of ten items, each 10 pixels wide.
        private class Row : ISelectionManager
        {
            public Item[] Items = Enumerable.Range(0, 10).Select(i => new Item { Index = i }).ToArray();
            public Item Pivot;
            public List<string> Drags = new List<string>();
            public int[] Selected { get { return this.Items.Where(i => i.Selected).Select(i => i.Index).ToArray(); } }
            /// <summary>
            /// Integer division maps x to an index: x 25 gives item 2 and x 55 gives item 5; an x
            /// of 100 or more is past the last item.
            /// </summary>
            public Item At(int x) { return this.Items[x / 10]; }
            public Control GetControl() { return null; }
            public ISelectionStrategy GetSelectionStrategy(ISelectableItem item) { return null; }
            /// <summary>
            /// The row has one pivot, returned whatever item is asked about.
            /// </summary>
            public ISelectableItem GetPivotItem(ISelectableItem item) { return this.Pivot; }
            public void SetPivotItem(ISelectableItem item, bool isRangeSelect) { this.Pivot = (Item)item; }
            public ISelectableItem ItemNearestPoint(Point point, ISelectableItem lastItem) { return this.At(point.X); }
            public void TranslateItem(ref ISelectableItem item) { }
            public bool ActivateItem(ISelectableItem item) { return true; }
            /// <summary>
            /// With clear set, every item is cleared first, so the row is left with exactly this
            /// one selected.
            /// </summary>
            public bool SelectItem(ISelectableItem item, bool clear) { if (clear) foreach (Item i in this.Items) i.Selected = false; ((Item)item).Selected = true; return true; }
            public bool SelectRange(ISelectableItem item, bool clear)
            {
                int a = this.Pivot.Index, b = ((Item)item).Index;
                // Selects every index between the pivot and the item, inclusive and in either
                // order, and without clear keeps earlier selections; a pivot must already be set.
                // For example, pivot 7 and item 9 select 7, 8 and 9.
                foreach (Item i in this.Items) i.Selected = (i.Index >= System.Math.Min(a, b) && i.Index <= System.Math.Max(a, b)) || (!clear && i.Selected);
                return true;
            }
            public bool UnselectItem(ISelectableItem item, bool clear) { ((Item)item).Selected = false; return true; }
            public bool UnselectRange(ISelectableItem item, bool clear) { return true; }
            public bool IsItemSelectableWithCurrentSelection(ISelectableItem item) { return true; }
            public bool IsMaxSelectedItemsExceeded(ISelectableItem item) { return false; }
            public void SetInitialSelection(ISelectableItem item) { }
            public void ClearInitialSelection() { }
            public void EnterSnakingMode(ISelectableItem item) { }
            /// <summary>
            /// The log entries let the test check the exact order and arguments of the drag calls.
            /// </summary>
            public bool OnDragStart(ISelectableItem item, Point p) { this.Drags.Add("start " + ((Item)item).Index); return true; }
            public void OnDragMove(ref MouseMessageInfo m) { this.Drags.Add("move " + m.X); }
            public void OnDragEnd(bool cancelled) { this.Drags.Add("end"); }
            public void OnMouseUp(ref MouseMessageInfo m) { }
            public bool DoesDragNeedScrollHorizontal(Point p, ref int t) { return false; }
            public bool DoesDragNeedScrollVertical(Point p, ref int t) { return false; }
            public void DoDragScrollHorizontal(int t) { }
            public void DoDragScrollVertical(int t) { }
        }

        private static void Mouse(ISelectionStrategy s, Row row, MouseMessageType type, int x)
        {
            MouseMessageInfo m = new MouseMessageInfo(MouseButtons.Left, type, x, 5);
            s.OnMouseMessage(row.At(x), ref m);
        }

        [Fact]
        public void ExtendedSelectsTheRangeDraggedOverAndShiftExtendsFromThePivot()
        {
            Row row = new Row();
            ISelectionStrategy s = new SelectionStrategyExtended(row);
            // Pressing at 25 picks item 2 as the pivot, and moving to 55 extends the selection to
            // item 5, which gives 2 through 5.
            Mouse(s, row, MouseMessageType.Down, 25);
            Mouse(s, row, MouseMessageType.Move, 55);
            Mouse(s, row, MouseMessageType.Up, 55);
            Assert.Equal(new[] { 2, 3, 4, 5 }, row.Selected);

            // Without shift, item 7 is selected and becomes the pivot; with shift, item 9 extends
            // from it, and the earlier mouse range is cleared.
            s.ProcessKeyBoardItem(row.Items[7], false, false);
            s.ProcessKeyBoardItem(row.Items[9], true, false);
            Assert.Equal(new[] { 7, 8, 9 }, row.Selected);

            // a single strategy keeps one item while the mouse moves
            ISelectionStrategy single = new SelectionStrategySingle(row);
            // Pressing on item 0 and then moving to item 3 leaves only item 3 selected, so the
            // single strategy follows the mouse.
            Mouse(single, row, MouseMessageType.Down, 5);
            Mouse(single, row, MouseMessageType.Move, 35);
            Assert.Equal(new[] { 3 }, row.Selected);
            // The None strategy returns false for keyboard selection.
            Assert.False(new SelectionStrategyNone(row).ProcessKeyBoardItem(row.Items[1], false, false));
        }

        [Fact]
        public void AutoDragDragsASelectedItemOnceTheMouseLeavesTheDragBox()
        {
            Row row = new Row();
            // Item 4 starts selected, so pressing on it begins a possible drag instead of a new
            // selection.
            row.Items[4].Selected = true;
            ISelectionStrategy s = new SelectionStrategyExtendedAutoDrag(row);
            Mouse(s, row, MouseMessageType.Down, 45);
            // Moving from 45 to 46 stays inside the drag box, so no drag starts.
            Mouse(s, row, MouseMessageType.Move, 46);
            Assert.Empty(row.Drags);
            // Moving to 75 leaves the box and starts the drag on item 4 without logging a move for
            // that message, so the first logged move is at 85.
            Mouse(s, row, MouseMessageType.Move, 75);
            Mouse(s, row, MouseMessageType.Move, 85);
            Mouse(s, row, MouseMessageType.Up, 85);
            Assert.Equal(new[] { "start 4", "move 85", "end" }, row.Drags);
            // The drag leaves the selection as it was, with only item 4 selected.
            Assert.Equal(new[] { 4 }, row.Selected);
        }
    }
}
