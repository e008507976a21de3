/*
 * Sets up Office2007-style day headers and the text parts of appointment and holiday elements, and
 * caches resolved day appearances. ScheduleDrawUtility writes default day header and owner header
 * colors into an AppearanceData passed by ref. It lays out a day header's image, day number and
 * day-of-week text from the header's resolved appearance, reusing text elements taken from the old
 * child collection. It resolves constituent activity text appearance from the Appointment or
 * Holiday in the parent's context, with a color scheme fallback. DayUIElementAppearanceCache holds
 * one resolved AppearanceData per day state and treats it as stale until it is stamped with the
 * control's current appearance cache version.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Win.UltraWinSchedule.WeekView;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// Static helpers and constants shared by the schedule controls when they draw in the
    /// Office2007 view style.
    /// </summary>
    internal class ScheduleDrawUtility
    {
        
        internal static readonly int OFFICE2007_APPOINTMENT_GRAB_HANDLE_SIZE = 5;

        internal static readonly int OFFICE2007_SHADOW_OPACITY_DARKDARK = 58;
        internal static readonly int OFFICE2007_SHADOW_OPACITY_DARK = 43;
        internal static readonly int OFFICE2007_SHADOW_OPACITY_LIGHT = 25;

        internal static readonly int OFFICE2007_DAYVIEW_APPOINTMENT_WIDTH_PADDING = 8;
        internal static readonly int OFFICE2007_DAYVIEW_APPOINTMENT_HEIGHT_PADDING = 8;
        internal static readonly int OFFICE2007_DAYVIEW_ALLDAYEVENT_HEIGHT_PADDING = 4;

        /// <summary>
        /// Used with Rectangle.Inflate, which shrinks each side by these amounts. For example, a
        /// 100x20 rect at (0,0) becomes 90x16 at (5,2).
        /// </summary>
        internal static readonly Size OFFICE2007_ROUNDED_CORNER_PADDING = new Size(-5, -2); // -4 + -1 = -5
        
        internal static readonly int OFFICE2007_MONTHVIEWSINGLE_HORIZONTAL_ACTIVITY_SPACING = 4;

        #region SetDayHeaderAppearancePropertyDefaultValuesOffice2007

        /// <summary>
        /// Picks one of four back color pairs from isToday and isHotTracking. For example, isToday
        /// true and isHotTracking false gives CurrentDayHeaderBackColor and
        /// CurrentDayHeaderBackColor2. The border color depends on isToday alone. The chosen values
        /// overwrite whatever the caller had in defaultAppData, and the text is forced to left
        /// alignment and bold.
        /// </summary>
        internal static void SetDayHeaderAppearancePropertyDefaultValuesOffice2007( Outlook2007ColorScheme colorScheme,
                                                                                    bool isToday,
                                                                                    bool isHotTracking,
                                                                                    ref AppearanceData defaultAppData )
        {
            Color backColor = isToday ? (isHotTracking ? colorScheme.CurrentDayHotTrackingHeaderBackColor : colorScheme.CurrentDayHeaderBackColor)
                                      : (isHotTracking ? colorScheme.HotTrackingHeaderBackColor : colorScheme.HeaderBackColor);

            Color backColor2 = isToday ? (isHotTracking ? colorScheme.CurrentDayHotTrackingHeaderBackColor2 : colorScheme.CurrentDayHeaderBackColor2)
                                       : (isHotTracking ? colorScheme.HotTrackingHeaderBackColor2 : colorScheme.HeaderBackColor2);

            defaultAppData.BackColor = backColor;
            defaultAppData.BackColor2 = backColor2;
            defaultAppData.BorderColor = isToday ? colorScheme.CurrentDayBorderColor : colorScheme.DayHeaderBorderColor;

            defaultAppData.TextHAlign = HAlign.Left;
            defaultAppData.FontData.Bold = DefaultableBoolean.True;
        }

        #endregion //SetDayHeaderAppearancePropertyDefaultValuesOffice2007

        #region SetOwnerHeaderAppearancePropertyDefaultValuesOffice2007

        /// <summary>
        /// Unlike the day header defaults, this also fixes the gradient to vertical, and the border
        /// uses the control border color rather than a day color.
        /// </summary>
        internal static void SetOwnerHeaderAppearancePropertyDefaultValuesOffice2007( Outlook2007ColorScheme colorScheme,
                                                                                      ref AppearanceData defaultAppData )
        {
            defaultAppData.BackColor = colorScheme.OwnerHeaderBackColor;
            defaultAppData.BackColor2 = colorScheme.OwnerHeaderBackColor2;
            defaultAppData.BackGradientStyle = GradientStyle.Vertical;
            defaultAppData.BorderColor = colorScheme.ControlBorderColor;

            defaultAppData.TextHAlign = HAlign.Center;
        }

        #endregion //SetOwnerHeaderAppearancePropertyDefaultValuesOffice2007

        #region PositionChildElementsOffice2007DayHeader

        /// <summary>
        /// Lays out the children inside the parent's RectInsideBorders and adds them to
        /// parentElement.ChildElements: an optional image, the day number (or headerText when it is
        /// not empty), and, only when headerText is empty, a day-of-week label. Existing
        /// TextUIElement and DayOfWeekTextUIElement instances are taken from oldElements and reused
        /// instead of being created again.
        /// </summary>
        internal static void PositionChildElementsOffice2007DayHeader( UIElement parentElement, UIElementsCollection oldElements,
                                                                       DateTime date, Owner owner, string headerText )
        {
            // In debug builds a null parent asserts. In every build the method returns without
            // adding any child.
            if (null == parentElement)
            {
                System.Diagnostics.Debug.Assert(false, "Null 'parentElement' in ScheduleDrawUtility.PositionChildElementsOffice2007DayHeader - unexpected.");
                return;
            }

            UltraScheduleControlBase scheduleControl = parentElement.Control as UltraScheduleControlBase;
            Rectangle contentRect = parentElement.RectInsideBorders;

            // get the resolved appearance for the header to determine what type of image may be displayed and 
            // the horizontal alignment
            AppearanceData appData = new AppearanceData();
            AppearanceData dayOfWeekAppData = new AppearanceData();

            // Both fixed masks go into one header resolve. The non-day mask is reused by ref for
            // the day-of-week text below, so that call may change it.
            AppearancePropFlags nonDayColorsFlags       = (AppearancePropFlags)0x3e00038;
            AppearancePropFlags dayOfWweekColorsFlags   = (AppearancePropFlags)0x8 | (AppearancePropFlags)0x40 | (AppearancePropFlags)0x80 | (AppearancePropFlags)0x100;
            AppearancePropFlags requestedProps          = nonDayColorsFlags | dayOfWweekColorsFlags;

            scheduleControl.ResolveDayHeaderAppearance( date, ref appData, ref requestedProps, owner, false);

            // The day-of-week appearance is needed only when no custom header text is given,
            // because the day-of-week label is built only in that case.
            if (0 == headerText.Length)
                scheduleControl.ResolveDayOfWeekTextAppearance(date, ref dayOfWeekAppData, ref nonDayColorsFlags);

            // Figure out the width of 'dd_' where 'dd' is two digits wide (1_, 23_ or 31_)
            string dayString = headerText.Length > 0 ? headerText : date.ToString("dd");
            // For day 7 this measures "07_". The trailing underscore adds a character of spacing
            // after the number.
            string dayMetricsString = string.Format("{0}_", dayString);

            // The measured width is the fixed slot the day number takes in the layout below.
            Size metrics = scheduleControl.MeasureString(appData, null, dayMetricsString); // this includes the left margin and text padding

            // Now we can position the individual elements in layout which is:
            // -----------------------------
            // |           |  text  |X|
            // |  Image    |  left  | |
            // |  (opt)    | aligned|
            // |-----------------------------
            //
            // where 'text left aligned' is the same width as if we were formatting 'dd_'
            // and 'X' is optional text with the long or abreviated day of th iweek description.
            Rectangle imageRect             = Rectangle.Empty;
            // The image box is square, at the content height minus 2, capped per axis at the image
            // size plus 1. With a content height of 20, a 16x16 image gives 17x17 and a 24x24
            // image gives 18x18.
            if ( null != appData.GetImage(null))
            {
                Size imgSize                = new Size(contentRect.Height - 2, contentRect.Height - 2);
                imgSize.Width               = Math.Min(imgSize.Width,  appData.GetImage(null).Width + 1);
                imgSize.Height              = Math.Min(imgSize.Height, appData.GetImage(null).Height + 1);

                // Only the size matters at this point. The final location is set later by
                // GetAlignedRectangle.
                imageRect                   = contentRect;
                imageRect.Size              = imgSize;
            }


            // 'textRect' will be the area in which we will position the day number (i.e. '31').
            Rectangle textRect              = contentRect;
            // Only left or right image alignment takes width away from the text. A centered image
            // leaves textRect at the full content width.
            bool hasImage                   = (null != appData.GetImage(null) && ((appData.ImageHAlign == HAlign.Left) || (appData.ImageHAlign == HAlign.Right)));
            if (hasImage)
            {
                textRect.Width -= imageRect.Width;
                if (appData.ImageHAlign == HAlign.Left)
                    textRect.X += imageRect.Width;
            }

            // Note: If we cannot position the day of week text to the left or right we will put it under the day number.
            //       If we do that we pass a size in the metrics rect so that we can center it below the day number.
            Rectangle dayOfWeekTextMetricsRect              = Rectangle.Empty;
            // Only X is adjusted later, so the label keeps the content's top edge. The size stays
            // empty unless a description fits, and that empty size later skips the day-of-week
            // element.
            dayOfWeekTextMetricsRect.Location               = contentRect.Location;
            string dayOfWeek                                = string.Empty;

            if (headerText.Length == 0)
            {
                // This is the width left beside the day number slot. For example, a 120 wide text
                // rect with a 30 wide number slot leaves 90.
                int maxWidth                                = textRect.Width - metrics.Width;
                UltraCalendarInfo calendarInfo              = scheduleControl.CalendarInfo;
                Size longDescMetrics                        = Size.Empty;
                Size shortDescMetrics                       = Size.Empty;
                 
                DaysOfWeekCollection col                    = calendarInfo.DaysOfWeek;
                DayOfWeek entry                             = null;
                // Takes the widest long and short descriptions over all visible days, not just
                // this date. That way every header chooses the same form, whatever its day's own
                // text width.
                for ( int i = 0; i < col.Count; i++)
                {
                    // if we cannot fit the day of the week to the right we will just hide them
                    entry                                   = col[(System.DayOfWeek)i];
                    // Hidden days do not count toward the widest description.
                    if (!entry.Visible) continue;

                    string longDesc                         = entry.LongDescriptionResolved;
                    string shortDesc                        = entry.ShortDescriptionResolved;

                    // we do not support vertical text
                    Size longSize                           = scheduleControl.MeasureString(dayOfWeekAppData, scheduleControl.Font, longDesc);
                    Size shortSize                          = scheduleControl.MeasureString(dayOfWeekAppData, scheduleControl.Font, shortDesc);
                            
                    longDescMetrics.Width                   = Math.Max( longDescMetrics.Width, longSize.Width);
                    longDescMetrics.Height                  = Math.Max( longDescMetrics.Height, longSize.Height);

                    shortDescMetrics.Width                  = Math.Max( shortDescMetrics.Width, shortSize.Width);
                    shortDescMetrics.Height                 = Math.Max( shortDescMetrics.Height, shortSize.Height);
                }

                // The width test uses the widest description, but the text shown is this date's
                // own entry.
                entry                                       = col[date.DayOfWeek];
                // With maxWidth 90, a widest long description of 85 uses the long form. A widest
                // long of 100 with a widest short of 40 falls back to the short form. If neither
                // fits, no label is shown.
                if (longDescMetrics.Width <= maxWidth)
                {
                    dayOfWeek                               = entry.LongDescriptionResolved;
                    dayOfWeekTextMetricsRect.Size           = longDescMetrics;
                }
                else if (shortDescMetrics.Width <= maxWidth)
                {
                    dayOfWeek                               = entry.ShortDescriptionResolved;
                    dayOfWeekTextMetricsRect.Size           = shortDescMetrics;
                }
                else dayOfWeek                              = string.Empty;
            }

            // position the image
            if ( false == imageRect.IsEmpty )
            {
                // The image is aligned within the whole content rect, not within textRect.
                imageRect               = UltraMonthViewSingleBase.GetAlignedRectangle(imageRect.Size, contentRect, appData.ImageHAlign, appData.ImageVAlign);

                ImageUIElement imageElement = new ImageUIElement(parentElement, appData.GetImage(null));
                imageElement.Rect       = imageRect;

                parentElement.ChildElements.Add(imageElement);
            }

            // position the day number element (measure it up to 99). This is the number
            // displayed in 'ddd_' where 'dd' is two digits wide

            Rectangle finalDayTextRect              = textRect;
            // Keeps textRect's location but takes the measured "dd_" size. The switches below move
            // only X.
            finalDayTextRect.Size                   = metrics;

            // the 'dddd' string has its own text element that is aligned relative to the
            // day string
            if (false == dayOfWeekTextMetricsRect.IsEmpty)
            {
                // The outer switch follows the day-of-week alignment and the inner switch follows
                // the day number alignment. Each pair places the two rects so that they do not
                // overlap.
                int centerX                         = textRect.Left + textRect.Width / 2;
                switch (dayOfWeekAppData.TextHAlign)
                {
                    case HAlign.Left:   // layout is (day of week) + ( day number)
                        dayOfWeekTextMetricsRect.X  = textRect.Left;

                        switch (appData.TextHAlign)
                        {
                            case HAlign.Left:       // place the day number after the dayof week string
                                // The number starts right where the day-of-week label ends.
                                finalDayTextRect.X = dayOfWeekTextMetricsRect.Right;
                                break;

                            case HAlign.Center:     // center the day number in the remaining space after the day of week string
                                // The number's right edge goes to the center, but it never starts
                                // before the label ends. With Left 0, width 100 and a number 30
                                // wide, X is 20. If the label ends at 60, X becomes 60.
                                finalDayTextRect.X = centerX - finalDayTextRect.Width;
                                finalDayTextRect.X = Math.Max(finalDayTextRect.X, dayOfWeekTextMetricsRect.Right);
                                break;

                            case HAlign.Right:      // right aligned the day number
                                finalDayTextRect.X  = textRect.Right - finalDayTextRect.Width;
                                break;
                        }
                        break;

                    case HAlign.Center: // layout is (day of week) + (day) + (day of week), all centered
                        // The label starts centered in textRect. The inner cases then shift it to
                        // make room for the number.
                        dayOfWeekTextMetricsRect.X = centerX - dayOfWeekTextMetricsRect.Width / 2;

                        switch (appData.TextHAlign)
                        {
                            case HAlign.Left:    // layout is (day of week) + (day number) + (day of week)
                                finalDayTextRect.X = textRect.Left;
                                // The number is pinned to the left, and the centered label is
                                // pushed right only if the two would overlap.
                                dayOfWeekTextMetricsRect.X = Math.Max(dayOfWeekTextMetricsRect.Left, finalDayTextRect.Right);
                                break;

                            case HAlign.Center:  // layout is (day of week) + (day) + (day of week), all centered
                                // This is the gap left of the centered label. The label moves left
                                // by the number width, or by the whole gap if that is smaller, and
                                // the number follows it directly. With Left 0, label X 40 and a
                                // number 30 wide, the label moves to 10 and the number to 30.
                                int maxWidth = dayOfWeekTextMetricsRect.Left - textRect.Left;
                                
                                if (maxWidth < finalDayTextRect.Width)   // move left
                                    dayOfWeekTextMetricsRect.X -= maxWidth;
                                else
                                    dayOfWeekTextMetricsRect.X -= finalDayTextRect.Width;

                                finalDayTextRect.X = dayOfWeekTextMetricsRect.Right;
                                break;

                            case HAlign.Right:
                                // The number is pinned to the right. If the centered label would
                                // run into it, the label is moved so that its right edge meets the
                                // number.
                                finalDayTextRect.X = textRect.Right - finalDayTextRect.Width;
                                if (dayOfWeekTextMetricsRect.Right > finalDayTextRect.X)    // move left to accomodate the day of week string
                                    dayOfWeekTextMetricsRect.X = finalDayTextRect.X - dayOfWeekTextMetricsRect.Width;
                                break;
                        }
                        break;

                    case HAlign.Right:
                        // The label is right-aligned first. Only the centered and right number
                        // cases below change that.
                        dayOfWeekTextMetricsRect.X = textRect.Right - dayOfWeekTextMetricsRect.Width;
                        switch (appData.TextHAlign)
                        {
                            case HAlign.Left:       // layout is (day of week), (day number)
                                finalDayTextRect.X = textRect.Left;
                                break;

                            case HAlign.Center:     // layour is (day number) centered, (day of week) right aligned
                                // The number is centered but moved left so that it ends where the
                                // right-aligned label begins.
                                finalDayTextRect.X = centerX - finalDayTextRect.Width / 2;

                                // move the day number left to accomodate the day of the week string
                                if (finalDayTextRect.Right > dayOfWeekTextMetricsRect.Left)
                                    finalDayTextRect.X = dayOfWeekTextMetricsRect.Left - finalDayTextRect.Width;
                                break;

                            case HAlign.Right:      // layout is  (day of week), (day number)
                                // Both sit at the right: the label is offset by the number width
                                // so that the number ends exactly at textRect.Right.
                                dayOfWeekTextMetricsRect.X = textRect.Right - dayOfWeekTextMetricsRect.Width - finalDayTextRect.Width;
                                finalDayTextRect.X = dayOfWeekTextMetricsRect.Right;
                                break;
                        }
                        break;
                }
                
                // Reusing the old element keeps its identity across layouts. Initialize also
                // rereads the date from the parent's context, as the constructor does.
                DayOfWeekTextUIElement dayOfWeekElement = DayHeaderUIElement.ExtractElement(oldElements, typeof(DayOfWeekTextUIElement)) as DayOfWeekTextUIElement;
                if (dayOfWeekElement == null)
                    dayOfWeekElement = new DayOfWeekTextUIElement(parentElement, dayOfWeek, dayOfWeekAppData.TextHAlign, appData.TextVAlign);
                else
                    dayOfWeekElement.Initialize(dayOfWeek, dayOfWeekAppData.TextHAlign, dayOfWeekAppData.TextVAlign);

                dayOfWeekElement.Rect = dayOfWeekTextMetricsRect;

                parentElement.ChildElements.Add(dayOfWeekElement);
            }
            else   // there is no 'dddd' string so just figure out the day number position
                finalDayTextRect = textRect;             

            // With no label, the number was given all of textRect above, so only its text
            // alignment positions it.
            TextUIElement dayTextElement     = DayHeaderUIElement.ExtractElement(oldElements, typeof(TextUIElement)) as TextUIElement;
            if (dayTextElement == null)
                dayTextElement = new TextUIElement(parentElement, dayString);
            else
            {
                dayTextElement.Text = dayString;
            }

            // The day number takes both alignments from the resolved header appearance.
            dayTextElement.TextHAlign = appData.TextHAlign;
            dayTextElement.TextVAlign = appData.TextVAlign;

            dayTextElement.Rect = finalDayTextRect;

            parentElement.ChildElements.Add(dayTextElement);
        }

        #endregion //PositionChildElementsOffice2007DayHeader

        #region InitAppearanceForConstituentActivityElement_Office2007

        /// <summary>
        /// Returns without touching anything when the parent is null or is not on a schedule
        /// control. Otherwise the request is narrowed to a fixed mask and bold is forced off. The
        /// rest is resolved from the Appointment in the parent's context, or else from the Holiday.
        /// If no fore color results, a color is taken from the owner's resolved Outlook2007 scheme,
        /// or the default scheme when there is no owner.
        /// </summary>
        internal static void InitAppearanceForConstituentActivityElement_Office2007(UIElement parentElement, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            UltraScheduleControlBase calControl = parentElement != null ? parentElement.Control as UltraScheduleControlBase : null;
            if (null == calControl)
                return;

            // remove these properties and reset them to the default values we need for the control.
            requestedProps = requestedProps & (AppearancePropFlags)0x3e0000a;
            appearance.FontData.Bold = DefaultableBoolean.False;

            // onlt resolve the unresolved properties
            requestedProps = requestedProps & ~AppearancePropFlags.FontData;
            // Once FontData is removed, an empty request skips every context lookup.
            if ((ulong)requestedProps != 0)
            {
                // The Holiday path is taken whenever the context has no Appointment.
                Appointment appointment = parentElement.GetContext(typeof(Appointment)) as Appointment;
                Holiday holiday         = parentElement.GetContext(typeof(Holiday)) as Holiday;

                UltraCalendarLook look              = calControl.CalendarLook;
                if (appointment != null)
                {
                    AppearanceData dragAppData      = new AppearanceData();

                    look.ResolveAppointmentAppearance(calControl.ScheduleControlRole, appointment, ref appearance, ref requestedProps, appointment.Selected, ref dragAppData, false);
                }
                else
                    look.ResolveHolidayAppearance(calControl.ScheduleControlRole, holiday, ref appearance, ref requestedProps, holiday.Selected, false);

                // This runs after resolving, so a fore color set by the appointment or holiday
                // appearance is kept.
                if (appearance.ForeColor.IsEmpty)
                {
                    Owner owner                         = parentElement.GetContext(typeof(Owner)) as Owner;
                    Outlook2007ColorSchemeCollection 
                        colorSchemes                    = calControl.CalendarLook.Outlook2007ColorSchemes;
                    Outlook2007ColorScheme colorScheme  = owner != null ? owner.GetResolvedOutlook2007ColorScheme(colorSchemes)
                                                                        : colorSchemes.DefaultScheme;

                    // The appointment path takes the scheme's SelectedTimeSlotBackColor, and the
                    // holiday path takes HolidayBorderColor.
                    appearance.ForeColor                = appointment != null ? colorScheme.SelectedTimeSlotBackColor : colorScheme.HolidayBorderColor;
                }
            }
        }

        #endregion //InitAppearanceForConstituentActivityElement_Office2007
    }

    #region DayUIElementAppearanceCache Class

    /// <summary>
    /// Callers call Initialize with the day's current state, check IsDirty, and assign
    /// AppearanceData when it is dirty. The assignment stamps the version. MergeAppearance then
    /// copies from the cached data.
    /// </summary>
    internal class DayUIElementAppearanceCache
    {
        // property members
        private AppearanceData resolvedAppearanceData;

        // cache key members
        private UltraMonthViewMultiBase control  = null;
        /// <summary>
        /// The date and the five flags below form the cache key. Any change to them invalidates the
        /// stamp.
        /// </summary>
        private DateTime date                    = DateTime.MinValue;
        private bool isSelected                  = false;
        private bool isActive                    = false;
        private bool isTrailing                  = false;
        private bool isAlternate                 = false;
        private bool hasActivity                 = false;

        /// <summary>
        /// int.MinValue marks the data as never stamped, so IsDirty is true unless the control's
        /// version also equals int.MinValue.
        /// </summary>
        private int versionNumber                = int.MinValue;

        #region Constructor

        /// <summary>
        /// The control must be set before Initialize because IsDirty and the AppearanceData setter
        /// read its version number.
        /// </summary>
        internal DayUIElementAppearanceCache(UltraMonthViewMultiBase control,
                                             DateTime date, 
                                             bool isActive, 
                                             bool isSelected,
                                             bool hasActivity,
                                             bool isTrailing, 
                                             bool isAlternate)
        {
            this.control            = control;
            this.Initialize(date, isActive, isSelected, hasActivity, isTrailing, isAlternate);
        }

        #endregion //Constructor

        #region Initialize

        internal void Initialize(DateTime date,
                                 bool isActive, 
                                 bool isSelected,
                                 bool hasActivity,
                                 bool isTrailing, 
                                 bool isAlternate)
        {
            // All six key members are compared. A call with an identical state changes nothing and
            // keeps the cached data valid.
            bool changed =  this.date!= date || 
                            isSelected != this.isSelected ||
                            isActive != this.isActive ||
                            isTrailing != this.isTrailing ||
                            isAlternate != this.isAlternate ||
                            hasActivity != this.hasActivity;
            if (changed)
            {
                this.date               = date;
                this.isSelected         = isSelected;
                this.isActive           = isActive;
                this.isTrailing         = isTrailing;
                this.isAlternate        = isAlternate;
                this.hasActivity        = hasActivity;

                // Only the stamp is reset. The old resolved data stays until it is assigned again.
                this.versionNumber      = int.MinValue;
            }
        }

        #endregion //Initialize

        #region IsDirty

        internal bool IsDirty
        {
            // Also becomes dirty whenever the control's AppearanceCacheVersionNumber changes, even
            // if the key is unchanged.
            get { return this.versionNumber != control.AppearanceCacheVersionNumber; }
        }

        #endregion //IsDirty

        #region AppearanceData

        internal AppearanceData AppearanceData
        {
            get { return this.resolvedAppearanceData; }
            // Assigning is what marks the cache clean, by recording the control's version at that
            // moment.
            set
            {
                this.resolvedAppearanceData     = value;
                this.versionNumber              = control.AppearanceCacheVersionNumber;
            }
        }

        #endregion //AppearanceData

        #region MergeAppearance

        internal void MergeAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // Copies the cached values into appearance for the requested properties. The cached
            // struct is passed by ref to AppearanceData.Merge.
            Infragistics.Win.AppearanceData.Merge(ref appearance, ref this.resolvedAppearanceData, ref requestedProps);
        }

        #endregion //MergeAppearance
    }

    #endregion //DayUIElementAppearanceCache Class
}
