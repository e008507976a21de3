#region Using Directives

using Infragistics.Win;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.Misc;
using Infragistics.Wrapper.Core.InfoObjects.PackageObjects;
using Infragistics.Wrapper.Interface.UI;
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using Infragistics.Wrapper.Core.Logging;
using Microsoft.VisualStudio.Shell.Interop;
using System.Net;
using System.Windows.Forms;
using System.Linq.Expressions;
using Appearance = Infragistics.Win.Appearance;

#endregion // Using Directives

namespace Infragistics.Wrapper.Interface.Utilities
{
    /// <summary>
    /// A set of static classes that maintains the static information as provided by the core.
    /// </summary>
    public static class WrapperSettings
    {
        #region Update UI Settings

        /// <summary>
        /// The folder where the log files should be stored; Currently resolving to "%TEMP%\Infragistics\Log Files" folder.
        /// </summary>
        public static string LogFilesFolder = Path.Combine(System.IO.Path.GetTempPath(), @"Infragistics\Log Files\");

        /// <summary>
        /// True if we're supposed to upload the log files on error.
        /// </summary>
        public static bool SendFeedback = true;
        #endregion

        #region Download UI Settings

        /// <summary>
        /// Resolved from the host executable's folder when the class is first used.
        /// </summary>
        public static string DownloadSetupsFolder = Path.Combine(Application.StartupPath, "Setups");
        public static string DownloadServiceReleasesFolder = Path.Combine(Application.StartupPath, "Service Releases");
        /// <summary>
        /// Defaults to false, so updates are downloaded but not applied unless this flag is
        /// changed.
        /// </summary>
        public static bool ApplyUpdates = false;
        #endregion

        #region Apply UI Settings

        /// <summary>
        /// Returns whether to Close the Wrapper after the update process is finished, or not?
        /// </summary>
        public static bool WrapperCanceled {get;set;}

        #endregion

        #region Global variables

        /// <summary>
        /// Gets/Sets a List of IgFiles which are currently selected!
        /// </summary>
        public static List<IgFile> SelectedIgFiles = new List<IgFile>();

        /// <summary>
        /// Gets a List of the IgFiles which are to be updated!
        /// </summary>
        public static List<IgFile> AllFilesInPackage = new List<IgFile>();

        /// <summary>
        /// Gets a List of the IgFiles which are to be updated! Irrespective of Version!
        /// </summary>
        public static List<IgFile> AllFilesInPackageVersionless = new List<IgFile>();

        /// <summary>
        /// Blue Color to be used IGUI
        /// </summary>
        public static Color IgBlueColor = Color.FromArgb(148, 225, 254);

        /// <summary>
        /// Error Color to be used IGUI
        /// </summary>
        public static Color IgErrorColor = Color.FromArgb(0XCC, 0x00,0x33);

        /// <summary>
        /// A color to show while Files are being Downloaded
        /// </summary>
        public static Color IgDownloadingColor = Color.LightGray;

        /// <summary>
        /// Not set here; it holds the default value until assigned.
        /// </summary>
        public static MaintenanceMode Mode { get; set; }

        /// <summary>
        /// Not set here; it stays null until assigned.
        /// </summary>
        public static string CommonDocumentsPath { get; set; }

        /// <summary>
        /// The 10 is only the initial capacity and does not limit the number of entries.
        /// </summary>
        private static IDictionary<string, string> platformInstallersCached = new Dictionary<string, string>(10);
        
        /// <summary>
        /// Stays null until assigned, so callers must set it before adding keys.
        /// </summary>
        public static List<string> ValidKeysEntered { get; set; }
        #endregion

        #region Global Functions

        /// <summary>
        /// Represents the platform installer location!
        /// </summary>
        public static string PathToPlatformInstaller { get; set; }

        /// <summary>
        /// Represents the path to the Launcher Application!
        /// </summary>
        public static string PathToLauncherApp { get; set; }

        /// <summary>
        /// Taken by every new IgWebClient when it is constructed; null means a direct connection.
        /// </summary>
        public static IWebProxy ProxyInformation { get; set; }

        /// <summary>
        /// A list of forms that the IGLogger would automatically update with messages
        /// </summary>
        public static List<IgBaseForm> UIForms { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Clears the SelectedIgFiles List
        /// </summary>
        internal static void ClearSelectedFiles()
        {
            // Only clears the IsSelected flag on each file; the list itself is not emptied.
            for (int i = SelectedIgFiles.Count - 1; i >= 0; i--)
            {
                SelectedIgFiles[i].IsSelected = false;
            }
        }

        /// <summary>
        /// Gets a new Default ScrollBarLook
        /// </summary>
        /// <returns></returns>
        internal static ScrollBarLook GetScrollbarLook()
        {
            // Returns a new instance on every call, so each caller can change its copy without
            // affecting the others.
            ScrollBarLook sbl = new ScrollBarLook();
            // Appearance for the scrollbar track
            Appearance appTrack = new Appearance();
            appTrack.BackColor = Color.Gainsboro;
            appTrack.BackColor2 = Color.WhiteSmoke;
            appTrack.BackGradientStyle = GradientStyle.ForwardDiagonal;
            appTrack.BorderAlpha = Alpha.UseAlphaLevel;
            appTrack.ForeColor = Color.FromArgb(64, 64, 64);
            appTrack.ThemedElementAlpha = Alpha.UseAlphaLevel;
            // Makes the font settings of these appearances apply even if other resource settings
            // would take over.
            appTrack.ForceApplyResources = "FontData|";
            sbl.Appearance = appTrack;

            // Appearance for the scrollbar buttons
            Appearance appButton = new Appearance();
            appButton.BackColor = Color.Gainsboro;
            appButton.BackColor2 = Color.WhiteSmoke;
            appButton.BackGradientStyle = GradientStyle.ForwardDiagonal;
            appButton.BorderAlpha = Alpha.UseAlphaLevel;
            appButton.ForeColor = Color.Gray;
            appButton.ForceApplyResources = "FontData|";
            sbl.ButtonAppearance = appButton;

            // Appearance for the thumb
            Appearance appThumb = new Appearance();
            appThumb.BackColor = Color.DimGray;
            appThumb.BackColor2 = Color.Silver;
            appThumb.BorderAlpha = Alpha.Transparent;
            appThumb.BorderColor = Color.Gray;
            appThumb.ForceApplyResources = "FontData|";
            sbl.ThumbAppearanceVertical = appThumb;

            // Apperance for the part of the scrollbar track between the thumb and the up/down button
            Appearance appTrackWOBorder = new Appearance();
            appTrackWOBorder.BackColor = Color.Gainsboro;
            appTrackWOBorder.BackColor2 = Color.WhiteSmoke;
            appTrackWOBorder.BackGradientStyle = GradientStyle.ForwardDiagonal;
            appTrackWOBorder.ForceApplyResources = "FontData|";
            sbl.TrackAppearance = appTrackWOBorder;
            return sbl;
        }

        /// <summary>
        /// Returns an empty string when the key is missing or cannot be read.
        /// </summary>
        internal static string GetWrapperLocation(string fullVolumeNumber)
        {
            try
            {
                // The volume number is joined into the path as given, so it must match the
                // registry key name exactly.
                var mKey = @"Software\Classes\Infragistics\Installer\" + fullVolumeNumber + @"\PlatformInstaller";
                // Opened read-only, so read access to HKLM is enough; a denied open throws and is
                // logged, then an empty string is returned.
                RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(mKey, false);
                if (key != null)
                {
                    // Reads the key's default value; a missing value falls back to an empty
                    // string.
                    var path = key.GetValue(null, "") + "";
                    key.Close();
                    return path;
                }

                return string.Empty;
            }
            catch (Exception e)
            {
                MessageLoggerManager.LogException(DiagnosticLoggingLevel.Verbose, e);
                return String.Empty;
            }
        }

        #endregion

        /// <summary>
        /// Gets/Sets a Dictionary containing the IgFileTypeNames/Platform installer statuses or paths
        /// </summary>
        public static IDictionary<string,string> PlatformInstallersCached
        {
            // The setter can replace the whole dictionary, so callers holding the old reference
            // keep stale data.
            get { return platformInstallersCached; }
            set { platformInstallersCached = value; }
        }
    }
}
