namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
	using System;
	using System.Collections;
	using System.Drawing;
    using Infragistics.Win;
    using Infragistics.Shared;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
	/// A Month object as it is displayed currently on an UltraMonthViewMulti.
	/// </summary>
	public class VisibleMonth
		: SubObjectBase
	{
        private Month month = null;

		/// <summary>
		/// The index of the VisibleMonth in the VisibleMonths collection.
		/// </summary>
        private int index = -1;

		/// <summary>
		/// The control that owns the VisibleMonth.
		/// </summary>
		private UltraMonthViewMultiBase owningControl = null;

        // cache the weeks so we don't keep recreating them
        private Week[] weeks = null;

        // cache the alternate month state
        private bool isAlternateMonth = false;

        /// <summary>
        /// Weeks are never produced past this year, and the last month of this year shows no
        /// trailing days.
        /// </summary>
        private static readonly int MaxYear = DateTime.MaxValue.Year;

		internal VisibleMonth( Month month, 
							  int index,
							  UltraMonthViewMultiBase owningControl )
		{
            if (month == null)
                throw new ArgumentNullException();

			this.month = month;
			this.index = index;
			this.owningControl = owningControl;
            // The alternate state is computed once here and again in Reset, so it reflects the
            // date at that time and does not follow a later change of day.
            this.isAlternateMonth = this.CheckIfIsAlternateMonth();
		}

		internal void Reset( Month month, int index )
		{
            if (month == null)
                throw new ArgumentNullException();

			this.index = index;
            // The cached weeks are dropped so that they are rebuilt for the new month on next
            // access.
            this.weeks = null;
            this.month = month;
            this.isAlternateMonth = this.CheckIfIsAlternateMonth();
		}

		/// <summary>
		/// Returns the month that the VisibleMonth is associated with.
		/// </summary>
		public Month Month
		{
			get {return this.month;}
		}

		/// <summary>
		/// Returns which row of months in the UltraMonthViewMulti the month is in.
		/// </summary>
		public int Row
		{
			get 
			{
				Size size = this.owningControl.MonthDimensionsResolved;
				if (this.owningControl.MonthOrientation == MonthOrientation.AcrossThenDown)
				{
					// Across-then-down fills rows first, so the row is the index divided by the
					// width. For example, index 5 in a 3x2 grid gives row 1.
					return this.index / size.Width;
				}
				else
				{
					// Down-then-across fills columns first, so the row is the index modulo the
					// height. For example, index 5 with height 2 gives row 1.
					return this.index % size.Height;
				}
			}
		}

		/// <summary>
		/// Returns which column of months in the UltraMonthViewMulti the month is in.
		/// </summary>
		public int Col
		{
			get
			{
                Size size = this.owningControl.MonthDimensionsResolved;
				if (this.owningControl.MonthOrientation == MonthOrientation.AcrossThenDown)
				{
                    return this.index % size.Width;
				}
				else
				{
                    return this.index / size.Height;
				}
			}
		}

		/// <summary>
		/// The MonthUIElement related to the VisibleMonth
		/// </summary>
		public MonthUIElement UIElement
		{
			get { return (MonthUIElement)this.owningControl.CalendarControlUIElement().GetDescendant(typeof(MonthUIElement), this); }
		}
        
        /// <summary>
		/// The index of the VisibleMonth in the VisibleMonths collection.
		/// </summary>
		public int Index 
        { 
            get { return this.index; }        
        }

        /// <summary>
        /// The weeks associated with the month
        /// </summary>
        public Week[] Weeks
        {
            get
            {
                if (this.weeks == null)
                    this.weeks = this.GetWeeks();

                return this.weeks;
            }
        }

        /// <summary>
        /// Indicates if this month contains trailing days
        /// </summary>
        public bool ShowsTrailingDays
        {
            get
            {
                // Only the last visible month shows trailing days. December of the maximum year is
                // excluded, since its following days cannot be represented.
                return this.owningControl.TrailingDaysVisible &&
                    this.owningControl.VisibleMonths.Count - 1 == this.index &&
                    (month.MonthNumber < 12 || month.Year.YearNumber < MaxYear);
            }
        }

        /// <summary>
        /// Returns true if this month instance shows leading days
        /// </summary>
        public bool ShowsLeadingDays
        {
            get
            {
                // This is gated on TrailingDaysVisible, the same flag as trailing days; only the
                // first visible month shows leading days.
                return this.owningControl.TrailingDaysVisible && 0 == this.index;
            }
        }

        /// <summary>
        /// Indicated if this instance has a day of week header
        /// </summary>
        public bool HasDayOfWeekHeader
        {
            get
            {
                switch (this.owningControl.DayOfWeekDisplayStyle)
                {
                    case DayOfWeekDisplayStyle.None:
                        return false;
                    case DayOfWeekDisplayStyle.AllMonths:
                        return true;
                    default:
                        // Any other display style shows the header only on months in the top row.
                        return this.Row == 0;
                }
            }
        }

        /// <summary>
        /// Returns true if this instance represents a month that is considered
        /// 'odd' in comparision to the current month.
        /// </summary>
        public bool IsAlternateMonth
        {
            get { return this.isAlternateMonth; }
        }

		/// <summary>
		/// Disposes the VisibleMonth.
		/// </summary>
		protected override void OnDispose()
		{
            this.month = null;

			base.OnDispose ();

			GC.SuppressFinalize(this);
		}

        /// <summary>
        /// Determines if the specified month is 'odd' in relation to the current month
        /// </summary>
        /// <param name="month">The month to check</param>
        /// <returns>True if the month is 'odd'</returns>
        public static bool IsMonthAlternate(int month)
        {
            DateTime current = DateTime.Today;

            // Alternation is by parity against today's month. For example, in March (odd),
            // February (even) is alternate and January is not.
            int now = current.Month % 2;
            int check = month % 2;

            return now != check;
        }

        private bool CheckIfIsAlternateMonth()
        {
            return IsMonthAlternate(this.month.MonthNumber);
        }

        private Week[] GetWeeks()
        {
            int month = this.Month.MonthNumber;
            int year = this.Month.Year.YearNumber;
            UltraCalendarInfo calendarInfo = this.owningControl.CalendarInfo;

            
            int firstWeek = calendarInfo.GetWeekNumberForFirstDayOfMonth(month, year);
            int lastWeek = calendarInfo.GetWeekNumberForLastDayOfMonth(month, year);
            // For January, the first week can belong to the previous year, so the wrap point is
            // the last week number of that year.
            int finalWeek = month == 1 ? calendarInfo.LastWeekNumberInYear(year - 1) : this.GetLastWeekOfYear(year);

            // determine the number of visible weeks
            int weekCount = lastWeek > firstWeek 
                ? lastWeek - firstWeek 
                : (lastWeek + (finalWeek - firstWeek));


            weekCount++;

            // handle the leading days of the first month
            // (leading days may not be visible if the month starts
            // on the first day of a week
            // 
            if (true == this.ShowsLeadingDays && 0 == this.index)
            {
                // A month that starts on the first day of the week has no leading days in its
                // first week, so one earlier week is added to show them.
                if (calendarInfo.IsDateFirstDayOfWeek(new DateTime(year, month, 1)))
                {
                    // decrement the first week, but in the case of the first week then
                    // we have to scroll back to the last week of the previous year
                    //
                    if (1 == firstWeek)
                        firstWeek = calendarInfo.LastWeekNumberInYear(year - 1);
                    else
                        firstWeek--;

                    weekCount++;
                }
            }

            // handle the trailing days of the last month
            //
            if (this.ShowsTrailingDays && this.index == this.owningControl.VisibleMonths.Count - 1)
            {
                // hardcode the week count
                //
                weekCount = 6;

                // adjust the last week to ensure the last day of the month
                // is captured
                //
                if (12 == month)
                {
                    // In December the six weeks run past the year's final week; lastWeek is set to
                    // the wrapped week number in the next year.
                    if ((finalWeek - firstWeek) < 5)
                        lastWeek = 5 - (finalWeek - firstWeek);
                }
                else if (1 == month)
                {
                    if (lastWeek < firstWeek)
                    {
                        // in cases where the first day of the month
                        // is the first day of the week and the number of days
                        // in the month would cause us to end on the first day
                        // of the week, we need to account for the 'trailing'
                        // days while computing the number of weeks in
                        // the new year because the last date of the first
                        // month will slide into the previous year if we
                        // don't
                        lastWeek = 5 - (calendarInfo.LastWeekNumberInYear(year - 1) - firstWeek);
                    }
                    else
                    {
                        lastWeek = firstWeek + 5;
                    }
                }
                else
                {
                    lastWeek = firstWeek + 5;
                }
            }

            
            // When the range wraps in January, the first week belongs to the previous year, so
            // iteration starts in that year.
            if (firstWeek > lastWeek && 1 == month)
                year--;
        

            int currentWeekIdx = firstWeek;

            ArrayList weekList = new ArrayList(5);

            for (int i = 0; i < weekCount; i++)
            {
                // Stops early at the maximum year, so the array can hold fewer weeks than
                // weekCount.
                if (year > MaxYear)
                    break;

                weekList.Add(calendarInfo.GetWeek(currentWeekIdx, year));

                currentWeekIdx++;

                // After the year's final week, numbering restarts at 1 in the next year. finalWeek
                // is not recomputed for later years.
                if (currentWeekIdx > finalWeek)
                {
                    currentWeekIdx = 1;
                    year++;
                }
            }

            return weekList.ToArray(typeof(Week)) as Week[];
        }

        private int GetLastWeekOfYear(int year)
        {
            UltraCalendarInfo calendarInfo = this.owningControl.CalendarInfo;

            // The following year cannot be built past the maximum year, so the last week number is
            // taken directly.
            if (year == MaxYear)
                return calendarInfo.LastWeekNumberInYear(year);
            else
                return calendarInfo.GetWeekNumberForDate(calendarInfo.GetFirstWeekOfYearDate(year + 1).AddDays(-1));
        }

        #region AccessibilityObject
        internal AccessibleObject AccessibilityObject
        {
            get { return this.UIElement.AccessibilityInstance; }
        }
        #endregion //AccessibilityObject

        internal bool Contains(DateTime date)
        {
            if (this.month == null)
                return false;

            date = date.Date;
            // Months are turned into a linear count so adjacent months differ by 1 across a year
            // boundary. For example, December 2020 gives 24252 and January 2021 gives 24253.
            int dateValue = date.Month + (date.Year * 12);
            int monthValue = this.month.MonthNumber + (this.month.Year.YearNumber * 12);

            // if they're the same, then it's representing the current month.
            if (dateValue == monthValue)
                return true;

            // if they're not adjacent to each other then it's not a feasible date 
            // 
            if (System.Math.Abs(dateValue - monthValue) != 1)
                return false;

            if (dateValue == monthValue - 1)
            {
                if (this.ShowsLeadingDays == false)
                    return false;

                // Only the first visible month has leading days. A date from the previous month
                // counts only if it falls on or after the first shown week.
                return date >= this.GetWeeks()[0].FirstDate;
            }
            else if (dateValue == monthValue + 1)
            {
                if (this.ShowsTrailingDays == false)
                    return false;

                // The weeks are rebuilt here rather than read from the cache.
                Week[] weeks = this.GetWeeks();

                return date <= weeks[weeks.Length - 1].LastDate;
            }

            return false;
        }
    }

	

	/// <summary>
	/// A collection of VisibleMonth objects that are currently 
	/// being shown on a an UltraMonthViewMulti control.
	/// </summary>
	public class VisibleMonths
		: SubObjectsCollectionBase
	{
		private const int initialCapacity = 4; // because usually not many months are shown.

		private UltraMonthViewMultiBase owningControl = null;

		
		internal VisibleMonths( UltraMonthViewMultiBase owningControl )
		{
			if (owningControl == null)
				throw new ArgumentNullException();

			this.owningControl = owningControl;
		}

		/// <summary>
		/// Returns if the collection can be manipulated externally (false).
		/// </summary>
		public override bool IsReadOnly
		{
			get { return false; }
		}

		/// <summary>
		/// Returns the size of the list to be used when pre-allocation the buffer.
		/// </summary>
		protected override int InitialCapacity
		{
			get { return initialCapacity; }
		}

		/// <summary>
		/// All of the items currently in the collection.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override object[] All
		{
			get { return base.All; }
			set { throw new NotSupportedException(); }
		}

		/// <summary>
		/// Access the VisibleMonth objects by index.
		/// </summary>
		public VisibleMonth this[int index]
		{
			get
			{
				if (index < 0 || index >= this.Count)
					throw new ArgumentOutOfRangeException();

				return (VisibleMonth)this.GetItem(index);
			}
		}
		
		/// <summary>
		/// Access the VisibleMonth objects by row and column.
		/// </summary>
		public VisibleMonth this[int row, int col]
		{
			get
			{
                Size size = this.owningControl.MonthDimensionsResolved;
				// The bounds check uses the product row*col, not the computed index, so it only
				// loosely guards the index lookup below.
				if (row*col >= this.Count || row*col < 0)
					throw new ArgumentOutOfRangeException();

				if (this.owningControl.MonthOrientation == MonthOrientation.AcrossThenDown)
				{
                    return this[row * size.Width + col];
				}
				else
				{
					return this[col * size.Height + row];
				}
			}
		}

		/// <summary>
		/// Perform the calculation associated with determining what
		/// VisibleMonths are to be shown and which ones are not and
		/// remove any items that are not visisble
		/// </summary>
		internal void Reset()
		{
			Size size = this.owningControl.MonthDimensionsResolved;

            // A zero dimension clears all months but still raises the change notification.
            if (size.Width == 0 || size.Height == 0)
            {
                this.InternalClear();
                this.owningControl.FireOnVisibleMonthsChanged();
            }
            else
            {
                int monthCount = size.Width * size.Height;

                DateTime monthDate = new DateTime(this.owningControl.FirstMonth.Year.YearNumber,
                    this.owningControl.FirstMonth.MonthNumber, 1);

                // a number passed into the addmonths could cause error to be thrown
                // throw opportunity at finding where we go too high as well as too low
                //
                try
                {
                    // This is a probe only; its result is discarded. If adding the full count
                    // would pass the maximum date, the block below starts instead from the last
                    // month that still fits all months before the maximum date.
                    monthDate.AddMonths(monthCount);
                }
                catch (ArgumentException)
                {
                    // if we break past the upper bounds, try lower bounds
                    //
                    monthDate = DateTime.MaxValue;

                    monthDate = monthDate.AddMonths(-(monthCount - 1));
                    // Moves back to the first of the month, so the start date always lies on day
                    // 1.
                    monthDate = monthDate.Subtract(TimeSpan.FromDays(monthDate.Day - 1));
                }

                for (int i = 0; i < monthCount; i++)
                {
                    Month month = this.owningControl.CalendarInfo.GetMonth(monthDate.Month, monthDate.Year);

                    if (i < this.Count)
                    {
                        // Existing entries are reused in place and re-indexed; only new slots
                        // allocate a VisibleMonth.
                        this[i].Reset(month, i);
                    }
                    else
                    {
                        this.InternalInsert(i, new VisibleMonth(month, i, this.owningControl) );
                    }

                    // The date is not advanced after the last month, so that month can be the
                    // maximum date's month without AddMonths going out of range.
                    if (i < monthCount - 1)
                        monthDate = monthDate.AddMonths(1);

                }

                // Remove any excess VisibleItems
                for (int i = this.Count - 1; i >= monthCount; i--)
                {
					this[i].Dispose();
                    this.InternalRemove(i);
                }

                this.owningControl.FireOnVisibleMonthsChanged();
            }
		}

		/// <summary>
		/// Copies the VisibleMonth's to the passed in array.
		/// </summary>
		/// <param name="array">The array to copy the VisibleMonth's to.</param>
		/// <param name="index">The start index at which to start copying.</param>
		public void CopyTo(VisibleMonth[] array, int index)
		{
			base.CopyTo((Array)array, index);
		}
	}

    /// <summary>
    /// A WeekArea object.
    /// </summary>
    public class WeekAreaUIElement : UIElement
    {

        private UltraMonthViewMultiBase monthViewMulti = null;

        /// <summary>
        /// The WeekArea UIElement represents the area of a Month
        /// that contains weeks.
        /// </summary>
        /// <param name="parent">The UIElement that is the parent to this item.</param>
        public WeekAreaUIElement(UIElement parent)
            : base(parent)
        {
            // Requires the owning control to derive from UltraMonthViewMultiBase; otherwise the
            // cast throws.
            this.monthViewMulti = (UltraMonthViewMultiBase)base.ControlElement.UltraControl;
        }

        private VisibleMonth VisibleMonth
        {
            get { return this.GetContext(typeof(VisibleMonth), true) as VisibleMonth; }
        } 

        /// <summary>
        /// Position child elements using the VisibleMonths context
        /// </summary>
        protected override void PositionChildElements()
        {
            UIElementsCollection oldChildren = this.ChildElements;
            this.childElementsCollection = null;

            VisibleMonth month = this.VisibleMonth;
            Rectangle rectAvail = this.RectInsideBorders;

            // determine the size of the requested area
            //
            UltraMonthViewMultiBase.MetricInfo metrics = this.monthViewMulti.MonthSizeInfo;
            Size weekArea = metrics.WeekAreaSize;

            // Requires a VisibleMonth in the context chain; a null context makes this line throw.
            bool hastHeader = month.HasDayOfWeekHeader;

            bool hasLeadingDays = month.ShowsLeadingDays || this.monthViewMulti.PlaceHoldersVisible;


            bool isPartialBorder = metrics.IsPartialDayBorder;

            // One week element is created per entry in Weeks, which has six entries for the last
            // visible month showing trailing days.
            for (int i = 0; i <= month.Weeks.GetUpperBound(0); i++)
            {
                WeekUIElement week = (WeekUIElement)UIElement.ExtractExistingElement(oldChildren, typeof(WeekUIElement), true);

                if (week == null)
                    week = new WeekUIElement(this, month.Weeks[i], i);
                else
                    week.Reset(month.Weeks[i], i);

                Rectangle rect = new Rectangle(rectAvail.Location, weekArea);

                // increase the height by 1px for the weeks to compensate for the
                // border that those combos/actual days will yield
                //
                if (isPartialBorder)
                {
                    // With partial day borders, the heights of the first two weeks are adjusted by
                    // 1px to line up with the shared borders. The total changes by at most 1px.
                    if (hastHeader)
                    {
                        if (hasLeadingDays == false && 0 == i)
                            rect.Height -= 1;
                        else if (hasLeadingDays == false && 1 == i)
                            rect.Height += 1;
                    }
                    else
                    {
                        if (hasLeadingDays && 0 == i)
                            rect.Height += 1;
                        else if (hasLeadingDays == false && 1 == i)
                            rect.Height += 1;
                    }
                }

                week.Rect = rect;
                // Each week starts at the bottom of the previous one, so a height adjustment
                // shifts every later week.
                rectAvail.Y += rect.Height;
                this.ChildElements.Add(week);
                
            }
        }

        /// <summary>
        /// Must handle drawing the background separately
        /// </summary>
        protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {
        }
    }

    /// <summary>
    /// Represents the week number of a week.
    /// </summary>
    public class WeekNumberUIElement : TextUIElement
    {
		#region Static

        
        internal static AppearanceData defaultAppData;
        /// <summary>
        /// The defaults are created once per process and shared by all instances, so changing this
        /// static affects every week number.
        /// </summary>
        static WeekNumberUIElement()
        {
            defaultAppData = new AppearanceData();
            defaultAppData.BackColor = Color.Transparent;
            defaultAppData.ForeColor = SystemColors.WindowText;
            defaultAppData.BorderColor = SystemColors.WindowText;
            defaultAppData.TextHAlign   = HAlign.Center;
		    defaultAppData.TextVAlign   = VAlign.Middle;
        }
		#endregion//Static

        #region Private/Internal Variables
        private UltraMonthViewMultiBase monthViewMulti = null;
        private int weekNumber = 0;
        #endregion Private/Internal Variables

        /// <summary>
        /// The WeekArea UIElement is represents the area of a Month
        /// that contains weeks.
        /// </summary>
        /// <param name="parent">The UIElement that is the parent to this item.</param>
        /// <param name="weekNumber">The week number of the week.</param>
        public WeekNumberUIElement(UIElement parent, int weekNumber) : 
			base( parent, weekNumber.ToString() )
        {
            this.weekNumber = weekNumber;
            this.monthViewMulti = (UltraMonthViewMultiBase)base.ControlElement.UltraControl;
        }

        internal void Reset(int weekNumber)
        {
            this.weekNumber = weekNumber;
            this.Text = this.weekNumber.ToString();
        }

        /// <summary>
        /// The week associated with the week number UIElement
        /// </summary>
        public Week Week
        {
            get { return ((WeekUIElement)base.GetAncestor(typeof(WeekUIElement))).Week; }
        }

        private VisibleMonth VisibleMonth
        {
            get { return this.GetContext(typeof(VisibleMonth), true) as VisibleMonth; }
        }

		/// <summary>
		/// Returns the current border style. Overrides <see cref="UIElement.BorderStyle"/>.
		/// </summary>
		public override UIElementBorderStyle BorderStyle 
		{
			get 
			{ 
				// The element stays in the layout when week numbers are hidden; only its border
				// and text are suppressed.
				if (this.monthViewMulti.WeekNumbersVisible)
					return UIElementBorderStyle.Solid;

				return UIElementBorderStyle.None;
			}
		}

        /// <summary>
        /// Returns the border sides specificed.
        /// </summary>
        public override Border3DSide BorderSides
        {
            get
            {
                // only show the right edge
                //
                return Border3DSide.Right;
            }
        }

        /// <summary>
        /// Initializes the appearance
        /// </summary>
        /// <param name="appearance"></param>
        /// <param name="requestedProps"></param>
        protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
        {
            monthViewMulti.ResolveWeekHeaderAppearance(this.Week, ref appearance, ref requestedProps, false);
        }

        /// <summary>
        /// Handle drawing the foreground
        /// </summary>
        protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
            if (this.monthViewMulti.WeekNumbersVisible)
            {
                if (this.monthViewMulti.OverrideFontSettings)
                {
                    this.monthViewMulti.InitializeFontOverride(ref drawParams.AppearanceData);

                    float defaultSize;

                    if (drawParams.AppearanceData.HasPropertyBeenSet(AppearancePropFlags.FontData))
                        defaultSize = drawParams.AppearanceData.FontData.SizeInPoints;
                    else
                        defaultSize = this.Control.Font.SizeInPoints;

                    // The point size is scaled down from the appearance font when set, otherwise
                    // from the control font.
                    defaultSize = defaultSize * UltraMonthViewMultiBase.MetricInfo.WeekNumberPercent;

                    drawParams.AppearanceData.FontData.SizeInPoints = defaultSize;
                }

                base.DrawForeground(ref drawParams);
            }
        }

        /// <summary>
        /// Associated with a week for selection purposes
        /// </summary>
        public override ISelectableItem SelectableItem
        {
            get
            {
                if (this.monthViewMulti.AllowWeekSelection)
                {
                    // Selecting a week number selects the whole week. When week selection is off,
                    // selection falls through to the parent element.
                    if(monthViewMulti.UseAlternateSelectedDateRanges)
                        return this.Week.AlternateSelectableItem;

                    return this.Week;
                }
                else if (this.Parent != null)
                {
                    return this.Parent.SelectableItem;
                }

                return null;
            }
        }

        /// <summary>
        /// Must handle drawing the background separately
        /// </summary>
        protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {
            drawParams.DrawBackColor(this.RectInsideBorders);
        }

        #region AppStyling
        /// <summary>
        /// Returns the current role. Overridden - May return null.
        /// </summary> 
        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get
            {
                UltraScheduleControlBase ultraScheduleControlBase = UltraMonthViewMultiBase.GetMonthViewMultiBase(this.Control);
                UltraScheduleControlRoleBase uiRole = ultraScheduleControlBase != null ?
                    ultraScheduleControlBase.ScheduleControlRole : null;

                ScheduleControlBaseApplicationStylingRole role = ScheduleControlBaseApplicationStylingRole.ScheduleWeekHeader;

                // When no control or role is found, uiRole is null here and this call throws.
                return uiRole.GetRole(role);
            }
        }
        #endregion // AppStyling
    }
}
