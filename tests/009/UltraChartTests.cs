/*
 * Checks the Windows chart's hit-test centre, taken as the mean of its hull points, and that
 * SmoothingMode rejects Invalid while keeping its last good value.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.Win.UltraWinChart;
using Xunit;

namespace Tests
{
    public class UltraChartTests
    {
        [Fact]
        public void ReverseHitTestCentersOnTheHullsMeanVertex()
        {
            ReverseHitTest test = new ReverseHitTest(new[] { new Point(0, 0), new Point(3, 0), new Point(0, 3) }, null);
            // The mean of (0,0), (3,0) and (0,3) is (1,1).
            Assert.Equal(new Point(1, 1), test.Center);
            test.Hull = new Point[0];
            // Replacing Hull with an empty array leaves Center at (1,1).
            Assert.Equal(new Point(1, 1), test.Center);
        }

        [Fact]
        public void SmoothingModeRefusesInvalid()
        {
            using (UltraChart chart = new UltraChart())
            {
                Assert.Equal(SmoothingMode.AntiAlias, chart.SmoothingMode);
                chart.SmoothingMode = SmoothingMode.HighSpeed;
                // The rejected Invalid leaves the earlier HighSpeed value in place.
                Assert.Throws<ArgumentOutOfRangeException>(() => chart.SmoothingMode = SmoothingMode.Invalid);
                Assert.Equal(SmoothingMode.HighSpeed, chart.SmoothingMode);
            }
        }
    }
}
