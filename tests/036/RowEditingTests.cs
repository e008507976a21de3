/*
 * Tests the grid's row editing behavior and the row adding column settings against the JSON client
 * state they write. BoundGrid binds a one-row table with string, DateTime, bool and int columns,
 * so the settings can look up column types. Default values set as strings are parsed by the type
 * of their column and then encoded for the client. Text that does not parse is refused with a
 * message that names the column.
 */
using System;
using System.Data;
using Infragistics.Web.UI.GridControls;
using Xunit;

namespace Tests
{
    public class RowEditingTests
    {
        private static WebDataGrid BoundGrid()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Born", typeof(DateTime));
            table.Columns.Add("Active", typeof(bool));
            table.Columns.Add("Age", typeof(int));
            table.Rows.Add("Ada", new DateTime(1815, 12, 10), true, 36);
            WebDataGrid grid = new WebDataGrid { ID = "grid", DataSource = table };
            grid.DataBind();
            return grid;
        }

        [Fact]
        public void RowEditingAndRowAddingWriteTheirClientPropertiesAndDefaultValues()
        {
            WebDataGrid grid = BoundGrid();
            RowEditing editing = new RowEditing();
            grid.Behaviors.Add(editing);
            editing.RowEditingClientEvents.EnteringEditMode = "onEdit";
            editing.DoneButtonHtml = "Save,now";
            string state = editing.ClientStateJson;
            // The re entry lists CSS classes and then button texts. The comma in the done-button
            // HTML becomes a space, so it cannot split the comma-separated list.
            Assert.Contains("\"re\":\"igg_RowEditingTD,igg_RowEditingContainer,igg_RowEditingButtonHover,igg_RowEditingButtonFocus,igg_RowEditingDialog,igg_RowEditingButton,igg_RowEditingDone,igg_RowEditingCancel,Save now,Cancel\"", state);
            // Each client event is written as its name, its handler and a trailing 0.
            Assert.Contains("[\"EnteringEditMode\",\"onEdit\",0]", state);
            editing.EnableDialog = false;
            editing.DialogCssClass = "dialog";
            // With the dialog turned off, only the first two classes are written, so the dialog
            // class just set does not appear.
            Assert.Contains("\"re\":\"igg_RowEditingTD,igg_RowEditingContainer\"", editing.ClientStateJson);
            Assert.IsType<EditingColumnSettings>(editing.ColumnSettings);

            RowAddingColumnSettings adding = new RowAddingColumnSettings(grid);
            RowAddingColumnSetting born = new RowAddingColumnSetting { ColumnKey = "Born" };
            adding.Add(born);
            // Born is added to the collection before the string is set, so the column's DateTime
            // type is known when the string is parsed.
            born.DefaultValueAsString = "2014-03-02 09:05:07.250";
            Assert.Equal(new DateTime(2014, 3, 2, 9, 5, 7, 250), born.DefaultValue);
            // The client receives the date as a quoted string of its parts joined by tildes,
            // milliseconds included.
            Assert.Contains("\"radv\":\"\\\"2014~3~2~9~5~7~250\\\"\"", born.ClientStateJson);

            RowAddingColumnSetting active = new RowAddingColumnSetting(grid) { ColumnKey = "Active", DefaultValue = true };
            // A true bool default is written to radc as 1.
            Assert.Contains("\"radc\":\"1\"", active.ClientStateJson);
            RowAddingColumnSetting age = new RowAddingColumnSetting(grid) { ColumnKey = "Age", DefaultValueAsString = "7" };
            Assert.Equal(7, age.DefaultValue);
            Assert.Contains("\"radt\":\"7\"", age.ClientStateJson);
            // Text that does not parse as the column's int type throws InvalidCastException, and
            // the message names the column.
            InvalidCastException refused = Assert.Throws<InvalidCastException>(() => age.DefaultValueAsString = "seven");
            Assert.Contains("column Age", refused.Message);
        }
    }
}
