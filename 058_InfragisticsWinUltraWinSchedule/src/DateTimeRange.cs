#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;

using Infragistics.Shared;

#endregion Using directives
namespace Infragistics.Win.UltraWinSchedule
{
	#region DateTimeRange

	/// <summary>
	/// This container class represents two <see cref="DateTime"/> instances. It is typically
	/// used to describe the range of activities between start and end.
	/// </summary>
	/// <remarks>
	/// <para class="body"> 
	///	All activities are described by one or more instance of <see cref="DateTimeRange"/>.
	/// In the case of <see cref="Appointment"/>, two properties (<see cref="Appointment.StartDateTime"/> and <see cref="Appointment.EndDateTime"/>) 
	/// provide duplicated access to the <see cref="DateTimeRange.StartDateTime"/> and <see cref="DateTimeRange.EndDateTime"/> properties, respectively.
	/// A slight difference exists between <see cref="Holiday"/> and its <see cref="HolidaysCollection"/> however. Because an 
	/// <see cref="HolidaysCollection">HolidaysCollection</see> maintains a <see cref="DateTimeRange"/> per <see cref="Holiday"/> instance, <see cref="Holiday"/> maintains a reference to 
	/// the <see cref="DateTimeRange"/> container itself. Just like any other activity, to get the range emcompassed by 
	/// the activity, access <see cref="Holiday"/>'s <see cref="Holiday.DateTimeRange"/>'s <see cref="DateTimeRange.StartDateTime"/> 
	/// and <see cref="DateTimeRange.EndDateTime"/>.
	///</para>
	/// <para class="body"> 
	/// While the class itself is concerned only with <see cref="DateTime"/>, its main goal is to express quantities
	/// of time. The <see cref="Range"/> property does this by returning a <see cref="System.TimeSpan"/>
	/// that represents the difference between <see cref="DateTimeRange.StartDateTime"/> 
	/// and <see cref="DateTimeRange.EndDateTime"/>. The convenience method <see cref="DateTimeRange.GetDifference"/> extends the 
	/// functionality of the <see cref="Range"/> property allowing for the subtraction between two <see cref="DateTimeRange"/> objects.
	/// This is useful when discussing ellapsed time across days for example.
	///</para>
	/// <para class="body"> 
	/// Instances of <see cref="DateTimeRange"/> are comparable and can be tested for containment
	/// and overlapping. Comparing two ranges <see cref="DateTime"/> by <see cref="DateTime"/> is an easy way to check containtment
	/// and overlap -- use <see cref="DateTimeRange.Contains(DateTime)"/> and <see cref="DateTimeRange.IntersectsWith(DateTimeRange)"/> to test these functions
	/// respectively. Other important functions this class enables are <see cref="DateTimeRange.ClipStart"/> and <see cref="DateTimeRange.ClipEnd"/>. Clipping is 
	/// implemented because in practice sometimes containers change edges to accomodate time shifts or resizing, etc. The 
	/// return values indicate how much of the activity is clipped from the front and back. This is very useful when illustrating
	/// time values.
	///</para>
	/// <para class="body"> 
	/// The never-ending process of manipulating ranges of time result in the object being inherently inline with
	/// applications that service activities. Mutable by design, the class uses the virtual methods that its <see cref="SubObjectBase"/>
	/// parent implement to facilitate notification of PropertyChange events throughout the object model. 
	/// See the "In Depth" topics for more information on the dependency between individual objects and <see cref="DateTimeRange"/> instances.
	///</para>
	/// </remarks>
	/// <seealso cref="Appointment"/><seealso cref="Holiday"/>
	[ InfragisticsFeature(Version="9.2", FeatureName="UltraTimeLineView") ]
	public class DateTimeRange : SubObjectBase
	{
		#region Constants

		/// <summary>
		/// Separator used when using the <see cref="DateTimeRange.ToString"/> method.
		/// </summary>
		/// <seealso cref="DateTimeRange.ToString"/>
		public const string Separator = " - ";


		#endregion //Constants

		#region Variables

		/// <summary>
		/// Both ends start at MinValue. The constructor and Modify always overwrite them with an
		/// ordered pair.
		/// </summary>
		private DateTime startDateTime = DateTime.MinValue;
		private DateTime endDateTime = DateTime.MinValue;

		#endregion //Variables

		#region Constructor


		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		/// <param name="startDateTime">The start <see cref="DateTime"/></param>
		/// <param name="endDateTime">The end <see cref="DateTime"/></param>
		/// <remarks>
		/// <para class="body">If necessary, inverts the <see cref="DateTime"/> instances such that regardless of input, the property is 
		/// established in the proper context.</para>
		/// </remarks>
		/// <seealso cref="DateTimeRange"/>
		public DateTimeRange(DateTime startDateTime, DateTime endDateTime)
		{
			// Modify orders the two values, so passing end before start still gives start <= end.
			// No change notification is raised during construction.
			this.Modify(startDateTime, endDateTime, false);
		}


		#endregion //Constructor

		#region Public Interface

		/// <summary>
		/// Returns a <see cref="System.TimeSpan"/> that describes the length between the <see cref="StartDateTime"/> and <see cref="EndDateTime"/>.
		/// </summary>
		/// <seealso cref="DateTimeRange.GetDifference"/>
		public TimeSpan Range
		{
			get
			{
				// Never negative, because Modify keeps start <= end.
				return this.EndDateTime.Subtract(this.StartDateTime);
			}
		}

		/// <summary>
		/// Returns the <see cref="DateTime"/> that describes the start of the activity.
		/// </summary>
		/// <seealso cref="DateTimeRange.EndDateTime"/>
		public DateTime StartDateTime
		{
			get
			{
				return this.startDateTime;
			}
		}

		/// <summary>
		/// Returns the <see cref="DateTime"/> that describes the end of the activity.
		/// </summary>
		/// <seealso cref="DateTimeRange.StartDateTime"/>
		public DateTime EndDateTime
		{
			get
			{
				return this.endDateTime;
			}
		}

		/// <summary>
		/// Returns true if the instance of <see cref="DateTimeRange"/> contains the passed in <see cref="DateTime"/>
		/// </summary>
		/// <param name="dateTime">The <see cref="DateTime"/> that is tested for membership within the range.</param>
		/// <seealso cref="DateTimeRange.Contains(DateTimeRange)"/>
		/// <returns>True if the range contains the <see cref="DateTime"/>, false otherwise.</returns>
		public bool Contains(DateTime dateTime)
		{
			return this.Contains(dateTime, dateTime);
		}

		/// <summary>
		/// Returns true if the instance of <see cref="DateTimeRange"/> contains the <see cref="DateTime"/> values passed in
		/// </summary>
		/// <param name="start"></param>
		/// <param name="end"></param>
		/// <returns></returns>
		public bool Contains(DateTime start, DateTime end)
		{
			// Both ends are inclusive. A single instant equal to EndDateTime counts as contained.
			return (this.startDateTime <= start && this.endDateTime >= end);
		}

		/// <summary>
		/// Returns true if the instance of <see cref="DateTimeRange"/> contains the passed in <see cref="DateTimeRange"/>
		/// </summary>
		/// <param name="range">The <see cref="DateTimeRange"/> in question.</param>
		/// <seealso cref="DateTimeRange.Contains(DateTime)"/>
		/// <returns>True if the range contains the entirety of the given range, false otherwise.</returns>
		public bool Contains(DateTimeRange range)
		{
			if (null == range)
				throw new ArgumentNullException("range");

			return this.Contains(range.StartDateTime, range.EndDateTime);
		}

		/// <summary>
		/// Returns true if the instance of <see cref="DateTimeRange"/> intersects the given <see cref="DateTimeRange"/>.
		/// </summary>
		/// <param name="range">Another <see cref="DateTimeRange"/></param>
		/// <seealso cref="DateTimeRange.IntersectsWith(DateTime, DateTime)">DateTimeRange.IntersectsWith(DateTime,DateTime)</seealso>
		/// <returns></returns>
		public bool IntersectsWith(DateTimeRange range)
		{
			// Unlike Contains(DateTimeRange), a null range is not checked here and causes a
			// NullReferenceException.
			return this.IntersectsWith(range.StartDateTime, range.EndDateTime);
		}

		/// <summary>
		/// Returns true if the instance of <see cref="DateTimeRange"/> intersects the given <see cref="DateTime"/> values.
		/// </summary>
		/// <param name="start"></param>
		/// <param name="end"></param>
		/// <returns></returns>
		public bool IntersectsWith(DateTime start, DateTime end)
		{
			return UltraCalendarInfo.DoDateRangesIntersect(this.StartDateTime, this.EndDateTime, start, end);
		}

		/// <summary>
		/// Returns the <see cref="DateTimeRange"/> as a string in the form StartDateTime - EndDateTime according to the 
		/// <see cref="CultureInfo.CurrentCulture"/>'s.ShortDateTimePattern value.
		/// See <see cref="DateTimeRange.Separator"/> for the " - " value.
		/// </summary>
		/// <returns>Formatted <see cref="DateTimeRange"/></returns>
		/// <seealso cref="DateTimeRange.ToString(bool)"/><seealso cref="DateTimeRange.ToString(string, bool)"/>
		/// <seealso cref="DateTimeRange.ToString(bool)"/><seealso cref="DateTimeRange.Separator"/>
		public override string ToString()
		{
			return this.ToString(DateTimeRange.Separator);
		}

		/// <summary>
		/// Returns the <see cref="DateTimeRange"/> as a string in the form StartDateTime<paramref name="separator"/>EndDateTime according to the 
		/// <see cref="CultureInfo.CurrentCulture"/>'s.ShortDateTimePattern value.
		/// </summary>
		/// <param name="separator">String used to separate the display of each <see cref="DateTime"/> in the <see cref="DateTimeRange"/>.</param>
		/// <returns>Formatted <see cref="DateTimeRange"/></returns>
		/// <seealso cref="DateTimeRange.ToString()"/><seealso cref="DateTimeRange.ToString(string, bool)"/>
		public string ToString(string separator)
		{
			return this.ToString(separator, true);
		}

		/// <summary>
		/// Returns the <see cref="DateTimeRange"/> as a string in the form StartDateTime - EndDateTime according to the 
		/// <see cref="CultureInfo.CurrentCulture"/>'s.ShortDateTimePattern
		/// </summary>
		/// <param name="adjustEndDateTime">True if the <see cref="DateTimeRange.EndDateTime"/> needs adjustment before it is represented.</param>
		/// <returns>Formatted <see cref="DateTimeRange"/></returns>
		/// <seealso cref="DateTimeRange.ToString"/><seealso cref="DateTimeRange.ToString(string)"/>
		/// <seealso cref="DateTimeRange.ToString(String, Boolean)"/>
		public string ToString(bool adjustEndDateTime)
		{
			return this.ToString(DateTimeRange.Separator, adjustEndDateTime);
		}

		/// <summary>
		/// Returns the <see cref="DateTimeRange"/> as a string in the form StartDateTime<paramref name="separator"/>EndDateTime according to the 
		/// <see cref="CultureInfo.CurrentCulture"/>'s.ShortDateTimePattern
		/// </summary>
		/// <param name="separator">String used to separate the display of each <see cref="DateTime"/> in the <see cref="DateTimeRange"/>.</param>
		/// <param name="adjustEndDateTime">True if the <see cref="DateTimeRange.EndDateTime"/> needs adjustment before it is represented.</param>
		/// <returns>Formatted <see cref="DateTimeRange"/></returns>
		/// <seealso cref="DateTimeRange.ToString()"/><seealso cref="DateTimeRange.ToString(String)"/>
		public string ToString(string separator, bool adjustEndDateTime)
		{
			return DateTimeRange.Format(this.startDateTime, this.endDateTime, separator, adjustEndDateTime);
		}

		/// <summary>
		/// Pure method that is independent of a <see cref="DateTimeRange"/> object, takes <see cref="DateTime"/> values and 
		/// returns a string formatted in the culture specific format given the <see cref="DateTime"/> values specified.
		/// </summary>
		/// <param name="start">The start <see cref="DateTime"/> value</param>
		/// <param name="end">The end <see cref="DateTime"/> value</param>
		/// <param name="separator">The string used to separate the start and end <see cref="DateTime"/> values.</param>
		/// <param name="adjustEndDateTime">True if the <see cref="DateTimeRange.EndDateTime"/> needs adjustment before it is represented.</param>
		/// <returns>Formatted <see cref="DateTimeRange"/></returns>
		/// <seealso cref="DateTimeRange.Separator"/>
		public static string Format(DateTime start, DateTime end, string separator, bool adjustEndDateTime)
		{
			string dateFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
			string timeFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;

			// Need to remove seconds from any casting time format before concatenating it
			//
			timeFormat = timeFormat.Replace(":s", string.Empty);
			// This pass catches any remaining "s" characters, including those not preceded by a
			// colon.
			timeFormat = timeFormat.Replace("s", string.Empty);

			string effectiveDateTimeFormat = string.Format("{0} {1}", dateFormat, timeFormat);

			return DateTimeRange.Format(start, end, effectiveDateTimeFormat, separator, adjustEndDateTime);
		}

		/// <summary>
		/// Extended format function that gives caller the ability to pass in a <see cref="DateTime"/> formatting string and explicitly
		/// choose a date format.
		/// </summary>
		/// <param name="start">The start <see cref="DateTime"/> value</param>
		/// <param name="end">The end <see cref="DateTime"/> value</param>
		/// <param name="dateFormat">The <see cref="DateTime"/> format string.</param>
		/// <param name="separator">The string used to separate the start and end <see cref="DateTime"/> values.</param>
		/// <param name="adjustEndDateTime">True if the <see cref="DateTimeRange.EndDateTime"/> needs adjustment before it is represented.</param>
		/// <returns>Formatted <see cref="DateTimeRange"/></returns>
		public static string Format(DateTime start, DateTime end, string dateFormat, string separator, bool adjustEndDateTime)
		{
			DateTime adjustedEndDateTime = end;

			// make any end dates that have seconds adjust to the next minute if
			// specifically noted.
			//
			if (adjustEndDateTime && adjustedEndDateTime.Second > 0)
			{
				adjustedEndDateTime = UltraCalendarInfo.RemoveSeconds(adjustedEndDateTime);
				adjustedEndDateTime = adjustedEndDateTime.AddMinutes(1);
			}

			return string.Format("{0}{1}{2}", start.ToString(dateFormat), separator, adjustedEndDateTime.ToString(dateFormat));
		}

		#endregion //Public Interface

		#region Internal Interface

		internal void Modify(DateTime start, DateTime end, bool notify)
		{
			// Always make sure that the start is the start and end is the end
			this.startDateTime = start <= end ? start : end;
			this.endDateTime = end >= start ? end : start;

			if (notify)
				this.NotifyPropChange((Enum)TimelineViewPropertyIds.DateTimeRange);
		}

		internal static TimeSpan GetDifference(DateTimeRange range1, DateTimeRange range2, bool adjust)
		{
			if (null == range1)
				throw new ArgumentNullException("range1");

			if (null == range2)
				throw new ArgumentNullException("range2");

			// Only when the ranges are disjoint is start set to the later range's start and end to
			// the earlier range's end. Otherwise both are MinValue, which marks the overlap case.
			DateTime start = range2.StartDateTime > range1.EndDateTime ? range2.StartDateTime : 
				(range1.StartDateTime > range2.EndDateTime ? range1.StartDateTime : DateTime.MinValue);

			DateTime end = range2.StartDateTime > range1.EndDateTime ? range1.EndDateTime : 
				(range1.StartDateTime > range2.EndDateTime ? range2.EndDateTime : DateTime.MinValue);

			start = ActivityBase.Ceiling(start);
			end = ActivityBase.Ceiling(end);

			// If the ranges overlap, either completely or at one endpoint, there is
			// no gap between them to measure, so fail and return an empty span.
			//
			if (end == DateTime.MinValue || start == DateTime.MinValue)
			{
				Debug.Fail("DateTimeRange.GetDifference not intended for overlapping ranges");
				return TimeSpan.Zero;
			}

			// This is the gap between the two ranges. For example, if range1 ends at 10:00 and
			// range2 starts at 12:00, the result is 2 hours, whichever argument comes first.
			TimeSpan diff = start.Subtract(end);

			if (adjust)
				diff = ActivityBase.Ceiling(diff);

			return diff;
		}

		internal static DateTimeRange FromDate(DateTime date, bool adjust, List<DateTimeRange> recycled)
		{
			DateTime datesOnly = date.Date;
			// With adjust, the end is the next midnight, an exclusive end, so the range lasts
			// exactly one day. Without it, the end is the last time of the same day, an inclusive
			// end.
			DateTime end = adjust ? datesOnly.AddDays(1) : UltraCalendarInfo.ForceLatestTimeOfDay(datesOnly);
			DateTimeRange dateRange = DateTimeRange.CreateDateTimeRange(datesOnly, end, recycled);

			return dateRange;
		}

		internal static DateTimeRange CreateDateTimeRange(DateTime start, DateTime end, List<DateTimeRange> recycled)
		{
			DateTimeRange range = null;

			// A recycled instance is taken from the front of the list and reset with Modify,
			// without notification. The caller gives up that instance once it is reused here.
			if (recycled != null && recycled.Count > 0)
			{
				range = recycled[0];
				recycled.RemoveAt(0);
			}

			if (range == null)
				range = new DateTimeRange(start, end);
			else
				range.Modify(start, end, false);

			return range;
		}

		internal TimeSpan GetRange(bool adjust)
		{
			// With adjust, the end is passed through ActivityBase.Ceiling before subtracting, so
			// the result depends on that rounding.
			return (adjust ? ActivityBase.Ceiling(this.EndDateTime) : this.EndDateTime).Subtract(this.StartDateTime);
		}

		internal static TimeSpan SumRanges(List<DateTimeRange> ranges)
		{
			// A null or empty list sums to zero. Each range is measured with adjustment, the same
			// way as GetRange(true).
			int count = ranges != null ? ranges.Count : 0;

			if (count == 0)
				return TimeSpan.Zero;

			TimeSpan total = TimeSpan.Zero;

			for (int i = 0; i < count; i++)
			{
				DateTimeRange range = ranges[i];
				total = total.Add(range.GetRange(true));
			}

			return total;
		}

		internal TimeSpan ClipStart(DateTime dateTime)
		{
			// get our current start time
			DateTime start = this.startDateTime;

			// if the clip time is not after our start or falls on another date
			// then we definitely don't clip this range
			if (dateTime <= start || dateTime.Date != start.Date)
				return TimeSpan.Zero;

			// otherwise, get the timespan and then modify our range.
			TimeSpan range = dateTime.Subtract(start);

			// if the new start is beyond the current end then
			// we need to update it too but we don't want to change the
			// range by updating both the start and end dates.
			// 
			DateTime end = this.endDateTime;

			// When the clip time passes the end, the end moves with it so the range collapses to a
			// single instant and does not invert. The returned span is still the full distance
			// moved.
			if (dateTime > end)
				end = dateTime;

			this.Modify(dateTime, end, false);

			return range;
		}

		internal TimeSpan ClipEnd(DateTime dateTime)
		{
			// get our current end time
			DateTime end = this.endDateTime;

			// if the clip time is not before our end or falls on another date
			// then we definitely don't clip this range
			if (dateTime >= end || dateTime.Date != end.Date)
				return TimeSpan.Zero;

			// otherwise, get the timespan and then modify our range.
			TimeSpan range = end.Subtract(dateTime);

			// if the new end is before the current start then
			// we need to update it too but we don't want to change the
			// range by updating both the start and end dates.
			// 
			DateTime start = this.startDateTime;

			// When the clip point comes before the start, the start is pulled back as well,
			// collapsing the range to that instant.
			if (dateTime < start)
				start = dateTime;

			this.Modify(start, dateTime, false);

			return range;
		}

		internal void Clip(DateTime start, DateTime end)
		{
			// The start is clipped before the end, so ClipEnd sees the already-adjusted start. The
			// amounts clipped are discarded.
			ClipStart(start);
			ClipEnd(end);
		}

		#endregion //Internal Interface
	}

	#endregion
}
