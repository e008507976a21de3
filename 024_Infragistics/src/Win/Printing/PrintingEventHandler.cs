namespace Infragistics.Win.Printing
{
	/// <summary>
	/// Represents the method that will handle the PrintingEventHandler event within the <see cref="PrintProcessor"/> class.
	/// </summary>
    /// <remarks>
    /// <para class="body">
	/// A <see cref="PrintingEventHandler"/> delegate is the method that will
    /// handle the event. The <see cref="PrintingEventArgs"/> is passed to the event handler. This class contains the details relating to the event.</para>
    /// <para class="body">When using the PrintDocument class directly, PrintProcessor inserts itself in the event queue before the user's code and is subsequently 
    /// able to insert content into the event args of the PrintPage event.  It is recommended that users employing Ultra's Drawing Framework 
    /// create a PrintPreview Document derived class and override the OnPrintingEvent method and get notified that the Print process of a 
    /// particular page has completed and the metafile for that page has been set in it's event args.
    /// </para>
    /// </remarks>
	/// <seealso cref="PrintProcessor"/>
    /// <seealso cref="PrintingEventArgs"/>
	public delegate void PrintingEventHandler ( object sender, PrintingEventArgs e );
}
