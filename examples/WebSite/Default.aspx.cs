using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.EditorControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.LayoutControls;
using Infragistics.Web.UI.ListControls;
using Infragistics.Web.UI.NavigationControls;

namespace WebSite
{
    /// <summary>
    /// The example page: a drop-down bound to a table, an image viewer bound to a list, a splitter
    /// with two panes, a tree with drag and drop, and a menu, a grid bound to the same table and sorted by name, the cities with their orders in a hierarchical grid, and a text editor, each with client events;
    /// a clicked menu item or tree node, and a sorted column, show as the editor's tool tip.
    /// </summary>
    public class DefaultPage : Page
    {
        protected WebDropDown Cities;
        protected WebImageViewer Images;
        protected WebSplitter Splitter;
        protected WebDataTree Tree;
        protected WebDataMenu Menu;
        protected WebDataGrid Grid;
        protected WebHierarchicalDataGrid Orders;
        protected WebTextEditor Editor;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // The grid's behaviors are there before the posted client state is read.
            this.Grid.Behaviors.Add(new Sorting());
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Name");
            table.Columns.Add("Code");
            table.Rows.Add("Oslo", "OS");
            table.Rows.Add("Lima", "LI");
            this.Cities.DropDownItemBinding.TextField = "Name";
            this.Cities.DropDownItemBinding.ValueField = "Code";
            this.Cities.DataSource = table;
            this.Cities.DataBind();
            this.Cities.ClientEvents.ValueChanged = "cityChanged";
            this.Cities.AutoPostBack = true;

            this.Images.ImageItemBinding.ImageUrlField = "ImageUrl";
            this.Images.DataSource = new[] { new { ImageUrl = "images/first.png" }, new { ImageUrl = "images/second.png" } };
            this.Images.DataBind();

            this.Splitter.Panes.Add().Size = Unit.Percentage(30);
            this.Splitter.Panes.Add().Size = Unit.Percentage(70);
            this.Splitter.AutoPostBackFlags.Collapsed = AutoPostBackFlag.Async;
            this.Splitter.ClientEvents.Collapsed = "paneCollapsed";

            this.Tree.DragDropSettings.EnableDragDrop = true;
            this.Tree.ClientEvents.NodeClick = "nodeClicked";
            DataTreeNode root = new DataTreeNode { Text = "Cities" };
            root.Nodes.Add(new DataTreeNode { Text = "Oslo" });
            root.Nodes.Add(new DataTreeNode { Text = "Lima" });
            this.Tree.Nodes.Add(root);
            this.Tree.NodeClick += (s, args) => this.Editor.ToolTip = args.Node.Text;

            DataMenuItem file = new DataMenuItem("File");
            file.Items.Add(new DataMenuItem("Open"));
            this.Menu.Items.Add(file);
            this.Menu.Items.Add(new DataMenuItem("Edit"));
            this.Menu.ItemClick += (s, args) => this.Editor.ToolTip = args.Item.Text;

            this.Grid.ColumnSorted += (s, args) => this.Editor.ToolTip = args.Column.Key;
            if (!this.IsPostBack)
                this.Grid.Behaviors.GetBehavior<Sorting>().Sort = "Name";
            this.Grid.DataSource = table;
            this.Grid.DataBind();

            DataSet orders = new DataSet();
            orders.Tables.Add(table);
            DataTable lines = orders.Tables.Add("Orders");
            lines.Columns.Add("Code");
            lines.Columns.Add("Total", typeof(decimal));
            lines.Rows.Add("OS", 12m);
            lines.Rows.Add("OS", 30m);
            lines.Rows.Add("LI", 8m);
            orders.Relations.Add("CityOrders", table.Columns["Code"], lines.Columns["Code"]);
            this.Orders.DataSource = orders;
            this.Orders.DataBind();
            this.Orders.ExpandAll();

            this.Editor.MultiLine.Rows = 4;
            this.Editor.ClientEvents.ValueChanged = "textChanged";
        }
    }
}
