namespace Infragistics.Olap.Core
{
    using System.Collections.Generic;
    using Infragistics.Olap.Core.Data;

    /// <summary>
    /// Abstract class providing functionality for sorting the result. Its inheritors sort the result
    /// according to a criterion, provided by them
    /// </summary>
    /// <typeparam name="T">The type of the axis tuple visitors that are needed for resolving the member's positions</typeparam>
    internal abstract class ResultSorter<T> where T : AxisTupleVisitor
    {
        public abstract Result Sort();

		#region Public Properties

        public Result Result { get; private set; }
        
		public bool HasRows { get; private set; }
        
		public bool HasColumns { get; private set; }

        #endregion

        protected ResultSorter(Result result, bool hasRows, bool hasColumns)
        {
            this.Result = result;
            this.HasRows = hasRows;
            this.HasColumns = hasColumns;
        }

        /// <summary>
        /// Fills indicesMap from each original tuple index to its new sorted slot. Add throws on a
        /// duplicate key, so both the visitor and the map must be fresh for each call.
        /// </summary>
        protected IEnumerable<Tuple> SortAxis(T visitor, Axis axis, IDictionary<int, int> indicesMap)
        {
            // VisitedTupleIndices is only populated after visiting, so this call must come before
            // the reads below.
            visitor.VisitTuples();

            IList<int> tupleIndices = visitor.VisitedTupleIndices;
            Tuple[] tuples = new Tuple[tupleIndices.Count];

            for (int i = 0; i < tupleIndices.Count; i++)
            {
                int userIndex = tupleIndices[i];
                indicesMap.Add(userIndex, i);
            }

            // Builds the tuple array in visit order. For example, if the visited indices are
            // [2,0,1], tuples[0] is axis.Tuples[2].
            for (int i = 0; i < tupleIndices.Count; i++)
            {
                int userIndex = tupleIndices[i];
                Tuple tuple = axis.Tuples[userIndex];
                tuples[i] = tuple;
            }

            return tuples;
        }
    }
}
