/*
 * Lets a grid edit string columns with a WebTextEditor. It adds one option, ExitEditModeOnEnter,
 * which is kept in a numbered value slot of the base provider.
 */
using System;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;

using Infragistics.Web.UI;
using Infragistics.Web.UI.ListControls;
using Infragistics.Web.UI.EditorControls;

using Infragistics.Shared;

namespace Infragistics.Web.UI.GridControls
{
	public class TextEditorProvider : EditorProvider<WebTextEditor>
	{
		public TextEditorProvider()
		{
		}

		public TextEditorProvider(string id)
		{
			if ( id != null && id.Length > 0 )
				this.ID = id;
		}

		protected override bool CanEditType( Type t )
		{
			string value = t.FullName;
			// Only an exact System.String full name returns true.
			switch ( value )
			{
				case "System.String":

					return true;
			}

			return false;
		}

		protected override string ClientObjectClassName
		{
			get { return "Infragistics.Web.UI.TextEditorProvider"; }
		}

		/// <summary>
		/// Reports two value slots to the base class; ExitEditModeOnEnter uses slot 1.
		/// </summary>
		protected override int PropCount
		{
			get { return 2; }
		}

        #region ExitEditModeOnEnter (DefaultValue(true))
		[DefaultValue( true )]
		[NotifyParentProperty( true )]
		public bool ExitEditModeOnEnter
		{
			get
			{
				// The fallback true agrees with DefaultValue(true), so an unset value reads as
				// true and the designer leaves it out of markup.
				return this.GetValue<bool>( 1, true );
			}
			set
			{
				this.SetValue( 1, value );
			}
		}
        #endregion // ExitEditModeOnEnter
	}
}
