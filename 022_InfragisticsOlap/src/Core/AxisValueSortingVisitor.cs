/*
 * Orders axis positions by cell values for the tuple visitor, using an ordered list of sort keys.
 * Each key pairs a TupleSortDirection with an array of cell values indexed by tuple position.
 * SortPositions turns the list into an OrderBy chain in which each later key only breaks ties left
 * by earlier ones. GetChildPositions sends drill-down children through the same sort, so children
 * are ordered by the same keys as the top-level positions.
 */
using System;

namespace Infragistics.Olap.Core
{
    using System.Collections.Generic;
    using System.Linq; 
    using Infragistics.Olap;
    using Infragistics.Olap.Core.Data;

    /// <summary>
    /// Class that visits the tuples in the axis according their values sorting
    /// </summary>
    internal class AxisValueSortingVisitor : AxisTupleVisitor
    {
        /// <summary>
        /// Keys are applied in list order, so the first decides and later ones only break ties. An
        /// empty list leaves positions in their incoming order.
        /// </summary>
        private IList<KeyValuePair<TupleSortDirection,  object[]>> _tupleSortDirections;

        public AxisValueSortingVisitor(Axis axis, IList<KeyValuePair<TupleSortDirection,  object[]>> tupleSortDirections)
            : base(axis)
        {
            this._tupleSortDirections = tupleSortDirections;
        }

        protected override IEnumerable<PositionItemInfo<string, object>> GetChildPositions(PositionItemInfo<string, object> hostPositionItemInfo, PositionItemInfo<string, object> positionItemInfo)
        {
            // Drill-down children are the host's items whose ParentKey equals this item's key.
            var childPositions =
                from pi in hostPositionItemInfo.Values
                where pi.ParentKey == positionItemInfo.Key
                select pi;

            return this.SortPositions(hostPositionItemInfo, childPositions);
        }

        protected override IEnumerable<PositionItemInfo<string, object>> SortPositions(PositionItemInfo<string, object> hostPositionItemInfo, IEnumerable<PositionItemInfo<string, object>> positionItemInfos)
        {
            // The input is materialized once, so an empty input skips all sorting and the result
            // is always an array.
            PositionItemInfo<string, object>[] itemInfos = positionItemInfos.ToArray();

            if (itemInfos.Length > 0)
            {
                IOrderedEnumerable<PositionItemInfo<string, object>> orderedPositions = null;

                foreach( var item in this._tupleSortDirections)
                {
                    var tupleSortDirection = item.Key;
                    // These are declared inside the loop, so each deferred key selector keeps its
                    // own cell array and comparer rather than the last iteration's. A
                    // PositionIndex outside the array throws when the sort runs.
                    var cells = item.Value;

                    IComparer<object> comparer = null;

                    if (tupleSortDirection.Comparer != null)
                    {
                        comparer = tupleSortDirection.Comparer;
                    }
                    else
                    {
                        // Without a custom comparer, cells compare as numbers.
                        comparer = new DefaultComparer();
                    }

                    // The first key starts the chain and later ones extend it with ThenBy. Because
                    // LINQ ordering is stable, ties that no key separates keep their earlier
                    // order.
                    if (orderedPositions == null)
                    {
                        if (tupleSortDirection.SortDirection == SortDirection.Ascending)
                        {
                            orderedPositions = itemInfos.OrderBy(pi => cells[pi.PositionIndex], comparer);
                        }
                        else
                        {
                            orderedPositions = itemInfos.OrderByDescending(pi => cells[pi.PositionIndex], comparer);
                        }
                    }
                    else
                    {
                        if (tupleSortDirection.SortDirection == SortDirection.Ascending)
                        {
                            orderedPositions = orderedPositions.ThenBy(pi => cells[pi.PositionIndex], comparer);
                        }
                        else
                        {
                            orderedPositions = orderedPositions.ThenByDescending(pi => cells[pi.PositionIndex], comparer);
                        }
                    }

                    // The array is rebuilt after each key; because the chain keeps growing, the
                    // last pass applies every key and is what gets returned.
                    itemInfos = orderedPositions.ToArray();
                }
            }

            return itemInfos;
        }

        /// <summary>
        /// Each cell is turned into a string and parsed as a double with the current culture, so
        /// "10" sorts after "9", unlike a text comparison.
        /// </summary>
        private class DefaultComparer : IComparer<object>
        {
            public int Compare(object x, object y)
            {
                double xn;
                // A value that fails to parse leaves zero, so non-numeric and empty cells sort as
                // 0. A number sorts by its value.
                double.TryParse(Convert.ToString(x), out xn);

                double yn;
                double.TryParse(Convert.ToString(y), out yn);

                // Equal numbers give 0, which leaves the order to the next key or to the incoming
                // order.
                return xn.CompareTo(yn);
            }
        }
    }
}
