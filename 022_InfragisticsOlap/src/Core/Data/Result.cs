using System.Collections.Generic;

namespace Infragistics.Olap.Core.Data
{
	/// <summary>
	/// The result of a query: its axes (columns first, then rows) and its cells, addressed by ordinal
	/// (row * column count + column).
	/// </summary>
	internal class Result
	{
		public Result()
		{
			this.Axes = new List<Axis>();
			this.Cells = new List<Cell>();
		}

		public bool IsEmpty { get; set; }

		public IList<Axis> Axes { get; set; }

		public IList<Cell> Cells { get; set; }
	}

	/// <summary>
	/// A cell of a <see cref="Result"/> with its properties (Value, FmtValue, ...).
	/// </summary>
	internal class Cell
	{
		public Cell()
		{
			this.Properties = new Dictionary<string, object>();
		}

		public int CellOrdinal { get; set; }

		public IDictionary<string, object> Properties { get; private set; }

		public Cell Clone()
		{
			Cell clone = new Cell { CellOrdinal = this.CellOrdinal };
			foreach (KeyValuePair<string, object> property in this.Properties)
				clone.Properties[property.Key] = property.Value;
			return clone;
		}
	}

	/// <summary>
	/// One position of an axis: a member of each hierarchy on the axis.
	/// </summary>
	internal class Tuple
	{
		public Tuple(params Member[] members)
		{
			this.Members = members;
		}

		public IList<Member> Members { get; private set; }

		public IPositionItem<string, object> this[int index]
		{
			get { return this.Members[index]; }
		}
	}

	/// <summary>
	/// A member of a hierarchy as it stands in a tuple.
	/// </summary>
	internal class Member : IPositionItem<string, object>
	{
		public string UniqueName { get; set; }
		public string Caption { get; set; }
		public string ParentUniqueName { get; set; }
		public string LevelUniqueName { get; set; }
		public int LevelDepth { get; set; }
		public object SortKey { get; set; }
		public int ChildCount { get; set; }
		public bool DrilledDown { get; set; }

		string IPositionItem<string, object>.Key { get { return this.UniqueName; } }
		string IPositionItem<string, object>.ParentKey { get { return this.ParentUniqueName; } }
		string IPositionItem<string, object>.HierarchyLevelKey { get { return this.LevelUniqueName; } }
		int IPositionItem<string, object>.Depth { get { return this.LevelDepth; } }
		object IPositionItem<string, object>.SortKey { get { return this.SortKey; } }
		bool IPositionItem<string, object>.IsExpanded { get { return this.DrilledDown; } }
		bool IPositionItem<string, object>.IsExpandable { get { return this.ChildCount > 0; } }
	}

	/// <summary>
	/// What the position resolver reads from a member of a tuple.
	/// </summary>
	internal interface IPositionItem<TKey, TValue>
	{
		TKey Key { get; }
		TKey ParentKey { get; }
		TKey HierarchyLevelKey { get; }
		int Depth { get; }
		string Caption { get; }
		TValue SortKey { get; }
		bool IsExpanded { get; }
		bool IsExpandable { get; }
	}

	/// <summary>
	/// A list of tuples with one member per hierarchy (TupleSize of them), and the resolver that
	/// nests them.
	/// </summary>
	internal class Axis
	{
		private readonly List<Tuple> _tuples;

		public Axis(IEnumerable<Tuple> tuples, int tupleSize)
		{
			_tuples = new List<Tuple>(tuples);
			this.TupleSize = tupleSize;
			this.PositionResolver = new PositionResolver(tupleSize);
			foreach (Tuple tuple in _tuples)
				this.PositionResolver.RegisterPosition(tuple);
		}

		public string Name { get; set; }

		public int TupleSize { get; private set; }

		public IList<Tuple> Tuples
		{
			get { return _tuples; }
		}

		public PositionResolver PositionResolver { get; private set; }

		public Axis Clone()
		{
			return new Axis(_tuples, this.TupleSize) { Name = this.Name };
		}
	}
}
