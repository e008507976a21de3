using System;
using System.ComponentModel;

namespace Infragistics.Shared
{
	/// <summary>
	/// An object with a string key, by which a <see cref="KeyedSubObjectsCollectionBase"/> finds it.
	/// </summary>
	public interface IKeyedSubObject
	{
		/// <summary>
		/// The key of the object.
		/// </summary>
		string Key { get; set; }
	}

	/// <summary>
	/// A sub object with a key. Setting the key checks it against the keyed collection that holds the
	/// object and reports the change with <see cref="SubObjectBase.NotifyId.Key"/>.
	/// </summary>
	[Serializable()]
	public abstract class KeyedSubObjectBase : SubObjectBase, IKeyedSubObject
	{
		#region Member Variables

		private string key;

		[NonSerialized()]
		internal KeyedSubObjectsCollectionBase primaryCollection;

		#endregion // Member Variables

		#region Constructors

		/// <summary>
		/// Creates an object without a key.
		/// </summary>
		protected KeyedSubObjectBase()
		{
		}

		/// <summary>
		/// Creates an object with the key <paramref name="key"/>.
		/// </summary>
		protected KeyedSubObjectBase( string key )
		{
			this.key = key;
		}

		#endregion // Constructors

		#region Key

		/// <summary>
		/// The key by which the collection that holds this object finds it.
		/// </summary>
		[Localizable( true )]
		public virtual string Key
		{
			get { return this.key; }
			set
			{
				if ( value == this.key )
					return;

				if ( this.primaryCollection != null )
					this.primaryCollection.ValidateKey( value, this );

				this.key = value;
				this.NotifyPropChange( NotifyId.Key );
			}
		}

		/// <summary>
		/// True when the key is set.
		/// </summary>
		public virtual bool ShouldSerializeKey()
		{
			return this.key != null && this.key.Length > 0;
		}

		/// <summary>
		/// Clears the key.
		/// </summary>
		public void ResetKey()
		{
			this.Key = null;
		}

		#endregion // Key

		/// <summary>
		/// Returns the key, or the type's name when there is none.
		/// </summary>
		public override string ToString()
		{
			return this.ShouldSerializeKey() ? this.key : base.ToString();
		}
	}
}
