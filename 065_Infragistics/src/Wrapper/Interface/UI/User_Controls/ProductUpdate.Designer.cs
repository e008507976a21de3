namespace Infragistics.Wrapper.Interface.UI.User_Controls
{
    partial class ProductUpdate
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductUpdate));
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ultraPictureBoxProduct = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.lblProductVersion = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.lblProductName = new Infragistics.Win.Misc.UltraLabel();
            this.lblVersionInstalled = new Infragistics.Win.Misc.UltraLabel();
            this.ultraFormattedLinkReleaseNotes = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraFormattedLinkLabelDownload = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.ultraPictureBoxProduct, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ultraPanel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblVersionInstalled, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.ultraFormattedLinkReleaseNotes, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.ultraFormattedLinkLabelDownload, 4, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // ultraPictureBoxProduct
            // 
            this.ultraPictureBoxProduct.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.ultraPictureBoxProduct, "ultraPictureBoxProduct");
            this.ultraPictureBoxProduct.Image = ((object)(resources.GetObject("ultraPictureBoxProduct.Image")));
            this.ultraPictureBoxProduct.Name = "ultraPictureBoxProduct";
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.lblProductVersion);
            this.ultraPanel2.ClientArea.Controls.Add(this.lblProductName);
            resources.ApplyResources(this.ultraPanel2, "ultraPanel2");
            this.ultraPanel2.Name = "ultraPanel2";
            // 
            // lblProductVersion
            // 
            appearance.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance.FontData.Name = resources.GetString("resource.Name");
            appearance.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblProductVersion.Appearance = appearance;
            resources.ApplyResources(this.lblProductVersion, "lblProductVersion");
            appearance2.ForeColor = System.Drawing.Color.FromArgb(115, 198, 240);
            this.lblProductVersion.HotTrackLinkAppearance = appearance2;
            appearance3.ForeColor = System.Drawing.Color.FromArgb(0, 190, 245);
            this.lblProductVersion.LinkAppearance = appearance3;
            this.lblProductVersion.Name = "lblProductVersion";
            this.lblProductVersion.TabStop = true;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(170, 215, 245);
            this.lblProductVersion.VisitedLinkAppearance = appearance4;
            this.lblProductVersion.WrapText = false;
            // 
            // lblProductName
            // 
            appearance5.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
            appearance5.FontData.Name = resources.GetString("resource.Name1");
            appearance5.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints1")));
            appearance5.ForeColor = System.Drawing.Color.DimGray;
            this.lblProductName.Appearance = appearance5;
            resources.ApplyResources(this.lblProductName, "lblProductName");
            this.lblProductName.Name = "lblProductName";
            // 
            // lblVersionInstalled
            // 
            appearance6.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints2")));
            appearance6.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(appearance6, "appearance6");
            this.lblVersionInstalled.Appearance = appearance6;
            resources.ApplyResources(this.lblVersionInstalled, "lblVersionInstalled");
            this.lblVersionInstalled.Name = "lblVersionInstalled";
            // 
            // ultraFormattedLinkReleaseNotes
            // 
            appearance7.FontData.BoldAsString = resources.GetString("resource.BoldAsString2");
            appearance7.FontData.Name = resources.GetString("resource.Name2");
            appearance7.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints3")));
            resources.ApplyResources(appearance7, "appearance7");
            this.ultraFormattedLinkReleaseNotes.Appearance = appearance7;
            resources.ApplyResources(this.ultraFormattedLinkReleaseNotes, "ultraFormattedLinkReleaseNotes");
            appearance8.ForeColor = System.Drawing.Color.FromArgb(115, 198, 240);
            this.ultraFormattedLinkReleaseNotes.HotTrackLinkAppearance = appearance8;
            appearance9.ForeColor = System.Drawing.Color.FromArgb(0, 190, 245);
            this.ultraFormattedLinkReleaseNotes.LinkAppearance = appearance9;
            this.ultraFormattedLinkReleaseNotes.Name = "ultraFormattedLinkReleaseNotes";
            this.ultraFormattedLinkReleaseNotes.TabStop = true;
            appearance10.ForeColor = System.Drawing.Color.FromArgb(170, 215, 245);
            this.ultraFormattedLinkReleaseNotes.VisitedLinkAppearance = appearance10;
            this.ultraFormattedLinkReleaseNotes.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.ultraFormattedLinkReleaseNotes_LinkClicked);
            // 
            // ultraFormattedLinkLabelDownload
            // 
            appearance11.FontData.BoldAsString = resources.GetString("resource.BoldAsString3");
            appearance11.FontData.Name = resources.GetString("resource.Name3");
            appearance11.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints4")));
            resources.ApplyResources(appearance11, "appearance11");
            this.ultraFormattedLinkLabelDownload.Appearance = appearance11;
            resources.ApplyResources(this.ultraFormattedLinkLabelDownload, "ultraFormattedLinkLabelDownload");
            appearance12.ForeColor = System.Drawing.Color.FromArgb(115, 198, 240);
            this.ultraFormattedLinkLabelDownload.HotTrackLinkAppearance = appearance12;
            appearance13.ForeColor = System.Drawing.Color.FromArgb(0, 190, 245);
            this.ultraFormattedLinkLabelDownload.LinkAppearance = appearance13;
            this.ultraFormattedLinkLabelDownload.Name = "ultraFormattedLinkLabelDownload";
            this.ultraFormattedLinkLabelDownload.TabStop = true;
            appearance14.ForeColor = System.Drawing.Color.FromArgb(170, 215, 245);
            this.ultraFormattedLinkLabelDownload.VisitedLinkAppearance = appearance14;
            this.ultraFormattedLinkLabelDownload.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.ultraFormattedLinkLabelDownload_LinkClicked);
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.AutoPopDelay = 7000;
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // ProductUpdate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ProductUpdate";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion



        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabelDownload;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraLabel lblVersionInstalled;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel lblProductVersion;
        private Infragistics.Win.Misc.UltraLabel lblProductName;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBoxProduct;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkReleaseNotes;
    }
}
