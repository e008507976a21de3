using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Web.UI.WebControls;
using System.Web.UI;
using Infragistics.Web.UI;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// Represents a collection of <see cref="SplitterPane"/> objects.
	/// </summary>
	/// <seealso cref="SplitterPane"/>
	public class SplitterPaneCollection : LayoutPaneCollection
	{
		/// <summary>
		/// Gets the associated <see cref="WebSplitter"/>.
		/// </summary>
		/// <value>The associated <see cref="WebSplitter"/>.</value>
		internal WebSplitter WebSplitter
		{
			get
			{
				// This returns null when the owning control is not a WebSplitter.
				return ControlMain as WebSplitter;
			}
		}

		#region Methods

		/// <summary>
		/// Adds a <see cref="SplitterPane"/> to the collection and returns it.
		/// </summary>
		/// <returns>The created splitter pane.</returns>
		public SplitterPane Add()
		{
			// The cast assumes CreateLayoutPane yields a SplitterPane for this collection. Any
			// other pane type would throw InvalidCastException here.
			SplitterPane owp = (SplitterPane)this.CreateLayoutPane();
			this.Add(owp);
			return owp;
		}

		/// <summary>
		/// Adds the specified <see cref="SplitterPane"/> to the collection.
		/// </summary>
		/// <param name="pane">The <see cref="SplitterPane"/> to add to the collection.</param>
		public void Add(SplitterPane pane)
		{
			this.InternalAdd(pane);
		}

		/// <summary>
		/// Inserts the specified <see cref="SplitterPane"/> at the specified index in the collection.
		/// </summary>
		/// <param name="index">The index at which the specified <see cref="SplitterPane"/> is to be inserted in the collection.</param>
		/// <param name="pane">The <see cref="SplitterPane"/> to insert in the collection.</param>
		public void Insert(int index, SplitterPane pane)
		{
			this.InternalInsert(index, pane);
		}

		/// <summary>
		/// Removes the specified <see cref="SplitterPane"/> from the collection.
		/// </summary>
		/// <param name="pane">The <see cref="SplitterPane"/> to remove from the collection.</param>
		public void Remove(SplitterPane pane)
		{
			// The cast picks the base LayoutPane overload. Without it, the call would recurse into
			// this same method.
			this.Remove((LayoutPane)pane);
		}

		/// <summary>
		/// Returns the index of the specified <see cref="SplitterPane"/>.
		/// </summary>
		/// <param name="pane">The <see cref="SplitterPane"/> to retrieve the index for.</param>
		/// <returns>The zero-based index.</returns>
		public int IndexOf(SplitterPane pane)
		{
			// This also upcasts to reach the base overload and avoid self-recursion.
			return this.IndexOf((LayoutPane)pane);
		}

		/// <summary>
		/// Determines whether the specified <see cref="SplitterPane"/> is in the collection.
		/// </summary>
		/// <param name="pane">The <see cref="SplitterPane"/> to locate in the collection.</param>
		/// <returns>True if the collection contains the specified object; otherwise, false.</returns>
		public bool Contains(SplitterPane pane)
		{
			// This also upcasts to reach the base overload and avoid self-recursion.
			return this.Contains((LayoutPane)pane);
		}

		#endregion //Methods

		#region Base Class Overrides

		#region Indexer

		/// <summary>
		/// Gets/sets the element at the specified index.
		/// </summary>
		new public SplitterPane this[int index]
		{
			get
			{
				// The cast throws if the slot holds a LayoutPane that is not a SplitterPane.
				return (SplitterPane)base[index];
			}
			set
			{
				base[index] = value;
			}
		}

		#endregion //Indexer
		#endregion //Base Class Overrides
	}
}
