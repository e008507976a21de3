using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	#region CalendarInfoEventManager

	/// <summary>
	/// Summary description for CalendarInfoEventManager.
	/// </summary>
	public class CalendarInfoEventManager : Infragistics.Shared.EventManagerBase
	{
		#region Member variables

		/// <summary>
		/// The per-type event-id arrays are static, so one copy is shared by all managers.
		/// </summary>
		private UltraCalendarInfo calendarInfo;
		private static int[] beforeEventIndexes = null;
		private static int[] afterEventIndexes = null;

		#endregion // Member variables

		#region Constructor

		/// <summary>
		/// The base capacity is the number of event slots, one for each CalendarInfoEventIds value.
		/// </summary>
		internal CalendarInfoEventManager(UltraCalendarInfo calendarInfo) : base( Enum.GetNames( typeof( CalendarInfoEventIds ) ).Length )
		{
			this.calendarInfo = calendarInfo;
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// Returns the UltraCalendarInfo that the the CalendarInfoEventManager is associated with.
		/// </summary>
		[ Browsable( false ) ]
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.calendarInfo;	}
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Returns whether the specified event is in progress.
		/// </summary>
		/// <param name="eventid">The event for which to check.</param>
		/// <returns></returns>
		public bool InProgress( CalendarInfoEventIds eventid )
		{
			return base.InProgress( (int)eventid );
		}

		/// <summary>
		/// Returns a boolean value indicating whether the specified event is enabled.
		/// </summary>
		/// <param name="eventid">The event for which to check.</param>
		/// <returns></returns>
		public bool IsEnabled( CalendarInfoEventIds eventid )
		{
			return base.IsEnabled( (int)eventid );
		}

		/// <summary>
		/// Sets a boolean value indicating whether or not the specified event will fire.
		/// </summary>
		/// <param name="eventid">The event to set.</param>
		/// <param name="enabled">The enabled state to set.</param>
		public void SetEnabled( CalendarInfoEventIds eventid, bool enabled )
		{
			base.SetEnabled( (int)eventid, enabled );
		}

		/// <summary>
		/// Returns a boolean value indicating whether the specified group of events is enabled.
		/// </summary>
		/// <param name="group">The group of events that will be returned.</param>
		/// <returns></returns>
		public bool IsEnabled( CalendarInfoEventGroups group )
		{
			// A group value that matches none of these cases is reported as disabled.
			switch ( group )
			{
				case CalendarInfoEventGroups.AllEvents: return this.AllEventsEnabled;
				case CalendarInfoEventGroups.BeforeEvents: return this.IsEnabled( this.BeforeEventIndexes );
				case CalendarInfoEventGroups.AfterEvents: return this.IsEnabled( this.AfterEventIndexes );
			}

			return false;
		}

		/// <summary>
		/// Sets a boolean value indicating whether or not the specified group of events will fire.
		/// </summary>
		/// <param name="group">The group of events to set.</param>
		/// <param name="enabled">The enabled state to set.</param>
		public void SetEnabled( CalendarInfoEventGroups group, bool enabled )
		{
			// A group value that matches none of these cases is ignored.
			switch ( group )
			{
				case CalendarInfoEventGroups.AllEvents: this.AllEventsEnabled = enabled; break;
				case CalendarInfoEventGroups.BeforeEvents: this.SetEnabled( this.BeforeEventIndexes, enabled ); break;
				case CalendarInfoEventGroups.AfterEvents: this.SetEnabled( this.AfterEventIndexes, enabled ); break;
			}
		}

		#endregion // Methods	
	
		#region PrivateMethods/Properties

		/// <summary>
		/// Built lazily and shared. Any new After... event id must be added here, or
		/// SetEnabled(AfterEvents) will not reach it.
		/// </summary>
		protected int[] AfterEventIndexes
		{
			get
			{
				if ( CalendarInfoEventManager.afterEventIndexes == null )
				{
					CalendarInfoEventManager.afterEventIndexes = new int[] 
					{
						(int)CalendarInfoEventIds.AfterActiveDayChanged,
						(int)CalendarInfoEventIds.AfterAppointmentAdded,
						(int)CalendarInfoEventIds.AfterAppointmentRemoved,
						(int)CalendarInfoEventIds.AfterHolidayAdded,
						(int)CalendarInfoEventIds.AfterHolidayRemoved,
						(int)CalendarInfoEventIds.AfterNoteAdded,
						(int)CalendarInfoEventIds.AfterNoteRemoved,
						(int)CalendarInfoEventIds.AfterSelectedAppointmentsChange,
						(int)CalendarInfoEventIds.AfterSelectedHolidaysChange,
						(int)CalendarInfoEventIds.AfterSelectedNotesChange,
						(int)CalendarInfoEventIds.AfterSelectedDateRangeChange,
						(int)CalendarInfoEventIds.AfterOwnerAdded,
						(int)CalendarInfoEventIds.AfterOwnerRemoved,
						(int)CalendarInfoEventIds.AfterSelectedOwnersChange,
						(int)CalendarInfoEventIds.AfterTaskAdded,
						(int)CalendarInfoEventIds.AfterTaskRemoved,
						(int)CalendarInfoEventIds.AfterSelectedTasksChange
					};

				}

				return CalendarInfoEventManager.afterEventIndexes;
			}
		}

		/// <summary>
		/// Built lazily and shared. It also contains BeforeDisplayAppointmentDialog, which has no
		/// After counterpart in the list above.
		/// </summary>
		protected int[] BeforeEventIndexes
		{
			get 
			{
				if ( CalendarInfoEventManager.beforeEventIndexes == null )
				{
					CalendarInfoEventManager.beforeEventIndexes = new int[] 
					{
						(int)CalendarInfoEventIds.BeforeActiveDayChanged,
						(int)CalendarInfoEventIds.BeforeAppointmentAdded,
						(int)CalendarInfoEventIds.BeforeAppointmentRemoved,
						(int)CalendarInfoEventIds.BeforeHolidayAdded,
						(int)CalendarInfoEventIds.BeforeHolidayRemoved,
						(int)CalendarInfoEventIds.BeforeNoteAdded,
						(int)CalendarInfoEventIds.BeforeNoteRemoved,
						(int)CalendarInfoEventIds.BeforeSelectedAppointmentsChange,
						(int)CalendarInfoEventIds.BeforeSelectedHolidaysChange,
						(int)CalendarInfoEventIds.BeforeSelectedNotesChange,
						(int)CalendarInfoEventIds.BeforeSelectedDateRangeChange,
						(int)CalendarInfoEventIds.BeforeOwnerAdded,
						(int)CalendarInfoEventIds.BeforeOwnerRemoved,
						(int)CalendarInfoEventIds.BeforeSelectedOwnersChange,
						(int)CalendarInfoEventIds.BeforeDisplayAppointmentDialog,
						(int)CalendarInfoEventIds.BeforeTaskAdded,
						(int)CalendarInfoEventIds.BeforeTaskRemoved,
						(int)CalendarInfoEventIds.BeforeSelectedTasksChange
					};
				}

				return CalendarInfoEventManager.beforeEventIndexes;			
			}
		}

		/// <summary>
		/// Increments and decrements must be paired, or InProgress keeps reporting the event as
		/// running.
		/// </summary>
		internal void IncrementInProgress(CalendarInfoEventIds eventid)
		{
			base.IncrementInProgress( (int)eventid );
		}

		internal void DecrementInProgress(CalendarInfoEventIds eventid)
		{
			base.DecrementInProgress( (int)eventid );
		}

		/// <summary>
		/// Returns whether the specified event may be fired.
		/// </summary>
		/// <param name="eventid">The event for which to check.</param>
		/// <returns></returns>
		public bool CanFireEvent( CalendarInfoEventIds eventid )
		{
			// The CalendarInfoChanged event serves as a notification and 
			// a cancellable event for it's related events such as
			// BeforeHolidayAdded and HolidayAdded events			
			//
			if ( eventid == CalendarInfoEventIds.CalendarInfoChanged )
				return true;

			// The event may fire only when it is enabled and not already in progress.
			return this.IsEnabled( eventid ) && !this.InProgress( eventid );
		}

		#endregion // PrivateMethods/Properties
	}
	#endregion // CalendarInfoEventManager

	#region CalendarInfoChangedEventArgs

	/// <summary>
	/// Summary description for CalendarInfoChangedEventArgs.
	/// </summary>
	public class CalendarInfoChangedEventArgs : System.EventArgs
    {

        #region Member Variables

        private Infragistics.Shared.PropChangeInfo propChangeInfo;
		
		#endregion // Member Variables

		#region Constructors

		/// <summary>
		/// Creates a new instance of the CalendarInfoChangedEventArgs class.
		/// </summary>
		/// <param name="propChangeInfo">The linked list that contains chain of property changes.
		/// Provides the list of events that are responsible for this property change</param>
		public CalendarInfoChangedEventArgs( Infragistics.Shared.PropChangeInfo propChangeInfo )
        {
            this.propChangeInfo = propChangeInfo;
        }

        #endregion // Constructors
 
		#region Public Properties


		/// <summary>
		/// Returns the PropChangeInfo associated with this event
		/// </summary>
		public Infragistics.Shared.PropChangeInfo PropChangeInfo
		{
			get
			{
				return this.propChangeInfo;
			}
		}

		#endregion // Public Properties
	}
	#endregion // CalendarInfoChangedEventArgs

	#region InitializeDayEventArgs
	/// <summary>
	/// Summary description for InitializeDayEventArgs.
	/// </summary>
	public class InitializeDayEventArgs :  System.EventArgs
	{
		#region Member variables

		private Day day;
		
		#endregion // Member variables

		#region Constructor
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="day">The day.</param>
		public InitializeDayEventArgs( Day day )
		{
			this.day = day;
		}

		#endregion // Constructor

		#region Properties
		/// <summary>
		/// Returns the Day instance associated with this event
		/// </summary>
		public Day Day
		{
			get
			{
				return this.day;
			}
		}

		#endregion // Properties
	}
	#endregion // InitializeDayEventArgs

	#region InitializeWeekEventArgs
	/// <summary>
	/// Summary description for InitializeWeekEventArgs.
	/// </summary>
	public class InitializeWeekEventArgs :  System.EventArgs
	{
		#region Member variables

		private Week week;
		
		#endregion // Member variables

		#region Constructor
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="week">The week.</param>
		public InitializeWeekEventArgs( Week week )
		{
			this.week = week;
		}

		#endregion // Constructor

		#region Properties
		/// <summary>
		/// Returns the Week instance associated with this event
		/// </summary>
		public Week Week
		{
			get
			{
				return this.week;
			}
		}

		#endregion // Properties
	}
	#endregion // InitializeWeekEventArgs

	#region InitializeMonthEventArgs
	/// <summary>
	/// Summary description for InitializeMonthEventArgs.
	/// </summary>
	public class InitializeMonthEventArgs :  System.EventArgs
	{
		#region Member variables

		private Month month;
		
		#endregion // Member variables

		#region Constructor
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="month">The month.</param>
		public InitializeMonthEventArgs( Month month )
		{
			this.month = month;
		}

		#endregion // Constructor

		#region Properties
		/// <summary>
		/// Returns the Month instance associated with this event
		/// </summary>
		public Month Month
		{
			get
			{
				return this.month;
			}
		}

		#endregion // Properties
	}
	#endregion // InitializeMonthEventArgs

	#region InitializeYearEventArgs
	/// <summary>
	/// Summary description for InitializeYearEventArgs.
	/// </summary>
	public class InitializeYearEventArgs :  System.EventArgs
	{
		#region Member variables

		private Year year;
		
		#endregion // Member variables

		#region Constructor
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="year">The year.</param>
		public InitializeYearEventArgs( Year year )
		{
			this.year = year;
		}

		#endregion // Constructor

		#region Properties
		/// <summary>
		/// Returns the Year instance associated with this event
		/// </summary>
		public Year Year
		{
			get
			{
				return this.year;
			}
		}

		#endregion // Properties
	}
	#endregion // InitializeYearEventArgs

	#region AfterActiveDayChangedEventArgs
	/// <summary>
	/// Summary description for AfterActiveDayChangedEventArgs.
	/// </summary>
	public class AfterActiveDayChangedEventArgs : System.EventArgs
	{
		#region Member Variables

		private Day newDay;

		#endregion // Member Variables

		#region Constructor

		/// <summary>
		/// Creates a new instance of the AfterActiveDayChangedEventArgs class.
		/// </summary>
		/// <param name="newDay">The Day that was passed to the CalendarInfo.ActiveDay Property.</param>
		public AfterActiveDayChangedEventArgs( Day newDay ) 
		{
			this.newDay = newDay;
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// Returns the Day instance that the CalendarInfo.ActiveDay property was set to.
		/// </summary>
		public Day Day
		{
			get 
			{
				return this.newDay;
			}
		}

		#endregion // Properties	
	}
	#endregion // AfterActiveDayChangedEventArgs

	#region BeforeActiveDayChangedEventArgs
	/// <summary>
	/// Summary description for BeforeActiveDayChangedEventArgs.
	/// </summary>
	public class BeforeActiveDayChangedEventArgs : System.ComponentModel.CancelEventArgs
    {

        #region Member Variables

        private Day newDay;

        #endregion // Member Variables

        #region Constructor

        /// <summary>
        /// Creates a new instance of the BeforeActiveDayChangedEventArgs class.
        /// </summary>
        /// <param name="newDay">The Day that was passed to the CalendarInfo.ActiveDay Property.</param>
        public BeforeActiveDayChangedEventArgs( Day newDay )
        {
            this.newDay = newDay;
        }

        #endregion // Constructor

        #region Properties

		/// <summary>
		/// Returns the Day instance that the CalendarInfo.ActiveDay property will be set to.
		/// </summary>
		public Day Day
		{
			get 
			{
				return this.newDay;
			}
		}
		
		#endregion // Properties	
	}
	#endregion // BeforeActiveDayChangedEventArgs

	#region AppointmentEventArgs
	/// <summary>
	/// Summary description for AppointmentEventArgs.
	/// </summary>
	public class AppointmentEventArgs : System.EventArgs
	{
		#region Member variables

		private Appointment appointment = null;
		
		#endregion // Member variables

		#region Constructor
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="appointment">The appointment.</param>
		public AppointmentEventArgs( Appointment appointment )
		{
			this.appointment = appointment;
		}

		#endregion // Constructor

		#region Properties
		/// <summary>
		/// Returns the Appointment instance associated with this event
		/// </summary>
		public Appointment Appointment
		{
			get
			{
				return this.appointment;
			}
		}

		#endregion // Properties
	}
	#endregion // AppointmentEventArgs

	#region CancelableAppointmentEventArgs
	/// <summary>
	/// Summary description for CancelableAppointmentEventArgs.
	/// </summary>
	public class CancelableAppointmentEventArgs : System.ComponentModel.CancelEventArgs
	{
		#region Member variables

		private Appointment appointment = null;
		
		#endregion // Member variables

		#region Constructor
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="appointment">The appointment.</param>
		public CancelableAppointmentEventArgs( Appointment appointment )
		{			
			this.appointment = appointment;
		}

		#endregion // Constructor

		#region Properties
		/// <summary>
		/// Returns the Appointment instance associated with this event
		/// </summary>
		public Appointment Appointment
		{
			get
			{
				return this.appointment;
			}
		}

		#endregion // Properties
	}
	#endregion // CancelableAppointmentEventArgs 

	#region BeforeSelectedNotesEventArgs
	/// <summary>
	/// Summary description for BeforeSelectedNotesEventArgs.
	/// </summary>
	public class BeforeSelectedNotesEventArgs : System.ComponentModel.CancelEventArgs
	{
		#region Member variables

		private SelectedNotesCollection newSelectedNotes = null;
		
		#endregion // Member variables

		#region Constructor
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="newSelectedNotes">The SelectedNotesCollection</param>
		public BeforeSelectedNotesEventArgs( SelectedNotesCollection newSelectedNotes )
		{
			this.newSelectedNotes = newSelectedNotes;
		}

		#endregion // Constructor

		#region Properties
		/// <summary>
		/// Returns the SelectedNotesCollection being set to the CalendarInfo.SelectedNotes property
		/// </summary>
		public SelectedNotesCollection NewSelectedNotes
		{
			get
			{
				return this.newSelectedNotes;
			}
		}

		#endregion // Properties
	}
	#endregion // BeforeSelectedNotesEventArgs

	#region BeforeSelectedHolidaysEventArgs
	/// <summary>
	/// Summary description for BeforeSelectedHolidaysEventArgs.
	/// </summary>
	public class BeforeSelectedHolidaysEventArgs : System.ComponentModel.CancelEventArgs
	{
		#region Member variables

		private SelectedHolidaysCollection newSelectedHolidays = null;
		
		#endregion // Member variables

		#region Constructor
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="newSelectedHolidays">The SelectedHolidaysCollection</param>
		public BeforeSelectedHolidaysEventArgs( SelectedHolidaysCollection newSelectedHolidays )
		{
			this.newSelectedHolidays = newSelectedHolidays;
		}

		#endregion // Constructor

		#region Properties
		/// <summary>
		/// Returns the SelectedHolidaysCollection being set to the CalendarInfo.SelectedHolidays property
		/// </summary>
		public SelectedHolidaysCollection NewSelectedHolidays
		{
			get
			{
				return this.newSelectedHolidays;
			}
		}

		#endregion // Properties
	}
	#endregion // BeforeSelectedHolidaysEventArgs

	#region BeforeSelectedAppointmentsEventArgs
	/// <summary>
	/// Summary description for BeforeSelectedAppointmentsEventArgs.
	/// </summary>
	public class BeforeSelectedAppointmentsEventArgs : System.ComponentModel.CancelEventArgs
	{
		#region Member variables

		private SelectedAppointmentsCollection newSelectedAppointments = null;
		
		#endregion // Member variables

		#region Constructor
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="newSelectedAppointments">The SelectedAppointmentsCollection</param>
		public BeforeSelectedAppointmentsEventArgs( SelectedAppointmentsCollection newSelectedAppointments )
		{
			this.newSelectedAppointments = newSelectedAppointments;
		}

		#endregion // Constructor

		#region Properties
		/// <summary>
		/// Returns the SelectedAppointmentsCollection being set to the CalendarInfo.SelectedAppointments property
		/// </summary>
		public SelectedAppointmentsCollection NewSelectedAppointments
		{
			get
			{
				return this.newSelectedAppointments;
			}
		}

		#endregion // Properties
	}
	#endregion // BeforeSelectedAppointmentsEventArgs

	#region CancelableNoteEventArgs
	/// <summary>
	/// Summary description for CancelableNoteEventArgs.
	/// </summary>
	public class CancelableNoteEventArgs : System.ComponentModel.CancelEventArgs
	{
		#region Member variables

		private Note note = null;
		
		#endregion // Member variables

		#region Constructor
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="note">The note.</param>
		public CancelableNoteEventArgs( Note note )
		{
			this.note = note;
		}

		#endregion // Constructor

		#region Properties
		/// <summary>
		/// Returns the Note instance associated with this event
		/// </summary>
		public Note Note
		{
			get
			{
				return this.note;
			}
		}

		#endregion // Properties
	}
	#endregion // CancelableNoteEventArgs 

	#region CancelableHolidayEventArgs
	/// <summary>
	/// Summary description for CancelableHolidayEventArgs.
	/// </summary>
	public class CancelableHolidayEventArgs : System.ComponentModel.CancelEventArgs
	{
		#region Member variables

		private Holiday holiday = null;
		
		#endregion // Member variables

		#region Constructor
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="holiday">The holiday.</param>
		public CancelableHolidayEventArgs( Holiday holiday )
		{
			this.holiday = holiday;
		}

		#endregion // Constructor

		#region Properties
		/// <summary>
		/// Returns the Holiday instance associated with this event
		/// </summary>
		public Holiday Holiday
		{
			get
			{
				return this.holiday;
			}
		}

		#endregion // Properties
	}
	#endregion // CancelableHolidayEventArgs 

	#region NoteEventArgs
	/// <summary>
	/// Summary description for NoteEventArgs.
	/// </summary>
	public class NoteEventArgs : System.EventArgs
	{
		#region Member variables

		private Note note = null;
		
		#endregion // Member variables

		#region Constructor
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="note">The note.</param>
		public NoteEventArgs( Note note )
		{
			this.note = note;
		}

		#endregion // Constructor

		#region Properties
		/// <summary>
		/// Returns the Note instance associated with this event
		/// </summary>
		public Note Note
		{
			get
			{
				return this.note;
			}
		}

		#endregion // Properties
	}
	#endregion // NoteEventArgs 

	#region HolidayEventArgs
	/// <summary>
	/// Summary description for HolidayEventArgs.
	/// </summary>
	public class HolidayEventArgs : System.EventArgs
	{
		#region Member variables

		private Holiday holiday = null;
		
		#endregion // Member variables

		#region Constructor
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="holiday">The holiday.</param>
		public HolidayEventArgs( Holiday holiday )
		{
			this.holiday = holiday;
		}

		#endregion // Constructor

		#region Properties
		/// <summary>
		/// Returns the Holiday instance associated with this event
		/// </summary>
		public Holiday Holiday
		{
			get
			{
				return this.holiday;
			}
		}

		#endregion // Properties
	}
	#endregion // HolidayEventArgs

	#region BeforeSelectedDateRangeChangeEventArgs
	/// <summary>
	/// Summary description for BeforeSelectedDateRangeChangeEventArgs.
	/// </summary>
	public class BeforeSelectedDateRangeChangeEventArgs : System.ComponentModel.CancelEventArgs
	{
		/// <summary>
		/// The three fields are set only by the constructor. Of the three, only the error-message
		/// flag can be changed by handlers.
		/// </summary>
		private SelectedDateRanges newSelectedDateRanges = null;
		private bool wasMaxSelectedDaysExceeded = false;
		private bool displayMaxSelectedDaysErrorMsg = false;

        /// <summary>
        /// Create a new instance of the BeforeSelectedDateRangeChangeEventArgs class.
        /// </summary>
        /// <param name="newSelectedDateRanges">The SelectedDateRanges.</param>
        /// <param name="wasMaxSelectedDaysExceeded">Whether the max selected days value was exceeded.</param>
        /// <param name="displayMaxSelectedDaysErrorMsg">Initial display max selected days error message value.</param>
		public BeforeSelectedDateRangeChangeEventArgs( SelectedDateRanges newSelectedDateRanges, bool wasMaxSelectedDaysExceeded, bool displayMaxSelectedDaysErrorMsg )
		{
			this.newSelectedDateRanges = newSelectedDateRanges;
			this.wasMaxSelectedDaysExceeded = wasMaxSelectedDaysExceeded;
			this.displayMaxSelectedDaysErrorMsg = displayMaxSelectedDaysErrorMsg;
		}

		/// <summary>
		/// Returns the new SelectedDateRanges.
		/// </summary>
		public SelectedDateRanges NewSelectedDateRanges
		{
			get { return this.newSelectedDateRanges; }
		}

		/// <summary>
		/// Returns a boolean that determines whether or not the Max Selected Dates was exceeded.
		/// </summary>
		public bool WasMaxSelectedDaysExceeded
		{
			get { return this.wasMaxSelectedDaysExceeded;	}
		}

		/// <summary>
		/// Gets/sets whether or not the error message displayed when the MaxSelectedDays property is exceeded will be displayed or not.
		/// </summary>
		public bool DisplayMaxSelectedDaysErrorMsg
		{
			get { return this.displayMaxSelectedDaysErrorMsg; }
			// Handlers can suppress or force the max-selected-days message. The value set here
			// only counts if the raiser reads it back after the event.
			set { this.displayMaxSelectedDaysErrorMsg = value; }
		}
	}
	#endregion // BeforeSelectedDateRangeChangeEventArgs

	#region DisplayAppointmentDialogEventArgs
	/// <summary>
	/// Arguments for the event raised before the appointment dialog opens. It is cancelable through
	/// the base CancelEventArgs.
	/// </summary>
	public class DisplayAppointmentDialogEventArgs : CancelableAppointmentEventArgs
	{
		#region Member variables
		private bool isExistingAppointment;
		private RecurrenceEditType recurrenceEditType = RecurrenceEditType.UserSelect;
		#endregion

		#region Constructor

		/// <summary>
		/// The null check runs after the base constructor has already stored the appointment. A
		/// null appointment still throws ArgumentNullException.
		/// </summary>
		public DisplayAppointmentDialogEventArgs( Appointment appointment,  bool isExistingAppointment ):base( appointment )
		{
			if(appointment == null)
				throw new System.ArgumentNullException();

			// Passes the field's current value, so this constructor defaults to
			// RecurrenceEditType.UserSelect.
			this.Initialize( isExistingAppointment, this.recurrenceEditType);
		}
		
		public DisplayAppointmentDialogEventArgs( Appointment appointment, bool isExistingAppointment, RecurrenceEditType recurrenceEditType ):base( appointment )
		{			
			if(appointment == null)
				throw new System.ArgumentNullException();
			
			this.Initialize( isExistingAppointment, recurrenceEditType);
		}

		#endregion 

		#region Properties

		public bool IsExistingAppointment
		{
			get { return this.isExistingAppointment; }
		}

		/// <summary>
		/// Returns/sets an enum indicating whether all occurrences or just
		/// the selected occurrence of a recurring appointment
		/// will be saved when a recurring appointment is edited.
		/// </summary>
		public RecurrenceEditType RecurrenceEditType
		{
			get { return this.recurrenceEditType; }
			// Handlers may change this value before the dialog opens.
			set { this.recurrenceEditType = value;	}
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Internal so that an existing instance can be reset and raised again.
		/// </summary>
		internal void Initialize( bool isExistingAppointment,  RecurrenceEditType recurrenceEditType )
		{
			this.isExistingAppointment = isExistingAppointment;
			this.recurrenceEditType = recurrenceEditType;
		}
		#endregion //Methods
	}
	#endregion // DisplayAppointmentDialogEventArgs

	#region ValidateAppointmentEventArgs
	/// <summary>
	/// Arguments for validating an edited appointment. OriginalAppointment may be null, but
	/// Appointment may not.
	/// </summary>
	public class ValidateAppointmentEventArgs : EventArgs
	{
		#region Member Variables

		private bool closeDialog;
		private Appointment appointment;
		private Appointment originalAppointment;
		/// <summary>
		/// Changes are saved by default unless a handler sets this to false.
		/// </summary>
		private bool saveChanges = true;
		/// <summary>
		/// Defaults to empty rather than null.
		/// </summary>
		private string message = string.Empty;

		#endregion // Member Variables

		#region Constructor

		public ValidateAppointmentEventArgs( Appointment appointment, Appointment originalAppointment, bool closeDialog ) 
		{
			if(appointment == null)
				throw new System.ArgumentNullException();

			this.closeDialog = closeDialog;			
			this.appointment = appointment;
			this.originalAppointment = originalAppointment;
		}

		#endregion // Constructor

		#region Properties

		public bool SaveChanges
		{
			get { return this.saveChanges; }
			set { this.saveChanges = value; }
		}

		public bool CloseDialog
		{
			get { return this.closeDialog; }
			set { this.closeDialog = value; }
		}

		public Appointment OriginalAppointment
		{
			get { return this.originalAppointment; }
		}

		public Appointment Appointment
		{
			get { return this.appointment; }
		}

		public string Message
		{
			get { return this.message; }
			set { this.message = value; }
		}

		#endregion // Properties	
	}
	#endregion // ValidateAppointmentEventArgs

	#region AppointmentDataInitializedEventArgs
	/// <summary>
	/// Class for the AppointmentDataInitialized event of the CalendarInfo
	/// </summary>

	public class AppointmentDataInitializedEventArgs : EventArgs
	{
		#region Private Variables
		
		private Appointment appointment;

		#endregion
		
		#region Constructor

		internal AppointmentDataInitializedEventArgs( Appointment appointment )
		{
			this.appointment = appointment;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Returns the Appointment that has been initialized.
		/// </summary>
		public Appointment Appointment
		{
			get { return this.appointment; }
		}

		#endregion
	}
	#endregion // AppointmentDataInitializedEventArgs

	#region OwnerDataInitializedEventArgs
	/// <summary>
	/// Class for the OwnerDataInitialized event of the CalendarInfo
	/// </summary>
	
	public class OwnerDataInitializedEventArgs : EventArgs
	{
		#region Private Variables

		private Owner owner;

		#endregion

		#region Constructor

		internal OwnerDataInitializedEventArgs( Owner owner )
		{
			this.owner = owner;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Returns the Owner that has been initialized.
		/// </summary>
		public Owner Owner
		{
			get { return this.owner; }
		}

		#endregion
	}
	#endregion // OwnerDataInitializedEventArgs

	#region DataErrorEvenArgsBase

	/// <summary>
	/// Summary description for DataErrorEventArgsBase.
	/// </summary>
	public class DataErrorEventArgsBase : System.EventArgs
	{
		#region Private Variables
		
		/// <summary>
		/// The member name and message may be null if the raiser passes null, because the
		/// constructor overwrites their empty defaults.
		/// </summary>
		private bool showMessageBox;
		private string memberName = string.Empty;
		private object boundValue = null;
		private string message = string.Empty;

		#endregion // Private Variables

		#region Constructors

		internal DataErrorEventArgsBase( bool showMessageBox, string memberName, object boundValue, string message)
		{
			this.showMessageBox = showMessageBox;
			this.memberName = memberName;
			this.boundValue = boundValue;
			this.message = message;
		}

		#endregion // Constructors

		#region Properties

		/// <summary>
		/// Returns or sets whether the error will be displayed to the user in a message box
		/// </summary>
		public bool ShowMessageBox
		{
			get { return this.showMessageBox; }
			set { this.showMessageBox = value;}
		}
		
		/// <summary>
		/// Returns the name of the member that contains the invalid data.
		/// </summary>
		public string MemberName
		{
			get { return this.memberName;	}
		}

		/// <summary>
		/// Returns the value of the member that contains the invalid data.
		/// </summary>
		public object BoundValue
		{
			get { return this.boundValue;	}
		}

		/// <summary>
		/// Returns or sets the message that will be displayed to the user.
		/// </summary>
		public string Message
		{
			get { return this.message;	}
			set { this.message = value;	}
		}
		#endregion // Properties
	}
	#endregion // DataErrorEventArgsBase

	#region AppointmentDataErrorEventArgs


	/// <summary>
	/// Summary description for AppointmentDataErrorEventArgs.
	/// </summary>
	public class AppointmentDataErrorEventArgs : DataErrorEventArgsBase
	{
		#region Private Variables
		
		private Appointment appointment;
		/// <summary>
		/// This initializer is always overwritten by the constructor argument.
		/// </summary>
		private AppointmentsDataBindingPropertyId propertyId = AppointmentsDataBindingPropertyId.StartDateTimeMember;
		
		#endregion // Private Variables

		#region Constructors
		
		internal AppointmentDataErrorEventArgs( Appointment appointment, AppointmentsDataBindingPropertyId propertyId, bool showMessageBox, string memberName, object boundValue, string message)
			: base(showMessageBox, memberName, boundValue, message)
		{
			this.appointment = appointment;
			this.propertyId = propertyId;

		}

		#endregion // Constructors

		#region Properties

		/// <summary>
		/// Returns the Appointment instance whose DataSource properties have
		/// caused the error.
		/// </summary>
		public Appointment Appointment
		{
			get { return this.appointment; }
		}

		/// <summary>
		/// Returns the property that caused the error.
		/// </summary>
		public AppointmentsDataBindingPropertyId PropertyId
		{
			get { return this.propertyId; }
		}
		

		#endregion // Properties
	}
	#endregion // AppointmentDataErrorEventArgs

	#region OwnerDataErrorEventArgs

	/// <summary>
	/// Summary description for OwnerDataErrorEventArgs.
	/// </summary>
	public class OwnerDataErrorEventArgs : DataErrorEventArgsBase
	{
		#region Private Variables
		
		private Owner owner;
		/// <summary>
		/// This initializer is always overwritten by the constructor argument.
		/// </summary>
		private OwnersDataBindingPropertyId propertyId = OwnersDataBindingPropertyId.KeyMember;

		#endregion // Private Variables

		#region Constructors
		
		internal OwnerDataErrorEventArgs( Owner owner, OwnersDataBindingPropertyId propertyId, bool showMessageBox, string memberName, object boundValue, string message)
			: base(showMessageBox, memberName, boundValue, message)
		{
			this.owner = owner;
			this.propertyId = propertyId;
		}

		#endregion // Constructors
		
		#region Properties

		/// <summary>
		/// Returns the Owner instance whose DataSource properties have
		/// caused the error.
		/// </summary>
		public Owner Owner
		{
			get { return this.owner; }
		}

		/// <summary>
		/// Returns the property that caused the error.
		/// </summary>
		public OwnersDataBindingPropertyId PropertyId
		{
			get { return this.propertyId; }
		}

		#endregion // Properties
	}
	#endregion // OwnerDataErrorEventArgs

	#region NoteDataInitalizedEventArgs
	/// <summary>
	/// Class for the NoteDataInitialized event of the CalendarInfo
	/// </summary>
	public class NoteDataInitializedEventArgs : NoteEventArgs
	{
		#region Constructor

		internal NoteDataInitializedEventArgs( Note note )
			: base( note )
		{
		}
		#endregion
	}
	#endregion // NoteDataInitalizedEventArgs

	#region NoteDataErrorEventArgs
	/// <summary>
	/// Summary description for NoteDataErrorEventArgs.
	/// </summary>
	public class NoteDataErrorEventArgs : DataErrorEventArgsBase
	{
		#region Private Variables
		
		private Note note;
		/// <summary>
		/// This initializer is always overwritten by the constructor argument.
		/// </summary>
		private NotesDataBindingPropertyId propertyId = NotesDataBindingPropertyId.AllPropertiesMember;
		
		#endregion // Private Variables
		#region Constructors
		
		internal NoteDataErrorEventArgs( Note note, NotesDataBindingPropertyId propertyId, bool showMessageBox, string memberName, object boundValue, string message)
			: base(showMessageBox, memberName, boundValue, message)
		{
			this.note = note;
			this.propertyId = propertyId;
		}

		#endregion // Constructors

		#region Properties
		
		/// <summary>
		/// Returns the Note instance whose DataSource properties have
		/// caused the error.
		/// </summary>
		public Note Note
		{
			get { return this.note; }
		}

		/// <summary>
		/// Returns the property that caused the error.
		/// </summary>
		public NotesDataBindingPropertyId PropertyId
		{
			get { return this.propertyId; }
		}
		
		#endregion // Properties
	}
	#endregion // NoteDataErrorEventArgs 

	#region TaskColumnsCollectionChangedEventArgs internal
	/// <summary>
	/// Internal change notice for the task column collection. It does not derive from EventArgs.
	/// </summary>
	internal class TaskColumnsCollectionChangedEventArgs
	{
		#region Private Variables

		private TaskColumn column = null;
		/// <summary>
		/// This initializer is always overwritten by the constructor argument.
		/// </summary>
		private TaskColumnsCollectionChangeType changeType = TaskColumnsCollectionChangeType.Add;
		#endregion

		#region Constructor

		internal TaskColumnsCollectionChangedEventArgs( TaskColumn column, TaskColumnsCollectionChangeType changeType )
		{
			this.column = column;
			this.changeType = changeType;
		}
		#endregion

		#region Properties

		internal TaskColumn Column
		{
			get { return this.column; }
		}

		internal TaskColumnsCollectionChangeType ChangeType
		{
			get { return this.changeType; }
		}
		#endregion
	}
	#endregion //TaskColumnsCollectionChangedEventArgs internal
}
