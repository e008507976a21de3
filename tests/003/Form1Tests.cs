/*
 * Builds Form1 and checks, through the single tile view it hosts, the group and tiles the form
 * creates and that a right click leaves the application bar closed. The checks run in order:
 * content first, then a forced layout so tiles have real bounds, then the simulated mouse-up.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinLiveTileView;
using WindowsFormsApplication1;
using Xunit;

namespace Tests
{
    public class Form1Tests
    {
        [Fact]
        public void Form1BuildsOneGroupOfFourMediumThenEightSmallTilesAndKeepsTheBarClosed()
        {
            using (Form1 form = new Form1())
            {
                UltraLiveTileView view = Assert.Single(form.Controls.OfType<UltraLiveTileView>());
                TileGroup group = Assert.Single(view.Groups);
                Assert.Equal("Test", group.Text);
                // Tiles must come in creation order, tile_0 to tile_11, so the first four are the
                // medium ones checked on the next line.
                Assert.Equal(Enumerable.Range(0, 12).Select(i => "tile_" + i), group.Tiles.Select(t => t.Logo.ShortName));
                Assert.Equal(Enumerable.Repeat(TileSize.Medium, 4).Concat(Enumerable.Repeat(TileSize.Small, 8)), group.Tiles.Select(t => t.CurrentSize));

                // Tile bounds are compared only after both the form and the view have laid out.
                form.PerformLayout();
                view.PerformLayout();
                // Tile 0 is medium and tile 4 is the first small tile, so this compares one size
                // with the other.
                Assert.True(group.Tiles[0].Bounds.Width > group.Tiles[4].Bounds.Width);

                // A right click is where the bar would open; Form1's handler cancels it.
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0) });
                Assert.False(view.ApplicationBar.Visible);
            }
        }
    }
}
