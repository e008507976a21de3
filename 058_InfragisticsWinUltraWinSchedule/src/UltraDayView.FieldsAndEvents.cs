/*
 * Defines the state, construction, one layout property, the public events and their raisers for a
 * day-view scheduling control written as a partial class. Most events keep their handlers in the
 * control's inherited Events list under an EVENT_ key. Each matching protected On... method first
 * rejects a null argument, then looks up that key and invokes whatever delegate is stored there.
 * OwnerWidthChanged and SetupBackgroundColor are plain field-like events that are raised directly
 * instead. The fields hold the state that the other methods of the class read and update:
 * appearance holders, time slot and visible day collections, selection pivots, drag and resize
 * data, scroll bar info and cached metrics. The constructor validates the license, sets the
 * painting styles, and only then creates the all-day event manager.
 */
#region Using directives

using System;
using System.Security.Permissions;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;

using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Text;
using System.Threading;

using Infragistics.Win;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.DayView;

#endregion Using directives

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
    /// A type of calendar control that provides information in a 24-hour single day or multi-day schedule layout designed to closely mimic the day view provided in Microsoft® Outlook®.
	/// </summary>
    [ToolboxBitmap( typeof( Infragistics.Win.UltraWinSchedule.UltraCalendarInfo ), "ToolboxBitmaps.CLR2.UltraDayView.png" )]
	[DesignerAttribute("Infragistics.Win.UltraWinSchedule.UltraDayViewDesigner, Fensarix.Win.v17.1.Design, Version=17.1.20171.2108, Culture=neutral")]
    [DefaultProperty("TimeSlotInterval")]
    [DefaultEventAttribute("BeforeTimeSlotSelectionChanged")]
    [LocalizedDescription("LD_UltraDayView")]
    public partial class UltraDayView : ControlWithActivityBase, IUltraLicensedComponent, ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient, Infragistics.Win.Touch.IGestureConsumer
	{
		#region Private Members

        private bool debugging = false;

		#region License
		
		/// <summary>
		/// Holds the result of LicenseManager.Validate. It stays null when validation throws
		/// FileNotFoundException, and also when the returned license is not an UltraLicense,
		/// because the constructor casts it with "as".
		/// </summary>
		private Infragistics.Shared.UltraLicense license = null;

		#endregion

		/// <summary>
		/// Root UI element of the control. It starts null.
		/// </summary>
		private Infragistics.Win.UltraWinSchedule.DayView.UltraDayViewUIElement mainElement = null;

        /// <summary>
        /// Starts at Default, so no explicit border style has been chosen.
        /// </summary>
        private UIElementBorderStyle borderStyle = UIElementBorderStyle.Default;
        /// <summary>
        /// Each of these AppearanceHolder fields starts null. The field name gives the area whose
        /// appearance it carries: the control, the all-day area, editing, working and non-working
        /// time slots, selected days, selected slots and slot descriptors.
        /// </summary>
        private AppearanceHolder appearanceHolder = null;
        private AppearanceHolder allDayEventAreaAppearanceHolder = null;
        private AppearanceHolder editAppearanceHolder = null;
        private AppearanceHolder nonWorkingHourTimeSlotAppearanceHolder = null;
        private AppearanceHolder workingHourTimeSlotAppearanceHolder = null;
        private AppearanceHolder selectedVisibleDayAppearanceHolder = null;
        private AppearanceHolder selectedTimeSlotAppearanceHolder = null;
        private AppearanceHolder timeSlotDescriptorAppearanceHolder = null;
        
        /// <summary>
        /// Default color of the idle time bar is white.
        /// </summary>
        private Color idleTimeBarColor = Color.White;
        
        /// <summary>
        /// Time slot list for the primary time zone. A separate list for the additional zone is
        /// held in timeSlotsAdditionalTimeZone.
        /// </summary>
        private TimeSlotsCollection timeSlots = null;
		/// <summary>
		/// Index of the time slot shown first. It starts at 0, which is the head of the slot list.
		/// </summary>
		private int firstVisibleTimeSlotIndex = 0;
        /// <summary>
        /// Starts at fifteen minutes. At that interval one hour spans 60 / 15 = 4 slots.
        /// </summary>
        private TimeSlotInterval timeSlotInterval = Win.UltraWinSchedule.TimeSlotInterval.FifteenMinutes;
		
		/// <summary>
		/// These two hold the two ends of the selected day range. Both start null, meaning nothing
		/// is selected.
		/// </summary>
		private VisibleDay	firstVisibleDaySelected	= null;
		private VisibleDay	lastVisibleDaySelected	= null;

		/// <summary>
		/// Public and mutable. It starts at 0.
		/// </summary>
		public int	CalendarIncrementBarInterval = 0;

		/// <summary>
		/// All days currently in view, and the subset of them that is selected. Both start null.
		/// </summary>
		private VisibleDaysCollection visibleDays = null;
		private VisibleDaysCollection selectedVisibleDays = null;

		/// <summary>
		/// Public and mutable. It starts at 0.
		/// </summary>
		public int OwnerWidth = 0;

		/// <summary>
		/// One scroll bar state object is kept for each scroll direction: time slots and column
		/// groups. Both start null.
		/// </summary>
		private ScrollBarInfo timeSlotScrollBar = null;
		private ScrollBarInfo	columnGroupScrollBar = null;

		/// <summary>
		/// Keeps one delegate instance in a field. Removing a handler from an event requires a
		/// delegate equal to the one that was added.
		/// </summary>
		private CalendarInfoChangedEventHandler calendarInfoChangedEventHandler = null;

		private Image reminderImage = null;

		private Image moreItemsUpImage = null;
		private Image moreItemsDownImage = null;
        /// <summary>
        /// Starts false, so the more-items images begin in the not-dirty state. The two indicator
        /// flags after it also start false, so neither indicator shows at first.
        /// </summary>
        private bool moreItemsImagesDirty = false;
		private bool showMoreItemsUpIndicator = false;
		private bool showMoreItemsDownIndicator = false;

        /// <summary>
        /// The dialog flag starts true and the create flag starts false. autoCreatedAppointment
        /// starts null.
        /// </summary>
        private bool autoAppointmentDialog = true;
        private bool autoAppointmentCreate = false;
        private Appointment autoCreatedAppointment = null;

		/// <summary>
		/// Both scroll positions start at 0, the first group and the first column.
		/// </summary>
		private	int		groupScrollPosition = 0;
		private	int		columnScrollPosition = 0;

		/// <summary>
		/// Has no initializer, so it starts null, meaning no owner is active.
		/// </summary>
		private Owner activeOwner;

		private DayViewEventManager eventManager = null;
		private AllDayEventManager allDayEventManager = null;

		/// <summary>
		/// State objects for an appointment resize and an appointment drag. Both start null.
		/// </summary>
		private AppointmentResizeData		apptResizeData		= null;
		private AppointmentDragData			appointmentDragData	= null;

		/// <summary>
		/// Selection anchors and drag progress for time slot selection. selectingTimeSlots starts
		/// false.
		/// </summary>
		private SelectableTimeSlot	timeSlotPivot			= null;
		private SelectableTimeSlot	lastTimeSlotSelectedViaDrag = null;
		private SelectedTimeSlotRange selectedTimeSlotRange	= null;
		private bool				selectingTimeSlots		= false;

		/// <summary>
		/// Pivot objects for days, appointments and holidays. All start null.
		/// </summary>
		private VisibleDay			visibleDayPivot		    = null;
		private Appointment			appointmentPivot	    = null;
		private Holiday				holidayPivot		    = null;
		
		/// <summary>
		/// Mouse-sequence flags. All three start false.
		/// </summary>
		private bool				selectAppointmentReceived		= false;
		private bool				appointmentsWereDragged			= false;
		private bool				doubleClickReceived				= false;

        /// <summary>
        /// The tooltip and the in-place editor manager both start null.
        /// </summary>
        private ToolTip toolTip = null;
        private InPlaceApptEditManager inPlaceApptEditManager = null;

        private UltraDayViewKeyActionMappings keyActionMappings = null;

        /// <summary>
        /// The preferred column and group counts have no initializer, so the fields start at 0.
        /// </summary>
        private InViewColumnsCollection inViewColumns;
        private int preferredInViewColumnCount;
        private int preferredInViewGroupCount;
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool selectedDaysChangeTriggeredInternally = false;

        /// <summary>
        /// preferredColumnWidth starts at 0 because it has no initializer.
        /// </summary>
        private int preferredColumnWidth;
		/// <summary>
		/// Compile-time constant of 30. It is the initial value of minimumColumnWidth further down.
		/// </summary>
		private const int DefaultMinimumColumnWidth = 30;
		/// <summary>
		/// Compile-time constant of 16.
		/// </summary>
		private const int DRAG_SCROLL_AREA_WIDTH = 16;

        /// <summary>
        /// The descriptor area starts shown, because the hide flag is false. The scroll bar starts
        /// flagged visible.
        /// </summary>
        private bool hideTimeSlotDescriptorArea = false;
        private bool scrollbarVisible = true;

        /// <summary>
        /// Both initialization flags start false.
        /// </summary>
        private bool initializing = false;
        
        /// <summary>
        /// Public field that starts at 1.
        /// </summary>
        public int OneMinuteZoom = 1;
        /// <summary>
        /// Starts at 0.
        /// </summary>
        private int minimumVisibleTimeSlots = 0;
        private bool isInitializingComponent = false;

        /// <summary>
        /// Edit-mode tracking fields. Both activity references start null.
        /// </summary>
        internal IEditableActivity editModeActivity = null;
        /// <summary>
        /// DateTime.Today is evaluated when the instance is created. The field therefore starts at
        /// midnight of the creation date, with a zero time part, and it does not advance by itself.
        /// </summary>
        internal DateTime childElementsPositioningDate = DateTime.Today;
        internal IEditableActivity activityEnteringEditMode = null;

        /// <summary>
        /// Starts null.
        /// </summary>
        private Control appointmentEditorControl = null;

        private ShowEditorButtons showEditorButtons = defaultShowEditorButtons;

        /// <summary>
        /// Starts false.
        /// </summary>
        private bool isInBeforeExitEditMode = false;

        /// <summary>
        /// Both labels start as string.Empty and the additional zone starts hidden. The shadow
        /// setting starts at Default.
        /// </summary>
        private string additionalTimeZoneLabel = string.Empty;
        private string currentTimeZoneLabel = string.Empty;
        private bool additionalTimeZoneVisible = false;
        private DefaultableBoolean appointmentShadowVisible = DefaultableBoolean.Default;

        /// <summary>
        /// Starts at TimeSpan.Zero, the same offset as UTC.
        /// </summary>
        private TimeSpan additionalTimeZoneUtcOffset = TimeSpan.Zero;

        /// <summary>
        /// WinForms timer that starts null. The indicator visibility starts at Default.
        /// </summary>
        private System.Windows.Forms.Timer currentTimeIndicatorTimer = null;
        private DefaultableBoolean currentTimeIndicatorVisible = DefaultableBoolean.Default;

        /// <summary>
        /// Starts as string.Empty.
        /// </summary>
        private string dayTextFormat = string.Empty;

		/// <summary>
		/// Starts at 0.
		/// </summary>
		private int maximumVisibleDays = 0;

		/// <summary>
		/// Nullable height, so null and every int value are distinct states. The DayHeaderHeight
		/// property reads and writes it directly.
		/// </summary>
		private int? dayHeaderHeight = null;

        /// <summary>
        /// Starts at Default.
        /// </summary>
        private TimeSlotDescriptorLabelStyle timeSlotDescriptorLabelStyle = TimeSlotDescriptorLabelStyle.Default;

        /// <summary>
        /// Resizing and scrolling start at Default and grouping starts at NoGrouping. The minimum
        /// width starts at DefaultMinimumColumnWidth, which is 30.
        /// </summary>
        private DefaultableBoolean allowColumnResizing = DefaultableBoolean.Default;
		private DayViewColumnScrolling columnScrolling = DayViewColumnScrolling.Default;
		private DayViewGroupingStyle groupingStyle = DayViewGroupingStyle.NoGrouping;
		private int minimumColumnWidth = DefaultMinimumColumnWidth;

        /// <summary>
        /// The owner header setting starts at Default. showDayHeader is a public field that starts
        /// true.
        /// </summary>
        private DefaultableBoolean showOwnerHeader = DefaultableBoolean.Default;
		public bool showDayHeader = true;

		/// <summary>
		/// Internal state for resizing all-day events. It starts null.
		/// </summary>
		internal Infragistics.Win.UltraWinSchedule.DayView.AllDayEventResizeInfo allDayEventResizeInfo = null;

        /// <summary>
        /// Second time slot list, used for the additional time zone. It starts null.
        /// </summary>
        private TimeSlotsCollection timeSlotsAdditionalTimeZone = null;

        /// <summary>
        /// Starts false.
        /// </summary>
        private bool	cachedNeededTimeSlotScrollBar = false;

        /// <summary>
        /// Starts at Default.
        /// </summary>
        private DefaultableBoolean showClickToAddIndicator = DefaultableBoolean.Default;

        /// <summary>
        /// Starts at None.
        /// </summary>
        private AllDayEventAreaScrolling allDayEventAreaScrolling = AllDayEventAreaScrolling.None;

        /// <summary>
        /// Starts at 0.
        /// </summary>
        private int allDayEventAreaPreferredMaxHeight = 0;

		/// <summary>
		/// Layout metrics start null. Both scroll bar dirty flags start true, so each scroll bar's
		/// metrics begin in the needs-recalculation state.
		/// </summary>
		private DayViewMetrics			metrics								= null;
		private bool					timeSlotScrollbarMetricsDirty		= true;
		private bool					columnGroupScrollbarMetricsDirty	= true;

		/// <summary>
		/// Both font sizes start at 0.
		/// </summary>
		private float					printTimeSlotFontSize				= 0;

		private float					lastTimeSlotMeasureFontSize			= 0;

		/// <summary>
		/// Starts null.
		/// </summary>
		private PanDragSelectionInfo panDragSelectionInfo = null;

        /// <summary>
        /// Starts at Default.
        /// </summary>
        private TabNavigation tabNavigation = TabNavigation.Default;

        /// <summary>
        /// Dictionary which holds the appoinment and its corresponding cached Subject Size.
        /// </summary>
        private Dictionary<Appointment, Int32> appoinmentSubjectLocationSizeDictionary = null;

        /// <summary>
        /// Both scroll handler delegates start null.
        /// </summary>
        private System.Windows.Forms.ScrollEventHandler scrollHandler = null;
        private EventHandler scrollValueChangedHandler = null;

        /// <summary>
        /// Time slot height auto-sizing starts off. Appointment resizing starts allowed.
        /// </summary>
        private bool mAutoSizeTimeSlotHeigth = false;
        private bool mAllowAppointmentResizing = true;

        #endregion Private Members

        #region Constructor

		/// <summary>
		/// Initializes a new <b>UltraDayView</b> instance.
		/// </summary>
		public UltraDayView()
		{
			// Only FileNotFoundException is caught. In that case construction continues with
			// license left null, and any other exception from validation propagates out of the
			// constructor.
			try
			{
				// The "as" cast gives null when the validated license is not an UltraLicense, so
				// no cast exception can happen here.
				license = LicenseManager.Validate( typeof( UltraDayView ), this ) as Infragistics.Shared.UltraLicense;
			}
			catch ( FileNotFoundException )
			{
			}

			// With this style set, the control skips the separate background-erase message and
			// does all of its drawing in the paint handler. This style works together with
			// UserPaint, which is set on the next line.
			this.SetStyle( ControlStyles.AllPaintingInWmPaint, true );

			// UserPaint makes the control draw itself. ResizeRedraw invalidates the whole surface
			// on every resize, not just the newly exposed strip. Turning OptimizedDoubleBuffer off
			// disables the framework's own buffering for this control.
			this.SetStyle( ControlStyles.UserPaint, true );
			this.SetStyle( ControlStyles.ResizeRedraw, true );
			this.SetStyle( ControlStyles.OptimizedDoubleBuffer, false );

			// These styles let the base control raise Click and DoubleClick itself from mouse
			// input.
			this.SetStyle( ControlStyles.StandardClick, true );
			this.SetStyle( ControlStyles.StandardDoubleClick, true );

			// Created last, after the styles are set. It receives this control as its constructor
			// argument.
			this.allDayEventManager = new AllDayEventManager( this );
		}

		#endregion Constructor
        
        #region Properties
            #region Public
                #region Design-Time Only

		/// <summary>
		/// About information (Infragistics.Win.UltraCalendar)
		/// </summary>
		[ DesignOnly( true ),
		LocalizedDescription("LD_UltraDayView_P_About"),
		LocalizedCategory("LC_Design"),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden),
		ParenthesizePropertyName( true ),
		Editor(typeof(Infragistics.Shared.AboutDialogEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public object About { get { return null; } }

                #endregion Design-Time Only

			#region License

		/// <summary>
		/// Explicit interface implementation that returns the stored license. It returns null when
		/// the constructor's validation caught FileNotFoundException or the cast failed.
		/// </summary>
		Infragistics.Shared.UltraLicense Infragistics.Shared.IUltraLicensedComponent.License { get { return this.license; } }

			#endregion License

                #region General

		/// <summary>
		/// Returns/sets the number of pixels of height for the day area which is used
		/// to display the dates and custom text at the top of each day in view.
		/// Setting is to null is allowed and results in the auto sizing default mode where
		/// the height is calculated automatically based on the current window property settings.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraDayView_P_DayHeaderHeight")]
		public int? DayHeaderHeight
		{
			get
			{
				return this.dayHeaderHeight;
			}
			set
			{

				// Comparison of an int? with != follows nullable rules. Null equals null and a
				// value equals itself, so assigning the current value does nothing. Going from
				// null to 0 counts as a change, because null != 0 is true.
				if ( this.dayHeaderHeight != value )
				{
					this.dayHeaderHeight = value;

					// Metrics are dirtied before the child elements, and both happen before
					// repositioning. This order means PositionChildElements runs after the cached
					// sizes for the old height have been invalidated.
					this.DirtyMetrics();

					this.DirtyChildElements();

					this.PositionChildElements();

					// The notification is sent last, after the layout has already been redone for
					// the new height.
					this.NotifyPropChange( PropertyIds.DayHeaderHeight, null );
				}
			}
		}

			#endregion General

                #endregion Public

        #endregion Properties

        #region Events

		/// <summary>
		/// Occurs before an appointment is edited.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_E_BeforeAppointmentEdited")]
		public event BeforeAppointmentEditedEventHandler BeforeAppointmentEdited
		{
			// AddHandler combines the delegate into the entry for this key. Subscribing the same
			// delegate twice makes it run twice, and each RemoveHandler call takes out one
			// occurrence.
			add { this.Events.AddHandler( EVENT_BEFOREAPPOINTMENTEDITED, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFOREAPPOINTMENTEDITED, value ); }
		}

		/// <summary>
		/// Occurs after an appointment has been edited.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_E_AfterAppointmentEdited")]
		public event AfterAppointmentEditedEventHandler AfterAppointmentEdited
		{
			add { this.Events.AddHandler( EVENT_AFTERAPPOINTMENTEDITED, value ); }
			remove { this.Events.RemoveHandler( EVENT_AFTERAPPOINTMENTEDITED, value ); }
		}

		/// <summary>
		/// Occurs before appointments are moved.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_E_BeforeAppointmentsMoved")]
		public event BeforeAppointmentsMovedEventHandler BeforeAppointmentsMoved
		{
			// These accessors use the same keyed pattern as the others. Each event's key must be
			// unique, or two events would share one handler list.
			add { this.Events.AddHandler( EVENT_BEFOREAPPOINTMENTSMOVED, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFOREAPPOINTMENTSMOVED, value ); }
		}

		/// <summary>
		/// Occurs after appointments have been moved.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_E_AfterAppointmentsMoved")]
		public event AfterAppointmentsMovedEventHandler AfterAppointmentsMoved
		{
			add { this.Events.AddHandler( EVENT_AFTERAPPOINTMENTSMOVED, value ); }
			remove { this.Events.RemoveHandler( EVENT_AFTERAPPOINTMENTSMOVED, value ); }
		}

		/// <summary>
		/// Occurs before an appointment is resized.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_E_BeforeAppointmentResized")]
		public event BeforeAppointmentResizedEventHandler BeforeAppointmentResized
		{
			add { this.Events.AddHandler( EVENT_BEFOREAPPOINTMENTRESIZED, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFOREAPPOINTMENTRESIZED, value ); }
		}

		/// <summary>
		/// Occurs after an appointment has been resized.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_E_AfterAppointmentResized")]
		public event AfterAppointmentResizedEventHandler AfterAppointmentResized
		{
			add { this.Events.AddHandler( EVENT_AFTERAPPOINTMENTRESIZED, value ); }
			remove { this.Events.RemoveHandler( EVENT_AFTERAPPOINTMENTRESIZED, value ); }
		}

		/// <summary>
		/// Occurs before the time slot selection changes.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_E_BeforeTimeSlotSelectionChanged")]
		public event BeforeTimeSlotSelectionChangedEventHandler BeforeTimeSlotSelectionChanged
		{
			// This is the default event of the class. Its handlers run from
			// OnBeforeTimeSlotSelectionChanged.
			add { this.Events.AddHandler( EVENT_BEFORETIMESLOTSELECTIONCHANGED, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFORETIMESLOTSELECTIONCHANGED, value ); }
		}

		/// <summary>
		/// Occurs after the time slot selection has changed.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_E_AfterTimeSlotSelectionChanged")]
		public event AfterTimeSlotSelectionChangedEventHandler AfterTimeSlotSelectionChanged
		{
			add { this.Events.AddHandler( EVENT_AFTERTIMESLOTSELECTIONCHANGED, value ); }
			remove { this.Events.RemoveHandler( EVENT_AFTERTIMESLOTSELECTIONCHANGED, value ); }
		}

		/// <summary>
		/// Occurs before an appointment tooltip is displayed.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_E_BeforeAppointmentToolTipDisplayed")]
		public event BeforeAppointmentToolTipDisplayedEventHandler BeforeAppointmentToolTipDisplayed
		{
			add { this.Events.AddHandler( EVENT_BEFOREAPPOINTMENTTOOLTIPDISPLAYED, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFOREAPPOINTMENTTOOLTIPDISPLAYED, value ); }
		}

		/// <summary>
		/// Occurs before a holiday tooltip is displayed.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_E_BeforeHolidayToolTipDisplayed")]
		public event BeforeHolidayToolTipDisplayedEventHandler BeforeHolidayToolTipDisplayed
		{
			add { this.Events.AddHandler( EVENT_BEFOREHOLIDAYTOOLTIPDISPLAYED, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFOREHOLIDAYTOOLTIPDISPLAYED, value ); }
		}

		/// <summary>
		/// Occurs before appointments are deleted.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_E_BeforeAppointmentsDeleted")]
		public event BeforeAppointmentsDeletedEventHandler BeforeAppointmentsDeleted
		{
			add { this.Events.AddHandler( EVENT_BEFOREAPPOINTMENTSDELETED, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFOREAPPOINTMENTSDELETED, value ); }
		}

		/// <summary>
		/// Occurs after appointments have been deleted.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_E_AfterAppointmentsDeleted")]
		public event AfterAppointmentsDeletedEventHandler AfterAppointmentsDeleted
		{
			add { this.Events.AddHandler( EVENT_AFTERAPPOINTMENTSDELETED, value ); }
			remove { this.Events.RemoveHandler( EVENT_AFTERAPPOINTMENTSDELETED, value ); }
		}

		/// <summary>
		/// Occurs before the control scrolls.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_E_BeforeScroll")]
		public event BeforeDayViewScrollEventHandler BeforeScroll
		{
			// Scroll events follow the same before/after pairing. BeforeScroll handlers receive a
			// BeforeDayViewScrollEventArgs.
			add { this.Events.AddHandler( EVENT_BEFORESCROLL, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFORESCROLL, value ); }
		}

		/// <summary>
		/// Occurs after the control has scrolled.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_E_AfterScroll")]
		public event AfterDayViewScrollEventHandler AfterScroll
		{
			add { this.Events.AddHandler( EVENT_AFTERSCROLL, value ); }
			remove { this.Events.RemoveHandler( EVENT_AFTERSCROLL, value ); }
		}

		/// <summary>
		/// Occurs when a visible day is initialized.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_E_InitializeVisibleDay")]
		public event InitializeVisibleDayEventHandler InitializeVisibleDay
		{
			add { this.Events.AddHandler( EVENT_INITIALIZEVISIBLEDAY, value ); }
			remove { this.Events.RemoveHandler( EVENT_INITIALIZEVISIBLEDAY, value ); }
		}

		/// <summary>
		/// Occurs before the active owner changes.
		/// </summary>
		[LocalizedDescription("LD_E_BeforeActiveOwnerChanged")]
		public event BeforeActiveOwnerChangedEventHandler BeforeActiveOwnerChanged
		{
			// The owner-change pair uses the same storage pattern. Its raisers pass only a
			// resource string to ArgumentNullException.
			add { this.Events.AddHandler( EVENT_BEFOREACTIVEOWNERCHANGED, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFOREACTIVEOWNERCHANGED, value ); }
		}

		/// <summary>
		/// Occurs after the active owner has changed.
		/// </summary>
		[LocalizedDescription("LD_E_AfterActiveOwnerChanged")]
		public event AfterActiveOwnerChangedEventHandler AfterActiveOwnerChanged
		{
			add { this.Events.AddHandler( EVENT_AFTERACTIVEOWNERCHANGED, value ); }
			remove { this.Events.RemoveHandler( EVENT_AFTERACTIVEOWNERCHANGED, value ); }
		}

		/// <summary>
		/// Occurs after an action has been performed.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_E_AfterPerformAction")]
		public event AfterDayViewPerformActionEventHandler AfterPerformAction
		{
			add { this.Events.AddHandler( EVENT_AFTERPERFORMACTION, value ); }
			remove { this.Events.RemoveHandler( EVENT_AFTERPERFORMACTION, value ); }
		}

		/// <summary>
		/// Occurs before an action is performed.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_E_BeforePerformAction")]
		public event BeforeDayViewPerformActionEventHandler BeforePerformAction
		{
			add { this.Events.AddHandler( EVENT_BEFOREPERFORMACTION, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFOREPERFORMACTION, value ); }
		}

		/// <summary>
		/// Occurs when a drag operation of appointments is complete.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_E_AppointmentsDragComplete")]
		public event AppointmentsDragCompleteEventHandler AppointmentsDragComplete
		{
			// Handlers are stored under EVENT_APPOINTMENTSDRAGCOMPLETE and invoked by
			// OnAppointmentsDragComplete.
			add { this.Events.AddHandler( EVENT_APPOINTMENTSDRAGCOMPLETE, value ); }
			remove { this.Events.RemoveHandler( EVENT_APPOINTMENTSDRAGCOMPLETE, value ); }
		}

		/// <summary>
		/// Occurs when the owner width changes.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_E_OwnerWidthChanged")]
		public event OwnerWidthChangedHandler OwnerWidthChanged;

		/// <summary>
		/// Occurs when the background color of a time slot is requested.
		/// </summary>
		public event SetupBackgroundColorHandler SetupBackgroundColor;

        #endregion Events

        #region Event Raisers

		/// <summary>
		/// Raises the <see cref="BeforeAppointmentEdited"/> event.
		/// </summary>
		protected virtual void OnBeforeAppointmentEdited( CancelableAppointmentEventArgs e )
		{
			// The null check runs before the handler lookup. A null argument therefore throws even
			// when no handler is subscribed.
			if ( e == null )
				throw new ArgumentNullException( Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_59" ), Infragistics.Shared.SR.GetString( "LE_V2_Exception_138" ) );

			// The Events indexer yields null when nothing is stored under the key. Casting that
			// null to the delegate type is allowed.
			BeforeAppointmentEditedEventHandler handler = (BeforeAppointmentEditedEventHandler)this.Events[ EVENT_BEFOREAPPOINTMENTEDITED ];
			// The delegate is read into a local before the check. The same instance that was
			// tested is the one invoked.
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the <see cref="AfterAppointmentEdited"/> event.
		/// </summary>
		protected virtual void OnAfterAppointmentEdited( AppointmentEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_59" ), Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_61" ) );

			AfterAppointmentEditedEventHandler handler = (AfterAppointmentEditedEventHandler)this.Events[ EVENT_AFTERAPPOINTMENTEDITED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the <see cref="BeforeAppointmentsMoved"/> event.
		/// </summary>
		protected virtual void OnBeforeAppointmentsMoved( CancelableAppointmentsEventArgs e )
		{
			// The method returns nothing. A caller that wants to see changes a handler made to e
			// must read e after this call returns.
			if ( e == null )
				throw new ArgumentNullException( Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_59" ), Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_62" ) );

			BeforeAppointmentsMovedEventHandler handler = (BeforeAppointmentsMovedEventHandler)this.Events[ EVENT_BEFOREAPPOINTMENTSMOVED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the <see cref="AfterAppointmentsMoved"/> event.
		/// </summary>
		protected virtual void OnAfterAppointmentsMoved( AfterAppointmentsMovedEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_59" ), Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_63" ) );

			AfterAppointmentsMovedEventHandler handler = (AfterAppointmentsMovedEventHandler)this.Events[ EVENT_AFTERAPPOINTMENTSMOVED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the <see cref="BeforeAppointmentResized"/> event.
		/// </summary>
		protected virtual void OnBeforeAppointmentResized( BeforeAppointmentResizedEventArgs e )
		{
			// The tooltip is hidden before the argument check. It is therefore hidden even when e
			// is null and the method then throws.
			this.HideAppointmentToolTip();

			if ( e == null )
				throw new ArgumentNullException( Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_59" ), Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_64" ) );

			BeforeAppointmentResizedEventHandler handler = (BeforeAppointmentResizedEventHandler)this.Events[ EVENT_BEFOREAPPOINTMENTRESIZED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the <see cref="AfterAppointmentResized"/> event.
		/// </summary>
		protected virtual void OnAfterAppointmentResized( AppointmentEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_59" ), Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_65" ) );

			AfterAppointmentResizedEventHandler handler = (AfterAppointmentResizedEventHandler)this.Events[ EVENT_AFTERAPPOINTMENTRESIZED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the <see cref="BeforeTimeSlotSelectionChanged"/> event.
		/// </summary>
		protected virtual void OnBeforeTimeSlotSelectionChanged( BeforeTimeSlotSelectionChangedEventArgs e )
		{
			// Uses the same guard and lookup as the other raisers. Subscribers run synchronously
			// on the calling thread before this method returns.
			if ( e == null )
				throw new ArgumentNullException( Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_59" ), Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_66" ) );

			BeforeTimeSlotSelectionChangedEventHandler handler = (BeforeTimeSlotSelectionChangedEventHandler)this.Events[ EVENT_BEFORETIMESLOTSELECTIONCHANGED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the <see cref="AfterTimeSlotSelectionChanged"/> event.
		/// </summary>
		protected virtual void OnAfterTimeSlotSelectionChanged( EventArgs e )
		{
			// Takes a plain EventArgs, so the handler receives no selection details through e.
			if ( e == null )
				throw new ArgumentNullException( Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_59" ), Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_67" ) );

			AfterTimeSlotSelectionChangedEventHandler handler = (AfterTimeSlotSelectionChangedEventHandler)this.Events[ EVENT_AFTERTIMESLOTSELECTIONCHANGED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the <see cref="BeforeAppointmentToolTipDisplayed"/> event.
		/// </summary>
		protected virtual void OnBeforeAppointmentToolTipDisplayed( BeforeAppointmentToolTipDisplayedEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_59" ), Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_68" ) );

			BeforeAppointmentToolTipDisplayedEventHandler handler = (BeforeAppointmentToolTipDisplayedEventHandler)this.Events[ EVENT_BEFOREAPPOINTMENTTOOLTIPDISPLAYED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the <see cref="BeforeHolidayToolTipDisplayed"/> event.
		/// </summary>
		protected virtual void OnBeforeHolidayToolTipDisplayed( BeforeHolidayToolTipDisplayedEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_59" ), Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_68" ) );

			BeforeHolidayToolTipDisplayedEventHandler handler = (BeforeHolidayToolTipDisplayedEventHandler)this.Events[ EVENT_BEFOREHOLIDAYTOOLTIPDISPLAYED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the <see cref="BeforeAppointmentsDeleted"/> event.
		/// </summary>
		protected virtual void OnBeforeAppointmentsDeleted( BeforeAppointmentsDeletedEventArgs e )
		{
			// A handler can inspect or change e before the caller continues.
			if ( e == null )
				throw new ArgumentNullException( Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_59" ), Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_69" ) );

			BeforeAppointmentsDeletedEventHandler handler = (BeforeAppointmentsDeletedEventHandler)this.Events[ EVENT_BEFOREAPPOINTMENTSDELETED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the <see cref="AfterAppointmentsDeleted"/> event.
		/// </summary>
		protected virtual void OnAfterAppointmentsDeleted( EventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_59" ), Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_70" ) );

			AfterAppointmentsDeletedEventHandler handler = (AfterAppointmentsDeletedEventHandler)this.Events[ EVENT_AFTERAPPOINTMENTSDELETED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the <see cref="BeforeScroll"/> event.
		/// </summary>
		protected virtual void OnBeforeScroll( BeforeDayViewScrollEventArgs e )
		{
			// Any exception thrown by a subscriber propagates out through this method to the code
			// that started the scroll.
			if ( e == null )
				throw new ArgumentNullException( Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_59" ), Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_71" ) );

			BeforeDayViewScrollEventHandler handler = (BeforeDayViewScrollEventHandler)this.Events[ EVENT_BEFORESCROLL ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the <see cref="AfterScroll"/> event.
		/// </summary>
		protected virtual void OnAfterScroll( AfterDayViewScrollEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_59" ), Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_72" ) );

			AfterDayViewScrollEventHandler handler = (AfterDayViewScrollEventHandler)this.Events[ EVENT_AFTERSCROLL ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the <see cref="InitializeVisibleDay"/> event.
		/// </summary>
		protected virtual void OnInitializeVisibleDay( VisibleDayEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_59" ), Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_72" ) );

			InitializeVisibleDayEventHandler handler = (InitializeVisibleDayEventHandler)this.Events[ EVENT_INITIALIZEVISIBLEDAY ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the <see cref="BeforeActiveOwnerChanged"/> event.
		/// </summary>
		protected virtual void OnBeforeActiveOwnerChanged( BeforeActiveOwnerChangedEventArgs e )
		{
			// This overload of ArgumentNullException takes one string, and that string is used as
			// the parameter name.
			if ( e == null )
				throw new ArgumentNullException( Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_59" ) );

			BeforeActiveOwnerChangedEventHandler handler = (BeforeActiveOwnerChangedEventHandler)this.Events[ EVENT_BEFOREACTIVEOWNERCHANGED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the <see cref="AfterActiveOwnerChanged"/> event.
		/// </summary>
		protected virtual void OnAfterActiveOwnerChanged( AfterActiveOwnerChangedEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_59" ) );

			AfterActiveOwnerChangedEventHandler handler = (AfterActiveOwnerChangedEventHandler)this.Events[ EVENT_AFTERACTIVEOWNERCHANGED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the <see cref="AfterPerformAction"/> event.
		/// </summary>
		protected virtual void OnAfterPerformAction( AfterDayViewPerformActionEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_59" ) );

			AfterDayViewPerformActionEventHandler handler = (AfterDayViewPerformActionEventHandler)this.Events[ EVENT_AFTERPERFORMACTION ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the <see cref="BeforePerformAction"/> event.
		/// </summary>
		protected virtual void OnBeforePerformAction( BeforeDayViewPerformActionEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_59" ) );

			BeforeDayViewPerformActionEventHandler handler = (BeforeDayViewPerformActionEventHandler)this.Events[ EVENT_BEFOREPERFORMACTION ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the <see cref="AppointmentsDragComplete"/> event.
		/// </summary>
		protected virtual void OnAppointmentsDragComplete( AppointmentsDragCompleteEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_59" ) );

			AppointmentsDragCompleteEventHandler handler = (AppointmentsDragCompleteEventHandler)this.Events[ EVENT_APPOINTMENTSDRAGCOMPLETE ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the <see cref="OwnerWidthChanged"/> event.
		/// </summary>
		protected virtual void OnOwnerSizeChanged( EventArgs e )
		{
			// Runs only when at least one handler has subscribed to the field-like event. There is
			// no null check on e, so a null argument is passed to handlers unchanged.
			if ( this.OwnerWidthChanged != null )
			{
				this.OwnerWidthChanged( this, e );
			}
		}

        #endregion Event Raisers

        #region Methods

            #region Private

        /// <summary>
        /// Returns the color chosen by the subscribed handler. For example, with no subscribers the
        /// result is Color.WhiteSmoke, whatever the modalityKey and timeOfDay.
        /// </summary>
        internal Color FireSetupBackgroundColor( string modalityKey, DateTime timeOfDay )
        {
            // When several handlers are subscribed, invoking the multicast delegate runs them all
            // in order. The color returned is the one from the last handler.
            if ( this.SetupBackgroundColor != null )
            {
                // The arguments are passed through as given, with this control as the sender. The
                // handler's result is returned without any change.
                return this.SetupBackgroundColor( this, modalityKey, timeOfDay );
            }
            else
                return Color.WhiteSmoke;
        }

		#endregion Private

        #endregion Methods
    }
}
