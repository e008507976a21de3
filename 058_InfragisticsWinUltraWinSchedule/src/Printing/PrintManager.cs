using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// Drives a print of an <see cref="UltraSchedulePrintDocument"/>: works out the dates, owners, calendar
	/// details and memos of each page, lays the page out in an <see cref="UltraSchedulePrintControl"/>, and
	/// draws the schedule controls that the page's place holders stand for.
	/// </summary>
	internal class PrintManager : IDisposable
	{
		#region Member Variables

		private UltraSchedulePrintDocument document;
		private UltraSchedulePrintControl printControl;
		private PrintPageInfo pageInfo;
		private TimelinePrintInfo timelineInfo;

		private UltraDayView dayView;
		private UltraWeekView weekView;
		private UltraMonthViewSingle monthViewSingle;
		private UltraMonthViewMulti monthViewMulti;
		private UltraMonthViewMulti monthViewMultiDateHeader;
		private UltraTimelineView timelineView;

		private DateHeaderInfo dateHeaderInfoDaily;
		private DateHeaderInfo dateHeaderInfoWeekly;
		private DateHeaderInfo dateHeaderInfoMonthly;
		private DateHeaderInfo dateHeaderInfoYearly;
		private DateHeaderInfo dateHeaderInfoCalendarDetails;
		private DateHeaderInfo dateHeaderInfoTimeline;

		private Bitmap measurementBitmap;
		private Graphics measurementGraphics;
		private Font dateCaptionFont;
		private Font dayCaptionFont;

		private Owner[] owners;
		private List<DateTime> detailDates;
		private Owner[] ownersInPage;
		private CalendarDetailItem[] currentCalendarDetails;
		private MemoItem[] currentMemoItems;
		private int maximumCalendarSectionHeight = int.MaxValue;

		// The active day of the calendar info before the print; the month view single shows the week of the
		// active day, so the print moves it and puts it back at the end.
		private Day originalActiveDay;

		#endregion Member Variables

		#region Constructor

		internal PrintManager(UltraSchedulePrintDocument document)
		{
			this.document = document;
		}

		#endregion Constructor

		#region Properties

		internal UltraSchedulePrintDocument PrintDocument
		{
			get { return this.document; }
		}

		/// <summary>
		/// The number of physical pages one logical page (a day, week or month) is printed on.
		/// </summary>
		internal int PagesInLogicalPage
		{
			get { return this.pageInfo == null ? 1 : this.pageInfo.PagesPerLogicalPage; }
		}

		/// <summary>
		/// The page of the logical page being printed, from 1.
		/// </summary>
		internal int PageInProgress
		{
			get { return this.pageInfo == null || this.pageInfo.PageInProgress == 0 ? 1 : this.pageInfo.PageInProgress; }
		}

		internal DateTime PageStartDate
		{
			get { return this.pageInfo == null ? DateTime.Today : this.pageInfo.CurrentPageStartDate; }
		}

		internal DateTime PageEndDate
		{
			get { return this.pageInfo == null ? DateTime.Today : this.pageInfo.CurrentPageEndDate; }
		}

		internal Owner[] OwnersInPage
		{
			get { return this.ownersInPage; }
		}

		internal CalendarDetailItem[] CurrentCalendarDetails
		{
			get { return this.currentCalendarDetails; }
		}

		internal MemoItem[] CurrentMemoItems
		{
			get { return this.currentMemoItems; }
		}

		internal int MaximumCalendarSectionHeight
		{
			get { return this.maximumCalendarSectionHeight; }
		}

		internal Font NoteFont
		{
			get { return this.PrintControl.Font; }
		}

		internal Font DateCaptionFont
		{
			get
			{
				if (this.dateCaptionFont == null)
					this.dateCaptionFont = this.ResolveFont(true);
				return this.dateCaptionFont;
			}
		}

		internal Font DayCaptionFont
		{
			get
			{
				if (this.dayCaptionFont == null)
					this.dayCaptionFont = this.ResolveFont(false);
				return this.dayCaptionFont;
			}
		}

		private UltraSchedulePrintControl PrintControl
		{
			get
			{
				if (this.printControl == null)
					this.printControl = new UltraSchedulePrintControl(this.document);
				return this.printControl;
			}
		}

		#region Schedule controls

		internal UltraDayView DayView
		{
			get
			{
				if (this.dayView == null)
					this.dayView = this.InitializeControl(new UltraDayView());
				return this.dayView;
			}
		}

		internal UltraWeekView WeekView
		{
			get
			{
				if (this.weekView == null)
					this.weekView = this.InitializeControl(new UltraWeekView());
				return this.weekView;
			}
		}

		internal UltraMonthViewSingle MonthViewSingle
		{
			get
			{
				if (this.monthViewSingle == null)
					this.monthViewSingle = this.InitializeControl(new UltraMonthViewSingle());
				return this.monthViewSingle;
			}
		}

		internal UltraMonthViewMulti MonthViewMulti
		{
			get
			{
				if (this.monthViewMulti == null)
					this.monthViewMulti = this.InitializeControl(new UltraMonthViewMulti());
				return this.monthViewMulti;
			}
		}

		internal UltraMonthViewMulti MonthViewMultiDateHeader
		{
			get
			{
				if (this.monthViewMultiDateHeader == null)
				{
					// Assigned before it is initialized, so IsDateHeaderMonthViewMulti knows it while the
					// document initializes it.
					this.monthViewMultiDateHeader = new UltraMonthViewMulti();
					this.InitializeControl(this.monthViewMultiDateHeader);
					this.monthViewMultiDateHeader.Size = this.GetDateHeaderCalendarSize(this.monthViewMultiDateHeader);
				}
				return this.monthViewMultiDateHeader;
			}
		}

		internal UltraTimelineView TimelineView
		{
			get
			{
				if (this.timelineView == null)
					this.timelineView = this.InitializeControl(new UltraTimelineView());
				return this.timelineView;
			}
		}

		#endregion Schedule controls

		#region Date headers

		internal DateHeaderInfo DateHeaderInfoDaily
		{
			get { return this.GetDateHeaderInfo(ref this.dateHeaderInfoDaily, DateHeaderSection.Daily); }
		}

		internal DateHeaderInfo DateHeaderInfoWeekly
		{
			get { return this.GetDateHeaderInfo(ref this.dateHeaderInfoWeekly, DateHeaderSection.Weekly); }
		}

		internal DateHeaderInfo DateHeaderInfoMonthly
		{
			get { return this.GetDateHeaderInfo(ref this.dateHeaderInfoMonthly, DateHeaderSection.Monthly); }
		}

		internal DateHeaderInfo DateHeaderInfoYearly
		{
			get { return this.GetDateHeaderInfo(ref this.dateHeaderInfoYearly, DateHeaderSection.Yearly); }
		}

		internal DateHeaderInfo DateHeaderInfoCalendarDetails
		{
			get { return this.GetDateHeaderInfo(ref this.dateHeaderInfoCalendarDetails, DateHeaderSection.CalendarDetails); }
		}

		internal DateHeaderInfo DateHeaderInfoTimeline
		{
			get { return this.GetDateHeaderInfo(ref this.dateHeaderInfoTimeline, DateHeaderSection.Timeline); }
		}

		#endregion Date headers

		#endregion Properties

		#region Print operation

		/// <summary>
		/// Works out the dates (or activities) to print. Returns false when there is nothing to print.
		/// </summary>
		internal bool BeginPrint()
		{
			UltraSchedulePrintDocument doc = this.document;
			UltraCalendarInfo calendarInfo = doc.CalendarInfo;

			this.originalActiveDay = calendarInfo.ActiveDay;
			this.owners = GetVisibleOwners(calendarInfo);

			int pagesPerLogicalPage = 1;
			switch (doc.PrintStyle)
			{
				case SchedulePrintStyle.Daily:
					pagesPerLogicalPage = doc.MaximumPagesPerDay;
					break;
				case SchedulePrintStyle.Weekly:
					pagesPerLogicalPage = doc.MaximumPagesPerWeek;
					break;
				case SchedulePrintStyle.Monthly:
					pagesPerLogicalPage = doc.MaximumPagesPerMonth;
					break;
			}

			this.pageInfo = new PrintPageInfo(pagesPerLogicalPage);

			DateTime start, end;
			GetPrintRange(doc, out start, out end);

			List<DateTime> dates = new List<DateTime>();
			switch (doc.PrintStyle)
			{
				case SchedulePrintStyle.Weekly:
					// A week view lays its weeks out from its own first day (Monday when weeks start on Sunday).
					for (DateTime date = doc.WeeklyLayoutStyle == WeeklyLayoutStyle.WeekView ? this.WeekView.GetFirstVisibleDateInWeekFromDate(start) : this.GetWeekStart(start); date <= end; date = date.AddDays(7))
						dates.Add(date);
					break;
				case SchedulePrintStyle.Monthly:
					for (DateTime date = new DateTime(start.Year, start.Month, 1); date <= end; date = date.AddMonths(1))
						dates.Add(date);
					break;
				case SchedulePrintStyle.Yearly:
					for (DateTime date = new DateTime(start.Year, 1, 1); date <= end; date = date.AddYears(1))
						dates.Add(date);
					break;
				case SchedulePrintStyle.Timeline:
					this.timelineInfo = new TimelinePrintInfo(start, end.AddDays(1));
					// The first page's range; each page adds the next one (AddNextTimelineRange).
					this.timelineInfo.PrintRanges = new List<DateTimeRange>();
					this.timelineInfo.PrintRanges.Add(this.timelineInfo.FullRange);
					this.timelineInfo.PageInfoCalculated = true;
					dates.Add(start);
					break;
				case SchedulePrintStyle.Memo:
					dates.Add(start);
					this.pageInfo.Appointments = this.GetMemoAppointments(start, end);
					break;
				default:
					// Daily, tri-fold and calendar details go day by day, over the days of week printed.
					for (DateTime date = start; date <= end; date = date.AddDays(1))
					{
						if (doc.IsDayOfWeekVisible(date.DayOfWeek))
							dates.Add(date);
					}
					break;
			}

			if (dates.Count == 0)
				return false;

			// A tri-fold page per owner prints each date once for every owner.
			if (doc.PrintStyle == SchedulePrintStyle.TriFold && doc.TriFoldLayoutStyle == TriFoldLayoutStyle.PagePerOwner)
				this.pageInfo.CurrentPageLastOwnerIndex = Math.Max(0, this.owners.Length - 1);

			this.pageInfo.DatesToPrint = dates.ToArray();
			this.pageInfo.DateIndex = 0;
			this.pageInfo.HasMorePagesToPrint = true;

			if (doc.PrintStyle == SchedulePrintStyle.CalendarDetails)
				this.pageInfo.Appointments = this.GetCalendarDetailsAppointments(this.pageInfo.DatesToPrint);

			return doc.PrintStyle != SchedulePrintStyle.Memo || this.pageInfo.Appointments.Length > 0;
		}

		/// <summary>
		/// Sets the dates and owners of the page about to be printed.
		/// </summary>
		internal void PrintPageStart(Infragistics.Win.Printing.PagePrintingEventArgs e)
		{
			PrintPageInfo info = this.pageInfo;
			if (info == null)
				return;

			info.StorePageInProgress();

			DateTime date = info.DatesToPrint[Math.Min(info.DateIndex, info.DatesToPrint.Length - 1)];
			DateTime pageEnd = date;

			switch (this.document.PrintStyle)
			{
				case SchedulePrintStyle.Weekly:
					pageEnd = date.AddDays(6);
					break;
				case SchedulePrintStyle.Monthly:
					pageEnd = date.AddMonths(1).AddDays(-1);
					break;
				case SchedulePrintStyle.Yearly:
					pageEnd = date.AddYears(1).AddDays(-1);
					break;
				case SchedulePrintStyle.Timeline:
					pageEnd = this.timelineInfo.FullRange.EndDateTime.Date.AddDays(-1);
					break;
				case SchedulePrintStyle.Memo:
				case SchedulePrintStyle.CalendarDetails:
					pageEnd = info.DatesToPrint[info.DatesToPrint.Length - 1];
					break;
			}

			info.CurrentPageStartDate = date;
			info.CurrentPageEndDate = pageEnd;

			if (this.document.PrintStyle == SchedulePrintStyle.TriFold && this.document.TriFoldLayoutStyle == TriFoldLayoutStyle.PagePerOwner && this.owners.Length > 0)
				this.ownersInPage = new Owner[] { this.owners[info.CurrentOwnerIndex] };
			else
				this.ownersInPage = this.owners;

			this.InitializeDateHeaders(date, pageEnd);
		}

		/// <summary>
		/// Lays the page out in the print control and draws it, with the schedule controls of its place
		/// holders, into the page.
		/// </summary>
		internal void PrintPage(PrintPageEventArgs e)
		{
			if (this.pageInfo == null)
				return;

			Rectangle bounds = e.MarginBounds;
			this.maximumCalendarSectionHeight = bounds.Height;

			switch (this.document.PrintStyle)
			{
				case SchedulePrintStyle.CalendarDetails:
					this.currentCalendarDetails = this.GetPageCalendarDetails(bounds.Width, bounds.Height);
					break;
				case SchedulePrintStyle.Memo:
					this.currentMemoItems = this.GetPageMemoItems(bounds.Width, bounds.Height);
					break;
				default:
					this.InitializeScheduleControls();
					break;
			}

			UltraSchedulePrintControl control = this.PrintControl;
			control.Size = bounds.Size;

			Graphics g = e.Graphics;
			GraphicsState state = g.Save();
			try
			{
				g.TranslateTransform(bounds.X, bounds.Y);

				ControlUIElementBase element = control.UIElement;
				element.DirtyChildElements();
				if (this.document.PrintStyle == SchedulePrintStyle.Timeline)
					this.AddNextTimelineRange(element);
				element.Draw(g, new Rectangle(Point.Empty, bounds.Size));

				this.DrawPlaceHolders(g, element);
			}
			finally
			{
				g.Restore(state);
			}

			e.HasMorePages = this.HasMorePages;
		}

		/// <summary>
		/// Moves on to the next page once a page is printed.
		/// </summary>
		internal void PrintPageEnd(Infragistics.Win.Printing.PagePrintedEventArgs e)
		{
			PrintPageInfo info = this.pageInfo;
			if (info == null)
				return;

			bool lastOfLogicalPage = info.IsLastPageInLogicalPage;
			info.IncrementLogicalPage();

			// The pages of one logical page print the same dates.
			if (!lastOfLogicalPage)
				return;

			switch (this.document.PrintStyle)
			{
				case SchedulePrintStyle.CalendarDetails:
				case SchedulePrintStyle.Memo:
					// These go on while activities are left; their page builders move the index.
					info.HasMorePagesToPrint = info.AppointmentIndex < info.Appointments.Length;
					return;
				case SchedulePrintStyle.Timeline:
					// The timeline goes on while ranges of its span are left.
					this.timelineInfo.CurrentPageIndex++;
					info.HasMorePagesToPrint = this.timelineInfo.CurrentPageIndex < this.timelineInfo.PrintRanges.Count;
					return;
			}

			if (this.document.PrintStyle == SchedulePrintStyle.TriFold &&
				info.CurrentOwnerIndex < info.CurrentPageLastOwnerIndex)
			{
				info.CurrentOwnerIndex++;
				return;
			}

			info.CurrentOwnerIndex = 0;
			info.DateIndex++;
			info.HasMorePagesToPrint = info.DateIndex < info.DatesToPrint.Length;
		}

		/// <summary>
		/// Ends the print; the calendar info's active day is put back.
		/// </summary>
		internal void EndPrint()
		{
			UltraCalendarInfo calendarInfo = this.document.CalendarInfo;
			if (this.originalActiveDay != null && calendarInfo.ActiveDay != this.originalActiveDay)
				calendarInfo.ActiveDay = this.originalActiveDay;

			this.pageInfo = null;
		}

		private bool HasMorePages
		{
			get
			{
				PrintPageInfo info = this.pageInfo;

				// Another page of the same logical page follows.
				if (!info.IsLastPageInLogicalPage)
					return true;

				switch (this.document.PrintStyle)
				{
					case SchedulePrintStyle.CalendarDetails:
					case SchedulePrintStyle.Memo:
						return info.AppointmentIndex < info.Appointments.Length;
					case SchedulePrintStyle.Timeline:
						return this.timelineInfo.CurrentPageIndex + 1 < this.timelineInfo.PrintRanges.Count;
				}

				if (this.document.PrintStyle == SchedulePrintStyle.TriFold && info.CurrentOwnerIndex < info.CurrentPageLastOwnerIndex)
					return true;

				return info.DateIndex + 1 < info.DatesToPrint.Length;
			}
		}

		#endregion Print operation

		#region Methods

		internal bool IsDateHeaderMonthViewMulti(UltraMonthViewMulti control)
		{
			return control != null && control == this.monthViewMultiDateHeader;
		}

		/// <summary>
		/// The graphics that text is measured with during the print.
		/// </summary>
		internal Graphics GetMeasurementGraphics()
		{
			if (this.measurementGraphics == null)
			{
				this.measurementBitmap = new Bitmap(1, 1);
				this.measurementGraphics = Graphics.FromImage(this.measurementBitmap);
			}
			return this.measurementGraphics;
		}

		/// <summary>
		/// The index of the time slot of the given interval that holds <paramref name="time"/> in a logical
		/// day that starts at <paramref name="offset"/>.
		/// </summary>
		internal static int GetTimeSlotIndex(TimeSlotInterval interval, TimeSpan time, TimeSpan offset)
		{
			int minutes = (int)(time - offset).TotalMinutes % (24 * 60);
			if (minutes < 0)
				minutes += 24 * 60;
			return minutes / (int)interval;
		}

		private T InitializeControl<T>(T control) where T : UltraScheduleControlBase
		{
			this.document.OnScheduleControlCreated(control);
			return control;
		}

		private DateHeaderInfo GetDateHeaderInfo(ref DateHeaderInfo info, DateHeaderSection section)
		{
			if (info == null)
			{
				info = new DateHeaderInfo(this, section);
				info.StartDate = this.PageStartDate;
				info.EndDate = this.PageEndDate;
				// The daily, weekly and monthly headers show the months around the page, as a calendar does.
				info.IncludeMonthViewMulti = section == DateHeaderSection.Daily || section == DateHeaderSection.Weekly;
			}
			return info;
		}

		private void InitializeDateHeaders(DateTime start, DateTime end)
		{
			foreach (DateHeaderInfo info in new DateHeaderInfo[] { this.DateHeaderInfoDaily, this.DateHeaderInfoWeekly,
				this.DateHeaderInfoMonthly, this.DateHeaderInfoYearly, this.DateHeaderInfoTimeline })
			{
				info.StartDate = start;
				info.EndDate = end;
			}

			if (this.DateHeaderInfoDaily.IncludeMonthViewMulti || this.DateHeaderInfoWeekly.IncludeMonthViewMulti)
				this.MonthViewMultiDateHeader.FirstMonth = this.document.CalendarInfo.GetMonth(start);
		}

		/// <summary>
		/// The size of the date header's calendar: its months side by side, each of seven days of the minimum
		/// day width, over a row for the month caption, one for the day names and six weeks.
		/// </summary>
		private Size GetDateHeaderCalendarSize(UltraMonthViewMulti control)
		{
			Size months = control.MonthDimensions;
			Size padding = control.MonthPadding;
			int dayWidth = Math.Max(control.MinimumDaySize.Width, 18);
			int lineHeight;
			using (Font font = control.Appearance.FontData.CreateFont(this.PrintControl.Font))
				lineHeight = Size.Ceiling(DrawUtility.MeasureString(this.GetMeasurementGraphics(), "Wj", font ?? this.PrintControl.Font, GdiDrawStringFlags.LineLimit)).Height + 2;

			return new Size(months.Width * (7 * dayWidth + 2 * padding.Width), months.Height * (8 * lineHeight + 2 * padding.Height));
		}

		private Font ResolveFont(bool dateCaption)
		{
			AppearanceData appearance = new AppearanceData();
			AppearancePropFlags requestedProps = AppearancePropFlags.FontData;

			if (dateCaption)
				this.document.ResolveDateHeaderAreaAppearance(ref appearance, ref requestedProps);
			else
				this.document.ResolveDateHeaderDayAppearance(ref appearance, ref requestedProps);

			Font font = appearance.CreateFont(this.PrintControl.Font);
			return font ?? this.PrintControl.Font;
		}

		/// <summary>
		/// The dates of the print: the document's dates for a custom range, else the selected dates (the
		/// active day when none is selected).
		/// </summary>
		internal static void GetPrintRange(UltraSchedulePrintDocument document, out DateTime start, out DateTime end)
		{
			UltraCalendarInfo calendarInfo = document.CalendarInfo;

			if (document.PrintRange == SchedulePrintRange.Custom && document.StartDate != DateTime.MinValue)
			{
				start = document.StartDate.Date;
				end = document.EndDate.Date;
				return;
			}

			SelectedDateRanges ranges = calendarInfo.SelectedDateRanges;
			if (ranges.Count > 0)
			{
				start = DateTime.MaxValue;
				end = DateTime.MinValue;
				for (int i = 0; i < ranges.Count; i++)
				{
					if (ranges[i].StartDate < start)
						start = ranges[i].StartDate.Date;
					if (ranges[i].EndDate > end)
						end = ranges[i].EndDate.Date;
				}
				return;
			}

			start = end = calendarInfo.ActiveDay != null ? calendarInfo.ActiveDay.Date : DateTime.Today;
		}

		private DateTime GetWeekStart(DateTime date)
		{
			int firstDay = (int)this.document.CalendarInfo.FirstDayOfWeekResolved;
			int offset = ((int)date.DayOfWeek - firstDay + 7) % 7;
			return date.AddDays(-offset);
		}

		private static Owner[] GetVisibleOwners(UltraCalendarInfo calendarInfo)
		{
			List<Owner> list = new List<Owner>();
			foreach (Owner owner in calendarInfo.VisibleOwners)
				list.Add(owner);
			return list.ToArray();
		}

		/// <summary>
		/// Shows the page's dates in the schedule controls the page's sections host.
		/// </summary>
		private void InitializeScheduleControls()
		{
			UltraSchedulePrintDocument doc = this.document;
			UltraCalendarInfo calendarInfo = doc.CalendarInfo;
			DateTime start = this.PageStartDate;
			DateTime end = this.PageEndDate;
			SchedulePrintStyle style = doc.PrintStyle;

			bool dayView = style == SchedulePrintStyle.Daily || style == SchedulePrintStyle.TriFold ||
				(style == SchedulePrintStyle.Weekly && doc.WeeklyLayoutStyle == WeeklyLayoutStyle.DayView);
			bool weekView = style == SchedulePrintStyle.TriFold ||
				(style == SchedulePrintStyle.Weekly && doc.WeeklyLayoutStyle == WeeklyLayoutStyle.WeekView);
			bool monthViewSingle = style == SchedulePrintStyle.Monthly || style == SchedulePrintStyle.TriFold ||
				(style == SchedulePrintStyle.Weekly && doc.WeeklyLayoutStyle == WeeklyLayoutStyle.MonthView);

			if (dayView)
			{
				// A day view of a weekly print shows the visible days of the week; the others one day.
				List<DateTime> dates = new List<DateTime>();
				DateTime last = style == SchedulePrintStyle.Weekly ? end : start;
				for (DateTime date = start; date <= last; date = date.AddDays(1))
				{
					if (doc.IsDayOfWeekVisible(date.DayOfWeek))
						dates.Add(date);
				}
				UltraDayView view = this.DayView;
				view.InitializeVisibleDays(dates.ToArray());
				view.FirstVisibleTimeSlotIndex = GetTimeSlotIndex(view.TimeSlotInterval, doc.StartTimeResolved, calendarInfo.LogicalDayOffset);
			}

			if (weekView)
				this.WeekView.VisibleWeek = calendarInfo.GetWeek(start);

			if (monthViewSingle)
			{
				// The month view shows the weeks from the active day's week on.
				Day day = calendarInfo.GetDay(start, true);
				if (calendarInfo.ActiveDay != day)
					calendarInfo.ActiveDay = day;
			}

			if (style == SchedulePrintStyle.Yearly || (style == SchedulePrintStyle.TriFold && this.IsTriFoldStyle(TriFoldSectionStyle.Yearly)))
			{
				// A year shows its twelve months, three across; a tri-fold section the months that fit.
				if (style == SchedulePrintStyle.Yearly)
				{
					this.MonthViewMulti.ResizeMode = ResizeMode.UseMonthDimensions;
					this.MonthViewMulti.MonthDimensions = new Size(3, 4);
				}
				this.MonthViewMulti.FirstMonth = calendarInfo.GetMonth(start);
			}

			if (style == SchedulePrintStyle.Timeline)
			{
				UltraTimelineView view = this.TimelineView;
				DateTimeRange range = this.timelineInfo.CurrentPrintRange;
				if (range != null)
					view.EnsureDateTimeVisible(range.StartDateTime, true);
				int top = this.timelineInfo.GetTopOwnerIndex(Math.Max(1, this.owners.Length));
				if (top < this.owners.Length)
					view.EnsureOwnerVisible(this.owners[top], true, false);
			}
		}

		/// <summary>
		/// The span goes on, on the next page, from the first column the page does not show whole; the view takes
		/// its place holder's size first, and the page's date header names the times of the columns it shows whole.
		/// </summary>
		private void AddNextTimelineRange(ControlUIElementBase element)
		{
			UltraTimelineView view = this.TimelineView;
			element.Rect = element.Control.ClientRectangle;
			UIElement placeHolder = element.GetDescendant(typeof(ScheduleControlPlaceHolderUIElement), null);
			if (placeHolder != null)
				view.Size = placeHolder.Rect.Size;
			DateTime scrollPosition;
			int columns, firstColumnOffset, lastColumnRemainder;
			DateTimeRange shown = view.ScrollManager.GetVisibleDateTimeRange(out scrollPosition, out columns, out firstColumnOffset, out lastColumnRemainder);
			DateTime next = view.PrimaryInterval.GetNextDate(shown.StartDateTime, Math.Max(1, lastColumnRemainder > 0 ? columns - 1 : columns));
			this.DateHeaderInfoTimeline.StartDate = shown.StartDateTime;
			this.DateHeaderInfoTimeline.EndDate = next.AddSeconds(-1);
			element.DirtyChildElements();
			if (next < this.timelineInfo.FullRange.EndDateTime)
				this.timelineInfo.PrintRanges.Add(new DateTimeRange(next, this.timelineInfo.FullRange.EndDateTime));
		}

		private bool IsTriFoldStyle(TriFoldSectionStyle sectionStyle)
		{
			return this.document.TriFoldStyleLeft == sectionStyle ||
				this.document.TriFoldStyleCenter == sectionStyle ||
				this.document.TriFoldStyleRight == sectionStyle;
		}

		/// <summary>
		/// Draws the schedule control of each place holder of the laid out page at the place holder's rect.
		/// </summary>
		private void DrawPlaceHolders(Graphics g, UIElement element)
		{
			if (element.ChildElements == null)
				return;

			foreach (UIElement child in element.ChildElements)
			{
				ScheduleControlPlaceHolderUIElement placeHolder = child as ScheduleControlPlaceHolderUIElement;
				if (placeHolder == null)
				{
					this.DrawPlaceHolders(g, child);
					continue;
				}

				UltraScheduleControlBase control = placeHolder.ScheduleControl;
				Rectangle rect = placeHolder.Rect;
				if (control == null || rect.Width <= 0 || rect.Height <= 0)
					continue;

				control.Size = rect.Size;

				GraphicsState state = g.Save();
				try
				{
					g.TranslateTransform(rect.X, rect.Y);
					g.IntersectClip(new Rectangle(Point.Empty, rect.Size));
					ControlUIElementBase controlElement = control.UIElement;
					controlElement.DirtyChildElements();
					controlElement.Draw(g, new Rectangle(Point.Empty, rect.Size));
				}
				finally
				{
					g.Restore(state);
				}
			}
		}

		#endregion Methods

		#region Calendar details

		/// <summary>
		/// The appointments of each printed date, in date order; an appointment of several days is listed
		/// under each of them (<see cref="detailDates"/> holds the date of each entry).
		/// </summary>
		private Appointment[] GetCalendarDetailsAppointments(DateTime[] dates)
		{
			List<Appointment> list = new List<Appointment>();
			this.detailDates = new List<DateTime>();
			foreach (DateTime date in dates)
			{
				foreach (Appointment appointment in this.document.CalendarInfo.GetAppointmentsInRange(date, date.AddDays(1).AddTicks(-1), this.owners))
				{
					list.Add(appointment);
					this.detailDates.Add(date);
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// The calendar details that fit on a page of the given size, from the next one not printed; each day
		/// starts with its date header.
		/// </summary>
		private CalendarDetailItem[] GetPageCalendarDetails(int width, int height)
		{
			PrintPageInfo info = this.pageInfo;
			Graphics graphics = this.GetMeasurementGraphics();
			Font font = this.PrintControl.Font;
			List<CalendarDetailItem> items = new List<CalendarDetailItem>();
			// Each page starts with the date header of its first item.
			DateTime lastDate = DateTime.MinValue;
			DateTime firstDate = DateTime.MinValue;
			int used = 0;

			while (info.AppointmentIndex < info.Appointments.Length)
			{
				Appointment appointment = info.Appointments[info.AppointmentIndex];
				DateTime date = this.detailDates[info.AppointmentIndex];
				CalendarDetailItem item = new CalendarDetailItem(appointment, this);
				item.IsFirstInstance = appointment.StartDateTime.Date == date || info.AppointmentIndex == 0;

				int itemHeight = 0;
				if (date != lastDate)
				{
					DateHeaderInfo header = new DateHeaderInfo(this, DateHeaderSection.CalendarDetails);
					header.StartDate = header.EndDate = date;
					item.DateHeader = header;
					itemHeight += header.AreaHeight + UltraSchedulePrintDocument.PostCalendarDetailDateHeaderSpacing;
				}

				item.TimeRange = appointment.AllDayEvent
					? string.Empty
					: string.Format("{0} - {1}", appointment.StartDateTime.ToShortTimeString(), appointment.EndDateTime.ToShortTimeString());
				item.AppointmentInfo = string.IsNullOrEmpty(appointment.Location)
					? appointment.Subject
					: string.Format("{0} ({1})", appointment.Subject, appointment.Location);
				item.Description = appointment.Description;

				item.AppointmentTimeRangeWidth = Size.Ceiling(DrawUtility.MeasureString(graphics, "00:00 XX - 00:00 XX", font, GdiDrawStringFlags.LineLimit)).Width;
				int detailWidth = Math.Max(1, width - item.AppointmentTimeRangeWidth - UltraSchedulePrintDocument.IntraCalendarDetailSpacingX);
				item.AppointmentHeaderHeight = MeasureHeight(graphics, item.AppointmentInfo, font, detailWidth);
				item.AppointmentDetailsHeight = string.IsNullOrEmpty(item.Description) ? 0 : MeasureHeight(graphics, item.Description, font, detailWidth);
				item.TotalAppointmentHeight = item.AppointmentHeaderHeight + UltraSchedulePrintDocument.IntraCalendarDetailSpacingY + item.AppointmentDetailsHeight;
				itemHeight += item.TotalAppointmentHeight + UltraSchedulePrintDocument.InterCalendarDetailItemSpacing;

				// An item that does not fit goes to the next page, unless it is the first of the page.
				if (items.Count > 0 && used + itemHeight > height)
					break;

				if (items.Count == 0)
					firstDate = date;
				items.Add(item);
				used += itemHeight;
				lastDate = date;
				info.AppointmentIndex++;
			}

			if (items.Count > 0)
			{
				info.CurrentPageStartDate = firstDate;
				info.CurrentPageEndDate = lastDate;
			}
			return items.ToArray();
		}

		private static int MeasureHeight(Graphics graphics, string text, Font font, int width)
		{
			if (string.IsNullOrEmpty(text))
				text = " ";
			return (int)Math.Ceiling(graphics.MeasureString(text, font, width).Height);
		}

		#endregion Calendar details

		#region Memo

		/// <summary>
		/// The appointments of a memo print: the selected ones, else those in the print range.
		/// </summary>
		private Appointment[] GetMemoAppointments(DateTime start, DateTime end)
		{
			UltraCalendarInfo calendarInfo = this.document.CalendarInfo;
			List<Appointment> list = new List<Appointment>();

			if (calendarInfo.SelectedAppointments.Count > 0)
			{
				for (int i = 0; i < calendarInfo.SelectedAppointments.Count; i++)
					list.Add(calendarInfo.SelectedAppointments[i]);
			}
			else
			{
				foreach (Appointment appointment in calendarInfo.GetAppointmentsInRange(start, end.AddDays(1).AddTicks(-1), this.owners))
					list.Add(appointment);
			}
			return list.ToArray();
		}

		/// <summary>
		/// The memos that fit on a page of the given size, from the next one not printed.
		/// </summary>
		private MemoItem[] GetPageMemoItems(int width, int height)
		{
			PrintPageInfo info = this.pageInfo;
			Graphics graphics = this.GetMeasurementGraphics();
			Font font = this.PrintControl.Font;
			List<MemoItem> items = new List<MemoItem>();
			int used = 0;

			int labelWidth = 0;
			foreach (string label in new string[] { "PrintMemoLabel_Subject", "PrintMemoLabel_Location", "PrintMemoLabel_Start",
				"PrintMemoLabel_End", "PrintMemoLabel_Recurrence", "PrintMemoLabel_RecurrencePattern" })
				labelWidth = Math.Max(labelWidth, Size.Ceiling(DrawUtility.MeasureString(graphics, SR.GetString(label), font, GdiDrawStringFlags.LineLimit)).Width);
			int valueWidth = Math.Max(1, width - labelWidth - UltraSchedulePrintDocument.IntraMemoLabelSpacingX);

			while (info.AppointmentIndex < info.Appointments.Length)
			{
				Appointment appointment = info.Appointments[info.AppointmentIndex];
				MemoItem item = new MemoItem(appointment, this);

				item.OwnerName = appointment.Owner != null ? appointment.Owner.NameResolved : string.Empty;
				item.Subject = appointment.Subject;
				item.Location = appointment.Location;
				item.Start = appointment.StartDateTime.ToString("f");
				item.End = appointment.EndDateTime.ToString("f");
				item.LabelColumnWidth = labelWidth;

				item.TitleHeight = MeasureHeight(graphics, item.OwnerName, font, width) + UltraSchedulePrintDocument.MemoTitleLineHeight;
				item.SubjectHeight = MeasureHeight(graphics, item.Subject, font, valueWidth);
				item.LocationHeight = string.IsNullOrEmpty(item.Location) ? 0 : MeasureHeight(graphics, item.Location, font, valueWidth);
				item.StartHeight = MeasureHeight(graphics, item.Start, font, valueWidth);
				item.EndHeight = MeasureHeight(graphics, item.End, font, valueWidth);

				AppointmentRecurrence recurrence = appointment.IsRecurring ? appointment.RecurringAppointmentRoot.Recurrence : null;
				if (recurrence != null)
				{
					item.Recurrence = recurrence.PatternFrequency.ToString();
					item.RecurrencePattern = recurrence.Description;
					item.RecurrenceHeight = MeasureHeight(graphics, item.Recurrence, font, valueWidth);
					item.RecurrencePatternHeight = MeasureHeight(graphics, item.RecurrencePattern, font, valueWidth);
				}

				item.Description = appointment.Description;
				item.DescriptionHeight = string.IsNullOrEmpty(item.Description) ? 0 : MeasureHeight(graphics, item.Description, font, width);

				// The title, then the three field groups, each with the blank line after it.
				int spacing = UltraSchedulePrintDocument.MemoSectionSpacing;
				item.TotalHeight = item.TitleHeight + spacing
					+ item.SubjectHeight + item.LocationHeight + spacing
					+ item.StartHeight + item.EndHeight + spacing
					+ (recurrence != null ? item.RecurrenceHeight + item.RecurrencePatternHeight + spacing : 0)
					+ item.DescriptionHeight;

				int itemHeight = item.TotalHeight + UltraSchedulePrintDocument.MemoInterItemSpacingY;
				if (items.Count > 0 && (used + itemHeight > height || this.document.MemoBreakMode != MemoBreakMode.NoExtraBreaks))
					break;

				items.Add(item);
				used += itemHeight;
				info.AppointmentIndex++;
			}

			return items.ToArray();
		}

		#endregion Memo

		#region IDisposable

		public void Dispose()
		{
			if (this.dateCaptionFont != null && this.dateCaptionFont != this.NoteFontOrNull)
				this.dateCaptionFont.Dispose();
			if (this.dayCaptionFont != null && this.dayCaptionFont != this.NoteFontOrNull)
				this.dayCaptionFont.Dispose();
			this.dateCaptionFont = this.dayCaptionFont = null;

			foreach (Control control in new Control[] { this.printControl, this.dayView, this.weekView, this.monthViewSingle,
				this.monthViewMulti, this.monthViewMultiDateHeader, this.timelineView })
			{
				if (control != null)
					control.Dispose();
			}

			this.printControl = null;
			this.dayView = null;
			this.weekView = null;
			this.monthViewSingle = null;
			this.monthViewMulti = null;
			this.monthViewMultiDateHeader = null;
			this.timelineView = null;

			if (this.measurementGraphics != null)
			{
				this.measurementGraphics.Dispose();
				this.measurementBitmap.Dispose();
				this.measurementGraphics = null;
				this.measurementBitmap = null;
			}
		}

		private Font NoteFontOrNull
		{
			get { return this.printControl == null ? null : this.printControl.Font; }
		}

		#endregion IDisposable
	}
}
