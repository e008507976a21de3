/*
 * Shows one bar of a holiday that spans several days in the month view, with an optional image and
 * text taken from the holiday's resolved appearance. HasStartDate and HasEndDate decide which side
 * borders are drawn, so a bar missing the holiday's start or end has no border on that side.
 * Children are rebuilt on each layout: first an image placed by the appearance's alignment, then
 * the first line of the holiday name in the remaining width. One accessible object per visible day
 * covered is cached, indexed by the number of visible days from startDate. The nested accessible
 * object reports the holiday's name, dates, state and bounds, and has no children.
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
    /// The UIElement used to display a holiday that extends over multiple days
    /// </summary>
    public class MultiDayHolidayUIElement : HolidayUIElement
    {

        /// <summary>
        /// Day zero for indexing the per-day accessible objects.
        /// </summary>
        internal DateTime startDate;
        /// <summary>
        /// When false, the bar has no left border.
        /// </summary>
        private bool hasStartDate = false;
        /// <summary>
        /// When false, the bar has no right border.
        /// </summary>
        private bool hasEndDate = false;
        /// <summary>
        /// Length of the per-day accessible object array; it must cover every visible day the bar
        /// spans, because the computed index is used directly.
        /// </summary>
        internal int daysSpanned = 0;
		
		/// <summary>
		/// Created on first request and dropped by ResetPartialMultiDayHolidayAccessibleObjects.
		/// </summary>
		private AccessibleObject[] partialMultiDayHolidayAccessibleObjects = null;
	
		/// <summary>
		/// Creates a new <see cref="MultiDayHolidayUIElement"/>
		/// </summary>
		public MultiDayHolidayUIElement(UIElement parent, 
			Holiday holiday, bool hasStartDate, bool hasEndDate)
            : base(parent, holiday)
		{
			this.Initialize(holiday, hasStartDate, hasEndDate);
		}

        /// <summary>
        /// Initializes the <see cref="MultiDayHolidayUIElement"/> using the specified
        /// <see cref="Holiday"/>.
        /// </summary>
        /// <param name="holiday"></param>
        /// <param name="hasStartDate"></param>
        /// <param name="hasEndDate"></param>
        public void Initialize(Holiday holiday, bool hasStartDate, bool hasEndDate)
        {
            // Calls the inherited one-argument Initialize to set the holiday, then stores the two
            // flags.
            this.Initialize(holiday);
            this.hasStartDate = hasStartDate;
            this.hasEndDate = hasEndDate;
        }

        #region Properties

        #region HasStartDate

        /// <summary>
        /// Gets or sets whether the element contains the start date of the holiday.
        /// </summary>
        public bool HasStartDate
        {
            get { return this.hasStartDate; }
            set { this.hasStartDate = value; }
        }

        #endregion

        #region HasEndDate

        /// <summary>
        /// Gets or sets whether the element contains the end date of the holiday.
        /// </summary>
        public bool HasEndDate
        {
            get { return this.hasEndDate; }
            set { this.hasEndDate = value; }
        }

        #endregion

        #endregion
 
        #region BorderSides
        /// <summary>
        /// Specifies what borders should be drawn.
        /// </summary>
        public override System.Windows.Forms.Border3DSide BorderSides
        {
            get
            {
                // Left border only on the bar that holds the holiday's start, right border only on
                // the bar that holds its end. Example: with both flags false, only Top and Bottom
                // remain.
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

        #region PositionChildElements

        /// <summary>
        /// Positions the child elements
        /// </summary>
        protected override void PositionChildElements()
        {
            // Each layout starts from a fresh child collection and builds the image and text anew.
            UIElementsCollection oldElements = this.childElementsCollection;
            if (this.childElementsCollection != null)
                this.childElementsCollection = null;

            this.AddChildUIElements();
        }

        #endregion //PositionChildElements

        #region AddChildUIElements

        private void AddChildUIElements()
        {
            UltraMonthViewSingleBase scheduleControl
                = (UltraMonthViewSingleBase)this.Control;

            #region// Prepare Holiday Display Appearance

            // Resolves the holiday's appearance into appData; the image, image alignment, font and
            // text alignment read below all come from it.
            AppearanceData appData = new AppearanceData();
            AppearancePropFlags flags = (AppearancePropFlags)0;
            flags = (AppearancePropFlags)0x1FFFFFFFFFL;
            scheduleControl.ResolveHolidayAppearance(
                this.Holiday, ref appData, ref flags);

            #endregion Prepare Holiday Display Appearance

            #region // Holiday ImageElement

            ImageUIElement imageUIElement = null;
            // An image element is added only when the appearance sets Image and the image is not
            // null. AlignImageUIElement then places it, using the horizontal and vertical image
            // alignment combined into one content alignment.
            if (appData.HasPropertyBeenSet(AppearancePropFlags.Image))
            {

                Image image = (Image)appData.Image;

                if (image != null)
                {
                    imageUIElement = new ImageUIElement(this, image);
                    this.ChildElements.Add(imageUIElement);

                    scheduleControl.AlignImageUIElement(imageUIElement, scheduleControl
                        .ConvertHAlignVAlignToContentAlignment(
                        appData.ImageHAlign, appData.ImageVAlign));
                }
            }
            #endregion //HolidayImageElement

            #region HolidayTextUIElement
            // The control font is the default. A font is created from the appearance only when it
            // carries font data, and only that created font is disposed at the end.
            Font font = scheduleControl.Font;
            Font createdFont = null;
            if (appData.HasFontData)
            {
                createdFont = appData.CreateFont(font);
                if (createdFont != null)
                    font = createdFont;
            }
            // Using the prepared resolved appointment appearance, create a holiday UIElement.
            TextUIElement textUIElement
                = new TextUIElement(this, UltraScheduleControlBase.GetFirstLineOfString(this.Holiday.Name));
                
            // Set the alignment of the text to hAlignTextHorizontal instead so that 
            // the text is displayed towards the Left side of the holiday rect 
            Size textSize = scheduleControl.MeasureString(this.Holiday.Name,
			    this.Holiday);
			// The full name is measured, though only its first line is displayed. If it is at
			// least as wide as the rect minus padding on both sides, the text switches to left
			// alignment. Example: Rect width 100 and HolidayPadding 4 give a threshold of 92.
			if (textSize.Width >= this.Rect.Width - scheduleControl.HolidayPadding * 2)
            {
                appData.TextHAlign = Infragistics.Win.HAlign.Left;
            }
            #endregion Prepare holiday display appearance

            // Now position the elements on the element
            if (imageUIElement == null)
                textUIElement.Rect = this.RectInsideBorders;
            else
            {
                // With an image, the text gives up the image's width on the image's side: a
                // left-aligned image pushes the text right, and a right-aligned image shortens it.
                // Any other alignment leaves the full inner width. Example: inner rect 0..120 with
                // a 16-pixel image on the left gives text x 16 and width 104.
                Rectangle textRect = this.RectInsideBorders;
                int left = textRect.Left;
                int top = textRect.Top;
                int width = textRect.Width;
                int height = textRect.Height;

                if (appData.ImageHAlign == HAlign.Left)
                {
                    left += imageUIElement.Rect.Width;
                    width -= imageUIElement.Rect.Width;
                }
                else if (appData.ImageHAlign == HAlign.Right)
                    width -= imageUIElement.Rect.Width;

                textUIElement.Rect = new Rectangle(left, top,
                    width, height);
            }
            // The text is added after the image, so it comes later in ChildElements.
            this.ChildElements.Add(textUIElement);

            // Only the font created from the appearance is disposed; the control's own Font is
            // untouched, because createdFont stays null unless CreateFont returned one.
            if (createdFont != null)
                createdFont.Dispose();
        }

        #endregion

        #region CalcEngine Support

        internal void ResetPartialMultiDayHolidayAccessibleObjects()
        {
            this.partialMultiDayHolidayAccessibleObjects = null;
        }

        /// <summary>
        /// Uses the same indexing as the appointment version: whole days from startDate to the day
        /// element, minus the days in between whose day of week is not Visible. Example: startDate
        /// Wednesday, day element the next Monday, Saturday and Sunday hidden: days = 5, of which 2
        /// are hidden, so the index is 3. Each call creates and stores a new object in that slot.
        /// </summary>
        internal AccessibleObject GetPartialMultiDayHolidayAccessibleObject(IAccessibleDayUIElement dayUIElement)
        {
            if (this.partialMultiDayHolidayAccessibleObjects == null)
                this.partialMultiDayHolidayAccessibleObjects = new AccessibleObject[this.daysSpanned];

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
                this.partialMultiDayHolidayAccessibleObjects[index] = monthView.CreateAccessibilityInstance(this, dayUIElement);
            else
				this.partialMultiDayHolidayAccessibleObjects[index] = new PartialMultiDayHolidayAccessibleObject(this, dayUIElement).AccessibleObject;
            
            return this.partialMultiDayHolidayAccessibleObjects[index];
        }

        #endregion //CalcEngine Support

        #region PartialMultiDayHolidayAccessibleObject Class

        /// <summary>
        /// Accessibility object for a partial day unit of a multiday holiday
        /// </summary>
        public class PartialMultiDayHolidayAccessibleObject : AccessibleObjectWrapper
        {
            /// <summary>
            /// The holiday element supplies the bounds, name and state; the day element supplies
            /// the parent and navigation.
            /// </summary>
            private MultiDayHolidayUIElement multiDayHolidayUIElement;
            private IAccessibleDayUIElement dayUIElement = null;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="multiDayHolidayUIElement"></param>
            /// <param name="dayUIElement"></param>
            public PartialMultiDayHolidayAccessibleObject( MultiDayHolidayUIElement multiDayHolidayUIElement,
                IAccessibleDayUIElement dayUIElement)
            {
                // Both references are required, because every member below dereferences one of
                // them.
                if (multiDayHolidayUIElement == null)
                    throw new System.ArgumentNullException("multiDayHolidayUIElement");

                if (dayUIElement == null)
                    throw new System.ArgumentNullException("dayUIElement");

                this.multiDayHolidayUIElement = multiDayHolidayUIElement;
                this.dayUIElement = dayUIElement;
            }

            /// <summary>
            /// The bounds of the accessible object.
            /// </summary>
            public override System.Drawing.Rectangle Bounds
            {
                get
                {
                    Control control = multiDayHolidayUIElement.Control;
                    // Without a created window handle there is no screen position, so the bounds
                    // are empty and State adds Offscreen.
                    if (control == null || control.IsHandleCreated == false)
                        return Rectangle.Empty;

					// The bounds cover the whole holiday element's clip rect, not just this
					// object's day.
					return control.RectangleToScreen(multiDayHolidayUIElement.ClipRect);
                }
            }

            /// <summary>
            /// Returns the child object at the specified position.
            /// </summary>
            public override AccessibleObject GetChild(int index)
            {
                // A holiday piece exposes no children, matching a child count of 0.
                return null;
            }

            /// <summary>
            /// Returns the number of children
            /// </summary>
            public override int GetChildCount()
            {
                return 0;
            }

            /// <summary>
            /// Gets the control that should be used for marshalling
            /// </summary>
            /// <returns></returns>
            protected override Control GetMarshallingControl()
            {
                return multiDayHolidayUIElement.Control;
            }

            /// <summary>
            /// Gets a selected child using accessibility
            /// </summary>
            public override AccessibleObject GetSelected()
            {
                // Returns itself only when State includes Selected.
                if ((this.State & AccessibleStates.Selected) != AccessibleStates.Selected)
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
                    // A name set explicitly takes precedence. Otherwise the name is "Holiday: "
                    // and the holiday name, then a new line, then "From" start "to" end as long
                    // date strings only.
                    string name = base.Name;
                    if (name != null && name.Length > 0)
                        return name;

                    // This is how Outlook 2007 uses the accessible names.
                    StringBuilder builder = new StringBuilder();
                    builder.Append("Holiday: ");
                    builder.Append(multiDayHolidayUIElement.Holiday.Name);
                    builder.Append(System.Environment.NewLine);
                    builder.Append("From ");
                    builder.Append(multiDayHolidayUIElement.Holiday.StartDate.ToLongDateString());
                    builder.Append(" to ");
                    builder.Append(multiDayHolidayUIElement.Holiday.EndDate.ToLongDateString());
                    return builder.ToString();
                }
                set
                {
                    base.Name = value;
                }
            }

            /// <summary>
            /// Look up the accessible object in the direction specified.
            /// see <see cref="AccessibleObject.Navigate"/>
            /// </summary>
            public override AccessibleObject Navigate( AccessibleNavigation navdir )
            {
                // The day element handles navigation first; base navigation is used only when it
                // returns null.
                AccessibleObject result = dayUIElement.NavigateActivities(multiDayHolidayUIElement, navdir);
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
                    // The parent is the day's accessible object.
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
            /// Gets the state for the element.
            /// <see cref="AccessibleObject.State"/>
            /// </summary>
            public override AccessibleStates State
            {
                get
                {
                    Holiday holiday = multiDayHolidayUIElement.Holiday;
                    AccessibleStates states = AccessibleStates.None;

                    // get the schedule control from the ui element
                    UltraMonthViewSingleBase scheduleControl = multiDayHolidayUIElement.Control as UltraMonthViewSingleBase;
                    // Unlike appointments, holidays get Selectable but never Focusable or Focused;
                    // Selected follows holiday.Selected.
                    if (scheduleControl == null)
                        return states;

                    if (!scheduleControl.Enabled)
                        states |= AccessibleStates.Unavailable;
                    else
                    {
                        if (!scheduleControl.Visible || !holiday.Visible)
                            states |= AccessibleStates.Invisible;
                        else
                        {
                            states |= AccessibleStates.Selectable;


                            if (holiday.Selected)
                                states |= AccessibleStates.Selected;
                        }
                    }

                    // If it has no bounds, what's the point?
                    if (this.Bounds.IsEmpty)
                        states |= AccessibleStates.Offscreen;

                    return states;
                }
            }
        }

        #endregion //PartialMultiDayHolidayAccessibleObject class

        #region UIRole

        /// <summary>
        /// Gets the UIRole for the element.
        /// </summary>
        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get
            {
                UltraScheduleControlBase scheduleControl = this.Control as UltraScheduleControlBase;
                UltraScheduleControlRoleBase scRole = scheduleControl != null ? scheduleControl.ScheduleControlRole : null;
                // Every multi-day holiday uses the ScheduleHoliday role, whatever its dates.
                ScheduleControlBaseApplicationStylingRole role = ScheduleControlBaseApplicationStylingRole.ScheduleHoliday;

                return scRole.GetRole(role);
            }
        }

        #endregion //UIRole
    }
}
