/*
 * Lays out one visible week row of a month. It walks the week's dates, matches them to the
 * control's visible days of week, and for each slot creates or reuses either a day element (when
 * the date's month is accepted) or a placeholder (when placeholders are shown). Children are
 * placed side by side, one day width apart, inside this element's borders. The element also maps
 * itself to a single selectable day and paints no background of its own. It depends on ancestor
 * week and visible-month elements.
 */
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
	/// <summary>
	/// UIElement for the day area within a month.
	/// </summary>
	public class DayAreaUIElement : UIElement
	{
		#region Static Vars

		/// <summary>
		/// Ticks of the midnight that starts the last day DateTime can represent. The layout loop
		/// stops once a date reaches it, because AddDays past DateTime.MaxValue throws.
		/// </summary>
		private static readonly long TicksMaxValue;

		#endregion Static Vars

		#region Private Vars

		/// <summary>
		/// 0-based index of the visible week (i.e. the first visible week in the month is 0)
		/// </summary>
		private int	visibleWeekNumber = 0;
		private UltraMonthViewMultiBase monthViewMulti = null;

		#endregion Private Vars

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="visibleWeekNumber"></param>
		public DayAreaUIElement( UIElement parent, int visibleWeekNumber ) : base( parent )
		{
			this.visibleWeekNumber = visibleWeekNumber;
			// The cast requires a control derived from UltraMonthViewMultiBase; any other control
			// makes the constructor throw InvalidCastException.
			this.monthViewMulti = (UltraMonthViewMultiBase)this.ControlElement.UltraControl;
		}

		#endregion Constructor

		#region Reset

		/// <summary>
		/// Resets the element to a fresh state.
		/// </summary>
		/// <param name="visibleWeekNumber"></param>
		internal void Reset( int visibleWeekNumber )
		{
			this.visibleWeekNumber = visibleWeekNumber;
		}

		#endregion Reset

		#region VisibleMonth

		/// <summary>
		/// Returns the parent visible month element.
		/// </summary>
		private VisibleMonth VisibleMonth
		{
			get
			{
				return this.GetContext( typeof( VisibleMonth ), true ) as VisibleMonth;
			}
		}

		#endregion VisibleMonth

		#region Week

		/// <summary>
		/// Returns the corresponding week.
		/// </summary>
		private Week Week
		{
			get
			{
				return ((WeekUIElement)this.GetAncestor( typeof( WeekUIElement ) )).Week;
			}
		}

		#endregion Week

		#region PositionChildElements

		/// <summary>
		/// Invoked whenever the element recalculates its ChildElements collection.
		/// </summary>
		protected override void PositionChildElements()
		{	
			// Old children are set aside and the collection dropped, so each slot can pull a
			// matching element back out with ExtractExistingElement and Reset it instead of
			// allocating a new one.
			UIElementsCollection oldChildElements = this.ChildElements;

			this.childElementsCollection = null;

			VisibleMonth visibleMonth = this.VisibleMonth;

			// A week index outside the month's Weeks array leaves the element with no children.
			if ( this.visibleWeekNumber > visibleMonth.Weeks.GetUpperBound( 0 ) ||
				this.visibleWeekNumber < visibleMonth.Weeks.GetLowerBound( 0 ) )
				return;

			UltraMonthViewMultiBase monthViewMulti = (UltraMonthViewMultiBase)this.ControlElement.UltraControl;
			UltraCalendarInfo calendarInfo = monthViewMulti.CalendarInfo;
			
			Rectangle rtDay = this.RectInsideBorders;
			Week week = this.Week;
			DateTime date = week.FirstDate;

			Size daySize = monthViewMulti.MonthSizeInfo.DaySize;
			
			// By default only the visible month's days are accepted. In the first week with
			// leading days, monthNumber becomes the month of the week's first date, so the earlier
			// month is accepted too. In other weeks with trailing days, month2Number becomes the
			// following month, wrapping 12 to 1, so a December grid also accepts January dates.
			// Only month numbers are compared, not years.
			int monthNumber = visibleMonth.Month.MonthNumber;
			int month1Number = monthNumber;
			int month2Number = monthNumber;
			if ( this.visibleWeekNumber == 0 && visibleMonth.ShowsLeadingDays )
			{
				monthNumber = date.Month;
			}
			else if ( visibleMonth.ShowsTrailingDays )
			{
				month2Number++;
				if ( month2Number > 12 )
					month2Number = 1;
			}

			DayOfWeek firstDayOfWeek = monthViewMulti.GetFirstVisibleDay();
			DayOfWeek nextDayOfWeek = firstDayOfWeek;


			if ( firstDayOfWeek == null )
				return;

			int index = 0;

			do
			{
				// Skips hidden days of week. The date advances until it lands on the next visible
				// day, so a hidden Saturday is passed over without using a slot.
				for ( ; (DayOfWeekEnum)date.DayOfWeek != nextDayOfWeek.DayOfTheWeek; date = date.AddDays( 1 ) )
				{
					if ( date.Ticks >= TicksMaxValue )
						return;
				}

				if ( date.Month == monthNumber || date.Month == month1Number || date.Month == month2Number )
				{
					DayUIElement day = (DayUIElement)UIElement.ExtractExistingElement( oldChildElements, typeof( DayUIElement ), true );

					if ( day == null )
						day = new DayUIElement( this, date, this.visibleWeekNumber );
					else
						day.Reset( date, this.visibleWeekNumber );

					// Day 1 in the first week gets a special rectangle when no placeholders or
					// leading days fill the cells before it, it is not in the first visible
					// column, and borders are partial. Its element starts one pixel to the left
					// and is one pixel wider than a normal cell.
					if ( this.visibleWeekNumber == 0 && date.Day == 1 &&
						!monthViewMulti.PlaceHoldersVisible && !visibleMonth.ShowsLeadingDays 
						&& date.DayOfWeek != monthViewMulti.MonthSizeInfo.FirstVisibleDayOfWeek && monthViewMulti.MonthSizeInfo.IsPartialDayBorder )
						day.Rect = new Rectangle( rtDay.Location.X - 1, rtDay.Location.Y, daySize.Width + 1, rtDay.Height );
					else
					    day.Rect = new Rectangle( rtDay.Location.X, rtDay.Location.Y, daySize.Width, rtDay.Height );

					this.ChildElements.Add( day );
				}
				else
				{
					// Dates outside the accepted months get a placeholder only when placeholders
					// are visible. Otherwise the slot stays empty, but index and rtDay still
					// advance so later days keep their columns.
					if ( monthViewMulti.PlaceHoldersVisible )
					{
						DayPlaceHolderUIElement placeHolder = (DayPlaceHolderUIElement)UIElement.ExtractExistingElement( oldChildElements, typeof( DayPlaceHolderUIElement ), true );

						if ( placeHolder == null )
							placeHolder = new DayPlaceHolderUIElement( this, index, this.visibleWeekNumber );
						else
							placeHolder.Reset( index, this.visibleWeekNumber );

						placeHolder.Rect = new Rectangle( rtDay.Location.X, rtDay.Location.Y, daySize.Width, rtDay.Height );

						this.ChildElements.Add( placeHolder );
					}
				}

				// index is the slot number from 0 and becomes a placeholder's position, which
				// decides its left border.
				index++;
				rtDay.X += daySize.Width;

				if ( date.Ticks >= TicksMaxValue )
					return;

				date = date.AddDays(1);

				// The loop ends after one full cycle of visible days or once the date passes the
				// week's last date. With five visible days, at most five slots are laid out.
				nextDayOfWeek = monthViewMulti.GetNextVisibleDay( nextDayOfWeek.DayOfTheWeek );

				if ( nextDayOfWeek == firstDayOfWeek )
					return;

			} while ( date <= week.LastDate );
		}

		#endregion PositionChildElements

		#region SelectableItem

		/// <summary>
		/// Returns the ISelectableItem object which this element represents.
		/// </summary>
		public override Infragistics.Shared.ISelectableItem SelectableItem
		{
			get
			{
				Day day = null;
				
				VisibleMonth visibleMonth = this.VisibleMonth;

				// The first week maps to its earliest shown day: the week's first date when
				// leading days are shown, else the 1st of the month. Any other week maps to the
				// week's last date when trailing days are shown, else the month's last day.
				if ( this.visibleWeekNumber == 0 ) 
				{
					if ( visibleMonth.ShowsLeadingDays )
						day = monthViewMulti.CalendarInfo.GetDay( this.Week.FirstDate, true );
					else
					{
						DateTime firstDateOfMonth = new DateTime( visibleMonth.Month.Year.YearNumber, visibleMonth.Month.MonthNumber, 1 );
						day = monthViewMulti.CalendarInfo.GetDay( firstDateOfMonth, true );
					}
				} 
				else 
				{
					if ( visibleMonth.ShowsTrailingDays )
						day = monthViewMulti.CalendarInfo.GetDay( this.Week.LastDate, true );
					else
					{
						DateTime lastDateOfMonth = new DateTime( visibleMonth.Month.Year.YearNumber, visibleMonth.Month.MonthNumber, visibleMonth.Month.DaysInMonth );
						day = monthViewMulti.CalendarInfo.GetDay( lastDateOfMonth, true );
					}
				}


				UltraScheduleControlBase controlBase = this.Control as UltraScheduleControlBase;

				// With alternate selected date ranges enabled, the day's alternate selectable item
				// stands in for the day.
				if ( controlBase != null && controlBase.UseAlternateSelectedDateRanges )
					return day.AlternateSelectableItem;

				return day;
			}
		}

		#endregion SelectableItem

		#region DrawBackColor

		/// <summary>
		/// Draws the BackColor.
		/// </summary>
		/// <param name="drawParams"></param>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
		}

		#endregion DrawBackColor

		#region Static Constructor

		static DayAreaUIElement()
		{
			DateTime maxValueDate = DateTime.MaxValue;
			// Dropping the time of day makes the limit the start of the last day, so AddDays(1) is
			// never called from that day.
			maxValueDate = maxValueDate.Date;
			TicksMaxValue = maxValueDate.Ticks;
		}

		#endregion Static Constructor
	}
}
