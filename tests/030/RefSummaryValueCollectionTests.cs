/*
 * Tests the collection that lists one summary's calc references across the grid's rows
 * collections. A shared helper builds a layout with two summaries and two parent rows of two
 * children each, which gives three rows collections. The expected order is the root rows first,
 * then each group's child rows. With deferred calculation, only collections on screen and matching
 * the filtering reference are listed, and repeated enumerations agree.
 */
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Tests
{
    public class RefSummaryValueCollectionTests
    {
        /// <summary>
        /// The result has three rows collections: the root rows and the child rows of each group.
        /// The second summary makes the enumeration pick out total alone.
        /// </summary>
        private static UltraGridLayout GroupedLayout(out SummarySettings total, out UltraGridRow[] groups)
        {
            var layout = new UltraGrid().DisplayLayout;
            UltraGridBand band = layout.AddBand("Orders");
            total = band.AddSummary("Total");
            band.AddSummary("Count");
            groups = new[] { layout.Rows.Add(), layout.Rows.Add() };
            foreach (UltraGridRow group in groups)
            {
                group.ChildRows.Add();
                group.ChildRows.Add();
            }
            return layout;
        }

        private static List<object> Enumerate(RefSummaryValueCollection collection)
        {
            var list = new List<object>();
            foreach (object o in collection)
                list.Add(o);
            return list;
        }

        [Fact]
        public void EnumeratesTheSummaryValueOfEveryRowsCollection()
        {
            UltraGridLayout layout = GroupedLayout(out SummarySettings total, out UltraGridRow[] groups);
            // A reference to total is passed as the filter, so every collection's total value is
            // listed, root first.
            var collection = new RefSummaryValueCollection(new SummarySettingsReference(total), total, null);

            Assert.Equal(new object[]
            {
                layout.Rows.SummaryValues[total].CalcReference,
                groups[0].ChildRows.SummaryValues[total].CalcReference,
                groups[1].ChildRows.SummaryValues[total].CalcReference,
            }, Enumerate(collection));
        }

        [Fact]
        public void DeferredCalculationEnumeratesOnlyTheReferencedSummariesOnScreen()
        {
            UltraGridLayout layout = GroupedLayout(out SummarySettings total, out UltraGridRow[] groups);
            layout.SummaryCalculationsDeferred = true;
            // Only the second group's children are scrolled into view. Under deferred calculation,
            // that collection's summary is the only one counted as on screen.
            layout.RowScrollRegions[0].ScrollRowsIntoView(groups[1].ChildRows[0], groups[1].ChildRows[1]);

            var collection = new RefSummaryValueCollection(new SummarySettingsReference(total), total, null);
            var expected = new object[] { groups[1].ChildRows.SummaryValues[total].CalcReference };
            // Each enumeration is collected into a fresh list, so two calls can be compared.
            Assert.Equal(expected, Enumerate(collection));
            // A second enumeration starts over with the same summaries.
            Assert.Equal(expected, Enumerate(collection));

            // Without a reference to filter by, every rows collection is enumerated.
            Assert.Equal(3, Enumerate(new RefSummaryValueCollection(null, total, null)).Count);
        }
    }
}
