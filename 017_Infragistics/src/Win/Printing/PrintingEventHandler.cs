#region Using directives

using System;


#endregion // Using directives
namespace Infragistics.Win.Printing
{
	#region PrintingEventHandler Delegate
	/// <summary>
	/// Represents the method that will handle a printing event.
	/// </summary>
	/// <param name="sender">The sender.</param>
	/// <param name="e">The <see cref="PrintingEventArgs"/> instance containing the event data.</param>
	public delegate void PrintingEventHandler(object sender, PrintingEventArgs e);
	#endregion PrintingEventHandler Delegate
}
