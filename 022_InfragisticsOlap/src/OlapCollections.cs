using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Olap.Core;
using Infragistics.Olap.Core.Data;

namespace Infragistics.Olap
{
	/// <summary>
	/// Base class for collections that share a dictionary based, caption sorted, keyed behavior (e.g. MeasuresCollection, HierarchiesCollection, CubesCollection).
	/// </summary>
	public abstract class KeyedCollectionBase<T> : IEnumerable<T>
	{
		private MetadataTreeItem tree;
		/// <summary>
		/// Dictionary backing the collection. If null the collection has not been populated yet.
		/// </summary>
		protected Dictionary<string, T> table;

		internal KeyedCollectionBase()
		{
			Initialize();
		}

		/// <summary>
		/// Invalidates the collection so that it doesn't represent any underlying data.
		/// </summary>
		internal void Initialize()
		{
			table = null;
		}

		/// <summary>
		/// Gets an item corresponding to the specified uniqueName.
		/// </summary>
		/// <param name="uniqueName"></param>
		/// <returns></returns>
		public T this[string uniqueName]
		{
			// CreateTable runs on every read, so lookups always see a populated table; a
			// missing key yields default(T), not an exception.
			get
			{
				CreateTable();
				if (table == null)
				{
					return default(T);
				}
				T result = default(T);
				table.TryGetValue(uniqueName, out result);
				return result;
			}
		}

		/// <summary>
		/// Gets the count of items in the collection.
		/// </summary>
		public int Count
		{
			// Count also rebuilds the table first, so it can be costly on derived collections that
			// repopulate each time.
			get
			{
				CreateTable();
				if (table == null)
				{
					return 0;
				}
				return table.Count;
			}
		}

		/// <summary>
		/// Creates the dictionary table if it doesn't exist.
		/// </summary>
		protected virtual void CreateTable()
		{
			if (table == null)
			{
				table = new Dictionary<string, T>();
			}
		}

		#region IEnumerable<T> Members
		/// <summary>
		/// Enumeration yields in dictionary insertion order, which the metadata collections arrange
		/// to be caption order.
		/// </summary>
		IEnumerator<T> IEnumerable<T>.GetEnumerator()
		{
			CreateTable();
			if (table == null)
			{
			}
			else
			{
				foreach (T item in table.Values)
				{
					yield return item;
				}
			}
		}
		#endregion

		#region IEnumerable Members
		IEnumerator IEnumerable.GetEnumerator()
		{
			return ((IEnumerable<T>)this).GetEnumerator();
		}
		#endregion
	}

	/// <summary>
	/// Base class for collections of Schema/Pivot items derived from core MetadataTreeItems (e.g. Hierarchies, Measures).
	/// </summary>
	public abstract class MetadataTreeItemCollectionBase<T> : KeyedCollectionBase<T>
	{
		private MetadataTreeItem tree;

		internal abstract void InitializeFrom(MetadataTreeItem tree);

		#region SortComparer
		/// <summary>
		/// Helper class used for sorting ICoreOlapElements alphabetically.
		/// </summary>
		internal class SortComparer : IComparer<ICoreOlapElement>
		{
			#region IComparer<ICoreOlapElement> Members
			/// <summary>
			/// A null element compares equal to anything, and a null caption sorts as the empty
			/// string; comparison is culture-sensitive.
			/// </summary>
			int IComparer<ICoreOlapElement>.Compare(ICoreOlapElement x, ICoreOlapElement y)
			{
				if (x == null || y == null)
				{
					return 0;
				}
				string xCaption = x.Caption != null ? x.Caption : string.Empty;
				string yCaption = y.Caption != null ? y.Caption : string.Empty;
				return xCaption.CompareTo(yCaption);
			}
			#endregion
		}
		#endregion	// SortComparer

		internal MetadataTreeItemCollectionBase(MetadataTreeItem tree)
		{
			Initialize(tree);
		}

		/// <summary>
		/// Determines whether the tree has changed.
		/// </summary>
		/// <param name="tree"></param>
		/// <returns></returns>
		internal bool HasChanged(MetadataTreeItem tree)
		{
			// Compares with object.Equals, so a null tree against a null stored tree counts as
			// unchanged.
			return !object.Equals(tree, this.tree);
		}

		/// <summary>
		/// A wrapper around the Initialize() call specialized by this collection to also store the tree.
		/// </summary>
		/// <param name="tree"></param>
		internal void Initialize(MetadataTreeItem tree)
		{
			// Clearing the table first forces the next read to repopulate from the new tree.
			Initialize();
			this.tree = tree;
		}

		/// <summary>
		/// Populates the collection from the MetadataTreeItem.
		/// </summary>
		protected override void CreateTable()
		{
			// The dictionary is created and filled from the stored tree only when null, so it is
			// rebuilt after Initialize rather than on every read.
			if (table == null)
			{
				base.CreateTable();
				InitializeFrom(tree);
			}
		}
	}

	/// <summary>
	/// Represents a collection of measures in an olap data source.
	/// </summary>
	public class MeasuresCollection : MetadataTreeItemCollectionBase<Measure>
	{
		internal MeasuresCollection(MetadataTreeItem tree)
			: base(tree)
		{
		}

		/// <summary>
		/// Measures are collected, then reinserted in caption order so enumeration follows captions
		/// rather than discovery order.
		/// </summary>
		internal override void InitializeFrom(MetadataTreeItem tree)
		{
			if (table != null)
			{
			 	table.Clear();
			}
			if (tree != null)
			{
				Populate(tree.Children, table);
			}
			// The table is emptied and refilled from the sorted list; Dictionary keeps insertion
			// order here only while nothing is removed.
			List<ICoreOlapElement> list = new List<ICoreOlapElement>(table.Values);
			table.Clear();
			list.Sort(new MetadataTreeItemCollectionBase<Measure>.SortComparer());
			foreach (ICoreOlapElement item in list)
			{
				table.Add(item.UniqueName, item as Measure);
			}
		}

		/// <summary>
		/// Populates the dictionary with the Measures found by the MetadataTreeItems and their children.
		/// </summary>
		/// <param name="items"></param>
		/// <param name="table"></param>
		private static void Populate(MetadataTreeItem[] items, Dictionary<string, Measure> table)
		{
			// Recurses through all nodes because one measure can appear under several folders; the
			// first occurrence wins and later duplicates are skipped.
			foreach (MetadataTreeItem item in items)
			{
				if (item.Type == MetadataTreeItemType.Measure)
				{
					// it's already added, so continue (it will be in the top-level children of the top-level 'Measures' node, as well as in the 'all dims' node and any other folder nodes that might contain it
					if (table.ContainsKey(item.Item.UniqueName))
					{
						continue;
					}
					Measure m = item.Item as Measure;
					if (m != null)
					{
						table.Add(item.Item.UniqueName, m);
					}
				}
				if (item.Children != null)
				{
					if (item.Children.Length > 0)
					{
						Populate(item.Children, table);
					}
				}
			}
		}
	}

	/// <summary>
	/// Represents a collection of hierarchies in an olap data source.
	/// </summary>
	public class HierarchiesCollection : MetadataTreeItemCollectionBase<Hierarchy>
	{
		internal HierarchiesCollection(MetadataTreeItem tree)
			: base(tree)
		{
		}

		/// <summary>
		/// Same rebuild as for measures: collect, sort by caption, then reinsert so enumeration is
		/// caption ordered.
		/// </summary>
		internal override void InitializeFrom(MetadataTreeItem tree)
		{
			if (table != null)
			{
				table.Clear();
			}
			if (tree != null)
			{
				Populate(tree.Children, table);
			}
			List<ICoreOlapElement> list = new List<ICoreOlapElement>(table.Values);
			table.Clear();
			list.Sort(new MetadataTreeItemCollectionBase<Hierarchy>.SortComparer());
			foreach (ICoreOlapElement item in list)
			{
				table.Add(item.UniqueName, item as Hierarchy);
			}
		}

		/// <summary>
		/// Populates the dictionary with the Hierarchies found by the MetadataTreeItems and their children.
		/// </summary>
		/// <param name="items"></param>
		/// <param name="table"></param>
		private static void Populate(MetadataTreeItem[] items, Dictionary<string, Hierarchy> table)
		{
			// Level and Dimension nodes are checked too, but only items that are Hierarchy
			// instances are added; the first occurrence of a unique name wins.
			foreach (MetadataTreeItem item in items)
			{ 
				if (item.Type == MetadataTreeItemType.Hierarchy || item.Type == MetadataTreeItemType.Level || item.Type == MetadataTreeItemType.Dimension)
				{
					// it's already added, so continue (it will be in the top-level children of the top-level 'Dimension' node, as well as in the 'all dims' node and any other folder nodes that might contain it
					if (table.ContainsKey(item.Item.UniqueName))
					{
						continue;
					}
					Hierarchy h = item.Item as Hierarchy;
					if (h != null)
					{
						table.Add(item.Item.UniqueName, h);
					}
				}
				if (item.Children != null)
				{
					if (item.Children.Length > 0)
					{
						Populate(item.Children, table);
					}
				}
			}
		}
	}

	/// <summary>
	/// Represents a collection of cubes in an olap data source.
	/// </summary>
	public class CubesCollection : KeyedCollectionBase<Cube>
	{
		private IEnumerable<Cube> list;

		internal CubesCollection(IEnumerable<Cube> list)
		{
			this.list = list;
		}

		/// <summary>
		/// Cubes are keyed by Name rather than unique name; when names repeat, the first cube in
		/// the list is kept.
		/// </summary>
		protected override void CreateTable()
		{
			base.CreateTable();
			foreach (Cube cube in list)
			{
				if (!table.ContainsKey(cube.Name))
				{
					table.Add(cube.Name, cube);
				}
			}
		}
	}
}
