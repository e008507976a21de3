using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Printing
{
	/// <summary>
	/// Arguments of the event raised before printing starts; setting Cancel stops the printing.
	/// </summary>
	public class PrintingEventArgs : CancelEventArgs
	{
	}

	/// <summary>
	/// Arguments of the event raised before the page setup dialog is shown; setting Cancel keeps it hidden.
	/// </summary>
	public class PageSetupDialogDisplayingEventArgs : CancelEventArgs
	{
		private PageSetupDialog dialog;

		/// <summary>
		/// Creates the arguments for <paramref name="dialog"/>.
		/// </summary>
		public PageSetupDialogDisplayingEventArgs( PageSetupDialog dialog )
		{
			this.dialog = dialog;
		}

		/// <summary>
		/// The dialog about to be shown.
		/// </summary>
		public PageSetupDialog Dialog
		{
			get { return this.dialog; }
		}
	}
}
