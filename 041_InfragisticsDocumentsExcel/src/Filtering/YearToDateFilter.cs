using System;
using Infragistics.Documents.OfficeOpenXml.Excel;

namespace Infragistics.Documents.Excel.Filtering
{
    /// <summary>
    /// The YearToDateFilter filter allows you to show the rows with values between the first day
    /// of the year and tomorrow's date.
    /// </summary>
    public class YearToDateFilter : DateRangeFilter
    {
        internal YearToDateFilter(WorksheetTableColumn owner) : base(owner) { }

        internal YearToDateFilter(WorksheetTableColumn owner, DateTime start, DateTime end) : base(owner, start, end) { }

        internal override bool HasSameData(Filter filter)
        {
            if (this == filter)
                return true;

            // Only another year-to-date filter can match, even one from a different date range
            // filter type with equal dates.
            YearToDateFilter ytd = filter as YearToDateFilter;
            if (ytd == null)
                return false;

            return base.HasSameData(ytd);
        }

        internal override void ReinitializeRangeHelper(out DateTime start, out DateTime end)
        {
            // Takes the local date at midnight, so the range ignores the time of day. On
            // 2024-03-15 it gives a start of 2024-01-01 and an end of 2024-03-16, which makes
            // tomorrow the upper bound.
            DateTime now = DateTime.Now.Date;
            end = now.AddDays(1);
            start = new DateTime(now.Year, 1, 1);
        }

        internal override ST_DynamicFilterType Type2007
        {
            // This is the dynamic filter type written out when the workbook is saved.
            get { return ST_DynamicFilterType.yearToDate; }
        }
    }
}
