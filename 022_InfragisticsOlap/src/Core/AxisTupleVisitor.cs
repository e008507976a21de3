/*
 * Produces an ordering of an axis's tuple indices by walking the position tree of its
 * PositionResolver depth first. VisitTuples finishes position registration, takes the root info's
 * top-level items, orders them and recurses. Each item first descends into the next hierarchy's
 * items nested under it, then into its drill-down children. An index is added to
 * VisitedTupleIndices only for items with no nested items, so the list holds leaf tuples in visit
 * order. Subclasses choose sibling order through SortPositions and which children follow an item
 * through GetChildPositions.
 */
namespace Infragistics.Olap.Core
{
    using System.Linq;
    using Data;
    using System.Collections.Generic;

    /// <summary>
    /// Class providing functionality for visiting the tuples in the axis according a given rule
    /// </summary>
    internal abstract class AxisTupleVisitor
    {
        #region Constructors

        public AxisTupleVisitor(Axis axis)
        {
            this.Axis = axis;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the axis.
        /// </summary>
        /// <value>The axis.</value>
        public Axis Axis { get; private set; }

        /// <summary>
        /// Gets the visited tuple indices.
        /// </summary>
        /// <value>The visited tuple indices.</value>
        public IList<int> VisitedTupleIndices { get; private set; }

        #endregion

        #region Public Functions

        /// <summary>
        /// Visits the tuples.
        /// </summary>
        public virtual void VisitTuples()
        {
            // Pending positions are registered before RootPositionInfo is read, so the walk below
            // sees them.
            if (this.Axis.PositionResolver.HasUnregisterdPositions)
            {
                this.Axis.PositionResolver.CompleteRegisterPositions();
            }

            // A new list is made on every call, so a second VisitTuples replaces the earlier
            // result instead of extending it; its capacity is the axis tuple count.
            this.VisitedTupleIndices = new List<int>(this.Axis.Tuples.Count);

            PositionItemInfo<string, object> hostPositionItemInfo = this.Axis.PositionResolver.RootPositionInfo;

            // Only items at the root's minimum depth start the walk; deeper items are reached
            // later as drill-down children through GetChildPositions.
            var rootPositions =
                from pi in hostPositionItemInfo.Values
                where pi.PositionItemDepth == hostPositionItemInfo.PositionItemDepthMin
                select pi;

            foreach (var rootPosition in this.SortPositions(hostPositionItemInfo, rootPositions))
            {
                this.VisitTuples(hostPositionItemInfo, rootPosition);
            }
        }

        #endregion

        #region Protected Methods

        protected abstract IEnumerable<PositionItemInfo<string, object>> GetChildPositions(
             PositionItemInfo<string, object> hostPositionItemInfo, PositionItemInfo<string, object> positionItemInfo);

        protected abstract IEnumerable<PositionItemInfo<string, object>> SortPositions(PositionItemInfo<string, object> hostPositionItemInfo, IEnumerable<PositionItemInfo<string, object>> positionItemInfos);

        #endregion

        #region Private Methods

        private void VisitTuples(PositionItemInfo<string, object> hostPositionItemInfo, PositionItemInfo<string, object> positionItemInfo)
        {
			// These are the next hierarchy's items nested under this one, taken at their
			// shallowest depth; their deeper levels are reached through GetChildPositions with
			// this item as host.
			var childPositions =
                from pi in positionItemInfo.Values
                where pi.PositionItemDepth == positionItemInfo.PositionItemDepthMin
                select pi;
 
            if (childPositions.Count() > 0)
            {
                // Inner items are reordered only when every one has a depth above -1, no parent
                // key, and a level key that does not contain the case-sensitive text "[all]";
                // otherwise they keep resolver order. The sort is given the outer host, not this
                // item.
                if (childPositions.All(p => p.PositionItemDepth > -1 &&
                                            p.ParentKey == null &&
                                            p.HierarchyLevelKey != null &&
                                            !p.HierarchyLevelKey.Contains("[all]")))
                {
                    childPositions = this.SortPositions(hostPositionItemInfo, childPositions);                  
                }

                foreach (var childPosition in childPositions)
                {
                    // This item becomes the host for the walk into the inner hierarchy.
                    this.VisitTuples(positionItemInfo, childPosition);
                }
            }
            else
            {
                // With no inner hierarchy the item ends a tuple, so its PositionIndex is that
                // tuple's index in the axis.
                this.VisitedTupleIndices.Add(positionItemInfo.PositionIndex);
            }

            // Drill-down children are visited after the item's own tuples, so a parent's tuples
            // come before its children's in the result; the children share this item's host.
            foreach (var childPosition in this.GetChildPositions(hostPositionItemInfo, positionItemInfo))
            {
                this.VisitTuples(hostPositionItemInfo, childPosition);
            }
        }

        #endregion   
    }       
}
