using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.MonthViewMulti;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Base of the controls that show months of days (<see cref="UltraMonthViewMulti"/>, the drop
	/// down of the <see cref="UltraCalendarCombo"/>): the visible months, their metrics, scrolling,
	/// day selection, the keyboard actions and the appearances the month elements resolve.
	/// </summary>
	public abstract partial class UltraMonthViewMultiBase : UltraScheduleControlBase, ISelectionManager
	{
		#region MonthCalendarAction

		/// <summary>
		/// The actions the month calendar performs for its key action mappings.
		/// </summary>
		internal enum MonthCalendarAction
		{
			NextDay,
			NextDayKeepSelection,
			PreviousDay,
			PreviousDayKeepSelection,
			SameDayInNextWeek,
			SameDayInNextWeekKeepSelection,
			SameDayInPreviousWeek,
			SameDayInPreviousWeekKeepSelection,
			SameDayInNextMonth,
			SameDayInNextMonthKeepSelection,
			SameDayInPreviousMonth,
			SameDayInPreviousMonthKeepSelection,
			FirstDayOfMonth,
			FirstDayOfMonthKeepSelection,
			LastDayOfMonth,
			LastDayOfMonthKeepSelection,
			FirstVisibleDay,
			FirstVisibleDayKeepSelection,
			LastVisibleDay,
			LastVisibleDayKeepSelection,
			FirstVisibleDayOfWeek,
			FirstVisibleDayOfWeekKeepSelection,
			LastVisibleDayOfWeek,
			LastVisibleDayOfWeekKeepSelection,
			ScrollNext,
			ScrollPrevious,
			ToggleDaySelection,
			CloseMonthPopup,
			NextControl,
			PreviousControl,
		}

		#endregion // MonthCalendarAction

		#region MetricInfo

		/// <summary>
		/// The sizes of the parts of a month, measured from the control's font: the day cell, the
		/// week row, the week number column, the month header, the month and the whole calendar.
		/// </summary>
		internal class MetricInfo
		{
			/// <summary>The width of the week number column, as a share of a day's width.</summary>
			internal const float WeekNumberPercent = 1.25f;

			private readonly UltraMonthViewMultiBase control;

			internal Size DaySize;
			internal Size WeekAreaSize;
			internal Size WeekNumberSize;
			internal Size MonthHeaderSize;
			internal Size MonthHeaderPadding = new Size( 2, 2 );
			internal Size MaxMonthAreaSize;
			internal Size SingleMonthWithoutHeader;
			internal Size ScrollButtonSize;
			internal Size SizeToShowAllMonths;
			internal Size TextUIElementAdjustment = new Size( 1, 1 );
			internal int DayAreaExtraPaddingOnRight;
			internal bool ShowWeekNumberArea;
			internal bool IsPartialDayBorder;
			internal System.DayOfWeek FirstVisibleDayOfWeek;

			internal MetricInfo( UltraMonthViewMultiBase control )
			{
				this.control = control;
				this.Calculate();
			}

			/// <summary>
			/// Measures the parts of a month with the control's font and its visible days of the week.
			/// </summary>
			internal void Calculate()
			{
				UltraMonthViewMultiBase c = this.control;
				Size digits = TextRenderer.MeasureText( "88", c.Font );

				DayOfWeek firstVisibleDay = c.GetFirstVisibleDay();
				this.FirstVisibleDayOfWeek = firstVisibleDay != null ? (System.DayOfWeek)firstVisibleDay.DayOfTheWeek : System.DayOfWeek.Sunday;
				this.ShowWeekNumberArea = c.WeekNumbersVisible;
				this.IsPartialDayBorder = c.BorderStyleDayResolved != UIElementBorderStyle.None;

				int visibleDays = 0;
				foreach ( System.DayOfWeek day in Enum.GetValues( typeof( System.DayOfWeek ) ) )
				{
					if ( c.CalendarInfo.DaysOfWeek[day].Visible )
						visibleDays++;
				}
				visibleDays = Math.Max( visibleDays, 1 );

				this.DaySize = new Size( digits.Width + 6, digits.Height + 2 );
				this.WeekNumberSize = new Size( this.ShowWeekNumberArea ? (int)( this.DaySize.Width * WeekNumberPercent ) : 0, this.DaySize.Height );
				this.DayAreaExtraPaddingOnRight = this.ShowWeekNumberArea ? this.WeekNumberSize.Width : 0;
				// a week's row holds its number and its days
				this.WeekAreaSize = new Size( this.WeekNumberSize.Width + this.DaySize.Width * visibleDays, this.DaySize.Height );
				this.MonthHeaderSize = c.MonthHeadersVisible ? new Size( this.WeekAreaSize.Width + this.DayAreaExtraPaddingOnRight, digits.Height + 2 * this.MonthHeaderPadding.Height ) : Size.Empty;
				this.ScrollButtonSize = new Size( this.MonthHeaderSize.Height, this.MonthHeaderSize.Height );

				// six weeks hold every month, whatever day it starts on
				int dayOfWeekHeaderHeight = c.DayOfWeekDisplayStyle == DayOfWeekDisplayStyle.None ? 0 : this.DaySize.Height;
				this.SingleMonthWithoutHeader = new Size( this.WeekAreaSize.Width + this.DayAreaExtraPaddingOnRight, dayOfWeekHeaderHeight + 6 * this.WeekAreaSize.Height );
				this.MaxMonthAreaSize = new Size( this.SingleMonthWithoutHeader.Width, this.MonthHeaderSize.Height + this.SingleMonthWithoutHeader.Height );

				Size dims = c.MonthDimensionsResolved;
				this.SizeToShowAllMonths = this.GetPotentialControlSize( dims.Width, dims.Height, c.DayOfWeekDisplayStyle, ResizeMode.UseMonthDimensions, UIElementBorderStyle.None, c.BorderStyleCalendarResolved );
			}

			/// <summary>
			/// Returns the widths of the borders of the style: the sum of both sides across (Width) and down (Height).
			/// </summary>
			internal Size BorderWidth( UIElementBorderStyle borderStyle, bool singleSide )
			{
				int side;
				switch ( borderStyle )
				{
					case UIElementBorderStyle.None:
						side = 0;
						break;
					case UIElementBorderStyle.Inset:
					case UIElementBorderStyle.Raised:
						side = 2;
						break;
					default:
						side = 1;
						break;
				}

				return singleSide ? new Size( side, side ) : new Size( 2 * side, 2 * side );
			}

			/// <summary>
			/// Returns the size of one month, and how many whole months fit across and down the size given.
			/// </summary>
			internal Size GetMaxMonthSize( int width, int height, out int columns, out int rows )
			{
				Size month = this.MaxMonthAreaSize;
				Size borders = this.BorderWidth( this.control.BorderStyleCalendarResolved, false );
				columns = month.Width > 0 ? ( width - borders.Width ) / month.Width : 0;

				// as GetPotentialControlSize measures them: with the headers in the first row only, the other rows are a header row shorter
				int header = this.control.DayOfWeekDisplayStyle == DayOfWeekDisplayStyle.FirstRow ? this.DaySize.Height : 0;
				rows = month.Height - header > 0 ? ( height - borders.Height - header ) / ( month.Height - header ) : 0;
				return month;
			}

			/// <summary>
			/// Returns the size of a control that shows the months across and down, with its own and the calendar's borders.
			/// </summary>
			internal Size GetPotentialControlSize( int columns, int rows, DayOfWeekDisplayStyle dayOfWeekDisplayStyle, ResizeMode resizeMode, UIElementBorderStyle borderStyleControl, UIElementBorderStyle borderStyleCalendar )
			{
				Size month = this.MaxMonthAreaSize;

				// with the headers shown in the first row only, the other rows are a header row shorter
				int height = month.Height * Math.Max( rows, 1 );
				if ( dayOfWeekDisplayStyle == DayOfWeekDisplayStyle.FirstRow && rows > 1 )
					height -= ( rows - 1 ) * this.DaySize.Height;
				else if ( dayOfWeekDisplayStyle == DayOfWeekDisplayStyle.None && this.control.DayOfWeekDisplayStyle != DayOfWeekDisplayStyle.None )
					height -= Math.Max( rows, 1 ) * this.DaySize.Height;

				Size control = this.BorderWidth( borderStyleControl, false );
				Size calendar = this.BorderWidth( borderStyleCalendar, false );
				return new Size( month.Width * Math.Max( columns, 1 ) + control.Width + calendar.Width, height + control.Height + calendar.Height );
			}
		}

		#endregion // MetricInfo

		#region Member variables

		private Size monthDimensions = new Size( 1, 1 );
		private MonthOrientation monthOrientation = MonthOrientation.AcrossThenDown;
		private Month firstMonth = null;
		private VisibleMonths visibleMonths = null;
		private MetricInfo monthSizeInfo = null;
		private int metricsVersion = 0;
		private int appearanceCacheVersionNumber = 0;
		private bool weekNumbersVisible = false;
		private bool trailingDaysVisible = true;
		private bool placeHoldersVisible = false;
		private bool monthHeadersVisible = true;
		private bool scrollButtonsVisible = true;
		private bool allowMonthPopup = true;
		private bool allowMonthSelection = true;
		private bool allowWeekSelection = true;
		private bool useAlternateMonthAppearances = false;
		private bool useCalendarBorderStyle = false;
		private bool overrideFontSettings = false;
		private Owner[] filteredByOwners = null;
		private UIElementBorderStyle borderStyleCalendar = UIElementBorderStyle.Default;
		private int yearScrollChange = 12;
		private DayOfWeekDisplayStyle dayOfWeekDisplayStyle = DayOfWeekDisplayStyle.FirstRow;
		private DayOfWeekCaptionStyle dayOfWeekCaptionStyle = DayOfWeekCaptionStyle.FirstLetter;
		private DayDisplayStyle dayDisplayStyle = DayDisplayStyle.Image;
		private UIElementBorderStyle borderStyleDay = UIElementBorderStyle.None;
		private UIElementBorderStyle borderStyleMonthHeader = UIElementBorderStyle.Default;
		private UIElementBorderStyle borderStyleMonthPopup = UIElementBorderStyle.Default;
		private UIElementButtonStyle buttonStyle = UIElementButtonStyle.Default;
		private AlphaBlendMode alphaBlendMode = AlphaBlendMode.Optimized;
		private Control monthCalendarControl = null;
		private ISelectableItem pivotItem = null;
		private ISelectionStrategy selectionStrategy = null;
		private UltraMonthPopupControl monthPopup = null;

		#endregion // Member variables

		#region Constructor

		/// <summary>
		/// Initializes the control; derived controls set <see cref="MonthCalendarControl"/>.
		/// </summary>
		protected UltraMonthViewMultiBase()
		{
		}

		#endregion // Constructor

		#region Static

		/// <summary>
		/// Returns the multi-month calendar behind the control: the control itself, or the calendar
		/// of the drop down it belongs to.
		/// </summary>
		internal static UltraMonthViewMultiBase GetMonthViewMultiBase( Control control )
		{
			UltraMonthViewMultiBase monthView = control as UltraMonthViewMultiBase;
			if ( monthView != null )
				return monthView;

			UltraMonthPopupControl popup = control as UltraMonthPopupControl;
			return popup != null ? popup.MonthViewMulti : null;
		}

		#endregion // Static

		#region Layout properties

		/// <summary>
		/// The number of months across (Width) and down (Height).
		/// </summary>
		public Size MonthDimensions
		{
			get { return this.monthDimensions; }
			set
			{
				if ( value.Width < 0 || value.Height < 0 )
					throw new ArgumentOutOfRangeException( "value" );

				if ( this.monthDimensions == value )
					return;

				this.monthDimensions = value;
				this.OnMonthLayoutChanged( PropertyIds.MonthDimensions );
			}
		}

		/// <summary>
		/// The months across and down the control shows: <see cref="MonthDimensions"/>, at least one of each.
		/// </summary>
		[Browsable( false )]
		public Size MonthDimensionsResolved
		{
			get { return new Size( Math.Max( this.monthDimensions.Width, 1 ), Math.Max( this.monthDimensions.Height, 1 ) ); }
		}

		/// <summary>
		/// Sets the month dimensions to the size given, raising the change as a user's setting would.
		/// </summary>
		internal void ResetMonthDimensions( Size dimensions )
		{
			this.MonthDimensions = dimensions;
		}

		/// <summary>
		/// The order in which the months are laid out.
		/// </summary>
		public MonthOrientation MonthOrientation
		{
			get { return this.monthOrientation; }
			set
			{
				if ( this.monthOrientation == value )
					return;

				this.monthOrientation = value;
				this.OnMonthLayoutChanged( PropertyIds.MonthOrientation );
			}
		}

		/// <summary>
		/// The first month the control shows.
		/// </summary>
		[Browsable( false )]
		public Month FirstMonth
		{
			get
			{
				if ( this.firstMonth == null )
				{
					DateTime date = this.CalendarInfo.ActiveDay != null ? this.CalendarInfo.ActiveDay.Date : DateTime.Today;
					this.firstMonth = this.CalendarInfo.GetMonth( date );
				}

				return this.firstMonth;
			}
			set
			{
				if ( value == null )
					throw new ArgumentNullException( "value" );

				if ( this.firstMonth == value )
					return;

				this.firstMonth = value;
				this.OnMonthLayoutChanged( PropertyIds.FirstMonth );
			}
		}

		/// <summary>
		/// The months the control shows, first to last.
		/// </summary>
		[Browsable( false )]
		public VisibleMonths VisibleMonths
		{
			get
			{
				if ( this.visibleMonths == null )
				{
					this.visibleMonths = new VisibleMonths( this );
					this.visibleMonths.Reset();
				}

				return this.visibleMonths;
			}
		}

		/// <summary>
		/// The measured sizes of the parts of a month.
		/// </summary>
		internal MetricInfo MonthSizeInfo
		{
			get
			{
				if ( this.monthSizeInfo == null )
					this.monthSizeInfo = new MetricInfo( this );

				return this.monthSizeInfo;
			}
		}

		/// <summary>Changes whenever the metrics are measured again, so elements know to lay themselves out again.</summary>
		internal int MetricsVersion { get { return this.metricsVersion; } }

		/// <summary>Changes whenever an appearance changes, so cached day appearances are resolved again.</summary>
		internal int AppearanceCacheVersionNumber { get { return this.appearanceCacheVersionNumber; } }

		/// <summary>
		/// Rebuilds the visible months and metrics after a setting of the month layout changed.
		/// </summary>
		private void OnMonthLayoutChanged( PropertyIds propertyId )
		{
			if ( this.visibleMonths != null )
				this.visibleMonths.Reset();

			this.MetricsChanged();
			this.NotifyPropChange( propertyId );
		}

		#endregion // Layout properties

		#region Display properties

		/// <summary>Whether the week numbers are shown left of the weeks.</summary>
		public bool WeekNumbersVisible
		{
			get { return this.weekNumbersVisible; }
			set { if ( this.weekNumbersVisible != value ) { this.weekNumbersVisible = value; this.OnDisplayChanged( PropertyIds.WeekNumbersVisible, true ); } }
		}

		/// <summary>Whether the days of the previous and next months are shown.</summary>
		public bool TrailingDaysVisible
		{
			get { return this.trailingDaysVisible; }
			set { if ( this.trailingDaysVisible != value ) { this.trailingDaysVisible = value; this.OnDisplayChanged( PropertyIds.TrailingDaysVisible, false ); } }
		}

		/// <summary>Whether empty cells hold the places of days that are not shown.</summary>
		public bool PlaceHoldersVisible
		{
			get { return this.placeHoldersVisible; }
			set { if ( this.placeHoldersVisible != value ) { this.placeHoldersVisible = value; this.OnDisplayChanged( PropertyIds.PlaceHoldersVisible, true ); } }
		}

		/// <summary>Whether the months show their headers.</summary>
		public bool MonthHeadersVisible
		{
			get { return this.monthHeadersVisible; }
			set { if ( this.monthHeadersVisible != value ) { this.monthHeadersVisible = value; this.OnDisplayChanged( PropertyIds.MonthHeadersVisible, true ); } }
		}

		/// <summary>Which months show the day of week headers.</summary>
		public DayOfWeekDisplayStyle DayOfWeekDisplayStyle
		{
			get { return this.dayOfWeekDisplayStyle; }
			set { if ( this.dayOfWeekDisplayStyle != value ) { this.dayOfWeekDisplayStyle = value; this.OnDisplayChanged( PropertyIds.DayOfWeekDisplayStyle, true ); } }
		}

		/// <summary>Which name of a day of the week its header shows.</summary>
		public DayOfWeekCaptionStyle DayOfWeekCaptionStyle
		{
			get { return this.dayOfWeekCaptionStyle; }
			set { if ( this.dayOfWeekCaptionStyle != value ) { this.dayOfWeekCaptionStyle = value; this.OnDisplayChanged( PropertyIds.DayOfWeekCaptionStyle, false ); } }
		}

		/// <summary>What a day shows.</summary>
		public DayDisplayStyle DayDisplayStyle
		{
			get { return this.dayDisplayStyle; }
			set { if ( this.dayDisplayStyle != value ) { this.dayDisplayStyle = value; this.OnDisplayChanged( PropertyIds.DayDisplayStyle, false ); } }
		}

		/// <summary>Whether the scroll buttons are shown in the month headers.</summary>
		public bool ScrollButtonsVisible
		{
			get { return this.scrollButtonsVisible; }
			set { if ( this.scrollButtonsVisible != value ) { this.scrollButtonsVisible = value; this.OnDisplayChanged( PropertyIds.ScrollButtonsVisible, false ); } }
		}

		/// <summary>Whether scroll buttons are shown: only where month headers are.</summary>
		internal bool ScrollButtonsVisibleResolved
		{
			get { return this.scrollButtonsVisible && this.monthHeadersVisible; }
		}

		/// <summary>Whether a click on a month header opens the month popup.</summary>
		public bool AllowMonthPopup
		{
			get { return this.allowMonthPopup; }
			set { this.allowMonthPopup = value; }
		}

		/// <summary>Whether a click on a month header selects the month's days.</summary>
		public bool AllowMonthSelection
		{
			get { return this.allowMonthSelection; }
			set { this.allowMonthSelection = value; }
		}

		/// <summary>Whether a click on a week number selects the week's days.</summary>
		public bool AllowWeekSelection
		{
			get { return this.allowWeekSelection; }
			set { this.allowWeekSelection = value; }
		}

		/// <summary>Whether the months of odd and even number take the alternate month appearances of the look.</summary>
		public bool UseAlternateMonthAppearances
		{
			get { return this.useAlternateMonthAppearances; }
			set { if ( this.useAlternateMonthAppearances != value ) { this.useAlternateMonthAppearances = value; this.OnDisplayChanged( PropertyIds.UseAlternateMonthAppearances, false ); } }
		}

		/// <summary>Whether the elements draw their borders with the control's border style.</summary>
		internal bool UseCalendarBorderStyle
		{
			get { return this.useCalendarBorderStyle; }
			set { this.useCalendarBorderStyle = value; }
		}

		/// <summary>Whether the days take the control's font rather than the look's.</summary>
		internal bool OverrideFontSettings
		{
			get { return this.overrideFontSettings; }
			set { this.overrideFontSettings = value; }
		}

		/// <summary>The owners whose activities mark a day as having activity; null for every owner's.</summary>
		public Owner[] FilteredByOwners
		{
			get { return this.filteredByOwners; }
			set { if ( this.filteredByOwners != value ) { this.filteredByOwners = value; this.OnDisplayChanged( PropertyIds.FilteredByOwners, false ); } }
		}

		/// <summary>The number of months the year scroll buttons scroll.</summary>
		internal int YearScrollChangeResolved
		{
			get { return this.yearScrollChange; }
		}

		/// <summary>The border style of the days.</summary>
		public UIElementBorderStyle BorderStyleDay
		{
			get { return this.borderStyleDay; }
			set { if ( this.borderStyleDay != value ) { this.borderStyleDay = value; this.OnDisplayChanged( PropertyIds.BorderStyleDay, true ); } }
		}

		internal UIElementBorderStyle BorderStyleDayResolved
		{
			get { return this.borderStyleDay == UIElementBorderStyle.Default ? UIElementBorderStyle.None : this.borderStyleDay; }
		}

		internal UIElementBorderStyle BorderStyleMonthHeaderResolved
		{
			get { return this.borderStyleMonthHeader == UIElementBorderStyle.Default ? UIElementBorderStyle.None : this.borderStyleMonthHeader; }
		}

		internal UIElementBorderStyle BorderStyleMonthPopupResolved
		{
			get { return this.borderStyleMonthPopup == UIElementBorderStyle.Default ? UIElementBorderStyle.Solid : this.borderStyleMonthPopup; }
		}

		/// <summary>The border of the calendar (the combo's drop down copies it).</summary>
		public UIElementBorderStyle BorderStyleCalendar
		{
			get { return this.borderStyleCalendar; }
			set { if ( this.borderStyleCalendar != value ) { this.borderStyleCalendar = value; this.OnDisplayChanged( PropertyIds.BorderStyleCalendar, true ); } }
		}

		internal UIElementBorderStyle BorderStyleCalendarResolved
		{
			get { return this.borderStyleCalendar != UIElementBorderStyle.Default ? this.borderStyleCalendar : this.CalendarControlBorderStyleResolved(); }
		}

		/// <summary>The style of the scroll and date buttons.</summary>
		public UIElementButtonStyle ButtonStyle
		{
			get { return this.buttonStyle; }
			set { if ( this.buttonStyle != value ) { this.buttonStyle = value; this.OnDisplayChanged( PropertyIds.ButtonStyle, false ); } }
		}

		/// <summary>How the elements blend their alpha colours.</summary>
		public AlphaBlendMode AlphaBlendMode
		{
			get { return this.alphaBlendMode; }
			set { this.alphaBlendMode = value; }
		}

		private void OnDisplayChanged( PropertyIds propertyId, bool metrics )
		{
			this.appearanceCacheVersionNumber++;

			if ( metrics )
				this.MetricsChanged();
			else
				this.DirtyCalendarElements();

			this.NotifyPropChange( propertyId );
		}

		#endregion // Display properties

		#region State

		/// <summary>The control that shows the months: the calendar itself, or the drop down that holds it.</summary>
		internal Control MonthCalendarControl
		{
			get { return this.monthCalendarControl != null ? this.monthCalendarControl : this; }
			set { this.monthCalendarControl = value; }
		}

		/// <summary>The item a range selection starts from.</summary>
		internal ISelectableItem PivotItem
		{
			get { return this.pivotItem; }
			set { this.pivotItem = value; }
		}

		/// <summary>The selection strategy of a selection in progress.</summary>
		internal ISelectionStrategy SelectionStrategy
		{
			get { return this.selectionStrategy; }
			set { this.selectionStrategy = value; }
		}

		/// <summary>True when a selected date lies in one of the visible months.</summary>
		internal bool AreSelectedDaysInView
		{
			get
			{
				VisibleMonths months = this.VisibleMonths;
				if ( months.Count == 0 )
					return false;

				DateTime first = new DateTime( months[0].Month.Year.YearNumber, months[0].Month.MonthNumber, 1 );
				DateTime last = first.AddMonths( months.Count ).AddDays( -1 );
				foreach ( DateRange range in this.SelectedDateRanges )
				{
					if ( range.StartDate <= last && range.EndDate >= first )
						return true;
				}

				return false;
			}
		}

		/// <summary>The selected dates the calendar shows: the alternate selection when the control uses it.</summary>
		internal SelectedDateRanges SelectedDateRanges
		{
			get { return this.UseAlternateSelectedDateRanges ? this.CalendarInfo.AlternateSelectedDateRanges : this.CalendarInfo.SelectedDateRanges; }
		}

		/// <summary>True when the date is selected.</summary>
		internal bool IsDateSelected( DateTime date )
		{
			return this.SelectedDateRanges.Exists( date.Date, true );
		}

		#endregion // State

		#region Months and scrolling

		/// <summary>
		/// Returns the first of the month that lies <paramref name="months"/> after the month of the year.
		/// </summary>
		internal DateTime AddMonths( int month, int year, int months )
		{
			return new DateTime( year, month, 1 ).AddMonths( months );
		}

		/// <summary>
		/// True when the calendar can scroll one step in the direction of the scroll button.
		/// </summary>
		internal bool CanScroll( MonthViewMultiScrollButtonType buttonType, ScrollButton scrollButton, out int count )
		{
			count = buttonType == MonthViewMultiScrollButtonType.Year ? this.YearScrollChangeResolved : 1;
			return this.CanScroll( buttonType, scrollButton );
		}

		internal bool CanScroll( MonthViewMultiScrollButtonType buttonType, ScrollButton scrollButton )
		{
			int months = buttonType == MonthViewMultiScrollButtonType.Year ? this.YearScrollChangeResolved : 1;
			return this.CanScroll( scrollButton == ScrollButton.Up || scrollButton == ScrollButton.Left ? -months : months );
		}

		/// <summary>
		/// True when the first and last visible months stay between the calendar's MinDate and MaxDate after scrolling.
		/// </summary>
		internal bool CanScroll( int numberOfMonths )
		{
			UltraCalendarInfo info = this.CalendarInfo;
			Size dims = this.MonthDimensionsResolved;
			DateTime first = new DateTime( this.FirstMonth.Year.YearNumber, this.FirstMonth.MonthNumber, 1 );

			try
			{
				DateTime newFirst = first.AddMonths( numberOfMonths );
				DateTime newLastEnd = newFirst.AddMonths( dims.Width * dims.Height ).AddDays( -1 );
				return newLastEnd >= info.MinDate.Date && newFirst <= info.MaxDate.Date;
			}
			catch ( ArgumentOutOfRangeException )
			{
				return false;
			}
		}

		/// <summary>Scrolls one month in the direction of the scroll button.</summary>
		internal void ScrollMonths( ScrollButton scrollButton )
		{
			this.InternalScroll( scrollButton == ScrollButton.Up || scrollButton == ScrollButton.Left ? -1 : 1 );
		}

		/// <summary>Scrolls a year's worth of months in the direction of the scroll button.</summary>
		internal void ScrollYears( ScrollButton scrollButton )
		{
			int months = this.YearScrollChangeResolved;
			this.InternalScroll( scrollButton == ScrollButton.Up || scrollButton == ScrollButton.Left ? -months : months );
		}

		/// <summary>
		/// Scrolls the months, raising the cancelable BeforeMonthScroll and then AfterMonthScroll.
		/// </summary>
		internal void InternalScroll( int numberOfMonths )
		{
			if ( numberOfMonths == 0 || !this.CanScroll( numberOfMonths ) )
				return;

			DateTime first = new DateTime( this.FirstMonth.Year.YearNumber, this.FirstMonth.MonthNumber, 1 ).AddMonths( numberOfMonths );
			Month newFirstMonth = this.CalendarInfo.GetMonth( first );

			BeforeMonthScrollEventArgs e = new BeforeMonthScrollEventArgs( newFirstMonth );
			this.OnBeforeMonthScroll( e );
			if ( e.Cancel )
				return;

			this.FirstMonth = newFirstMonth;
			this.VerifyScrollButtonsEnabled();
			this.OnAfterMonthScroll( EventArgs.Empty );
		}

		/// <summary>
		/// Scrolls the least needed to bring the month into view.
		/// </summary>
		internal void InternalEnsureVisible( Month month )
		{
			if ( month == null )
				return;

			Size dims = this.MonthDimensionsResolved;
			int count = dims.Width * dims.Height;
			int offset = ( month.Year.YearNumber - this.FirstMonth.Year.YearNumber ) * 12 + month.MonthNumber - this.FirstMonth.MonthNumber;

			if ( offset < 0 )
				this.InternalScroll( offset );
			else if ( offset >= count )
				this.InternalScroll( offset - count + 1 );
		}

		/// <summary>Raises VisibleMonthsChanged after the visible months were rebuilt.</summary>
		internal void FireOnVisibleMonthsChanged()
		{
			this.OnVisibleMonthsChanged( EventArgs.Empty );
		}

		/// <summary>Returns the day of the day element at the point, or null.</summary>
		internal Day InternalGetDayFromPoint( Point point, UIElement controlElement )
		{
			if ( controlElement == null )
				return null;

			UIElement element = controlElement.ElementFromPoint( point );
			while ( element != null && !( element is MonthViewMulti.DayUIElement ) )
				element = element.Parent;

			MonthViewMulti.DayUIElement dayElement = element as MonthViewMulti.DayUIElement;
			return dayElement != null ? this.CalendarInfo.GetDay( dayElement.Date, true ) : null;
		}

		/// <summary>Returns the caption of a month header: the month's description and the year.</summary>
		internal string GetMonthCaption( MonthOfYear monthOfYear, int year )
		{
			return monthOfYear.LongDescriptionResolved + " " + year.ToString();
		}

		/// <summary>Returns the caption of a day of week header in the caption style.</summary>
		internal string GetDayOfWeekCaption( DayOfWeek dayOfWeek )
		{
			string text = dayOfWeek.ShortDescriptionResolved;
			if ( this.DayOfWeekCaptionStyle == DayOfWeekCaptionStyle.FirstLetter && !string.IsNullOrEmpty( text ) )
				return text.Substring( 0, 1 );

			return text;
		}

		#endregion // Months and scrolling

		#region Selection and actions

		/// <summary>
		/// Selects the day, week or month item: it becomes the only selection when
		/// <paramref name="clearExistingSelection"/>, is added to the selection otherwise, and with
		/// <paramref name="clearAll"/> the selection is cleared without selecting it.
		/// </summary>
		internal void SelectItem( ISelectableItem item, bool clearExistingSelection, bool clearAll )
		{
			SelectedDateRanges selection = this.SelectedDateRanges;

			if ( clearAll )
			{
				selection.Clear();
				return;
			}

			DateTime first, last;
			if ( GetItemDates( item, out first, out last ) )
				selection.Add( first, last, clearExistingSelection );
		}

		/// <summary>The first and last date of a day, week or month item (or of its alternate selectable item).</summary>
		private static bool GetItemDates( ISelectableItem item, out DateTime first, out DateTime last )
		{
			Day day = item is DaySelectableItemProxy ? ( (DaySelectableItemProxy)item ).Day : item as Day;
			Week week = item is WeekSelectableItemProxy ? ( (WeekSelectableItemProxy)item ).Week : item as Week;
			Month month = item is MonthSelectableItemProxy ? ( (MonthSelectableItemProxy)item ).Month : item as Month;
			first = day != null ? day.Date : week != null ? week.FirstDate : month != null ? month.FirstDate : DateTime.MinValue;
			last = day != null ? day.Date : week != null ? week.LastDate : month != null ? month.LastDate : DateTime.MinValue;
			return day != null || week != null || month != null;
		}

		/// <summary>
		/// Performs a calendar action: moves the active day (selecting it, or extending the
		/// selection with shift or a KeepSelection action), scrolls, or closes the month popup.
		/// Returns true when the action was performed.
		/// </summary>
		internal bool PerformCalendarAction( MonthCalendarAction action, bool shift, bool control )
		{
			UltraCalendarInfo info = this.CalendarInfo;

			switch ( action )
			{
				case MonthCalendarAction.ScrollNext:
					this.InternalScroll( 1 );
					return true;
				case MonthCalendarAction.ScrollPrevious:
					this.InternalScroll( -1 );
					return true;
				case MonthCalendarAction.CloseMonthPopup:
					this.CloseMonthPopup();
					return true;
				case MonthCalendarAction.NextControl:
				case MonthCalendarAction.PreviousControl:
					Form form = this.FindForm();
					if ( form != null )
						form.SelectNextControl( this, action == MonthCalendarAction.NextControl, true, true, true );
					return true;
				case MonthCalendarAction.ToggleDaySelection:
					if ( info.ActiveDay == null )
						return false;
					DateTime activeDate = info.ActiveDay.Date;
					if ( this.IsDateSelected( activeDate ) )
						this.SelectedDateRanges.Remove( activeDate );
					else
						this.SelectedDateRanges.Add( activeDate, false );
					return true;
			}

			Day active = info.ActiveDay;
			DateTime date = active != null ? active.Date : DateTime.Today;
			DateTime target = this.GetActionDate( action, date );

			if ( target < info.MinDate.Date || target > info.MaxDate.Date )
				return false;

			bool keepSelection = action.ToString().EndsWith( "KeepSelection" );
			Day targetDay = info.GetDay( target, true );
			info.ActiveDay = targetDay;

			if ( shift )
				this.SelectedDateRanges.Add( date < target ? date : target, date < target ? target : date, !keepSelection );
			else if ( !keepSelection )
				this.SelectedDateRanges.Add( target, true );

			this.InternalEnsureVisible( targetDay.Month );
			return true;
		}

		private DateTime GetActionDate( MonthCalendarAction action, DateTime date )
		{
			DateTime firstOfMonth = new DateTime( date.Year, date.Month, 1 );
			Size dims = this.MonthDimensionsResolved;
			DateTime firstVisible = new DateTime( this.FirstMonth.Year.YearNumber, this.FirstMonth.MonthNumber, 1 );
			int firstDayOfWeek = (int)this.GetFirstVisibleDay().DayOfTheWeek;
			int offsetInWeek = ( (int)date.DayOfWeek - firstDayOfWeek + 7 ) % 7;

			switch ( action )
			{
				case MonthCalendarAction.NextDay:
				case MonthCalendarAction.NextDayKeepSelection:
					return date.AddDays( 1 );
				case MonthCalendarAction.PreviousDay:
				case MonthCalendarAction.PreviousDayKeepSelection:
					return date.AddDays( -1 );
				case MonthCalendarAction.SameDayInNextWeek:
				case MonthCalendarAction.SameDayInNextWeekKeepSelection:
					return date.AddDays( 7 );
				case MonthCalendarAction.SameDayInPreviousWeek:
				case MonthCalendarAction.SameDayInPreviousWeekKeepSelection:
					return date.AddDays( -7 );
				case MonthCalendarAction.SameDayInNextMonth:
				case MonthCalendarAction.SameDayInNextMonthKeepSelection:
					return date.AddMonths( 1 );
				case MonthCalendarAction.SameDayInPreviousMonth:
				case MonthCalendarAction.SameDayInPreviousMonthKeepSelection:
					return date.AddMonths( -1 );
				case MonthCalendarAction.FirstDayOfMonth:
				case MonthCalendarAction.FirstDayOfMonthKeepSelection:
					return firstOfMonth;
				case MonthCalendarAction.LastDayOfMonth:
				case MonthCalendarAction.LastDayOfMonthKeepSelection:
					return firstOfMonth.AddMonths( 1 ).AddDays( -1 );
				case MonthCalendarAction.FirstVisibleDay:
				case MonthCalendarAction.FirstVisibleDayKeepSelection:
					return firstVisible;
				case MonthCalendarAction.LastVisibleDay:
				case MonthCalendarAction.LastVisibleDayKeepSelection:
					return firstVisible.AddMonths( dims.Width * dims.Height ).AddDays( -1 );
				case MonthCalendarAction.FirstVisibleDayOfWeek:
				case MonthCalendarAction.FirstVisibleDayOfWeekKeepSelection:
					return date.AddDays( -offsetInWeek );
				case MonthCalendarAction.LastVisibleDayOfWeek:
				case MonthCalendarAction.LastVisibleDayOfWeekKeepSelection:
					return date.AddDays( 6 - offsetInWeek );
				default:
					return date;
			}
		}

		#endregion // Selection and actions

		#region ISelectionManager

		// The mouse selects days, weeks (by their numbers) and months (by their day of week headers)
		// through the strategy of the select type of days; each item selects its dates.
		Control ISelectionManager.GetControl() { return this; }

		ISelectionStrategy ISelectionManager.GetSelectionStrategy( ISelectableItem item )
		{
			if ( this.SelectionStrategy == null )
				this.SelectionStrategy = UltraMonthViewSingleBase.CreateStrategy( this, this.SelectTypeDay );

			return this.SelectionStrategy;
		}

		ISelectableItem ISelectionManager.GetPivotItem( ISelectableItem item ) { return this.PivotItem; }

		void ISelectionManager.SetPivotItem( ISelectableItem item, bool isRangeSelect )
		{
			if ( !isRangeSelect )
				this.PivotItem = item;
		}

		ISelectableItem ISelectionManager.ItemNearestPoint( Point point, ISelectableItem lastItem )
		{
			UIElement element = this.CalendarControlUIElement().ElementFromPoint( point );
			ISelectableItem item = element != null ? element.SelectableItem : null;
			return item != null && lastItem != null && item.GetType() == lastItem.GetType() ? item : null;
		}

		void ISelectionManager.TranslateItem( ref ISelectableItem item ) { }

		bool ISelectionManager.ActivateItem( ISelectableItem item )
		{
			DateTime first, last;
			if ( GetItemDates( item, out first, out last ) && first == last )
				this.CalendarInfo.ActiveDay = this.CalendarInfo.GetDay( first, true );

			return true;
		}

		bool ISelectionManager.SelectItem( ISelectableItem item, bool clearExistingSelection )
		{
			DateTime first, last;
			if ( !GetItemDates( item, out first, out last ) )
				return false;

			this.SelectedDateRanges.Add( first, last, clearExistingSelection );
			return true;
		}

		bool ISelectionManager.SelectRange( ISelectableItem item, bool clearExistingSelection )
		{
			DateTime first, last, pivotFirst, pivotLast;
			if ( !GetItemDates( item, out first, out last ) )
				return false;

			if ( GetItemDates( this.PivotItem, out pivotFirst, out pivotLast ) )
			{
				first = pivotFirst < first ? pivotFirst : first;
				last = pivotLast > last ? pivotLast : last;
			}

			this.SelectedDateRanges.Add( first, last, clearExistingSelection );
			return true;
		}

		bool ISelectionManager.UnselectItem( ISelectableItem item, bool clearExistingSelection )
		{
			DateTime first, last;
			if ( !GetItemDates( item, out first, out last ) )
				return false;

			this.SelectedDateRanges.Remove( first, last );
			return true;
		}

		bool ISelectionManager.UnselectRange( ISelectableItem item, bool clearExistingSelection )
		{
			return ( (ISelectionManager)this ).UnselectItem( item, clearExistingSelection );
		}

		bool ISelectionManager.IsItemSelectableWithCurrentSelection( ISelectableItem item )
		{
			return item != null && item.IsSelectable;
		}

		bool ISelectionManager.IsMaxSelectedItemsExceeded( ISelectableItem item ) { return false; }

		void ISelectionManager.SetInitialSelection( ISelectableItem item ) { }

		void ISelectionManager.ClearInitialSelection() { }

		void ISelectionManager.EnterSnakingMode( ISelectableItem item ) { }

		bool ISelectionManager.OnDragStart( ISelectableItem item, Point mousePosition ) { return false; }

		void ISelectionManager.OnDragMove( ref MouseMessageInfo msginfo ) { }

		void ISelectionManager.OnDragEnd( bool cancelled ) { }

		void ISelectionManager.OnMouseUp( ref MouseMessageInfo msginfo )
		{
			// a day picked in the calendar combo's drop down becomes its value
			if ( this is UltraCalendarCombo )
				( (UltraCalendarCombo)this ).PerformAction( CalendarCombo.CalendarComboAction.UpdateValue, false, false );
		}

		bool ISelectionManager.DoesDragNeedScrollHorizontal( Point mouseLocation, ref int timerInterval ) { return false; }

		bool ISelectionManager.DoesDragNeedScrollVertical( Point mouseLocation, ref int timerInterval ) { return false; }

		void ISelectionManager.DoDragScrollHorizontal( int timerInterval ) { }

		void ISelectionManager.DoDragScrollVertical( int timerInterval ) { }

		#endregion // ISelectionManager


		#region Month popup and tool tips

		/// <summary>
		/// Opens the month popup over the month header, raising the cancelable BeforeDisplayMonthPopup first.
		/// </summary>
		internal void ShowMonthPopup( VisibleMonth visibleMonth, UIElement headerElement )
		{
			if ( !this.AllowMonthPopup || visibleMonth == null )
				return;

			BeforeDisplayMonthPopupEventArgs e = new BeforeDisplayMonthPopupEventArgs( visibleMonth.Month );
			this.OnBeforeDisplayMonthPopup( e );
			if ( e.Cancel )
				return;

			this.CloseMonthPopup();

			if ( this.monthPopup == null )
				this.monthPopup = new UltraMonthPopupControl( this );

			this.monthPopup.Initialize( visibleMonth );
			Size size = this.monthPopup.GetRequiredSize();
			Rectangle header = this.RectangleToScreen( headerElement.Rect );
			Point location = new Point( header.Left + ( header.Width - size.Width ) / 2, header.Top + ( header.Height - size.Height ) / 2 );

			DropDownManager.DropDown( this, this.monthPopup, null, null, header, size, location, false );
			this.monthPopup.ShowPopup();
			this.OnAfterDisplayMonthPopup( new AfterDisplayMonthPopupEventArgs( visibleMonth.Month, this.FirstMonth ) );
		}

		/// <summary>Closes the month popup when it is open.</summary>
		internal void CloseMonthPopup()
		{
			if ( this.monthPopup == null || !DropDownManager.IsDroppedDown( this ) )
				return;

			this.monthPopup.ClosePopup();
			DropDownManager.CloseDropDown( this );

			// the month picked in the list takes the place of the month whose caption opened it
			Month picked = this.monthPopup.SelectedMonth;
			if ( picked != null )
				this.InternalScroll( ( picked.Year.YearNumber - this.FirstMonth.Year.YearNumber ) * 12 + picked.MonthNumber - this.FirstMonth.MonthNumber - this.monthPopup.OriginalVisibleMonthIndex );
		}

		private ToolTip toolTipComponent;

		/// <summary>The control's tool tip (days, scroll buttons), created on first use.</summary>
		protected internal override ToolTip ToolTipComponent
		{
			get
			{
				if ( this.toolTipComponent == null )
					this.toolTipComponent = new ToolTip( this );
				return this.toolTipComponent;
			}
		}

		/// <summary>
		/// Shows the tool tip of the date (its holidays and appointments), raising the cancelable BeforeDisplayDayToolTip first.
		/// </summary>
		internal void DisplayDayToolTip( DateTime date )
		{
			DayToolTipEventArgs e = new DayToolTipEventArgs( date, null, this );
			this.OnBeforeDisplayDayToolTip( e );
			if ( e.Cancel || string.IsNullOrEmpty( e.ToolTip ) )
				return;

			this.ToolTipComponent.ToolTipText = e.ToolTip;
			this.ToolTipComponent.Show( Control.MousePosition + new Size( 0, 20 ) );
		}

		/// <summary>Hides the day tool tip.</summary>
		internal void HideDayToolTip()
		{
			this.ToolTipComponent.Hide( );
		}

		#endregion // Month popup and tool tips

		#region Appearance resolution

		/// <summary>Resolves the appearance of a day through the calendar look.</summary>
		internal void ResolveDayAppearance( DateTime date, VisibleMonth visibleMonth, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool completelyResolve )
		{
			bool trailing = visibleMonth != null && date.Month != visibleMonth.Month.MonthNumber;
			bool alternate = this.UseAlternateMonthAppearances && VisibleMonth.IsMonthAlternate( date.Month );
			Day active = this.CalendarInfo.ActiveDay;
			bool selected = this.IsDateSelected( date );
			this.CalendarLook.ResolveDayAppearance( this.ScheduleControlRole, date, ref appearance, ref requestedProps, selected, active != null && active.Date == date.Date, trailing, alternate, this.CalendarInfo, completelyResolve );

			// a selected day the look gives no back color takes the selection's, as in the month view
			if ( selected && ( requestedProps & AppearancePropFlags.BackColor ) != 0 )
			{
				appearance.BackColor = this.DefaultSelectedDateBackColor;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}
		}

		/// <summary>Resolves the appearance of a month through the calendar look.</summary>
		internal void ResolveMonthAppearance( VisibleMonth visibleMonth, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			Month month = visibleMonth.Month;
			this.CalendarLook.ResolveMonthAppearance( this.ScheduleControlRole, (YearMonthEnum)month.MonthNumber, month.Year.YearNumber, ref appearance, ref requestedProps, this.UseAlternateMonthAppearances && VisibleMonth.IsMonthAlternate( month.MonthNumber ) );
		}

		/// <summary>Resolves the appearance of a month header through the calendar look.</summary>
		internal void ResolveMonthHeaderAppearance( VisibleMonth visibleMonth, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool completelyResolve )
		{
			Month month = visibleMonth.Month;
			this.CalendarLook.ResolveMonthHeaderAppearance( this.ScheduleControlRole, (YearMonthEnum)month.MonthNumber, month.Year.YearNumber, ref appearance, ref requestedProps, this.UseAlternateMonthAppearances && VisibleMonth.IsMonthAlternate( month.MonthNumber ), completelyResolve );
		}

		/// <summary>Resolves the font of the month headers.</summary>
		internal void ResolveMonthHeaderFontInfo( ref AppearanceData appearance )
		{
			AppearancePropFlags flags = AppearancePropFlags.FontData;
			this.CalendarLook.ResolveMonthHeaderAppearance( this.ScheduleControlRole, YearMonthEnum.January, DateTime.Today.Year, ref appearance, ref flags, false, true );
		}

		/// <summary>Resolves the appearance of a day of week header through the calendar look.</summary>
		internal void ResolveDayOfWeekHeaderAppearance( DayOfWeekEnum dayOfWeek, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool completelyResolve )
		{
			this.CalendarLook.ResolveDayOfWeekHeaderAppearance( this.ScheduleControlRole, dayOfWeek, ref appearance, ref requestedProps, completelyResolve );
		}

		/// <summary>Resolves the appearance of a week through the calendar look.</summary>
		internal void ResolveWeekAppearance( Week week, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.CalendarLook.ResolveWeekAppearance( this.ScheduleControlRole, week.WeekNumber, week.Year.YearNumber, ref appearance, ref requestedProps );
		}

		/// <summary>Resolves the appearance of a week header (the week number) through the calendar look.</summary>
		internal void ResolveWeekHeaderAppearance( Week week, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool completelyResolve )
		{
			this.CalendarLook.ResolveWeekHeaderAppearance( this.ScheduleControlRole, week.WeekNumber, week.Year.YearNumber, ref appearance, ref requestedProps, completelyResolve );
		}

		#endregion // Appearance resolution

		#region Month popup and scroll button appearances

		private AppearanceHolder monthPopupAppearance = null;
		private AppearanceHolder scrollButtonAppearance = null;

		/// <summary>Returns the holder, created on first use, bound to the control's appearances.</summary>
		internal AppearanceHolder GetHolder( ref AppearanceHolder holder )
		{
			if ( holder == null )
			{
				holder = new AppearanceHolder();
				holder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			holder.Collection = this.Appearances;
			return holder;
		}

		/// <summary>The appearance of the month popup.</summary>
		public AppearanceBase MonthPopupAppearance
		{
			get { return this.GetHolder( ref this.monthPopupAppearance ).Appearance; }
			set { this.GetHolder( ref this.monthPopupAppearance ).Appearance = value; }
		}

		/// <summary>The appearance of the scroll buttons.</summary>
		public AppearanceBase ScrollButtonAppearance
		{
			get { return this.GetHolder( ref this.scrollButtonAppearance ).Appearance; }
			set { this.GetHolder( ref this.scrollButtonAppearance ).Appearance = value; }
		}

		[Browsable( false )]
		public bool HasMonthPopupAppearance { get { return this.monthPopupAppearance != null && this.monthPopupAppearance.HasAppearance; } }

		[Browsable( false )]
		public bool HasScrollButtonAppearance { get { return this.scrollButtonAppearance != null && this.scrollButtonAppearance.HasAppearance; } }

		/// <summary>The appearance a change of the month popup appearance comes from.</summary>
		internal AppearanceBase MonthPopupRootAppearance { get { return this.monthPopupAppearance != null ? this.monthPopupAppearance.RootAppearance : null; } }

		/// <summary>The appearance a change of the scroll button appearance comes from.</summary>
		internal AppearanceBase ScrollButtonRootAppearance { get { return this.scrollButtonAppearance != null ? this.scrollButtonAppearance.RootAppearance : null; } }

		/// <summary>Resolves the appearance of the month popup: its own, then the calendar's.</summary>
		internal void ResolveMonthPopupAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			if ( this.HasMonthPopupAppearance )
				this.monthPopupAppearance.Appearance.MergeData( ref appearance, ref requestedProps );

			this.ResolveCalendarAppearance( ref appearance, ref requestedProps );
		}

		/// <summary>Resolves the appearance of an item of the month popup.</summary>
		internal void ResolveMonthPopupItemAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.ResolveMonthPopupItemAppearance( ref appearance, ref requestedProps, false, true );
		}

		/// <summary>Resolves the appearance of an item of the month popup; the hot tracked item takes the selection colours.</summary>
		internal void ResolveMonthPopupItemAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool hotTracked, bool enabled )
		{
			if ( hotTracked )
			{
				if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 )
				{
					appearance.BackColor = SystemColors.Highlight;
					requestedProps &= ~AppearancePropFlags.BackColor;
				}

				if ( ( requestedProps & AppearancePropFlags.ForeColor ) != 0 )
				{
					appearance.ForeColor = SystemColors.HighlightText;
					requestedProps &= ~AppearancePropFlags.ForeColor;
				}
			}
			else if ( !enabled && ( requestedProps & AppearancePropFlags.ForeColor ) != 0 )
			{
				appearance.ForeColor = SystemColors.GrayText;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}

			this.ResolveMonthPopupAppearance( ref appearance, ref requestedProps );
		}

		/// <summary>Resolves the appearance of a month or year scroll button: the scroll button appearance, then the month header's.</summary>
		internal void ResolveScrollButtonAppearanceHelper( MonthViewMultiScrollButtonType buttonType, ScrollButton scrollButton, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			if ( this.HasScrollButtonAppearance )
				this.scrollButtonAppearance.Appearance.MergeData( ref appearance, ref requestedProps );

			if ( this.VisibleMonths.Count > 0 )
				this.ResolveMonthHeaderAppearance( this.VisibleMonths[0], ref appearance, ref requestedProps, false );
		}

		#endregion // Month popup and scroll button appearances

		#region Overridables

		/// <summary>Measures the metrics again and lays the months out again.</summary>
		protected virtual void MetricsChanged()
		{
			this.monthSizeInfo = null;
			this.metricsVersion++;

			// Sizing the control to its months sets its bounds, which measure the metrics again: that
			// pass does not size it once more.
			if ( !this.isAdjustingSize )
			{
				this.isAdjustingSize = true;
				try
				{
					this.AdjustSizeIfPossible();
				}
				finally
				{
					this.isAdjustingSize = false;
				}
			}

			this.DirtyCalendarElements();
		}

		private bool isAdjustingSize;

		/// <summary>Sizes the control to its months where its resize mode asks for it.</summary>
		protected virtual void AdjustSizeIfPossible()
		{
		}

		/// <summary>Invalidates the element that shows the months.</summary>
		protected virtual void InvalidateCalendarControlUIElement()
		{
			UIElement element = this.CalendarControlUIElement();
			if ( element != null )
				element.Invalidate();
		}

		/// <summary>Makes the months' elements lay themselves out again.</summary>
		protected virtual void DirtyCalendarElements()
		{
			if ( this.IsUpdating )
				return;

			UIElement element = this.CalendarControlUIElement();
			if ( element != null )
				element.DirtyChildElements();
		}

		/// <summary>Enables and disables the scroll buttons by whether the months can scroll.</summary>
		protected virtual void VerifyScrollButtonsEnabled()
		{
			this.VerifyScrollButtonsEnabledHelper( this.CalendarControlUIElement() );
		}

		/// <summary>Enables the scroll buttons below the element that can scroll, and disables the others.</summary>
		internal void VerifyScrollButtonsEnabledHelper( UIElement element )
		{
			if ( element == null )
				return;

			foreach ( UIElement child in element.ChildElements )
			{
				MonthViewMultiScrollButtonUIElementBase button = child as MonthViewMultiScrollButtonUIElementBase;
				if ( button != null )
					button.Enabled = this.CanScroll( button is YearScrollButtonUIElement ? MonthViewMultiScrollButtonType.Year : MonthViewMultiScrollButtonType.Month, button.ScrollButtonType );
				else
					this.VerifyScrollButtonsEnabledHelper( child );
			}
		}

		/// <summary>The border style of the element that shows the months.</summary>
		protected virtual UIElementBorderStyle CalendarControlBorderStyleResolved()
		{
			return UIElementBorderStyle.Solid;
		}

		/// <summary>True when the calendar takes the focus on a click.</summary>
		protected virtual bool ShouldCalendarReceiveFocus()
		{
			return true;
		}

		/// <summary>Returns the element that shows the months.</summary>
		protected internal abstract ControlUIElementBase CalendarControlUIElement();

		/// <summary>Resolves the appearance of the area behind the months.</summary>
		protected internal abstract void ResolveCalendarAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps );

		/// <summary>Puts the control's own font into the appearance where the look's font is overridden.</summary>
		protected internal virtual void InitializeFontOverride( ref AppearanceData appearance )
		{
		}

		private CalendarInfoChangedEventHandler calendarInfoChangedHandler;

		/// <summary>Takes the calendar info's change notifications, as the day view does.</summary>
		protected override void OnCalendarInfoAttach( UltraCalendarInfo newInfo, UltraCalendarInfo oldInfo )
		{
			base.OnCalendarInfoAttach( newInfo, oldInfo );

			if ( this.calendarInfoChangedHandler == null )
				this.calendarInfoChangedHandler = ( sender, e ) => this.CalendarInfoChanged( e );
			if ( oldInfo != null )
				oldInfo.CalendarInfoChanged -= this.calendarInfoChangedHandler;
			if ( newInfo != null )
				newInfo.CalendarInfoChanged += this.calendarInfoChangedHandler;
		}

		/// <summary>Raised after the calendar info's data changed.</summary>
		protected virtual void CalendarInfoChanged( CalendarInfoChangedEventArgs e )
		{
			this.appearanceCacheVersionNumber++;
			this.DirtyCalendarElements();
		}

		/// <summary>Raised after the calendar look changed.</summary>
		protected virtual void CalendarLookChanged( CalendarLookChangedEventArgs e )
		{
			this.appearanceCacheVersionNumber++;
			this.DirtyCalendarElements();
		}

		protected virtual void OnBeforeDisplayDayToolTip( DayToolTipEventArgs e ) { }
		protected virtual void OnBeforeMonthScroll( BeforeMonthScrollEventArgs e ) { }
		protected virtual void OnAfterMonthScroll( EventArgs e ) { }
		protected virtual void OnVisibleMonthsChanged( EventArgs e ) { }
		protected virtual void OnBeforeDisplayMonthPopup( BeforeDisplayMonthPopupEventArgs e ) { }
		protected virtual void OnAfterDisplayMonthPopup( AfterDisplayMonthPopupEventArgs e ) { }

		#endregion // Overridables
	}
}
