using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// What the week view (UltraWeekView) and the month view (UltraMonthViewSingle) share that their day, week and
	/// activity elements ask of them: which activities and how much of a date the days show, the heights of the
	/// activity rows, the click-to-add indicator, the visible date range, the week and day of week header
	/// appearances, the state of dragging and in-place editing, and accessibility between days and owners.
	/// </summary>
	public abstract partial class UltraMonthViewSingleBase
	{
		#region Constants

		/// <summary>Pixels above and below an activity's text in its row.</summary>
		internal const int ActivityTextPadding = 2;

		/// <summary>Pixels between the day number and the day's border.</summary>
		internal const int DayNumberBorderPadding = 1;

		#endregion Constants

		#region Member variables

		private ActivityDisplayStyleEnum activityDisplayStyle = ActivityDisplayStyleEnum.All;
		private DayDisplayStyleEnum dayDisplayStyle = DayDisplayStyleEnum.Auto;
		private YearDisplayStyleEnum yearDisplayStyle = YearDisplayStyleEnum.FirstDayOfYear;
		private UIElementBorderStyle borderStyle = UIElementBorderStyle.Default;
		private UIElementBorderStyle borderStyleDay = UIElementBorderStyle.Default;
		private int verticalActivityPadding = 1;
		private WeekDisplayMode weekDisplayMode = WeekDisplayMode.AllVisibleDays;

		/// <summary>True while an activity is dragged with the mouse; the elements hide their tool tips.</summary>
		internal bool isDraggingActivity = false;

		/// <summary>The activity that is about to enter edit mode; it is drawn as in edit mode already.</summary>
		internal ActivityBase activityEnteringEditMode = null;

		/// <summary>
		/// Per day (at midnight), an availability image the host draws under the day's number; a day shows it
		/// scaled into its area and, under the mouse, tells the color code picked from it.
		/// </summary>
		internal Dictionary<DateTime, Bitmap> mCacheOfAvailableImageByDay = new Dictionary<DateTime, Bitmap>( );

		/// <summary>The color in the availability images that stands for available time.</summary>
		internal Color mAvailColor = Color.FromArgb( 0, 176, 80 );

		/// <summary>The text a day's tool tip shows over available time in its availability image.</summary>
		internal string mColourSelectionText = string.Empty;

		#endregion Member variables

		#region Display properties

		/// <summary>
		/// Which kinds of activities the days show.
		/// </summary>
		public ActivityDisplayStyleEnum ActivityDisplayStyle
		{
			get { return this.activityDisplayStyle; }
			set
			{
				if ( value == this.activityDisplayStyle )
					return;

				this.activityDisplayStyle = value;
				this.DirtyControlChildElements( true );
			}
		}

		/// <summary>
		/// How much of its date a day's header shows (Auto picks by the room there is).
		/// </summary>
		public DayDisplayStyleEnum DayDisplayStyle
		{
			get { return this.dayDisplayStyle; }
			set
			{
				if ( !Enum.IsDefined( typeof( DayDisplayStyleEnum ), value ) )
					throw new InvalidEnumArgumentException( "value", (int)value, typeof( DayDisplayStyleEnum ) );

				if ( value == this.dayDisplayStyle )
					return;

				this.dayDisplayStyle = value;
				this.DirtyControlChildElements( true );
			}
		}

		/// <summary>
		/// Which days show the year in their header: the first day of the year, the first day of each month, or none.
		/// </summary>
		public YearDisplayStyleEnum YearDisplayStyle
		{
			get { return this.yearDisplayStyle; }
			set
			{
				if ( !Enum.IsDefined( typeof( YearDisplayStyleEnum ), value ) )
					throw new InvalidEnumArgumentException( "value", (int)value, typeof( YearDisplayStyleEnum ) );

				if ( value == this.yearDisplayStyle )
					return;

				this.yearDisplayStyle = value;
				this.DirtyControlChildElements( true );
			}
		}

		/// <summary>The border style of the control.</summary>
		public UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set
			{
				if ( value == this.borderStyle )
					return;

				this.borderStyle = value;
				this.DirtyControlChildElements( true );
			}
		}

		internal UIElementBorderStyle BorderStyleResolved
		{
			get { return this.borderStyle == UIElementBorderStyle.Default ? UIElementBorderStyle.Solid : this.borderStyle; }
		}

		/// <summary>The border style of the days.</summary>
		public UIElementBorderStyle BorderStyleDay
		{
			get { return this.borderStyleDay; }
			set
			{
				if ( value == this.borderStyleDay )
					return;

				this.borderStyleDay = value;
				this.DirtyControlChildElements( true );
			}
		}

		/// <summary>The border style of the days, Solid when none is set.</summary>
		internal UIElementBorderStyle BorderStyleDayResolved
		{
			get { return this.borderStyleDay == UIElementBorderStyle.Default ? UIElementBorderStyle.Solid : this.borderStyleDay; }
		}

		/// <summary>
		/// The pixels between two activities of a day.
		/// </summary>
		public int VerticalActivityPadding
		{
			get { return this.verticalActivityPadding; }
			set
			{
				if ( value < 0 )
					throw new ArgumentOutOfRangeException( "value" );

				if ( value == this.verticalActivityPadding )
					return;

				this.verticalActivityPadding = value;
				this.DirtyControlChildElements( true );
			}
		}

		/// <summary>
		/// Which days of the week the week area lays out: all visible days, or (when printing a week in two halves)
		/// the first or second column of days.
		/// </summary>
		internal WeekDisplayMode WeekDisplayMode
		{
			get { return this.weekDisplayMode; }
			set { this.weekDisplayMode = value; }
		}

		/// <summary>The control's tool tip.</summary>
		internal ToolTip toolTip
		{
			get { return this.ToolTipComponent; }
		}

		#endregion Display properties

		#region Visible days

		/// <summary>The first date the view shows.</summary>
		internal DateTime FirstVisibleDate
		{
			get { return this.GetFirstVisibleDayAsDateTime( ).Date; }
		}

		/// <summary>The end of the last date the view shows.</summary>
		internal DateTime LastVisibleDate
		{
			get { return this.GetLastVisibleDayAsDateTime( ).Date.AddDays( 1 ).AddTicks( -1 ); }
		}

		/// <summary>The number of days of the week the view shows.</summary>
		internal int GetNumberOfVisibleDays( )
		{
			int count = 0;

			foreach ( System.DayOfWeek day in Enum.GetValues( typeof( System.DayOfWeek ) ) )
			{
				if ( this.CalendarInfo.DaysOfWeek[day].Visible )
					count++;
			}

			return count;
		}

		/// <summary>The number of day elements in a week: the visible days of the week.</summary>
		internal int GetVisibleDayOfWeekCount( )
		{
			return this.GetNumberOfVisibleDays( );
		}

		/// <summary>True for Saturday and Sunday.</summary>
		internal bool IsWeekendDay( DateTime date )
		{
			return date.DayOfWeek == System.DayOfWeek.Saturday || date.DayOfWeek == System.DayOfWeek.Sunday;
		}

		/// <summary>
		/// Whether a day shows its activities: days of the visible range do; when printing, the days of the
		/// printed range do.
		/// </summary>
		internal bool DisplayActivityInDay( DateTime date )
		{
			date = date.Date;
			return date >= this.FirstVisibleDate && date <= this.LastVisibleDate;
		}

		/// <summary>Whether a day shows its number: every day does.</summary>
		internal bool DisplayDayNumber( DateTime date )
		{
			return true;
		}

		/// <summary>
		/// When printing, narrows an activity's dates to the printed range so its element starts and ends inside.
		/// </summary>
		internal void AdjustActivityDateRange( ref DateTime startDate, ref DateTime endDate )
		{
			DateTime first = this.FirstVisibleDate;
			DateTime last = this.LastVisibleDate;

			if ( startDate < first )
				startDate = first;

			if ( endDate > last )
				endDate = last;

			if ( endDate < startDate )
				endDate = startDate;
		}

		/// <summary>
		/// The day number part of a day's header text.
		/// </summary>
		internal string GetDayPortionOfDisplayString( int day )
		{
			return day.ToString( System.Globalization.CultureInfo.CurrentCulture );
		}

		#endregion Visible days

		#region Activity rows

		/// <summary>The pixels between the day number and the day's border.</summary>
		internal int GetDayNumberBorderPaddingConst( )
		{
			return DayNumberBorderPadding;
		}

		/// <summary>
		/// The height of an activity's row: a line of the control's font with padding above and below.
		/// </summary>
		private int GetActivityRowHeight( )
		{
			Font font = this.Font;
			int fontHeight = font != null ? font.Height : SystemFonts.DefaultFont.Height;

			return fontHeight + 2 * ActivityTextPadding;
		}

		/// <summary>The height of an appointment's row (any appointment, when null).</summary>
		internal int GetAppointmentRectHeight( Appointment appointment )
		{
			return this.GetActivityRowHeight( );
		}

		/// <summary>The height of a holiday's row.</summary>
		internal int GetHolidayRectHeight( Holiday holiday )
		{
			return this.GetActivityRowHeight( );
		}

		/// <summary>The height of a note's row.</summary>
		internal int GetNoteRectHeight( Note note )
		{
			return this.GetActivityRowHeight( );
		}

		/// <summary>
		/// Where the click-to-add indicator sits in a day: one appointment row at the top of the day's area.
		/// </summary>
		internal Rectangle GetClickToAddIndicatorRect( Rectangle dayArea )
		{
			int height = Math.Min( this.GetAppointmentRectHeight( null ), dayArea.Height );
			return new Rectangle( dayArea.Left + 1, dayArea.Top, Math.Max( 0, dayArea.Width - 2 ), height );
		}

		#endregion Activity rows

		#region Selection and scrolling

		/// <summary>
		/// Selects an item the way a click with the keys held does: extending the selection from the pivot item
		/// (Shift) or adding to it (Ctrl); with neither the item alone is selected. The item becomes the pivot
		/// unless the selection was extended.
		/// </summary>
		internal void SelectItem( ISelectableItem item, bool extendSelection, bool addSelection )
		{
			if ( item == null )
				return;

			ISelectionManager manager = this;

			if ( extendSelection && this.pivotItem != null )
				manager.SelectRange( item, !addSelection );
			else
			{
				manager.SelectItem( item, !addSelection );
				this.pivotItem = item;
			}
		}

		private ScrollBarInfo horizontalScrollbar = null;

		/// <summary>
		/// The scroll bar of the owners when they do not all fit side by side; the derived view creates it when it
		/// lays out its owners.
		/// </summary>
		internal ScrollBarInfo HorizontalScrollbar
		{
			get { return this.horizontalScrollbar; }
			set { this.horizontalScrollbar = value; }
		}

		#endregion Selection and scrolling

		#region Appearances

		/// <summary>
		/// Resolves the appearance of a day of week header from the look.
		/// </summary>
		internal void ResolveDayOfWeekHeaderAppearance( ref DayOfWeek dayOfWeek, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, Owner owner )
		{
			DayOfWeekEnum day = dayOfWeek != null ? dayOfWeek.DayOfTheWeek : DayOfWeekEnum.Sunday;
			this.CalendarLook.ResolveDayOfWeekHeaderAppearance( this.ScheduleControlRole, day, ref appearance, ref requestedProps, true );
		}

		/// <summary>
		/// Resolves the appearance of a week header from the week of the date: the look's week header appearance.
		/// </summary>
		internal void ResolveWeekHeaderAppearance( object date, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, Owner owner, bool hotTracking )
		{
			DateTime when = date is DateTime ? (DateTime)date : date is Day ? ( (Day)date ).Date : this.FirstVisibleDate;
			int year;
			int week = this.CalendarInfo.GetWeekNumberForDate( when, out year );

			this.CalendarLook.ResolveWeekHeaderAppearance( this.ScheduleControlRole, week, year, ref appearance, ref requestedProps, true );
		}

		#endregion Appearances

		#region Accessibility

		/// <summary>
		/// The accessible object of the day <paramref name="offset"/> days from <paramref name="date"/> in the area,
		/// or null when that day is not shown.
		/// </summary>
		internal AccessibleObject GetRelativeDayAccessibleObject( UIElement area, DateTime date, int offset )
		{
			if ( area == null )
				return null;

			DateTime target = date.Date.AddDays( offset );
			UIElement element = FindDayElement( area, target );

			return element != null ? element.AccessibilityInstance : null;
		}

		private static UIElement FindDayElement( UIElement parent, DateTime date )
		{
			foreach ( UIElement child in parent.ChildElements )
			{
				IAccessibleDayUIElement day = child as IAccessibleDayUIElement;

				if ( day != null && day.Date.Date == date )
					return child;

				UIElement found = FindDayElement( child, date );

				if ( found != null )
					return found;
			}

			return null;
		}

		#endregion Accessibility
	}

	/// <summary>
	/// The month view's accessibility between its owners.
	/// </summary>
	public partial class UltraMonthViewSingle
	{
		/// <summary>The accessible object of the owner header scroll button before (previous) or after the owners.</summary>
		internal AccessibleObject GetOwnerHeaderScrollButtonAccessibleObject( bool previous )
		{
			UIElement button = FindElement( this.UIElement, typeof( MonthViewSingle.OwnerHeaderScrollButtonUIElement ), previous ? 0 : 1 );
			return button != null ? button.AccessibilityInstance : null;
		}

		/// <summary>The accessible object of the first visible owner's area.</summary>
		internal AccessibleObject GetFirstVisibleOwnerAccessibleObject( )
		{
			UIElement owner = FindElement( this.UIElement, typeof( MonthViewSingle.OwnerUIElement ), 0 );
			return owner != null ? owner.AccessibilityInstance : null;
		}

		/// <summary>The accessible object of the last visible owner's area.</summary>
		internal AccessibleObject GetLastVisibleOwnerAccessibleObject( )
		{
			UIElement owner = FindElement( this.UIElement, typeof( MonthViewSingle.OwnerUIElement ), -1 );
			return owner != null ? owner.AccessibilityInstance : null;
		}

		/// <summary>
		/// The index-th element of the type under the parent in drawing order (-1 for the last), or null.
		/// </summary>
		private static UIElement FindElement( UIElement parent, Type type, int index )
		{
			List<UIElement> found = new List<UIElement>( );
			Collect( parent, type, found );

			if ( found.Count == 0 )
				return null;

			if ( index < 0 )
				return found[found.Count - 1];

			return index < found.Count ? found[index] : null;
		}

		private static void Collect( UIElement parent, Type type, List<UIElement> found )
		{
			if ( parent == null )
				return;

			foreach ( UIElement child in parent.ChildElements )
			{
				if ( type.IsInstanceOfType( child ) )
					found.Add( child );
				else
					Collect( child, type, found );
			}
		}
	}
}
