/*
 * Builds the header cells for one axis as nested rows or columns. Each hierarchy gets a band as
 * deep as its deepest level, and a drill-down parent spans its children. Private recursive methods
 * walk the source axis position tree: they collect one list of cell sources per hierarchy, sum
 * spans up the tree and append leaf tuple indices to the caller's orderedTuples. An expanded
 * member produces two cells, a group cell over its children and the member's own cell.
 * CreateHeaderCells then places each hierarchy's cells in list order and maps each cell's tuple to
 * its index in the original axis.
 */
namespace Infragistics.Olap.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Infragistics.Olap.Core.Data;

    /// <summary>
    /// Multilevel header cell objects producer based on <see cref="Axis"/> and <see cref="TableViewHeaderCell"/> objects.
    /// This class ensures to create nested structure of header cells similar to the axis structure.
    /// </summary>
    internal class TableViewHeadersFactory : ITableViewHeadersFactory
    {
        #region Constructors

        /// <summary>
        /// SourceAxis supplies the tree to lay out, and OriginalAxis only resolves TupleIndex.
        /// orderedTuples is kept by reference and appended to during CreateHeaderCells.
        /// </summary>
        public TableViewHeadersFactory(Axis sourceAxis, Axis originalAxis, HeaderCellsLayoutOrientation layoutOrientation, bool isParentInFront, IList<int> orderedTuples)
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

            // One list is made per hierarchy, with PositionSize used as the count; each item's
            // PositionItemIndex picks its list.
            for (int i = 0; i < hostPositionItemInfo.PositionSize; i++)
                allHeadersCells.Add(new List<TableViewHeaderCellSource>());

            // Spans are final only after this recursion returns, because children keep raising
            // their parents' spans.
            CreateHeaderCells(
                hostPositionItemInfo,
                hostPositionItemInfo.PositionItemDepthMin,
                allHeadersCells,
                this.IsParentInFront,
                this.OrderedTuples);

            IList<TableViewHeaderCell> allHeadersCellsResult = new ArrayListCollection<TableViewHeaderCell>();

            // offset Y value
            int deltaDepth = 0;

            // Hierarchies are stacked, so each band starts after the deepest level of the previous
            // one.
            for (int index = 0; index < hostPositionItemInfo.PositionSize; index++)
            {
                IList<TableViewHeaderCellSource> itemCollection = allHeadersCells[index];
                // The position along the band restarts at zero for each hierarchy.
                int deltaColumn = 0;

                // max rowspan
                int maxInnerSpan = 0;

                // Placement follows the depth-first order in which the recursion listed the cells.
                foreach (TableViewHeaderCellSource cell in itemCollection)
                {
                    int columnIndex, columnSpan;
                    int rowIndex, rowSpan;

                    if (this.LayoutOrientation == HeaderCellsLayoutOrientation.Horizontal)
                    {
                        columnIndex = deltaColumn;
                        columnSpan = cell.HeaderSpanSource.SpanValue;
                        // The cell's row is its level plus the band's start, and it spans as many
                        // rows as its level span source holds.
                        rowIndex = cell.PositionItemInfo.PositionItemDepth + deltaDepth;
                        rowSpan = cell.LevelSpanSource.SpanValue;
                    }
                    else
                    {
                        // The vertical layout swaps rows and columns.
                        rowIndex = deltaColumn;
                        rowSpan = cell.HeaderSpanSource.SpanValue;
                        columnIndex = cell.PositionItemInfo.PositionItemDepth + deltaDepth;
                        columnSpan = cell.LevelSpanSource.SpanValue;
                    }

                    IPositionItem<string, object> positionItem = this.SourceAxis.Tuples[cell.PositionItemInfo.PositionIndex][cell.PositionItemInfo.PositionItemIndex];

                    // The cell's TupleIndex refers to SourceAxis; it is translated to an
                    // OriginalAxis index below.
                    Data.Tuple tuple = this.SourceAxis.Tuples[cell.TupleIndex];
                    var originalAxisResolver = this.OriginalAxis.PositionResolver;
                    if (originalAxisResolver.HasUnregisterdPositions)
                    {
                        originalAxisResolver.CompleteRegisterPositions();
                    }

                    // The reported TupleIndex therefore refers to OriginalAxis.
                    int originalAxisTupleIndex = originalAxisResolver.GetPositionIndex(tuple);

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

                    // A group cell sits over its children, so it does not move the position and
                    // the first child starts at the group's position.
                    if (!cell.IsHeaderCellGroup)
                        deltaColumn += cell.HeaderSpanSource.SpanValue;

                    // This tracks the deepest level in the hierarchy. For example, levels 0 to 2
                    // give a maximum of 2, so the next band starts 3 rows later.
                    maxInnerSpan = Math.Max(maxInnerSpan, cell.PositionItemInfo.PositionItemDepth);

                    allHeadersCellsResult.Add(newTableViewHeaderCell);
                }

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
            // One manager serves the whole build and is asked for a level span by hierarchy and
            // depth in every recursive call.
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
                // Each top item's returned cell and span are not needed, because the cells are
                // already in the per-hierarchy lists.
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
        /// items of a walk hosted by positionItemInfo, and the member's cell widens to cover their
        /// cells. When there is no next hierarchy, the member ends a tuple and that tuple is
        /// recorded.
        /// </summary>
        private static void CreateHostedHeaderCells(
            PositionItemInfo<string, object> positionItemInfo,
            IList<IList<TableViewHeaderCellSource>> headerCellCollections,
            LevelSpanManager spanManager,
            bool isParentInFront,
            TableViewHeaderCellSource headerCellSource,
            IList<int> orderedTuples)
        {
            // These are nested items at their shallowest depth; deeper levels are reached inside
            // the recursive call.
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

                    // An expanded inner item returns its group cell and a total one below the
                    // positions its cells take, so one is added back. For example, a member span
                    // of 1 and a group span of 2 report 2, while the cells take 3.
                    if (innerheaderCellSource.IsHeaderCellGroup)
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
        /// host, a listed group cell over them. The returned cell is the group when one exists,
        /// otherwise the member's cell. For a member with children, the returned total is one less
        /// than the positions taken by the member and its descendants.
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
            IList<TableViewHeaderCellSource> headerCellsList = headerCellCollections[positionItemInfo.PositionItemIndex];
            // The level span becomes the cell's row span, or its column span in the vertical
            // layout.
            SpanSource levelSpanSource = spanManager.GetSpanSource(positionItemInfo.PositionItemIndex, positionItemInfo.PositionItemDepth);

            // ParentPositionItemInfo records the host in which the item was found.
            var tmp = new TableViewHeaderCellSource()
            {
                LevelSpanSource = levelSpanSource,
                PositionItemInfo = positionItemInfo,
                ParentPositionItemInfo = hostPositionItemInfo,
                IsExpandable = positionItemInfo.IsExpandable
            };

            headerCellSource = tmp;

            // With the parent in front, the member's cell is listed before its nested cells, its
            // group and its children.
            if (isParentInFront)
            {
                headerCellsList.Add(tmp);
                CreateHostedHeaderCells(
                    positionItemInfo,
                    headerCellCollections,
                    spanManager,
                    true,
                    tmp,
                    orderedTuples);
            }

            IList<PositionItemInfo<string, object>> innerPositionItemsList = null;

            // Children are looked up only for expanded members; a collapsed member is treated as a
            // leaf.
            if (positionItemInfo.IsExpanded)
            {
                innerPositionItemsList =
                    (from ipi in hostPositionItemInfo.Values
                     where ipi.ParentKey == positionItemInfo.Key
                     select ipi).ToList();
            }

            if (innerPositionItemsList != null && innerPositionItemsList.Count > 0)
            {
                var headerCellGroup = new TableViewHeaderCellSource()
                {
                    IsHeaderCellGroup = true,
                    PositionItemInfo = positionItemInfo,
                    IsExpandable = positionItemInfo.IsExpandable
                };

                // The group is listed before its children, so it takes the first child's position
                // and covers the following ones through its span.
                headerCellsList.Add(headerCellGroup);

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

                    if (innerheaderCellSource.IsHeaderCellGroup)
                    {
                        headerCellGroup.HeaderSpanSource.SpanValue += 1;
                    }
                }

                // fix offset
                headerCellGroup.HeaderSpanSource.SpanValue -= 1;


                // Once the children are shown, the member's own cell no longer offers expansion,
                // while the group keeps the position's IsExpandable.
                tmp.IsExpanded = true;
                tmp.IsExpandable = false;
                headerCellGroup.IsExpanded = true;

                tmp.HeaderCellGroup = headerCellGroup;

                // With the parent last, the children were listed during the loop, so the member's
                // cell follows them.
                if (!isParentInFront)
                {
                    headerCellsList.Add(tmp);

                    CreateHostedHeaderCells(
                        positionItemInfo,
                        headerCellCollections,
                        spanManager,
                        false,
                        tmp,
                        orderedTuples);
                }

                // The group reports the same tuple as the member's cell, which
                // CreateHostedHeaderCells set in either branch.
                headerCellGroup.TupleIndex = tmp.TupleIndex;
                // Returning the group lets the parent's IsHeaderCellGroup check add back the one
                // missing from totalSpan.
                headerCellSource = headerCellGroup;
                // Example: a member cell of span 1 with a group of span 2 gives 1 + 2 - 1 = 2.
                totalSpan = tmp.HeaderSpanSource.SpanValue + headerCellGroup.HeaderSpanSource.SpanValue - 1;
            }
            else
            {
                // An expanded member with no children has nothing to expand, so its cell is not
                // expandable.
                if (positionItemInfo.IsExpanded)
                {
                    tmp.IsExpandable = false;
                }

                if (!isParentInFront)
                {
                    headerCellsList.Add(tmp);

                    CreateHostedHeaderCells(
                        positionItemInfo,
                        headerCellCollections,
                        spanManager,
                        false,
                        tmp,
                        orderedTuples);
                }

                // Without children, the total is the member's own span, which already includes its
                // nested hierarchy cells.
                totalSpan = tmp.HeaderSpanSource.SpanValue;
            }
        }

        #endregion
    }
}
