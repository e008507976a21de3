using System;

namespace Infragistics.Documents.Tagging
{
    /// <summary>
    /// A span of text that is associated with a <see cref="ITag"/>.
    /// </summary>
    /// <typeparam name="T">A <see cref="ITag"/> to be associated with.</typeparam>
    public interface ITagSpan<out T>
        where T : ITag
    {
        /// <summary>
        /// Gets a <see cref="SnapshotSpan"/> that
        /// represents the represented text.
        /// </summary>
        SnapshotSpan Span { get; }

        /// <summary>
        /// Gets a <see cref="ITag"/> that is
        /// associated with the represented text.
        /// </summary>
        T Tag { get; }
    }
}
