namespace Infragistics.Win.Printing
{
	/// <summary>
	/// Represents the method that will handle the <see cref="UltraPrintDocumentBase.PageSetupDialogDisplaying"/> event of an <see cref="UltraPrintDocumentBase"/>.
	/// </summary>
	/// <param name="sender">The source of the event</param>
	/// <param name="e">A <see cref="PageSetupDialogDisplayingEventArgs"/> that contains the event data</param>
	public delegate void PageSetupDialogDisplayingEventHandler( object sender, PageSetupDialogDisplayingEventArgs e );
}
