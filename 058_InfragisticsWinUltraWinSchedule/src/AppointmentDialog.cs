/*
 * Implements a modal form that edits one calendar appointment. The constructor replaces the date
 * pickers with calendar combos, loads the appointment into the controls through
 * InitializeFromAppointment, and subscribes to change and dispose notifications from the
 * appointment and its collection. Every edit sets contentsChanged, and date edits re-run
 * CheckForConflicts, which shows, hides or rewords a warning strip above the main panel. SaveItem
 * validates the dates and the reminder, builds a working appointment, raises the calendar's
 * validation event, and then either copies the values back onto the edited appointment or adds a
 * new one. Recurrence edits stay in a pending field until a save applies them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using System.Security.Permissions;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraMessageBox;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.IGControls;
using Microsoft.Win32;

using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.Touch;

using Velneto.RISr2.r2Common.Utils;
using Velneto.RISr2.r2Common.ControlIntercept;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// Dialog to edit the properties of an appointment.
    /// </summary>
    public class AppointmentDialog : System.Windows.Forms.Form, ISupportTouchMetrics
    {
        #region Page Key Constants

        /// <summary>
        /// Keys of the two tabs in tabDescAction. They must match the Key values given to the tabs
        /// in InitializeComponent, because the localization code looks the tabs up by these
        /// strings.
        /// </summary>
        private const string TAB_KEY_ACTION = "Action";
        private const string TAB_KEY_DESCRIPTION = "Description";

        #endregion Page Key Constants

        #region Tool Key Constants

        /// <summary>
        /// Tool keys shared by InitializeComponent, which creates the tools with them, and by
        /// tbmMain_ToolClick and the enabling code, which look tools up by them. Delete and
        /// DeleteButton are two separate tools that run the same handler.
        /// </summary>
        private const string TOOL_KEY_CLOSE = "Close";
        private const string TOOL_KEY_COPY = "Copy";
        private const string TOOL_KEY_CUT = "Cut";
        private const string TOOL_KEY_DELETE = "Delete";
        private const string TOOL_KEY_DELETEBUTTON = "DeleteButton";
        private const string TOOL_KEY_EDIT = "Edit";
        private const string TOOL_KEY_FILE = "File";
        private const string TOOL_KEY_PASTE = "Paste";
        private const string TOOL_KEY_RECURRENCE = "Recurrence";
        private const string TOOL_KEY_REFRESH = "Refresh";
        private const string TOOL_KEY_SAVE = "Save";
        private const string TOOL_KEY_SAVEANDCLOSE = "SaveandClose";
        private const string TOOL_KEY_SELECTALL = "SelectAll";
        private const string TOOL_KEY_UNDO = "Undo";

        #endregion Tool Key Constants

        #region Data Members

        /// <summary>
        /// The required designer variable.
        /// </summary>
		private System.ComponentModel.IContainer components;

        //Subject and location
        private UltraCalendarCombo calStartTime;
        /// <summary>
        /// Both calendar combos stay null until SwapCalendarCombo creates them outside design mode.
        /// Every use therefore checks for null and falls back to the matching DateTimePicker.
        /// </summary>
        private UltraCalendarCombo calEndTime;
        private System.Windows.Forms.PictureBox picPastAppointment;

        //Controls for date-time group
        private UltraLabel lblStartTime;

        // Reminder controls
        private UltraComboEditor cboReminderTime;

        /// <summary>
        /// The time-of-day combos hold text only. ParseStartTime and ParseEndTime parse that text
        /// and merge the time with the date held by the picker or calendar combo.
        /// </summary>
        private UltraComboEditor cboEndTime;
        private UltraLabel lblLocation;
        private UltraCheckEditor chkReminder;
        private UltraComboEditor cboStartTime;
        private UltraCheckEditor chkAllDayEvent;
        private UltraComboEditor cboLocation;
        private Infragistics.Win.Misc.UltraLabel lblEndTime;
        /// <summary>
        /// The pickers stay in use after a swap. StartTimeValue and EndTimeValue take the time of
        /// day from them and the date from the calendar combos, and several handlers write to both.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private Infragistics.Win.Misc.UltraLabel lblSubject;
        private UltraTextEditor txtSubject;

        /// <summary>
        /// Warning strip that ShowAndRepositionWarning shows or hides. Its visibility and height
        /// decide where pnlStandard starts.
        /// </summary>
        private System.Windows.Forms.Panel pnlWarning;
        private Infragistics.Win.Misc.UltraLabel lblWarning;

        /// <summary>
        /// Holds the subject, time, recurrence, reminder and tab panels. ShowAndRepositionWarning
        /// moves and resizes it around the warning strip.
        /// </summary>
        private System.Windows.Forms.Panel pnlStandard;

		// used to control panel repositions with different-sized images
		private const int panelBuffer = 4;

		// Timespan of the appointment
		private System.TimeSpan appointmentDuration;

		/// <summary>
		/// The image list that holds the toolbar button images
		/// </summary>
		private System.Windows.Forms.ImageList ilToolbar;
		/// <summary>
		/// Color dialog opened by btnShowColorDialog_Click. It is seeded with the swatch's current
		/// color each time it opens.
		/// </summary>
		private System.Windows.Forms.ColorDialog colorDialogBarColor;

		// Color picker controls
		private System.Windows.Forms.PictureBox picBarColor;
		/// <summary>
		/// Clicking the button opens the color dialog. Dropping it down shows cmBarColor, whose
		/// only item resets the bar color.
		/// </summary>
		private UltraDropDownButton btnShowColorDialog;
		private UltraLabel lblBarColor;

		// Description controls
		private UltraTextEditor txtDescription;

		// Action controls
		private UltraCheckEditor chkActionEnabled;
		/// <summary>
		/// Program of the appointment's action. InitializeCombos fills its list with the distinct
		/// commands of all appointments, and the browse button writes a chosen file path into its
		/// text.
		/// </summary>
		private UltraComboEditor cboActionCommand;
		private UltraLabel lblActionCommand;
		private UltraButton btnLoadFileName;
		private UltraTextEditor txtActionParameters;
		private UltraLabel lblActionParameters;
        /// <summary>
        /// Configured from localized strings by InitializeFileOpenDialog. If that fails,
        /// canDisplayFileOpenDialog turns false and the browse button does nothing.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialogAction;

		/// <summary>
		/// Shows the recurrence's Description text when ShowRecurrenceInfoLabel is called for a
		/// recurring appointment.
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel lblRecurrenceInfo;

		/// <summary>
		/// Panels docked to the top of pnlStandard, stacked as subject/location, start/end time,
		/// recurrence description and reminder. Hiding one lets the panels below it move up.
		/// </summary>
		private System.Windows.Forms.Panel pnlStartEndTime;
		private System.Windows.Forms.Panel pnlSubjectLocation;
        private System.Windows.Forms.Panel pnlRecurrenceDescription;
        private Panel pnlReminderInfo;

        /// <summary>
        /// Toolbar manager that holds the menu bar and the button toolbar. Its ToolClick event
        /// drives save, delete, refresh, recurrence and the clipboard commands.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbmMain;
        private System.Windows.Forms.Panel AppointmentDialog_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AppointmentDialog_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AppointmentDialog_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AppointmentDialog_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AppointmentDialog_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// Applies app styling to the standard controls. UpdateAppStylingSettings decides whether
        /// styling applies and which style set it uses.
        /// </summary>
        private Infragistics.Win.AppStyling.Runtime.InboxControlStyler inboxControlStyler1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabDescAction;
        private Infragistics.Win.Misc.UltraGroupBox grpMain;
        /// <summary>
        /// Cancel and OK are the form's CancelButton and AcceptButton. Their DialogResult values
        /// also become the form's DialogResult when clicked.
        /// </summary>
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// Duration in minutes. A change moves the end time. InitializeFromAppointment clamps the
        /// loaded duration into the box's minimum and maximum, with the change handler detached.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        /// <summary>
        /// Its Enabled flag backs the TouchEnabled property. Toggling it relays out the form
        /// through AdjustFormForTouch.
        /// </summary>
        private Infragistics.Win.Touch.UltraTouchProvider ultraTouchProvider1;

		/// <summary>
		/// The appointment being edited. It is null while a new appointment has not been saved yet,
		/// and SaveItem uses that null to choose between adding a new appointment and copying
		/// values into this one.
		/// </summary>
		private Appointment appointment = null;
		/// <summary>
		/// Pending recurrence produced by the recurrence dialog. It reaches the appointment only
		/// when SaveItem runs with recurrenceDialogResult set to Ok, or when a new appointment is
		/// first saved.
		/// </summary>
		private AppointmentRecurrence appointmentRecurrence = null;           

		/// <summary>
		/// when a RecurringAppointmentVariance is edited, the variance and its root are stored so that the originally
		/// opened item is not lost.
		/// </summary>
		private Appointment initialAppointment = null;
		/// <summary>
		/// Calendar the appointment belongs to. Save, delete, closing and the toolbar commands stop
		/// early when it is null or disposed.
		/// </summary>
		private UltraCalendarInfo owningCalendarInfo = null;
		/// <summary>
		/// Created lazily by the SubObjectDisposedEventHandler property and reused for every
		/// subscribe and unsubscribe.
		/// </summary>
		private Infragistics.Shared.SubObjectDisposedEventHandler subObjectDisposedEventHandler = null;

        /// <summary>
        /// Starts as Uninitialized so the first real warning is never skipped. Warn returns early
        /// whenever the requested state equals this one.
        /// </summary>
        private WarningType currentWarningState = WarningType.Uninitialized;

        // Flag to determine if the datetimepicker is dropped down
        //
        private bool isDTPDropped = false;

        // Bar color picker.
        //
		private Infragistics.Win.IGControls.IGContextMenu cmBarColor = null;
		/// <summary>
		/// The only item of cmBarColor. Its click runs BarColorReset_Click.
		/// </summary>
		private Infragistics.Win.IGControls.IGMenuItem miBarColorReset = null;

		// Track state of appointment contents for save/cancel prompt
		// and caption information
		private bool contentsChanged = false;

		/// <summary>
		/// Backing field of SubObjectPropChangeHandler. It stays null until that property is first
		/// read.
		/// </summary>
		private Infragistics.Shared.SubObjectPropChangeEventHandler subObjectPropChangeHandler = null;
		/// <summary>
		/// Set when the appointment is deleted or disposed. DelayedCheckForConflicts does nothing
		/// while it is set, and the closing logic treats a deleted appointment as having no edits
		/// to keep.
		/// </summary>
		private bool deleted = false;
		/// <summary>
		/// True only while DeleteAppointment is removing the appointment, so change notifications
		/// raised by the removal don't ask the user whether to reload.
		/// </summary>
		private bool isDeleting = false;
		/// <summary>
		/// Cleared by InitializeFileOpenDialog when the file dialog cannot be configured;
		/// btnLoadFileName_Click checks it.
		/// </summary>
		private bool canDisplayFileOpenDialog = true;
        /// <summary>
        /// Kept so DisposeUserPrefChanged can detach it from the static SystemEvents event. A
        /// subscription to a static event keeps the form reachable until it is removed.
        /// </summary>
        private UserPreferenceChangedEventHandler userPreferenceChangedHandler = null;
        /// <summary>
        /// Outcome of the last recurrence edit. SaveItem removes the recurrence on
        /// RemoveRecurrence, applies appointmentRecurrence on Ok, and leaves the recurrence alone
        /// on Cancel.
        /// </summary>
        private RecurrenceDialogResult recurrenceDialogResult = RecurrenceDialogResult.Cancel;
        /// <summary>
        /// Set by ControlTextChanged when a date or time control changes. SaveItem uses it to
        /// decide whether an existing appointment gets the logical-day move and check.
        /// </summary>
        private bool appointmentTimeChanged = false;
        /// <summary>
        /// Result of the pending BeginInvoke of DelayedCheckForConflicts. While it is not complete,
        /// no further check is queued.
        /// </summary>
        private IAsyncResult asyncCheckForConflicts = null;
        /// <summary>
        /// A save writes or resets the bar color only when this is true, so an untouched color
        /// stays as it is on the appointment.
        /// </summary>
        private bool barColorChanged = false;
        /// <summary>
        /// These back the styling properties. A change applies at once only when the window handle
        /// exists; otherwise AppointmentDialog_Load applies it.
        /// </summary>
        private string styleSetName = string.Empty;
        private bool useAppStyling = true;
        private string styleLibraryName = string.Empty;

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="AppointmentDialog"/> class.
		/// </summary>
		public AppointmentDialog( UltraCalendarInfo owningCalendarInfo, Appointment appointment, bool isExistingAppointment )
			: this( owningCalendarInfo, appointment, isExistingAppointment, false )
		{
			
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AppointmentDialog"/> class.
		/// </summary>
		[ InfragisticsFeatureAttribute( 
			 Version = "13.2", 
			 FeatureName = "Touch Support", 
			 SubFeatureName = "Touch Friendly Metrics" ) 
		]
		public AppointmentDialog( UltraCalendarInfo owningCalendarInfo, Appointment appointment, 
			bool isExistingAppointment, bool touchEnabled )
		{
			// Both arguments are required. The exception is thrown before any control is created
			// or any event is hooked.
			if ( null == owningCalendarInfo || null == appointment )
				throw new ArgumentNullException( );

			// An appointment that is not yet in a calendar is moved into the logical day when the
			// calendar's logical day differs from the calendar day.
			if ( null == appointment.CalendarInfo && owningCalendarInfo.IsLogicalDayDifferent )
				appointment.MoveIntoToLogicalDay( );

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Outside design mode the two DateTimePickers are replaced by calendar combos. In
            // design mode calStartTime and calEndTime stay null and the pickers are used directly.
            if (!owningCalendarInfo.DesignMode)
            {
                // Swap the datetimepickers with calendar combos.
                //
                this.SwapCalendarCombo(this.dtpStartTime);
                this.SwapCalendarCombo(this.dtpEndTime);
            }
             
            // Runs after the swap so the new combos get the culture date format as well as the
            // pickers.
            this.FormatDateTimeControls();

			// The system preference hook is added only if the UIPermission demand succeeds. Any
			// failure is swallowed, and the dialog then doesn't follow locale changes.
			try
			{
                (new System.Security.Permissions.UIPermission(System.Security.Permissions.UIPermissionWindow.AllWindows)).Demand();

                this.InitUserPreferenceChanged();
			}
			catch {}

			this.owningCalendarInfo = owningCalendarInfo;

			this.appointment = appointment;
			// initialAppointment keeps the appointment passed in even after this.appointment is
			// set to null for a new item. ExistingRecurrence, the owner of a new appointment, the
			// conflict scan and the recurrence tool all rely on it.
			initialAppointment = this.appointment;

			// Only an appointment already in the calendar is watched. The collection is watched as
			// well, so appointments added, removed or moved elsewhere re-run the conflict check.
			if ( isExistingAppointment )
			{
				this.owningCalendarInfo.Appointments.SubObjectPropChanged += SubObjectPropChangeHandler;
				appointment.SubObjectDisposed += SubObjectDisposedEventHandler;
				appointment.SubObjectPropChanged += SubObjectPropChangeHandler;
			}

			InitializeFileOpenDialog();
			
            // Mirror the overall form/layout controls
            if (UserPreferenceContainer.getInstance().RightToLeftSetting)
                MirrorHelper.Mirror(grpMain);

			// Runs after FormatDateTimeControls, so a non-empty localized custom format replaces
			// the culture format on the pickers and combos.
			this.InitializeLocalizableDialogStrings( );

			// Loads the controls while this.appointment still refers to the passed appointment,
			// even for a new one.
			InitializeFromAppointment( );

			if ( ! isExistingAppointment )
			{
				// For a new appointment whose bar color was set beforehand, the color is marked
				// changed so the first save writes it.
				if ( null != this.appointment && this.appointment.ShouldSerializeBarColor( ) )
					barColorChanged = true;
			}

			// Without all-day events the checkbox is hidden and the time combos are always shown.
			if ( ! this.owningCalendarInfo.AllowAllDayEvents )
			{
				this.chkAllDayEvent.Visible = false;
				this.cboStartTime.Visible = true;
				this.cboEndTime.Visible = true;
			}
			else // Otherwise, "AllDayEvent" checkbox is always visible
			{
				this.chkAllDayEvent.Visible = true;
			}

            // A recurring root hides the date and time controls and shows the recurrence
            // description instead.
            this.ShowRecurrenceInfoLabel(appointment.IsRecurringAppointmentRoot);

			// A new appointment is dropped from this.appointment here so SaveItem constructs and
			// adds a fresh Appointment instead of editing the passed one.
			if ( ! isExistingAppointment )
				this.appointment = null;

			// Refresh starts disabled. It is enabled later when the user declines a reload after
			// an outside change, or after a recurrence edit that leaves the dialog dirty.
			this.tbmMain.Tools[ TOOL_KEY_REFRESH ].SharedProps.Enabled = false;

			if ( ! this.owningCalendarInfo.AllowRecurringAppointments )
				this.tbmMain.Tools[ TOOL_KEY_RECURRENCE ].SharedProps.Enabled = false;

			if ( ApartmentState.STA != this.CurrentApartmentState )
			{
                // If the apartment state is not STA then hide the Cut, Copy and Paste menu items since 
                // clipboard operations are not supported there.
                //
				this.tbmMain.Tools[ AppointmentDialog.TOOL_KEY_COPY ].SharedProps.Visible = false;
				this.tbmMain.Tools[ AppointmentDialog.TOOL_KEY_CUT ].SharedProps.Visible = false;
				this.tbmMain.Tools[ AppointmentDialog.TOOL_KEY_PASTE ].SharedProps.Visible = false;				
			}

			this.pnlStandard.Visible = false;

			if ( null != owningCalendarInfo )
			{
				// Style and spell checker settings are copied from the calendar. The style setters
				// restyle at once only when the handle exists; otherwise the Load handler applies
				// them.
				this.StyleSetName = owningCalendarInfo.StyleSetName;
				this.UseAppStyling = owningCalendarInfo.UseAppStyling;

				this.SpellCheckerForActivityDescription = owningCalendarInfo.SpellCheckerForActivityDescription;
				this.SpellCheckerForAppointmentSubject = owningCalendarInfo.SpellCheckerForAppointmentSubject;

				// A DialogOwner set on the calendar becomes the form's owner.
				if ( null != this.owningCalendarInfo.DialogOwner )
					this.Owner = this.owningCalendarInfo.DialogOwner;
			}

            // Enabled / disabled touch metrics
            //
			this.TouchEnabled = touchEnabled;
		}

		#region SpellCheckerForActivityDescription

		/// <summary>
		/// Specifies the UltraSpellChecker component to be used when spell checking.
		/// </summary>
		[ LocalizedDescription("LD_UltraCalendarInfo_P_SpellCheckerForActivityDescription") ]
		[ LocalizedCategory("LC_Behavior") ]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ DefaultValue( null ) ]
		public Infragistics.Win.UltraWinSpellChecker.IUltraSpellChecker SpellCheckerForActivityDescription
		{
			get
			{
				return this.txtDescription.SpellChecker;
			}
			set
			{
				// Assigns only when the checker differs from the one the description editor
				// already has.
				if ( this.txtDescription.SpellChecker != value )
					this.txtDescription.SpellChecker = value;
			}
		}

		#endregion // SpellCheckerForActivityDescription

		#region SpellCheckerForAppointmentSubject

		/// <summary>
		/// Specifies the UltraSpellChecker component to be used when spell checking.
		/// </summary>
		[ LocalizedDescription("LD_UltraCalendarInfo_P_SpellCheckerForAppointmentSubject") ]
		[ LocalizedCategory("LC_Behavior") ]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ DefaultValue( null ) ]
		public Infragistics.Win.UltraWinSpellChecker.IUltraSpellChecker SpellCheckerForAppointmentSubject
		{
			get
			{
				return this.txtSubject.SpellChecker;
			}
			set
			{
				// Same rule for the subject editor: an equal checker is not assigned again.
				if ( this.txtSubject.SpellChecker != value )
					this.txtSubject.SpellChecker = value;
			}
		}

		#endregion // SpellCheckerForAppointmentSubject 

		#region StyleSetName

		/// <summary>
		/// <see cref="Infragistics.Win.AppStyling.UltraAppWinStylist.StyleSetName"/>
		/// </summary>
		[ LocalizedDescription("LD_P_StyleSetName") ]
		[ LocalizedCategory( "LC_Appearance" ) ]
		[ DefaultValue( "" ) ]
		public string StyleSetName
		{
			get
			{ 
				return this.styleSetName;
			}
			set
			{
				// Restyles only on a real change and only once the window handle exists. Before
				// that, AppointmentDialog_Load applies the settings.
				if ( value != this.styleSetName )
				{
					this.styleSetName = value;

					if ( this.IsHandleCreated )
						this.UpdateAppStylingSettings( );
				}
			}
		}
		
		#endregion // StyleSetName

		#region UseAppStyling

		/// <summary>
		/// <see cref="Infragistics.Win.AppStyling.UltraAppWinStylist.UseAppStyling"/>
		/// </summary>
		[ LocalizedDescription("LD_P_UseAppStyling") ]
		[ LocalizedCategory( "LC_Appearance" ) ]
		[ DefaultValue( true ) ]
		public bool UseAppStyling
		{
			get
			{
				return this.useAppStyling;
			}
			set
			{
				if ( value != this.useAppStyling )
				{
					this.useAppStyling = value;

					if ( this.IsHandleCreated )
						this.UpdateAppStylingSettings( );
				}
			}
		}

		#endregion // UseAppStyling 
	
		#region StyleLibraryName

		/// <summary>
		/// <see cref="Infragistics.Win.AppStyling.UltraAppWinStylist.StyleLibraryName"/>
		/// </summary>
		[ LocalizedDescription("LD_P_StyleLibraryName") ]
		[ LocalizedCategory( "LC_Appearance" ) ]
		[DefaultValue( "" ) ]
		public string StyleLibraryName
		{
			get 
			{
				return this.styleLibraryName;			
			}
			set
			{
				// Null is stored as an empty string, so the getter never returns null.
				if ( null == value )
					value = string.Empty;

				if ( value != this.styleLibraryName )
				{
					this.styleLibraryName = value;

					if ( this.IsHandleCreated )
						this.UpdateAppStylingSettings( );
				}
			}
		}
		
		#endregion // StyleLibraryName

        /// <summary>
        /// Uses to handle the subobject property changes.
        /// </summary>
		protected Infragistics.Shared.SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			get
			{
				// Created on first read and cached, so every subscribe and unsubscribe in this
				// class uses the same delegate instance.
				if ( null == subObjectPropChangeHandler )
					subObjectPropChangeHandler = new Infragistics.Shared.SubObjectPropChangeEventHandler( OnSubObjectPropChanged );

				return subObjectPropChangeHandler;
			}
		}

		/// <summary>
		/// Combines the date chosen in the end calendar combo with the time of day held by
		/// dtpEndTime. Without the combo, the picker holds both.
		/// </summary>
		private DateTime EndTimeValue
		{
			get
			{
				if ( null != this.calEndTime )
				{
					object val = this.calEndTime.Value;
					// For example, a combo value of day D at 00:00 and a picker value with 14:30
					// gives day D at 14:30.
					if ( val is DateTime )
						return CombineDateAndTime( (DateTime)val, this.dtpEndTime.Value );
                    else
                    {
                        // After the debug alert, a string value is parsed with the current
                        // culture. Anything that cannot be parsed yields DateTime.MinValue.
                        Debug.Fail("Calendar combo end time should always be a DateTime");
                        DateTime dt = new DateTime();
                        if (val is string && DateTime.TryParse((string)val, out dt))
                            return CombineDateAndTime(dt, this.dtpEndTime.Value);
                        else
                            return DateTime.MinValue;
					}
				}
				else
					return this.dtpEndTime.Value;
			}
		}

		/// <summary>
		/// Mirror of EndTimeValue: the date comes from the start calendar combo and the time of day
		/// from dtpStartTime.
		/// </summary>
		private DateTime StartTimeValue
		{
			get
			{
				if ( null != this.calStartTime )
				{
					object val = this.calStartTime.Value;
					if ( val is DateTime )
						return CombineDateAndTime( (DateTime)val, this.dtpStartTime.Value );
					else
                    {
						// Same fallback as for the end: a parsable string is used, otherwise
						// DateTime.MinValue.
						Debug.Fail( "Calendar combo start time should always be a DateTime" );

                        DateTime dt = new DateTime();
                        if (val is string && DateTime.TryParse((string)val, out dt))
                            return CombineDateAndTime(dt, this.dtpStartTime.Value);
                        else
                            return DateTime.MinValue;
                    }
				}
				else
					return this.dtpStartTime.Value;
			}
		}

		/// <summary>
		/// Gives other code in the assembly access to the subject editor.
		/// </summary>
		internal Infragistics.Win.UltraWinEditors.UltraTextEditor SubjectTextBox
		{
			get
			{
				return this.txtSubject;
			}
		}

		/// <summary>
		/// Mirrors the touch provider's Enabled flag. Setting the same value returns early, so the
		/// layout is recalculated only on a real change.
		/// </summary>
		internal bool TouchEnabled
		{
			get
			{
				return this.ultraTouchProvider1.Enabled;
			}
			set
			{
				if ( this.ultraTouchProvider1.Enabled == value )
					return;

				this.ultraTouchProvider1.Enabled = value;
				this.AdjustFormForTouch( );
			}
		}
        
		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Handlers are detached from whichever controls are live: the calendar combos after a
			// swap, otherwise the pickers. Errors while detaching are ignored so that the
			// components and the system event handler are still released.
			if( disposing )
			{
                try
                {
                    // Disconnect from the events so as not to receive close notifications
                    this.tbmMain.ToolClick -= new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbmMain_ToolClick);
                    this.tbmMain.BeforeToolDropdown -= new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.tbmMain_BeforeToolDropdown);

                    if (null != this.calStartTime)
				    {
					    this.calStartTime.AfterDropDown -= new System.EventHandler(this.dtpStartTime_DropDown);
					    this.calStartTime.TextChanged -= new System.EventHandler(this.ControlTextChanged);
					    this.calStartTime.AfterCloseUp -= new System.EventHandler(this.dtpStartTime_CloseUp);
					    this.calStartTime.Leave -= new System.EventHandler(this.dtpStartTime_Leave);
					    this.calStartTime.ValueChanged -= new System.EventHandler(this.dtpStartTime_ValueChanged);
				    }
				    else
				    {
					    this.dtpStartTime.DropDown -= new System.EventHandler(this.dtpStartTime_DropDown);
					    this.dtpStartTime.TextChanged -= new System.EventHandler(this.ControlTextChanged);
					    this.dtpStartTime.CloseUp -= new System.EventHandler(this.dtpStartTime_CloseUp);
					    this.dtpStartTime.Leave -= new System.EventHandler(this.dtpStartTime_Leave);
					    this.dtpStartTime.ValueChanged -= new System.EventHandler(this.dtpStartTime_ValueChanged);
				    }

				    if (null != this.calEndTime)
				    {
					    this.calEndTime.AfterDropDown -= new System.EventHandler(this.dtpEndTime_DropDown);
					    this.calEndTime.TextChanged -= new System.EventHandler(this.ControlTextChanged);
					    this.calEndTime.AfterCloseUp -= new System.EventHandler(this.dtpEndTime_CloseUp);
					    this.calEndTime.Leave -= new System.EventHandler(this.dtpEndTime_Leave);
					    this.calEndTime.ValueChanged -= new System.EventHandler(this.dtpEndTime_ValueChanged);
				    }
				    else
				    {
					    this.dtpEndTime.DropDown -= new System.EventHandler(this.dtpEndTime_DropDown);
					    this.dtpEndTime.TextChanged -= new System.EventHandler(this.ControlTextChanged);
					    this.dtpEndTime.CloseUp -= new System.EventHandler(this.dtpEndTime_CloseUp);
					    this.dtpEndTime.Leave -= new System.EventHandler(this.dtpEndTime_Leave);
					    this.dtpEndTime.ValueChanged -= new System.EventHandler(this.dtpEndTime_ValueChanged);	
				    }
                }
                catch (System.Exception)
                {
                }

				if( components != null )
				{
					components.Dispose();
				}

				// Removes the SystemEvents handler; errors are ignored so base.Dispose still runs.
				try
				{
					this.DisposeUserPrefChanged( );
				}
				catch ( Exception ) { }
			}
			
			base.Dispose( disposing );
		}

		#endregion //Dispose	

		#region Instance Initializers

		/// <summary>
		/// Populates the dialog with localized strings.
		/// </summary>
		private void InitializeLocalizableDialogStrings()
		{
			// File menu
			this.tbmMain.Tools[ TOOL_KEY_UNDO ].SharedProps.Caption = SR.GetString( "LDR_AppointmentDialog_Undo" );
			this.tbmMain.Tools[ TOOL_KEY_CUT ].SharedProps.Caption = SR.GetString( "LDR_AppointmentDialog_Cut" );
			this.tbmMain.Tools[ TOOL_KEY_COPY ].SharedProps.Caption = SR.GetString( "LDR_AppointmentDialog_Copy" );
			this.tbmMain.Tools[ TOOL_KEY_PASTE ].SharedProps.Caption = SR.GetString( "LDR_AppointmentDialog_Paste" );

			this.tbmMain.Tools[ TOOL_KEY_DELETE ].SharedProps.Caption = SR.GetString( "LDR_AppointmentDialog_Delete" );
			// Both delete tools share one caption and, further down, one accessible description.
			this.tbmMain.Tools[ TOOL_KEY_DELETEBUTTON ].SharedProps.Caption = SR.GetString( "LDR_AppointmentDialog_Delete" );

			// Calendar controls
			string timeFormat = SR.GetString( "LDR_AppointmentDialog_Custom" );
            
            // The time format is enclosed in angle brackets; only the format itself is needed.
            //
            timeFormat = timeFormat.Trim(new char[] { '<', '>' });

			// An empty resource leaves the culture-based format from FormatDateTimeControls in
			// place.
			if ( null != timeFormat && timeFormat.Length > 0 )
			{
				this.dtpStartTime.CustomFormat = timeFormat;
				this.dtpEndTime.CustomFormat = timeFormat;

				if (null != this.calStartTime)
					this.calStartTime.Format = timeFormat;

				if (null != this.calEndTime)
					this.calEndTime.Format = timeFormat;
			}

			this.lblEndTime.Text = SR.GetString( "LDR_AppointmentDialog_EndTime" );
			
			// Action page
			this.lblActionCommand.Text = SR.GetString( "LDR_AppointmentDialog_Program" );

            // Toolbar
			this.tbmMain.Tools[ TOOL_KEY_SAVE ].SharedProps.Caption = SR.GetString( "LDR_AppointmentDialog_Save" );
			this.tbmMain.Tools[ TOOL_KEY_FILE ].SharedProps.Caption = SR.GetString( "LDR_AppointmentDialog_File" );
			this.tbmMain.Tools[ TOOL_KEY_CLOSE ].SharedProps.Caption = SR.GetString( "LDR_AppointmentDialog_Close" );

			// Tabs
			this.tabDescAction.Tabs[ AppointmentDialog.TAB_KEY_DESCRIPTION ].Text = SR.GetString( "LDR_AppointmentDialog_Description" );
			this.tabDescAction.Tabs[ AppointmentDialog.TAB_KEY_ACTION ].Text = SR.GetString( "LDR_AppointmentDialog_Action" );
				
			// Action page
			this.lblActionParameters.Text = SR.GetString( "LDR_AppointmentDialog_Parameters" );
			this.chkActionEnabled.Text = SR.GetString( "LDR_AppointmentDialog_ActionEnabled" );

			// Appointment group
			this.lblStartTime.Text = SR.GetString( "LDR_AppointmentDialog_StartTime" );

			// Toolbar
			this.tbmMain.Tools[ TOOL_KEY_REFRESH ].SharedProps.Caption = SR.GetString( "LDR_AppointmentDialog_Refresh" );
			this.tbmMain.Tools[ TOOL_KEY_EDIT ].SharedProps.Caption = SR.GetString( "LDR_AppointmentDialog_Edit" );

			this.tbmMain.Tools[ TOOL_KEY_SAVEANDCLOSE ].SharedProps.Caption = SR.GetString( "LDR_AppointmentDialog_SaveAndClose" );

			// Appointment group
			this.chkReminder.Text = SR.GetString( "LDR_AppointmentDialog_Reminder" );
			this.lblLocation.Text = SR.GetString( "LDR_AppointmentDialog_Location" );
			this.chkAllDayEvent.Text = SR.GetString( "LDR_AppointmentDialog_AllDayEvent" );

			// Bar color group
			this.lblBarColor.Text = SR.GetString( "LDR_AppointmentDialog_BarColor" );

            // Standard group
			this.lblSubject.Text = SR.GetString( "LDR_AppointmentDialog_Subject" );

			// Placeholder title. UpdateCaption replaces it once InitializeFromAppointment has
			// loaded an appointment.
			this.Text = SR.GetString( "LDR_AppointmentDialog_Appointment" );

            tbmMain.Tools[TOOL_KEY_SELECTALL].SharedProps.Caption = SR.GetString("LDR_AppointmentDialog_SelectAll");
            tbmMain.Tools[TOOL_KEY_RECURRENCE].SharedProps.Caption = SR.GetString("LDR_AppointmentDialog_Recurrence");

			// Accessible descriptions of the dialog, the toolbar tools and the controls.
			//
			this.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_AccessibleDescription" );
			this.tbmMain.Tools[ TOOL_KEY_SELECTALL ].SharedProps.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_SelectAll_AccessibleDescription" );
			this.tbmMain.Tools[ TOOL_KEY_RECURRENCE ].SharedProps.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_Recurrence_AccessibleDescription" );
			this.tbmMain.Tools[ TOOL_KEY_UNDO ].SharedProps.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_Undo_AccessibleDescription" );
			this.tbmMain.Tools[ TOOL_KEY_CUT ].SharedProps.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_Cut_AccessibleDescription" );
			this.tbmMain.Tools[ TOOL_KEY_COPY ].SharedProps.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_Copy_AccessibleDescription" );
			this.tbmMain.Tools[ TOOL_KEY_PASTE ].SharedProps.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_Paste_AccessibleDescription" );
			this.tbmMain.Tools[ TOOL_KEY_DELETE ].SharedProps.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_Delete_AccessibleDescription" );
			this.tbmMain.Tools[ TOOL_KEY_DELETEBUTTON ].SharedProps.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_Delete_AccessibleDescription" );
			this.tbmMain.Tools[ TOOL_KEY_SAVE ].SharedProps.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_Save_AccessibleDescription" );
			this.tbmMain.Tools[ TOOL_KEY_FILE ].SharedProps.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_File_AccessibleDescription" );
			this.tbmMain.Tools[ TOOL_KEY_CLOSE ].SharedProps.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_Close_AccessibleDescription" );
			this.tbmMain.Tools[ TOOL_KEY_REFRESH ].SharedProps.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_Refresh_AccessibleDescription" );
			this.tbmMain.Tools[ TOOL_KEY_EDIT ].SharedProps.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_Edit_AccessibleDescription" );
			this.tbmMain.Tools[ TOOL_KEY_SAVEANDCLOSE ].SharedProps.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_SaveAndClose_AccessibleDescription" );
			this.cboEndTime.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_EndTime_AccessibleDescription" );
			this.dtpEndTime.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_EndTime_AccessibleDescription" );
			this.cboActionCommand.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_Program_AccessibleDescription" );
			this.txtActionParameters.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_Parameters_AccessibleDescription" );
			this.chkActionEnabled.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_ActionEnabled_AccessibleDescription" );
			this.cboStartTime.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_StartTime_AccessibleDescription" );
			this.dtpStartTime.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_StartTime_AccessibleDescription" );
			this.chkReminder.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_Reminder_AccessibleDescription" );
			this.cboLocation.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_Location_AccessibleDescription" );
			this.chkAllDayEvent.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_AllDayEvent_AccessibleDescription" );
			this.btnShowColorDialog.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_BarColor_AccessibleDescription" );
			this.txtSubject.AccessibleDescription = SR.GetString( "LDR_AppointmentDialog_Subject_AccessibleDescription" );

			// The reset item's caption uses a resource key without the LDR_ prefix used by the
			// other strings.
			this.miBarColorReset.Text = SR.GetString( "AppointmentDialog_BarColorReset" );

			// The OK and Cancel buttons are handed to GUIIntercept.BeforeGUIObjectDisplayed after
			// all texts are set.
			GUIIntercept.BeforeGUIObjectDisplayed(this.btnCancel);
			GUIIntercept.BeforeGUIObjectDisplayed(this.btnOK);
		}

		#endregion Instance Initializers

        #region Windows Form Designer generated code

		#region InitializeComponent
		/// <summary>
		/// Initialize components.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppointmentDialog));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab tab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab tab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainMenuBar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(TOOL_KEY_FILE);
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(TOOL_KEY_EDIT);
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("toolbarMain");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TOOL_KEY_SAVEANDCLOSE);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TOOL_KEY_DELETEBUTTON);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TOOL_KEY_RECURRENCE);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TOOL_KEY_REFRESH);
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(TOOL_KEY_FILE);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TOOL_KEY_SAVE);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TOOL_KEY_DELETE);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TOOL_KEY_CLOSE);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TOOL_KEY_SAVE);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TOOL_KEY_DELETE);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TOOL_KEY_CLOSE);
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(TOOL_KEY_EDIT);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TOOL_KEY_UNDO);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TOOL_KEY_CUT);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TOOL_KEY_COPY);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TOOL_KEY_PASTE);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TOOL_KEY_SELECTALL);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TOOL_KEY_UNDO);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TOOL_KEY_CUT);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TOOL_KEY_COPY);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TOOL_KEY_PASTE);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TOOL_KEY_SELECTALL);
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraButtonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TOOL_KEY_SAVEANDCLOSE);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraButtonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TOOL_KEY_DELETEBUTTON);
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraButtonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TOOL_KEY_RECURRENCE);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraButtonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool(TOOL_KEY_REFRESH);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblActionParameters = new Infragistics.Win.Misc.UltraLabel();
            this.txtActionParameters = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btnLoadFileName = new Infragistics.Win.Misc.UltraButton();
            this.lblActionCommand = new Infragistics.Win.Misc.UltraLabel();
            this.cboActionCommand = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.chkActionEnabled = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ilToolbar = new System.Windows.Forms.ImageList(this.components);
            this.colorDialogBarColor = new System.Windows.Forms.ColorDialog();
            this.btnShowColorDialog = new Infragistics.Win.Misc.UltraDropDownButton();
            this.cmBarColor = new Infragistics.Win.IGControls.IGContextMenu();
            this.miBarColorReset = new Infragistics.Win.IGControls.IGMenuItem();
            this.lblEndTime = new Infragistics.Win.Misc.UltraLabel();
            this.pnlWarning = new System.Windows.Forms.Panel();
            this.picPastAppointment = new System.Windows.Forms.PictureBox();
            this.lblWarning = new Infragistics.Win.Misc.UltraLabel();
            this.picBarColor = new System.Windows.Forms.PictureBox();
            this.cboEndTime = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtSubject = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.openFileDialogAction = new System.Windows.Forms.OpenFileDialog();
            this.lblStartTime = new Infragistics.Win.Misc.UltraLabel();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.cboStartTime = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.chkReminder = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cboReminderTime = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblLocation = new Infragistics.Win.Misc.UltraLabel();
            this.chkAllDayEvent = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pnlStandard = new System.Windows.Forms.Panel();
            this.tabDescAction = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.pnlReminderInfo = new System.Windows.Forms.Panel();
            this.lblBarColor = new Infragistics.Win.Misc.UltraLabel();
            this.pnlRecurrenceDescription = new System.Windows.Forms.Panel();
            this.lblRecurrenceInfo = new Infragistics.Win.Misc.UltraLabel();
            this.pnlStartEndTime = new System.Windows.Forms.Panel();
            this.pnlSubjectLocation = new System.Windows.Forms.Panel();
            this.cboLocation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblSubject = new Infragistics.Win.Misc.UltraLabel();
            this.AppointmentDialog_Fill_Panel = new System.Windows.Forms.Panel();
            this.grpMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this._AppointmentDialog_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tbmMain = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._AppointmentDialog_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AppointmentDialog_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AppointmentDialog_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.inboxControlStyler1 = new Infragistics.Win.AppStyling.Runtime.InboxControlStyler(this.components);
            this.ultraTouchProvider1 = new Infragistics.Win.Touch.UltraTouchProvider(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtActionParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboActionCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActionEnabled)).BeginInit();
            this.pnlWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPastAppointment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBarColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReminder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReminderTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllDayEvent)).BeginInit();
            this.pnlStandard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabDescAction)).BeginInit();
            this.tabDescAction.SuspendLayout();
            this.pnlReminderInfo.SuspendLayout();
            this.pnlRecurrenceDescription.SuspendLayout();
            this.pnlStartEndTime.SuspendLayout();
            this.pnlSubjectLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocation)).BeginInit();
            this.AppointmentDialog_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).BeginInit();
            this.grpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTouchProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.txtDescription);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(4, 26);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(805, 203);
            // 
            // txtDescription
            // 
            this.txtDescription.AcceptsReturn = true;
            this.txtDescription.AcceptsTab = true;
            this.txtDescription.AlwaysInEditMode = true;
            this.tbmMain.SetContextMenuUltra(this.txtDescription, "Edit");
            this.txtDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDescription.Location = new System.Drawing.Point(0, 0);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(805, 203);
            this.txtDescription.TabIndex = 13;
            this.txtDescription.Text = "txtDescription";
            this.txtDescription.TextChanged += new System.EventHandler(this.ControlTextChanged);
            this.txtDescription.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonDown);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.lblActionParameters);
            this.ultraTabPageControl2.Controls.Add(this.txtActionParameters);
            this.ultraTabPageControl2.Controls.Add(this.btnLoadFileName);
            this.ultraTabPageControl2.Controls.Add(this.lblActionCommand);
            this.ultraTabPageControl2.Controls.Add(this.cboActionCommand);
            this.ultraTabPageControl2.Controls.Add(this.chkActionEnabled);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(805, 203);
            // 
            // lblActionParameters
            // 
            this.lblActionParameters.Appearance = appearance10;
            this.lblActionParameters.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblActionParameters.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblActionParameters.Location = new System.Drawing.Point(12, 68);
            this.lblActionParameters.Name = "lblActionParameters";
            this.lblActionParameters.Size = new System.Drawing.Size(92, 22);
            this.lblActionParameters.TabIndex = 5;
            this.lblActionParameters.Text = "Parameters:";
            // 
            // txtActionParameters
            // 
            this.txtActionParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbmMain.SetContextMenuUltra(this.txtActionParameters, "Edit");
            this.txtActionParameters.Location = new System.Drawing.Point(108, 64);
            this.txtActionParameters.Name = "txtActionParameters";
            this.txtActionParameters.Size = new System.Drawing.Size(519, 22);
            this.txtActionParameters.TabIndex = 4;
            this.txtActionParameters.Text = "txtActionParameters";
            this.txtActionParameters.TextChanged += new System.EventHandler(this.ControlTextChanged);
            this.txtActionParameters.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonDown);
            // 
            // btnLoadFileName
            // 
            this.btnLoadFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadFileName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnLoadFileName.Location = new System.Drawing.Point(640, 36);
            this.btnLoadFileName.Name = "btnLoadFileName";
            this.btnLoadFileName.Size = new System.Drawing.Size(24, 20);
            this.btnLoadFileName.TabIndex = 3;
            this.btnLoadFileName.Text = "...";
            this.btnLoadFileName.Click += new System.EventHandler(this.btnLoadFileName_Click);
            // 
            // lblActionCommand
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.lblActionCommand.Appearance = appearance1;
            this.lblActionCommand.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblActionCommand.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblActionCommand.Location = new System.Drawing.Point(12, 40);
            this.lblActionCommand.Name = "lblActionCommand";
            this.lblActionCommand.Size = new System.Drawing.Size(92, 16);
            this.lblActionCommand.TabIndex = 2;
            this.lblActionCommand.Text = "Program:";
            // 
            // cboActionCommand
            // 
            this.cboActionCommand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbmMain.SetContextMenuUltra(this.cboActionCommand, "Edit");
            this.cboActionCommand.Location = new System.Drawing.Point(108, 36);
            this.cboActionCommand.Name = "cboActionCommand";
            this.cboActionCommand.Size = new System.Drawing.Size(519, 22);
            this.cboActionCommand.TabIndex = 1;
            this.cboActionCommand.Text = "cboActionCommand";
            this.cboActionCommand.TextChanged += new System.EventHandler(this.ControlTextChanged);
            this.cboActionCommand.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonDown);
            // 
            // chkActionEnabled
            // 
            this.chkActionEnabled.BackColor = System.Drawing.Color.Transparent;
            this.chkActionEnabled.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkActionEnabled.Checked = true;
            this.chkActionEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkActionEnabled.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkActionEnabled.Location = new System.Drawing.Point(12, 8);
            this.chkActionEnabled.Name = "chkActionEnabled";
            this.chkActionEnabled.Size = new System.Drawing.Size(260, 16);
            this.chkActionEnabled.TabIndex = 0;
            this.chkActionEnabled.Text = "&Action Enabled";
            this.chkActionEnabled.UseMnemonics = true;
            this.chkActionEnabled.CheckedChanged += new System.EventHandler(this.chkActionEnabled_CheckedChanged);
            // 
            // ilToolbar
            // 
            this.ilToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilToolbar.ImageStream")));
            this.ilToolbar.TransparentColor = System.Drawing.Color.Magenta;
            this.ilToolbar.Images.SetKeyName(0, "");
            this.ilToolbar.Images.SetKeyName(1, "");
            this.ilToolbar.Images.SetKeyName(2, "");
            this.ilToolbar.Images.SetKeyName(3, "");
            // 
            // btnShowColorDialog
            // 
            this.btnShowColorDialog.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnShowColorDialog.Location = new System.Drawing.Point(464, 8);
            this.btnShowColorDialog.Name = "btnShowColorDialog";
            this.btnShowColorDialog.Size = new System.Drawing.Size(40, 16);
            this.btnShowColorDialog.TabIndex = 15;
            this.btnShowColorDialog.Text = "...";
            this.btnShowColorDialog.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnShowColorDialog.DroppingDown += new System.ComponentModel.CancelEventHandler(this.OnBarColorResetDropDown);
            this.btnShowColorDialog.Click += new System.EventHandler(this.btnShowColorDialog_Click);
            // 
            // cmBarColor
            // 
            this.cmBarColor.ImageList = null;
            this.cmBarColor.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miBarColorReset});
            this.cmBarColor.Style = Infragistics.Win.IGControls.MenuStyle.OfficeXP;
            this.cmBarColor.TouchMetricsEnabled = false;
            this.cmBarColor.ZoomFactor = null;
            // 
            // miBarColorReset
            // 
            this.miBarColorReset.Image = null;
            this.miBarColorReset.Index = 0;
            this.miBarColorReset.Text = "Reset";
            this.miBarColorReset.Click += new System.EventHandler(this.BarColorReset_Click);
            // 
            // lblEndTime
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.lblEndTime.Appearance = appearance2;
            this.lblEndTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEndTime.Location = new System.Drawing.Point(8, 32);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(96, 16);
            this.lblEndTime.TabIndex = 5;
            this.lblEndTime.Text = "End Ti&me:";
            // 
            // pnlWarning
            // 
            this.pnlWarning.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlWarning.Controls.Add(this.picPastAppointment);
            this.pnlWarning.Controls.Add(this.lblWarning);
            this.pnlWarning.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlWarning.Location = new System.Drawing.Point(0, 0);
            this.pnlWarning.Name = "pnlWarning";
            this.pnlWarning.Size = new System.Drawing.Size(280, 20);
            this.inboxControlStyler1.SetStyleSettings(this.pnlWarning, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.False));
            this.pnlWarning.TabIndex = 14;
            // 
            // picPastAppointment
            // 
            this.picPastAppointment.BackColor = System.Drawing.Color.Transparent;
            this.picPastAppointment.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picPastAppointment.BackgroundImage")));
            this.picPastAppointment.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picPastAppointment.Location = new System.Drawing.Point(4, 1);
            this.picPastAppointment.Name = "picPastAppointment";
            this.picPastAppointment.Size = new System.Drawing.Size(16, 16);
            this.inboxControlStyler1.SetStyleSettings(this.picPastAppointment, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.picPastAppointment.TabIndex = 1;
            this.picPastAppointment.TabStop = false;
            // 
            // lblWarning
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.lblWarning.Appearance = appearance3;
            this.lblWarning.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWarning.Location = new System.Drawing.Point(28, 4);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(552, 14);
            this.lblWarning.TabIndex = 0;
            this.lblWarning.Text = "lblWarning";
            // 
            // picBarColor
            // 
            this.picBarColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBarColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picBarColor.Location = new System.Drawing.Point(416, 8);
            this.picBarColor.Name = "picBarColor";
            this.picBarColor.Size = new System.Drawing.Size(40, 16);
            this.inboxControlStyler1.SetStyleSettings(this.picBarColor, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.False));
            this.picBarColor.TabIndex = 14;
            this.picBarColor.TabStop = false;
            // 
            // cboEndTime
            // 
            this.cboEndTime.AutoSize = false;
            this.cboEndTime.Location = new System.Drawing.Point(296, 28);
            this.cboEndTime.Name = "cboEndTime";
            this.cboEndTime.Size = new System.Drawing.Size(120, 21);
            this.cboEndTime.TabIndex = 8;
            this.cboEndTime.Text = "cboEndTime";
            this.cboEndTime.SelectionChangeCommitted += new System.EventHandler(this.cboEndTime_SelectionChangeCommitted);
            this.cboEndTime.SelectionChanged += new System.EventHandler(this.cboEndTime_SelectionChanged);
            this.cboEndTime.TextChanged += new System.EventHandler(this.ControlTextChanged);
            this.cboEndTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboEndTime_KeyDown);
            this.cboEndTime.Leave += new System.EventHandler(this.cboEndTime_Leave);
            this.cboEndTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonDown);
            // 
            // txtSubject
            // 
            this.txtSubject.AlwaysInEditMode = true;
            this.txtSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbmMain.SetContextMenuUltra(this.txtSubject, "Edit");
            this.txtSubject.Location = new System.Drawing.Point(112, 4);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(697, 22);
            this.txtSubject.TabIndex = 2;
            this.txtSubject.Text = "txtSubject";
            this.txtSubject.TextChanged += new System.EventHandler(this.ControlTextChanged);
            this.txtSubject.Leave += new System.EventHandler(this.txtSubject_Leave);
            this.txtSubject.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonDown);
            // 
            // lblStartTime
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.lblStartTime.Appearance = appearance4;
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStartTime.Location = new System.Drawing.Point(7, 28);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(60, 15);
            this.lblStartTime.TabIndex = 4;
            this.lblStartTime.Text = "Start Time&:";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "ddd MM/dd/yyyy";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(73, 24);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(120, 21);
            this.inboxControlStyler1.SetStyleSettings(this.dtpStartTime, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.dtpStartTime.TabIndex = 6;
            this.dtpStartTime.TextChanged += new System.EventHandler(this.ControlTextChanged);
            this.dtpStartTime.CloseUp += new System.EventHandler(this.dtpStartTime_CloseUp);
            this.dtpStartTime.ValueChanged += new System.EventHandler(this.dtpStartTime_ValueChanged);
            this.dtpStartTime.DropDown += new System.EventHandler(this.dtpStartTime_DropDown);
            this.dtpStartTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpEndTime_KeyDown);
            this.dtpStartTime.Leave += new System.EventHandler(this.dtpStartTime_Leave);
            this.dtpStartTime.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dtpStartTime_PreviewKeyDown);
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "ddd MM/dd/yyyy";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(112, 28);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(160, 21);
            this.inboxControlStyler1.SetStyleSettings(this.dtpEndTime, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.dtpEndTime.TabIndex = 6;
            this.dtpEndTime.Value = new System.DateTime(2001, 8, 16, 0, 0, 0, 0);
            this.dtpEndTime.TextChanged += new System.EventHandler(this.ControlTextChanged);
            this.dtpEndTime.CloseUp += new System.EventHandler(this.dtpEndTime_CloseUp);
            this.dtpEndTime.ValueChanged += new System.EventHandler(this.dtpEndTime_ValueChanged);
            this.dtpEndTime.DropDown += new System.EventHandler(this.dtpEndTime_DropDown);
            this.dtpEndTime.Leave += new System.EventHandler(this.dtpEndTime_Leave);
            // 
            // cboStartTime
            // 
            this.cboStartTime.AutoSize = false;
            this.cboStartTime.Location = new System.Drawing.Point(199, 24);
            this.cboStartTime.Name = "cboStartTime";
            this.cboStartTime.Size = new System.Drawing.Size(76, 21);
            this.cboStartTime.TabIndex = 7;
            this.cboStartTime.Text = "cboStartTime";
            this.cboStartTime.SelectionChangeCommitted += new System.EventHandler(this.cboStartTime_SelectionChangeCommitted);
            this.cboStartTime.SelectionChanged += new System.EventHandler(this.cboStartTime_SelectionChanged);
            this.cboStartTime.TextChanged += new System.EventHandler(this.ControlTextChanged);
            this.cboStartTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboStartTime_KeyDown);
            this.cboStartTime.Leave += new System.EventHandler(this.cboStartTime_Leave);
            this.cboStartTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonDown);
            // 
            // chkReminder
            // 
            this.chkReminder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkReminder.Location = new System.Drawing.Point(16, 8);
            this.chkReminder.Name = "chkReminder";
            this.chkReminder.Size = new System.Drawing.Size(92, 16);
            this.chkReminder.TabIndex = 10;
            this.chkReminder.Text = "&Reminder:";
            this.chkReminder.UseMnemonics = true;
            this.chkReminder.CheckedChanged += new System.EventHandler(this.chkReminder_CheckedChanged);
            // 
            // cboReminderTime
            // 
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            this.cboReminderTime.Appearance = appearance5;
            this.cboReminderTime.BackColor = System.Drawing.SystemColors.Window;
            this.cboReminderTime.Enabled = false;
            this.cboReminderTime.Location = new System.Drawing.Point(112, 4);
            this.cboReminderTime.Name = "cboReminderTime";
            this.cboReminderTime.Size = new System.Drawing.Size(160, 22);
            this.cboReminderTime.TabIndex = 12;
            this.cboReminderTime.Text = "cboReminderTime";
            this.cboReminderTime.TextChanged += new System.EventHandler(this.ControlTextChanged);
            this.cboReminderTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonDown);
            // 
            // lblLocation
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.lblLocation.Appearance = appearance6;
            this.lblLocation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLocation.Location = new System.Drawing.Point(8, 36);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(96, 16);
            this.lblLocation.TabIndex = 1;
            this.lblLocation.Text = "&Location:";
            // 
            // chkAllDayEvent
            // 
            this.chkAllDayEvent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkAllDayEvent.Location = new System.Drawing.Point(432, 8);
            this.chkAllDayEvent.Name = "chkAllDayEvent";
            this.chkAllDayEvent.Size = new System.Drawing.Size(248, 16);
            this.chkAllDayEvent.TabIndex = 11;
            this.chkAllDayEvent.Text = "All Da&y Event";
            this.chkAllDayEvent.UseMnemonics = true;
            this.chkAllDayEvent.CheckedChanged += new System.EventHandler(this.chkAllDayEvent_CheckedChanged);
            this.chkAllDayEvent.TextChanged += new System.EventHandler(this.ControlTextChanged);
            // 
            // pnlStandard
            // 
            this.pnlStandard.BackColor = System.Drawing.Color.Transparent;
            this.pnlStandard.Controls.Add(this.tabDescAction);
            this.pnlStandard.Controls.Add(this.pnlReminderInfo);
            this.pnlStandard.Controls.Add(this.pnlRecurrenceDescription);
            this.pnlStandard.Controls.Add(this.pnlStartEndTime);
            this.pnlStandard.Controls.Add(this.pnlSubjectLocation);
            this.pnlStandard.Location = new System.Drawing.Point(39, 165);
            this.pnlStandard.Name = "pnlStandard";
            this.pnlStandard.Size = new System.Drawing.Size(815, 407);
            this.inboxControlStyler1.SetStyleSettings(this.pnlStandard, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.False));
            this.pnlStandard.TabIndex = 15;
            // 
            // tabDescAction
            // 
            this.tabDescAction.Controls.Add(this.ultraTabSharedControlsPage2);
            this.tabDescAction.Controls.Add(this.ultraTabPageControl1);
            this.tabDescAction.Controls.Add(this.ultraTabPageControl2);
            this.tabDescAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDescAction.Location = new System.Drawing.Point(0, 172);
            this.tabDescAction.Name = "tabDescAction";
            this.tabDescAction.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.tabDescAction.Size = new System.Drawing.Size(815, 235);
            this.tabDescAction.TabIndex = 24;
            this.tabDescAction.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.TopLeft;
            this.tabDescAction.TabPageMargins.Bottom = 3;
            this.tabDescAction.TabPageMargins.Left = 3;
            this.tabDescAction.TabPageMargins.Right = 3;
            this.tabDescAction.TabPageMargins.Top = 3;
            tab1.Key = "Description";
            tab1.TabPage = this.ultraTabPageControl1;
            tab1.Text = "Description";
            tab2.Key = "Action";
            tab2.TabPage = this.ultraTabPageControl2;
            tab2.Text = "Action";
            this.tabDescAction.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            tab1,
            tab2});
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(805, 203);
            // 
            // pnlReminderInfo
            // 
            this.pnlReminderInfo.Controls.Add(this.lblBarColor);
            this.pnlReminderInfo.Controls.Add(this.chkReminder);
            this.pnlReminderInfo.Controls.Add(this.btnShowColorDialog);
            this.pnlReminderInfo.Controls.Add(this.cboReminderTime);
            this.pnlReminderInfo.Controls.Add(this.picBarColor);
            this.pnlReminderInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlReminderInfo.Location = new System.Drawing.Point(0, 140);
            this.pnlReminderInfo.Name = "pnlReminderInfo";
            this.pnlReminderInfo.Size = new System.Drawing.Size(815, 32);
            this.inboxControlStyler1.SetStyleSettings(this.pnlReminderInfo, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.False));
            this.pnlReminderInfo.TabIndex = 23;
            // 
            // lblBarColor
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.TextHAlignAsString = "Right";
            this.lblBarColor.Appearance = appearance7;
            this.lblBarColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBarColor.Location = new System.Drawing.Point(296, 8);
            this.lblBarColor.Name = "lblBarColor";
            this.lblBarColor.Size = new System.Drawing.Size(114, 16);
            this.lblBarColor.TabIndex = 16;
            this.lblBarColor.Text = "&Bar Color:";
            // 
            // pnlRecurrenceDescription
            // 
            this.pnlRecurrenceDescription.BackColor = System.Drawing.Color.Transparent;
            this.pnlRecurrenceDescription.Controls.Add(this.lblRecurrenceInfo);
            this.pnlRecurrenceDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRecurrenceDescription.Location = new System.Drawing.Point(0, 112);
            this.pnlRecurrenceDescription.Name = "pnlRecurrenceDescription";
            this.pnlRecurrenceDescription.Size = new System.Drawing.Size(815, 28);
            this.inboxControlStyler1.SetStyleSettings(this.pnlRecurrenceDescription, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.False));
            this.pnlRecurrenceDescription.TabIndex = 22;
            this.pnlRecurrenceDescription.Visible = false;
            // 
            // lblRecurrenceInfo
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.lblRecurrenceInfo.Appearance = appearance8;
            this.lblRecurrenceInfo.AutoSize = true;
            this.lblRecurrenceInfo.Location = new System.Drawing.Point(8, 8);
            this.lblRecurrenceInfo.Name = "lblRecurrenceInfo";
            this.lblRecurrenceInfo.Size = new System.Drawing.Size(92, 15);
            this.lblRecurrenceInfo.TabIndex = 19;
            this.lblRecurrenceInfo.Text = "lblRecurrenceInfo";
            // 
            // pnlStartEndTime
            // 
            this.pnlStartEndTime.BackColor = System.Drawing.Color.Transparent;
            this.pnlStartEndTime.Controls.Add(this.cboEndTime);
            this.pnlStartEndTime.Controls.Add(this.chkAllDayEvent);
            this.pnlStartEndTime.Controls.Add(this.lblEndTime);
            this.pnlStartEndTime.Controls.Add(this.dtpEndTime);
            this.pnlStartEndTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStartEndTime.Location = new System.Drawing.Point(0, 60);
            this.pnlStartEndTime.Name = "pnlStartEndTime";
            this.pnlStartEndTime.Size = new System.Drawing.Size(815, 52);
            this.inboxControlStyler1.SetStyleSettings(this.pnlStartEndTime, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.False));
            this.pnlStartEndTime.TabIndex = 20;
            // 
            // pnlSubjectLocation
            // 
            this.pnlSubjectLocation.BackColor = System.Drawing.Color.Transparent;
            this.pnlSubjectLocation.Controls.Add(this.cboLocation);
            this.pnlSubjectLocation.Controls.Add(this.lblLocation);
            this.pnlSubjectLocation.Controls.Add(this.txtSubject);
            this.pnlSubjectLocation.Controls.Add(this.lblSubject);
            this.pnlSubjectLocation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSubjectLocation.Location = new System.Drawing.Point(0, 0);
            this.pnlSubjectLocation.Name = "pnlSubjectLocation";
            this.pnlSubjectLocation.Size = new System.Drawing.Size(815, 60);
            this.inboxControlStyler1.SetStyleSettings(this.pnlSubjectLocation, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.False));
            this.pnlSubjectLocation.TabIndex = 21;
            // 
            // cboLocation
            // 
            this.cboLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbmMain.SetContextMenuUltra(this.cboLocation, "Edit");
            this.cboLocation.Location = new System.Drawing.Point(112, 32);
            this.cboLocation.Name = "cboLocation";
            this.cboLocation.Size = new System.Drawing.Size(697, 22);
            this.cboLocation.TabIndex = 3;
            this.cboLocation.Text = "cboLocation";
            this.cboLocation.TextChanged += new System.EventHandler(this.ControlTextChanged);
            this.cboLocation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonDown);
            // 
            // lblSubject
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.lblSubject.Appearance = appearance9;
            this.lblSubject.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSubject.Location = new System.Drawing.Point(8, 8);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(96, 16);
            this.lblSubject.TabIndex = 0;
            this.lblSubject.Text = "Sub&ject:";
            // 
            // AppointmentDialog_Fill_Panel
            // 
            this.AppointmentDialog_Fill_Panel.Controls.Add(this.grpMain);
            this.AppointmentDialog_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.AppointmentDialog_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AppointmentDialog_Fill_Panel.Location = new System.Drawing.Point(0, 50);
            this.AppointmentDialog_Fill_Panel.Name = "AppointmentDialog_Fill_Panel";
            this.AppointmentDialog_Fill_Panel.Size = new System.Drawing.Size(280, 60);
            this.inboxControlStyler1.SetStyleSettings(this.AppointmentDialog_Fill_Panel, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.False));
            this.AppointmentDialog_Fill_Panel.TabIndex = 17;
            // 
            // grpMain
            // 
            this.grpMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.grpMain.Controls.Add(this.btnCancel);
            this.grpMain.Controls.Add(this.dtpStartTime);
            this.grpMain.Controls.Add(this.btnOK);
            this.grpMain.Controls.Add(this.numericUpDown1);
            this.grpMain.Controls.Add(this.ultraLabel1);
            this.grpMain.Controls.Add(this.pnlStandard);
            this.grpMain.Controls.Add(this.pnlWarning);
            this.grpMain.Controls.Add(this.cboStartTime);
            this.grpMain.Controls.Add(this.lblStartTime);
            this.grpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMain.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this.grpMain.Location = new System.Drawing.Point(0, 0);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(280, 60);
            this.grpMain.TabIndex = 16;
            this.grpMain.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "UI.Scheduling.Controls.Reshedule.OpenForm";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(200, 84);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.inboxControlStyler1.SetStyleSettings(this.btnCancel, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleName = "UI.Scheduling.Controls.Reshedule.OpenForm";
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(121, 84);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.inboxControlStyler1.SetStyleSettings(this.btnOK, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(200, 52);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            1439,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown1.TabIndex = 17;
            this.numericUpDown1.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // ultraLabel1
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance10;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(145, 55);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(51, 15);
            this.ultraLabel1.TabIndex = 16;
            this.ultraLabel1.Text = "Duration:";
            // 
            // _AppointmentDialog_Toolbars_Dock_Area_Left
            // 
            this._AppointmentDialog_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AppointmentDialog_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._AppointmentDialog_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._AppointmentDialog_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AppointmentDialog_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 50);
            this._AppointmentDialog_Toolbars_Dock_Area_Left.Name = "_AppointmentDialog_Toolbars_Dock_Area_Left";
            this._AppointmentDialog_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 60);
            this._AppointmentDialog_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbmMain;
            // 
            // tbmMain
            // 
            this.tbmMain.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.True;
            this.tbmMain.DesignerFlags = 1;
            this.tbmMain.DockWithinContainer = this;
            this.tbmMain.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.tbmMain.ShowFullMenusDelay = 500;
            this.tbmMain.ShowQuickCustomizeButton = false;
            this.tbmMain.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.IsMainMenuBar = true;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool4});
            ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar2.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.Edges;
            ultraToolbar2.Text = "MainMenu";
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 1;
            buttonTool7.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.True;
            buttonTool10.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.True;
            buttonTool17.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.True;
            buttonTool15.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool10,
            buttonTool17,
            buttonTool15});
            ultraToolbar1.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.Tooltip;
            ultraToolbar1.Text = "toolbarMain";
            this.tbmMain.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2,
            ultraToolbar1});
            this.tbmMain.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.tbmMain.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.tbmMain.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.tbmMain.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.tbmMain.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.tbmMain.ToolbarSettings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.Edges;
            popupMenuTool2.SharedPropsInternal.Caption = "&File";
            buttonTool13.InstanceProps.IsFirstInGroup = true;
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool4,
            buttonTool13});
            buttonTool2.SharedPropsInternal.Caption = "&Save";
            buttonTool2.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            buttonTool5.SharedPropsInternal.Caption = "&Delete";
            buttonTool5.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
            buttonTool14.SharedPropsInternal.Caption = "&Close";
            buttonTool14.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.AltF4;
            popupMenuTool3.SharedPropsInternal.Caption = "&Edit";
            buttonTool9.InstanceProps.IsFirstInGroup = true;
            buttonTool16.InstanceProps.IsFirstInGroup = true;
            popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8,
            buttonTool9,
            buttonTool11,
            buttonTool12,
            buttonTool16});
            buttonTool6.SharedPropsInternal.Caption = "&Undo";
            buttonTool6.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
            buttonTool18.SharedPropsInternal.Caption = "Cu&t";
            buttonTool18.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            buttonTool19.SharedPropsInternal.Caption = "&Copy";
            buttonTool19.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            buttonTool20.SharedPropsInternal.Caption = "&Paste";
            buttonTool20.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            buttonTool21.SharedPropsInternal.Caption = "Select &All";
            buttonTool21.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
            appearance11.BackColor = System.Drawing.Color.Transparent;
            appearance11.Image = resources.GetObject("appearance11.Image");
            ultraButtonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            ultraButtonTool5.SharedPropsInternal.Caption = "Save and Close";
            ultraButtonTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance12.Image = resources.GetObject("appearance12.Image");
            ultraButtonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            ultraButtonTool10.SharedPropsInternal.Caption = "Delete";
            ultraButtonTool10.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance13.Image = resources.GetObject("appearance13.Image");
            ultraButtonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            ultraButtonTool6.SharedPropsInternal.Caption = "Recurrence";
            ultraButtonTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance14.Image = resources.GetObject("appearance14.Image");
            ultraButtonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            ultraButtonTool9.SharedPropsInternal.Caption = "Refresh";
            ultraButtonTool9.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.tbmMain.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool2,
            buttonTool2,
            buttonTool5,
            buttonTool14,
            popupMenuTool3,
            buttonTool6,
            buttonTool18,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            ultraButtonTool5,
            ultraButtonTool10,
            ultraButtonTool6,
            ultraButtonTool9});
            this.tbmMain.Visible = false;
            this.tbmMain.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.tbmMain_BeforeToolDropdown);
            this.tbmMain.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbmMain_ToolClick);
            // 
            // _AppointmentDialog_Toolbars_Dock_Area_Right
            // 
            this._AppointmentDialog_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AppointmentDialog_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._AppointmentDialog_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._AppointmentDialog_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AppointmentDialog_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(280, 50);
            this._AppointmentDialog_Toolbars_Dock_Area_Right.Name = "_AppointmentDialog_Toolbars_Dock_Area_Right";
            this._AppointmentDialog_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 60);
            this._AppointmentDialog_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbmMain;
            // 
            // _AppointmentDialog_Toolbars_Dock_Area_Top
            // 
            this._AppointmentDialog_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AppointmentDialog_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._AppointmentDialog_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._AppointmentDialog_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AppointmentDialog_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._AppointmentDialog_Toolbars_Dock_Area_Top.Name = "_AppointmentDialog_Toolbars_Dock_Area_Top";
            this._AppointmentDialog_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(280, 50);
            this._AppointmentDialog_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbmMain;
            // 
            // _AppointmentDialog_Toolbars_Dock_Area_Bottom
            // 
            this._AppointmentDialog_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AppointmentDialog_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._AppointmentDialog_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._AppointmentDialog_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AppointmentDialog_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 110);
            this._AppointmentDialog_Toolbars_Dock_Area_Bottom.Name = "_AppointmentDialog_Toolbars_Dock_Area_Bottom";
            this._AppointmentDialog_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(280, 0);
            this._AppointmentDialog_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbmMain;
            // 
            // inboxControlStyler1
            // 
            this.inboxControlStyler1.ApplyAppStyling = Infragistics.Win.AppStyling.Runtime.ApplyAppStyling.No;
            // 
            // ultraTouchProvider1
            // 
            this.ultraTouchProvider1.ContainingControl = this;
            this.ultraTouchProvider1.Enabled = false;
            // 
            // AppointmentDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AccessibleName = "UI.Scheduling.Controls.Reshedule.OpenForm";
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(280, 110);
            this.Controls.Add(this.AppointmentDialog_Fill_Panel);
            this.Controls.Add(this._AppointmentDialog_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._AppointmentDialog_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._AppointmentDialog_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._AppointmentDialog_Toolbars_Dock_Area_Top);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppointmentDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.inboxControlStyler1.SetStyleSettings(this, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.Text = "Appointment";
            this.TopMost = true;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.AppointmentDialog_Closing);
            this.Closed += new System.EventHandler(this.AppointmentDialog_Closed);
            this.Load += new System.EventHandler(this.AppointmentDialog_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtActionParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboActionCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActionEnabled)).EndInit();
            this.pnlWarning.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPastAppointment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBarColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReminder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReminderTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllDayEvent)).EndInit();
            this.pnlStandard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabDescAction)).EndInit();
            this.tabDescAction.ResumeLayout(false);
            this.pnlReminderInfo.ResumeLayout(false);
            this.pnlReminderInfo.PerformLayout();
            this.pnlRecurrenceDescription.ResumeLayout(false);
            this.pnlRecurrenceDescription.PerformLayout();
            this.pnlStartEndTime.ResumeLayout(false);
            this.pnlSubjectLocation.ResumeLayout(false);
            this.pnlSubjectLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocation)).EndInit();
            this.AppointmentDialog_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).EndInit();
            this.grpMain.ResumeLayout(false);
            this.grpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbmMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTouchProvider1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion // InitializeComponent
		#endregion // Windows Form Designer generated code

        // KeyDown event handlers for start and end time datetime controls.
        //
		#region PreviewKeyDown (dtpStartTime)

		private void dtpStartTime_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
			// Enter in the start picker commits the start combo text and then clicks OK, which
			// parses both times again and saves.
			if ( e.KeyData == Keys.Return || e.KeyData == Keys.Enter )
			{
				this.ParseStartTime( false );
				this.btnOK.PerformClick( );
			}
		}

		#endregion // PreviewKeyDown (dtpStartTime) 

		#region KeyDown (dtpEndTime)

		private void dtpEndTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// InitializeComponent also attaches this handler to dtpStartTime's KeyDown. Either
			// way, Enter parses the start combo text before clicking OK.
			if ( e.KeyData == Keys.Return || e.KeyData == Keys.Enter )
			{
				this.ParseStartTime( false );
				this.btnOK.PerformClick( );
			}
		}

		#endregion // KeyDown (dtpEndTime)

		#region CombineDateAndTime

		private DateTime CombineDateAndTime( DateTime date, DateTime time )
		{
			// Date from the first argument, time of day from the second. Seconds are kept, but
			// milliseconds are dropped and the Kind is Unspecified. For example, day D at 00:00
			// combined with 09:15:30.250 gives D at 09:15:30.
			return new DateTime( date.Year, date.Month, date.Day,
				time.Hour, time.Minute, time.Second );
		}

		#endregion // CombineDateAndTime 

		#region Instance Methods

		/// <summary>
		/// Initializes instances of controls displaying fields
		/// from the selected appointment record.
		/// </summary>
		private void InitializeLabels( )
		{
		}

		/// <summary>
		/// Initializes combo lists with distinct values from the appointment collection.
		/// </summary>
		private void InitializeCombos( )
		{
			// Clear items from previous initialization
			this.cboLocation.Items.Clear( );
			// Both lists are rebuilt from scratch on every load.
			this.cboActionCommand.Items.Clear( );

			// Walks every appointment of the calendar, not just those of this appointment's owner.
			foreach ( Appointment appt in owningCalendarInfo.Appointments )
			{
				// Fill in locations, preventing duplicate entries in the combo
				string location = appt.Location;
				// Empty locations, and locations that FindString already finds in the list, are
				// not added.
				if ( null != location && location.Length > 0 &&
					this.cboLocation.FindString( location ) < 0 )
				{
					this.cboLocation.Items.Add( location );
				}

				// Fill in action commands, preventing duplicate entries in the combo
				AppointmentAction action = appt.HasAction ? appt.Action : null;
				// Only appointments that have an action contribute a command, and empty commands
				// are skipped.
				string cmd = null != action ? action.Command : null;
				if ( null != cmd && cmd.Length > 0 &&
					this.cboActionCommand.FindString( cmd ) < 0 )
				{
					this.cboActionCommand.Items.Add( cmd );
				}
			}
		}

        /// <summary>
        /// Initializes the combos used for choosing meeting start and end times.
        /// </summary>
		private void InitializeTimeCombos( )
		{
			// Clear items from previous initialization
			this.cboStartTime.Items.Clear( );
			this.cboEndTime.Items.Clear( );

			// 48 is only the starting capacity. The entries come from
			// PopulateListWithAppointmentTimes for this calendar.
			ArrayList times = new ArrayList( 48 );
			UltraCalendarInfo.PopulateListWithAppointmentTimes( this.owningCalendarInfo, times );

			// Fill display times
			foreach ( object time in times )
			{
				// The same list feeds both combos, so start and end offer the same choices.
				this.cboStartTime.Items.Add( time );
				this.cboEndTime.Items.Add( time );
			}
		}

        private bool DoesDateIntersectWithLogicalDay( DateTime dateToTest )
        {
            // With no calendar every date counts as being inside a logical day, so SaveItem's
            // logical-day checks pass.
            if ( null == this.owningCalendarInfo )
                return true;

            return this.owningCalendarInfo.DoesDateIntersectWithAnyLogicalDay( dateToTest );
        }

		/// <summary>
		/// Initializes the drop down list for the reminder alert times.
		/// </summary>
		private void InitializeReminderCombo( )
		{
			this.cboReminderTime.Items.Clear( );
			// Fixed choices from 0 minutes to 2 days. SaveItem converts the chosen text back into
			// a SnoozeTimeItem.
			object[] alertTimes = new object[  ] { 
													 new SnoozeTimeItem( DisplayIntervalUnits.Minutes, 0 ),
													 new SnoozeTimeItem( DisplayIntervalUnits.Minutes, 5 ),
													 new SnoozeTimeItem( DisplayIntervalUnits.Minutes, 10 ),
													 new SnoozeTimeItem( DisplayIntervalUnits.Minutes, 15 ),
													 new SnoozeTimeItem( DisplayIntervalUnits.Minutes, 30 ), 
													 new SnoozeTimeItem( DisplayIntervalUnits.Hours, 1 ),
													 new SnoozeTimeItem( DisplayIntervalUnits.Hours, 2 ),
													 new SnoozeTimeItem( DisplayIntervalUnits.Hours, 3 ),
													 new SnoozeTimeItem( DisplayIntervalUnits.Hours, 4 ),
													 new SnoozeTimeItem( DisplayIntervalUnits.Hours, 5 ),
													 new SnoozeTimeItem( DisplayIntervalUnits.Hours, 6 ),
													 new SnoozeTimeItem( DisplayIntervalUnits.Hours, 7 ),
													 new SnoozeTimeItem( DisplayIntervalUnits.Hours, 8 ),
													 new SnoozeTimeItem( DisplayIntervalUnits.Hours, 9 ),
													 new SnoozeTimeItem( DisplayIntervalUnits.Hours, 10 ),
													 new SnoozeTimeItem( DisplayIntervalUnits.Hours, 11 ),
													 new SnoozeTimeItem( DisplayIntervalUnits.Hours, 12 ),
													 new SnoozeTimeItem( DisplayIntervalUnits.Days, 1 ),
													 new SnoozeTimeItem( DisplayIntervalUnits.Days, 2 )
												 };

			foreach ( object time in alertTimes )
			{
				this.cboReminderTime.Items.Add( time );
			}
		}
		
		#endregion

		#region Event Handling

		/// <summary>
		/// Uses to handle the sub object event handling.
		/// </summary>
		private Infragistics.Shared.SubObjectDisposedEventHandler SubObjectDisposedEventHandler
		{
			get
			{
				// Same lazy pattern as SubObjectPropChangeHandler: one delegate for both
				// subscribing and unsubscribing.
				if ( null == subObjectDisposedEventHandler )
				{
					subObjectDisposedEventHandler = new Infragistics.Shared.SubObjectDisposedEventHandler( OnSubObjectDisposedChanged );
				}

				return subObjectDisposedEventHandler;
			}
		}

		/// <summary>
		/// If the underlying appointment is deleted, close this dialog.
		/// </summary>
        /// <param name="notifier">A subobject that notifies its parent that its properties have changed</param>
		protected void OnSubObjectDisposedChanged( Infragistics.Shared.SubObjectBase notifier )
		{
			// Marks the deletion before closing, so the closing logic and the delayed conflict
			// check treat the appointment as gone.
			deleted = true;
			this.Close( );
		}

		/// <summary>
		/// Handles visibility and properties of controls localized in warning panel.
		/// </summary>
		/// <param name="warningType">Warning type to show.</param>
		private void Warn( WarningType warningType )
		{
			// -1 means no conflict count was given; only the two recurrence warnings need one.
			this.Warn( warningType, -1 );
		}

        /// <summary>
        /// Handles visibility and properties of controls localized in warning panel.
        /// </summary>
        /// <param name="warningType">Warning type to show.</param>
        /// <param name="conflicts">Number of recurrence conflicts, if required</param>
		private void Warn( WarningType warningType, int conflicts )
		{
			// Do not update if no changes to state
			if ( warningType == currentWarningState )
				return;

			// Each case only sets the label text. None leaves the old text in place, but the panel
			// is then hidden.
			switch( warningType )
			{
				case WarningType.AppoinmentConflict:
				{
					this.lblWarning.Text = SR.GetString( "AppointmentDialogWarningConflict" );
					break;
				}
				case WarningType.PastAppointment:
				{
					this.lblWarning.Text = SR.GetString( "AppointmentDialogWarningPastAppointment" );
					break;
				}
				case WarningType.AdjacentAppointment:
				{
					this.lblWarning.Text = SR.GetString( "AppointmentDialogWarningAdjacentAppointment" );
					break;
				}
				case WarningType.AllOccurrencesInPast:
				{
					this.lblWarning.Text = SR.GetString( "AppointmentDialogWarningAllOccurrencesInPast" );
					break;
				}
				case WarningType.RecurrenceConflict:
				case WarningType.AdjacentRecurrence:
				{
					// Without a count the label text is left unchanged, but the state and the
					// panel are still updated below.
					if ( -1 == conflicts )
					{
						Debug.Assert( false, "Invalid number of recurrence conflicts specified in AppointmentDialog.Warn." );
						break;
					}

					string warningText = string.Empty;
					// The prefix selects the resource family. For example, AdjacentRecurrence with
					// 3 conflicts reads AppointmentDialogWarningAdjacentRecurrence_Multiple
					// formatted with 3, and RecurrenceConflict with 1 reads
					// AppointmentDialogWarningConflictingRecurrence_Single.
					string warningPrefix = WarningType.AdjacentRecurrence == warningType ? "Adjacent" : "Conflicting";

					// A count of 0 selects the _Unknown text, 1 the _Single text, and anything
					// higher the _Multiple text with the count as format argument.
					if ( 0 == conflicts )
						warningText = SR.GetString( string.Format( "AppointmentDialogWarning{0}Recurrence_Unknown", warningPrefix ) );
					else if ( 1 == conflicts )
						warningText = SR.GetString( string.Format( "AppointmentDialogWarning{0}Recurrence_Single", warningPrefix ) );
					else
						warningText = SR.GetString( string.Format( "AppointmentDialogWarning{0}Recurrence_Multiple", warningPrefix ), conflicts );

					// An empty resource string leaves the previous label text.
					if ( ! string.IsNullOrEmpty( warningText ) )
						this.lblWarning.Text = warningText;

					break;
				}
				case WarningType.None:
					break;
			}

			// The state is stored before repositioning, because ShowAndRepositionWarning reads it.
			currentWarningState = warningType;
			this.ShowAndRepositionWarning( );
		}

        /// <summary>
        /// Controls the warning panel visibility and
        /// also adjusts the position of the standard pnl
        /// </summary>
		private void ShowAndRepositionWarning( )
		{
			// None hides the strip and pulls pnlStandard up to the strip's position. Any other
			// state shows the strip and pushes pnlStandard below it.
			if ( currentWarningState == WarningType.None )
			{
				// If no warnings, hide panel
				this.SuspendLayout();

				this.pnlWarning.Visible = false;

				// Move standard panel up to take its place
				this.pnlStandard.Location = this.pnlWarning.Location;
				// pnlStandard then reaches from its new top to panelBuffer above the client
				// bottom. For example, a client height of 406 and a top of 0 give 406 - (4 + 0) =
				// 402.
				this.pnlStandard.Height = this.ClientSize.Height - ( panelBuffer + this.pnlStandard.Location.Y );
				
				this.ResumeLayout();
			}
			else
			{
				// If hidden and needed, reveal and move standard panel down
				if ( this.pnlWarning.Visible )
					return;

				// Reaching this point means the strip was hidden, so the panel below must be moved
				// down. A switch between two warning types only changes the text and returns
				// above.
				this.SuspendLayout();

				this.pnlWarning.Visible = true;
				// For example, a 20-pixel strip at Y 0 puts pnlStandard at 24, and a client height
				// of 406 gives it a height of 406 - (4 + 24) = 378.
				this.pnlStandard.Top = this.pnlWarning.Location.Y + this.pnlWarning.Height + panelBuffer;
				this.pnlStandard.Height = this.ClientSize.Height - ( panelBuffer + this.pnlStandard.Location.Y ); 
				this.ResumeLayout();
			}
		}

		/// <summary>
		/// Handles relationships between appointments.
		/// </summary>
		private void CheckForConflicts()
		{
			// A pending recurrence from the recurrence dialog takes precedence over the one
			// already on the appointment or its root.
			AppointmentRecurrence recurrence = this.appointmentRecurrence != null ? this.appointmentRecurrence : this.ExistingRecurrence;

			if ( recurrence != null )
			{
				// Check for range-wide fault
				if ( recurrence.EndOfRecurrence < DateTime.Now )
					this.Warn( WarningType.AllOccurrencesInPast );
				else
				{
					// Reset and check for conflicts and adjacency
					this.currentWarningState = WarningType.Uninitialized;
					// The state was reset just above so Warn redraws even when the type matches
					// the previous one, which refreshes the text when only the conflict count
					// changed.
					int conflicts = 0;
					WarningType status = recurrence.GetConflictStatus( this.appointment, out conflicts );

					this.Warn( status, conflicts );
				}
			}
			else
			{
				// End time has to occur after Now
				DateTime endtime = this.EndTimeValue;

				// && binds tighter than ||. A timed appointment warns once its end is before now.
				// An all-day one warns only when its end is before ForceEarliestTimeOfDay applied
				// to now.
				if ( endtime < DateTime.Now && ! this.chkAllDayEvent.Checked || 
					endtime < UltraCalendarInfo.ForceEarliestTimeOfDay(DateTime.Now) )
					this.Warn( WarningType.PastAppointment );
				else
				{
					bool conflict = false;
					bool adjacent = false;

					// An all day event is not checked against the other appointments.
					//
					if ( ! this.chkAllDayEvent.Checked )
					{
						DateTime newStartTime = this.StartTimeValue;

						// Compares against every appointment in the calendar, skipping this one,
						// those not associated with the initial appointment's owner, and all-day
						// ones. The first overlap stops the loop, while adjacency only sets a flag
						// and the scan continues.
						foreach ( Appointment appt in owningCalendarInfo.Appointments )
						{
							if ( appt == this.appointment )
								continue;

							// If this is the dialog for an editing a variance,
							// this appointment will have no owner, but the initial will
							//
							if ( null != initialAppointment && ! initialAppointment.IsAssociatedWithOwner( appt.Owner ) )
							{
								continue;
							}

							// Skip appt if it's an all day event
							if ( appt.AllDayEvent )
								continue;

							// If the appointments are adjacent appointments...
							if ( UltraCalendarInfo.AreDateRangesAdjacent( appt.StartDateTime, appt.EndDateTime, 
								newStartTime, endtime ) )
							{
								// Adjacency is tested first, so a pair of ranges counted as
								// adjacent is never also counted as a conflict.
								adjacent = true;
							}
							else
							{
								// start time falls in the middle of in an existing event
								if ( ( newStartTime >= appt.StartDateTime &&
									newStartTime <= appt.EndDateTime ) ||

								// or end time falls in the middle of in an existing event
								( endtime >= appt.StartDateTime &&
									endtime <= appt.EndDateTime ) ||

									// or new appointment spans across another appointment
									( newStartTime < appt.StartDateTime &&
									endtime > appt.EndDateTime ) )
								{
									// Worked cases: with an existing 10:00-11:00, a new
									// 09:00-12:00 matches the third test by spanning it, and a new
									// 10:30-11:30 matches the first. The endpoint comparisons are
									// inclusive.
									conflict = true;
									break;
								}
							}
						}
					}

					// A conflict outranks adjacency. With neither, the warning is cleared through
					// None.
					if ( conflict )
						this.Warn( WarningType.AppoinmentConflict );
					else if ( adjacent )
						this.Warn( WarningType.AdjacentAppointment );
					else
						this.Warn( WarningType.None );
				} // end if incorrect date order
			} // end if no conflicting recurrence
		}

		/// <summary>
		/// Keep caption consistent with state of dialog.
		/// </summary>
		private void UpdateCaption( )
		{
			string caption = string.Empty;

			// The all-day captions are used only when the checkbox is checked and the calendar
			// allows all-day events.
			bool allDayEvent = this.chkAllDayEvent.Checked && this.owningCalendarInfo.AllowAllDayEvents;
			// A new, unsaved appointment is never shown as locked, because this.appointment is
			// null for it.
			bool locked = null != this.appointment && this.appointment.LockedResolved;
			
			// Eight resource keys cover untitled or titled, all-day or not, and locked or not. The
			// titled keys take the subject as their format argument.
			if ( null == this.txtSubject.Text || this.txtSubject.Text.Length == 0 )
			{
				if ( allDayEvent && locked )
					caption = SR.GetString( "AppointmentDialogTitleAllDayEventUntitledLocked" );
				else if ( allDayEvent )
					caption = SR.GetString( "AppointmentDialogTitleAllDayEventUntitled" );
				else if ( locked )
					caption = SR.GetString( "AppointmentDialogTitleAppointmentUntitledLocked" );
				else
					caption = SR.GetString( "AppointmentDialogTitleAppointmentUntitled" );
			}
			else
			{
				if ( allDayEvent && locked )
					caption = SR.GetString( "AppointmentDialogTitleAllDayEventLocked",
						this.txtSubject.Text );
				else if ( allDayEvent )
					caption = SR.GetString( "AppointmentDialogTitleAllDayEvent",
						this.txtSubject.Text );
				else if ( locked )
					caption = SR.GetString( "AppointmentDialogTitleAppointmentLocked",
						this.txtSubject.Text );
				else
					caption = SR.GetString( "AppointmentDialogTitleAppointment",
						this.txtSubject.Text );
			}

			this.Text = caption;
		}

		// Track changes to appointment contents for save/cancel prompt.
		private void ControlTextChanged(object sender, System.EventArgs e)
		{
			// Every text change marks the dialog dirty, including changes made by code.
			// InitializeFromAppointment clears the flag after it has loaded the controls.
			contentsChanged = true;

			// Changes from any date or time control also set appointmentTimeChanged, which
			// SaveItem uses for the logical-day handling.
			if ( sender == this.dtpStartTime || sender == this.dtpEndTime ||
				sender == this.calStartTime || sender == this.calEndTime ||
				sender == this.cboStartTime || sender == this.cboEndTime )
				this.appointmentTimeChanged = true;
		}

		#region Save

		/// <summary>
		/// Saves and asks SaveItem to close the dialog afterwards.
		/// </summary>
		internal void Save( )
		{
			this.SaveItem( true );
		}

		#endregion // Save

		#region SaveItem

		/// <summary>
		/// Returns false when nothing was saved, either because validation stopped it or because
		/// nothing had changed. Returns true once the validation event has run and its outcome was
		/// handled, whether or not it allowed the save.
		/// </summary>
		private bool SaveItem( bool closeAfterSave )
		{
			// With the calendar gone there is nothing to save into.
			if ( null == owningCalendarInfo || owningCalendarInfo.IsDisposed )
				return false;

			// An existing appointment without changes needs no saving.
			//
			if ( null != this.appointment && null != this.appointment.CalendarInfo && ! contentsChanged )
			{
				// An unchanged existing appointment is only closed, when asked, and the method
				// reports false.
				if ( closeAfterSave )
					this.Close( );

				return false;
			}

			// Check for valid date range
			ParseStartTime( true );
			// Both combo texts are parsed first so the pickers hold the typed times before the
			// values are read. A failed parse shows a message and restores the previous text.
			ParseEndTime( true );

			DateTime newStartTime = StartTimeValue;
			DateTime newEndTime = EndTimeValue;

			// Equal start and end pass; only an end before the start is rejected.
			if ( newStartTime > newEndTime )
			{
				Win.UltraMessageBox.UltraMessageBoxManager.Show(this,
				SR.GetString( "AppointmentDialogEndTimeBeforeStartTimeError" ),
				SR.GetString( "AppointmentDialogMessageTitle" ),
				MessageBoxButtons.OK,
				MessageBoxIcon.Exclamation);

				return false;
			}

			// Reminder timespan management variables
			int reminderInterval = 15;
			// These defaults of 15 minutes are written to the reminder when the reminder is off,
			// because the combo is only read when the checkbox is checked.
			Infragistics.Win.UltraWinSchedule.DisplayIntervalUnits reminderUnits = Infragistics.Win.UltraWinSchedule.DisplayIntervalUnits.Minutes;

			// Verify alert time
			if ( this.chkReminder.Checked )
			{
				SnoozeTimeItem alert = default( SnoozeTimeItem );
				
				try
				{
					// The explicit conversion from the combo text throws InvalidCastException for
					// text it cannot read. That is reported to the user and the save stops.
					alert = (SnoozeTimeItem)this.cboReminderTime.Text;
				}
				catch(System.InvalidCastException)
				{
					Win.UltraMessageBox.UltraMessageBoxManager.Show(this,
						SR.GetString( "AppointmentDialogReminderTimeInvalid" ),
						SR.GetString("AppointmentDialogMessageTitle"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation);

					return false;
				}
				// The reminder interval and units come from the parsed item and overwrite the
				// defaults above.
				alert.GetDisplayIntervals( out reminderUnits, out reminderInterval );

				// Alert has to occur after Now
				if ( alert.GetReminderTimeFromDate( newStartTime ) < DateTime.Now )
				{
					// The reminder would already be due. For a recurrence the checkbox follows
					// whether the series has ended, without asking. For a single appointment the
					// user either cancels the save or continues with the reminder turned off.
					AppointmentRecurrence recurrence = this.appointmentRecurrence != null ? this.appointmentRecurrence : this.ExistingRecurrence;
					
					if ( recurrence != null )
					{
						if ( recurrence.EndOfRecurrence < DateTime.Now )
							this.chkReminder.Checked = false;
						else
							this.chkReminder.Checked = true;
					}
					else
					{
						DialogResult result = Win.UltraMessageBox.UltraMessageBoxManager.Show(this,
							SR.GetString( "AppointmentDialogReminderTimePastError", 
							this.txtSubject.Text ),
							SR.GetString("AppointmentDialogMessageTitle"),
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Exclamation);

						if ( result == DialogResult.No )
							return false;

						this.chkReminder.Checked = false;
					}
				}
			}

			// Get a reference to the current or new appointment
			Appointment appointment = null;
			// The edits go into a separate appointment: a new one, or a clone of the edited one
			// with its calendar info cleared. The edited appointment stays untouched if validation
			// rejects the save.
			AppointmentRecurrence appointmentReccurrence = null;
			if ( this.appointment == null )
			{ 
				// A new appointment takes the owner of initialAppointment, which is the
				// appointment passed to the constructor.
				appointment = new Appointment( this.owningCalendarInfo,
					newStartTime, newEndTime,
					this.txtSubject.Text );

                // The new appointment gets the owner of the appointment that brought up this dialog.
                //
				if ( null != this.initialAppointment )
					appointment.Owner = this.initialAppointment.Owner;
			}
			else
			{
				// The clone takes the new dates and subject; the remaining fields are assigned
				// below for both branches.
				appointment = this.appointment.InternalClone( );
				appointment.InitCalendarInfo( null );
				appointment.StartDateTime = newStartTime;
				appointment.EndDateTime = newEndTime;
				appointment.Subject = this.txtSubject.Text;
			}

			// Assign standard properties
			appointment.Location = this.cboLocation.Text;
			appointment.AllDayEvent = this.chkAllDayEvent.Checked;
			appointment.Description = this.txtDescription.Text;

			// A non-null Tag on the swatch marks a reset, which clears the bar color instead of
			// storing the default color.
			if ( this.barColorChanged )
			{
				if ( null != this.picBarColor.Tag )
					appointment.ResetBarColor( );
				else
					appointment.BarColor = this.picBarColor.BackColor;
			}

			// Assign reminder properties
			appointment.Reminder.DisplayInterval = reminderInterval;
			// The reminder interval, units and enabled state come from the checks above, or from
			// the 15-minute defaults when the reminder is off.
			appointment.Reminder.DisplayIntervalUnits = reminderUnits;
			appointment.Reminder.Enabled = this.chkReminder.Checked;

			// Assign action properties
			appointment.Action.Command = this.cboActionCommand.Text;
			appointment.Action.Parameters = this.txtActionParameters.Text;
			appointment.Action.Enabled = this.chkActionEnabled.Checked;

			// A pending recurrence is copied onto the working appointment only for a new
			// appointment. For an existing one it is applied after the values are copied back,
			// further down.
			if ( this.appointment == null && this.appointmentRecurrence != null )
			{
				appointmentReccurrence = new AppointmentRecurrence();
				appointmentReccurrence.InitializeFrom( this.appointmentRecurrence, false );
				appointment.Recurrence = appointmentReccurrence;
			}

            // Send away notice of validation before we allow for any form to be editted
            //
            ValidateAppointmentEventArgs args = new ValidateAppointmentEventArgs(appointment, this.appointment, closeAfterSave);

            // Use the logical day offset to convert date and times in the general day view into
            // the logical day.
            // 
            if ( this.owningCalendarInfo.IsLogicalDayDifferent && appointment.AllDayEvent )
            {
                // The logical-day move applies to all-day items that are new, that are not in a
                // calendar, or whose times were edited.
                if ( null == this.appointment || null == this.appointment.CalendarInfo || this.appointmentTimeChanged )
                    appointment.MoveIntoToLogicalDay( this.owningCalendarInfo );
            }

            // Ensure that the entire appointment is viewable in the logical day.
            // 
            bool startOK = this.DoesDateIntersectWithLogicalDay( appointment.StartDateTime );
            // Both ends must fall inside some logical day; which check failed picks the message
            // below.
            bool endOK = this.DoesDateIntersectWithLogicalDay( appointment.EndDateTime );

            // The logical day validation doesn't apply to an existing appointment whose times
            // have not been changed.
            //
            if ( ! this.appointmentTimeChanged && null != this.appointment && null != this.appointment.CalendarInfo )
            {
                // An existing appointment whose times were not edited skips the logical-day check.
                startOK = true;
                endOK = true;
            }

            if ( ! startOK || ! endOK )
            {
                // A failed check keeps the dialog open and blocks the save unless a
                // ValidateAppointment handler changes these flags.
                args.CloseDialog = false;
                args.SaveChanges = false;
            }

			// Start outside only gives the LogicalDayOffset message, end outside only gives
			// LogicalDayDuration, both outside give InvalidTime, and otherwise no message is set.
			if ( !startOK && !endOK )
				args.Message = SR.GetString( "AppointmentDialog_ValidateAppointment_Message_InvalidTime" );
			else if ( !startOK )
				args.Message = SR.GetString( "AppointmentDialog_ValidateAppointment_Message_LogicalDayOffset" );
			else if ( !endOK )
				args.Message = SR.GetString( "AppointmentDialog_ValidateAppointment_Message_LogicalDayDuration" );
			else
				args.Message = string.Empty;

            // Handlers can change SaveChanges, CloseDialog and Message after the dialog's own
            // checks have set them.
            owningCalendarInfo.FireValidateAppointment( args );

            // If a message was returned, it is presumable to inform the user of some error in the input
            //
            if ( null != args.Message && args.Message.Length > 0 )
            {
                // Any message left after the event is shown to the user, whether it came from this
                // method or from a handler.
                string caption = SR.GetString( "AppointmentDialog_ValidateAppointment_Title" );
                Win.UltraMessageBox.UltraMessageBoxManager.Show( args.Message, caption, MessageBoxButtons.OK );
            }

            // A refused save with a close request closes without keeping the edits.
            // contentsChanged is cleared first so the close is treated as having nothing to save.
            if ( !args.SaveChanges && args.CloseDialog )
            {
                // Set this to false, so a "no change" close works.
                //
                contentsChanged = false;
                this.Close();
                return true;
            }

            // If the save flag is set, manage the ownership between new and existing appointment
            //
			if ( args.SaveChanges && null != this.appointment )
			{
				// Remove event listeners to avoid order of events, which discontinues the form
				this.appointment.SubObjectDisposed -= SubObjectDisposedEventHandler;
				this.appointment.SubObjectPropChanged -= subObjectPropChangeHandler;

                // A recurring root's dates go through SetDateProperties. A plain appointment gets
                // StartDateTime and EndDateTime set one after the other.
                if ( this.appointment.IsRecurringAppointmentRoot )
                    this.appointment.SetDateProperties( appointment.StartDateTime, appointment.EndDateTime, 
                        false );
                else
                {
                    this.appointment.StartDateTime = appointment.StartDateTime;
                    this.appointment.EndDateTime = appointment.EndDateTime;
                }
				this.appointment.Subject = appointment.Subject;
				this.appointment.Location = appointment.Location;
				this.appointment.AllDayEvent = appointment.AllDayEvent;
				this.appointment.Description = appointment.Description;

				// The bar color is copied only when it was touched: a working copy that serializes
				// a color passes it on, otherwise the color is reset.
				if ( this.barColorChanged )
				{
					if ( appointment.ShouldSerializeBarColor( ) )
						this.appointment.BarColor = appointment.BarColor;
					else
						this.appointment.ResetBarColor( );
				}

				this.appointment.Reminder.DisplayInterval = appointment.Reminder.DisplayInterval;
                this.appointment.Reminder.DisplayIntervalUnits = appointment.Reminder.DisplayIntervalUnits;
                this.appointment.Reminder.Enabled = appointment.Reminder.Enabled;
				this.appointment.Action.Command = appointment.Action.Command;
				this.appointment.Action.Parameters = appointment.Action.Parameters;
				this.appointment.Action.Enabled = appointment.Action.Enabled;

				// Reset event linkages
				this.appointment.SubObjectDisposed += SubObjectDisposedEventHandler;
				// Handlers are reattached only after every value has been copied, so this dialog's
				// own writes raise no reload prompt.
				this.appointment.SubObjectPropChanged += subObjectPropChangeHandler;

				// Set the new "current" value
				contentsChanged = false;
			}
			else if ( args.SaveChanges )
			{
                // We need to add an appointment in this instance
                //
				owningCalendarInfo.Appointments.Add( appointment );

				// The current appointment being represent in the form is now this new appointment
				//
				this.appointment = appointment;
				// The appointment now points back to this dialog and has its calendar info set.
				// AppointmentDialog_Closing clears the back reference.
				this.appointment.apptDialog = this;
				this.appointment.InitCalendarInfo( owningCalendarInfo );

				// existing appointment was recurring
				if ( null != appointmentReccurrence )
				{
					appointmentReccurrence = new AppointmentRecurrence();
					appointmentReccurrence.InitializeFrom( this.appointmentRecurrence, false );
					appointment.Recurrence = appointmentReccurrence;
				}

				// From now on the dialog edits this added appointment, so later saves take the
				// existing-appointment path.
				appointment.SubObjectDisposed += this.SubObjectDisposedEventHandler;
				appointment.SubObjectPropChanged += this.SubObjectPropChangeHandler;

				contentsChanged = false;
			}

            // A removed recurrence is taken off the root, whether the dialog shows the root or an
            // occurrence.
            if ( args.SaveChanges && this.recurrenceDialogResult == RecurrenceDialogResult.RemoveRecurrence )
            {
                if ( this.appointment.IsRecurringAppointmentRoot )
                    this.appointment.Recurrence = null;
                else if ( null != this.appointment.RecurringAppointmentRoot )
                    this.appointment.RecurringAppointmentRoot.Recurrence = null;
            }
            else if ( args.SaveChanges && this.recurrenceDialogResult == RecurrenceDialogResult.Ok )
			{
				AppointmentRecurrence recurrence = this.ExistingRecurrence;

				// Update appointment with new recurrence info
				if ( null != recurrence )
				{
				    // A changed pattern drops all variances before the new settings are copied in;
				    // an unchanged pattern keeps them.
				    if ( ! recurrence.IsSameAs( appointmentRecurrence ) )
				    {
				        if ( recurrence.Variances.Count > 0 )
				            recurrence.Variances.Clear();
				    }

					recurrence.InitializeFromHelper( appointmentRecurrence, false, false );

					// Trigger updates for all appointments
					if ( this.appointment.IsRecurringAppointmentRoot )
						this.appointment.NotifyRecurrenceChange( );
					else
						if ( null != this.appointment.RecurringAppointmentRoot )
							this.appointment.RecurringAppointmentRoot.NotifyRecurrenceChange( );
				}
				else
				{
					// Without an existing recurrence, a new one is built from the pending
					// recurrence and attached to the edited appointment.
					AppointmentRecurrence newRecurrence = new AppointmentRecurrence();
					newRecurrence.InitializeFromHelper( appointmentRecurrence, false, false );

					this.appointment.Recurrence = newRecurrence;
				}
            } 
			
			// Closing happens only after all values and recurrence changes have been applied.
			if ( args.CloseDialog )
			{
                // Close the appointment dialog, but we've already dealt with the contents of the appointment
                //
				this.Close();
				return true;
			}

			// User wants to keep the appointment dialog open, possibly to insert new appointments
			if ( !args.SaveChanges && null == this.appointment )
			{
                // Copy contents of prototype to this dialog for easier entry
                //
				this.appointment = args.Appointment;
				// The working copy's values are loaded into the controls, and this.appointment is
				// reset to null, so the next save still creates a new appointment.
				this.InitializeFromAppointment( );
				this.appointment = null;
			}
			else
			{
                // The appointment is being updated, redisplay
                //
				this.InitializeFromAppointment( );
			}

			// The dialog stays open here, showing either the refreshed appointment or the
			// prototype's values.
			return true;
		}

		#endregion // SaveItem

		#region DelayedCheckForConflicts

		private void DelayedCheckForConflicts( )
		{
			// Runs later on the UI thread through BeginInvoke. By then the form may be closing or
			// the appointment may be gone, and both cases return without checking.
			if ( ( this.IsDisposed || this.Disposing ) || this.deleted )
				return;

			if ( null != this.appointment && this.appointment.Disposed )
				return;

			this.CheckForConflicts( );
		}

		#endregion // DelayedCheckForConflicts
		
		#region OnSubObjectPropChanged

		/// <summary>
		/// Makes sure gui is updated to represent the current
		/// state of the selected appointment
		/// </summary>
        /// <param name="propChangeInfo">PropChangeInfo object of all the properties that changed</param>
		protected virtual void OnSubObjectPropChanged( Infragistics.Shared.PropChangeInfo propChangeInfo )
		{
			if ( this.IsDisposed )
				return;

			// Collection notifications come from any appointment in the calendar. Notifications
			// from the edited appointment itself take the else branch.
			if ( propChangeInfo.Source is Infragistics.Win.UltraWinSchedule.AppointmentsCollection )
			{
				// Check the conflicts right away only if there is no trigger. This indicates that
				// the appointments have been added / removed.
				if ( null == propChangeInfo.Trigger )
					CheckForConflicts( );
				else
				{
					// Don't queue another check while one is pending.
					if ( ! ( this.asyncCheckForConflicts == null || this.asyncCheckForConflicts.IsCompleted ) )
						return;

					// A form that is disposed or disposing must not post work to itself.
					if ( this.IsDisposed || this.Disposing )
						return;

					// Only start and end date changes in the collection queue a check. It is
					// posted with BeginInvoke, and the pending result blocks further posts until
					// it has run.
					PropChangeInfo trigger = propChangeInfo.FindTrigger( null );
					if ( trigger.PropId is PropertyIds )
					{
						switch ( (PropertyIds)trigger.PropId )
						{
							case PropertyIds.StartDateTime:
							case PropertyIds.EndDateTime:
							case PropertyIds.StartDate:	
                                this.asyncCheckForConflicts = this.BeginInvoke( new MethodInvoker( this.DelayedCheckForConflicts ) );
								break;
						}
					}
				}
			}
			else
			{
				// Other notifications come from the edited appointment, and its PropId is cast
				// straight to PropertyIds.
				PropertyIds propId = (Infragistics.Win.UltraWinSchedule.PropertyIds)propChangeInfo.PropId;

				if ( PropertyIds.Visible == propId )
					return;

				// Locking changes only the enabled state of the controls; nothing is reloaded.
				if ( PropertyIds.Locked == propId )
				{
					SetControlsEnabledState( ! this.appointment.LockedResolved );
					return;
				}

				// Reminder changes caused by snoozing return without any reload.
				if ( PropertyIds.Reminder == propId && null != propChangeInfo.Trigger )
				{
					// Snooze changes of the reminder are ignored; the enabled state is synchronized.
					switch ( (PropertyIds)propChangeInfo.Trigger.PropId )
					{
						case PropertyIds.SnoozeInterval:
						case PropertyIds.SnoozeIntervalUnits:
						case PropertyIds.Snoozed:
						case PropertyIds.SnoozeTime:
							return;

						// Only the reminder's enabled flag is mirrored into the checkbox. Other
						// reminder triggers fall through to the reload logic below.
						case PropertyIds.Enabled:
							this.chkReminder.Checked = this.appointment.Reminder.Enabled;
							return;
					}
				}

				// For any other appointment property change while the dialog is open...
				//
				if ( this.Focused )
				{
					//.. notify the user of a conflict in the change, however...
					if ( !isDeleting )
					{
						// With the form focused, the user chooses: Yes reloads and No keeps the
						// edits and enables Refresh. No prompt appears while a delete is running.
						// Without focus the appointment is reloaded at once.
						DialogResult result = Win.UltraMessageBox.UltraMessageBoxManager.Show(this,
							SR.GetString( "AppointmentDialogContentsHaveChanged" ),
							SR.GetString("AppointmentDialogMessageTitle"),
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Question);

						// ... either refresh the data...
						if ( result == DialogResult.Yes )
						{
							this.InitializeFromAppointment( );
						}
						else
						{
							// ... or allow refresh
							this.tbmMain.Tools[ AppointmentDialog.TOOL_KEY_REFRESH ].SharedProps.Enabled = true;
						}
					}
				}
					// .. or reload the data
				else
					this.InitializeFromAppointment( );
			} // end if CalendarInfoCollection
		}

		#endregion // OnSubObjectPropChanged
		
		#region InitializeFromAppointment

		/// <summary>
		/// Loads appointment data into the controls on the form.
		/// </summary>
		private void InitializeFromAppointment( )
		{
			// Without an appointment the controls keep their current contents.
			if ( null == appointment )
				return;

			// Calculate appointment duration, but run before any event assignment
			// to avoid unnecessary recalculation.
			appointmentDuration = appointment.EndDateTime.Subtract( appointment.StartDateTime );	

			// Both pickers and, when present, both calendar combos receive the full start and end
			// values.
			dtpStartTime.Value = appointment.StartDateTime;
			dtpEndTime.Value = appointment.EndDateTime;

			if ( null != this.calStartTime )
				this.calStartTime.Value = appointment.StartDateTime;

			if ( null != this.calEndTime )
				this.calEndTime.Value = appointment.EndDateTime;

			// The duration goes into the minutes box with its ValueChanged handler detached, so
			// loading does not move the end time. For example, 90 minutes shows 90, 3 minutes
			// shows the minimum 5, and 1500 minutes shows the maximum 1439.
			TimeSpan duration = appointment.EndDateTime.Subtract( appointment.StartDateTime );
			this.numericUpDown1.ValueChanged -= new System.EventHandler(this.numericUpDown1_ValueChanged);
			if( (decimal)duration.TotalMinutes <= numericUpDown1.Minimum  )
			{
				numericUpDown1.Value = numericUpDown1.Minimum;
			}
			else if( (decimal)duration.TotalMinutes >= numericUpDown1.Maximum )
			{
				numericUpDown1.Value = numericUpDown1.Maximum;
			}
			else
			{
				this.numericUpDown1.Value = (decimal)duration.TotalMinutes;
			}
			this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
			// Any authorization level other than 0 for this right disables the duration box. The
			// box is never re-enabled here.
			if( 0 != (int)AuthorizationManager.GetAuthLevelCurrentUser("UI.Scheduling.AllowModifyDuration") )
			{
				this.numericUpDown1.Enabled = false;
			}

			#region Initializing values
			
			this.InitializeLabels();
			
			// Combos
			this.InitializeTimeCombos( );

			// This is needed *after* InitializeTimeCombos
			InitializeCombos( );

			// The reminder list is rebuilt before its text is set below.
			InitializeReminderCombo( );

			// Standard panel
			this.chkAllDayEvent.Checked = this.appointment.AllDayEvent;

			// Each assignment below raises change events that set contentsChanged; those flags are
			// cleared at the end of this method.
			this.chkReminder.Checked = this.appointment.Reminder.Enabled;
			this.txtSubject.Text = this.appointment.Subject;
			this.txtDescription.Text = this.appointment.Description;

			// The time combo texts use TimeFormatString, which has no seconds, and ParseStartTime
			// and ParseEndTime read them back.
			this.cboStartTime.Text = this.dtpStartTime.Value.ToString( TimeFormatString );
			this.cboEndTime.Text = this.dtpEndTime.Value.ToString( TimeFormatString );

			this.cboLocation.Text = this.appointment.Location;

			// The reminder text is produced by a SnoozeTimeItem, the same type as the list
			// entries, so SaveItem can convert it back.
			this.cboReminderTime.Text = ( new SnoozeTimeItem( this.appointment.Reminder.DisplayIntervalUnits, this.appointment.Reminder.DisplayInterval ) ).ToString( );

			this.picBarColor.BackColor = this.appointment.BarColor;
			#endregion

			#region Action Panel assignments

			// An appointment with an action fills the action editors. Otherwise they are emptied
			// and the action is unchecked.
			if (this.appointment.HasAction)
			{
                // If the appointment being loaded into the form has an action, load it instead of leaving
                // default controls in place.
                //
				this.cboActionCommand.Text = this.appointment.Action.Command;
				this.txtActionParameters.Text = this.appointment.Action.Parameters;
				this.chkActionEnabled.Checked = this.appointment.Action.Enabled;
			}
			else
			{
				// ... or leave it empty ...
				this.txtActionParameters.Text = string.Empty;
				this.cboActionCommand.Text = string.Empty;
				this.chkActionEnabled.Checked = false;
			}
			#endregion

			#region Calendar State management

			// Show current calendar's state
			this.UpdateCaption();

			// A locked appointment loads with the editing controls disabled.
			SetControlsEnabledState( ! this.appointment.LockedResolved );

			// Reset event state. Do not prompt user when dialog is already open.
			this.contentsChanged = false;
			// Both flags are cleared only after every assignment, because those assignments raised
			// ControlTextChanged and set them.
			this.appointmentTimeChanged = false;

            // Now that the start and end time combos have changed, update the conflict state.
            //
            CheckForConflicts( );

			#endregion
		}
		
		#endregion // InitializeFromAppointment
		
		#endregion
		#region GUI_Settings
		#region SetControlsEnabledState

		// Handle relevant child controls that are
		// capable of changing the locked state protection
		// of the underlying appointment..
		private void SetControlsEnabledState(bool enabled )
		{
			// Before disabling, focus moves to the tab control so no disabled editor keeps it.
			if ( ! enabled )
				this.ActiveControl = this.tabDescAction;

			this.txtActionParameters.Enabled = enabled;
			this.txtDescription.Enabled = enabled;
			this.txtSubject.Enabled = enabled;
			this.cboActionCommand.Enabled = enabled;
			this.cboEndTime.Enabled = enabled;
			this.cboLocation.Enabled = enabled;
			this.cboReminderTime.Enabled = enabled;
			this.cboStartTime.Enabled = enabled;
			this.btnLoadFileName.Enabled = enabled;
			this.btnShowColorDialog.Enabled = enabled;
			this.chkActionEnabled.Enabled = enabled;
			this.chkAllDayEvent.Enabled = enabled;
			this.chkReminder.Enabled = enabled;
			this.dtpEndTime.Enabled = enabled;
			this.dtpStartTime.Enabled = enabled;
			
			if ( null != this.calStartTime )
				this.calStartTime.Enabled = enabled;

			if ( null != this.calEndTime )
				this.calEndTime.Enabled = enabled;

			// The dependent editors are re-derived from their checkboxes after the blanket change,
			// so a checked but disabled box leaves them disabled.
			this.ActionEnabledChanged();
			this.AllDayEventEnabledChange();
			this.ReminderEnabledChange();

			this.tbmMain.Enabled = enabled;

			// Recurrence stays disabled whenever the calendar forbids recurring appointments;
			// every other tool follows enabled.
			foreach ( ToolBase tool in this.tbmMain.Tools )
			{
				// Permanently disable the Recurrence tool if recurring
				// appointments are not allowed.
				//
				if ( enabled && tool.Key == AppointmentDialog.TOOL_KEY_RECURRENCE &&
                    !this.owningCalendarInfo.AllowRecurringAppointments )
				{
					tool.SharedProps.Enabled = false;
				}
				else 
					tool.SharedProps.Enabled = enabled;
			}
		}
		#endregion
		
		#region InitializeFileOpenDialog

		/// <summary>
		/// Initializes the file dialog object from localized strings.
		/// </summary>
		private void InitializeFileOpenDialog( )
		{
			// Setting Filter throws ArgumentException for a malformed filter string. Any failure
			// here disables browsing instead of failing construction.
			try
			{
				this.openFileDialogAction.DefaultExt = SR.GetString( "AppointmentDialogActionFileDialogDefaultExt" );
				this.openFileDialogAction.Filter = SR.GetString( "AppointmentDialogActionFileDialogFilter" );
				this.openFileDialogAction.Title = SR.GetString( "AppointmentDialogActionFileDialogTitle" );
			}
			catch
			{
				// disable the control to load file names...
				this.canDisplayFileOpenDialog = false;
			}
		}

		#endregion
		
		#region DeleteAppointment

		/// <summary>
		/// Deletes the appointment being edited by the dialog.
		/// </summary>
		private void DeleteAppointment()
		{
			// If the underlying calendar doesn't exist anymore, there's no reason to try to delete.
			//
			if ( null == owningCalendarInfo || owningCalendarInfo.IsDisposed )
				return;

			// if there are changes, verify delete choice
			if ( contentsChanged )
			{
				// Unsaved edits are confirmed first, and No keeps the dialog open.
				DialogResult result = Win.UltraMessageBox.UltraMessageBoxManager.Show(SR.GetString( "AppointmentDialogBeforeDeleteChangedItem" ),
					SR.GetString("AppointmentDialogMessageTitle"),
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Exclamation);

				if ( result == DialogResult.No )
					return;
			}
			
			// For a new, never-saved appointment there is nothing to remove, and the dialog just
			// closes.
			bool closeOnDelete = true;
			
			if ( null != this.appointment )
			{
				try
				{
					this.isDeleting = true;

					// An appointment whose root has a recurrence goes through
					// DeleteRecurringAppointment, and its return value decides whether the dialog
					// closes.
					if ( null != this.appointment.RecurringAppointmentRoot &&
						null != this.appointment.RecurringAppointmentRoot.Recurrence )
					{
						closeOnDelete = owningCalendarInfo.DeleteRecurringAppointment( this.appointment );
					}
					else
					{
						// The root flag is read before removal. The after-deleted event fires only
						// for a former root that really left the collection.
						bool wasRecurringAppointmentRoot = this.appointment.IsRecurringAppointmentRoot;
						owningCalendarInfo.Appointments.Remove( appointment );

                        // Notify after deleting the recurring root appointment.
                        // 
						if ( wasRecurringAppointmentRoot && ! this.owningCalendarInfo.Appointments.Contains( this.appointment ) )
						{
							this.owningCalendarInfo.FireAfterRecurringAppointmentDeleted( new AfterRecurringAppointmentDeletedEventArgs( this.appointment, false, wasRecurringAppointmentRoot ) );
						}
					}
				}
				finally
				{
					// Cleared in finally so a failed delete does not leave the reload prompts
					// suppressed.
					this.isDeleting = false;
				}
			}
			
			if ( closeOnDelete )
			{
				deleted = true;
				this.Close();
			}
		}

        #endregion

        #region UI Element Management
        #region ActionEnabledChange
        
        private void ActionEnabledChanged()
        {
            // The checkbox must also be enabled, so a locked appointment keeps the action editors
            // disabled even when the box is checked.
            bool enabled = this.chkActionEnabled.Checked && this.chkActionEnabled.Enabled;
 
            this.txtActionParameters.Enabled = enabled;
            this.cboActionCommand.Enabled = enabled;
            this.btnLoadFileName.Enabled = enabled;
        }
		
		#endregion
		
		#region AllDayEventEnableChange
		private void AllDayEventEnabledChange()
		{
			// Hide the time combos for an all day event.
			//
            this.cboStartTime.Visible = ! this.chkAllDayEvent.Checked;
            this.cboEndTime.Visible = !this.chkAllDayEvent.Checked;

            this.UpdateCaption();
		}
		
		#endregion
		
		#region ReminderEnabledChange

		private void ReminderEnabledChange()
		{
            // Same rule as for the action editors: the reminder combo needs the checkbox both
            // checked and enabled.
            this.cboReminderTime.Enabled = this.chkReminder.Checked && this.chkReminder.Enabled;
		}

		#endregion
		
		#region SwapCalendarCombo
		private void SwapCalendarCombo( System.Windows.Forms.DateTimePicker picker )
		{
			// Null values are not allowed, so the combo's Value is normally a DateTime, which
			// StartTimeValue and EndTimeValue expect.
			UltraCalendarCombo combo = new UltraCalendarCombo();
			
			// Set properties to the swapped control
			combo.AllowNull = false;

			// The DateTimePicker control is actually taller than its text box.
			//
			combo.Size = new Size( picker.Size.Width, picker.Size.Height + 1 );

			// Location, visibility, enabled state, format and tab order are copied from the picker
			// so the combo takes its place.
			combo.Location = picker.Location;
			combo.Visible = picker.Visible;
			combo.Enabled = picker.Enabled;
			combo.Format = picker.CustomFormat;
			combo.TabIndex = picker.TabIndex;

            // Week numbers are shown when the shared GUI configuration asks for them.
            if (GUIConfiguration.getInstance().UseWeekNumbersInCalendars)
            {
                combo.WeekNumbersVisible = true;
            }

			// A SecurityException during the swap is swallowed. If it happens before the field is
			// assigned, the picker stays in use and the field stays null.
			try
			{
				// The picker leaves its parent but is still used: other methods keep reading and
				// writing it for the time of day.
				Control parent = ScheduleUtilities.GetParent( picker );
				parent.Controls.Remove( picker );
				parent.Controls.Add( combo );

				// The same handlers move from the picker to the combo, with AfterDropDown and
				// AfterCloseUp standing in for DropDown and CloseUp. Dispose later detaches them
				// from the combo.
				if ( picker == this.dtpStartTime )
				{
					calStartTime = combo;

					// Move events over to the combo box
					//
					this.calStartTime.AfterDropDown += new System.EventHandler(this.dtpStartTime_DropDown);
					this.calStartTime.TextChanged += new System.EventHandler(this.ControlTextChanged);
					this.calStartTime.AfterCloseUp += new System.EventHandler(this.dtpStartTime_CloseUp);
					this.calStartTime.Leave += new System.EventHandler(this.dtpStartTime_Leave);
					this.calStartTime.ValueChanged += new System.EventHandler(this.dtpStartTime_ValueChanged);

					picker.DropDown -= new System.EventHandler(this.dtpStartTime_DropDown);
					picker.TextChanged -= new System.EventHandler(this.ControlTextChanged);
					picker.CloseUp -= new System.EventHandler(this.dtpStartTime_CloseUp);
					picker.Leave -= new System.EventHandler(this.dtpStartTime_Leave);
					picker.ValueChanged -= new System.EventHandler(this.dtpStartTime_ValueChanged);
				}
				else if ( picker == this.dtpEndTime )
				{
					calEndTime = combo;

					// Move events over to the combo box
					//
					this.calEndTime.AfterDropDown += new System.EventHandler(this.dtpEndTime_DropDown);
					this.calEndTime.TextChanged += new System.EventHandler(this.ControlTextChanged);
					this.calEndTime.AfterCloseUp += new System.EventHandler(this.dtpEndTime_CloseUp);
					this.calEndTime.Leave += new System.EventHandler(this.dtpEndTime_Leave);
					this.calEndTime.ValueChanged += new System.EventHandler(this.dtpEndTime_ValueChanged);

					picker.DropDown -= new System.EventHandler(this.dtpEndTime_DropDown);
					picker.TextChanged -= new System.EventHandler(this.ControlTextChanged);
					picker.CloseUp -= new System.EventHandler(this.dtpEndTime_CloseUp);
					picker.Leave -= new System.EventHandler(this.dtpEndTime_Leave);
					picker.ValueChanged -= new System.EventHandler(this.dtpEndTime_ValueChanged);
				}
			}
			catch(System.Security.SecurityException){}
		}
		#endregion

		#region AdjustFormForTouch

		private void AdjustFormForTouch( )
		{
			// Layout is suspended while rows are moved and resized, then resumed with a layout
			// pass at the end.
			this.SuspendLayout( );

			bool touchEnabled = this.TouchEnabled;

			Size normalSize = new Size( 688, 406 );
			// The client area takes one of two fixed sizes depending on touch mode.
			this.ClientSize = touchEnabled ? new Size( 688, 510 ) : normalSize;

			this.tbmMain.TouchEnabled = touchEnabled ? DefaultableBoolean.True : DefaultableBoolean.False;

			// Rows are restacked below the control above them with an 8-pixel gap, because touch
			// mode changes control heights.
			int locationY = this.txtSubject.Location.Y + this.txtSubject.Height + 8;
			this.lblLocation.Location = new Point( this.lblLocation.Location.X, locationY );
			this.cboLocation.Location = new Point( this.cboLocation.Location.X, locationY );

			pnlSubjectLocation.AutoSize = true;

			// The start calendar combo's height sets the row height for the end row and for both
			// time combos.
			int h = this.calStartTime.Height;
			int dtY = this.calStartTime.Location.Y + h + 8;

			this.lblEndTime.Location = new Point( this.lblStartTime.Location.X, dtY );

			this.calEndTime.Location = new Point( this.calEndTime.Location.X, dtY );
			this.cboStartTime.Height = h;
			this.cboEndTime.Location = new Point( this.cboEndTime.Location.X, dtY );
			this.cboEndTime.Height = h;

			pnlStartEndTime.AutoSize = true;
            
			Size defaultSize = new Size( 40, 16 );
			// The swatch and color button are scaled by TouchUtilities. The button then gets 13
			// extra pixels of width and cmBarColor as its context menu.
			this.picBarColor.Size = Touch.TouchUtilities.AdjustForTouchMode( touchEnabled, defaultSize );
			this.btnShowColorDialog.Size = Touch.TouchUtilities.AdjustForTouchMode( touchEnabled, defaultSize );
			this.btnShowColorDialog.Width += 13;
			this.btnShowColorDialog.ContextMenu = this.cmBarColor;
			
			pnlReminderInfo.AutoSize = true;

			defaultSize = new Size( 24, 20 );
			this.btnLoadFileName.Size = Touch.TouchUtilities.AdjustForTouchMode( touchEnabled, defaultSize );

			// The parameters row is placed 8 pixels below the command combo, whatever height the
			// combo now has.
			int commandHeight = this.cboActionCommand.Height;			
			int loc1 = this.cboActionCommand.Location.Y + commandHeight + 8;
			this.lblActionParameters.Location = new Point( this.lblActionParameters.Location.X, loc1 );
			this.txtActionParameters.Location = new Point( this.txtActionParameters.Location.X, loc1 );

			this.ResumeLayout( true );
		}
		
		#endregion
		#endregion
		#endregion

		#region Events

		/// <summary>
		/// Toggling all-day marks the dialog dirty, re-runs the conflict check, which skips the
		/// overlap scan for all-day events, and shows or hides the time combos.
		/// </summary>
		private void chkAllDayEvent_CheckedChanged(object sender, System.EventArgs e)
		{
			this.contentsChanged = true;

            this.CheckForConflicts( );

		    this.AllDayEventEnabledChange();
        }

		/// <summary>
		/// Toggling the reminder marks the dialog dirty and enables or disables the reminder time
		/// combo.
		/// </summary>
		private void chkReminder_CheckedChanged(object sender, System.EventArgs e)
		{
			this.contentsChanged = true;
            this.ReminderEnabledChange();
		}

		/// <summary>
		/// A disabled reminder combo gets the Control and GrayText system colors; an enabled one
		/// gets Window and WindowText.
		/// </summary>
		private void cboReminderTime_EnabledChanged(object sender, System.EventArgs e)
		{
			this.cboReminderTime.BackColor = this.cboReminderTime.Enabled ? SystemColors.Window : SystemColors.Control;
			this.cboReminderTime.ForeColor = this.cboReminderTime.Enabled ? SystemColors.WindowText : SystemColors.GrayText;
		}

		/// <summary>
		/// The caption follows the subject only when the subject box loses focus, not on every
		/// keystroke.
		/// </summary>
		private void txtSubject_Leave(object sender, System.EventArgs e)
		{
			this.UpdateCaption();
		}

		private void dtpStartTime_ValueChanged(object sender, System.EventArgs e)
		{ 
			this.contentsChanged = true;
			
			// While a drop-down calendar is open, value changes from browsing are ignored, and
			// CloseUp applies the final value.
			if ( ! isDTPDropped )
			{
				UpdateStartTimeInfo();
			}		
		}

		private void dtpStartTime_Leave(object sender, System.EventArgs e)
		{
			UpdateStartTimeInfo();
		}

		private void dtpStartTime_DropDown(object sender, System.EventArgs e)
		{
			// Set by both the picker's DropDown and the combo's AfterDropDown; the matching
			// CloseUp handler clears it.
			isDTPDropped = true;
		}

		private void dtpStartTime_CloseUp(object sender, System.EventArgs e)
		{
			isDTPDropped = false;
			UpdateStartTimeInfo();
		}

		/// <summary>
		/// Moving the start keeps the duration, because end = start + appointmentDuration. For
		/// example, a one-hour appointment moved to start at 14:00 now ends at 15:00.
		/// </summary>
		private void UpdateStartTimeInfo()
		{
			DateTime start = this.StartTimeValue;

			// Set end time on beginning change
			DateTime end = start.Add( this.appointmentDuration );
			this.dtpEndTime.Value = end;

			if ( null != this.calEndTime )
				this.calEndTime.Value = end;
			
			// Don't update the End Time combo if it has focus because the mask gets messed up in the
			// combo
			//
			if ( ! this.cboEndTime.ContainsFocus )
				this.cboEndTime.Text = end.ToString( TimeFormatString );

			// Check for overlapping appointments
			CheckForConflicts( );
		}

		private void dtpEndTime_ValueChanged(object sender, EventArgs e)
		{
			this.contentsChanged = true;

			if ( !isDTPDropped )
			{
				UpdateEndTimeInfo();
			}
		}

		private void dtpEndTime_Leave(object sender, System.EventArgs e)
		{
			UpdateEndTimeInfo();
		}

		private void dtpEndTime_DropDown(object sender, System.EventArgs e)
		{
			isDTPDropped = true;
		}

		private void dtpEndTime_CloseUp( object sender, EventArgs e )
		{
			isDTPDropped = false;
			UpdateEndTimeInfo();
		}

		/// <summary>
		/// Changing the end recalculates the stored duration, which later start moves then
		/// preserve. An end before the start gives a negative duration here, and SaveItem rejects
		/// that on save.
		/// </summary>
		private void UpdateEndTimeInfo()
		{
			this.appointmentDuration = this.EndTimeValue.Subtract( this.StartTimeValue );
			this.CheckForConflicts( );
		}

		#endregion

		#region CboStartTime Methods

		/// <summary>
		/// Updates overall appointment legth
		/// to retain same duration after start date is changed.
		/// </summary>
		private void ParseStartTime( bool restoreTextOnError )
		{
			// Nothing is parsed until InitializeFromAppointment has filled the time combos.
			if ( this.cboStartTime.Items.Count < 1 )
				return;
			
			DateTime parsedTime;

			try
			{
				// DateTime.Parse uses the current culture, and only the time of day of the result
				// is used below.
				parsedTime = DateTime.Parse( this.cboStartTime.Text );
			}
			catch(System.Exception)
			{
				Win.UltraMessageBox.UltraMessageBoxManager.Show( SR.GetString( "AppointmentDialogInvalidTimeError" ),
					SR.GetString("AppointmentDialogMessageTitle"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);

				// The text is reset to the current start time only when the caller asks, as the
				// Leave handler and SaveItem do.
				if ( restoreTextOnError )
					this.cboStartTime.Text = this.StartTimeValue.ToString( TimeFormatString );

				return;
			}

			// Only change the text in the combo if it doesn't have focus otherwise we are messing up
			// with the start time text mask.
			//
			if ( ! this.cboStartTime.ContainsFocus )
				this.cboStartTime.Text = parsedTime.ToString( TimeFormatString );

            // Date from StartTimeValue, time from the parsed text; the calendar combo then copies
            // the picker's value.
            this.dtpStartTime.Value = this.CombineDateAndTime( this.StartTimeValue, parsedTime );
            
			if ( null != this.calStartTime )
                this.calStartTime.Value = this.dtpStartTime.Value;
            		
			// Carries the end along so the duration stays the same.
			UpdateStartTimeInfo();
		}

		private void cboStartTime_Leave(object sender, System.EventArgs e)
		{
			this.ParseStartTime( true );
		}
		
		private void cboStartTime_KeyDown( object sender, KeyEventArgs e )
		{
			// Enter commits the typed time and then clicks OK, which saves.
			if ( e.KeyData == Keys.Return || e.KeyData == Keys.Enter )
			{
				this.ParseStartTime( false );
				this.btnOK.PerformClick( );
			}
		}
		
		#endregion

		#region CboStartTime Methods
		private void cboStartTime_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
		}

		private void cboStartTime_SelectionChanged(object sender, System.EventArgs e)
		{
			// Choosing a list entry applies it at once, without restoring the text on error.
			this.ParseStartTime( false );
		}

		#endregion

		#region CboEndTime Methods

		/// <summary>
		/// Updates overall appointment legth
		/// to retain same duration after end date is changed.
		/// </summary>
		private void ParseEndTime( bool restoreTextOnError )
		{
            // Mirror of ParseStartTime for the end, with nothing to parse until the combo is
            // filled.
            if (this.cboEndTime.Items.Count < 1)
                return;

			DateTime parsedTime;
			try
			{
				parsedTime = DateTime.Parse( this.cboEndTime.Text );
			}
			catch(System.Exception)
			{
				Win.UltraMessageBox.UltraMessageBoxManager.Show( SR.GetString( "AppointmentDialogInvalidTimeError" ),
					SR.GetString("AppointmentDialogMessageTitle"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);

				if ( restoreTextOnError )
					this.cboEndTime.Text = this.EndTimeValue.ToString( TimeFormatString );		

				return;
			}
			
			// Don't update the End Time combo if it has focus because the mask gets messed up in the
			// combo
			//
			if ( ! this.cboEndTime.ContainsFocus )
				this.cboEndTime.Text = parsedTime.ToString( TimeFormatString );

            // Date from EndTimeValue, time from the parsed text; the calendar combo then copies
            // the picker.
            this.dtpEndTime.Value = this.CombineDateAndTime( this.EndTimeValue, parsedTime );

			if ( null != this.calEndTime )
				this.calEndTime.Value = this.dtpEndTime.Value;

			// Unlike a start change, an end change recalculates the stored duration.
			this.UpdateEndTimeInfo( );
		}

		private void cboEndTime_Leave(object sender, System.EventArgs e)
		{
			this.ParseEndTime( true );
		}
		
		private void cboEndTime_KeyDown( object sender, KeyEventArgs e )
		{
			// Enter in the end combo only commits the time; it does not click OK.
			if ( e.KeyData == Keys.Return || e.KeyData == Keys.Enter )
			{
				this.ParseEndTime( false );
			}
		}
		
		#endregion

		#region CboEndTime Methods
		private void cboEndTime_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
        }

		private void cboEndTime_SelectionChanged(object sender, System.EventArgs e)
		{
			// Choosing an end time from the list applies it at once.
			this.ParseEndTime( false );
		}

		#endregion

		#region Application Close/Dispose logic

		private void AppointmentDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// With the calendar gone the method returns before any cleanup. Otherwise the handlers
			// added in the constructor and in SaveItem are removed and the appointment's back
			// reference is cleared.
			if ( null == owningCalendarInfo || owningCalendarInfo.IsDisposed )
				return;

			// Before closing, check if user made any changes in the current appointment
			//
			if (this.contentsChanged && !deleted )
			{
				switch ( System.Windows.Forms.DialogResult.No )
				{
					case DialogResult.No:
						break;
					case DialogResult.Cancel:
						e.Cancel = true;
						return;
					case DialogResult.Yes:
					default:

						if ( ! this.SaveItem( true ) )
						{
							e.Cancel = true;
							return;
						}
						break;
				}
			}

			// clean up appointment
			if ( null != appointment )
			{
                //
				// Unhook event handlers
                //
				appointment.SubObjectDisposed -= SubObjectDisposedEventHandler;
				appointment.SubObjectPropChanged -= SubObjectPropChangeHandler;
                //
				owningCalendarInfo.Appointments.SubObjectPropChanged -= SubObjectPropChangeHandler;
                //
				// Clear form reference in the appointment
                //
				appointment.apptDialog = null;
			}	
		}

		/// <summary>
		/// Errors from the color dialog are swallowed and leave the swatch unchanged.
		/// </summary>
		private void btnShowColorDialog_Click(object sender, System.EventArgs e)
		{
			try
			{
				colorDialogBarColor.Color = this.picBarColor.BackColor;
				DialogResult result = colorDialogBarColor.ShowDialog();

				// Any result other than Cancel takes the chosen color. Clearing the Tag undoes an
				// earlier reset, so the save stores this color instead of resetting.
				if ( result != DialogResult.Cancel )
				{
					barColorChanged = true;
					this.picBarColor.BackColor = colorDialogBarColor.Color;
					this.picBarColor.Tag = null;
					this.contentsChanged = true;
				}
			}
			catch {}
		}

		// Handles the catch-all close of the dialog.
		private void AppointmentDialog_Closed(object sender, EventArgs e)
		{
			// A disposed appointment is treated as none, so no reminder refresh or event happens
			// for it.
			Appointment temp = null == this.appointment || this.appointment.Disposed ? null : this.appointment;

			// An open reminder dialog of the appointment is refreshed from its current values.
			if ( null != temp && null != temp.reminderDialog )
				temp.reminderDialog.SetListItemValuesFromAppointment( temp );

			// The after-close event fires unless the dialog result is Cancel, which the Cancel
			// button sets through its DialogResult.
			if ( null != temp && this.DialogResult != DialogResult.Cancel )
			{
				this.owningCalendarInfo.FireAfterCloseAppointmentDialog( temp );
			}
		}

		private void AppointmentDialog_Load(object sender, System.EventArgs e)
		{
			// Styling is applied here because the style setters skip it until the handle exists.
			this.UpdateAppStylingSettings( );

			// Specify the forecolor and increment.
			this.numericUpDown1.ForeColor = Color.Black;
			this.numericUpDown1.Increment = 5;
		}

		private void UpdateAppStylingSettings( )
		{
			// When styling is on, client appearance settings are kept instead of being overridden.
			this.inboxControlStyler1.ApplyAppStyling = this.useAppStyling ? ApplyAppStyling.YesExceptForClientAppearanceSettings : ApplyAppStyling.No;
			this.inboxControlStyler1.DefaultStyleSetName = this.styleSetName;
			AppStyling.StyleUtilities.SynchronizeComponentRoleSettingsOnChildren( this, this.useAppStyling, this.styleSetName, true );
		}

		#endregion

		#region Action Menu logic

		private void chkActionEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			this.contentsChanged = true;

			this.ActionEnabledChanged();
		}

		private void btnLoadFileName_Click(object sender, System.EventArgs e)
		{
			// Does nothing when the file dialog could not be configured.
			if ( canDisplayFileOpenDialog )
			{
				DialogResult result = this.openFileDialogAction.ShowDialog();

				if ( result == DialogResult.OK )
				{
					// The chosen path replaces the command text, which marks the dialog dirty
					// through ControlTextChanged.
					this.cboActionCommand.Text = this.openFileDialogAction.FileName;
				}
			}
		}
			#endregion

		#region BarColorReset_Click, OnBarColorResetDropDown
		private void BarColorReset_Click( object sender, System.EventArgs e )
		{
			this.barColorChanged = true;
			this.contentsChanged = true;

			// Resetting is tracked separately through the Tag, so that saving
			// resets the color rather than storing the default color.
			//
            this.picBarColor.Tag = true;
            // The swatch shows the default color, while the Tag flag makes SaveItem call
            // ResetBarColor instead of storing that color.
            this.picBarColor.BackColor = Appointment.barColorDefault;
		}

		private void OnBarColorResetDropDown( object sender, CancelEventArgs e )
		{
			// The reset menu opens at the button's bottom-right corner.
			UltraDropDownButton ddbtnBarColor = sender as UltraDropDownButton;
			Point pt = new Point( ddbtnBarColor.Width, ddbtnBarColor.Height );
			this.cmBarColor.Show( ddbtnBarColor, pt );
		}

		#endregion

		#region Cut_Click, Copy_Click, Paste_Click, SelectAll_Click

		/// <summary>
		/// Only a standard TextBox as the active control is handled. Cut uses TextBox.Cut, while
		/// copy puts just the selected text on the clipboard.
		/// </summary>
		private void CopyActiveControlTextToClipboard( bool cut )
		{
			if ( this.IsTextBoxActive )
			{
				TextBox txtbox = this.ActiveControl as TextBox;
				if ( txtbox != null)
				{
					if ( cut )
						txtbox.Cut();
					else
						Clipboard.SetDataObject( txtbox.SelectedText );
				}
			}
		}

		/// <summary>
		/// Recomputes the Edit menu tools each time the menu drops down.
		/// </summary>
		private void CheckEditMenuState()
		{
			this.tbmMain.Tools[ AppointmentDialog.TOOL_KEY_UNDO ].SharedProps.Enabled = 
				this.IsTextBoxActive && ( (TextBox)this.ActiveControl ).CanUndo;

			this.tbmMain.Tools[ AppointmentDialog.TOOL_KEY_PASTE ].SharedProps.Enabled = this.ShouldEnablePaste;

			this.tbmMain.Tools[ AppointmentDialog.TOOL_KEY_COPY ].SharedProps.Enabled = 
				this.tbmMain.Tools[ AppointmentDialog.TOOL_KEY_CUT ].SharedProps.Enabled = this.ShouldEnabledCutCopy;

			this.tbmMain.Tools[ AppointmentDialog.TOOL_KEY_UNDO ].SharedProps.Enabled = this.ShouldEnableUndoMenu;
			
			this.tbmMain.Tools[ AppointmentDialog.TOOL_KEY_SELECTALL ].SharedProps.Enabled = this.ShouldEnableSelectAll;
		}

		/// <summary>
		/// Cut and Copy need an STA thread and a non-empty selection in an active TextBox.
		/// </summary>
		private bool ShouldEnabledCutCopy
		{
			get
			{
				if ( ApartmentState.STA != this.CurrentApartmentState )
					return false;

				if ( ActiveControl is TextBox )
				{
					return ( (TextBox)ActiveControl ).SelectionLength > 0;
				}

				return false;
			}
		}

		/// <summary>
		/// Paste needs an STA thread, an active TextBox and string data on the clipboard.
		/// </summary>
		private bool ShouldEnablePaste
		{
			get
			{
				if ( ApartmentState.STA != this.CurrentApartmentState )
					return false;

				if ( ! this.IsTextBoxActive )
					return false;
				
				IDataObject data = Clipboard.GetDataObject();
				return data.GetDataPresent( typeof( string ) );
			}
		}

		private bool IsTextBoxActive
		{
			get
			{
				return this.ActiveControl is TextBox;
			}
		}

		/// <summary>
		/// A right click on an unfocused, enabled control that has a context menu focuses it first,
		/// so the menu's commands act on that control.
		/// </summary>
		private void OnButtonDown( object sender, System.Windows.Forms.MouseEventArgs e )
		{
			Control ctrl = sender as Control;
			if ( null == ctrl || null == ctrl.ContextMenu )
				return;

			if ( ctrl.Focused )
				return;

			if ( ( e.Button & MouseButtons.Right ) != MouseButtons.Right )
				return;

			if ( ctrl.Enabled && ctrl.CanFocus )
			{
				ScheduleUtilities.FocusIGControl( ctrl );
			}
		}

		#endregion

		#region FormatDateTimeControls

		private void FormatDateTimeControls()
		{
			// For example, a short date pattern of M/d/yyyy gives ddd M/d/yyyy, the abbreviated
			// weekday followed by the date.
			string format = string.Format( "ddd {0}", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
			this.dtpEndTime.CustomFormat = format;
			this.dtpStartTime.CustomFormat = format;

			if (this.calEndTime != null)
				this.calEndTime.Format = format;

			if (this.calStartTime != null)
				this.calStartTime.Format = format;
		}
		#endregion

		#region UserPreferenceChangedEvent Members

		/// <summary>
		/// Reuses the one stored delegate so DisposeUserPrefChanged can remove it.
		/// </summary>
		private void InitUserPreferenceChanged( )
		{
			if ( null == this.userPreferenceChangedHandler )
				this.userPreferenceChangedHandler = new UserPreferenceChangedEventHandler( this.OnUserPreferenceChanged );

			SystemEvents.UserPreferenceChanged += this.userPreferenceChangedHandler;
		}

		private void OnUserPreferenceChanged( object sender, UserPreferenceChangedEventArgs e )
		{
			// Only locale changes matter, and the date format is rebuilt from the new culture.
			if ( UserPreferenceCategory.Locale != e.Category )
				return;

			this.FormatDateTimeControls( );
		}

		private void DisposeUserPrefChanged( )
		{
			if ( null != this.userPreferenceChangedHandler )
			{
				SystemEvents.UserPreferenceChanged -= this.userPreferenceChangedHandler;
				this.userPreferenceChangedHandler = null;
			}
		}

		#endregion

		#region TimeFormatString

		internal static string TimeFormatString
		{
			get
			{
				// Read from the current culture on every call, so it follows locale changes.
				string timeFormatString = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
				
				// Strip off the seconds part if present.
				UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( ":s", string.Empty, ref timeFormatString );
				// ':s' is removed before 's' so the separator in front of the seconds goes with
				// them.
				UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "s", string.Empty, ref timeFormatString );

				UltraScheduleControlBase.StripLiteralsOffEndsOfTimeFormatString( ref timeFormatString );

				return timeFormatString;
			}
		}

		#endregion

		#region ShouldEnabledUndo/ShouldEnableSelectAll

		internal bool ShouldEnableUndoMenu
		{
			get
			{
				// Undo is offered when the active TextBox's Modified flag is set.
				if ( ! ( this.ActiveControl is TextBox ) )
					return false;

				TextBox active = this.ActiveControl as TextBox;

                // Check the textbox's modified property instead of CanUndo.
                //
                return active.Modified;
			}
		}

		internal bool ShouldEnableSelectAll
		{
			get
			{
				if ( ! ( this.ActiveControl is TextBox ) )
					return false;

				TextBox active = this.ActiveControl as TextBox;

				if ( null == active.Text || active.Text.Length == 0 )
					return false;

				// Select All is offered only when the text is not already fully selected. For
				// example, 5 characters with 2 selected enable it, and 5 of 5 selected disable it.
				return active.SelectionLength != active.Text.Length;
			}
		}

		#endregion

        #region ShowRecurrenceInfoLabel

        private void ShowRecurrenceInfoLabel( bool show )
        {
            // Whether the description panel may appear at all comes from a resource object cast to
            // bool.
            bool defaultRecurrenceDescriptionVisible = (bool)SR.GetObject( "AppointmentDialogRecurrenceDescriptionVisible" );

            bool showStartAndEnd = ! show;
			if ( show )
			{
				// A null recurrence, even though show is true, falls back to showing the date and
				// time controls.
				AppointmentRecurrence recurrence = this.appointmentRecurrence != null ? this.appointmentRecurrence : this.ExistingRecurrence;
				if ( null == recurrence )
				{
					Debug.Assert( false, "recurrence is null in RecurrenceDialog.ShowRecurrenceInfoLabel - unexpected." );
					showStartAndEnd = true;
				}
				else
				{
					this.lblRecurrenceInfo.Text = recurrence.Description;
				}
			}
			else
			{
				showStartAndEnd = true;
			}

            // Show/hide the start and end time labels, comboboxes and the all day event chekboxes depending
            // on if the appointment is recurring or not.
            //
			this.lblStartTime.Visible = showStartAndEnd;
			this.lblEndTime.Visible = showStartAndEnd;
			this.dtpStartTime.Visible = showStartAndEnd;
			this.dtpEndTime.Visible = showStartAndEnd;
			if ( null != this.calStartTime )
				this.calStartTime.Visible = showStartAndEnd;
			if ( null != this.calEndTime )
				this.calEndTime.Visible = showStartAndEnd;
			// The whole start/end panel is hidden for a recurring appointment, and the panels
			// below it move up.
			this.pnlStartEndTime.Visible = showStartAndEnd;
			
			if ( ! showStartAndEnd )
			{
				this.chkAllDayEvent.Visible = false;
				this.cboStartTime.Visible = false;
				this.cboEndTime.Visible = false;
			}
			else
			{
                // Without all-day events, the checkbox is cleared and hidden and the time combos
                // are always shown.
                if (!this.owningCalendarInfo.AllowAllDayEvents)
                {
                    // Not editing a recurring appointment and all day events are not allowed:
                    // show the start and end time combos.
                    // 
                    this.cboStartTime.Visible = true;
                    this.cboEndTime.Visible = true;

                    // If the AllowAllDayEvents properties is false, then there is really no point in showing the
                    // AllDayEvent checkbox.
                    //
                    this.chkAllDayEvent.Checked = false;
                    this.chkAllDayEvent.Visible = false;
                }
                else
                {
                    // Not editing a recurring appointment: show the AllDayEvent checkbox and
                    // the time combos unless the appointment is an all day event.
                    // 
                    this.chkAllDayEvent.Visible = true;
                    // With all-day events allowed, the time combos are shown only when the
                    // appointment is not an all-day event.
                    bool val = this.chkAllDayEvent.Checked;
                    this.chkAllDayEvent.Checked = val;
                    
                    this.cboStartTime.Visible = !val;
                    this.cboEndTime.Visible = !val;
                }				
			}

            // If we are handling a recurring appointment then show the panel to display the recurring description.
            //
            pnlRecurrenceDescription.Visible = !showStartAndEnd && defaultRecurrenceDescriptionVisible;
        }

		#endregion

		#region tbmMain Event handlers (tbmMain_ToolClick, tbmMain_CancelableToolDrop)

		private void tbmMain_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// With the calendar gone, only Close and Save and Close do anything, and both just
			// close.
			if ( null == owningCalendarInfo || owningCalendarInfo.IsDisposed )
			{
				// Close the Edit box if appopriate. No change can take place because
				// the underlying CalendarInfo has been disposed of.
				//
				if ( e.Tool.Key == AppointmentDialog.TOOL_KEY_SAVEANDCLOSE || e.Tool.Key == AppointmentDialog.TOOL_KEY_CLOSE )
					this.Close( );
			}
			else
			{
				switch ( e.Tool.Key )
				{
					#region Close

					case AppointmentDialog.TOOL_KEY_CLOSE:

						// form closing: changes are evaluated in a closing event handler method
						this.Close();
						break;

					#endregion // Close

					#region Copy

					case AppointmentDialog.TOOL_KEY_COPY:

						// Copy the contents of the current field
						// into the clipboard
						this.CopyActiveControlTextToClipboard( false );
						break;

					#endregion // Copy

					#region Cut

					case AppointmentDialog.TOOL_KEY_CUT:
						// Copy the contents of the current field
						// into the clipboard and set it to empty
						this.CopyActiveControlTextToClipboard( true );
						break;

					#endregion // Cut 

					#region Delete

					// Both delete tools run the same path, which first confirms any unsaved edits.
					case AppointmentDialog.TOOL_KEY_DELETE:
					case AppointmentDialog.TOOL_KEY_DELETEBUTTON:
						
						// established deletion logic:
						// will ask before deleting
						this.DeleteAppointment();
						break;

					#endregion // Delete

					#region Undo

					case AppointmentDialog.TOOL_KEY_UNDO:
						
						if ( this.ActiveControl is TextBox )
						{
							TextBox txtbox = this.ActiveControl as TextBox;
							if ( txtbox.CanUndo )
								txtbox.Undo( );
						}

						break;

					#endregion // Undo

					#region Paste

					case AppointmentDialog.TOOL_KEY_PASTE:
						if ( this.IsTextBoxActive )
						{
							TextBox txtbox = this.ActiveControl as TextBox;
							if ( txtbox != null )
								txtbox.Paste();
						}
						break;

					#endregion // Paste

					#region SelectAll

					case AppointmentDialog.TOOL_KEY_SELECTALL:
						TextBox txtbox1 = this.ActiveControl as TextBox;
						if ( txtbox1 != null )
						{
							txtbox1.SelectAll( );
						}
						break;

					#endregion // SelectAll

					#region Save

					// Save keeps the dialog open, and SaveItem then reloads the controls from the
					// saved appointment.
					case AppointmentDialog.TOOL_KEY_SAVE:

						// Only save, don't close.
						//
						this.SaveItem( false );
						break;

					#endregion // Save

					// Save and Close, Refresh and Recurrence land here. Both combos are parsed
					// first so typed times are applied before any of them runs.
					default:
						ParseStartTime( true );
						ParseEndTime( true );

						// See if the Save and Close button was clicked...
						//
						if ( e.Tool.Key == AppointmentDialog.TOOL_KEY_SAVEANDCLOSE )
						{
							this.ParseStartTime( false );

							this.SaveItem( true );
						}
							// ... or the refresh toolbar button was clicked...
						else if ( e.Tool.Key == AppointmentDialog.TOOL_KEY_REFRESH )
						{
							// Refresh reloads from the appointment and disables itself until a
							// reload prompt is declined again.
							this.InitializeFromAppointment( );
							this.tbmMain.Tools[ AppointmentDialog.TOOL_KEY_REFRESH ].SharedProps.Enabled = false;
						}
							// ...the recurrence button was clicked...
						else if ( e.Tool.Key == AppointmentDialog.TOOL_KEY_RECURRENCE )
						{
							// Get recurrence information
							// Use the appointment recurrence if possible, but
							// the Recurrence may be an appointment helper if
							// the appointment is new

							AppointmentRecurrence existingReccurence = this.ExistingRecurrence;
							// The placeholder is built from the current control values, so a new
							// recurrence starts from the edited times instead of the saved ones.
							Appointment reccurenceAppt = this.RecurrenceDialogAppointment;
							
							// Pass a clone of the underlying appointment, or of its recurring
							// appointment root, to the event.
							//
							Appointment appointmentCloneForEvent = null;
							// Handlers get a clone of the root when the dialog shows an
							// occurrence, and otherwise a clone of the appointment itself.
							if ( this.initialAppointment.IsRecurringAppointmentRoot || null == this.initialAppointment.RecurringAppointmentRoot )
								appointmentCloneForEvent = this.initialAppointment.Clone( true, false );
							else
								appointmentCloneForEvent = this.initialAppointment.RecurringAppointmentRoot.Clone( true, false );

							DisplayAppointmentRecurrenceDialogEventArgs eventArgs = new DisplayAppointmentRecurrenceDialogEventArgs( appointmentCloneForEvent );

							// Ask if the site is prepared to show the recurrence dialog...
							this.owningCalendarInfo.FireBeforeDisplayAppointmentRecurrenceDialog( eventArgs );

							if ( !eventArgs.Cancel )
							{
								// ...and evaluate if this is a new recurrence
								bool isNewRecurringAppointment = null == this.appointmentRecurrence;

								// ...and whether the appointment is already part of a recurring series
								bool isExistingAppointmentRecurrence = null != existingReccurence || null != this.appointmentRecurrence;

								// ...if so, initialize the recurring appointment to the exisitng appointment
								if ( null == this.appointmentRecurrence )
								{
									// The pending recurrence starts as a clone of the existing one
									// or, when there is none, from the current control values.
									if ( null != existingReccurence )
										this.appointmentRecurrence = existingReccurence.Clone( );
									else
									{
										this.appointmentRecurrence = new AppointmentRecurrence();
										this.appointmentRecurrence.InitializeFromAppointment( reccurenceAppt );
									}
								}

								// Track if this is a variance
								bool isReoccurrenceVariance = this.initialAppointment.RecurringAppointmentRoot != null;

                                // The variance flag is passed to the recurrence dialog. It is true
                                // when the series already has variances, or when an occurrence is
                                // being edited with unsaved changes.
                                if ( null != existingReccurence && existingReccurence.Variances.Count > 0 )
                                    isReoccurrenceVariance = true;
                                else
                                    isReoccurrenceVariance = isReoccurrenceVariance && 
                                        this.contentsChanged;

								RecurrenceDialog recurrenceDialog = new RecurrenceDialog( reccurenceAppt, this.appointmentRecurrence, eventArgs.AllowNoEndDate, isExistingAppointmentRecurrence, isReoccurrenceVariance, null != existingReccurence );

                                recurrenceDialog.UseAppStyling = this.useAppStyling;
                                recurrenceDialog.StyleSetName = this.styleSetName;
                            
							    // Pass in touch setting to the recurrence dialog.
							    //
                                recurrenceDialog.TouchEnabled = this.TouchEnabled;
							    recurrenceDialog.ShowDialog( this );

                                // The result is kept for SaveItem, which applies, removes or
                                // ignores the pending recurrence.
                                this.recurrenceDialogResult = recurrenceDialog.Result;

							    switch ( this.recurrenceDialogResult )
							    {
								    case RecurrenceDialogResult.Ok:

									    // When the recurrence dialog reports no changes, Ok leaves
									    // the earlier pending state as it was.
									    if ( recurrenceDialog.ContentsChanged )
									    {
										    // Recurring appointment settings are stored in an internal
										    // variable. This is applied when the OK button is pressed.
										    this.appointmentRecurrence = recurrenceDialog.Recurrence;
										    this.contentsChanged = true;
										    this.ShowRecurrenceInfoLabel( true );

                                            // Editing a recurrence from an occurrence switches the
                                            // dialog to the series root and reloads from it.
                                            if ( null != this.initialAppointment.RecurringAppointmentRoot )
                                            {
                                                this.initialAppointment = this.initialAppointment.RecurringAppointmentRoot;
                                                this.appointment = this.initialAppointment;

                                                this.InitializeFromAppointment( );

                                                bool dialogShowingRecurringAppointment = null != this.appointment && this.appointment.IsRecurringAppointmentRoot;
                                                this.ShowRecurrenceInfoLabel( dialogShowingRecurringAppointment );
                                            }

										    // The start and end time are those of the first occurence of the series. Assign them
										    // to the time controls.
										    // -------------------------------------------------------------
										    DateTime start = this.appointmentRecurrence.OccurrenceStartTime;
										    // The time controls show the first occurrence. For
										    // example, an occurrence start of 09:00 with a
										    // 45-minute duration shows 09:00 to 09:45, and the
										    // pickers keep only the dates.
										    DateTime end = start.Add( this.appointmentRecurrence.OccurrenceDuration );

										    this.cboStartTime.Text = start.ToString( TimeFormatString );
										    this.cboEndTime.Text = end.ToString( TimeFormatString );

											dtpStartTime.Value = start.Date;
											dtpEndTime.Value = end.Date;

										    // Also set the appointment duration
										    this.appointmentDuration = end.Subtract( start );
										    // -------------------------------------------------------------
									    }
									    break;

								    case RecurrenceDialogResult.RemoveRecurrence:

									    // The contents change only if there was a recurrence before.
									    //
									    if ( ! this.contentsChanged )
										    contentsChanged = null != this.ExistingRecurrence;

									    // RemoveRecurrence marks the dialog dirty only if there
									    // was a recurrence to remove.
									    this.ShowRecurrenceInfoLabel( false );
									    break;

								    case RecurrenceDialogResult.Cancel:

									    // Cancel on a first-time recurrence drops the pending one.
									    // Otherwise the earlier pending recurrence stays in effect
									    // as Ok.
									    if ( isNewRecurringAppointment )
										    appointmentRecurrence = null;
									    else
                                            this.recurrenceDialogResult = RecurrenceDialogResult.Ok;
									    break;
							    }

							    // Refresh is enabled exactly when the dialog now has unsaved
							    // changes.
							    this.tbmMain.Tools[ AppointmentDialog.TOOL_KEY_REFRESH ].SharedProps.Enabled = this.contentsChanged;
							    if (recurrenceDialog != null)
								    recurrenceDialog.Dispose();
                            }
							else
							{
								// The dialog was canceled by the event; use the recurrence of the cloned
								// appointment if it differs from the existing recurrence.
								//
								if ( null != appointmentCloneForEvent.Recurrence )
								{
									// A handler that cancels the dialog can still supply a
									// recurrence through the clone, which becomes pending only if
									// it differs from the existing one. A clone without a
									// recurrence means removal if the appointment had one.
									if ( null == this.ExistingRecurrence || ! this.ExistingRecurrence.IsSameAs( appointmentCloneForEvent.Recurrence ) )
									{
										this.appointmentRecurrence = appointmentCloneForEvent.Recurrence;
										this.recurrenceDialogResult = RecurrenceDialogResult.Ok;
									}
								}
								else
								{
                                    this.recurrenceDialogResult = null == this.ExistingRecurrence ? RecurrenceDialogResult.Cancel : RecurrenceDialogResult.RemoveRecurrence;
								}
							}

							if ( RecurrenceDialogResult.Cancel != this.recurrenceDialogResult )
								this.contentsChanged = true;

                            // Peform a conflict check since the recurrence added will have elements
                            // that can conflict with existing appointments.
                            //
                            this.CheckForConflicts( );
						}
						break;
				}
			}
		}

        private void tbmMain_BeforeToolDropdown(object sender, Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventArgs e)
        {
            // The Edit menu tools are refreshed just before that menu drops down.
            if ( e.Tool.Key == AppointmentDialog.TOOL_KEY_EDIT )
                this.CheckEditMenuState();
        }

		#endregion

		#region RecurrenceDialogAppointment

		/// <summary>
		/// A placeholder appointment used to create new AppointmentReccurrences
		/// </summary>
		internal Appointment RecurrenceDialogAppointment
		{
			get
			{
				Appointment reccurenceAppt = null;

				// Each read builds a new appointment from the current control values.
				reccurenceAppt = new Appointment( this.owningCalendarInfo, StartTimeValue, EndTimeValue, 
						this.txtSubject.Text );

				reccurenceAppt.Location = this.cboLocation.Text;
				reccurenceAppt.AllDayEvent = this.chkAllDayEvent.Checked;
				reccurenceAppt.Description = this.txtDescription.Text;

				if ( this.barColorChanged )
					reccurenceAppt.BarColor = this.picBarColor.BackColor;
				
				return reccurenceAppt;
			}
		}

		internal AppointmentRecurrence ExistingRecurrence
        {
			get
			{
				// Recurrence of the series root: taken directly for a root, through
				// RecurringAppointmentRoot for an occurrence, and null otherwise.
				if ( this.initialAppointment.IsRecurringAppointmentRoot )
					return this.initialAppointment.Recurrence;
				else if ( null != this.initialAppointment.RecurringAppointmentRoot )
					return this.initialAppointment.RecurringAppointmentRoot.Recurrence;
				else
					return null;
			}
        }

		#endregion RecurrenceDialogAppointment

        #region CurrentApartment State

        // Returns the current apartment state
        private System.Threading.ApartmentState CurrentApartmentState
        {
            // Read each time, since the result depends on the calling thread.
            get { return System.Threading.Thread.CurrentThread.GetApartmentState(); }
        }

        #endregion

		#region ISupportTouchMetrics Members

		[ InfragisticsFeatureAttribute( 
		      Version = "13.2", 
		      FeatureName = "Touch Support", 
		      SubFeatureName = "Touch Friendly Metrics" )
		]
		void ISupportTouchMetrics.OnTouchProviderRegistrationChanged( Touch.ITouchProvider touchProvider, int touchProviderListVersion )
		{
			// Any change of touch provider registration relays out the form.
			this.AdjustFormForTouch( );
		}

		[ InfragisticsFeatureAttribute( 
			  Version = "13.2", 
			  FeatureName = "Touch Support", 
			  SubFeatureName = "Touch Friendly Metrics" )
		]
		void ISupportTouchMetrics.OnTouchProviderStateChange( bool invalidate )
		{
			this.AdjustFormForTouch( );
		}
		
		#endregion

		#region Button Events
		private void btnOK_Click( object sender, EventArgs e )
		{
			// Focus moves to the form first. Then both combos are parsed with text restore, and
			// the start once more without it, before the save.
			this.Focus();
			this.ParseStartTime( true );
			this.ParseEndTime( true );
			this.ParseStartTime( false );
			SaveItem( true );
		}

		private void btnCancel_Click( object sender, EventArgs e )
		{
			// Close runs the closing logic, and the button's DialogResult of Cancel suppresses the
			// after-close event.
			this.Close();
		}

		#endregion

		#region numericUpDown1_ValueChanged

		/// <summary>
		/// For example, a start of 09:00 and a value of 90 sets the end to 10:30. The picker, the
		/// calendar combo and the end combo text all receive it.
		/// </summary>
		private void numericUpDown1_ValueChanged( object sender, EventArgs e )
		{
            // The end time is the start time plus the selected duration in minutes.
            //
            this.dtpEndTime.Value = StartTimeValue.Add(new TimeSpan(0, (int)numericUpDown1.Value, 0));

			if ( null != this.calEndTime )
				this.calEndTime.Value = this.dtpEndTime.Value;

			this.cboEndTime.Text = this.dtpEndTime.Value.ToString( TimeFormatString );
			
			// The end is then applied through the end combo's Leave handler, which parses the text
			// back and recalculates the stored duration.
			this.cboEndTime_Leave( this.cboEndTime, null );
		}

		#endregion

		#region WarningState

		/// <summary>
		/// The numeric values are not ordered by severity. Uninitialized serves only as a reset
		/// marker that makes the next Warn update.
		/// </summary>
		internal enum WarningType
		{
			None = 0,
			PastAppointment = 1,
			AppoinmentConflict = 2,
			Uninitialized = 3,
			AdjacentAppointment = 4,
			AllOccurrencesInPast = 5,
			RecurrenceConflict = 6,            
			AdjacentRecurrence = 7
		}

		#endregion
	}
}
