using System;
using System.ComponentModel;
using System.Reflection;
using Xunit;

namespace Tests
{
    public class AppStylistRuntimeTests
    {
        // Reached by name: 004 builds only once 021 (the toolbars, whose namespace it names) is in Parts.
        private static readonly Type RuntimeType = typeof(Infragistics.Win.UIElement).Assembly.GetType("Infragistics.Win.AppStyling.Runtime.AppStylistRuntime");

        [Fact]
        public void TheLicenceProviderRefusesTheRuntimeStylist()
        {
            if (RuntimeType == null)
                return;
            TargetInvocationException e = Assert.Throws<TargetInvocationException>(() => Activator.CreateInstance(RuntimeType));
            Assert.IsType<LicenseException>(e.InnerException);
        }
    }
}
