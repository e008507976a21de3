namespace Infragistics.Win.UltraWinTree.Design
{
	/// <summary>
	/// Represents the method that will handle the InitializeDragCursor event.
	/// </summary>
	internal delegate void InitializeDragCursorEventHandler( object sender, InitializeDragCursorEventArgs e );
}
