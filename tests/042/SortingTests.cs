using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.UI;
using Infragistics.Web.UI.GridControls;
using Xunit;

namespace Tests
{
    public class SortingTests
    {
        [Fact]
        public void SortingBuildsAndParsesTheSortExpressionAndAnswersTheClientsSortAndClear()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Age", typeof(int));
            table.Rows.Add("Bo", 30);
            table.Rows.Add("Al", 40);
            table.Rows.Add("Cy", 20);
            WebDataGrid grid = new WebDataGrid { ID = "grid", DataSource = table };
            grid.Columns.Add(new BoundDataField { Key = "Years", DataFieldName = "Age" });
            Sorting sorting = new Sorting();
            grid.Behaviors.Add(sorting);

            sorting.Sort = "Name DESC, Age";
            Assert.Equal(new[] { "Name", "Years" }, sorting.SortedColumns.Select(c => c.ColumnKey));
            Assert.Equal(SortDirection.Descending, sorting.SortedColumns[0].SortDirection);
            Assert.Equal("Name DESC,Age", sorting.Sort);
            grid.DataBind();
            Assert.Equal(new[] { "Cy", "Bo", "Al" }, grid.Rows.Select(r => (string)r.Items.FindItemByKey("Name").Value));

            ControlDataField sorted = null;
            grid.ColumnSorted += (s, e) => sorted = e.Column;
            Assert.False(grid.LoadClientState("[[{},{},[],[],[[\"Sorting\",\"Sort\",null,[{\"id\":{\"index\":-1,\"key\":[\"Years\"]},\"sortDirection\":2}],null]]]]"));
            Assert.Equal("Age DESC", sorting.Sort);
            Assert.Equal("Years", sorted.Key);
            grid.DataBind();
            Assert.Equal(new[] { 40, 30, 20 }, grid.Rows.Select(r => (int)r.Items.FindItemByKey("Years").Value));
            StringWriter html = new StringWriter();
            grid.RenderControl(new HtmlTextWriter(html));
            Assert.Contains("src=\"images/igg_sortDesc.gif\"", html.ToString());
            Assert.Contains("[\"Years\",2]", grid.SaveClientState());

            grid.LoadClientState("[[{},{},[],[],[[\"Sorting\",\"Clear\",null,null,null]]]]");
            Assert.Empty(sorting.SortedColumns);
            grid.DataBind();
            Assert.Equal(new[] { "Bo", "Al", "Cy" }, grid.Rows.Select(r => (string)r.Items.FindItemByKey("Name").Value));
        }
    }
}
