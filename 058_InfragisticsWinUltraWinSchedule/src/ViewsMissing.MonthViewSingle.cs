/*
 * A single-month calendar control that shows a configurable number of weeks (1 to 6) starting from
 * firstVisibleDate, normalized to the start of its week. Key presses go through IsKeyMapped and
 * PerformKeyAction, which test the key table against the CurrentState bit flags, then on to
 * PerformAction. PerformAction moves the active day through MoveActiveDay, which updates the
 * selection and scrolls by one week when the day leaves the view. ScrollControl is the single path
 * that changes the first visible week. It checks MinDate and MaxDate, raises the cancelable
 * BeforeScroll, then AfterScroll. Hit tests climb the element tree from the point under the mouse.
 * Appearance resolution marks days outside the middle week's month as trailing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule.MonthViewSingle;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Handles the DayOfWeekHeaderClicked event of the <see cref="UltraMonthViewSingle"/>.
	/// </summary>
	public delegate void DayOfWeekHeaderClickedEventHandler( object sender, DayOfWeekHeaderClickedEventArgs e );

	/// <summary>
	/// A month of days in rows of weeks, each day with its appointments, holidays and notes; the
	/// weeks scroll, and with several visible owners each owner has a column.
	/// </summary>
	[DefaultEvent( "DayOfWeekHeaderClicked" )]
	public partial class UltraMonthViewSingle : UltraMonthViewSingleBase, IUltraLicensedComponent
	{
		#region Member variables

		/// <summary>
		/// Key object for the DayOfWeekHeaderClicked handler in the control's Events list.
		/// </summary>
		private static readonly object EVENT_DAYOFWEEKHEADERCLICKED = new object();

		/// <summary>
		/// Root element, created in the constructor and returned by ControlUIElement.
		/// </summary>
		private ControlUIElementBase mainElement = null;
		/// <summary>
		/// Created on first use by BorderStyleCache.
		/// </summary>
		private MonthViewSingleBorderStyleCache borderStyleCache = null;
		/// <summary>
		/// Created on first use by KeyActionMappings, so the default table is built only when keys
		/// are first handled.
		/// </summary>
		private MonthViewSingle.KeyActionMappings keyActionMappings = null;
		/// <summary>
		/// Kept between 1 and 6 by the VisibleWeeks setter. It sets how many days
		/// GetLastVisibleDayAsDateTime spans.
		/// </summary>
		private int visibleWeeks = 5;
		/// <summary>
		/// Number of weeks one large scroll moves; the setter rejects values below 1.
		/// </summary>
		private int scrollChangeLarge = 5;
		/// <summary>
		/// Any date inside the first visible week. The week start is derived from it through
		/// GetFirstVisibleDateInWeekFromDate, so it need not be a week start itself.
		/// </summary>
		private DateTime firstVisibleDate;
		private bool dayOfWeekHeadersVisible = true;
		private DayDisplayStyleEnum dayOfWeekHeaderDisplayStyle = DayDisplayStyleEnum.Auto;
		private WeekHeaderDisplayStyle weekHeaderDisplayStyle = WeekHeaderDisplayStyle.Default;
		private bool scrollbarVisible = true;

		#endregion // Member variables

		#region Constructor

		/// <summary>
		/// Validates the license and starts the view on the week of today.
		/// </summary>
		public UltraMonthViewSingle()
		{
			// A FileNotFoundException from validation is swallowed, leaving the license field
			// without a value from this call. Any other exception propagates to the caller.
			try
			{
				this.license = LicenseManager.Validate( typeof( UltraMonthViewSingle ), this ) as UltraLicense;
			}
			catch ( System.IO.FileNotFoundException )
			{
			}

			this.firstVisibleDate = DateTime.Today;
			this.mainElement = new UltraMonthViewSingleUIElement( this );
		}

		UltraLicense IUltraLicensedComponent.License { get { return this.license; } }

		#endregion // Constructor

		#region Layout

		/// <summary>The number of weeks shown.</summary>
		[DefaultValue( 5 )]
		public new int VisibleWeeks
		{
			get { return this.visibleWeeks; }
			set
			{
				// Rejects 0 and 7, for example. Valid changes rebuild the child elements so the
				// week rows are laid out again.
				if ( value < 1 || value > 6 )
					throw new ArgumentOutOfRangeException( "value" );

				this.visibleWeeks = value;
				this.DirtyControlChildElements( true );
			}
		}

		protected override int GetVisibleWeeks()
		{
			return this.visibleWeeks;
		}

		/// <summary>Whether the headers with the names of the days of the week are shown.</summary>
		[DefaultValue( true )]
		public bool DayOfWeekHeadersVisible
		{
			get { return this.dayOfWeekHeadersVisible; }
			set { this.dayOfWeekHeadersVisible = value; this.DirtyControlChildElements( true ); }
		}

		/// <summary>How the names of the days of the week are shown in their headers.</summary>
		public DayDisplayStyleEnum DayOfWeekHeaderDisplayStyle
		{
			get { return this.dayOfWeekHeaderDisplayStyle; }
			set { this.dayOfWeekHeaderDisplayStyle = value; this.DirtyControlChildElements( true ); }
		}

		/// <summary>What the header left of each week shows.</summary>
		public WeekHeaderDisplayStyle WeekHeaderDisplayStyle
		{
			get { return this.weekHeaderDisplayStyle; }
			set { this.weekHeaderDisplayStyle = value; this.DirtyControlChildElements( true ); }
		}

		internal WeekHeaderDisplayStyle WeekHeaderDisplayStyleResolved
		{
			// Default resolves to WeekNumber. As a result, week headers are hidden only when the
			// style is None.
			get { return this.weekHeaderDisplayStyle == WeekHeaderDisplayStyle.Default ? WeekHeaderDisplayStyle.WeekNumber : this.weekHeaderDisplayStyle; }
		}

		internal bool WeekHeadersVisibleResolved
		{
			get { return this.WeekHeaderDisplayStyleResolved != WeekHeaderDisplayStyle.None; }
		}

		/// <summary>Whether the scroll bar of the weeks is shown.</summary>
		[DefaultValue( true )]
		public bool ScrollbarVisible
		{
			get { return this.scrollbarVisible; }
			set { this.scrollbarVisible = value; this.DirtyControlChildElements( true ); }
		}

		internal int GetScrollbarWidth()
		{
			// Zero when hidden, so the day-of-week header row then spans the full client width.
			return this.scrollbarVisible ? SystemInformation.VerticalScrollBarWidth : 0;
		}

		/// <summary>The width of the week headers left of the weeks: a line of rotated text, or a horizontal two-digit week number.</summary>
		internal int GetPreWeekAreaWidth()
		{
			// A week number needs room for two digits or the font height, whichever is larger,
			// plus 4. With a font height of 13 and "00" measuring 16, the width is 20. Other
			// visible styles get one rotated text line of font height + 4.
			if ( this.WeekHeaderDisplayStyleResolved == WeekHeaderDisplayStyle.WeekNumber )
				return Math.Max( this.Font.Height, TextRenderer.MeasureText( "00", this.Font ).Width ) + 4;

			return this.WeekHeadersVisibleResolved ? this.Font.Height + 4 : 0;
		}

		/// <summary>The rectangle of the day of week header row, at the top of the control.</summary>
		internal Rectangle GetGenericDayOfWeekHeaderRect()
		{
			// Width leaves room for the scroll bar. The row height drops to 0 when the headers are
			// hidden, so the weeks start at the top.
			return new Rectangle( 0, 0, this.ClientSize.Width - this.GetScrollbarWidth(), this.dayOfWeekHeadersVisible ? this.Font.Height + 4 : 0 );
		}

		/// <summary>The height of a day's number row.</summary>
		internal int GetDayHeaderHeight( DateTime date )
		{
			// The same height for every date: the font height plus DayNumberHeightPadding.
			return this.Font.Height + this.DayNumberHeightPadding;
		}

		/// <summary>The text of a week header: the week number, or its date range.</summary>
		internal string GetWeekHeaderText( Week week, Size available )
		{
			// The "M" format is the current culture's month-day pattern. In English this gives
			// text like "March 3 - March 9".
			if ( this.WeekHeaderDisplayStyleResolved == WeekHeaderDisplayStyle.DateRange )
				return week.FirstDate.ToString( "M" ) + " - " + week.LastDate.ToString( "M" );

			return week.WeekNumber.ToString();
		}

		/// <summary>True when the day of the week is shown.</summary>
		internal bool IsDayOfWeekVisible( DayOfWeek dayOfWeek )
		{
			// Returns false for null instead of throwing.
			return dayOfWeek != null && dayOfWeek.Visible;
		}

		internal bool IsDayOfWeekVisible( System.DayOfWeek dayOfWeek )
		{
			// Looks the day up in the calendar's DaysOfWeek by System.DayOfWeek.
			return this.CalendarInfo.DaysOfWeek[dayOfWeek].Visible;
		}

		internal WeekendDisplayStyleEnum InternalGetWeekendDisplayStyle()
		{
			return this.WeekendDisplayStyleResolved;
		}

		internal UIElementBorderStyle BorderStyleWeekNumberResolved
		{
			// Falls back to Solid when the cached style is Default. The BorderStyleCache override
			// always returns a MonthViewSingleBorderStyleCache, so the type test passes here and
			// only the Default check decides.
			get { return this.BorderStyleCache is MonthViewSingleBorderStyleCache && ( (MonthViewSingleBorderStyleCache)this.BorderStyleCache ).borderStyleWeekHeader != UIElementBorderStyle.Default ? ( (MonthViewSingleBorderStyleCache)this.BorderStyleCache ).borderStyleWeekHeader : UIElementBorderStyle.Solid; }
		}

		internal UIElementBorderStyle BorderStyleDayOfWeekHeaderResolved
		{
			// Same resolution as the week header style, but for the day-of-week header row.
			get { return this.BorderStyleCache is MonthViewSingleBorderStyleCache && ( (MonthViewSingleBorderStyleCache)this.BorderStyleCache ).borderStyleDayOfWeekHeader != UIElementBorderStyle.Default ? ( (MonthViewSingleBorderStyleCache)this.BorderStyleCache ).borderStyleDayOfWeekHeader : UIElementBorderStyle.Solid; }
		}

		/// <summary>The colour of today's border.</summary>
		internal Color TodayBorderColor
		{
			// Office2007 uses a fixed colour; every other view style uses the system highlight
			// colour.
			get { return this.ViewStyleResolved == ViewStyle.Office2007 ? Color.FromArgb( 238, 147, 17 ) : SystemColors.Highlight; }
		}

		/// <summary>True when the elements draw with the operating system's themes.</summary>
		internal bool ThemesActive
		{
			get { return Application.RenderWithVisualStyles; }
		}

		/// <summary>The horizontal scroll bar of the owners; it shows only with the drop down and scroll bar navigation.</summary>
		internal void VerifyHorizontalScrollBar()
		{
		}

		#endregion // Layout

		#region Keys and state

		/// <summary>The key action mappings of the month view.</summary>
		[Browsable( false )]
		public MonthViewSingle.KeyActionMappings KeyActionMappings
		{
			// Built on first read and reused after that.
			get
			{
				if ( this.keyActionMappings == null )
					this.keyActionMappings = new MonthViewSingle.KeyActionMappings();

				return this.keyActionMappings;
			}
		}

		/// <summary>The state of the month view that the key action mappings test.</summary>
		[Browsable( false )]
		public UltraMonthViewSingleState CurrentState
		{
			// Rebuilt from scratch on every read: each flag is OR-ed in when its test holds. For
			// example, if the active day is the first visible day and MaxDate is later, the result
			// includes Day, DayFirst, DayFirstInWeek and NextDayIsInMinMaxRange. DayFirst always
			// comes with DayFirstInWeek, because the first visible day is itself a week start.
			get
			{
				UltraMonthViewSingleState state = 0;
				UltraCalendarInfo info = this.CalendarInfo;
				Day active = info.ActiveDay;

				if ( active != null )
				{
					state |= UltraMonthViewSingleState.Day;
					if ( active.Date == this.GetFirstVisibleDayAsDateTime() )
						state |= UltraMonthViewSingleState.DayFirst;
					if ( active.Date == this.GetLastVisibleDayAsDateTime() )
						state |= UltraMonthViewSingleState.DayLast;
					if ( active.Date == this.GetFirstVisibleDateInWeekFromDate( active.Date ) )
						state |= UltraMonthViewSingleState.DayFirstInWeek;
					// Compares against the date part of MaxDate. If the active day equals MaxDate,
					// the next-day flag is left off and the keys that need it are refused.
					if ( active.Date.AddDays( 1 ) <= info.MaxDate.Date )
						state |= UltraMonthViewSingleState.NextDayIsInMinMaxRange;
					if ( active.Date.AddDays( -1 ) >= info.MinDate.Date )
						state |= UltraMonthViewSingleState.PreviousDayIsInMinMaxRange;
				}

				if ( this.editModeActivity != null )
				{
					state |= UltraMonthViewSingleState.ActivityInEditMode;
					// Any activity in edit that is not an Appointment is flagged as a note in
					// edit.
					state |= this.editModeActivity is Appointment ? UltraMonthViewSingleState.AppointmentInEditMode : UltraMonthViewSingleState.NoteInEditMode;
				}

				if ( this.pivotItem is Day )
					state |= UltraMonthViewSingleState.PivotItemIsDay;
				else if ( this.pivotItem is ActivityBase )
					state |= UltraMonthViewSingleState.PivotItemIsActivity;

				if ( info.SelectedAppointments.Count > 0 )
					state |= UltraMonthViewSingleState.SelectedAppointments;
				// Set only when no appointments, holidays or notes are selected at all.
				if ( info.SelectedAppointments.Count == 0 && info.SelectedHolidays.Count == 0 && info.SelectedNotes.Count == 0 )
					state |= UltraMonthViewSingleState.NoSelectedActivities;
				if ( this.AutoAppointmentDialog )
					state |= UltraMonthViewSingleState.AutoAppointmentDialogEnabled;

				Appointment pivotAppointment = this.pivotItem as Appointment;
				// The locked flag looks only at the pivot item, and only when that item is an
				// Appointment.
				if ( pivotAppointment != null && pivotAppointment.LockedResolved )
					state |= UltraMonthViewSingleState.ActivityIsLocked;

				return state;
			}
		}

		internal override KeyActionMappingsBase GetKeyActionMappings()
		{
			return this.KeyActionMappings;
		}

		/// <summary>
		/// Exposes the state as a long, the form the base key handling compares with the mappings.
		/// </summary>
		internal override long GetCurrentState()
		{
			return (long)this.CurrentState;
		}

		/// <summary>Performs the action of a key, when the state allows it.</summary>
		protected internal virtual bool PerformKeyAction( Enum actionCode, bool shiftKeyDown, bool ctlKeyDown )
		{
			// Refuses the action, with nothing changed, when the key table does not allow it in
			// the current state.
			if ( !this.KeyActionMappings.IsActionAllowed( actionCode, (long)this.CurrentState ) )
				return false;

			// The cast needs actionCode to be an UltraMonthViewSingleAction. Any other enum type
			// throws InvalidCastException.
			return this.PerformAction( (UltraMonthViewSingleAction)actionCode, shiftKeyDown, ctlKeyDown );
		}

		/// <summary>
		/// Performs the action: moves the active day (selecting it), enters or leaves edit mode,
		/// scrolls, deletes the selected activities, opens the appointment dialog or adds an appointment.
		/// </summary>
		public virtual bool PerformAction( UltraMonthViewSingleAction action, bool shift, bool control )
		{
			// With no active day, movement starts from today.
			UltraCalendarInfo info = this.CalendarInfo;
			Day active = info.ActiveDay;
			DateTime date = active != null ? active.Date : DateTime.Today;

			switch ( action )
			{
				// Day moves go through MoveActiveDay, so the MinDate/MaxDate check and the
				// selection rules apply to all of them. For example, NextDay from the 31st of
				// January lands on the 1st of February.
				case UltraMonthViewSingleAction.NextDay: return this.MoveActiveDay( date.AddDays( 1 ), shift );
				case UltraMonthViewSingleAction.PreviousDay: return this.MoveActiveDay( date.AddDays( -1 ), shift );
				case UltraMonthViewSingleAction.SameDayOfWeekInNextWeek: return this.MoveActiveDay( date.AddDays( 7 ), shift );
				case UltraMonthViewSingleAction.SameDayOfWeekInPreviousWeek: return this.MoveActiveDay( date.AddDays( -7 ), shift );
				case UltraMonthViewSingleAction.FirstDayInWeek: return this.MoveActiveDay( this.GetFirstVisibleDateInWeekFromDate( date ), shift );
				// The last day is the week start + 6. With Monday as the first day and Wednesday
				// the 10th active, this gives Monday the 8th, then Sunday the 14th.
				case UltraMonthViewSingleAction.LastDayInWeek: return this.MoveActiveDay( this.GetFirstVisibleDateInWeekFromDate( date ).AddDays( 6 ), shift );
				case UltraMonthViewSingleAction.ScrollDownByLargeChange: return this.ScrollControl( this.ScrollChangeLarge, false, ScrollEventType.LargeIncrement, true );
				case UltraMonthViewSingleAction.ScrollUpByLargeChange: return this.ScrollControl( this.ScrollChangeLarge, true, ScrollEventType.LargeDecrement, true );
				case UltraMonthViewSingleAction.ToggleDaySelection:
					// Flips the active date between selected and not selected, without touching
					// other selected dates.
					if ( this.IsDateSelected( date ) )
						info.SelectedDateRanges.Remove( date );
					else
						info.SelectedDateRanges.Add( date, false );
					return true;
				case UltraMonthViewSingleAction.EnterEditMode:
					this.EditActivity( this.pivotItem, true );
					return true;
				case UltraMonthViewSingleAction.ExitEditModeAndSaveChanges:
					// Save and cancel differ only in the second argument to ExitEditMode. The
					// result of that call is returned as the action's result.
					return this.EditorInfoProvider.ExitEditMode( false, true );
				case UltraMonthViewSingleAction.ExitEditModeAndCancelChanges:
					return this.EditorInfoProvider.ExitEditMode( false, false );
				case UltraMonthViewSingleAction.RemoveSelectedActivities:
					this.RemoveSelectedActivities();
					return true;
				case UltraMonthViewSingleAction.DisplayAppointmentDialog:
					this.DisplayAppointmentDialog();
					return true;
				case UltraMonthViewSingleAction.AddNewAppointment:
					this.AddNewAppointmentForSelectedDays();
					return true;
				// Any action not listed here is reported as not performed.
				default:
					return false;
			}
		}

		/// <summary>
		/// Returns false with nothing changed when the target date is outside MinDate–MaxDate.
		/// </summary>
		private bool MoveActiveDay( DateTime date, bool extendSelection )
		{
			UltraCalendarInfo info = this.CalendarInfo;
			if ( date < info.MinDate.Date || date > info.MaxDate.Date )
				return false;

			// With no active day, the previous date defaults to the target, so a Shift move then
			// selects just one day.
			DateTime previous = info.ActiveDay != null ? info.ActiveDay.Date : date;
			info.ActiveDay = info.GetDay( date, true );

			if ( extendSelection )
				info.SelectedDateRanges.Add( previous < date ? previous : date, previous < date ? date : previous, false );
			else
				info.SelectedDateRanges.Add( date, true );

			// The moves in PerformAction change the date by at most a week, so scrolling by one
			// week is enough to bring it back into view. A canceled scroll does not undo the move.
			if ( date < this.GetFirstVisibleDayAsDateTime() )
				this.ScrollControl( 1, true, ScrollEventType.SmallDecrement, true );
			else if ( date > this.GetLastVisibleDayAsDateTime() )
				this.ScrollControl( 1, false, ScrollEventType.SmallIncrement, true );

			this.DirtyControlChildElements( true );
			return true;
		}

		/// <summary>
		/// Whether a key is mapped depends on the current state, so the same key can be taken in
		/// one state and passed on in another.
		/// </summary>
		protected internal override bool IsKeyMapped( Keys keyData )
		{
			return this.KeyActionMappings.IsKeyMapped( keyData, (long)this.CurrentState );
		}

		#endregion // Keys and state

		#region Events

		/// <summary>Raised when a day of week header is clicked.</summary>
		public event DayOfWeekHeaderClickedEventHandler DayOfWeekHeaderClicked
		{
			add { this.Events.AddHandler( EVENT_DAYOFWEEKHEADERCLICKED, value ); }
			remove { this.Events.RemoveHandler( EVENT_DAYOFWEEKHEADERCLICKED, value ); }
		}

		protected internal virtual void OnDayOfWeekHeaderClicked( DayOfWeekHeaderClickedEventArgs e )
		{
			// Returns without calling handlers when the event manager does not allow the event to
			// fire.
			if ( !this.EventManager.CanFireEvent( UltraMonthViewSingleEventIds.DayOfWeekHeaderClicked ) )
				return;

			// Handlers are stored in the Events list under the static key, not in a field.
			DayOfWeekHeaderClickedEventHandler handler = (DayOfWeekHeaderClickedEventHandler)this.Events[EVENT_DAYOFWEEKHEADERCLICKED];
			if ( handler != null )
				handler( this, e );
		}

		#endregion // Events

		#region Visible dates and scrolling

		/// <summary>
		/// The first day of the week that holds the date, by the calendar's first day of the week; with compressed
		/// weekends a week starts after Sunday, as the day of week headers do.
		/// </summary>
		protected internal override DateTime GetFirstVisibleDateInWeekFromDate( DateTime date )
		{
			// With compressed weekends and the first day set to Saturday or Sunday, the week
			// starts at the next visible day after Sunday.
			DayOfWeek firstDay = this.GetFirstVisibleDay();
			if ( this.WeekendDisplayStyleResolved == WeekendDisplayStyleEnum.Compressed && ( firstDay.DayOfTheWeek == DayOfWeekEnum.Saturday || firstDay.DayOfTheWeek == DayOfWeekEnum.Sunday ) )
				firstDay = this.GetNextVisibleDay( DayOfWeekEnum.Sunday );

			int first = (int)firstDay.DayOfTheWeek;
			// The offset treats the two enums' numbers as one scale. If the first day is Monday
			// (1) and the date is a Sunday (0), then (0 - 1 + 7) % 7 = 6, and the result is the
			// Monday six days earlier.
			int offset = ( (int)date.DayOfWeek - first + 7 ) % 7;
			return date.Date.AddDays( -offset );
		}

		internal override DateTime GetFirstVisibleDayAsDateTime()
		{
			return this.GetFirstVisibleDateInWeekFromDate( this.firstVisibleDate );
		}

		internal override DateTime GetLastVisibleDayAsDateTime()
		{
			// Five visible weeks give first + 34 days, the last day of the fifth row.
			return this.GetFirstVisibleDayAsDateTime().AddDays( 7 * this.visibleWeeks - 1 );
		}

		public override Day FirstVisibleDay
		{
			// Passes true to GetDay for the first visible date.
			get { return this.CalendarInfo.GetDay( this.GetFirstVisibleDayAsDateTime(), true ); }
		}

		public override int ScrollChangeLarge
		{
			get { return this.scrollChangeLarge; }
			set
			{
				if ( value < 1 )
					throw new ArgumentOutOfRangeException( "value" );

				this.scrollChangeLarge = value;
			}
		}

		/// <summary>
		/// Going back, a week is accepted while its last day (start + 6) is still on or after
		/// MinDate. Going forward, the week start must be on or before MaxDate. So a week that only
		/// partly overlaps the allowed range can still be shown.
		/// </summary>
		protected override bool IsScrollDateWithinRange( DateTime date, bool backward )
		{
			UltraCalendarInfo info = this.CalendarInfo;
			return backward
				? date.AddDays( 6 ) >= info.MinDate.Date
				: date <= info.MaxDate.Date;
		}

		/// <summary>Scrolls the weeks shown, raising the cancelable BeforeScroll and AfterScroll when <paramref name="fireEvents"/>.</summary>
		protected internal override bool ScrollControl( int numberOfWeeks, bool backward, ScrollEventType scrollEventType, bool fireEvents )
		{
			// New week start = current start ± 7 days per week. Scrolling 2 weeks forward from
			// Monday the 1st asks for Monday the 15th.
			DateTime requested = this.GetFirstVisibleDayAsDateTime().AddDays( ( backward ? -7 : 7 ) * numberOfWeeks );
			if ( !this.IsScrollDateWithinRange( requested, backward ) )
			{
				// A range failure sets scrollActionCanceled and returns before any event is
				// raised.
				this.scrollActionCanceled = true;
				return false;
			}

			if ( fireEvents )
			{
				BeforeScrollEventArgs e = new BeforeScrollEventArgs( this, scrollEventType );
				this.OnBeforeScroll( e );
				// A canceled BeforeScroll leaves the view unchanged.
				if ( e.Cancel )
					return false;
			}

			// firstVisibleDate and FirstScrollDate are both moved to the new start, so they stay
			// in step.
			this.firstVisibleDate = requested;
			this.FirstScrollDate = requested;
			this.DirtyControlChildElements( true );

			if ( fireEvents )
				this.OnAfterScroll( new AfterScrollEventArgs( this, scrollEventType ) );

			// Set only after a successful scroll.
			this.sendAccessibilityReorderEventOnPaint = true;
			return true;
		}

		/// <summary>Opens on the weeks of the calendar's active day.</summary>
		protected override void OnCalendarInfoAttach( UltraCalendarInfo newInfo, UltraCalendarInfo oldInfo )
		{
			// Jumps to the active day's week before the base handling of the attach runs.
			if ( newInfo != null && newInfo.ActiveDay != null )
				this.ShowWeeksFrom( newInfo.ActiveDay.Date );

			base.OnCalendarInfoAttach( newInfo, oldInfo );
		}

		/// <summary>Scrolls to a new active day that is not shown.</summary>
		protected override void OnCalendarInfoChanged( CalendarInfoChangedEventArgs args )
		{
			Day active = this.CalendarInfo.ActiveDay;
			// Reacts only to ActiveDay changes, and scrolls only when the new day falls outside
			// the visible range.
			if ( (PropertyIds)args.PropChangeInfo.PropId == PropertyIds.ActiveDay && active != null
				&& ( active.Date < this.GetFirstVisibleDayAsDateTime() || active.Date > this.GetLastVisibleDayAsDateTime() ) )
				this.ShowWeeksFrom( active.Date );

			base.OnCalendarInfoChanged( args );
		}

		/// <summary>Shows the weeks from the date's week on; the date is kept, so its week follows a change of the week's first day.</summary>
		private void ShowWeeksFrom( DateTime date )
		{
			// The raw date is stored instead of its week start. If the first day of the week
			// changes later, the date's own week is still the one shown.
			this.firstVisibleDate = date.Date;
			this.FirstScrollDate = this.GetFirstVisibleDayAsDateTime();
		}

		protected override void InitializeScrollbar()
		{
		}

		protected override void OnScrollValueChanged()
		{
		}

		protected override void OnInternalScroll( ScrollEventArgs args )
		{
			// Turns the scroll bar change into weeks. Going from 10 to 8 scrolls back 2 weeks and
			// passes the scroll bar's event type on.
			int delta = args.NewValue - args.OldValue;
			if ( delta != 0 )
				this.ScrollControl( Math.Abs( delta ), delta < 0, args.Type, true );
		}

		#endregion // Visible dates and scrolling

		#region Hit tests

		/// <summary>
		/// Starts at the deepest element under the point and climbs through the parents to the
		/// first one of type T. Returns null if there is none.
		/// </summary>
		private T ElementFromPoint<T>( int x, int y ) where T : UIElement
		{
			UIElement element = this.ControlUIElement.ElementFromPoint( new Point( x, y ) );
			while ( element != null && !( element is T ) )
				element = element.Parent;

			return element as T;
		}

		public override Day GetDayFromPoint( int x, int y )
		{
			MonthViewSingle.DayUIElement element = this.ElementFromPoint<MonthViewSingle.DayUIElement>( x, y );
			// A point outside any day element returns null. Otherwise the day comes from GetDay
			// with true, as FirstVisibleDay does.
			return element != null ? this.CalendarInfo.GetDay( element.Date, true ) : null;
		}

		internal override UIElement DateElementFromPoint( Point point )
		{
			return this.ElementFromPoint<MonthViewSingle.DayUIElement>( point.X, point.Y );
		}

		public override Appointment GetAppointmentFromPoint( int x, int y )
		{
			MonthViewSingle.AppointmentUIElement element = this.ElementFromPoint<MonthViewSingle.AppointmentUIElement>( x, y );
			return element != null ? element.Appointment : null;
		}

		public override Holiday GetHolidayFromPoint( int x, int y )
		{
			MonthViewSingle.HolidayUIElement element = this.ElementFromPoint<MonthViewSingle.HolidayUIElement>( x, y );
			return element != null ? element.Holiday : null;
		}

		public override Note GetNoteFromPoint( int x, int y )
		{
			MonthViewSingle.NoteUIElement element = this.ElementFromPoint<MonthViewSingle.NoteUIElement>( x, y );
			return element != null ? element.Note : null;
		}

		public override DayOfWeek GetDayOfWeekFromPoint( int x, int y )
		{
			MonthViewSingle.DayOfWeekHeaderUIElement element = this.ElementFromPoint<MonthViewSingle.DayOfWeekHeaderUIElement>( x, y );
			return element != null ? element.DayOfWeek : null;
		}

		public override Week GetWeekFromPoint( int x, int y )
		{
			MonthViewSingle.WeekUIElement element = this.ElementFromPoint<MonthViewSingle.WeekUIElement>( x, y );
			return element != null ? element.Week : null;
		}

		protected override UIElement GetAppointmentTimeFromPoint( int x, int y )
		{
			return this.ElementFromPoint<MultiDayAppointmentTimeUIElement>( x, y );
		}

		protected override UIElement GetUIElementFromAppointment( Appointment appointment )
		{
			// Searches the element tree for an appointment element tied to this appointment. The
			// holiday and note versions below work the same way.
			return this.ControlUIElement.GetDescendant( typeof( MonthViewSingle.AppointmentUIElement ), appointment );
		}

		protected override UIElement GetUIElementFromHoliday( Holiday holiday )
		{
			return this.ControlUIElement.GetDescendant( typeof( MonthViewSingle.HolidayUIElement ), holiday );
		}

		protected override UIElement GetUIElementFromNote( Note note )
		{
			return this.ControlUIElement.GetDescendant( typeof( MonthViewSingle.NoteUIElement ), note );
		}

		#endregion // Hit tests

		#region Appearances

		protected internal override void ResolveDayAppearance( DateTime date, ref AppearanceData appData, ref AppearancePropFlags requestedProps, Owner owner )
		{
			Day active = this.CalendarInfo.ActiveDay;
			// A day is trailing when its month differs from the month of the middle week's start,
			// found with integer division. With 5 weeks that start is 14 days past the first
			// visible day; with 6 weeks it is 21 days past.
			bool trailing = date.Month != this.GetFirstVisibleDayAsDateTime().AddDays( 7 * ( this.visibleWeeks / 2 ) ).Month;
			this.CalendarLook.ResolveDayAppearance( this.ScheduleControlRole, date, ref appData, ref requestedProps, this.IsDateSelected( date ), active != null && active.Date == date.Date, trailing, false, this.CalendarInfo, false, owner );
		}

		protected internal override void ResolveDayHeaderAppearance( DateTime date, ref AppearanceData appData, ref AppearancePropFlags requestedProps, Owner owner, bool isHotTracking )
		{
			// Uses only the weekday; the owner and hot-tracking arguments are not passed on.
			this.CalendarLook.ResolveDayOfWeekHeaderAppearance( this.ScheduleControlRole, (DayOfWeekEnum)date.DayOfWeek, ref appData, ref requestedProps, false );
		}

		protected internal override void ResolveSelectedDayHeaderAppearance( DateTime date, ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			this.ResolveSelectedDayAppearance( date, ref appData, ref requestedProps );
		}

		/// <summary>Resolves the appearance of a selected day: the selection colours, then the day's own.</summary>
		internal void ResolveSelectedDayAppearance( DateTime date, ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			// The selection back colour is set first, and BackColor is cleared from the requested
			// flags, before the day's own appearance is resolved.
			if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 )
			{
				appData.BackColor = this.DefaultSelectedDateBackColor;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}

			this.ResolveDayAppearance( date, ref appData, ref requestedProps, null );
		}

		#endregion // Appearances

		#region Base class overrides

		protected override ControlUIElementBase ControlUIElement
		{
			get { return this.mainElement; }
		}

		internal protected override UIRole ControlAreaRole
		{
			get
			{
				// Returns null when the component role is not an UltraMonthViewSingleRole.
				UltraMonthViewSingleRole role = this.ComponentRole as UltraMonthViewSingleRole;
				return role != null ? role.GetRole( MonthViewSingleApplicationStylingRole.MonthViewSingleControlArea ) : null;
			}
		}

		protected override ComponentRole CreateComponentRole()
		{
			return new UltraMonthViewSingleRole( this );
		}

		internal override MonthViewSingleBaseBorderStyleCache BorderStyleCache
		{
			get
			{
				// Created on first read; the week header and day-of-week header border styles read
				// from it.
				if ( this.borderStyleCache == null )
					this.borderStyleCache = new MonthViewSingleBorderStyleCache();

				return this.borderStyleCache;
			}
		}

		/// <summary>
		/// Tells the base class which element types stand for a day and for a group of days.
		/// </summary>
		protected internal override Type DayUIElementType
		{
			get { return typeof( MonthViewSingle.DayUIElement ); }
		}

		internal override Type DayGroupingUIElementType
		{
			get { return typeof( MonthViewSingle.WeekUIElement ); }
		}

		#endregion // Base class overrides
	}
}
