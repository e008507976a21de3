// 058's views, calendar combo and look, and 051's Gantt drawing: each view on a form, drawn into a bitmap, an
// element found at a point, an action performed.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGanttView;
using Infragistics.Win.UltraWinGanttView.UIElements;
using Infragistics.Win.UltraWinSchedule;
using Xunit;

namespace Tests
{
	public class ScheduleViewTests
	{
		private static readonly DateTime Monday = new DateTime( 2024, 3, 4 );

		private static UltraCalendarInfo NewInfo( )
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			Owner ann = info.Owners.Add( "ann", "Ann" );
			Owner bob = info.Owners.Add( "bob", "Bob" );
			info.Appointments.Add( Monday.AddHours( 9 ), Monday.AddHours( 10 ), "Standup" ).OwnerKey = ann.Key;
			info.Appointments.Add( Monday.AddDays( 2 ).AddHours( 13 ), Monday.AddDays( 2 ).AddHours( 15 ), "Review" ).OwnerKey = bob.Key;
			info.ActiveDay = info.GetDay( Monday, true );
			return info;
		}

		/// <summary>Shows the control docked on a form, lays it out and draws it into a bitmap.</summary>
		private static Bitmap Draw( Form form, Control control )
		{
			control.Dock = DockStyle.Fill;
			form.Size = new Size( 900, 700 );
			form.Controls.Add( control );
			form.Show( );
			Application.DoEvents( );

			Bitmap bitmap = new Bitmap( control.Width, control.Height );
			control.DrawToBitmap( bitmap, new Rectangle( Point.Empty, control.Size ) );
			return bitmap;
		}

		private static List<T> Find<T>( UIElement parent ) where T : UIElement
		{
			List<T> found = new List<T>( );
			Collect( parent, found );
			return found;
		}

		private static void Collect<T>( UIElement parent, List<T> found ) where T : UIElement
		{
			foreach ( UIElement child in parent.ChildElements )
			{
				if ( child is T )
					found.Add( (T)child );

				Collect( child, found );
			}
		}

		private static Point Center( Rectangle rect )
		{
			return new Point( rect.Left + rect.Width / 2, rect.Top + rect.Height / 2 );
		}

		[Fact]
		public void DayViewDrawsAppointmentsFindsThemAndMovesBySlot( )
		{
			using ( Form form = new Form( ) )
			{
				UltraDayView view = new UltraDayView( );
				view.CalendarInfo = NewInfo( );
				using ( Bitmap bitmap = Draw( form, view ) )
					Assert.Equal( view.Width, bitmap.Width );

				// the view shows the days the calendar info selects
				view.CalendarInfo.SelectedDateRanges.Add( Monday, Monday.AddDays( 2 ), true );
				Assert.Equal( 3, Find<Infragistics.Win.UltraWinSchedule.DayView.DayHeaderUIElement>( view.UIElement ).Count );

				view.EnsureTimeSlotVisible( 9, 0, true );
				List<Infragistics.Win.UltraWinSchedule.DayView.AppointmentUIElement> appointments = Find<Infragistics.Win.UltraWinSchedule.DayView.AppointmentUIElement>( view.UIElement );
				Assert.NotEmpty( appointments );
				Assert.Equal( "Standup", view.GetAppointmentFromPoint( Center( appointments[0].Rect ) ).Subject );

				// the slot keys move the selected slot
				view.SelectedTimeSlotRange.SetRange( Monday.AddHours( 9 ), Monday.AddHours( 9 ).AddMinutes( 29 ) );
				DateTime before = view.SelectedTimeSlotRange.StartDateTime;
				Assert.True( view.PerformAction( UltraDayViewAction.NextTimeSlot ) );
				Assert.True( view.SelectedTimeSlotRange.StartDateTime > before );
			}
		}

		[Fact]
		public void DayViewTabsFromTheSelectedSlotToTheNextAppointment( )
		{
			using ( Form form = new Form( ) )
			{
				UltraDayView view = new UltraDayView( );
				view.CalendarInfo = NewInfo( );
				view.TabNavigation = TabNavigation.NextActivity;
				Draw( form, view ).Dispose( );
				view.EnsureTimeSlotVisible( 8, 0, true );
				view.SelectedTimeSlotRange.SetRange( Monday.AddHours( 8 ), Monday.AddHours( 8 ).AddMinutes( 29 ) );

				Assert.True( view.PerformAction( UltraDayViewAction.SelectNextActivity ) );
				Assert.True( view.CalendarInfo.Appointments[0].Selected );
			}
		}

		[Fact]
		public void DayViewOpensWithASelectedSlotOnTheShownDayThatTheSlotKeysMove( )
		{
			using ( Form form = new Form( ) )
			{
				UltraDayView view = new UltraDayView( );
				view.CalendarInfo = NewInfo( );
				Draw( form, view ).Dispose( );

				// before any click the selected slot is the working day's start on the shown day
				Assert.Equal( Monday.AddHours( 8 ), view.SelectedTimeSlotRange.StartDateTime );
				Assert.True( view.PerformAction( UltraDayViewAction.NextTimeSlot ) );
				Assert.True( view.SelectedTimeSlotRange.StartDateTime > Monday.AddHours( 8 ) );
			}
		}

		[Fact]
		public void DayViewRangeSetForwardAfterAnUpwardSelectionMovesOnFromItsEnd( )
		{
			using ( Form form = new Form( ) )
			{
				UltraDayView view = new UltraDayView( );
				view.CalendarInfo = NewInfo( );
				view.TimeSlotInterval = TimeSlotInterval.ThirtyMinutes;
				Draw( form, view ).Dispose( );

				// Up to the 9:00 slot, then Shift+Up selects 8:30 to 9:29 upward
				view.SelectedTimeSlotRange.SetRange( Monday.AddHours( 9 ).AddMinutes( 30 ), Monday.AddHours( 9 ).AddMinutes( 59 ) );
				Assert.True( view.PerformAction( UltraDayViewAction.PreviousTimeSlot ) );
				Assert.True( view.PerformKeyAction( UltraDayViewAction.PreviousTimeSlot, true, false ) );
				Assert.Equal( Monday.AddHours( 8 ).AddMinutes( 30 ), view.SelectedTimeSlotRange.StartDateTime );

				// a forward range from 11:00 to 12:29; the next slot follows its end
				view.SelectedTimeSlotRange.SetRange( Monday.AddHours( 11 ), Monday.AddHours( 12 ).AddMinutes( 29 ) );
				Assert.True( view.PerformAction( UltraDayViewAction.NextTimeSlot ) );
				Assert.Equal( Monday.AddHours( 12 ).AddMinutes( 30 ), view.SelectedTimeSlotRange.StartDateTime );
			}
		}

		[Fact]
		public void DayViewUpwardSelectionMovedToTheNextDayKeepsItsSlots( )
		{
			using ( Form form = new Form( ) )
			{
				UltraDayView view = new UltraDayView( );
				view.CalendarInfo = NewInfo( );
				view.TimeSlotInterval = TimeSlotInterval.ThirtyMinutes;
				view.CalendarInfo.SelectedDateRanges.Add( Monday, Monday.AddDays( 2 ), true );
				Draw( form, view ).Dispose( );

				// Up to the 9:00 slot, then Shift+Up selects 8:30 to 9:29 upward, then it moves a day on
				view.SelectedTimeSlotRange.SetRange( Monday.AddHours( 9 ).AddMinutes( 30 ), Monday.AddHours( 9 ).AddMinutes( 59 ) );
				Assert.True( view.PerformAction( UltraDayViewAction.PreviousTimeSlot ) );
				Assert.True( view.PerformKeyAction( UltraDayViewAction.PreviousTimeSlot, true, false ) );
				Assert.True( view.PerformAction( UltraDayViewAction.SameTimeSlotNextDay ) );
				Assert.Equal( Monday.AddDays( 1 ).AddHours( 8 ).AddMinutes( 30 ), view.SelectedTimeSlotRange.StartDateTime );
				Assert.Equal( Monday.AddDays( 1 ).AddHours( 9 ).AddMinutes( 29 ), view.SelectedTimeSlotRange.EndDateTime );
			}
		}

		/// <summary>Passes a left button message to the control as Windows Forms does (its own OnMouseDown, OnMouseMove or OnMouseUp).</summary>
		private static void Mouse( Control control, string method, Point point )
		{
			typeof( Control ).GetMethod( method, BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( control, new object[] { new MouseEventArgs( MouseButtons.Left, 1, point.X, point.Y, 0 ) } );
		}

		private static void Click( Control control, Point point )
		{
			Mouse( control, "OnMouseDown", point );
			Mouse( control, "OnMouseUp", point );
		}

		[Fact]
		public void DayViewSetUpAsADesignerDoesOpensAtTheWorkingDayStart( )
		{
			using ( Form form = new Form( ) )
			{
				UltraDayView view = new UltraDayView( );
				( (ISupportInitialize)view ).BeginInit( );
				view.CalendarInfo = NewInfo( );
				( (ISupportInitialize)view ).EndInit( );
				Draw( form, view ).Dispose( );
				Assert.Equal( new TimeSpan( 8, 0, 0 ), view.FirstVisibleTimeSlot.StartTime.TimeOfDay );
			}
		}

		[Fact]
		public void DayViewDragsAnAppointmentTwoHoursLaterWithTheMouse( )
		{
			using ( Form form = new Form( ) )
			{
				UltraDayView view = new UltraDayView( );
				view.CalendarInfo = NewInfo( );
				Draw( form, view ).Dispose( );
				view.EnsureTimeSlotVisible( 9, 0, true );
				Appointment standup = view.CalendarInfo.Appointments[0];
				Point start = Center( Find<Infragistics.Win.UltraWinSchedule.DayView.AppointmentUIElement>( view.UIElement )[0].Rect );
				List<Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement> slots = Find<Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement>( view.UIElement );
				int slotHeight = slots[1].Rect.Top - slots[0].Rect.Top;
				Point end = new Point( start.X, start.Y + 120 / (int)view.TimeSlotInterval * slotHeight );

				// a click selects it (the strategy takes the press no element took); a press on the selected one drags it
				Click( view, start );
				Assert.True( standup.Selected );
				Mouse( view, "OnMouseDown", start );
				Mouse( view, "OnMouseMove", new Point( start.X, start.Y + slotHeight ) );
				Mouse( view, "OnMouseMove", end );
				Mouse( view, "OnMouseUp", end );

				// without grouping the drop needs no active owner
				Assert.Equal( Monday.AddHours( 11 ), standup.StartDateTime );
				Assert.Equal( Monday.AddHours( 12 ), standup.EndDateTime );
			}
		}

		[Fact]
		public void DayViewEditsTheSubjectOfTheClickedAppointmentInPlace( )
		{
			using ( Form form = new Form( ) )
			{
				// away from the display's pointer, whose rest on a slot would leave the click-to-add box in this view
				form.StartPosition = FormStartPosition.Manual;
				form.Location = new Point( -2000, -2000 );
				UltraDayView view = new UltraDayView( );
				view.CalendarInfo = NewInfo( );
				Draw( form, view ).Dispose( );
				view.EnsureTimeSlotVisible( 9, 0, true );
				Appointment standup = view.CalendarInfo.Appointments[0];

				// a click on the body of the one selected appointment starts the edit after the double click time
				Click( view, Center( Find<Infragistics.Win.UltraWinSchedule.DayView.AppointmentUIElement>( view.UIElement )[0].Rect ) );
				for ( DateTime until = DateTime.Now.AddSeconds( 3 ); !view.IsInEditMode && DateTime.Now < until; )
					Application.DoEvents( );
				Assert.True( view.IsInEditMode );

				TextBox box = null;
				foreach ( Control child in view.Controls )
					box = child as TextBox ?? box;
				box.Text = "Retro";
				Assert.True( view.PerformAction( UltraDayViewAction.EndCurrentEditSaveChanges ) );
				Assert.Equal( "Retro", standup.Subject );
			}
		}

		[Fact]
		public void AppointmentsShowTheirSymbolsAndToolTipsInTheDayAndWeekViews( )
		{
			using ( Form form = new Form( ) )
			{
				// the views show their activities' tool tips in the Office 2007 style
				UltraCalendarLook look = new UltraCalendarLook( );
				look.ViewStyle = ViewStyle.Office2007;
				UltraDayView dayView = new UltraDayView( );
				dayView.CalendarInfo = NewInfo( );
				dayView.CalendarLook = look;
				// an appointment with a reminder shows the views' reminder symbols
				dayView.CalendarInfo.BeforeDisplayReminderDialog += ( s, e ) => e.Cancel = true;
				dayView.CalendarInfo.Appointments[0].Reminder.Enabled = true;
				Draw( form, dayView ).Dispose( );
				dayView.EnsureTimeSlotVisible( 9, 0, true );
				string shown = null;
				dayView.BeforeAppointmentToolTipDisplayed += ( s, e ) => shown = e.Appointment.Subject;
				Point point = Center( Find<Infragistics.Win.UltraWinSchedule.DayView.AppointmentUIElement>( dayView.UIElement )[0].Rect );
				dayView.UIElement.ProcessMouseMove( new MouseEventArgs( MouseButtons.None, 0, point.X, point.Y, 0 ) );
				// the view sets the tip's font and disposes its own: the tip measures with its copy
				dayView.UIElement.ProcessMouseHover( );
				Application.DoEvents( );
				Assert.Equal( "Standup", shown );

				form.Controls.Clear( );
				UltraWeekView weekView = new UltraWeekView( );
				weekView.CalendarInfo = dayView.CalendarInfo;
				weekView.CalendarLook = look;
				Draw( form, weekView ).Dispose( );
				point = Center( Find<Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentUIElement>( weekView.UIElement )[0].Rect );
				weekView.UIElement.ProcessMouseMove( new MouseEventArgs( MouseButtons.None, 0, point.X, point.Y, 0 ) );
				weekView.UIElement.ProcessMouseHover( );
				Application.DoEvents( );
				Assert.Equal( 2, Find<Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentUIElement>( weekView.UIElement ).Count );
			}
		}

		[Fact]
		public void DayViewShowsTheContinuationArrowsOfAHolidayThatRunsPastTheDayShown( )
		{
			using ( Form form = new Form( ) )
			{
				// a three-day holiday from Monday, with only its Tuesday shown in the Office 2007 style
				UltraCalendarInfo info = NewInfo( );
				info.Holidays.Add( Monday, 3, "Fair" );
				info.SelectedDateRanges.Clear( );
				info.SelectedDateRanges.Add( Monday.AddDays( 1 ) );
				UltraDayView view = new UltraDayView( );
				view.CalendarInfo = info;
				view.CalendarLook = new UltraCalendarLook( );
				view.CalendarLook.ViewStyle = ViewStyle.Office2007;
				Draw( form, view ).Dispose( );

				Infragistics.Win.UltraWinSchedule.DayView.AllDayEventUIElement holiday = Find<Infragistics.Win.UltraWinSchedule.DayView.AllDayEventUIElement>( view.UIElement ).Find( element => element.AllDayEvent is Holiday );
				Assert.Equal( 2, Find<DateContinuationUIElement>( holiday ).Count );
			}
		}

		/// <summary>Rests the mouse on the day view's first empty time slot: the view shows its click-to-add box there.</summary>
		private static void HoverOverAnEmptySlot( UltraDayView view )
		{
			Point point = Center( Find<Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement>( view.UIElement )[0].Rect );
			view.UIElement.ProcessMouseMove( new MouseEventArgs( MouseButtons.None, 0, point.X, point.Y, 0 ) );
			view.UIElement.ProcessMouseHover( );
		}

		[Fact]
		public void ClickToAddBoxOfADisposedViewLeavesTheNextViewWorking( )
		{
			// the views share one click-to-add box: a view that goes away while it shows the box lets it go
			UltraCalendarInfo info = NewInfo( );
			using ( Form first = new Form( ) )
			{
				UltraDayView dayView = new UltraDayView( );
				dayView.CalendarInfo = info;
				Draw( first, dayView ).Dispose( );
				Point point = Center( Find<Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement>( dayView.UIElement )[0].Rect );
				dayView.UIElement.ProcessMouseMove( new MouseEventArgs( MouseButtons.None, 0, point.X, point.Y, 0 ) );
				dayView.UIElement.ProcessMouseHover( );
				Assert.Single( Find<ClickToAddAppointmentUIElement>( dayView.UIElement ) );
			}

			using ( Form form = new Form( ) )
			{
				UltraWeekView weekView = new UltraWeekView( );
				weekView.CalendarInfo = info;
				Draw( form, weekView ).Dispose( );
				Assert.Equal( 7, Find<Infragistics.Win.UltraWinSchedule.WeekView.DayUIElement>( weekView.UIElement ).Count );
			}
		}

		[Fact]
		public void WeekViewShowsSevenDaysWithTheirActivities( )
		{
			using ( Form form = new Form( ) )
			{
				UltraWeekView view = new UltraWeekView( );
				view.CalendarInfo = NewInfo( );
				Draw( form, view ).Dispose( );

				Assert.Equal( 7, Find<Infragistics.Win.UltraWinSchedule.WeekView.DayUIElement>( view.UIElement ).Count );
				Assert.Equal( 2, Find<Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentUIElement>( view.UIElement ).Count );
			}
		}

		[Fact]
		public void DayHeaderLaysTheDayNumberBesideTheWeekdayName( )
		{
			using ( Form form = new Form( ) )
			{
				UltraDayView view = new UltraDayView( );
				view.CalendarInfo = NewInfo( );
				view.CalendarLook = new UltraCalendarLook( );
				view.CalendarLook.ViewStyle = ViewStyle.Office2007;
				Draw( form, view ).Dispose( );

				// the header's raw appearance masks ask for the text alignment the layout reads
				DayOfWeekTextUIElement weekday = Find<DayOfWeekTextUIElement>( view.UIElement )[0];
				Assert.Equal( HAlign.Center, weekday.TextHAlign );
				foreach ( UIElement number in weekday.Parent.ChildElements )
					if ( number != weekday && number is TextUIElement )
						Assert.False( number.Rect.IntersectsWith( weekday.Rect ) );
			}
		}

		[Fact]
		public void MonthViewFindsTheDayAtAPointAndSelectsTheNextDay( )
		{
			using ( Form form = new Form( ) )
			{
				UltraMonthViewSingle view = new UltraMonthViewSingle( );
				view.CalendarInfo = NewInfo( );
				Draw( form, view ).Dispose( );

				List<Infragistics.Win.UltraWinSchedule.MonthViewSingle.DayUIElement> days = Find<Infragistics.Win.UltraWinSchedule.MonthViewSingle.DayUIElement>( view.UIElement );
				Assert.True( days.Count >= 28 );
				Assert.Equal( days[3].Date.Date, view.GetDayFromPoint( Center( days[3].Rect ).X, Center( days[3].Rect ).Y ).Date );

				Assert.True( view.PerformAction( Infragistics.Win.UltraWinSchedule.MonthViewSingle.UltraMonthViewSingleAction.NextDay, false, false ) );
				Assert.Equal( Monday.AddDays( 1 ), view.CalendarInfo.ActiveDay.Date );

				// it opened on the active day's week and follows the active day out of the weeks shown
				Assert.InRange( Monday, view.FirstVisibleDay.Date, view.FirstVisibleDay.Date.AddDays( 6 ) );
				view.CalendarInfo.ActiveDay = view.CalendarInfo.GetDay( Monday.AddMonths( 2 ), true );
				Assert.InRange( Monday.AddMonths( 2 ), view.FirstVisibleDay.Date, view.FirstVisibleDay.Date.AddDays( 6 ) );
			}
		}

		[Fact]
		public void MonthViewOpensTheAppointmentDialogOnADoubleClickOnTheAppointment( )
		{
			using ( Form form = new Form( ) )
			{
				UltraMonthViewSingle view = new UltraMonthViewSingle( );
				view.CalendarInfo = NewInfo( );
				// the month view opens on the active day's weeks; in the Office 2007 style an appointment's text is its editor's element
				view.CalendarLook = new UltraCalendarLook( );
				view.CalendarLook.ViewStyle = ViewStyle.Office2007;
				Draw( form, view ).Dispose( );
				Appointment opened = null;
				view.CalendarInfo.BeforeDisplayAppointmentDialog += ( s, e ) => { opened = e.Appointment; e.Cancel = true; };

				// the editor's element hands the double click to its owner, the view
				UIElement appointment = Find<Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentUIElement>( view.UIElement )[0];
				view.UIElement.ProcessDoubleClick( Center( Find<EditorWithTextUIElement>( appointment )[0].Rect ) );
				Assert.Same( view.CalendarInfo.Appointments[0], opened );
			}
		}

		[Fact]
		public void MultiMonthViewShowsMonthsAndMovesAWeek( )
		{
			using ( Form form = new Form( ) )
			{
				UltraMonthViewMulti view = new UltraMonthViewMulti( );
				view.CalendarInfo = NewInfo( );
				// the default SizeToCalendar picks as many months as the docked size holds
				view.ResizeMode = ResizeMode.UseMonthDimensions;
				view.MonthDimensions = new Size( 2, 1 );
				Draw( form, view ).Dispose( );

				Assert.Equal( 2, view.VisibleMonths.Count );

				// a click on a month scroll button scrolls the months: its OnClick reads the press, so the click comes before the release
				Month first = view.VisibleMonths[0].Month;
				List<Infragistics.Win.UltraWinSchedule.MonthViewMulti.MonthScrollButtonUIElement> buttons = Find<Infragistics.Win.UltraWinSchedule.MonthViewMulti.MonthScrollButtonUIElement>( view.UIElement );
				Point point = Center( buttons[buttons.Count - 1].Rect );
				view.UIElement.ProcessMouseMove( new MouseEventArgs( MouseButtons.None, 0, point.X, point.Y, 0 ) );
				view.UIElement.ProcessMouseDown( new MouseEventArgs( MouseButtons.Left, 1, point.X, point.Y, 0 ) );
				view.UIElement.ProcessMouseUp( new MouseEventArgs( MouseButtons.Left, 1, point.X, point.Y, 0 ) );
				Assert.NotSame( first, view.VisibleMonths[0].Month );
				Assert.True( view.PerformAction( Infragistics.Win.UltraWinSchedule.MonthViewMulti.MonthViewMultiAction.SameDayInNextWeek ) );
				Assert.Equal( Monday.AddDays( 7 ), view.CalendarInfo.ActiveDay.Date );
			}
		}

		[Fact]
		public void MultiMonthViewSelectsDaysWeeksAndMonthsWithTheMouse( )
		{
			using ( Form form = new Form( ) )
			{
				UltraMonthViewMulti view = new UltraMonthViewMulti( );
				view.CalendarInfo = NewInfo( );
				view.WeekNumbersVisible = true;
				Draw( form, view ).Dispose( );
				// each weekday has its header beside the week numbers
				Assert.All( Find<Infragistics.Win.UltraWinSchedule.MonthViewMulti.DayOfWeekHeaderUIElement>( view.UIElement ), header => Assert.True( header.Rect.Width > 0 ) );

				// sized to its months, the view keeps its size
				Size size = view.Size;
				view.Size = size;
				Assert.Equal( size, view.Size );
				SelectedDateRanges selected = view.CalendarInfo.SelectedDateRanges;
				Func<DateTime, Rectangle> dayRect = date => Find<Infragistics.Win.UltraWinSchedule.MonthViewMulti.DayUIElement>( view.UIElement ).Find( day => day.Date == date ).Rect;
				Func<DateTime, Point> dayAt = date => Center( dayRect( date ) );

				// a click selects the day, which draws in the selection's color; a drag selects the days it crosses
				Click( view, dayAt( Monday.AddDays( 2 ) ) );
				Assert.Equal( 1, selected.SelectedDaysCount );
				Assert.True( selected.Exists( Monday.AddDays( 2 ) ) );
				using ( Bitmap bitmap = new Bitmap( view.Width, view.Height ) )
				{
					view.DrawToBitmap( bitmap, new Rectangle( Point.Empty, view.Size ) );
					Assert.Equal( view.DefaultSelectedDateBackColor.ToArgb( ), bitmap.GetPixel( dayRect( Monday.AddDays( 2 ) ).Left + 2, dayRect( Monday.AddDays( 2 ) ).Top + 2 ).ToArgb( ) );
				}
				Mouse( view, "OnMouseDown", dayAt( Monday ) );
				Mouse( view, "OnMouseMove", dayAt( Monday.AddDays( 9 ) ) );
				Mouse( view, "OnMouseUp", dayAt( Monday.AddDays( 9 ) ) );
				Assert.Equal( 10, selected.SelectedDaysCount );

				// a week number selects its week, a month's day of week header the month
				Infragistics.Win.UltraWinSchedule.MonthViewMulti.WeekNumberUIElement weekNumber = Find<Infragistics.Win.UltraWinSchedule.MonthViewMulti.WeekNumberUIElement>( view.UIElement )[1];
				Click( view, Center( weekNumber.Rect ) );
				Assert.Equal( 7, selected.SelectedDaysCount );
				Click( view, Center( Find<Infragistics.Win.UltraWinSchedule.MonthViewMulti.DayOfWeekHeaderUIElement>( view.UIElement )[0].Rect ) );
				Assert.Equal( DateTime.DaysInMonth( 2024, 3 ), selected.SelectedDaysCount );
			}
		}

		[Fact]
		public void TimelineShowsOwnersAsRowsWithTheirActivities( )
		{
			using ( Form form = new Form( ) )
			{
				UltraTimelineView view = new UltraTimelineView( );
				view.CalendarInfo = NewInfo( );
				Draw( form, view ).Dispose( );

				Assert.Equal( 2, Find<Infragistics.Win.UltraWinSchedule.TimelineView.OwnerHeaderUIElement>( view.UIElement ).Count );
				Assert.NotEmpty( Find<Infragistics.Win.UltraWinSchedule.TimelineView.ColumnHeaderUIElement>( view.UIElement ) );
			}
		}

		[Fact]
		public void TimelineIntervalsHeaderAppearanceSetAfterBeingReadReportsItsChanges( )
		{
			UltraTimelineView view = new UltraTimelineView( );
			DateTimeInterval interval = view.PrimaryInterval;
			object changed = null;
			interval.SubObjectPropChanged += delegate( Infragistics.Shared.PropChangeInfo change ) { changed = change.PropId; };

			// the header appearance read (which makes its holder), then replaced; a color set on the new one is a change of the interval's header appearance
			Assert.NotNull( interval.HeaderAppearance );
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance( );
			interval.HeaderAppearance = appearance;
			changed = null;
			appearance.BackColor = Color.Red;
			Assert.Equal( TimelineViewPropertyIds.HeaderAppearance, changed );
		}

		[Fact]
		public void TimelineMeasuresAHolidayInBoldAsAnAppointmentWhicheverOverloadIsCalled( )
		{
			using ( Form form = new Form( ) )
			{
				UltraTimelineView view = new UltraTimelineView( );
				view.CalendarInfo = NewInfo( );
				Holiday feast = view.CalendarInfo.Holidays.Add( Monday.AddDays( 1 ), "Feast" );
				Draw( form, view ).Dispose( );

				// the holiday's font asked for measurement (measured bold, as appointments are), through the overload that takes the context first and the one that takes it last
				AppearanceData byContextFirst = new AppearanceData( );
				AppearancePropFlags flags = AppearancePropFlags.FontData;
				view.AppearanceManager.ResolveHolidayAppearance( feast, Infragistics.Win.AppStyling.RoleState.Default, HolidayAppearanceResolutionContext.Holiday, ref byContextFirst, ref flags, true );
				AppearanceData byContextLast = new AppearanceData( );
				flags = AppearancePropFlags.FontData;
				view.AppearanceManager.ResolveHolidayAppearance( feast, Infragistics.Win.AppStyling.RoleState.Default, ref byContextLast, ref flags, HolidayAppearanceResolutionContext.Holiday, true );

				Assert.Equal( DefaultableBoolean.True, byContextLast.FontData.Bold );
				Assert.Equal( DefaultableBoolean.True, byContextFirst.FontData.Bold );
			}
		}

		[Fact]
		public void TimelineHeaderFormatEditorClosedWithoutAPickKeepsTheFormat( )
		{
			TimeInterval interval = new TimeInterval( );
			interval.HeaderTextFormat = "H:mm 'h'";
			ITypeDescriptorContext context = VsHost.HostObject.Create<ITypeDescriptorContext>( new Dictionary<string, object> { { "Instance", interval } } );
			// the drop-down closes without a pick, as a click outside it or Escape closes it
			System.Windows.Forms.Design.IWindowsFormsEditorService editorService = VsHost.HostObject.Create<System.Windows.Forms.Design.IWindowsFormsEditorService>( new Dictionary<string, object> {
				{ "DropDownControl", (Func<object[], object>)( a => null ) } } );
			IServiceProvider provider = VsHost.HostObject.Create<IServiceProvider>( new Dictionary<string, object> {
				{ "GetService", (Func<object[], object>)( a => editorService ) } } );

			object value = new Infragistics.Win.UltraWinSchedule.TimelineView.Design.DateTimeFormatTypeEditor( ).EditValue( context, provider, interval.HeaderTextFormat );
			Assert.Equal( "H:mm 'h'", value );
		}

		[Fact]
		public void TimelineRowDraggedTallerThanTheViewPreviewsOneOwnerAPage( )
		{
			using ( Form form = new Form( ) )
			{
				UltraTimelineView view = new UltraTimelineView( );
				view.CalendarInfo = NewInfo( );
				view.OwnerSizing = TimelineViewOwnerSizing.Header;
				Draw( form, view ).Dispose( );
				List<int> previews = new List<int>( );
				( (Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.IUIActionNotifier)view ).RowResizing += ( sender, e ) =>
				{
					if ( e.Phase == Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.TimelineViewAdjustableElementResizingPhase.Continuing )
						previews.Add( e.NewMaximumOwnersInView );
				};

				// the first owner's bottom edge dragged down to the view's bottom, past the owners' area
				Rectangle header = Find<Infragistics.Win.UltraWinSchedule.TimelineView.OwnerHeaderUIElement>( view.UIElement )[0].Rect;
				Point start = new Point( Center( header ).X, header.Bottom - 2 );
				Drag( view, start, new Point( start.X, view.Height - 2 ) );
				Assert.Equal( new[] { 1 }, previews.ToArray( ) );
			}
		}

		[Fact]
		public void TimelineThumbReleasedAtTheEndOfItsTrackIsDraggedOnward( )
		{
			using ( Form form = new Form( ) )
			{
				UltraTimelineView view = new UltraTimelineView( );
				view.CalendarInfo = NewInfo( );
				Draw( form, view ).Dispose( );

				DateTime start = view.VisibleDateTimeRange.StartDateTime;
				for ( int drag = 0; drag < 2; drag++ )
				{
					// the thumb dragged to the end of its track scrolls later; released there, it is dragged further
					Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement bar = Find<Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement>( view.UIElement ).Find( b => b.Orientation == Orientation.Horizontal );
					Rectangle thumb = (Rectangle)bar.GetType( ).GetProperty( "ThumbRect", BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( bar, null );
					Point end = new Point( bar.Rect.Right - 1, Center( thumb ).Y );
					Mouse( view, "OnMouseDown", Center( thumb ) );
					Mouse( view, "OnMouseMove", end );
					Mouse( view, "OnMouseUp", end );
					Assert.True( view.VisibleDateTimeRange.StartDateTime > start );
					start = view.VisibleDateTimeRange.StartDateTime;
				}
			}
		}

		[Fact]
		public void CalendarComboTakesDatesAndRefusesOnesPastMaxDate( )
		{
			using ( Form form = new Form( ) )
			{
				UltraCalendarCombo combo = new UltraCalendarCombo( );
				combo.CalendarInfo = NewInfo( );
				combo.CalendarInfo.MaxDate = new DateTime( 2024, 12, 31 );
				Draw( form, combo ).Dispose( );

				combo.Value = Monday.AddDays( 3 );
				Assert.Equal( Monday.AddDays( 3 ), combo.Value );
				combo.Refresh( );
				Assert.Equal( Monday.AddDays( 3 ).ToString( "d" ), Find<EditorWithTextUIElement>( combo.UIElement )[0].Text );

				int errors = 0;
				combo.DateValidationError += ( s, e ) => errors++;
				combo.Value = new DateTime( 2025, 1, 1 );
				Assert.Equal( 1, errors );
				Assert.Equal( Monday.AddDays( 3 ), combo.Value );

				// a day clicked in the drop down's month becomes the value
				ControlUIElementBase dropDown = combo.CalendarControlUIElement( );
				combo.InternalCalendarDropDownControl.Size = new Size( 300, 300 );
				dropDown.Rect = new Rectangle( 0, 0, 300, 300 );
				dropDown.VerifyChildElements( true );
				Point day = Center( Find<Infragistics.Win.UltraWinSchedule.MonthViewMulti.DayUIElement>( dropDown ).Find( element => element.Date == Monday.AddDays( 8 ) ).Rect );
				Click( combo.InternalCalendarDropDownControl, day );
				Assert.Equal( Monday.AddDays( 8 ), combo.Value );
			}
		}

		[Fact]
		public void CalendarComboDayPickedInItsDropDownClosesItAndShowsTheDate( )
		{
			using ( Form form = new Form( ) )
			{
				UltraCalendarCombo combo = new UltraCalendarCombo( );
				combo.CalendarInfo = NewInfo( );
				combo.Value = Monday;
				Draw( form, combo ).Dispose( );

				Infragistics.Win.UltraWinSchedule.CalendarCombo.CalendarComboEditorUIElement edit = Find<Infragistics.Win.UltraWinSchedule.CalendarCombo.CalendarComboEditorUIElement>( combo.UIElement )[0];
				combo.Editor.EnterEditMode( edit );
				combo.PerformAction( Infragistics.Win.UltraWinSchedule.CalendarCombo.CalendarComboAction.DropDown, false, false );
				Assert.True( DropDownManager.IsDroppedDown( combo ) );

				ControlUIElementBase dropDown = combo.CalendarControlUIElement( );
				dropDown.VerifyChildElements( true );
				Point day = Center( Find<Infragistics.Win.UltraWinSchedule.MonthViewMulti.DayUIElement>( dropDown ).Find( element => element.Date == Monday.AddDays( 2 ) ).Rect );
				Click( combo.InternalCalendarDropDownControl, day );
				Assert.False( DropDownManager.IsDroppedDown( combo ) );
				Assert.Equal( Monday.AddDays( 2 ), combo.Editor.Value );

				// the edit box leaves the drop down button to its clicks
				Point button = Center( Find<Infragistics.Win.UltraWinSchedule.MonthViewMulti.CalendarDropDownButtonUIElement>( combo.UIElement )[0].Rect );
				Assert.NotEmpty( combo.Controls );
				foreach ( Control child in combo.Controls )
					Assert.True( child.Right <= button.X );
			}
		}

		[Fact]
		public void CalendarComboDateButtonsShowTheirCaptionsAndSetTheDate( )
		{
			using ( Form form = new Form( ) )
			{
				UltraCalendarCombo combo = new UltraCalendarCombo( );
				combo.CalendarInfo = NewInfo( );
				combo.Value = Monday;
				combo.DateButtons.Add( DateButtonType.Today );
				combo.DateButtons.Add( DateButtonType.NullDate );
				Draw( form, combo ).Dispose( );
				combo.Editor.EnterEditMode( Find<Infragistics.Win.UltraWinSchedule.CalendarCombo.CalendarComboEditorUIElement>( combo.UIElement )[0] );
				combo.PerformAction( Infragistics.Win.UltraWinSchedule.CalendarCombo.CalendarComboAction.DropDown, false, false );

				ControlUIElementBase dropDown = combo.CalendarControlUIElement( );
				dropDown.VerifyChildElements( true );
				List<Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButtonUIElement> buttons = Find<Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButtonUIElement>( dropDown );
				Assert.Equal( new[] { "Today", "None" }, buttons.ConvertAll( button => button.DateButton.Caption ) );
				Click( combo.InternalCalendarDropDownControl, Center( buttons[1].Rect ) );
				Assert.Null( combo.Value );
				Assert.False( DropDownManager.IsDroppedDown( combo ) );
				// the drop down stays in its popup (out of it, it painted without end under Mono)
				Assert.NotNull( combo.InternalCalendarDropDownControl.Parent );
			}
		}

		[Fact]
		public void CalendarComboDropDownFillsItsWholeArea( )
		{
			UltraCalendarCombo combo = new UltraCalendarCombo( );
			combo.CalendarInfo = NewInfo( );
			combo.InternalCalendarDropDownControl.Size = combo.RequiredDropDownSize;

			// a popup shows what lay under it wherever it draws nothing
			using ( Bitmap bitmap = combo.CalendarControlUIElement( ).DrawToBitmap( ) )
				for ( int x = 0; x < bitmap.Width; x++ )
					for ( int y = 0; y < bitmap.Height; y++ )
						Assert.Equal( 255, bitmap.GetPixel( x, y ).A );
		}

		[Fact]
		public void CalendarComboColumnCellTakesAnEditedDate( )
		{
			using ( Form form = new Form( ) )
			{
				DataGridView grid = new DataGridView( );
				Infragistics.Win.UltraDataGridView.UltraCalendarComboColumn column = new Infragistics.Win.UltraDataGridView.UltraCalendarComboColumn( );
				column.SpinButtonsVisible = true;
				int droppedDown = 0;
				column.AfterDropDown += delegate { droppedDown++; };
				grid.Columns.Add( column );
				grid.Rows.Add( Monday );
				Draw( form, grid ).Dispose( );

				grid.CurrentCell = grid.Rows[0].Cells[0];
				Assert.True( grid.BeginEdit( true ) );
				// the cell edits in a calendar combo, whose date becomes the cell's
				Infragistics.Win.UltraDataGridView.UltraCalendarComboEditingControl combo = Assert.IsType<Infragistics.Win.UltraDataGridView.UltraCalendarComboEditingControl>( grid.EditingControl );
				Assert.Equal( Monday, combo.Value );
				// the combo takes the column's settings, and its drop down raises the column's event
				Assert.True( combo.SpinButtonsVisible );
				combo.UIElement.VerifyChildElements( true );
				combo.Editor.EnterEditMode( Find<Infragistics.Win.UltraWinSchedule.CalendarCombo.CalendarComboEditorUIElement>( combo.UIElement )[0] );
				combo.PerformAction( Infragistics.Win.UltraWinSchedule.CalendarCombo.CalendarComboAction.DropDown, false, false );
				Assert.Equal( 1, droppedDown );
				combo.PerformAction( Infragistics.Win.UltraWinSchedule.CalendarCombo.CalendarComboAction.CloseUp, false, false );
				combo.Value = Monday.AddDays( 1 );
				Assert.True( grid.EndEdit( ) );
				Assert.Equal( Monday.AddDays( 1 ), grid.Rows[0].Cells[0].Value );
			}
		}

		[Fact]
		public void LookViewStyleChangesHowTheViewDraws( )
		{
			using ( Form form = new Form( ) )
			{
				UltraMonthViewSingle view = new UltraMonthViewSingle( );
				view.CalendarInfo = NewInfo( );
				view.CalendarLook = new UltraCalendarLook( );
				view.CalendarLook.ViewStyle = ViewStyle.Standard;
				using ( Bitmap standard = Draw( form, view ) )
				{
					view.CalendarLook.ViewStyle = ViewStyle.Office2007;
					Assert.Equal( ViewStyle.Office2007, view.ViewStyleResolved );
					using ( Bitmap bitmap = new Bitmap( view.Width, view.Height ) )
					{
						view.DrawToBitmap( bitmap, new Rectangle( Point.Empty, view.Size ) );
						// the day cells stay white in both styles; the day headers and borders change
						bool differs = false;
						for ( int x = 0; x < bitmap.Width && !differs; x++ )
							for ( int y = 0; y < bitmap.Height && !differs; y++ )
								differs = standard.GetPixel( x, y ) != bitmap.GetPixel( x, y );
						Assert.True( differs );
					}
				}
			}
		}

		[Fact]
		public void AppearancePropertyIdNotListedDirtiesTheViewsElements( )
		{
			// the listed ids (23 and 27 among them) leave the elements as they are; 7 and 11, not listed, dirty them
			Assert.False( UltraScheduleControlBase.ShouldDirtyElementsOnAppearancePropChange( (AppearancePropFlags)23 ) );
			Assert.False( UltraScheduleControlBase.ShouldDirtyElementsOnAppearancePropChange( (AppearancePropFlags)27 ) );
			Assert.True( UltraScheduleControlBase.ShouldDirtyElementsOnAppearancePropChange( (AppearancePropFlags)7 ) );
			Assert.True( UltraScheduleControlBase.ShouldDirtyElementsOnAppearancePropChange( (AppearancePropFlags)11 ) );
		}

		/// <summary>A project's two tasks, the second (Test) waiting for the first (Build) to finish.</summary>
		private static UltraCalendarInfo LinkedTasks( )
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			Project project = info.Projects.Add( "P", Monday );
			Task build = info.Tasks.Add( Monday, TimeSpan.FromDays( 2 ), "Build", project.Key );
			Task test = info.Tasks.Add( Monday.AddDays( 2 ), TimeSpan.FromDays( 1 ), "Test", project.Key );
			test.Dependencies.Add( build, TaskDependencyType.FinishToStart );
			return info;
		}

		[Fact]
		public void GanttDrawsMilestoneDiamondsAndDependencyArrows( )
		{
			using ( GraphicsPath path = TaskDrawingUtilities.GetPath( new Rectangle( 0, 0, 9, 9 ), TaskElement.MilestoneIndicator, false ) )
			{
				// the diamond's top vertex stands one pixel above the rect (TaskDrawingUtilities.GetPath)
				Assert.Equal( new RectangleF( 0, -1, 9, 10 ), path.GetBounds( ) );
			}

			UltraCalendarInfo info = LinkedTasks( );

			using ( Form form = new Form( ) )
			{
				UltraGanttView view = new UltraGanttView( );
				view.CalendarInfo = info;
				Draw( form, view ).Dispose( );

				List<TaskDependencyArrowUIElement> arrows = Find<TaskDependencyArrowUIElement>( view.UIElement );
				Assert.Single( arrows );
				Assert.Same( info.Tasks[0], arrows[0].Predecessor );
				Assert.Equal( TaskDependencyArrowUIElement.ElementSize, arrows[0].Rect.Size );
			}
		}

		[Fact]
		public void GanttDrawsTheDependencyArrowheadAsATriangle( )
		{
			UltraCalendarInfo info = LinkedTasks( );

			using ( Form form = new Form( ) )
			{
				UltraGanttView view = new UltraGanttView( );
				view.CalendarInfo = info;

				using ( Bitmap bitmap = Draw( form, view ) )
				{
					Rectangle arrow = Find<TaskDependencyArrowUIElement>( view.UIElement )[0].Rect;
					// the corner beside the tip is outside the triangle; the triangle's middle is in the fore color
					Assert.Equal( view.BackColor.ToArgb( ), bitmap.GetPixel( arrow.Right - 1, arrow.Top ).ToArgb( ) );
					Assert.Equal( view.ForeColor.ToArgb( ), bitmap.GetPixel( arrow.Left + 5, arrow.Top + arrow.Height / 2 ).ToArgb( ) );
				}
			}
		}

		[Fact]
		public void GanttDrawsTheBarTextOfItsField( )
		{
			UltraCalendarInfo info = new UltraCalendarInfo( );
			Project project = info.Projects.Add( "P", Monday );
			Task build = info.Tasks.Add( Monday, TimeSpan.FromDays( 2 ), "Build", project.Key );
			int asked = 0;
			info.TaskBarTextNeeded += ( s, e ) => { asked++; e.Text = "WWWWWW"; };

			using ( Form form = new Form( ) )
			{
				UltraGanttView view = new UltraGanttView( );
				view.CalendarInfo = info;
				view.TimelineSettings.BarSettings.BarTextInside = BarTextField.Name;

				using ( Bitmap bitmap = Draw( form, view ) )
				{
					Assert.True( asked > 0 );
					Rectangle bar = Find<TaskBarUIElement>( view.UIElement )[0].Rect;
					bool text = false;

					for ( int x = bar.Left + 1; x < bar.Right - 1; x++ )
						for ( int y = bar.Top + 1; y < bar.Bottom - 1; y++ )
							text |= bitmap.GetPixel( x, y ).GetBrightness( ) < 0.2f;

					Assert.True( text );
				}
			}
		}

		#region Week and month views: appearance, selection and drag; the calendar combo's date buttons

		[Fact]
		public void WeekViewDrawsAnAppointmentsAppearanceAndItsSelection( )
		{
			using ( Form form = new Form( ) )
			{
				UltraWeekView view = new UltraWeekView( );
				view.CalendarInfo = NewInfo( );
				view.CalendarLook = new UltraCalendarLook( );
				view.CalendarLook.SelectedAppointmentAppearance.BackColor = Color.Yellow;
				Appointment standup = view.CalendarInfo.Appointments[0];
				standup.Appearance.BackColor = Color.Red;
				Draw( form, view ).Dispose( );

				// right of the text, inside the border
				Func<Color> drawn = ( ) =>
				{
					Rectangle rect = Find<Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentUIElement>( view.UIElement ).Find( element => element.Appointment == standup ).Rect;
					using ( Bitmap bitmap = new Bitmap( view.Width, view.Height ) )
					{
						view.DrawToBitmap( bitmap, new Rectangle( Point.Empty, view.Size ) );
						return bitmap.GetPixel( rect.Right - 8, Center( rect ).Y );
					}
				};
				Assert.Equal( Color.Red.ToArgb( ), drawn( ).ToArgb( ) );
				view.CalendarInfo.SelectedAppointments.Add( standup );
				Assert.Equal( Color.Yellow.ToArgb( ), drawn( ).ToArgb( ) );
			}
		}

		[Fact]
		public void WeekViewDragsAnAppointmentTwoDaysLaterWithTheMouse( )
		{
			using ( Form form = new Form( ) )
			{
				UltraWeekView view = new UltraWeekView( );
				view.CalendarInfo = NewInfo( );
				Draw( form, view ).Dispose( );
				Appointment standup = view.CalendarInfo.Appointments[0];
				Point start = Center( Find<Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentUIElement>( view.UIElement ).Find( element => element.Appointment == standup ).Rect );
				Point end = Center( Find<Infragistics.Win.UltraWinSchedule.WeekView.DayUIElement>( view.UIElement ).Find( day => day.Date == Monday.AddDays( 2 ) ).Rect );

				// a click selects it; a press on the selected one drags it to the day of the drop
				Click( view, start );
				Assert.True( standup.Selected );
				Mouse( view, "OnMouseDown", start );
				Mouse( view, "OnMouseMove", new Point( start.X, start.Y + 10 ) );
				Mouse( view, "OnMouseMove", end );
				Mouse( view, "OnMouseUp", end );

				Assert.Equal( Monday.AddDays( 2 ).AddHours( 9 ), standup.StartDateTime );
				Assert.Equal( Monday.AddDays( 2 ).AddHours( 10 ), standup.EndDateTime );
			}
		}

		[Fact]
		public void CalendarComboDropDownDrawnWithDateButtonsAsksForNoRepaint( )
		{
			using ( Form form = new Form( ) )
			{
				UltraCalendarCombo combo = new UltraCalendarCombo( );
				combo.CalendarInfo = NewInfo( );
				combo.DateButtons.Add( DateButtonType.Today );
				Draw( form, combo ).Dispose( );
				combo.Editor.EnterEditMode( Find<Infragistics.Win.UltraWinSchedule.CalendarCombo.CalendarComboEditorUIElement>( combo.UIElement )[0] );
				combo.PerformAction( Infragistics.Win.UltraWinSchedule.CalendarCombo.CalendarComboAction.DropDown, false, false );

				// once laid out and drawn, a paint that invalidates the drop down paints it again without end
				Control dropDown = combo.InternalCalendarDropDownControl;
				int invalidated = 0;
				using ( Bitmap bitmap = new Bitmap( dropDown.Width, dropDown.Height ) )
				{
					dropDown.DrawToBitmap( bitmap, new Rectangle( Point.Empty, dropDown.Size ) );
					dropDown.Invalidated += delegate { invalidated++; };
					dropDown.DrawToBitmap( bitmap, new Rectangle( Point.Empty, dropDown.Size ) );
				}
				combo.PerformAction( Infragistics.Win.UltraWinSchedule.CalendarCombo.CalendarComboAction.CloseUp, false, false );
				Assert.Equal( 0, invalidated );
			}
		}

		#endregion // Week and month views: appearance, selection and drag; the calendar combo's date buttons

		// The week view's scroll bar: it scrolls the weeks and follows the active day.

		[Fact]
		public void WeekViewFollowsTheActiveDayAndScrollsWithItsScrollBar( )
		{
			using ( Form form = new Form( ) )
			{
				UltraWeekView view = new UltraWeekView( );
				UltraCalendarInfo info = NewInfo( );
				view.CalendarInfo = info;
				Draw( form, view ).Dispose( );

				// a day out of the shown week becomes active: the view shows its week
				info.ActiveDay = info.GetDay( Monday.AddDays( 30 ), true );
				Assert.Equal( info.GetWeek( Monday.AddDays( 30 ) ), view.VisibleWeek );

				// a click on the scroll bar's down arrow shows the next week
				view.UIElement.VerifyChildElements( );
				Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement bar = Find<Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement>( view.UIElement )[0];
				Click( view, new Point( bar.Rect.X + bar.Rect.Width / 2, bar.Rect.Bottom - 2 ) );
				Assert.Equal( info.GetWeek( Monday.AddDays( 37 ) ), view.VisibleWeek );
			}
		}

		// the timeline's drag, resize and first click, the multi-month month list and next-month arrow, the day view's resize
		// by the bottom edge

		/// <summary>Shows a timeline of NewInfo's owners and appointments from Monday 8:00, in the style given.</summary>
		private static UltraTimelineView ShowTimelineFromEight( Form form, ViewStyle viewStyle )
		{
			UltraTimelineView view = new UltraTimelineView( );
			view.CalendarInfo = NewInfo( );
			view.CalendarLook = new UltraCalendarLook( );
			view.CalendarLook.ViewStyle = viewStyle;
			Draw( form, view ).Dispose( );
			view.EnsureDateTimeVisible( Monday.AddHours( 8 ), true );
			view.UIElement.VerifyChildElements( true );
			return view;
		}

		private static Rectangle TimelineAppointmentRect( UltraTimelineView view, Appointment appointment )
		{
			return Find<Infragistics.Win.UltraWinSchedule.TimelineView.AppointmentUIElement>( view.UIElement ).Find( a => a.Appointment == appointment ).Rect;
		}

		/// <summary>
		/// Drags with the left button as the mouse does: a press, a move a third of the way, the move to the end and the
		/// release; the display's pointer follows the messages (the timeline's resize reads it) and then returns.
		/// </summary>
		private static void Drag( Control control, Point start, Point end )
		{
			Point pointer = Cursor.Position;
			string[] messages = { "OnMouseDown", "OnMouseMove", "OnMouseMove", "OnMouseUp" };
			Point[] points = { start, new Point( start.X + ( end.X - start.X ) / 3, start.Y + ( end.Y - start.Y ) / 3 ), end, end };
			for ( int i = 0; i < messages.Length; i++ )
			{
				Cursor.Position = control.PointToScreen( points[i] );
				Mouse( control, messages[i], points[i] );
			}
			Cursor.Position = pointer;
		}

		[Fact]
		public void TimelineDragsASelectedAppointmentAnHourLater( )
		{
			using ( Form form = new Form( ) )
			{
				UltraTimelineView view = ShowTimelineFromEight( form, ViewStyle.Standard );
				Appointment standup = view.CalendarInfo.Appointments[0];
				view.CalendarInfo.SelectedAppointments.Add( standup );

				// a press on the selected appointment drags it by the columns the mouse crosses
				List<Infragistics.Win.UltraWinSchedule.TimelineView.ColumnHeaderUIElement> columns = Find<Infragistics.Win.UltraWinSchedule.TimelineView.ColumnHeaderUIElement>( view.UIElement );
				int hour = columns.Find( c => c.StartTime == Monday.AddHours( 10 ) ).Rect.Left - columns.Find( c => c.StartTime == Monday.AddHours( 9 ) ).Rect.Left;
				Point start = Center( TimelineAppointmentRect( view, standup ) );
				Drag( view, start, new Point( start.X + hour, start.Y ) );

				Assert.Equal( Monday.AddHours( 10 ), standup.StartDateTime );
				Assert.Equal( Monday.AddHours( 11 ), standup.EndDateTime );
			}
		}

		[Fact]
		public void TimelineDropCancelledByTheHandlerLeavesNoCopyOfTheDraggedAppointment( )
		{
			using ( Form form = new Form( ) )
			{
				UltraTimelineView view = ShowTimelineFromEight( form, ViewStyle.Standard );
				Appointment standup = view.CalendarInfo.Appointments[0];
				view.CalendarInfo.SelectedAppointments.Add( standup );
				view.AppointmentsDragging += ( sender, e ) => { if ( e.Phase == AppointmentDragPhase.Ending ) e.Cancel = true; };

				// Ctrl pressed while dragging copies the appointment; the handler then refuses the drop
				List<Infragistics.Win.UltraWinSchedule.TimelineView.ColumnHeaderUIElement> columns = Find<Infragistics.Win.UltraWinSchedule.TimelineView.ColumnHeaderUIElement>( view.UIElement );
				int hour = columns.Find( c => c.StartTime == Monday.AddHours( 10 ) ).Rect.Left - columns.Find( c => c.StartTime == Monday.AddHours( 9 ) ).Rect.Left;
				Point start = Center( TimelineAppointmentRect( view, standup ) );
				Point end = new Point( start.X + hour, start.Y );
				Point pointer = Cursor.Position;
				Cursor.Position = view.PointToScreen( start );
				Mouse( view, "OnMouseDown", start );
				Mouse( view, "OnMouseMove", new Point( start.X + hour / 3, start.Y ) );
				typeof( Control ).GetMethod( "OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( view, new object[] { new KeyEventArgs( Keys.ControlKey | Keys.Control ) } );
				Assert.Equal( 3, view.CalendarInfo.Appointments.Count );
				Mouse( view, "OnMouseMove", end );
				Mouse( view, "OnMouseUp", end );
				Cursor.Position = pointer;

				Assert.Equal( 2, view.CalendarInfo.Appointments.Count );
				Assert.Equal( Monday.AddHours( 9 ), standup.StartDateTime );
			}
		}

		[Fact]
		public void TimelineResizesAnAppointmentByItsRightEdge( )
		{
			using ( Form form = new Form( ) )
			{
				// the Office 2007 style draws grab handles over the ends of the selected appointments
				UltraTimelineView view = ShowTimelineFromEight( form, ViewStyle.Office2007 );
				Appointment standup = view.CalendarInfo.Appointments[0];
				view.CalendarInfo.SelectedAppointments.Add( standup );
				view.UIElement.VerifyChildElements( true );

				// the right edge of the selected appointment, under its grab handle, dragged onto the 10:45 column ends it at 11:00
				Rectangle rect = TimelineAppointmentRect( view, standup );
				Rectangle column = Find<Infragistics.Win.UltraWinSchedule.TimelineView.ColumnHeaderUIElement>( view.UIElement ).Find( c => c.StartTime == Monday.AddHours( 10.75 ) ).Rect;
				Drag( view, new Point( rect.Right - 1, Center( rect ).Y ), new Point( Center( column ).X, Center( rect ).Y ) );
				Assert.Equal( Monday.AddHours( 11 ), standup.EndDateTime );
			}
		}

		[Fact]
		public void TimelineSelectsAnAppointmentOnTheFirstClick( )
		{
			using ( Form form = new Form( ) )
			{
				UltraTimelineView view = ShowTimelineFromEight( form, ViewStyle.Standard );
				Appointment standup = view.CalendarInfo.Appointments[0];
				Point point = Center( TimelineAppointmentRect( view, standup ) );
				Rectangle bobsRow = Find<Infragistics.Win.UltraWinSchedule.TimelineView.ActivityAreaUIElement>( view.UIElement ).Find( area => area.Owner.Key == "bob" ).Rect;

				// a click on an empty slot of Bob's row selects the slot; the next, on Ann's appointment, selects the appointment
				Click( view, new Point( point.X, Center( bobsRow ).Y ) );
				Click( view, point );
				Assert.True( standup.Selected );
			}
		}

		[Fact]
		public void TimelineScrolledDownShowsTheActivitiesLeftAtTheirRowsOnceTheyFit( )
		{
			using ( Form form = new Form( ) )
			{
				UltraTimelineView view = ShowTimelineFromEight( form, ViewStyle.Standard );
				Appointment standup = view.CalendarInfo.Appointments[0];
				Rectangle first = TimelineAppointmentRect( view, standup );

				// more appointments beside the standup than Ann's row shows; her area is scrolled a row down
				List<Appointment> added = new List<Appointment>( );
				for ( int i = 0; i < 30; i++ )
				{
					Appointment other = view.CalendarInfo.Appointments.Add( Monday.AddHours( 9 ), Monday.AddHours( 10 ), "Call " + i );
					other.OwnerKey = "ann";
					added.Add( other );
				}
				view.UIElement.VerifyChildElements( true );
				Infragistics.Win.UltraWinSchedule.TimelineView.ActivityScrollButtonUIElement down = Find<Infragistics.Win.UltraWinSchedule.TimelineView.ActivityScrollButtonUIElement>( view.UIElement ).Find( b => b.Direction == ScrollButton.Down );
				Click( view, Center( down.Rect ) );
				view.UIElement.VerifyChildElements( true );
				Assert.Null( Find<Infragistics.Win.UltraWinSchedule.TimelineView.AppointmentUIElement>( view.UIElement ).Find( a => a.Appointment == standup ) );

				// once they are removed, all fits again: the area scrolls back and the standup is where it was
				foreach ( Appointment other in added )
					view.CalendarInfo.Appointments.Remove( other );
				view.UIElement.VerifyChildElements( true );
				Infragistics.Win.UltraWinSchedule.TimelineView.AppointmentUIElement element = Find<Infragistics.Win.UltraWinSchedule.TimelineView.AppointmentUIElement>( view.UIElement ).Find( a => a.Appointment == standup );
				Assert.NotNull( element );
				Assert.Equal( first, element.Rect );
			}
		}

		[Fact]
		public void MultiMonthViewScrollsToTheMonthPickedInItsMonthList( )
		{
			using ( Form form = new Form( ) )
			{
				UltraMonthViewMulti view = new UltraMonthViewMulti( );
				view.CalendarInfo = NewInfo( );
				view.ResizeMode = ResizeMode.UseMonthDimensions;
				Draw( form, view ).Dispose( );

				// a press on the caption opens the list of the seven months around it; the release on the last picks it
				Mouse( view, "OnMouseDown", Center( Find<Infragistics.Win.UltraWinSchedule.MonthViewMulti.MonthHeaderAreaUIElement>( view.UIElement )[0].Rect ) );
				UltraControlBase popup = (UltraControlBase)typeof( UltraMonthViewMultiBase ).GetField( "monthPopup", BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( view );
				popup.UIElement.VerifyChildElements( true );
				Mouse( popup, "OnMouseUp", Center( Find<Infragistics.Win.UltraWinSchedule.MonthViewMulti.MonthPopupItemUIElement>( popup.UIElement ).Find( item => item.Index == 6 ).Rect ) );
				Assert.Equal( 6, view.VisibleMonths[0].Month.MonthNumber );
			}
		}

		[Fact]
		public void MultiMonthViewShowsTheNextMonthArrowBesideTheLastMonth( )
		{
			using ( Form form = new Form( ) )
			{
				UltraMonthViewMulti view = new UltraMonthViewMulti( );
				view.CalendarInfo = NewInfo( );
				Draw( form, view ).Dispose( );
				Assert.True( view.MonthDimensionsResolved.Width > 1 );

				// the right arrow lies in the caption of the last month of the first row
				Infragistics.Win.UltraWinSchedule.MonthViewMulti.VisibleMonth last = view.VisibleMonths[0, view.MonthDimensionsResolved.Width - 1];
				Rectangle caption = Find<Infragistics.Win.UltraWinSchedule.MonthViewMulti.MonthUIElement>( view.UIElement ).Find( month => month.VisibleMonth == last ).Rect;
				Rectangle arrow = Find<Infragistics.Win.UltraWinSchedule.MonthViewMulti.MonthScrollButtonUIElement>( view.UIElement ).Find( button => button.ScrollButtonType == ScrollButton.Right ).Rect;
				Assert.InRange( arrow.Left, caption.Left, caption.Right - arrow.Width );
			}
		}

		[Fact]
		public void DayViewResizedByTheBottomEdgeEndsOnTheSlotBoundary( )
		{
			using ( Form form = new Form( ) )
			{
				UltraDayView view = new UltraDayView( );
				view.CalendarInfo = NewInfo( );
				Draw( form, view ).Dispose( );
				view.EnsureTimeSlotVisible( 9, 0, true );
				Appointment standup = view.CalendarInfo.Appointments[0];
				Rectangle rect = Find<Infragistics.Win.UltraWinSchedule.DayView.AppointmentUIElement>( view.UIElement )[0].Rect;
				List<Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement> slots = Find<Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement>( view.UIElement );
				int slotHeight = slots[1].Rect.Top - slots[0].Rect.Top;

				// the bottom edge dragged three hours down: the appointment ends at 13:00
				Point start = new Point( Center( rect ).X, rect.Bottom - 2 );
				Drag( view, start, new Point( start.X, start.Y + 180 / (int)view.TimeSlotInterval * slotHeight ) );
				Assert.Equal( Monday.AddHours( 13 ), standup.EndDateTime );
			}
		}

		[Fact]
		public void Office2007WeekViewDrawsASelectedAppointmentsBorderTwoPixelsWide( )
		{
			using ( Form form = new Form( ) )
			{
				UltraWeekView view = new UltraWeekView( );
				view.CalendarInfo = NewInfo( );
				view.CalendarLook = new UltraCalendarLook( );
				view.CalendarLook.ViewStyle = ViewStyle.Office2007;
				Appointment standup = view.CalendarInfo.Appointments[0];
				standup.Selected = true;

				// the pixel one inside the left border takes the border's colour
				using ( Bitmap bitmap = Draw( form, view ) )
				{
					Rectangle rect = Find<Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentUIElement>( view.UIElement ).Find( element => element.Appointment == standup ).Rect;
					Assert.Equal( bitmap.GetPixel( rect.Left, Center( rect ).Y ), bitmap.GetPixel( rect.Left + 1, Center( rect ).Y ) );
				}
			}
		}

		[Fact]
		public void MonthViewShowsTheWeekNumbersAndTheAppointmentsTimes( )
		{
			using ( Form form = new Form( ) )
			{
				UltraMonthViewSingle view = new UltraMonthViewSingle( );
				view.CalendarInfo = NewInfo( );
				Draw( form, view ).Dispose( );

				// the texts lie inside the areas their week header and time range give them
				foreach ( UIElement parent in new UIElement[] { Find<Infragistics.Win.UltraWinSchedule.MonthViewSingle.WeekNumberUIElement>( view.UIElement )[0], Find<Infragistics.Win.UltraWinSchedule.MonthViewSingle.SingleDayAppointmentTimeRangeUIElement>( view.UIElement )[0] } )
				{
					Rectangle text = Find<TextUIElement>( parent )[0].Rect;
					Assert.False( text.IsEmpty );
					Assert.True( parent.Rect.Contains( text ) );
				}

				// the week number column holds the whole number
				TextUIElement weekNumber = Find<TextUIElement>( Find<Infragistics.Win.UltraWinSchedule.MonthViewSingle.WeekNumberUIElement>( view.UIElement )[0] )[0];
				Assert.Equal( TextRenderer.MeasureText( weekNumber.Text, view.Font ).Width, weekNumber.Rect.Width );
			}
		}

		[Fact]
		public void WeekViewAttachedToASundayActiveDayShowsThatSunday( )
		{
			using ( Form form = new Form( ) )
			{
				// weeks start on Sunday, as under the invariant culture; the active day is Sunday 10 March
				UltraCalendarInfo info = NewInfo( );
				info.FirstDayOfWeek = FirstDayOfWeek.Sunday;
				info.ActiveDay = info.GetDay( Monday.AddDays( 6 ), true );
				UltraWeekView view = new UltraWeekView( );
				view.CalendarInfo = info;
				Draw( form, view ).Dispose( );

				Assert.Contains( Find<Infragistics.Win.UltraWinSchedule.WeekView.DayUIElement>( view.UIElement ), day => day.Date == Monday.AddDays( 6 ) );
			}
		}

		[Fact]
		public void Office2007MonthViewShowsEachDayNumberWhole( )
		{
			using ( Form form = new Form( ) )
			{
				UltraMonthViewSingle view = new UltraMonthViewSingle( );
				view.CalendarInfo = NewInfo( );
				view.CalendarLook = new UltraCalendarLook( );
				view.CalendarLook.ViewStyle = ViewStyle.Office2007;
				Draw( form, view ).Dispose( );

				// inside the day number's raised border its text has the height it is measured at
				TextUIElement text = Find<TextUIElement>( Find<Infragistics.Win.UltraWinSchedule.MonthViewSingle.DayNumberUIElement>( view.UIElement )[0] )[0];
				Assert.InRange( text.Rect.Height, TextRenderer.MeasureText( text.Text, view.Font ).Height, int.MaxValue );
			}
		}
	}
}
