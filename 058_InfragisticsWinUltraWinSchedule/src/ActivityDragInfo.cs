/*
 * Tracks the state of one drag of appointments and notes in a month view control, including
 * snapshots of original times, cloned copies for a copy-drag, and recurring occurrences that may
 * become variances. SetAppointmentTimes and SetNoteDates must run before the offset and cancel
 * methods, which do nothing while their dictionaries are null. The offsets shift items by the
 * distance between StartDragDate and the date passed in. For copies, AddDuplicatedItems must build
 * the clones before AddDuplicatedItemsToCollections and RemoveDuplicatedItemsFromCollections can
 * add or take them out, guarded by a private flag. Reset clears most of this state between drags.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace Infragistics.Win.UltraWinSchedule
{
    internal class ActivityDragInfo
    {
        /// <summary>
        /// Keeps the control so that AddDuplicatedItems and the two collection methods can reach
        /// its CalendarInfo, and so OnDragOperationCanceled can check whether appointment grouping
        /// is in effect.
        /// </summary>
        public ActivityDragInfo( UltraMonthViewSingleBase control )
        {
            this.control = control;
        }

        /// <summary>
        /// The base date for OffsetAppointmentTimes and OffsetNoteDates. Reset does not clear it,
        /// so each drag must set it again before the offsets are applied.
        /// </summary>
        DateTime startDragDate;
        public DateTime StartDragDate
        {
            get { return this.startDragDate; }
            set { this.startDragDate = value; }
        }

        DateTime lastDragDate;
        public DateTime LastDragDate
        {
            get { return this.lastDragDate; }
            set { this.lastDragDate = value; }
        }

        /// <summary>
        /// Holds unadded clones after AddDuplicatedItems. While the items are in the calendar
        /// collections, it holds the instances that were actually added, so that
        /// RemoveDuplicatedItemsFromCollections can remove them.
        /// </summary>
        object[] duplicatedItems = null;
        public object[] DuplicatedItems
        {
            get { return this.duplicatedItems; }
            set { this.duplicatedItems = value; }
        }

        /// <summary>
        /// True only between AddDuplicatedItemsToCollections and
        /// RemoveDuplicatedItemsFromCollections, so that repeated calls neither add the copies
        /// twice nor remove them twice.
        /// </summary>
        private bool duplicatedItemsExistInCollection = false;

        bool immediateAdditionPending = false;
        public bool ImmediateAdditionPending
        {
            get { return this.immediateAdditionPending; }
            set { this.immediateAdditionPending = value; }
        }

        UltraMonthViewSingleBase control = null;

        bool dragInProgress = false;
        public bool DragInProgress
        {
            get { return this.dragInProgress; }
            set
            {
                // The field is stored first. Setting the property to true also removes the
                // click-to-add appointment element when a control is present, while setting it to
                // false only stores the value.
                this.dragInProgress = value;

				if ( this.control != null && this.dragInProgress )				
					UltraScheduleControlBase.RemoveClickToAddAppointmentUIElement( );
            }
        }

        /// <summary>
        /// The owner given to added copies and restored on cancel. Reset sets it back to null.
        /// </summary>
        Owner originalOwner = null;
        public Owner OriginalOwner
        {
            get { return this.originalOwner; }
            set { this.originalOwner = value; }
        }

        DateTime startDateTime;
        public DateTime StartDateTime
        {
            get { return this.startDateTime; }
            set { this.startDateTime = value; }
        }

        DateTime endDateTime;
        public DateTime EndDateTime
        {
            get { return this.endDateTime; }
            set { this.endDateTime = value; }
        }


        // BR22877
        // Moved the code from the day's MouseDown event here so we can make it work for the
        // click to add appointments.
        // 
        ArrayList varianceUndoBuffer = null;

        /// <summary>
        /// Clears the per-drag flags, buffers and snapshots. The dates, the start and end times,
        /// and LastDragMoveWasOverValidDropTarget keep their values across calls.
        /// </summary>
        public void Reset( )
        {
            this.dragInProgress = false;
            this.duplicatedItemsExistInCollection = false;
            this.duplicatedItems = null;
            this.immediateAdditionPending = false;
            this.originalOwner = null;
            this.varianceUndoBuffer = null;
            this.lastOwner = null;
            this.originalAppointmentTimes = null;
            this.originalNoteDates = null;

            // BR24509
            // Added the mouseMovedSinceDragStart.
            // 
            this.mouseMovedSinceDragStart = false;

            // BR27450
            // Added copyStatusChangingProcessedForKeyDown
            // 
            this.copyStatusChangingProcessedForKeyDown = false;
        }

        /// <summary>
        /// Records the selected appointments that are recurring occurrences and not yet variances,
        /// so that UndoVariances can later remove those that became variances during the drag. A
        /// null or empty selection returns early and keeps any earlier buffer.
        /// </summary>
        public void PopulateVariancesUndoBuffer( SelectedAppointmentsCollection selectedAppointments )
        {
            if ( null == selectedAppointments )
                return;

            int count = selectedAppointments.Count;
            if ( 0 == count )
                return;

            // An earlier buffer is dropped before scanning. The list is created only when the
            // first qualifying appointment is found, so a selection with no recurring occurrences
            // leaves it null.
            if ( null != this.varianceUndoBuffer ) 
            {
                this.varianceUndoBuffer.Clear( );
                this.varianceUndoBuffer = null;
            }
			
            for ( int i = 0; i < count; i++ ) 
            {
                Appointment appt = selectedAppointments[i];
                if ( null != appt.RecurringAppointmentRoot && ! appt.IsVariance ) 
                {
                    if ( null == this.varianceUndoBuffer )
                        this.varianceUndoBuffer = new ArrayList( count );

                    this.varianceUndoBuffer.Add( appt );
                }
            }
        }
		
        /// <summary>
        /// Removes from the root's Variances collection each buffered appointment that is now a
        /// variance. Entries that are still plain occurrences are skipped, because they have
        /// nothing to undo.
        /// </summary>
        public void UndoVariances( )
        {
            if ( null == this.varianceUndoBuffer || 0 == this.varianceUndoBuffer.Count )
                return;

            int count = this.varianceUndoBuffer.Count;
            for ( int i = 0; i < count; i++ )
            {
                Appointment appt = this.varianceUndoBuffer[i] as Appointment;
                if ( null == appt || ! appt.IsVariance )
                    continue;

                if ( null == appt.RecurringAppointmentRoot || null == appt.RecurringAppointmentRoot.Recurrence )
                {
                    Debug.Assert( false, "Problem in ActivityDragInfo.UndoVariances - variance has no RecurringAppointmentRoot; not expected." );
                    continue;
                }

                appt.RecurringAppointmentRoot.Recurrence.Variances.Remove( appt );
            }
        }

        // Added AddDuplicatedItems, AddDuplicatedItemsToCollections and RemoveDuplicatedItemsFromCollections
        // methods.        
        // 
        public void AddDuplicatedItems( )
        {
            // Builds unsaved clones of the selected appointments and notes, skipping locked ones.
            // The array is sized and filled by skipping LockedResolved items, so both agree for
            // an item and the slot count matches the number of clones.
            UltraCalendarInfo calendarInfo = this.control.CalendarInfo;

            // These arrays are sized to the full selections, locked items included, because CopyTo
            // fills them whole. The locked items are filtered out later while cloning.
            Appointment[] appointments = calendarInfo.SelectedAppointments.Count > 0 ? new Appointment[calendarInfo.SelectedAppointments.Count] : null;
            Note[] notes = calendarInfo.SelectedNotes.Count > 0 ? new Note[calendarInfo.SelectedNotes.Count] : null;

            if ( null != appointments || null != notes )
            {
                int count = ( null != appointments ? appointments.Length : 0 ) + ( null != notes ? notes.Length : 0 );
                int lockedItemsCount = 0;
                for ( int i = 0; i < calendarInfo.SelectedAppointments.Count; i++ )
                {
                    if ( calendarInfo.SelectedAppointments[i].LockedResolved )
                        lockedItemsCount++;
                }
                for ( int i = 0; i < calendarInfo.SelectedNotes.Count; i++ )
                {
                    if ( calendarInfo.SelectedNotes[i].LockedResolved )
                        lockedItemsCount++;
                }
                // Example: with 3 selected appointments, 1 of them locked, and 2 notes, count = 5
                // - 1 = 4, which matches the 4 clones written below. The appointment clones come
                // first and the note clones follow at the running index.
                count -= lockedItemsCount;

                this.duplicatedItems = new object[count];

                int index = 0;
                if ( null != appointments )
                {
                    this.control.CalendarInfo.SelectedAppointments.CopyTo( appointments, 0 );

                    for ( int i = 0; i < appointments.Length; i++ )
                    {
                        if ( appointments[i].LockedResolved )
                            continue;

                        this.duplicatedItems[index] = appointments[i].Clone( );
                        index++;
                    }
                }

                if ( null != notes )
                {
                    this.control.CalendarInfo.SelectedNotes.CopyTo( notes, 0 );
                    for ( int i = 0; i < notes.Length; i++ )
                    {
                        if ( notes[i].LockedResolved )
                            continue;

                        this.duplicatedItems[index] = notes[i].Clone( );
                        index++;
                    }
                }
            }
        }

        public void AddDuplicatedItemsToCollections( )
        {
            if ( this.duplicatedItemsExistInCollection )
                return;

            if ( null == this.duplicatedItems )
            {
                Debug.Assert( false, "AddDuplicatedItemsToCollections called when no duplicated items exist." );
                return;
            }

            // The array is copied first because the loop overwrites entries of duplicatedItems
            // with the added instances. Each template is cloned again, so the stored template
            // itself is never put into a collection.
            object[] duplicatedItemsClone = new object[this.duplicatedItems.Length];
            this.duplicatedItems.CopyTo( duplicatedItemsClone, 0 );

            UltraCalendarInfo ci = this.control.CalendarInfo;

            for ( int i = 0; i < duplicatedItemsClone.Length; i++ )
            {
                Appointment appt = duplicatedItemsClone[i] as Appointment;
                Note note = duplicatedItemsClone[i] as Note;

                if ( null != appt )
                {
                    appt = appt.Clone( );

                    // Note that the Owner setter has been retrofitted so it only does what we want
                    // when the owner is being changed to a new collection.
                    appt.Owner = this.originalOwner;

                    // The instance returned by Add is stored back into the same slot.
                    // RemoveDuplicatedItemsFromCollections relies on this to remove exactly what
                    // was added.
                    Appointment addedAppt = ci.Appointments.Add( appt );
                    this.duplicatedItems[i] = addedAppt;
                }
                else if ( null != note )
                {
                    note = note.Clone( );

                    // Note that the Owner setter has been retrofitted so it only does what we want
                    // when the owner is being changed to a new collection.
                    note.Owner = this.originalOwner;

                    Note addedNote = ci.Notes.Add( note );
                    this.duplicatedItems[i] = addedNote;
                }
            }

            this.duplicatedItemsExistInCollection = true;
        }

        /// <summary>
        /// Removes the added copies from the Appointments or Notes collection according to each
        /// entry's type. The array itself stays filled with those instances.
        /// </summary>
        public void RemoveDuplicatedItemsFromCollections( )
        {
            if ( ! this.duplicatedItemsExistInCollection )
                return;

            if ( null == this.duplicatedItems )
            {
                Debug.Assert( false, "RemoveDuplicatedItemsFromCollections called when no duplicated items exist." );
                return;
            }

            UltraCalendarInfo ci = this.control.CalendarInfo;

            for ( int i = 0; i < this.duplicatedItems.Length; i++ )
            {
                Appointment appt = this.duplicatedItems[i] as Appointment;
                Note note = this.duplicatedItems[i] as Note;

                if ( null != appt )
                    ci.Appointments.Remove( appt );
                else if ( null != note )
                    ci.Notes.Remove( note );
            }

            this.duplicatedItemsExistInCollection = false;
        }

        // Copy shouldn't change the time of appointments. To accomplish keep track of the start and end
        // dates of the appointments and restore those in OnMouseUp.
        // 
        Dictionary<Appointment, DateTime> originalAppointmentTimes = null;
        /// <summary>
        /// Maps each selected note to its Date at the time of the snapshot, which is the
        /// counterpart of originalAppointmentTimes.
        /// </summary>
        Dictionary<Note, DateTime> originalNoteDates = null;
        /// <summary>
        /// Snapshots each selected appointment's StartDateTime. An existing dictionary is cleared
        /// rather than replaced. A null selection leaves an empty dictionary, so the offset and
        /// cancel code treat it as present with no entries.
        /// </summary>
        public void SetAppointmentTimes( SelectedAppointmentsCollection selectedAppointments )
        {
            int count = null != selectedAppointments ? selectedAppointments.Count : 0;
            if ( null == this.originalAppointmentTimes )
                this.originalAppointmentTimes = new Dictionary<Appointment, DateTime>( count );
            else
                this.originalAppointmentTimes.Clear( );

            if ( null == selectedAppointments )
                return;

            // Dictionary.Add throws ArgumentException if the same appointment appears twice in the
            // selection.
            foreach ( Appointment appt in selectedAppointments )
                this.originalAppointmentTimes.Add( appt, appt.StartDateTime );
        }

        public void SetNoteDates( SelectedNotesCollection selectedNotes )
        {
            int count = null != selectedNotes ? selectedNotes.Count : 0;
            if ( null == this.originalNoteDates )
                this.originalNoteDates = new Dictionary<Note, DateTime>( count );
            else
                this.originalNoteDates.Clear( );

            if ( null == selectedNotes )
                return;

            foreach ( Note note in selectedNotes )
                this.originalNoteDates.Add( note, note.Date );
        }

        /// <summary>
        /// Moves each unlocked appointment to its snapshot start plus (newDate - StartDragDate),
        /// and keeps its current duration. Example: with a drag start on the 3rd, newDate on the
        /// 5th and a snapshot of the 3rd 10:00, the current 1-hour duration becomes the 5th 10:00
        /// to 11:00.
        /// </summary>
        public void OffsetAppointmentTimes( DateTime newDate )
        {
            if ( null == this.originalAppointmentTimes )
                return;

            // The offset is measured from the original snapshot and not from the previous move, so
            // repeated calls with the same date give the same result.
            TimeSpan offset = newDate.Subtract( this.startDragDate );

            foreach ( KeyValuePair<Appointment, DateTime> kvp in this.originalAppointmentTimes )
            {
                if ( kvp.Key.LockedResolved )
                    continue;

                TimeSpan duration = kvp.Key.EndDateTime.Subtract( kvp.Key.StartDateTime );

                DateTime newStartTime = kvp.Value;
                newStartTime = newStartTime.Add( offset );
                
                kvp.Key.StartDateTime = newStartTime;
                kvp.Key.EndDateTime = newStartTime.Add( duration );
            }
        }

        /// <summary>
        /// Sets each note's Date to its snapshot plus (newDate - StartDragDate). Unlike the
        /// appointments, notes are not checked for LockedResolved.
        /// </summary>
        public void OffsetNoteDates( DateTime newDate )
        {
            if ( null == this.originalNoteDates )
                return;

            TimeSpan offset = newDate.Subtract( this.startDragDate );

            foreach ( KeyValuePair<Note, DateTime> kvp in this.originalNoteDates )
            {
                DateTime newDt = kvp.Value;
                newDt = newDt.Add( offset );

                kvp.Key.Date = newDt;
            }
        }

        /// <summary>
        /// Only stored here and cleared by Reset.
        /// </summary>
        Owner lastOwner = null;
        public Owner LastOwner
        {
            get { return this.lastOwner; }
            set { this.lastOwner = value; }
        }

        /// <summary>
        /// Starts as true and is not changed by Reset.
        /// </summary>
        bool lastDragMoveWasOverValidDropTarget = true;
        public bool LastDragMoveWasOverValidDropTarget
        {
            get { return this.lastDragMoveWasOverValidDropTarget; }
            set { this.lastDragMoveWasOverValidDropTarget = value; }
        }

        /// <summary>
        /// Puts the snapshotted items back. The note branch runs only when originalAppointmentTimes
        /// is null, so once SetAppointmentTimes has run, even with no selection, the notes are not
        /// restored here.
        /// </summary>
        public void OnDragOperationCanceled( )
        {
            if ( null != this.originalAppointmentTimes )
            {
                foreach ( KeyValuePair<Appointment, DateTime> entry in this.originalAppointmentTimes )
                {
                    // Restore the start date time.
                    //
                    TimeSpan duration = entry.Key.EndDateTime.Subtract( entry.Key.StartDateTime );
                    entry.Key.StartDateTime = entry.Value;
                    entry.Key.EndDateTime = entry.Key.StartDateTime.Add( duration );

                    // The owner is restored only when appointment grouping is in effect, while
                    // notes below always get OriginalOwner back.
                    bool groupingInEffect = null != this.control && this.control.IsAppointmentGroupingInEffect;

                    if ( groupingInEffect )
                    {
                        // Simply setting the Owner property performs all the necessary action.
                        //
                        entry.Key.Owner = this.OriginalOwner;
                    }
                }
            }
            else if ( null != this.originalNoteDates )
            {
                foreach ( KeyValuePair<Note, DateTime> entry in this.originalNoteDates )
                {
                    // Restore the start date time.
                    //
                    entry.Key.Date = entry.Value;
					entry.Key.Owner = this.OriginalOwner;
				}
            }
        }

        // BR24509
        // Added the mouseMovedSinceDragStart.
        // 
		bool mouseMovedSinceDragStart = false;
        /// <summary>
        /// Reset clears this flag between drags.
        /// </summary>
        public bool MouseMovedSinceDragStart
        {
            get { return this.mouseMovedSinceDragStart; }
            set { this.mouseMovedSinceDragStart = value; }
        }

        // BR27450
        // There was a breaking change with BR24509 fix where the copies of selected items
        // were not being made if an item in the month was hot tracked at the time the item
        // was selected.
        // 
        bool copyStatusChangingProcessedForKeyDown = false;
        /// <summary>
        /// Reset clears this flag together with the others.
        /// </summary>
        public bool CopyStatusChangingProcessedForKeyDown
        {
            get { return this.copyStatusChangingProcessedForKeyDown; }
            set { this.copyStatusChangingProcessedForKeyDown = value; }
        }
    }
}
