#region Using directives

using Infragistics.Shared;
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Win;

#endregion Using directives

namespace Infragistics.Win.UltraColorPalette
{
	#region CustomColorsCollection Class
	
	/// <summary>
	/// Returns a list of color objects representing custom colors.
	/// </summary>
	[ Serializable() ] 
	public class CustomColorsCollection : System.Collections.CollectionBase,
		System.Runtime.Serialization.ISerializable
	{
		#region Private Vars

		private System.EventHandler beforeCustomChangedHandler;

		#endregion Private Vars

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public CustomColorsCollection()
		{
		}
		
		#endregion Constructor

		#region Base class event trigger overrides
		
		/// <summary>
		/// Process the 'OnClearComplete' event and calls the <see cref="OnCollectionChanged"/> method.
		/// </summary>
		protected override void OnClearComplete()
		{
			base.OnClearComplete ();
			this.OnCollectionChanged(EventArgs.Empty);
		}	

		/// <summary>
		/// Process the 'OnInsertComplete' event and calls the <see cref="OnCollectionChanged"/> method.
		/// </summary>
		/// <param name="index">The zero-based index at which to insert value.</param>
		/// <param name="value">The Object to insert. The value can be null.</param>
		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete (index, value);
			this.OnCollectionChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Process the 'OnRemoveComplete' event and calls the <see cref="OnCollectionChanged"/> method.
		/// </summary>
		/// <param name="index">The zero-based index at which value can be found.</param>
		/// <param name="value">The value of the element to remove. The value can be null.</param>
		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete (index, value);
			this.OnCollectionChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Process the 'OnSetComplete' event and calls the <see cref="OnCollectionChanged"/> method.
		/// </summary>
		/// <param name="index">The zero-based index at which oldValue can be found.</param>
		/// <param name="oldValue">The value to replace with newValue.</param>
		/// <param name="newValue">The new value of the element at index.</param>
		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			base.OnSetComplete (index, oldValue, newValue);
			this.OnCollectionChanged(EventArgs.Empty);
		}

		#endregion Base class event trigger overrides

		#region Add/Insert/Indexer

        #region Add
		/// <summary>
		/// Adds a <see cref="Color"/> to the color collection.
		/// </summary>
        /// <param name="color">The <see cref="Color"/> object to add to the collection</param>
		public void Add( Color color )
		{
			this.InnerList.Add( color ); 
			// Writes go straight to InnerList, skipping CollectionBase's own hooks, so
			// OnInsertComplete is called by hand to raise CollectionChanged.
			this.OnInsertComplete( this.Count - 1, color );
		}
		#endregion //Add

        #region Insert
		/// <summary>
		/// Inserts a <see cref="Color"/> to the color collection.
		/// </summary>
        /// <param name="color">The <see cref="Color"/> object to insert in the collection</param>
		/// <param name="index">The 0-based index for inserting the color.</param>
		public void Insert( int index, Color color)
		{
			// An index outside 0..Count makes InnerList throw before any change event is raised.
			this.InnerList.Insert( index, color );
			this.OnInsertComplete( index, color );
		}
		#endregion //Insert

        #region Indexer
		/// <summary>
		/// Gets a <see cref="Color"/> based on a index 
		/// </summary>
		public Color this[ int index ]
		{
			get
			{
				// The cast assumes every stored item is a Color, which Add and Insert always keep
				// true.
				return (Color) this.InnerList[ index ];
			}
		}
		#endregion Indexer

        #endregion //Add/Insert/Indexer
		
		#region ISerializable Members

		#region CollectionChanged

		/// <summary>
		/// Event that fires whenever the collection changes.
		/// </summary>
		public event System.EventHandler CollectionChanged
			{
				add
				{
					System.EventHandler prevHandler;

					// Handlers are combined with a compare-and-swap loop, so concurrent subscribe
					// and unsubscribe calls are not lost without a lock.
					do
					{
						prevHandler = this.beforeCustomChangedHandler;
						System.EventHandler newHandler = (System.EventHandler)System.Delegate.Combine( prevHandler, value );
						if (prevHandler == System.Threading.Interlocked.CompareExchange( ref this.beforeCustomChangedHandler, newHandler, prevHandler))
							break;
					}
					while (true);
				}

				remove
				{
					System.EventHandler prevHandler;

					do
					{
						prevHandler = this.beforeCustomChangedHandler;
						System.EventHandler newHandler = (System.EventHandler)System.Delegate.Remove( prevHandler, value);
						if (prevHandler == System.Threading.Interlocked.CompareExchange(ref this.beforeCustomChangedHandler, newHandler, prevHandler))
							break;
					}
					while (true);
				}
			}

		/// <summary>
		/// Causes the <see cref="CollectionChanged"/> event to be fired.
		/// </summary>
		protected virtual void OnCollectionChanged( EventArgs e )
		{
			// The handler field is read twice; the event is raised on the thread making the
			// change.
			if ( this.beforeCustomChangedHandler != null )
				this.beforeCustomChangedHandler( this, e );
		}

		#endregion CollectionChanged

		#region Constructor (Deserialization)

		/// <summary>
		/// Constructor used for deserialization.
		/// </summary>
		/// <param name="info">Serialization information object.</param>
		/// <param name="context">Context from which this object is being serialized.</param>
		public CustomColorsCollection( System.Runtime.Serialization.SerializationInfo info, 
										System.Runtime.Serialization.StreamingContext context )
		{
			// Read the serialized properties off of the stream.
			foreach ( SerializationEntry entry in info )
			{
				// Entries are added in the order SerializationInfo yields them, which is the order
				// GetObjectData wrote them: index 0 first.
				Color color = Infragistics.Shared.Serialization.Utils.DeserializeProperty<Color>( entry, Color.Empty );
				this.Add( color );
			}
		}
	
		#endregion // Constructor (Deserialization)

		#region ISerializable.GetObjectData and GetObjectData

		void System.Runtime.Serialization.ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			this.GetObjectData( info, context );
		}

		/// <summary>
		/// Provides custom serialization for the <see cref="CustomColorsCollection"/> object
		/// </summary>
		/// <param name="info">An object that can be used to implement ISerializable</param>
		/// <param name="context">The context for this serialization</param>
		[SecurityPermission( SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter )] 
		protected virtual void GetObjectData( SerializationInfo info, 
											  StreamingContext context )
		{
			
			// Each colour is stored under its index as a name, "0", "1" and so on, so the names
			// are unique.
			for (int i = 0; i < this.Count; i++)
			{
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, i.ToString(), this[i] );
			}
		}

		#endregion // ISerializable.GetObjectData and GetObjectData

		#endregion // ISerializable Members

	}			
	#endregion //CustomColorsCollection Class
}
