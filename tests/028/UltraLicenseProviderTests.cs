/*
 * Checks that a component marked with the licence provider is refused: Validate throws
 * LicenseException and IsValid returns false.
 */
using System.ComponentModel;
using Infragistics.Shared;
using Xunit;

namespace Tests
{
    public class UltraLicenseProviderTests
    {
        /// <summary>
        /// The nested component exists only to carry the provider attribute that LicenseManager
        /// reads.
        /// </summary>
        [LicenseProvider(typeof(UltraLicenseProvider))]
        private class LicensedComponent : Component
        {
        }

        [Fact]
        public void TheProviderRefusesEveryRequest()
        {
            LicensedComponent component = new LicensedComponent();
            Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(LicensedComponent), component));
            Assert.False(LicenseManager.IsValid(typeof(LicensedComponent)));
        }
    }
}
