namespace Infragistics.WebUI.Shared
{
	using System;
	using System.Collections;
	using System.Web.UI;
	using Infragistics.WebUI.Shared.AppStyling;

	/// <summary>
	/// A setting that can be left to its default.
	/// </summary>
	public enum DefaultableBoolean
	{
		NotSet,
		Default = NotSet,
		True,
		False
	}

	/// <summary>
	/// Implemented by the controls whose styles an app style set can give: the agent asks them to
	/// set up their styles and reads their style sheet.
	/// </summary>
	public interface IProvideAppStyling
	{
		DefaultableBoolean EnableAppStyling { get; }
		string StyleSetName { get; }
		string StyleSetPath { get; }
		string StyleSheetFileName { get; set; }
		string StylePrefix { get; set; }
		ParsedStyleCollection ParsedStyles { get; set; }
		string StyleSetPathResolved { get; }
		void DesignRefresh( bool enableAppStyling, string styleSetName, string styleSetPath );
		string ResolveImageUrl( string url );
		void InitializeStyles();
	}

	/// <summary>
	/// The css class names read from a style set's style sheet.
	/// </summary>
	public class ParsedStyleCollection : Hashtable
	{
	}

	/// <summary>
	/// The app styling settings of the page: whether style sets are used, which one and where.
	/// </summary>
	public class AppStylingManager
	{
		public bool EnableAppStyling;
		public string StyleSetName = string.Empty;
		public string StyleSetPath = "~/ig_res/";
	}

	/// <summary>
	/// The app styling agent of a control: gives its styles their roles, resolves its image
	/// paths and links its style set's style sheet.
	/// </summary>
	public class WebAgent
	{
		private Control owner;
		private StyleInfo styleInfo;
		private AppStylingManager appStylingManager = new AppStylingManager();
		private Hashtable roles = new Hashtable();

		/// <summary>
		/// Creates the agent of the control, whose styles are described by the style info.
		/// </summary>
		public WebAgent( Control owner, StyleInfo styleInfo )
		{
			this.owner = owner;
			this.styleInfo = styleInfo == null ? new StyleInfo( string.Empty, string.Empty ) : styleInfo;
		}

		public StyleInfo StyleInfo
		{
			get { return this.styleInfo; }
		}

		public AppStylingManager AppStylingManager
		{
			get { return this.appStylingManager; }
		}

		private IProvideAppStyling Provider
		{
			get { return this.owner as IProvideAppStyling; }
		}

		public bool IsDesignMode
		{
			get { return this.owner.Site != null && this.owner.Site.DesignMode; }
		}

		/// <summary>
		/// Whether the control uses a style set: its own setting, or the page's when not set.
		/// </summary>
		public bool EnableAppStylingResolved
		{
			get
			{
				IProvideAppStyling provider = this.Provider;
				if ( provider == null || provider.EnableAppStyling == DefaultableBoolean.NotSet )
					return this.appStylingManager.EnableAppStyling;
				return provider.EnableAppStyling == DefaultableBoolean.True;
			}
		}

		/// <summary>
		/// The folder of the style set in use.
		/// </summary>
		public string StyleSetPathResolved
		{
			get
			{
				IProvideAppStyling provider = this.Provider;
				string path = provider != null && provider.StyleSetPath.Length > 0 ? provider.StyleSetPath : this.appStylingManager.StyleSetPath;
				string name = provider != null && provider.StyleSetName.Length > 0 ? provider.StyleSetName : this.appStylingManager.StyleSetName;
				if ( !path.EndsWith( "/" ) )
					path += "/";
				return this.owner.ResolveUrl( path + name + (name.Length > 0 ? "/" : string.Empty) );
			}
		}

		/// <summary>
		/// The folder the control's default images are served from.
		/// </summary>
		public string ImageDirectoryResolved()
		{
			return this.EnableAppStylingResolved ? this.StyleSetPathResolved : "/ig_common/images/";
		}

		/// <summary>
		/// Resolves an image name to a url: names without a folder come from the image folder.
		/// </summary>
		public string ResolveImageUrl( string url )
		{
			if ( url == null || url.Length == 0 || url.IndexOf( '/' ) >= 0 || url.IndexOf( ':' ) >= 0 )
				return url;
			return this.ImageDirectoryResolved() + url;
		}

		/// <summary>
		/// Gives the style the role; its class then carries the role's class.
		/// </summary>
		public void InitializeStyleRole( System.Web.UI.WebControls.Style style, int role )
		{
			if ( style != null )
				this.roles[style] = role;
		}

		/// <summary>
		/// Gives the style the role when no style set is used.
		/// </summary>
		public void InitializeStyle( System.Web.UI.WebControls.Style style, int role )
		{
			if ( !this.EnableAppStylingResolved )
				this.InitializeStyleRole( style, role );
		}

		/// <summary>
		/// The class of a role: the style info's prefix and the role's number.
		/// </summary>
		public string GetStyleClassString( int role )
		{
			return this.styleInfo.CssPrefix + role;
		}

		/// <summary>
		/// The classes a style renders with: its role's class when a style set is used, and its own.
		/// </summary>
		public string GetStyleClassString( System.Web.UI.WebControls.Style style )
		{
			if ( style == null )
				return string.Empty;
			string own = style.CssClass;
			if ( !this.EnableAppStylingResolved || !this.roles.Contains( style ) )
				return own;
			string role = this.GetStyleClassString( (int)this.roles[style] );
			return own.Length > 0 ? role + " " + own : role;
		}

		public void HandleAppStylingOnInit( Control control )
		{
			this.owner = control;
		}

		/// <summary>
		/// Lets the control set up its styles before it renders.
		/// </summary>
		public void HandleAppStylingPreRender()
		{
			if ( this.Provider != null )
				this.Provider.InitializeStyles();
		}

		public void HandleAppStylingInitializeStyles()
		{
		}

		public HtmlTextWriter HandleInitRender( HtmlTextWriter writer )
		{
			return writer;
		}

		/// <summary>
		/// Links the style set's style sheet when one is used.
		/// </summary>
		public void HandleAppStylingRender( HtmlTextWriter writer )
		{
			if ( !this.EnableAppStylingResolved || this.styleInfo.CssFileName.Length == 0 )
				return;
			writer.AddAttribute( HtmlTextWriterAttribute.Rel, "stylesheet" );
			writer.AddAttribute( HtmlTextWriterAttribute.Type, "text/css" );
			writer.AddAttribute( HtmlTextWriterAttribute.Href, this.StyleSetPathResolved + this.styleInfo.CssFileName );
			writer.RenderBeginTag( HtmlTextWriterTag.Link );
			writer.RenderEndTag();
		}

		public void HandlePostRender()
		{
		}

		/// <summary>
		/// Takes the settings the designer changed.
		/// </summary>
		public void HandleDesignRefresh( bool enableAppStyling, string styleSetName, string styleSetPath )
		{
			this.appStylingManager.EnableAppStyling = enableAppStyling;
			this.appStylingManager.StyleSetName = styleSetName;
			this.appStylingManager.StyleSetPath = styleSetPath;
		}
	}
}

namespace Infragistics.WebUI.Shared.AppStyling
{
	/// <summary>
	/// The style sheet and class prefix of a kind of control.
	/// </summary>
	public class StyleInfo
	{
		private string cssFileName;
		private string cssPrefix;

		public StyleInfo( string cssFileName, string cssPrefix )
		{
			this.cssFileName = cssFileName;
			this.cssPrefix = cssPrefix;
		}

		public string CssFileName { get { return this.cssFileName; } }
		public string CssPrefix { get { return this.cssPrefix; } }
	}

	/// <summary>
	/// The style infos of the controls.
	/// </summary>
	public sealed class StyleInfoNames
	{
		private StyleInfoNames() { }

		public static readonly StyleInfo NavBar = new StyleInfo( "ig_webtree.css", "igtree_" );
		public static readonly StyleInfo UltraWebMenu = new StyleInfo( "ig_webmenu.css", "igmnu_" );
		public static readonly StyleInfo WebDateChooser = new StyleInfo( "ig_webdropdown.css", "igdc_" );
		public static readonly StyleInfo WebDayView = new StyleInfo( "ig_webdayview.css", "igdv_" );
	}

	/// <summary>
	/// The roles a style can have.
	/// </summary>
	public sealed class RoleStyleProperty
	{
		private RoleStyleProperty() { }

		public const int BaseStyle = 0;
		public const int TreeRootNode = 1;
		public const int TreeNodeEdit = 2;
		public const int TreeDisabled = 3;
		public const int TreeIsland = 4;
		public const int TreeNode = 5;
		public const int TreeParentNode = 6;
		public const int TreeLeafNode = 7;
		public const int TreeHoverNode = 8;
		public const int TreeSelectedNode = 9;
	}
}

namespace Infragistics.WebUI.AppStyling
{
	/// <summary>
	/// The role of a control's own style.
	/// </summary>
	public enum StyleProperty
	{
		WebControl
	}
}
