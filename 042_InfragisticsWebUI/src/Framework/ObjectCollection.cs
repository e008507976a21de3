/*
 * Base for web-control collections that save and restore their items in view state. Items that
 * implement ICollectionObject are told when they join or leave through the CollectionBase insert
 * and remove hooks. Saved state is a flat array of pairs: a type name and that item's own state.
 * On load, the subclass's CreateCollectionObject rebuilds each item from its type name, and then
 * the item loads its own state.
 */
using System;
using System.Collections;
using System.Web.UI;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// An object that a collection holds and can create again from its type name.
	/// </summary>
	public interface ICollectionObject
	{
		string GetObjectType();
		void OnAddedToCollection(ObjectCollection owner);
		void OnRemovedFromCollection(ObjectCollection owner);
		void SetDirty();
		int Index { get; }
	}

	/// <summary>
	/// A collection of web objects that tracks view state with its items.
	/// </summary>
	public abstract class ObjectCollection : CollectionBase, IStateManager
	{
		private bool _isTrackingViewState;

		/// <summary>
		/// Creates an item of the named type when the view state is loaded.
		/// </summary>
		protected internal virtual ICollectionObject CreateCollectionObject(string objectType)
		{
			// The base creates nothing, so a subclass that does not override this restores no
			// items.
			return null;
		}

		protected int InternalAdd(object item)
		{
			return this.List.Add(item);
		}

		protected void InternalInsert(int index, object item)
		{
			this.List.Insert(index, item);
		}

		protected void Remove(object item)
		{
			this.List.Remove(item);
		}

		public int IndexOf(object item)
		{
			return this.List.IndexOf(item);
		}

		public bool Contains(object item)
		{
			return this.List.Contains(item);
		}

		public object this[int index]
		{
			get { return this.List[index]; }
			set { this.List[index] = value; }
		}

		/// <summary>
		/// Runs after every insert through List, including the adds during view-state loading, so
		/// items always learn their owner.
		/// </summary>
		protected override void OnInsertComplete(int index, object value)
		{
			ICollectionObject item = value as ICollectionObject;
			if (item != null)
				item.OnAddedToCollection(this);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			ICollectionObject item = value as ICollectionObject;
			if (item != null)
				item.OnRemovedFromCollection(this);
		}

		#region IStateManager

		bool IStateManager.IsTrackingViewState { get { return _isTrackingViewState; } }

		void IStateManager.TrackViewState()
		{
			_isTrackingViewState = true;
			// Only the items present now start tracking.
			foreach (object item in this.List)
				if (item is IStateManager)
					((IStateManager)item).TrackViewState();
		}

		object IStateManager.SaveViewState()
		{
			// Two slots per item; e.g. two items give [type0, state0, type1, state1].
			object[] state = new object[this.Count * 2];
			for (int i = 0; i < this.Count; i++)
			{
				ICollectionObject item = this.List[i] as ICollectionObject;
				// An item that is not an ICollectionObject saves a null type name.
				state[i * 2] = item == null ? null : item.GetObjectType();
				state[i * 2 + 1] = this.List[i] is IStateManager ? ((IStateManager)this.List[i]).SaveViewState() : null;
			}
			return state;
		}

		void IStateManager.LoadViewState(object savedState)
		{
			object[] state = savedState as object[];
			// Any saved state other than an object array leaves the items as they are.
			if (state == null)
				return;
			this.List.Clear();
			// Steps one pair at a time; a trailing odd entry is ignored.
			for (int i = 0; i + 1 < state.Length; i += 2)
			{
				ICollectionObject item = this.CreateCollectionObject(state[i] as string);
				// Entries the factory cannot create are dropped, so the items after them move to
				// lower indexes.
				if (item == null)
					continue;
				// The item is added before its state is loaded, so it already has its owner when
				// it restores itself.
				this.List.Add(item);
				if (item is IStateManager)
					((IStateManager)item).LoadViewState(state[i + 1]);
			}
		}

		#endregion //IStateManager
	}
}
