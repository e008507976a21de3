/*
 * Edits a recurrence in one of two modes: an appointment recurrence, cloned from the caller's and
 * shown with start time, end time and duration, or a copied DateRecurrence shown without the time
 * section or range-limit options. Construction builds the controls, may swap the date pickers for
 * calendar combos, hooks handlers across the whole control tree and loads the fields while
 * isInitializing blocks write-back. Later Leave, CheckedChanged and selection events run through
 * OnValueChangeCommitted, which validates one field and writes it into the copy. The OK handler
 * writes all fields again, prompts about variances, raises the validation event and sets Result,
 * which the public getters check before returning the copy.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Security;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraMessageBox;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Dialog that is displayed to configure a recurrence rule when double-clicking
	/// a recurring appointment.
	/// </summary>
    /// <remarks>
	/// <para class="body">
	/// The <see cref="RecurrenceDialog"/> control is displayed using the <see cref="UltraCalendarInfo.ShowRecurrenceDialog"/> method of the calendar.
	/// </para>
	/// <para class="note">
	/// <b>Note:</b> <see cref="RecurrenceDialog"/> objects are created by the <see cref="UltraCalendarInfo"/> and should <b>not</b>
	/// be directly instantiated in user code.
	/// </para>
    /// </remarks>
    /// <seealso cref="UltraCalendarInfo.ShowRecurrenceDialog(Appointment,bool,bool,bool)"/>
    /// <seealso cref="ShowRecurrenceDialogEventArgs"/>
    /// <seealso cref="AppointmentDialog"/>
	public class RecurrenceDialog : System.Windows.Forms.Form
	{
		#region Constructors / Deconstructors

		// The hasVariances parameter is used to determine if any variances are in effect
		// and if that would change if the user clicked ok. If a user clicked ok and it would
		// remove the variances, we prompt the user.
		// 
		public RecurrenceDialog( Appointment appointment, AppointmentRecurrence recurrence,
			bool allowNoEndDate, bool allowRemoveRecurrence, bool hasVariances )
        {
            // Passes isExistingRecurrence as false, so the OK handler hands no previous recurrence
            // to the validation event.
            this.ConstructionHelper(appointment, recurrence, allowNoEndDate, allowRemoveRecurrence, hasVariances, false);
        }

        // The isExistingRecurrence parameter is used to determine whether to fire the
        // Validate event with the previous recurrence or not.
        // 
        public RecurrenceDialog(Appointment appointment, AppointmentRecurrence recurrence,
            bool allowNoEndDate, bool allowRemoveRecurrence, bool hasVariances, bool isExistingRecurrence)
        {
            this.ConstructionHelper(appointment, recurrence, allowNoEndDate, allowRemoveRecurrence, hasVariances, isExistingRecurrence);
        }

        /// <summary>
        /// Appointment-mode setup: stores the state derived from the caller's objects, then runs
        /// the shared layout helper. A null appointment or recurrence raises ArgumentNullException
        /// before any control is created.
        /// </summary>
        private void ConstructionHelper(Appointment appointment, AppointmentRecurrence recurrence,
            bool allowNoEndDate, bool allowRemoveRecurrence, bool hasVariances, bool isExistingRecurrence)
        {
			// Both arguments are required here; only the DateRecurrence constructor works without
			// an appointment.
			if ( null == appointment || null == recurrence )
				throw new ArgumentNullException( );

			// Held true through the shared helper, so property setters used while filling the
			// controls fire handlers that return early instead of writing into the recurrence.
			isInitializing = true;

			// Set before the force check below because that check reads its recurrence root
			// properties.
			this.appointment = appointment;

			// We need to set forceContentsChanged here, otherwise appointmentRecurrence
			// will become non-null below and that will break the check for
			// this.appointment.RecurringAppointmentRoot.
			// 
			if ( !this.appointment.IsRecurringAppointmentRoot && null == this.appointment.RecurringAppointmentRoot )
				this.forceContentsChanged = true;

            // The dialog edits a clone; the caller's recurrence stays untouched, and the edited
            // copy is handed out only through the Recurrence getters.
            this.appointmentRecurrence = recurrence.Clone( );

			this.hasVariances = hasVariances;

            this.isExistingRecurrence = isExistingRecurrence;

			// Snapshot of the starting values, compared with IsSameAs by ContentsChanged and by
			// the OK handler's variance prompt, and cloned as the previous recurrence for the
			// validation event.
			initialAppointmentRecurrence = new AppointmentRecurrence( );
			if ( null != appointmentRecurrence )
				initialAppointmentRecurrence.InitializeFromHelper( appointmentRecurrence, false, false );

            // Call helper function ConstructionHelper.
            //
            this.ConstructionHelper(allowNoEndDate, allowRemoveRecurrence, false);
		}

        /// <summary>
        /// Shared by both modes. appointmentRecurrence or dateRecurrence must already be assigned,
        /// because the combo swap, dialog height, captions, which combos get filled and the
        /// date-mode layout all branch on which of the two is non-null.
        /// </summary>
        private void ConstructionHelper(bool allowNoEndDate, bool allowRemoveRecurrence, bool isDateRecurrence)
        {
			// Start each dialog from the unadjusted widths, so the localized adjustment applies once.
			DIALOG_WIDTH = BASE_DIALOG_WIDTH;
			PANEL_WIDTH = BASE_PANEL_WIDTH;
			PANEL_LEFT = BASE_PANEL_LEFT;

			// Creates every control; everything below assumes they exist.
			InitializeComponent();

            // Calendar combos replace the pickers in date mode, or when the appointment has
            // calendar info that is not in design mode. Otherwise the pickers stay and the
            // calRange fields remain null, which every date accessor checks.
            bool replaceCalendarCombo = (null != this.dateRecurrence || (appointment != null && appointment.CalendarInfo != null && 
                !appointment.CalendarInfo.DesignMode));
            if (replaceCalendarCombo)
            {
                // Swapping happens before handlers are hooked and before
                // AdjustLocalizedDialogSize, so the hook walks and the bounds copying see the
                // combos in their final parents.
                SwapCalendarCombo(dtpRangeStartDate);
                SwapCalendarCombo(dtpRangeEndDate);
            }

			// A disabled no-end option also makes InitializeDialogFieldsFromRecurrence turn a
			// NoLimit range into a limit by number of occurrences.
			optNoLimit.Enabled = allowNoEndDate;
			cmdRemoveRecurrence.Enabled = allowRemoveRecurrence;

			// Hook dialog control events, i.e. create delegates.
			//
			this.HookDialogControlEvents(false);

			// Initialize embeddable dialog controls.
			//
			InitializeDialogControls();

			// Miscellanous.
			//
			MaximizeBox = true;
			MinimizeBox = true;
			ControlBox = false;

			// Stop resizing of dialog.
			//
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ControlBox = true;

			// Center dialog.
			//
			StartPosition = FormStartPosition.CenterParent;

			// Set cancel and accept buttons.
			//
			this.AcceptButton = this.cmdOk;
			// Enter and Escape press cmdOk and cmdCancel, so they run the same click handlers and
			// set Result the same way as a mouse click.
			this.CancelButton = this.cmdCancel;

			// Size the dialog according to whether the appointment time section is shown.
			// 
			int height = null != this.appointmentRecurrence ? RecurrenceDialog.DIALOG_HEIGHT : RecurrenceDialog.DIALOG_HEIGHT_DATE_RECURRENCE;
			// Appointment mode uses the 355-pixel height; date mode, which hides the appointment
			// time frame, uses 294. The width is the base 476 until AdjustLocalizedDialogSize
			// scales it.
			this.Size = new Size( RecurrenceDialog.DIALOG_WIDTH, height );

			// Runs after sizing because it measures the frames' margins against the client width
			// set here.
			this.AdjustLocalizedDialogSize();

			// From here on, field edits are written back into the recurrence.
			isInitializing = false;
        }

        /// <summary>
        /// Creates a dialog that edits a copy of the specified date recurrence.
        /// </summary>
        /// <param name="dateRecurrence">The date recurrence to edit.</param>
        public RecurrenceDialog(DateRecurrence dateRecurrence)
        {
            // Builds a new instance from the source's start date and copies the rest into it, so
            // edits never reach the caller's object. The field is set before the helper runs
            // because the helper's mode checks need it.
            this.dateRecurrence = new DateRecurrence(dateRecurrence.RangeStartDate);
            this.dateRecurrence.InitializeFrom(dateRecurrence);
            this.ConstructionHelper(false, false, true);
        }

		#endregion //Constructors / Deconstructors

		#region Private Vars

		private Appointment appointment = null;					// The parent appointment.
		private AppointmentRecurrence appointmentRecurrence = null;	// The source appointment.
		private AppointmentRecurrence initialAppointmentRecurrence = null;  // The initial source appointment.
		/// <summary>
		/// Set while the dialog itself changes controls or shows a message box; every control event
		/// handler returns at once while it is true.
		/// </summary>
		private bool suspendEventHandling = false;
		/// <summary>
		/// Set by ResetRecurrencePatternValues; makes UpdateRangeEndDate and OnValueChangeCommitted
		/// skip their work while default pattern values are written.
		/// </summary>
		private bool suspendUpdate = false;
		/// <summary>
		/// True while fields are loaded from a recurrence; UpdateRecurrence, UpdateDateRecurrence,
		/// UpdateRangeEndDate, OnValueChangeCommitted and the time combo handler return early.
		/// </summary>
		private bool isInitializing = false;
		/// <summary>
		/// Starts as Cancel, so closing the dialog by any path other than OK or Remove Recurrence
		/// reports Cancel.
		/// </summary>
		private RecurrenceDialogResult result = RecurrenceDialogResult.Cancel;

		/// <summary>
		/// True when the caller reported variances; the OK handler then asks before accepting a
		/// changed pattern.
		/// </summary>
		private bool hasVariances = false;

		// Added forceContentsChanged flag.
		// 
		private bool forceContentsChanged = false;

		// Added patternDayOfMonthWarningDisplayed flag.
		// 
		private bool patternDayOfMonthWarningDisplayed = false;

        // Keep track of whether the IsExistingRecurrence.
        // 
        private bool isExistingRecurrence = false;

        // Used in date recurrence mode.
        // 
        private DateRecurrence dateRecurrence = null;

        /// <summary>
        /// Pushed to the child controls only once a handle exists; until then OnLoad applies all
        /// three.
        /// </summary>
        private string styleSetName = string.Empty;
        private bool useAppStyling = true;
        private string styleLibraryName = string.Empty;

		/// <summary>
		/// Static and mutable: AdjustLocalizedDialogSize scales the width, panel width and panel
		/// left. Each instance resets them from the BASE values first, so a 0.1 adjustment gives
		/// 523 every time instead of compounding across dialogs.
		/// </summary>
		private static int DIALOG_WIDTH			= 476;
		private static int DIALOG_HEIGHT			= 355;
		private static int PANEL_WIDTH			= 342;
		private static int PANEL_HEIGHT			= 96;
		private static int PANEL_LEFT			= 96;
		private static int PANEL_TOP			= 16;

		/// <summary>
		/// Static initializers run in textual order, so these capture 476, 342 and 96 before any
		/// instance scales the originals.
		/// </summary>
		private static readonly int BASE_DIALOG_WIDTH	= DIALOG_WIDTH;
		private static readonly int BASE_PANEL_WIDTH	= PANEL_WIDTH;
		private static readonly int BASE_PANEL_LEFT	= PANEL_LEFT;

		/// <summary>
		/// Gap in pixels between the rearranged buttons, and between the end date label and the
		/// start date label, in date mode.
		/// </summary>
		private static int PADDING_DATE_RECURRENCE  = 10;
		private static int DIALOG_HEIGHT_DATE_RECURRENCE = 294;

		#endregion //Private Vars 

		#region Public Properties

        #region AppointmentRecurrence

		/// <summary>
		/// Returns a reference to the AppointmentRecurrence object modified by the dialog.
		/// </summary>
		public AppointmentRecurrence AppointmentRecurrence
		{
            // Date mode has no appointment recurrence, so null is returned there; in appointment
            // mode Recurrence applies the current fields and yields null after Cancel or Remove
            // Recurrence.
            get
            {
                // In case of dates based recurrence, return null or the 
                // caller won't be able to tell that it's not a recurring appointment.
                // 
                return null != appointmentRecurrence ? this.Recurrence : null;
            }
		}

        #endregion // AppointmentRecurrence

        #region DateRecurrence
        
		/// <summary>
		/// Returns a reference to the DateRecurrence object modified by the dialog.
		/// </summary>
        public DateRecurrence DateRecurrence
        {
            // An AppointmentRecurrence is returned here as a DateRecurrence, so appointment mode
            // gives the same result as Recurrence. In date mode Cancel yields null; otherwise the
            // fields are written into the copy without a message box and the copy is returned.
            get
            {
                if ( null != this.appointmentRecurrence )
                    return this.Recurrence;
                else if ( RecurrenceDialogResult.Cancel == this.Result )
                    return null;

                this.UpdateDateRecurrence( false );

                return this.dateRecurrence;
            }
        }

        #endregion // DateRecurrence

        #region Recurrence

        [ Browsable( false )]
		[ EditorBrowsable( EditorBrowsableState.Never )]
		public AppointmentRecurrence Recurrence
		{
			// Each read writes the current control values into the copy again before returning it,
			// so reading after the dialog has closed reflects the controls' final state.
			get
			{
				if ( RecurrenceDialogResult.Cancel == this.Result ||
					RecurrenceDialogResult.RemoveRecurrence == this.Result )
					return null;

                if ( null != this.appointmentRecurrence )
				    this.UpdateRecurrence( );

				return this.appointmentRecurrence;
			}
		}

		#endregion // Recurrence

        #region Result

		/// <summary>
		/// Returns a value specifying the action taken by the user to close the dialog.
		/// </summary>
		public RecurrenceDialogResult Result
		{
			get
			{
				return this.result;
			}
		}

        #endregion // Result

        #region StyleSetName
        [LocalizedDescription("LD_P_StyleSetName")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue("")]
        public string StyleSetName
        {
            get { return this.styleSetName; }
            set
            {
                // Only a real change triggers a resync, and only once the handle exists; before
                // that, OnLoad applies all style settings through UpdateAppStylingSettings.
                if (value != this.styleSetName)
                {
                    this.styleSetName = value;

                    if (this.IsHandleCreated)
                    {
                        StyleUtilities.SynchronizeComponentRoleSettingsOnChildren(this, this.useAppStyling, this.styleSetName, true, this.styleLibraryName);
                    }
                }
            }
        }
       #endregion//StyleSetName

        #region UseAppStyling
        [LocalizedDescription("LD_P_UseAppStyling")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(true)]
        public bool UseAppStyling
        {
            get { return this.useAppStyling; }
            set
            {
                if (value != this.useAppStyling)
                {
                    this.useAppStyling = value;

                    if (this.IsHandleCreated)
                    {
                        StyleUtilities.SynchronizeComponentRoleSettingsOnChildren(this, this.useAppStyling, this.styleSetName, true, this.styleLibraryName);
                    }
                }
            }
        }
        #endregion//UseAppStyling

        #region StyleLibraryName
        [LocalizedDescription("LD_P_StyleLibraryName")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue("")]
        public string StyleLibraryName
        {
            get { return this.styleLibraryName; }
            set
            {
                // Null is stored as an empty string, so later comparisons and the style calls
                // never see null.
                if (value == null)
                    value = string.Empty;

                if (value != this.styleLibraryName)
                {
                    this.styleLibraryName = value;

                    // Unlike the other two style setters, this one goes through
                    // UpdateAppStylingSettings, which also sets the control styler's mode and
                    // style set name.
                    if (this.IsHandleCreated)
                        this.UpdateAppStylingSettings();
                }
            }
        }
        #endregion//StyleLibraryName

        #endregion // Public Properties

        #region Private Properties

        #region PanelSize

        /// <summary>
        /// Reads the static panel width and height, so it reflects any scaling by
        /// AdjustLocalizedDialogSize; unscaled it is 342 by 96.
        /// </summary>
        internal Size PanelSize
		{
			get
			{
				return new Size( PANEL_WIDTH, PANEL_HEIGHT );
			}
		}

        #endregion // PanelSize

        #region PanelLocation

		/// <summary>
		/// Where the active pattern panel is placed inside the pattern frame: 96, 16 unscaled, with
		/// the left edge scaled along with the dialog.
		/// </summary>
		internal Point PanelLocation
		{
			get
			{
				return new Point( PANEL_LEFT, PANEL_TOP );
			}
		}

        #endregion // PanelLocation

        #region RangeStartDate

		/// <summary>
		/// The calendar combo wins when it exists and holds a DateTime; otherwise the picker's
		/// value is used, which is also the case when the combo's value is null.
		/// </summary>
		internal DateTime RangeStartDate
		{
            // Check for the calRangeStartDate's value too because if the Value is null, it can't be
            // parsed to a DateTime.
            // 
            get { return null != this.calRangeStartDate && this.calRangeStartDate.Value is DateTime ? (DateTime)this.calRangeStartDate.Value : this.dtpRangeStartDate.Value; }
			// Writes both controls, so the picker, even after being swapped out of the form, stays
			// in step with the calendar combo and can serve as the getter's fallback.
			set 
			{ 
				this.dtpRangeStartDate.Value = value;
                if (null != this.calRangeStartDate)
                    this.calRangeStartDate.Value = value;
			}
		}

        #endregion // RangeStartDate
       
        #region RangeEndDate

		internal DateTime RangeEndDate
		{
            // Check for the calRangeEndDate's value too because if the Value is null, it can't be
            // parsed to a DateTime.
            // 
            get { return null != this.calRangeEndDate && this.calRangeEndDate.Value is DateTime ? (DateTime)this.calRangeEndDate.Value : this.dtpRangeEndDate.Value; }
			set 
			{ 
				this.dtpRangeEndDate.Value = value;
				if (null != this.calRangeEndDate)
					this.calRangeEndDate.Value = value;
			}
		}

        #endregion // RangeEndDate

        #region PatternFrequency

		/// <summary>
		/// Derived from the four frequency radio buttons in order; when none of Daily, Weekly or
		/// Monthly is checked the answer is Yearly, which includes the state before any button is
		/// checked.
		/// </summary>
		internal RecurrencePatternFrequency PatternFrequency
		{
			get
			{
				if ( optDaily.Checked )
					return RecurrencePatternFrequency.Daily;
				else if ( optWeekly.Checked )
					return RecurrencePatternFrequency.Weekly;
				else if ( optMonthly.Checked )
					return RecurrencePatternFrequency.Monthly;

				return RecurrencePatternFrequency.Yearly;
			}
			// Checking a button raises CheckedChanged, so assigning this property also swaps the
			// visible pattern panel through PatternFrequencyRadioButton_CheckedChanged. Values
			// outside the four cases change nothing.
			set
			{
				switch ( value )
				{
					case RecurrencePatternFrequency.Daily:		optDaily.Checked = true;	break;
					case RecurrencePatternFrequency.Weekly:		optWeekly.Checked = true;	break;
					case RecurrencePatternFrequency.Monthly:	optMonthly.Checked = true;	break;
					case RecurrencePatternFrequency.Yearly:		optYearly.Checked = true;	break;
				}
			}
		}

        #endregion // PatternFrequency
        
        #region RangeLimit

		/// <summary>
		/// Same scheme as the frequency: no limit first, then by number of occurrences, with
		/// LimitByDate as the fallback.
		/// </summary>
		internal RecurrenceRangeLimit RangeLimit
		{
			get
			{
				if ( optNoLimit.Checked )
					return RecurrenceRangeLimit.NoLimit;
				else if ( optLimitByNumberOfOccurrences.Checked )
					return RecurrenceRangeLimit.LimitByNumberOfOccurrences;

				return RecurrenceRangeLimit.LimitByDate;
			}
			set
			{
				switch ( value )
				{
					case RecurrenceRangeLimit.NoLimit:							optNoLimit.Checked = true;					break;
					case RecurrenceRangeLimit.LimitByNumberOfOccurrences:		optLimitByNumberOfOccurrences.Checked = true;	break;
					case RecurrenceRangeLimit.LimitByDate:						optLimitByDate.Checked = true;				break;
				}
			}
		}

        #endregion // RangeLimit
        
        #region PatternDaysOfWeek

		/// <summary>
		/// The meaning depends on the current frequency, so PatternFrequency must be set before
		/// this property is written or read; writing it under a different frequency changes other
		/// controls.
		/// </summary>
		internal RecurrencePatternDaysOfWeek PatternDaysOfWeek
		{
			get
			{
				if ( PatternFrequency == RecurrencePatternFrequency.Daily )
				{
					// Daily can express only every day or weekdays; the interval text box is read
					// separately by PatternInterval.
					if ( optAllDays.Checked )
						return RecurrencePatternDaysOfWeek.All;
					else
						return RecurrencePatternDaysOfWeek.AllWeekdays;
				}
				else if ( PatternFrequency == RecurrencePatternFrequency.Weekly )
				{
					// Flags are combined bit by bit; with no box checked the result is 0. Example:
					// Monday and Friday checked give Monday | Friday.
					RecurrencePatternDaysOfWeek retVal = 0x00;
					if ( this.chkSunday.Checked )
						retVal |= RecurrencePatternDaysOfWeek.Sunday;
					if ( this.chkMonday.Checked )
						retVal |= RecurrencePatternDaysOfWeek.Monday;
					if ( this.chkTuesday.Checked )
						retVal |= RecurrencePatternDaysOfWeek.Tuesday;
					if ( this.chkWednesday.Checked )
						retVal |= RecurrencePatternDaysOfWeek.Wednesday;
					if ( this.chkThursday.Checked )
						retVal |= RecurrencePatternDaysOfWeek.Thursday;
					if ( this.chkFriday.Checked )
						retVal |= RecurrencePatternDaysOfWeek.Friday;
					if ( this.chkSaturday.Checked )
						retVal |= RecurrencePatternDaysOfWeek.Saturday;
					return retVal;
				}
				else if ( PatternFrequency == RecurrencePatternFrequency.Monthly )
				{
					// The selected item's DataValue holds the SimpleListItem that was added.
					// 
					SimpleListItem dv = null != this.cboDayOfWeekMonthly.SelectedItem ? this.cboDayOfWeekMonthly.SelectedItem.DataValue as SimpleListItem : null;
					// With no selection, or an item whose value is not a SimpleListItem, the
					// result is None.
					return null != dv ? (RecurrencePatternDaysOfWeek)dv.DataValue : RecurrencePatternDaysOfWeek.None;
				}
				else if ( PatternFrequency == RecurrencePatternFrequency.Yearly )
				{
					// The selected item's DataValue holds the SimpleListItem that was added.
					// 
					SimpleListItem dv = null != this.cboDayOfWeekYearly.SelectedItem ? this.cboDayOfWeekYearly.SelectedItem.DataValue as SimpleListItem : null;
					return null != dv ? (RecurrencePatternDaysOfWeek)dv.DataValue : RecurrencePatternDaysOfWeek.None;
				}

				return RecurrencePatternDaysOfWeek.None;
			}
			set
			{
				// Daily: any value other than AllWeekdays selects the every-day option.
				if ( PatternFrequency == RecurrencePatternFrequency.Daily )
				{
					if ( value == RecurrencePatternDaysOfWeek.AllWeekdays )
						this.optAllWeekdays.Checked = true;
					else
						this.optAllDays.Checked = true;
				}
				else if ( PatternFrequency == RecurrencePatternFrequency.Weekly )
				{
                    // Use a try-finally block to prevent the flag from gettting stuck when an
                    // exception gets thrown before setting the flag back to false.
                    // 
                    try
                    {
					    // Clearing with isInitializing set keeps CheckBox_CheckedChanged from
					    // validating the transient state in which no day is checked.
					    this.isInitializing = true;
					    this.chkSunday.Checked		= false;
					    this.chkMonday.Checked		= false;
					    this.chkTuesday.Checked		= false;
					    this.chkWednesday.Checked	= false;
					    this.chkThursday.Checked	= false;
					    this.chkFriday.Checked		= false;
					    this.chkSaturday.Checked	= false;
                    }
                    finally
                    {
						this.isInitializing = false;
                    }

					// Each day flag found in the value checks its box; for Monday | Friday the two
					// boxes are checked one after the other.
					RecurrencePatternDaysOfWeek val = value;
					if ( ( val & RecurrencePatternDaysOfWeek.Sunday	) == RecurrencePatternDaysOfWeek.Sunday		)	this.chkSunday.Checked		= true;
					if ( ( val & RecurrencePatternDaysOfWeek.Monday	) == RecurrencePatternDaysOfWeek.Monday		)	this.chkMonday.Checked		= true;
					if ( ( val & RecurrencePatternDaysOfWeek.Tuesday) == RecurrencePatternDaysOfWeek.Tuesday	)	this.chkTuesday.Checked		= true;
					if ( ( val & RecurrencePatternDaysOfWeek.Wednesday) == RecurrencePatternDaysOfWeek.Wednesday)	this.chkWednesday.Checked = true;
					if ( ( val & RecurrencePatternDaysOfWeek.Thursday) == RecurrencePatternDaysOfWeek.Thursday	)	this.chkThursday.Checked  = true;
					if ( ( val & RecurrencePatternDaysOfWeek.Friday	) == RecurrencePatternDaysOfWeek.Friday		)	this.chkFriday.Checked		= true;
					if ( ( val & RecurrencePatternDaysOfWeek.Saturday) == RecurrencePatternDaysOfWeek.Saturday	)	this.chkSaturday.Checked	= true;
				}
				else if ( PatternFrequency == RecurrencePatternFrequency.Monthly ||
					PatternFrequency == RecurrencePatternFrequency.Yearly )
				{
					// Monthly and yearly combos are set through Text, not by index: the three
					// composite values use fixed words, single days use GetDayOfWeekString.
					string text = string.Empty;
					if ( RecurrencePatternDaysOfWeek.All == value )
					{
						text = "day"; 
					}
					else if ( RecurrencePatternDaysOfWeek.AllWeekdays == value )
					{
						text = "weekday";
					}
					else if ( RecurrencePatternDaysOfWeek.AllWeekendDays == value )
					{
						text = "weekend day";
					}
					else text = this.GetDayOfWeekString( value );

					if (PatternFrequency == RecurrencePatternFrequency.Monthly)
						this.cboDayOfWeekMonthly.Text = text;
					else
						this.cboDayOfWeekYearly.Text = text;
				}
			}
		}

        #endregion // PatternDaysOfWeek
        
        #region OccurrenceStartTime

		internal DateTime OccurrenceStartTime
		{
			get 
			{ 
				// The time of day comes from the start time text and the date from RangeStartDate,
				// with seconds dropped: a start text of 2:30 PM gives 14:30 on the range start
				// day. DateTime.Parse throws on text it cannot read, which the update methods
				// catch.
				DateTime startTime = System.DateTime.Parse( cboOccurrenceStartTime.Text );
				DateTime startDate = this.RangeStartDate;

				return new DateTime( startDate.Year, startDate.Month, startDate.Day, startTime.Hour, startTime.Minute, 0 );
			}
			set { cboOccurrenceStartTime.Text = value.ToString( AppointmentDialog.TimeFormatString ); }
		}

        #endregion // OccurrenceStartTime

        #region OccurrenceDuration

		/// <summary>
		/// Duration as a timespan value
		/// </summary>
		internal TimeSpan OccurrenceDuration
		{
			get 
			{ 
				// Account for when the user has typed in some text before pressing dropdown arrow
				// and that the text is recognized as an item in the dropdown list.
				// Note: This is not a complete fix because the user can still type in an
				// item in the dropdown.
				//
				TimeSpan retVal = TimeSpan.Zero;
				string text = this.cboOccurrenceDuration.Text;
				if ( this.cboOccurrenceDuration.DroppedDown && this.cboOccurrenceDuration.SelectedItem != null )
					text = this.cboOccurrenceDuration.SelectedItem.DataValue.ToString( );
				DateRecurrence.ParseTimeSpan( text, out retVal );
				return retVal;
			}
			// Writes the formatted span; the getter parses the text back with
			// DateRecurrence.ParseTimeSpan, so both must agree on the format.
			set { cboOccurrenceDuration.Text = DateRecurrence.FormatTimeSpan( value, false ); }
		}

        #endregion // OccurrenceDuration

        #region PatternInterval

		internal int PatternInterval
		{
			get 
			{ 
				// Yearly matches no case, so the text stays empty and Convert.ToInt32 throws; the
				// update methods read PatternMonthOfYear instead for yearly. Non-numeric text
				// throws as well.
				string text = string.Empty;

				switch ( this.PatternFrequency )
				{
					case RecurrencePatternFrequency.Daily:		text = this.txtPatternIntervalDaily.Text;												break;
					case RecurrencePatternFrequency.Weekly:		text = this.txtPatternIntervalWeekly.Text;												break;
					// Monthly reads the interval box that belongs to the checked pattern type,
					// explicit or calculated.
					case RecurrencePatternFrequency.Monthly:	text = this.PatternType == RecurrencePatternType.Explicit ? this.txtPatternIntervalExplicitMonthly.Text : this.txtPatternIntervalCalculatedMonthly.Text;	break;
				}
				
				return System.Convert.ToInt32( text );
			}
			set 
			{ 
				string text = value.ToString( );

				switch ( this.PatternFrequency )
				{
					case RecurrencePatternFrequency.Daily:		this.txtPatternIntervalDaily.Text = text;			break;
					case RecurrencePatternFrequency.Weekly:		this.txtPatternIntervalWeekly.Text = text;		break;
					// Both monthly boxes get the value, so switching between the explicit and
					// calculated type shows the same interval.
					case RecurrencePatternFrequency.Monthly:
						this.txtPatternIntervalExplicitMonthly.Text = text;															
						this.txtPatternIntervalCalculatedMonthly.Text = text;															
						break;
				}
			}
		}

        #endregion // PatternInterval
        
        #region PatternType

		internal RecurrencePatternType PatternType
		{
			get 
			{ 
				// Only monthly and yearly have a type choice; daily and weekly report
				// DateRecurrence.defaultPatternType and ignore writes.
				switch ( this.PatternFrequency )
				{
					case RecurrencePatternFrequency.Daily:
					case RecurrencePatternFrequency.Weekly:
						break;
					case RecurrencePatternFrequency.Monthly:
						return this.optExplicitMonthly.Checked ? RecurrencePatternType.Explicit : RecurrencePatternType.Calculated;
					case RecurrencePatternFrequency.Yearly:
						return this.optExplicitYearly.Checked ? RecurrencePatternType.Explicit : RecurrencePatternType.Calculated;
				}

				return DateRecurrence.defaultPatternType;
			}
			set 
			{
				switch ( this.PatternFrequency )
				{
					case RecurrencePatternFrequency.Daily:
					case RecurrencePatternFrequency.Weekly:
						break;
					case RecurrencePatternFrequency.Monthly:
						if ( value == RecurrencePatternType.Explicit )
							this.optExplicitMonthly.Checked = true;
						else
							this.optCalculatedMonthly.Checked = true;
						break;
					case RecurrencePatternFrequency.Yearly:
						if ( value == RecurrencePatternType.Explicit )
							this.optExplicitYearly.Checked = true;
						else
							this.optCalculatedYearly.Checked = true;
						break;
				}
			}
		}

        #endregion // PatternType

        #region RangeMaxOccurrences

		internal int RangeMaxOccurrences
		{
			// Throws on empty or non-numeric text; UpdateRecurrence and OnValueChangeCommitted
			// catch it and report the problem.
			get { return System.Convert.ToInt32( this.txtRangeMaxOccurrences.Text ); }
			set { this.txtRangeMaxOccurrences.Text = value.ToString( ); }
		}

        #endregion // RangeMaxOccurrences
        
        #region PatternDayOfMonth

		internal int PatternDayOfMonth
		{
			get 
			{ 
				// Read from the day box of the current frequency; daily and weekly return
				// DateRecurrence.defaultPatternDayOfMonth, and writes to them are ignored.
				if ( this.PatternFrequency == RecurrencePatternFrequency.Monthly )
					return System.Convert.ToInt32( this.txtPatternDayOfMonthMonthly.Text );
				else if ( this.PatternFrequency == RecurrencePatternFrequency.Yearly )
					return System.Convert.ToInt32( this.txtPatternDayOfMonthYearly.Text );

				return DateRecurrence.defaultPatternDayOfMonth;
			}
			set 
			{
				if ( this.PatternFrequency == RecurrencePatternFrequency.Monthly )
					this.txtPatternDayOfMonthMonthly.Text = value.ToString( );
				else if ( this.PatternFrequency == RecurrencePatternFrequency.Yearly )
					this.txtPatternDayOfMonthYearly.Text = value.ToString( );
			}
		}

        #endregion // PatternDayOfMonth
        
        #region PatternOccurrenceOfDayInMonth

		internal RecurrencePatternOccurrenceOfDayInMonth PatternOccurrenceOfDayInMonth
		{
			get 
			{ 
				if ( this.PatternFrequency == RecurrencePatternFrequency.Monthly )
				{
					SimpleListItem dv = null != this.cboOccurrenceOfDayInMonthMonthly.SelectedItem ? this.cboOccurrenceOfDayInMonthMonthly.SelectedItem.DataValue as SimpleListItem : null;
					return null != dv ? (RecurrencePatternOccurrenceOfDayInMonth)dv.DataValue : RecurrencePatternOccurrenceOfDayInMonth.None;
				}
				else if ( this.PatternFrequency == RecurrencePatternFrequency.Yearly )
				{
					SimpleListItem dv = null != this.cboOccurrenceOfDayInMonthYearly.SelectedItem ? this.cboOccurrenceOfDayInMonthYearly.SelectedItem.DataValue as SimpleListItem : null;
					return null != dv ? (RecurrencePatternOccurrenceOfDayInMonth)dv.DataValue : RecurrencePatternOccurrenceOfDayInMonth.None;
				}
				
				return RecurrencePatternOccurrenceOfDayInMonth.None;
			}
			set 
			{
				// Enum value v selects index v - 1, so the items added by
				// PopulateOccurrenceOfDayInMonthCombos must follow the enum's numbering.
				int index = (int)value - 1;
				if ( PatternFrequency == RecurrencePatternFrequency.Monthly )
					this.cboOccurrenceOfDayInMonthMonthly.SelectedIndex = index;
				else if ( PatternFrequency == RecurrencePatternFrequency.Yearly )
					this.cboOccurrenceOfDayInMonthYearly.SelectedIndex = index;
			}
		}

        #endregion // PatternOccurrenceOfDayInMonth
        
        #region PatternMonthOfYear

		internal int PatternMonthOfYear
		{
			get 
			{ 
				if ( PatternFrequency == RecurrencePatternFrequency.Yearly )
				{
					// The items are the months in order, so index 0 maps to 1 and index 2 to 3;
					// each yearly pattern type has its own month combo.
					if ( this.PatternType == RecurrencePatternType.Explicit )
						return this.cboMonthOfYearExplicitYearly.SelectedIndex + 1;
					else
						return this.cboMonthOfYearCalculatedYearly.SelectedIndex + 1;
				}

				return DateRecurrence.defaultPatternMonthOfYear;
			}
			set 
			{
				if ( this.PatternFrequency == RecurrencePatternFrequency.Yearly )
				{
					// Both combos are set, so either pattern type shows the same month.
					this.cboMonthOfYearExplicitYearly.SelectedIndex = value - 1;
					this.cboMonthOfYearCalculatedYearly.SelectedIndex = value - 1;
				}
			}
		}

        #endregion // PatternMonthOfYear

        #region ContentsChanged

		internal bool ContentsChanged
		{
			get
			{
				// True when forced (the appointment is neither a recurrence root nor attached to
				// one) or when the edited copy no longer matches the snapshot taken at
				// construction.
				return this.forceContentsChanged || ! this.initialAppointmentRecurrence.IsSameAs( appointmentRecurrence );
			}
		}

        #endregion // ContentsChanged

        #region DateFormat

        internal static string DateFormat
        {
			// The day-name token followed by the culture's short date pattern, so a pattern of
			// M/d/yyyy becomes ddd M/d/yyyy.
			get { return "ddd " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern; }
        }

        #endregion // DateFormat

        #endregion // Private Properties

        #region Private Methods

		/// <summary>
		/// Places the pattern, time and range controls at positions and sizes read from resources,
		/// then, if the adjustment percent is a finite non-zero number, widens the dialog and its
		/// controls by that fraction.
		/// </summary>
		private void AdjustLocalizedDialogSize()
		{
			Object percent = SR.GetObject( "RecurrenceDialogAdjustmentPercent" );
			// The cast requires the resource to be a boxed double; any other type throws here.
			double percentChanged = (double)percent;

			// Monthly
			this.optExplicitMonthly.Location		= (Point)SR.GetObject( "RecurrenceDialog_Loc_MonthExpOption" );
			this.optExplicitMonthly.Size			= (Size)SR.GetObject( "RecurrenceDialog_Size_MonthExpOption" );
			this.txtPatternDayOfMonthMonthly.Location		= (Point)SR.GetObject( "RecurrenceDialog_Loc_MonthExpDay" );
			this.txtPatternDayOfMonthMonthly.Size			= (Size)SR.GetObject( "RecurrenceDialog_Size_MonthExpDay" );
			this.lblPatternInterval1Monthly.Location		= (Point)SR.GetObject( "RecurrenceDialog_Loc_MonthExpOfEveryLabel" );
			this.txtPatternIntervalExplicitMonthly.Location	= (Point)SR.GetObject( "RecurrenceDialog_Loc_MonthExpInterval" );
			this.txtPatternIntervalExplicitMonthly.Size		= (Size)SR.GetObject( "RecurrenceDialog_Size_MonthExpInterval" );
			this.lblPatternInterval2Monthly.Location		= (Point)SR.GetObject( "RecurrenceDialog_Loc_MonthExpMonthsLabel" );
			this.optCalculatedMonthly.Location		= (Point)SR.GetObject( "RecurrenceDialog_Loc_MonthCalcOption" );
			this.optCalculatedMonthly.Size			= (Size)SR.GetObject( "RecurrenceDialog_Size_MonthCalcOption" );
			this.cboOccurrenceOfDayInMonthMonthly.Location	= (Point)SR.GetObject( "RecurrenceDialog_Loc_MonthCalcQualifier" );
			this.cboOccurrenceOfDayInMonthMonthly.Size		= (Size)SR.GetObject( "RecurrenceDialog_Size_MonthCalcQualifier" );
			this.cboDayOfWeekMonthly.Location		= (Point)SR.GetObject( "RecurrenceDialog_Loc_MonthCalcDayOfWeek" );
			this.cboDayOfWeekMonthly.Size			= (Size)SR.GetObject( "RecurrenceDialog_Size_MonthCalcDayOfWeek" );
			this.lblPatternInterval3Monthly.Location		= (Point)SR.GetObject( "RecurrenceDialog_Loc_MonthCalcOfEveryLabel" );
			this.txtPatternIntervalCalculatedMonthly.Location= (Point)SR.GetObject( "RecurrenceDialog_Loc_MonthCalcInterval" );
			this.txtPatternIntervalCalculatedMonthly.Size	= (Size)SR.GetObject( "RecurrenceDialog_Size_MonthCalcInterval" );
			this.lblPatternInterval4Monthly.Location		= (Point)SR.GetObject( "RecurrenceDialog_Loc_MonthCalcMonthsLabel" );

			// Yearly
			this.optExplicitYearly.Location		= (Point)SR.GetObject( "RecurrenceDialog_Loc_YearExpOption" );
			this.optExplicitYearly.Size			= (Size)SR.GetObject( "RecurrenceDialog_Size_YearExpOption" );
			this.cboMonthOfYearExplicitYearly.Location	= (Point)SR.GetObject( "RecurrenceDialog_Loc_YearExpMonth" );
			this.cboMonthOfYearExplicitYearly.Size		= (Size)SR.GetObject( "RecurrenceDialog_Size_YearExpMonth" );
			this.txtPatternDayOfMonthYearly.Location		= (Point)SR.GetObject( "RecurrenceDialog_Loc_YearExpDayOfMonth" );
			this.txtPatternDayOfMonthYearly.Size			= (Size)SR.GetObject( "RecurrenceDialog_Size_YearExpDayOfMonth" );
			this.lblYearlyExplicitLabel.Location	= (Point)SR.GetObject( "RecurrenceDialog_Loc_YearExpYearsLabel" );
			this.optCalculatedYearly.Location		= (Point)SR.GetObject( "RecurrenceDialog_Loc_YearCalcOption" );
			this.optCalculatedYearly.Size			= (Size)SR.GetObject( "RecurrenceDialog_Size_YearCalcOption" );
			this.cboOccurrenceOfDayInMonthYearly.Location	= (Point)SR.GetObject( "RecurrenceDialog_Loc_YearCalcQualifier" );
			this.cboOccurrenceOfDayInMonthYearly.Size		= (Size)SR.GetObject( "RecurrenceDialog_Size_YearCalcQualifier" );
			this.cboDayOfWeekYearly.Location		= (Point)SR.GetObject( "RecurrenceDialog_Loc_YearCalcDayOfWeek" );
			this.cboDayOfWeekYearly.Size			= (Size)SR.GetObject( "RecurrenceDialog_Size_YearCalcDayOfWeek" );
			this.lblCalculatedYearly.Location		= (Point)SR.GetObject( "RecurrenceDialog_Loc_YearCalcOfLabel" );
			this.cboMonthOfYearCalculatedYearly.Location	= (Point)SR.GetObject( "RecurrenceDialog_Loc_YearCalcMonthOfYear" );
			this.cboMonthOfYearCalculatedYearly.Size		= (Size)SR.GetObject( "RecurrenceDialog_Size_YearCalcMonthOfYear" );
			
			// Appointment time
			this.lblOccurrenceStartTime.Location= (Point)SR.GetObject( "RecurrenceDialog_Loc_StartTimeLabel" );
			this.cboOccurrenceStartTime.Location= (Point)SR.GetObject( "RecurrenceDialog_Loc_StartTime" );
			this.cboOccurrenceStartTime.Size	= (Size)SR.GetObject( "RecurrenceDialog_Size_StartTime" );
			this.lblEndTime.Location			= (Point)SR.GetObject( "RecurrenceDialog_Loc_EndTimeLabel" );
			this.cboEndTime.Location			= (Point)SR.GetObject( "RecurrenceDialog_Loc_EndTime" );
			this.cboEndTime.Size				= (Size)SR.GetObject( "RecurrenceDialog_Size_EndTime" );
			this.lblOccurrenceDuration.Location	= (Point)SR.GetObject( "RecurrenceDialog_Loc_DurationLabel" );
			this.cboOccurrenceDuration.Location	= (Point)SR.GetObject( "RecurrenceDialog_Loc_Duration" );
			this.cboOccurrenceDuration.Size		= (Size)SR.GetObject( "RecurrenceDialog_Size_Duration" );
			
			// Range
			this.lblRangeStartDate.Location		= (Point)SR.GetObject( "RecurrenceDialog_Loc_RangeStartLabel" );
			this.dtpRangeStartDate.Location		= (Point)SR.GetObject( "RecurrenceDialog_Loc_RangeStart" );
			this.dtpRangeStartDate.Size			= (Size)SR.GetObject( "RecurrenceDialog_Size_RangeStart" );
			this.optNoLimit.Location			= (Point)SR.GetObject( "RecurrenceDialog_Loc_OptNoEnd" );
			this.optNoLimit.Size				= (Size)SR.GetObject( "RecurrenceDialog_Size_OptNoEnd" );
			this.optLimitByNumberOfOccurrences.Location	= (Point)SR.GetObject( "RecurrenceDialog_Loc_OptEndAfter" );
			this.optLimitByNumberOfOccurrences.Size		= (Size)SR.GetObject( "RecurrenceDialog_Size_OptEndAfter" );
			this.txtRangeMaxOccurrences.Location			= (Point)SR.GetObject( "RecurrenceDialog_Loc_EndAfter" );
			this.txtRangeMaxOccurrences.Size				= (Size)SR.GetObject( "RecurrenceDialog_Size_EndAfter" );
			this.lblRangeMaxOccurrences.Location			= (Point)SR.GetObject( "RecurrenceDialog_Loc_EndAfterLabel" );
			this.optLimitByDate.Location		= (Point)SR.GetObject( "RecurrenceDialog_Loc_OptEndBy" );
			this.optLimitByDate.Size			= (Size)SR.GetObject( "RecurrenceDialog_Size_OptEndBy" );
			// A separate resource is used for the date recurrence mode.
			// 
			Point dateLocation = null != this.appointmentRecurrence ? (Point)SR.GetObject( "RecurrenceDialog_Loc_EndBy" ) : (Point)SR.GetObject( "RecurrenceDialog_Loc_EndBy_DateRecurrence" );
			this.dtpRangeEndDate.Location = dateLocation;
			this.dtpRangeEndDate.Size			= (Size)SR.GetObject( "RecurrenceDialog_Size_EndBy" );

			// The calendar combos take the bounds just assigned to the pickers they replaced, so
			// both modes of the form line up.
			if ( null != this.calRangeStartDate )
			{
				this.calRangeStartDate.Location = this.dtpRangeStartDate.Location;
				this.calRangeStartDate.Size		= this.dtpRangeStartDate.Size;
			}

			if ( null != this.calRangeEndDate )
			{
				this.calRangeEndDate.Location = this.dtpRangeEndDate.Location;
				this.calRangeEndDate.Size = this.dtpRangeEndDate.Size;
			}

			// Dialog width adjustment.
			//
			if ( 0.0d != percentChanged && !Double.IsNaN( percentChanged ) &&
				!Double.IsInfinity( percentChanged ) && !Double.IsNegativeInfinity( percentChanged ) && !Double.IsPositiveInfinity( percentChanged ) )
			{
				// Zero means no adjustment, and NaN or an infinity is never used as a factor. The
				// margins are measured before widening so the frames keep the same left and right
				// gaps afterwards.
				int appTimeLeft = this.fraAppointmentTime.Left;
				int appTimeRight = this.ClientSize.Width - ( this.fraAppointmentTime.Width + appTimeLeft );

				int currDialogWidth = DIALOG_WIDTH;
				int currPanelWidth = PANEL_WIDTH;
				int currPanelLeft = PANEL_LEFT;
   
				// Adjust dialog width.
				//
				DIALOG_WIDTH	= DIALOG_WIDTH + (int)( DIALOG_WIDTH * percentChanged );
				PANEL_WIDTH		= PANEL_WIDTH + (int)( PANEL_WIDTH * percentChanged );
				PANEL_LEFT		= PANEL_LEFT + (int)( PANEL_LEFT * percentChanged );
				// Uses the width saved before the statics changed, so the form gets the same value
				// as the new DIALOG_WIDTH.
				this.Width		= currDialogWidth + (int)( currDialogWidth * percentChanged );

				// The frame width is the new client width minus the two saved margins; all three
				// frames receive that width.
				int fraAppTimeWidth = this.ClientSize.Width - ( appTimeLeft + appTimeRight );

				this.fraAppointmentTime.Width = fraAppTimeWidth;
				this.fraRecurrencePattern.Width = fraAppTimeWidth;
				this.fraRecurrenceRange.Width = fraAppTimeWidth;

				// Generally adjust all control bounds to fit.
				//
				this.AdjustControlBoundsHelper( this.Controls, percentChanged );
			}			
		}

		/// <summary>
		/// Walks the control tree recursively. Every control that is not a GroupBox is widened, and
		/// its left edge moved, by the same fraction, except the two separator labels, whose left
		/// edge is kept.
		/// </summary>
		private void AdjustControlBoundsHelper( Control.ControlCollection controls, double percent )
		{
			foreach ( Control ctrl in controls )
			{
				if ( !( ctrl is GroupBox ) )
				{
					double percentOffset = percent;

					//no change for separator labels, used in the UI
					//to separate horizontal sections within the dialog
					//
					if ( ctrl == this.lblSepDark || ctrl == this.lblSepLight )
						percentOffset = 0.0;

					// Example with 0.1: width 100 and left 50 become 110 and 55; for a separator,
					// the width becomes 110 and the left stays 50.
					this.AdjustControlBounds( ctrl, percent, percentOffset );
				}

				// Children of every control, group boxes included, are visited too.
				if ( ctrl.HasChildren )
					this.AdjustControlBoundsHelper( ctrl.Controls, percent );
			}
		}

        // Scales the width and the left position of the control by the specified percentages.
        // 
        private void AdjustControlBounds( Control control, double percentWidthX, double percentOffsetX )
        {
			// Each share is truncated toward zero, so a width of 9 with 0.1 stays 9.
			control.Width = control.Width + (int)( percentWidthX * control.Width );
			control.Left  = control.Left + (int)( percentOffsetX * control.Left );
        }

		/// <summary>
		/// Prefers the calendar's own day description in appointment mode; falls back to the
		/// DateRecurrence string when there is no calendar info or the value does not convert to a
		/// defined DayOfWeek member.
		/// </summary>
		private string GetDayOfWeekString( RecurrencePatternDaysOfWeek dayOfWeek )
		{
			if ( null != this.appointmentRecurrence && null != this.appointmentRecurrence.CalendarInfo )
			{
				// Convert the RecurrencePatternDaysOfWeek value to DayOfWeek value and then use
				// its LongDescriptionResolved.
				// 
				System.DayOfWeek dow = DateRecurrence.GetDayOfWeekFromRecurrencePatternDaysOfWeek( dayOfWeek );
				if ( Enum.IsDefined( typeof( System.DayOfWeek ), dow ) )
						return this.appointmentRecurrence.CalendarInfo.DaysOfWeek[ dow ].LongDescriptionResolved;
			}

			return DateRecurrence.GetRecurrencePatternDaysOfWeekString( dayOfWeek );
		}

        /// <summary>
        /// Order matters: texts are assigned before the accessibility names copy them, the combos
        /// are filled before field values select items in them, and the date-mode layout runs last,
        /// after the fields are filled.
        /// </summary>
        private void InitializeDialogControls()
		{
			this.SetTabStopsForRadioButtons( this );

			// Add literal text.
			//
			this.AssignLocalizedStrings();

			// Configure separators.
			//
			this.lblSepLight.Location = new Point( this.lblSepDark.Left + 1, this.lblSepDark.Top );

			// Initialize date and day of week combos.
			//
			AppointmentRecurrence appRecurrence = appointmentRecurrence;

			// The time combos exist only for the appointment section; the end time list is built
			// relative to the recurrence's start time.
			if ( null != appointmentRecurrence )
			{
				this.PopulateStartTimeCombo( );
				this.PopulateEndTimeCombo( appRecurrence.OccurrenceStartTime );
			}

			// These three combos are filled in both modes because the monthly and yearly panels
			// exist in both.
			this.PopulateDaysOfWeekCombos( );
			this.PopulateMonthsOfYearCombos( );
			this.PopulateOccurrenceOfDayInMonthCombos( );

            // Only populate the duration combo if we are showing the appointment
            // duration options.
            // 
            if ( null != this.appointmentRecurrence )
                this.PopulateDurationCombo();
			
            // Text limits.
			//
			this.txtPatternIntervalDaily.MaxLength = 3;
			// MaxLength caps the typed interval at 999 for daily and at 99 for weekly and both
			// monthly boxes.
			this.txtPatternIntervalWeekly.MaxLength = 2;
			this.txtPatternIntervalExplicitMonthly.MaxLength = 2;
			this.txtPatternIntervalCalculatedMonthly.MaxLength = 2;
			
			// Initialize dialog fields from the recurrence object.
			//
            DateRecurrence dateRecurrence = null != appointmentRecurrence ? (DateRecurrence)appointmentRecurrence : this.dateRecurrence;
            this.InitializeDialogFieldsFromRecurrence( appointmentRecurrence, dateRecurrence );
            
			// Move UI controls around for the dates-based recurrence.
			// 
			if ( null == this.appointmentRecurrence )
            {
                // Date mode: the pattern frame moves up into the hidden time frame's place, and
                // the range frame follows 4 pixels below it.
                this.fraAppointmentTime.Visible = false;
                this.fraRecurrencePattern.Top = this.fraAppointmentTime.Top;
                this.fraRecurrenceRange.Top = this.fraRecurrencePattern.Bottom + 4;
                // We need to keep the cmdOK and cmdCancel on the same line otherwise
                // the form is clipped.
                // 
                // ------------------------------------------------------------------
                this.cmdRemoveRecurrence.Visible = false;
                int padding = RecurrenceDialog.PADDING_DATE_RECURRENCE;
                // The buttons sit right-aligned under the range frame. With a right edge R, button
                // widths of 75 and padding 10, OK starts at R - 160 and Cancel at R - 75, ending
                // at R.
                int top = this.fraRecurrenceRange.Bottom + padding;
                int left = this.fraRecurrenceRange.Right;
                left -= this.cmdOk.Width + this.cmdCancel.Width + padding;
                this.cmdOk.Left = left;
                this.cmdCancel.Left = this.cmdOk.Right + padding;
                this.cmdOk.Top = top;
                this.cmdCancel.Top = top;
                // ------------------------------------------------------------------
				
				// Show an end date.
				// 
                this.lblRangeEndDate.Visible = true;
			    this.lblRangeEndDate.Left = this.lblRangeStartDate.Left;
			    // The end date label goes 10 pixels under the start date label, and the tab order
			    // runs from the start date to the end label and then the end date.
			    this.lblRangeEndDate.Top = this.lblRangeStartDate.Bottom+padding;
			    this.lblRangeEndDate.TabIndex = this.dtpRangeStartDate.TabIndex+1;
			    this.dtpRangeEndDate.TabIndex = this.lblRangeEndDate.TabIndex+1;
			    

				// Date mode has no range-limit choice; the range is given by the start and end
				// dates only.
				this.optLimitByDate.Visible=false;
				this.optLimitByNumberOfOccurrences.Visible=false;
				this.optNoLimit.Visible=false;
				this.txtRangeMaxOccurrences.Visible=false;
				this.lblRangeMaxOccurrences.Visible=false;                
            }
            else
            {
                this.lblRangeEndDate.Visible = false;
            }
        }

		/// <summary>
		/// Copies a recurrence into the controls. The appointment-only parts (time section, max
		/// occurrences, range limit) are skipped when appointmentRecurrence is null; everything
		/// else comes from dateRecurrence.
		/// </summary>
		private void InitializeDialogFieldsFromRecurrence( AppointmentRecurrence appointmentRecurrence, DateRecurrence dateRecurrence )
		{
			if ( null != appointmentRecurrence )
			{
				this.OccurrenceStartTime = appointmentRecurrence.OccurrenceStartTime;
				this.OccurrenceDuration = appointmentRecurrence.OccurrenceDuration;
				// The end time text is start plus duration: 9:00 with 1:30 shows 10:30.
				this.cboEndTime.Text = appointmentRecurrence.OccurrenceStartTime.Add( appointmentRecurrence.OccurrenceDuration ).ToString( AppointmentDialog.TimeFormatString );
			}

			this.RangeStartDate = dateRecurrence.RangeStartDate;
			this.RangeEndDate = dateRecurrence.RangeEndDate;

			if ( null != appointmentRecurrence )
			{
				// Written before the range limit, so the count box already holds the stored count
				// when the limit option is chosen.
				this.RangeMaxOccurrences = appointmentRecurrence.RangeMaxOccurrences;

				// To make sure that we maintain backward compatibility, we need to make sure that
				// this isn't set to no-end date when no-end date isn't allowed. Otherwise a previously
				// recurring apppointment would appear to have a no-end date which the caller may not support.
				//
				if ( ! this.optNoLimit.Enabled && appointmentRecurrence.RangeLimit == RecurrenceRangeLimit.NoLimit )
					this.RangeLimit = RecurrenceRangeLimit.LimitByNumberOfOccurrences;
				else
					this.RangeLimit = appointmentRecurrence.RangeLimit;
			}

			// Frequency goes first: the setters below branch on it, and setting it switches the
			// visible panel.
			this.PatternFrequency = dateRecurrence.PatternFrequency;
			this.PatternInterval = dateRecurrence.PatternInterval;


			RecurrencePatternDaysOfWeek patternDaysOfWeek;

			// Appointment recurrences use their own day mask as is; only date mode replaces an
			// empty mask.
			if ( null == appointmentRecurrence )
			{
				// In dates recurrence editor mode, if the recurrence pattern days of week is 0 and the start dates
				// is defined (as opposed to DateTime.MinValue which is used to specify undefined start date), then
				// set the recurrence days of week to the day of week of the start date.
				// 
				if ( ( (int)dateRecurrence.PatternDaysOfWeek ) == 0 )
				{
					// An empty day mask in date mode becomes the weekday of the range start, or of
					// today when the start is DateTime.MinValue.
					if ( DateTime.MinValue == dateRecurrence.RangeStartDate )
						patternDaysOfWeek = DateRecurrence.GetRecurrencePatternDaysOfWeekFromDayOfWeek( DateTime.Today.DayOfWeek );
					else
						patternDaysOfWeek = DateRecurrence.GetRecurrencePatternDaysOfWeekFromDayOfWeek( dateRecurrence.RangeStartDate.DayOfWeek );
				}
				else
					patternDaysOfWeek = dateRecurrence.PatternDaysOfWeek;
			}
			else
				patternDaysOfWeek = appointmentRecurrence.PatternDaysOfWeek;

			// Applied under the frequency just set: check boxes for weekly, the combo text for
			// monthly or yearly, the daily option otherwise.
			this.PatternDaysOfWeek = patternDaysOfWeek;

			this.PatternDayOfMonth = dateRecurrence.PatternDayOfMonth;
			this.PatternMonthOfYear = dateRecurrence.PatternMonthOfYear;
			this.PatternOccurrenceOfDayInMonth = dateRecurrence.PatternOccurrenceOfDayInMonth;
			// Set last; earlier text writes can check an explicit or calculated option through
			// TextBasedControl_TextChanged, and this assignment settles the final choice.
			this.PatternType = dateRecurrence.PatternType;
		}

		private void AssignLocalizedStrings()
		{
			// Literal text assignment.
			//
			this.lblCalculatedYearly.Text = SR.GetString( "RecurrenceDialog_lblCalculatedYearly_Text" );
			this.optCalculatedYearly.Text = SR.GetString( "RecurrenceDialog_optCalculatedYearly_Text" );
			this.optExplicitYearly.Text	= SR.GetString( "RecurrenceDialog_optExplicitYearly_Text" );
			this.lblPatternIntervalDaily.Text = SR.GetString( "RecurrenceDialog_lblPatternIntervalDaily_Text" );
			this.optAllWeekdays.Text = SR.GetString( "RecurrenceDialog_optAllWeekdays_Text" );
			this.optAllDays.Text = SR.GetString( "RecurrenceDialog_optAllDays_Text" );
			this.lblPatternInterval4Monthly.Text = SR.GetString( "RecurrenceDialog_lblPatternInterval4Monthly_Text" );
			this.lblPatternInterval3Monthly.Text = SR.GetString( "RecurrenceDialog_lblPatternInterval3Monthly_Text" );
			this.optCalculatedMonthly.Text = SR.GetString( "RecurrenceDialog_optCalculatedMonthly_Text" );
			this.lblPatternInterval2Monthly.Text = SR.GetString( "RecurrenceDialog_lblPatternInterval2Monthly_Text" );
			this.lblPatternInterval1Monthly.Text = SR.GetString( "RecurrenceDialog_lblPatternInterval1Monthly_Text" );
			this.optExplicitMonthly.Text = SR.GetString( "RecurrenceDialog_optExplicitMonthly_Text" );
			this.lblPatternInterval2Weekly.Text = SR.GetString( "RecurrenceDialog_lblPatternInterval2Weekly_Text" );
			this.lblPatternInterval1_Weekly.Text = SR.GetString( "RecurrenceDialog_lblPatternInterval1_Weekly_Text" );
			this.cmdRemoveRecurrence.Text = SR.GetString( "RecurrenceDialog_cmdRemoveRecurrence_Text" );
			this.cmdCancel.Text			= SR.GetString( "RecurrenceDialog_cmdCancel_Text" );
			this.fraRecurrenceRange.Text		= SR.GetString( "RecurrenceDialog_fraRecurrenceRange_Text" );
			this.optLimitByDate.Text = SR.GetString( "RecurrenceDialog_optLimitByDate_Text" );
			this.lblRangeMaxOccurrences.Text = SR.GetString( "RecurrenceDialog_lblRangeMaxOccurrences_Text" );
			this.optLimitByNumberOfOccurrences.Text = SR.GetString( "RecurrenceDialog_optLimitByNumberOfOccurrences_Text" );
			this.optNoLimit.Text = SR.GetString( "RecurrenceDialog_optNoLimit_Text" );
			this.lblRangeStartDate.Text = SR.GetString( "RecurrenceDialog_lblRangeStartDate_Text" );
			this.fraRecurrencePattern.Text		= SR.GetString( "RecurrenceDialog_fraRecurrencePattern_Text" );
			this.optYearly.Text					= SR.GetString( "RecurrenceDialog_optYearly_Text" );
			this.optMonthly.Text				= SR.GetString( "RecurrenceDialog_optMonthly_Text" );
			this.optWeekly.Text					= SR.GetString( "RecurrenceDialog_optWeekly_Text" );
			this.optDaily.Text					= SR.GetString( "RecurrenceDialog_optDaily_Text" );
			this.fraAppointmentTime.Text		= SR.GetString( "RecurrenceDialog_fraAppointmentTime_Text" );
			this.lblOccurrenceDuration.Text	= SR.GetString( "RecurrenceDialog_lblOccurrenceDuration_Text" );
			this.lblEndTime.Text				= SR.GetString( "RecurrenceDialog_lblEndTime_Text" );
			this.lblOccurrenceStartTime.Text	= SR.GetString( "RecurrenceDialog_lblOccurrenceStartTime_Text" );
			this.cmdOk.Text						= SR.GetString( "RecurrenceDialog_cmdOk_Text" );

			// The array is read as Sunday through Saturday at indexes 0 to 6.
			string[] daysOfWeek = DateRecurrence.DaysOfWeek;
			this.chkSunday.Text			= daysOfWeek[ 0 ] ;
			this.chkMonday.Text			= daysOfWeek[ 1 ] ;
			this.chkTuesday.Text		= daysOfWeek[ 2 ] ;
			this.chkWednesday.Text		= daysOfWeek[ 3 ] ;
			this.chkThursday.Text		= daysOfWeek[ 4 ] ;
			this.chkFriday.Text			= daysOfWeek[ 5 ] ;
			this.chkSaturday.Text		= daysOfWeek[ 6 ] ;

			// Custom date format in range start date and end date pickers.
			//
			string customDateFormat = SR.GetString( "LDR_AppointmentDialog_Custom" );
			// A non-empty custom format goes to both pickers and both calendar combos. Otherwise
			// only the combos get a format built from the day name and the short date pattern, and
			// the pickers keep theirs.
			if ( null != customDateFormat && 0 < customDateFormat.Length )
			{
				// Set the custom date format for embedded date pickers.
				//
				this.dtpRangeStartDate.CustomFormat = customDateFormat;
				this.dtpRangeEndDate.CustomFormat = customDateFormat;
			}
			else
			{
				customDateFormat = String.Format( "ddd {0}", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern );
			}

			if ( null != this.calRangeStartDate )
				this.calRangeStartDate.Format = customDateFormat;

			if ( null != this.calRangeEndDate )
				this.calRangeEndDate.Format = customDateFormat;

			// Adjust dialog title per whether we edit an appointment recurrence
			// or a date recurrence.
			//
			string dialogCaption = null != this.appointmentRecurrence ? SR.GetString( "RecurrenceDialog_Title" ) : SR.GetString( "RecurrenceDialog_Title_DateRecurrence" );

			// The caption differs by mode: one resource for appointment recurrences and one for
			// date recurrences.
			this.Text = dialogCaption;

			this.lblYearlyExplicitLabel.Text = SR.GetString( "RecurrenceDialog_lblYearlyExplicitLabel_Text" );

			// Accessible assignment
			//
			this.InitializeAccessibility();
		}

		/// <summary>
		/// Accessible names reuse visible texts, so this must run after those texts are assigned.
		/// Each group of controls that reads as one setting shares a single name and description.
		/// </summary>
		private void InitializeAccessibility()
		{
			// Appointment time.
			//
			this.cboOccurrenceStartTime.AccessibleName = this.lblOccurrenceStartTime.Text;
			this.cboOccurrenceStartTime.AccessibleDescription = SR.GetString( "RecurrenceDialog_Appointment_Start_AccessibleDescription" );
			this.cboEndTime.AccessibleName = this.lblEndTime.Text;
			this.cboEndTime.AccessibleDescription = SR.GetString( "RecurrenceDialog_Appointment_End_AccessibleDescription");
			this.cboOccurrenceDuration.AccessibleName = this.lblOccurrenceDuration.Text;
			this.cboOccurrenceDuration.AccessibleDescription = SR.GetString( "RecurrenceDialog_Appointment_Duration_AccessibleDescription" );

			// Occurrence pattern.
			//
			this.optDaily.AccessibleName = this.optDaily.Text;
			this.optDaily.AccessibleDescription = SR.GetString( "RecurrenceDialog_Pattern_Daily_AccessibleDescription" );
			this.optWeekly.AccessibleName = this.optWeekly.Text;
			this.optWeekly.AccessibleDescription = SR.GetString( "RecurrenceDialog_Pattern_Weekly_AccessibleDescription" );
			this.optMonthly.AccessibleName = this.optMonthly.Text;
			this.optMonthly.AccessibleDescription = SR.GetString( "RecurrenceDialog_Pattern_Monthly_AccessibleDescription" );
			this.optYearly.AccessibleName = this.optYearly.Text;
			this.optYearly.AccessibleDescription = SR.GetString( "RecurrenceDialog_Pattern_Yearly_AccessibleDescription" );

			// Occurrence range.
			//
			this.dtpRangeStartDate.AccessibleName = this.lblRangeStartDate.Text;
			this.dtpRangeStartDate.AccessibleDescription = SR.GetString( "RecurrenceDialog_Range_Start_AccessibleDescription" );
			this.optNoLimit.AccessibleName = this.optNoLimit.Text;
			this.optNoLimit.AccessibleDescription = SR.GetString( "RecurrenceDialog_Range_NoEnd_AccessibleDescription" );
			this.optLimitByNumberOfOccurrences.AccessibleName = this.optLimitByNumberOfOccurrences.Text;
			this.optLimitByNumberOfOccurrences.AccessibleDescription = SR.GetString( "RecurrenceDialog_Range_EndAfterOccurrences_AccessibleDescription" );
			// The count box shares the option's name and description, so both report the same
			// setting.
			this.txtRangeMaxOccurrences.AccessibleName = this.optLimitByNumberOfOccurrences.AccessibleName;
			this.txtRangeMaxOccurrences.AccessibleDescription = this.optLimitByNumberOfOccurrences.AccessibleDescription;
			this.optLimitByDate.AccessibleName = this.optLimitByDate.Text;
			this.optLimitByDate.AccessibleDescription = SR.GetString( "RecurrenceDialog_Range_EndByDate_AccessibleDescription" );
			this.dtpRangeEndDate.AccessibleName = this.optLimitByDate.AccessibleName;
			this.dtpRangeEndDate.AccessibleDescription = this.optLimitByDate.AccessibleDescription;

			// Buttons.
			//
			this.cmdOk.AccessibleName = this.cmdOk.Text;
			this.cmdCancel.AccessibleName = this.cmdCancel.Text;
			this.cmdRemoveRecurrence.AccessibleName = this.cmdRemoveRecurrence.Text;
			this.cmdRemoveRecurrence.AccessibleDescription = SR.GetString("RecurrenceDialog_RemoveRecurrence_AccessibleDescription");

			// Daily recurrence pattern.
			//
			this.optAllDays.AccessibleName = SR.GetString( "RecurrenceDialog_Daily_AllDays_AccessibleName" );
			this.optAllDays.AccessibleDescription = SR.GetString( "RecurrenceDialog_Daily_AllDays_AccessibleDescription" );
			this.txtPatternIntervalDaily.AccessibleName = this.optAllDays.AccessibleName;
			this.txtPatternIntervalDaily.AccessibleDescription = this.optAllDays.AccessibleDescription;
			this.lblPatternIntervalDaily.AccessibleName = this.optAllDays.AccessibleName;
			this.lblPatternIntervalDaily.AccessibleDescription = this.optAllDays.AccessibleDescription;

			this.optAllWeekdays.AccessibleName = this.optAllWeekdays.Text;
			this.optAllWeekdays.AccessibleDescription = SR.GetString( "RecurrenceDialog_Daily_Weekdays_AccessibleDescription" );

			// Weekly recurrence pattern.
			//
			this.lblPatternInterval1_Weekly.AccessibleName = SR.GetString( "RecurrenceDialog_Weekly_Interval_AccessibleName" );
			this.lblPatternInterval1_Weekly.AccessibleDescription = SR.GetString( "RecurrenceDialog_Weekly_Interval_AccessibleDescription" );
			this.txtPatternIntervalWeekly.AccessibleName = this.lblPatternInterval1_Weekly.AccessibleName;
			this.txtPatternIntervalWeekly.AccessibleDescription = this.lblPatternInterval1_Weekly.AccessibleDescription;
			this.lblPatternInterval2Weekly.AccessibleName = this.lblPatternInterval1_Weekly.AccessibleName;
			this.lblPatternInterval2Weekly.AccessibleDescription = this.lblPatternInterval1_Weekly.AccessibleDescription;

			this.chkFriday.AccessibleName = this.chkFriday.Text;
			this.chkMonday.AccessibleName = this.chkMonday.Text;
			this.chkSaturday.AccessibleName = this.chkSaturday.Text;
			this.chkSunday.AccessibleName = this.chkSunday.Text;
			this.chkThursday.AccessibleName = this.chkThursday.Text;
			this.chkTuesday.AccessibleName = this.chkTuesday.Text;
			this.chkWednesday.AccessibleName = this.chkWednesday.Text;

			// Monthly recurrence pattern.
			//
			this.optExplicitMonthly.AccessibleName = SR.GetString("RecurrenceDialog_Monthly_Interval_AccessibleName");
			this.optExplicitMonthly.AccessibleDescription = SR.GetString("RecurrenceDialog_Monthly_Interval_AccessibleDescription");
			this.txtPatternDayOfMonthMonthly.AccessibleName = this.optExplicitMonthly.AccessibleName;
			this.txtPatternDayOfMonthMonthly.AccessibleDescription = this.optExplicitMonthly.AccessibleDescription;
			this.lblPatternInterval1Monthly.AccessibleName = this.optExplicitMonthly.AccessibleName;
			this.lblPatternInterval1Monthly.AccessibleDescription = this.optExplicitMonthly.AccessibleDescription;
			this.txtPatternIntervalExplicitMonthly.AccessibleName = this.optExplicitMonthly.AccessibleName;
			this.txtPatternIntervalExplicitMonthly.AccessibleDescription = this.optExplicitMonthly.AccessibleDescription;
			this.lblPatternInterval2Monthly.AccessibleName = this.optExplicitMonthly.AccessibleName;
			this.lblPatternInterval2Monthly.AccessibleDescription = this.optExplicitMonthly.AccessibleDescription;

			this.optCalculatedMonthly.AccessibleName = SR.GetString("RecurrenceDialog_Monthly_DayOfWeek_AccessibleName");
			this.optCalculatedMonthly.AccessibleDescription = SR.GetString("RecurrenceDialog_Monthly_DayOfWeek_AccessibleDescription");
			this.cboOccurrenceOfDayInMonthMonthly.AccessibleName = this.optCalculatedMonthly.AccessibleName;
			this.cboOccurrenceOfDayInMonthMonthly.AccessibleDescription = this.optCalculatedMonthly.AccessibleDescription;
			this.cboDayOfWeekMonthly.AccessibleName = this.optCalculatedMonthly.AccessibleName;
			this.cboDayOfWeekMonthly.AccessibleDescription = this.optCalculatedMonthly.AccessibleDescription;
			this.lblPatternInterval3Monthly.AccessibleName = this.optCalculatedMonthly.AccessibleName;
			this.lblPatternInterval3Monthly.AccessibleDescription = this.optCalculatedMonthly.AccessibleDescription;
			this.txtPatternIntervalCalculatedMonthly.AccessibleName = this.optCalculatedMonthly.AccessibleName;
			this.txtPatternIntervalCalculatedMonthly.AccessibleDescription = this.optCalculatedMonthly.AccessibleDescription;
			this.lblPatternInterval4Monthly.AccessibleName = this.optCalculatedMonthly.AccessibleName;
			this.lblPatternInterval4Monthly.AccessibleDescription = this.optCalculatedMonthly.AccessibleDescription;

			// Yearly recurrence pattern.
			//
			this.optExplicitYearly.AccessibleName = SR.GetString("RecurrenceDialog_Yearly_Explicit_AccessibleName");
			this.optExplicitYearly.AccessibleDescription = SR.GetString("RecurrenceDialog_Yearly_Explicit_AccessibleDescription");
			this.cboMonthOfYearExplicitYearly.AccessibleName = this.optExplicitYearly.AccessibleName;
			this.cboMonthOfYearExplicitYearly.AccessibleDescription = this.optExplicitYearly.AccessibleDescription;
			this.txtPatternDayOfMonthYearly.AccessibleName = this.optExplicitYearly.AccessibleName;
			this.txtPatternDayOfMonthYearly.AccessibleDescription = this.optExplicitYearly.AccessibleDescription;

			this.optCalculatedYearly.AccessibleName = SR.GetString("RecurrenceDialog_Yearly_DayOfMonth_AccessibleName");
			this.optCalculatedYearly.AccessibleDescription = SR.GetString("RecurrenceDialog_Yearly_DayOfMonth_AccessibleDescription");
			this.cboOccurrenceOfDayInMonthYearly.AccessibleName = this.optCalculatedYearly.AccessibleName;
			this.cboOccurrenceOfDayInMonthYearly.AccessibleDescription = this.optCalculatedYearly.AccessibleDescription;
			this.cboDayOfWeekYearly.AccessibleName = this.optCalculatedYearly.AccessibleName;
			this.cboDayOfWeekYearly.AccessibleDescription = this.optCalculatedYearly.AccessibleDescription;
			this.lblCalculatedYearly.AccessibleName = this.optCalculatedYearly.AccessibleName;
			this.lblCalculatedYearly.AccessibleDescription = this.optCalculatedYearly.AccessibleDescription;
			this.cboMonthOfYearCalculatedYearly.AccessibleName = this.optCalculatedYearly.AccessibleName;
			this.cboMonthOfYearCalculatedYearly.AccessibleDescription = this.optCalculatedYearly.AccessibleDescription;

            // Initialize the end date label.
            // 
            this.lblRangeEndDate.Text = SR.GetString( "RecurrenceDialog_lblRangeEndDate_Text" );
		}

        /// <summary>
        /// Attaches (unhook false) or detaches (unhook true) all handlers; Dispose calls it with
        /// true. Removal works with fresh delegate instances because delegates with the same target
        /// and method compare equal.
        /// </summary>
        private void HookDialogControlEvents( bool unhook )
        {
			// Hook.
			//	
			this.HookCheckedChanged( this, unhook );
			this.HookTextChanged( this, unhook );
			this.HookSelectionChangeCommitted( this, unhook );
            this.HookLeave( this, unhook );

			// Hook or unhook specific controls directly.
			//
			if ( !unhook )
			{
				// The time combos also get selection handlers, so picking an item updates the
				// linked end time or duration without waiting for Leave.
				this.cboOccurrenceStartTime.SelectionChanged				+= new EventHandler( OccurrenceTimeComboBox_ItemChanged );
				this.cboOccurrenceStartTime.SelectionChangeCommitted		+= new EventHandler( OccurrenceTimeComboBox_ItemChanged );
				this.cboOccurrenceDuration.SelectionChanged					+= new EventHandler( OccurrenceTimeComboBox_ItemChanged );
				this.cboOccurrenceDuration.SelectionChangeCommitted			+= new EventHandler( OccurrenceTimeComboBox_ItemChanged );
				this.cboEndTime.SelectionChanged							+= new EventHandler( OccurrenceTimeComboBox_ItemChanged );
				this.cboEndTime.SelectionChangeCommitted					+= new EventHandler( OccurrenceTimeComboBox_ItemChanged );
				// Closing lets the dialog raise the calendar's after-close notification.
				this.Closing												+= new System.ComponentModel.CancelEventHandler( this.RecurrenceDialog_Closing );
			}
			else
			{
				this.cboOccurrenceStartTime.SelectionChanged				-= new EventHandler( OccurrenceTimeComboBox_ItemChanged );
				this.cboOccurrenceStartTime.SelectionChangeCommitted		-= new EventHandler( OccurrenceTimeComboBox_ItemChanged );
				this.cboOccurrenceDuration.SelectionChanged					-= new EventHandler( OccurrenceTimeComboBox_ItemChanged );
				this.cboOccurrenceDuration.SelectionChangeCommitted			-= new EventHandler( OccurrenceTimeComboBox_ItemChanged );
				this.cboEndTime.SelectionChanged							-= new EventHandler( OccurrenceTimeComboBox_ItemChanged );
				this.cboEndTime.SelectionChangeCommitted					-= new EventHandler( OccurrenceTimeComboBox_ItemChanged );
				this.Closing												-= new System.ComponentModel.CancelEventHandler( this.RecurrenceDialog_Closing );
			}
        }

		/// <summary>
		/// Recursive over the whole tree: radio buttons and check editors get their handlers, and
		/// every child that has children is searched as well.
		/// </summary>
		private void HookCheckedChanged( Control parent, bool unhook )
		{
			if ( null == parent ) return;

			if ( parent.Controls.Count > 0 )
			{
				foreach ( Control child in parent.Controls )
				{
					if ( child is RadioButton )
					{
						if ( unhook )
							((RadioButton)child).CheckedChanged -= new EventHandler( this.RadioButton_CheckedChanged );
						else
							((RadioButton)child).CheckedChanged += new EventHandler( this.RadioButton_CheckedChanged );
					}
					else if ( child is UltraCheckEditor )
					{
						if ( unhook )
							((UltraCheckEditor)child).CheckedChanged -= new EventHandler( this.CheckBox_CheckedChanged );
						else
							((UltraCheckEditor)child).CheckedChanged += new EventHandler( this.CheckBox_CheckedChanged );
					}
						
					if ( child.Controls.Count > 0 )
						this.HookCheckedChanged( child, unhook );
				}
			}
		}

		private void HookTextChanged( Control parent, bool unhook )
		{
			if ( null == parent ) return;

			if ( parent.Controls.Count > 0 )
			{
				foreach ( Control child in parent.Controls )
				{
					if ( child is TextBox || child is ComboBox || child is DateTimePicker )
					{
						ComboBox childComboBox = child as ComboBox;
						// Drop-down lists only change by selection, so they are skipped here and
						// handled by HookSelectionChangeCommitted.
						if ( null != childComboBox && childComboBox.DropDownStyle == ComboBoxStyle.DropDownList )
						{
							// Check DropDownList ComboBoxes with the SelectionChange event.
							//
							continue;
						}
						if ( unhook )
							child.TextChanged -= new EventHandler( this.TextBasedControl_TextChanged );
						else
							child.TextChanged += new EventHandler( this.TextBasedControl_TextChanged );
					}
						
					if ( child.Controls.Count > 0 )
						this.HookTextChanged( child, unhook );
				}
			}
		}

		private void HookSelectionChangeCommitted( Control parent, bool unhook )
		{
			if ( null == parent ) return;

			if ( parent.Controls.Count > 0 )
			{
				foreach ( Control child in parent.Controls )
				{
					ComboBox childComboBox = child as ComboBox;
					// Only DropDownList combos, the ones skipped by HookTextChanged, get this
					// handler.
					if ( null != childComboBox && childComboBox.DropDownStyle == ComboBoxStyle.DropDownList )
					{
						// Check DropDownList ComboBoxes with the SelectionChange event.
						//
						if ( unhook )
							childComboBox.SelectionChangeCommitted -= new EventHandler( this.DropDownList_SelectionChangeCommitted );
						else
							childComboBox.SelectionChangeCommitted += new EventHandler( this.DropDownList_SelectionChangeCommitted );
					}
						
					if ( child.Controls.Count > 0 )
						this.HookSelectionChangeCommitted( child, unhook );
				}
			}
		}

		private void HookLeave( Control parent, bool unhook )
		{
			if ( null == parent ) return;

			if ( parent.Controls.Count > 0 )
			{
				foreach ( Control child in parent.Controls )
				{
					// Leave is where most fields are validated and written back, through
					// OnLeaveDialogControl.
					if ( child is TextBox || child is CheckBox || child is ComboBox || child is DateTimePicker )
					{
						if ( !unhook )
							child.Leave += new EventHandler( this.OnLeaveDialogControl );
						else
							child.Leave -= new EventHandler( this.OnLeaveDialogControl );
					}
						
					if ( child.Controls.Count > 0 )
						this.HookLeave( child, unhook );
				}
			}
		}

        private void HideAllPanels()
        {
            // Hide all panels.
            //
            this.pnlDaily.Visible = false;
            this.pnlWeekly.Visible = false;
            this.pnlMonthly.Visible = false;
            this.pnlYearly.Visible = false;
        }

        /// <summary>
        /// Every radio button becomes a tab stop, so unchecked options can also be reached with
        /// Tab.
        /// </summary>
        private void SetTabStopsForRadioButtons( Control parent )
		{
			if ( null == parent ) return;

			if ( parent.Controls.Count > 0 )
			{
				foreach ( Control child in parent.Controls )
				{
					if ( child is RadioButton )
					{
						child.TabStop = true;
					}
						
					if ( child.Controls.Count > 0 )
						this.SetTabStopsForRadioButtons( child );
				}
			}
		}

		/// <summary>
		/// The start list comes from UltraCalendarInfo.PopulateListWithAppointmentTimes, which is
		/// given the appointment's calendar info or null.
		/// </summary>
		private void PopulateStartTimeCombo( )
		{
			this.cboOccurrenceStartTime.Items.Clear( );

			UltraCalendarInfo calendarInfo = null != this.appointment ? this.appointment.CalendarInfo : null;
			// 48 is only the starting capacity; the list grows to whatever the fill call adds.
			ArrayList times = new ArrayList( 48 );
			UltraCalendarInfo.PopulateListWithAppointmentTimes( calendarInfo, times );
			foreach ( object item in times )
			{
				this.cboOccurrenceStartTime.Items.Add( item );
			}			
		}

		/// <summary>
		/// Fills 48 half-hour steps after the start time. With a duration under one day each entry
		/// is the time plus the formatted step, so from 9:00 step 3 gives 10:30 with a 90-minute
		/// suffix; with a day or more the list starts at midnight with no suffix.
		/// </summary>
		private void PopulateEndTimeCombo( DateTime startTime )
		{
			this.cboEndTime.Items.Clear( );

			// Based on the duration, show the time with the duration appended.
			// 
			bool isTwoHourFormat = this.OccurrenceDuration.TotalDays < 1.0;
			
			UltraCalendarInfo calendarInfo = this.appointment.CalendarInfo;

			// Longer durations list times from midnight because the end can fall on any time of a
			// later day.
			if ( ! isTwoHourFormat )
				startTime = new DateTime( startTime.Year, startTime.Month, startTime.Day, 0, 0, 0 );

			for ( int i = 0; i < 48; i++ )
			{
				TimeSpan ts = new TimeSpan( 0, i*30, 0 );
				DateTime dt = startTime.Add( ts );

				// Check if the time is within the logical day and don't add the item if it
				// is outside the logical day.
				// 
				if ( null != calendarInfo && calendarInfo.IsLogicalDayDifferent && ! calendarInfo.IsTimeInLogicalDay( dt ) )
					continue;

				string endTime = dt.ToString( AppointmentDialog.TimeFormatString ) + ( isTwoHourFormat ? " " + DateRecurrence.FormatTimeSpan( ts, true ) : string.Empty );

				this.cboEndTime.Items.Add( endTime );
			}
		}

		private void PopulateMonthsOfYearCombos( )
		{
			this.cboMonthOfYearExplicitYearly.Items.Clear( );
			this.cboMonthOfYearCalculatedYearly.Items.Clear( );

			string[] months = DateRecurrence.MonthsOfYear;

			// Both yearly combos get the same month list, so one index means the same month in
			// each.
			for ( int i = 0; i < (int)months.GetLength(0); i++ )
			{
				this.cboMonthOfYearExplicitYearly.Items.Add( months[ i ] );
				this.cboMonthOfYearCalculatedYearly.Items.Add( months[ i ] );
			}
		}

		/// <summary>
		/// Ten items: three composite entries, then the seven single days; each list item object is
		/// shared by both combos.
		/// </summary>
		private void PopulateDaysOfWeekCombos( )
		{
			this.cboDayOfWeekMonthly.Items.Clear( );
			this.cboDayOfWeekYearly.Items.Clear( );

			SimpleListItem sli = null;

			// Add composite days of week.
			//
			sli = new SimpleListItem( SR.GetString( "LOC_DaysOfWeekCombo_Day" ), RecurrencePatternDaysOfWeek.All );
			this.cboDayOfWeekMonthly.Items.Add( sli );
			this.cboDayOfWeekYearly.Items.Add( sli );

			sli = new SimpleListItem( SR.GetString( "LOC_DaysOfWeekCombo_Weekday" ), RecurrencePatternDaysOfWeek.AllWeekdays );
			this.cboDayOfWeekMonthly.Items.Add( sli );
			this.cboDayOfWeekYearly.Items.Add( sli );

			sli = new SimpleListItem( SR.GetString( "LOC_DaysOfWeekCombo_WeekendDay" ), RecurrencePatternDaysOfWeek.AllWeekendDays );
			this.cboDayOfWeekMonthly.Items.Add( sli );
			this.cboDayOfWeekYearly.Items.Add( sli );

			// Add individual days of week.
			//
			for ( int i = 1; i <= 64; i *= 2 )
			{
				// i runs 1, 2, 4, ... 64, the seven single-bit day values.
				RecurrencePatternDaysOfWeek val = (RecurrencePatternDaysOfWeek)i;

				string day = this.GetDayOfWeekString( val );
				sli = new SimpleListItem( day, val );
				this.cboDayOfWeekMonthly.Items.Add( sli );
				this.cboDayOfWeekYearly.Items.Add( sli );
			}
		}

		/// <summary>
		/// Five items in enum order, matching the index = value - 1 rule of
		/// PatternOccurrenceOfDayInMonth.
		/// </summary>
		private void PopulateOccurrenceOfDayInMonthCombos( )
		{
			this.cboOccurrenceOfDayInMonthMonthly.Items.Clear( );
			this.cboOccurrenceOfDayInMonthYearly.Items.Clear( );

			SimpleListItem sli = null;

			// Add the occurrences of a day in the month.
			//
			sli = new SimpleListItem( SR.GetString( "LOC_First" ), RecurrencePatternOccurrenceOfDayInMonth.First );
			this.cboOccurrenceOfDayInMonthMonthly.Items.Add( sli );
			this.cboOccurrenceOfDayInMonthYearly.Items.Add( sli );

			sli = new SimpleListItem( SR.GetString( "LOC_Second" ), RecurrencePatternOccurrenceOfDayInMonth.Second );
			this.cboOccurrenceOfDayInMonthMonthly.Items.Add( sli );
			this.cboOccurrenceOfDayInMonthYearly.Items.Add( sli );

			sli = new SimpleListItem( SR.GetString( "LOC_Third" ), RecurrencePatternOccurrenceOfDayInMonth.Third );
			this.cboOccurrenceOfDayInMonthMonthly.Items.Add( sli );
			this.cboOccurrenceOfDayInMonthYearly.Items.Add( sli );

			sli = new SimpleListItem( SR.GetString( "LOC_Fourth" ), RecurrencePatternOccurrenceOfDayInMonth.Fourth );
			this.cboOccurrenceOfDayInMonthMonthly.Items.Add( sli );
			this.cboOccurrenceOfDayInMonthYearly.Items.Add( sli );

			sli = new SimpleListItem( SR.GetString( "LOC_Last" ), RecurrencePatternOccurrenceOfDayInMonth.Last );
			this.cboOccurrenceOfDayInMonthMonthly.Items.Add( sli );
			this.cboOccurrenceOfDayInMonthYearly.Items.Add( sli );
		}

		/// <summary> Prepares the duration combo items. </summary>
		private void PopulateDurationCombo( ) 
		{ 
			// The items are display strings; OccurrenceDuration later parses whichever text is
			// chosen or typed.
			this.cboOccurrenceDuration.Items.Clear(); 
			this.cboOccurrenceDuration.Items.Add(SR.GetString("LOC_ZeroMinutes"));
			this.cboOccurrenceDuration.Items.Add( SR.GetString( "LOC_Minutes", "5" ) );
			this.cboOccurrenceDuration.Items.Add( SR.GetString( "LOC_Minutes", "10" ) );
			this.cboOccurrenceDuration.Items.Add( SR.GetString( "LOC_Minutes", "15" ) );
			this.cboOccurrenceDuration.Items.Add( SR.GetString( "LOC_Minutes", "30" ) );

			// Hours
			this.cboOccurrenceDuration.Items.Add( SR.GetString( "LOC_Hour", "1" ) );
			this.cboOccurrenceDuration.Items.Add( SR.GetString( "LOC_Hours", "2" ) );
			this.cboOccurrenceDuration.Items.Add( SR.GetString( "LOC_Hours", "3" ) );
			this.cboOccurrenceDuration.Items.Add( SR.GetString( "LOC_Hours", "4" ) );
			this.cboOccurrenceDuration.Items.Add( SR.GetString( "LOC_Hours", "5" ) );
			this.cboOccurrenceDuration.Items.Add( SR.GetString( "LOC_Hours", "6" ) );
			this.cboOccurrenceDuration.Items.Add( SR.GetString( "LOC_Hours", "7" ) );
			this.cboOccurrenceDuration.Items.Add( SR.GetString( "LOC_Hours", "8" ) );
			this.cboOccurrenceDuration.Items.Add( SR.GetString( "LOC_Hours", "9" ) );
			this.cboOccurrenceDuration.Items.Add( SR.GetString( "LOC_Hours", "10" ) );
			this.cboOccurrenceDuration.Items.Add( SR.GetString( "LOC_Hours", "11" ) );
			this.cboOccurrenceDuration.Items.Add( SR.GetString( "LOC_Days", ".5" ) );
			this.cboOccurrenceDuration.Items.Add( SR.GetString( "LOC_Hours", "18" ) );


			// Days
			this.cboOccurrenceDuration.Items.Add( SR.GetString( "LOC_Day", "1" ) ); 
			this.cboOccurrenceDuration.Items.Add( SR.GetString( "LOC_Days", "2" ) );
			this.cboOccurrenceDuration.Items.Add( SR.GetString( "LOC_Days", "3" ) );
			this.cboOccurrenceDuration.Items.Add( SR.GetString( "LOC_Days", "4" ) );

			// Weeks
			this.cboOccurrenceDuration.Items.Add( SR.GetString( "LOC_Week", "1" ) );
			this.cboOccurrenceDuration.Items.Add( SR.GetString( "LOC_Weeks", "2" ) );
		}

		/// <summary>
		/// Writes defaults for a newly chosen frequency, all derived from the range start date.
		/// suspendUpdate keeps the resulting change handlers from writing to the recurrence or
		/// refreshing the end date midway, and is cleared even if a setter throws.
		/// </summary>
		private void ResetRecurrencePatternValues( RecurrencePatternFrequency patternFrequency )
		{
			try
			{
				this.suspendUpdate = true;

				switch ( patternFrequency )
				{
					case RecurrencePatternFrequency.Daily:
					case RecurrencePatternFrequency.Weekly:
						this.PatternInterval = DateRecurrence.defaultPatternInterval;
						// Daily resets to every day; weekly resets to the start date's weekday
						// alone, for example Wednesday only.
						this.PatternDaysOfWeek = patternFrequency == RecurrencePatternFrequency.Daily ? RecurrencePatternDaysOfWeek.All : DateRecurrence.GetRecurrencePatternDaysOfWeekFromDayOfWeek( this.RangeStartDate.DayOfWeek );
						break;

					case RecurrencePatternFrequency.Monthly:
					case RecurrencePatternFrequency.Yearly:
						// Yearly has no interval box, so it gets the start month instead; a start
						// in month 6 selects index 5 in both month combos.
						if ( patternFrequency == RecurrencePatternFrequency.Monthly )
							this.PatternInterval = DateRecurrence.defaultPatternInterval;
						else
							this.PatternMonthOfYear = this.RangeStartDate.Month;
						this.PatternDayOfMonth = RangeStartDate.Day;
						// The calculated fields are primed too, so switching to the calculated
						// type later shows the start date's own occurrence, for example the third
						// Tuesday.
						this.PatternOccurrenceOfDayInMonth = DateRecurrence.GetOccurrenceOfDayInMonth( this.RangeStartDate );
						this.PatternDaysOfWeek = DateRecurrence.GetRecurrencePatternDaysOfWeekFromDayOfWeek( this.RangeStartDate.DayOfWeek );
						// The explicit type is selected by default.
						this.PatternType = RecurrencePatternType.Explicit;
						break;
				}
			}
			finally
			{
				this.suspendUpdate = false;
			}
		}

		/// <summary>
		/// Replaces a picker with a calendar combo at the same place, tab position and format, one
		/// pixel taller, and records it in the matching calRange field. If removing or adding the
		/// controls raises SecurityException, the picker stays in the form and the field stays
		/// null.
		/// </summary>
		private void SwapCalendarCombo( DateTimePicker picker )
		{
			UltraCalendarCombo calCombo = new UltraCalendarCombo( );
			calCombo.AllowNull = false;
			calCombo.Size		= new Size( picker.Size.Width, picker.Size.Height + 1 );
			calCombo.Location	= picker.Location;
			calCombo.Visible	= true;
			calCombo.Enabled	= picker.Enabled;
			calCombo.Format		= picker.CustomFormat;
			calCombo.TabIndex	= picker.TabIndex;

			try
			{
				Control parent = ScheduleUtilities.GetParent( picker );
				parent.Controls.Remove( picker );
				parent.Controls.Add( calCombo );

				// The two range pickers are the only ones recorded; any other picker would be
				// swapped without a reference kept.
				if ( picker == this.dtpRangeStartDate )
					this.calRangeStartDate = calCombo;
				else if ( picker == this.dtpRangeEndDate )
					this.calRangeEndDate = calCombo;
			}
			catch ( SecurityException )
			{ 
				// Keep the date picker when the controls cannot be swapped.
			}
		}

        /// <summary>
        /// Mirrors the recurrence's RangeEndDate into the date controls in appointment mode;
        /// skipped while initializing or while defaults are being reset.
        /// </summary>
        private void UpdateRangeEndDate()
		{
            if (isInitializing || suspendUpdate) return;

			// Update the end date.
			//
			if ( null != this.appointmentRecurrence )
			{
				this.RangeEndDate = this.appointmentRecurrence.RangeEndDate;
			}
        }

        /// <summary>
        /// Rebuilds the duration after an end time was picked: keep the whole days of the current
        /// duration and add the end-minus-start difference, wrapping a negative total by one day.
        /// Any exception leaves the duration as it was.
        /// </summary>
        private void UpdateOccurrenceDuration()
        {
            try
            {
                // Take into account the shift offset and shift duration.
				// 
				int dayInterval = (int)this.OccurrenceDuration.TotalDays;
                TimeSpan startEndTimeDelta = this.StartTimeEndTimeDelta;
				// Start 22:00, end 1:00, whole days 0: 0 * 1440 - 1260 gives -1260 minutes,
				// wrapped to 180. With two whole days, start 9:00 and end 11:00 it gives 3000
				// minutes.
				TimeSpan newOccurenceDuration = new TimeSpan( 0, ( dayInterval * 1440 ) + (int)startEndTimeDelta.TotalMinutes, 0 );
				if ( newOccurenceDuration.TotalMinutes < 0 )
					newOccurenceDuration = new TimeSpan( 0, (int)( 1440 + newOccurenceDuration.TotalMinutes ), 0 );
				// Writing the property reformats the duration text; the copy is then updated in
				// appointment mode.
				this.OccurrenceDuration = newOccurenceDuration;

                if (null != this.appointmentRecurrence)
                    this.appointmentRecurrence.OccurrenceDuration = this.OccurrenceDuration;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Recomputes the end time from the start text and current duration and refills the end
        /// list around the start; start 9:00 with 1:30 gives 10:30. Unreadable start text leaves
        /// both combos unchanged.
        /// </summary>
        private void UpdateEndTime()
        {
            try
            {
                DateTime startTime = System.DateTime.Parse( this.cboOccurrenceStartTime.Text );
                DateTime endTime = startTime;
				TimeSpan orgOccurrenceDuration = this.OccurrenceDuration;
				PopulateEndTimeCombo( endTime );
				this.cboEndTime.Text = endTime.Add( this.OccurrenceDuration ).ToString( AppointmentDialog.TimeFormatString );
            }
            catch
            {
            }
        }
        
		/// <summary>
		/// End minus start from the two time texts. Both parse onto the same current date, so an
		/// end before the start gives a negative span; parse failures give zero.
		/// </summary>
		private TimeSpan StartTimeEndTimeDelta
		{
			get
			{
				try
				{
					DateTime startTime = System.DateTime.Parse( this.cboOccurrenceStartTime.Text );

					string endTimeStr = this.cboEndTime.Text;
					// Text from the first space-parenthesis on is dropped before parsing, removing
					// a suffix such as the one the end list can carry.
					int index = endTimeStr.IndexOf(" (");
					if ( !(index < 0) )
						endTimeStr = endTimeStr.Substring(0, index);

					DateTime endTime = System.DateTime.Parse( endTimeStr );
					return endTime.Subtract( startTime );
				}
				catch
				{
					return TimeSpan.Zero;
				}
			}
		}

		private void UpdateRecurrence( )
		{
			this.UpdateRecurrence( false );
		}

		// Returns false if the recurrence could not be updated from the dialog fields.
		// 
		private bool UpdateRecurrence( bool showMessageBox )
        {
			// Nothing to write in date mode or while loading, and that counts as success.
			if ( isInitializing || null == this.appointmentRecurrence )
				return true;

			AppointmentRecurrence appRecurrence = this.appointmentRecurrence;
			RecurrencePatternFrequency patternFrequency = this.PatternFrequency;
			bool isMonthly = patternFrequency == RecurrencePatternFrequency.Monthly;
			bool isYearly = patternFrequency == RecurrencePatternFrequency.Yearly;
			// Fields are written one by one; a failing getter or setter stops at that field, the
			// fields before it keep their new values, and the method reports false.
			try
			{
				appRecurrence.OccurrenceStartTime = this.OccurrenceStartTime;
				appRecurrence.OccurrenceDuration = this.OccurrenceDuration;
				appRecurrence.PatternFrequency = this.PatternFrequency;

				// Day of month, occurrence and type apply only to monthly and yearly patterns.
				if ( isMonthly | isYearly )
				{
					appRecurrence.PatternDayOfMonth = this.PatternDayOfMonth;
					appRecurrence.PatternOccurrenceOfDayInMonth = this.PatternOccurrenceOfDayInMonth;
					appRecurrence.PatternType = this.PatternType;
				}

				appRecurrence.PatternDaysOfWeek = this.PatternDaysOfWeek;

				// Yearly recurrences use the month of the year instead of the interval.
				//
				if ( ! isYearly )
					appRecurrence.PatternInterval = this.PatternInterval;
				else
					appRecurrence.PatternMonthOfYear = this.PatternMonthOfYear;

				// The range limit and count exist on appointment recurrences only; the date-mode
				// counterpart writes just the two dates.
				appRecurrence.RangeEndDate = this.RangeEndDate;
				appRecurrence.RangeLimit = this.RangeLimit;
				appRecurrence.RangeMaxOccurrences = this.RangeMaxOccurrences;
				appRecurrence.RangeStartDate = this.RangeStartDate;
			}
			catch ( Exception e )
			{
				// The exception text is shown as is when asked; the Recurrence getter calls
				// without a message box.
				if ( showMessageBox )
				{
					UltraMessageBoxManager.Show( e.Message,
						SR.GetString( "RecurrenceDialog_Error_MessageBox_Caption" ),
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning );
				}

				return false;
			}

			return true;
        }

		/// <summary>
		/// Date-mode counterpart of UpdateRecurrence, without the time fields and range-limit
		/// fields.
		/// </summary>
		private bool UpdateDateRecurrence( bool showMessageBox )
		{
			if ( isInitializing || null == this.dateRecurrence )
				return true;

			DateRecurrence dateRecurrence = this.dateRecurrence;
			RecurrencePatternFrequency patternFrequency = this.PatternFrequency;
			bool isMonthly = patternFrequency == RecurrencePatternFrequency.Monthly;
			bool isYearly = patternFrequency == RecurrencePatternFrequency.Yearly;
			try
			{
				dateRecurrence.PatternFrequency = this.PatternFrequency;

				if ( isMonthly | isYearly )
				{
					dateRecurrence.PatternDayOfMonth = this.PatternDayOfMonth;
					dateRecurrence.PatternOccurrenceOfDayInMonth = this.PatternOccurrenceOfDayInMonth;
					dateRecurrence.PatternType = this.PatternType;
				}

				dateRecurrence.PatternDaysOfWeek = this.PatternDaysOfWeek;

				// Yearly recurrences use the month of the year instead of the interval.
				//
				if ( ! isYearly )
					dateRecurrence.PatternInterval = this.PatternInterval;
				else
					dateRecurrence.PatternMonthOfYear = this.PatternMonthOfYear;

				dateRecurrence.RangeEndDate = this.RangeEndDate;
				dateRecurrence.RangeStartDate = this.RangeStartDate;
			}
			catch ( Exception e )
			{
				if ( showMessageBox )
				{
					UltraMessageBoxManager.Show( e.Message,
						SR.GetString( "RecurrenceDialog_MessageBox_Caption_DateRecurrence" ),
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning );
				}

				return false;
			}

			return true;
		}

		// Limits the occurrence duration to the length of the recurrence frequency.
		// 
		private void VerifyCurrentDuration( )
		{
			// Caps the duration at 1 day for daily, 7 for weekly, 30 for monthly and 365 for
			// yearly; a ten-day duration under weekly becomes seven days.
			TimeSpan OccurrenceDuration = this.OccurrenceDuration;
			double maxOccurrenceDurationInDays = 0.0;
			
			switch ( this.PatternFrequency )
			{
				case RecurrencePatternFrequency.Daily:
					maxOccurrenceDurationInDays = 1.0;
					break;
				case RecurrencePatternFrequency.Weekly:
					maxOccurrenceDurationInDays = 7.0;
					break;
				case RecurrencePatternFrequency.Monthly:
					maxOccurrenceDurationInDays = 30.0;
					break;
				case RecurrencePatternFrequency.Yearly:
					maxOccurrenceDurationInDays = 365.0;
					break;
			}

			if ( OccurrenceDuration.TotalDays > maxOccurrenceDurationInDays )
				this.OccurrenceDuration = new TimeSpan( (int)maxOccurrenceDurationInDays, 0, 0, 0 );
		}

		private void UpdateAppStylingSettings()
		{
            // Enabled styling applies everything except client appearance settings; disabled
            // styling inherits. The style set and library then go to every child control.
            this.inboxControlStyler1.ApplyAppStyling = this.useAppStyling
                ? Infragistics.Win.AppStyling.Runtime.ApplyAppStyling.YesExceptForClientAppearanceSettings
                : Infragistics.Win.AppStyling.Runtime.ApplyAppStyling.Inherit;

            this.inboxControlStyler1.DefaultStyleSetName = this.styleSetName;

			StyleUtilities.SynchronizeComponentRoleSettingsOnChildren( this, this.useAppStyling, this.styleSetName, true, this.styleLibraryName );
		}

		#endregion //Private Methods

		#region Base Class Overrides

		/// <summary>
		/// Disposes the instance of the RecurrenceDialog object.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// Unhook delegates.
			//
			if ( disposing )
			{
				// Detaches every handler before the components are disposed.
				this.HookDialogControlEvents( true );
				
				if( components != null )
				{
					components.Dispose();
				}
			}
	  
			base.Dispose( disposing );
		}

        protected override void OnLoad( EventArgs e )
        {
            base.OnLoad( e );

            // Style settings made before the handle existed take effect here.
            this.UpdateAppStylingSettings();
        }

		#endregion //Base Class Overrides

		#region Private Instance Variables

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Null unless SwapCalendarCombo replaced the matching picker.
		/// </summary>
		private UltraCalendarCombo calRangeStartDate;
		private UltraCalendarCombo calRangeEndDate;


        private Infragistics.Win.Misc.UltraGroupBox fraAppointmentTime;
        private Infragistics.Win.Misc.UltraGroupBox fraRecurrencePattern;
        private Infragistics.Win.Misc.UltraGroupBox fraRecurrenceRange;
        private Infragistics.Win.Misc.UltraButton cmdOk;
        private Infragistics.Win.Misc.UltraButton cmdCancel;
        private Infragistics.Win.Misc.UltraButton cmdRemoveRecurrence;

        private Infragistics.Win.Misc.UltraLabel lblOccurrenceStartTime;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cboOccurrenceStartTime;
		private Infragistics.Win.Misc.UltraLabel lblEndTime;
		private Infragistics.Win.Misc.UltraLabel lblOccurrenceDuration;

        private System.Windows.Forms.RadioButton optDaily;
        private System.Windows.Forms.RadioButton optWeekly;
		private System.Windows.Forms.RadioButton optMonthly;
		private System.Windows.Forms.RadioButton optYearly;
		private Infragistics.Win.Misc.UltraLabel lblSepLight;
		private Infragistics.Win.Misc.UltraLabel lblSepDark;
		private System.Windows.Forms.Panel pnlWeekly;
		private System.Windows.Forms.Panel pnlMonthly;
		private System.Windows.Forms.Panel pnlDaily;
		private System.Windows.Forms.Panel pnlYearly;
		private System.Windows.Forms.RadioButton optAllDays;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPatternIntervalDaily;
		private System.Windows.Forms.RadioButton optAllWeekdays;
		private Infragistics.Win.Misc.UltraLabel lblPatternInterval1_Weekly;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPatternIntervalWeekly;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSunday;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMonday;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkTuesday;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkWednesday;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkThursday;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkFriday;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSaturday;
		private System.Windows.Forms.RadioButton optExplicitMonthly;
		private System.Windows.Forms.RadioButton optCalculatedMonthly;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboOccurrenceOfDayInMonthMonthly;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboDayOfWeekMonthly;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPatternIntervalExplicitMonthly;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPatternIntervalCalculatedMonthly;
		private System.Windows.Forms.RadioButton optExplicitYearly;
		private Infragistics.Win.Misc.UltraLabel lblCalculatedYearly;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboDayOfWeekYearly;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboOccurrenceOfDayInMonthYearly;
		private System.Windows.Forms.RadioButton optCalculatedYearly;
		private Infragistics.Win.Misc.UltraLabel lblPatternInterval2Weekly;
		private Infragistics.Win.Misc.UltraLabel lblPatternInterval4Monthly;
		private Infragistics.Win.Misc.UltraLabel lblPatternInterval3Monthly;
		private Infragistics.Win.Misc.UltraLabel lblPatternInterval2Monthly;
		private Infragistics.Win.Misc.UltraLabel lblPatternInterval1Monthly;
		private Infragistics.Win.Misc.UltraLabel lblPatternIntervalDaily;
		private System.Windows.Forms.RadioButton optNoLimit;
		private System.Windows.Forms.RadioButton optLimitByNumberOfOccurrences;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRangeMaxOccurrences;
		private Infragistics.Win.Misc.UltraLabel lblRangeMaxOccurrences;
		private System.Windows.Forms.RadioButton optLimitByDate;
		private System.Windows.Forms.DateTimePicker dtpRangeEndDate;
		private System.Windows.Forms.DateTimePicker dtpRangeStartDate;
		private Infragistics.Win.Misc.UltraLabel lblRangeStartDate;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboEndTime;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboOccurrenceDuration;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPatternDayOfMonthMonthly;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPatternDayOfMonthYearly;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cboMonthOfYearCalculatedYearly;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cboMonthOfYearExplicitYearly;
		private Infragistics.Win.Misc.UltraLabel lblYearlyExplicitLabel;

        private Infragistics.Win.Misc.UltraLabel lblRangeEndDate;
        /// <summary>
        /// Starts disabled; TouchEnabled switches it and re-lays out the form.
        /// </summary>
        private Infragistics.Win.Touch.UltraTouchProvider ultraTouchProvider1;

        #region Styling

        private Infragistics.Win.Misc.UltraGroupBox grpMain;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        /// <summary>
        /// Its mode and style set are set by UpdateAppStylingSettings.
        /// </summary>
        private Infragistics.Win.AppStyling.Runtime.InboxControlStyler inboxControlStyler1;

        #endregion //Styling

		#endregion //Private Instance Variables

		#region Windows Form Designer generated code

        /// <summary>
        /// Designer-built tree: three frames and four pattern panels inside grpMain, with bounds
        /// and texts applied from resources; the constructor replaces the texts and many bounds
        /// right after this runs.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecurrenceDialog));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.fraAppointmentTime = new Infragistics.Win.Misc.UltraGroupBox();
            this.cboOccurrenceDuration = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblOccurrenceDuration = new Infragistics.Win.Misc.UltraLabel();
            this.cboEndTime = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblEndTime = new Infragistics.Win.Misc.UltraLabel();
            this.cboOccurrenceStartTime = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblOccurrenceStartTime = new Infragistics.Win.Misc.UltraLabel();
            this.fraRecurrencePattern = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblSepDark = new Infragistics.Win.Misc.UltraLabel();
            this.lblSepLight = new Infragistics.Win.Misc.UltraLabel();
            this.optYearly = new System.Windows.Forms.RadioButton();
            this.optMonthly = new System.Windows.Forms.RadioButton();
            this.optWeekly = new System.Windows.Forms.RadioButton();
            this.optDaily = new System.Windows.Forms.RadioButton();
            this.fraRecurrenceRange = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblRangeEndDate = new Infragistics.Win.Misc.UltraLabel();
            this.dtpRangeEndDate = new System.Windows.Forms.DateTimePicker();
            this.optLimitByDate = new System.Windows.Forms.RadioButton();
            this.lblRangeMaxOccurrences = new Infragistics.Win.Misc.UltraLabel();
            this.txtRangeMaxOccurrences = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.optLimitByNumberOfOccurrences = new System.Windows.Forms.RadioButton();
            this.optNoLimit = new System.Windows.Forms.RadioButton();
            this.dtpRangeStartDate = new System.Windows.Forms.DateTimePicker();
            this.lblRangeStartDate = new Infragistics.Win.Misc.UltraLabel();
            this.cmdOk = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            this.cmdRemoveRecurrence = new Infragistics.Win.Misc.UltraButton();
            this.pnlWeekly = new System.Windows.Forms.Panel();
            this.chkSaturday = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkFriday = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkThursday = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkWednesday = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkTuesday = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkMonday = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkSunday = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblPatternInterval2Weekly = new Infragistics.Win.Misc.UltraLabel();
            this.txtPatternIntervalWeekly = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPatternInterval1_Weekly = new Infragistics.Win.Misc.UltraLabel();
            this.pnlMonthly = new System.Windows.Forms.Panel();
            this.lblPatternInterval4Monthly = new Infragistics.Win.Misc.UltraLabel();
            this.txtPatternIntervalCalculatedMonthly = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPatternInterval3Monthly = new Infragistics.Win.Misc.UltraLabel();
            this.cboDayOfWeekMonthly = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cboOccurrenceOfDayInMonthMonthly = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.optCalculatedMonthly = new System.Windows.Forms.RadioButton();
            this.txtPatternIntervalExplicitMonthly = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPatternInterval2Monthly = new Infragistics.Win.Misc.UltraLabel();
            this.lblPatternInterval1Monthly = new Infragistics.Win.Misc.UltraLabel();
            this.txtPatternDayOfMonthMonthly = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.optExplicitMonthly = new System.Windows.Forms.RadioButton();
            this.pnlDaily = new System.Windows.Forms.Panel();
            this.lblPatternIntervalDaily = new Infragistics.Win.Misc.UltraLabel();
            this.optAllWeekdays = new System.Windows.Forms.RadioButton();
            this.txtPatternIntervalDaily = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.optAllDays = new System.Windows.Forms.RadioButton();
            this.pnlYearly = new System.Windows.Forms.Panel();
            this.lblYearlyExplicitLabel = new Infragistics.Win.Misc.UltraLabel();
            this.cboMonthOfYearCalculatedYearly = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblCalculatedYearly = new Infragistics.Win.Misc.UltraLabel();
            this.cboDayOfWeekYearly = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cboOccurrenceOfDayInMonthYearly = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.optCalculatedYearly = new System.Windows.Forms.RadioButton();
            this.txtPatternDayOfMonthYearly = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cboMonthOfYearExplicitYearly = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.optExplicitYearly = new System.Windows.Forms.RadioButton();
            this.grpMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.inboxControlStyler1 = new Infragistics.Win.AppStyling.Runtime.InboxControlStyler(this.components);
            this.ultraTouchProvider1 = new Infragistics.Win.Touch.UltraTouchProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.fraAppointmentTime)).BeginInit();
            this.fraAppointmentTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboOccurrenceDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOccurrenceStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fraRecurrencePattern)).BeginInit();
            this.fraRecurrencePattern.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fraRecurrenceRange)).BeginInit();
            this.fraRecurrenceRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRangeMaxOccurrences)).BeginInit();
            this.pnlWeekly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaturday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFriday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkThursday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWednesday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTuesday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMonday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSunday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPatternIntervalWeekly)).BeginInit();
            this.pnlMonthly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPatternIntervalCalculatedMonthly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDayOfWeekMonthly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOccurrenceOfDayInMonthMonthly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPatternIntervalExplicitMonthly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPatternDayOfMonthMonthly)).BeginInit();
            this.pnlDaily.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPatternIntervalDaily)).BeginInit();
            this.pnlYearly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboMonthOfYearCalculatedYearly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDayOfWeekYearly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOccurrenceOfDayInMonthYearly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPatternDayOfMonthYearly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMonthOfYearExplicitYearly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).BeginInit();
            this.grpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTouchProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // fraAppointmentTime
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.fraAppointmentTime.Appearance = appearance1;
            this.fraAppointmentTime.Controls.Add(this.cboOccurrenceDuration);
            this.fraAppointmentTime.Controls.Add(this.lblOccurrenceDuration);
            this.fraAppointmentTime.Controls.Add(this.cboEndTime);
            this.fraAppointmentTime.Controls.Add(this.lblEndTime);
            this.fraAppointmentTime.Controls.Add(this.cboOccurrenceStartTime);
            this.fraAppointmentTime.Controls.Add(this.lblOccurrenceStartTime);
            resources.ApplyResources(this.fraAppointmentTime, "fraAppointmentTime");
            this.fraAppointmentTime.Name = "fraAppointmentTime";
            this.fraAppointmentTime.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // cboOccurrenceDuration
            // 
            this.cboOccurrenceDuration.AlwaysInEditMode = true;
            resources.ApplyResources(this.cboOccurrenceDuration, "cboOccurrenceDuration");
            this.cboOccurrenceDuration.MaxDropDownItems = 7;
            this.cboOccurrenceDuration.Name = "cboOccurrenceDuration";
            // 
            // lblOccurrenceDuration
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.lblOccurrenceDuration.Appearance = appearance2;
            resources.ApplyResources(this.lblOccurrenceDuration, "lblOccurrenceDuration");
            this.lblOccurrenceDuration.Name = "lblOccurrenceDuration";
            // 
            // cboEndTime
            // 
            this.cboEndTime.AlwaysInEditMode = true;
            this.cboEndTime.DropDownListWidth = 150;
            resources.ApplyResources(this.cboEndTime, "cboEndTime");
            this.cboEndTime.MaxDropDownItems = 7;
            this.cboEndTime.Name = "cboEndTime";
            // 
            // lblEndTime
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this.lblEndTime.Appearance = appearance3;
            resources.ApplyResources(this.lblEndTime, "lblEndTime");
            this.lblEndTime.Name = "lblEndTime";
            // 
            // cboOccurrenceStartTime
            // 
            this.cboOccurrenceStartTime.AlwaysInEditMode = true;
            resources.ApplyResources(this.cboOccurrenceStartTime, "cboOccurrenceStartTime");
            this.cboOccurrenceStartTime.MaxDropDownItems = 7;
            this.cboOccurrenceStartTime.Name = "cboOccurrenceStartTime";
            // 
            // lblOccurrenceStartTime
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this.lblOccurrenceStartTime.Appearance = appearance4;
            resources.ApplyResources(this.lblOccurrenceStartTime, "lblOccurrenceStartTime");
            this.lblOccurrenceStartTime.Name = "lblOccurrenceStartTime";
            // 
            // fraRecurrencePattern
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.fraRecurrencePattern.Appearance = appearance5;
            this.fraRecurrencePattern.Controls.Add(this.lblSepDark);
            this.fraRecurrencePattern.Controls.Add(this.lblSepLight);
            this.fraRecurrencePattern.Controls.Add(this.optYearly);
            this.fraRecurrencePattern.Controls.Add(this.optMonthly);
            this.fraRecurrencePattern.Controls.Add(this.optWeekly);
            this.fraRecurrencePattern.Controls.Add(this.optDaily);
            resources.ApplyResources(this.fraRecurrencePattern, "fraRecurrencePattern");
            this.fraRecurrencePattern.Name = "fraRecurrencePattern";
            this.fraRecurrencePattern.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // lblSepDark
            // 
            this.lblSepDark.BackColorInternal = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.lblSepDark, "lblSepDark");
            this.lblSepDark.Name = "lblSepDark";
            // 
            // lblSepLight
            // 
            this.lblSepLight.BackColorInternal = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.lblSepLight, "lblSepLight");
            this.lblSepLight.Name = "lblSepLight";
            // 
            // optYearly
            // 
            resources.ApplyResources(this.optYearly, "optYearly");
            this.optYearly.Name = "optYearly";
            this.inboxControlStyler1.SetStyleSettings(this.optYearly, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            // 
            // optMonthly
            // 
            resources.ApplyResources(this.optMonthly, "optMonthly");
            this.optMonthly.Name = "optMonthly";
            this.inboxControlStyler1.SetStyleSettings(this.optMonthly, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            // 
            // optWeekly
            // 
            resources.ApplyResources(this.optWeekly, "optWeekly");
            this.optWeekly.Name = "optWeekly";
            this.inboxControlStyler1.SetStyleSettings(this.optWeekly, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            // 
            // optDaily
            // 
            resources.ApplyResources(this.optDaily, "optDaily");
            this.optDaily.Name = "optDaily";
            this.inboxControlStyler1.SetStyleSettings(this.optDaily, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            // 
            // fraRecurrenceRange
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.fraRecurrenceRange.Appearance = appearance6;
            this.fraRecurrenceRange.Controls.Add(this.lblRangeEndDate);
            this.fraRecurrenceRange.Controls.Add(this.dtpRangeEndDate);
            this.fraRecurrenceRange.Controls.Add(this.optLimitByDate);
            this.fraRecurrenceRange.Controls.Add(this.lblRangeMaxOccurrences);
            this.fraRecurrenceRange.Controls.Add(this.txtRangeMaxOccurrences);
            this.fraRecurrenceRange.Controls.Add(this.optLimitByNumberOfOccurrences);
            this.fraRecurrenceRange.Controls.Add(this.optNoLimit);
            this.fraRecurrenceRange.Controls.Add(this.dtpRangeStartDate);
            this.fraRecurrenceRange.Controls.Add(this.lblRangeStartDate);
            resources.ApplyResources(this.fraRecurrenceRange, "fraRecurrenceRange");
            this.fraRecurrenceRange.Name = "fraRecurrenceRange";
            this.fraRecurrenceRange.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // lblRangeEndDate
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this.lblRangeEndDate.Appearance = appearance7;
            resources.ApplyResources(this.lblRangeEndDate, "lblRangeEndDate");
            this.lblRangeEndDate.Name = "lblRangeEndDate";
            // 
            // dtpRangeEndDate
            // 
            resources.ApplyResources(this.dtpRangeEndDate, "dtpRangeEndDate");
            this.dtpRangeEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpRangeEndDate.Name = "dtpRangeEndDate";
            this.inboxControlStyler1.SetStyleSettings(this.dtpRangeEndDate, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            // 
            // optLimitByDate
            // 
            resources.ApplyResources(this.optLimitByDate, "optLimitByDate");
            this.optLimitByDate.Name = "optLimitByDate";
            this.inboxControlStyler1.SetStyleSettings(this.optLimitByDate, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            // 
            // lblRangeMaxOccurrences
            // 
            resources.ApplyResources(this.lblRangeMaxOccurrences, "lblRangeMaxOccurrences");
            this.lblRangeMaxOccurrences.Name = "lblRangeMaxOccurrences";
            // 
            // txtRangeMaxOccurrences
            // 
            this.txtRangeMaxOccurrences.AlwaysInEditMode = true;
            resources.ApplyResources(this.txtRangeMaxOccurrences, "txtRangeMaxOccurrences");
            this.txtRangeMaxOccurrences.Name = "txtRangeMaxOccurrences";
            // 
            // optLimitByNumberOfOccurrences
            // 
            resources.ApplyResources(this.optLimitByNumberOfOccurrences, "optLimitByNumberOfOccurrences");
            this.optLimitByNumberOfOccurrences.Name = "optLimitByNumberOfOccurrences";
            this.inboxControlStyler1.SetStyleSettings(this.optLimitByNumberOfOccurrences, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            // 
            // optNoLimit
            // 
            resources.ApplyResources(this.optNoLimit, "optNoLimit");
            this.optNoLimit.Name = "optNoLimit";
            this.inboxControlStyler1.SetStyleSettings(this.optNoLimit, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            // 
            // dtpRangeStartDate
            // 
            resources.ApplyResources(this.dtpRangeStartDate, "dtpRangeStartDate");
            this.dtpRangeStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpRangeStartDate.Name = "dtpRangeStartDate";
            this.inboxControlStyler1.SetStyleSettings(this.dtpRangeStartDate, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            // 
            // lblRangeStartDate
            // 
            resources.ApplyResources(appearance8, "appearance8");
            this.lblRangeStartDate.Appearance = appearance8;
            resources.ApplyResources(this.lblRangeStartDate, "lblRangeStartDate");
            this.lblRangeStartDate.Name = "lblRangeStartDate";
            // 
            // cmdOk
            // 
            resources.ApplyResources(this.cmdOk, "cmdOk");
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdRemoveRecurrence
            // 
            resources.ApplyResources(this.cmdRemoveRecurrence, "cmdRemoveRecurrence");
            this.cmdRemoveRecurrence.Name = "cmdRemoveRecurrence";
            this.cmdRemoveRecurrence.Click += new System.EventHandler(this.cmdRemoveRecurrence_Click);
            // 
            // pnlWeekly
            // 
            this.pnlWeekly.BackColor = System.Drawing.Color.Transparent;
            this.pnlWeekly.Controls.Add(this.chkSaturday);
            this.pnlWeekly.Controls.Add(this.chkFriday);
            this.pnlWeekly.Controls.Add(this.chkThursday);
            this.pnlWeekly.Controls.Add(this.chkWednesday);
            this.pnlWeekly.Controls.Add(this.chkTuesday);
            this.pnlWeekly.Controls.Add(this.chkMonday);
            this.pnlWeekly.Controls.Add(this.chkSunday);
            this.pnlWeekly.Controls.Add(this.lblPatternInterval2Weekly);
            this.pnlWeekly.Controls.Add(this.txtPatternIntervalWeekly);
            this.pnlWeekly.Controls.Add(this.lblPatternInterval1_Weekly);
            resources.ApplyResources(this.pnlWeekly, "pnlWeekly");
            this.pnlWeekly.Name = "pnlWeekly";
            this.inboxControlStyler1.SetStyleSettings(this.pnlWeekly, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            // 
            // chkSaturday
            // 
            resources.ApplyResources(this.chkSaturday, "chkSaturday");
            this.chkSaturday.Name = "chkSaturday";
            // 
            // chkFriday
            // 
            resources.ApplyResources(this.chkFriday, "chkFriday");
            this.chkFriday.Name = "chkFriday";
            // 
            // chkThursday
            // 
            resources.ApplyResources(this.chkThursday, "chkThursday");
            this.chkThursday.Name = "chkThursday";
            // 
            // chkWednesday
            // 
            resources.ApplyResources(this.chkWednesday, "chkWednesday");
            this.chkWednesday.Name = "chkWednesday";
            // 
            // chkTuesday
            // 
            resources.ApplyResources(this.chkTuesday, "chkTuesday");
            this.chkTuesday.Name = "chkTuesday";
            // 
            // chkMonday
            // 
            resources.ApplyResources(this.chkMonday, "chkMonday");
            this.chkMonday.Name = "chkMonday";
            // 
            // chkSunday
            // 
            resources.ApplyResources(this.chkSunday, "chkSunday");
            this.chkSunday.Name = "chkSunday";
            // 
            // lblPatternInterval2Weekly
            // 
            resources.ApplyResources(this.lblPatternInterval2Weekly, "lblPatternInterval2Weekly");
            this.lblPatternInterval2Weekly.Name = "lblPatternInterval2Weekly";
            // 
            // txtPatternIntervalWeekly
            // 
            this.txtPatternIntervalWeekly.AlwaysInEditMode = true;
            resources.ApplyResources(this.txtPatternIntervalWeekly, "txtPatternIntervalWeekly");
            this.txtPatternIntervalWeekly.Name = "txtPatternIntervalWeekly";
            // 
            // lblPatternInterval1_Weekly
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(appearance9, "appearance9");
            this.lblPatternInterval1_Weekly.Appearance = appearance9;
            resources.ApplyResources(this.lblPatternInterval1_Weekly, "lblPatternInterval1_Weekly");
            this.lblPatternInterval1_Weekly.Name = "lblPatternInterval1_Weekly";
            // 
            // pnlMonthly
            // 
            this.pnlMonthly.BackColor = System.Drawing.Color.Transparent;
            this.pnlMonthly.Controls.Add(this.lblPatternInterval4Monthly);
            this.pnlMonthly.Controls.Add(this.txtPatternIntervalCalculatedMonthly);
            this.pnlMonthly.Controls.Add(this.lblPatternInterval3Monthly);
            this.pnlMonthly.Controls.Add(this.cboDayOfWeekMonthly);
            this.pnlMonthly.Controls.Add(this.cboOccurrenceOfDayInMonthMonthly);
            this.pnlMonthly.Controls.Add(this.optCalculatedMonthly);
            this.pnlMonthly.Controls.Add(this.txtPatternIntervalExplicitMonthly);
            this.pnlMonthly.Controls.Add(this.lblPatternInterval2Monthly);
            this.pnlMonthly.Controls.Add(this.lblPatternInterval1Monthly);
            this.pnlMonthly.Controls.Add(this.txtPatternDayOfMonthMonthly);
            this.pnlMonthly.Controls.Add(this.optExplicitMonthly);
            resources.ApplyResources(this.pnlMonthly, "pnlMonthly");
            this.pnlMonthly.Name = "pnlMonthly";
            this.inboxControlStyler1.SetStyleSettings(this.pnlMonthly, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            // 
            // lblPatternInterval4Monthly
            // 
            resources.ApplyResources(this.lblPatternInterval4Monthly, "lblPatternInterval4Monthly");
            this.lblPatternInterval4Monthly.Name = "lblPatternInterval4Monthly";
            // 
            // txtPatternIntervalCalculatedMonthly
            // 
            this.txtPatternIntervalCalculatedMonthly.AlwaysInEditMode = true;
            resources.ApplyResources(this.txtPatternIntervalCalculatedMonthly, "txtPatternIntervalCalculatedMonthly");
            this.txtPatternIntervalCalculatedMonthly.Name = "txtPatternIntervalCalculatedMonthly";
            // 
            // lblPatternInterval3Monthly
            // 
            resources.ApplyResources(this.lblPatternInterval3Monthly, "lblPatternInterval3Monthly");
            this.lblPatternInterval3Monthly.Name = "lblPatternInterval3Monthly";
            // 
            // cboDayOfWeekMonthly
            // 
            this.cboDayOfWeekMonthly.AlwaysInEditMode = true;
            this.cboDayOfWeekMonthly.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cboDayOfWeekMonthly, "cboDayOfWeekMonthly");
            this.cboDayOfWeekMonthly.MaxDropDownItems = 10;
            this.cboDayOfWeekMonthly.Name = "cboDayOfWeekMonthly";
            // 
            // cboOccurrenceOfDayInMonthMonthly
            // 
            this.cboOccurrenceOfDayInMonthMonthly.AlwaysInEditMode = true;
            this.cboOccurrenceOfDayInMonthMonthly.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cboOccurrenceOfDayInMonthMonthly, "cboOccurrenceOfDayInMonthMonthly");
            this.cboOccurrenceOfDayInMonthMonthly.Name = "cboOccurrenceOfDayInMonthMonthly";
            // 
            // optCalculatedMonthly
            // 
            resources.ApplyResources(this.optCalculatedMonthly, "optCalculatedMonthly");
            this.optCalculatedMonthly.Name = "optCalculatedMonthly";
            this.inboxControlStyler1.SetStyleSettings(this.optCalculatedMonthly, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            // 
            // txtPatternIntervalExplicitMonthly
            // 
            this.txtPatternIntervalExplicitMonthly.AlwaysInEditMode = true;
            resources.ApplyResources(this.txtPatternIntervalExplicitMonthly, "txtPatternIntervalExplicitMonthly");
            this.txtPatternIntervalExplicitMonthly.Name = "txtPatternIntervalExplicitMonthly";
            // 
            // lblPatternInterval2Monthly
            // 
            resources.ApplyResources(this.lblPatternInterval2Monthly, "lblPatternInterval2Monthly");
            this.lblPatternInterval2Monthly.Name = "lblPatternInterval2Monthly";
            // 
            // lblPatternInterval1Monthly
            // 
            resources.ApplyResources(this.lblPatternInterval1Monthly, "lblPatternInterval1Monthly");
            this.lblPatternInterval1Monthly.Name = "lblPatternInterval1Monthly";
            // 
            // txtPatternDayOfMonthMonthly
            // 
            this.txtPatternDayOfMonthMonthly.AlwaysInEditMode = true;
            resources.ApplyResources(this.txtPatternDayOfMonthMonthly, "txtPatternDayOfMonthMonthly");
            this.txtPatternDayOfMonthMonthly.Name = "txtPatternDayOfMonthMonthly";
            // 
            // optExplicitMonthly
            // 
            resources.ApplyResources(this.optExplicitMonthly, "optExplicitMonthly");
            this.optExplicitMonthly.Name = "optExplicitMonthly";
            this.inboxControlStyler1.SetStyleSettings(this.optExplicitMonthly, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            // 
            // pnlDaily
            // 
            this.pnlDaily.BackColor = System.Drawing.Color.Transparent;
            this.pnlDaily.Controls.Add(this.lblPatternIntervalDaily);
            this.pnlDaily.Controls.Add(this.optAllWeekdays);
            this.pnlDaily.Controls.Add(this.txtPatternIntervalDaily);
            this.pnlDaily.Controls.Add(this.optAllDays);
            resources.ApplyResources(this.pnlDaily, "pnlDaily");
            this.pnlDaily.Name = "pnlDaily";
            this.inboxControlStyler1.SetStyleSettings(this.pnlDaily, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            // 
            // lblPatternIntervalDaily
            // 
            resources.ApplyResources(this.lblPatternIntervalDaily, "lblPatternIntervalDaily");
            this.lblPatternIntervalDaily.Name = "lblPatternIntervalDaily";
            // 
            // optAllWeekdays
            // 
            resources.ApplyResources(this.optAllWeekdays, "optAllWeekdays");
            this.optAllWeekdays.Name = "optAllWeekdays";
            this.inboxControlStyler1.SetStyleSettings(this.optAllWeekdays, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            // 
            // txtPatternIntervalDaily
            // 
            this.txtPatternIntervalDaily.AlwaysInEditMode = true;
            resources.ApplyResources(this.txtPatternIntervalDaily, "txtPatternIntervalDaily");
            this.txtPatternIntervalDaily.Name = "txtPatternIntervalDaily";
            // 
            // optAllDays
            // 
            resources.ApplyResources(this.optAllDays, "optAllDays");
            this.optAllDays.Name = "optAllDays";
            this.inboxControlStyler1.SetStyleSettings(this.optAllDays, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            // 
            // pnlYearly
            // 
            this.pnlYearly.BackColor = System.Drawing.Color.Transparent;
            this.pnlYearly.Controls.Add(this.lblYearlyExplicitLabel);
            this.pnlYearly.Controls.Add(this.cboMonthOfYearCalculatedYearly);
            this.pnlYearly.Controls.Add(this.lblCalculatedYearly);
            this.pnlYearly.Controls.Add(this.cboDayOfWeekYearly);
            this.pnlYearly.Controls.Add(this.cboOccurrenceOfDayInMonthYearly);
            this.pnlYearly.Controls.Add(this.optCalculatedYearly);
            this.pnlYearly.Controls.Add(this.txtPatternDayOfMonthYearly);
            this.pnlYearly.Controls.Add(this.cboMonthOfYearExplicitYearly);
            this.pnlYearly.Controls.Add(this.optExplicitYearly);
            resources.ApplyResources(this.pnlYearly, "pnlYearly");
            this.pnlYearly.Name = "pnlYearly";
            this.inboxControlStyler1.SetStyleSettings(this.pnlYearly, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            // 
            // lblYearlyExplicitLabel
            // 
            resources.ApplyResources(this.lblYearlyExplicitLabel, "lblYearlyExplicitLabel");
            this.lblYearlyExplicitLabel.Name = "lblYearlyExplicitLabel";
            // 
            // cboMonthOfYearCalculatedYearly
            // 
            this.cboMonthOfYearCalculatedYearly.AlwaysInEditMode = true;
            this.cboMonthOfYearCalculatedYearly.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cboMonthOfYearCalculatedYearly, "cboMonthOfYearCalculatedYearly");
            this.cboMonthOfYearCalculatedYearly.MaxDropDownItems = 12;
            this.cboMonthOfYearCalculatedYearly.Name = "cboMonthOfYearCalculatedYearly";
            // 
            // lblCalculatedYearly
            // 
            resources.ApplyResources(this.lblCalculatedYearly, "lblCalculatedYearly");
            this.lblCalculatedYearly.Name = "lblCalculatedYearly";
            // 
            // cboDayOfWeekYearly
            // 
            this.cboDayOfWeekYearly.AlwaysInEditMode = true;
            this.cboDayOfWeekYearly.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cboDayOfWeekYearly, "cboDayOfWeekYearly");
            this.cboDayOfWeekYearly.MaxDropDownItems = 10;
            this.cboDayOfWeekYearly.Name = "cboDayOfWeekYearly";
            // 
            // cboOccurrenceOfDayInMonthYearly
            // 
            this.cboOccurrenceOfDayInMonthYearly.AlwaysInEditMode = true;
            this.cboOccurrenceOfDayInMonthYearly.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cboOccurrenceOfDayInMonthYearly, "cboOccurrenceOfDayInMonthYearly");
            this.cboOccurrenceOfDayInMonthYearly.Name = "cboOccurrenceOfDayInMonthYearly";
            // 
            // optCalculatedYearly
            // 
            resources.ApplyResources(this.optCalculatedYearly, "optCalculatedYearly");
            this.optCalculatedYearly.Name = "optCalculatedYearly";
            this.inboxControlStyler1.SetStyleSettings(this.optCalculatedYearly, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            // 
            // txtPatternDayOfMonthYearly
            // 
            this.txtPatternDayOfMonthYearly.AlwaysInEditMode = true;
            resources.ApplyResources(this.txtPatternDayOfMonthYearly, "txtPatternDayOfMonthYearly");
            this.txtPatternDayOfMonthYearly.Name = "txtPatternDayOfMonthYearly";
            // 
            // cboMonthOfYearExplicitYearly
            // 
            this.cboMonthOfYearExplicitYearly.AlwaysInEditMode = true;
            this.cboMonthOfYearExplicitYearly.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cboMonthOfYearExplicitYearly, "cboMonthOfYearExplicitYearly");
            this.cboMonthOfYearExplicitYearly.MaxDropDownItems = 12;
            this.cboMonthOfYearExplicitYearly.Name = "cboMonthOfYearExplicitYearly";
            // 
            // optExplicitYearly
            // 
            resources.ApplyResources(this.optExplicitYearly, "optExplicitYearly");
            this.optExplicitYearly.Name = "optExplicitYearly";
            this.inboxControlStyler1.SetStyleSettings(this.optExplicitYearly, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            // 
            // grpMain
            // 
            this.grpMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.IndetermantePane;
            this.grpMain.Controls.Add(this.pnlYearly);
            this.grpMain.Controls.Add(this.pnlDaily);
            this.grpMain.Controls.Add(this.pnlMonthly);
            this.grpMain.Controls.Add(this.pnlWeekly);
            this.grpMain.Controls.Add(this.cmdRemoveRecurrence);
            this.grpMain.Controls.Add(this.cmdCancel);
            this.grpMain.Controls.Add(this.fraRecurrenceRange);
            this.grpMain.Controls.Add(this.fraRecurrencePattern);
            this.grpMain.Controls.Add(this.fraAppointmentTime);
            this.grpMain.Controls.Add(this.cmdOk);
            resources.ApplyResources(this.grpMain, "grpMain");
            this.grpMain.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.grpMain.Name = "grpMain";
            this.grpMain.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2010;
            // 
            // ultraGroupBox1
            // 
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // inboxControlStyler1
            // 
            this.inboxControlStyler1.ApplyAppStyling = Infragistics.Win.AppStyling.Runtime.ApplyAppStyling.Inherit;
            // 
            // ultraTouchProvider1
            // 
            this.ultraTouchProvider1.ContainingControl = this;
            this.ultraTouchProvider1.Enabled = false;
            // 
            // RecurrenceDialog
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.grpMain);
            this.Name = "RecurrenceDialog";
            this.ShowInTaskbar = false;
            this.inboxControlStyler1.SetStyleSettings(this, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            ((System.ComponentModel.ISupportInitialize)(this.fraAppointmentTime)).EndInit();
            this.fraAppointmentTime.ResumeLayout(false);
            this.fraAppointmentTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboOccurrenceDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOccurrenceStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fraRecurrencePattern)).EndInit();
            this.fraRecurrencePattern.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fraRecurrenceRange)).EndInit();
            this.fraRecurrenceRange.ResumeLayout(false);
            this.fraRecurrenceRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRangeMaxOccurrences)).EndInit();
            this.pnlWeekly.ResumeLayout(false);
            this.pnlWeekly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaturday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFriday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkThursday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWednesday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTuesday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMonday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSunday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPatternIntervalWeekly)).EndInit();
            this.pnlMonthly.ResumeLayout(false);
            this.pnlMonthly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPatternIntervalCalculatedMonthly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDayOfWeekMonthly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOccurrenceOfDayInMonthMonthly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPatternIntervalExplicitMonthly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPatternDayOfMonthMonthly)).EndInit();
            this.pnlDaily.ResumeLayout(false);
            this.pnlDaily.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPatternIntervalDaily)).EndInit();
            this.pnlYearly.ResumeLayout(false);
            this.pnlYearly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboMonthOfYearCalculatedYearly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDayOfWeekYearly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOccurrenceOfDayInMonthYearly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPatternDayOfMonthYearly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMonthOfYearExplicitYearly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).EndInit();
            this.grpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTouchProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

		#region Event Delegates

		// Comboboxes with selection change handlers.
		//
        private void DropDownList_SelectionChangeCommitted( object sender, EventArgs e )
        {
            // Choosing from a list selects the pattern option that list belongs to: calculated
            // monthly, explicit yearly or calculated yearly.
            if ( suspendEventHandling ) return;

			// Check the option that belongs to the combo whose selection changed.
			//
			UltraComboEditor editor = sender as UltraComboEditor;
			if ( null != editor )
			{
				if ( editor == this.cboOccurrenceOfDayInMonthMonthly || editor == this.cboDayOfWeekMonthly )
				{
					this.optCalculatedMonthly.Checked = true;
				}
				else if ( editor == this.cboMonthOfYearExplicitYearly )
				{
					this.optExplicitYearly.Checked = true;
				}
				else if ( editor == this.cboOccurrenceOfDayInMonthYearly || editor == this.cboDayOfWeekYearly ||
					editor == this.cboMonthOfYearCalculatedYearly )
				{
					this.optCalculatedYearly.Checked = true;
				}
			}
        }

		/// <summary>
		/// Typing into a field selects the option that owns it, and the weekly interval and the
		/// start date refresh the shown end date. The end picker selects the by-date option only
		/// while it is the active control, so values written by UpdateRangeEndDate leave the range
		/// limit alone.
		/// </summary>
		private void TextBasedControl_TextChanged( object sender, EventArgs e )
		{
            if ( suspendEventHandling ) return;

            // Adjust sender reference when embedded text editor fires this event
            if (sender is EmbeddableTextBox)
            {
                // Embedded text boxes report through their host editor, so the comparisons below
                // see the editor.
                Control parent = ((EmbeddableTextBox)sender).Parent;
                sender = parent;
            }

			UltraTextEditor editor = sender as UltraTextEditor;
			DateTimePicker picker = sender as DateTimePicker;

			if ( null != editor )
			{
				if ( editor == this.txtPatternIntervalDaily )
				{
					this.optAllDays.Checked = true;
				}
				else if ( editor == this.txtPatternIntervalWeekly )
				{
					this.UpdateRangeEndDate( );
				}
				else if ( editor == this.txtPatternDayOfMonthMonthly ||
					editor == this.txtPatternIntervalExplicitMonthly )
				{
					this.optExplicitMonthly.Checked = true;
				}
				else if ( editor == this.txtPatternIntervalCalculatedMonthly )
				{
					this.optCalculatedMonthly.Checked = true;
				}
				else if ( editor == this.txtPatternDayOfMonthYearly )
				{
					this.optExplicitYearly.Checked = true;
				}
				else if ( editor == this.txtRangeMaxOccurrences )
				{
					this.optLimitByNumberOfOccurrences.Checked = true;
				}
			}
			else if ( null != picker )
			{
				if ( picker == this.dtpRangeStartDate )
				{
					this.UpdateRangeEndDate( );
				}
				else if ( picker == this.dtpRangeEndDate )
				{
					// Let the dtp take care of focus itself.
					// 
					if ( this.ActiveControl == picker )
                    this.optLimitByDate.Checked = true;
				}
			}
		}
		
		// Checkbox with checked change handler.
		//
		private void CheckBox_CheckedChanged( object sender, EventArgs e )
		{
			// Any weekday box change is validated as a days-of-week edit.
			if ( suspendEventHandling ) return;

			this.OnValueChangeCommitted( sender as Control, PropertyIds.PatternDaysOfWeek );
		}

		// Radio button with checked change handlers.
		//
		private void RadioButton_CheckedChanged( object sender, EventArgs e )
		{
			// CheckedChanged fires for the unchecked and the checked button alike; only the
			// checked one is committed. The daily every-day and weekday options keep the
			// Recurrence id, which matches no case in OnValueChangeCommitted and only refreshes
			// the end date.
			if ( suspendEventHandling ) return;

            PropertyIds ids = PropertyIds.Recurrence;

			RadioButton option = sender as RadioButton;

			if ( option == this.optDaily || option == this.optWeekly || option == this.optMonthly || option == this.optYearly )
			{
				this.PatternFrequencyRadioButton_CheckedChanged( option );
				ids = PropertyIds.PatternFrequency;
			}
			else if ( option == this.optNoLimit || option == this.optLimitByNumberOfOccurrences || option == this.optLimitByDate )
			{
				this.RangeRadioButton_CheckedChanged( option );
				ids = PropertyIds.RangeLimit;
			}
			else if ( option == this.optCalculatedMonthly || option == this.optCalculatedYearly || option == this.optExplicitMonthly || option == this.optExplicitYearly )
			{
				ids = PropertyIds.PatternType;
			}

			if ( null != option && option.Checked )
				this.OnValueChangeCommitted( option, ids );
		}

		/// <summary>
		/// Choosing no end resets the occurrence count text to the default; handlers are suspended
		/// so that text change does not check the by-count option again.
		/// </summary>
		private void RangeRadioButton_CheckedChanged( RadioButton option )
		{
			if ( suspendEventHandling ) return;

			if ( null != option && option.Checked )
			{
				if ( option == this.optNoLimit )
				{
					try
					{
						suspendEventHandling = true;
						this.RangeMaxOccurrences = AppointmentRecurrence.defaultRangeMaxOccurrences;
					}
					finally
					{
						suspendEventHandling = false;
					}
				}
			}
		}

		/// <summary>
		/// Shows the panel of the newly checked frequency in the pattern frame at the shared panel
		/// location and size. Outside initialization the pattern fields get new defaults first; the
		/// duration is then capped and the whole copy rewritten.
		/// </summary>
		private void PatternFrequencyRadioButton_CheckedChanged( RadioButton option )
		{
			if ( suspendEventHandling ) return;

			// Only process the active radio button.
			//
			if ( null != option && option.Checked )
			{
                // Hide all panels.
                HideAllPanels();

				// Take the appropriate action based on the active option passed in.
				// Use the helper panel for the active frequency option.
				//
				Panel panelToShow = null;
				if ( option == this.optDaily )
					panelToShow = this.pnlDaily;
				else if ( option == this.optWeekly )
					panelToShow = this.pnlWeekly;
				else if ( option == this.optMonthly )
					panelToShow = this.pnlMonthly;
				else if ( option == this.optYearly )
					panelToShow = this.pnlYearly;

				if ( null != panelToShow )
				{
					panelToShow.Location = this.PanelLocation;
					panelToShow.Size = this.PanelSize;
					panelToShow.Parent = this.fraRecurrencePattern;
					// Tab order goes from the frequency option straight into its panel.
					panelToShow.TabIndex = option.TabIndex + 1;

					if (!isInitializing)
						this.ResetRecurrencePatternValues( this.PatternFrequency );

					this.VerifyCurrentDuration( );

					this.UpdateRecurrence( );

                    this.UpdateRangeEndDate( );
					
					// Shown last, after all values are in place.
					panelToShow.Visible = true;
				}
			}
		}

		/// <summary>
		/// End time picks are deferred with BeginInvoke until the current event has finished; start
		/// time and duration picks recompute the end time directly.
		/// </summary>
		private void OccurrenceTimeComboBox_ItemChanged( object sender, EventArgs e )
		{
			if ( suspendEventHandling || isInitializing ) return;

			UltraComboEditor editor = sender as UltraComboEditor;

			if ( null != editor )
			{
				if ( editor == this.cboEndTime )
					this.BeginInvoke( new afterSelection_cboEndTime( this.OnAfterEndTimeSelected ) );
				else if ( editor == this.cboOccurrenceDuration || editor == this.cboOccurrenceStartTime )
					this.UpdateEndTime( );
			}
		}

		private delegate void afterSelection_cboEndTime( );
		/// <summary>
		/// Acts only when the selected item's text is what the editor shows: strips the part from
		/// the first space-parenthesis on, shows the bare time and derives the duration from it.
		/// </summary>
		private void OnAfterEndTimeSelected( )
		{
			UltraComboEditor editor = cboEndTime;
			if ( editor.SelectedIndex == -1 )
				return;

			string newText = editor.SelectedItem != null ? editor.SelectedItem.DataValue as string : null;
			if ( newText == editor.Text )
			{
				int index = newText.IndexOf(" (");
				if (!(index < 0))
					newText = newText.Substring(0, index );

				editor.Text = newText;

				this.UpdateOccurrenceDuration( );
			}
		}

        /// <summary>
        /// Method used to call OnValueChangeCommitted whenever a key control is left. The item which was left
        /// is identified by the recurrence property id passed on. 
        /// </summary>
        /// <remarks> 
        /// This method will be called by all control's leave event.
        /// </remarks>
        /// <param name="sender">Identifies the control which was left.</param>
        /// <param name="e">Never used for this method.</param>
        private void OnLeaveDialogControl( object sender, System.EventArgs e )
		{
			// Maps the control that lost focus to the recurrence field it edits; the end time
			// counts as a duration edit.
			if ( suspendEventHandling ) return;
			
			// Adjust sender reference when embedded text editor fires this event
			if (sender is EmbeddableTextBox)
			{
				Control parent = ((EmbeddableTextBox)sender).Parent;
				sender = parent;
			}

			if ( sender == cboOccurrenceDuration )
			{
				this.OnValueChangeCommitted( sender as Control, PropertyIds.OccurrenceDuration );
			}
			else if ( sender == cboOccurrenceStartTime )
			{
				this.OnValueChangeCommitted( sender as Control, PropertyIds.OccurrenceStartTime );
			}
			else if ( sender == cboEndTime )
			{
				this.OnValueChangeCommitted( sender as Control, PropertyIds.OccurrenceDuration );
			}
			else if ( sender == txtPatternDayOfMonthMonthly || sender == txtPatternDayOfMonthYearly )
			{
				this.OnValueChangeCommitted( sender as Control, PropertyIds.PatternDayOfMonth );
			}
			else if ( sender == cboDayOfWeekMonthly || sender == cboDayOfWeekYearly )
			{
				this.OnValueChangeCommitted( sender as Control, PropertyIds.PatternDaysOfWeek );
			}
			else if ( sender == txtPatternIntervalDaily || sender == txtPatternIntervalWeekly ||
				sender == txtPatternIntervalExplicitMonthly || sender == txtPatternIntervalCalculatedMonthly )
			{
				this.OnValueChangeCommitted( sender as Control, PropertyIds.PatternInterval );
			}
			else if ( sender == cboMonthOfYearExplicitYearly || sender == cboMonthOfYearCalculatedYearly )
			{
				this.OnValueChangeCommitted( sender as Control, PropertyIds.PatternMonthOfYear );
			}
			else if ( sender == cboOccurrenceOfDayInMonthMonthly || sender == cboOccurrenceOfDayInMonthYearly )
			{
				this.OnValueChangeCommitted( sender as Control, PropertyIds.PatternOccurrenceOfDayInMonth );
			}
			else if ( sender == dtpRangeEndDate )
			{
				this.OnValueChangeCommitted( sender as Control, PropertyIds.RangeEndDate );
			}
			else if ( sender == txtRangeMaxOccurrences )
			{
				this.OnValueChangeCommitted( sender as Control, PropertyIds.RangeMaxOccurrences );
			}
			else if ( sender == dtpRangeStartDate )
			{
				this.OnValueChangeCommitted( sender as Control, PropertyIds.RangeStartDate );
			}
		}

        // Validates the changed value and stores it into the recurrence. This method is called
        // on Leave events of the dialog controls and on CheckedChanged events of the radio buttons
        // and check boxes.
        // 
        private void OnValueChangeCommitted( Control sender, PropertyIds recurrencePropId )
        {
			// Controls without a sender, and any edit during initialization or a default reset,
			// are ignored.
			if ( null == sender ) return;

			if ( suspendUpdate || isInitializing ) return;

			string captionText = null != this.appointmentRecurrence ? SR.GetString( "RecurrenceDialog_Error_MessageBox_Caption" ) : SR.GetString( "RecurrenceDialog_MessageBox_Caption_DateRecurrence" );
			// True selects the generic invalid-pattern message; it is cleared before throwing a
			// specific message so that ex.Message is shown instead.
			bool isValueOutOfRange = true;

			try
			{
				if ( sender == cboOccurrenceStartTime || sender == cboOccurrenceDuration || sender == cboEndTime )
				{
					if ( sender == cboOccurrenceStartTime )
					{
						// A new start time moves the end time while the duration stays fixed.
						this.UpdateEndTime( );
						if ( null != this.appointmentRecurrence )
							this.appointmentRecurrence.OccurrenceStartTime = this.OccurrenceStartTime;
					}
					else if ( sender == cboOccurrenceDuration )
					{
						// Show a message box when the duration combo is changed and it is invalid.
						// 
						TimeSpan smallestPossibleDuration = DateRecurrence.GetShortestDurationFromDaysOfWeek( this.PatternDaysOfWeek );
						TimeSpan occurrenceDurationTimeSpan = this.OccurrenceDuration;
						// A duration longer than the shortest gap
						// GetShortestDurationFromDaysOfWeek derives from the selected days is
						// rejected, for example a duration of two days when daily occurrences are
						// one day apart.
						if ( smallestPossibleDuration.TotalMinutes < occurrenceDurationTimeSpan.TotalMinutes )
						{
							isValueOutOfRange = false;
							throw new Exception( SR.GetString( "RecurrenceDialog_Error_DurationCannotExceedFrequency" ) );
						}

						DateTime occurrenceStartTime = this.OccurrenceStartTime;
						// Re-populate the End Time combo so that it's items are adjusted based on
						// the new duration.
						// 
						this.PopulateEndTimeCombo( occurrenceStartTime );

						this.UpdateEndTime( );

						if ( null != this.appointmentRecurrence )
							this.appointmentRecurrence.OccurrenceDuration = this.OccurrenceDuration;
					}
					else if ( sender == cboEndTime )
					{
						// A new end time changes the duration instead.
						this.UpdateOccurrenceDuration( );
					}
				}

				switch ( recurrencePropId )
				{
					case PropertyIds.PatternDayOfMonth:
					{
						// Days 29 to 31 trigger the warning; it is remembered so OK does not show
						// it again, and the value is still stored.
						if ( this.PatternDayOfMonth > 28 && this.PatternDayOfMonth < 32 )
						{
							patternDayOfMonthWarningDisplayed = true;
							UltraMessageBoxManager.Show( SR.GetString( "LD_P_RecurrenceDialog_PatternDayOfMonthExceeds28", this.PatternDayOfMonth ),
								captionText,
								MessageBoxButtons.OK,
								MessageBoxIcon.Warning );
						}

						if ( null != this.appointmentRecurrence )
							appointmentRecurrence.PatternDayOfMonth = this.PatternDayOfMonth;
						else if ( null != this.dateRecurrence )
							this.dateRecurrence.PatternDayOfMonth = this.PatternDayOfMonth;
						break;
					}
                    // Make sure that the duration doesn't exceed the smallest possible day of week duration.
                    // 
					case PropertyIds.PatternDaysOfWeek:
					{
						TimeSpan smallestPossibleDuration = DateRecurrence.GetShortestDurationFromDaysOfWeek( this.PatternDaysOfWeek );
						TimeSpan occurrenceDurationTimeSpan = this.OccurrenceDuration;
						if ( smallestPossibleDuration.TotalMinutes < occurrenceDurationTimeSpan.TotalMinutes )
						{
							isValueOutOfRange = false;
							throw new Exception( SR.GetString( "RecurrenceDialog_Error_DurationCannotExceedFrequency" ) );
						}

						// From here on, a setter exception reports its own message.
						isValueOutOfRange = false;
						if ( null != this.appointmentRecurrence )
							appointmentRecurrence.PatternDaysOfWeek = this.PatternDaysOfWeek;
						else if ( null != this.dateRecurrence )
							this.dateRecurrence.PatternDaysOfWeek = this.PatternDaysOfWeek;

						break;
					}
					case PropertyIds.PatternFrequency:
					{
						if ( null != this.appointmentRecurrence )
							appointmentRecurrence.PatternFrequency = this.PatternFrequency;
						else if ( null != this.dateRecurrence )
							this.dateRecurrence.PatternFrequency = this.PatternFrequency;

						break;
					}
					case PropertyIds.PatternInterval:
					{
						if ( null != this.appointmentRecurrence )
							appointmentRecurrence.PatternInterval = this.PatternInterval;
						else if ( null != this.dateRecurrence )
							this.dateRecurrence.PatternInterval = this.PatternInterval;

						break;
					}
					case PropertyIds.PatternMonthOfYear:
					{
						if ( null != this.appointmentRecurrence )
							appointmentRecurrence.PatternMonthOfYear = this.PatternMonthOfYear;
						else if ( null != this.dateRecurrence )
							this.dateRecurrence.PatternMonthOfYear = this.PatternMonthOfYear;

						break;
					}
					case PropertyIds.PatternOccurrenceOfDayInMonth:
					{
						if ( null != this.appointmentRecurrence )
							appointmentRecurrence.PatternOccurrenceOfDayInMonth = this.PatternOccurrenceOfDayInMonth;
						else if ( null != this.dateRecurrence )
							this.dateRecurrence.PatternOccurrenceOfDayInMonth = this.PatternOccurrenceOfDayInMonth;

						break;
					}
					case PropertyIds.PatternType:
					{
						if ( null != this.appointmentRecurrence )
							appointmentRecurrence.PatternType = this.PatternType;
						else if ( null != this.dateRecurrence )
							this.dateRecurrence.PatternType = this.PatternType;

						break;
					}
					case PropertyIds.RangeEndDate:
					{
						if ( null != this.appointmentRecurrence )
							appointmentRecurrence.RangeEndDate = this.RangeEndDate;
						else if ( null != this.dateRecurrence )
							this.dateRecurrence.RangeEndDate = this.RangeEndDate;

						break;
					}
					case PropertyIds.RangeLimit:
					{
						// Range limit and max occurrences are written only on appointment
						// recurrences.
						if ( null != this.appointmentRecurrence )
							appointmentRecurrence.RangeLimit = this.RangeLimit;
						break;
					}
					case PropertyIds.RangeMaxOccurrences:
					{
						if ( null != this.appointmentRecurrence )
							appointmentRecurrence.RangeMaxOccurrences = this.RangeMaxOccurrences;
						break;
					}
					case PropertyIds.RangeStartDate:
					{
						if ( null != this.appointmentRecurrence )
							appointmentRecurrence.RangeStartDate = this.RangeStartDate;
						else if ( null != this.dateRecurrence )
							this.dateRecurrence.RangeStartDate = this.RangeStartDate;
						break;
					}
				}

				// The end date is refreshed after any other edit; after an end date edit it is
				// skipped so the typed value is not replaced by the recurrence's end date.
				if ( PropertyIds.RangeEndDate != recurrencePropId )
				{
					this.UpdateRangeEndDate( );
				}
			}
			catch (Exception ex)
            {
				// Prevent the Leave event handling from reentering while the message box is shown.
				//
				bool lastSuspendEventHandling = this.suspendEventHandling;
				// Handlers are suspended while the message box moves focus, and the previous flag
				// value is restored rather than false.
				try
				{
					this.suspendEventHandling = true;
					string messageText = isValueOutOfRange ? SR.GetString( "RecurrenceDialog_Error_RecurrencePatterIsInvalid" ) : ex.Message;
					UltraMessageBoxManager.Show( messageText, 
						captionText,
						MessageBoxButtons.OK, 
						MessageBoxIcon.Warning );

                    Control ctrl = sender;
                    // An editor with child controls gets focus on its first child, so the text
                    // selection below applies to the inner box.
                    if ( ( ctrl is UltraTextEditor || ctrl is UltraComboEditor ) && ctrl.Controls.Count > 0 )
                        sender = ctrl.Controls[0];
                    sender.Select();

                    TextBox tb = sender as TextBox;
                    ComboBox combo = sender as ComboBox;
                    if ( null != tb )
                        tb.SelectAll();
                    else if (null != combo && ComboBoxStyle.DropDown == combo.DropDownStyle )
                        combo.SelectAll();
				}
				finally
				{
					this.suspendEventHandling = lastSuspendEventHandling;
				}
			}
		}

		// Buttons with click handler.
		//
		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			// Clearing the force flag means ContentsChanged reports only real differences after a
			// cancel.
			this.result = RecurrenceDialogResult.Cancel;

			this.forceContentsChanged = false;

			this.Close( );
		}

		private void cmdRemoveRecurrence_Click(object sender, System.EventArgs e)
		{
			// The Recurrence getters then return null, as they do for Cancel.
			this.result = RecurrenceDialogResult.RemoveRecurrence;

			this.Close( );
		}

		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			// Make sure the fields are valid before doing anything else.
			// 
			if ( null != this.appointmentRecurrence )
			{
				// Any write failure shows its message and keeps the dialog open with Result
				// unchanged.
				if ( ! this.UpdateRecurrence( true ) )
					return;
			}
			else
			{
				if ( ! this.UpdateDateRecurrence( true ) )
					return;
			}

			// Ok is set before the prompts; a declined prompt or a validation handler that refuses
			// to save turns it back into Cancel.
			this.result = RecurrenceDialogResult.Ok;

			string messageCaption = null != this.appointmentRecurrence ? SR.GetString( "RecurrenceDialog_Warning_MessageBox_Caption" ) : SR.GetString( "RecurrenceDialog_MessageBox_Caption_DateRecurrence" );

			// The day 29 to 31 warning appears here only if no field edit has shown it already.
			if ( this.PatternDayOfMonth > 28 && this.PatternDayOfMonth < 32 && ! patternDayOfMonthWarningDisplayed )
			{
				UltraMessageBoxManager.Show( SR.GetString( "LD_P_RecurrenceDialog_PatternDayOfMonthExceeds28", this.PatternDayOfMonth ),
					messageCaption,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning );
			}

			// Prompt the user to confirm proceeding if there are variances and the initial
			// recurrence pattern is different from the resulting recurrence pattern.
			// 
			bool okToProceed = true;
			// The prompt appears only when variances exist and the edited copy differs from the
			// snapshot; Cancel keeps the dialog open with Result Cancel.
			if ( this.hasVariances && null != this.appointmentRecurrence &&
				null != this.initialAppointmentRecurrence &&
				! this.initialAppointmentRecurrence.IsSameAs( this.appointmentRecurrence ) )
			{
				DialogResult promptResult = UltraMessageBoxManager.Show( SR.GetString( "RecurrenceDialog_Prompt_OkToRemoveVariances" ),
					SR.GetString( "RecurrenceDialog_Prompt_MessageBox_Caption" ),
					MessageBoxButtons.OKCancel,
					MessageBoxIcon.Warning );

				if ( DialogResult.Cancel == promptResult )
				{
					this.result = RecurrenceDialogResult.Cancel;
					okToProceed = false;
				}
			}

			// Fire the ValidateAppointmentRecurrence event.
			//
			if ( null != this.appointmentRecurrence )
			{
				// The previous recurrence is only passed along when editing an existing recurrence.
				// 
				AppointmentRecurrence previousAppointmentRecurrence = null;
				if ( this.isExistingRecurrence )
					previousAppointmentRecurrence = initialAppointmentRecurrence.Clone( );

				// Handlers receive a clone, so their changes reach the dialog only through the
				// comparison below.
				ValidateAppointmentRecurrenceEventArgs validateArgs = new ValidateAppointmentRecurrenceEventArgs( this.appointmentRecurrence.Clone( ),
					previousAppointmentRecurrence );

				UltraCalendarInfo calendarInfo = null != this.appointment ? this.appointment.CalendarInfo : null;
				if ( null != calendarInfo )
				{
					DateTime newOccurStartTime = this.OccurrenceStartTime;
					TimeSpan newOccurDuration = this.OccurrenceDuration;
					DateTime td = DateTime.Today;
					// Start and end are placed on today's date to test against logical days; start
					// 23:00 with 2 hours ends at 1:00 the next day, and each end is checked on its
					// own.
					DateTime occurStartDT = new DateTime( td.Year, td.Month, td.Day, newOccurStartTime.Hour, newOccurStartTime.Minute, 0 );
					DateTime occurEndDT = occurStartDT.Add( newOccurDuration );

					// If the dates don't intersect with any logical days, we can't save the new
					// recurrence. 
					// 
					bool occurStartTimeInLogicalDay = calendarInfo.DoesDateIntersectWithAnyLogicalDay( occurStartDT );
					bool occurEndTimeInLogicalDay = calendarInfo.DoesDateIntersectWithAnyLogicalDay( occurEndDT );
					// If either end falls outside every logical day, the defaults are to keep the
					// dialog open and not save; handlers can override both.
					if ( ! occurStartTimeInLogicalDay || ! occurEndTimeInLogicalDay )
					{
						validateArgs.CloseDialog = false;
						validateArgs.SaveChanges = false;
					}

					// Set the message that will be displayed if the occurrence times are out of sync with
					// logical days.
					// 
					if ( ! occurStartTimeInLogicalDay && ! occurEndTimeInLogicalDay )
					{
						validateArgs.Message = SR.GetString( "RecurrenceDialog_ValidateAppointmentRecurrence_Message_InvalidTime" );
					}
					else if ( ! occurStartTimeInLogicalDay )
					{
						validateArgs.Message = SR.GetString( "RecurrenceDialog_ValidateAppointmentRecurrence_Message_LogicalDayOffset" );
					}
					else if ( ! occurEndTimeInLogicalDay )
					{
						validateArgs.Message = SR.GetString( "RecurrenceDialog_ValidateAppointmentRecurrence_Message_LogicalDayDuration" );
					}
					else
					{
						validateArgs.Message = string.Empty;
					}

                    calendarInfo.FireValidateAppointmentRecurrence( validateArgs );

					// A handler that refuses to save turns the result into Cancel.
					if ( ! validateArgs.SaveChanges )
						this.result = RecurrenceDialogResult.Cancel;

					// The dialog closes only if the variance prompt was accepted and the handler
					// allows closing.
					okToProceed = okToProceed && validateArgs.CloseDialog;

					if ( validateArgs.Message.Length > 0 )
					{
						UltraMessageBoxManager.Show( validateArgs.Message,
							SR.GetString( "RecurrenceDialog_ValidateAppointmentRecurrence_Title" ),
							MessageBoxButtons.OK );
					}

                    // The event handler can change the recurrence. In that case the dialog fields are
                    // re-initialized from the new instance.
                    // 
                    if ( ! appointmentRecurrence.IsSameAs( validateArgs.Recurrence ) )
					{
						// A recurrence changed by the handler replaces the copy and is loaded into
						// the controls under isInitializing, so no handler writes back during the
						// reload.
						appointmentRecurrence = validateArgs.Recurrence.Clone( );

						isInitializing = true;
						
						this.InitializeDialogFieldsFromRecurrence( this.appointmentRecurrence, this.appointmentRecurrence );
						
						isInitializing = false;
					}

					if ( ! validateArgs.SaveChanges )
					{
						DateTime startTime;
						DateTime endTime;
						// When not saving, out-of-day start or end text is moved to the bounds of
						// today's logical day.
						calendarInfo.GetLogicalDayExtent( DateTime.Today, out startTime, out endTime, false );

						if ( ! occurStartTimeInLogicalDay )
							this.cboOccurrenceStartTime.Text = startTime.ToString( AppointmentDialog.TimeFormatString );
						if ( ! occurEndTimeInLogicalDay )
							this.cboEndTime.Text = endTime.ToString( AppointmentDialog.TimeFormatString );
					}
				}
			}
			
			// Close raises Closing, which notifies the calendar.
			if ( okToProceed )
				this.Close( );
		}

		/// <summary>
		/// Note this event lets us know that the form is closing because it has either been explicitly cancelled
		/// or the Form.Close( ) method has been called. In the latter case, it doesn't mean that the dialog is
		/// closing because the OK button was pressed.
		/// </summary>
		private void RecurrenceDialog_Closing( object sender, System.ComponentModel.CancelEventArgs e )
		{
			// The after-close notification is raised only when the close has not been cancelled,
			// and only when the appointment has calendar info.
			if ( null != this.appointment && null != this.appointment.CalendarInfo )
			{
				// We just want to fire the method if we are closing the dialog.
				//
				if ( ! e.Cancel )
					this.appointment.CalendarInfo.FireAfterCloseAppointmentRecurrenceDialog( appointment );
			}
		}

        #endregion // Event Delegates

        #region provide private setters/getters for TouchEnabled property

        internal bool TouchEnabled
        {
            get
            {
                return this.ultraTouchProvider1.Enabled;
            }

            set
            {
                // Re-lays out only on a real change.
                if (this.ultraTouchProvider1.Enabled == value)
                    return;

                this.ultraTouchProvider1.Enabled = value;

                this.AdjustFormForTouch();                
            }
        }

        private void AdjustFormForTouch()
        {
            bool bEnabled = this.TouchEnabled;
            // Fixed pixel layout for both states: the time frame grows from 48 to 66 pixels high,
            // inner rows move up, and frames stack 2 pixels apart.
            this.fraAppointmentTime.Size = bEnabled ? new Size(446, 66) : new Size(446, 48);
            this.fraRecurrencePattern.Location = new Point(this.fraAppointmentTime.Location.X, this.fraAppointmentTime.Bottom + 2);


            // fraRecurrencePattern subpanels
            // pnlDaily
            this.optAllWeekdays.Top = this.txtPatternIntervalDaily.Bottom + 14;
            
            // pnlWeekly
            this.txtPatternIntervalWeekly.Top = bEnabled ? 0 : 10;
            
            // pnlMonthly
            this.optExplicitMonthly.Top = bEnabled ? 5 : 14;
            this.txtPatternDayOfMonthMonthly.Top = this.optExplicitMonthly.Top;
            this.lblPatternInterval1Monthly.Top = this.optExplicitMonthly.Top;
            this.txtPatternIntervalExplicitMonthly.Top = this.optExplicitMonthly.Top;
            this.lblPatternInterval2Monthly.Top = this.optExplicitMonthly.Top;
            
            // pnlYearly
            this.optExplicitYearly.Top = bEnabled ? 5 : 14;
            this.cboMonthOfYearExplicitYearly.Top = this.optExplicitYearly.Top;
            this.txtPatternDayOfMonthYearly.Top = this.optExplicitYearly.Top;
            this.lblYearlyExplicitLabel.Top = this.optExplicitYearly.Top;
            


            this.fraRecurrenceRange.Location = new Point(this.fraAppointmentTime.Location.X, this.fraRecurrencePattern.Bottom + 2);

            //DateTimeControls
            this.calRangeEndDate.Top = this.txtRangeMaxOccurrences.Bottom + 6;
            // The by-date option follows the end date row, placed 6 pixels below the count box.
            this.optLimitByDate.Top = this.calRangeEndDate.Top;


            Size sizeExpandedFraPattRange = new Size(446, 100);
            // With touch the range frame grows to end 15 pixels below the end date; otherwise it
            // is 446 by 100.
            this.fraRecurrenceRange.Size = (bEnabled) ? new Size(sizeExpandedFraPattRange.Width, this.calRangeEndDate.Bottom + 15) : sizeExpandedFraPattRange;

            Size sizeExpandedOkCancelBtns = new Size(75, 23);
            // Button sizes come from TouchUtilities.AdjustForTouchMode with a 75 by 23 base;
            // Cancel copies OK's size, all buttons sit 8 pixels under the range frame, and the
            // client height ends 12 pixels below OK.
            this.cmdOk.Size = Infragistics.Win.Touch.TouchUtilities.AdjustForTouchMode(bEnabled, sizeExpandedOkCancelBtns);
            this.cmdOk.Location = new Point(this.cmdOk.Location.X, this.fraRecurrenceRange.Bottom + 8);
            this.cmdCancel.Size = this.cmdOk.Size;
            this.cmdCancel.Location = new Point(this.cmdCancel.Location.X, this.fraRecurrenceRange.Bottom + 8);
            

            Size sizeExpandedRemoveRecurrence = new Size(120,23);
            this.cmdRemoveRecurrence.Size = Infragistics.Win.Touch.TouchUtilities.AdjustForTouchMode(bEnabled, sizeExpandedRemoveRecurrence);
            this.cmdRemoveRecurrence.Location = new Point(this.cmdRemoveRecurrence.Location.X, this.fraRecurrenceRange.Bottom + 8);

            this.ClientSize = new Size(this.ClientSize.Width, this.cmdOk.Bottom + 12);
        }
        #endregion provide private setters/getters for TouchEnabled property
    }
}
