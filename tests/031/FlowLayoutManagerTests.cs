/*
 * Checks the flow layout manager on a panel's client area. Three 80-pixel buttons flow left to
 * right and wrap when a line is full. Their positions then follow changes to alignment, wrapping
 * and orientation.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Layout;
using Infragistics.Win.Misc;
using Xunit;

namespace Tests
{
    public class FlowLayoutManagerTests
    {
        [Fact]
        public void ControlsFlowInLinesThatWrapAndAlign()
        {
            using (UltraPanel panel = new UltraPanel { Size = new Size(200, 100) })
            using (UltraFlowLayoutManager flow = new UltraFlowLayoutManager())
            {
                flow.ContainerControl = panel.ClientArea;
                for (int i = 0; i < 3; i++)
                    panel.ClientArea.Controls.Add(new Button { Size = new Size(80, 20) });
                Control[] c = new Control[] { panel.ClientArea.Controls[0], panel.ClientArea.Controls[1], panel.ClientArea.Controls[2] };
                Assert.Equal(new Point(0, 0), c[0].Location);
                // The second button starts at 85, which is 80 plus a 5-pixel gap. A third button
                // at 170 would end at 250, past the 200 width, so it wraps to y 25.
                Assert.Equal(new Point(85, 0), c[1].Location);
                Assert.Equal(new Point(0, 25), c[2].Location);

                flow.HorizontalAlignment = DefaultableFlowLayoutAlignment.Center;
                // Centred alone on its line, the 80-wide button sits at (200 - 80) / 2 = 60.
                Assert.Equal(new Point(60, 25), c[2].Location);

                flow.WrapItems = false;
                flow.Orientation = Orientation.Vertical;
                flow.VerticalAlignment = DefaultableFlowLayoutAlignment.Top;
                // Stacked vertically from the top without wrapping, the third button lands at 2 ×
                // (20 + 5) = 50.
                Assert.Equal(new Point(0, 50), c[2].Location);
            }
        }
    }
}
