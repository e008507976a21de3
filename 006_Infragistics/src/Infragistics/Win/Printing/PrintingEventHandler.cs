using System;

namespace Infragistics.Win.Printing
{
	#region PrintingEventHandler Delegate

	/// <summary>
	/// Encapsulates the method that handles the <see cref="IPrintHandler.BeginPrinting"/>, <see cref="IPrintHandler.BeforePrinting"/> and <see cref="IPrintHandler.EndPrinting"/> events of a <see cref="UltraPrintPreview"/>.
	/// </summary>
	/// <param name="sender">The source of the event.
	/// <para></para>
	/// The <i>sender</i> parameter will be a reference to the <see cref="UltraPrintPreview"/>.</param>
	/// <param name="e">A <see cref="PrintingEventArgs"/> that contains the event data.</param>
	public delegate void PrintingEventHandler(object sender, PrintingEventArgs e); 

	#endregion //PrintingEventHandler Delegate
}
