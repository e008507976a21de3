using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.VSExtension;
using Infragistics.VSExtension.Properties;
using Infragistics.VSExtension.Utilities;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Wrapper.Core.InfoObjects.PackageObjects;
using Infragistics.Wrapper.Interface;
using Infragistics.Wrapper.Interface.UI;
using Infragistics.Wrapper.Interface.UI.User_Controls;
using Infragistics.Wrapper.Interface.Utilities;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.Win32;
using VsHost;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The package as the IDE loads it: sited by the shell stand-in over a solution, with an installer in
    /// the registry, the toolbox extension of the host's Packages.xml installed, and the update server's
    /// files (examples/VsHost/Server) at the file:// addresses the settings point at.
    /// </summary>
    public class SitedPackage : IDisposable
    {
        const string Extensions = @"Software\Microsoft\VisualStudio\17.0\ExtensionManager\ExtensionTypes";
        /// <summary>
        /// The value name is an extension id and its installed version joined by a comma; the
        /// hotfix fact expects revision 2000, the last field of this version.
        /// </summary>
        const string Toolbox = "5F3C2A1B-0000-4000-8000-000000000065,14.1.20141.2000";
        readonly HostSolution solution;
        public readonly IMenuCommandService Commands;

        public SitedPackage()
        {
            // Walks up three folders from the test assembly's folder, so the server files are
            // found only while the build output keeps that depth.
            string server = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(SitedPackage).Assembly.Location), "..", "..", "..", "examples", "VsHost", "Server"));
            Settings.Default.PackagesXmlUrl = new Uri(Path.Combine(server, "Packages.xml")).AbsoluteUri;
            Settings.Default.AutoUpdatesXmlUrl = new Uri(Path.Combine(server, "ProductConfiguration.xml")).AbsoluteUri;
            Settings.Default.TestConnectionPingHost = "127.0.0.1";
            // The default value of the PlatformInstaller key is the installer command, and its
            // 2014.1 segment is the version the installer menu text shows.
            using (RegistryKey installer = Registry.ClassesRoot.CreateSubKey(@"Infragistics\Installer\2014.1\PlatformInstaller"))
                installer.SetValue("", "/bin/true");
            using (RegistryKey extensions = Registry.CurrentUser.CreateSubKey(Extensions))
                extensions.SetValue(Toolbox, "");
            string dir = Path.Combine(Path.GetTempPath(), "package-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            solution = new HostSolution(Path.Combine(dir, "Web.sln"), dir, "Web", "Infragistics.Web.Mvc,5.14.1");

            HostShell shell = new HostShell();
            // Each handler gets the call's arguments as an array: writing a[1] fills the out
            // parameter and returning 0 reports S_OK, so every property read gives false and
            // advising hands back cookie 1.
            shell.Add(typeof(SVsShell), HostObject.Create<IVsShell>(new Dictionary<string, object> {
                { "GetProperty", (Func<object[], object>)(a => { a[1] = false; return 0; }) },
                { "AdviseShellPropertyChanges", (Func<object[], object>)(a => { a[1] = 1u; return 0; }) },
                { "UnadviseShellPropertyChanges", (Func<object[], object>)(a => 0) } }));
            shell.Add(typeof(SDTE), solution.Dte);
            Infragistics_VSExtensionPackage package = new Infragistics_VSExtensionPackage();
            ((IVsPackage)package).SetSite(shell);
            Commands = (IMenuCommandService)((IServiceProvider)package).GetService(typeof(IMenuCommandService));
            // The first load's check is due at once and runs in the background.
            PumpUntil(() => WrapperSettings.SelectedIgFiles.Count > 0);
        }

        /// <summary>
        /// Polls done, pumping queued window messages and sleeping 50 ms between checks, for at
        /// most 300 rounds, about 15 seconds; on timeout it returns quietly, so callers assert the
        /// condition themselves.
        /// </summary>
        public static void PumpUntil(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++)
            {
                // Without pumping, anything posted to this thread's message queue would never run
                // while the test waits.
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            solution.Close();
            Registry.ClassesRoot.DeleteSubKeyTree(@"Infragistics\Installer\2014.1");
            using (RegistryKey extensions = Registry.CurrentUser.CreateSubKey(Extensions))
                extensions.DeleteValue(Toolbox);
        }
    }

    public class PackageTests : IClassFixture<SitedPackage>
    {
        readonly SitedPackage sited;

        public PackageTests(SitedPackage sited)
        {
            this.sited = sited;
        }

        [Fact]
        public void InitializeRegistersTheFiveCommandsAndTheInstallerFromTheRegistry()
        {
            foreach (int id in new[] { 256, 261, 262, 263, 264 })
                Assert.NotNull(sited.Commands.FindCommand(new CommandID(GuidList.guidInfragistics_VSExtensionCmdSet, id)));
            // 0x109 is 265, the installer command; 0x10a, checked below, is 266, which must not be
            // registered.
            OleMenuCommand installer = (OleMenuCommand)sited.Commands.FindCommand(new CommandID(GuidList.guidInfragistics_VSExtensionCmdSet, 0x109));
            installer.OleStatus.ToString(); // the shell asks for the status, and so the text, before it shows the menu
            Assert.Equal("Run Platform Installer 2014.1", installer.Text);
            Assert.Null(sited.Commands.FindCommand(new CommandID(GuidList.guidInfragistics_VSExtensionCmdSet, 0x10a)));
        }

        [Fact]
        public void TheUpdateCheckSelectsTheServersHotfixOfTheInstalledToolbox()
        {
            // The check must have selected exactly one file: revision 2000 is the installed
            // version from the fixture's extension entry, and build 20141.2045 is the newer one
            // the server offers.
            IgFile toolbox = Assert.Single(WrapperSettings.SelectedIgFiles);
            Assert.Equal("Toolbox.vsix", toolbox.Name);
            Assert.Equal(2000, toolbox.RevisionNumber);
            Assert.Equal("20141.2045", toolbox.Patch.BuildNumber);
            Assert.Equal("http://127.0.0.1:8765/Toolbox_20141.2045.vsix", toolbox.Patch.DownloadLinkAddress);
        }

        [Fact]
        public void TheManualCheckShowsItsProgressAndTheUpdatesScreenListsTheHotfix()
        {
            // Command 256 starts the manual check, and its progress form is held in a private
            // static field of UpdateCheckLauncher, read by reflection.
            sited.Commands.FindCommand(new CommandID(GuidList.guidInfragistics_VSExtensionCmdSet, 256)).Invoke();
            InitializationForm progress = (InitializationForm)typeof(UpdateCheckLauncher).GetField("splashScreen", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Shown, it checked; updates found, it closes itself.
            SitedPackage.PumpUntil(() => progress.IsDisposed);
            Assert.True(progress.isShown);
            Assert.True(progress.IsDisposed);

            using (UpdatesScreen screen = new UpdatesScreen())
            {
                screen.InitializeUI();
                screen.Show();
                Application.DoEvents();
                // Tag is typed object, so == compares references: exactly one row must carry the
                // very Patch instance held in SelectedIgFiles.
                ProductUpdate hotfix = Descendants(screen).OfType<ProductUpdate>().Single(u => u.Tag == WrapperSettings.SelectedIgFiles[0].Patch);
                Assert.Equal("Service release 2014.1, revision 2045", hotfix.UpdateVersion);
                Assert.Equal("http://127.0.0.1:8765/Toolbox_20141.2045.vsix", hotfix.DownloadUrl);
                screen.Close();
            }
        }

        /// <summary>
        /// Yields every control beneath control depth first, each child before its own children;
        /// control itself is not included.
        /// </summary>
        static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control descendant in Descendants(child))
                    yield return descendant;
            }
        }
    }

    /// <summary>The manual check's window where the update server has no Packages.xml.</summary>
    public class NoCatalogTests
    {
        [Fact]
        public void TheManualCheckWithNoCatalogEndsAsWithNothingInstalled()
        {
            string packages = Settings.Default.PackagesXmlUrl;
            // The file sits in a GUID folder that is never created, so the catalog cannot be read.
            Settings.Default.PackagesXmlUrl = new Uri(Path.Combine(Path.GetTempPath(), "no-server-" + Guid.NewGuid().ToString("N"), "Packages.xml")).AbsoluteUri;
            Settings.Default.TestConnectionPingHost = "127.0.0.1";
            try
            {
                UpdateCheckLauncher.StartSplash(true);
                InitializationForm progress = (InitializationForm)typeof(UpdateCheckLauncher).GetField("splashScreen", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                UltraProgressBar bar = (UltraProgressBar)typeof(InitializationForm).GetField("prgInitialize", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(progress);
                // Here a full bar marks the end of the check, since no disposal is awaited; the
                // form is closed by hand below.
                SitedPackage.PumpUntil(() => bar.Value == bar.Maximum);
                // With no catalog, the label shows the same resource text as when no products are
                // installed.
                Assert.Equal(SR.GetString("VSE_NoIGProductsInstalled"), ((Control)typeof(InitializationForm).GetField("lblAction", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(progress)).Text);
                Assert.Equal(bar.Maximum, bar.Value);
                progress.Close();
            }
            finally
            {
                // Restored in finally because Settings.Default is shared by every test in the
                // process, even when an assertion fails.
                Settings.Default.PackagesXmlUrl = packages;
            }
        }
    }
}
