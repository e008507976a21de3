/*
 * Exercises the calendar data model behind the schedule controls: appointments, holidays, notes,
 * owners, tasks and projects held by an UltraCalendarInfo, and looks held by an UltraCalendarLook.
 * Most tests add items and then query them through the range methods, which expand a recurrence
 * into its occurrences, so the counts and dates asserted are traced from each pattern. Others save
 * and load through binary and XML streams, bind collections to DataTables and check that writes go
 * both ways, follow task dependencies and summary tasks, and cancel changes from Before events and
 * handlers. In 2024, March 1 is a Friday and March 4 a Monday.
 */
using System;
using System.IO;
using Infragistics.Win.UltraWinSchedule;
using Xunit;

namespace Tests
{
	public class CalendarInfoTests
	{
		[Fact]
		public void HoldsActivitiesAndAnswersRanges()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			Owner owner = info.Owners.Add( "ann", "Ann" );
			Appointment a = info.Appointments.Add( new DateTime( 2024, 3, 4, 9, 0, 0 ), new DateTime( 2024, 3, 4, 10, 0, 0 ), "Standup" );
			a.Owner = owner;
			info.Appointments.Add( new DateTime( 2024, 3, 6, 9, 0, 0 ), new DateTime( 2024, 3, 6, 10, 0, 0 ), "Review" );
			info.Holidays.Add( new DateTime( 2024, 3, 5 ), "Feast" );
			info.Notes.Add( new DateTime( 2024, 3, 4 ), "Bring slides", owner );

			// A range covering all of March 4 takes the standup but not the March 6 review, and
			// the item returned is the same object that was added.
			AppointmentsSubsetCollection day = info.GetAppointmentsInRange( new DateTime( 2024, 3, 4 ), new DateTime( 2024, 3, 4, 23, 59, 59 ) );
			Assert.Equal( 1, day.Count );
			Assert.Same( a, day[0] );
			Assert.Same( owner, day[0].Owner );
			// The note on March 4 is found by a range that starts and ends on that date, so the
			// end of the range is inclusive.
			Assert.Equal( 1, info.GetHolidaysInRange( new DateTime( 2024, 3, 1 ), new DateTime( 2024, 3, 31 ) ).Count );
			Assert.Equal( 1, info.GetNotesInRange( new DateTime( 2024, 3, 4 ), new DateTime( 2024, 3, 4 ) ).Count );
			Assert.Equal( 2, info.GetAppointmentsInRange( new DateTime( 2024, 3, 1 ), new DateTime( 2024, 3, 31 ) ).Count );
		}

		[Fact]
		public void DayRemovesTheHolidayAndNoteAtAnIndexOnFirstUse()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			info.Holidays.Add( new DateTime( 2024, 3, 5 ), "Feast" );
			info.Notes.Add( new DateTime( 2024, 3, 5 ), "Bring slides" );
			// GetDay with true gives the day for that date even if it was not used before.
			// Removing index 0 from its Holidays and Notes also removes the items from the info's
			// own collections.
			Day day = info.GetDay( new DateTime( 2024, 3, 5 ), true );

			day.Holidays.RemoveAt( 0 );
			day.Notes.RemoveAt( 0 );

			Assert.Equal( 0, info.Holidays.Count );
			Assert.Equal( 0, info.Notes.Count );
		}

		[Fact]
		public void BeforeAppointmentAddedCancels()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			// Cancelling BeforeAppointmentAdded lets Add return, but the appointment is not kept
			// in the collection.
			info.BeforeAppointmentAdded += ( s, e ) => e.Cancel = true;
			Appointment a = info.Appointments.Add( new DateTime( 2024, 3, 4, 9, 0, 0 ), new DateTime( 2024, 3, 4, 10, 0, 0 ), "x" );
			Assert.Equal( 0, info.Appointments.Count );
		}

		[Fact]
		public void WeeklyRecurrenceWithCount()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			Appointment a = info.Appointments.Add( new DateTime( 2024, 3, 4, 9, 0, 0 ), new DateTime( 2024, 3, 4, 10, 0, 0 ), "Weekly" );
			AppointmentRecurrence r = new AppointmentRecurrence( );
			r.PatternFrequency = RecurrencePatternFrequency.Weekly;
			r.PatternDaysOfWeek = RecurrencePatternDaysOfWeek.Monday | RecurrencePatternDaysOfWeek.Wednesday;
			// Mondays and Wednesdays from Monday March 4, limited to four occurrences, fall on
			// March 4, 6, 11 and 13. So index 1 is the 6th and index 3 the 13th, each at the
			// root's 9:00 start.
			r.RangeLimit = RecurrenceRangeLimit.LimitByNumberOfOccurrences;
			r.RangeMaxOccurrences = 4;
			a.Recurrence = r;
			var occ = info.GetAppointmentsInRange( new DateTime( 2024, 3, 1 ), new DateTime( 2024, 4, 30 ) );
			Assert.Equal( 4, occ.Count );
			Assert.Equal( new DateTime( 2024, 3, 6, 9, 0, 0 ), occ[1].StartDateTime );
			Assert.Equal( new DateTime( 2024, 3, 13, 9, 0, 0 ), occ[3].StartDateTime );
			Assert.StartsWith( "Occurs every Monday and Wednesday", r.Description );
		}

		[Fact]
		public void SaveLoadRoundTrip()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			info.Owners.Add( "ann", "Ann" );
			Appointment a = info.Appointments.Add( new DateTime( 2024, 3, 4, 9, 0, 0 ), new DateTime( 2024, 3, 4, 10, 0, 0 ), "Standup" );
			a.Location = "Room 1";
			info.Notes.Add( new DateTime( 2024, 3, 4 ), "Bring slides" );
			MemoryStream ms = new MemoryStream( );
			// Save and Load take the same category flags; the appointment with its location, the
			// note and the owner all come back.
			CalendarInfoCategories cats = CalendarInfoCategories.Appointments | CalendarInfoCategories.Owners | CalendarInfoCategories.Notes;
			info.Save( ms, cats );
			ms.Position = 0;
			UltraCalendarInfo other = new UltraCalendarInfo( );
			other.Load( ms, cats );
			Assert.Equal( 1, other.Appointments.Count );
			Assert.Equal( "Standup", other.Appointments[0].Subject );
			Assert.Equal( "Room 1", other.Appointments[0].Location );
			Assert.Equal( 1, other.Notes.Count );
			Assert.Equal( 1, other.Owners.Count );

			// ExportICalendar writes the appointment as iCalendar text, with the subject and
			// location on SUMMARY and LOCATION lines.
			string ics = UltraCalendarInfo.ExportICalendar( a );
			Assert.Contains( "BEGIN:VEVENT", ics );
			Assert.Contains( "SUMMARY:Standup", ics );
			Assert.Contains( "LOCATION:Room 1", ics );
		}

		[Fact]
		public void SaveAsXmlLoadFromXmlRoundTrip()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			info.Appointments.Add( new DateTime( 2024, 3, 4, 9, 0, 0 ), new DateTime( 2024, 3, 4, 10, 0, 0 ), "Standup" );
			MemoryStream xml = new MemoryStream( );
			info.SaveAsXml( xml, CalendarInfoCategories.Appointments );
			xml.Position = 0;
			UltraCalendarInfo other = new UltraCalendarInfo( );
			other.LoadFromXml( xml, CalendarInfoCategories.Appointments );
			Assert.Equal( "Standup", other.Appointments[0].Subject );
			Assert.Equal( new DateTime( 2024, 3, 4, 9, 0, 0 ), other.Appointments[0].StartDateTime );
		}

		[Fact]
		public void SaveAsXmlKeepsEnumValues()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			Appointment a = info.Appointments.Add( new DateTime( 2024, 3, 4, 9, 0, 0 ), new DateTime( 2024, 3, 4, 10, 0, 0 ), "Weekly" );
			// The reminder unit and the weekly pattern must survive the XML as their enum values.
			// Monday and Friday from March 4, limited to four, give March 4, 8, 11 and 15, so
			// index 3 is March 15.
			a.Reminder.DisplayInterval = 2;
			a.Reminder.DisplayIntervalUnits = DisplayIntervalUnits.Hours;
			AppointmentRecurrence r = new AppointmentRecurrence( );
			r.PatternFrequency = RecurrencePatternFrequency.Weekly;
			r.PatternDaysOfWeek = RecurrencePatternDaysOfWeek.Monday | RecurrencePatternDaysOfWeek.Friday;
			r.RangeLimit = RecurrenceRangeLimit.LimitByNumberOfOccurrences;
			r.RangeMaxOccurrences = 4;
			a.Recurrence = r;
			MemoryStream xml = new MemoryStream( );
			info.SaveAsXml( xml, CalendarInfoCategories.Appointments );
			xml.Position = 0;
			UltraCalendarInfo other = new UltraCalendarInfo( );
			other.LoadFromXml( xml, CalendarInfoCategories.Appointments );
			Assert.Equal( DisplayIntervalUnits.Hours, other.Appointments[0].Reminder.DisplayIntervalUnits );
			var occ = other.GetAppointmentsInRange( new DateTime( 2024, 3, 1 ), new DateTime( 2024, 4, 30 ) );
			Assert.Equal( 4, occ.Count );
			Assert.Equal( new DateTime( 2024, 3, 15, 9, 0, 0 ), occ[3].StartDateTime );
		}

		/// <summary>
		/// Adds a one-hour appointment titled R at start and gives it the recurrence passed in.
		/// </summary>
		private static Appointment Recurring( UltraCalendarInfo info, DateTime start, AppointmentRecurrence r )
		{
			Appointment a = info.Appointments.Add( start, start.AddHours( 1 ), "R" );
			a.Recurrence = r;
			return a;
		}

		[Fact]
		public void DailyRecurrenceEndsOnItsDate()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			AppointmentRecurrence r = new AppointmentRecurrence( );
			r.PatternFrequency = RecurrencePatternFrequency.Daily;
			// Every second day from March 1, ending by March 10, gives March 1, 3, 5, 7 and 9:
			// five occurrences, the last on March 9 at 8:00.
			r.PatternInterval = 2;
			r.RangeLimit = RecurrenceRangeLimit.LimitByDate;
			r.RangeEndDate = new DateTime( 2024, 3, 10 );
			Recurring( info, new DateTime( 2024, 3, 1, 8, 0, 0 ), r );
			var occ = info.GetAppointmentsInRange( new DateTime( 2024, 2, 1 ), new DateTime( 2024, 4, 1 ) );
			Assert.Equal( 5, occ.Count );
			Assert.Equal( new DateTime( 2024, 3, 9, 8, 0, 0 ), occ[4].StartDateTime );
			Assert.StartsWith( "Occurs every 2 days", r.Description );
		}

		[Fact]
		public void MonthlyRecurrenceOnTheLastFriday()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			AppointmentRecurrence r = new AppointmentRecurrence( );
			r.PatternFrequency = RecurrencePatternFrequency.Monthly;
			// A calculated monthly pattern on the last Friday. The start, January 26, is itself
			// the last Friday of January, and February 23 and March 29 follow, three in all.
			r.PatternType = RecurrencePatternType.Calculated;
			r.PatternOccurrenceOfDayInMonth = RecurrencePatternOccurrenceOfDayInMonth.Last;
			r.PatternDaysOfWeek = RecurrencePatternDaysOfWeek.Friday;
			r.RangeLimit = RecurrenceRangeLimit.LimitByNumberOfOccurrences;
			r.RangeMaxOccurrences = 3;
			Recurring( info, new DateTime( 2024, 1, 26, 8, 0, 0 ), r );
			var occ = info.GetAppointmentsInRange( new DateTime( 2024, 1, 1 ), new DateTime( 2024, 12, 31 ) );
			Assert.Equal( 3, occ.Count );
			Assert.Equal( new DateTime( 2024, 2, 23, 8, 0, 0 ), occ[1].StartDateTime );
			Assert.Equal( new DateTime( 2024, 3, 29, 8, 0, 0 ), occ[2].StartDateTime );
		}

		[Fact]
		public void DateRecurrenceNextOccurrenceFallsWithinItsRange()
		{
			// The recurrence starts January 20, so searching from January 1 skips January 15 and
			// finds February 15. Searching from June 1, after the April 30 range end, finds
			// nothing and returns null.
			DateRecurrence r = new DateRecurrence( new DateTime( 2024, 1, 20 ) );
			r.PatternFrequency = RecurrencePatternFrequency.Monthly;
			r.PatternType = RecurrencePatternType.Explicit;
			r.PatternDayOfMonth = 15;
			r.RangeEndDate = new DateTime( 2024, 4, 30 );
			Assert.Equal( new DateTime( 2024, 2, 15 ), r.GetDateOfNextOccurrence( new DateTime( 2024, 1, 1 ) ) );
			Assert.Null( r.GetDateOfNextOccurrence( new DateTime( 2024, 6, 1 ) ) );
		}

		[Fact]
		public void MonthlyRecurrenceDescribesItsPattern()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			AppointmentRecurrence r = new AppointmentRecurrence( );
			r.PatternFrequency = RecurrencePatternFrequency.Monthly;
			r.PatternType = RecurrencePatternType.Explicit;
			r.PatternDayOfMonth = 15;
			Recurring( info, new DateTime( 2024, 1, 15 ), r );
			// The description changes with the pattern type set afterwards, so it reflects the
			// pattern as it is when read.
			Assert.StartsWith( "Occurs day 15 of every month", r.Description );
			r.PatternType = RecurrencePatternType.Calculated;
			r.PatternOccurrenceOfDayInMonth = RecurrencePatternOccurrenceOfDayInMonth.Last;
			r.PatternDaysOfWeek = RecurrencePatternDaysOfWeek.Friday;
			Assert.StartsWith( "Occurs the last Friday of every month", r.Description );
		}

		[Fact]
		public void YearlyRecurrenceOnItsDate()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			AppointmentRecurrence r = new AppointmentRecurrence( );
			r.PatternFrequency = RecurrencePatternFrequency.Yearly;
			// Yearly on July 4 from 2020, the range 2020 to 2023 holds four occurrences, the last
			// on July 4, 2023 at noon.
			r.PatternMonthOfYear = 7;
			r.PatternDayOfMonth = 4;
			Recurring( info, new DateTime( 2020, 7, 4, 12, 0, 0 ), r );
			var occ = info.GetAppointmentsInRange( new DateTime( 2020, 1, 1 ), new DateTime( 2023, 12, 31 ) );
			Assert.Equal( 4, occ.Count );
			Assert.Equal( new DateTime( 2023, 7, 4, 12, 0, 0 ), occ[3].StartDateTime );
		}

		[Fact]
		public void ChangedOccurrenceBecomesVariance()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			AppointmentRecurrence r = new AppointmentRecurrence( );
			r.PatternFrequency = RecurrencePatternFrequency.Daily;
			r.RangeLimit = RecurrenceRangeLimit.LimitByNumberOfOccurrences;
			r.RangeMaxOccurrences = 3;
			Appointment root = Recurring( info, new DateTime( 2024, 3, 1, 8, 0, 0 ), r );
			// The occurrence is found by a range covering only March 2. Editing it makes it a
			// variance recorded on the recurrence, and later queries return the edited version in
			// its slot with the third occurrence unchanged.
			Appointment second = info.GetAppointmentsInRange( new DateTime( 2024, 3, 2 ), new DateTime( 2024, 3, 2, 23, 0, 0 ) )[0];
			second.Subject = "Moved";
			second.StartDateTime = new DateTime( 2024, 3, 2, 15, 0, 0 );
			Assert.True( second.IsVariance );
			Assert.Equal( 1, r.Variances.Count );
			var occ = info.GetAppointmentsInRange( new DateTime( 2024, 3, 1 ), new DateTime( 2024, 3, 4 ) );
			Assert.Equal( 3, occ.Count );
			Assert.Equal( "Moved", occ[1].Subject );
			Assert.Equal( new DateTime( 2024, 3, 2, 15, 0, 0 ), occ[1].StartDateTime );
			Assert.Equal( "R", occ[2].Subject );
			// Marking an occurrence removed drops it from later queries, so three become two.
			occ[2].IsRemoved = true;
			Assert.Equal( 2, info.GetAppointmentsInRange( new DateTime( 2024, 3, 1 ), new DateTime( 2024, 3, 4 ) ).Count );
		}

		[Fact]
		public void ReminderComesDueAndSnoozes()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			// The start is 15 minutes from now with the seconds cut off, and the reminder interval
			// is 15 minutes, so the reminder is already due when checked.
			DateTime start = UltraCalendarInfo.RemoveSeconds( DateTime.Now ).AddMinutes( 15 );
			Appointment a = info.Appointments.Add( start, start.AddHours( 1 ), "Call" );
			Appointment shown = null;
			// The handler records which appointment the dialog was for and cancels the dialog.
			info.BeforeDisplayReminderDialog += ( s, e ) => { shown = e.Appointment; e.Cancel = true; };
			a.Reminder.DisplayInterval = 15;
			a.Reminder.DisplayIntervalUnits = DisplayIntervalUnits.Minutes;
			a.Reminder.Enabled = true;
			info.CheckAppointmentReminders( );
			Assert.Same( a, shown );
			shown = null;
			// After a five-minute snooze the next check shows nothing, and the reminder reports
			// itself snoozed.
			a.Reminder.Snooze( SnoozeIntervalUnits.Minutes, 5 );
			info.CheckAppointmentReminders( );
			Assert.Null( shown );
			Assert.True( a.Reminder.Snoozed );
		}

		[Fact]
		public void SnoozingAnOccurrenceWhoseChangedOccurrenceExistsKeepsTheSnooze()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			AppointmentRecurrence r = new AppointmentRecurrence( );
			r.PatternFrequency = RecurrencePatternFrequency.Daily;
			r.RangeLimit = RecurrenceRangeLimit.LimitByNumberOfOccurrences;
			r.RangeMaxOccurrences = 3;
			Recurring( info, new DateTime( 2024, 3, 1, 8, 0, 0 ), r );
			DateTime day = new DateTime( 2024, 3, 2 );
			Appointment shown = info.GetAppointmentsInRange( day, day.AddHours( 23 ) )[0];
			// Two queries over the same day return two distinct objects for one occurrence. One of
			// them is edited into a variance, and the other, the one the reminder was shown for,
			// is the one snoozed.
			Appointment changed = info.GetAppointmentsInRange( day, day.AddHours( 23 ) )[0];
			Assert.NotSame( shown, changed );
			changed.Subject = "Moved";

			// the occurrence the reminder was shown for is snoozed after its day was changed elsewhere
			shown.Reminder.Snooze( SnoozeIntervalUnits.Minutes, 5 );
			Assert.True( shown.Reminder.Snoozed );
			Assert.Equal( 5, shown.Reminder.SnoozeInterval );
		}

		[Fact]
		public void AppointmentsBindToADataTable()
		{
			System.Data.DataTable table = new System.Data.DataTable( );
			table.Columns.Add( "Start", typeof( DateTime ) );
			table.Columns.Add( "End", typeof( DateTime ) );
			table.Columns.Add( "Subject", typeof( string ) );
			table.Rows.Add( new DateTime( 2024, 3, 4, 9, 0, 0 ), new DateTime( 2024, 3, 4, 10, 0, 0 ), "Bound" );
			UltraCalendarInfo info = new UltraCalendarInfo( );
			// The binding needs a BindingContext before SetDataBinding, and the member names map
			// table columns to start, end and subject. Afterwards, edits to an appointment are
			// written to its row, and adding an appointment adds a row.
			info.DataBindingsForAppointments.BindingContext = new System.Windows.Forms.BindingContext( );
			info.DataBindingsForAppointments.StartDateTimeMember = "Start";
			info.DataBindingsForAppointments.EndDateTimeMember = "End";
			info.DataBindingsForAppointments.SubjectMember = "Subject";
			info.DataBindingsForAppointments.SetDataBinding( table, null );
			Assert.Equal( 1, info.Appointments.Count );
			Assert.Equal( "Bound", info.Appointments[0].Subject );
			info.Appointments[0].Subject = "Edited";
			Assert.Equal( "Edited", table.Rows[0]["Subject"] );
			info.Appointments.Add( new DateTime( 2024, 3, 5, 9, 0, 0 ), new DateTime( 2024, 3, 5, 10, 0, 0 ), "Added" );
			Assert.Equal( 2, table.Rows.Count );
		}

		[Fact]
		public void DeletedRowTakesOnlyItsOwnAppointmentAway()
		{
			System.Data.DataTable table = new System.Data.DataTable( );
			table.Columns.Add( "Start", typeof( DateTime ) );
			table.Columns.Add( "End", typeof( DateTime ) );
			table.Columns.Add( "Subject", typeof( string ) );
			table.Rows.Add( new DateTime( 2024, 3, 4, 11, 0, 0 ), new DateTime( 2024, 3, 4, 12, 0, 0 ), "Late" );
			table.Rows.Add( new DateTime( 2024, 3, 4, 9, 0, 0 ), new DateTime( 2024, 3, 4, 10, 0, 0 ), "Early" );
			UltraCalendarInfo info = new UltraCalendarInfo( );
			info.DataBindingsForAppointments.BindingContext = new System.Windows.Forms.BindingContext( );
			info.DataBindingsForAppointments.StartDateTimeMember = "Start";
			info.DataBindingsForAppointments.EndDateTimeMember = "End";
			info.DataBindingsForAppointments.SubjectMember = "Subject";
			info.DataBindingsForAppointments.SetDataBinding( table, null );
			Assert.Equal( 2, info.Appointments.Count );
			// The rows are added latest first, so a delete that went by list position rather than
			// by row could take the wrong appointment; the test expects only Late to go.
			table.Rows[0].Delete( );
			Assert.Equal( 1, info.Appointments.Count );
			Assert.Equal( "Early", info.Appointments[0].Subject );
		}

		[Fact]
		public void TaskFollowsItsPredecessor()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			Project p = info.Projects.Add( "P", new DateTime( 2024, 3, 4 ) );
			Task t1 = info.Tasks.Add( new DateTime( 2024, 3, 4 ), TimeSpan.FromDays( 2 ), "One", p.Key );
			Task t2 = info.Tasks.Add( new DateTime( 2024, 3, 4 ), TimeSpan.FromDays( 1 ), "Two", p.Key );
			// The finish-to-start dependency on t1, a two-day task from March 4, moves t2 so that
			// it starts no earlier than t1's end.
			t2.Dependencies.Add( t1, TaskDependencyType.FinishToStart );
			Assert.True( t2.StartDateTime >= t1.EndDateTime );
		}

		[Fact]
		public void ActiveDayAndSelectionFollowTheirEvents()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			// Selecting March 4 to March 6 counts three days, so both ends of a range are
			// included.
			info.ActiveDay = info.GetDay( new DateTime( 2024, 3, 4 ), true );
			info.SelectedDateRanges.Add( new DateTime( 2024, 3, 4 ), new DateTime( 2024, 3, 6 ) );
			Assert.Equal( 3, info.SelectedDateRanges.SelectedDaysCount );
			// Cancelling BeforeActiveDayChanged keeps March 4 active. Disabling Saturday makes
			// Saturday March 9 unselectable.
			info.BeforeActiveDayChanged += ( s, e ) => e.Cancel = true;
			info.ActiveDay = info.GetDay( new DateTime( 2024, 3, 8 ), true );
			Assert.Equal( new DateTime( 2024, 3, 4 ), info.ActiveDay.Date );
			info.DaysOfWeek[ System.DayOfWeek.Saturday ].Enabled = false;
			Assert.False( info.IsDateSelectable( new DateTime( 2024, 3, 9 ) ) );
		}

		[Fact]
		public void RemovingDaysAcrossTwoSelectedRangesTrimsBoth()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			info.SelectedDateRanges.Add( new DateTime( 2024, 3, 1 ), new DateTime( 2024, 3, 5 ) );
			info.SelectedDateRanges.Add( new DateTime( 2024, 3, 10 ), new DateTime( 2024, 3, 15 ) );

			// Removing March 3 to 12 cuts the first range to March 1 and 2 and the second to March
			// 13 to 15, so two plus three is five days.
			info.SelectedDateRanges.Remove( new DateTime( 2024, 3, 3 ), new DateTime( 2024, 3, 12 ) );
			Assert.Equal( 5, info.SelectedDateRanges.SelectedDaysCount );
			Assert.True( info.SelectedDateRanges.Exists( new DateTime( 2024, 3, 2 ) ) );
			Assert.False( info.SelectedDateRanges.Exists( new DateTime( 2024, 3, 11 ) ) );
			Assert.True( info.SelectedDateRanges.Exists( new DateTime( 2024, 3, 13 ) ) );
		}

		[Fact]
		public void RefusesBadArguments()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			Appointment a = info.Appointments.Add( new DateTime( 2024, 3, 4, 9, 0, 0 ), new DateTime( 2024, 3, 4, 10, 0, 0 ), "x" );
			// These are refused with ArgumentOutOfRangeException: an end time before the start, a
			// holiday whose integer argument is 0, and an occurrence limit of 0. An empty owner
			// key is refused with ArgumentException.
			Assert.Throws<ArgumentOutOfRangeException>( ( ) => a.EndDateTime = new DateTime( 2024, 3, 4, 8, 0, 0 ) );
			Assert.Throws<ArgumentOutOfRangeException>( ( ) => info.Holidays.Add( new DateTime( 2024, 3, 5 ), 0, "None" ) );
			AppointmentRecurrence r = new AppointmentRecurrence( );
			Assert.Throws<ArgumentOutOfRangeException>( ( ) => r.RangeMaxOccurrences = 0 );
			Assert.Throws<ArgumentException>( ( ) => info.Owners.Add( "", "Nobody" ) );
		}

		[Fact]
		public void NotesAndOwnersBindToDataTables()
		{
			System.Data.DataTable owners = new System.Data.DataTable( );
			owners.Columns.Add( "Key", typeof( string ) );
			owners.Columns.Add( "Name", typeof( string ) );
			owners.Rows.Add( "ann", "Ann" );
			System.Data.DataTable notes = new System.Data.DataTable( );
			notes.Columns.Add( "Date", typeof( DateTime ) );
			notes.Columns.Add( "Text", typeof( string ) );
			notes.Columns.Add( "Owner", typeof( string ) );
			notes.Rows.Add( new DateTime( 2024, 3, 4 ), "Bound note", "ann" );
			UltraCalendarInfo info = new UltraCalendarInfo( );
			System.Windows.Forms.BindingContext context = new System.Windows.Forms.BindingContext( );
			// Owners and notes share one BindingContext. The note's Owner column holds the key
			// ann, which the test expects to resolve to the same Owner object bound from the
			// owners table.
			info.DataBindingsForOwners.BindingContext = context;
			info.DataBindingsForOwners.KeyMember = "Key";
			info.DataBindingsForOwners.NameMember = "Name";
			info.DataBindingsForOwners.SetDataBinding( owners, null );
			info.DataBindingsForNotes.BindingContext = context;
			info.DataBindingsForNotes.DateMember = "Date";
			info.DataBindingsForNotes.DescriptionMember = "Text";
			info.DataBindingsForNotes.OwnerKeyMember = "Owner";
			info.DataBindingsForNotes.SetDataBinding( notes, null );
			Assert.Equal( "Ann", info.Owners[ "ann" ].Name );
			Assert.Equal( 1, info.Notes.Count );
			Assert.Same( info.Owners[ "ann" ], info.Notes[0].Owner );
			info.Notes[0].Description = "Changed";
			Assert.Equal( "Changed", notes.Rows[0]["Text"] );
		}

		[Fact]
		public void TaskBarTextComesFromTheHandler()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			Task t = info.Tasks.Add( new DateTime( 2024, 3, 4 ), TimeSpan.FromDays( 1 ), "Build", null );
			// Text set by the TaskBarTextNeeded handler is what GetBarTextFieldText returns for
			// the Name field.
			info.TaskBarTextNeeded += ( s, e ) => e.Text = e.Task.Name + "!";
			Assert.Equal( "Build!", t.GetBarTextFieldText( BarTextField.Name, "d" ) );
		}

		[Fact]
		public void RemovingATaskFromSortedTasksRemovesThatTask()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			Task b = info.Tasks.Add( new DateTime( 2024, 3, 4 ), TimeSpan.FromDays( 1 ), "B", null );
			Task a = info.Tasks.Add( new DateTime( 2024, 3, 4 ), TimeSpan.FromDays( 1 ), "A", null );
			// Sorting by name puts A before B, though B was added first; removing b must take that
			// task, not whatever now sits at its old position.
			info.Tasks.SortedFields.Add( SortableTaskField.Name, System.Windows.Forms.SortOrder.Ascending );
			info.Tasks.Remove( b );
			Assert.Equal( 1, info.Tasks.Count );
			Assert.Same( a, info.Tasks[0] );
		}

		[Fact]
		public void SummaryTaskSpansItsSubtasks()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			Project p = info.Projects.Add( "P", new DateTime( 2024, 3, 4 ) );
			Task parent = info.Tasks.Add( new DateTime( 2024, 3, 4 ), TimeSpan.FromDays( 1 ), "Parent", p.Key );
			// B starts March 8 and lasts three days, so the parent, though added with one day,
			// becomes a summary reaching from A's start to B's end.
			Task a = parent.Tasks.Add( new DateTime( 2024, 3, 4 ), TimeSpan.FromDays( 2 ), "A" );
			Task b = parent.Tasks.Add( new DateTime( 2024, 3, 8 ), TimeSpan.FromDays( 3 ), "B" );
			Assert.True( parent.IsSummary );
			Assert.Equal( a.StartDateTime, parent.StartDateTime );
			Assert.Equal( b.EndDateTime, parent.EndDateTime );
		}

		[Fact]
		public void SummaryTaskSpansSubtasksMovedWhileVerificationWasSuspendedAfterResumingRefusesALink()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			Project p = info.Projects.Add( "P", new DateTime( 2024, 3, 4 ) );
			Task parent = info.Tasks.Add( new DateTime( 2024, 3, 4 ), TimeSpan.FromDays( 1 ), "Parent", p.Key );
			Task a = parent.Tasks.Add( new DateTime( 2024, 3, 4 ), TimeSpan.FromDays( 2 ), "A" );
			Task b = parent.Tasks.Add( new DateTime( 2024, 3, 4 ), TimeSpan.FromDays( 1 ), "B" );
			Task other = info.Tasks.Add( new DateTime( 2024, 3, 20 ), TimeSpan.FromDays( 1 ), "Other", p.Key );
			b.Dependencies.Add( a, TaskDependencyType.FinishToStart );
			// While verification is suspended, A moves to March 11, past B, which must follow it,
			// and the parent gains a finish-to-finish link to Other; the parent's end is read
			// meanwhile. Resuming throws TaskDependencyException, yet afterwards the parent still
			// spans A's start to B's end.
			info.Tasks.SuspendDependencyVerification( );
			a.StartDateTime = new DateTime( 2024, 3, 11 );
			parent.Dependencies.Add( other, TaskDependencyType.FinishToFinish );
			// read while suspended, as a view drawing the tasks would
			DateTime endWhileSuspended = parent.EndDateTime;
			Assert.Throws<TaskDependencyException>( ( ) => info.Tasks.ResumeDependencyVerification( ) );
			Assert.Equal( a.StartDateTime, parent.StartDateTime );
			Assert.Equal( b.EndDateTime, parent.EndDateTime );
		}

		[Fact]
		public void ConstraintAgainstADependencyIsCancelledByTheHandler()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			Project p = info.Projects.Add( "P", new DateTime( 2024, 3, 4 ) );
			Task t1 = info.Tasks.Add( new DateTime( 2024, 3, 4 ), TimeSpan.FromDays( 3 ), "One", p.Key );
			Task t2 = info.Tasks.Add( new DateTime( 2024, 3, 4 ), TimeSpan.FromDays( 1 ), "Two", p.Key );
			t2.Dependencies.Add( t1, TaskDependencyType.FinishToStart );
			TaskConstraintViolationReason reason = TaskConstraintViolationReason.None;
			// The handler records the reason, turns the prompt off and cancels. The MustStartOn
			// constraint on March 4, which conflicts with t2 following the three-day t1, is
			// therefore not applied.
			info.TaskConstraintViolation += ( s, e ) => { reason = e.Reason; e.PromptUser = false; e.Action = TaskConstraintViolationAction.Cancel; };
			t2.ConstraintDateTime = new DateTime( 2024, 3, 4 );
			t2.Constraint = TaskConstraint.MustStartOn;
			Assert.Equal( TaskConstraintViolationReason.DependencyConflict, reason );
			Assert.NotEqual( TaskConstraint.MustStartOn, t2.Constraint );
		}

		[Fact]
		public void TasksAndProjectsBindToDataTables()
		{
			System.Data.DataTable projects = new System.Data.DataTable( );
			projects.Columns.Add( "Id", typeof( Guid ) );
			projects.Columns.Add( "Key", typeof( string ) );
			projects.Columns.Add( "Name", typeof( string ) );
			projects.Columns.Add( "Start", typeof( DateTime ) );
			projects.Rows.Add( Guid.NewGuid( ), "p1", "Project one", new DateTime( 2024, 3, 4 ) );
			System.Data.DataTable tasks = new System.Data.DataTable( );
			tasks.Columns.Add( "Id", typeof( Guid ) );
			tasks.Columns.Add( "Name", typeof( string ) );
			tasks.Columns.Add( "Start", typeof( DateTime ) );
			tasks.Columns.Add( "Duration", typeof( TimeSpan ) );
			tasks.Columns.Add( "Project", typeof( string ) );
			tasks.Rows.Add( Guid.NewGuid( ), "Build", new DateTime( 2024, 3, 4 ), TimeSpan.FromDays( 2 ), "p1" );
			UltraCalendarInfo info = new UltraCalendarInfo( );
			System.Windows.Forms.BindingContext context = new System.Windows.Forms.BindingContext( );
			info.DataBindingsForProjects.BindingContext = context;
			// Projects bind by id, key, name and start, and tasks point at a project through its
			// key column. The bound task's Project is the p1 project, and renaming the task writes
			// to its Name column.
			info.DataBindingsForProjects.IdMember = "Id";
			info.DataBindingsForProjects.KeyMember = "Key";
			info.DataBindingsForProjects.NameMember = "Name";
			info.DataBindingsForProjects.StartDateMember = "Start";
			info.DataBindingsForProjects.SetDataBinding( projects, null );
			info.DataBindingsForTasks.BindingContext = context;
			info.DataBindingsForTasks.IdMember = "Id";
			info.DataBindingsForTasks.NameMember = "Name";
			info.DataBindingsForTasks.StartDateTimeMember = "Start";
			info.DataBindingsForTasks.DurationMember = "Duration";
			info.DataBindingsForTasks.ProjectKeyMember = "Project";
			info.DataBindingsForTasks.SetDataBinding( tasks, null );
			Assert.Equal( "Project one", info.Projects[ "p1" ].Name );
			Assert.Equal( 1, info.Tasks.Count );
			Task t = info.Tasks[0];
			Assert.Equal( "Build", t.Name );
			Assert.Same( info.Projects[ "p1" ], t.Project );
			t.Name = "Built";
			Assert.Equal( "Built", tasks.Rows[0]["Name"] );
		}

		[Fact]
		public void BoundTasksFollowTheirTableAfterAWriteItRefuses()
		{
			System.Data.DataTable tasks = new System.Data.DataTable( );
			tasks.Columns.Add( "Id", typeof( Guid ) );
			// The Name column is read-only, so the row keeps Build after the task is renamed. A
			// later change made in the table still reaches the task's Duration.
			tasks.Columns.Add( "Name", typeof( string ) ).ReadOnly = true;
			tasks.Columns.Add( "Start", typeof( DateTime ) );
			tasks.Columns.Add( "Duration", typeof( TimeSpan ) );
			tasks.Rows.Add( Guid.NewGuid( ), "Build", new DateTime( 2024, 3, 4 ), TimeSpan.FromDays( 2 ) );
			UltraCalendarInfo info = new UltraCalendarInfo( );
			info.DataBindingsForTasks.BindingContext = new System.Windows.Forms.BindingContext( );
			info.DataBindingsForTasks.IdMember = "Id";
			info.DataBindingsForTasks.NameMember = "Name";
			info.DataBindingsForTasks.StartDateTimeMember = "Start";
			info.DataBindingsForTasks.DurationMember = "Duration";
			info.DataBindingsForTasks.SetDataBinding( tasks, null );
			Task t = info.Tasks[0];
			t.Name = "Built";
			Assert.Equal( "Build", tasks.Rows[0]["Name"] );
			tasks.Rows[0]["Duration"] = TimeSpan.FromDays( 3 );
			Assert.Equal( TimeSpan.FromDays( 3 ), info.Tasks[0].Duration );
		}

		[Fact]
		public void WeekAndMonthSelectTheirDays()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			// Weeks start on Monday, so the week of March 6 is March 4 to 10. Selecting it puts
			// seven days in the main selection and none in the alternate one.
			info.FirstDayOfWeek = FirstDayOfWeek.Monday;
			Week week = info.GetWeek( new DateTime( 2024, 3, 6 ) );
			Infragistics.Shared.ISelectableItem item = week;
			Assert.True( item.IsSelectable );
			Assert.False( item.IsSelected );

			week.Selected = true;
			Assert.True( item.IsSelected );
			Assert.Equal( 7, info.SelectedDateRanges.SelectedDaysCount );
			Assert.True( info.SelectedDateRanges.Exists( week.FirstDate ) );
			Assert.False( ( (Infragistics.Shared.ISelectableItem)week.AlternateSelectableItem ).IsSelected );

			week.Selected = false;
			Assert.Equal( 0, info.SelectedDateRanges.SelectedDaysCount );

			// Selecting March in the alternate ranges adds its 31 days there and leaves its main
			// selection off.
			Month march = info.GetMonth( 3, 2024 );
			march.SelectedInAlternateDateRanges = true;
			Assert.True( ( (Infragistics.Shared.ISelectableItem)march.AlternateSelectableItem ).IsSelected );
			Assert.False( march.Selected );
			Assert.Equal( 31, info.AlternateSelectedDateRanges.SelectedDaysCount );
		}

		[Fact]
		public void OwnerEnumeratorsAndBarColor()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			info.Owners.Add( "ann", "Ann" );
			info.Owners.Add( "bob", "Bob" ).Visible = false;

			int count = 0;
			// The owners' enumerator visits both owners. VisibleOwners skips the hidden Bob, so
			// ann is its only item.
			OwnersCollection.OwnerEnumerator e = info.Owners.GetEnumerator( );
			while ( e.MoveNext( ) )
				count++;
			Assert.Equal( 2, count );

			e = info.VisibleOwners.GetEnumerator( );
			Assert.True( e.MoveNext( ) );
			Assert.Equal( "ann", e.Current.Key );
			Assert.False( e.MoveNext( ) );

			Appointment a = info.Appointments.Add( new DateTime( 2024, 3, 4, 9, 0, 0 ), new DateTime( 2024, 3, 4, 10, 0, 0 ), "x" );
			// With no bar color set, the resolved color for the Office2007 style is Transparent;
			// once a color is set, it is returned for the Standard style.
			Assert.Equal( System.Drawing.Color.Transparent, a.GetResolvedBarColor( ViewStyle.Office2007 ) );
			a.BarColor = System.Drawing.Color.Red;
			Assert.Equal( System.Drawing.Color.Red, a.GetResolvedBarColor( ViewStyle.Standard ) );
		}

		[Fact]
		public void OwnerTimeRangeAppearanceAndDayAppearances()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			Owner owner = info.Owners.Add( "ann", "Ann" );
			Infragistics.Win.Appearance lunch = new Infragistics.Win.Appearance( );
			lunch.BackColor = System.Drawing.Color.Khaki;
			// Monday's time range from 12:00 to 13:00 carries the Khaki appearance. March 4 is a
			// Monday, so a 12:00 to 12:30 slot resolves BackColor to Khaki and a 9:00 slot does
			// not.
			owner.DayOfWeekSettings[ System.DayOfWeek.Monday ].TimeRangeAppearances.Add( new TimeRange( new TimeSpan( 12, 0, 0 ), new TimeSpan( 13, 0, 0 ) ), lunch );

			Infragistics.Win.AppearanceData data = new Infragistics.Win.AppearanceData( );
			Infragistics.Win.AppearancePropFlags flags = Infragistics.Win.AppearancePropFlags.BackColor;
			owner.ResolveTimeSlotAppearance( new TimeSpan( 12, 0, 0 ), new TimeSpan( 12, 30, 0 ), new DateTime( 2024, 3, 4 ), null, true, ref data, ref flags );
			Assert.Equal( System.Drawing.Color.Khaki, data.BackColor );

			data = new Infragistics.Win.AppearanceData( );
			flags = Infragistics.Win.AppearancePropFlags.BackColor;
			owner.ResolveTimeSlotAppearance( new TimeSpan( 9, 0, 0 ), new TimeSpan( 9, 30, 0 ), new DateTime( 2024, 3, 4 ), null, true, ref data, ref flags );
			Assert.NotEqual( System.Drawing.Color.Khaki, data.BackColor );

			// HasDayAppearance turns true once the day appearance is changed. Both that appearance
			// and the separator style are saved and loaded under the owners category.
			Assert.False( owner.HasDayAppearance );
			owner.DayAppearance.BackColor = System.Drawing.Color.Azure;
			Assert.True( owner.HasDayAppearance );
			owner.OwnerSeperatorStyle = OwnerSeperatorStyle.Right;

			MemoryStream stream = new MemoryStream( );
			info.Save( stream, CalendarInfoCategories.Owners );
			stream.Position = 0;
			UltraCalendarInfo loaded = new UltraCalendarInfo( );
			loaded.Load( stream, CalendarInfoCategories.Owners );
			Owner again = loaded.Owners[ "ann" ];
			Assert.Equal( OwnerSeperatorStyle.Right, again.OwnerSeperatorStyle );
			Assert.True( again.HasDayAppearance );
			Assert.Equal( System.Drawing.Color.Azure, again.DayAppearance.BackColor );
		}

		[Fact]
		public void AppointmentMovesByAnOffsetAndNoteKnowsItsDay()
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			Appointment a = info.Appointments.Add( new DateTime( 2024, 3, 4, 9, 0, 0 ), new DateTime( 2024, 3, 4, 10, 30, 0 ), "x" );
			// Offsetting the start by two days moves the end with it and keeps the 90-minute
			// length.
			a.OffsetStartTime( TimeSpan.FromDays( 2 ) );
			Assert.Equal( new DateTime( 2024, 3, 6, 9, 0, 0 ), a.StartDateTime );
			Assert.Equal( new DateTime( 2024, 3, 6, 10, 30, 0 ), a.EndDateTime );

			Note n = info.Notes.Add( new DateTime( 2024, 3, 5 ), "Bring slides" );
			Assert.Equal( new DateTime( 2024, 3, 5 ), n.Day.Date );
			// A note's Day is the same object that GetDay returns for that date.
			Assert.Same( info.GetDay( new DateTime( 2024, 3, 5 ), true ), n.Day );
		}

		[Fact]
		public void CalendarLookSaveLoadRoundTrip()
		{
			UltraCalendarLook look = new UltraCalendarLook( );
			look.DayAppearance.BackColor = System.Drawing.Color.Honeydew;
			// Binary and XML round trips both bring the set appearances back, and Exists reports
			// that the DaysOfYearLook entry at [7, 4] was created.
			look.MonthsOfYearLook[ 3 ].DayAppearance.ForeColor = System.Drawing.Color.Maroon;
			look.DaysOfYearLook[ 7, 4 ].Appearance.BackColor = System.Drawing.Color.Red;

			MemoryStream ms = new MemoryStream( );
			look.Save( ms, CalendarLookCategories.All );
			ms.Position = 0;
			UltraCalendarLook other = new UltraCalendarLook( );
			other.Load( ms, CalendarLookCategories.All );

			Assert.Equal( System.Drawing.Color.Honeydew, other.DayAppearance.BackColor );
			Assert.Equal( System.Drawing.Color.Maroon, other.MonthsOfYearLook[ 3 ].DayAppearance.ForeColor );
			Assert.True( other.DaysOfYearLook.Exists( 7, 4 ) );
			Assert.Equal( System.Drawing.Color.Red, other.DaysOfYearLook[ 7, 4 ].Appearance.BackColor );

			MemoryStream xml = new MemoryStream( );
			look.SaveAsXml( xml, CalendarLookCategories.All );
			xml.Position = 0;
			UltraCalendarLook fromXml = new UltraCalendarLook( );
			fromXml.LoadFromXml( xml, CalendarLookCategories.All );
			Assert.Equal( System.Drawing.Color.Honeydew, fromXml.DayAppearance.BackColor );
			Assert.Equal( System.Drawing.Color.Maroon, fromXml.MonthsOfYearLook[ 3 ].DayAppearance.ForeColor );
		}

		[Fact]
		public void CalendarLookSavesTheAlternateMonthHeaderBesideTheAlternateMonthDayHeader()
		{
			UltraCalendarLook look = new UltraCalendarLook( );
			// The two appearances are given different colors, so a save and load that wrote one
			// over the other would fail here.
			look.AlternateMonthHeaderAppearance.BackColor = System.Drawing.Color.Khaki;
			look.AlternateMonthDayHeaderAppearance.BackColor = System.Drawing.Color.Navy;

			MemoryStream ms = new MemoryStream( );
			look.Save( ms, CalendarLookCategories.All );
			ms.Position = 0;
			UltraCalendarLook other = new UltraCalendarLook( );
			other.Load( ms, CalendarLookCategories.All );

			Assert.Equal( System.Drawing.Color.Khaki, other.AlternateMonthHeaderAppearance.BackColor );
			Assert.Equal( System.Drawing.Color.Navy, other.AlternateMonthDayHeaderAppearance.BackColor );
		}

		[Fact]
		public void TaskColumnSettingsKeepFamilyLevelAndOrder()
		{
			Infragistics.Win.UltraWinGanttView.TaskColumnSettings column = new Infragistics.Win.UltraWinGanttView.TaskColumnSettings( TaskField.Name, null );
			// A fresh column setting has nothing to serialize; setting family, level, order and
			// width makes ShouldSerialize true.
			Assert.False( column.ShouldSerialize( ) );
			column.Family = "dates";
			column.Level = 2;
			column.Order = 3;
			column.Width = 40;
			Assert.True( column.ShouldSerialize( ) );
			object changed = null;
			// Changing the cell appearance raises SubObjectPropChanged with the CellAppearance
			// property id.
			column.SubObjectPropChanged += delegate( Infragistics.Shared.PropChangeInfo change ) { changed = change.PropId; };
			column.CellAppearance.BackColor = System.Drawing.Color.Red;
			Assert.Equal( Infragistics.Win.UltraWinGanttView.TaskColumnSettingsPropertyIds.CellAppearance, changed );

			MemoryStream ms = new MemoryStream( );
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter( );
			formatter.Serialize( ms, column );
			ms.Position = 0;
			// The binary round trip keeps every value that was set, and the header appearance,
			// never touched, still does not exist.
			Infragistics.Win.UltraWinGanttView.TaskColumnSettings back = (Infragistics.Win.UltraWinGanttView.TaskColumnSettings)formatter.Deserialize( ms );
			Assert.Equal( "dates", back.Family );
			Assert.Equal( 2, back.Level );
			Assert.Equal( 3, back.Order );
			Assert.Equal( 40, back.Width );
			Assert.Equal( System.Drawing.Color.Red, back.CellAppearance.BackColor );
			Assert.False( back.HasHeaderAppearance );

			// Reset clears family, level, order and the cell appearance, leaving nothing to
			// serialize.
			column.Reset( );
			Assert.Null( column.Family );
			Assert.Equal( 0, column.Level );
			Assert.Equal( 0, column.Order );
			Assert.False( column.HasCellAppearance );
			Assert.False( column.ShouldSerialize( ) );
		}
	}
}
