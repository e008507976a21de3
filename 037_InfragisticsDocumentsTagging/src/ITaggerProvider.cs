using System;

namespace Infragistics.Documents.Tagging
{
    /// <summary>
    /// An exporeted class that is responsible for
    /// constructing <see cref="ITagger{T}"/>s for a
    /// <see cref="TextDocument"/>.
    /// </summary>
    public interface ITaggerProvider
    {
        /// <summary>
        /// Creates an <see cref="ITagger{T}"/> for the
        /// specified <see cref="TextDocument"/> above
        /// a specified <see cref="ITag"/>.
        /// </summary>
        /// <typeparam name="T">The tag to associated text spans with.</typeparam>
        /// <param name="document">The document the tagger is being created for.</param>
        /// <returns>The created tagger.</returns>
        ITagger<T> CreateTagger<T>(TextDocument document) where T : ITag;


        /// <summary>
        /// Gets the <see cref="ITag"/> type that this 
        /// <see cref="ITaggerProvider"/> is designed to provide.
        /// </summary>
        Type SupportedTagType
        {
            // CreateTagger accepts any ITag type argument, so this property is the only member
            // here that tells a caller which tag type this provider is designed to provide.
            // Callers can compare it with T before asking for a tagger.
            get;
        }
    }
}
