namespace Infragistics.WebUI.Shared
{
	using System;
	using System.ComponentModel;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// The four sides of a box (margin or padding) of a style, written as css.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class BoxSides
	{
		private Unit left, top, right, bottom;

		[NotifyParentProperty( true )] public Unit Left { get { return this.left; } set { this.left = value; } }
		[NotifyParentProperty( true )] public Unit Top { get { return this.top; } set { this.top = value; } }
		[NotifyParentProperty( true )] public Unit Right { get { return this.right; } set { this.right = value; } }
		[NotifyParentProperty( true )] public Unit Bottom { get { return this.bottom; } set { this.bottom = value; } }

		internal void AddTo( CssStyleCollection style, string name )
		{
			if ( !this.left.IsEmpty ) style[name + "-left"] = this.left.ToString();
			if ( !this.top.IsEmpty ) style[name + "-top"] = this.top.ToString();
			if ( !this.right.IsEmpty ) style[name + "-right"] = this.right.ToString();
			if ( !this.bottom.IsEmpty ) style[name + "-bottom"] = this.bottom.ToString();
		}

		public override string ToString()
		{
			return this.left.IsEmpty && this.top.IsEmpty && this.right.IsEmpty && this.bottom.IsEmpty ? string.Empty
				: string.Format( "{0} {1} {2} {3}", this.top, this.right, this.bottom, this.left );
		}
	}

	/// <summary>
	/// How a drop-down or sub-menu appears.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class ExpandEffects
	{
		private int duration = 0;
		private int opacity = 100;

		[DefaultValue( 0 ), NotifyParentProperty( true )]
		public int Duration { get { return this.duration; } set { this.duration = value; } }

		[DefaultValue( 100 ), NotifyParentProperty( true )]
		public int Opacity { get { return this.opacity; } set { this.opacity = value; } }

		public bool HasData() { return this.duration != 0 || this.opacity != 100; }

		public void Reset() { this.duration = 0; this.opacity = 100; }
	}

	/// <summary>The margin of a style.</summary>
	public class Margin : BoxSides { }

	/// <summary>The padding of a style.</summary>
	public class Padding : BoxSides { }
}

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// Where a control's script block goes on the page.
	/// </summary>
	public enum ScriptFragmentLocation
	{
		/// <summary>With the page's start-up scripts.</summary>
		None
	}
}

namespace Infragistics.WebUI.Shared.Util
{
	using System;
	using System.Text;
	using System.Web;
	using System.Web.UI;

	/// <summary>
	/// Registers the client scripts of the controls with their page.
	/// </summary>
	public sealed class ClientScript
	{
		/// <summary>The folder the client scripts are served from.</summary>
		internal const string ScriptDirectory = "/ig_common/scripts/";

		private ClientScript() { }

		/// <summary>
		/// Registers the script shared by all the controls.
		/// </summary>
		public static void RegisterCommonScriptResource( Control control, Page page, string fileName )
		{
			if ( page == null )
				return;
			string url = fileName == null || fileName.Length == 0 ? ScriptDirectory + "ig_shared.js" : fileName;
			page.ClientScript.RegisterClientScriptInclude( typeof( ClientScript ), "ig_shared", control.ResolveUrl( url ) );
		}

		/// <summary>
		/// Registers the control's script: the file it names, or, when it names none or the default
		/// resource, the script of that name in the scripts folder.
		/// </summary>
		public static void ResolveAndRegisterClientScriptInclude( string defaultResourceName, string resourceName, string fileName, string scriptName, Control control, string key, Type type )
		{
			Page page = control.Page;
			if ( page == null )
				return;
			string url = fileName == null || fileName.Length == 0 || fileName == defaultResourceName || fileName == resourceName
				? ScriptDirectory + scriptName : fileName;
			page.ClientScript.RegisterClientScriptInclude( type, key, control.ResolveUrl( url ) );
		}

		/// <summary>
		/// Whether the control's page is answering a client callback.
		/// </summary>
		public static bool IsInsideOfCallBack( Control control )
		{
			return control.Page != null && control.Page.IsCallback;
		}

		/// <summary>
		/// Resolves a url against the control, or, without one, an application-relative url
		/// ("~/...") against the application.
		/// </summary>
		public static string ResolveUrl( string url, Control control )
		{
			if ( control != null )
				return control.ResolveUrl( url );
			return url != null && url.StartsWith( "~" ) && HttpRuntime.AppDomainAppVirtualPath != null ? VirtualPathUtility.ToAbsolute( url ) : url;
		}

		/// <summary>
		/// Registers a script block of the control with its page's start-up scripts.
		/// </summary>
		public static void RegisterScriptBlock( Control control, Type type, string key, StringBuilder script, bool addScriptTags, ScriptFragmentLocation location )
		{
			if ( control.Page != null )
				control.Page.ClientScript.RegisterStartupScript( type, key, script.ToString(), addScriptTags );
		}

		/// <summary>
		/// Whether the control renders nothing: it has no page to render into.
		/// </summary>
		public static bool IsNullRendering( Control control, HtmlTextWriter output )
		{
			return control.Page == null || output == null;
		}
	}
}

namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// Implemented by the controls whose client-side events the designer's event editor lists.
	/// </summary>
	public interface IGetClientSideEvents
	{
		string GetClientSideControlName();
		object GetClientSideEvents();
	}
}

namespace Infragistics.WebUI.WebControls
{
	using System;
	using System.ComponentModel;
	using System.Web;
	using System.Web.UI;

	/// <summary>
	/// The browser a control renders for.
	/// </summary>
	public class ClientMachine
	{
		private string browser = string.Empty;
		private int majorVersion;
		private bool upLevel = true;

		public ClientMachine( Control control )
		{
			HttpRequest request = control.Page == null || control.Page.Request == null ? null : RequestOf( control.Page );
			if ( request != null && request.Browser != null )
			{
				this.browser = request.Browser.Browser;
				this.majorVersion = request.Browser.MajorVersion;
				this.upLevel = request.Browser.EcmaScriptVersion.Major >= 1 && !request.Browser.Crawler;
			}
		}

		private static HttpRequest RequestOf( Page page )
		{
			try { return page.Request; }
			catch ( HttpException ) { return null; }
		}

		public string Browser { get { return this.browser; } }

		/// <summary>Whether the browser runs the client scripts: any but a crawler's or one without script.</summary>
		public bool IsUpLevel { get { return this.upLevel; } }
		public int MajorVersion { get { return this.majorVersion; } }

		/// <summary>
		/// Whether the request comes from a search engine's crawler.
		/// </summary>
		public static bool IsWebCrawler( Page page )
		{
			HttpRequest request = page == null ? null : RequestOf( page );
			return request != null && request.Browser != null && request.Browser.Crawler;
		}
	}

	/// <summary>
	/// Implemented by whatever resolves image names against an image folder.
	/// </summary>
	public interface IProvideImageDirectoryResolution
	{
		string ResolveImageUrl( string url );
	}

	/// <summary>
	/// An image url kept in view state and resolved against its owner's image folder.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class SimpleImage : IStateManager
	{
		private IProvideImageDirectoryResolution resolver;
		private StateBag viewState = new StateBag();
		private bool isTrackingViewState;

		public SimpleImage()
		{
		}

		internal SimpleImage( IProvideImageDirectoryResolution resolver )
		{
			this.resolver = resolver;
		}

		internal SimpleImage( IProvideImageDirectoryResolution resolver, bool isTrackingViewState ) : this( resolver )
		{
			if ( isTrackingViewState )
				((IStateManager)this).TrackViewState();
		}

		protected StateBag ViewState
		{
			get { return this.viewState; }
		}

		[NotifyParentProperty( true ), DefaultValue( "" ), UrlProperty]
		public string Url
		{
			get { return this.viewState["Url"] as string ?? string.Empty; }
			set { this.viewState["Url"] = value; }
		}

		/// <summary>
		/// The url as the page uses it.
		/// </summary>
		public string ResolvedUrl
		{
			get { return this.resolver == null ? this.Url : this.resolver.ResolveImageUrl( this.Url ); }
		}

		public virtual bool ShouldSerialize()
		{
			return this.Url.Length > 0;
		}

		public virtual bool IsEmpty()
		{
			return this.Url.Length == 0;
		}

		public virtual void Reset()
		{
			this.viewState.Remove( "Url" );
		}

		/// <summary>
		/// Writes the image element.
		/// </summary>
		public void RenderImage( HtmlTextWriter writer )
		{
			writer.AddAttribute( HtmlTextWriterAttribute.Src, this.ResolvedUrl );
			writer.AddAttribute( HtmlTextWriterAttribute.Alt, string.Empty );
			this.OnRenderAdditionalProperties( writer );
			writer.RenderBeginTag( HtmlTextWriterTag.Img );
			writer.RenderEndTag();
		}

		/// <summary>
		/// Adds the attributes of a derived image to the element.
		/// </summary>
		protected virtual void OnRenderAdditionalProperties( HtmlTextWriter writer )
		{
		}

		bool IStateManager.IsTrackingViewState { get { return this.isTrackingViewState; } }
		void IStateManager.LoadViewState( object state ) { if ( state != null ) ((IStateManager)this.viewState).LoadViewState( state ); }
		object IStateManager.SaveViewState() { return ((IStateManager)this.viewState).SaveViewState(); }
		void IStateManager.TrackViewState() { this.isTrackingViewState = true; ((IStateManager)this.viewState).TrackViewState(); }
	}
}
