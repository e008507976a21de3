using System;
using System.ComponentModel;

using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A collection of <see cref="Note"/> objects representing all the notes in the
	/// scheduler's notes collection that fall within a specified date range.
	/// </summary>
	public class NotesSubsetCollection			: SubObjectsCollectionBase
	{
		#region uncommented
		#region Member Variables

		private UltraCalendarInfo owningCalendarInfo = null;
		/// <summary>
		/// Starting capacity for the base list; the subset grows past it as needed.
		/// </summary>
		private int initialCapacity = 30;

		private System.DateTime subsetStartDate;
		private System.DateTime subsetEndDate;
		/// <summary>
		/// The versions start at zero, so the first access rebuilds the subset unless the source
		/// versions are also zero.
		/// </summary>
		private int notesCollectionVersion = 0;
		private int ownersVisibilityVersion = 0;

		private bool includeNonVisibleOwners;
		private bool includeVisibleOwners;

		/// <summary>
		/// When non-null this list replaces the visibility flags and the visibility version is not
		/// checked.
		/// </summary>
		private Owner [] specificOwners;

		#endregion // Member Variables
		#endregion //uncommented

		#region uncommented
		#region Constructors

		/// <summary>
		/// By default only notes of visible owners are included.
		/// </summary>
		internal NotesSubsetCollection( UltraCalendarInfo owningCalendarInfo, DateTime subsetStartDate, DateTime subsetEndDate)	
			: this( owningCalendarInfo, subsetStartDate, subsetEndDate, true, false, null )
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NotesSubsetCollection"/> class.
		/// </summary>
		/// <param name="owningCalendarInfo">The <see cref="UltraCalendarInfo"/> whose notes are filtered.</param>
		/// <param name="subsetStartDate">The first date of the range.</param>
		/// <param name="subsetEndDate">The last date of the range.</param>
		/// <param name="includeVisibleOwners">Whether notes of visible owners are included.</param>
		/// <param name="includeNonVisibleOwners">Whether notes of non-visible owners are included.</param>
		/// <param name="specificOwners">The owners whose notes are included, or null to filter by visibility.</param>
		internal NotesSubsetCollection( UltraCalendarInfo owningCalendarInfo, DateTime subsetStartDate, DateTime subsetEndDate,
			bool includeVisibleOwners, bool includeNonVisibleOwners,
			Owner [] specificOwners)	
		{
			this.owningCalendarInfo = owningCalendarInfo;

			this.subsetStartDate = subsetStartDate;
			this.subsetEndDate = subsetEndDate;

			this.includeVisibleOwners    = includeVisibleOwners;
			this.includeNonVisibleOwners = includeNonVisibleOwners;

			this.specificOwners = specificOwners;
		}
		#endregion //Constructors
		#endregion //uncommented

		#region uncommented
		#region Base Overrides (Protected and Public)

		#region Count [base override]
		/// <summary>
		/// Returns the count of items in the collection.
		/// </summary>
		public override int Count
		{
			get
			{
				VerifyCollectionIsUpToDate();
				return base.Count;
			}
		}
		#endregion //Count

		#region InitialCapacity

		/// <summary>
		/// Returns initial number of items to allocate space for in the base's internal array.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Browsable(false) ]
		protected override int InitialCapacity
		{
			get
			{
				return this.initialCapacity;
			}
		}

		#endregion // InitialCapacity

		#region CreateArray
		/// <summary>
		/// Creates an array of references to <see cref="Note"/> objects.
		/// </summary>
		/// <returns>An array of references to <see cref="Note"/> objects</returns>
		protected override object[] CreateArray( )
		{
			// Count refreshes the subset first, so the array is sized to the current contents.
			return new Note[ this.Count ];
		}
		#endregion //CreateArray

		#region All
		/// <summary>
		/// Returns an array that contains all the items in the collection.
		/// </summary>
		/// <remarks><p class="body">If the collection is empty then this will return an empty array.</p></remarks>
		public override object[] All
		{
			get
			{
				VerifyCollectionIsUpToDate();
				return base.All;
			}
			set
			{
				// The collection is a derived view; its contents come only from the notes
				// collection.
				throw new NotSupportedException();
			}
		}
		#endregion //All

		#region IndexOf
		/// <summary>
		/// Returns the index of the <see cref="Note"/> object in this collection or -1 if it is not found.
		/// </summary>
		/// <param name="obj">The <see cref="Note"/> object to find</param>
		/// <returns>The index of the <see cref="Note"/> object in this collection or -1 if it is not found.</returns>
		public override int IndexOf(object obj)
		{
			VerifyCollectionIsUpToDate();
			return this.List.IndexOf(obj);
		}
		#endregion //IndexOf		
	
		#endregion // Base Overrides (Protected and Public)
		#endregion //uncommented

		#region uncommented
		#region Methods (Private)

		/// <summary>
		/// Used to verify whether the NotesSubsetCollection is upto-date ...
		/// </summary>
		private void VerifyCollectionIsUpToDate( )
		{
			// The cached subset is rebuilt lazily when the notes collection version changes, or,
			// when filtering by visibility rather than by specific owners, when owner visibility
			// changes; a specific owner list ignores visibility changes.
			if ( notesCollectionVersion != this.owningCalendarInfo.Notes.Version ||
				( specificOwners == null && ! (this.ownersVisibilityVersion == this.owningCalendarInfo.Owners.VersionOwnerVisibility) ) )
			{
				this.InternalClear( );

				// The range is widened to whole days, so a note dated any time on the end date is
				// still included.
				DateTime st = UltraCalendarInfo.ForceEarliestTimeOfDay( this.subsetStartDate );
				DateTime et = UltraCalendarInfo.ForceLatestTimeOfDay( this.subsetEndDate );

				Owner [ ] newOwners = null;
				bool anyOwner = false;

				if ( null == specificOwners )
				{
					// These cases mean every owner qualifies: both visible and hidden owners are
					// asked for, all owners are visible, or no owner is visible. Per-note owner
					// matching is then skipped.
					if ( this.includeVisibleOwners && this.includeNonVisibleOwners || 
						this.includeVisibleOwners && owningCalendarInfo.Owners.Count == owningCalendarInfo.VisibleOwners.Count ||
						this.includeNonVisibleOwners && owningCalendarInfo.VisibleOwners.Count == 0 )
					{
						anyOwner = true;
					}
					else
					{
						newOwners = this.owningCalendarInfo.Owners.CreateArray( 
							this.includeVisibleOwners, this.includeNonVisibleOwners );
					}
				}
				else
					newOwners = specificOwners;

				// An empty owner array yields an empty subset without walking the notes.
				if ( anyOwner || 0 != newOwners.Length )
				{
					foreach ( Note note in this.owningCalendarInfo.Notes )
					{
						// Stopping at the first note past the end date assumes the notes
						// collection is ordered by date.
						if ( note.Date > et )
							break;

						if ( note.Date >= st && note.Date <= et )
						{
							if ( anyOwner )
								this.InternalAdd( note );
							else
							{
								Owner owner = note.Owner;

								bool addIt = false;

								for ( int i = 0; i < newOwners.Length; i++ )
								{
									
									// A note with no owner matches only an owner marked as
									// unassigned.
									if (  null == owner )
									{
										if ( newOwners[i].IsUnassigned )
											addIt = true;									
									}
									else
									{
										if ( newOwners[i] == owner )
											addIt = true;
									}

									if (  addIt )
									{
										// We add the note
										this.InternalAdd( note );
										// Stopping at the first matching owner keeps a note from
										// being added twice when the owner array holds duplicates.
										break;										
									}
								}
							}
						}							
					}
				}

				// The versions are recorded only after the rebuild, so the next access sees the
				// subset as current until either source changes again.
				notesCollectionVersion = this.owningCalendarInfo.Notes.Version;
				ownersVisibilityVersion = this.owningCalendarInfo.Owners.VersionOwnerVisibility;
			}
		}

		#endregion // Methods (Private) 
		#endregion //uncommented

		#region uncommented
		#region Properties


		/// <summary>
		/// Returns a reference to the <see cref="UltraCalendarInfo"/> this subset belongs to.
		/// </summary>
		/// <remarks>
		/// <p class="note">
		/// <b>Note: </b>This property is intended to be used at design-time primarily so that the
		/// associated <see cref="UltraCalendarInfo"/> object can be accessed in a type editor.
		/// </p>
		/// </remarks>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Browsable(false)
		, EditorBrowsable(EditorBrowsableState.Advanced) ]
		public UltraCalendarInfo CalendarInfo
		{
			get
			{
				return this.owningCalendarInfo;
			}
		}

		#endregion // Properties 
		#endregion //uncommented
		#region uncommented
		#region RemoveAt
		/// <summary>
		/// Removes a specified note from the underlying <see cref="UltraCalendarInfo.Notes"/> collection.
		/// </summary>
		/// <param name="index">Zero-based collection index.</param>
		public void RemoveAt(int index)
		{
			// Like the other members this refreshes before indexing, so the index refers to the
			// current contents.
			this.VerifyCollectionIsUpToDate();
			Note note = (Note) this.GetItem(index); 

			this.owningCalendarInfo.Notes.Remove(note);

			// Removing from the cache as well keeps it in step, although the version change from
			// removing the note forces a rebuild on the next access anyway.
			this.InternalRemove( index );
		}
		#endregion //RemoveAt	
	
		#region Remove
		/// <summary>
		/// Removes a specific note from the underlying <see cref="UltraCalendarInfo.Notes"/> collection.
		/// </summary>
		/// <param name="value"><see cref="Note"/> to remove.</param>
		public void Remove(Note value)
		{
			this.VerifyCollectionIsUpToDate();

			this.owningCalendarInfo.Notes.Remove(value);

			this.InternalRemove( value );
		}
		#endregion //Remove	
	
		#region this[int index] [Default indexer]

		/// <summary>
		/// Returns the <see cref="Note"/> from the  collection at the specified index.
		/// </summary>
		public Note this[int index]  
		{ 
			get
			{
				this.VerifyCollectionIsUpToDate();
				return (Note) this.GetItem( index ); 
			}
		}

		#endregion [Default indexer]
		#endregion //uncommented

		#region uncommented
		#region ToString
		/// <summary>
		/// Returns the item count represented by this object (e.g. "Count: 12")
		/// </summary>
		/// <returns>A string containing the item count.</returns>
		public override string ToString()
		{
			return "Count: " + this.Count.ToString();
		}
		#endregion //ToString	
	
		#region Clear
		/// <summary>
		/// Removes all of the <see cref="Note"/>s from the underlying <see cref="UltraCalendarInfo.Notes"/> collection.
		/// </summary>
		public void Clear( )
		{
			this.VerifyCollectionIsUpToDate();

			// Walking backwards removes the notes from the underlying collection highest index
			// first.
			for ( int i = this.Count -1; i >= 0; i-- )
			{
				// The indexer refreshes the cache each time, and each removal changes the notes
				// version, so the subset is rebuilt per step; the backward walk keeps index i
				// valid as it shrinks.
				this.owningCalendarInfo.Notes.Remove( this[ i ] );
			}

			// And clear the cache AFTER we do the removing of the notes
			//
			this.InternalClear( );
		}
		#endregion //Clear	

		#region GetEnumerator

		/// <summary>
		/// Returns an enumerator that can be used to iterate through the collection.
		/// </summary>
		/// <returns>A NotesSubsetEnumerator.</returns>
		public NotesSubsetEnumerator GetEnumerator() // non-standard implementation
		{
			VerifyCollectionIsUpToDate();
			return new NotesSubsetEnumerator(this);
		}

		#endregion GetEnumerator
		#endregion //uncommented
		#region uncommented
		#region IsReadOnly
		/// <summary>
		/// Indicates if the collection is read-only ...
		/// </summary>
		public override bool IsReadOnly
		{
			get
			{
				// Read-only refers to the list interface; RemoveAt, Remove and Clear still delete
				// notes from the underlying collection.
				return true;
			}
		}
		#endregion //IsReadOnly	
	

		#region CopyTo
		/// <summary>
		/// Copies the collection starting at the arrays index
		/// </summary>
		/// <param name="array">the destination array</param>
		/// <param name="index">zero-based start index</param>
		public override void CopyTo( Array array, int index )
		{
			VerifyCollectionIsUpToDate();
			base.CopyTo( array, index);
		}
		#endregion //CopyTo

		#region CopyTo (typed)
		/// <summary>
		/// Copies the collection starting at the arrays index
		/// </summary>
		/// <param name="array">the destination array</param>
		/// <param name="index">zero-based start index</param>
		public void CopyTo( Note[] array, int index )
		{
			this.CopyTo( (Array)array, index );
		}
		#endregion //CopyTo (Typed)
		#endregion //uncommented
	}
}
