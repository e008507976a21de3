using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Diagnostics.CodeAnalysis;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System.Globalization;


namespace Infragistics.Win.UltraWinSchedule
{
	#region TimeRange

	/// <summary>
	/// Defines the range of time for a time slot of a <see cref="Day"/>.
	/// </summary>
	/// <remarks>
	/// <para class="body">A 'TimeRange' always starts and ends on the minute, and is specified in absolute terms, not as a range of <see cref="Month"/> or <see cref="Day"/> locations.</para>
	/// </remarks>
	[Serializable()]
	public class TimeRange : SubObjectBase, ISerializable, ICloneable, IComparable<TimeRange>
	{
		#region Member Variables

		private TimeSpan startTime;
		private TimeSpan endTime;

		/// <summary>
		/// Returns the maximum supported time range.
		/// </summary>
		public static readonly TimeSpan MaxValue = TimeSpan.FromHours( 24 );

		/// <summary>
		/// Returns the minimum supported time range. This is midnight.
		/// </summary>
		public static readonly TimeSpan MinValue = TimeSpan.Zero;

		#endregion Member Variables

		#region Constructor

		/// <summary>
		/// Creates a new instance of the TimeRange object.
		/// </summary>
		/// <param name="startTime">The starting time.</param>
		/// <param name="endTime">The ending time.</param>
		/// <seealso cref="StartTime"/>
		/// <seealso cref="EndTime"/>
		public TimeRange(TimeSpan startTime, TimeSpan endTime)
		{
			// Seconds and smaller units are dropped before the range check. An input of 24:00:30
			// floors to 24:00 and is accepted.
			startTime = TimeRange.Floor( startTime );
			endTime = TimeRange.Floor( endTime );

			// Values from 0 to 24 hours inclusive are allowed. A negative value or one over 24
			// hours throws a plain Exception, not an ArgumentOutOfRangeException.
			if ( (startTime < MinValue) || (endTime < MinValue) || (startTime > MaxValue) || (endTime > MaxValue ) )
				throw new Exception("One or more of the specified values was outside the range defined by a twenty-four hour day.");
			if ( endTime < startTime )
			{	//swap them
				TimeSpan swapTime	= startTime;
				startTime			= endTime;
				endTime				= swapTime;
			}

			this.startTime = startTime;
			this.endTime = endTime;
		}

		#endregion

		#region Floor

		internal static TimeSpan Floor( TimeSpan timeSpan )
		{
			// The value is floored to whole minutes, for example 9:15:59 becomes 9:15. A negative
			// value rounds down, so -0:00:30 becomes -0:01.
			return TimeSpan.FromSeconds( Math.Floor( timeSpan.TotalMinutes ) * 60 );
		}

		#endregion // Floor

		#region TimeSpanFromMinutes

		internal static TimeSpan TimeSpanFromMinutes( int minutes )
		{
			// minutes * 60 is int arithmetic and overflows for values above about 35.7 million
			// minutes. The Floor has no effect on an int.
			return TimeSpan.FromSeconds( Math.Floor( (double)( minutes * 60 ) ) );
		}

		#endregion // TimeSpanFromMinutes

		#region Public Properties

		#region StartTime

		/// <summary>
		/// Gets the starting time.
		/// </summary>
		/// <value>The start time expressed as a TimeSpan.</value>
		public TimeSpan StartTime
		{
			get
			{
				return startTime;
			}
		}

		#endregion StartTime

		#region EndTime

		/// <summary>
		/// Gets the ending time.
		/// </summary>
		/// <value>The end time expressed as a TimeSpan.</value>
		public TimeSpan EndTime
		{
			get
			{
				return endTime;
			}
		}

		#endregion EndTime

		#endregion // Public Properties

		#region Public Methods        

		#region IsInRange

		/// <summary>
		/// Specifies whether the specified time slot overlaps with the time range represented by this TimeRange object.
		/// </summary>
		/// <param name="timeSlot">The TimeSlot object to check.</param>
		/// <returns>True if the time slot overlaps the range.</returns>
		/// <remarks>
		/// <para class="body">The dates specified by the TimeSlot are ignored - only the time is used in determining if the TimeSlot is within the TimeRange.</para>
		/// </remarks>
		public bool IsInRange( TimeSlot timeSlot )
		{
			if ( null == timeSlot )
				throw new ArgumentNullException( "timeSlot" );

			TimeSpan timeSlotStart = timeSlot.StartTime.TimeOfDay;
			TimeSpan timeSlotEnd = timeSlot.EndTime.TimeOfDay;

			return this.IsInRange( timeSlotStart, timeSlotEnd );
		}		
		
		internal bool IsInRange( TimeSpan start, TimeSpan end ) 
		{
			return IsTimeSpanInRange( start, end, this.startTime, this.endTime );
		}

		internal static bool IsTimeSpanInRange( TimeSpan start, TimeSpan end, TimeSpan rangeStart, TimeSpan rangeEnd )
		{
			// The method returns true if the span from start to end overlaps the range specified by rangeStart and rangeEnd.

			return end >= rangeStart && start < rangeEnd;
		}

		#endregion IsInRange

		#region DoTimeRangesIntersect

		internal static bool DoTimeRangesIntersect( TimeRange timeRange1, TimeRange timeRange2 )
		{
			TimeSpan r1start = timeRange1.StartTime;
			TimeSpan r2start = timeRange2.StartTime;
			TimeSpan r1end = timeRange1.EndTime;
			TimeSpan r2end = timeRange2.EndTime;

			// Both ends are inclusive, so two ranges that only touch, such as 8:00 to 9:00 and
			// 9:00 to 10:00, count as intersecting and Merge joins them.
			return r1end >= r2start && r1start <= r2end;
		}

		/// <summary>
		/// Merge widens existingTimeRange in place and raises no change notification. It returns
		/// false and leaves both ranges unchanged when they do not intersect.
		/// </summary>
		internal static bool Merge( TimeRange existingTimeRange, TimeRange newTimeRange )
		{
			if ( ! TimeRange.DoTimeRangesIntersect( existingTimeRange, newTimeRange ) )
				return false;

			if ( newTimeRange.startTime < existingTimeRange.startTime )
				existingTimeRange.startTime = newTimeRange.startTime;
			if ( newTimeRange.endTime > existingTimeRange.endTime )
				existingTimeRange.endTime = newTimeRange.endTime;

			return true;
		}

		#endregion DoTimeRangesIntersect

		#endregion

		#region System Method Overrides

		#region ToString

		/// <summary>
		/// Returns a <see cref="System.String"/> representing the range of time as a string (i.e.; 1:00 PM - 3:00 PM.)
		/// </summary>
		/// <returns>A string representing the date. The default format is the user's regional settings.</returns>
		public override string ToString()
		{
			return ToString( false );
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> representing the range of time as a string (i.e.; 1:00 PM - 3:00 PM.)
		/// </summary>
		/// <param name="adjustEndTime">When true, the <see cref="EndTime"/> property of the range will be increased by one minute.</param>
		/// <returns>A string representing the date. The default format is the user's regional settings.</returns>
		/// <seealso cref="EndTime"/>
		/// <seealso cref="StartTime"/>
		public string ToString( bool adjustEndTime )
		{
			TimeSpan adjustedEndTime = endTime;
			if ( adjustEndTime )
				adjustedEndTime = adjustedEndTime.Add( TimeSpan.FromMinutes( 1 ) );

			DateTime startTimeCopy = DateTime.Today.Add( startTime );
			DateTime endTimeCopy = DateTime.Today.Add( adjustedEndTime );

			// Use the long time pattern of the current culture without the seconds.
			// 
			string format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
			// ":s" is removed first so that no separator is left behind when the seconds field is
			// dropped. Then any remaining "s" is removed, including one inside a literal in the
			// pattern.
			format = format.Replace( ":s", string.Empty );
			format = format.Replace( "s", string.Empty );

			return string.Format( "{0} - {1}",
				startTimeCopy.ToString( format ), endTimeCopy.ToString( format ) );
		}
		#endregion ToString

		#region IsSameAs

		/// <summary>
		/// Compares two TimeRange objects to see if they are the same.
		/// </summary>
		/// <param name="value">The TimeRange to compare against.</param>
		/// <returns>True if the start and end times of each range are equal.</returns>
		public bool IsSameAs(TimeRange value)
		{
			return value != null && value.StartTime == this.StartTime && value.EndTime == this.EndTime;
		}

		#endregion IsSameAs

		#endregion System Method Overrides

		#region Static methods

		#region FromTimeSlot 

		/// <summary>
		/// Returns a range of time that represents the time portion of a TimeSlot.
		/// </summary>
		/// <param name="timeSlot">The TimeSlot that you time is to be extracted from.</param>
		/// <param name="adjustEndTime">If true, this will add one minute since we store an end range as 3:59 PM, instead of 4:00 PM.</param>
		/// <returns>The extracted time.</returns>
		[SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )]
		public static TimeRange FromTimeSlot( TimeSlot timeSlot, bool adjustEndTime )
		{
			TimeSpan start = timeSlot.StartTime.TimeOfDay;
			// With adjustEndTime, a slot that ends at 23:59 becomes 24:00, which is still within
			// MaxValue.
			TimeSpan end = adjustEndTime ? timeSlot.EndTime.TimeOfDay.Add( TimeSpan.FromMinutes( 1 ) ) : timeSlot.EndTime.TimeOfDay;

			return new TimeRange( start, end );
		}

		#endregion FromTimeSlot 

		#endregion Static methods

		#region Deserialization constructor

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected TimeRange(SerializationInfo info, StreamingContext context) 
		{
			// Missing entries keep their field defaults of zero, so a stream without EndTime gives
			// an end of 0 and not MaxValue. The defaults passed below apply only through
			// DeserializeProperty.
			int minutes = 0;
			// Deserialize only the specified values.  Default any that are not provided in the constructor.
			SerializationInfoEnumerator e = info.GetEnumerator();
			while( e.MoveNext() ) 
			{
				SerializationEntry entry = e.Current;
				switch(entry.Name) 
				{
					case "StartTime":
						// The minutes are stored as integer, so we need to read them into an
						// integer so below we can convert it into TimeSpan.
						// 
						minutes = (int)Utils.DeserializeProperty( entry, typeof( int ), (int)MinValue.TotalMinutes );
						this.startTime = TimeRange.TimeSpanFromMinutes( minutes );
						break;
					case "EndTime":
						minutes = (int)Utils.DeserializeProperty( entry, typeof( int ), (int)MaxValue.TotalMinutes );
						this.endTime = TimeRange.TimeSpanFromMinutes( minutes );
						break;
					case "Tag":
						base.DeserializeTag( entry );
						break;
				}
			}		
		}
	
		#endregion

		#region Serialization Related

		[SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )]
		[SecurityPermissionAttribute( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// Serialize the number of minutes of the start and end times.
			//
			Utils.SerializeProperty( info, "StartTime", (int)this.startTime.TotalMinutes );
			// The minutes are truncated to an int. This matches the whole-minute values that the
			// constructor keeps.
			Utils.SerializeProperty( info, "EndTime", (int)this.endTime.TotalMinutes );

			if ( this.ShouldSerializeTag( ) )
				this.SerializeTag( info );
		}
		#endregion

		#region Implementation of ICloneable

		/// <summary>
		/// Creates a copy of the TimeRange.
		/// </summary>
		/// <returns>A TimeRange object.</returns>
		public TimeRange Clone()
		{
			return new TimeRange(this.startTime, this.endTime);
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		// Need to implement this for sorting to work correctly.
		// 
		#region Implementation of IComparable<TimeRange>

		int IComparable<TimeRange>.CompareTo( TimeRange other )
		{
			// Ordering uses StartTime only, so ranges with equal starts and different ends compare
			// as equal. A null argument also compares as equal.
			return null == other ? 0 : this.StartTime.CompareTo( other.StartTime );
		}

		#endregion // Implementation of IComparable<TimeRange>
	}
	#endregion 
}
