/*
 * Checks that client-side handler names set after view-state tracking starts come back from a save
 * and load through ClassicWebTests.RoundTrip, and that an event never set reads back as an empty
 * string.
 */
using System.Web.UI;
using Infragistics.WebUI.WebControls.Buttons;
using Xunit;

namespace Tests
{
    public class ButtonClientSideEventsTests
    {
        [Fact]
        public void ButtonClientSideEventsKeepTheirHandlerNamesInViewState()
        {
            ButtonClientSideEvents events = new ButtonClientSideEvents();
            ((IStateManager)events).TrackViewState();
            events.Click = "onClick";
            events.MouseOver = "onOver";

            ButtonClientSideEvents copy = ClassicWebTests.RoundTrip(events, () => new ButtonClientSideEvents());

            Assert.Equal("onClick", copy.Click);
            Assert.Equal("onOver", copy.MouseOver);
            Assert.Equal("", copy.KeyDown);
        }
    }
}
