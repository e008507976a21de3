/*
 * Constructing an UltraSpreadsheet with no license available must throw a LicenseException.
 */
using System.ComponentModel;
using Infragistics.Win.UltraWinSpreadsheet;
using Xunit;

namespace Tests
{
    public class UltraSpreadsheetTests
    {
        [Fact]
        public void UltraSpreadsheetIsLicensed()
        {
            Assert.Throws<LicenseException>(() => new UltraSpreadsheet());
        }
    }
}
