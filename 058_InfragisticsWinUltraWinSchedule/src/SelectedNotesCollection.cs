using System;
using System.Collections;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A very simple collection of the currently selected Notes in the UltraCalendarInfo.
	/// </summary>
	public class SelectedNotesCollection : SelectedActivitiesCollectionBase
	{
		#region Constructor/Destructor

		internal SelectedNotesCollection( UltraCalendarInfo owningCalendarInfo ) : this( owningCalendarInfo, false )
		{
		}

		internal SelectedNotesCollection( UltraCalendarInfo owningCalendarInfo, bool isClone ) : base( owningCalendarInfo, isClone )
		{
		}

		#endregion Constructor/Destructor

		#region Methods

		/// <summary>
		/// Hiding a selected note drops it from the selection; changing its date only marks the
		/// date order stale.
		/// </summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChangeInfo )
		{
			if	( propChangeInfo.Source is Note )
			{
				if	( propChangeInfo.PropId is PropertyIds && (PropertyIds) propChangeInfo.PropId == PropertyIds.Visible )
				{
					Note	note = propChangeInfo.Source as Note;
					if	(	note != null &&
							false == note.Visible)
						this.internalRemoveHelper( note );
				}
				else if ( propChangeInfo.PropId is PropertyIds && (PropertyIds) propChangeInfo.PropId == PropertyIds.Date )
				{
					Note	note = propChangeInfo.Source as Note;
					if	(	note != null )
					{
						// A note that is not selected does not affect this collection's order, so
						// no resort is needed.
						if	( !this.Contains( note ) )
							return;
						this.DirtySort( );
					}
				}
			}
		}


		internal override bool CanItemBeSelected( SubObjectBase activity )
		{
			Note	note = activity as Note;
			// Only visible, undisposed notes may be selected; null or any non-Note item is
			// refused.
			return	null != note &&
						note.Visible &&
						false == note.Disposed &&
						true;
		}
		


		internal override void VerifyBeforeSelectedEventNotInProgress( )
		{
			// Changing the selection from inside a BeforeSelectedNotesChange handler is refused,
			// so the handler cannot alter the set it is being asked to approve.
			if	( this.owningCalendarInfo.EventManager.InProgress( CalendarInfoEventIds.BeforeSelectedNotesChange ) )
				throw new NotSupportedException( SR.GetString( "LE_NotSupportedException_28" ) );
		}


		internal override bool FireBeforeSelectedEvent( SelectedActivitiesCollectionBase clone )
		{
			// Handlers see the proposed selection as a clone; returning false means a handler
			// cancelled the change.
			BeforeSelectedNotesEventArgs args = new BeforeSelectedNotesEventArgs( clone as SelectedNotesCollection );
			this.owningCalendarInfo.FireBeforeSelectedNotesChange( args );
			return false == args.Cancel;
		}


		internal override void FireAfterSelectedEvent( )
		{
			this.owningCalendarInfo.FireAfterSelectedNotesChange( new EventArgs( ) );
		}


		internal override PropertyIds NotificationPropertyId
		{
			get { return PropertyIds.Note; }
		}

		
		internal override IComparer SortComparer
		{
			get { return new SortComparerImplementation( ); }
		}


		internal override SelectedActivitiesCollectionBase Clone( bool clearExisting )
		{
			SelectedNotesCollection	clone = new SelectedNotesCollection( this.owningCalendarInfo, true );

			if	( false == clearExisting )
			{
				for	( int i = 0; i < this.Count; i++ )
					clone.internalAddHelper( this[ i ], false );
			}

			return clone;
		}

		/// <summary>
		/// Notes, holidays and appointments are never selected together, so selecting notes clears
		/// the other two; each is cleared only when non-empty.
		/// </summary>
		internal override void ClearOtherCollections( )
		{
			if	( this.owningCalendarInfo == null )
				return;
			SelectedAppointmentsCollection	tmpA = this.owningCalendarInfo.SelectedAppointments;
			SelectedHolidaysCollection		tmpH = this.owningCalendarInfo.SelectedHolidays;
			if	( tmpA.Count > 0 )
				tmpA.Clear( );
			if	( tmpH.Count > 0 )
				tmpH.Clear( );
		}

		/// <summary>
		/// Adds the specified note to the list of currently selected notes.
		/// </summary>
		/// <param name="note">The note to add to the current collection.</param>
		public void Add( Note note )
		{
			this.Add( new Note[] { note } );
		}

		/// <summary>
		/// Adds the specified array of notes to the list of currently selected notes.
		/// </summary>
		/// <param name="notes">Array of the notes to add the current collection.</param>
		public void Add( Note[] notes )
		{
			this.ContentsChangedHelper( ContentsChangeType.Add, notes, false );
		}

		/// <summary>
		/// Clears all the selected notes from the collection.
		/// </summary>
		public void Clear( )
		{
			this.ContentsChangedHelper( ContentsChangeType.Clear, null, true );
		}

		/// <summary>
		/// Returns the note at the specified zero-based index.
		/// </summary>
		public Note this[ int index ]
		{
			get
			{
				// Resorts first if a note date changed, so indexes always follow date order.
				this.VerifySortOrder( );
				return GetItem( index ) as Note;
			}
		}

		/// <summary>
		/// Checks if the note exists in the collection.
		/// </summary>
		/// <param name="note">The Note to look for.</param>
		/// <returns>True if found, false otherwise.</returns>
		public bool Exists( Note note )
		{
			return Contains( note );
		}

		/// <summary>
		/// Removes the specified note from the list of currently selected notes.
		/// </summary>
		/// <param name="note">The note to remove from  the current collection.</param>
		/// <remarks>If note is not found in the collection, no action will result.</remarks>
		public void Remove( Note note )
		{
			if	( null == note )
				throw new ArgumentNullException( );
			this.ContentsChangedHelper( ContentsChangeType.Remove, new SubObjectBase[] { note }, false );
		}

		public void RemoveAt( int index )
		{
			this.Remove( this[ index ] );
		}

		/// <summary>
		/// Returns a IEnumerator for a selected notes collection.
		/// </summary>
		public NoteEnumerator GetEnumerator()
		{
			return new NoteEnumerator( this );
		}

		public void CopyTo( Note[] array, int index )
		{
			base.CopyTo( array, index );
		}

		/// <summary>
		/// Each element is a clone in date order, so changes to the returned notes do not reach the
		/// selected ones.
		/// </summary>
		internal Note[] SelectedNotesArray
		{
			get
			{
				Note[]	array = new Note[ this.Count ];
				for	( int i = 0; i < this.Count; i++ )
				{
					array[ i ] = this[ i ].Clone();
				}
				return array;
			}
		}

		#endregion Methods

		#region SortComparerImplementation class

		internal class SortComparerImplementation : IComparer
		{
			#region IComparer Members

			/// <summary>
			/// Nulls sort before any note; notes with equal dates compare as equal, so their
			/// relative order is not fixed.
			/// </summary>
			int IComparer.Compare( object x, object y )
			{
				Note	note1 = x as Note;
				Note	note2 = y as Note;
				if 	( null == note1 &&
						  null == note2 )
				{
					return 0;
				}
				else if	(	null != note1 &&
							null == note2 )
				{
					return 1;
				}
				else if	(	null == note1 &&
							null != note2 )
				{
					return -1;
				}
				else
				{
					DateTime	dt1 = note1.Date;
					DateTime	dt2 = note2.Date;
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
