#region Using directives

using System;
using System.Diagnostics;
using Infragistics.Shared;
using System.Globalization;
using System.Text.RegularExpressions;

#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// This class presents an Snooze Time value and provides structured access to its two constituent parts without
	/// the programmer having to parse a string to extract the values:
	/// 1) Interval - an int value representing an amount of time (6, 2, 30, etc.) and
	/// 2) SnoozeIntervalUnits - an enum value specifying the units associated with the interval (minutes, hours, days, etc.).
	/// </summary>
	internal struct SnoozeTimeItem
	{
		#region Class Members

		private SnoozeIntervalUnits snoozeIntervalUnits;
		private int interval;

		#endregion // Class Members

		#region Initialize

		static SnoozeTimeItem()
		{
		}

		private static string Pattern
		{
			get
			{
				System.Text.StringBuilder pattern = new System.Text.StringBuilder();

				// capture the interval, e.g. the '7' of 7 days
				pattern.Append("(?<interval>([0-9]([0-9])*))(?<fraction>(");
				pattern.Append(Regex.Escape(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
				pattern.Append("[0-9]+)?)(\\s)*");

				// The unit words act as prefixes. The trailing (\w)* absorbs plural or longer
				// forms, so "minutes" is matched through the MinuteUnit text. The first
				// alternative that matches wins.
				pattern.Append("(?<unittype>");
				pattern.Append(SnoozeTimeItem.MinuteUnit);
				pattern.Append('|');
				pattern.Append(SnoozeTimeItem.HourUnit);
				pattern.Append('|');
				pattern.Append(SnoozeTimeItem.DayUnit);
				pattern.Append('|');
				pattern.Append(SnoozeTimeItem.WeekUnit);
				pattern.Append('|');
				pattern.Append(SnoozeTimeItem.MonthUnit);
				pattern.Append(")(\\w)*(\\s)*");

				// capture that the number is before the appointment, e.g. the 'Before' of "24 minutes Before start" 
				pattern.Append("(?<beforeafter>(");
				pattern.Append(SnoozeTimeItem.BeforeIndicator);
				pattern.Append(")?)");

				return pattern.ToString();
			}
		}

		private static string MinuteUnit
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeMinuteUnit");
			}
		}

		private static string HourUnit
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeHourUnit");
			}
		}

		private static string DayUnit
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeDayUnit");
			}
		}

		private static string WeekUnit
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeWeekUnit");
			}
		}

		private static string MonthUnit
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeMonthUnit");
			}
		}

		private static string BeforeIndicator
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeBeforeAppointmentIndicator");
			}
		}

		private static string DayBeforeStart
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeDayBeforeStart");
			}
		}

		private static string DayAfterStart
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeDayAfterStart");
			}
		}

		private static string DaysBeforeStart
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeDaysBeforeStart");
			}
		}

		private static string DaysAfterStart
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeDaysAfterStart");
			}
		}

		private static string HourBeforeStart
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeHourBeforeStart");
			}
		}

		private static string HourAfterStart
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeHourAfterStart");
			}
		}

		private static string HoursBeforeStart
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeHoursBeforeStart");
			}
		}

		private static string HoursAfterStart
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeHoursAfterStart");
			}
		}

		private static string MinuteBeforeStart
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeMinuteBeforeStart");
			}
		}

		private static string MinuteAfterStart
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeMinuteAfterStart");
			}
		}

		private static string MinutesBeforeStart
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeMinutesBeforeStart");
			}
		}

		private static string MinutesAfterStart
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeMinutesAfterStart");
			}
		}

		private static string WeekBeforeStart
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeWeekBeforeStart");
			}
		}

		private static string WeekAfterStart
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeWeekAfterStart");
			}
		}

		private static string WeeksBeforeStart
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeWeeksBeforeStart");
			}
		}

		private static string WeeksAfterStart
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeWeeksAfterStart");
			}
		}

		private static string MonthBeforeStart
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeMonthBeforeStart");
			}
		}

		private static string MonthAfterStart
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeMonthAfterStart");
			}
		}

		private static string MonthsBeforeStart
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeMonthsBeforeStart");
			}
		}

		private static string MonthsAfterStart
		{
			get
			{
				return SR.GetString("ReminderSnoozeTimeMonthsAfterStart");
			}
		}

		#endregion // Initialize

		#region Constructors

		internal SnoozeTimeItem(SnoozeIntervalUnits snoozeIntervalUnits, int interval)
		{
			// Negative intervals are clamped to 0, so an instance never holds a negative interval.
			this.interval = (interval < 0 ? 0 : interval);
			this.snoozeIntervalUnits = snoozeIntervalUnits;
		}


		internal SnoozeTimeItem(DisplayIntervalUnits displayIntervalUnits, int interval)
		{
			this.interval = (interval < 0 ? 0 : interval);

			// DisplayIntervalUnits always maps to a "Before" unit. Any value not listed falls back
			// to MinutesBefore.
			switch (displayIntervalUnits)
			{
				case DisplayIntervalUnits.Days:
					this.snoozeIntervalUnits = SnoozeIntervalUnits.DaysBefore;
					break;
				case DisplayIntervalUnits.Hours:
					this.snoozeIntervalUnits = SnoozeIntervalUnits.HoursBefore;
					break;
				case DisplayIntervalUnits.Months:
					this.snoozeIntervalUnits = SnoozeIntervalUnits.MonthsBefore;
					break;
				case DisplayIntervalUnits.Minutes:
				default:
					this.snoozeIntervalUnits = SnoozeIntervalUnits.MinutesBefore;
					break;
			}
		}

		#endregion // Constructors

		#region Properties

		/// <summary>
		/// Returns or sets the SnoozeIntervalUnits of the snooze time.
		/// </summary>
		internal SnoozeIntervalUnits SnoozeIntervalUnits
		{
			get
			{
				return this.snoozeIntervalUnits;
			}
			set
			{
				this.snoozeIntervalUnits = value;
			}
		}

		/// <summary>
		/// Returns or sets the Interval of the snooze time.
		/// </summary>
		internal int Interval
		{
			get
			{
				return this.interval;
			}
			set
			{
				// A negative value is ignored and the previous interval is kept, preserving the
				// interval >= 0 rule.
				if (value >= 0)
					this.interval = value;
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>Converts a string representing a Snooze Time to a Snooze Time structure.</summary>
		/// <param name="snooze">The String to convert into a Snooze Time structure.</param>
		/// <returns>The Snooze Time that closely resembles the string.</returns>
		public static explicit operator SnoozeTimeItem(string snooze)
		{
			// Pattern is rebuilt from the localized unit words on each parse, so the accepted
			// words follow the current resource culture. Matching ignores case, and the first
			// match anywhere in the string is used.
			Regex r = new Regex(Pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);

			Match m = null;

			// captures the first match
			try
			{
				// Regex.Match throws on a null input. That failure is reported as an
				// InvalidCastException, which is what callers of an explicit cast expect.
				m = r.Match(snooze);
			}
			catch (Exception e)
			{
				throw new InvalidCastException(SR.GetString("LER_Exception_366", snooze), e);
			}
			
			// get the parts
			if (m.Success)
			{
				SnoozeIntervalUnits displayUnits = SnoozeIntervalUnits.Minutes;
				// A digit run larger than int.MaxValue throws OverflowException here rather than
				// InvalidCastException.
				int interval = int.Parse(m.Groups["interval"].Value);
				bool isBefore = m.Groups["beforeafter"].Length > 0;
				string unitType = m.Groups["unittype"].Value;

				//Ex: 0.5 days becomes 12 hours
				if(string.Compare(unitType, DayUnit, true, CultureInfo.CurrentCulture) == 0 && double.Parse(m.Groups["interval"].Value + m.Groups["fraction"].Value) == 0.5)
				{
					unitType = HourUnit;
					interval = 12;
				}

				if (string.Compare(unitType, MinuteUnit, true, CultureInfo.CurrentCulture) == 0)
				{
					if (isBefore)
						displayUnits = SnoozeIntervalUnits.MinutesBefore;
					else
						displayUnits = SnoozeIntervalUnits.Minutes;
				}
				else if (string.Compare(unitType, HourUnit, true, CultureInfo.CurrentCulture) == 0)
				{
					if (isBefore)
						displayUnits = SnoozeIntervalUnits.HoursBefore;
					else
						displayUnits = SnoozeIntervalUnits.Hours;
				}
				else if (string.Compare(unitType, DayUnit, true, CultureInfo.CurrentCulture) == 0)
				{
					if (isBefore)
						displayUnits = SnoozeIntervalUnits.DaysBefore;
					else
						displayUnits = SnoozeIntervalUnits.Days;
				}
				else if (string.Compare(unitType, WeekUnit, true, CultureInfo.CurrentCulture) == 0)
				{
					if (isBefore)
						displayUnits = SnoozeIntervalUnits.DaysBefore;
					else
						displayUnits = SnoozeIntervalUnits.Days;

					// There are no week units, so weeks are stored as days. For example, "2 weeks
					// before start" becomes DaysBefore with an interval of 14.
					interval *= 7;
				}
				else if (string.Compare(unitType, MonthUnit, true, CultureInfo.CurrentCulture) == 0)
				{
					if (isBefore)
						displayUnits = SnoozeIntervalUnits.MonthsBefore;
					else
						displayUnits = SnoozeIntervalUnits.Months;
				}
				else
				{
					// Debug.Fail only stops debug builds. In release builds the Minutes default
					// set above is kept.
					Debug.Fail("Unaccount for unittype:" + unitType);
				}

				return new SnoozeTimeItem( displayUnits, interval );
			}
			else
			{
				throw new InvalidCastException(SR.GetString("LER_Exception_366", snooze));
			}
		}

		//
		//  Convert this SnoozeTimeItem struct into a representation of the UI display values which are
		//  units and displayInterval - eg, SnoozeTimeItem.SnoozeIntervalUnits == DaysBefore converts to
		//  displayUnits to SnoozeIntervalUnits.Days (eliminating the Before). If the SnoozeIntervalUnits enum
		//  has more than one value for a group of units (e.g. Days and DaysBefore) this function returns
		//  the unadorned version of the units, e.g. Days and an interval of 7 rather than Days and -7.
		//
		internal void GetDisplayIntervals(out DisplayIntervalUnits displayUnits, out int interval)
		{
			// The stored interval is never negative, so the before/after direction exists only in
			// the unit and is dropped here.
			interval = this.interval;

			switch (this.snoozeIntervalUnits)
			{
				case SnoozeIntervalUnits.MonthsBefore:
				case SnoozeIntervalUnits.Months:
					displayUnits = DisplayIntervalUnits.Months;
					break;
				case SnoozeIntervalUnits.DaysBefore:
				case SnoozeIntervalUnits.Days:
					displayUnits = DisplayIntervalUnits.Days;
					break;
				case SnoozeIntervalUnits.HoursBefore:
				case SnoozeIntervalUnits.Hours:
					displayUnits = DisplayIntervalUnits.Hours;
					break;
				case SnoozeIntervalUnits.MinutesBefore:
				case SnoozeIntervalUnits.Minutes:
				default:
					displayUnits = DisplayIntervalUnits.Minutes;
					break;
			}
		}
		
		/// <summary>Converts a date to the snooze time represented by this object.</summary>
		/// <param name="date">A DateTime representing the date to convert.</param>
		/// <returns>The DateTime after applying the interval and the interval units..</returns>
		internal DateTime GetReminderTimeFromDate(DateTime date)
		{
			// "Before" units subtract the interval and the others add it. For example, 15
			// MinutesBefore applied to 10:00 gives 9:45.
			bool isBefore;

			switch (this.snoozeIntervalUnits)
			{
				case SnoozeIntervalUnits.MinutesBefore:
				case SnoozeIntervalUnits.HoursBefore:
				case SnoozeIntervalUnits.DaysBefore:
				case SnoozeIntervalUnits.MonthsBefore:
					isBefore = true;
					break;
				default:
					isBefore = false;
					break;
			}

			switch (this.snoozeIntervalUnits)
			{
				case SnoozeIntervalUnits.Months:
				case SnoozeIntervalUnits.MonthsBefore:
					// AddMonths clamps to the last valid day. For example, March 31 minus one
					// month gives the last day of February.
					return date.AddMonths(this.interval * (isBefore ? -1 : 1));

				case SnoozeIntervalUnits.Days:
				case SnoozeIntervalUnits.DaysBefore:
					return date.AddDays(this.interval * (isBefore ? -1 : 1));

				case SnoozeIntervalUnits.Hours:
				case SnoozeIntervalUnits.HoursBefore:
					return date.AddHours(this.interval * (isBefore ? -1 : 1));

				case SnoozeIntervalUnits.Minutes:
				default:
					return date.AddMinutes(this.interval * (isBefore ? -1 : 1));
			}
		}

		/// <summary>Converts the Snooze Time structure to a String.</summary>
		/// <returns>A string representing the Snooze Time.</returns>
		public override string ToString()
		{
			// The "r" format contains no "G", so the units are written as stored, without
			// promotion.
			string myString = ToString("r");
			return myString;
		}
		
		/// <summary>Converts the Snooze Time structure to a String.</summary>
		/// <param name="format">The format the string should use: General, Short, or Long.</param>
		/// <returns>A string representing the Snooze Time.</returns>
		public string ToString(string format)
		{
			bool shorten = true; // Whether we should shorten minutes->hours et all
			bool isBefore; // If the interval units indicates before or after
			SnoozeIntervalUnits snoozeIntervalTime = snoozeIntervalUnits;
			int tempInterval = interval; // Just to not modify the real values
			string resultString = string.Empty; // return string

			switch (snoozeIntervalTime)
			{
				case SnoozeIntervalUnits.MinutesBefore:
				case SnoozeIntervalUnits.HoursBefore:
				case SnoozeIntervalUnits.DaysBefore:
				case SnoozeIntervalUnits.MonthsBefore:
					isBefore = true;
					break;
				default:
					isBefore = false;
					break;
			}

			//
			// Check to see if interval is longer than display units and shorten if requested
			// Max shorten is changing days to weeks
			if (format.ToUpper(CultureInfo.CurrentCulture).IndexOf("G") != -1)
				shorten = false;

			if (! shorten)
			{
				if (snoozeIntervalTime == SnoozeIntervalUnits.Minutes ||
					snoozeIntervalTime == SnoozeIntervalUnits.MinutesBefore)
				{
					// Integer truncation applies when promoting. 90 minutes becomes 1 hour, and
					// 150 minutes becomes 2 hours.
					if (tempInterval >= 60)
					{
						snoozeIntervalTime = (isBefore ? SnoozeIntervalUnits.HoursBefore : SnoozeIntervalUnits.Hours);
						tempInterval = (int) (tempInterval / 60d);
					}
				}
				if (snoozeIntervalTime == SnoozeIntervalUnits.Hours ||
					snoozeIntervalTime == SnoozeIntervalUnits.HoursBefore)
				{
					// The test is strict, so exactly 24 hours stays as hours. 48 hours becomes 2
					// days.
					if (tempInterval > 24)
					{
						snoozeIntervalTime = (isBefore ? SnoozeIntervalUnits.DaysBefore : SnoozeIntervalUnits.Days);
						tempInterval = (int) (tempInterval / 24d);
					}
				}

				if (snoozeIntervalTime == SnoozeIntervalUnits.Days ||
					snoozeIntervalTime == SnoozeIntervalUnits.DaysBefore)
				{
					// 30 days or more becomes months by truncating division, so 45 days becomes 1
					// month. Days from 7 to 29 are written as weeks and returned here directly.
					if (tempInterval >= 30)
					{
						snoozeIntervalTime = (isBefore ? SnoozeIntervalUnits.MonthsBefore : SnoozeIntervalUnits.Months);
						tempInterval = (int)(tempInterval / 30d);
						// Fall through to end of switch to build result string

					}
					else if (tempInterval >= 7)
					{
						// The rounded week count picks the singular form, while the plural count
						// uses integer division. For example, 14 days becomes "2 weeks".
						if (Math.Round((double)tempInterval/7d) < 1.5)
							resultString = string.Format(isBefore ? WeekBeforeStart : WeekAfterStart, 1);
						else
							resultString = string.Format(isBefore ? WeeksBeforeStart : WeeksAfterStart, tempInterval / 7);

						return resultString;
					}
				}
			}

			//
			// Build the result string using the interval and interval unit.
			//

			switch (snoozeIntervalTime)
			{
				case SnoozeIntervalUnits.Days:
				case SnoozeIntervalUnits.DaysBefore:
					if (tempInterval != 1)
						resultString = string.Format(isBefore ? DaysBeforeStart : DaysAfterStart, tempInterval);
					else
						resultString = string.Format(isBefore ? DayBeforeStart : DayAfterStart, tempInterval);
					break;

				case SnoozeIntervalUnits.Minutes:
				case SnoozeIntervalUnits.MinutesBefore:
					if (tempInterval != 1)
						resultString = string.Format(isBefore ? MinutesBeforeStart : MinutesAfterStart, tempInterval);
					else
						resultString = string.Format(isBefore ? MinuteBeforeStart : MinuteAfterStart, tempInterval);
					break;

				case SnoozeIntervalUnits.Months:
				case SnoozeIntervalUnits.MonthsBefore:
					if (tempInterval != 1)
						resultString = string.Format(isBefore ? MonthsBeforeStart : MonthsAfterStart, tempInterval);
					else
						resultString = string.Format(isBefore ? MonthBeforeStart : MonthAfterStart, tempInterval);
					break;

				case SnoozeIntervalUnits.Hours:
				case SnoozeIntervalUnits.HoursBefore:

					// This pairs with the cast's half-day mapping, so 12 hours is written as 0.5
					// days.
					if (interval == 12) // Hack to get 0.5
					{
						// Instead of outputting 12 hours, output 0.5 days
						resultString = string.Format(isBefore ? DaysBeforeStart :
							DaysAfterStart, 0.5);
					}
					else
					{
						if (tempInterval != 1)
							resultString = string.Format(isBefore ? HoursBeforeStart : HoursAfterStart, tempInterval);
						else
							resultString = string.Format(isBefore ? HourBeforeStart : HourAfterStart, tempInterval);
					}
					break;
			}

			// A unit with no case above leaves the result empty.
			return resultString;
		}

		#endregion // Methods
	}
}
