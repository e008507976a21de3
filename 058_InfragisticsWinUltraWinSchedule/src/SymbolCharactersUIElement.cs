#region Using directives

using System;
using System.Collections;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabControl;
using System.Drawing.Imaging;

#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A UIElement that is used to draw the reminder and recurrence symbols.
	/// </summary>
	public class SymbolCharactersUIElement : UIElement
	{
		#region Class Members

		private Appointment appointment = null;
		private char[] symbolCharacters = null;
		/// <summary>
		/// Tri-state cache: Default means the control has not been asked yet, so the font check
		/// runs at most once per element.
		/// </summary>
		private DefaultableBoolean isMSOutlookFontAvailable = DefaultableBoolean.Default;

		#endregion //Class Members

		#region Constructor
		/// <summary>
		/// Constructor for the a UIElement that is used to draw reminder,
		/// recurrence and variance symbols.
		/// </summary>
		/// <param name="parent">The parent element</param>
		/// <param name="appointment">The appointment that contains symbol
		/// related information</param>
		/// <remarks>This element uses the color and font of the parent element
		/// to draw its symbols.</remarks>
		public SymbolCharactersUIElement( UIElement parent,
			Appointment appointment )
			: base( parent )
		{
			this.Initialize( appointment, null );
		}
		/// <summary>
		/// Constructor for a UIElement that is used to draw symbols based on the
		/// specified characters.
		/// </summary>
		/// <param name="parent">The parent element</param>
		/// <param name="symbolCharacters">The array of symbols to draw.</param>
		/// <remarks>This element uses the color and font of the parent element
		/// to draw its symbols.</remarks>
		public SymbolCharactersUIElement( UIElement parent,
			char[] symbolCharacters )
			: base( parent )
		{
			this.Initialize( null, symbolCharacters );
		}
		#endregion // Constructor

		#region Initialize

		internal void Initialize( Appointment appointment, 
			char[] symbolCharacters )
		{
			this.appointment = appointment;
			this.symbolCharacters = symbolCharacters;
		}
		#endregion //Initialize

		#region InitAppearance
		protected override void InitAppearance( ref AppearanceData appearance,
			ref AppearancePropFlags requestedProps )
		{
			UltraScheduleControlBase scheduleControl =
				this.Control as UltraScheduleControlBase;
			// The control is cast to UltraScheduleControlBase and dereferenced without a check, so
			// this element assumes it is hosted by a schedule control.
			bool isOffice2007 = scheduleControl.ViewStyleResolved ==
				Infragistics.Win.UltraWinSchedule.ViewStyle.Office2007;

			if ( isOffice2007 )
			{
				appearance.FontData.Bold = DefaultableBoolean.False;
				
				// Clearing a flag marks the property as resolved here, so the parent's appearance
				// cannot override the Office2007 bold and size settings.
				requestedProps &= ~AppearancePropFlags.FontBold;
				appearance.FontData.SizeInPoints = 7.0f;

				requestedProps &= ~AppearancePropFlags.FontSize;
			}

			// start out with the font that we need to use for drawing
			// the symbols
			appearance.FontData.Name = "MS Outlook";

			// don't let the parent's appearance set a different font
			// for the symbols
			requestedProps &= ~AppearancePropFlags.FontName;
			appearance.TextVAlign = VAlign.Middle;

			requestedProps &= ~AppearancePropFlags.TextVAlign;
		}
		#endregion // InitAppearance

		#region BorderStyle
		/// <summary>
		/// Returns the border style
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				return UIElementBorderStyle.None;
			}
		}
		#endregion // BorderStyle

		#region ClipChildren
		/// <summary>
		/// Returns a boolean indicating whether to clip child elements
		/// </summary>
		protected override bool ClipChildren
		{
			get
			{
				return true;
			}
		}
		#endregion // ClipChildren

		#region PositionChildElements
		/// <summary>
		/// Overridden to handle positioning of the child array within this
		/// control.
		/// </summary>
		protected override void PositionChildElements() 
		{
			UIElementsCollection childElements = this.ChildElements;

			if ( null != this.childElementsCollection )
				this.childElementsCollection = null;

			// When the symbol font is present, the symbols are drawn as wrapping text in one child
			// element. Otherwise separate images are laid out.
			if ( this.IsMSOutlookFontAvailable )
			{
				TextUIElement textElement = new TextUIElement( this, 
					this.SymbolCharactersResolved );

				textElement.Rect = this.Rect;

				textElement.WrapText = textElement.MultiLine = true;

				// add this dude to the collection
				//
				this.ChildElements.Add( textElement );
			}
			else
			{
				Rectangle rect = this.RectInsideBorders;
				UltraScheduleControlBase scheduleControl = 
                    this.Control as UltraScheduleControlBase;

				Image image1 = this.appointment != null && appointment.GetHasReminder(true) ? scheduleControl.ReminderSymbol : null;
				Image image2 = null;
				if( this.appointment != null && this.appointment.RecurringAppointmentRoot != null )
				{
					if ( this.appointment.IsVariance )
						image2 = scheduleControl.VarianceSymbol;
					else
						image2 = scheduleControl.RecurrenceSymbol;
				}

				ImageUIElement imageElement1 = null;
				ImageUIElement imageElement2 = null;

				if (image1 != null)
				{
					// An earlier ImageUIElement is reused when one exists, rather than allocating
					// a new one on every layout pass. The second call takes the next remaining
					// one.
					imageElement1 = ExtractExistingElement( childElements, 
						typeof(ImageUIElement), true ) as ImageUIElement;

					if (imageElement1 == null)
						imageElement1 = new ImageUIElement(this, image1);
					else
						imageElement1.Image = image1;
				}

				if (image2 != null)
				{
					imageElement2 = ExtractExistingElement( childElements, 
						typeof(ImageUIElement), true ) as ImageUIElement;

					if (imageElement2 == null)
						imageElement2 = new ImageUIElement(this, image2);
					else
						imageElement2.Image = image2;
				}

				int heightForReminder = image1 != null ? image1.Height : 0;
				int heightForRecurrence = image2 != null ? image2.Height : 0;

				Rectangle imageRect = rect;
				// Both images are stacked vertically when their total height fits. Otherwise the
				// reminder sits to the left of the recurrence symbol.
				if ((heightForReminder + heightForRecurrence) <= rect.Height)
				{
					//Stack images from top to bottom
					if (imageElement1 != null)
					{
						imageElement1.Rect = imageRect;
						this.ChildElements.Add(imageElement1);

						// This moves the remaining area below the reminder image so the recurrence
						// image follows it.
						imageRect.Y += image1.Height;
						imageRect.Height -= image1.Height;
					}
				}
				else
				{
					// side by side
					if (imageElement1 != null)
					{
						imageElement1.Rect = imageRect;
						this.ChildElements.Add(imageElement1);

						//area left for drawing recurrence symbol
						imageRect.X += image1.Width;
						imageRect.Width -= image1.Width;
					}
				}

				if (imageElement2 != null)
				{
					imageElement2.Rect = imageRect;
					this.ChildElements.Add(imageElement2);
				}

				if (imageElement1 != null || imageElement2 != null)
				{
					// ForeColor resolves the full appointment appearance, so it is computed once
					// and shared by both images.
					Color foreColor = this.ForeColor;
					if (imageElement1 != null)
						AdjustColors(imageElement1, foreColor);

					if (imageElement2 != null)
						AdjustColors(imageElement2, foreColor);
				}
			}
		}
		#endregion // PositionChildElements

		#region SymbolCharactersResolved

		private string SymbolCharactersResolved
		{
			get
			{
				// Check if an array of specific symbols were specified.
				string symbols = string.Empty;
				// Explicit characters take precedence over the appointment's state. An empty array
				// yields no symbols.
				if ( null != this.symbolCharacters )
				{
					symbols = new string( this.symbolCharacters );

					if ( 0 == symbols.Length )
						return string.Empty;
				}
				else if( this.appointment != null )
				{
					bool hasReminder = appointment.GetHasReminder( true );
					bool isRecurring = this.appointment.RecurringAppointmentRoot != null;
					bool isVariance = this.appointment.IsVariance;

					if ( hasReminder )
						symbols += REMINDER_CHARACTER.ToString();

					// Variance is checked first because variances are also recurring. At most one
					// of the two symbols is added.
					if ( isVariance )
						symbols += VARIANCE_CHARACTER.ToString();
					// Variances imply recurring appointments.
					else if ( isRecurring )
						symbols += RECURRENCE_CHARACTER.ToString();

					if ( 0 == symbols.Length )
						return string.Empty;
				}

				return symbols;
			}
		}
		#endregion //SymbolCharactersResolved

		#region IsMSOutlookFontAvailable

		private bool IsMSOutlookFontAvailable
		{
			get
			{
				if ( this.isMSOutlookFontAvailable == DefaultableBoolean.Default )
				{
					UltraScheduleControlBase scheduleControl = 
                        this.Control as UltraScheduleControlBase;

                    this.isMSOutlookFontAvailable = scheduleControl.IsMSOutlookFontAvailable ?
						DefaultableBoolean.True : DefaultableBoolean.False;
				}

				return this.isMSOutlookFontAvailable == DefaultableBoolean.True;
			}
		}

		#endregion //IsMSOutlookFontAvailable

		#region ForeColor

		private Color ForeColor
		{
			get
			{
				AppearanceData appearance = new AppearanceData();
				AppearancePropFlags requestedProps = AppearancePropFlags.ForeColor
					| AppearancePropFlags.ForeColorDisabled;
				
				// InitAppearance runs first, so the symbol-specific settings are in place before
				// the appointment appearance fills the rest.
				this.InitAppearance( ref appearance, ref requestedProps );

				UltraDayView dayView = this.Control as UltraDayView;
				UltraMonthViewSingleBase monthView =
					this.Control as UltraMonthViewSingleBase;

				// Any control that is not a day view is treated as a month view.
				if ( dayView != null )
					dayView.ResolveAppointmentAppearance( this.appointment, 
						ref appearance, ref requestedProps );
				else
					monthView.ResolveAppointmentAppearance( this.appointment, 
						ref appearance, ref requestedProps );

				if ( this.Enabled )
					return appearance.ForeColor != Color.Empty ? appearance.ForeColor
						: System.Drawing.SystemColors.WindowText;
				else
					return appearance.ForeColorDisabled != Color.Empty ? 
						appearance.ForeColorDisabled : SystemColors.ControlDark;
			}
		}
		#endregion // ForeColor

		#region GetSize
		/// <summary>
		/// Returns the resolved dimensions for the symbol.
		/// </summary>
		/// <returns></returns>
		public Size GetSize()
		{
			return this.GetSize(0);
		}
		/// <summary>
		/// Returns the resolved dimensions for the symbol.
		/// </summary>
		/// <param name="maxHeight"></param>
		/// <returns></returns>
		public Size GetSize(int maxHeight)
		{
			if (this.Control == null)
				return Size.Empty;

			UltraScheduleControlBase scheduleControl = 
                this.Control as UltraScheduleControlBase;
			
			if ( this.IsMSOutlookFontAvailable )
			{
				string symbols = SymbolCharactersResolved;
			
				if ( 0 == symbols.Length )
					return Size.Empty;

				Font font = scheduleControl.Font;
				Font symbolsFont = null;

				AppearanceData appearance = new AppearanceData();
				AppearancePropFlags requestedProps = AppearancePropFlags.FontData;

				this.InitAppearance( ref appearance, ref requestedProps );

				if ( appearance.HasFontData )
				{
					appearance.FontData.Name = "MS Outlook";

					symbolsFont = appearance.CreateFont( font );

					if ( null != symbolsFont )
						font = symbolsFont;
				}

				Graphics graph = DrawUtility.GetCachedGraphics( scheduleControl );
				System.Drawing.Size itemSize = Size.Empty;
			
				// The widest single glyph is measured first. The layout width then grows by one
				// glyph at a time until the wrapped text fits maxHeight. For example, with
				// 10-pixel glyphs and three symbols, widths of 10, 20 and 30 are tried.
				if ( maxHeight > 0 )
				{
					// Given a maximum height, 
					// find the index of the largest symbol.
					int maxWidth = 0;
					for ( int c = 0; c < symbols.Length; c++ )
					{
						string tempSymbol = symbols[c].ToString();
                        int symbolWidth = (int)System.Math.Ceiling((double)DrawUtility.MeasureString(graph,
                            tempSymbol, font, DrawUtility.GetGdiDrawStringFlags( this)).Width);
						maxWidth = Math.Max( maxWidth, symbolWidth );
					}

					// Now compute the height it will take to stack the symbols
					// vertically in that maximum width.
					int itemHeight = maxHeight;
					// If no width fits, the last measured height is kept and maxWidth is left as
					// one glyph wide.
					for ( int c = 1; c <= symbols.Length; c++ )
					{
						itemHeight = (int)Math.Ceiling( (double)DrawUtility.MeasureString( graph, 
							symbols, font, maxWidth * c, DrawUtility.GetGdiDrawStringFlags( this) ).Height );
						if ( itemHeight <= maxHeight )
						{
							maxWidth *= c; // must multiply width by the number of symbols found to fit.
							break;
						}

					}

					itemSize = new Size( maxWidth, itemHeight );
				}
				else
				{
                    SizeF dim = DrawUtility.MeasureString(graph, symbols, font, DrawUtility.GetGdiDrawStringFlags( this));
					int width = (int)Math.Ceiling( (double)dim.Width );
					int height = (int)Math.Ceiling( (double)dim.Height );
					itemSize = new Size( width, height );
				}

				// The cached Graphics is released, and only the font this method created is
				// disposed. The control's own font is left alone.
				DrawUtility.ReleaseCachedGraphics( graph );

				if ( null != symbolsFont )
					symbolsFont.Dispose();

				return itemSize;
			}
			else
			{
				Image image1 = this.appointment != null && appointment.GetHasReminder(true) ? scheduleControl.ReminderSymbol : null;
				Image image2 = null;
				if( this.appointment != null && this.appointment.RecurringAppointmentRoot != null )
				{
					if ( this.appointment.IsVariance )
						image2 = scheduleControl.VarianceSymbol;
					else
						image2 = scheduleControl.RecurrenceSymbol;
				}

				int widthForReminder = image1 != null ? image1.Width : 0;
				int heightForReminder = image1 != null ? image1.Height : 0;

				int widthForRecurrence = image2 != null ? image2.Width : 0;
				int heightForRecurrence = image2 != null ? image2.Height : 0;

				// These sizes follow the same stacking rule as PositionChildElements, so the
				// measured size matches the layout.
				if ((maxHeight > 0) && (heightForReminder + heightForRecurrence <= maxHeight))
					return new Size(Math.Max(widthForReminder, widthForRecurrence), heightForReminder + heightForRecurrence);
				else
					return new Size(widthForReminder + widthForRecurrence, Math.Max(heightForReminder, heightForRecurrence));
				
			}
		}
		#endregion // GetSize

		#region AdjustColors

		internal static void AdjustColors(ImageUIElement imageElement, Color foreColor)
		{
			if (imageElement == null)
				return;

			// Existing maps are cleared before new ones are assigned.
			imageElement.ColorMaps = null;

			ColorMap[] colorMaps = new ColorMap[2];

			colorMaps[0] = new ColorMap( );
			// Magenta pixels become transparent, and black pixels take the resolved fore color, so
			// the images follow the appointment's text color.
			colorMaps[0].NewColor = Color.Transparent;
			colorMaps[0].OldColor = SymbolCharactersUIElement.TRANSPARENT_COLOR;

			colorMaps[1] = new ColorMap( );
			colorMaps[1].NewColor = foreColor;
			colorMaps[1].OldColor = SymbolCharactersUIElement.FOREGROUND_COLOR;

			imageElement.ColorMaps = colorMaps;
		}

		#endregion //AdjustColors

		#region DrawBackColor
		/// <summary>
		/// No background is painted, so the parent element shows through behind the symbols.
		/// </summary>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			// Do nothing.
		}
		#endregion // DrawBackColor

		#region DrawImageBackground
		/// <summary>
		/// Called to draw the image background
		/// </summary>
		/// <remarks>
		/// This no-op override. Since this element is used to draw symbols
		/// using the owner's appearance a main image is never drawn.
		/// By default (see base class implementation )the element checks
		/// to see if there's an image (its appearance or its parent's),
		/// if it finds one it tries to draw it.
		/// </remarks>
		protected override void DrawImageBackground( ref UIElementDrawParams drawParams )
		{
			// Do nothing.
		}
		#endregion // DrawImageBackground

		#region Constants

		/// <summary>
		/// Character for drawing the reminder symbol.
		/// </summary>
		public static readonly char REMINDER_CHARACTER = 'A';
		/// <summary>
		/// Character for drawing the recurrence symbol for a given appointment.
		/// </summary>
		public static readonly char RECURRENCE_CHARACTER = 'C';
		/// <summary>
		/// Character for drawing the variance symbol for a given appointment.
		/// </summary>
		public static readonly char VARIANCE_CHARACTER = 'D';

		/// <summary>
		/// Magenta is transparent.  Use this as "chroma key"
		/// </summary>
		internal static readonly Color TRANSPARENT_COLOR = Color.Magenta;
		/// <summary>
		/// Black will be replaced with the foreground color
		/// </summary>
		internal static readonly Color FOREGROUND_COLOR = Color.Black;

		#endregion // Constants
	}
}
