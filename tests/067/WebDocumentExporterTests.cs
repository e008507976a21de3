/*
 * Creating a WebDocumentExporter throws a LicenseException whose LicensedType is the exporter's
 * own type.
 */
using System.ComponentModel;
using Infragistics.Web.UI.GridControls;
using Xunit;

namespace Tests
{
    public class WebDocumentExporterTests
    {
        [Fact]
        public void WebDocumentExporterIsRefusedALicence()
        {
            LicenseException refused = Assert.Throws<LicenseException>(() => new WebDocumentExporter());
            Assert.Equal(typeof(WebDocumentExporter), refused.LicensedType);
        }
    }
}
