#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using Infragistics.Shared;
using Infragistics.Win;

using Infragistics.Win.UltraWinSchedule.MonthViewSingle;
#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule.DayView
{
    /// <summary>
    /// Bar for one all-day appointment or holiday spanning the visible days startDay..endDay. The
    /// context object is either an Appointment or a Holiday, and most members cast to one of the
    /// two without checking for anything else.
    /// </summary>
    public class AllDayEventUIElement : ResizableAllDayEventUIElement
    {
        #region Constants

        internal static readonly string                     FONT_NAME       = "Tahoma";
        internal static readonly int                        FONT_SIZE       = 8;
        internal static readonly DefaultableBoolean        FONT_BOLD       = DefaultableBoolean.False;
        internal static readonly DefaultableBoolean        FONT_ITALIC     = DefaultableBoolean.False;
        internal static readonly DefaultableBoolean        FONT_UNDERLINE  = DefaultableBoolean.False;
        internal static readonly DefaultableBoolean        FONT_STRIKEOUT  = DefaultableBoolean.False;

        #endregion //Constants

        #region Private Variables

        /// <summary>
        /// Indexes into the view's VisibleDays, not dates. They must stay within VisibleDays or the
        /// arrow and date lookups throw.
        /// </summary>
        private int startDay;
        private int endDay;

        private AllDayEventUIElementAccessibleObject _accessibleInstance = null;

        #endregion Private Variables

        #region Constructors

        /// <summary>
        /// Creates an AllDayEventUIElement
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="allDayEvent"></param>
        /// <param name="startDay"></param>
        /// <param name="endDay"></param>
        public AllDayEventUIElement (UIElement parent, object allDayEvent, int startDay, int endDay) : base( parent, allDayEvent )
        {
            this.startDay           = startDay;
            this.endDay             = endDay;
            // PrimaryContext is what AllDayEvent returns, so every member below depends on this
            // being set before layout.
            this.PrimaryContext     = allDayEvent;
        }

        #endregion //Constructors

        #region Overrides

        /// <summary>
        /// Returns true if the elements DrawBackColor, DrawImage, and DrawBorders methods implement logic to clip to the element's rectangle. Clipping self will slow down drawing, especially when large images are used, so it is recommended to override this and return false if possible. Returns false by default.
        /// </summary>
        protected override bool ClipChildren
        {
            get
            {
                // Make sure that we clip the children of the element
                // so it fits inside the availale space.
                return true;
            }
        }

        /// <summary>
        /// Draws the element's foreground.
        /// </summary>
        /// <param name="drawParams">The draw params.</param>
        /// <remarks>
        /// <p class="body">
        /// Use the UIElement.DrawText method instead of calling the DrawString method of the Graphics object directly. DrawText will provide better performance on high contrast settings (there can be a 10x performance degradation for accessibility themes - especially on-screen).
        /// </p>
        /// </remarks>
        protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
            // Relegate all drawing to child elements.
        }

        /// <summary>
        /// Gets the border style of the element if there is a border. If the 'BorderSide' property is set to 'None', then no border is drawn.
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get 
            { 
                // Office2007 selected gives Rounded4Thick, Office2007 unselected gives Rounded4,
                // and any other style gives Solid.
                bool office2007 = this.DayView.ViewStyleResolved == ViewStyle.Office2007;
                bool selected = this.Selected;

                return office2007 ? selected ? UIElementBorderStyle.Rounded4Thick : UIElementBorderStyle.Rounded4 : UIElementBorderStyle.Solid; 
            }
        }

        /// <summary>
        /// Returns the 3D border sides of the element. Depending on the 'BorderSyle' property of the element, it can set one or more edges to raised, etched or form edges.
        /// </summary>
        public override Border3DSide BorderSides
        {
            get
            {
                // We always draw the top and bottom
                Border3DSide sides = Border3DSide.Top | Border3DSide.Bottom;

                UltraDayView dayView = this.DayView;
                // The visible range endpoints. The indexing assumes VisibleDays has at least one
                // entry.
                DateTime firstDay = dayView.VisibleDays[0].Date;
                DateTime lastDay = dayView.VisibleDays[dayView.VisibleDays.Count - 1].Date;
                Appointment appt = this.AllDayEvent as Appointment;
                Holiday hol = this.AllDayEvent as Holiday;
                DateTime start = DateTime.Today;
                DateTime end = start;

                // Get the start and end dates for this event, depending on
                // whether it's an appointment or a holiday.
                //
                if (null != appt)
                {
                    // Only the date part of the end is compared below, so an event ending at any
                    // time on the last visible day still counts as ending there.
                    appt.GetAllDayEventTimes( out start, out end );
                    end = end.Date;
                }
                else
                {
                    // When AllDayEvent is not an Appointment it is treated as a Holiday. Any other
                    // type would make hol null and throw here.
                    start = hol.StartDate;
                    end = hol.End.Date;
                }

                // If the leftmost date of the event is in the range of the
                // dates currently displayed, draw the left border.
                //
                if ( start >= firstDay )
                    sides |= Border3DSide.Left;

                // If the rightmost date of the event is in the range of the
                // the dates currently displayed, draw the rightside.
                //
                if ( end <= lastDay )
                    sides |= Border3DSide.Right;

                // For example, an event from Mon to Fri with Wed to Sun visible returns Top |
                // Bottom | Right. It has no Left edge because it started before Wed.
                return sides;
            }
        }

        /// <summary>
        /// Returns the context object of the specified type for this element. If the element doesn't have a context set directly on it, it can look at its parents or allow them to intercept the request for their child element context. If neither the element nor its ascendants have a context, this method will return null.
        /// </summary>
        /// <param name="type">The type of context object to return.</param>
        /// <param name="checkParentElementContexts">Specifies whether the element's ascendants should be examined for a context object of the specified type.</param>
        /// <returns>A context object.</returns>
        public override object GetContext (Type type, bool checkParentElementContexts)
        {
            // For actual Appointments, we need to be able to return an Owner if asked.
            //
            if ( typeof(Infragistics.Win.UltraWinSchedule.Owner).IsAssignableFrom( type ) )
            {
                object obj = this.AllDayEvent;

                // Holidays have no owner. For them the request falls through to the base lookup.
                if ( obj is Infragistics.Win.UltraWinSchedule.Appointment )
                    return ((Infragistics.Win.UltraWinSchedule.Appointment)obj).Owner;
            }

            // Defer to our base class who can return the component if asked.
            return base.GetContext (type, checkParentElementContexts);
        }

        /// <summary>
        /// Initializes the appearance of the element by resolving its appearance.
        /// </summary>
        /// <param name="appearance">The appeance object to resolve.</param>
        /// <param name="requestedProps">The properties that are being resolved.</param>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            this.DayView.ResolveAllDayEventAppearance( this.AllDayEvent, ref appearance, ref requestedProps );
        }


        /// <summary>
        /// Lets the accessibility default action reuse the double-click path. Passing false means
        /// the click is treated as outside the adjustable area.
        /// </summary>
        internal void DoDoubleClick()
        {
            this.OnDoubleClick(false);
        }

        /// <summary>
        /// Called when the element is double clicked.
        /// </summary>
        protected override void OnDoubleClick(bool adjustableArea)
        {
            base.OnDoubleClick (adjustableArea);

            UltraDayView dayView = this.DayView;

            if ( this.IsAppointment && dayView.AutoAppointmentDialog )
            {
                // A pending in-place edit is committed first. If the edit manager refuses to end
                // it, the dialog is not opened over it.
                dayView.InPlaceApptEditManager.EndCurrentEdit( false, true );

                // If we tried to get out of a previous edit operation, but
                // aren't able to, then just return.
                //
                if ( dayView.InPlaceApptEditManager.EditInProgress )
                    return;

                    // The appointment being created by click-to-add gets no dialog, so that typing
                    // it in place stays uninterrupted.
                    if ( dayView.clickToAddAppointment == this.AllDayEvent as Appointment )
                        return;

                        dayView.CalendarInfo.DisplayAppointmentDialog( (Appointment)this.AllDayEvent );
            }
        }


        /// <summary>
        /// Called from when a mouse button is depressed going down. Note: If this method returns true, the MouseDown and  MouseUp events will not fire.
        /// </summary>
        /// <param name="e">Contains event data.</param>
        /// <param name="adjustableArea"></param>
        /// <param name="captureMouseForElement">Object wishing mouse events for element - set to null if none</param>
        /// <returns>True to eat the message</returns>
        protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
        {
            // Save off the activity that received the mouse down if it is selected,
            // so that the last selected activity is known even when the control is
            // not focused.
            //
            Appointment appt = this.Appointment;
            // The holiday cast is only tried when the event is not an appointment. An unselected
            // event clears the remembered activity.
            Holiday hol = appt is null ? this.AllDayEvent as Holiday : null;
            if ( (appt != null && appt.Selected) || (hol != null && hol.Selected) )
                this.DayView.LastSelectedActivityToReceiveMouseDown = this.AllDayEvent;
            else
                this.DayView.LastSelectedActivityToReceiveMouseDown = null;

            // The base call comes after the bookkeeping, so the last-selected activity is already
            // updated when base processing runs.
            return base.OnMouseDown( e, adjustableArea, ref captureMouseForElement );
        }

        /// <summary>
        /// Gets the value indicating whether the element is adjustable by the user through mouse dragging. Note that the adjustableArea param in the MouseUp, MouseDown, MouseMove, DragOver, DragEnter, and DragLeave events is dependant on this property.
        /// </summary>
        public override bool Adjustable
        {
            get
            {
                Appointment appt = this.Appointment;

                // Only unlocked appointments can be dragged or resized. Holidays are never
                // adjustable.
                return null != appt && appt.LockedResolved == false;
            }
        }

        /// <summary>
        /// Positions the child elements of this element.
        /// </summary>
        protected override void PositionChildElements()
        {
            // Get the old child elements.
            UIElementsCollection oldElements = this.ChildElements;

            // Clear the retained list. We'll recreate it on demand. Note:
            // We don't do recursive UIElement positioning, so this is the
            // only time we can clear it.
            this.childElementsCollection = null;


            // Office2007 uses an entirely separate layout that reuses the old children. The
            // classic path below creates most of its child elements anew on each pass.
            UltraDayView dayView = this.DayView;

            if ( dayView.ViewStyleResolved == ViewStyle.Office2007 )
            {
                this.PositionChildElementsOffice2007( oldElements );
                return;
            }

            Rectangle rect, rect2, rect3, rect4;

            // Gather some information about how we should draw everything


            // First find out how the activity should be formatted. 
            // Get the foreground and back colors, etc.
            AppearanceData appearance = new AppearanceData();
            AppearancePropFlags flags = AppearancePropFlags.AllRenderingCached;
            // AllRenderingCached asks for every rendering property at once, so the image, its
            // alignment, the colors and the text alignment below are all resolved.
            this.InitAppearance(ref appearance, ref flags);


            // Retrieve some useful information.
            //
            bool    isImage = (appearance.Image != null && appearance.Image is System.Drawing.Image);
            Image   imageObject = appearance.Image as Image;
            // Icons are square with a side one pixel less than the inner height, and are capped at
            // the image height when an image is set. For example, an inner height of 18 with a
            // 16px image gives 16.
            int     imageDimension = this.RectInsideBorders.Height - 1;

            if (isImage)
                imageDimension = Math.Min(imageDimension, imageObject.Height);


            // Determine our owner.
            //
            bool    hasReminder     = false,
                    isRecurring     = false,
                    arrowStart      = false,
                    arrowEnd        = false;

            // We need to only show recurring and reminder icons only if we're not editing
            // the activity in-place.
            //
            bool    isInEditMode    = false;

            string text;
            Appointment appointment     = null;
            Holiday holiday             = null;
            EmbeddableUIElementBase subjectEditor = null;
            IEmbeddableEditorOwner owner = dayView;

            // Determine the outterborders for the element. This will serve as our
            // container for all child elements.
            //
            Rectangle outerBorders = this.RectInsideBorders;

            // Get the properties necessary for button-specific functionality.
            // Determine the text of the element.
            if ( this.IsAppointment )
            {
                appointment     = (Appointment)this.AllDayEvent;

                // An activity that is about to enter edit mode is treated as already editing, so
                // the layout does not flash its icons just before the editor appears.
                isInEditMode    = owner.IsActivityInEditMode( appointment ) || dayView.activityEnteringEditMode == appointment;

                if ( isInEditMode )
                {
                    // While editing, the editor takes the whole bar, so no clocks, symbols or
                    // image are laid out.
                    hasReminder = isRecurring = arrowStart = arrowEnd = false;
                    isImage = false;
                }
                else
                {
                    hasReminder = appointment.GetHasReminder( true );
                    isRecurring = appointment.RecurringAppointmentRoot != null;


                    // Sets the arrows to indicate the start and end times of the appointemnt.
                    //
                    arrowStart          = appointment.AllDayEvent == false && appointment.StartDateTime.Date == dayView.VisibleDays[this.startDay].Date;
                    if (appointment.AllDayEvent == false)
                    {
                        DateTime allDayEventEudDate = dayView.VisibleDays[this.endDay].Date;
                        // The second test handles an end at exactly midnight. For example, an
                        // appointment ending Tue 00:00 on a bar that ends Mon still shows the end
                        // clock, because the appointment really finishes at the close of Mon.
                        arrowEnd = appointment.EndDateTime.Date == allDayEventEudDate ||                      // appointment ends on all day event end date, or
                                    (appointment.EndDateTime == appointment.EndDateTime.Date &&
                                     appointment.EndDateTime.AddDays(-1) == allDayEventEudDate);     // appointment ends at midnight the day before all day event end date
                    }

                    // If this is a multiowner config, we want to universally remove the 
                    // arrows in this element, and separately add them to the children of 
                    // the AllDayEventArea element.
                    if ( dayView.GroupingStyle == DayViewGroupingStyle.OwnerWithinDate )
                    {
                        GroupUIElement group = this.GetAncestor( typeof( Infragistics.Win.UltraWinSchedule.DayView.GroupUIElement ) ) as GroupUIElement;

                        if ( null != group )
                        {
                            // We know this is a resizable enclosure -
                            // grab the column date in this enclosure.

                            DateTime groupDate = group.FirstColumnDate;

                            // Compare the appointment start / end to the group date.
                            if ( appointment.StartDateTime.Date != groupDate )
                            {
                                // Reminder and recurrence symbols follow the start date, so they
                                // are dropped together with the start clock.
                                hasReminder = isRecurring = arrowStart = false;
                            }

                            if ( appointment.EndDateTime.Date != groupDate )
                                arrowEnd = false;

                        }
                    }
                }

                // The text is still produced for appointments, even though the editor element
                // draws it, because it feeds the width measurement below.
                text        = dayView.EditorInfoProvider.GetActivityText( appointment );
            }
            else // IsHoliday
            {
                holiday     = (Holiday)this.AllDayEvent;
                text        = holiday.Name;
            }

            TextUIElement oldTextElement = null;

            if ( this.IsHoliday )
            {
                // Reuse the existing text element if there is one
                oldTextElement = UIElement.ExtractExistingElement( oldElements, typeof(TextUIElement), true ) as TextUIElement;

                if ( oldTextElement == null )
                    oldTextElement = new TextUIElement( this, text );
                else
                {
                    oldTextElement.Text = text;
                    oldTextElement.TextHAlign = HAlign.Default;
                    oldTextElement.TextVAlign = VAlign.Default;
                }
            }
            else
            {
                IEditableActivity activity = appointment;
                EmbeddableEditorBase editor = dayView.EditorInfoProvider.GetEditor( activity );

                // Any existing editor element is taken out of the old children so the editor can
                // recycle it rather than build a new one.
                EmbeddableUIElementBase oldSubjectAreaElement = (EmbeddableUIElementBase)UIElement.ExtractExistingElement( oldElements,
                    editor.GetEmbeddableElementType( ), true );

                bool includeEditTextElements = dayView.ShouldIncludeEditElements( activity );

                subjectEditor = editor.GetEmbeddableElement( this, dayView.EmbeddableEditorOwner, appointment, includeEditTextElements, false, false, false, oldSubjectAreaElement );
            }

            // Find out how much space we will need to display the text.
            //
            System.Drawing.Size desiredSize = dayView.MeasureString(appearance, null, text + "xx");

            rect = outerBorders;

            // Check the left end-cap
            if ( arrowStart )
            {
                ImageUIElement clockElement     = new ImageUIElement(this, Clock.GetClockImage(appointment.StartDateTime, imageDimension, appearance.BackColor, appearance.ForeColor));

                rect2           = outerBorders;
                rect2.Width     = imageDimension;
                rect2.Height    = imageDimension;
                // One pixel down from the top, which matches the icon side of height minus one.
                rect2.Y         = rect2.Y + 1;

                clockElement.Rect = rect2;
                this.ChildElements.Add(clockElement);

                // Cut down on width of available space in the element.
                rect.X         += imageDimension;
                rect.Width     -= imageDimension;
            }

            // Check the right end-cap
            if ( arrowEnd )
            {
                ImageUIElement clockElement     = new ImageUIElement(this, Clock.GetClockImage(appointment.EndDateTime, imageDimension, appearance.BackColor, appearance.ForeColor));

                rect2           = outerBorders;
                rect2.X         = outerBorders.Right - imageDimension;
                // This clamps the right clock to the left border when the bar is narrower than one
                // icon.
                rect2.X         = Math.Max(outerBorders.Left, rect2.X);
                rect2.Width     = imageDimension;
                rect2.Height    = imageDimension;
                rect2.Y         = rect2.Y + 1;

                clockElement.Rect = rect2;
                this.ChildElements.Add(clockElement);

                // Cut down on width of available space in the element.
                rect.Width     -= imageDimension;
            }


            // We have to check this because if there isn't going to be enough space,
            // we don't want to draw the image in the wrong place and then move it.
            //
            if (isImage && (appearance.ImageHAlign == HAlign.Left || 
                appearance.ImageHAlign == HAlign.Right))
            {
                ImageUIElement imgElement = new ImageUIElement(this, imageObject);

                // Get its rectangle.

                rect2       = rect;

                if (appearance.ImageHAlign == HAlign.Left)
                {
                    rect2.X     = rect2.X + 2;
                    rect2.Width = imageObject.Width;
                    rect2.Height = imageDimension;

                    // Cut down on width of available space in the element.
                    rect.X     = rect.X + rect2.Width + 2;
                    rect.Width = rect.Width - rect2.Width - 2;

                }
                else
                {
                    rect2.X     = rect2.Right - imageObject.Width - 2;
                    rect2.Width = imageObject.Width;
                    rect2.Height = imageDimension;
                    rect.Width = rect.Width - rect2.Width - 2;
                }

                // Vertical alignment applies only when the image is more than 2px shorter than the
                // space. Otherwise the image stays at the top of the space.
                if (rect2.Height + 2 < rect.Height)
                {
                    switch (appearance.ImageVAlign)
                    {
                        case VAlign.Top:
                            rect2.Y += 2;
                            break;
                        case VAlign.Bottom:
                            rect2.Y = rect.Bottom - rect2.Height - 2;
                            break;
                        case VAlign.Middle:
                        default:
                            rect2.Y += (rect.Height - rect2.Height) / 2;
                            break;
                    }
                }




                imgElement.Rect = rect2;
                this.ChildElements.Add(imgElement);
            }



            // This is the total width wanted for a centered or right-aligned group. For example,
            // text 60px wide with a reminder, recurrence and a 16px icon gives 60+16+16+2 = 94.
            int desiredWidth = desiredSize.Width;

            if (hasReminder)
                desiredWidth += imageDimension;

            if (isRecurring)
                desiredWidth += imageDimension;

            if (hasReminder || isRecurring)
                desiredWidth += 2;

            if (isImage && (appearance.ImageHAlign == HAlign.Center || 
                appearance.ImageHAlign == HAlign.Default))
                desiredWidth += imageObject.Width + 2;


            // Text is moved only when it fits. If it is too wide it keeps the full space, which in
            // effect left-aligns it.
            if (appearance.TextHAlign != HAlign.Left)
            {
                if (desiredWidth < rect.Width)
                {
                    if (appearance.TextHAlign == HAlign.Right)
                        rect.X = rect.Right - desiredWidth;
                    else
                        rect.X = rect.X + (rect.Width - desiredWidth) / 2;
                    rect.Width = desiredWidth;
                }
            }

            // Handle other image alignments
            //
            if (isImage && (appearance.ImageHAlign == HAlign.Center || 
                appearance.ImageHAlign == HAlign.Default))
            {

                ImageUIElement elem = new ImageUIElement(this, imageObject);

                // Get its rectangle.

                rect3       = rect;
                rect3.Width = imageObject.Width;
                rect3.Height = imageDimension;


                if (rect3.Height + 2 < rect.Height)
                {
                    switch (appearance.ImageVAlign)
                    {
                        case VAlign.Top:
                            rect3.Y += 2;
                            break;
                        case VAlign.Bottom:
                            rect3.Y = rect.Bottom - rect3.Height - 2;
                            break;
                        case VAlign.Middle:
                        default:
                            rect3.Y += (rect.Height - rect3.Height) / 2;
                            break;
                    }
                }

                elem.Rect = rect3;

                rect.X = rect.X + rect3.Width + 2;
                rect.Width = rect.Width - rect3.Width - 2;

                this.ChildElements.Add(elem);
            }



            // Check to see if the element has a reminder or is recurring
            // and add the appropriate images to the element.
            //
            if ( hasReminder || isRecurring )
            {
                SymbolCharactersUIElement symElem = new SymbolCharactersUIElement( this, appointment );

                // Position the header within the space.
                Size sizeSym = symElem.GetSize( );

                rect3 = rect;
                rect3.Width = sizeSym.Width;

                // Centered vertically within the current text space.
                rect3.Y = rect.Y + (rect.Height/2 - sizeSym.Height/2);
                rect3.Height = sizeSym.Height;

                symElem.Rect = rect3;

                this.ChildElements.Add(symElem);

                // Cut down on width of available space in the element.
                rect.X = rect.X + sizeSym.Width + 2;
                rect.Width = rect.Width - sizeSym.Width - 2;
            }

            // Display the subject
            //
            rect4 = rect;
            if ( this.IsHoliday )
            {
                oldTextElement.Rect = rect4;
                this.ChildElements.Add(oldTextElement);
            }
            else
            {
                // If we are in edit mode, the editor takes the whole element
                subjectEditor.Rect = isInEditMode ? outerBorders : rect4;
                this.ChildElements.Add( subjectEditor );
            }
        }

		// Added Office 2007 Style support
        private void PositionChildElementsOffice2007(UIElementsCollection oldElements)
        {
            UltraDayView dayView = this.DayView;

            Rectangle rectangleInsideBorders = this.RectInsideBorders;

            Appointment appointment = this.AllDayEvent as Appointment;
            Holiday holiday = this.AllDayEvent as Holiday;

            bool hasReminder        = null != appointment && appointment.GetHasReminder( true );
            bool isRecurring        = null != appointment && appointment.RecurringAppointmentRoot != null;
            bool hasSymbolCharacters = hasReminder ||  isRecurring;

            Border3DSide borderSides = this.BorderSides;

            // The border sides already record whether the event begins or ends inside the view.
            // Where a side is missing, a continuation marker takes its place.
            bool isStart            = (borderSides & Border3DSide.Left) == Border3DSide.Left;
            bool isEnd              = (borderSides & Border3DSide.Right) == Border3DSide.Right;

            IEmbeddableEditorOwner owner = dayView;
            // The appointment may be null for holidays. Holidays are never in edit mode.
            bool isInEditMode       = null != appointment && ( owner.IsActivityInEditMode( appointment ) || dayView.activityEnteringEditMode == appointment );

            // Full date-times are passed to the continuation markers, which display them.
            DateTime start          = null != appointment ? appointment.StartDateTime : holiday.StartDate;
            DateTime end            = null != appointment ? appointment.EndDateTime : holiday.EndDate;


            Rectangle imageRect     = Rectangle.Empty;
            Rectangle availableSpace = rectangleInsideBorders;
            Rectangle subjectRect   = Rectangle.Empty;


            // Get layout information
            AppearanceData appearance = new AppearanceData();
            AppearancePropFlags flags = AppearancePropFlags.AllRenderingCached;
            this.InitAppearance( ref appearance, ref flags );




            // If we are the first or last fields of an appointment that spans more
            //  than a day, we need to make room for the continuation arrow.
            //
            if ( isInEditMode == false && ( isStart == false || isEnd == false ) )
            {
                bool rightAlign = false;
                // A single width computation, and one rightAlign decision, is shared by both ends.
                int continuationWidth = DateContinuationUIElement.GetWidth( dayView, rectangleInsideBorders.Width, ref appearance, isStart, isEnd, out rightAlign );

                if ( isStart == false )
                {
                    // The same DateContinuationUIElement type is extracted from oldElements for
                    // both ends. When both markers exist, each extraction takes the next available
                    // one.
                    DateContinuationUIElement dateContinuationElement =
                        UIElement.ExtractExistingElement( oldElements, typeof( DateContinuationUIElement ), true )
                        as DateContinuationUIElement;
                    if ( null == dateContinuationElement )
                        dateContinuationElement = new DateContinuationUIElement( this, true, start, rightAlign );
                    else
                        dateContinuationElement.Initialize( true, start, rightAlign );


                    Rectangle continuationRect = rectangleInsideBorders;
                    continuationRect.Width = continuationWidth;
                    dateContinuationElement.Rect = continuationRect;

                    this.ChildElements.Add( dateContinuationElement );

                    // Cut down on width of available space in the element.
                    availableSpace.X += continuationWidth;
                    availableSpace.Width -= continuationWidth;
                }

                if ( isEnd == false )
                {
                    DateContinuationUIElement dateContinuationElement =
                        UIElement.ExtractExistingElement( oldElements, typeof( DateContinuationUIElement ), true )
                        as DateContinuationUIElement;
                    if ( null == dateContinuationElement )
                        dateContinuationElement = new DateContinuationUIElement( this, false, end, rightAlign );
                    else
                        dateContinuationElement.Initialize( false, end, rightAlign );


                    Rectangle continuationRect = rectangleInsideBorders;
                    continuationRect.X = rectangleInsideBorders.Right - continuationWidth;
                    continuationRect.Width = continuationWidth;
                    dateContinuationElement.Rect = continuationRect;
                    this.ChildElements.Add( dateContinuationElement );

                    // Cut down on width of available space in the element.
                    availableSpace.Width -= continuationWidth;
                }
            }



            // Image?
            Image image = appearance.Image as Image;
            if ( isInEditMode == false && image != null )
            {
                imageRect = availableSpace;
                // The image shrinks to fit, with its side capped at height minus 2. For example, a
                // 24px image in an 18px bar becomes 16×16 and is marked Scaled.
                imageRect.Size = new Size( 
                    Math.Min( availableSpace.Height - 2, image.Width ), 
                    Math.Min( availableSpace.Height - 2, image.Height ) );


                // HAlign
                if ( appearance.ImageHAlign == HAlign.Right )
                    imageRect.X = availableSpace.Right - imageRect.Size.Width - 1;
                else if ( appearance.ImageHAlign == HAlign.Center )
                    imageRect.X = rectangleInsideBorders.Left + availableSpace.Width/2 - imageRect.Width/2;


                // Cut down on width of available space in the element.
                if ( appearance.ImageHAlign == HAlign.Left || appearance.ImageHAlign == HAlign.Right )
                {
                    if ( appearance.ImageHAlign == HAlign.Left )
                        availableSpace.X += imageRect.Width;

                    availableSpace.Width -= imageRect.Width;
                }

                // The image is centered vertically, whatever ImageVAlign says.
                imageRect.Y = availableSpace.Top + availableSpace.Height/2 - imageRect.Height/2;


                ImageUIElement imageElement =
                    UIElement.ExtractExistingElement( oldElements, typeof( ImageUIElement ), true )
                    as ImageUIElement;
                if ( null == imageElement )
                    imageElement = new ImageUIElement( this, image );
                else
                    imageElement.Image = image;
                imageElement.Scaled = imageRect.Width < image.Width || imageRect.Height < image.Height;

                imageElement.Rect = imageRect;
                this.ChildElements.Add( imageElement );
            }


            subjectRect = availableSpace;
            EmbeddableUIElementBase subjectEditor = null;
            Rectangle editRect    = Rectangle.Empty;
            AppointmentLocationTextUIElement locationArea = null;
            Rectangle locationAreaRect = Rectangle.Empty;
            SymbolCharactersUIElement symbolCharactersElement = null;
            Rectangle symbolCharactersRect = Rectangle.Empty;

            // extraSpaceRect is availableSpace with the symbol width already set aside, so the
            // subject and location leave room for the symbols.
            Rectangle extraSpaceRect = availableSpace;
            Size symbolCharactersSize = Size.Empty;

            if ( isInEditMode == false && availableSpace.Width > 0 && hasSymbolCharacters )
            {
                symbolCharactersElement =
                    UIElement.ExtractExistingElement( oldElements, typeof( SymbolCharactersUIElement ), true )
                    as SymbolCharactersUIElement;
                if ( null == symbolCharactersElement )
                    symbolCharactersElement = new SymbolCharactersUIElement( this, appointment );
                else
                    symbolCharactersElement.Initialize( appointment, null );


                symbolCharactersSize = symbolCharactersElement.GetSize();
                extraSpaceRect.Width -= symbolCharactersSize.Width;
            }

            // Appointments get the subject editor. Holidays fall to the text branch, which fills
            // all the remaining space.
            if ( extraSpaceRect.Width > 0 && null != appointment )
            {
                IEditableActivity editableActivity = appointment;
                EmbeddableEditorBase editor = dayView.EditorInfoProvider.GetEditor( editableActivity );

                subjectEditor =
                    UIElement.ExtractExistingElement( oldElements, editor.GetEmbeddableElementType(), true )
                    as EmbeddableUIElementBase;

                bool includeEditTextElements = dayView.ShouldIncludeEditElements( editableActivity );

                UltraScheduleControlBaseEmbeddableEditorOwner embeddableEditorOwner = dayView.EmbeddableEditorOwner;

                // The extracted element is handed back to the editor as the one to reuse, which
                // may return it or a new one.
                subjectEditor = editor.GetEmbeddableElement( this, embeddableEditorOwner, appointment, includeEditTextElements, false, false, false, subjectEditor );


                bool forEditingInPlace = !includeEditTextElements;

                int subjectWidth = editor.GetSize( embeddableEditorOwner, appointment, forEditingInPlace, true, false ).Width;
                // The subject takes its preferred width, capped at what is left, and the rest goes
                // to the location.
                subjectWidth = Math.Min( subjectWidth, extraSpaceRect.Width );

                editRect = extraSpaceRect;
                editRect.Width = subjectWidth;

                // An empty location while editing means no location element is added then.
                string locationText = isInEditMode ? string.Empty : appointment.Location;
                bool hasLocationText = null != locationText && 0 < locationText.Length;

                // Cut down on width of available space in the element.
                availableSpace.X += subjectWidth;
                availableSpace.Width -= subjectWidth;

                extraSpaceRect.X += subjectWidth;
                extraSpaceRect.Width -= subjectWidth;


                if ( extraSpaceRect.Width > 0 && hasLocationText )
                {
                    int locationTextWidth = dayView.MeasureString( appearance, null, locationText ).Width;
                    // The location text is clamped to the remaining width. For example, 120px of
                    // text in 50px of space gets 50px.
                    locationTextWidth = extraSpaceRect.Width < locationTextWidth ?
                        extraSpaceRect.Width : locationTextWidth;

                    locationArea =
                        UIElement.ExtractExistingElement( oldElements, typeof( AppointmentLocationTextUIElement ), true )
                        as AppointmentLocationTextUIElement;
                    if ( null == locationArea )
                        locationArea = new AppointmentLocationTextUIElement( this, locationText );
                    else
                        locationArea.Text = locationText;
                    locationArea.TextHAlign = HAlign.Left;
                    locationArea.TextVAlign = VAlign.Middle;


                    locationAreaRect = extraSpaceRect;
                    locationAreaRect.Width = locationTextWidth;

                    // Cut down on width of available space in the element.
                    availableSpace.X += locationTextWidth;
                    availableSpace.Width -= locationTextWidth;
                }
            }
            else if ( extraSpaceRect.Width > 0 )
            {
                TextUIElement textElement =
                    UIElement.ExtractExistingElement( oldElements, typeof( TextUIElement ), true )
                    as TextUIElement;
                if ( null == textElement )
                    textElement = new TextUIElement( this, holiday.Name );
                else
                    textElement.Text = holiday.Name;
                textElement.TextHAlign = appearance.TextHAlign;
                textElement.TextVAlign = appearance.TextVAlign;
                textElement.Rect = availableSpace;

                this.ChildElements.Add( textElement );
            }

            if ( isInEditMode == false && availableSpace.Width > 0 && hasSymbolCharacters )
            {
                symbolCharactersRect = availableSpace;
                symbolCharactersRect.Width = symbolCharactersSize.Width;
                // Centered against the full inner height, not against availableSpace, because
                // availableSpace keeps that full height.
                symbolCharactersRect.Y += rectangleInsideBorders.Height / 2 - symbolCharactersSize.Height / 2;
                symbolCharactersRect.Height = symbolCharactersSize.Height;

                availableSpace.X += symbolCharactersSize.Width;
                availableSpace.Width -= symbolCharactersSize.Width;
            }


            // Finish the loop over the 3 appointment fields.
            //
            if ( null != subjectEditor || null != locationArea || null != symbolCharactersElement )
            {
                // The width of the subject, location and symbols added together. When this is
                // narrower than the space left after the continuation markers and image, the group
                // is shifted as a block.
                int desiredWidth = 0;
                desiredWidth += null != symbolCharactersElement ? symbolCharactersRect.Width : 0;
                desiredWidth += null != subjectEditor ? editRect.Width : 0;
                desiredWidth += null != locationArea ? locationAreaRect.Width : 0;

                int textAlignment = 0;
                if ( desiredWidth < subjectRect.Width )
                {
                    // Align as specified
                    int extra = subjectRect.Width - desiredWidth;
                    switch ( appearance.TextHAlign )
                    {
                        case HAlign.Left:
                            break;
                        case HAlign.Center:
                            textAlignment = extra/2;
                            break;
                        case HAlign.Right:
                            // The offset for right alignment is one short of the spare space,
                            // which keeps the group off the right edge.
                            textAlignment = extra - 1;
                            break;
                    }
                }

                if ( null != subjectEditor )
                {
                    if ( isInEditMode )
                        editRect = rectangleInsideBorders;
                    else
                        editRect.Offset( textAlignment, 0 );

                    subjectEditor.Rect = editRect;
                    this.ChildElements.Add( subjectEditor );
                }

                if ( null != locationArea )
                {
                    locationAreaRect.Offset( textAlignment, 0 );

                    locationArea.Rect = locationAreaRect;
                    this.ChildElements.Add( locationArea );
                }

                if ( null != symbolCharactersElement )
                {
                    symbolCharactersRect.Offset( textAlignment, 0 );
                    symbolCharactersElement.Rect = symbolCharactersRect;
                    this.ChildElements.Add( symbolCharactersElement );
                }
            }
        }

        #endregion //Overrides

        #region Properties

        #region InternalProperties

        // Associated ScheduleAppointment
        internal object AllDayEvent
        {
            get 
            { 
                // The event lives in PrimaryContext, which the UIElement framework also uses for
                // context lookups.
                return this.PrimaryContext;
            }
            set
            {
                this.PrimaryContext = value;
            }
        }

        // The day number of the first day visible.
        internal int StartDay 
        {
            get
            {
                return this.startDay;
            }
            set
            {
                this.startDay = value;
            }
        }

        // The day number of the last day visible.
        internal int EndDay 
        {
            get
            {
                return this.endDay;
            }
            set
            {
                this.endDay = value;
            }
        }

        #endregion //InternalProperties

        internal Rectangle InPlaceEditorBounds
        {
            get
            {
                Point location = this.InPlaceEditorLocation;
                Size size = this.InPlaceEditorSize;

                return new Rectangle( location.X, location.Y, size.Width, size.Height );
            }
        }

        internal Point InPlaceEditorLocation
        {
            get
            {
                Rectangle rect = this.RectInsideBorders;
                // The editor is inset 3px from the left and 1px from the top, matching
                // InPlaceEditorSize.
                return new Point( rect.Left + 3, rect.Y + 1 );
            }
        }

        internal Size InPlaceEditorSize
        {
            get
            {
                Rectangle rect = this.RectInsideBorders;

                // 3 for left arrow, 1 for right arrow 
                return new Size( rect.Width - 3, rect.Height - 1 );
            }
        }

        internal bool IsAppointment
        {
            get
            {
                // This is a type test, so subclasses of Appointment count as appointments.
                return this.AllDayEvent is Appointment;
            }
        }

        internal bool IsHoliday
        {
            get
            {
                // An exact type match, unlike IsAppointment, so a subclass of Holiday is not
                // treated as a holiday here.
                return this.AllDayEvent.GetType() == typeof(Holiday);
            }
        }

        #endregion //Properties

        #region Methods

        /// <summary>
        /// Initializes the element.
        /// </summary>
        /// <param name="allDayEvent">The all day event.</param>
        /// <param name="startDay">The start day.</param>
        /// <param name="endDay">The end day.</param>
        public void Initialize(object allDayEvent, int startDay, int endDay)
        {
            // The accessible object caches the name and description of the old event, so it is
            // dropped and rebuilt the next time it is requested.
            this._accessibleInstance = null;
            
            this.PrimaryContext = allDayEvent;
            this.startDay = startDay;
            this.endDay = endDay;
            // Calls the base Initialize for the event after the day range has been stored.
            this.Initialize(allDayEvent);
        } 

        #region AccessibleObject

        /// <summary>
        /// Gets the semantic type of the element. 
        /// </summary>
        /// <remarks>
        /// This value will be used for Accessibility purposes. This value will be a member of AppStyling, but may be redefined if nessesary.
        /// </remarks>
        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get 
            {
                // get the hosting control and its role
                UltraScheduleControlBase control = this.Control as UltraScheduleControlBase;
                // controlRole is null when the element is hosted outside a schedule control.
                // GetRole below is still called on it.
                UltraScheduleControlRoleBase controlRole = control != null ? control.ScheduleControlRole : null;

                // get the roll based on the type of element
                ScheduleControlBaseApplicationStylingRole eRole = this.AllDayEvent is Appointment ? ScheduleControlBaseApplicationStylingRole.AppointmentElement : ScheduleControlBaseApplicationStylingRole.HolidayElement;

                return controlRole.GetRole(eRole);
            }
        }

        #endregion // AccessibleObject

        #region Scheduling UI v2-only methods and properties
        #region Scheduling UI v2-only members
        #region public

        public override System.Drawing.Region Region
        {
            get
            {
                if (DayView.ViewStyleResolved == ViewStyle.Office2007)
                {
                    Rectangle rect = this.Rect;
                    // Rounded corners appear only on the drawn sides, so a bar that continues
                    // off-view keeps square ends.
                    Corners corners = MonthViewSingle.ActivityUIElement.RoundedCornersFromBorderSides( this.BorderSides );
                    return DrawUtility.CreateRoundedRegion( rect, 4, corners );
                }

                return base.Region;
            }
        }
        #endregion // public

        #region protected

        protected override bool ClipSelf
        {
            get 
            {
                // Clipping is needed only for the rounded Office2007 shape.
                return ( DayView.ViewStyleResolved == ViewStyle.Office2007 );
            }
        }

        public override Rectangle RectInsideBorders
        {
            get
            {
                bool office2007 = DayView.ViewStyleResolved == ViewStyle.Office2007;

                if ( office2007 )
                {
                    Rectangle rect = this.Rect;
                    Border3DSide side = this.BorderSides;
                    // Horizontal padding clears the rounded corners and applies only on the sides
                    // that are drawn.
                    int paddingHorizontal = Math.Abs( ScheduleDrawUtility.OFFICE2007_ROUNDED_CORNER_PADDING.Width );

                    if ( ( side & Border3DSide.Left ) == Border3DSide.Left )
                    {
                        rect.X += paddingHorizontal;
                        rect.Width -= paddingHorizontal;
                    }

                    if ( ( side & Border3DSide.Right ) == Border3DSide.Right )
                    {
                        rect.Width -= paddingHorizontal;
                    }


                    // Always adjust vertical padding
                    rect.Inflate( 0, ScheduleDrawUtility.OFFICE2007_ROUNDED_CORNER_PADDING.Height );

                    return rect;
                }


                return base.RectInsideBorders;
            }
        }

        protected override void OnMouseHover()
        {
            base.OnMouseHover();

            UltraDayView dayView = DayView;

            if ( dayView.ViewStyleResolved == ViewStyle.Office2007 )
            {
                Rectangle bounds = new Rectangle( dayView.PointToClient( Control.MousePosition ), Size.Empty );
                // The tip is placed one cursor-height below the pointer so the cursor does not
                // cover it.
                bounds.Offset( 0, SystemInformation.CursorSize.Height );


                AppearanceData appearance = new AppearanceData();
                AppearancePropFlags flags = AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor | AppearancePropFlags.FontData;
                // Only the colors and font are resolved, since they are what the tooltip text
                // uses.
                dayView.ResolveControlAppearanceHelper( ref appearance, ref flags, dayView.ComponentRole as UltraDayViewRole );

                string tip = dayView.GetActivityToolTipTextOffice2007 ( this.AllDayEvent, ref appearance, ref bounds );
                Appointment appt = this.AllDayEvent as Appointment;
                if ( null != appt )
                    dayView.DisplayAppointmentToolTip( appt, tip, bounds );
                else
                    dayView.DisplayHolidayToolTip( this.AllDayEvent as Holiday, tip, bounds );
            }
        }

        protected override bool WantsMouseHoverNotification
        {
            get
            {
                return ( DayView.ViewStyleResolved == ViewStyle.Office2007 );
            }
        }

        protected override void OnMouseLeave()
        {
            base.OnMouseLeave();

            // The tooltip is hidden on leave in every view style, even though hover shows one only
            // in Office2007.
            this.DayView.HideAppointmentToolTip();
        }

        #endregion // protected

        #region internal

        internal DateTime StartDate
        {
            get
            {
                UltraDayView view = DayView;

                // These map the bar's day indexes to dates. With no view they return MinValue.
                return null != view ? view.VisibleDays[ startDay ].Date : DateTime.MinValue;
            }
        }

        internal DateTime EndDate
        {
            get
            {
                UltraDayView view = DayView;

                return null != view ? view.VisibleDays[ endDay ].Date : DateTime.MinValue;
            }
        }

        internal Owner Owner
        {
            get
            {
                if ( IsHoliday )
                    return null;

                // Holidays have no owner. Appointments are looked up through the context chain,
                // which GetContext answers.
                return base.GetContext( typeof( Owner ) ) as Owner;
            }
        }
        #endregion // internal
        #endregion // Scheduling UI v2-only members
        #endregion // Scheduling UI v2-only methods and properties

        /// <summary>
        /// Returns a AccessibleObject instance for this element.
        /// </summary>
        public override AccessibleObject AccessibilityInstance
        {
            get
            {
                // Built once and cached until Initialize rebinds the element.
                if (null == _accessibleInstance)
                {
                    AccessibleRole role = UltraDayView.DayViewAccessibleObject.AccessibleRole_AppointmentUIElement;
                    Appointment appt = this.Appointment;
                    Holiday hol = ( null == appt ) ? this.AllDayEvent as Holiday : null;

                    if ((null == appt) && (null == hol))
                        throw new System.Exception("No Appointment or Holiday associated with this element.");

                    Owner owner = ( null != appt ) ? appt.Owner as Owner : null;

                    string ownerText = ( null != owner ) ? string.Format(" [{0}]", owner.NameResolved) : string.Empty;

                    string title = ( null != appt ) ? appt.Subject : hol.Name;
                    // Titles longer than 64 characters are cut to 64 and followed by "...".
                    if (title.Length > 64)
                        title = string.Format("{0}...", title.Substring(0, 64));

                    DateTime start = ( null != appt ) ? appt.StartDateTime : hol.StartDate;
                    DateTime end = ( null != appt ) ? appt.EndDateTime : hol.EndDate;

                    string type = ( null != appt ) ? 
                        SR.GetString("AllDayEventUIElementAccessibleObject_Appointment_DisplayName") : 
                        SR.GetString("AllDayEventUIElementAccessibleObject_Holiday_DisplayName");

                    // The date range is included only for events that span more than one calendar
                    // date.
                    string dateText = ( start.Date != end.Date ) ? 
                        string.Format("({0} - {1})", start.ToShortDateString(), end.ToShortDateString()) : 
                        string.Empty;

                    string description = string.Format("{0} '{1}': {2} {3}", type, title, dateText, ownerText);
                    string name = string.Format("{0} '{1}'", type, title);

                    _accessibleInstance = new AllDayEventUIElementAccessibleObject(this, role, name, description);
                }

                return _accessibleInstance.AccessibleObject;
            }
        }

        #region IsAccessibleElement
        /// <summary>
        /// Indicates whether the element is accessible and should be included in the accessibility tree.
        /// </summary>
        public override bool IsAccessibleElement
        {
            get
            {
                return true;
            }
        }
        #endregion //IsAccessibleElement

        #region AllDayEventUIElementAccessibleObject
        internal class AllDayEventUIElementAccessibleObject : UIElementAccessibleObject
        {
            private AllDayEventUIElement allDayEventElement = null;

            #region Constructor

            public AllDayEventUIElementAccessibleObject(AllDayEventUIElement allDayEventElement, AccessibleRole role, string name, string description)
                : base(allDayEventElement, role, name, description)
            {
                if (null == allDayEventElement) throw new System.ArgumentNullException("allDayEventElement");

                this.allDayEventElement = allDayEventElement;
            }

            #endregion //Constructor

            #region Public Methods

            public override AccessibleObject GetChild(int index)
            {
                return null;
            }

            public override int GetChildCount()
            {
                return 0;
            }

            public override AccessibleObject GetFocused()
            {
                // The element reports itself as focused or selected only when its own state says
                // so. It has no children to report.
                return (0 != (this.State & AccessibleStates.Focused)) ? this.AccessibleObject : null;
            }

            public override AccessibleObject GetSelected()
            {
                return (0 != (this.State & AccessibleStates.Selected)) ? this.AccessibleObject : null;
            }

            #endregion //Public Methods

            #region Public Properties

            public override AccessibleObject Parent
            {
                get
                {
                    // The logical parent is the day cell for this bar's first visible date, which
                    // is found by matching owner and date.
                    AllDayEventAreaDayUIElement parentElement = GetLogicalParentElement(this.allDayEventElement.StartDate);
                    return null != parentElement ? parentElement.AccessibilityInstance : null;
                }
            }

            #endregion //Parent

            #region Public Methods

            public override void Select(AccessibleSelection flags)
            {
                UltraDayView dayView = this.allDayEventElement.DayView;
                if (null == dayView) return;

                UltraDayView.DayViewAccessibleObject.ProcessSelection( dayView, this.allDayEventElement.AllDayEvent as ISelectableItem, flags );
            }

            public override AccessibleStates State
            {
                get
                {
                    AccessibleStates accState = AccessibleStates.None;

                    UltraDayView dayView = this.allDayEventElement.DayView;
                    if (null == dayView) return accState;

                    Appointment appt = this.allDayEventElement.AllDayEvent as Appointment;
                    Holiday hol = ( null == appt ) ? this.allDayEventElement.AllDayEvent as Holiday : null;

                    if ( ( null == appt ) && ( null == hol ) ) return accState;

                    // Holidays are always read-only. Only unlocked appointments report as
                    // Sizeable.
                    bool IsReadOnly = ( null != appt ) ? appt.LockedResolved : true;
                    bool Visible = ( null != appt ) ? appt.VisibleResolved : hol.Visible;
                    bool IsSelected = ( null != appt ) ? appt.Selected : hol.Selected;

                    accState |= AccessibleStates.Selectable;
                    accState |= AccessibleStates.Focusable;

                    if (IsReadOnly)
                        accState |= AccessibleStates.ReadOnly;
                    else
                        accState |= AccessibleStates.Sizeable;

                    if (!Visible)
                        accState |= AccessibleStates.Invisible;

                    if (IsSelected)
                        accState |= AccessibleStates.Selected;

                    object focusedItem = null;
                    if (null != appt)
                        focusedItem = dayView.GetFocusableItem(DayViewFocusableItem.Appointment) as Appointment;
                    else
                        focusedItem = dayView.GetFocusableItem(DayViewFocusableItem.Holiday) as Holiday;

                    if ((null != focusedItem) && 
                        (focusedItem == this.allDayEventElement.AllDayEvent))
                        accState |= AccessibleStates.Focused;

                    // An element with empty bounds is reported as offscreen.
                    if (this.Bounds.IsEmpty)
                        accState |= AccessibleStates.Offscreen;

                    return accState;
                }
            }

            public override AccessibleObject Navigate(AccessibleNavigation navdir)
            {
                UltraDayView dayView = this.allDayEventElement.DayView;
                if ((null == dayView) || (null == dayView.UIElement)) return null;

                AllDayEventAreaUIElement container = this.allDayEventElement.GetAncestor( typeof( AllDayEventAreaUIElement ) ) as AllDayEventAreaUIElement;

                ArrayList arr = new ArrayList();
                // Sibling order is the order in which all-day event elements appear under the same
                // all-day area.
                UltraDayView.DayViewAccessibleObject.GetDescendantUIElements(container, typeof(AllDayEventUIElement), ref arr, true);

                UIElement element = null;
                int childID = -1;
 
                switch (navdir)
                {
                    case AccessibleNavigation.FirstChild:
                    case AccessibleNavigation.LastChild:
                    {
                        if (null != arr)
                        {
                            // An empty list makes index -1 on LastChild, and index 0 on FirstChild
                            // is also out of range.
                            childID = (AccessibleNavigation.FirstChild == navdir) ? 0 : (arr.Count - 1);
                            element = arr[childID] as AllDayEventUIElement;
                        }
                        break;
                    }

                    case AccessibleNavigation.Up: 
                    case AccessibleNavigation.Down:
                    case AccessibleNavigation.Left: 
                    case AccessibleNavigation.Right:
                    case AccessibleNavigation.Next:
                    case AccessibleNavigation.Previous:
                    {
                        if (null != container)
                        {
                            int myChildID = arr.IndexOf(this.allDayEventElement);                            
                            bool previous = (AccessibleNavigation.Left == navdir) || (AccessibleNavigation.Up == navdir) || (AccessibleNavigation.Previous == navdir);

                            // Left, Up and Previous move backward one element, and the rest move
                            // forward. Stepping past either end returns null.
                            childID = (previous) ? (myChildID - 1) : (myChildID + 1);
                            if ((childID >= 0) && (childID < arr.Count))
                                element = arr[childID] as AllDayEventUIElement;
                        }
                        break;
                    }
                }                

                return (null != element) ? (element as AllDayEventUIElement).AccessibilityInstance : null;
            }

            #endregion //Public Methods

            #region Private methods

            private AllDayEventAreaDayUIElement GetLogicalParentElement(DateTime date)
            {
                AllDayEventAreaUIElement container = this.allDayEventElement.GetAncestor( typeof( AllDayEventAreaUIElement ) ) as AllDayEventAreaUIElement;

                ArrayList arr = new ArrayList();
                UltraDayView.DayViewAccessibleObject.GetDescendantUIElements( container, typeof( AllDayEventAreaDayUIElement ), ref arr, true );

                for ( int index = 0; index < arr.Count; index++)
                {
                    AllDayEventAreaDayUIElement eventAreaDayElement = arr[index] as AllDayEventAreaDayUIElement;
                    // Holidays match any owner column, so they take the first day cell with the
                    // matching date.
                    if ( ( eventAreaDayElement.Owner == this.allDayEventElement.Owner ) ||
                        this.allDayEventElement.IsHoliday )
                    {
                        if ( eventAreaDayElement.Date == date )
                            return eventAreaDayElement;
                    }
                }

                return null;
            }

            #endregion //Private methods

            #region Overrides

            public override string DefaultAction
            {
                get
                {
                    UltraDayView dayView = this.allDayEventElement.DayView;
                    if ((null != dayView) && dayView.AutoAppointmentDialog && this.allDayEventElement.IsAppointment)
                    {
                        string defaultAction = SR.GetString("WinScheduleAccessibleObject_DefaultAction_DoubleClick");
                        return defaultAction;
                    }

                    return base.DefaultAction;
                }
            }

            public override void DoDefaultAction()
            {
                UltraDayView dayView = this.allDayEventElement.DayView;
                if ((null != dayView) && dayView.AutoAppointmentDialog && this.allDayEventElement.IsAppointment)
                {
                    // Focus and selection are taken first, so the dialog opens for the item that
                    // the accessibility client sees as current.
                    this.Select(AccessibleSelection.TakeFocus | AccessibleSelection.TakeSelection);

                    this.allDayEventElement.DoDoubleClick();
                }
                else
                    base.DoDefaultAction();
            }

            #endregion //Overrides
        }
        #endregion //AllDayEventUIElementAccessibleObject

        #endregion // Methods
    }
}
