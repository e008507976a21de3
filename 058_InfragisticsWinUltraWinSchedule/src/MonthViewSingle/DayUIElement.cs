/*
 * Lays out, draws and describes one day cell of a single-month schedule view. A week row builds
 * the cell with a column position and a date, and InitDate re-targets it when it is reused.
 * PositionChildElements adds the day-number header first, then stacks single-day holidays,
 * appointments and notes downward in the cached activity area, shrinking that area as each item is
 * placed. GetNextSingleDayActivityArea finds free vertical gaps between rectangles already in use.
 * The cell also resolves borders, appearance and header text, supports accessibility navigation,
 * and draws a per-day bitmap from a control-level cache whose pixels the mouse handlers read to
 * build tooltip text. The static fields tt, prevToolTipPoint and lastDateTimeStartBlock are shared
 * by every day cell.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing.Drawing2D;

using Infragistics.Win.UltraWinSchedule;

using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Velneto.RISr2.r2Common.ControlIntercept;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// UIElement for a calendar day
	/// </summary>
	public class DayUIElement : UIElement, IAccessibleDayUIElement
	{
		/// <summary>
		/// The day this cell shows. It may carry a time of day, so most comparisons go through
		/// .Date or RemoveTime.
		/// </summary>
		private System.DateTime date;
		/// <summary>
		/// Static, so the value is shared across all day cells. GetToolTipString writes it by
		/// turning a minute-based TimeSpan's ticks into a DateTime, so it holds a minute offset as
		/// a time of day on the earliest DateTime day.
		/// </summary>
		public static System.DateTime lastDateTimeStartBlock;
		/// <summary>
		/// Lazily filled by the Day property. InitDate clears it when the date changes, so a reused
		/// cell never returns the Day of its previous date.
		/// </summary>
		private Day day = null;
		/// <summary>
		/// Column index within the week row. IsFirstInRow, IsLastInRow and GetBorderSides compare
		/// it with the visible header count. It stays -1 until the constructor or InitDate sets it.
		/// </summary>
		private int visiblePosition = -1;
		/// <summary>
		/// Cached band below the header where activities are stacked. Its size being empty means
		/// MultiDayActivityArea must rebuild it. DecreaseMultiDayActivityAreaHeight moves its top
		/// down as items are placed.
		/// </summary>
		private Rectangle multiDayActivityArea = new Rectangle( 0, 0, 0, 0 );
		/// <summary>
		/// Created once by the DayNumberElement property and reused across layouts.
		/// PositionChildElements always adds it first so it stays lowest in z-order.
		/// </summary>
		private DayNumberUIElement dayNumberElement = null;
		/// <summary>
		/// InitDate resets this to false. Otherwise it changes only through the public setter.
		/// </summary>
		private bool moreActivityIndicatorVisible = false;
		/// <summary>
		/// Cache for AccessibilityInstance. InitDate clears it so the object is rebuilt for the new
		/// date.
		/// </summary>
		private AccessibleObject accessibleObject = null;

        /// <summary>
        /// DayUIElement constructor
        /// </summary>
        /// <param name="parent">Parent element of new <see cref="DayUIElement" /></param>
        /// <param name="visiblePosition">Index of day from start of month</param>
        /// <param name="date">Date of day</param>
		public DayUIElement( UIElement parent, int visiblePosition, System.DateTime date ) : base( parent )
					{
			// The owning control is cast to UltraMonthViewSingle, so this cell requires that host
			// type. Enabled is only ever turned off here, for dates the calendar info rejects; it
			// is not set to true.
			this.visiblePosition = visiblePosition;
			this.date = date;
            UltraMonthViewSingle oMonth = (UltraMonthViewSingle)this.Control;
            if (!oMonth.CalendarInfo.IsDateEnabled(Date))
                this.Enabled = false;
		}

		/// <summary>
		/// Re-targets a pooled cell to another date and column and resets every cache that depends
		/// on the date.
		/// </summary>
		internal void InitDate( int visiblePosition, System.DateTime date )
		{
			this.accessibleObject = null;
			// The cached Day is kept only when the full DateTime value is unchanged. Any
			// difference, including time of day, drops it.
			if ( null != this.day  )
				if (this.date != date) this.day = null;

			this.visiblePosition = visiblePosition;
			this.date = date;
            // Unlike the constructor, this sets Enabled in both directions, because the cell may
            // have been disabled for its previous date.
            UltraMonthViewSingle oMonth = (UltraMonthViewSingle)this.Control;
            if (!oMonth.CalendarInfo.IsDateEnabled(Date))
                this.Enabled = false;
            else
                this.Enabled = true;
			// An empty size makes MultiDayActivityArea rebuild the band from the current bounds on
			// next access.
			this.multiDayActivityArea = Rectangle.Empty;
			this.moreActivityIndicatorVisible = false;
		}

		/// <summary>
		/// Goes through the DayNumberElement property, so calling this also refreshes Enabled and
		/// creates the header element if it is missing.
		/// </summary>
		internal Infragistics.Win.UltraWinSchedule.MonthViewSingle.DayNumberUIElement GetDayNumberUIElement()
		{
			return this.DayNumberElement;
		}

		/// <summary>
		/// Date of day
		/// </summary>
		public System.DateTime Date
		{
			get
			{
				return this.date;
			}
		}

		/// <summary>
		/// <see cref="Day" /> object for DayUIElement
		/// </summary>
		public Day Day
		{
			get
			{
				// Passing true lets the calendar info create a Day when none exists. This differs
				// from the false lookups in layout and in HasMultiDayActivity, which avoid
				// creating one.
				if ( null == this.day )
					this.day = ((UltraMonthViewSingle)this.Control).CalendarInfo.GetDay( this.date, true );

				return this.day;
			}
		}

		/// <summary>
		/// Called to determine if an element has a specific context within it.
		/// </summary>
		/// <param name="type">The type of context to check for.</param>
		/// <param name="checkParentElements">True to check the context of parent elements.</param>
		/// <returns>Returns a valid context object of the specified type if found and null if it is not found.</returns>
		public override object GetContext( System.Type type, bool checkParentElements )
		{
			// A request for a Day goes through the Day property, so it creates the Day if needed.
			// Other types go to the parent only when checkParentElements is true; otherwise they
			// return null.
			if ( type == typeof(Day) )
				return this.Day;
			else if ( type == typeof(System.DateTime) )
				return this.Date;
			else if ( checkParentElements && null != this.Parent )
				return this.Parent.GetContext( type );

			return null;
		}

		/// <summary>
		/// Descendant found (GetDescendant method called)
		/// </summary>
		/// <param name="type">Type of descendant to search for</param>
		/// <param name="contexts">Context to find</param>
		/// <returns>True to continue searching, otherwise false.</returns>
		protected override bool ContinueDescendantSearch( System.Type type, object[] contexts )
		{
			// Only the first context that is a DateTime or a Day decides the result; later entries
			// are never examined. Time of day is ignored. For a Day context, a cached Day is
			// matched by reference, otherwise by its date. No matching context type means keep
			// searching.
			if ( null == contexts )
				return true;

			for ( int i = 0; i < contexts.Length; i++ )
			{
				if ( contexts[i] is System.DateTime )
					return this.date.Date == ((System.DateTime)contexts[i]).Date;
				else if ( contexts[i] is Day )
				{
					if ( null != this.day )
						return this.day == (Day)contexts[i];

					return ((Day)contexts[i]).Date == this.date.Date;
				}
			}
			return true;
		}

		/// <summary>
		/// Provides the <see cref="ISelectableItem"/> that represents this element. 
		/// </summary>
		public override Infragistics.Shared.ISelectableItem SelectableItem
		{
			get
			{
				// Both branches read the Day property, so the Day object is created even when only
				// the alternate item is wanted.
				UltraScheduleControlBase scheduleControl = this.Control as UltraScheduleControlBase;
				if ( null != scheduleControl && scheduleControl.UseAlternateSelectedDateRanges )
					return this.Day.AlternateSelectableItem;
				else
					return this.Day;
			}
		}

		/// <summary>
		/// Day position from beginning of month
		/// </summary>
		public int VisiblePosition
		{
			get
			{
				return this.visiblePosition;
			}
		}
        /// <summary>
        /// Builds the band below the day header on first use and then returns the cache. Example,
        /// not Office2007: inner top 100, height 80, header 18, padding 3 gives top 121 and height
        /// 59. Showing the click-to-add indicator with a 20-pixel appointment height trims that to
        /// 39. Size.IsEmpty needs both width and height to be zero, so a band whose height is used
        /// up, with its width still set, stays cached.
        /// </summary>
        internal System.Drawing.Rectangle MultiDayActivityArea
        {
            get
            {
                if (this.multiDayActivityArea.Size.IsEmpty)
                {
                    UltraMonthViewSingle scheduleControl = this.Control as UltraMonthViewSingle;
                    bool isOffice2K7 = (scheduleControl.ViewStyleResolved == ViewStyle.Office2007);

                    Rectangle bounds = this.RectInsideBorders;

                    // With the Office2007 style the band's top shifts down 1 pixel when no top
                    // border is drawn, and up 1 pixel for today's two-colour border.
                    if (isOffice2K7)
                    {
                        Border3DSide borderSides = this.BorderSides;
                        UIElementBorderStyle borderStyle = this.BorderStyle;
                        bool drawTopBorder = ((borderSides & Border3DSide.Top) == Border3DSide.Top);
                        bool drawTodayBorder = (borderStyle == UIElementBorderStyle.TwoColor);
                        if (!drawTopBorder)
                            bounds.Y += 1;
                        else if (drawTodayBorder)
                            bounds.Y -= 1;
                    }

                    int elementHeight = bounds.Height;
                    int elementTop = bounds.Top;

                    // Before the first layout the header element may still have zero height, so
                    // the control's header height for this date is used instead.
                    DayNumberUIElement dayNumber = this.DayNumberElement;
                    int dayNumberHeight = (null != dayNumber) ? dayNumber.Rect.Height : 0;
                    if (dayNumberHeight == 0)
                        dayNumberHeight = scheduleControl.GetDayHeaderHeight(this.Date);
                    int topPadding = (isOffice2K7) ? 0 : 3;

                    elementHeight -= (dayNumberHeight + topPadding);
                    elementTop += (dayNumberHeight + topPadding);

                    // Only the height is trimmed, so the click-to-add strip is kept free at the
                    // bottom of the band while the top stays put.
                    if (scheduleControl.ShowClickToAddIndicatorResolved)
                        elementHeight -= scheduleControl.GetAppointmentRectHeight(null);

                    // X and width come from the bounds; only the top and height are replaced.
                    this.multiDayActivityArea = bounds;
                    this.multiDayActivityArea.Y = elementTop;
                    this.multiDayActivityArea.Height = elementHeight;
                }

                return this.multiDayActivityArea;
            }
        }
		/// <summary>
		/// Property : Determines if the MoreActivityIndicator should show
		/// </summary>
		public bool MoreActivityIndicatorVisible
		{
			get
			{
				return this.moreActivityIndicatorVisible;
			}
			set
			{
				this.moreActivityIndicatorVisible = value;
			}
		}

		internal Owner Owner
		{
			get
			{
				OwnerUIElement ownerElement = this.GetAncestor(typeof(OwnerUIElement)) as OwnerUIElement;
				return ownerElement != null ? ownerElement.Owner : null;
			}
		}

		internal void DecreaseMultiDayActivityAreaHeight(int amount)
		{
			// Moves the band's top down by amount and keeps the bottom fixed, clamping at zero
			// height. Example: Y 121, height 59, amount 22 gives Y 143, height 37. Amount 60 gives
			// Y 180, height 0.
			Rectangle area = this.MultiDayActivityArea;

			if (amount >= area.Height)
			{
				area.Y = area.Bottom;
				area.Height = 0;
			}
			else
			{
				area.Y += amount;
				area.Height -= amount;
			}

			this.multiDayActivityArea = area;
		}

		private int GetRow()
		{
			// The parent must be a WeekUIElement. Its visible position is the row index used for
			// the first-cell test in GetDisplayString.
			WeekUIElement weekElement = (WeekUIElement)this.Parent;
			return weekElement.VisiblePosition;
		}

		/// <summary>
		/// <see cref="UIElement.BorderStyle"/>
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				// The full DateTime is compared with DateTime.Today, so a date that carries a time
				// of day never gets the today border.
				UltraMonthViewSingle scheduleControl = (UltraMonthViewSingle)this.Control;
				if ( this.date == System.DateTime.Today &&
					scheduleControl.ViewStyleResolved == ViewStyle.Office2007 )
					return UIElementBorderStyle.TwoColor;
				else
					return scheduleControl.BorderStyleDayResolved;
			}
		}

		/// <summary>
		/// <see cref="UIElement.BorderSides"/>
		/// </summary>
		public override Border3DSide BorderSides
		{
			get 
			{
				// When no border style applies, no sides are drawn and the merge logic in
				// GetBorderSides is skipped.
				if ( this.BorderStyle == UIElementBorderStyle.None )
					return 0;
				else
					return this.GetBorderSides();
			}
		}

		/// <summary>
		/// Clip children to this element's <see cref="UIElement.RectInsideBorders" />
		/// </summary>
		protected override bool ClipChildren
		{
			get
			{
				// return false because we want to draw multi day activity
				// beyond the bounds of this element
				return false;
			}
		}

		private Infragistics.Win.UltraWinSchedule.MonthViewSingle.DayNumberUIElement DayNumberElement
		{
			get
			{
				// Every access refreshes Enabled from the calendar info, even when the caller only
				// wants the element.
				UltraMonthViewSingle scheduleControl = (UltraMonthViewSingle)this.Control;
				if (! scheduleControl.CalendarInfo.IsDateEnabled (this.Date))
					this.Enabled = false;
				else
					this.Enabled = true;

				if ( null == this.dayNumberElement )
					this.dayNumberElement = new DayNumberUIElement( this );

				return this.dayNumberElement;
			}
		}

		/// <summary>
		/// <see cref="UIElement.PositionChildElements" />
		/// </summary>
		protected override void PositionChildElements()
		{
			// Skips layout while the control is hidden, has no form, or sits in an MDI child that
			// is not active; a control that prints is laid out without a form.
			Form form = this.Control.FindForm();
			// Printing is checked first because a control that prints still needs layout when it
			// has no visible form.
			if ( false == ((UltraScheduleControlBase)this.Control).IsPrint &&
				(false == this.Control.Visible ||
				null == form ||
				(null != form.MdiParent && form.MdiParent.ActiveMdiChild != form)) )
			{
				// Do not position elements because the control cannot be seen. When the control comes back into view, its
				// elements will be dirty and get repositioned at that point.
				return;
			}

            // Rect includes the borders and RectInsideBorders is Rect without the borders.
            Rectangle bounds = this.Rect;
            // Both rectangles are needed: the Office2007 header spans the outer Rect, and other
            // styles use the inner one.
            Rectangle boundsInsideBorders = this.RectInsideBorders;

			// oldElements keeps the previous children. Clearing the field makes ChildElements
			// start a new list, and the Get... helpers pull reusable elements back out of
			// oldElements by type and context. Anything not re-added drops out of the tree.
			UIElementsCollection oldElements = this.ChildElements;
			if ( null != this.childElementsCollection )
				this.childElementsCollection = null;

			// NOTE: Always add in the same order so that zorder is correct (the day number must always
			// come first).

			// add the day number element first
			DayNumberElement.InitText( this.GetDisplayString( ) );
			this.ChildElements.Add( this.DayNumberElement );

			UltraMonthViewSingle scheduleControl = (UltraMonthViewSingle)this.Control;
            ViewStyle viewStyle = scheduleControl.ViewStyleResolved;
			bool isOffice2K7 = (viewStyle == ViewStyle.Office2007);

			// The horizontal padding is taken from both sides of each item, and the vertical
			// padding separates stacked items.
			int horizontalPadding = scheduleControl.HorizontalActivityPadding;
			int verticalPadding = scheduleControl.VerticalActivityPadding;
			// The Office2007 header sits flush against the cell, so it gets no border padding.
			int dayNumberPadding = (viewStyle == ViewStyle.Office2007) ? 0 : scheduleControl.GetDayNumberBorderPaddingConst();

			// setup variables for AppointmentsOnDay and HolidaysOnDay functions
			WeekUIElement weekElement = (WeekUIElement)this.Parent;

			bool canShowIndicator = scheduleControl.HideMoreActivityIndicator == false;
			bool showAppointments = false;
			bool showNotes = false;
            bool showHolidays = false;

            // ActivityDisplayStyle is a bit set, so each kind is tested on its own. For example,
            // Appointments plus Notes leaves holidays hidden.
            if ((scheduleControl.ActivityDisplayStyle & ActivityDisplayStyleEnum.Holidays) != 0)
                showHolidays = true;
			if ( (scheduleControl.ActivityDisplayStyle & ActivityDisplayStyleEnum.Appointments) != 0 )
				showAppointments = true;
			if ( (scheduleControl.ActivityDisplayStyle & ActivityDisplayStyleEnum.Notes) != 0 )
				showNotes = true;

			// setup day number rectangle
			int dayNumberHeight = scheduleControl.GetDayHeaderHeight(this.date);
            Rectangle dayNumberBounds = isOffice2K7 ? bounds : boundsInsideBorders;
			this.DayNumberElement.Rect = new Rectangle( dayNumberBounds.Left + dayNumberPadding, dayNumberBounds.Top + dayNumberPadding, dayNumberBounds.Width - 2 * dayNumberPadding, dayNumberHeight );

			// With no multi-day activity the band is rebuilt from current bounds. Otherwise the
			// cached band, with any reductions already applied, is kept.
			if ( false == this.HasMultiDayActivity )
				this.multiDayActivityArea = Rectangle.Empty;

            // Check for an existing day to avoid creating it if also possible that it is no needed
            Day day = scheduleControl.CalendarInfo.GetDay( this.Date, false );

            // Since we only get the day if one already exists we need to explicitly
            // check for whether this day should display the activity.
            //
            if (!scheduleControl.DisplayActivityInDay(this.Date))
                showAppointments = showHolidays = showNotes = false;

            // heightUsed carries the most recent item height into
            // DecreaseMultiDayActivityAreaHeight. clickToAddPositioned records whether the
            // click-to-add appointment got its own rectangle, which the final click-to-add step
            // checks.
            int heightUsed = 0;
            bool clickToAddPositioned = false;

            // create HolidayUIElements
            if (day != null &&
                day.Holidays.Count > 0 &&
                showHolidays)
            {
                // The loop walks every holiday in the calendar info, not just this day's. The
                // day.Holidays count only gates whether the loop runs, and the start-date test
                // below picks the matches.
                Holiday holiday = null;
                for (int i = 0; i < ((UltraMonthViewSingle)this.Control).CalendarInfo.Holidays.Count; i++)
                {
                    holiday = ((UltraMonthViewSingle)this.Control).CalendarInfo.Holidays[i];

                    // don't create element for multi-day holidays
                    if (holiday.NumberOfDays > 1)
                        continue;

                    if (false == holiday.Visible)
                        continue;

                    // Both sides have their time removed, so a holiday matches on calendar day
                    // only.
                    if (scheduleControl.RemoveTime(this.Date) != scheduleControl.RemoveTime(holiday.StartDate))
                        continue;

                    SingleDayHolidayUIElement holidayElement = this.GetSingleDayHolidayUIElement(oldElements, holiday);

                    {
                        // The slot asked for includes the padding. A returned height smaller than
                        // the item, including the empty rectangle returned when no gap exists,
                        // means the day is full.
                        heightUsed = scheduleControl.GetHolidayRectHeight(holidayElement.Holiday);

                        Rectangle workingArea = this.GetNextSingleDayActivityArea(heightUsed + verticalPadding);
                        if (workingArea.Height < heightUsed)
                        {
                            if (canShowIndicator)
                                weekElement.AddMoreActivityUIElement(this);

                            // Returning ends layout for the whole day, so no appointments, notes
                            // or click-to-add handling follow the overflow.
                            return;
                        }

                        // adjust rect so that there is padding between activity rects
                        workingArea.Inflate(horizontalPadding * -1, 0);
                        workingArea.Height -= verticalPadding;

                        holidayElement.Rect = workingArea;
                        this.ChildElements.Add(holidayElement);

                        // The padded height is consumed so the next item starts below this one.
                        DecreaseMultiDayActivityAreaHeight(heightUsed + verticalPadding);
                    }
                }
            }

            // create AppointmentUIElements
            Appointment appointment = null;
            // By default the range runs from midnight to the latest time of the date. When the
            // logical day differs from the calendar day, both the range and the appointment list
            // come from the calendar info instead of the Day's subset.
            DateTime startOfDay = this.date.Date;
            DateTime endOfDay = UltraCalendarInfo.ForceLatestTimeOfDay(this.date);

            AppointmentsSubsetCollection dayAppointments = null;

            UltraCalendarInfo calinfo = scheduleControl != null ? scheduleControl.CalendarInfo : null;
            if (calinfo != null && 
                calinfo.IsLogicalDayDifferent)
            {
                calinfo.GetLogicalDayExtent(this.date, out startOfDay, out endOfDay);
                dayAppointments = calinfo.GetAppointmentsInRange(startOfDay, endOfDay);
            }
            else if (day != null)
                dayAppointments = day.Appointments;

            // Appointments are placed only when a Day already exists, even on the logical-day
            // path.
            if (day != null &&
                dayAppointments.Count > 0 &&
                showAppointments )
            {
                for (int i = 0; i < dayAppointments.Count; i++)
                {
                    appointment = dayAppointments[i];

                    // don't create element for multi-day appointments
                    if (appointment.IsMultiDay)
                        continue;

                    // make sure that the day only shows appointments associated with the owner
                    if ( null != this.Owner && false == appointment.IsAssociatedWithOwner( this.Owner ) )
                        continue;

                    // tells if the appointment extends past the inline editor
                    // in which case the indicator should show.
                    bool indicatorCalledFromContinuation = false;

                    if (!appointment.VisibleResolved)
                        continue;

                    DateTime apptStartDateTime = appointment.StartDateTime;
                    // The start is passed as a zero-length range, so only appointments starting
                    // inside the day's range are placed. An appointment that started the evening
                    // before is skipped.
                    if (!UltraCalendarInfo.DoDateRangesIntersect(apptStartDateTime, apptStartDateTime, startOfDay, endOfDay) )
                        continue;

                    // Reuses an old element bound to this appointment when one exists, so its
                    // state survives relayout.
                    SingleDayAppointmentUIElement appointmentElement = this.GetSingleDayAppointmentUIElement(oldElements, appointment);

                    // attempt to create a rectangle to place the element in
                    Rectangle newElementRect = boundsInsideBorders;

                    #region  Layout AppointmentElement
                    // position element and check that he haven't run out of rectangle
                    if (appointment == scheduleControl.clickToAddAppointment)
                    {
                        // get the constant click to add rectangle to use
                        newElementRect = scheduleControl.GetClickToAddIndicatorRect(boundsInsideBorders);

                        // Set the flag indicating the Click to Add indicator was added.
                        clickToAddPositioned = true; 
                    }
                    else
                    {
                        // For a normal appointment the slot is found the same way as for holidays,
                        // padding included.
                        heightUsed = scheduleControl.GetAppointmentRectHeight(appointment);

                        newElementRect = GetNextSingleDayActivityArea(heightUsed + verticalPadding);
                        if (newElementRect.Height < heightUsed)
                        {
                            // When the day is full but the click-to-add appointment belongs to it,
                            // the current element is switched to that appointment and placed in
                            // the indicator rectangle. Layout then stops after it is added.
                            Appointment clickToAddAppointment = scheduleControl.clickToAddAppointment;
                            if (clickToAddAppointment != null && dayAppointments.Contains(clickToAddAppointment))
                            {
                                appointment = clickToAddAppointment;
                                ((SingleDayAppointmentUIElement)appointmentElement).Initialize(appointment);
                                newElementRect = scheduleControl.GetClickToAddIndicatorRect(boundsInsideBorders);
                                indicatorCalledFromContinuation = true;
                            }
                            else
                            {
                                // With no click-to-add appointment in the list, the more-activity
                                // indicator replaces the rest of the day.
                                if (canShowIndicator)
                                    weekElement.AddMoreActivityUIElement(this);

                                return;
                            }
                        }

                        // The indicator rectangle is used as given, without the activity padding.
                        if (!indicatorCalledFromContinuation)
                        {
                            // adjust rect so that there is padding between activity rects
                            newElementRect.Inflate(horizontalPadding * -1, 0);
                            newElementRect.Height -= verticalPadding;
                        }
                    }
                    #endregion // Layout AppointmentElement

                    appointmentElement.Rect = newElementRect;
                    this.ChildElements.Add(appointmentElement);

                    // With the Office2007 style, a selected, unlocked all-day appointment gets two
                    // selection handles. The same GetRect call makes both, once with true and once
                    // with false, and each reuses an old handle when one is left.
                    if (isOffice2K7 && !appointment.LockedResolved && appointment.Selected &&
                        appointment.AllDayEvent)
                    {
                        // add selection handles
                        AppointmentSelectedUIElement selectionHandle =
                            UIElement.ExtractExistingElement(oldElements, typeof(AppointmentSelectedUIElement), true)
                                as AppointmentSelectedUIElement;

                        if (selectionHandle == null)
                            selectionHandle = new AppointmentSelectedUIElement(this, appointment);
                        else
                            selectionHandle.Initialize(appointment);

                        selectionHandle.Rect = AppointmentSelectedUIElement.GetRect(appointmentElement, true);

                        ChildElements.Add(selectionHandle);

                        selectionHandle =
                            UIElement.ExtractExistingElement(oldElements, typeof(AppointmentSelectedUIElement), true)
                                as AppointmentSelectedUIElement;

                        if (selectionHandle == null)
                            selectionHandle = new AppointmentSelectedUIElement(this, appointment);
                        else
                            selectionHandle.Initialize(appointment);

                        selectionHandle.Rect = AppointmentSelectedUIElement.GetRect(appointmentElement, false);

                        ChildElements.Add(selectionHandle);

                    }

                    // The padded height is consumed for each placed appointment.
                    DecreaseMultiDayActivityAreaHeight(heightUsed + verticalPadding);

                    // The continuation case always ends layout, because the day had no room left.
                    if (indicatorCalledFromContinuation == true)
                        return;
                }
            }

            // create NoteUIElements
            Note note = null;
            if (day != null &&
                day.Notes.Count > 0 &&
                showNotes)
            {
                // As with holidays, every calendar note is checked and then filtered by owner,
                // visibility and calendar day.
                for (int i = 0; i < ((UltraMonthViewSingle)this.Control).CalendarInfo.Notes.Count; i++)
                {
                    note = ((UltraMonthViewSingle)this.Control).CalendarInfo.Notes[i];

                    // make sure that the day only shows notes associated with the owner
                    if ( null != this.Owner && false == note.IsAssociatedWithOwner( this.Owner ) )
                        continue;

                    if (!note.VisibleResolved)
                        continue;

                    if (scheduleControl.RemoveTime(this.Date) != scheduleControl.RemoveTime(note.Date))
                        continue;

                    // The element is looked up anywhere under the month area, so it may already
                    // belong to another element. Its Rect is set below, but it is not added to
                    // this day's children.
                    NoteUIElement noteElement = this.GetNoteUIElement(oldElements, note);
                    if (noteElement == null)
                        continue;

                    {
                        heightUsed = scheduleControl.GetNoteRectHeight(note);
                        heightUsed = 16;
                        // If the returned slot is shorter than the note, the day is full. The
                        // more-activity indicator is then shown and the note's element is taken
                        // off the week element before returning.
                        Rectangle workingArea = this.GetNextSingleDayActivityArea(heightUsed + verticalPadding);
                        if (workingArea.Height < heightUsed)
                        {
							    if (canShowIndicator)
                                weekElement.AddMoreActivityUIElement(this);

                            // If the note is not positioned, remove it from the week element because WeekUIElement adds it
                            // to itself after having used it here in the calculations if for some reason the note is not
                            // entirely visible.
                            NoteUIElement noteUIElem = weekElement.GetDescendant(typeof(NoteUIElement), note) as NoteUIElement;
                            if (noteUIElem != null && weekElement.ChildElements.Contains(noteUIElem))
                                weekElement.ChildElements.Remove(noteUIElem);

                            return;
                        }

                        // adjust rect so that there is padding between activity rects
                        workingArea.Inflate(horizontalPadding * -1, 0);
                        workingArea.Height -= verticalPadding;

                        // A note that is being edited grows to at least the editor's fixed size.
                        // VerifyNoteUIElementRect then trims it back so the editor stays inside
                        // the month area.
                        if (scheduleControl.EditorInfoProvider.IsActivityInEditMode(note))
                        {
                            // Make sure the new rect doesn't cause the note editor to get clipped.
                            int w = Math.Max(workingArea.Width, Note.EDIT_MODE_RECT_WIDTH);
                            int h = Math.Max(workingArea.Height, Note.EDIT_MODE_RECT_HEIGHT);
                            workingArea = new Rectangle(workingArea.Left, workingArea.Top, w, h);
                            VerifyNoteUIElementRect(ref workingArea);
                        }

                        noteElement.Rect = workingArea;
                        

                        DecreaseMultiDayActivityAreaHeight(heightUsed + verticalPadding);
                    }
                }
            }
            
            if (scheduleControl != null)
            {
                // Answer whether the ClickToAddAppointmentUIElement is a descendant of the element.
                //
                bool hasClickToAddIndicator = ClickToAddAppointmentUIElement.IsParent(this);

                // Determine whether further actions are necessary and act accordingly.
                //
                bool showClickToAdd = scheduleControl.ShowClickToAddIndicatorResolved;

                if (!showClickToAdd && hasClickToAddIndicator)
                    UltraScheduleControlBase.RemoveClickToAddAppointmentUIElement();
                else if (showClickToAdd && !clickToAddPositioned && hasClickToAddIndicator)
                    scheduleControl.AddClickToAddAppointmentUIElement(this, false);
            }
		}

        protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
            // The cached bitmap is painted after the base foreground, so it sits on top of the
            // day's background.
            base.DrawForeground (ref drawParams);

            UltraMonthViewSingle scheduleControl = (UltraMonthViewSingle)this.Control;

            // The cache is keyed by the midnight value of the day, so a date that carries a time
            // still finds its entry.
            DateTime dateKey = DT_MakeStartOfDay( this.date );

            if ((((scheduleControl.mCacheOfAvailableImageByDay).ContainsKey(dateKey))))
            {
                // The image starts 25 pixels below the inner top and ends 5 pixels in from each
                // side. Its height is the inner height minus 30, capped at 100. For example, an
                // inner height of 80 gives 50, and 200 gives 100. GetToolTipString uses the same
                // geometry.
                int remainingDrawingHeight = (this.RectInsideBorders.Height - 30);
                if (remainingDrawingHeight > 100)
                {
                    remainingDrawingHeight = 100;
                }

                try
                {
                    drawParams.Graphics.InterpolationMode = InterpolationMode.Low;
                    Bitmap cacheImage = (scheduleControl.mCacheOfAvailableImageByDay)[dateKey];

                    drawParams.Graphics.DrawImage(cacheImage, 
                        new Rectangle( (this.RectInsideBorders.Left + 5), (this.RectInsideBorders.Top + 25), (this.RectInsideBorders.Width - 10), (remainingDrawingHeight)),
                        new Rectangle(0, 0, cacheImage.Width, cacheImage.Height), 
                        GraphicsUnit.Pixel);
                }
                catch
                {
                    // On any drawing failure the entry is dropped, so later paints and tooltips
                    // skip this day instead of failing again.
                    scheduleControl.mCacheOfAvailableImageByDay.Remove(dateKey);
                }
            }
        }

        private DateTime DT_MakeStartOfDay( DateTime dt )
        {
            // Gives the same calendar day at midnight with Kind Unspecified. DateTime equality
            // compares ticks only, so the key matches a midnight value of any Kind.
            return new DateTime( dt.Year, dt.Month, dt.Day, 0, 0, 0 );
        }

        private void VerifyNoteUIElementRect(ref Rectangle rect)
        {
            // Finds the parent MonthArea element and adjusts the dimensions of the note UIElement
            // so that the editor (if any opens up) doesn't get outside of the MonthArea element
            // area.
            //
            MonthAreaUIElement monthArea = this.GetAncestor(typeof(MonthAreaUIElement)) as MonthAreaUIElement;
            // Only the right and bottom edges are clamped to the month area; the left and top stay
            // put. Example: rect (300, 200, 150, 60) inside an area whose right is 400 and bottom
            // is 250 becomes (300, 200, 100, 50).
            Rectangle monthAreaRect = monthArea.RectInsideBorders;

            int right = rect.Right;
            int bottom = rect.Bottom;
            right = Math.Min(right, monthAreaRect.Right);
            bottom = Math.Min(bottom, monthAreaRect.Bottom);
            rect = new Rectangle(rect.Left, rect.Top, right - rect.Left, bottom - rect.Top);
        }

		/// <summary>
		/// <see cref="UIElement.InitAppearance" />
		/// </summary>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// pass in the owner so that the owner's appearance is taken into account
			// when resolving the day appearance
			UltraMonthViewSingle scheduleControl = (UltraMonthViewSingle)this.Control;
			// The owner from the nearest OwnerUIElement ancestor, or null, is passed so its
			// appearance is taken into account.
			scheduleControl.ResolveDayAppearance( this.Date, ref appearance, ref requestedProps, this.Owner );
		}

		#region Private Methods

		/// <summary>
		/// Builds the header text from the current culture's long date pattern, shaped by
		/// DayDisplayStyle and YearDisplayStyle. It returns an empty string when the control says
		/// this date shows no day number.
		/// </summary>
		private string GetDisplayString()
		{
			UltraMonthViewSingle parent = (UltraMonthViewSingle)this.Control;
			string displayString = String.Empty;

			string formatString = String.Empty;

			string formatStringWithoutYearPortion = String.Empty;

			System.Drawing.Rectangle dayElementRect = this.RectInsideBorders;

			if ( false == parent.DisplayDayNumber( this.Date ) )
				return String.Empty;

            bool isOffice2K7 = parent.ViewStyleResolved == ViewStyle.Office2007;

			switch ( parent.DayDisplayStyle )
			{
				case DayDisplayStyleEnum.Auto:	
				{
					// the idea here is to try the long display string first, and if it doesn't fit, then to
					// try to make it fit by changing the month to a short format, and if that doesn't fit
					// to just display the day number
					formatString = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;

                    if (isOffice2K7)
                        UltraScheduleControlBase.ReplaceIfNotInsideLiteralString("MMMM", "MMM", ref formatString);

					// strip off the day of week completly
					UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "dddd", "", ref formatString );
					UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "ddd", "", ref formatString );

					// shorten the date part
					UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "dd", "d", ref formatString );
                    UltraScheduleControlBase.CleanFormatString(ref formatString);
                    UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString(ref formatString);

					// In Auto style, month text appears only on the first of a month or in the
					// top-left cell of the grid. Every other cell shows just the day portion.
					if ( 1 == this.Date.Day || // the first day of the month
						(0 == this.visiblePosition && 0 == this.GetRow() )) // OR the first day of first Row
					{
						// The year is kept, shortened from yyyy to yy, only on day 1 when
						// YearDisplayStyle asks for it on that day. Otherwise the year part is
						// stripped.
						if ( this.Date.Day == 1 &&
							((parent.YearDisplayStyle == YearDisplayStyleEnum.FirstDayOfYear && this.Date.Month == 1) ||
							parent.YearDisplayStyle == YearDisplayStyleEnum.FirstDayOfMonth) )
						{
							// set it to show the month/year if it hasn't already been stripped off
							UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "yyyy", "yy", ref formatString );
						}
						else
						{
							// the year isn't shown, so strip it off and remove any literal separators
							UltraScheduleControlBase.StripYearPortionFromFormatString( ref formatString );
							UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref formatString );
						}

						// Month descriptions are applied to a copy, so the later MMMM to MMM
						// replacement still runs on the undecorated pattern.
						formatStringWithoutYearPortion = formatString;
						parent.ApplyMonthOfYearDescriptionToFormatString( this.Date, ref formatStringWithoutYearPortion );

						// start off with the full string
						displayString = this.Date.ToString( formatStringWithoutYearPortion );

						// The text must be narrower than the inner width minus 2. With a 100-pixel
						// cell, a 98-pixel string fails and the next fallback is tried.
						if ( parent.MeasureString( displayString, this ).Width < (dayElementRect.Width - 2) ) // subtract a little padding so that it doesn't fill the whole day
							return displayString;
						else
						{
                            // try the short month name to get the date on 1 line.
                            //
                            UltraScheduleControlBase.ReplaceIfNotInsideLiteralString("MMMM", "MMM", ref formatString);
                            // Second attempt with short month names. If that still does not fit,
                            // only the day portion is returned.
                            formatStringWithoutYearPortion = formatString;
                            parent.ApplyMonthOfYearDescriptionToFormatString(this.Date, ref formatStringWithoutYearPortion);

                            displayString = this.Date.ToString(formatStringWithoutYearPortion);

                            if (parent.MeasureString(displayString, this).Width < (dayElementRect.Width - 2)) // subtract a little padding so that it doesn't fill the whole day
                                return displayString;

							// if the shortening steps didn't work above, only return the day of month
							return parent.GetDayPortionOfDisplayString( this.Date.Day );
						}
					}
					else
					{
						// otherwise simply return the day number.
						return parent.GetDayPortionOfDisplayString( this.Date.Day );
					}
				}
				// Full and Medium share the year rule. Medium also shortens month names. Neither
				// checks the width, so the text can be wider than the cell.
				case DayDisplayStyleEnum.Full:
				case DayDisplayStyleEnum.Medium:
				{
					formatString = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;
					// Display the year portion of the string if displaying the first day of the year or month
					if ( this.Date.Day == 1 &&
						((parent.YearDisplayStyle == YearDisplayStyleEnum.FirstDayOfYear && this.Date.Month == 1) ||
						parent.YearDisplayStyle == YearDisplayStyleEnum.FirstDayOfMonth) )
					{
						// set it to show the month/year if it hasn't already been stripped off
						UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "yyyy", "yy", ref formatString );
					}
					else
					{
						// the year isn't shown, so strip it off and remove any literal separators
						UltraScheduleControlBase.StripYearPortionFromFormatString( ref formatString );
                        UltraScheduleControlBase.CleanFormatString(ref formatString);
                        UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString(ref formatString);
					}
					// The plain Replace runs first, then the literal-aware helper runs on the
					// result.
					if ( parent.DayDisplayStyle == DayDisplayStyleEnum.Medium )
					{
						formatString = formatString.Replace( "MMMM", "MMM" );
						UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "MMMM", "MMM", ref formatString );
					}
					// the day display string never shows the day of week
					UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "dddd", "", ref formatString );
					UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "ddd", "", ref formatString );
                    UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString(ref formatString);
					parent.ApplyMonthOfYearDescriptionToFormatString( this.Date, ref formatString );
					displayString = this.Date.ToString( formatString );
					return displayString;
				}


				// Short style shows only the day portion, as does any DayDisplayStyle value not
				// handled by the switch.
				case DayDisplayStyleEnum.Short:
				{
					return parent.GetDayPortionOfDisplayString( this.Date.Day );
				}
			}

			return parent.GetDayPortionOfDisplayString( this.Date.Day );
		}

		// returns the border sides to use for this element, depending on style and where it is in the current view
		private Border3DSide GetBorderSides()
		{
			UltraMonthViewSingle parent = (UltraMonthViewSingle)this.Control;
            ViewStyle viewStyle = parent.ViewStyleResolved;
			bool isOffice2K7 = (viewStyle == ViewStyle.Office2007);
			WeekUIElement weekElement = (WeekUIElement)this.Parent;
			
			Border3DSide borderSidesToUse = Border3DSide.All;

			// if we're not supposed to merge adjacent borders, return Border3DSide.All now
			if ( false == weekElement.CanMergeAdjacentBorders() )
			    return borderSidesToUse;

			// Left is dropped only for the first column outside Office2007.
			if ( false == isOffice2K7 && 0 == this.visiblePosition )
				borderSidesToUse &= ~Border3DSide.Left;

			// if we're in the first row, don't allow a top border
			if ( weekElement.VisiblePosition == 0 && false == this.IsCompressedSunday() )
				borderSidesToUse &= ~Border3DSide.Top;

			// Outside Office2007 the right side is always dropped. In Office2007 it is kept for
			// the last column and for today.
			if ( false == isOffice2K7 ||
				(false == this.IsLastInRow && this.Date.Date != DateTime.Today) )
				borderSidesToUse &= ~Border3DSide.Right;

			// In Office2007 the bottom is never dropped.
			if ( false == isOffice2K7 &&
				(weekElement.VisiblePosition != parent.VisibleWeeks - 1 ||
				parent.BorderStyle != UIElementBorderStyle.None ||
				this.IsCompressedSaturday()) )
				borderSidesToUse &= ~Border3DSide.Bottom;

			return borderSidesToUse;
		}

		/// <summary>
		/// True only for a Saturday while the control resolves the weekend display style to
		/// Compressed. GetBorderSides uses it to drop that cell's bottom border.
		/// </summary>
		private bool IsCompressedSaturday()
		{
			UltraMonthViewSingle parent = (UltraMonthViewSingle)this.Control;

			if ( parent.InternalGetWeekendDisplayStyle() == WeekendDisplayStyleEnum.Compressed && 
				this.Date.DayOfWeek == System.DayOfWeek.Saturday )
				return true;
			else
				return false;
		}

        /// <summary>
        /// The Sunday counterpart. GetBorderSides uses it to keep a top border on a first-row
        /// Sunday.
        /// </summary>
        private bool IsCompressedSunday()
        {

            UltraMonthViewSingle parent = (UltraMonthViewSingle)this.Control;

            if (parent.InternalGetWeekendDisplayStyle() == WeekendDisplayStyleEnum.Compressed &&
                this.Date.DayOfWeek == System.DayOfWeek.Sunday)
                return true;
            else
                return false;
        }

		private bool IsFirstDayOfMultiDayAppointment( Appointment appointment )
		{
			return false;
		}

		private bool IsLastDayOfMultiDayAppointment( Appointment appointment )
		{
			return false;
		}


		/// <summary>
		/// Returns a full-width rectangle of the given height where the next single-day item may
		/// go. Empty is returned when the band is shorter than height. With no multi-day activity
		/// it is simply the top slice of the band, for example (10, 121, 100, 24) for height 24.
		/// Otherwise it scans gaps between reserved rectangles and falls back to that top slice
		/// when no gap fits.
		/// </summary>
		internal Rectangle GetNextSingleDayActivityArea( int height )
		{
			Rectangle rect = this.MultiDayActivityArea;

			if ( rect.Height < height )
				return Rectangle.Empty;

			UltraMonthViewSingle scheduleControl = (UltraMonthViewSingle)this.Control;
			
			if ( false == this.HasMultiDayActivity )
			{
				rect.Height = height;
				return rect;
			}

			WeekUIElement weekElement = this.Parent as WeekUIElement;

			UIElementsCollection existingElements = this.ChildElements;

			// copy the children of the week element since notes get added to the list
			ArrayList weekChildren = new ArrayList( weekElement.ChildElements.Count );
			weekChildren.AddRange( weekElement.ChildElements );

			// add the note elements for the notes on this day
			NotesSubsetCollection dayNotes = this.Day.Notes;
			if ( null != dayNotes && dayNotes.Count > 0 )
			{
				MonthAreaUIElement monthAreaUIElement = this.GetAncestor( typeof( MonthAreaUIElement ) ) as MonthAreaUIElement;
				if ( null != monthAreaUIElement )
				{
					for ( int i = 0; i < dayNotes.Count; i++ )
					{
						Note note = dayNotes[i];
						NoteUIElement noteElem = monthAreaUIElement.GetDescendant( typeof( NoteUIElement ), note ) as NoteUIElement;
						if ( null != noteElem )
							weekChildren.Add( noteElem );
					}
				}
			}

			Rectangle bounds = this.RectInsideBorders;

			// build up a list of the rects already in use
			List<System.Drawing.Rectangle> reservedRects = new List<System.Drawing.Rectangle>( existingElements.Count + weekChildren.Count + 2 );

			reservedRects.Add( this.DayNumberElement.Rect );

			for ( int i = 0; i < weekChildren.Count; i++ )
			{
				Rectangle elementRect = Rectangle.Empty;

				AppointmentUIElement appointmentElement = weekChildren[i] as AppointmentUIElement;
				if ( null != appointmentElement )
					elementRect = appointmentElement.Rect;
				else
				{
					ActivityUIElement activityElement = weekChildren[i] as ActivityUIElement;
					// Appointment rectangles are taken as they are, while other activities are
					// taken only when non-empty. Both must intersect this day to count.
					if ( null != activityElement && false == activityElement.Rect.IsEmpty )
						elementRect = activityElement.Rect;
				}

				if ( false == elementRect.IsEmpty && bounds.IntersectsWith( elementRect ) )
					reservedRects.Add( elementRect );
			}

			for ( int i = 0; i < existingElements.Count; i++ )
			{
				UIElement element = existingElements[i];

				if ( null != element && element.SelectableItem is IEditableActivity && false == element.Rect.IsEmpty )
					reservedRects.Add( element.Rect );
			}

			// the bottom of the element is the last boundary
			Rectangle bottomRect = bounds;
			bottomRect.Y = bounds.Bottom;
			reservedRects.Add( bottomRect );

			// Sorted by top edge so each gap is measured from the bottom of the rectangle above
			// it.
			reservedRects.Sort( new RectangleVerticalPositionComparer() );

			int gap = 0;
			Rectangle previousRect = reservedRects[0];
			Rectangle currentRect = Rectangle.Empty;

			for ( int i = 1; i < reservedRects.Count; i++ )
			{
				currentRect = reservedRects[i];

				// Empty rectangles are skipped and never become previousRect, so they cannot
				// shorten a gap.
				if ( currentRect.IsEmpty )
					continue;

				// Example: header bottom 118, multi-day bar 120 to 140, closing rectangle at 180,
				// height 24. The first gap is 2, too small. The second is 40, so the candidate
				// starts at 140 plus the vertical padding.
				gap = currentRect.Top - previousRect.Bottom;

				if ( gap >= height )
				{
					// The padding is added after the gap test, so the candidate is then checked
					// against every existing child and every multi-day element.
					Rectangle candidateRect = new Rectangle( bounds.Left, previousRect.Bottom + scheduleControl.VerticalActivityPadding, bounds.Width, height );
					bool isFree = true;

					for ( int j = 0; j < existingElements.Count; j++ )
					{
						UIElement element = existingElements[j];
						if ( candidateRect.IntersectsWith( element.Rect ) )
						{
							// A blocking element becomes previousRect, so the next gap is measured
							// from the bottom of the element that blocked this one.
							currentRect = element.Rect;
							isFree = false;
							break;
						}
					}

					if ( isFree )
					{
						// we need to check for multi-day elements that overlap
						for ( int j = 0; j < weekChildren.Count; j++ )
						{
							UIElement element = weekChildren[j] as UIElement;
							MultiDayAppointmentUIElement multiDayElement = element as MultiDayAppointmentUIElement;
							MultiDayHolidayUIElement multiDayHolidayElement = multiDayElement == null ? element as MultiDayHolidayUIElement : null;

							if ( multiDayElement == null && multiDayHolidayElement == null )
								continue;

							if ( candidateRect.IntersectsWith( element.Rect ) )
							{
								currentRect = element.Rect;
								isFree = false;
								break;
							}
						}
					}

					if ( isFree )
						return candidateRect;
				}

				previousRect = currentRect;
			}

			rect.Height = height;
			return rect;
		}

		/// <summary>
		/// True when an existing Day has any multi-day appointment or any holiday longer than one
		/// day. Visibility and owner are not checked. No Day means false, and no Day is created.
		/// </summary>
		private bool HasMultiDayActivity
		{
			get
			{
				UltraMonthViewSingle scheduleControl = this.Control as UltraMonthViewSingle;

				Day day = scheduleControl.CalendarInfo.GetDay( this.Date, false );
				if ( null == day )
					return false;

				// check for multi day appointments
				AppointmentsSubsetCollection appointments = day.Appointments;
				for ( int i = 0; i < appointments.Count; i++ )
				{
					Appointment appt = appointments[i];

					if ( appt.IsMultiDay )
						return true;
				}

				// check for multi day holidays
				HolidaysSubsetCollection holidays = day.Holidays;
				for ( int i = 0; i < holidays.Count; i++ )
				{
					Holiday holiday = holidays[i];

					if ( holiday.NumberOfDays > 1 )
						return true;
				}

				return false;
			}
		}

		/// <summary>
		/// Reuses an old child of this type bound to the appointment, otherwise builds a new one
		/// parented to this cell.
		/// </summary>
		private SingleDayAppointmentUIElement GetSingleDayAppointmentUIElement( UIElementsCollection oldElements, Appointment appointment )
		{
			SingleDayAppointmentUIElement element = UIElement.ExtractExistingElement( oldElements, typeof(SingleDayAppointmentUIElement), true, appointment ) as SingleDayAppointmentUIElement;
			if ( null != element )
				return element;

			return new SingleDayAppointmentUIElement( this, appointment );
		}

		/// <summary>
		/// Same reuse rule as for appointments, keyed by the holiday.
		/// </summary>
		private SingleDayHolidayUIElement GetSingleDayHolidayUIElement( UIElementsCollection oldElements, Holiday holiday )
		{
			SingleDayHolidayUIElement element = UIElement.ExtractExistingElement( oldElements, typeof(SingleDayHolidayUIElement), true, holiday ) as SingleDayHolidayUIElement;
			if ( null != element )
				return element;

			return new SingleDayHolidayUIElement( this, holiday );
		}

		/// <summary>
		/// Searches the whole month area rather than this cell's old children, so an existing note
		/// element is found wherever it sits. It assumes a MonthAreaUIElement ancestor exists.
		/// </summary>
		private NoteUIElement GetNoteUIElement( UIElementsCollection oldElements, Note note )
		{
			MonthAreaUIElement monthArea = this.GetAncestor( typeof( MonthAreaUIElement ) ) as MonthAreaUIElement;
			NoteUIElement element = monthArea.GetDescendant( typeof( NoteUIElement ), note ) as NoteUIElement;

			if (null != element)
				return element;

			return new NoteUIElement(this, note);
		}

		#endregion //Private Methods

		#region IAccessibleDayUIElement Implementation

		/// <summary>
		/// Overridden. Returns true.
		/// </summary>
		public override bool IsAccessibleElement
		{
			get 
			{
				return true;
			}
		}
		

		/// <summary>
		/// Overridden. Returns an instance of the accessibility object.
		/// </summary>
		public override AccessibleObject AccessibilityInstance
		{
			get 
			{
				// Created once per date, because InitDate clears it. A month view supplies its own
				// instance; any other host gets a DayAccessibleObject.
				if ( null == this.accessibleObject )
				{
                    if (this.Control is UltraMonthViewSingle)
                        this.accessibleObject = ((UltraMonthViewSingle)this.Control).CreateAccessibilityInstance(this);
                    else
						this.accessibleObject = new DayAccessibleObject( this ).AccessibleObject;
				}

				return this.accessibleObject;
			}
		}

		AccessibleObject IAccessibleDayUIElement.AccessibilityInstance
		{
			get 
			{
				return this.AccessibilityInstance;
			}
		}

		System.DateTime IAccessibleDayUIElement.Date
		{
			get 
			{
				return this.Date;
			}
		}

		AccessibleObject IAccessibleDayUIElement.NavigateActivities( UIElement activityUIElement, AccessibleNavigation navdir )
		{
			return UltraMonthViewSingleBase.NavigateActivities( this, activityUIElement, navdir );
		}

		UIElement IAccessibleDayUIElement.DayUIElement
		{
			get 
			{
				return this;
			}
		}

		Day IAccessibleDayUIElement.Day
		{
			get 
			{
				return this.Day;
			}
		}

		System.Collections.ArrayList IAccessibleDayUIElement.GetAccessibleActivityUIElements()
		{
			return UltraMonthViewSingleBase.GetAccessibleActivityUIElements( this );
		}

		/// <summary>
		/// Multi-day activities for accessibility are found under the enclosing week row, or null
		/// when there is none.
		/// </summary>
		UIElement IAccessibleDayUIElement.MultiDayActivityContainingUIElement
		{
			get 
			{
				WeekUIElement weekUIElement = this.GetAncestor( typeof(WeekUIElement) ) as WeekUIElement;
				return weekUIElement;
			}
		}

		/// <summary>
		/// Days are grouped under the enclosing month area, or null when there is none.
		/// </summary>
		UIElement IAccessibleDayUIElement.DayGroupingUIElement
		{
			get 
			{
				MonthAreaUIElement monthAreaUIElement = this.GetAncestor( typeof(MonthAreaUIElement) ) as MonthAreaUIElement;
				return monthAreaUIElement;
			}
		}

		#endregion //IAccessibleDayUIElement Implementation

		#region DayAccessibleObject
		/// <summary>
		/// DayAccessibleObject 
		/// </summary>
        public class DayAccessibleObject : UltraMonthViewSingleBase.DayAccessibleObjectBase
		{
			/// <summary>
			/// Accessibility wrapper for a day cell. Navigate turns arrow and next/previous moves
			/// into day offsets and lets GetRelativeDayAccessibleObject find the target day.
			/// </summary>
			public DayAccessibleObject( DayUIElement dayUIElement ) : base( dayUIElement )
			{
			}

			/// <summary>
			/// Overriden. Navigates to other accessible objects within the <see cref="UltraScheduleControlBase"/>.
			/// </summary>
			/// <param name="navdir">The direction in which to navigate.</param>
			/// <returns>The <see cref="AccessibleObject"/> that is in the specified direction.</returns>
			public override AccessibleObject Navigate( AccessibleNavigation navdir )
			{
                UltraMonthViewSingle monthControl = this.DayUIElement.DayUIElement.Control as UltraMonthViewSingle;
                if (monthControl == null)
                    return null;

				int offset = 0;

                // Compressed handling applies only when the weekend style is Compressed and both
                // Saturday and Sunday are visible. Otherwise every day uses the plain seven-day
                // grid offsets.
                bool isCompressedWeekend = monthControl.WeekendDisplayStyleResolved == WeekendDisplayStyleEnum.Compressed && monthControl.CalendarInfo.DaysOfWeek[System.DayOfWeek.Sunday].Visible && monthControl.CalendarInfo.DaysOfWeek[System.DayOfWeek.Saturday].Visible;
				bool isCompressedSunday = this.DayUIElement.Date.DayOfWeek == System.DayOfWeek.Sunday;
				bool isCompressedSaturday = this.DayUIElement.Date.DayOfWeek == System.DayOfWeek.Saturday;

				// From Saturday, Down and Next move ahead 1 day, Up moves back 6 days to the
				// previous Sunday, and Previous moves back 1. From Sunday, Down moves ahead 6 days
				// to the next Saturday, Next ahead 1, and Up and Previous back 1.
				if ( isCompressedWeekend && (isCompressedSunday || isCompressedSaturday) )
				{
					if ( isCompressedSaturday )
					{					
						switch( navdir ) 
						{
							case AccessibleNavigation.Down:
							case AccessibleNavigation.Next:
								offset = 1;
								break;
							case AccessibleNavigation.Up:
								offset = -6;
								break;
							case AccessibleNavigation.Previous:
								offset = -1;
								break;
						}
					}
					else
					{
						switch( navdir ) 
						{
							case AccessibleNavigation.Down:
								offset = 6;
								break;
							case AccessibleNavigation.Next:
								offset = 1;
								break;
                            case AccessibleNavigation.Up:
							case AccessibleNavigation.Previous:
								offset = -1;
								break;
						}
					}
				}
				else
				{
					// Plain grid: Down and Up jump a week (plus or minus 7 days), and Next and
					// Previous move one day.
					switch( navdir ) 
						{
						case AccessibleNavigation.Down:
							offset = 7;
							break;
						case AccessibleNavigation.Up:
							offset = -7;
							break;
						case AccessibleNavigation.Next:
							offset = 1;
							break;
						case AccessibleNavigation.Previous:
							offset = -1;
							break;
					}
				}

				// Directions with no offset, such as first or last child, go to the base
				// implementation.
				if ( offset != 0 )
					return this.GetRelativeDayAccessibleObject( offset );
				else
					return base.Navigate (navdir);
			}

			/// <summary>
			/// Returns null when the host is not a month view or the cell has no month area
			/// ancestor. Otherwise the control looks up the day at the offset within that area.
			/// </summary>
			private AccessibleObject GetRelativeDayAccessibleObject( int offset )
			{
                UltraMonthViewSingle monthControl = this.DayUIElement.DayUIElement.Control as UltraMonthViewSingle;
                if (monthControl == null)
                    return null;

				MonthAreaUIElement monthAreaUIElement = this.DayUIElement.DayUIElement.GetAncestor( typeof(MonthAreaUIElement) ) as MonthAreaUIElement;
				if ( null == monthAreaUIElement )
					return null;

				return monthControl.GetRelativeDayAccessibleObject( monthAreaUIElement, this.DayUIElement.Date, offset );
			}
		}
		#endregion // DayAccessibleObject

		/// <summary>
		/// UIRole
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			// Today's cell takes the DayCurrent styling role, and every other day takes DayWeek.
			get 
			{
				UltraScheduleControlBase scheduleControl = this.Control as UltraScheduleControlBase;
				UltraScheduleControlRoleBase controlRole = scheduleControl != null ? scheduleControl.ScheduleControlRole : null;
				
				// Return the appropriate role based o the element in question.
				ScheduleControlBaseApplicationStylingRole role = this.Date == DateTime.Today ? ScheduleControlBaseApplicationStylingRole.DayCurrent : ScheduleControlBaseApplicationStylingRole.DayWeek;

				return controlRole.GetRole( role );
			}
		}

		internal bool IsFirstInRow
		{
			get
			{
				return this.visiblePosition == 0;
			}
		}

		/// <summary>
		/// The last column index is the visible header count minus 1. For example, 7 headers makes
		/// column 6 the last.
		/// </summary>
		internal bool IsLastInRow
		{
			get
			{
				UltraMonthViewSingle scheduleControl = this.Control as UltraMonthViewSingle;
				int lastPosition = scheduleControl.GetNumberOfVisibleHeaders() - 1;
				return this.visiblePosition == lastPosition;
			}
		}
        
        /// <summary>
        /// Runs the mouse-move logic first so a click also refreshes the tooltip before normal
        /// mouse-down handling.
        /// </summary>
        protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
        {
            OnMouseMove (e);
            return base.OnMouseDown (e, adjustableArea, ref captureMouseForElement);
        }
        /// <summary>
        /// Keeps one shared tooltip per owning control. A tooltip tied to another control is
        /// hidden, disposed and replaced. Empty text hides and disposes it.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            string tts = GetToolTipString();
            if( tts.Length > 0  ) 
            {
                if (tt != null && tt.OwningControl == this.Control) 
                {
                }
                else
                {
                    if (tt != null) 
                    {
                        tt.Hide();
                        tt.Dispose();
                    }
                    tt = new ToolTip(this.Control);
                }
                tt.ToolTipText = tts;

                // The screen X and Y digits are joined into one string, which is compared with the
                // previous move's value to decide whether to show the tooltip again.
                String mousePos = Control.MousePosition.X.ToString() + Control.MousePosition.Y.ToString();
                // && binds tighter than ||, so the tooltip is shown when it is hidden, or when the
                // pointer moved and there is text.
                if (tt.IsVisible == false || mousePos != prevToolTipPoint && tt.ToolTipText.Length > 0) 
                {
                    // Placed 15 pixels right of and 10 pixels below the cursor in screen
                    // coordinates.
                    tt.Show (new Point(Control.MousePosition.X + 15,Control.MousePosition.Y + 10));
                }
                prevToolTipPoint = mousePos;
            } 
            else 
            {
                if (tt != null) 
                {
                    tt.Hide(); 
                    tt.Dispose();
                    tt = null;
                }
            }
            base.OnMouseMove (e);
        }

        /// <summary>
        /// Static, so the last pointer position is shared by every day cell.
        /// </summary>
        private static string prevToolTipPoint = "";
        /// <summary>
        /// Maps the cursor onto the cached day image and reads the pixel there. It builds text for
        /// pixels matching the available colour or marked NA, and returns an empty string when
        /// there is no image or when any step throws.
        /// </summary>
        private string GetToolTipString()
        {
            try
            { 

            
                System.Globalization.CultureInfo toolTipCulture = System.Globalization.CultureInfo.InvariantCulture;

                UltraMonthViewSingle month = (UltraMonthViewSingle)this.Control;
                DateTime indexDT = DT_MakeStartOfDay( date );

                if ((month.mCacheOfAvailableImageByDay).ContainsKey(indexDT))
                {
                    // Uses the same geometry as DrawForeground, so the cursor offset matches the
                    // drawn image.
                    int remainingDrawingHeight = (this.RectInsideBorders.Height - 30);
                    if (remainingDrawingHeight > 100)
                    {
                        remainingDrawingHeight = 100;
                    }

                    Bitmap cacheImage = (month.mCacheOfAvailableImageByDay)[indexDT];
                    Point pt = month.PointToClient(Control.MousePosition);

                    int rx = pt.X - (this.RectInsideBorders.Left + 5);
                    int ry = pt.Y - (this.RectInsideBorders.Top + 25);
                    int rw = (this.RectInsideBorders.Width - 10);
                    string colourCode = "";
                    Color cSelect = Color.White;
                    Color cAvail = month.mAvailColor;
                    // Both ends are inclusive. The pixel is read only when the cursor is over the
                    // drawn image; otherwise rx and ry stay as raw offsets and no text is
                    // produced.
                    if ((rx <= rw && rx >= 0) && (ry <= remainingDrawingHeight && ry >= 0))
                    {
                        // Scales the drawn position to an image pixel. Example: rw 90, rx 45 gives
                        // 0.5, which on a 360-pixel-wide image is pixel 180. An offset equal to rw
                        // maps to the width and is stepped back by one pixel.
                        decimal xPercent = (decimal)((decimal)rx / (decimal)rw);
                        decimal yPercent = (decimal)((decimal)ry / (decimal)remainingDrawingHeight);
                        rx = (int)((decimal)cacheImage.Width * xPercent);
                        ry = (int)((decimal)cacheImage.Height * yPercent);

                        if (!(rx < cacheImage.Width))
                        {
                            rx = rx - 1;
                        }
                        if (!(ry < cacheImage.Height))
                        {
                            ry = ry - 1;
                        }

                        cSelect = cacheImage.GetPixel(rx, ry);

                        
                        // An exact RGB match with mAvailColor uses mColourSelectionText. Any other
                        // pixel whose three channels are all non-zero gives NA. A pixel with a
                        // zero channel leaves the text empty.
                        if (cSelect.R == cAvail.R 
                             && cSelect.G == cAvail.G 
                                && cSelect.B == cAvail.B)
                        {
                            colourCode = month.mColourSelectionText;
                        }
                        else if (cSelect.R != 0 && cSelect.B != 0 && cSelect.G != 0)
                        {
                            colourCode = "NA";
                        }
                    }

                    int x = rx;
                    int y = ry;
                    // Minutes are x plus 360 for each whole 35 pixels of y, using integer
                    // division. Example: x 180, y 80 gives 80 / 35 = 2, so 180 + 720 = 900
                    // minutes.
                    TimeSpan ts = new TimeSpan(0, (x + (y / 35) * 360), 0);
                    Color loopColour = cSelect;

                    string startOrEnd = "";
                    // With no text, rows from y 10 in steps of 35 are scanned left to right for
                    // the first pixel in the available colour. Its minute offset goes into
                    // lastDateTimeStartBlock, and the method still returns an empty string.
                    if (colourCode.Length == 0)
                    {
                        lastDateTimeStartBlock = new DateTime(new TimeSpan(0, 0, 0).Ticks);
                        ts = new TimeSpan(0, 0, 0);
                        for (int j = 10; j < cacheImage.Height; j = j + 35)
                        {
                            for (int i = 0; i < cacheImage.Width; i++)
                            {
                                loopColour = cacheImage.GetPixel(i, j);
                                if (loopColour.R == cAvail.R && loopColour.G == cAvail.G && loopColour.B == cAvail.B)
                                {
                                    lastDateTimeStartBlock = new DateTime(ts.Ticks);
                                    break;
                                }
                                // ts is updated after each non-matching pixel with a minute added.
                                // A match at pixel i greater than 0 therefore records i plus 360
                                // per row step.
                                ts = new TimeSpan(0, (i + (j / 35) * 360 + 1), 0);
                            }
                            x = 0;
                            if (loopColour.R == cAvail.R && loopColour.G == cAvail.G && loopColour.B == cAvail.B)
                            {
                                break;
                            }
                        }
                    }
                    else if (colourCode.Length > 0)
                    {
                        // The clicked pixel's minute offset becomes the tooltip's bracketed time
                        // and the shared start block.
                        DateTime sdt = new DateTime(ts.Ticks);
                        lastDateTimeStartBlock = sdt;
                        startOrEnd = " (" + sdt.ToString(Velneto.RISr2.r2Common.Utils.DateTimeUtil.TimeMaskFormat(""), toolTipCulture) + ")";
                        DateTime start = sdt;
                        DateTime end = sdt;
                        x = rx;
                        y = ry;
                        // Walks left from the clicked pixel, then along earlier 35-pixel rows from
                        // their right edge, while the colour matches. The last matching pixel's
                        // offset becomes the start.
                        for (int j = y; j >= 0; j = j - 35)
                        {
                            for (int i = x; i >= 0; i--)
                            {
                                loopColour = cacheImage.GetPixel(i, j);
                                if (loopColour != cSelect)
                                {
                                    break;
                                }
                                ts = new TimeSpan(0, (i + (j / 35) * 360), 0);
                            }
                            x = (cacheImage.Width - 1);
                            if (loopColour != cSelect)
                            {
                                break;
                            }
                        }
                        start = new DateTime(ts.Ticks);


                        x = rx;
                        y = ry;
                        // Walks right and then down the same way. The extra minute makes the end
                        // fall just past the last matching pixel. Example: pixels 100 to 159 in
                        // the first row give a start of 100 and an end of 160 minutes, so the
                        // duration is 60.
                        for (int j = y; j < cacheImage.Height; j = j + 35)
                        {
                            for (int i = x; i < cacheImage.Width; i++)
                            {
                                loopColour = cacheImage.GetPixel(i, j);
                                if (loopColour != cSelect)
                                {
                                    break;
                                }
                                ts = new TimeSpan(0, (i + (j / 35) * 360 + 1), 0);
                            }
                            x = 0;
                            if (loopColour != cSelect)
                            {
                                break;
                            }
                        }
                        end = new DateTime(ts.Ticks);

                        // The text is the colour label, then on new lines the start-to-end range
                        // followed by the clicked time, and the translated Duration label with the
                        // whole minutes.
                        colourCode = colourCode + "\r\n" + start.ToString(Velneto.RISr2.r2Common.Utils.DateTimeUtil.TimeMaskFormat(""), toolTipCulture);
                        colourCode += "-";
                        colourCode += end.ToString(Velneto.RISr2.r2Common.Utils.DateTimeUtil.TimeMaskFormat(""), toolTipCulture);

                        colourCode = colourCode + " " + startOrEnd;

                        ts = end.Subtract(start);
                        colourCode = (((colourCode + "\r\n" 
                            + Velneto.RISr2.r2Common.ControlIntercept.GUIIntercept.ApplyTranslation("Duration")) + ": ") 
                            + ts.TotalMinutes) + "m";
                    }
                    return colourCode;

                }
                return "";
            }
            catch 
            {
                // Any failure, such as a pixel read outside the image, returns empty text, which
                // hides the tooltip.
                return "";
            }
        }

        /// <summary>
        /// One ToolTip instance is shared by every day cell; OnMouseMove replaces it when its
        /// owning control changes.
        /// </summary>
        public static ToolTip tt = null;

        protected override void OnMouseHover()
        {
        }

        protected override bool WantsMouseHoverNotification
        {
            get
            {
                return true;
            }

        }

        protected override void OnMouseLeave()
        {
            // After base handling, the leave is reported to the month control with this cell as
            // the argument.
            base.OnMouseLeave();
            UltraMonthViewSingleBase monthControl = this.Control as UltraMonthViewSingleBase;
            monthControl.OnDayUIElementMouseLeave(this);
        }


        /// <summary>
        /// Orders rectangles by top edge only. Equal tops compare as equal, and List.Sort is not
        /// stable, so rectangles sharing a top can end up in any order.
        /// </summary>
        private class RectangleVerticalPositionComparer : System.Collections.Generic.IComparer<System.Drawing.Rectangle>
        {			
			#region IComparer<Rectangle> Members
			int System.Collections.Generic.IComparer<System.Drawing.Rectangle>.Compare(System.Drawing.Rectangle x, System.Drawing.Rectangle y)
			{
				return x.Y < y.Y ? -1 : x.Y > y.Y ? 1 : 0;
			}

			#endregion
		}
    }
}
