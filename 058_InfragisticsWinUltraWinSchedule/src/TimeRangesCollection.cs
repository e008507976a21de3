using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region TimeRangesCollection Class

	/// <summary>
	/// A collection of <see cref="TimeRange"/> objects.
	/// </summary>
	[Serializable()]
	public class TimeRangesCollection : SubObjectsCollectionBase, IEnumerable<TimeRange>, ISerializable
	{

		#region Private Members

		/// <summary>
		/// Backing store, created lazily on first access through InternalList; null means nothing
		/// has been added yet.
		/// </summary>
		System.Collections.Generic.List<TimeRange> internalList = null;
		/// <summary>
		/// Set by every add and remove so the list is re-sorted by start time only on the next read
		/// through InternalList, not once per mutation.
		/// </summary>
		bool sortDirty = false;
		TimeRangesCollectionSortComparer sortComparer = null;

		#endregion // Private Members

		#region Constructor

		internal TimeRangesCollection() { }
		
		#endregion // Constructor

		#region Base Class Overrides


		#region InternalList

		/// <summary>
		/// Every read through this property first restores start-time order, so Count, the indexer
		/// and enumeration always see sorted ranges. Code that reads the field directly sees
		/// insertion order.
		/// </summary>
		private System.Collections.Generic.List<TimeRange> InternalList
		{
			get
			{
				if (this.internalList == null)
					this.internalList = new System.Collections.Generic.List<TimeRange>(2);

				// The flag is cleared before sorting, so a comparer that re-enters this property
				// does not trigger a second sort.
				if (this.sortDirty)
				{
					this.sortDirty = false;
					this.internalList.Sort(this.SortComparer);
				}

				return this.internalList;
			}
		}
		#endregion // InternalList

		#region Count

		/// <summary>
		/// Gets the collection count.
		/// </summary>
		public override int Count
		{
			get
			{
				return this.InternalList.Count;
			}
		}

		#endregion //Count

		#region this[int]

		/// <summary>
		/// Gets the item at the given index.
		/// </summary>
		public TimeRange this[int index]
		{
			get
			{
				return this.InternalList[index];
			}
		}

		#endregion //this[int]

		#region SortComparer

		private TimeRangesCollectionSortComparer SortComparer
		{
			get
			{
				if (this.sortComparer == null)
					this.sortComparer = new TimeRangesCollectionSortComparer();

				return this.sortComparer;
			}
		} 
		#endregion // SortComparer

		#endregion // Base Class Overrides

		#region Public Methods

		#region Add

		/// <summary>
		/// Adds a TimeRange created from the specified start and end times to the collection.
		/// </summary>
		/// <param name="startTime">Beginning of range.</param>
		/// <param name="endTime">Ending of range.</param>
		/// <returns>The added <b>TimeRange</b>.</returns>
		/// <exception cref="ArgumentException"><paramref name="startTime"/> is not less than <paramref name="endTime"/>.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="startTime"/> or <paramref name="endTime"/> are not at the Minute resolution.</exception>
		/// <exception cref="ArgumentOutOfRangeException">Time provided was not between midnight (0:00:00) and a second before midnight of the next day (23:59:59).</exception>
		public TimeRange Add( TimeSpan startTime, TimeSpan endTime )
		{
			TimeRange timeRange = new TimeRange( startTime, endTime );
			
			// specify true to notify 
			return this.AddHelper( timeRange, true );
		}

		/// <summary>
		/// Adds a <b>TimeRange</b> object to the collection.
		/// </summary>
		/// <param name="timeRange">The <see cref="TimeRange"/> to add.</param>
		public void Add( TimeRange timeRange )
		{
			// specify true to notify
			this.AddHelper( timeRange, true );
		}

		/// <summary>
		/// Returns the range that now holds the new times: an existing item when TimeRange.Merge
		/// folded the new one into it, otherwise the argument itself. Only the first item that
		/// accepts the merge absorbs it.
		/// </summary>
		private TimeRange AddHelper( TimeRange timeRange, bool notify )
		{
			if ( timeRange == null )
				throw new ArgumentNullException( "timeRange" );

			// Reads the field when it already exists so adding does not trigger a sort; the
			// property is used only to create the list.
			System.Collections.Generic.List<TimeRange> list = this.internalList == null ? this.InternalList : this.internalList;

			TimeRange mergedRange = null;

			for (int i = 0, count = list.Count; i < count; i++)
			{
				TimeRange tr = list[i];
				// Merge is given the stored range first; when it returns true, the stored item is
				// the one kept, and the argument is not added.
				if (TimeRange.Merge(tr, timeRange))
				{
					mergedRange = tr;
					break;
				}
			}

			// No overlap was found, so the new range is appended and left for the deferred sort to
			// place.
			if (mergedRange == null)
			{
				list.Add(timeRange);
				mergedRange = timeRange;
			}

			// Marked dirty even after a merge, because merging can move a stored range's start
			// time.
			this.sortDirty = true;

			if ( notify )
				this.NotifyPropChange( PropertyIds.TimeRangesCollection );

			return mergedRange;
		}

		#endregion // Add

		#region Remove

		/// <summary>
		/// Removes the specified <b>TimeRange</b> from the collection.
		/// </summary>
		/// <param name="timeRange">The <see cref="TimeRange"/> object to remove.</param>
		public void Remove( TimeRange timeRange )
		{
			// Using the field avoids a sort before the lookup, but the index found is then handed
			// to RemoveAt, whose index is only valid in sorted order. An item that is not present
			// yields -1, which RemoveHelper rejects with ArgumentOutOfRangeException.
			int removeIndex = this.internalList != null ? this.internalList.IndexOf( timeRange ) : -1;
			this.RemoveAt( removeIndex );
		}

		/// <summary>
		/// Removes the <b>TimeRange</b> at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index of the item to remove.</param>
		public void RemoveAt( int index )
		{
			// specify true to notify
			this.RemoveHelper( index, true );
		}

		/// <summary>
		/// Removes from the raw field without sorting first. The index is checked against the
		/// current count, and a null list is treated as out of range.
		/// </summary>
		private void RemoveHelper( int index, bool notify )
		{
			if ( this.internalList != null && index >= 0 && index < this.internalList.Count )
				this.internalList.RemoveAt( index );
			else
				throw new ArgumentOutOfRangeException( "index" );

			this.sortDirty = true;

			if ( notify )
				this.NotifyPropChange( PropertyIds.TimeRangesCollection );
		}

		#endregion // Remove

		#region Clear

		/// <summary>
		/// Empties the collection of <see cref="TimeRange"/> objects.
		/// </summary>
		public void Clear()
		{
			this.ClearHelper( true );
		}

		/// <summary>
		/// Unlike the other collections, the change is reported even when the list was already
		/// empty. Since nothing is removed in that case, the dirty flag is left as it was.
		/// </summary>
		internal void ClearHelper( bool notify )
		{
			int count = this.internalList != null ? this.internalList.Count : 0;

			if ( count > 0 )
				this.internalList.Clear();

			if ( notify )
				this.NotifyPropChange( PropertyIds.TimeRangesCollection );
		}
		#endregion // Clear

		#endregion // Public Methods	
        
		#region ICollection Members

		/// <summary>
		/// Gets an array of all objects in the collection.
		/// </summary>
		public override object[] All
		{
			get
			{
				// Returns a copy of the raw field, which may still be in insertion order if a sort
				// is pending.
				return this.internalList != null
					? this.internalList.ToArray()
					: new TimeRange[0];
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		#endregion // ICollection Members

		#region DisposableObjectCollectionBase overrides

		#region InitialCapacity

		/// <summary>
		/// Returns the initial capacity of the collection.
		/// </summary>
		protected override int InitialCapacity
		{
			get
			{
				return 2;
			}
		}

		#endregion // InitialCapacity

		#region IsReadOnly

		/// <summary>
		/// Gets a value indicating if the collection is read only.
		/// </summary>
		public override bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		#endregion // IsReadOnly

		#region GetItem

		/// <summary>
		/// Returns a <see cref="TimeRange"/> object from the collection at the specified index.
		/// </summary>
		/// <param name="index">An integer index into the collection.</param>
		/// <returns>An <see cref="TimeRange"/> value from the collection.</returns>
		public override object GetItem( int index )
		{
			// Reads the raw field, so a pending sort is not applied here; GetObjectData calls
			// Count first, which sorts, so serialization writes items in start-time order.
			if ( this.internalList != null && index >= 0 && index < this.internalList.Count )
				return this.internalList[index];

			// The base class handles an index that is out of range or a list that is still null.
			return base.GetItem( index );
		} 
		#endregion // GetItem
        
        #endregion // DisposableObjectCollectionBase overrides

		#region IEnumerable<TimeRange> Members

		IEnumerator<TimeRange> System.Collections.Generic.IEnumerable<TimeRange>.GetEnumerator()
		{
			System.Collections.Generic.List<TimeRange> list = this.InternalList;

			foreach (TimeRange item in list)
			{
				yield return item;
			}
		}

		#endregion // IEnumerable<TimeRange> Members

		#region ISerializable Members

		#region Constructor (for ISerializable)

		/// <summary>
		/// Initializes a new instance of the <see cref="TimeRangesCollection"/> class.
		/// </summary>
		/// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo"/> used to serialize the object.</param>
		/// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext"/> used to serialize the object.</param>
		protected TimeRangesCollection( SerializationInfo info, StreamingContext context )
		{
			// Entries are matched by value type rather than by name, so items come back in stream
			// order and pass through AddHelper, where overlapping ranges merge again.
			SerializationInfoEnumerator siEnum = info.GetEnumerator();

			while ( siEnum.MoveNext() )
			{
				SerializationEntry entry = siEnum.Current;

				if (entry.Value is TimeRange)
				{
					TimeRange timeRange = Utils.DeserializeProperty(entry, typeof(TimeRange), null) as TimeRange;
					this.AddHelper(timeRange, false);
				}
				else
				{
					switch (entry.Name)
					{
						// Used only as a capacity hint. It has an effect only when it is read
						// before any range entry has created the list.
						case "Count":
							{
								int count = (int)Utils.DeserializeProperty( entry, typeof( int ), 0 );

								if ( null == this.internalList )
									this.internalList = new System.Collections.Generic.List<TimeRange>( count );
							}
							break;

						case "Tag":
							this.DeserializeTag( entry );
							break;
					}
				}
			}
		}

		#endregion Constructor (for ISerializable)

		#region GetObjectData (for ISerializable)

		[System.Security.Permissions.SecurityPermissionAttribute( System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter )]
		void ISerializable.GetObjectData(
			SerializationInfo info,
			StreamingContext context )
		{
			// Reading Count applies any pending sort, so the keys "0", "1", ... follow start-time
			// order.
			int count = this.Count;

			Utils.SerializeProperty( info, "Count", count );

			for ( int i = 0; i < count; i++ )
			{
				TimeRange timeRange = this.GetItem( i ) as TimeRange;
				
				Utils.SerializeProperty(info, i.ToString(), timeRange);
			}

			if ( this.ShouldSerializeTag() )
				this.SerializeTag( info );
		}

		#endregion GetObjectData (for ISerializable)

		#endregion ISerializable Members

        #region CLASS: TimeRangesCollectionSortComparer

		/// <summary>
		/// Orders ranges by start time only; end time is ignored. A null on either side compares as
		/// equal.
		/// </summary>
		internal class TimeRangesCollectionSortComparer : IComparer<TimeRange>
        {
			int IComparer<TimeRange>.Compare(TimeRange x, TimeRange y)
			{
				if (null == x || null == y)
					return 0;

				TimeSpan xValue = x.StartTime;
				TimeSpan yValue = y.StartTime;
				return xValue.CompareTo(yValue);
			}
		} 
		#endregion // TimeRangesCollectionSortComparer
	}

	#endregion // TimeRangesCollection Class
}
