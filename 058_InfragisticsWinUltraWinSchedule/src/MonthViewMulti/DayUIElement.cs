using System;
using System.Windows.Forms;
using System.Drawing;
using Drawing = System.Drawing;
using ComponentModel = System.ComponentModel;
using Collections = System.Collections;

using Infragistics.Win;
using Infragistics.Shared;

using Infragistics.Win.UltraWinSchedule.MonthViewMulti;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
    /// <summary>
    ///  The DayUIElement class.
    /// </summary>
    public class DayUIElement : TextUIElement
    {
        /// <summary>
        /// Initial DayUIElement Appearance
        /// </summary>
        internal static AppearanceData defaultAppData;

        /// <summary>
        /// Sets the shared base appearance: a transparent background with the day number aligned
        /// right and centred vertically.
        /// </summary>
        static DayUIElement()
        {
            defaultAppData = new AppearanceData();
            defaultAppData.BackColor = Color.Transparent;
            defaultAppData.TextHAlign = HAlign.Right;
            defaultAppData.TextVAlign = VAlign.Middle;
        }

		#region Private Members

		private DateTime date = DateTime.Today;
		private Day day = null;
        private int visibleWeek = 0;
		private UltraMonthViewMultiBase monthViewMulti = null;
		private Border3DSide borderSides = 0;
		private AccessibleObject accessibleObject = null;
        private DayUIElementAppearanceCache dayUIElementAppearanceCache = null;

        #endregion // Private Members	

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DayUIElement"/> class.
        /// </summary>
        /// <param name="parent">Parent Element</param>
        /// <param name="date">Date</param>
        /// <param name="visibleWeek">VisibleWeek number</param>
        public DayUIElement(UIElement parent, DateTime date, int visibleWeek)
            : base(parent, date.Day.ToString())
        {
            // The owning control is captured once, before Reset, because Reset and every state
            // check read from it.
            this.monthViewMulti = (UltraMonthViewMultiBase)this.ControlElement.UltraControl;


            
            this.Reset(date, visibleWeek);

        }

        #endregion // Constructor

        #region Reset

        /// <summary>
        /// Re-targets the element to a new date so it can be reused. The cached Day is cleared and
        /// is loaded again lazily by the Day property.
        /// </summary>
        internal void Reset(DateTime date, int visibleWeek)
        {
            this.date = date;
            this.visibleWeek = visibleWeek;
            this.day = null;

            this.PrimaryContext = this.date;
            this.Text = this.date.Day.ToString();
            this.borderSides = this.CalculateBorderSides();

            // Determine this dayElements enabled state
            //
			UltraCalendarInfo calcInfo = this.monthViewMulti.CalendarInfo;
			// With no CalendarInfo the day is treated as enabled.
			this.Enabled = calcInfo != null ? calcInfo.IsDateEnabled(this.date) : true;

        }

        #endregion Reset

        #region GetStateInfo

        /// <summary>
        /// Collects the state flags that pick the day's appearance. All flags stay false when the
        /// element has no visible month.
        /// </summary>
        private void GetStateInfo(out bool isActive, out bool isSelected, out bool hasActivity,
			out bool isTrailing, out bool isAlternate)
        {
            UltraCalendarInfo calcInfo			= this.monthViewMulti.CalendarInfo;
            VisibleMonth      visibleMonth		= this.VisibleMonth;

			// Initialize return values
			//
            isAlternate = isTrailing = hasActivity = isSelected = isActive = false;

			if (null == visibleMonth || null == visibleMonth.Month)
				return;

			// Initialize local vars
			//
            Day active = calcInfo.ActiveDay;

            isActive	= active != null && active.Date == this.date;
            isSelected	= this.monthViewMulti.IsDateSelected(this.date);

			// Determine if any of logical day duration and offset is set and pass
			// that flag along so the activity check takes them into account.
			//
			bool hasLogicalDayDurationAndOffset = 
				TimeSpan.Zero != calcInfo.LogicalDayOffset 
				|| UltraCalendarInfo.defaultLogicalDayDuration != calcInfo.LogicalDayDuration;

            // Determine this day element's active state
            //
            hasActivity = calcInfo.DoesDayHaveActivityHelper(date, false, 
				monthViewMulti.FilteredByOwners, hasLogicalDayDurationAndOffset);

            // Set the day element's state properties
			//
			isTrailing = null != visibleMonth && date.Month != visibleMonth.Month.MonthNumber;

			// Alternate-month styling applies only when the month is marked alternate and the
			// control turns alternate appearances on.
			isAlternate = VisibleMonth.IsMonthAlternate(date.Month) && this.monthViewMulti.UseAlternateMonthAppearances;
        }

        #endregion // GetStateInfo

        #region CalculateBorderSides

        /// <summary>
        /// Chooses which cell borders to draw so that neighbouring cells share a single line
        /// instead of drawing doubles. Every cell draws its right edge. Top and left edges are
        /// added only where no neighbour or header supplies them.
        /// </summary>
        private Border3DSide CalculateBorderSides()
        {
            // Determine the border state
            //
			// If partial day borders are not used then draw the borders for all the cells.
			//
			if ( ! this.monthViewMulti.MonthSizeInfo.IsPartialDayBorder )
				return Border3DSide.All;

            Border3DSide borderSides = Border3DSide.Right;
            VisibleMonth visibleMonth = this.VisibleMonth;

            // Always display a top border if the week has a DayOfWeekHeader
            //
            if (this.visibleWeek == 0 && !visibleMonth.HasDayOfWeekHeader)
                borderSides |= Border3DSide.Top;

            // Display a left border if the first day of the week 
            // and the week number column is not displayed
            //
            if (!this.monthViewMulti.WeekNumbersVisible && this.date.DayOfWeek == this.monthViewMulti.MonthSizeInfo.FirstVisibleDayOfWeek)
                borderSides |= Border3DSide.Left;


            // Without leading days or placeholders, the first week starts partway along the row,
            // so the cells above it have no bottom edge. Those cells return early without a bottom
            // border, and week 1 draws its own top.
            if (!visibleMonth.ShowsLeadingDays && !this.monthViewMulti.PlaceHoldersVisible)
            {
                // Only display a left border if this is the first day in the month, and it is not
                // the first day of this week
                //
				if ( 0 == this.visibleWeek )
				{
					if ( 1 == this.date.Day 
						&& this.date.DayOfWeek != this.monthViewMulti.MonthSizeInfo.FirstVisibleDayOfWeek )
					{
						borderSides |= Border3DSide.Left;
					}
					// This early return leaves out the Bottom side for every week-0 cell on this
					// path.
					return borderSides;
				}
				else if ( 1 == this.visibleWeek )
				{
					borderSides |= Border3DSide.Top;
				}
            }

            borderSides |= Border3DSide.Bottom;

            return borderSides;
        }

        #endregion // CalculateBorderSides

        #region Date

        /// <summary>
        /// Returns the associated Date
        /// </summary>
        public DateTime Date
        {
            get { return this.date; }
        }

        #endregion // Date

        #region Day

        /// <summary>
        /// Returns the associated Day object
        /// </summary>
        public Day Day
        {
            // The Day is fetched lazily and cached. Reset clears it, so it always matches the
            // current date.
            get
            {
                if (this.day == null)
                    this.day = this.monthViewMulti.CalendarInfo.GetDay(this.date, true);

                return this.day;
            }
        }
        #endregion // Day

        #region IsLeading
        /// <summary>
        /// Returns a boolean indicating if the day represents a Leading day
        /// </summary>
        public bool IsLeading
        {
            get
            {
                VisibleMonth visibleMonth = this.VisibleMonth;

                if ( visibleMonth == null || visibleMonth.Month == null )
                    return false;
                else if (visibleMonth.Month.MonthNumber == this.date.Month)
                    return false;

                // A day outside the displayed month counts as leading only when it falls before
                // the 1st of that month. IsTrailing is the mirror case, after the last day of the
                // month.
                DateTime firstOfMonth = new DateTime(visibleMonth.Month.Year.YearNumber, visibleMonth.Month.MonthNumber, 1);

                return this.date < firstOfMonth;
            }
        }

        #endregion // IsLeading

        #region IsTrailing
        /// <summary>
        /// Returns a boolean indicating if the day represents a Trailing day
        /// </summary>
        public bool IsTrailing
        {
            get
            {
                VisibleMonth visibleMonth = this.VisibleMonth;

                if (visibleMonth == null || visibleMonth.Month == null)
                    return false;
                else if (visibleMonth.Month.MonthNumber == this.date.Month)
                    return false;

                DateTime trailingMonthDate = new DateTime(visibleMonth.Month.Year.YearNumber, visibleMonth.Month.MonthNumber, visibleMonth.Month.DaysInMonth);

                return trailingMonthDate < this.date;
            }
        }

        #endregion // IsTrailing		

        #region VisibleMonth

        private VisibleMonth VisibleMonth
        {
            get
            {
                VisibleMonth visibleMonth = this.GetContext(typeof(VisibleMonth), true) as VisibleMonth;

                return visibleMonth;
            }
        }

        #endregion // VisibleMonth

        #region DayUIElementAppearanceCache
        /// <summary>
        /// The state is recomputed on every call and the single cached instance is reinitialised
        /// with it, so it always reflects the current active, selected and activity state.
        /// </summary>
        private DayUIElementAppearanceCache DayUIElementAppearanceCache
        {
            get
            {
                bool isActive, isSelected, hasActivity;
                bool isTrailing, isAlternate;

                this.GetStateInfo(out isActive, out isSelected, out hasActivity, out isTrailing, out isAlternate);

                if (this.dayUIElementAppearanceCache == null)
                    this.dayUIElementAppearanceCache = new DayUIElementAppearanceCache(this.monthViewMulti, this.date, isActive, isSelected, hasActivity, isTrailing, isAlternate);
                else
                    this.dayUIElementAppearanceCache.Initialize(this.date, isActive, isSelected, hasActivity, isTrailing, isAlternate);

                return this.dayUIElementAppearanceCache;
            }
        }
        #endregion // DayUIElementAppearanceCache

        #region InitAppearance
		
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            VisibleMonth vm = this.VisibleMonth;
            DayUIElementAppearanceCache dayCache = this.DayUIElementAppearanceCache;

            // The full appearance is resolved only when the cache is marked dirty. Each request is
            // then answered by merging from the cache.
            if (dayCache.IsDirty)
            {
                AppearanceData dayAppData = new AppearanceData();

                AppearancePropFlags tmpFlags = AppearancePropFlags.AllRenderAndCursor;

				this.monthViewMulti.ResolveDayAppearance( this.date, vm, ref dayAppData, ref tmpFlags, false );

                dayCache.AppearanceData = dayAppData;
            }

            dayCache.MergeAppearance(ref appearance, ref requestedProps);
        }

        #endregion // InitAppearance

        #region BorderStyle

        /// <summary>
        /// Returns the border style which will be used to draw the UIElement. For the day that represents today
        /// a solid border is used when the day border style is left at its default.
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get
            {
                // In the Office2003, VisualStudio2005 and Office2007 view styles the day element
                // for the current day (today) is drawn with a border around it.
                //
                ViewStyle vs = this.monthViewMulti.ViewStyleResolved;
                // Today gets a solid border only in these view styles, and only when
                // BorderStyleDay is left at Default. An explicit setting always wins.
                if ( ( ViewStyle.Office2003 == vs || ViewStyle.VisualStudio2005 == vs
						|| ViewStyle.Office2007 == vs )
                    && this.Date.Date == DateTime.Today 
					&& UIElementBorderStyle.Default == this.monthViewMulti.BorderStyleDay )
                    return UIElementBorderStyle.Solid;

				// Respect the MonthViewMulti.BorderStyleDay setting.
				// 
				return this.monthViewMulti.BorderStyleDayResolved;
            }
        }

        #endregion // BorderStyle

        /// <summary>
        /// The border sides that will be drawn for this element.
        /// </summary>
        public override Border3DSide BorderSides 
        { 
            get
            {
				// When both this day and the previous day draw dotted or dashed borders, the left
				// edge is left out so the two patterns do not overlap on the shared line.
				if ( this.DisplaysSpecialBorders( ) && this.PreviousDayDisplaysSpecialBorders( ) )
					return this.borderSides & ~Border3DSide.Left;
				else
					return this.borderSides;
            }
        }


        #region ContinueDescendantSearch

        /// <summary>
        /// Used to determine if the current element is the dayelement that should be returned when looking
        /// for a day element by using the datetime or day as context
        /// </summary>
        /// <param name="type">Typeof Day or Datetime</param>
        /// <param name="contexts">Context to check</param>
        /// <returns></returns>
        protected override bool ContinueDescendantSearch(System.Type type, object[] contexts)
        {
            // There are no contexts
            //
            if (contexts == null)
                return true;

            for (int i = 0; i < contexts.Length; i++)
            {
                if (contexts[i] is DateTime)
                {
                    // ignore the time and return the correct day element
                    //
                    return ((DateTime)contexts[i]).Date == this.date.Date;
                }
                else if (contexts[i] is Day)
                {
                    // Once a Day object is cached, matching is by reference. Before that, only the
                    // date part is compared.
                    if (this.day != null)	// if the day element is already associated with a day
                        return (Day)contexts[i] == this.day;    // reference equals
                    else                    // else just compare the dates 
                        return ((Day)contexts[i]).Date == this.date.Date;
                }
            }

            // Contexts of any other type do not rule this element out.
            return true;
        }

        #endregion // ContinueDescendantSearch

        #region DrawsBackColor
        protected override bool DrawsBackColor
        {
            get
            {
                return true;
            }
        }
        #endregion // DrawsBackColor


        #region DrawImage
        /// <summary>
        /// Draws the background image using the various image valign and halign properties that may
        /// be set
        /// </summary>
        /// <param name="drawParams"></param>
        protected override void DrawImage(ref UIElementDrawParams drawParams)
        {
            // In DayNumber mode no image is drawn at all.
            if (this.monthViewMulti.DayDisplayStyle == DayDisplayStyle.DayNumber)
                return;

            Image image = drawParams.AppearanceData.Image as Image;

            // no image
            //
            if (image == null)
                return;

			// Registers animated images so the element is redrawn as frames change.
			AnimatedImageManager.AnimateImage( image, this );

            GraphicsUnit pixelUnit = GraphicsUnit.Pixel;
            Rectangle imageBounds = Rectangle.Ceiling(image.GetBounds(ref pixelUnit));
            Rectangle rcInner = this.RectInsideBorders;
            Region regionOld = null;

            // Need to clip the image inside the rect
            //
            if (rcInner.Width < this.Rect.Width ||
                rcInner.Height < this.Rect.Height)
            {
                regionOld = drawParams.Graphics.Clip;

                Region newRegion = new Region(rcInner);

                drawParams.Graphics.Clip = newRegion;

                // The new Region can be disposed right away because Graphics.Clip keeps its own
                // copy. The old clip from the getter is a copy too, which is why it is disposed
                // after it is restored.
                newRegion.Dispose();
            }

            // First clip the image inside the borders
            // Now adjust the align of the image to get it drawn correctly
            //
            DrawUtility.AdjustHAlign(drawParams.AppearanceData.ImageHAlign, ref imageBounds, rcInner);
            DrawUtility.AdjustVAlign(drawParams.AppearanceData.ImageVAlign, ref imageBounds, rcInner);


            // If the element is disabled, clone the image but wash it out first
            //
            if (this.Enabled)
                drawParams.DrawImage(image, imageBounds, new Rectangle(Point.Empty, image.Size), null);
            else
            {
                Image disabledImage = DrawUtility.CreateDisabledImage(image, Color.Transparent);
                drawParams.DrawImage(disabledImage, imageBounds, new Rectangle(Point.Empty, disabledImage.Size), null);
                // The washed-out copy is created for each paint and disposed straight after
                // drawing.
                disabledImage.Dispose();
            }

            // reset the graphics clip property
            //
            if (regionOld != null)
            {
                drawParams.Graphics.Clip = regionOld;
                regionOld.Dispose();
            }
        }
        #endregion // DrawImage

        #region DrawForeground
        // Overrode DrawForeground from TextUIElement since we will want to handle the displayStyle property.
        // If the display style is set to image only then don't display anything and just draw
        // the image in the DrawImage function. If display style is set to DayNumber then draw the
        // day number and no image. If it's image and day number then draw both, the image and the text.
        // 
        protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
            DayDisplayStyle displayStyle = this.monthViewMulti.DayDisplayStyle;

            // In Image mode the day number is drawn only when the appearance image is not an
            // Image, so the cell is not left blank.
            if (displayStyle == DayDisplayStyle.Image)
            {
                // If the appearance image is not an Image, then the image property will take care of displaying
                // the image in the DrawImage function.
                // 
                if (drawParams.AppearanceData.Image is Image)
                    return;
            }

            if (this.monthViewMulti.OverrideFontSettings)
                this.monthViewMulti.InitializeFontOverride(ref drawParams.AppearanceData);

            base.DrawForeground(ref drawParams);
        }
        #endregion DrawForeground

        #region GetContext

        /// <summary>
        /// Returns the context associated with the day element
        /// </summary>
        /// <param name="type">Tyep of context</param>
        /// <param name="checkParentElementContexts">Should parent contexts be checked</param>
        /// <returns>Corresponding context</returns>
        public override object GetContext(System.Type type, bool checkParentElementContexts)
        {
            // Day and DateTime requests are answered from this element. Any other type goes to the
            // parent only when asked to.
            if (type == typeof(Day))
                return this.Day;

            else if (type == typeof(DateTime))
                return this.date;

            else if (this.Parent != null && checkParentElementContexts != false)
                return this.Parent.GetContext(type);

            else
                return null;
        }

        #endregion // GetContext

        #region SelectableItem

        /// <summary>
        /// Returns the Day object
        /// </summary>
        public override Infragistics.Shared.ISelectableItem SelectableItem
        {
            get
            {
				// When alternate selected date ranges are in use, selection goes through the Day's
				// alternate item instead of the Day itself.
				return this.monthViewMulti.UseAlternateSelectedDateRanges ? this.Day.AlternateSelectableItem : this.Day;
			}
        }

        #endregion // SelectableItem

        #region DrawsFocusRect

        /// <summary>
        /// Specifies if the element will draw a focus rectangle if the element has focus
        /// </summary>
        protected override bool DrawsFocusRect
        {
            get
            {
                Day day = this.monthViewMulti.CalendarInfo.ActiveDay;

                return day != null && day.Date == this.date;
            }
        }

        #endregion // DrawsFocusRect

        #region OnMouseHover

        /// <summary>
        /// Displays Tooltip for the day element
        /// </summary>
        protected override void OnMouseHover()
        {
            base.OnMouseHover();

            if (!this.monthViewMulti.IsDesignMode)
				this.monthViewMulti.DisplayDayToolTip( this.date );
        }

        #endregion // OnMouseHover

        #region OnMouseLeave

        /// <summary>
        /// Hide the tooltip 
        /// </summary>
        protected override void OnMouseLeave()
        {
            if (!this.monthViewMulti.IsDesignMode)
                this.monthViewMulti.HideDayToolTip();

			base.OnMouseLeave();
        }

        #endregion // OnMouseLeave

        #region AdjustTextDisplayRect

        /// <summary>
        /// Shifts the text rectangle by the control's text adjustment size, depending on the
        /// resolved alignment. Example: with an adjustment of 2x1 and Right/Bottom alignment, the
        /// rectangle grows 2 wider, moves 2 left and moves 1 down.
        /// </summary>
        protected override void AdjustTextDisplayRect(ref System.Drawing.Rectangle displayRect)
        {
            AppearancePropFlags requestPropFlags =
                AppearancePropFlags.TextHAlign |
                AppearancePropFlags.TextVAlign;

            AppearanceData appData = new AppearanceData();

            Size textAdjustment = this.monthViewMulti.MonthSizeInfo.TextUIElementAdjustment;

            this.InitAppearance(ref appData, ref requestPropFlags);

            // Increase width by size adjustment and set left to center in original position
            //
            displayRect.Width += textAdjustment.Width;

            switch (appData.TextHAlign)
            {
                case HAlign.Left:
                    break;
                case HAlign.Center:
                    displayRect.X -= textAdjustment.Width;
                    break;
                case HAlign.Right:
                default:
                    displayRect.X -= textAdjustment.Width;
                    break;
            }

            switch (appData.TextVAlign)
			{
                case VAlign.Top:
                    displayRect.Y -= textAdjustment.Height;
                    break;
                case VAlign.Middle:
                    break;
                case VAlign.Bottom:
                default:
                    displayRect.Y += textAdjustment.Height;
                    break;
            }

        }

        #endregion // AdjustTextDisplayRect     
   
		#region OnDoubleClick

		protected override void OnDoubleClick( bool isAdjustableArea )
		{
            if (this.monthViewMulti is UltraMonthViewMulti)
            {
                UltraMonthViewMulti ultraMonthViewMulti = (UltraMonthViewMulti)this.monthViewMulti;
                // The dialog opens only on UltraMonthViewMulti, only when AutoAppointmentDialog is
                // on, and only on enabled dates.
                if (ultraMonthViewMulti.AutoAppointmentDialog && this.monthViewMulti.CalendarInfo.IsDateEnabled(this.date))
                {
                    Infragistics.Win.UltraWinSchedule.DayOfWeek dayOfWeek = ultraMonthViewMulti.CalendarInfo.DaysOfWeek[this.date.DayOfWeek];

                    if (dayOfWeek != null)
                    {
                        DateTime workDayStart = dayOfWeek.WorkDayStartTime;
                        DateTime workDayEnd = dayOfWeek.WorkDayEndTime;

                        // Take only the time part into account and use the date of the day.
                        //
                        workDayStart = new DateTime(this.date.Year, this.date.Month, this.date.Day, workDayStart.Hour, workDayStart.Minute, workDayStart.Second);
                        // The end takes its date from the start, so an end time earlier than the
                        // start time gives a range that ends before it begins. Milliseconds are
                        // dropped.
                        workDayEnd = new DateTime(workDayStart.Year, workDayStart.Month, workDayStart.Day, workDayEnd.Hour, workDayEnd.Minute, workDayEnd.Second);

                        ultraMonthViewMulti.CalendarInfo.DisplayAppointmentDialog(workDayStart, workDayEnd, true);
                    }
                }
            }

            // call base
            //
            base.OnDoubleClick(isAdjustableArea);
		}
        #endregion // OnDoubleClick        

		#region WantsMouseHoverNotification

		/// <summary>
		/// Specifies if the element should receive mouse hover notification
		/// </summary>
		protected override bool WantsMouseHoverNotification
		{
			get
			{
				return true;
			}
		}

		#endregion // WantsMouseHoverNotification

		#region Special Borders

		private bool MayDisplaySpecialBorders()
		{
			UIElementBorderStyle borderStyle = this.BorderStyle;

			// Only dotted and dashed borders are merged. Solid borders are always drawn on every
			// side.
			return borderStyle == UIElementBorderStyle.Dotted || borderStyle == UIElementBorderStyle.Dashed;
		}

		private bool DisplaysSpecialBorders()
		{
			if ( ! this.MayDisplaySpecialBorders() )
				return false;

			AppearanceData appData = new AppearanceData();
			AppearancePropFlags flags = AppearancePropFlags.BorderColor | AppearancePropFlags.BorderAlpha;

			this.InitAppearance(ref appData, ref flags);

			// Borders that are fully transparent are not displayed.
			//
			if ( appData.BorderAlpha == Alpha.Transparent 
				|| ( appData.BorderAlpha == Alpha.UseAlphaLevel && appData.AlphaLevel == 0 ) )
				return false;

			if ( appData.BorderColor == Color.Transparent )
				return false;

			return true;
		}

		private bool PreviousDayDisplaysSpecialBorders()
		{
			if ( this.Parent == null )
				return false;

			// The previous day is taken as the previous sibling element. The first child has no
			// previous day.
			int index = this.Parent.ChildElements.IndexOf(this);

			if ( index == 0 )
				return false;

			DayUIElement previousDay = this.Parent.ChildElements[index - 1] as DayUIElement;

			return previousDay != null && previousDay.DisplaysSpecialBorders();
		}

		private bool AdjacentToWeekNumbers()
		{
			if ( this.Parent == null )
				return false;

			int index = this.Parent.ChildElements.IndexOf(this);

			// Only the first cell in a row can sit next to the week-number column.
			if ( index != 0 )
				return false;

			UltraMonthViewMultiBase monthView = this.monthViewMulti;

			return monthView != null && monthView.WeekNumbersVisible;
		}

		#endregion // Special Borders

		#region PositionChildElements

		/// <summary>
		/// With partial day borders, the element is stretched by one pixel over each edge it does
		/// not draw, so the background covers the gap a neighbour's border would fill. With full
		/// borders it is left alone.
		/// </summary>
		protected override void PositionChildElements()
		{
			Border3DSide sides = this.CalculateBorderSides();

			if ( sides == Border3DSide.All )
				return;

			Rectangle rect = this.rectValue;

			bool mergedLeftBorder = this.DisplaysSpecialBorders() && this.PreviousDayDisplaysSpecialBorders();

			// Extend the element over the neighbouring borders that are not drawn.
			//
			if ( ( sides & Border3DSide.Left ) == 0 && ! mergedLeftBorder )
			{
				// The first cell is not stretched left so it does not overlap the week-number
				// column.
				if ( ! this.AdjacentToWeekNumbers() )
				{
					rect.X -= 1;
					rect.Width += 1;
				}
			}

			if ( ( sides & Border3DSide.Top ) == 0 )
			{
				WeekUIElement weekElement = this.GetAncestor(typeof(WeekUIElement)) as WeekUIElement;
				int visibleWeekNumber = weekElement != null ? weekElement.VisibleWeekNumber : 0;

				// In the first visible week there is no week above to share the edge with, so the
				// rectangle is not shifted.
				if ( visibleWeekNumber != 0 )
				{
					rect.Y += 1;
					rect.Height -= 1;
				}
			}

			if ( ( sides & Border3DSide.Bottom ) == 0 )
				rect.Height += 1;

			if ( ( sides & Border3DSide.Right ) == 0 )
				rect.Width += 1;

			this.rectValue = rect;
		}

		#endregion // PositionChildElements

		#region Accessibility Members

		#region IsAccessibleElement

        /// <summary>
        /// Returns a boolean indicating whether the element can have accesible children.
        /// Since, all the elements in the grid could have child accessible elements associated
        /// with it, this property is overridden and returns true.
        /// </summary>
        public override bool IsAccessibleElement
        {
            get
            {
                return true;
            }
        }

		#endregion // IsAccessibleElement

        #region AccessibilityInstance

        /// <summary>
        /// Returns an instance of the AccessibleObject associated with this UIElement
        /// </summary>
        public override AccessibleObject AccessibilityInstance
        {
            get
            {
                // Created once and cached, so later calls return the same accessible object for
                // this element.
                if (this.accessibleObject == null)
                {
					// The control may supply its own accessible object. DayAccessibleObject is
					// used only when there is no owning control.
					if ( null != this.monthViewMulti )
						this.accessibleObject = this.monthViewMulti.CreateAccessibilityInstance( this );
					else
						this.accessibleObject = new DayAccessibleObject(this).AccessibleObject;
				}

                return this.accessibleObject;
            }
        }

        #endregion // AccessibilityInstance

        #region UIRole

        /// <summary>
        /// Returns the UIRole for this element.
        /// </summary>
        /// <returns></returns>
        public override UIRole UIRole
        {
            get
            {
                UltraScheduleControlBase scheduleControl = UltraMonthViewMultiBase.GetMonthViewMultiBase(this.Control);
                UltraScheduleControlRoleBase role = scheduleControl != null ? scheduleControl.ScheduleControlRole : null;

                // This reads VisibleMonth.Month without a null check, so it expects the element to
                // be inside a month. "monthIndex" is true when the date lies outside the displayed
                // month.
                bool monthIndex = this.date.Month != this.VisibleMonth.Month.MonthNumber;
                bool isToday = this.date == DateTime.Today;

                ScheduleControlBaseApplicationStylingRole appRole = ScheduleControlBaseApplicationStylingRole.ScheduleDay;
                if (monthIndex)
                    appRole = isToday ? ScheduleControlBaseApplicationStylingRole.TrailingDayToday : ScheduleControlBaseApplicationStylingRole.TrailingDay;
                else
                    appRole = isToday ? ScheduleControlBaseApplicationStylingRole.ScheduleDayToday : ScheduleControlBaseApplicationStylingRole.ScheduleDay;

                return role.GetRole(appRole);
            }
        }

        #endregion // UIRole

        #region DayAccessibleObject

        /// <summary>
        /// Accessible object used for accessing information about the associated DayUIElement
        /// </summary>
		public class DayAccessibleObject : AccessibleObjectWrapper
        {
            #region Private Members

            private DayUIElement dayUIElement = null;

            private VisibleMonths visibleMonths = null;

            private int rows = 0;

            #endregion // Private Members

            #region Constructor

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="dayUIElement" cref="DayUIElement">DayUIElement</param>
            public DayAccessibleObject(DayUIElement dayUIElement)
            {
                if (dayUIElement == null)
                    throw new ArgumentNullException("dayUIElement");

                this.dayUIElement = dayUIElement;
            }

            #endregion // Constructor

            #region Properties

            #region Public Properties

			#region Bounds

			/// <summary>
			/// Returns a bounding rectangle.
			/// </summary>
			public override Rectangle Bounds
			{
				get
				{
					UIElement element = this.DayUIElement;
					
					if (element == null)
						return Rectangle.Empty;

					Control control = element.Control;

					// Screen coordinates need a window handle, so an element whose control has no
					// handle reports empty bounds.
					if (control == null || !control.IsHandleCreated)
						return Rectangle.Empty;

					return control.RectangleToScreen(element.ClipRect);
				}
			}

			#endregion // Bounds

			#region DefaultAction

			/// <summary>
			/// Default action associated with the accessible object.
			/// </summary>
			public override string DefaultAction
			{
				get
				{
					// No default action for this guy apparently.
					// 
					return string.Empty; 
				}
			}

			#endregion // DefaultAction

			#region Description

			/// <summary>
			/// Description of the accessible object.
			/// </summary>
			public override string Description
			{
				get
				{
					// Not implemented
					// 
					return null; 
				}
			}

			#endregion // Description

			#region Name

			/// <summary>
			/// Name of the accessible object.
			/// </summary>
			public override string Name
			{
				get
				{
					string name = base.Name;

					// An explicitly set name takes priority. Otherwise the long date string of the
					// day is used.
					if (name == null)
					{
						// Default Name is the long date string of the day
						// 
						name = this.DayUIElement.Date.ToLongDateString();
					}

					return name;
				}
				set
				{
					base.Name = value;
				}
			}

			#endregion // Name

			#region Parent

			/// <summary>
			/// Accessible object parent of this object.
			/// </summary>
			public override AccessibleObject Parent
			{
				get
				{
					AccessibleObject accessibleObject = null;

					WeekUIElement weekUIElement = this.DayUIElement.GetAncestor(typeof(WeekUIElement)) as WeekUIElement;

					if (weekUIElement != null)
						accessibleObject = weekUIElement.AccessibilityInstance;

					return accessibleObject;
				}
			}

			#endregion // Parent

			#region Role

			/// <summary>
			/// Role of the accessible object.
			/// </summary>
			public override AccessibleRole Role
			{
				get
				{
					return AccessibleRole.Cell;
				}
			}

			#endregion // Role

            #region State

            /// <summary>
            /// State of the DayUIElement
            /// </summary>
            public override AccessibleStates State
            {
                get
                {
                    AccessibleStates state = AccessibleStates.None;
                    
					if (!this.DayUIElement.Enabled)
                        state |= AccessibleStates.Unavailable;
                    else
                    {
                        UltraCalendarInfo calendarInfo = this.DayUIElement.monthViewMulti.CalendarInfo;

                        if (calendarInfo == null)
                            return state;

                        DateTime dayDate = this.DayUIElement.Date;

                        // A day whose weekday is hidden is reported as Invisible and gets no focus
                        // or selection states. Disabled days get only Unavailable.
                        bool visible = calendarInfo.DaysOfWeek[(DayOfWeekEnum)dayDate.DayOfWeek].Visible;

                        if (visible)
                        {
                            ISelectableItem ssi = this.DayUIElement.SelectableItem;
                            bool selectable = ssi.IsSelectable;
                            bool selected = ssi.IsSelected;
                            bool focused = calendarInfo.ActiveDay != null && calendarInfo.ActiveDay.Date == dayDate;

                            state |= AccessibleStates.Focusable;

                            if (selectable)
                                state |= AccessibleStates.Selectable;
                            if (selected)
                                state |= AccessibleStates.Selected;
                            if (focused)
                                state |= AccessibleStates.Focused;
                        }
                        else
                            state |= AccessibleStates.Invisible;
                    }

                    // Offscreen is added in every branch whenever Bounds is empty, which includes
                    // the case where the control has no handle yet.
                    if (this.Bounds.IsEmpty)
                        state |= AccessibleStates.Offscreen;

                    return state;
                }
            }

            #endregion // State

            #region Value

            /// <summary>
            /// Value of the accessible object.
            /// </summary>
            public override string Value
            {
                get
                {
                    // Days don't have values associated with them.
                    // 
                    return string.Empty; 
                }
                set
                {
                    // Do nothing. Getter should return string.Empty
                    // 
                }
            }

            #endregion // Value		

			#endregion // Public Properties

            #region Internal Properties

            internal DayUIElement DayUIElement
            {
                get
                {
                    return this.dayUIElement;
                }
            }

            #endregion // Internal Properties

            #endregion // Properties

            #region Methods

            #region Public Methods

			#region DoDefaultAction

			/// <summary>
			/// Perofrm the element specific default action.
			/// </summary>
			public override void DoDefaultAction()
			{
                // The default action selects this day only and makes it the active day.
                AccessibleSelection flags = AccessibleSelection.TakeFocus | AccessibleSelection.TakeSelection;
                this.Select(flags);
			}

			#endregion // DoDefaultAction

            #region GetChild

            /// <summary>
            /// Return indexed child.
            /// </summary>
            /// <param name="index">Index of the child.</param>
            public override AccessibleObject GetChild(int index)
            {
                return null;
            }

            #endregion // GetChild

            #region GetChildCount

            /// <summary>
            /// Return number of children.
            /// </summary>
            public override int GetChildCount()
            {
                return 0;
            }

            #endregion // GetChildCount

            #region GetFocused

            /// <summary>
            /// Return focused child. In our case, since we don't have any children, we can
            /// simply return this if we have focus.
            /// </summary>
            public override AccessibleObject GetFocused()
            {
                // A cell has no children, so it reports itself when it is focused and null when it
                // is not. The same holds for GetSelected.
                if ((this.State & AccessibleStates.Focused) != AccessibleStates.Focused)
                    return null;

                return this.AccessibleObject;
            }

			#endregion // GetFocused

			#region GetMarshallingControl

			/// <summary>
			/// Returns the control to be used for interop marshalling
			/// </summary>
			/// <returns>Control to use as the marshalling control.</returns>
			protected override Control GetMarshallingControl()
			{
				return this.DayUIElement.Control;
			}

			#endregion // GetMarshallingControl

			#region GetSelected

			/// <summary>
			/// Return selected child.
			/// </summary>
			public override AccessibleObject GetSelected()
			{
				if ((this.State & AccessibleStates.Selected) != AccessibleStates.Selected)
					return null;

				return this.AccessibleObject;
			}

			#endregion // GetSelected

			#region Help

			/// <summary>
			/// Help associated with the object.
			/// </summary>
			public override string Help
			{
				get
				{
					// Not implemented.
					// 
					return null;
				}
			}

			#endregion // Help

			#region HitTest

			/// <summary>
			/// Perform hit test using specified coordinates.
			/// </summary>
			/// <param name="x">X coordinate.</param>
			/// <param name="y">Y coordinate.</param>
			public override AccessibleObject HitTest(int x, int y)
			{
				return base.HitTest(x, y);
			}

			#endregion // HitTest

			#region Navigate

			/// <summary>
			/// Navigate to the next element.
			/// </summary>
			/// <param name="navdir">The value of the AccessibleNavigation enumeration.</param>
			public override AccessibleObject Navigate(AccessibleNavigation navdir)
			{				
				AccessibleObject al = null;

				#region Setup
				
				// Get the parent UltraMonthViewMultiBase
				UltraMonthViewMultiBase monthView = this.DayUIElement.monthViewMulti;

				if (monthView == null)
					return null;
				
				// Get the MonthUIElement
				MonthUIElement monthUI = this.DayUIElement.GetAncestor(typeof(MonthUIElement)) as MonthUIElement;

				// None found. No place to go.
				if (monthUI == null)
					return null;

				// Get all the visible months from the UltraMonthViewMultiBase.
				visibleMonths = monthView.VisibleMonths;				
			
				// Get the current VisibleMonth from the MonthUIElement.
				VisibleMonth visibleMonth = monthUI.VisibleMonth;

				// Get the Rows and Columns from the UltraMonthViewMultiBase.
				Size dimensions = monthView.MonthDimensionsResolved;
				int columns = dimensions.Width;
				// Stored for the same reason as visibleMonths, so the vertical helper can tell
				// whether a row of months exists below.
				this.rows = dimensions.Height;

				// Get the indexes of the owner VisibleMonth.
				// 
				int row = visibleMonth.Row;
				int column = visibleMonth.Col;
				int index = visibleMonth.Index;

				// Get the DayUIElement's ancestor WeekUIElement.
				WeekUIElement weekUIElement = this.DayUIElement.GetAncestor(typeof(WeekUIElement)) as WeekUIElement;
				if (weekUIElement == null)
					return null;

				// Get the Weeks from the owner VisibleMonth.
				Week[] weeks = visibleMonth.Weeks;

				// Convert them to an ArrayList.
				// 
				System.Collections.ArrayList weeksArrayList = new System.Collections.ArrayList(weeks);

				// Get the Count of the ArrayList.
				int weekCount = weeksArrayList.Count;

				// Get the index of the current week.
				int weekIndex = weeksArrayList.IndexOf(weekUIElement.Week);

				// Get the current week's VisibleDayElements.
				DayUIElement[] dayElements = weekUIElement.VisibleDayElements;

				// Convert them to an ArrayList.
				System.Collections.ArrayList dayElementsArrayList = new System.Collections.ArrayList(dayElements);

				// Get the Count of the ArrayList.
				int dayElementCount = dayElementsArrayList.Count;

				// Get the index of this DayUIElement.
				int dayElementIndex = dayElementsArrayList.IndexOf(this.DayUIElement);

				#endregion // Setup

				#region Right/Left/Next/Prev
				
				switch (navdir)
				{
					case AccessibleNavigation.Right:
					{
						if (dayElementIndex < dayElementCount - 1)
						{
							al = dayElements[++dayElementIndex].AccessibilityInstance;
						}
						else // last DayUIElement of the week
						{
							// Right and Left cross only into the next or previous month in the
							// same row of months, keeping the same week index. At the edge of the
							// grid the result stays null and the base navigation takes over.
							if (column < columns - 1)
							{
								// Get the next VisibleMonth in the row.
								VisibleMonth nextVisibleMonth = visibleMonths[row, column + 1];

								// Test to see if that VisibleMonth still has these
								// Weeks.
								if (weekIndex < nextVisibleMonth.Weeks.Length)
								{
									// It does. Get its AccessibilityInstance.
									al = GetDayAccessibleObject(nextVisibleMonth, weekIndex, 0);
								}
							}
						}

						break;
					}
					case AccessibleNavigation.Left:
					{
						if (dayElementIndex > 0)
						{
							al = dayElements[--dayElementIndex].AccessibilityInstance;
						}
						else // first DayUIElement of the week
						{
							if (column > 0)
							{
								// Get the prev VisibleMonth in the row.
								VisibleMonth previousVisibleMonth = visibleMonths[row, column - 1];

								// Test to see if that VisibleMonth still has these
								// Weeks.
								if (weekIndex < previousVisibleMonth.Weeks.Length)
								{
									// It does. Get its AccessibilityInstance.
									al = GetDayAccessibleObject(previousVisibleMonth, weekIndex, -1);
								}
							}
						}

						break;
					}
					case AccessibleNavigation.Next:
					{
						if (dayElementIndex < dayElementCount - 1)
						{
							al = dayElements[++dayElementIndex].AccessibilityInstance;
						}
						else // last day element of the week
						{
							if (weekIndex < visibleMonth.Weeks.Length - 1)
							{
								al = GetDayAccessibleObject(visibleMonth, weekIndex + 1, 0);
							}
							else // last week of the month
							{
								// Next and Previous follow the linear month order given by
								// VisibleMonth.Index, wrapping from the last day of a month to the
								// first day of the next, and the reverse.
								if (index + 1 < visibleMonths.Count)
								{
									VisibleMonth next = visibleMonths[index + 1];

									al = GetDayAccessibleObject(next, 0, 0);
								}
							}
						}

						break;
					}
					case AccessibleNavigation.Previous:
					{
						if (dayElementIndex > 0)
						{
							al = dayElements[--dayElementIndex].AccessibilityInstance;
						}
						else // first day element of the week
						{

							if (weekIndex > 0)
							{
								al = GetDayAccessibleObject(visibleMonth, weekIndex - 1, -1);
							}
							else // first week of the first month
							{
								if (index - 1 >= 0)
								{
									// Get the prev month.
									VisibleMonth prev = visibleMonths[index - 1];
									
									al = GetDayAccessibleObject(prev, prev.Weeks.Length - 1, -1);
								}
							}
						}

						break;
					} 
					case AccessibleNavigation.Up:
					{
						if (weekIndex > 0)
						{
							al = GetDayAccessibleObjectVertical(visibleMonth, 
																weekIndex, 
																dayElementIndex, 
																visibleMonth, 
																weekIndex - 1,
																true);
						}
						else if (weekIndex == 0 && 
								 row > 0)
						{							
							// Get the monthToUpdate

							VisibleMonth monthToUpdate = visibleMonths[row - 1, column];  

							al = GetDayAccessibleObjectVertical(visibleMonth, 
																weekIndex, 
																dayElementIndex, 
																monthToUpdate, 
																monthToUpdate.Weeks.Length - 1,
																true);
						}

						break;
					}
					case AccessibleNavigation.Down:
					{
						if (weekIndex < visibleMonth.Weeks.Length - 1)
						{
							al = GetDayAccessibleObjectVertical(visibleMonth, 
																weekIndex, 
																dayElementIndex, 
																visibleMonth, 
																weekIndex + 1,
																false);
						}
						else if (weekIndex == visibleMonth.Weeks.Length - 1 && 
								 row < this.rows - 1)
						{

							// Get the monthToUpdate

							VisibleMonth monthToUpdate = visibleMonths[row + 1, column];
													                                             
							al = GetDayAccessibleObjectVertical(visibleMonth, 
																weekIndex, 
																dayElementIndex, 
																monthToUpdate, 
																0,
																false);
						}

						break;
					}
				}

				#endregion Right //Left/Next/Prev
				
				// We didn't find one, fall back on the subclassed object.
				//
				if (al == null)
					al = base.Navigate(navdir);

				return al;
			}

			#endregion	// Navigate

			#region Select

			/// <summary>
			/// Modifies selection or moves keyboard focus of the accessible object.
			/// </summary>
			/// <param name="flags">One of the AccessibleSelection values.</param>
            public override void Select(AccessibleSelection flags)
            {
				// If it's disabled, there is nothing to do.
				//
				if (!DayUIElement.Enabled)
					return;

                // Need the calendar for the selection operations.
                //
                UltraMonthViewMultiBase calendar = this.DayUIElement.monthViewMulti;

                // Get the Selectable object for this day.
                //
                ISelectableItem selectableItem = this.DayUIElement.SelectableItem;

                // TakeSelection = 16,
                //
                bool takeSelection = ((int)AccessibleSelection.TakeSelection == ((int)AccessibleSelection.TakeSelection & (int)flags));

                // TakeSelection selects only this item. The third argument is passed as true here
                // and false for RemoveSelection, and extending or adding uses the ExtendSelection
                // and AddSelection flags. Focus is handled on its own at the end.
                if (takeSelection)
                {
                    // Clear the selection with take focus,
                    // but do not take focus, otherwise the caption activity
                    // could end up with focus, and we don't want that.
                    //
                    calendar.SelectItem(selectableItem, false, true);
                }

				// RemoveSelection = 2,
                //
                bool removeSelection = ((int)AccessibleSelection.RemoveSelection == ((int)AccessibleSelection.RemoveSelection & (int)flags));

                if (removeSelection)
                {
                    calendar.SelectItem(selectableItem, false, false);
                }

                //AddSelection = 8,  // add to selection
                //ExtendSelection =4,// extend selection from current start
                //
                bool addSelection = (int)AccessibleSelection.AddSelection == ((int)AccessibleSelection.AddSelection & (int)flags);
                bool extendSelection = (int)AccessibleSelection.ExtendSelection == ((int)AccessibleSelection.ExtendSelection & (int)flags);

                if (addSelection || extendSelection)
                {
                    calendar.SelectItem(selectableItem, extendSelection, addSelection);
                }

                // TakeFocus = 1,
                // 
                bool takeFocus = (int)AccessibleSelection.TakeFocus == ((int)AccessibleSelection.TakeFocus & (int)flags);

                // Focus is handled after all selection changes. Setting ActiveDay is skipped when
                // the date already matches, so the active day is not assigned again without need.
                if (takeFocus)
                {
                    UltraCalendarInfo calendarInfo = calendar.CalendarInfo;
                    
                    // Make sure the calendar info is not null prior to doing anything.
                    // 
                    if (calendarInfo == null)
                        return;

                    // Get the current DateTime.
                    DateTime thisDate = this.DayUIElement.Date;

                    // See if it's the same as the ActiveDay.
                    bool isSameDate = calendarInfo.ActiveDay != null && 
                        calendarInfo.ActiveDay.Date == thisDate;

                    // If it is not, set it to the Day of this DayUIElement, which
                    // also sets the focus.
                    // 
                    if (!isSameDate)
                        calendarInfo.ActiveDay = this.DayUIElement.Day;
                }
            }

			#endregion // Select

			#endregion // Public Methods

            #region Private Methods

            #region Helper methods

            /// <summary>
            /// Returns the accessible object of the day at a given week and day position in a
            /// month. A dayIndex of -1 selects the last visible day of that week, which Left and
            /// Previous use to land at the end of a row.
            /// </summary>
            private AccessibleObject GetDayAccessibleObject(VisibleMonth visibleMonth, int weekIndex, int dayIndex)
            {
                AccessibleObject accessibleObject = null;                
                
                // Get the owner MonthUIElement.
                // 
                MonthUIElement monthUIElement = visibleMonth.UIElement;

                if (monthUIElement == null)
                    return null;

                // Get the Week object at the weekIndex. Make sure
                // it's valid.
                // 
                if (weekIndex < 0 || weekIndex >= monthUIElement.VisibleMonth.Weeks.Length)
                    return null;

                Week week = monthUIElement.VisibleMonth.Weeks[weekIndex];

                WeekUIElement weekUIElement = monthUIElement.GetDescendant(typeof(WeekUIElement), week) as WeekUIElement;

                if (weekUIElement == null)
                    return null;

                // Get the DayUIElement at the specified dayIndex. Make sure the
                // index is valid.
                // 
                if (dayIndex >= weekUIElement.VisibleDayElements.Length) 
                {
                    return null;
                }
                else if (dayIndex == -1)
                {
                    dayIndex = weekUIElement.VisibleDayElements.Length - 1;
                }

                DayUIElement dayUIElement = weekUIElement.VisibleDayElements[dayIndex];

                if (dayUIElement != null) {
                    accessibleObject = dayUIElement.AccessibilityInstance;
                }

                return accessibleObject;
            }

            /// <summary>
            /// Finds the day in the same weekday column of another week for Up and Down navigation.
            /// Short first and last weeks are padded to full width first, so days are matched by
            /// column and not by position within the week.
            /// </summary>
            private AccessibleObject GetDayAccessibleObjectVertical(VisibleMonth startMonth, 
                                                                    int startWeekIndex, 
                                                                    int startDayIndex, 
                                                                    VisibleMonth destMonth,
                                                                    int destWeekIndex,
                                                                    bool up)
            {
                AccessibleObject accessibleObject = null;

                // Get the owner MonthUIElement.
                // 
                MonthUIElement startMonthUIElement = startMonth.UIElement;

                if (startMonthUIElement == null)
                    return null;                

                MonthUIElement destMonthUIElement = destMonth.UIElement;

                if (destMonthUIElement == null)
                    return null;

                if (startWeekIndex < 0 || startWeekIndex >= startMonthUIElement.VisibleMonth.Weeks.Length)
                    return null;

                if (destWeekIndex < 0 || destWeekIndex >= destMonthUIElement.VisibleMonth.Weeks.Length)
                    return null;

                // Get the Week object at the weekIndex(es). 
                // 
                Week startWeek = startMonthUIElement.VisibleMonth.Weeks[startWeekIndex];
                Week destWeek = destMonthUIElement.VisibleMonth.Weeks[destWeekIndex];

                WeekUIElement startWeekUIElement = startMonthUIElement.GetDescendant(typeof(WeekUIElement), startWeek) as WeekUIElement;

                if (startWeekUIElement == null)
                    return null;

                WeekUIElement destWeekUIElement = destMonthUIElement.GetDescendant(typeof(WeekUIElement), destWeek) as WeekUIElement;

                if (destWeekUIElement == null)
                    return null;

                // Use week 1 instead of 0 due to potential for having header or placeholders in week 0.
                Week zeroWeek = startMonthUIElement.VisibleMonth.Weeks[1];

                WeekUIElement weekUIElement = startMonthUIElement.GetDescendant(typeof(WeekUIElement), zeroWeek) as WeekUIElement;

                if (weekUIElement == null)
                    return null;

                int columnTotalCount = weekUIElement.VisibleDayElements.Length;

                if (startDayIndex >= columnTotalCount)
                    return null;

                // Create two new empty DayUIElement arrays of the same length.
                // 
                DayUIElement[] startWeekDayElements = new DayUIElement[columnTotalCount];
                DayUIElement[] newDestWeekDayElements = new DayUIElement[columnTotalCount];

                // Get the VisibleDayElements
                // 
                DayUIElement[] oldStartWeekDayElements = startWeekUIElement.VisibleDayElements;
                DayUIElement[] oldDestWeekDayElements = destWeekUIElement.VisibleDayElements;
                    
                // Get their counts
                // 
                int startWeekDayCount = oldStartWeekDayElements.Length;
                int destWeekDayCount = oldDestWeekDayElements.Length;

                // Figure out where to start copying...
                // 
                int dayOffset;

                // First week of the month.
                // 
                if (startWeekIndex == 0)
                {
                    // A short first week is right-aligned: its days belong to the last columns, so
                    // they are copied after columnTotalCount - startWeekDayCount empty slots.
                    dayOffset = columnTotalCount - startWeekDayCount;
                    Array.Copy(oldStartWeekDayElements, 0, startWeekDayElements, dayOffset, startWeekDayCount);
                }
                else if (startWeekIndex == startMonthUIElement.VisibleMonth.Weeks.Length - 1)
                {
                    // A short last week is left-aligned, so its days fill the first columns and
                    // the trailing slots stay null.
                    Array.Copy(oldStartWeekDayElements, 0, startWeekDayElements, 0, startWeekDayCount);
                }
                else
                {
                    // If it's in the middle of any month it will always be at the 0 index (because the header and/or placeholders
                    // are in month 0)
                    // 
                    startWeekDayElements = oldStartWeekDayElements;
                }

                // The destination week is aligned by the same rules as the start week, so a given
                // index means the same column in both arrays.
                if (destWeekIndex == 0)
                {
                    dayOffset = columnTotalCount - destWeekDayCount;
                    Array.Copy(oldDestWeekDayElements, 0, newDestWeekDayElements, dayOffset, destWeekDayCount);
                }
                else if (destWeekIndex == destMonthUIElement.VisibleMonth.Weeks.Length - 1)
                {
                    Array.Copy(oldDestWeekDayElements, 0, newDestWeekDayElements, 0, destWeekDayCount);
                }
                else
                {
                    // If it's in the middle of any month it will always be at the 0 index (because the header and/or placeholders
                    // are in month 0)
                    // 
                    newDestWeekDayElements = oldDestWeekDayElements;
                }
                
                int count = 0;
                for (int x = 0; x < startWeekDayElements.Length; x++)
                {
                    // If it is null, then increment our count until it is not null.
                    // 
                    if (startWeekDayElements[x] == null)
                        count++;
                    else
                        break;
                }

                // Now get the DayUIElement from the new array at that index and assign its
                // AccessiblityInstance to the return value.
                // 
                DayUIElement dayUIElement = newDestWeekDayElements[startDayIndex + count];

                // A null slot means the destination week has no day in this column (a short first
                // or last week), so the search moves one more week in the direction of travel,
                // crossing into the month above or below when the week runs out.
                if (dayUIElement == null)
                {
                    // There is no day in that position, so repeat the search with the
                    // adjacent week in the direction of navigation.

                    if (up)
                    {
                        if (destWeekIndex > 0)
                        {
                            accessibleObject = GetDayAccessibleObjectVertical(startMonth, startWeekIndex, startDayIndex, destMonth, destWeekIndex - 1, true);
                        }
                        else if (destWeekIndex == 0)
                        {
                            int row = destMonth.Row;
                            int column = destMonth.Col;

                            if (row > 0)
                            {
                                // This reads the visibleMonths field, which is only set in
                                // Navigate, so the helper must be reached from Navigate.
                                VisibleMonth prevVisibleMonth = visibleMonths[row - 1, column];

                                accessibleObject = GetDayAccessibleObjectVertical(startMonth, startWeekIndex, startDayIndex, prevVisibleMonth, prevVisibleMonth.Weeks.Length - 1, true);
                            }
                        }
                    }
                    else
                    {
                        if (destWeekIndex < destMonth.Weeks.Length - 1)
                        {
                            accessibleObject = GetDayAccessibleObjectVertical(startMonth, startWeekIndex, startDayIndex, destMonth, destWeekIndex + 1, false);
                        }
                        else if (destWeekIndex == destMonth.Weeks.Length - 1)
                        {
                            int row = destMonth.Row;
                            int column = destMonth.Col;
                            
                            // this.rows is also set only in Navigate, which makes the same order
                            // assumption.
                            if (row < this.rows - 1)
                            {
                                VisibleMonth nextVisibleMonth = visibleMonths[row + 1, column];

                                accessibleObject = GetDayAccessibleObjectVertical(startMonth, startWeekIndex, startDayIndex, nextVisibleMonth, 0, false);
                            }
                        }
                    }
                }
                else 
                {
                    accessibleObject = dayUIElement.AccessibilityInstance;
                }

                return accessibleObject;
            }
            #endregion // Helper methods

            #endregion // Private Methods

            #endregion // Methods

		}

		#endregion // DayAccessibleObject        

        #endregion // Accessibility Members
    }
}
