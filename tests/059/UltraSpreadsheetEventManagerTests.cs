/*
 * Exercises an event manager whose events fall into a before group and an after group, with an
 * all-events group spanning both. Each step switches one group off, checks that only that group's
 * events report disabled, then switches it back on so the next step starts with everything
 * enabled. The last step goes the other way: switching off one event makes its whole group report
 * disabled.
 */
using Infragistics.Win.UltraWinSpreadsheet;
using Xunit;

namespace Tests
{
    public class UltraSpreadsheetEventManagerTests
    {
        [Fact]
        public void GroupsEnableAndDisableTheirOwnEvents()
        {
            var events = new UltraSpreadsheetEventManager();

            events.SetEnabled(UltraSpreadsheetEventGroups.BeforeEvents, false);
            Assert.False(events.IsEnabled(UltraSpreadsheetEventIds.EditModeEntering));
            Assert.False(events.IsEnabled(UltraSpreadsheetEventIds.PerformingAction));
            Assert.False(events.IsEnabled(UltraSpreadsheetEventIds.UserPromptDisplaying));
            Assert.True(events.IsEnabled(UltraSpreadsheetEventIds.EditModeEntered));
            Assert.True(events.IsEnabled(UltraSpreadsheetEventIds.ZoomGesture));
            // A group reports enabled here because none of its events has been switched off.
            Assert.True(events.IsEnabled(UltraSpreadsheetEventGroups.AfterEvents));
            Assert.False(events.IsEnabled(UltraSpreadsheetEventGroups.BeforeEvents));

            events.SetEnabled(UltraSpreadsheetEventGroups.BeforeEvents, true);
            events.SetEnabled(UltraSpreadsheetEventGroups.AfterEvents, false);
            Assert.False(events.IsEnabled(UltraSpreadsheetEventIds.WorkbookDirtied));
            Assert.False(events.IsEnabled(UltraSpreadsheetEventIds.ActiveCellChanged));
            Assert.True(events.IsEnabled(UltraSpreadsheetEventIds.EditModeExiting));
            Assert.True(events.IsEnabled(UltraSpreadsheetEventIds.MouseEnterElement));

            events.SetEnabled(UltraSpreadsheetEventGroups.AfterEvents, true);
            events.SetEnabled(UltraSpreadsheetEventGroups.AllEvents, false);
            Assert.False(events.IsEnabled(UltraSpreadsheetEventIds.GestureStarting));
            Assert.False(events.IsEnabled(UltraSpreadsheetEventGroups.AllEvents));
            events.SetEnabled(UltraSpreadsheetEventGroups.AllEvents, true);

            // Only SelectionChanged is switched off, yet AfterEvents then reports disabled, so a
            // group's state is read from all of its events.
            events.SetEnabled(UltraSpreadsheetEventIds.SelectionChanged, false);
            Assert.False(events.IsEnabled(UltraSpreadsheetEventIds.SelectionChanged));
            Assert.False(events.IsEnabled(UltraSpreadsheetEventGroups.AfterEvents));
        }
    }
}
