/*
 * Implements range selection, in-place appointment editing, activity text and styling for the day
 * view control. Range selection turns a pivot and a target into a time slot range or a run of
 * visible days, or toggles an appointment or holiday. Editing moves from EnterEditModeOnActivity
 * to OnEditorBeforeEnterEditMode, which stores activityEnteringEditMode and hooks the editor
 * handlers. Editor_OnBeforeEnterEditMode promotes that activity to editModeActivity.
 * Editor_OnBeforeExitEditMode writes the subject back and commits or discards pending
 * appointments, and Editor_OnAfterExitEditMode clears the state. The remaining helpers resolve
 * colors, fonts, appearances and time slot counts.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Serialization;
using System.Globalization;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Touch;
using Infragistics.Win.UltraWinTabControl;
using System.ComponentModel.Design;
using System.Security;
using Infragistics.Win.Misc;
using Infragistics.Shared.Serialization;
using System.Drawing.Printing;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraDayView

	/// <summary>
	/// UltraDayView is a lightweight control that displays a graphical, structured representation of year, month, and day views for Microsoft&reg; Outlook&reg; calendar information.        
	/// </summary>
	[Designer("Infragistics.Win.UltraWinSchedule.UltraDayViewDesigner, Infragistics4.Win.v17.1.Design, Version=17.1.20171.2108, Culture=neutral")]
	public partial class UltraDayView : ControlWithActivityBase, Infragistics.Shared.IUltraLicensedComponent, ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient, IGestureConsumer   
	{       
        #region ISelectionManager Members
        /// <summary>
        /// Extends the selection from the stored pivot to the given item. It returns false for
        /// every item type it handles and true only for types it does not recognize.
        /// </summary>
        bool ISelectionManager.SelectRange(ISelectableItem item, bool clearExistingSelection)
        {
            // Group by date selection
            if (item is SelectableTimeSlot)
            {
                // Only two time slot kinds are handled here: a time slot selection, which needs a
                // pivot, and an appointment resize drag. Other kinds fall through and return
                // false.
                SelectableTimeSlot selectableItem = item as SelectableTimeSlot;
                if (selectableItem.Type == SelectableTimeSlotType.TimeSlotSelection &&					
					this.timeSlotPivot != null)
                {
					// Records that a time slot drag is in progress before the range is built.
					this.selectingTimeSlots = true;
					SelectedTimeSlotRange newRange = null;
					// When the target ends before the pivot starts, the drag runs backwards, so
					// the range ends at the target's start. Otherwise the range stretches to the
					// target's end. For example, a pivot at 10:00 and a target slot 8:00-8:30 give
					// 10:00 to 8:00, while a target of 11:00-11:30 gives 10:00 to 11:30.
					if (this.timeSlotPivot.StartDateTime > selectableItem.EndDateTime)
						newRange = new SelectedTimeSlotRange(this, this.timeSlotPivot.StartDateTime, selectableItem.StartDateTime);
					else
						newRange = new SelectedTimeSlotRange(this, this.timeSlotPivot.StartDateTime, selectableItem.EndDateTime);

					// Ties the new range to the day column that holds the target slot.
					newRange.SetSelectionDate( selectableItem.VisibleDay.Date );

                    // Firing events and repainting only when a bound changes keeps repeated mouse
                    // moves over the same slot from raising the selection events again.
                    if (newRange.StartDateTime != this.SelectedTimeSlotRange.StartDateTime ||
                        newRange.EndDateTime != this.SelectedTimeSlotRange.EndDateTime)
                    {
						// Listeners see the old and proposed ranges and can cancel. A cancel
						// leaves the old range and the other selections untouched.
						BeforeTimeSlotSelectionChangedEventArgs args = new BeforeTimeSlotSelectionChangedEventArgs(this.selectedTimeSlotRange, newRange);
						this.FireEvent(DayViewEventIds.BeforeTimeSlotSelectionChanged, args);
						if (!args.Cancel)
						{
							// Other selections are cleared only after the change is accepted, so
							// the time slot range replaces them.
							this.ClearSelections(true, false, true, true, true, false);
							this.selectedTimeSlotRange = newRange;
							this.FireEvent(DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs());
							// The day area is repainted only after the After event, so a
							// listener's changes are drawn in the same pass.
							this.InvalidateDayArea(true);
							if ( this.debugging )
								System.Diagnostics.Debug.WriteLine("Updated Range! [new range: " + this.SelectedTimeSlotRange.StartDateTime.ToString() + " to " + this.SelectedTimeSlotRange.EndDateTime.ToString() + "]");
						}
                    }
				}
				else if( selectableItem.Type == SelectableTimeSlotType.AppointmentResizing )
					ResizeAppointment(selectableItem);

                // A handled time slot returns false, including the resize path and the case with
                // no pivot.
                return false;
            }
            else if (item is VisibleDay)
            {
                // Unlike the other branches, whether the existing selection is cleared depends on
                // the caller's clearExistingSelection flag.
                this.ClearSelections(true, true, clearExistingSelection, true, true, false);

                // The selection is rebuilt from the pivot day to this day.
                VisibleDay rawVisibleDayToSelect = item as VisibleDay;
                if (rawVisibleDayToSelect != null)
                {
                    // see where the pivot day is
                    int pivotIndex = this.VisibleDays.GetIndexOf(this.visibleDayPivot);
                    // A pivot that is not among the visible days makes no range possible, so
                    // nothing is added.
                    if (pivotIndex < 0)
                        return false;

                    // see where the given item is
                    int itemIndex = this.VisibleDays.GetIndexOf(rawVisibleDayToSelect);

                    // order pivot/item from first/last so we can select days between
                    if (pivotIndex > itemIndex)
                    {
                        // Swapping the indices lets the loop always run upward. For example, a
                        // pivot at index 5 and a target at index 2 become 2..5, which adds four
                        // days.
                        int temp = pivotIndex;
                        pivotIndex = itemIndex;
                        itemIndex = temp;
                    }

                    // select all
                    this.firstVisibleDaySelected = this.visibleDayPivot;
                    // These two fields keep the pivot and the clicked day in that order, not
                    // sorted, so the drag direction is preserved.
                    this.lastVisibleDaySelected = rawVisibleDayToSelect;
                    // Both ends are inclusive, so selecting a day against itself adds exactly that
                    // one day.
                    for (int i = pivotIndex; i <= itemIndex; i++)
                    {
                        this.SelectedVisibleDays.Add(this.VisibleDays[i]);
                    }
                    // Only the all-day event area is repainted, since that is where the day
                    // headers sit.
                    this.InvalidateAllDayEventArea(true);
                }

                return false;
            }
            else if (item is Appointment)
            {
                // Any in-place edit is committed before the appointment selection changes, so the
                // edited text is not lost.
                this.ClearSelections(true, true, true, false, true);
                this.InPlaceApptEditManager.EndCurrentEdit(true, true);

                // An appointment range gesture toggles the appointment rather than extending a
                // range. An appointment already selected is removed, and any other is added.
                Appointment selectableItem = item as Appointment;
                if (selectableItem != null)
                {
                    if (!this.CalendarInfo.SelectedAppointments.Exists(selectableItem))
                        this.CalendarInfo.SelectedAppointments.Add(selectableItem);
                    else
                        this.CalendarInfo.SelectedAppointments.Remove(selectableItem);
					this.InvalidateDayArea(true);
                }

				return false;
            }
            else if (item is Holiday)
            {
                // Holidays follow the same toggle rule as appointments, but no in-place edit is
                // ended.
                this.ClearSelections(true, true, true, true, false);

                Holiday selectableItem = item as Holiday;
                if (selectableItem != null)
                {
                    if (!this.CalendarInfo.SelectedHolidays.Exists(selectableItem))
                        this.CalendarInfo.SelectedHolidays.Add(selectableItem);
                    else
                        this.CalendarInfo.SelectedHolidays.Remove(selectableItem);
					this.InvalidateDayArea(true);
                }

                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Reverses a range gesture for the given item. Like SelectRange, it returns true only for
        /// item types it does not handle, which includes VisibleDay.
        /// </summary>
        bool ISelectionManager.UnselectRange(ISelectableItem item, bool clearExistingSelection)
        {
            // Group by date selection
            if (item is SelectableTimeSlot)
            {
                // Only time slot selections are handled here. An appointment resize being
                // unselected does nothing and still returns false.
                SelectableTimeSlot selectableItem = item as SelectableTimeSlot;
                if (selectableItem.Type == SelectableTimeSlotType.TimeSlotSelection)
                {
					this.selectingTimeSlots = true;
                    // UnselectItem is an explicit interface member, so it can only be reached
                    // through an ISelectionManager reference.
                    ISelectionManager baseSelectionManager = (ISelectionManager)this;
                    baseSelectionManager.UnselectItem(item, clearExistingSelection);
				}

				return false;
            }           
            else if (item is Appointment)
            {
                // An appointment is removed only when it is currently selected, and only then is
                // the day area repainted.
                this.ClearSelections(true, true, true, false, true); 

                Appointment selectableItem = item as Appointment;
                if (selectableItem != null && this.CalendarInfo.SelectedAppointments.Exists(selectableItem))
                {
                    this.CalendarInfo.SelectedAppointments.Remove(selectableItem);
                    this.InvalidateDayArea(true);
                }

                return false;
            }
            else if (item is Holiday)
            {
                // Holidays follow the same rule: remove and repaint only when present.
                this.ClearSelections(true, true, true, true, false);

                Holiday selectableItem = item as Holiday;
                if (selectableItem != null && this.CalendarInfo.SelectedHolidays.Exists(selectableItem))
                {
                    this.CalendarInfo.SelectedHolidays.Remove(selectableItem);
                    this.InvalidateDayArea(true);
                }

                return false;
            }

            // Any other item type is left to the caller.
            return true;
        }
        #endregion ISelectionManager Members

		#region DayView partial override methods

		#region OnBeginInit

		/// <summary>
		/// Overridden. Called when the InitializeComponent is called by the designer before  
		/// it sets the properties of control. 
		/// </summary>
		protected override void OnBeginInit()
		{
			// Stays true until OnEndInit finishes, marking the designer-driven property batch.
			this.isInitializingComponent = true;
			base.OnBeginInit();
		}
		#endregion //OnBeginInit

		#region OnEndInit
		/// <summary>
		/// Overridden. Called when the InitializeComponent is called by the designer after   
		/// it sets the properties of control.  
		/// </summary>
		protected override void OnEndInit()
		{
			
			// This flag stays set while the layout is rebuilt, and both flags are cleared before
			// base.OnEndInit runs, so base handlers see initialization as complete.
			this.initializing = true;
			// Properties set during init may have changed any size, so all cached metrics are
			// marked dirty at once.
			this.Metrics.Dirty(DayViewMetric.All);
			// Keeps the root element's rectangle in line with the client area when the size
			// changed during initialization.
			if (this.ControlUIElement.Rect.Size != this.ClientSize)
			{
                this.ControlUIElement.Rect = this.ClientRectangle;
				this.ControlUIElement.DirtyChildElements();
			}

			if (!this.DesignMode)
			{
				// At run time, the view scrolls so the work day start of the active day's weekday
				// is in view. For example, a 9:00 start brings the 9:00 slot into view. At design
				// time this is skipped.
				DayOfWeek todayDOW = this.CalendarInfo.DaysOfWeek[this.CalendarInfo.ActiveDay.Date.DayOfWeek];
				EnsureTimeSlotVisible(todayDOW.WorkDayStartTime.Hour, todayDOW.WorkDayStartTime.Minute, true);
			}
			
			// The scroll above can move the first visible slot, so the child elements are dirtied
			// again.
			this.ControlUIElement.DirtyChildElements();

			this.initializing = false;
			this.isInitializingComponent = false;

			base.OnEndInit();
		}
		#endregion //OnEndInit

		#endregion DayView partial override methods

        #region Activity Text Overrides

        /// <summary>
        /// Builds the text shown on an appointment element. Activities that are not appointments
        /// get an empty string.
        /// </summary>
        string IEmbeddableEditorOwner.GetActivityText(IEditableActivity activity)
        {
            Appointment appointment = activity as Appointment;
            string retVal = string.Empty;

            if (appointment != null)
            {
                // Whether the appointment is drawn in the all-day area decides the semicolon rule
                // and the description rule below.
                bool isAllDayEvent = this.DisplayAppointmentInAllDayEventArea(appointment);
                bool appointmentIsOutlook2007 = this.ViewStyleResolved == ViewStyle.Office2007;
                // An activity just about to enter edit mode counts as editing, so its text already
                // matches what the editor will show.
                bool isInEditMode = this.EditorInfoProvider.IsActivityInEditMode(activity) || activity == this.activityEnteringEditMode;
                bool isAllDayEventOrHasEditor = isAllDayEvent || isInEditMode;

                // In the Office2007 style or while editing, only the subject is returned. Time,
                // location and description are added only in the other path.
                if (appointmentIsOutlook2007 || isInEditMode)
                {
                    retVal = appointment.Subject;
                    // Inside this block isInEditMode is false, so isAllDayEventOrHasEditor reduces
                    // to isAllDayEvent.
                    if (appointmentIsOutlook2007 && !isInEditMode)
                    {
                        // Leading semicolon added to subject (for part of proper rendering in O2k7)
                        //
                        string location = appointment.Location;
                        // This decides whether the location can sit on its own line below the
                        // subject.
                        bool locationAndSubjectFit = this.CanLocationAndSubjectFitVertically( appointment );

                        // A ';' is appended after the subject only when both subject and location
                        // are non-empty and the appointment is in the all-day area or the two do
                        // not fit vertically.
                        bool hasMultipleEntries = 
                            (isAllDayEventOrHasEditor || !locationAndSubjectFit) && 
                                (location != null && location.Length > 0 && 
                                retVal != null && retVal.Length > 0);
                        // We again must hide the leading semicolon the in-place editor for appts
                        if (this.AppointmentEditor != null || this.AppointmentEditorComponent != null)
                            hasMultipleEntries = false;
                        // For example, subject "Review" with location "Room 4" returns "Review;".
                        if (hasMultipleEntries)
                            retVal = string.Concat(retVal, ";");
                    }
                }
                else
                {
                    // Common logic
                    bool forceSingleLine = this.DoesAppointmentFillTimeSlotsCompletely(appointment);

                    // The extra 25 characters are only an initial capacity for the time range and
                    // punctuation. The builder grows as needed.
                    StringBuilder sb;
                    if ( appointment.Subject != null )
                        sb = new StringBuilder(appointment.Subject.Length + 25);
                    else
                        sb = new StringBuilder(25);

                    // Don't return disorientating information in most situations where the
                    // all-day event is really just showing a single time slot's 
                    // worth of information
                    //
                    bool appointmentIsMuchLargerThanTimeSlot = false;
                    // Only in print, and only outside the all-day area, can a slot-aligned
                    // appointment still get its time range. This happens when it reaches past the
                    // visible slots.
                    if ( this.IsPrint && !isAllDayEvent )
                    {
                        // The slot indices of the start and end are compared with the visible slot
                        // range below.
                        int appointmentStartTimeSlotIndex, appointmentEndTimeSlotIndex;
                        appointmentStartTimeSlotIndex = this.GetTimeSlotIndexFromTime(appointment.StartDateTime);
                        appointmentEndTimeSlotIndex = this.GetTimeSlotIndexFromTime(appointment.EndDateTime);

                        // Doesn't USUALLY 'fill' completely, but enough so that unless the
                        // appt starts/ends back within the next time slot range, then atleast the
                        // first or last time that shows through on the entire day - those slots
                        // should be presumed as being part of this large appt
                        if ( !(appointmentStartTimeSlotIndex >= this.FirstVisibleTimeSlotIndex &&
                                appointmentEndTimeSlotIndex <= this.LastVisibleTimeSlotIndex) ||
                                appointmentEndTimeSlotIndex < 0 )
                        {
                            // Set when the start slot is before the first visible slot, the end
                            // slot is after the last visible one, or the end maps to no slot (a
                            // negative index).
                            appointmentIsMuchLargerThanTimeSlot = true;
                        }
                    }
                    // The time range is never written for an appointment flagged AllDayEvent.
                    if ((!forceSingleLine || appointmentIsMuchLargerThanTimeSlot) && !appointment.AllDayEvent)
                    {
                        // Produces "start-end " ahead of the subject, with start and end formatted
                        // by GetFormattedAppointmentTime.
                        sb.Append(UltraScheduleControlBase.GetFormattedAppointmentTime(appointment, false));
                        sb.Append("-");
                        sb.Append(UltraScheduleControlBase.GetFormattedAppointmentTime(appointment, true));
                        sb.Append(" ");
                    }
                    sb.Append(appointment.Subject);
                    // The location is added in parentheses only when non-empty. For example:
                    // "<start>-<end> Review (Room 4)".
                    if (appointment.Location != null && appointment.Location.Length > 0)
                    {
                        sb.Append(" (");
                        sb.Append(appointment.Location);
                        sb.Append(")");
                    }
                    // The description goes on a new line only when the appointment is outside the
                    // all-day area and its start and end fall in different time slots. A one-slot
                    // appointment has no room for a second line.
                    if (!isAllDayEvent && appointment.Description != null && appointment.Description.Length > 0 && 
                        this.GetTimeSlotIndexFromTime(appointment.StartDateTime) !=
                            this.GetTimeSlotIndexFromTime(appointment.EndDateTime))
                    {
                        sb.Append("\r\n");
                        // Only the first 256 characters of a long description are used.
                        if (appointment.Description.Length > 256)
                            sb.Append(appointment.Description.Substring(0, 256));
                        else
                            sb.Append(appointment.Description);
                    }
                    retVal = sb.ToString();
                }
            }
            else
                Debug.Fail("Unrecognized activity specified in GetActivityText.");

            return retVal;
        }

        /// <summary>
        /// Gets the time format string used to display the time set in the current system. Adjusts the value returned from CurrentCulture.
        /// </summary>
        /// <returns>Returns a string that represents the time format for the default culture specified by the system.</returns>
        public static string GetSystemTimeFormatString()
        {
            // Turns the culture's long time pattern into one without seconds. A 12-hour pattern
            // also gets an AM/PM designator. Tracing "h:mm:ss tt": "ss" is found mid-pattern, and
            // cutting from the separator before it to after it gives "h:mm tt".
            string timePattern = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;

            // The check is case-sensitive: a lowercase "h" means a 12-hour clock, while "HH" does
            // not match, so 24-hour patterns get no designator.
            if (timePattern.Contains("h"))
            {
                if (!timePattern.Contains("t"))
                {
                    // Adds " tt" when a 12-hour pattern has no designator, so morning and evening
                    // times can be told apart.
                    timePattern = timePattern + " tt";
                }
            }
            // A trailing "ss" is removed together with the one separator before it. For example,
            // "HH:mm:ss" becomes "HH:mm".
            if (timePattern.EndsWith("ss"))
            {
                timePattern = timePattern.Substring(0, timePattern.Length - 3);
            }
            else if (timePattern.Contains("ss"))
            {
                // A "ss" in the middle is cut out with the separator before it, while the text
                // after it is kept.
                timePattern = timePattern.Substring(0, timePattern.IndexOf("ss") - 1) + timePattern.Substring(timePattern.IndexOf("ss") + 2);
            }
            else if (timePattern.EndsWith("s"))
            {
                // A single trailing "s" is removed with its separator, for example "H:mm:s"
                // becomes "H:mm".
                timePattern = timePattern.Substring(0, timePattern.Length - 2);
            }
            else if (timePattern.Contains("s"))
            {
                // A single "s" in the middle is cut out with the separator before it.
                timePattern = timePattern.Substring(0, timePattern.IndexOf("s") - 1) + timePattern.Substring(timePattern.IndexOf("s") + 1);
            }
            return timePattern;
        }

        #endregion Activity Text Overrides

        #region ResolveEditAppearance

        /// <summary>
		/// Resolves the appearance of an activity element when in edit mode.
		/// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "Infragistics.Win.UltraWinSchedule.UltraDayView.ResolveAllDayEventAppearance(System.Object,Infragistics.Win.AppearanceData&,Infragistics.Win.AppearancePropFlags&,System.Boolean)",
            Justification = "Must be ignored to mimic previous behavior.")]
        void IEmbeddableEditorOwner.ResolveEditAppearance(IEditableActivity activity, bool isInEditMode, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // Only appointments get an edit appearance. Other activities leave the appearance
            // unchanged.
            Appointment appointment = activity as Appointment;
            if (appointment != null)
            {
                bool isAllDayEvent = appointment.AllDayEvent;

                if ( isAllDayEvent )
				{
#pragma warning disable 0618
					// The all-day appearance is resolved as usual first. The second call below
					// resolves only the font size into a separate placeholder, using the overload
					// with the extra false argument.
					ResolveAllDayEventAppearance((Appointment)appointment, ref appearance, ref requestedProps);
					// The placeholder keeps the second resolution from changing the caller's
					// appearance or flags.
					AppearanceData placeHolderAppearance = new AppearanceData();
					AppearancePropFlags flags = AppearancePropFlags.FontSizeInPoints;

					ResolveAllDayEventAppearance((Appointment)appointment, ref placeHolderAppearance, ref flags, false);
#pragma warning restore 0618

					// Make the appearance font size the smaller of the two values.
					//
					float minSize = appearance.FontData.SizeInPoints;
					// The smaller of the two sizes is kept. For example, 10pt and 8pt give 8pt.
					minSize = Math.Min(minSize, placeHolderAppearance.FontData.SizeInPoints);
					appearance.FontData.SizeInPoints = minSize;
				}
                else
                    ResolveAppointmentAppearance((Appointment)appointment, ref appearance, ref requestedProps);
            }
        }

        #endregion //ResolveEditAppearance

        #region ExitEditMode
        /// <summary>
        /// Exits the current edit and, when changes are applied, tells the all-day event manager
        /// about an edited appointment shown in the all-day area.
        /// </summary>
        bool IEmbeddableEditorOwner.ExitEditMode(bool forceExit, bool applyChanges)
        {
            bool retVal = false;
            // The edited appointment is read before the editor exits, so it is still known after
            // the exit handlers have run.
            Appointment editedAppointment = this.EditorInfoProvider.ActivityInEditMode as Appointment;
            if (this.EditorInfoProvider.IsInEditMode)
                retVal = this.EditorInfoProvider.GetEditor(this.editModeActivity).ExitEditMode(forceExit, applyChanges);

            // The all-day manager is notified whenever applyChanges is true, even when no editor
            // was in edit mode and retVal stays false.
            if (applyChanges)
            {
                if (editedAppointment != null && this.DisplayAppointmentInAllDayEventArea(editedAppointment))
                    this.AllDayEventManager.OnAfterAppointmentEdited(editedAppointment);
            }

            return retVal;
        }
        #endregion //ExitEditMode      

        #region EnterEditModeOnActivity
        /// <summary>
        /// Starts editing the given activity on this control after ending any edit that blocks it.
        /// </summary>
        void IEmbeddableEditorOwner.EnterEditModeOnActivity( IEditableActivity activity, EmbeddableUIElementBase embeddableElement )
		{
            // An activity already editing here is not re-entered, and only a debug failure is
            // raised.
            if ( activity.EditModeControl == this )
			{
                System.Diagnostics.Debug.Fail("The specified activity is already in edit mode on this control - this is probably not the intention.");
			}
			else
			{
				// Get out of edit mode currently in, if any
                if (activity.IsReadOnly)
                    return;

                // Another control editing this activity is asked to commit first. If it stays in
                // edit mode, for example because validation refused, this request is dropped.
                if (activity.EditModeControl != null)
                {
                    activity.EditModeControl.EditorInfoProvider.ExitEditMode(false, true);
                    if (activity.EditModeControl != null && activity.EditModeControl.EditorInfoProvider.IsInEditMode)
                        return; //Will try again when instructed
                }
                // The same applies to this control's own current edit. If that edit will not end,
                // the new edit does not start.
                if (this.editModeActivity != null)
                {
                    this.EditorInfoProvider.ExitEditMode(false, true);
                    if (this.EditorInfoProvider.IsInEditMode)
                        return; //Will try again when instructed
                }

				// Entering edit mode raises the hooks below, starting with
				// OnEditorBeforeEnterEditMode.
				this.EditorInfoProvider.GetEditor(activity).EnterEditMode( embeddableElement );
			}
		}
		#endregion //EnterEditModeOnActivity

		#region IsActivityMultiline
        /// <summary>
        /// Reports whether the editor should allow more than one line.
        /// </summary>
        bool IEmbeddableEditorOwner.IsActivityMultiline( IEditableActivity activity )
		{
            Appointment appointment = activity as Appointment;
            bool isAllDayEvent = this.DisplayAppointmentInAllDayEventArea(appointment);

            // Report whether there is more data to display then the Subject (+ Location)
            bool appointmentIsOutlook2007 = this.ViewStyleResolved == ViewStyle.Office2007;
            // In the Office2007 style, an appointment whose subject and location cannot both fit
            // vertically is edited on one line.
            if (appointmentIsOutlook2007)
            {
                // Outlook2K7 Mode - 
                // Verify whether the text will fit in the given space, with the subject+location
                // consuming alot of space.
                // If the text to display fills up all the space of the #-time slot vertical banners,
                // then make it single-line.
                if (!this.CanLocationAndSubjectFitVertically(appointment))
                    return false;
            }

			// Otherwise an editor is multiline only for an appointment outside the all-day area,
			// and a null activity is single-line.
			return ( appointment != null && !isAllDayEvent );
		}
		#endregion //IsActivityMultiline

		#region GetEditor
		/// <summary>
		/// Every activity uses the same resolved appointment editor, whatever its type.
		/// </summary>
		EmbeddableEditorBase IEmbeddableEditorOwner.GetEditor( IEditableActivity activity )
		{
			return this.AppointmentEditorResolved;
		}
		#endregion //GetEditor

		#region IsInEditMode
		bool IEmbeddableEditorOwner.IsInEditMode
		{
			get
			{
                // With no recorded edit activity, the control reports not editing without asking
                // the editor.
                if ( this.editModeActivity == null )
					return false;

                EmbeddableEditorBase editor = this.EditorInfoProvider != null ? this.EditorInfoProvider.GetEditor( this.editModeActivity ) : null;
				return editor != null && editor.IsInEditMode;
			}
		}
		#endregion //IsInEditMode       
		
		#region IsKeyMapped
		bool IEmbeddableEditorOwner.IsKeyMapped(Keys keyData)
		{
			// The current state flags are passed as a long so key mappings can match against the
			// state the control is in.
			return (KeyActionMappings.IsKeyMapped(keyData, (long)this.CurrentState));
		}
		#endregion //IsKeyMapped  
     
		#region IsActivityInEditMode
		/// <summary>
		/// An activity counts as editing only when it is in edit mode and this control is the one
		/// editing it.
		/// </summary>
		bool IEmbeddableEditorOwner.IsActivityInEditMode( IEditableActivity activity )
		{
			if ( activity == null )
				return false;

			return activity.IsInEditMode && activity.EditModeControl != null && activity.EditModeControl == this;
		}

		#endregion //IsActivityInEditMode

		#region OnEditorBeforeEnterEditMode
		/// <summary>
		/// Called before the editor enters edit mode. It records the pending activity and hooks the
		/// editor handlers, and returns false to refuse only when the editor or activity is null.
		/// </summary>
		bool IEmbeddableEditorOwner.OnEditorBeforeEnterEditMode(EmbeddableEditorBase editor, IEditableActivity activity)
		{
			if (editor == null || activity == null)
			{
				System.Diagnostics.Debug.Fail("Null editor or activity in OnEditorBeforeEnterEditMode - not expected.");
				return false;
			}

			// Editor_OnBeforeEnterEditMode reads this field and promotes it to editModeActivity.
			// GetActivityText and ShouldIncludeEditElements already treat it as editing.
			this.activityEnteringEditMode = activity;
			// Handlers are added on each entry and removed in Editor_OnAfterExitEditMode, so each
			// edit has exactly one set.
			this.HookEditorEvents(editor, false);

			return true;
		}

		#endregion //OnEditorBeforeEnterEditMode

		#region OnActivityDoubleClick
		void IEmbeddableEditorOwner.OnActivityDoubleClick( IEditableActivity activity )
		{
            // Records that a double-click arrived before the appointment handling runs.
            this.DoubleClickReceived = true;

            if ( activity.ActivityType == ActivityTypeEnum.Appointment )
                this.DoAppointmentDoubleClick(activity as Appointment); 			
		}
		#endregion //OnActivityDoubleClick

		#region WrapActivityText
		bool IEmbeddableEditorOwner.WrapActivityText(IEditableActivity activity)
		{
			// Activity text always wraps in this view.
			return true;
		}
		#endregion //WrapActivityText

		#region GetSpellChecker
		Infragistics.Win.UltraWinSpellChecker.IUltraSpellChecker IEmbeddableEditorOwner.GetSpellChecker( IEditableActivity activity )
		{
			// Only appointments get a spell checker, the one set for appointment subjects. Other
			// activity types get none.
			if( activity.ActivityType == ActivityTypeEnum.Appointment )
				return this.CalendarInfo.SpellCheckerForAppointmentSubject;
			else
				return null;
		}
		#endregion //GetSpellChecker

		#region ActivityInEditMode
		IEditableActivity IEmbeddableEditorOwner.ActivityInEditMode
		{
			get
			{
                // Set by Editor_OnBeforeEnterEditMode and cleared by Editor_OnAfterExitEditMode.
                return this.editModeActivity;
			}
		}
		#endregion //ActivityInEditMode
     
		#region HookEditorEvents
		/// <summary>
		/// Adds or removes this control's handlers on the editor's six edit events. A null or
		/// disposed editor is ignored.
		/// </summary>
		internal override void HookEditorEvents(EmbeddableEditorBase editor, bool unhook)
		{
			if (editor == null || editor.Disposed)
				return;

			if (!unhook)
			{
				// The handlers run in edit order: before/after enter, value change and keys while
				// editing, then before/after exit.
				editor.ValueChanged += new EventHandler(this.Editor_OnValueChanged);
				editor.BeforeEnterEditMode += new CancelEventHandler(this.Editor_OnBeforeEnterEditMode);
				editor.AfterEnterEditMode += new EventHandler(this.Editor_OnAfterEnterEditMode);
				editor.BeforeExitEditMode += new BeforeExitEditModeEventHandler(this.Editor_OnBeforeExitEditMode);
				editor.AfterExitEditMode += new EventHandler(this.Editor_OnAfterExitEditMode);
				editor.KeyDown += new KeyEventHandler(this.Editor_OnKeyDown);
			}
			else
			{
				// Removing with new delegate instances works, because delegates with the same
				// target and method compare equal.
				editor.ValueChanged -= new EventHandler(this.Editor_OnValueChanged);
				editor.BeforeEnterEditMode -= new CancelEventHandler(this.Editor_OnBeforeEnterEditMode);
				editor.AfterEnterEditMode -= new EventHandler(this.Editor_OnAfterEnterEditMode);
				editor.BeforeExitEditMode -= new BeforeExitEditModeEventHandler(this.Editor_OnBeforeExitEditMode);
				editor.AfterExitEditMode -= new EventHandler(this.Editor_OnAfterExitEditMode);
				editor.KeyDown -= new KeyEventHandler(this.Editor_OnKeyDown);
			}
		}
		#endregion //HookEditorEvents

		/// <summary>
		/// Decides whether an activity's element gets the editor's buttons.
		/// </summary>
		internal bool ShouldIncludeEditElements( IEditableActivity activity )
		{
			// In EditModeOnly, only the activity entering or in edit mode gets them. In every
			// other setting, all activities do.
			if ( this.ShowEditorButtons == Infragistics.Win.ShowEditorButtons.EditModeOnly )
			{
				// The entering activity is included so the buttons exist before
				// Editor_OnBeforeEnterEditMode promotes it to editModeActivity.
				return activity == this.activityEnteringEditMode || activity == this.editModeActivity;
			}

			return true;
		}

		#region Editor event handlers

		/// <summary>
		/// Any change to a click-to-add appointment's text marks it modified.
		/// Editor_OnBeforeExitEditMode then keeps it instead of removing it.
		/// </summary>
		private void Editor_OnValueChanged(object sender, System.EventArgs e)
		{
            // Remove any pending click to add appointment.
            // We do this here to prevent the click to add from being removed before
            // any validation errors show.
            if ( this.clickToAddAppointment != null && this.clickToAddAppointment == this.editModeActivity )
                this.clickToAddAppointmentModified = true;
		}

		/// <summary>
		/// Promotes the pending activity to the edit activity, unless a listener cancelled.
		/// </summary>
		private void Editor_OnBeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Without a pending activity, this entry was not started through
			// OnEditorBeforeEnterEditMode and is ignored.
			if ( this.activityEnteringEditMode == null )
				return;

			if (!e.Cancel)
			{
                // The pending activity is only used to find the editor. The activity that becomes
                // the edit activity is read from the element's OwnerContext.
                EmbeddableEditorBase editor = this.EditorInfoProvider.GetEditor(this.activityEnteringEditMode);

                // Get the preferred parent from the editor in prep for moving the editor element if necessary
                IEditableActivity newEditModeActivity = editor.ElementBeingEdited.OwnerContext as IEditableActivity;

                // The activity should be the owner context ...
                if ( newEditModeActivity == null )
                {
                    // If the owner context is not an editable activity, the pending state is left
                    // as it is and nothing is promoted.
                    System.Diagnostics.Debug.Fail("OwnerContext does not implement IEditableActivity - not expected.");
                }
                else
                {
                    // Don't need this anymore, so null it out
                    this.activityEnteringEditMode = null;

                    // Set the new edit activity's edit mode control to be this
                    newEditModeActivity.EditModeControl = this;

                    // From here on, the handlers for value changes, keys and exit act on this
                    // activity.
                    this.editModeActivity = newEditModeActivity;

                   // ...so ARE WE MOVING IT?
                    Appointment editModeAppointment = this.editModeActivity as Appointment;
                    // An all-day appointment's editor element is stretched to fill its parent's
                    // area inside the borders.
                    if ( editModeAppointment.AllDayEvent )
                    {
                        if (editor.ElementBeingEdited != null)
                        {
                            // The parent's rectangle inside its borders becomes the edit element's
                            // rectangle.
                            System.Drawing.Rectangle parentInnerRect = editor.ElementBeingEdited.Parent.RectInsideBorders;
                            editor.ElementBeingEdited.Rect = parentInnerRect;
                        }
                    }

                    if (editor.ElementBeingEdited != null)
                    {
                        // The children are dirtied and then verified right away, so the edit
                        // element's layout is rebuilt before editing begins.
                        editor.ElementBeingEdited.DirtyChildElements(true);

                        // We need to verify the child elements.
                        // 
                        editor.ElementBeingEdited.VerifyChildElements(true);
                    }
                }
			}
		}

		/// <summary>
		/// After entry, hides any tooltip and places the caret at the start without selecting text.
		/// </summary>
		private void Editor_OnAfterEnterEditMode(object sender, System.EventArgs e)
		{
			if ( this.editModeActivity == null )
				return;

            if (this.toolTip != null)
    			this.toolTip.Hide(); 

            // Selection is set only for editors that support selectable text.
            EmbeddableEditorBase editor = this.EditorInfoProvider.GetEditor(this.editModeActivity);
			if ( editor.SupportsSelectableText )
			{
				// A start and length of 0 put the caret before the first character with nothing
				// selected.
				editor.SelectionStart = 0;
				editor.SelectionLength = 0;
			}

            // The element tree is dirtied so it is redrawn in edit state.
            if ( this.ControlUIElement != null ) 
                this.ControlUIElement.DirtyChildElements(true);
		}

		/// <summary>
		/// Commits or discards the edit and settles any appointment created for editing, then
		/// resets the per-edit state in finally.
		/// </summary>
		private void Editor_OnBeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
		{
            // If we're still in this method call, just exit because within the event we are
            // processing, it's firing a BeforeExitEditor event, causing this method to
            // be called again while the given process is already working on it :)
            if (this.isInBeforeExitEditMode )
                return;
            
            // do this now, so we don't do it a second time if we 'continue'
            this.isInBeforeExitEditMode = true;
            
            // The finally block runs on every path, including the early return after a failed Add
            // and a cancelled exit.
            try
            {
                // The editor supplies the value and text used for the new subject.
                EmbeddableEditorBase editor = this.EditorInfoProvider.GetEditor(this.editModeActivity);

                // A cancelled exit skips both committing and removal. The cleanup in finally still
                // runs.
                if ( !e.Cancel )
				{
                    // Check for cancel / ESC whether we are dealing with a ClickToAddAppointment
                    bool removeClickAddApptBecauseElementBeingEditedIsntValid = 
                        this.clickToAddAppointment != null && 
                        this.clickToAddAppointment == this.editModeActivity &&
                        (!e.ApplyChanges || !this.clickToAddAppointmentModified);

					// Only an applied exit writes the subject and fires AfterAppointmentEdited.
					if ( e.ApplyChanges )
					{
                        // Only appointments can be edited here. Any other type only raises a debug
                        // failure.
                        switch (this.editModeActivity.ActivityType)
						{
							case ActivityTypeEnum.Appointment:
                                Appointment editModeAppointment = this.editModeActivity as Appointment;

                                // We now have to use the Value versus the ElementBeingEditedText in the case
								// when an embeddable editor uses an custom data value editor with an autocomplete dropdown list
								string newSubject = editor.IsValid ? editor.DataValueToText(editor.Value, editor.ElementBeingEdited.Owner, editor.ElementBeingEdited.OwnerContext) : editModeAppointment.Subject;
								// The subject is written before any auto-created appointment is
								// added, so it is added with its final subject.
								editModeAppointment.Subject = newSubject;

								// Must add if not already done so. This lets the appointment button show up
								if ( this.autoCreatedAppointment != null )
								{
									// An auto-created appointment is expected to be the one being
									// edited. It is added only in that case.
									Debug.Assert(editModeAppointment == this.autoCreatedAppointment);
									if ( this.autoCreatedAppointment == editModeAppointment )
									{
										// Insert at the end
										if (this.CalendarInfo.Appointments.Add(this.autoCreatedAppointment) == null)
											return;
										else
											this.autoCreatedAppointment = null;				
									}
								}

								// Listeners are told about the edit only after the subject is set
								// and any auto-created appointment is added.
								AppointmentEventArgs args = new AppointmentEventArgs(editModeAppointment);
								this.FireEvent(DayViewEventIds.AfterAppointmentEdited, args);

								// Ends the appointment case.
								break;

							default:
								// Other activity types are only reported in debug builds.
								System.Diagnostics.Debug.Fail("Unrecognized activity in UltraDayView.Editor_OnBeforeExitEditMode.");
								break;
						}
					}

					// The click-to-add appointment is removed after the subject is applied, when
					// the flag computed at the start calls for it.
					if ( removeClickAddApptBecauseElementBeingEditedIsntValid && this.clickToAddAppointment != null )
						this.CalendarInfo.Appointments.Remove(this.clickToAddAppointment);
				}
			}
			finally
			{
                // An auto-created appointment still present here was never added to the
                // collection, after a cancel, discarded changes or a failed Add. It is disposed.
                if ( this.autoCreatedAppointment != null )
				{
					// Its start and end are copied before disposal so its time span can become the
					// slot selection.
					DateTime dartsd = this.autoCreatedAppointment.StartDateTime;
					DateTime dartendd = this.autoCreatedAppointment.EndDateTime;

					bool appointmentInAllDayEventArea = false;
					// An all-day placeholder occupied the all-day area, so that area is dirtied to
					// remove it.
					if (this.DisplayAppointmentInAllDayEventArea(this.autoCreatedAppointment))
					{
						appointmentInAllDayEventArea = true;
						this.AllDayEventManager.Dirty();
						this.ControlUIElement.DirtyChildElements(true);
					}

					// Disposing it and clearing the field before the selection events fire keeps
					// listeners from seeing it.
					this.autoCreatedAppointment.Dispose();
					this.autoCreatedAppointment = null;

					// If nothing to re-render, just set the selection
					if (!appointmentInAllDayEventArea)
					{
						// The end is pulled back one second so the selection covers the same
						// slots. For example, 9:00-9:30 becomes 9:00 to 9:29:59.
						Infragistics.Win.UltraWinSchedule.SelectedTimeSlotRange newRange = new SelectedTimeSlotRange( this,
							dartsd,
							dartendd.AddSeconds(-1));
						// The selection change is cancellable like any other, and a cancel keeps
						// the old range.
						BeforeTimeSlotSelectionChangedEventArgs args = new BeforeTimeSlotSelectionChangedEventArgs(this.selectedTimeSlotRange, newRange);
						this.FireEvent(DayViewEventIds.BeforeTimeSlotSelectionChanged, args);
						if (!args.Cancel)
						{
							this.selectedTimeSlotRange = newRange;
							this.ControlUIElement.DirtyChildElements(true);
							this.FireEvent(DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs());
						}
					}
				}

				// The guard and click-to-add state are reset on every exit, so the next edit
				// starts clean.
				this.isInBeforeExitEditMode = false;
                this.clickToAddAppointment = null;
                this.clickToAddAppointmentModified = false;
			}
		}

		/// <summary>
		/// Called after the exit completes. It unhooks the editor handlers and clears the edit
		/// state.
		/// </summary>
		private void Editor_OnAfterExitEditMode(object sender, System.EventArgs e)
		{
            // Unhooking pairs with the hook in OnEditorBeforeEnterEditMode.
            if ( this.editModeActivity.ActivityType == ActivityTypeEnum.Appointment )
                this.HookEditorEvents(this.AppointmentEditorResolved, true);
			else
			{
				System.Diagnostics.Debug.Fail("Unknown activity type in edit mode - not expected");
			}

            // The activity is released from this control before it is selected.
            this.editModeActivity.EditModeControl = null;
            this.editModeActivity.Select();
            // Clearing the field ends edit mode as far as IsInEditMode and the handlers are
            // concerned.
            this.editModeActivity = null;
            if ( this.ControlUIElement != null ) 
                this.ControlUIElement.DirtyChildElements(true);
		}

		/// <summary>
		/// Keys typed in the editor reach the control's own key handling only while an activity is
		/// being edited.
		/// </summary>
		private void Editor_OnKeyDown(object sender, KeyEventArgs e)
		{
			if ( this.editModeActivity == null )
				return;

			// Pass onto our master keyboard handler
			if ( this.ControlUIElement != null ) 
                this.ControlUIElement.ProcessKeyDown(e);
		}

		#endregion //Editor event handlers

		#region ISilentTextBoxOwner Members

		/// <summary>
		/// Key events from the text box are routed through the control's own overridable key
		/// handlers.
		/// </summary>
		void ISilentTextBoxOwner.OnKeyDown(KeyEventArgs e)
		{
			this.OnKeyDown(e);
		}

		void ISilentTextBoxOwner.OnKeyPress(KeyPressEventArgs e)
		{
			this.OnKeyPress(e);
		}

		void ISilentTextBoxOwner.OnKeyUp(KeyEventArgs e)
		{
			this.OnKeyUp(e);
		}

		/// <summary>
		/// Dialog keys are handled by the text box only when the control would not treat them as
		/// input keys.
		/// </summary>
		bool ISilentTextBoxOwner.ShouldProcessDialogKey(Keys keyData)
		{
			// This could happen with Tabs, for instance. Sometimes we need to eat them, sometimes don't.
			return !IsInputKey(keyData);
		}

		#endregion //ISilentTextBoxOwner Members

		#region OnPaintBackground

		/// <summary>
		/// Overridden. Paints the background of the control and logs any exception raised while doing so.
		/// </summary>
		/// <param name="pevent">The paint event arguments.</param>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			// Any exception from painting the background is written to the log when error logging
			// is enabled, and is not rethrown.
			try
			{
				base.OnPaintBackground(pevent);
			}
			catch (Exception ex)
			{
				if (logger.IsErrorEnabled)
					logger.Error("OnPaintBackground Exception!", ex);
			}
		}

		#endregion //OnPaintBackground

		/// <summary>
		/// Border color for time slots in working hours, based only on the resolved view style.
		/// </summary>
		internal virtual Color DefaultWorkingHourTimeSlotBorderColor
		{
			get
			{
				UltraCalendarLook look = this.CalendarLook;
				ViewStyle viewStyle = this.ViewStyleResolved;

                return UltraDayView.GetDefaultTimeSlotBorderColor(viewStyle, /*isWorkingHour*/ true );
			}
		}

		/// <summary>
		/// Border color for time slots outside working hours, based only on the resolved view
		/// style.
		/// </summary>
		internal virtual Color DefaultNonWorkingHourTimeSlotBorderColor
		{
			get
			{
				UltraCalendarLook look = this.CalendarLook;
				ViewStyle viewStyle = this.ViewStyleResolved;

                return UltraDayView.GetDefaultTimeSlotBorderColor(viewStyle, /*isWorkingHour*/ false);
			}
		}

        /// <summary>
        /// Picks a time slot border color from the view style. Only Office2003 tells working hours
        /// from other hours.
        /// </summary>
        internal static Color GetDefaultTimeSlotBorderColor( ViewStyle viewStyle, bool isWorkingHour )
        {
            Color returnValue = Color.Empty;

            switch (viewStyle)
            {
                // For VisualStudio2005, ControlDark is used when no theme is active or the theme
                // is "Metallic". Other themes use the toolbox group header color.
                case ViewStyle.VisualStudio2005:
                    // There seems to be a color lookup bug where metallic doesn't map to the colors
                    // that the OL toolbar themes have been assigned in OL2K2.  Fix this.
                    // If there is no Theme, assume "Metallic"
                    if (XPThemes.CurrentThemeName == null)
                        return SystemColors.ControlDark;
                    if (XPThemes.CurrentThemeName.Equals("Metallic"))
                        return SystemColors.ControlDark;
                    else
                        return VisualStudio2005ColorTable.Colors.ToolboxGroupHeaderBackColor;

                // Office2003 uses separate colors for working and non-working hours.
                case ViewStyle.Office2003:
                    return isWorkingHour ? Outlook2003Colors.WorkingHourTimeSlotBorderColor : Outlook2003Colors.NonWorkingHourTimeSlotBorderColor;
            }

            // If the view style is none of the above, simply return the Control's
            // SystemColor.
            returnValue = SystemColors.ControlDark;
            
            // Every other view style uses ControlDark.
            return returnValue;
        }

		/// <summary>
		/// Shifts a time from the additional time zone to local time. It subtracts that zone's UTC
		/// offset, then adds the local zone's UtcOffset. For example, with an additional offset of
		/// +5h and a local offset of -3h, 12:00 becomes 7:00 and then 4:00.
		/// </summary>
		internal void ApplyAdditionalTimeZoneOffset(ref DateTime date)
		{
			date = date.Subtract(this.AdditionalTimeZoneUtcOffset);
			TimeZoneInfo zone = TimeZoneInfo.CurrentTimeZone;
			if (zone != null)
				date = date.Add(zone.UtcOffset);
		}

		/// <summary>
		/// The slot collection for the additional time zone is created on first use.
		/// </summary>
		internal Infragistics.Win.UltraWinSchedule.TimeSlotsCollection TimeSlotsAdditionalTimeZone
		{
			get
			{
				if (this.timeSlotsAdditionalTimeZone == null)
				{
					// The third argument marks the collection as the additional time zone one.
					this.timeSlotsAdditionalTimeZone = new TimeSlotsCollection(this, this.timeSlotInterval, true);
					// Creating the collection changes the layout, so the main element's children
					// are verified again.
					if (this.mainElement != null)
						this.mainElement.VerifyChildElements(true);
				}

				return this.timeSlotsAdditionalTimeZone;
			}
		}

		/// <summary>
		/// First-hour slot count for the main time zone.
		/// </summary>
		internal int TimeSlotsInFirstHour
		{
			get
			{
				return GetTimeSlotsInFirstHour(false);
			}
		}

		/// <summary>
		/// Counts the slots from the logical day's start to the next full hour.
		/// </summary>
		internal int GetTimeSlotsInFirstHour( bool additionalTimeZone )
		{
			UltraCalendarInfo info = this.CalendarInfo;

			// With no logical day offset, or for the additional time zone, the first hour holds
			// the usual slots per descriptor.
			if (info.LogicalDayOffset == TimeSpan.Zero || additionalTimeZone)
				return this.TimeSlotsPerDescriptor;

			DateTime date = DateTime.Today;
			date = date.Add(info.LogicalDayOffset);
			if (additionalTimeZone)
				this.ApplyAdditionalTimeZoneOffset(ref date);

			// For example, an offset of 2:15 gives minute 15, so 45 minutes are left. At a
			// 30-minute interval, Ceiling(1.5) gives 2 slots.
			int minutesLeft = 60 - date.Minute;
			int interval = (int)this.TimeSlotInterval;
			int timeSlotsLeft = (int)Math.Ceiling((double)minutesLeft / (double)interval);

			return timeSlotsLeft;
		}

        /// <summary>
        /// True when an appointment's start is on a slot boundary and its length is a whole number
        /// of slots. A null appointment gives false.
        /// </summary>
        internal bool DoesAppointmentFillTimeSlotsCompletely(Appointment appointment)
        {
            if (appointment == null)
                return false;

            // The interval enum's value is used as a number of minutes.
            int timeSlotIntervalMinutes = (int)this.TimeSlotInterval;
            // Only the start minute is checked, so a start at 9:15 with a 30-minute interval
            // fails.
            if (appointment.StartDateTime.Minute % timeSlotIntervalMinutes != 0)
                return false;

            TimeSpan difference = appointment.EndDateTime.Subtract(appointment.StartDateTime);
            int totalMinutes = (int)difference.TotalMinutes;
            // For example, 9:00 to 10:30 is 90 minutes, and 90 % 30 is 0, so the slots are filled.
            // 9:00 to 10:10 is 70 minutes and gives false.
            return totalMinutes % timeSlotIntervalMinutes == 0;
        }

		/// <summary>
		/// Called when the role is created.
		/// </summary>
		/// <returns>The component role.</returns>
		protected override Infragistics.Win.AppStyling.ComponentRole CreateComponentRole()
		{
			// ControlAreaRole and the font resolvers below cast ComponentRole to UltraDayViewRole,
			// which this override creates.
			return new UltraDayViewRole(this);
		}

		/// <summary>
		/// Discards the cached metrics, slots and images that depend on the style, then lets the
		/// base class react.
		/// </summary>
		protected internal override void OnApplicationStyleChanged()
		{
			// Since we are using two painters of the time slot
			// colors (in elements and metrics) the metrics need to be dirty'ed when
			// the XP theme changes.
			this.DirtyCachedHeights();

			// Need to recalculate some metrics that are related to group by scrollbars since
			// when the app styling changes, the current app styling may have new margins
			// and may play a part in the metrics depending on what the app styling scrollbar
			// button visibility setting is.
			//
			this.DirtyColumnGroupScrollbar();

			// The time slots are rebuilt so slot colors and sizes follow the new style.
			this.DirtyTimeSlots( false );

			// Dirty the images if there was a change to the XP
			// themes so that they would be re-rendered with the base color.
			this.moreItemsImagesDirty = true;

			// Call base class
			base.OnApplicationStyleChanged();
        }

        /// <summary>
        /// An owner's working hours take precedence. Without an owner, the calendar-wide working
        /// hours apply.
        /// </summary>
        internal bool IsTimeSlotInWorkingHour(
            TimeSlot timeSlot, Owner owner, DateTime date)
        {
            if ( owner != null )
                return owner.IsInWorkingHours(timeSlot, date);
            else
            {
                return this.CalendarInfo.IsInWorkingHours(date, timeSlot);
            }
        }

        /// <summary>
        /// Fills the control area appearance in three stages: the style role (if it resolves
        /// first), the control's own Appearance, then the style role (if it resolves last). Each
        /// stage receives requestedProps by reference, so the resolution order decides precedence.
        /// </summary>
        internal void ResolveControlAppearanceHelper(ref AppearanceData appData, ref AppearancePropFlags requestedProps,
                                                     UltraDayViewRole componentRole)
        {
            UIRole controlRole = componentRole != null ? componentRole.GetRole( DayViewApplicationStylingRole.DayViewControlArea ) : null;
            RoleState roleState = RoleState.Normal;
            // With no component role, only control settings are used and both style stages are
            // skipped.
            ResolutionOrderInfo order = ( componentRole != null ? componentRole.GetResolutionOrderInfo() : new ResolutionOrderInfo( ResolutionOrder.ControlOnly ) );

            // Get HeaderAppearance from role
            if ( controlRole != null && order.UseStyleBefore )
                ApplicationStylingUtilities.ResolveAppearance( controlRole, roleState, ref appData, ref requestedProps );

            // Get Control's Appearance
            if ( order.UseControlInfo && this.HasAppearance && this.appearanceHolder != null )
                this.appearanceHolder.Appearance.MergeData(ref appData, ref requestedProps);

            // Finally get from role
            if ( controlRole != null && order.UseStyleAfter )
                ApplicationStylingUtilities.ResolveAppearance( controlRole, roleState, ref appData, ref requestedProps );

            Outlook2007ColorSchemeCollection schemes = this.ViewStyleResolved == ViewStyle.Office2007 ? this.CalendarLook.Outlook2007ColorSchemes : null;
        }

        #region Role Support in UltraDayView

        /// <summary>
        /// Gets the main UIElement role. Inheriting controls should overload this property and return their main UIElement role.
        /// </summary>
        internal protected override UIRole ControlAreaRole
        {
            get
            {
                // Relies on CreateComponentRole having produced an UltraDayViewRole.
                UltraDayViewRole role = this.ComponentRole as UltraDayViewRole;
                return role.GetRole( DayViewApplicationStylingRole.DayViewControlArea );
            }
        }

        #endregion // Role Support in UltraDayView

        /// <summary>
        /// Resolves the appointment font name and size in two passes. The first uses the
        /// appointment role and appearance, and the second uses the control area role and
        /// appearance. The passes share name and largestSizeInPoints by reference.
        /// </summary>
        internal void ResolveAppointmentFontProperties(ref string name, ref float largestSizeInPoints)
        {
            UltraDayViewRole rtcdr = this.ComponentRole as UltraDayViewRole;
            // Without a day view role, style roles are skipped and only control settings apply.
            ResolutionOrderInfo resolutionOrderInfo = rtcdr != null ? rtcdr.GetResolutionOrderInfo() : new ResolutionOrderInfo(ResolutionOrder.ControlOnly);
            UIRole role = null;
            AppearanceBase appearance = null;
            UltraCalendarLook look = this.CalendarLook;

            // The look's appointment appearance is passed only when it has been created.
            if (look.HasAppointmentAppearance)
                appearance = look.AppointmentAppearance;

            role = rtcdr != null ? rtcdr.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleAppointment) : null;
            ResolveFontPropertiesHelper(role, resolutionOrderInfo, appearance, ref name, ref largestSizeInPoints);

            appearance = null;
            if (this.HasAppearance)
                appearance = this.Appearance;

            role = rtcdr != null ? rtcdr.GetRole(DayViewApplicationStylingRole.DayViewControlArea) : null;
            ResolveFontPropertiesHelper(role, resolutionOrderInfo, appearance, ref name, ref largestSizeInPoints);

            // When printing, a positive print font size replaces whatever size the passes
            // produced. A size of 0 leaves the resolved size.
            if ( this.IsPrint )
            {
                if ( this.printTimeSlotFontSize > 0.0f )
                    largestSizeInPoints = this.printTimeSlotFontSize;
            }
        }

        /// <summary>
        /// Resolves the day header font the same two-pass way, with the day header role and
        /// appearance first, then the control area. There is no print override.
        /// </summary>
        internal void ResolveDayHeaderFontProperties(ref string name, ref float largestSizeInPoints)
        {
            UltraDayViewRole rtcdr = this.ComponentRole as UltraDayViewRole;
            ResolutionOrderInfo resolutionOrderInfo = rtcdr != null ? rtcdr.GetResolutionOrderInfo() : new ResolutionOrderInfo(ResolutionOrder.ControlOnly);
            UIRole role = null;
            AppearanceBase appearance = null;
            UltraCalendarLook look = this.CalendarLook;

            appearance = null;
            if (look.HasDayHeaderAppearance)
                appearance = look.DayHeaderAppearance;

            role = rtcdr != null ? rtcdr.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleDayHeader) : null;
            ResolveFontPropertiesHelper(role, resolutionOrderInfo, appearance, ref name, ref largestSizeInPoints);

            appearance = null;
            if (this.HasAppearance)
                appearance = this.Appearance;

            role = rtcdr != null ? rtcdr.GetRole(DayViewApplicationStylingRole.DayViewControlArea) : null;
            ResolveFontPropertiesHelper(role, resolutionOrderInfo, appearance, ref name, ref largestSizeInPoints);
        }
    }
	#endregion //UltraDayView
}
