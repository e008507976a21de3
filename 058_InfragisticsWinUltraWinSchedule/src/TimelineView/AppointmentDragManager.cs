using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UIActionNotification;
using Infragistics.Win.UltraWinEditors;

using Keys = System.Windows.Forms.Keys;
using Infragistics.Win.UltraWinSchedule;




namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	internal class AppointmentDragManager
	{
		#region Member Variables

		// keep track of the initial and last known details
		private List<AppointmentDescriptor> appointments = null;
		private DateTime initialDateTime = DateTime.MinValue;
		private Owner initialOwner = null;
		private DateTime lastDateTime = DateTime.MinValue;
		private Owner lastOwner = null;

		private UltraTimelineView control = null;
		private bool wasMoved = false;
        private bool hasCopies = false;
        
        // We are dragging and will have a copy of the collection of appointments until
        // the drag drop/cancel.
        //
        private ReadOnlyAppointmentsCollection readOnlyAppointmentsCollection = null;

        // Also keep a copy of the copied appointments up front so we don't clone twice.
        //
        private ReadOnlyAppointmentsCollection copiedAppointments = null;

		#endregion Member Variables

		#region Constructor
		internal AppointmentDragManager(UltraTimelineView control)
		{
			this.control = control;
		}
		#endregion Constructor

		#region Properties

		#region IsDragging
		public bool IsDragging
		{
			get
			{
				return null != this.appointments && this.appointments.Count > 0; 
			}
		}
		#endregion IsDragging

        #region CopiedAppointments
        private ReadOnlyAppointmentsCollection CopiedAppointments
        {
            get
            {
                // if we don't have a collection the drag hasn't been started
                if (null == this.readOnlyAppointmentsCollection)
                    return null;

                // Built once per drag so toggling Ctrl repeatedly adds and removes the same
                // instances instead of cloning again.
                if (null == this.copiedAppointments)
                {
                    // lets clone up front since the user may delete/move the original 
                    // before the end of the drop/add
                    if (null == this.copiedAppointments)
                        this.copiedAppointments = new ReadOnlyAppointmentsCollection();

                    foreach (Appointment app in this.readOnlyAppointmentsCollection)
                    {
                        // don't copy the actual occurrence of a recurring appt
                        Appointment appCopy = null != app.RecurringAppointmentRoot ? null : app.Clone();
                        this.copiedAppointments.InternalList.Add(appCopy);
                    }

                    // the original occurrences were messed with so we need to set the start/end to the 
                    // original times since this will be the copy
                    for (int i = 0; i < this.appointments.Count; i++)
                    {
                        Appointment appCopy = this.copiedAppointments[i];

                        // don't copy the actual occurrence of a recurring appt
                        if (null == appCopy)
                            continue;

                        AppointmentDescriptor desc = this.appointments[i];

                        appCopy.SetDateProperties(desc.InitialStart, desc.InitialEnd, true, false);
                        appCopy.InternalSetOwner(this.initialOwner);
                    }
                }

                return this.copiedAppointments;
            }
        }
        #endregion //CopiedAppointments	

        #region LastDateTime
        /// <summary>
        /// Gets the last valid date/time over which the mouse passed during the operation.
        /// </summary>
        public DateTime LastDateTime { get { return this.lastDateTime; } }
        #endregion //LastDateTime	
    
        #region LastOwner

        /// <summary>
        /// Gets the last valid owner over which the mouse passed during the drag.
        /// </summary>
        public Owner LastOwner { get { return this.lastOwner; } }
        #endregion //LastOwner	
    
        #region CurrentDateTime

        /// <summary>
        /// Gets the last date/time over which the mouse passed during the drag. 
        /// </summary>
        /// <remarks>
        /// This is different then <see cref="LastDateTime"/> since it does not have to be valid.
        /// </remarks>
        public DateTime CurrentDateTime { get; private set; }
        #endregion //CurrentDateTime	

        #region CurrentOwner

        /// <summary>
        /// Gets the last owner over which the mouse passed during the drag. 
        /// </summary>
        /// <remarks>
        /// This is different then <see cref="LastOwner"/> since it does not have to be valid.
        /// </remarks>
        public Owner CurrentOwner { get; private set; }
        #endregion //CurrentOwner	
    
		#endregion Properties

		#region Methods

		#region StartDrag
		/// <summary>
		/// Called when we've determined the appointments should be dragged.
		/// </summary>
		/// <param name="selectedAppointments"></param>
		/// <param name="owner"></param>
		/// <param name="dateTime"></param>
		/// <returns>True if dragging can begin. False if it should be cancelled.</returns>
		public bool StartDrag(SelectedAppointmentsCollection selectedAppointments, Owner owner, DateTime dateTime)
		{
            // Don't allow this operation on a locked owner.
            if (owner != null && owner.Locked)
                return false;

            // if any of the appointments we're about to drag is in edit mode, 
            // attempt to exit out
            //
            EmbeddableEditorManager editManager = control.EmbeddableEditorManager;
            // The editor must leave edit mode first; if any editor refuses, the drag does not
            // start and no state has been changed yet.
            AppointmentEnumerator apptEnumerator = selectedAppointments.GetEnumerator();
            try
            {
                while (apptEnumerator.MoveNext())
                {
                    Appointment appointment = apptEnumerator.Current;
                    if (editManager.IsInEditMode(appointment))
                    {
                        if (!editManager.ExitEditMode(false, true))
                            return false;
                    }
                }
            }
            finally
            {
                IDisposable disposable = apptEnumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }

			// if the we can't go to the place where its being dragged cancel
			if (false == ElementUtilities.EnabledStateFromDateRange(this.control, dateTime, dateTime, true))
				return false;

            // Cleared before the new selection is captured so clones from an earlier drag are not
            // reused.
            this.copiedAppointments = null;

            this.wasMoved = false;
            this.hasCopies = false;
            this.initialOwner = owner;
			this.lastOwner = this.initialOwner;
			this.initialDateTime = dateTime;
			this.lastDateTime = this.initialDateTime;

			// Keep track of a copy of the selected collection since
            // someone could possibly use the selectionchanging even to update
            // to a new collection.
            //
			this.readOnlyAppointmentsCollection = ReadOnlyAppointmentsCollection.FromSelectedAppointmentsCollection(selectedAppointments);

            // We need to keep track of the original state of the appointments so they
            // can reverted when the mouse goes back outside.
            //
            this.appointments = new List<AppointmentDescriptor>(this.readOnlyAppointmentsCollection.Count);

            foreach (Appointment appointment in this.readOnlyAppointmentsCollection)
            {
                this.appointments.Add(new AppointmentDescriptor(appointment));
            }

			// if ctrl is down we're going to copy
			if ((Control.ModifierKeys & Keys.Control) != 0)
			{
				this.hasCopies = true;
			}

			// subscribe for control key up/down events
			this.HookKeyDown(false);
			this.HookKeyDown(true);

			return true;
		} 
		#endregion StartDrag

		#region EndDrag
		/// <summary>
		/// Cancel the current drag
		/// </summary>
		/// <param name="cancel">If true, the appointment collection is reverted to the original state.</param>
		public void EndDrag(bool cancel)
		{
            // Owners are restored only when each owner has its own area; otherwise the owner is
            // never changed while dragging.
            bool revertOwner = this.control.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate;

            // unhook the editor
			this.HookKeyDown(false);

            bool wasMoved;

			if (cancel)
			{
                // copies added while dragging are taken out of the collection again
                if (null != this.copiedAppointments)
                    this.AddRemoveCopiedAppointments(false);

                // Revert runs before the caches are updated so the caches see the original times.
                foreach (AppointmentDescriptor ad in this.appointments)
                {
                    ad.Revert(this.initialOwner, revertOwner);
                }


                // Since we are removing the occurrences of the variances
                // we need to update the caches.
                //
                AppointmentsCollection allAppointments = this.control.CalendarInfo.Appointments;
                // The caches are refreshed from the live selection, which may differ from the
                // snapshot if a handler changed it.
                AppointmentEnumerator enumerator = this.control.CalendarInfo.SelectedAppointments.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        Appointment app = enumerator.Current;

                        allAppointments.UpdateOptimizationCaches(app);
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }

			    // since we're reverting we need to get the element to redraw its appointments
                this.control.UIElement.DirtyChildElements(true);
            }

            // Captured before the reset below so the change notification can still be raised after
            // the state is cleared.
            wasMoved = this.wasMoved;

			// Restore the cursor now that we've ended the drag
			//
			Cursor.Current = Cursors.Default;

            this.copiedAppointments = null;
            this.appointments = null;
            this.initialOwner = null;
			this.wasMoved = false;
			this.hasCopies = false;
			this.initialDateTime = DateTime.MinValue;
			this.lastDateTime = this.initialDateTime;
			this.lastOwner = this.initialOwner;

            this.CurrentDateTime = this.initialDateTime;
            this.CurrentOwner = this.initialOwner;

            ControlUIElementBase element = this.control.UIElement as ControlUIElementBase;
            // Capture is released after the state reset, so any mouse messages this causes see no
            // drag in progress.
            element.TerminateCapture();

            if (wasMoved)
            {
                AppointmentsCollection collection = this.control.CalendarInfo.Appointments;
                collection.InternalNotifyPropChange(PropertyIds.Appointment);
            }
		} 
		#endregion EndDrag

		#region HookKeyDown
		// Interframework issues with overriding the process keyboard support in the 
		// control. Instead we'll just subscribe while we're performing a drag.
		//
		private void HookKeyDown(bool hook)
		{
			if (hook)
			{
				this.control.KeyDown += new KeyEventHandler(control_KeyDown);
                // We can handle the key up/down events. Let's do that so
                // we don't have to poll the control key for every mouse move.
                //
                this.control.KeyUp += new KeyEventHandler(control_KeyUp);
			}
			else
			{
				this.control.KeyDown -= new KeyEventHandler(control_KeyDown);
                this.control.KeyUp -= new KeyEventHandler(control_KeyUp);
			}
		}

		private void control_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.Control)
                this.OnControlKeyDownOrUp(true);
		}

        private void control_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyUp reports the state after the release; Ctrl still down means another key was
            // released and copy mode stays on.
            if (!e.Control)
                this.OnControlKeyDownOrUp(false);
        }

        private void OnControlKeyDownOrUp(bool down)
        {
            // The copy state follows the key at once; whether copies are really added depends on
            // AllowCopy from the event handler.
            this.hasCopies = down;
            // perform the copy
            Point clientPoint = this.control.PointToClient(Control.MousePosition);
            Owner owner = this.control.OwnerFromPoint(clientPoint);

            // lastDateTime is used so toggling copy does not move the appointments in time.
            this.AppointmentsDraggingHelper(AppointmentDragPhase.CopyStatusChanging, UIAction.ScheduleDragOver, this.lastDateTime, owner);
        }
		#endregion HookKeyDown

		#region AppointmentsDraggingHelper
		/// <summary>
		/// Processes a phase of the drag operation for the dragged appointments.
		/// </summary>
		/// <param name="phase"></param>
		/// <param name="action"></param>
		/// <param name="newDateTime"></param>
		/// <param name="newOwner"></param>
		/// <returns>False if action is being cancelled</returns>
		public bool AppointmentsDraggingHelper(AppointmentDragPhase phase, UIAction action, DateTime newDateTime, Owner newOwner)
		{
            if (phase == AppointmentDragPhase.Beginning || phase == AppointmentDragPhase.Moving)
            {
                this.CurrentDateTime = newDateTime;
                this.CurrentOwner = newOwner;
            }

			TimelineViewAppointmentDragMode dragMode = this.control.AppointmentDragModeResolved;
			if (TimelineViewAppointmentDragMode.NotAllowed == dragMode)
				return false;

			// See if the time is allowed
			//
			if (false == ElementUtilities.EnabledStateFromDateRange(this.control, newDateTime, newDateTime, true))
				return true;

            bool lockedOwner = null != newOwner && newOwner.Locked;
            // With grouping other than Separate every owner shares one area, so owner changes are
            // treated as no change and owners are never reassigned while moving.
            bool sameOwner = this.control.OwnerGroupingStyleResolved != TimelineViewOwnerGroupingStyle.Separate || newOwner == this.lastOwner;

			switch (phase)
			{
				case AppointmentDragPhase.Beginning:
					break;
				case AppointmentDragPhase.Moving:
					this.wasMoved = true;
					// Non-short-circuit '&' is harmless here since both sides are plain bools; the
					// drag is marked as moved even when the position has not changed.
					if (newDateTime == this.lastDateTime & sameOwner)
						return true;
					break;
				case AppointmentDragPhase.Ending:
					// We can eat this extra call.
					//
					if (false == this.wasMoved)
						return true;
					break;
				default:
					Debug.Assert(false, "What phase is this?");
					break;
			}
			
			AppointmentsDraggingEventArgs e = new AppointmentsDraggingEventArgs(phase, this.readOnlyAppointmentsCollection, this.initialDateTime, newDateTime, this.initialOwner, newOwner, Control.ModifierKeys);
			e.AllowOwnerChange = dragMode == TimelineViewAppointmentDragMode.AcrossOwners && !lockedOwner;
			this.control.FireEvent(ControlWithActivityBaseEventIds.AppointmentsDragging, e);

            // AllowOwnerChange is re-checked against lockedOwner because a handler may set it back
            // to true for a locked owner.
            bool allowOwnerChange = e.AllowOwnerChange && !lockedOwner;
			bool cancel = e.Cancel;
			// We want to be able to hide the no sign when over the invalid region.
			//
			bool allowCopy = e.AllowCopy;

            // We need to determine what we should do when the owner cannot change
            // across owners. We cannot just ignore the ending and perform the drop
            // because that will result in us putting the appointments on the wrong
            // owner.
            //
            bool resetOwner = phase == AppointmentDragPhase.Ending && !allowOwnerChange && this.initialOwner != newOwner;

            if (resetOwner)
                cancel = true;

			// cancel the whole thing if they say so
			if (cancel || resetOwner)
			{
                this.EndDrag(true);
				return false;
			}

            AppointmentsCollection appointmentsCollection = this.control.CalendarInfo.Appointments;

			// allow them to process being double clicked etc.
			switch (phase)
			{
				case AppointmentDragPhase.Beginning:
					// unselect all other appointments
					this.control.CalendarInfo.SelectedAppointments.ClearOtherCollections();
					break;
				case AppointmentDragPhase.Moving:
					// Only an owner that is neither the start owner nor the last owner counts as a
					// forbidden change; the appointments stay where they are and only the cursor
					// shows the refusal.
					bool didOwnerChange = newOwner != this.initialOwner && newOwner != this.lastOwner && !allowOwnerChange; 

					// save the prior positions so we can apply the delta 
					DateTime lastDateTime = this.lastDateTime;
					Owner lastOwner = this.lastOwner;

					if (didOwnerChange)
					{
						Cursor.Current = Cursors.No;
						return true;
					}

					this.lastOwner = newOwner;
					this.lastDateTime = newDateTime;

					TimeScaleResolution res = this.control.PrimaryInterval.TimeScaleResolution;

					// determine the time offset delta based on the previous timestamp
					// and the current relevant timestamp
					TimeSpan delta = newDateTime.Subtract(lastDateTime);

					if (delta != TimeSpan.Zero || newOwner != lastOwner)
					{
                        for (int i = 0; i < readOnlyAppointmentsCollection.Count; i++)
                        {
                            Appointment appointment = this.readOnlyAppointmentsCollection[i];
    
						    if (delta != TimeSpan.Zero)
						    {
							    DateTime oldstart = appointment.StartDateTime;
							    DateTime oldend = appointment.EndDateTime;

							    TimeSpan duration = oldend.Subtract(oldstart);

							    DateTime start = oldstart.Add(delta);
							    DateTime end = start.Add(duration);

							    // When the scale is finer than a day, an all-day event snaps to
							    // whole days from its own initial start. For example, initial 3rd
							    // 00:00 to 4th 00:00, pointer on the 5th at 14:00 gives subdiff 2
							    // and a new range of 5th 00:00 to 6th 00:00.
							    if (appointment.AllDayEvent && res < Infragistics.Win.UltraWinSchedule.TimeScaleResolution.Day)
							    {
                                    // In multi-select scenarios, the old start and end date times are captured separately for each 
                                    // appointment.
                                    DateTime iniitialStart = this.appointments[i].InitialStart;
                                    DateTime oldstartDate = iniitialStart.Date;
                                    DateTime initalEnd = this.appointments[i].InitialEnd;

								    duration = initalEnd.Subtract(iniitialStart);

								    DateTime newdate = newDateTime.Date;
								    // The cast truncates, but both values are midnight dates so
								    // TotalDays is whole unless the days differ in length.
								    int subdiff = (int)newdate.Subtract(oldstartDate).TotalDays;

								    start = iniitialStart.AddDays(subdiff);
								    end = start.Add(duration);
							    }

							    // Moving an unmodified occurrence of a recurring appointment turns
							    // it into a variance so the new times are kept; Revert undoes this
							    // on cancel.
							    appointment.SetDateProperties(start, end, false);

							    // otherwise we're casting away vars that would be created
                                if (null != appointment.RecurringAppointmentRoot && !appointment.IsVariance)
								    appointment.MakeVarianceHelper(AppointmentPropIds.EndDateTime | AppointmentPropIds.StartDateTime);

                                appointmentsCollection.UpdateOptimizationCaches(appointment);
						    }

						    // if the owner is the same we don't need to reassoc each time
						    if (false == sameOwner)
							    appointment.Owner = newOwner;
                        }

						// notify the appointments collection so the element is updated
                        appointmentsCollection.InternalNotifyPropChange(PropertyIds.Appointment);


                        // MakeVariance requires drawing.
                        //
                        this.control.UIElement.DirtyChildElements(true);
                    }

					break;
				case AppointmentDragPhase.Ending:
                    // We need to tell the app as to what the selected appointments
                    // were prior to reverting anything (included cleaning up copies).
                    //
                    AppointmentsDragDropEventArgs appDDArgs = new AppointmentsDragDropEventArgs(this.readOnlyAppointmentsCollection, this.copiedAppointments, this.initialOwner, newOwner, this.hasCopies);

                    // The drag is ended before the drop event so handlers see a finished drag and
                    // may start new operations or change the selection.
                    this.EndDrag(false);
                    
					this.control.FireEvent(ControlWithActivityBaseEventIds.AppointmentsDragDrop, appDDArgs);

					// clear the selection if desired
					if (appDDArgs.ClearSelectedAppointments)
						this.control.CalendarInfo.SelectedAppointments.Clear();
					break;
				case AppointmentDragPhase.CopyStatusChanging:
					// make copies
					if (allowCopy && !lockedOwner)
						this.AddRemoveCopiedAppointments(this.hasCopies);
					break;
			}

			// The cursor is set on every path that reaches here, including CopyStatusChanging, so
			// toggling Ctrl updates it at once.
			Cursor cursor = Cursors.Default;
			// We want to be able to hide the no sign when over the invalid region.
			//
            if (resetOwner || lockedOwner)
				cursor = Cursors.No;
			else
			{
				if (allowCopy && this.hasCopies)
					cursor = e.CopyCursor != null ? e.CopyCursor : this.control.DragPlusCursor;
				else
					cursor = e.MoveCursor != null ? e.MoveCursor : this.control.DragCursor;
			}

			Cursor.Current = cursor;
			return true;
		} 
		#endregion AppointmentsDraggingHelper

		#region UpdateLastDateTimeAndOwner
		private void UpdateLastDateTimeAndOwner(Owner newOwner, DateTime newDateTime)
		{
			this.lastOwner = newOwner;
			this.lastDateTime = newDateTime;
		}
		#endregion //UpdateLastDateTimeAndOwner	
        
		#region AddRemoveCopiedAppointments
		private void AddRemoveCopiedAppointments(bool add)
		{
			// Guards key events that arrive after EndDrag has cleared the state.
			if (!this.IsDragging)
				return;

            ReadOnlyAppointmentsCollection copiedAppointments = this.CopiedAppointments;

			UltraCalendarInfo calendarInfo = this.control.CalendarInfo;
			AppointmentsCollection appts = calendarInfo.Appointments;

			if (add)
			{
                foreach (Appointment appointment in copiedAppointments)
                {
                    if (null == appointment)
                        continue;

                    // Copies are reset to the start owner on every add because moving the
                    // originals may have changed owners shared through the collection.
                    appointment.InternalSetOwner(this.initialOwner);
                }

                List<Appointment> appsToAdd = new List<Appointment>(copiedAppointments.Count);

                foreach (Appointment appointment in copiedAppointments)
                {
                    // don't copy the actual occurrence of a recurring appt
                    if (null == appointment)
                        continue;

                    // don't readd
                    if (appts.ContainsInstance(appointment))
                    {
                        continue;
                    }

                    appsToAdd.Add(appointment);
                }

                Appointment[] copyableAppointments = appsToAdd.ToArray();

				calendarInfo.Appointments.AddRange(copyableAppointments);
			}
			else // remove 
			{
                foreach (Appointment appointment in copiedAppointments)
                {
                    // don't copy the actual occurrence of a recurring appt
                    if (null == appointment)
                        continue;

                    if (!appts.ContainsInstance(appointment))
                    {
                        continue;
                    }

                    calendarInfo.Appointments.Remove(appointment);
                }

                // Dropped so the next add clones fresh copies at the start position.
                this.copiedAppointments = null;
			}

			this.control.UIElement.DirtyChildElements(true);
        }
		#endregion AddRemoveCopiedAppointments

        #region Dispose
        public void Dispose()
        {
            // A drag still running at disposal is cancelled so the appointments go back to where
            // they started.
            if ( this.IsDragging )
                this.EndDrag( true );

            // unhook the keydown event
            this.HookKeyDown( false );
        }
        #endregion //Dispose	

		#endregion Methods

        #region AppointmentDescriptor
        internal class AppointmentDescriptor
        {
            #region Member Variables

            private DateTime initialStart = DateTime.MinValue;
            private DateTime initialEnd = DateTime.MinValue;
            private Appointment appointment = null;
            private bool wasUnmodifiedOccurrence = false;

            #endregion //Member Variables

            #region Constructor
            internal AppointmentDescriptor(Appointment appointment)
            {
                this.appointment = appointment;

                this.initialStart = appointment.StartDateTime;
                this.initialEnd = appointment.EndDateTime;

                // Recorded up front because moving the occurrence makes it a variance, and only
                // this flag tells Revert to undo that.
                if (null != this.appointment.RecurringAppointmentRoot && !this.appointment.IsVariance)
                    this.wasUnmodifiedOccurrence = true;
            }
            #endregion //Constructor

            #region Methods

            #region Revert
            internal void Revert(Owner initialOwner, bool revertOwner)
            {
                // Dates are restored before the owner and before UndoVariance, which then returns
                // the occurrence to its series.
                this.appointment.SetDateProperties(this.initialStart, this.initialEnd, true, true);

                // since we only want to do this on an overlapping view
                if (revertOwner)
                    this.appointment.Owner = initialOwner;

                // an occurrence that was not a variance when the drag started
                // is returned to its unmodified state
                if ( this.wasUnmodifiedOccurrence )
                    this.appointment.UndoVariance();
            }
            #endregion //Revert	

            #endregion //Methods

            #region Properties
            internal DateTime InitialStart { get { return this.initialStart; } }
            internal DateTime InitialEnd { get { return this.initialEnd; } }
            #endregion //Properties
        }
        #endregion //AppointmentDescriptor		
    }
}
