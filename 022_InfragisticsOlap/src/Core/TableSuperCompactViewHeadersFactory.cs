/*
 * Builds the header cells for one axis in a compact layout in which every hierarchy fills a single
 * row (horizontal) or a single column (vertical). The private overloads walk the source axis
 * position tree recursively: they collect TableViewHeaderCellSource items per hierarchy, sum spans
 * upward and append leaf tuple indices to the shared orderedTuples list. CreateHeaderCells then
 * places each hierarchy's items in order, moving along the row by each cell's span, and maps each
 * cell's tuple to its index in the original axis. The caller's orderedTuples list is appended to,
 * not cleared.
 */
using System;

namespace Infragistics.Olap.Core
{
    using System.Collections.Generic;
    using System.Linq;
    using Infragistics.Olap.Core.Data;

    /// <summary>
    /// Header cell objects producer based on <see cref="Axis"/> and <see cref="TableViewHeaderCell"/> objects.
    /// Each hierarchy of the axis occupies a single header row or column.
    /// </summary>
    internal class TableSuperCompactViewHeadersFactory : ITableViewHeadersFactory
    {
        #region Constructors

        /// <summary>
        /// SourceAxis supplies the tuples and the tree to lay out, and OriginalAxis is used only to
        /// resolve TupleIndex. orderedTuples is kept by reference and filled while
        /// CreateHeaderCells runs.
        /// </summary>
        public TableSuperCompactViewHeadersFactory(Axis sourceAxis, Axis originalAxis, HeaderCellsLayoutOrientation layoutOrientation, bool isParentInFront, IList<int> orderedTuples)
        {
            this.SourceAxis = sourceAxis;
            this.OriginalAxis = originalAxis;
            this.LayoutOrientation = layoutOrientation;
            this.IsParentInFront = isParentInFront;
            this.OrderedTuples = orderedTuples;
        }

        #endregion

        #region Private Properties

        private Axis SourceAxis { get; set; }

        private Axis OriginalAxis { get; set; }

        private HeaderCellsLayoutOrientation LayoutOrientation { get; set; }

        private bool IsParentInFront { get; set; }

        private IList<int> OrderedTuples { get; set; }

        #endregion

        #region Public Functions

        /// <summary>
        /// Returns collection of <see cref="TableViewHeaderCell"/> objects.
        /// With given parameters these cells are structured like the <see cref="Axis"/> structure.
        /// </summary>
        /// <returns><see cref="TableViewHeaderCell"/> objects collection.</returns>
        public IList<TableViewHeaderCell> CreateHeaderCells()
        {
            // Registration is finished before RootPositionInfo is read, so the tree includes
            // pending positions.
            if (this.SourceAxis.PositionResolver.HasUnregisterdPositions)
            {
                this.SourceAxis.PositionResolver.CompleteRegisterPositions();
            }

            PositionItemInfo<string, object> hostPositionItemInfo = this.SourceAxis.PositionResolver.RootPositionInfo;

            IList<IList<TableViewHeaderCellSource>> allHeadersCells = new List<IList<TableViewHeaderCellSource>>();

            // One cell list is made per hierarchy, with PositionSize used as the hierarchy count;
            // each item's PositionItemIndex selects its list.
            for (int i = 0; i < hostPositionItemInfo.PositionSize; i++)
                allHeadersCells.Add(new List<TableViewHeaderCellSource>());

            // This fills allHeadersCells and orderedTuples. Spans are final only after the whole
            // recursion returns, because children keep raising their parents' spans.
            CreateHeaderCells(
                hostPositionItemInfo,
                hostPositionItemInfo.PositionItemDepthMin,
                allHeadersCells,
                this.IsParentInFront,
                this.OrderedTuples);

            IList<TableViewHeaderCell> allHeadersCellsResult = new ArrayListCollection<TableViewHeaderCell>();

            // offset Y value
            int deltaDepth = 0;

            for (int index = 0; index < hostPositionItemInfo.PositionSize; index++)
            {
                IList<TableViewHeaderCellSource> itemCollection = allHeadersCells[index];
                // The position along a hierarchy's own row or column restarts at zero for every
                // hierarchy.
                int deltaColumn = 0;

                // max rowspan
                int maxInnerSpan = 0;

                // Cells are placed in list order, which is the depth-first order in which the
                // recursion added them.
                foreach (TableViewHeaderCellSource cell in itemCollection)
                {
                    int columnIndex, columnSpan;
                    int rowIndex, rowSpan;

                    // The horizontal layout gives each hierarchy a row and spreads its cells
                    // across columns; the vertical layout swaps the two. The other span is always
                    // one, because all levels of a hierarchy share its single row or column.
                    if (this.LayoutOrientation == HeaderCellsLayoutOrientation.Horizontal)
                    {
                        columnIndex = deltaColumn;
                        columnSpan = cell.HeaderSpanSource.SpanValue;
                        rowIndex = deltaDepth;
                        rowSpan = 1;
                    }
                    else
                    {
                        rowIndex = deltaColumn;
                        rowSpan = cell.HeaderSpanSource.SpanValue;
                        columnIndex = deltaDepth;
                        columnSpan = 1;
                    }

                    // The caption comes from the member in this hierarchy's slot of the tuple
                    // given by the item's PositionIndex.
                    IPositionItem<string, object> positionItem = this.SourceAxis.Tuples[cell.PositionItemInfo.PositionIndex][cell.PositionItemInfo.PositionItemIndex];

                    // The cell's TupleIndex refers to SourceAxis. Looking that tuple up in
                    // OriginalAxis gives the index stored on the result, so the reported
                    // TupleIndex refers to OriginalAxis.
                    Tuple tuple = this.SourceAxis.Tuples[cell.TupleIndex];
                    var originalAxisResolver = this.OriginalAxis.PositionResolver;
                    if (originalAxisResolver.HasUnregisterdPositions)
                    {
                        originalAxisResolver.CompleteRegisterPositions();
                    }

                    int originalAxisTupleIndex = originalAxisResolver.GetPositionIndex(tuple);

                    // HierarchyNumber and MemberIndex both take the item's hierarchy slot.
                    var newTableViewHeaderCell = new TableViewHeaderCell
                    {
                        AxisName = this.SourceAxis.Name,
                        HierarchyNumber = cell.PositionItemInfo.PositionItemIndex,
                        LevelNumber = cell.PositionItemInfo.PositionItemDepth,
                        Caption = positionItem.Caption,
                        ColumnIndex = columnIndex,
                        ColumnSpan = columnSpan,
                        IsExpanded = cell.IsExpanded,
                        IsExpandable = cell.IsExpandable,
                        TupleIndex = originalAxisTupleIndex,
                        MemberIndex = cell.PositionItemInfo.PositionItemIndex,
                        RowIndex = rowIndex,
                        RowSpan = rowSpan
                    };
                    if (!cell.IsHeaderCellGroup)
                        deltaColumn += cell.HeaderSpanSource.SpanValue;

                    allHeadersCellsResult.Add(newTableViewHeaderCell);
                }

                // maxInnerSpan is never raised in this layout, so each hierarchy moves exactly one
                // row or column further: hierarchies 0, 1 and 2 land at depth 0, 1 and 2.
                deltaDepth += maxInnerSpan + 1;
            }

            return allHeadersCellsResult;
        }

        #endregion

        #region Private Methods

        private static void CreateHeaderCells(
         PositionItemInfo<string, object> hostPositionItemInfo,
         int topMostPositionItemDetph,
         IList<IList<TableViewHeaderCellSource>> headerCellsCollections   ,
         bool isParentInFront,
         IList<int> orderedTuples)
        {
            // The manager is created once per build and passed through every recursive call, each
            // of which asks it for a level span by hierarchy and depth.
            var spanManager = new LevelSpanManager(hostPositionItemInfo.PositionSize);

            // Only the root's items at the given depth start the walk; drill-down children are
            // reached from their parents.
            var topMostItems = from pi in hostPositionItemInfo.Values
                               where pi.PositionItemDepth == topMostPositionItemDetph
                               select pi;

            foreach (var positionItem in topMostItems)
            {
                TableViewHeaderCellSource headerCellSource;
                int totalSpan;
                // The cell and span returned for each top item are not needed here, because the
                // cells are already in the per-hierarchy lists.
                CreateHeaderCells(
                    hostPositionItemInfo,
                    positionItem,
                    headerCellsCollections,
                    spanManager,
                    isParentInFront,
                    orderedTuples,
                    out headerCellSource,
                    out totalSpan);
            }
        }

        /// <summary>
        /// Descends from a member into the next hierarchy. The member's nested items become top
        /// items of a walk that uses positionItemInfo as host, and the outer cell's span grows to
        /// cover all their cells. When there is no next hierarchy, the member ends a tuple and that
        /// tuple is recorded.
        /// </summary>
        private static void CreateHostedHeaderCells(
            PositionItemInfo<string, object> positionItemInfo,
            IList<IList<TableViewHeaderCellSource>> headerCellCollections,
            LevelSpanManager spanManager,
            bool isParentInFront,
            TableViewHeaderCellSource headerCellSource,
            IList<int> orderedTuples)
        {
            // These are nested items at their shallowest depth; their drill-down children are
            // reached inside the recursive call.
            IList<PositionItemInfo<string, object>> innerPositionItemsList =
                (from ipi in positionItemInfo.Values
                 where ipi.PositionItemDepth == positionItemInfo.PositionItemDepthMin
                 select ipi).ToList();

            if (innerPositionItemsList.Count > 0)
            {
                foreach (PositionItemInfo<string, object> innerPositionItemInfo in innerPositionItemsList)
                {
                    TableViewHeaderCellSource innerheaderCellSource;
                    int innerTotalSpan;
                    CreateHeaderCells(
                        positionItemInfo,
                        innerPositionItemInfo,
                        headerCellCollections,
                        spanManager,
                        isParentInFront,
                        orderedTuples,
                        out innerheaderCellSource,
                        out innerTotalSpan);

                    // add offset 
                    headerCellSource.HeaderSpanSource.SpanValue += innerTotalSpan;

                    // An expanded inner item reports a total one less than the positions its cells
                    // take, so one is added back. For example, an inner cell of span 1 whose group
                    // spans 2 reports 2, while its cells move the position by 3.
                    if (innerheaderCellSource.HeaderCellGroup != null)
                    {
                        headerCellSource.HeaderSpanSource.SpanValue += 1;
                    }
                }

                // fix offset
                headerCellSource.HeaderSpanSource.SpanValue -= 1;
            }
            else
            {
                // A member of the last hierarchy ends a tuple, so orderedTuples lists leaf tuples
                // in the order their cells are created.
                orderedTuples.Add(positionItemInfo.PositionIndex);
            }

            // Every cell records its own tuple, whether or not it has nested items.
            headerCellSource.TupleIndex = positionItemInfo.PositionIndex;
        }

        /// <summary>
        /// Creates the cell for one member and, when the member is expanded and has children in the
        /// host, a group that sums the children's spans. It returns the member's cell and a total
        /// that, for a member with children, is one less than the positions taken by it and its
        /// descendants.
        /// </summary>
        private static void CreateHeaderCells(
            PositionItemInfo<string, object> hostPositionItemInfo,
            PositionItemInfo<string, object> positionItemInfo,
            IList<IList<TableViewHeaderCellSource>> headerCellCollections,
            LevelSpanManager spanManager,
            bool isParentInFront,
            IList<int> orderedTuples,
            out TableViewHeaderCellSource headerCellSource,
            out int totalSpan)
        {
            // The cell goes into its hierarchy's list, chosen by PositionItemIndex.
            IList<TableViewHeaderCellSource> headerCellsList = headerCellCollections[positionItemInfo.PositionItemIndex];
            // The level span source is stored on the cell, but this layout reads only
            // HeaderSpanSource.
            SpanSource levelSpanSource = spanManager.GetSpanSource(positionItemInfo.PositionItemIndex, positionItemInfo.PositionItemDepth);

            var item = new TableViewHeaderCellSource()
            {
                LevelSpanSource = levelSpanSource,
                PositionItemInfo = positionItemInfo,
                IsExpandable = positionItemInfo.IsExpandable
            };

            headerCellSource = item;
            // With the parent in front, the member's cell is listed before its nested and child
            // cells, so it is placed first.
            if (isParentInFront)
            {
                headerCellsList.Add(item);
                CreateHostedHeaderCells(
                    positionItemInfo,
                    headerCellCollections,
                    spanManager,
                    true,
                    item,
                    orderedTuples);
            }

            IList<PositionItemInfo<string, object>> innerPositionItemsList = null;

            // Children are looked up only for expanded members; a collapsed member is treated as a
            // leaf even if it has children.
            if (positionItemInfo.IsExpanded)
            {
                innerPositionItemsList =
                    (from ipi in hostPositionItemInfo.Values
                     where ipi.ParentKey == positionItemInfo.Key
                     select ipi).ToList();
            }

            if (innerPositionItemsList != null && innerPositionItemsList.Count > 0)
            {
                // The group is never added to a cell list here; it only sums the children's spans
                // and is attached to the member's cell.
                var headerCellGroup = new TableViewHeaderCellSource()
                {
                    IsHeaderCellGroup = true,
                    PositionItemInfo = positionItemInfo,
                    IsExpandable = positionItemInfo.IsExpandable
                };

                foreach (PositionItemInfo<string, object> innerPositionItemInfo in innerPositionItemsList)
                {

                    TableViewHeaderCellSource innerheaderCellSource;
                    int innerTotalSpan;
                    CreateHeaderCells(
                        hostPositionItemInfo,
                        innerPositionItemInfo,
                        headerCellCollections,
                        spanManager,
                        isParentInFront,
                        orderedTuples,
                        out innerheaderCellSource,
                        out innerTotalSpan);

                    // add offset 
                    headerCellGroup.HeaderSpanSource.SpanValue += innerTotalSpan;

                    if (innerheaderCellSource.HeaderCellGroup != null)
                    {
                        headerCellGroup.HeaderSpanSource.SpanValue += 1;
                    }
                }

                // fix offset
                headerCellGroup.HeaderSpanSource.SpanValue -= 1;

                // Having children makes the member expandable, whatever flag was copied from the
                // position.
                item.IsExpanded = true;
                item.IsExpandable = true;
                item.HeaderCellGroup = headerCellGroup;

                // With the parent last, the children were listed during the loop above, so the
                // member's cell follows them.
                if (!isParentInFront)
                {
                    headerCellsList.Add(item);

                    CreateHostedHeaderCells(
                        positionItemInfo,
                        headerCellCollections,
                        spanManager,
                        false,
                        item,
                        orderedTuples);
                }

                // The group reports the same tuple as the member's cell, which
                // CreateHostedHeaderCells has already set in either branch.
                headerCellGroup.TupleIndex = item.TupleIndex;
                // Example: a member cell of span 1 with a group of span 2 gives 1 + 2 - 1 = 2.
                totalSpan = item.HeaderSpanSource.SpanValue + headerCellGroup.HeaderSpanSource.SpanValue - 1;
            }
            else
            {
                // An expanded member with no children has nothing to expand, so its cell is not
                // expandable.
                if (positionItemInfo.IsExpanded)
                {
                    item.IsExpandable = false;
                }

                if (!isParentInFront)
                {
                    headerCellsList.Add(item);

                    CreateHostedHeaderCells(
                        positionItemInfo,
                        headerCellCollections,
                        spanManager,
                        false,
                        item,
                        orderedTuples);
                }

                // Without children, the total is the member's own span, which already includes its
                // nested hierarchy cells.
                totalSpan = item.HeaderSpanSource.SpanValue;
            }
        }

        #endregion
    }
}
