using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
    /// <summary>
    /// A <see cref="UIElement"/>-derived class that serves as a container for the
    /// <see cref="DayOfWeekHeaderUIElement"/> elements.
    /// </summary>
    /// <seealso cref="DayNumberUIElement"/>
    /// <seealso cref="DayUIElement"/>
    /// <seealso cref="DayOfWeekHeaderUIElement"/>
    /// <seealso cref="WeekHeaderAreaUIElement"/>
    /// <seealso cref="WeekHeaderUIElement"/>
    /// <seealso cref="WeekPreAreaUIElement"/>
    /// <seealso cref="MonthViewSingleUIElement"/>
    /// <seealso cref="CurrentDayNumberSelectionAreaUIElement"/>
    public class DayOfWeekHeaderAreaUIElement : UIElement
	{
		//////////////////////////
		#region Constructor

		/// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">Parent UIElement</param>
        public DayOfWeekHeaderAreaUIElement(UIElement parent) : base(parent)
        {
        }

		#endregion Constructor

		//////////////////////////
		#region DrawBackColor

        /// <summary>
        /// Draws the background color of the element
        /// </summary>
        /// <param name="drawParams"><see cref="UIElementDrawParams"/> structure containing drawing information.</param>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
			// MD 10/14/02
			// We shouldn't draw anything here since the bg color of this element should never be specified.
			// The element is only a container for the elements.
		}

		#endregion DrawBackColor

		//////////////////////////
		#region PositionChildElements

        /// <summary>
        /// Implements positioning of child elements
        /// </summary>
		protected override void PositionChildElements()
		{
			// Children are discarded and rebuilt on every layout; unlike the day number, headers
			// are never reused.
			if (null != this.childElementsCollection)
			{
				this.childElementsCollection.Clear();
			}

			// fill elements collection by adding proper
			// UIElements in proper order
			//
			this.AddDayOfWeekHeaderUIElements();
		}
		#endregion // PositionChildElements

        //////////////////////////
        #region AddDayOfWeekHeaderUIElements

        private void AddDayOfWeekHeaderUIElements()
        {
            UltraMonthViewSingle monthView = (UltraMonthViewSingle)this.Control;
            int numVisibleHeaders = monthView.GetNumberOfVisibleHeaders();

            // MD 7/26/07 - 7.3 Performance
            // If there are no visible headers, just return now.
            if (numVisibleHeaders < 1)
                return;

            // add DayOfWeekHeaderUIElement elements since we're doing standard elements
            //
            Rectangle rectInsideBorders = this.RectInsideBorders;
            int height = rectInsideBorders.Height;

            // The first visible day's System.DayOfWeek value is cast straight to DayOfWeekEnum,
            // which assumes both number the days the same way.
            System.DayOfWeek dayOfWeekAsInt = monthView.GetFirstVisibleDayAsDateTime().DayOfWeek;
            DayOfWeek dateTimeAsDayOfWeek   = monthView.CalendarInfo.DaysOfWeek[(DayOfWeekEnum)dayOfWeekAsInt];

            // MD 7/26/07 - TFS22541
            // This can be null. Return now.
            if (dateTimeAsDayOfWeek == null)
                return;

            // JM 06-03-02 Compress-Saturdays-and-Sundays mode.
            // We need to make sure we start with the next available day after Sat/Sun if we're in Compress mode.
            if (monthView.InternalGetWeekendDisplayStyle() == WeekendDisplayStyleEnum.Compressed &&
                (dateTimeAsDayOfWeek.DayOfTheWeek == DayOfWeekEnum.Saturday ||
                dateTimeAsDayOfWeek.DayOfTheWeek == DayOfWeekEnum.Sunday) )
            {
                // In compressed mode a leading Saturday or Sunday is replaced by the first visible
                // day counting from index 1, so Saturday and Sunday get no column of their own at
                // the start.
                for (int i = 1; i < 7; i++)
                {
                    dateTimeAsDayOfWeek = monthView.CalendarInfo.DaysOfWeek[(DayOfWeekEnum)i];
                    if ( monthView.IsDayOfWeekVisible(dateTimeAsDayOfWeek) )
                    {
                        break;
                    }
                }
            }

            int left        = rectInsideBorders.Left;
            // Keeps the full header count for the loop; numVisibleHeaders is narrowed below to the
            // half being drawn.
            int visibleBoth = numVisibleHeaders;
            
            // Determine the visible range of headers and set numVisibleHeaders to the # of days we're painting
            //
            int firstHeader;
            int lastHeader;

            GetVisibleHeaderInfo(monthView.WeekDisplayMode, ref numVisibleHeaders, out firstHeader, out lastHeader);

            int preWeekAreaWidth;
            int normalHeaderWidth;
            int totalHeaderWidth = rectInsideBorders.Width;
            preWeekAreaWidth     = monthView.GetPreWeekAreaWidth();
            normalHeaderWidth    = (rectInsideBorders.Width - preWeekAreaWidth);
            // Scaling by 10 before dividing and again after gives the same floor as a single
            // division. Example: (703 - 0) * 10 / 7 = 1004, / 10 = 100.
            normalHeaderWidth    = normalHeaderWidth * 10 / numVisibleHeaders;        // To not compromise with the precision
            normalHeaderWidth    = normalHeaderWidth / 10;						
            // Starts at the full width, pre-week area included, so the last header absorbs all
            // rounding slack.
            int remainingWidth   = totalHeaderWidth;

            for (int i = 0; i < visibleBoth; i++)
            {
                if (i >= firstHeader && i <= lastHeader)
                {
                    //JM 12-23-02  When in Hide Non Month Days mode the last day header should take extra space
                    //             in case the number of days per week does'nt divide evenly into the available space.
                    if (i == lastHeader)
                    {
                        // The last drawn header takes whatever width is left. Example: 703 px over
                        // 7 headers gives 100 px each and 103 px for the last.
                        normalHeaderWidth = remainingWidth;
                    }

                    DayOfWeekHeaderUIElement dayOfWeekHeaderUIElement = new DayOfWeekHeaderUIElement(this, ref dateTimeAsDayOfWeek, i);
                
                    // The first drawn header also spans the pre-week area, so its text is offset
                    // later in PositionChildElements.
                    Rectangle dayRect     = new Rectangle(left, rectInsideBorders.Top, (i != firstHeader || i == lastHeader) ? normalHeaderWidth: normalHeaderWidth + preWeekAreaWidth, height);

                    dayOfWeekHeaderUIElement.Rect = dayRect;
                    this.ChildElements.Add(dayOfWeekHeaderUIElement);

                    left += dayRect.Width;
                    remainingWidth -= dayRect.Width;
                }
                // Advancing happens even for headers outside the drawn half, so each position
                // keeps its correct day.
                dateTimeAsDayOfWeek = monthView.GetNextVisibleDay(dateTimeAsDayOfWeek.DayOfTheWeek);

                // JM 06-03-02 Compress-Saturdays-and-Sundays mode.
                // We need to make sure we start with the next available day after Sat/Sun if we're in Compress mode.
                if (monthView.InternalGetWeekendDisplayStyle() == WeekendDisplayStyleEnum.Compressed &&
                    dateTimeAsDayOfWeek.DayOfTheWeek == DayOfWeekEnum.Sunday )
                {
                    // Sunday is skipped because the Saturday header already shows both days.
                    dateTimeAsDayOfWeek = monthView.GetNextVisibleDay(dateTimeAsDayOfWeek.DayOfTheWeek);
                }
            }
        }
		#endregion // AddDayOfWeekHeaderUIElements

		//////////////////////////
		#region CanMergeAdjacentBorders

        /// <summary>
        /// Returns true if the borders of the <see cref="DayOfWeekHeaderUIElement"/> elements contained can be merged.
        /// </summary>
		internal bool CanMergeAdjacentBorders()
		{

			UltraMonthViewSingle monthView = (UltraMonthViewSingle)this.Control;

			// Only Solid, Inset and Raised borders can share an edge between neighbors; any other
			// style keeps all sides.
			switch (monthView.BorderStyleDayOfWeekHeaderResolved)
			{
				case UIElementBorderStyle.Solid:
				case UIElementBorderStyle.Inset:
				case UIElementBorderStyle.Raised:
					return true;
				default:
					return false;
			}
		}

		#endregion CanMergeAdjacentBorders

		//////////////////////////
		#region GetVisibleHeaderInfo

		internal static void GetVisibleHeaderInfo( WeekDisplayMode weekDisplayMode, ref int numVisibleHeaders, out int firstHeader, out int lastHeader)
		{
			firstHeader		= 0;
			// With one header or fewer the whole range is used whatever the display mode.
			lastHeader		= numVisibleHeaders - 1;
		
			if (numVisibleHeaders > 1)
			{
				switch(weekDisplayMode)
				{
					case WeekDisplayMode.AllVisibleDays:
						break;
					case WeekDisplayMode.FirstHalf:
						firstHeader		= 0;
						// An odd count gives the extra header to the second half. Example: 7
						// headers gives 0..2 for FirstHalf and 3..6 for SecondHalf.
						lastHeader		= numVisibleHeaders / 2 - 1;
						numVisibleHeaders	= lastHeader - firstHeader + 1;
						
						break;
					case WeekDisplayMode.SecondHalf:
						firstHeader		= numVisibleHeaders / 2;
						lastHeader		= numVisibleHeaders - 1;
						numVisibleHeaders	= lastHeader - firstHeader + 1;
						
						break;
				}
			}
		}

		#endregion GetVisibleHeaderInfo
    }
}
