using System;
using System.Diagnostics;
using System.Text;
using System.Runtime.Serialization;
using System.Collections;
using System.ComponentModel;
using System.Security.Permissions;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A collection class which contains <see cref="Holiday"/>s.
	/// </summary>
	[Serializable()]
	public class HolidaysCollection : SubObjectsCollectionBase,
									   ISerializable,
									   IComparer,
                                       IDeserializationCallback
	{
		#region Private Members

		private UltraCalendarInfo			owningCalendarInfo = null;

		private int							initialCapacity = 50;

		private int							collectionVersion = 1;

		// When we're sorting, we store the collectionVersion of the sort so that we don't
		// need to resort.  Start it off at -1 since we want to sort the first time we need
		// to access the indexed property
		//
		private int							sortVersion = -1;

		private ArrayList deserializedItems = null;

		private int internalCounter = Int32.MinValue;

		#endregion // Private Members

		#region Constructors

        internal HolidaysCollection(int initialCapacity)
		{
			this.initialCapacity = initialCapacity;
		}

		internal HolidaysCollection( UltraCalendarInfo owningCalendarInfo )
		{
			this.owningCalendarInfo = owningCalendarInfo;
		}

		#endregion // Constructors

		#region De-Serializing ctor

		/// <summary>
		/// Constructor used during de-serialization.
		/// </summary>
		protected HolidaysCollection( SerializationInfo info,
									StreamingContext context )
		{
			// The holidays are kept in deserializedItems and added in OnDeserialization, once the
			// whole object graph is available.
			SerializationInfoEnumerator enumerator = info.GetEnumerator( );

			while ( enumerator.MoveNext( ) )
			{
				SerializationEntry entry = enumerator.Current;

				// Entries whose type is Holiday or derives from it are treated as items. Their
				// names, the indexes written by GetObjectData, are not used here.
				if ( entry.ObjectType == typeof(Holiday) ||
					 entry.ObjectType.IsSubclassOf( typeof(Holiday) ) )
				{
					Holiday tmpItem = (Holiday)Utils.DeserializeProperty( entry,  typeof( Holiday ), null );

					if ( null != tmpItem )
					{
						if ( null == this.deserializedItems )
							this.deserializedItems = new System.Collections.ArrayList( this.initialCapacity );

						this.deserializedItems.Add( tmpItem );
					}
				}
				else
				{
					switch ( entry.Name )
					{
						case "Count":
							// Take the max of the current capacity and the value read.
							//
							this.initialCapacity = Math.Max( initialCapacity, (int)Utils.DeserializeProperty( entry,  typeof( int ), this.initialCapacity) );
							break;
						case "Tag":
							this.DeserializeTag( entry );
							break;
						default:
						{
							Debug.Assert(false, "Invalid entry in HolidaysCollection de-serialization ctor" );
							break;
						}
					}
				}
			}
		}

		#endregion // De-Serializing ctor

		#region ISerializable implementation

		[ SecurityPermissionAttribute(SecurityAction.LinkDemand,Flags = SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Writing through the indexer stores the items in sorted order. Count and Tag are
			// written under fixed names that the deserializing constructor looks for.
			Utils.SerializeProperty( info, "Count", this.Count );

			for ( int i = 0; i < this.Count; i++ )
			{
				Utils.SerializeProperty( info, i.ToString(), this[i] );
			}

			this.SerializeTag( info );
		}

		#endregion // ISerializable implementation

		#region Version

		internal int Version
		{
			get
			{
				return this.collectionVersion;
			}
		}

		/// <summary>
		/// Any change to the version makes the next Sort run again. Wrapping from MaxValue to
		/// MinValue keeps the increment from overflowing. A stale sortVersion can match only after
		/// 2^32 changes.
		/// </summary>
		private void CollectionChanged()
		{
			// Wrap the version around int.MaxValue to int.MinValue.
			// 
			if ( int.MaxValue == this.collectionVersion )
				this.collectionVersion = int.MinValue;
			else
				this.collectionVersion++;
		}

		#endregion // Version

		#region InitCalendarInfo

		internal void InitCalendarInfo( UltraCalendarInfo calendarInfo )
		{
			this.owningCalendarInfo = calendarInfo;

			// Enumerating first sorts the collection and then hands each holiday the new owner.
			// The enumerator is disposed even if a holiday throws.
			HolidayEnumerator en = this.GetEnumerator( );
			try
			{
				while ( en.MoveNext( ) )
				{
					Holiday holiday = en.Current;
					holiday.InitCalendarInfo( calendarInfo );
				}
			}
			finally
			{
				IDisposable disp = en as IDisposable;
				if ( null != disp )
					disp.Dispose( );
			}
		}

		#endregion // InitCalendarInfo

		#region Indexer

		/// <summary>
		/// Accesses the <see cref="Holiday"/> at specified position in collection.
		/// </summary>
		public Holiday this[int index]
		{
			get
			{
				this.Sort( );
				return (Holiday)this.GetItem( index );
			}
		}

		#endregion // Indexer

		#region ToString

		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		public override string ToString( )
		{
			return "Count: " + this.Count.ToString( );
		}

		#endregion // ToString

		#region InitialCapacity

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable( false )]
		protected override int InitialCapacity
		{
			get
			{
				return this.initialCapacity;
			}
		}

		#endregion // InitialCapacity

		#region CalendarInfo

		/// <summary>
		/// Returns the associated UltraCalendarInfo instance.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable( false )]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public UltraCalendarInfo CalendarInfo
		{
			get
			{
				return this.owningCalendarInfo;
			}
		}

		#endregion // CalendarInfo

		#region Add

		/// <summary>
		/// Adds a new Holiday to this collection.
		/// </summary>
		/// <param name="startDate">The starting date for this Holiday.</param>
		/// <param name="name">The name for this Holiday.</param>
		/// <returns>The added Holiday.</returns>
		public Holiday Add( DateTime startDate, string name )
		{
			return this.Add( startDate, 1, name );
		}

		/// <summary>
		/// Adds a new Holiday to this collection.
		/// </summary>
		/// <param name="startDate">The starting date for this Holiday.</param>
		/// <param name="numberOfDays">The number of days this Holiday spans.</param>
		/// <param name="name">The name for this Holiday.</param>
		/// <returns>The added Holiday.</returns>
		public Holiday Add( DateTime startDate, int numberOfDays, string name )
		{
			Holiday newHoliday = new Holiday( this.owningCalendarInfo,
									   		   startDate,
									           numberOfDays,
									           name );

			// BeforeHolidayAdded can cancel the add. In that case the holiday that was built is
			// disposed and null is returned, and AfterHolidayAdded is not raised. Both paths go
			// through owningCalendarInfo, so that field has to be set.
			CancelableHolidayEventArgs e = new CancelableHolidayEventArgs( newHoliday );
			this.owningCalendarInfo.FireBeforeHolidayAdded( e );

			if ( e.Cancel )
			{
				newHoliday.Dispose( );
				return null;
			}
			else
			{
				AddHolidayHelper( newHoliday );

				HolidayEventArgs e2 = new HolidayEventArgs( newHoliday );
				this.owningCalendarInfo.FireAfterHolidayAdded( e2 );

				return newHoliday;
			}
		}

		internal int AddHolidayHelper( Holiday Holiday )
		{
			Holiday.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			// The handler is hooked up before the item is added, so changes that come during or
			// after the add still reach OnSubObjectPropChanged.
			int returnValue = base.InternalAdd( Holiday );

			// OriginalIndex counts up from Int32.MinValue and stops at Int32.MaxValue instead of
			// wrapping. A wrap would put newer items ahead of older ones in the tie-break. Once
			// the counter reaches its cap, later items share that value.
			Holiday.OriginalIndex = internalCounter;
			if ( this.internalCounter < Int32.MaxValue )
				this.internalCounter++;

			this.CollectionChanged( );
			this.NotifyPropChange( PropertyIds.Holiday );

			return returnValue;
		}

		#endregion // Add

		#region Clear

		/// <summary>
		/// Removes all the Holidays from this collection.
		/// </summary>
		public void Clear()
		{
			// Each holiday is unhooked and disposed before the list is emptied, so the handlers do
			// not leave removed items attached to this collection.
			for ( int i = 0; i < this.Count; i++ )
			{
				this[i].SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this[i].Dispose( );
			}

			base.InternalClear();

			this.CollectionChanged( );
			this.NotifyPropChange( PropertyIds.Holiday );
		}

		#endregion // Clear

		#region Remove

		/// <summary>
		/// Removes a Holiday at the specified index.
		/// </summary>
		/// <param name="index">The index of the Holiday to remove.</param>
		public void RemoveAt(int index)
		{
			// The index refers to the sorted order, because the indexer sorts before it looks up
			// the item.
			this.Remove( this[index] );
		}

		/// <summary>
		/// Removes the specifed Holiday from this collection
		/// </summary>
		/// <param name="value">The Holiday to remove from the collection</param>
		public void Remove( Holiday value )
		{
			if ( null == value )
				throw new ArgumentNullException( SR.GetString( "LE_ArgumentNullException_5") );

			CancelableHolidayEventArgs e = new CancelableHolidayEventArgs( value );
			// Cancelling here leaves the collection unchanged, and AfterHolidayRemoved is not
			// raised.
			this.owningCalendarInfo.FireBeforeHolidayRemoved( e );

			if ( e.Cancel )
				return;

			// The holiday is deselected before it is unhooked and disposed, so the selection does
			// not keep a reference to a holiday that has been removed.
			if ( !value.Disposed && value.Selected )
				value.Selected = false;

			value.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			base.InternalRemove( value );
			value.Dispose( ); 

			this.CollectionChanged( );
			this.NotifyPropChange( PropertyIds.Holiday );

			EventArgs e2 = new EventArgs( );
			this.owningCalendarInfo.FireAfterHolidayRemoved( e2 );
		}

		#endregion // Remove

		#region GetEnumerator

		/// <summary>
		/// Returns a HolidayEnumerator for this collection.
		/// </summary>
		public HolidayEnumerator GetEnumerator()
		{
			this.Sort( );
			return new HolidayEnumerator(this);
		}

		#endregion // GetEnumerator

		#region IsReadOnly

		/// <summary>
		/// Returns false.
		/// </summary>
		public override bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		#endregion // IsReadOnly

		#region Property Change Handling

		/// <summary>
		/// Notification that a property of an object in this collection has changed.
		/// </summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChangeInfo )
		{
			// Need to sort again when the HolidayStartDate changes.
			//
			if ( propChangeInfo.PropId is PropertyIds )
			{
				PropertyIds id = (PropertyIds)propChangeInfo.PropId;
				switch ( id )
				{
					// Only a StartDate change marks the collection as changed and forces a
					// re-sort. Other property changes are just forwarded.
					case PropertyIds.StartDate:
						this.CollectionChanged( );
						break;
				}
			}

			// Forward notification to any listeners of ObjectChanged
			//
			this.NotifyPropChange( PropertyIds.Holiday, propChangeInfo );
		}

		#endregion // Property Change Handling

		#region IComparer Implementation

		int IComparer.Compare( object x, object y )
		{
			// A null sorts before any non-null value. Two references to the same object compare as
			// equal before the type check, and a non-Holiday argument throws.
			if ( null == x && null == y )
				return 0;
			else if ( null == x )
			{
				return -1;
			}
			else if ( null == y )
			{
				return 1;
			}

			Holiday p1 = x as Holiday;
			Holiday p2 = y as Holiday;

			if ( p1 == p2 )
				return 0;

			if ( null == p1 || null == p2 )
				throw new ArgumentException( SR.GetString("LE_ArgumentException_11") );

			// Need to sort based on the holiday start and end dates.
			//
			if ( p1.StartDate < p2.StartDate )
				return -1;
			else if ( p1.StartDate > p2.StartDate )
				return 1;
			else
			{
				// When the start dates are the same, sort based on the end dates.
				//
				if ( p1.EndDate < p2.EndDate )
					return 1;
				else if ( p1.EndDate > p2.EndDate )
					return -1;
				else
				{
					// Same start and end: OriginalIndex decides, so equal holidays keep the order
					// they were added in, because List.Sort itself is not stable.
					return p1.OriginalIndex.CompareTo( p2.OriginalIndex );
				}
			}
		}

		#endregion // IComparer Implementation

		#region Sort

		internal void Sort( )
		{
			// Every read path (indexer, enumerator, All, IndexOf, CopyTo) calls Sort, so the list
			// is only re-sorted when something has changed since the last sort.
			if ( this.sortVersion == this.collectionVersion )
				return;

			List.Sort( this );

			this.sortVersion = this.collectionVersion;
		}
		
		#endregion // Sort		

		#region CopyTo

		/// <summary>
		/// Copies the elements of the collection to a System.Array
		/// </summary>
		public override void CopyTo( 
			System.Array array,		// The one-dimensional System.Array object that is the destination of the elements copied from Infragistics.Shared.SubObjectsCollectionBase.
			int index				// The zero-based index in array at which copying begins.
			)
		{
			Sort();
			base.CopyTo( array, index );
		}

		#endregion // CopyTo

		#region CreateArray

		/// <summary>
		/// Creates an array
		/// </summary>
		/// <returns>An object array</returns>
		protected override object[] CreateArray() 
		{
			return new Holiday[this.Count];
		}

		#endregion // CreateArray

		#region All

		/// <summary>
		/// Returns array of all items in the collection.
		/// </summary>
		[Browsable(false)]
		public override object[] All
		{
			get
			{
				this.Sort( );
				return base.All;
			}
			// All cannot be set. Items have to go in through Add.
			set
			{
				// Use the Add(object) method of this collection to add
				// objects instead of this member.
				// 
				throw new NotSupportedException( );
			}
		}

		#endregion // All

		#region IndexOf

		/// <summary>
		/// Returns index of the passed in object.
		/// </summary>
		public override int IndexOf( object obj ) 
		{
			Sort( );
			return List.IndexOf( obj );
		}

		#endregion // IndexOf

		#region CopyTo Strongly Typed

		/// <summary>
		/// Copies the elements of the inner list to array.
		/// </summary>
		/// <param name="array">
		/// An HolidayCollection to copy to.
		/// </param>
		/// <param name="index">
		/// The index in array where copying begins.
		/// </param>
		public void CopyTo(Holiday[] array, int index)
		{
			this.CopyTo( (System.Array)array, index );
		}

		#endregion // CopyTo Strongly Typed

		#region IDeserializationCallback Implementation

		void IDeserializationCallback.OnDeserialization( object sender )
		{
			if ( this.deserializedItems != null )
			{
				// The deserialized items are sorted before being added, and AddHolidayHelper hands
				// out OriginalIndex values in this sorted order. Ties that were saved in date
				// order therefore keep that order after reloading.
				this.deserializedItems.Sort( this );

				// Now since the OriginalIndex task are attached to the holidays and we've already sorted
				// them and assigned them original indeces. While adding we can just add them directly.
				//
				foreach ( object tmpHoliday in this.deserializedItems )
					this.AddHolidayHelper( tmpHoliday as Holiday );

				// Clearing the list makes any later callback do nothing, so the items are not
				// added twice.
				this.deserializedItems = null;
			}
		}

		#endregion // IDeserializationCallback Implementation
	}

	/// <summary>
	/// An enumerator class used to enumerate a collection of Holidays.
	/// A collection should extend from <see cref="Infragistics.Shared.DisposableObjectCollectionBase"/> to get strongly
	/// typed <see cref="Holiday"/> as the return result of this.Current property of the 
	/// returned enumerator.
	/// </summary>
	public class HolidayEnumerator : DisposableObjectEnumeratorBase
	{
		internal HolidayEnumerator(HolidaysCollection holidays) : base( holidays )
		{
		}

		internal HolidayEnumerator(SelectedHolidaysCollection holidays) : base( holidays )
		{
		}

		/// <summary>
		/// A Holiday instance which represents the item in the collection at the current 
		/// position of the enumerator.
		/// </summary>
		[Browsable(false)]
		public Holiday Current
		{
			get
			{
				return (Holiday)((IEnumerator)this).Current;
			}
		}
	}
}
