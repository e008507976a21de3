/*
 * Hands out one shared SpanSource per position item index and depth, creating it on first request.
 * When a new source is created and one already exists one depth up at the same index, the new
 * source is linked to it as parent and that parent's span for children is increased.
 */
using System.Collections.Generic;

/// <summary>
/// Allocate gara for repeated items.
/// </summary>
namespace Infragistics.Olap.Core
{
	internal class LevelSpanManager
	{
		public LevelSpanManager(int positionSize)
		{
			PositionSize = positionSize;
			// One slot per position item index; each slot stays null until GetSpanSource first
			// asks for that index, and an index at or past positionSize throws.
			_spanSourceTable = new IDictionary<int, SpanSource>[positionSize];
		}

		public int PositionSize { get; private set; }

		public SpanSource GetSpanSource(int positionItemIndex, int positionItemDepth)
		{
			IDictionary<int, SpanSource> spanSourceInTuple = _spanSourceTable[positionItemIndex];
			if (spanSourceInTuple == null)
			{
				spanSourceInTuple = new Dictionary<int, SpanSource>();
				_spanSourceTable[positionItemIndex] = spanSourceInTuple;
			}

			SpanSource spanSource;
			// A repeat request for the same index and depth returns the existing source, so the
			// parent's span grows only once per child depth.
			if (!spanSourceInTuple.TryGetValue(positionItemDepth, out spanSource))
			{
				spanSource = new SpanSource();
				SpanSource parentSpanSource;
				// Linking depends on call order: if depth d is created before depth d-1, it gets
				// no parent and the parent's span is not increased.
				if (positionItemDepth > 0
				    && spanSourceInTuple.TryGetValue(positionItemDepth - 1, out parentSpanSource))
				{
					spanSource.Parent = parentSpanSource;
					parentSpanSource.IncreaseSpanForChildren();
				}
				spanSourceInTuple.Add(positionItemDepth, spanSource);
			}
			return spanSource;
		}

		#region Member Variables

		private IDictionary<int, SpanSource>[] _spanSourceTable;

		#endregion // Member Variables
	}
}
