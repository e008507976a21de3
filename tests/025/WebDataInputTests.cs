/*
 * Tests the text editor's button appearance and its down-level HTML. Images and styles set on the
 * appearance survive a view-state round trip. A password editor never writes its text into the
 * page. A plain editor encodes its text and writes its readonly, tabindex and disabled attributes.
 */
using System.Web.UI;
using Infragistics.WebUI.WebDataInput;
using Xunit;

namespace Tests
{
    public class WebDataInputTests
    {
        [Fact]
        public void ButtonsAppearanceKeepsItsImagesAndStylesInViewState()
        {
            WebTextEdit edit = new WebTextEdit();
            ((IStateManager)edit.ButtonsAppearance).TrackViewState();
            // Tracking starts before the properties are set, because view state only records
            // changes made while it is tracking.
            edit.ButtonsAppearance.CustomButtonImageUrl = "btn.gif";
            edit.ButtonsAppearance.ButtonHoverStyle.CssClass = "hot";

            // The factory supplies an untouched appearance from a new editor, and the copied
            // values are read from it.
            ButtonsAppearance copy = ClassicWebTests.RoundTrip(edit.ButtonsAppearance, () => new WebTextEdit().ButtonsAppearance);

            Assert.Equal("btn.gif", copy.CustomButtonImageUrl);
            Assert.Equal("hot", copy.ButtonHoverStyle.CssClass);
            // An image URL that was never set reads back as an empty string, not null.
            Assert.Equal("", copy.CustomButtonPressedImageUrl);
        }

        [Fact]
        public void APasswordEditorWritesNoneOfItsTextIntoThePage()
        {
            WebTextEdit edit = new WebTextEdit { ID = "pin", Text = "s3cret", PasswordMode = true, Section508Compliant = true };

            string html = ClassicWebTests.Render(edit).Trim();

            Assert.StartsWith("<input type=\"password\"", html);
            // The text must appear neither as a value nor as a title, unlike in the next test,
            // where both attributes carry it.
            Assert.DoesNotContain("s3cret", html);
        }

        [Fact]
        public void WebTextEditRendersItsDownLevelInput()
        {
            WebTextEdit edit = new WebTextEdit { ID = "name", Text = "a\"b", ReadOnly = true, TabIndex = 3, Section508Compliant = true };

            string html = ClassicWebTests.Render(edit).Trim();

            // The quote in the text is encoded as &quot; in both value and title, and ReadOnly
            // renders as a bare readonly attribute.
            Assert.Equal("<input type=\"text\" value=\"a&quot;b\" title=\"a&quot;b\" id=\"name\" name=\"name\" readonly tabindex=\"3\">", html);
            edit.PasswordMode = true;
            edit.Enabled = false;
            Assert.StartsWith("<input type=\"password\"", ClassicWebTests.Render(edit).Trim());
            // The same control is rendered again after switching to password mode and disabling
            // it, and disabling adds a bare disabled attribute.
            Assert.Contains(" disabled", ClassicWebTests.Render(edit));
        }
    }
}
