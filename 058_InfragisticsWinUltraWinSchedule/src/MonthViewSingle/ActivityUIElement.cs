#region Using directives

using System;
using System.Diagnostics;
using System.Windows.Forms;



using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.Drawing.Text;

using Infragistics.Shared;

#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
    #region ResizableMultiDayActivityUIElement Class

    /// <summary>
    /// Contains resize-related control element logic, used by AppointmentUIElement.
    /// </summary>
    public class ResizableMultiDayActivityUIElement : AdjustableUIElement
    {
        private static int resizeRectWidth = 3;

        private bool isRightResize = false;
        private bool isLeftResize = false;

        private ActivityDragInfo dragInfo = null;

        public ResizableMultiDayActivityUIElement(UIElement parent)
            : base(parent, true, false)
        {
        }

        public override bool PointInAdjustableArea(Point point)
        {

            return this.PointInLeftAdjustableArea(point) ||
              this.PointInRightAdjustableArea(point);
        }

        protected bool PointInLeftAdjustableArea(Point point)
        {
            // The left hit band runs from resizeRectWidth pixels outside the left edge to the same
            // distance inside it. For example, an element at X=100 with a width of 3 gives a band
            // over X 97 to 102.
            Rectangle rect = this.Rect;
            int width = resizeRectWidth;
            rect.Offset(width * -1, 0);
            rect.Width = width * 2;

            return rect.Contains(point);
        }

        protected bool PointInRightAdjustableArea(Point point)
        {
            Rectangle rect = this.Rect;
            int width = resizeRectWidth;
            // The right band starts resizeRectWidth pixels inside the right edge and reaches the
            // same distance past it.
            rect.X = rect.Right - width;
            rect.Width = width * 2;

            return rect.Contains(point);
        }

        public override System.Windows.Forms.Cursor GetAdjustableCursor(Point point)
        {
            return Cursors.SizeWE;
        }

        public bool IsRightResize
        {
            get { return this.isRightResize; }
            set { this.isRightResize = value; }
        }

        public bool IsLeftResize
        {
            get { return this.isLeftResize; }
            set { this.isLeftResize = value; }
        }

        protected override bool OnMouseDown(MouseEventArgs args, bool adjustableArea, ref UIElement captureMouseForElement)
        {
            UltraMonthViewSingleBase control = this.Control as UltraMonthViewSingleBase;

            if (null == control)
                return base.OnMouseDown(args, adjustableArea, ref captureMouseForElement);

            // If the control cannot take focus, the press goes to the base handling and no resize
            // begins.
            if (!control.Focused)
            {
                bool success = control.Focus();

                if (!success)
                    return base.OnMouseDown(args, adjustableArea, ref captureMouseForElement);
            }

            Appointment appointment = this.GetContext(typeof(Appointment)) as Appointment;

            // An appointment being edited inline leaves edit mode before its edge can be dragged.
            // If edit mode cannot be left, the press is swallowed and no resize begins.
            if (adjustableArea &&
                control.EditorInfoProvider.IsActivityInEditMode(appointment))
            {
                control.EditorInfoProvider.ExitEditMode(false, true);

                if (control.EditorInfoProvider.IsInEditMode)
                    return false;
            }

            if (args.Button == MouseButtons.Left &&
              adjustableArea)
            {
                Point point = new Point(args.X, args.Y);



                // DateTimeFromPoint returns null when the point is not over a day, so a left press
                // there gets the base handling and no resize is started.
                DateTime? nullableDate = control.DateTimeFromPoint(point);
                if (nullableDate == null)
                    return base.OnMouseDown(args, adjustableArea, ref captureMouseForElement);

                DateTime dragDate = nullableDate.Value;

                // capture the mouse so that the element is the target of the mouse
                // move and mouse up events
                captureMouseForElement = this;

                control.IsResizingActivity = true;

                // Which edge is held is fixed on the press: a point inside the left band is a left
                // resize, any other point in the adjustable area is a right resize. The two flags
                // never both hold true while a drag is active.
                this.IsLeftResize = this.PointInLeftAdjustableArea(point);
                this.IsRightResize = !this.IsLeftResize;

                this.dragInfo = new ActivityDragInfo(control);

                this.dragInfo.StartDragDate = dragDate;
                this.dragInfo.LastDragDate = dragDate;

                // The original start and end are kept so that a cancel, at any phase or on lost
                // capture, can put the appointment back as it was.
                this.dragInfo.StartDateTime = appointment.StartDateTime;
                this.dragInfo.EndDateTime = appointment.EndDateTime;

                // The Beginning phase passes the edge being dragged as both its old and its new
                // time, because nothing has moved yet.
                DateTime dragDateTime = this.IsLeftResize ? 
                    this.dragInfo.StartDateTime : 
                    this.dragInfo.EndDateTime;

                AppointmentResizeSelectionAction selectionAction = 
                    AppointmentResizeSelectionAction.PreserveExistingSelection;

                AppointmentResizingEventArgs e = new AppointmentResizingEventArgs(
                    AppointmentResizePhase.Beginning, 
                    appointment, 
                    this.IsLeftResize ? 
                        AppointmentResizeType.AdjustStartDateTime : 
                        AppointmentResizeType.AdjustEndDateTime, 
                    dragDateTime, 
                    dragDateTime);

                // starting to resize an appointment
                control.FireEvent(ControlWithActivityBaseEventIds.AppointmentResizing, e);

                // get the selection action specified
                selectionAction = e.SelectionAction;
                // The selection action the handler chose is applied before Cancel is checked, so
                // it takes effect even when the resize is cancelled.
                control.SelectOnAppointmentResizingHelper(appointment, selectionAction);

                // On cancel the captured element is cleared and capture is ended, yet true is
                // still returned, which marks the press as handled.
                if (e.Cancel)
                {
                    // abort the resizing operation
                    captureMouseForElement = null;
                    this.TerminateResizeOperation(true, true);
                }

                return true;
            }
            else
                return base.OnMouseDown(args, adjustableArea, ref captureMouseForElement);
        }

        protected override void OnMouseMove(MouseEventArgs args)
        {
            // if we're in the midst of a drag operation
            if (this.dragInfo != null)
            {
                UltraMonthViewSingleBase control = this.Control as UltraMonthViewSingleBase;
                Appointment appointment = this.GetContext(typeof(Appointment)) as Appointment;

                Point point = new Point(args.X, args.Y);




                DateTime? nullableDate = control.DateTimeFromPoint(point);
                if (nullableDate == null)
                    return;

                DateTime dragDate = nullableDate.Value;

                // Checks for multi-resource view in effect
                Owner newOwner = control.IsAppointmentGroupingInEffect ? control.OwnerFromPoint(point) : appointment.Owner;

                // We don't allow rescheduling between resources
                if (newOwner != appointment.Owner)
                    return;

                // LastDragDate is always stored with its time of day removed, so this comparison
                // works on whole days. Equal days mean the pointer is still over the same cell and
                // nothing is done.
                DateTime lastDragDate = this.dragInfo.LastDragDate.Date;

                // see if the date has changed
                if (!dragDate.Equals(lastDragDate))
                {
                    // we have moved over a different cell since the drag operation began
                    this.dragInfo.MouseMovedSinceDragStart = true;

                    // We fire an AppointmentResizing event to provide granular customization detail
                    DateTime dragDateTimeResizing = this.IsLeftResize ? this.dragInfo.StartDateTime : this.dragInfo.EndDateTime;
                    // The target keeps the time of day of the edge being dragged. For example, an
                    // end of 14:30 dragged onto the 12th gives 14:30 on the 12th.
                    DateTime moveToDateTimeResizing = dragDate.Date;                    
                    moveToDateTimeResizing = moveToDateTimeResizing.Add(dragDateTimeResizing.TimeOfDay);

                    AppointmentResizingEventArgs e = new AppointmentResizingEventArgs(
                        AppointmentResizePhase.Moving,
                        appointment,
                        this.IsLeftResize ?
                            AppointmentResizeType.AdjustStartDateTime :
                            AppointmentResizeType.AdjustEndDateTime,
                        dragDateTimeResizing,
                        moveToDateTimeResizing);

                    control.FireEvent(ControlWithActivityBaseEventIds.AppointmentResizing, e);
                    // A cancel during Moving puts back the dates saved at the press and ends
                    // capture, so the rest of the drag is dropped.
                    if (e.Cancel)
                    {
                        // abort the resizing operation
                        this.TerminateResizeOperation(true, true);
                        return;
                    }

                    // The change is the number of whole days moved since the last cell, not since
                    // the drag began. Going from the 10th to the 12th adds two days. Moving back
                    // over an earlier cell gives a negative span.
                    TimeSpan timeSpan = dragDate.Subtract(lastDragDate);

                    if (this.IsRightResize)
                    {
                        DateTime end = appointment.EndDateTime;
                        DateTime newEndDate = end.Add(timeSpan);
                        // The new end is applied only when the range still touches a logical day.
                        // If it does not, the step is skipped, but LastDragDate still moves on
                        // below. Nothing here stops the end from passing the start.
                        if (control.CalendarInfo.DoesDateRangeIntersectWithAnyLogicalDay(appointment.StartDateTime, newEndDate))
                            appointment.EndDateTime = newEndDate;
                    }
                    else
                    {
                        DateTime start = appointment.StartDateTime;
                        DateTime newStartDate = start.Add(timeSpan);
                        // This is the same test as for the end, applied to the start edge.
                        if (control.CalendarInfo.DoesDateRangeIntersectWithAnyLogicalDay(newStartDate, appointment.EndDateTime))
                            appointment.StartDateTime = newStartDate;
                    }

                    // This step is recorded even when the date change above was rejected, so the
                    // next move is measured from this cell.
                    this.dragInfo.LastDragDate = dragDate.Date;

                    // Rebuilding the element tree at once lets the appointment be drawn at its new
                    // length while the drag goes on.
                    UIElement controlElement = control.GetControlUIElement();
                    controlElement.DirtyChildElements();
                    controlElement.VerifyChildElements();


                }
            }
        }

        protected override bool OnMouseUp(MouseEventArgs args)
        {
            if (this.dragInfo != null)
            {
                // A press and release with no move to another cell fires neither Ending nor
                // Resized. The operation is simply ended.
                if (this.dragInfo.MouseMovedSinceDragStart)
                {
                    UltraMonthViewSingleBase control = this.Control as UltraMonthViewSingleBase;
                    Appointment appointment = this.GetContext(typeof(Appointment)) as Appointment;


                    if (control != null)
                    {
                        DateTime dragDateTime = this.IsLeftResize ? 
                            this.dragInfo.StartDateTime : 
                            this.dragInfo.EndDateTime;

                        // The Ending target is the last cell reached plus the time of day of the
                        // dragged edge, computed the same way as in the Moving phase.
                        DateTime moveToDateTime = this.dragInfo.LastDragDate.Date;
                        moveToDateTime = moveToDateTime.Add(dragDateTime.TimeOfDay);

                        // finishing the resize of an appointment
                        AppointmentResizingEventArgs e = new AppointmentResizingEventArgs(
                            AppointmentResizePhase.Ending, 
                            appointment, 
                            this.IsLeftResize ? 
                                AppointmentResizeType.AdjustStartDateTime : 
                                AppointmentResizeType.AdjustEndDateTime, 
                            dragDateTime, 
                            moveToDateTime);

                        control.FireEvent(ControlWithActivityBaseEventIds.AppointmentResizing, e);

                        // Cancelling at Ending puts back the dates saved at the press, even though
                        // they were already shown changed during the drag.
                        if (e.Cancel)
                        {
                            // abort the resizing operation
                            this.TerminateResizeOperation(true, true);
                            return true;
                        }
                        else
                        {
                            AppointmentResizeType resizeType = this.IsLeftResize ? 
                                AppointmentResizeType.AdjustStartDateTime : 
                                AppointmentResizeType.AdjustEndDateTime;
                            AppointmentResizedEventArgs postResizeEventArgs = new AppointmentResizedEventArgs(appointment, resizeType);
                            control.FireEvent(ControlWithActivityBaseEventIds.AppointmentResized, postResizeEventArgs);

                            if (postResizeEventArgs.EnterEditMode)
                                control.EnterEditMode(appointment, typeof(ResizableMultiDayActivityUIElement));

                        }
                    }
                }

                // After a normal finish the new dates are kept and capture is left to end on its
                // own through the release.
                this.TerminateResizeOperation(false, false);

                return true;
            }
            else
                return base.OnMouseUp(args);
        }

        /// <summary>
        /// When cancel is true the dates saved at the press are written back. The resizing flag on
        /// the control is always cleared. Capture is released only when asked, so a call that comes
        /// from the loss of capture does not try to end it again.
        /// </summary>
        internal void TerminateResizeOperation(bool cancel, bool terminateCapture)
        {
            if (cancel &&
              this.dragInfo != null)
            {
                Appointment appointment = this.GetContext(typeof(Appointment)) as Appointment;

                appointment.StartDateTime = this.dragInfo.StartDateTime;
                appointment.EndDateTime = this.dragInfo.EndDateTime;
            }

            this.dragInfo = null;

            UltraMonthViewSingleBase control = this.Control as UltraMonthViewSingleBase;

            if (control != null)
                control.IsResizingActivity = false;

            if (terminateCapture)
                this.ControlElement.TerminateCapture();
        }

        /// <summary>
        /// Losing capture part way through counts as a cancel, so the appointment goes back to its
        /// first dates.
        /// </summary>
        protected override void OnCaptureAborted()
        {
            base.OnCaptureAborted();

            this.TerminateResizeOperation(true, false);
        }
    }

    #endregion // ResizableMultiDayActivityUIElement Class



    #region AppointmentUIElement

    /// <summary>
    /// A ui element used to display an appointment.
    /// </summary>
    public abstract class AppointmentUIElement : ResizableMultiDayActivityUIElement
    {
        private UltraMonthViewSingleBase scheduleControl = null;

        /// <summary>
        /// Creates a new AppointmentUIElement
        /// </summary>
        public AppointmentUIElement(UIElement parent, Appointment appointment)
            : base(parent)
        {
            this.Initialize(appointment);
        }

        /// <summary>
        /// Initializes the element with an appointment.
        /// </summary>
        /// <param name="appointment"></param>
        public virtual void Initialize(Appointment appointment)
        {
            this.PrimaryContext = appointment;
        }

        internal Corners RoundedCorners
        {
            get
            {
                // Each corner is rounded only when both of its sides have a border. Because
                // BorderSides is always All here, all four corners are rounded.
                return ActivityUIElement.RoundedCornersFromBorderSides(this.BorderSides);
            }
        }

        protected UltraMonthViewSingleBase ScheduleControl
        {
            get
            {
                if (this.scheduleControl == null)
                    this.scheduleControl = this.Control as UltraMonthViewSingleBase;
                return this.scheduleControl;
            }
        }

        /// <summary>
        /// Overridden. Returns the appointment this element displays.
        /// </summary>
        public override ISelectableItem SelectableItem
        {
            get { return this.Appointment; }
        }

        /// <summary>
        /// Returns the Appointment object this ui element is associated
        /// with.
        /// </summary>
        public Appointment Appointment
        {
            get { return this.PrimaryContext as Appointment; }
        }

        /// <summary>
        /// Overridden. Returns true to indicate that the element can be adjusted.
        /// </summary>
        public override bool Adjustable
        {
            // A locked appointment cannot be adjusted, so no resize cursor is shown and no drag
            // can begin.
            get { return false == this.Appointment.LockedResolved; }
        }

        /// <summary>
        /// Overridden. Implementation of the <see cref="Infragistics.Win.DrawPhase"/>.GetUIElementBorderStyle method.
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get
            {
                // The reason that this was never inspecting the Selected state is that 
                // the UIElement above this one was the SelectableItemUIElement. 
                // As this item "cloaks" the children within it, including asking them if
                // they are Selected. 
                // SelectablItemUIElement doesn't return true for its Selected state if
                // any of its children are Selected - so we consume the knowledge here,
                // and set ourselves as drawing differently if we are selected. 
                // This was more noticable for the Office 2007 scenario than for 
                // the 465 one, where the SelectedUIElement overlaps this one, 
                // and does the right thing. 
                bool isOffice2007 = this.ScheduleControl.ViewStyleResolved == ViewStyle.Office2007;
                bool isSelected = this.Appointment.Selected;
                if (isOffice2007)
                    return (isSelected ? UIElementBorderStyle.Rounded4Thick : UIElementBorderStyle.Rounded4);
                else
                    return UIElementBorderStyle.Solid;
            }
        }

        /// <summary>
        /// Overridden. Returns which borders are visible
        /// </summary>
        public override Border3DSide BorderSides
        {
            get
            {
                return Border3DSide.All;
            }
        }

        /// <summary>
        /// Overridden. Returns a region that represents the area of the element.
        /// </summary>
        public override Region Region
        {
            get
            {
                if (this.ScheduleControl.ViewStyleResolved == ViewStyle.Office2007)
                {
                    Rectangle rect = this.Rect;
                    // In the Office2007 style the hit area and the clip follow the rounded
                    // outline, with a corner radius of 4, so clicks just outside a corner miss the
                    // element.
                    return DrawUtility.CreateRoundedRegion(rect, 4, this.RoundedCorners);
                }
                else
                    return base.Region;
            }
        }

        protected override bool ClipSelf
        {
            get
            {
                return this.ScheduleControl.ViewStyleResolved == ViewStyle.Office2007;
            }
        }

        /// <summary>
        /// Overridden. Returns a Rectangle that represents the region inside the specified
        /// element's borders.
        /// </summary>
        public override Rectangle RectInsideBorders
        {
            get
            {
                bool isOffice2007 = this.ScheduleControl.ViewStyleResolved == ViewStyle.Office2007;

                // For Office12 offset the rectangle so that it is drawn inside the border.
                if (isOffice2007)
                {
                    Rectangle rect = this.Rect;
                    rect.Inflate(ScheduleDrawUtility.OFFICE2007_ROUNDED_CORNER_PADDING);
                    return rect;
                }
                else
                    return base.RectInsideBorders;
            }
        }

        /// <summary>
        /// Returns a descendant ui element according to the specified criteria.
        /// </summary>
        /// <remarks>
        /// <para class="body">The element is identified using the specified ui element
        /// and context type and an array of data objects.</para>
        /// </remarks>
        /// <param name="type">The type of element to return. Specify null for any type.</param>
        /// <param name="contexts">An array of objects to identify the element.
        /// The type of this parameter depends on the <b>type</b> and <b>mainContext</b>
        /// parameters. See the specific element class for more information.
        /// Specify null to find an element with any context or context type.</param>
        /// <returns>A descendant UIElement matching the specified criteria. Returns null
        /// if such an element is not found.</returns>
        public override UIElement GetDescendant(Type type, object[] contexts)
        {
            if ((type == null || type == typeof(AppointmentUIElement)) &&
              contexts != null)
            {
                Appointment thisAppointment = this.Appointment;

                foreach (object context in contexts)
                {
                    Appointment appointment = context as Appointment;
                    if (appointment == null)
                        continue;

                    // A context that is another object for the same appointment, such as another
                    // occurrence, also finds this element.
                    if (thisAppointment == appointment ||
                        thisAppointment.IsSameAppointment(appointment))
                    {
                        return this;
                    }
                }
            }

            return base.GetDescendant(type, contexts);
        }

        /// <summary>
        /// Initializes an appearance object with the element's appearance properties.
        /// </summary>
        /// <remarks>See <see cref="Appearance.MergeData(AppearanceData,AppearancePropFlags)"/> and 
        /// <see cref="Appearance.GetCollectionBasedStylesFlags()"/>.</remarks>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            UltraMonthViewSingleBase control = this.ScheduleControl;

            control.ResolveAppointmentAppearance(this.Appointment, ref appearance, ref requestedProps);
        }

        /// <summary>
        /// Positions child elements
        /// </summary>
        /// <param name="oldElements">Previous child elements that can be reused</param>
        protected internal void PositionChildElementsOffice2007(UIElementsCollection oldElements)
        {
            this.PositionChildElementsOffice2007(oldElements, false, false);
        }

        /// <summary>
        /// Child elements are laid out from left to right, and each takes its width out of
        /// innerTextRect: continuation arrows, the start time, the end time, the image, the
        /// reminder and recurrence symbol, then the editor and the location. Parts that come later
        /// get only the space that is left and can shrink down to nothing.
        /// </summary>
        protected internal void PositionChildElementsOffice2007(UIElementsCollection oldElements, bool showFromArrow, bool showToArrow)
        {
            // Initialize local arguments.
            //
            UltraMonthViewSingleBase control = this.ScheduleControl;
            Rectangle drawRect = this.RectInsideBorders;
            Appointment appointment = this.Appointment;
            bool allDayEvent = appointment.AllDayEvent;
            bool isMultiDay = appointment.IsMultiDay;
            bool hasReminder = appointment.GetHasReminder(true);
            bool isRecurring = appointment.RecurringAppointmentRoot != null;
            bool hasSymbol = hasReminder || isRecurring;
            IEmbeddableEditorOwner embeddableEditorOwnerBase = (IEmbeddableEditorOwner)control;
            // The appointment counts as being edited while it is still entering edit mode, so the
            // image, symbol and location are already left out during that step.
            bool isEditMode = embeddableEditorOwnerBase.IsActivityInEditMode(appointment) ||
                control.activityEnteringEditMode == appointment;

            Rectangle imageRect = Rectangle.Empty;
            Rectangle innerTextRect = drawRect;
            Rectangle symbolRect = Rectangle.Empty;

            AppearanceData appearance = new AppearanceData();
            AppearancePropFlags requestedProps = AppearancePropFlags.FontData |
                AppearancePropFlags.ForeColor |
                AppearancePropFlags.ImageHAlign |
                AppearancePropFlags.ImageVAlign |
                AppearancePropFlags.TextHAlign |
                AppearancePropFlags.TextVAlign |
                AppearancePropFlags.Image;
            this.InitAppearance(ref appearance, ref requestedProps);

            // Process continuation indicators.
            //
            #region Continuation Indicators

            if (showFromArrow || showToArrow)
            {
                int tempWidth;
                bool isGlyph;

                // Display the from Date part.
                //
                if (showFromArrow)
                {
                    tempWidth = DateContinuationUIElement.GetWidth(control,
                        innerTextRect.Width,
                        ref appearance,
                        false, // To
                        true, // From
                        out isGlyph);

                    Rectangle dateContinuationRect = innerTextRect;
                    dateContinuationRect.Width = tempWidth;

                    DateContinuationUIElement dateContinuation =
                        UIElement.ExtractExistingElement(oldElements,
                        typeof(DateContinuationUIElement), true)
                        as DateContinuationUIElement;
                    // An element that was reused but faced the other way is replaced rather than
                    // initialized, because the direction is passed in the constructor.
                    if (dateContinuation == null || false == dateContinuation.From)
                        dateContinuation = new DateContinuationUIElement(this, true, appointment.StartDateTime, isGlyph);
                    else
                        dateContinuation.Initialize(true, appointment.StartDateTime, isGlyph);
                    dateContinuation.Rect = dateContinuationRect;

                    // Adjust the inner text rect.
                    //
                    innerTextRect.Width -= tempWidth;
                    innerTextRect.X += tempWidth;

                    // Add the date continuation element to our child elements array.
                    //
                    base.ChildElements.Add(dateContinuation);

                }

                // Display the to Date part.
                //
                if (showToArrow)
                {
                    tempWidth = DateContinuationUIElement.GetWidth(control,
                        innerTextRect.Width,
                        ref appearance,
                        true, // To
                        false, // From
                        out isGlyph);

                    Rectangle dateContinuationRect = innerTextRect;
                    dateContinuationRect.Width = tempWidth;
                    // The "to" arrow sits at the right end. Only the width shrinks here, so later
                    // parts stay to its left.
                    dateContinuationRect.X = innerTextRect.Right - tempWidth;

                    DateContinuationUIElement dateContinuation =
                        UIElement.ExtractExistingElement(oldElements,
                        typeof(DateContinuationUIElement), true)
                        as DateContinuationUIElement;
                    if (dateContinuation == null || false == dateContinuation.To)
                        dateContinuation = new DateContinuationUIElement(this, false, appointment.EndDateTime, isGlyph);
                    else
                        dateContinuation.Initialize(false, appointment.EndDateTime, isGlyph);
                    dateContinuation.Rect = dateContinuationRect;

                    // Adjust the inner text rect.
                    //
                    innerTextRect.Width -= tempWidth;

                    // Add the date continuation element to our child elements array.
                    //
                    base.ChildElements.Add(dateContinuation);
                }
            }

            #endregion // Continuation Indicators

            // Process the time text (if not an all day event).
            //
            #region Time Part

            // Display the start time part
            //
            if (false == allDayEvent &&
                false == showFromArrow)
            {
                // Get the text to display and the available width.
                //
                string timeDisplay = string.Empty;
                bool isGlyph = false;

                // The available width passed here is the whole drawRect, not the space left over,
                // so the time can use width already taken by the arrows.
                int timeDisplayWidth = AppointmentTimeTextUIElement.GetWidth(
                    control,
                    appointment,
                    drawRect.Width,
                    ref appearance,
                    false, // To, use start time
                    out timeDisplay, out isGlyph);

                if (timeDisplayWidth > 0)
                {
                    // Initialize a element (time or clock) to display the time
                    //
                    UIElement timeElement = null;
                    if (isGlyph)
                    {
                        Image clockImage = Clock.GetClockImage(appointment.StartDateTime, timeDisplayWidth, false);
                        ImageUIElement clockElement = UIElement.ExtractExistingElement(
                            oldElements,
                            typeof(ImageUIElement), true) as ImageUIElement;
                        if (null == clockElement)
                            clockElement = new ImageUIElement(this, clockImage);
                        else
                            clockElement.Image = clockImage;
                        timeElement = clockElement;

                    }
                    else
                    {
                        AppointmentTimeTextUIElement textElement = UIElement.ExtractExistingElement(
                            oldElements,
                            typeof(AppointmentTimeTextUIElement), true) as AppointmentTimeTextUIElement;
                        if (null == textElement)
                            textElement = new AppointmentTimeTextUIElement(this, timeDisplay);
                        else
                            textElement.Initialize(timeDisplay);
                        timeElement = textElement;
                    }

                    // Update the rect for the next item.
                    //
                    Rectangle timeRect = innerTextRect;
                    timeRect.Width = timeDisplayWidth;

                    // Adjust the inner text rect.
                    //
                    innerTextRect.Width -= timeDisplayWidth;
                    innerTextRect.X += timeDisplayWidth;

                    // Position the element.
                    //
                    timeElement.Rect = timeRect;

                    // Add the element to our child elements collection.
                    //
                    this.ChildElements.Add(timeElement);
                }
            }

            // Display the end time part
            //
            if (false == allDayEvent &&
                false == showToArrow)
            {
                // Get the text to display and the available width.
                //
                string timeDisplay = string.Empty;
                bool isGlyph = false;

                int timeDisplayWidth = AppointmentTimeTextUIElement.GetWidth(
                    control,
                    appointment,
                    drawRect.Width,
                    ref appearance,
                    true, // To, use end time
                    out timeDisplay, out isGlyph);

                if (timeDisplayWidth > 0)
                {
                    // Initialize a element (time or clock) to display the time
                    //
                    UIElement timeElement = null;
                    if (isGlyph)
                    {
                        Image clockImage = Clock.GetClockImage(appointment.EndDateTime, timeDisplayWidth, false);
                        ImageUIElement clockElement = UIElement.ExtractExistingElement(
                            oldElements,
                            typeof(ImageUIElement), true) as ImageUIElement;
                        if (null == clockElement)
                            clockElement = new ImageUIElement(this, clockImage);
                        else
                            clockElement.Image = clockImage;
                        timeElement = clockElement;

                    }
                    else
                    {
                        AppointmentTimeTextUIElement textElement = UIElement.ExtractExistingElement(
                            oldElements,
                            typeof(AppointmentTimeTextUIElement), true) as AppointmentTimeTextUIElement;
                        if (null == textElement)
                            textElement = new AppointmentTimeTextUIElement(this, timeDisplay);
                        else
                            textElement.Initialize(timeDisplay);
                        timeElement = textElement;
                    }

                    // Update the rect for the next item.
                    //
                    Rectangle timeRect = innerTextRect;
                    // For a multi-day appointment the end time is pinned to the right edge.
                    // Otherwise it follows straight after the start time.
                    if (isMultiDay)
                        timeRect.X = innerTextRect.Right - timeDisplayWidth;
                    timeRect.Width = timeDisplayWidth;

                    // Adjust the inner text rect.
                    //
                    innerTextRect.Width -= timeDisplayWidth;
                    if (false == isMultiDay)
                        innerTextRect.X += timeDisplayWidth;

                    // Position the element.
                    //
                    timeElement.Rect = timeRect;

                    // Add the element to our child elements collection.
                    //
                    this.ChildElements.Add(timeElement);
                }
            }

            #endregion // Time Part

            Image image = appearance.Image as Image;

            // Process the keynote image.
            //
            #region Keynote

            if (false == isEditMode &&
                null != image)
            {
                imageRect = innerTextRect;
                // The image is never taller or wider than the row height minus 2 pixels. A larger
                // image is shrunk to fit, and Scaled is then set on it.
                imageRect.Size = new Size(Math.Min(innerTextRect.Height - 2, image.Width), Math.Min(innerTextRect.Height - 2, image.Height));

                if (appearance.ImageHAlign == HAlign.Right)
                    imageRect.X = innerTextRect.Right - imageRect.Size.Width - 1;
                else if (appearance.ImageHAlign == HAlign.Center)
                    imageRect.X = ((drawRect.Left + (innerTextRect.Width) / 2) - imageRect.Width / 2);

                // Only left and right alignment take the image's width out of the text area. A
                // centered image overlaps the text.
                if (appearance.ImageHAlign == HAlign.Left ||
                    appearance.ImageHAlign == HAlign.Right)
                {
                    if (appearance.ImageHAlign == HAlign.Left)
                        innerTextRect.X += imageRect.Width;
                    innerTextRect.Width -= imageRect.Width;
                }

                if (appearance.ImageVAlign == VAlign.Middle)
                    imageRect.Y = ((innerTextRect.Top + innerTextRect.Height / 2) - imageRect.Height / 2);
                else if (appearance.ImageVAlign == VAlign.Bottom)
                    imageRect.Y = innerTextRect.Bottom - imageRect.Height - 1;

                ImageUIElement imageElement = UIElement.ExtractExistingElement(oldElements, typeof(ImageUIElement), true) as ImageUIElement;
                if (null != imageElement)
                    imageElement.Image = image;
                else
                    imageElement = new ImageUIElement(this, image);
                imageElement.Scaled = imageRect.Width < image.Width || imageRect.Height < image.Height;
                imageElement.Rect = imageRect;

                // Add the element to our child elements collection.
                //
                this.ChildElements.Add(imageElement);
            }

            #endregion // Keynote

            // Process the symbol part if we have a symbol to display.
            //
            #region Symbol Part
            //
            // And we have any available space.
            //
            if (false == isEditMode &&
                innerTextRect.Width > 0 &&
                hasSymbol)
            {
                SymbolCharactersUIElement symbolElement = UIElement.ExtractExistingElement(
                    oldElements,
                    typeof(SymbolCharactersUIElement), true) as SymbolCharactersUIElement;
                if (null == symbolElement)
                    symbolElement = new SymbolCharactersUIElement(this, appointment);
                else
                    symbolElement.Initialize(appointment, null);
                Size symbolSize = symbolElement.GetSize();
                symbolRect = innerTextRect;
                // The symbol sits 1 pixel in from the right edge of the space that remains and is
                // centered on the row's height.
                symbolRect.X = innerTextRect.Right - symbolSize.Width - 1;
                symbolRect.Width = symbolSize.Width;
                symbolRect.Height = symbolSize.Height;
                symbolRect.Y = innerTextRect.Top + innerTextRect.Height / 2 - symbolSize.Height / 2;
                symbolElement.Rect = symbolRect;

                // Add the element to our child elements collection.
                //
                this.ChildElements.Add(symbolElement);

                // Adjust the available rect
                //
                innerTextRect.Width -= symbolSize.Width;
            }
            #endregion // Symbol Part

            // Process the location.
            //
            #region Embeddable Editor
            string locationText = !isEditMode ? appointment.Location : string.Empty;
            bool hasLocationText = locationText != null && locationText.Length > 0;

            Size locationNaturalSize = hasLocationText ?
                control.MeasureString(locationText, this) :
                Size.Empty;

            AppointmentLocationTextUIElement locationElement = null;
            Rectangle locationRect = Rectangle.Empty;
            if (hasLocationText)
            {
                locationElement = UIElement.ExtractExistingElement(
                    oldElements,
                    typeof(AppointmentLocationTextUIElement), true) as AppointmentLocationTextUIElement;
                if (null == locationElement)
                    locationElement = new AppointmentLocationTextUIElement(this, locationText);
                else
                    locationElement.Text = locationText;

                locationElement.TextHAlign = HAlign.Left;
                locationElement.TextVAlign = VAlign.Middle;
            }

            IEditableActivity objToEdit = appointment;

            EmbeddableEditorBase editor = control.EditorInfoProvider.GetEditor(objToEdit);
            // An existing editor element of the editor's own type is reused. It is always asked
            // for, because edit mode is not yet known here.
            EmbeddableUIElementBase editorElement = (EmbeddableUIElementBase)UIElement.ExtractExistingElement(
                oldElements,
                editor.GetEmbeddableElementType(),
                true);

            // Since we still don't know if we're in edit mode, always return the element.
            EmbeddableEditorOwnerBase owner = control.EmbeddableEditorOwner;
            bool isInEditMode = control.ShouldIncludeEditElements(appointment);
            editorElement = editor.GetEmbeddableElement(this, owner, appointment, isInEditMode, false, false, false, editorElement);

            Rectangle editorRect = innerTextRect;

            int editorWidth = innerTextRect.Width;
            // The click-to-add appointment and an appointment being edited keep the full remaining
            // width. Other appointments use the editor's preferred size, capped at the space that
            // is left.
            if (appointment != control.clickToAddAppointment && !isEditMode)
            {
                bool usePreferredWidth = !isInEditMode;
                editorWidth = Math.Min(editor.GetSize(owner, appointment, usePreferredWidth, true, false).Width, innerTextRect.Width);
            }
            editorRect.Width = editorWidth;

            int availableLocationTextWidth = innerTextRect.Width - editorWidth;
            // The location is dropped when the editor uses all the remaining width. Otherwise it
            // gets at most its measured width.
            if (availableLocationTextWidth <= 0)
                locationElement = null;
            if (null != locationElement)
            {
                locationRect = innerTextRect;
                locationRect.X += editorWidth;
                locationRect.Width = Math.Min(locationNaturalSize.Width, availableLocationTextWidth);
            }

            #region Align and position elements

            int alignAdjust = 0;

            int requestedWidth = 0;
            requestedWidth += (editorElement != null) ? editorRect.Width : 0;
            requestedWidth += (locationElement != null) ? locationRect.Width : 0;

            // Any slack left after the editor and the location shifts both of them together, to
            // follow the text alignment. Center shifts by half the slack and right by the slack
            // minus 1. For example, 40 pixels of slack gives 20 and 39.
            if (requestedWidth < innerTextRect.Width)
            {
                availableLocationTextWidth = innerTextRect.Width - requestedWidth;

                // Adjust for alightment
                switch (appearance.TextHAlign)
                {
                    case HAlign.Center:
                        alignAdjust = availableLocationTextWidth / 2;
                        break;
                    case HAlign.Right:
                        alignAdjust = availableLocationTextWidth - 1;
                        break;
                    default:
                        break;
                }
            }

            // Add the embeddable editor (if any) to the child elements.
            if (editorElement != null)
            {
                editorRect.Offset(alignAdjust, 0);
                editorElement.Rect = editorRect;

                // Add the element to our child elements collection.
                //
                this.ChildElements.Add(editorElement);
            }

            // Add the location element (if any) to the child elements.
            if (locationElement != null)
            {
                locationRect.Offset(alignAdjust, 0);
                locationElement.Rect = locationRect;

                // Add the element to our child elements collection.
                //
                this.ChildElements.Add(locationElement);
            }

            #endregion
            #endregion
        }

        protected override bool OnMouseDown(MouseEventArgs args,
            bool adjustableArea,
            ref UIElement captureMouseForElement)
        {
            UltraMonthViewSingleBase control = ScheduleControl;
            Appointment appointment = Appointment;

            // The control records whether the pressed appointment was already selected before the
            // base handling changes the selection.
            if (appointment.Selected)
                control.LastSelectedActivityToReceiveMouseDown = appointment;
            else
                control.LastSelectedActivityToReceiveMouseDown = null;

            return base.OnMouseDown(args, adjustableArea, ref captureMouseForElement);
        }

        protected override void OnMouseHover()
        {
            base.OnMouseHover();
            UltraMonthViewSingleBase control = this.ScheduleControl;

            if ((control.TipStyleActivity & TipStyleActivity.Appointments) == TipStyleActivity.Appointments &&
                (control.ViewStyleResolved == ViewStyle.Office2007))
            {
                Rectangle toolTipRect = new Rectangle(
                   control.PointToClient(System.Windows.Forms.Control.MousePosition), System.Drawing.Size.Empty);
                // The tooltip is placed one cursor height below the pointer so that the cursor
                // does not cover it.
                toolTipRect.Offset(0, SystemInformation.CursorSize.Height);

                AppearanceData toolTipAppData = new AppearanceData();
                AppearancePropFlags toolTipAppFlags = AppearancePropFlags.ForeColor
                    | AppearancePropFlags.FontData;
                control.ResolveControlAppearanceHelper(
                    ref toolTipAppData, ref toolTipAppFlags, control.ScheduleControlRole);

                Appointment appointment = this.Appointment;

                string toolTipText = control.GetActivityToolTipTextOffice2007(appointment, ref toolTipAppData, ref toolTipRect);
                control.ShowToolTip(toolTipText, toolTipRect);
            }
        }

        // PROBLEM: If you have Office2007 ViewStyle on the MonthView, the YearView
        // example contains a checkbox. Clicking on this checkbox will show a tooltip
        // that doesn't go away. 
        // Assuming that we don't  need WantsMouseHoverNotification, unless Office2007 ViewStyle. 
        // (Which we were already doing.) So just added an override to tell us when that 
        // is the value, and when it is not. 
        protected override bool WantsMouseHoverNotification
        {
            get
            {
                return this.ScheduleControl.ViewStyleResolved == ViewStyle.Office2007;
            }
        }

        protected override void OnMouseLeave()
        {
            base.OnMouseLeave();

            // PROBLEM: (Right after closing) NullReferenceException in toolTip.Hide call.
            // toolTip was null.
            // Also, this was getting called for elements that weren't the ViewStyle we 
            // were checking for here. So just do the work in here now. 
            UltraMonthViewSingleBase control = this.ScheduleControl;
            // This can run while the control is closing, so the tooltip is hidden only on a
            // control that is still alive.
            if (control != null &&
                !control.IsDisposed &&
                !control.Disposing)
                control.toolTip.Hide();
        }
    }
    #endregion // AppointmentUIElement

    #region ActivityUIElement Class

    /// <summary>
    /// Abstract class that represents the base class for the specific activity ui elements.
    /// 
    /// </summary>
    public abstract class ActivityUIElement : UIElement
    {
        private UltraMonthViewSingleBase scheduleControl = null;

        /// <summary>
        /// Constructor for this class
        /// </summary>
        /// <param name="parent">The parent element of this element.</param>
        public ActivityUIElement(UIElement parent)
            : base(parent)
        {

        }

        protected internal abstract bool Selected { get; }

        internal Corners RoundedCorners
        {
            get
            {
                return RoundedCornersFromBorderSides(
                    this.BorderSides);
            }
        }

        /// <summary>
        /// This class will draw a 3 dimensional border around a common element
        /// </summary>
        public override System.Windows.Forms.Border3DSide BorderSides
        {
            get { return Border3DSide.All; }
        }

        /// <summary>
        /// Returns a region that represents the area of the element.
        /// </summary>
        public override Region Region
        {
            get
            {
                if (this.ScheduleControl.ViewStyleResolved == ViewStyle.Office2007)
                {
                    Rectangle rect = this.Rect;
                    return DrawUtility.CreateRoundedRegion(rect, 4, this.RoundedCorners);
                }
                else
                    return base.Region;
            }
        }

        protected override bool ClipSelf
        {
            get
            {
                return this.ScheduleControl.ViewStyleResolved == ViewStyle.Office2007;
            }
        }

        protected UltraMonthViewSingleBase ScheduleControl
        {
            get
            {

                if (this.scheduleControl == null)
                    this.scheduleControl = this.Control as UltraMonthViewSingleBase;
                return this.scheduleControl;
            }
        }

        /// <summary>
        /// This is overridden so we can draw the border in the right style
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get
            {
                // The reason that this was never inspecting the Selected state is that 
                // the UIElement above this one was the SelectableItemUIElement. 
                // As this item "cloaks" the children within it, including asking them if
                // they are Selected. 
                // SelectablItemUIElement doesn't return true for its Selected state if
                // any of its children are Selected - so we consume the knowledge here,
                // and set ourselves as drawing differently if we are selected. 
                // This was more noticable for the Office 2007 scenario than for 
                // the 465 one, where the SelectedUIElement overlaps this one, 
                // and does the right thing. 
                bool isOffice2007 = this.ScheduleControl.ViewStyleResolved == ViewStyle.Office2007;
                bool isSelected = this.Selected;

                if (isOffice2007)
                    return (isSelected ? UIElementBorderStyle.Rounded4Thick : UIElementBorderStyle.Rounded4);
                else
                    return UIElementBorderStyle.Solid;
            }
        }

        /// <summary>
        /// Overridden. Returns a Rectangle that represents the region inside the specified
        /// element's borders.
        /// </summary>
        public override Rectangle RectInsideBorders
        {
            get
            {
                bool isOffice2007 = this.ScheduleControl.ViewStyleResolved == ViewStyle.Office2007;

                // For Office12 offset the rectangle so that it is drawn inside the border.
                if (isOffice2007)
                {
                    Rectangle rect = this.Rect;
                    rect.Inflate(ScheduleDrawUtility.OFFICE2007_ROUNDED_CORNER_PADDING);
                    return rect;
                }
                else
                    return base.RectInsideBorders;
            }
        }

        /// <summary>
        /// A corner is rounded only when both of its sides are drawn. For example, with Left
        /// missing, both left corners are square.
        /// </summary>
        internal static Corners RoundedCornersFromBorderSides(Border3DSide borderSides)
        {
            Corners corners = Corners.All;
            if ((borderSides & Border3DSide.Left) != Border3DSide.Left)
                corners &= ~Corners.Left;
            if ((borderSides & Border3DSide.Right) != Border3DSide.Right)
                corners &= ~Corners.Right;
            if ((borderSides & Border3DSide.Top) != Border3DSide.Top)
                corners &= ~Corners.Top;
            if ((borderSides & Border3DSide.Bottom) != Border3DSide.Bottom)
                corners &= ~Corners.Bottom;

            return corners;
        }

        #region MouseEvent Handling
        protected override bool OnMouseDown(MouseEventArgs args, bool adjustableArea, ref UIElement captureMouseForElement)
        {
            UltraMonthViewSingleBase control = this.ScheduleControl;

            if (this.Selected)
                this.ScheduleControl.LastSelectedActivityToReceiveMouseDown = this.PrimaryContext;
            else
                this.ScheduleControl.LastSelectedActivityToReceiveMouseDown = null;

            return base.OnMouseDown(args, adjustableArea, ref captureMouseForElement);
        }

        protected override void OnMouseHover()
        {
            base.OnMouseHover();

            UltraMonthViewSingleBase control = this.ScheduleControl;

            TipStyleActivity tipStyle = control.TipStyleActivity;

            object primaryContext = this.PrimaryContext;
            // Each kind of activity shows a tooltip only when its own flag is set in
            // TipStyleActivity, and only in the Office2007 style.
            bool showToolTip = primaryContext is Note && (tipStyle & TipStyleActivity.Notes) == TipStyleActivity.Notes;
            showToolTip |= primaryContext is Appointment && (tipStyle & TipStyleActivity.Appointments) == TipStyleActivity.Appointments;
            showToolTip |= primaryContext is Holiday && (tipStyle & TipStyleActivity.Holidays) == TipStyleActivity.Holidays;

            if (showToolTip && (control.ViewStyleResolved == ViewStyle.Office2007))
            {
                Rectangle toolTipRect = new Rectangle(
                   control.PointToClient(System.Windows.Forms.Control.MousePosition), System.Drawing.Size.Empty);
                toolTipRect.Offset(0, SystemInformation.CursorSize.Height);

                AppearanceData toolTipAppData = new AppearanceData();
                AppearancePropFlags toolTipAppFlags = AppearancePropFlags.ForeColor
                    | AppearancePropFlags.FontData;
                control.ResolveControlAppearanceHelper(
                    ref toolTipAppData, ref toolTipAppFlags, control.ScheduleControlRole);

                string toolTipText = control.GetActivityToolTipTextOffice2007(this.PrimaryContext, ref toolTipAppData, ref toolTipRect);
                control.ShowToolTip(toolTipText, toolTipRect);
            }
        }

        // PROBLEM: If you have Office2007 ViewStyle on the MonthView, the YearView
        // example contains a checkbox. Clicking on this checkbox will show a tooltip
        // that doesn't go away. 
        // Assuming that we don't  need WantsMouseHoverNotification, unless Office2007 ViewStyle. 
        // (Which we were already doing.) So just added an override to tell us when that 
        // is the value, and when it is not. 
        protected override bool WantsMouseHoverNotification
        {
            get
            {
                return this.ScheduleControl.ViewStyleResolved == ViewStyle.Office2007;
            }
        }
        
        protected override void OnMouseLeave()
        {
            base.OnMouseLeave();

            if (this.ScheduleControl.toolTip != null)
            {
                this.ScheduleControl.toolTip.Hide();
            }
        }

        #endregion // MouseEvent Handling

    }
    #endregion // ActivityUIElement

    #region AppointmentSelectedUIElement Class

    /// <summary>
    /// Displays a selected appointment.
    /// </summary>
    public class AppointmentSelectedUIElement : UIElement
    {
        private Appointment appointment = null;
        private UltraMonthViewSingleBase scheduleControl = null;

        /// <summary>
        /// Initializes a new <see cref="AppointmentSelectedUIElement"/> class.
        /// </summary>
        /// <param name="parent">The parent element.</param>
        /// <param name="appointment">The <see cref="Appointment"/> to display.</param>
        public AppointmentSelectedUIElement(UIElement parent, Appointment appointment)
            : base(parent)
        {
            this.Initialize(appointment);
        }

        /// <summary>
        /// Initializes this element with an <see cref="Appointment"/>.
        /// </summary>
        /// <param name="appointment">The <see cref="Appointment"/> to display.</param>
        public void Initialize(Appointment appointment)
        {
            this.appointment = appointment;
        }

        /// <summary>
        /// Ignores the BackPhase for this element.
        /// </summary>
        /// <param name="drawParams">Structure containing draw params.</param>
        protected override void DrawImageBackground(ref UIElementDrawParams drawParams) { }

        /// <summary>
        /// Returns the border style.
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get { return UIElementBorderStyle.Solid; }
        }

        /// <summary>
        /// Returns the sides to draw.
        /// </summary>
        public override Border3DSide BorderSides
        {
            get { return Border3DSide.All; }
        }

        /// <summary>
        /// Initialies the appearance for this element.
        /// </summary>
        /// <param name="appearance">An <see cref="AppearanceData"/></param>
        /// <param name="requestedProps">A part of the appearance to draw.</param>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // The background is white and is marked as resolved. After that, only the border color
            // and the flag 0x40000 can be resolved from the appointment's appearance.
            appearance.BackColor = Color.White;
            requestedProps &= ~AppearancePropFlags.BackColor;
            requestedProps &= AppearancePropFlags.BorderColor | (AppearancePropFlags)0x40000L;

            this.ScheduleControl.ResolveAppointmentAppearance(this.appointment,
                ref appearance, ref requestedProps);

            // When no border color was set, WindowFrame is used.
            if ((requestedProps & AppearancePropFlags.BorderColor) != 0 && false == appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
            {
                appearance.BorderColor = SystemColors.WindowFrame;
                requestedProps &= ~AppearancePropFlags.BorderColor;
            }

            base.InitAppearance(ref appearance, ref requestedProps);
        }

        /// <summary>
        /// Overridden.  Returns false for this element because we don't want it.
        /// </summary>
        /// <param name="point">Containing the x,y coodinates</param>
        /// <param name="ignoreClipping">True if the rectangle should be checked without regard to the clipping region</param>
        /// <returns>False for this element.</returns>
        public override bool Contains(Point point, bool ignoreClipping)
        {
            // This element never takes part in hit testing, so clicks pass through to the
            // appointment element below it.
            return false;
        }


        protected UltraMonthViewSingleBase ScheduleControl
        {
            get
            {
                if (this.scheduleControl == null)
                    this.scheduleControl = this.Control as UltraMonthViewSingleBase;
                return this.scheduleControl;
            }
        }

        // A static method because it is used from outside of this class - when
        // initiating the drag, as we need to confirm against the bounds where
        // the dragger was initiated.
        internal static Rectangle GetRect(AppointmentUIElement appointmentElement, bool leftSide)
        {
            int grabHandleSize = ScheduleDrawUtility.OFFICE2007_APPOINTMENT_GRAB_HANDLE_SIZE;
            int halfGrabHandleSize = grabHandleSize / 2;

            Rectangle appointmentRect = appointmentElement.Rect;
            Rectangle rect = new Rectangle(Point.Empty, new Size(grabHandleSize, grabHandleSize));
            // The handle is a square centered on the left or right edge and on the vertical
            // middle. The right handle is 1 pixel further in, because Right lies just past the
            // last pixel.
            rect.X = leftSide ? appointmentRect.Left - halfGrabHandleSize : appointmentRect.Right - halfGrabHandleSize - 1;
            rect.Y = appointmentRect.Top + (appointmentRect.Height / 2) - halfGrabHandleSize;
            return rect;
        }
    }

    #endregion //AppointmentSelectedUIElement

}
