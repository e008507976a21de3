/*
 * Works out how the day view's time slot descriptors and appointments look, moves the visible days
 * one step at a time, drags appointment edges, and finds the appointment or time slot under a
 * point. Appearance is built in layers: application styling before control settings, control
 * settings, styling after, then built-in defaults. Each layer fills only properties still
 * requested and not yet set, then clears their bits from requestedProps, so the earliest source
 * wins. A drag-resize runs as ResizeAppointment, then BeforeAppointmentResized, then
 * FireAppointmentResizingHelper (AppointmentResizing). If that handler cancels,
 * CancelAppointmentResize restores the saved times. All of these share the state held in
 * AppointmentResizeData.
 */
using System;
using System.Diagnostics;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Win.Touch;
namespace Infragistics.Win.UltraWinSchedule
{
	public partial class UltraDayView : ControlWithActivityBase, Infragistics.Shared.IUltraLicensedComponent, ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient, Infragistics.Win.Touch.IGestureConsumer
	{
		// Returns the appearance data for the specified Timeslot Descriptor and for the specified appearance properties for the specified state.
		//
		internal void ResolveTimeSlotDescriptorAppearance(ref AppearanceData appearanceData, ref AppearancePropFlags requestedProps)
		{
			// When ComponentRole is not an UltraDayViewRole, the defaults below stay in force: no
			// application styling, control settings used, and a null uiRole.
			UltraDayViewRole role = this.ComponentRole as UltraDayViewRole;
			bool useStyleBefore = false;
			bool useStyleAfter = false;
			bool useControlInfoInCommonRole = true;
			Infragistics.Win.AppStyling.UIRole uiRole = null;
			Infragistics.Win.AppStyling.RoleState state = Infragistics.Win.AppStyling.RoleState.Normal;
			if (null != role)
			{
				// The resolution order info decides whether styling is applied before the
				// control's own descriptor appearance, after it, or both, and whether that
				// appearance is used at all.
				Infragistics.Win.AppStyling.ResolutionOrderInfo resInfo = role.GetResolutionOrderInfo( );
				useStyleBefore = resInfo.UseStyleBefore;
				useControlInfoInCommonRole = resInfo.UseControlInfo;
				useStyleAfter = resInfo.UseStyleAfter;
				uiRole = role.GetRole( DayViewApplicationStylingRole.DayViewTimeSlotDescriptor );
			}
			// resolve the props from style component
			//
			if (useStyleBefore)
				ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appearanceData, ref requestedProps);

			// resolve the day time slot descriptors appearance
			//
			if (useControlInfoInCommonRole && HasTimeSlotDescriptorAppearance)
				this.timeSlotDescriptorAppearanceHolder.Appearance.MergeData( ref appearanceData, ref requestedProps );

			// resolve the props from style component
			//
			if (useStyleAfter)
				ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appearanceData, ref requestedProps);

			// schemeLook and every Office 2007 branch below depend on this flag; other view styles
			// fall back to system colors.
			bool isOffice2007 = ViewStyleResolved == ViewStyle.Office2007;
			// schemeLook is null outside the Office 2007 style. Every use of it is guarded by
			// isOffice2007.
			Outlook2007ColorScheme schemeLook = isOffice2007 ? CalendarLook.Outlook2007ColorSchemes.DefaultScheme : null;

			AppearancePropFlags flag;

			// resolve the border color
			//
			flag = AppearancePropFlags.BorderColor;
			// A property is filled only if it is requested and still unset, and its bit is then
			// cleared. For example, if the styling layers already set BorderColor, this block is
			// skipped and the styled color stays.
			if ( (requestedProps & flag) == flag && !appearanceData.HasPropertyBeenSet( flag ) )
			{
				// The Office 2007 border comes from the default color scheme and not from an
				// owner's scheme; otherwise the system ControlDark color is used.
				appearanceData.BorderColor = isOffice2007 ? schemeLook.ControlBorderColor : System.Drawing.SystemColors.ControlDark;
				requestedProps &= ~flag;
			}

			if (isOffice2007)
			{
				// resolve the forecolor
				//
				flag = AppearancePropFlags.ForeColor;
				if ( (requestedProps & flag) == flag && !appearanceData.HasPropertyBeenSet( flag ) )
				{
					// In Office 2007 the descriptor text takes the scheme's border color, so the
					// hour labels match the separator lines.
					appearanceData.ForeColor = schemeLook.ControlBorderColor;
					requestedProps &= ~flag;
				}
			}

			// these properties are not used for the descriptors
			//
			if ( (requestedProps & AppearancePropFlags.ImageBackground) != 0 )
				requestedProps &= ~AppearancePropFlags.ImageBackground;

			// Clearing these bits keeps ResolveControlAppearanceHelper below from supplying them;
			// whatever appearanceData already held for them is left as is.
			if ( (requestedProps & AppearancePropFlags.ThemedElementAlpha) != 0 )
				requestedProps &= ~AppearancePropFlags.ThemedElementAlpha;

			// The control-level appearance is merged before the BackColor and ForeColor fallbacks
			// below, so a control appearance setting beats the control's own BackColor and
			// ForeColor properties.
			this.ResolveControlAppearanceHelper(ref appearanceData, ref requestedProps, this.ComponentRole as UltraDayViewRole);


			// Alpha is set to Transparent only when the back color is also still unresolved,
			// because the back color then falls to the control color below. If an earlier layer
			// set the back color, the alpha bit stays requested and is left for the caller.
			if ( (requestedProps & AppearancePropFlags.BackColorAlpha) == AppearancePropFlags.BackColorAlpha && !appearanceData.HasPropertyBeenSet( AppearancePropFlags.BackColorAlpha ) )
			{
				// the back color alpha is only resolved along with the back color
				if ( ( requestedProps & AppearancePropFlags.BackColor ) == AppearancePropFlags.BackColor && !appearanceData.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
				{
					appearanceData.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
					requestedProps &= ~AppearancePropFlags.BackColorAlpha;
				}
			}

			// resolve the backcolor first from the control appearance
			flag = AppearancePropFlags.BackColor;
			if ( (requestedProps & flag) == flag && !appearanceData.HasPropertyBeenSet( flag ) )
			{
				// Any exception from reading the control's BackColor falls back to
				// SystemColors.Control, so the property is always filled once requested.
				try
				{
					appearanceData.BackColor = this.BackColor;
				}
				catch
				{
					appearanceData.BackColor = System.Drawing.SystemColors.Control;
				}

				requestedProps &= ~flag;
			}

			// resolve the forecolor from the control
			flag = AppearancePropFlags.ForeColor;
			// Same pattern for the text color: the control's ForeColor, or
			// SystemColors.ControlText if reading it throws. In Office 2007 this is only reached
			// when the block above did not already fill ForeColor.
			if ( (requestedProps & flag) == flag && !appearanceData.HasPropertyBeenSet( flag ) )
			{
				try
				{
					appearanceData.ForeColor = this.ForeColor;
				}
				catch
				{
					appearanceData.ForeColor = System.Drawing.SystemColors.ControlText;
				}

				requestedProps &= ~flag;
			}

			// since the control's font no longer has the large font setting we are resolving the 
			// timeslotdescriptor font appearance here
			//
			if ( (requestedProps & AppearancePropFlags.FontName) != 0 && !appearanceData.HasPropertyBeenSet( AppearancePropFlags.FontName ) )
			{
				// The remaining font parts fall back one by one to TimeSlotDescriptorUIElement's
				// large-font constants. A font part already set by any earlier layer is kept.
				appearanceData.FontData.Name = TimeSlotDescriptorUIElement.LARGE_FONT_NAME;
				requestedProps &= ~AppearancePropFlags.FontName;
			}

			if ( (requestedProps & AppearancePropFlags.FontSize) != 0 && !appearanceData.HasPropertyBeenSet( AppearancePropFlags.FontSize ) )
			{
				appearanceData.FontData.SizeInPoints = (float)TimeSlotDescriptorUIElement.LARGE_FONT_SIZE;
				requestedProps &= ~AppearancePropFlags.FontSize;
			}

			if ( (requestedProps & AppearancePropFlags.FontBold) != 0 && !appearanceData.HasPropertyBeenSet( AppearancePropFlags.FontBold ) )
			{
				appearanceData.FontData.Bold = TimeSlotDescriptorUIElement.LARGE_FONT_BOLD;
				requestedProps &= ~AppearancePropFlags.FontBold;
			}

			if ( (requestedProps & AppearancePropFlags.FontItalic) != 0 && !appearanceData.HasPropertyBeenSet( AppearancePropFlags.FontItalic ) )
			{
				appearanceData.FontData.Italic = TimeSlotDescriptorUIElement.LARGE_FONT_ITALIC;
				requestedProps &= ~AppearancePropFlags.FontItalic;
			}

			if ( (requestedProps & AppearancePropFlags.FontStrikeout) != 0 && !appearanceData.HasPropertyBeenSet( AppearancePropFlags.FontStrikeout ) )
			{
				appearanceData.FontData.Strikeout = TimeSlotDescriptorUIElement.LARGE_FONT_STRIKEOUT;
				requestedProps &= ~AppearancePropFlags.FontStrikeout;
			}

			if ( (requestedProps & AppearancePropFlags.FontUnderline) != 0 && !appearanceData.HasPropertyBeenSet( AppearancePropFlags.FontUnderline ) )
			{
				appearanceData.FontData.Underline = TimeSlotDescriptorUIElement.LARGE_FONT_UNDERLINE;
				requestedProps &= ~AppearancePropFlags.FontUnderline;
			}
		}

		#region TimeSlotFromDateAndIndex

		/// <summary>
		/// Walks the element tree to find the displayed time slot element for a date, slot index
		/// and owner. With grouping, the group is chosen by its first-column owner
		/// (DateWithinOwner) or its first-column date (other styles). If no group matches, the
		/// first day area in the control is used. Returns null when the main element, a day area, a
		/// matching day or a matching slot index is not found.
		/// </summary>
		private Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement TimeSlotFromDateAndIndex( DateTime targetDate, int targetTimeSlotIndex, Owner owner )
		{
			Infragistics.Win.UltraWinSchedule.DayView.DayAreaUIElement dayAreaElement = null;
			
			// If UltraDayView is displaying groups, find the group in which the Owner resides.
			if (this.groupingStyle != DayViewGroupingStyle.NoGrouping)
			{
				Infragistics.Win.UltraWinSchedule.DayView.MainUIElement mainElement = this.ControlUIElement.GetDescendant(typeof(Infragistics.Win.UltraWinSchedule.DayView.MainUIElement)) as Infragistics.Win.UltraWinSchedule.DayView.MainUIElement;
				// We need the main element to find groups. If we don't get it, return null.
				if (mainElement == null)
					return null;

				// Only GroupUIElement children are considered, and the first match ends the loop.
				foreach (Infragistics.Win.UIElement childElement in mainElement.ChildElements)
				{
					Infragistics.Win.UltraWinSchedule.DayView.GroupUIElement groupElement = childElement as Infragistics.Win.UltraWinSchedule.DayView.GroupUIElement;

					if (groupElement != null)
					{
						if (groupingStyle == DayViewGroupingStyle.DateWithinOwner)
						{
							if (groupElement.FirstColumnOwner == owner)
							{
								dayAreaElement = groupElement.GetDescendant(typeof(Infragistics.Win.UltraWinSchedule.DayView.DayAreaUIElement)) as Infragistics.Win.UltraWinSchedule.DayView.DayAreaUIElement;
								break;
							}
						}
						else
						{
							// Here the group's first column date is compared with targetDate as
							// passed, time part included.
							if (groupElement.FirstColumnDate == targetDate)
							{
								dayAreaElement = groupElement.GetDescendant(typeof(Infragistics.Win.UltraWinSchedule.DayView.DayAreaUIElement)) as Infragistics.Win.UltraWinSchedule.DayView.DayAreaUIElement;
								break;
							}
						}
					}
				}
			}

			// If the columns are not being grouped or the group correlating to the owner wasn't displayed, use
			// the first DayAreaUIElement we found.
			if (dayAreaElement == null)
				dayAreaElement = this.ControlUIElement.GetDescendant(typeof(Infragistics.Win.UltraWinSchedule.DayView.DayAreaUIElement)) as Infragistics.Win.UltraWinSchedule.DayView.DayAreaUIElement;

			// Without a day area there is no time slot to return.
			if (dayAreaElement == null)
				return null;
			
			DayUIElement desiredDayUIElement = null;
			// In the chosen day area, each DayUIElement child is checked until one has the target
			// date and, under OwnerWithinDate, the target owner.
			for(int i = 0; i < dayAreaElement.ChildElements.Count; i++)
			{
				desiredDayUIElement = dayAreaElement.ChildElements[i] as Infragistics.Win.UltraWinSchedule.DayView.DayUIElement;

				// Find the day area that matches the targetDate.
				if (desiredDayUIElement != null)
				{
					// When owners are grouped within dates and the owner doesn't match, continue looking.
					if (this.groupingStyle == DayViewGroupingStyle.OwnerWithinDate && desiredDayUIElement.Owner != owner) continue;
					// The day is matched on the date part only, so a targetDate with a time of day
					// still matches its day.
					if (desiredDayUIElement.Date == targetDate.Date)
					{
						Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement timeSlotElement = null;
						for (int j = 0; j < desiredDayUIElement.ChildElements.Count; j++)
						{
							timeSlotElement = desiredDayUIElement.ChildElements[j] as Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement;

							if (timeSlotElement != null)
							{
								// The first time slot child with the requested index is returned.
								// A day with no such index falls through to the next day element
								// and finally to null.
								if (timeSlotElement.TimeSlotIndex == targetTimeSlotIndex)
								{
									return timeSlotElement;
								}
							}
						}
					}
				}
			}

			return null;
		}
		#endregion //TimeSlotFromDateAndIndex
		#region SelectedTimeSlotRange

		/// <summary>
		/// Checks each calendar day from the selection's start date through the end date. If any
		/// day is not in VisibleDays, the selection shrinks to one slot at the old start time. For
		/// example, with a 30-minute interval a range starting at 9:00 becomes 9:00 to 9:29.
		/// </summary>
		private void VerifyAllDaysInSelectedTimeSlotRangeVisible()
		{
			for (DateTime date = this.SelectedTimeSlotRange.SelectionDateStart; date <= this.SelectedTimeSlotRange.EndDateTime.Date; date = date.AddDays(1))
			{
				if (!this.VisibleDays.Exists( date ))
				{
					// The selection date is kept here and applied to the new range, so shrinking
					// the range does not move the selection date.
					DateTime tempSelectionDate = this.selectedTimeSlotRange.SelectionDateStart;
					this.selectedTimeSlotRange = new SelectedTimeSlotRange(this, this.selectedTimeSlotRange.StartDateTime, this.selectedTimeSlotRange.StartDateTime.AddMinutes( (int)this.TimeSlotInterval - 1));
					this.selectedTimeSlotRange.SetSelectionDate( tempSelectionDate );
					return;
				}
			}
		}
		#endregion //SelectedTimeSlotRange	

		#region ScrollVisibleDays

		/// <summary>
		/// Moves the view one step forward or back. While a scroll position can still move, only
		/// that column or group position changes. At the end of the range, a day is swapped in from
		/// beyond the visible days. The internal-change flag is set for the whole step, and the
		/// finally block resets it even on the early returns.
		/// </summary>
		private void ScrollVisibleDays(bool forward, bool verifySelectedTimeSlotRange, bool updateUI)
		{
			bool allDaysInView = false;

			selectedDaysChangeTriggeredInternally = true;
			try
			{
				// allDaysInView means the scroll position is already at its limit in the requested
				// direction. Under OwnerWithinDate the dates are the groups, so the group position
				// is checked; in other styles the column position is checked.
				switch (this.groupingStyle)
				{
					case DayViewGroupingStyle.NoGrouping:
					case DayViewGroupingStyle.DateWithinOwner:
						if (forward)
							allDaysInView = this.ColumnScrollPosition >= this.LargestColumnScrollPosition;
						else
							allDaysInView = this.ColumnScrollPosition == 0;
						break;

					case DayViewGroupingStyle.OwnerWithinDate:
						if (forward)
							allDaysInView = this.GroupScrollPosition >= this.LargestGroupScrollPosition;
						else
							allDaysInView= this.GroupScrollPosition == 0;
						break;
				}

				if (forward)
				{
					if (allDaysInView)
					{
						// At the right end, the next selectable date after the last visible day is
						// exchanged with the first visible day in SelectedDateRanges.
						DateTime curDate = this.VisibleDays.LastVisibleDay.Date.Date;
						DateTime fwdDate = this.GetNearestEnabledDate(curDate, true).Date;
						// When GetNearestEnabledDate returns the same date, no later selectable
						// date exists. The method then returns without reloading or repainting.
						if (fwdDate != curDate)
						{
							this.SelectedDateRanges.ExchangeDates( fwdDate, this.VisibleDays.FirstVisibleDay.Date );
						}
						else
							return;					
					}
					else
					{
						// A plain scroll changes the position by one. The property setters are
						// used here, not the fields, so whatever those setters do still happens.
						if (this.groupingStyle == DayViewGroupingStyle.OwnerWithinDate)
							this.GroupScrollPosition++;
						else
							this.ColumnScrollPosition++;
					}
				}
				else
				{
					if (allDaysInView)
					{
						// Mirror of the forward case: the nearest selectable date before the first
						// visible day is exchanged with the last visible day.
						DateTime curDate = this.VisibleDays.FirstVisibleDay.Date.Date;
						DateTime backDate = this.GetNearestEnabledDate(curDate, false).Date;
						if (backDate != curDate)
						{
							this.SelectedDateRanges.ExchangeDates( backDate, this.VisibleDays.LastVisibleDay.Date );
						}
						else
							return;
					}
					else
					{
						if (this.groupingStyle == DayViewGroupingStyle.OwnerWithinDate)
							this.GroupScrollPosition--;
						else
							this.ColumnScrollPosition--;
					}
				}
			}
			finally
			{
				selectedDaysChangeTriggeredInternally = false;
			}

			// Exchanging dates changes the set of visible days, so they must be reloaded. A scroll
			// only needs the child elements rebuilt and repainted.
			if (allDaysInView)
			{
				this.ReloadVisibleDays(verifySelectedTimeSlotRange, updateUI);
			}
			else
			{
				if (updateUI)
				{
					// Any in-place appointment edit is ended before the elements are dirtied, so
					// no editor stays attached to an element that is being rebuilt.
					this.InPlaceApptEditManager.EndCurrentEdit(true, false);
					this.ControlUIElement.DirtyChildElements(false);
					this.ControlUIElement.Invalidate(true);
				}
			}

			if (updateUI)
			{
				// A synchronous repaint is forced only when the control is neither initializing
				// nor in an update block.
				if ( this.IsInitializing == false && base.IsUpdating == false )
					base.Update();
			}
		}
		#endregion //ScrollVisibleDays		
		#region GetNearestEnabledDate

		/// <summary>
		/// result starts as the input date. If GetClosestSelectableDate leaves it unchanged, the
		/// same date comes back, and ScrollVisibleDays treats that as having nowhere to move.
		/// </summary>
		private DateTime  GetNearestEnabledDate(DateTime date, bool directionForward)
		{
			DateTime result = date;

			ClosestDayToReturn dayToReturn = directionForward ? ClosestDayToReturn.After : ClosestDayToReturn.Before;
			this.CalendarInfo.GetClosestSelectableDate( date, dayToReturn, ref result );

			return result;
		}
		#endregion //GetNearestEnabledDate	

		#region Methods

		#region ResizeAppointment

		/// <summary>
		/// Called as the pointer moves over time slots during a drag-resize. It computes the new
		/// start or end, lets the Before and Resizing events veto it, and applies it to the
		/// appointment. Nothing happens unless resizing is allowed and a resize is in progress.
		/// </summary>
		private void ResizeAppointment(SelectableTimeSlot selectableTimeSlot)
		{
			this.HideAppointmentToolTip();

			// If resizing is not allowed, exit.
			if (!this.AllowAppointmentResizing)
				return;

			// If we're not resizing, return.
			if (!this.AppointmentResizeData.Resizing)
				return;
						
			// The offset, in slots, of the pointer's slot from the pivot slot. For example, a
			// pivot at position 10 and a pointer at 13 give 3.
			int totalTimeSlotsSpanned = selectableTimeSlot.OverallPosition - this.AppointmentResizeData.PivotTimeSlotOverallPosition;

			// If there's not a change, do nothing
			if (totalTimeSlotsSpanned == this.AppointmentResizeData.LastTotalTimeSlotsSpanned)
				return;

			// ResizingFromBottom is the same flag FireAppointmentResizingHelper treats as the end
			// edge, so this branch moves EndDateTime.
			if (this.AppointmentResizeData.ResizingFromBottom)
			{
				// Create a new DateTime value
				DateTime newEndDateTime = UltraCalendarInfo.RemoveSeconds(selectableTimeSlot.EndDateTime).AddMinutes(1);

				// Correct the value to always be at least five minutes after the start
				TimeSpan lengthOfAppointment = newEndDateTime.Subtract(this.AppointmentResizeData.Appointment.StartDateTime);
				int result = (int)lengthOfAppointment.TotalMinutes;

				// This keeps the appointment at least five minutes long. For example, a start of
				// 9:00 with a computed end of 9:02 gives 9:05.
				if (result < 5)
				{
					newEndDateTime = this.AppointmentResizeData.Appointment.StartDateTime.AddMinutes(5);
				}

				//	If there is no change in value, exit
				if (newEndDateTime == this.AppointmentResizeData.Appointment.EndDateTime)
					return;

				// Create a new BeforeAppointmentResizedEventArgs object
				BeforeAppointmentResizedEventArgs beforeEventArgs = new BeforeAppointmentResizedEventArgs(this.AppointmentResizeData.Appointment, this.AppointmentResizeData.OriginalAppointmentStartTime, newEndDateTime);
				// If a handler cancels BeforeAppointmentResized, the appointment is left alone.
				// LastTotalTimeSlotsSpanned is still updated below, so the same slot does not
				// raise the event again.
				this.FireEvent(DayViewEventIds.BeforeAppointmentResized, beforeEventArgs);

				// If the event wasn't canceled, continue
				if (!beforeEventArgs.Cancel)
				{
					// A false result means an AppointmentResizing handler cancelled. The whole
					// resize is then undone and ended, not just this step.
					bool success = this.FireAppointmentResizingHelper(UltraCalendarInfo.RemoveSeconds(newEndDateTime), AppointmentResizePhase.Moving, false);
					
					if (success)
					{
						this.AppointmentResizeData.Appointment.EndDateTime = newEndDateTime;

						this.FireEvent(DayViewEventIds.AfterAppointmentResized, new AppointmentEventArgs(this.AppointmentResizeData.Appointment));
					}
					else
						this.CancelAppointmentResize();
				}
			}
			else
			{
				// The new start is the original start plus the slot offset times the interval. For
				// example, 9:00 with an offset of -2 and a 30-minute interval gives 8:00. It is
				// then capped at the original end.
				DateTime newStartDateTime = this.AppointmentResizeData.OriginalAppointmentStartTime.AddMinutes(totalTimeSlotsSpanned * (int)this.TimeSlotInterval);

				// We don't want to move past the original end so use that instead.
				if (newStartDateTime >= this.AppointmentResizeData.OriginalAppointmentEndTime)
					newStartDateTime = this.AppointmentResizeData.OriginalAppointmentEndTime;

				// Correct the value to always be at least five minutes before the end
				TimeSpan lengthOfAppointment = this.AppointmentResizeData.Appointment.EndDateTime.Subtract(newStartDateTime);
				int result = (int)lengthOfAppointment.TotalMinutes;

				if (result < 5)
				{
					// This keeps at least five minutes before the current end. For example, an end
					// of 10:00 with a computed start of 9:58 gives 9:55.
					newStartDateTime = this.AppointmentResizeData.Appointment.EndDateTime.AddMinutes(-5);
				}

				// If there is no change, exit;
				if (newStartDateTime == this.AppointmentResizeData.Appointment.StartDateTime)
					return;
				// Create a new BeforeAppointmentResizedEventArgs object
				BeforeAppointmentResizedEventArgs beforeEventArgs = new BeforeAppointmentResizedEventArgs(this.AppointmentResizeData.Appointment, newStartDateTime, this.AppointmentResizeData.OriginalAppointmentEndTime);
				// The event arguments carry the original end time, not the appointment's current
				// end.
				this.FireEvent(DayViewEventIds.BeforeAppointmentResized, beforeEventArgs);

				// If the event wasn't cancelled, continue
				if (!beforeEventArgs.Cancel)
				{
					bool success = this.FireAppointmentResizingHelper(newStartDateTime, AppointmentResizePhase.Moving, false);

					if (success)
					{
						this.AppointmentResizeData.Appointment.StartDateTime = newStartDateTime;

						this.FireEvent(DayViewEventIds.AfterAppointmentResized, new AppointmentEventArgs(this.AppointmentResizeData.Appointment));
					}
					else
						this.CancelAppointmentResize();
				}
			}

			// Remembering the offset lets later calls for the same slot return early without
			// raising events again.
			this.AppointmentResizeData.LastTotalTimeSlotsSpanned = totalTimeSlotsSpanned;
		}
		#endregion //ResizeAppointment

		#region FireAppointmentResizingHelper
		/// <summary>
		/// Raises AppointmentResizing for either a timed resize (AppointmentResizeData) or an
		/// all-day resize (allDayEventResizeInfo), taking the appointment, edge and original time
		/// from the matching state. If the event is not cancelled, the Beginning phase applies the
		/// handler's selection action and the Moving phase marks the resize as moved. Returns true
		/// when not cancelled.
		/// </summary>
		internal bool FireAppointmentResizingHelper( DateTime newDateTime, AppointmentResizePhase phase, bool allDayEvent )
		{
			Appointment appointment = null;
			bool isRightEdge = false;
			DateTime originalDateTime = DateTime.MinValue;

			if (allDayEvent)
			{
				// Missing all-day resize state is reported and treated like a cancel, so callers
				// undo or abandon the change.
				if (this.allDayEventResizeInfo == null)
				{
					Debug.Fail("allDayEventResizeInfo is null - unexpected.");
					return false;
				}

				appointment = this.allDayEventResizeInfo.AppointmentBeingResized;
				isRightEdge = this.allDayEventResizeInfo.IsRightResize;
				originalDateTime = isRightEdge ? this.allDayEventResizeInfo.originalEndDateTime : this.allDayEventResizeInfo.originalStartDateTime;
			}
			else
			{
				AppointmentResizeData appointmentResizeData = this.AppointmentResizeData;
				appointment = appointmentResizeData.Appointment;
				isRightEdge = appointmentResizeData.ResizingFromBottom;
				originalDateTime = isRightEdge ? appointmentResizeData.OriginalAppointmentEndTime : appointmentResizeData.OriginalAppointmentStartTime;
			}

			// The right or bottom edge maps to adjusting the end time, and any other edge to
			// adjusting the start time. The original time passed on is the one for that edge.
			AppointmentResizeType resizeType = isRightEdge ? AppointmentResizeType.AdjustEndDateTime : AppointmentResizeType.AdjustStartDateTime;

			AppointmentResizingEventArgs e = new AppointmentResizingEventArgs(
				phase,
				appointment,
				resizeType,
				originalDateTime,
				newDateTime );

			base.FireEvent(ControlWithActivityBaseEventIds.AppointmentResizing, e);

            // Other phases only raise the event. The return value still reflects the handler's
            // Cancel.
            if (!e.Cancel)
            {
                switch (phase)
                {
                    case AppointmentResizePhase.Beginning:
                        this.SelectOnAppointmentResizingHelper(appointment, e.SelectionAction);
                        break;
                    case AppointmentResizePhase.Moving:
                        if (allDayEvent)
                            this.allDayEventResizeInfo.wasMoved = true;
                        else
                            this.AppointmentResizeData.WasMoved = true;
                        break;
                }
            }

			return !e.Cancel;
		}

		#endregion //FireAppointmentResizingHelper		
		#region CancelAppointmentResize

		/// <summary>
		/// The start and end are restored from the saved originals before EndResize is called,
		/// while resizeData still holds the resize state.
		/// </summary>
		private void CancelAppointmentResize()
		{
			AppointmentResizeData resizeData = this.AppointmentResizeData;

			Appointment appointment = resizeData.Appointment;
			appointment.StartDateTime = resizeData.OriginalAppointmentStartTime;
			appointment.EndDateTime = resizeData.OriginalAppointmentEndTime;

			resizeData.EndResize();
		}
		#endregion //CancelAppointmentResize		
		#endregion //Methods
		#region Private Methods		
		#region GetAppointmentUIElementFromPoint

		/// <summary>
		/// Hit-tests the deepest element at the point and walks up its parents. It returns the
		/// first AppointmentUIElement, or AllDayEventUIElement whose IsAppointment is true. Returns
		/// null when the point hits nothing or no ancestor qualifies.
		/// </summary>
		private UIElement GetAppointmentUIElementFromPoint( System.Drawing.Point point )
		{
			UIElement uiElement = this.ControlUIElement.ElementFromPoint(point);

			if ( uiElement != null )
			{
				// We don't know which element will be returned, so we need
				// to find out which one was returned and if it's an appointment
				UIElement elementParent = uiElement;

				while ( elementParent!= null )
				{
					if ( elementParent is Infragistics.Win.UltraWinSchedule.DayView.AppointmentUIElement )
						return elementParent;

					if ( elementParent is Infragistics.Win.UltraWinSchedule.DayView.AllDayEventUIElement &&
						 ((Infragistics.Win.UltraWinSchedule.DayView.AllDayEventUIElement)elementParent).IsAppointment )
						return elementParent;

					elementParent = elementParent.Parent;
				}
			}

			return null;
		}
		#endregion //GetAppointmentUIElementFromPoint

		#region GetTimeSlotUIElementFromPoint

		/// <summary>
		/// Same parent walk as GetAppointmentUIElementFromPoint, stopping at the first
		/// TimeSlotUIElement. Returns null otherwise.
		/// </summary>
		private Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement GetTimeSlotUIElementFromPoint( System.Drawing.Point point )
		{
			UIElement uiElement = this.ControlUIElement.ElementFromPoint(point);

			if ( uiElement != null )
			{
				// We don't know which element will be returned, so we need
				// to find out which one was returned and if it's a time slot
				UIElement elementParent = uiElement;

				while ( elementParent!= null )
				{
					if ( elementParent is Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement )

						return (Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement)elementParent;

					elementParent = elementParent.Parent;
				}
			}

			return null;
		}
		#endregion //GetTimeSlotUIElementFromPoint

		#region VerifyColumnGroupScrollPositions
		// Keeps the group and column scroll positions within the range that can be scrolled
		// based on the number of columns and groups that are in view.

		private void VerifyColumnGroupScrollPositions()
		{
			// Each position is clamped to between 0 and its count minus the number in view. For
			// example, 7 logical columns with 5 in view allow column positions 0 to 2, and fewer
			// columns than fit give 0.
			int notLargerThanThis = this.InViewColumnCount;

			int totalViewableColumns = this.LogicalColumnCount;
			int totalGroups = this.LogicalGroupCount;

			// When columns scroll across groups, or there is only one group, the group position is
			// forced to 0 and the column position is clamped over all columns.
			if ( this.ColumnScrollingResolved == DayViewColumnScrolling.ColumnsAcrossGroups || totalGroups == 1)
			{
				this.groupScrollPosition = 0;
				this.columnScrollPosition = Math.Max( 0, Math.Min( this.columnScrollPosition, totalViewableColumns - notLargerThanThis) );
			}
			else
			{
				// Otherwise, for example, 3 groups with 2 in view allow group positions 0 to 1.
				// With 6 columns in total there are 2 per group; with 4 columns in view, 2 fit per
				// group, so the column position is clamped to 0.
				int viewableGroups = this.InViewGroupCount;
				int inViewColumnsPerGroup = notLargerThanThis / viewableGroups;
				int columnsPerGroup = totalViewableColumns / totalGroups;

				this.groupScrollPosition = Math.Max( 0, Math.Min( this.groupScrollPosition, totalGroups - viewableGroups) );
				this.columnScrollPosition = Math.Max( 0, Math.Min( this.columnScrollPosition, columnsPerGroup - inViewColumnsPerGroup) );
			}

			System.Diagnostics.Debug.Assert( this.groupScrollPosition >= 0 );
			System.Diagnostics.Debug.Assert( this.columnScrollPosition >= 0 );
		}

		#endregion //VerifyColumnGroupScrollPositions
		#endregion //Private Methods

		/// <summary>
		/// An appointment counts as selected only when HideSelection is off, so hidden selection
		/// resolves like an unselected appointment.
		/// </summary>
		protected internal override void ResolveAppointmentAppearance( Appointment appointment, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool isClickToAddIndicator )
		{
			bool isSelected = !this.HideSelection && appointment.IsSelected;

			ResolveAppointmentAppearance(appointment, ref appearance, ref requestedProps, isClickToAddIndicator, isSelected);
		}

		/// <summary>
		/// Layers are resolved in this order: print font size, the edit-mode layer, the selected
		/// layer, the appointment's own appearance, the normal styling and CalendarLook appointment
		/// layer, then built-in defaults. Earlier layers win, so edit mode beats selection and
		/// selection beats the appointment's own settings. Edit-mode fonts are fitted to the editor
		/// at the end.
		/// </summary>
		internal void ResolveAppointmentAppearance( Appointment appointment, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool isClickToAddIndicator, bool isSelected )
		{
			bool isInEditMode = this.EditorInfoProvider.IsActivityInEditMode(appointment);
			UltraCalendarLook calendarLook = this.CalendarLook;
			UltraDayViewRole role = this.ComponentRole as UltraDayViewRole;
			bool useStyleBefore = false;
			bool useStyleAfter = false;
			bool useControlInfoInCommonRole = true;

			Infragistics.Win.AppStyling.UIRole uiRole = null;

			if (null != role)
			{
				Infragistics.Win.AppStyling.ResolutionOrderInfo resInfo = role.GetResolutionOrderInfo( );
				useStyleBefore = resInfo.UseStyleBefore;
				useControlInfoInCommonRole = resInfo.UseControlInfo;
				useStyleAfter = resInfo.UseStyleAfter;

				uiRole = role.GetRole( ScheduleControlBaseApplicationStylingRole.ScheduleAppointment );
			}
			// use the print font size when printing
			//
			if (this.IsPrint && printTimeSlotFontSize > 0)
			{
				// When printing with a positive print font size, the size is set even if already
				// present and the bit is cleared, so no later layer can change it.
				if ((requestedProps & AppearancePropFlags.FontSize) != 0)
				{
					appearance.FontData.SizeInPoints = printTimeSlotFontSize;
					requestedProps &= ~AppearancePropFlags.FontSize;
				}
			}
			bool isOffice2007 = ViewStyleResolved == ViewStyle.Office2007;

			// the text is left aligned in the Office 2007 style
			// 
			if ( isOffice2007 && ( requestedProps & AppearancePropFlags.TextHAlign ) == AppearancePropFlags.TextHAlign && ! appearance.HasPropertyBeenSet( AppearancePropFlags.TextHAlign ) )
			{
				// This runs before any appearance layer, so in Office 2007 left alignment wins
				// over every edit, selected or appointment setting.
				appearance.TextHAlign = Infragistics.Win.HAlign.Left;	

				requestedProps &= ~AppearancePropFlags.TextHAlign;
			}						
			

            // The edit-mode layer uses the EditMode styling state and the control's
            // EditAppearance.
            if (isInEditMode)
            {
                if (useStyleBefore)
					ApplicationStylingUtilities.ResolveAppearance(uiRole, Infragistics.Win.AppStyling.RoleState.EditMode, ref appearance, ref requestedProps);

				if (useControlInfoInCommonRole && this.HasEditAppearance)
					this.EditAppearance.MergeData(ref appearance, ref requestedProps);

                // resolve the props from style component
                //
                if (useStyleAfter)
					ApplicationStylingUtilities.ResolveAppearance(uiRole, Infragistics.Win.AppStyling.RoleState.EditMode, ref appearance, ref requestedProps);
            }

            // The selected layer uses the Selected styling state and CalendarLook's selected
            // appointment appearance.
            if (isSelected)
            {
                if ( useStyleBefore )
					ApplicationStylingUtilities.ResolveAppearance( uiRole, Infragistics.Win.AppStyling.RoleState.Selected, ref appearance, ref requestedProps );

                // resolve the props from CalendarLook element
                //
                if ( useControlInfoInCommonRole && calendarLook.HasSelectedAppointmentAppearance )
					calendarLook.SelectedAppointmentAppearance.MergeData( ref appearance, ref requestedProps );

                // resolve the props from style component
                //
                if ( useStyleAfter )
					ApplicationStylingUtilities.ResolveAppearance( uiRole, Infragistics.Win.AppStyling.RoleState.Selected, ref appearance, ref requestedProps );
            }
            
            // The appointment's own appearance ranks above the CalendarLook default appointment
            // appearance merged below.
            if ( useControlInfoInCommonRole )
                appointment.ResolveAppearance( ref appearance, ref requestedProps );

            // resolve the props from style component
			//
			Infragistics.Win.AppStyling.RoleState stateNormal = Infragistics.Win.AppStyling.RoleState.Normal;
            if (useStyleBefore)
				ApplicationStylingUtilities.ResolveAppearance(uiRole, stateNormal, ref appearance, ref requestedProps);

			// appointment normal
            if (this.CalendarLook.HasAppointmentAppearance)
            {
				if ( useControlInfoInCommonRole && calendarLook.HasAppointmentAppearance )
					calendarLook.AppointmentAppearance.MergeData( ref appearance, ref requestedProps );
            }

            // resolve the props from style component
			//
			if (useStyleAfter)
				ApplicationStylingUtilities.ResolveAppearance(uiRole, stateNormal, ref appearance, ref requestedProps);
			
			AppearancePropFlags flag = 0;

			Outlook2007ColorSchemeCollection schemes = isOffice2007 ? calendarLook.Outlook2007ColorSchemes : null;
			// The owner's color scheme is used only when grouping is on. Without grouping, every
			// appointment uses the default scheme.
			Owner appointmentOwner = this.GroupingStyle != DayViewGroupingStyle.NoGrouping ? appointment.Owner : null;
			Outlook2007ColorScheme schemeLook = isOffice2007 ? (null != appointmentOwner ? appointmentOwner.GetResolvedOutlook2007ColorScheme( schemes ) : schemes.DefaultScheme) : null;

			// resolve the back color
			//
			flag = AppearancePropFlags.BackColor;
			if ( (requestedProps & flag) == flag && !appearance.HasPropertyBeenSet( flag ) )
			{
				// The default back color is the scheme's appointment color in Office 2007,
				// otherwise the system Window color.
				appearance.BackColor = isOffice2007 ? schemeLook.AppointmentBackColor : System.Drawing.SystemColors.Window;
				requestedProps &= ~flag;
			}

			if (isOffice2007)
			{
				// resolve the back color
				//
				flag = AppearancePropFlags.BackColor2;
				if ( (requestedProps & flag) == flag && !appearance.HasPropertyBeenSet( flag ) )
				{
					appearance.BackColor2 = schemeLook.AppointmentBackColor2;
					requestedProps &= ~flag;
				}
			}

			// resolve the border color
			//
			flag = AppearancePropFlags.BorderColor;
			if ( (requestedProps & flag) == flag && !appearance.HasPropertyBeenSet( flag ) )
			{
				// In Office 2007 a selected appointment gets a black border; otherwise the
				// scheme's border color is used. Other styles use WindowText.
				appearance.BorderColor = isOffice2007 ? (isSelected ? System.Drawing.Color.Black : schemeLook.AppointmentBorderColor) : System.Drawing.SystemColors.WindowText;
				requestedProps &= ~flag;
			}

			if (isOffice2007)
			{
				// resolve the gradient style
				//
				flag = AppearancePropFlags.BackGradientStyle;
				if ( (requestedProps & flag) == flag && !appearance.HasPropertyBeenSet( flag ) )
				{
					// No gradient is drawn in edit mode, so the editor sits on a flat background.
					appearance.BackGradientStyle = (isInEditMode ? GradientStyle.None : GradientStyle.Vertical);
					requestedProps &= ~flag;
				}

			}

			// resolve the Alignment
			//
			flag = AppearancePropFlags.TextHAlign;
			if ( (requestedProps & flag) == flag && !appearance.HasPropertyBeenSet( flag ) )
			{
				appearance.TextHAlign = Infragistics.Win.HAlign.Left;
				requestedProps &= ~flag;
			}

			// resolve the Alignment
			//
			flag = AppearancePropFlags.TextVAlign;
			if ( (requestedProps & flag) == flag && !appearance.HasPropertyBeenSet( flag ) )
			{
				if ( isOffice2007 )
				{
					// Text goes to the top when location and subject both fit vertically,
					// otherwise it is centered.
					bool fitsVertically   = this.CanLocationAndSubjectFitVertically( appointment );
					appearance.TextVAlign = fitsVertically ? Infragistics.Win.VAlign.Top : Infragistics.Win.VAlign.Middle;
				}
				else
					appearance.TextVAlign = Infragistics.Win.VAlign.Top;

				requestedProps &= ~flag;
			}

			// resolve the Alignment
			//
			flag = AppearancePropFlags.ImageHAlign;
			if ( (requestedProps & flag) == flag && !appearance.HasPropertyBeenSet( flag ) )
			{
				appearance.ImageHAlign = Infragistics.Win.HAlign.Left;
				requestedProps &= ~flag;
			}

			// resolve the Alignment
			//
			flag = AppearancePropFlags.ImageVAlign;
			if ( (requestedProps & flag) == flag && !appearance.HasPropertyBeenSet( flag ) )
			{
				appearance.ImageVAlign = Infragistics.Win.VAlign.Top;
				requestedProps &= ~flag;
			}			

			// remove the picture that occupies the background
			//
			flag = AppearancePropFlags.ImageBackground;
			if ( (requestedProps & flag) == flag && !appearance.HasPropertyBeenSet( flag ) )
			{
				// Unlike the descriptor, this sets the background image to null, so a null value
				// is returned instead of leaving the property to a later source.
				appearance.ImageBackground = null;
				requestedProps &= ~flag;
			}

			if (isOffice2007)
			{
				// the text is bold in the Office 2007 style
				//
				if ( ( requestedProps & AppearancePropFlags.FontBold ) == AppearancePropFlags.FontBold &&
					!appearance.HasPropertyBeenSet( AppearancePropFlags.FontBold ) )
				{
					appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
					requestedProps &= ~AppearancePropFlags.FontBold;
				}
			}

			// Clearing an unset ThemedElementAlpha keeps ResolveControlAppearanceHelper from
			// supplying it.
			if ( (requestedProps & AppearancePropFlags.ThemedElementAlpha) == AppearancePropFlags.ThemedElementAlpha )
			{
				if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.ThemedElementAlpha ) )
				{
					requestedProps &= ~AppearancePropFlags.ThemedElementAlpha;
				}
			}

			// Control-level appearance comes after the appointment defaults above, so it only
			// fills what those defaults left. The font and forecolor fallbacks below apply only if
			// it left them unset.
			this.ResolveControlAppearanceHelper(ref appearance, ref requestedProps, this.ComponentRole as UltraDayViewRole);
			
			// since the control's font no longer has the large font setting we are resolving the 
			// appointment's font appearance here
			//
			if ( (requestedProps & AppearancePropFlags.FontName) != 0 && !appearance.HasPropertyBeenSet( AppearancePropFlags.FontName ) )
			{
				// The font name and size fall back to AppointmentUIElement's constants; other font
				// parts are left to the caller.
				appearance.FontData.Name = AppointmentUIElement.FONT_NAME;
				requestedProps &= ~AppearancePropFlags.FontName;
			}

			if ( (requestedProps & AppearancePropFlags.FontSize) != 0 && !appearance.HasPropertyBeenSet( AppearancePropFlags.FontSize ) )
			{
				appearance.FontData.SizeInPoints = (float)AppointmentUIElement.FONT_SIZE;
				requestedProps &= ~AppearancePropFlags.FontSize;
			}

			// resolve the forecolor
			//
			flag = AppearancePropFlags.ForeColor;
			if ( (requestedProps & flag) == flag && !appearance.HasPropertyBeenSet( flag ) )
			{
				appearance.ForeColor = System.Drawing.SystemColors.WindowText;
				requestedProps &= ~flag;
			}

			// resolve the text trimming
			//
			flag = AppearancePropFlags.TextTrimming;
			if ( (requestedProps & flag) == flag && !appearance.HasPropertyBeenSet( flag ) )
			{
                // Ellipsis trimming is applied only in Office 2007. In other styles the bit stays
                // requested and is passed back to the caller.
                if (isOffice2007)
                {
                    appearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
                    requestedProps &= ~flag;
                }
			}

			if ( isInEditMode )
			{
				// The font is fitted to the editor's element. When no editor is found, a null
				// element is passed.
				EmbeddableEditorBase embeddableEditor = this.EditorInfoProvider.GetEditor(appointment);
				EmbeddableUIElementBase embeddableUIElement = embeddableEditor != null ? embeddableEditor.ElementBeingEdited : null;
				this.InPlaceApptEditManager.EnsureFontFitsInEditor(ref appearance, embeddableUIElement);
			}
		}

		// Since we need this to be accessible from the allday elements
		// now, we need to be able to show either normal appointments or
		// allday events.
		//
		internal void ResolveAllDayEventAppearance( object allDayEvent, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// This overload always includes the edit appearance.
			this.ResolveAllDayEventAppearance( allDayEvent, ref appearance, ref requestedProps, true );
		}

		internal void ResolveAllDayEventAppearance( object allDayEvent, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool includeEditAppearance )
		{
			// The additional properties filled in by the full overload are discarded here.
			AppearancePropFlags additionalProps = 0;
            this.ResolveAllDayEventAppearance(allDayEvent, ref appearance, ref requestedProps, includeEditAppearance, ref additionalProps);
        }
	}
}
