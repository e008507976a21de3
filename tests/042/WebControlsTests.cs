/*
 * Tests for shared parts of the web controls: client-event holders and their post-back flags,
 * settings objects that report emptiness and reset, splitter pane sizes, row-editing client
 * bindings, data binding of tables, lists and XML hierarchies, image preloading, tree
 * drag-and-drop settings, and the post data of the tree and the text editor. Each test builds a
 * control in memory, changes it, and checks either its saved client state or the HTML that Render
 * captures. Post data is handed straight to IPostBackDataHandler instead of going through a page.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.EditorControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.LayoutControls;
using Infragistics.Web.UI.ListControls;
using Infragistics.Web.UI.NavigationControls;
using Xunit;

namespace Tests
{
    public class WebControlsTests
    {
        /// <summary>
        /// Renders the control and everything under it into a string, with no page involved.
        /// </summary>
        private static string Render(Control control)
        {
            StringWriter text = new StringWriter();
            control.RenderControl(new HtmlTextWriter(text));
            return text.ToString();
        }

        [Fact]
        public void ClientEventHoldersWriteHandlersAndAnswerPostBackFromTheOwnersFlags()
        {
            WebDropDown dropDown = new WebDropDown { ID = "dd" };
            dropDown.ClientEvents.ValueChanged = "onValue";
            dropDown.ClientEvents.SelectionChanged = "onSelect";
            dropDown.AutoPostBackFlags.SelectionChanged = AutoPostBackFlag.Async;
            // Each client event is serialised as name, handler and flag. Async gives
            // SelectionChanged the flag 2, while ValueChanged, with no flag set, writes 0.
            Assert.Contains("[\"SelectionChanged\",\"onSelect\",2]", dropDown.SaveClientState());
            Assert.Contains("[\"ValueChanged\",\"onValue\",0]", dropDown.SaveClientState());
            // AutoPostBack on the control raises ValueChanged to 1 without any per-event flag
            // being set.
            dropDown.AutoPostBack = true;
            Assert.Contains("[\"ValueChanged\",\"onValue\",1]", dropDown.SaveClientState());
            // The holder can also be read by event name.
            Assert.Equal("onValue", dropDown.ClientEvents["ValueChanged"]);

            // A grid behaviour posts back asynchronously when the grid has Ajax, fully otherwise.
            WebDataGrid grid = new WebDataGrid();
            Activation activation = new Activation();
            grid.Behaviors.Add(activation);
            activation.ActivationClientEvents.ActiveCellChanged = "onCell";
            Assert.Contains("[\"ActiveCellChanged\",\"onCell\",0]", activation.ActivationClientEvents.ClientStateJson);
            // A behaviour's flag is only a bool, and the number written depends on the owning
            // grid: 2 while the grid has Ajax, which it has by default.
            activation.AutoPostBackFlags.ActiveCellChanged = true;
            Assert.Contains("[\"ActiveCellChanged\",\"onCell\",2]", activation.ActivationClientEvents.ClientStateJson);
            // The number is worked out when the JSON is read, so turning Ajax off afterwards
            // changes an entry that is already set to 1.
            grid.EnableAjax = false;
            Assert.Contains("[\"ActiveCellChanged\",\"onCell\",1]", activation.ActivationClientEvents.ClientStateJson);

            EditingCore editing = new EditingCore();
            grid.Behaviors.Add(editing);
            // Editing writes RowUpdating with no handler and flag 1 by default. With batch
            // updating on, the entry is not written at all.
            Assert.Contains("[\"RowUpdating\",\"\",1]", editing.EditingClientEvents.ClientStateJson);
            editing.BatchUpdating = true;
            Assert.DoesNotContain("RowUpdating", editing.EditingClientEvents.ClientStateJson);

            WebDataTree tree = new WebDataTree();
            tree.ClientEvents.NodeClick = "onNode";
            // AutoPostBackFlag.On is written as 1, the same value the drop-down's AutoPostBack
            // gives.
            tree.AutoPostBackFlags.NodeClick = AutoPostBackFlag.On;
            Assert.Contains("[\"NodeClick\",\"onNode\",1]", tree.SaveClientState());
        }

        [Fact]
        public void SettingsObjectsValidateAndReset()
        {
            WebTextEditor editor = new WebTextEditor();
            // A fresh settings object is empty and prints as an empty string; once any value is
            // set it prints (Has Data).
            Assert.True(editor.MultiLine.IsEmpty);
            Assert.Equal(string.Empty, editor.MultiLine.ToString());
            editor.MultiLine.Rows = 5;
            Assert.False(editor.MultiLine.IsEmpty);
            Assert.Equal("(Has Data)", editor.MultiLine.ToString());

            WebSlider slider = new WebSlider();
            slider.Track.CssClasses.HoverCssClass = "hover";
            Assert.Equal("(Has Data)", slider.Track.CssClasses.ToString());
            // Reset returns the values to empty strings, not null, and the object prints as empty
            // again.
            slider.Track.CssClasses.Reset();
            Assert.Equal(string.Empty, slider.Track.CssClasses.HoverCssClass);
            Assert.Equal(string.Empty, slider.Track.CssClasses.ToString());

            WebMonthCalendar calendar = new WebMonthCalendar();
            calendar.CssClasses.DayCssClass = "day";
            // Class names that hold a comma or a double quote are refused with
            // NotSupportedException.
            Assert.Throws<NotSupportedException>(() => calendar.CssClasses.HeaderCssClass = "a,b");
            Assert.Throws<NotSupportedException>(() => calendar.CssClasses.HeaderCssClass = "a\"b");
            // IsEmpty stays false because of the DayCssClass set before, and Reset makes it true
            // again.
            Assert.False(calendar.CssClasses.IsEmpty);
            calendar.CssClasses.Reset();
            Assert.True(calendar.CssClasses.IsEmpty);
        }

        [Fact]
        public void SplitterPanesRefuseBadSizesAndWriteSizeAndMarginToTheClient()
        {
            WebSplitter splitter = new WebSplitter { ID = "split" };
            SplitterPane pane = splitter.Panes.Add();
            // Add returns the pane it placed in the collection.
            Assert.Same(pane, splitter.Panes[0]);
            // A negative pixel size is refused, with a message that contains the word negative.
            ArgumentException negative = Assert.Throws<ArgumentException>(() => pane.Size = Unit.Pixel(-1));
            Assert.Contains("negative", negative.Message);
            // Sizes in em or in points are refused as well, while a percentage is accepted below.
            Assert.Throws<ArgumentException>(() => pane.MinSize = Unit.Parse("2em"));
            Assert.Throws<ArgumentException>(() => pane.MaxSize = Unit.Point(3));
            // The refused assignments leave MinSize at its default of 10 pixels.
            Assert.Equal(Unit.Pixel(10), pane.MinSize);
            pane.Size = Unit.Percentage(40);
            Assert.Equal(Unit.Percentage(40), pane.Size);

            string html = Render(splitter);
            // The pane's state is written HTML-encoded, so its quotes appear as &quot;.
            Assert.Contains("&quot;size&quot;:&quot;40%&quot;", html);
            pane.MarginFlag = 3;
            // MarginFlag goes into the pane's client state as a plain number.
            Assert.Contains("\"margin\":3", pane.ClientStateJson);
        }

        [Fact]
        public void RowEditingClientBindingMapsTemplateControlsToTheirScripts()
        {
            RowEditingTemplate template = new RowEditingTemplate();
            template.Container.Controls.Add(new TextBox { ID = "price" });
            RowEditingClientBindingCollection bindings = new RowEditingClientBindingCollection(template);
            // JavaScriptGetter and JavaScriptSetter map a control type to a script template with
            // {ClientID} and {value} placeholders. A CheckBox is read through its checked flag and
            // a WebDatePicker is set through its client object, while a Label has no getter and
            // gives an empty string.
            Assert.Equal("$get({ClientID}).checked", RowEditingClientBindingCollection.JavaScriptGetter(typeof(CheckBox)));
            Assert.Equal("$find({ClientID}).set_value({value})", RowEditingClientBindingCollection.JavaScriptSetter(typeof(WebDatePicker)));
            Assert.Equal(string.Empty, RowEditingClientBindingCollection.JavaScriptGetter(typeof(Label)));
            RowEditingClientBinding binding = new RowEditingClientBinding { ColumnKey = "Price", ControlID = "price" };
            bindings.Add(binding);
            // The collection is indexed by each binding's ColumnKey.
            Assert.Same(binding, bindings["Price"]);
            // GetControlPosition gives the control's place among the template's controls; price is
            // the only one, so the result is 0.
            Assert.Equal(0, bindings.GetControlPosition((WebControl)template.FindControlInTemplate("price")));
            // The control ID goes to the client under cid.
            Assert.Contains("\"cid\":\"price\"", binding.ClientStateJson);
        }

        [Fact]
        public void DataBindingManagerBindsTablesListsAndHierarchies()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Name");
            table.Columns.Add("Code");
            table.Rows.Add("Oslo", "OS");
            table.Rows.Add("Lima", "LI");
            WebDropDown dropDown = new WebDropDown();
            dropDown.DropDownItemBinding.TextField = "Name";
            dropDown.DropDownItemBinding.ValueField = "Code";
            List<string> bound = new List<string>();
            // ItemBound fires once per row, in table order, with the item already carrying its
            // text.
            dropDown.ItemBound += (s, e) => bound.Add(e.Value.Text);
            dropDown.DataSource = table;
            dropDown.DataBind();
            Assert.Equal(new[] { "Oslo", "Lima" }, bound);
            // ValueField fills each item's value, so the second row, Lima, gets LI.
            Assert.Equal("LI", dropDown.Items[1].Value);

            WebImageViewer viewer = new WebImageViewer { ID = "iv" };
            // The field is read as a property of each bound object. For strings, Length gives 1
            // for a and 2 for bb, and these become the text of ImageUrl.
            viewer.ImageItemBinding.ImageUrlField = "Length";
            viewer.DataSource = new[] { "a", "bb" };
            viewer.DataBind();
            Assert.Equal(new[] { "1", "2" }, viewer.Items.ConvertAll(i => i.ImageUrl));
            // An XML source is bound as a hierarchy. XPath picks the outer c, and its nested c is
            // bound too, so the items read x then y, and the earlier table items are gone.
            dropDown.DataSource = new XmlDataSource { Data = "<r><c name='x'><c name='y'/></c></r>", XPath = "r/c", EnableCaching = false };
            dropDown.DropDownItemBinding.TextField = "name";
            dropDown.DropDownItemBinding.ValueField = null;
            dropDown.DataBind();
            Assert.Equal(new[] { "x", "y" }, dropDown.Items.ConvertAll(i => i.Text));

            // A data source that is neither a list nor a hierarchy, here an int, makes DataBind
            // throw InvalidOperationException.
            dropDown.DataSource = 5;
            Assert.Throws<InvalidOperationException>(() => dropDown.DataBind());
        }

        [Fact]
        public void ImageViewerPreloadsItsImagesThroughTheImageManager()
        {
            WebImageViewer viewer = new WebImageViewer { ID = "iv" };
            viewer.Items.Add(new ImageItem { ImageUrl = "img/a.png" });
            string html = Render(viewer);
            // Every image URL is written as an img inside a hidden div named after the viewer's
            // ID.
            Assert.Contains("<div id=\"iv_Images\" style=\"display:none;\">", html);
            Assert.Contains("<img src=\"img/a.png\" alt=\"\" />", html);
            Assert.DoesNotContain("iv_AuxImages", html);
        }

        [Fact]
        public void DragDropSettingsKeepTheTreesSettings()
        {
            WebDataTree tree = new WebDataTree();
            DragDropSettings settings = tree.DragDropSettings;
            // A new tree's drag-and-drop settings are empty but already report their defaults: an
            // expand delay of 1000, Default mode, and the drop indicator's Move to {0} format.
            Assert.True(settings.IsEmpty);
            Assert.Equal(1000, settings.ExpandDelay);
            Assert.Equal(DragDropMode.Default, settings.DragDropMode);
            Assert.Equal("Move to {0}", settings.DropIndicator.MoveToTextFormatString);
            settings.EnableDragDrop = true;
            settings.DragDropMode = DragDropMode.Copy;
            // Setting any value makes the settings non-empty, and the change shows in the tree's
            // own saved client state.
            Assert.False(settings.IsEmpty);
            Assert.Equal(DragDropMode.Copy, settings.DragDropMode);
            Assert.Contains("\"T13\":true", tree.SaveClientState());
        }

        [Fact]
        public void DataTreeRendersItsNodesAndRaisesNodeClickForAClickPostedInItsClientState()
        {
            WebDataTree tree = new WebDataTree { ID = "Tree" };
            DataTreeNodeClickEventArgs clicked = null;
            tree.NodeClick += (s, e) => clicked = e;
            // The page reads the posted click before its Load adds the nodes; the tree waits until it loads.
            Assert.False(((IPostBackDataHandler)tree).LoadPostData("Tree", new NameValueCollection { { "Tree$clientState", "[[{},{},[],[],[[\"0.0\",13,0]]]]" } }));
            // Address 0.0 in the posted click is the first child of the first root node, which
            // here is Oslo.
            DataTreeNode cities = new DataTreeNode { Text = "Cities" };
            cities.Nodes.Add(new DataTreeNode { Text = "Oslo" });
            tree.Nodes.Add(cities);
            // OnLoad is protected, so it is called by reflection. The stored click is matched to a
            // node and NodeClick is raised only at this point.
            typeof(WebDataTree).GetMethod("OnLoad", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { EventArgs.Empty });
            Assert.Same(cities.Nodes[0], clicked.Node);

            string html = Render(tree);
            // Each node is written as an li whose adr attribute holds its address, with its
            // children in a nested ul. The node text also appears quoted and HTML-encoded
            // elsewhere in the output.
            Assert.Contains("<li adr=\"0\">Cities<ul>", html);
            Assert.Contains("<li adr=\"0.0\">Oslo</li>", html);
            Assert.Contains("&quot;Oslo&quot;", html);
        }

        [Fact]
        public void TextEditorRendersItsTextInAnInputAndRaisesValueChangedForADifferentPostedText()
        {
            WebTextEditor editor = new WebTextEditor { ID = "Editor", Text = "Ada" };
            // A single-line editor renders an input whose name is the control's ID, the same key
            // that LoadPostData later reads.
            Assert.Contains("<input id=\"Editor_text\" name=\"Editor\" type=\"text\" value=\"Ada\" />", Render(editor));
            editor.MultiLine.Rows = 4;
            // Setting Rows switches the output to a textarea, and cols 20 is written by default.
            Assert.Contains("<textarea id=\"Editor_text\" name=\"Editor\" rows=\"4\" cols=\"20\">Ada</textarea>", Render(editor));

            TextEditorValueChangedEventArgs changed = null;
            editor.ValueChanged += (s, e) => changed = e;
            IPostBackDataHandler handler = editor;
            // LoadPostData reports a change only when the posted text differs from the current
            // one. The event itself is raised later by RaisePostDataChangedEvent, as a page does
            // after all post data is loaded.
            Assert.False(handler.LoadPostData("Editor", new NameValueCollection { { "Editor", "Ada" } }));
            Assert.True(handler.LoadPostData("Editor", new NameValueCollection { { "Editor", "Grace" } }));
            handler.RaisePostDataChangedEvent();
            // The event carries the text from before and after the post, and the posted text is
            // what gets rendered afterwards.
            Assert.Equal("Ada", changed.OldValue);
            Assert.Equal("Grace", changed.NewValue);
            Assert.Contains(">Grace</textarea>", Render(editor));
        }
    }
}
