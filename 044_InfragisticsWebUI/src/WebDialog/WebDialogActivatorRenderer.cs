namespace Infragistics.WebUI.WebDialog
{
	using System.Security.Permissions;
	using System.Web.UI;
	using System.Text;
	using System.Collections;
	using Infragistics.WebUI;
	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.Shared.Render;
	using Infragistics.WebUI.WebControls;
	using System.Web.UI.WebControls;

	/// <summary>
	/// Renders a <see cref="WebDialogActivator"/> to the browser. 
	/// </summary>
	public class WebDialogActivatorRenderer: SmartRenderer
	{
		/// <summary>
		/// Constructor for the renderer
		/// </summary>
		/// <param name="smartWebControl"></param>
		/// <param name="webAgent"></param>
		public WebDialogActivatorRenderer( SmartWebControl smartWebControl, WebAgent webAgent)
			: base(smartWebControl, webAgent)
		{
		}
	
		#region Overrides

		/// <summary>
		/// Overridden.
		/// </summary>
		/// <param name="propertyList"></param>
		/// <param name="buffer"></param>
		protected override void RenderControlProperties(System.Collections.ArrayList propertyList, System.Text.StringBuilder buffer)
		{
			// The script expects strings at these positions, so a null URL or caption is sent as
			// an empty string.
			if ( ( (WebDialogActivator)this.smartWebControl).ContentUrl != null )
				propertyList.Add( ((WebDialogActivator)this.smartWebControl).ContentUrl.ToString() );
			else
				propertyList.Add( string.Empty );
			
			if ( ((WebDialogActivator)this.smartWebControl).Caption != null )
				propertyList.Add( ((WebDialogActivator)this.smartWebControl).Caption.ToString() );
			else
				propertyList.Add( string.Empty );
			
			// Width and height are sent as they stand, including the default of 0.
			propertyList.Add( ((WebDialogActivator)this.smartWebControl).FormWidth );
			propertyList.Add( ((WebDialogActivator)this.smartWebControl).FormHeight );
			propertyList.Add( ((WebDialogActivator)this.smartWebControl).Modality );
			
			// The base call runs last to serialize the full list.
			base.RenderControlProperties (propertyList, buffer);
		}

		#endregion Overrides

		/// <summary>
		/// Override of the rendering call. Nothing to do in this case.
		/// </summary>
		/// <param name="writer"></param>
		public override void RenderContents(HtmlTextWriter writer)
		{
			// nothing to render here.
		}
	}
}
