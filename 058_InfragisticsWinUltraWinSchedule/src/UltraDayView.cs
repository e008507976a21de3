using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolTip;
using System.Security.Permissions;
using System.Runtime.Versioning;
using Infragistics.Win.UltraWinTabControl;

namespace Infragistics.Win.UltraWinSchedule
{
	#region InViewColumn
	/// <summary>
	/// Represents an in-view column.
	/// </summary>
	public sealed class InViewColumn : SubObjectBase
	{
		private int index;
		private InViewColumnsCollection parentCollection;
		private bool showMoreItemsUpIndicator				= false;
		private bool showMoreItemsDownIndicator				= false;

		internal InViewColumn( InViewColumnsCollection parentCollection ) : base( )
		{
			this.parentCollection		= parentCollection;
		}

		#region Date
		/// <summary>
		/// Temp
		/// </summary>
		public DateTime Date
		{ 
			// Resolved on every read from the day view's current scroll state, so the same column
			// object reports a different date after scrolling.
			get { return this.parentCollection.DayView.GetDateAtLogicalColumn( this.LogicalIndex ); }
		}
		#endregion Date

		#region Day

		/// <summary>
		/// Temp
		/// </summary>
		public Day Day
		{ 
			get { return this.parentCollection.DayView.CalendarInfo.GetDay( this.Date, true ); }
		}
		#endregion Day

        #region DayView

        /// <summary>
        /// Temp
        /// </summary>
        public UltraDayView DayView
        {
            get { return this.parentCollection.DayView; }
        }
        #endregion DayView

        #region Index
        /// <summary>
		/// Temp
		/// </summary>
		[Browsable( false )]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]	
		public int Index
		{
			get
			{ 
				// The cached index is trusted only if the collection still holds this object at
				// that slot; otherwise, or if the lookup throws because the collection shrank, it
				// is recomputed by search.
				if ( this.index >= 0 )
					try
					{
						if ( this == this.parentCollection[this.index] )
							return this.index;
					}
					catch ( System.Exception )
					{
					}

				// Yields -1 when the column is no longer in the collection, and that value is
				// cached.
				this.index = this.parentCollection.IndexOf( this );

				return this.index; 
			}
		}
		#endregion Index

		#region LogicalIndex
		/// <summary>
		/// Temp
		/// </summary>
		[Browsable( false )]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]	
		public int LogicalIndex
		{
			get
			{ 
				UltraDayView dayView = this.DayView;
				// When columns scroll across groups, or there is a single group, in-view columns
				// map one to one onto logical columns offset by the scroll position, e.g. scroll
				// position 3 and index 2 give logical column 5.
				if ( dayView.ColumnScrollingResolved == DayViewColumnScrolling.ColumnsAcrossGroups ||
					 dayView.LogicalGroupCount == 1 )
					return dayView.ColumnScrollPosition + this.Index;
				else
				{
					int inViewGroupCount	= dayView.InViewGroupCount;
					int inViewColumnCount	= dayView.InViewColumnCount;

					// Assumes the in-view columns divide evenly among the in-view groups; e.g. 6
					// columns over 2 groups gives 3 per group.
					int columnsPerGroup		= inViewColumnCount / inViewGroupCount;

					int groupScrollPosition	= dayView.GroupScrollPosition;
					int columnScrollPosition = dayView.ColumnScrollPosition;
					// Splits the flat index into group and column within group; with 3 per group,
					// index 4 is group 1, column 1, and each is then offset by its own scroll
					// position.
					int inViewGroupIndex	= this.Index / columnsPerGroup;
					int inViewColumnIndex	= this.index - inViewGroupIndex * columnsPerGroup;

					return dayView.GetLogicalColumnIndex( groupScrollPosition + inViewGroupIndex,
														  columnScrollPosition + inViewColumnIndex );
				}
			}
		}
		#endregion LogicalIndex

		#region Owner
		/// <summary>
		/// Temp
		/// </summary>
		public Owner Owner
		{
			get { return this.parentCollection.DayView.GetOwnerAtLogicalColumn( this.LogicalIndex ); }
		}
		#endregion Owner

		#region ShowMoreItemsUpIndicator

		internal bool ShowMoreItemsUpIndicator
		{
			get
			{
				UltraDayView dayView = this.parentCollection != null ? this.parentCollection.DayView : null;
				// The more-items indicators are reported only under the Office2007 view style;
				// with no owning day view, the stored flag is returned as is.
				if ( dayView != null && dayView.ViewStyleResolved != ViewStyle.Office2007 )
					return false;

				return this.showMoreItemsUpIndicator; 
			}
			set
			{
				this.showMoreItemsUpIndicator = value; 
			}
		}

		#endregion ShowMoreItemsUpIndicator

		#region ShowMoreItemsDownIndicator

		internal bool ShowMoreItemsDownIndicator
		{
			get
			{
				UltraDayView dayView = this.parentCollection != null ? this.parentCollection.DayView : null;
				if ( dayView != null && dayView.ViewStyleResolved != ViewStyle.Office2007 )
					return false;

				return this.showMoreItemsDownIndicator; 
			}
			set
			{
				this.showMoreItemsDownIndicator = value; 
			}
		}

		#endregion ShowMoreItemsDownIndicator

		#region IsInSameGroup

		/// <summary>
		/// Convenience method. Returns true if the column is in the same group as this column.
		/// </summary>
		/// <param name="column">The column to compare with this column.</param>
		/// <returns>True if the column is in the same group as this column.</returns>
		public bool IsInSameGroup( InViewColumn column )
		{
			// if we are checking if it is in the same group as itself, return true.
			//
			if ( column == this )
				return true;

			switch ( this.DayView.GroupingStyle )
			{
				case DayViewGroupingStyle.DateWithinOwner:
				{
					return column.Owner == this.Owner;
				}

				case DayViewGroupingStyle.OwnerWithinDate:
				{
					return column.Date == this.Date;
				}
			}

			// Grouping styles not listed here put every column in one group.
			return true;
		}

		/// <summary>
		/// Convenience method. Returns true if the column with the specified date and owner is in the same group as this column.
		/// </summary>
		/// <param name="date">The date of the column.</param>
		/// <param name="owner">The owner of the column.</param>
		/// <returns>True if the column is in the same group as this column.</returns>
		public bool IsInSameGroup( DateTime date, Owner owner )
		{
			switch ( this.DayView.GroupingStyle )
			{
				case DayViewGroupingStyle.DateWithinOwner:
				{
					return owner == this.Owner;
				}

				case DayViewGroupingStyle.OwnerWithinDate:
				{
					return date == this.Date;
				}
			}

			return true;
		}

		#endregion IsInSameGroup

		#region IsAllDayEventInColumn

		internal bool IsAllDayEventInColumn( AllDayEvent allDayEvent )
		{
			DateTime date = this.Date;
			Appointment appt = allDayEvent.EventReference as Appointment;
			UltraDayView dayView = this.DayView;
			UltraCalendarInfo ci = dayView.CalendarInfo;

			// When the logical day differs from the calendar day, the column's extent is the
			// shifted logical day, so plain date comparisons would misplace events near midnight.
			if ( ci.IsLogicalDayDifferent && null != appt )
			{
				DateTime min = UltraCalendarInfo.ForceEarliestTimeOfDay( date );
				DateTime max = UltraCalendarInfo.ForceLatestTimeOfDay( date );
				if ( ci.IsLogicalDayDifferent )
					ci.GetLogicalDayExtent( date, out min, out max );

				DateTime apptStart = appt.StartDateTime;
				DateTime apptEnd = appt.EndDateTime;

				if ( appt.AllDayEvent )
				{
					appt.GetAllDayEventTimes( out apptStart, out apptEnd );

					// While calculating the day extent, don't use the all day event times
					// as there is no sense in doing that. Instead use the actual start
					// date time of the appointment. It has to start at the beginning of
					// day in that case for all day events. So we just want to verify if
					// end of the all day event goes more than a day beyond the date.
					//
					DateTime temp = apptStart;
					ci.GetLogicalDayExtent( date, out min, out temp, false );

					// Max should be the end of the day.
					//
					max = min.AddSeconds( UltraCalendarInfo.SECONDS_IN_DAY - 1 );
				}

				// If it is completely outside the range, then it is not in the column.
				//
				if ( apptStart > max || apptEnd < min )
					return false;
			}
			else
			{
				// Without an appointment behind the event, date range alone decides and owner
				// filtering is skipped.
				if ( !allDayEvent.IsDateInRange( date ) )
					return false;

				// If the date is in the range, we are still not absolutely sure that the event is visible
				// on that date because the is the all-day-event effective range. So verify that that date 
				// lies within the adjusted effective range.
				//
				if ( ( date < allDayEvent.StartTime.Date ) ||
					 ( date > allDayEvent.EndTimeAdjusted ) )
					return false;

				if ( null == appt )
					return true;
			}

			Owner owner = this.Owner;
			// A column without an owner shows events for all owners.
			if ( null == owner )
				return true;

			// Reached only when appt is non-null: the logical-day branch requires it and the other
			// branch returns early when it is null.
			return appt.IsAssociatedWithOwners( new Owner[] { owner } );
		}
		#endregion // IsAllDayEventInColumn
	}
	#endregion InViewColumn

	#region InViewColumnsCollection
	/// <summary>
	/// A collection of InViewColumn objects.
	/// </summary>
	public class InViewColumnsCollection : SubObjectsCollectionBase
	{
		private UltraDayView dayView;

        internal InViewColumnsCollection(UltraDayView dayView)
            : base()
        {
            this.dayView = dayView;
		}

		/// <summary>
		/// Returns the count of sub objects in this collection.
		/// </summary>
		public override int Count
		{
			get
			{
				// Every read first resizes the list to the day view's in-view column count, so
				// columns appear and disappear as the view changes without explicit rebuilding.
				this.SynchronizeCount();
				return base.Count;
			}
		}

        /// <summary>
        /// Returns the object at the specified index within this collection.
        /// </summary>
        /// <param name="index">The index of the object.</param>
        /// <returns>The object at the specified index.</returns>
        public override object GetItem( int index )
		{ 
            this.SynchronizeCount();
			return base.GetItem( index );
		}

		/// <summary>
		/// The initial capacity of the collection.
		/// </summary>
		protected override int InitialCapacity
		{
			// Starting size only; the list grows in SynchronizeCount as the view needs more
			// columns.
			get { return 20; }
		}

		/// <summary>
		/// Indicates whether the Items collection is marked read only.
		/// </summary>
		public override bool IsReadOnly
		{
			// Membership is driven solely by the day view's column count, never by callers.
			get { return true; }
		}

		/// <summary>
		/// The UltraDayView associated with this collection.
		/// </summary>
		public UltraDayView DayView
		{ 
			get { return dayView; }
		}

		/// <summary>
		/// The InViewColumn at the specified index.
		/// </summary>
		public InViewColumn this[ int index ]
		{
			get 
			{ 
				return GetItem( index ) as InViewColumn; 
			}
		}

		/// <summary>
		/// Returns the InViewColumn with the specified date and owner.
		/// </summary>
		/// <param name="date">The date of the column.</param>
		/// <param name="owner">The owner of the column.</param>
		/// <returns>The matching column, or null if it is not in view.</returns>
		public InViewColumn this[ DateTime date, Owner owner ]
		{
			get
			{
				int index = this.IndexOf( date, owner );
				if ( index < 0 )
					return null;

				return GetItem( index ) as InViewColumn;
			}
		}
        
		/// <summary>
		/// Returns true if the specified column is in this collection.
		/// </summary>
		/// <param name="date">The date of the column.</param>
		/// <param name="owner">The owner of the column.</param>
		/// <returns>True if the column is in view.</returns>
		public bool Contains( DateTime date, Owner owner )
		{
			int index = this.IndexOf( date, owner );

			return index >= 0;
		}

		/// <summary>
		/// Enumerates the objects in this collection.
		/// </summary>
		/// <returns>An enumerator which can be used to iterate over inview columns in this collection.</returns>
		new public InViewColumnsCollection.InViewColumnEnumerator GetEnumerator()
		{
			this.SynchronizeCount();
			return new InViewColumnsCollection.InViewColumnEnumerator( this );
		}

		/// <summary>
		/// Returns the index of the inview columns with the specified date and owner.
		/// </summary>
		/// <param name="date">The date of the column.</param>
		/// <param name="owner">The owner of the column.</param>
		/// <returns>The index of the column, or -1 if it is not in view.</returns>
		public int IndexOf( DateTime date, Owner owner )
		{
			this.SynchronizeCount();

			int logicalIndex = this.dayView.GetLogicalColumnIndex( date, owner );

			if ( this.dayView.ColumnScrollingResolved == DayViewColumnScrolling.ColumnsAcrossGroups || 
				 this.dayView.LogicalGroupCount == 1 )
			{
				// In the linear case the position is computed directly; a logical column scrolled
				// out of view gives an index outside the list and falls through to -1.
				int index = logicalIndex - this.dayView.ColumnScrollPosition;
				if ( index >= 0 && index < this.List.Count )
					return index;
			}
			else
			{
				// With per-group scrolling there is no simple offset, so each column's logical
				// index is compared in turn.
				for ( int i = 0; i < this.List.Count; i++ )
				{
					if ( this[ i ].LogicalIndex == logicalIndex )
						return i;
				}
			}
			
			return -1;
		}
	
		private void SynchronizeCount()
		{
			int dayViewInViewColumnCount = this.dayView.InViewColumnCount;
			int ourInViewColumnCount = this.List.Count;
			if ( dayViewInViewColumnCount == ourInViewColumnCount )
				return;

			// Columns are only trimmed from or appended to the end, so existing column objects
			// keep their identity and cached indexes across resizes.
			if ( ourInViewColumnCount > dayViewInViewColumnCount )
				this.List.RemoveRange( dayViewInViewColumnCount, ourInViewColumnCount - dayViewInViewColumnCount );
			else
			{
				InViewColumn[] inViewColumns = new InViewColumn[ dayViewInViewColumnCount - ourInViewColumnCount ];
				for ( int i = 0; i < inViewColumns.Length; i++ )
					inViewColumns[ i ] = new InViewColumn( this );

				this.List.AddRange( inViewColumns );
			}

			Debug.Assert( this.List.Count == dayViewInViewColumnCount );
		}

		internal	void ResetShowMoreItemsIndicators( )
		{
			// Count is read once, which also synchronizes the list before the loop.
			for ( int i = this.Count, j = 0; j < i; j++ )
			{
				InViewColumn column = this[j];
				column.ShowMoreItemsUpIndicator = false;
				column.ShowMoreItemsDownIndicator = false;
			}
		}

		/// <summary>
		/// Enumerator for iterating through InViewColumnsCollection.
		/// </summary>
		public class InViewColumnEnumerator : DisposableObjectEnumeratorBase
		{
			internal InViewColumnEnumerator( InViewColumnsCollection owners )
				: base ( owners )
			{ }

			/// <summary>
			/// Returns the current InViewColumn in the enumeration.
			/// </summary>
			new public InViewColumn Current
			{ get { return (InViewColumn)base.Current; } }
		}
	}
	#endregion InViewColumnsCollection
}
