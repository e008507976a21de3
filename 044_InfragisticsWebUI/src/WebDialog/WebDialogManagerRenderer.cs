namespace Infragistics.WebUI.WebDialog
{
	using System;
	using System.Collections;
	using System.Text;
	using System.Web.UI;
	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.WebControls;

	/// <summary>
	/// How a scheduling dialog opens.
	/// </summary>
	public enum DialogModality
	{
		/// <summary>One dialog at a time, modal to the page.</summary>
		SingleInstanceModal
	}

	/// <summary>
	/// The client events of a <see cref="WebDialogManager"/>: those of the dialogs it manages.
	/// </summary>
	public class WebDialogManagerClientEvents : WebDialogActivatorClientEvents
	{
		internal WebDialogManagerClientEvents( object owner, bool trackViewState ) : base( owner, trackViewState ) {}
	}

	/// <summary>
	/// Renders a <see cref="WebDialogManager"/>: its dialog's content url, caption, size and
	/// modality go into its creation script.
	/// </summary>
	public class WebDialogManagerRenderer : SmartRenderer
	{
		public WebDialogManagerRenderer( SmartWebControl smartWebControl, WebAgent webAgent ) : base( smartWebControl, webAgent )
		{
		}

		protected override void RenderControlProperties( ArrayList propertyList, StringBuilder buffer )
		{
			WebDialogManager manager = (WebDialogManager)this.smartWebControl;
			propertyList.Add( manager.ContentUrl == null ? string.Empty : manager.ContentUrl );
			propertyList.Add( manager.Caption == null ? string.Empty : manager.Caption );
			propertyList.Add( manager.FormWidth );
			propertyList.Add( manager.FormHeight );
			propertyList.Add( manager.Modality );
			base.RenderControlProperties( propertyList, buffer );
		}

		public override void RenderContents( HtmlTextWriter writer )
		{
		}
	}
}
