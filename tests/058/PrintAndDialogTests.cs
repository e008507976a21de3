/*
 * Prints the schedule's print document through a controller that draws each page into an in-memory
 * bitmap, and reads what each page laid out from the live view's UI element tree. Each
 * Initialize...View handler hands over the control being printed, and the test captures it in a
 * local. The PagePrinted callback then reads that local at the end of each page. Private fields
 * and click handlers are reached by reflection to read the page header and to press dialog
 * buttons. The dialog tests set controls found by name, run the OK or cancel handler, and check
 * the appointment or recurrence afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.DayView;
using Xunit;

namespace Tests
{
	// The schedule's printing and its appointment, recurrence and reminder dialogs (run under Xvfb).
	public class PrintAndDialogTests
	{
		// Prints each page into a bitmap, as a printer driver under Mono cannot.
		private class BitmapPrintController : PrintController
		{
			/// <summary>
			/// One bitmap per page, in print order, so Pages.Count is the number of the page just
			/// ended when OnEndPage runs.
			/// </summary>
			internal readonly List<Bitmap> Pages = new List<Bitmap>();
			/// <summary>
			/// Called with the page number at the end of each page; left null, pages are only
			/// collected.
			/// </summary>
			internal Action<int> PagePrinted;

			/// <summary>
			/// The bitmap takes the page bounds' size and is cleared to white because a new Bitmap
			/// starts transparent; the returned Graphics is what the document draws the page on.
			/// </summary>
			public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
			{
				Bitmap page = new Bitmap(e.PageBounds.Width, e.PageBounds.Height);
				this.Pages.Add(page);
				Graphics g = Graphics.FromImage(page);
				g.Clear(Color.White);
				return g;
			}

			public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
			{
				// The callback runs after the page is drawn and before the next one starts, so a
				// view read here shows the layout of the page just printed.
				if (this.PagePrinted != null)
					this.PagePrinted(this.Pages.Count);
				// Only the Graphics made in OnStartPage is released; its bitmap stays in Pages.
				e.Graphics.Dispose();
			}
		}

		/// <summary>
		/// Calls a private instance handler by name with a null sender and empty EventArgs, the way
		/// a button click would; a name with no such method makes GetMethod return null and the
		/// call throw.
		/// </summary>
		private static void Invoke(object target, string method)
		{
			target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, EventArgs.Empty });
		}

		/// <summary>
		/// Searches all descendants and takes the first match; a name with no match throws because
		/// the array is empty.
		/// </summary>
		private static Control Find(Control form, string name)
		{
			return form.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Walks the tree depth first, adding each element before its children, so found is in tree
		/// order; elements of other types are still descended into.
		/// </summary>
		private static void Add<T>(UIElement element, List<T> found) where T : UIElement
		{
			if (element is T)
				found.Add((T)element);
			foreach (UIElement child in element.ChildElements)
				Add(child, found);
		}

		/// <summary>
		/// Holds a Monday appointment on 4 March 2024 from 9 to 10 and a Saturday one on 9 March
		/// from 13 to 15, with a custom range of 4 March alone; tests widen the range where they
		/// need the Saturday.
		/// </summary>
		private static UltraSchedulePrintDocument NewDocument(SchedulePrintStyle style)
		{
			UltraCalendarInfo info = new UltraCalendarInfo();
			info.Appointments.Add(new DateTime(2024, 3, 4, 9, 0, 0), new DateTime(2024, 3, 4, 10, 0, 0), "Standup");
			info.Appointments.Add(new DateTime(2024, 3, 9, 13, 0, 0), new DateTime(2024, 3, 9, 15, 0, 0), "Saturday");

			UltraSchedulePrintDocument document = new UltraSchedulePrintDocument();
			document.CalendarInfo = info;
			document.PrintStyle = style;
			document.PrintRange = SchedulePrintRange.Custom;
			document.StartDate = document.EndDate = new DateTime(2024, 3, 4);
			return document;
		}

		/// <summary>
		/// Returns the controller so callers can count its Pages after printing.
		/// </summary>
		private static BitmapPrintController Print(UltraSchedulePrintDocument document, Action<int> pagePrinted)
		{
			BitmapPrintController controller = new BitmapPrintController();
			controller.PagePrinted = pagePrinted;
			PrintRunner.Print(document, controller);
			return controller;
		}

		[Fact]
		public void PrintedDailyPageHoldsTheAppointmentOfTheDay()
		{
			// The second appointment falls on 5 March, the day after the one printed, so it must
			// not be drawn.
			UltraCalendarInfo info = new UltraCalendarInfo();
			Appointment standup = info.Appointments.Add(new DateTime(2024, 3, 4, 9, 0, 0), new DateTime(2024, 3, 4, 10, 0, 0), "Standup");
			info.Appointments.Add(new DateTime(2024, 3, 5, 9, 0, 0), new DateTime(2024, 3, 5, 10, 0, 0), "Tomorrow");

			UltraSchedulePrintDocument document = new UltraSchedulePrintDocument();
			document.CalendarInfo = info;
			document.PrintStyle = SchedulePrintStyle.Daily;
			document.PrintRange = SchedulePrintRange.Custom;
			document.StartDate = document.EndDate = new DateTime(2024, 3, 4);

			UltraDayView dayView = null;
			// The day view is kept so its element tree can be read at each page's end.
			document.InitializeDayView += (s, e) => dayView = e.Control;
			List<Appointment> drawn = new List<Appointment>();
			BitmapPrintController controller = new BitmapPrintController();
			// drawn gathers the appointment elements of every page, so a second page would add to
			// it rather than replace it.
			controller.PagePrinted = n =>
			{
				List<AppointmentUIElement> elements = new List<AppointmentUIElement>();
				Add(dayView.UIElement, elements);
				drawn.AddRange(elements.ConvertAll(element => element.Appointment));
			};
			PrintRunner.Print(document, controller);

			// Exactly one page for one day, holding Standup and not the 5 March appointment.
			Assert.Equal(1, controller.Pages.Count);
			Assert.Equal(new[] { standup }, drawn.ToArray());
		}

		// What a property grid passes to a property's converter.
		private class PropertyContext : System.ComponentModel.ITypeDescriptorContext
		{
			private readonly object instance;
			private readonly System.ComponentModel.PropertyDescriptor property;

			/// <summary>
			/// Container and services are null and OnComponentChanging always agrees, which is all
			/// the converter is given beyond the instance and property.
			/// </summary>
			internal PropertyContext(object instance, System.ComponentModel.PropertyDescriptor property)
			{
				this.instance = instance;
				this.property = property;
			}

			public System.ComponentModel.IContainer Container { get { return null; } }
			public object Instance { get { return this.instance; } }
			public System.ComponentModel.PropertyDescriptor PropertyDescriptor { get { return this.property; } }
			public bool OnComponentChanging() { return true; }
			public void OnComponentChanged() { }
			public object GetService(Type serviceType) { return null; }
		}

		[Fact]
		public void EndTimeDropDownAfterAStartBetweenHalfHoursListsTheHalfHoursFromTheNext()
		{
			UltraSchedulePrintDocument document = NewDocument(SchedulePrintStyle.Daily);
			// 9:10 falls between the 9:00 and 9:30 half hours.
			document.StartTime = new TimeSpan(9, 10, 0);
			System.ComponentModel.PropertyDescriptor endTime = System.ComponentModel.TypeDescriptor.GetProperties(document)["EndTime"];

			// the list is built on a thread of its own, so that one that never ends fails here
			System.Threading.Tasks.Task<System.ComponentModel.TypeConverter.StandardValuesCollection> values = System.Threading.Tasks.Task.Run(() => endTime.Converter.GetStandardValues(new PropertyContext(document, endTime)));
			// Wait returns false if the list isn't built within ten seconds, failing the test
			// rather than hanging it.
			Assert.True(values.Wait(TimeSpan.FromSeconds(10)));

			// 9:30 to 24:00 by half hours
			Assert.Equal(30, values.Result.Count);
			// From 9:30 to 24:00 there are 29 half-hour steps, so 30 entries including 9:30
			// itself; the first is compared with the converter's own string for 9:30 so the
			// culture's time format doesn't matter.
			Assert.Equal(endTime.Converter.ConvertToString(new TimeSpan(9, 30, 0)), values.Result[0]);
		}

		[Fact]
		public void PrintedMonthShowsItsDaysAndAppointmentsInTheirWeekdayColumns()
		{
			UltraSchedulePrintDocument document = NewDocument(SchedulePrintStyle.Monthly);
			UltraMonthViewSingle view = null;
			// The month view is captured so its day and appointment elements can be read per page.
			document.InitializeMonthViewSingle += (s, e) => view = e.Control;
			List<Infragistics.Win.UltraWinSchedule.MonthViewSingle.DayUIElement> days = new List<Infragistics.Win.UltraWinSchedule.MonthViewSingle.DayUIElement>();
			List<Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentUIElement> appointments = new List<Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentUIElement>();
			Print(document, n =>
			{
				Add(view.UIElement, days);
				Add(view.UIElement, appointments);
			});

			// Monday the 4th, Friday the 8th and Saturday the 9th stand left to right, each day with its number, up to the 31st
			Assert.Contains(days, day => day.Date == new DateTime(2024, 3, 31));
			// Find returns null for a date not laid out, so reading Rect would throw there.
			Rectangle monday = days.Find(day => day.Date == new DateTime(2024, 3, 4)).Rect;
			Rectangle friday = days.Find(day => day.Date == new DateTime(2024, 3, 8)).Rect;
			Rectangle saturday = days.Find(day => day.Date == new DateTime(2024, 3, 9)).Rect;
			// Monday's right edge at or before Friday's left and Friday's before Saturday's puts
			// the three in weekday columns from left to right.
			Assert.True(monday.Right <= friday.Left && friday.Right <= saturday.Left);
			// The first day found must carry child elements, where its number is drawn.
			Assert.NotEmpty(days[0].ChildElements);
			// Both appointments of the month are printed, the 4th before the 9th in tree order.
			Assert.Equal(new[] { "Standup", "Saturday" }, appointments.ConvertAll(element => element.Appointment.Subject).ToArray());
		}

		// The text of the date header over the page being printed.
		private static string PageHeader(UltraSchedulePrintDocument document)
		{
			// Reads the private printManager field of the document, then its printControl field,
			// and walks that control's elements for date headers, returning the first one's text;
			// it only works while a page is printing and throws if no header is found.
			List<Infragistics.Win.UltraWinSchedule.Printing.DateHeaderAreaDateUIElement> headers = new List<Infragistics.Win.UltraWinSchedule.Printing.DateHeaderAreaDateUIElement>();
			object manager = typeof(UltraSchedulePrintDocument).GetField("printManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(document);
			Add(((UltraControlBase)manager.GetType().GetField("printControl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager)).UIElement, headers);
			return headers[0].Text;
		}

		[Fact]
		public void PrintedMonthIsHeadedWithTheMonthsOwnName()
		{
			UltraSchedulePrintDocument document = NewDocument(SchedulePrintStyle.Monthly);
			// Index 3 is taken as March, the month printed, since the header must then read Mars
			// 2024.
			document.CalendarInfo.MonthsOfYear[3].LongDescription = "Mars";
			List<string> headers = new List<string>();
			Print(document, n => headers.Add(PageHeader(document)));

			// the month's name stands whole where the long date pattern names the month, its letters as written
			Assert.Equal("Mars 2024", headers[0]);
		}

		// The days the week view prints on the page, in order; the page's header names the first and the last.
		private static List<Infragistics.Win.UltraWinSchedule.WeekView.DayUIElement> AssertHeaderNamesPrintedDays(UltraSchedulePrintDocument document, UltraWeekView view)
		{
			// Days are sorted by date so the first and last are the earliest and latest printed;
			// in an English culture, 3 to 9 March gives a header starting "03 March 2024 -" and
			// ending "09 March 2024".
			List<Infragistics.Win.UltraWinSchedule.WeekView.DayUIElement> days = new List<Infragistics.Win.UltraWinSchedule.WeekView.DayUIElement>();
			Add(view.UIElement, days);
			days.Sort((a, b) => a.Date.CompareTo(b.Date));
			string header = PageHeader(document);
			Assert.StartsWith(days[0].Date.ToString("dd MMMM yyyy") + " -", header);
			Assert.EndsWith(days[days.Count - 1].Date.ToString("dd MMMM yyyy"), header);
			return days;
		}

		[Fact]
		public void PrintedWeeksShowEveryDayOfTheRangeUnderHeadersNamingTheirDays()
		{
			UltraSchedulePrintDocument document = NewDocument(SchedulePrintStyle.Weekly);
			// With an appointment on Sunday 3 March and the range set to 3 to 9 March, both ends
			// of the week hold one.
			document.CalendarInfo.Appointments.Add(new DateTime(2024, 3, 3, 9, 0, 0), new DateTime(2024, 3, 3, 10, 0, 0), "Sunday");
			document.StartDate = new DateTime(2024, 3, 3);
			document.EndDate = new DateTime(2024, 3, 9);
			UltraWeekView view = null;
			document.InitializeWeekView += (s, e) => view = e.Control;
			List<string> subjects = new List<string>();
			Print(document, n =>
			{
				// The week view's appointments are searched as the month view's appointment
				// element type.
				List<Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentUIElement> appointments = new List<Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentUIElement>();
				// The header is checked on every page, not only the first.
				AssertHeaderNamesPrintedDays(document, view);
				Add(view.UIElement, appointments);
				subjects.AddRange(appointments.ConvertAll(element => element.Appointment.Subject));
			});

			Assert.Contains("Sunday", subjects);
			Assert.Contains("Saturday", subjects);
		}

		[Fact]
		public void PrintedWeeksStartingOnSaturdayShowTheRangeUnderHeadersNamingTheirDays()
		{
			UltraSchedulePrintDocument document = NewDocument(SchedulePrintStyle.Weekly);
			// With Saturday as the first day of the week, 2 to 8 March is exactly one week.
			document.CalendarInfo.FirstDayOfWeek = FirstDayOfWeek.Saturday;
			document.StartDate = new DateTime(2024, 3, 2);
			document.EndDate = new DateTime(2024, 3, 8);
			UltraWeekView view = null;
			document.InitializeWeekView += (s, e) => view = e.Control;
			Print(document, n =>
			{
				List<Infragistics.Win.UltraWinSchedule.WeekView.DayUIElement> days = AssertHeaderNamesPrintedDays(document, view);
				// At least one printed day must fall within the range.
				Assert.Contains(days.ConvertAll(day => day.Date), date => date >= document.StartDate && date <= document.EndDate);
			});
		}

		[Fact]
		public void PrintedTriFoldEndsAndGivesBackTheActiveDay()
		{
			UltraSchedulePrintDocument document = NewDocument(SchedulePrintStyle.TriFold);
			UltraCalendarInfo info = document.CalendarInfo;
			// The active day is set to 20 May, far from the printed 4 March; after printing, the
			// very same Day object must be active again.
			Infragistics.Win.UltraWinSchedule.Day active = info.ActiveDay = info.GetDay(new DateTime(2024, 5, 20), true);
			// Passing null skips the per-page callback; printing must end after a single page.
			Assert.Equal(1, Print(document, null).Pages.Count);
			Assert.Same(active, info.ActiveDay);
		}

		[Fact]
		public void PrintedTimelineShowsItsSpanPageAfterPage()
		{
			UltraSchedulePrintDocument document = NewDocument(SchedulePrintStyle.Timeline);
			UltraTimelineView view = null;
			document.InitializeTimelineView += (s, e) => view = e.Control;
			List<DateTimeRange> shown = new List<DateTimeRange>();
			List<Infragistics.Win.UltraWinSchedule.TimelineView.AppointmentUIElement> appointments = new List<Infragistics.Win.UltraWinSchedule.TimelineView.AppointmentUIElement>();
			Print(document, n =>
			{
				// The visible range is copied on each page, since the view moves it for the next
				// page.
				shown.Add(new DateTimeRange(view.VisibleDateTimeRange.StartDateTime, view.VisibleDateTimeRange.EndDateTime));
				Add(view.UIElement, appointments);
			});

			// each page goes on where the one before ended, from the day's start to its end
			Assert.Equal(new DateTime(2024, 3, 4), shown[0].StartDateTime);
			for (int i = 1; i < shown.Count; i++)
				Assert.True(shown[i].StartDateTime > shown[i - 1].StartDateTime && shown[i].StartDateTime <= shown[i - 1].EndDateTime.AddSeconds(1));
			// The last page must reach the last second of 4 March.
			Assert.True(shown[shown.Count - 1].EndDateTime >= new DateTime(2024, 3, 4, 23, 59, 59));
			Assert.Contains(appointments, element => element.Appointment.Subject == "Standup");
		}

		[Fact]
		public void PrintedTimelinePagesAreHeadedWithTheTimesTheyPrint()
		{
			UltraSchedulePrintDocument document = NewDocument(SchedulePrintStyle.Timeline);
			UltraTimelineView view = null;
			document.InitializeTimelineView += (s, e) => view = e.Control;
			List<DateTime> starts = new List<DateTime>();
			List<string> headers = new List<string>();
			Print(document, n =>
			{
				// The start and header are recorded together so page i's header can be compared
				// with page i+1's start.
				starts.Add(view.VisibleDateTimeRange.StartDateTime);
				headers.Add(PageHeader(document));
			});

			// each page's header runs from the page's first time to where the next page goes on
			Assert.True(headers.Count > 1);
			for (int i = 0; i + 1 < headers.Count; i++)
				Assert.Contains(starts[i].ToString("HH:mm") + " - " + starts[i + 1].ToString("HH:mm"), headers[i]);
			// No header may contain "00 - 00", as a header running into midnight such as "23:00 -
			// 00:00" would.
			Assert.DoesNotContain(headers, header => header.Contains("00 - 00"));
		}

		[Fact]
		public void PrintedYearShowsItsTwelveMonths()
		{
			UltraSchedulePrintDocument document = NewDocument(SchedulePrintStyle.Yearly);
			UltraMonthViewMulti view = null;
			// The multi-month view is captured so its visible months can be read per page.
			document.InitializeMonthViewMulti += (s, e) => view = e.Control;
			List<Month> months = new List<Month>();
			Print(document, n =>
			{
				// Months accumulate over all pages, so 12 counts the year's months across however
				// many pages it takes.
				for (int i = 0; i < view.VisibleMonths.Count; i++)
					months.Add(view.VisibleMonths[i].Month);
			});

			Assert.Equal(12, months.Count);
			// January through December 2024, the year of the printed 4 March.
			Assert.Equal(new[] { 2024, 1, 2024, 12 }, new[] { months[0].Year.YearNumber, months[0].MonthNumber, months[11].Year.YearNumber, months[11].MonthNumber });
		}

		[Fact]
		public void AppointmentDialogSavesAnEditAndDiscardsACancelledOne()
		{
			UltraCalendarInfo info = new UltraCalendarInfo();
			Appointment appointment = info.Appointments.Add(new DateTime(2024, 3, 4, 9, 0, 0), new DateTime(2024, 3, 4, 10, 0, 0), "Standup");

			using (AppointmentDialog dialog = new AppointmentDialog(info, appointment, true))
			{
				// The dialog is shown before its controls are edited, as a user would see it.
				dialog.Show();
				Find(dialog, "txtSubject").Text = "Planning";
				Find(dialog, "cboLocation").Text = "Room 2";
				// The OK handler writes the edits back to the appointment before the using block
				// disposes the dialog.
				Invoke(dialog, "btnOK_Click");
			}
			Assert.Equal("Planning", appointment.Subject);
			Assert.Equal("Room 2", appointment.Location);

			// A second dialog on the same appointment is cancelled, so the saved "Planning" must
			// stay.
			using (AppointmentDialog dialog = new AppointmentDialog(info, appointment, true))
			{
				dialog.Show();
				Find(dialog, "txtSubject").Text = "Discarded";
				Invoke(dialog, "btnCancel_Click");
			}
			Assert.Equal("Planning", appointment.Subject);
		}

		[Fact]
		public void AppointmentDialogSavesTheHalfDayReminderPicked()
		{
			UltraCalendarInfo info = new UltraCalendarInfo();
			// A week ahead at 9:00, so a reminder 12 hours before still falls after now.
			DateTime start = DateTime.Today.AddDays(7).AddHours(9);
			Appointment appointment = info.Appointments.Add(start, start.AddHours(1), "Standup");

			using (AppointmentDialog dialog = new AppointmentDialog(info, appointment, true))
			{
				dialog.Show();
				((Infragistics.Win.UltraWinEditors.UltraCheckEditor)Find(dialog, "chkReminder")).Checked = true;
				// The combo gets the text of a 12-hour SnoozeTimeItem; the saved reminder must
				// read back as Hours and 12.
				Find(dialog, "cboReminderTime").Text = new SnoozeTimeItem(DisplayIntervalUnits.Hours, 12).ToString();
				Invoke(dialog, "btnOK_Click");
			}
			Assert.True(appointment.Reminder.Enabled);
			Assert.Equal(DisplayIntervalUnits.Hours, appointment.Reminder.DisplayIntervalUnits);
			Assert.Equal(12, appointment.Reminder.DisplayInterval);
		}

		[Fact]
		public void AppointmentDialogKeepsTheLengthOfAnAppointmentLongerThanADay()
		{
			UltraCalendarInfo info = new UltraCalendarInfo();
			// The appointment spans 48 hours, from 4 March 9:00 to 6 March 9:00, and only its
			// subject is edited.
			Appointment appointment = info.Appointments.Add(new DateTime(2024, 3, 4, 9, 0, 0), new DateTime(2024, 3, 6, 9, 0, 0), "Conference");

			using (AppointmentDialog dialog = new AppointmentDialog(info, appointment, true))
			{
				dialog.Show();
				Find(dialog, "txtSubject").Text = "Summit";
				Invoke(dialog, "btnOK_Click");
			}
			Assert.Equal("Summit", appointment.Subject);
			Assert.Equal(new DateTime(2024, 3, 6, 9, 0, 0), appointment.EndDateTime);
		}

		[Fact]
		public void DialogsShowTheDateInTheirDateCombos()
		{
			UltraCalendarInfo info = new UltraCalendarInfo();
			Appointment appointment = info.Appointments.Add(new DateTime(2024, 3, 4, 9, 0, 0), new DateTime(2024, 3, 4, 10, 0, 0), "Standup");
			// Expected text is the abbreviated weekday followed by the culture's short date, for
			// example "Mon 3/4/2024" under en-US.
			string date = appointment.StartDateTime.ToString("ddd " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
			BindingFlags field = BindingFlags.NonPublic | BindingFlags.Instance;

			using (AppointmentDialog dialog = new AppointmentDialog(info, appointment, true))
				Assert.Equal(date, ((Control)typeof(AppointmentDialog).GetField("calStartTime", field).GetValue(dialog)).Text);

			AppointmentRecurrence pattern = new AppointmentRecurrence();
			pattern.InitializeFromAppointment(appointment);
			// The recurrence dialog's range start must show the same date in the same format.
			using (RecurrenceDialog dialog = new RecurrenceDialog(appointment, pattern, true, false, false))
				Assert.Equal(date, ((Control)typeof(RecurrenceDialog).GetField("calRangeStartDate", field).GetValue(dialog)).Text);
		}

		[Fact]
		public void RecurrenceDialogYieldsThePatternChosen()
		{
			UltraCalendarInfo info = new UltraCalendarInfo();
			Appointment appointment = info.Appointments.Add(new DateTime(2024, 3, 4, 9, 0, 0), new DateTime(2024, 3, 4, 10, 0, 0), "Standup");

			// As the appointment dialog opens it: a new recurrence starts from the appointment.
			AppointmentRecurrence pattern = new AppointmentRecurrence();
			pattern.InitializeFromAppointment(appointment);
			using (RecurrenceDialog dialog = new RecurrenceDialog(appointment, pattern, true, false, false))
			{
				dialog.Show();
				((RadioButton)Find(dialog, "optWeekly")).Checked = true;
				Find(dialog, "txtPatternIntervalWeekly").Text = "2";
				((RadioButton)Find(dialog, "optLimitByNumberOfOccurrences")).Checked = true;
				Find(dialog, "txtRangeMaxOccurrences").Text = "5";
				Invoke(dialog, "cmdOk_Click");

				// After OK the dialog reports Ok, and its Recurrence carries every choice made.
				Assert.Equal(RecurrenceDialogResult.Ok, dialog.Result);
				AppointmentRecurrence recurrence = dialog.Recurrence;
				Assert.Equal(RecurrencePatternFrequency.Weekly, recurrence.PatternFrequency);
				Assert.Equal(2, recurrence.PatternInterval);
				Assert.Equal(RecurrenceRangeLimit.LimitByNumberOfOccurrences, recurrence.RangeLimit);
				Assert.Equal(5, recurrence.RangeMaxOccurrences);
			}
		}

		[Fact]
		public void ReminderDialogDismissesAndSnoozesDueReminders()
		{
			UltraCalendarInfo info = new UltraCalendarInfo();
			// Both appointments start within the next 20 minutes and have their reminders enabled.
			Appointment first = info.Appointments.Add(DateTime.Now.AddMinutes(10), DateTime.Now.AddMinutes(40), "First");
			Appointment second = info.Appointments.Add(DateTime.Now.AddMinutes(20), DateTime.Now.AddMinutes(50), "Second");
			first.Reminder.Enabled = second.Reminder.Enabled = true;

			ReminderDialog dialog = new ReminderDialog(info);
			Assert.True(dialog.AddAppointmentReminder(first));
			Assert.True(dialog.AddAppointmentReminder(second));
			// Adding the first appointment again returns false and adds nothing; Appointments
			// keeps the order they were added in.
			Assert.False(dialog.AddAppointmentReminder(first));
			Assert.Equal(new[] { first, second }, dialog.Appointments);

			// Dismissing turns the reminder off and removes the appointment from the dialog.
			dialog.Dismiss(new[] { first });
			Assert.False(first.Reminder.Enabled);
			Assert.Equal(new[] { second }, dialog.Appointments);

			// Snoozing the only appointment left marks its reminder snoozed and leaves the dialog
			// disposed.
			dialog.Snooze(new[] { second }, new SnoozeTimeItem(SnoozeIntervalUnits.Minutes, 5));
			Assert.True(second.Reminder.Snoozed);
			Assert.True(dialog.IsDisposed);
		}
	}
}
