/*
 * Keeps a calendar's notes and hands them out sorted by date, with notes on the same date in the
 * order they were added. Every add, remove, clear or date change of a note raises a version
 * number, and each read by index, search, enumeration or copy first re-sorts the list if that
 * version has moved since the last sort. Public Add and Remove raise cancelable Before events and
 * After events on the owning calendar; the internal helpers, Clear and removal by owner raise
 * none. Deserialized notes are buffered and only added once deserialization completes, in date
 * order.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region NotesCollection

	/// <summary>
	/// The notes of an UltraCalendarInfo, in date order.
	/// </summary>
	[Serializable()]
	public class NotesCollection : SubObjectsCollectionBase, ISerializable, IComparer, IDeserializationCallback
	{
		#region Private Members

		private UltraCalendarInfo owningCalendarInfo = null;
		private int initialCapacity = 50;
		/// <summary>
		/// Raised by CollectionChanged; Sort compares it with sortVersion to know whether the list
		/// is already in date order.
		/// </summary>
		private int collectionVersion = 1;
		/// <summary>
		/// Starts unequal to collectionVersion so the first sorted read always sorts.
		/// </summary>
		private int sortVersion = -1;
		/// <summary>
		/// Notes read by the deserialization constructor, held until OnDeserialization adds them.
		/// </summary>
		private ArrayList deserializedItems = null;
		/// <summary>
		/// Stamp given to each added note as its OriginalIndex, the tie-breaker for notes on the
		/// same date.
		/// </summary>
		private int internalCounter = Int32.MinValue;

		#endregion // Private Members

		#region Constructors

		internal NotesCollection( UltraCalendarInfo owningCalendarInfo )
		{
			this.owningCalendarInfo = owningCalendarInfo;
		}

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected NotesCollection( SerializationInfo info, StreamingContext context )
		{
			SerializationInfoEnumerator enumerator = info.GetEnumerator( );
			while ( enumerator.MoveNext( ) )
			{
				SerializationEntry entry = enumerator.Current;
				// Entries holding a Note or a subclass are notes, whatever their name; the other
				// entries are matched by name.
				if ( entry.ObjectType == typeof( Note ) || entry.ObjectType.IsSubclassOf( typeof( Note ) ) )
				{
					Note tmpItem = (Note)Utils.DeserializeProperty( entry, typeof( Note ), null );
					if ( null != tmpItem )
					{
						if ( null == this.deserializedItems )
							this.deserializedItems = new ArrayList( this.initialCapacity );

						this.deserializedItems.Add( tmpItem );
					}
				}
				else
				{
					switch ( entry.Name )
					{
						case "Count":
							// The saved count can only raise the starting capacity above 50, never
							// lower it.
							this.initialCapacity = Math.Max( this.initialCapacity, (int)Utils.DeserializeProperty( entry, typeof( int ), this.initialCapacity ) );
							break;
						case "Tag":
							this.DeserializeTag( entry );
							break;
						default:
							Debug.Assert( false, "Invalid entry in NotesCollection de-serialization ctor" );
							break;
					}
				}
			}
		}

		#endregion // Constructors

		#region ISerializable

		[ SecurityPermission( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter ) ]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// Count is written first so the deserialization constructor can size its buffer; the
			// notes follow under their sorted index.
			Utils.SerializeProperty( info, "Count", this.Count );

			for ( int i = 0; i < this.Count; i++ )
				Utils.SerializeProperty( info, i.ToString( ), this[i] );

			this.SerializeTag( info );
		}

		void IDeserializationCallback.OnDeserialization( object sender )
		{
			if ( this.deserializedItems != null )
			{
				// Sorting before adding lets AddNoteHelper stamp the notes in date order.
				this.deserializedItems.Sort( this );

				foreach ( object note in this.deserializedItems )
					this.AddNoteHelper( note as Note );

				this.deserializedItems = null;
			}
		}

		#endregion // ISerializable

		#region Version

		internal int Version
		{
			get { return this.collectionVersion; }
		}

		/// <summary>
		/// Wraps from int.MaxValue to int.MinValue instead of overflowing, so the version only has
		/// to differ from the last sorted one.
		/// </summary>
		private void CollectionChanged( )
		{
			if ( int.MaxValue == this.collectionVersion )
				this.collectionVersion = int.MinValue;
			else
				this.collectionVersion++;
		}

		#endregion // Version

		#region CalendarInfo

		internal void InitCalendarInfo( UltraCalendarInfo calendarInfo )
		{
			this.owningCalendarInfo = calendarInfo;

			for ( int i = 0; i < this.Count; i++ )
				this[i].InitCalendarInfo( calendarInfo );
		}

		/// <summary>
		/// Returns the UltraCalendarInfo that the notes belong to.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.owningCalendarInfo; }
		}

		#endregion // CalendarInfo

		#region Indexer

		/// <summary>
		/// Returns the note at the index, in date order.
		/// </summary>
		public Note this[ int index ]
		{
			get
			{
				// Lazy sort: costs nothing unless the collection or a note's date changed since
				// the last sorted read.
				this.Sort( );
				return (Note)this.GetItem( index );
			}
		}

		#endregion // Indexer

		#region Add

		/// <summary>
		/// Adds a note for the date with the description, for the unassigned owner.
		/// </summary>
		public Note Add( DateTime date, string description )
		{
			return this.Add( date, description, null );
		}

		/// <summary>
		/// Adds a note for the date with the description, for the owner.
		/// </summary>
		public Note Add( DateTime date, string description, Owner owner )
		{
			return this.Add( new Note( date, description, owner ) );
		}

		/// <summary>
		/// Adds the note; returns null when a BeforeNoteAdded handler cancels.
		/// </summary>
		public Note Add( Note note )
		{
			if ( null == note )
				throw new ArgumentNullException( "note" );

			// A note attached to a different calendar is rejected; one without a calendar is
			// adopted.
			if ( note.CalendarInfo != null && note.CalendarInfo != this.owningCalendarInfo )
				throw new NotSupportedException( SR.GetString( "LE_Note_OtherCalendar" ) );

			if ( this.owningCalendarInfo != null )
			{
				CancelableNoteEventArgs e = new CancelableNoteEventArgs( note );
				this.owningCalendarInfo.FireBeforeNoteAdded( e );

				// A canceled add leaves the collection unchanged and raises no After event.
				if ( e.Cancel )
					return null;
			}

			this.AddNoteHelper( note );

			if ( this.owningCalendarInfo != null )
				this.owningCalendarInfo.FireAfterNoteAdded( new NoteEventArgs( note ) );

			return note;
		}

		/// <summary>
		/// Adds without events; used by Add, by deserialization and by the data-binding adapter.
		/// The returned index is the note's place in the unsorted list, which the next sorted read
		/// may change.
		/// </summary>
		internal int AddNoteHelper( Note note )
		{
			note.InitCalendarInfo( this.owningCalendarInfo );
			// Subscribing lets OnSubObjectPropChanged see a change of the note's date and mark the
			// order stale.
			note.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			int index = base.InternalAdd( note );

			note.OriginalIndex = this.internalCounter;
			// Once the counter reaches Int32.MaxValue it stays there, so later notes share that
			// stamp.
			if ( this.internalCounter < Int32.MaxValue )
				this.internalCounter++;

			this.CollectionChanged( );
			this.NotifyPropChange( PropertyIds.Note );
			return index;
		}

		#endregion // Add

		#region Remove/Clear

		/// <summary>
		/// Removes the note unless a BeforeNoteRemoved handler cancels.
		/// </summary>
		public void Remove( Note note )
		{
			if ( null == note )
				throw new ArgumentNullException( "note" );

			// A note not in the collection is ignored without raising any event.
			if ( ! this.Contains( note ) )
				return;

			if ( this.owningCalendarInfo != null )
			{
				CancelableNoteEventArgs e = new CancelableNoteEventArgs( note );
				this.owningCalendarInfo.FireBeforeNoteRemoved( e );

				if ( e.Cancel )
					return;
			}

			this.RemoveHelper( note );

			if ( this.owningCalendarInfo != null )
				this.owningCalendarInfo.FireAfterNoteRemoved( new EventArgs( ) );
		}

		/// <summary>
		/// Removes the note at the index, in date order.
		/// </summary>
		public void RemoveAt( int index )
		{
			this.Remove( this[ index ] );
		}

		private void RemoveHelper( Note note )
		{
			// Deselected before it is disposed; a disposed note is not touched.
			if ( ! note.Disposed && note.Selected )
				note.Selected = false;

			note.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			base.InternalRemove( note );
			note.Dispose( );

			this.CollectionChanged( );
			this.NotifyPropChange( PropertyIds.Note );
		}

		/// <summary>
		/// Removes every note.
		/// </summary>
		public void Clear( )
		{
			// Walks the unsorted list, since every note goes; unlike Remove this raises no events
			// and does not deselect.
			for ( int i = 0; i < this.Count; i++ )
			{
				Note note = (Note)this.GetItem( i );
				note.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				note.Dispose( );
			}

			base.InternalClear( );
			this.CollectionChanged( );
			this.NotifyPropChange( PropertyIds.Note );
		}

		/// <summary>
		/// Removes, without events, the notes whose owner is the one specified.
		/// </summary>
		internal void RemoveAllNotesForOwnerInternal( Owner owner )
		{
			// Runs backwards because RemoveHelper shrinks the list; going forwards would skip the
			// note shifting into the removed slot. GetItem reads the unsorted list, so no re-sort
			// happens while the loop runs.
			for ( int i = this.Count - 1; i >= 0; i-- )
			{
				Note note = (Note)this.GetItem( i );
				if ( note.Owner == owner )
					this.RemoveHelper( note );
			}
		}

		#endregion // Remove/Clear

		#region Sorting

		private void Sort( )
		{
			if ( this.sortVersion == this.collectionVersion )
				return;

			// ArrayList.Sort does not keep equal items in order, so Compare breaks date ties with
			// OriginalIndex: two notes on one date stamped MinValue and MinValue+1 keep their
			// adding order.
			this.List.Sort( this );
			this.sortVersion = this.collectionVersion;
		}

		int IComparer.Compare( object x, object y )
		{
			Note n1 = x as Note;
			Note n2 = y as Note;

			if ( n1 == n2 )
				return 0;
			// Null items sort before every note.
			if ( null == n1 )
				return -1;
			if ( null == n2 )
				return 1;

			int result = n1.Date.CompareTo( n2.Date );
			return result != 0 ? result : n1.OriginalIndex.CompareTo( n2.OriginalIndex );
		}

		/// <summary>
		/// Returns the index of the note, in date order.
		/// </summary>
		public override int IndexOf( object obj )
		{
			this.Sort( );
			return this.List.IndexOf( obj );
		}

		#endregion // Sorting

		#region Enumeration

		/// <summary>
		/// Returns an enumerator of the notes, in date order.
		/// </summary>
		public new NoteEnumerator GetEnumerator( )
		{
			this.Sort( );
			return new NoteEnumerator( this );
		}

		/// <summary>
		/// Copies the notes, in date order, to the array.
		/// </summary>
		public void CopyTo( Note[] array, int index )
		{
			this.Sort( );
			// The cast selects the base overload that takes an Array, so this does not call
			// itself.
			this.CopyTo( (Array)array, index );
		}

		/// <summary>
		/// Notes may be added and removed.
		/// </summary>
		public override bool IsReadOnly
		{
			get { return false; }
		}

		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		protected override int InitialCapacity
		{
			// 50 unless a larger Count was read during deserialization.
			get { return this.initialCapacity; }
		}

		#endregion // Enumeration

		#region OnSubObjectPropChanged

		/// <summary>
		/// A note whose date changed sorts again.
		/// </summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChangeInfo )
		{
			// Only a date change can alter the order, so only it invalidates the sort; every
			// change is still passed on as a change of the notes.
			if ( propChangeInfo.PropId is PropertyIds && (PropertyIds)propChangeInfo.PropId == PropertyIds.Date )
				this.CollectionChanged( );

			this.NotifyPropChange( PropertyIds.Note, propChangeInfo );
		}

		#endregion // OnSubObjectPropChanged

		#region ToString

		/// <summary>
		/// Returns the number of notes.
		/// </summary>
		public override string ToString( )
		{
			return "Count: " + this.Count.ToString( );
		}

		#endregion // ToString
	}

	#endregion // NotesCollection
}
