using System.ComponentModel;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Containes specific properties of a multiline textbox
	/// </summary>
	public class MultiLine : Infragistics.Web.UI.Framework.ObjectBase
	{
		/// <summary>
		/// These single-letter keys name the stored values. Keep each one unique within this
		/// object.
		/// </summary>
		private const string ColumnsID	= "A";
		private const string RowsID		= "B";
		private const string WrapID		= "C";
		private const string OverflowID	= "D";

		/// <summary>
		/// The trackViewState flag is handed to the base class, which decides whether changes are
		/// recorded in view state.
		/// </summary>
		internal MultiLine( bool trackViewState ) : base( trackViewState )
		{
		}

		/// <summary>
		/// Gets or sets whether the scroll is on automatic or not.
		/// </summary>
		/// <remarks>
		/// When the value is <b>Auto</b> scroll bars are shown when the text exceeds the area of the editor
		/// when the value is <b>Visible</b>, the scroll bars are always shown and when it is <b>Hidden</b>, the
		/// scroll bars are never shown.
		/// </remarks>
		/// <seealso cref="P:WebTextEditor.Overflow"/>
		[
		DefaultValue( ContentOverflow.Auto ),
		LocalizedDescription("LD_TextEditor_MultiLine_Overflow"), 
		NotifyParentProperty( true )
		]
		public ContentOverflow Overflow
		{
			get
			{
				// The enum is stored as an int and cast back, and it falls back to Auto when the
				// value is unset.
				return (ContentOverflow)base.GetValue( OverflowID, (int)ContentOverflow.Auto );
			}
			set
			{
				base.SetValue( OverflowID, (int)value );
			}
		}
		/// <summary>
		/// Gets or sets how many rows the editor will display.
		/// </summary>
		/// <remarks>
		/// If <see cref="P:WebTextEditor.MultiLine"/> property is set to true, this property indicates the
		/// height of the editor area.
		/// </remarks>
		/// <seealso cref="P:WebTextEditor.MultiLine"/>
		/// <seealso cref="P:WebTextEditor.Height"/>
		/// <seealso cref="P:WebTextEditor.MultiLine"/>
		/// <seealso cref="P:WebTextEditor.Columns"/>
		[
		LocalizedDescription("LD_TextEditor_MultiLine_Rows"), 
		DefaultValue( 2 ), 		
		NotifyParentProperty( true )
		]
		public int Rows
		{
			get
			{
				// The fallback of 2 must stay equal to DefaultValue(2) and to the check in
				// IsEmpty.
				return base.GetValue( RowsID, 2 );
			}
			set
			{
				base.SetValue( RowsID, value );
			}
		}

		/// <summary>
		/// Gets or sets how many columns the editor will display.
		/// </summary>
		/// <remarks>
		/// If <see cref="P:WebTextEditor.MultiLine"/> property is set to true, this property indicates the
		/// width of the editor area.
		/// </remarks>
		/// <seealso cref="P:WebTextEditor.MultiLine"/>
		/// <seealso cref="P:WebTextEditor.Width"/>
		/// <seealso cref="P:WebTextEditor.MultiLine"/>
		/// <seealso cref="P:WebTextEditor.Rows"/>
		[
		LocalizedDescription("LD_TextEditor_MultiLine_Columns"), 
		DefaultValue( 20 ), 
		NotifyParentProperty( true )
		]
		public int Columns		
		{ 
			get 
			{
				// The fallback of 20 must stay equal to DefaultValue(20) and to the check in
				// IsEmpty.
				return base.GetValue( ColumnsID, 20 );
			} 
			set 
			{
				base.SetValue( ColumnsID, value );
			} 
		}

		/// <summary>
		/// Gets or sets if the content automatically wraps or not.
		/// </summary>
		/// <seealso cref="P:WebTextEditor.MultiLine"/>
		/// <seealso cref="P:WebTextEditor.Width"/>
		/// <seealso cref="P:WebTextEditor.HorizontalAlign"/>
		[
		LocalizedDescription("LD_TextEditor_MultiLine_Wrap"), 
		DefaultValue( true ), 
		NotifyParentProperty( true )
		]
		public bool Wrap
		{
			get
			{
				return (bool)base.GetValue( WrapID, true );
			}
			set
			{
				base.SetValue( WrapID, value );
			}
		}

		/// <summary>
		/// Returns the string representation of the object.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// The localized text is returned without a fallback, unlike the slider collection,
			// which falls back to "(Has Data)".
			if ( this.IsEmpty )
				return string.Empty;
			else
				return SR.GetString("LD_HasData");
		}

		/// <summary>
		/// Returns true of the property is not set to a default value.
		/// </summary>
		public override bool IsEmpty
		{
			get 
			{ 
				// If the object cannot hold data, it counts as empty whatever its properties read.
				if(!this.IsDataPossible)
					return true;
				// This is empty only when all four properties equal their defaults: Wrap true, 20
				// columns, 2 rows and Auto overflow. Changing any default here means changing the
				// getter and the DefaultValue attribute as well.
				return this.Wrap == true && this.Columns == 20 && this.Rows == 2 && this.Overflow == ContentOverflow.Auto;
			}
		}

	}
}
