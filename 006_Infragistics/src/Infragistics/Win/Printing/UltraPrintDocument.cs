using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Runtime.Serialization;
using Infragistics.Shared;

namespace Infragistics.Win.Printing
{
	/// <summary>
	/// Arguments of the event raised before a page is printed; setting Cancel stops the print there.
	/// </summary>
	public class PagePrintingEventArgs : CancelEventArgs
	{
		private int pageNumber;

		/// <summary>
		/// Creates the arguments for page <paramref name="pageNumber"/> (the first is 1).
		/// </summary>
		public PagePrintingEventArgs( int pageNumber )
		{
			this.pageNumber = pageNumber;
		}

		/// <summary>
		/// The number of the page about to be printed; the first is 1.
		/// </summary>
		public int PageNumber
		{
			get { return this.pageNumber; }
		}
	}

	/// <summary>
	/// Arguments of the event raised after a page is printed.
	/// </summary>
	public class PagePrintedEventArgs : EventArgs
	{
		private int pageNumber;

		/// <summary>
		/// Creates the arguments for page <paramref name="pageNumber"/> (the first is 1).
		/// </summary>
		public PagePrintedEventArgs( int pageNumber )
		{
			this.pageNumber = pageNumber;
		}

		/// <summary>
		/// The number of the page printed; the first is 1.
		/// </summary>
		public int PageNumber
		{
			get { return this.pageNumber; }
		}
	}

	/// <summary>
	/// A part of the printed page (such as its body) with the appearance it is printed with.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class PageSection : SubObjectBase
	{
		private AppearanceHolder appearanceHolder;

		/// <summary>
		/// The appearance the section is printed with, created on first use.
		/// </summary>
		public AppearanceBase Appearance
		{
			get { return this.AppearanceHolder.Appearance; }
			set { this.AppearanceHolder.Appearance = value; }
		}

		private AppearanceHolder AppearanceHolder
		{
			get
			{
				if ( this.appearanceHolder == null )
				{
					this.appearanceHolder = new AppearanceHolder();
					this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.appearanceHolder;
			}
		}

		/// <summary>
		/// True once the section has an appearance.
		/// </summary>
		public bool HasAppearance
		{
			get { return this.appearanceHolder != null && this.appearanceHolder.HasAppearance; }
		}

		/// <summary>
		/// Passes a change of the appearance on to the section's listeners.
		/// </summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( propChange );
		}
	}

	/// <summary>
	/// A print document that prints each page in three steps: <see cref="PagePrinting"/> (which may cancel the
	/// print), the page body inside the page's margins, and <see cref="PagePrinted"/>. It reports the changes
	/// of its properties and of the sub objects it holds, and prints in colour, gray scale or monochrome.
	/// </summary>
	[ToolboxItem( true )]
	public class UltraPrintDocument : PrintDocument
	{
		#region Member Variables

		private const string PropName_PrintColorStyle = "PrintColorStyle";

		private ColorRenderMode printColorStyle = ColorRenderMode.Color;
		private int pageNumber;
		private SubObjectPropChangeEventHandler subObjectPropChangeHandler;
		private AppearanceHolder appearanceHolder;
		private PageSection pageBody;

		#endregion // Member Variables

		#region Constructors

		/// <summary>
		/// Creates a print document.
		/// </summary>
		public UltraPrintDocument() : this( null )
		{
		}

		/// <summary>
		/// Creates a print document and adds it to <paramref name="container"/> when there is one.
		/// </summary>
		public UltraPrintDocument( IContainer container )
		{
			if ( container != null )
				container.Add( this );
		}

		#endregion // Constructors

		#region Events

		/// <summary>
		/// Raised before each page is printed; cancelling it ends the print.
		/// </summary>
		public event EventHandler<PagePrintingEventArgs> PagePrinting;

		/// <summary>
		/// Raised after each page is printed.
		/// </summary>
		public event EventHandler<PagePrintedEventArgs> PagePrinted;

		/// <summary>
		/// Raised after a property of the document, or of a sub object it holds, changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion // Events

		#region Properties

		/// <summary>
		/// Whether the pages are printed in colour, in shades of gray or in black and white.
		/// </summary>
		[DefaultValue( ColorRenderMode.Color )]
		public ColorRenderMode PrintColorStyle
		{
			get { return this.printColorStyle; }
			set { this.printColorStyle = value; }
		}

		/// <summary>
		/// The appearance the pages are printed with, created on first use; a section's own appearance comes first.
		/// </summary>
		public AppearanceBase Appearance
		{
			get { return this.AppearanceHolder.Appearance; }
			set { this.AppearanceHolder.Appearance = value; }
		}

		private AppearanceHolder AppearanceHolder
		{
			get
			{
				if ( this.appearanceHolder == null )
				{
					this.appearanceHolder = new AppearanceHolder();
					this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.appearanceHolder;
			}
		}

		/// <summary>
		/// True once the document has an appearance.
		/// </summary>
		[Browsable( false )]
		public bool HasAppearance
		{
			get { return this.appearanceHolder != null && this.appearanceHolder.HasAppearance; }
		}

		/// <summary>
		/// The body of the page: the area inside the margins.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public PageSection PageBody
		{
			get
			{
				if ( this.pageBody == null )
				{
					this.pageBody = new PageSection();
					this.pageBody.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.pageBody;
			}
		}

		/// <summary>
		/// The handler that the document hooks to the sub objects it holds; it calls <see cref="OnSubObjectPropChanged"/>.
		/// </summary>
		protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			get
			{
				if ( this.subObjectPropChangeHandler == null )
					this.subObjectPropChangeHandler = new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );
				return this.subObjectPropChangeHandler;
			}
		}

		#endregion // Properties

		#region Property changes

		/// <summary>
		/// Called when a sub object the document holds changes; the base reports the change as the document's.
		/// </summary>
		protected virtual void OnSubObjectPropChanged( PropChangeInfo propChangeInfo )
		{
			this.OnPropertyChanged( new PropertyChangedEventArgs( propChangeInfo ) );
		}

		/// <summary>
		/// Reports a change of the property <paramref name="propId"/>.
		/// </summary>
		protected void NotifyPropChange( Enum propId )
		{
			this.NotifyPropChange( propId, null );
		}

		/// <summary>
		/// Reports a change of the property <paramref name="propId"/> that <paramref name="trigger"/> caused.
		/// </summary>
		protected void NotifyPropChange( Enum propId, PropChangeInfo trigger )
		{
			this.OnPropertyChanged( new PropertyChangedEventArgs( new PropChangeInfo( this, propId, trigger ) ) );
		}

		/// <summary>
		/// Raises <see cref="PropertyChanged"/>.
		/// </summary>
		protected virtual void OnPropertyChanged( PropertyChangedEventArgs e )
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if ( handler != null )
				handler( this, e );
		}

		#endregion // Property changes

		#region Printing

		/// <summary>
		/// Starts a print at page 1.
		/// </summary>
		protected override void OnBeginPrint( PrintEventArgs e )
		{
			this.pageNumber = 0;
			base.OnBeginPrint( e );
		}

		/// <summary>
		/// Prints a page: raises PrintPage, then <see cref="OnPagePrinting"/>; unless that cancels the print,
		/// prints the body (<see cref="OnPrintPageBody"/>) and calls <see cref="OnPagePrinted"/>.
		/// </summary>
		protected override void OnPrintPage( PrintPageEventArgs e )
		{
			base.OnPrintPage( e );

			this.pageNumber++;
			PagePrintingEventArgs printing = new PagePrintingEventArgs( this.pageNumber );
			this.OnPagePrinting( printing );
			if ( printing.Cancel )
			{
				e.Cancel = true;
				e.HasMorePages = false;
				this.OnPrintEnded();
				return;
			}

			this.OnPrintPageBody( e );
			this.OnPagePrinted( new PagePrintedEventArgs( this.pageNumber ) );
		}

		/// <summary>
		/// Raises <see cref="PagePrinting"/>.
		/// </summary>
		protected virtual void OnPagePrinting( PagePrintingEventArgs e )
		{
			EventHandler<PagePrintingEventArgs> handler = this.PagePrinting;
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Prints the body of the page, inside e.MarginBounds; the base prints nothing.
		/// </summary>
		protected virtual void OnPrintPageBody( PrintPageEventArgs e )
		{
		}

		/// <summary>
		/// Raises <see cref="PagePrinted"/>.
		/// </summary>
		protected virtual void OnPagePrinted( PagePrintedEventArgs e )
		{
			EventHandler<PagePrintedEventArgs> handler = this.PagePrinted;
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Called when a print is cancelled before its last page.
		/// </summary>
		protected virtual void OnPrintEnded()
		{
			this.pageNumber = 0;
		}

		#endregion // Printing

		#region Saving

		/// <summary>
		/// Writes the properties that differ from their defaults into <paramref name="streamer"/>.
		/// </summary>
		protected virtual void GetObjectData( ObjectStreamer streamer )
		{
			if ( this.printColorStyle != ColorRenderMode.Color )
				streamer.Dictionary.Add( PropName_PrintColorStyle, this.printColorStyle );
		}

		/// <summary>
		/// Reads the property value of <paramref name="entry"/>; the names the document does not know are skipped.
		/// </summary>
		protected virtual void DeserializeProperty( SerializationEntry entry )
		{
			if ( entry.Name == PropName_PrintColorStyle )
				this.printColorStyle = (ColorRenderMode)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof( ColorRenderMode ), this.printColorStyle );
		}

		/// <summary>
		/// Puts the properties back to their defaults, before a load when <paramref name="deserializing"/>.
		/// </summary>
		public virtual void Reset( bool deserializing )
		{
			this.printColorStyle = ColorRenderMode.Color;
		}

		#endregion // Saving
	}
}
