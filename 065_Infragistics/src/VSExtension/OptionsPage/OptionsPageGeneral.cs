/*
 * Gives the update options a settings page. The constructor copies the download and connection
 * values from Settings.Default into properties that Browsable(false) keeps out of the property
 * grid. It also sets defaults for the schedule, which the grid does show. Values the shell has
 * saved for the page replace these defaults when it loads them.
 */
using System;
using System.ComponentModel;
using Microsoft.VisualStudio.Shell;
using Infragistics.VSExtension.Properties;

namespace Infragistics.VSExtension.OptionsPage
{
    /// <summary>
    /// The "Infragistics / Updates" page of the options dialog: the update-check schedule the user
    /// sets; the download and connection values start from the package's settings and are not
    /// shown. The shell stores the page in the user's registry.
    /// </summary>
    public class OptionsPageGeneral : DialogPage, IVSExtensionOptions
    {
        public OptionsPageGeneral()
        {
            // The copies are taken once, when the page is built, so a later change to
            // Settings.Default does not reach the page's properties.
            Settings settings = Settings.Default;
            DownloadUrl = settings.DownloadUrl;
            AutoUpdatesXmlUrl = settings.AutoUpdatesXmlUrl;
            AutoUpdatesXmlUrlJP = settings.AutoUpdatesXmlUrlJP;
            DownloadTimeout = settings.DownloadTimeout;
            RetryDownloadAttempts = settings.RetryDownloadAttempts;
            PersistentConnection_KeepAlive = settings.PersistentConnection_KeepAlive;
            TestConnectionUrl = settings.TestConnectionUrl;
            TestConnectionPingHost = settings.TestConnectionPingHost;
            TestConnectionTimeout = settings.TestConnectionTimeout;
            PackagesXmlUrl = settings.PackagesXmlUrl;
            PackagesXmlUrlJP = settings.PackagesXmlUrlJP;
            // Checks are on by default, one every TimeSpan.FromDays(7) (7.00:00:00), with no delay
            // before the next; LastChecked is left at default(DateTime), which is
            // DateTime.MinValue.
            CheckForUpdates = true;
            CheckInterval = TimeSpan.FromDays(7);
            NextCheckDelay = TimeSpan.Zero;
        }

        /// <summary>
        /// Each of these hidden properties starts as the package setting of the same name.
        /// </summary>
        [Browsable(false)] public string DownloadUrl { get; set; }
        [Browsable(false)] public string AutoUpdatesXmlUrl { get; set; }
        [Browsable(false)] public string AutoUpdatesXmlUrlJP { get; set; }
        [Browsable(false)] public int DownloadTimeout { get; set; }
        [Browsable(false)] public int RetryDownloadAttempts { get; set; }
        [Browsable(false)] public bool PersistentConnection_KeepAlive { get; set; }
        [Browsable(false)] public string TestConnectionUrl { get; set; }
        [Browsable(false)] public string TestConnectionPingHost { get; set; }
        [Browsable(false)] public int TestConnectionTimeout { get; set; }
        [Browsable(false)] public string PackagesXmlUrl { get; set; }
        [Browsable(false)] public string PackagesXmlUrlJP { get; set; }

        /// <summary>
        /// The four properties in this category are the only ones the grid shows, under the names
        /// given by DisplayName.
        /// </summary>
        [Category("Check Schedule")]
        [DisplayName("Check for updates")]
        public bool CheckForUpdates { get; set; }

        [Category("Check Schedule")]
        [DisplayName("Last checked")]
        public DateTime LastChecked { get; set; }

        [Category("Check Schedule")]
        [DisplayName("Check interval")]
        public TimeSpan CheckInterval { get; set; }

        [Category("Check Schedule")]
        [DisplayName("Next check delay")]
        public TimeSpan NextCheckDelay { get; set; }
    }
}
