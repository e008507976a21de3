/*
 * Exercises the classic web navigator: licence refusal of the tree and menu controls, the Nodes
 * model with its positional ids and search, the DHTML and down-level tree renderers, and the
 * view-state round trip of a node tree. TreeProps builds the RenderProps that the renderer and
 * state tests share, calling CleanName after UniqueID is set.
 */
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Web.UI;
using Infragistics.WebUI.UltraWebNavigator;
using Xunit;

namespace Tests
{
    public class NavigatorTests
    {
        [Fact]
        public void UltraWebTreeAndUltraWebMenuAreRefusedALicence()
        {
            Assert.Throws<LicenseException>(() => new UltraWebTree());
            Assert.Throws<LicenseException>(() => new UltraWebMenu());
        }

        [Fact]
        public void NodesKnowTheirAddressLevelAndParentAndAreFoundInTreeOrder()
        {
            Nodes nodes = new Nodes();
            Node first = nodes.Add("First");
            Node second = nodes.Add("Second");
            Node child = second.Nodes.Add("child");
            Node grandChild = child.Nodes.Add("First");

            // Ids are made from one-based positions: second root node, its first child, that
            // child's first child gives _2_1_1, while Level counts from zero at the root.
            Assert.Equal("_2_1_1", grandChild.GetIdString());
            Assert.Equal(2, grandChild.Level);
            Assert.Same(second, child.Parent);
            Assert.Same(child, second.FirstNode);
            Assert.Same(second, first.NextNode);
            // Search ignores case and walks in tree order, so the root node First is found before
            // its namesake grandchild.
            Assert.Same(first, nodes.Search("first", null, null, false));
            // Given first as the start node, the search continues after it and reaches the
            // grandchild.
            Assert.Same(grandChild, nodes.Search("first", null, first, false));
            Assert.Null(nodes.Search("first", null, first, true));

            // Inserting ahead of child moves it to second place, so the grandchild's id becomes
            // _2_2_1: ids follow position, not creation.
            second.Nodes.Insert(0, new Node("new", "tag", null, null, null));
            Assert.Equal("_2_2_1", grandChild.GetIdString());
            // With text null, the second argument matches by tag instead.
            Assert.Same(second.Nodes[0], nodes.Search(null, "tag", null, false));
        }

        static RenderProps TreeProps(Nodes nodes)
        {
            RenderProps rp = new RenderProps();
            rp.Nodes = nodes;
            rp.Style = new Style(false);
            rp.projectProps = new ProjectProps();
            // The dollar sign stays in the posted name but is dropped from element ids, as the
            // ctltree_2 checks below show.
            rp.UniqueID = "ctl$tree";
            rp.CleanName();
            return rp;
        }

        [Fact]
        public void TheTreeRenderersWriteEachNodeUnderItsAddressAndOnlyExpandedChildrenDownLevel()
        {
            Nodes nodes = new Nodes();
            nodes.Add("A");
            Node b = nodes.Add("B <b>");
            b.Nodes.Add("B1").TargetUrl = "b1.aspx";
            RenderProps rp = TreeProps(nodes);

            StringWriter html = new StringWriter();
            new RenderDhtmlTree(rp).Render(new HtmlTextWriter(html));
            Assert.Contains("id=\"ctltree_2\"", html.ToString());
            // Node text is HTML-encoded, so the angle bracket in B's text is written as &lt;.
            Assert.Contains("B &lt;b", html.ToString());
            // B's child container carries the M prefix and starts hidden because B is not
            // expanded.
            Assert.Contains("id=\"Mctltree_2\" style=\"display:none;\"", html.ToString());
            Assert.Contains("<a href=\"b1.aspx\">B1</a>", html.ToString());
            Assert.Contains("name=\"ctl$tree\"", html.ToString());

            html = new StringWriter();
            new RenderDownLevelTree(rp).Render(new HtmlTextWriter(html));
            // For collapsed B the down-level output writes only an Expand link and leaves B1 out;
            // once Expanded is set the link becomes Collapse and B1 is written.
            Assert.Contains("ctltree_2:Expand", html.ToString());
            Assert.DoesNotContain("B1", html.ToString());
            b.Expanded = true;
            html = new StringWriter();
            new RenderDownLevelTree(rp).Render(new HtmlTextWriter(html));
            Assert.Contains("ctltree_2:Collapse", html.ToString());
            Assert.Contains("B1", html.ToString());
        }

        [Fact]
        public void TheTreesNodesGoThroughViewStateAsXml()
        {
            Nodes nodes = new Nodes();
            Node a = nodes.Add("A");
            a.Tag = "t";
            a.Checked = true;
            a.Nodes.Add("A1").Expanded = true;
            // State saved from one RenderProps and loaded into a fresh one with empty Nodes
            // rebuilds text, tag, checked and expanded flags and the positional ids.
            object state = ((IStateManager)TreeProps(nodes)).SaveViewState();

            RenderProps copy = TreeProps(new Nodes());
            ((IStateManager)copy).LoadViewState(state);

            Node read = Assert.Single(copy.Nodes.Cast<Node>());
            Assert.Equal("A", read.Text);
            Assert.Equal("t", read.Tag);
            Assert.True(read.Checked);
            Assert.True(read.Nodes[0].Expanded);
            Assert.Equal("_1_1", read.Nodes[0].GetIdString());
        }
    }
}
