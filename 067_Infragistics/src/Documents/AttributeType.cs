namespace Infragistics.Documents
{
    /// <summary>
    /// Whether a css attribute is a declaration or a comment.
    /// </summary>
    internal enum AttributeType
    {
        Normal,
        Comment
    }
}
