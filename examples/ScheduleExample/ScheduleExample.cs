// The library's example: one form hosting the schedule views over one UltraCalendarInfo with a
// few owners and appointments, drawn with one UltraCalendarLook. Its project comes with the views' build (README).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;

namespace ScheduleExample
{
	public class ScheduleForm : Form
	{
		public ScheduleForm()
		{
			this.Text = "Schedule views";
			this.Size = new Size( 1200, 800 );

			// One UltraCalendarInfo is given to every view and to the combo, so all of them show
			// the same owners and appointments.
			UltraCalendarInfo info = new UltraCalendarInfo();
			Owner anna = info.Owners.Add( "anna", "Anna" );
			Owner ben = info.Owners.Add( "ben", "Ben" );
			DateTime today = DateTime.Today;
			// Add returns the new appointment, whose OwnerKey ties it to an owner: Anna 9:00-10:00
			// today, Ben 11:00-12:30 (12.5 hours after midnight), and Anna 14:00-15:00 tomorrow.
			info.Appointments.Add( today.AddHours( 9 ), today.AddHours( 10 ), "Planning" ).OwnerKey = anna.Key;
			info.Appointments.Add( today.AddHours( 11 ), today.AddHours( 12.5 ), "Review" ).OwnerKey = ben.Key;
			info.Appointments.Add( today.AddDays( 1 ).AddHours( 14 ), today.AddDays( 1 ).AddHours( 15 ), "Call" ).OwnerKey = anna.Key;

			// One look shared by all the controls gives them the same Office2007 style.
			UltraCalendarLook look = new UltraCalendarLook();
			look.ViewStyle = ViewStyle.Office2007;

			TabControl tabs = new TabControl();
			tabs.Dock = DockStyle.Fill;
			this.AddView( tabs, "Day", new UltraDayView(), info, look );
			this.AddView( tabs, "Week", new UltraWeekView(), info, look );
			this.AddView( tabs, "Month", new UltraMonthViewSingle(), info, look );
			UltraMonthViewMulti months = new UltraMonthViewMulti();
			months.WeekNumbersVisible = true;
			this.AddView( tabs, "Months", months, info, look );
			UltraTimelineView timeline = new UltraTimelineView();
			timeline.AdditionalIntervals.Add( new DateInterval( 1, DateIntervalUnits.Days ) );
			this.AddView( tabs, "Timeline", timeline, info, look );

			UltraCalendarCombo combo = new UltraCalendarCombo();
			combo.CalendarInfo = info;
			combo.CalendarLook = look;
			combo.Dock = DockStyle.Top;
			combo.SpinButtonsVisible = true;
			combo.DateButtons.Add( DateButtonType.Today );
			combo.DateButtons.Add( DateButtonType.NullDate );

			// The tabs are added first and the combo last; Windows Forms docks the later-added
			// combo first, at the top, and the tab control fills what is left.
			this.Controls.Add( tabs );
			this.Controls.Add( combo );
		}

		private void AddView( TabControl tabs, string title, UltraScheduleControlBase view, UltraCalendarInfo info, UltraCalendarLook look )
		{
			// as a designer's InitializeComponent does: EndInit scrolls the day view to the working day's start
			( (ISupportInitialize)view ).BeginInit();
			view.CalendarInfo = info;
			view.CalendarLook = look;
			view.Dock = DockStyle.Fill;

			TabPage page = new TabPage( title );
			page.Controls.Add( view );
			tabs.TabPages.Add( page );
			( (ISupportInitialize)view ).EndInit();
		}

		/// <summary>
		/// Windows Forms needs the UI thread in a single-threaded apartment.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			// Must run before any control is created, for visual styles to apply to it.
			Application.EnableVisualStyles();
			Application.Run( new ScheduleForm() );
		}
	}
}
