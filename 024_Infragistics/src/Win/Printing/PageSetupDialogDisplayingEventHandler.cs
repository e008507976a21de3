namespace Infragistics.Win.Printing
{
	/// <summary>
	/// Represents the method that will handle the PageSetupDisplaying event of an UltraPrintPreviewDialog.
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// A PageSetupDialogDisplayingEventHandler delegate is the method that will
	/// handle the event. The <see cref="PageSetupDialogDisplayingEventArgs"/> is passed to the event handler. This class contains the details relating to the event.</para>
	/// </remarks>
	/// <seealso cref="UltraPrintPreviewDialog"/>
    /// <seealso cref="PageSetupDialogDisplayingEventArgs"/>
	public delegate void PageSetupDialogDisplayingEventHandler( object sender, PageSetupDialogDisplayingEventArgs e );
}
