/*
 * Checks how a spin editor button's up and down arrows are painted and how their borders react to
 * the mouse. A small host element fills a 20 by 40 control with one spin button element. The test
 * sets colors on the button's appearances, renders the host to a bitmap, and samples pixels in the
 * top arrow at y 3 and the bottom arrow at y 36. Mouse events sent to the host move the button
 * through hot-tracked, pressed and released states, and ElementFromPoint fetches the arrow element
 * so its border style can be read.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace Tests
{
    public class SpinButtonTests
    {
        // A bare control whose main element holds one spin button over its whole client area.
        private class SpinHost : ControlUIElementBase
        {
            public readonly SpinEditorButton Button = new SpinEditorButton();
            public SpinHost(Control control) : base(control, null) { }
            protected override void PositionChildElements()
            {
                // The children are cleared before rebuilding so repeated positioning passes never
                // stack a second spin element, and its rect is taken from the host's each time.
                this.ChildElements.Clear();
                EditorButtonSpinButtonUIElement spin = new EditorButtonSpinButtonUIElement(this, this.Button);
                spin.Rect = this.Rect;
                this.ChildElements.Add(spin);
            }
        }

        [Fact]
        public void ArrowsTakeTheButtonsAppearanceAndItsHotTrackLookUnderTheMouse()
        {
            using (Control control = new Control { Size = new Size(20, 40) })
            {
                SpinHost host = new SpinHost(control);
                host.Button.Appearance.BackColor = Color.Green;
                host.Button.HotTrackAppearance.BackColor = Color.Orange;

                using (Bitmap bitmap = host.DrawToBitmap())
                {
                    // a raised edge around a face of the button's back color
                    Assert.Equal(SystemColors.ControlLightLight.ToArgb(), bitmap.GetPixel(0, 5).ToArgb());
                    Assert.Equal(Color.Green.ToArgb(), bitmap.GetPixel(3, 3).ToArgb());
                    Assert.Equal(Color.Green.ToArgb(), bitmap.GetPixel(3, 36).ToArgb());
                }

                // the mouse over the down arrow lights it alone
                host.ProcessMouseMove(new MouseEventArgs(MouseButtons.None, 0, 10, 30, 0));
                using (Bitmap bitmap = host.DrawToBitmap())
                {
                    Assert.Equal(Color.Green.ToArgb(), bitmap.GetPixel(3, 3).ToArgb());
                    Assert.Equal(Color.Orange.ToArgb(), bitmap.GetPixel(3, 36).ToArgb());
                }

                // pressed, it takes the pressed look over the hot one and sinks its edge
                host.Button.PressedAppearance.BackColor = Color.Red;
                // The point (10, 30) lies in the lower half of the 40 pixel high control, inside
                // the down arrow, where the earlier mouse move also went.
                host.ProcessMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 10, 30, 0));
                using (Bitmap bitmap = host.DrawToBitmap())
                    Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(3, 36).ToArgb());
                Assert.Equal(UIElementBorderStyle.Inset, ((EditorButtonSpinScrollButtonUIElement)host.ElementFromPoint(new Point(10, 30))).BorderStyle);
                host.ProcessMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 10, 30, 0));

                // After the release the same point still finds the down arrow, now with its raised
                // border back.
                EditorButtonSpinScrollButtonUIElement down = (EditorButtonSpinScrollButtonUIElement)host.ElementFromPoint(new Point(10, 30));
                Assert.Equal(ScrollButton.Down, down.ScrollButtonType);
                Assert.Equal(UIElementBorderStyle.Raised, down.BorderStyle);
            }
        }
    }
}
