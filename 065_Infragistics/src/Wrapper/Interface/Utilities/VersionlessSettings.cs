/*
 * Holds process-wide static state for the versionless update path. It answers whether anything is
 * installed by scanning every file of every product set of every package in
 * WrapperInputVersionless.Packages.
 */
using Infragistics.Wrapper.Core.InfoObjects;
using Infragistics.Wrapper.Core.InfoObjects.PackageObjects;
using Infragistics.Wrapper.Core.InfoObjects.WrapperObjects;
using Infragistics.Wrapper.Core.Logging;
using Infragistics.Wrapper.Interface.UI;

namespace Infragistics.Wrapper.Interface.Utilities
{
    public static class VersionlessSettings
    {
        internal static int latestVolumeAvailableOnline;
        internal static int latestVolumeInstalledLocally;

        static VersionlessSettings()
        {
        }

        public static WrapperInputVersionless WrapperInputInitializer {get;set;}

        /// <summary>
        /// Returns at the first file whose IsInstalled is true. With no packages, no product sets
        /// or no files, the loops never run and the result is false.
        /// </summary>
        public static bool AreAnyProductsInstalled()
        {
            foreach (var packageItem in WrapperInputVersionless.Packages)
            {
                foreach (var productSetItem in packageItem.ProductSets)
                {
                    foreach (var fileItem in productSetItem.Files)
                    {
                        if (fileItem.IsInstalled)
                            return true;
                    }
                }
            }
            return false;
        }
    }
}
