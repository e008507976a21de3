namespace Infragistics.Wrapper.Interface.UI.User_Controls
{
    partial class ContactInfoControl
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
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactInfoControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.linklabelEmailAddress = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.lblRegion = new Infragistics.Win.Misc.UltraLabel();
            this.lblPhoneNumbers = new Infragistics.Win.Misc.UltraLabel();
            this.lblEmailDescription = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // linklabelEmailAddress
            // 
            appearance.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance.FontData.Name = resources.GetString("resource.Name");
            appearance.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            appearance.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString");
            appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this.linklabelEmailAddress.ActiveLinkAppearance = appearance;
            resources.ApplyResources(this.linklabelEmailAddress, "linklabelEmailAddress");
            appearance1.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
            appearance1.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString");
            appearance1.FontData.Name = resources.GetString("resource.Name1");
            appearance1.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints1")));
            appearance1.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString");
            appearance1.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString1");
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this.linklabelEmailAddress.Appearance = appearance1;
            appearance2.FontData.BoldAsString = resources.GetString("resource.BoldAsString2");
            appearance2.FontData.Name = resources.GetString("resource.Name2");
            appearance2.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints2")));
            appearance2.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString2");
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(198)))), ((int)(((byte)(240)))));
            this.linklabelEmailAddress.HotTrackLinkAppearance = appearance2;
            appearance3.FontData.BoldAsString = resources.GetString("resource.BoldAsString3");
            appearance3.FontData.Name = resources.GetString("resource.Name3");
            appearance3.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints3")));
            appearance3.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString3");
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this.linklabelEmailAddress.LinkAppearance = appearance3;
            this.linklabelEmailAddress.Name = "linklabelEmailAddress";
            this.linklabelEmailAddress.TabStop = true;
            appearance4.FontData.BoldAsString = resources.GetString("resource.BoldAsString4");
            appearance4.FontData.Name = resources.GetString("resource.Name4");
            appearance4.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints4")));
            appearance4.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString4");
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(215)))), ((int)(((byte)(245)))));
            this.linklabelEmailAddress.VisitedLinkAppearance = appearance4;
            this.linklabelEmailAddress.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.linklabelEmailAddress_LinkClicked);
            // 
            // lblRegion
            // 
            resources.ApplyResources(this.lblRegion, "lblRegion");
            this.lblRegion.Name = "lblRegion";
            // 
            // lblPhoneNumbers
            // 
            resources.ApplyResources(this.lblPhoneNumbers, "lblPhoneNumbers");
            this.lblPhoneNumbers.Name = "lblPhoneNumbers";
            // 
            // lblEmailDescription
            // 
            resources.ApplyResources(this.lblEmailDescription, "lblEmailDescription");
            this.lblEmailDescription.Name = "lblEmailDescription";
            this.lblEmailDescription.UseMnemonic = false;
            // 
            // ContactInfoControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.linklabelEmailAddress);
            this.Controls.Add(this.lblEmailDescription);
            this.Controls.Add(this.lblPhoneNumbers);
            this.Controls.Add(this.lblRegion);
            this.ForeColor = System.Drawing.Color.DimGray;
            this.Name = "ContactInfoControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel linklabelEmailAddress;
        private Infragistics.Win.Misc.UltraLabel lblRegion;
        private Infragistics.Win.Misc.UltraLabel lblPhoneNumbers;
        private Infragistics.Win.Misc.UltraLabel lblEmailDescription;
    }
}
