using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace Infragistics.Win.Printing
{
	/// <summary>
	/// Event handler for the <see cref="IPageSetupHandler.PageSetupPageDisplaying"/> event
	/// </summary>
	public delegate void PageSetupDialogDisplayingEventHandler(object sender, PageSetupDialogDisplayingEventArgs e);
}
