/*
 * Builds a menu with File holding Open, then Edit, checks the client state text it writes, and
 * feeds posted state back through IPostBackDataHandler. Items are addressed by dotted paths: the
 * root is -1, File 0, Open 0.0 and Edit 1.
 */
using System.Collections.Specialized;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.NavigationControls;
using Xunit;

namespace Tests
{
    public class DataMenuBotTests
    {
        [Fact]
        public void DataMenuBotWritesTheMenusClientStateAndRaisesItemEventsFromPostData()
        {
            WebDataMenu menu = new WebDataMenu { ID = "menu" };
            DataMenuItem file = new DataMenuItem("File");
            file.Items.Add(new DataMenuItem("Open"));
            menu.Items.Add(file);
            menu.Items.Add(new DataMenuItem("Edit"));

            string state = menu.SaveClientState();
            Assert.Contains("\"mivRoot\":\"igdm_MenuItemVerticalRoot\"", state);
            Assert.Contains("\"mihSelected\":\"igdm_MenuItemHorizontalSelected\"", state);
            Assert.Contains("\"tabIndex\":\"0\"", state);
            Assert.Contains("\"aoh\":true", state);
            Assert.Contains("[[\"-1\"],{}],[[\"0\"],{}],[[\"0.0\"],{}],[[\"1\"],{}]", state);
            Assert.Contains("\"F3\":2", state);

            DataMenuItem clicked = null, selected = null;
            menu.ItemClick += (s, e) => clicked = e.Item;
            menu.ItemSelected += (s, e) => selected = e.Item;
            menu.AutoPostBackFlags.ItemClick = AutoPostBackFlag.On;
            // Switching ItemClick autopostback on adds that event's entry to the state.
            Assert.Contains("[\"ItemClick\",\"\",1]", menu.SaveClientState());

            IPostBackDataHandler handler = menu;
            // An empty posted state changes nothing, so LoadPostData returns false.
            Assert.False(handler.LoadPostData("menu", new NameValueCollection { { "menu$clientState", "" } }));
            // This state renames item 0 to Files and carries entries for items 0.0 and 1; the item
            // events are held back until RaisePostDataChangedEvent.
            Assert.True(handler.LoadPostData("menu", new NameValueCollection { { "menu$clientState", "[[{},{},[],[{\"0\":[0,\"Files\"]}],[[\"0.0\",13,true],[\"1\",0,4],[\"1\",1,\"Change\"]]]]" } }));
            Assert.Null(clicked);
            handler.RaisePostDataChangedEvent();
            Assert.Same(file.Items[0], clicked);
            Assert.Same(menu.Items[1], selected);
            Assert.Same(menu.Items[1], menu.SelectedItem);
            Assert.Equal("Files", file.Text);
            Assert.Equal("Change", menu.Items[1].Text);
            // A state whose only entry targets item 1 loads without reporting a change.
            Assert.False(menu.LoadClientState("[[{},{},[],[],[[\"1\",0,1]]]]"));
        }
    }
}
