/*
 * Checks that constructing the web chart without a licence throws and that it carries exactly one
 * LicenseProvider attribute.
 */
using System.ComponentModel;
using Infragistics.WebUI.UltraWebChart;
using Xunit;

namespace Tests
{
    public class WebChartTests
    {
        [Fact]
        public void WebUltraChartIsLicensed()
        {
            Assert.Throws<LicenseException>(() => new UltraChart());
            Assert.Single(typeof(UltraChart).GetCustomAttributes(typeof(LicenseProviderAttribute), false));
        }
    }
}
