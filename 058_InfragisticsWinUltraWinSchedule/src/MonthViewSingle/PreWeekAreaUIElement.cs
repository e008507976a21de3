using System;
using System.Windows.Forms;
using System.Drawing;

using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// A <see cref="UIElement"/> containing the regions of a <see cref="UltraMonthViewSingle"/> where week numbers are displayed.
	/// </summary>
	/// <example>
	/// <code>
	/// PreWeekAreaUIElement
	///			WeekNumberUIElement
	///			WeekNumberUIElement
	///			WeekNumberUIElement
	///			WeekNumberUIElement
	///			WeekNumberUIElement
	///			WeekNumberUIElement
	/// </code>
	/// </example>
	public class PreWeekAreaUIElement : UIElement
	{
		/// <summary>
		/// Overridden. Initializes an instanceof <see cref="PreWeekAreaUIElement"/>.
		/// </summary>
		/// <param name="parent"></param>
		public PreWeekAreaUIElement( UIElement parent ) : base( parent )
		{
		}

		/// <summary>
		/// Overriden. Suppresses drawing of the back color of the element.
		/// </summary>
		/// <param name="drawParams"></param>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
		}

		/// <summary>
		/// Allows derived class to position any child elements of this element. Only called when control is drawn or printed so you may position elements in this method that you would not want positioned every time the parent element's other child elements are positioned.
		/// </summary>
		protected override void PositionChildElements()
		{
			// Clear ChildElementsCollection so we can repopulate with the new month's data.
			//
			if ( this.childElementsCollection != null )
				this.childElementsCollection.Clear( );

			this.AddWeekNumberUIElements( );
		}

		private void AddWeekNumberUIElements( )
		{
			// A direct cast is used, so this element is only valid inside an UltraMonthViewSingle.
			UltraMonthViewSingle monthViewSingle = (UltraMonthViewSingle)this.Control;
			ViewStyle viewStyle = monthViewSingle.ViewStyleResolved;
			bool is2007Provider = viewStyle == ViewStyle.Office2007;

			int visibleLines = monthViewSingle.VisibleWeeks;

			if ( visibleLines < 1 )
				return;

			Rectangle rectInBorders = this.RectInsideBorders;
			int width = rectInBorders.Width;
			// The area height is divided evenly among the weeks. For example, 100/6 gives a row
			// height of 16.
			int height = rectInBorders.Height * 10 / visibleLines;
			height /= 10;
			int top = rectInBorders.Top;

			DateTime currentDate = monthViewSingle.GetFirstVisibleDayAsDateTime( );

			// height of the last month line probably will be greater to fill up the area
			//
			for ( int i = 0; i < visibleLines; i++ )
			{
				bool isLastLine = i == visibleLines - 1;

				if ( isLastLine )
					height = rectInBorders.Height - height * ( visibleLines - 1 ) ;

				int week = monthViewSingle.CalendarInfo.GetWeek( currentDate ).WeekNumber;

				WeekNumberUIElement weekNumber = new WeekNumberUIElement( this,
					week, currentDate, i );

				Rectangle preWeekRect = rectInBorders;
				preWeekRect.Y = top;
				preWeekRect.Width = width;
				preWeekRect.Height = height;

				if (is2007Provider)
				{
					int dayheaderheight = monthViewSingle.GetDayHeaderHeight(currentDate);
					// In Office 2007 the number sits below the day header. It moves up 1 pixel and
					// non-last rows grow 1 pixel so that borders overlap rather than double.
					preWeekRect.X += 3;
					preWeekRect.Y += dayheaderheight;
					preWeekRect.Height -= dayheaderheight;

					preWeekRect.Y--;
					if (!isLastLine)
						preWeekRect.Height++;
				}

				weekNumber.Rect = preWeekRect;

				this.ChildElements.Add( weekNumber );

				top += height;
				// Each row is one week later than the row above.
				currentDate = currentDate.AddDays(7);
			}
		}

        #region CanMergeAdjacentBorders

        internal bool CanMergeAdjacentBorders()
        {
            UltraMonthViewSingle monthViewSingle = (UltraMonthViewSingle)this.Control;
            UIElementBorderStyle borderStyle = monthViewSingle.BorderStyleWeekNumberResolved;
            // Only solid, dotted and dashed week-number borders can be merged with their
            // neighbours.
            if (borderStyle == UIElementBorderStyle.Solid || borderStyle == UIElementBorderStyle.Dotted || 
				borderStyle == UIElementBorderStyle.Dashed )
                return true;

            return false;
        }

        #endregion // CanMergeAdjacentBorders
	}

}
