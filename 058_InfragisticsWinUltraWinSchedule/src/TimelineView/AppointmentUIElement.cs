/*
 * Draws one appointment on the timeline and turns mouse input on it into resize operations,
 * accessibility data and tooltips. A border drag runs in three steps: OnElementAdjustmentStart
 * opens a resize with the view's AppointmentResizingManager, OnNewDeltaX snaps the mouse to the
 * nearest time slot and proposes a new time, and ApplyAdjustment asks the manager to store the
 * result. OnCaptureAborted ends the resize as cancelled. Appearance comes from the view's
 * AppearanceManager using the RoleState computed here, and child layout is handed to
 * ElementUtilities. The two color-bar offsets are set from outside through ApplyColorBarOffsets
 * and are only read while painting the bar. The tooltip logic relies on HitTest to learn which
 * part of the appointment is under the mouse.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
    #region AppointmentUIElement class

    /// <summary>
    /// A UI element that represents an appointment.
    /// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class AppointmentUIElement : ActivityUIElementBase, IToolTipItem
    {
        #region Private Vars

        /// <summary>
        /// Pixels trimmed from the left end of the color bar in DrawBackColor. It is set through
        /// ApplyColorBarOffsets and applied only when the view aligns activities with the primary
        /// interval and StartTimeVisible is true.
        /// </summary>
        private int colorBarStartOffset = 0;
        /// <summary>
        /// Pixels trimmed from the right end of the color bar, under the same alignment condition
        /// but keyed on EndTimeVisible.
        /// </summary>
        private int colorBarEndOffset = 0;

        #endregion Private Vars

        #region Constructor

        /// <summary>
        /// Initializes a new <see cref="AppointmentUIElement"/>
        /// </summary>
        /// <param name="parent">The parent <see cref="ActivityAreaUIElement"/>.</param>
        /// <param name="appointment">The <see cref="Appointment"/> with which the element is associated.</param>
        /// <exception cref="ArgumentNullException">
        /// Thrown if the specified <paramref name="appointment"/>
        /// is null
        /// </exception>
        public AppointmentUIElement(ActivityAreaUIElement parent, Appointment appointment, bool startTimeVisible, bool endTimeVisible)
            : base(parent, appointment, startTimeVisible, endTimeVisible)
        {
            // Calls the override below so the element registers itself as its own tooltip item.
            // Because Initialize is public, the same setup can be repeated later for another
            // activity without building a new element.
            this.Initialize(appointment, startTimeVisible, endTimeVisible);
        }


        public override void Initialize(
            ActivityBase activity,
            bool startTimeVisible,
            bool endTimeVisible)
        {
            // Set before the base call so that this element, not the Appointment, answers tooltip
            // requests through the explicit IToolTipItem implementation near the end of the class.
            this.ToolTipItem = this;

            base.Initialize(activity, startTimeVisible, endTimeVisible);
        }
        #endregion Constructor

        #region Base Overrides

        #region Adjustment Overrides

        #region Adjustable

        /// <summary>
        /// Returns true if the element can be moved and resized.
        /// </summary>
        public override bool Adjustable
        {
            // Resizing needs the view-level AllowAppointmentResize switch and an appointment that
            // is not locked. A missing view or a missing appointment also yields false.
            get
            {
                UltraTimelineView tlv = this.TimelineView;
                if (tlv == null || !tlv.AllowAppointmentResize)
                    return false;

                Appointment appointment = this.Appointment;
                return appointment != null && !appointment.LockedResolved;
            }
        }

        #endregion Adjustable

        #region UI Helpers

        #region OnElementAdjustmentStart

        /// <summary>
        /// Invoked when the element is being adjusted via the mouse.
        /// </summary>
        protected override void OnElementAdjustmentStart(
            bool isUpDownAdjustment,
            bool initialUpDownAdjustmentPointInBottomBorder,
            bool isLeftRightAdjustment,
            bool initialLeftRightAdjustmentPointInRightBorder)
        {
            // With no appointment there is nothing to resize, so no resize session is started.
            Appointment activity = this.Appointment;

            if (activity == null)
                return;

            UltraTimelineView tlv = TimelineView;
            // The manager is optional. Without a view or a manager the drag still begins in the
            // base class, but no resize session is opened and no notifications are raised.
            AppointmentResizingManager manager = tlv != null ? tlv.AppointmentResizingManager : null;

            // The grabbed border decides the resize type: the right border moves the end time and
            // the left border moves the start time.
            AppointmentResizeType type = initialLeftRightAdjustmentPointInRightBorder ? AppointmentResizeType.AdjustEndDateTime : AppointmentResizeType.AdjustStartDateTime;
            // The first proposal is the appointment's current value for that edge. The end side
            // uses EndDateTimeResolved, while the start side uses StartDateTime as it is.
            DateTime newDateTime = initialLeftRightAdjustmentPointInRightBorder ? activity.EndDateTimeResolved : activity.StartDateTime;
            // The Beginning phase is raised with ResizingNotifyAccept. If the helper returns
            // false, the session that StartResize just opened is ended at once through
            // EndResize(true).
            Infragistics.Win.UIActionNotification.UIAction action = Infragistics.Win.UIActionNotification.UIAction.ResizingNotifyAccept;

            // start the resize process
            if (manager != null && manager.StartResize(this, newDateTime, type))
            {
                // give notification and determine if we should continue
                if (!manager.AppointmentResizingHelper(this, Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.TimelineViewAdjustableElementResizingPhase.Beginning, action, newDateTime))
                {
                    // stop the resize if we're cancelled
                    manager.EndResize(true);
                }
            }
        }

        #endregion // OnElementAdjustmentStart

        #region OnElementAdjusted

        /// <summary>
        /// Invoked when the element has been adjusted (via mouse, or dataBinding).
        /// </summary>
        public override void OnElementAdjusted(System.Drawing.Point delta)
        {
            // Adds nothing to the base behavior. The time change itself is proposed in OnNewDeltaX
            // and stored in ApplyAdjustment.
            base.OnElementAdjusted(delta);
        }

        #endregion OnElementAdjusted

        #region OnCaptureAborted

        /// <summary>
        /// Invoked when the user has aborted the mouse stream (e.g. pressed ESC key)
        /// </summary>
        protected override void OnCaptureAborted()
        {
            UltraTimelineView tlv = TimelineView;
            AppointmentResizingManager manager = tlv != null ? tlv.AppointmentResizingManager : null;

            // Uses the same EndResize(true) call as a cancelled Beginning phase, so an aborted
            // drag closes the open session before the base class handles the abort.
            if (manager != null)
                manager.EndResize(true);

            base.OnCaptureAborted();
        }

        #endregion OnCaptureAborted

        #region OnNewDelta[XY]

        /// <summary>
        /// Invoked when the new delta[XY] being calculated for the element.
        /// </summary>
        protected override void OnNewDeltaX(int newDeltaX)
        {
            // The pixel delta argument is not used. The proposed time is rebuilt from the current
            // mouse position each time the delta changes.
            Appointment activity = this.Appointment;

            if (activity == null)
                return;

            UltraTimelineView tlv = TimelineView;
            AppointmentResizingManager manager = tlv != null ? tlv.AppointmentResizingManager : null;
            // The inherited initialLeftRightAdjustmentPointInRightBorder value decides which edge
            // is moving, in the same way as in ApplyAdjustment.
            AppointmentResizeType type = initialLeftRightAdjustmentPointInRightBorder ? AppointmentResizeType.AdjustEndDateTime : AppointmentResizeType.AdjustStartDateTime;

            // get the owning area since that is what we can use to do the hit test
            ActivityAreaUIElement areaElement = this.GetAncestor(typeof(ActivityAreaUIElement)) as ActivityAreaUIElement;
            
            // Without an enclosing activity area there are no time slots to snap to, so no
            // proposal is sent for this move.
            if (areaElement == null)
                return;

            // get the closest timeslot
            System.Drawing.Point ptMouse = tlv.PointToClient(System.Windows.Forms.Control.MousePosition);
            // The screen mouse position is converted to view client coordinates and snapped to the
            // nearest slot. A null slot means this move produces no proposal.
            TimeSlotUIElement slot = areaElement.GetNearestTimeSlotElement(ptMouse);

            if (null == slot)
                return;

            // A start edge snaps to the slot's StartTime. An end edge snaps to the slot's EndTime
            // after it passes through ActivityBase.Ceiling.
            DateTime dtProposed = type == AppointmentResizeType.AdjustStartDateTime ? slot.StartTime : ActivityBase.Ceiling(slot.EndTime);
            // The proposal is then clamped so the appointment never becomes shorter than the
            // view's resolved minimum resize duration.
            TimeSpan minResizeDuration = tlv.MinimumAppointmentResizeDurationResolved;
            TimeSpan resizeDuration = TimeSpan.Zero;

            switch (type)
            {
                case AppointmentResizeType.AdjustStartDateTime:
                    // Example: with an end of 10:00, a minimum of 30 minutes and a slot start of
                    // 9:45, the duration is 15 minutes, which is too short, so the start is moved
                    // to 9:30. A proposed start after the end gives a negative duration and is
                    // clamped the same way.
                    resizeDuration = activity.EndDateTime.Subtract(dtProposed);

                    if (resizeDuration < minResizeDuration)
                        dtProposed = activity.EndDateTime.Subtract(minResizeDuration);

                    break;
                case AppointmentResizeType.AdjustEndDateTime:
                    // Example: with a start of 9:00, a minimum of 30 minutes and a proposed end of
                    // 9:15, the duration is 15 minutes, so the end becomes 9:30.
                    resizeDuration = dtProposed.Subtract(activity.StartDateTime);

                    if (resizeDuration < minResizeDuration)
                        dtProposed = activity.StartDateTime.Add(minResizeDuration);

                    break;
            }

            if (manager != null)
            {
                // The manager gets a chance to scroll during the drag before the clamped time is
                // sent in the Continuing phase with ResizingUpdateDateTimeProposed.
                manager.DoDragScrollIfNeeded();
                manager.AppointmentResizingHelper(this, Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.TimelineViewAdjustableElementResizingPhase.Continuing, Infragistics.Win.UIActionNotification.UIAction.ResizingUpdateDateTimeProposed, dtProposed);
            }
        }
        #endregion // OnNewDelta[XY]

        #region ApplyAdjustment

        /// <summary>
        /// Used to apply an adjustment a data source managed by the control.
        /// </summary>
        public override void ApplyAdjustment(System.Drawing.Point delta)
        {
            // Runs when the drag completes and sends the Ending phase with
            // ResizingStoreInDataSource. It does nothing without an appointment or a manager.
            Appointment activity = this.Appointment;

            if (activity == null)
                return;

            UltraTimelineView tlv = TimelineView;
            AppointmentResizingManager manager = tlv != null ? tlv.AppointmentResizingManager : null;
            AppointmentResizeType type = initialLeftRightAdjustmentPointInRightBorder ? AppointmentResizeType.AdjustEndDateTime : AppointmentResizeType.AdjustStartDateTime;
            // The value passed is the appointment's current EndDateTime or StartDateTime. It is
            // not computed here from the delta or the mouse position.
            DateTime newDateTime = initialLeftRightAdjustmentPointInRightBorder ? activity.EndDateTime : activity.StartDateTime;

            if (manager != null)
                manager.AppointmentResizingHelper(this, Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.TimelineViewAdjustableElementResizingPhase.Ending, Infragistics.Win.UIActionNotification.UIAction.ResizingStoreInDataSource, newDateTime);
        }

        #endregion ApplyAdjustment

        #region GetAdjustmentRange

        /// <summary>
        /// Used to retrieve the allowable adjustment range for the element.
        /// </summary>
        public override void GetAdjustmentRange(Point cursorPos, out UIElementAdjustmentRangeParams range)
        {
            // Both adjustment bars are left empty, and horizontal movement is limited to one
            // activity-area width in either direction.
            range = new UIElementAdjustmentRangeParams();

            range.leftRightAdjustmentBar = Rectangle.Empty;
            range.upDownAdjustmentBar = Rectangle.Empty;

            // get the owning area since that is what we want to base the range on
            ActivityAreaUIElement areaElement = this.GetAncestor(typeof(ActivityAreaUIElement)) as ActivityAreaUIElement;

            if (areaElement != null)
            {
                int maxWidth = areaElement.Rect.Width;

                // Example: a 600-pixel-wide area gives maxDeltaLeft -600 and maxDeltaRight 600.
                // Without an area, both limits keep the values the newly created params object
                // has.
                range.maxDeltaLeft = maxWidth * -1;
                range.maxDeltaRight = maxWidth;
            }
        }

        #endregion GetAdjustmentRange

        #region SupportsLeftRightAdjustments[From]Border

        /// <summary>
        /// Determines if the element supports resizing via a drag starting on the left edge of the element.
        /// </summary>
        protected override bool SupportsLeftRightAdjustmentsFromLeftBorder
        {
            get
            {
                // A left-border resize is offered only when StartTimeVisible is true and the
                // appointment exists and is not locked.
                if (!this.StartTimeVisible)
                    return false;

                Appointment appt = this.Appointment;
                return appt != null && !appt.LockedResolved;
            }
        }

        /// <summary>
        /// Determines if the element supports resizing via a drag starting on the right edge of the element.
        /// </summary>
        protected override bool SupportsLeftRightAdjustmentsFromRightBorder
        {
            get
            {
                // Mirrors the left-border rule, keyed on EndTimeVisible for the right border.
                if (!this.EndTimeVisible)
                    return false;

                Appointment appt = this.Appointment;
                return appt != null && !appt.LockedResolved;
            }
        }

        #endregion SupportsLeftRightAdjustments[From]Border

        #endregion UI Helpers

        #endregion Adjustment Overrides

        #region CreateAccessibleObjectInstance

        internal override System.Windows.Forms.AccessibleObject CreateAccessibleObjectInstance()
        {
            // Wraps the element in an AppointmentAccessibleObject and returns that wrapper's
            // AccessibleObject.
            AccessibleObjectWrapper wrapper = new AppointmentAccessibleObject(this);
            return wrapper != null ? wrapper.AccessibleObject : null;
        }

        #endregion //CreateAccessibleObjectInstance

        #region AppointmentAccessibleObject Class

        /// <summary>
        /// An object representing the element that is accessible to accessibility clients.
        /// </summary>
        public class AppointmentAccessibleObject : ActivityUIElementBase.ActivityAccessibleObjectBase
        {
            #region Constructor
            /// <summary>
            /// Presents the appointment to accessibility clients. The subject serves as Name and
            /// Value, the description as Description, and the states come from the lock flag and
            /// the view settings.
            /// </summary>
            public AppointmentAccessibleObject(AppointmentUIElement element) : base(element) 
            {
            }
            #endregion //Constructor

            #region Private Properties
            private Appointment Appointment
            {
                // Null when the element's activity is not an Appointment. Each member below that
                // reads it handles that case.
                get { return this.element.Activity as Appointment; }
            }
            #endregion //Private Properties

            #region Overrides
            #region DefaultAction

            /// <summary>
            /// Returns a  string that describes the default action of the object.
            /// </summary>
            public override string DefaultAction
            {
                get 
                {
                    // The text is a localized resource string looked up by key, so it does not
                    // depend on the appointment.
                    return Shared.SR.GetString("AppointmentAccessibleObject_DefaultAction");
                }
            }

			#endregion //DefaultAction

            #region DoDefaultAction
            /// <summary>
            /// Performs the default action of the element.
            /// </summary>
            public override void DoDefaultAction()
            {
                // The appointment dialog is opened through the view's CalendarInfo only when both
                // the timeline view and an appointment exist. Otherwise the call does nothing.
                UltraTimelineView view = this.element.Control as UltraTimelineView;

                Appointment appt = this.Appointment;

                if (view != null && appt != null)
                    view.CalendarInfo.DisplayAppointmentDialog(appt);
            }
            #endregion //DoDefaultAction

            #region Name
            /// <summary>
            /// Gets or sets the name of the element.
            /// </summary>
            public override string Name
            {
                get 
                {
                    // The getter always reports the appointment's Subject, or null without an
                    // appointment. A value passed to the setter goes to base.Name and is not read
                    // back here.
                    return this.Appointment != null ? this.Appointment.Subject : null;
                }
                set
                {
                    base.Name = value;
                }
            }
            #endregion //Name

            #region Description

            /// <summary>
            /// Gets a description of the element
            /// </summary>
            public override string Description
            {
                get
                {
                    return this.Appointment != null ? this.Appointment.Description : null;
                }
            }
            
            #endregion //Description

            #region Value

            /// <summary>
            /// Gets the value of the element
            /// </summary>
            public override string Value 
            {
                get
                {
                    // Value mirrors Name. Reading it returns the subject, and setting it goes
                    // through the Name setter.
                    return this.Name;

                }
                set
                {
                    this.Name = value;

                }
            }

            #endregion //Value

            #region GetChild
            /// <summary>
            /// Gets the child element at the specified index
            /// </summary>
            public override System.Windows.Forms.AccessibleObject GetChild(int index)
            {
                // Defers to the base implementation unchanged.
                return base.GetChild(index);
            }
            #endregion //GetChild

            #region GetChildCount
            /// <summary>
            /// Gets the number of children visible to accessibility clients.
            /// </summary>
            public override int GetChildCount()
            {
                // Defers to the base implementation unchanged.
                return base.GetChildCount();
            }
            #endregion //GetChildCount

            #region State
            /// <summary>
            /// Gets the state of this accessible object.
            /// </summary>
            /// <value>Read-only. One of the <see cref="AccessibleStates"/> values or a combination of two or more values.</value>
            public override System.Windows.Forms.AccessibleStates State
            {
                get
                {
                    // Without a view or an appointment, the base state is returned with no flags
                    // added.
                    UltraTimelineView control = this.element.TimelineView;

                    if (control == null)
                        return base.State;

                    System.Windows.Forms.AccessibleStates state = base.State;

                    Appointment act = this.element.Activity as Appointment;

                    if (act == null)
                        return base.State;

                    // if not allowed then readonly
                    if (act.LockedResolved)
                        state |= System.Windows.Forms.AccessibleStates.ReadOnly;
                    else
                    {
                        // An unlocked appointment is Selectable. It is also Sizeable when the view
                        // allows resizing, and Moveable unless the resolved drag mode is
                        // NotAllowed. A locked appointment gets only ReadOnly from this block.
                        state |= System.Windows.Forms.AccessibleStates.Selectable;

                        if (control.AllowAppointmentResize)
                            state |= System.Windows.Forms.AccessibleStates.Sizeable;

                        if (control.AppointmentDragModeResolved != TimelineViewAppointmentDragMode.NotAllowed)
                            state |= System.Windows.Forms.AccessibleStates.Moveable;
                    }

                    // Selected is added for locked and unlocked appointments alike.
                    if (act.Selected)
                        state |= System.Windows.Forms.AccessibleStates.Selected;

                    return state;
                }
            }
            #endregion //State
            
            #endregion //Overrides

        }


        #endregion //AppointmentAccessibleObject Class 
        #endregion //Base Overrides

        #region Properties

        #region Public Properties

        #region Appointment

        /// <summary>
        /// Returns the Appointment associated with this UIElement.
        /// </summary>
        public Appointment Appointment
        {
            // PrimaryContext holds the element's activity. The property is null when that activity
            // is not an Appointment.
            get { return this.PrimaryContext as Appointment; }
        }

        #endregion // Appointment
        #region IsSelected

        /// <summary>
        ///  Returns true if the appointment is selected
        /// </summary>
        public override bool IsSelected
        {
            get { return this.Appointment.Selected; }
        }
        #endregion // IsSelected
        #region SelectableItem

        /// <summary>
        ///  Returns the <see cref="Appointment"/> for the element.
        /// </summary>
        public override ISelectableItem SelectableItem
        {
            get
            {
                // The appointment itself serves as the selectable item.
                return this.Appointment;
            }
        }
        #endregion // SelectableItem

        #region RoleState

        internal Infragistics.Win.AppStyling.RoleState RoleState
        {
            get
            {
                // Starts from Normal, which is also the result when the appointment or the view is
                // missing.
                RoleState state = RoleState.Normal;

                UltraTimelineView control = this.TimelineView;
                Appointment appt = this.Appointment;

                if (appt == null || control == null)
                    return state;

                // Otherwise the appointment's own role state is used, and Editing is added while
                // the view's embeddable editor manager has this appointment in edit mode.
                state = appt.RoleState;

                EmbeddableEditorManager manager = control.EmbeddableEditorManager;

                if (manager.IsInEditMode(appt))
                    state |= Infragistics.Win.AppStyling.RoleState.Editing;

                return state;
            }
        }

        #endregion //RoleState

        #region UIRole

        /// <summary>
        /// Returns the <see cref="UIRole"/> associated with the element.
        /// </summary>
        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get
            {
                // Maps the appointment to a styling role: all-day events get
                // ScheduleAppointmentAllDay and others get ScheduleAppointment. The result is null
                // when the view, the appointment or the view's component role is missing.
                Appointment appt = this.Appointment;
                UltraTimelineView tlv = this.Control as UltraTimelineView;

                if (tlv != null && appt != null)
                {
                    UltraTimelineViewRole tlvRole = tlv.ComponentRole as UltraTimelineViewRole;
                    ScheduleControlBaseApplicationStylingRole role = appt.AllDayEvent 
                        ? ScheduleControlBaseApplicationStylingRole.ScheduleAppointmentAllDay
                        : ScheduleControlBaseApplicationStylingRole.ScheduleAppointment;

                    return tlvRole != null ? tlvRole.GetRole(role) : null;
                }

                return null;
            }
        }
        #endregion //UIRole

        #region EmbeddableElement

        /// <summary>
        /// Returns the embeddable element used to display the subject or null if one does not exist.
        /// </summary>
        public EmbeddableUIElementBase EmbeddableElement
        {
            get
            {
                // Finds the first descendant of the element type produced by the view's resolved
                // appointment editor. The result is null when there is no view, no editor or no
                // such descendant.
                UltraTimelineView control = this.TimelineView;
                EmbeddableEditorBase editor = control != null
                    ? control.AppointmentEditorResolved
                    : null;

                EmbeddableUIElementBase embeddableElement = editor != null
                    ? this.GetDescendant(editor.GetEmbeddableElementType()) as EmbeddableUIElementBase
                    : null;

                return embeddableElement;
            }
        }

        #endregion //EmbeddableElement
        #endregion // Public Properties

        #endregion // Properties

        #region Methods

        #region Public Methods

        #region GetDescendant
        /// <summary>
        /// Returns a descendant matching the specified type(non derived) and / or one or more contexts
        /// </summary>
        /// <param name="type">The exact / non derived type of descendant element to scan for. May be null.</param>
        /// <param name="contexts">The contexts to evaluate against -- may be null</param>
        /// <returns>The first descendant matching the specified type or with a value for any specified context. May be null.</returns>
        /// <remarks>If both type and contexts are null then null is returned.</remarks>
        public override UIElement GetDescendant(Type type, object[] contexts)
        {
            // Answers a lookup by appointment on behalf of this element. When the requested type
            // is unset or exactly AppointmentUIElement and contexts are given, this element is
            // returned if any context is an Appointment that is equal to its own or for which
            // IsSameAppointment is true.
            if ((type == null || type == typeof(AppointmentUIElement)) && contexts != null)
            {
                Appointment appointment = this.Appointment;

                foreach (object context in contexts)
                {
                    Appointment compareTo = context as Appointment;

                    // Contexts that are not appointments are skipped rather than ending the
                    // search.
                    if (compareTo == null)
                        continue;

                    if (appointment == compareTo || appointment.IsSameAppointment(compareTo))
                        return this;
                }
            }

            // A request of any other type, null contexts, or no matching appointment falls back to
            // the base descendant search.
            return base.GetDescendant(type, contexts);
        }
        #endregion //GetDescendant

        #region Helper Methods

        #region DrawBackColor
        /// <summary>
        /// Used to paint the elements background. By default, the element will
        /// use the resolved appearance's background info to paint a solid fill
        /// of the elements rectangle. 
        /// </summary>
        protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {
            // The normal background is painted first. Then, when the display settings place the
            // bar color indicator on top, a strip of the appointment's bar color is drawn along
            // the top edge.
            base.DrawBackColor(ref drawParams);

            UltraTimelineView tlv = this.TimelineView;
            ViewStyle viewStyle = tlv.ViewStyleResolved;
            AppointmentDisplaySettings displaySettings = tlv.AppointmentDisplaySettings;

            if (displaySettings != null && displaySettings.BarColorIndicatorVisibility == TimelineViewBarColorIndicatorVisibility.ShowOnTop)
            {
                Appointment appt = this.Appointment;
                bool isInEditMode = tlv.EmbeddableEditorManager.IsInEditMode(appt);

                // The strip is left out while the appointment is being edited, and also when the
                // resolved bar color has an alpha of 0.
                if (appt != null && !isInEditMode)
                {
                    System.Drawing.Color barColor = appt.GetResolvedBarColor(viewStyle);

                    if (barColor.A > 0)
                    {
                        Rectangle rect = this.Rect;
                        // Both rectangles pass through AdjustForDrawing so the offset between them
                        // is measured in the same drawing coordinates.
                        drawParams.AdjustForDrawing(ref rect);

                        Rectangle rectInsideBorders = this.RectInsideBorders;
                        drawParams.AdjustForDrawing(ref rectInsideBorders);

                        // The strip height includes the top border thickness. Example: an outer
                        // top of 20, an inner top of 21 and an indicator height of 4 give a
                        // 5-pixel strip starting at 20.
                        int topOffset = rectInsideBorders.Top - rect.Top;

                        int height = displaySettings.BarColorIndicatorHeightResolved;
                        height += topOffset;

                        rect.Height = height;

                        // The offsets narrow the strip only when activities align with the primary
                        // interval, and each end only if its edge time is visible and its offset
                        // is positive. Example: a start offset of 3 moves X right by 3 and cuts
                        // the width by 3, and an end offset of 2 cuts it by 2 more.
                        if (tlv.AlignActivityWithPrimaryIntervalResolved)
                        {
                            if (this.StartTimeVisible && colorBarStartOffset > 0)
                            {
                                rect.X += colorBarStartOffset;
                                rect.Width -= colorBarStartOffset;
                            }

                            if (this.EndTimeVisible && colorBarEndOffset > 0)
                                rect.Width -= colorBarEndOffset;
                        }

                        // The brush is created for this one fill and disposed right after it.
                        using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(barColor))
                        {
                            drawParams.Graphics.FillRectangle(brush, rect);
                        }
                    }
                }
            }
        }
        #endregion //DrawBackColor

        #region ApplyColorBarOffsets
        /// <summary>
        /// Stores the offsets that DrawBackColor later reads. It does not trigger a repaint itself.
        /// </summary>
        internal void ApplyColorBarOffsets(int start, int end)
        {
            this.colorBarStartOffset = start;
            this.colorBarEndOffset = end;
        }
        #endregion //ApplyColorBarOffsets

        #region GetColorBarOffsets
        /// <summary>
        /// Returns the last values given to ApplyColorBarOffsets, or 0 and 0 if none have been set.
        /// </summary>
        internal void GetColorBarOffsets(out int start, out int end)
        {
            start = this.colorBarStartOffset;
            end = this.colorBarEndOffset;
        }
        #endregion //GetColorBarOffsets

        #region PositionChildElements
        internal override void PositionChildElements(UltraTimelineView control, TimelineViewMetrics metrics, UIElementsCollection oldElements, Rectangle rectInsideBorders)
        {
            Appointment appt = this.Appointment;
            // Edit state and edge visibility are captured first, because both the element info and
            // the positioning helper depend on them.
            bool inEditMode = control.EmbeddableEditorManager.IsInEditMode(appt);
            bool startTimeVisible = this.StartTimeVisible;
            bool endTimeVisible = this.EndTimeVisible;

            // set up an appearance so we can determining the text size
            AppearancePropFlags flags = TimelineMetricsBase.MeasurementProps | AppearancePropFlags.AllRenderingRelated;
            AppearanceData data = new AppearanceData();
            this.InitAppearance(ref data, ref flags);

            // The resolved appearance data is passed into AppointmentElementInfo along with the
            // edit state and the inner rectangle.
            AppointmentElementInfo info = new AppointmentElementInfo(control, appt, rectInsideBorders, startTimeVisible, endTimeVisible, inEditMode, ref data);

            // Child creation and placement are then done by ElementUtilities, which receives the
            // old elements for reuse along with the view's resolved appointment editor and its
            // editor owner.
            ElementUtilities.AppointmentElementPositioningHelper(control, oldElements, this, startTimeVisible, endTimeVisible, control.AppointmentEditorResolved, control.EmbeddableEditorOwner, info, ref data);

        }
        #endregion PositionChildElements

        #region InitAppearance
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            UltraTimelineView tlv = this.TimelineView;
            UltraCalendarInfo ci = tlv.CalendarInfo;
            Appointment appointment = this.Appointment;
            RoleState state = RoleState;

            // Resolves appearance for the Subject context using RoleState, so the Editing flag
            // added there affects the resolved appearance.
            tlv.AppearanceManager.ResolveAppointmentAppearance(appointment, state, ref appearance, ref requestedProps, AppointmentAppearanceResolutionContext.Subject);
        }
        #endregion //InitAppearance

        #region OnDoubleClick

        /// <summary>
        /// Invoked when the element is double clicked.
        /// </summary>
        protected override void OnDoubleClick(bool adjustableArea)
        {
            // call this first, so the OnClick notification to the component happens prior
            // to the OnDoubleClick notification sent from the embeddable editor owner.
            if (!adjustableArea)
            {
                // Double-clicks on the adjustable border do not raise the activity double-click.
                // Only double-clicks in the content do, and only when an appointment exists.
                UltraTimelineView component = this.TimelineView;
                IEmbeddableEditorOwner editorOwner = component;
                Appointment appointment = this.Appointment;

                if (editorOwner != null && appointment != null)
                    editorOwner.OnActivityDoubleClick(this.Appointment);
            }

            base.OnDoubleClick(adjustableArea);
        }
        #endregion //OnDoubleClick
        #endregion //Helper Methods

        #region HitTest
        /// <summary>
        /// Determines where a specified point lies on this UIElement.
        /// </summary>
        /// <returns>The activityHitTestArea that the specified point is on.</returns>
        public AppointmentHitTestArea HitTest(Point point)
        {
            // Convenience overload that discards the element found under the point.
            UIElement elementAtPoint = null;

            return this.HitTest(point, out elementAtPoint);
        }

        internal AppointmentHitTestArea HitTest(Point point, out UIElement elementAtPoint)
        {
            elementAtPoint = null;

            // A point outside the element gives None and leaves elementAtPoint null.
            if (!this.Rect.Contains(point))
                return AppointmentHitTestArea.None;

            elementAtPoint = this;

            // The deepest element under the point supplies the hit-test area through its
            // AppointmentHitTestArea context.
            UIElement elem = this.ElementFromPoint(point);
            object context = elem != null ? elem.GetContext(typeof(AppointmentHitTestArea)) : null;

            
            // The ancestors of that element are then walked, starting with its parent. The first
            // indicator or text element found becomes elementAtPoint; if none is found, it stays
            // this element.
            while (elem != null)
            {
                elem = elem.Parent;

                // there are only a few things that we need to hit test - the others are fine
                // just returning the item
                if (elem is AppointmentIndicatorUIElementBase || elem is AppointmentTextUIElementBase)
                {
                    elementAtPoint = elem;
                    break;
                }
            }


            // When the hit element reports no AppointmentHitTestArea, the point counts as Content.
            AppointmentHitTestArea ret = context != null && context is AppointmentHitTestArea ? (AppointmentHitTestArea)context : AppointmentHitTestArea.Content;

            return ret;
        }
        #endregion // HitTest

        #endregion // Public Method

        #region Private Methods

        #region IToolTipItem Implementation

        // add the IToolTipItem implmentation as a private implementation so that
        // the Appointment (which derives from Activity which implements IToolTipItem
        // through the SelectElement) does not show its ToolTip when the mouse is being
        // positioned over the UIElement
        ToolTipInfo IToolTipItem.GetToolTipInfo(System.Drawing.Point mousePosition, UIElement element, UIElement previousToolTipElement, ToolTipInfo toolTipInfoDefault)
        {
            // note - this only handles an appointment - not an occurrence in the databinding scenario
            Appointment appointment = this.Appointment;

            // When the mouse is over the resize border, or there is no appointment, the default
            // info is returned untouched.
            if (appointment != null && !this.PointInAdjustableArea(mousePosition))
            {
                UltraTimelineView tlv = this.Control as UltraTimelineView;
                AppointmentDisplaySettings displaySettings = tlv.AppointmentDisplaySettings;
                // formattedBorderText becomes the tooltip text. It stays empty when no tooltip is
                // wanted.
                string formattedBorderText = string.Empty;
                string locationText = appointment.Location;
                bool appointmentHasLocationText = string.IsNullOrEmpty(locationText) == false;
                Point ptMouse = tlv.PointToClient(mousePosition);
                TimelineViewActivityToolTipVisibility toolTipVisibility = tlv.AppointmentToolTipVisibilityResolved;
                bool showToolTip = false;

                // Never, or any value not listed, leaves the text empty.
                switch (toolTipVisibility)
                {
                    default:
                    case TimelineViewActivityToolTipVisibility.Never:
                        break;
                    case TimelineViewActivityToolTipVisibility.OnlyWhenNeeded:
                    case TimelineViewActivityToolTipVisibility.Always:
                        // Always shows a tooltip anywhere over the content. OnlyWhenNeeded shows
                        // one only when something is hidden, clipped or out of view.
                        bool showAnyways = toolTipVisibility == TimelineViewActivityToolTipVisibility.Always;
                        AppointmentHitTestArea hitTestArea = this.HitTest(ptMouse);
                        switch (hitTestArea)
                        {
                            // Under both settings, continuation indicators show the text from
                            // DateTimeContinuationUIElement.ToString for the side that was hit,
                            // with true for the From side.
                            case AppointmentHitTestArea.DateTimeContinuationIndicatorFrom:
                                formattedBorderText = DateTimeContinuationUIElement.ToString(appointment, true);
                                break;
                            case AppointmentHitTestArea.DateTimeContinuationIndicatorTo:
                                formattedBorderText = DateTimeContinuationUIElement.ToString(appointment, false);
                                break;
                            case AppointmentHitTestArea.Reminder:
                                // Reminder and recurrence indicators get text only under Always,
                                // and only when the appointment has a reminder, or a recurrence
                                // root with a Recurrence, respectively.
                                formattedBorderText = (showAnyways && appointment.GetHasReminder(true)) ? appointment.Reminder.ToString() : string.Empty;
                                break;
                            case AppointmentHitTestArea.Recurrence:
                                formattedBorderText = (showAnyways && appointment.RecurringAppointmentRoot != null && appointment.RecurringAppointmentRoot.Recurrence != null)
                                    ? appointment.RecurringAppointmentRoot.Recurrence.Description
                                    : string.Empty;
                                break;
                            case AppointmentHitTestArea.Location:
                                // if location is blank, and does not show a tooltip explaining that
                                if (appointmentHasLocationText == false)
                                    break;

                                // Under Always, a clipped location element shows the full
                                // location, and an unclipped one gets the general tooltip. Under
                                // OnlyWhenNeeded, hovering the location shows nothing.
                                if (showAnyways)
                                {
                                    AppointmentLocationUIElement locElement = this.GetDescendant(typeof(AppointmentLocationUIElement)) as AppointmentLocationUIElement;

                                    // if the element is clipped, then show the info in the tooltip instead
                                    if (locElement != null && !locElement.IsTextFullyVisible)
                                        formattedBorderText = appointment.Location;
                                    else
                                        showToolTip = true;
                                }
                                break;
                            default:
                                // Covers every other area, including Content. Always shows the
                                // general tooltip directly. Otherwise the checks below run in
                                // order, and each one runs only while no earlier check has asked
                                // for a tooltip.
                                showToolTip = showAnyways;

                                if (showToolTip == false)
                                {
                                    // For timed appointments, a tooltip is needed when
                                    // TimeVisibility asks for a start, end or combined time but no
                                    // AppointmentTimeUIElement with the matching hit-test context
                                    // exists. Example: BothSeparate with a start element but no
                                    // end element fails the first test and passes the second.
                                    if (appointment.IsAllDayEvent == DefaultableBoolean.False)
                                    {
                                        if ((displaySettings.TimeVisibility == TimelineViewAppointmentTimeVisibility.StartDateTime ||
                                             displaySettings.TimeVisibility == TimelineViewAppointmentTimeVisibility.BothSeparate) &&
                                                this.GetDescendant(typeof(AppointmentTimeUIElement), AppointmentHitTestArea.Start) == null)
                                        {
                                            showToolTip = true;
                                        }
                                        else if ((displaySettings.TimeVisibility == TimelineViewAppointmentTimeVisibility.EndDateTime ||
                                                  displaySettings.TimeVisibility == TimelineViewAppointmentTimeVisibility.BothSeparate) &&
                                                    this.GetDescendant(typeof(AppointmentTimeUIElement), AppointmentHitTestArea.End) == null)
                                        {
                                            showToolTip = true;
                                        }
                                        else if ((displaySettings.TimeVisibility == TimelineViewAppointmentTimeVisibility.BothOnLeft ||
                                                  displaySettings.TimeVisibility == TimelineViewAppointmentTimeVisibility.BothOnRight) &&
                                                    this.GetDescendant(typeof(AppointmentTimeUIElement), AppointmentHitTestArea.StartAndEnd) == null)
                                        {
                                            showToolTip = true;
                                        }
                                    }

                                    // see if the element is clipped
                                    if (showToolTip == false && displaySettings.DisplaySubjectResolved)
                                    {
                                        // A subject that is displayed but whose embeddable element
                                        // is missing, or is not fully visible, needs a tooltip.
                                        EmbeddableEditorBase editor = tlv.AppointmentEditorResolved;
                                        EmbeddableUIElementBase embeddableElement = this.GetDescendant(editor.GetEmbeddableElementType()) as EmbeddableUIElementBase;

                                        if (embeddableElement == null || embeddableElement.IsDataFullyVisible == false)
                                            showToolTip = true;
                                    }

                                    // see if the location element is partially clipped
                                    if (showToolTip == false && appointmentHasLocationText && displaySettings.DisplayLocationResolved)
                                    {
                                        // The same check applies to a displayed, non-empty
                                        // location whose element is clipped.
                                        AppointmentLocationUIElement locElement = this.GetDescendant(typeof(AppointmentLocationUIElement)) as AppointmentLocationUIElement;

                                        // if the element is clipped, then show the info in the tooltip instead
                                        if (locElement != null && (locElement.IsTextFullyVisible == false))
                                        {
                                            showToolTip = true;
                                        }
                                    }

                                    // if we still have to show the tooltip because the display times are not visible
                                    if (showToolTip == false && showAnyways == false)
                                    {
                                        // Last, an edge outside the visible range triggers the
                                        // general tooltip. A reminder or recurrence without a
                                        // matching descendant gives a tooltip that holds just the
                                        // reminder text or the recurrence text.
                                        if (this.StartTimeVisible == false || this.EndTimeVisible == false)
                                            showToolTip = true;
                                        else if (displaySettings.ReminderIndicatorVisibility != TimelineViewReminderIndicatorVisibility.None &&
                                            appointment.GetHasReminder(true) &&
                                            this.GetDescendant(typeof(AppointmentTimeUIElement), AppointmentHitTestArea.Reminder) == null)
                                        {
                                            formattedBorderText = appointment.Reminder.ToString();
                                            showToolTip = true;
                                        }
                                        else if (displaySettings.RecurrenceIndicatorVisibility != TimelineViewRecurrenceIndicatorVisibility.None &&
                                            appointment.RecurringAppointmentRoot != null &&
                                            appointment.RecurringAppointmentRoot.Recurrence != null &&
                                            this.GetDescendant(typeof(AppointmentTimeUIElement), AppointmentHitTestArea.Recurrence) == null)
                                        {
                                            formattedBorderText = appointment.RecurringAppointmentRoot.Recurrence.ToString();
                                            showToolTip = true;
                                        }
                                    }
                                }
                                break;
                        }
                        // The general tooltip is built only if no specific text was set. It holds
                        // the formatted date range, then the subject, then the location in
                        // parentheses when there is one, such as "(Room 2)".
                        if (showToolTip && string.IsNullOrEmpty(formattedBorderText))
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.AppendLine(ActivityUIElementBase.GetFormattedDateTimeRange(appointment));

                            sb.AppendLine(appointment.Subject);
                            if (appointmentHasLocationText)
                                sb.Append(string.Format("({0})", locationText));

                            formattedBorderText = sb.ToString();
                        }
                        break;
                }
                // Called whichever branch ran, including when the text is empty.
                UltraTimelineView.ConfigureToolTipInfo(tlv, ref toolTipInfoDefault, formattedBorderText);
            }

            return toolTipInfoDefault;

        }
        #endregion //IToolTipItem Implementation
        #endregion // Private Methods

        #endregion // Methods
    }

    #endregion // AppointmentUIElement class 
}
