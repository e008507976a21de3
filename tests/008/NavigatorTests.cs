using System.ComponentModel;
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

            Assert.Equal("_2_1_1", grandChild.GetIdString());
            Assert.Equal(2, grandChild.Level);
            Assert.Same(second, child.Parent);
            Assert.Same(child, second.FirstNode);
            Assert.Same(second, first.NextNode);
            Assert.Same(first, nodes.Search("first", null, null, false));
            Assert.Same(grandChild, nodes.Search("first", null, first, false));
            Assert.Null(nodes.Search("first", null, first, true));

            second.Nodes.Insert(0, new Node("new", "tag", null, null, null));
            Assert.Equal("_2_2_1", grandChild.GetIdString());
            Assert.Same(second.Nodes[0], nodes.Search(null, "tag", null, false));
        }
    }
}
