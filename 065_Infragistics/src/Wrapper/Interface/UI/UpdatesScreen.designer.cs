namespace Infragistics.Wrapper.Interface.UI
{
    partial class UpdatesScreen
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdatesScreen));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            this.ProductUpdateControlPanel = new Infragistics.Win.Misc.UltraPanel();
            this.ProductUpdate1 = new Infragistics.Wrapper.Interface.UI.User_Controls.ProductUpdate();
            this.btnFinish = new Infragistics.Win.Misc.UltraButton();
            this.ultraFlowLayoutManager1 = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.ultraFormattedLinkLabel_ErrorsSummary = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.btnRemindMeLater = new Infragistics.Win.Misc.UltraButton();
            this.lblStatus = new Infragistics.Win.Misc.UltraLabel();
            this.chkStopNotify = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraFormattedLinkLabel_MyDownloads = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ProductUpdateControlPanel.ClientArea.SuspendLayout();
            this.ProductUpdateControlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStopNotify)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            // 
            // ProductUpdateControlPanel
            // 
            resources.ApplyResources(this.ProductUpdateControlPanel, "ProductUpdateControlPanel");
            this.ProductUpdateControlPanel.AutoScroll = true;
            // 
            // ProductUpdateControlPanel.ClientArea
            // 
            this.ProductUpdateControlPanel.ClientArea.Controls.Add(this.ProductUpdate1);
            this.ProductUpdateControlPanel.ForeColor = System.Drawing.Color.DimGray;
            this.ProductUpdateControlPanel.Name = "ProductUpdateControlPanel";
            this.ProductUpdateControlPanel.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ProductUpdateControlPanel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ProductUpdate1
            // 
            resources.ApplyResources(this.ProductUpdate1, "ProductUpdate1");
            this.ProductUpdate1.BackColor = System.Drawing.SystemColors.Control;
            this.ProductUpdate1.CurrentVersion = "You have 2011 Vol. 2, Build 1047 installed!";
            this.ProductUpdate1.DownloadUrl = null;
            this.ProductUpdate1.ForeColor = System.Drawing.Color.DimGray;
            this.ProductUpdate1.Name = "ProductUpdate1";
            this.ProductUpdate1.ReleaseNotesUrl = null;
            this.ProductUpdate1.UpdateVersion = "Latest Service Release for 2011 Vol. 2, Build 2081";
            // 
            // btnFinish
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance1.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance1.FontData.Name = resources.GetString("resource.Name");
            appearance1.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            appearance1.ForeColor = System.Drawing.Color.White;
            appearance1.ForeColorDisabled = System.Drawing.Color.Gainsboro;
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.btnFinish.Appearance = appearance1;
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
            this.btnFinish.HotTrackAppearance = appearance2;
            resources.ApplyResources(this.btnFinish, "btnFinish");
            this.btnFinish.Name = "btnFinish";
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            this.btnFinish.PressedAppearance = appearance3;
            this.btnFinish.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnFinish.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnFinish.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // ultraFlowLayoutManager1
            // 
            this.ultraFlowLayoutManager1.ContainerControl = this.ProductUpdateControlPanel.ClientArea;
            this.ultraFlowLayoutManager1.HorizontalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Left;
            this.ultraFlowLayoutManager1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.ultraFlowLayoutManager1.VerticalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Top;
            this.ultraFlowLayoutManager1.WrapItems = false;
            // 
            // ultraFormattedLinkLabel_ErrorsSummary
            // 
            appearance4.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints1")));
            appearance4.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString");
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(51)))));
            resources.ApplyResources(appearance4, "appearance4");
            this.ultraFormattedLinkLabel_ErrorsSummary.Appearance = appearance4;
            appearance5.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints2")));
            appearance5.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString1");
            appearance5.ForeColor = System.Drawing.Color.DarkRed;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraFormattedLinkLabel_ErrorsSummary.HotTrackLinkAppearance = appearance5;
            appearance6.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints3")));
            appearance6.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString2");
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(51)))));
            this.ultraFormattedLinkLabel_ErrorsSummary.LinkAppearance = appearance6;
            resources.ApplyResources(this.ultraFormattedLinkLabel_ErrorsSummary, "ultraFormattedLinkLabel_ErrorsSummary");
            this.ultraFormattedLinkLabel_ErrorsSummary.Name = "ultraFormattedLinkLabel_ErrorsSummary";
            this.ultraFormattedLinkLabel_ErrorsSummary.TabStop = true;
            this.ultraFormattedLinkLabel_ErrorsSummary.TreatValueAs = Infragistics.Win.FormattedLinkLabel.TreatValueAs.Html;
            appearance7.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints4")));
            appearance7.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString3");
            appearance7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(51)))));
            this.ultraFormattedLinkLabel_ErrorsSummary.VisitedLinkAppearance = appearance7;
            // 
            // btnRemindMeLater
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance8.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
            appearance8.FontData.Name = resources.GetString("resource.Name1");
            appearance8.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints5")));
            appearance8.ForeColor = System.Drawing.Color.White;
            appearance8.ForeColorDisabled = System.Drawing.Color.Gainsboro;
            appearance8.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance8.ImageBackground")));
            appearance8.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.btnRemindMeLater.Appearance = appearance8;
            this.btnRemindMeLater.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            resources.ApplyResources(this.btnRemindMeLater, "btnRemindMeLater");
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance9.FontData.BoldAsString = resources.GetString("resource.BoldAsString2");
            appearance9.FontData.Name = resources.GetString("resource.Name2");
            appearance9.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints6")));
            appearance9.ForeColor = System.Drawing.Color.White;
            appearance9.ForeColorDisabled = System.Drawing.Color.Gainsboro;
            appearance9.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance9.ImageBackground")));
            appearance9.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.btnRemindMeLater.HotTrackAppearance = appearance9;
            this.btnRemindMeLater.Name = "btnRemindMeLater";
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance10.ForeColor = System.Drawing.Color.White;
            appearance10.ForeColorDisabled = System.Drawing.Color.Gainsboro;
            appearance10.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance10.ImageBackground")));
            appearance10.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.btnRemindMeLater.PressedAppearance = appearance10;
            this.btnRemindMeLater.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnRemindMeLater.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnRemindMeLater.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnRemindMeLater.Click += new System.EventHandler(this.btnRemindMeLater_Click);
            // 
            // lblStatus
            // 
            appearance11.FontData.BoldAsString = resources.GetString("resource.BoldAsString3");
            appearance11.FontData.Name = resources.GetString("resource.Name3");
            appearance11.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints7")));
            appearance11.ForeColor = System.Drawing.Color.DimGray;
            this.lblStatus.Appearance = appearance11;
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // chkStopNotify
            // 
            appearance12.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints8")));
            appearance12.ForeColor = System.Drawing.Color.DimGray;
            this.chkStopNotify.Appearance = appearance12;
            this.chkStopNotify.GlyphInfo = new Infragistics.Win.CheckBoxImageGlyphInfo(((System.Drawing.Bitmap)(resources.GetObject("chkStopNotify.GlyphInfo"))), "Custom checkbox glyphs");
            resources.ApplyResources(this.chkStopNotify, "chkStopNotify");
            this.chkStopNotify.Name = "chkStopNotify";
            // 
            // ultraFormattedLinkLabel_MyDownloads
            // 
            appearance13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(198)))), ((int)(((byte)(240)))));
            this.ultraFormattedLinkLabel_MyDownloads.HotTrackLinkAppearance = appearance13;
            appearance14.FontData.BoldAsString = resources.GetString("resource.BoldAsString4");
            appearance14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this.ultraFormattedLinkLabel_MyDownloads.LinkAppearance = appearance14;
            resources.ApplyResources(this.ultraFormattedLinkLabel_MyDownloads, "ultraFormattedLinkLabel_MyDownloads");
            this.ultraFormattedLinkLabel_MyDownloads.Name = "ultraFormattedLinkLabel_MyDownloads";
            this.ultraFormattedLinkLabel_MyDownloads.TabStop = true;
            appearance15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(215)))), ((int)(((byte)(245)))));
            this.ultraFormattedLinkLabel_MyDownloads.VisitedLinkAppearance = appearance15;
            // 
            // UpdatesScreen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraFormattedLinkLabel_MyDownloads);
            this.Controls.Add(this.chkStopNotify);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.ProductUpdateControlPanel);
            this.Controls.Add(this.btnRemindMeLater);
            this.Controls.Add(this.ultraFormattedLinkLabel_ErrorsSummary);
            this.Name = "UpdatesScreen";
            this.ShowIcon = true;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpdatesScreen_FormClosing);
            this.Shown += new System.EventHandler(this.UpdatesScreen_Shown);
            this.Controls.SetChildIndex(this.ultraFormattedLinkLabel_ErrorsSummary, 0);
            this.Controls.SetChildIndex(this.btnRemindMeLater, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.ProductUpdateControlPanel, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.lblStatus, 0);
            this.Controls.SetChildIndex(this.chkStopNotify, 0);
            this.Controls.SetChildIndex(this.ultraFormattedLinkLabel_MyDownloads, 0);
            this.ProductUpdateControlPanel.ClientArea.ResumeLayout(false);
            this.ProductUpdateControlPanel.ClientArea.PerformLayout();
            this.ProductUpdateControlPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStopNotify)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton btnFinish;
        private Infragistics.Win.Misc.UltraPanel ProductUpdateControlPanel;
        private Infragistics.Win.Misc.UltraFlowLayoutManager ultraFlowLayoutManager1;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel_ErrorsSummary;
        private Infragistics.Win.Misc.UltraButton btnRemindMeLater;
        private Infragistics.Win.Misc.UltraLabel lblStatus;
        private Infragistics.Wrapper.Interface.UI.User_Controls.ProductUpdate ProductUpdate1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkStopNotify;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel_MyDownloads;
    }
}
