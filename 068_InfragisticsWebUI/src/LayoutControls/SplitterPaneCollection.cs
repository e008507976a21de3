using System;
using System.ComponentModel.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Web.UI.Framework;


namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// Represents a collection of <see cref="SplitterPane"/> objects.
	/// </summary>
	public class SplitterPaneCollection: LayoutPaneCollection
	{

		#region Properties

		#region Public Properties

		/// <summary>
		/// Gets the reference to the owner.
		/// </summary>
		internal WebSplitter WebSplitter
		{
			get
			{
				// Null when the owning control is not a WebSplitter.
				return this.ControlMain as WebSplitter;
			}
		}
		#endregion //Public Properties

		#endregion // Properties

		#region Methods

		#region Public Methods

		/// <summary>
		/// Creates a <see cref="SplitterPane"/> instance and adds it to the end of this collection.
		/// </summary>
		/// <returns>The newly created <see cref="SplitterPane"/> instance.</returns>
		public new SplitterPane Add()
		{
			// The cast assumes CreateLayoutPane yields a SplitterPane for this collection;
			// anything else throws InvalidCastException.
			SplitterPane pane = (SplitterPane)this.CreateLayoutPane();
			this.Add(pane);
			return pane;

		}
		
		/// <summary>
		/// Adds a <see cref="SplitterPane"/> object to this collection.
		/// </summary>
		/// <param name="pane">The <see cref="SplitterPane"/> object to add to the control.</param>
		public void Add(SplitterPane pane)
		{
			this.InternalAdd( pane );
		}

		/// <summary>
		/// Inserts a <see cref="SplitterPane"/> object into this collection of <see cref="SplitterPane"/> objects at a specific index.
		/// </summary>
		/// <param name="index">The index of this collection indicating where the the specified <see cref="SplitterPane"/> should be inserted.</param>
		/// <param name="pane">The <see cref="SplitterPane"/> to insert into this collection.</param>
		public void Insert(int index, SplitterPane pane)
		{
			this.InternalInsert( index, pane );
		}

		/// <summary>
		/// Removes the specified <see cref="SplitterPane"/> from this collection.
		/// </summary>
		/// <param name="pane">The <see cref="SplitterPane"/> to remove from this collection.</param>
		public void Remove(SplitterPane pane)
		{
			base.Remove( pane );
		}

		/// <summary>
		/// Returns the index of the specified <see cref="SplitterPane"/> in this collection (or -1 if it doesn’t exist).
		/// </summary>
		/// <param name="pane">The <see cref="SplitterPane"/> whose index you want to know.</param>
		/// <returns>The index of the specified <see cref="SplitterPane"/> or -1 if the <see cref="SplitterPane"/> does not exist in this collection.</returns>
		public int IndexOf( SplitterPane pane )
		{
			return base.IndexOf(pane);
		}
	
		/// <summary>
		/// Checks if the specified <see cref="SplitterPane"/> exists in this collection.
		/// </summary>
		/// <param name="pane">The <see cref="SplitterPane"/> to check.</param>
		/// <returns>True if the specified <see cref="SplitterPane"/> exists; false otherwise.</returns>
		public bool Contains(SplitterPane pane)
		{
			return base.Contains(pane);
		}
		#endregion //Public Methods

		#region Indexers

		/// <summary>
		/// Returns the <see cref="SplitterPane"/> contained at the specified index.
		/// </summary>
		public new SplitterPane this[int index]
		{
			get
			{
				// Throws InvalidCastException if the slot holds a pane of another type.
				return (SplitterPane)base[index];
			}
			set
			{
				base[index] = value;
			}
		}


		#endregion //Indexers

		#endregion // Methods

	}
}
