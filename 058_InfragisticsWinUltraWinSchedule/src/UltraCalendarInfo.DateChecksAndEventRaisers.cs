using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Configuration;
using System.Diagnostics;
using System.Drawing.Design;
using System.Globalization;
using System.Security;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.Touch;


namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraCalendarInfo Class

	/// <summary>
	/// A component that can be used to store calendar information for an UltraCalendarCombo or UltraCalendarLook control.
	/// </summary>
	public partial class UltraCalendarInfo : Component, IUltraLicensedComponent, IPersistComponentSettings, IProvideCustomColumns, IUltraComponent
	{
		#region Properties

		#region Internal
		#region IsMonthEnabled

		/// <summary>
		/// A month is enabled only if it passes the recurring month-of-year setting, then the
		/// year-specific month setting, and then has at least one enabled day. Either setting can
		/// veto the month outright, but an enabled setting alone is not enough. Throws for a month
		/// outside 1-12 or a year outside the DateTime range, because the first day is built with
		/// new DateTime.
		/// </summary>
		internal bool IsMonthEnabled(int month, int year)
		{
			// The field is tested rather than the property so that a collection that was never
			// created imposes no restriction.
			if ( monthsOfYear != null)
			{
				if ( monthsOfYear.Exists( month ) )
					if ( monthsOfYear[ (YearMonthEnum)month ].Enabled == false )
						return false;
			}

			// Year entries are optional. A year with no entry adds no restriction of its own.
			if ( YearExists( year ) )
			{
				if ( GetYear( year ).MonthExists(month))
					if ( GetMonth( month, year ).Enabled == false)
						return false;
		
			}

			// Scans every day of the month and stops at the first enabled one. This is up to 31
			// IsDateEnabled calls, each of which computes a week number.
			DateTime dt = new DateTime( year, month, 1 );

			while (dt.Month == month)
			{
				if ( IsDateEnabled( dt ) == true)
					return true;
				dt = dt.AddDays( 1 );

			}

			// Every day of the month is out of range or disabled by some rule.
			return false;
		}
		#endregion //IsMonthEnabled
		#region IsYearEnabled
		/// <summary>
		/// A year is enabled when it is not vetoed by its own entry and at least one of its months
		/// is enabled. In the worst case this means 12 months times up to 31 days of IsDateEnabled
		/// checks.
		/// </summary>
		internal bool IsYearEnabled( int year )
		{
			if ( YearExists( year ) )
			{
				if ( GetYear( year ).Enabled == false)
					return false;
					
			}

			for (int i = 1 ; i <= 12; i++ )
				if ( IsMonthEnabled(  i,  year ) )
					return true;
				
			return false;
		}
		#endregion //IsYearEnabled
		#region IsDateEnabled

		/// <summary>
		/// The checks run from the cheapest to the most specific. Any single disabled rule makes
		/// the date unselectable, and a date is enabled only when no rule vetoes it. MinDate and
		/// MaxDate are compared including the time part.
		/// </summary>
		internal bool IsDateEnabled( DateTime date )
		{
			if ( date < this.MinDate || date > this.MaxDate )
				return false;

			// Per-date overrides are looked up by exact DateTime key, so the time part of the date
			// must match the key that was stored.
			if (this.IsDateDisabled(date))
				return false;

			//	if the day of the week of the specified date is not enabled return false
			if ( this.DaysOfWeek.Exists( (int)date.DayOfWeek) )
				if (this.DaysOfWeek[ (DayOfWeekEnum)date.DayOfWeek ].Enabled == false)
					return false;

			// Computed once and reused for both the year-specific week check and the recurring
			// week-of-year check. The number follows the current WeekRule and first day of week,
			// so the same calendar date can map to a different week entry when either setting
			// changes.
			int weekNumber = GetWeekNumberForDate( date );

			// Year-specific entries are consulted in this order: the whole year, then its month,
			// then its week. The week lookup uses the number from the line above, even when the
			// week is counted as belonging to the neighbouring year.
			if ( YearExists( date.Year ) )
			{
				Year year = GetYear( date.Year );
				if (year.Enabled == false)
					return false;
				if (year.MonthExists(date.Month))
					if ( year.GetMonth(date.Month).Enabled == false )
						return false;
				if (year.WeekExists(weekNumber) )
					if ( year.GetWeek(weekNumber).Enabled == false )
						return false;
			}

			// The recurring month-of-year rule applies to every year, independently of any
			// year-specific month entry.
			if ( ((this.monthsOfYear != null ) && (this.MonthsOfYear.Exists( date.Month ) ) ) )
				//if the month is disabled then return false;
				if ( this.MonthsOfYear[ (YearMonthEnum)date.Month ].Enabled == false )
					return false;

			// The recurring week-of-year rule is indexed by the same week number. For example,
			// with some week rules late December can carry week 1, and it is then governed by the
			// week 1 entry.
			if ( ((this.weeksOfYear != null ) && (this.WeeksOfYear.Exists( weekNumber ) ) ) )
				//	if the week of the year is not enabled return false
				if ( this.weeksOfYear[ weekNumber ].Enabled == false )
					return false;

			if ( ( (this.daysOfMonth != null ) && (this.DaysOfMonth.Exists(  date.Day ) ) ) )
				//	if the day of the month of the specified date is not enabled return false
				if (this.DaysOfMonth[ date.Day ].Enabled == false)
					return false;

			// The day-of-year rule is keyed by month and day rather than by ordinal day. February
			// 29 therefore has its own entry and does not shift the days after it in leap years.
			if (((this.daysOfYear != null ) && (this.DaysOfYear.Exists( date.Month, date.Day ) ) ) )
				//	if the day of the year of the specified date is not enabled return false
				if (this.DaysOfYear[ date.Month, date.Day ].Enabled == false)
					return false;

			return true;	
		}
		#endregion //IsDateEnabled

		//AS 6/18/08
		#region IsDateDisabled
		internal bool IsDateDisabled(DateTime date)
		{
			// A null table means no date is disabled individually. ProcessDayEnabledStateChanged
			// keeps the table null whenever it is empty.
			return disabledDates != null && disabledDates.ContainsKey(date);
		}
		#endregion //IsDateDisabled

		//	BF 12/8/04	NAS2005 Vol 1 - Scheduler Spacemaking 
		//	When a date is disabled or enabled, it should be added to or
		//	removed from the disabledDates hashtable (if it's not already there),
		//	and if the hashtable is empty, it should be destroyed.
		#region ProcessDayEnabledStateChanged
		internal void ProcessDayEnabledStateChanged( DateTime date, bool enabled )
		{
			// Invariant: disabledDates is either null or holds at least one key. Only disabled
			// dates are stored, and the stored value is not read anywhere in this file.
			if ( disabledDates == null )
			{
				// only need to add a date to the hashtable
				// if the date is disabled.
				if ( enabled == true )
					return;

				// Created lazily on the first disabled date. The capacity of 10 is only a starting
				// size.
				disabledDates = new Hashtable( 10 );
			}

			// Keys are compared by DateTime equality, so two values with different times of day
			// are tracked as separate entries.
			bool isInDisabledDatesList = disabledDates.ContainsKey( date );

			// if the date is in the list already, and we're supposed
			// to disable it (Is in list = disable) we're done.
			if ( isInDisabledDatesList == true && enabled == false )
				return;

			// if ( the date is in the list AND the date 
			// should be enabled ) OR ( the date is not in 
			// the list AND the date should be disabled ),
			// we stop and remove or add as appropriate.
			if ( isInDisabledDatesList == true && enabled == true )
				disabledDates.Remove( date );
			else if ( isInDisabledDatesList == false && enabled == false )
				disabledDates.Add( date, false );

			// If we don't have any more disabled dates, destroy the hashtable
			// to optimize checks against the disabled dates.
			if ( disabledDates.Count == 0 )
				disabledDates = null;
		}
		#endregion //ProcessDayEnabledStateChanged

		#region IsDateSelectable
		/// <summary>
		/// Selectable is stricter than enabled, because the day of week must also be visible. The
		/// min/max test is repeated in IsDateEnabled, and doing it here first exits early before
		/// the DaysOfWeek lookup.
		/// </summary>
		internal bool IsDateSelectable( DateTime date )
		{
			if ( date < this.MinDate || date > this.MaxDate )
				return false;

			// Unlike IsDateEnabled, this indexes DaysOfWeek without an Exists check first.
			if (this.DaysOfWeek[ (DayOfWeekEnum)date.DayOfWeek ].Visible == false || this.IsDateEnabled( date ) == false)
				return false;

			return true;

		}
		#endregion //IsDateSelectable
		#region YearExists
    	/// <summary>
    	/// Years are keyed by their decimal string form, for example "2024", not by the integer.
    	/// </summary>
    	private bool YearExists( int year )
		{
			return yearHash != null ? yearHash.ContainsKey( year.ToString() ) : false;
		}
		#endregion //YearExists		
		#region WeekDoesNotExistErrorString

		/// <summary>
		/// Builds the message used when a week number is out of range for a year. It includes the
		/// week rule and the resolved first day, because these two settings decide how many weeks a
		/// year has.
		/// </summary>
		internal string WeekDoesNotExistErrorString( int week, int year )
		{
			StringBuilder builder = new StringBuilder();

			builder.Append( "Week #" );
			builder.Append( week );
			builder.Append( " does not exist in year " );
			builder.Append( year );
			builder.Append( " based on the current week rule [" );
			builder.Append( WeekRule.ToString() );
			builder.Append( "] and starting day of week [" );
			builder.Append( FirstDayOfWeekResolved.ToString() );
			builder.Append( "]." );
 
			return builder.ToString();

		}
		#endregion //WeekDoesNotExistErrorString		
		#region IsWeekNumberValid

		/// <summary>
		/// Only the upper bound is compared. A week number of 0 or below is not rejected here.
		/// </summary>
		internal bool IsWeekNumberValid( int week, int year )
		{
			//	week # can never be greater that last one in specified year
			return week <= this.LastWeekNumberInYear( year );
		}
		#endregion //IsWeekNumberValid

		#region ReparentAppointment

		/// <summary>
		/// Removes an Appointment from this UltraCalendarInfo and Adds it to the specified UltraCalendarInfo.
		/// Returns true if the operation was successful, false otherwise.
		/// </summary>
		/// <param name="appointment">Appointment to remove and move to destCalendarInfo. This cannot be null.</param>
		/// <param name="destination">The UltraCalendarInfo to whom the Appointment will be reparented</param>
		/// <returns>true if the operation was successful, false otherwise.</returns>
		internal bool ReparentAppointment(Appointment appointment, UltraCalendarInfo destination)
		{
			// Returns false, never throws, for invalid input. Debug.Fail only surfaces in debug
			// builds.
			if (appointment == null || appointment.Disposed)
			{
				Debug.Fail("Can't reparent a null or disposed Appointment.");
				return false;
			}
			if (destination == null)
			{
				Debug.Fail("Can't reparent an appointment to a null UltraCalendarInfo object.");
				return false;
			}
			// Reparenting to the same instance would remove the appointment and then add it back,
			// so it is refused.
			if (destination == this)
			{
				Debug.Fail("Source and destination UltraCalendarInfo objects are the same instance. This is an excersise in futility.");
				return false;
			}

			// needsReset tells the finally block to give the appointment back this instance's
			// appearances on every failure path, including a failure caused by an exception.
			bool needsReset = false;
			// Captured before removal so the selection can be restored if the destination refuses
			// the appointment.
			bool appSelected = appointment.Selected;

			// Use a try/catch/finally to make sure any exceptions coming from user code in event handlers
			// doesn't throw an exception back to our caller without cleaning up first. We'll fire off an
			// error message if there is one to help us debug.
			try
			{
				// Needed by appointments to kill reminder windows when being reparented.
				appointment.IsBeingReparented = true;

				#region Terminate any Appointment-specific dialogs (appointment dialog and reminder dialog).

				//	BF 2/12/04	BR01059 - Not killing the dialogs...
				if (appointment.apptDialog != null)
				{
					// call this first so that the properties are set correctly
					appointment.apptDialog.Close();
				}

				// Both dialogs are closed before the appointment leaves this instance, while
				// IsBeingReparented is still true.
				if (appointment.reminderDialog != null)
				{
					appointment.reminderDialog.Close();
				}

				#endregion // Terminate any Appointment-specific dialogs (appointment dialog and reminder dialog).

				//	BF 1/27/04	NWS2003
				//	Remove the current/old appearances collection from the
				//	appointment...Appointments aren't allowed to have
				//	null appearances, so setting it to null will use
				//	the destCalendarInfo's when we add the appointment.
				appointment.SetAppearancesCollection(null);
			
				// Remove from our list first.
				this.Appointments.Remove(appointment);

				// If it's still in there, we're hosed - bail out here.
				if (this.Appointments.Contains(appointment))
				{
					// Removal can be refused, for example when a BeforeAppointmentRemoved handler
					// cancels it. The appointment then stays here and keeps this instance's
					// appearances.
					needsReset = true;
					return false;
				}

				// Clear out the Calendar Info.
				appointment.ClearCalendarInfo();
			
				// Add it to the destination's appointment list.
				destination.Appointments.Add(appointment);
			
				// If the destination still doesn't have it, something went wrong. Bail out at this point.
				if (!destination.Appointments.Contains(appointment))
				{
					// The destination could have cancelled the add operation. Add it back to our list of appointments.
					appointment = this.Appointments.Add(appointment);

					// Restore the selection status
					if (appSelected)
						appointment.Selected = appSelected;

					// Needed by the return condition.
					needsReset = true;
					// On this path the appointment has been added back here, with its calendar
					// info already cleared by the earlier call.
					return false;
				}
				else
				{
					//	BF 1/16/04	NAS2003 Vol2 SP2
					//	The appointment had an Owner object that was (presumably) based on
					//	a db connection to this schedule. Find the corresponding one in the
					//	destination calendarInfo and assign that one.
					Owner owner = appointment.Owner;
					// Only an assigned owner is remapped. The destination owner must match on both
					// key and name; otherwise the appointment keeps its original Owner object.
					if ( null != owner && owner.IsUnassigned == false )
					{
						// Does the destination know our key and have a
						// matching calendar?
						if ( destination.Owners.Exists( owner.Key ) )
						{
							if ( destination.Owners[owner.Key].Name == owner.Name )
							{
								appointment.Owner = destination.Owners[ owner.Key ];
							}
						}
					}

					// Indicate success.
					return true;
				}


			}
			catch (Exception ex)
			{
				// Any exception, including one thrown from a user event handler, is turned into a
				// false result. The exception is not rethrown.
				System.Diagnostics.Debug.Fail("Exception thrown while attempting to reparent an Appointment:\n"
					+ ex.Message);
				needsReset = true;
			}
			finally
			{
				// If we encountered an exception, reset the appointment's appearancescollection so
				// it will use our appointment's appearances collection. Bail out to the return statement.
				if (needsReset)
				{
					// Runs after both explicit failure returns and after an exception, but not
					// after success, where the appointment takes the destination's appearances.
					appointment.SetAppearancesCollection( Appearances );
				}

				// Cleared on every path, including success, so the appointment's later behaviour
				// is not affected by the move.
				appointment.IsBeingReparented = false;

				//JDN 10/5/04 Recheck the timer
				if (appointment.HasReminder)
					appointment.CheckTimer();
			}
			// Reached only when the catch block ran.
			return false;

		}
		#endregion // ReparentAppointment

		#region Static

		#region DoDateRangesIntersect
		/// <summary>
		/// Both ranges are treated as inclusive. Ranges that merely touch count as intersecting:
		/// for example, 1-3 and 3-5 intersect because 3 &lt; 3 is false.
		/// </summary>
		internal static bool DoDateRangesIntersect( DateTime rangeStart1, DateTime rangeEnd1, DateTime rangeStart2, DateTime rangeEnd2 ) 
		{ 
			return !( rangeEnd1 < rangeStart2 || rangeStart1 > rangeEnd2 ); 
		} 
		#endregion // DoDateRangesIntersect

		#region AreDateRangesAdjacent
		/// <summary>
		/// Exclusive-or: exactly one boundary must coincide. For 1-3 and 3-5, end1 == start2 and
		/// end2 != start1, so the result is true. If both boundaries coincide, for example two
		/// zero-length ranges at the same instant, the result is false. Overlap is not checked.
		/// </summary>
		internal static bool AreDateRangesAdjacent( DateTime rangeStart1, DateTime rangeEnd1, DateTime rangeStart2, DateTime rangeEnd2 ) 
		{ 
			return ( rangeEnd2 == rangeStart1 ^ rangeStart2 == rangeEnd1 ); 
		} 
		#endregion // AreDateRangesAdjacent

		#endregion // Static

		#endregion //Internal
		#endregion //Properties

		#region Methods

		#region Public
		#region LastWeekNumberInYear
		/// <summary>
		/// Returns the a value representing the number of the last week in the specified year.
		/// </summary>
		/// <param name="year">The year for which to get the last partial week number.</param>
		/// <returns>A value representing the last partial week number in the specified year.</returns>
		public int LastWeekNumberInYear( int year )
		{
			// Returns the highest week number that still belongs to this year. Days at the end of
			// December that are numbered 1 (the first week of the next year) are skipped.
			CalendarWeekRule weekRule = this.weekRule;
			System.DayOfWeek firstDayOfWeek = (System.DayOfWeek)this.FirstDayOfWeekResolved;
			Calendar calendar = CultureInfo.CurrentCulture.Calendar;

			DateTime lastDayOfYear = new DateTime( year, 12, 31);

			// The loop always ends within a week, because fewer than seven consecutive days can
			// carry week 1 before the year end. Each step recomputes through GetWeekNumberForDate
			// and therefore uses the current culture's calendar.
			while ( this.GetWeekNumberForDate( lastDayOfYear ) == 1 )
				lastDayOfYear = lastDayOfYear.AddDays( -1 );

			return this.GetWeekNumberForDate( lastDayOfYear );
		}
		#endregion //LastWeekNumberInYear	
		
		#region GetFirstWeekOfYearDate
		/// <summary>
		/// Returns a DateTime object that represents the first date in the first <i>partial</i> week in the specified year (based on the current
		/// <see cref="WeekRule"/> and the starting day of week).
		/// </summary>
		/// <param name="year">The year for which to find the first date.</param>
		/// <returns>A DateTime object that represents the first date in the first <i>partial</i> week in the specified year.</returns>
		public DateTime GetFirstWeekOfYearDate( int year )
		{
			// The current WeekRule decides whether the first week starts on or before January 1 or
			// is pushed into January.
			CalendarWeekRule weekRule = this.weekRule;
			System.DayOfWeek firstDayOfWeek = (System.DayOfWeek)this.FirstDayOfWeekResolved;
			Calendar calendar = CultureInfo.CurrentCulture.Calendar;

			DateTime dt = new DateTime( year, 1, 1 );
			
			// get the number of days that the first date of the year
			// has to subtract in order to get back to the start of the
			// week (starting with the week with Jan 1).
			int daysToAdjust = (int)dt.DayOfWeek - (int)firstDayOfWeek;

			try
			{
				switch( weekRule )
				{
					case CalendarWeekRule.FirstFourDayWeek:
						// More than three days between the first day of the week and Jan 1 leaves
						// fewer than four days of that week in the new year, so the start moves
						// forward to the next week. Friday/Sunday: 5 > 3, so Jan 1 plus 2 days
						// gives Sunday Jan 3.
						if ( daysToAdjust > 3 )
							dt = dt.AddDays( ( 7 - daysToAdjust ) );
						else if ( daysToAdjust < -3 )
							dt = dt.AddDays( ( -( 7 + daysToAdjust )  ) );
						else
							dt = dt.AddDays( ( -daysToAdjust ) );
						break;
					// The week must lie entirely in the new year. Jan 1 on a Wednesday (3) with
					// Sunday start gives Jan 1 plus 4 days, Sunday Jan 5. When daysToAdjust is 0,
					// Jan 1 itself begins the week.
					case  CalendarWeekRule.FirstFullWeek:
						if ( daysToAdjust > 0 )
							dt = dt.AddDays( 7 - daysToAdjust );
						else if ( daysToAdjust < 0 )
							dt = dt.AddDays( ( -daysToAdjust ) );
						break;	
					// The first week is the one containing Jan 1, so the result is on or before
					// Jan 1 and may fall in the previous year. Saturday (6) with Sunday start: Jan
					// 1 minus 6 days gives Sunday Dec 26 of the previous year. Sunday (0) with
					// Monday (1) start: -1 gives minus 6 days, Monday Dec 26.
					case CalendarWeekRule.FirstDay:
					default:
						// if daysAdjust is negative so look forward
						// into the next year (e.g. Jan 1 2005 is a Saturday.
						// if our calendar's first day is Sunday then we already
						// crossed the boundary so we have to go to Sunday (i.e. 7 -1).
						if (daysToAdjust < 0)
							dt = dt.AddDays( -(7 + daysToAdjust) );
						else
							dt = dt.AddDays( -daysToAdjust );
						// Stepping back from January 1 of year 1 goes below DateTime.MinValue and
						// throws. In that case, or any other failure, dt keeps January 1 of the
						// requested year.
						break;
				}
			}
			catch
			{
				// SSP 5/21/07 BR23050
				// If the date falls outside the supported range for the first year,
				// the start of the first week is January 1st.
				if ( 1 == year )
					dt = new DateTime( 1, 1, 1 );
			}

			return dt;
		}
		#endregion //GetFirstWeekOfYearDate		

		// MRS 9/25/2007 - BR25664
		#region VerifyDate
		/// <summary>
		/// Keeps a date within the min/max range of the calendar.
		/// </summary>
		/// <param name="calendar"></param>
		/// <param name="date"></param>
		private static void VerifyDate(Calendar calendar, ref DateTime date)
		{
			// Clamps to the culture calendar's supported range, so GetWeekOfYear is not called
			// with a date outside that range.
			if (date < calendar.MinSupportedDateTime)
				date = calendar.MinSupportedDateTime;
			else if (date > calendar.MaxSupportedDateTime)
				date = calendar.MaxSupportedDateTime;
		} 
		#endregion //VerifyDate

		#region GetWeekNumberForDate
		/// <summary>
		/// Returns the week number for the specified date (based on the current <see cref="WeekRule"/> and the starting day of week).
		/// </summary>
		/// <param name="date">The date you want to get the week number for.</param>
		/// <returns>A value representing the week number of the specified date.</returns>
		public int GetWeekNumberForDate(DateTime date)
		{
			// The year output is discarded, so callers of this overload cannot tell whether the
			// week belongs to the neighbouring year.
			int dummy;

			return this.GetWeekNumberForDate(date, out dummy);
		}


		/// <summary>
		/// Returns the week number for the specified date (based on the current <see cref="WeekRule"/> and the starting day of week)
		/// along with the year that the week falls into.
		/// </summary>
		/// <param name="date">The date you want to get the week number for.</param>
		/// <param name="yearContainingWeek">(out) Returns the year in which the week containing this date falls into. For
		/// example, if the specified date is in the last month of the calendar and the resolved week is greater than 2,
		/// then the year returned is the year after the date specified. If the specified date is in the first month of the
		/// calendar and the week number is greater than 51, then the year returned is the year before the date specified.</param>
		/// <returns>The number of the week for the specified date.</returns>
		public int GetWeekNumberForDate( DateTime date, out int yearContainingWeek )
		{
			// Uses the current culture's calendar, so results can change with the thread culture
			// even when WeekRule and the first day are fixed.
			Calendar calendar = CultureInfo.CurrentCulture.Calendar;

			// MRS 9/25/2007 - BR25664
			VerifyDate(calendar, ref date);

			// Week numbers come from Calendar.GetWeekOfYear with this component's rule and first
			// day, not the culture's own defaults. The date here may already have been clamped.
			int week = calendar.GetWeekOfYear(date, this.WeekRule, (System.DayOfWeek)this.FirstDayOfWeekResolved);

			int yearVal = date.Year;

			// set the year
			// in a non-leap year, month = 12, week # = 53
			// in a leap year, month = 12, week # = 54 :(
			// however, the GetWeekOfYear( ) returns week # = 1(!) in 
			// a leap year.
            
			// JJD 4/9/08
			// Optimized code and added check for invalid DateTime
            //
            try
            {
                // Month numbers are taken from the DateTime, while the month count comes from the
                // calendar. The comparison is therefore only meaningful when the two agree.
                int monthsInYear = calendar.GetMonthsInYear(date.Year);

                if (date.Month == monthsInYear)
                {
                    // A low week number in the last month means the week is counted into the next
                    // year. For example, Dec 30 numbered week 1 yields the next year.
                    if (week <= 2)
                        yearVal++;
                }
                else if (date.Month == 1)
                {
                    // A high week number in January means the week belongs to the previous year's
                    // end. For example, Jan 1 numbered week 52 or 53 yields the previous year.
                    if (week >= 52)
                        yearVal--;
                }
            }
            // MRS 9/25/2007 - BR25664
            // Declare that this method doesn't throw an invalid date time.
            catch (ArgumentOutOfRangeException)
            {
            }

			// If the calendar lookup threw, this is still date.Year, and the week number is
			// returned unadjusted.
			yearContainingWeek = yearVal;

			return week;
		}
		#endregion //GetWeekNumberForDate		

		#region IsDateFirstDayOfWeek
		/// <summary>
		/// Indiciates whether the specified date is the first day of the week (based on the <see cref="FirstDayOfWeekResolved"/>).
		/// </summary>
		/// <param name="date">The date to check.</param>
		/// <returns>Returns true if the date specified is the first day of the week.</returns>
		internal bool IsDateFirstDayOfWeek( DateTime date )
		{
			// Relies on DayOfWeekEnum using the same numeric values as DayOfWeek, Sunday = 0
			// through Saturday = 6.
			return this.FirstDayOfWeekResolved == (DayOfWeekEnum)date.DayOfWeek;
		}
		#endregion //IsDateFirstDayOfWeek

		#region GetWeekNumberForFirstDayOfMonth
		/// <summary>
		/// Returns the week number for the first displayable day of the specified month..
		/// </summary>
		/// <param name="month">A valid month 1-12</param>
		/// <param name="year">A valid year.</param>
		/// <returns>The week number (based on the current <see cref="WeekRule"/> and the starting day of week)
		/// of the first date of the specified month.</returns>
		public int GetWeekNumberForFirstDayOfMonth( int month, int year )
		{
			// Throws for a month outside 1-12. Days before this one that fall in the same week are
			// not considered.
			DateTime date = new DateTime( year, month, 1 );
			return this.GetWeekNumberForDate( date );
		}
		#endregion //GetWeekNumberForFirstDayOfMonth
		#region GetWeekNumberForLastDayOfMonth
		/// <summary>
		/// Returns the week number for the last displayable day of the specified month..
		/// </summary>
		/// <param name="month">A valid month 1-12</param>
		/// <param name="year">A valid year.</param>
		/// <returns>The week number (based on the current <see cref="WeekRule"/> and the starting day of week)
		/// of the last date of the specified month.</returns>
		public int GetWeekNumberForLastDayOfMonth( int month, int year )
		{
			// DaysInMonth accounts for leap years, so February 2024 uses the 29th.
			DateTime date = new DateTime( year, month, DateTime.DaysInMonth( year, month ) );
			return this.GetWeekNumberForDate( date );
		}
		#endregion //GetWeekNumberForLastDayOfMonth
		#endregion //Public

		#region Internal
		/// <summary>
		/// Lazily recreated whenever the previous instance has been disposed, for example after the
		/// form was closed. Callers always get a usable dialog.
		/// </summary>
		private ReminderDialog ReminderDialog
		{
			get
			{
				if ( this.reminderDialog == null || this.reminderDialog.IsDisposed )
				{
					this.reminderDialog = new ReminderDialog(this);
				}
				return this.reminderDialog;
			}
		}
		/// <summary>
		/// Raises BeforeDisplayReminderDialog first; a handler can cancel and nothing is shown.
		/// Every exception is swallowed, so a failure here only means no reminder appears.
		/// </summary>
		internal void DisplayReminderDialog( Appointment appointment )
		{
			// Catch everything. We don't want these being thrown back outside
			// the control (e.g. to the timer thread).
			try
			{
				CancelableAppointmentEventArgs e = new CancelableAppointmentEventArgs(appointment);
				this.OnBeforeDisplayReminderDialog(e);
				if (e.Cancel)
					return;

				// False means the reminder was not added to the dialog, so the dialog is not shown
				// for it.
				if (!this.ReminderDialog.AddAppointmentReminder(appointment))
					return;

				// An already visible dialog only receives the new reminder. Its window state and
				// touch setting are left as they are.
				if  (!this.ReminderDialog.Visible)
				{
					// When the active form is modal or minimized, the pop-up opens minimized
					// rather than normal.
					Form activeForm = ScheduleUtilities.ActiveForm;

					if (activeForm != null && ( activeForm.Modal || activeForm.WindowState == FormWindowState.Minimized ) )
						reminderDialog.WindowState = FormWindowState.Minimized;
					else
						reminderDialog.WindowState = FormWindowState.Normal;
					
					// Touch metrics come from this component's container and are applied each time
					// the dialog is shown.
					reminderDialog.TouchEnabled = TouchProviderManager.AreTouchMetricsEnabled(this.Container);

					reminderDialog.Show();
				}
			}
			catch {}
		}

		#endregion //Internal
		#region Protected
		#region	Events Firing
		#region OnCalendarInfoChanged
		/// <summary>
		/// Raises the CalendarInfoChanged event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnCalendarInfoChanged( CalendarInfoChangedEventArgs e )
		{			
			// Every raiser below follows the same pattern. The method returns immediately when
			// there is no handler or when EventManager suppresses the event. While the handlers
			// run, the in-progress count makes further raises of the same event from within a
			// handler do nothing. The count is always decremented in finally, even when a handler
			// throws, and the exception then propagates to the caller.
			if( null == this.CalendarInfoChanged )
				return;
			//	EVENT OUTLINE ***********

			//	NOTE: THIS EVENT CANNOT BY CANCELLED.

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.CalendarInfoChanged))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.CalendarInfoChanged);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.CalendarInfoChanged(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.CalendarInfoChanged);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnCalendarInfoChanged
		#region OnInitializeDay
		/// <summary>
		/// Raises the InitializeDay event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnInitializeDay( InitializeDayEventArgs e )
		{			
			if (null == this.InitializeDay)
				return;
			//	EVENT OUTLINE ***********

			//	NOTE: THIS EVENT CANNOT BY CANCELLED.

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.InitializeDay))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.InitializeDay);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.InitializeDay(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.InitializeDay);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnInitializeDay
		#region OnInitializeWeek
		/// <summary>
		/// Raises the InitializeWeek event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnInitializeWeek( InitializeWeekEventArgs e )
		{			
			if (null == this.InitializeWeek)
				return;
			//	EVENT OUTLINE ***********

			//	NOTE: THIS EVENT CANNOT BY CANCELLED.

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.InitializeWeek))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.InitializeWeek);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.InitializeWeek(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.InitializeWeek);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnInitializeWeek
		#region OnInitializeMonth
		/// <summary>
		/// Raises the InitializeMonth event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnInitializeMonth( InitializeMonthEventArgs e )
		{			
			if (null == this.InitializeMonth)
				return;
			//	EVENT OUTLINE ***********

			//	NOTE: THIS EVENT CANNOT BY CANCELLED.

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.InitializeMonth))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.InitializeMonth);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.InitializeMonth(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.InitializeMonth);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnInitializeMonth
		#region OnInitializeYear
		/// <summary>
		/// Raises the InitializeYear event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnInitializeYear( InitializeYearEventArgs e )
		{			
			if (null == this.InitializeYear)
				return;
			//	EVENT OUTLINE ***********

			//	NOTE: THIS EVENT CANNOT BY CANCELLED.

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.InitializeYear))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.InitializeYear);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.InitializeYear(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.InitializeYear);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnInitializeYear
		#region OnAfterActiveDayChanged
		/// <summary>
		/// Raises the AfterActiveDayChanged event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnAfterActiveDayChanged( AfterActiveDayChangedEventArgs e )
		{			
			if (null == this.AfterActiveDayChanged)
				return;
			//	EVENT OUTLINE ***********

			//	NOTE: THIS EVENT CANNOT BY CANCELLED.

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.AfterActiveDayChanged))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.AfterActiveDayChanged);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.AfterActiveDayChanged(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.AfterActiveDayChanged);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnAfterActiveDayChanged
		#region OnBeforeActiveDayChanged
		/// <summary>
		/// Raises the BeforeActiveDayChanged event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnBeforeActiveDayChanged( BeforeActiveDayChangedEventArgs e )
		{			
			if (null == this.BeforeActiveDayChanged)
				return;
			//	EVENT OUTLINE ***********

			//	NOTE: THIS EVENT CANNOT BY CANCELLED.

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.BeforeActiveDayChanged))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeActiveDayChanged);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.BeforeActiveDayChanged(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeActiveDayChanged);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnBeforeActiveDayChanged

		#region OnBeforeDisplayAppointmentDialog
		/// <summary>
		/// Raises the BeforeDisplayAppointmentDialog event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnBeforeDisplayAppointmentDialog(DisplayAppointmentDialogEventArgs e)
		{			
			if (null == this.BeforeDisplayAppointmentDialog)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.BeforeDisplayAppointmentDialog))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeDisplayAppointmentDialog);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.BeforeDisplayAppointmentDialog(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeDisplayAppointmentDialog);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnBeforeDisplayAppointmentDialog

		#region OnBeforeDisplayAppointmentDialogEnded
		// SSP 4/28/09 - TFS17294
		// 
		/// <summary>
		/// Raises the BeforeDisplayAppointmentDialogEnded event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnBeforeDisplayAppointmentDialogEnded(DisplayAppointmentDialogEventArgs e)
		{
			if (null == this.BeforeDisplayAppointmentDialogEnded)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.BeforeDisplayAppointmentDialogEnded))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeDisplayAppointmentDialogEnded);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.BeforeDisplayAppointmentDialogEnded(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeDisplayAppointmentDialogEnded);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnBeforeDisplayAppointmentDialogEnded

		#region OnAfterCloseAppointmentDialog
		/// <summary>
		/// Raises the AfterCloseAppointmentDialog event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnAfterCloseAppointmentDialog(AppointmentEventArgs e)
		{			
			if (null == this.AfterCloseAppointmentDialog)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.AfterCloseAppointmentDialog))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.AfterCloseAppointmentDialog);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.AfterCloseAppointmentDialog(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.AfterCloseAppointmentDialog);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnAfterCloseAppointmentDialog

		#region OnBeforeDisplayAppointmentRecurrenceDialog
		/// <summary>
		/// Raises the BeforeDisplayAppointmentRecurrenceDialog event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnBeforeDisplayAppointmentRecurrenceDialog( DisplayAppointmentRecurrenceDialogEventArgs e )
		{			
			if (null == this.BeforeDisplayAppointmentRecurrenceDialog)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.BeforeDisplayAppointmentRecurrenceDialog))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeDisplayAppointmentRecurrenceDialog);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.BeforeDisplayAppointmentRecurrenceDialog(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeDisplayAppointmentRecurrenceDialog);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnBeforeDisplayAppointmentRecurrenceDialog
		#region OnAfterCloseAppointmentRecurrenceDialog
		/// <summary>
		/// Raises the AfterCloseAppointmentRecurrenceDialog event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnAfterCloseAppointmentRecurrenceDialog(AppointmentEventArgs e)
		{			
			if (null == this.AfterCloseAppointmentRecurrenceDialog)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.AfterCloseAppointmentRecurrenceDialog))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.AfterCloseAppointmentRecurrenceDialog);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.AfterCloseAppointmentRecurrenceDialog(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.AfterCloseAppointmentRecurrenceDialog);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnAfterCloseAppointmentRecurrenceDialog
		#region OnBeforeDisplayReminderDialog
		/// <summary>
		/// Raises the BeforeDisplayReminderDialogEvent event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnBeforeDisplayReminderDialog( CancelableAppointmentEventArgs e )
		{			
			// If there is no handler or the event is suppressed, e.Cancel keeps its incoming
			// value, so the reminder dialog is shown as usual.
			if (null == this.BeforeDisplayReminderDialog)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.BeforeDisplayReminderDialog))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeDisplayReminderDialog);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.BeforeDisplayReminderDialog(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeDisplayReminderDialog);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnBeforeDisplayReminderDialog
		#region OnAfterCloseReminderDialog
		/// <summary>
		/// Raises the AfterCloseReminderDialog event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnAfterCloseReminderDialog(System.EventArgs e)
		{			
			if (null == this.AfterCloseReminderDialog)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.AfterCloseReminderDialog))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.AfterCloseReminderDialog);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.AfterCloseReminderDialog(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.AfterCloseReminderDialog);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnAfterCloseReminderDialog
		#region OnBeforeInvokeAppointmentAction
		/// <summary>
		/// Raises the BeforeInvokeAppointmentAction event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnBeforeInvokeAppointmentAction( CancelableAppointmentEventArgs e )
		{			
			// A suppressed or unhandled event leaves e.Cancel untouched, so the appointment action
			// proceeds.
			if (null == this.BeforeInvokeAppointmentAction)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.BeforeInvokeAppointmentAction))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeInvokeAppointmentAction);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.BeforeInvokeAppointmentAction(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeInvokeAppointmentAction);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnBeforeInvokeAppointmentAction
		#region OnAfterInvokeAppointmentAction
		/// <summary>
		/// Raises the AfterInvokeAppointmentAction event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnAfterInvokeAppointmentAction( AppointmentEventArgs e )
		{			
			if (null == this.AfterInvokeAppointmentAction)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.AfterInvokeAppointmentAction))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.AfterInvokeAppointmentAction);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.AfterInvokeAppointmentAction(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.AfterInvokeAppointmentAction);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnAfterInvokeAppointmentAction

		#region OnBeforeSelectedNotesChange
		/// <summary>
		/// Raises the BeforeSelectedNotesChange event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnBeforeSelectedNotesChange( BeforeSelectedNotesEventArgs e )
		{			
			// A nested selection change raised from inside a handler is not reported again while
			// this event is in progress.
			if (null == this.BeforeSelectedNotesChange)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.BeforeSelectedNotesChange))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeSelectedNotesChange);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.BeforeSelectedNotesChange(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeSelectedNotesChange);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnBeforeSelectedNotesChange
		#region OnAfterSelectedNotesChange
		/// <summary>
		/// Raises the AfterSelectedNotesChange event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnAfterSelectedNotesChange( System.EventArgs e )
		{			
			if (null == this.AfterSelectedNotesChange)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.AfterSelectedNotesChange))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.AfterSelectedNotesChange);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.AfterSelectedNotesChange(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.AfterSelectedNotesChange);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnAfterSelectedNotesChange

		#region OnBeforeSelectedHolidaysChange
		/// <summary>
		/// Raises the BeforeSelectedHolidaysChange event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnBeforeSelectedHolidaysChange( BeforeSelectedHolidaysEventArgs e )
		{			
			if (null == this.BeforeSelectedHolidaysChange)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.BeforeSelectedHolidaysChange))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeSelectedHolidaysChange);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.BeforeSelectedHolidaysChange(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeSelectedHolidaysChange);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnBeforeSelectedHolidaysChange
		#region OnAfterSelectedHolidaysChange
		/// <summary>
		/// Raises the AfterSelectedHolidaysChange event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnAfterSelectedHolidaysChange( System.EventArgs e )
		{			
			if (null == this.AfterSelectedHolidaysChange)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.AfterSelectedHolidaysChange))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.AfterSelectedHolidaysChange);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.AfterSelectedHolidaysChange(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.AfterSelectedHolidaysChange);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnAfterSelectedHolidaysChange

		#region OnBeforeSelectedAppointmentsChange
		/// <summary>
		/// Raises the BeforeSelectedAppointmentsChange event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnBeforeSelectedAppointmentsChange( BeforeSelectedAppointmentsEventArgs e )
		{			
			if (null == this.BeforeSelectedAppointmentsChange)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.BeforeSelectedAppointmentsChange))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeSelectedAppointmentsChange);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.BeforeSelectedAppointmentsChange(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeSelectedAppointmentsChange);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnBeforeSelectedAppointmentsChange
		#region OnAfterSelectedAppointmentsChange
		/// <summary>
		/// Raises the AfterSelectedAppointmentsChange event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnAfterSelectedAppointmentsChange( System.EventArgs e )
		{			
			if (null == this.AfterSelectedAppointmentsChange)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.AfterSelectedAppointmentsChange))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.AfterSelectedAppointmentsChange);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.AfterSelectedAppointmentsChange(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.AfterSelectedAppointmentsChange);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnAfterSelectedAppointmentsChange

		#region OnBeforeAppointmentAdded
		/// <summary>
		/// Raises the BeforeAppointmentAdded event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnBeforeAppointmentAdded( CancelableAppointmentEventArgs e )
		{			
			// When nobody handles this event, the add proceeds. The cancel flag can only be set by
			// a handler that actually runs.
			if (null == this.BeforeAppointmentAdded)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.BeforeAppointmentAdded))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeAppointmentAdded);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.BeforeAppointmentAdded(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeAppointmentAdded);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnBeforeAppointmentAdded
		#region OnAfterAppointmentAdded
		/// <summary>
		/// Raises the AfterAppointmentAdded event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnAfterAppointmentAdded( AppointmentEventArgs e )
		{			
			if (null == this.AfterAppointmentAdded)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.AfterAppointmentAdded))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.AfterAppointmentAdded);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.AfterAppointmentAdded(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.AfterAppointmentAdded);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnAfterAppointmentAdded
		#region OnBeforeAppointmentRemoved
		/// <summary>
		/// Raises the BeforeAppointmentRemoved event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnBeforeAppointmentRemoved( CancelableAppointmentEventArgs e )
		{			
			// Same as the add: a cancel can come only from a handler that runs. Within
			// ReparentAppointment, such a cancel leaves the appointment in this instance.
			if (null == this.BeforeAppointmentRemoved)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.BeforeAppointmentRemoved))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeAppointmentRemoved);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.BeforeAppointmentRemoved(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeAppointmentRemoved);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnBeforeAppointmentRemoved
		#region OnAfterAppointmentRemoved
		/// <summary>
		/// Raises the AfterAppointmentRemoved event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnAfterAppointmentRemoved( System.EventArgs e )
		{			
			if (null == this.AfterAppointmentRemoved)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.AfterAppointmentRemoved))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.AfterAppointmentRemoved);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.AfterAppointmentRemoved(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.AfterAppointmentRemoved);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnAfterAppointmentRemoved
		#region OnBeforeNoteAdded
		/// <summary>
		/// Raises the BeforeNoteAdded event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnBeforeNoteAdded( CancelableNoteEventArgs e )
		{			
			// Only a handler that actually runs can cancel the note add.
			if (null == this.BeforeNoteAdded)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.BeforeNoteAdded))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeNoteAdded);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.BeforeNoteAdded(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeNoteAdded);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnBeforeNoteAdded
		#region OnAfterNoteAdded
		/// <summary>
		/// Raises the AfterNoteAdded event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnAfterNoteAdded( NoteEventArgs e )
		{			
			if (null == this.AfterNoteAdded)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.AfterNoteAdded))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.AfterNoteAdded);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.AfterNoteAdded(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.AfterNoteAdded);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnAfterNoteAdded
		#region OnBeforeNoteRemoved
		/// <summary>
		/// Raises the BeforeNoteRemoved event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnBeforeNoteRemoved( CancelableNoteEventArgs e )
		{			
			if (null == this.BeforeNoteRemoved)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.BeforeNoteRemoved))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeNoteRemoved);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.BeforeNoteRemoved(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeNoteRemoved);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnBeforeNoteRemoved
		#region OnAfterNoteRemoved
		/// <summary>
		/// Raises the AfterNoteRemoved event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnAfterNoteRemoved( System.EventArgs e )
		{			
			if (null == this.AfterNoteRemoved)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.AfterNoteRemoved))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.AfterNoteRemoved);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.AfterNoteRemoved(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.AfterNoteRemoved);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnAfterNoteRemoved
		#region OnBeforeHolidayAdded
		/// <summary>
		/// Raises the BeforeHolidayAdded event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnBeforeHolidayAdded( CancelableHolidayEventArgs e )
		{			
			// Only a handler that actually runs can cancel the holiday add.
			if (null == this.BeforeHolidayAdded)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.BeforeHolidayAdded))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeHolidayAdded);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.BeforeHolidayAdded(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeHolidayAdded);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnBeforeHolidayAdded
		#region OnAfterHolidayAdded
		/// <summary>
		/// Raises the AfterHolidayAdded event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnAfterHolidayAdded( HolidayEventArgs e )
		{			
			if (null == this.AfterHolidayAdded)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.AfterHolidayAdded))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.AfterHolidayAdded);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.AfterHolidayAdded(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.AfterHolidayAdded);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnAfterHolidayAdded
		#region OnBeforeHolidayRemoved
		/// <summary>
		/// Raises the BeforeHolidayRemoved event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnBeforeHolidayRemoved( CancelableHolidayEventArgs e )
		{			
			if (null == this.BeforeHolidayRemoved)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.BeforeHolidayRemoved))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeHolidayRemoved);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.BeforeHolidayRemoved(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeHolidayRemoved);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnBeforeHolidayRemoved
		#region OnAfterHolidayRemoved
		/// <summary>
		/// Raises the AfterHolidayRemoved event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnAfterHolidayRemoved( System.EventArgs e )
		{			
			if (null == this.AfterHolidayRemoved)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.AfterHolidayRemoved))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.AfterHolidayRemoved);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.AfterHolidayRemoved(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.AfterHolidayRemoved);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnAfterHolidayRemoved

		#region OnBeforeSelectedDateRangeChange
		/// <summary>
		/// Raises the BeforeSelectedDateRangeChange event.		
		/// </summary>
		/// <param name="e">Arguments for the event.</param>
		protected virtual void OnBeforeSelectedDateRangeChange( BeforeSelectedDateRangeChangeEventArgs e )
		{			
			// While one BeforeSelectedDateRangeChange is being handled, a selection change made by
			// the handler does not raise the event again.
			if (null == this.BeforeSelectedDateRangeChange)
				return;
			//	EVENT OUTLINE ***********

			//	See if the CalendarInfo's EventManager has not disabled the FireEvent.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.BeforeSelectedDateRangeChange))
				return;

			//	Increment the in-progress count to make CanFireEvent return false.
			this.EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeSelectedDateRangeChange);

			// fire the event (if anyone is listening).
			try
			{
				// Fire the event...				
				this.BeforeSelectedDateRangeChange(this, e);
			}
			finally
			{
				//	Decrement the in-progress count.
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeSelectedDateRangeChange);
			}

			//	EVENT OUTLINE ***********

			return;
		}
		#endregion //OnBeforeSelectedDateRangeChange
		#endregion	//Events Firing
		#endregion //Protected

		#endregion //Methods
	}
	#endregion //UltraCalendarInfo Class
}
