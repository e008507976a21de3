using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Represents properties used to control when the control must be rendered as a text area.
	/// <p class="body">
	/// Lets you configure if the control must support multi-line text by specifying the number of columns and or/ rows of the
	/// displayed text editor box to be positive values.
	/// </p>
	/// </summary>
	/// <seealso cref="WebTextEditor.MultiLine"/>
	/// <seealso cref="WebDateTimeEditor.MultiLine"/>
	public class MultiLine : ObjectBase
	{
		internal MultiLine( bool trackViewState ):base (trackViewState)
		{
		}

		/// <summary>
		/// These single-letter keys are the storage keys for each property. Changing one breaks the
		/// link to values that were saved under the old key.
		/// </summary>
		private const string ColumnsID = "A";
		private const string RowsID = "B";
		private const string WrapID = "C";
		private const string OverflowID = "D";

		/// <summary>
		/// Determines how text inside the control overflows its boundaries.
		/// When Overflow and Rows are set and the  text does not fit in the allotted number of rows the appropriate action is taken and the number of rows is respected.
		/// This property does not apply to the display mode when Wrap is false.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue( ContentOverflow.Auto )]
		[LocalizedDescription("LD_TextEditor_MultiLine_Overflow")]
		public ContentOverflow Overflow
		{
			get
			{
				// The enum is stored as an int and falls back to Auto when nothing has been set.
				return (ContentOverflow)this.GetValue( OverflowID, (int)ContentOverflow.Auto );
			}
			set
			{
				this.SetValue( OverflowID, (int)value );
			}
		}
		/// <summary>
		/// This proeprty applies when in display mode and its value is true or the heigth of the control is not set.
		/// Number of text rows to display. Lets you set a fixed control height capable of showing a certain number of rows.
		/// </summary>
		/// <seealso cref="MultiLine.Overflow"/>
		[NotifyParentProperty(true)]
		[DefaultValue( 2 )]
		[LocalizedDescription("LD_TextEditor_MultiLine_Rows")]
		public int Rows
		{
			get
			{
				// This falls back to 2, which matches both DefaultValue and the default that
				// IsEmpty compares against.
				return this.GetValue( RowsID, 2 );
			}
			set
			{
				this.SetValue( RowsID, value );
			}
		}

		/// <summary>
		/// Sets the approximate number of characters shown in each row.
		/// <p class="body">
		/// Use this property to give hints to the end user about the potential size of the display area.
		/// When the control is in display mode the width of the control is automatically adjusted to properly fit the required number of characters when Wrap is false.
		/// When on edit its width is not adjusted as the editor box may not be able to fit the required number of characters of the font.
		/// When Wrap is true this property is not applied in display mode as the control stretches horizontally the entire width possible and never exceeds its set dimensions.
		/// </p>
		/// </summary>
		/// <seealso cref="MultiLine.Rows"/>
		[NotifyParentProperty(true)]
		[DefaultValue(20)]
		[LocalizedDescription("LD_TextEditor_MultiLine_Columns")]
		public int Columns
		{
			get
			{
				// This falls back to 20, which matches both DefaultValue and the default that
				// IsEmpty compares against.
				return this.GetValue( ColumnsID, 20 );
			}
			set
			{
				this.SetValue( ColumnsID, value );
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether text in the control can wrap to the next line or overflow to the right if it exceeds the width of the control.
		/// This property does not apply in edit mode.
		/// </summary>
		[DefaultValue( true )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_TextEditor_MultiLine_Wrap" )]
		public bool Wrap
		{
			get
			{
				return this.GetValue( WrapID, true );
			}
			set
			{
				this.SetValue( WrapID, value );
			}
		}
		#region Overridden Methods

		///<summary>
		/// The string representation for these properties.
		///</summary>
		///<returns>The string representation for these properties.</returns>
		public override string ToString()
		{
			if ( this.IsEmpty )
				return string.Empty;
			// Unlike the slider's version, this has no fallback when the localized text is
			// missing.
			return SR.GetString("LD_HasData");
		}

		#endregion // Overridden Methods

		/// <summary>
		/// Returns whether the <see cref="MultiLine"/> object is empty.
		/// </summary>
		public override bool IsEmpty
		{
			get
			{
				// When data cannot be held, the object always reports itself as empty.
				if (!this.IsDataPossible)
					return true;
				// The object is empty when every property still equals its default: Wrap true,
				// Columns 20, Rows 2 and Overflow Auto. If a default is changed in one place but
				// not here, IsEmpty will report the wrong result.
				return this.Wrap && this.Columns == 20 && this.Rows == 2 && this.Overflow == ContentOverflow.Auto;
			}
		}
	}
}
