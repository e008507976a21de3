/*
 * Pairs a provider that accepts every column type with TextBoxEditor, an ASP.NET TextBox. The
 * editor's color, border width and border style overrides only add designer attributes and pass
 * values straight through to the base TextBox.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.GridControls
{
	public class TextBoxProvider : EditorProvider<TextBoxEditor>
	{
		public TextBoxProvider()
		{
		}
		
		public TextBoxProvider(string id)
		{
			if ( id != null && id.Length > 0 )
				this.ID = id;
		}

		protected override bool CanEditType( Type t )
		{
			// Returns true for any type, even null, because t is never read.
			return true;
		}
	}

	/// <summary>
	/// Kept out of the designer toolbox; TextBoxProvider names it as its editor type.
	/// </summary>
	[ToolboxItem( false )]
	public class TextBoxEditor : TextBox
	{
		/// <summary>
		/// The color editor is named by an assembly-qualified string, so this assembly needs no
		/// compile-time reference to the design assembly; get and set defer entirely to TextBox.
		/// </summary>
		[Editor( "Infragistics.Web.UI.Design.ColorUITypeEditor,Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[NotifyParentProperty( true )]
		public override System.Drawing.Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		[Editor( "Infragistics.Web.UI.Design.ColorUITypeEditor,Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[NotifyParentProperty( true )]
		public override System.Drawing.Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;
			}
		}

		[Editor( "Infragistics.Web.UI.Design.ColorUITypeEditor,Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[NotifyParentProperty( true )]
		public override System.Drawing.Color BorderColor
		{
			get
			{
				return base.BorderColor;
			}
			set
			{
				base.BorderColor = value;
			}
		}


		/// <summary>
		/// There is no custom editor here; the override only adds NotifyParentProperty so designer
		/// edits are reported to the owning property.
		/// </summary>
		[NotifyParentProperty( true )]
		public override System.Web.UI.WebControls.Unit BorderWidth
		{
			get
			{
				return base.BorderWidth;
			}
			set
			{
				base.BorderWidth = value;
			}
		}


		[NotifyParentProperty( true )]
		public override System.Web.UI.WebControls.BorderStyle BorderStyle
		{
			get
			{
				return base.BorderStyle;
			}
			set
			{
				base.BorderStyle = value;
			}
		}
	}

}
