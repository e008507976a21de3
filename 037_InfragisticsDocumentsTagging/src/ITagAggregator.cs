using System.Collections.Generic;

namespace Infragistics.Documents.Tagging
{
    /// <summary>
    /// Provides a view across a contigious region of a snapshot.
    /// </summary>
    /// <typeparam name="T">The <see cref="ITag"/> being represented.</typeparam>
    internal interface ITagAggregator<T>
        where T : ITag
    {
        /// <summary>
        /// Gets a collection of <see cref="ITagSpan{T}"/>s that
        /// are present on a span of snapshots
        /// </summary>
        /// <param name="spans">The spans across the snapshots</param>
        /// <returns>A collection of the matching spans.</returns>
        IEnumerable<ITagSpan<T>> GetTags(NormalizedSnapshotSpanCollection spans);
    }
}
