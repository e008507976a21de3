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

		public virtual bool IsReadOnly
		{
			get { return false; }
		}

		// The adapters hand out their items by index; items are replaced only through Clear and Add.
		public abstract object this[int index]
		{
			get;
		}

		object IList.this[int index]
		{
			get { return this[index]; }
			set { throw new NotSupportedException( ); }
		}

		public abstract void RemoveAt( int index );

		public virtual void Insert( int index, object value )
		{
			throw new NotSupportedException( );
		}

		public virtual void Remove( object value )
		{
			int index = this.IndexOf( value );
			if ( index >= 0 )
				this.RemoveAt( index );
		}

		public virtual bool Contains( object value )
		{
			return this.IndexOf( value ) >= 0;
		}

		public abstract void Clear( );

		public virtual int IndexOf( object value )
		{
			for ( int i = 0, count = this.Count; i < count; i++ )
			{
				if ( this[i] == value )
					return i;
			}

			return -1;
		}

		public abstract int Add( object value );

		public virtual bool IsFixedSize
		{
			get { return false; }
		}

		public virtual bool IsSynchronized
		{
			get { return false; }
		}

		public abstract int Count
		{
			get;
		}

		public virtual void CopyTo( Array array, int index )
		{
			for ( int i = 0, count = this.Count; i < count; i++ )
				array.SetValue( this[i], index + i );
		}

		public virtual object SyncRoot
		{
			get { return this; }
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
