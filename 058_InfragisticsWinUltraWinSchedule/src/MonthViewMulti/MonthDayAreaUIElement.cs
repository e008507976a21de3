namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
	using Infragistics.Win;
	using System.Drawing;

	/// <summary>
	/// UI element for month days area.
	/// </summary>
	public class MonthDayAreaUIElement : UIElement
	{
		internal static AppearanceData defaultAppData;
		static MonthDayAreaUIElement()
		{
			defaultAppData = new AppearanceData();
			// Transparent default back colour lets the month background show through the day area.
			defaultAppData.BackColor = Color.Transparent;
		}

		UltraMonthViewMultiBase monthViewMulti = null;


		/// <summary>
		/// Initializes a new <see cref="MonthDayAreaUIElement"/> instance
		/// </summary>
		/// <param name="parent">The parent of the element</param>
		public MonthDayAreaUIElement(UIElement parent)
			:
			base(parent)
		{
			this.monthViewMulti = ( (UltraMonthViewMultiBase) this.ControlElement.UltraControl );
		}

        private VisibleMonth VisibleMonth
		{
			get
			{
                return this.GetContext( typeof(VisibleMonth), true ) as VisibleMonth;
			}
		}

		/// <summary>
		/// Overriden. Positions the child elements
		/// </summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection oldChildren = this.ChildElements;
			this.childElementsCollection = null;

			VisibleMonth visibleMonth = this.VisibleMonth;
			UltraMonthViewMultiBase monthViewMulti = ((UltraMonthViewMultiBase)this.ControlElement.UltraControl);
			Rectangle rectInsideBorders = RectInsideBorders;

			UltraMonthViewMultiBase.MetricInfo metricInfo = monthViewMulti.MonthSizeInfo;
			// Centers the weeks horizontally: for example a 200 px month with a 180 px week area
			// gives 10 px on each side.
			int extraOnRight = ( metricInfo.SingleMonthWithoutHeader.Width - metricInfo.WeekAreaSize.Width ) / 2;

			// If week number area is shown, and extra right is more than the extra
			// one, then we need to move the area over by half a difference not just
			// the difference.
			//
			if ( metricInfo.ShowWeekNumberArea &&
				extraOnRight < metricInfo.DayAreaExtraPaddingOnRight )
				extraOnRight -= ( metricInfo.DayAreaExtraPaddingOnRight / 2 );

			if ( extraOnRight > 0 )
				rectInsideBorders.Offset( extraOnRight, 0 );

			bool hasDayOfWeekHeader = visibleMonth.HasDayOfWeekHeader;
			Size weekHeightSize = metricInfo.WeekAreaSize;

			if ( hasDayOfWeekHeader )
			{
				DayOfWeekHeaderAreaUIElement dowHeaderElement = 
					(DayOfWeekHeaderAreaUIElement)UIElement.ExtractExistingElement( oldChildren, typeof( DayOfWeekHeaderAreaUIElement ), true );
				if ( null == dowHeaderElement )
				{
					dowHeaderElement = new DayOfWeekHeaderAreaUIElement( this );
				}

                // One extra pixel so a partial day border does not overlap the day-of-week header.
                if ( metricInfo.IsPartialDayBorder )
                    weekHeightSize.Height += 1;

				dowHeaderElement.Rect = new Rectangle( rectInsideBorders.Location, weekHeightSize );
				// The week area starts directly below the header when one is shown.
				rectInsideBorders.Y += weekHeightSize.Height;

				this.ChildElements.Add( dowHeaderElement );
			}

            WeekAreaUIElement weekAreaElement = (WeekAreaUIElement)UIElement.ExtractExistingElement( oldChildren, typeof( WeekAreaUIElement ), true );
			if ( null == weekAreaElement )
			{
				weekAreaElement = new WeekAreaUIElement( this );
			}
			weekAreaElement.Rect = rectInsideBorders;

			this.ChildElements.Add( weekAreaElement );
		}

		#region ADDITIONAL_METHODS

		/// <summary>
		/// Overriden.  Resolves the appearance for the element.
		/// </summary>
		/// <param name="appearance"></param>
		/// <param name="requestedProps"></param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			monthViewMulti.ResolveMonthAppearance( this.VisibleMonth, ref appearance, ref requestedProps );
		}

		#endregion // ADDITIONAL_METHODS
	}
}
