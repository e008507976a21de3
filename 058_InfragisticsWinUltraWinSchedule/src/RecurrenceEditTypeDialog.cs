using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Modal prompt that asks whether an action on a recurring appointment applies to one
	/// occurrence or to the whole series. Read Result after the dialog closes; it stays Cancel
	/// unless OK was clicked.
	/// </summary>
	public class RecurrenceEditTypeDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.PictureBox pictWarning;
		private Infragistics.Win.Misc.UltraLabel lblDescription;
		private static readonly int DESCRIPTION_LABEL_WIDTH = 200;
		private static readonly int DESCRIPTION_LABEL_MIN_HEIGHT = 48;
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraButton cmdOk;
		private Infragistics.Win.Misc.UltraButton cmdCancel;
		private Appointment appointment = null;
		private RadioButton optSeries;
		private RadioButton optOccurrence;
		private RecurrenceEditTypeDialogResult result = RecurrenceEditTypeDialogResult.Cancel;
		private bool applyChanges = false;
		private Infragistics.Win.Misc.UltraGroupBox grpMain;
		private RecurrenceEditTypeDialogType dialogType = RecurrenceEditTypeDialogType.Open;
		private Infragistics.Win.AppStyling.Runtime.InboxControlStyler inboxControlStyler1;
		private bool touchEnabled = false;
		private string styleSetName = string.Empty;
		private bool useAppStyling = true;
		private string styleLibraryName = string.Empty;
		#region RecurrenceEditTypeDialog

		/// <summary>
		/// Initializes a new instance of the <see cref="RecurrenceEditTypeDialog"/> class.
		/// </summary>
		/// <param name="appointment">The appointment.</param>
		/// <param name="dialogType">Type of the dialog.</param>
		/// <exception cref="System.Exception">Not a valid recurring appointment.</exception>
		public RecurrenceEditTypeDialog(Appointment appointment, RecurrenceEditTypeDialogType dialogType)
		{

			// Only an appointment with a recurring root qualifies; a null or non-recurring
			// appointment fails here before any control is built.
			if ( appointment == null || appointment.RecurringAppointmentRoot == null )
				throw new Exception( SR.GetString("RecurrenceEditTypeDialog_Exception_InvalidAppointment") );
			
			
			this.appointment = appointment;
			this.dialogType = dialogType;

			InitializeComponent();
			// Must follow InitializeComponent, which creates imageList1 and loads its image
			// stream.
			this.pictWarning.Image = this.imageList1.Images[0];
			
			bool deleteType = this.dialogType == RecurrenceEditTypeDialogType.Delete;

			// Caps the subject at 80 characters plus an ellipsis so one long subject cannot
			// stretch the description. For example, a 100-character subject shows 80 characters
			// followed by "...".
			string subject = this.appointment.Subject.Length > 80 ? this.appointment.Subject.Substring(0, 80) + "..." : this.appointment.Subject;

			this.Text = deleteType ? SR.GetString("RecurrenceEditTypeDialog_DeleteTitle")
										: SR.GetString("RecurrenceEditTypeDialog_OpenTitle");
			this.lblDescription.Text = deleteType ? SR.GetString("RecurrenceEditTypeDialog_DeleteDescription", subject)
												: SR.GetString("RecurrenceEditTypeDialog_OpenDescription", subject);							
			this.optOccurrence.Text = deleteType ? SR.GetString("RecurrenceEditTypeDialog_optOccurrence_DeleteText") 
													: SR.GetString( "RecurrenceEditTypeDialog_optOccurrence_OpenText" );
			this.optSeries.Text = deleteType ? SR.GetString("RecurrenceEditTypeDialog_optSeries_DeleteText") 
												: SR.GetString( "RecurrenceEditTypeDialog_optSeries_OpenText" );
			this.cmdOk.Text = SR.GetString( "RecurrenceEditTypeDialog_cmdOk_Text" );
			this.cmdCancel.Text = SR.GetString( "RecurrenceEditTypeDialog_cmdCancel_Text" );

			// set accessible names to be the same as text
			this.AccessibleName = this.Text;
			this.lblDescription.AccessibleName = this.lblDescription.Text;
			this.optOccurrence.AccessibleName = this.optOccurrence.Text;
			this.optSeries.AccessibleName = this.optSeries.Text;
			this.cmdOk.AccessibleName = this.cmdOk.Text;
			this.cmdCancel.AccessibleName = this.cmdCancel.Text;


			// Calculate the height needed for the label. This is a minimum of course.
			// If the text would fit into a smaller height, we do not go below the minimum.
			// Otherwise we resize the label.
			//
			int requiredHeight = DESCRIPTION_LABEL_MIN_HEIGHT;
			Graphics g = this.CreateGraphics();
			if (g != null)
			{
				StringFormat sf = new StringFormat();
				sf.Trimming = StringTrimming.Word;

				GdiDrawStringFlags flags;

				// Measure with the same renderer the label draws with, so the measured height
				// matches the drawn text.
				if (this.lblDescription.TextRenderingMode == Infragistics.Win.TextRenderingMode.GDI)
					flags = GdiDrawStringFlags.TextRendererGDI;
				else if (this.lblDescription.TextRenderingMode == Infragistics.Win.TextRenderingMode.GDIPlus)
					flags = GdiDrawStringFlags.GdiPlus;
				else
					flags = DrawUtility.UseGDIPlusTextRendering ? GdiDrawStringFlags.GdiPlus : GdiDrawStringFlags.TextRendererGDI;
			
				// Width is fixed at 200, so only the height varies with the text and font.
				Size height = 
					DrawUtility.MeasureString(g, this.lblDescription.Text, this.Font,
					DESCRIPTION_LABEL_WIDTH,
					sf,
					flags).ToSize();

				if (height.Height > requiredHeight)
					requiredHeight = height.Height;

				// Disposed only after measuring; the label height falls back to the 48 minimum
				// when no Graphics is available.
				g.Dispose();
			}

			this.lblDescription.Height = requiredHeight;

			// now recalc the top positions of the controls...
			//
			this.optOccurrence.Top = this.lblDescription.Bottom + 10;
			this.optSeries.Top = this.optOccurrence.Bottom + 2;
			this.cmdOk.Top = this.cmdCancel.Top = this.optSeries.Bottom + 10;

			// Grows the form only by the extra label height. For example, a 72-pixel label adds 24
			// to the form height.
			if ( requiredHeight > DESCRIPTION_LABEL_MIN_HEIGHT )
				this.Height += requiredHeight - DESCRIPTION_LABEL_MIN_HEIGHT;

			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			// These box settings are overwritten below; the final state is a fixed dialog with a
			// control box and no maximize or minimize buttons.
			this.MaximizeBox = true;
			this.MinimizeBox = true;
			this.ControlBox = false;

			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;

			this.ControlBox = true;
		}

		#endregion // RecurrenceEditTypeDialog

		#region Properties

		/// <summary>
		/// Gets the status of the user's choice when the dialog was displayed.
		/// </summary>
		public RecurrenceEditTypeDialogResult Result
		{
			get{ return this.result; }
		}

		#region StyleSetName

		/// <summary>
		/// Specifies the <see cref="Infragistics.Win.AppStyling.StyleSet"/> which provides the appearance of the dialog's controls. Note that this feature requires <see cref="Infragistics.Win.AppStyling.UltraAppStyling"/> feature to be enabled.
		/// </summary>
		/// <value>The name of the style set.</value>
		/// <seealso cref="UseAppStyling"/>
		/// <seealso cref="StyleLibraryName"/>
		/// <seealso cref="Infragistics.Win.AppStyling.UltraAppStyling"/>
		/// <seealso cref="Infragistics.Win.AppStyling.StyleSet"/>
		[LocalizedDescription("LD_P_StyleSetName")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		public string StyleSetName
		{
			get
			{
				return this.styleSetName;
			}
			set
			{
				// Before the handle exists the value is only stored; OnLoad applies it through
				// UpdateAppStylingSettings.
				if (value != this.styleSetName)
				{
					this.styleSetName = value;

					// apply the setting
					//
					if (this.IsHandleCreated)
					{
						// Unlike StyleLibraryName, this does not update inboxControlStyler1, so
						// the radio buttons keep the styler's defaults until
						// UpdateAppStylingSettings runs.
						Infragistics.Win.AppStyling.StyleUtilities.SynchronizeComponentRoleSettingsOnChildren(
							this, 
                            this.useAppStyling, 
                            this.styleSetName, 
                            true, 
                            this.styleLibraryName);
                    }
				}
			}
		}

		#endregion // StyleSetName
		
		#region UseAppStyling

		/// <summary>
		/// Determines whether or not to apply Application Styling props, which are set at the application theme level.   
		/// </summary>
		/// <value>The use app styling.</value>
		/// <remarks>
		/// <p class="body">See the <see cref="Infragistics.Win.AppStyling.UltraAppStyling"/> feature overview for more information and related subtopics <see cref="StyleSetName"/>, <see cref="UseAppStyling"/>, and <see cref="StyleLibraryName"/>.</p>
		/// </remarks>
		[LocalizedDescription("LD_P_UseAppStyling")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(true)]
		public bool UseAppStyling
		{
			get
			{
				return this.useAppStyling;
			}
			set
			{
				if (value != this.useAppStyling)
				{
					this.useAppStyling = value;

					// apply the setting
					//
					if (this.IsHandleCreated)
					{
						Infragistics.Win.AppStyling.StyleUtilities.SynchronizeComponentRoleSettingsOnChildren(
							this, 
                            this.useAppStyling, 
                            this.styleSetName, 
                            true, 
                            this.styleLibraryName);
					}
				}
			}
		}

		#endregion // UseAppStyling

        #region StyleLibraryName

		/// <summary>
		/// Specifies the name of the <see cref="Infragistics.Win.AppStyling.StyleLibrary"/> that can provide the <see cref="Infragistics.Win.AppStyling.StyleSet"/> for the dialog.
		/// </summary>
		/// <value>The name of the style library that contains the style set for this dialog.</value>
		/// <remarks>
		/// <para class="body">For information about the <see cref="Infragistics.Win.AppStyling.StyleLibrary"/> and the <see cref="Infragistics.Win.AppStyling.UltraAppStyling"/>, please see the <see cref="Infragistics.Win.AppStyling.UltraAppStyling"/> feature overview.</para>
		/// </remarks>
		[LocalizedDescription("LD_P_StyleLibraryName")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		public string StyleLibraryName
		{
			get
			{
				return this.styleLibraryName;
			}
			set
			{
				// Null is normalized to empty, so the getter never returns null and null counts as
				// equal to the default.
				if (null == value)
					value = string.Empty;

				if (value != this.styleLibraryName)
				{
					this.styleLibraryName = value;

					// apply the setting
					//
					if (this.IsHandleCreated)
						this.UpdateAppStylingSettings();
				}
			}
		}

		#endregion // StyleLibraryName
		
		#region TouchEnabled
		internal bool TouchEnabled
		{
			get { return this.touchEnabled; }
			set 
			{
				// Returns early when the value is unchanged, so repeated sets do not grow the form
				// again.
				if (this.touchEnabled == value)
					return;

				this.touchEnabled = value;

				// Apply any changes when touch mode is changed
				//
				this.AdjustFormForTouch();
			}
		}
		#endregion //TouchEnabled

        #endregion // Properties

		#region Override Methods

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Form" /> and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Raises the Load event and applies the application styling settings.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			// Applies styling settings that were stored before the handle existed, after the base
			// Load handlers have run.
			this.UpdateAppStylingSettings();
		}

		#endregion Override Methods

		#region Private Methods

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RecurrenceEditTypeDialog));
			this.pictWarning = new System.Windows.Forms.PictureBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
			this.optSeries = new System.Windows.Forms.RadioButton();
			this.cmdOk = new Infragistics.Win.Misc.UltraButton();
			this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
			this.optOccurrence = new System.Windows.Forms.RadioButton();
			this.grpMain = new Infragistics.Win.Misc.UltraGroupBox();
			((System.ComponentModel.ISupportInitialize)(this.grpMain)).BeginInit();
			this.SuspendLayout();
			// 
			// pictWarning
			// 
			this.pictWarning.Location = new System.Drawing.Point(9, 10);
			this.pictWarning.Name = "pictWarning";
			this.pictWarning.Size = new System.Drawing.Size(32, 32);
			this.pictWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictWarning.TabIndex = 0;
			this.pictWarning.TabStop = false;
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// lblDescription
			// 
			this.lblDescription.BackColor = System.Drawing.Color.Transparent;
			this.lblDescription.Location = new System.Drawing.Point(56, 8);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(200, 48);
			this.lblDescription.TabIndex = 1;
			this.lblDescription.Text = "lblDescription";
			// 
			// optSeries
			// 
			this.optSeries.Location = new System.Drawing.Point(56, 88);
			this.optSeries.Name = "optSeries";
			this.optSeries.Size = new System.Drawing.Size(192, 16);
			this.optSeries.TabIndex = 3;
			// 
			// cmdOk
			// 
			this.cmdOk.Location = new System.Drawing.Point(52, 112);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.TabIndex = 4;
			this.cmdOk.Click += new System.EventHandler(this.cmd_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(140, 112);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.TabIndex = 5;
			this.cmdCancel.Click += new System.EventHandler(this.cmd_Click);
			// 
			// optOccurrence
			// 
			this.optOccurrence.Checked = true;
			this.optOccurrence.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.optOccurrence.Location = new System.Drawing.Point(56, 64);
			this.optOccurrence.Name = "optOccurrence";
            this.optOccurrence.Size = new System.Drawing.Size(192, 16);
			this.optOccurrence.TabIndex = 2;
			this.optOccurrence.TabStop = true;
			// 
			// grpMain
			// 
			this.grpMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Form;
			this.grpMain.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.grpMain.Location = new System.Drawing.Point(0, 0);
			this.grpMain.Name = "grpMain";
			this.grpMain.Size = new System.Drawing.Size(64, 104);
			this.grpMain.StyleSetName = "";
			this.grpMain.TabIndex = 6;
			this.grpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpMain.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
			this.grpMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.cmdCancel,
																				  this.cmdOk,
																				  this.optSeries,
																				  this.optOccurrence,
																				  this.lblDescription,
																				  this.pictWarning});

			// InboxStyling
			//
			this.inboxControlStyler1 = new Infragistics.Win.AppStyling.Runtime.InboxControlStyler(this.components);
			this.inboxControlStyler1.SetStyleSettings(this.optOccurrence, 
				new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings( Infragistics.Win.DefaultableBoolean.Default ) );

			this.inboxControlStyler1.SetStyleSettings(this.optSeries, 
				new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings( Infragistics.Win.DefaultableBoolean.Default ) );


			// 
			// RecurrenceEditTypeDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(262, 143);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.grpMain});
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "RecurrenceEditTypeDialog";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.RecurrenceEditTypeDialog_Closing);
			((System.ComponentModel.ISupportInitialize)(this.grpMain)).EndInit();
			this.ResumeLayout(false);
		}


		/// <summary>
		/// Shared by both buttons; only OK sets applyChanges, so closing by Cancel, Escape or the
		/// control box leaves the result as Cancel.
		/// </summary>
		private void cmd_Click(object sender, System.EventArgs e)
		{
			Infragistics.Win.Misc.UltraButton b = sender as Infragistics.Win.Misc.UltraButton;
			if ( b == this.cmdOk )
				this.applyChanges = true;
			this.Close();
		}

		/// <summary>
		/// Result is fixed when the form closes, whichever way it is closed, and reflects the radio
		/// selection only when OK was clicked.
		/// </summary>
		private void RecurrenceEditTypeDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( this.applyChanges  )
			{
				// Occurrence is checked by default, so OK without changing the selection gives
				// Occurrence.
				this.result = this.optOccurrence.Checked ? RecurrenceEditTypeDialogResult.Occurrence : RecurrenceEditTypeDialogResult.Series;
			}
			else
				this.result = RecurrenceEditTypeDialogResult.Cancel;
		}
		#region UpdateAppStylingSettings

		/// <summary>
		/// Copies the three styling properties to the inbox styler, which covers the plain radio
		/// buttons, and then to the child controls.
		/// </summary>
		private void UpdateAppStylingSettings()
		{
			// Set the UltraAppStyling properties.
			//
			this.inboxControlStyler1.ApplyAppStyling = this.useAppStyling ? Infragistics.Win.AppStyling.Runtime.ApplyAppStyling.YesExceptForClientAppearanceSettings : Infragistics.Win.AppStyling.Runtime.ApplyAppStyling.No;
			this.inboxControlStyler1.DefaultStyleSetName = this.styleSetName;
			this.inboxControlStyler1.DefaultStyleLibraryName = this.styleLibraryName;

			Infragistics.Win.AppStyling.StyleUtilities.SynchronizeComponentRoleSettingsOnChildren(
				this,
				this.useAppStyling,
				this.styleSetName,
				true, // traverse children
                this.styleLibraryName);
		}

		#endregion // UpdateAppStylingSettings
		#region AdjustFormForTouch
		/// <summary>
		/// Resizes both buttons for the current touch mode and grows the client area when the OK
		/// button comes too close to the bottom edge.
		/// </summary>
		private void AdjustFormForTouch()
		{
			// Set the size of the buttons according to the current touch setting.
			//
			Size buttonSize = new Size(75, 23);

			this.cmdOk.Size = Infragistics.Win.Touch.TouchUtilities.AdjustForTouchMode(this.touchEnabled, buttonSize);
			this.cmdCancel.Size = Infragistics.Win.Touch.TouchUtilities.AdjustForTouchMode(this.touchEnabled, buttonSize);

			// Adjust the height of the whole dialog if the button is taller than available client area.
			//
			Size clientSize = this.ClientSize;
			// Keeps at least an 8-pixel margin below the OK button; when the margin is smaller,
			// the client height grows by a flat 8 pixels.
			if ((this.ClientRectangle.Bottom - this.cmdOk.Bottom) < 8)
			{
				this.ClientSize = new System.Drawing.Size(clientSize.Width, clientSize.Height + 8);
			}
		}
		#endregion //AdjustFormForTouch
		#endregion Private Methods
	}
}
