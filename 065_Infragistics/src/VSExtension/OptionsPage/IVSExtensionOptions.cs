/*
 * Describes one set of update-check options: feed and download addresses, timeouts, retries and
 * the check schedule. UpdateCheckLauncher's private OverwriteDefaultSettings copies its eleven
 * connection values into Settings.Default, but not the four schedule values.
 */
using System;

namespace Infragistics.VSExtension.OptionsPage
{
    public interface IVSExtensionOptions
    {
        string DownloadUrl { get; set; }
        string AutoUpdatesXmlUrl { get; set; }
        string AutoUpdatesXmlUrlJP { get; set; }
        int DownloadTimeout { get; set; }
        int RetryDownloadAttempts { get; set; }
        bool PersistentConnection_KeepAlive { get; set; }
        string TestConnectionUrl { get; set; }
        string TestConnectionPingHost { get; set; }
        int TestConnectionTimeout { get; set; }
        string PackagesXmlUrl { get; set; }
        string PackagesXmlUrlJP { get; set; }
        bool CheckForUpdates { get; set; }
        DateTime LastChecked { get; set; }
        /// <summary>
        /// The launcher's schedule check adds three values. With LastChecked at 10:00, a 1-day
        /// CheckInterval and a 2-hour NextCheckDelay, a check is due only after 12:00 the next day.
        /// </summary>
        TimeSpan CheckInterval { get; set; }
        TimeSpan NextCheckDelay { get; set; }
    }
}
