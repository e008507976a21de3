/*
 * Builds a small element tree on a bare control: a red box, a blue box overlapping it, and a text
 * element inside the blue box. The tests check drawing order, hit testing, ancestor lookup, moving
 * a parent together with its children, and the disabled text color. Main rebuilds its children in
 * PositionChildElements, which runs on drawing and on VerifyChildElements.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Xunit;

namespace Tests
{
    public class UIElementTreeTests
    {
        private class Box : UIElement
        {
            private readonly Color color;
            public Box(UIElement parent, Color color, Rectangle rect) : base(parent) { this.color = color; this.Rect = rect; }
            /// <summary>
            /// The box merges its own back color before calling the base; Merge clears BackColor
            /// from the request, so the fixed color wins over the control's back color.
            /// </summary>
            protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
            {
                AppearanceData own = new AppearanceData { BackColor = this.color };
                AppearanceData.Merge(ref appearance, ref own, ref requestedProps);
                base.InitAppearance(ref appearance, ref requestedProps);
            }
        }

        private class Main : ControlUIElementBase
        {
            public Box Under, Over;
            public TextUIElement Text;
            public Main(Control control) : base(control, null) { }
            protected override void PositionChildElements()
            {
                // Clearing first keeps repeated layout passes from stacking duplicate boxes.
                this.ChildElements.Clear();
                this.Under = new Box(this, Color.Red, new Rectangle(0, 0, 40, 40));
                this.Over = new Box(this, Color.Blue, new Rectangle(20, 20, 40, 40));
                // The text fills the whole blue box, so any point in the blue box hits the text.
                this.Text = new TextUIElement(this.Over, "W") { Rect = new Rectangle(20, 20, 40, 40) };
                this.Over.ChildElements.Add(this.Text);
                // In this order Under draws first and Over draws on top, so the overlap at (30,30)
                // shows blue.
                this.ChildElements.Add(this.Under);
                this.ChildElements.Add(this.Over);
            }
        }

        [Fact]
        public void TheLaterChildDrawsOverAndTakesThePointAndAMoveCarriesItsChildren()
        {
            using (Control control = new Control { Size = new Size(80, 80), BackColor = Color.White, ForeColor = Color.Black })
            {
                Main main = new Main(control);
                using (Bitmap bitmap = main.DrawToBitmap())
                {
                    Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(10, 10).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(30, 30).ToArgb());
                    // The point (70,70) is outside both boxes, so the control's white back color
                    // shows there.
                    Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(70, 70).ToArgb());
                }
                // the deepest, last element under the point: the text inside the blue box
                Assert.Same(main.Text, main.ElementFromPoint(new Point(30, 30)));
                Assert.Same(main.Under, main.ElementFromPoint(new Point(10, 10)));
                Assert.Same(main.Over, main.Text.GetAncestor(typeof(Box)));

                // Moving Over by 10 each way moves its child by the same amount, taking the text
                // from (20,20) to (30,30).
                main.Over.Rect = new Rectangle(30, 30, 40, 40);
                Assert.Equal(new Rectangle(30, 30, 40, 40), main.Text.Rect);
            }
        }

        [Fact]
        public void TextOfADisabledControlDrawsInTheDisabledColor()
        {
            using (Control control = new Control { Size = new Size(80, 80), BackColor = Color.White, ForeColor = Color.Black, Enabled = false })
            {
                Main main = new Main(control);
                // Builds the children so that Text exists before its text is set.
                main.VerifyChildElements();
                main.Text.Text = new string('W', 1);
                using (Bitmap bitmap = main.DrawToBitmap())
                {
                    bool sawDisabled = false, sawBlack = false;
                    // Scans the blue box's area, 20 to 59 on each axis, and requires at least one
                    // GrayText pixel and no black one, so the disabled color has replaced the
                    // black fore color.
                    for (int x = 20; x < 60; x++)
                        for (int y = 20; y < 60; y++)
                        {
                            Color c = bitmap.GetPixel(x, y);
                            sawBlack |= c.ToArgb() == Color.Black.ToArgb();
                            sawDisabled |= c.ToArgb() == SystemColors.GrayText.ToArgb();
                        }
                    Assert.True(sawDisabled);
                    Assert.False(sawBlack);
                }
            }
        }
    }
}
