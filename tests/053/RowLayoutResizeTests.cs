using System.Collections.Generic;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Tests
{
    public class RowLayoutResizeTests
    {
        private static UltraGridColumn NameColumn(UltraGrid grid)
        {
            UltraGridBand band = grid.DisplayLayout.AddBand("Customers");
            UltraGridColumn column = band.AddColumn("Name", typeof(string));
            band.AddColumn("City", typeof(string));
            band.UseRowLayout = true;
            grid.DisplayLayout.Rows.Add().Cells[column].Value = "Ab";
            grid.DisplayLayout.Rows.Add().Cells[column].Value = "A name much longer than its caption";
            return column;
        }

        [Fact]
        public void AutoResizeAsksBeforeAndAppliesTheMeasuredWidthsUnlessCancelled()
        {
            var grid = new UltraGrid();
            UltraGridColumn column = NameColumn(grid);
            RowLayoutColumnInfo info = column.RowLayoutColumnInfo;
            var before = new List<BeforeRowLayoutItemResizedEventArgs>();
            var after = new List<AfterRowLayoutItemResizedEventArgs>();
            grid.BeforeRowLayoutItemResized += (s, e) => { before.Add(e); e.Cancel = before.Count == 1; };
            grid.AfterRowLayoutItemResized += (s, e) => after.Add(e);

            column.Band.AutoResizeLayoutItem(column.Header, null, new Size(400, 300), null);

            Assert.Single(before);
            Assert.Same(column.Header, before[0].Item);
            Assert.Equal(new Size(100, 20), before[0].OriginalSize);
            Assert.True(before[0].NewSize.Width > 100);
            Assert.Empty(after);
            Assert.Equal(new Size(100, 20), info.PreferredCellSize);

            column.Band.AutoResizeLayoutItem(column.Header, null, new Size(400, 300), null);

            Assert.Equal(2, before.Count);
            Assert.Same(column.Header, Assert.Single(after).Item);
            // The label and the cell of the column are measured on their own; the proposed size is the wider.
            Assert.Equal(before[1].NewSize.Width, info.PreferredCellSize.Width);
            Assert.True(info.PreferredLabelSize.Width < info.PreferredCellSize.Width);
            Assert.Equal(new Size(100, 20), column.Band.Columns["City"].RowLayoutColumnInfo.PreferredCellSize);
        }
    }
}
