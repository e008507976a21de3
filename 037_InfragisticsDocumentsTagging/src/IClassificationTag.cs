using Infragistics.Documents.Parsing;

namespace Infragistics.Documents.Tagging
{
    /// <summary>
    /// A <see cref="ITag"/> that is used to color to a 
    /// section of text.
    /// </summary>
    public interface IClassificationTag : ITag
    {
        /// <summary>
        /// Gets the key of the this object's <see cref="ClassificationType"/>.
        /// </summary>
        string ClassificationTypeKey { get; }

        /// <summary>
        /// Gets the classification of the section of tag.
        /// </summary>
        ClassificationType ClassificationType { get; }
    }
}
