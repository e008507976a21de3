/*
 * Builds the update-notification window: it collects product update entries into a list and then
 * shows them in a scrolling panel. When the window closes, it writes the user's next-check choice
 * to the options page. InitializeUI may add a whole-suite entry when a newer volume is online, and
 * then calls AddProductUpdate once for each selected file. All entries are added to the panel in
 * one batch, where the designer's vertical flow layout stacks them. The Shown handler brings the
 * window forward once. FormClosing reads the remind-later flag and the stop-notify checkbox to
 * choose which settings to change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Wrapper.Core.Logging;
using Infragistics.VSExtension.Utilities;
using Infragistics.VSExtension.OptionsPage;
using Infragistics.Wrapper.Core.InfoObjects.PackageObjects;
using Infragistics.Wrapper.Interface.UI.User_Controls;
using Infragistics.Wrapper.Interface.Utilities;

namespace Infragistics.Wrapper.Interface.UI
{
    public partial class UpdatesScreen : IgBaseForm
    {
        private bool cancelMe = false;
        private ProductUpdate currentInstallProductUpdate;
        private int totalErrorsLogged = 0;
        public static object locker = new object();
        private bool updateFound = false;
        /// <summary>
        /// Entries built by InitializeUI and AddProductUpdate; list order is the order they appear
        /// in the panel.
        /// </summary>
        private List<ProductUpdate> productUpdates = new List<ProductUpdate>();

        public UpdatesScreen():base()
        {
            InitializeComponent();
        }

        public override void InitializeUI()
        {
            // This static Control property turns off the WinForms check that throws when a control
            // is touched from a thread other than its creator, and it applies process-wide, not
            // only to this form.
            CheckForIllegalCrossThreadCalls = false;

            // Layout is suspended so that clearing and adding many entries causes one layout pass,
            // at ResumeLayout below.
            this.SuspendLayout();
            
            this.btnCancel.Enabled = true;
            this.btnFinish.Text = SR.GetString("IWI_Button_AltText_Close");
            this.btnRemindMeLater.Text = SR.GetString("VSE_RemindLater");          

            // Check if we're doing a Manual Update Check
            if (UpdateCheckLauncher.IsManuallyTriggered)
            {
                // A manual check hides the remind-later button and stop-notify checkbox, so
                // closing a manually opened window normally ends up in the zero-delay branch of
                // FormClosing.
                this.btnRemindMeLater.Visible = this.chkStopNotify.Visible = false;
            }
            else
            {
                this.btnRemindMeLater.Visible = this.chkStopNotify.Visible = true;
            }

            // Removes the designer's sample ProductUpdate1 and anything else in the client area
            // before the real entries are added.
            this.ProductUpdateControlPanel.ClientArea.Controls.Clear();

            ProductUpdate productUpdate;

            // Volumes are compared as integers; the whole-suite entry is listed first, ahead of
            // any per-file entries.
            if (VersionlessSettings.latestVolumeAvailableOnline > VersionlessSettings.latestVolumeInstalledLocally)
            {
                productUpdate = AddUltimateUpdate();
                if (productUpdate != null)
                {
                    productUpdates.Add(productUpdate);
                }
            }           

            // Each file can contribute zero, one or two entries (re-release, then service
            // release).
            foreach (IgFile igFile in WrapperSettings.SelectedIgFiles)
            {
                this.AddProductUpdate(igFile);
            }           
          
            if (productUpdates.Count > 0)
            {
                // A single AddRange keeps the list order: suite entry, then for each file its
                // re-release before its service release.
                ProductUpdateControlPanel.ClientArea.Controls.AddRange(productUpdates.ToArray());
            }

            this.ProductUpdateControlPanel.ScrollBarLook = WrapperSettings.GetScrollbarLook();
            // The trailing "!" lasts only until the Shown handler resets the title.
            this.Text = SR.GetString("VSE_UpdatesScreen_Title") + "!";

            this.lblStatus.Text = SR.GetString("VSE_UpdatesAvailable");

            // The link label's value is an HTML anchor built from a resource URL and a resource
            // caption.
            this.ultraFormattedLinkLabel_MyDownloads.Value = String.Format("<a href=\"{0}\">{1}</a>", SR.GetString("VSE_MyKeysAndDownloadsUrl"), SR.GetString("VSE_DownloadAll"));
                
            this.ResumeLayout();
        }
      
        /// <summary>
        /// Keeps the base creation parameters and ORs one extra extended-style bit into ExStyle.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Builds an entry from the installed and online volume numbers turned into text; unlike
        /// per-file entries it sets no Tag.
        /// </summary>
        private ProductUpdate AddUltimateUpdate()
        {
            ProductUpdate productUpdate = new ProductUpdate();
            string volume = VersionlessUpdatesUtility.FromVolumeIntToVolumeNoText(VersionlessSettings.latestVolumeInstalledLocally);
            string latestVolume = VersionlessUpdatesUtility.FromVolumeIntToVolumeNoText(VersionlessSettings.latestVolumeAvailableOnline);
            
            productUpdate.ProductName = string.Format("{0} {1}", "NetAdvantage Ultimate", latestVolume);
            productUpdate.CurrentVersion = SR.GetString("VSE_YouHaveVolumeInstalled", volume);
            productUpdate.UpdateVersion = SR.GetString("VSE_NewVolumeRelease", latestVolume, SR.GetString("VSE_LatestWhatsNewUrl"));
            productUpdate.ProductImage = (Image)SR.GetObject("icon_Updates_Availables__24px");
            productUpdate.DownloadUrl = SR.GetString("VSE_LatestUltimateUrl");
            productUpdate.ReleaseNotesUrl = SR.GetString("VSE_LatestWhatsNewUrl");
            return productUpdate;
        }

        /// <summary>
        /// Adds a re-release entry for installed files and, independently of IsInstalled, a
        /// service-release entry when the file has a newer patch; both set updateFound.
        /// </summary>
        public void AddProductUpdate(IgFile file)
        {
            if (file.IsInstalled == true)
            {
                string volume = string.Empty;

                // Example: RevisionNumber 1047, local latest 1047, online latest 2081 gives 2081 >
                // 1047, so an entry is made; a local latest above the installed revision also
                // qualifies.
                if (file.LatestRevisionNumberFoundOnline > file.LatestRevisionNumberFoundLocally
                    || file.LatestRevisionNumberFoundLocally > file.RevisionNumber)
                {
                    volume = VersionlessUpdatesUtility.GetVolumeFromBuildNumber(file.BuildNumber);
                    string volumeNoText = VersionlessUpdatesUtility.GetVolumeFromBuildNumberNoText(file.BuildNumber);

                    ProductUpdate productUpdate = new ProductUpdate();

                    productUpdate.ProductName = SR.GetString("VSE_ReReleaseAvailable", file.DisplayName, volumeNoText);
                    productUpdate.CurrentVersion = SR.GetString("VSE_YouHaveBuildInstalled", volumeNoText, file.RevisionNumber);
                    productUpdate.ProductImage = (Image)SR.GetObject(file.ProductImageName);
                    productUpdate.DownloadUrl = file.DownloadLinkAddress;
                    // Spaces and underscores in the product set name become '+', so "A B_C"
                    // becomes "A+B+C" in the release-notes URL.
                    productUpdate.ReleaseNotesUrl = SR.GetString("VSE_ReleaseNotesUrl", file.ProductSetName.Replace(' ', '+').Replace('_', '+'), VersionlessUpdatesUtility.GetShortVolumeFromBuildNumber(file.BuildNumber));
                    productUpdate.UpdateVersion = SR.GetString("VSE_ReReleaseNotes", volumeNoText, file.LatestRevisionNumberFoundOnline);
                    // Tag keeps the source file so the control carries what it describes.
                    productUpdate.Tag = file;

                    productUpdates.Add(productUpdate);
                    updateFound = true;
                }
            }

            if (file.Patch != null)
            {
                // The patch must beat both revisions; with patch 2081, revision 1047 and update
                // revision 2081, no entry is made, because 2081 is not greater than 2081.
                if (file.Patch.UpdateRevisionNumber > file.RevisionNumber
                    && file.Patch.UpdateRevisionNumber > file.UpdateRevisionNumber)
                {
                    string volume = VersionlessUpdatesUtility.GetVolumeFromBuildNumber(file.Patch.BuildNumber);
                    string volumeNoText = VersionlessUpdatesUtility.GetVolumeFromBuildNumberNoText(file.Patch.BuildNumber);

                    ProductUpdate productUpdate = new ProductUpdate();

                    productUpdate.ProductName = SR.GetString("VSE_ServiceReleaseAvailable", file.DisplayName, volumeNoText);
                    // The volume text comes from the patch's build number, but the revision shown
                    // is the file's own installed revision.
                    productUpdate.CurrentVersion = SR.GetString("VSE_YouHaveBuildInstalled", volumeNoText, file.RevisionNumber);
                    productUpdate.ProductImage = (Image)SR.GetObject(file.ProductImageName);
                    productUpdate.DownloadUrl = file.Patch.DownloadLinkAddress;
                    productUpdate.ReleaseNotesUrl = SR.GetString("VSE_ReleaseNotesUrl", file.ProductSetName.Replace(' ', '+').Replace('_', '+'), VersionlessUpdatesUtility.GetShortVolumeFromBuildNumber(file.Patch.BuildNumber));
                    productUpdate.UpdateVersion = SR.GetString("VSE_ServiceReleaseNotes", volumeNoText, file.Patch.UpdateRevisionNumber);
                    // Tag holds the patch object rather than the file.
                    productUpdate.Tag = file.Patch;

                    productUpdates.Add(productUpdate);

                    updateFound = true;
                }
            }
        }

        private void UpdatesScreen_Load(object sender, EventArgs e)
        {
            base.Form_Load(sender, e);
        }

        /// <summary>
        /// Cancel and Finish only close; FormClosing then applies the zero-delay branch because
        /// neither sets the remind flag.
        /// </summary>
        protected override void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private bool shownForFirstTime = true;
        private void UpdatesScreen_Shown(object sender, EventArgs e)
        {
            // Replaces the "!" title set in InitializeUI.
            this.Text = SR.GetString("VSE_UpdatesScreen_Title");
            this.Refresh();

            if (this.shownForFirstTime)
            {
                // The designer starts the form TopMost; toggling it here raises the window once,
                // then lets other windows cover it, and the flag stops a repeat on later Shown
                // events.
                TopMost = true;
                BringToFront();
                Focus();
                TopMost = false;
                this.shownForFirstTime = false;
            }
        }

        private void btnRemindMeLater_Click(object sender, EventArgs e)
        {
            // Must be set before Close so FormClosing sees it and chooses the 28-day delay.
            this.isRemindMeLaterClicked = true;
            this.Close();
        }

        private bool isRemindMeLaterClicked = false;
        private void UpdatesScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            OptionsPageGeneral optionsPage = UpdateCheckLauncher.GetOptions();

            // Remind-later and stop-notify can both apply; each changes its own setting, and one
            // save follows.
            if (this.isRemindMeLaterClicked || this.chkStopNotify.Checked)
            {
                if (this.isRemindMeLaterClicked)
                {
                    optionsPage.NextCheckDelay = TimeSpan.FromDays(28);
                    MessageLoggerManager.LogMessage(Infragistics.Wrapper.Core.Logging.DiagnosticLoggingLevel.Info, String.Format("{0}: Setting NextCheckDelay to 28 days.", DateTime.Now.ToString()), true);
                }

                if (this.chkStopNotify.Checked)
                {
                    optionsPage.CheckForUpdates = false;
                    MessageLoggerManager.LogMessage(Infragistics.Wrapper.Core.Logging.DiagnosticLoggingLevel.Info, String.Format("{0}: Setting CheckForUpdates to False.", DateTime.Now.ToString()), true);
                }

                // Saves only in this branch, after one or both settings have changed.
                optionsPage.SaveSettingsToStorage();
            }
            else
            {
                // Any other close (Cancel, Finish, title bar) sets a zero delay; this branch calls
                // no SaveSettingsToStorage.
                optionsPage.NextCheckDelay = TimeSpan.FromDays(0);
                MessageLoggerManager.LogMessage(Infragistics.Wrapper.Core.Logging.DiagnosticLoggingLevel.Info, String.Format("{0}: Setting NextCheckDelay to 0 days. (Close)", DateTime.Now.ToString()), true);
            }
        }
    }
}
