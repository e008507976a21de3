using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// Represents a collection of <see cref="SplitterPane"/> objects.
	/// </summary>
	/// <seealso cref="SplitterPaneCollection"/>
	public class SplitterPaneCollection : LayoutPaneCollection
	{
		#region Base Class Overrides

        /// <summary>
        /// This is null when the owning control is not a WebSplitter.
        /// </summary>
        internal WebSplitter WebSplitter { get { return ControlMain as WebSplitter; } }

		#endregion Base Class Overrides

		/// <summary>
		/// Creates a new <see cref="SplitterPane"/> and adds it to the collection.
		/// </summary>
		/// <returns>The newly created SplitterPane.</returns>
		/// <seealso cref="Add(SplitterPane)"/>
		public SplitterPane Add()
		{
			// The factory is expected to return a SplitterPane. Any other type would make this
			// cast throw.
			SplitterPane pane = (SplitterPane)CreateLayoutPane();
			this.Add( pane );
			return pane;
		}

		/// <summary>
		/// Adds a new SplitterPane to the collection.
		/// </summary>
		/// <param name="pane">The SplitterPane to be added to the collection.</param>
		/// <seealso cref="Add()"/>
		public void Add( SplitterPane pane )
		{
            // Adding through InternalAdd lets the base collection attach the pane to its owner.
            this.InternalAdd(pane);
		}

		/// <summary>
		/// Inserts SplitterPane in the specified collection.
		/// </summary>
		/// <param name="index">The location in the collection where the SplitterPane will be inserted.</param>
		/// <param name="pane">The SplitterPane to be inserted.</param>
		public void Insert( int index, SplitterPane pane )
		{
            // Inserting goes through the base collection for the same reason, so the owner hookup
            // stays consistent.
            base.InternalInsert(index, pane);
		}

        /// <summary>
        /// Removes the spcecified SplitterPane from the collection.
        /// </summary>
        /// <param name="pane">SplitterPane that should be removed from the collection.</param>
		public void Remove( SplitterPane pane )
		{
            base.Remove(pane);
		}

		/// <summary>
		/// Gets the zero-based index of the pane in the collection.
		/// </summary>
		/// <param name="pane">The SplitterPane.</param>
		/// <returns>The zero-based index of the pane. If the pane is not in the collection, the index is -1.</returns>
		public int IndexOf( SplitterPane pane )
		{
			return base.IndexOf( pane);
		}

		/// <summary>
		/// Gets a value indicating whether the collection contains the specified pane.
		/// </summary>
		/// <param name="pane">The SplitterPane to find.</param>
		/// <returns><b>true</b> if the collection contains the specified pane; otherwise, <b>false</b>.</returns>
		public bool Contains( SplitterPane pane )
		{
			return base.Contains( pane );
		}

		/// <summary>
		/// Gets or sets the SplitterPane at the specified index.
		/// </summary>
		public new SplitterPane this[ int index ]
		{
			get
			{
				// The cast assumes that every item in the collection is a SplitterPane.
				return (SplitterPane)base[ index ];
			}
			set
			{
				base[ index ] = value;
			}
		}
	}
}
