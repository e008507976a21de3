namespace Infragistics.Win.UltraWinTree.Design
{
	using System.Windows.Forms;

	/// <summary>
	/// Represents the method that will handle the ColumnSelected event.
	/// </summary>
	internal delegate void ColumnSelectedEventHandler( object sender, ColumnSelectedEventArgs e );
}
