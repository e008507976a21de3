/*
 * Checks that constructing the peek popup throws LicenseException.
 */
using System.ComponentModel;
using Infragistics.Win.Misc;
using Xunit;

namespace Tests
{
    public class PeekPopupTests
    {
        [Fact]
        public void TheLicenceProviderRefusesThePeekPopup()
        {
            Assert.Throws<LicenseException>(() => new UltraPeekPopup());
        }
    }
}
