/*
 * Keeps a timeline's horizontal scroll position as a count of whole minutes since
 * DateTime.MinValue and maps scroll bar events, code requests and drag or pan gestures onto it.
 * The scroll bar value is kept apart from that position: when the metrics are recomputed the thumb
 * is put back at half the maximum, and each scroll event moves the minute value by the event's
 * distance or by a small or large change. From the minute value it derives the visible date range,
 * the pixel bounds of each header column for the primary interval and every other visible
 * interval, and which headers are wide enough to hold navigation buttons. Changes mark the control
 * element dirty, and subclasses supply the vertical handling, the notifications and the
 * range-changed event through empty virtual hooks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics; 
using System.Drawing;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.Touch;
using Infragistics.Win.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule.Timeline
{
	using TimelineIntervalCollection = System.Collections.Generic.Dictionary< DateTimeInterval, System.Collections.Generic.List< TimelineScrollManagerBase.ColumnPositioningHelper > >;

	#region TimelineScrollManagerBase Class

	/// <summary>
	/// Base scroll manager bound to one timeline control; a derived class overrides the empty
	/// virtual members for vertical scrolling, notifications and the visible-range-changed event.
	/// </summary>
	internal class TimelineScrollManagerBase
	{

        #region Enumeration

        /// <summary>
        /// Tells the logical day check which way to move a scroll position that falls outside a
        /// logical day: to the nearest valid time going forward or going backward.
        /// </summary>
        internal enum LogicalDayScrollDirectionBias
        {
            /// <summary>
            /// Moves a position that lies outside the logical day to a later valid time, such as
            /// the start of the next logical day.
            /// </summary>
            Forward,
            /// <summary>
            /// Moves a position that lies outside the logical day to an earlier valid time, such as
            /// the end of the current or previous logical day.
            /// </summary>
            Backward,
        }

        #endregion Enumeration

        #region Instance Variables

        /// <summary>
        /// Supplies the control, the primary and visible intervals, the metrics and the scroll
        /// settings that every calculation here reads.
        /// </summary>
        private ITimelineControl                timelineControl             = null;

        // Horizontal Scroll
		private ScrollBarInfo                   hScrollBar                  = null;
		/// <summary>
		/// Starts true so the first read of HScrollBarInfo sets up the scroll bar's range, changes
		/// and value.
		/// </summary>
		private bool                            hScrollDirty                = true;
		/// <summary>
		/// True only while Scroll runs on behalf of code; OnScroll_Horizontal reads it to skip the
		/// user-action notification.
		/// </summary>
		internal  bool                          isScrollingProgrammatically = false;

		/// <summary>
		/// The real horizontal position: whole minutes since DateTime.MinValue. ToScrollUnits and
		/// FromScrollUnits convert between this and a DateTime, and it changes independently of the
		/// scroll bar's own Value.
		/// </summary>
		private ulong                           valueInMinutes              = 0;
		/// <summary>
		/// Set as a side effect of reading HorizontalSmallChange to the resolved small change in
		/// minutes, with a minimum of 1.
		/// </summary>
		private uint                            minutesPerTick              = 0;
		/// <summary>
		/// One instance is created on first use and then changed in place, so every
		/// GetVisibleDateTimeRange caller gets the same object, and a later call changes what an
		/// earlier caller holds.
		/// </summary>
		private DateTimeRange                   visibleDateTimeRange        = null;
        
        //Column Helpers
        TimelineIntervalCollection              columnPositioningHelpers    = null;
        /// <summary>
        /// When true and the dictionary exists, CalculateColumnPositions returns at once without
        /// recomputing; ClearColumnPositionCache sets it back to false.
        /// </summary>
        private bool                            useCachedColumnPositions;

        #endregion Instance Variables

        #region Constructor Methods

        /// <summary>
        /// Hooks the control's Resize event so the scroll metrics are recomputed whenever the
        /// control changes size; Dispose removes the same handler.
        /// </summary>
        internal TimelineScrollManagerBase( ITimelineControl timelineControl )
		{
            this.timelineControl = timelineControl;

            // The control may be null, and in that case no resize handler is attached.
            UltraScheduleControlBase control = this.timelineControl.Control;
            if (control != null)
                control.Resize += new EventHandler(OnTimelineAreaResize);
		}

        #endregion Constructor Methods

        #region Properties

        #region HScrollBarInfo

        /// <summary>
        /// Creates the scroll bar the first time it is read and runs VerifyHorizontalMetrics on
        /// every read, so callers always see a range that matches the current settings.
        /// </summary>
        internal ScrollBarInfo HScrollBarInfo
        {
            get
            {
                // The scroll bar is created with the control's appearances and its look is copied
                // from the calendar look only once, when it is first created; a later change to
                // the calendar look is not copied here.
                if (this.hScrollBar == null)
                {
                    this.hScrollBar = new ScrollBarInfo(this.timelineControl.Control, Orientation.Horizontal, this.timelineControl.Control.Appearances);
                    // VerifyHorizontalMetrics reads this property again, but it clears the dirty
                    // flag before doing so, so the nested read does not repeat the setup.
                    this.hScrollBar.ScrollBarLook = this.timelineControl.CalendarLook.ScrollBarLook;

					// Handle the scroll event raised by the scroll bar info rather than the scroll bar itself. The scroll 
					// bar info will swallow certain events and raise its own events under certain conditions. Using the scroll 
					// bar info events ensures that our handler will be hit in all cases and will receive the right event args 
					// (for example, notifying us when the virtualized scroll bar scrolls)
					this.hScrollBar.Scroll += new ScrollEventHandler(OnScroll_Horizontal);
				
                    // Subscribe to the ValueChanged event on the horizontal scrollbar
                    // so we can refresh the view (see OnHorizontalScrollValueChanged below).
                    this.hScrollBar.ValueChanged += new EventHandler(OnHorizontalScrollValueChanged);
                }
                
                // Runs on every read and does work only while hScrollDirty is set.
                VerifyHorizontalMetrics();
                return this.hScrollBar;
            }
        }

		/// <summary>
		/// Applies the scroll first and only then reports it, so anything that handles the
		/// notification sees the updated minute position.
		/// </summary>
		private void OnScroll_Horizontal(object sender, ScrollEventArgs e)
		{
			OnHorizontalScroll(e);

			// Code-driven scrolls and the closing EndScroll event are not reported as scroll bar
			// clicks.
			if (this.isScrollingProgrammatically == false && e.Type != ScrollEventType.EndScroll)
				this.Notify(Orientation.Horizontal, e.Type, UIAction.ScrollbarClick);
		}

		/// <summary>
		/// Empty hook; a derived class overrides it to publish the scroll as a UI action
		/// notification.
		/// </summary>
		internal virtual void Notify(Orientation orientation, ScrollEventType scrollEventType, UIAction action)
		{
		}

        #endregion HScrollBarInfo

        #endregion Properties

		#region Private Methods

        #region OnHorizontalScroll

        /// <summary>
        /// Turns one scroll event into a new minute position. It first tries the calendar-aware
        /// month and year stepping in GetHorizontalScrollValue; otherwise it moves by a minute
        /// amount picked from the event type, then pulls the result onto an enabled date and into
        /// the logical day, and raises the range-changed event if the position moved.
        /// </summary>
        private void OnHorizontalScroll(ScrollEventArgs args)
		{
			UltraScheduleControlBase control = this.timelineControl.Control;
			bool changed = false;
            ScrollEventType scrollEventType = args.Type;
            // The distance the scroll bar reports; its sign gives the default direction and its
            // size is the change used by the event types that do not replace it.
            int difference = args.NewValue - args.OldValue;

            bool isScrollingBackwards = difference < 0;
			// Example: OldValue 5000 and NewValue 4940 give difference -60, so the position moves
			// backward by 60 minutes unless the event type picks another amount.
			ulong change = (ulong)Math.Abs(difference);

			ulong newValue = 0;
			// Month and year resolutions step by calendar months or years here, so the step
			// follows month and year lengths, and the position is set directly to the result.
			if (this.GetHorizontalScrollValue(valueInMinutes, scrollEventType, out newValue))
			{
				changed = valueInMinutes != newValue;
				this.SetValueInMinutes(newValue);
			}
			else
			{
                // Reading this property also stores the resolved small change in minutesPerTick.
                int smallChange = this.HorizontalSmallChange;
                int largeChange = this.HorizontalLargeChange;
				// Reading HScrollBarInfo makes sure the metrics are verified before the direct
				// hScrollBar field is used on the next line.
				int maximumDragValue = this.HScrollBarInfo.MaximumDragValue;
				int minimumDragValue = this.hScrollBar.Minimum;
                bool isLastTick = false;

                // Decrement events always move backward, even when the scroll bar reports no
                // change in value, for example when the thumb is already at the minimum.
                switch (scrollEventType)
                {
                    case ScrollEventType.SmallDecrement:
                    case ScrollEventType.LargeDecrement:
                        isScrollingBackwards = true;
                        break;
                }

				switch (scrollEventType)
                {
                    // Only the event's NewValue is moved to the minimum; the minute change stays
                    // the distance computed from the original values above.
                    case ScrollEventType.First:
                        args.NewValue = minimumDragValue;
						break;
                    // As with First, only the event's NewValue moves to the maximum drag value,
                    // and the minute change keeps its earlier value.
                    case ScrollEventType.Last:
                        args.NewValue = maximumDragValue;
						break;
                    // Arrow clicks move by exactly one small change, whatever distance the scroll
                    // bar reported.
                    case ScrollEventType.SmallDecrement:
                    case ScrollEventType.SmallIncrement:
                        change = (ulong)smallChange;

                        // if we have reached the end pass the end scroll event to ensure that
                        // horizontal scrollbar stop scrolling
                        if ((int)difference == 0)
                        {
							if (args.NewValue >= maximumDragValue || args.NewValue <= minimumDragValue)
                                isLastTick = true;
                        }
                        break;

                    // Page clicks move by one large change, by default about one screen of whole
                    // columns.
                    case ScrollEventType.LargeDecrement:
                    case ScrollEventType.LargeIncrement:
                        change = (ulong)largeChange;
                        break;

                    // Each thumb event that moves at all moves by a single small change, so
                    // dragging the thumb steps through time at a fixed rate instead of by the
                    // distance dragged.
                    case ScrollEventType.ThumbPosition:
                    case ScrollEventType.ThumbTrack:
                        if (change != 0)
                            change = (ulong)smallChange;
                        break;

                    // The end of a scroll gesture only dirties the view so the content is drawn
                    // again for the final position.
                    case ScrollEventType.EndScroll:
                        this.NotifyHorizontalScroll();
                        break;
                }

				// The position is always updated here, even when change is zero, and the result
				// says whether the minute value actually changed.
				changed = this.SetValueInMinutes(isScrollingBackwards ? valueInMinutes - change : valueInMinutes + change);

                DateTime scrollPos = this.FromScrollUnits(valueInMinutes);

                // Enforce enabled state...
                DateTime scrollPosOut = scrollPos;
                // When the new position falls on a date the control does not allow, it is replaced
                // by the date returned in scrollPosOut, and that move also counts as a change.
                if (!ElementUtilities.EnabledStateFromDateRange(control, scrollPos, scrollPos, false, out scrollPosOut))
                {
                    bool scrollPosChanged = this.SetValueInMinutes(ToScrollUnits(scrollPosOut));
                    changed |= scrollPosChanged;
                }

                // A final thumb drop has its NewValue clamped by VerifyScrollValue so it stays one
                // large change away from both ends of the bar.
                if (args.Type == ScrollEventType.ThumbPosition)
                    VerifyScrollValue(Orientation.Horizontal, args);

                // Passing the field by reference lets the logical day check change the position
                // directly; the bias follows the scroll direction so the position moves on in the
                // same direction.
                this.VerifyForLogicalDay(ref valueInMinutes, isScrollingBackwards ? LogicalDayScrollDirectionBias.Backward : LogicalDayScrollDirectionBias.Forward);

                // When an arrow click reached either end with no movement, a synthetic EndScroll
                // is sent through this same method so the view is refreshed as if the gesture had
                // finished.
                if (isLastTick)
                {
                    ScrollEventArgs endScrollArgs = new ScrollEventArgs(ScrollEventType.EndScroll, args.OldValue, args.NewValue);
                    this.OnHorizontalScroll(endScrollArgs);
                }
			}

			// The event fires only when the minute value changed, so clicks at either limit that
			// move nothing raise nothing.
			if (changed)
                this.RaiseVisibleDateTimeRangeChanged(VisibleDateTimeRangeChangedReason.ScrollPosition, UIAction.ScrollbarClick);
        }

        /// <summary>
        /// Checks the current position against the logical day with a forward bias and reports
        /// whether it moved.
        /// </summary>
        internal bool VerifyForLogicalDay()
        {
            return VerifyForLogicalDay(ref valueInMinutes, LogicalDayScrollDirectionBias.Forward);
        }

        /// <summary>
        /// Moves a minute position into the logical day of the primary interval. It does nothing
        /// when the interval has no logical day support or when the logical day has the default
        /// duration, and returns true only when the position was changed.
        /// </summary>
        private bool VerifyForLogicalDay(ref ulong valueInMinutes, LogicalDayScrollDirectionBias bias)
        {
            DateTimeInterval primaryInterval = this.timelineControl.PrimaryInterval;
            // Intervals without logical day support leave the position as it is.
            if (!primaryInterval.SupportsLogicalDay)
                return false;

            DateTime scrollPos = DateTime.MinValue.AddMinutes(valueInMinutes);
            DateTime logicalDayStart = scrollPos.Date;
            DateTime logicalDayEnd = scrollPos.Date;
            TimeSpan logicalDayOffset = TimeSpan.Zero;
            TimeSpan logicalDayDuration = UltraCalendarInfo.defaultLogicalDayDuration;
            // Only a logical day whose duration differs from the default can leave gaps between
            // days, so a default-length day, or a failed lookup of the extent, ends the check.
            if (!UltraScheduleControlBase.GetLogicalDayExtent(this.timelineControl.CalendarInfo, this.timelineControl.PrimaryInterval, scrollPos, 
                out logicalDayStart, out logicalDayEnd, out logicalDayOffset, out logicalDayDuration, this.timelineControl.SupportsOnlyEvenlyDivisibleOffsets) || 
                logicalDayDuration == UltraCalendarInfo.defaultLogicalDayDuration)
                return false;

            DateTime newScrollPos = scrollPos;
            // Gives the shared time interval check the first chance to fix the position; when it
            // reports the position invalid, the direction switch below picks a replacement.
            bool isValid = TimeInterval.VerifyForLogicalDay( ref newScrollPos, logicalDayStart, logicalDayEnd, 
                logicalDayOffset, logicalDayDuration, bias == LogicalDayScrollDirectionBias.Forward, primaryInterval.NormalSpan );

            // Forward bias goes to the start of the next logical day or of this one; backward bias
            // goes to the end of this logical day or to the end moved back one day.
            if ( !isValid )
            {
                switch (bias)
                {
                    // Example: a logical day from 08:00 to 20:00 and a position of 22:00 with
                    // backward bias gives 20:00 that day; a position of 06:00 gives 20:00 the
                    // previous day.
                    case LogicalDayScrollDirectionBias.Backward:
                        if (scrollPos > logicalDayEnd)
                            newScrollPos = logicalDayEnd;
                        else if (scrollPos < logicalDayStart)
                            newScrollPos = logicalDayEnd.AddDays(-1);
                        break;

                    // With the same 08:00 to 20:00 day, a position of 22:00 moves to 08:00 the
                    // next day, and 06:00 moves to 08:00 the same day.
                    case LogicalDayScrollDirectionBias.Forward:
                        if (scrollPos > logicalDayEnd)
                            newScrollPos = logicalDayStart.AddDays(1);
                        else if (scrollPos < logicalDayStart)
                            newScrollPos = logicalDayStart;
                        break;
                }
            }

            // The position is written back only when it moved, and the return value tells callers
            // that it did.
            if (newScrollPos != scrollPos)
            {
                // The difference from DateTime.MinValue in whole minutes is the same unit that
                // ToScrollUnits produces.
                valueInMinutes = (uint)newScrollPos.Subtract(DateTime.MinValue).TotalMinutes;
                return true;
            }

            return false;
        }

        #endregion OnHorizontalScroll

        #region NotifyHorizontalScroll

        /// <summary>
        /// The end of a scroll gesture only needs the control element drawn again; the position was
        /// updated by the events before it.
        /// </summary>
        private void NotifyHorizontalScroll()
        {
            this.DirtyView();
        }

        #endregion NotifyHorizontalScroll

        #region OnVerticalScroll (stub)
        
        /// <summary>
        /// Empty hook; a derived class that scrolls vertically overrides it.
        /// </summary>
        internal virtual void OnVerticalScroll(ScrollEventArgs args)
		{
		}
		
		#endregion OnVerticalScroll

        #endregion Private Methods

        #region Public Methods

        #region HScrollValueInMinutes

        /// <summary>
        /// The current absolute horizontal position, in whole minutes since DateTime.MinValue.
        /// </summary>
        public ulong HScrollValueInMinutes
        {
            get
            {
                return this.valueInMinutes;
            }
        }
        #endregion HScrollValueInMinutes

        #region SynchronizeHScroll

        /// <summary>
        /// Defaults the UI action to code so the range-changed event reports the change as coming
        /// from code.
        /// </summary>
        internal void SynchronizeHScroll(DateTime dateTime, bool centerScrollThumb, bool fireEvent)
        {
            this.SynchronizeHScroll(dateTime, centerScrollThumb, fireEvent, UIAction.CodeAction);
        }

        /// <summary>
        /// Moves the minute position to dateTime, fits it to the logical day, then puts the scroll
        /// bar thumb either in the middle or at a position that keeps its offset from the old
        /// position, and raises the range-changed event if asked and the minute value changed.
        /// </summary>
        internal void SynchronizeHScroll(DateTime dateTime, bool centerScrollThumb, bool fireEvent, UIAction uiAction)
        {
            ulong oldValue = this.valueInMinutes;

            bool changed = this.SetValueInMinutes(ToScrollUnits(dateTime));

            // The direction comes from comparing the new minute value with the old one, so a move
            // to an earlier time settles on the earlier side of a logical day gap.
            LogicalDayScrollDirectionBias bias = valueInMinutes < oldValue ? LogicalDayScrollDirectionBias.Backward : LogicalDayScrollDirectionBias.Forward;
            this.VerifyForLogicalDay(ref valueInMinutes, bias);

            // The view is dirtied before the metrics are verified, so the next paint uses the new
            // position even when the metrics were already up to date.
            this.DirtyView();
            
            this.VerifyHorizontalMetrics();
            ScrollBarInfo hScrollBarInfo = this.HScrollBarInfo;
            int min = this.HorizontalMin;
            int max = this.HorizontalMax;

            // Example: with a minimum of 0 and a maximum of 4800 the centered thumb value is 2400.
            int newValue = (max - min)/2;
            // To keep the thumb's position relative to time, it moves by the minutes between the
            // old position and the requested date. Example: old position 08:00, thumb at 2400,
            // date 09:30 gives 2490.
            if (!centerScrollThumb)
            {                
                //Preserve relative position
                DateTime startDateTime = DateTime.MinValue.AddMinutes(oldValue);

                int oldScrollValue = hScrollBarInfo.Value;
                // The sign of the minute difference moves the thumb left or right.
                newValue = (int)dateTime.Subtract(startDateTime).TotalMinutes + oldScrollValue;
            }

            // Clamping to the bar's range first keeps SetScrollValue from reaching its fallback
            // for ordinary values.
            newValue = Math.Max( newValue, min );
            newValue = Math.Min( newValue, max );
            this.SetScrollValue(hScrollBarInfo, newValue);

			// The event reports only the change made by SetValueInMinutes; a later move made by
			// the logical day check does not set this flag.
			if (fireEvent && changed)
				this.RaiseVisibleDateTimeRangeChanged(VisibleDateTimeRangeChangedReason.ScrollPosition, uiAction);
        }

        #endregion SynchronizeHScroll

        #region HorizontalSmallChange

        /// <summary>
        /// Small change in minutes: the SmallChange from the scroll settings when it is positive,
        /// otherwise the primary interval's normal span, never less than 1. Reading it also stores
        /// the result in minutesPerTick.
        /// </summary>
        public int HorizontalSmallChange
        {
            get
            {
				DateTimeInterval primaryInterval = this.timelineControl.PrimaryInterval;

                HorizontalScrollSettings hScrollSettings = null;
                TimeSpan smallChange = this.timelineControl.GetHorizontalScrollSettings(out hScrollSettings) ? hScrollSettings.SmallChange : TimeSpan.Zero;

				// A missing or non-positive setting falls back to the primary interval's normal
				// span, so by default one arrow click moves one column.
				TimeSpan smallChangeResolved = smallChange > TimeSpan.Zero ? smallChange : primaryInterval.NormalSpan;
				// Fractions of a minute are cut off, so a 30 second setting resolves to 0 and then
				// to 1 minute.
				this.minutesPerTick = Math.Max( (uint)smallChangeResolved.TotalMinutes, (uint)1);
                return (int)this.minutesPerTick;
            }
        }

        #region GetHorizontalScrollValue

        /// <summary>
        /// Calendar-aware stepping for arrow and page events when the primary interval is measured
        /// in months or years. It returns true with the stepped position in newValue, and false for
        /// every other event type or resolution, or when a TimeSpan setting is to be used instead,
        /// so that OnHorizontalScroll falls back to minute-based stepping.
        /// </summary>
        private bool GetHorizontalScrollValue(ulong currentValue, ScrollEventType scrollEventType, out ulong newValue)
        {
            newValue = currentValue;
            
            switch (scrollEventType)
            {
                case ScrollEventType.SmallDecrement:
                case ScrollEventType.SmallIncrement:
                case ScrollEventType.LargeDecrement:
                case ScrollEventType.LargeIncrement:
                    // +1 for increments and -1 for decrements; this multiplies the month or year
                    // count.
                    int direction = scrollEventType == ScrollEventType.SmallIncrement || scrollEventType == ScrollEventType.LargeIncrement ? 1 : -1;
                    bool isSmallEvent = scrollEventType == ScrollEventType.SmallIncrement || scrollEventType == ScrollEventType.SmallDecrement;

                    HorizontalScrollSettings hScrollSettings = null;
                    bool hasHScrollSettings = this.timelineControl.GetHorizontalScrollSettings(out hScrollSettings);

                    // A TimeSpan change from the settings is read only to decide whether a
                    // minute-based step was configured in place of a month or year step.
                    TimeSpan change = hasHScrollSettings 
                        ? (isSmallEvent ? hScrollSettings.SmallChange : hScrollSettings.LargeChange)
                        : TimeSpan.Zero;
                    
                    DateTimeInterval primaryInterval = this.timelineControl.PrimaryInterval;
                    TimeScaleResolution scrollResolution = primaryInterval.TimeScaleResolution;
                    int scrollResolutionInterval = primaryInterval.Interval;

                    switch (scrollResolution)
                    {
                        // The month step is the SmallChangeMonth or LargeChangeMonth setting when
                        // it is not zero.
                        case TimeScaleResolution.Month:
                            int changeMonth = hasHScrollSettings 
                                ? (isSmallEvent ? hScrollSettings.SmallChangeMonth : hScrollSettings.LargeChangeMonth)
                                : 0;

                            // A zero month setting together with a positive TimeSpan setting means
                            // the minute-based change applies, so this path gives way.
                            if (changeMonth == 0 && change > TimeSpan.Zero)
                                return false;

                            // Without any setting, an arrow click moves by the interval's own
                            // month count and a page click moves by 6 months.
                            if (0 == changeMonth)
                                changeMonth = isSmallEvent ? scrollResolutionInterval : 6;

                            // Example: a position of March 17 with a small increment and a
                            // one-month interval goes to March 1 and then to April 1.
                            DateTime scrollPos = this.FromScrollUnits(currentValue);

                            // Normalize by setting date to first day of month                            
                            scrollPos = new DateTime(scrollPos.Year, scrollPos.Month, 1);

                            // Moving from the first day of the month avoids the day clamping that
                            // AddMonths does for shorter months, so each step lands exactly on a
                            // month boundary.
                            scrollPos = scrollPos.AddMonths(changeMonth * direction);              
                            newValue = this.ToScrollUnits(scrollPos);

                            return true;
                        // Years are stepped from the interval's synchronizing date when it has
                        // one, otherwise from January 1.
                        case TimeScaleResolution.Year:
                            Nullable<DateTime> synchronizingDateTime = primaryInterval.GetSynchronizingDate();

                            int changeYear = hasHScrollSettings 
                                ? (isSmallEvent ? hScrollSettings.SmallChangeYear : hScrollSettings.LargeChangeYear)
                                : 0;

                            if (changeYear == 0 && change > TimeSpan.Zero )
                                return false;

                            // Without any setting, an arrow click moves by the interval's own year
                            // count and a page click moves by 5 years.
                            if (changeYear == 0)
                                changeYear = isSmallEvent ? scrollResolutionInterval : 5;

                            scrollPos = this.FromScrollUnits(currentValue);

                            // Normalize to the beginning of the year but account for the
                            // synchronizing date-time.
                            int month = 1;
                            int day = 1;
                            // The day from the synchronizing date is limited to the days in that
                            // month for the current year, so February 29 becomes February 28 in a
                            // non-leap year.
                            if ( synchronizingDateTime != null )
                            {
                                month = synchronizingDateTime.Value.Month;
                                int daysInMonth = System.Globalization.CultureInfo.CurrentCulture.Calendar.GetDaysInMonth( scrollPos.Year, month );
                                day = Math.Min( synchronizingDateTime.Value.Day, daysInMonth );
                            }
                            // The time of day is dropped, so each year step lands on midnight of
                            // the anchor date.
                            scrollPos = new DateTime( scrollPos.Year, month, day );

                            scrollPos = scrollPos.AddYears(changeYear * direction);         
                            newValue = this.ToScrollUnits(scrollPos);
                            return true;
                    }
                    // Other resolutions fall through to the false return below, which leaves the
                    // scroll to the minute-based handling.
                    break;                    
            
                default:
                    return false;
            }

            return false;
        }

        #endregion GetHorizontalScrollValue
        #endregion HorizontalSmallChange

        #region HorizontalLargeChange

        /// <summary>
        /// Large change in minutes: the LargeChange from the settings when it is not zero,
        /// otherwise the number of fully visible primary columns, at least one, times the
        /// interval's normal span.
        /// </summary>
        public int HorizontalLargeChange
        {
            get
            {
                HorizontalScrollSettings hScrollSettings = null;
                TimeSpan largeChange = this.timelineControl.GetHorizontalScrollSettings(out hScrollSettings) ? hScrollSettings.LargeChange : TimeSpan.Zero;

                // A non-zero setting is used as it stands, cut to whole minutes.
                if (largeChange != TimeSpan.Zero)
                    return (int)largeChange.TotalMinutes;

                int firstColumnOffset = 0;
                int lastColumnRemainder = 0;

                // Column counting starts at a zero offset, so the result depends only on the
                // current width and column metrics, not on the scroll position.
                int visibleColumnCount = this.timelineControl.Metrics.GetVisibleColumnCount(TimeSpan.Zero, out firstColumnOffset, out lastColumnRemainder);

                // If there is a remainder, decrease the visibleColumnCount by 1.
                if (lastColumnRemainder > 0)
                    visibleColumnCount--;

                // Make sure the visible column count is atleast 1.
                visibleColumnCount = Math.Max(visibleColumnCount, 1);

                // Need normal span
                int normalSpan = (int)this.timelineControl.PrimaryInterval.NormalSpan.TotalMinutes;

                // Example: 5 columns showing with the last only partly visible and a 60 minute
                // span give 4 × 60 = 240 minutes, so a page click keeps the partial column in
                // view.
                return visibleColumnCount * normalSpan;
            }
        }
        #endregion HorizontalLargeChange

        #region HorizontalMin

        /// <summary>
        /// The scroll bar always starts at 0; positions are measured from the minute value, not
        /// from this minimum.
        /// </summary>
        public int HorizontalMin
        {
            get
            {
                return 0;
            }
        }
        #endregion HorizontalMin

        #region HorizontalMax

        /// <summary>
        /// Scroll bar maximum: the current minute position plus the interval's
        /// HorizontalScrollRange when one is set, otherwise ten times the number of minutes in the
        /// visible range.
        /// </summary>
        public int HorizontalMax
        {
            get
            {
				DateTimeInterval primaryInterval = this.timelineControl.PrimaryInterval;
                TimeSpan timeRange = primaryInterval.HorizontalScrollRange;

				// The int casts of the minute value and the range give the bar a maximum based on
				// the current position, so the centered thumb can move either way.
				if ( timeRange != TimeSpan.Zero )
                    return (int)this.valueInMinutes + (int)timeRange.TotalMinutes;

                // The visible range is computed only for its length; the scroll position that
                // comes back is discarded.
                DateTime dummy = DateTime.MinValue;
                DateTimeRange dtRange = this.GetVisibleDateTimeRange( out dummy );
                int numVisibleMinutes = (int)dtRange.Range.TotalMinutes;
                
                // Example: a visible range of about 480 minutes gives a maximum of about 4800, so
                // the thumb has room for many steps each way from the middle.
                return numVisibleMinutes * 10;
            }
        }
        #endregion HorizontalMax

        #region GetVisibleDateTimeRange

        /// <summary>
        /// Every overload ends in the six-argument version below; this one discards the column data
        /// and the scroll position through a throwaway array.
        /// </summary>
        public DateTimeRange GetVisibleDateTimeRange()
        {
            int[] columnData = new int[3];
            DateTime scrollTime;
            return this.GetVisibleDateTimeRange( out scrollTime, out columnData[0], out columnData[1], out columnData[2] );
        }
        public DateTimeRange GetVisibleDateTimeRange( out DateTime scrollPos )
        {
            int[] columnData = new int[ 3 ];
            return this.GetVisibleDateTimeRange( out scrollPos, 
                out columnData[0], out columnData[1], out columnData[2] );
        }

		// So we can determine if we need to scroll to the far right edge, we need to know the last actually visible time within the 
		// DateTimeRange.
		public DateTimeRange GetVisibleDateTimeRange( out DateTime scrollPos, out DateTime lastVisibleDateTime )
		{
			int[] columnData = new int[ 3 ];
			double pixelsPerMinute = 0;
			return this.GetVisibleDateTimeRange( out scrollPos, 
				out columnData[0], out columnData[1], out columnData[2], out pixelsPerMinute, out lastVisibleDateTime );
		}

        /// <summary>
        /// Returns the column count and the pixels of the first and last column that lie outside
        /// the view, along with the range.
        /// </summary>
        public DateTimeRange GetVisibleDateTimeRange( out DateTime scrollPos, 
            out int columnsInView, out int firstColumnOffset, out int lastColumnRemainder )
        {
            double pixelsPerMinute = 0;

            return this.GetVisibleDateTimeRange( out scrollPos, 
                out columnsInView, out firstColumnOffset, out lastColumnRemainder, out pixelsPerMinute );
        }

        /// <summary>
        /// Adds the pixels-per-minute scale to the outputs and drops only the last fully visible
        /// time.
        /// </summary>
        public DateTimeRange GetVisibleDateTimeRange(out DateTime scrollPos,
            out int columnsInView, out int firstColumnOffset, out int lastColumnRemainder, out double pixelsPerMinute)
        {
            DateTime dummy;
            return GetVisibleDateTimeRange(out scrollPos,
                                           out columnsInView, out firstColumnOffset, out lastColumnRemainder, out pixelsPerMinute, out dummy);
        }

		// Also returns the last visible date time.
		public DateTimeRange GetVisibleDateTimeRange( out DateTime scrollPos, 
			out int columnsInView, out int firstColumnOffset, out int lastColumnRemainder, out double pixelsPerMinute, out DateTime lastVisibleDateTime )
		{
			// All the overloads end here. The start is the minute position floored to the primary
			// interval, the end is the given number of columns later less one second, and
			// lastVisibleDateTime moves back past the hidden part of the last column. The returned
			// object is the shared cached range.
			DateTimeInterval primaryInterval = this.timelineControl.PrimaryInterval;

			DateTime dateTimeStart = DateTime.MinValue;
			dateTimeStart = dateTimeStart.AddMinutes( this.valueInMinutes );
			scrollPos = dateTimeStart;

			TimeSpan offset = TimeSpan.Zero;
			TimeSpan unused = TimeSpan.Zero;
			// The floor returns the offset of the raw position inside its column, and that offset,
			// rather than the floored time, is what the column count uses.
			dateTimeStart = primaryInterval.Floor( dateTimeStart, out unused, out offset );

			// Use the offset returned from the Floor method instead of getting the columns in view using dateTimeStart.
			// This is important when floor returns a DateTime that is outside of the logical day.
			columnsInView = this.timelineControl.Metrics.GetVisibleColumnCount( offset, out firstColumnOffset, out lastColumnRemainder, out pixelsPerMinute );

			// The end is reached by stepping the interval forward by the column count, so columns
			// of different lengths such as months are counted correctly.
			DateTime dateTimeEnd = this.timelineControl.PrimaryInterval.GetNextDate( dateTimeStart, columnsInView );
			dateTimeEnd = dateTimeEnd.AddSeconds( -1 );

			// The range object is reused and changed in place after the first call.
			if ( this.visibleDateTimeRange == null )
				this.visibleDateTimeRange = new DateTimeRange( dateTimeStart, dateTimeEnd );
			else
				this.visibleDateTimeRange.Modify( dateTimeStart, dateTimeEnd, false );

			// Without a partly hidden last column, the last visible time is the end of the range.
			lastVisibleDateTime = dateTimeEnd;

			// Example: 30 hidden pixels at 2 pixels per minute round up to 15 minutes, so the last
			// visible time is 15 minutes before the range end.
			if ( 0 < lastColumnRemainder )
			{
				TimeSpan hiddenLastColumnDuration = TimeSpan.FromMinutes( Math.Ceiling( lastColumnRemainder / pixelsPerMinute ) );

				lastVisibleDateTime = lastVisibleDateTime.Subtract( hiddenLastColumnDuration );
			}

			return this.visibleDateTimeRange;
		}
        #endregion GetVisibleDateTimeRange

        #endregion Public Methods

        #region Event Handlers
        /// <summary>
        /// Runs for every scroll bar value change, including the ones made by SetScrollValue, so
        /// the view is dirtied whenever the thumb moves.
        /// </summary>
        private void OnHorizontalScrollValueChanged(object sender, EventArgs args)
        {
            // Something other than the user caused the scrollbar value to change.  
            // Refresh the view so the appointments get updated.
            this.DirtyView();
        }
        #endregion Event Handlers

        #region Implementation

        /// <summary>
        /// Without event arguments the horizontal check does nothing in this base class.
        /// </summary>
        internal void VerifyScrollValue(System.Windows.Forms.Orientation orientation)
        {
            this.VerifyScrollValue(orientation, null);
        }

        /// <summary>
        /// Clamps the NewValue of a horizontal scroll event to lie at least one large change inside
        /// both ends of the drag range, so a dropped thumb never sits on an edge where further
        /// scrolling would have no room. Vertical is left to derived classes.
        /// </summary>
        internal virtual void VerifyScrollValue(System.Windows.Forms.Orientation orientation, ScrollEventArgs eventArgs)
        {
            switch (orientation)
            {
                case Orientation.Horizontal:
                    if (eventArgs != null)
                    {
                        ScrollBarInfo info = this.HScrollBarInfo;
                        int largeChange = this.HorizontalLargeChange;
                        // Example: a maximum drag value of 4500 and a large change of 240 limit
                        // NewValue to between Minimum + 240 and 4260.
                        int maximumDragValue = info.MaximumDragValue - largeChange;
                        int minimumDragValue = info.Minimum + largeChange;
                        int position = eventArgs.NewValue;

                        // NewValue is written only when it lies outside the allowed band.
                        if (position > maximumDragValue || position < minimumDragValue)
                        {
                            position = Math.Min(position, maximumDragValue);
                            position = Math.Max(position, minimumDragValue);
                           
                            eventArgs.NewValue = position;
                        }
                    }
                    break;
                case Orientation.Vertical:
                    break;
            }
        }

        #region SetValueInMinutes

        /// <summary>
        /// Stores the minute position without any checks and returns whether it changed, which
        /// callers use to decide about raising the range-changed event.
        /// </summary>
        internal bool SetValueInMinutes(ulong value)
        {
            bool diff = value != this.valueInMinutes;
            this.valueInMinutes = value;

            return diff;
        }
        #endregion SetValueInMinutes

        #region DirtyView

        /// <summary>
        /// Marks the timeline's control element dirty; the true flag is passed on to
        /// DirtyControlElement.
        /// </summary>
        public void DirtyView()
        {
            this.timelineControl.DirtyControlElement(true);
        }
        #endregion DirtyView

        #region DefaultLogicalDayScrollDirectionBias

        /// <summary>
        /// Always forward; this class does not change it.
        /// </summary>
        public LogicalDayScrollDirectionBias DefaultLogicalDayScrollDirectionBias
        {
            get { return LogicalDayScrollDirectionBias.Forward; }
        }

        #endregion DefaultLogicalDayScrollDirectionBias

        #region GetDragScrollTimerInterval

        /// <summary>
        /// Auto-scroll timer interval for dragging near an edge: it drops exponentially from 500 ms
        /// at the origin to 5 ms at 40% of the container size, and keeps falling further out, but
        /// never below 1.
        /// </summary>
        internal static int GetDragScrollTimerInterval(Orientation orientation, int container, int distanceFromOrigin)
        {
            int maxInterval = 500;
            int minInterval = 5;

            // find the buffer zone between interval 5 and 500
            int bufferZone = (int)(container * .4f);

            // 500 / 5 is integer division and equals 100 exactly, so this is ln 100, the log that
            // takes 500 down to 5 across the buffer zone.
            double logValue = Math.Log(maxInterval / minInterval);

            double dragPercent = (double)distanceFromOrigin / (double)bufferZone;

            // Example: with a container of 500 the buffer is 200, and a distance of 100 gives 0.5
            // × ln 100, so the interval is 500 / 10 = 50 ms; a distance of 200 gives 5 ms.
            dragPercent = Math.Abs(dragPercent * logValue);

            // drag interval should be a negative exponential function
            int elementCalculatedInterval = (int)(maxInterval / Math.Pow(Math.E, dragPercent));

            // drag interval should not be less than 1
            int retVal = Math.Max( elementCalculatedInterval, 1);

            // The orientation argument does not change the result; only the container size and the
            // distance count.
            return retVal;
        }
        #endregion GetDragScrollTimerInterval

        #region ToScrollUnits

        /// <summary>
        /// Whole minutes since DateTime.MinValue, with seconds cut off. Example: one day and 30
        /// seconds after MinValue gives 1440.
        /// </summary>
        public ulong ToScrollUnits(DateTime dateTime)
        {
            TimeSpan diff = dateTime.Subtract(DateTime.MinValue);
            ulong newValue = (ulong)diff.TotalMinutes;
            return newValue;
        }
        #endregion ToScrollUnits

        #region FromScrollUnits

        /// <summary>
        /// The inverse of ToScrollUnits; a round trip keeps the minute and loses the seconds.
        /// </summary>
        public DateTime FromScrollUnits(ulong value)
        {
            DateTime dtRetVal = DateTime.MinValue;
            return dtRetVal.AddMinutes( value );
        }
        #endregion FromScrollUnits

        #region EnsureDateTimeVisible

        /// <summary>
        /// Scrolls so the date shows in the first column, or anywhere in view when firstColumn is
        /// false, with slot alignment on and the change reported as a code action.
        /// </summary>
        public bool EnsureDateTimeVisible( DateTime dateTime, bool firstColumn )
        {
            return this.EnsureDateTimeVisibleHelper(dateTime, firstColumn, true, UIAction.CodeAction);
        }

		// Checks for calendar availability and moves to the nearest enabled date.
		internal bool EnsureDateTimeVisibleHelper(DateTime value, bool firstColumn, bool alignSlot, UIAction uiAction)
        {
            // Moves the value to the nearest enabled date, then, unless the value is already in
            // view and only visibility was asked for, works out a scroll start that puts it in the
            // first column or the last fully visible column, clamps it to the control's MinDate
            // and MaxDate, and applies it through SynchronizeHScroll. It always returns true.
            UltraScheduleControlBase control = this.timelineControl.Control;
            
            DateTime newDate = value;
            // When the date is not enabled, newDate holds the replacement that is then used.
            bool isEnabledAndNotSelectable = ElementUtilities.EnabledStateFromDateRange(control, value, value, false, out newDate);
            if (!isEnabledAndNotSelectable)
                value = newDate;

            int startEndColumnCount;
            int firstColumnOffset;
            int lastColumnRemainder;
            double pixelsPerMinute;
            DateTime start = DateTime.MinValue;

            DateTimeRange otherRange = this.GetVisibleDateTimeRange(out start, out startEndColumnCount, out firstColumnOffset, out lastColumnRemainder, out pixelsPerMinute);

            DateTimeInterval primaryInterval = this.timelineControl.PrimaryInterval;
            TimeSpan offset = TimeSpan.Zero;

            DateTime outStart = otherRange.StartDateTime;
            DateTime outEnd = otherRange.EndDateTime;
            int columnWidthResolved = this.timelineControl.ColumnWidthResolved;
            // firstColumnOffset is the part of the first column hidden to the left, so this is the
            // width of the first column that is still showing; it is zero when nothing is hidden.
            int secondColumnOffset = firstColumnOffset > 0 ? columnWidthResolved - firstColumnOffset : 0;
            // The visible end is pulled back by the hidden part of the last column, rounded down
            // to whole minutes.
            if ( 0 < lastColumnRemainder )
            {
                offset = TimeSpan.FromMinutes( Math.Floor( lastColumnRemainder / pixelsPerMinute ) );
                outEnd = outEnd.Subtract( offset );
            }

            // The visible start is pushed forward by the minutes matching the visible width of the
            // partly hidden first column, so a date in that column is treated as out of view.
            if ( 0 < secondColumnOffset )
            {
                offset = TimeSpan.FromMinutes( Math.Floor( secondColumnOffset / pixelsPerMinute ) );
                outStart = outStart.Add( offset );
            }

            // Do not floor if alignSlot is set to false.
            // 
            if ( alignSlot )
            {
                // The value is floored to the start of its slot; the offset gives the slot length
                // so its end can be found.
                offset = TimeSpan.Zero;
                TimeSpan offsetDifference = TimeSpan.Zero;
                value = primaryInterval.Floor( value, out offset, out offsetDifference );
                DateTime nextDate = value.Add( offset );

                // When showing the value anywhere in view and its slot ends past the visible end,
                // the target becomes the next slot, so the whole slot comes into view.
                if (!firstColumn && nextDate > outEnd)
                    value = nextDate;
            }

            // If we only want to get the value onto a visible column instead of the first column,
            // just return if we aren't scrolling.
            //
            if ( !firstColumn && outStart <= value && value <= outEnd )
                return true;

            // Values after MaxDate are limited to MaxDate before the scroll start is worked out.
            DateTime currentMinDate = control.MinDate;
            DateTime currentMaxDate = control.MaxDate;
            if (currentMaxDate < value)
                value = currentMaxDate;

            // Going forward without asking for the first column, the target becomes the last fully
            // visible column, so the start is moved back by one less than the visible column
            // count.
            if ( !firstColumn && value > start )
            {
                int startColumn = startEndColumnCount - 1;

                // Example: 30 hidden pixels at 2 pixels per minute add 15 minutes back to the
                // value.
                if ( 0 < lastColumnRemainder )
                {
                    // When we started to update the scroll position, we moved the start time 
                    // forward by that portion of the column which we are not seeing. So, now,
                    // we need to reverse that movement.
                    offset = TimeSpan.FromMinutes( Math.Ceiling( lastColumnRemainder / pixelsPerMinute ) );
                    value = value.Add( offset );
                }
                // A partly hidden first column takes up one slot in the view, so one fewer column
                // is stepped back and its visible minutes are taken off.
                if ( 0 < firstColumnOffset || 0 < secondColumnOffset )
                {
                    startColumn -= 1;
                    offset = TimeSpan.FromMinutes( Math.Ceiling( secondColumnOffset / pixelsPerMinute ) );
                    value = value.Subtract( offset );
                }

                // Calculate the new date which was lost due to the alignment above.
                value = primaryInterval.GetNextDate( value, startColumn * -1 );
            }

            // Clamping to MinDate last means a date earlier than MinDate scrolls to MinDate
            // instead.
            if ( value < currentMinDate )
                value = currentMinDate;

            // A relative thumb move and a raised event make the scroll bar and listeners follow
            // the new position.
            this.SynchronizeHScroll( value, false, true, uiAction );

            return true;
        }
        #endregion EnsureDateTimeVisible
		
		#region ClearColumnPositionCache
		/// <summary>
		/// Only lowers the flag; the next GetColumnPositioningHelpers call rebuilds the dictionary
		/// in place.
		/// </summary>
		public void ClearColumnPositionCache()
        {
            this.useCachedColumnPositions = false;
        }
		#endregion ClearColumnPositionCache

		#region GetColumnPositioningHelpers
		/// <summary>
		/// Returns the column bounds by interval for the given container, rebuilding them first if
		/// the cache has been cleared. The same dictionary instance is returned each time and
		/// refilled by later rebuilds.
		/// </summary>
		public TimelineIntervalCollection GetColumnPositioningHelpers(Rectangle containerBounds)
        {
            CalculateColumnPositions(containerBounds);

            return this.columnPositioningHelpers;
        }
		#endregion GetColumnPositioningHelpers

		#region CalculateColumnPositions

		/// <summary>
		/// Builds the header column bounds: one row of primary columns along the bottom of the
		/// container, then one row for each other visible interval stacked from the top down, with
		/// each secondary column placed by the time it covers within the primary columns.
		/// </summary>
		private void CalculateColumnPositions(Rectangle containerBounds)
        {
            // The containerBounds argument is ignored while the cache is valid, so a caller with a
            // new size needs ClearColumnPositionCache first.
            if (this.columnPositioningHelpers != null && this.useCachedColumnPositions)
                return;

            // The flag is set before the work, so even the early return for a zero width caches
            // the empty result.
            this.useCachedColumnPositions = true;

            TimelineMetricsBase timelineMetrics = this.timelineControl.Metrics;
            Rectangle baseContainerRect = containerBounds;
            DateTimeIntervalsCollectionBase timelineIntervals = this.timelineControl.VisibleIntervals;

            if (this.columnPositioningHelpers == null)
                this.columnPositioningHelpers = new TimelineIntervalCollection(timelineIntervals.Count);
            else
                this.columnPositioningHelpers.Clear();

            // A container with no width gives an empty dictionary.
            if (containerBounds.Width <= 0)
                return;

            // Get Primary Interval
            DateTime scrollPos = DateTime.MinValue;
            DateTimeRange visibleDateRange = GetVisibleDateTimeRange(out scrollPos);

            DateTimeInterval primaryInterval = this.timelineControl.PrimaryInterval;
            int primColumnWidth = timelineMetrics.GetColumnHeaderWidth(primaryInterval);
            bool supportsLogicalDay = primaryInterval.SupportsLogicalDay;
            TimeSpan normalSpan = primaryInterval.NormalSpan;

            TimeSpan logicalDayOffset = TimeSpan.Zero;
            TimeSpan logicalDayDuration = UltraCalendarInfo.defaultLogicalDayDuration;
            // Logical day properties are read only when the primary interval supports them;
            // otherwise the offset stays zero and isLogicalDaySet is false.
            bool isLogicalDaySet = supportsLogicalDay ? this.timelineControl.GetLogicalDayProperties(out logicalDayOffset, out logicalDayDuration) : false;

            TimeSpan offsetDifference = TimeSpan.Zero;
            TimeSpan remainder = TimeSpan.Zero;
            primaryInterval.Floor(scrollPos, out remainder, out offsetDifference);

            int firstColumnOffset = 0;
            int lastColumnRemainder = 0;
            double pixelsPerMinute = 0.0;

            // Use the offset returned from the Floor method instead of getting the columns in view using the floored time.
            // This is important when floor returns a DateTime that is outside of the logical day.
            int visibleColumnCount = timelineMetrics.GetVisibleColumnCount( offsetDifference, 
                out firstColumnOffset, out lastColumnRemainder, out pixelsPerMinute );

            // The primary row starts firstColumnOffset pixels to the left of the container so the
            // first column is partly hidden in step with the scroll position.
            Rectangle containerRect = baseContainerRect;
            List<ColumnPositioningHelper> primaryPositionHelpers = new List<ColumnPositioningHelper>( visibleColumnCount );

            // Widening by the same amount keeps the right edge where it was.
            containerRect.X -= firstColumnOffset;
            containerRect.Width += firstColumnOffset;

            DateTime starttime = visibleDateRange.StartDateTime;

            // Each primary column has the header width of the primary interval and sits at the
            // bottom of the container, header height tall.
            for ( int i = 0; i < visibleColumnCount; i++ )
            {
                Rectangle columnRect = containerRect;
                columnRect.Width = primColumnWidth;
                int columnHeaderHeight = timelineMetrics.ColumnMetrics[primaryInterval].HeaderHeight;
                columnRect.Height = columnHeaderHeight;
                columnRect.Y = containerRect.Bottom - columnHeaderHeight;

                // function simply returns start date + interval amount
                // It does not evaluate any time zone issues
                DateTime stop = primaryInterval.GetNextDate( starttime, true );

                // With logical day support a column covers one normal span from its start, which
                // can end before the next column starts; otherwise it runs up to the next column's
                // start.
                DateTime endtime = supportsLogicalDay ? starttime.Add( normalSpan ) : stop;
                endtime = endtime.AddSeconds( -1 );

                primaryPositionHelpers.Add( new ColumnPositioningHelper( columnRect, starttime, endtime ) );

                // The next column starts at the next date even when a logical day column ended
                // earlier.
                starttime = stop;

                // Increment the left of the containerRect after we get the bounds for each column.
                containerRect.X += primColumnWidth;
                containerRect.Width -= primColumnWidth;
            }

            // The secondary rows are laid from the original container, not from the shifted one
            // used for the primary row.
            containerRect = baseContainerRect;

            // Secondary rows follow the order of the visible intervals, each below the last, and
            // the primary interval is skipped because it was laid out above.
            foreach ( DateTimeInterval timelineInterval in timelineIntervals )
            {
                if (timelineInterval == primaryInterval)
                    continue;

                int columnHeaderHeight = timelineMetrics.ColumnMetrics[timelineInterval].HeaderHeight;

                DateTime end = visibleDateRange.EndDateTime;
                bool hasUtcOffset = timelineInterval.HasUtcOffset;

                // Secondary columns start from the raw scroll position; intervals with a UTC
                // offset first convert the range to UTC and into their own time zone.
                DateTime start = scrollPos;
                if (hasUtcOffset)
                {
                    start = start.ToUniversalTime();
                    end = end.ToUniversalTime();
                    timelineInterval.TranslateRangeForTimeZone(ref start, ref end);
                }

                TimeSpan offsetDiff = TimeSpan.Zero;
                DateTime firstDate = timelineInterval.Floor( start, out offsetDiff, out offsetDifference );

                List<ColumnPositioningHelper> intervalHelpers = new List<ColumnPositioningHelper>();

                // With a logical day, a positive offset starts one default day earlier, and a
                // negative one extends the end by the offset, so columns that overlap the shifted
                // days are not lost.
                if ( isLogicalDaySet )
                {
                    if ( logicalDayOffset > TimeSpan.Zero )
                        firstDate = firstDate.Subtract( UltraCalendarInfo.defaultLogicalDayDuration );
                    else if ( logicalDayOffset < TimeSpan.Zero )
                        end = end.Add( logicalDayOffset.Duration() );
                }

                // Walks the interval's columns from the floored start up to the visible end.
                while ( firstDate < end )
                {
                    DateTime nextDate = timelineInterval.GetNextDate(firstDate, true);
                    DateTime lastDate = nextDate.AddSeconds(-1);
                    Rectangle secondaryColumnBounds = GetAdditionalIntervalRect(containerRect, 
                        containerRect.Top, columnHeaderHeight, timelineInterval, primaryPositionHelpers, 
                        firstDate, lastDate, pixelsPerMinute, isLogicalDaySet, logicalDayOffset,
                        logicalDayDuration, hasUtcOffset);

                    // A negative width ends the walk; a zero width, which includes the empty
                    // rectangle, skips the column and goes on.
                    if (secondaryColumnBounds.Width < 0)
                    {
                        // Break out of loop since we know that the
                        // interval range falls completely into the past
                        break;
                    }
                    else if (secondaryColumnBounds.Width > 0)
                    {                   
                        intervalHelpers.Add(new ColumnPositioningHelper(secondaryColumnBounds, firstDate, lastDate));
                    }

                    firstDate = nextDate;
                }

                // The secondary row is stored even when it has no columns.
                this.columnPositioningHelpers.Add( timelineInterval, intervalHelpers );

                containerRect.Y += columnHeaderHeight;
                containerRect.Height -= columnHeaderHeight;
            }

            // The primary row is added last, after all the other intervals.
            this.columnPositioningHelpers.Add( primaryInterval, primaryPositionHelpers );
		}

        #region GetAdditionalIntervalRectangle (static function)
        /// <summary>
        /// Places one secondary column by its time inside the primary columns. The left edge comes
        /// from the primary column holding the start time plus minutes into it times pixels per
        /// minute, the right edge from the column holding the end time, and the result is clipped
        /// to the container. Example: 2 pixels per minute and a start 30 minutes into a column at
        /// x=100 give x=160.
        /// </summary>
        private static Rectangle GetAdditionalIntervalRect(Rectangle containerBounds, int top, 
            int height, DateTimeInterval interval, List<ColumnPositioningHelper> primaryIntervalHelpers, 
            DateTime startTime, DateTime endTime, double pixelsPerMinute, bool isLogicalDaySet, 
            TimeSpan logicalDayOffset, TimeSpan logicalDayDuration, bool hasUtcOffset)
        {
            Rectangle retVal = containerBounds;
            retVal.Y = top;
            retVal.Height = height;

            int count = primaryIntervalHelpers.Count;
            // With no primary columns there is nothing to measure against, so the empty rectangle
            // is returned and the caller skips it.
            if (count == 0)
                return Rectangle.Empty;

            // No need to adjust in this case since first range is similar
            // in Logical Day Case
            //
            DateTime logicalStartTime = primaryIntervalHelpers[0].Start;
            DateTime logicalEndTime = primaryIntervalHelpers[count - 1].End;

            // The column's range is first moved into logical day terms and dropped if it lies
            // wholly outside the primary columns.
            if (isLogicalDaySet)
            {
                interval.TranslateRangeForLogicalDay(ref startTime, ref endTime, logicalDayOffset, logicalDayDuration);

                // if no valid ranges exist then leave
                if (startTime > logicalEndTime || endTime < logicalStartTime)
                    return Rectangle.Empty;
            }

            ColumnPositioningHelper startHelper = null;
            ColumnPositioningHelper endHelper = null;

            // Used for time zones only
            DateTime startHelperTranslation = DateTime.MinValue;
            // Hold the time-zone-adjusted edges of the matching primary columns, so the pixel
            // offsets are measured in the same clock as the secondary range.
            DateTime endHelperTranslation = DateTime.MaxValue;

            // For logical day ranges we don't assume that column boundaries at same as logical day
            // bounds
            //
            for (int i = 0; i < count; i++)
            {
                ColumnPositioningHelper helper = primaryIntervalHelpers[i];
                DateTime helperStartTime = helper.Start;
                DateTime helperEndTime = helper.End;

                // Each primary column's times are converted the same way as the secondary range
                // before they are compared.
                if (hasUtcOffset)
                {
                    helperStartTime = helperStartTime.ToUniversalTime();
                    helperEndTime = helperEndTime.ToUniversalTime();
                    interval.TranslateRangeForTimeZone(ref helperStartTime, ref helperEndTime);

                    // If our start time comes after the day being considered 
                    // then we can leave
                    //
                    if (i == 0 && endTime < helperStartTime)
                        return Rectangle.Empty;
                }

                // The start must fall within the column, counting its start and not its end.
                if (startHelper == null && startTime >= helperStartTime && startTime < helperEndTime)
                {
                    startHelper = helper;
                    startHelperTranslation = helperStartTime;
                }

                // The end must fall within the column, counting its end and not its start.
                if (endHelper == null && endTime <= helperEndTime && endTime > helperStartTime)
                {
                    endHelper = helper;
                    endHelperTranslation = helperEndTime;
                }

                if (startHelper != null && endHelper != null)
                    break;
            }

            // Default to beginning of range
            //
            TimeSpan diffSpan;
            int minutes;
            int pixelCount;

            // When no column holds the start, the left edge stays at the container's left.
            if (startHelper != null)
            {
                diffSpan = startTime.Subtract(startHelperTranslation);
                minutes = (int)diffSpan.TotalMinutes;
                pixelCount = (int)(pixelsPerMinute * minutes);
                int position = startHelper.Rect.Left + pixelCount;
                retVal.X = position;
            }

            // Default to end of range
            //
            if (endHelper != null)
            {
                // The right edge is pulled in from the end column's right side by the minutes left
                // after the end time; without an end column the width stays the container's width.
                diffSpan = endHelperTranslation.Subtract(endTime);
                minutes = (int)diffSpan.TotalMinutes;
                pixelCount = (int)(pixelsPerMinute * minutes);
                int location = endHelper.Rect.Right - pixelCount;
                retVal.Width = location - retVal.Left;
            }

            // Clipping to the container keeps the column inside the header area; a right edge left
            // of the left edge gives the negative width that stops the caller's walk.
            retVal.X = Math.Max(retVal.X, containerBounds.Left);
            retVal.Width = Math.Min(retVal.Width, containerBounds.Right - retVal.X);

            return retVal;
        }
        #endregion GetAdditionalIntervalRectangle (static function)

		#endregion CalculateColumnPositions

        #region IsFirstOrLastButtonHeaders

        /// <summary>
        /// True when the header's visible index is the last index in its interval's row of column
        /// helpers.
        /// </summary>
        internal bool IsLastHeader(ColumnHeaderAreaUIElement headerAreaElement, ColumnHeaderUIElement headerElement)
        {
            if (null == headerElement)
                return false;

            DateTimeInterval interval = headerElement.DateTimeInterval;
            TimelineIntervalCollection positionHelpers = this.GetColumnPositioningHelpers(headerAreaElement.RectInsideBorders);

            List<ColumnPositioningHelper> list = null;
            positionHelpers.TryGetValue(interval, out list);

            return null != list && headerElement.VisibleIndex == list.Count - 1;
        }
        /// <summary>
        /// Passing false asks for the first-header answer and passing null skips the last-header
        /// search.
        /// </summary>
        internal bool IsFirstButtonHeader(ColumnHeaderAreaUIElement headerAreaElement, ColumnHeaderUIElement headerElement)
        {
            bool? first = false;
            bool? last = null;
            this.IsFirstOrLastButtonHeader(headerAreaElement, headerElement, ref first, ref last);
            return first != null && first.Value;
        }
        /// <summary>
        /// Passing false asks for the last-header answer and passing null skips the first-header
        /// search.
        /// </summary>
        internal bool IsLastButtonHeader(ColumnHeaderAreaUIElement headerAreaElement, ColumnHeaderUIElement headerElement)
        {
            bool? first = null;
            bool? last = false;
            this.IsFirstOrLastButtonHeader(headerAreaElement, headerElement, ref first, ref last);
            return last != null && last.Value;
        }
        /// <summary>
        /// Each flag that is passed in non-null gets an answer: whether this header is the first or
        /// the last in its row that is wide enough for a navigation button. Null flags are left
        /// untouched, and a missing header or row leaves both as they were.
        /// </summary>
        internal void IsFirstOrLastButtonHeader(ColumnHeaderAreaUIElement headerAreaElement, ColumnHeaderUIElement headerElement, ref bool? first, ref bool? last)
        {
            if (null == headerElement)
                return;

            DateTimeInterval interval = headerElement.DateTimeInterval;
            TimelineIntervalCollection positionHelpers = this.GetColumnPositioningHelpers(headerAreaElement.RectInsideBorders);

            List<ColumnPositioningHelper> list = null;
            positionHelpers.TryGetValue(interval, out list);

            if (null == list)
                return;

            // The minimum width is the button size, touch-adjusted when touch metrics are on, plus
            // its padding on both sides.
            int minWidth = TouchUtilities.AdjustForTouchMode(timelineControl.AreTouchMetricsEnabled, DateNavigationButtonUIElement.ElementSize).Width + 
                DateNavigationButtonUIElement.ElementPadding.Width * 2;

            // Narrow columns at the start of the row are passed over; the first wide enough one
            // decides the answer.
            if (null != first)
            {
                first = false;
                for (int i = 0, count = list.Count; i < count; i++)
                {
                    ColumnPositioningHelper helper = list[i];
                    if (helper.Rect.Width >= minWidth)
                    {
                        first = headerElement == helper.Element;
                        break;
                    }
                }
            }
            // The same check runs from the end of the row backward.
            if (null != last)
            {
                last = false;
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    ColumnPositioningHelper helper = list[i];
                    if (helper.Rect.Width >= minWidth)
                    {
                        last = headerElement == helper.Element;
                        break;
                    }
                }
            }
        }

        #endregion //IsFirstOrLastButtonHeaders

        #endregion Implementation

        #region Internal Properties

        /// <summary>
        /// Returns the cached dictionary without rebuilding; it is null until
        /// GetColumnPositioningHelpers has run once.
        /// </summary>
        internal Dictionary<DateTimeInterval, List<ColumnPositioningHelper>> ColumnPositioningHelpers
        {
            get
            {
                return this.columnPositioningHelpers;
            }
        }

        #endregion Internal Properties

        #region Scrollbar Code
        #region Internal Methods

        #region DirtyMetrics

        /// <summary>
        /// Marks both directions dirty; the vertical part is empty in this class.
        /// </summary>
        public void DirtyMetrics()
        {
            this.DirtyHorizontalMetrics();
            this.DirtyVerticalMetrics();
        }
        #endregion DirtyMetrics

        #region DirtyHorizontalMetrics

        public void DirtyHorizontalMetrics()
        {
            this.DirtyHorizontalMetrics(true);
        }

        /// <summary>
        /// Marks the horizontal range for recalculation on the next HScrollBarInfo read; the view
        /// is redrawn only when dirtyView is true.
        /// </summary>
        public void DirtyHorizontalMetrics(bool dirtyView)
        {
            this.hScrollDirty = true;

            if (dirtyView)
                this.DirtyView();
        }
        #endregion DirtyHorizontalMetrics

        #region DirtyVerticalMetrics (stub)

        /// <summary>
        /// Empty hook for derived classes that manage vertical metrics.
        /// </summary>
        public virtual void DirtyVerticalMetrics()
        {
        }

        #endregion DirtyVerticalMetrics

        #region VerifyHorizontalMetrics

        /// <summary>
        /// When the horizontal metrics are dirty, copies the minimum, small change, large change
        /// and maximum into the scroll bar and puts the thumb at half the maximum, so there is room
        /// to scroll either way. The minute position is not touched.
        /// </summary>
        internal void VerifyHorizontalMetrics()
        {
            if (this.hScrollDirty)
            {
                // The flag is cleared before HScrollBarInfo is read, because that getter calls
                // this method again.
                this.hScrollDirty = false;

                ScrollBarInfo hScrollBarInfo = this.HScrollBarInfo;

                hScrollBarInfo.Minimum = this.HorizontalMin;
                hScrollBarInfo.SmallChange = this.HorizontalSmallChange;
                hScrollBarInfo.LargeChange = this.HorizontalLargeChange;
                int maximum = this.HorizontalMax;
                hScrollBarInfo.Maximum = maximum;

                // Example: a maximum of 4800 puts the thumb at 2400.
                int newValue = maximum / 2;
                
                this.SetScrollValue(hScrollBarInfo, newValue);
            }
        }
        #endregion VerifyHorizontalMetrics

        #region ProcessDragScroll

        /// <summary>
        /// Mouse panning and drag scrolling share the same handling and differ only in the reported
        /// UI action.
        /// </summary>
        internal void ProcessMousePan(Orientation orientation, int delta)
        {
            this.ProcessTaperedScroll(orientation, delta, UIAction.MousePan);
        }

        internal void ProcessDragScroll(Orientation orientation, int delta)
        {
            this.ProcessTaperedScroll(orientation, delta, UIAction.DragScrolling);
        }

        /// <summary>
        /// Turns a drag or pan delta into one arrow-step scroll in its direction, and only when
        /// that orientation has a scroll bar; only the sign of the delta is used.
        /// </summary>
        internal virtual void ProcessTaperedScroll( System.Windows.Forms.Orientation orientation, int delta, UIAction uiAction )
        {
            ScrollEventType scrollEventType = delta >= 0 ? ScrollEventType.SmallIncrement : ScrollEventType.SmallDecrement;
            bool hasScrollbar = false;

            switch (orientation)
            {
                case Orientation.Vertical:
                    hasScrollbar = this.timelineControl.Metrics.HasVerticalScrollBar();
                    break;
                case Orientation.Horizontal:
                    hasScrollbar = this.timelineControl.Metrics.HasHorizontalScrollBar;
                    break;
            }

            // Without a scroll bar, drag or pan gestures do not scroll.
            if (hasScrollbar)
                this.Scroll(orientation, scrollEventType, uiAction);
        }
        #endregion ProcessDragScroll

        #region ReleaseManageObjects (stub)
        /// <summary>
        /// Removes the resize handler the constructor added; delegates with the same target and
        /// method compare equal, so the new instance removes it.
        /// </summary>
        public virtual void Dispose()
        {
            UltraScheduleControlBase control = this.timelineControl.Control;
            if (control != null)
                control.Resize -= new EventHandler(OnTimelineAreaResize);
        }
        #endregion ReleaseManageObjects

        #region ProcessOnMouseWheel

        /// <summary>
        /// Empty hook; derived classes handle the mouse wheel.
        /// </summary>
        internal virtual void ProcessOnMouseWheel( MouseEventArgs e )
        {
        }

        #endregion ProcessOnMouseWheel

        #region RaiseVisibleDateTimeRangeChanged

        /// <summary>
        /// Empty hook; derived classes raise the public event with the reason and the UI action.
        /// </summary>
        internal virtual void RaiseVisibleDateTimeRangeChanged(VisibleDateTimeRangeChangedReason reason, UIAction uiAction)
		{
		}
		#endregion RaiseVisibleDateTimeRangeChanged

        #endregion Internal Methods

        #region Implementation

        #region OnTimelineAreaResize

		/// <summary>
		/// Recomputes the horizontal metrics without dirtying the view again, then gives the
		/// vertical hooks the same treatment.
		/// </summary>
		internal virtual void OnTimelineAreaResize()
		{
            this.DirtyHorizontalMetrics( false );
            this.VerifyHorizontalMetrics();
            this.DirtyVerticalMetrics();
            this.VerifyVerticalMetrics();
		}

        /// <summary>
        /// Resize event handler that forwards to the overridable method.
        /// </summary>
        private void OnTimelineAreaResize(object sender, EventArgs e)
        {
            OnTimelineAreaResize();
        }
		#endregion OnTimelineAreaResize

        #region VerifyVerticalMetrics (stub)

        /// <summary>
        /// Empty hook for derived classes that manage vertical metrics.
        /// </summary>
        internal virtual void VerifyVerticalMetrics()
        {
        }
		#endregion VerifyVerticalMetrics

        #region Scroll

        #region Scroll(Orientation, ScrollEventType)

        /// <summary>
        /// Scrolls one step as a code action.
        /// </summary>
        internal void Scroll(System.Windows.Forms.Orientation orientation, System.Windows.Forms.ScrollEventType scrollEventType)
		{
            this.Scroll(orientation, scrollEventType, UIAction.CodeAction);
		}

        // The number of lines to scroll may change depending on the action.
        internal void Scroll(Orientation orientation, ScrollEventType scrollEventType, UIAction action)
        {
            // Mouse wheel scrolls move by the system's wheel scroll lines setting; every other
            // action moves by one.
            int lines = action == UIAction.MouseWheel
                ? SystemInformation.MouseWheelScrollLines
                : 1;

            this.Scroll(orientation, scrollEventType, action, lines);
        }

        /// <summary>
        /// Scrolls by lines arrow steps or by one page in the given direction. The horizontal path
        /// sends a synthetic scroll event through OnHorizontalScroll and then moves the thumb, and
        /// the action is reported before the view is dirtied. The base class returns early for
        /// vertical because it has no vertical scroll bar.
        /// </summary>
        internal void Scroll(Orientation orientation, ScrollEventType scrollEventType, UIAction action, int lines)
        {
            int deltaMinutes = 0;
            ScrollBarInfo info = this.GetScrollBarInfo(orientation);

            if (null == info)
                return;

            switch (scrollEventType)
            {
                case ScrollEventType.SmallIncrement:
                    // The scroll bar's SmallChange is in minutes, so three wheel lines with a 60
                    // minute change give 180 minutes.
                    deltaMinutes = info.SmallChange * lines;
                    break;
                case ScrollEventType.SmallDecrement:
                    deltaMinutes = info.SmallChange * (lines * -1);
                    break;
                // Page steps ignore lines and move one large change.
                case ScrollEventType.LargeIncrement:
                    deltaMinutes = info.LargeChange;
                    break;
                case ScrollEventType.LargeDecrement:
                    deltaMinutes = info.LargeChange * -1;
                    break;
                default:
                    Debug.Assert(false, "Unsupported ScrollEventType specified in UltraTimelineViewScrollManager.Scroll");
                    break;
            }

            // The target is clamped to the drag range, so at either end the reported distance can
            // be zero.
            int newValue = info.Value + deltaMinutes;
            newValue = Math.Min(newValue, info.MaximumDragValue);
            newValue = Math.Max(newValue, info.Minimum);

            try
            {
				// Only code actions are marked programmatic, which stops OnScroll_Horizontal from
				// reporting them as scroll bar clicks.
				this.isScrollingProgrammatically = action == UIAction.CodeAction;
				
				switch (orientation)
                {
                    case Orientation.Vertical:
                        info.Value = newValue;
                        break;
                    case Orientation.Horizontal:
                        {
                            ScrollEventArgs args = new ScrollEventArgs(scrollEventType, info.Value, newValue);
                            // The event goes straight to the handler instead of through the scroll
                            // bar, so the minute position is updated here.
                            this.OnHorizontalScroll(args);

                            // The thumb is moved only when strictly inside the range, so it is
                            // left where it is at either end.
                            if (newValue > info.Minimum && newValue < info.Maximum)
                                this.SetScrollValue(info, newValue);

                            break;
                        }
                }
				
                this.Notify(orientation, scrollEventType, action);
            }
            finally
            {
                // The flag is cleared even if the handler throws.
                this.isScrollingProgrammatically = false;
            }

            // Only horizontal scrolls dirty the view here.
            if (orientation == Orientation.Horizontal)
                this.NotifyHorizontalScroll();
        }

        /// <summary>
        /// The base class has only a horizontal scroll bar; derived classes can return one for
        /// vertical.
        /// </summary>
        internal virtual ScrollBarInfo GetScrollBarInfo(Orientation orientation)
        {
            return orientation == Orientation.Horizontal ? this.HScrollBarInfo : null;
        }
        #endregion Scroll(Orientation, ScrollEventType)

        #endregion Scroll

        #endregion Implementation
        #endregion Scrollbar Code

		#region SetScrollValue
		// This is a wrapper to the .Value = value call on 
		// the Horizontal Scroll bar that will resize the
		// ScrollBar.Maximum if an attempt to set the value
		// is out of bounds.
		private void SetScrollValue(ScrollBarInfo scrollBarInfo, int value) 
		{
			// If setting the value throws, the maximum is set to the requested value and the thumb
			// is moved to the maximum drag value instead.
			try 
			{
				scrollBarInfo.Value = value;
				return;
			}
			catch 
			{
			}

			// By doing this we simply expand the bounds to include
			// the value that we are expecting to set the value to.
			// Once we are dragging in the other direction this value
			// will shrink back down to it's minimum value based on the
			// date range.
			scrollBarInfo.Maximum = value;
			// The maximum drag value is used instead of the raw value, since the thumb cannot go
			// past it.
			scrollBarInfo.Value = scrollBarInfo.MaximumDragValue;
		}
		#endregion SetScrollValue

		#region ColumnPositioningHelper
		/// <summary>
		/// One header column's pixel bounds, the time range it covers from Start to End inclusive,
		/// and the header element that uses it.
		/// </summary>
		internal class ColumnPositioningHelper
        {
            /// <summary>
            /// Public fields with empty or minimum defaults; the constructor fills all three.
            /// </summary>
            public Rectangle Rect = Rectangle.Empty;
            public DateTime Start = DateTime.MinValue;
            public DateTime End = DateTime.MinValue;
			// Every instance of this class should have a reference to its owner element,
			// which is set by the owner.
			//
            public ColumnHeaderUIElement Element = null;

            /// <summary>
            /// The element is not set here; the header element that owns this helper sets it.
            /// </summary>
            public ColumnPositioningHelper(Rectangle rect, DateTime start, DateTime end)
            {
                this.Rect = rect;
                this.Start = start;
                this.End = end;
            }

            /// <summary>
            /// Shows the bounds and the time range in a short form for debugging, such as in a
            /// watch window.
            /// </summary>
            public override string ToString()
            {
                const string format = "MM/dd/yy hh:mm";
                return string.Format("{0} {1}", this.Rect, string.Format("{0}-{1}", this.Start.ToString(format), this.End.ToString(format)));
            }
        }
		#endregion ColumnPositioningHelper Class
	}

	#endregion TimelineScrollManagerBase Class
}
