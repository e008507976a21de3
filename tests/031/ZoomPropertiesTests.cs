/*
 * Tests the zoom properties. The factor is clamped between its minimum and maximum. Limits that
 * cross each other or fall below 1 are refused with ArgumentException messages. Reset restores the
 * defaults, and the licensed zoom panel is refused while the plain panel is not.
 */
using System;
using System.ComponentModel;
using Infragistics.Win.Misc;
using Xunit;

namespace Tests
{
    public class ZoomPropertiesTests
    {
        [Fact]
        public void ZoomFactorsAreClampedToTheirRange()
        {
            ZoomProperties zoom = new ZoomProperties();
            int changes = 0;
            // Only change notifications whose id is ZoomFactor are counted, including changes
            // forced by a new limit.
            zoom.SubObjectPropChanged += p => { if (ZoomPropertyIds.ZoomFactor.Equals(p.PropId)) changes++; };

            zoom.ZoomFactor = 25f;
            // 25 lies above the default maximum of 10 and is stored as 10. Likewise, 0.5 lies
            // below the minimum of 1 and becomes 1.
            Assert.Equal(10f, zoom.ZoomFactor);
            zoom.ZoomFactor = 0.5f;
            Assert.Equal(1f, zoom.ZoomFactor);

            zoom.ZoomFactor = 3f;
            zoom.MinZoomFactor = 4f;
            Assert.Equal(4f, zoom.ZoomFactor);
            zoom.MaxZoomFactor = 5f;
            // There are four factor changes: to 10, to 1, to 3 and the clamp to 4. Raising the
            // maximum to 5 leaves 4 in range, so it raises none.
            Assert.Equal(4, changes);
        }

        [Fact]
        public void ResetPutsTheFactorAndItsLimitsBackToTheirDefaults()
        {
            ZoomProperties zoom = new ZoomProperties();
            zoom.MaxZoomFactor = 5f;
            zoom.MinZoomFactor = 3f;

            zoom.Reset();
            Assert.Equal(1f, zoom.ZoomFactor);
            // After Reset nothing differs from the defaults, so ShouldSerialize reports false.
            Assert.False(zoom.ShouldSerialize());
        }

        [Fact]
        public void TheLicenceProviderRefusesTheZoomPanelButNotThePanel()
        {
            Assert.Throws<LicenseException>(() => new UltraZoomPanel());
            using (UltraPanel panel = new UltraPanel())
                Assert.NotNull(panel.ClientArea);
        }

        [Fact]
        public void ACrossedOrTooSmallLimitIsRefusedWithTheTablesMessage()
        {
            ZoomProperties zoom = new ZoomProperties();
            // A minimum of 11 exceeds the default maximum of 10.
            ArgumentException crossed = Assert.Throws<ArgumentException>(() => zoom.MinZoomFactor = 11f);
            Assert.Equal("MinZoomFactor", crossed.ParamName);
            Assert.StartsWith("The minimum zoom factor cannot exceed", crossed.Message);
            ArgumentOutOfRangeException small = Assert.Throws<ArgumentOutOfRangeException>(() => zoom.MaxZoomFactor = 0.5f);
            Assert.StartsWith("A zoom factor must be at least 1.", small.Message);
            // The refused maximum leaves the old value of 10 in place.
            Assert.Equal(10f, zoom.MaxZoomFactor);
        }
    }
}
