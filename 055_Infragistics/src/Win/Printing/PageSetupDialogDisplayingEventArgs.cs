using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Printing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Win.UltraWinStatusBar;
using System.Drawing.Printing;


namespace Infragistics.Win.Printing
{
     /// <summary>
    /// Represents the method that handles the event raised before the page setup dialog is displayed.
    /// </summary>
    public delegate void PageSetupDialogDisplayingEventHandler( object sender, PageSetupDialogDisplayingEventArgs e );
}
