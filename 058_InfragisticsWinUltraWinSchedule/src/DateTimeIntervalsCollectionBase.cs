using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Windows.Forms;

using Infragistics;
using Infragistics.Win;
using Infragistics.Shared;


namespace Infragistics.Win.UltraWinSchedule
{
	#region DateTimeIntervalsCollectionBase

    /// <summary>
    /// Represents a base class for collections of <see cref="DateTimeInterval"/>.
    /// </summary>
    [Serializable()]
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class DateTimeIntervalsCollectionBase : SubObjectsCollectionBase, IEnumerable<DateTimeInterval>
    {
        #region Private Members 

        /// <summary>
        /// Null when the parameterless constructor is used, and Control reads through it without a
        /// check.
        /// </summary>
        private Infragistics.Win.UltraWinSchedule.Timeline.ITimelineControl timelineControl = null;
        /// <summary>
        /// contains the data
        /// </summary>
        protected List<DateTimeInterval> theList = null;

        /// <summary>
        /// used to flag a pending sort
        /// </summary>
        private bool sortDirty = false;
        #endregion //Private Members

        #region Constructor

        internal DateTimeIntervalsCollectionBase() { }

        internal DateTimeIntervalsCollectionBase(Infragistics.Win.UltraWinSchedule.Timeline.ITimelineControl timelineControl)
        {
            this.timelineControl = timelineControl;
        }
        #endregion //Constructor

        #region Public Members
        internal UltraScheduleControlBase Control
        {
            // Throws NullReferenceException if this collection was built without a timeline
            // control.
            get { return this.timelineControl.Control; }
        }

        #region Overrides

        /// <summary>
        /// The initial capacity of the collection is 4.
        /// </summary>
        protected override int InitialCapacity
        {
            get { return 4; }
        }

        /// <summary>
        /// Gets a value indicating whether the collection is read-only.
        /// </summary>
        /// <remarks><p class="body">The <see cref="DateTimeIntervalsCollectionBase"/> is always read-only.</p></remarks>
        public override bool IsReadOnly
        {
            get
            {
                return true;
            }
        }

        #endregion

        #region IndexOf Methods

        #region IndexOf(object)

        /// <summary>
        /// Returns the index of an item in the collection
        /// </summary>
        /// <param name="obj">Object to search for in the collection</param>
        /// <returns>Returns the index of the member or -1 if member is not found</returns>
        public override int IndexOf(object obj)
        {
            // Any object that is not a DateTimeInterval, and null, becomes null through "as", so
            // the result is -1.
            return this.IndexOf(obj as DateTimeInterval);
        }

        #endregion //IndexOf(object)

        #region IndexOf(DateTimeInterval)

        /// <summary>
        /// Returns the index of an item in the collection
        /// </summary>
        /// <param name="dateTimeInterval">Object to search for in the collection</param>
        /// <returns>Returns the index of the member or -1 if member is not found</returns>
        public int IndexOf(DateTimeInterval dateTimeInterval)
        {
			if ( null == dateTimeInterval )
				return -1;

            // Reads the list without VerifyCollection, so the index reflects the current order
            // even while a sort is still pending.
            return this.InternalList.IndexOf(dateTimeInterval);
        }

        #endregion // IndexOf(DateTimeInterval)

        #endregion //IndexOf Methods

        #region Contains
        /// <summary>
        /// Returns True if the item is a member of the collection
        /// </summary>
        /// <param name="dateTimeInterval">Object to search for in the collection</param>
        /// <returns>Returns a Boolean value indicating if the object is a member of the collection</returns>
        public bool Contains( DateTimeInterval dateTimeInterval)
        {
            if ( null == dateTimeInterval )
                return false;

            return this.InternalList.Contains( dateTimeInterval );
        }
        #endregion //Contains

        #region Item members
        /// <summary>
        /// Gets the item at the specified position in the collection.
        /// </summary>
        ///	<param name="index">Zero-based index of the item to retrieve.</param>
        /// <remarks>
        /// <p class="body">Use the <b>Item</b> property to access the <see cref="DateTimeInterval"/> at the specified position in the collection.</p>
        /// <seealso cref="Count"/>
        /// </remarks>
        public DateTimeInterval this[ int index ]
        {
            get
            {
                this.VerifyCollection();
                // VerifyCollection runs first, so the index refers to the sorted order.
                return this.InternalList[ index ];
            }
        }
        #endregion //Item members

        #region InternalList
        /// <summary>
        /// returns the InnerList for internal use only
        /// </summary>
        protected List<DateTimeInterval> InternalList
        {
            get
            {
                // The list is created on first access, so an empty collection that is never read
                // allocates nothing.
                if (this.theList == null) this.theList = new List<DateTimeInterval>();
                return this.theList;
            }
        }
        #endregion // InternalList

        #region All get|set
        /// <summary>
        /// Returns the items of the collection as an array; setting is not supported.
        /// </summary>
        public override object[] All
        {
            get
            {
                // Returns a copy without calling VerifyCollection, so the order may be unsorted
                // while a sort is pending.
                return this.InternalList.ToArray();
            }
            set
            {
                // The collection is read-only to callers; items enter only through InternalAdd.
                throw new NotSupportedException();
            }
        }
        #endregion //All get|set

        #region Count

        /// <summary>
        /// Returns the number of items currently in the collection.
        /// </summary>
        /// <remarks>
        /// <p class="body">Returns an integer representing the number of items currently stored in the collection.</p>
        /// </remarks>
        public override int Count
        {
            get
            {
                this.VerifyCollection();

                return this.InternalList.Count;
            }
        }

        #endregion // Count

        #region GetItem
        /// <summary>
        /// Gets the value from the collection
        /// </summary>
        /// <remarks><p class="body">In VB.Net this method can be used instead of the indexed property and is directly callable from VBScript.</p></remarks>
        /// <param name="index">The index of the value to retrieve.</param>
        /// <returns>A value from the collection.</returns>
        public override object GetItem( int index)
        {
            this.VerifyCollection();

            return this.InternalList[ index ];
        }
        #endregion //GetItem

        #region DateTimeIntervalComparer
        /// <summary>
        /// Orders first by DateTimeInterval.CompareTo, then by the integer value of
        /// TimeScaleResolution, then by the current position in the collection. The whole result is
        /// negated for a descending sort.
        /// </summary>
        internal class DateTimeIntervalComparer : IComparer<DateTimeInterval>
        {
            private SortOrder sortOrder = SortOrder.None;
            private DateTimeIntervalsCollectionBase collection = null;

            internal DateTimeIntervalComparer(DateTimeIntervalsCollectionBase collection, SortOrder sortOrder)
            {
                this.collection = collection;
                this.sortOrder = sortOrder;
            }

            int System.Collections.Generic.IComparer<DateTimeInterval>.Compare(DateTimeInterval x, DateTimeInterval y)
            {
                // With SortOrder.None every pair compares equal. List.Sort is not stable, so items
                // may still be reordered.
                if (this.sortOrder == SortOrder.None) return 0;

                // Do nothing if one of the items is null.
                //
                if (x == null || y == null)
                    return 0;

				System.IComparable<DateTimeInterval> c1 = x;
				// For example, if CompareTo returns 1 under Descending, the result is -1, so x is
				// placed before y.
				int modifier = this.sortOrder == SortOrder.Ascending ? 1 : -1;
				int retVal = c1.CompareTo(y);

				if (retVal == 0)
				{
					TimeScaleResolution timeScaleResolution1 = x.TimeScaleResolution;
					TimeScaleResolution timeScaleResolution2 = y.TimeScaleResolution;

					int timeScaleResolution1Value =   (int)timeScaleResolution1;
					int timeScaleResolution2Value =   (int)timeScaleResolution2;

					if ( timeScaleResolution1Value != timeScaleResolution2Value )
						retVal = timeScaleResolution1Value.CompareTo( timeScaleResolution2Value );
				}

				if (retVal == 0)
				{
					// Each IndexOf is a linear search, so every tie that reaches this step costs
					// O(n).
					int index1 = this.collection.IndexOf(x);
					int index2 = this.collection.IndexOf(y);

					retVal = index1.CompareTo(index2);
				}

				return retVal * modifier;
            }
        }
        #endregion //DateTimeIntervalComparer

        /// <summary>
        /// Processes any checks that are necessary.
        /// </summary>
        private void VerifyCollection()
        {
            // All readers (Count, the indexer, GetItem and the enumerator) pass through here.
            // While the flag is set, the sort is always descending.
            if (this.sortDirty)
            {
                this.sortDirty = false;
                this.Sort(SortOrder.Descending);
            }
        }

        internal void Sort(SortOrder sortOrder)
        {
            this.InternalList.Sort(new DateTimeIntervalComparer(this, sortOrder));
        }

        internal void DirtySort()
        {
            // Only sets the flag. The sort itself runs on the next read through VerifyCollection.
            this.sortDirty = true;
        }

        internal void InternalAdd(DateTimeInterval item)
        {
            // Adding does not set the sort flag, so the caller must call DirtySort for the new
            // item to be ordered.
            this.InternalList.Add(item);
        }

        internal void ClearCollection()
        {
            this.InternalList.Clear();
        }

        #endregion //Public Members

        #region IEnumerable<DateTimeInterval> Members

        /// <summary>
        /// The method that enumerates through the internal list
        /// </summary>
        /// <returns></returns>
        IEnumerator<DateTimeInterval> IEnumerable<DateTimeInterval>.GetEnumerator()
        {
            // Because this is an iterator, the sort check runs on the first MoveNext, not when
            // GetEnumerator is called.
            this.VerifyCollection();
            List<DateTimeInterval> list = this.InternalList;
            foreach (DateTimeInterval item in list)
                yield return item;
        }

        #endregion
    }

    #endregion // DateTimeIntervalsCollectionBase
}
