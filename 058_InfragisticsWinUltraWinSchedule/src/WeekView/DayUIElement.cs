/*
 * Lays out one day cell of the week view and answers questions about that day. It picks a heading
 * text that fits the cell width and builds a heading child. It then stacks holiday, appointment
 * and note children downward through a cached activity area that shrinks as each item is placed.
 * When an item does not fit, a flag is set and a more-activity indicator is later added to the
 * parent element. PositionChildElements drives the layout, reusing elements from the previous
 * child collection, while ReInitializeElement resets the cached state when the cell is recycled
 * for another date. The element also resolves borders, appearance, hover notifications and
 * accessibility navigation for its day.
 */
#region Using directives

using Infragistics.Win.UltraWinSchedule.DayView;
using System;
using Infragistics.Win.UltraWinSchedule.ViewInfo;
using System.Diagnostics;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using System.Collections;
using Infragistics.Shared;
using System.Drawing;
using Infragistics.Win.UltraWinSchedule.MonthViewSingle;
using AppointmentSelectedUIElement = Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentSelectedUIElement;
using System.Globalization;
using System.Windows.Forms;

#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule.WeekView
{
	/// <summary>
	/// Class for DayUIElement
	/// </summary>
	/// <remarks>
	/// <para class="body">The DayUIElement class is a UIElement representation of a single day within a calendar.</para>
	/// </remarks>
    public class DayUIElement : UIElement, IAccessibleDayUIElement
	{
		#region Member Variables

        /// <summary>
        /// Calendar date shown by the cell; context searches compare only its date part, while
        /// BorderStyle, GetBorderSides and UIRole compare it with DateTime.Today exactly.
        /// </summary>
        private System.DateTime  date;
        /// <summary>
        /// Lazily filled by the Day property and cleared by ReInitializeElement when the cell is
        /// moved to a different date, so a cached Day never belongs to another date.
        /// </summary>
        private Day              day = null;
        /// <summary>
        /// Row and column stay at -1 until the constructor or ReInitializeElement assigns them;
        /// GetBorderSides compares them against the parent's row and column counts.
        /// </summary>
        private int              row = -1;
        private int              col = -1;
        /// <summary>
        /// Whether the cell fills its grid slot or only the top or bottom half; GetBorderSides
        /// drops the bottom border for a top-half cell.
        /// </summary>
        private DaySizeAndPositionInfo	position = DaySizeAndPositionInfo.Normal;
        /// <summary>
        /// Cached region where activities are stacked. A rectangle with zero width and zero height
        /// means "not computed yet", which makes the ActivityArea getter rebuild it.
        /// DecreaseActivityAreaHeight then consumes it from the top as items are placed.
        /// </summary>
        private Rectangle		          activityArea = new Rectangle( 0, 0, 0, 0 );
        /// <summary>
        /// Set by any Add method whose item is taller than the remaining activity area; read at the
        /// end of PositionChildElements to decide whether to add the indicator.
        /// </summary>
        private bool                    moreActivityIndicatorVisible = false;

        /// <summary>
        /// Read from HorizontalActivityPadding. It insets each activity rectangle on both left and
        /// right, and GetFormatString adds it as slack to every heading width test.
        /// </summary>
        private int                     defaultPadding = 0;
        /// <summary>
        /// Read from VerticalActivityPadding and added to each placed item's height when shrinking
        /// the activity area, so it becomes the gap between consecutive items.
        /// </summary>
        private int                     interActivityPadding = 0;

        /// <summary>
        /// Lazily built by AccessibilityInstance and dropped by ReInitializeElement, so a recycled
        /// cell never exposes the accessible object of its previous date.
        /// </summary>
        private AccessibleObject accessibleObject = null;

		#endregion // Member Variables

        #region Constructor

        /// <summary>
        /// Constructs an instance of DayUIElement
        /// </summary>
        /// <param name="parent">Parent UIElement.</param>
        /// <param name="date">Date represented by this element.</param>
        /// <param name="col">Column number associated with this DayUIElement.</param>
        /// <param name="position">Cell position of this DayUIElement within the calendar (i.e. whether it is DaySizeAndPositionInfo.Normal, .TopHalfOfRow or .BottomHalfOfRow</param>
        /// <param name="row">Row number associated with this DayUIElement.</param>
        public DayUIElement( UIElement parent, DateTime date, int row, int col, DaySizeAndPositionInfo position ) :
            base( parent )
        {
            // The hard cast means this element only works under an UltraWeekView; any other
            // control throws InvalidCastException here.
            UltraWeekView weekView = (UltraWeekView)this.Control;
            this.date = date;
            this.row = row;
            this.col = col;
            this.position = position;

            // Both paddings are read only here; ReInitializeElement does not re-read them, so a
            // recycled cell keeps the values captured at construction.
            this.defaultPadding = weekView.HorizontalActivityPadding;
            this.interActivityPadding = weekView.VerticalActivityPadding;
            
            // The constructor only ever disables; a fresh element keeps its default Enabled state
            // for dates the calendar info allows.
            if ( !weekView.CalendarInfo.IsDateEnabled( this.Date ) )
                this.Enabled = false;
        }

        /// <summary>
        /// Re-targets an existing element to a new date and grid slot so the parent can reuse it
        /// instead of constructing a new one. Every per-date cache is reset here so nothing
        /// computed for the old date leaks into the new one.
        /// </summary>
        internal void ReInitializeElement( DateTime date, int row, int col, DaySizeAndPositionInfo position )
        {
            this.accessibleObject = null;

            // The Day is kept only when the date is unchanged; otherwise the Day getter fetches
            // the matching Day again on next access.
            if ( this.day != null )
            {
                if ( this.date != date )
                    this.day = null;
            }

            this.date = date;
            this.row = row;
            this.col = col;
            this.position = position;
            
			UltraWeekView weekView = (UltraWeekView)this.Control;
            
			// Unlike the constructor, this sets Enabled both ways, because the recycled element
			// may have been disabled for its previous date.
			if ( !weekView.CalendarInfo.IsDateEnabled( this.Date ) )
                this.Enabled = false;
            else if ( !this.Enabled )
				this.Enabled = true;

            // Clearing to the empty marker forces the next ActivityArea read to recompute from the
            // current borders and heading.
            this.activityArea = new Rectangle( 0, 0, 0, 0 );
            
            this.moreActivityIndicatorVisible = false;
        }
        #endregion //Constructor

        /// <summary>
        /// The date represented by this DayUIElement
        /// </summary>
        public System.DateTime Date
        {
            get
            {
                return this.date;
            }
        }

        /// <summary>
        /// Accessor for the Day object in the calendar model that corresponds to the datetime represented by this DayUIElement.
        /// </summary>
        public Day Day
        {
            get
            {
					// Fetched on first access and cached; GetDay is called with true here, whereas
					// PositionChildElements calls it with false.
					if (null == this.day)
						this.day = ((UltraWeekView)this.Control).CalendarInfo.GetDay(this.date, true);
					
					return this.day;
            }
        }

        /// <summary>
        /// Overriden. Called to get the contextual object (e.g. appointment, day, holiday etc.)
        /// associated with this DayUIElement given the type of context.
        /// </summary>
        /// <param name="type">Context type</param>
        /// <param name="checkParentElements">When true, if the specified context item is not found in the derived class' GetContext implementation, the parent element(s) are also checked</param>
        public override object GetContext( Type type, bool checkParentElements )
        {
            // Day and DateTime contexts are answered directly. Any other type goes to the parent,
            // but only when checkParentElements is set; otherwise the result is null.
            if ( type == typeof( Day ) )
                return this.Day;
            else if ( type == typeof( System.DateTime ) )
                return this.Date;
            else if ( checkParentElements && this.Parent != null )
                return this.Parent.GetContext( type );
            else
                return null;
        }

        /// <summary>
        /// Overriden. Called by UIElement.GetDescendant. Returns whether it's appropriate to search descendant UIElements to find a match for the desired context.
        /// </summary>
        protected override bool ContinueDescendantSearch( Type type, object[] contexts )
        {
            // A null context array places no restriction, so the search always continues into this
            // cell's children.
            if ( contexts == null )
                return true;

            // The first context that is a DateTime or a Day decides the outcome; contexts of other
            // types are skipped. Only date parts are compared, so a DateTime of 14:30 on this
            // cell's date still matches.
            for ( int i = 0; i < contexts.Length; i++ )
            {
                if ( contexts[ i ] is System.DateTime )
                    return (this.date.Date == ((System.DateTime)contexts[ i ]).Date);

                if ( contexts[ i ] is Day )
                {
                    // If the day can still be null at the end of the get accessor, don't just get it. We will only check against 
                    // the day if it has been initialized, otherwise we will just check the date.
                    if ( this.day != null )
                        return (this.day == contexts[ i ]);

                    // Compares the Day's Date with the cell's date part instead of forcing the Day
                    // getter, which would fetch and cache a Day just to answer a search.
                    return ( ( (Day)contexts[ i ] ).Date == this.Date.Date );
                }
            }

            // No date-like context was present, so this cell cannot rule itself out.
            return true;
        }

        /// <summary>
        /// Returns the SelectableItem regardless of selectable item type and dynamic region.
        /// </summary>
        public override ISelectableItem SelectableItem
        {
            get
            {
                // The 'as' cast means a control that is not an UltraScheduleControlBase falls
                // through to the plain Day; the alternate item is returned only when the control
                // opts in.
                UltraScheduleControlBase scheduleControl = this.Control as UltraScheduleControlBase;

				if ( scheduleControl != null && scheduleControl.UseAlternateSelectedDateRanges )
					return this.Day.AlternateSelectableItem; 

                return this.Day;
            }
        }

        /// <summary>
        /// Position, Column and Row expose the values last supplied by the constructor or
        /// ReInitializeElement.
        /// </summary>
        internal DaySizeAndPositionInfo Position
        {
            get
            {
                return this.position;
            }
        }

        internal int Column
        {
            get
            {
                return this.col;
            }
        }

        internal int Row
        {
            get
            {
                return this.row;
            }
        }

        /// <summary>
        /// Computed on first read after a reset: the rectangle below the day-number heading,
        /// reduced by one appointment row when the click-to-add indicator is shown. An area shrunk
        /// to zero height keeps its width, so it stays cached unless the cell is also zero wide.
        /// </summary>
        internal System.Drawing.Rectangle ActivityArea
        {
            get
            {
                if ( this.activityArea.Width == 0 && this.activityArea.Height == 0 )
                {
                    UltraWeekView weekView = (UltraWeekView)this.Control;

					// Office2007 measures the heading from its actual rectangle and nudges it by
					// one pixel for borders. Other styles add the border padding constant above
					// and below the heading height.
					bool isOffice2007 = (weekView.ViewStyleResolved == ViewStyle.Office2007);

                    // Determine the height of the day number label

                    DayNumberUIElement dayNumberUIElement = this.DayNumberUIElement;

                    Size dayNumberUIElementSize;

                    // The heading's real rectangle is used when one already exists; otherwise the
                    // height of a sample string in this element's font stands in for it.
                    if ( dayNumberUIElement != null )
                    {
                        if(isOffice2007)
                        {
                            dayNumberUIElementSize = dayNumberUIElement.Rect.Size;

                            Border3DSide sides = this.BorderSides;
                            UIElementBorderStyle style = this.BorderStyle;
                            bool topBorder = ( sides & Border3DSide.Top ) == Border3DSide.Top;
                            bool twoColorBorder = ( style == UIElementBorderStyle.TwoColor );

                            // Example: an 18-pixel heading with no top border yields 19. With a
                            // top border and the TwoColor style, which BorderStyle uses for today
                            // in Office2007, it yields 17.
                            if ( !topBorder )
                                dayNumberUIElementSize.Height += 1;
                            else if( twoColorBorder )
                                dayNumberUIElementSize.Height -= 1;
                        }
                        else
                            dayNumberUIElementSize = new System.Drawing.Size( dayNumberUIElement.Rect.Width, dayNumberUIElement.Rect.Height + weekView.GetDayNumberBorderPaddingConst() * 2 );
                    }
                    else
                        dayNumberUIElementSize = weekView.MeasureString( "Wj", this );

                    // The area starts right under the heading and spans the full width inside the
                    // borders.
                    Rectangle innerRect = this.RectInsideBorders;
                    int top = innerRect.Top + dayNumberUIElementSize.Height;
                    // The height left for activities: inner height
                    // minus the heading height, minus one appointment row when the click-to-add
                    // indicator is shown. For example, an inner height of 100 with a 20-pixel
                    // heading and a 16-pixel click-to-add row leaves 64.
                    int height = innerRect.Height - dayNumberUIElementSize.Height;

                    if ( weekView.ShowClickToAddIndicatorResolved )
                        height -= weekView.GetAppointmentRectHeight( null );

                    // If the cell is shorter than its heading the height can go negative, so every
                    // later fit test fails and only the more-activity flag gets set.
                    this.activityArea = new Rectangle( innerRect.Left, top, innerRect.Width, height );
                }

                return this.activityArea;
            }
        }

        /// <summary>
        /// Set by the Add methods when an item does not fit and reset by ReInitializeElement;
        /// PositionChildElements reads it to add the indicator to the parent.
        /// </summary>
        public bool MoreActivityIndicatorVisible
        {
            get
            {
                return this.moreActivityIndicatorVisible;
            }
            set
            {
                this.moreActivityIndicatorVisible = value;
            }
        }

        /// <summary>
        /// Consumes space from the top of the activity area so the next item is placed below the
        /// last one. Example: an area with Top 40 and Height 60 shrunk by 22 becomes Top 62, Height
        /// 38. Shrunk by 70, it collapses to Top 100, Height 0.
        /// </summary>
        internal void DecreaseActivityAreaHeight( int amount )
        {
            // Reading ActivityArea first guarantees the cache is computed before the field is used
            // in either branch.
            if ( amount >= this.ActivityArea.Height )
            {
                this.activityArea = new Rectangle( this.activityArea.Left, this.activityArea.Bottom, this.activityArea.Width, 0 );
            }
            else
            {
                this.activityArea = new Rectangle( this.activityArea.Left, 
                                                   this.activityArea.Top + amount, 
                                                   this.activityArea.Width, 
                                                   this.activityArea.Height - amount );
            }
        }

        /// <summary>
        /// Today's cell in Office2007 gets the TwoColor style; every other cell uses the control's
        /// resolved day border style. The exact comparison with DateTime.Today only matches when
        /// the stored date has no time part.
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get
            {
                UltraWeekView weekView = (UltraWeekView)this.Control;

                if ( this.date == DateTime.Today && weekView.ViewStyleResolved == ViewStyle.Office2007 )
                    return UIElementBorderStyle.TwoColor;
                else
                    return weekView.BorderStyleDayResolved;
            }
        }

        /// <summary>
        /// Sides are recomputed on every read from the current row, column, position and parent, so
        /// nothing is cached here.
        /// </summary>
        public override Border3DSide BorderSides
        {
            get
            {
                return this.GetBorderSides();
            }
        }

        /// <summary>
        /// Children are not clipped to this cell, so an enlarged note editor rectangle can extend
        /// past it; VerifyNoteUIElementRect limits it to the week area instead.
        /// </summary>
        protected override bool ClipChildren
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the children in a fixed order: heading, holidays, appointments, notes, then
        /// indicators. Each activity takes space from the top of what remains, so earlier kinds win
        /// when the cell is crowded and later ones trigger the more-activity flag.
        /// </summary>
        protected override void PositionChildElements()
        {

            // clear out our cached activity area
            this.activityArea = new Rectangle( 0, 0, 0, 0 );

            UltraWeekView weekView = (UltraWeekView)this.Control;
            UltraCalendarInfo calendarInfo = weekView.CalendarInfo;

            // The previous children are kept only as a pool. The Create and Add methods extract
            // matching elements from it, then add them back to the freshly built ChildElements.
            UIElementsCollection oldElements = this.ChildElements;

            if ( null != this.childElementsCollection )
                this.childElementsCollection = null;

            // Heading height is the text height plus DayNumberHeightPadding and the border padding
            // constant, raised to the header image height if taller. Example: text 15, padding 2,
            // constant 1 gives 18; a 20-pixel image makes it 20.
            Size sz = weekView.MeasureString( "Wj", this );

            sz.Height += weekView.DayNumberHeightPadding + weekView.GetDayNumberBorderPaddingConst();

            int imageHeight = this.GetImageHeight();

            sz = new Size( sz.Width, Math.Max( imageHeight, sz.Height ) );

            Rectangle innerRect = this.RectInsideBorders;
            Rectangle baseRect = this.Rect;

            Rectangle rect = Rectangle.Empty;

            ViewStyle style = weekView.ViewStyleResolved;

			bool isOffice2007 = (style == ViewStyle.Office2007);

            // In Office2007 the heading spans the whole element rectangle, borders included. Other
            // styles inset it by the border padding constant on the left, top and right and add
            // the paddings to its height once more. Example: an inner width of 100 with a constant
            // of 1 gives a 98-wide heading.
            if(isOffice2007)
            {
                rect = baseRect;
                rect.Height = sz.Height;
            }
            else
                rect = new Rectangle( innerRect.Left + weekView.GetDayNumberBorderPaddingConst(), 
                                        innerRect.Top + weekView.GetDayNumberBorderPaddingConst(), 
                                        innerRect.Width - weekView.GetDayNumberBorderPaddingConst() * 2, 
                                        sz.Height + weekView.DayNumberHeightPadding + weekView.GetDayNumberBorderPaddingConst() );

            string displayString = this.GetDisplayString();
            // The heading must exist before any activity is placed, because ActivityArea finds it
            // among the descendants to learn how far down activities start.
            CreateDayNumberUIElement( oldElements, rect, displayString );

            System.DateTime startDate = this.Date;
            System.DateTime startDateLogicalOffset = startDate;
            System.DateTime endDateLogicalOffset = startDate;

            calendarInfo.GetLogicalDayExtent( startDate, out startDateLogicalOffset, out endDateLogicalOffset );    

            bool displayHolidays = false;
            bool displayAppointments = false;
            bool displayNotes = false;

            // Each activity kind is placed only when its flag is present in ActivityDisplayStyle.
            if ( ( weekView.ActivityDisplayStyle & ActivityDisplayStyleEnum.Holidays ) != 0 )
                displayHolidays = true;

            if ( ( weekView.ActivityDisplayStyle & ActivityDisplayStyleEnum.Appointments ) != 0 )
                displayAppointments = true;

            if ( ( weekView.ActivityDisplayStyle & ActivityDisplayStyleEnum.Notes ) != 0 )
                displayNotes = true;

            // With no Day for this date no activities are placed, but the more-activity and
            // click-to-add steps below still run.
            Day day = weekView.CalendarInfo.GetDay( startDate, false );
            if ( day != null )
            {
                if ( day.Holidays.Count > 0 && displayHolidays )
                {
                    Holiday holiday = null;
                    for ( int i = 0; i < day.Holidays.Count; i++ )
                    {
                        holiday = day.Holidays[ i ];
                        // Invisible holidays are skipped and take no space.
                        if ( !holiday.Visible )
                            continue;
                        this.AddHolidayUIElement( oldElements, holiday, isOffice2007 );
                    }
                }

                Appointment appointment = null;
                if ( day.Appointments.Count > 0 && displayAppointments )
                {
                    for ( int i = 0; i < day.Appointments.Count; i++ )
                    {
                        appointment = day.Appointments[ i ];
                        if ( !appointment.Visible )
                            continue;

                        // Inside an owner element, activities not associated with that owner are
                        // skipped; outside one, Owner is null and nothing is filtered.
                        if ( this.Owner != null && !appointment.IsAssociatedWithOwner( this.Owner ) )
                            continue;

                        // A false result means the appointment did not fit. A true result is also
                        // returned when it was already present under this cell.
                        bool drawn = this.AddAppointmentUIElement( oldElements, appointment, isOffice2007 );

                        // After the first appointment that does not fit, the pending click-to-add
                        // appointment is placed if this day holds one, ignoring the remaining
                        // space. The loop then stops, so later appointments of the day are not
                        // placed in that case.
                        if ( !drawn )
                        {
                            Appointment clickToAddAppointment = weekView.clickToAddAppointment;
                            if ( clickToAddAppointment != null && day.Appointments.Contains( clickToAddAppointment ) )
                            {              
                                // If there is a click-to-add appointment on this day, draw it even
                                // if it may exceed the available activity area.
                                // 
                                this.AddSingleDayAppointmentUIElement( oldElements, clickToAddAppointment, isOffice2007 );
                                break;
                            }
                        }
                    }
                }
                
                Note note = null;
                if ( day.Notes.Count > 0 && displayNotes )
                {   
                    for ( int i = 0; i < day.Notes.Count; i++ )
                    {
                        note = day.Notes[ i ];
                        if ( !note.Visible )
                            continue;

                        // Notes receive the same visibility and owner filtering as appointments.
                        if ( this.Owner != null && !note.IsAssociatedWithOwner( this.Owner ) )
                            continue;

                        AddNoteUIElement( oldElements, note );
                    }
                }
            }

            // The indicator lives in the parent rather than in this cell, so the parent is
            // invalidated to repaint it. It is added at most once per date (see
            // AddMoreActivityUIElement).
            if ( !weekView.HideMoreActivityIndicator && this.MoreActivityIndicatorVisible )
            {
                AddMoreActivityUIElement();

				if(this.Parent != null)
                this.Parent.Invalidate();
            }

			// The control decides per date and owner whether click-to-add applies; the IsParent
			// check is also required before the element is added.
			if ( weekView.ShouldDisplayClickToAddAppointmentUIElement( weekView.ShowClickToAddIndicatorResolved, this.Date, this.Owner ) && ClickToAddAppointmentUIElement.IsParent( this ) )
			{
                // The indicator rectangle is derived from the area inside this cell's borders.
                Rectangle clickToAddIndicatorRect = weekView.GetClickToAddIndicatorRect( innerRect );
                UltraScheduleControlBase.AddClickToAddAppointmentUIElement( this, clickToAddIndicatorRect, true, false );
            }
        }

        /// <summary>
        /// Appearance depends on both the date and the owner column the cell sits in.
        /// </summary>
        protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
        {
            UltraWeekView weekView = (UltraWeekView)this.Control;
            weekView.ResolveDayAppearance( this.Date, ref appearance, ref requestedProps, this.Owner );
        }

        /// <summary>
        /// Builds the heading text. Auto picks the longest pattern that fits the current width;
        /// Full, Medium and Short trim the culture's long date pattern by fixed rules. Any other
        /// DayDisplayStyle yields an empty string.
        /// </summary>
        private string GetDisplayString()
        {
            UltraWeekView weekView = (UltraWeekView)this.Control;

            string displayString = String.Empty;

            if ( weekView.DayDisplayStyle == DayDisplayStyleEnum.Auto )
            {
                string format = this.GetFormatString();
                // A lone "d" is a standard .NET format string meaning the short date pattern, so
                // the day number is printed directly instead of being passed to ToString.
                if( "d".Equals( format ) )
                    displayString = this.Date.Day.ToString();
                else
                    displayString = this.Date.ToString( format );

                return displayString;
            }
            else if ( weekView.DayDisplayStyle == DayDisplayStyleEnum.Full )
            {
                // Full: the long date pattern without the year, cleaned and with literals trimmed
                // off both ends, then given the control's day-of-week and month descriptions.
                string format = CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;
                // strip off year to make date fit better
                UltraScheduleControlBase.StripYearPortionFromFormatString( ref format );
                UltraScheduleControlBase.CleanFormatString( ref format );

                UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref format );

                weekView.ApplyDayOfWeekDescriptionToFormatString( this.Date, ref format );
                weekView.ApplyMonthOfYearDescriptionToFormatString( this.Date, ref format );

                return this.Date.ToString( format );
                
            }
            else if ( weekView.DayDisplayStyle == DayDisplayStyleEnum.Medium )
            {
                // Medium: the same as Full, but with full month names shortened to abbreviated
                // ones.
                string format = CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;

                UltraScheduleControlBase.StripYearPortionFromFormatString( ref format );
                UltraScheduleControlBase.CleanFormatString( ref format );
                
                UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref format );
                
                //  short month names -- unlocalized currently
                UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "MMMM", "MMM", ref format );
                
                //  strip off orphaned separators
                UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref format );
                UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref format );

                weekView.ApplyDayOfWeekDescriptionToFormatString( this.Date, ref format );
                weekView.ApplyMonthOfYearDescriptionToFormatString( this.Date, ref format );

                return this.Date.ToString( format );
                
            }
            else if ( weekView.DayDisplayStyle == DayDisplayStyleEnum.Short )
            {
                // Short: month tokens are removed, full weekday names become abbreviated, commas
                // go, and double spaces collapse to one. Separators left at the ends are trimmed
                // after each removal.
                string startWith = CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;

                UltraScheduleControlBase.StripYearPortionFromFormatString( ref startWith );
                UltraScheduleControlBase.CleanFormatString( ref startWith );
                UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref startWith );
                UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "M", string.Empty, ref startWith );

                //  strip off orphaned separators
                UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref startWith );

                UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "dddd", "ddd", ref startWith );

                //  strip off orphaned separators
                UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref startWith );

                UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( ",", string.Empty, ref startWith );

                UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "  ", " ", ref startWith );

                weekView.ApplyDayOfWeekDescriptionToFormatString( this.Date, ref startWith );
                weekView.ApplyMonthOfYearDescriptionToFormatString( this.Date, ref startWith );

                return this.Date.ToString( startWith );
                
            }
            else
                return displayString;
        }

        //
        // come up with best string for what's drawn in day number area
        //
        private string GetFormatString()
        {
            // Tries three patterns from longest to shortest: the long date pattern without the
            // year, then with an abbreviated month, then without the month and with an abbreviated
            // weekday and no commas. The first whose rendered text plus defaultPadding is narrower
            // than the inner width minus 2 is returned. If none fits, the shortest pattern is
            // returned anyway.
            UltraWeekView weekView = this.Control as UltraWeekView;
            System.Drawing.Rectangle innerRect = RectInsideBorders;

            string startWith = CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;

            // strip off year to make date fit better
            UltraScheduleControlBase.StripYearPortionFromFormatString( ref startWith );

            string text = String.Empty;

            UltraScheduleControlBase.CleanFormatString( ref startWith );

            UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref startWith );

            UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref startWith );

            // Descriptions are applied to a copy for measuring, so startWith stays free of them
            // while it is trimmed further.
            string dt = startWith;
            weekView.ApplyDayOfWeekDescriptionToFormatString( this.Date, ref dt );
            weekView.ApplyMonthOfYearDescriptionToFormatString( this.Date, ref dt );

            text = this.Date.ToString( dt );

            // see if day number can fit
            Size sz = weekView.MeasureString( text, this );

            // Example: inner width 80 and padding 2 give a limit of 78, so text 70 wide fits (72 <
            // 78) while text 76 wide does not (78 is not below 78).
            if ( sz.Width + this.defaultPadding < innerRect.Width - 2 )
            {
                weekView.ApplyDayOfWeekDescriptionToFormatString( this.Date, ref startWith );
                weekView.ApplyMonthOfYearDescriptionToFormatString( this.Date, ref startWith );

                return startWith;
            }

            // short month names -- unlocalized currently
            UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "MMMM", "MMM", ref startWith );

            //  strip off orphaned separators
            UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref startWith );

            // Same measurement on the abbreviated-month pattern.
            dt = startWith;
            weekView.ApplyDayOfWeekDescriptionToFormatString( this.Date, ref dt );
            weekView.ApplyMonthOfYearDescriptionToFormatString( this.Date, ref dt );
            text = this.Date.ToString( dt );

            // see if day number can fit
            sz = weekView.MeasureString( text, this );

            if ( sz.Width + defaultPadding < innerRect.Width - 2 )
            {
                weekView.ApplyDayOfWeekDescriptionToFormatString( this.Date, ref startWith );
                weekView.ApplyMonthOfYearDescriptionToFormatString( this.Date, ref startWith );

                return startWith;
            }

            // The last and shortest candidate drops the month entirely.
            UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "M", string.Empty, ref startWith );

            //  strip off orphaned separators
            UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref startWith );

            UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "dddd", "ddd", ref startWith );

            //  strip off orphaned separators
            UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref startWith );

            UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( ",", string.Empty, ref startWith );

            UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "  ", " ", ref startWith );

            dt = startWith;
            weekView.ApplyDayOfWeekDescriptionToFormatString( this.Date, ref dt );
            weekView.ApplyMonthOfYearDescriptionToFormatString( this.Date, ref dt );
            text = this.Date.ToString( dt );

            // see if day number can fit
            sz = weekView.MeasureString( text, this );

            if ( sz.Width + defaultPadding < innerRect.Width - 2 )
            {
                weekView.ApplyDayOfWeekDescriptionToFormatString( this.Date, ref startWith );
                weekView.ApplyMonthOfYearDescriptionToFormatString( this.Date, ref startWith );

                return startWith;
            }

            return startWith;
        }

        //
        // based on rows, cols, position determine which borders to actually
        // draw
        //
        private Border3DSide GetBorderSides()
        {
            // The parent must be a WeekAreaUIElement; the hard cast throws otherwise.
            UltraWeekView weekView = (UltraWeekView)this.Control;
            WeekAreaUIElement parent = (WeekAreaUIElement)this.Parent;

            Border3DSide sides = Border3DSide.All;

			// Today's cell in Office2007 keeps all four sides so its TwoColor border is drawn
			// completely.
			if (weekView.ViewStyleResolved == ViewStyle.Office2007 && this.Date == DateTime.Today)
				return sides;

            // With no border on the control, every cell keeps left and top. The right side is kept
            // only in the last column, and the bottom only in the last row when the cell is not a
            // top half. Example: with 7 columns, only column 6 keeps Right.
            if ( weekView.BorderStyle == UIElementBorderStyle.None )
            {
                //
                //  remove right side unless last col
                //
                if ( col != parent.GetNumberOfColumns() - 1 )
                    sides &= ~( Border3DSide.Right );

                //
                // remove bottom side unless last row and position is not TopHalfRow
                //
                if ( row != parent.GetNumberOfRows() - 1 ||
                     this.Position == DaySizeAndPositionInfo.TopHalfOfRow )
                    sides &= ~( Border3DSide.Bottom );

                return sides;
            }

            // When the parent cannot merge borders, each cell draws all four sides.
            if ( !parent.CanMergeAdjacentBorders() )
                return sides;
            

            // remove left side in the first col
            if ( col == 0 )
                sides &= ~Border3DSide.Left;

            // remove top side in the first row
            if ( row == 0 )
                sides &= ~Border3DSide.Top;

            // remove right by default
            sides &= ~Border3DSide.Right;

            // remove bottom by default
            sides &= ~Border3DSide.Bottom;

            // Example with merging: the cell at row 0, column 0 draws no sides itself, while the
            // cell at row 1, column 2 draws Left and Top. Its neighbours supply the rest of the
            // grid lines.
            return sides;
        }

        //
        // create day number UI element and position at top of day
        //
        private void CreateDayNumberUIElement( UIElementsCollection oldElements, Rectangle rect, string displayString )
        {
            // An existing heading is reused and re-initialized with the new text; a new one is
            // built only when the pool has none.
            DayNumberUIElement day = (DayNumberUIElement)UIElement.ExtractExistingElement( oldElements, typeof( DayNumberUIElement ), true );
            if ( null == day )
                day = new DayNumberUIElement( this, displayString );
            else
                day.ReInitializeElement( displayString );

            day.Rect = rect;
            ChildElements.Add( day );

            // Re-syncs Enabled with the date on every layout pass, in both directions.
            UltraWeekView weekView = (UltraWeekView)this.Control;
            if ( !weekView.CalendarInfo.IsDateEnabled( this.Date ) )
                this.Enabled = false;
            else  if ( !this.Enabled)
				this.Enabled = true;
        }

        /// <summary>
        /// A holiday already shown under this cell is not added twice. One spanning more than a day
        /// uses the multi-day element, which this cell draws as a one-day segment.
        /// </summary>
        private void AddHolidayUIElement( UIElementsCollection oldElements, Holiday holiday, bool isOffice2007 )
        {
            if ( this.ElementAlreadyExists( holiday ) )
                return;

            UltraWeekView weekView = (UltraWeekView)this.Control;

            if (holiday.NumberOfDays > 1)
                this.AddMultiDayHolidayUIElement( oldElements, holiday, isOffice2007 );
            else
                this.AddSingleDayHolidayUIElement( oldElements, holiday, isOffice2007 );
        }

        /// <summary>
        /// An appointment already present counts as drawn, so PositionChildElements does not treat
        /// it as an overflow.
        /// </summary>
        private bool AddAppointmentUIElement( UIElementsCollection oldElements, Appointment appointment, bool isOffice2007 )
        {
            if ( this.ElementAlreadyExists( appointment ) )
                return true;

            UltraWeekView weekView = (UltraWeekView)this.Control;
												
			if ( appointment.IsMultiDay )
				return this.AddMultiDayAppointmentUIElement( oldElements, appointment, isOffice2007 );
			else
				return this.AddSingleDayAppointmentUIElement( oldElements, appointment, isOffice2007 );
        }

        /// <summary>
        /// Notes are not drawn from oldElements. The existing NoteUIElement is looked up among the
        /// parent's descendants and only its rectangle is set; this method adds nothing to this
        /// cell's children.
        /// </summary>
        private void AddNoteUIElement( UIElementsCollection oldElements, Note note )
        {
            if ( this.ElementAlreadyExists( note ) )
                return;

            UltraWeekView weekView = (UltraWeekView)this.Control;

            Rectangle activityRect = this.ActivityArea;

            int height = weekView.GetNoteRectHeight( note );

            WeekAreaUIElement parent = this.Parent as WeekAreaUIElement;

            // The lookup runs on the WeekAreaUIElement parent, so a note is found wherever it
            // currently sits in the week area.
            NoteUIElement noteUI = parent.GetDescendant( typeof( NoteUIElement ), note ) as NoteUIElement;

            // test if big enough to fit
            if ( height > activityRect.Height )
            {
                // When the note does not fit, its element is also removed from the parent's
                // children so it is not drawn over other cells.
                this.MoreActivityIndicatorVisible = true; 
                if ( noteUI != null && parent.ChildElements.Contains( noteUI ) )
                    parent.ChildElements.Remove( noteUI );            
            }
            else
            {
                // The note takes the top of the remaining area at its own height, inset
                // horizontally. Example: a 100-wide area with padding 3 gives a 94-wide note.
                Rectangle noteElementRect = new Rectangle( activityRect.Left, activityRect.Top, activityRect.Width, height );

                noteElementRect.Inflate( this.defaultPadding * -1, 0 );

				// While the note is edited with the default editor, its rectangle grows to at
				// least the edit-mode size, then is clamped to the week area.
				if ( weekView.IsDefaultEditorInUse( note ) && weekView.EditorInfoProvider.IsActivityInEditMode( note ) )
                {
                    int width = Math.Max( noteElementRect.Width, Note.EDIT_MODE_RECT_WIDTH );
                    int h = Math.Max( noteElementRect.Height, Note.EDIT_MODE_RECT_HEIGHT );
                    noteElementRect = new Rectangle( noteElementRect.Left, noteElementRect.Top, width, h );
                    
					this.VerifyNoteUIElementRect( ref noteElementRect );
                }											

				noteUI.Rect = noteElementRect;

                // Consumes the note's height plus the gap between activities.
                this.DecreaseActivityAreaHeight( height + this.interActivityPadding );
            }
        }

        // Make sure the note UI element and its contained editors don't fall outside the day cell rect.
        //
        private void VerifyNoteUIElementRect( ref Rectangle rect )
        {
            // Requires a WeekAreaUIElement ancestor; only the right and bottom edges are clamped,
            // and the left and top stay put.
            WeekAreaUIElement parent = this.GetAncestor( typeof( WeekAreaUIElement ) ) as WeekAreaUIElement;
            Rectangle calendarRect = parent.RectInsideBorders;
            int right = rect.Right;
            int bottom = rect.Bottom;

            // Example: a rectangle ending at x 520 inside a week area ending at 500 loses 20
            // pixels of width.
            right = Math.Min( right, calendarRect.Right );
            bottom = Math.Min( bottom, calendarRect.Bottom );

            rect = new Rectangle( rect.Left, rect.Top, right - rect.Left, bottom - rect.Top );
        }

        //
        // create activity UI element to represent multi-day holiday
        //
        private void AddMultiDayHolidayUIElement( UIElementsCollection oldElements, Holiday holiday, bool isOffice2007 )
        {

            // Each day shows its own one-day segment of a multi-day holiday. The display flags
            // tell the element whether this segment holds the holiday's start or end date.
            UltraWeekView weekView = (UltraWeekView)this.Control;

            // The fit test comes first; an oversized holiday only sets the more-activity flag and
            // consumes no space.
            int height = weekView.GetHolidayRectHeight( holiday );

            Rectangle activityRect = this.ActivityArea;

            // test if big enough to fit
            if ( height > activityRect.Height )
                this.MoreActivityIndicatorVisible = true;
            else
            {
                // RemoveTime strips the time so the holiday's start and end can be compared as
                // whole days.
                System.DateTime startDate = weekView.RemoveTime( holiday.StartDate );
                System.DateTime endDate = weekView.RemoveTime( holiday.EndDate );
                System.DateTime date = weekView.RemoveTime( this.Date );
                bool displayStartDate = false;
                bool displayEndDate = false;

                if ( startDate == this.Date )
                    displayStartDate = true;

                if ( endDate == this.Date)
                    displayEndDate = true;

				Infragistics.Win.UltraWinSchedule.MonthViewSingle.MultiDayHolidayUIElement holidayUI = UIElement.ExtractExistingElement(oldElements, typeof(Infragistics.Win.UltraWinSchedule.MonthViewSingle.MultiDayHolidayUIElement), true, holiday) as Infragistics.Win.UltraWinSchedule.MonthViewSingle.MultiDayHolidayUIElement;

                if ( null == holidayUI )
                    holidayUI = new MultiDayHolidayUIElement( this, holiday, displayStartDate, displayEndDate );
                else
                    holidayUI.Initialize( holiday, displayStartDate, displayEndDate );

                // The segment is pinned to this cell's date and spans one day, whatever the
                // holiday's full length.
                holidayUI.startDate = this.Date;
                holidayUI.daysSpanned = 1;
                Rectangle holidayUIRect = new Rectangle( activityRect.Left, activityRect.Top, activityRect.Width, height );
                // Inset horizontally by defaultPadding on both sides, as for every activity.
                holidayUIRect.Inflate( this.defaultPadding * -1, 0 );
				
                holidayUI.Rect = holidayUIRect;
                ChildElements.Add( holidayUI );

                this.DecreaseActivityAreaHeight( height + this.interActivityPadding );

            }
        }

        //
        // create activity UI element to represent single day holiday
        //
        private void AddSingleDayHolidayUIElement( UIElementsCollection oldElements, Holiday holiday, bool isOffice2007 )
        {

            // Single-day holidays follow the same fit-then-place steps; a reused element is not
            // re-initialized, only re-positioned.
            UltraWeekView weekView = (UltraWeekView)this.Control;
            int height = weekView.GetHolidayRectHeight( holiday );
            Rectangle activityRect = this.ActivityArea;

            // test if big enough to fit
            if ( height > activityRect.Height )
                this.MoreActivityIndicatorVisible = true;
            else
            {
                // Reuse is keyed by the holiday, so each holiday gets back its own element from
                // the pool.
                Infragistics.Win.UltraWinSchedule.MonthViewSingle.SingleDayHolidayUIElement holidayUI = UIElement.ExtractExistingElement(oldElements, typeof(Infragistics.Win.UltraWinSchedule.MonthViewSingle.SingleDayHolidayUIElement), true, holiday) as Infragistics.Win.UltraWinSchedule.MonthViewSingle.SingleDayHolidayUIElement;

                if ( null == holidayUI )
                    holidayUI = new SingleDayHolidayUIElement( this, holiday );

                Rectangle holidayUIRect = new Rectangle( activityRect.Left, activityRect.Top, activityRect.Width, height );
                holidayUIRect.Inflate( defaultPadding * -1, 0 );

                holidayUI.Rect = holidayUIRect;
                ChildElements.Add( holidayUI );

                this.DecreaseActivityAreaHeight( height + interActivityPadding );
            }
        }

        //
        // create activity UI element to represent multi-day appointment
        //
        private bool AddMultiDayAppointmentUIElement( UIElementsCollection oldElements, Appointment appointment, bool isOffice2007 )
        {
            // A multi-day appointment is drawn in each day as a one-day segment. It returns false,
            // and leaves the area untouched, when the appointment is taller than the space left.
            UltraWeekView weekView = (UltraWeekView)this.Control;
            UltraCalendarInfo calendarInfo = weekView.CalendarInfo;
                        
			int height = weekView.GetAppointmentRectHeight( appointment );

            Rectangle activityRect = this.ActivityArea;

            // test if big enough to fit
            if ( height > activityRect.Height )
            {

                this.MoreActivityIndicatorVisible = true;

                return false;

            }

            // The logical day runs from this date shifted by the calendar's logical day offset to
            // one day later.
            System.DateTime startDateTime = appointment.StartDateTime;
            System.DateTime endDateTime = appointment.EndDateTime;

            System.DateTime begOfLogicalDay = this.Date;
            
            calendarInfo.ApplyLogicalDayOffset( ref begOfLogicalDay );

            System.DateTime endOfLogicalDay = begOfLogicalDay.AddDays( 1 );

            // The start is shown when it falls in the half-open window. The end is shown in a
            // closed window, so an end exactly at the next logical day's start still counts for
            // this cell. Example with zero offset: an end at midnight after this date shows its
            // end time here.
            bool displayStartTime = ( startDateTime >= begOfLogicalDay && startDateTime < endOfLogicalDay );
            bool displayEndTime = ( endDateTime >= begOfLogicalDay && endDateTime <= endOfLogicalDay );

			// Reuse the activity UIElements so that each can stay associated with its template element.
			// 
            MultiDayAppointmentUIElement appointmentUI = UIElement.ExtractExistingElement( oldElements, typeof( MultiDayAppointmentUIElement ), true, appointment ) as MultiDayAppointmentUIElement;
            
			// New elements get the flags through the constructor; reused ones through Initialize.
			if ( null == appointmentUI )
				appointmentUI = new MultiDayAppointmentUIElement( this, appointment, displayStartTime, displayEndTime );
			else
				appointmentUI.Initialize( appointment, displayStartTime, displayEndTime );

            // Pinned to this cell and one day long, as for multi-day holidays.
            appointmentUI.startDate = this.Date;
            appointmentUI.daysSpanned = 1;

            // Takes the top of the remaining area at the appointment's height, inset horizontally.
            Rectangle appointmentUIRect = activityRect;
            appointmentUIRect.Height = height;
            appointmentUIRect.Inflate( defaultPadding * -1, 0 );
            appointmentUI.Rect = appointmentUIRect;
            ChildElements.Add( appointmentUI );

            // A selected, unlocked appointment in Office2007 gets selection grips, added only on
            // the segments that show its start and its end.
            if ( isOffice2007 && !appointment.LockedResolved && appointment.Selected )
            {
                if ( displayStartTime )
                {
					AppointmentSelectedUIElement selectedStartUIElement = UIElement.ExtractExistingElement( oldElements, 
                        typeof( AppointmentSelectedUIElement ), true ) as AppointmentSelectedUIElement;

					if ( null == selectedStartUIElement )
						selectedStartUIElement = new AppointmentSelectedUIElement( this, appointment );
                    else
                        selectedStartUIElement.Initialize( appointment );
                    
                    // GetRect is called with true for the grip added when the start is shown and
                    // with false for the one added when the end is shown.
                    selectedStartUIElement.Rect = AppointmentSelectedUIElement.GetRect( appointmentUI, true );
                    ChildElements.Add( selectedStartUIElement );
                }

                if ( displayEndTime )
                {
                    AppointmentSelectedUIElement selectedEndUIElement = UIElement.ExtractExistingElement( oldElements, 
                        typeof( AppointmentSelectedUIElement ), true ) as AppointmentSelectedUIElement;

                    if ( null == selectedEndUIElement )
                        selectedEndUIElement = new AppointmentSelectedUIElement( this, appointment );
                    else
                        selectedEndUIElement.Initialize( appointment );

                    selectedEndUIElement.Rect = AppointmentSelectedUIElement.GetRect( appointmentUI, false );
                    ChildElements.Add( selectedEndUIElement );
                }
            }

            // Consumes the appointment's height plus the gap, whether or not grips were added.
            this.DecreaseActivityAreaHeight( height + interActivityPadding );

            return true;
        }

		//
        // create activity UI element to represent single day appointment
        //
        private bool AddSingleDayAppointmentUIElement( UIElementsCollection oldElements, Appointment appointment, bool isOffice2007 )
        {
            // Places a single-day appointment. The pending click-to-add appointment skips the fit
            // test and goes into the click-to-add indicator rectangle instead of the activity
            // area, but still consumes height.
            bool drawn;

            UltraWeekView weekView = (UltraWeekView)this.Control;

            int height = weekView.GetAppointmentRectHeight( appointment );

            Rectangle activityRect = this.ActivityArea;

            // test if big enough to fit
            if ( height > activityRect.Height && appointment != weekView.clickToAddAppointment )
            {
                // Only a regular appointment that is too tall reports not drawn and raises the
                // more-activity flag.
                this.MoreActivityIndicatorVisible = true;
                drawn = false;
            }
            else
            {
                // Reuse is keyed by the appointment, so each one gets back its own element from
                // the pool.
                SingleDayAppointmentUIElement appointmentUI = UIElement.ExtractExistingElement( oldElements, typeof( SingleDayAppointmentUIElement ), true, appointment ) as SingleDayAppointmentUIElement;

                if ( null == appointmentUI )
                    appointmentUI = new SingleDayAppointmentUIElement( this, appointment );

                Rectangle inner = this.RectInsideBorders;

                Rectangle appointmentUIRect = activityRect;

                // The click-to-add rectangle comes from the inner rectangle, so it ignores how
                // much activity area is left.
                if ( appointment == weekView.clickToAddAppointment )
                    appointmentUIRect = weekView.GetClickToAddIndicatorRect( inner );
                else
                {
                    appointmentUIRect.Height = height;

                    appointmentUIRect.Inflate( this.defaultPadding * -1, 0 );
                }

                
                appointmentUI.Rect = appointmentUIRect;
                ChildElements.Add( appointmentUI );

                // Only all-day appointments that are selected and unlocked get a pair of selection
                // grips in Office2007.
                if ( isOffice2007 && !appointment.LockedResolved && appointment.Selected && appointment.AllDayEvent )
                {
                    AppointmentSelectedUIElement leftUIElement = UIElement.ExtractExistingElement( oldElements, 
                        typeof( AppointmentSelectedUIElement ), true ) as AppointmentSelectedUIElement;

                    if ( null == leftUIElement )
                        leftUIElement = new AppointmentSelectedUIElement( this, appointment );
                    else
                        leftUIElement.Initialize( appointment );
					
					leftUIElement.Rect = AppointmentSelectedUIElement.GetRect( appointmentUI, true );
                    ChildElements.Add( leftUIElement );

                    AppointmentSelectedUIElement rightUIElement = UIElement.ExtractExistingElement( oldElements, 
                        typeof( AppointmentSelectedUIElement ), true ) as AppointmentSelectedUIElement;

                    if ( null == rightUIElement )
                        rightUIElement = new AppointmentSelectedUIElement( this, appointment );
                    else
                        rightUIElement.Initialize( appointment );

                    rightUIElement.Rect = AppointmentSelectedUIElement.GetRect( appointmentUI, false );
                    ChildElements.Add( rightUIElement );
                }

                // When the click-to-add appointment overflowed, this can drive the area to zero
                // height through the collapse branch of DecreaseActivityAreaHeight.
                this.DecreaseActivityAreaHeight( height + interActivityPadding );

                drawn = true;
            }

            return drawn;
        }

        /// <summary>
        /// Tells whether a holiday, appointment or note covers this cell's date; any other object
        /// gives false.
        /// </summary>
        private bool DoesActivityIncludeThisDay( object activity )
        {
            UltraWeekView weekView = (UltraWeekView)this.Control;

            // The cell date is compared without its time part.
            System.DateTime thisCellDate = weekView.RemoveTime( this.Date );
            // A holiday matches when the date lies between its start and end, both inclusive.
            if ( activity is Holiday )
            {
                Holiday holiday = activity as Holiday;
                // they appear on the day indicated by the holiday
                // if it falls on this cell's date then it belongs here
                if ( thisCellDate >= holiday.StartDate && thisCellDate <= holiday.EndDate )
                    return true;
            }

            if ( activity is Appointment )
            {
                Appointment appointment = activity as Appointment;
                // A timed appointment that ends exactly at midnight on this cell's date is left
                // out, so one running to 00:00 does not also appear on the following day. This
                // does not apply when its start equals its end.
                if ( !appointment.AllDayEvent &&
					thisCellDate == appointment.EndDateTime &&
					appointment.EndDateTime == appointment.EndDateTime.Date &&	// Ending at 12:00 AM of the next day (Need the last part so the value is before change to utc)
					appointment.StartDateTime != appointment.EndDateTime)		// in certain cases in the US the start date when changed to utc rolls back
					return false;												// we want to make sure the start and end times are not the same date/time

                // Otherwise the appointment matches any day from its start day through its end
                // day, inclusive.
                if ( thisCellDate >= weekView.RemoveTime( appointment.StartDateTime ) && 
                     thisCellDate <= weekView.RemoveTime( appointment.EndDateTime ) )

                    return true;
            }

            // A note matches only its own date.
            if ( activity is Note )
            {
                Note note = activity as Note;
                if ( weekView.RemoveTime( note.Date ) == thisCellDate )
                    return true;
            }

            return false;
			
        }

        /// <summary>
        /// Adds at most one indicator per date to the parent and places it in the bottom-right
        /// corner of this cell's inner rectangle. The control must be an UltraMonthViewSingleBase;
        /// the as-cast is used without a null check.
        /// </summary>
        internal void AddMoreActivityUIElement()
        {
            // The more activity indicator is not part of the day cell element so that users
            // can click on it as well as drag and drop appointments between the cells.
            // 
            
            // See if a MoreActivityIndicatorUIElement exists for this day. If so, then
            // don't do anything.
            //
            foreach ( UIElement element in this.Parent.ChildElements )
            {
                // An indicator already present for the same date ends the method, so repeated
                // layout passes do not stack indicators.
                if ( element is MoreActivityIndicatorUIElement )
                { 
                    MoreActivityIndicatorUIElement moreActivityIndicatorElement = element as MoreActivityIndicatorUIElement; 
                    if ( moreActivityIndicatorElement.Date.Date == this.Date.Date )
                        return;
                }
            }

            UltraMonthViewSingleBase calendar = this.Control as UltraMonthViewSingleBase;

            UIElement moreActivityIndicator = null;

			bool isOffice2007 = (calendar.ViewStyleResolved == ViewStyle.Office2007);

            if(isOffice2007)
            moreActivityIndicator = new Office2007MoreActivityIndicatorUIElement( this.Parent, this.Date );
            else
                moreActivityIndicator = new MoreActivityIndicatorUIElement( this.Parent, this.Date );

            // Office2007 uses the newer indicator's fixed size and padding; other styles use the
            // image size with no padding.
            Size size = isOffice2007 ? Office2007MoreItemsIndicatorUIElement.elementSize : MoreActivityIndicator.imageSize;

            Rectangle innerRect = this.RectInsideBorders;

            Rectangle rect = innerRect;
            rect.Size = size;

            Size thembPadding = isOffice2007 ? Office2007MoreItemsIndicatorUIElement.defaultPadding : Size.Empty;
            
            // Example: inner right 200 and bottom 150, size 16×10, padding 2×2 give X 182 and Y
            // 138.
            rect.X = innerRect.Right - ( size.Width + thembPadding.Width );
            rect.Y = innerRect.Bottom - ( size.Height + thembPadding.Height );
			
            moreActivityIndicator.Rect = rect;

            // Added to the parent, not to this cell, so it sits outside this cell's own children.
            this.Parent.ChildElements.Add( moreActivityIndicator );            
        }

        /// <summary>
        /// Searches only direct children and returns the first heading found, or null.
        /// </summary>
        private DayNumberUIElement GetDayNumberUIElement()
        {
            foreach ( UIElement element in this.ChildElements )
            {
                if ( element is DayNumberUIElement )
                    return element as DayNumberUIElement;
            }

            return null;
        }

        /// <summary>
        /// Only the Image property of the day header appearance is resolved. The result is 0 when
        /// there is no image or the control is not an UltraWeekView.
        /// </summary>
        private int GetImageHeight()
        {
			UltraWeekView weekView = this.Control as UltraWeekView;
			if ( weekView == null )
				return 0;

			AppearanceData appData = new AppearanceData();
			AppearancePropFlags flags = AppearancePropFlags.Image;
            // Resolved for this date and owner, so per-day and per-owner header images affect the
            // heading height.
            weekView.ResolveDayHeaderAppearance( this.Date, ref appData, ref flags, this.Owner, false );

			Image image = appData.Image as Image;

			if ( image == null )
				return 0;

			return image.Height;
        }

        /// <summary>
        /// Searches all descendants; the assertion reports a missing heading in debug builds, while
        /// release builds return null.
        /// </summary>
        private DayNumberUIElement DayNumberUIElement
        {
            get
            {
                DayNumberUIElement child = this.GetDescendant( typeof( DayNumberUIElement ) ) as DayNumberUIElement;
                // ActivityArea relies on the heading created first by PositionChildElements, which
                // is why a missing heading is asserted.
                Debug.Assert( child != null, "Null DayNumberUIElement - should have one at this point" );
                return child;
            }
        }

        /// <summary>
        /// Only this cell's descendants are checked, for both the single-day and the multi-day
        /// element of the activity.
        /// </summary>
        private bool ElementAlreadyExists( object context )
        {
            // Any type other than Holiday, Appointment or Note fails an assertion and is reported
            // as not present.
            if ( !( context is Appointment ) && !( context is Holiday ) && !( context is Note ) )
            {
                Debug.Fail( "DayUIElement.ElementAlreadyExists: 'context' parameter must be either a Holiday, Note, or Appointment" );
                return false;
            }

            if ( context is Holiday )
            {
                Holiday holiday = context as Holiday;

                if ( this.GetDescendant( typeof( SingleDayHolidayUIElement ), holiday ) != null )
                    return true;

                if ( this.GetDescendant( typeof( MultiDayHolidayUIElement ), holiday ) != null )
                    return true;

                return false;
            }

            if ( context is Appointment )
            {
                Appointment appointment = context as Appointment;

                if ( this.GetDescendant( typeof( SingleDayAppointmentUIElement ), appointment ) != null )
                    return true;

                if ( this.GetDescendant( typeof( MultiDayAppointmentUIElement ), appointment ) != null )
                    return true;

                return false;
            }

            Note note = context as Note;

            if ( this.GetDescendant( typeof( NoteUIElement ), note ) != null )
                return true;
            else
                return false;
        }

        /// <summary>
        /// Found from the nearest OwnerUIElement ancestor; null when the cell is not inside one,
        /// which turns off owner filtering and gives owner-neutral appearance.
        /// </summary>
        internal Owner Owner
        {
            get
            {
                OwnerUIElement ownerElem = this.GetAncestor( typeof( OwnerUIElement ) ) as OwnerUIElement;
                return ownerElem != null ? ownerElem.Owner : null;
            }
        }

        #region UIRole

        /// <summary>
        /// Today's cell gets its own application-styling role; other days get the plain calendar
        /// day role.
        /// </summary>
        public override UIRole UIRole 
		{
			get
			{
				UltraScheduleControlBase ultraSchedule = this.Control as UltraScheduleControlBase;
				UltraScheduleControlRoleBase sr = (ultraSchedule != null) ? ultraSchedule.ScheduleControlRole : null;

				// Date is compared with DateTime.Today exactly, as BorderStyle also does.
				ScheduleControlBaseApplicationStylingRole role = (Date == DateTime.Today) ? 
					ScheduleControlBaseApplicationStylingRole.CalendarDay_Today :
					ScheduleControlBaseApplicationStylingRole.CalendarDay;
				return sr.GetRole(role);
			}
		}

        #endregion // UIRole

		#region OnMouseHover

		// Override OnMouseHover and fire events indicating appointment descriptions are being requested
		//
		protected override void OnMouseHover()
		{
			// The screen mouse position is converted to the control's client coordinates before
			// the control is told about the hover.
			base.OnMouseHover();
			UltraMonthViewSingleBase monthView = this.Control as UltraMonthViewSingleBase;
			monthView.OnDayUIElementMouseHover( this, monthView.PointToClient( Form.MousePosition ) );
		}

		// Return true so we'll get the hover events.
		//
		protected override bool WantsMouseHoverNotification
		{
			// Hover notifications are requested only when the click-to-add indicator is shown.
			get 
			{
				UltraMonthViewSingleBase monthView = this.Control as UltraMonthViewSingleBase;
				return monthView.ShowClickToAddIndicatorResolved;
			}
		}

		#endregion // OnMouseHover
		
		#region OnMouseLeave

		/// <summary>
		/// Fires UltraMonthViewSingleBase.OnDayUIElementMouseLeave.
		/// </summary>
		protected override void OnMouseLeave( )
		{
			// Runs the base handling first, then tells the control the mouse has left this cell.
			base.OnMouseLeave( );

			UltraMonthViewSingleBase monthView = this.Control as UltraMonthViewSingleBase;
			monthView.OnDayUIElementMouseLeave( this );
		}

		#endregion // OnMouseLeave

		#region UIElement specific properties

		#region IsAccessibleElement

		public override bool IsAccessibleElement
		{
			get
			{
				// Every day cell takes part in the accessibility tree.
				return true;
			}
		}

		#endregion IsAccessibleElement

		#region AccessibilityObject

		/// <summary>
		/// Returns an accessible object for this element to make it conform to Microsoft Active Accessibility.
		/// </summary>
		public override AccessibleObject AccessibilityInstance
		{
			get
			{
				// Built once and cached. The week view's factory is preferred, with a plain
				// DayAccessibleObject as fallback; ReInitializeElement clears the cache.
				if (this.accessibleObject == null)
				{
					UltraWeekView weekView = this.Control as UltraWeekView;
					if (weekView != null)
						this.accessibleObject = weekView.CreateAccessibilityInstance(this);
					else
						this.accessibleObject = (new DayAccessibleObject(this)).AccessibleObject;
				}

				return this.accessibleObject;
			}
		}

		#endregion //AccessibleObject

		#endregion //UIElement specific properties

		#region IAccessibleDayUIElement Members

		/// <summary>
		/// The interface members simply forward to this element's own properties, or to static
		/// helpers shared with the month view.
		/// </summary>
		AccessibleObject IAccessibleDayUIElement.AccessibilityInstance
		{
			get { return this.AccessibilityInstance; }
		}

		System.DateTime IAccessibleDayUIElement.Date
		{
			get { return this.Date; }
		}

		/// <summary>
		/// Moving between activities inside the day is handled by a static helper shared with the
		/// month view.
		/// </summary>
		AccessibleObject IAccessibleDayUIElement.NavigateActivities(UIElement activityUIElement, AccessibleNavigation navdir)
		{
			return UltraMonthViewSingleBase.NavigateActivities(this, activityUIElement, navdir);
		}

		UIElement IAccessibleDayUIElement.DayUIElement
		{
			get { return this; }
		}

		Day IAccessibleDayUIElement.Day
		{
			get { return this.Day; }
		}

		System.Collections.ArrayList IAccessibleDayUIElement.GetAccessibleActivityUIElements()
		{
			return UltraMonthViewSingleBase.GetAccessibleActivityUIElements(this);
		}

		UIElement IAccessibleDayUIElement.MultiDayActivityContainingUIElement
		{
			// in the month view, the day UI element contains multi-day activities
			get { return this; }
		}

		/// <summary>
		/// Days are grouped by their WeekAreaUIElement ancestor; the result is null outside one.
		/// </summary>
		UIElement IAccessibleDayUIElement.DayGroupingUIElement
		{
			get { return this.GetAncestor(typeof(WeekAreaUIElement)) as WeekAreaUIElement; }
		}

		#endregion //IAccessibleDayUIElement Members

        #region DayAccessibleObject

        /// <summary>
        /// Accessible object for a day cell that adds arrow-key and next/previous navigation on top
        /// of the shared month-view base class.
        /// </summary>
        public class DayAccessibleObject : UltraMonthViewSingleBase.DayAccessibleObjectBase
        {

            #region Constructor

            public DayAccessibleObject(DayUIElement dayUIElement)
                : base(dayUIElement)
            {
            }

            #endregion //Constructor

            #region Base Class Overrides

            #region Navigate

            /// <summary>
            /// Arrow directions move spatially to a neighbouring DayUIElement. Next and Previous
            /// move one day forward or back through the week view. Any other direction goes to the
            /// base class, or gives null when the control is not a week view.
            /// </summary>
            public override AccessibleObject Navigate(AccessibleNavigation navdir)
            {
                switch (navdir)
                {
                    case AccessibleNavigation.Up:
                    case AccessibleNavigation.Down:
                    case AccessibleNavigation.Left:
                    case AccessibleNavigation.Right:
                        // Navigation is restricted to DayUIElement targets, so arrows never land
                        // on activity elements.
                        return this.DayUIElement.DayUIElement.Navigate(navdir, new Type[] { typeof(DayUIElement) });

                    default:
                        UltraWeekView ultraWeekView = this.DayUIElement.DayUIElement.Control as UltraWeekView;
                        if (ultraWeekView == null)
                            return null;

                        // calculate the offset to the desired date
                        //
                        int offset = 0;
                        switch (navdir)
                        {
                            case AccessibleNavigation.Next:
                                offset = 1;
                                break;

                            case AccessibleNavigation.Previous:
                                offset = -1;
                                break;
                        }
                        // An offset of zero means the direction was neither Next nor Previous.
                        if (offset != 0)
                            return this.GetRelativeDayAccessibleObject(offset);

                        // if we get this far, chain to the base class
                        return base.Navigate(navdir);
                }
            }

            #endregion //Navigate

            #endregion //Base Class Overrides

            #region Private/Internal Methods

            /// <summary>
            /// Gives null when the element is not under an UltraWeekView or has no
            /// WeekAreaUIElement ancestor; otherwise the week view resolves the day offset from
            /// this cell's date.
            /// </summary>
            private AccessibleObject GetRelativeDayAccessibleObject(int offset)
            {
                UltraWeekView ultraWeekView = this.DayUIElement.DayUIElement.Control as UltraWeekView;
                if (ultraWeekView == null)
                    return null;

                WeekAreaUIElement weekAreaUIElement =
                    this.DayUIElement.DayUIElement.GetAncestor(typeof(WeekAreaUIElement)) as WeekAreaUIElement;
                if (weekAreaUIElement == null)
                    return null;

                return ultraWeekView.GetRelativeDayAccessibleObject(weekAreaUIElement, this.DayUIElement.Date, offset);
            }

            #endregion //Private/Internal Methods
        }

        #endregion //DayAccessibleObject

    }

}
