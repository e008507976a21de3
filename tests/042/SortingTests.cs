/*
 * Tests for the grid's sorting behaviour: a sort expression set in code, a sort or clear posted in
 * the grid's client state, and a sort that must last across postbacks. The postback tests build
 * one grid per request through Request, which calls the page's life-cycle steps by reflection
 * through Step in the order a page would and carries view state from one grid to the next. Cities
 * and Names supply the data and read the bound order back.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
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
            // Rows are added out of order so that each sort, and the clear that follows, shows in
            // the bound order.
            DataTable table = new DataTable();
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Age", typeof(int));
            table.Rows.Add("Bo", 30);
            table.Rows.Add("Al", 40);
            table.Rows.Add("Cy", 20);
            WebDataGrid grid = new WebDataGrid { ID = "grid", DataSource = table };
            // The Age field is shown under the key Years, so the test can tell column keys (Years)
            // from data field names (Age).
            grid.Columns.Add(new BoundDataField { Key = "Years", DataFieldName = "Age" });
            Sorting sorting = new Sorting();
            grid.Behaviors.Add(sorting);

            // Parsing resolves each field name to its column, so Age becomes the column keyed
            // Years. Reading Sort back rebuilds the expression from data field names, drops the
            // space after the comma and gives the ascending column no suffix.
            sorting.Sort = "Name DESC, Age";
            Assert.Equal(new[] { "Name", "Years" }, sorting.SortedColumns.Select(c => c.ColumnKey));
            Assert.Equal(SortDirection.Descending, sorting.SortedColumns[0].SortDirection);
            Assert.Equal("Name DESC,Age", sorting.Sort);
            grid.DataBind();
            Assert.Equal(new[] { "Cy", "Bo", "Al" }, grid.Rows.Select(r => (string)r.Items.FindItemByKey("Name").Value));

            ControlDataField sorted = null;
            grid.ColumnSorted += (s, e) => sorted = e.Column;
            // The posted sort of Years, with sortDirection 2, replaces the earlier sort instead of
            // adding to it, so Sort reads Age DESC and Name is no longer sorted.
            Assert.False(grid.LoadClientState("[[{},{},[],[],[[\"Sorting\",\"Sort\",null,[{\"id\":{\"index\":-1,\"key\":[\"Years\"]},\"sortDirection\":2}],null]]]]"));
            Assert.Equal("Age DESC", sorting.Sort);
            Assert.Equal("Years", sorted.Key);
            grid.DataBind();
            Assert.Equal(new[] { 40, 30, 20 }, grid.Rows.Select(r => (int)r.Items.FindItemByKey("Years").Value));
            StringWriter html = new StringWriter();
            grid.RenderControl(new HtmlTextWriter(html));
            // The descending state reaches both the rendered header image and the client state
            // saved for the next request.
            Assert.Contains("src=\"images/igg_sortDesc.gif\"", html.ToString());
            Assert.Contains("[\"Years\",2]", grid.SaveClientState());

            // Clear empties the sort, and the next bind returns the rows in table order.
            grid.LoadClientState("[[{},{},[],[],[[\"Sorting\",\"Clear\",null,null,null]]]]");
            Assert.Empty(sorting.SortedColumns);
            grid.DataBind();
            Assert.Equal(new[] { "Bo", "Al", "Cy" }, grid.Rows.Select(r => (string)r.Items.FindItemByKey("Name").Value));
        }

        [Fact]
        public void ASortSetBeforeTheBehaviorJoinsAGridSortsItsRows()
        {
            // The sort is set before the behaviour belongs to a grid, when there are no columns to
            // resolve Name against, yet it must still apply at DataBind.
            Sorting sorting = new Sorting { Sort = "Name DESC" };
            WebDataGrid grid = new WebDataGrid { ID = "Grid", DataSource = Cities() };
            grid.Behaviors.Add(sorting);
            grid.DataBind();
            Assert.Equal(new[] { "Oslo", "Lima" }, Names(grid));
        }

        // A step of the page's life cycle that the page calls on its controls.
        private static object Step(Control control, string step, params object[] args)
        {
            // GetMethod finds the protected member on Control, and Invoke dispatches virtually, so
            // the grid's own overrides run.
            return typeof(Control).GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, args);
        }

        /// <summary>
        /// The client state a browser posts to sort the Name column descending; sortDirection 2
        /// means descending, as the first test shows.
        /// </summary>
        private const string NameDescending = "[[{},{},[],[],[[\"Sorting\",\"Sort\",null,[{\"id\":{\"index\":-1,\"key\":[\"Name\"]},\"sortDirection\":2}],null]]]]";

        private static DataTable Cities()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Name");
            table.Rows.Add("Oslo");
            table.Rows.Add("Lima");
            return table;
        }

        // The grid of one request of a page like Default.aspx: made anew, tracking its view state before the page
        // adds its sorting, given the view state the last request saved and the posted client state, then bound.
        private static WebDataGrid Request(WebDataGrid last, string clientState)
        {
            WebDataGrid grid = new WebDataGrid { ID = "Grid" };
            Step(grid, "TrackViewState");
            grid.Behaviors.Add(new Sorting());
            // The saved state passes through LosFormatter, as it would through the page's hidden
            // field, so only state that survives serialisation reaches the new grid.
            object state = last == null ? null : Step(last, "SaveViewState");
            if (state != null)
            {
                StringWriter saved = new StringWriter();
                new LosFormatter().Serialize(saved, state);
                Step(grid, "LoadViewState", new LosFormatter().Deserialize(saved.ToString()));
            }
            ((IPostBackDataHandler)grid).LoadPostData("Grid", new NameValueCollection { { "Grid$clientState", clientState } });
            // Only the first request sets the default sort, and it does so after the posted state.
            // Later requests must get their sort from view state or from a newly posted one.
            if (last == null)
                grid.Behaviors.GetBehavior<Sorting>().Sort = "Name";
            // The data source is given anew on each request, so only the sort carries over from
            // the last grid.
            grid.DataSource = Cities();
            grid.DataBind();
            Step(grid, "OnLoad", EventArgs.Empty);
            Step(grid, "OnPreRender", EventArgs.Empty);
            return grid;
        }

        private static string[] Names(WebDataGrid grid)
        {
            return grid.Rows.Select(r => (string)r.Items[0].Value).ToArray();
        }

        [Fact]
        public void ASortStaysAcrossPostbacksUntilAnotherIsPosted()
        {
            // Two requests post nothing, so the default ascending sort from the first request can
            // reach the second only through view state.
            WebDataGrid grid = Request(Request(null, null), null);
            Assert.Equal(new[] { "Lima", "Oslo" }, Names(grid));
            Assert.Contains("igg_sortAsc.gif", BaseGrid.RenderControlToString(grid));

            // The descending sort posted in one request must outlast a following request that
            // posts nothing.
            grid = Request(Request(grid, NameDescending), null);
            Assert.Equal(new[] { "Oslo", "Lima" }, Names(grid));
            Assert.Contains("igg_sortDesc.gif", BaseGrid.RenderControlToString(grid));
        }

        [Fact]
        public void APostedSortOfAGeneratedColumnReachesColumnSorted()
        {
            // No columns are declared, so the Name column exists only once DataBind generates it
            // from the table.
            WebDataGrid grid = new WebDataGrid { ID = "Grid" };
            grid.Behaviors.Add(new Sorting());
            ControlDataField sorted = null;
            grid.ColumnSorted += (s, e) => sorted = e.Column;
            ((IPostBackDataHandler)grid).LoadPostData("Grid", new NameValueCollection { { "Grid$clientState", NameDescending } });
            grid.DataSource = Cities();
            grid.DataBind();
            Step(grid, "OnLoad", EventArgs.Empty);
            // ColumnSorted is checked after OnLoad, which runs after the bind that created the
            // column the posted sort names.
            Assert.Equal("Name", sorted.Key);
            Step(grid, "OnPreRender", EventArgs.Empty);
            Assert.Equal(new[] { "Oslo", "Lima" }, Names(grid));
        }
    }
}
