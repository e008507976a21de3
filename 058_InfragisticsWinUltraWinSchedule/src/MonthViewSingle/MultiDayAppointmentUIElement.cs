/*
 * Lays out one horizontal bar of an appointment that spans several days in the single month view.
 * HasStartDate and HasEndDate record whether this bar holds the appointment's real start or end.
 * Together they decide which side borders are drawn, which edges can be dragged, whether start and
 * end time children are added and, in Office2007 style, whether continue and resume glyphs appear.
 * PositionChildElements uses either the Office2007 layout or the classic layout, where optional
 * time elements sit at the edges and the subject fills the gap between them. The element also
 * caches one accessible object per visible day it covers, indexed by the number of visible days
 * counted from startDate.
 */
namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
    using System;

	using System.Drawing;
    using System.Text;
    using Infragistics.Win;
    using Infragistics.Shared;
    using Infragistics.Win.AppStyling;
    using System.Windows.Forms;


    /// <summary>
    /// The UI element used to display a multi-day appointment.
    /// </summary>
    public class MultiDayAppointmentUIElement 
		: AppointmentUIElement
    {
        /// <summary>
        /// Day zero for indexing the per-day accessible objects; it is compared with each day
        /// element's date.
        /// </summary>
        internal DateTime startDate;
        /// <summary>
        /// When false, the bar has no left border, its left edge cannot be dragged and no start
        /// time is shown.
        /// </summary>
        private bool hasStartDate = false;
        /// <summary>
        /// When false, the bar has no right border, its right edge cannot be dragged and no end
        /// time is shown.
        /// </summary>
        private bool hasEndDate = false;
        /// <summary>
        /// Length of the per-day accessible object array. It must be at least the number of visible
        /// days the bar covers, because the computed index is used directly.
        /// </summary>
        internal int daysSpanned = 0;

		/// <summary>
		/// Created on first request with daysSpanned slots, one per visible day, and dropped by
		/// ResetPartialMultiDayAppointmentAccessibleObjects.
		/// </summary>
		private AccessibleObject[] partialMultiDayAppointmentAccessibleObjects = null;

		/// <summary>
		/// Creates a new <see cref="MultiDayAppointmentUIElement"/>
		/// </summary>
		public MultiDayAppointmentUIElement(UIElement parent, 
			Appointment appointment, bool hasStartDate, bool hasEndDate)
			: base(parent, appointment)
		{
			// Initialize is public, so an existing element can be set to another appointment with
			// the same setup the constructor performs.
			this.Initialize(appointment, hasStartDate, hasEndDate);
		}

        /// <summary>
		/// Initializes the <see cref="MultiDayAppointmentUIElement"/>
        /// </summary>
		/// <param name="appointment"></param>
		/// <param name="hasStartDate"></param>
        /// <param name="hasEndDate"></param>
		public void Initialize(Appointment appointment, bool hasStartDate,
            bool hasEndDate)
        {
            base.Initialize(appointment);
            this.hasStartDate = hasStartDate;
            this.hasEndDate = hasEndDate;
        }

        #region Properties

        #region HasStartDate

        /// <summary>
        /// Gets or sets whether the element contains the start date of the appointment.
        /// </summary>
        public bool HasStartDate
        {
            get { return this.hasStartDate; }
            set { this.hasStartDate = value; }
        }

        #endregion

        #region HasEndDate

        /// <summary>
        /// Gets or sets whether the element contains the end date of the appointment.
        /// </summary>
        public bool HasEndDate
        {
            get { return this.hasEndDate; }
            set { this.hasEndDate = value; }
        }

		#endregion // HasEndDate

        #endregion
 
        #region BorderSides
        /// <summary>
        /// Specifies what borders should be drawn.
        /// </summary>
        public override System.Windows.Forms.Border3DSide BorderSides
        {
            get
            {
                // Starts from all sides, then removes Left when this bar lacks the start and Right
                // when it lacks the end. Example: a middle bar with both flags false keeps only
                // Top and Bottom.
                Border3DSide resultFlags = (Border3DSide)0;
                resultFlags = Border3DSide.All;
                if (!this.HasStartDate)
                    resultFlags &= ~Border3DSide.Left;
                if (!this.HasEndDate)
                    resultFlags &= ~Border3DSide.Right;
                
                return resultFlags;
            }

        }
        #endregion

        #region ClipChildren

        /// <summary>
        /// Returns true if child elements should be clipped to the element rect.
        /// </summary>
        protected override bool ClipChildren
        {
            get { return true; }
        }

        #endregion ClipChildren

        #region PositionChildElements

        /// <summary>
        /// Positions the child elements
        /// </summary>
        protected override void PositionChildElements()
        {
            // The old children are kept aside and the collection is set to null, so the layout
            // builds a fresh collection while an existing subject element can still be pulled out
            // of oldElements.
            UIElementsCollection oldElements = this.childElementsCollection;
            if (this.childElementsCollection != null)
                this.childElementsCollection = null;

            UltraMonthViewSingleBase element = this.ScheduleControl;
            // Office2007 style has its own layout; every other view style goes through
            // AddChildUIElements.
            if (element.ViewStyleResolved == UltraWinSchedule.ViewStyle.Office2007)
            {
                bool displayContinueGlyph = false;
                bool displayResumeGlyph = false;

                // there are some cases where we want to display the 
                // glyphs on the appointment element.
                UltraMonthViewSingle monthSingleViewControl = element as UltraMonthViewSingle;
                if (monthSingleViewControl != null)
                {
                    Appointment appointment = this.Appointment;

                    // The continue glyph is shown only when this bar lacks the start and the
                    // appointment begins before the first visible date. The resume glyph likewise
                    // needs a missing end and an end after the last visible date. A bar that lacks
                    // its start while the start date is still visible gets no glyph. On controls
                    // that are not UltraMonthViewSingle, both flags stay false.
                    displayContinueGlyph = !this.HasStartDate && 
                        appointment.StartDateTime < monthSingleViewControl.FirstVisibleDate;

                    displayResumeGlyph = !this.HasEndDate &&
                        appointment.EndDateTime > monthSingleViewControl.LastVisibleDate;
                }

                this.PositionChildElementsOffice2007(oldElements,
                    displayContinueGlyph, displayResumeGlyph);
            }
            else
                this.AddChildUIElements(oldElements);
        }

        #endregion //PositionChildElements

        #region Adjustable

        /// <summary>
        /// Determines if the activity can be adjusted.
        /// </summary>
        public override bool Adjustable
        {
            get
            {
                UltraMonthViewSingleBase scheduleControl 
                    = this.ScheduleControl;
                
                // Base rules are checked first. The mouse position, converted to control
                // coordinates, then decides which edge is being grabbed.
                if (!base.Adjustable)
                    return false;

                Point position = System.Windows.Forms.Cursor.Position;
                position = scheduleControl.PointToClient(position);

                // An edge that is not the appointment's real start or end cannot be dragged.
                // Example: on a bar with HasStartDate false, hovering the left edge makes the bar
                // not adjustable, while the right edge still is if HasEndDate is true.
                if (this.PointInLeftAdjustableArea(position) 
                    && !this.HasStartDate)
                        return false;

                if (this.PointInRightAdjustableArea(position)
                    && !this.HasEndDate)
                        return false;
                
                return true;
            }
        }

        #endregion //Adjustable

        #region AddChildUIElements

        /// <summary>
        /// Classic layout: start time on the left, optional end time on the right, and the subject
        /// in the space between. Time elements set their own Rect in their constructors, so their
        /// edges can be read right after creation.
        /// </summary>
        private void AddChildUIElements( UIElementsCollection oldElements )
        {
            UltraMonthViewSingleBase scheduleControl 
                = (UltraMonthViewSingleBase)this.Control;

            // A subject element already in the old children is reused; time elements are created
            // new on every layout.
            MultiDayAppointmentSubjectUIElement subjectElement 
                = UIElement.ExtractExistingElement(oldElements,
                typeof(MultiDayAppointmentSubjectUIElement), true) as 
                    MultiDayAppointmentSubjectUIElement;

            if (subjectElement == null)
                subjectElement = new MultiDayAppointmentSubjectUIElement(this);

            MultiDayAppointmentTimeUIElement startTimeUIElement = null;
            MultiDayAppointmentTimeUIElement endTimeUIElement = null;
            // A start time is shown only for an appointment that is not all-day, on the bar that
            // holds its start, and when a time style other than None is chosen.
            if ( !this.Appointment.AllDayEvent && this.HasStartDate &&
                scheduleControl.TimeDisplayStyle != TimeDisplayStyleEnum.None )
            {
                startTimeUIElement = new MultiDayAppointmentTimeUIElement(
                    this, true);
            }

            // The end time has the same conditions and also needs AppointmentEndTimeVisible.
            if (scheduleControl.TimeDisplayStyle != TimeDisplayStyleEnum.None &&
                scheduleControl.AppointmentEndTimeVisible &&
                !this.Appointment.AllDayEvent &&
                this.HasEndDate)
            {
                endTimeUIElement = new MultiDayAppointmentTimeUIElement(
                    this, false);
            }

            // The subject spans from the start time's right edge to the end time's left edge, or
            // to the inner rect's edge where a time is absent. Example: inner rect 0..200, a start
            // time ending at 50 and an end time starting at 160 give the subject x 50 and width
            // 110.
            Rectangle rect = this.RectInsideBorders;
            int left = rect.Left;
            int right = rect.Right;

            if (startTimeUIElement != null)
            {
                this.ChildElements.Add(startTimeUIElement);
                left = startTimeUIElement.Rect.Right;
            }
            if (endTimeUIElement != null)
            {
                this.ChildElements.Add(endTimeUIElement);
                right = endTimeUIElement.Rect.Left;
            }

            subjectElement.Rect = new Rectangle(left, rect.Top, 
                right - left, rect.Height);

            // The subject is added after the time elements, so it comes last in ChildElements.
            this.ChildElements.Add(subjectElement);
        }

        #endregion

        #region GetEditControlRect
        
        /// <summary>
        /// Rectangle for an in-place editor: the inner width, with the full Rect trimmed by 2
        /// pixels at the top and at the bottom. Example: Rect top 40 and height 20 give top 42 and
        /// height 16.
        /// </summary>
        internal Rectangle GetEditControlRect()
        {
            UltraMonthViewSingleBase scheduleControl
                = (UltraMonthViewSingleBase)this.Control;

            int top = this.Rect.Top + 2;
            int height = this.Rect.Height - 4;

            Rectangle rectInsideBorders = this.RectInsideBorders;

            return new Rectangle(rectInsideBorders.Left, top,
                rectInsideBorders.Width, height);
        }

        #endregion

        #region CalcEngine Support

        internal void ResetPartialMultiDayAppointmentAccessibleObjects()
        {
            // The next request then allocates a new array sized from the current daysSpanned.
            this.partialMultiDayAppointmentAccessibleObjects = null;
        }

        /// <summary>
        /// Returns the accessible object for the part of this appointment that lies in one day
        /// element. The slot index is the count of whole days from startDate to that day, minus the
        /// days in between whose DaysOfWeek entry is not Visible. Example: startDate Friday, day
        /// element Tuesday, weekend hidden: days = 4, of which 2 are hidden, so the index is 2.
        /// Each call creates a new object and stores it in that slot, replacing what it held.
        /// </summary>
        internal AccessibleObject GetPartialMultiDayAppointmentAccessibleObject(IAccessibleDayUIElement dayUIElement)
        {
            if (this.partialMultiDayAppointmentAccessibleObjects == null)
                this.partialMultiDayAppointmentAccessibleObjects = new AccessibleObject[this.daysSpanned];

            // Time parts are removed before subtracting, so a start at 23:00 and a day element on
            // the next date still count as 1 day.
            DateTime start = UltraCalendarInfo.RemoveTime(this.startDate);
            DateTime end = UltraCalendarInfo.RemoveTime(dayUIElement.Date);

            UltraMonthViewSingleBase monthView = this.Control as UltraMonthViewSingleBase;
            UltraCalendarInfo calInfo = monthView.CalendarInfo;
            
            TimeSpan span = end.Subtract(start);
            int days = span.Days;
            int numNonVisDays = 0;
            for (int i = 0; i < days; i++)
            {
                DateTime date = this.startDate.AddDays(i);
                Infragistics.Win.UltraWinSchedule.DayOfWeek dayOfWeek = calInfo.DaysOfWeek[date.DayOfWeek];
                if (!dayOfWeek.Visible)
                    numNonVisDays++;
            }

            int index = days - numNonVisDays;
            
            // When the control is a month view, its factory builds the object.
            if (monthView != null)
                this.partialMultiDayAppointmentAccessibleObjects[index] = monthView.CreateAccessibilityInstance(this, dayUIElement);
            else
                this.partialMultiDayAppointmentAccessibleObjects[index] = new PartialMultiDayAppointmentAccessibleObject(this, dayUIElement).AccessibleObject;
            
            return this.partialMultiDayAppointmentAccessibleObjects[index];
        }

        /// <summary>
        /// Accessible object for the embedded editor. It exists only while this appointment is in
        /// edit mode in an UltraMonthViewSingle and is null otherwise, which the partial accessible
        /// object reports as zero children.
        /// </summary>
        internal AccessibleObject EditorAccessibilityObject
        {
            get
            {
                UltraMonthViewSingle scheduleControl
                    = this.Control as UltraMonthViewSingle;

                if (scheduleControl == null)
                    return null;

                if (scheduleControl.EditorInfoProvider.IsActivityInEditMode(this.Appointment) == false)
                    return null;

                EmbeddableEditorBase editor = scheduleControl.EditorInfoProvider.GetEditor(this.Appointment);

                if (editor == null) return null;

                return editor.CreateAccessibilityInstance( this.AccessibilityInstance,
                    scheduleControl.EmbeddableEditorOwner, this.Appointment );
            }
        }

        #endregion //CalcEngine Support

        #region PartialMultiDayAppointmentAccessibleObject Class

        /// <summary>
        /// Accessibility object for a partial day unit of a multiday appointment
        /// </summary>
        public class PartialMultiDayAppointmentAccessibleObject : AccessibleObjectWrapper
        {
            /// <summary>
            /// The appointment element supplies the bounds, name, state and value; the day element
            /// supplies the parent and the navigation among that day's activities.
            /// </summary>
            private MultiDayAppointmentUIElement multiDayAppointmentUIElement;
            private IAccessibleDayUIElement dayUIElement = null;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="multiDayAppointmentUIElement"></param>
            /// <param name="dayUIElement"></param>
            public PartialMultiDayAppointmentAccessibleObject( MultiDayAppointmentUIElement multiDayAppointmentUIElement,
                IAccessibleDayUIElement dayUIElement)
            {
                // Both references are required, because every member below dereferences one of
                // them.
                if (multiDayAppointmentUIElement == null)
                    throw new System.ArgumentNullException("multiDayAppointmentUIElement");

                if (dayUIElement == null)
                    throw new System.ArgumentNullException("dayUIElement");

                this.multiDayAppointmentUIElement = multiDayAppointmentUIElement;
                this.dayUIElement = dayUIElement;
            }

            /// <summary>
            /// The bounds of the accessible object.
            /// </summary>
            public override System.Drawing.Rectangle Bounds
            {
                get
                {
                    Control control = multiDayAppointmentUIElement.Control;
                    // Without a created window handle there is no screen position, so the bounds
                    // are empty, and State then adds Offscreen.
                    if (control == null || control.IsHandleCreated == false)
                        return Rectangle.Empty;

                    // The bounds cover the whole appointment element's clip rect, not just the
                    // part inside this object's day.
                    return control.RectangleToScreen(multiDayAppointmentUIElement.ClipRect);
                }
            }

            /// <summary>
            /// Returns the child object at the specified position.
            /// </summary>
            public override AccessibleObject GetChild(int index)
            {
                // Index 0 is the editor while the appointment is in edit mode; with no editor the
                // result is null, which matches a child count of 0.
                if (index == 0)
                    return multiDayAppointmentUIElement.EditorAccessibilityObject;

                return null;
            }

            /// <summary>
            /// Returns the number of children
            /// </summary>
            public override int GetChildCount()
            {
                return (multiDayAppointmentUIElement.EditorAccessibilityObject == null) ? 0 : 1;
            }

            /// <summary>
            /// Gets the control that should be used for marshalling
            /// </summary>
            /// <returns></returns>
            protected override Control GetMarshallingControl()
            {
                return multiDayAppointmentUIElement.Control;
            }

            /// <summary>
            /// Gets a selected child using accessibility
            /// </summary>
            public override AccessibleObject GetSelected()
            {
                // Returns itself only when State includes Selected.
                if ( ( this.State & AccessibleStates.Selected ) != AccessibleStates.Selected )
                    return null;
                return this.AccessibleObject;
            }

            /// <summary>
            /// The name of the object.
            /// see <see cref="AccessibleObject.Name"/>
            /// </summary>
            public override string Name
            {
                get
                {
                    // A name set explicitly takes precedence. Otherwise the name is built as
                    // "Appointment: " and the subject, then a new line, then "From" start "to"
                    // end, using the current culture's long date and long time strings.
                    string name = base.Name;
                    if (name != null && name.Length > 0)
                        return name;

                    // This is how Outlook 2007 uses the accessible names.
                    StringBuilder builder = new StringBuilder();
                    builder.Append("Appointment: ");
                    builder.Append(multiDayAppointmentUIElement.Appointment.Subject);
                    builder.Append(System.Environment.NewLine);
                    builder.Append("From ");
                    builder.Append(multiDayAppointmentUIElement.Appointment.StartDateTime.ToLongDateString());
                    builder.Append(" ");
                    builder.Append(multiDayAppointmentUIElement.Appointment.StartDateTime.ToLongTimeString());
                    builder.Append(" to ");
                    builder.Append(multiDayAppointmentUIElement.Appointment.EndDateTime.ToLongDateString());
                    builder.Append(" ");
                    builder.Append(multiDayAppointmentUIElement.Appointment.EndDateTime.ToLongTimeString());
                    return builder.ToString();
                }
                set
                {
                    base.Name = value;
                }
            }

            /// <summary>
            /// Look up the accessible object in the direction specified.
            /// </summary>
            public override AccessibleObject Navigate( AccessibleNavigation navdir )
            {
                // The day element handles navigation first; base navigation is used only when it
                // returns null.
                AccessibleObject result = dayUIElement.NavigateActivities(multiDayAppointmentUIElement, navdir);
                if (result != null)
                    return result;

                return base.Navigate(navdir);
            }

            /// <summary>
            /// The parent of the accessible object.
            /// </summary>
            public override AccessibleObject Parent
            {
                get
                {
                    // The parent is the day's accessible object, so each per-day piece sits under
                    // its own day.
                    return dayUIElement.AccessibilityInstance;
                }
            }

            /// <summary>
            /// Gets the role for the element.
            /// <see cref="AccessibleObject.Role"/>
            /// </summary>
            public override AccessibleRole Role
            {
                get { return AccessibleRole.Text; }
            }

            /// <summary>
            /// Selects the object or adds it to the current selection.
            /// see <see cref="AccessibleObject.Select"/>
            /// </summary>
            public override void Select( AccessibleSelection flags )
            {
                ISelectionManager selManager = multiDayAppointmentUIElement.Control as ISelectionManager;
                if (selManager == null)
                    return;
            }

            /// <summary>
            /// Gets the state for the element.
            /// <see cref="AccessibleObject.State"/>
            /// </summary>
            public override AccessibleStates State
            {
                get
                {
                    Appointment appointment = multiDayAppointmentUIElement.Appointment; 
                    AccessibleStates states = AccessibleStates.None;

                    // get the schedule control from the ui element
                    UltraMonthViewSingleBase scheduleControl = multiDayAppointmentUIElement.Control as UltraMonthViewSingleBase;
                    // States are built in layers. A disabled control gives only Unavailable. A
                    // hidden control or appointment gives Invisible. Otherwise the piece is
                    // Selectable and Focusable, plus Selected and Focused according to the
                    // appointment's selection and edit mode. Offscreen is added whenever Bounds is
                    // empty.
                    if (scheduleControl == null)
                        return states;

                    if (!scheduleControl.Enabled)
                        states |= AccessibleStates.Unavailable;
                    else
                    {
                        if (!scheduleControl.Visible || !appointment.VisibleResolved)
                            states |= AccessibleStates.Invisible;
                        else
                        {
                            states |= AccessibleStates.Selectable;
                            states |= AccessibleStates.Focusable;


                            if (appointment.Selected)
                                states |= AccessibleStates.Selected;

                            // check to see if the appointment is in edit mode
                            IEmbeddableEditorOwner editorOwner = multiDayAppointmentUIElement.Control as IEmbeddableEditorOwner;
                            // Focused follows the appointment's edit mode, not keyboard focus.
                            if (editorOwner != null && editorOwner.IsActivityInEditMode(multiDayAppointmentUIElement.Appointment))
                            {
                                states |= AccessibleStates.Focused;
                            }
                        }
                    }

                    // If it has no bounds, what's the point?
                    if (this.Bounds.IsEmpty)
                        states |= AccessibleStates.Offscreen;

                    return states;
                }
            }

            /// <summary>
            /// Gets or sets the value of an accessible object.
            /// [get] Retrieves the value of an accessible object.
            /// [set] Sets the value of an accessible object. 
            /// <see cref="AccessibleObject.Value"/> for more information.
            /// </summary>
            public override string Value
            {
                get
                {
                    // Reads and writes the appointment's Subject directly, so setting Value
                    // through accessibility renames the appointment.
                    return multiDayAppointmentUIElement.Appointment.Subject;
                }
                set
                {
                    multiDayAppointmentUIElement.Appointment.Subject = value;
                }
            }
        }

        #endregion //PartialMultiDayAppointmentAccessibleObject class

        #region UIRole

        /// <summary>
        /// Gets the UIRole for the element
        /// </summary>
        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get
            {
                Control control = this.Control;
                UltraScheduleControlBase scheduleControl = control as UltraScheduleControlBase;
                // All-day appointments take the MonthMultiDay role; timed appointments that span
                // days take MonthMultiDayPart.
                ScheduleControlBaseApplicationStylingRole role = this.Appointment.AllDayEvent ? ScheduleControlBaseApplicationStylingRole.MonthMultiDay : ScheduleControlBaseApplicationStylingRole.MonthMultiDayPart;

                UltraScheduleControlRoleBase scRole = scheduleControl != null ? scheduleControl.ScheduleControlRole : null;

                return scRole.GetRole(role);
            }
        }

        #endregion //UIRole
    }
}
