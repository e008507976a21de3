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
			internal readonly List<Bitmap> Pages = new List<Bitmap>();
			internal Action<int> PagePrinted;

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
				if (this.PagePrinted != null)
					this.PagePrinted(this.Pages.Count);
				e.Graphics.Dispose();
			}
		}

		private static void Invoke(object target, string method)
		{
			target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, EventArgs.Empty });
		}

		private static Control Find(Control form, string name)
		{
			return form.Controls.Find(name, true)[0];
		}

		private static void AddAppointments(UIElement element, List<Appointment> appointments)
		{
			if (element is AppointmentUIElement)
				appointments.Add(((AppointmentUIElement)element).Appointment);
			foreach (UIElement child in element.ChildElements)
				AddAppointments(child, appointments);
		}

		[Fact]
		public void PrintedDailyPageHoldsTheAppointmentOfTheDay()
		{
			UltraCalendarInfo info = new UltraCalendarInfo();
			Appointment standup = info.Appointments.Add(new DateTime(2024, 3, 4, 9, 0, 0), new DateTime(2024, 3, 4, 10, 0, 0), "Standup");
			info.Appointments.Add(new DateTime(2024, 3, 5, 9, 0, 0), new DateTime(2024, 3, 5, 10, 0, 0), "Tomorrow");

			UltraSchedulePrintDocument document = new UltraSchedulePrintDocument();
			document.CalendarInfo = info;
			document.PrintStyle = SchedulePrintStyle.Daily;
			document.PrintRange = SchedulePrintRange.Custom;
			document.StartDate = document.EndDate = new DateTime(2024, 3, 4);

			UltraDayView dayView = null;
			document.InitializeDayView += (s, e) => dayView = e.Control;
			List<Appointment> drawn = new List<Appointment>();
			BitmapPrintController controller = new BitmapPrintController();
			controller.PagePrinted = n =>
			{
				AddAppointments(dayView.UIElement, drawn);
			};
			PrintRunner.Print(document, controller);

			Assert.Equal(1, controller.Pages.Count);
			Assert.Equal(new[] { standup }, drawn.ToArray());
		}

		[Fact]
		public void AppointmentDialogSavesAnEditAndDiscardsACancelledOne()
		{
			UltraCalendarInfo info = new UltraCalendarInfo();
			Appointment appointment = info.Appointments.Add(new DateTime(2024, 3, 4, 9, 0, 0), new DateTime(2024, 3, 4, 10, 0, 0), "Standup");

			using (AppointmentDialog dialog = new AppointmentDialog(info, appointment, true))
			{
				dialog.Show();
				Find(dialog, "txtSubject").Text = "Planning";
				Find(dialog, "cboLocation").Text = "Room 2";
				Invoke(dialog, "btnOK_Click");
			}
			Assert.Equal("Planning", appointment.Subject);
			Assert.Equal("Room 2", appointment.Location);

			using (AppointmentDialog dialog = new AppointmentDialog(info, appointment, true))
			{
				dialog.Show();
				Find(dialog, "txtSubject").Text = "Discarded";
				Invoke(dialog, "btnCancel_Click");
			}
			Assert.Equal("Planning", appointment.Subject);
		}

		[Fact]
		public void DialogsShowTheDateInTheirDateCombos()
		{
			UltraCalendarInfo info = new UltraCalendarInfo();
			Appointment appointment = info.Appointments.Add(new DateTime(2024, 3, 4, 9, 0, 0), new DateTime(2024, 3, 4, 10, 0, 0), "Standup");
			string date = appointment.StartDateTime.ToString("ddd " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
			BindingFlags field = BindingFlags.NonPublic | BindingFlags.Instance;

			using (AppointmentDialog dialog = new AppointmentDialog(info, appointment, true))
				Assert.Equal(date, ((Control)typeof(AppointmentDialog).GetField("calStartTime", field).GetValue(dialog)).Text);

			AppointmentRecurrence pattern = new AppointmentRecurrence();
			pattern.InitializeFromAppointment(appointment);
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
			Appointment first = info.Appointments.Add(DateTime.Now.AddMinutes(10), DateTime.Now.AddMinutes(40), "First");
			Appointment second = info.Appointments.Add(DateTime.Now.AddMinutes(20), DateTime.Now.AddMinutes(50), "Second");
			first.Reminder.Enabled = second.Reminder.Enabled = true;

			ReminderDialog dialog = new ReminderDialog(info);
			Assert.True(dialog.AddAppointmentReminder(first));
			Assert.True(dialog.AddAppointmentReminder(second));
			Assert.False(dialog.AddAppointmentReminder(first));
			Assert.Equal(new[] { first, second }, dialog.Appointments);

			dialog.Dismiss(new[] { first });
			Assert.False(first.Reminder.Enabled);
			Assert.Equal(new[] { second }, dialog.Appointments);

			dialog.Snooze(new[] { second }, new SnoozeTimeItem(SnoozeIntervalUnits.Minutes, 5));
			Assert.True(second.Reminder.Snoozed);
			Assert.True(dialog.IsDisposed);
		}
	}
}
