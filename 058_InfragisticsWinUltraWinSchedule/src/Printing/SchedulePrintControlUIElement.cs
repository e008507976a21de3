/*
 * Lays out the single root element of the print control, building the child elements for one
 * printed page from the settings of the control's UltraSchedulePrintDocument. The
 * PositionChildElements override picks a layout from the document's PrintStyle. Calendar styles
 * get one calendar section, TriFold gets three side-by-side columns, CalendarDetails stacks date
 * headers with appointment blocks, and Memo stacks memo items. Every path first tries to reuse a
 * child of the needed type from the current children through ExtractExistingElement, and creates a
 * new one only when none comes back. It then clears the children and re-adds them with fresh
 * rectangles.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// Control UIElement that contains all other printing elements
	/// </summary>
    public class SchedulePrintControlUIElement : ControlUIElementBase
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        internal SchedulePrintControlUIElement( UltraSchedulePrintControl control ) : base( control, control )
        { }

        #endregion // Constructor

        #region Private Properties

        private UltraSchedulePrintControl PrintControl
        {
            // The constructor passes the UltraSchedulePrintControl as the control, so this cast
            // yields the owning print control.
            get { return this.Control as UltraSchedulePrintControl; }
        }

        private UltraSchedulePrintDocument PrintDocument
        {
            // Every layout decision below reads its settings from this document: the print style,
            // the tri-fold styles, the height cap and the current page's items.
            get { return this.PrintControl.PrintDocument; }
        }

        #endregion // Private Properties

        #region Private Methods

        #region PositionTriFoldSections

        /// <summary>
        /// Splits the area inside the borders into three equal columns with 2-pixel gaps, all
        /// sharing one height capped by MaximumCalendarSectionHeight.
        /// </summary>
        private void PositionTriFoldSections()
        {
            // All three sections are built before ChildElements is cleared, so matching elements
            // can still be pulled from the current children and reused.
            UIElement leftElement = CreateTriFoldSectionElement(this.childElementsCollection, this.PrintDocument.TriFoldStyleLeft);
            UIElement centerElement = CreateTriFoldSectionElement(this.childElementsCollection, this.PrintDocument.TriFoldStyleCenter);
            UIElement rightElement = CreateTriFoldSectionElement(this.childElementsCollection, this.PrintDocument.TriFoldStyleRight);

            // Clear current children before adding again with new size info
            this.ChildElements.Clear();

            // Get rectangle inside margins to size sections.
            Rectangle innerRect = RectInsideBorders;
            int sectionWidth = ( innerRect.Width - 4 ); // subtract small fudge factor
            innerRect.Height = Math.Min( innerRect.Height, this.PrintDocument.MaximumCalendarSectionHeight );
            // Example: a width of 305 gives sectionWidth 301 and columns of 100. Left spans X to
            // X+100, center starts at X+102 and takes the leftover 101, and right covers the last
            // 100 pixels up to Right.
            int individualSectionWidth = sectionWidth / 3;

            // Calculate the areas and the size of each section based on the size of
            // each box element being 1/3 of the total inner rect width and the
            // the element's height being the lesser of the height or the maximum
            // height for that element type
            //
            // The left section
            leftElement.Rect = new Rectangle( innerRect.Left, innerRect.Top, individualSectionWidth, innerRect.Height );
            // The columns are added left, center, right, which is the order they appear across the
            // page.
            this.ChildElements.Add( leftElement );
            
            // The center section
            centerElement.Rect = new Rectangle( innerRect.Left + individualSectionWidth + 2, innerRect.Top, ( sectionWidth - ( individualSectionWidth*2) ), innerRect.Height );
            this.ChildElements.Add( centerElement );

            // The right section
            rightElement.Rect = new Rectangle( innerRect.Right - individualSectionWidth, innerRect.Top, individualSectionWidth, innerRect.Height );
            // The right column is anchored to innerRect.Right rather than placed after the center,
            // so integer-division remainders end up in the center column.
            this.ChildElements.Add( rightElement );
        }

        #endregion // PositionTriFoldSections

        #region CreateTriFoldSectionElement

        /// <summary>
        /// Maps a tri-fold column style to an element, reusing one of the needed type from
        /// oldElements when available. Both notes styles share NotesAreaUIElement, and calendar
        /// info has its own element. Every other style becomes a CalendarSectionUIElement with a
        /// matching CalendarSectionStyle.
        /// </summary>
        private UIElement CreateTriFoldSectionElement(ArrayList oldElements, TriFoldSectionStyle sectionStyle)
        {
            switch (sectionStyle)
            {
                case TriFoldSectionStyle.BlankNotesArea:
                case TriFoldSectionStyle.LinedNotesArea:
                    {
                        NotesAreaUIElement returnElement = ExtractExistingElement(oldElements, typeof(NotesAreaUIElement), true) as NotesAreaUIElement;
                        if (null == returnElement)
                            returnElement = new NotesAreaUIElement(this);

                        // Reused elements may keep an earlier setting, so DrawLines is reassigned
                        // every time and is true only for the lined style.
                        returnElement.DrawLines = (TriFoldSectionStyle.LinedNotesArea == sectionStyle);

                        return returnElement;
                    }

                case TriFoldSectionStyle.CalendarInfoNotesArea:
                    {
                        CalendarInfoNotesAreaUIElement returnElement = ExtractExistingElement(oldElements, typeof(CalendarInfoNotesAreaUIElement), true) as CalendarInfoNotesAreaUIElement;
                        if (null == returnElement)
                            returnElement = new CalendarInfoNotesAreaUIElement(this);

                        return returnElement;
                    }
            }

            // Anything besides notes and calendar info uses a regular
            // CalendarSectionUIElement
            CalendarSectionUIElement calendarElement = ExtractExistingElement(oldElements, typeof(CalendarSectionUIElement), true) as CalendarSectionUIElement;
            if (null == calendarElement)
                calendarElement = new CalendarSectionUIElement(this);

            // Get the calendar section style to use
            CalendarSectionStyle calendarSectionStyle;
            // Daily maps to DayView, Weekly to WeekView, Monthly to a single month, and Yearly to
            // the multi-month view.
            switch (sectionStyle)
            {
                case TriFoldSectionStyle.Daily:
                    calendarSectionStyle = CalendarSectionStyle.DayView;
                    break;
                case TriFoldSectionStyle.Weekly:
                    calendarSectionStyle = CalendarSectionStyle.WeekView;
                    break;
                case TriFoldSectionStyle.Monthly:
                    calendarSectionStyle = CalendarSectionStyle.MonthViewSingle;
                    break;
                case TriFoldSectionStyle.Yearly:
                    calendarSectionStyle = CalendarSectionStyle.MonthViewMulti;
                    break;
                default:
					// An unexpected style raises an assertion in debug builds, then falls back to
					// DayView so a section is still produced.
					System.Diagnostics.Debug.Fail("Unknown TriFoldSectionStyle !");
                    calendarSectionStyle = CalendarSectionStyle.DayView;
                    break;
            }

            calendarElement.SectionStyle = calendarSectionStyle;

            return calendarElement;
        }

        #endregion // CreateTriFoldSectionElement
        
        #region PositionCalendarDetailsElements

        /// <summary>
        /// Position the individual CalendarDetailsAppointmentUIElements based on
        /// what appointments are to be printed on this page.
        /// </summary>
        private void PositionCalendarDetailsElements()
        {
            // Stacks the page's items from top to bottom, each as an optional date header followed
            // by its appointment block, moving innerRect down after every element.
            UltraSchedulePrintControl printControl = this.Control as UltraSchedulePrintControl;
            UltraSchedulePrintDocument printDocument = printControl.PrintDocument;
            Rectangle innerRect = RectInsideBorders;
            CalendarDetailItem[] calendarDetails = printDocument.CurrentPageCalendarDetails;

            // With no details for the page, the method returns before clearing, so the existing
            // children stay as they are.
            if (null == calendarDetails || 0 == calendarDetails.Length)
                return;

            ArrayList oldElements = this.childElementsCollection;

            // The previous child list is kept in oldElements and the field is detached, so reused
            // elements come from that held list rather than from the collection being cleared.
            this.childElementsCollection = null;

            // Clear current children before adding again with new size info
            this.ChildElements.Clear();

            // Do each day
            foreach (CalendarDetailItem calendarDetail in calendarDetails)
            {
                // Position date header if it is to be printed
                if (null != calendarDetail.DateHeader)
                {
                    DateHeaderAreaUIElement dateHeader = null;
                    dateHeader = ExtractExistingElement(oldElements, typeof(DateHeaderAreaUIElement), true) as DateHeaderAreaUIElement;
                    if (null == dateHeader)
                        dateHeader = new DateHeaderAreaUIElement(this);

                    dateHeader.HeaderInfo = calendarDetail.DateHeader;
                    dateHeader.Rect = new Rectangle(innerRect.X, innerRect.Y,
                                                      innerRect.Width, calendarDetail.DateHeader.AreaHeight);

                    this.ChildElements.Add(dateHeader);
                    // Each header uses its AreaHeight plus a 3-pixel gap. For example, a header at
                    // Y=10 with height 20 moves the next element to Y=33.
                    innerRect.Height -= calendarDetail.DateHeader.AreaHeight + 3;
                    innerRect.Y += calendarDetail.DateHeader.AreaHeight + 3;
                }

                // Position the CalendarDetailsAppointmentUIElement
                CalendarDetailsAppointmentUIElement apptElement = null;
                apptElement = ExtractExistingElement(oldElements, typeof(CalendarDetailsAppointmentUIElement), true) as CalendarDetailsAppointmentUIElement;
                if (null == apptElement)
                    apptElement = new CalendarDetailsAppointmentUIElement(this);

                // A reused element may have served a different day, so CalendarDetail is
                // reassigned before the rectangle is set.
                apptElement.CalendarDetail = calendarDetail;
                apptElement.Rect = new Rectangle(innerRect.X, innerRect.Y, innerRect.Width, calendarDetail.TotalAppointmentHeight);

                this.ChildElements.Add(apptElement);
                innerRect.Height -= calendarDetail.TotalAppointmentHeight + 3;
                // Appointment blocks also leave a 3-pixel gap before the next day's header or
                // block.
                innerRect.Y += calendarDetail.TotalAppointmentHeight + 3;
            }
        }

        #endregion // PositionCalendarDetailsElements

        #region PositionMemoItemElements

        /// <summary>
        /// Stacks the current page's memo items vertically at full inner width. It detaches and
        /// reuses old elements the same way the calendar details layout does.
        /// </summary>
        private void PositionMemoItemElements()
        {
            UltraSchedulePrintControl printControl = this.Control as UltraSchedulePrintControl;
            UltraSchedulePrintDocument printDocument = printControl.PrintDocument;

            Rectangle innerRect = RectInsideBorders;
            MemoItem[] memoItems = printDocument.CurrentPageMemoItems;

            // Null or empty memo lists return early, leaving the current children untouched.
            if (null == memoItems || 0 == memoItems.Length)
                return;

            ArrayList oldElements = this.childElementsCollection;

            this.childElementsCollection = null;

            // Clear current children before adding again with new size info
            this.ChildElements.Clear();

            // Position each memo element
            foreach (MemoItem memoItem in memoItems)
            {
                MemoItemUIElement memoElement = ExtractExistingElement(oldElements, typeof(MemoItemUIElement), true) as MemoItemUIElement;
                if (null == memoElement)
                    memoElement = new MemoItemUIElement( this );

                // Initialize rebinds a reused element to this memo item before it is sized.
                memoElement.Initialize(memoItem);
                memoElement.Rect = new Rectangle(innerRect.X, innerRect.Y, innerRect.Width, memoItem.TotalHeight);

                this.ChildElements.Add(memoElement);
                innerRect.Height -= memoItem.TotalHeight + 15;
                // Memos are separated by 15 pixels. An item of height 200 starting at Y=0 puts the
                // next one at Y=215.
                innerRect.Y += memoItem.TotalHeight + 15;
            }
        }

        #endregion // PositionMemoItemElements

        #endregion // Private Methods

        #region Base class overridden method

        /// <summary>
        /// IPrint implementation.  Signifies that this is to display as printed.
        /// </summary>
        public override bool IsPrint
        {
            get 
            {
                // Always true, marking this element tree as rendered for printing.
                return true;
            }
        }

        /// <summary>
        /// Specifies the color mode to use when printing.
        /// </summary>
        public override ColorRenderMode PrintColorMode 
        { 
            get 
            { 
                // The color mode comes straight from the document's PrintColorStyle.
                return this.PrintDocument.PrintColorStyle;
            }
        }

        /// <summary>
        /// Position the child elements
        /// </summary>
        protected override void PositionChildElements()
        {
            // The current children are captured before the switch so the calendar path can reuse
            // its section element.
            ArrayList oldElements = this.childElementsCollection;

            // Any print style not listed here changes nothing, and the existing children remain.
            switch (this.PrintDocument.PrintStyle)
            {
                case SchedulePrintStyle.Daily:
                case SchedulePrintStyle.Weekly:
                case SchedulePrintStyle.Monthly:
                case SchedulePrintStyle.Yearly:
                case SchedulePrintStyle.Timeline:
                    {
                        CalendarSectionUIElement calendarElem = ExtractExistingElement(oldElements, typeof(CalendarSectionUIElement), true) as CalendarSectionUIElement;
                        if (null == calendarElem)
                            calendarElem = new CalendarSectionUIElement(this);

                        CalendarSectionStyle calendarSectionStyle;
                        switch (this.PrintDocument.PrintStyle)
                        {
                            case SchedulePrintStyle.Daily:
                                calendarSectionStyle = CalendarSectionStyle.DayView;
                                break;
                            case SchedulePrintStyle.Weekly:
                                // For Weekly printing, the document's WeeklyLayoutStyle decides
                                // the view, and any unlisted value falls to WeekView through the
                                // shared default label.
                                switch (this.PrintDocument.WeeklyLayoutStyle)
                                {
                                    case WeeklyLayoutStyle.DayView:
                                        calendarSectionStyle = CalendarSectionStyle.DayView;
                                        break;
                                    default:
                                    case WeeklyLayoutStyle.WeekView:
                                        calendarSectionStyle = CalendarSectionStyle.WeekView;
                                        break;
                                    case WeeklyLayoutStyle.MonthView:
                                        calendarSectionStyle = CalendarSectionStyle.MonthViewSingle;
                                        break;
                                }
                                break;
                            case SchedulePrintStyle.Monthly:
                                calendarSectionStyle = CalendarSectionStyle.MonthViewSingle;
                                break;
                            case SchedulePrintStyle.Yearly:
                                calendarSectionStyle = CalendarSectionStyle.MonthViewMulti;
                                break;
                            case SchedulePrintStyle.Timeline:
                                calendarSectionStyle = CalendarSectionStyle.TimelineView;
                                break;
                            default:
                                calendarSectionStyle = CalendarSectionStyle.DayView;
                                break;
                        }

                        calendarElem.SectionStyle = calendarSectionStyle;

                        // Clear current children before adding again with new size info
                        this.ChildElements.Clear();

                        Rectangle innerRect = RectInsideBorders;
                        // The calendar section fills the inner width, and its height is capped at
                        // MaximumCalendarSectionHeight.
                        innerRect.Height = Math.Min(innerRect.Height, this.PrintDocument.MaximumCalendarSectionHeight);
                        calendarElem.Rect = innerRect;

                        this.ChildElements.Add(calendarElem);
                    }
                    break;
                // The remaining styles delegate to their own layout methods, each of which clears
                // and rebuilds the children itself.
                case SchedulePrintStyle.TriFold:
                    PositionTriFoldSections();
                    break;
                case SchedulePrintStyle.CalendarDetails:
                    PositionCalendarDetailsElements();
                    break;
                case SchedulePrintStyle.Memo:
                    PositionMemoItemElements();
                    break;
            }
        }

        #endregion // Base class overridden method
    }
}
