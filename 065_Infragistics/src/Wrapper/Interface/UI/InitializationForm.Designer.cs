namespace Infragistics.Wrapper.Interface.UI
{
    partial class InitializationForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InitializationForm));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            this.lblAction = new Infragistics.Win.Misc.UltraLabel();
            this.ultraFormManagerInit = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._IgBaseForm_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._IgBaseForm_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._IgBaseForm_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._IgBaseForm_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.prgInitialize = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.pnlProxyAuthentication = new Infragistics.Win.Misc.UltraPanel();
            this.btnClose = new Infragistics.Win.Misc.UltraButton();
            this.lblProxyDescription = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.backgroundWorkerInit = new System.ComponentModel.BackgroundWorker();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManagerInit)).BeginInit();
            this.pnlProxyAuthentication.ClientArea.SuspendLayout();
            this.pnlProxyAuthentication.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAction
            // 
            resources.ApplyResources(this.lblAction, "lblAction");
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.FontData.Name = resources.GetString("resource.Name");
            appearance1.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            appearance1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance1, "appearance1");
            this.lblAction.Appearance = appearance1;
            this.lblAction.Name = "lblAction";
            // 
            // ultraFormManagerInit
            // 
            this.ultraFormManagerInit.Form = this;
            appearance6.BackColor = System.Drawing.Color.FromArgb(52, 52, 52);
            appearance6.BackColor2 = System.Drawing.Color.FromArgb(52, 52, 52);
            appearance6.FontData.Name = resources.GetString("resource.Name5");
            appearance6.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints5")));
            appearance6.ForeColor = System.Drawing.Color.White;
            this.ultraFormManagerInit.FormStyleSettings.CaptionAreaActiveAppearance = appearance6;
            appearance7.BackColor = System.Drawing.Color.FromArgb(52, 52, 52);
            appearance7.BackColor2 = System.Drawing.Color.FromArgb(52, 52, 52);
            appearance7.FontData.Name = resources.GetString("resource.Name6");
            appearance7.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints6")));
            appearance7.ForeColor = System.Drawing.Color.White;
            this.ultraFormManagerInit.FormStyleSettings.CaptionAreaAppearance = appearance7;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance8.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            appearance8.Image = global::Infragistics.VSExtension.Resources.close_norm;
            this.ultraFormManagerInit.FormStyleSettings.CaptionButtonsAppearances.CloseButtonAppearances.Appearance = appearance8;
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.BackColor2 = System.Drawing.Color.Transparent;
            appearance9.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance9.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            appearance9.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance9.Image = global::Infragistics.VSExtension.Resources.close_up;
            this.ultraFormManagerInit.FormStyleSettings.CaptionButtonsAppearances.CloseButtonAppearances.HotTrackAppearance = appearance9;
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.BackColor2 = System.Drawing.Color.Transparent;
            appearance10.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance10.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance10.BackColorDisabled2 = System.Drawing.Color.Transparent;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance10.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            appearance10.BorderColor = System.Drawing.Color.Transparent;
            appearance10.BorderColor2 = System.Drawing.Color.Transparent;
            appearance10.Image = global::Infragistics.VSExtension.Resources.close_up;
            this.ultraFormManagerInit.FormStyleSettings.CaptionButtonsAppearances.CloseButtonAppearances.PressedAppearance = appearance10;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance11.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            this.ultraFormManagerInit.FormStyleSettings.CaptionButtonsAppearances.ContextHelpButtonAppearances.Appearance = appearance11;
            appearance12.BorderColor = System.Drawing.Color.Black;
            appearance12.BorderColor2 = System.Drawing.Color.Transparent;
            appearance12.BorderColor3DBase = System.Drawing.Color.Transparent;
            this.ultraFormManagerInit.FormStyleSettings.FormBorderAppearance = appearance12;
            this.ultraFormManagerInit.FormStyleSettings.FormDisplayStyle = Infragistics.Win.UltraWinToolbars.FormDisplayStyle.Standard;
            this.ultraFormManagerInit.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraFormManagerInit_MouseEnterElement);
            this.ultraFormManagerInit.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ultraFormManagerInit_MouseLeaveElement);
            // 
            // _IgBaseForm_UltraFormManager_Dock_Area_Top
            // 
            this._IgBaseForm_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._IgBaseForm_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(52, 52, 52);
            this._IgBaseForm_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._IgBaseForm_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.Control;
            this._IgBaseForm_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManagerInit;
            resources.ApplyResources(this._IgBaseForm_UltraFormManager_Dock_Area_Top, "_IgBaseForm_UltraFormManager_Dock_Area_Top");
            this._IgBaseForm_UltraFormManager_Dock_Area_Top.Name = "_IgBaseForm_UltraFormManager_Dock_Area_Top";
            // 
            // _IgBaseForm_UltraFormManager_Dock_Area_Bottom
            // 
            this._IgBaseForm_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._IgBaseForm_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(52, 52, 52);
            this._IgBaseForm_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._IgBaseForm_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.Control;
            this._IgBaseForm_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManagerInit;
            this._IgBaseForm_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 4;
            resources.ApplyResources(this._IgBaseForm_UltraFormManager_Dock_Area_Bottom, "_IgBaseForm_UltraFormManager_Dock_Area_Bottom");
            this._IgBaseForm_UltraFormManager_Dock_Area_Bottom.Name = "_IgBaseForm_UltraFormManager_Dock_Area_Bottom";
            // 
            // _IgBaseForm_UltraFormManager_Dock_Area_Left
            // 
            this._IgBaseForm_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._IgBaseForm_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(52, 52, 52);
            this._IgBaseForm_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._IgBaseForm_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.Control;
            this._IgBaseForm_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManagerInit;
            this._IgBaseForm_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 4;
            resources.ApplyResources(this._IgBaseForm_UltraFormManager_Dock_Area_Left, "_IgBaseForm_UltraFormManager_Dock_Area_Left");
            this._IgBaseForm_UltraFormManager_Dock_Area_Left.Name = "_IgBaseForm_UltraFormManager_Dock_Area_Left";
            // 
            // _IgBaseForm_UltraFormManager_Dock_Area_Right
            // 
            this._IgBaseForm_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._IgBaseForm_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(52, 52, 52);
            this._IgBaseForm_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._IgBaseForm_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.Control;
            this._IgBaseForm_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManagerInit;
            this._IgBaseForm_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 4;
            resources.ApplyResources(this._IgBaseForm_UltraFormManager_Dock_Area_Right, "_IgBaseForm_UltraFormManager_Dock_Area_Right");
            this._IgBaseForm_UltraFormManager_Dock_Area_Right.Name = "_IgBaseForm_UltraFormManager_Dock_Area_Right";
            // 
            // prgInitialize
            // 
            resources.ApplyResources(this.prgInitialize, "prgInitialize");
            appearance13.BackColor = System.Drawing.Color.White;
            this.prgInitialize.Appearance = appearance13;
            this.prgInitialize.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance14.BackColor = System.Drawing.Color.FromArgb(69, 201, 250);
            this.prgInitialize.FillAppearance = appearance14;
            this.prgInitialize.Name = "prgInitialize";
            this.prgInitialize.TextVisible = false;
            this.prgInitialize.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.prgInitialize.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // pnlProxyAuthentication
            // 
            resources.ApplyResources(this.pnlProxyAuthentication, "pnlProxyAuthentication");
            this.pnlProxyAuthentication.ClientArea.Controls.Add(this.btnClose);
            this.pnlProxyAuthentication.ClientArea.Controls.Add(this.lblProxyDescription);
            this.pnlProxyAuthentication.Name = "pnlProxyAuthentication";
            // 
            // btnClose
            // 
            this.btnClose.AcceptsFocus = false;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance2.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance2.FontData.Name = resources.GetString("resource.Name1");
            appearance2.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints1")));
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.ForeColorDisabled = System.Drawing.Color.Gainsboro;
            appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
            appearance2.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.btnClose.Appearance = appearance2;
            this.btnClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance3.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
            appearance3.FontData.Name = resources.GetString("resource.Name2");
            appearance3.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints2")));
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.ForeColorDisabled = System.Drawing.Color.Gainsboro;
            appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            appearance3.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnClose.HotTrackAppearance = appearance3;
            this.btnClose.Name = "btnClose";
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance4.FontData.Name = resources.GetString("resource.Name3");
            appearance4.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints3")));
            appearance4.ForeColor = System.Drawing.Color.White;
            appearance4.ForeColorDisabled = System.Drawing.Color.Gainsboro;
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            appearance4.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.btnClose.PressedAppearance = appearance4;
            this.btnClose.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnClose.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblProxyDescription
            // 
            resources.ApplyResources(this.lblProxyDescription, "lblProxyDescription");
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.FontData.BoldAsString = resources.GetString("resource.BoldAsString2");
            appearance5.FontData.Name = resources.GetString("resource.Name4");
            appearance5.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints4")));
            appearance5.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance5, "appearance5");
            this.lblProxyDescription.Appearance = appearance5;
            appearance15.ForeColor = System.Drawing.Color.FromArgb(0, 190, 245);
            this.lblProxyDescription.LinkAppearance = appearance15;
            this.lblProxyDescription.Name = "lblProxyDescription";
            this.lblProxyDescription.TabStop = true;
            this.lblProxyDescription.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.lblProxyDescription_LinkClicked);
            // 
            // backgroundWorkerInit
            // 
            this.backgroundWorkerInit.WorkerReportsProgress = true;
            this.backgroundWorkerInit.WorkerSupportsCancellation = true;
            this.backgroundWorkerInit.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerInit_DoWork);
            this.backgroundWorkerInit.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerInit_ProgressChanged);
            this.backgroundWorkerInit.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerInit_RunWorkerCompleted);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Infragistics.VSExtension.Resources.ok_green;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // InitializationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(52, 52, 52);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pnlProxyAuthentication);
            this.Controls.Add(this.prgInitialize);
            this.Controls.Add(this.lblAction);
            this.Controls.Add(this._IgBaseForm_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._IgBaseForm_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._IgBaseForm_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._IgBaseForm_UltraFormManager_Dock_Area_Bottom);
            this.ForeColor = System.Drawing.SystemColors.Control;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InitializationForm";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InitializationForm_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.Shown += new System.EventHandler(this.InitializationForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManagerInit)).EndInit();
            this.pnlProxyAuthentication.ClientArea.ResumeLayout(false);
            this.pnlProxyAuthentication.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraLabel lblAction;
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManagerInit;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _IgBaseForm_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _IgBaseForm_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _IgBaseForm_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _IgBaseForm_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar prgInitialize;
        private Infragistics.Win.Misc.UltraPanel pnlProxyAuthentication;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel lblProxyDescription;
        private Infragistics.Win.Misc.UltraButton btnClose;
        private System.ComponentModel.BackgroundWorker backgroundWorkerInit;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
