using System;
using System.Collections;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A very simple collection of the currently selected Holidays in the UltraCalendarInfo.
	/// </summary>
	public class SelectedHolidaysCollection : SelectedActivitiesCollectionBase
	{
		#region Constructor/Destructor

		internal SelectedHolidaysCollection( UltraCalendarInfo owningCalendarInfo ) : this( owningCalendarInfo, false )
		{
		}

		internal SelectedHolidaysCollection( UltraCalendarInfo owningCalendarInfo, bool isClone ) : base( owningCalendarInfo, isClone )
		{
		}

		#endregion Constructor/Destructor

		#region Methods

		protected override void OnSubObjectPropChanged( PropChangeInfo propChangeInfo )
		{
			// Hiding a selected holiday drops it from the selection; moving its start date only
			// marks the order stale, since the collection is kept in start-date order.
			if	( propChangeInfo.Source is Holiday )
			{
				if	( propChangeInfo.PropId is PropertyIds && (PropertyIds) propChangeInfo.PropId == PropertyIds.Visible )
				{
					Holiday	holiday = propChangeInfo.Source as Holiday;
					if	(	holiday != null &&
							false == holiday.Visible)
						this.internalRemoveHelper( holiday );
				}
				else if ( propChangeInfo.PropId is PropertyIds && (PropertyIds) propChangeInfo.PropId == PropertyIds.StartDate )
				{
					Holiday	holiday = propChangeInfo.Source as Holiday;
					if	(	holiday != null )
					{
						// A holiday that is not selected does not affect this collection's order,
						// so no resort is needed.
						if	( !this.Contains( holiday ) )
							return;
						this.DirtySort( );
					}
				}
			}
		}


		internal override bool CanItemBeSelected( SubObjectBase activity )
		{
			Holiday	holiday = activity as Holiday;
			// Only visible, undisposed holidays may be selected; null or any non-Holiday item is
			// refused.
			return	null != holiday &&
						holiday.Visible &&
						false == holiday.Disposed &&
						true;
		}


		internal override void VerifyBeforeSelectedEventNotInProgress( )
		{
			// Changing the selection from inside a BeforeSelectedHolidaysChange handler is
			// refused, so the handler cannot alter the set it is being asked to approve.
			if	( this.owningCalendarInfo.EventManager.InProgress( CalendarInfoEventIds.BeforeSelectedHolidaysChange ) )
				throw new NotSupportedException( SR.GetString( "LE_NotSupportedException_26" ) );
		}


		internal override bool FireBeforeSelectedEvent( SelectedActivitiesCollectionBase clone )
		{
			// Handlers see the proposed selection as a clone; returning false means a handler
			// cancelled the change.
			BeforeSelectedHolidaysEventArgs args = new BeforeSelectedHolidaysEventArgs( clone as SelectedHolidaysCollection );
			this.owningCalendarInfo.FireBeforeSelectedHolidaysChange( args );
			return false == args.Cancel;
		}


		internal override void FireAfterSelectedEvent( )
		{
			this.owningCalendarInfo.FireAfterSelectedHolidaysChange( new EventArgs( ) );
		}


		internal override PropertyIds NotificationPropertyId
		{
			get { return PropertyIds.Holiday; }
		}


		internal override IComparer SortComparer
		{
			get { return new SortComparerImplementation( ); }
		}


		internal override SelectedActivitiesCollectionBase Clone( bool clearExisting )
		{
			// The clone is flagged as such and filled with the current holidays in sorted order
			// unless clearExisting asks for an empty one.
			SelectedHolidaysCollection	clone = new SelectedHolidaysCollection( this.owningCalendarInfo, true );

			if	( false == clearExisting )
			{
				for	( int i = 0; i < this.Count; i++ )
					clone.internalAddHelper( this[ i ], false );
			}

			return clone;
		}

		/// <summary>
		/// Holidays, notes and appointments are never selected together, so selecting holidays
		/// clears the other two; each is cleared only when non-empty so no change events fire
		/// needlessly.
		/// </summary>
		internal override void ClearOtherCollections( )
		{
			if	( this.owningCalendarInfo == null )
				return;
			SelectedAppointmentsCollection	tmpA = this.owningCalendarInfo.SelectedAppointments;
			SelectedNotesCollection			tmpN = this.owningCalendarInfo.SelectedNotes;
			if	( tmpA.Count > 0 )
				tmpA.Clear( );
			if	( tmpN.Count > 0 )
				tmpN.Clear( );
		}

		/// <summary>
		/// Adds the specified holiday to the list of currently selected holidays.
		/// </summary>
		/// <param name="holiday">The holiday to add to the current collection.</param>
		public void Add( Holiday holiday )
		{
			this.Add( new Holiday[] { holiday } );
		}

		/// <summary>
		/// Adds the specified array of holidays to the list of currently selected holidays.
		/// </summary>
		/// <param name="holidays">Array of the holidays to add the current collection.</param>
		public void Add( Holiday[] holidays )
		{
			this.ContentsChangedHelper( ContentsChangeType.Add, holidays, false );
		}

		/// <summary>
		/// Clears all the selected holidays from the collection.
		/// </summary>
		public void Clear( )
		{
			this.ContentsChangedHelper( ContentsChangeType.Clear, null, true );
		}

		/// <summary>
		/// Returns the holiday at the specified zero-based index.
		/// </summary>
		public Holiday this[ int index ]
		{
			get
			{
				// Resorts first if a start date changed, so indexes always follow start-date
				// order.
				this.VerifySortOrder( );
				return GetItem( index ) as Holiday;
			}
		}

		/// <summary>
		/// Checks if the holiday exists in the collection.
		/// </summary>
		/// <param name="holiday">The Holiday to look for.</param>
		/// <returns>True if found, false otherwise.</returns>
		public bool Exists( Holiday holiday )
		{
			return Contains( holiday );
		}

		/// <summary>
		/// Removes the specified holiday from the list of currently selected holidays.
		/// </summary>
		/// <param name="holiday">The holiday to remove from  the current collection.</param>
		/// <remarks>If holiday is not found in the collection, no action will result.</remarks>
		public void Remove( Holiday holiday )
		{
			if	( null == holiday )
				throw new ArgumentNullException( );
			this.ContentsChangedHelper( ContentsChangeType.Remove, new SubObjectBase[] { holiday }, false );
		}

		/// <summary>
		/// The index is into the sorted order, so it can differ from the order in which holidays
		/// were added.
		/// </summary>
		public void RemoveAt( int index )
		{
			this.Remove( this[ index ] );
		}

		/// <summary>
		/// Returns a IEnumerator for a selected holidays collection.
		/// </summary>
		public HolidayEnumerator GetEnumerator()
		{
			return new HolidayEnumerator( this );
		}

		public void CopyTo( Holiday[] array, int index )
		{
			base.CopyTo( array, index );
		}

		#endregion Methods

		#region SortComparerImplementation class

		internal class SortComparerImplementation : IComparer
		{
			#region IComparer Members

			/// <summary>
			/// Nulls sort before any holiday; holidays with equal start dates compare as equal, so
			/// their relative order is not fixed.
			/// </summary>
			int IComparer.Compare( object x, object y )
			{
				Holiday	holiday1 = x as Holiday;
				Holiday	holiday2 = y as Holiday;
				if 	( null == holiday1 &&
						  null == holiday2 )
				{
					return 0;
				}
				else if	(	null != holiday1 &&
							null == holiday2 )
				{
					return 1;
				}
				else if	(	null == holiday1 &&
							null != holiday2 )
				{
					return -1;
				}
				else
				{
					DateTime	dt1 = holiday1.StartDate;
					DateTime	dt2 = holiday2.StartDate;
					return	dt1 < dt2 ? -1 :
							dt1 > dt2 ? 1 :
										0;
				}
			}

			#endregion IComparer Members
		}
		#endregion SortComparerImplementation class
	}
}
