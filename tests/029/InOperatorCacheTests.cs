/*
 * Checks two grid filter pieces. The first is the cache the In operator builds from a condition's
 * value list, and when that cache stops being valid: a change of case sensitivity, a new value
 * object, or a new column data type. The second is that a filter value list item keeps its value
 * and display text through a BinaryFormatter round trip.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Tests
{
    public class InOperatorCacheTests
    {
        [Fact]
        public void CacheStaysValidForItsOwnValueUntilCaseOrColumnTypeChanges()
        {
            var layout = new UltraGrid().DisplayLayout;
            UltraGridColumn column = layout.AddBand("Orders").AddColumn("Qty", typeof(int));
            object lastValue = 5;
            var condition = new FilterCondition(column, lastValue);
            // The cache is built for the list {3, 5} with case sensitivity off, so IsMatch answers
            // true for 5 and false for 4.
            var cache = new InOperatorCache(condition, lastValue, new object[] { 3, 5 }, false);

            Assert.True(cache.IsMatch(5, condition));
            Assert.False(cache.IsMatch(4, condition));

            Assert.True(cache.IsValid(lastValue, false, typeof(int)));
            Assert.False(cache.IsValid(lastValue, true, typeof(int)));
            // The value is compared by reference: an equal value in a new box is not the cached one,
            // so the grid builds a new cache rather than matching against a stale one.
            Assert.False(cache.IsValid(5, false, typeof(int)));

            // The type passed in is still int, yet the cache is no longer valid, so validity
            // follows the column's current data type and not only the argument.
            column.DataType = typeof(string);
            Assert.False(cache.IsValid(lastValue, false, typeof(int)));
        }

        [Fact]
        public void AFilterValueListItemSurvivesABinaryRoundTrip()
        {
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            formatter.Serialize(stream, new FilterValueListItem(5, "five"));
            stream.Position = 0;

            FilterValueListItem read = (FilterValueListItem)formatter.Deserialize(stream);
            Assert.Equal(5, read.DataValue);
            Assert.Equal("five", read.DisplayText);
        }
    }
}
