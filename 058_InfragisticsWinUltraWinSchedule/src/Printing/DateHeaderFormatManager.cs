/*
 * Builds the caption text for printed date headers. GetDateCaption chooses a caption format for
 * the section and style, gets it from GetDateCaptionFormat, and passes either one date or a
 * two-line "start -\r\nend" range through FormatDate. Each format is made from the current
 * culture's long date pattern: the pattern is split into tokens with a regex, and the day-name,
 * day, month, year or era tokens that the format does not use are dropped. Each result is cached
 * per format, and all cached results are discarded when the long date pattern changes. FormatDate
 * puts in month and day names from the calendar info before it calls DateTime.ToString.
 * GetPrimaryMonths picks which months a multi-month range mostly covers.
 */
#region Using directives

using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

#endregion

namespace Infragistics.Win.UltraWinSchedule.Printing
{
    internal class DateHeaderFormatManager
    {
        #region Nested type: DateHeaderCaptionFormat

        /// <summary>
        /// Decides which tokens CreateDateHeaderFormat drops from the long date pattern, and which
        /// cache field holds the result.
        /// </summary>
        private enum DateHeaderCaptionFormat
        {
            Daily = 0,
            WeeklyWithYear = 1,
            WeeklyWithoutYear = 2,
            Monthly = 3,
            Yearly = 4,
        }

        #endregion

        /// <summary>
        /// The long date pattern that the cached formats were built from. It is null until the
        /// first call, so the first call always clears the cache and builds a format.
        /// </summary>
        private string lastLongDateFormat;
        /// <summary>
        /// Tokenizer for the long date pattern. Each match is exactly one of the top-level named
        /// alternatives, and GroupNameFromMatch reports which one. A quoted literal is matched
        /// whole, so the letters inside it are never read as tokens. "dayname" (three or more d) is
        /// listed before "day" (one or two d).
        /// </summary>
        private const string pattern = @"(?<literals>('[^']*'))|(?<year>[y]+)|(?<month>[M]+)|(?<era>gg)|(?<dayname>d{3,})|(?<day>(d{1,2}))|(?<separator>[/,.]+)|(?<whitespace>[\f\n\r\t\v\x85\p{Z}]+)|(?<other>[^\f\n\r\t\v\x85\p{Z}'Mdgy]+)";
        /// <summary>
        /// Built on the first call to CreateDateHeaderFormat and reused after that. ExplicitCapture
        /// means only the named groups capture.
        /// </summary>
        private Regex regex;
        /// <summary>
        /// There is one cached format per DateHeaderCaptionFormat value. Null means that format has
        /// not been built since the cache was last cleared.
        /// </summary>
        private string cachedDailyFormat;
        private string cachedWeeklyWithYearFormat;
        private string cachedWeeklyNoYearFormat;
        private string cachedMonthlyFormat;
        private string cachedYearlyFormat;

        internal DateHeaderFormatManager()
        {
        }

        /// <summary>
        /// Picks a format for the section, then returns either one formatted date or two formatted
        /// dates joined by " -" and a line break. For Monthly it uses the primary months instead of
        /// the raw start and end dates.
        /// </summary>
        internal string GetDateCaption(DateHeaderCaptionStyle captionStyle, DateHeaderSection section, System.DateTime startDate, System.DateTime endDate, UltraCalendarInfo calendarInfo)
        {
            switch (section)
            {
                case DateHeaderSection.Daily:
                    string captionFormat = this.GetDateCaptionFormat(DateHeaderCaptionFormat.Daily);
                    // One date is shown when start and end fall on the same calendar day or the
                    // style is Primary. Otherwise the caption shows both ends on two lines.
                    if (startDate.Date == endDate.Date || captionStyle == DateHeaderCaptionStyle.Primary)
                        return FormatDate(captionFormat, startDate, calendarInfo);
                    else
                        return string.Format("{0} -\r\n{1}", FormatDate(captionFormat, startDate, calendarInfo), FormatDate(captionFormat, endDate, calendarInfo));
                case DateHeaderSection.Weekly:
                    string barsFormat;
                    barsFormat = (startDate.Year == endDate.Year ? GetDateCaptionFormat(DateHeaderCaptionFormat.WeeklyWithYear) : GetDateCaptionFormat(DateHeaderCaptionFormat.WeeklyWithYear));
                    // Primary style shows only the start date. Every other style value shows both
                    // start and end.
                    switch (captionStyle)
                    {
                        case DateHeaderCaptionStyle.Primary:
                            return FormatDate(barsFormat, startDate, calendarInfo);
                        default:
                        case DateHeaderCaptionStyle.Default:
                        case DateHeaderCaptionStyle.DateRange:
                            return string.Format("{0} -\r\n{1}", FormatDate(barsFormat, startDate, calendarInfo), FormatDate(barsFormat, endDate, calendarInfo));
                    }
                case DateHeaderSection.Monthly:
                    string captionFormat1 = GetDateCaptionFormat(DateHeaderCaptionFormat.Monthly);
                    // Counts the calendar months the range touches, end month included. For
                    // example, November of year y to February of year y+1 gives (2 + 12(y+1)) -
                    // (11 + 12y) + 1 = 4.
                    int numMonths = endDate.Month + 12 * endDate.Year - (startDate.Month + 12 * startDate.Year) + 1;
                    if (numMonths == 1)
                        return FormatDate(captionFormat1, startDate, calendarInfo);
                    System.DateTime[] primaryMonths = GetPrimaryMonths(startDate, endDate);
                    // A range with one primary month, or the Primary style, shows only the first
                    // primary month. Otherwise the first and last primary months are joined.
                    if (primaryMonths.Length == 1 || captionStyle == DateHeaderCaptionStyle.Primary)
                        return FormatDate(captionFormat1, primaryMonths[0], calendarInfo);
                    else
                        return string.Format("{0} -\r\n{1}", FormatDate(captionFormat1, primaryMonths[0], calendarInfo), FormatDate(captionFormat1, primaryMonths[primaryMonths.Length - 1], calendarInfo));
                case DateHeaderSection.Yearly:
                    // Non-Primary styles format both ends with the Monthly format. Primary formats
                    // only the start with the Yearly format.
                    if (captionStyle != DateHeaderCaptionStyle.Primary)
                    {
                        string captionFormat2 = this.GetDateCaptionFormat(DateHeaderCaptionFormat.Monthly);
                        return string.Format("{0} -\r\n{1}", FormatDate(captionFormat2, startDate, calendarInfo), FormatDate(captionFormat2, endDate, calendarInfo));
                    }
                    else
                    {
                        string barsFormat2 = this.GetDateCaptionFormat(DateHeaderCaptionFormat.Yearly);
                        return FormatDate(barsFormat2, startDate, calendarInfo);
                    }
                // Any other section value is handled the same way as Daily.
                default:
                    string captionFormat0 = this.GetDateCaptionFormat(DateHeaderCaptionFormat.Daily);
                    if (startDate.Date == endDate.Date || captionStyle == DateHeaderCaptionStyle.Primary)
                        return FormatDate(captionFormat0, startDate, calendarInfo);
                    else
                        return string.Format("{0} -\r\n{1}", FormatDate(captionFormat0, startDate, calendarInfo), FormatDate(captionFormat0, endDate, calendarInfo));
            }
        }
        /// <summary>
        /// Returns the first day of each month the range covers substantially. A month counts when
        /// more than 7 of its days are in the range, or exactly 7 when it is not the last month, or
        /// when its days in range are at least the rounded average of range days per month.
        /// Example: start on the 28th of a 31-day month, end on the 3rd two months later in a
        /// non-leap year. Then days is 34, the average is round(34/3) = 11, and the months have 4,
        /// 28 and 3 days in range, so only the middle month is returned.
        /// </summary>
        internal static System.DateTime[] GetPrimaryMonths(System.DateTime startDate, System.DateTime endDate)
        {
            int numMonths = endDate.Month + 12 * endDate.Year - (startDate.Month + 12 * startDate.Year) + 1;

            // These short cases return startDate itself, not the first of its month. One case is a
            // single month. The other is two months where the range ends before the 7th of the
            // second month.
            if (numMonths == 1 || (numMonths == 2 && endDate.Day < 7))
                return new System.DateTime[] { startDate };
            GregorianCalendar calculator = new GregorianCalendar();
            System.DateTime[] datesWork = new System.DateTime[numMonths];
            int copyIndex = 0;
            int currentMonth = startDate.Month;
            int currentYear = startDate.Year;
            // TotalDays includes any time-of-day difference, so the average used below can be
            // fractional before rounding.
            double days = endDate.Subtract(startDate).TotalDays;
            for (int ii = 0; ii < numMonths; ii++)
            {
                int daysInMonth = calculator.GetDaysInMonth(currentYear, currentMonth);
                int numDays;
                // The first month counts from the start day to the month's end, both included: a
                // start on the 28th of a 31-day month gives 4. The last month counts days 1
                // through endDate.Day. Middle months count in full.
                if (ii == 0)
                    numDays = daysInMonth - startDate.Day + 1;
                else if (ii == numMonths - 1)
                    numDays = endDate.Day;
                else
                    numDays = daysInMonth;
                // Exactly 7 days is enough for every month except the last. The last month needs
                // more than 7, or it must reach the average.
                if (numDays > 7 || (numDays == 7 && !(ii == numMonths - 1)))
                    datesWork[copyIndex++] = new System.DateTime(currentYear, currentMonth, 1);
                else if (numDays >= System.Math.Round(days / numMonths))
                    datesWork[copyIndex++] = new System.DateTime(currentYear, currentMonth, 1);
                if (currentMonth < 12)
                    currentMonth++;
                else
                {
                    currentYear++;
                    currentMonth = 1;
                }
            }
            // When every month qualified, the working array is returned as is. Otherwise only the
            // filled front part is copied out.
            if (copyIndex == numMonths)
                return datesWork;
            else
            {
                Debug.Assert(copyIndex > 0, string.Format("No primary months were chosen from the specified date range of {0} - {1}", startDate, endDate));
                System.DateTime[] result = new System.DateTime[copyIndex];
                System.Array.Copy(datesWork, 0, result, 0, copyIndex);
                return result;
            }
        }

        /// <summary>
        /// Names are put in only when the format is longer than one character and contains "MMM" or
        /// "ddd". Any other format goes straight to DateTime.ToString. The month name is looked up
        /// by date.Month and the day name by date.DayOfWeek.
        /// </summary>
        private static string FormatDate(string format, System.DateTime date, UltraCalendarInfo calInfo)
        {
            if (format != null && format.Length > 1)
                if (format.IndexOf("MMM") >= 0 || format.IndexOf("ddd") >= 0)
                {
                    StringBuilder sb = new StringBuilder(format);
                    if (format.IndexOf("MMM") >= 0)
                    {
                        MonthOfYear month = calInfo.MonthsOfYear[date.Month];
                        // The tokens are replaced only when the calendar info has a long or short
                        // description. Otherwise they stay, and ToString writes the culture's own
                        // names.
                        if ((month.LongDescription != null && month.LongDescription.Length > 0) || (month.ShortDescription != null && month.ShortDescription.Length > 0))
                        {
                            // "MMMM" is replaced first, so "MMM" only matches the short month token.
                            sb.Replace("MMMM", QuoteLiteral(month.LongDescriptionResolved));
                            sb.Replace("MMM", QuoteLiteral(month.ShortDescriptionResolved));
                        }
                    }
                    if (format.IndexOf("ddd") >= 0)
                    {
                        DayOfWeek day = calInfo.DaysOfWeek[date.DayOfWeek];
                        if ((day.LongDescription != null && day.LongDescription.Length > 0) || (day.ShortDescription != null && day.ShortDescription.Length > 0))
                        {
                            // "dddd" is replaced first, so "ddd" only matches the short day token.
                            sb.Replace("dddd", QuoteLiteral(day.LongDescriptionResolved));
                            sb.Replace("ddd", QuoteLiteral(day.ShortDescriptionResolved));
                        }
                    }
                    // The substituted names are quoted, so DateTime.ToString copies them as
                    // literal text.
                    return date.ToString(sb.ToString());
                }
            return date.ToString(format);
        }
        /// <summary>
        /// Wraps text in single quotes and escapes backslashes and quotes with a backslash, so
        /// ToString writes it out unchanged. For example, O'Neil becomes 'O\'Neil'. Null is
        /// returned as null.
        /// </summary>
        private static string QuoteLiteral(string text)
        {
            if (text == null)
                return text;
            return "'" + text.Replace("\\", "\\\\").Replace("'", "\\'") + "'";
        }
        /// <summary>
        /// Reads the culture's LongDatePattern on every call. If it differs from the stored
        /// pattern, the new pattern is stored, every cached format is cleared and the requested one
        /// is rebuilt. An empty result is cached too, because only null counts as missing.
        /// </summary>
        private string GetDateCaptionFormat(DateHeaderCaptionFormat style)
        {
            string longDateFormat = CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;
            string result = null;
            if (lastLongDateFormat != longDateFormat)
            {
                lastLongDateFormat = longDateFormat;
                ClearCachedStrings();
            }
            else
                result = this.GetCachedString(style);
            if (result == null)
            {
                result = CreateDateHeaderFormat(style);
                SetCachedString(style, result);
            }
            return result;
        }

        /// <summary>
        /// A true flag means that token kind is left out of the result. Daily and WeeklyWithYear
        /// drop only the day name. WeeklyWithoutYear also drops year and era. Monthly drops day
        /// name, day and era. Yearly also drops the month. The input is lastLongDateFormat, so
        /// GetDateCaptionFormat must store it first.
        /// </summary>
        private string CreateDateHeaderFormat(DateHeaderCaptionFormat style)
        {
            if (regex == null)
                regex = new Regex(pattern, RegexOptions.ExplicitCapture | RegexOptions.Compiled);

            bool removeDay = false;
            bool removeDayName = false;
            bool removeYear = false;
            bool removeMonth = false;
            bool removeEra = false;

            switch (style)
            {
                case DateHeaderCaptionFormat.Daily:
                    removeDayName = true;
                    break;
                case DateHeaderCaptionFormat.WeeklyWithYear:
                    removeDayName = true;
                    break;
                case DateHeaderCaptionFormat.WeeklyWithoutYear:
                    removeDayName = true;
                    removeYear = true;
                    removeEra = true;
                    break;
                case DateHeaderCaptionFormat.Monthly:
                    removeDayName = true;
                    removeDay = true;
                    removeEra = true;
                    break;
                case DateHeaderCaptionFormat.Yearly:
                    removeDayName = true;
                    removeDay = true;
                    removeEra = true;
                    removeMonth = true;
                    break;
                default:
                    break;
            }
            return CreateDateHeaderFormatHelper(regex, lastLongDateFormat, removeDay, removeDayName, removeYear, removeMonth, removeEra);
        }

        /// <summary>
        /// Walks the tokens in order. Kept tokens are appended. Separators, whitespace, literals
        /// and other text that follow a kept token collect into a pending block. A removed token
        /// cuts that block out when a removal already happened since the last kept token, or when
        /// the block is a quoted literal starting with a space. Text after a removed token is
        /// skipped until the next kept token. Example: "dddd, MMMM d, yyyy" gives "MMMM d, yyyy"
        /// for Daily and "MMMM yyyy" for Monthly.
        /// </summary>
        private static string CreateDateHeaderFormatHelper(Regex r, string input, bool removeDay, bool removeDayName, bool removeYear, bool removeMonth, bool removeEra)
        {
            // Get the matched format tokens
            MatchCollection matches = r.Matches(input);
            // Create new string builder for output
            StringBuilder sb = new StringBuilder(input.Length);
            // Marks where the current "block" starts
            int blockStart = -1;
            // Marks where the current "block" ends
            int blockEnd = -1;
            // Marks the end of the last kept date format token
            int lastAddition = -1;
            // Marks where the last kept date format token starts
            int lastAppend = -1;
            // When this is true we have removed tokens since the last kept token
            bool discarded = false;
            // When this is true we have seen tokens that we've appended to the output string
            bool found = false;
            // Iterate through all matches
            foreach (Match match in matches)
            {
                // Temporarily get current match string
                string thisMatch = match.Value;

                // Find whatever group the token was matched against
                string key = GroupNameFromMatch(r, match);

                // The group name decides the token kind: date tokens go to the keep-or-remove
                // branch, and any other text goes to the pending block.
                switch (key)
                {
                    case "year":
                    case "month":
                    case "era":
                    case "day":
                    case "dayname":
                        bool discard = false;

                        switch (key)
                        {
                            case "year":
                                discard = !removeYear;
                                break;
                            case "month":
                                discard = !removeMonth;
                                break;
                            case "era":
                                discard = !removeEra;
                                break;
                            case "day":
                                discard = !removeDay;
                                break;
                            case "dayname":
                                discard = !removeDayName;
                                break;
                        }

                        // Here a true discard means the token kind is not being removed, so the
                        // token is kept.
                        if (discard)
                        {
                            // This is a date format token we keep, so it ends
                            // the current block, if any.
                            if (lastAddition == sb.Length)
                                sb.Append(" ");
                            // lastAppend records where the kept token begins in the output.
                            lastAppend = sb.Length;
                            sb.Append(match.Value);
                            // lastAddition marks the end of this kept token. The next kept token
                            // compares it with the output length to tell whether anything came in
                            // between.
                            lastAddition = sb.Length;

                            // Reset block flags
                            blockStart = -1;
                            // Resetting the block means a later removed token cannot cut text that
                            // comes before this kept token.
                            blockEnd = -1;

                            discarded = false;
                            found = true;
                        }
                        else
                        {
                            // This token is removed; drop the pending block before it
                            // if it belongs to the removed token.
                            if (blockStart >= 0)
                                if (discarded || blockEnd - blockStart > 1 && sb[blockStart] == '\'' && sb[blockStart + 1] == ' ')
                                    // We have removed a group, or the block is a literal
                                    //   starting with whitespace, so leave the block out.
                                    sb.Remove(blockStart, sb.Length - blockStart);
                                else
                                {
                                    // The block is not this shape, so it stays in the output.
                                    // Clearing blockStart stops a later removal from reaching back
                                    // into it.
                                    blockStart = -1;
                                    blockEnd = -1;
                                }
                            // While discarded is set, the separators after the removed token are
                            // not appended.
                            discarded = true;
                            continue;
                        }
                        continue;
                    case "separator":
                    case "whitespace":
                    case "other":
                    case "literals":
                        // Not a date format token
                        break;
                    default:
                        continue;
                }

                // Non-date text is appended only while no token has been removed since the last
                // kept token. It forms the pending block that a later removed token may cut.
                if (!discarded)
                {
                    // We need this match
                    if (blockStart == -1)
                        blockStart = sb.Length;
                    sb.Append(match.Value);
                    blockEnd = sb.Length;
                }
            }
            // When no date token was kept, the caller gets an empty format string.
            if (found)
                return sb.ToString();
            else
                return string.Empty;
        }

        private void ClearCachedStrings()
        {
            this.cachedDailyFormat = null;
            this.cachedWeeklyWithYearFormat = null;
            this.cachedWeeklyNoYearFormat = null;
            this.cachedMonthlyFormat = null;
            this.cachedYearlyFormat = null;
        }
        /// <summary>
        /// An unlisted style value falls back to the daily slot, matching SetCachedString.
        /// </summary>
        private string GetCachedString(DateHeaderCaptionFormat style)
        {
            switch (style)
            {
                case DateHeaderCaptionFormat.Daily:
                    return this.cachedDailyFormat;
                case DateHeaderCaptionFormat.WeeklyWithYear:
                    return this.cachedWeeklyWithYearFormat;
                case DateHeaderCaptionFormat.WeeklyWithoutYear:
                    return this.cachedWeeklyNoYearFormat;
                case DateHeaderCaptionFormat.Monthly:
                    return this.cachedMonthlyFormat;
                case DateHeaderCaptionFormat.Yearly:
                    return this.cachedYearlyFormat;
            }
            return this.cachedDailyFormat;
        }
        /// <summary>
        /// Stores into the same slot that GetCachedString reads for the same style.
        /// </summary>
        private void SetCachedString(DateHeaderCaptionFormat style, string value)
        {
            switch (style)
            {
                case DateHeaderCaptionFormat.Daily:
                    this.cachedDailyFormat = value;
                    return;
                case DateHeaderCaptionFormat.WeeklyWithYear:
                    this.cachedWeeklyWithYearFormat = value;
                    return;
                case DateHeaderCaptionFormat.WeeklyWithoutYear:
                    this.cachedWeeklyNoYearFormat = value;
                    return;
                case DateHeaderCaptionFormat.Monthly:
                    this.cachedMonthlyFormat = value;
                    return;
                case DateHeaderCaptionFormat.Yearly:
                    this.cachedYearlyFormat = value;
                    return;
            }
            this.cachedDailyFormat = value;
        }

        // Helper method that uses the named groups to determine
        //   which is matched for the match.
        private static string GroupNameFromMatch(Regex regex, Match match)
        {
            // Start at first group - the first group is always the zero-th match
            for (int i = 0; i < match.Groups.Count; i++)
            {
                Group group = match.Groups[i];

                // Group 0 is the whole Match, so it is skipped along with unsuccessful groups.
                // That leaves the named alternative that matched. ExplicitCapture keeps the inner
                // parentheses from adding groups.
                if (!group.Success || group.GetType() == typeof(Match))
                    continue;

                return regex.GroupNameFromNumber(i);
            }
            // Empty when no named group matched. The helper's default branch then skips the match.
            return string.Empty;
        }
    }
}
