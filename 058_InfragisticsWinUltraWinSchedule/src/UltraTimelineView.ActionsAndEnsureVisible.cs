using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.IO.IsolatedStorage;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UIActionNotification;
using Infragistics.Win.UltraWinSchedule.TimelineView;


namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The classic Microsoft Outlook-style user interface for viewing timelines in days, weeks, months, and years.
	/// </summary>
    public partial class UltraTimelineView : Infragistics.Win.UltraWinSchedule.ControlWithActivityBase, Infragistics.Win.UltraWinSchedule.Timeline.ITimelineControl
    ,Infragistics.Shared.IUltraLicensedComponent
    ,Infragistics.Win.ISelectionManager
    ,System.ComponentModel.ISupportInitialize
	,Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.IUIActionNotifier
	,Infragistics.Win.UltraWinSchedule.IEmbeddableEditorOwner
	,Infragistics.Win.Touch.IGestureConsumer
	{
		#region Private methods
		/// <summary>
		/// Runs one timeline action for keyboard, mouse or code input and returns whether it took
		/// effect. Only keyboard input raises KeyActionPerforming (which can cancel the action) and
		/// KeyActionPerformed (only after a successful action). Edit mode is left first so the
		/// action never runs while an appointment is being edited.
		/// </summary>
		internal bool PerformActionHelper(UltraTimelineViewAction actionCode, bool shift, bool control, Infragistics.Win.UIActionNotification.UIAction uiAction)
		{		
			// Raise events if appropriate
			TimelineView.UIActionNotification.TimelineViewUIActionNotifier notifier = this.UIActionNotifier;

            if (uiAction == Infragistics.Win.UIActionNotification.UIAction.Keyboard)
            {
                Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.KeyActionPerformingEventArgs args = new Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.KeyActionPerformingEventArgs(uiAction, actionCode);

				// The action can be cancelled through KeyActionPerformingEventArgs.
				// 
                notifier.FireEvent(Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.TimelineViewUINotification.KeyActionPerforming, args);
				if ( args.Cancel )
					return false;
            }
			
			


			bool result = false;

			VisibleOwnersCollection visibleOwners = this.VisibleOwners;
			int ownerCount = visibleOwners.Count;
			Owner activeOwner = this.ActiveOwner;

			UltraCalendarInfo ci = this.CalendarInfo;
			
			TimelineView.EmbeddableEditorManager embeddableEditorManager = this.EmbeddableEditorManager;

			
			//unless the action itself exits edit mode, make sure that edit mode is exited first.
			if (actionCode != UltraTimelineViewAction.ExitEditModeSave 
				&&
 			    actionCode != UltraTimelineViewAction.ExitEditModeCancel)
			{
				// Whatever the action, this first call saves the pending edit. If it fails, the
				// action returns false and nothing else is changed.
				result = embeddableEditorManager.ExitEditMode(false, true);
				
				//if edit mode could not be exited, the action is not performed.
				if (!result)
					return result;
			}

			switch ((UltraTimelineViewAction)actionCode)
			{
				case UltraTimelineViewAction.FirstVisibleOwner:
					if (ownerCount > 0)
						result = EnsureOwnerVisibleHelper(visibleOwners[0], true, true, uiAction);
					break;
				case UltraTimelineViewAction.LastVisibleOwner:
					if (ownerCount > 0)
						result = EnsureOwnerVisibleHelper(visibleOwners[ownerCount - 1], false, true, uiAction);
					break;
				case UltraTimelineViewAction.PageUp:
				case UltraTimelineViewAction.PageDown:
					bool pageUp = ( actionCode == UltraTimelineViewAction.PageUp );

					int ownersInView = this.OwnersInView;
					if (ownerCount > 0)
					{
						int vscroll = this.ScrollManager.VScrollValue;

						// This steps a whole page of owners from the current vertical scroll
						// position and then clamps to the valid range. For example, with scroll
						// value 10 and 4 owners in view, PageUp targets index 6 and PageDown
						// targets 14. With 12 owners, 14 is clamped to 11.
						int ownerIndex = pageUp 
							? vscroll - ownersInView 
							: vscroll + ownersInView;

						ownerIndex = Math.Max(ownerIndex, 0);
						ownerIndex = Math.Min(ownerIndex, ownerCount - 1);

						result = EnsureOwnerVisibleHelper(ownerIndex, true, true, true, uiAction);
					}
					break;
				case UltraTimelineViewAction.PreviousVisibleOwner:
				case UltraTimelineViewAction.NextVisibleOwner:
					
					bool previous = ( actionCode == UltraTimelineViewAction.PreviousVisibleOwner );

					if (ownerCount > 0 && activeOwner != null)
					{
						// If the active owner is not among the visible owners, IndexOf gives -1.
						// "Next" then lands on index 0, and "previous" is clamped to 0.
						int index = visibleOwners.IndexOf(activeOwner);
						int ownerIndex = previous 
							? index - 1 
							: index + 1;
						ownerIndex = Math.Max(ownerIndex, 0);
						ownerIndex = Math.Min(ownerIndex, ownerCount- 1);

						result = EnsureOwnerVisibleHelper(ownerIndex, false, true, true, uiAction);
					}
					break;
				case UltraTimelineViewAction.ScrollToNextDay:
				case UltraTimelineViewAction.ScrollToBeginningOfCurrentDay:
				case UltraTimelineViewAction.ScrollToPreviousDay:
					
					bool nextDay = ( actionCode == UltraTimelineViewAction.ScrollToNextDay );
					bool prevDay = ( actionCode == UltraTimelineViewAction.ScrollToPreviousDay );
					
					DateTimeRange visibleRange = this.VisibleDateTimeRange;
					// Day, month and year scrolling all work from the date of the first visible
					// time, so the time of day is dropped. For example, a visible start of 15
					// March 14:30 gives 16 March 00:00 for next day and 14 March for previous day.
					// The "beginning of current day" action uses 15 March 00:00.
					DateTime day = visibleRange.StartDateTime.Date;
					DateTime value = nextDay
						? day.AddDays(1)
						: prevDay
						? day.AddDays(-1)
						: day.Date;

					result = this.ScrollManager.EnsureDateTimeVisible(value, true);
					
					break;
				case UltraTimelineViewAction.ScrollToNextMonth:
				case UltraTimelineViewAction.ScrollToBeginningOfCurrentMonth:
				case UltraTimelineViewAction.ScrollToPreviousMonth:
				{
					bool nextMonth = ( actionCode == UltraTimelineViewAction.ScrollToNextMonth );
					bool prevMonth = ( actionCode == UltraTimelineViewAction.ScrollToPreviousMonth );

					visibleRange = this.VisibleDateTimeRange;
					day = visibleRange.StartDateTime.Date;
					// For example, a visible start of 15 March gives 1 April for next month, 1
					// February for previous month, and 1 March for the current month.
					DateTime month = new DateTime(day.Year, day.Month, 1);
					value = nextMonth
						? month.AddMonths(1)
						: prevMonth
						? month.AddMonths(-1)
						: month;

					result = this.ScrollManager.EnsureDateTimeVisible(value, true);
					break;
				}
				case UltraTimelineViewAction.ScrollToNextYear:
				case UltraTimelineViewAction.ScrollToBeginningOfCurrentYear:
				case UltraTimelineViewAction.ScrollToPreviousYear:
				{
					bool nextYear = ( actionCode == UltraTimelineViewAction.ScrollToNextYear );
					bool prevYear = ( actionCode == UltraTimelineViewAction.ScrollToPreviousYear );

					visibleRange = this.VisibleDateTimeRange;
					day = visibleRange.StartDateTime.Date;
					// For example, a visible start in March of a year gives 1 January of the
					// following year, 1 January of the previous year, or 1 January of the same
					// year.
					DateTime year = new DateTime(day.Year, 1, 1);
					value = nextYear
						? year.AddYears(1)
						: prevYear
						? year.AddYears(-1)
						: year;

					result = this.ScrollManager.EnsureDateTimeVisible(value, true);
					break;
				}
				case UltraTimelineViewAction.PageLeft:
				case UltraTimelineViewAction.PageRight:
					
					DateNavigationDirection direction = ( actionCode == UltraTimelineViewAction.PageRight ) 
						                                ? DateNavigationDirection.Forward
														: DateNavigationDirection.Backward;
					
					// GetNextDate can return no value, for example when there is nowhere further
					// to page. In that case the action does nothing and returns false.
					DateTime? newDateTime = this.GetNextDate(direction);
					if (newDateTime.HasValue)
					{
						result = this.ScrollManager.EnsureDateTimeVisibleHelper(newDateTime.Value, 
							direction == DateNavigationDirection.Forward, true, UIAction.Keyboard);	
					}
					break;
				case UltraTimelineViewAction.SelectDateTimeRangeFirst:
				case UltraTimelineViewAction.SelectDateTimeRangeLast:
				{
					bool first = ( actionCode == UltraTimelineViewAction.SelectDateTimeRangeFirst );

					visibleRange = this.VisibleDateTimeRange;
					DateTime start = first ? visibleRange.StartDateTime : visibleRange.EndDateTime;

					this.EnsureDateTimeVisible(start, first);

					// we need activeOwner and to the first or the last visible date and time, either horizontally or vertically first.
					// then we need to create a TimeSlotDescriptor and call SelectionManager.Select
					DateTimeInterval interval = this.PrimaryInterval;
					TimeSpan normalIntervalSpan = interval.NormalSpan;
					// One second is taken off the normal interval span so the selected slot stays
					// inside a single interval. For a one-hour interval, "first" selects visible
					// start to start + 59:59, and "last" selects visible end - 59:59 to visible
					// end.
					TimeSpan normalIntervalSpanMinusFromMillsec = normalIntervalSpan.Subtract(TimeSpan.FromSeconds(1));
					DateTime orgEndDateTime = first
						? visibleRange.StartDateTime
						: visibleRange.EndDateTime.Subtract(normalIntervalSpanMinusFromMillsec);
					DateTime orgEndDateTimePlusPrimaryInterval = first
						? visibleRange.StartDateTime.Add(normalIntervalSpanMinusFromMillsec)
						: visibleRange.EndDateTime;

					// The selection is made only if the boundary date could be scrolled into view.
					// "first" scrolls to the slot start and "last" scrolls to the slot end.
					result = this.ScrollManager.EnsureDateTimeVisibleHelper(first ? orgEndDateTime : orgEndDateTimePlusPrimaryInterval, first, true, uiAction);	
					if (result)
					{
						TimeSlotDescriptor timeSlot = new TimeSlotDescriptor(this, this.ActiveOwner, orgEndDateTime, orgEndDateTimePlusPrimaryInterval);
						result = this.SelectionManager.Select(timeSlot, uiAction);
					}
					
					break;
				}
				case UltraTimelineViewAction.SelectDateTimeRangeNext:
				case UltraTimelineViewAction.SelectDateTimeRangePrevious:
				{
					// The active slot is preferred. The pivot slot is used only when there is no
					// active slot. If neither exists, the action returns false.
					TimeSlotDescriptor slot = this.SelectionManager.ActiveTimeSlot != null 
						? this.SelectionManager.ActiveTimeSlot 
						: this.SelectionManager.PivotTimeSlot;

					if (slot != null)
					{
						previous = ( actionCode == UltraTimelineViewAction.SelectDateTimeRangePrevious );

						// The slot start moves by one primary interval. Floor supplies the length
						// of the interval that contains the new start, so the new slot covers
						// exactly that one interval.
						DateTime nextLogicalTime = this.PrimaryInterval.GetNextDate(slot.StartTime, !previous);
						TimeSpan physicalOffset = TimeSpan.Zero;
						TimeSpan extentFromPhysical = TimeSpan.Zero;
						this.PrimaryInterval.Floor(nextLogicalTime, out physicalOffset, out extentFromPhysical);
						DateTime newEndDateTime = nextLogicalTime.Add(physicalOffset);

						// Moving backward scrolls to the start of the new slot, and moving forward
						// scrolls to its end. This way the edge in the direction of travel becomes
						// visible.
						result = this.ScrollManager.EnsureDateTimeVisibleHelper(
							previous ? nextLogicalTime : newEndDateTime,
							false, true, uiAction);	

						if (result)
						{
						    TimeSlotDescriptor timeSlot = new TimeSlotDescriptor(this, this.ActiveOwner, nextLogicalTime, newEndDateTime);
						    result = this.SelectionManager.Select(timeSlot, uiAction);
						}
					}
					break;
				}
				case UltraTimelineViewAction.SelectDateTimeRangeNextFromActivity:
				case UltraTimelineViewAction.SelectDateTimeRangePreviousFromActivity:
				{
					// get the collection
					//
					SelectedActivitiesCollectionBase selection = this.CalendarInfo.SelectedAppointments.Count > 0
						? (SelectedActivitiesCollectionBase)this.CalendarInfo.SelectedAppointments 
						: this.CalendarInfo.SelectedHolidays;

					// get the relavtive one
					//
					bool prev = ( actionCode == UltraTimelineViewAction.SelectDateTimeRangePreviousFromActivity );

					SelectNextPreviousTimeSlot(selection,prev,uiAction);
					break;
				}
				case UltraTimelineViewAction.ExtendSelectedDateTimeRangeForward:
				case UltraTimelineViewAction.ExtendSelectedDateTimeRangeBackward:
				{
					TimeSlotDescriptor pivotSlot = this.SelectionManager.PivotTimeSlot;
					TimeSlotDescriptor activeSlot = this.SelectionManager.ActiveTimeSlot;

					// Extending needs both an anchor (pivot) and a moving end (active slot).
					// SelectRange then extends from the pivot to the new one-interval slot next to
					// the active slot.
					if (pivotSlot != null && activeSlot != null)
					{
						previous = ( actionCode == UltraTimelineViewAction.ExtendSelectedDateTimeRangeBackward );

						DateTime origStartTime = activeSlot.StartTime;
						TimeSpan timeSpan = TimeSpan.Zero, extendFromPhysical = TimeSpan.Zero;
						DateTime nextLogicalTime = this.PrimaryInterval.GetNextDate(origStartTime, !previous);
						this.PrimaryInterval.Floor(nextLogicalTime, out timeSpan, out extendFromPhysical);
						DateTime newEndDateTime = nextLogicalTime.Add(timeSpan);

						result = this.ScrollManager.EnsureDateTimeVisibleHelper(
							previous ? nextLogicalTime : newEndDateTime,
							false, true, uiAction);	
						if (result)
						{
							TimeSlotDescriptor slot = new TimeSlotDescriptor(
								this, this.ActiveOwner, nextLogicalTime, newEndDateTime
							);
							this.SelectionManager.SelectRange(slot, uiAction);
						}
					}
					break;
				}
				case UltraTimelineViewAction.ClearSelectedDateTimeRange:
					// Clearing an already empty selection still counts as success.
					if (this.selectedDateTimeRange != null)
						result = SelectDateTimeRangeHelper(null, DateTime.MinValue, DateTime.MinValue, uiAction, true);
					else
						result = true;
					break;
				case UltraTimelineViewAction.AutoCreateAppointment:
					if (this.selectedDateTimeRange != null)
					{
						// if group by owners, get the active owner
						//
						bool isGroupByOwner = OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate;

						//if it's group by owners, we need the owner context
						//
						Owner owner = isGroupByOwner
							? this.ActiveOwner
							: null;

						//if a required component is not available continue;
						//
						if (isGroupByOwner == false || owner != null)
						{
							// get the start and end dates
							DateTime start = this.selectedDateTimeRange.StartDateTime;

							// The selection end is passed through ActivityBase.Ceiling before the
							// appointment is built.
							DateTime end = ActivityBase.Ceiling(this.selectedDateTimeRange.EndDateTime);

							// create new appointment
							//
							Appointment newAppt = new Appointment(start, end);
							newAppt.Owner = owner;

							newAppt.Subject = string.Empty;
							
							// Add can return null, in which case nothing further happens and the
							// result stays as it was after edit mode was exited.
							newAppt = ci.Appointments.Add(newAppt);

							// call EnterEditMode method
							//
							if (null != newAppt)
							{
								// Selected is read back after setting it, because the selection
								// may be refused. In that case the action returns false and edit
								// mode is not entered.
								newAppt.Selected = true;
								if (!newAppt.Selected ) 
									result = false;
								else
								{
									// The time range selection is cleared before edit mode begins,
									// so only the new appointment remains selected.
									this.ClearSelectedDateTimeRange(false, uiAction);

									result = this.EnterEditModeHelper(newAppt, true, uiAction);
								}
							}
						}
					}
					break;

				case UltraTimelineViewAction.LaunchAppointmentDialog:
				{
					// The dialog opens only when exactly one appointment is selected. Success is
					// judged by whether the appointment's dialog now exists.
					Appointment appt = ci.SelectedAppointments.Count == 1 ? ci.SelectedAppointments[0] : null;
					
					if ( null == appt )
						result = false;
					else
					{
						ci.DisplayAppointmentDialog(appt);
						result = appt.apptDialog != null;
					}
					break;
				}
				case UltraTimelineViewAction.EnterEditMode:
				{
					// Edit mode needs exactly one selected appointment. Zero or several selected
					// appointments leave the result as it was after the initial edit-mode exit.
					Appointment toEdit = ci.SelectedAppointments.Count == 1 ? ci.SelectedAppointments[0] : null;
					// Don't allow locked activities to be edited.
					// 
					if ( null != toEdit && false == toEdit.LockedResolved )
					{
						result = EnterEditModeHelper(toEdit, false, uiAction);
					}
					break;
				}
				case UltraTimelineViewAction.ExitEditModeSave:
				case UltraTimelineViewAction.ExitEditModeCancel:
				{
					bool save=actionCode == UltraTimelineViewAction.ExitEditModeSave;

					Appointment appt = embeddableEditorManager.EditModeActivity as Appointment;

					if ( null != appt )
						result = embeddableEditorManager.ExitEditMode( false, save );

					break;
				}
				case UltraTimelineViewAction.DeleteSelectedAppointments:
				{
					// Delete action should also exit the edit mode and cancel any changes so
					// it can be deleted. Added below if block.
					// 
					if ( null != this.embeddableEditorManager && this.embeddableEditorManager.IsInEditMode( ) )
					{
						result = this.embeddableEditorManager.ExitEditMode( false, true );
						if ( ! result )
							break;
					}

					// Locked appointments are skipped here but still remain in the collection
					// passed to the Deleting event. Only the unlocked ones are removed.
					SelectedAppointmentsCollection apps = ci.SelectedAppointments;
					bool anyNonRecurrenceRelatedSelectedApps = false;

					List<Appointment> appListToDelete = new List<Appointment>( apps.Count );

					// Don't allow locked activities to be deleted by the end-user.
					// 
					foreach ( Appointment appt in apps )
					{
						if ( appt.LockedResolved )
							continue;

						// The "non-recurrence" flag is set only by appointments with no recurrence
						// root. It is passed to the event args alongside the selection.
						if ( null == appt.RecurringAppointmentRoot )
						{
							anyNonRecurrenceRelatedSelectedApps = true;
						}

						appListToDelete.Add(appt);
					}

					SelectedAppointmentsDeletingEventArgs args = 
						new SelectedAppointmentsDeletingEventArgs(apps, anyNonRecurrenceRelatedSelectedApps);

					this.EventManager.FireEvent(TimelineViewEventIds.SelectedAppointmentsDeleting, args);

					// Set the return value properly if deleting was not aborted.
					// 
					result = ! args.Cancel;
					// Deletion happens only when the event was not cancelled and the resolved
					// message is non-empty. If the message is empty, nothing is deleted and the
					// result stays true.
					if ( ! args.Cancel && ! string.IsNullOrEmpty( args.MessageResolved ) )
					{
						bool deletingAllowed = true;
						if ( args.DisplayPrompt )
						{
							DialogResult prmptRes = Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show( 
								args.MessageResolved,
								SR.GetString("SelectedAppointmentsDeletingEventArgs_Default_Message_Caption"),
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Warning );

							// Any answer other than Yes keeps the appointments. The result remains
							// true because the event was not cancelled.
							deletingAllowed = DialogResult.Yes == prmptRes;
						}

						if ( deletingAllowed )
						{
							int deletedActivitiesCount = 0;
							foreach ( Appointment appt in appListToDelete )
							{
								bool removed = false;

								// Appointments that belong to a recurrence are deleted
								// through DeleteRecurringAppointment.
								// 
								if ( null != appt.RecurringAppointmentRoot )
									removed = ci.DeleteRecurringAppointment( appt );
								else
									removed = ci.Appointments.Remove( appt );
								
								if ( removed )
									deletedActivitiesCount++;
							}
							// The Deleted event fires if at least one appointment was removed,
							// even when others failed.
							if (deletedActivitiesCount > 0)
							{
								SelectedAppointmentsDeletedEventArgs delArgs = new SelectedAppointmentsDeletedEventArgs();
								this.EventManager.FireEvent(TimelineViewEventIds.SelectedAppointmentsDeleted, delArgs);
							}
							// For example, if 3 of 4 unlocked appointments are removed, Deleted
							// still fires but the result is false.
							result = deletedActivitiesCount == appListToDelete.Count;
						}
					}
					break;
				}
				case UltraTimelineViewAction.SelectNextActivity:
				case UltraTimelineViewAction.SelectPreviousActivity:
				{
					bool next = ( actionCode == UltraTimelineViewAction.SelectNextActivity );
					bool tabNextActivityMode = this.TabNavigationResolved == TabNavigation.NextActivity;
									
					SelectedAppointmentsCollection sel = this.CalendarInfo.SelectedAppointments;
					// Moving next starts from the first selected appointment, and moving previous
					// starts from the last. With no selection, null is passed as the starting
					// point.
					Appointment other = sel.Count > 0 ? (next?sel[0]:sel[sel.Count-1]) : null;

					result = this.TabNavigationCache.SelectNextOrPrevious(other, next, tabNextActivityMode, uiAction);
					break;
				}
				case UltraTimelineViewAction.ScrollHorizontalForward:
				case UltraTimelineViewAction.ScrollHorizontalBackward:
				case UltraTimelineViewAction.ScrollVerticalDown:
				case UltraTimelineViewAction.ScrollVerticalUp:
				{
					ScrollEventType scrollEventType = ScrollEventType.SmallIncrement;
                    Orientation orientation = Orientation.Horizontal;

					switch ((UltraTimelineViewAction)actionCode)
					{
						case UltraTimelineViewAction.ScrollHorizontalBackward:
							scrollEventType = ScrollEventType.SmallDecrement;
                            orientation = Orientation.Horizontal;
							break;
						case UltraTimelineViewAction.ScrollHorizontalForward:
							scrollEventType = ScrollEventType.SmallIncrement;
							orientation = Orientation.Horizontal;
							break;
						case UltraTimelineViewAction.ScrollVerticalUp:
							scrollEventType = ScrollEventType.SmallDecrement;
							orientation = Orientation.Vertical;
							break;
						case UltraTimelineViewAction.ScrollVerticalDown:
							scrollEventType = ScrollEventType.SmallIncrement;
							orientation = Orientation.Vertical;
							break;
					}

					// Scrolling by one small step always reports success, whether or not the
					// position actually changed.
					this.ScrollManager.Scroll(orientation, scrollEventType, uiAction);
					result = true;
					break;
				}
				
				default:
					return false;
			}

            // Successful keyboard actions are reported after the fact, and the element is marked
            // dirty for every action that reaches the end.
            if (result == true && uiAction == Infragistics.Win.UIActionNotification.UIAction.Keyboard)
            {
                Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.KeyActionPerformedEventArgs args = new Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.KeyActionPerformedEventArgs(uiAction, actionCode);

                //fire an event after the action code is performed
                notifier.FireEvent(Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.TimelineViewUINotification.KeyActionPerformed, args);
            }

			this.UIElement.DirtyChildElements(true);

			return result;
		}

		#region EnterEditModeHelper
		/// <summary>
		/// Scrolls the appointment into view and then enters edit mode on its embeddable editor
		/// element. The result is true only if the manager reports the appointment as being in edit
		/// mode.
		/// </summary>
		private bool EnterEditModeHelper(Appointment appointment, bool isAutoCreateAppointment, 
			Infragistics.Win.UIActionNotification.UIAction uiAction)
		{
			bool result = false;
			AppointmentUIElement appointmentElement = null;

			// Get the appointment element now since we need it to find the embeddable
			// element below.
			//
			result = this.EnsureAppointmentVisible( appointment, out appointmentElement );

			if ( result )
			{
				EmbeddableEditorBase appointmentEditor = this.AppointmentEditorResolved;
				EmbeddableUIElementBase embeddable = appointmentElement != null 
					? appointmentElement.GetDescendant( appointmentEditor.GetEmbeddableElementType( ) ) as EmbeddableUIElementBase
					: null;
				
				// If the appointment element has no descendant of the editor's element type, the
				// result stays true from the visibility step even though no editing starts.
				if ( embeddable != null )
				{
					// Pass in the calculated element since we already have it here.
					//
					this.embeddableEditorManager.EnterEditMode(
						appointment, embeddable, true, UIAction.Keyboard, isAutoCreateAppointment
					);

					// EnterEditMode returns void. Set the result from IsInEditMode.
					// 
					result = this.embeddableEditorManager.IsInEditMode( appointment );
				}
			}

			return result;
		}
		#endregion //EnterEditModeHelper

		#endregion // Private methods

		#region Public methods

		/// <summary>
		/// Performs shrinking the column widths down to the minimum resolved width required to display thier content.
		/// </summary>
		public void PerformColumnAutoResize()
		{
			TimelineViewColumnAutoSizing columnAutoSizing = this.ColumnAutoSizing;
			
			// When no auto sizing is set, the primary interval is sized.
			//
			if ( TimelineViewColumnAutoSizing.None == columnAutoSizing )
				columnAutoSizing = TimelineViewColumnAutoSizing.PrimaryIntervalOnly;

			this.PerformColumnAutoResize( columnAutoSizing );
		}

		/// <summary>
		/// Performs shrinking the column widths down to the minimum resolved width required to display thier content.
		/// </summary>
		/// <param name="columnAutoSizing">The <see cref="ColumnAutoSizing"/> requested.</param>
		public void PerformColumnAutoResize( TimelineViewColumnAutoSizing columnAutoSizing )
		{
			this.ColumnAutoSizingHelper( null, columnAutoSizing, UIAction.Code );
		}

		// Provide access to the embeddable editor owner
		#region EmbeddableEditorManager

		internal override IEmbeddableEditorOwner GetIEmbeddableEditorOwnerImplementation()
		{
			return this;
		}
		#endregion //EmbeddableEditorManager
		

		#region OnMouseDown
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// The editor manager sees the mouse press before base handling raises MouseDown.
			if (this.embeddableEditorManager != null)
				embeddableEditorManager.OnControlMouseDown(e);

			base.OnMouseDown(e);
		}
		#endregion //OnMouseDown	
	
		/// <summary>
		/// Returns the Appointment corresponding to the element at the specified point.
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		/// <remarks>
		/// <para ><b>Note:</b> If no Appointment object is corresponding to the specified point, nothing is returned.</para>
		/// </remarks>
		public Appointment AppointmentFromPoint( Point point )
		{
			UIElement mainElement	= this.UIElement;
			UIElement element		= mainElement != null ? mainElement.ElementFromPoint( point ) : null;

			Appointment appt		= element != null ? element.GetContext( typeof( Appointment ) ) as Appointment : null;

			return appt;

		}

		#endregion // Public methods

		#region Internal Methods
		#region OnViewStyleChanged

		/// <summary>
		/// Called when the ViewStyle property has changed.
		/// </summary>
		/// <param name="newValue">The new <see cref="ViewStyle"/></param>
		protected internal override void OnViewStyleChanged(ViewStyle newValue)
		{
			base.OnViewStyleChanged(newValue);

			// Update the ScrollBarView style property in ScrollBarInfo objects for horizontal
			// and vertical scrollbars.
			//
			Timeline.TimelineViewScrollManager sm = this.ScrollManager;
			Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle scrollBarViewStyle
				= newValue == ViewStyle.Office2007
				? Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007
				: Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Default;
			sm.HScrollBarInfo.ViewStyle = scrollBarViewStyle;
			sm.VScrollBarInfo.ViewStyle = scrollBarViewStyle;

			this.UIElement.DirtyChildElements( true );
		}

		#endregion //OnViewStyleChanged

		#region EnsureAppointmentVisible
		
		/// <summary>
		/// Scrolls the specified appointment into view.
		/// </summary>
		/// <param name="appointment">The appointment to be scrolled into view.</param>
		/// <returns>Returns a boolean value indicating whether the specified appointment was made visible.</returns>
		public bool EnsureAppointmentVisible(Appointment appointment)
		{
			AppointmentUIElement element = null;

			return EnsureAppointmentVisible( appointment, out element );
		}

		/// <summary>
		/// Scrolls the specified appointment into view.
		/// </summary>
		/// <param name="appointment">The appointment to be scrolled into view.</param>
		/// <param name="element">This out parameter is filled with UI element of the appointment that was brought into view. This parameter can be null.</param>
		/// <returns>Returns a boolean value indicating whether the specified appointment was made visible.</returns>
		public bool EnsureAppointmentVisible( Appointment appointment, out AppointmentUIElement element )
		{
			// Returns false without scrolling when the appointment is hidden, or when the view
			// hides all appointments or hides this all-day event.
			if ( null == appointment )
				throw new ArgumentNullException( "appointment" );

			element = null;

			// If the appointment is hidden then return false.
			//
			if ( true != appointment.VisibleResolved )
				return false;

			switch ( this.AppointmentVisibilityResolved )
			{
				case TimelineViewAppointmentVisibility.Hide:
					return false;
				case TimelineViewAppointmentVisibility.HideAllDayEvents:
					if ( appointment.AllDayEvent )
						return false;
					break;
			}

			bool success = false;

			Owner owner = null;

			if ( OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate )
			{
				Owner apptOwner = appointment.Owner;
				// An appointment with no owner is shown under the unassigned owner, so that owner
				// is scrolled into view. The owner passed to the activity area lookup stays null
				// in that case.
				if ( null == apptOwner )
					apptOwner = this.CalendarInfo.Owners.UnassignedOwner;
				else
					owner = apptOwner;

				success = EnsureOwnerVisible( apptOwner, false, true );
				if ( ! success )
					return false;
			}
			
			// At this point the appointment belongs to the visible owner (if TimelineViewOwnerGroupingStyle
			// is set to Separate). Next we need to scroll the appointment into the visible date.
			this.UIElement.VerifyChildElements( true );

			ActivityAreaUIElement scrollableElement = this.UIElement.GetDescendant( 
			    typeof( ActivityAreaUIElement ), owner ) as ActivityAreaUIElement;
            
			ActivityUIElementBase outElement = null;
			success = EnsureActivityVisible( appointment, scrollableElement, UIAction.Code, out outElement );
			element = outElement as AppointmentUIElement;
			return success;
		}

		#endregion // EnsureAppointmentVisible
			
		#region EnsureHolidayVisible
		
		/// <summary>
		/// Make the holiday visible by scrolling.
		/// </summary>
		/// <param name="holiday"></param>
		/// <returns></returns>
		public bool EnsureHolidayVisible( Holiday holiday )
		{
			HolidayUIElement element = null;

			return EnsureHolidayVisible( holiday, out element );
		}
		
		#endregion // EnsureHolidayVisible

		#region EnsureHolidayVisible - With Out Element
		
		/// <summary>
		/// Make the holiday visible by scrolling.
		/// </summary>
		/// <param name="holiday"></param>
		/// <param name="element"></param>
		/// <returns></returns>
		public bool EnsureHolidayVisible( Holiday holiday, out HolidayUIElement element )
		{
			if ( null == holiday )
				throw new ArgumentNullException( "holiday" );

			element = null;
			// A hidden holiday visibility setting means the holiday can never be scrolled to.
			if ( TimelineViewHolidayVisibility.Hide == this.holidayVisibility )
				return false;

			bool success = false;

			// See if we need to scroll an owner into view.
			//
			if ( TimelineViewHolidayVisibility.ShowForUnassignedOwner == this.holidayVisibility && 
				TimelineViewOwnerGroupingStyle.Separate == this.OwnerGroupingStyleResolved )
			{
				Owner unassignedOwner = this.CalendarInfo.Owners.UnassignedOwner;
				if ( ! unassignedOwner.Visible )
					return false;

				success = EnsureOwnerVisible( unassignedOwner );
				if ( ! success )
					return false;				
			}

			ActivityUIElementBase outElement = null;
			ActivityAreaUIElement activityAreaElement = this.UIElement.GetDescendant( typeof( ActivityAreaUIElement ) ) as ActivityAreaUIElement;
			success = EnsureActivityVisible( holiday, activityAreaElement, UIAction.Code, out outElement );
			element = outElement as HolidayUIElement;
			return success;
		}
		
		#endregion // EnsureHolidayVisible - With Out Element

		private bool EnsureActivityVisible( ActivityBase activity,
			ActivityAreaUIElement activityAreaElement,
			Infragistics.Win.UIActionNotification.UIAction uiAction,
			out ActivityUIElementBase element )
		{
			return this.EnsureActivityVisible( activity,
				activityAreaElement, true, uiAction, out element );
		}

		/// <summary>
		/// Returns true with the existing element if the activity is already laid out. Otherwise it
		/// scrolls the start date into view (when requested), works out the row layout, scrolls the
		/// owner's activity area to the activity's row, and looks up the element again.
		/// </summary>
		internal bool EnsureActivityVisible(
			ActivityBase activity,
			ActivityAreaUIElement activityAreaElement,
			bool scrollDateIntoView,
			Infragistics.Win.UIActionNotification.UIAction uiAction,
			out ActivityUIElementBase element )
		{
			if ( null == activity )
				throw new ArgumentNullException("activity");

			// If GroupByOwners style is not Separate then owners are ignored.
			bool activeOwner = this.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate;

			element = null;

			// When no activity area element was specified, look it up for the activity's owner.
			if (null == activityAreaElement)
			{
				Owner areaOwner = activeOwner ? activity.Owner : null;
				activityAreaElement = this.UIElement.GetDescendant( typeof( ActivityAreaUIElement ), areaOwner ) as ActivityAreaUIElement;
			}

			// This occurs when we try to scroll an element into view that has just been deleted. 
			if (null == activityAreaElement)
				return false;

			Type elementType = activity is Appointment ? typeof( AppointmentUIElement ) : typeof( HolidayUIElement );
			ActivityUIElementBase actElement = activityAreaElement.GetDescendant(
				elementType, activity ) as ActivityUIElementBase;
			if ( null != actElement )
			{
				element = actElement;
				return true;
			}

			// First make sure to scroll the activitie's start date time into view by scrolling.
			bool success = false;

			if ( scrollDateIntoView )
			{
				success = this.ScrollManager.EnsureDateTimeVisibleHelper(
					activity.Start, true, true, uiAction );

				if ( ! success )
					return false;

				// Cached column positions are cleared after scrolling so the visible range
				// computed below reflects the new position.
				this.ScrollManager.ClearColumnPositionCache( );
			}

			Rectangle areaRect = activityAreaElement.RectInsideBorders;
			Timeline.TimelineViewScrollManager scrollMgr = this.ScrollManager;
			Owner owner = activeOwner ? activity.Owner : null;

			DateTime newStartDateTime, newEndDateTime;
			DateTimeRange visibleRange = this.ScrollManager.GetVisibleDateTimeRange( out newStartDateTime, out newEndDateTime );
			// The layout is recalculated from the activities in the new visible range. This gives
			// the row index for the activity before its element exists.
			List<ActivityBase> activitiesList = ActivityPositioningCalculator.GetActivities( 
					this, owner, newStartDateTime, newEndDateTime, this.AppointmentVisibilityResolved, this.HolidayVisibility,
					this.MinimumActivityDurationResolved );

			Dictionary<ActivityBase, ActivityPositioningCalculator.ActivityPositioningHelper> activityPositioningTable = null;
			int minRowIndexOfScrolledToDay = -1;
			bool drawnBasedOnTime = false;
			int numberOfRowsPerPage = 0;
			int targetTop = 0;
			success = ActivityPositioningCalculator.CalculateLayout(
					this, activitiesList, areaRect,
					ref targetTop, true, out drawnBasedOnTime, out activityPositioningTable,
					out minRowIndexOfScrolledToDay, out numberOfRowsPerPage );
				
			if ( false == success )
				return false;

			ActivityPositioningCalculator.ActivityPositioningHelper apvm;
			if ( activityPositioningTable.TryGetValue( activity, out apvm ) )
			{
				// Negative row indexes become 0. Positive ones are capped at
				// minRowIndexOfScrolledToDay minus the rows per page.
				int rowIndexToScrollVerticallyTo = System.Math.Max( apvm.RowIndex, 0 );
				if ( rowIndexToScrollVerticallyTo > 0 )
				{
					int maxRowIndex = minRowIndexOfScrolledToDay - numberOfRowsPerPage;
					rowIndexToScrollVerticallyTo = System.Math.Min( rowIndexToScrollVerticallyTo, maxRowIndex );
				}

				// Pass in notifyScrollBar as false in the call to SetOwnerActivityScrollPosition.
				// 
				scrollMgr.SetOwnerActivityScrollPosition( owner, rowIndexToScrollVerticallyTo, false );

				// Child elements are marked dirty, rebuilt and repainted so the element can be
				// found at its new scroll position.
				this.UIElement.DirtyChildElements( false );

				this.UIElement.VerifyChildElements();

                this.Refresh();
                element = activityAreaElement.GetDescendant(elementType, activity) as ActivityUIElementBase;
			}

			// True only when the activity's element exists after scrolling. If the activity was
			// not in the layout table, the result is false.
			success = null != element;
			return success;
		}

		#endregion // Internal Methods

		// Added new API to BeginEdit of appointments.
		#region BeginAppointmentEdit

		/// <summary>
		/// Begins editing the specified appointment. 
		/// </summary>
		/// <param name="appointment">Appointment to edit.</param>
		/// <returns>True if the specified appointment was set in edit mode successfully.</returns>
		/// <exception cref="ArgumentNullException">Thrown when specified appointment is null.</exception>
		/// <exception cref="Exception">Thrown when the specified appointment does not belong to this UltraTimelineView instance.</exception>
		/// <remarks>
		/// This editing API does not require that the user click on an appointment to edit. Using this 
		/// function, appointments can be edited by code.
		/// </remarks>
		public bool BeginAppointmentEdit( Appointment appointment )
		{
			if ( null == appointment )
				throw new ArgumentNullException( "appointment" );

			UltraCalendarInfo ci = appointment.CalendarInfo;
			// The appointment must belong to this control's calendar info. Appointments with no
			// calendar info are rejected too.
			if ( null == ci || ci != this.CalendarInfo )	
				throw new Exception( SR.GetString( "UltraTimelineView_Exception_BeginAppointmentEdit", appointment.Subject ) );

			// First make the appointment visible. Which will scroll it to the appropriate
			// location making it visible to the user.
			//
			bool retVal = false;
			// Selecting with the second argument set to true brings the appointment into view. If
			// the selection fails, editing is not attempted.
			retVal = SelectionManager.Select( appointment, true, UIAction.Code );
			if ( ! retVal )
				return retVal;

			// need to set the last selected appointment because if this control was not focused
			// we wouldn't get the mouse click to be able to set last selected appointments.
			//
			EmbeddableEditorManager.SetLastSelectedAppointment( appointment );

			// Now since we're going to edit an existing appointment, perform that action.
			retVal = PerformActionHelper( UltraTimelineViewAction.EnterEditMode, false, false, UIAction.Code );

			return retVal;
		}

		#endregion // BeginAppointmentEdit

		#region DateTimeFromPoint

		/// <summary>
		/// Converts the specified point into a date time as well as indicates the row and column header elements that
		/// this specified point is hovering over.
		/// </summary>
		/// <param name="point">Point whose date time you want to find.</param>
		/// <param name="timeSlotElement">The time slot calculated from the specified point.</param>
		/// <returns>Returns the DateTime associated with the specified point. Returns null if the spcified point does not correspond to any DateTime.</returns>
		/// <remarks>
		/// <p class="body">This function basically provides the same functionality as the <see cref="IndicateElementsUnderPoint"/>
		/// except that instead of sending notifications when the user's mouse is over a point as the user moves the mouse,
		/// this function returns the information immediately.</p>
		/// </remarks>
		public System.Nullable<DateTime> DateTimeFromPoint( Point point, out TimeSlotUIElement timeSlotElement )
		{
			ColumnHeaderUIElement columnHeaderElement = null;
			return DateTimeFromPoint( point, out columnHeaderElement, out timeSlotElement );
		}
		
		#endregion // DateTimeFromPoint

		#region DateTimeFromPoint - no time slot elements

		/// <summary>
		/// Converts the specified point into a date time as well as indicates the row and column header elements that
		/// this specified point is hovering over.
		/// </summary>
		/// <param name="point">Point whose date time you want to find.</param>
		/// <param name="columnHeaderElement">Out parameter that's filled with the column header element that the point is hovering over.</param>
		/// <returns>Returns the DateTime associated with the specified point. Returns null if the spcified point does not correspond to any DateTime.</returns>
		/// <remarks>
		/// <p class="body">This function basically provides the same functionality as the <see cref="IndicateElementsUnderPoint"/>
		/// except that instead of sending notifications when the user's mouse is over a point as the user moves the mouse,
		/// this function returns the information immediately.</p>
		/// </remarks>
		public System.Nullable<DateTime> DateTimeFromPoint( Point point, out ColumnHeaderUIElement columnHeaderElement )
		{
			TimeSlotUIElement timeSlotElement = null;
			return DateTimeFromPoint( point, out columnHeaderElement, out timeSlotElement );
		}
		
		#endregion // DateTimeFromPoint - no time slot elements
	}
}
