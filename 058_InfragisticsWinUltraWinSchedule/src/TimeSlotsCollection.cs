#region Using directives

using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Debug = System.Diagnostics.Debug;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;

using Infragistics.Win;
#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	///		Collection of timeslots
	/// </summary>
	[Serializable]
	public class TimeSlotsCollection : Infragistics.Shared.SubObjectsCollectionBase, System.Runtime.Serialization.ISerializable
	{
		#region Member Variables

		/// <summary>
		/// Set by the constructor or by deserialization, and read back only as the collection's
		/// TimeSlotInterval property; the slot builder casts it to a minute count.
		/// </summary>
		private TimeSlotInterval timeSlotInterval;
		private Infragistics.Win.UltraWinSchedule.UltraDayView      dayView                 = null;
		/// <summary>
		/// 24 hours at 30 minutes per slot gives 48; deserialization only ever raises this, never
		/// lowers it.
		/// </summary>
		private int                     initialCapacity         = 48; // hours*(60mins/30 minutes per slot)
		private bool additionalTimeZone = false;
		#endregion // Member Variables

		#region Constructor

		/// <summary>
		/// When additionalTimeZone is true, the first and last slots are split on the interval
		/// boundary of the shifted start time instead of using the day view's uneven intervals.
		/// </summary>
		internal TimeSlotsCollection(UltraDayView dayView, TimeSlotInterval timeSlotInterval, bool additionalTimeZone)
		{
			this.ConstructionHelper(dayView, timeSlotInterval, additionalTimeZone);
		}

		internal TimeSlotsCollection( UltraDayView dayView, TimeSlotInterval timeSlotInterval )
		{
			this.ConstructionHelper(dayView, timeSlotInterval, false);
		}


		/// <summary>
		/// Appends slots to whatever the collection already holds, so callers rebuilding the slots
		/// must clear it first. Requires dayView and its CalendarInfo to be non-null.
		/// </summary>
		internal void ConstructionHelper( UltraDayView dayView, 
			TimeSlotInterval timeSlotInterval, 	bool additionalTimeZone )
		{
			this.dayView = dayView;
			this.timeSlotInterval = timeSlotInterval;

			this.additionalTimeZone = additionalTimeZone;

			// We must account for logical day offset while creating the timeslots.
			//
			UltraCalendarInfo calcInfo = this.dayView.CalendarInfo;
			TimeSpan logicalDayOffset = calcInfo.LogicalDayOffset;
			DateTime dateTime = DateTime.Today;
            // Today is shifted by the logical day offset so the first slot starts at that offset,
            // for example 15:30 for a 3:30 PM offset.
            calcInfo.ApplyLogicalDayOffset(ref dateTime);

			if ( this.additionalTimeZone )
				dayView.ApplyAdditionalTimeZoneOffset( ref dateTime );			

			// Only hour and minute are kept; the date is pinned to 1/1/0001 so slot times compare
			// by time of day alone.
			DateTime start = new DateTime( 1, 1, 1, dateTime.Hour, dateTime.Minute, 0 );

			int interval = (int)this.timeSlotInterval;

			// The logical day offset impacts timeslots creation. Say logical day offset is 3:30 PM,
			// then there are fractional timeslots. So this code will account for that, as well as
			// for the case where timeslot interval is not a sub-multiple of 60 minutes (e.g. 45 minutes).
			//
			#region Added for TimeZoneSupport

			int interval1;
			int interval2;
			// lastSlots is the loop count, while TotalTimeSlots is used to pick out the last slot;
			// if the two differ, the last slot gets no special interval.
			int lastSlots = dayView.GetTotalTimeSlots( out interval1, out interval2 );
			bool unevenFirstAndLast = interval1 != interval || interval2 != interval;
			int totalTimeSlots = dayView.TotalTimeSlots;

			for ( int i = 0; i < lastSlots; i++ )
			{
				// With a single slot, index 0 is both first and last, and the last-slot branch
				// overwrites the first-slot interval.
				bool isFirstOrLast = i == 0 || i == totalTimeSlots - 1;
				
				int curInterval = interval;
				// In the primary zone the day view supplies the partial first and last intervals,
				// for example 15 and 15 minutes for a 30-minute interval at a 3:15 offset.
				if ( ! additionalTimeZone && unevenFirstAndLast && isFirstOrLast )
				{
					if ( i == 0 )
						curInterval = interval1;
					if ( i == totalTimeSlots - 1 )
						curInterval = interval2;
				}
				
				// In the additional zone the split is worked out here from the shifted start
				// minute, because the zone offset can move the start off the interval boundary.
				if ( additionalTimeZone && isFirstOrLast && start.Minute % interval != 0f )
				{
					DateTime aTime = start;
					// Walks forward to the next minute divisible by the interval. At 10:20 with
					// 30-minute slots this reaches 10:30, giving interval1 = 10 and interval2 =
					// 20.
					while ( aTime.Minute % interval != 0 )
					{
						aTime = aTime.AddMinutes( 1 );
					}

					interval1 = (int)aTime.Subtract( start ).TotalMinutes;
					interval2 = interval - interval1;

					if ( i == 0 )
						curInterval = interval1;
					if ( i == totalTimeSlots - 1 )
						curInterval = interval2;
				}
			
				DateTime slotStart = start;
				// End is inclusive at minute resolution, so a 30-minute slot from 9:00 ends at
				// 9:29 and the next one starts at 9:30.
				DateTime slotEnd = start.AddMinutes(curInterval - 1);
				this.Add( slotStart, slotEnd, i );
				start = start.AddMinutes(curInterval);
			} 

			#endregion // Added for TimeZoneSupport
		}

		#endregion // Constructor

		#region De-Serialization ctor

		/// <summary>
		/// De-serialization ctor
		/// </summary>
		/// <param name="info">Serialization Info</param>
		/// <param name="context">Streaming context</param>
		protected TimeSlotsCollection( SerializationInfo info, StreamingContext context ) 
		{
			// Enumerate through the serialized entries
			//
			SerializationInfoEnumerator enumerator = info.GetEnumerator( );

			// Entries are matched by their type, not by name, so TimeSlot entries are appended in
			// the order they were serialized.
			while ( enumerator.MoveNext( ) )
			{
				SerializationEntry entry = enumerator.Current;

				if ( entry.ObjectType == typeof( TimeSlot ) ||
					entry.ObjectType.IsSubclassOf( typeof( TimeSlot ) ) )
				{
					// Deserialized slots have no day view yet; InitControl has to be called to
					// attach one.
					TimeSlot timeSlot = (TimeSlot)Utils.DeserializeProperty( entry, typeof( TimeSlot ), null );
					this.AddTimeSlotHelper( timeSlot );
				} 
				else 
				{
					switch ( entry.Name )
					{
						// Count only sizes the initial capacity and never goes below 48; the
						// actual slots come from the TimeSlot entries.
						case "Count":
							// This should be maximum of the we have serialized and 48.
							//
							this.initialCapacity = Math.Max( initialCapacity, 
										(int)Utils.DeserializeProperty( entry, typeof( int ), initialCapacity ) );						
							break;
						case "TimeSlotInterval":
							this.timeSlotInterval = (TimeSlotInterval)Utils.DeserializeProperty( entry, typeof( TimeSlotInterval ), this.timeSlotInterval );
							break;
						default:
							// Unknown names are only asserted in debug builds; in release they are
							// ignored.
							System.Diagnostics.Debug.Assert( false, "Invalid entry in TimeSlotsCollection de-serialization ctor" );
							break;
					}
				}
			}
		}

		#region ISerializable Interface Implementation

		/// <summary>
		/// Implementation of ISerializable interface
		/// </summary>
		/// <param name="info">The serialization info</param>
		/// <param name="context">The context</param>
		[SecurityPermission( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		void ISerializable.GetObjectData( System.Runtime.Serialization.SerializationInfo info, StreamingContext context )
		{
			// Interface to serialization helpers
			//

			// serialize the count first 
			Utils.SerializeProperty( info, "Count",                (object)this.Count );
			// Each slot is written under its index as the name, and reading it back relies on the
			// entry type rather than on that name.
			Utils.SerializeProperty( info, "TimeSlotInterval",     (object)this.timeSlotInterval );

			// We need to serialize the time slot interval UNCONDITIONALLY so it will always 
			// be available to initialize the timeslot collection
			//
			for ( int i = 0; i < this.Count; i++ )
			{
				Utils.SerializeProperty( info, i.ToString( ), this[i] );
			}
		}

		#endregion // ISerializable Interface Implementation

		#endregion De-Serialization ctor

		#region GetEnumerator
		/// <summary>
		/// Returns an enumerator used to iterate the collection.
		/// </summary>
		/// <returns>A type-safe enumerator for iterating the collection contents.</returns>
		public new TimeSlotEnumerator GetEnumerator()
		{
			return new TimeSlotEnumerator(this);
		}
		#endregion // GetEnumerator
		
		#region CopyTo
		/// <summary>
		/// Copies the elements of the collection to an array, starting at a particular array index.
		/// </summary>
		/// <param name="array">Array of type TimeSlot as l-value</param>
		/// <param name="index">Start </param>
		public void CopyTo(TimeSlot[] array, int index )
		{
			base.CopyTo( (Array)array, index );
		}
		#endregion // CopyTo

		#region InitControl

		/// <summary>
		/// InitControl to initialize control of the item
		/// Needed for serialized objects
		/// </summary>
		internal void InitControl( UltraDayView dayView )
		{
			this.dayView = dayView;
			foreach (TimeSlot timeSlot in this)
			{
				timeSlot.InitControl( dayView );
                // The handler is hooked before InternalAdd, so the slot raises property-change
                // notifications as soon as it is in the collection.
                timeSlot.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
			}
		}

		#endregion // InitControl

		#region Add

		/// <summary>
		/// Manually adds a new TimeSlot to the collection.   
		/// </summary>
		/// <remarks>
		/// Internal since we don't want people to add time slots now.
		/// </remarks>
		internal TimeSlot Add( DateTime  startDateTime, DateTime  endDateTime, int index)
		{
		
			TimeSlot timeSlot = new TimeSlot( dayView, startDateTime, endDateTime, index);
			this.AddTimeSlotHelper(timeSlot);
			return timeSlot;
		}

		internal int AddTimeSlotHelper(TimeSlot timeSlot)
		{
            timeSlot.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
			int index = InternalAdd (timeSlot );
			timeSlot.ParentCollection = this;
			return index;	
		}

		#endregion // Add

		#region Clear
		/// <summary>
		/// Clears the <see cref="TimeSlotsCollection"/>.
		/// </summary>
		internal void Clear()
		{
			for (int i = 0; i < Count; i++)
			{
                // Handlers are removed before clearing so cleared slots no longer call back into
                // this collection.
                this[i].SubObjectPropChanged -= new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
			}
			InternalClear();
		}
		#endregion Clear

		#region TimeSlotsCollection

		/// <summary>
		/// Returns the first slot whose range holds the hour and minute. Returns 0 when no slot
		/// matches, which cannot be told apart from a match on the first slot.
		/// </summary>
		internal int GetTimeSlotFromTime(DateTime time)
		{
			for (int i = 0; i < this.Count; i++)
			{
				if (this[i].ContainsTime(time.Hour, time.Minute))
				{
					return i;
				}
			}
			return 0;
		}

		#endregion


		#region Properties

		#region Implicit Implementations

		/// <summary>
		/// Returns the day view control that owns the collection.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Infragistics.Win.UltraWinSchedule.UltraDayView Control
		{
			get
			{
			
				return this.dayView;
			}
		}


		#endregion // Implicit Implementations 

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeSlotInterval TimeSlotInterval
		{
			get
			{
				return this.timeSlotInterval;
			}
		}
		/// <summary>
		/// Accesses the collection element specified by the index
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeSlot this[int index]
		{
			get
			{
				return (TimeSlot)this.GetItem(index);
			}
		}

		/// <summary>
		/// Returns the initial capacity of the collection.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected override int InitialCapacity
		{
			[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "there is probably some external dependency to this code")]
			get
			{
				return this.initialCapacity;
			}
		}

		/// <summary>
		/// Returns whether collection is readonly or not
		/// </summary>
		/// <remarks>
		/// Overridden to return true always.
		/// </remarks>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool IsReadOnly
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// The <see cref="Control"/> property that the time slots collection belongs to.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraDayView DayView
		{
			get { return this.dayView; }
		}

		internal bool IsInAdditionalTimeZone
		{
			get
			{
				return this.additionalTimeZone;
			}
		}

		#endregion // Properties
	}

	/// <summary>
	/// Provides a strongly-typed enumerator for collections of
	/// <see cref="Infragistics.Win.UltraWinSchedule.TimeSlot"/> objects.
	/// </summary>
	public class TimeSlotEnumerator : Infragistics.Shared.DisposableObjectEnumeratorBase
	{
		internal TimeSlotEnumerator( TimeSlotsCollection TimeSlots ) : base( TimeSlots )
		{
		}

		/// <summary>
		/// Returns the <see cref="TimeSlot"/> at the current position of the enumerator.
		/// </summary>     
		new public TimeSlot Current
		{
			get
			{
				return (TimeSlot)((System.Collections.IEnumerator)this).Current;
			}
		}
	}
}
