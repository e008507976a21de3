/*
 * Lays out and handles one owner row of the timeline's activity area. Each layout pass rebuilds
 * the children in a fixed order: time-slot cells first, then appointment and holiday elements,
 * then grab handles for a selected unlocked appointment, then up/down activity scroll buttons. The
 * index of the last time-slot child is recorded, so later lookups can treat the cells as a prefix
 * and skip them. The row can also be resized by dragging its bottom edge. The start, move, apply
 * and abort callbacks all forward to the view's OwnerResizingHelper with a shared, lazily created
 * resize info and a rectangle-inverting delegate. EndResize closes that info and, when cancelling,
 * releases mouse capture while a flag suppresses a second cancel notification.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Touch;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Shared;
using UIAction = Infragistics.Win.UIActionNotification.UIAction;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// Activity area element.
	/// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
	public class ActivityAreaUIElement : AdjustableUIElement
	{
        #region Constants

        /// <summary>
        /// Height in pixels of the band along the bottom edge that starts a row resize;
        /// SupportsUpDownAdjustmentsFromPoint tests the point against it.
        /// </summary>
        internal const int RESIZE_EDGE_SIZE = 3;
        #endregion // Constants

        #region Private Members

		/// <summary>
		/// Created on first use by ResizeInfo and reused by every resize callback, so all phases of
		/// one drag share the same state.
		/// </summary>
		private _OwnerResizeInfo resizeInfo = null;
		/// <summary>
		/// True only while EndResize(true) is terminating capture, so OnCaptureAborted can tell
		/// that abort apart from one it must report.
		/// </summary>
		private bool isCancelingResizeProgrammatically = false;

        /// <summary>
        /// Index in ChildElements of the last TimeSlotUIElement, or -1 when no cells were created;
        /// children after it are activities, grab handles and scroll buttons.
        /// </summary>
        private int indexOfLastTimeSlotElement = -1;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new <see cref="ActivityAreaUIElement"/>.
        /// </summary>
        /// <param name="parent">The parent element.</param>
        public ActivityAreaUIElement(UIElement parent) : base(parent, false, true) {	}
        #endregion

        #region Base class overrides

        #region BorderSides

        /// <summary>
        /// Top and bottom are always drawn. Left is added when the control's border style is None
        /// and owner headers are hidden, and right is added when the border style is None and there
        /// is no vertical scroll bar. For example, a borderless view with hidden headers and no
        /// scroll bar gets all four sides. The setter throws.
        /// </summary>
        public override Border3DSide BorderSides
        {
            get 
            {
                // always draw top & bottom; bring in left if the column headers are hidden..
                Border3DSide borders = Border3DSide.Top | Border3DSide.Bottom;
                UltraTimelineView timeline = this.Control as UltraTimelineView;

                // Outside a timeline view only the top and bottom sides are returned.
                if (timeline == null)
                    return borders;

                bool isFlat = timeline.BorderStyle == UIElementBorderStyle.None;

				if ( isFlat && this.TimelineView.OwnerHeadersVisibleResolved == false )
					borders |= Border3DSide.Left;
				if ( this.TimelineView.Metrics.HasVerticalScrollBar() == false && isFlat )
					borders |= Border3DSide.Right;

                return borders;
            }
            set
            {
                // can't be changed
                throw new NotSupportedException();
            }
        }
        #endregion // BorderSides

        #region BorderStyle

        /// <summary>
        /// Fixed two-color border; the setter throws, so the style cannot be overridden.
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get 
            {
                return UIElementBorderStyle.TwoColor;
            }
            set 
            {
                // can't be changed
                throw new NotSupportedException();
            }
        }
        #endregion // BorderStyle

        #region PositionChildElements

        protected override void PositionChildElements()
        {
            // The previous children are kept in oldElements and the collection is cleared, so
            // ChildElements starts empty. Elements are recycled from oldElements through
            // ExtractExistingElement, and any that are not extracted are dropped.
            UIElementsCollection oldElements = this.ChildElements;
            childElementsCollection = null;

            UltraTimelineView timelineView = this.Control as UltraTimelineView;
            UltraCalendarInfo ci = timelineView.CalendarInfo;
            Rectangle rectInsideBorders = this.RectInsideBorders;
            TimelineViewScrollManager scrollManager = timelineView.ScrollManager;
            DateTimeInterval interval = timelineView.PrimaryInterval;
            // In Separate grouping each owner keeps its own activity scroll position; otherwise
            // one shared position stored under a null owner is used.
            bool isMultiOwnerStyle = timelineView.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate;

            // reset the index (i.e. reset our marker)
            this.indexOfLastTimeSlotElement = -1;

            // The column-header area is only checked for presence here; without it nothing at all
            // is positioned in this pass.
            ColumnHeaderAreaUIElement chauie = ((UIElement)this.ControlElement).GetDescendant(typeof(ColumnHeaderAreaUIElement)) as ColumnHeaderAreaUIElement;

            if (chauie == null)
            {
                Debug.Fail("No ColumnHeaderAreaUIElement - cannot continue.");
            }
            else
            {

                // Column helpers are grouped by interval, and only the list for the view's primary
                // interval drives the time-slot cells. An empty or null result leaves the area
                // without children.
                Dictionary<DateTimeInterval, List<TimelineScrollManagerBase.ColumnPositioningHelper>> dictColPosHelpers = scrollManager.GetColumnPositioningHelpers(rectInsideBorders);

                // first - position time-slot boundaries...
                if (dictColPosHelpers == null || dictColPosHelpers.Count == 0)
                    return;

                List<TimelineScrollManagerBase.ColumnPositioningHelper> list = dictColPosHelpers[interval];
				Rectangle tsRectOrig = rectInsideBorders;
				int numColumns = list.Count;
				
                // Cells start at the first helper's left edge and are then placed by adding up the
                // widths, so later helpers' X values are not used. For example, a first X of 40
                // with widths 50 and 60 gives cells spanning 40 to 90 and 90 to 150, each with the
                // area's full height.
                if (numColumns > 0)                
				    tsRectOrig.X = list[0].Rect.Left;

                // create the elements and position them
                for (int i = 0; i < numColumns; i++)
                {
                    TimelineScrollManagerBase.ColumnPositioningHelper cph = list[i];
                    Rectangle tsRect = tsRectOrig;
                    int width = cph.Rect.Width;
                    tsRect.Width = width;

                    // A leftover cell is recycled and re-initialized with this column's start, end
                    // and column index.
                    TimeSlotUIElement tsUE = ExtractExistingElement(oldElements, typeof(TimeSlotUIElement), true) as TimeSlotUIElement;

                    if (tsUE == null)
                        tsUE = new TimeSlotUIElement(this, cph.Start, cph.End, i);
                    else
						tsUE.Initialize(cph.Start, cph.End, i);

                    tsUE.Rect = tsRect;
                    this.ChildElements.Add(tsUE);

                    tsRectOrig.X += width;
                }

                // Time slots are the first children added, so this index marks where they end; it
                // becomes -1 again when the list is empty.
                this.indexOfLastTimeSlotElement = this.ChildElements.Count - 1;

                // second - position activities..

                DateTime start, end;
                TimelineViewHolidayVisibility holidayVisibility = timelineView.HolidayVisibility;
                Owner owner = this.Owner;

                // start and end receive the visible dates that bound the activity query below.
                DateTimeRange range = scrollManager.GetVisibleDateTimeRange(out start, out end);

                // get the activities for this owner within the visible range of dates..
                List<ActivityBase> activities = ActivityPositioningCalculator.GetActivities(
                    timelineView, owner, start, end,
                    timelineView.AppointmentVisibilityResolved, holidayVisibility,
                    timelineView.MinimumActivityDurationResolved);

                // Filled by CalculateLayout with one positioning helper per activity.
                // CalculateLayout also sets canScrollDown and may adjust scrollPosition to fit the
                // shown activities.
                Dictionary<ActivityBase, ActivityPositioningCalculator.ActivityPositioningHelper> helpers = null;
                bool canScrollDown = false;

                // Resolve the "Merged" setting in the timeline view to an owner before storing it in the scroll manager.
                scrollManager.VerifyOwners();

                // get the previous scroll position - do not update it yet..
				int scrollPosition = isMultiOwnerStyle ? scrollManager.GetOwnerActivityScrollPosition(owner) : scrollManager.GetOwnerActivityScrollPosition(null); 

                // now - get the layout helpers for these activities and determine if the activities 
                // will fit or if we need to have the vertical scroll buttons visible..
                ActivityPositioningCalculator.CalculateLayout(timelineView, activities, rectInsideBorders, ref scrollPosition, out canScrollDown, out helpers);

				// now that we've determined the scroll position based on the shown activities, update it in the scroll manager...
				if ( isMultiOwnerStyle )
					scrollManager.SetOwnerActivityScrollPosition(owner, scrollPosition, true);
				else
					scrollManager.SetOwnerActivityScrollPosition(null, scrollPosition, true);
                // Old appointment elements are moved from oldElements into a dictionary keyed by
                // their appointment. An appointment shown before then gets its own previous
                // element back instead of an arbitrary one.
                if ( activities != null && activities.Count > 0 )
                {
                    Dictionary<Appointment, ActivityUIElementBase> dictElements = new Dictionary<Appointment, ActivityUIElementBase>(oldElements.Count);
                    List<UIElement> removedList = new List<UIElement>(oldElements.Count);

                    // now - we need to find which activities can be reused..
                    foreach (UIElement item in oldElements)
                    {
                        AppointmentUIElement appointmentUIElement = item as AppointmentUIElement;

                        if (appointmentUIElement != null)
                        {
                            dictElements.Add(appointmentUIElement.Appointment, appointmentUIElement);
                            removedList.Add(appointmentUIElement);
                        }
                    }

                    // They are removed in a second loop because removing them while enumerating
                    // oldElements would change the collection being iterated.
                    foreach (UIElement item in removedList)
                    {
                        oldElements.Remove(item);
                    }

                    removedList.Clear();

                    foreach (ActivityBase activity in activities)
                    {
                        ActivityPositioningCalculator.ActivityPositioningHelper helper;

                        // Activities whose helper has an empty rectangle have no on-screen
                        // placement and get no element.
                        helpers.TryGetValue(activity, out helper);
                        if (helper.Rect.IsEmpty)
                            continue;

                            Appointment app = activity as Appointment;
                            // A holiday is only looked for when the activity is not an
                            // appointment.
                            Holiday holiday = app == null ? activity as Holiday : null;

                            ActivityUIElementBase activityElement = null;
                            bool selected = false;

                            if (app != null)
                            {
                                AppointmentUIElement appointmentElement = ExtractAppointmentElement(dictElements, oldElements, app) as AppointmentUIElement;
                                if (appointmentElement == null)
                                    appointmentElement = new AppointmentUIElement(this, app, helper.StartTimeVisible, helper.EndTimeVisible);
                                else
                                    appointmentElement.Initialize(app, helper.StartTimeVisible, helper.EndTimeVisible);

                                appointmentElement.Rect = helper.Rect;
                                appointmentElement.ApplyColorBarOffsets(helper.StartPixelOffset, helper.EndPixelOffset);

                                this.ChildElements.Add(appointmentElement);
                                activityElement = appointmentElement;

                                selected = app.Selected;
                            }
                            else if (holiday != null)
                            {
                                HolidayUIElement holidayElement = ExtractExistingElement(oldElements, typeof(HolidayUIElement), true) as HolidayUIElement;

                                if (holidayElement == null)
                                    holidayElement = new HolidayUIElement(this, holiday, helper.StartTimeVisible, helper.EndTimeVisible);
                                else
                                    holidayElement.Initialize(holiday, helper.StartTimeVisible, helper.EndTimeVisible);

                                holidayElement.Rect = helper.Rect;
                                this.ChildElements.Add(holidayElement);
                                activityElement = holidayElement;

                                selected = holiday.Selected;
                            }

                            // Grab handles are added only for a selected appointment that is not
                            // locked. A holiday never gets them because app is null for holidays.
                            if (selected && app != null && app.LockedResolved == false)
                            {
                                int grabHandleWidth = timelineView.Metrics.ActivityGrabHandleWidth;

                                // One handle is added per visible edge. GetBounds is called with
                                // true for the start edge and false for the end edge, so an
                                // appointment clipped on one side gets a handle only on the other.
                                if (helper.StartTimeVisible)
                                {
                                    ActivityGrabHandleUIElement grabHandleElement = ExtractExistingElement(oldElements, typeof(ActivityGrabHandleUIElement), true) as ActivityGrabHandleUIElement;

                                    if (grabHandleElement == null)
                                        grabHandleElement = new ActivityGrabHandleUIElement(this, activityElement);
                                    else
                                        grabHandleElement.Initialize(activityElement);

                                    Rectangle grabHandleRect = ActivityGrabHandleUIElement.GetBounds(activityElement, true, grabHandleWidth);

                                    grabHandleElement.Rect = grabHandleRect;
                                    this.ChildElements.Add(grabHandleElement);
                                }

                                if (helper.EndTimeVisible)
                                {
                                    ActivityGrabHandleUIElement grabHandleElement = ExtractExistingElement(oldElements, typeof(ActivityGrabHandleUIElement), true) as ActivityGrabHandleUIElement;

                                    if (grabHandleElement == null)
                                        grabHandleElement = new ActivityGrabHandleUIElement(this, activityElement);
                                    else
                                        grabHandleElement.Initialize(activityElement);

                                    Rectangle grabHandleRect = ActivityGrabHandleUIElement.GetBounds(activityElement, false, grabHandleWidth);

                                    grabHandleElement.Rect = grabHandleRect;
                                    this.ChildElements.Add(grabHandleElement);
                                }
                            }
                        }
                }

                // We need to position the owner activity scroll buttons, but only if the button visibility is set to Show.
                //
                bool showActivityScrollButtons = timelineView.ActivityScrollButtonVisibility == TimelineViewActivityScrollButtonVisibility.Show;
                // With visibility set to Show, the up button appears when the row is scrolled
                // (position above 0) and the down button appears when CalculateLayout reports more
                // below. Both may appear at once.
                if (showActivityScrollButtons)
                {
                    // We only want to show the buttons if we can scroll up or down.
                    //
                    if (canScrollDown || scrollPosition > 0)
                    {
                        if (scrollPosition > 0)
                        {
                            ActivityScrollButtonUIElement element = ExtractExistingElement(oldElements, typeof(ActivityScrollButtonUIElement), true) as ActivityScrollButtonUIElement;

                            if (element == null)
                                element = new ActivityScrollButtonUIElement(this, ScrollButton.Up);
                            else
                                element.Initialize(ScrollButton.Up);

                            // The up button sits in the top-right corner: X is the right edge
                            // minus (width + 2 × padding width) and Y is the top plus the padding
                            // height. For example, a right edge of 500, a width of 16 and a
                            // padding of 2 give X = 480. The size is enlarged in touch mode.
                            Rectangle newRect = rectInsideBorders;
                            newRect.Size = TouchUtilities.AdjustForTouchMode(this.AreTouchMetricsEnabled, ActivityScrollButtonUIElement.ElementSize);
                            newRect.X = rectInsideBorders.Right - (newRect.Size.Width + ActivityScrollButtonUIElement.ElementPadding.Width * 2);
                            newRect.Y = rectInsideBorders.Top + ActivityScrollButtonUIElement.ElementPadding.Height;
                            element.Rect = newRect;
                            this.ChildElements.Add(element);
                        }

                        if (canScrollDown)
                        {
                            ActivityScrollButtonUIElement element = ExtractExistingElement(oldElements, typeof(ActivityScrollButtonUIElement), true) as ActivityScrollButtonUIElement;

                            if (element == null)
                                element = new ActivityScrollButtonUIElement(this, ScrollButton.Down);
                            else
                                element.Initialize(ScrollButton.Down);

                            // The down button mirrors the up button in the bottom-right corner: Y
                            // is the bottom minus (height + 2 × padding height).
                            Rectangle newRect = rectInsideBorders;
                            newRect.Size = TouchUtilities.AdjustForTouchMode(this.AreTouchMetricsEnabled, ActivityScrollButtonUIElement.ElementSize);
                            newRect.X = rectInsideBorders.Right - (newRect.Size.Width + ActivityScrollButtonUIElement.ElementPadding.Width * 2);
                            newRect.Y = rectInsideBorders.Bottom - (newRect.Size.Height + ActivityScrollButtonUIElement.ElementPadding.Height * 2);
                            element.Rect = newRect;
                            this.ChildElements.Add(element);
                        }
                    }
                }
            }
        }

        // Returns appointment UIElements which are held in a dictionary of already extracted values
        private static ActivityUIElementBase ExtractAppointmentElement(Dictionary<Appointment, ActivityUIElementBase> appointmentElements, UIElementsCollection oldElements, Appointment appointment)
        {
            // Prefers the element that previously showed this same appointment. The dictionary
            // entry is not removed, so the same element would be returned again for a repeat
            // appointment. Otherwise it falls back to any AppointmentUIElement still in
            // oldElements.
            ActivityUIElementBase activityElement = null;
            if (appointmentElements.TryGetValue(appointment, out activityElement))
                return activityElement;

            return ExtractExistingElement(oldElements, typeof(AppointmentUIElement), true) as AppointmentUIElement;
        }
        #endregion // PositionChildElements

        #region InitAppearance
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            UltraTimelineView timelineView = this.Control as UltraTimelineView;
			Owner owner = this.Owner;
			// The Active state is added only in Separate grouping when this row's owner is the
			// view's active owner. The appearance manager then resolves the row appearance from
			// that owner and state.
			RoleState state = RoleState.Normal;

			// establish the state
			if ( timelineView.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate &&
				 owner == timelineView.ActiveOwner )
				state |= RoleState.Active;

			timelineView.AppearanceManager.ResolveOwnerActivityAreaAppearance(
				owner,
				ref appearance,
				ref requestedProps,
				state );
        }
        #endregion // InitAppearance
        #endregion // Base class overrides

        #region Adjustable

        #region Adjustable

        public override bool Adjustable
        {
            // The row can be resized only when the resolved owner sizing includes the Row flag.
            get { return (this.TimelineView.OwnerSizingResolved & TimelineViewOwnerSizing.Row) == TimelineViewOwnerSizing.Row; }
        }
        #endregion // Adjustable

        #region ApplyAdjustment

        /// <summary>
        /// Reports the Ending phase with only the vertical drag distance; the horizontal part of
        /// delta is ignored.
        /// </summary>
        public override void ApplyAdjustment(Point delta)
        {
            RectDelegate invertDelegate =
                delegate(Rectangle rect)
                {
                    InvertRect(rect);
                };

            this.TimelineView.OwnerResizingHelper(this, invertDelegate, ResizeInfo, UIActionNotification.TimelineViewAdjustableElementResizingPhase.Ending, UIAction.EndResize, delta.Y);
        }
        #endregion // ApplyAdjustment

        #region GetAdjustmentRange

        /// <summary>
        /// No horizontal movement is allowed. The vertical limits are the distances from the cursor
        /// to the top and bottom of the owner-row rectangle returned by GetOwnerWidth. For example,
        /// a top of 100, a bottom of 160 and a cursor Y of 158 give maxDeltaUp = -58 and
        /// maxDeltaDown = 2.
        /// </summary>
        public override void GetAdjustmentRange(Point cursorPos, out UIElementAdjustmentRangeParams range)
        {
            range = new UIElementAdjustmentRangeParams();
            range.leftRightAdjustmentBar = Rectangle.Empty;
            range.upDownAdjustmentBar = Rectangle.Empty;
            UltraTimelineView timelineView = this.TimelineView;
            TimelineViewMetrics metrics = timelineView.Metrics;

            Rectangle initialRect = Rectangle.Empty;
            int dateTimeIntervalLabelAreaAreaWidth = 0;
            metrics.GetOwnerWidth(out initialRect, out dateTimeIntervalLabelAreaAreaWidth, true);

            range.maxDeltaLeft = 0;
            range.maxDeltaRight = 0;
            range.maxDeltaUp = initialRect.Top - cursorPos.Y;
            range.maxDeltaDown = initialRect.Bottom - cursorPos.Y;
        }
        #endregion // GetAdjustmentRange

        #region OnElementAdjusted

        /// <summary>
        /// The resize info is closed without cancelling before the base class finishes the
        /// adjustment.
        /// </summary>
        public override void OnElementAdjusted(Point delta)
        {
            this.EndResize(false);
            base.OnElementAdjusted(delta);
        }
        #endregion // OnElementAdjusted

        #region OnElementAdjustmentStart

        /// <summary>
        /// Sends the Beginning phase; when the helper returns false, the resize is ended as
        /// cancelled, which also releases mouse capture.
        /// </summary>
        protected override void OnElementAdjustmentStart(bool isUpDownAdjustment, bool initialUpDownAdjustmentPointInBottomBorder, bool isLeftRightAdjustment, bool initialLeftRightAdjustmentPointInRightBorder)
        {
            RectDelegate invertDelegate =
                delegate(Rectangle rect)
                {
                    InvertRect(rect);
                };

            bool b = this.TimelineView.OwnerResizingHelper(this, invertDelegate, ResizeInfo, UIActionNotification.TimelineViewAdjustableElementResizingPhase.Beginning, UIAction.Resize);
            if (!b)
                EndResize(true);
        }
        #endregion OnElementAdjustmentStart

        #region OnNewDeltaY

        /// <summary>
        /// Sends the Continuing phase with each new vertical delta, and cancels in the same way
        /// when the helper returns false.
        /// </summary>
        protected override void OnNewDeltaY(int newDeltaY)
        {
            RectDelegate invertDelegate =
                delegate(Rectangle rect)
                {
                    InvertRect(rect);
                };

            bool b = this.TimelineView.OwnerResizingHelper(this, invertDelegate, ResizeInfo, UIActionNotification.TimelineViewAdjustableElementResizingPhase.Continuing, UIAction.NewDeltaY, newDeltaY);
            if (!b)
                EndResize(true);
        }
        #endregion OnNewDeltaY

        #region SupportsUpDownAdjustmentsFromPoint

        /// <summary>
        /// Only a RESIZE_EDGE_SIZE band at the bottom of the zoom-adjusted rectangle starts a
        /// resize. For example, a zoomed rectangle with Y = 100 and height 60 gives a band with Y =
        /// 157 and height 3, which contains points with Y from 157 to 159. The result is also
        /// stored for the base class's bottom-border tracking.
        /// </summary>
        public override bool SupportsUpDownAdjustmentsFromPoint(Point point)
        {
            if ((this.TimelineView.OwnerSizingResolved & TimelineViewOwnerSizing.Row) != TimelineViewOwnerSizing.Row)
                return false;

            Rectangle testRect = this.Rect;

            testRect = Utilities.GetRectangleForZoomFactor(testRect, this.TimelineView, false);
            testRect.Y = testRect.Bottom - RESIZE_EDGE_SIZE;
            testRect.Height = RESIZE_EDGE_SIZE;
            bool b = testRect.Contains(point);
            this.initialUpDownAdjustmentPointInBottomBorder = b;
            return b;
        }
        #endregion SupportsUpDownAdjustmentsFromPoint
        #endregion Adjustable

        #region Misc

        protected override void OnCaptureAborted()
        {
            // Reports Canceling only when capture was lost for some other reason than
            // EndResize(true), so a programmatic cancel does not notify twice.
            if (this.IsCancelingResizeProgrammatically == false)
            {
                RectDelegate invertDelegate =
                    delegate(Rectangle rect)
                    {
                        InvertRect(rect);
                    };

                this.TimelineView.OwnerResizingHelper(this, invertDelegate, ResizeInfo, UIActionNotification.TimelineViewAdjustableElementResizingPhase.Canceling, UIAction.CancelResize);
            }

            base.OnCaptureAborted();
        }


        #region SupportsUpDownAdjustmentsFromTopBorder

        /// <summary>
        /// The top edge never starts a resize; only the bottom band tested above does.
        /// </summary>
        protected override bool SupportsUpDownAdjustmentsFromTopBorder
        {
            get { return false; }
        }
        #endregion SupportsUpDownAdjustmentsFromTopBorder
        #endregion Misc

        #region Private/Internal Methods
        #region TimelineView
        /// <summary>
        /// Gets the <see cref="UltraTimelineView"/> component to which the element is associated with.
        /// </summary>
        public UltraTimelineView TimelineView
        {
            get { return this.Control as UltraTimelineView; }
        }
        #endregion TimelineView

        #region Owner
        public Owner Owner
        {
            get
            {
                // Read from the nearest OwnerUIElement ancestor's ActivityOwner. It is null when
                // there is no such ancestor or in Merged grouping, and PositionChildElements
                // passes it as-is to the activity query and the Separate-mode scroll position.
                OwnerUIElement element = this.GetAncestor(typeof(OwnerUIElement)) as OwnerUIElement;
                return element == null ? null : element.ActivityOwner;
            }
        }
        #endregion // Owner

        #region ResizeInfo

            internal _OwnerResizeInfo ResizeInfo
		{
			get
			{
				// Created on first access and kept for the element's lifetime.
				if ( this.resizeInfo == null )
					this.resizeInfo = new _OwnerResizeInfo();									

				return this.resizeInfo;
			}
		}

		#endregion // ResizeInfo

		#region EndResize

		internal void EndResize(bool canceled)
		{
			// The resize info is always ended with the inverting delegate. When the resize is
			// cancelled, capture is also terminated with the flag raised, so the resulting
			// OnCaptureAborted skips its own Canceling call. The finally block resets the flag
			// even if TerminateCapture throws.
			RectDelegate invertDelegate =
				delegate(Rectangle rect)
				{
					InvertRect( rect );
				};

			this.ResizeInfo.End(invertDelegate);

			if (canceled)
			{
				try
				{
					isCancelingResizeProgrammatically = true;
					this.ControlElement.TerminateCapture();
				}
				finally
				{
					isCancelingResizeProgrammatically = false;
				}

			}
		}
		#endregion // EndResize

		#region IsCancelingResizeProgrammatically

			internal bool IsCancelingResizeProgrammatically
		{
			get
			{
				return this.isCancelingResizeProgrammatically;
			}
		}

		#endregion // IsCancelingResizeProgrammatically

		#region GetNearestTimeSlotElement
        
        internal TimeSlotUIElement GetNearestTimeSlotElement(Point point)
        {
            // Without hit testing, points beyond the left or right edge snap to the first or last
            // cell.
            return GetNearestTimeSlotElement(point, false);
        }

		internal TimeSlotUIElement GetNearestTimeSlotElement(Point point, bool hitTest)
		{
            // Both coordinates are first converted by the view's zoom factor. The search starts at
            // the column estimated as offset / ColumnWidthResolved and scans forward for a cell
            // containing the point. For example, with a left edge of 0, a column width of 50 and X
            // = 130, the scan starts at index 2. A negative offset is clamped to index 0. The
            // result is null when no cell contains the point.
            UltraTimelineView timelineView = this.TimelineView;
            Rectangle rectInsideBorders = this.Rect;
            UIElementsCollection childElements = this.ChildElements;

            point.X = Utilities.GetZoomedValue(point.X, this.TimelineView.ZoomFactor, true);
            point.Y = Utilities.GetZoomedValue(point.Y, this.TimelineView.ZoomFactor, true);

            if (!hitTest)
            {
                bool afterRect = point.X > rectInsideBorders.Right;

                // childElements[0] is a time-slot cell only when cells exist; otherwise the cast
                // yields null.
                if (point.X < rectInsideBorders.Left && childElements.Count > 0)
                    return childElements[0] as TimeSlotUIElement;

                if (afterRect && this.indexOfLastTimeSlotElement >= 0)
                    return childElements[this.indexOfLastTimeSlotElement] as TimeSlotUIElement;
            }

            int colWidth = timelineView.ColumnWidthResolved;

            int relOffset = point.X - rectInsideBorders.Left;
            int index = Math.Max(0, relOffset / colWidth);
            int count = childElements.Count;

            for (int i = index; i < count; i++)
            {
                TimeSlotUIElement element = childElements[i] as TimeSlotUIElement;

                if (element != null)
                {
                    if (element.Rect.Contains(point))
                        return element;
                }
            }

            // The point wasn't in any of our children - return null..
            return null;
        }

		#endregion // GetNearestTimeSlotElement

		#region GetActivityElements
		internal void GetActivityElements( List<ActivityUIElementBase> list )
		{
			UIElementsCollection childElements = this.ChildElements;
			// Skips the time-slot prefix and appends only the children deriving from
			// ActivityUIElementBase, so grab handles and scroll buttons are left out. The list
			// passed in is added to, not cleared.
			int minIndex	= this.indexOfLastTimeSlotElement + 1;
			int count		= childElements.Count;

			for ( int i = minIndex; i < count; i++ )
			{
				ActivityUIElementBase item = childElements[i] as ActivityUIElementBase;

				if ( item != null )
					list.Add( item );
			}
		}
        #endregion // GetActivityElements
		#endregion // PrivateAndInternalMethods

		#region Base Class Overrides

		#region GetDescendant

        /// <summary>
        /// Returns the first descendant element of a specified type and context. 
        /// </summary>
        /// <param name="type">A Type object representing the type of element to find.</param>
        /// <param name="contexts">Optional. An array of objects which act as contexts. The objects instances are passed into GetContext.</param>
        public override UIElement GetDescendant(Type type, params object[] contexts)
        {
            // For appointment-element lookups, the first Appointment among the contexts is taken.
            // If it is part of a recurrence, the activity children are scanned for one showing the
            // same appointment according to IsSameAppointment. Every other lookup goes to the base
            // search.
            if (type == typeof(AppointmentUIElement) || type.IsSubclassOf(typeof(AppointmentUIElement)))
            {
                if (contexts != null && contexts.Length > 0)
                {
                    Appointment app = null;
                    foreach (object item in contexts)
                    {
                        if (item is Appointment)
                        {
                            app = item as Appointment;
                            break;
                        }
                    }

                    if (app != null && app.RecurringAppointmentRoot != null)
                    {
                        UIElementsCollection childElements = this.ChildElements;
                        int minIndex = this.indexOfLastTimeSlotElement + 1;
                        int count = childElements.Count;

                        for (int i = minIndex; i < count; i++)
                        {
                            AppointmentUIElement item = childElements[i] as AppointmentUIElement;
                            Appointment itemApp = item == null ? null : item.Appointment;

                            if (itemApp != null && itemApp.IsSameAppointment(app))
                                return item;	
                        }
                    }                    
                }
            }
            
            return base.GetDescendant(type, contexts);
        }
        #endregion GetDescendant
        #endregion Base Class Overrides        
	}
}
