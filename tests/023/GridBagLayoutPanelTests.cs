/*
 * Checks that the grid-bag panel sizes its children from their constraints. The unweighted column
 * keeps the preferred width of its child, and the weighted column and row take the rest of the
 * space. When the panel shrinks, only the weighted cells lose space.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Layout;
using Infragistics.Win.Misc;
using Xunit;

namespace Tests
{
    public class GridBagLayoutPanelTests
    {
        [Fact]
        public void ChildrenTakeTheirCellsAndTheWeightedColumnAndRowTakeTheRest()
        {
            using (UltraGridBagLayoutPanel panel = new UltraGridBagLayoutPanel { Size = new Size(200, 100) })
            {
                Button a = new Button { Size = new Size(50, 20) }, b = new Button { Size = new Size(40, 20) }, c = new Button { Size = new Size(30, 30) };
                panel.Controls.AddRange(new Control[] { a, b, c });
                // Column 0 has horizontal weight 1 and column 1 has weight 0. Column 1 therefore
                // stays at b's 40 pixels and column 0 gets the rest, while c spans both columns in
                // the weighted row.
                panel.SetGridBagConstraint(a, new GridBagConstraint(0, 0, 1, 1, 1f, 0f, FillType.Horizontal));
                panel.SetGridBagConstraint(b, new GridBagConstraint(1, 0, 1, 1, 0f, 0f, FillType.None));
                panel.SetGridBagConstraint(c, new GridBagConstraint(0, 1, 2, 1, 0f, 1f, FillType.Both));

                Rectangle area = panel.DisplayRectangle;
                // If the display area is 200 wide, a gets 200 - 40 = 160 and b starts at 160.
                Assert.Equal(new Rectangle(area.X, area.Y, area.Width - 40, 20), a.Bounds);
                Assert.Equal(new Rectangle(area.Right - 40, area.Y, 40, 20), b.Bounds);
                Assert.Equal(new Rectangle(area.X, area.Y + 20, area.Width, area.Height - 20), c.Bounds);

                // a smaller panel gives the weighted cells less, not the fixed ones
                panel.Size = new Size(150, 80);
                // The display rectangle is read again because resizing the panel changes it.
                area = panel.DisplayRectangle;
                Assert.Equal(new Rectangle(area.X, area.Y, area.Width - 40, 20), a.Bounds);
                Assert.Equal(area.Height - 20, c.Height);
            }
        }
    }
}
