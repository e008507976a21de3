/*
 * Declares a delegate type for callbacks that receive a Stream.
 */
using System.IO;

namespace Infragistics.Documents.Core.Packaging
{
    #region Delegates

    /// <summary>
    /// Handlers must assign closeStream, and may read and change popCounterStack.
    /// </summary>
    internal delegate void ContentTypeSaveHandler(object manager, Stream stream, out bool closeStream, ref bool popCounterStack);

    #endregion Delegates
}
