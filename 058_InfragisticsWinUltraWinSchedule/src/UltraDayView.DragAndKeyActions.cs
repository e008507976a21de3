using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Security.Permissions;

using Infragistics.Win;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.Touch;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// An UltraWinSchedule component that is used to to view data in a day view.
	/// </summary>
	public partial class UltraDayView : ControlWithActivityBase, IUltraLicensedComponent, ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient, IGestureConsumer
	{
		#region Drag/Drop Support Methods

		/// <summary>
		/// Drags the specified appointments into the all-day event area.
		/// </summary>
		/// <param name="msginfo"></param>
		private void DragAppointmentsIntoAllDayEventArea( MouseMessageInfo msginfo )
		{
			if ( this.appointmentDragData == null )
				return;

            int msgInfoX = Utilities.GetZoomedValue(msginfo.X, this.ZoomFactor, true);
            int msgInfoY = Utilities.GetZoomedValue(msginfo.Y, this.ZoomFactor, true);

            DayUIElement elem = this.DayNearestPoint(new Point(msgInfoX, msgInfoY));
			Debug.Assert( elem != null );
			if ( elem == null )
				return;

            // 5/25/05 NA 2005.2 Groupings
		    if ( this.groupingStyle != DayViewGroupingStyle.NoGrouping && elem.Owner != null && elem.Owner.Locked )
				return;

			// 1/26/05 Implemented new MouseMove Approach
			// reset this member to false so that the next time we drag 
			// into a timeslot, the drag delta can be removed properly
			this.appointmentDragData.ReceivedInitialTimeSlotDrag = false;

			Appointment appt			= null;
			object[]	selectedAppts;

			bool cancel					= false;
			Point clientMousePosition   = new Point(msginfo.X, msginfo.Y);
			CancelableAppointmentsEventArgs cancelArgs = null;
			EventArgs eventArgs			= null;

            // 6/28/04 AllDayEvents should not be moved into when the appointment's last drag was also in the 
			// all-day event area.
			if ( this.appointmentDragData.LastAllDayEventAreaDragDate.Date == elem.Date )
			{
				if ( this.debugging )
					Debug.WriteLine("Skipping drag in AllDay area (Last date: " + this.appointmentDragData.LastAllDayEventAreaDragDate.Date.ToString() + ", New: " + elem.Date.ToString() );

                // 5/23/05 NA 2005.2 Groupings
                // 
				// ----------------------------------------------------------------------
                if ( this.groupingStyle != DayViewGroupingStyle.NoGrouping )
                {
					#region Copied from below

					// before we verify that we can allow the drag-operation, check to see if the ownership is changing
					// by calling BeforeAppointmentMoved()
					//
					cancelArgs = new CancelableAppointmentsEventArgs( this.CalendarInfo.SelectedAppointments.SelectedAppointmentsArray );
					this.FireEvent( DayViewEventIds.BeforeAppointmentsMoved, cancelArgs );

					// 2/5/04
					// OutlookBar Sample app - gave an error while dragging appointments.
					// Following apptDrag will be null when the form is going away.
					//
					if ( this.appointmentDragData == null )
						return;

					cancel = cancelArgs.Cancel;

					if ( !cancel )
						cancel = !this.FireAppointmentsDraggingHelper( elem.Date.Date, this.OwnerFromPoint(clientMousePosition), true );

					// 10/29/04 check to see if IsDraggingAppointments, 
					// FireAppointmentsDraggingHelper potentially canceled the drag-operation
					if ( cancel || !this.IsDraggingAppointments )
						return;

					// from here on, the drag-operation has been validated
					//
					selectedAppts = this.CalendarInfo.SelectedAppointments.All;
					foreach( object obj in selectedAppts )
					{
						appt = obj as Appointment;

						// 5/25/05 NA 2005.2 Groupings - if Locked, do not switch owner
						if ( !appt.LockedResolved )
							// change the ownership
							if ( appt.Owner != elem.Owner )
								appt.Owner = elem.Owner;
					}

					eventArgs = new AfterAppointmentsMovedEventArgs( this.CalendarInfo.SelectedAppointments.SelectedAppointmentsArray );
					this.FireEvent( DayViewEventIds.AfterAppointmentsMoved, eventArgs );
                    
					#endregion  // Copied from below
                                        
                }
                // ----------------------------------------------------------------------

				return;
			}

			// before we verify that we can allow the drag-operation, check to see if the ownership is changing
			// by calling BeforeAppointmentMoved()
			//
			cancelArgs = new CancelableAppointmentsEventArgs( this.CalendarInfo.SelectedAppointments.SelectedAppointmentsArray );
			this.FireEvent( DayViewEventIds.BeforeAppointmentsMoved, cancelArgs );

			// 2/5/04
			// OutlookBar Sample app - gave an error while dragging appointments.
			// Following apptDrag will be null when the form is going away.
			//
			if ( this.appointmentDragData == null )
				return;
			cancel = cancelArgs.Cancel;
			if ( !cancel )
				cancel = !this.FireAppointmentsDraggingHelper( elem.Date.Date, this.groupingStyle != DayViewGroupingStyle.NoGrouping ? this.OwnerFromPoint(clientMousePosition) : this.appointmentDragData.OriginOwner ,true);

			// 11/18/04 UWC73
			// Check to see if IsDraggingAppointments. FireAppointmentsDraggingHelper may have
			// canceled the drag operation indirectly in which case we don't want to fire events.
			//
			if ( cancel || !this.IsDraggingAppointments)
				return;

			if ( this.debugging )
				Debug.WriteLine("About to move appointments into the AllDayEventArea");

			selectedAppts = this.CalendarInfo.SelectedAppointments.All;
			DateTime elemDate = elem.Date;
			// originMatches is true when the drop returns to the exact date and owner the drag
			// started from, with an end time at the latest time of that same day. In that case the
			// appointments get back their original values instead of being shifted.
			bool originMatches = elemDate == this.appointmentDragData.OriginStartDateTime &&
				elem.Owner == this.appointmentDragData.OriginOwner &&
				UltraCalendarInfo.ForceLatestTimeOfDay( elemDate ) == this.appointmentDragData.OriginEndDateTime;
            foreach( object obj in selectedAppts )
			{
				appt = obj as Appointment;

				if ( this.debugging )
					Debug.WriteLine("    Processing appointment '" + appt.Subject + "'");

                // 5/25/05 NA 2005.2 Groupings - if Locked, do not move
                if ( !appt.LockedResolved ) 
				{
					// get the appointment info object
					AppointmentInfo apptInfo = this.appointmentDragData.GetAppointmentInfo( appt );

					if ( originMatches )
					{
						// reset the appointments properties - even if they are not different.
						// this is so that we can within appointmentsMoved event handlers test
						// to see if the appointment info has changed
						appt.StartDateTime			= apptInfo.OriginalStartDateTime;
                        appt.StudyKeys                  = apptInfo.OriginalStudies;
						appt.SPS_ID					= apptInfo.SPS_ID;
						appt.EndDateTime			= apptInfo.OriginalEndDateTime;
						appt.AllDayEvent			= apptInfo.OriginalAllDayEvent;
						appt.Owner					= apptInfo.OriginalOwner;
						
						apptInfo.DatesAdjusted		= true;
					}
					else
					{
						// 5/25/05 NA 2005.2 Groupings - if grouped, set appt owner to elem.Owner
						if (this.groupingStyle != DayViewGroupingStyle.NoGrouping)
							appt.Owner = elem.Owner;

						// LOGICAL DAY
						bool originalDisplayInAllDayEventArea = DisplayAppointmentInAllDayEventArea( appt );
                    
						DateTime newStartTime;

						if (originalDisplayInAllDayEventArea)
						{
							// get the offset of the origin date as it relates to the new element.Date
							// so that the appointment can be moved without adjusting its start time or results
							// in unnecessarily adjusting its start time
							TimeSpan originOffsetFromNewDate = appointmentDragData.OriginStartDateTime.Date.Subtract( apptInfo.OriginalStartDateTime.Date );

							// offset the element Date by the origin offset above to get a new date time so that if an appointment
							// is moved into the all-day-event area, dragged to a new date and dragged back to the
							// all-time-event area, the time will be adjusted properly. If the element.Date is used
							// instead to set the start time, then the time will always be adjusted to the new element.Date, rather
							// than back to the orginal date's time
							//
							newStartTime = elem.Date.Subtract( originOffsetFromNewDate );

							// then do not change the appointment's start/end times, but rather offset them by the time
							// difference between the appointment's original date and new date
							TimeSpan timeDiff = newStartTime.Subtract( appt.StartDateTime.Date );
							appt.OffsetStartTime( timeDiff );

						}
						else
						{
							// 8/2/04 AllDayEvent should not be changed if the appointment was not an allday event already
							if ( apptInfo.OriginalDisplayInAllDayEventArea )
							{
								appt.AllDayEvent = apptInfo.OriginalAllDayEvent;
								
								// get the offset of the origin date as it relates to the new element.Date
								newStartTime = elem.Date.Subtract( apptInfo.OriginalOffsetFromPrimaryAppointment );

								// always add the original start time of the appointment 
								newStartTime = newStartTime.Add( apptInfo.OriginalStartDateTime.TimeOfDay );
							}
							else
							{
								// 8/2/04
								// need to make the appt an all day event since it's not displayed in the allday area initially
								appt.AllDayEvent = true;

								// get the offset of the origin date as it relates to the new element.Date
								TimeSpan originOffsetFromNewDate = appointmentDragData.OriginStartDateTime.Date.Subtract( apptInfo.OriginalStartDateTime.Date );

								// offset the element Date by the origin offset above to get a new date time so that if an appointment
								// is moved into the all-day-event area, dragged to a new date and dragged back to the
								// all-time-event area, the time will be adjusted properly. If the element.Date is used
								// instead to set the start time, then the time will always be adjusted to the new element.Date, rather
								// than back to the orginal date's time
								//
								newStartTime = elem.Date.Subtract( originOffsetFromNewDate );								
							}

							appt.StartDateTime	= newStartTime;
						
							// The original duration is applied again after the start has moved.
							// For example, 09:00 to 10:30 gives 1h30, so a new start of 14:00 ends
							// at 15:30.
							TimeSpan diff	= apptInfo.OriginalEndDateTime - apptInfo.OriginalStartDateTime;

							appt.EndDateTime = appt.StartDateTime.Add( diff );
                    
							// LOGICAL DAY
							if ( this.CalendarInfo.IsLogicalDayDifferent )
								appt.MoveIntoToLogicalDay();

							apptInfo.DatesAdjusted		= true;
						}
					}
				}
			}

			// dirty the child elements, since not over a timeslot, there won't
			// be any highlighting
			this.ControlUIElement.DirtyChildElements( false );			
			this.ControlUIElement.Invalidate( true );

			eventArgs = new AfterAppointmentsMovedEventArgs( this.CalendarInfo.SelectedAppointments.SelectedAppointmentsArray );
			FireEvent( DayViewEventIds.AfterAppointmentsMoved, eventArgs );

			// 10/29/04 check to see if IsDraggingAppointments
			// FireAppointmentsDraggingHelper potentially canceled the drag-operation
			if ( this.IsDraggingAppointments )
			{
				// cache the element date
				this.appointmentDragData.LastAllDayEventAreaDragDate	= elem.Date;

				// 12/9/04 LastTimeSlot should be updated to reflect new "real" (non-surrogate) UIElement.
                // When an event is moved into and out of the AllDay area, the child elements get recreated.
				// This causes the SelectableItem of the timeslot element to lose its reference to the UIElement
				// and the Drag/Drop algorithm is no longer able to drag into a TimeSlotUIElement, unless the mouse
				// is moved out and into a timeslot in the day area.
				DayUIElement elemDayElement = this.appointmentDragData.LastTimeSlot != null ? this.appointmentDragData.LastTimeSlot.GetAncestor(typeof(DayUIElement)) as DayUIElement : null;

				// Only when the last time slot belongs to the same day as elem is it replaced
				// by the matching slot under elem. This keeps a later drag back into a time slot
				// working after the elements have been recreated.
				if ( elemDayElement != null && elemDayElement.Date == elem.Date )
				{
					// loop through the children elements of the AllDayEventAreaElement
					TimeSlotUIElement newTSE = null;
					for ( int i = 0; i < elem.ChildElements.Count; i++ )
					{
						// look for new UIElement with our new "real" (non-surrogate) SelectableItem
						// and update LastTimeSlot to that value
						newTSE = elem.ChildElements[i] as TimeSlotUIElement;
						if ( newTSE != null )
						{
							// The match is on TimeSlotIndex. In the all-day area both sides are
							// index 0.
							if ( newTSE.TimeSlotIndex == this.appointmentDragData.LastTimeSlot.TimeSlotIndex ) // both 0
							{
								this.appointmentDragData.LastTimeSlot = newTSE;
								// get out of the for loop, since we found new UIElement
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Drags the specified appointment to the closest timeslot based
		/// on the mouse position
		/// </summary>
		/// <param name="msginfo"></param>
		private void DragAppointmentsToTimeSlot( MouseMessageInfo msginfo )
		{
			if ( this.appointmentDragData == null )
				return;

			// 4/5/02
			// reset this member to null so that we save the last 
			// drag date in the while the dragging is into the time
			// slots are in appointment's area.
			this.appointmentDragData.LastAllDayEventAreaDragDate	= DateTime.MinValue;

            int msgInfoX = Utilities.GetZoomedValue(msginfo.X, this.ZoomFactor, true);
            int msgInfoY = Utilities.GetZoomedValue(msginfo.Y, this.ZoomFactor, true);

            TimeSlotUIElement elem = this.TimeSlotNearestPoint(new Point(msgInfoX, msgInfoY), true);
			if ( elem == null )
				return;

			if ( elem != null )
			{
				DayUIElement ancestorDayElem = elem.GetAncestor(typeof(DayUIElement)) as DayUIElement;
				Debug.Assert( ancestorDayElem != null );

				Owner owner;
				
				if ( ancestorDayElem != null )
					owner = ancestorDayElem.Owner;
				else
					owner = this.appointmentDragData.OriginOwner;
			
				// 5/25/05 NA 2005.2 Groupings
                if (this.groupingStyle != DayViewGroupingStyle.NoGrouping && owner.Locked)
					return;

				Appointment appt	= null;
				Point clientMousePosition = new Point(msginfo.X, msginfo.Y);

				//	the length of date time of the element is one pixel
				//	it moves on every mouse move
				if ( !this.appointmentDragData.ReceivedInitialTimeSlotDrag || this.appointmentDragData.LastTimeSlot.StartDateTime != elem.StartDateTime )
				{
					// if the mouse moved out of the day area to the left or right, we will not get
					// a null element, but rather the time slot originally used to initiate the drag
					if ( elem != null && this.appointmentDragData.LastTimeSlot == elem && this.appointmentDragData.InitialTimeSlot == elem )
						// don't update adjustment - mouse is over a surrogate
						// even though it's the same surrogate as the last time, still about
						// to enter it, so calculations will be off
						return;
				
					object[]	selectedAppts	= this.CalendarInfo.SelectedAppointments.All;
					
					//	reset this member so that we can adjust the amount to move
					//	to correspond with the location on the timeslot the drag was 
					//	initated from
					bool receivedInitialTimeSlotDrag = this.appointmentDragData.ReceivedInitialTimeSlotDrag;
					this.appointmentDragData.ReceivedInitialTimeSlotDrag = true;

					// logical day
					if ( receivedInitialTimeSlotDrag && 
						ancestorDayElem != null && 
						this.CalendarInfo.LogicalDayDuration != UltraCalendarInfo.defaultLogicalDayDuration )
					{
						// Shift relative to the drag origin. If moving any unlocked appointment by
						// this amount pushes its end past the logical-day end, or its start before
						// the logical-day start, the whole move is abandoned for this mouse move.
						TimeSpan dragDelta = elem.StartDateTime.Subtract(this.appointmentDragData.OriginStartDateTime );

						System.Diagnostics.Debug.WriteLine("dragDelta = " + dragDelta.ToString());

						DateTime logicalStart = ancestorDayElem.Date;
						DateTime logicalEnd = logicalStart;
						this.CalendarInfo.GetLogicalDayExtent( ancestorDayElem.Date, out logicalStart, out logicalEnd, false );

						foreach( object obj in selectedAppts )
						{
							appt = obj as Appointment;
							
							// 5/12/05 NA 2005.2 Groupings - if the Owner is locked, do not touch the appointment
							if ( appt.LockedResolved )
								continue;
							
							AppointmentInfo apptInfo = this.appointmentDragData.GetAppointmentInfo( appt );
							DateTime endTime	= apptInfo.OriginalEndDateTime.Add( dragDelta );
							DateTime originOfEndTime = apptInfo.OriginalEndDateTime;
							if ( this.CalendarInfo.DoesDateIntersectWithAnyLogicalDay( originOfEndTime ) &&
								endTime > logicalEnd )
								return;

							DateTime startTime = apptInfo.OriginalStartDateTime.Add( dragDelta );
							DateTime originOfStartTime = apptInfo.OriginalStartDateTime;
							if ( this.CalendarInfo.DoesDateIntersectWithAnyLogicalDay( originOfStartTime ) &&
								startTime < logicalStart )
								return;
						}

					}
					// logical day

					if ( this.debugging )
						Debug.WriteLine("About to calculate adjustment amount (current start time: "
							+ this.CalendarInfo.SelectedAppointments[0].StartDateTime.ToString() + ")" );

					// The distance from the last slot. If it is zero after the first drag and the
					// primary appointment is not an all-day event, nothing has changed.
					TimeSpan adjustmentTime = elem.StartDateTime - this.appointmentDragData.LastTimeSlot.StartDateTime;

					// 5/5/05 BR03637 / UWC99
					// Added some code to deal with situations where you mouse down in the beginning of a timeslot
					// and drag the next time slot. In that case, we need to look at the primary appointment and see
					// if its allday. This fix may not get applied if the developer overrides ProcessAppointmentMoved
					// because the next_date would not become the svw's date in that case.
					// 
					if ( receivedInitialTimeSlotDrag && 0 == adjustmentTime.TotalMinutes && null != this.appointmentDragData.PrimaryAppointment
						&& ! this.appointmentDragData.PrimaryAppointment.AllDayEvent )
						return;
					
					CancelableAppointmentsEventArgs cancelArgs = new CancelableAppointmentsEventArgs( this.CalendarInfo.SelectedAppointments.SelectedAppointmentsArray );
					FireEvent( DayViewEventIds.BeforeAppointmentsMoved, cancelArgs );

					// 2/5/04
					// OutlookBar Sample app - gave an error while dragging appointments.
					// Following apptDrag will be null when the form is going away.
					//
					if ( this.appointmentDragData == null )
						return;

					bool cancel = cancelArgs.Cancel;
					if ( !cancel )
						cancel = !this.FireAppointmentsDraggingHelper( 
							elem.StartDateTime , 
                            // 5/25/05 NA 2005.2 Groupings
                            this.groupingStyle == DayViewGroupingStyle.NoGrouping ? this.appointmentDragData.OriginOwner : this.OwnerFromPoint(clientMousePosition),
							false);

					if ( !cancel && this.IsDraggingAppointments)
					{
						//	now move appointments the adjustment amount calculcated above
						//
						if ( this.debugging )
							Debug.WriteLine("About to adjust appointments by " + adjustmentTime.TotalMinutes.ToString() + " minutes");

						// The primary appointment is put first, because after the loop appt holds
						// the last one processed and index 0 is the one whose values are copied
						// below.
						EnsurePrimaryAppointmentIsFirst(ref selectedAppts, this.appointmentDragData.PrimaryAppointment );
                        
                        // 7/13/04 the appointments should always assume the owner of the supplied element
						bool originMatches = elem.StartDateTime == this.appointmentDragData.OriginStartDateTime &&
							owner == this.appointmentDragData.OriginOwner &&
							elem.EndDateTime == this.appointmentDragData.OriginEndDateTime;

                        foreach( object obj in selectedAppts )
						{
							appt = obj as Appointment;
							
							// 5/12/05 NA 2005.2 Groupings - if the Owner is locked, do not touch the appointment
							if ( appt.LockedResolved )
								continue;
							
							// get the appointment info object
							AppointmentInfo apptInfo = this.appointmentDragData.GetAppointmentInfo( appt );

							// StudyKeys are restored from the drag data before every move, whether
							// or not the origin matches.
							appt.StudyKeys = apptInfo.OriginalStudies;

							if ( originMatches )
							{
								// reset the appointments properties - even if they are not different.
								// this is so that we can within appointmentsMoved event handlers test
								// to see if the appointment info has changed
                                appt.StartDateTime = apptInfo.OriginalStartDateTime;
								appt.EndDateTime = apptInfo.OriginalEndDateTime;
								appt.AllDayEvent = apptInfo.OriginalAllDayEvent;
								appt.Owner = apptInfo.OriginalOwner;
								
								apptInfo.DatesAdjusted		= true;
							}
							else
							{
								// 5/5/04 set this so that we can check for a change in ownership in 
								// AfterAppointmentsMoved events
                                // 5/25/05 NA 2005.2 Groupings
                                if (this.groupingStyle != DayViewGroupingStyle.NoGrouping)
								{
									this.appointmentDragData.LastOwner = apptInfo.OriginalOwner;
								}

                                // 7/13/04 AllDayEvent status if being regrouped.
                                if (apptInfo.OriginalDisplayInAllDayEventArea)
                                {
                                    // An appointment coming out of the all-day area gets a fixed
                                    // length of 30 minutes, starting at the target slot.
                                    appt.StartDateTime	= elem.StartDateTime;
                                    appt.EndDateTime	= appt.StartDateTime.AddMinutes( 30 );
                                }
                                else
                                {
                                    // Other appointments keep their offset from the primary
                                    // appointment and their original duration.
                                    appt.StartDateTime = elem.StartDateTime.Subtract(apptInfo.OriginalOffsetFromPrimaryAppointment);

                                    TimeSpan diff = apptInfo.OriginalEndDateTime.Subtract(apptInfo.OriginalStartDateTime);

                                    appt.EndDateTime = appt.StartDateTime.Add(diff);
                                }

                                // Once it is in a time slot, an appointment is never an all-day
                                // event, in either branch.
                                appt.AllDayEvent = false;
							}

						}
                        
                        // dirty the child elements
						this.ControlUIElement.DirtyChildElements( false );	
						this.InvalidateDayArea(true);

						AfterAppointmentsMovedEventArgs eventArgs = new AfterAppointmentsMovedEventArgs( this.CalendarInfo.SelectedAppointments.SelectedAppointmentsArray );
						// 3/6/06 BR10333 Copy Consts from primary Appointmentm to new eventArgs.Appointsments
						if ( eventArgs.Appointments.Length > 0 )
						{
							eventArgs.Appointments[0].StudyKeys = appt.StudyKeys;
						}
						if ( eventArgs.Appointments.Length > 0 )
						{
							appt.Tag = eventArgs.Appointments[0].Tag;
							appt.Description = eventArgs.Appointments[0].Description;
							appt.Subject = eventArgs.Appointments[0].Subject;
							appt.BarColor = eventArgs.Appointments[0].BarColor;
							appt.BGColor = eventArgs.Appointments[0].BGColor;
							appt.StudyKeys = eventArgs.Appointments[0].StudyKeys;
							appt.modality = eventArgs.Appointments[0].modality;
							appt.SPS_ID = eventArgs.Appointments[0].SPS_ID;
							appt.ErrorLevel = eventArgs.Appointments[0].ErrorLevel;
						}
						FireEvent( DayViewEventIds.AfterAppointmentsMoved, eventArgs );

						// 10/29/04 check to see if IsDraggingAppointments
						// FireAppointmentsDraggingHelper potentially canceled the drag-operation
						if ( this.IsDraggingAppointments)
							// cache the surrogate element 
							this.appointmentDragData.LastTimeSlot = elem;					
					}
				}
				else
				{
					// 5/25/05 NA 2005.2 
                    // OWNER
                    if (this.groupingStyle != DayViewGroupingStyle.NoGrouping)
                    {
                        // 5/25/05 NA 2005.2 Groupings
                        if (this.CalendarInfo.SelectedAppointments.Count > 0 && this.CalendarInfo.SelectedAppointments[0].Owner != owner)
						{
							CancelableAppointmentsEventArgs cancelArgs = new CancelableAppointmentsEventArgs( this.CalendarInfo.SelectedAppointments.SelectedAppointmentsArray );
							FireEvent( DayViewEventIds.BeforeAppointmentsMoved, cancelArgs );
							
							// check if destroyed
							if ( this.appointmentDragData == null )
								return;

							bool cancel = cancelArgs.Cancel;
							
							if ( !cancel )
								cancel = !this.FireAppointmentsDraggingHelper( 
									elem.StartDateTime ,
									this.groupingStyle == DayViewGroupingStyle.NoGrouping ? this.appointmentDragData.OriginOwner : this.OwnerFromPoint(clientMousePosition),
									false);

							if ( !cancel && this.IsDraggingAppointments)
							{
								object[] selectedAppts	= this.CalendarInfo.SelectedAppointments.All;
						
								// this isn't happening elsewhere, so we need to perform the appointment ownership set here
								foreach( object obj in selectedAppts )
								{
									appt = obj as Appointment;

									// 5/25/05 NA 2005.2 Groupings - if Locked, do not switch owner
									if ( !appt.LockedResolved )
										// change the ownership
										if ( appt.Owner != owner )
											appt.Owner = owner;
								}

								AfterAppointmentsMovedEventArgs eventArgs = new AfterAppointmentsMovedEventArgs( this.CalendarInfo.SelectedAppointments.SelectedAppointmentsArray );
								// 3/6/06 BR10333 Copy Consts from primary appointmen to new eventArgs.Appointsments
								if ( eventArgs.Appointments.Length > 0 )
								{
									eventArgs.Appointments[0].StudyKeys = appt.StudyKeys;
								}
								if ( eventArgs.Appointments.Length > 0 )
								{
									appt.Tag = eventArgs.Appointments[0].Tag;
									appt.Description = eventArgs.Appointments[0].Description;
									appt.Subject = eventArgs.Appointments[0].Subject;
									appt.BarColor = eventArgs.Appointments[0].BarColor;
									appt.BGColor = eventArgs.Appointments[0].BGColor;
									appt.StudyKeys = eventArgs.Appointments[0].StudyKeys;
									appt.SPS_ID = eventArgs.Appointments[0].SPS_ID;
									appt.modality = eventArgs.Appointments[0].modality;
									appt.ErrorLevel = eventArgs.Appointments[0].ErrorLevel;
								}
								this.FireEvent( DayViewEventIds.AfterAppointmentsMoved, eventArgs );
							}
						}
                    }
                    // OWNER
				}
			}		
		}

		/// <summary>
		/// Fires the AppointmentsDragging event, captures and implements all returned values
		/// </summary>
		internal bool FireAppointmentsDraggingHelper( DateTime newDateTime, Owner newOwner, bool allDayEventArea )
		{
			AppointmentsDraggingEventArgs draggingEventArgs = null;
			return this.FireAppointmentsDraggingHelper( newDateTime, newOwner, allDayEventArea, AppointmentDragPhase.Moving, out draggingEventArgs );
		}

		/// <summary>
		/// Fires the AppointmentsDragging event, captures and implements all returned values
		/// </summary>
		internal bool FireAppointmentsDraggingHelper( DateTime newDateTime, Owner newOwner, bool allDayEventArea, AppointmentDragPhase phase )
		{
			AppointmentsDraggingEventArgs draggingEventArgs = null;
			return this.FireAppointmentsDraggingHelper( newDateTime, newOwner, allDayEventArea, phase, out draggingEventArgs );
		}

		/// <summary>
		/// Fires the AppointmentsDragging event, captures and implements all returned values
		/// </summary>
		internal bool FireAppointmentsDraggingHelper( DateTime newDateTime, Owner newOwner, bool allDayEventArea, AppointmentDragPhase phase, out AppointmentsDraggingEventArgs eventArgs )
		{
			eventArgs = null;

			if ( this.appointmentDragData == null )
				return false;

			try
			{
				if ( phase == AppointmentDragPhase.Moving )
				{
					// 5/10/05 NA 2005.2 - Groupings
					// validation should occur on mouse move when Owner has changed
					bool ownerChanged		= this.appointmentDragData.LastOwner != newOwner;

					// if target and destination date do not match
					bool datetimeChanged	= !DateTime.Equals( this.appointmentDragData.LastDateTime, newDateTime );

					// 10/13/04 Added so that the code following still executes
					datetimeChanged = datetimeChanged || (this.appointmentDragData.LastDragWasInAllDayEventArea != allDayEventArea);

					// 5/10/05 NA 2005.2 - Groupings
					// check for ownerChanged
					if ( !datetimeChanged && !ownerChanged)
						return false;
				}

				// the date time when dragging into the all day event area has no time, though the
				// existing selectable day items will.  We will strip the time off here to insure consistency
				if ( allDayEventArea )
				{
					DateTime date = newDateTime.Date;

					newDateTime = date;
				}

				SelectedAppointmentsCollection selectedAppts = this.CalendarInfo.SelectedAppointments;

				eventArgs = new AppointmentsDraggingEventArgs( 
					phase,
					ReadOnlyAppointmentsCollection.FromSelectedAppointmentsCollection( selectedAppts ),
					this.appointmentDragData.OriginStartDateTime,
					newDateTime, 
					this.appointmentDragData.OriginOwner,
					newOwner,
					Control.ModifierKeys);

				this.FireEvent( ControlWithActivityBaseEventIds.AppointmentsDragging, eventArgs );

				// If the handler cancels, the whole drag operation is ended, not just this step.
				if(eventArgs.Cancel)
				{
					OnDragOperationEnded(true, true);
					return false;
				}

				// don't allow the copy operation unless it's been specifically allowed by the event
				//
				bool allowOwnerChange = eventArgs.AllowOwnerChange;
				bool ctrlKeyDown = (Control.ModifierKeys & Keys.Control) == Keys.Control;
				bool copyOccurring = eventArgs.AllowCopy && ctrlKeyDown;

				// check for ownership change
				if ( !allowOwnerChange && newOwner != this.appointmentDragData.OriginOwner )
				{
					Cursor.Current = System.Windows.Forms.Cursors.No;
					return false;
				}

				Cursor tmpCursor = null;

				// The cursor chosen here is not applied in this method.
				if ( copyOccurring )
					tmpCursor = eventArgs.CopyCursor == null ? DragPlusCursor : eventArgs.CopyCursor;
				else
					tmpCursor = eventArgs.MoveCursor == null ? DragCursor : eventArgs.MoveCursor;

				return true;
			}
			finally
			{
				if ( this.appointmentDragData != null )
				{
					this.appointmentDragData.LastDateTime = newDateTime;
					this.appointmentDragData.LastOwner = newOwner;
					this.appointmentDragData.LastDragWasInAllDayEventArea = allDayEventArea;
				}
			}
		}
		
		/// <summary>
		/// Helper function to make sure that the specified primary appointment appears first
		/// in the supplied array of appointments.
		/// </summary>
		/// <param name="selectedAppts"></param>
		/// <param name="primaryAppointment"></param>
		private void EnsurePrimaryAppointmentIsFirst(ref object[] selectedAppts, Appointment primaryAppointment )
		{
			if ( selectedAppts.Length == 0 )
				return;
			
			// The array is changed in place: the primary appointment is swapped to index 0. An
			// empty array or a primary that is already first needs no change.
			if ( ((Appointment)selectedAppts[0]).IsSameAppointment( primaryAppointment ) )
				return;

			Appointment appt = selectedAppts[0] as Appointment;

			for ( int i = 1; i < selectedAppts.Length; i++ )
			{
				if ( ((Appointment)selectedAppts[i]).IsSameAppointment( primaryAppointment ) )
				{
					selectedAppts[i] = appt;
					selectedAppts[0] = primaryAppointment;
				}
			}
		}

		#endregion //Drag/Drop Support Methods

		#region Grouping Helpers

		private int GetOwnerIndex( Owner owner )
		{
			// Without grouping every appointment is in column 0. A null owner is treated as the
			// unassigned owner. The result is -1 if the owner is not visible.
			if ( this.groupingStyle == DayViewGroupingStyle.NoGrouping )
				return 0;

			if ( owner == null )
				owner = this.CalendarInfo.Owners.UnassignedOwner;

			int visibleOwner = this.CalendarInfo.VisibleOwners.IndexOf( owner );

			return visibleOwner;
		}
		#endregion

		#region Keyboard Actions

		private void VerifyAppointmentPivot( bool useFirstSelectedAppointment )
		{
			if ( this.appointmentPivot != null )
				return;

			SelectedAppointmentsCollection selectedAppts = this.CalendarInfo.SelectedAppointments;

			// The pivot is set only once and kept until it is cleared. Moving up pivots on the
			// first selected appointment, moving down on the last.
			if ( selectedAppts.Count == 0 )
				this.appointmentPivot = null;
			else
				this.appointmentPivot = useFirstSelectedAppointment ? selectedAppts[0] : selectedAppts[selectedAppts.Count - 1];
		}
		
		private bool SelectTimeSlotByAppointmentHelper( bool up, out TimeSlotUIElement timeSlotElement )
		{
			timeSlotElement = null;

			this.VerifyAppointmentPivot( up );
			Appointment appt = this.appointmentPivot;

			if ( appt == null )
				return false;

			DateTime selDate = up ? appt.StartDateTime : appt.EndDateTime;

			// push the pivot down into an adjacent timeslot, so that the pivotted timeslot
			// is not the one on which the appointment begins
			Double offset = up ? -1.0f : 1.0f;

			TimeSlot timeSlot = this.GetTimeSlotFromTime( selDate.AddSeconds( offset ) );
			if ( timeSlot == null )
				return false;

			int timeSlotIndex = timeSlot.Index;

			this.EnsureTimeSlotVisible( timeSlotIndex, false );

			timeSlotElement = this.TimeSlotFromDateAndIndex( selDate, timeSlotIndex );
			return timeSlotElement != null;
		}

		private bool PerformActionNextTimeSlot( bool shift, bool control )
		{
            // 7/27/04 Ensure that boundary dates are always visible
            this.VerifyAllDaysInSelectedTimeSlotRangeVisible();

			// 2.7.05 BR01803 & BR01802 Used SelectedTimeSlotRange instead of SelectTimeSlotRange
			int timeSlotIndex = this.SelectedTimeSlotRange.EndDateTimeSlotIndexAsSelectedByUser;

			// selectingTimeSlots stays set while the selection changes, and is cleared on every
			// return path.
			this.selectingTimeSlots = true;

			// if nothing is selected, select first time slot of visible view
			if ( this.CalendarInfo.SelectedAppointments.Count == 0 )
			{
				// 2.7.05 BR01803 & BR01802 Check explicitly for TotalTimeSlots - 1
				if ( timeSlotIndex < this.TotalTimeSlots - 1)
				{
					this.EnsureTimeSlotVisible( timeSlotIndex + 1, false );
				}
				else
				{
					this.EnsureTimeSlotVisible( timeSlotIndex, false );
					this.selectingTimeSlots = false;
					return false;
				}
			}

			//	reset the pivot if not extending selection
			if ( ! shift )
				this.timeSlotPivot = null;

            DateTime selDate = this.SelectedTimeSlotRange.HasSelectionDate ? this.SelectedTimeSlotRange.SelectionDateEnd : this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.Date;
			
			TimeSlotUIElement timeSlotElement = this.TimeSlotFromDateAndIndex( selDate, 
				timeSlotIndex + 1 );
			

			// If no element exists for the next index, the slot is taken from the edge of the
			// selected appointments instead.
			if ( timeSlotElement == null )
			{
				// no data in next column
				if ( this.CalendarInfo.SelectedAppointments.Count > 0 )
				{
					//	user has selected appointments that are probably invisible
					//	so attempt to find a time slot based on those.
					this.SelectTimeSlotByAppointmentHelper( false, out timeSlotElement );
				}
			}

			
		    SelectableTimeSlot nextTimeSlot = null;

			if ( timeSlotElement != null )
				nextTimeSlot = (SelectableTimeSlot)timeSlotElement.SelectableItem;

			if ( nextTimeSlot != null )
			{
				ISelectionStrategy strategy = new SelectionStrategyContiguous( this );
				strategy.ProcessKeyBoardItem( nextTimeSlot, shift, control );
			}

			this.selectingTimeSlots = false;
			return true;
		}

		private bool PerformActionPreviousTimeSlot( bool shift, bool control )
		{
            // 7/27/04 Ensure that boundary dates are always visible
            this.VerifyAllDaysInSelectedTimeSlotRangeVisible();

			// 2.7.05 BR01803 & BR01802 Use SelectedTimeSlotRange instead of SelectTimeSlotRange
			int timeSlotIndex = this.SelectedTimeSlotRange.EndDateTimeSlotIndexAsSelectedByUser;

			this.selectingTimeSlots = true;

			// if nothing is selected, select first time slot of visible view
			if ( this.CalendarInfo.SelectedAppointments.Count == 0 )
			{
				// At slot 0 with no appointments selected, there is no previous slot, so the
				// method returns false.
				if ( timeSlotIndex > 0 )
				{
					this.EnsureTimeSlotVisible( timeSlotIndex - 1, false );
				}
				else
				{
					this.EnsureTimeSlotVisible( timeSlotIndex, false );
					this.selectingTimeSlots = false;
					return false;
				}
			}

			//	reset the pivot if not extending selection
			if ( ! shift )
				this.timeSlotPivot = null;

            DateTime selDate = this.SelectedTimeSlotRange.HasSelectionDate ? this.SelectedTimeSlotRange.SelectionDateEnd : this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.Date;

			TimeSlotUIElement timeSlotElement = this.TimeSlotFromDateAndIndex( selDate, 
				timeSlotIndex -1 );

			if ( timeSlotElement == null )
			{
				// no data in next column
				if ( this.CalendarInfo.SelectedAppointments.Count > 0 )
				{
					//	user has selected appointments that are probably invisible
					//	so attempt to find a time slot based on those.
					this.SelectTimeSlotByAppointmentHelper( true, out timeSlotElement );
				}


			}

		    SelectableTimeSlot previousTimeSlot = null;

			if ( timeSlotElement != null )
				previousTimeSlot = (SelectableTimeSlot)timeSlotElement.SelectableItem;

			if ( previousTimeSlot != null )
			{
				ISelectionStrategy strategy = new SelectionStrategyContiguous( this );
				strategy.ProcessKeyBoardItem( previousTimeSlot, shift, control );
			}

			this.selectingTimeSlots = false;
			return true;
		}

		private bool PerformActionSameTimeSlotNextDay( bool shift, bool control )
		{
            // 12/13/04 Make sure that boundary dates are always visible
			this.VerifyAllDaysInSelectedTimeSlotRangeVisible();

			if ( shift )
			{
				// 8/13/04 Special Case: If user is selecting days and hour/shift/down combination
				// is pressed on bounds date, the proper date will not be selected. The code below
				// checks for this condition.
				if (this.SelectedTimeSlotRange.StartDateTime.Date == this.VisibleDays.FirstVisibleDay.Date &&
					this.SelectedTimeSlotRange.EndDateTime.Date   == this.VisibleDays.LastVisibleDay.Date)
				{
					// 10/28/04 Fixed start/end offset bug
					SelectedTimeSlotRange newSelectedTimeSlotRange = new SelectedTimeSlotRange(this, 
																							   this.SelectedTimeSlotRange.StartDateTime, 
																							   this.SelectedTimeSlotRange.StartDateTime.AddMinutes((int)this.TimeSlotInterval-1));
					// Offsets the one-slot range by one day. Its end is StartDateTime plus
					// TimeSlotInterval minus one minute, so a 30-minute interval gives 29 minutes
					// and the range stays inside a single slot.
					newSelectedTimeSlotRange.OffsetStartAndEndDates(1D);
					DateTime elemDate = newSelectedTimeSlotRange.SelectionDateEnd;
                    // Date out of range is
					if ( elemDate > this.CalendarInfo.MaxDate.Date)
						return false;

					// The new date must fall on a day of the week that is visible and enabled;
					// otherwise the key press does nothing and returns false.
					DayOfWeek dayOfWeek = this.CalendarInfo.DaysOfWeek[ elemDate.DayOfWeek ];
					if ( !dayOfWeek.Visible || !dayOfWeek.Enabled )
						return false;

					BeforeTimeSlotSelectionChangedEventArgs args = new BeforeTimeSlotSelectionChangedEventArgs( this.selectedTimeSlotRange, newSelectedTimeSlotRange );
					this.FireEvent( DayViewEventIds.BeforeTimeSlotSelectionChanged, args );

					if ( !args.Cancel )
					{
						// update selected time slot range
						this.selectedTimeSlotRange = newSelectedTimeSlotRange;
						// The visible days are scrolled before the pivot is offset and the column
						// is brought into view, so that EnsureColumnInView works on the days as
						// they will be shown.
						this.ScrollVisibleDays( true, false, false );

						//	adjust the pivot as well since it is another time slot we are tracking
						if ( this.timeSlotPivot != null )
							this.timeSlotPivot.OffsetTimeSlot(1);

						if ( this.VisibleDays.IndexOf( elemDate ) >= 0 )
						{
							this.EnsureColumnInView( elemDate, this.ActiveOwner, false );
						}

						this.FireEvent( DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs() );
					}
					else
						return false;

				}
				else
				{
                    // If last date in visible set
					if ( this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.Date == this.VisibleDays.LastVisibleDay.Date)
					{
                        // At the visible max date
						if ( this.VisibleDays.LastVisibleDay.Date >= this.CalendarInfo.MaxDate)
							return false;
						DateTime tmpDate = this.VisibleDays.LastVisibleDay.Date;
						// If the closest selectable date on or after the last visible day is not
						// that day itself, the last visible day is not selectable, and the move is
						// refused.
						this.CalendarInfo.GetClosestSelectableDate( tmpDate, ClosestDayToReturn.OnOrAfter, ref tmpDate);
                        // 11/22/07 - Date is Selectable
                        if (tmpDate.Date != this.VisibleDays.LastVisibleDay.Date)
                            return false;
                        
                        ScrollVisibleDays( true, false, false );
						this.InvalidateDayArea(true);
                        // Refresh
						this.ControlUIElement.GetDescendant(typeof(MainUIElement)).VerifyChildElements(true);						
					}

                    // Increment the last timeslot selection by one day
					DateTime lastTimeSlotDate = this.SelectedTimeSlotRange.EndDateTimeAsSelectedByUser.Date;
					lastTimeSlotDate = lastTimeSlotDate.AddDays(1);

					TimeSlotUIElement tse = this.TimeSlotFromDateAndIndex( lastTimeSlotDate, this.SelectedTimeSlotRange.EndDateTimeSlotIndexAsSelectedByUser );
					if (tse != null)
					{
						SelectableTimeSlot st = (SelectableTimeSlot) tse.SelectableItem;
						if (st != null)
						{
							ISelectionStrategy strategy = new SelectionStrategyContiguous( this );
							strategy.ProcessKeyBoardItem( st, shift, control );
						}
					}
				}
			}
			else
			{
				// Works on a clone so the current selection stays intact until
				// BeforeTimeSlotSelectionChanged is answered; if the handler cancels, nothing has
				// been changed.
				SelectedTimeSlotRange tmpRange = selectedTimeSlotRange.Clone();
				tmpRange.OffsetStartAndEndDates(1);

				DateTime elemDate = tmpRange.SelectionDateEnd;

				int offsetAdjust = 1;

				// check for selectability
				if ( !this.CalendarInfo.IsDateSelectable( tmpRange.StartDateTime.Date ) )
				{
					// check forwards
					DateTime tmpElemDate = elemDate;
					this.CalendarInfo.GetClosestSelectableDate( tmpElemDate, ClosestDayToReturn.After, ref tmpElemDate );
					// get the closest date
					offsetAdjust = (int)tmpElemDate.Subtract(elemDate).TotalDays;

					// This offset is added to the shift of one day already applied, and the pivot
					// later moves by both.
					tmpRange.OffsetStartAndEndDates( offsetAdjust );
					elemDate = tmpRange.SelectionDateEnd;
					offsetAdjust++;
				}

				// Target is out of range
				if ( elemDate > this.CalendarInfo.MaxDate.Date )
					return false;

				// no need to check for visibility, since this range has already been approved
				// for selected time slot range as part of keyup/ctrl/arrow

                // Before TimeSlotSelectionChanged
				BeforeTimeSlotSelectionChangedEventArgs args = new BeforeTimeSlotSelectionChangedEventArgs( this.selectedTimeSlotRange, tmpRange );
				this.FireEvent( DayViewEventIds.BeforeTimeSlotSelectionChanged, args );

				if ( !args.Cancel )
				{
					// Scrolls when the selection ends on the last visible day, or when the target
					// date is not among the visible days, so the new selection ends up in view.
					if ( this.SelectedTimeSlotRange.EndDateTime.Date == this.VisibleDays.LastVisibleDay.Date )
					{
						this.ScrollVisibleDays( true, false, false );
					}
					else if ( !this.VisibleDays.Exists( elemDate ) )
					{
						this.ScrollVisibleDays( true, false, false );
					}

                    // Update tspRange
					this.selectedTimeSlotRange = tmpRange;

					//	adjust the pivot as well since it is another time slot we are tracking
					if ( this.timeSlotPivot != null )
						this.timeSlotPivot.OffsetTimeSlot(offsetAdjust);

					if ( this.VisibleDays.IndexOf( elemDate ) >= 0 )
						this.EnsureColumnInView( elemDate, this.ActiveOwner, false );

					this.FireEvent( DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs() );
				}
				else
					return false;
			}

			this.ControlUIElement.DirtyChildElements();

			// A repaint is forced only when the control is neither initializing nor inside an
			// update batch.
			if ( !this.IsInitializing && !this.IsUpdating )
				this.Update();

			return true;
		}
		#endregion
	}
}
