using System;
using System.Collections.Generic;
using System.Web.UI;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// A collection of SplitterPane objects belonging to a WebSplitter.
	/// </summary>
	public class SplitterPaneCollection : LayoutPaneCollection
	{
		#region Properties

		/// <summary>
		/// Returns the owner of the collection.
		/// </summary>
		internal WebSplitter WebSplitter
		{
			get
			{
				// This returns null if the owning control is not a WebSplitter, so callers must be
				// ready for a null result.
				return this.ControlMain as WebSplitter;
			}
		}
		#endregion //Properties

		#region Methods

		#region Public Methods

		#region Add

		/// <summary>
		/// Creates a new SplitterPane and adds it to the end of the panes collection.
		/// </summary>
		public SplitterPane Add()
		{
			// The cast assumes CreateLayoutPane returns a SplitterPane for this collection. If it
			// returns any other pane type, this line throws InvalidCastException.
			SplitterPane pane = (SplitterPane)this.CreateLayoutPane();

			// The new pane is added through the typed overload, so it goes through the same
			// InternalAdd path as an existing pane.
			this.Add(pane);

			return pane;
		}

		/// <summary>
		/// Adds an existing SplitterPane to the end of the panes collection.
		/// </summary>
		/// <param name="pane">The SplitterPane to add</param>
		public void Add(SplitterPane pane)
		{
			base.InternalAdd(pane);
		}

		#endregion //Add

		#region AddAt
		/// <summary>
		/// Adds an existing SplitterPane at the specified position in the panes collection.
		/// </summary>
		/// <param name="index">The zero-based index location at which to add</param>
		/// <param name="pane">The SplitterPane</param>
		public void Insert(int index, SplitterPane pane)
		{
			base.InternalInsert(index, pane);
		}

		#endregion //AddAt

		#region Remove

		/// <summary>
		/// Removes the specified SplitterPane from the panes collection.
		/// </summary>
		/// <param name="pane"></param>
		public void Remove(SplitterPane pane)
		{
			base.Remove(pane);
		}

		#endregion //Remove
        
        #region IndexOf
        /// <summary>
		/// Returns the index position of the specified pane in collection.
		/// </summary>
		/// <param name="pane">A <see cref="SplitterPane"/> object.</param>
		/// <returns>Returns the index position of the specified pane in collection.</returns>
		public int IndexOf( SplitterPane pane )
		{
			return base.IndexOf( pane );
		}
		#endregion //IndexOf

		#region Contains

        /// <summary>
		/// Returns true/false if the collection contains the specified pane.
		/// </summary>
		/// <param name="pane">A <see cref="SplitterPane"/> object.</param>
		/// <returns>Returns true/false if the collection contains the specified pane.</returns>
		public bool Contains( SplitterPane pane )
		{
			return base.Contains( pane );
		}

		#endregion //Contains
        
		#endregion //Public Methods

        #endregion //Methods

        #region Indexer
        /// <summary>
		/// Indexer.
		/// </summary>
		public new SplitterPane this[ int index ]
		{
			get
			{
				// The cast throws if the slot holds a pane that is not a SplitterPane.
				return (SplitterPane)base[ index ];
			}
			set
			{
				base[ index ] = value;
			}
		}
		#endregion //Indexer
	}
}
