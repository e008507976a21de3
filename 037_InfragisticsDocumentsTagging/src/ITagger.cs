using System.Collections.Generic;

namespace Infragistics.Documents.Tagging
{
    /// <summary>
    /// A component that is used to extract tag information for display.
    /// </summary>
    /// <typeparam name="T">The type of <see cref="ITag"/> being provided.</typeparam>
    public interface ITagger<out T> where T : ITag
    {
        /// <summary>
        /// Gets a list of <see cref="ITagSpan{T}"/>s that are present within the specified span.
        /// </summary>
        /// <param name="spans">A collection of spans to look for <see cref="ITag"/>s in.</param>
        /// <returns>The <see cref="ITagSpan{T}"/>s located.</returns>
        IEnumerable<ITagSpan<T>> GetTags(NormalizedSnapshotSpanCollection spans);
    }
}
