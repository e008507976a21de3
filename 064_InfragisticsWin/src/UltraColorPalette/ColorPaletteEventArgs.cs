using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Infragistics.Win.UltraColorPalette
{
	/// <summary>
	/// Event arguments for the event fired after the custom colors collection has changed.
	/// </summary>
	public class AfterCustomColorsChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Values are fixed at construction; handlers can only read them.
		/// </summary>
		private Color color;
		private CustomColorsChangeType changeType;
		private int index;

		/// <summary>
		/// The constructor that takes in the values needed for the AfterCustomColorsChangedEventArgs
		/// </summary>
		/// <param name="changeType">A value indicating the way in which the custom color collection changed</param>
		/// <param name="color">The color that was added or removed from the custom colors collection</param>
		/// <param name="index">The index which a color was inserted into or removed from custom colors collection</param>
		public AfterCustomColorsChangedEventArgs(CustomColorsChangeType changeType, Color color, int index)
		{
			this.changeType = changeType;
			this.color = color;
			this.index = index;
		}

		/// <summary>
		/// Gets the color inserted or removed from the Custom color collection
		/// </summary>
		public Color Color
		{
			get { return this.color; }
		}

		/// <summary>
		/// Returns a value indicating the way in which the custom color collection changed.
		/// </summary>
		public CustomColorsChangeType ChangeType
		{
			get { return this.changeType; }
		}

		/// <summary>
		/// Returns the index to the custom color in the collection.
		/// </summary>
		public int Index
		{
			get { return this.index; }
		}
	}

	/// <summary>
	///		Event arguments for <see cref="Infragistics.Win.UltraColorPalette.UltraColorPaletteEvents.BeforeCustomColorsChanged(object,BeforeCustomColorsChangedEventArgs)"/>
	/// </summary>
	public class BeforeCustomColorsChangedEventArgs : CancelEventArgs
	{
		/// <summary>
		/// Only the inherited Cancel flag can be changed by handlers; colour, kind and index stay
		/// fixed.
		/// </summary>
		private Color color;
		private CustomColorsChangeType changeType;
		private int index;

		/// <summary>
		/// The constructor that takes in the values needed for the BeforeCustomColorsChangedEventArgs
		/// </summary>
		/// <param name="changeType">A value indicating the way in which the custom color collection changed</param>
		/// <param name="color">The color that was added or removed from the custom colors collection</param>
		/// <param name="index">The index which a color was inserted into or removed from custom colors collection</param>
		public BeforeCustomColorsChangedEventArgs(CustomColorsChangeType changeType, Color color, int index)
		{
			this.changeType = changeType;
			this.color = color;
			this.index = index;
		}

		/// <summary>
		/// Gets the color inserted or removed from the Custom color collection
		/// </summary>
		public Color Color
		{
			get { return this.color; }
		}

		/// <summary>
		/// Returns a value indicating the way in which the custom color collection changed.
		/// </summary>
		public CustomColorsChangeType ChangeType
		{
			get { return this.changeType; }
		}

		/// <summary>
		/// Returns the index to the custom color in the collection.
		/// </summary>
		public int Index
		{
			get { return this.index; }
		}
	}

    /// <summary>
    ///		Event arguments for <see cref="Infragistics.Win.UltraColorPalette.UltraColorPaletteEvents.ColorChanged(object,ColorChangedEventArgs)"/>
    /// </summary>
    public class ColorChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates a new instance of <see cref="ColorChangedEventArgs"/>.
        /// </summary>
        public ColorChangedEventArgs()
        {
        }
        
    }

	/// <summary>
	/// Event arguments for the <see cref="Infragistics.Win.UltraColorPalette.UltraColorPalette.ColorPreviewBoxClick"/>
	/// </summary>
	public class ColorPreviewBoxClickEventArgs : ColorPreviewBoxEventArgs
	{
		/// <summary>
		/// Creates a new instance of the ColorPreviewBoxClickEventArgs class.
		/// </summary>
		/// <param name="color">The color for the clicked preview box.</param>
		/// <param name="isPrimary">A boolean indicating if this is the primary preview box.</param>
		public ColorPreviewBoxClickEventArgs( Color color, bool isPrimary )
			:base ( color, isPrimary )
		{
			// Clicking the primary box selects its colour by default and the secondary box selects
			// nothing; handlers may override this.
			this.colorPreviewBoxClickAction = isPrimary ? ColorPreviewBoxClickAction.SelectPrimaryColor : ColorPreviewBoxClickAction.SelectNoColor;
		}
		
		// implementation
		private ColorPreviewBoxClickAction colorPreviewBoxClickAction;
        
		/// <summary>
		/// Indicates how the ColorPalette should respond to the click on the preview box if at all.
		/// </summary>
		public ColorPreviewBoxClickAction ColorPreviewBoxClickAction
		{
			get { return this.colorPreviewBoxClickAction; }
			set { this.colorPreviewBoxClickAction = value; }
		}
	}

	/// <summary>
	/// Event arguments for the <see cref="Infragistics.Win.UltraColorPalette.UltraColorPaletteEvents.ColorPreviewBoxDoubleClick"/>
	/// </summary>
	public class ColorPreviewBoxEventArgs : EventArgs
	{
		/// <summary>
		/// Creates a new instance of the ColorPreviewBoxEventArgs class.
		/// </summary>
		/// <param name="color">The color for the clicked/double-clicked preview box.</param>
		/// <param name="isPrimary">A boolean indicating if there is a primary preview box.</param>
		public ColorPreviewBoxEventArgs( Color color, bool isPrimary )
		{
			this.color = color;
			this.isPrimary = isPrimary;
		}

		private Color color = new Color();
		/// <summary>
		/// These initialisers are always overwritten by the constructor.
		/// </summary>
		private bool   isPrimary = true;

		/// <summary>
		/// Indicates the color for the preview that was clicked or double-clicked.
		/// </summary>
		public Color Color
		{
			get { return this.color; }
		}
		
		/// <summary>
		/// Indicates if this represents the primary preview box.
		/// </summary>
		public bool IsPrimary
		{
			get { return this.isPrimary; }
		}
	}

	/// <summary>
	/// Event arguments for the <see cref="Infragistics.Win.UltraColorPalette.UltraColorPaletteEvents.ColorWellMouseEnter"/>, <see cref="Infragistics.Win.UltraColorPalette.UltraColorPaletteEvents.ColorWellMouseLeave"/>, and <see cref="Infragistics.Win.UltraColorPalette.UltraColorPaletteEvents.ColorWellClick"/> methods.
	/// </summary>
	public class ColorWellEventArgs : EventArgs
	{
		/// <summary>
		/// Creates a new instance of the ColorWellEventArgs class.
		/// </summary>
		/// <param name="color">The color for the color well.</param>
		/// <param name="columnIndex">The coumn index for the color well.</param>
		/// <param name="rowIndex">The row index for the color well.</param>
		public ColorWellEventArgs(Color color, int columnIndex, int rowIndex)
		{
			this.color = color;
			this.columnIndex = columnIndex;
			this.rowIndex = rowIndex;
		}

		private Color color = new Color();
		/// <summary>
		/// -1 marks no column or row, but the constructor always replaces these values.
		/// </summary>
		private int columnIndex = -1;
		private int rowIndex = -1;

		/// <summary>
		/// Indicates the structure of the Color that was invoked with the event.
		/// </summary>
		public Color Color
		{
			get { return this.color; }
		}

		/// <summary>
		/// Indicates the column index.
		/// </summary>
		public int ColumnIndex
		{
			get { return this.columnIndex; }
		}
		
		/// <summary>
		/// Indicates the row index.
		/// </summary>
		public int RowIndex
		{
			get { return this.rowIndex; }
		}
	}
}
