using System;
using System.Windows.Forms;
using Velneto.RISr2.r2Common.Controls;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule
{
    public partial class UltraDayView : Infragistics.Win.UltraWinSchedule.ControlWithActivityBase, Infragistics.Shared.IUltraLicensedComponent, ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient, Infragistics.Win.Touch.IGestureConsumer
    {
        #region Performed Action Handling

        #region PerformActionSameTimeSlotPreviousDay

        private bool PerformActionSameTimeSlotPreviousDay(bool shift, bool control)
        {
            this.VerifyAllDaysInSelectedTimeSlotRangeVisible();
            if (shift)
            {
                // This branch runs only when the user-selected start is on the last visible day
                // and the end is on the first, which means the selection already spans every
                // visible day. It collapses to a single slot at the end time and moves it back one
                // day, instead of extending the range.
                if (this.SelectedTimeSlotRange.StartDateTimeAsSelectedByUser.Date == this.VisibleDays.LastVisibleDay.Date && this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.Date == this.VisibleDays.FirstVisibleDay.Date)
                {
                    SelectedTimeSlotRange stsrClone = new SelectedTimeSlotRange(this,
                        this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser,
                        this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.AddMinutes((int)this.TimeSlotInterval - 1));
                    // Moves both ends of the single-slot clone back by one day.
                    stsrClone.OffsetStartAndEndDates(-1.0);

                    DateTime dt = stsrClone.SelectionDateStart;

                    // Moving earlier than CalendarInfo.MinDate is refused and leaves the selection
                    // unchanged.
                    if (dt < CalendarInfo.MinDate.Date)
                        return false;

                    // The target day's weekday must be both visible and enabled; otherwise the key
                    // press does nothing.
                    DayOfWeek dow = CalendarInfo.DaysOfWeek[dt.DayOfWeek];
                    if (false == dow.Visible || false == dow.Enabled)
                        return false;

                    BeforeTimeSlotSelectionChangedEventArgs tssea =
                        new BeforeTimeSlotSelectionChangedEventArgs(this.selectedTimeSlotRange, stsrClone);
                    this.FireEvent(DayViewEventIds.BeforeTimeSlotSelectionChanged, tssea);

                    if (false == tssea.Cancel)
                    {
                        // Scroll before storing the new range, so the scroll code works against
                        // the old selection.
                        this.ScrollVisibleDays(false, false, false);

                        this.selectedTimeSlotRange = stsrClone;

                        // The child elements are rebuilt at once so that TimeSlotFromDateAndIndex
                        // below can find the element for the new day.
                        this.InvalidateDayArea(true);
                        ((UIElement)this.ControlUIElement).GetDescendant(typeof(MainUIElement)).VerifyChildElements(true);

                        Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement tsElem = this.TimeSlotFromDateAndIndex(this.SelectedTimeSlotRange.StartDateTimeAsSelectedByUser.Date, this.SelectedTimeSlotRange.StartDateTimeSlotIndexAsSelectedByUser);
                        if (null != tsElem)
                        {
                            // The pivot is reset to the new slot so that later shift-extends start
                            // from the collapsed selection.
                            this.timeSlotPivot = (SelectableTimeSlot)tsElem.SelectableItem;
                        }

                        if (this.VisibleDays.IndexOf(dt) >= 0)
                            this.EnsureColumnInView(dt, this.ActiveOwner, false);

                        this.FireEvent(DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs());
                    }
                    else
                        return false;
                }
                else
                {
                    // When the end of the selection is on the first visible day, the earlier day
                    // has to be scrolled into view before the slot for it can be resolved.
                    if (this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.Date == this.VisibleDays.FirstVisibleDay.Date)
                    {
                        // There is nothing earlier to scroll to.
                        if (this.VisibleDays.FirstVisibleDay.Date <= CalendarInfo.MinDate)
                            return false;

                        DateTime dt = this.VisibleDays.FirstVisibleDay.Date;
                        // dt starts as the first visible day and is searched on or after, so a
                        // change means the first visible day is not selectable and the step is
                        // refused.
                        CalendarInfo.GetClosestSelectableDate(dt, ClosestDayToReturn.OnOrAfter, ref dt);

                        if (dt.Date != this.VisibleDays.FirstVisibleDay.Date)
                            return false;

                        this.ScrollVisibleDays(false, false, false);
                        this.InvalidateDayArea(true);
                        ((UIElement)this.ControlUIElement).GetDescendant(typeof(MainUIElement)).VerifyChildElements(true);
                    }

                    // The slot one day before the user-selected end, at the same slot index,
                    // becomes the new end of the contiguous selection.
                    Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement tsElem = this.TimeSlotFromDateAndIndex(this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.AddDays(-1).Date, this.SelectedTimeSlotRange.EndDateTimeSlotIndexAsSelectedByUser);
                    if (null != tsElem)
                    {
                        SelectableTimeSlot sts = (SelectableTimeSlot)tsElem.SelectableItem;
                        if (null != sts)
                        {
                            // Contiguous selection strategy suites our needs
                            ISelectionStrategy ss = new SelectionStrategyContiguous(this);
                            ss.ProcessKeyBoardItem(sts, shift, control);
                        }
                    }
                }
            }
            else
            {
                // Ensured that the date being extended to be at the selectable date.
                SelectedTimeSlotRange stsrClone = this.selectedTimeSlotRange.Clone();
                stsrClone.OffsetStartAndEndDates(-1.0);

                // We need to do this outside the BeforeTimeSlotSelectionChanged event.
                // Checked if the date is selectable and if it's not moved to the 
                // closest selectable date (backwards).
                //
                DateTime dt = stsrClone.SelectionDateStart;
                // Stays at -1 when the day before is selectable, which is the plain one-day step;
                // it is also what moves the pivot further down.
                int adjustBackDaysCount = -1;
                if (false == this.CalendarInfo.IsDateSelectable(dt))
                {
                    DateTime dt1 = dt;
                    this.CalendarInfo.GetClosestSelectableDate(dt1, ClosestDayToReturn.Before, ref dt1);
                    // The difference is zero or negative because the closest selectable date is
                    // searched before dt; for example, if dt is a hidden Sunday and Saturday is
                    // selectable, the value is -1 and the clone moves one more day back.
                    adjustBackDaysCount = (int)dt1.Subtract(dt).TotalDays;

                    // Now make sure stsrClone's dates are fixed.
                    stsrClone.OffsetStartAndEndDates(adjustBackDaysCount);
                    adjustBackDaysCount--;
                    dt = stsrClone.SelectionDateStart;
                }

                // If the new selected range start date is less than the CalendarInfo.minDate, then return false.
                //
                if (dt < CalendarInfo.MinDate.Date)
                    return false;

                BeforeTimeSlotSelectionChangedEventArgs tssea =
                    new BeforeTimeSlotSelectionChangedEventArgs(this.selectedTimeSlotRange, stsrClone);
                this.FireEvent(DayViewEventIds.BeforeTimeSlotSelectionChanged, tssea);

                if (false == tssea.Cancel)
                {
                    // Scroll when the selection starts on the first visible day, so the previous
                    // day comes into view.
                    if (this.SelectedTimeSlotRange.StartDateTime.Date == this.VisibleDays.FirstVisibleDay.Date)
                    {
                        this.ScrollVisibleDays(false, false, false);
                    }
                    else if (false == this.VisibleDays.Exists(dt))
                    {
                        // Set the selectedTimeSlotRange after scrolling so the scrolling
                        // algorithm doesn't interfere with selection.
                        //
                        this.ScrollVisibleDays(false, false, false);
                    }

                    // Assigned after any scrolling so the scroll code still sees the old range.
                    this.selectedTimeSlotRange = stsrClone;

                    if (this.timeSlotPivot != null)
                        this.timeSlotPivot.OffsetTimeSlot(adjustBackDaysCount);

                    if (this.VisibleDays.IndexOf(dt) >= 0)
                        this.EnsureColumnInView(dt, this.ActiveOwner, false);

                    this.FireEvent(DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs());
                }
                else
                    return false;
            }

            ((UIElement)this.ControlUIElement).DirtyChildElements(false);
            ((UIElement)this.ControlUIElement).Invalidate(true);
            // A synchronous repaint is skipped while the control is initializing or inside an
            // update batch.
            if (!this.IsInitializing && !this.IsUpdating)
                this.Update();

            return true;
        }

        #endregion //PerformActionSameTimeSlotPreviousDay

        #region PerformActionWorkingHourTimeSlot

        /// <summary>
        /// Moves the selection to one slot on the same date, starting at that weekday's work day
        /// start or end time; shift and control are not used.
        /// </summary>
        private bool PerformActionWorkingHourTimeSlot(bool firstWorkingHour, bool shift, bool control)
        {
            DateTime selDate = this.SelectedTimeSlotRange.StartDateTime;
            DayOfWeek dow = CalendarInfo.DaysOfWeek[selDate.DayOfWeek];
            DateTime newDt;
            if (firstWorkingHour)
            {
                newDt = new DateTime(selDate.Year, selDate.Month, selDate.Day, dow.WorkDayStartTime.Hour, dow.WorkDayStartTime.Minute, 0);
            }
            else
            {
                newDt = new DateTime(selDate.Year, selDate.Month, selDate.Day, dow.WorkDayEndTime.Hour, dow.WorkDayEndTime.Minute, 0);
            }

            // The range is set directly, so BeforeTimeSlotSelectionChanged is not fired for this
            // move.
            this.selectedTimeSlotRange = new SelectedTimeSlotRange(this, newDt, newDt.AddMinutes((int)this.TimeSlotInterval - 1));

            // For performance optimization, the start time slot index is determined here and
            // passed to the EnsureTimeSlotVisible method so it doesn't do any work.
            //
            int startTimeSlotIndex = this.SelectedTimeSlotRange.StartDateTimeSlotIndex;
            // When EnsureTimeSlotVisible returns false, the day area is invalidated here so the
            // new selection is still painted.
            if ( ! this.EnsureTimeSlotVisible( startTimeSlotIndex, false ) )
            {
                
                {
                    this.InvalidateDayArea(true);
                    ((UIElement)this.ControlUIElement).GetDescendant(typeof(MainUIElement)).Invalidate(true);
                }
            }

            return true;
        }
        #endregion //PerformActionWorkingHourTimeSlot

        #region PerformActionPageUp

        /// <summary>
        /// Scrolls up by one screen of time slots and leaves the selection as it is.
        /// </summary>
        private bool PerformActionPageUp(bool shift, bool control)
        {
            this.ScrollBy(-1 * this.TotalVisibleTimeSlots);
            return true;
        }

        #endregion //PerformActionPageUp

        #region PerformActionPageDown

        /// <summary>
        /// Scrolls down by one screen of time slots and leaves the selection as it is.
        /// </summary>
        private bool PerformActionPageDown(bool shift, bool control)
        {
            this.ScrollBy(1 * this.TotalVisibleTimeSlots);
            return true;
        }

        #endregion //PerformActionPageDown

        #region PerformActionNextVisibleDay

        private bool PerformActionNextVisibleDay(bool shift, bool control)
        {
            if (shift)
            {
                // Check for boundary conditions
                //
                if (this.SelectedVisibleDays.Count == this.VisibleDays.Count &&
                    this.firstVisibleDaySelected.Date == this.VisibleDays.FirstVisibleDay.Date)
                {
                    this.ScrollVisibleDays(true, false, false);

                    this.SelectedVisibleDays.Clear();
                    this.SelectedVisibleDays.Add(this.VisibleDays.FirstVisibleDay);

                    this.visibleDayPivot = this.VisibleDays.FirstVisibleDay;
                    this.firstVisibleDaySelected = this.VisibleDays.FirstVisibleDay;
                    this.lastVisibleDaySelected = this.VisibleDays.FirstVisibleDay;
                }
                else
                {
                    // When reaching last visible date, inflate the date range                    
                    //
                    if (this.lastVisibleDaySelected.Date == this.VisibleDays.LastVisibleDay.Date)
                    {
                        // Instead of storing reference to the VisibleDay objects, store the
                        // index and resolve the index after scrolling.
                        // 
                        int oldVisibleDayPivotIndex = this.VisibleDays.GetIndexOf( this.visibleDayPivot );
                        int oldFirstVisibleDaySelectedIndex = this.VisibleDays.GetIndexOf( this.firstVisibleDaySelected );
                        int oldLastVisibleDaySelectedIndex = this.VisibleDays.GetIndexOf( this.lastVisibleDaySelected );

                        this.ScrollVisibleDays(true, false, false);

                        this.visibleDayPivot = this.VisibleDays[ oldVisibleDayPivotIndex - 1 ];
                        this.firstVisibleDaySelected = this.VisibleDays [ oldFirstVisibleDaySelectedIndex - 1 ];
                        this.lastVisibleDaySelected = this.VisibleDays[ oldLastVisibleDaySelectedIndex - 1 ]; 

                        // Invalidate selection marquee
                        //
                        this.InvalidateAllDayEventArea( true, true );
                    }

                    // To get proper selection select the visible day (using SelectionStrategyContiguous), 
                    // thus figuring out the selection among multiple objects within day
                    // Select the visible day object that is located after this one
                    //
                    VisibleDay vd = this.VisibleDays[this.VisibleDays.GetIndexOf(this.lastVisibleDaySelected) + 1];

                    //Call the selection strategy
                    //
                    ISelectionStrategy ss = new SelectionStrategyContiguous(this);
                    ss.ProcessKeyBoardItem(vd, shift, control);
                }
            }
            else
            {
                // Check for boundary conditions
                //
                if (this.lastVisibleDaySelected.Date == this.VisibleDays.LastVisibleDay.Date)
                {
                    this.ScrollVisibleDays(true, false, false);

                    this.SelectedVisibleDays.Clear();
                    this.SelectedVisibleDays.Add(this.VisibleDays.LastVisibleDay);

                    this.visibleDayPivot = this.VisibleDays.LastVisibleDay;
                    this.firstVisibleDaySelected = this.VisibleDays.LastVisibleDay;
                    this.lastVisibleDaySelected = this.VisibleDays.LastVisibleDay;
                }
                else
                {
                    VisibleDay vd = this.VisibleDays[this.VisibleDays.GetIndexOf(this.lastVisibleDaySelected) + 1];

                    //Call the selection strategy
                    //
                    ISelectionStrategy ss = new SelectionStrategyContiguous(this);
                    ss.ProcessKeyBoardItem(vd, shift, control);
                }
            }

            ((UIElement)this.ControlUIElement).DirtyChildElements();
            if (!this.IsInitializing && !this.IsUpdating)
                this.Update();

            return true;
        }

        #endregion //PerformActionNextVisibleDay

        #region PerformActionPreviousVisibleDay

        private bool PerformActionPreviousVisibleDay(bool shift, bool control)
        {
            if (shift)
            {
                // Check for boundary conditions
                //
                if (this.SelectedVisibleDays.Count == this.VisibleDays.Count &&
                    this.firstVisibleDaySelected.Date == this.VisibleDays.LastVisibleDay.Date)
                {
                    this.ScrollVisibleDays(false, false, false);

                    this.SelectedVisibleDays.Clear();
                    this.SelectedVisibleDays.Add(this.VisibleDays.FirstVisibleDay);

                    this.visibleDayPivot = this.VisibleDays.FirstVisibleDay;
                    this.firstVisibleDaySelected = this.VisibleDays.FirstVisibleDay;
                    this.lastVisibleDaySelected = this.VisibleDays.FirstVisibleDay;
                }
                else
                {
                    // When reaching first visible date, inflate the date range
                    //
                    if (this.lastVisibleDaySelected.Date == this.VisibleDays.FirstVisibleDay.Date)
                    {
                        // Instead of storing reference to the VisibleDay objects, store the
                        // index and resolve the index after scrolling.
                        // 
                        int oldVisibleDayPivotIndex = this.VisibleDays.GetIndexOf( this.visibleDayPivot );
                        int oldFirstVisibleDaySelectedIndex = this.VisibleDays.GetIndexOf( this.firstVisibleDaySelected );
                        int oldLastVisibleDaySelectedIndex = this.VisibleDays.GetIndexOf( this.lastVisibleDaySelected );

                        this.ScrollVisibleDays(false, false, false);

                        this.visibleDayPivot = this.VisibleDays[ oldVisibleDayPivotIndex + 1 ];
                        this.firstVisibleDaySelected = this.VisibleDays [ oldFirstVisibleDaySelectedIndex + 1 ];
                        this.lastVisibleDaySelected = this.VisibleDays[ oldLastVisibleDaySelectedIndex + 1 ]; 

                        // Invalidate selection marquee
                        //
                        this.InvalidateAllDayEventArea( true, true );
                    }

                    // To get proper selection select the visible day (using SelectionStrategyContiguous), 
                    // thus figuring out the selection among multiple objects within day
                    // Select the visible day object that was located before this one
                    //
                    VisibleDay vd = this.VisibleDays[this.VisibleDays.GetIndexOf(this.lastVisibleDaySelected) - 1];

                    //Call the selection strategy
                    //
                    ISelectionStrategy ss = new SelectionStrategyContiguous(this);
                    ss.ProcessKeyBoardItem(vd, shift, control);
                }
            }
            else
            {
                // Check for boundary conditions
                //
                if (this.lastVisibleDaySelected.Date == this.VisibleDays.FirstVisibleDay.Date)
                {
                    this.ScrollVisibleDays(false, false, false);

                    this.SelectedVisibleDays.Clear();
                    this.SelectedVisibleDays.Add(this.VisibleDays.FirstVisibleDay);

                    this.visibleDayPivot = this.VisibleDays.FirstVisibleDay;
                    this.firstVisibleDaySelected = this.VisibleDays.FirstVisibleDay;
                    this.lastVisibleDaySelected = this.VisibleDays.FirstVisibleDay;
                }
                else
                {
                    VisibleDay vd = this.VisibleDays[this.VisibleDays.GetIndexOf(this.lastVisibleDaySelected) - 1];

                    //Call the selection strategy
                    //
                    ISelectionStrategy ss = new SelectionStrategyContiguous(this);
                    ss.ProcessKeyBoardItem(vd, shift, control);
                }
            }

            ((UIElement)this.ControlUIElement).DirtyChildElements();
            if (!this.IsInitializing && !this.IsUpdating)
                this.Update();

            return true;
        }

        #endregion //PerformActionPreviousVisibleDay

        #region PerformActionDeleteSelectedAppointments

        private bool PerformActionDeleteSelectedAppointments(bool shift, bool control)
        {
            // Returns false when nothing is selected, or, below, when every selected appointment
            // is locked.
            if (this.CalendarInfo.SelectedAppointments.Count < 1)
                return false;

            // The selection is copied because removing appointments can change
            // CalendarInfo.SelectedAppointments during the loop.
            Appointment[] selectedAppointments = new Appointment[this.CalendarInfo.SelectedAppointments.Count];
            this.CalendarInfo.SelectedAppointments.CopyTo(selectedAppointments, 0);

            // Check if there are any locked appointments and iterate accordingly
            //
            int count = 0;
            // count holds only the unlocked appointments; it is the number shown in the prompt and
            // the number actually deleted.
            for (int i = 0; i < selectedAppointments.GetLength(0); i++)
            {
                if (false == selectedAppointments[i].LockedResolved)
                    count++;
            }

            if (count == 0)
                return false;

            BeforeAppointmentsDeletedEventArgs badea = new BeforeAppointmentsDeletedEventArgs(selectedAppointments, true);
            // allNonRecurring ends up false as soon as one appointment has no recurring root,
            // which turns the prompt on; handlers of BeforeAppointmentsDeleted can still change
            // DisplayPromptMsg.
            bool allNonRecurring = true;
            for (int i = 0; i < selectedAppointments.GetLength(0); i++)
            {
                if (null == selectedAppointments[i].RecurringAppointmentRoot)
                {
                    allNonRecurring = false;
                    break;
                }
            }
            badea.DisplayPromptMsg = !allNonRecurring;
            this.FireEvent(DayViewEventIds.BeforeAppointmentsDeleted, badea);

            if (false == badea.Cancel)
            {
                if (badea.DisplayPromptMsg)
                {
                    // Display the prompt which allows user to delete the appointments
                    //
                    string s = SR.GetString("DeleteSelectedDay", count.ToString());
                    string caption = SR.GetString("LDR_UltraDayView_DeleteAppointmentsCaption");
                    NativeWindowMethods.Beep();

                    // A new TopMost form is passed as the owner so the prompt shows above other
                    // windows; the default button is No.
                    DialogResult dr = MessageBoxCS.Show(new Form() { TopMost = true }, s, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, false);

                    if (dr != DialogResult.Yes)
                        return false;
                }

                // Iterate over the selected appointments and delete them one by one
                //
                foreach (Appointment appointment in selectedAppointments)
                {
                    // Locked appointments are skipped silently even though they were selected.
                    if (appointment.LockedResolved)
                    {
                        continue;
                    }

                    // if the appointment is a child appointment belonging to a recurring appointment
                    //
                    if (null != appointment.RecurringAppointmentRoot && null != appointment.RecurringAppointmentRoot.Recurrence)
                    {
                        // CalendarInfo method that handles deletion for recurrences
                        //
                        CalendarInfo.DeleteRecurringAppointment(appointment);
                    }
                    else
                        this.CalendarInfo.Appointments.Remove(appointment);

                }

                this.FireEvent(DayViewEventIds.AfterAppointmentsDeleted, new EventArgs());
                ((UIElement)this.ControlUIElement).DirtyChildElements();

                return true;
            }
            else
                return false;
        }

        #endregion //PerformActionDeleteSelectedAppointments

        #region PerformActionNextColumn

        private bool PerformActionNextColumn(bool shift, bool control)
        {
            Owner prevActOwner = this.ActiveOwner;
            // The logical column index combines date and owner, and its layout depends on
            // groupingStyle.
            int logIndex = this.GetLogicalColumnIndex(this.lastVisibleDaySelected.Date, prevActOwner);

            // Check for boundary conditions
            //
            if (logIndex == this.LogicalColumnCount - 1)
            {
                DateTime dt = this.VisibleDays.FirstVisibleDay.Date;
                // The first visible day is compared before and after the scroll; when it has not
                // changed, the scroll did nothing and the move is refused.
                this.ScrollVisibleDays(true, false, false);

                // Inform user no scrolling could be done
                if (dt == this.VisibleDays.FirstVisibleDay.Date)
                    return false;

                // due to the fact that ScrollVisibleDays object has scrolled the columns by one day
                // the last logical column that displays the same date as the last VisibleDate has
                // changed. This change is determined by the following switch statement.
                switch (this.groupingStyle)
                {
                    // Each case points at the column before the one that now shows the old last
                    // date, so the logIndex++ below lands on the new last date. With no grouping
                    // and 7 columns that is 7 - 2 = 5, and 6 after the increment.
                    case DayViewGroupingStyle.NoGrouping:
                        logIndex = this.LogicalColumnCount - 2;
                        break;
                    case DayViewGroupingStyle.OwnerWithinDate:
                        logIndex = this.LogicalColumnCount - (1 + this.LogicalOwnerCount);
                        break;
                    case DayViewGroupingStyle.DateWithinOwner:
                        // With DateWithinOwner, each owner block holds VisibleDays.Count columns.
                        logIndex = this.LogicalColumnCount - (1 + this.VisibleDays.Count);
                        break;
                }
            }

            logIndex++;

            Owner newActOwner = this.GetOwnerAtLogicalColumn(logIndex);
            DateTime newActDate = this.GetDateAtLogicalColumn(logIndex);

            // Only if owner grouping is on, we neeed to set the ActiveOwner
            //
            if (DayViewGroupingStyle.NoGrouping != this.groupingStyle && newActOwner != prevActOwner)
                this.ActiveOwner = newActOwner;

            this.EnsureColumnInView(newActDate, this.ActiveOwner, false);

            // If the specified date isn't selected then select it.
            //
            if (!this.SelectedVisibleDays.Exists(newActDate))
            {
                VisibleDay vd = this.VisibleDays[newActDate];

                //Call the selection strategy
                //
                ISelectionStrategy ss = new SelectionStrategyContiguous(this);
                // Shift and control are passed as false, so moving across columns always replaces
                // the day selection.
                ss.ProcessKeyBoardItem(vd, false, false);
            }

            ((UIElement)this.ControlUIElement).DirtyChildElements();
            if (!this.IsInitializing && !this.IsUpdating)
                this.Update();

            return true;
        }

        #endregion //PerformActionNextColumn

        #region PerformActionPreviousColumn

        private bool PerformActionPreviousColumn(bool shift, bool control)
        {
            Owner prevActOwner = this.ActiveOwner;
            int logIndex = this.GetLogicalColumnIndex(this.lastVisibleDaySelected.Date, prevActOwner);

            // At the first column, scroll back one day and then place logIndex one past the new
            // first-date column, so the decrement below lands on it.
            if (logIndex == 0)
            {
                DateTime dt = this.VisibleDays.FirstVisibleDay.Date;
                this.ScrollVisibleDays(false, false, false);

                // Inform user no scrolling could be done
                //
                if (dt == this.VisibleDays.FirstVisibleDay.Date)
                    return false;

                // due to the fact that ScrollVisibleDays object has scrolled the columns by one day
                // the first logical column that displays the same date as the first VisibleDate has
                // changed. This change is determined by the following switch statement.
                switch (this.groupingStyle)
                {
                    case DayViewGroupingStyle.NoGrouping:
                        logIndex = 1;
                        break;
                    case DayViewGroupingStyle.OwnerWithinDate:
                        logIndex = this.LogicalOwnerCount;
                        break;
                    case DayViewGroupingStyle.DateWithinOwner:
                        logIndex = this.VisibleDays.Count;
                        break;
                }
            }

            logIndex--;

            Owner activeOwn = this.GetOwnerAtLogicalColumn(logIndex);
            DateTime activeDate = this.GetDateAtLogicalColumn(logIndex);

            // Only if owner grouping is on, we need to set the ActiveOwner
            //
            if (DayViewGroupingStyle.NoGrouping != this.groupingStyle && activeOwn != prevActOwner)
                this.ActiveOwner = activeOwn;

            this.EnsureColumnInView(activeDate, this.ActiveOwner, false);

            // If the specified date isn't selected then select it.
            //
            if (!this.SelectedVisibleDays.Exists(activeDate))
            {
                VisibleDay vd = this.VisibleDays[activeDate];

                //Call the selection strategy
                //
                ISelectionStrategy ss = new SelectionStrategyContiguous(this);
                ss.ProcessKeyBoardItem(vd, false, false);
            }

            ((UIElement)this.ControlUIElement).DirtyChildElements();
            if (!this.IsInitializing && !this.IsUpdating)
                this.Update();

            return true;
        }

        #endregion //PerformActionPreviousColumn

        #region PerformActionSameTimeSlotNextColumn

        private bool PerformActionSameTimeSlotNextColumn(bool shift, bool control)
        {
            DateTime end = this.SelectedTimeSlotRange.SelectionDateEnd;
            Owner o = this.ActiveOwner;

            // The column is taken from the end of the selection, so the move is relative to where
            // the range ends.
            int logIndex = this.GetLogicalColumnIndex(end, o);

            // Check if we have reached the last visible date, try to scroll
            //
            if (logIndex >= this.LogicalColumnCount - 1)
            {
                DateTime dt = this.VisibleDays.FirstVisibleDay.Date;
                this.ScrollVisibleDays(true, false, false);

                // Inform user no scrolling could be done
                if (dt == this.VisibleDays.FirstVisibleDay.Date)
                    return false;

                // due to the fact that ScrollVisibleDays object has scrolled the columns by one day
                // the last logical column that displays the same date as the last VisibleDate has
                // changed. This change is determined by the following switch statement.
                switch (this.groupingStyle)
                {
                    case DayViewGroupingStyle.NoGrouping:
                        logIndex = this.LogicalColumnCount - 2;
                        break;
                    case DayViewGroupingStyle.OwnerWithinDate:
                        logIndex = this.LogicalColumnCount - (1 + this.LogicalOwnerCount);
                        break;
                    case DayViewGroupingStyle.DateWithinOwner:
                        logIndex = this.LogicalColumnCount - (1 + this.VisibleDays.Count);
                        break;
                }
            }

            logIndex++;

            Owner oNew = this.GetOwnerAtLogicalColumn(logIndex);
            DateTime dNew = this.GetDateAtLogicalColumn(logIndex);

            // daysDiff is the number denoting the relative days away from the end date of the previously
            // selected column to the end date of the new selected column.
            int daysDiff = dNew.Subtract(end).Days;

            // Only if owner grouping is on, we need to set the ActiveOwner
            //
            if (DayViewGroupingStyle.NoGrouping != this.groupingStyle && oNew != o)
                this.ActiveOwner = oNew;

            this.EnsureColumnInView(dNew, this.ActiveOwner, false);

            // Since we are actually moving the selected time slot range, scrolling must
            // be done regardless of if already in view or not.
            //
            this.VerifyAllDaysInSelectedTimeSlotRangeVisible();

            SelectedTimeSlotRange stsrClone = this.selectedTimeSlotRange.Clone();
            stsrClone.OffsetStartAndEndDates (daysDiff);

            // We need to fire the BeforeTimeSlotSelectionChanged event if selection changes.
            //
            if (stsrClone.StartDateTime != this.selectedTimeSlotRange.StartDateTime ||
                stsrClone.EndDateTime != this.selectedTimeSlotRange.EndDateTime)
            {
                BeforeTimeSlotSelectionChangedEventArgs tssea =
                    new BeforeTimeSlotSelectionChangedEventArgs(this.selectedTimeSlotRange, stsrClone);
                this.FireEvent(DayViewEventIds.BeforeTimeSlotSelectionChanged, tssea);

                if (!tssea.Cancel)
                {
                    // Calculate the days difference based on start dates.
                    TimeSpan ts = stsrClone.StartDateTime.Date - this.selectedTimeSlotRange.StartDateTime.Date;

                    // An unchanged date would mean the range did not move; the if below then
                    // leaves the pivot as it is.
                    System.Diagnostics.Debug.Assert(0 != ts.Days);
                    if (0 != ts.Days)
                    {
                        if (null != this.timeSlotPivot)
                            this.timeSlotPivot.OffsetTimeSlot(ts.Days);
                    }

                    this.selectedTimeSlotRange = stsrClone;
                    this.FireEvent(DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs());
                }
                else
                    return false;
            }

            ((UIElement)this.ControlUIElement).DirtyChildElements();
            if (!this.IsInitializing && !this.IsUpdating)
                this.Update();

            return true;
        }

        #endregion //PerformActionSameTimeSlotNextColumn

        #region PerformActionSameTimeSlotPreviousColumn

        private bool PerformActionSameTimeSlotPreviousColumn(bool shift, bool control)
        {
            DateTime end = this.SelectedTimeSlotRange.SelectionDateEnd;
            Owner o = this.ActiveOwner;

            int logIndex = this.GetLogicalColumnIndex(end, o);

            // logIndex < 1 means the first logical column, or a negative index if the column was
            // not found.
            if (logIndex < 1)
            {
                DateTime dt = this.VisibleDays.FirstVisibleDay.Date;

                this.ScrollVisibleDays(false, false, false);

                // Inform user no scrolling could be done
                if (dt == this.VisibleDays.FirstVisibleDay.Date)
                    return false;

                // due to the fact that ScrollVisibleDays object has scrolled the columns by one day
                // the first logical column that displays the same date as the first VisibleDate has
                // changed. This change is determined by the following switch statement.
                switch (this.groupingStyle)
                {
                    case DayViewGroupingStyle.NoGrouping:
                        logIndex = 1;
                        break;
                    case DayViewGroupingStyle.OwnerWithinDate:
                        logIndex = this.LogicalOwnerCount;
                        break;
                    case DayViewGroupingStyle.DateWithinOwner:
                        logIndex = this.VisibleDays.Count;
                        break;
                }

            }

            logIndex--;

            Owner oNew = this.GetOwnerAtLogicalColumn(logIndex);
            DateTime dNew = this.GetDateAtLogicalColumn(logIndex);

            // daysDiff is the difference between the days of the previously selected column and the
            // newly selected column - note that to be precise we must only compare the dates not the time.
            int daysDiff = dNew.Subtract(end).Days;

            // Only if owner grouping is on, we need to set the ActiveOwner
            //
            if (DayViewGroupingStyle.NoGrouping != this.groupingStyle && oNew != o)
                this.ActiveOwner = oNew;

            this.EnsureColumnInView(dNew, this.ActiveOwner, false);

            // Since we are actually moving the selected time slot range, scrolling must
            // be done regardless of if already in view or not.
            //
            this.VerifyAllDaysInSelectedTimeSlotRangeVisible();

            SelectedTimeSlotRange stsrClone = this.selectedTimeSlotRange.Clone();
            stsrClone.OffsetStartAndEndDates (daysDiff);

            // We need to fire the BeforeTimeSlotSelectionChanged event if selection changes.
            //
            if (stsrClone.StartDateTime != this.selectedTimeSlotRange.StartDateTime ||
                stsrClone.EndDateTime != this.selectedTimeSlotRange.EndDateTime)
            {
                BeforeTimeSlotSelectionChangedEventArgs tssea =
                    new BeforeTimeSlotSelectionChangedEventArgs(this.selectedTimeSlotRange, stsrClone);
                this.FireEvent(DayViewEventIds.BeforeTimeSlotSelectionChanged, tssea);

                if (!tssea.Cancel)
                {
                    // Calculate the days difference based on start dates.
                    TimeSpan ts = stsrClone.StartDateTime.Date - this.selectedTimeSlotRange.StartDateTime.Date;

                    System.Diagnostics.Debug.Assert(0 != ts.Days);
                    if (0 != ts.Days)
                    {
                        if (null != this.timeSlotPivot)
                            this.timeSlotPivot.OffsetTimeSlot(ts.Days);

                        // The selection date is moved by the same number of days so that it stays
                        // aligned with the shifted range.
                        stsrClone.SetSelectionDate(end.AddDays(ts.Days));
                    }

                    this.selectedTimeSlotRange = stsrClone;
                    this.FireEvent(DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs());
                }
                else
                    return false;
            }

            ((UIElement)this.ControlUIElement).DirtyChildElements(true);
            if (!this.IsInitializing && !this.IsUpdating)
                this.Update();

            return true;
        }

        #endregion //PerformActionSameTimeSlotPreviousColumn

        #endregion //Performed Action Handling

        #region Supporting Private Methods

        #region ReloadVisibleDays()

        /// <summary>
        /// Builds the list of dates to show from SelectedDateRanges, keeping only selectable dates
        /// and stopping at MaximumVisibleDaysResolved when that value is positive. For example,
        /// with a limit of 3 and a range from Monday to Friday where Tuesday is not selectable, the
        /// result is Monday, Wednesday, Thursday.
        /// </summary>
        private void ReloadVisibleDays(bool verifySelectedTimeSlotRange, bool updateUI)
        {
            System.Collections.ArrayList hdDatesList = new System.Collections.ArrayList();

            if (this.SelectedDateRanges.Count > 0)
            {
                int vdCount = this.MaximumVisibleDaysResolved;

                foreach (DateRange dr in this.SelectedDateRanges)
                {
                    for (DateTime dt = dr.StartDate; dt <= dr.EndDate; dt = dt.AddDays(1))
                    {
                        if (this.CalendarInfo.IsDateSelectable(dt))
                            hdDatesList.Add(dt);

                        if (vdCount > 0 && hdDatesList.Count >= vdCount)
                            break;
                    }

                    // This breaks the outer loop as well, because the inner break only leaves the
                    // range being walked.
                    if (vdCount > 0 && hdDatesList.Count >= vdCount)
                        break;
                }
            }

            // If no dates have been selected by the SelectedDataRanges property, then
            // simply insert the ActiveDay property as the sole VisibleDate. ScrollVisibleDays
            // will then be allowed to do its thing when the user scrolls
            //
            if (hdDatesList.Count == 0)
                hdDatesList.Add(this.CalendarInfo.ActiveDay.Date);

            DateTime[] hdDates = (DateTime[])hdDatesList.ToArray(typeof(DateTime));

            this.ReloadVisibleDays(verifySelectedTimeSlotRange, updateUI, hdDates);
        }

        /// <summary>
        /// Returns without doing anything when there is no AllDayEventManager. Any in-place
        /// appointment edit is ended first, since the days it belongs to are about to be replaced.
        /// </summary>
        private void ReloadVisibleDays(bool verifySelectedTimeSlotRange, bool updateUI, DateTime[] dates)
        {
            AllDayEventManager aem = this.AllDayEventManager;
            if (null == aem)
                return;

            this.InPlaceApptEditManager.EndCurrentEdit(true, false);

            this.VisibleDays.Clear();
            foreach (DateTime hd in dates)
            {
                // InitializeVisibleDay fires once for each day, in the order of dates.
                VisibleDay vd = this.VisibleDays.Add(hd);
                //Fired InitializeVisibleDay event
                this.FireEvent(DayViewEventIds.InitializeVisibleDay, new VisibleDayEventArgs(vd));
            }

            //Already selected visible days may not be visible anymore.
            //This was causing an index out of bounds exception in the ensure
            //date visible methods such as EnsureDateVisible
            //
            object[] olds = this.SelectedVisibleDays.All;
            this.SelectedVisibleDays.Clear();

            // The old VisibleDay objects are added back only when their date is still shown.
            for (int i = 0; i < olds.Length; i++)
            {
                if (this.VisibleDays.Exists(((VisibleDay)olds[i]).Date))
                    this.SelectedVisibleDays.Add((VisibleDay)olds[i]);
            }

            // Range verification runs after the day list is rebuilt, because it reads
            // FirstVisibleDay.
            if (verifySelectedTimeSlotRange)
                this.VerifySelectedTimeSlotRange();

            aem.Dirty();
            this.Metrics.TimeSlotDescriptorAreaMetrics.HeightDirty = true;

            if (updateUI)
            {
                ((UIElement)this.ControlUIElement).DirtyChildElements(false);
                ((UIElement)this.ControlUIElement).Invalidate(true);
            }
        }
        #endregion ReloadVisibleDays()

        #region VerifySelectedTimeSlotRange

        /// <summary>
        /// When no visible day falls inside the selected time slot range, the whole range is moved
        /// so that it starts on the first visible day and keeps its times and length.
        /// </summary>
        private void VerifySelectedTimeSlotRange()
        {
            bool visible = false;
            //for displaying dates in selectedtimeslotrange
            foreach (VisibleDay vd in this.VisibleDays)
            {
                if (vd.Date >= this.SelectedTimeSlotRange.StartDateTime.Date &&
                    vd.Date <= this.SelectedTimeSlotRange.EndDateTime.Date)
                {
                    visible = true;
                    break;
                }
            }

            if (false == visible)
            {
                // For example, with a range starting on the 3rd and the first visible day on the
                // 10th, the range moves forward 7 days.
                TimeSpan ts = this.VisibleDays.FirstVisibleDay.Date - this.SelectedTimeSlotRange.StartDateTime.Date;
                this.SelectedTimeSlotRange.OffsetStartAndEndDates(ts.TotalDays);
            }
        }

        #endregion //VerifySelectedTimeSlotRange

        #region SetDefaultSelectedTimeSlotRange

        private void SetDefaultSelectedTimeSlotRange()
        {
            DateTime firstVisibleDate = this.VisibleDays.FirstVisibleDay.Date;
            DayOfWeek dow = this.CalendarInfo.DaysOfWeek[firstVisibleDate.DayOfWeek];

            // The range starts on the first visible day at that day's work day start time.
            DateTime startDt = new DateTime(firstVisibleDate.Year, firstVisibleDate.Month, firstVisibleDate.Day, dow.WorkDayStartTime.Hour, dow.WorkDayStartTime.Minute, 0);

            // Now calculate the end date, based on the TimeSlotInterval
            //
            int tsInt = (int)this.TimeSlotInterval;
            // The end is the last second of the first slot: with a 30-minute interval, (30 - 1) *
            // 60 + 59 = 1799 seconds, so the range runs from the work day start to 29:59 later and
            // never touches the next slot.
            DateTime endDt = startDt.AddSeconds((tsInt - 1) * 60 + 59);

            this.selectedTimeSlotRange = new SelectedTimeSlotRange(this, startDt, endDt);
        }

        #endregion // SetDefaultSelectedTimeSlotRange

        #region TimeSlotFromDateAndIndex

        private Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement TimeSlotFromDateAndIndex(DateTime targetDate, int targetTimeSlotIndex)
        {
            // Uses the overload that takes in owner.
            //
            return this.TimeSlotFromDateAndIndex(targetDate, targetTimeSlotIndex, this.ActiveOwner);
        }

        #endregion //TimeSlotFromDateAndIndex

        #endregion //Supporting Private Methods
    }
}
