using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Shared
{
	/// <summary>
	/// Base of the sub objects that hold their items by key in a <see cref="Dictionary{TKey, TValue}"/>.
	/// </summary>
	[Serializable()]
	public abstract class SubObjectsDictionaryBase<TKey, TValue> : SubObjectBase, IEnumerable
	{
		[NonSerialized()]
		private Dictionary<TKey, TValue> dictionary;

		#region Properties

		/// <summary>
		/// The key-value pairs, made on first use with <see cref="InitialCapacity"/>.
		/// </summary>
		protected virtual Dictionary<TKey, TValue> Dictionary
		{
			get
			{
				if ( this.dictionary == null )
					this.dictionary = new Dictionary<TKey, TValue>( Math.Max( 0, this.InitialCapacity ) );

				return this.dictionary;
			}
		}

		/// <summary>
		/// The capacity the dictionary starts with.
		/// </summary>
		protected virtual int InitialCapacity
		{
			get { return 0; }
		}

		/// <summary>
		/// True when items may not be added or removed.
		/// </summary>
		public abstract bool IsFixedSize { get; }

		/// <summary>
		/// True when the items may not be replaced.
		/// </summary>
		public abstract bool IsReadOnly { get; }

		/// <summary>
		/// The number of items.
		/// </summary>
		public int Count
		{
			get { return this.Dictionary.Count; }
		}

		/// <summary>
		/// The keys of the items.
		/// </summary>
		public ICollection<TKey> Keys
		{
			get { return this.Dictionary.Keys; }
		}

		/// <summary>
		/// The item with the key <paramref name="key"/>.
		/// </summary>
		public virtual TValue this[TKey key]
		{
			get { return this.GetValue( key ); }
			set { this.Dictionary[key] = value; }
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Returns the item with the key <paramref name="key"/>; throws when there is none.
		/// </summary>
		public virtual TValue GetValue( TKey key )
		{
			return this.Dictionary[key];
		}

		/// <summary>
		/// True when there is an item with the key <paramref name="key"/>.
		/// </summary>
		public bool ContainsKey( TKey key )
		{
			return this.Dictionary.ContainsKey( key );
		}

		/// <summary>
		/// Gets the item with the key <paramref name="key"/>; false when there is none.
		/// </summary>
		public bool TryGetValue( TKey key, out TValue value )
		{
			return this.Dictionary.TryGetValue( key, out value );
		}

		/// <summary>
		/// Resets the properties of <paramref name="value"/> to their initial values.
		/// </summary>
		protected abstract void ResetValue( TValue value );

		/// <summary>
		/// Removes the item with the key <paramref name="key"/>.
		/// </summary>
		protected void InternalRemove( TKey key )
		{
			this.Dictionary.Remove( key );
		}

		/// <summary>
		/// Removes all items.
		/// </summary>
		protected void InternalClear()
		{
			this.Dictionary.Clear();
		}

		/// <summary>
		/// Disposes the items that are disposable and removes all items.
		/// </summary>
		protected void DisposeValues()
		{
			if ( this.dictionary == null )
				return;

			foreach ( TValue value in new List<TValue>( this.dictionary.Values ) )
			{
				IDisposable disposable = value as IDisposable;
				if ( disposable != null )
					disposable.Dispose();
			}

			this.dictionary.Clear();
		}

		/// <summary>
		/// Returns an enumerator over the items.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return this.Dictionary.Values.GetEnumerator();
		}

		#endregion // Methods
	}
}
