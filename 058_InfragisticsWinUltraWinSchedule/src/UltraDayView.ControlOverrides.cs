#region Using Directives

using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using System.Reflection;
using System.ComponentModel;
using SC = System.ComponentModel;
using System.Resources;
using System.Security.Permissions;
using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using log4net;

#endregion Using Directives

namespace Infragistics.Win.UltraWinSchedule
{
    #region UltraDayView Class

	/// <summary>
	/// A control that allows users to view and edit appointments grouped by owner.
	/// </summary>
    public partial class UltraDayView : ControlWithActivityBase, IUltraLicensedComponent,
        ISelectionManager,
        ISilentTextBoxOwner,
        IEmbeddableEditorOwner,
        IValidatorClient,
        Infragistics.Win.Touch.IGestureConsumer
    {
        /// <summary>
        /// Raises one control event by id. CanFireEvent is checked first so a disabled or
        /// suppressed event is never dispatched, and undefined ids are rejected before the
        /// in-progress count is touched.
        /// </summary>
        internal void FireEvent(DayViewEventIds id, EventArgs e)
        {
            if (!this.EventManager.CanFireEvent((DayViewEventIds)id))
                return;


            // The id is cast from callers, so an out-of-range value can arrive here; it is
            // reported in debug builds and otherwise ignored rather than falling into the switch.
            if (!System.Enum.IsDefined(typeof(DayViewEventIds), id))
            {
                System.Diagnostics.Debug.Fail("Invalid event id in DayView.FireEvent, id: " + ((int)id).ToString());
                return;
            }

            // The in-progress count for this id is raised before the handler runs and lowered in
            // the finally block, so an exception thrown by a handler still leaves the count
            // balanced.
            this.EventManager.IncrementInProgress(id);

            try
            {
                switch (id)
                {
                    case DayViewEventIds.BeforeAppointmentEdited:
                        // Each argument is cast with "as", so an argument of the wrong type
                        // reaches the handler as null rather than throwing here.
                        this.OnBeforeAppointmentEdited(e as CancelableAppointmentEventArgs);
                        break;

                    case DayViewEventIds.AfterAppointmentEdited:
                        this.OnAfterAppointmentEdited(e as AppointmentEventArgs);
                        break;

                    case DayViewEventIds.BeforeAppointmentsMoved:
                        this.OnBeforeAppointmentsMoved(e as CancelableAppointmentsEventArgs);
                        break;

                    case DayViewEventIds.AfterAppointmentsMoved:
                        this.OnAfterAppointmentsMoved(e as AfterAppointmentsMovedEventArgs);
                        break;

                    case DayViewEventIds.BeforeAppointmentResized:
                        this.OnBeforeAppointmentResized(e as BeforeAppointmentResizedEventArgs);
                        break;

                    case DayViewEventIds.AfterAppointmentResized:
                        this.OnAfterAppointmentResized(e as AppointmentEventArgs);
                        break;

                    case DayViewEventIds.BeforeTimeSlotSelectionChanged:
                        this.OnBeforeTimeSlotSelectionChanged(e as BeforeTimeSlotSelectionChangedEventArgs);
                        break;

                    case DayViewEventIds.AfterTimeSlotSelectionChanged:
                        // This handler and the AfterAppointmentsDeleted handler take the plain
                        // EventArgs, so no cast is needed.
                        this.OnAfterTimeSlotSelectionChanged(e);
                        break;

                    case DayViewEventIds.BeforeAppointmentToolTipDisplayed:
                        this.OnBeforeAppointmentToolTipDisplayed(e as BeforeAppointmentToolTipDisplayedEventArgs);
                        break;

                    case DayViewEventIds.BeforeHolidayToolTipDisplayed:
                        this.OnBeforeHolidayToolTipDisplayed(e as BeforeHolidayToolTipDisplayedEventArgs);
                        break;

                    case DayViewEventIds.BeforeAppointmentsDeleted:
                        this.OnBeforeAppointmentsDeleted(e as BeforeAppointmentsDeletedEventArgs);
                        break;

                    case DayViewEventIds.AfterAppointmentsDeleted:
                        this.OnAfterAppointmentsDeleted(e);
                        break;

                    case DayViewEventIds.BeforeScroll:
                        this.OnBeforeScroll(e as BeforeDayViewScrollEventArgs);
                        break;

                    case DayViewEventIds.AfterScroll:
                        this.OnAfterScroll(e as AfterDayViewScrollEventArgs);
                        break;

                    case DayViewEventIds.InitializeVisibleDay:
                        this.OnInitializeVisibleDay(e as VisibleDayEventArgs);
                        break;

                    case DayViewEventIds.BeforeActiveOwnerChanged:
                        this.OnBeforeActiveOwnerChanged(e as BeforeActiveOwnerChangedEventArgs);
                        break;

                    case DayViewEventIds.AfterActiveOwnerChanged:
                        this.OnAfterActiveOwnerChanged(e as AfterActiveOwnerChangedEventArgs);
                        break;

                    case DayViewEventIds.AfterPerformAction:
                        this.OnAfterPerformAction(e as AfterDayViewPerformActionEventArgs);
                        break;

                    case DayViewEventIds.BeforePerformAction:
                        this.OnBeforePerformAction(e as BeforeDayViewPerformActionEventArgs);
                        break;

                    case DayViewEventIds.AppointmentsDragComplete:
                        this.OnAppointmentsDragComplete(e as AppointmentsDragCompleteEventArgs);
                        break;

                    default:
                        // Reached only for a defined id that has no case here; every new
                        // DayViewEventIds member needs a case added.
                        System.Diagnostics.Debug.Assert(false, "Unhandled Id passed into DayView.FireEvent");
                        break;
                }
            }
            finally
            {
                // Runs even when a handler throws, keeping IncrementInProgress and
                // DecrementInProgress paired for every id that got past the checks above.
                this.EventManager.DecrementInProgress(id);
            }
        }

        #region Protected/Internal Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
        {

            // Only managed resources are released here; the finalizer path (disposing false) goes
            // straight to base.Dispose.
            if (disposing)
            {
                // Make sure we not in edit mode
                //
                if (EditorInfoProvider.IsInEditMode)
                    EditorInfoProvider.ExitEditMode(true, true);

                // dispose the license
                //
                if ( null != license )
                {
                    // Each field is nulled after disposal so a second Dispose call skips it.
                    this.license.Dispose();
                    this.license = null;
                }



                if (null != timeSlotScrollBar)
                {
                    // Handlers are detached before the scroll bar is disposed so it cannot call
                    // back into this control while being torn down.
                    this.timeSlotScrollBar.Scroll -= ScrollHandler;
                    this.timeSlotScrollBar.ValueChanged -= ScrollValueChangedHandler;

                    this.timeSlotScrollBar.Dispose();
                    this.timeSlotScrollBar = null;
                }

				if ( null != columnGroupScrollBar )
				{
					// Removing a newly created delegate works because delegate equality compares
					// the target and the method, not the instance.
					this.columnGroupScrollBar.Scroll -= new ScrollEventHandler( this.OnColumnGroupScroll );
					this.columnGroupScrollBar.ValueChanged -= new EventHandler( this.OnColumnGroupScrollValueChanged );
					this.columnGroupScrollBar.Dispose();
					this.columnGroupScrollBar = null;
				}

                if (null != this.reminderImage)
                {
                    this.reminderImage.Dispose();
                    this.reminderImage = null;
                }

                if (this.moreItemsDownImage != null)
                {
                    this.moreItemsDownImage.Dispose();
                    this.moreItemsDownImage = null;
                }

                if (this.moreItemsUpImage != null)
                {
                    this.moreItemsUpImage.Dispose();
                    this.moreItemsUpImage = null;
                }

                if (null != toolTip)
                {
                    this.toolTip.Dispose();
                    this.toolTip = null;
                }

                if (this.inPlaceApptEditManager != null)
                {
                    // The in-place editor manager is shut down through OnDispose rather than
                    // Dispose.
                    this.inPlaceApptEditManager.OnDispose();
                    this.inPlaceApptEditManager = null;
                }

                // clean up appearance holders
                //
                if (null != this.appearanceHolder)
                {
                    // Every appearance holder is unhooked from SubObjectPropChangeHandler before
                    // Reset, so the reset does not raise change notifications into a control that
                    // is being disposed.
                    this.appearanceHolder.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(SubObjectPropChangeHandler);
                    this.appearanceHolder.Reset();
                    this.appearanceHolder = null;
                }

                if (null != this.allDayEventAreaAppearanceHolder)
                {
                    this.allDayEventAreaAppearanceHolder.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
                    this.allDayEventAreaAppearanceHolder.Reset();
                    this.allDayEventAreaAppearanceHolder = null;
                }

                if (null != this.editAppearanceHolder)
                {
                    this.editAppearanceHolder.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(SubObjectPropChangeHandler);
                    this.editAppearanceHolder.Reset();
                    this.editAppearanceHolder = null;
                }

                if (null != this.nonWorkingHourTimeSlotAppearanceHolder)
                {
                    this.nonWorkingHourTimeSlotAppearanceHolder.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(SubObjectPropChangeHandler);
                    this.nonWorkingHourTimeSlotAppearanceHolder.Reset();
                    this.nonWorkingHourTimeSlotAppearanceHolder = null;
                }

                if (null != this.selectedTimeSlotAppearanceHolder)
                {
                    this.selectedTimeSlotAppearanceHolder.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(SubObjectPropChangeHandler);
                    this.selectedTimeSlotAppearanceHolder.Reset();
                    this.selectedTimeSlotAppearanceHolder = null;
                }

                if (null != this.selectedVisibleDayAppearanceHolder)
                {
                    this.selectedVisibleDayAppearanceHolder.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(SubObjectPropChangeHandler);
                    this.selectedVisibleDayAppearanceHolder.Reset();
                    this.selectedVisibleDayAppearanceHolder = null;
                }

                if (null != this.workingHourTimeSlotAppearanceHolder)
                {
                    this.workingHourTimeSlotAppearanceHolder.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(SubObjectPropChangeHandler);
                    this.workingHourTimeSlotAppearanceHolder.Reset();
                    this.workingHourTimeSlotAppearanceHolder = null;
                }

                if (null != this.timeSlotDescriptorAppearanceHolder)
                {
                    this.timeSlotDescriptorAppearanceHolder.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(SubObjectPropChangeHandler);
                    this.timeSlotDescriptorAppearanceHolder.Reset();
                    this.timeSlotDescriptorAppearanceHolder = null;
                }


				if ( this.currentTimeIndicatorTimer != null )
				{
					// The tick handler is removed before the timer is disposed so no tick can
					// reach the control afterward.
					this.currentTimeIndicatorTimer.Tick -= new System.EventHandler( this.OnCurrentTimeIndicatorTimerTick );
					this.currentTimeIndicatorTimer.Dispose( );
					this.currentTimeIndicatorTimer = null;
				}

				if ( this.allDayEventManager != null )
				{
					this.allDayEventManager.Dispose( );
					this.allDayEventManager = null;
				}
            }


            // The base class is called last, after every child resource this class owns has been
            // released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns or sets the related UIElement. Must be overridden.
        /// </summary>
        protected override ControlUIElementBase ControlUIElement
        {
            get
            {
                // The root UI element is created lazily on first access and then reused for the
                // life of the control.
                if (this.mainElement == null)
                    this.mainElement = new UltraDayViewUIElement(this);
                return this.mainElement;
            }
        }

        /// <summary>
        /// Gets the default size of the control
        /// </summary>
        protected override System.Drawing.Size DefaultSize
		{
			get
			{
                // Size used when the control is first placed on a form and no explicit size is
                // given.
                return new Size(224, 168);
            }
        }

        /// <summary>
        /// returns the key action mappings
        /// </summary>
        internal override KeyActionMappingsBase GetKeyActionMappings()
		{
			return this.KeyActionMappings;
		}

        /// <summary>
        /// Returns the current state
        /// </summary>
        /// <returns></returns>
        internal override long GetCurrentState()
		{
			// CurrentState is widened to long through int; its flag values must fit in 32 bits.
			return (int)this.CurrentState;
		}

        /// <summary>
        /// Processes changes to the Font property
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);

            // Cached row heights depend on the font, so they are invalidated on every font change.
            this.DirtyCachedHeights();
        }

		/// <summary>
		/// Called when a property has changed to allow derived classes to be notified of the change.
		/// </summary>
		/// <param name="e">Change information for the property.</param>
		protected override void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);

			// Font changes can arrive either as a property id or through OnFontChanged; both paths
			// dirty the cached heights.
			if (e.ChangeInfo.PropId is UltraControlPropIds && (UltraControlPropIds)e.ChangeInfo.PropId == UltraControlPropIds.Font)
				this.DirtyCachedHeights();

			else if (e.ChangeInfo.PropId is PropertyIds)
			{
				switch ((PropertyIds)e.ChangeInfo.PropId)
				{
					// These settings change header layout, so only the cached heights need
					// recomputing.
					case PropertyIds.GroupingStyle:
					case PropertyIds.ShowOwnerHeader:
						this.DirtyCachedHeights();
						break;
					case PropertyIds.MinimumVisibleTimeSlots:
					case PropertyIds.ShowClickToAddIndicator:
					case PropertyIds.AllDayEventAreaScrolling:
					case PropertyIds.AllDayEventAreaPreferredMaxHeight:
						// These settings change the all-day area. Its manager and height metric
						// are dirtied first, then child elements are dirtied and verified at once
						// so the new height takes effect without waiting for a repaint.
						this.AllDayEventManager.Dirty( );
						this.Metrics.Dirty( DayViewMetric.AllDayEventAreaHeight );
						this.UIElement.DirtyChildElements( );
						this.UIElement.VerifyChildElements( );
						break;
					case PropertyIds.PreferredColumnWidth:
                        // Column width affects every metric except the day header height, so that
                        // one metric is left cached.
                        this.Metrics.Dirty(DayViewMetric.All & ~DayViewMetric.DayHeaderHeight);
						break;
				}
			}
		}

		// toolbox support
		internal override void OnFirstPaint()
		{
			// Metrics are recomputed on the first paint because sizes worked out before the
			// control was shown, for example in the toolbox, may be stale.
			this.Metrics.Dirty(DayViewMetric.All);
		}

        /// <summary>
        /// Called when the control is resized
        /// </summary>
        /// <param name="eventArgs"></param>
        protected override void OnResize(EventArgs eventArgs)
        {
            base.OnResize(eventArgs);

            // Resizing changes every metric except the day header height, which does not depend on
            // the control's size.
            this.Metrics.Dirty(DayViewMetric.All & ~DayViewMetric.DayHeaderHeight);
		}

        /// <summary>
        /// Called when the control receives handles a KeyDown message.
        /// </summary>
        /// <param name="e">A KeyEventArgs that contains the event data.</param>
        protected override void  OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Keys already handled by base or by subscribers are not processed again.
            if ( e.Handled )
                return;

			// An editor that cannot take focus receives its keys from this control, so they are
			// forwarded before any drag or resize handling.
			EmbeddableEditorBase editor = this.EditorInfoProvider.GetEditor(this.editModeActivity) as EmbeddableEditorBase;
			if (editor != null && editor.IsInEditMode && !editor.CanFocus)
			{
				this.EmbeddableEditorOwner.RaiseKeyDown(e);
                if (e.Handled)
                    return;
			}

            if (appointmentDragData != null)
            {
                // While dragging, the Ctrl key switches the drag between move and copy. The
                // elements are rebuilt and repainted at once so the change shows immediately.
                if (e.Control)
                {
                    if (debugging)
                        System.Diagnostics.Debug.WriteLine("Key: " + e.KeyData.ToString());

                    appointmentDragData.ProcessControlKey(true, true);
                    this.ControlUIElement.DirtyChildElements(true);
                    this.Update();

                    e.Handled = true;
                }
            }

            // Escape cancels an active resize, and separately an active pan-drag selection;
            // neither check returns early, so one key press can end both.
            if (this.AppointmentResizeData.Resizing && e.KeyData == Keys.Escape)
                CancelAppointmentResize();

				if ( this.panDragSelectionInfo != null && this.panDragSelectionInfo.Started && e.KeyData == Keys.Escape )
				{
					//Cancel the drag operation
					this.OnDragOperationEnded( true, true );
				}
        }

        /// <summary>
        /// Called when the control receives handles a KeyPress message.
        /// </summary>
        /// <param name="e">A KeyPressEventArgs that contains the event data.</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);            

            if ( e.Handled )
                return;

			// Key presses for an editor that cannot take focus are forwarded here in the same way
			// as in OnKeyDown.
			EmbeddableEditorBase editor = this.EditorInfoProvider.GetEditor(this.editModeActivity) as EmbeddableEditorBase;
			if (editor != null && editor.IsInEditMode && !editor.CanFocus)
			{
				this.EmbeddableEditorOwner.RaiseKeyPress(e);
                if (e.Handled)
                    return;
			}
		}

        /// <summary>
        /// Called when the control receives handles a KeyUp message.
        /// </summary>
        /// <param name="e">A KeyEventArgs that contains the event data.</param>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            if ( e.Handled )
                return;

			EmbeddableEditorBase editor = this.EditorInfoProvider.GetEditor(this.editModeActivity) as EmbeddableEditorBase;
			if (editor != null && editor.IsInEditMode && !editor.CanFocus)
			{
				this.EmbeddableEditorOwner.RaiseKeyUp(e);
                if (e.Handled)
                    return;
			}

            if (appointmentDragData != null)
            {
                // Releasing Ctrl during a drag reverses the Ctrl key-down handling and puts back
                // the normal drag cursor.
                if (e.KeyCode == Keys.ControlKey)
                {
                    appointmentDragData.ProcessControlKey(false, true);
                    this.ControlUIElement.DirtyChildElements(true);
                    this.Update();

                    System.Windows.Forms.Cursor.Current = this.DragCursor;
                }
            }

		}

        /// <summary>
        /// Called when the control receives a DoubleClick event
        /// </summary>
        /// <param name="e">An EventArgs object that contains the event data.</param>
		protected override void OnDoubleClick(EventArgs e)
        {
            // The cursor position is read at the moment of the double-click because EventArgs
            // carries no coordinates.
            Point mousePosition = this.PointToClient(MousePosition);
            Appointment appointment = GetAppointmentFromPoint(mousePosition);

            // Double-clicking the click-to-add appointment is not flagged, so it does not count as
            // a double-click on the grid.
            if (appointment == null || appointment != clickToAddAppointment)
                this.DoubleClickReceived = true;

            base.OnDoubleClick(e);
        }

        /// <summary>
        /// Called when the control receives a MouseDown event
        /// </summary>
        /// <param name="e">A MouseEventArgs object that contains the event data.</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The flag is cleared on every mouse-down so it only marks the double-click that
            // follows.
            this.DoubleClickReceived = false;

			if (this.editModeActivity != null && this.ControlUIElement != null)
			{
				// The hit element's parent chain is walked upward; edit mode is kept only if the
				// click landed inside the embedded editor.
				bool exitEditMode = true;

				// Go through the hierarchy, when we reach teh root element it means the
				// mousedown happened while we were in edit mode
				//
				for (UIElement element = this.ControlUIElement.ElementFromPoint(new Point(e.X, e.Y)); 
                     element != null; 
                     element = element.Parent)
				{
					if (element is EmbeddableUIElementBase)
					{
						exitEditMode = false;
						break;
					}
				}			

				if (exitEditMode)
				{
					// Leaving edit mode can fail, for example when validation fails; the
					// mouse-down is then dropped so the user stays in the editor.
					this.EditorInfoProvider.ExitEditMode( false, true );

					// if we are still in edit mode (ex. the validation failed)
					// don't process the mouse down
					//
					if ( this.EditorInfoProvider.IsInEditMode )
						return;
				}
            }
            
			// A right-button press during an appointment drag cancels the drag through the
			// selection manager.
			if (this.appointmentDragData != null &&
                (e.Button & MouseButtons.Right) == MouseButtons.Right)
            {
                ISelectionManager selectionManager = this;
                selectionManager.OnDragEnd(true);
            }



            // if grouping is active and a new owner was picked set it as active
            //
            if (null != ControlUIElement && DayViewGroupingStyle.NoGrouping != GroupingStyle)
            {
                // With grouping on, clicking a selectable item that belongs to another owner makes
                // that owner active.
                Point point = new Point(e.X, e.Y);
                UIElement elementClicked = ControlUIElement.ElementFromPoint(point);

                if (null != elementClicked)
                {

                    Owner owner = elementClicked.GetContext(typeof(Owner)) as Owner;
                    ISelectableItem clickedItem = elementClicked.SelectableItem;

                    // Dont set activeOwner, for clicks outside of the grouping timeslots 
                    if (owner != null &&
                         owner != ActiveOwner &&
                         clickedItem != null)
                    {
                        // If ctrl or shift is down, we don't want to clear the selections from the previous active owner, so  we should leave it.
                        // This only matters if we are moving the selections from selected tab to non-selected tab. If the we click on the appointments within
                        // the non-selected tab without ctrl or shift clicking, we want them to be deselected.
                        bool clearPreviousSelectedActivities = true;
                        if (clickedItem != null)
                        {
                                // With Ctrl or Shift held, selections from the previous owner are
                                // kept only when they can extend: existing selected appointments
                                // or holidays, or a Ctrl-only click on a time slot or day.
                                if ((Control.ModifierKeys & Keys.Control) == Keys.Control ||
                             (Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                        {
                                    if (clickedItem is Appointment)
                                        clearPreviousSelectedActivities = this.CalendarInfo.SelectedAppointments.Count == 0;
                                    else if (clickedItem is Holiday)
                                        clearPreviousSelectedActivities = this.CalendarInfo.SelectedHolidays.Count == 0;
                                    else if (clickedItem is SelectableTimeSlot)
                                        clearPreviousSelectedActivities = (Control.ModifierKeys & Keys.Shift) != Keys.Shift;
                                    else if (clickedItem is VisibleDay)
                                        clearPreviousSelectedActivities = (Control.ModifierKeys & Keys.Shift) != Keys.Shift;
                            }
                        }
                        // If the previous selections are to be kept, the active owner is left
                        // unchanged as well, so the multi-selection stays within one owner.
                        if (clearPreviousSelectedActivities)
                        {
                            this.ClearSelections(false, true, true, false, false);
                        // Selections are cleared before ActiveOwner is set. The setter's own
                        // Before/After events then run with the earlier selection already gone.
                        this.ActiveOwner = owner;
                    }
                }
            }
            }

            // Base handling runs after the owner switch, so selection processing sees the new
            // active owner.
            base.OnMouseDown(e);
        }

        /// <summary>
		/// Called when the Mouse is wheeled the specified number of notches.
		/// </summary>
        /// <param name="e">An MouseEventArgs instance that contains the event data.</param>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);

            // HandledMouseEventArgs is present only for real wheel messages; for a plain
            // MouseEventArgs the all-day area is still given the wheel, but handling cannot be
            // checked or marked.
            HandledMouseEventArgs args = e as HandledMouseEventArgs;

            // The all-day area gets the wheel first and may mark it handled, in which case the
            // time slots do not scroll.
            this.AllDayEventManager.OnMouseWheel(args);
            if (args != null)
            {
              //Check if preacessor class Handled this event
                if ( args.Handled )
                    return;

                args.Handled = true;
            }


            // Time slots do not scroll while an editor is open.
            if (this.IsInEditMode)
				return;

            // Scroll direction is opposite to the wheel delta. The system line setting is clamped
            // to at least 1, so a zero or negative setting still scrolls one row per notch; with
            // the default of 3, one notch up scrolls by -3.
            int delta = e.Delta > 0 ? -1 : 1;
            int scroll = delta * System.Math.Max( 1, SystemInformation.MouseWheelScrollLines );
            this.ScrollBy(scroll);

            // The scroll bar is refreshed after scrolling so its thumb matches the new position.
            this.ConfigureTimeSlotScrollBar();

            // A click-to-add placeholder is removed on scroll because its slot has moved out from
            // under the cursor.
            if (UltraDayView.clickToAddAppointmentElementParent != null)
                UltraDayView.RemoveClickToAddAppointmentUIElement(UltraDayView.clickToAddAppointmentElementParent, true);
        }


        /// <summary>
        /// Called when the subobject of the Day View is modified.
        /// </summary>
        /// <param name="propChangeInfo">Change information for the subobject.</param>
        protected override void OnSubObjectPropChanged(PropChangeInfo propChangeInfo)
        {
            // Notifications that arrive before the handle exists are ignored, since the UI
            // elements and metrics they would dirty have not been built yet.
            if ( !this.Created )
                return;

            #region Mark the appropriate metric dirty
            // A font change in the main appearance changes row heights; any other change only
            // needs a repaint.
            if (HasAppearance && propChangeInfo.Source == appearanceHolder.RootAppearance)
            {
                // if the font data of the appearance was dirtied, we need to dirty the compute size
                //
                PropChangeInfo fontDataChanges = propChangeInfo.FindPropId(AppearancePropFlags.FontData);
                if (fontDataChanges != null)
                    this.DirtyCachedHeights();

                this.ControlUIElement.Invalidate( true );
            }

            if (HasTimeSlotDescriptorAppearance && propChangeInfo.Source == timeSlotDescriptorAppearanceHolder.RootAppearance)
            {
                // Only the font size or name affects the width of the time slot descriptor.
                PropChangeInfo fontDataChanges = propChangeInfo.FindPropId(FontDataPropIds.SizeInPoints);
                PropChangeInfo fontDataChangesEx = propChangeInfo.FindPropId(FontDataPropIds.Name);
                if (fontDataChanges != null || fontDataChangesEx != null)
                    this.Metrics.Dirty(DayViewMetric.TimeSlotDescriptorWidth);

                this.ControlUIElement.DirtyChildElements();
            }

            if (HasAllDayEventAreaAppearance && propChangeInfo.Source == this.allDayEventAreaAppearanceHolder.RootAppearance)
            {
				// Only the font size or name changes the height of the all-day area.
				PropChangeInfo fontDataChanges = propChangeInfo.FindPropId(FontDataPropIds.SizeInPoints);
				PropChangeInfo fontDataChangesEx = propChangeInfo.FindPropId(FontDataPropIds.Name);
				if ( fontDataChanges != null || fontDataChangesEx != null )
				{
					this.AllDayEventManager.Dirty( );
					this.ControlUIElement.DirtyChildElements( );
				}
            }
            #endregion // Mark the appropriate metric dirty

                // don't call base.OnSubObjectPropChanged since it raises
                // the notifications and we are overriding following logic below.
                //
                // The first step is determining whether the change notification is being raised
                // due to the VisibleDays collection being cleared. The DesignerObserver will handle
                // recreating the VisibleDays collection in this case and doesn't need the ValueChanged
                // notification since it is calling OnComponentChanged to let the designer know the
                // value has changed and to reload the designer.
                //
                // This caused a problem with the scenario of undoing the adding of the VisibleDays. As
                // the undo was being processed, this code was raising two PW Change notifications - one
                // for ValueChanged (due to not being suspended) and one for OnComponentChanged. The
                // ValueChanged led this control to create VisibleDay wrappers for the new items and add
                // those to the collection. The second family of change notifications was created by the
                // undo manager to remove the VisibleDays - this had the affect of removing the VisibleDay
                // wrapper (the new VisibleDay object) and not re-adding the old one (as there weren't
                // any - that forced the creation with the first change notification).
                //
                bool suppressPW = base.DesignMode &&
                    propChangeInfo != null &&
                    propChangeInfo.PropId is PropertyIds &&
                    (PropertyIds)propChangeInfo.PropId == PropertyIds.VisibleDays;

                // In design mode, a VisibleDays change is not passed on, so the designer does not
                // get a duplicate change notification during undo.
                if (!suppressPW)
                    base.OnSubObjectPropChanged(propChangeInfo);

                // there may be a more efficient way of doing this - just
                // keeping track of which sub object raised the ItemPropChanged, but
                // can't seem to think of one at the moment.
                //
                PropertyIds propid;
                // The order of these checks decides which property id is reported when a change
                // could match more than one holder.
                if (HasAllDayEventAreaAppearance && propChangeInfo.Source == allDayEventAreaAppearanceHolder.RootAppearance)
                {
                    propid = PropertyIds.AllDayEventAreaAppearance;
                    this.ControlUIElement.Invalidate();
                }
                else if ( HasAppearance && propChangeInfo.Source == appearanceHolder.RootAppearance)
                {
                    propid = PropertyIds.Appearance;
                }
                else if (HasEditAppearance && propChangeInfo.Source == editAppearanceHolder.RootAppearance)
                {
                    propid = PropertyIds.EditAppearance;
                }
                else if (HasNonWorkingHourTimeSlotAppearance && propChangeInfo.Source == nonWorkingHourTimeSlotAppearanceHolder.RootAppearance)
                {
                    propid = PropertyIds.NonWorkingHourTimeSlotAppearance;
                    this.ControlUIElement.Invalidate();
                }
                else if (HasSelectedVisibleDayAppearance && propChangeInfo.Source == selectedVisibleDayAppearanceHolder.RootAppearance)
                {
                    propid = PropertyIds.SelectedVisibleDayAppearance;
                    this.ControlUIElement.Invalidate();
                }
                else if (HasSelectedTimeSlotAppearance && propChangeInfo.Source == selectedTimeSlotAppearanceHolder.RootAppearance)
                {
                    propid = PropertyIds.SelectedTimeSlotAppearance;
                    this.ControlUIElement.Invalidate();
                }
                else if (propChangeInfo.Source == (object)this.TimeSlots)
                {
                    propid = PropertyIds.TimeSlots;
                }
                else if (propChangeInfo.Source == (object)this.VisibleDays)
                {
                    propid = PropertyIds.VisibleDays;
                }
                else if (HasWorkingHourTimeSlotAppearance && propChangeInfo.Source == workingHourTimeSlotAppearanceHolder.RootAppearance)
                {
                    propid = PropertyIds.WorkingHourTimeSlotAppearance;
                    this.ControlUIElement.Invalidate();
                }
                else
                    // if the change wasn't from anywhere we need to notify about,
                    // bail out.
                    return;

                // The same suppression applies to the specific property notification.
                if (!suppressPW)
                    base.NotifyPropChange(propid, propChangeInfo);
        }

        /// <summary>
        /// Raises the BeforeDisplayAppointmentDialog event.
        /// </summary>
        /// <param name="e">An instance of DisplayAppointmentDialogEventArgs that contains the event data.</param>
        protected override void OnBeforeDisplayAppointmentDialog(DisplayAppointmentDialogEventArgs e)
        {
            // The tooltip is hidden only when the dialog will actually be shown.
            if (e.Cancel == false)
            {
                this.ToolTip.InitialDelay = 0;
                this.ToolTip.Hide();
            }
        }

        /// <summary>
        /// Called when the control should draw itself.
        /// </summary>
        /// <param name="pe">A PaintEventArgs that contains the event data.</param>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            try
            {
                // Cached subject layout is cleared on every paint so it is rebuilt for the current
                // geometry.
                if (this.appoinmentSubjectLocationSizeDictionary != null)
                    this.appoinmentSubjectLocationSizeDictionary.Clear();

                base.OnPaint(pe);
            }
            catch (Exception ex)
            {
                // Paint errors are logged and swallowed so one failure does not break painting of
                // the whole form; a failed paint therefore leaves the previous image on screen.
                if (logger.IsErrorEnabled) logger.Error("OnPaint Exception!", ex);
            }
        }

        #endregion Protected/Internal Methods

        #region Properties

		/// <summary>
		/// Indicates the UltraDayView control's compute height 
		/// </summary>
		public int AutoSizeTimeSlotOverflow
		{
			get
			{
				// This returns the day header height metric.
				return this.metrics.DayHeaderHeight;
			}
		}

		/// <summary>
		/// Gets or sets a flag to indicate if we have to AutoSize the height of the time slots
		/// </summary>
		public System.Boolean AutoSizeTimeSlotHeigth
		{
			get { return mAutoSizeTimeSlotHeigth; }
			set { mAutoSizeTimeSlotHeigth = value; }
		}

			/// <summary>
			/// Returns or sets the owner (i.e. assignable) whose day schedule is shown
			/// </summary>
			[ 
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
			]
		public Owner ActiveOwner
        {
            get
            {
                return this.activeOwner;
            }
            set
            {
                // Setting the property from code always asks to clear the selected activities;
                // handlers can still change that in the Before event.
                this.SetActiveOwner(value, DefaultableBoolean.True);
            }
        }

        private void SetActiveOwner(Owner value, DefaultableBoolean clearSelectedActivities)
        {
            // Setting the same owner again raises no events.
            if (this.activeOwner != value)
            {
                BeforeActiveOwnerChangedEventArgs e = new BeforeActiveOwnerChangedEventArgs(value);
                e.ClearSelectedActivities = clearSelectedActivities != DefaultableBoolean.False;

                this.FireEvent(DayViewEventIds.BeforeActiveOwnerChanged, e);

                // A cancelled change keeps the previous active owner and raises no After
                // event.
                if (e.Cancel)
                    return;
                else
                {
                    this.activeOwner = value;

                    // Selected activity could be in the new selected owner when we are grouped by owner.
                    // Clear the selected activities
                    //
                    this.ClearSelections(false, false, false, e.ClearSelectedActivities, e.ClearSelectedActivities);

                    // The Office2007 style draws owner-specific elements, so it needs a full
                    // rebuild; other styles only repaint.
                    if (ViewStyleResolved == ViewStyle.Office2007 && this.UIElement != null)
                        this.UIElement.DirtyChildElements();
                    else
                        this.Invalidate();

                    this.FireEvent(DayViewEventIds.AfterActiveOwnerChanged, new AfterActiveOwnerChangedEventArgs(this.activeOwner));
                    this.NotifyPropChange(PropertyIds.ActiveOwner);
                }
            }
        }

			/// <summary>
			/// Returns or sets the visual representation of the AllDayEvent area.
			/// </summary>
		[ LocalizedDescription("LD_UltraDayView_P_AllDayEventAreaAppearance")]
		[ LocalizedCategory("LC_Appearance") ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible) ]
		public AppearanceBase AllDayEventAreaAppearance
		{
			get
			{
				if (null == this.allDayEventAreaAppearanceHolder)
				{
					// The holder is created lazily and hooked to change notifications so edits to
					// the returned appearance flow into OnSubObjectPropChanged.
					this.allDayEventAreaAppearanceHolder = new AppearanceHolder();
                    this.allDayEventAreaAppearanceHolder.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
				}

				// need to set the appropriate collection when returning the appearance
				//
				allDayEventAreaAppearanceHolder.Collection = this.Appearances;

				return allDayEventAreaAppearanceHolder.Appearance;
			}
			set
			{
				// Assigning the appearance already held does nothing, which avoids a relayout and
				// a change notification.
				if (null != this.allDayEventAreaAppearanceHolder && 
					this.allDayEventAreaAppearanceHolder.HasAppearance && value == allDayEventAreaAppearanceHolder.Appearance)
					return;

				if (null == this.allDayEventAreaAppearanceHolder)
				{
					this.allDayEventAreaAppearanceHolder = new AppearanceHolder();
                    this.allDayEventAreaAppearanceHolder.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
				}

				// need to set the appropriate collection when returning the appearance
				//
				allDayEventAreaAppearanceHolder.Collection = this.Appearances;


				allDayEventAreaAppearanceHolder.Appearance = value;

				// The all-day area height depends on its appearance, so its layout is rebuilt.
				this.AllDayEventManager.Dirty( );
				this.Invalidate();

				this.NotifyPropChange(PropertyIds.AllDayEventAreaAppearance);
			}
		}

		/// <summary>
		/// Returns a boolean value indicating if the object has an Appearance instance associated with it.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		[ Browsable(false) ]
		public bool HasAllDayEventAreaAppearance
		{
			get
			{
				// True only once a holder exists and holds an appearance; reading the getter
				// creates a holder but not necessarily an appearance.
				return null != this.allDayEventAreaAppearanceHolder && allDayEventAreaAppearanceHolder.HasAppearance;				
			}
		}

		/// <summary>
		/// Used internally by the day view designer to determine if the appearance of
		/// the m_controlAppearance needs to be serialized
		/// </summary>
		protected bool ShouldSerializeAllDayEventAreaAppearance() 
		{
			// Hide the appearance if there aren't any properties set in it.
			//
			// shoudlSerialize method for appearance will ask Appearance to
			// See if there are Datamembers to serialize, it will return false
			// when there aren't any and that will lead it to believe that
			// nothing is set and not to serialize the Appearance
			//
			
			return (null != this.allDayEventAreaAppearanceHolder && allDayEventAreaAppearanceHolder.HasAppearance && allDayEventAreaAppearanceHolder.ShouldSerialize());
		}

        /// <summary>
		/// Resets the day view's AllDayEventAreaAppearance to it's default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllDayEventAreaAppearance() 
		{
			// Nothing happens when no appearance was ever assigned.
			if (HasAllDayEventAreaAppearance)
			{
				this.allDayEventAreaAppearanceHolder.Reset();
				this.ControlUIElement.Invalidate();
			}
		}

			/// <summary>
			/// Indicates whether the user can resize the time slot columns.
			/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_AllowColumnResizing")]
        [LocalizedCategory("LC_Appearance")]
        public DefaultableBoolean AllowColumnResizing
		{
				get
				{
				return this.allowColumnResizing;
			}
			set
			{
				if (value != this.allowColumnResizing)
				{
					// Undefined enum values are rejected only when they differ from the current
					// value.
					if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
						throw new ArgumentOutOfRangeException();

					this.allowColumnResizing = value;
					this.ControlUIElement.DirtyChildElements();
					
					this.NotifyPropChange(PropertyIds.AllowColumnResizing);
				}
			}
		}

		/// <summary>Indicates whether to serialize <see cref="AllowColumnResizing"/> property to store its current value.</summary>
		/// <seealso cref="AllowColumnResizing"/>
		protected bool ShouldSerializeAllowColumnResizing()
		{
            return this.allowColumnResizing != DefaultableBoolean.Default;
        }

		/// <summary>Resets the <see cref="AllowColumnResizing"/> property to its default value. </summary>
		/// <seealso cref="AllowColumnResizing"/>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetAllowColumnResizing()
		{
			this.AllowColumnResizing = DefaultableBoolean.Default;
		}

		/// <summary>
		/// Indicates whether column resizing is allowed.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool AllowColumnResizingResolved
            {
                get
                {
				// Default resolves to allowed only when grouping is active.
				switch (this.allowColumnResizing)
				{
					case DefaultableBoolean.True:
						return true;
					case DefaultableBoolean.False:
						return false;
				}

				return this.groupingStyle != DayViewGroupingStyle.NoGrouping;
			}

                }

			/// <summary>
			/// Returns or sets the visual representation of the DayView
			/// </summary>
			[ LocalizedDescription("LD_UltraDayView_P_Appearance")]
			[ LocalizedCategory("LC_Appearance") ]
			[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible) ]
		public AppearanceBase Appearance
		{
			get
			{
				if (null == this.appearanceHolder)
				{
					this.appearanceHolder = new AppearanceHolder();
                    this.appearanceHolder.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
				}

				// need to set the appropriate collection when returning the appearance
				//
				appearanceHolder.Collection = this.Appearances;

				return appearanceHolder.Appearance;
			}
			set
			{
				if (null != this.appearanceHolder && 
					this.appearanceHolder.HasAppearance && value == appearanceHolder.Appearance)
					return;

				if (null == this.appearanceHolder)
				{
					this.appearanceHolder = new AppearanceHolder();
                    this.appearanceHolder.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);					
				}

				// need to set the appropriate collection when returning the appearance
				//
				appearanceHolder.Collection = this.Appearances;

				// Row heights depend on the appearance font, so the cached heights are dirtied
				// after every assignment.
				appearanceHolder.Appearance = value;
				
				// It is very important that we dirty the day/timeslot metrics
				// as we are doing for other properties. Actually, resizing
				// the control in certain cases merely calls that method
				//
				this.DirtyCachedHeights();

				this.NotifyPropChange(PropertyIds.Appearance);
			}
		}

		/// <summary>
		/// Returns a boolean value indicating if the object has an Appearance instance associated with it.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		[ Browsable(false) ]
		public bool HasAppearance
		{
			get
			{
				return null != this.appearanceHolder && appearanceHolder.HasAppearance;				
			}
		}

		/// <summary>
		/// Used internally by the day view designer to determine if the appearance of
		/// the m_controlAppearance needs to be serialized
		/// </summary>
		protected bool ShouldSerializeAppearance() 
		{
			// Hide the appearance if there aren't any properties set in it.
			//
			// shoudlSerialize method for appearance will ask Appearance to
			// See if there are Datamembers to serialize, it will return false
			// when there aren't any and that will lead it to believe that
			// nothing is set and not to serialize the Appearance
			//
			
			return (null != this.appearanceHolder && appearanceHolder.HasAppearance && appearanceHolder.ShouldSerialize());
		}
                
		/// <summary>
		/// Resets the day view's Appearance to it's default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAppearance() 
		{
			if (HasAppearance)
			{
				this.appearanceHolder.Reset();
				this.ControlUIElement.Invalidate();
			}
		}

        /// <summary>
		/// Indicates whether an appointment should be automatically created if no appointments exist when the user double-clicks a time slot.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_AutoAppointmentCreate")]
        [LocalizedCategory("LC_Behavior")]
        public bool AutoAppointmentCreate
		{
            get
            {
                return this.autoAppointmentCreate;
            }
            set
            {
                if (value != this.autoAppointmentCreate)
                {
                    this.autoAppointmentCreate = value;
                    this.NotifyPropChange(PropertyIds.AutoAppointmentCreate);
                }
            }
        }

        /// <summary>Indicates whether to serialize <see cref="AutoAppointmentCreate"/> property to store its current value.</summary>
		/// <seealso cref="AutoAppointmentCreate"/>
		protected bool ShouldSerializeAutoAppointmentCreate()
		{
			// The default is false, so the property is serialized only when it is true.
			return this.AutoAppointmentCreate;
		}

		/// <summary>Resets the <see cref="AutoAppointmentCreate"/> property to its default value. </summary>
		/// <seealso cref="AutoAppointmentCreate"/>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]

		public void ResetAutoAppointmentCreate()
		{
			this.AutoAppointmentCreate = false;
		}

		/// <summary>
		/// Specifies whether to show the appointment dialog when the user creates an appointment manually.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_AutoAppointmentDialog")]
        [LocalizedCategory("LC_Behavior")]
        public bool AutoAppointmentDialog
		{
			get
			{
                return this.autoAppointmentDialog;
			}
			set
			{
                if (value != this.autoAppointmentDialog)
                {
                    this.autoAppointmentDialog = value;
                    this.NotifyPropChange(PropertyIds.AutoAppointmentDialog);
                }
			}
		}

		/// <summary>
		/// Returns true if the AutoAppointmentDialog property is not equal to its default value
		/// </summary>
		protected bool ShouldSerializeAutoAppointmentDialog() 
		{
			// The default is true, so the property is serialized only when it is false.
			return !this.AutoAppointmentDialog;
		}
    
			/// <summary>
		/// Resets the AutoAppointmentDialog of day view to its default value.
			/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAutoAppointmentDialog() 
		{
			AutoAppointmentDialog = true;
		}




        #endregion Properties
    }

    #endregion UltraDayView Class
}
