/*
 * Lays out one header per visible day of week. It starts at the control's first visible day and
 * follows GetNextVisibleDay until it wraps back, reusing earlier header elements where it can.
 * Headers sit side by side one day width apart, shifted right past the week number column when the
 * metrics reserve one. The area paints no background of its own.
 */
using System;
using System.Drawing;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
	/// <summary>
	/// UIElement for the area containing the day of week headers.
	/// </summary>
	public class DayOfWeekHeaderAreaUIElement : UIElement
	{
		#region Private Members

		private UltraMonthViewMultiBase monthViewMulti = null;

		#endregion //Private Members

		#region Constructor

		public DayOfWeekHeaderAreaUIElement( UIElement parent ) : base( parent )
		{
			this.monthViewMulti = (UltraMonthViewMultiBase)this.ControlElement.UltraControl;
		}

		#endregion //Constructor

		#region PositionChildElements

		protected override void PositionChildElements( )
		{	
			UIElementsCollection oldChildElements = this.ChildElements;

			this.childElementsCollection = null;

			DaysOfWeekCollection daysOfWeek = monthViewMulti.CalendarInfo.DaysOfWeek;
			DayOfWeek firstDayOfWeek = monthViewMulti.GetFirstVisibleDay();
			DayOfWeek dayOfWeek = firstDayOfWeek;

			// With no visible day the area keeps no children.
			if ( firstDayOfWeek == null )
				return;

			UltraMonthViewMultiBase.MetricInfo monthMetrics = monthViewMulti.MonthSizeInfo;

			Size daySize = monthMetrics.DaySize;

			Rectangle rtBounds = this.RectInsideBorders;
			Rectangle rt2 = rtBounds;

			// Headers take the area's full inner height rather than the day cell height.
			daySize.Height = rt2.Height;

			bool weekNumbersVisible = monthMetrics.ShowWeekNumberArea && monthViewMulti.WeekNumbersVisible;
			// When week numbers are shown, the first header starts one pixel inside their column
			// and is one pixel wider. rt2.X gets that pixel back after it, so later headers keep
			// their positions. Example: with a 20-pixel column, 30-pixel days and a left edge of
			// 0, the first header sits at X 19 with width 31 and the second at X 50.
			if ( monthMetrics.ShowWeekNumberArea )
			{
				Size weekNumbersSize = monthMetrics.WeekNumberSize;

				if ( weekNumbersVisible )
					rt2.X += weekNumbersSize.Width - 1;
				else
					rt2.X += weekNumbersSize.Width;
			}

			int index = 0;

			do
			{
				DayOfWeekHeaderUIElement dayOfWeekElement = (DayOfWeekHeaderUIElement)UIElement.ExtractExistingElement( oldChildElements, typeof( DayOfWeekHeaderUIElement ), true  );

				if ( dayOfWeekElement == null )
					dayOfWeekElement = new DayOfWeekHeaderUIElement( this, dayOfWeek );
				else
					dayOfWeekElement.Reset( dayOfWeek );				

				dayOfWeek = monthViewMulti.GetNextVisibleDay( dayOfWeek.DayOfTheWeek );
				// Arriving back at the first day after advancing marks this as the last header.
				// With week numbers shown, it is stretched to the area's right edge by clipping
				// rt2 to the bounds; a single visible day also takes this branch.
				if ( dayOfWeek == firstDayOfWeek && monthMetrics.ShowWeekNumberArea && monthViewMulti.WeekNumbersVisible )
					dayOfWeekElement.Rect = 
						new Rectangle( 
						rt2.Location,
						Rectangle.Intersect( rt2, rtBounds ).Size );
				else
				{
					if ( index == 0 & weekNumbersVisible )
						dayOfWeekElement.Rect = new Rectangle( rt2.Location.X, rt2.Location.Y, daySize.Width + 1, daySize.Height ) ;
					else
						dayOfWeekElement.Rect = 
							new Rectangle( 
							rt2.Location,
							daySize );
				}

				this.ChildElements.Add( dayOfWeekElement );

				rt2.X += daySize.Width;
				if ( index == 0 & weekNumbersVisible )
					rt2.X += 1;
				index++;
			} while ( dayOfWeek != firstDayOfWeek );
		}

		#endregion //PositionChildElements

		#region DrawBackColor

		protected override void  DrawBackColor(ref UIElementDrawParams drawParams)
		{
		}

		#endregion DrawBackColor
	}
}
