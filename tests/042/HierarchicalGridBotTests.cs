/*
 * Binds a two-table DataSet with a customer-to-orders relation to the hierarchical grid. It checks
 * the grid's band, child row islands and saved client state. It then loads a client state holding
 * an expand request and a group request, runs OnLoad through reflection to apply them, and checks
 * the expanded row, the grouping and the grouped rows after rebinding.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using Infragistics.Web.UI.GridControls;
using Xunit;

namespace Tests
{
    public class HierarchicalGridBotTests
    {
        [Fact]
        public void HierarchicalGridBotWritesTheGridsStateAndAnswersGroupingAndExpandRequests()
        {
            DataSet data = new DataSet();
            DataTable customers = data.Tables.Add("Customers");
            customers.Columns.Add("Id", typeof(int));
            customers.Columns.Add("Country", typeof(string));
            customers.Rows.Add(1, "NO");
            customers.Rows.Add(2, "PE");
            customers.Rows.Add(3, "NO");
            DataTable orders = data.Tables.Add("Orders");
            orders.Columns.Add("CustomerId", typeof(int));
            orders.Columns.Add("Total", typeof(decimal));
            orders.Rows.Add(1, 10m);
            orders.Rows.Add(1, 12m);
            orders.Rows.Add(3, 7m);
            // Customer 1 has two orders, customer 2 none and customer 3 one, which the row island
            // and empty-parent checks rely on.
            data.Relations.Add("CustomerOrders", customers.Columns["Id"], orders.Columns["CustomerId"]);

            WebHierarchicalDataGrid grid = new WebHierarchicalDataGrid { ID = "hgrid", DataSource = data };
            grid.DataBind();
            Band band = Assert.Single(grid.Bands);
            Assert.Equal("0", band.BandIndexAddress);
            ContainerGridRecord first = (ContainerGridRecord)grid.GridView.Rows[0];
            Assert.Equal(2, Assert.Single(first.RowIslands).Rows.Count);
            // Customer 2 has no orders, so its record is an empty parent.
            Assert.True(((ContainerGridRecord)grid.GridView.Rows[1]).IsEmptyParent);

            string state = grid.SaveClientState();
            Assert.Contains("\"gvId\":\"hgrid_GridView\"", state);
            Assert.Contains("\"idxAdr\":\"\"", state);
            Assert.Equal("ighg_ExpandableArea", grid.RunBot.StyleBot.GetStyleClassString(2));

            // The loaded state carries an Expand action for address 0 and a Group action on
            // Country, and LoadClientState returns false for it.
            Assert.False(grid.LoadClientState("[[{},{},[[[0]],[[1]],[[0]]],[],[],[{\"type\":\"Expand\",\"value\":{\"address\":\"0\"}},{\"type\":\"Group\",\"value\":{\"columnKey\":\"Country\",\"sortDirection\":1}}]]]"));
            // OnLoad is not public, so it is called through reflection to process the loaded
            // actions.
            typeof(WebHierarchicalDataGrid).GetMethod("OnLoad", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { EventArgs.Empty });
            Assert.True(first.Expanded);
            Assert.Equal("Country", Assert.Single(grid.GroupingSettings.GroupedColumns).ColumnKey);
            Assert.Contains("\"cbAct\":\"Group\"", grid.SaveClientState());
            grid.DataBind();
            // After rebinding, the groups come PE before NO, in the direction the requested
            // sortDirection gives.
            Assert.Equal(new[] { "Country: PE", "Country: NO" }, grid.GridView.GroupedRows.Select(g => g.Text));
        }
    }
}
