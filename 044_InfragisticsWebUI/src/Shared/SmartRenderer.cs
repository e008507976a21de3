namespace Infragistics.WebUI.WebControls
{
	using System;
	using System.Collections;
	using System.Globalization;
	using System.Text;
	using System.Web.UI;
	using Infragistics.WebUI.Shared;

	/// <summary>
	/// Renders a <see cref="SmartWebControl"/>: its client script include, the hidden field that
	/// carries its client state back, and the script that creates it on the client from its
	/// properties and client events.
	/// </summary>
	public abstract class SmartRenderer
	{
		/// <summary>The folder the client scripts are served from.</summary>
		internal const string ScriptDirectory = "/ig_common/scripts/";

		/// <summary>The control this renderer draws.</summary>
		protected SmartWebControl smartWebControl;
		/// <summary>The app styling agent of the control.</summary>
		protected WebAgent webAgent;

		/// <summary>
		/// Creates the renderer of the control.
		/// </summary>
		protected SmartRenderer( SmartWebControl smartWebControl, WebAgent webAgent )
		{
			this.smartWebControl = smartWebControl;
			this.webAgent = webAgent;
		}

		/// <summary>
		/// Sets up the styles and registers the control's client script with its page.
		/// </summary>
		public virtual void PreRender()
		{
			this.InitializeStyles( this.webAgent );
			Page page = this.smartWebControl.Page;
			SmartWebControl control = this.smartWebControl;
			if ( page == null || string.IsNullOrEmpty( control.javaScriptFile ) )
				return;
			page.ClientScript.RegisterClientScriptInclude( control.GetControlType(), control.clientScriptRegisterKey, control.ResolveUrl( ScriptDirectory + control.javaScriptFile ) );
		}

		/// <summary>
		/// Gives the control's styles their roles.
		/// </summary>
		protected virtual void InitializeStyles( WebAgent webAgent )
		{
		}

		/// <summary>
		/// Writes the control's HTML.
		/// </summary>
		public abstract void RenderContents( HtmlTextWriter writer );

		/// <summary>
		/// Adds the values the client script needs to the list and writes each of them, as script
		/// values followed by a comma, to the buffer.
		/// </summary>
		protected virtual void RenderControlProperties( ArrayList propertyList, StringBuilder buffer )
		{
			foreach ( object value in propertyList )
				buffer.Append( ToScriptValue( value ) ).Append( "," );
		}

		/// <summary>
		/// Writes the hidden field in which the client posts the control's state back.
		/// </summary>
		public void RenderPostDataField( HtmlTextWriter writer )
		{
			writer.AddAttribute( HtmlTextWriterAttribute.Type, "hidden" );
			writer.AddAttribute( HtmlTextWriterAttribute.Id, this.smartWebControl.ClientID + "_hidden" );
			writer.AddAttribute( HtmlTextWriterAttribute.Name, this.smartWebControl.UniqueID );
			writer.AddAttribute( HtmlTextWriterAttribute.Value, string.Empty );
			writer.RenderBeginTag( HtmlTextWriterTag.Input );
			writer.RenderEndTag();
		}

		/// <summary>
		/// Writes the script that creates the control on the client, in a script element.
		/// </summary>
		public void RenderControlCreate( HtmlTextWriter writer, string controlType )
		{
			writer.AddAttribute( HtmlTextWriterAttribute.Type, "text/javascript" );
			writer.RenderBeginTag( HtmlTextWriterTag.Script );
			writer.Write( this.RenderControlScript( controlType ).ToString() );
			writer.RenderEndTag();
		}

		/// <summary>
		/// The script that creates the control on the client:
		/// ig_create&lt;type&gt;("id", [properties], [client events...]).
		/// </summary>
		public StringBuilder RenderControlScript( string controlType )
		{
			StringBuilder buffer = new StringBuilder();
			buffer.Append( "ig_create" ).Append( controlType ).Append( "(" );
			buffer.Append( ToScriptValue( this.smartWebControl.ClientID ) ).Append( ",[" );
			StringBuilder properties = new StringBuilder();
			this.RenderControlProperties( new ArrayList(), properties );
			if ( properties.Length > 0 )
				properties.Length--;
			buffer.Append( properties.ToString() ).Append( "],[" );
			bool first = true;
			foreach ( object subObject in this.smartWebControl.SubObjects )
			{
				SmartClientEvents events = subObject as SmartClientEvents;
				if ( events == null )
					continue;
				if ( !first )
					buffer.Append( "," );
				events.Render( buffer );
				first = false;
			}
			return buffer.Append( "]);" );
		}

		/// <summary>
		/// Writes a value as a script literal: strings quoted, booleans and numbers plain, enums by
		/// number, styles by their class name, null as null.
		/// </summary>
		internal static string ToScriptValue( object value )
		{
			if ( value == null )
				return "null";
			if ( value is bool )
				return (bool)value ? "true" : "false";
			if ( value is Enum )
				return Convert.ToInt64( value, CultureInfo.InvariantCulture ).ToString( CultureInfo.InvariantCulture );
			if ( value is System.Web.UI.WebControls.Style )
				value = ((System.Web.UI.WebControls.Style)value).CssClass;
			if ( value is IConvertible && !(value is string) && !(value is char) && !(value is DateTime) )
				return Convert.ToString( value, CultureInfo.InvariantCulture );
			string text = Convert.ToString( value, CultureInfo.InvariantCulture );
			StringBuilder sb = new StringBuilder( "\"" );
			foreach ( char c in text )
			{
				switch ( c )
				{
					case '"': sb.Append( "\\\"" ); break;
					case '\\': sb.Append( "\\\\" ); break;
					case '\n': sb.Append( "\\n" ); break;
					case '\r': sb.Append( "\\r" ); break;
					case '<': sb.Append( "\\x3C" ); break;
					default: sb.Append( c ); break;
				}
			}
			return sb.Append( "\"" ).ToString();
		}
	}
}
