/*
 * Builds a reordered copy of a query Result, either by sorting header members per level or by
 * sorting rows by the cell values under chosen column tuples. Each sorter runs an axis visitor
 * through SortAxis, which fills a map from original to sorted tuple index. Sort then clones each
 * cell and rewrites its ordinal as row times column count plus column through that map. The
 * applied-direction properties are rebuilt on every Sort call.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Infragistics.Olap.Core;
using Infragistics.Olap.Core.Data;

namespace Infragistics.Olap.Core
{
	internal class ResultHeaderSorter : ResultSorter<AxisHeaderSortingVisitor>
	{
		private IDictionary<string, LevelSortDirection> _sortDirections;

		public IList<LevelSortDirection> AppliedSortDirections { get; private set; }
		public IDictionary<string, IDictionary<int, IDictionary<int, ListSortDirection>>> AppliedSortDirectionsMap { get; private set; }

		public ResultHeaderSorter(Result result, bool hasRows, bool hasColumns, IList<LevelSortDirection> sortDirections) 
			: base(result, hasRows, hasColumns)
		{
			// Keyed by LevelUniqueName; if two entries share a level, the later one wins.
			_sortDirections = new Dictionary<string, LevelSortDirection>(sortDirections.Count);

			foreach (LevelSortDirection levelSortDirection in sortDirections)
			{
				this._sortDirections[levelSortDirection.LevelUniqueName] = levelSortDirection;
			}
		}

		public override Result Sort()
		{
			// Reset before the empty check, so an empty result reports no applied directions.
			AppliedSortDirections = new List<LevelSortDirection>();
			AppliedSortDirectionsMap = new Dictionary<string, IDictionary<int, IDictionary<int, ListSortDirection>>>();

			if (Result.IsEmpty)
			{
				return Result;
			}

			IList<Core.Data.Axis> axes = new List<Core.Data.Axis>();

			int axisIndex = 0;

			// Defaults to 1 so that, without a column axis, a cell ordinal equals its row index.
			int columnCount = 1;
			IDictionary<int, int> columnIndices = new Dictionary<int, int>();
			IDictionary<int, int> rowIndices = new Dictionary<int, int>();
			if (HasColumns)
			{
				// Axes are read and written in column-then-row order, so axisIndex moves past the
				// column axis only when it exists.
				var columnAxis = Result.Axes[axisIndex];
				var appliedSortDirectionsByTupleIndex =
					new Dictionary<int, IDictionary<int, ListSortDirection>>();
				// Both visitors share AppliedSortDirections, so a level sorted on either axis is
				// listed once.
				var columnVisitor = new AxisHeaderSortingVisitor(columnAxis, _sortDirections, AppliedSortDirections,
				                                                 appliedSortDirectionsByTupleIndex);
				var sortedColumnAxis = new Infragistics.Olap.Core.Data.Axis(SortAxis(columnVisitor, columnAxis, columnIndices),
				                                                            columnAxis.TupleSize) {Name = columnAxis.Name};
				axes.Add(sortedColumnAxis);

				AppliedSortDirectionsMap[columnAxis.Name] = appliedSortDirectionsByTupleIndex;
				// Taken from the unsorted axis; sorting reorders tuples, so the count used to
				// split ordinals stays the same.
				columnCount = columnAxis.Tuples.Count;
				axisIndex++;
			}

			if (HasRows)
			{
				var rowAxis = Result.Axes[axisIndex];
				var appliedSortDirectionsByTupleIndex =
					new Dictionary<int, IDictionary<int, ListSortDirection>>();
				var rowVisitor = new AxisHeaderSortingVisitor(rowAxis, _sortDirections, AppliedSortDirections,
				                                              appliedSortDirectionsByTupleIndex);
				var sortedRowAxis = new Infragistics.Olap.Core.Data.Axis(SortAxis(rowVisitor, rowAxis, rowIndices),
				                                                         rowAxis.TupleSize) {Name = rowAxis.Name};
				axes.Add(sortedRowAxis);

				AppliedSortDirectionsMap[rowAxis.Name] = appliedSortDirectionsByTupleIndex;
			}

			var cells = new List<Infragistics.Olap.Core.Data.Cell>(Result.Cells.Count);
			foreach (var cell in Result.Cells)
			{
				var clonedCell = cell.Clone();

				int originalCellOrdinal = clonedCell.CellOrdinal;

				if (HasColumns)
				{
					// With 3 columns, ordinal 7 is row 2, column 1; if column 1 moved to 0, the
					// ordinal becomes 2*3+0 = 6.
					int originalColumnIndex = originalCellOrdinal%columnCount;
					int index = columnIndices[originalColumnIndex];
					if (originalColumnIndex != index)
					{
						originalCellOrdinal = (originalCellOrdinal/columnCount)*columnCount + index;
					}
				}

				if (HasRows)
				{
					// Works on the ordinal already remapped for columns, which kept the row part;
					// continuing the example, if row 2 moved to 0, ordinal 6 becomes 0*3+0 = 0.
					int originalRowIndex = originalCellOrdinal/columnCount;
					int index = rowIndices[originalRowIndex];
					if (originalRowIndex != index)
					{
						int originalColumnIndex = originalCellOrdinal%columnCount;
						originalCellOrdinal = index*columnCount + originalColumnIndex;
					}
				}

				clonedCell.CellOrdinal = originalCellOrdinal;
				cells.Add(clonedCell);
			}

			return new Result
			       	{
			       		IsEmpty = Result.IsEmpty,
			       		Axes = axes,
			       		Cells = cells
			       	};
		}
	}


	internal class AxisHeaderSortingVisitor : AxisTupleVisitor
	{
		private IList<LevelSortDirection> _appliedSortDirections;
		private IDictionary<int, IDictionary<int, ListSortDirection>> _appliedSortDirectionsMap;
		private IDictionary<string, LevelSortDirection> _sortDirections;

		public AxisHeaderSortingVisitor(Core.Data.Axis axis, IDictionary<string, LevelSortDirection> sortDirections,
		                                IList<LevelSortDirection> appliedSortDirections,
		                                IDictionary<int, IDictionary<int, ListSortDirection>> appliedSortDirectionsMap)
			: base(axis)
		{
			_sortDirections = sortDirections;
			_appliedSortDirections = appliedSortDirections;
			_appliedSortDirectionsMap = appliedSortDirectionsMap;
		}

		protected override IEnumerable<PositionItemInfo<string, object>> GetChildPositions(
			PositionItemInfo<string, object> hostPositionItemInfo, PositionItemInfo<string, object> positionItemInfo)
		{
			// Children are the entries whose ParentKey matches the current item's Key, sorted like
			// any sibling group.
			var childPositions = hostPositionItemInfo.Values.Where(pi => pi.ParentKey == positionItemInfo.Key);
			return SortPositions(hostPositionItemInfo, childPositions);
		}

		protected override IEnumerable<PositionItemInfo<string, object>> SortPositions(
			PositionItemInfo<string, object> hostPositionItemInfo,
			IEnumerable<PositionItemInfo<string, object>> positionItemInfos)
		{
			var items = positionItemInfos.ToList();
			if (items.Count > 0)
			{ 
				var firstPosition = items[0];

				LevelSortDirection sortDirection;
				// The whole sibling group is sorted by the direction found for the first item's
				// level, which assumes all siblings share that level.
				if (firstPosition.HierarchyLevelKey != null
				    && _sortDirections.TryGetValue(firstPosition.HierarchyLevelKey, out sortDirection))
				{
					// System behavior orders by SortKey; any other behavior orders by Caption.
					if (sortDirection.SortBehavior == LevelSortBehavior.System)
					{
						items = sortDirection.SortDirection == ListSortDirection.Ascending
							? items.OrderBy(pi =>pi.SortKey).ToList()
							: items.OrderByDescending(pi => pi.SortKey).ToList();
					}
					else
					{
						items = sortDirection.SortDirection == ListSortDirection.Ascending
							? items.OrderBy(pi => pi.Caption).ToList()
							: items.OrderByDescending(pi => pi.Caption).ToList();
					}

					if (!_appliedSortDirections.Any(sd => sd.LevelUniqueName == sortDirection.LevelUniqueName))
					{
						_appliedSortDirections.Add(sortDirection);
					}

					IDictionary<int, ListSortDirection> appliedSortDirections;
					// Records the direction per position item index and depth, so each header
					// position can show which direction its level was sorted in.
					if (!_appliedSortDirectionsMap.TryGetValue(firstPosition.PositionItemIndex, out appliedSortDirections))
					{
						appliedSortDirections = new Dictionary<int, ListSortDirection>();
						_appliedSortDirectionsMap.Add(firstPosition.PositionItemIndex, appliedSortDirections);
					}
					appliedSortDirections[firstPosition.PositionItemDepth] = sortDirection.SortDirection;
				}
			}

			return items;
		}
	}

	internal class ResultColumnValueSorter : ResultSorter<AxisValueSortingVisitor>
	{
		private IList<TupleSortDirection> _tupleSortDirections;
		public IList<TupleSortDirection> AppliedSortDirections { get; private set; }

		public ResultColumnValueSorter(Result result, bool hasRows, bool hasColumns, IList<TupleSortDirection> tupleSortDirections) 
			: base(result, hasRows, hasColumns)
		{
			_tupleSortDirections = tupleSortDirections;
		}

		public override Result Sort()
		{
			// Rebuilt per call; only directions whose tuple index lands inside the column range
			// end up here.
			AppliedSortDirections = new List<TupleSortDirection>();

			// Without a row axis there is nothing to reorder, so the original result is returned.
			if (!HasRows || Result.IsEmpty)
			{
				return Result;
			}

			// We still need at least one axis to reason on
			var axes = new List<Infragistics.Olap.Core.Data.Axis>();
			int axisIndex = 0;

			Core.Data.Axis columnAxis = null;
			int tupleSize = 1;
			if (HasColumns)
			{
				columnAxis = Result.Axes[axisIndex];
				tupleSize = columnAxis.Tuples.Count;
				// The column axis is copied unchanged; only rows move.
				axes.Add(columnAxis.Clone());
				axisIndex++;
			}

			var rowAxis = Result.Axes[axisIndex];
			int tupleCount = Result.Axes[axisIndex].Tuples.Count;

			// initialize cell values
			var cellValuesDictionary = new Dictionary<int, object>(this.Result.Cells.Count);

			foreach (var cell in Result.Cells)
			{
				object rawValue = null;
				// Uses the Value property when present, else FmtValue; a cell with neither is
				// stored as null.
				if(cell.Properties.TryGetValue("Value", out rawValue))
					cellValuesDictionary[cell.CellOrdinal] = rawValue;
				else
				{
					cell.Properties.TryGetValue("FmtValue", out rawValue);
					cellValuesDictionary[cell.CellOrdinal] = rawValue;
				}
			}

			// build up the sort comparers (in the sorted order)
			var tupleSortDirectionList = new List<KeyValuePair<TupleSortDirection, object[]>>(this._tupleSortDirections.Count);

			foreach (var tupleSortDirection in this._tupleSortDirections)
			{
				int index;
				// Member names take priority over the given index, and the resolved index is
				// written back onto the sort direction object.
				if(columnAxis != null && tupleSortDirection.MemberNames != null)
				{
					// Pending positions are registered first so GetIndex can find the member
					// tuple.
					if (columnAxis.PositionResolver.HasUnregisterdPositions)
						columnAxis.PositionResolver.CompleteRegisterPositions();
					
					index = columnAxis.PositionResolver.RootPositionInfo.GetIndex(tupleSortDirection.MemberNames);
					tupleSortDirection.TupleIndex = index;
						
				}
				else
					index = tupleSortDirection.TupleIndex;

				// We're done if index is out of bounds
				if (index <= -1 || index >= tupleSize)
					continue;

				// One value per row under the chosen column: with 4 columns and index 2, row 3
				// reads ordinal 3*4+2 = 14; missing cells stay null.
				var sortValues = new object[tupleCount];
				for (int i = 0; i < tupleCount; i++)
				{
					object cellValue = null;
					cellValuesDictionary.TryGetValue(i*tupleSize + index, out cellValue);
					sortValues[i] = cellValue;
				}
				// List order keeps the order of the requested directions, which
				// AxisValueSortingVisitor receives as its comparison sequence.
				tupleSortDirectionList.Add(new KeyValuePair<TupleSortDirection, object[]>(tupleSortDirection, sortValues));
				AppliedSortDirections.Add(tupleSortDirection);
			}

			// sort the row axis indices by their cell values
			var sortLookup = new Dictionary<int, int>();
			var sortComparer = new AxisValueSortingVisitor(rowAxis, tupleSortDirectionList);

			// sort the row axis
			var sortedRowAxis = new Core.Data.Axis(
			    SortAxis(sortComparer, rowAxis, sortLookup),
			    rowAxis.TupleSize) { Name = rowAxis.Name };

			axes.Add(sortedRowAxis);

			var cells = new List<Infragistics.Olap.Core.Data.Cell>(Result.Cells.Count);
			foreach (var cell in Result.Cells)
			{
				var clonedCell = cell.Clone();
				int originalCellOrdinal = clonedCell.CellOrdinal;
				int originalRowOrdinal = originalCellOrdinal / tupleSize;
 
				// Every original row is expected in sortLookup; a row SortAxis did not map would
				// throw here.
				int sortedRowOrdinal = sortLookup[originalRowOrdinal];

				if (originalRowOrdinal != sortedRowOrdinal)
				{
					int originalColumnOrdinal = originalCellOrdinal % tupleSize;
					// Column position is kept; only the row part of the ordinal changes, e.g. with
					// 4 columns ordinal 14 under a move of row 3 to 0 becomes 2.
					originalCellOrdinal = sortedRowOrdinal * tupleSize + originalColumnOrdinal;
				}

				clonedCell.CellOrdinal = originalCellOrdinal;
				cells.Add(clonedCell);
			}

			return new Result
			       	{
			       		IsEmpty = Result.IsEmpty,
			       		Axes = axes,
			       		Cells = cells
			       	};
		}

	}
}
