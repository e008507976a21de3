namespace Infragistics.Win.UltraWinSchedule
{
    #region Using directives

	using Infragistics.Shared;
	using Infragistics.Win.UltraWinToolbars;
	using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win.UIActionNotification;
    using Infragistics.Win.UltraWinSchedule.Timeline;
    using Infragistics.Win.UltraWinSchedule.TimelineView;
    using ScrollButton = System.Windows.Forms.ScrollButton;
    using SystemColors = System.Drawing.SystemColors;
    using Graphics = System.Drawing.Graphics;
    using Infragistics.Win.Touch;


    #endregion // Using directives

    /// <summary>
    /// Represents a view of the calendar that displays appointments over contiguous days/hours/minutes/etc.
    /// </summary>
	public partial class UltraTimelineView : ControlWithActivityBase, ITimelineControl, IUltraLicensedComponent, ISelectionManager, ISupportInitialize, TimelineView.UIActionNotification.IUIActionNotifier, IEmbeddableEditorOwner, IGestureConsumer
	{
        #region Properties

        #region Internal/Private

        #region SelectionManager

        internal TimelineView.SelectionManager SelectionManager
        {
            get
            {
                if (this.selectionManager == null)
                    this.selectionManager = new TimelineView.SelectionManager(this);

                return selectionManager;
            }
        }
        #endregion SelectionManager

        #endregion // Internal/Private

        #endregion // Properties

        #region Methods

        #region Internal/Private

        #region DisplayToolTipHelper

        internal bool DisplayToolTipHelper( UIElement element, ref ToolTipInfo toolTipInfo )
        {
            // don't display the tooltop if the mouse is down
            if ( Control.MouseButtons != MouseButtons.None )
                return false;

            // The mouse position is converted to client coordinates, because the appointment and
            // holiday hit tests below take client points.
            Point pt = this.PointToClient( Control.MousePosition );

            DateTimeIntervalLabelUIElement dateTimeIntervalLabelElement = element as DateTimeIntervalLabelUIElement;
            ColumnHeaderUIElement colHeader = element as ColumnHeaderUIElement;
            DateNavigationButtonUIElement dateNavigationButtonElement = element as DateNavigationButtonUIElement;
            OwnerHeaderUIElement ownerHeader = element as OwnerHeaderUIElement;
            ActivityScrollButtonUIElement scrollButtonElement = element as ActivityScrollButtonUIElement;
            AppointmentUIElement appointmentElement = element as AppointmentUIElement;
            HolidayUIElement holidayElement = element as HolidayUIElement;

            #region Extract Data from the element

            ToolTipEventArgs toolTipEventArgs = null;
            // This is only an initial value; every branch that builds event arguments sets its own
            // event id.
            TimelineViewEventIds timelineViewEventId = TimelineViewEventIds.DateTimeIntervalLabelToolTipDisplaying;

            TextUIElement textElement = element != null ?
                element.GetDescendant(typeof(TextUIElement)) as TextUIElement : null;

            Rectangle textElementRect = textElement != null ? textElement.Rect : Rectangle.Empty;
            TimelineViewMetrics metrics = this.Metrics;
            Size textSize = Size.Empty;

            #endregion //Extract Data from the element.
          
            #region Find EventArgs
            // if the element found in the above hittest was a label element (timeslot),
            // then create a DateTimeIntervalLabelToolTipDisplayingEventArgs and fire the event
            // or if the element found in the hittest was a columnheaderelement, create a 
            // ColumnHeaderToolTipDisplayingEventArgs
            //
            if (null != dateTimeIntervalLabelElement)
            {
                toolTipEventArgs =
                    new DateTimeIntervalLabelToolTipDisplayingEventArgs(dateTimeIntervalLabelElement, toolTipInfo);

                timelineViewEventId = TimelineViewEventIds.DateTimeIntervalLabelToolTipDisplaying;
            }
            else if (null != colHeader)
            {
                // The header tooltip text is cleared when the measured text fits inside its text
                // element, so the tip appears only for clipped text. A handler can still supply
                // text through the event.
                if (textElement != null)
                {
                    ColumnMetrics colMetrics = metrics.ColumnMetrics[colHeader.DateTimeInterval];
                    textSize = colMetrics.GetHeaderTextSize(textElement.Text);

                    if (textSize.Width <= textElementRect.Width && textSize.Height <= textElementRect.Height)
                        toolTipInfo.ToolTipText = string.Empty;
                }

                toolTipEventArgs =
                      new ColumnHeaderToolTipDisplayingEventArgs(colHeader, toolTipInfo);

                timelineViewEventId = TimelineViewEventIds.ColumnHeaderToolTipDisplaying;
            }
            else if (null != ownerHeader)
            {
                if (textElement != null)
                {
                    // The owner header is measured from the owner itself, not from the text
                    // element's string, and compared against that element's rectangle.
                    textSize = metrics.GetOwnerHeaderTextSize(ownerHeader.Owner);

                    if (textSize.Width <= textElementRect.Width && textSize.Height <= textElementRect.Height)
                        toolTipInfo.ToolTipText = string.Empty;
                }

                toolTipEventArgs =
                    new OwnerHeaderToolTipDisplayingEventArgs(ownerHeader, toolTipInfo);

                timelineViewEventId = TimelineViewEventIds.OwnerHeaderToolTipDisplaying;
            }
            else if (null != dateNavigationButtonElement)
            {
                // The navigation button reuses the column header event, passing the ancestor
                // column. That ancestor may be null if the button is not inside a column header.
                ColumnHeaderUIElement parentCol = dateNavigationButtonElement.GetAncestor(typeof(ColumnHeaderUIElement)) as ColumnHeaderUIElement;
                toolTipEventArgs =
                      new ColumnHeaderToolTipDisplayingEventArgs(parentCol, dateNavigationButtonElement, toolTipInfo);

                timelineViewEventId = TimelineViewEventIds.ColumnHeaderToolTipDisplaying;
            }
            else if (null != scrollButtonElement)
            {
                toolTipEventArgs =
                                     new ActivityScrollButtonToolTipDisplayingEventArgs(scrollButtonElement, toolTipInfo);

                timelineViewEventId = TimelineViewEventIds.ActivityScrollButtonToolTipDisplaying;
            }
            else if (null != appointmentElement)
            {
                UIElement hitElement;
                // The hit test result tells handlers which part of the appointment is under the
                // mouse.
                AppointmentHitTestArea currentHitTestArea = appointmentElement.HitTest(pt, out hitElement);

                toolTipEventArgs =
                              new AppointmentToolTipDisplayingEventArgs(appointmentElement, currentHitTestArea, toolTipInfo);

                timelineViewEventId = TimelineViewEventIds.AppointmentToolTipDisplaying;
            }
            else if (null != holidayElement)
            {
                UIElement hitElement;
                HolidayHitTestArea currentHitTestArea = holidayElement.HitTest(pt, out hitElement);

                toolTipEventArgs =
                    new HolidayToolTipDisplayingEventArgs(holidayElement, currentHitTestArea, toolTipInfo);

                timelineViewEventId = TimelineViewEventIds.HolidayToolTipDisplaying;
            }

            #endregion //Find event args...

            #region Process the event

            // Any element type not handled above is unexpected here and produces no tooltip.
            if (null == toolTipEventArgs)
            {
                Debug.Fail("Something went wrong in DisplayToolTipHelper; no tooltip was displayed.");
                return false;
            }

            // Let the user cancel the event
            //
            this.EventManager.FireEvent(timelineViewEventId, toolTipEventArgs);

            
            // Set the toolTipInfo to reflect any changes the user may have made
            //
            toolTipInfo = toolTipEventArgs.ToolTipInfo;

            // If the user canceled, or no tooltip text was specified, return false
            //
            if ( toolTipEventArgs.Cancel || string.IsNullOrEmpty(toolTipEventArgs.ToolTipInfo.ToolTipText))
                return false;

            #endregion //Process the event
            
            // finally, return true to indicate that the tooltip should be shown
            //
            return true;
        }
        /// <summary>
        /// This only sets the text and display style. Office2007 view style gets the Office2007
        /// tooltip style, and every other style gets Default.
        /// </summary>
        internal static void ConfigureToolTipInfo(UltraScheduleControlBase control, ref ToolTipInfo toolTipInfo, string toolTipText)
        {
            toolTipInfo.ToolTipText = toolTipText;

            // Office2007 view style uses the Office2007 tooltip style.
            if (control.ViewStyleResolved == ViewStyle.Office2007)
            {
                toolTipInfo.DisplayStyle = ToolTipDisplayStyle.Office2007;
                return;
            }

            toolTipInfo.DisplayStyle = ToolTipDisplayStyle.Default;
        }

        #endregion DisplayToolTipHelper

        #region EmbeddableEditorManager

        internal EmbeddableEditorManager EmbeddableEditorManager
        {
            get
            {
                if (this.embeddableEditorManager == null)
                    this.embeddableEditorManager = new EmbeddableEditorManager(this);

                return this.embeddableEditorManager;
            }
        }
        #endregion EmbeddableEditorManager

        #region ActivityScrollButtonClickHelper
        internal bool ActivityScrollButtonClickHelper(Owner owner, ScrollButton direction, UIAction uiAction)
        {
            // An Up click scrolls by -1 and any other direction by +1; the position is stored per
            // owner.
            int amount = direction == ScrollButton.Up ? -1 : 1;

            TimelineViewScrollManager ui = this.ScrollManager;
            int currentScrollPos = ui.GetOwnerActivityScrollPosition(owner);
            ui.SetOwnerActivityScrollPosition(owner, currentScrollPos + amount, false);

            // The child elements are dirtied so the scrolled activities are laid out again before
            // the event fires.
            this.UIElement.DirtyChildElements(true);

            this.EventManager.FireEvent(TimelineViewEventIds.ActivityScrollButtonClicked,
                new ActivityScrollButtonClickedEventArgs(owner, direction, uiAction));

            return true;
        }
        #endregion ActivityScrollButtonClickHelper

        #region GetAppointmentElement

        private AppointmentUIElement GetAppointmentElement(Appointment appointment)
        {
            EmbeddableUIElementBase embeddableElement = null;
            AppointmentUIElement appointmentElement = null;
            this.GetAppointmentElementHelper(appointment, out appointmentElement, out embeddableElement);
            return appointmentElement;
        }
        #endregion //GetAppointmentElement

        #region GetAppointmentEmbeddableElement

        private EmbeddableUIElementBase GetAppointmentEmbeddableElement(Appointment appointment)
        {
            AppointmentUIElement appointmentElement = null;
            EmbeddableUIElementBase embeddableElement = null;
            this.GetAppointmentElementHelper(appointment, out appointmentElement, out embeddableElement);
            return embeddableElement;
        }
        #endregion //GetAppointmentEmbeddableElement

        #region GetAppointmentElementHelper

        /// <summary>
        /// The appointment element is looked up by its context among the control's elements. The
        /// editor's embeddable element is searched for only inside that appointment element, so
        /// both outputs are null when the appointment is not displayed.
        /// </summary>
        private void GetAppointmentElementHelper(Appointment appointment,
            out AppointmentUIElement appointmentElement, out EmbeddableUIElementBase embeddableElement)
        {
            appointmentElement = null;
            embeddableElement = null;

            UIElement elem = this.UIElement;
            appointmentElement =
                elem.GetDescendant(typeof(AppointmentUIElement), appointment) as AppointmentUIElement;

            if (null != appointmentElement)
            {
                EmbeddableEditorBase editor = this.AppointmentEditorResolved;
                embeddableElement = appointmentElement.GetDescendant(editor.GetEmbeddableElementType()) 
                    as EmbeddableUIElementBase;
            }
        }
        #endregion GetAppointmentElementHelper

        #region AppointmentResizingManager

        internal AppointmentResizingManager AppointmentResizingManager
        {
            get
            {
                if (null == this.appointmentResizingManager)
                    this.appointmentResizingManager = new AppointmentResizingManager(this);

                return this.appointmentResizingManager;
            }
        }
        #endregion //AppointmentResizingManager

        #region AppointmentDragManager

        internal AppointmentDragManager AppointmentDragManager
        {
            get
            {
                if (null == this.appointmentDragManager)
                    this.appointmentDragManager = new AppointmentDragManager(this);

                return this.appointmentDragManager;
            }
        }
        #endregion //AppointmentDragManager

        #region SelectNextPreviousTimeSlot
        private bool SelectNextPreviousTimeSlot(SelectedActivitiesCollectionBase selectedActivities, bool previous, UIAction action)
        {
            if (null == selectedActivities || 0 == selectedActivities.Count)
                return false;
            
            //Since we cannot select anything beyond a single owner, get the active one
            Owner owner = this.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate ? this.ActiveOwner : null;

            // Moving back starts from the first selected activity, and moving forward starts from
            // the last one. An empty collection or null was already rejected above.
            ActivityBase refAct = previous ? selectedActivities.GetItem(0) as ActivityBase :
                                     selectedActivities.GetItem(selectedActivities.Count-1) as ActivityBase;

            // find the start date after the last activity.
            DateTime newSelStart = previous ? refAct.Start : refAct.End;

            if ( previous )
            {
                DateTimeInterval primaryInterval = this.PrimaryInterval;
                TimeSpan timeOfDay;
                TimeSpan dateOffset;

                // When moving back, the start is floored to the primary interval. If it already
                // lay on a boundary (zero offset), it steps one more interval back, so the
                // selection always moves.
                newSelStart = primaryInterval.Floor(newSelStart, out timeOfDay, out dateOffset);

                if (TimeSpan.Zero == dateOffset)
                    newSelStart = primaryInterval.GetNextDate(newSelStart, false);
            }
            else
                newSelStart = ActivityBase.Ceiling(newSelStart);

            // The start and end are the same date/time, which describes a single time slot that
            // the selection manager selects.
            TimelineView.TimeSlotDescriptor tsd = new Infragistics.Win.UltraWinSchedule.TimelineView.TimeSlotDescriptor(this, owner, newSelStart, newSelStart);
            return this.SelectionManager.Select(tsd, action);
        }
        #endregion //SelectNextPreviousTimeSlot

        #region TabNavigationCache

        internal _TabNavigationCache TabNavigationCache
        {
            get
            {
                if (this.tabNavigationCache == null)
                    this.tabNavigationCache = new _TabNavigationCache(this);

                return this.tabNavigationCache;
            }
        }

        #endregion //TabNavigationCache

        #endregion Internal/Private

        #region Disposable Override

        /// <summary>
        /// Performs the tasks associated with freeing, releasing, or resetting unmanaged resources. 
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.metrics != null)
                {
                    this.metrics.Dispose();
                    this.metrics = null;
                }

                if (this.scrollManager != null)
                {
                    this.scrollManager.Dispose();
                    this.scrollManager = null;
                }

                if (this.appearanceManager != null)
                {
                    this.appearanceManager.Dispose();
                    this.appearanceManager = null;
                }

                if (this.embeddableEditorManager != null)
                {
                    this.embeddableEditorManager.Dispose();
                    this.embeddableEditorManager = null;
                }

                if (this.appointmentResizingManager != null)
                {
                    this.appointmentResizingManager.Dispose();
                    this.appointmentResizingManager = null;
                }

                if (this.appointmentDragManager != null)
                {
                    this.appointmentDragManager.Dispose();
                    this.appointmentDragManager = null;
                }

                // Appearances are released after the managers that may still hold resolved
                // appearance data.
                DisposeAppearances();

                if (null != this.additionalIntervals)
                {
                    // The handler is detached before disposing, so the collection no longer calls
                    // back into this control.
                    this.additionalIntervals.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    this.additionalIntervals.Dispose();
                    this.additionalIntervals = null;
                }

                // Release any license we've grabbed
                //
                if (null != this.license)
                {
                    ((IDisposable)this.license).Dispose();
                    this.license = null;
                }

                if (this.uIActionNotifier != null)
                {
                    this.uIActionNotifier.Dispose();
                    this.uIActionNotifier = null;
                }
            }

            base.Dispose(disposing);
        }

        #endregion Disposable Override

        #region OnMouseWheel

        /// <summary>
        /// Called by the system when the user rotates the mouse button.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // The scroll manager handles the wheel first, then the base raises the MouseWheel
            // event.
            this.ScrollManager.ProcessOnMouseWheel(e);
            base.OnMouseWheel(e);
        }
        #endregion //OnMouseWheel
        
        #region Public methods

        #region EnsureDateTimeVisible

        /// <summary>
        /// Returns a value that indicates whether the specified date/time exists in the control..
        /// </summary>
        /// <param name="dateTime">Date/time in the <see cref="UltraTimelineView"/>, if specified; otherwise it returns the first date/time.</param>
        /// <returns>Date/Time if specified exists in the control, return <b>true</b>; if the date/time does not exist in the control or
        /// is <b>null</b>, return <b>false</b>.</returns>
        public bool EnsureDateTimeVisible( DateTime dateTime )
        {
            return this.EnsureDateTimeVisible(dateTime, true);
        }

        /// <summary>
        /// Returns a value that indicates whether the specified date/time exists in the control.
        /// </summary>
        /// <param name="dateTime">Date/time in the <see cref="UltraTimelineView"/>, if specified; otherwise it returns the first date/time.</param>
        /// <param name="firstColumn">if true, the date/time will be the first column.</param>
        /// <returns>Date/Time if specified exists in the control, return <b>true</b>; if the date/time does not exist in the control or
        /// is <b>null</b>, return <b>false</b>.</returns>
        public bool EnsureDateTimeVisible(DateTime dateTime, bool firstColumn)
        {
            return this.ScrollManager.EnsureDateTimeVisible(dateTime, firstColumn);
        }

        #endregion EnsureDateTimeVisible

        #region EnsureOwnerVisible

        /// <summary>
        /// Returns a value that indicates whether the specified owner exists in the control and brings the owner 
        /// into view.
        /// </summary>
        /// <param name="owner"><see cref="Owner"/> which is to be located and ensure visible.</param>
        /// <returns>Returns <b>true</b> if successful and <b>false</b> otherwise.</returns>
        public bool EnsureOwnerVisible(Owner owner)
        {
            return this.EnsureOwnerVisible(owner, true, true);
        }

        /// <summary>
        /// Returns a value that indicates whether the specified owner exists in the control and brings the owner 
        /// into view.
        /// </summary>
        /// <param name="owner"><see cref="Owner"/> which is to be located and ensure visible.</param>
        /// <param name="firstRow">Determines the row (last or first) positioned at the top of the DataArea in event that owner exists.</param>
        /// <param name="activate">Determines if the owner will be made active if it is found. The active owner is the top most visible owner in the view at the very left.</param>
        /// <returns>Returns <b>true</b> if successful and <b>false</b> otherwise.</returns>
        public bool EnsureOwnerVisible(Owner owner, bool firstRow, bool activate)
        {
            return this.EnsureOwnerVisibleHelper(owner, firstRow, activate, UIAction.Code);
        }

        internal bool EnsureOwnerVisibleHelper(Owner owner, bool firstRow, bool activate, UIAction action)
        {
            // An owner that is not among the visible owners throws rather than returning false.
            VisibleOwnersCollection owners = this.CalendarInfo.VisibleOwners;
            int index = owners.IndexOf(owner);

            if (index < 0)
                throw new Exception(SR.GetString("UltraTimelineView_E_EnsureOwnerVisible", owner.ToString()));

            return this.EnsureOwnerVisibleHelper(index, firstRow, activate, true, action);
        }

        internal bool EnsureOwnerVisibleHelper(int index, bool firstRow, bool activate, bool preserveDateTimeSelection, UIAction action )
        {
            VisibleOwnersCollection owners = this.CalendarInfo.VisibleOwners;

            // The index must lie within the visible owners collection.
            if ( index < 0 || index >= owners.Count )
                throw new IndexOutOfRangeException("index");

            Owner owner = owners[ index ];

            TimelineViewScrollManager ui = this.ScrollManager;
            // Activation is tried only after the scroll succeeds. A failed scroll returns false
            // and leaves the active owner as it was.
            bool retVal = ui.EnsureOwnerVisible( index, firstRow );

            if ( ! retVal )
                return false;

            if ( activate )            
                retVal = this.SetActiveOwnerHelper( owner, action, 
                    DefaultableBoolean.Default, ! preserveDateTimeSelection, true );

            return retVal;
        }

        #endregion EnsureOwnerVisible

        #region SelectDateTimeRange

        /// <summary>
        /// Selects the specified date/time range.
        /// </summary>
        /// <param name="startDateTime">Start date/time of the date time range to select.</param>
        /// <param name="endDateTime">End date/time of the date time range to select.</param>
        /// <returns>True if the date/time range was selected, false otherwise (can fail due to cancel events, appointments 
        /// stopping the change, etc...).</returns>
        public bool SelectDateTimeRange(DateTime startDateTime, DateTime endDateTime)
        {
            bool isSeparated = TimelineViewOwnerGroupingStyle.Separate == this.OwnerGroupingStyleResolved;
            Owner currentOwner = this.ActiveOwner;
            // In Separate grouping the range must belong to an owner. The active owner is used,
            // falling back to the first visible owner, and the call fails when there are no
            // visible owners. In Merged grouping the owner is null, so the range spans all owners.
            Owner ownerToSelectIn = isSeparated ? currentOwner : null;
            if (isSeparated && null == ownerToSelectIn)
            {
                VisibleOwnersCollection owners = this.VisibleOwners;
                ownerToSelectIn = owners.Count > 0 ? owners[0] : null;
            }

            if (isSeparated && null == ownerToSelectIn)
                return false;

            return this.SelectDateTimeRange(ownerToSelectIn, startDateTime, endDateTime);
        }

        /// <summary>
        /// Selects the specified date/time range in the specified owner.
        /// </summary>
        /// <param name="owner">Owner to select the date/time range in or null if there is no owner in which case the range will be part of all owners. If ownerGroupingStyle is Separate, then owner cannot be null.</param>
        /// <param name="startDateTime">Start date/time of the date time range to select.</param>
        /// <param name="endDateTime">End date/time of the date time range to select.</param>
        /// <returns>True if the date/time range was selected, false otherwise (can fail due to cancel events, appointments 
        /// stopping the change, etc...).</returns>
        public bool SelectDateTimeRange(Owner owner, DateTime startDateTime, DateTime endDateTime)
        {
            return this.SelectDateTimeRangeHelper(owner, startDateTime, endDateTime, UIAction.Code, false);
        }

        #endregion SelectDateTimeRange

        #region ClearSelectedDateTimeRange

        /// <summary>
        /// Clears the selected date time range.
        /// </summary>
        /// <returns>Returns false if the selected date/time range couldn't be cancelled due to reasons such as cancel events, appointments etc... True otherwise.</returns>
        public bool ClearSelectedDateTimeRange()
        {
            return this.ClearSelectedDateTimeRange(false, UIAction.Code);
        }

        internal bool ClearSelectedDateTimeRange(bool isChangingActiveOwner, UIAction action)
        {
            // A clear passes DateTime.MinValue for both ends; the helper ignores these values when
            // clearing.
            return this.SelectDateTimeRangeHelper(null, DateTime.MinValue, DateTime.MinValue, action, true, isChangingActiveOwner);
        }

        #endregion ClearSelectedDateTimeRange

        #region SelectDateTimeRangeHelper

        internal bool SelectDateTimeRangeHelper(Owner owner, DateTime startDateTime, DateTime endDateTime, UIAction uiAction, bool clear)
        {
            return this.SelectDateTimeRangeHelper(owner, startDateTime, endDateTime, uiAction, clear, false);
        }

        internal bool SelectDateTimeRangeHelper(Owner owner, DateTime startDateTime, DateTime endDateTime, UIAction uiAction, bool clear, bool isChangingActiveOwner)
        {
            // Don't select a date/time range that is not enabled.
            //
            if (!clear && !ElementUtilities.EnabledStateFromDateRange(this, startDateTime, endDateTime, true))
                return false;

            // A clear never changes the active owner, so any owner passed in is ignored; this also
            // makes the pivot time slot built further down get a null owner.
            if (clear)
                owner = null;

            if ( null != owner )
            {
                // The active owner is switched before the changing event fires. If the event is
                // then cancelled, the owner stays switched even though the range is left as it
                // was.
                bool retVal = this.SetActiveOwnerHelper( owner, uiAction, DefaultableBoolean.True, false, true );

                if ( ! retVal )
                    return false;
            }

            bool hadSelectedDateTimeRange = null != this.selectedDateTimeRange;

            // Clearing when nothing is selected counts as success and fires no events.
            if (clear && !hadSelectedDateTimeRange)
                return true;

            if (!clear)
            {
                // when changing the active owner, use the range of the
                // active (or pivot) time slot
                //
                if ( isChangingActiveOwner )
                {
                    TimelineView.TimeSlotDescriptor timeSlot = null != this.SelectionManager.ActiveTimeSlot 
                        ? this.SelectionManager.ActiveTimeSlot
                        : this.SelectionManager.PivotTimeSlot;

                    if (timeSlot != null)
                    {
                        startDateTime = timeSlot.StartTime;
                        endDateTime = timeSlot.EndTime;
                    }
                }
                else
                {
                    // A range that exactly matches the current selection returns true without
                    // firing the changing or changed events. This check runs before the swap
                    // below, so a reversed copy of the current range is not caught here and goes
                    // on to fire the events.
                    if (null != this.selectedDateTimeRange)
                    {
                        DateTimeRange dtRange = this.selectedDateTimeRange;

                        if (dtRange.StartDateTime == startDateTime
                            && dtRange.EndDateTime == endDateTime
                            )
                        {
                            // if so, return true to indicate the range is already selected.
                            //
                            return true;
                        }
                    }

                    // make the start date no greater than the end date
                    //
                    if (startDateTime > endDateTime)
                    {
                        DateTime tmp = startDateTime;
                        startDateTime = endDateTime;
                        endDateTime = tmp;
                    }
                }
            }
            else if (null != this.selectionManager)
            {
                // If cleared, also make sure the pivot selection is nullified.
                this.selectionManager.PivotTimeSlot = null;
            }

            TimelineViewEventManager eventManager = this.EventManager;
            // A null range in the event arguments tells handlers that the selection is being
            // cleared.
            DateTimeRange range = clear ? null : new DateTimeRange(startDateTime, endDateTime);
            SelectedDateTimeRangeChangingEventArgs args =
                    new SelectedDateTimeRangeChangingEventArgs( range, isChangingActiveOwner, uiAction );
            eventManager.FireEvent(TimelineViewEventIds.SelectedDateTimeRangeChanging, args);

            // A cancelled change returns false and leaves the stored range untouched.
            if (args.Cancel)
                return false;

            if (clear)
            {
                this.selectedDateTimeRange = null;
            }
            else 
            {
                // The existing DateTimeRange instance is modified in place rather than replaced,
                // so anything holding a reference to it sees the new values.
                if (null != this.selectedDateTimeRange)
                    this.selectedDateTimeRange.Modify(startDateTime, endDateTime, false);
                else
                    this.selectedDateTimeRange = new DateTimeRange(startDateTime, endDateTime);
            }

            // If changing the active owner, set the pivot time slot to the new time range.
            // Pivot time slot is for shift-tab and shift-arrow selection.
            //
            if ( isChangingActiveOwner )
                this.SelectionManager.PivotTimeSlot = new TimelineView.TimeSlotDescriptor( 
                    this, owner, startDateTime, endDateTime );

            // dirty everything
            //
            this.UIElement.DirtyChildElements();

            eventManager.FireEvent(TimelineViewEventIds.SelectedDateTimeRangeChanged,
                new SelectedDateTimeRangeChangedEventArgs(range, isChangingActiveOwner, uiAction ));

            // The property change is reported only after the changed event has fired.
            this.NotifyPropChange( TimelineViewPropertyIds.SelectedDateTimeRange );
            return true;
        }

        #endregion SelectDateTimeRangeHelper

        #region MeasureString
        internal Size MeasureString(string text, AppearanceData appData, bool adjustFontData)
        {
            return MeasureString(text, appData, adjustFontData, null);
        }

        internal Size MeasureString(string text, AppearanceData appData, bool adjustFontData,
            TextOrientationInfo textOrientation )
        {
            return TimelineMetricsBase.MeasureString(this, text, appData, adjustFontData, textOrientation);
        }
        #endregion MeasureString

        #endregion Public methods

        #region Base class overrides

        #region OnSubObjectPropChanged

        /// <summary>
        /// Handles the <see cref="Infragistics.Shared.SubObjectBase.SubObjectPropChanged">SubObjectPropChanged</see>
        /// notification that indicates that a property of the sub object changed.
        /// </summary>
        /// <param name="propChangeInfo">Object containing information about the property change and any source trigger that may have existed.</param>
        protected override void OnSubObjectPropChanged(PropChangeInfo propChangeInfo)
        {
            TimelineViewPropertyIds id = TimelineViewPropertyIds.None;

            object root = propChangeInfo.Source;

            if ( root is DateTimeInterval )
            {
                // The default primary interval only counts while no explicit primary interval is
                // set.
                if ( 
                    (
                        root == this.defaultPrimaryInterval &&
                        this.primaryInterval == null
                    ) ||
                    root == this.primaryInterval )
                {
                    id = TimelineViewPropertyIds.PrimaryInterval;

                    // Fire the PrimaryIntervalChanged event when the interval itself changes.
                    //
                    PropChangeInfo trigger = propChangeInfo.FindTrigger(null);
                    if ( trigger.PropId is TimelineViewPropertyIds &&
                        ( TimelineViewPropertyIds.Interval          == (TimelineViewPropertyIds)trigger.PropId ||
                          TimelineViewPropertyIds.IntervalUnits     == (TimelineViewPropertyIds)trigger.PropId ||
                          TimelineViewPropertyIds.DateTimeInterval_InitializeFrom == (TimelineViewPropertyIds)trigger.PropId ) )
                    {
                        PrimaryIntervalChangedEventArgs e = new PrimaryIntervalChangedEventArgs( root as DateTimeInterval );
                        
                        this.EventManager.FireEvent( TimelineViewEventIds.PrimaryIntervalChanged, e );
                    }
                }
            }
            else if (root == this.additionalIntervals)
            {
                id = TimelineViewPropertyIds.AdditionalIntervals;
            }
            else if (root is AppearanceBase)
            {
                // Each appearance is checked with GetHasAppearance before its holder is read, so
                // appearances that were never created are not allocated just to compare them.
                if (GetHasAppearance(AppearanceIndex) && root == this.appearanceHolders[AppearanceIndex].RootAppearance)
                    id = TimelineViewPropertyIds.Appearance;
                else if (GetHasAppearance(ColumnHeaderAppearanceIndex) && root == this.appearanceHolders[ColumnHeaderAppearanceIndex].RootAppearance)
                    id = TimelineViewPropertyIds.ColumnHeaderAppearance;
                else if (GetHasAppearance(OwnerHeaderAppearanceIndex) && root == this.appearanceHolders[OwnerHeaderAppearanceIndex].RootAppearance)
                    id = TimelineViewPropertyIds.OwnerHeaderAppearance;
                else if (GetHasAppearance(NonWorkingHourAppearanceIndex) && root == this.appearanceHolders[NonWorkingHourAppearanceIndex].RootAppearance)
                    id = TimelineViewPropertyIds.NonWorkingHourAppearance;
                else if (GetHasAppearance(SelectedDateTimeRangeAppearanceIndex) && root == this.appearanceHolders[SelectedDateTimeRangeAppearanceIndex].RootAppearance)
                    id = TimelineViewPropertyIds.SelectedDateTimeRangeAppearance;
                else if (GetHasAppearance(WorkingHourAppearanceIndex) && root == this.appearanceHolders[WorkingHourAppearanceIndex].RootAppearance)
                    id = TimelineViewPropertyIds.WorkingHourAppearance;
                else if (GetHasAppearance(ActiveOwnerHeaderAppearanceIndex) && root == this.appearanceHolders[ActiveOwnerHeaderAppearanceIndex].RootAppearance)
                    id = TimelineViewPropertyIds.ActiveOwnerHeaderAppearance;
                else
                {
                    System.Diagnostics.Debug.Fail("What appearance is this?");
                }
            }
            else if (root == this.appointmentDisplaySettings)    
            {
                id = TimelineViewPropertyIds.AppointmentDisplaySettings;
            }

            // A change from an unrecognized source is not forwarded.
            if ( id != TimelineViewPropertyIds.None )
                this.NotifyPropChange(id, propChangeInfo);

        }
        #endregion //OnSubObjectPropChanged

        #region PerformAction

        /// <summary>
        /// Called to perform the specified action.
        /// </summary>
        /// <param name="actionCode">Action to perform.</param>
        /// <returns>Returns true if the specified action was performed successfully.</returns>
        public bool PerformAction(UltraTimelineViewAction actionCode)
        {
            // PerformAction is PerformKeyAction with both the shift and control modifiers off.
            return this.PerformActionHelper(actionCode, false, false, UIAction.Code);
        }

        #endregion PerformAction

        #region PerformKeyAction

        /// <summary>
        /// Called to perform the specified key action.
        /// </summary>
        /// <param name="actionCode">Action to perform.</param>
        /// <param name="shift">Indicates whether the shift key modifier applies.</param>
        /// <param name="control">Indicates whether the control key modifier applies.</param>
        /// <returns>Returns true if the specified key action was performed successfully.</returns>
        public bool PerformKeyAction(UltraTimelineViewAction actionCode, bool shift, bool control)
        {
            return this.PerformActionHelper(actionCode, shift, control, UIAction.Code);
        }

        #endregion PerformKeyAction

        #endregion Base class overrides

        #endregion Methods
    }
}
