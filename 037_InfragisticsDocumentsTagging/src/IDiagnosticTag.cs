using Infragistics.Documents.Parsing;

namespace Infragistics.Documents.Tagging
{
    /// <summary>
    /// A <see cref="ITag"/> that stores a <see cref="NodeDiagnostic"/>.
    /// </summary>
    public interface IDiagnosticTag : ITag
    {
        /// <summary>
        /// The represented <see cref="NodeDiagnostic"/>.
        /// </summary>
        NodeDiagnostic Diagnostic { get; }
    }
}
