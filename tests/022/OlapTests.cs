/*
 * Builds small OLAP results and metadata in memory and checks header and value sorting, header
 * cell layout, keyed collections and the locking of initial data source settings. CreateResult
 * gives one measure column and four row tuples, All over Bikes, Accessories and Clothing, with one
 * cell per row whose ordinal equals the row position. Rows and Values read row captions and cell
 * values in ordinal order, so a sort that moves rows must renumber the cells for the two to stay
 * lined up. Each test builds a fresh result.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Infragistics.Olap;
using Infragistics.Olap.Core;
using Infragistics.Olap.Core.Data;
using Xunit;

namespace Tests
{
    public class OlapTests
    {
        /// <summary>
        /// Level name shared by the three children; level sorts target it by this name.
        /// </summary>
        private const string Category = "[Product].[Category]";

        // Columns: one measure. Rows: All (expanded) over Bikes, Accessories, Clothing.
        private static Result CreateResult()
        {
            var amount = new Member { UniqueName = "[Measures].[Amount]", Caption = "Amount", LevelUniqueName = "[Measures]" };
            // All is the drilled-down parent of the three children and sits on its own level, so a
            // Category sort never moves it from the top.
            var all = new Member { UniqueName = "[Product].[All]", Caption = "All", LevelUniqueName = "[Product].[(All)]", ChildCount = 3, DrilledDown = true };
            var rows = new[] { all, Child("Bikes", 2), Child("Accessories", 1), Child("Clothing", 3) };
            var result = new Result
            {
                Axes = new List<Axis>
                {
                    new Axis(new[] { new Tuple(amount) }, 1) { Name = "Columns" },
                    new Axis(rows.Select(m => new Tuple(m)), 1) { Name = "Rows" }
                }
            };
            // Values by row: All 60, Bikes 10, Accessories 30, Clothing 20.
            string[] values = { "60", "10", "30", "20" };
            for (int i = 0; i < values.Length; i++)
            {
                var cell = new Cell { CellOrdinal = i };
                cell.Properties["Value"] = values[i];
                result.Cells.Add(cell);
            }
            return result;
        }

        private static Member Child(string name, int sortKey)
        {
            // SortKey sets the system order: Accessories 1, Bikes 2, Clothing 3.
            return new Member { UniqueName = "[Product].[" + name + "]", Caption = name, ParentUniqueName = "[Product].[All]", LevelUniqueName = Category, LevelDepth = 1, SortKey = sortKey };
        }

        private static IEnumerable<string> Rows(Result result)
        {
            // Caption of the first member of each row tuple.
            return result.Axes[1].Tuples.Select(t => t[0].Caption);
        }

        private static IEnumerable<string> Values(Result result)
        {
            // Ordinal order is row order, so these line up with Rows.
            return result.Cells.OrderBy(c => c.CellOrdinal).Select(c => (string)c.Properties["Value"]);
        }

        [Fact]
        public void HeaderSorterOrdersTheMembersOfALevelAndMovesTheirCells()
        {
            var byCaption = new ResultHeaderSorter(CreateResult(), true, true,
                new[] { new LevelSortDirection { LevelUniqueName = Category, SortDirection = ListSortDirection.Ascending, SortBehavior = LevelSortBehavior.Alphabetical } });
            Result sorted = byCaption.Sort();
            // Alphabetical ascending puts Accessories, Bikes, Clothing under All, and the cells
            // move with them, giving 60, 30, 10, 20.
            Assert.Equal(new[] { "All", "Accessories", "Bikes", "Clothing" }, Rows(sorted));
            Assert.Equal(new[] { "60", "30", "10", "20" }, Values(sorted));
            // The applied direction is recorded in a map under the Rows axis name.
            Assert.Equal(ListSortDirection.Ascending, byCaption.AppliedSortDirectionsMap["Rows"][0][1]);

            var bySystemOrder = new ResultHeaderSorter(CreateResult(), true, true,
                new[] { new LevelSortDirection { LevelUniqueName = Category, SortDirection = ListSortDirection.Descending, SortBehavior = LevelSortBehavior.System } });
            // System order follows SortKey, so descending gives Clothing 3, Bikes 2, Accessories
            // 1.
            Assert.Equal(new[] { "All", "Clothing", "Bikes", "Accessories" }, Rows(bySystemOrder.Sort()));
        }

        [Fact]
        public void ColumnValueSorterOrdersRowsByTheValuesOfAColumn()
        {
            var sorter = new ResultColumnValueSorter(CreateResult(), true, true,
                new[] { new TupleSortDirection { MemberNames = new[] { "[Measures].[Amount]" }, SortDirection = SortDirection.Descending } });
            Result sorted = sorter.Sort();
            // Descending by amount orders the children 30, 20, 10, that is Accessories, Clothing,
            // Bikes, under All.
            Assert.Equal(new[] { "All", "Accessories", "Clothing", "Bikes" }, Rows(sorted));
            Assert.Equal(new[] { "60", "30", "20", "10" }, Values(sorted));

            // A column that the axis lacks is not applied, and the rows keep their order.
            var missing = new ResultColumnValueSorter(CreateResult(), true, true, new[] { new TupleSortDirection { TupleIndex = 5 } });
            Assert.Equal(new[] { "All", "Bikes", "Accessories", "Clothing" }, Rows(missing.Sort()));
            // Nothing is recorded for a column that was skipped.
            Assert.Empty(missing.AppliedSortDirections);
        }

        [Fact]
        public void ColumnValueSorterOrdersNumericValuesByTheirNumber()
        {
            Result result = CreateResult();
            foreach (Cell cell in result.Cells)
                cell.Properties["Value"] = double.Parse((string)cell.Properties["Value"]);
            var sorter = new ResultColumnValueSorter(result, true, true,
                new[] { new TupleSortDirection { MemberNames = new[] { "[Measures].[Amount]" }, SortDirection = SortDirection.Ascending } });
            Assert.Equal(new[] { "All", "Bikes", "Clothing", "Accessories" }, Rows(sorter.Sort()));
        }

        [Fact]
        public void HeaderFactoriesGiveEachCellItsRowColumnAndSpan()
        {
            Axis rows = CreateResult().Axes[1];
            var ordered = new List<int>();
            // In vertical layout All takes row 0 across both columns, appears again in column 0
            // spanning the three child rows, and the children fill column 1 of rows 1 to 3.
            var cells = new TableViewHeadersFactory(rows, rows, HeaderCellsLayoutOrientation.Vertical, true, ordered).CreateHeaderCells();
            Assert.Equal(new[] { "All 0,1 0,2", "All 1,3 0,1", "Bikes 1,1 1,1", "Accessories 2,1 1,1", "Clothing 3,1 1,1" },
                cells.Select(c => string.Format("{0} {1},{2} {3},{4}", c.Caption, c.RowIndex, c.RowSpan, c.ColumnIndex, c.ColumnSpan)));
            // The passed list is filled with the tuple indexes in display order, 0 to 3.
            Assert.Equal(new[] { 0, 1, 2, 3 }, ordered);
            Assert.True(cells[0].IsExpanded);

            // The super compact horizontal layout puts each member in row 0, one column apiece,
            // with no spans.
            var compact = new TableSuperCompactViewHeadersFactory(rows, rows, HeaderCellsLayoutOrientation.Horizontal, true, new List<int>()).CreateHeaderCells();
            Assert.Equal(new[] { "All 0,1 0,1", "Bikes 0,1 1,1", "Accessories 0,1 2,1", "Clothing 0,1 3,1" },
                compact.Select(c => string.Format("{0} {1},{2} {3},{4}", c.Caption, c.RowIndex, c.RowSpan, c.ColumnIndex, c.ColumnSpan)));
        }

        [Fact]
        public void KeyedCollectionsSortByCaptionAndKeepTheFirstOfARepeat()
        {
            var sales = new Measure { UniqueName = "[Measures].[Sales]", Caption = "Sales" };
            var cost = new Measure { UniqueName = "[Measures].[Cost]", Caption = "Cost" };
            // sales appears twice, once at the top and once in a folder, yet the collection keeps
            // one entry.
            var tree = new MetadataTreeItem(MetadataTreeItemType.Cube, null,
                new MetadataTreeItem(MetadataTreeItemType.Measure, sales),
                new MetadataTreeItem(MetadataTreeItemType.Folder, null,
                    new MetadataTreeItem(MetadataTreeItemType.Measure, cost),
                    new MetadataTreeItem(MetadataTreeItemType.Measure, sales)));
            var measures = new MeasuresCollection(tree);
            // Measures come sorted by caption, Cost before Sales, and an unknown name gives null
            // rather than throwing.
            Assert.Equal(new[] { "Cost", "Sales" }, measures.Select(m => m.Caption));
            Assert.Same(sales, measures["[Measures].[Sales]"]);
            Assert.Null(measures["[Measures].[Margin]"]);

            // Two cubes named Sales count once, leaving Sales and Budget.
            var cubes = new CubesCollection(new[] { new Cube { Name = "Sales" }, new Cube { Name = "Sales" }, new Cube { Name = "Budget" } });
            Assert.Equal(2, cubes.Count);
        }

        [Fact]
        public void AMeasuresCollectionCanBeReadByNameWhileItIsEnumerated()
        {
            var sales = new Measure { UniqueName = "[Measures].[Sales]", Caption = "Sales" };
            var cost = new Measure { UniqueName = "[Measures].[Cost]", Caption = "Cost" };
            var measures = new MeasuresCollection(new MetadataTreeItem(MetadataTreeItemType.Cube, null,
                new MetadataTreeItem(MetadataTreeItemType.Measure, sales),
                new MetadataTreeItem(MetadataTreeItemType.Measure, cost)));

            var found = new List<Measure>();
            // Reading by name inside the loop does not disturb the enumeration, which yields
            // caption order, cost then sales.
            foreach (Measure measure in measures)
                found.Add(measures[measure.UniqueName]);

            Assert.Equal(new[] { cost, sales }, found);
            Assert.Equal(2, measures.Count);
        }

        [Fact]
        public void InitialSettingsLockWhenTheDataSourceInitializesAndServeOneSourceOnly()
        {
            var settings = new FlatDataSourceInitialSettings { Cube = "Sales" };
            var dataSource = new OlapDataSource { InitialSettings = settings };
            // Until Initialize runs, assigned settings can still be changed.
            settings.Rows = "[Product]";
            Assert.Equal("[Product]", settings.Rows);

            // One settings object can be assigned to only one data source.
            var taken = Assert.Throws<SettingsAlreadyAssignedException>(() => new OlapDataSource { InitialSettings = settings });
            Assert.Equal("These initial settings are already assigned to a data source.", taken.Message);

            // Initialize locks the settings: a later set throws with the property name in its
            // message and leaves the value unchanged.
            dataSource.Initialize();
            var locked = Assert.Throws<CannotModifySettingsException>(() => settings.Measures = "[Measures].[Amount]");
            Assert.Contains("'Measures'", locked.Message);
            Assert.Null(settings.Measures);
            // The not-found message quotes the measure name.
            Assert.Contains("'[Amount]'", MeasureNotFoundException.Create("[Amount]").Message);
        }
    }
}
