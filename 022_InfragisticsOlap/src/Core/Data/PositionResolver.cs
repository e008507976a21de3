using System.Collections.Generic;

namespace Infragistics.Olap.Core.Data
{
	/// <summary>
	/// Nests the tuples of an axis: the root holds the members of the first hierarchy, and each of
	/// those holds the members of the next hierarchy found with it, and so on. Positions are
	/// registered as tuples come and resolved into the tree when completed.
	/// </summary>
	internal class PositionResolver
	{
		private readonly List<Tuple> _pending = new List<Tuple>();
		private readonly PositionItemInfo<string, object> _root;
		private int _count;

		public PositionResolver(int positionSize)
		{
			_root = new PositionItemInfo<string, object>(positionSize, -1, -1, null);
		}

		public bool HasUnregisterdPositions
		{
			get { return _pending.Count > 0; }
		}

		public PositionItemInfo<string, object> RootPositionInfo
		{
			get { return _root; }
		}

		public void RegisterPosition(Tuple tuple)
		{
			_pending.Add(tuple);
		}

		public void CompleteRegisterPositions()
		{
			foreach (Tuple tuple in _pending)
			{
				PositionItemInfo<string, object> host = _root;
				for (int i = 0; i < tuple.Members.Count; i++)
					host = host.GetOrAdd(i, _count, tuple[i]);
				_count++;
			}
			_pending.Clear();
		}

		/// <summary>
		/// Returns the index of the position that holds the tuple's members, or -1.
		/// </summary>
		public int GetPositionIndex(Tuple tuple)
		{
			List<string> names = new List<string>();
			foreach (Member member in tuple.Members)
				names.Add(member.UniqueName);
			return _root.GetIndex(names);
		}
	}

	/// <summary>
	/// A member at one place of the nested positions: its key and level, the first position index
	/// where it stands, and (as a host) the members of the next hierarchy found with it.
	/// </summary>
	internal class PositionItemInfo<TKey, TValue>
	{
		private readonly List<PositionItemInfo<TKey, TValue>> _values = new List<PositionItemInfo<TKey, TValue>>();
		private readonly Dictionary<TKey, PositionItemInfo<TKey, TValue>> _byKey = new Dictionary<TKey, PositionItemInfo<TKey, TValue>>();

		internal PositionItemInfo(int positionSize, int positionItemIndex, int positionIndex, IPositionItem<TKey, TValue> item)
		{
			this.PositionSize = positionSize;
			this.PositionItemIndex = positionItemIndex;
			this.PositionIndex = positionIndex;
			if (item == null)
				return;

			this.Key = item.Key;
			this.ParentKey = item.ParentKey;
			this.HierarchyLevelKey = item.HierarchyLevelKey;
			this.PositionItemDepth = item.Depth;
			this.Caption = item.Caption;
			this.SortKey = item.SortKey;
			this.IsExpanded = item.IsExpanded;
			this.IsExpandable = item.IsExpandable;
		}

		public TKey Key { get; private set; }
		public TKey ParentKey { get; private set; }
		public TKey HierarchyLevelKey { get; private set; }
		public string Caption { get; private set; }
		public TValue SortKey { get; private set; }
		public bool IsExpanded { get; private set; }
		public bool IsExpandable { get; private set; }

		/// <summary>Number of hierarchies in a position.</summary>
		public int PositionSize { get; private set; }

		/// <summary>Index of the hierarchy this member belongs to.</summary>
		public int PositionItemIndex { get; private set; }

		/// <summary>Index of the first position (tuple) where this member stands.</summary>
		public int PositionIndex { get; private set; }

		public int PositionItemDepth { get; private set; }

		/// <summary>The lowest depth among the hosted members.</summary>
		public int PositionItemDepthMin { get; private set; }

		/// <summary>The hosted members of the next hierarchy, in the order found.</summary>
		public IEnumerable<PositionItemInfo<TKey, TValue>> Values
		{
			get { return _values; }
		}

		internal PositionItemInfo<TKey, TValue> GetOrAdd(int positionItemIndex, int positionIndex, IPositionItem<TKey, TValue> item)
		{
			PositionItemInfo<TKey, TValue> info;
			if (!_byKey.TryGetValue(item.Key, out info))
			{
				info = new PositionItemInfo<TKey, TValue>(this.PositionSize, positionItemIndex, positionIndex, item);
				if (_values.Count == 0 || info.PositionItemDepth < this.PositionItemDepthMin)
					this.PositionItemDepthMin = info.PositionItemDepth;
				_byKey.Add(item.Key, info);
				_values.Add(info);
			}
			return info;
		}

		/// <summary>
		/// Follows the keys one hierarchy after another and returns the position index reached, or -1.
		/// </summary>
		public int GetIndex(IList<TKey> keys)
		{
			PositionItemInfo<TKey, TValue> info = this;
			foreach (TKey key in keys)
			{
				if (key == null || !info._byKey.TryGetValue(key, out info))
					return -1;
			}
			return info == this ? -1 : info.PositionIndex;
		}
	}
}
