namespace Infragistics.Win.UltraWinSchedule
{
	using System;

	using System.Windows.Forms;

	/// <summary>
	/// Parameter class for the ActiveOwnerChanging event.
	/// </summary>
	/// <remarks>
	/// <p class="body">This class used by the ActiveOwnerChangingEventArgs event.</p>
	/// </remarks>
	/// <seealso cref="Owner"/>
	/// <seealso cref="BeforeActiveOwnerChangedEventArgs"/>
	/// <seealso cref="AfterActiveOwnerChangedEventArgs"/>
	public class ActiveOwnerChangingEventArgs : BeforeActiveOwnerChangedEventArgs, Infragistics.Win.UIActionNotification.IUIActionEventArgs
	{
		/// <summary>
		/// The public constructor always reports UIAction.Unspecified; only internal callers can
		/// pass a specific action.
		/// </summary>
		public ActiveOwnerChangingEventArgs( Owner newActiveOwner ) : this( newActiveOwner, Infragistics.Win.UIActionNotification.UIAction.Unspecified ) { }

		/// <summary>
		/// Defaults to true, so the previous owner's selection is cleared unless a handler sets
		/// this to false.
		/// </summary>
		private bool clearSelectedDateTimeRange = true;
		private Infragistics.Win.UIActionNotification.UIAction uiAction = Infragistics.Win.UIActionNotification.UIAction.Unspecified;

		/// <summary>
		/// Internal overload lets the control record which user action caused the change, exposed
		/// only through IUIActionEventArgs.Action.
		/// </summary>
		internal ActiveOwnerChangingEventArgs( Owner newActiveOwner, Infragistics.Win.UIActionNotification.UIAction uiAction ) : base( newActiveOwner )
		{
			this.uiAction = uiAction;
		}

		/// <summary>
		/// Indicates whether the <see cref="DateTimeRange"/> previously selected in the previous Owner's DayView or WeekView instance 
		/// is cleared or preserved in the new DayView or WeekView instance.
		/// </summary>
		/// <remarks>
		/// <p class="body">Default value is True, which clears the selection. Set to False to preserve the selection in the new DayView or WeekView.</p>
		/// </remarks>
		/// <seealso cref="SelectedDateTimeRange"/>
		public bool ClearSelectedDateTimeRange
		{
			get
			{
				return this.clearSelectedDateTimeRange;
			}
			set
			{
				this.clearSelectedDateTimeRange = value;
			}
		}

		/// <summary>
		/// Explicit interface implementation: the action is visible only when the args are cast to
		/// IUIActionEventArgs, not as a public property.
		/// </summary>
		Infragistics.Win.UIActionNotification.UIAction Infragistics.Win.UIActionNotification.IUIActionEventArgs.Action
		{
			get
			{
				return uiAction;
			}
		}
	}

	/// <summary>
	/// Parameter class for the ActiveOwnerChanged event.
	/// </summary>
	/// <remarks>
	/// <p class="body">This class used by the AfterActiveOwnerChanged event.</p>
	/// </remarks>
	/// <seealso cref="Owner"/>
	/// <seealso cref="ActiveOwnerChangingEventArgs"/>
	/// <seealso cref="BeforeActiveOwnerChangedEventArgs"/>
	public class ActiveOwnerChangedEventArgs : AfterActiveOwnerChangedEventArgs, Infragistics.Win.UIActionNotification.IUIActionEventArgs
	{
		/// <summary>
		/// As with the changing args, public construction always yields UIAction.Unspecified.
		/// </summary>
		public ActiveOwnerChangedEventArgs( Owner newActiveOwner ) : this( newActiveOwner, Infragistics.Win.UIActionNotification.UIAction.Unspecified ) { }

		private Infragistics.Win.UIActionNotification.UIAction uiAction = Infragistics.Win.UIActionNotification.UIAction.Unspecified;

		internal ActiveOwnerChangedEventArgs( Owner newActiveOwner, Infragistics.Win.UIActionNotification.UIAction uiAction ) : base( newActiveOwner )
		{
			this.uiAction = uiAction;
		}

		Infragistics.Win.UIActionNotification.UIAction Infragistics.Win.UIActionNotification.IUIActionEventArgs.Action
		{
			get
			{
				return uiAction;
			}
		}
	}

	/// <summary>
	/// Parameter class for the SelectedDateTimeRangeChanging event.
	/// </summary>
	/// <remarks>
	/// <p class="body">This class used by the BeforeSelectedDateTimeRangeChanged event.</p>
	/// </remarks>
	/// <seealso cref="Owner.SelectedDateTimeRange"/>
	/// <seealso cref="SelectedDateTimeRangeChangedEventArgs"/>
	public class SelectedDateTimeRangeChangingEventArgs : System.ComponentModel.CancelEventArgs, Infragistics.Win.UIActionNotification.IUIActionEventArgs
	{
		/// <summary>
		/// Public callers cannot supply a UI action; it stays Unspecified.
		/// </summary>
		public SelectedDateTimeRangeChangingEventArgs( DateTimeRange range, bool isChangingActiveOwner ) : this( range, isChangingActiveOwner, Infragistics.Win.UIActionNotification.UIAction.Unspecified ) { }
		
		private bool isChangingActiveOwner = false;
		/// <summary>
		/// Stored by reference, not cloned here; whatever the caller passes is what handlers see.
		/// </summary>
		private DateTimeRange range = null;
		private Infragistics.Win.UIActionNotification.UIAction uiAction = Infragistics.Win.UIActionNotification.UIAction.Unspecified;

		/// <summary>
		/// Internal overload carries the UI action that triggered the selection change.
		/// </summary>
		internal SelectedDateTimeRangeChangingEventArgs( DateTimeRange range, bool isChangingActiveOwner, Infragistics.Win.UIActionNotification.UIAction uiAction )
		{
			this.isChangingActiveOwner = isChangingActiveOwner;
			this.range = range;
			this.uiAction = uiAction;
		}

		/// <summary>
		/// Returns the DateTimeRange object that represents the original selected DateTimeRange of the DayView or WeekView.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property returns a clone of the selected DateTimeRange. The StartTime and EndTime values of the
		/// selected range are snapped to the nearest <see cref="DateTimeInterval"/> boundary. For example, if the selection in the
		/// <see cref="Infragistics.Win.UltraWinSchedule.DayView"/> (at its current zoom level) starts at 1:48 PM and ends at 5:55 PM, the StartTime and EndTime would be snapped
		/// to 1:30 PM and 6:00 PM, respectively, before this event is fired. If you need to know the actual value of the selected 
		/// range before it is snapped and cloned, you can retrieve the value of the <see cref="Owner.SelectedDateTimeRange"/> property; however, 
		/// if you do that you should not make any changes to the DateTimeRange that is returned by the property.</p>
		/// </remarks>
		public DateTimeRange Range
		{
			get
			{
				return this.range;
			}
		}

		/// <summary>
		/// True, if the selected range is about to change because the <see cref="Owner.Active"/> property of the Owner is about to change to True;
		/// False, if the selected range is about to change because the user is selecting a DateTimeInterval in the DayView itself.
		/// </summary>
		/// <remarks>
		/// <p class="body">SelectedDateTimeRange is impacted when a range of time is selected in a DayView's TimeGridArea or when another Owner in the
		/// DayViews collection or WeekView's Owners collection is made active.</p>
		/// <p class="body">For more information about setting an Owner as active refer to the sample available under Working with Multiple Owners in the Help documentation.</p>
		/// </remarks>
		/// <seealso cref="SelectedDateTimeRangeChangedEventArgs.IsChangingActiveOwner"/>
		/// <seealso cref="Owner.Active"/>
		public bool IsChangingActiveOwner
		{
			get
			{
				return this.isChangingActiveOwner;
			}
		}

		Infragistics.Win.UIActionNotification.UIAction Infragistics.Win.UIActionNotification.IUIActionEventArgs.Action
		{
			get
			{
				return uiAction;
			}
		}
	}

	/// <summary>
	/// Parameter class for the SelectedDateTimeRangeChanged event.
	/// </summary>
	/// <remarks>
	/// <p class="body">This class used by the SelectedDateTimeRangeChanged event.</p>
	/// </remarks>
	/// <seealso cref="Owner.SelectedDateTimeRange"/>
	/// <seealso cref="SelectedDateTimeRangeChangingEventArgs"/>
	public class SelectedDateTimeRangeChangedEventArgs : System.EventArgs, Infragistics.Win.UIActionNotification.IUIActionEventArgs
	{
		/// <summary>
		/// Public construction leaves the UI action as Unspecified.
		/// </summary>
		public SelectedDateTimeRangeChangedEventArgs( DateTimeRange range, bool isChangingActiveOwner ) : this( range, isChangingActiveOwner, Infragistics.Win.UIActionNotification.UIAction.Unspecified ) { }

		private bool isChangingActiveOwner = false;
		private DateTimeRange range = null;
		private Infragistics.Win.UIActionNotification.UIAction uiAction = Infragistics.Win.UIActionNotification.UIAction.Unspecified;

		/// <summary>
		/// Internal overload used when the triggering UI action is known.
		/// </summary>
		internal SelectedDateTimeRangeChangedEventArgs( DateTimeRange range, bool isChangingActiveOwner, Infragistics.Win.UIActionNotification.UIAction uiAction )
		{
			this.isChangingActiveOwner = isChangingActiveOwner;
			this.range = range;
			this.uiAction = uiAction;
		}

		/// <summary>
		/// Returns a reference to the new value of the selected range. 
		/// </summary>
		/// <remarks>
		/// <p class="body">The returned DateTimeRange object cannot be modified. To change the value of the selected range again (for example, in the TimeChange event) you need to assign a new DateTimeRange object to the <see cref="Owner.SelectedDateTimeRange"/> property.</p>
		/// </remarks>
		public DateTimeRange Range
		{
			get
			{
				return this.range;
			}
		}

		/// <summary>
		/// True, if the selected range changed because the Active property of the Owner changed to True;
		/// False, if the selected range changed because the user selected a DateTimeInterval in the DayView itself or another Owner in the DayViews collection or WeekView's Owners collection was made active.
		/// </summary>
		/// <seealso cref="SelectedDateTimeRangeChangingEventArgs.IsChangingActiveOwner"/>
		public bool IsChangingActiveOwner
		{
			get
			{
				return this.isChangingActiveOwner;
			}
		}

		Infragistics.Win.UIActionNotification.UIAction Infragistics.Win.UIActionNotification.IUIActionEventArgs.Action
		{
			get
			{
				return uiAction;
			}
		}
	}

	/// <summary>
	/// Parameter class for the AppointmentToolTipDisplaying event.
	/// </summary>
	/// <remarks>
	/// <p class="body">This class used by the AppointmentToolTipDisplaying event.</p>
	/// </remarks>
	/// <seealso cref="AppointmentToolTipDisplayingEventArgs"/>
	/// <seealso cref="HolidayToolTipDisplayingEventArgs"/>
    public class AppointmentToolTipDisplayingEventArgs : ToolTipEventArgs
	{
		/// <summary>
		/// None is the default when no area is supplied; the constructor always overwrites it.
		/// </summary>
		private TimelineView.AppointmentHitTestArea area = TimelineView.AppointmentHitTestArea.None;
		private TimelineView.AppointmentUIElement element = null;

		/// <summary>
		/// Initializes a new instance of the <b>AppointmentToolTipDisplayingEventArgs</b> class.
		/// </summary>
		/// <param name="element">A reference to an <see cref="AppointmentUIElement"/> that represents the appointment.</param>
		/// <param name="area">An enum member that represents the part of the appointment that the mouse is over.</param>
		/// <param name="toolTipInfo">A <see cref="ToolTipInfo"/> object that contains the tooltip information.</param>
        public AppointmentToolTipDisplayingEventArgs(TimelineView.AppointmentUIElement element, TimelineView.AppointmentHitTestArea area, ToolTipInfo toolTipInfo)
            : base(toolTipInfo)
		{
			// Element is required because Appointment dereferences it without a null check.
			if (element == null)
				throw new ArgumentNullException("element");

			this.element = element;
			this.area = area;
		}

		/// <summary>
		/// Returns the <see cref="AppointmentUIElement"/> instance that represents the appointment.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property references the <see cref="AppointmentUIElement"/> instance that represents the appointment that the mouse is over.</p>
		/// </remarks>
		public TimelineView.AppointmentUIElement AppointmentElement
		{
			get
			{
				return this.element;
			}
		}

		/// <summary>
		/// Returns the <see cref="Appointment"/> instance that the mouse is over.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property references the <see cref="Appointment"/> instance that the mouse is over.</p>
		/// </remarks>
		public Appointment Appointment
		{
			get
			{
				// Reads through the element each time, so it reflects the element's current
				// appointment rather than a snapshot.
				return this.element.Appointment;
			}
		}

		/// <summary>
		/// Returns the <see cref="AppointmentHitTestArea"/> enum that indicates the specific part of the appointment that the mouse is over.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property returns the <see cref="AppointmentHitTestArea"/> enum that indicates the specific part of the appointment that the mouse is over.</p>
		/// </remarks>
		public TimelineView.AppointmentHitTestArea Area
		{
			get
			{
				return this.area;
			}
		}
	}

	/// <summary>
	/// Parameter class for the HolidayToolTipDisplaying event.
	/// </summary>
	/// <remarks>
	/// <p class="body">This class used by the HolidayToolTipDisplaying event.</p>
	/// </remarks>
	/// <seealso cref="HolidayToolTipDisplayingEventArgs"/>
	/// <seealso cref="AppointmentToolTipDisplayingEventArgs"/>
    public class HolidayToolTipDisplayingEventArgs : ToolTipEventArgs
	{
		/// <summary>
		/// None is only the field default; the constructor always assigns the caller's area.
		/// </summary>
		private TimelineView.HolidayHitTestArea area = TimelineView.HolidayHitTestArea.None;
		private TimelineView.HolidayUIElement element = null;

		/// <summary>
		/// Initializes a new instance of the <b>HolidayToolTipDisplayingEventArgs</b> class.
		/// </summary>
		/// <param name="element">A reference to a <see cref="HolidayUIElement"/> object that represents the holiday.</param>
		/// <param name="area">An enum member that represents the part of the holiday that the mouse is over.</param>
		/// <param name="toolTipInfo">A <see cref="ToolTipInfo"/> object that contains the tooltip information.</param>
        public HolidayToolTipDisplayingEventArgs(TimelineView.HolidayUIElement element, TimelineView.HolidayHitTestArea area, ToolTipInfo toolTipInfo)
            : base(toolTipInfo)
		{
			// Element is required because Holiday dereferences it without a null check.
			if (element == null)
				throw new ArgumentNullException("element");

			this.element = element;
			this.area = area;
		}

		/// <summary>
		/// Returns the <see cref="HolidayUIElement"/> instance that represents the holiday.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property returns the <see cref="HolidayUIElement"/> instance that represents the holiday.</p>
		/// </remarks>
		public TimelineView.HolidayUIElement HolidayElement
		{
			get
			{
				return this.element;
			}
		}

		/// <summary>
		/// Returns the <see cref="Holiday"/> instance that the mouse is over.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property returns the <see cref="Holiday"/> instance that the mouse is over.</p>
		/// </remarks>
		public Holiday Holiday
		{
			get
			{
				return this.element.Holiday;
			}
		}

		/// <summary>
		/// Returns the <see cref="HolidayHitTestArea"/> enum that indicates the specific part of the holiday that the mouse is over.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property returns the <see cref="HolidayHitTestArea"/> enum that indicates the specific part of the holiday that the mouse is over.</p>
		/// </remarks>
		public TimelineView.HolidayHitTestArea Area
		{
			get
			{
				return this.area;
			}
		}
	}

	/// <summary>
	/// Arguments for the <see cref="UltraTimelineViewControlBase.ColumnHeaderInitializing"/> event.
	/// </summary>
	/// <seealso cref="UltraTimelineViewControlBase.ColumnHeaderInitializing"/>
	public class ColumnHeaderInitializingEventArgs : System.EventArgs
	{
		private DateTimeInterval dateTimeInterval = null;
		private DateTime startTime = DateTime.MinValue;
		private DateTime endTime = DateTime.MinValue;
		private string text = null;
		/// <summary>
		/// Null means no appearance override was supplied for this header.
		/// </summary>
		private AppearanceData? appearanceData = null;
		private DateTimeRange range = null;

		private TimelineView.ColumnHeaderUIElement headerElement = null;

		/// <summary>
		/// headerElement must be non-null: its DateTimeInterval is read immediately and a null
		/// throws NullReferenceException.
		/// </summary>
		public ColumnHeaderInitializingEventArgs( 
			TimelineView.ColumnHeaderUIElement headerElement, 
			DateTime startTime, DateTime endTime, 
			string text )
		{
			this.headerElement = headerElement;
			// The interval is captured once at construction, so later changes to the element's
			// interval are not reflected.
			this.dateTimeInterval = this.headerElement.DateTimeInterval;

			this.startTime = startTime;
			this.endTime = endTime;
			this.text = text;
		}

		/// <summary>
		/// Returns a reference to the header to be initialized.
		/// </summary>
		/// <remarks>
		/// <p class="body">This read-only property returns the <b>ColumnHeaderUIElement</b> of the header to be initialized.</p>
		/// </remarks>
		public TimelineView.ColumnHeaderUIElement HeaderElement
		{
			get
			{
				return this.headerElement;
			}
		}

		/// <summary>
		/// Gets or sets the text that is to be displayed in the header.
		/// </summary>
		/// <remarks>
		/// <p class="body">To specify the format of the pre-generated header text, use the <see cref="UltraTimelineViewControlBase.ColumnHeaderDateTimeFormat"/> property.</p>
		/// </remarks>
		/// <seealso cref="UltraTimelineViewControlBase.ColumnHeaderDateTimeFormat"/>
		public string Text
		{
			get { return this.text; }
			set { this.text = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="AppearanceData"/> to be applied to the header.
		/// </summary>
		public Nullable<AppearanceData> AppearanceData
		{
			get
			{
				return this.appearanceData;
			}
			set
			{
				this.appearanceData = value;
			}
		}

		/// <summary>
		/// Returns the <see cref="DateTimeInterval"/> of the header to be initialized.
		/// </summary>
		public DateTimeInterval DateTimeInterval
		{
			get
			{
				return this.dateTimeInterval;
			}
		}

		/// <summary>
		/// Returns the time range represented by the start and end time values exposed by this class.
		/// </summary>
		public DateTimeRange DateTimeRange
		{
			get
			{
				// Built lazily on first access and cached, so repeated reads return the same
				// instance; for example start 9:00 and end 10:00 give one range object for every
				// read.
				if (this.range == null)
					this.range = new DateTimeRange(this.startTime, this.endTime);

				return this.range;
			}
		}
	}

	/// <summary>
	/// Parameter class for the DateNavigationButtonClicked event.
	/// </summary>
	/// <remarks>
	/// <p class="body">This class used by the DateNavigationButtonClicked event.</p>
	/// </remarks>
	/// <seealso cref="UltraTimelineViewControlBase"/>
	/// <seealso cref="DateNavigationButtonClickedEventArgs"/>
	public class DateNavigationButtonClickedEventArgs : System.EventArgs, Infragistics.Win.UIActionNotification.IUIActionEventArgs
	{
		/// <summary>
		/// Remains null when the click was not on a NavigateDate button, per the property's
		/// remarks.
		/// </summary>
		private DateTimeInterval dateTimeInterval = null;
		private DateTime startTime = DateTime.MinValue;
		private DateTime endTime = DateTime.MinValue;
		private DateTimeRange range = null;
		/// <summary>
		/// Handlers may overwrite this to change what the control does after the event.
		/// </summary>
		private TimelineViewDateNavigationButtonAction buttonAction = TimelineViewDateNavigationButtonAction.Default;
		private DateNavigationDirection navigationDirection = DateNavigationDirection.None;
		private Infragistics.Win.UIActionNotification.UIAction uiAction = Infragistics.Win.UIActionNotification.UIAction.Unspecified;

		public DateNavigationButtonClickedEventArgs( 
			DateTimeInterval dateTimeInterval, 
			DateTime startTime, DateTime endTime, 
			TimelineViewDateNavigationButtonAction buttonAction,
			DateNavigationDirection navigationDirection,
			Infragistics.Win.UIActionNotification.UIAction uiAction )
		{
			this.dateTimeInterval = dateTimeInterval;
			this.startTime = startTime;
			this.endTime = endTime;
			this.buttonAction = buttonAction;
			this.navigationDirection = navigationDirection;
			this.uiAction = uiAction;
		}

		/// <summary>
		/// Returns the <see cref="DateTimeInterval"/> equivalent of the DateTimeInterval that occurs at the interval boundary that contains the date for which the user clicked the 
		/// <see cref="TimelineViewDateNavigationButtonAction.NavigateDate"/> navigation button.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property returns the DateTimeInterval of the primary column header for which the user clicked the NavigateDate navigation button. For time zone support, 
		/// this interval is converted from the DayView primary time zone. If the primary time zone is unspecified, the DateTimeInterval is local time. If 
		/// this property does not return an interval, the click did not occur on a NavigateDate navigation button.</p>
		/// </remarks>
		public DateTimeInterval DateTimeInterval
		{
			get
			{
				return this.dateTimeInterval;
			}
		}

		/// <summary>
		/// Returns the time range of the DateTimeInterval that occurs at the interval boundary that contains the date for which the user clicked the 
		/// <see cref="TimelineViewDateNavigationButtonAction.NavigateDate"/> navigation button.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property returns a DateTimeRange representing the time range of the DateTimeInterval for which the user clicked the NavigateDate navigation button. For time zone support, 
		/// this interval is converted from the DayView primary time zone. If the primary time zone is unspecified, the DateTimeInterval is local time. If 
		/// this property does not return an interval, the click did not occur on a NavigateDate navigation button.</p>
		/// </remarks>
		public DateTimeRange DateTimeRange
		{
			get
			{
				// Lazily created and cached from the start and end captured at construction; start
				// and end have no setters, so the cached range never goes stale.
				if (this.range == null)
					this.range = new DateTimeRange(this.startTime, this.endTime);

				return this.range;
			}
		}

		/// <summary>
		/// Indicates the action to take in response to the navigation button being clicked.
		/// </summary>
		/// <seealso cref="UltraTimelineViewControlBase.AllowDateNavigationButtonClickDefaultAction"/>
		public TimelineViewDateNavigationButtonAction ButtonAction
		{
			get
			{
				return this.buttonAction;
			}
			set
			{
				this.buttonAction = value;
			}
		}

		/// <summary>
		/// Returns the direction of the navigation request represented by the navigation button being clicked.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property returns a constant that represents the direction of the navigation request represented by the navigation button that 
		/// was clicked. In a clickable column header, this property indicates whether the button being clicked is the <see cref="DateNavigationButtonPosition.Near"/> 
		/// or <see cref="DateNavigationButtonPosition.Far"/> button.</p>
		/// <p class="note">The direction returned through this property is relative to the orientation of the DayView or WeekView (e.g. Day, 4Day, Week, etc.). 
		/// For example, consider a Day orientation DayView or a WeekView set to a Month orientation. The '←' navigation button is in the Near position and 
		/// the '→' button is in the Far position. When the '←' navigation button is clicked the DateNavigationDirection is Near because the current Day or Month 
		/// is being switched to the previous Day or Month respectively. Conversely, when the '→' button is clicked the DateNavigationDirection is Far because 
		/// the current Day or Month is being switch to the next Day or Month respectively.</p>
		/// </remarks>
		public DateNavigationDirection NavigationDirection
		{
			get
			{
				return this.navigationDirection;
			}
			// Settable so a handler can redirect the navigation request.
			set
			{
				this.navigationDirection = value;
			}
		}

		Infragistics.Win.UIActionNotification.UIAction Infragistics.Win.UIActionNotification.IUIActionEventArgs.Action
		{
			get
			{
				return uiAction;
			}
		}
	}

	/// <summary>
	/// Arguments for the <b>PrimaryIntervalChanged</b> event.
	/// </summary>
	public class PrimaryIntervalChangedEventArgs : System.EventArgs
	{
		private DateTimeInterval newInterval = null;

		public PrimaryIntervalChangedEventArgs(DateTimeInterval newInterval)
		{
			this.newInterval = newInterval;
		}

		/// <summary>
		/// Gets a reference to a <see cref="DateTimeInterval"/> object that represents the new primary time interval.
		/// </summary>
		public DateTimeInterval DateTimeInterval
		{
			get
			{
				return this.newInterval;
			}
		}
	}

	/// <summary>
	/// Arguments for events related to displaying of tooltips.
	/// </summary>
	/// <seealso cref="UltraTimelineViewControl.DayViewColumnLabelToolTipDisplaying"/>
	/// <seealso cref="UltraTimelineViewControl.WeekViewColumnLabelToolTipDisplaying"/>
    public class ToolTipEventArgs : System.ComponentModel.CancelEventArgs
	{
		/// <summary>
		/// May be null; no check is made here or in the setter.
		/// </summary>
		private ToolTipInfo toolTipInfo;

		/// <summary>
		/// Creates a new instance of <b>ToolTipEventArgs</b>
		/// </summary>
		/// <param name="toolTipInfo">A <see cref="ToolTipInfo"/> object providing information about the tooltip about to be shown.</param>
		public ToolTipEventArgs(ToolTipInfo toolTipInfo)
		{
			this.toolTipInfo = toolTipInfo;
		}

		/// <summary>
		/// Gets or sets a <see cref="ToolTipInfo"/> reference providing information about the tooltip that is about to be shown.
		/// </summary>
		public ToolTipInfo ToolTipInfo
		{
			get
			{
				return this.toolTipInfo;
			}
			set
			{
				this.toolTipInfo = value;
			}
		}
	}

	/// <summary>
	/// Arguments for events related to displaying of <see cref="DateTimeIntervalLabelUIElement"/> tooltips.
	/// </summary>
	public class DateTimeIntervalLabelToolTipDisplayingEventArgs : ToolTipEventArgs
	{
		private TimelineView.DateTimeIntervalLabelUIElement uiElement = null;

		/// <summary>
		/// Creates a new instance of <see cref="DateTimeIntervalLabelToolTipDisplayingEventArgs"/> class.
		/// </summary>
		/// <param name="uiElement">A reference to a <see cref="DateTimeIntervalLabelUIElement"/> using which the tooltip is about to be shown.</param>
		/// <param name="toolTipInfo">A <see cref="ToolTipInfo"/> object providing information about the tooltip that is about to be shown.</param>
        public DateTimeIntervalLabelToolTipDisplayingEventArgs(TimelineView.DateTimeIntervalLabelUIElement uiElement, ToolTipInfo toolTipInfo) : base(toolTipInfo)
		{
			// Required because DateTimeInterval dereferences the element without a null check.
			if (uiElement == null)
				throw new ArgumentNullException("uiElement");

			this.uiElement = uiElement;
		}

		/// <summary>
		/// Returns a reference to the <see cref="DateTimeIntervalLabelUIElement"/> using which the tooltip is about to be shown.
		/// </summary>
		/// <seealso cref="DateTimeIntervalLabelUIElement"/>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.TimelineView.TimeGridTimeSlotLabelUIElement"/>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.TimelineView.InactiveOwnerTimeSlotLabelUIElement"/>
		public TimelineView.DateTimeIntervalLabelUIElement UIElement
		{
			get
			{
				return this.uiElement;
			}
		}

		/// <summary>
		/// Returns a reference to the <see cref="DateTimeInterval"/> associated with the label.
		/// </summary>
		/// <seealso cref="UltraTimelineViewControlBase.DateTimeIntervals"/>
		/// <seealso cref="DayView.ColumnIntervals"/>
		/// <seealso cref="DateTimeInterval"/>
		public DateTimeInterval DateTimeInterval
		{
			get
			{
				return this.uiElement.DateTimeInterval;
			}
		}
	}

	/// <summary>
	/// Arguments for <see cref="TimelineView.ColumnHeaderUIElement">column header's</see> related tooltip events.
	/// </summary>
	public class ColumnHeaderToolTipDisplayingEventArgs : ToolTipEventArgs
	{
		private TimelineView.DateNavigationButtonUIElement buttonElement = null;
		private TimelineView.ColumnHeaderUIElement headerElement = null;

		/// <summary>
		/// Initializes a new instance of the <b>ColumnHeaderToolTipDisplayingEventArgs</b> class.
		/// </summary>
		/// <param name="headerElement">A reference to a <see cref="ColumnHeaderUIElement"/> that represents the header for which the tooltip will be displayed.</param>
		/// <param name="toolTipInfo">A <see cref="ToolTipInfo"/> object that contains the tooltip information.</param>
        public ColumnHeaderToolTipDisplayingEventArgs(TimelineView.ColumnHeaderUIElement headerElement, ToolTipInfo toolTipInfo)
            : base(toolTipInfo)
		{
			// Header is required; the button element may stay null when the tooltip is not for a
			// navigation button.
			if (headerElement == null)
				throw new ArgumentNullException("headerElement");

			this.headerElement = headerElement;
		}

		/// <summary>
		/// Initializes a new instance of the <b>ColumnHeaderToolTipDisplayingEventArgs</b> class.
		/// </summary>
		/// <param name="headerElement">A reference to a <see cref="ColumnHeaderUIElement"/> that represents the header for which the tooltip will be displayed.</param>
		/// <param name="buttonElement">A reference to a <see cref="DateNavigationButtonUIElement"/> that represents the navigation button for which the tooltip will be displayed.</param>
		/// <param name="toolTipInfo">A <see cref="ToolTipInfo"/> object that contains the tooltip information.</param>
        public ColumnHeaderToolTipDisplayingEventArgs(TimelineView.ColumnHeaderUIElement headerElement, TimelineView.DateNavigationButtonUIElement buttonElement, ToolTipInfo toolTipInfo)
			: this( headerElement, toolTipInfo )
		{
			// Assigned after the chained constructor has validated and stored the header element.
			this.buttonElement = buttonElement;
		}

		/// <summary>
		/// Returns the <see cref="DateNavigationButtonUIElement"/> instance that represents the header's date navigation button for which the tooltip is about to be shown.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property references the <see cref="DateNavigationButtonUIElement"/> instance that represents the header's date navigation button for which the tooltip is about to be shown.</p>
		/// <p class="note">This property will only return a reference to a <see cref="DateNavigationButtonUIElement"/> if the <see cref="ColumnHeaderToolTipDisplaying"/> event as a result of either Default, Re-strike, or Navigation Date button.</p>
		/// </remarks>
		public TimelineView.DateNavigationButtonUIElement ButtonElement
		{
			get
			{
				return this.buttonElement;
			}
		}

		/// <summary>
		/// Returns the <see cref="ColumnHeaderUIElement"/> instance for which the tooltip will be displayed.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property references the <see cref="ColumnHeaderUIElement"/> instance for which the tooltip will be displayed.</p>
		/// </remarks>
		public TimelineView.ColumnHeaderUIElement HeaderElement
		{
			get
			{
				return this.headerElement;
			}
		}
	}

	/// <summary>
	/// Arguments for <see cref="OwnerHeaderUIElement"/>'s related tooltip events.
	/// </summary>
	public class OwnerHeaderToolTipDisplayingEventArgs : ToolTipEventArgs
	{
		private TimelineView.OwnerHeaderUIElement headerElement = null;

		/// <summary>
		/// Initializes a new instance of the <b>OwnerHeaderToolTipDisplayingEventArgs</b> class.
		/// </summary>
		/// <param name="headerElement">A reference to a <see cref="OwnerHeaderUIElement"/> representing the header for which the tooltip will be displayed.</param>
		/// <param name="toolTipInfo">A <see cref="ToolTipInfo"/> object that contains the tooltip information.</param>
        public OwnerHeaderToolTipDisplayingEventArgs(TimelineView.OwnerHeaderUIElement headerElement, ToolTipInfo toolTipInfo)
            : base(toolTipInfo)
		{
			if (headerElement == null)
				throw new ArgumentNullException("headerElement");

			this.headerElement = headerElement;
		}

		/// <summary>
		/// Returns a reference to the <see cref="OwnerHeaderUIElement"/> for which the tooltip will be displayed.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property references the <see cref="OwnerHeaderUIElement"/> for which the tooltip will be displayed.</p>
		/// </remarks>
		public TimelineView.OwnerHeaderUIElement HeaderElement
		{
			get
			{
				return this.headerElement;
			}
		}

		/// <summary>
		/// <p class="body">Returns the <see cref="Owner"/> instance that the mouse is over within the <see cref="OwnerHeaderUIElement"/>.</p>
		/// </summary>
		/// <seealso cref="Owner">Owner object</seealso>
		public Owner Owner
		{
			get
			{
				// The null check cannot fail after construction since the constructor rejects
				// null, but it keeps the getter from throwing.
				return ( this.headerElement != null ) ? this.headerElement.Owner : null;
			}
		}
	}

	/// <summary>
	/// Arguments for <see cref="ActivityScrollButtonUIElement"/>'s related tooltip events.
	/// </summary>
	public class ActivityScrollButtonToolTipDisplayingEventArgs : ToolTipEventArgs
	{
		private TimelineView.ActivityScrollButtonUIElement uiElement = null;

		/// <summary>
		/// Initializes a new instance of the <b>ActivityScrollButtonToolTipDisplayingEventArgs</b> class.
		/// </summary>
		/// <param name="uiElement">A reference to a <see cref="ActivityScrollButtonUIElement"/> representing the activity scroll button for which the tooltip will be displayed.</param>
		/// <param name="toolTipInfo">A <see cref="ToolTipInfo"/> object that contains the tooltip information.</param>
        public ActivityScrollButtonToolTipDisplayingEventArgs(TimelineView.ActivityScrollButtonUIElement uiElement, ToolTipInfo toolTipInfo)
            : base(toolTipInfo)
		{
			// Required because Direction and Owner dereference the element without a null check.
			if (uiElement == null)
				throw new ArgumentNullException("uiElement");

			this.uiElement = uiElement;
		}

		/// <summary>
		/// Returns a reference to the <see cref="ActivityScrollButtonUIElement"/> for which the tooltip will be displayed.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property references the <see cref="ActivityScrollButtonUIElement"/> for which the tooltip will be displayed.</p>
		/// </remarks>
		public TimelineView.ActivityScrollButtonUIElement UIElement
		{
			get
			{
				return this.uiElement;
			}
		}

		/// <summary>
		/// Returns the direction of the <see cref="ActivityScrollButtonUIElement"/> scroll element.
		/// </summary>
		/// <remarks>
		/// <p class="body">This <b>ScrollButton</b> enum variable that represents the direction of the <b>DayView's ActivityScrollButtonUIElement</b> scroll element.</p>
		/// </remarks>
		/// <seealso cref="DayView.ActivityScrollButtonClicked"/>
		public ScrollButton Direction
		{
			get
			{
				return this.uiElement.Direction;
			}
		}

		/// <summary>
		/// <p class="body">Returns the <see cref="Owner"/> instance that the activity scroll button is associated with.</p>
		/// </summary>
		/// <seealso cref="Owner">Owner object</seealso>
		public Owner Owner
		{
			get
			{
				return this.uiElement.Owner;
			}
		}
	}

	/// <summary>
	/// Arguments for the <see cref="DayView.ActivityScrollButtonClicked"/> event.
	/// </summary>
	/// <remarks>
	/// <p class="body">This class used by the ActivityScrollButtonClicked event.</p>
	/// </remarks>
	/// <seealso cref="DayView"/>
	/// <seealso cref="DayView.ActivityScrollButtonClicked"/>
	public class ActivityScrollButtonClickedEventArgs : System.EventArgs, Infragistics.Win.UIActionNotification.IUIActionEventArgs
	{
		private Owner owner = null;
		/// <summary>
		/// Down is only the field default; the constructor always assigns the caller's direction.
		/// </summary>
		private ScrollButton direction = ScrollButton.Down;
		private Infragistics.Win.UIActionNotification.UIAction uiAction = Infragistics.Win.UIActionNotification.UIAction.Unspecified;

		public ActivityScrollButtonClickedEventArgs( Owner owner, System.Windows.Forms.ScrollButton direction, Infragistics.Win.UIActionNotification.UIAction uiAction )
		{
			this.owner = owner;
			this.direction = direction;
			this.uiAction = uiAction;
		}

		/// <summary>
		/// Returns the direction constant representing whether the user clicked the up/left or down/right ActivityScrollButton.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the DayView.ActivityScrollButtonClicked event to determine whether the user clicked the up/left or down/right ActivityScrollButton 
		/// and scroll the Appointments in the DayView accordingly.</p>
		/// </remarks>
		public System.Windows.Forms.ScrollButton Direction
		{
			get
			{
				return this.direction;
			}
		}

		/// <summary>
		/// Identifies the DayView's Owner whose ActivityScrollButton was clicked
		/// </summary>
		public Owner Owner
		{
			get
			{
				return this.owner;
			}
		}

		Infragistics.Win.UIActionNotification.UIAction Infragistics.Win.UIActionNotification.IUIActionEventArgs.Action
		{
			get
			{
				return uiAction;
			}
		}
	}
}
