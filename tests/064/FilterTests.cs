/*
 * Checks that a draw filter and a creation filter installed on a color palette both take effect in
 * one render. The draw filter fills the main element's background green in place of the white back
 * color, and the custom color well still draws red on top of it. A text element added after the
 * children are built becomes the element found at its point. A custom color is inserted and the
 * palette is sized to its preferred size before drawing, so the well exists and has a rect to
 * sample.
 */
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraColorPalette;
using Infragistics.Win.UltraColorPalette.UIElements;
using Xunit;

namespace Tests
{
    public class FilterTests
    {
        /// <summary>
        /// Filters only the main element, and only its back color phase, so every child element
        /// draws normally.
        /// </summary>
        private class GreenBack : IUIElementDrawFilter
        {
            public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
            {
                return drawParams.Element is ControlUIElementBase ? DrawPhase.BeforeDrawBackColor : DrawPhase.None;
            }
            public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
            {
                // Returning true tells the palette this phase has been handled, which is why the
                // pixel at (3,3) is green rather than the white BackColor set in the test.
                drawParams.Graphics.FillRectangle(Brushes.Green, drawParams.Element.Rect);
                return true;
            }
        }

        private class AddText : IUIElementCreationFilter
        {
            public bool BeforeCreateChildElements(UIElement parent) { return false; }
            /// <summary>
            /// Runs after the main element has built its children, so the added text is appended
            /// after them.
            /// </summary>
            public void AfterCreateChildElements(UIElement parent)
            {
                // The rect 60,0,20,20 contains the point (70,10) that the test queries at the end.
                if (parent is ControlUIElementBase)
                    parent.ChildElements.Add(new TextUIElement(parent, "x") { Rect = new Rectangle(60, 0, 20, 20) });
            }
        }

        [Fact]
        public void DrawFilterTakesOverAPhaseAndCreationFilterAddsAChild()
        {
            using (UltraColorPalette palette = new UltraColorPalette { BackColor = Color.White })
            {
                palette.PaletteInfo.InsertCustomColor(0, Color.Red);
                palette.Size = palette.PreferredSize;
                palette.DrawFilter = new GreenBack();
                palette.CreationFilter = new AddText();
                using (Bitmap bitmap = palette.UIElement.DrawToBitmap())
                {
                    Assert.Equal(Color.Green.ToArgb(), bitmap.GetPixel(3, 3).ToArgb());
                    // The well is found through its custom palette parent, and sampling 4 pixels
                    // inside its top-left corner keeps the sample within the well.
                    Rectangle well = palette.UIElement.GetDescendant(typeof(CustomPaletteUIElement)).GetDescendant(typeof(ColorWellUIElement)).Rect;
                    Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(well.X + 4, well.Y + 4).ToArgb());
                }
                Assert.IsType<TextUIElement>(palette.UIElement.ElementFromPoint(new Point(70, 10)));
            }
        }
    }
}
