using System.ComponentModel;
using System.Web.UI;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Class for providing Multi-line support on a Textbox style editor. A multi-line editor by default will render as 2 lines, with the display wrapping with a scroll bar within the two displayed lines. Nested properties of this property control number of columns shown, number of rows shown, whether the text should wrap, and how the content should overflow.
	/// </summary>
	/// <seealso cref="WebTextEditor.MultiLine" />
	/// <seealso cref="MultiLine.Columns" />
	/// <seealso cref="MultiLine.Rows" />
	/// <seealso cref="MultiLine.Wrap" />
	/// <seealso cref="MultiLine.Overflow" />
	/// <seealso cref="Infragistics.Web.UI.ContentOverflow" />
	public class MultiLine : ObjectBase
	{

		
		/// <summary>
		/// Short single-letter keys for the values stored by ObjectBase. Each must stay unique
		/// within this class.
		/// </summary>
		private const string ColumnsID = "A";
		private const string RowsID = "B";
		private const string WrapID = "C";
		private const string OverflowID = "D";
		/// <summary>
		/// Default Constructor
		/// </summary>
		/// <param name="trackViewState"></param>
		internal MultiLine(bool trackViewState) : base(trackViewState) { }

		/// <summary>
		/// Gets or sets the <see cref="ContentOverflow"/> used for multiline.
		/// </summary>
		[LocalizedDescription("LD_TextEditor_MultiLine_Overflow")]
		[DefaultValue(ContentOverflow.Auto)]
		[NotifyParentProperty(true)]
		public ContentOverflow Overflow
		{
			get
			{
				// The enum is stored as an int; Auto is both the fallback and the default that
				// IsEmpty compares against.
				return (ContentOverflow)this.GetValue(OverflowID, (int)ContentOverflow.Auto);
			}
			set
			{
				this.SetValue(OverflowID, (int)value);
			}
		}
		/// <summary>
		/// Gets or sets the number of visual rows that the multiline can display. If greater than this number, overflow will occur. This is not the number of rows of text, but an estimation of the number of lines set.
		/// </summary>
		[LocalizedDescription("LD_TextEditor_MultiLine_Rows")]
		[DefaultValue(2)]
		[NotifyParentProperty(true)]
		public int Rows
		{
			get
			{
				// The fallbacks of 2 rows and 20 columns must match the DefaultValue attributes
				// and the checks in IsEmpty, or a default object will not count as empty.
				return this.GetValue(RowsID, (int)2);
			}
			set
			{
				this.SetValue(RowsID, value);
			}
		}
		/// <summary>
		/// Gets or sets the number of visual columns that the multiline can display. This is the number of characters that can fit into a single line before its overflow is determined.
		/// </summary>
		[LocalizedDescription("LD_TextEditor_MultiLine_Columns")]
		[DefaultValue(20)]
		[NotifyParentProperty(true)]
		public int Columns
		{
			get
			{
				return this.GetValue(ColumnsID, (int)20);
			}
			set
			{
				this.SetValue(ColumnsID, value);
			}
		}
		/// <summary>
		/// Gets or sets a value which determines if words that are too long are wrapped. 
		/// </summary>
		/// <remarks>
		/// If you have a string with no spaces that is longer than can fit into one line, it will be wrapped onto the next line using this property. When false, the string is truncated based on the <see cref="Overflow"/>.
		/// </remarks>
		/// <seealso cref="Overflow"/>
		/// <seealso cref="Columns"/>
		/// <seealso cref="Rows"/>
		[LocalizedDescription("LD_TextEditor_MultiLine_Wrap")]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool Wrap
		{
			get
			{
				return this.GetValue(WrapID, true);
			}
			set
			{
				this.SetValue(WrapID, value);
			}
		}

		/// <summary>
		/// Returns a string that represents the object.
		/// </summary>
		public override string ToString() 
		{
			if (this.IsEmpty) return string.Empty;

			// Unlike the slider class, there is no literal fallback here, so a missing resource
			// returns whatever SR.GetString gives.
			return SR.GetString("LD_HasData");;
		}

		/// <summary>
		/// Gets whether the object was empty.
		/// </summary>
		public override bool IsEmpty
		{
			get 
			{
				if (!this.IsDataPossible) return true;
				// Empty means every property still holds its default: Wrap true, 20 columns, 2
				// rows and Auto overflow. Explicitly setting those same values still counts as
				// empty.
				return this.Wrap == true && this.Columns == 20 && this.Rows == 2 && this.Overflow == ContentOverflow.Auto;

			}
		}
	}
}
