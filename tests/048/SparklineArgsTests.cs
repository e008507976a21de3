/*
 * Checks that the engine's sparkline label arguments and tooltip context convert to wrapper types
 * through WidgetUtilities.ToExternalObject and back through FromExternalObject. The wrapper reads
 * and writes through to the object it wraps.
 */
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;
using Xunit;
using Win = Infragistics.Win.DataVisualization;

namespace Tests
{
    public class SparklineArgsTests
    {
        [Fact]
        public void SparklineArgsCreateExternalWrappersOverThemselves()
        {
            SparklineFormatLabelEventArgs args = new SparklineFormatLabelEventArgs { Value = 4.5, Label = "a" };
            Win.SparklineFormatLabelEventArgs external = (Win.SparklineFormatLabelEventArgs)WidgetUtilities.ToExternalObject(args);
            Assert.Equal(4.5, external.Value);
            // Setting the label on the wrapper is expected to change the engine arguments, so the
            // wrapper forwards sets as well as gets.
            external.Label = "4.50";
            Assert.Equal("4.50", args.Label);
            Assert.Same(args, WidgetUtilities.FromExternalObject(external));
            // With no wrapper assigned, each read builds a new one.
            Assert.NotSame(external, WidgetUtilities.ToExternalObject(args));

            SparklineToolTipContext context = new SparklineToolTipContext { High = 9, Low = 1, First = 3, Last = 7 };
            Win.SparklineToolTipContext tip = (Win.SparklineToolTipContext)WidgetUtilities.ToExternalObject(context);
            // The four statistics are read through the wrapper. Their values 9, 1, 3 and 7 are all
            // different, so any swapped pair would fail the check.
            Assert.Equal(new double[] { 9, 1, 3, 7 }, new[] { tip.High, tip.Low, tip.First, tip.Last });
        }
    }
}
