/*
 * Internal helpers for the day view control cover hit-testing, repainting, selection clearing,
 * time-slot arithmetic, tooltips and the current-time indicator timer. A point is resolved
 * top-down: DayAreaNearestPoint picks a day area, DayNearestPoint picks a day column inside it,
 * and TimeSlotNearestPoint picks a time slot inside that day. The Invalidate*Area methods and
 * ClearSelections share one pattern: mark element regions invalid, then optionally force a
 * synchronous paint with a single Update call. Both the tooltip methods and the timer state live
 * in fields of the control, so the Start, Stop and Hide methods decide whether those objects
 * exist.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime;
using System.Security.Permissions;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// The UltraDayView control.
    /// </summary>
    public partial class UltraDayView : ControlWithActivityBase, IUltraLicensedComponent, ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, Infragistics.Win.IValidatorClient, Touch.IGestureConsumer
    {
        internal void DisplayHolidayToolTip(Holiday appointment, string toolTipText, Rectangle displayRect)
        {
            // The event lets a handler cancel the tooltip, clear its text, or replace the text
            // that is shown.
            BeforeHolidayToolTipDisplayedEventArgs e = new BeforeHolidayToolTipDisplayedEventArgs(appointment, toolTipText);
            this.FireEvent(DayViewEventIds.BeforeHolidayToolTipDisplayed, e);

            if (e.Cancel || false == e.HasToolTipText)
                return;

            // Reads the text back from the event args, so any text a handler assigned replaces the
            // caller's argument.
            toolTipText = e.ToolTipText;

            this.ToolTip.Owner = ScheduleUtilities.FindForm(this);

            try
            {
                // The font is created, assigned and disposed immediately, and any exception from
                // these steps is swallowed so that the tooltip is still shown with whatever font
                // it already had.
                Font toolTipFont = new Font(AppointmentUIElement.FONT_NAME, (float)AppointmentUIElement.FONT_SIZE);
                this.ToolTip.Font = toolTipFont;
                toolTipFont.Dispose();
            }
            catch
            {
            }

            // The Office2007 view style passes a minimum width of zero; every other style passes
            // the shared activity tooltip minimum.
            int minimumWidth = this.ViewStyleResolved == ViewStyle.Office2007 ? 0 : UltraScheduleControlBase.MINIMUM_ACTIVITY_TOOLTIP_WIDTH;
            this.ShowToolTip(toolTipText, displayRect, minimumWidth);
        }

        internal void DisplayOwnerToolTip(Owner owner, Rectangle displayRect)
        {
            // Uses the owner's own ToolTip text; the three-argument overload lets callers supply
            // different text.
            string toolTipText = owner.ToolTip;
            this.DisplayOwnerToolTip(owner, toolTipText, displayRect);
        }

        internal void DisplayOwnerToolTip(Owner owner, string toolTipText, Rectangle displayRect)
        {
            // An empty string means there is nothing to show, so no owner, font or display is set
            // up at all.
            if (toolTipText != "")
            {
                this.ToolTip.Owner = ScheduleUtilities.FindForm(this);

                Font toolTipFont = new Font(AppointmentUIElement.FONT_NAME, (float)AppointmentUIElement.FONT_SIZE);
                this.ToolTip.Font = toolTipFont;
                toolTipFont.Dispose();

                // The value 300 is passed as the minimum width to ShowToolTip.
                this.ShowToolTip(toolTipText, displayRect, 300);
            }
        }

        internal void HideOwnerToolTip()
        {
            // Hides the tooltip, disposes it and clears the field. Repeat calls do nothing because
            // of the null check.
            if (this.toolTip != null)
            {
                this.toolTip.Hide();
                this.toolTip.Dispose();
                this.toolTip = null;
            }
        }

        internal bool IsDraggingAppointments
        {
            get
            {
                // A drag is in progress exactly while drag data is held.
                return this.appointmentDragData != null;
            }
        }

        internal bool IsResizingAppointment
        {
            get
            {
                return this.AppointmentResizeData.Resizing;
            }
        }

        
        internal bool IsSelectingTimeSlots
        {
            get
            {
                return this.selectingTimeSlots;
            }
        }


        internal Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement TimeSlotNearestPoint(Point point, bool restrictPointToTimeSlotArea)
        {
            if (restrictPointToTimeSlotArea)
            {
                // With restriction on, the point must fall inside a rectangle that spans the
                // control's interior minus the vertical scrollbar width, and the day area's
                // vertical extent; any point outside it yields null instead of the nearest slot.
                DayAreaUIElement dayAreaElement = DayAreaNearestPoint(point);
                if (dayAreaElement == null)
                    return null;

                Rectangle dayRectMinusScrollbar = ((UIElement)this.ControlUIElement).RectInsideBorders;
                dayRectMinusScrollbar.Width -= ScrollBarWidth;
                dayRectMinusScrollbar.Y = dayAreaElement.RectInsideBorders.Y;
                dayRectMinusScrollbar.Height = dayAreaElement.RectInsideBorders.Height;

                if (!dayRectMinusScrollbar.Contains(point))
                    return null;
            }

            // DayNearestPoint clamps horizontally, so it can return the first or last day even
            // when point.X lies outside that day's rectangle; the block below handles that case.
            DayUIElement dayElement = DayNearestPoint(point);
            if (dayElement == null)
                return null;

            //If the specified point is before the start of the day element,
            //then see if there is a day element in the previous column, which
            //may actually contain the point.  If so, then return that instead.
            if (point.X < dayElement.Rect.Left ||
                point.X >= dayElement.Rect.Right)
            {
                // The owner narrows the descendant search below, so in a grouped layout the
                // replacement day comes from the active owner's group.
                Owner owner = this.ActiveOwner;
                DateTime visibleDate;
                // The date to search for comes from the first selected visible day. Failing that,
                // it comes from the selection's start time placed on today's date. Failing both,
                // it comes from the first in-view column.
                if (this.SelectedVisibleDays.Count > 0)
                    visibleDate = this.SelectedVisibleDays[0].Date;
                else
                {
                    if (this.SelectedTimeSlotRange.HasSelectionDate)
                    {
                        visibleDate = this.SelectedTimeSlotRange.StartDateTime;

                        // Default all times to today.
                        visibleDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, visibleDate.Hour, visibleDate.Minute, 0);
                    }

                    // If the selection date is null, then default the visible date to the first visible day in the control.
                    else
                        visibleDate = this.InViewColumns[0].Date;

                    // If the control was previously unbound, any dates assigned should have been offset by LogicalDayOffset.
                    // This means that those unbound dates need to be unoffset.
                    visibleDate = visibleDate.Subtract(this.CalendarInfo.LogicalDayOffset).Date;
                }

                if (dayElement.Date != visibleDate)
                {
					// The search context includes the owner only when there is an active owner;
					// otherwise only the date is used.
					object[] descendantContext = owner != null ? 
						new object[] { owner, visibleDate } :
						new object[] { visibleDate };

                    DayUIElement otherDayElement = this.UIElement.GetDescendant(typeof(DayUIElement), descendantContext) as DayUIElement;
					

                    if (otherDayElement != null)
                        dayElement = otherDayElement;
                }
            }

            // Counts only children whose exact type is TimeSlotUIElement, so the counter is the
            // slot's position among slots, not its index in ChildElements.
            int dayElementIndex = -1;
            for (int i = 0; i < dayElement.ChildElements.Count; i++)
            {
                if (dayElement.ChildElements[i].GetType() == typeof(TimeSlotUIElement))
                {
                    dayElementIndex++;

                    // The first slot also takes points above it and the slot at
                    // TotalVisibleTimeSlots - 1 takes points below it. Otherwise both edges are
                    // inclusive, so a point on a shared border goes to the earlier slot.
                    if (
                        (dayElementIndex == 0 && point.Y < dayElement.ChildElements[i].Rect.Top) ||
                        (dayElementIndex == this.TotalVisibleTimeSlots - 1 && point.Y > dayElement.ChildElements[i].Rect.Bottom) ||
                        (point.Y >= dayElement.ChildElements[i].Rect.Top && point.Y <= dayElement.ChildElements[i].Rect.Bottom)
                        )
                    {
                        if (this.debugging)
                            Debug.WriteLine("TimeSlot nearest point is: " + ((TimeSlotUIElement)dayElement.ChildElements[i]).StartDateTime.ToString());

                        return (TimeSlotUIElement)dayElement.ChildElements[i];
                    }
                }
            }

            if (this.debugging)
                Debug.WriteLine("TimeSlot nearest point is null!");

            // Returns null when the day has no slot elements or the Y coordinate matches none of
            // the tests above.
            return null;
        }

		private void DoAppointmentDoubleClick(Appointment appointment)
		{
			// Double-clicking opens the dialog only when the automatic appointment dialog is
			// enabled.
			if (this.AutoAppointmentDialog == false)
				return;

			// Any in-place edit is ended first. If the edit is still in progress afterwards, the
			// dialog is not shown, which leaves the in-place editor active.
			this.InPlaceApptEditManager.EndCurrentEdit(false, true);

			// Cancel
			if (this.InPlaceApptEditManager.EditInProgress)
				return;

			// Display the dialog
			this.CalendarInfo.DisplayAppointmentDialog(appointment);
		}

        internal void StartCurrentTimeIndicatorTimer()
        {
            // A timer is created only when none exists, so repeated starts are harmless. The short
            // first interval makes the first tick, and its refresh, happen almost at once.
            if (this.currentTimeIndicatorTimer == null)
            {
                this.currentTimeIndicatorTimer = Utilities.CreateTimer();
                this.currentTimeIndicatorTimer.Interval = 50;
                this.currentTimeIndicatorTimer.Enabled = true;
                this.currentTimeIndicatorTimer.Tick += new EventHandler(OnCurrentTimeIndicatorTimerTick);
            }
        }

        internal void StopCurrentTimeIndicatorTimer()
        {
            if (this.currentTimeIndicatorTimer != null)
            {
                // Unhooks the handler and drops the reference, so the next
                // StartCurrentTimeIndicatorTimer call builds a fresh timer.
                this.currentTimeIndicatorTimer.Tick -= new EventHandler(OnCurrentTimeIndicatorTimerTick);
                this.currentTimeIndicatorTimer = null;
            }
        }

        private void OnCurrentTimeIndicatorTimerTick(object sender, EventArgs e)
        {
            // The tick can arrive while the control is being disposed or after the timer was
            // stopped, so the handler checks all three conditions before doing anything.
            if (false == this.IsDisposed &&
                false == this.Disposing &&
                this.currentTimeIndicatorTimer != null)
            {
                if (this.UIElement == null)
                    return;

                if (this.HideTimeSlotDescriptorArea)
                    return; //NOTHING TO DO WITHOUT TIMESLOT DESCRIPTOR AREA

                TimeSlotDescriptorAreaContainerUIElement descriptorAreaContainerElement = this.UIElement.GetDescendant(typeof(TimeSlotDescriptorAreaContainerUIElement)) as TimeSlotDescriptorAreaContainerUIElement;
                if (descriptorAreaContainerElement == null)
                    return; //NOTHING TO DO WITHOUT TIMESLOT DESCRIPTOR AREA

                // Only the main descriptor area has its children dirtied; any other descriptor
                // areas in the container are skipped.
                TimeSlotDescriptorAreaUIElement timeSlotDescriptorAreaElement = null;
                foreach (UIElement element in descriptorAreaContainerElement.ChildElements)
                {
                    timeSlotDescriptorAreaElement = element as TimeSlotDescriptorAreaUIElement;
                    if (timeSlotDescriptorAreaElement == null)
                        continue;

                    if (false == timeSlotDescriptorAreaElement.IsMainTimeSlotDescriptorAreaElement)
                        continue;

                    timeSlotDescriptorAreaElement.DirtyChildElements(true);
                    break;
                }

                //SET THE NEXT INTERVAL SO WE TIMER INDICATOR HAS A CHANCE TO REFRESH
                if (this.currentTimeIndicatorTimer.Interval == 50)
                    this.currentTimeIndicatorTimer.Interval = (60 - DateTime.Now.Second) * 1000;
                else 
                if (this.currentTimeIndicatorTimer.Interval != 60000)
                    this.currentTimeIndicatorTimer.Interval = 60000;
            }
        }

        internal void VerifyCurrentTimeIndicatorVisibility()
        {
            // Calling this whenever a relevant setting changes is safe, because Start and Stop
            // each check whether a timer already exists.
            if (this.HideTimeSlotDescriptorArea ||
                false == this.CurrentTimeIndicatorVisibleResolved)
            {
                StopCurrentTimeIndicatorTimer();
            }
            else
            {
                StartCurrentTimeIndicatorTimer();
            }
        }

        internal void InitializeVisibleDays(DateTime[] dates)
        {
            // Only the print path is expected to call this method; the dates are passed straight
            // to ReloadVisibleDays.
            Debug.Assert(this.IsPrint, "This method was written for use with the printing functionality and should not be invoked on a dayview not used in this mode.");
            this.ReloadVisibleDays(false, true, dates);
        }

        internal int GetTimeSlotIndexFromTime(DateTime time)
        {
            // When the logical day differs from the calendar day, slots do not start at midnight,
            // so the index comes from a linear search by hour and minute, returning -1 if no slot
            // contains the time.
            if (CalendarInfo.IsLogicalDayDifferent)
            {
                int hours = time.Hour;
                int minutes = time.Minute;

                for (int i = 0; i < this.TimeSlots.Count; i++)
				{
                    TimeSlot timeSlot = this.TimeSlots[i];
                    if (timeSlot.ContainsTime(hours, minutes))
                    {
                        return i;
                    }
                }

                return -1;
            }

            // Otherwise the index is the number of whole intervals since midnight. For example,
            // with a 30-minute interval, 09:45 is 585 minutes, and 585 / 30 = 19.
            int timeSlotMinutes = (int)this.timeSlotInterval;


            int minutesPastMidnight = (int)time.TimeOfDay.TotalMinutes;
            return (minutesPastMidnight / timeSlotMinutes);
        }

        internal void InvalidateDayArea(bool update)
        {
            this.InvalidateDayArea(update, false);
        }
        internal void InvalidateDayArea(bool update, bool dirtyElements)
        {
            // Nothing is invalidated while the control is initializing or inside a begin/end
            // update block.
            if (this.IsInitializing || this.IsUpdating)
                return;

            MainUIElement mainUIElement = (MainUIElement)this.ControlUIElement.GetDescendant(typeof(MainUIElement));
            if (mainUIElement == null)
                return;

            // ---------------------------------
            // day area (what to invalidate here)
            // ---------------------------------
            foreach (UIElement element in mainUIElement.ChildElements)
            {
                // In a grouped layout each GroupUIElement holds its own day area, so every group
                // is visited. An ungrouped layout has a single day area directly under the main
                // element.
                if (element is GroupUIElement)
                {
                    DayAreaUIElement dayAreaElement = element.GetDescendant(typeof(DayAreaUIElement)) as DayAreaUIElement;
                    Debug.Assert(dayAreaElement != null);
                    if (dayAreaElement != null)
                    {
                        if (dirtyElements)
                            dayAreaElement.DirtyChildElements(false);
                        dayAreaElement.Invalidate(false);
                    }
                }
                else if (element is DayAreaUIElement)
                {
                    if (dirtyElements)
                        element.DirtyChildElements(false);
                    element.Invalidate(false);
                    // No point in continuing to loop.  We should only go once per MainElement (as we only store a single DayArea in a non-grouped element)
                    break;
                }
            }

            // Invalidate(false) only marks regions; Update forces the pending paint to run now,
            // before this method returns.
            if (update)
                base.Update();
        }

        internal void InvalidateHeadingArea(bool update)
        {
            this.InvalidateHeadingArea(update, false);
        }
        /// <summary>
        /// Mirrors InvalidateDayArea for the heading area, including the initializing/updating
        /// guard and the optional Update.
        /// </summary>
        internal void InvalidateHeadingArea(bool update, bool dirtyElements)
        {
            if (this.IsInitializing || this.IsUpdating)
                return;

            MainUIElement mainUIElement = (MainUIElement)this.ControlUIElement.GetDescendant(typeof(MainUIElement));
            if (mainUIElement == null)
                return;

            // The following code-block was copied directly from the InvalidateDayArea
            // method. Only the types are different.
            foreach (UIElement element in mainUIElement.ChildElements)
            {
                if (element is GroupUIElement)
                {
                    HeadingAreaUIElement headingAreaElement = element.GetDescendant(typeof(HeadingAreaUIElement)) as HeadingAreaUIElement;
                    Debug.Assert(headingAreaElement != null);
                    if (headingAreaElement != null)
                    {
                        if (dirtyElements)
                            headingAreaElement.DirtyChildElements(false);
                        headingAreaElement.Invalidate(false);
                    }
                }
                else if (element is HeadingAreaUIElement)
                {
                    if (dirtyElements)
                        element.DirtyChildElements(false);
                    element.Invalidate(false);
                    // No point in continuing to loop.  We should only go once per MainElement (as we only store a single DayArea in a non-grouped element)
                    break;
                }
            }

            if (update)
                base.Update();
        }

        internal void InvalidateAllDayEventArea(bool update)
        {
            // Intentionally does nothing: at the time this is called the elements don't exist yet,
            // and the InvalidateHeadingArea method invalidates these UIElements as well.
        }

        internal void InvalidateAllDayEventArea(bool update, bool dirtyElements)       
        {
			// In an ungrouped layout the all-day area is searched for beneath the heading area,
			// and the loop stops after that heading area.
			if (this.IsInitializing || this.IsUpdating)
				return;

            MainUIElement mainUIElement = (MainUIElement)this.ControlUIElement.GetDescendant(typeof(MainUIElement));

			if (mainUIElement == null)
				return;

			// Get all UIElement of AllDay
            foreach (UIElement element in mainUIElement.ChildElements)
            {
                if (element is GroupUIElement)
                {
                    AllDayEventAreaUIElement allDayEventAreaElement = element.GetDescendant(typeof(AllDayEventAreaUIElement)) as AllDayEventAreaUIElement;
					Debug.Assert(allDayEventAreaElement != null);
                    if (allDayEventAreaElement != null)
                    {
                        if (dirtyElements)
                            allDayEventAreaElement.DirtyChildElements(false);
                        allDayEventAreaElement.Invalidate(false);
                    }
                }
                else if (element is HeadingAreaUIElement)
                {
                    AllDayEventAreaUIElement allDayEventAreaElement = element.GetDescendant(typeof(AllDayEventAreaUIElement)) as AllDayEventAreaUIElement;
                    Debug.Assert(allDayEventAreaElement != null);
                    if (allDayEventAreaElement != null)
                    {
                        if (dirtyElements)
                            allDayEventAreaElement.DirtyChildElements(false);
                        allDayEventAreaElement.Invalidate(false);
                    }
                    // No point in continuing to loop.  We should only go once per MainElement (as we only store a single heading area in a non-grouped element)
                    break;
                }
            }

			if (update)
				base.Update();
        }

		internal int GetTotalTimeSlots()
		{
			int minutesInFirstSlot, minutesInLastSlot;
			
			return GetTotalTimeSlots(out minutesInFirstSlot, out minutesInLastSlot);
		}

		/// <summary>
		/// Counts the slots in one logical day, including partial slots at either end. For example,
		/// with a 30-minute interval, a 1440-minute day and a logical start minute of 15: the first
		/// slot has 15 minutes, there are 48 whole slots, the leftover is 0 + 15, and the total is
		/// 49 slots with the last slot holding 15 minutes.
		/// </summary>
		internal int GetTotalTimeSlots( out int minutesInFirstSlot, out int minutesInLastSlot ) {
			
			UltraCalendarInfo info = this.CalendarInfo;
			int slotMinutes = (int)this.TimeSlotInterval;
			int dayMinutes = (int)info.LogicalDayDuration.TotalMinutes;
            
            DateTime time = DateTime.Today;
            // Only the minute component of the offset start time is used, so an offset in whole
            // hours gives a full first slot.
            info.ApplyLogicalDayOffset(ref time);
            int logicalStartMinute = time.Minute;

			minutesInFirstSlot = slotMinutes - Math.Abs( logicalStartMinute % slotMinutes );
			int numTimeSlots = dayMinutes / slotMinutes;			
			// Get the remaining time after taking off all whole slots.
			//
			int minutesLeft = dayMinutes - numTimeSlots * slotMinutes;
			// Add the part of the first slot that precedes the logical start.
			//
			minutesLeft += slotMinutes - minutesInFirstSlot;
			// If the leftover time and the first slot's missing part add up to at least one
			// interval, they form one more whole slot.
			if ( minutesLeft >= slotMinutes ) {
				minutesLeft -= slotMinutes;
				numTimeSlots++;
			}

			int totalSlots = numTimeSlots;
			// Add a slot if we showing a segment of the time slot.
			//
			totalSlots += minutesLeft > 0 ? 1 : 0;

			// When nothing is left over, the last slot is a full interval long.
			minutesInLastSlot = minutesLeft > 0 ? minutesLeft : slotMinutes;

			return totalSlots;
		}

        private void DirtyTimeSlots(bool recreateTimeSlotsCollection)
        {
            if (this.timeSlots != null)
            {
                // When recreating, the change handler is unhooked before both the main and
                // additional-time-zone collections are dropped.
                if (recreateTimeSlotsCollection)
                {
                    this.timeSlots.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    this.timeSlots = null;
					this.timeSlotsAdditionalTimeZone = null;
                }
            }

            // The scrollbar metrics, the slot height metric and the current time-slot selection
            // are reset whether or not the collections are recreated.
            this.ResetTimeSlotScrollbarMetrics();

            this.Metrics.Dirty(DayViewMetric.ListTimeSlotHeight);
            this.selectedTimeSlotRange = null;
        }

        internal void ResetTimeSlotScrollbarMetrics()
        {
            this.timeSlotScrollbarMetricsDirty = true;
        }

        internal int GetAppointmentSubjectLocationHeight(Appointment appointment)
        {
            int heightHint;

            // Each appointment's height is measured once and stored. Later calls for the same
            // appointment return the stored sum without measuring again.
            if (!AppoinmentSubjectLocationSizeDictionary.TryGetValue(appointment, out heightHint))
            {

                AppearanceData appData = new AppearanceData();
                // Only font data is resolved, since the text height depends on nothing else.
                AppearancePropFlags requestedProps =
                            AppearancePropFlags.FontData
                            ;

                this.ResolveAppointmentAppearance(appointment, ref appData, ref requestedProps);

                int subjectTextheight = this.MeasureString(appData, null, appointment.Subject).Height;
                int locationTextHeight = this.MeasureString(appData, null, appointment.Location).Height;

                heightHint = subjectTextheight + locationTextHeight;

                AppoinmentSubjectLocationSizeDictionary.Add(appointment, heightHint);
            }

            return heightHint;
        }

		/// <summary>
		/// Determines whether the appointment's text (subject and location) will fit in the space of the appointment
		/// </summary>
        internal bool CanLocationAndSubjectFitVertically(Appointment appointment)
        {
            if (appointment == null)
                return false;

            DayViewMetrics metrics = this.Metrics;

            TimeSpan timeSpan = appointment.EndDateTime.Subtract(appointment.StartDateTime);

            // The appointment's height in pixels comes from its duration in slots. For example, 90
            // minutes at a 30-minute interval is 3 slots, giving 3 * TimeSlotHeight plus the
            // rounded-corner padding height, minus 2.
            double slots = timeSpan.TotalMinutes / (int)this.TimeSlotInterval;
            double heightOfAppointment = slots * metrics.TimeSlotHeight + ScheduleDrawUtility.OFFICE2007_ROUNDED_CORNER_PADDING.Height - 2;

            int heightOfAppointmentText = this.GetAppointmentSubjectLocationHeight(appointment);

            return heightOfAppointment >= heightOfAppointmentText;
        }
        
        internal void ClearSelections
		(
			bool repaint, 
			bool clearTimeSlotSelections, 
			bool clearVisibleDaySelections, 
			bool clearAppointmentSelections, 
			bool clearHolidaySelections
		)
        {
            // This overload uses repaint for update too, so any repaint also forces an immediate
            // Update.
            this.ClearSelections(repaint, clearTimeSlotSelections, clearVisibleDaySelections, clearAppointmentSelections, clearHolidaySelections, repaint);
        }

        internal void ClearSelections
            (
                bool repaint,
                bool clearTimeSlotSelections,
                bool clearVisibleDaySelections,
                bool clearAppointmentSelections,
                bool clearHolidaySelections,
				bool update
            )
        {
            // Each clear only invalidates, without updating. This flag lets a single Update run at
            // the end, however many kinds of selection were cleared.
            bool repaintPerformed = false;

            if (clearVisibleDaySelections)
            {
                if (this.SelectedVisibleDays.Count > 0)
                {
                    this.SelectedVisibleDays.Clear();
                    if (repaint)
                    {
						this.InvalidateHeadingArea(false);
                        repaintPerformed = true;
                    }
                }
            }

            if (clearAppointmentSelections)
            {
                // The in-place appointment edit is ended even when no appointments are selected.
                this.InPlaceApptEditManager.EndCurrentEdit(true, true);

                if (this.CalendarInfo.SelectedAppointments.Count > 0)
                {
                    this.CalendarInfo.SelectedAppointments.Clear();
                    if (repaint)
                    {
						this.InvalidateDayArea(false);
                        repaintPerformed = true;
                    }
                }
            }

            if (clearTimeSlotSelections)
            {
                if (this.selectedTimeSlotRange != null)
                {
                    // The field is cleared directly, so no time-slot range is selected until one
                    // is created again.
                    this.selectedTimeSlotRange = null;
                    if (repaint)
                    {
						this.InvalidateDayArea(false);
                        repaintPerformed = true;
                    }
                }
            }

            if (clearHolidaySelections)
            {
                if (this.CalendarInfo.SelectedHolidays.Count > 0)
                {
                    this.CalendarInfo.SelectedHolidays.Clear();
                    if (repaint)
                    {
						this.InvalidateDayArea(false);
                        repaintPerformed = true;
                    }
                }
            }

            // No forced paint happens inside a begin/end update block or when nothing was
            // invalidated.
            if (repaintPerformed &&
                false == this.IsUpdating &&
                update)
            {
                base.Update();
            }
        }

        private Infragistics.Win.UltraWinSchedule.DayView.DayUIElement DayNearestPoint(Point point)
        {
            DayAreaUIElement dayAreaElement = DayAreaNearestPoint(point);
            if (dayAreaElement != null)
            {
                DayUIElement dayElement = null;
                DayUIElement lastDayElement = null;

                // The index i counts every child, so the first and last edge tests apply only when
                // the first or last child is itself a DayUIElement.
                for (int i = 0; i < dayAreaElement.ChildElements.Count; i++)
                {
                    dayElement = dayAreaElement.ChildElements[i] as DayUIElement;

                    if (dayElement != null)
                    {
                        lastDayElement = dayElement;

                        if (i == 0 && 
							point.X < dayElement.Rect.Left)
                        {
                            if (this.debugging)
                                Debug.WriteLine("Day nearest point is: " + dayElement.Date.ToString());

                            return dayElement;
                        }

                        if (i == dayAreaElement.ChildElements.Count - 1 &&
							point.X >= dayElement.Rect.Right)
                        {
                            if (this.debugging)
                                Debug.WriteLine("Day nearest point is: " + dayElement.Date.ToString());

                            return dayElement;
                        }

                        if ( dayElement.IsXCoordinateInElement(point.X) )
                        {
                            if (this.debugging)
                                Debug.WriteLine("Day nearest point is: " + dayElement.Date.ToString());

                            return dayElement;
                        }
                    }
                }

                // If no test matched, the last day element seen is returned. The result is
                // therefore null only when there is no day area or it has no DayUIElement
                // children.
                if (lastDayElement != null)
                {
                    if (this.debugging)
                        Debug.WriteLine("Day nearest point is: " + lastDayElement.Date.ToString());

                    return lastDayElement;
                }
            }

            if (this.debugging)
                Debug.WriteLine("Day nearest point is null!");

            return null;
        }

        private Infragistics.Win.UltraWinSchedule.DayView.DayAreaUIElement DayAreaNearestPoint(Point point)
        {
            MainUIElement mainElement = (MainUIElement)this.ControlUIElement.GetDescendant(typeof(MainUIElement));
            if (mainElement == null)
                return null;

            DayAreaUIElement dayAreaElement = null;

            // For groups, the day area of the first group whose right edge is at or beyond point.X
            // is chosen. If no group qualifies, the area from the last group visited remains.
            foreach (UIElement element in mainElement.ChildElements)
            {
                if (element is GroupUIElement)
                {
                    dayAreaElement = (DayAreaUIElement)element.GetDescendant(typeof(DayAreaUIElement));

                    if (element.Rect.Right >= point.X)
                    {
                        break;
                    }
                }
                else if (element is DayAreaUIElement)
                {
                    dayAreaElement = (DayAreaUIElement)element;

                    break;
                }
            }

            return dayAreaElement;
        }

        private void DirtyCachedHeights()
        {
            // The in-place edit is ended before metrics are invalidated, since its layout depends
            // on the cached heights being reset here.
            this.InPlaceApptEditManager.EndCurrentEdit(true, true);

            this.Metrics.Dirty(DayViewMetric.ListCachedHeights);

            if (this.AllDayEventManager != null)
                this.AllDayEventManager.Dirty();

			this.ResetTimeSlotScrollbarMetrics();
            this.ResetColumnGroupScrollbarMetrics();

            // The whole element tree is dirtied, including descendants, so every element is
            // rebuilt using the new heights.
            if (null != this.ControlUIElement)
                this.ControlUIElement.DirtyChildElements(true);
        }

        private void DirtyColumnGroupScrollbar()
        {
            this.ResetColumnGroupScrollbarMetrics();

            // The scrollbar metrics are always reset, but dirtying the elements waits until the
            // control is neither initializing nor updating.
            if (false == this.IsInitializing && false == this.IsUpdating)
            {
                this.ControlUIElement.DirtyChildElements();
            }
        }

        private void DragAppointments(MouseMessageInfo msginfo)
        {
            // Any appointment tooltip is hidden before the drag updates the display.
            this.HideAppointmentToolTip();

            bool dragAppointmentsIntoAllDay = false;

			// Use element from point since we should verify the ultimate parent is being invalidated (which
			// could be a group in not expanded all-day mode).
			UIElement elementHit = this.ControlUIElement.ElementFromPoint(new Point(msginfo.X, msginfo.Y));

			// The test accepts any element nested anywhere inside an all-day event area, not just
			// the area element itself, so dragging over an all-day appointment also counts as the
			// all-day area.
			if (elementHit != null &&
				elementHit.GetAncestor(typeof(AllDayEventAreaUIElement)) != null)
			{
				dragAppointmentsIntoAllDay = true;
			}

            if (dragAppointmentsIntoAllDay)
				this.DragAppointmentsIntoAllDayEventArea(msginfo);
			else
			this.DragAppointmentsToTimeSlot(msginfo);
        }
    }
}
