namespace Infragistics.Undo
{
	/// <summary>
	/// Keeps the undo and redo history of a control; 059's UltraSpreadsheet creates one and hands it to
	/// its spreadsheet engine.
	/// </summary>
	public class UndoManager
	{
	}

	/// <summary>
	/// A group of changes that an <see cref="UndoManager"/> undoes or redoes as one.
	/// </summary>
	public class UndoTransaction
	{
	}
}
