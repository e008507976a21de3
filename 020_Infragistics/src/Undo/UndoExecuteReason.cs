namespace Infragistics.Undo
{
    /// <summary>
    /// Contains the reasons for executing an <see cref="UndoUnitBase"/> that has been added to the owner <see cref="UndoManager.Transaction"/>.
    /// </summary>
    /// <remarks>
    /// <para class="body">
    /// When an <see cref="UndoManager"/> is in the process of executing units within a transaction, it will notify the unit 
    /// being executed with UndoExecuteReason giving it additional information as to why it is being executed.  For example,
    /// <see cref="UndoManager.Undo"/> indicates that the top most <see cref="UndoManager.UndoHistory"/> item is being executed 
    /// the units within the owner transaction so it would pass <see cref="UndoExecuteReason.Undo"/>.
    /// </para>
    /// </remarks>
    /// <seealso cref="UndoUnitBase.Undo"/>
    /// <seealso cref="UndoUnitBase.Redo"/>
    /// <seealso cref="UndoUnitBase.Rollback"/>
    /// <seealso cref="UndoHistoryItemType"/>
    public enum UndoExecuteReason
    {
        /// <summary>
        /// The unit has been undone. 
        /// </summary>
        Undo,

        /// <summary>
        /// The unit has been redone. 
        /// </summary>
        Redo,

        /// <summary>
        /// The unit has been rolled back.
        /// </summary>
        Rollback
    }
}
