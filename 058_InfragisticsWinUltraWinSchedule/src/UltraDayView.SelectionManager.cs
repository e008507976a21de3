/*
 * Implements the selection-manager callbacks that a selection strategy drives while the user
 * clicks, drags or keys through the day view. Four kinds of selectable item are handled: time
 * slots, visible days, appointments and holidays. Each kind has its own pivot field, which
 * SetPivotItem writes and GetPivotItem reads, and GetSelectionStrategy picks a strategy type for
 * each kind. During a drag the strategy asks DoesDragNeedScrollVertical or
 * DoesDragNeedScrollHorizontal whether the cursor is in an edge band, calls the DoDragScroll
 * methods on a timer, and uses ItemNearestPoint to map the moving cursor back to a slot or day. An
 * appointment drag is created in OnDragStart as appointmentDragData, advanced in OnDragMove and
 * finished in OnDragEnd; the flags selectingTimeSlots, selectAppointmentReceived and
 * appointmentsWereDragged carry state between these callbacks and OnMouseUp resets them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Touch;
using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// Displays events in a calendar and allows you to edit, drag, or resize the events.
    /// </summary>
	public partial class UltraDayView : ControlWithActivityBase, IUltraLicensedComponent, Infragistics.Win.ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, Infragistics.Win.IValidatorClient, IGestureConsumer
	{
        #region ISelectionManager Members

        #region ActivateItem

        /// <summary>
        /// Focuses the control when any non-null item is activated, except while that item is an
        /// appointment whose in-place editor is open, so activation does not move focus away from
        /// the editor; the result is always false.
        /// </summary>
        bool Infragistics.Win.ISelectionManager.ActivateItem(Infragistics.Shared.ISelectableItem item)
        {
            Appointment appt = item as Appointment;
            bool apptInEditMode = appt != null && EditorInfoProvider.IsActivityInEditMode( appt );

            if ( item != null && !this.Focused && !apptInEditMode )
				ScheduleUtilities.FocusIGControl( this );

			return false;
        }

        #endregion //ActivateItem

        #region ClearInitialSelection
        /// <summary>
        /// Does nothing; SetInitialSelection is also empty, so no initial selection is recorded
        /// that would need clearing.
        /// </summary>
        void ISelectionManager.ClearInitialSelection()
        {
        }
        #endregion //ClearInitialSelection

        #region EnterSnakingMode
        /// <summary>
        /// Snaking mode is a no-op for the day view.
        /// </summary>
        void ISelectionManager.EnterSnakingMode(Infragistics.Shared.ISelectableItem item)
        { 
        }
        #endregion //EnterSnakingMode

        #region DoDragScrollVertical

        /// <summary>
        /// The timer supplies no point, so the current screen cursor position is converted to
        /// client coordinates before the helper runs.
        /// </summary>
        void ISelectionManager.DoDragScrollVertical(int timerInterval)
        {
            System.Drawing.Point MouseLoc;
            MouseLoc = this.PointToClient(System.Windows.Forms.Cursor.Position);
            DoDragScrollVerticalHelper(MouseLoc, timerInterval);
        }

        /// <summary>
        /// Scrolls the time slots one step toward the edge the cursor is near. If a time-slot
        /// selection or an appointment resize is under way, it then extends that operation to the
        /// slot now under the cursor, so the selection follows content that moves beneath a
        /// stationary cursor.
        /// </summary>
        private void DoDragScrollVerticalHelper(System.Drawing.Point mouseLoc, int timerInterval)
        {
            // make sure we've located this correctly
            DayAreaUIElement element = this.DayAreaNearestPoint(mouseLoc);

            // Set only when a scroll actually happened; the selection is extended only in that
            // case.
            bool needAction = false;
            
            // transform scaled value to actual location
            mouseLoc.X = Utilities.GetZoomedValue(mouseLoc.X, this.ZoomFactor, true);
            mouseLoc.Y = Utilities.GetZoomedValue(mouseLoc.Y, this.ZoomFactor, true);

            // The top band is 10% of the control height, e.g. a 400-pixel-high control gives a
            // 40-pixel band below the day area's top.
            int margin = (int)((double)this.Height * .1);

            // Number of time slots scrolled per tick: a higher OneMinuteZoom gives smaller steps.
            // E.g. OneMinuteZoom 2 gives 4 slots, and 6 or more would give 0 or less, which is
            // clamped to 1 so the scroll always moves.
            int cutoff = 6 - this.OneMinuteZoom;

            if (cutoff <= 0)
                cutoff = 1;

            // Only the top band is tested here; every other position scrolls downward.
            if (mouseLoc.Y < (element.Rect.Top + margin))
            {
                // Upward scrolling stops once slot 0 is the first visible slot.
                if (this.FirstVisibleTimeSlotIndex > 0)
                {
                    this.ScrollBy(-1 * cutoff); 
                    needAction = true;	
                }
            }
            else
            {
                // Downward scrolling stops once the last slot is visible.
                if (this.LastVisibleTimeSlotIndex < this.TotalTimeSlots - 1)
                {
                    this.ScrollBy(cutoff);  
                    needAction = true;
                }
            }

            // The selection is extended only when a scroll happened, a time-slot pivot exists, no
            // appointment drag is active, and either a time-slot range is being selected or an
            // appointment is being resized.
            if (needAction && this.timeSlotPivot != null && this.appointmentDragData == null && (this.selectingTimeSlots || this.AppointmentResizeData.Resizing == true))
            {
                // Looks up the slot under the already unzoomed cursor after the scroll has moved
                // the content.
                SelectableTimeSlot slot = (SelectableTimeSlot)this.TimeSlotNearestPoint(mouseLoc, false).SelectableItem;

                if (slot != null)
                {
                    // A new contiguous strategy applies the slot as a range end relative to the
                    // pivot held by this manager.
                    ISelectionStrategy selectionStrategy = new SelectionStrategyContiguous(this as ISelectionManager);

                    // SelectItem branches on the slot's Type, so the type must match the operation
                    // in progress: range selection or a resize step.
                    if (this.selectingTimeSlots)
                        slot.Type = SelectableTimeSlotType.TimeSlotSelection;
                    else
                        slot.Type = SelectableTimeSlotType.AppointmentResizing;

                    // Routes the slot through the strategy's keyboard path, not by setting the
                    // selection range directly.
                    selectionStrategy.ProcessKeyBoardItem(slot, true, false);
                }
            }
        }

        #endregion //DoDragScrollVertical

        #region DoDragScrollHorizontal

        /// <summary>
        /// Scrolls the owner groups by one step toward the side the cursor is on. When there is no
        /// column-group scroll bar but group scroll buttons are shown, GroupScrollPosition changes
        /// by one. Otherwise a small-change scroll event is built and passed to
        /// OnColumnGroupScroll, as if the scroll bar had been clicked.
        /// </summary>
        void ISelectionManager.DoDragScrollHorizontal(int timerInterval)
        {
            ScrollBarInfo scrollInfo = this.ColumnGroupScrollBar;

            System.Drawing.Point loc = this.PointToClient(Control.MousePosition);

            int left;
            int right;
            // Checks the position again at tick time; if the cursor has left both edge bands,
            // nothing scrolls.
            if (!this.IsInHorizontalDragScrollArea(loc, out left, out right))
                return;

            // IsInHorizontalDragScrollArea makes at most one of left and right positive.
            bool scrollLeft = left > 0;
            bool scrollRight = right > 0;

			ScrollEventType scrollType;
			int value;
			int newValue;
            // Button-based scrolling is used only when no scroll bar is needed.
            if ( false == this.Metrics.NeedColumnGroupScrollBar && this.NeedGroupScrollButtons )
            {
                // If the cursor is not in the left band, it must be in the right band, because the
                // area check above passed.
                int delta = scrollLeft ? -1 : +1;
                this.GroupScrollPosition += delta;
            }
            else
            {
                scrollType = scrollLeft ? ScrollEventType.SmallDecrement : ScrollEventType.SmallIncrement;
                value = scrollInfo.Value;
                // E.g. Value 10 and SmallChange 1 give 9 for left and 11 for right; if neither
                // side is set, the value stays 10 and no event is raised.
                newValue = scrollLeft
                    ? value - scrollInfo.SmallChange
                    : scrollRight
                          ? value + scrollInfo.SmallChange
                          : value;
                if (newValue != value)
                {
                    // Clamps the value into Minimum..MaximumDragValue before raising the event,
                    // e.g. Value 0 scrolled left gives -1, which becomes Minimum.
                    newValue = Math.Min(newValue, scrollInfo.MaximumDragValue);
                    newValue = Math.Max(newValue, scrollInfo.Minimum);
                    ScrollEventArgs ea = new ScrollEventArgs(scrollType, newValue);
                    this.OnColumnGroupScroll(scrollInfo, ea);
                }
            }
        }

        #endregion //DoDragScrollHorizontal

        #region DoesDragNeedScrollVertical
        /// <summary>
        /// Tells the strategy whether vertical auto-scroll should run. This is checked only while
        /// time slots are being selected from a pivot, appointments are being dragged, or an
        /// appointment is being resized. When it returns true, the timer interval is set to a fixed
        /// 100 ms.
        /// </summary>
        bool ISelectionManager.DoesDragNeedScrollVertical(System.Drawing.Point MouseLoc, ref int nTimerInterval)
        {
            if ((this.timeSlotPivot != null && this.selectingTimeSlots) || this.appointmentDragData != null || this.AppointmentResizeData.Resizing == true)
            {
                // Same 10%-of-height margin as DoDragScrollVerticalHelper uses.
                int nMargin = (int)((double)this.Height * .1);
                

                DayAreaUIElement element = this.DayAreaNearestPoint(MouseLoc);

                // The control's inner rectangle is mapped through the zoom factor so that it is in
                // the same space as the unzoomed mouse point.
                System.Drawing.Rectangle rect = Utilities.GetRectangleForZoomFactor(this.ControlUIElement.RectInsideBorders, this.ZoomFactor, true);

                // transform scaled value to actual location
                MouseLoc.X = Utilities.GetZoomedValue(MouseLoc.X, this.ZoomFactor, true);
                MouseLoc.Y = Utilities.GetZoomedValue(MouseLoc.Y, this.ZoomFactor, true);
                
                System.Drawing.Rectangle dayAreaRect = element.RectInsideBorders;

                int nScrollBarWidth = this.ScrollBarWidth;
                int timeSlotHeight = this.Metrics.TimeSlotHeight;

                // The top band spans the control width minus the vertical scroll bar, starts at
                // the day area's top edge and is nMargin tall.
                System.Drawing.Rectangle topRect = rect;
                topRect.Width -= nScrollBarWidth;
                topRect.Y = dayAreaRect.Y;
                topRect.Height = nMargin;

                System.Drawing.Rectangle bottomRect = rect;
                bottomRect.Width -= nScrollBarWidth;
                // The bottom band starts one slot height above the day area's bottom, e.g. bottom
                // 500, slot height 20 and margin 40 give a band from 480 to 520.
                bottomRect.Y = dayAreaRect.Bottom - timeSlotHeight;
                bottomRect.Height = nMargin;

                // A band counts only while there is still room to scroll in its direction, so the
                // timer stops at either end of the day.
                if ((topRect.Contains(MouseLoc) && this.FirstVisibleTimeSlotIndex > 0) ||
                    (bottomRect.Contains(MouseLoc) && this.LastVisibleTimeSlotIndex < this.TotalTimeSlots - 1))
                {
                    nTimerInterval = 100;
                    return true;
                }

            }

            return false;
        }
        #endregion //DoesDragNeedScrollVertical

        #region DoesDragNeedScrollHorizontal

        /// <summary>
        /// Tells the strategy whether horizontal auto-scroll should run. This happens only when the
        /// view is grouped by owner, there is a group scroll bar or group scroll buttons, an
        /// appointment drag is active, and the cursor is in an edge band. On true, the timer
        /// interval depends on how far into the band the cursor is.
        /// </summary>
        bool ISelectionManager.DoesDragNeedScrollHorizontal(Point MouseLoc, ref int nTimerInterval)
        {
            if (this.GroupingStyle == DayViewGroupingStyle.NoGrouping)
                return false;

            if ( false == this.Metrics.NeedColumnGroupScrollBar &&
                false == this.NeedGroupScrollButtons )
            {
                return false;
            }

            int left = 0;
            int right = 0;

            // Only appointment drags scroll horizontally; time-slot selection and resizing never
            // trigger it.
            bool isInArea = appointmentDragData != null ? IsInHorizontalDragScrollArea(MouseLoc, out left, out right) : false;
            if (isInArea)
            {
                // Distance into whichever band is active, measured from that band's inner edge.
                int delta = left > 0 ? left : right;

                // The distance is scaled against the primary screen's working width, and the
                // result is bounded between 50 and 500.
                int width = Utilities.GetPrimaryScreen().WorkingArea.Width;

                // Influence the speed of the scroll by the amount the cursor is to the right (or left) of the dragscroll area.
                //
                nTimerInterval = Utilities.DragScrollTimerIntervalFromDelta(
                    delta, width, 50, 500);
            }
            return isInArea;
        }

        #endregion //DoesDragNeedScrollHorizontal
        
        #region IsInHorizontalDragScrollArea

        /// <summary>
        /// Tests whether the cursor's X lies in a band of the zoomed DRAG_SCROLL_AREA_WIDTH at the
        /// left or right of the days area, with the time descriptor gutter excluded. The left side
        /// is tested first. The out parameters receive the distance into the band from its inner
        /// edge, and both stay 0 when the cursor is in neither band.
        /// </summary>
        private bool IsInHorizontalDragScrollArea(System.Drawing.Point cursorPos, out int left, out int right)
        {
            left = right = 0;
            System.Drawing.Rectangle daysAreaRect = this.UIElement.RectInsideBorders;

            // The gutter holding the time descriptors is removed so the left band starts where the
            // day columns begin.
            int hGutterWidth = Utilities.GetZoomedValue(this.Metrics.TimeSlotDescriptorAreaMetrics.ContainerWidth, this.ZoomFactor, false);

            daysAreaRect.X += hGutterWidth;
            daysAreaRect.Width -= hGutterWidth;

            int dragScrollAreaWidth = Utilities.GetZoomedValue(DRAG_SCROLL_AREA_WIDTH, this.ZoomFactor, false);

            // Y is pinned to the middle of the area, so only X decides; a cursor above or below
            // the area still counts.
            Point actualCursorPos = new Point(cursorPos.X, daysAreaRect.Top + daysAreaRect.Height / 2);

            // first check the left side
            Rectangle leftRect = daysAreaRect;
            leftRect.Width = dragScrollAreaWidth;
            // Any X left of the band's right edge counts, even one outside the control, e.g. area
            // left 60, band width 20 and cursor X 65 give left = 15.
            if (actualCursorPos.X < leftRect.Right)
            {
                left = leftRect.Right - actualCursorPos.X;
                return left > 0;

            }
            Rectangle rightRect = daysAreaRect;
            rightRect.X = rightRect.Right - dragScrollAreaWidth;
            // Mirrors the left test: any X right of the band's inner edge counts, e.g. area right
            // 500, band width 20 and cursor X 495 give right = 15.
            if (actualCursorPos.X > rightRect.Left)
            {
                right = actualCursorPos.X - rightRect.Left;
                return right > 0;
            }
            return false;
        }

        #endregion // IsInHorizontalDragScrollArea

        #region OnMouseUp
        /// <summary>
        /// Finishes the mouse gesture. It commits or cancels an appointment resize. If the press
        /// selected exactly one appointment and no drag followed, it starts in-place editing when
        /// the release point is on an all-day event or in an appointment's body area.
        /// </summary>
        void ISelectionManager.OnMouseUp(ref MouseMessageInfo msginfo)
        {
            if (this.debugging)
                System.Diagnostics.Debug.WriteLine("OnMouseUp");
           
            // Resets the drag fallback and the time-slot selecting flag so the next gesture starts
            // fresh.
            this.lastTimeSlotSelectedViaDrag = null;
            this.selectingTimeSlots = false;

            AppointmentResizeData resizeData = this.AppointmentResizeData;
            // A resize that moved raises the Ending resize phase; if that is canceled, the
            // appointment is reverted through CancelAppointmentResize.
            if (resizeData.Resizing && resizeData.WasMoved)
            {
                try
                {
                    Appointment appt = resizeData.Appointment;
                    // Dragging the bottom edge changes the end time; dragging the top edge changes
                    // the start time.
                    AppointmentResizeType resizeType = resizeData.ResizingFromBottom
                                                           ? AppointmentResizeType.AdjustEndDateTime
                                                           : AppointmentResizeType.AdjustStartDateTime;

                    DateTime changingDateTime = resizeType == AppointmentResizeType.AdjustStartDateTime
                                                    ? appt.StartDateTime
                                                    : appt.EndDateTime;

					// The helper returns false when a handler cancels, so the result is negated.
					bool canceled = !this.FireAppointmentResizingHelper(changingDateTime, AppointmentResizePhase.Ending, false);
                    if (!canceled)
                    {
                        AppointmentResizedEventArgs args = new AppointmentResizedEventArgs(appt, resizeType);
                        base.FireEvent(ControlWithActivityBaseEventIds.AppointmentResized, args);
                        // A handler of AppointmentResized can ask for the resized appointment to
                        // enter edit mode.
                        if (args.EnterEditMode)
                        {
							UIElement element = UIElement.GetDescendant(typeof(AppointmentUIElement), appt);
							this.EnterEditMode( appt, typeof(AppointmentUIElement) );
                        }
                    }
                    else
                        this.CancelAppointmentResize();
                }
                finally
                {
                    // In finally, so the resize state ends even if an event handler throws.
                    resizeData.EndResize();
                }
            }

            // A resize that never moved ends silently, with no resize events.
            if (resizeData.Resizing && resizeData.WasMoved == false)
            {
                resizeData.EndResize();
            }

            // if we received a mouse event that selected an Appointment/AllDayEvent
            // then be sure to allow or Entrance into Edit mode
            if (this.selectAppointmentReceived)
            {
                // Editing is started only for a plain click: any drag during this gesture
                // suppresses it.
                if (!this.appointmentsWereDragged)
                {
                    // Editing is started only when exactly one appointment is selected.
                    if (this.CalendarInfo.SelectedAppointments.Count == 1)
                    {
                        System.Drawing.Point mouseDownPt = new Point(msginfo.X, msginfo.Y);
                        DayUIElement dayElem = this.DayNearestPoint(mouseDownPt);
                        if (dayElem != null)
                        {
                            // The pivot appointment is preferred; the first selected appointment
                            // is used when there is no pivot.
                            Appointment appt = this.appointmentPivot != null ? this.appointmentPivot : this.CalendarInfo.SelectedAppointments[0];
                            // Scrolls the appointment into view before the hit test below.
                            bool bScrolled = this.ScrollAppointmentIntoView(appt, dayElem.Date);

                            UIElement elem = this.GetAppointmentUIElementFromPoint(mouseDownPt);
                            // Must be in between days.  We don't want to enterEditMode in that case
                            if (elem == null)
                            {
                                ; // do nothing.
                            }
                            else if (elem.GetType() == typeof(AllDayEventUIElement))
                            {
                                appt = this.appointmentPivot != null ? this.appointmentPivot : this.CalendarInfo.SelectedAppointments[0];
                                this.InPlaceApptEditManager.StartEdit(appt, dayElem.Date, true);
                            }
                            else if (((AppointmentUIElement)elem).PointInBodyArea(mouseDownPt))
                            {
                                if (bScrolled)
                                {
                                    appt = this.appointmentPivot != null ? this.appointmentPivot : this.CalendarInfo.SelectedAppointments[0];
                                }
                                else
                                {
                                    appt = this.appointmentPivot != null ? this.appointmentPivot : this.CalendarInfo.SelectedAppointments[0];
                                }
                                this.InPlaceApptEditManager.StartEdit(appt, dayElem.Date, true);
                            }
                        }
                    }
                }
                // Cleared whether or not editing started, so a later mouse-up does not act on an
                // old selection.
                this.selectAppointmentReceived = false;
            }
            
            // always do this
            this.appointmentsWereDragged = false;
        }

        #endregion //OnMouseUp

        #region ControlForGesture
        /// <summary>
        /// The strategy works against the control itself.
        /// </summary>
        System.Windows.Forms.Control ISelectionManager.GetControl()
        {
            return this;
        }
        #endregion //ControlForGesture

        #region GetPivotItem

        /// <summary>
        /// Returns the stored pivot for the item's kind; any other kind gives null.
        /// </summary>
        Infragistics.Shared.ISelectableItem ISelectionManager.GetPivotItem(Infragistics.Shared.ISelectableItem item)
        {
            if (item is SelectableTimeSlot)
                return this.timeSlotPivot;
            else if (item is VisibleDay)
                return this.visibleDayPivot;
            else if (item is Appointment)
                return this.appointmentPivot;
            else if (item is Holiday)
                return this.holidayPivot;
            else
                return null;
        }
        
        #endregion //GetPivotItem

        #region GetSelectionStrategy
        /// <summary>
        /// Picks a strategy for the item's kind. Time slots and visible days always use contiguous
        /// selection. Appointments and holidays follow CalendarInfo.SelectTypeActivity. The result
        /// is null in design mode, for exact types not handled, and for select types not listed in
        /// the switch.
        /// </summary>
        ISelectionStrategy ISelectionManager.GetSelectionStrategy(Infragistics.Shared.ISelectableItem item)
        {
            // in design mode don't return a selection strategy
            if (this.DesignMode)
                return null;

            // The exact type is compared, so only SelectableTimeSlot itself matches here, not a
            // subclass.
            if (item.GetType() == typeof(SelectableTimeSlot))
            {
                SelectableTimeSlot slot = item as SelectableTimeSlot;

                if (slot.Type == SelectableTimeSlotType.TimeSlotSelection)
                {
                    // Setting selectingTimeSlots here arms DoesDragNeedScrollVertical before any
                    // slot has been selected.
                    this.selectingTimeSlots = true;
                    return new SelectionStrategyContiguous(this);
                }
                else if (slot.Type == SelectableTimeSlotType.AppointmentResizing)
                {
                    // Resizing also uses contiguous selection but leaves selectingTimeSlots unset;
                    // resizing is detected through AppointmentResizeData.
                    return new SelectionStrategyContiguous(this);
                }
            }
            else if (item.GetType() == typeof(VisibleDay))
                return new SelectionStrategyContiguous(this);

            if (item is Appointment || item is Holiday)
            {
                switch (this.CalendarInfo.SelectTypeActivity)
                {
                    case SelectType.Extended:
                        return new SelectionStrategyExtended((ISelectionManager)this);
                    case SelectType.ExtendedAutoDrag:
                        return new SelectionStrategyExtendedAutoDrag((ISelectionManager)this);
                    case SelectType.None:
                        return new SelectionStrategyNone((ISelectionManager)this);
                    case SelectType.Single:
                        return new SelectionStrategySingle((ISelectionManager)this);
                    case SelectType.SingleAutoDrag:
                        return new SelectionStrategySingleAutoDrag((ISelectionManager)this);
                }
            }

            return null;
        }
        #endregion //GetSelectionStrategy

        #region IsItemSelectableWithCurrentSelection
        /// <summary>
        /// When grouped by owner, time slots and appointments are selectable only if they belong to
        /// the active owner; without grouping everything qualifies. Days and holidays are always
        /// selectable, and any other kind never is.
        /// </summary>
        bool ISelectionManager.IsItemSelectableWithCurrentSelection(Infragistics.Shared.ISelectableItem item)
        {
            if (item is SelectableTimeSlot)
                return ((SelectableTimeSlot)item).Owner == this.activeOwner || this.groupingStyle == DayViewGroupingStyle.NoGrouping;
            else if (item is VisibleDay)
                return true;
            else if (item is Appointment)
            {
                return ((Appointment)item).Owner == this.activeOwner || this.groupingStyle == DayViewGroupingStyle.NoGrouping;
            }
            else if (item is Holiday)
                return true;
            else
                return false;
        }
        #endregion //IsItemSelectableWithCurrentSelection

        #region IsMaxSelectedItemsExceeded
        /// <summary>
        /// No maximum is enforced; the limit is never reported as exceeded.
        /// </summary>
        bool ISelectionManager.IsMaxSelectedItemsExceeded(Infragistics.Shared.ISelectableItem item)
        {
            return false;
        }        
        #endregion //IsMaxSelectedItemsExceeded

        #region ItemNearestPoint
        /// <summary>
        /// Maps a drag point to the item that the selection should extend to, of the same kind as
        /// lastItem. The result is null when there is no lastItem or its kind is neither a time
        /// slot nor a visible day.
        /// </summary>
        Infragistics.Shared.ISelectableItem ISelectionManager.ItemNearestPoint(System.Drawing.Point point, Infragistics.Shared.ISelectableItem lastItem)
        {
            if (lastItem == null)
                return null;

            // scale the point according to the ZoomFactor
            point.X = Utilities.GetZoomedValue(point.X, this.ZoomFactor, true);
            point.Y = Utilities.GetZoomedValue(point.Y, this.ZoomFactor, true);            

            if (lastItem.GetType() == typeof(SelectableTimeSlot))
            {
                SelectableTimeSlot oldSlot = lastItem as SelectableTimeSlot;

                if (oldSlot == null)
                    return null;

                // If no slot is near the point, the last slot reached by dragging is kept, or else
                // the pivot, so the selection does not collapse while the cursor is outside the
                // slots.
                TimeSlotUIElement element = this.TimeSlotNearestPoint(point, true);

                if (element == null)
                {
                    if (this.lastTimeSlotSelectedViaDrag != null)
                        return this.lastTimeSlotSelectedViaDrag;

                    return this.timeSlotPivot;
                }

                SelectableTimeSlot slot = (SelectableTimeSlot)element.SelectableItem;
                //Make sure that the slot retains the type that was set in GetSelectionStrategy.
                slot.Type = oldSlot.Type;
                // Remembered as the fallback for the next call when the cursor leaves the slots.
                this.lastTimeSlotSelectedViaDrag = slot;
                return slot;
            }
            else if (lastItem.GetType() == typeof(VisibleDay))
            {
                VisibleDay oldVisibleDay = lastItem as VisibleDay;

                if (oldVisibleDay == null)
                    return null;

                // The point's X is compared against the day area's horizontal extent.
                DayAreaUIElement AUIE = this.DayAreaNearestPoint(point);

                // When grouped, a point left or right of the area gives null, so the day selection
                // never crosses into another owner.
                if (this.GroupingStyle != DayViewGroupingStyle.NoGrouping)
                {
                    if (point.X < AUIE.Rect.Left || point.X > AUIE.Rect.Right)
                        return null;
                }
                else
                {
                    // Without grouping, a point past either side clamps to the first or last
                    // visible day, e.g. dragging past the right edge selects through
                    // LastVisibleDay.
                    if (point.X < AUIE.Rect.Left)
                        return this.VisibleDays.FirstVisibleDay;

                    if (point.X > AUIE.Rect.Right)
                        return this.VisibleDays.LastVisibleDay;
                }

                // Returns the first day element whose X range holds the point and that is either
                // ungrouped or belongs to the active owner.
                for (int i = 0; i < AUIE.ChildElements.Count; i++)
                {
                    Infragistics.Win.UltraWinSchedule.DayView.DayUIElement element = AUIE.ChildElements[i]
                      as Infragistics.Win.UltraWinSchedule.DayView.DayUIElement;

                    if (element != null)
                    {
                        if (element.IsXCoordinateInElement(point.X) &&
                             (
                                this.GroupingStyle == DayViewGroupingStyle.NoGrouping ||
                                element.Owner == this.ActiveOwner
                             )
                           )
                        {
                            return VisibleDays[element.Date];
                        }
                    }
                }

                // if we're not grouping then once we've reached the end of the day
                // elements then go back to the last visible day
                if (this.GroupingStyle == DayViewGroupingStyle.NoGrouping)
                    return this.VisibleDays.LastVisibleDay;

                // When grouped and no day matched, the point is between days or in another owner's
                // column.
                return null;
            }

            return null;
        }
        #endregion //ItemNearestPoint
        
        #region OnDragStart

        /// <summary>
        /// Starts an appointment drag and returns true only if it began. It refuses when every
        /// selected appointment is locked. It finds the date range under the pointer, raises
        /// AppointmentsDragging with the Beginning phase (a cancel aborts), decides between copy
        /// and move, creates appointmentDragData and sets the drag cursor. Items other than
        /// appointments give false.
        /// </summary>
        bool ISelectionManager.OnDragStart(Infragistics.Shared.ISelectableItem item, System.Drawing.Point mousePosition)
        {
            // scale the point according to the ZoomFactor
            mousePosition.X = Utilities.GetZoomedValue(mousePosition.X, this.ZoomFactor, true);
            mousePosition.Y = Utilities.GetZoomedValue(mousePosition.Y, this.ZoomFactor, true);

            if (item is Appointment)
            {
                // Looks for at least one selected appointment that is not locked; an empty
                // selection also returns false.
                AppointmentEnumerator enumApp = this.CalendarInfo.SelectedAppointments.GetEnumerator();
                bool foundNonLocked = false;
                while (enumApp.MoveNext())
                {
                    Appointment app = (Appointment)enumApp.Current;
                    if (!app.LockedResolved)
                    {
                        foundNonLocked = true;
                        break;
                    }
                }
                if (!foundNonLocked)
                    return false;
                //If they try to drag an empty space then don't do anything
                VisibleDay visibleDay = this.GetVisibleDayFromPoint(mousePosition);
                // timeSlot is null when the point is on a day but not on a time slot; that case
                // selects the whole-day range below.
                TimeSlot timeSlot = this.GetTimeSlotFromPoint(mousePosition);
                TimeSlotUIElement timeSlotUIElement = this.TimeSlotNearestPoint(mousePosition, false);

                DateTime start;
                DateTime end;

                // Over a time slot, or over no day at all, the nearest slot element's range is
                // used; otherwise the whole day is used.
                if (timeSlot != null || visibleDay == null)
                {
                    start = timeSlotUIElement.StartDateTime;
                    end = timeSlotUIElement.EndDateTime;
                }
                else
                {
                    // When the logical day differs from the calendar day, its extent comes from
                    // CalendarInfo; otherwise the range runs from the date to its latest time of
                    // day.
                    if (this.CalendarInfo.IsLogicalDayDifferent)
                    {
                        this.CalendarInfo.GetLogicalDayExtent(visibleDay.Date, out start, out end, true);
                    }
                    else
                    {
                        start = visibleDay.Date;
                        end = UltraCalendarInfo.ForceLatestTimeOfDay(visibleDay.Date);
                    }
                }

                Owner originOwner = this.OwnerFromPoint(mousePosition);
                SelectedAppointmentsCollection appts = this.CalendarInfo.SelectedAppointments;

				// Nothing has moved yet, so the original and new date are both start, and the
				// original and new owner are both originOwner.
				AppointmentsDraggingEventArgs draggingArgs = new AppointmentsDraggingEventArgs(AppointmentDragPhase.Beginning, ReadOnlyAppointmentsCollection.FromSelectedAppointmentsCollection(appts), start, start, originOwner, originOwner, ModifierKeys);
				base.FireEvent(ControlWithActivityBaseEventIds.AppointmentsDragging, draggingArgs);

				if (draggingArgs.Cancel)
				{
					this.OnDragOperationEnded(false, true);
					return false;
				}

				// Copying needs both the handler's AllowCopy and the Control key held at the
				// moment the drag starts.
				bool copyAppointment = draggingArgs.AllowCopy && (ModifierKeys & Keys.Control) == Keys.Control;

                // A non-null appointmentDragData is what DoesDragNeedScroll*, OnDragMove and
                // OnDragEnd test to detect an active drag.
                appointmentDragData = new AppointmentDragData(this, item as Appointment, start, end, originOwner, copyAppointment);

                appointmentDragData.LastTimeSlot = timeSlotUIElement;
                appointmentDragData.InitialTimeSlot = this.TimeSlotNearestPoint(mousePosition, true);

                // set the initial drag visible day if any
                if (visibleDay != null)
                    appointmentDragData.LastAllDayEventAreaDragDate = visibleDay.Date;

				// Cursor
				bool isCopyEnabled = draggingArgs.AllowCopy & copyAppointment;
				Cursor cursor = null;
				// A cursor supplied by the handler overrides the built-in copy or move cursor;
				// null falls back to the built-in one.
				if (isCopyEnabled)
					cursor = (draggingArgs.CopyCursor == null) ? this.DragPlusCursor : draggingArgs.CopyCursor;
				else
					cursor = (draggingArgs.MoveCursor == null) ? this.DragCursor : draggingArgs.MoveCursor;

                System.Windows.Forms.Cursor.Current = cursor;

                return true;
            }
            else
                return false;
        }

        #endregion //OnDragStart

        #region OnDragMove
        /// <summary>
        /// Moves the dragged appointments on each mouse move, only while a drag started by
        /// OnDragStart is active. It also records that a drag happened, which stops OnMouseUp from
        /// starting in-place editing.
        /// </summary>
        void ISelectionManager.OnDragMove(ref MouseMessageInfo msginfo)
        {
            if (this.debugging)
                System.Diagnostics.Debug.WriteLine("OnDragMove " + System.DateTime.Now.ToString());
            
            if (this.appointmentDragData != null)
            {
                this.DragAppointments(msginfo);
                this.appointmentsWereDragged = true;
            }
        }
        #endregion //OnDragMove

		#region BeforeAppointmentDragEnd

		/// <summary>
		///  You need to handle this event to prevent the selected appointments from getting "Selected" again when on dragend.	
		///  You need to cancel this event if you don't need to drag an appointment anymore
		/// </summary>
		public event AppointmentDragEnd BeforeAppointmentDragEnd;

		#endregion

        #region OnDragEnd
        /// <summary>
        /// Completes an appointment drag. When it was not cancelled and appointments are selected,
        /// it raises the Ending dragging phase; a false result cancels. Otherwise it raises
        /// AppointmentsDragDrop, applies the owner change or selection clearing that the handler
        /// chose, and restores the held selection. It always cleans up the drag data and then
        /// raises AppointmentsDragComplete with the final cancelled value.
        /// </summary>
        void ISelectionManager.OnDragEnd(bool cancelled)
        {
            if (this.appointmentDragData != null)
            {
                // try to change all selected appointments
                if (!cancelled)
                {
                    SelectedAppointmentsCollection appts = this.CalendarInfo.SelectedAppointments;
                    if (appts.Count > 0)
                    {
                        System.Drawing.Point loc = this.PointToClient(System.Windows.Forms.Control.MousePosition);
						// Drop time is the last time slot's start, or else the last all-day drag
						// date, or else the origin start, e.g. a drag that never reached a slot or
						// an all-day date drops at the time it started from.
						DateTime dateTimeOfDrop = ((DateTime?)(appointmentDragData.LastTimeSlot != null ? appointmentDragData.LastTimeSlot.StartDateTime : appointmentDragData.LastAllDayEventAreaDragDate)) ?? appointmentDragData.OriginStartDateTime;
                        Owner origOwner = appointmentDragData.OriginOwner;
                        // Without grouping, every drop keeps the original owner.
                        Owner newOwner = this.groupingStyle != DayViewGroupingStyle.NoGrouping
                            ? this.OwnerFromPoint(loc)
                            : origOwner;

                        bool clearSelectedApps = (newOwner != origOwner);

						ReadOnlyAppointmentsCollection dropedAppointments = ReadOnlyAppointmentsCollection.FromSelectedAppointmentsCollection(appts);

						// The third argument is true when the drop is in the all-day area, i.e.
						// there is no last time slot.
						if (FireAppointmentsDraggingHelper(dateTimeOfDrop, newOwner, appointmentDragData.LastTimeSlot == null, AppointmentDragPhase.Ending) == false)
						{
							cancelled = true;
						}
						else
						{
							// Duplicated appointments exist only for a copy drag; the originals
							// are passed to the event only in that case.
							bool hasDuplicatedAppointments = appointmentDragData.DuplicatedAppointments.Count > 0;

							ReadOnlyAppointmentsCollection originalAppointments = hasDuplicatedAppointments ? ReadOnlyAppointmentsCollection.FromList(appointmentDragData.DuplicatedAppointments) : null;
							AppointmentsDragDropEventArgs e = new AppointmentsDragDropEventArgs(dropedAppointments, originalAppointments, origOwner, newOwner, hasDuplicatedAppointments);

							this.FireEvent(ControlWithActivityBaseEventIds.AppointmentsDragDrop, e);

							// get the actual values to use for the appts themselves
							clearSelectedApps = e.ClearSelectedAppointments;

							// Moving to another owner changes the active owner using the handler's
							// clearing choice; with the same owner, the selection is cleared only
							// when that choice is explicitly True.
							if (newOwner != origOwner)
								this.SetActiveOwner(newOwner, e.ClearSelectedAppointmentsActual);
							else if (e.ClearSelectedAppointmentsActual == DefaultableBoolean.True)
								appts.Clear();

							if (this.appointmentPivot != null && this.ActiveOwner != null)
							{
								// Restore the selected appointments
								if (appointmentDragData.HoldAppointmentInfo.Count > 0)
								{
									// Re-adds the appointments held in the drag data to the
									// pivot's selection.
									foreach (AppointmentInfo appthold in appointmentDragData.HoldAppointmentInfo)
									{
										this.appointmentPivot.CalendarInfo.SelectedAppointments.Add(appthold.Appt);
									}

									// BeforeAppointmentDragEnd receives the original start of the
									// first selected appointment when it has held info, and its
									// return value becomes the cancelled state.
									if (this.appointmentPivot.CalendarInfo.SelectedAppointments.Count > 0 && appointmentDragData.GetAppointmentInfo(appointmentPivot.CalendarInfo.SelectedAppointments[0]) != null)
									{
										if (this.BeforeAppointmentDragEnd != null)
										{
											cancelled = this.BeforeAppointmentDragEnd(appointmentDragData.GetAppointmentInfo(appointmentPivot.CalendarInfo.SelectedAppointments[0]).OriginalStartDateTime);
										}
									}
								}
							}

							// With grouping, a drop outside every owner (no active owner) is cancelled.
							if (this.groupingStyle != DayViewGroupingStyle.NoGrouping && this.ActiveOwner == null)
							{
								cancelled = true;
							}
						}
                    }
                }


                // hadStarted is true here, so a cancelled drag is reverted through
                // OnDragCancelled.
                this.OnDragOperationEnded(true, cancelled );

				// Raised for both completed and cancelled drops.
				FireEvent( DayViewEventIds.AppointmentsDragComplete, new AppointmentsDragCompleteEventArgs( cancelled ) );
            }
        }

		/// <summary>
		/// Drops the drag data and restores the default cursor. The drag is reverted only when it
		/// had started and was canceled, so the cancel path in OnDragStart (hadStarted false) just
		/// discards the data.
		/// </summary>
		private void OnDragOperationEnded(bool hadStarted, bool canceled)
		{
			if (this.appointmentDragData != null)
			{
				if (hadStarted && canceled)
					this.appointmentDragData.OnDragCancelled();

				this.appointmentDragData = null;
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

        #endregion //OnDragEnd

        #region SelectItem

        /// <summary>
        /// Applies a selection for each kind of item. It returns true when the item is not
        /// selectable with the current selection (another owner's item while grouped) or is of an
        /// unknown kind. In every other case it returns false, including when a time-slot change is
        /// refused.
        /// </summary>
        bool ISelectionManager.SelectItem(Infragistics.Shared.ISelectableItem item, bool clearExistingSelection )
        {
            ISelectionManager This = this;

            if (!This.IsItemSelectableWithCurrentSelection(item))
                return true;

            else if (item is SelectableTimeSlot)
            {
                // During a resize the appointment selection is kept, so the resized appointment
                // stays selected.
                bool clearApptSelection = (this.apptResizeData == null || this.apptResizeData.Resizing == false);
                this.ClearSelections(true, false, true, clearApptSelection, true);

                SelectableTimeSlot slot = item as SelectableTimeSlot;

                if (slot.Type == SelectableTimeSlotType.TimeSlotSelection)
                {
                    this.selectingTimeSlots = true;
                    // The new range comes from the slot's times and is tied to the slot's day.
                    SelectedTimeSlotRange selectedRange = new SelectedTimeSlotRange(this, slot.StartDateTime, slot.EndDateTime);
                    selectedRange.SetSelectionDate(slot.VisibleDay.Date);

                    // Events fire only when the range actually changes; re-selecting the same
                    // range does nothing.
                    if (selectedRange.StartDateTime != this.SelectedTimeSlotRange.StartDateTime ||
                        selectedRange.EndDateTime != this.SelectedTimeSlotRange.EndDateTime)
                    {
                        // When grouped, a slot belonging to an owner other than the active one is
                        // ignored.
                        if (this.groupingStyle != DayViewGroupingStyle.NoGrouping && this.ActiveOwner != slot.Owner)
                            return true;

                        // The Before event can cancel; the range is replaced and After is raised
                        // only when it is not canceled.
                        BeforeTimeSlotSelectionChangedEventArgs e = new BeforeTimeSlotSelectionChangedEventArgs(this.selectedTimeSlotRange, selectedRange);
                        this.FireEvent(DayViewEventIds.BeforeTimeSlotSelectionChanged, e);

                        if (!e.Cancel)
                        {
                            this.selectedTimeSlotRange = selectedRange;
                            this.InvalidateDayArea(true);
                            this.FireEvent(DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs());
                        }
                    }
                }
                else if (slot.Type == SelectableTimeSlotType.AppointmentResizing)
                {
                    // Each slot reached during a resize drag resizes the appointment to it.
                    this.ResizeAppointment(slot as SelectableTimeSlot);
                }
                return false;
            }
            else if (item is VisibleDay)
            {
                // Other selection kinds are cleared first; only one visible day is ever selected.
                this.ClearSelections(true, true, false, true, true, false);
                VisibleDay day = item as VisibleDay;

                if (day != null)
                {
                    // The selected day becomes the whole selection, and both range ends point to
                    // it.
                    this.SelectedVisibleDays.Clear();
                    this.SelectedVisibleDays.Add(day);
                    this.firstVisibleDaySelected = day;
                    this.lastVisibleDaySelected = day;

					this.InvalidateAllDayEventArea(true);
                }
                return false;
            }
            else if (item is Appointment)
            {
                // Clears the non-appointment selections; the appointment selection itself is
                // handled below.
                this.ClearSelections(false, true, true, false, true); 

                //SelectedAppointments.Select already handles it.
                if (item == this.appointmentPivot && item.IsSelected)
                {
                    this.selectAppointmentReceived = true;
                    return false;
                }

                Appointment appt = item as Appointment;
                if (appt != null)
                {
					// We should only need to select items if they are not already selected.
                    if (!this.CalendarInfo.SelectedAppointments.Exists( appt ))
                    {
						// AddHelper with clearExistingSelection either replaces the selection or
						// adds to it.
						this.CalendarInfo.SelectedAppointments.AddHelper(new SubObjectBase[] { appt }, clearExistingSelection);

						this.InvalidateDayArea(true);
					}

                    // Set even when the appointment was already selected, so OnMouseUp can start
                    // in-place editing.
                    this.selectAppointmentReceived = true;
                }

                return false;
            }
            else if (item is Holiday)
            {
                //Select already handles it.
                if (item == this.holidayPivot && item.IsSelected)
                    return false;

                // Clears the other selections; clearExistingSelection decides whether the existing
                // holiday selection is cleared too.
                this.ClearSelections(false, true, true, true, clearExistingSelection);

                Holiday holiday = item as Holiday;
                if (holiday != null)
                {
                    if (!this.CalendarInfo.SelectedHolidays.Exists(holiday))
                    {
                        this.CalendarInfo.SelectedHolidays.Add(holiday);

						this.InvalidateDayArea(true);
                    }
                }

                return false;
            }

            return true;
        }
        

        #endregion //SelectItem

        #region UnselectItem

        /// <summary>
        /// Removes a selection for each kind of item. A time slot clears the whole range after a
        /// cancelable event, and a visible day clears all selected days. An appointment or a
        /// holiday removes just that item. Only unknown kinds return true.
        /// </summary>
        bool ISelectionManager.UnselectItem(Infragistics.Shared.ISelectableItem item, bool clearExistingSelection )
        {
            if (item is SelectableTimeSlot)
            {
                // Set even though the range is being cleared, which keeps vertical auto-scroll
                // armed during a time-slot drag.
                this.selectingTimeSlots = true;
                // Deal with Pivot and LastSelected
                BeforeTimeSlotSelectionChangedEventArgs e = new BeforeTimeSlotSelectionChangedEventArgs(this.selectedTimeSlotRange, null);
                this.FireEvent(DayViewEventIds.BeforeTimeSlotSelectionChanged, e);

                if (!e.Cancel)
                {
					this.selectedTimeSlotRange = null;
					this.InvalidateDayArea(true);
                    this.FireEvent(DayViewEventIds.AfterTimeSlotSelectionChanged, new EventArgs());
                }

                return false;
            }
            else if (item is VisibleDay)
            {
                this.SelectedVisibleDays.Clear();

				this.InvalidateAllDayEventArea(true);
                return false;
            }
            else if (item is Appointment)
            {
                // clearExistingSelection is passed as the appointment-clearing flag, so other
                // selected appointments may also be cleared.
                this.ClearSelections(true, true, true, clearExistingSelection, true);
                Appointment appt = item as Appointment;

                if (appt != null)
                {
                    if (this.CalendarInfo.SelectedAppointments.Exists(appt))
                    {
                        this.CalendarInfo.SelectedAppointments.Remove(appt);

						this.InvalidateDayArea(true);
                    }
                }

                return false;
            }
            else if (item is Holiday)
            {
                this.ClearSelections(true, true, true, true, clearExistingSelection);
                Holiday holiday = item as Holiday;
                if (holiday != null)
                {
                    if (this.CalendarInfo.SelectedHolidays.Exists(holiday))
                    {
                        this.CalendarInfo.SelectedHolidays.Remove(holiday);

						this.InvalidateDayArea(true);
                    }
                }

                return false;
            }

            return true;
        }

        #endregion //UnselectItem
        
        #region SetPivotItem
        /// <summary>
        /// Stores the pivot for the item's kind. During a range select an existing pivot is kept,
        /// so the range grows from the original anchor, e.g. a 9:00 pivot stays when the range is
        /// extended to 11:00; otherwise the pivot is replaced.
        /// </summary>
        void ISelectionManager.SetPivotItem(Infragistics.Shared.ISelectableItem item, bool IsRangeSelect)
        {
            if (item is SelectableTimeSlot)
            {
                SelectableTimeSlot newPivotTimeSlot = item as SelectableTimeSlot;

                // The time-slot selecting flag is set before the early return, so it is set even
                // when the pivot is kept.
                if (newPivotTimeSlot.Type == SelectableTimeSlotType.TimeSlotSelection)
                    this.selectingTimeSlots = true;

                if (IsRangeSelect && this.timeSlotPivot != null)
                    return;

                this.timeSlotPivot = newPivotTimeSlot;

                if (this.debugging)
                    System.Diagnostics.Debug.WriteLine("In TimeSlot SetPivotItem.  Set Pivot to: " + ((SelectableTimeSlot)item).StartDateTime.ToString());
            }
            else if (item is VisibleDay)
            {
                if (IsRangeSelect && this.visibleDayPivot != null)
                    return;

                this.visibleDayPivot = item as VisibleDay;
            }
            else if (item is Appointment)
            {
                if (IsRangeSelect && this.appointmentPivot != null)
                    return;

                this.appointmentPivot = item as Appointment;
            }
            else if (item is Holiday)
            {
                if (IsRangeSelect && this.holidayPivot != null)
                    return;

                this.holidayPivot = item as Holiday;
            }
        }
        #endregion //SetPivotItem
        
        #region SetInitialSelection
        /// <summary>
        /// No initial selection is recorded.
        /// </summary>
        void ISelectionManager.SetInitialSelection(Infragistics.Shared.ISelectableItem item)
        {
        }
        #endregion //SetInitialSelection
        
        #region TranslateItem
        /// <summary>
        /// The item is left unchanged.
        /// </summary>
        void ISelectionManager.TranslateItem(ref Infragistics.Shared.ISelectableItem item)
        {
        }
        #endregion //TranslateItem

        #endregion // ISelectionManager Members
	}
}
