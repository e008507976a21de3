/*
 * Describes one date header on a printed schedule page: the date range it covers, the section it
 * belongs to, and the text and pixel height of its captions. Caption strings and their heights are
 * computed lazily on first read and then cached. Changing StartDate, EndDate or CaptionTemplate
 * clears all four caches through DirtyCaptions, so the next read recomputes them. Date captions
 * come from the print document's DateHeaderFormatManager, except timeline headers in Default or
 * DateRange style, which are built here from the timeline view's primary interval. AreaHeight
 * combines the measured caption heights with the optional month-view-multi size, padding and a
 * fixed border.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// DateHeaderInfo data class.
	/// </summary>
	internal class DateHeaderInfo
	{
		#region Private Members
		
		private DateHeaderSection section;
		/// <summary>
		/// With these defaults, start and end differ, so a Daily header has no day caption until
		/// both are set to the same value.
		/// </summary>
		private DateTime startDate = DateTime.MinValue;
		private DateTime endDate = DateTime.MaxValue;
		private string dateCaption = null;
		private string dayCaption = null;
		private bool includeMonthViewMulti = false;

		/// <summary>
		/// Sentinel meaning "not yet measured"; it is distinct from 0, which is a valid measured
		/// result and is also returned for a null caption.
		/// </summary>
		private const int CaptionHeightNeedsCalculation = -1;
		
		private int dateCaptionHeight = CaptionHeightNeedsCalculation;
		private int dayCaptionHeight = CaptionHeightNeedsCalculation;
		 
		private bool displayDateCaptions = true;
		private bool displayMonthViewMulti = true;
		private PrintManager printManager;
		private Margins padding;
		private string captionTemplate;

		/// <summary>
		/// Only its Height is used, adding 2 pixels to AreaHeight.
		/// </summary>
		private static readonly Size BorderSize = new Size(2, 2);
		#endregion // Private Members

		#region Constructor

		internal DateHeaderInfo(PrintManager printManager, DateHeaderSection section)
		{
			this.printManager = printManager;
			this.section = section;
		}

		#endregion //constructor

		#region Internal Properties

		internal DateHeaderSection Section
		{
			get { return this.section; }
		}

		internal DateTime StartDate
		{
			get { return this.startDate; }
			set
			{
				// Assigning the current value returns early, so the cached captions and heights
				// are kept.
				if (value == this.startDate)
					return;
				this.startDate = value;
				this.DirtyCaptions();
			}
		}

		internal DateTime EndDate
		{
			get { return this.endDate; }
			set
			{
				if (value == this.endDate)
					return;
				this.endDate = value;
				this.DirtyCaptions();
			}
		}

		internal string DateCaption
		{
			get
			{
				// Null means not yet built; if the builder itself returns null, nothing is cached
				// and it is rebuilt on every read.
				if (this.dateCaption == null)
					this.dateCaption = this.GetDateCaption();

				return this.dateCaption;
			}
		}

		internal string DayCaption
		{
			get
			{
				// Daily headers show the long weekday name only when start equals end, comparing
				// the full DateTime including time. CalendarDetails headers show the short weekday
				// name of the start date, whatever the end. Every other section has no day
				// caption, so DayCaptionHeight is 0.
				switch (this.section)
				{
					case DateHeaderSection.Daily:
						if (this.dayCaption == null)
						{
							// Returns without caching, so the check runs again on the next read.
							if (this.startDate != this.endDate)
								return null;

								UltraCalendarInfo calendarInfo = this.printManager.PrintDocument.CalendarInfo;
								this.dayCaption = calendarInfo.DaysOfWeek[this.startDate.DayOfWeek].LongDescriptionResolved;
						}

						break;
					case DateHeaderSection.CalendarDetails:
						if (this.dayCaption == null)
						{
							UltraCalendarInfo calendarInfo = this.printManager.PrintDocument.CalendarInfo;
							this.dayCaption = calendarInfo.DaysOfWeek[this.startDate.DayOfWeek].ShortDescriptionResolved;
						}
						break;
					default:
						return null;
				}

				return this.dayCaption;
			}
		}

		internal bool IncludeMonthViewMulti
		{
			get { return this.includeMonthViewMulti; }
			set { this.includeMonthViewMulti = value; }
		}

		internal int AreaHeight
		{
			get
			{
				// Captions stack vertically beside the month view, so the taller side wins.
				// Example: date 20 + day 15 = 35 against a month height of 30 gives 35; padding of
				// 4 top and 4 bottom makes 43; the border makes 45.
				int height = Math.Max(this.DateCaptionHeight + this.DayCaptionHeight, this.MonthViewMultiSize.Height);

				// Reads the field rather than Padding, so asking for the height never creates a
				// Margins object.
				if (this.padding != null)
					height += this.padding.Top + this.padding.Bottom;

				return height + BorderSize.Height;
			}
		}

		internal int DateCaptionHeight
		{
			get
			{
				// A null caption yields 0 without touching the measurement graphics.
				if (this.DateCaption == null)
					return 0;
				if (this.dateCaptionHeight == CaptionHeightNeedsCalculation)
					this.dateCaptionHeight = this.CalculateDateCaptionHeight();

				return this.dateCaptionHeight;
			}
		}

		internal int DayCaptionHeight
		{
			get
			{
				if (this.DayCaption == null)
					return 0;
				if (this.dayCaptionHeight == CaptionHeightNeedsCalculation)
					this.dayCaptionHeight = this.CalculateDayCaptionHeight();

				return this.dayCaptionHeight;
			}
		}

		internal Size MonthViewMultiSize
		{
			get
			{
				// Returning Size.Empty gives a height of 0, which then has no effect on the Max in
				// AreaHeight.
				if (!this.includeMonthViewMulti)
					return Size.Empty;
				return this.printManager.MonthViewMultiDateHeader.Size;
			}
		}

		internal Margins Padding
		{
			get
			{
				// Created on first access with zero margins, so callers can set values on the
				// returned object.
				if (this.padding == null)
					this.padding = new Margins(0, 0, 0, 0, false);
				return this.padding;
			}
		}

		internal bool HasPadding
		{
			get
			{
				// True only when padding has been created and its ShouldSerialize reports true.
				return this.padding != null && this.padding.ShouldSerialize();
			}
		}

		internal bool DisplayDateCaptions
		{
			get { return this.displayDateCaptions; }
			set { this.displayDateCaptions = value; }
		}

		internal bool DisplayMonthViewMulti
		{
			get { return this.displayMonthViewMulti; }
			set { this.displayMonthViewMulti = value; }
		}

		internal string CaptionTemplate
		{
			get { return this.captionTemplate; }
			set
			{
				// A template change dirties the caches because the template is applied inside the
				// cached date caption.
				if (value == this.captionTemplate)
					return;
				this.captionTemplate = value;
				this.DirtyCaptions();
			}
		}
		#endregion // Internal Properties

		#region Private/Internal Methods
		/// <summary>
		/// Heights are reset together with the strings because they are measurements of those
		/// strings.
		/// </summary>
		private void DirtyCaptions()
		{
			this.dateCaption = null;
			this.dayCaption = null;
			this.dateCaptionHeight = CaptionHeightNeedsCalculation;
			this.dayCaptionHeight = CaptionHeightNeedsCalculation;
		}

		private string GetDateCaption()
		{
			DateHeaderCaptionStyle captionStyle = this.printManager.PrintDocument.DateHeaderCaptionStyle;
			UltraSchedulePrintDocument doc = this.printManager.PrintDocument;
			DateHeaderFormatManager formatManager = doc.DateHeaderFormatManager;

			// Timeline headers in Default or DateRange style bypass the format manager and also
			// skip CaptionTemplate.
			if (this.section == DateHeaderSection.Timeline)
			{
				switch (captionStyle)
				{
					case DateHeaderCaptionStyle.Default:
					case DateHeaderCaptionStyle.DateRange:
						return GetTimelineViewDateCaption(this.printManager.TimelineView, this.startDate, this.endDate);
				}
			}

			// The template receives the caption as {0}; for example "Week of {0}" wraps the
			// formatted range.
			string caption = formatManager.GetDateCaption(captionStyle, this.section, this.startDate, this.endDate, doc.CalendarInfo);
			
			if (null != this.captionTemplate)
				return String.Format(this.captionTemplate, caption);

			return caption;
		}

		/// <summary>
		/// Picks the layout from the timeline's primary interval resolution and from whether the
		/// range stays within one day or one year. Some layouts span two lines.
		/// </summary>
		private static string GetTimelineViewDateCaption(UltraTimelineView control, DateTime start, DateTime end)
		{
			System.Globalization.DateTimeFormatInfo dtfi = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
			string monthFormat = dtfi.MonthDayPattern;

			string yearMonthFormat = string.Format("{0} {1}", monthFormat, "yyyy");
			string timePattern = TimeInterval.ShortTimePattern;
			// Strips minutes to leave an hour-only pattern. For example, "h:mm tt" becomes "hm tt"
			// after the first Replace and "h tt" after the second.
			string shortTimePattern = timePattern.Replace(":m", string.Empty);
			shortTimePattern = shortTimePattern.Replace("m", string.Empty);
			string dash = " - ";
			// True if either end has a non-zero minute.
			bool hasMinutes = start.Minute > 0 || end.Minute > 0;
			bool sameYear = start.Year == end.Year;
			bool sameMonth = sameYear && start.Month == end.Month;
			// Compares calendar dates only, independently of sameYear.
			bool sameDay = start.Date == end.Date;
			
			TimeScaleResolution unit = control.PrimaryInterval.TimeScaleResolution;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			switch (unit)
			{
				// Covers Minute, Hour and any resolution not listed below; end is passed through
				// ActivityBase.Ceiling before formatting.
				case TimeScaleResolution.Minute:case TimeScaleResolution.Hour:default:
					end = ActivityBase.Ceiling(end);

					// The full time pattern is used only at minute resolution with non-zero
					// minutes; otherwise the hour-only pattern is used.
					string format = unit == TimeScaleResolution.Minute && hasMinutes
						? timePattern : shortTimePattern;

					// Same day gives the date with year on one line and the time range on the
					// next. Other cases give two lines, start with a trailing dash and then end,
					// each as month-day plus time without a year.
					if (sameDay)
					{
						sb.AppendLine(start.ToString(yearMonthFormat));
						sb.AppendLine(string.Format("{0}{1}{2}",
							start.ToString(format), dash, end.ToString(format)));
					}
					else if (sameYear)
					{
						sb.AppendLine(string.Format("{0} {1} -", start.ToString(monthFormat), start.ToString(format)));
						
						sb.Append(string.Format("{0} {1}", end.ToString(monthFormat), end.ToString(format)));
					}
					else
					{
						string format2 = string.Format("{0} {1}", monthFormat, format);
						sb.AppendLine(string.Format("{0} {1}", start.ToString(format2), dash));
						sb.Append(end.ToString(format2));
					}
					break;
				// Same day gives the month-day with year. Same year gives one line, "start - end"
				// followed by the start year. Otherwise, two lines each carry their own year.
				case TimeScaleResolution.Day:case TimeScaleResolution.Week:
					if (sameDay)
						sb.AppendLine(start.ToString(yearMonthFormat));
					else if (sameYear)
						// Include the year so the user knows specifically which year
						// this date range belongs to.
						sb.Append(string.Format("{0}{1}{2} {3}",
							start.ToString(monthFormat), dash, end.ToString(monthFormat), start.Year));
					else
					{
						sb.AppendLine(string.Format("{0} {1}", start.ToString(yearMonthFormat), dash));
						sb.AppendLine(end.ToString(yearMonthFormat));
					}
					break;
				// Same year gives the full month names of start and end followed by the start
				// year. Otherwise the culture's year-month pattern is used for each end, or for
				// the start alone on the same day.
				case TimeScaleResolution.Month:case TimeScaleResolution.Year:
					// This is the culture's year-month pattern and
					// includes the month.
					string yearMonthPattern = dtfi.YearMonthPattern;

					if (sameDay)
						sb.AppendLine(start.ToString(yearMonthPattern));
					else if (sameYear)
						sb.Append(string.Format("{0}{1}{2} {3}",
							start.ToString("MMMM"), dash,end.ToString("MMMM"), start.Year));
					else
						sb.Append(string.Format("{0}{1}{2}",
                            start.ToString(yearMonthPattern), dash, end.ToString(yearMonthPattern)));
					break;
			}

			return sb.ToString();
		}

		private static string GetFormattedDateTimeRange( DateTime start, DateTime end, string format )
		{
			return string.Format("{0} {1}\r\n{2}", start.ToString(format), " - ", end.ToString(format));
		}

		/// <summary>
		/// Measures with the LineLimit flag using the date caption font, then rounds up through
		/// Size.Ceiling, so a height of 14.2 becomes 15.
		/// </summary>
		private int CalculateDateCaptionHeight()
		{
			string caption = this.DateCaption;
			Graphics graphics = this.printManager.GetMeasurementGraphics();
			Font font = this.printManager.DateCaptionFont;

			const GdiDrawStringFlags drawFlags = GdiDrawStringFlags.LineLimit;
			SizeF  size = DrawUtility.MeasureString(graphics, caption, font, drawFlags);
			return Size.Ceiling(size).Height;
		}

		/// <summary>
		/// Same measurement as the date caption, but with DayCaptionFont.
		/// </summary>
		private int CalculateDayCaptionHeight()
		{
			string caption = this.DayCaption;
			Graphics graphics = this.printManager.GetMeasurementGraphics();
			Font font = this.printManager.DayCaptionFont;

			const GdiDrawStringFlags drawFlags = GdiDrawStringFlags.LineLimit;
			SizeF size = DrawUtility.MeasureString(graphics, caption, font, drawFlags);
			return Size.Ceiling(size).Height;
		}
		#endregion // Private/Internal Methods
	}
}
