/*
 * Tests the data series of the older chart: point collections that clone item by item and sort by
 * value, and a series that fills its points from DataTable columns and asks its chart to redraw
 * when the table changes. A small IChartComponent records every cache level passed to Invalidate,
 * so the tests can count redraw requests. Binding is done by setting Data.DataSource and the
 * column names and then calling DataBind. Binding again, or binding to another table, must not
 * leave extra or outdated listeners on a table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Xunit;

namespace Tests
{
    public class ChartSeriesTests
    {
        // The chart a series belongs to; it records what the series asks it to redraw.
        private class Chart : IChartComponent
        {
            /// <summary>
            /// Every cache level passed to Invalidate, in call order. The tests clear this list
            /// just before the change they want to measure.
            /// </summary>
            public readonly List<CacheLevel> Invalidations = new List<CacheLevel>();
            public void Invalidate(CacheLevel level) { Invalidations.Add(level); }
            /// <summary>
            /// The remaining members return defaults or do nothing; the tests only observe
            /// Invalidate.
            /// </summary>
            public ChartType ChartType { get { return default(ChartType); } }
            public RenderingType RenderingType { get { return default(RenderingType); } }
            public bool IsSavingPreset { get { return false; } }
            public void ResetDemoData() { }
            public object GetProperty(string propName) { return null; }
            public object SetProperty(string propName, object newValue) { return null; }
            public void OnAppearanceChanged() { }
            public ChartAppearance GetChartAppearance(ChartAppearanceTypes appearanceType) { return null; }
            public void ResizeAll() { }
            public void Subscribe(string evtName, EventHandler handler) { }
            public object GetComponentInfo() { return null; }
            public ChartDataEventArgs GetChartInfoFromPoint(System.Drawing.Point point) { return null; }
            public void OnFillSceneGraph(FillSceneGraphEventArgs e) { }
            public void OnUpdated() { }
            public void OnInterpolateValues(InterpolateValuesEventArgs e) { }
        }

        [Fact]
        public void PointCollectionsAddCloneDeeplyAndSort()
        {
            XYDataPointCollection xy = new XYDataPointCollection();
            xy.Add(new XYDataPoint(1, 2));
            // Clone builds new point objects. Editing the copy's X therefore leaves the original's
            // X at 1, while the copy keeps its Y of 2.
            XYDataPointCollection xyCopy = xy.Clone();
            xyCopy[0].ValueX = 9;
            Assert.Equal(1, xy[0].ValueX);
            Assert.Equal(2, xyCopy[0].ValueY);

            XYZDataPointCollection xyz = new XYZDataPointCollection();
            xyz.Add(new XYZDataPoint(1, 2, 3));
            // Cloning through the ICloneable interface is also expected to copy the points, giving
            // a different point object that holds the same Z.
            XYZDataPointCollection xyzCopy = (XYZDataPointCollection)((ICloneable)xyz).Clone();
            Assert.NotSame(xyz[0], xyzCopy[0]);
            Assert.Equal(3, xyzCopy[0].ValueZ);

            TreeMapDataPointCollection map = new TreeMapDataPointCollection();
            map.AddRange(new[] { new TreeMapDataPoint(5), new TreeMapDataPoint(2), new TreeMapDataPoint(9) });
            // The copy is taken before sorting, so it keeps the insertion order 5, 2, 9. The
            // original is sorted to 2, 5, 9 and then reversed to 9, 5, 2.
            TreeMapDataPointCollection mapCopy = map.Clone();
            map.Sort();
            Assert.Equal(new double[] { 2, 5, 9 }, map.ToArray().Select(p => p.SizeValue));
            map.Reverse();
            Assert.Equal(new double[] { 9, 5, 2 }, map.ToArray().Select(p => p.SizeValue));
            Assert.Equal(new double[] { 5, 2, 9 }, mapCopy.ToArray().Select(p => p.SizeValue));
            // The copy also holds a point of size 9, so this check passes only if Contains tells
            // points apart by identity.
            Assert.False(mapCopy.Contains(map[0]));
        }

        [Fact]
        public void SeriesDataBindsToATableAndFollowsItsChanges()
        {
            DataTable table = new DataTable();
            table.Columns.Add("X", typeof(double));
            table.Columns.Add("Y", typeof(double));
            table.Columns.Add("Z", typeof(double));
            table.Rows.Add(1, 2, 3);
            table.Rows.Add(4, 5, 6);

            Chart chart = new Chart();
            XYZSeries series = new XYZSeries(chart);
            // A point added by hand before binding. DataBind is expected to keep this point in
            // front of the rows from the table.
            series.Points.Add(new XYZDataPoint(7, 7, 7));
            series.Data.DataSource = table;
            series.Data.ValueXColumn = "X";
            series.Data.ValueYColumn = "Y";
            series.Data.ValueZColumn = "Z";
            series.DataBind();
            // Trace: the hand-added X of 7 comes first, then 1 and 4 from the two rows.
            Assert.Equal(new double[] { 7, 1, 4 }, Enumerable.Range(0, series.Points.Count).Select(i => series.Points[i].ValueX));

            chart.Invalidations.Clear();
            table.Rows.Add(10, 11, 12);
            // Adding a row raises the table's change event. The series is expected to turn that
            // event into a layer-level invalidation of its chart.
            Assert.Contains(CacheLevel.LayerLevelCache, chart.Invalidations);

            // A rebind replaces the bound points and keeps the one added by hand; the table's
            // change event stays hooked once.
            series.DataBind();
            // The result is 7 once and then 1, 4, 10 from the three rows, with no second copy of 1
            // and 4.
            Assert.Equal(new double[] { 7, 1, 4, 10 }, Enumerable.Range(0, series.Points.Count).Select(i => series.Points[i].ValueX));
            chart.Invalidations.Clear();
            table.Rows[0].Delete();
            // A single invalidation shows that one handler is attached; a second subscription
            // would report the delete twice.
            Assert.Single(chart.Invalidations);
        }

        [Fact]
        public void ASeriesBoundToAnotherTableNoLongerFollowsTheOldOne()
        {
            DataTable old = new DataTable();
            old.Columns.Add("X", typeof(double));
            Chart chart = new Chart();
            XYZSeries series = new XYZSeries(chart);
            series.Data.DataSource = old;
            series.DataBind();

            // DataTable.Clone copies only the schema, so the new source is an empty table distinct
            // from the old one.
            series.Data.DataSource = old.Clone();
            series.DataBind();
            chart.Invalidations.Clear();
            old.Rows.Add(1.0);
            // A row added to the old table must cause no invalidation, so binding the new source
            // has to unhook the old one.
            Assert.Empty(chart.Invalidations);
        }
    }
}
