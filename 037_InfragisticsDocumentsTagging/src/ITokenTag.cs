using Infragistics.Documents.Parsing;

namespace Infragistics.Documents.Tagging
{
    /// <summary>
    /// A <see cref="ITag"/> that stores a <see cref="Token"/>.
    /// </summary>
    public interface ITokenTag : ITag
    {
        /// <summary>
        /// Gets the represented <see cref="Token"/>.
        /// </summary>
        Token Token { get; }
    }
}
