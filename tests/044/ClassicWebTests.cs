/*
 * Checks the classic web controls without a page or a request. View state is saved from one object
 * and loaded into a fresh one, HTML is rendered into a string, and posted data or client-state XML
 * is applied to objects. Controls not referenced by type are created by name from the assembly
 * that holds DropButton, and their properties are set by reflection. Rendered output is searched
 * for exact fragments of the generated client script, so these tests pin the order and escaping of
 * the arrays that script receives.
 */
using System;
using System.IO;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using Infragistics.WebUI.WebDropDown;
using Infragistics.WebUI.WebSchedule.UltraWebTab;
using Infragistics.WebUI.WebSchedule.Util;
using Xunit;

namespace Tests
{
    public class ClassicWebTests
    {
        // Saves the object's view state and loads it into a fresh one, as a postback does.
        internal static T RoundTrip<T>(T source, Func<T> create) where T : IStateManager
        {
            // The copy starts tracking before it loads, as a page does. In ASP.NET only changes
            // made while tracking are saved, which is why callers start tracking on the source
            // before setting the values they check.
            object state = source.SaveViewState();
            T copy = create();
            copy.TrackViewState();
            copy.LoadViewState(state);
            return copy;
        }

        internal static string Render(Control control)
        {
            StringWriter text = new StringWriter();
            control.RenderControl(new HtmlTextWriter(text));
            return text.ToString();
        }

        static object Create(string typeName, params object[] args)
        {
            // Passing true makes an unknown name throw instead of returning null, and the
            // NonPublic flag lets non-public constructors be used.
            Type type = typeof(DropButton).Assembly.GetType(typeName, true);
            return Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);
        }

        /// <summary>
        /// These read and write a public property by name, so a test can set properties on an
        /// object typed only as WebControl or object.
        /// </summary>
        static object Get(object o, string name) { return o.GetType().GetProperty(name).GetValue(o, null); }
        static void Set(object o, string name, object value) { o.GetType().GetProperty(name).SetValue(o, value, null); }

        [Fact]
        public void WebDateChooserAndWebDayViewAreRefusedALicence()
        {
            // Both constructors throw LicenseException, so these two controls cannot be created
            // here at all.
            Assert.Throws<System.ComponentModel.LicenseException>(() => new Infragistics.WebUI.WebSchedule.WebDateChooser());
            Assert.Throws<System.ComponentModel.LicenseException>(() => new Infragistics.WebUI.WebSchedule.WebDayView());
        }

        [Fact]
        public void WebScheduleInfoPostsActiveDayChangedBackOnlyWithAnActiveDayHandler()
        {
            // The rendered script lists client events as triples of name, handler text and a flag.
            // ActiveDayChanged has no handler text and flag 0 until a server handler is attached,
            // and then its flag becomes 1.
            Infragistics.WebUI.WebSchedule.WebScheduleInfo info = new Infragistics.WebUI.WebSchedule.WebScheduleInfo { ID = "info" };
            info.ClientEvents.ActivityAdding = "onAdd";
            Assert.Contains("[\"ActiveDayChanged\",\"\",0],[\"ActivityAdding\",\"onAdd\",0]", Render(info));

            info.ActiveDayChanged += delegate { };
            Assert.Contains("[\"ActiveDayChanged\",\"\",1],[\"ActivityAdding\",\"onAdd\",0]", Render(info));
        }

        [Fact]
        public void WebDialogActivatorAndManagerRenderTheirCreationScript()
        {
            foreach (string name in new[] { "WebDialogActivator", "WebDialogManager" })
            {
                // Both dialog types are reached by name and share the same properties, so one loop
                // checks both.
                WebControl dialog = (WebControl)Create("Infragistics.WebUI.WebDialog." + name);
                dialog.ID = "dlg";
                Set(dialog, "ContentUrl", "Edit.aspx?a=\"1\"");
                Set(dialog, "Caption", "Edit");
                Set(dialog, "FormWidth", 300);
                Set(Get(dialog, "ClientEvents"), "DialogLoaded", "onLoaded");

                string html = Render(dialog);

                Assert.Contains("<input type=\"hidden\" id=\"dlg_hidden\" name=\"dlg\"", html);
                // The expected fragment lists ContentUrl with its inner quotes escaped, Caption
                // and FormWidth, followed by 0,0. Then come the event triples, with DialogLoading
                // empty and DialogLoaded carrying onLoaded.
                Assert.Contains("ig_create" + name + "(\"dlg\",[\"Edit.aspx?a=\\\"1\\\"\",\"Edit\",300,0,0],[[[\"DialogLoading\",\"\",0],[\"DialogLoaded\",\"onLoaded\",0],", html);
            }
        }

        static object CallControl(Control control, string method, params object[] args)
        {
            // TrackViewState, SaveViewState and LoadViewState are protected on Control, so they
            // are invoked through reflection on that type.
            return typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, args);
        }

        [Fact]
        public void ASmartControlsPropertiesAndClientEventsComeBackFromItsViewState()
        {
            Infragistics.WebUI.WebDialog.WebDialogActivator activator = new Infragistics.WebUI.WebDialog.WebDialogActivator();
            // Tracking starts before Caption and the client event are set, so both are saved; in
            // the copy, an event that was never set reads back as an empty string.
            CallControl(activator, "TrackViewState");
            activator.Caption = "Edit";
            activator.ClientEvents.DialogClosed = "onClosed";
            object state = CallControl(activator, "SaveViewState");

            Infragistics.WebUI.WebDialog.WebDialogActivator copy = new Infragistics.WebUI.WebDialog.WebDialogActivator();
            CallControl(copy, "LoadViewState", state);

            Assert.Equal("Edit", copy.Caption);
            Assert.Equal("onClosed", copy.ClientEvents.DialogClosed);
            Assert.Equal("", copy.ClientEvents.DialogLoaded);
        }

        [Fact]
        public void ScrollButtonsDropButtonAndClientEventsKeepTheirViewState()
        {
            // A ScrollButtons needs a RenderProps built around a Panel, and both are made by name;
            // the same factory makes the source and the fresh copy.
            Func<ScrollButtons> newButtons = () => (ScrollButtons)Create("Infragistics.WebUI.WebSchedule.UltraWebTab.ScrollButtons",
                Create("Infragistics.WebUI.WebSchedule.UltraWebTab.RenderProps", new Panel(), true));
            ScrollButtons buttons = newButtons();
            buttons.Delay = 250;
            buttons.Visibility = ScrollButtonsVisibility.None;
            buttons.LeftButton.Image = "left.gif";
            buttons.MoreTabs.ImageOnLeft = "more.gif";
            buttons.HoverStyle.CssClass = "hover";

            ScrollButtons buttonsCopy = RoundTrip(buttons, newButtons);
            Assert.Equal(250, buttonsCopy.Delay);
            Assert.Equal(ScrollButtonsVisibility.None, buttonsCopy.Visibility);
            Assert.Equal("left.gif", buttonsCopy.LeftButton.Image);
            // RightButton was never set and reads back empty, while a button that holds a value
            // shows (Set) as its text.
            Assert.Equal("", buttonsCopy.RightButton.Image);
            Assert.Equal("more.gif", buttonsCopy.MoreTabs.ImageOnLeft);
            Assert.Equal("hover", buttonsCopy.HoverStyle.CssClass);
            Assert.Equal("(Set)", buttonsCopy.LeftButton.ToString());

            // DropButton starts tracking before its image and style change, and its Style's
            // BackColor comes back with the button's own view state.
            DropButton drop = new DropButton();
            ((IStateManager)drop).TrackViewState();
            drop.ImageUrl1 = "down.gif";
            drop.Style.BackColor = System.Drawing.Color.Red;
            DropButton dropCopy = RoundTrip(drop, () => new DropButton());
            Assert.Equal("down.gif", dropCopy.ImageUrl1);
            Assert.Equal(System.Drawing.Color.Red, dropCopy.Style.BackColor);
            Assert.Equal("(Set)", dropCopy.ToString());

            // Here the CSS classes are set before tracking and the colors after it; the test
            // checks that the colors set while tracking come back in both Style and HoverStyle.
            DropButton styled = new DropButton();
            styled.Style.CssClass = "button";
            styled.HoverStyle.CssClass = "hover";
            ((IStateManager)styled).TrackViewState();
            styled.Style.BackColor = System.Drawing.Color.Blue;
            styled.HoverStyle.BackColor = System.Drawing.Color.Green;
            DropButton styledCopy = RoundTrip(styled, () => new DropButton());
            Assert.Equal(System.Drawing.Color.Blue, styledCopy.Style.BackColor);
            Assert.Equal(System.Drawing.Color.Green, styledCopy.HoverStyle.BackColor);

            ClientSideEvents events = new ClientSideEvents();
            ((IStateManager)events).TrackViewState();
            events.ValueChanged = "changed";
            Assert.Equal("changed", RoundTrip(events, () => new ClientSideEvents()).ValueChanged);
        }

        public class Target
        {
            public int Count { get; set; }
            public string Text { get; set; }
            public int[] Slots { get; } = new int[3];
            public Target Child { get; set; }
        }

        [Fact]
        public void ClientStateXmlParserAppliesPostedXmlToProperties()
        {
            XmlDocument doc = new XmlDocument();
            // The XML uses count in lower case, a URL-encoded Text (a%20b becomes a b), a Slots
            // element that sets index 2 of the array to 7, and a child element applied to the
            // existing Child object.
            doc.LoadXml("<State count=\"4\" Text=\"a%20b\"><Slots><I Index=\"2\" Value=\"7\"/></Slots><child Count=\"9\"/></State>");
            Target target = new Target { Child = new Target() };

            ClientStateXmlParser.ProcessXmlData(new Panel(), doc.DocumentElement, target, true);

            Assert.Equal(4, target.Count);
            Assert.Equal("a b", target.Text);
            Assert.Equal(new[] { 0, 0, 7 }, target.Slots);
            Assert.Equal(9, target.Child.Count);

            Target exact = new Target();
            // Without the trailing true argument, the lower-case count attribute does not reach
            // Count, which stays 0.
            ClientStateXmlParser.ProcessXmlData(new Panel(), doc.DocumentElement, exact);
            Assert.Equal(0, exact.Count);
        }

        [Fact]
        public void ClassicWebTextEditTakesTheTextPostedInItsInput()
        {
            Infragistics.WebUI.WebDataInput.WebTextEdit edit = new Infragistics.WebUI.WebDataInput.WebTextEdit { ID = "Name", Text = "Ada" };
            // The input's name attribute is read from the rendered HTML, so the posted collection
            // uses the same key the control writes.
            string name = System.Text.RegularExpressions.Regex.Match(Render(edit), "name=\"([^\"]*)\"").Groups[1].Value;

            ((IPostBackDataHandler)edit).LoadPostData(name, new System.Collections.Specialized.NameValueCollection { { name, "Grace" } });

            Assert.Equal("Grace", edit.Text);
            // After the post data is loaded, both Text and the next render carry the posted value.
            Assert.Contains("value=\"Grace\"", Render(edit));
        }
    }
}
