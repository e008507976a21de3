/*
 * Defines the handler signature taking a sender and PrintingEventArgs.
 */
namespace Infragistics.Win.Printing
{
	public delegate void PrintingEventHandler(object sender, PrintingEventArgs e);
}
