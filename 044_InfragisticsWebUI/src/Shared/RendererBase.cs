namespace Infragistics.WebUI
{
	using System.Web.UI;

	/// <summary>
	/// Base of the renderers that write a control's HTML piece by piece.
	/// </summary>
	internal abstract class RendererBase
	{
		private HtmlTextWriter output;

		/// <summary>
		/// Writes the control's HTML to the writer.
		/// </summary>
		public void Render( HtmlTextWriter o )
		{
			this.output = o;
			this.VisitObjects( o );
		}

		/// <summary>
		/// Writes the parts of the control.
		/// </summary>
		public abstract void VisitObjects( HtmlTextWriter o );

		/// <summary>Writes text.</summary>
		protected void w( string s ) { this.output.Write( s ); }

		/// <summary>Writes text at the writer's indent.</summary>
		protected void iw( string s ) { this.output.Write( s ); }

		/// <summary>Ends the line.</summary>
		protected void wl() { this.output.WriteLine(); }

		/// <summary>Writes text and ends the line.</summary>
		protected void wl( string s ) { this.output.WriteLine( s ); }
	}
}
