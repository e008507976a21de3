/*
 * Gathers the visible appointments, holidays and notes for a month display range, then answers
 * layout questions about them. It tells which activities belong to a date, how many visible days
 * an activity spans from a date, whether a date is its start or end, and how tall it draws. The
 * Add methods drop activities that touch no visible day of week. Snapshots of collection versions,
 * logical-day settings, day element dates, the owner and two visibility versions let CanReuse tell
 * whether the list still matches the calendar. Appointments are tested against logical days;
 * holidays and notes use plain calendar dates.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// List of the activities (appointments, holidays and notes) displayed by the month view.
	/// </summary>
	internal class ActivitiesArrayList : System.Collections.ArrayList, IComparer
	{
		#region Private Members

		// To keep this class from needing a "Control" property, the following members are being used
		// in its place.
		//
		private UltraCalendarInfo calendarInfo = null;
		/// <summary>
		/// Range bounds. startDate tells whether an appointment began before the range, and endDate
		/// limits the logical-day count in GetNumberOfVisibleDaysActivitySpans.
		/// </summary>
		private DateTime startDate = DateTime.MinValue;
		private DateTime endDate = DateTime.MinValue;

		/// <summary>
		/// Day elements the list was built for; IsSameAs compares them by date, index by index.
		/// </summary>
		private DayUIElement[] dayUIElements = null;

		/// <summary>
		/// Appointments, notes and holidays collection versions, in that order, written by
		/// SetActivityVersionNumbers.
		/// </summary>
		private int[] activityCollectionVersionNumbers	= new int[3];
		/// <summary>
		/// Logical day duration at index 0 and offset at index 1, written by SetLogicalDayInfo.
		/// </summary>
		private TimeSpan[] logicalDayInfo				= new TimeSpan[2];

		/// <summary>
		/// Owner the list was built for; CanReuse rejects any other owner.
		/// </summary>
		private Owner owner = null;

		/// <summary>
		/// Both visibility versions are taken at construction and refreshed by CanReuse when found
		/// out of date.
		/// </summary>
		private int visibleActivityVersion = 0;

		private int visibleOwnersVersion = 0;
		#endregion // Private Members

		#region Constructor

		public ActivitiesArrayList( int capacity, UltraCalendarInfo calendarInfo, DateTime startDate, DateTime endDate ) : base( capacity )
		{
			this.calendarInfo = calendarInfo;
			this.startDate = startDate;
			this.endDate = endDate;

			// Only the visibility versions are captured here. Collection versions, logical day
			// info, day elements and owner are recorded through their own setters.
			this.visibleActivityVersion = this.calendarInfo.VisibleActivityVersion;

			visibleOwnersVersion = this.calendarInfo.Owners.VersionOwnerVisibility;
		}

		#endregion // Constructor

		#region IComparer

		int IComparer.Compare( object obj1, object obj2 )
		{
			// Ordering comes entirely from the shared ActivitySortComparer, so this list can act
			// as its own comparer for ArrayList.Sort.
			return ControlWithActivityBase.ActivitySortComparer.Compare( obj1, obj2 );
		}

		#endregion

		#region AddAppointments

		internal void AddAppointments( AppointmentsSubsetCollection appointments )
		{
			foreach ( Appointment appointment in appointments )
			{
				if ( !appointment.VisibleResolved )
					continue;

				DateTime start = appointment.StartDateTime.Date;
				DateTime end = appointment.EndDateTime.Date;

				UltraCalendarInfo calendarInfo = appointment.CalendarInfo;
				bool exclude = true;

				// Keeps the appointment only if some calendar date from its start date to its end
				// date falls on a visible day of week. Example: with weekends hidden, a
				// Saturday-to-Sunday appointment is dropped, while a Friday-to-Saturday one is
				// kept.
				for ( ; start <= end; start = start.AddDays( 1 ) )
				{
					if ( calendarInfo.DaysOfWeek[ start.DayOfWeek ].Visible )
					{
						exclude = false;
						break;
					}
				}

				if ( exclude )
					continue;

				DateTime startDateTime = appointment.StartDateTime;
				DateTime endDateTime = appointment.EndDateTime;

				DateTime startDateAdjustedForLogicalDay = startDateTime.Date;
				DateTime endDateAdjustedForLogicalDay = startDateAdjustedForLogicalDay;
				calendarInfo.GetLogicalDayExtent( startDateTime.Date, out startDateAdjustedForLogicalDay, out endDateAdjustedForLogicalDay );

				TimeSpan ts = endDateTime.Subtract( startDateTime );

				// An appointment shorter than one day is also dropped when it misses the logical
				// day of its own start date; longer appointments skip this test.
				if ( ts.TotalDays < 1 &&
					 !UltraCalendarInfo.DoDateRangesIntersect( startDateTime, endDateTime, startDateAdjustedForLogicalDay, endDateAdjustedForLogicalDay ) )
					continue;

				// We keep the entire appointment even if only a part of it falls in the visible range
				// because we ultimately need to determine how many vertical pixels it's going to take
				// up in the DayUIElements.
				//
				this.Add( appointment );
			}
		}

		#endregion // AddAppointments

		#region AddHolidays

		internal void AddHolidays( HolidaysSubsetCollection holidays )
		{
			foreach ( Holiday holiday in holidays )
			{
				if ( !holiday.Visible )
					continue;

				DateTime start = holiday.StartDate.Date;
				DateTime end = holiday.EndDate.Date;

				UltraCalendarInfo calendarInfo = holiday.CalendarInfo;
				bool exclude = true;

				// Same visible-day test as for appointments, but holidays check Visible rather
				// than VisibleResolved and face no logical-day test.
				for ( ; start <= end; start = start.AddDays( 1 ) )
				{
					if ( calendarInfo.DaysOfWeek[ start.DayOfWeek ].Visible )
					{
						exclude = false;
						break;
					}
				}

				if ( exclude )
					continue;

				this.Add( holiday );
			}
		}

		#endregion // AddHolidays

		#region AddNotes

		internal void AddNotes( NotesSubsetCollection notes )
		{
			foreach ( Note note in notes )
			{
				if ( !note.VisibleResolved )
					continue;

				// A note is kept only when its single date falls on a visible day of week.
				if( note.CalendarInfo.DaysOfWeek[ note.Date.DayOfWeek ].Visible )
					this.Add( note );
			}
		}

		#endregion // AddNotes

		#region GetNumberOfVisibleDaysActivitySpans

		/// <summary>
		/// Returns how many visible days, from startDate on, the activity is shown on. null gives
		/// 0, and a note gives 1 or 0 from its own date.
		/// </summary>
		internal int GetNumberOfVisibleDaysActivitySpans( object activity, DateTime startDate )
		{
			int number = 0;

			if( activity != null )
			{
				Appointment		appointment		= activity as Appointment;
				Holiday			holiday			= activity as Holiday;
				Note			note			= activity as Note;

				DateTime		activityStart	= DateTime.MinValue;
				DateTime		activityEnd		= DateTime.MinValue;
				UltraCalendarInfo calendarInfo	= null;

				bool			useAppointmentStartEndTimes = true;

				if( appointment != null )
				{
					activityStart	= appointment.StartDateTime;
					activityEnd		= appointment.EndDateTime;
					calendarInfo	= appointment.CalendarInfo;

					// All-day appointments take their times from GetAllDayEventTimes. The flag
					// stays true for holidays as well, which exempts them from the midnight
					// cut-off below.
					useAppointmentStartEndTimes = appointment.AllDayEvent;
					
					// If it's an all-day appointment, make sure it ends exactly at 12:00 am.
					//
					if( useAppointmentStartEndTimes )
						appointment.GetAllDayEventTimes( out activityStart, out activityEnd );

				}
				else if( holiday != null )
				{
					activityStart	= holiday.StartDate.Date;
					activityEnd		= holiday.EndDate.Date;
					calendarInfo	= holiday.CalendarInfo;
				}
				else if( note != null )
					return note.CalendarInfo.DaysOfWeek[ note.Date.DayOfWeek ].Visible ? 1 : 0;

				// When the logical day differs from the calendar day, the count walks the display
				// range from startDate on and counts every visible logical day the appointment intersects.
				if ( appointment != null && (calendarInfo.LogicalDayOffset != TimeSpan.Zero || calendarInfo.LogicalDayDuration != UltraCalendarInfo.defaultLogicalDayDuration ))
				{
					DateTime activityStart1;
					DateTime activityEnd1;
					calendarInfo.GetLogicalDayExtent( startDate, out activityStart1, out activityEnd1 );

					// An appointment starting after the logical day of startDate ends counts 0.
					if ( activityStart.Date > activityEnd1 )
						return 0;

					// Each visible date from startDate through the range end whose logical day the
					// appointment intersects counts once.
					for ( DateTime logDate = startDate; logDate <= this.endDate; logDate = logDate.AddDays( 1 ) )
					{
						if ( calendarInfo.DaysOfWeek[logDate.DayOfWeek].Visible )
						{
							calendarInfo.GetLogicalDayExtent( logDate, out activityStart1, out activityEnd1 );
							if ( UltraCalendarInfo.DoDateRangesIntersect( activityStart, activityEnd, activityStart1, activityEnd1 ) )
								number++;
						}
					}
				}
				else
				{
					// Calendar-day branch: an activity starting on a later date than startDate
					// counts 0.
					if ( activityStart.Date > startDate )
						return 0;

					DateTime currentDate = startDate;
					while ( currentDate <= activityEnd )
					{
						if ( calendarInfo.DaysOfWeek[ currentDate.DayOfWeek ].Visible )
							number++;

						// Exit the loop on the last date when the activity ends exactly at midnight.
						currentDate = currentDate.AddDays( 1 );
						// A timed appointment ending exactly at midnight does not count its end
						// date. Example: Monday 09:00 to Wednesday 00:00, counted from Monday
						// 00:00, counts Monday and Tuesday and then breaks, giving 2. A holiday
						// ending Wednesday counts Wednesday too.
						if ( currentDate.Date == activityEnd.Date && activityEnd == activityEnd.Date && !useAppointmentStartEndTimes )
						{
							break;
						}
					}
				}

				number = number >= 0 ? number : 0;
			}

			return number;
		}

		#endregion // GetNumberOfVisibleDaysActivitySpans
			
		#region GetActivitiesForDate

		/// <summary>
		/// Returns the activities shown on date, or null rather than an empty list.
		/// useStartDateOnly limits appointments and holidays to those whose first shown date is
		/// date. includeAllIntersectingAppointments matters only when logical days differ, adding
		/// appointments that merely overlap that logical day.
		/// </summary>
		internal ArrayList GetActivitiesForDate( DateTime date, bool useStartDateOnly, bool includeAllIntersectingAppointments )
		{
			date = date.Date;
			ArrayList activitiesForDate = new ArrayList( this.Count );

			UltraCalendarInfo calendarInfo = this.calendarInfo;

			for ( int i = 0; i < this.Count; ++i )
			{
				Appointment appointment = this[ i ] as Appointment;
				Holiday holiday = this[ i ] as Holiday;
				Note note = this[ i ] as Note;
				DateTime activityStart = this.GetFirstVisibleDateOfActivity( this[ i ] );

				if ( appointment != null )
				{
					// Now supporting logical day
					//
					if ( this.IsLogicalDayDifferent )
					{
						// temp becomes date with the logical offset applied, and logEnd is one day
						// after it.
						DateTime temp = date;
						DateTime logEnd = date; 
						calendarInfo.ApplyLogicalDayOffset( ref temp );
						logEnd = temp.AddDays(1);

						if ( IsFirstDisplayDateForAppointment( appointment, date, useStartDateOnly ) )
							activitiesForDate.Add( appointment );
						else if ( includeAllIntersectingAppointments )
						{
							if ( UltraCalendarInfo.DoDateRangesIntersect( appointment.StartDateTime, appointment.EndDateTime, temp, logEnd ) )
								activitiesForDate.Add( appointment );
						}
					}
					else
					{
						if( useStartDateOnly )
						{
							// Start-only mode compares against the first visible date, so an
							// appointment starting on a hidden Saturday is listed on its next
							// visible day instead.
							if( activityStart.Date == date.Date )
								activitiesForDate.Add( appointment );
						}
						else
						{
							// The calendar span is inclusive at both ends, so a
							// Monday-to-Wednesday appointment is listed on all three dates.
							if( appointment.StartDateTime.Date <= date && appointment.EndDateTime.Date >= date )
								activitiesForDate.Add( appointment );
						}
					}
				}
				else if ( holiday != null )
				{
					if ( useStartDateOnly )
					{
						if( activityStart.Date == date.Date )
							activitiesForDate.Add( holiday );
					}
					else
					{
						if ( holiday.StartDate.Date <= date && holiday.EndDate.Date >= date )
							activitiesForDate.Add( holiday );
					}
				}
				else if ( note != null && note.Date.Date == date.Date )
					activitiesForDate.Add( note );
			}

			return ( activitiesForDate.Count > 0 ) ? activitiesForDate : null;
		}

		private bool IsFirstDisplayDateForAppointment( Appointment appointment, DateTime date, bool useStartDateOnly )
		{
			if ( appointment == null )
				return false;

			// Without logical days, start-only mode matches the start date. Otherwise any date
			// from the start date up to, but not including, the end date matches.
			if ( !calendarInfo.IsLogicalDayDifferent )
			{
				if ( useStartDateOnly )
					return appointment.StartDateTime.Date == date;
				else
					return appointment.StartDateTime.Date <= date && date < appointment.EndDateTime.Date;
			}

			DateTime logStart = date;
			DateTime logEnd = date; 
			calendarInfo.GetLogicalDayExtent( date, out logStart, out logEnd );

			DateTime activityStart = appointment.StartDateTime;
			DateTime activityEnd = appointment.EndDateTime;

			// With logical days, the appointment must overlap the logical day of date and either
			// miss the previous logical day or, outside start-only mode, have begun before the
			// list's startDate. In that last case every overlapped date counts as a first display
			// date.
			if ( UltraCalendarInfo.DoDateRangesIntersect( activityStart, activityEnd, logStart, logEnd )                                                        // Does it fall on date?
				&& ( !UltraCalendarInfo.DoDateRangesIntersect( activityStart, activityEnd, logStart.AddDays(-1), logEnd.AddDays(-1) )                          // Does not fall on previous date?  OR...
				       || ( !useStartDateOnly && activityStart < this.startDate ) ) )                   // ...Starting date precedes date range?
				return true;

			return false;
		}

		internal int GetActivityHeight( UltraMonthViewSingle control, object activity )
		{
			if ( activity == null )
				return 0;

			Appointment appt = activity as Appointment;
			Holiday holi = activity as Holiday;
			Note note = activity as Note;

			int height = 0;
			
			// Heights come from the control per activity type; any other type gives 0.
			if ( appt != null )
				height = control.GetAppointmentRectHeight( appt );
			else if ( holi != null )
				height = control.GetHolidayRectHeight( holi );
			else if ( note != null )
				height = control.GetNoteRectHeight( note );

			return height;
		}

		internal bool IsStartDate( object activity, DateTime date )
		{
			if ( activity == null )
				return false;

			Appointment appt = activity as Appointment;
			Holiday holi = activity as Holiday;
			Note note = activity as Note;

			if ( appt != null )
			{
				// Appointments must start within one day from date with the logical offset
				// applied. Holidays and notes compare calendar dates, so date needs no time part
				// for them to match.
				DateTime temp = date;
				calendarInfo.ApplyLogicalDayOffset( ref temp );
				return ( appt.StartDateTime >= temp && appt.StartDateTime < temp.AddDays(1) );
			}
			else if ( holi  != null && holi.StartDate.Date == date )
				return true;
			else if ( note != null && note.Date.Date == date )
				return true;
			return false;
		}

		internal bool IsEndDate( object activity, DateTime date )
		{
			if ( activity == null )
				return false;

			Appointment appt = activity as Appointment;
			Holiday holi = activity as Holiday;
			Note note = activity as Note;

			if ( appt != null )
			{
				// Same window as IsStartDate, tested against the end time; a note's date is both
				// its start and its end.
				DateTime temp = date;
				calendarInfo.ApplyLogicalDayOffset( ref temp );
				return ( appt.EndDateTime >= temp && appt.EndDateTime < temp.AddDays(1) );
			}
			else if ( holi  != null && holi.EndDate.Date == date )
				return true;
			else if ( note != null && note.Date.Date == date )
				return true;
			return false;
		}

		internal bool IsMultiDay( object activity )
		{
			// Notes are never multi-day. Holidays are multi-day when their full start and end
			// values differ.
			if ( activity == null || activity is Note )
				return false;

			Appointment appt = activity as Appointment;
			Holiday holi = activity as Holiday;

			if ( appt != null )
				return appt.IsMultiDay;
			else if ( holi != null )
				return holi.StartDate != holi.EndDate;

			return false;
		}

		/// <summary>
		/// Returns the first date in the span that falls on a visible day of week, keeping an
		/// appointment's start time of day. It falls back to the start when no day is visible,
		/// returns MaxValue for null and returns a note's own date.
		/// </summary>
		internal DateTime GetFirstVisibleDateOfActivity( object activity )
		{
			if ( activity == null )
				return DateTime.MaxValue;

			Appointment appt = activity as Appointment;
			Holiday holi = activity as Holiday;
			Note note = activity as Note;

			DateTime startDate = DateTime.MinValue;
			DateTime endDate = DateTime.MinValue;
			UltraCalendarInfo ci = null;

			if ( appt != null )
			{
				startDate = appt.StartDateTime;
				endDate = appt.EndDateTime;
				ci = appt.CalendarInfo;
			}
			else if ( holi != null )
			{
				startDate = holi.StartDate.Date;
				endDate = holi.EndDate.Date;
				ci = holi.CalendarInfo;
			}
			else if ( note != null )
				return note.Date;

			for ( DateTime date = startDate; date.Date <= endDate; date = date.AddDays( 1 ) )
			{
				if ( ci.DaysOfWeek[ date.DayOfWeek ].Visible )
					return date;
			}

			return startDate;
		}


		private bool IsLogicalDayDifferent
		{
			get 
			{
				// The logical day differs when the offset is nonzero or the duration is not the
				// default.
				return ( calendarInfo.LogicalDayOffset != TimeSpan.Zero || calendarInfo.LogicalDayDuration != UltraCalendarInfo.defaultLogicalDayDuration );				
			}
		}
			
		#endregion // GetActivitiesForDate
		
		#region IsSameAs, DayUIElements, VersionNumbers, CanReuse

		internal DayUIElement[] DayUIElements
		{
			get
			{
				return this.dayUIElements;
			}
			set
			{
				this.dayUIElements = value;
			}
		}

		/// <summary>
		/// Matches only when both arrays exist, have equal length and hold the same date at each
		/// index; the element objects themselves may differ.
		/// </summary>
		internal bool IsSameAs( DayUIElement[] dayElements )
		{
			if ( this.dayUIElements == null || dayElements == null )
				return false;

			if ( this.dayUIElements.Length != dayElements.Length )
				return false;

			for ( int i = 0; i < this.dayUIElements.Length; i++ )
			{
				DayUIElement o1 = this.dayUIElements[ i ];
				DayUIElement o2 = dayElements[ i ];

				if ( o1.Date != o2.Date )
					return false;
			}

			return true;
		}

		internal void SetActivityVersionNumbers( int appointmentsVersion, int notesVersion, int holidaysVersion )
		{
			this.activityCollectionVersionNumbers[ 0 ] = appointmentsVersion;
			this.activityCollectionVersionNumbers[ 1 ] = notesVersion;
			this.activityCollectionVersionNumbers[ 2 ] = holidaysVersion;
		}

		internal bool IsSameAs( int appointmentsVersion, int notesVersion, int holidaysVersion )
		{
			return 
				this.activityCollectionVersionNumbers[ 0 ] == appointmentsVersion &&
				this.activityCollectionVersionNumbers[ 1 ] == notesVersion &&
				this.activityCollectionVersionNumbers[ 2 ] == holidaysVersion;
		}

		internal void SetLogicalDayInfo( TimeSpan logicalDayDuration, TimeSpan logicalDayOffset )
		{
			logicalDayInfo[ 0 ] = logicalDayDuration;
			logicalDayInfo[ 1 ] = logicalDayOffset;
		}

		internal bool IsSameAs( TimeSpan logicalDayDuration, TimeSpan logicalDayOffset )
		{
			return logicalDayInfo[ 0 ] == logicalDayDuration && logicalDayInfo[ 1 ] == logicalDayOffset;
		}

		/// <summary>
		/// Checks, in order, the arguments, owner, collection versions, day element dates and
		/// logical day settings, then the two visibility versions.
		/// </summary>
		internal bool CanReuse( UltraCalendarInfo calendarInfo, DayUIElement[] dayElements, Owner owner )
		{
			if ( calendarInfo == null || dayElements == null )
				return false;

			if ( this.owner != owner )
				return false;

			if ( !this.IsSameAs( calendarInfo.Appointments.Version, calendarInfo.Notes.Version, calendarInfo.Holidays.Version ) )
				return false;

			if ( !this.IsSameAs( dayElements ) )
				return false;

			if ( !this.IsSameAs( calendarInfo.LogicalDayDuration, calendarInfo.LogicalDayOffset ) )
				return false;

			// Both version checks store the new version before returning false. A stale version is
			// therefore reported only once, and a repeat call with nothing else changed returns
			// true.
			if ( this.visibleActivityVersion != calendarInfo.VisibleActivityVersion )
			{
				this.visibleActivityVersion = calendarInfo.VisibleActivityVersion;
				return false;
			}

			if ( this.visibleOwnersVersion != calendarInfo.Owners.VersionOwnerVisibility )
			{
				this.visibleOwnersVersion = calendarInfo.Owners.VersionOwnerVisibility;
				return false;
			}
			return true;
		}

		internal Owner Owner
		{
			get
			{
				return this.owner;
			}
			set
			{
				this.owner = value;
			}
		}

		#endregion IsSameAs, DayUIElements, VersionNumbers, CanReuse
	}
}
