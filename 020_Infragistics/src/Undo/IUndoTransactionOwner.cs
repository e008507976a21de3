/*
 * Declares the callbacks a transaction owner gets when a child transaction opens or closes, and
 * the three ways a close can end.
 */
namespace Infragistics.Undo
{
    internal interface IUndoTransactionOwner
    {
        UndoManager UndoManager { get; }

        bool OnChildOpened(UndoTransaction child);
        void OnChildClosed(UndoTransaction child, UndoTransactionCloseAction closeAction);
    }

    internal enum UndoTransactionCloseAction
    {
        Commit,
        Rollback,
        Cancel
    }
}
