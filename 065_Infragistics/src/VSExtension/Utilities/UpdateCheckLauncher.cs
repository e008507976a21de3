#region Using Directives

using Infragistics.VSExtension.OptionsPage;
using EnvDTE;
using EnvDTE80;
using Infragistics.Wrapper.Interface.Utilities;
using Infragistics.VSExtension.Properties;
using Infragistics.Wrapper.Core.Logging;
using Infragistics.Wrapper.Interface.UI;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using System;
using System.Linq;

#endregion // Using Directives

namespace Infragistics.VSExtension.Utilities
{
    /// <summary>
    /// A class with Static functions used by Platform Installer.
    /// </summary>
    static public class UpdateCheckLauncher
    {
        /// <summary>
        /// Holds the form only from the last StartSplash call; each call replaces it, and nothing
        /// here closes or clears it.
        /// </summary>
        static Infragistics.Wrapper.Interface.UI.InitializationForm splashScreen;

        /// <summary>
        /// Auto-reset, so each Set releases one waiting thread and returns to unsignaled; it starts
        /// unsignaled.
        /// </summary>
        public static System.Threading.EventWaitHandle waitHandle = new System.Threading.AutoResetEvent(false);

        /// <summary>
        /// True if the current update check was triggered by the user.
        /// </summary>
        public static bool IsManuallyTriggered = false;

        /// <summary>
        /// Used to Set/Get variables from the core of VS.
        /// </summary>
        public static IVsPackageIg VsPackage;
        
        /// <summary>
        /// A function to be called from the Infragistics.VSExtension Package 
        /// </summary>
        public static void CheckForUpdates()
        {
            // The parameterless overload always counts as a user-triggered check, so it ignores
            // the schedule.
            CheckForUpdates(true);
        }

        /// <summary>
        /// A function to be called from the Infragistics.VSExtension Package 
        /// </summary>
        ///<param name="isManualTriggered">A boolean to depict whether this update check is called by the uses.</param>
        public static void CheckForUpdates(bool isManualTriggered)
        {

            //check if Form is already open!
            if (System.Windows.Forms.Application.OpenForms.Count > 0)
            {
                // An open initialization form means a check is already running; bringing it
                // forward and returning prevents a second one.
                foreach (var item in System.Windows.Forms.Application.OpenForms)
                {
                    if (item.GetType() == typeof(InitializationForm))
                    {
                        var frm = item as InitializationForm;
                        if (frm != null)
                        {
                            frm.BringToFront();
                            frm.Focus();
                            return;
                        }
                    }
                }
            }

            // This call only logs the options; its result is thrown away.
            if (VsPackage != null) GetOptions();

            //Log everything from this point!
            var startTime = DateTime.Now;

            //Initialize Log file!
            if(MessageLoggerManager.Loggers.Count() < 1) InitializeLogFile();

            // Logging starts before the null check on VsPackage, so even the failure below gets
            // written to the log file.
            MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Verbose, "Log file initialized at: " + startTime.ToString(), true);
                        
            //Exit if VsPackage hasn't been set
            if (VsPackage == null) { MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Error, DateTime.Now + ": " + "VsPackage is null! Exiting.", true); return; }
            // Stored before the schedule test, so an unscheduled run that exits early still leaves
            // the flag set.
            IsManuallyTriggered = isManualTriggered;

            //Set last check date
            if (isManualTriggered) SetLastCheckedDate(GetOptions());
            else
            {
                //Check schedule
                if (!CheckSchedule())
                {
                    // A scheduled run that is not due exits here, and no form is created.
                    MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Info, DateTime.Now + ": " + "Not supposed to check for updates now! Exiting.", true);
                    return;
                }
            }

            //Launch startup screen
            try
            {
                // Manual checks show the form; scheduled checks start initialization without
                // showing it.
                StartSplash(isManualTriggered);
            }
            catch (Exception e)
            {
                // Failures while creating or showing the form are logged and not rethrown into the
                // package.
                MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Error, DateTime.Now + ": " + "Exception occured while checking for updates : " + e.ToString(), true);
            }
        }

        /// <summary>
        /// Perfroms scheduling calculation to check if update check should be triggered or not.
        /// </summary>
        /// <returns>True if its time to check, else false</returns>
        public static bool CheckSchedule()
        {
            // Every failure, including one caused by VsPackage being null, is treated as "not
            // due".
            try
            {
                var options = GetOptions();
                //Check for updates is turned on
                if (options.CheckForUpdates)
                {
                    //It is time to check for updates
                    if (options.LastChecked + options.CheckInterval + options.NextCheckDelay < DateTime.Now)
                    {
                        // Stamping the check time here restarts the interval, even if the update
                        // check that follows fails.
                        SetLastCheckedDate(options);
                        // Example: LastChecked 10:00, interval 1h, delay 30m gives a due time of
                        // 11:30, so this returns true only after 11:30.
                        return true;
                    }
                    else return false;
                }
            }
            catch (Exception e)
            {
                MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Error, DateTime.Now + " Error while checking schedule: " + e.ToString(), true);
            }
            // Also reached when CheckForUpdates is turned off.
            return false;
        }

        /// <summary>
        /// Gets OptionsPageGeneral as read from VsPackage
        /// </summary>
        /// <returns>OptionsPageGeneral</returns>
        internal static OptionsPageGeneral GetOptions()
        {
            MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Info, DateTime.Now.ToString() + ": " + "Getting option page.", true);
            // VsPackage must already be set; if it is null, this line throws.
            var options = (OptionsPageGeneral)VsPackage.GetDialogPage(typeof(OptionsPageGeneral));

            MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Info, String.Format("{0}: " + "Options are: CheckForUpdates={1}, LastChecked={2}, CheckInterval={3}, NextCheckDelay={4}", DateTime.Now.ToString(), options.CheckForUpdates, options.LastChecked, options.CheckInterval, options.NextCheckDelay), true);

            return options;
        }

        /// <summary>
        /// Sets LastCheckedDate to Now and stores in the Registry
        /// </summary>
        /// <param name="options">OptionsPageGeneral</param>
        internal static void SetLastCheckedDate(OptionsPageGeneral options)
        {
            MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Info, DateTime.Now.ToString() + ": " + "Setting last check date.", true);
            // Uses local time; CheckSchedule compares against local time as well.
            options.LastChecked = DateTime.Now;
            // Persists the value right away, so the next scheduled run sees the new date.
            options.SaveSettingsToStorage();
        }

        /// <summary>
        /// Initializes Logfile.
        /// </summary>
        internal static void InitializeLogFile()
        {
            // Added only when no logger exists yet, so repeated checks do not write the same
            // message twice.
            var fileLogger = new Infragistics.Wrapper.Core.Logging.Loggers.FileLogger(DiagnosticLoggingLevel.Verbose);
            MessageLoggerManager.AddLogger(fileLogger);
        }

        /// <summary>
        /// Write a method to show a form..
        /// </summary>
        /// <param name="isVisible"></param>
        public static void StartSplash(bool isVisible)
        {
            // Errors are ignored because visual styles may already be enabled in the host process.
            try
            {
                System.Windows.Forms.Application.EnableVisualStyles();
            }
            catch { }

            try
            {
                // Failures here are ignored so the form still opens.
                Infragistics.Win.Utilities.ForceNativeMessageFilter();
            }
            catch { }

            // A new form is created on every call; the static field keeps only the latest one.
            splashScreen = new InitializationForm();
            
            if (isVisible)
            {
                splashScreen.Show();
                // Pumps messages once so the form paints before control returns to the caller.
                System.Windows.Forms.Application.DoEvents();
            }
            else
            {
                splashScreen.StartInitialization();
            }
        }

        /// <summary>
        /// Overwrites the values in the Settings Files.
        /// </summary>
        /// <param name="options">OptionsPageGeneral element</param>
         internal static void OverwriteDefaultSettings(OptionsPageGeneral options)
         {
             // This overload only reads Settings.Default and changes nothing.
             var settings = Settings.Default; 
         }

         /// <summary>
         /// Overwrites the values in the Settings Files.
         /// </summary>
         /// <param name="options">OptionsPageGeneral element</param>
         private static void OverwriteDefaultSettings(IVSExtensionOptions options)
         {
             // Copies the download and connection options into the shared settings that
             // IgWebClient reads when a client is constructed.
             var settings = Settings.Default;
             settings.AutoUpdatesXmlUrl         = options.AutoUpdatesXmlUrl;
             settings.AutoUpdatesXmlUrlJP       = options.AutoUpdatesXmlUrlJP;            
             settings.DownloadTimeout           = options.DownloadTimeout;
             settings.DownloadUrl               = options.DownloadUrl;
             settings.PackagesXmlUrl            = options.PackagesXmlUrl;
             settings.PackagesXmlUrlJP          = options.PackagesXmlUrlJP;
             settings.PersistentConnection_KeepAlive = options.PersistentConnection_KeepAlive;
             settings.RetryDownloadAttempts     = options.RetryDownloadAttempts;
             settings.TestConnectionPingHost    = options.TestConnectionPingHost;
             settings.TestConnectionTimeout     = options.TestConnectionTimeout;
             settings.TestConnectionUrl         = options.TestConnectionUrl;
         }
    }
}
