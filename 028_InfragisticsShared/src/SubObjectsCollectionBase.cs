using System;
using System.Collections;

namespace Infragistics.Shared
{
	#region DisposableObjectCollectionBase

	/// <summary>
	/// Base of the collections of sub objects: keeps the items in an <see cref="ArrayList"/> that the
	/// derived collections fill through the Internal* methods.
	/// </summary>
	[Serializable()]
	public abstract class DisposableObjectCollectionBase : SubObjectBase, ICollection
	{
		[NonSerialized()]
		private ArrayList list;

		#region Properties

		/// <summary>
		/// The list of items, made on first use with <see cref="InitialCapacity"/>.
		/// </summary>
		protected internal ArrayList List
		{
			get
			{
				if ( this.list == null )
					this.list = new ArrayList( Math.Max( 0, this.InitialCapacity ) );

				return this.list;
			}
		}

		/// <summary>
		/// The capacity the list starts with.
		/// </summary>
		protected virtual int InitialCapacity
		{
			get { return 4; }
		}

		/// <summary>
		/// The number of items.
		/// </summary>
		public virtual int Count
		{
			get { return this.list == null ? 0 : this.list.Count; }
		}

		/// <summary>
		/// True when the user may not add or remove items.
		/// </summary>
		public abstract bool IsReadOnly { get; }

		/// <summary>
		/// The items as an array made by <see cref="CreateArray"/>; setting it replaces the items.
		/// </summary>
		public virtual object[] All
		{
			get
			{
				object[] array = this.CreateArray();
				this.CopyTo( array, 0 );
				return array;
			}
			set
			{
				this.InternalClear();

				if ( value != null )
				{
					foreach ( object item in value )
						this.InternalAdd( item );
				}
			}
		}

		/// <summary>
		/// False: the collection is not synchronized.
		/// </summary>
		public bool IsSynchronized
		{
			get { return false; }
		}

		/// <summary>
		/// The object to lock on.
		/// </summary>
		public object SyncRoot
		{
			get { return this; }
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Returns the item at <paramref name="index"/>.
		/// </summary>
		public virtual object GetItem( int index )
		{
			return this.List[index];
		}

		/// <summary>
		/// Returns the index of <paramref name="obj"/>, or -1.
		/// </summary>
		public virtual int IndexOf( object obj )
		{
			return this.list == null ? -1 : this.list.IndexOf( obj );
		}

		/// <summary>
		/// True when <paramref name="obj"/> is in the collection.
		/// </summary>
		public virtual bool Contains( object obj )
		{
			return this.IndexOf( obj ) >= 0;
		}

		/// <summary>
		/// Copies the items into <paramref name="array"/> from <paramref name="index"/> on.
		/// </summary>
		public virtual void CopyTo( Array array, int index )
		{
			for ( int i = 0, count = this.Count; i < count; i++ )
				array.SetValue( this.GetItem( i ), index + i );
		}

		/// <summary>
		/// Makes the array that <see cref="All"/> returns; derived collections return an array of their item type.
		/// </summary>
		protected virtual object[] CreateArray()
		{
			return new object[this.Count];
		}

		/// <summary>
		/// Adds <paramref name="item"/> at the end and returns its index.
		/// </summary>
		protected internal virtual int InternalAdd( object item )
		{
			return this.List.Add( item );
		}

		/// <summary>
		/// Inserts <paramref name="item"/> at <paramref name="index"/>.
		/// </summary>
		protected internal virtual void InternalInsert( int index, object item )
		{
			this.List.Insert( index, item );
		}

		/// <summary>
		/// Removes <paramref name="item"/>.
		/// </summary>
		protected internal virtual void InternalRemove( object item )
		{
			if ( this.list != null )
				this.list.Remove( item );
		}

		/// <summary>
		/// Removes the item at <paramref name="index"/>.
		/// </summary>
		protected internal void InternalRemove( int index )
		{
			this.InternalRemove( this.List[index] );
		}

		/// <summary>
		/// Removes all items.
		/// </summary>
		protected internal virtual void InternalClear()
		{
			if ( this.list != null )
				this.list.Clear();
		}

		/// <summary>
		/// Returns an enumerator over the items.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return new DisposableObjectEnumeratorBase( this );
		}

		#endregion // Methods
	}

	#endregion // DisposableObjectCollectionBase

	#region DisposableObjectEnumeratorBase

	/// <summary>
	/// Enumerates a <see cref="DisposableObjectCollectionBase"/> through its Count and GetItem.
	/// </summary>
	public class DisposableObjectEnumeratorBase : IEnumerator, IDisposable
	{
		private DisposableObjectCollectionBase collection;
		private int index = -1;

		/// <summary>
		/// Creates an enumerator over <paramref name="collection"/>.
		/// </summary>
		public DisposableObjectEnumeratorBase( DisposableObjectCollectionBase collection )
		{
			this.collection = collection;
		}

		/// <summary>
		/// The current item.
		/// </summary>
		public object Current
		{
			get
			{
				if ( this.collection == null || this.index < 0 || this.index >= this.collection.Count )
					throw new InvalidOperationException();

				return this.collection.GetItem( this.index );
			}
		}

		/// <summary>
		/// Moves to the next item; false at the end.
		/// </summary>
		public bool MoveNext()
		{
			if ( this.collection == null || this.index >= this.collection.Count )
				return false;

			this.index++;
			return this.index < this.collection.Count;
		}

		/// <summary>
		/// Moves back before the first item.
		/// </summary>
		public virtual void Reset()
		{
			this.index = -1;
		}

		/// <summary>
		/// Releases the collection.
		/// </summary>
		public virtual void Dispose()
		{
			this.collection = null;
		}
	}

	#endregion // DisposableObjectEnumeratorBase

	#region SubObjectsCollectionBase

	/// <summary>
	/// Base of the collections of sub objects that a control or component owns.
	/// </summary>
	[Serializable()]
	public abstract class SubObjectsCollectionBase : DisposableObjectCollectionBase
	{
	}

	#endregion // SubObjectsCollectionBase

	#region KeyedSubObjectsCollectionBase

	/// <summary>
	/// A collection of sub objects that finds its items by key (case-insensitive) as well as by index.
	/// </summary>
	[Serializable()]
	public abstract class KeyedSubObjectsCollectionBase : SubObjectsCollectionBase
	{
		#region Properties

		/// <summary>
		/// True when two items may have the same key. False by default.
		/// </summary>
		public virtual bool AllowDuplicateKeys
		{
			get { return false; }
		}

		/// <summary>
		/// True when an item may have a null or empty key. True by default.
		/// </summary>
		public virtual bool AllowEmptyKeys
		{
			get { return true; }
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// True when an item has the key <paramref name="key"/>.
		/// </summary>
		public bool Exists( string key )
		{
			return this.IndexOf( key ) >= 0;
		}

		/// <summary>
		/// Returns the index of the item with the key <paramref name="key"/>, or -1.
		/// </summary>
		public int IndexOf( string key )
		{
			if ( key == null || key.Length == 0 )
				return -1;

			for ( int i = 0, count = this.Count; i < count; i++ )
			{
				IKeyedSubObject item = this.GetItem( i ) as IKeyedSubObject;

				if ( item != null && string.Compare( item.Key, key, StringComparison.OrdinalIgnoreCase ) == 0 )
					return i;
			}

			return -1;
		}

		/// <summary>
		/// Returns the item with the key <paramref name="key"/>; throws when there is none.
		/// </summary>
		public object GetItem( string key )
		{
			int index = this.IndexOf( key );

			if ( index < 0 )
				throw new ArgumentException( string.Format( "Key not found: '{0}'", key ), "key" );

			return this.GetItem( index );
		}

		/// <summary>
		/// Throws when another item than <paramref name="ignoreObject"/> already has the key <paramref name="key"/>.
		/// </summary>
		/// <summary>Throws when an item of the collection has <paramref name="key"/>.</summary>
		protected void ValidateKeyDoesNotExist( string key )
		{
			this.ValidateKeyDoesNotExist( key, null );
		}

		protected virtual void ValidateKeyDoesNotExist( string key, IKeyedSubObject ignoreObject )
		{
			int index = this.IndexOf( key );

			if ( index >= 0 && this.GetItem( index ) != ignoreObject )
				throw new ArgumentException( string.Format( "Key already exists: '{0}'", key ), "key" );
		}

		/// <summary>
		/// Checks the key <paramref name="key"/> that <paramref name="item"/> is to have in this collection.
		/// </summary>
		internal void ValidateKey( string key, IKeyedSubObject item )
		{
			if ( key == null || key.Length == 0 )
			{
				if ( !this.AllowEmptyKeys )
					throw new ArgumentException( "The key may not be empty.", "key" );

				return;
			}

			if ( !this.AllowDuplicateKeys )
				this.ValidateKeyDoesNotExist( key, item );
		}

		/// <summary>
		/// Adds <paramref name="item"/> after checking its key.
		/// </summary>
		protected internal override int InternalAdd( object item )
		{
			this.OnAdding( item );
			return base.InternalAdd( item );
		}

		/// <summary>
		/// Inserts <paramref name="item"/> after checking its key.
		/// </summary>
		protected internal override void InternalInsert( int index, object item )
		{
			this.OnAdding( item );
			base.InternalInsert( index, item );
		}

		/// <summary>
		/// Removes <paramref name="item"/>; it no longer checks its key against this collection.
		/// </summary>
		protected internal override void InternalRemove( object item )
		{
			base.InternalRemove( item );

			KeyedSubObjectBase keyed = item as KeyedSubObjectBase;
			if ( keyed != null && keyed.primaryCollection == this )
				keyed.primaryCollection = null;
		}

		/// <summary>
		/// Removes all items.
		/// </summary>
		protected internal override void InternalClear()
		{
			for ( int i = 0, count = this.Count; i < count; i++ )
			{
				KeyedSubObjectBase keyed = this.GetItem( i ) as KeyedSubObjectBase;
				if ( keyed != null && keyed.primaryCollection == this )
					keyed.primaryCollection = null;
			}

			base.InternalClear();
		}

		private void OnAdding( object item )
		{
			IKeyedSubObject keyedItem = item as IKeyedSubObject;
			if ( keyedItem == null )
				return;

			this.ValidateKey( keyedItem.Key, keyedItem );

			KeyedSubObjectBase keyed = item as KeyedSubObjectBase;
			if ( keyed != null && keyed.primaryCollection == null )
				keyed.primaryCollection = this;
		}

		#endregion // Methods
	}

	#endregion // KeyedSubObjectsCollectionBase
}
