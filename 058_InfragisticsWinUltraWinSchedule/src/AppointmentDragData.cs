/*
 * Tracks an appointment drag in the day view so the dragged appointments can be copied with the
 * Control key or put back if the drag is cancelled. The constructor snapshots each selected,
 * unlocked appointment into an AppointmentInfo. Plain appointments and existing variances go into
 * HoldAppointmentInfo, and occurrences of a recurring appointment that are not yet variances go
 * into a list of OccurrenceInfo. ProcessControlKey adds serialized clones, restored to their
 * snapshot values, while Control is down and removes them when it is released; it hands
 * occurrences to OccurrenceInfo.ProcessControlKey, which detaches a copy from its recurrence or
 * re-attaches it. OnDragCancelled removes the copies, writes the snapshots back, drops the
 * variances made for occurrences, redraws and fires AfterAppointmentsMoved.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinSchedule
{
    #region AppointmentDragData

    /// <summary>
    /// State for one drag, built from the origin start, end and owner of the drag; snapshots are
    /// found again through GetAppointmentInfo and GetOccurrenceInfo.
    /// </summary>
    internal class AppointmentDragData
    {
		internal Appointment PrimaryAppointment;
		/// <summary>
		/// Date of the last drag over the all-day event area. It starts as new DateTime(1,1,1),
		/// which equals DateTime.MinValue, and ProcessControlKey uses it as the drag date whenever
		/// LastTimeSlot is null.
		/// </summary>
		internal System.DateTime LastAllDayEventAreaDragDate;
		/// <summary>
		/// Time slot the drag last passed over; while it is null, ProcessControlKey treats the drag
		/// as being in the all-day event area.
		/// </summary>
		internal UltraWinSchedule.DayView.TimeSlotUIElement LastTimeSlot;
		private UltraDayView dayView = null;
		/// <summary>
		/// Clones added to the calendar while Control is down. It is empty whenever no copy is in
		/// place, and a non-zero count stops a key-down from adding copies again.
		/// </summary>
		internal ArrayList DuplicatedAppointments;
		/// <summary>
		/// AppointmentInfo snapshots of the selected, unlocked appointments that aren't unvaried
		/// recurring occurrences; sized up front to the selection count.
		/// </summary>
		internal ArrayList HoldAppointmentInfo;
		internal bool ReceivedInitialTimeSlotDrag;
        internal System.DateTime LastDateTime = System.DateTime.MinValue;
        internal Owner LastOwner = null;
        internal bool LastDragWasInAllDayEventArea = false;
        /// <summary>
        /// ProcessControlKey stores the last key state here; while it is true, further key-down
        /// calls return at once, so auto-repeat doesn't make copies twice.
        /// </summary>
        internal bool CopyStatusChangingProcessedForKeyDown = false;
		internal System.DateTime OriginStartDateTime;
		internal System.DateTime OriginEndDateTime;
        internal Owner OriginOwner;
		internal UltraWinSchedule.DayView.TimeSlotUIElement InitialTimeSlot;
        /// <summary>
        /// Snapshots of selected occurrences of a recurring appointment that were not yet
        /// variances; their copies are handled through OccurrenceInfo, not through
        /// DuplicatedAppointments.
        /// </summary>
        private List<OccurrenceInfo> DuplicatedOccurrences = new List<OccurrenceInfo>();

        #region Class OccurrenceInfo
        /// <summary>
        /// Ties one recurring occurrence, found by its root and original start, to its snapshot and
        /// to the last copy made for it, so Control presses can turn the occurrence into a detached
        /// copy and back again.
        /// </summary>
        internal class OccurrenceInfo
        {
            #region Constructor

            public OccurrenceInfo(Appointment occurrence, AppointmentInfo info)
            {
                // Root plus original start still identify the occurrence after its variance is
                // removed or its start changes during the drag.
                this.Root = occurrence.RecurringAppointmentRoot;
                this.Date = occurrence.OriginalStartDateTime;
                this.AppointmentInfo = info;
            }

            #endregion Constructor

            #region Properties

            #region AppointmentInfo
            public AppointmentInfo AppointmentInfo { get; private set; }
            #endregion AppointmentInfo

            #region Root

            /// <summary>
            /// root appointment
            /// </summary>
            public Appointment Root { get; private set; }
            #endregion Root

            #region Date

            /// <summary>
            /// original start date for this occurrence
            /// </summary>
            public DateTime Date { get; private set; }

            #endregion Date

            #region LastCopy

            /// <summary>
            /// last copy made for add/remove copy during focus processing
            /// </summary>
            public Appointment LastCopy { get; private set; }

            #endregion LastCopy

            #endregion Properties

            #region Methods

            #region Copy
            /// <summary>
            /// create copy and store it in LastCopy
            /// </summary>
            public Appointment Copy(Appointment copyFrom)
            {
                if (copyFrom == null)
                    return null;
                // Only a successful clone updates LastCopy; a null source returns null and leaves
                // the previous copy in place.
                var copy = copyFrom.Clone();
                this.LastCopy = copy;
                return copy;
            }
            #endregion Copy

            #region ProcessControlKey
            /// <summary>
            /// handle control key down/up
            /// </summary>
            /// <param name="dragData">drag data</param>
            /// <param name="calendarInfo">calendar info</param>
            /// <param name="down">down true, up false</param>
            public void ProcessControlKey(AppointmentDragData dragData, UltraCalendarInfo calendarInfo, bool down)
            {
                // The occurrence's variance is removed first, on both key-down and key-up; on
                // key-down the removed variance, if there is one, is the source of the copy.
                var recurrence = this.Root.Recurrence;
                var variances = recurrence.Variances;
                var variance = variances.Remove(this.Date);
                // On key-up the copy made at the earlier key-down is reused, so the same object
                // goes back into the recurrence.
                var add = down ? this.Copy(variance) : this.LastCopy;
                // With no variance and no earlier copy, the snapshot's appointment is cloned
                // instead and the original is deselected, so only the copy stays selected. If an
                // earlier copy exists and there is no variance, add stays null and nothing is
                // added.
                if (variance == null && this.LastCopy == null && down)
                {
                    var appointment = this.AppointmentInfo != null ? this.AppointmentInfo.Appt : null;
                    if (appointment != null)
                    {
                        add = this.Copy(appointment);
                        if (appointment.IsSelected)
                            calendarInfo.SelectedAppointments.Remove(appointment);
                    }
                }
                // Key-down: the copy is cut loose from the recurrence, then added to the calendar
                // and to the selection unless it is already in them, so repeated presses don't add
                // it twice.
                if ((add != null) & down)
                {
                    Appointment.DetachRecurrence(add);
                    if (!calendarInfo.Appointments.ContainsInstance(add))
                        calendarInfo.Appointments.Add(add);
                    if (!calendarInfo.SelectedAppointments.Contains(add))
                        calendarInfo.SelectedAppointments.Add(add);
                }
                else if (add != null)
                {
                    // Key-up: the copy is attached to the root again at its original date and made
                    // a variance keyed on StartDateTime, so the occurrence keeps its dragged
                    // position.
                    Appointment.AttachRecurrence(add, this.Root, this.Date);
                    add.MakeVarianceHelper(AppointmentPropIds.StartDateTime);
                }
                // Bumping the version and resetting the day's appointment subsets makes the
                // calendar recompute which appointments fall on the occurrence's original date.
                calendarInfo.Appointments.BumpVersionNumber();
                var day = calendarInfo.GetDay(this.Date.Date, false);
                if (day != null)
                    day.ResetActivitySubsets(ActivityTypeEnum.Appointment);
            }
            #endregion ProcessControlKey
            #endregion Methods
        }
        #endregion Class OccurrenceInfo

        #region Constructor
        /// <summary>
        /// Builds the snapshots from the current selection; when the drag starts with Control
        /// already down, the copies are added at once.
        /// </summary>
        internal AppointmentDragData(UltraDayView dayView, Appointment primaryAppointment, 
            System.DateTime originStartDateTime, System.DateTime originEndDateTime, Owner originalOwner, bool controlKeyDown)
		{
			this.dayView = dayView;
			
			this.PrimaryAppointment = primaryAppointment;
			this.OriginStartDateTime = originStartDateTime;
			this.OriginEndDateTime = originEndDateTime;
            this.OriginOwner = originalOwner;
            // LastOwner starts at the origin owner, so a drag that never changes owner still has
            // one.
            this.LastOwner = this.OriginOwner;

			this.DuplicatedAppointments = new ArrayList(this.dayView.CalendarInfo.SelectedAppointments.Count);

			// keep a collection of the selected/locked appointment duration data for non-primary appointments as well
			//
			this.HoldAppointmentInfo = new ArrayList(this.dayView.CalendarInfo.SelectedAppointments.Count);

			foreach ( Appointment appointment in this.dayView.CalendarInfo.SelectedAppointments )
			{
                // Locked appointments get no snapshot, so they are never copied or reverted.
                if (appointment.LockedResolved)
                {
                    continue;
                }

			    bool origAllDayAppt = this.dayView.DisplayAppointmentInAllDayEventArea(appointment);

                // For an appointment shown in the all-day area only the date of the drag origin
                // counts, and the appointment's own time of day replaces the origin's. Example:
                // origin at 09:00 on day D and an appointment at 14:00 two days earlier give 14:00
                // on day D and an offset of two days; without the all-day case the offset would be
                // 1 day 19 hours.
                DateTime originalStart = originStartDateTime;
                if (origAllDayAppt)
                {
                    originalStart = originalStart.Add(appointment.StartDateTime.TimeOfDay);
                    originalStart = originalStart.Subtract(originStartDateTime.TimeOfDay);
                }
                var originalOffset = originalStart.Subtract(appointment.StartDateTime);
			    var appointmentInfo = new AppointmentInfo(appointment, appointment.StartDateTime, appointment.EndDateTime, appointment.AllDayEvent, origAllDayAppt, originalOffset, appointment.Owner, appointment.StudyKeys, appointment.SPS_ID);
                // Occurrences of a recurring appointment that are not yet variances go to
                // DuplicatedOccurrences; plain appointments and existing variances go to
                // HoldAppointmentInfo.
                if (appointment.RecurringAppointmentRoot != null && !appointment.IsVariance)
                {
                    DuplicatedOccurrences.Add(new OccurrenceInfo(appointment, appointmentInfo));
                }
                else
                    this.HoldAppointmentInfo.Add(appointmentInfo);
			}
			this.LastAllDayEventAreaDragDate = new DateTime(1, 1, 1);
			this.ReceivedInitialTimeSlotDrag = false;

            // fireAppointmentsDragging is left false here, so no AppointmentsDragging event fires
            // during construction.
            if (controlKeyDown)
                this.ProcessControlKey(true);
		}

        /// <summary>
        /// Looks first among the plain snapshots by IsSameAppointment, then among occurrences by
        /// root and original start, or by being an occurrence's last copy; returns null when
        /// nothing matches.
        /// </summary>
        internal AppointmentInfo GetAppointmentInfo(Appointment appt)
        {
            foreach (var info in HoldAppointmentInfo)
            {
                var appointmentInfo = info as AppointmentInfo;
                if (appointmentInfo != null && appointmentInfo.Appt.IsSameAppointment(appt))
                    return appointmentInfo;
            }
            foreach (var duplicateOccurrence in DuplicatedOccurrences)
            {
                if (object.Equals(duplicateOccurrence.Root, appt.RecurringAppointmentRoot) 
                    && DateTime.Equals(duplicateOccurrence.Date, appt.OriginalStartDateTime))
                    return duplicateOccurrence.AppointmentInfo;
                // Lets a detached copy made on key-down still map back to its occurrence's
                // snapshot.
                if (duplicateOccurrence.LastCopy != null && duplicateOccurrence.LastCopy.IsSameAppointment(appt))
                    return duplicateOccurrence.AppointmentInfo;
            }
            return null;
        }

        internal OccurrenceInfo GetOccurrenceInfo(Appointment appointment)
        {
            return this.GetOccurrenceInfo(appointment.RecurringAppointmentRoot, appointment.OriginalStartDateTime);
        }
        /// <summary>
        /// Matches on root and original start and returns null when nothing matches. Recorded roots
        /// are never null, so an appointment without a root finds nothing.
        /// </summary>
        internal OccurrenceInfo GetOccurrenceInfo(Appointment recurringAppointmentRoot, DateTime originalStartDateTime)
        {
            foreach (var duplicateOccurrence in this.DuplicatedOccurrences)
            {
                if (object.Equals(recurringAppointmentRoot, duplicateOccurrence.Root)
                    && DateTime.Equals(originalStartDateTime, duplicateOccurrence.Date))
                    return duplicateOccurrence;
            }
            return null;
        }

		#endregion Constructor
		#region Methods

		#region Private/Friend Methods

		#region ProcessControlKey
		
			/// <summary>
			/// Adds copies on key-down and removes them on key-up. When fireAppointmentsDragging is
			/// true, a handler of AppointmentsDragging can stop the change or forbid copying.
			/// </summary>
			internal void ProcessControlKey(bool down, bool fireAppointmentsDragging = false)
			{
                UltraDayView dayView = this.dayView;
                UltraCalendarInfo ci = dayView.CalendarInfo;

                if (down && CopyStatusChangingProcessedForKeyDown)
                    return;
                // The flag is set before the event fires, so even a key-down that the event stops
                // counts as processed.
                CopyStatusChangingProcessedForKeyDown = down;

			    if (fireAppointmentsDragging)
			    {
			        Point clientPoint = dayView.PointToClient(Control.MousePosition);
			        // The date passed to the event is the last time slot's date, or the all-day
			        // area date when no slot has been reached.
			        DateTime? currentDateTime = LastTimeSlot != null ? LastTimeSlot.DateResolved : this.LastAllDayEventAreaDragDate;
			        AppointmentsDraggingEventArgs appointmentsDraggingInfo;
			        // As per normal drag and drop - the appointments object have been already been adjusted to reflect where they right now
			        DateTime startDateTime = currentDateTime ?? OriginStartDateTime;
			        Owner owner = dayView.OwnerFromPoint(clientPoint);
			        // A false result ends the call without changing any copies. When AllowCopy is
			        // false, a key-down is handled as a key-up, which removes existing copies.
			        if (!dayView.FireAppointmentsDraggingHelper(startDateTime, owner, LastTimeSlot == null, AppointmentDragPhase.CopyStatusChanging, out appointmentsDraggingInfo))
			            return;
                    if (down && !appointmentsDraggingInfo.AllowCopy)
			            down = false;
			    }

				// Works on an array copy of the selection, because the occurrence path adds to and
				// removes from SelectedAppointments during the loop.
				Appointment[] apps = new Appointment[ci.SelectedAppointments.Count];
				ci.SelectedAppointments.CopyTo(apps, 0);
				if (down)
				{
					// Copies already exist, so a second key-down adds none.
					if (this.DuplicatedAppointments.Count > 0)
						return;

                    Appointment copy = null;
                    foreach (var appointment in apps)
                    {
                        if (appointment.LockedResolved)
                        {
                            continue;
                        }

                        // The clone goes through ISerializable with the schedule's serialization
                        // binder and then has the calendar info attached.
                        ISerializable serializableDay = (ISerializable)appointment;
                        copy = Infragistics.Shared.DisposableObject.CloneSerializableObject(
                                serializableDay, new Serialization.Binder()) as Appointment;

                        copy.InitCalendarInfo(ci);
                        // Occurrences are passed to their OccurrenceInfo, and the serialized clone
                        // made for them is not used.
                        var occInfo = GetOccurrenceInfo(appointment);
                        if (occInfo != null)
                        {
                            // process control for duplicated occurrences separately
                            occInfo.ProcessControlKey(this, ci, down);
                            continue;
                        }
                        // The copy is detached from any recurrence. When a snapshot matches, it
                        // gets back the pre-drag start, end, all-day flag, owner, StudyKeys and
                        // SPS_ID, so it stays where the original was while the original is
                        // dragged.
                        Appointment.DetachRecurrence(copy);
                        foreach (AppointmentInfo aInfo in this.HoldAppointmentInfo)
                        {
                            if (aInfo == null)
                            {
                                continue;
                            }

                            if (aInfo.Appt.IsSameAppointment(appointment))
                            {
                                copy.StartDateTime = aInfo.OriginalStartDateTime;
                                copy.StudyKeys = aInfo.OriginalStudies;
                                copy.SPS_ID = aInfo.SPS_ID;
                                copy.EndDateTime = aInfo.OriginalEndDateTime;
                                copy.AllDayEvent = aInfo.OriginalAllDayEvent;
                                copy.Owner = aInfo.OriginalOwner;
                                
                                break;
                            }
                        }
                        // Each copy is recorded so that key-up and cancel can remove it.
                        this.DuplicatedAppointments.Add(copy);
                        ci.Appointments.Add(copy);
                    }
				}
				else
				{
					// Key-up removes every recorded copy and passes each occurrence to
					// OccurrenceInfo, even if Control was never pressed.
					foreach (Appointment appointment in this.DuplicatedAppointments)
					{
						ci.Appointments.Remove(appointment);
					}

                    foreach (var occ in this.DuplicatedOccurrences)
					{
                        // process control for duplicated occurrences separately
                        occ.ProcessControlKey(this, ci, down);
					}

					// Clearing the list lets the next key-down create copies again.
					this.DuplicatedAppointments.Clear();
				}
			 
				this.DirtyView();
			}
		
		#endregion ProcessControlKey

        #region OnDragCancelled
        /// <summary>
        /// handle drag cancelled background
        /// </summary>
        internal void OnDragCancelled()
        {
            // Does nothing when there is no day view or no calendar info.
            var dv = this.dayView;
            var ci = dv != null ? dv.CalendarInfo : null;
            if (ci == null)
                return;
            // remove copies
            this.ProcessControlKey(false);
            // Copies are removed and occurrences re-attached before the selection is reverted.
            var apps = ci.SelectedAppointments.All;
            if (apps == null)
                return;
            // template ends up as the last non-null selected appointment, locked ones included;
            // its StudyKeys and SPS_ID are put on the first appointment of the event arguments.
            Appointment template = null;
            // revert dates
            foreach (Appointment app in apps)
            {
                if (app == null)
                {
                    continue;
                }
                template = app;
                if (app.LockedResolved)
                {
                    continue;
                }

                // Appointments with no snapshot keep their current values.
                var info = this.GetAppointmentInfo(app);
                if (info == null)
                {
                    continue;
                }
                // Writes the snapshot back, undoing the drag for this appointment.
                app.StartDateTime = info.OriginalStartDateTime;
                app.StudyKeys = info.OriginalStudies;
                app.SPS_ID = info.SPS_ID;
                app.EndDateTime = info.OriginalEndDateTime;
                app.AllDayEvent = info.OriginalAllDayEvent;
                app.Owner = info.OriginalOwner;
            }

            // revert dates for duplicated occurrences
            foreach (var occ in this.DuplicatedOccurrences)
            {
                var root = occ != null ? occ.Root : null;
                var recurrence = root != null ? root.Recurrence : null;
                if (recurrence == null)
                    continue;
                // Removing the variance returns the occurrence to its place in the recurrence
                // pattern.
                recurrence.Variances.Remove(occ.Date);
            }
            this.DirtyView();

            // The event lists the selection as it stands after the revert.
            var args = new AfterAppointmentsMovedEventArgs(ci.SelectedAppointments.SelectedAppointmentsArray);
            if (args.Appointments.Length > 0)
            {
                args.Appointments[0].StudyKeys = template.StudyKeys;
                args.Appointments[0].SPS_ID = template.SPS_ID;
            }

            this.dayView.FireEvent(DayViewEventIds.AfterAppointmentsMoved, args);
        }
        #endregion OnDragCancelled

		/// <summary>
		/// Marks the view's child elements dirty and repaints; does nothing when the view or its UI
		/// element is missing.
		/// </summary>
		internal void DirtyView()
		{
            UltraDayView dayView = this.dayView;
            UltraWinSchedule.DayView.UltraDayViewUIElement view = dayView != null ? dayView.UIElement : null;
            if (view != null)
            {
                view.DirtyChildElements(false);
                this.dayView.Refresh();
            }
		}

		#endregion // Private/Friend Methods
	
		#endregion // Methods

    }

	#endregion AppointmentDragData

    #region AppointmentInfo

	// Contains the property values associated with an appointment.
	//
	internal class AppointmentInfo
	{
        /// <summary>
        /// The appointment this snapshot belongs to; lookups match it with IsSameAppointment.
        /// </summary>
        internal Appointment Appt;
		
		// the original owner grouping associated with this appointment
		//
		internal Owner OriginalOwner;

		// keeps track of the original appointment duration
		//
        internal System.DateTime OriginalStartDateTime;
        internal System.DateTime OriginalEndDateTime;
        internal bool OriginalAllDayEvent;
        /// <summary>
        /// StudyKeys as they stood when the snapshot was taken; written back on cancel and onto
        /// copies.
        /// </summary>
        internal List<decimal> OriginalStudies;
        /// <summary>
        /// SPS_ID as it stood when the snapshot was taken; written back the same way as
        /// OriginalStudies.
        /// </summary>
        internal decimal SPS_ID;

        // initial display in allday event area. 
        internal bool OriginalDisplayInAllDayEventArea;

        /// <summary>
        /// The drag origin minus this appointment's start, where only the origin's date is used for
        /// appointments shown in the all-day area; see the AppointmentDragData constructor.
        /// </summary>
        internal TimeSpan OriginalOffsetFromPrimaryAppointment;

		// used by the appointment drop process to handle the appointments dragged between different owner groupings
		//
		internal bool DatesAdjusted;


		/// <summary>
		/// DatesAdjusted always starts false.
		/// </summary>
		internal AppointmentInfo(Appointment appt, DateTime startTime, DateTime endTime, bool allDayEvent, bool displayInAllDayEventArea, TimeSpan originalOffsetFromPrimaryAppointment, Owner originalOwner, List<decimal> origStudies, decimal origSPS_ID)
		{
			this.Appt = appt;
			this.OriginalStartDateTime = startTime;
            this.OriginalStudies = origStudies;
            this.SPS_ID = origSPS_ID;
			this.OriginalEndDateTime = endTime;
            this.OriginalAllDayEvent = allDayEvent;
            this.OriginalDisplayInAllDayEventArea = displayInAllDayEventArea;
            this.OriginalOffsetFromPrimaryAppointment = originalOffsetFromPrimaryAppointment;
			this.DatesAdjusted = false;
			this.OriginalOwner = originalOwner;
		}
	}

	#endregion AppointmentInfo
}
