namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
	using System;
	using Infragistics.Win;
	using System.Drawing;

	/// <summary>
	/// UI element for the VisibleMonths section of the view
	/// </summary>
	public class MonthAreaUIElement : UIElement
	{
		UltraMonthViewMultiBase monthViewMulti = null;


		/// <summary>
		/// Initializes a new <see cref="MonthAreaUIElement"/> instance
		/// </summary>
		/// <param name="parent">The parent of the element</param>
		public MonthAreaUIElement(UIElement parent)
			:
			base(parent)
		{
			// The owning control is cached once; the element assumes its control element always
			// hosts an UltraMonthViewMultiBase and the cast throws otherwise.
			this.monthViewMulti = ((UltraMonthViewMultiBase)this.ControlElement.UltraControl);
		}

		/// <summary>
		/// Overriden.  Determines whether the back color for the element
		/// is drawn.
		/// </summary>
		/// <param name="drawParams"></param>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
			// Do nothing to leave the control's background color intact
		}

		/// <summary>
		/// Overriden. Determines whether the back image is drawn.
		/// </summary>
		/// <param name="drawParams"></param>
		protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
		{
			// Do nothing to leave the control's background color intact
		}

		/// <summary>
		/// Gets the border style for this element.
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				if (this.monthViewMulti.UseCalendarBorderStyle)
					return this.monthViewMulti.BorderStyleCalendarResolved;
				else
					return UIElementBorderStyle.None;
			}
		}

		/// <summary>
		/// Overridden. Positions child elements.
		/// </summary>
		protected override void PositionChildElements()
		{
			// The old children are kept aside and the collection cleared, so elements can be
			// reused by month or position and anything not re-added is dropped.
			UIElementsCollection oldChildren =  this.ChildElements;
			this.childElementsCollection = null;

			VisibleMonths visibleMonths = this.monthViewMulti.VisibleMonths;
			UltraMonthViewMultiBase.MetricInfo metricInfo = this.monthViewMulti.MonthSizeInfo;
			int weekAreaHeight = metricInfo.WeekAreaSize.Height;
			Size monthSizeNoHeader = metricInfo.SingleMonthWithoutHeader;
			Size monthSize = monthSizeNoHeader + new Size(0, weekAreaHeight);
			DayOfWeekDisplayStyle weekDispayStyle = this.monthViewMulti.DayOfWeekDisplayStyle;
			Rectangle rectInsideBorders = this.RectInsideBorders;

			for (int i = 0; i < visibleMonths.Count; i++)
			{
				VisibleMonth visibleMonth = visibleMonths[i];
				MonthUIElement oldElement = this.ExtractMonthElement(visibleMonth.Month, oldChildren );
				// An element is rebuilt when no element showed this month or its state changed;
				// otherwise it is only moved.
				bool recreate = oldElement == null || oldElement.HasStateChanged(visibleMonth);

				if (!recreate)
				{
                    // If the header changes from first-row to not-first-row, or visa versa,
                    // we have to recreate because only the first row gets the header
                    bool showScroll = this.monthViewMulti.MonthHeadersVisible
                        && this.monthViewMulti.ScrollButtonsVisibleResolved
                        && (visibleMonth.Index == 0 || ( visibleMonth.Row == 0 && visibleMonth.Col == monthViewMulti.MonthDimensionsResolved.Width - 1) );
                    // Only the first month and the top-right month carry scroll buttons, so a
                    // month moving into or out of those spots must refresh its header.
                    bool hasScroll = oldElement.HasScrollButton;
                    if (showScroll != hasScroll)
                    {
                        UIElement headerElement = oldElement.GetDescendant(typeof(MonthHeaderAreaUIElement));
                        if (headerElement == null)
                            recreate = true;
                        else
                            headerElement.DirtyChildElements();
                    }
				}

				// No element for this month, so reuse one whose month has scrolled out of the
				// visible range before allocating a new one.
				if (oldElement == null)
					oldElement = this.ExtractUnusableElement(visibleMonths, oldChildren);

				if (oldElement == null)
					oldElement = new MonthUIElement(this, visibleMonth);
				else
				{
					oldElement.Reset( visibleMonth );
				}
				Rectangle childRect;

				if ( weekDispayStyle == DayOfWeekDisplayStyle.AllMonths )
				{
					// Every month has its own week header, so each cell is monthSize tall; for
					// example with a 150 px month body and 20 px header, row 2 starts at 340 px
					// below the top border.
					childRect = new Rectangle( visibleMonth.Col * monthSize.Width + rectInsideBorders.Left, visibleMonth.Row * monthSize.Height + rectInsideBorders.Top, monthSize.Width, monthSize.Height );
				}
				else if ( weekDispayStyle == DayOfWeekDisplayStyle.FirstRow )
				{
					if ( visibleMonth.Row == 0 )
					{
						// In the first row the cell includes the week header, so it is monthSize
						// tall.
						childRect = new Rectangle( visibleMonth.Col * monthSizeNoHeader.Width + rectInsideBorders.Left, rectInsideBorders.Top, monthSize.Width, monthSize.Height );
					}
					else
					{
						// Lower rows sit below one shared header, hence the single weekAreaHeight
						// added once rather than per row.
						childRect = new Rectangle( visibleMonth.Col * monthSizeNoHeader.Width + rectInsideBorders.Left, visibleMonth.Row * monthSizeNoHeader.Height + rectInsideBorders.Top + weekAreaHeight, monthSizeNoHeader.Width, monthSizeNoHeader.Height );
					}
				}
				else
				{
					childRect = new Rectangle( visibleMonth.Col * monthSizeNoHeader.Width + rectInsideBorders.Left, visibleMonth.Row * monthSizeNoHeader.Height + rectInsideBorders.Top, monthSizeNoHeader.Width, monthSizeNoHeader.Height );
				}

				if ( recreate )
					oldElement.Rect = childRect;
				else
				{
					// A kept element is offset rather than resized so its positioned children move
					// with it and need not be laid out again.
					oldElement.Offset( childRect.X - oldElement.Rect.X, 
						childRect.Y - oldElement.Rect.Y, true );
				}

				// Added in visible-month order, so child order follows VisibleMonths indices.
				this.ChildElements.Add( oldElement );
			}
		}

		// Don't cache any month elements. When the user scrolls up or down, it is more
		// efficient to keep the old elements that were just scrolled off and use them
		// for the new elements that just came into the old area. The same idea applies
		// to left and right scrolling. Any month element can be used on different spots.
		//
		private MonthUIElement ExtractMonthElement( Month month, UIElementsCollection oldElements )
		{
			for ( int i = 0; i < oldElements.Count; i++ )
			{
				UIElement e = oldElements[i];

				if ( null == e )
					continue;

				Month elementMth = (Month)e.GetContext( typeof( Month ) );

				if ( null != elementMth && ! elementMth.Disposed && month == elementMth )
				{
					// The slot is nulled so the same element cannot be handed out twice in one
					// layout pass.
					oldElements[i] = null;
					return (MonthUIElement)e;
				}
			}

			return null;
		}

		private MonthUIElement ExtractUnusableElement( VisibleMonths visibleMonths, UIElementsCollection oldElements )
		{
			// Here we will go through each old element and pick an element that 
			// is not included in the new array.
			if ( null == visibleMonths || 0 == visibleMonths.Count )
				return null;

			int firstMonthNumber = visibleMonths[0].Month.MonthNumber;
			int firstYearNumber = visibleMonths[0].Month.Year.YearNumber;
			int lastIndex = visibleMonths.Count - 1;
			int lastMonthNumber = visibleMonths[lastIndex].Month.MonthNumber;
			int lastYearNumber = visibleMonths[lastIndex].Month.Year.YearNumber;

			for ( int i = 0; i < oldElements.Count; i++ )
			{
				UIElement e = oldElements[i];

				if ( null == e )
					continue;

				Month elementMth = (Month)e.GetContext( typeof( Month ) );

				if ( null != elementMth && ! elementMth.Disposed )
				{
					int elementMthNum = elementMth.MonthNumber;
					int elementYear = elementMth.Year.YearNumber;

					// Out-of-range test compares year first, then month only on a boundary year;
					// for example with January to March of one year visible, December of the prior
					// year qualifies.
					if ( elementYear < firstYearNumber || elementYear > lastYearNumber ||
						( elementYear == firstYearNumber && elementMthNum < firstMonthNumber ) ||
						( elementYear == lastYearNumber && elementMthNum > lastMonthNumber ) )
					{
						oldElements[i] = null;
						return (MonthUIElement)e;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Gets the <see cref="UIRole"/> of this element. This is used to determine the <see cref="UIElement.ResolvedRole"/>
		/// of this element.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				UltraScheduleControlBase ultraScheduleControlBase = UltraMonthViewMultiBase.GetMonthViewMultiBase(Control);
				UltraScheduleControlRoleBase ultraScheduleControlRoleBase = ultraScheduleControlBase != null ? ultraScheduleControlBase.ScheduleControlRole : null;

				ScheduleControlBaseApplicationStylingRole appStylingRole = ScheduleControlBaseApplicationStylingRole.ScheduleMonth;

				// Assumes the role object exists; a null control or role throws here.
				return ultraScheduleControlRoleBase.GetRole(appStylingRole);
			}
		}
	}
}
