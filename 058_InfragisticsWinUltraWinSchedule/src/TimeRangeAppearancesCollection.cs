using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Runtime.Serialization;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region TimeRangeAppearancesCollection Class

	/// <summary>
	/// Represents a collection of <see cref="TimeRange"/> objects with associated <see cref="AppearanceBase"/> objects.
	/// </summary>
	[Serializable()]
	public class TimeRangeAppearancesCollection : SubObjectsCollectionBase, IEnumerable<TimeRangeAppearance>, ISerializable
	{

		#region Private Members

		/// <summary>
		/// Same lazy list with deferred sort as TimeRangesCollection; overlapping ranges are not
		/// merged here.
		/// </summary>
		System.Collections.Generic.List<TimeRangeAppearance> internalList = null;
		bool sortDirty = false;
		TimeRangeAppearancesCollectionSortComparer sortComparer = null;
        
		#endregion //Private Members

		#region Constructor

		internal TimeRangeAppearancesCollection() { }

        #endregion //Constructor

        #region Base Class Overrides


		#region InternalList

		/// <summary>
		/// Reads through this property restore start-time order first, so indexes from Count and
		/// the indexers refer to sorted positions.
		/// </summary>
		private System.Collections.Generic.List<TimeRangeAppearance> InternalList
		{
			get
			{
				if (this.internalList == null)
					this.internalList = new System.Collections.Generic.List<TimeRangeAppearance>();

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
		/// Gets the appearance at the specified index.
		/// </summary>
		public AppearanceBase this[int index]
		{
			get
			{
				return this.InternalList[index].Appearance;
			}
		}

		#endregion //this[int]

		#region this[TimeRange]

		/// <summary>
		/// Gets the appearance that applies to the specified <see cref="TimeRange"/>.  If an exact 
		/// <see cref="TimeRange"/> match is not found, null is returned.
		/// </summary>
		/// <remarks>
		/// <para class="body">After you add a <see cref="TimeRangeAppearances"/> object to the <see cref="BaseStep.Appearances"/>
		/// collection, you can use this property to retrieve it.</para>
		/// </remarks>
		public TimeRangeAppearance this[TimeRange timeRange]
		{
			get
			{
				// Returns the first entry whose range IsSameAs the argument, scanning in
				// start-time order.
				foreach (TimeRangeAppearance timeRangeAppearance in this)
				{
					if (timeRangeAppearance.TimeRange.IsSameAs(timeRange))
						return timeRangeAppearance;
				}

				return null;
			}
		}

		/// <summary>
		/// Gets the appearance that applies to the specified timeslot.  If a range match
		/// is not found, null is returned.
		/// </summary>
		/// <remarks>
		/// <para class="body">After you add a <see cref="TimeRangeAppearances"/> object to the <see cref="BaseStep.Appearances"/>
		/// collection, you can use this property to retrieve the appearance associated
		/// with it.</para>
		/// </remarks>
		public AppearanceBase this[TimeSlot timeSlot]
		{
			get
			{
				// Only the time of day is used, so a slot that spans midnight has an end earlier
				// than its start.
				TimeSpan timeSlotStart	= timeSlot.StartTime.TimeOfDay;
				TimeSpan timeSlotEnd	= timeSlot.EndTime.TimeOfDay;

				System.Collections.Generic.List<TimeRangeAppearance> list = this.InternalList;

				for (int i = 0, count = list.Count; i < count; i++)
				{
					TimeRange tr = list[i].TimeRange;

					// consider the whole window of one range with respect to the whole window of the other
					if ( TimeRange.IsTimeSpanInRange( timeSlotStart, timeSlotEnd, tr.StartTime,tr.EndTime ) )
						return list[i].Appearance;
				}

				return null;
			}
		}
		#endregion //this[TimeRange]

		#region SortComparer

		private TimeRangeAppearancesCollectionSortComparer SortComparer
		{
			get
			{
				if (this.sortComparer == null)
					this.sortComparer = new TimeRangeAppearancesCollectionSortComparer();

				return this.sortComparer;
			}
		} 
		#endregion //SortComparer

		#endregion // Base Class Overrides

		#region Public Methods

		#region Add

		/// <summary>
		/// Adds an appearance to the collection.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>Add</b> creates an appearance for a specified <see cref="TimeRange"/> 
		/// more appearances are added to a collection.
		/// </para>
		/// </remarks>
		/// <param name="timeRange">Applies appearance to a specified <see cref="TimeRange"/> within a day.</param>
		/// <param name="appearance"><see cref="Appearance"/> to be applied to TimeRange.</param>
		/// <returns>The <see cref="TimeRangeAppearance"/> which was added.</returns>
		public TimeRangeAppearance Add(TimeRange timeRange, Appearance appearance)
		{
			// specify true to notify
			return this.AddHelper(timeRange, appearance, true);
		}

		private TimeRangeAppearance AddHelper(TimeRange timeRange, Appearance appearance, bool notify)
		{
			if (null == timeRange)
				throw new ArgumentNullException("timeRange");
			if (null == appearance)
				throw new ArgumentNullException("appearance");

			// Each entry gets its own holder, which relays changes to the appearance as a
			// collection change. RemoveHelper unhooks the holder and clears its appearance.
			AppearanceHolder appHolder = new AppearanceHolder();
			appHolder.Appearance = appearance;
			appHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			TimeRangeAppearance item = new TimeRangeAppearance(timeRange, appHolder);

			AddHelper(item, notify);

			return item;
		}
		
		private void AddHelper( TimeRangeAppearance timeRangeAppearance, bool notify )
		{
			// The field is used so that adding does not force a sort; the new item is placed by
			// the deferred sort.
			System.Collections.Generic.List<TimeRangeAppearance> list = this.internalList == null ? this.InternalList : this.internalList;

			list.Add(timeRangeAppearance);

			this.sortDirty = true;

			if ( notify )
				this.NotifyPropChange( PropertyIds.TimeRangeAppearancesCollection );
		}

		#endregion //Add

		#region Remove

		/// <summary>
		/// Removes an appearance from the collection.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>Remove</b> Specifies the object in the collection to be removed from the collection.
		/// </para>
		/// </remarks>
		/// <param name="timeRange"><see cref="TimeRange"/> Specifies the object in the collection to be removed from the collection.</param>
		public void Remove(TimeRange timeRange)
		{
			if (null == timeRange)
				throw new ArgumentNullException("timeRange");

			System.Collections.Generic.List<TimeRangeAppearance> list = this.InternalList;
			int itemIndex = -1;

			for (int i = 0; i < list.Count; i++)
			{
				TimeRangeAppearance item = list[i];

				// Matches by reference, unlike the TimeRange indexer, which uses IsSameAs. An
				// equal but separate range is not found and causes an exception.
				if (item != null &&
					object.ReferenceEquals(item.TimeRange, timeRange))
				{
					itemIndex = i;
					break;
				}
			}

			if (itemIndex < 0)
				throw new Exception(SR.GetString("LE_TimeRangeAppearancesCollection_Remove"));

			// The index comes from the sorted list, which RemoveHelper reads directly without
			// re-sorting.
			RemoveAt(itemIndex);
		}

		/// <summary>
		/// Removes the <see cref="TimeRangeAppearance"/> at the specified index.
		/// </summary>
		/// <param name="index">Index of the object to remove.</param>
		public void RemoveAt(int index)
		{
			// specify true to notify
			this.RemoveHelper(index, true);
		}

		private void RemoveHelper(int index, bool notify)
		{
			if (null == this.internalList || index < 0 || index >= this.internalList.Count)
				throw new ArgumentOutOfRangeException("index");

			TimeRangeAppearance timeRangeAppearance = this.internalList[index];
			// The holder is unhooked and its appearance cleared, so the detached holder keeps no
			// reference to the appearance.
			timeRangeAppearance.AppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			timeRangeAppearance.AppearanceHolder.Appearance = null;

			this.internalList.RemoveAt(index);

			this.sortDirty = true;

			if ( notify )
				this.NotifyPropChange( PropertyIds.TimeRangeAppearancesCollection );
		}

		#endregion //Remove

		#region Clear

		/// <summary>
		/// Removes all time-range appearances.
		/// </summary>
		public void Clear()
		{
			// specify true to notify
			this.ClearHelper(true);
		}

		internal void ClearHelper(bool notify)
		{
			if (this.internalList != null)
			{
				// Goes backwards so removals do not shift the indexes that remain. The final
				// notification is raised even when the list was empty.
				for (int i = this.internalList.Count - 1; i >= 0; i--)
				{
					// specify false to not notify
					this.RemoveHelper(i, false);
				}
			}

			if (notify)
				this.NotifyPropChange(PropertyIds.TimeRangeAppearancesCollection);
		}

		#endregion //Clear

		#endregion // Public Methods	
    
		#region ICollection Members

		/// <summary>
		/// Gets an array of all objects in the collection.
		/// </summary>
		public override object[] All
		{
			get
			{
				return this.internalList != null
					? this.internalList.ToArray()
					: new TimeRangeAppearance[0];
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

		#region Dispose
		/// <summary>
		/// Releases all native and managed resources used by this object.
		/// </summary>
		public override void Dispose()
		{
			// Cleared without notifying so each holder is unhooked and released before the base
			// dispose.
			this.ClearHelper( false );
			base.Dispose();
		}
		#endregion Dispose

		#region OnSubObjectPropChanged

		/// <summary>
		/// Called when settings object on this collection are changed.
		/// </summary>
		/// <param name="propChange"></param>
		protected override void OnSubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
		{
			this.NotifyPropChange(PropertyIds.TimeRangeAppearancesCollection, propChange);
		}

		#endregion OnSubObjectPropChanged

		#region GetItem

		/// <summary>
		/// Returns a <see cref="TimeRangeAppearance"/> object from the collection at the specified index.
		/// </summary>
		/// <param name="index">An integer index into the collection.</param>
		/// <returns>An <see cref="TimeRangeAppearance"/> value from the collection.</returns>
		public override object GetItem( int index )
		{
			if ( this.internalList != null && index >= 0 && index < this.internalList.Count )
				return this.internalList[index];

			return base.GetItem( index );
		} 
		#endregion // GetItem
        
        #endregion // DisposableObjectCollectionBase overrides

		#region TimeRangeAppearancesCollectionSortComparer

		/// <summary>
		/// Orders by start time only. A null item or a null range compares as equal, so the
		/// position of those items is unspecified.
		/// </summary>
		internal class TimeRangeAppearancesCollectionSortComparer : IComparer<TimeRangeAppearance>
        {
			int IComparer<TimeRangeAppearance>.Compare(TimeRangeAppearance x, TimeRangeAppearance y)
			{
				if (null == x || null == y)
					return 0;

				TimeRange xRange = x.TimeRange;
				TimeRange yRange = y.TimeRange;

				if (null == xRange || null == yRange)
					return 0;

				TimeSpan xValue = xRange.StartTime;
				TimeSpan yValue = yRange.StartTime;
				return xValue.CompareTo(yValue);
			}
		}
		#endregion // TimeRangeAppearancesCollectionSortComparer

		#region IEnumerable<TimeRangeAppearance> Members

		IEnumerator<TimeRangeAppearance> System.Collections.Generic.IEnumerable<TimeRangeAppearance>.GetEnumerator()
		{
			foreach (TimeRangeAppearance item in this.InternalList)
			{
				yield return item;
			}
		}

		#endregion // IEnumerable<TimeRangeAppearance> Members

		#region ISerializable Members

		#region Constructor (for ISerializable)

		/// <summary>
		/// Called when deserializing
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected TimeRangeAppearancesCollection( SerializationInfo info, StreamingContext context )
		{
			SerializationInfoEnumerator siEnum = info.GetEnumerator();

			while ( siEnum.MoveNext() )
			{
				SerializationEntry entry = siEnum.Current;

				// Deserialized items keep their serialized holder, which is hooked here so that
				// changes to its appearance are reported to this collection.
				if (entry.Value is TimeRangeAppearance)
				{
					TimeRangeAppearance item = Utils.DeserializeProperty(entry, typeof(TimeRangeAppearance), null) as TimeRangeAppearance;
					if (null != item && null != item.AppearanceHolder)
						item.AppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					this.AddHelper(item, false);
				}
				else
				{
					switch (entry.Name)
					{
						case "Count":
							{
								// Capacity hint; it has an effect only when it is read before any
								// item entry.
								int count = (int)Utils.DeserializeProperty( entry, typeof( int ), 0 );

								if ( null == this.internalList )
									this.internalList = new System.Collections.Generic.List<TimeRangeAppearance>( count );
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
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context)
		{
			int count = this.Count;

			Utils.SerializeProperty( info, "Count", count );

			for ( int i = 0; i < count; i++ )
			{
				// Count sorted the list just before this, so GetItem reads entries in start-time
				// order.
				TimeRangeAppearance item = this.GetItem( i ) as TimeRangeAppearance;
				Utils.SerializeProperty( info, i.ToString(), item );
			}

			if ( this.ShouldSerializeTag() )
				this.SerializeTag( info );
		}
		#endregion // GetObjectData (for ISerializable)

		#endregion // ISerializable Members
	}

	#endregion // TimeRangeAppearancesCollection Class

	#region TimeRangeAppearance Class

	/// <summary>
	/// Pairs a time range with the holder of its appearance; the appearance is read through the
	/// holder.
	/// </summary>
	[Serializable()]
	public class TimeRangeAppearance : ISerializable, IComparable<TimeRangeAppearance>
	{
		private TimeRange timeRange = null;
		private AppearanceHolder appearanceHolder = null;

		internal TimeRangeAppearance( TimeRange timeRange, AppearanceHolder appearanceHolder )
		{
			this.timeRange = timeRange;
			this.appearanceHolder = appearanceHolder;
		}
        
		/// <summary>
		/// Returns the <see cref="TimeRange"/> with which the appearance is associated.
		/// </summary>
		public TimeRange TimeRange
		{
			get 
			{ 
				return this.timeRange;
			}
		}
        
		/// <summary>
		/// Gets the <see cref="AppearanceBase"/> object for the <see cref="TimeRange"/>
		/// </summary>
		public AppearanceBase Appearance
		{
			// The deserialization constructor creates a holder when no "AppearanceHolder" entry
			// was written.
			get { return this.appearanceHolder.Appearance; }
		}

		internal AppearanceHolder AppearanceHolder
		{
			get { return this.appearanceHolder; }
		}

		/// <summary>
		/// The appearance is merged only when the slot falls within this range.
		/// </summary>
		internal void ResolveAppearance(ref TimeSpan timeSlotStart, ref TimeSpan timeSlotEnd, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (this.timeRange.IsInRange(timeSlotStart, timeSlotEnd))
				this.appearanceHolder.Appearance.MergeData(ref appearance, ref requestedProps);
		}

		/// <summary>
		/// Returns a String that represents the current object.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return this.timeRange.ToString();
		}


		#region ISerializable Members

		#region Constructor (for ISerializable)
		protected TimeRangeAppearance( SerializationInfo info, StreamingContext context )
		{
			SerializationInfoEnumerator siEnum = info.GetEnumerator();

			while ( siEnum.MoveNext() )
			{
				SerializationEntry entry = siEnum.Current;
				const string timeRangeName = "TimeRange";

				switch ( entry.Name )
				{
					case timeRangeName:
						this.timeRange = (TimeRange)Utils.DeserializeProperty(entry, typeof( TimeRange ), this.timeRange);
						break;

					case "AppearanceHolder":
						this.appearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof( AppearanceHolder ), this.appearanceHolder );
						break;
				}
			}

			if ( null == this.appearanceHolder )
				this.appearanceHolder = new AppearanceHolder();
		}
		#endregion // Constructor (for ISerializable)        
    
		#region GetObjectData (for ISerializable)
		[System.Security.Permissions.SecurityPermissionAttribute( System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter )]
		void ISerializable.GetObjectData(
			SerializationInfo info, StreamingContext context)
		{
			const string timeRangeName = "TimeRange";
			Utils.SerializeProperty( info, timeRangeName, this.timeRange );

			// The holder is written only when it has something to save. Otherwise deserialization
			// creates a new holder.
			if ( null != this.appearanceHolder && this.appearanceHolder.ShouldSerialize() )
				Utils.SerializeProperty( info, "AppearanceHolder", this.appearanceHolder );
		}
		#endregion // GetObjectData (for ISerializable)

		#endregion

		#region IComparable<TimeRangeAppearance> Members

		int IComparable<TimeRangeAppearance>.CompareTo(TimeRangeAppearance other)
		{
			TimeRange xRange = this.TimeRange;
			TimeRange yRange = other != null ? other.TimeRange : null;

			// When other, or its range, is null, the result is 0 (equal). This method throws when
			// this instance's own range is null.
			return null == yRange ? 0 : xRange.StartTime.CompareTo(yRange.StartTime);
		}

		#endregion
	}
	#endregion // TimeRangeAppearance Class
}
