/*
 * Checks the grid's editor providers. Each provider answers CanEdit for the types it handles and
 * writes its own settings into its client state. Each also hands properties through to the editor
 * control it wraps, including the calendar's colours and date limits.
 */
using System;
using System.Drawing;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.EditorControls;
using Infragistics.Web.UI.GridControls;
using Xunit;

namespace Tests
{
    public class EditorProviderTests
    {
        [Fact]
        public void EditorProvidersAnswerCanEditTypeAndHandTheirPropertiesThrough()
        {
            TextEditorProvider text = new TextEditorProvider("text");
            Assert.True(text.CanEdit(typeof(string)));
            Assert.False(text.CanEdit(typeof(int)));
            Assert.True(text.ExitEditModeOnEnter);
            text.ExitEditModeOnEnter = false;
            Assert.Contains("\"type\":\"Infragistics.Web.UI.TextEditorProvider\"", text.ClientStateJson);
            // With ExitEditModeOnEnter turned off, the provider's client state array holds null
            // and then false.
            Assert.Contains("[null,false]", text.ClientStateJson);
            Assert.IsType<WebTextEditor>(text.Editor);

            Assert.True(new TextBoxProvider().CanEdit(typeof(Guid)));
            TextBoxProvider box = new TextBoxProvider();
            box.EditorControl.BackColor = Color.Red;
            // A colour set on EditorControl reads back from Editor, so the change reaches the
            // wrapped editor.
            Assert.Equal(Color.Red, ((TextBoxEditor)box.Editor).BackColor);

            Assert.True(new SliderProvider().CanEdit(typeof(DateTime)));
            Assert.False(new RatingEditorProvider().CanEdit(typeof(DateTime)));
            // The rating editor accepts byte but refuses DateTime and nullable int.
            Assert.False(new RatingEditorProvider().CanEdit(typeof(int?)));
            Assert.True(new RatingEditorProvider().CanEdit(typeof(byte)));

            WebCalendarProvider calendar = new WebCalendarProvider("cal");
            Assert.True(calendar.CanEdit(typeof(DateTime)));
            Assert.False(calendar.CanEdit(typeof(string)));
            Assert.Equal(Color.White, calendar.BackColor);
            calendar.MaxDate = new DateTime(2030, 1, 1);
            Assert.Equal(new DateTime(2030, 1, 1), calendar.MaxDate);
            // An unset MinDate reads as DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, calendar.MinDate);
            Assert.Equal("Infragistics.WebUI.WebSchedule.WebCalendar", calendar.TypeName);
        }
    }
}
