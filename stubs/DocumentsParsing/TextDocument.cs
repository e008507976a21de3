// Stand-in for the text document and parsing engine (the Infragistics.Documents text model and the
// Infragistics.Documents.Parsing namespace, which no part of this repository holds). 037's tagging
// interfaces name these types in their signatures only; nothing in the repository calls them, so each
// stands here as a plain, empty type.
namespace Infragistics.Documents
{
	public class TextDocument
	{
	}

	public struct SnapshotSpan
	{
	}

	public class NormalizedSnapshotSpanCollection
	{
	}
}

namespace Infragistics.Documents.Parsing
{
	public class Token
	{
	}

	public class NodeDiagnostic
	{
	}

	public class ClassificationType
	{
	}
}
