using System;
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Globalization;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraMessageBox;


namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Represents a collection of non-overlapping contiguous <see cref="DateRange"/>s.
	/// </summary>
	/// <seealso cref="UltraCalendarInfo.SelectedDateRanges"/>
	/// <seealso cref="UltraCalendarInfo.AlternateSelectedDateRanges"/>
	public class SelectedDateRanges : Infragistics.Shared.SubObjectsCollectionBase
	{
		#region Private Members

		private Stack				oldDateRanges = null;
		private const int			initialCapacity = 10;
		private	int					collectionVersion = int.MinValue + 1;
		private int					selectedCountCollectionVersion = int.MinValue;
		private int					selectedDaysCount = 0;
		private UltraCalendarInfo	owningCalendarInfo = null;
		private bool				isClone = false;
		private SelectedDateRanges	reusableSelectedDateRangesCollection = null;
		private bool				isAlternate = false;

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Subscribes to the owner's change event, so min/max date and enabled changes prune or
		/// revalidate the selection.
		/// </summary>
		internal SelectedDateRanges( UltraCalendarInfo	owningCalendarInfo, 
			bool isAlternate)
		{
			if ( null == owningCalendarInfo )
				throw new ArgumentNullException( );

			this.isAlternate				= isAlternate;
			this.owningCalendarInfo			= owningCalendarInfo;

			this.owningCalendarInfo.CalendarInfoChanged += new CalendarInfoChangedEventHandler(this.OnCalendarInfoChanged);
		}

		/// <summary>
		/// Builds a read-only copy that holds fresh DateRange objects. Passing null gives an empty
		/// clone.
		/// </summary>
		private SelectedDateRanges( UltraCalendarInfo owningCalendarInfo,
			SelectedDateRanges collectionToClone )
		{
			this.isClone			= true;
			this.owningCalendarInfo = owningCalendarInfo;

			if ( null == collectionToClone )
				return;

			this.isAlternate = collectionToClone.IsAlternate;

			for ( int i = 0; i < collectionToClone.Count; i++ )
			{
				DateRange dr				= collectionToClone.GetItem( i ) as DateRange;
				InternalAdd( internalCreateItem( dr.StartDate, dr.EndDate ) );
			}
		}
		#endregion Constructor
		#region Base class overrides

		#region InitialCapacity

		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		protected override int InitialCapacity
		{
			get
			{
				return SelectedDateRanges.initialCapacity;
			}
		}

		#endregion InitialCapacity
		#region IsReadOnly

		public override bool IsReadOnly
		{
			get
			{
				return this.isClone;
			}
		}

		#endregion IsReadOnly
		#endregion Base class overrides

		#region CalendarInfo

		/// <summary>
		/// Returns the <see cref="UltraCalendarInfo"/> that owns this collection.
		/// </summary>
		[ Browsable( false ) ]
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public UltraCalendarInfo CalendarInfo
		{
			get
			{
				return this.owningCalendarInfo;
			}
		}

		#endregion CalendarInfo

		#region Event Handlers

		#region OnCalendarInfoChanged

		private void OnCalendarInfoChanged(object sender, CalendarInfoChangedEventArgs e)
		{
			this.OnCalendarInfoChanged( e );
		}

		/// <summary>
		/// Clones do not react to calendar changes; only the live collection keeps itself in step
		/// with the owner.
		/// </summary>
		protected void OnCalendarInfoChanged(CalendarInfoChangedEventArgs e)
		{
			if ( this.isClone )
				return;

			PropertyIds propId = (PropertyIds)e.PropChangeInfo.PropId;

			switch( propId )
			{
				case PropertyIds.MinDate:
				case PropertyIds.MaxDate:
				{
					try
					{
						// Dates outside the new bound are removed through the public Remove, so
						// the before-change and after-change events still fire.
						if ( (PropertyIds)e.PropChangeInfo.PropId == PropertyIds.MaxDate )
							this.Remove( this.CalendarInfo.MaxDate.AddDays(1), DateTime.MaxValue );
						else
							this.Remove( DateTime.MinValue, this.CalendarInfo.MinDate.AddDays(-1) );
					}
					catch ( ArgumentException ) 
					{
						// When setting both MinDate and MaxDate, it can be illegal to have a valid date set when the property
						// is set. In this case, we'll allow the date to be in an invalid state temporarily while we set the other
						// property.
					}

					this.ClearSelectedDaysCollections();
					this.CollectionChanged();
					break;
				}

				case PropertyIds.DaysOfWeek:
				{
					// A DaysOfWeek change matters only when it affects Visible or Enabled, since
					// only those change which days can be selected.
					if ( e.PropChangeInfo.FindPropId( PropertyIds.Visible ) == null &&
						 e.PropChangeInfo.FindPropId( PropertyIds.Enabled ) == null )
						 return;

					this.CollectionChanged();
					this.IsMaxItemsExceeded( true );
					this.ClearSelectedDaysCollections();
					break;
				}

				// These changes are ignored here, so a new maximum or selection type does not trim
				// the current selection.
				case PropertyIds.MaxSelectedDays:
				case PropertyIds.SelectTypeDay:
				case PropertyIds.AlternateSelectTypeDay:
					return;

				default:
				{
					PropChangeInfo target		   = e.PropChangeInfo.FindPropId( PropertyIds.Enabled );
					if ( target == null )
						break;

					// Hard code the types we are test for instead of calling IsDerivedFrom because I do not want to rely
					// on a piece of the code in Shared that is not guaranteed by our group to stay the same.
					Type type					   = target.Source.GetType();

					// Only Enabled changes on these calendar objects affect whether dates can be
					// selected. Any other source leaves the selection alone.
					if ( ( type != typeof( Day ) ) &&
						 ( type != typeof( Week ) ) &&
						 ( type != typeof( Month ) ) &&
						 ( type != typeof( Year ) ) &&
						 ( type != typeof( DayOfWeek ) ) &&
						 ( type != typeof( DayOfMonth ) )&&
						 ( type != typeof( DayOfYear ) ) &&
						 ( type != typeof( MonthOfYear ) ) &&
						 ( type != typeof( WeekOfYear ) ) )
						break;

					this.CollectionChanged();
					this.IsMaxItemsExceeded( true );
					this.ClearSelectedDaysCollections();
					break;
				}
			}

			return;
		}

		#endregion OnCalendarInfoChanged

		#endregion Event Handlers

		#region Methods

		/// <summary>
		/// The snapshot is a clone, so IsReadOnly is true, public changes throw, and it ignores
		/// calendar change notifications.
		/// </summary>
		internal SelectedDateRanges CreateSnapShot()
		{
			return new SelectedDateRanges( this.CalendarInfo, this );
		}

		internal DateTime Min( DateTime d1, DateTime d2 )
		{
			if ( d1 < d2 )
				return d1;

			return d2;
		}

		internal DateTime Max( DateTime d1, DateTime d2 )
		{
			if ( d1 > d2 )
				return d1;

			return d2;
		}

		/// <summary>
		/// Start and end may be given in either order. A range matches when it starts inside the
		/// span, ends inside it, or covers it completely.
		/// </summary>
		internal bool DoesOverlappingDateRangeExist( DateTime start, DateTime end )
		{
            // Cache the Min/Max of start and end since they are constant in this method.
            DateTime min = start < end ? start : end;
            DateTime max = start < end ? end : start;

            foreach ( DateRange range in this )
            {
                if ( (range.StartDate >= min && range.StartDate <= max) ||
                     (range.StartDate <  min && range.EndDate   >  max) ||
                     (range.EndDate   >= min && range.EndDate   <= max) )
                    return true;
            }

			return false;
		}

		/// <summary>
		/// Builds the proposed selection on the scratch collection from the initial selection, lets
		/// the before-change handler cancel it, then copies it into this collection. It returns
		/// true only when the change was cancelled.
		/// </summary>
		internal bool ApplySelectionChange( SelectedDateRanges initialSelection,
			DateTime pivotDate, DateTime selectItemDate, 
			bool select, bool clearExistingSelection, ref bool wouldHaveExceededMaxSelectedDays,
			int pivotSize )
		{
            // Strip the time of day so that selecting ranges works when the pivot date carries a specific time.
            pivotDate = UltraCalendarInfo.RemoveTime(pivotDate);
            selectItemDate = UltraCalendarInfo.RemoveTime(selectItemDate);

			SelectedDateRanges	newSelection = this.GetReusableSelectedDateRangesCollection( false, this.isAlternate );

			if ( !clearExistingSelection && initialSelection != null )
			{
				CloneItems( initialSelection, newSelection );

				// When selecting, the days between the pivot and the target are removed from the
				// initial selection first, so a drag that moves back toward the pivot shrinks the
				// selection again; when deselecting, the pivot is shifted by pivotSize.
				if ( select )
					newSelection.internalRemoveDates( pivotDate, selectItemDate );
				else
                    newSelection.internalRemoveDates(pivotDate.AddDays( pivotSize ), selectItemDate);
			}
			wouldHaveExceededMaxSelectedDays = false;

			if ( select )
			{
				bool dummy					  = false;
				
                newSelection.AddAndCombineRanges( pivotDate, selectItemDate, out dummy );

				// Only notify when the new collection changes
				if ( dummy )
					newSelection.CollectionChanged( );

				// The limit is enforced on the proposed selection before the event fires, so
				// handlers see the already trimmed set and whether it had to be trimmed.
				wouldHaveExceededMaxSelectedDays = newSelection.IsMaxItemsExceeded( true );
			}

            BeforeSelectedDateRangeChangeEventArgs ea = new BeforeSelectedDateRangeChangeEventArgs( newSelection, wouldHaveExceededMaxSelectedDays, wouldHaveExceededMaxSelectedDays );
            FireBeforeSelectedDateRangeChangeHelper( ea );
            if ( ea.Cancel )
                return true;

            if ( ea.DisplayMaxSelectedDaysErrorMsg )
            {
                if ( ea.WasMaxSelectedDaysExceeded )
                {
                    UltraMessageBoxManager.Show(
                        SR.GetString( "MaxSelectedDaysExceededError" ),
                        SR.GetString( "MaxSelectedDaysExceededError_MessageBoxCaption" ),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }

            CloneItems( newSelection, this );
			
            base.NotifyPropChange( PropertyIds.DateRange );
			EventArgs e						  = new EventArgs( );
			
			this.FireAfterSelectedDateRangeChangeHelper( e );

			return false;
		}

		internal bool ApplySelectionChange( SelectedDateRanges initialSelection,
			DateTime pivotDate, DateTime selectItemDate, 
			bool select, bool clearExistingSelection, ref bool wouldHaveExceededMaxSelectedDays )
		{
			// When deselecting, the pivot date is moved one day towards the selected date so that the
			// days selected at the pivot are kept; when selecting, the pivot date itself is used.
			int pivotSize = ( UltraCalendarInfo.RemoveTime( pivotDate ) <= UltraCalendarInfo.RemoveTime( selectItemDate ) ) ? 1 : -1;

			if ( select )
				pivotSize = 0;

            return this.ApplySelectionChange(initialSelection, pivotDate, selectItemDate, select, clearExistingSelection, ref wouldHaveExceededMaxSelectedDays, pivotSize);
		}

		/// <summary>
		/// Returns true when the selection holds more selectable days than the selection type
		/// allows. When enforceMax is true, it also trims the selection to fit.
		/// </summary>
		private bool IsMaxItemsExceeded(bool enforceMax)
		{
			if ( this.Count == 0 )
				return false;

			switch( this.SelectTypeDay )
			{
				case SelectType.None:
				{
					if ( this.SelectedDaysCount == 0 )
						return false;
					break;
				}
				case SelectType.Single:
				{
					if ( SelectedDaysCount <= 1 )
						return false;
					break;
				}
				default:
				{
					// if max is 0 then no limits on the selected days count
					if ( this.MaxSelectedDaysCount <= 0 )
						return false;

					// The estimate is always going to be greater than or equal to the exact count,
					// so if the estimate does not exceed the max, the exact count won't either.
					if ( this.EstimateSelectedItemCount() <= this.MaxSelectedDaysCount )
						return false;
					
					if ( SelectedDaysCount <= MaxSelectedDaysCount )
						return false;

					break;
				}
			}

			if ( enforceMax )
				this.EnforceMaxSelectedDaysCount();

			return true;
		}

		/// <summary>
		/// Replaces the destination's items with fresh copies of the source's dates, so no
		/// DateRange instance is shared between the two collections.
		/// </summary>
		private static void CloneItems( SelectedDateRanges source, SelectedDateRanges destination )
		{
			destination.internalClearItems();

			for ( int i = 0; i < source.Count; i++ )
			{
				DateRange sourceRange			= source.GetItem( i ) as DateRange;
				destination.InternalAdd( destination.internalCreateItem( sourceRange.StartDate, sourceRange.EndDate ) );
			}
			destination.CollectionChanged();
		}

		/// <summary>
		/// Returns one scratch collection that is reused between calls and is marked as a clone, so
		/// it is read-only to public callers. Each call overwrites its contents, so a previously
		/// returned instance must not be kept.
		/// </summary>
		private SelectedDateRanges GetReusableSelectedDateRangesCollection( bool copyCurrentItems, bool isAlternate )
		{
			if ( this.reusableSelectedDateRangesCollection == null )
			{
				if ( copyCurrentItems )
					this.reusableSelectedDateRangesCollection = new SelectedDateRanges( this.CalendarInfo, this );
				else
					this.reusableSelectedDateRangesCollection = new SelectedDateRanges( this.CalendarInfo, null );
			}
			else
			{
				if ( copyCurrentItems )
				{
					CloneItems( this, this.reusableSelectedDateRangesCollection );
				}
				else
					this.reusableSelectedDateRangesCollection.internalClearItems();
			}

			this.reusableSelectedDateRangesCollection.IsAlternate = isAlternate;

			return this.reusableSelectedDateRangesCollection;
		}

		private bool IsBeforeSelectedChangeFiring
		{
			get
			{
				return this.owningCalendarInfo.EventManager.InProgress( CalendarInfoEventIds.BeforeSelectedDateRangeChange );
			}
		}

		private void CollectionChanged()
		{
			// The version wraps from int.MaxValue back to int.MinValue instead of overflowing, and
			// skips zero on the next check so a version of zero is never kept.
			if ( this.collectionVersion == int.MaxValue )
				this.collectionVersion = int.MinValue;
			else
				this.collectionVersion++;

			// Collection version will be zero when an att has changed during a
			// set operation so in this case we want to set it back to 1
			//
			if ( this.collectionVersion == 0 )
				this.collectionVersion = 1;
		}

		private void ClearSelectedDaysCollections()
		{
			foreach( DateRange dr in this )
			{
				dr.ClearDaysCollection();
			}
		}

		/// <summary>
		/// Relies on the sort order: once a range starts after the date, no later range can contain
		/// it, so the search stops and returns null.
		/// </summary>
		private DateRange GetRangeFromDate( DateTime date )
		{
			for ( int i = 0; i < this.Count; i ++ )
			{
				DateRange range					= (DateRange)this.GetItem( i );

				if ( range.IsDateInRange( date ) )
					return range;

				if ( range.StartDate > date )
					return null;
			}

			return null;
		}

		private int CountSelectedItems()
		{
			// The cached count is valid only while the collection version is unchanged since the
			// last count; any change through CollectionChanged or a sub-object notification forces
			// a full recount.
			if ( this.Version == this.selectedCountCollectionVersion )
				return this.selectedDaysCount;

			int count					= 0;

			for ( int i = 0; i < this.Count ; i ++ )
			{
				DateRange dr			= this.GetItem( i ) as DateRange;
				count += this.CountSelectedDaysInDateRange( dr );
			}
			this.selectedDaysCount		= count;
			this.selectedCountCollectionVersion = this.Version;
			return count;
		}

		/// <summary>
		/// Counts only the selectable days in the range. The loop is a do/while, so the start date
		/// is always checked even when start equals end.
		/// </summary>
		private int CountSelectedDaysInDateRange( DateRange dr )
		{
			DateTime currentDate	= dr.StartDate;
			DateTime endDate		= dr.EndDate;
			int count				= 0;
			
			// we are going to start at the first date and go thru to the last date
			// checking each day to see if it is selectable. As we go along we count
			// the number of selected days.
			//
			do
			{
				if ( this.CalendarInfo.IsDateSelectable( currentDate ) )
					count ++;

                // Stepping is capped at the calendar's last supported date so AddDays cannot throw
                // near the upper end of the range.
                DateTime maxDate = CultureInfo.CurrentCulture.Calendar.MaxSupportedDateTime;
                if ( maxDate.Subtract( currentDate ).TotalDays < 1 )
                    currentDate = maxDate;
                else
                    currentDate = currentDate.AddDays( 1 );
			}while ( currentDate <= endDate );
			return count;
		}

		/// <summary>
		/// Counts calendar days in every range, ignoring selectability. For example, a range from
		/// the 3rd to the 5th contributes 5 - 3 + 1 = 3 days.
		/// </summary>
		private int EstimateSelectedItemCount()
		{
			int count				= 0;

			foreach( DateRange dr in this )
			{
				// Subtract is used because it gives values that do not depend on whether daylight saving time is active.
				TimeSpan range		= dr.EndDate.Subtract( dr.StartDate );
				count				+= (int)range.TotalDays + 1;
			}

			return count;
		}

		/// <summary>
		/// Trims selected days from the end of the selection until the count fits the limit. With
		/// SelectType.None everything is cleared; with Single the limit is treated as 1; a maximum
		/// of 0 means no limit.
		/// </summary>
		private void EnforceMaxSelectedDaysCount()
		{
			SelectType st					= this.SelectTypeDay;

			if ( st == SelectType.None )
			{
				this.internalClearItems();
			}
			// if max is 0 then no limits on the selected days count
			//
			else if ( this.MaxSelectedDaysCount > 0 )
			{
				int diffCount	= 0;
				if ( st == SelectType.Single )
					diffCount	= this.CountSelectedItems( ) - 1;
				else
					diffCount	= this.CountSelectedItems( ) - this.MaxSelectedDaysCount;

				if ( diffCount <= 0 )
					return;

				// Ranges are walked from last to first, so the latest dates are dropped first. A
				// range holding no more than the remaining excess is removed whole; otherwise its
				// end is pulled back just far enough and the loop stops.
				for ( int i = this.Count - 1; i >= 0; i-- )
				{
					DateRange dr			= (DateRange)this.GetItem( i );
					int drCount				= this.CountSelectedDaysInDateRange( dr );

					if ( drCount <= diffCount )
						this.internalRemoveItem( dr );
					else
					{
						DateTime date		= dr.EndDate;
						// Only selectable days reduce the excess, so non-selectable days at the
						// end are passed over as well. For example, with an excess of 2 and a
						// range ending on the 10th where every day is selectable, the 10th and 9th
						// are counted and the range is reset to end on the 8th.
						while ( diffCount > 0 )
						{
							if ( this.CalendarInfo.IsDateSelectable( date ) )
								diffCount--;

							date			= date.AddDays( -1 );
						}
						dr.Reset( dr.StartDate, date );
						break;
					}

					diffCount				-= drCount;

					if ( diffCount <= 0 )
					{
						break;
					}
				}
			}

			// The cached count is recomputed from the trimmed selection and marked current, so
			// SelectedDaysCount returns this value until the next change without a recount.
			this.selectedCountCollectionVersion = 0;
			this.selectedDaysCount			= this.CountSelectedItems();
			this.selectedCountCollectionVersion = this.Version;

		}

		/// <summary>
		/// Ranges that are removed are pushed onto a pool so internalCreateItem can reuse them.
		/// They are unhooked first so a pooled range no longer raises sub-object notifications into
		/// this collection.
		/// </summary>
		private void internalRemoveItem( DateRange dr )
		{
			this.OldDateRanges.Push( dr );
			dr.SubObjectPropChanged			-= new SubObjectPropChangeEventHandler( base.SubObjectPropChangeHandler );
			this.InternalRemove( dr );
		}

		/// <summary>
		/// Reuses a pooled range when one is available, resetting it to the new dates, and
		/// allocates only when the pool is empty.
		/// </summary>
		private DateRange internalCreateItem( DateTime startDate, DateTime endDate )
		{
			DateRange newDateRange			= null;
			if ( this.OldDateRanges.Count > 0 )
			{
				newDateRange			= (DateRange)this.OldDateRanges.Pop( );
				newDateRange.Reset( startDate, endDate );
			}
			else
			{
				newDateRange			= new DateRange( this.CalendarInfo, startDate, endDate );
			}
			
			return newDateRange;
		}

		private void internalClearItems( )
		{
			foreach( DateRange dr in this )
			{
				dr.SubObjectPropChanged			-= new SubObjectPropChangeEventHandler( base.SubObjectPropChangeHandler );
				this.OldDateRanges.Push( dr );
			}

			this.InternalClear( );
		}

		private Stack OldDateRanges
		{
			get
			{
				if ( this.oldDateRanges == null )
					this.oldDateRanges = new Stack( 5 );

				return this.oldDateRanges;
			}
		}

		private int Version
		{
			get
			{
				return this.collectionVersion;
			}
		}

		private void internalAddHelper( DateRange dr )
		{
			if ( dr == null )
				return;

			dr.SubObjectPropChanged			+= new SubObjectPropChangeEventHandler( base.SubObjectPropChangeHandler );
			this.internalInsertItem( dr );
		}

		/// <summary>
		/// Adds the span start..end and merges it with any range that overlaps or touches it by one
		/// day, which keeps the ranges sorted and non-overlapping. It returns the range that now
		/// holds the span, or null if the span lies wholly outside MinDate..MaxDate.
		/// </summary>
		private DateRange AddAndCombineRanges( DateTime startDate, DateTime endDate, out bool collectionModified)
		{
			DateRange drBefore				= null;
			DateRange drAfter				= null;
			DateRange drNew					= null;

			collectionModified				= false;

			// We have to make sure both dates are within the calendar bounds before we can use the RemoveTime method.
			if ( this.VerifyForMinMaxDate( ref startDate, ref endDate ) == false )
				return null;

            // Re-order the dates if they are in the wrong order.
			DateTime start;
			DateTime end;
			if ( startDate < endDate )
			{
				start = UltraCalendarInfo.RemoveTime( startDate );
				end   = UltraCalendarInfo.RemoveTime( endDate );
			}
			else
			{
				start = UltraCalendarInfo.RemoveTime( endDate );
				end   = UltraCalendarInfo.RemoveTime( startDate );
			}

			if ( this.Count <= 0 )
			{
				drNew						= this.internalCreateItem( start, end );
				this.internalAddHelper( drNew );
				collectionModified			= true;
			}
			else
			{
				// The days just before and after the span are probed so that adjacent ranges are
				// merged too. For example, adding the 5th to the 7th beside a range from the 1st
				// to the 4th extends that range to the 1st to the 7th. The bounds are clamped so
				// AddDays cannot run past DateTime.MinValue or MaxValue.
				DateTime startMinus1		= ( start <= DateTime.MinValue.AddDays( 1 ) ) ? DateTime.MinValue : start.AddDays(-1);
				DateTime endPlus1			= ( end >= DateTime.MaxValue.AddDays( -1 ) ) ? DateTime.MaxValue : end.AddDays( 1 );

				drBefore					= this.GetRangeFromDate( startMinus1 );
				drAfter						= this.GetRangeFromDate( endPlus1 );

				// When both neighbours are the same range, that range already covers the whole
				// span, so nothing changes and it is returned. When both are null, a new range is
				// inserted.
				if ( drBefore == drAfter )
				{
					if ( drBefore == null )
					{
						drNew				= this.internalCreateItem( start, end );
						this.internalAddHelper( drNew );
						collectionModified	= true;
					}
					else
					{
						collectionModified	= false;
						return drBefore;
					}
				}
				else if ( drBefore != null && drAfter != null )
				{
					// The span bridges two ranges, so the earlier range is stretched to the later
					// range's end and the later one is dropped.
					drBefore.Reset( drBefore.StartDate, drAfter.EndDate );
					this.internalRemoveItem( drAfter );
					drNew					= drBefore;
					collectionModified		= true;
				}
				else if ( drAfter != null )
				{
					drAfter.Reset( start, drAfter.EndDate );
					drNew					= drAfter;
					collectionModified		= true;
				}
				else if ( drBefore != null )
				{
					drBefore.Reset( drBefore.StartDate, end );
					drNew					= drBefore;
					collectionModified		= true;
				}

				// Ranges that lie wholly inside the merged range are removed so no overlap
				// remains. The loop runs backward because items are removed while it iterates.
				for ( int i = this.Count - 1; i >= 0; i -- )
				{
					DateRange curRange      = this.GetItem( i ) as DateRange;
					
					Debug.Assert( curRange != null, "There is a null item in the SelectedDateRanges collection." );
					if ( curRange == drNew )
						continue;
				
					if ( drNew.IsDateInRange( curRange.StartDate ) && drNew.IsDateInRange( curRange.EndDate ) )
						this.internalRemoveItem( curRange );
				}
			}

			return drNew;
		}

		/// <summary>
		/// Orders the two dates, then clamps them into MinDate..MaxDate. It returns false only when
		/// both dates fall on the same side outside the bounds, so there is nothing to add.
		/// </summary>
		private bool VerifyForMinMaxDate( ref DateTime startDate, ref DateTime endDate )
		{
			// Shortcut for one-day range falling outside RangeMinDate & RangeMaxDate
			if ( startDate > endDate )
			{
				DateTime tmp				= startDate;
				startDate					= endDate;
				endDate						= tmp;
			}

			UltraCalendarInfo ci			= CalendarInfo;
			
			if ( startDate < ci.MinDate && endDate < ci.MinDate )
			{
				startDate = endDate			= ci.MinDate;
				return false;
			}

			if ( startDate > ci.MaxDate && endDate > ci.MaxDate )
			{
				startDate = endDate			= ci.MaxDate;
				return false;
			}

			if ( startDate < ci.MinDate )
				startDate					= ci.MinDate;
			else if ( startDate > ci.MaxDate )
				startDate					= ci.MaxDate;

			if ( endDate < ci.MinDate )
				endDate						= ci.MinDate;
			else if ( endDate > ci.MaxDate )
				endDate						= ci.MaxDate;

			return true;
		}

		/// <summary>
		/// Inserts before the first range with a later start date, so ranges stay sorted by start
		/// date. GetRangeFromDate relies on this order to stop early.
		/// </summary>
		private void internalInsertItem( DateRange dateRange )
		{
			// Maintain sorted order in the collection by startDate
			int				index			= this.Count;
			for ( int i = 0; i < this.Count; i++ )
				if (dateRange.StartDate < ((DateRange)this.GetItem( i )).StartDate)
				{
					index					= i;
					break;
				}
            // Keep the selected count version out of sync with the collection version so the
            // selected dates are counted again.
            this.selectedCountCollectionVersion = 0;
			this.InternalInsert( index, dateRange );
		}

		/// <summary>
		/// Removes one day. A one-day range is dropped, a range with the day at one end is
		/// shortened, and a range with the day in the middle is split in two.
		/// </summary>
		private void internalRemoveDate( DateTime date )
		{
			DateTime selectedDate			= UltraCalendarInfo.RemoveTime(date);
			DateRange selectedDateRange		= this.GetRangeFromDate( selectedDate );

			if ( selectedDateRange == null )
				return;

			if ( selectedDateRange.StartDate == selectedDateRange.EndDate )
			{
				this.internalRemoveItem( selectedDateRange );
			}
			else if ( selectedDate == selectedDateRange.StartDate )
			{
				selectedDateRange.Reset( selectedDate.AddDays(1), selectedDateRange.EndDate );
			}
			else if ( selectedDate == selectedDateRange.EndDate )
			{
				selectedDateRange.Reset( selectedDateRange.StartDate, selectedDate.AddDays(-1) );
			}
			else
			{
				DateTime currentStart		= selectedDateRange.StartDate;
				DateTime currentEnd			= selectedDateRange.EndDate;
				selectedDateRange.Reset( currentStart, selectedDate.AddDays(-1) );

				DateRange newRange			= this.internalCreateItem( selectedDate.AddDays(1), currentEnd );
				this.internalAddHelper( newRange );
			}
		}

		/// <summary>
		/// Used to support a range selection removal operation.
		/// </summary>
		/// <param name="start">The start date of the date range.</param>
		/// <param name="end">The end date of the date range.</param>
		/// <returns>True if the selection was changed, false otherwise.</returns>
		private bool internalRemoveDates( DateTime start, DateTime end )
		{
			if ( this.Count == 0 )
				return false;

			DateTime startDateTime;
			DateTime endDateTime;

			if ( start <= end )
			{
				startDateTime			= UltraCalendarInfo.RemoveTime(start);
				endDateTime				= UltraCalendarInfo.RemoveTime(end);
			}
			else
			{
				startDateTime			= UltraCalendarInfo.RemoveTime(end);
				endDateTime				= UltraCalendarInfo.RemoveTime(start);
			}

			bool selectionChanged				= false;

			DateRange stRange					= this.GetRangeFromDate( startDateTime );
			DateRange endRange					= this.GetRangeFromDate( endDateTime );
			// This temporary range is used only to test which ranges lie wholly inside the removed
			// span; it is never added to the collection.
			DateRange range						= new DateRange( this.CalendarInfo, startDateTime, endDateTime );

			if ( stRange == endRange && stRange != null )
			{
				if ( startDateTime == stRange.StartDate && endDateTime == stRange.EndDate )
				{
					this.internalRemoveItem( stRange );
				}
				else if ( startDateTime == stRange.StartDate )
				{
					stRange.Reset( endDateTime.AddDays(1), stRange.EndDate );
				}
				else if ( endDateTime == stRange.EndDate )
				{
					stRange.Reset( stRange.StartDate, startDateTime.AddDays(-1) );
				}
				else
				{
					DateTime currentStart			= stRange.StartDate;
					DateTime currentEnd				= stRange.EndDate;
					stRange.Reset( currentStart, startDateTime.AddDays(-1) );

					DateRange newRange				= this.internalCreateItem( endDateTime.AddDays(1), currentEnd );
					this.internalAddHelper( newRange );
				}
				selectionChanged				= true;
			}
			else if ( stRange != null )
			{
				if ( stRange.StartDate == startDateTime )
				{
					this.internalRemoveItem( stRange );
				}
				else
				{
					stRange.Reset( stRange.StartDate, startDateTime.AddDays(-1) );
				}
				selectionChanged				= true;
			}
			if ( endRange != null && endRange != stRange )
			{
				if ( endRange.EndDate == endDateTime )
				{
					this.internalRemoveItem( endRange );
				}
				else
				{
					endRange.Reset( endDateTime.AddDays(1), endRange.EndDate );
				}
				selectionChanged				= true;
			}

			for ( int i = this.Count - 1; i >= 0; i-- )
			{
				DateRange curRange				= this.GetItem( i ) as DateRange;

				if ( range.IsDateInRange( curRange.StartDate ) && range.IsDateInRange( curRange.EndDate ) )
				{
					this.internalRemoveItem( curRange );
					selectionChanged			= true;
				}
			}

			return selectionChanged;
		}

		/// <summary>
		/// The OnSubObjectPropChanged method notifies the parent calendar info that a
		/// sub-object has changed. 
		/// </summary>
		/// <param name="propChangeInfo">A PropChangeInfo object carrying information about which 
		/// property has changed and the cause of the notification.</param>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChangeInfo )
		{
			// Changes made directly to a range bump the version, so the cached selected-day count
			// is recomputed.
			if ( !this.isClone )
			{
				NotifyPropChange( PropertyIds.DateRange, propChangeInfo );
				this.collectionVersion++;
			}
		}
		#endregion Methods

		#region Properties

		/// <summary>
		/// Specifies the number of 'selected' dates represented in all <see cref="DateRange"/>s in the collection.
		/// </summary>
		public int SelectedDaysCount
		{
			get
			{
				return this.CountSelectedItems();
			}
		}

		#endregion Properties

		#region Public Methods
		#region Add

		/// <summary>
		/// Add a range of dates around a <see cref="Day"/>. Takes into account the firstDayOfWeek prop.
		/// </summary>
		/// <param name="day"><see cref="Day"/> instance.</param>
		/// <returns>A <see cref="DateRange"/> which can be modified by user to possibly span multiple days.</returns>
		/// <remarks>
		/// <p class="body">On access, adds a <see cref="DateRange"/> which ends and starts on <paramref name="day"/>.
		/// If any part of this new date range is contiguous with an existing <see cref="DateRange"/>,
		/// the existing date range is modified as specified in <see cref="Combining DateRanges"/></p>
		/// </remarks>
		public DateRange Add( Day day )
		{
			if ( day == null )
				throw new ArgumentNullException( SR.GetString( "LE_ArgumentNullException_21" ) );

			return this.Add( day.Date, day.Date );
		}

		/// <summary>
		/// Adds a range of dates selected starting at specified date and extending specified # of days (start and end date included)
		/// </summary>
		/// <param name="startDate">The start date of the new date range.</param>
		/// <param name="numberOfDays">The number days in the new date range.</param>
		/// <returns>A <see cref="DateRange"/> that can be examined/modified by user to possibly span multiple days.</returns>
		/// <remarks>
		/// <p class="body">On access, adds a <see cref="DateRange"/> which starts and ends 
		/// at <paramref name="date"/>. The number of days between startDate and endDate is <paramref name="numberOfDays"/>.
		/// If any part of this new date range is contiguous with an existing <see cref="DateRange"/>,
		/// the existing date range is modified as specified in <see cref="Combining DateRanges"/></p>
		/// </remarks>
		public DateRange Add( DateTime startDate, int numberOfDays )
		{
			return Add(startDate, numberOfDays, false);
		}

		/// <summary>
		/// Adds a range of dates selected starting at specified date and extending specified # of days (start and end date included)
		/// </summary>
		/// <param name="startDate">The start date of the new date range.</param>
		/// <param name="numberOfDays">The number days between this start date and end date</param>
		/// <param name="clearExistingSelection">Specify whether to clear the exiting selection or not. </param>
		/// <returns>A <see cref="DateRange"/> that can be examined/modified by user to possibly span multiple days.</returns>
		/// <remarks>
		/// <p class="body">On access, adds a <see cref="DateRange"/> which starts and ends 
		/// at <paramref name="date"/>. The number of days between startDate and endDate is <paramref name="numberOfDays"/>.
		/// If any part of this new date range is contiguous with an existing <see cref="DateRange"/>,
		/// the existing date range is modified as specified in <see cref="Combining DateRanges"/></p>
		/// </remarks>
		public DateRange Add( DateTime startDate, int numberOfDays, bool clearExistingSelection )
		{
			// Adding numberOfDays gives an end date that is numberOfDays after the start, so both
			// ends are included; for example, 2 covers 3 days. A negative count reaches backward,
			// and the dates are swapped into order.
			DateTime endDate				= UltraCalendarInfo.RemoveTime( startDate.AddDays( numberOfDays ) );
			startDate						= UltraCalendarInfo.RemoveTime( startDate );

			if ( startDate <= endDate )
				return this.Add( startDate, endDate, clearExistingSelection );
			
			return this.Add( endDate, startDate, clearExistingSelection );
		}

		/// <summary>
		/// Add a single date instance to the collection.
		/// </summary>
		/// <param name="date">The date.</param>
		/// <returns></returns>
		public DateRange Add( DateTime date )
		{
			return Add( date, false );
		}

		/// <summary>
		/// Adds a single date.
		/// </summary>
		/// <param name="date">The date.</param>
		/// <param name="clearExistingSelection">Specifies whether the existing selection should be cleared or not.</param>
		/// <returns></returns>
		public DateRange Add( DateTime date, bool clearExistingSelection )
		{
			return this.Add( date, date, clearExistingSelection );
		}

		/// <summary>
		/// Adds a range of dates selected starting at specifed date and ending at specified date (start and end date included)
		/// </summary>
		/// <param name="startDate">The start date of the new date range.</param>
		/// <param name="endDate">The end date of the new date range.</param>
		/// <returns>A <see cref="DateRange"/> which can be modified by user to possibly span multiple days.</returns>
		/// <remarks>
		/// <p class="body">On access, adds a <see cref="DateRange"/> from and including startDate
		/// to and including endDate. If any part of this new date range is contiguous with an existing <see cref="DateRange"/>,
		/// the existing date range is modified as specified in <see cref="Combining DateRanges"/></p>
		/// </remarks>
		public DateRange Add( DateTime startDate, DateTime endDate )
		{
			return this.Add( startDate, endDate, false );
		}
		/// <summary>
		/// Adds a range of dates selected starting at specifed date and ending at specified date (start and end date included)
		/// </summary>
		/// <param name="startDate">The start date of the new date range.</param>
		/// <param name="endDate">The end date of the new date range.</param>
		/// <param name="clearExistingSelection">Specifies whether to clear the existing selection first.</param>
		/// <returns>A <see cref="DateRange"/> which can be modified by user to possibly span multiple days.</returns>
		/// <remarks>
		/// <p class="body">On access, adds a <see cref="DateRange"/> from and including startDate
		/// to and including endDate. If any part of this new date range is contiguous with an existing <see cref="DateRange"/>,
		/// the existing date range is modified as specified in <see cref="Combining DateRanges"/></p>
		/// </remarks>
		public DateRange Add( DateTime startDate, DateTime endDate, bool clearExistingSelection )
		{
			if ( this.isClone )
				throw new System.NotSupportedException( SR.GetString( "LE_NotSupportedException_22" ) );
			
			// No change is allowed while a before-change handler is running, because that handler
			// is still looking at a proposed selection built on the scratch collection.
			if ( this.IsBeforeSelectedChangeFiring )
				throw new System.NotSupportedException( SR.GetString( "LE_NotSupportedException_24" ) );

			SelectedDateRanges newSelection	= this.GetReusableSelectedDateRangesCollection( !clearExistingSelection, this.isAlternate );

			bool collectionModified;
			newSelection.AddAndCombineRanges( startDate, endDate, out collectionModified );

			// If nothing changed, no events are raised; the range that already holds the start
			// date is returned.
			if ( collectionModified == false )
				return this.GetRangeFromDate( startDate );

			// The limit is enforced on the proposed selection before the event fires, so the
			// handler sees the trimmed result.
			bool wouldHaveExceededMaxSelectedDays   = newSelection.IsMaxItemsExceeded( true );
			BeforeSelectedDateRangeChangeEventArgs ea	= new BeforeSelectedDateRangeChangeEventArgs( newSelection, wouldHaveExceededMaxSelectedDays, wouldHaveExceededMaxSelectedDays );
			this.FireBeforeSelectedDateRangeChangeHelper( ea );
			if ( ea.Cancel )
				return null;

			if ( ea.DisplayMaxSelectedDaysErrorMsg )
            {
                if (ea.WasMaxSelectedDaysExceeded)
                {
                    UltraMessageBoxManager.Show(
                        SR.GetString("MaxSelectedDaysExceededError"),
                        SR.GetString("MaxSelectedDaysExceededError_MessageBoxCaption"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }

            CloneItems(newSelection, this);
			this.CollectionChanged();
			this.NotifyPropChange( PropertyIds.DateRange );
			EventArgs e						= new EventArgs( );
			
			this.FireAfterSelectedDateRangeChangeHelper( e );

			// The returned range may not be the one that was added. If trimming dropped the start
			// date, null is returned.
			return this.GetRangeFromDate(startDate);
		}

		#endregion Add

		#region GetEnumerator

		/// <summary>
		/// Returns an object that can be used to enumerate all of the <see cref="DateRange"/>s in this collection.
		/// </summary>
		public DateRangeEnumerator GetEnumerator()
		{
			return new DateRangeEnumerator( this );
		}
		#endregion GetEnumerator

		#region this[index]

		/// <summary>
		/// Returns the DateRange instance at the specified index
		/// </summary>
		public DateRange this[int index]
		{
			get
			{
				return (DateRange)this.GetItem( index );
			}
		}

		#endregion this[index]

		#region Exists

		/// <summary>
		/// Indicates whether the specified date falls within a <see cref="DateRange"/>.
		/// </summary>
		/// <param name="date">The date to search for.</param>
		/// <returns>True if specified date falls within a date range, false otherwise</returns>
		public bool Exists( DateTime date )
		{
			return this.Exists( date, true );
		}

		/// <summary>
		/// Indicates whether the specified date falls within a <see cref="DateRange"/>
		/// </summary>
		/// <param name="date">The date to search for.</param>
		/// <param name="ensureSelected">Specifies whether the date must be selectable to return true.</param>
		/// <returns>True if specified date falls within a date range (and if <paramref name="ensureSelected"/> is true, if the date is selectable), false otherwise.</returns>
		public bool Exists( DateTime date, bool ensureSelected )
		{
			if ( ensureSelected )
				return this.GetRangeFromDate( date ) != null && this.CalendarInfo.IsDateSelectable( date );
			else
				return this.GetRangeFromDate( date ) != null;
		}

		#endregion Exists

		#region Clear

		/// <summary>
		/// Clear the entire collection; removes all dates.
		/// </summary>
		public void Clear()
		{
			// Dont raise selected range changed since we didn't remove it
			// just because the collection is already empty
			//
			if ( this.Count == 0 )
				return;

			if ( this.isClone )
				throw new System.NotSupportedException( SR.GetString( "LE_NotSupportedException_22" ) );
			
			if ( this.IsBeforeSelectedChangeFiring )
				throw new System.NotSupportedException( SR.GetString( "LE_NotSupportedException_24" ) );
			
			SelectedDateRanges newSelection	= this.GetReusableSelectedDateRangesCollection( true, this.isAlternate );

			newSelection.internalClearItems();
			
			BeforeSelectedDateRangeChangeEventArgs ea	= new BeforeSelectedDateRangeChangeEventArgs( newSelection, false, false );
			
			this.FireBeforeSelectedDateRangeChangeHelper( ea );

			if ( ea.Cancel )
				return;

			this.internalClearItems();
			this.CollectionChanged();
			this.NotifyPropChange( PropertyIds.DateRange );
			
			EventArgs e						= new EventArgs( );
			this.FireAfterSelectedDateRangeChangeHelper( e );
		}

		#endregion Clear

		#region Remove
        #region Remove (Day)

		/// <summary>
		/// Removes the specified <see cref="Day"/> from the collection.
		/// </summary>
		/// <param name="day"><see cref="Day"/> instance.</param>
		public void Remove( Day day )
		{
			if ( day == null )
				throw new ArgumentNullException( SR.GetString( "LE_ArgumentNullException_21" ) );

			this.Remove( day.Date );
		}
		#endregion Remove (Day)

		#region Remove (date)

		/// <summary>
		/// Removes the dateTime from underlying <see cref="DateRange"/> instance.
		/// </summary>
		/// <param name="date">The <see cref="DateTime"/> to remove.</param>
		/// <remarks>
		/// <p class="body">If <paramref name="date"/> is in between
		/// the start and end dates of a single <see cref="DateRange"/> instance, 
		/// the existing date range will be split
		/// into two date ranges about the specified date as per <see cref="Splitting DateRanges"/></p>
		/// </remarks>
		public void Remove( DateTime date )
		{
			// Exists requires the date to be selectable, so a date that is inside a range but not
			// selectable is left in place.
			if ( !this.Exists( date ) )
				return;

			if ( this.isClone )
				throw new System.NotSupportedException( SR.GetString( "LE_NotSupportedException_22" ) );
			
			if ( this.IsBeforeSelectedChangeFiring )
				throw new System.NotSupportedException( SR.GetString( "LE_NotSupportedException_24" ) );


			// The scratch copy shows handlers the proposed result; the same change is then applied
			// again to this collection only if it is not cancelled.
			SelectedDateRanges newSelection = this.GetReusableSelectedDateRangesCollection( true, this.isAlternate );

			newSelection.internalRemoveDate( date );

			BeforeSelectedDateRangeChangeEventArgs ea			= new BeforeSelectedDateRangeChangeEventArgs( newSelection, false, false );
			this.FireBeforeSelectedDateRangeChangeHelper( ea );

			if ( ea.Cancel )
				return;

			this.internalRemoveDate( date );
			this.CollectionChanged();
			this.NotifyPropChange( PropertyIds.DateRange );
			
			EventArgs e											= new EventArgs( );
			this.FireAfterSelectedDateRangeChangeHelper( e );
		}
		#endregion Remove (date)

		#region Remove (DateRange)

		/// <summary>
		/// Removes a dateRange which strattches from startDate and ends at endDate.
		/// </summary>
		/// <param name="dateRange"><see cref="DateRange"/> instance.</param>
		public void Remove( DateRange dateRange )
		{
			if ( dateRange == null || !this.Contains( dateRange ) )
				return;

			if ( this.isClone )
				throw new System.NotSupportedException( SR.GetString( "LE_NotSupportedException_22" ) );
			
			if ( this.IsBeforeSelectedChangeFiring )
				throw new System.NotSupportedException( SR.GetString( "LE_NotSupportedException_24" ) );

			if ( this.CalendarInfo != dateRange.CalendarInfo )
				throw new ArgumentException( SR.GetString( "LE_ArgumentException_24" ), SR.GetString( "LE_V2_Exception_129" ) );

			SelectedDateRanges newSelection = this.GetReusableSelectedDateRangesCollection( true, this.isAlternate );

			// The scratch collection holds copies, so the range's dates are removed there rather
			// than the caller's instance.
			newSelection.internalRemoveDates( dateRange.StartDate, dateRange.EndDate );
			
			BeforeSelectedDateRangeChangeEventArgs ea			= new BeforeSelectedDateRangeChangeEventArgs( newSelection, false, false );
			this.FireBeforeSelectedDateRangeChangeHelper( ea );

			if ( ea.Cancel )
				return;

			this.internalRemoveItem( dateRange );
			this.CollectionChanged();
			this.NotifyPropChange( PropertyIds.DateRange );
			
			EventArgs e											= new EventArgs( );
			this.FireAfterSelectedDateRangeChangeHelper( e );
		}
		#endregion Remove (DateRange)

		#region RemoveAt

		/// <summary>
		/// Removes a <see cref="DateRange"/> from this collection at the speicifed index.
		/// </summary>
		public void RemoveAt( int index )
		{
			if ( index < 0 || index >= Count )
				throw new ArgumentOutOfRangeException();

			this.Remove( this.GetItem( index ) as DateRange );
		}

		#endregion RemoveAt

		#region Remove (start, end)

		/// <overloads>Removes a set of dates from the set of currently selected dates. As with <see cref="this.Add"/>, this method does not result in an exception if any or all dates in the range were not previously selected</overloads>
		/// <summary>
		/// Removes a set of dates from the set of currently selected dates. As with <see cref="this.Add"/>, this method does not result in an exception if any or all dates in the range were not previously selected.
		/// </summary>
		/// <param name="startDate">Specifies the <see cref="DateTime"/> which represents the start of the range of dates to select.</param>
		/// <param name="endDate">Specifies the <see cref="DateTime"/> which represents the end of the range of dates to select.</param>
		/// <remarks>
		/// <p class="body">Removes a range of dates which stratch from <paramref name="startDate"/> 
		/// to <paramref name="endDate"/>. If these dates are contiguous with any currently
		/// selected dates, the <see cref="DateRange"/>s are modified as per 
		/// <see cref="Splitting DateRanges"/></p>
		/// </remarks>
		public void Remove( DateTime startDate, DateTime endDate )
		{
			if ( this.isClone )
				throw new System.NotSupportedException( SR.GetString( "LE_NotSupportedException_22" ) );
			
			if ( this.IsBeforeSelectedChangeFiring )
				throw new System.NotSupportedException( SR.GetString( "LE_NotSupportedException_24" ) );

			SelectedDateRanges newSelection = this.GetReusableSelectedDateRangesCollection( true, this.isAlternate );

			// If nothing overlapped the span, the method returns without raising any events.
			if ( false == newSelection.internalRemoveDates( startDate, endDate ) )
				return;

			BeforeSelectedDateRangeChangeEventArgs ea			= new BeforeSelectedDateRangeChangeEventArgs( newSelection, false, false );
			this.FireBeforeSelectedDateRangeChangeHelper( ea );

			if ( ea.Cancel )
				return;


			CloneItems( newSelection, this );
            this.CollectionChanged();
			this.NotifyPropChange( PropertyIds.DateRange );
			
			EventArgs e											= new EventArgs( );
			this.FireAfterSelectedDateRangeChangeHelper( e );
		}

		#endregion Remove (start, end)

		#endregion Remove

		#region CopyTo

		/// <summary>
		/// Copies the elements of the collection to a one-dimensional System.Array instance, starting at the speicifed index in the specified array. 
		/// </summary>
		/// <param name="array">Destination array.</param>
		/// <param name="index">Starting index.</param>
		public void CopyTo( DateRange[] array, int index )
		{
			base.CopyTo( array, index );
		}

		#endregion CopyTo

		#region ExchangeDates

		/// <summary>
		/// Used to effectively 'move' a selected date from one place to another.
		/// </summary>
		/// <param name="dateToAdd">The date to be added.</param>
		/// <param name="dateToRemove">The date to be removed</param>
		/// <remarks>If <i>dateToRemove</i> is not selected, <i>dateToAdd</i> will be selected.</remarks>
		public void ExchangeDates( System.DateTime dateToAdd, System.DateTime dateToRemove )
		{
			if ( this.isClone )
				throw new System.NotSupportedException( SR.GetString( "LE_NotSupportedException_22" ) );
			
			if ( this.IsBeforeSelectedChangeFiring )
				throw new System.NotSupportedException( SR.GetString( "LE_NotSupportedException_24" ) );

			if ( dateToAdd.Date == dateToRemove.Date )
				return;

			SelectedDateRanges newSelection		= this.GetReusableSelectedDateRangesCollection( true, this.isAlternate );

			bool removed = newSelection.internalRemoveDates( dateToRemove, dateToRemove );

			// When the date to remove was not selected, this becomes a plain Add, which raises its
			// own events and applies the maximum check.
			if ( !removed )
			{
				this.Add( dateToAdd );
				return;
			}

			bool dummy;
			// This path does not enforce the maximum; moving one date keeps the count the same or
			// lowers it when the new date merges or is already selected.
			newSelection.AddAndCombineRanges( dateToAdd, dateToAdd, out dummy );
			
			BeforeSelectedDateRangeChangeEventArgs ea			= new BeforeSelectedDateRangeChangeEventArgs( newSelection, false, false );
			this.FireBeforeSelectedDateRangeChangeHelper( ea );

			if ( ea.Cancel )
				return;

			CloneItems( newSelection, this );
			this.CollectionChanged();
			this.NotifyPropChange( PropertyIds.DateRange );
			EventArgs e											= new EventArgs( );
			this.FireAfterSelectedDateRangeChangeHelper( e );
		}

		#endregion ExchangeDates
		#endregion Public Methods

		#region Private/internal Properties

		private SelectType SelectTypeDay
		{
			get
			{
				return this.isAlternate ? this.owningCalendarInfo.AlternateSelectTypeDay : this.owningCalendarInfo.SelectTypeDay;
			}
		}

		internal bool IsAlternate 
		{ 
			get
			{
				return this.isAlternate; 
			}
			set
			{
				this.isAlternate = value;
			}
		}

		#endregion Private/internal Properties

		#region Utility Functions
		#region FireBeforeSelectedDateRangeChangeHelper

		/// <summary>
		/// FireBeforeSelectedDateRangeChangeHelper function that does the firing of before selected date ranges event
		/// </summary>
		/// <param name="e">BeforeSelectedDateRangeChangeEventArgs object containing information (indirectly) about the SelectedDateRange.</param>
		private void FireBeforeSelectedDateRangeChangeHelper(BeforeSelectedDateRangeChangeEventArgs e)
		{
			if ( this.isAlternate )
				this.CalendarInfo.FireBeforeAlternateSelectedDateRangeChange( e );
			else
				this.CalendarInfo.FireBeforeSelectedDateRangeChange( e );
		}
		#endregion FireBeforeSelectedDateRangeChangeHelper
		#region FireAfterSelectedDateRangeChangeHelper

		/// <summary>
		/// FireAfterSelectedDateRangeChangeHelper function that does the firing of after selected date ranges event
		/// </summary>
		/// <param name="e">EventArgs object.</param>
		private void FireAfterSelectedDateRangeChangeHelper(EventArgs e)
		{
			if ( this.isAlternate )
				this.CalendarInfo.FireAfterAlternateSelectedDateRangeChange( e );
			else
				this.CalendarInfo.FireAfterSelectedDateRangeChange( e );
		}
		#endregion FireAfterSelectedDateRangeChangeHelper
		#region MaxSelectedDaysCount

		private int MaxSelectedDaysCount
		{
			get
			{
				if ( this.isAlternate )
					return this.owningCalendarInfo.MaxAlternateSelectedDays;
				else
					return this.owningCalendarInfo.MaxSelectedDays;
			}
		}

		#endregion //MaxSelectedDaysCount
		#endregion Utility Functions
	}
}
