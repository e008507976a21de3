/*
 * Fills a day slot that shows no date, drawing only a border. The border style comes from the
 * control, and the drawn sides depend on where the slot sits. position is the slot's index in its
 * week row and visibleWeek is the row's index in the month; Reset refreshes both when the element
 * is reused.
 */
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
	/// <summary>
	/// Placeholder element shown in place of a day that is not part of the month.
	/// </summary>
	public class DayPlaceHolderUIElement : UIElement
	{
		#region Private Members

		private UltraMonthViewMultiBase monthViewMulti = null;
		private int position = 0;
		private int visibleWeek = 0;

		#endregion //Private Members

		#region Constructor

		public DayPlaceHolderUIElement( UIElement parent, int position, int visibleWeek ) : base( parent )
		{
			this.monthViewMulti = (UltraMonthViewMultiBase)this.ControlElement.UltraControl;
			this.position = position;
			this.visibleWeek = visibleWeek;
		}

		#endregion //Constructor	
	
		#region Reset

		internal void Reset( int position, int visibleWeek )
		{
			this.position = position;
			this.visibleWeek = visibleWeek;
		}

		#endregion Reset

		#region BorderStyle

		public override UIElementBorderStyle BorderStyle 
		{
			get
			{
				return this.monthViewMulti.BorderStyleDayResolved;
			}
		}
		#endregion //BorderStyle

		#region BorderSides

		public override System.Windows.Forms.Border3DSide BorderSides
		{
			get
			{
				return this.CalculateBorderSides();
			}
		}

		#endregion //BorderSides

		#region CalculateBorderSides

		private System.Windows.Forms.Border3DSide CalculateBorderSides()
		{
			// With full day borders every side is drawn.
			if ( this.monthViewMulti.MonthSizeInfo.IsPartialDayBorder == false )
				return System.Windows.Forms.Border3DSide.All;

			// Partial borders always draw the right and bottom edges. The top is added only in the
			// first week when the month has no day-of-week header, and the left only in slot 0
			// when week numbers are hidden. Example: slot 0 of week 0 with neither header nor week
			// numbers gets all four sides, while slot 3 of week 2 gets right and bottom.
			System.Windows.Forms.Border3DSide sides = System.Windows.Forms.Border3DSide.Right;
			VisibleMonth visibleMonth = this.VisibleMonth;

			if ( visibleWeek == 0 && visibleMonth.HasDayOfWeekHeader == false )
				sides |= System.Windows.Forms.Border3DSide.Top;

			if ( this.monthViewMulti.WeekNumbersVisible == false && position == 0 )
				sides |= System.Windows.Forms.Border3DSide.Left;

			sides |= System.Windows.Forms.Border3DSide.Bottom;

			return sides;
		}

		#endregion //CalculateBorderSides

		#region VisibleMonth

		private VisibleMonth VisibleMonth
		{
			get
			{
				return this.GetContext( typeof( VisibleMonth ), true ) as VisibleMonth;
			}
		}

		#endregion //VisibleMonth
		
	}
}
