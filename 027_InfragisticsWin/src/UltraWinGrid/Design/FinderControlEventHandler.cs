namespace Infragistics.Win.UltraWinGrid.Design
{
	using System.Windows.Forms;
	using System.Windows.Forms.Design;

	/// <summary>
	/// FinderControlEventHandler delegate
	/// </summary>
	public delegate void FinderControlEventHandler(object sender, FinderControlEventArgs e); 

}
