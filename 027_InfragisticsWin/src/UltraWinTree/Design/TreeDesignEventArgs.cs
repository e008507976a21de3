using System;

namespace Infragistics.Win.UltraWinTree.Design
{
	/// <summary>
	/// Arguments of the ColumnSelected event.
	/// </summary>
	internal class ColumnSelectedEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Arguments of the InitializeDragCursor event.
	/// </summary>
	internal class InitializeDragCursorEventArgs : EventArgs
	{
	}
}
