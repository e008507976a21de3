using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Documents.Excel
{
	/// <summary>
	/// The collection of hyperlinks within a worksheet.
	/// </summary>
	public sealed class WorksheetHyperlinkCollection : ICollection<WorksheetHyperlink>
	{
		#region Fields

		private readonly List<WorksheetHyperlink> _hyperlinks;
		private readonly Worksheet _worksheet;

		#endregion Fields

		#region Constructors

		internal WorksheetHyperlinkCollection( Worksheet worksheet )
		{
			_hyperlinks = new List<WorksheetHyperlink>();
			_worksheet = worksheet;
		}

		#endregion Constructors

		#region Interface

		#region Methods

		/// <summary>
		/// Appends a specified hyperlink to the end of the collection.
		/// </summary>
		/// <param name="hyperlink">The hyperlink to be appended to the end of the collection. The value cannot be <b>null</b>.</param>
		/// <exception cref="ArgumentNullException"><paramref name="hyperlink"/> is null.</exception>
		/// <exception cref="ArgumentException"><paramref name="hyperlink"/> belongs to another worksheet.</exception>
		public void Add( WorksheetHyperlink hyperlink )
		{
			// This inserts at Count, which Insert allows, so appending goes through the same
			// ownership checks.
			this.Insert( this.Count, hyperlink );
		}

		/// <summary>
		/// Copies the collection to an array, starting at the specified index of the target array before which to insert.
		/// </summary>
		/// <param name="array">The destination array into which the hyperlinks are to be copied.</param>
		/// <param name="arrayIndex">The zero-based index in the array after which to insert the hyperlinks.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="arrayIndex"/> is less than zero.</exception>
		/// <exception cref="ArgumentException"><paramref name="array"/> is null.</exception>
		/// <exception cref="ArgumentOutOfRangeException">
		///		<para class="body">
		///			<paramref name="arrayIndex"/> is greater than the length of <paramref name="array"/>.
		///		</para>
		///		<para class="body">
		///			<paramref name="arrayIndex"/> equals the length of <paramref name="array"/>, or the number of elements
		///			in source is greater than the number of elements to the end of the destination <paramref name="array"/>.
		///		</para>
		///	</exception>
		void ICollection<WorksheetHyperlink>.CopyTo( WorksheetHyperlink[] array, int arrayIndex )
		{
			_hyperlinks.CopyTo( array, arrayIndex );
		}

		/// <summary>
		/// Clears the <see cref="Worksheet.Hyperlinks"/> collection.
		/// </summary>
		public void Clear()
		{
			// The loop runs backwards so removing an item does not shift the indexes still to
			// visit.
			for ( var i = _hyperlinks.Count - 1; i >= 0; i-- )
			{
				this.RemoveAtHelper( i );
			}
		}

		/// <summary>
		/// Determines whether an element is in the collection.
		/// </summary>
		/// <param name="hyperlink">The object to locate in the collection.</param>
		/// <returns><b>True</b> if hyperlink is found in the collection; otherwise, <b>false</b>.</returns>
		public bool Contains( WorksheetHyperlink hyperlink )
		{
			return _hyperlinks.Contains( hyperlink );
		}

		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		/// <returns>An IEnumerator of WorksheetHyperlink objects that you can use to iterate through the collection.</returns>
		public IEnumerator<WorksheetHyperlink> GetEnumerator()
		{
			return _hyperlinks.GetEnumerator();
		}

		/// <summary>
		/// Inserts an element into the collection at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which hyperlink should be inserted.</param>
		/// <param name="hyperlink">The hyperlink to insert.</param>
		/// <exception cref="ArgumentOutOfRangeException">index is not a valid index.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="hyperlink"/> is null.</exception>
		/// <exception cref="ArgumentException"><paramref name="hyperlink"/> belongs to another worksheet.</exception>
		public void Insert( int index, WorksheetHyperlink hyperlink )
		{
			if ( index < 0 || this.Count < index )
				throw Utilities.CreateArgumentOutOfRangeException( "index", index, Utilities.GetString( "LE_ArgumentOutOfRangeException_CollectionIndex" ) );

			if ( hyperlink == null )
			{
				throw new ArgumentNullException( "hyperlink" );
			}

			// A link can belong to only one collection. It must be removed from its current owner
			// before being added again.
			if ( hyperlink.Worksheet != null )
			{
				throw new ArgumentException( Utilities.GetString( "LE_ArgumentException_HyperlinkAlreadyOwned" ), "hyperlink" );
			}

			// The source must be on this worksheet. The same resource message is reused for a
			// foreign source.
			var cell = hyperlink.SourceCell;
			if ( cell != null && cell.Worksheet != _worksheet )
			{
				throw new ArgumentException( Utilities.GetString( "LE_ArgumentException_HyperlinkAlreadyOwned" ), "hyperlink" );
			}

			var region = hyperlink.SourceRegion;
			if ( region != null && region.Worksheet != _worksheet )
			{
				throw new ArgumentException( Utilities.GetString( "LE_ArgumentException_HyperlinkAlreadyOwned" ), "hyperlink" );
			}

			// The link is stored only after SetWorksheet has resolved its source, so a link the
			// sheet refuses is not listed.
			hyperlink.SetWorksheet( _worksheet );
			_hyperlinks.Insert( index, hyperlink );
		}

		/// <summary>
		/// Removes a hyperlink from the collection.
		/// </summary>
		/// <param name="hyperlink">The hyperlink to remove</param>
		public bool Remove( WorksheetHyperlink hyperlink )
		{
			var i = _hyperlinks.IndexOf( hyperlink );
			if ( i < 0 )
			{
				return false;
			}

			this.RemoveAtHelper( i );

			return true;
		}

		/// <summary>
		/// Removes the hyperlink at the specified index.
		/// </summary>
		/// <param name="index">The index of the hyperlink to remove.</param>
		/// <exception cref="ArgumentOutOfRangeException">index is less than zero.</exception>
		/// <exception cref="ArgumentOutOfRangeException">index is equal to or greater than Count.</exception>
		public void RemoveAt( int index )
		{
			if ( index < 0 || this.Count <= index )
				throw Utilities.CreateArgumentOutOfRangeException( "index", index, Utilities.GetString( "LE_ArgumentOutOfRangeException_CollectionIndex" ) );

			this.RemoveAtHelper( index );
		}

		/// <summary>
		/// Gets an enumerator that iterates through the collection.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }

		#endregion Methods

		#region Properties

		#region Count

		/// <summary>
		/// Gets the number of hyperlinks in the collection.
		/// </summary>
		public int Count 
		{ 
			get
			{
				return _hyperlinks.Count;
			}
		}

		#endregion Count

		#region IsReadOnly

		bool ICollection<WorksheetHyperlink>.IsReadOnly
		{
			get
			{
				return false;
			}
		}

		#endregion IsReadOnly

		#region Indexers

		#region Item

		/// <summary>
		/// Gets the hyperlink at the specified index location.
		/// </summary>
		/// <param name="index">The zero-based collection index of the item.</param>
		/// <exception cref="ArgumentOutOfRangeException">index is less than zero.</exception>
		/// <exception cref="ArgumentOutOfRangeException">index is equal to or greater than Count.</exception>
		public WorksheetHyperlink this[int index]
		{
			get
			{
				if ( index < 0 || this.Count <= index )
					throw Utilities.CreateArgumentOutOfRangeException( "index", index, Utilities.GetString( "LE_ArgumentOutOfRangeException_CollectionIndex" ) );

				return _hyperlinks[index];
			}
		}

		#endregion //Item

		#endregion Indexers

		#endregion //Properties

		#endregion //Interface

		#region Internal Interface

		#region Methods

		internal void RemoveAtHelper( int index, bool removeHyperlinkStyle = true )
		{
			var hyperlink = _hyperlinks[index];

			// The link is removed from the list before detaching. Passing false keeps the
			// hyperlink style on the source cells.
			_hyperlinks.RemoveAt( index );

			hyperlink.SetWorksheet( null, removeHyperlinkStyle );
		}
		#endregion Methods

		#endregion Internal Interface
	}
}
