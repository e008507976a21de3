/*
 * Checks that an element resized by dragging its right edge stays within the range it reports. The
 * host creates one 50 by 30 column at the left exactly once. Mouse presses decide whether a drag
 * starts, and on release the column receives the clamped delta and its width changes by it.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Xunit;

namespace Tests
{
    public class AdjustableUIElementTests
    {
        private class Column : AdjustableUIElement
        {
            public Point Adjusted;
            public Column(UIElement parent) : base(parent, true, false) { }
            public override void GetAdjustmentRange(Point cursorPos, out UIElementAdjustmentRangeParams range)
            {
                // Drags are clamped to this range, so the column can grow by at most 20 pixels to
                // the right.
                range = new UIElementAdjustmentRangeParams { maxDeltaLeft = -40, maxDeltaRight = 20 };
            }
            public override void OnElementAdjusted(Point delta) { this.Adjusted = delta; }
        }

        private class Host : ControlUIElementBase
        {
            public Column Column;
            public Host(Control control) : base(control, null) { }
            protected override void PositionChildElements()
            {
                // The column is built only once, so the width set by a drag survives later layout
                // passes.
                if (this.Column == null)
                {
                    this.Column = new Column(this) { Rect = new Rectangle(0, 0, 50, 30) };
                    this.ChildElements.Add(this.Column);
                }
            }
        }

        [Fact]
        public void DraggingTheRightBorderResizesWithinTheRange()
        {
            using (Control control = new Control { Size = new Size(200, 30) })
            {
                Host host = new Host(control) { Rect = new Rectangle(0, 0, 200, 30) };
                // a press away from the border starts nothing
                Assert.False(host.ProcessMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 20, 10, 0)));
                host.ProcessMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 20, 10, 0));

                // x 49 is the last pixel of the 50 wide column, on its right border.
                Assert.True(host.ProcessMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 49, 10, 0)));
                // Moving to x 90 asks for 41 pixels, which the range clamps to 20, so the delta is
                // (20, 0) and the width becomes 50 + 20 = 70.
                host.ProcessMouseMove(new MouseEventArgs(MouseButtons.Left, 0, 90, 10, 0));
                host.ProcessMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 90, 10, 0));
                Assert.Equal(new Point(20, 0), host.Column.Adjusted);
                Assert.Equal(70, host.Column.Rect.Width);
            }
        }
    }
}
