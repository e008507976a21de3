using System;
using System.Collections;
using System.ComponentModel;				// for Components collection
using System.ComponentModel.Design;
using System.Configuration;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Security;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Shared;				// so we can see LDAttr
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.Serialization;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinSpellChecker;
using Infragistics.Win.Misc;

namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraCalendarInfo
	/// <summary>
	/// Component which contains the information and events necessary to display information within
	/// the calendar control.
	/// </summary>
	[DefaultProperty("MinDate")]
	[DefaultEvent("InitializeDay")]
	[LocalizedDescription("LD_UltraCalendarInfo")]
	[Designer("Infragistics.Win.UltraWinSchedule.UltraCalendarInfoDesigner, Fensarix.Win.v17.1.Design, Version=17.1.20171.2108, Culture=neutral")]
	[ToolboxBitmap(typeof(UltraCalendarInfo), "ToolboxBitmaps.CLR2.UltraCalendarInfo.png")]
	[ToolboxItemFilter("System.Windows.Forms",ToolboxItemFilterType.Allow)]
	public partial class UltraCalendarInfo : System.ComponentModel.Component,
		IUltraLicensedComponent, System.Configuration.IPersistComponentSettings, IProvideCustomColumns,
		IUltraComponent
	{
		#region Private Members
		/// <summary>
		/// Default logical day duration in minutes - 24 hours per day
		/// </summary>
		internal static readonly TimeSpan defaultLogicalDayDuration = TimeSpan.FromMinutes( 1440 );

		/// <summary>
		/// Initial value for taskWorkingHourMode, which is presumably used by
		/// ResetTaskWorkingHourMode and its ShouldSerialize check.
		/// </summary>
		internal const TaskWorkingHourMode defaultTaskWorkingHourMode = TaskWorkingHourMode.Manual;

		private Infragistics.Shared.UltraLicense license = null;
		internal AppearancesCollection appearances = null;
		private DateTime minDate;
		/// <summary>
		/// Default minimum date for calendar - 01/01/1753
		/// </summary>
		internal static DateTime minDateDefault = new DateTime( 1753 , 1 , 1 );

		private DateTime maxDate;
		/// <summary>
		/// Default maximum date for calendar - 12/31/9998
		/// </summary>
		internal static DateTime maxDateDefault = new DateTime( 9998 , 12 , 31 );

		/// <summary>
		/// Must start equal to maxSelectedDaysDefault; Reset restores the default through
		/// ResetMaxSelectedDays.
		/// </summary>
		private int maxSelectedDays = 500;			// default to 500 days
		/// <summary>
		/// Default value for MaxSelectedDays Property.
		/// </summary>
		internal const int maxSelectedDaysDefault = 500; 

		/// <summary>
		/// The number of seconds in a day (24 * 60 * 60).
		/// </summary>
		internal const int SECONDS_IN_DAY = 86400;

		/// <summary>
		/// Default value for WeekRule Property
		/// </summary>
		internal const CalendarWeekRule weekRuleDefault = CalendarWeekRule.FirstFourDayWeek;
		private CalendarWeekRule weekRule = CalendarWeekRule.FirstFourDayWeek;

		private FirstDayOfWeek firstDayOfWeek;
		private AppointmentsCollection appointments = null;
		private HolidaysCollection holidays = null;
		private NotesCollection notes = null;
		private DaysOfWeekCollection daysOfWeek = null;
		private DaysOfMonthCollection daysOfMonth = null;
		private DaysOfYearCollection daysOfYear = null;
		private MonthsOfYearCollection monthsOfYear = null;
		private WeeksOfYearCollection weeksOfYear = null;
		private Object tagValue = null;
		private CalendarInfoEventManager eventManager = null;
		private Day activeDay = null;
		private Hashtable yearHash = null;
		private int weekVersion = 0;
		private bool isDisposed = false;
		private bool loadingDeserializedProps = false;
		
		/// <summary>
		/// Default value for SelectTypeActivity Property. 
		/// </summary>
		internal const SelectType selectTypeActivityDefault = SelectType.ExtendedAutoDrag;

		private SelectType selectTypeActivity = SelectType.ExtendedAutoDrag;

		/// <summary>
		/// Default value for SelectTypeDay Property
		/// </summary>
		internal const SelectType selectTypeDayDefault = SelectType.Extended;
		
		private SelectType selectTypeDay = SelectType.Extended;
		private SelectedDateRanges selectedDateRanges = null;
		private System.Drawing.Image reminderImage = null;
		private ReminderDialog reminderDialog = null;
		private SelectedAppointmentsCollection selectedAppointments = null;
		private SelectedHolidaysCollection selectedHolidays = null;
		private SelectedNotesCollection selectedNotes = null;

		/// <summary>
		/// Default value for WorkDayStartTimeDefault Property. 
		/// </summary>
		internal static readonly DateTime workDayStartTimeDefault = new DateTime( 2001, 12, 31, 8, 0, 0 );

		/// <summary>
		/// Default value for WorkDayEndTimeDefault Property. 
		/// </summary>
		internal static readonly DateTime workDayEndTimeDefault = new DateTime( 2001, 12, 31, 17, 0, 0 );
		private bool isResettingYears = false;
		private static System.Drawing.Image reminderImageDefault = null;
		private bool allowAllDayEvents = true;
		private AppointmentsDataBinding dataBindingsForAppointments = null;
		private OwnersCollection owners;
		private OwnersDataBinding dataBindingsForOwners = null;
		private VisibleOwnersCollection visibleOwners;		
		private bool appointmentActionsEnabled = true;
		private bool allowRecurringAppointments = false;

		private NotesDataBinding dataBindingsForNotes = null;

		private SelectedDateRanges alternateSelectedDateRanges = null;

		private SelectType alternateSelectTypeDay = SelectType.Extended;

		/// <summary>
		/// Starts at the same 500-day default as maxSelectedDays, but has no separate default
		/// constant here.
		/// </summary>
		private int maxAlternateSelectedDays = 500;		// default to 500 days

		private bool saveSettings = false;
		private string settingsKey = "";
		private SaveSettingsFormat saveSettingsFormat = SaveSettingsFormat.Binary;
		/// <summary>
		/// Categories written when saveSettings is true. Appointments, holidays, notes and owners
		/// are not in the default set.
		/// </summary>
		private CalendarInfoCategories saveSettingsCatagories = CalendarInfoCategories.General | 
			CalendarInfoCategories.AppearancesCollection | 
			CalendarInfoCategories.DaysOfWeek | CalendarInfoCategories.DaysOfMonth | 
			CalendarInfoCategories.DaysOfYear | 
			CalendarInfoCategories.MonthsOfYear | CalendarInfoCategories.WeeksOfYear;
		private int logicalDayVersion = 0;
		private bool isDisposing	= false;
		private TimeSpan logicalDayOffset = TimeSpan.Zero;
		/// <summary>
		/// The duration covers 1440 minutes, which is 24 hours, counted from logicalDayOffset. With
		/// an offset of 6 hours, for example, a logical day would run from 06:00 to 06:00 the next
		/// day.
		/// </summary>
		private TimeSpan logicalDayDuration = defaultLogicalDayDuration;
		internal bool IsDisposedOrDisposing
		{
			get
			{
				return this.isDisposed || this.isDisposing;
			}
		}

		private string styleSetName = string.Empty;
		private bool useAppStyling = true;
		private string styleLibraryName = string.Empty;

		private Outlook2007ColorSchemeManager colorSchemeManager = null;
		private Hashtable disabledDates = null;

		/// <summary>
		/// Starts at int.MinValue so that the first real version number is always different from
		/// it, which forces the first comparison to see a change.
		/// </summary>
		private int visibleActivityVersion = int.MinValue;

		/// <summary>
		/// Starts at int.MinValue for the same reason, so the first comparison against a real
		/// version always detects a change.
		/// </summary>
		private int minDateMaxDateVersion = int.MinValue;

		private Infragistics.Win.UltraWinSchedule.Serialization.Binder deserializationBinder = null;

		private RootTasksCollection tasks = null;
		private ProjectsCollection projects = null;

		private TasksDataBinding dataBindingsForTasks = null;
		private ProjectsDataBinding dataBindingsForProjects = null;

		private ValueList taskDependencyTypeValueList = null;

		private ValueList taskContraintValueList = null;
		private ValueList taskContraintValueListSummary = null;

		private CalendarDateSettingsCollection dateSettings = null;

		#region TaskWorkingHourMode
		private TaskWorkingHourMode taskWorkingHourMode = defaultTaskWorkingHourMode;

		private TimeSpan taskDurationWorkingTimePerDay = TimeSpan.Zero;
		/// <summary>
		/// A null value means no per-week count of working days has been set.
		/// </summary>
		private int? workDaysPerWeek = null;
		#endregion Task

		private TaskColumnsCollection customTaskColumns = null;

		private bool designerChangeNotificationsEnabled = true;
		private bool designerChangeNotificationSuppressed = false;

		/// <summary>
		/// By default an all-day event's end time falls on the previous day.
		/// </summary>
		private AllDayEventEndTimeBoundary allDayEventEndTimeBoundary = AllDayEventEndTimeBoundary.PreviousDay;

		private System.ComponentModel.IContainer container;
		private UltraCalendarInfo.UltraCalendarInfoApplicationSettings settings;
		private IUltraSpellChecker spellCheckerForAppointmentSubject;
		private IUltraSpellChecker spellCheckerForActivityDescription;
		private System.Windows.Forms.Form dialogOwner;
		private AppointmentDialog _appointmentDialog = null;
		private Infragistics.Shared.SubObjectPropChangeEventHandler subObjectPropChangeHandler = null;
		#endregion //Private Members

		#region Events

		/// <summary>
		/// Occurs before the active day changes.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeActiveDayChanged")]
		public event BeforeActiveDayChangedEventHandler BeforeActiveDayChanged;

		/// <summary>
		/// Occurs after the active day has changed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterActiveDayChanged")]
		public event AfterActiveDayChangedEventHandler AfterActiveDayChanged;

		/// <summary>
		/// Occurs when the calendar information changes.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_CalendarInfoChanged")]
		public event CalendarInfoChangedEventHandler CalendarInfoChanged;

		/// <summary>
		/// Occurs when a day is initialized.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_InitializeDay")]
		public event InitializeDayEventHandler InitializeDay;

		/// <summary>
		/// Occurs when a week is initialized.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_InitializeWeek")]
		public event InitializeWeekEventHandler InitializeWeek;

		/// <summary>
		/// Occurs when a month is initialized.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_InitializeMonth")]
		public event InitializeMonthEventHandler InitializeMonth;

		/// <summary>
		/// Occurs when a year is initialized.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_InitializeYear")]
		public event InitializeYearEventHandler InitializeYear;

		/// <summary>
		/// Occurs before the appointment dialog is displayed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_event")]
		public event DisplayAppointmentDialogEventHandler BeforeDisplayAppointmentDialog;

		/// <summary>
		/// Occurs when the processing of the BeforeDisplayAppointmentDialog event has ended.
		/// </summary>
		public event EventHandler BeforeDisplayAppointmentDialogEnded;


		/// <summary>
		/// Occurs after the appointment dialog is closed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterCloseAppointmentDialog")]
		public event AppointmentEventHandler AfterCloseAppointmentDialog;

		/// <summary>
		/// Occurs before the reminder dialog is displayed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeDisplayReminderDialog")]
		public event CancelableAppointmentEventHandler BeforeDisplayReminderDialog;

		/// <summary>
		/// Occurs after the reminder dialog is closed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterCloseReminderDialog")]
		public event EventHandler AfterCloseReminderDialog;

		/// <summary>
		/// Occurs before an appointment action is invoked.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeInvokeAppointmentAction")]
		public event CancelableAppointmentEventHandler BeforeInvokeAppointmentAction;

		/// <summary>
		/// Occurs after an appointment action has been invoked.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterInvokeAppointmentAction")]
		public event AppointmentEventHandler AfterInvokeAppointmentAction;

		/// <summary>
		/// Occurs before the selected notes change.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeSelectedNotesChange")]
		public event BeforeSelectedNotesChangeEventHandler BeforeSelectedNotesChange;

		/// <summary>
		/// Occurs after the selected notes have changed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterSelectedNotesChange")]
		public event EventHandler AfterSelectedNotesChange;

		/// <summary>
		/// Occurs before the selected appointments change.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeSelectedAppointmentsChange")]
		public event BeforeSelectedAppointmentsChangeEventHandler BeforeSelectedAppointmentsChange;

		/// <summary>
		/// Occurs after the selected appointments have changed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterSelectedAppointmentsChange")]
		public event EventHandler AfterSelectedAppointmentsChange;

		/// <summary>
		/// Occurs before the selected holidays change.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeSelectedHolidaysChange")]
		public event BeforeSelectedHolidaysChangeEventHandler BeforeSelectedHolidaysChange;

		/// <summary>
		/// Occurs after the selected holidays have changed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterSelectedHolidaysChange")]
		public event EventHandler AfterSelectedHolidaysChange;

		/// <summary>
		/// Occurs before an appointment is added.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeAppointmentAdded")]
		public event CancelableAppointmentEventHandler BeforeAppointmentAdded;

		/// <summary>
		/// Occurs after an appointment has been added.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterAppointmentAdded")]
		public event AppointmentEventHandler AfterAppointmentAdded;

		/// <summary>
		/// Occurs before an appointment is removed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeAppointmentRemoved")]
		public event CancelableAppointmentEventHandler BeforeAppointmentRemoved;

		/// <summary>
		/// Occurs after an appointment has been removed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterAppointmentRemoved")]
		public event EventHandler AfterAppointmentRemoved;

		/// <summary>
		/// Occurs before a holiday is added.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeHolidayAdded")]
		public event CancelableHolidayEventHandler BeforeHolidayAdded;

		/// <summary>
		/// Occurs after a holiday has been added.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterHolidayAdded")]
		public event HolidayEventHandler AfterHolidayAdded;

		/// <summary>
		/// Occurs before a holiday is removed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeHolidayRemoved")]
		public event CancelableHolidayEventHandler BeforeHolidayRemoved;

		/// <summary>
		/// Occurs after a holiday has been removed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterHolidayRemoved")]
		public event EventHandler AfterHolidayRemoved;

		/// <summary>
		/// Occurs before a note is added.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeNoteAdded")]
		public event CancelableNoteEventHandler BeforeNoteAdded;

		/// <summary>
		/// Occurs after a note has been added.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterNoteAdded")]
		public event NoteEventHandler AfterNoteAdded;

		/// <summary>
		/// Occurs before a note is removed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeNoteRemoved")]
		public event CancelableNoteEventHandler BeforeNoteRemoved;

		/// <summary>
		/// Occurs after a note has been removed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterNoteRemoved")]
		public event EventHandler AfterNoteRemoved;

		/// <summary>
		/// Occurs before the selected date ranges change.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeSelectedDateRangeChange")]
		public event BeforeSelectedDateRangeChangeEventHandler BeforeSelectedDateRangeChange;






		/// <summary>
		/// Occurs before the appointment recurrence dialog is displayed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeDisplayAppointmentRecurrenceDialog")]
		public event DisplayAppointmentRecurrenceDialogEventHandler BeforeDisplayAppointmentRecurrenceDialog;

		/// <summary>
		/// Occurs after the appointment recurrence dialog is closed.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterCloseAppointmentRecurrenceDialog")]
		public event AppointmentEventHandler AfterCloseAppointmentRecurrenceDialog;



		/// <summary>
		/// Occurs when note data has been initialized.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_NoteDataInitialized")]
		public event NoteDataInitializedEventHandler NoteDataInitialized;

		/// <summary>
		/// Occurs when an error occurs with note data.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_NoteDataError")]
		public event NoteDataErrorEventHandler NoteDataError;




		/// <summary>
		/// Occurs when task data has been initialized.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_TaskDataInitialized")]
		[InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView")]
		public event TaskDataInitializedHandler TaskDataInitialized;

		/// <summary>
		/// Occurs when an error occurs with task data.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_TaskDataError")]
		[InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView")]
		public event TaskDataErrorHandler TaskDataError;

		/// <summary>
		/// Occurs when project data has been initialized.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_ProjectDataInitialized")]
		[InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView")]
		public event ProjectDataInitializedHandler ProjectDataInitialized;

		/// <summary>
		/// Occurs when an error occurs with project data.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_ProjectDataError")]
		[InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView")]
		public event ProjectDataErrorHandler ProjectDataError;

		/// <summary>
		/// Occurs when a task constraint is violated.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_TaskConstraintViolation")]
		[InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView")]
		public event TaskConstraintViolationHandler TaskConstraintViolation;

		/// <summary>
		/// Occurs when a task violates the working hours.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_TaskWorkingHourViolation")]
		[InfragisticsFeature(Version = "10.2", FeatureName = "UltraGanttView_TaskWorkingHourMode")]
		public event TaskWorkingHourViolationHandler TaskWorkingHourViolation;

		#endregion //Events

		#region UltraCalendarInfo
		/// <summary>
		/// Initializes the static defaults, including the default reminder image.
		/// </summary>
		static UltraCalendarInfo( )
		{
			// Runs once per AppDomain before any instance is built. If the "calendar.ico" resource
			// is missing, the stream is null and the Icon constructor throws, which surfaces as a
			// TypeInitializationException on every later use of the type.
			Type type = typeof( UltraCalendarInfo );
			System.IO.Stream stream = type.Module.Assembly.GetManifestResourceStream( type, "calendar.ico" );
			// The icon is requested at 16x16 and converted to a Bitmap, so the default reminder
			// image is always a 16x16 bitmap. The stream is closed only after ToBitmap, because
			// the Icon reads from it until then.
			System.Drawing.Icon icon = new System.Drawing.Icon( stream, 16, 16 );
			reminderImageDefault = icon.ToBitmap( );
			stream.Close( );
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public UltraCalendarInfo( )
		{
			// LicenseManager.Validate throws LicenseException for an invalid license, and that
			// still propagates out of the constructor. Only FileNotFoundException is swallowed,
			// which leaves license null and the License property returning null.
			try
			{
				// Let user know if the license is not valid
				//
				this.license = System.ComponentModel.LicenseManager.Validate(typeof(UltraCalendarInfo), this) as Infragistics.Shared.UltraLicense;
			}
			catch (System.IO.FileNotFoundException)
			{
				// Ignore file not found and let the license validator handle the message
			}

			// Reset runs after license validation, so every collection and default exists before
			// the component is added to a container or handed to callers.
			this.Reset();
		}

		/// <summary>
		/// UltraCalendarInfo constructor.
		/// </summary>
		/// <param name="container">Container</param>
		public UltraCalendarInfo( System.ComponentModel.IContainer container ) : this( )
		{
			// The container is stored before Add, and Add only happens when it is non-null. A null
			// container gives a free-standing component with no site.
			this.container = container;

			if ( this.container != null )
				this.container.Add( this );
		}

		/// <summary>
		/// Internal constructor.
		/// </summary>
		/// <param name="owner">Object that owns the component.</param>
		internal UltraCalendarInfo( object owner )
		{
			// A null owner is rejected with the same exception that the type-chain check throws,
			// so callers see one failure shape for both cases.
			if ( owner == null )
				throw new ArgumentException( SR.GetString( "LE_ArgumentException_38" ), SR.GetString( "LE_V2_Exception_136" ) );

			// Make sure the base type of the owner is not a subclass of Component.
			Type ownerType = owner.GetType( );
			// Walks the owner's type chain until it reaches a type whose assembly has the same
			// public key as this one. Each type passed on the way must be a strict subclass of
			// Component; reaching Component itself, or a type outside that hierarchy, throws
			// before the key ever matches.
			while ( false == DisposableObject.HasSamePublicKey( ownerType ) )
			{
				if ( ownerType == typeof( System.ComponentModel.Component ) ||
					false == ownerType.IsSubclassOf( typeof( System.ComponentModel.Component ) ) )
				{
					// The base type was not a subclass of Component.  Thus, the data got loaded by reflection.
					throw new ArgumentException( SR.GetString( "LE_ArgumentException_38" ), SR.GetString( "LE_V2_Exception_136" ) );
				}

				ownerType = ownerType.BaseType;
			}

			// This constructor does not chain to the public one, so the license is never validated
			// here and no container is joined. Reset is the only setup it shares with them.
			this.Reset( );
		}
		#endregion UltraCalendarInfo

		#region Reset
		/// <summary>
		/// Resets all properties to their default values.
		/// </summary>
		public void Reset( )
		{
			// Resets every setting and collection one after another, so what is shared with later
			// steps, such as the year cache cleared by ResetYears, is left in its default state
			// afterward. Adding a new property means adding its Reset call here and its
			// ShouldSerialize check below.
			this.ResetActiveDay( );
			this.ResetAppearances( );
			this.ResetAppointments( );
			this.ResetFirstDayOfWeek( );
			this.ResetHolidays( );
			this.ResetMaxDate( );
			this.ResetMaxSelectedDays( );
			this.ResetMinDate( );
			this.ResetNotes( );
			this.ResetSelectTypeActivity( );
			this.ResetSelectTypeDay( );
			this.ResetTag( );
			this.ResetWeekRule( );
			this.ResetReminderImage( );
			this.ResetDaysOfMonth( );
			this.ResetDaysOfWeek( );
			this.ResetDaysOfYear( );
			this.ResetMonthsOfYear( );
			this.ResetWeeksOfYear( );
			this.ResetYears( );
			this.ResetAllowAllDayEvents( );
			// appointmentActionsEnabled has no Reset method, so it is restored directly.
			// ShouldSerialize tests it as the negation because only false differs from the
			// default.
			this.appointmentActionsEnabled = true;
			this.ResetAllowRecurringAppointments( );
			this.ResetLogicalDayOffset( );
			this.ResetLogicalDayDuration( );
			this.ResetTasks( );
			this.ResetProjects( );
			this.ResetTaskWorkingHourMode( );
			this.ResetTaskDurationWorkingTimePerDay( );
			this.ResetCustomTaskColumns( );
			this.ResetAllDayEventEndTimeBoundary( );
		}
		#endregion Reset

		#region ShouldSerialize
		/// <summary>
		/// Returns true if any property needs to be serialized.
		/// </summary>
		/// <returns>True if any property differs from its default value.</returns>
		protected bool ShouldSerialize( )
		{
			// Short-circuit OR, so the first non-default property ends the check. This must cover
			// the same set of properties that Reset restores; otherwise a changed value could be
			// dropped from designer serialization.
			return !this.appointmentActionsEnabled ||
				this.ShouldSerializeAppearances( ) ||
				this.ShouldSerializeAppointments( ) ||
				this.ShouldSerializeCalendarInfoStreamer( ) ||
				this.ShouldSerializeDaysOfWeek( ) ||
				this.ShouldSerializeDaysOfMonth( ) ||
				this.ShouldSerializeDaysOfYear( ) ||
				this.ShouldSerializeMonthsOfYear( ) ||
				this.ShouldSerializeWeeksOfYear( ) ||
				this.ShouldSerializeFirstDayOfWeek( ) ||
				this.ShouldSerializeHolidays( ) ||
				this.ShouldSerializeMaxDate( ) ||
				this.ShouldSerializeMaxSelectedDays( ) ||
				this.ShouldSerializeMinDate( ) ||
				this.ShouldSerializeNotes( ) ||
				this.ShouldSerializeSelectTypeActivity( ) ||
				this.ShouldSerializeSelectTypeDay( ) ||
				this.ShouldSerializeTag( ) ||
				this.ShouldSerializeWeekRule( ) ||
				this.ShouldSerializeReminderImage( ) ||
				this.ShouldSerializeAllowAllDayEvents( ) ||
				this.ShouldSerializeAllowRecurringAppointments( ) ||
				this.ShouldSerializeLogicalDayOffset( ) ||
				this.ShouldSerializeLogicalDayDuration( ) ||
				this.ShouldSerializeTasks( ) ||
				this.ShouldSerializeProjects( ) ||
				this.ShouldSerializeTaskWorkingHourMode( ) ||
				this.ShouldSerializeTaskDurationWorkingTimePerDay( ) ||
				this.ShouldSerializeCustomTaskColumns( ) ||
				this.ShouldSerializeAllDayEventEndTimeBoundary( );
		}
		#endregion ShouldSerialize

		#region Dispose

		/// <summary>
		/// Disposes of the component
		/// </summary>
		/// <param name="disposing">True if managed resources should be released.</param>
		protected override void Dispose(bool disposing)
		{
			// isDisposing is set at the start and cleared in finally, so IsDisposedOrDisposing
			// reports true during teardown even if a step throws. isDisposed is set only after the
			// try block, so an exception leaves isDisposed false.
			try
			{
				this.isDisposing = true;

				if ( disposing )
				{
					// Settings are saved first, while every collection is still attached, because
					// the save reads component state that the steps below clear.
					if (this.saveSettings)
						this.SaveComponentSettings();

						
					if (null != this.license)
					{
						license.Dispose();
						this.license = null;
					}
					
					// The handler is detached before the binding is cleared, so resetting the data
					// source does not raise change notifications back into a component that is
					// being torn down.
					if (null != this.dataBindingsForAppointments)
					{
						this.dataBindingsForAppointments.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
						this.dataBindingsForAppointments.SetDataBinding(null, null);
						
						this.dataBindingsForAppointments.BindingContext = null;

						dataBindingsForAppointments = null;
					}

					if (null != this.dataBindingsForOwners)
					{
						this.dataBindingsForOwners.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
						this.dataBindingsForOwners.SetDataBinding(null, null);
						
						this.dataBindingsForOwners.BindingContext = null;

						dataBindingsForOwners = null;
					}

					if ( null != this.dataBindingsForTasks )
					{
						this.dataBindingsForTasks.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
						this.dataBindingsForTasks.SetDataBinding( null, null );
						this.dataBindingsForTasks.BindingContext = null;
						this.dataBindingsForTasks = null;
					}

					if ( this.reminderDialog != null )
					{
						this.reminderDialog.Dispose( );
						this.reminderDialog = null;
					}


					// The handler is detached before Clear, so removing the items does not feed
					// change notifications back through SubObjectPropChangeHandler.
					if (null != this.appointments)
					{
						this.appointments.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

						appointments.Clear();
						appointments = null;
					}
					
					if (null != this.notes)
					{
						this.notes.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

						notes.Clear();
						notes = null;
					}

					if (null != this.holidays)
					{
						this.holidays.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

						holidays.Clear();
						holidays = null;
					}
						
					// The collections from here to the owners block are only detached and dropped,
					// not cleared or disposed, so objects outside this component that still hold
					// them keep their contents.
					if (null != this.appearances)
					{
						this.appearances.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

						appearances = null;
					}

					if (null != this.daysOfMonth)
					{
						this.daysOfMonth.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

						daysOfMonth = null;
					}

					if (null != this.daysOfWeek)
					{
						this.daysOfWeek.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

						daysOfWeek = null;
					}

					if (null != this.daysOfYear)
					{
						this.daysOfYear.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

						daysOfYear = null;
					}

					if (null != this.monthsOfYear)
					{
						this.monthsOfYear.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
						
						monthsOfYear = null;
					}

					if (null != this.weeksOfYear)
					{
						this.weeksOfYear.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

						weeksOfYear = null;
					}

			
					if (null != this.selectedDateRanges)
					{
						this.selectedDateRanges.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

						selectedDateRanges = null;
					}

					if (null != this.alternateSelectedDateRanges)
					{
						this.alternateSelectedDateRanges.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

						alternateSelectedDateRanges = null;
					}

					if (null != this.selectedAppointments)
					{
						this.selectedAppointments.SubObjectPropChanged -= this.SubObjectPropChangeHandler;;

						selectedAppointments = null;
					}
				
					if (null != this.selectedHolidays)
					{
						this.selectedHolidays.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

						selectedHolidays = null;
					}

					if (null != this.selectedNotes)
					{
						this.selectedNotes.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

						selectedNotes = null;
					}

					if (null != this.owners)
					{
						this.owners.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

						owners = null;
					}

					// visibleOwners has no handler to detach and is only dropped.
					if ( null != this.visibleOwners )
					{
						this.visibleOwners = null;
					}
					
					if (null != this.taskContraintValueList)
					{
						this.taskContraintValueList.Dispose();
						this.taskContraintValueList = null;
					}
						
					if (null != this.taskContraintValueListSummary)
					{
						this.taskContraintValueListSummary.Dispose();
						this.taskContraintValueListSummary = null;
					}

					if (null != this.taskDependencyTypeValueList)
					{
						this.taskDependencyTypeValueList.Dispose();
						this.taskDependencyTypeValueList = null;
					}

					// dateSettings is both detached and disposed, unlike the other day-setting
					// collections above.
					if ( null != this.dateSettings )
					{
						this.dateSettings.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
						this.dateSettings.Dispose();
						this.dateSettings = null;
					}
				
					// Since activeDay is not really a subcomponent of UltraCalendarInfo, it should 
					// not be disposed
					// 
					this.activeDay = null;

					// This block detaches the subObjectPropChangeHandler field directly, while the
					// blocks above go through the SubObjectPropChangeHandler property.
					if (null != this.customTaskColumns)
					{
						this.customTaskColumns.SubObjectPropChanged -= this.subObjectPropChangeHandler;
						this.customTaskColumns.Dispose();
						this.customTaskColumns = null;
					}

					// ResetYears runs last, after everything above is released, so the year cache
					// is cleared and cannot be rebuilt from the collections during teardown.
					this.ResetYears();
				}

				// base.Dispose runs even when disposing is false. Component's implementation
				// removes the component from its site's container and raises Disposed.
				base.Dispose(disposing);
			}
			finally
			{
				this.isDisposing = false;
			}


			// Set only when disposal completed without an exception. The separate IsDisposed
			// property reports this flag alone, without the isDisposing state.
			this.isDisposed = true;

		}
		

		internal bool IsDisposed
		{
			get
			{
				return this.isDisposed;
			}
		}					


		#endregion Dispose

		#region LicenseAboutDialog

		/// <summary>
		/// Displays the About dialog at design time.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_P_About"), 
		LocalizedCategory("LC_Design"),
		System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1409:ComVisibleTypesShouldBeCreatable", Justification = "This About property is for internal use only")]
		[Editor( typeof(AboutDialogEditor),typeof(UITypeEditor)), 
		ParenthesizePropertyName(true), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
		DesignOnly(true),
		EditorBrowsable(EditorBrowsableState.Never)]		
		public object About 
		{
			get
			{
				// Always returns null. The value exists only so the designer shows an About entry
				// whose editor opens the dialog.
				return null;
			}
		}

		#endregion

		#region IUltraLicensedComponent Members

		Infragistics.Shared.UltraLicense Infragistics.Shared.IUltraLicensedComponent.License
		{
			get
			{
				// Null when validation threw FileNotFoundException, when the internal owner
				// constructor was used, or after Dispose has released the license.
				return this.license;
			}
		}

		#endregion
	}
	#endregion // UltraCalendarInfo
}
