namespace Infragistics.WebUI.WebSchedule
{
	using System;
	using System.Collections;
	using System.Text;
	using System.Web.UI;
	using Infragistics.WebUI.Shared;
	using Style = Infragistics.WebUI.Shared.Style;

	/// <summary>The text of a date that does not parse.</summary>
	public class DateFormatException : FormatException
	{
		public DateFormatException( string text ) : base( "'" + text + "' is not a date." ) { }
	}

	/// <summary>An empty date where none is allowed.</summary>
	public class NullDateException : ArgumentNullException
	{
		public NullDateException() : base( "Value", "A date is required." ) { }
	}

	/// <summary>A date outside the allowed range.</summary>
	public class DateOutOfRangeException : ArgumentOutOfRangeException
	{
		public DateOutOfRangeException( DateTime date, DateTime minDate, DateTime maxDate )
			: base( "Value", date, string.Format( "The date must lie between {0:d} and {1:d}.", minDate, maxDate ) ) { }
	}

	/// <summary>
	/// Writes the css of the controls that register for it in one style block, once per page,
	/// with the first of them.
	/// </summary>
	internal sealed class GlobalCssHelper
	{
		private const string Key = "ig_globalcss";

		private GlobalCssHelper() { }

		/// <summary>
		/// Registers the control with its page; true for the control that writes the block.
		/// </summary>
		internal static bool OnInit( Control control, Page page )
		{
			ArrayList controls = page.Items[Key] as ArrayList;
			if ( controls == null )
				page.Items[Key] = controls = new ArrayList();
			controls.Add( control );
			return controls.Count == 1;
		}

		internal static void OnPreRender( Control control, object state )
		{
		}

		/// <summary>
		/// Writes the block when the control is the first registered one.
		/// </summary>
		internal static void OnRender( HtmlTextWriter output, Control control, object state )
		{
			ArrayList controls = control.Page == null ? null : control.Page.Items[Key] as ArrayList;
			if ( controls == null || controls.Count == 0 || controls[0] != control )
				return;
			StringBuilder css = new StringBuilder();
			foreach ( IGlobalCssRegistration registered in controls )
				registered.GlobalCssAppend( css );
			if ( css.Length == 0 )
				return;
			output.AddAttribute( HtmlTextWriterAttribute.Type, "text/css" );
			output.RenderBeginTag( HtmlTextWriterTag.Style );
			output.Write( css.ToString() );
			output.RenderEndTag();
		}
	}

	/// <summary>
	/// Base of the date chooser's renderers.
	/// </summary>
	internal abstract class ComboRendererBase
	{
		protected WebDateChooser chooser;

		protected ComboRendererBase( WebDateChooser chooser )
		{
			this.chooser = chooser;
		}

		internal abstract void Render( HtmlTextWriter output );

		/// <summary>Writes the drop-down panel with the calendar.</summary>
		protected void RenderPanel( HtmlTextWriter output, bool visible )
		{
			output.AddAttribute( HtmlTextWriterAttribute.Id, this.chooser.ClientID + "_drop" );
			if ( !visible )
				output.AddStyleAttribute( HtmlTextWriterStyle.Display, "none" );
			output.RenderBeginTag( HtmlTextWriterTag.Div );
			foreach ( Control child in this.chooser.Controls )
				child.RenderControl( output );
			output.RenderEndTag();
		}
	}

	/// <summary>
	/// The date chooser for script browsers: the edit box and drop button in a table, the hidden
	/// field that posts the client state back, the panel with the calendar (shown when dropped
	/// down), and the button's hover css.
	/// </summary>
	internal class RenderUpLevelDateChooser : ComboRendererBase
	{
		internal Style controlStyle;
		internal bool hoverStyle;

		internal RenderUpLevelDateChooser( WebDateChooser chooser ) : base( chooser ) { }

		/// <summary>Takes the control's style and whether its button has a hover style.</summary>
		internal void InitStyles()
		{
			this.controlStyle = new Style( false );
			this.controlStyle.CopyFrom( this.chooser.ControlStyle );
			this.hoverStyle = Style.HasData( this.chooser.DropButton.HoverStyle );
		}

		/// <summary>Appends the css of the button under the mouse.</summary>
		internal void AppendStyles( StringBuilder css )
		{
			CssStyleCollection hover = this.chooser.DropButton.HoverStyle.GetStyleAttributes( this.chooser );
			css.Append( "#" ).Append( this.chooser.ClientID ).Append( "_img:hover{" ).Append( hover.Value ).Append( "}" );
		}

		internal override void Render( HtmlTextWriter output )
		{
			string id = this.chooser.ClientID;
			output.AddAttribute( HtmlTextWriterAttribute.Id, id );
			output.AddAttribute( HtmlTextWriterAttribute.Cellspacing, "0" );
			output.AddAttribute( HtmlTextWriterAttribute.Cellpadding, "0" );
			this.chooser.ControlStyle.AddAttributesToRender( output, this.chooser );
			output.RenderBeginTag( HtmlTextWriterTag.Table );
			output.RenderBeginTag( HtmlTextWriterTag.Tr );
			output.RenderBeginTag( HtmlTextWriterTag.Td );
			output.AddAttribute( HtmlTextWriterAttribute.Type, "text" );
			output.AddAttribute( HtmlTextWriterAttribute.Id, id + "_input" );
			output.AddAttribute( HtmlTextWriterAttribute.Value, this.chooser.Text );
			if ( this.chooser.ReadOnly )
				output.AddAttribute( HtmlTextWriterAttribute.ReadOnly, "readonly" );
			if ( !this.chooser.Enabled0 )
				output.AddAttribute( HtmlTextWriterAttribute.Disabled, "disabled" );
			this.chooser.EditStyle.AddAttributesToRender( output, this.chooser );
			output.RenderBeginTag( HtmlTextWriterTag.Input );
			output.RenderEndTag();
			output.RenderEndTag();
			output.RenderBeginTag( HtmlTextWriterTag.Td );
			output.AddAttribute( HtmlTextWriterAttribute.Id, id + "_img" );
			output.AddAttribute( HtmlTextWriterAttribute.Src, this.chooser.DropButton.ImageUrl1 );
			output.AddAttribute( HtmlTextWriterAttribute.Alt, this.chooser.DropButton.AlternateText );
			this.chooser.DropButton.Style.AddAttributesToRender( output, this.chooser );
			output.RenderBeginTag( HtmlTextWriterTag.Img );
			output.RenderEndTag();
			output.RenderEndTag();
			output.RenderEndTag();
			output.RenderEndTag();
			output.AddAttribute( HtmlTextWriterAttribute.Type, "hidden" );
			output.AddAttribute( HtmlTextWriterAttribute.Id, id + "_hidden" );
			output.AddAttribute( HtmlTextWriterAttribute.Name, this.chooser.UniqueID + "_hidden" );
			output.RenderBeginTag( HtmlTextWriterTag.Input );
			output.RenderEndTag();
			this.RenderPanel( output, this.chooser.ShowDropDown );
		}
	}

	/// <summary>
	/// The date chooser for browsers without script: an edit box posted as is, and the calendar,
	/// whose clicks post back, while dropped down.
	/// </summary>
	internal class RenderDownLevelDateChooser : ComboRendererBase
	{
		internal RenderDownLevelDateChooser( WebDateChooser chooser ) : base( chooser ) { }

		internal override void Render( HtmlTextWriter output )
		{
			output.AddAttribute( HtmlTextWriterAttribute.Type, "text" );
			output.AddAttribute( HtmlTextWriterAttribute.Id, this.chooser.ClientID );
			output.AddAttribute( HtmlTextWriterAttribute.Name, this.chooser.UniqueID + "_input" );
			output.AddAttribute( HtmlTextWriterAttribute.Value, this.chooser.Text );
			if ( this.chooser.ReadOnly )
				output.AddAttribute( HtmlTextWriterAttribute.ReadOnly, "readonly" );
			this.chooser.EditStyle.AddAttributesToRender( output, this.chooser );
			output.RenderBeginTag( HtmlTextWriterTag.Input );
			output.RenderEndTag();
			if ( this.chooser.ShowDropDown )
				this.RenderPanel( output, true );
		}
	}
}
