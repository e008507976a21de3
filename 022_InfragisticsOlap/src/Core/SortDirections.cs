using System.Collections.Generic;
using System.ComponentModel;

namespace Infragistics.Olap
{
	/// <summary>
	/// The direction in which values are sorted.
	/// </summary>
	public enum SortDirection
	{
		Ascending,
		Descending
	}

	/// <summary>
	/// How the members of a level are ordered: by their system order (sort key) or by caption.
	/// </summary>
	public enum LevelSortBehavior
	{
		System,
		Alphabetical
	}

	/// <summary>
	/// A sort of the members of one level.
	/// </summary>
	public class LevelSortDirection
	{
		public string LevelUniqueName { get; set; }

		public ListSortDirection SortDirection { get; set; }

		public LevelSortBehavior SortBehavior { get; set; }
	}

	/// <summary>
	/// A sort of the rows by the values of one column, given by its index or by the unique names of
	/// its members.
	/// </summary>
	public class TupleSortDirection
	{
		public TupleSortDirection()
		{
			this.TupleIndex = -1;
		}

		public int TupleIndex { get; set; }

		public IList<string> MemberNames { get; set; }

		public SortDirection SortDirection { get; set; }

		public IComparer<object> Comparer { get; set; }
	}
}

namespace Infragistics.Olap.Core
{
	using System.Collections.Generic;

	/// <summary>
	/// The header cells of a table view: which row and column each starts in and how many it spans.
	/// </summary>
	public class TableViewHeaderCell
	{
		public string AxisName { get; set; }
		public int HierarchyNumber { get; set; }
		public int LevelNumber { get; set; }
		public int MemberIndex { get; set; }
		public int TupleIndex { get; set; }
		public string Caption { get; set; }
		public int RowIndex { get; set; }
		public int RowSpan { get; set; }
		public int ColumnIndex { get; set; }
		public int ColumnSpan { get; set; }
		public bool IsExpanded { get; set; }
		public bool IsExpandable { get; set; }
	}

	/// <summary>
	/// Whether an axis's header cells run along a row (columns axis) or down a column (rows axis).
	/// </summary>
	public enum HeaderCellsLayoutOrientation
	{
		Horizontal,
		Vertical
	}

	internal interface ITableViewHeadersFactory
	{
		IList<TableViewHeaderCell> CreateHeaderCells();
	}

	/// <summary>
	/// A header cell while it is laid out: its member, its spans and the tuple it stands for.
	/// </summary>
	internal class TableViewHeaderCellSource
	{
		public TableViewHeaderCellSource()
		{
			this.HeaderSpanSource = new SpanSource();
			this.LevelSpanSource = new SpanSource();
		}

		public Data.PositionItemInfo<string, object> PositionItemInfo { get; set; }
		public Data.PositionItemInfo<string, object> ParentPositionItemInfo { get; set; }
		public SpanSource HeaderSpanSource { get; private set; }
		public SpanSource LevelSpanSource { get; set; }
		public TableViewHeaderCellSource HeaderCellGroup { get; set; }
		public bool IsHeaderCellGroup { get; set; }
		public bool IsExpanded { get; set; }
		public bool IsExpandable { get; set; }
		public int TupleIndex { get; set; }
	}

	/// <summary>
	/// A list of header cells.
	/// </summary>
	public class ArrayListCollection<T> : System.Collections.ObjectModel.Collection<T>
	{
	}
}
