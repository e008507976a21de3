namespace Infragistics.Undo
{
    /// <summary>
    /// Contains values indicating the type of merge operation performed
    /// by an <see cref="UndoUnitBase.TryMergeValue"/> call.
    /// </summary>
    /// <seealso cref="UndoUnitBase.TryMergeValue"/>
    /// <seealso cref="UndoUnitBaseCollection.TryMergeValue"/>
    /// <seealso cref="UndoTransaction.TryMergeValue"/>
    /// <seealso cref="UndoManager.DoTransaction(System.Action,UndoUnitBase)"/>
    public enum UndoMergeAction
    {
        /// <summary>
        /// Indicates that a merge was not performed.
        /// </summary>
        NotMerged,

        /// <summary>
        /// Indicates that the unit was successfully merged with another unit.
        /// </summary>
        Merged,

        /// <summary>
        /// Indicates that the unit was successfully merged with another unit
        /// and that the unit which was merged should be removed from the item
        /// in which it was contained.
        /// </summary>
        MergedRemoveUnit
    }
}
