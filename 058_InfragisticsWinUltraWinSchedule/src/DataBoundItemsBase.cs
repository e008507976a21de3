using System;
using System.Collections;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A base class for lists returned by IDataBoundItem objects.
	/// </summary>
	internal abstract class DataBoundItemsBase : IList
	{
		/// <summary>
		/// Marks all the items in the list as dirty which forces each item to fetch latest data from the underlying 
		/// data source.
		/// </summary>
		/// <param name="dirtyEveryItem">True to mark all the items as dirty. False to do a partial dirty which involves going through each item
		/// and checking its Index property against the underlying data source's item at that index and dirtying the item if it doesn't.</param>
		public abstract void DirtyList( bool dirtyEveryItem );

		public abstract bool IsReadOnly
		{
			get;
		}

		public abstract object this[int index]
		{
			get;
			set;
		}

		public abstract void RemoveAt( int index );

		public abstract void Insert( int index, object value );

		public abstract void Remove( object value );

		public abstract bool Contains( object value );

		public abstract void Clear( );

		public abstract int IndexOf( object value );

		public abstract int Add( object value );

		public abstract bool IsFixedSize
		{
			get;
		}

		public abstract bool IsSynchronized
		{
			get;
		}

		public abstract int Count
		{
			get;
		}

		public abstract void CopyTo( Array array, int index );

		public abstract object SyncRoot
		{
			get;
		}

		public abstract IEnumerator GetEnumerator( );

		// This method is used during full synchronization. 
		// 
		internal virtual void Add_FullSynchronization( object value )
		{
			this.Add( value );
		}
	}
}
