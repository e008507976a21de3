/*
 * Paints themed tab items and page arrows into magenta-cleared bitmaps, then checks single pixels
 * for the colors each state should produce. DrawParamsFor builds draw params on a bare main
 * element over a new control, so the theme drawing calls can run without a real tab control. The
 * Draw helper returns the bitmap undisposed for the caller's using block. It also passes the
 * drawing call's result out, so each test can check that something was drawn.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabs;
using Xunit;

namespace Tests
{
    public class ThemedItemTests
    {
        // The main element of a bare control, so that draw params can be made for a bitmap.
        internal class BareElement : ControlUIElementBase
        {
            public BareElement(Control control) : base(control, null) { }
        }

        internal static UIElementDrawParams DrawParamsFor(Graphics g, Size size)
        {
            // The rect passed in covers the whole bitmap.
            return new UIElementDrawParams(g, new BareElement(new Control()), new Rectangle(Point.Empty, size));
        }

        private static Bitmap Draw(System.Func<Graphics, bool> draw, Size size, out bool result)
        {
            Bitmap bitmap = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // Magenta is the background, so any pixel the drawing leaves untouched stands out.
                g.Clear(Color.Magenta);
                result = draw(g);
            }
            return bitmap;
        }

        [Fact]
        public void TabItemOnTheLeftIsTurnedSoItsOpenSideFacesThePane()
        {
            bool drawn;
            using (Bitmap bitmap = Draw(g =>
            {
                UIElementDrawParams p = DrawParamsFor(g, new Size(20, 60));
#pragma warning disable 618
                return XPThemes.Tab.DrawTabItem(true, true, false, true, UIElementButtonState.MouseOver, ref p,
                    new Rectangle(0, 0, 20, 60), new Rectangle(0, 0, 20, 60), TabLocation.Left);
#pragma warning restore 618
            }, new Size(20, 60), out drawn))
            {
                Assert.True(drawn);
                // selected wins over mouse over: a white face; the border is on the left, open on the right
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(10, 30).ToArgb());
                // For a 20 wide tab on the left, x 0 is the bordered side and x 19 is the open
                // side that faces the pane.
                Assert.Equal(Color.FromArgb(172, 172, 172).ToArgb(), bitmap.GetPixel(0, 30).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(19, 30).ToArgb());
            }
        }

        [Fact]
        public void TabItemDrawsOnlyInsideTheClipRectangle()
        {
            bool drawn;
            using (Bitmap bitmap = Draw(g =>
            {
                UIElementDrawParams p = DrawParamsFor(g, new Size(60, 20));
                // The item rect is 60 wide but the clip rect is only 30, so the left half gets the
                // hot face and the right half stays magenta.
                return XPThemes.Tab.DrawTabItem(false, false, false, false, UIElementButtonState.MouseOver, ref p,
                    new Rectangle(0, 0, 60, 20), new Rectangle(0, 0, 30, 20));
            }, new Size(60, 20), out drawn))
            {
                Assert.True(drawn);
                Assert.Equal(Color.FromArgb(229, 241, 251).ToArgb(), bitmap.GetPixel(15, 10).ToArgb());
                Assert.Equal(Color.Magenta.ToArgb(), bitmap.GetPixel(45, 10).ToArgb());
            }
        }

        [Fact]
        public void PageArrowShowsPressedOverHotAndDisabledOverPressed()
        {
            bool drawn;
            using (Bitmap pressed = Draw(g =>
            {
                UIElementDrawParams p = DrawParamsFor(g, new Size(16, 16));
                // MouseDownAndOver draws the pressed face, whose corner pixel is white.
                return XPThemes.Page.DrawThemedPageArrow(Orientation.Vertical, true, UIElementButtonState.MouseDownAndOver, ref p,
                    new Rectangle(0, 0, 16, 16), new Rectangle(0, 0, 16, 16));
            }, new Size(16, 16), out drawn))
            {
                Assert.True(drawn);
                Assert.Equal(Color.White.ToArgb(), pressed.GetPixel(1, 1).ToArgb());
                // the up arrow's glyph sits in the middle
                Assert.Equal(Color.FromArgb(96, 96, 96).ToArgb(), pressed.GetPixel(8, 8).ToArgb());
            }
            using (Bitmap disabled = Draw(g =>
            {
                UIElementDrawParams p = DrawParamsFor(g, new Size(16, 16));
                // Adding Inactive to the same state changes the face to a gray of 244, so the
                // disabled look wins over pressed.
                return XPThemes.Page.DrawThemedPageArrow(Orientation.Vertical, true, UIElementButtonState.MouseDownAndOver | UIElementButtonState.Inactive, ref p,
                    new Rectangle(0, 0, 16, 16), new Rectangle(0, 0, 16, 16));
            }, new Size(16, 16), out drawn))
            {
                Assert.Equal(Color.FromArgb(244, 244, 244).ToArgb(), disabled.GetPixel(1, 1).ToArgb());
            }
        }
    }
}
