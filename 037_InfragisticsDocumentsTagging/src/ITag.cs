namespace Infragistics.Documents.Tagging
{
	/// <summary>
	/// The base of the tags that an <see cref="ITagger{T}"/> provides for spans of a document.
	/// </summary>
	public interface ITag
	{
	}
}
