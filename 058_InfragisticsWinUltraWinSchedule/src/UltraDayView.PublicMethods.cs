using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Win.UltraWinToolbars;


using Infragistics.Win.Touch;
using System.Security.Permissions;

namespace Infragistics.Win.UltraWinSchedule
{
	public partial class UltraDayView : ControlWithActivityBase,
        IUltraLicensedComponent,
        ISelectionManager,
        ISilentTextBoxOwner,
        IEmbeddableEditorOwner,
        IValidatorClient,
        IGestureConsumer
	{
        #region PerformAction

        /// <summary>
		/// Performs the specified action.
		/// </summary>
		/// <param name="actionCode">The action to perform.</param>
		/// <returns>True if the specified action can be performed, false otherwise</returns>
        public virtual bool PerformAction( UltraDayViewAction actionCode )
        {
            return this.PerformKeyAction( actionCode, false, false );
        }

        /// <summary>
		/// Performs the specified action.
		/// </summary>
		/// <param name="actionCode">The action to perform.</param>
		/// <param name="shift">Whether the action should be performed as if the 
		/// shift key was pressed.</param>
		/// <param name="control">Whether the action should be performed as if the 
		/// control key was pressed.</param>
		/// <returns>True if the specified action can be performed, false otherwise</returns>
        public virtual bool PerformKeyAction( UltraDayViewAction actionCode, bool shift, bool control )
        {
            // Actions that the key mappings do not allow in the current state are rejected before
            // any event fires, so handlers only see actions that could run.
            if ( !this.KeyActionMappings.IsActionAllowed((Enum)actionCode, (long)this.CurrentState ) )
				return false;
            
            // Fire the BeforePerformAction event, and if it is cancelled, return
            BeforeDayViewPerformActionEventArgs e1 = new BeforeDayViewPerformActionEventArgs( actionCode );
            this.FireEvent( DayViewEventIds.BeforePerformAction, e1 );

            // Once cancelled, the action does not run and AfterPerformAction does not fire.
            if ( e1.Cancel )
                return false;

            // Perform the action
            bool actionsSuccessfullyPerformed = this.PerformKeyActionHelper( actionCode, shift, control );

            // Fire the AfterPerformAction event
            AfterDayViewPerformActionEventArgs e = new AfterDayViewPerformActionEventArgs( actionCode );
            // AfterPerformAction fires whether or not the action succeeded, so handlers must check
            // state themselves.
            this.FireEvent( DayViewEventIds.AfterPerformAction, e );

            return actionsSuccessfullyPerformed;
        }

        /// <summary>
		/// Performs the specified action.
		/// </summary>
		/// <param name="actionCode">The action to perform.</param>
		/// <param name="shift">Whether the action should be performed as if the 
		/// shift key was pressed.</param>
		/// <param name="control">Whether the action should be performed as if the 
		/// control key was pressed.</param>
		/// <returns>True if the specified action can be performed, false otherwise</returns>
		private bool PerformKeyActionHelper(UltraDayViewAction actionCode, bool shift, bool control)
		{
			// will never success because active owner currently read-only
			if ( this.ActiveOwnerLocked == true )
			{
				shift	= false;
				control	= false;
			}

			switch (actionCode)
			{
                case UltraDayViewAction.NextTimeSlot:
                    return this.PerformActionNextTimeSlot(shift, control);
                case UltraDayViewAction.PreviousTimeSlot:
                    return this.PerformActionPreviousTimeSlot(shift, control);

                case UltraDayViewAction.SameTimeSlotNextDay:
                    return this.PerformActionSameTimeSlotNextDay(shift, control);
            
                case UltraDayViewAction.SameTimeSlotPreviousDay:
                    return this.PerformActionSameTimeSlotPreviousDay(shift, control);
			
                case UltraDayViewAction.FirstWorkingHourTimeSlot:
                    return this.PerformActionWorkingHourTimeSlot(true /* first day */, shift, control);
			
                case UltraDayViewAction.LastWorkingHourTimeSlot:
                    return this.PerformActionWorkingHourTimeSlot(false /* last day */, shift, control);
                
                case UltraDayViewAction.PageUp:
                    return this.PerformActionPageUp(shift, control);
			
                case UltraDayViewAction.PageDown:
                    return this.PerformActionPageDown(shift, control);
			
                case UltraDayViewAction.NextVisibleDay:
                    return this.PerformActionNextVisibleDay(shift, control);
                    
                case UltraDayViewAction.PreviousVisibleDay:
                    return this.PerformActionPreviousVisibleDay(shift, control);
				
                case UltraDayViewAction.DeleteSelectedAppointments:
                    return this.PerformActionDeleteSelectedAppointments(shift, control);
			
                case UltraDayViewAction.EndCurrentEditSaveChanges:
                    // Success is judged by whether an edit is still in progress, because ending
                    // the edit can be refused.
                    this.InPlaceApptEditManager.EndCurrentEdit(false, true);
                    return !this.InPlaceApptEditManager.EditInProgress;
			
                case UltraDayViewAction.EndCurrentEditDiscardChanges:
                    this.InPlaceApptEditManager.EndCurrentEdit(false, false);
                    return !this.InPlaceApptEditManager.EditInProgress;
			
                case UltraDayViewAction.EnterEditMode:
					if (this.CalendarInfo.SelectedAppointments.Count == 0)
						return false;

					// Only the first selected appointment is edited, on the first visible day
					// within its date span. If none of its days are visible, the edit does not
					// start.
					Appointment appt1 = this.CalendarInfo.SelectedAppointments[0];
					DateTime startDateTime	= appt1.StartDateTime.Date;
					DateTime endDateTime	= appt1.EndDateTime.Date;
					foreach (VisibleDay day in this.VisibleDays)
					{
						if ( day.Date >= startDateTime && day.Date <= endDateTime )
						{
							DateTime date = day.Date;
                            this.InPlaceApptEditManager.StartEdit( appt1, date, false, false, false );
							return true;
						}
					}
					return false;

                case UltraDayViewAction.CreateAppointmentAndEnterEditMode:
                    UltraCalendarInfo ci = this.CalendarInfo;
                    Appointment newAppointment = null;

                    // A selected time-slot range is stored with an inclusive end (the last minute
                    // inside the last slot), so one minute is added to get an exclusive
                    // appointment end. For example, slots 9:00 to 9:59 become an appointment from
                    // 9:00 to 10:00.
                    if ((this.CurrentState & UltraDayViewState.TimeSlotSelected) == UltraDayViewState.TimeSlotSelected)
                        newAppointment = new Appointment(this.CalendarInfo, this.selectedTimeSlotRange.StartDateTime, 
                            this.selectedTimeSlotRange.EndDateTime.AddMinutes(1), string.Empty);
                    else if ((this.CurrentState & UltraDayViewState.VisibleDaySelected) == UltraDayViewState.VisibleDaySelected)
                    {
                        // A selected day range becomes an all-day appointment running from the
                        // first selected day's midnight to the last moment of the last selected
                        // day.
                        DateTime startTime = this.SelectedVisibleDays[0].Date.Date;

                        DateTime endTime = UltraCalendarInfo.ForceLatestTimeOfDay(this.SelectedVisibleDays[this.SelectedVisibleDays.Count - 1].Date.Date);
                        // When the logical day differs from the calendar day, both ends are moved
                        // onto logical-day boundaries, so the all-day event covers whole logical
                        // days.
                        if (ci.IsLogicalDayDifferent )
                        {
                            ci.ApplyLogicalDayOffset( ref startTime );

                            DateTime d0;
                            ci.GetLogicalDayExtent( endTime, out d0, out endTime );
                        }
                        newAppointment = new Appointment(this.CalendarInfo, startTime, endTime, string.Empty);
                        newAppointment.AllDayEvent = true;
                    }

                    // This new Appointment will be associated with this UltraDayView
                    // by the InPlaceApptEditManager class when it creates the relevant
                    // EmbeddableEditorbase. However, the Owner property won't
                    // get set until after this CreateAppointment...() method completes,
                    // so to ensure that we do create the editors, we'll temporarily set
                    // the Owner Property of the Appointment. If edits are not made
                    // to the Appointment, this association will not have any side-effects.
                    if (newAppointment != null)
                    {
                        newAppointment.Owner = this.ActiveOwner;
                        // Determine the correct date/day to start the edit on by comparing the
                        // start time of the appointment against the visible day ranges.
                        foreach (VisibleDay day in this.VisibleDays)
                        {
                            DateTime d = day.Date;
                            // The day whose extent holds the appointment start decides the date
                            // the edit starts on. With a logical day offset, that extent is the
                            // logical day instead of midnight to midnight.
                            DateTime earliestDateTime = UltraCalendarInfo.ForceEarliestTimeOfDay(d);
                            DateTime latestDateTime = UltraCalendarInfo.ForceLatestTimeOfDay(d);
                            if (ci.IsLogicalDayDifferent)                            
                                ci.GetLogicalDayExtent(d, out earliestDateTime, out latestDateTime);

                            if (newAppointment.StartDateTime >= earliestDateTime && newAppointment.StartDateTime <= latestDateTime)
                            {
                                // Keep track of the appoinment we are creating so we can delete 
                                // it in case startEdit fails because of a throw in a DialogNeeded event
                                this.autoCreatedAppointment = newAppointment;

                                DateTime editStartDate = day.Date;
                                this.InPlaceApptEditManager.StartEdit(newAppointment, editStartDate, false, false, false);
                                // If not in edit mode it meands that the above startEdit failed so
                                // dispose of the appoinment we created
                                if (!this.IsInEditMode)
                                {
                                    if (this.autoCreatedAppointment != null)
                                    {
                                        this.autoCreatedAppointment.Dispose();
                                        this.autoCreatedAppointment = null;
                                    }
                                }
                                // Returns true even when edit mode could not be entered and the
                                // appointment was disposed.
                                return true;
                            }
                        }
                    }
					// Also reached when no slot or day was selected, or when no visible day
					// contains the start.
					return false;

                case UltraDayViewAction.SameTimeSlotNextColumn:
                    return this.PerformActionSameTimeSlotNextColumn(shift, control);
                case UltraDayViewAction.SameTimeSlotPreviousColumn:
                    return this.PerformActionSameTimeSlotPreviousColumn(shift, control);
                case UltraDayViewAction.NextColumn:
                    return this.PerformActionNextColumn(shift, control);
                case UltraDayViewAction.PreviousColumn:
                    return this.PerformActionPreviousColumn(shift, control);
                
                case UltraDayViewAction.SameTimeSlotsNextDayForSelectedAppointments:
                case UltraDayViewAction.SameTimeSlotsPreviousDayForSelectedAppointments:
                    if (this.CalendarInfo.SelectedAppointments.Count > 0)
                    {
                        SelectedAppointmentsCollection selected = this.CalendarInfo.SelectedAppointments;
                        DateTime startTime = selected[0].StartDateTime;
                        DateTime endTime = selected[selected.Count - 1].EndDateTime;
                        // Appointment end times are exclusive while the selected time-slot range
                        // end is inclusive, so one minute is taken off. An appointment ending at
                        // 10:00 selects slots up to 9:59.
                        this.SelectedTimeSlotRange.SetRange( startTime, endTime.AddMinutes(-1) );

                        if (actionCode == UltraDayViewAction.SameTimeSlotsNextDayForSelectedAppointments)
                            this.PerformActionSameTimeSlotNextDay( shift, control );
                        else
                            this.PerformActionSameTimeSlotPreviousDay( shift, control );

                        // After the selection moves to time slots, the appointment selection is
                        // cleared, so only the new slot range stays selected.
                        selected.Clear();
                    }
                    // Falls through to the final return false even when the selection was moved.
                    break;
                case UltraDayViewAction.PreviousTimeSlotForFirstSelectedAppointment:
                case UltraDayViewAction.NextTimeSlotForLastSelectedAppointment:
                    if (this.CalendarInfo.SelectedAppointments.Count > 0)
                    {
                        SelectedAppointmentsCollection selected = this.CalendarInfo.SelectedAppointments;

                        // The offset pulls the last appointment's exclusive end back into a slot
                        // that sits before the boundary. Fifteen-minute slots use no offset,
                        // thirty-minute slots go back one minute and longer intervals go back two.
                        // For example, an end of 10:00 with thirty-minute slots gives 9:59, which
                        // lies in the 9:30 slot.
                        int offset = 0;
                        switch (this.TimeSlotInterval)
                        {
                            case TimeSlotInterval.FifteenMinutes:
                                offset = 0;
                                break;
                            case TimeSlotInterval.ThirtyMinutes:
                                offset = -1;
                                break;
                            default:
                                offset = -2;
                                break;
                        }

                        DateTime startTime = (actionCode == UltraDayViewAction.PreviousTimeSlotForFirstSelectedAppointment) ?
                            selected[0].StartDateTime :
                            selected[selected.Count - 1].EndDateTime.AddMinutes(offset);
                        
                        DateTime firstDate = this.VisibleDays[0].Date;
                        // The end of the last visible day plus the same offset, so the range check
                        // below uses the same adjustment as the start time. For example, with
                        // thirty-minute slots the last day's midnight plus 1439 minutes gives
                        // 23:59.
                        DateTime lastDate = this.VisibleDays[this.VisibleDays.Count - 1].Date.AddMinutes(24 * 60 + offset);
                        // With a logical day offset the visible days do not start at midnight, so
                        // both bounds are moved to the logical extent of the first and last
                        // visible day.
                        if (this.CalendarInfo.IsLogicalDayDifferent)
                        {
                            firstDate = firstDate.Add(this.CalendarInfo.LogicalDayOffset);
                            DateTime existingEndDateTime = this.VisibleDays[this.VisibleDays.Count - 1].Date;
                            DateTime startingDateTime2;
                            DateTime endingDateTime;
                            this.CalendarInfo.GetLogicalDayExtent(existingEndDateTime, out startingDateTime2, out endingDateTime);
                            lastDate = endingDateTime.AddMinutes(offset);
                        }

                        // check if the start or end date (when the visible days is using the logical offset)
                        // are outside the range of the visible days. If it is, we don't want to do any
                        // actions so just ignore it.
                        if (startTime <= firstDate || startTime >= lastDate)
                            return false;
                        
                        this.SelectedTimeSlotRange.SetRange(startTime, startTime);

                        if (actionCode == UltraDayViewAction.PreviousTimeSlotForFirstSelectedAppointment)
                        {
                            if (this.SelectedTimeSlotRange.StartDateTimeSlotIndex > 0)
                                this.PerformActionPreviousTimeSlot(shift, control);
                        }
                        else
                        {
                            // Only intervals longer than fifteen minutes move forward one slot.
                            // With fifteen-minute slots the offset is zero, so the unadjusted
                            // exclusive end already falls in the following slot.
                            if (this.TimeSlotInterval > TimeSlotInterval.FifteenMinutes)
                            {
                                // The move forward is skipped on the last time slot, so the
                                // selection stays inside the TimeSlots collection.
                                if (this.SelectedTimeSlotRange.EndDateTimeSlotIndex < this.TimeSlots.Count - 1)
                                    this.PerformActionNextTimeSlot(shift, control);
                            }
                        }
                        selected.Clear();
                    }
                    // Returns true whether or not any appointments were selected, unlike the
                    // previous case, which breaks to the final false.
                    return true;
                
                
                case UltraDayViewAction.ScrollAllDayEventAreaUp:
                    return this.AllDayEventManager.ScrollManager.ScrollUp();

                case UltraDayViewAction.ScrollAllDayEventAreaDown:
                    return this.AllDayEventManager.ScrollManager.ScrollDown();

                case UltraDayViewAction.SelectNextActivity:
                case UltraDayViewAction.SelectPreviousActivity:
                    bool selectNextActivity = actionCode == UltraDayViewAction.SelectNextActivity;
                    Appointment currentAppointment = null;
                    SelectableTimeSlot currentTimeSlot = null;
                    VisibleDay currentDay = null;
                    // The current position can be an appointment, a time slot or a day. The search
                    // then starts from whichever is set.
                    this.GetSelectableItem(out currentAppointment, out currentTimeSlot, out currentDay);

                    // We should always treat this action as though
                    // the shift key was pressed.
                    this.HasNextOrPreviousAppointment(currentAppointment, currentTimeSlot, currentDay, selectNextActivity, true);
                    return true;
                
                // Acts like a double-click on an appointment
                case UltraDayViewAction.OpenAppointmentDialog:
                    this.PerformAction_OpenAppointmentDialog();
                    return true;
            }
            return false;
        }

        private void PerformAction_OpenAppointmentDialog()
        {
            UltraCalendarInfo ci = this.CalendarInfo;
            SelectedAppointmentsCollection selectedAppts = ci.SelectedAppointments;

            // A dialog is shown for each selected appointment in turn.
            foreach (Appointment appt in selectedAppts)
                ci.DisplayAppointmentDialog(appt);
        }
        #endregion // PerformAction

        #region Scrolling

        /// <summary>
		/// Scrolls the specified time slot into the visible region of the <see cref="UltraDayView"/>.
		/// </summary>
		/// <param name="timeSlotIndex">The index of the time slot to be ensured visible.</param>
		/// <param name="forceIntoFirstTimeSlot">Whether to force the tiem slot to be visible in the first cell.</param>
        /// <returns>True if the <see cref="UltraCalendar"/> was scrolled, false otherwise.</returns>
        public bool EnsureTimeSlotVisible( int timeSlotIndex, bool forceIntoFirstTimeSlot )
        {
            // The index must lie within all time slots, not only the visible ones.
            if ( timeSlotIndex >= this.TotalTimeSlots
                || timeSlotIndex < 0 )
                throw new ArgumentOutOfRangeException( SR.GetString("LE_ArgumentOutOfRangeException_75"), SR.GetString("LE_V2_Exception_140") );

			if (timeSlotIndex < this.FirstVisibleTimeSlotIndex
				|| forceIntoFirstTimeSlot)
			{
                // The scrollbar metrics are reset before the first visible index changes, so the
                // scrollbar reflects the new position.
                this.ResetTimeSlotScrollbarMetrics();
				this.FirstVisibleTimeSlotIndex = timeSlotIndex;
			}
			else if (timeSlotIndex > this.LastVisibleTimeSlotIndex)
			{
                this.ResetTimeSlotScrollbarMetrics();
				// Scrolls just enough for the slot to become the last visible one. For example,
				// with 10 slots visible, index 25 gives a first visible index of 16.
				this.FirstVisibleTimeSlotIndex = (timeSlotIndex - this.TotalVisibleTimeSlots) + 1;
			}
			else
				return false;

			return true;
		}

        /// <summary>
        /// Scrolls the specified time slot into the visible region of the <see cref="UltraDayView"/>.
        /// </summary>
        /// <param name="hour">The hour of the time slot to be ensured visible.</param>
        /// <param name="minute">The minute of the time slot to be ensured visible.</param>
        /// <param name="forceIntoFirstTimeSlot">Whether to force the tiem slot to be visible in the first cell.</param>
        /// <returns>True if the <see cref="UltraCalendar"/> was scrolled, false otherwise.</returns>
        public bool EnsureTimeSlotVisible( int hour, int minute, bool forceIntoFirstTimeSlot )
        {
            if ( hour < 0 || hour > 23 )
                throw new ArgumentOutOfRangeException( SR.GetString("LE_ArgumentOutOfRangeException_77"), SR.GetString("LE_V2_Exception_141") );

            if ( minute < 0 || minute > 59 )
                throw new ArgumentOutOfRangeException( SR.GetString("LE_ArgumentOutOfRangeException_79"), SR.GetString("LE_V2_Exception_142") );

            // Only the time of day is used to find the slot, so the date part is a placeholder.
            DateTime time = new DateTime(1, 1, 1, hour, minute, 0);
            return this.EnsureTimeSlotVisible( this.TimeSlots.GetTimeSlotFromTime( time ), forceIntoFirstTimeSlot );
        }

		/// <summary>
		/// Scrolls the specified time slot into the visible region of the <see cref="UltraDayView"/>.
		/// </summary>
		/// <param name="time">The time of the time slot to be ensured visible.</param>
		/// <param name="forceIntoFirstTimeSlot">Whether to force the time slot to be visible in the first cell.</param>
		/// <returns>True if the <see cref="UltraCalendar"/> was scrolled, false otherwise.</returns>
		public bool EnsureTimeSlotVisible(DateTime time, bool forceIntoFirstTimeSlot)
		{
            return this.EnsureTimeSlotVisible(this.TimeSlots.GetTimeSlotFromTime(time), forceIntoFirstTimeSlot);
		}
        #endregion //Scrolling

        #region Hit Tests

        /// <summary>
		/// Returns the <see cref="Appointment"/> associated with the calendar area at the specified coordinates.
		/// If there is not <see cref="Appointment"/>  at the specified coordinates, null is returned.
		/// </summary>
		/// <param name="x">The x-coordinate of the calendar UI element within which the appointment is to be found.</param>
		/// <param name="y">The y-coordinate of the calendar UI element within which the appointment is to be found.</param>
		/// <returns>The <see cref="Appointment"/> associated with the calendar area at the specified coordinates.</returns>
        public Appointment GetAppointmentFromPoint( int x, int y )
        {
            return GetAppointmentFromPoint( new Point(x,y) );
        }

        /// <summary>
        /// Returns the <see cref="Appointment"/> associated with the calendar area at the specified coordinates.
        /// If there is not <see cref="Appointment"/>  at the specified coordinates, null is returned.
        /// </summary>
        /// <param name="point">The point at which the appointment is located.</param>
        /// <returns>The <see cref="Appointment"/> associated with the calendar area at the specified coordinates.</returns>
        public Appointment GetAppointmentFromPoint( Point point )
        {
            UIElement element = this.GetAppointmentUIElementFromPoint( point );
            if ( element == null )
                return null;

            // Exact type checks are used, so subclasses of these elements produce null.
            if (element.GetType() == typeof(AppointmentUIElement))
                return ((AppointmentUIElement)element).Appointment;

            if (element.GetType() == typeof(AllDayEventUIElement))
                return (Appointment)((AllDayEventUIElement)element).AllDayEvent;

            return null;
        }

		/// <summary>
		/// Returns the <see cref="TimeSlot"/> associated with the client area at the specified coordinates.
		/// If there is not <see cref="TimeSlot"/> at the specified coordinates, null is returned.
		/// </summary>
		/// <param name="x">The x-coordinate of the client area within which the appointment is to be found.</param>
		/// <param name="y">The y-coordinate of the client area within which the appointment is to be found.</param>
		/// <returns>The <see cref="TimeSlot"/> associated with the client area at the specified coordinates.</returns>
        public TimeSlot GetTimeSlotFromPoint( int x, int y )
        {
			return GetTimeSlotFromPoint( new Point(x,y) );
        }

		/// <summary>
		/// Returns the <see cref="TimeSlot"/> associated with the client area at the specified coordinates.
		/// If there is not time slot at the specified coordinates, null is returned.
		/// </summary>
		/// <param name="point">The point at which the time slot is located.</param>
		/// <returns>The <see cref="TimeSlot"/> associated with the client area at the specified coordinates.</returns>
		public TimeSlot GetTimeSlotFromPoint( Point point )
		{
			TimeSlotUIElement el = null;

			UltraDayViewUIElement dayViewElement = this.UIElement;

			if ( dayViewElement != null )
			{
				VisibleDay day = this.GetVisibleDayFromPoint( point );

				if ( day != null )
				{
					// The point can fall in a gap or on an appointment, so X is moved to the
					// horizontal centre of the day element and only TimeSlotUIElement children are
					// hit-tested against Y.
					DayUIElement dayElement = dayViewElement.GetDescendant( typeof( DayUIElement ), day.Date ) as DayUIElement;

					// Hardcode X to something within the day element's horizontal 
					// range to ensure that we get a valid timeslot element
					if ( dayElement != null )
					{
						Rectangle rect = dayElement.RectInsideBorders;

						int x = rect.Left + rect.Width / 2;

						point = new Point(x, point.Y);

						for ( int i = 0; i < dayElement.ChildElements.Count; i++ )
						{
							if ( dayElement.ChildElements[i] is TimeSlotUIElement )
							{
								TimeSlotUIElement timeSlotElement = dayElement.ChildElements[ i ] as TimeSlotUIElement;

								if ( timeSlotElement.Rect.Contains( point ) )
								{
									el = timeSlotElement;
									break;
								}
							}
						}
					}
				}
			}

            if (el != null)
                return (TimeSlot)el.GetContext(typeof(TimeSlot));

            return null;
		}

        /// <summary>
		/// Returns the <see cref="TimeSlot"/> associated with the client area at the specified time.
		/// If there is not time slot at the specified coordinates, null is returned.
		/// </summary>
		/// <param name="time">The <see cref="DateTime"/> at which the time slot is located</param>
		/// <returns>The <see cref="TimeSlot"/> associated with the client area at the specified coordinates.</returns>
		public TimeSlot GetTimeSlotFromTime(DateTime time)
		{
            // With a logical day offset, slot indexes do not map directly from the time, so each
            // slot is searched for the hour and minute. If no slot matches, null is returned
            // instead of throwing.
            if (this.CalendarInfo.IsLogicalDayDifferent)
            {
                int hours = time.Hour;
                int minutes = time.Minute;
                for (int i = 0; i < this.TimeSlots.Count; i++)
                {
                    TimeSlot slot = this.TimeSlots[i];
                    if (slot.ContainsTime(hours, minutes))
                        return slot;
                }

                // Return null if no slot was found
                return null;
            }

			int index = this.GetTimeSlotIndexFromTime(time);

			if (index >= 0 && index < this.TimeSlots.Count)
				return this.TimeSlots[index];

			// Without a logical day offset, an index outside the collection throws instead of
			// returning null.
			throw new Exception(SR.GetString("LE_Exception_81"));
		}

		/// <summary>
		/// Returns the <see cref="VisibleDay"/> associated with the client area at the specified coordinates.
		/// If there is no <see cref="VisibleDay"/> at the specified coordinates, null is returned.
		/// </summary>
		/// <param name="x">The x-coordinate of the client area within which the appointment is to be found.</param>
		/// <param name="y">The y-coordinate of the client area within which the appointment is to be found.</param>
		/// <returns>The <see cref="VisibleDay"/> associated with the client area at the specified coordinates.</returns>
		public VisibleDay GetVisibleDayFromPoint(int x, int y)
		{
            return this.GetVisibleDayFromPoint( new Point(x,y));
		}

		/// <summary>
		/// Returns the <see cref="VisibleDay"/> associated with the client area at the specified coordinates.
		/// If there is not day at the specified coordinates, null is returned.
		/// </summary>
		/// <param name="point">The point at which the day is located.</param>
		/// <returns>The <see cref="VisibleDay"/> associated with the client area at the specified coordinates.</returns>
        public VisibleDay GetVisibleDayFromPoint( Point point )
        {
            if ( this.UIElement == null )
                return null;

            // Get the VisibleDay
            DayUIElement dayElement = DayNearestPoint( point );
            if ( dayElement == null )
                return null;

            // The nearest day is found first. It is returned only when the element actually under
            // the point lies inside a heading area or a day element.
            UIElement element = this.UIElement.ElementFromPoint( point );
            if ( element == null )
                return null;

            // If the return value is from the heading area, or the day is 
            // directly from a day element, return the day
            if ( null != element.GetAncestor( typeof( HeadingAreaUIElement ) )
                || null != element.GetAncestor( typeof( DayUIElement ) ) )
            {
                return dayElement.VisibleDay;
            }

            // If we get here, we didn't get a valid day
            return null;
        }
        #endregion //Hit Test

        #region Column Scrollin Methods

        /// <summary>
        /// Ensure that the Day and Owner combination are in view which is based on the <see cref="ColumnScrolling" /> value
        /// </summary>
        /// <param name="date"><see cref="DateTime" /> identifying date of day column to check visibility</param>
        /// <param name="owner"> <see cref="Owner" /> object representing the owner of the column to check visibility</param>
        /// <param name="forceFirst">indicated whether the column should be scrolled to the far left</param>
        public void EnsureColumnInView(System.DateTime date, Owner owner, bool forceFirst)
        {
            // Use the calculation for LogicalIndex.
            int logicalIndex = this.GetLogicalColumnIndex( date, owner );

            // A negative index is diagnosed so the right exception is thrown: an owner from
            // another calendar info, a date that is not visible, or a hidden owner.
            if ( logicalIndex < 0 )
            {
                if ( owner != null && !ReferenceEquals( owner.CalendarInfo, this.CalendarInfo ) )
                    throw new ArgumentException( "The specified 'Owner' does not belong to the 'CalendarInfo' associated with the UltraDayView." );

                if ( this.VisibleDays.IndexOf( date.Date ) < 0 )
                    throw new InvalidOperationException( "The specified 'DateTime' is not part of the 'VisibleDays' collection." );

                if ( (owner != null && !owner.Visible ) || 
                     (owner == null && !this.CalendarInfo.Owners.UnassignedOwner.Visible ) )
                    throw new InvalidOperationException( "The visible property of the specified 'Owner' is false." );
            }

            Debug.Assert( logicalIndex >= 0 );
            // Reached only if none of the checks above applied. Clamping to zero keeps the scroll
            // arithmetic in range.
            if (logicalIndex < 0)
                logicalIndex = 0;

            // Cache the existing ColumnScrollPosition
            int csp = this.ColumnScrollPosition;

            if (this.ColumnScrollingResolved == DayViewColumnScrolling.ColumnsAcrossGroups ||
                this.LogicalGroupCount == 1 )
            {
                //Monday, for each chron day, want to show the owner column products, doctors, equipment 
                //so if initial view shows first column as products, column [0] by default is the 
                //owner products, but if you say current column, should remain within the boundaries 
                //of the group which is the day, and show the next owner column doctors
                if (forceFirst)
                {
                    //Just ensure that the index is far left, and move the scroll position
                    if (csp != logicalIndex)
                        this.ColumnScrollPosition = logicalIndex;
                }
                else
                {
                    // Check whether, with the current InViewColumnCount, the potential of scrolling
                    // by this view.ScrollPosition would bring the logical index into view, and scroll only
                    // enough that it comes into view. Ensure that if the logical index is less than the current
                    // scroll position in the view to cause the view's logical ColumnScrollingPosition to change by
                    // this view.ScrollPosition - that we account for this when calculating the next position.
                    if ((logicalIndex >= csp) && (logicalIndex < csp + this.InViewColumns.Count))
                        return;

                    // Scrolls only as far as needed. If the column is to the right, it becomes the
                    // last in-view column. For example, with 4 columns in view, logical index 10
                    // gives a scroll position of 7.
                    if (logicalIndex < csp)
                        this.ColumnScrollPosition = logicalIndex;
                    else
                        this.ColumnScrollPosition = logicalIndex - ((this.InViewColumns.Count - 1));
                }
            }
            else
            {
                // With DateWithinOwner grouping style and groups of four, OwnerGroup 3 Date 11
                // the scroll logic will break down the LogicalIndex of the column to date/owner
                // and compare the date to be within the boundaries of the group because date
                // is horizontally laid out (elsewhere the lapping algorithm handles this).

                int groupIndex;
                int columnIndex;

                switch (this.groupingStyle)
                {
                    case DayViewGroupingStyle.OwnerWithinDate:
                        // Determine if specified date and owner are in view and scroll when not.
                        groupIndex = this.VisibleDays.IndexOf( date );
                        columnIndex = this.GetOwnerIndex( owner );
                        break;

                    case DayViewGroupingStyle.DateWithinOwner:
                        groupIndex = this.GetOwnerIndex( owner );
                        columnIndex = this.VisibleDays.IndexOf( date );
                        break;

                    default:
                        Debug.Fail( "we should never get here because the logical group count would be 1" );
                        return;
                }

                if (forceFirst)
                {
                    this.GroupScrollPosition = groupIndex;
                    this.ColumnScrollPosition = columnIndex;
                    return;
                }

                //Get current indexes
                int gsp = this.GroupScrollPosition;

                //Calculate bounding boxes
                int inViewColumnCount = this.InViewColumnCount;
                int inViewGroupCount = this.InViewGroupCount;
                // This assumes in-view columns divide evenly across groups. For example, 12
                // columns over 3 groups gives 4 columns per group.
                int columnsPerGroup = inViewColumnCount / inViewGroupCount;

                // Check whether, with the current tsWidth, the potential of scrolling
                // by this view.ScrollPosition would bring the date/owner combination into view,
                // and scroll only enough that it comes into view (minimalistic scrolling)
                //Group then column
                if ((groupIndex < gsp) || (groupIndex > gsp + inViewGroupCount - 1))
                {
                    // Group scrolling and column scrolling are handled separately. A group out of
                    // view is brought in first, then the column within the group.
                    if (groupIndex < gsp)
                        this.GroupScrollPosition = groupIndex;
                    else
                        this.GroupScrollPosition = groupIndex - (inViewGroupCount - 1);

                }

                //Account for the column within the group
                if ((columnIndex < csp) || (columnIndex > csp + columnsPerGroup - 1))
                {
                    //Scroll the column within the group
                    if (columnIndex < csp)
                        this.ColumnScrollPosition = columnIndex;
                    else
                        this.ColumnScrollPosition = columnIndex - (columnsPerGroup - 1);
                }
            }
        }
		
		/// <summary>
        /// Returns the date belonging to the logical column at the specified position. If the logicalIndex is out of range, an IndexOutOfRange exception is thrown.
        /// </summary>
        /// <param name="logicalIndex">Represents the position in the chronological column array. Similar to the <see cref="VisibleDay" /> collection, with owners within date >> [Product][Doctor][Equipment] "23rd" [Product][Doctor][Equipment] "24th"</param>
        /// <returns><see cref="DateTime" /> value</returns>
        public System.DateTime GetDateAtLogicalColumn(int logicalIndex)
        {
            int columnCount = this.LogicalColumnCount;
            if ( logicalIndex < 0 || logicalIndex >= columnCount )
                throw new IndexOutOfRangeException();

            int dateIndex   = -1;

            switch (groupingStyle)
            {
                // Owners vary fastest within a date under OwnerWithinDate, and dates vary fastest
                // under DateWithinOwner. For example, with 3 owners, logical index 4 is date 1.
                case DayViewGroupingStyle.OwnerWithinDate:	dateIndex = logicalIndex / LogicalOwnerCount;		break;
                case DayViewGroupingStyle.DateWithinOwner:	dateIndex = logicalIndex % this.VisibleDays.Count;	break;
                case DayViewGroupingStyle.NoGrouping:		dateIndex = logicalIndex;							break;
            }

            Debug.Assert( dateIndex >= 0 && dateIndex < this.VisibleDays.Count );

            return this.VisibleDays[dateIndex].Date;
        }

        /// <summary>
        /// Returns the position of the specified date and owner within the chronological collection of date categories and owner categories.
        /// </summary>
        /// <param name="date"><see cref="DateTime" /> argument representing the column date</param>
        /// <param name="owner"><see cref="Owner" /> object representing the column owner</param>
        /// <returns>the numeric value representing the position of the specified date and owner within the chronological collection of date categories and owner categories. For example >> when owner count is three, if the date is value is OwnerWithinDate, and the Owner is at index two than the hypothetical collection will look like this [Prod][Doc][Equip][Prod][Doc][Equip] >> __[Product][Doctor][Equipment] "24th"__ [Product][Doctor][Equipment] and the returned value will be 4 based on a zero based index. while a call to the grid's <see cref="VisibleDay" /> collection IndexOf method will return 1.</returns>
        public int GetLogicalColumnIndex(System.DateTime date, Owner owner)
        {
            int dateIndex = this.VisibleDays.IndexOf(date.Date);

            if (dateIndex < 0)
                return -1;

            // Get the owner index
            int ownerIndex  = this.GetOwnerIndex(owner);
            if (ownerIndex < 0)
                return -1;

            int logicalOwnerCount = this.LogicalOwnerCount;
            int visibleDayCount = this.VisibleDays.Count;

            switch (groupingStyle)
            {
                // This inverts the mapping above. With 3 owners, owner 1 on date 1 gives 1 + 1 × 3
                // = 4 under OwnerWithinDate.
                case DayViewGroupingStyle.OwnerWithinDate:	return ownerIndex + (dateIndex * logicalOwnerCount);
                case DayViewGroupingStyle.NoGrouping:
                // With no grouping, the owner index is expected to be zero, so the result equals
                // the date index.
                case DayViewGroupingStyle.DateWithinOwner:	return dateIndex + (ownerIndex * visibleDayCount);
            }
            Debug.Fail("We should never get here in UltraDayView.GetLogicalColumnIndex");
            return -1;

        }

        /// <summary>
        /// Retrieves a specific <see cref="Owner" /> within a collection of owners with the same date. If <see cref="DayViewGroupingStyle" /> is set to NoGrouping, <see langword="null" /> is returned, since no chronological sequence necessarily exists.
        /// </summary>
        /// <param name="logicalIndex">the numeric value representing the position of the <see cref="Owner" /> within the chronological sequence of columns. See <see cref="DayView.GetLogicalColumnIndex" /> to see how this value is calculated</param>
        /// <returns><see cref="Owner" /></returns>
        public Owner GetOwnerAtLogicalColumn(int logicalIndex)
        {
            if (this.groupingStyle == DayViewGroupingStyle.NoGrouping)
                return null;

            int columnCount = this.LogicalColumnCount;
            if ( logicalIndex < 0 || logicalIndex >= columnCount )
                throw new IndexOutOfRangeException();



            int ownerIndex = -1;

            switch (groupingStyle)
            {
                // This divides by the visible owner count while GetLogicalColumnIndex multiplies
                // by LogicalOwnerCount. The two stay consistent only while those counts match.
                case DayViewGroupingStyle.OwnerWithinDate:	ownerIndex = logicalIndex % this.CalendarInfo.VisibleOwners.Count;	break;
                case DayViewGroupingStyle.DateWithinOwner:	ownerIndex = logicalIndex / this.VisibleDays.Count;					break;
            }

            Debug.Assert(ownerIndex >= 0 && ownerIndex < CalendarInfo.VisibleOwners.Count);

            return CalendarInfo.VisibleOwners[ownerIndex];

        }

        /// <summary>
        /// Indicates whether the owner and <see cref="DateTime" /> combination argument is contained in the zoned set of columns that is in view.
        /// </summary>
        /// <param name="date"><see cref="DateTime" /> value representing the value to check as visible</param>
        /// <param name="owner"><see cref="Owner" /> object representing the Owner to check as visible</param>
        /// <returns>true or false, indicating whether the owner and <see cref="DateTime" /> combination argument is contained in the zoned set of columns that is in view.</returns>
        public bool IsColumnInView(System.DateTime date, Owner owner)
        {
            int index = this.InViewColumns.IndexOf(date, owner);
            return index >= 0;
        }


        /// <summary>
        /// Returns the owner associated with a specific point.
        /// </summary>
        /// <param name="x">Horizontal coordinate of the point to examine.</param>
        /// <param name="y">Vertical coordinate of the point to examine.</param>
        /// <returns>The Owner represented by the specified point.</returns>
        public Owner GetOwnerFromPoint(int x, int y)
        {
            return this.GetOwnerFromPoint(new Point(x, y));
        }

        /// <summary>
        /// Returns the owner associated with a specific point.
        /// </summary>
        /// <param name="point">The <see cref="Point" /> to examine.</param>
        /// <returns>The <see cref="Owner" /> object represented by the specified point.</returns>
        public Owner GetOwnerFromPoint(Point point)
        {
            ControlUIElementBase controlElement = this.ControlUIElement;

            // Owner headings exist only when grouping is on. Otherwise null is returned without
            // hit testing.
            if (this.GroupingStyle == DayViewGroupingStyle.NoGrouping || controlElement == null)
                return null;

            UIElement ownerAreaHeadingElement = controlElement.ElementFromPoint(point);

            if ( ownerAreaHeadingElement != null )
            {
                return ownerAreaHeadingElement.GetContext(typeof(Owner)) as Owner;
            }

            return null;
        }

        /// <summary>
        /// Allows the <see cref="UltraDayView"/> to change the owner area width in the <see cref="AllDayEventManager"/> (useful for a splitter between the owner area and the schedule
        /// </summary>
        public void UpdateOwnerWidth( int newOwnerWidth )
        {
            // Size-change notification happens only when the width actually changes.
            if ( this.OwnerWidth != newOwnerWidth )
            {
                this.OwnerWidth = newOwnerWidth;
                this.OnOwnerSizeChanged( EventArgs.Empty );
            }
        }

        #endregion //Column Scrollin Methods

        /// <summary>
        /// Returns the <see cref="DateTime"/> located at the specified point.
        /// </summary>
        /// <param name="point">The point from which to retrieve a <see cref="DateTime"/>.</param>
        /// <param name="timeSlot">The timeslot, if any, corresponding to the returned DateTime.</param>
        /// <returns>The <see cref="DateTime"/> at the specified point.</returns>
        public DateTime? DateTimeFromPoint(Point point, out TimeSlot timeSlot)
        {
            timeSlot = null;
            DateTime? date = base.DateTimeFromPoint(point);
            DateTime? retDate = null;

            // The base method supplies the day. The time slot under the point adds its start time.
            // When there is no slot, midnight of that day is returned.
            if (date.HasValue)
            {
                // get the date from the point
                DateTime dt = date.Value.Date;

                // add the time slot (if any) to the date

                timeSlot = this.GetTimeSlotFromPoint(point);
                if (timeSlot != null)
                    dt = dt.Add(timeSlot.StartTime.TimeOfDay);

                retDate = dt;
            }

            return retDate;
        }

        /// <summary>
		/// Returns the <see cref="DateTime"/> located at the specified point.
		/// </summary>
		/// <param name="point">The point from which to retrieve a <see cref="DateTime"/>.</param>
		/// <returns>The <see cref="DateTime"/> at the specified point.</returns>
		public override DateTime? DateTimeFromPoint(Point point)
		{
			TimeSlot d;
			return DateTimeFromPoint(point, out d);
		}

		/// <summary>
		/// Notification of a change in <see cref="CalendarInfo"/>.
		/// </summary>
		/// <param name="newInfo">The new value.</param>
		/// <param name="oldInfo">The old value.</param>
        protected override void OnCalendarInfoAttach(UltraCalendarInfo newInfo, UltraCalendarInfo oldInfo)
		{
            base.OnCalendarInfoAttach(newInfo, oldInfo);

            // The handler is unhooked from the old info before being hooked to the new one, so
            // change notifications never arrive twice. A cached delegate is used so that -=
            // removes the same instance.
            if (oldInfo != null)
                oldInfo.CalendarInfoChanged -= this.CalendarInfoChangedEventHandler;
            
            if (newInfo != null)
                newInfo.CalendarInfoChanged += this.CalendarInfoChangedEventHandler;

            // Days, heights and time slots are rebuilt only when a new calendar info is attached.
            if (newInfo == null)
                return;

            this.ReloadVisibleDays(true, false);
            this.DirtyCachedHeights();
            this.DirtyTimeSlots(true);
        }

        /// <summary>
		/// Notification of a change to the <see cref="UltraCalendarLook"/>.
		/// </summary>
		/// <param name="newLook">The new value.</param>
		/// <param name="oldLook">The old value.</param>
        protected override void OnCalendarLookAttach(UltraCalendarLook newLook, UltraCalendarLook oldLook)
		{
            // Call base first
            base.OnCalendarLookAttach(newLook, oldLook);

            if (oldLook != null)
                oldLook.CalendarLookChanged -= this.CalendarLookChangedEventHandler;

            if (newLook != null)
                newLook.CalendarLookChanged += this.CalendarLookChangedEventHandler;

            if (newLook == null)
                return;

            // The time-slot scrollbar is created lazily, so its look is updated only if it exists.
            if (this.timeSlotScrollBar != null)
                this.timeSlotScrollBar.ScrollBarLook = this.CalendarLook.ScrollBarLook;
            this.ControlUIElement.DirtyChildElements();
        }

#region Private Properties

        private CalendarInfoChangedEventHandler CalendarInfoChangedEventHandler
        {
            get
            {
                // Created once and reused so that subscribing and unsubscribing use the same
                // delegate instance.
                if (this.calendarInfoChangedEventHandler == null)
                    this.calendarInfoChangedEventHandler = new CalendarInfoChangedEventHandler(this.CalendarInfoChanged);

                return this.calendarInfoChangedEventHandler;
            }
        }

#endregion //Private Properties

        #region AllDayEventAreaScrolling

        /// <summary>
        /// Specifies whether or not the AllDayEvent area should include the vertical ScrollBar element and how much of the AllDayEventArea it should consume
        /// </summary>
        [ LocalizedDescription("LD_UltraDayView_P_AllDayEventAreaScrolling") ]
        [ LocalizedCategory("LC_Behavior")]
        [ InfragisticsFeature(Version="13.1", FeatureName = "DayView_ScrollableAllDayEventArea") ]
        public AllDayEventAreaScrolling AllDayEventAreaScrolling
        {
            get
            {
                return this.allDayEventAreaScrolling;
            }
            set
            {
                if (value != this.allDayEventAreaScrolling)
                {
                    this.allDayEventAreaScrolling = value;

                    this.NotifyPropChange(PropertyIds.AllDayEventAreaScrolling);
                }
            }
        }

        /// <summary>
        /// Returns true if <see cref="AllDayEventAreaScrolling"/> is not None
        /// </summary>
        protected bool ShouldSerializeAllDayEventAreaScrolling()
        {
            // This relies on None being the lowest enum value, so any other setting is serialized.
            return this.allDayEventAreaScrolling > AllDayEventAreaScrolling.None;
        }

        /// <summary>
        /// Resets the <see cref="AllDayEventAreaScrolling"/> to its default setting
        /// </summary>
        public void ResetAllDayEventAreaScrolling()
        {
            this.AllDayEventAreaScrolling = UltraWinSchedule.AllDayEventAreaScrolling.None;
        }
        #endregion //AllDayEventAreaScrolling

        #region AllDayEventAreaPreferredMaxHeight

        /// <summary>
        /// Gets or sets the maximum height of the <see cref="AllDayEventArea"/> when its <see cref="AllDayEventAreaScrolling"/> property is set to <see cref="UltraWinSchedule.AllDayEventAreaScrolling.Expanded"/> of <see cref="UltraWinSchedule.AllDayEventAreaScrolling.ParentCollapsable"/>.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The maximum height of the AllDayEventArea will vary depending on the space you have allocated to...
        /// <ul>
        /// <li>overall Height of the UltraDayView</li>
        /// <li>HeadingArea, as specified by <see cref="VisibleDaysStyle"/></li>
        /// <li>whether or not <see cref="ShowTimeSlotScrollBars"/> is set to true.</li>
        /// </ul>
        /// As a result, the AllDayEventAreaPreferredMaxHeight is used to help to determine how much vertical space the scrolling AllDayEventArea should consume. 
        /// </p>
        /// </remarks>
        [ LocalizedDescription("LD_UltraDayView_P_AllDayEventAreaPreferredMaxHeight") ]
        [ LocalizedCategory("LC_Behavior")]
        [ InfragisticsFeature(Version="13.1", FeatureName = "DayView_ScrollableAllDayEventArea") ]
        public int AllDayEventAreaPreferredMaxHeight
        {
            get
            {
                return this.allDayEventAreaPreferredMaxHeight;
            }
            set
            {
                if (value != this.allDayEventAreaPreferredMaxHeight)
                {
                    this.allDayEventAreaPreferredMaxHeight = value;

                    this.NotifyPropChange(PropertyIds.AllDayEventAreaPreferredMaxHeight);
                }
            }
        }

        /// <summary>
        /// Returns true if <see cref="AllDayEventAreaPreferredMaxHeight"/> is not 0
        /// </summary>
        protected bool ShouldSerializeAllDayEventAreaPreferredMaxHeight()
        {
            return 0 != this.allDayEventAreaPreferredMaxHeight;
        }

        /// <summary>
        /// Resets the <see cref="AllDayEventAreaPreferredMaxHeight"/> to its default setting
        /// </summary>
        public void ResetAllDayEventAreaPreferredMaxHeight()
        {
            this.AllDayEventAreaPreferredMaxHeight = 0;
        }
        #endregion //AllDayEventAreaPreferredMaxHeight
    }


}
