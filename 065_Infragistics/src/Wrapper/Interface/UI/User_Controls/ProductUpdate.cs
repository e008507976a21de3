/*
 * Shows a product's name, installed version, available update, image and two link targets through
 * properties whose setters write straight into the designer-built labels, picture box and
 * tooltips. The constructor must run InitializeComponent first, because every setter dereferences
 * those controls. UpdateVersion copies its text, with any trailing link markup cut off, to the
 * hover tooltip of five controls. The two click handlers read the stored URL fields and act only
 * when those fields are blank.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DialogResult = System.Windows.Forms.DialogResult;
using LinkClickedEventArgs = Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs;
using System.Drawing;
using System.Linq;
using System.Text;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinToolTip;
using System.Diagnostics;


namespace Infragistics.Wrapper.Interface.UI.User_Controls
{
    public partial class ProductUpdate : UserControl
    {
        private string productName;
        /// <summary>
        /// Keeps the name in a field and also writes it to the name label and to the text of
        /// productNameTooltip.
        /// </summary>
        public string ProductName
        {
            get
            {
                return this.productName;
            }
            set
            {
                this.productName = value;
                lblProductName.Text = value;
                this.productNameTooltip.ToolTipText = value;
            }
        }

        /// <summary>
        /// There is no backing field, so the text of the installed-version label is the stored
        /// value.
        /// </summary>
        public string CurrentVersion
        {
            get
            {
                return lblVersionInstalled.Text;
            }
            set
            {
                lblVersionInstalled.Text = value;
            }
        }

        private readonly UltraToolTipInfo productNameTooltip = new UltraToolTipInfo();

        public object UpdateVersion
        {
            get
            {
                return lblProductVersion.Value;
            }
            set
            {
                lblProductVersion.Value = value;

                // string.Concat of a single object gives an empty string for null, so the check
                // below never sees null. For "2.1<a href='x'>Get</a>", the tooltip text becomes
                // "2.1". The match is case-sensitive, so "<A" is kept.
                var hoverText = string.Concat(value);
                hoverText = hoverText.Contains("<a") ? hoverText.Remove(hoverText.IndexOf("<a")) : hoverText;

                // The same trimmed text goes to the tooltip of each of the five controls, so
                // hovering over any of them shows it.
                UltraToolTipInfo info = ultraToolTipManager1.GetUltraToolTip(this.lblProductVersion);
                info.ToolTipText = hoverText;
                info = ultraToolTipManager1.GetUltraToolTip(this.lblProductName);
                info.ToolTipText = hoverText;
                info = ultraToolTipManager1.GetUltraToolTip(this.ultraPictureBoxProduct);
                info.ToolTipText = hoverText;
                info = ultraToolTipManager1.GetUltraToolTip(this.ultraFormattedLinkLabelDownload);
                info.ToolTipText = hoverText;
                info = ultraToolTipManager1.GetUltraToolTip(this.ultraFormattedLinkReleaseNotes);
                info.ToolTipText = hoverText;
            }
        }

        private readonly UltraToolTipInfo statusTooltip = new UltraToolTipInfo();

        private string releaseNotesUrl;
        /// <summary>
        /// The raw URL stays in the field, and the label shows the string that SR.GetString returns
        /// for the key and the URL.
        /// </summary>
        public string ReleaseNotesUrl
        {
            get
            {
                return this.releaseNotesUrl;
            }
            set
            {
                this.releaseNotesUrl = value;
                this.ultraFormattedLinkReleaseNotes.Value = SR.GetString("VSE_ReleaseNotesLinkText", value);
            }
        }
        public object ProductImage
        {
            set
            {
                ultraPictureBoxProduct.Image = value;
            }
        }


        private string downloadUrl;

        public string DownloadUrl
        {
            get
            {
                return this.downloadUrl;
            }
            set
            {
                this.downloadUrl = value;
                this.ultraFormattedLinkLabelDownload.Value = SR.GetString("VSE_DownloadLinkText", value);
            }
        }


        public ProductUpdate()
        {
            InitializeComponent();
        }

        private void ultraFormattedLinkLabelDownload_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Opens a fixed fallback page only when no download URL has been set, that is, when it
            // is null, empty or whitespace.
            if (string.IsNullOrWhiteSpace(DownloadUrl))
            {
                Process.Start(SR.GetString("VSE_IGWebSiteUrl"));
            }
        }

        private void ultraFormattedLinkReleaseNotes_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Like the download handler, this acts only when ReleaseNotesUrl is null, empty or
            // whitespace.
            if (string.IsNullOrWhiteSpace(ReleaseNotesUrl))
            {
                Process.Start("http://www.vendor.example/community/blogs/engineering/archive/tags/Release+Notes/default.aspx");
            }
        }



    }
}
