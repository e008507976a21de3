/*
 * Copies a collection manifest through DownloadCollectionFile and parses it with LoadCollection
 * into files keyed by their braced Id. It then watches IsInstalled follow the registry under a
 * throwaway 99.0 version key. An ExtensionTypes entry named id,version marks the file installed,
 * and a matching PendingDeletions entry unmarks it. The whole key is deleted in finally.
 */
using System;
using System.IO;
using Infragistics.VSIX.Management;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class VsixManagementTests
    {
        const string Manifest = "<IgVsixFileCollection><IgVsixFiles><IgVsixFile><Type>Tool</Type><Id>{5F3C2A1B-0000-4000-8000-000000000066}</Id>" +
            "<Title>Toolbox</Title><VersionNumber>1.2.3</VersionNumber><Tags><Tag>win</Tag></Tags><ReleaseDate>03/04/2014</ReleaseDate>" +
            "</IgVsixFile></IgVsixFiles></IgVsixFileCollection>";

        [Fact]
        public void DownloadsAndLoadsTheCollectionAndReadsTheInstalledVersionFromTheRegistry()
        {
            string source = Path.Combine(Path.GetTempPath(), "vsix-test-manifest.xml");
            File.WriteAllText(source, Manifest);
            string local = UtilityMethods.DownloadCollectionFile(new Uri(source));
            // The download writes a separate local copy rather than returning the source path.
            Assert.NotEqual(source, local);

            IgVsixFile file = UtilityMethods.LoadCollection(local)["{5F3C2A1B-0000-4000-8000-000000000066}"];
            Assert.Equal(IgVsixFileTypes.Tool, file.Type);
            Assert.Equal(new Version(1, 2, 3), file.VersionNumber);
            // The release date text is read month first.
            Assert.Equal(new DateTime(2014, 3, 4), file.ReleaseDate);
            Assert.False(file.IsInstalled);

            const string key = @"Software\Microsoft\VisualStudio\99.0";
            using (RegistryKey types = Registry.CurrentUser.CreateSubKey(key + @"\ExtensionManager\ExtensionTypes"))
                types.SetValue("5F3C2A1B-0000-4000-8000-000000000066,1.2.3", "");
            try
            {
                // The same object flips from false to true and back, so IsInstalled is read from
                // the registry on each access.
                Assert.True(file.IsInstalled);
                Assert.Equal("1.2.3", UtilityMethods.GetInstalledVSIXVersionNumber(file.Id));
                using (RegistryKey pending = Registry.CurrentUser.CreateSubKey(key + @"\ExtensionManager\PendingDeletions"))
                    pending.SetValue("5F3C2A1B-0000-4000-8000-000000000066,1.2.3", "");
                Assert.False(file.IsInstalled);
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(key);
            }
        }
    }
}
