using System.Text;
using System.ComponentModel;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
	/// This object defines settings that provides support for multi-line input in the editor.
    /// </summary>
	public class MultiLine : Infragistics.Web.UI.Framework.ObjectBase
    {
		#region Private Members

		/// <summary>
		/// Single-letter keys for the values stored in the base object. Each must stay unique
		/// within this object.
		/// </summary>
		private const string	ColumnsID = "A",
								RowsID = "B",
								WrapID = "C",
								OverflowID = "D";
		
		#endregion //Private Members

		#region Constructor

        internal MultiLine(bool trackViewState)
            : base(trackViewState)
        {
        }

        #endregion //Constructor

		#region Public Properties

		/// <summary>
		/// Gets or sets the value that determines whether or not the content of a multi-line entry can overflow its input area.
		/// </summary>
		/// <remarks>This property is disregarded if the Wrap property of the multi-line object is set to <b>false</b>.</remarks>
		[NotifyParentProperty(true)]
		[DefaultValue(Infragistics.Web.UI.EditorControls.ContentOverflow.Auto)]
		[LocalizedDescription("LD_TextEditor_MultiLine_Overflow")]
		public Infragistics.Web.UI.EditorControls.ContentOverflow Overflow
		{
			// The value is stored as an integer, so it is converted to and from the ContentOverflow enum
			get { return (ContentOverflow)GetValue(OverflowID, (int)ContentOverflow.Auto); }
			// Stored as int. Reading casts it back without a range check, so any stored integer
			// comes back as a ContentOverflow value.
			set { SetValue(OverflowID, (int)value); }
		}

		/// <summary>
		/// Gets or sets the value that determines how many rows appear in the multi-line text editor.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(2)]
		[LocalizedDescription("LD_TextEditor_MultiLine_Rows")]
		public int Rows
		{
			// The default of 2 here must match DefaultValue and the check in IsEmpty.
			get { return GetValue(RowsID, 2); }
			set { SetValue(RowsID, value); }
		}

		/// <summary>
		/// Gets or sets the value that determines how many columns wide the multi-line text editor is.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(20)]
		[LocalizedDescription("LD_TextEditor_MultiLine_Columns")]
		public int Columns
		{
			// The default of 20 here must match DefaultValue and the check in IsEmpty.
			get { return GetValue(ColumnsID, 20); }
			set { SetValue(ColumnsID, value); }
        }

		/// <summary>
		/// Gets or sets the value that determines whether or not the text entry automatically wraps text to a new row.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(true)]
		[LocalizedDescription("LD_TextEditor_MultiLine_Wrap")]
		public bool Wrap
		{
			get { return GetValue(WrapID, true); }
			set { SetValue(WrapID, value); }
        }

		#endregion //Public Properties

		#region ToString

		/// <summary>
		/// Returns whether the object has values other than the default
		/// </summary>
		/// <returns>A string indicating whether data exists in the object.</returns>
		public override string ToString()
		{
			if (IsEmpty)
				return string.Empty;

			// Unlike the slider classes, there is no literal fallback, so a missing resource
			// yields whatever SR.GetString returns.
			return SR.GetString("LD_HasData");
		}

		#endregion //ToString

		#region IsEmpty

		/// <summary>
		/// Returns a value that indicates whether the object has any data or not.
		/// </summary>
		public override bool IsEmpty
		{
			get
			{
				if (this.IsDataPossible == false)
					return true;

				// Empty means every property still equals its getter default. A changed default
				// must be updated here as well, or ToString and IsEmpty will misreport.
				return
					this.Wrap			== true &&
					this.Columns		== 20 &&
					this.Rows			== 2 &&
					this.Overflow		== Infragistics.Web.UI.EditorControls.ContentOverflow.Auto;
			}
		}

		#endregion //IsEmpty
	}    
}
