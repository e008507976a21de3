/*
 * Base form with a dark header panel, Next, Close and Contact Us buttons, and a window that can be
 * dragged from most of its surface. On load, Form_MouseMove is attached to the form and,
 * recursively, to its child controls; a left-button move then releases mouse capture and sends a
 * fixed message to the form's own handle. The top dock area does the same only while the form
 * manager reports the pointer over a resize element. Subclasses override the Perform hooks. A
 * confirmed Cancel, or the system command trapped in WndProc, closes every open application form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Wrapper.Interface.Controls;

namespace Infragistics.Wrapper.Interface.UI
{	
	public class IgBaseForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Replaced by a fresh instance on every Contact Us click, so this first instance is never
        /// shown.
        /// </summary>
        private ContactUsDialog contactUsDialog = new ContactUsDialog( );

	    /// <summary>
	    /// Set by WndProc when the trapped system command arrives, then read and reset by
	    /// IgBaseForm_FormClosing.
	    /// </summary>
	    protected bool _closeClick = false;
	    protected bool FormCloseButtonClicked = false;
		public Form nextButtonForm;
		public Form backButtonForm;

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManagerBase;
		private Infragistics.Win.UltraWinForm.UltraFormDockArea _IgBaseForm_UltraFormManager_Dock_Area_Left;
		private Infragistics.Win.UltraWinForm.UltraFormDockArea _IgBaseForm_UltraFormManager_Dock_Area_Right;
		private Infragistics.Win.UltraWinForm.UltraFormDockArea _IgBaseForm_UltraFormManager_Dock_Area_Top;
		private Infragistics.Win.UltraWinForm.UltraFormDockArea _IgBaseForm_UltraFormManager_Dock_Area_Bottom;
		protected Infragistics.Win.Misc.UltraButton btnCancel;
		protected Infragistics.Win.Misc.UltraButton btnNext;
		internal TransparentImagePanel transparentImagePanel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
		private Infragistics.Win.Misc.UltraLabel lblPackageLabel;
		private Infragistics.Win.Misc.UltraButton btnContactUs;


		[System.Runtime.InteropServices.DllImport("User32.dll")]
		public static extern bool ReleaseCapture();

		[System.Runtime.InteropServices.DllImport("User32.dll")]
		public static extern Int32 SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

		public IgBaseForm()
		{
			InitializeComponent();
			this.BackgroundImage = null;         
			// Fills the area below the header panel. For example, a panel at Y 0 with height 60 on
			// a 500-high form gives a location of (0, 60) and a height of 440.
			this.transparentImagePanel1.Location = new Point(0, this.ultraPanel1.Location.Y + this.ultraPanel1.Height);
			this.transparentImagePanel1.Size = new Size(this.Width, this.Height - (ultraPanel1.Location.Y + ultraPanel1.Height));
			this.btnCancel.Text = SR.GetString("IWI_Button_AltText_Close");
			this.btnNext.Text = SR.GetString("IWI_Button_AltText_Next");
            this.Text = SR.GetString("IWI_BaseForm_Title");
		}

		/// <summary>
		/// True only between the form manager's enter and leave events for a dock-area resize
		/// element; it gates TopDockArea_MouseMove.
		/// </summary>
		private bool isInResizeArea = false;

		protected void Form_Load(object sender, EventArgs e)
		{
			// The dock areas are wired here and not in the loop, because HandleMouseMoveRecursive
			// returns early for UltraFormDockArea.
			this.MouseMove += new MouseEventHandler(this.Form_MouseMove);

			foreach (Control control in this.Controls)
			{
				HandleMouseMoveRecursive(control);
			}
            this._IgBaseForm_UltraFormManager_Dock_Area_Bottom.MouseMove += new MouseEventHandler(this.Form_MouseMove);
			 this._IgBaseForm_UltraFormManager_Dock_Area_Left.MouseMove += new MouseEventHandler(this.Form_MouseMove);

			 this._IgBaseForm_UltraFormManager_Dock_Area_Right.MouseMove += new MouseEventHandler(this.Form_MouseMove);

             this._IgBaseForm_UltraFormManager_Dock_Area_Top.MouseMove += new MouseEventHandler(this.TopDockArea_MouseMove);
		}

		/// <summary>
		/// Type tests are exact, so a subclass of UltraPanel or TableLayoutPanel falls through to
		/// the name checks. A UserControl matches only when UserControl is its direct base type.
		/// Containers get the handler and are then walked; any other control gets the handler
		/// without descent into its children.
		/// </summary>
		private void HandleMouseMoveRecursive(Control control)
		{
			Type ct = control.GetType();
			if (ct == typeof(Infragistics.Win.Misc.UltraPanel))
			{
				var panel = control as Infragistics.Win.Misc.UltraPanel;
				if (panel != null)
				{
					// UltraPanel raises MouseMoveClient for its client area, and its children live
					// in ClientArea.Controls rather than Controls.
					panel.MouseMoveClient += new MouseEventHandler(this.Form_MouseMove);

					foreach (Control innerControl in panel.ClientArea.Controls)
					{
						HandleMouseMoveRecursive(innerControl);
					}
				}
				return;
			}
				
			if (ct.BaseType == typeof(UserControl))
			{				
				var uc = control as UserControl;
				uc.MouseMove += new MouseEventHandler(this.Form_MouseMove);
				foreach(Control innerControl in uc.Controls)
				{
					HandleMouseMoveRecursive(innerControl);
				}
				return;
			}

			if (ct == typeof(TableLayoutPanel))
			{
				var layout = control as TableLayoutPanel;
				layout.MouseMove += new MouseEventHandler(this.Form_MouseMove);

				foreach(Control innerControl in layout.Controls)
				{
					HandleMouseMoveRecursive(innerControl);
				}
				return;
			}

			// Matching is by substring of the type name, so any type whose name contains Button,
			// Editor or Combo is left without the handler.
			if (ct.Name.Contains("Button") || ct.Name.Contains("Editor"))
			{
				return;
			}

			if (ct.Name.Contains("Combo"))
			{
				return;
			}

			if (ct == typeof(Infragistics.Win.UltraWinForm.UltraFormDockArea))
			{
				return;
			}

			control.MouseMove += new MouseEventHandler(this.Form_MouseMove);
			
		}

		protected void Form_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// When the current cursor is the hand cursor, nothing happens even with the left
				// button held.
				if (Cursor.Current != Cursors.Hand)
				{
					ReleaseCapture();
					SendMessage(this.Handle, 0xA1, 0x2, 0);
				}
			}
		}

		protected void TopDockArea_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.isInResizeArea)
			{
				if (e.Button == MouseButtons.Left)
				{
					ReleaseCapture();
					SendMessage(this.Handle, 0xA1, 0x2, 0);
				}
			}
		}

		protected void ultraFormManagerBase_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
		{
			try
			{
				// A resize element of any other derived type would not match this exact type
				// comparison.
				if (e.Element.GetType() == typeof(Infragistics.Win.UltraWinForm.UltraFormDockAreaResizeUIElement))
				{
					this.isInResizeArea = true;
				}
			}
			catch
			{
			}
		}

		private void ultraFormManagerBase_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
		{
			try
			{
				if (e.Element.GetType() == typeof(Infragistics.Win.UltraWinForm.UltraFormDockAreaResizeUIElement))
				{
					this.isInResizeArea = false;
				}
			}
			catch
			{
			}
		}		
    
        protected virtual void PerformNextButtonClick()
        { 
        }

        protected virtual void PerformBackButtonClick()
        { 
        }

        protected virtual bool PerformCancelButtonClick()
        {
            // Returns true only for Yes; closing the box any other way returns false and keeps the
            // forms open.
            DialogResult result = MessageBox.Show(SR.GetString("IWI_CancelQuestion"), SR.GetString("IWI_Cancel"), MessageBoxButtons.YesNo);
            if( result == DialogResult.Yes )                
                return true;
            else
                return false;
        }

        protected virtual void btnNext_Click(object sender, EventArgs e)
		{
			PerformNextButtonClick();
		}

		protected virtual void btnBack_Click(object sender, EventArgs e)
		{
			PerformBackButtonClick();
		}

		protected virtual void btnCancel_Click(object sender, EventArgs e)
		{
            if(PerformCancelButtonClick())
                CloseDownAllOpenForms();
        }

		public virtual void InitializeUI()
		{
			IntPtr tmp = this.Handle;// dont delete line just to force creation. Otherwise form will not move
		}

        protected override void WndProc(ref Message m)
        {
            // The flag alone does not close anything; base.WndProc still runs, and the flag is
            // acted on in IgBaseForm_FormClosing.
            if (m.Msg == 0x112 && (int)m.WParam == 61536)
                _closeClick = true;
            if (m.Msg == 0xA3) //block user from maximizing form via double clicking
                return;
            base.WndProc(ref m);
        }

        protected void CloseDownAllOpenForms()
        {
            // Closing a form removes it from Application.OpenForms, so indexing runs from the last
            // entry down to avoid skipping forms.
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                Application.OpenForms[i].Close();
            }
        }

        protected virtual void IgBaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_closeClick)
            {
                // Reset before closing so that FormClosing on this form, raised again during the
                // close-all loop, does not repeat the loop.
                _closeClick = false;
                CloseDownAllOpenForms();
            }
        }


		private void btnContactUs_Click(object sender, EventArgs e)
		{
		    this.contactUsDialog = new ContactUsDialog( );
		    if ( !contactUsDialog.Visible )
		    {
                contactUsDialog.StartPosition = FormStartPosition.Manual;
                // Centers the dialog on this form. With this form at X 100 and width 600 and a
                // dialog 300 wide, X = 100 + 300 - 150 = 250.
                contactUsDialog.Location = new Point(this.Location.X + this.Width / 2 - contactUsDialog.Width / 2, 
                                                     this.Location.Y + this.Height / 2 - contactUsDialog.Height / 2);
		        contactUsDialog.Show(this);
		    } else
		    {
		        contactUsDialog.Select( );
		    }
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the components container, which owns ultraFormManagerBase because it was
			// created with that container.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The constructor's placement of transparentImagePanel1 depends on the bounds that
		/// ultraPanel1 receives here through ApplyResources. This method also wires the Load,
		/// FormClosing, Click and form-manager enter/leave handlers used above.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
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
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IgBaseForm));
			this.ultraFormManagerBase = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
			this._IgBaseForm_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
			this._IgBaseForm_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
			this._IgBaseForm_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
			this._IgBaseForm_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
			this.btnNext = new Infragistics.Win.Misc.UltraButton();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.btnContactUs = new Infragistics.Win.Misc.UltraButton();
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.lblPackageLabel = new Infragistics.Win.Misc.UltraLabel();
			this.transparentImagePanel1 = new TransparentImagePanel();
			((System.ComponentModel.ISupportInitialize)(this.ultraFormManagerBase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraFormManagerBase
			// 
			this.ultraFormManagerBase.Form = this;
			appearance1.BackColor = System.Drawing.Color.FromArgb(52, 52, 52);
			appearance1.BackColor2 = System.Drawing.Color.FromArgb(52, 52, 52);
			appearance1.FontData.Name = resources.GetString("resource.Name7");
			appearance1.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints3")));
			appearance1.ForeColor = System.Drawing.Color.Transparent;
			this.ultraFormManagerBase.FormStyleSettings.CaptionAreaActiveAppearance = appearance1;
			appearance2.BackColor = System.Drawing.Color.FromArgb(52, 52, 52);
			appearance2.BackColor2 = System.Drawing.Color.FromArgb(52, 52, 52);
			appearance2.FontData.Name = resources.GetString("resource.Name8");
			appearance2.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints4")));
			appearance2.ForeColor = System.Drawing.Color.Transparent;
			this.ultraFormManagerBase.FormStyleSettings.CaptionAreaAppearance = appearance2;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			appearance3.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
			appearance3.Image = Infragistics.VSExtension.Resources.close_norm;
			this.ultraFormManagerBase.FormStyleSettings.CaptionButtonsAppearances.CloseButtonAppearances.Appearance = appearance3;
			appearance4.BackColor = System.Drawing.Color.Transparent;
			appearance4.BackColor2 = System.Drawing.Color.Transparent;
			appearance4.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			appearance4.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
			appearance4.BorderAlpha = Infragistics.Win.Alpha.Transparent;
			appearance4.Image = Infragistics.VSExtension.Resources.close_up;
			this.ultraFormManagerBase.FormStyleSettings.CaptionButtonsAppearances.CloseButtonAppearances.HotTrackAppearance = appearance4;
			appearance5.BackColor = System.Drawing.Color.Transparent;
			appearance5.BackColor2 = System.Drawing.Color.Transparent;
			appearance5.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			appearance5.BackColorDisabled = System.Drawing.Color.Transparent;
			appearance5.BackColorDisabled2 = System.Drawing.Color.Transparent;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			appearance5.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
			appearance5.BorderColor = System.Drawing.Color.Transparent;
			appearance5.BorderColor2 = System.Drawing.Color.Transparent;
			appearance5.Image = Infragistics.VSExtension.Resources.close_up;
			this.ultraFormManagerBase.FormStyleSettings.CaptionButtonsAppearances.CloseButtonAppearances.PressedAppearance = appearance5;
			appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			appearance6.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
			this.ultraFormManagerBase.FormStyleSettings.CaptionButtonsAppearances.ContextHelpButtonAppearances.Appearance = appearance6;
			appearance7.BackColor = System.Drawing.Color.White;
			appearance7.BorderColor = System.Drawing.Color.Black;
			appearance7.BorderColor2 = System.Drawing.Color.Black;
			this.ultraFormManagerBase.FormStyleSettings.FormBorderAppearance = appearance7;
			this.ultraFormManagerBase.FormStyleSettings.FormDisplayStyle = (Infragistics.Win.UltraWinToolbars.FormDisplayStyle)2;
			appearance8.BackColor = System.Drawing.Color.FromArgb(52, 52, 52);
			appearance8.BackColor2 = System.Drawing.Color.FromArgb(52, 52, 52);
			this.ultraFormManagerBase.FormStyleSettings.MaximizedMdiChildFormCaptionAreaAppearance = appearance8;
			this.ultraFormManagerBase.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraFormManagerBase_MouseEnterElement);
			this.ultraFormManagerBase.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ultraFormManagerBase_MouseLeaveElement);
			// 
			// _IgBaseForm_UltraFormManager_Dock_Area_Left
			// 
			this._IgBaseForm_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._IgBaseForm_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.White;
			this._IgBaseForm_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
			this._IgBaseForm_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._IgBaseForm_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManagerBase;
			this._IgBaseForm_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 4;
			resources.ApplyResources(this._IgBaseForm_UltraFormManager_Dock_Area_Left, "_IgBaseForm_UltraFormManager_Dock_Area_Left");
			this._IgBaseForm_UltraFormManager_Dock_Area_Left.Name = "_IgBaseForm_UltraFormManager_Dock_Area_Left";
			// 
			// _IgBaseForm_UltraFormManager_Dock_Area_Right
			// 
			this._IgBaseForm_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._IgBaseForm_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.White;
			this._IgBaseForm_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
			this._IgBaseForm_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._IgBaseForm_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManagerBase;
			this._IgBaseForm_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 4;
			resources.ApplyResources(this._IgBaseForm_UltraFormManager_Dock_Area_Right, "_IgBaseForm_UltraFormManager_Dock_Area_Right");
			this._IgBaseForm_UltraFormManager_Dock_Area_Right.Name = "_IgBaseForm_UltraFormManager_Dock_Area_Right";
			// 
			// _IgBaseForm_UltraFormManager_Dock_Area_Top
			// 
			this._IgBaseForm_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._IgBaseForm_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.White;
			this._IgBaseForm_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
			this._IgBaseForm_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._IgBaseForm_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManagerBase;
			resources.ApplyResources(this._IgBaseForm_UltraFormManager_Dock_Area_Top, "_IgBaseForm_UltraFormManager_Dock_Area_Top");
			this._IgBaseForm_UltraFormManager_Dock_Area_Top.Name = "_IgBaseForm_UltraFormManager_Dock_Area_Top";
			// 
			// _IgBaseForm_UltraFormManager_Dock_Area_Bottom
			// 
			this._IgBaseForm_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._IgBaseForm_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
			this._IgBaseForm_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
			this._IgBaseForm_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._IgBaseForm_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManagerBase;
			this._IgBaseForm_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 4;
			resources.ApplyResources(this._IgBaseForm_UltraFormManager_Dock_Area_Bottom, "_IgBaseForm_UltraFormManager_Dock_Area_Bottom");
			this._IgBaseForm_UltraFormManager_Dock_Area_Bottom.Name = "_IgBaseForm_UltraFormManager_Dock_Area_Bottom";
			// 
			// btnNext
			// 
			resources.ApplyResources(this.btnNext, "btnNext");
			appearance9.BackColor = System.Drawing.Color.Transparent;
			appearance9.BorderAlpha = Infragistics.Win.Alpha.Transparent;
			appearance9.FontData.BoldAsString = resources.GetString("resource.BoldAsString3");
			appearance9.FontData.Name = resources.GetString("resource.Name4");
			appearance9.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints2")));
			appearance9.ForeColor = System.Drawing.Color.White;
			appearance9.ForeColorDisabled = System.Drawing.Color.Gainsboro;
			appearance9.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance9.ImageBackground")));
			appearance9.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			this.btnNext.Appearance = appearance9;
			this.btnNext.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			appearance10.BackColor = System.Drawing.Color.Transparent;
			appearance10.BorderAlpha = Infragistics.Win.Alpha.Transparent;
			appearance10.FontData.BoldAsString = resources.GetString("resource.BoldAsString4");
			appearance10.FontData.Name = resources.GetString("resource.Name5");
			appearance10.ForeColor = System.Drawing.Color.White;
			appearance10.ForeColorDisabled = System.Drawing.Color.Gainsboro;
			appearance10.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance10.ImageBackground")));
			appearance10.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			this.btnNext.HotTrackAppearance = appearance10;
			this.btnNext.Name = "btnNext";
			appearance11.BackColor = System.Drawing.Color.Transparent;
			appearance11.BorderAlpha = Infragistics.Win.Alpha.Transparent;
			appearance11.FontData.BoldAsString = resources.GetString("resource.BoldAsString5");
			appearance11.FontData.Name = resources.GetString("resource.Name6");
			appearance11.ForeColor = System.Drawing.Color.White;
			appearance11.ForeColorDisabled = System.Drawing.Color.Gainsboro;
			appearance11.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance11.ImageBackground")));
			appearance11.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			this.btnNext.PressedAppearance = appearance11;
			this.btnNext.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.btnNext.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.btnNext.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			appearance12.BackColor = System.Drawing.Color.Transparent;
			appearance12.BorderAlpha = Infragistics.Win.Alpha.Transparent;
			appearance12.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
			appearance12.FontData.Name = resources.GetString("resource.Name1");
			appearance12.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints1")));
			appearance12.ForeColor = System.Drawing.Color.White;
			appearance12.ForeColorDisabled = System.Drawing.Color.Gainsboro;
			appearance12.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
			appearance12.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			this.btnCancel.Appearance = appearance12;
			this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			appearance13.BackColor = System.Drawing.Color.Transparent;
			appearance13.BorderAlpha = Infragistics.Win.Alpha.Transparent;
			appearance13.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
			appearance13.FontData.Name = resources.GetString("resource.Name2");
			appearance13.ForeColor = System.Drawing.Color.White;
			appearance13.ForeColorDisabled = System.Drawing.Color.Gainsboro;
			appearance13.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance7.ImageBackground")));
			appearance13.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			this.btnCancel.HotTrackAppearance = appearance13;
			this.btnCancel.Name = "btnCancel";
			appearance14.BackColor = System.Drawing.Color.Transparent;
			appearance14.BorderAlpha = Infragistics.Win.Alpha.Transparent;
			appearance14.FontData.BoldAsString = resources.GetString("resource.BoldAsString2");
			appearance14.FontData.Name = resources.GetString("resource.Name3");
			appearance14.ForeColor = System.Drawing.Color.White;
			appearance14.ForeColorDisabled = System.Drawing.Color.Gainsboro;
			appearance14.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance8.ImageBackground")));
			appearance14.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			this.btnCancel.PressedAppearance = appearance14;
			this.btnCancel.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.btnCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.btnCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BackgroundImage = Infragistics.VSExtension.Resources.separator;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// ultraPanel1
			// 
			appearance15.BackColor = System.Drawing.Color.FromArgb(52, 52, 52);
			appearance15.BackColor2 = System.Drawing.Color.FromArgb(52, 52, 52);
			this.ultraPanel1.Appearance = appearance15;
			// 
			// ultraPanel1.ClientArea
			// 
			this.ultraPanel1.ClientArea.Controls.Add(this.btnContactUs);
			this.ultraPanel1.ClientArea.Controls.Add(this.ultraPictureBox1);
			this.ultraPanel1.ClientArea.Controls.Add(this.lblPackageLabel);
			resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
			this.ultraPanel1.Name = "ultraPanel1";
			this.ultraPanel1.TabStop = false;
			// 
			// btnContactUs
			// 
			appearance16.BackColor = System.Drawing.Color.Transparent;
			appearance16.BorderAlpha = Infragistics.Win.Alpha.Transparent;
			appearance16.FontData.Name = resources.GetString("resource.Name");
			appearance16.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
			appearance16.ImageBackground = Infragistics.VSExtension.Resources.default_Wb_normal;
			this.btnContactUs.Appearance = appearance16;
			resources.ApplyResources(this.btnContactUs, "btnContactUs");
			appearance17.BackColor = System.Drawing.Color.Transparent;
			appearance17.BorderAlpha = Infragistics.Win.Alpha.Transparent;
			appearance17.ForeColor = System.Drawing.Color.White;
			appearance17.ImageBackground = Infragistics.VSExtension.Resources.default_WB_hover;
			this.btnContactUs.HotTrackAppearance = appearance17;
			this.btnContactUs.ImageSize = new System.Drawing.Size(20, 14);
			this.btnContactUs.Name = "btnContactUs";
			this.btnContactUs.Padding = new System.Drawing.Size(5, 0);
			appearance18.BackColor = System.Drawing.Color.Transparent;
			appearance18.ForeColor = System.Drawing.Color.White;
			appearance18.ImageBackground = Infragistics.VSExtension.Resources.default_Wb_presd;
			this.btnContactUs.PressedAppearance = appearance18;
			this.btnContactUs.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.btnContactUs.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.btnContactUs.Click += new System.EventHandler(this.btnContactUs_Click);
			// 
			// ultraPictureBox1
			// 
			this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox1.Image = resources.GetObject("ultraPictureBox1.Image");
			resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			// 
			// lblPackageLabel
			// 
			resources.ApplyResources(this.lblPackageLabel, "lblPackageLabel");
			appearance19.ForeColor = System.Drawing.Color.White;
			this.lblPackageLabel.Appearance = appearance19;
			this.lblPackageLabel.Name = "lblPackageLabel";
			// 
			// transparentImagePanel1
			// 
			this.transparentImagePanel1.Image = Infragistics.VSExtension.Resources.transparentPanelImage;
			resources.ApplyResources(this.transparentImagePanel1, "transparentImagePanel1");
			this.transparentImagePanel1.Name = "transparentImagePanel1";
			this.transparentImagePanel1.TabStop = false;
			// 
			// IgBaseForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Controls.Add(this.ultraPanel1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.transparentImagePanel1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this._IgBaseForm_UltraFormManager_Dock_Area_Left);
			this.Controls.Add(this._IgBaseForm_UltraFormManager_Dock_Area_Right);
			this.Controls.Add(this._IgBaseForm_UltraFormManager_Dock_Area_Top);
			this.Controls.Add(this._IgBaseForm_UltraFormManager_Dock_Area_Bottom);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IgBaseForm";
			this.ShowIcon = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IgBaseForm_FormClosing);
			this.Load += new System.EventHandler(this.Form_Load);
			((System.ComponentModel.ISupportInitialize)(this.ultraFormManagerBase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ClientArea.PerformLayout();
			this.ultraPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
