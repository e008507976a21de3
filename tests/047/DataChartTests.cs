/*
 * Tests the wrapper layer that puts the chart engine's objects behind a second set of types. Each
 * wrapper exposes its engine object as Implementation. The tests check four things: changes to
 * wrapper collections are repeated on the engine's collections, wrapper properties reach the
 * engine object, brush scales pass their brushes on and report changes, and an axis named by Guid
 * is resolved against an axes collection later. Every test builds its own objects, so nothing is
 * shared between tests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Infragistics.Win.DataVisualization;
using Xunit;
using Ig = Infragistics.Controls.Charts;

namespace Tests
{
    public class DataChartTests
    {
        [Fact]
        public void UltraDataChartIsLicensed()
        {
            // The test expects construction without a valid license to throw, which is why the
            // other tests use the engine and wrapper types directly and never build the control.
            Assert.Throws<LicenseException>(() => new UltraDataChart());
        }

        [Fact]
        public void SeriesCollectionsKeepStepWithTheEngine()
        {
            Ig.XamDataChart engine = new Ig.XamDataChart();
            // The collection is tied to this engine when it is constructed, and every later change
            // to it is expected to appear on engine.Series in the same order.
            SeriesCollection series = new SeriesCollection(engine);
            int resets = 0;
            // Counts reset notifications. Clear is expected to be the only call that raises one,
            // so the count of 1 checked below also shows that Add, Insert, Move, RemoveAt and the
            // indexer raise none.
            series.CollectionResetting += delegate { resets++; };
            BubbleSeries bubbles = new BubbleSeries();
            PointSeries points = new PointSeries();
            TRIXIndicator trix = new TRIXIndicator();
            series.Add(bubbles);
            series.Add(points);
            series.Insert(0, trix);
            // Trace: the two adds give bubbles, points; Insert(0) gives trix, bubbles, points;
            // Move(0, 2) carries trix to the end, giving bubbles, points, trix.
            series.Move(0, 2);
            Assert.Equal(series.Select(s => s.Implementation), engine.Series);
            // RemoveAt(0) drops bubbles and leaves points, trix. Assigning bubbles to slot 0 then
            // replaces points, so the engine should hold bubbles followed by trix.
            series.RemoveAt(0);
            series[0] = bubbles;
            Assert.Equal(new Ig.Series[] { bubbles.Implementation, trix.Implementation }, engine.Series);
            series.Clear();
            Assert.Empty(engine.Series);
            Assert.Equal(1, resets);

            StackedColumnSeries stacked = new StackedColumnSeries();
            StackedFragmentSeries fragment = new StackedFragmentSeries();
            // A stacked series owns its own nested collection of fragments, and that collection is
            // expected to mirror into the engine's stacked series just as the top-level collection
            // does.
            stacked.Series.Add(fragment);
            Assert.Same(fragment.Implementation, Assert.Single(((Ig.StackedSeriesBase)stacked.Implementation).Series));
        }

        [Fact]
        public void SeriesWrappersHandTheirSettingsToTheEngine()
        {
            BubbleSeries bubbles = new BubbleSeries();
            CustomPaletteBrushScale fill = new CustomPaletteBrushScale();
            NumericXAxis x = new NumericXAxis();
            bubbles.RadiusMemberPath = "Size";
            bubbles.FillScale = fill;
            bubbles.XAxis = x;
            List<int> data = new List<int> { 1, 2 };
            // The Same check on ItemsSource below shows that the engine receives this very list
            // instance, not a copy.
            bubbles.DataSource = data;
            Ig.BubbleSeries engine = bubbles.Implementation;
            Assert.Equal("Size", engine.RadiusMemberPath);
            Assert.Same(fill.Implementation, engine.FillScale);
            Assert.Same(x.Implementation, engine.XAxis);
            Assert.Same(data, engine.ItemsSource);
            // ExternalObject leads from the engine series back to the wrapper that owns it.
            Assert.Same(bubbles, engine.ExternalObject);
            // These two lines check defaults that a new wrapper sets on its engine series before
            // any property is assigned.
            Assert.Equal(TrendLineType.SimpleAverage, new TRIXIndicator().Implementation.TrendLineType);
            Assert.Equal(Ig.MarkerType.Automatic, new PointSeries().Implementation.MarkerType);

            // A series named its axis by id before the axis existed; the fix-up finds it.
            ScatterBase scatter = new BubbleSeries();
            // Only the Guid is stored here and no axis object is assigned, so YAxis stays
            // unresolved until the lookup below.
            scatter.YAxisId = Guid.NewGuid();
            AxesCollection axes = new AxesCollection(new Ig.XamDataChart());
            NumericYAxis y = new NumericYAxis { Id = scatter.YAxisId };
            axes.Add(y);
            // The call searches the collection for an axis whose Id equals the stored YAxisId and
            // gives the engine series that axis's engine object.
            scatter.FixupAxisReferences(axes);
            Assert.Same(y.Implementation, ((Ig.ScatterBase)scatter.Implementation).YAxis);
        }

        [Fact]
        public void BrushScalesHandTheirBrushesToTheEngineAndReportItsChanges()
        {
            CustomPaletteBrushScale scale = new CustomPaletteBrushScale();
            // A palette with no brushes is not ready. After the three adds below it is ready, and
            // the engine holds all three brushes.
            Assert.False(scale.IsReady);
            scale.Brushes.Add(new Infragistics.Win.DataVisualization.Brush(Color.Red));
            scale.Brushes.Add(new Infragistics.Win.DataVisualization.Brush(Color.Lime));
            scale.Brushes.Add(new Infragistics.Win.DataVisualization.Brush(Color.Blue));
            Assert.True(scale.IsReady);
            Assert.Equal(3, scale.Implementation.Brushes.Count);
            // Index 5 lies past the three brushes and still yields blue. Blue is index 2 whether
            // the scale clamps to the last brush or wraps (5 mod 3 = 2), so this check does not
            // tell those two behaviours apart.
            Assert.Equal(Color.Blue.ToArgb(), scale.GetBrush(5).Color.ToArgb());

            List<string> updates = new List<string>();
            // Each update carries the property name with its old and new values, recorded here as
            // Name:Old->New.
            scale.PropertyUpdated += (sender, e) => updates.Add(e.PropertyName + ":" + e.OldValue + "->" + e.NewValue);
            scale.BrushSelectionMode = BrushSelectionMode.Interpolate;
            // Select is the default mode, so it appears as the old value. One assignment must
            // produce exactly one update, and the engine must get the new mode.
            Assert.Equal(new[] { "BrushSelectionMode:Select->Interpolate" }, updates);
            Assert.Equal(Ig.BrushSelectionMode.Interpolate, scale.Implementation.BrushSelectionMode);
        }

        [Fact]
        public void EachBrushScaleHandlerHearsAChangeOnce()
        {
            CustomPaletteBrushScale scale = new CustomPaletteBrushScale();
            List<string> heard = new List<string>();
            // Two handlers sit on each event. Each handler must run once per change, and every
            // PropertyChanged handler must run before any PropertyUpdated handler.
            scale.PropertyChanged += (sender, e) => heard.Add("changed 1");
            scale.PropertyChanged += (sender, e) => heard.Add("changed 2");
            scale.PropertyUpdated += (sender, e) => heard.Add("updated 1");
            scale.PropertyUpdated += (sender, e) => heard.Add("updated 2");
            scale.BrushSelectionMode = BrushSelectionMode.Interpolate;
            Assert.Equal(new[] { "changed 1", "changed 2", "updated 1", "updated 2" }, heard);
        }

        [Fact]
        public void AResetBrushScaleHandsItsNewBrushesToTheEngine()
        {
            CustomPaletteBrushScale scale = new CustomPaletteBrushScale();
            scale.Brushes.Add(new Infragistics.Win.DataVisualization.Brush(Color.Red));
            // After ResetBrushes the scale has no brushes. A brush added afterwards must still
            // show up through GetBrush, so the scale has to follow the list it holds after the
            // reset.
            scale.ResetBrushes();
            // With no brushes, GetBrush(0) is expected to return null rather than throw.
            Assert.Null(scale.GetBrush(0));
            scale.Brushes.Add(new Infragistics.Win.DataVisualization.Brush(Color.Blue));
            Assert.Equal(Color.Blue.ToArgb(), scale.GetBrush(0).Color.ToArgb());
        }
    }
}
