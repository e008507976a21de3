namespace Infragistics.Undo
{
    /// <summary>
    /// Contains values indicating the type of an item in the <see cref="UndoManager.UndoHistory"/>.
    /// </summary>
    /// <remarks>
    /// <para class="body">
    /// Determines in which list the transaction is contained when retrieving it through the 
    /// <see cref="UndoManager.UndoHistory"/> as well as how the transaction it will be undone
    /// or redone.
    /// </para>
    /// </remarks>
    /// <seealso cref="UndoUnitBase.Undo"/>
    /// <seealso cref="UndoUnitBase.Redo"/>
    /// <seealso cref="UndoManager.UndoHistory"/>
    /// <seealso cref="UndoHistory"/>
    /// <seealso cref="UndoManager.Undo"/>
    /// <seealso cref="UndoManager.Redo"/>
    /// <seealso cref="UndoExecuteReason"/>
    public enum UndoHistoryItemType : byte
    {
        /// <summary>
        /// The type of the item is an undo item.
        /// </summary>
        Undo = 0,

        /// <summary>
        /// The type of the item is a redo item.
        /// </summary>
        Redo
    }
}
