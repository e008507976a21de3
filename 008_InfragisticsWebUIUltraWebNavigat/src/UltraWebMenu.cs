/*
 * Implements an ASP.NET menu server control whose settings, items, styles and images all live in
 * one shared RenderProps object (rp), to which nearly every public property forwards. Items come
 * from markup, from an XML file (optionally transformed with XSL), from a plain data source such
 * as a DataSet or list, or from a hierarchical data source, all routed through PerformDataBinding.
 * OnPreRender picks a renderer from BrowserTarget or the requesting browser and registers client
 * scripts, and Render copies the control's current state into rp before the renderer writes the
 * HTML. On postback, LoadPostData and RaisePostDataChangedEvent apply posted checkbox states, and
 * RaisePostBackEvent decodes an "address:command" argument to raise click and check events. View
 * state is saved as a three-slot array holding the base control state, rp's state and the data
 * bindings' state.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Web ;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Collections.Specialized;
using System.IO;
using System.Xml;

using Infragistics.WebUI;
using Infragistics.Shared;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.UltraWebNavigator.Design;
using Infragistics.WebUI.UltraWebNavigator; 
using Infragistics.WebUI.Util.Serialization;
using System.Globalization;



[assembly:System.Security.AllowPartiallyTrustedCallers()]
namespace Infragistics.WebUI.UltraWebNavigator
{	
	/// <summary>
	/// 	Represents a client-side Web Menu application with menu 
	/// functionality.  Maintains properties and methods that allow 
	/// a developer to set the default color scheme and styles for the 
	/// Web Menu, create and style menu items, and use a drop-down menu format.
	/// 
	/// </summary> 
	///
	[ 
		ToolboxData("<{0}:UltraWebMenu runat=server></{0}:UltraWebMenu>"),		
		Designer("Infragistics.WebUI.UltraWebMenu.Design.UltraMenuDesigner,Fensarix.WebUI.UltraWebMenu.v11.1.Design, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb"),
		ParseChildren(true) , 
		Infragistics.WebUI.Design.IntellisenseTargetNamespace("http://schemas.webnavigator.example/ASPNET/WebControls/WebNavigator"),
		UltraLicense("UltraWebNavigator"),
		LicenseProvider(typeof(UltraLicenseProvider)),
		DefaultProperty("Items"),
		DefaultEvent("MenuItemClicked")

	] 
    
	public class UltraWebMenu : HierarchicalDataBoundControl, System.Web.UI.IPostBackEventHandler, System.Web.UI.IPostBackDataHandler, IUltraLicensedComponent, Infragistics.WebUI.Design.IGetClientSideEvents, ISupportPresetSerialization, IProvideAppStyling
	{		
		#region Class Constants

		internal const string ImageDirectoryDefault = "";

		/// <summary>
		/// Manifest resource name of the default expand arrow; the constructor copies it into
		/// rp.ExpandImage.
		/// </summary>
		internal static string SubMenuImageDefault = @"Infragistics.WebUI.UltraWebNavigator.Img.ig_menuTri.gif";

		/// <summary>
		/// Manifest resource names of the scroll arrows. The AppStyling_ variants below hold the
		/// same images as bare file names, without the resource namespace prefix.
		/// </summary>
		internal static string ScrollImageTopDefault = @"Infragistics.WebUI.UltraWebNavigator.Img.ig_menu_scrollup.gif";
		internal static string ScrollImageTopDisabledDefault = @"Infragistics.WebUI.UltraWebNavigator.Img.ig_menu_scrollup_disabled.gif";
		internal static string ScrollImageBottomDefault = @"Infragistics.WebUI.UltraWebNavigator.Img.ig_menu_scrolldown.gif";

		internal static string ScrollImageBottomDisabledDefault = @"Infragistics.WebUI.UltraWebNavigator.Img.ig_menu_scrolldown_disabled.gif";
		
		internal static string AppStyling_SubMenuImageDefault = @"ig_menuTri.gif";

		internal static string AppStyling_ScrollImageTopDefault = @"ig_menu_scrollup.gif";
		internal static string AppStyling_ScrollImageTopDisabledDefault = @"ig_menu_scrollup_disabled.gif";
		internal static string AppStyling_ScrollImageBottomDefault = @"ig_menu_scrolldown.gif";

		internal static string AppStyling_ScrollImageBottomDisabledDefault = @"ig_menu_scrolldown_disabled.gif";
		#endregion Class Constants

		#region Private Variables
			
		/// <summary>
		/// Created on first read of the WebAgent property. DesignRefresh and Render use this field
		/// directly rather than the property, so they expect the agent to exist already.
		/// InitializeStyles, for one, creates it by reading the property.
		/// </summary>
		private WebAgent agent;
		/// <summary>
		/// Parsed style cache exchanged through IProvideAppStyling.ParsedStyles. It is reset to
		/// null whenever StyleSetName or StyleSetPath really changes, so the styles are parsed
		/// again.
		/// </summary>
		private ParsedStyleCollection parsedStyles;

		/// <summary>
		/// Shared render state. Renderers, XML readers, data binding and view state all work on
		/// this one object, so the constructor must create it before anything else touches the
		/// control.
		/// </summary>
		internal  RenderProps rp;
		/// <summary>
		/// Embedded script resource name. For enhanced rendering, OnPreRender turns "webmenu.js"
		/// into "webmenux.js", and the JavaScriptFilename setter maps one legacy path to this
		/// value.
		/// </summary>
		internal string JavaScriptFileNameDefault 		= "Infragistics.WebUI.UltraWebNavigator.js.ig_webmenu.js";
		/// <summary>
		/// Stored trimmed by the FileUrl setter. When it is non-empty, PerformDataBinding reads
		/// items from this file and ignores any DataSource.
		/// </summary>
		private	string fileUrl;
		/// <summary>
		/// Optional XSL stylesheet. If it is set together with fileUrl, binding transforms the file
		/// instead of reading it directly.
		/// </summary>
		private	string xslFile;

		/// <summary>
		/// Kept on the control itself rather than in rp, and copied into rp.Style.Cursor at the
		/// start of every Render.
		/// </summary>
		private	Cursors cursor									= Cursors.Default;

        /// <summary>
        /// A delegate collection to hold handlers which will be executed when the MenuItemClicked event occurs.
        /// </summary>
        private MenuItemClickedEventHandler MenuItemClickedAsDelegate;

        /// <summary>
        /// A delegate collection to hold handlers which will be executed when the MenuItemChecked event occurs.
        /// </summary>
        private MenuItemCheckedEventHandler MenuItemCheckedAsDelegate;

        /// <summary>
        /// A delegate collection to hold handlers which will be executed when the MenuItemBound event occurs.
        /// </summary>
        private MenuItemBoundEventHandler MenuItemBoundAsDelegate;

		/// <summary>
		/// Chooses what ReadXmlFile loads during binding: ItemsOnly loads items, Null loads styles
		/// only, and StylesAndItems loads both.
		/// </summary>
		private FileFlags fileFlags										= FileFlags.StylesAndItems;

		/// <summary>
		/// Binds a plain (non-hierarchical) data source into rp.Items. LoadViewState points its rp
		/// back at the current render state.
		/// </summary>
		private DataBindMenu dataBinding;
		/// <summary>
		/// Holds a data source that is not hierarchical (for example a DataSet or a list). The
		/// DataSource setter keeps such values here instead of passing them to the base class.
		/// </summary>
		private object dataSource;
		/// <summary>
		/// Cached renderer. OnPreRender creates it only if it is null, and Render creates it again
		/// when it is null or the control is in design mode.
		/// </summary>
		private NavRendererBase renderer;
		/// <summary>
		/// Created on first access to DataBindings.
		/// </summary>
		private ItemBindingCollection _bindings;
		/// <summary>
		/// Set after a successful hierarchical bind through DataSourceID or DataSource.
		/// </summary>
		private bool _dataBound;
		/// <summary>
		/// Raw posted value of this control. LoadPostData stores it and RaisePostDataChangedEvent
		/// parses it.
		/// </summary>
		private string _value							= "";
		/// <summary>
		/// Cached preset filter document, loaded the first time FilterDocument is read
		/// successfully.
		/// </summary>
		private System.Xml.XmlDocument filterDoc;
		
		private UltraLicense license;
		private int[] levelCounters						= new int[30];
		/// <summary>
		/// The process current directory is shared by every request and every instance. This static
		/// lock serializes ReadXmlFile and TransformXmlFileIn while they temporarily change it.
		/// </summary>
		internal static readonly object workingDirectoryLock = new object();
		#endregion Private Variables

		#region Constructors
		/// <summary>
		/// The order matters: rp is created and linked back to this control first, and only then
		/// are the collections, project properties and images attached. The target is set to
		/// HorizontalMenu so that it matches the default WebMenuTarget, and the Init handler is
		/// wired last.
		/// </summary>
		public UltraWebMenu() 
		{
			rp						= new RenderProps();
			rp.webMenu				= this;
			rp.ExpandImage			= UltraWebMenu.SubMenuImageDefault;
            try
            {
                // If validation throws NullReferenceException, the license stays null; Dispose
                // checks for null before releasing it. Any other exception from validation
                // propagates out of the constructor.
                license = System.ComponentModel.LicenseManager.Validate(typeof(UltraWebMenu), this) as UltraLicense;
            }
            catch (NullReferenceException)
            { }
						
			rp.Items				= new Items(); 
			rp.styles				= new Infragistics.WebUI.UltraWebNavigator.Styles();
			rp.Levels				= new Infragistics.WebUI.UltraWebNavigator.Levels();
						
			rp.projectProps			= new ProjectProps();
			rp.ProjectProps.ComponentTarget = ComponentTarget.HorizontalMenu;
			// Menu images are built on rp.Style, so rp.Style must be available at this point.
			rp.menuImages			= new MenuImageUrls(false, rp.Style);
			
			dataBinding				= new DataBindMenu(this);

			this.Init += new EventHandler(this.Control_Init);

		}

		#region IGetClientSideEvents Members
		/// <summary>
		/// Lets design-time tooling find the client-side name (the control ID) and the client event
		/// settings.
		/// </summary>
		string Infragistics.WebUI.Design.IGetClientSideEvents.GetClientSideControlName()
		{
			return this.ID;
		}
		object Infragistics.WebUI.Design.IGetClientSideEvents.GetClientSideEvents()
		{
			return this.MenuClientSideEvents;
		}
		#endregion

		/// <summary>
		/// Runs on the Init event. It sets rp.DesignMode when either the control's own site or the
		/// page's site is in design mode, so properties set in the designer are persisted.
		/// </summary>
		private void Control_Init(object sender, EventArgs e)
		{
			// set the designmode flag to true - that way the properties set are
			// serialized to code from Visual Studio at design-time
			Page page = this.Page;
			if ((null != this.Site && this.Site.DesignMode) ||
				(null != page &&  
				 null != page.Site &&
				 page.Site.DesignMode))
			{
				rp.DesignMode = true;
			}
				
			// Gives the item collection a back-reference to the owning control before items are
			// used.
			this.Items.setControl(this);

			WebAgent.HandleAppStylingOnInit(this);
		}

		/// <summary>
		/// Returning rp.Style makes the base WebControl style and rp share one object. Inherited
		/// properties such as ForeColor and Font therefore write straight into rp's style.
		/// </summary>
		protected override System.Web.UI.WebControls.Style CreateControlStyle()
		{
			return rp.Style;
		}
		#endregion Constructors

		#region WebAgent INitializations
		#region WebAgent
		/// <summary>
		/// Creates the agent lazily with the menu's style info name and reuses it afterwards.
		/// </summary>
		protected internal WebAgent WebAgent 
		{
			get 
			{
				if (this.agent == null)
				{
					this.agent = new WebAgent(this, Infragistics.WebUI.Shared.AppStyling.StyleInfoNames.UltraWebMenu);
				}
				return this.agent;
			}
		}
		#endregion WebAgent
		#region Style Sets
		
		/// <summary>
		/// Gets/sets the name of the style from the StyleSet to use.
		/// </summary>
		[	
		DefaultValue(""),
		LocalizedDescription("LD_StyleSetName"),		
		LocalizedCategory("LC_AppStyling"),
		Editor(	"Infragistics.WebUI.Design.StyleSetNameEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
		typeof(UITypeEditor))
		]
		public string StyleSetName
		{
			get
			{
				object o = this.ViewState["StyleName"];
				// Any non-string stored value, including a missing entry, reads as an empty
				// string.
				return ( o is string != false )? (string)o : string.Empty;
			}
			set
			{
				// Setting the same name again returns early, so the parsed style cache survives.
				if (this.StyleSetName == value)
					return;
				this.parsedStyles = null;
				this.ViewState["StyleName"] = value;
			}
			
		}
		/// <summary>
		/// The file name always comes from the agent's style info; assignments are ignored.
		/// </summary>
		string IProvideAppStyling.StyleSheetFileName
		{
			get {return this.WebAgent.StyleInfo.CssFileName; }
			set {}
		}

		ParsedStyleCollection IProvideAppStyling.ParsedStyles
		{
			get  { return this.parsedStyles; } 
			set  { this.parsedStyles = value;}
		}

		/// <summary>
		/// Gets/sets whether AppStyling is enabled for this control. If true, the control will exhibit the StyleSetName and StyleSetPath properties.
		/// </summary>
		[	
		DefaultValue(DefaultableBoolean.NotSet),
		LocalizedDescription("LD_EnableAppStyling"),		
		LocalizedCategory("LC_AppStyling")
		]
		public DefaultableBoolean EnableAppStyling
		{
			get
			{
				object o = this.ViewState["EnableAppStyling"];
				return (o != null) ? (DefaultableBoolean)o : DefaultableBoolean.NotSet;
			}
			set
			{
				this.ViewState["EnableAppStyling"] = value;
			}
		}

		/// <summary>
		/// <p class="body">Gets/sets the path to the folder where AppStyling style sets are stored</p> 
		/// </summary>
		[
		DefaultValue(""),
		LocalizedDescription("LD_StyleSetPath"),		
		LocalizedCategory("LC_AppStyling")
		]
		public string StyleSetPath
		{
			get
			{
				object o = this.ViewState["StyleSetPath"];
				return (o is string) ? (string)o : string.Empty;
			}
			set
			{
				if (this.StyleSetPath == value)
					return;
				this.parsedStyles = null;
				this.ViewState["StyleSetPath"] = value;
			}
		}

		string IProvideAppStyling.StylePrefix
		{
			get {return this.WebAgent.StyleInfo.CssPrefix; }
			set {}

		}

		void IProvideAppStyling.DesignRefresh(bool enableAppStyling, string styleSetName, string styleSetPath)
		{
			// Uses the agent field directly, so the agent must have been created earlier through
			// the WebAgent property.
			this.agent.HandleDesignRefresh(enableAppStyling, styleSetName, styleSetPath);
		}

		string IProvideAppStyling.ResolveImageUrl(string url)
		{

			return this.WebAgent.ResolveImageUrl(url);
		}	

		/// <summary>
		/// Default menu styles are applied only when app styling does not resolve to enabled. After
		/// that, each style object is registered with the agent under its style role, and the
		/// resulting CSS class strings are copied into rp.MenuProps for the renderers.
		/// </summary>
		void IProvideAppStyling.InitializeStyles()
		{
			if (!this.WebAgent.EnableAppStylingResolved)
				this.rp.InitializeDefaultMenuStyles();

			// handle standard initialization
			this.WebAgent.InitializeStyleRole(this.rp.Style, (int)Infragistics.WebUI.AppStyling.StyleProperty.WebControl);
			this.WebAgent.InitializeStyleRole(this.IslandStyle, (int)Infragistics.WebUI.UltraWebNavigator.StyleProperty.IslandStyle);
			this.WebAgent.InitializeStyleRole(this.HoverItemStyle, (int)Infragistics.WebUI.UltraWebNavigator.StyleProperty.HoverItemStyle);
			this.WebAgent.InitializeStyleRole(this.ItemStyle, (int)Infragistics.WebUI.UltraWebNavigator.StyleProperty.ItemStyle);
			this.WebAgent.InitializeStyleRole(this.LeafItemStyle, (int)Infragistics.WebUI.UltraWebNavigator.StyleProperty.LeafItemStyle);
			this.WebAgent.InitializeStyleRole(this.ParentItemStyle, (int)Infragistics.WebUI.UltraWebNavigator.StyleProperty.ParentItemStyle);
			this.WebAgent.InitializeStyleRole(this.TopLevelLeafItemStyle, (int)Infragistics.WebUI.UltraWebNavigator.StyleProperty.TopLevelLeafItemStyle);
			this.WebAgent.InitializeStyleRole(this.TopLevelParentItemStyle, (int)Infragistics.WebUI.UltraWebNavigator.StyleProperty.TopLevelParentItemStyle);
			this.WebAgent.InitializeStyleRole(this.HeaderStyle, (int)Infragistics.WebUI.UltraWebNavigator.StyleProperty.HeaderStyle);
			this.WebAgent.InitializeStyleRole(this.SeparatorStyle, (int)Infragistics.WebUI.UltraWebNavigator.StyleProperty.SeparatorStyle);
			this.WebAgent.InitializeStyleRole(this.DisabledStyle, (int)Infragistics.WebUI.UltraWebNavigator.StyleProperty.DisabledStyle);
			this.WebAgent.InitializeStyleRole(this.TopLevelHoverItemStyle, (int)Infragistics.WebUI.UltraWebNavigator.StyleProperty.TopLevelHoverItemStyle);
			this.WebAgent.InitializeStyleRole(this.TopSelectedStyle, (int)Infragistics.WebUI.UltraWebNavigator.StyleProperty.TopSelectedStyle);
			
			this.WebAgent.HandleAppStylingInitializeStyles();
			this.rp.MenuProps.IslandClass = this.WebAgent.GetStyleClassString(this.IslandStyle);
			this.rp.MenuProps.HoverItemClass = this.WebAgent.GetStyleClassString(this.HoverItemStyle);
			this.rp.MenuProps.ItemClass = this.WebAgent.GetStyleClassString(this.ItemStyle);
			this.rp.MenuProps.LeafItemClass = this.WebAgent.GetStyleClassString(this.LeafItemStyle);
			this.rp.MenuProps.ParentItemClass = this.WebAgent.GetStyleClassString(this.ParentItemStyle);
			this.rp.MenuProps.HeaderClass = this.WebAgent.GetStyleClassString(this.HeaderStyle);
			this.rp.MenuProps.SeparatorClass = this.WebAgent.GetStyleClassString(this.SeparatorStyle);
			this.rp.MenuProps.DisabledClass = this.WebAgent.GetStyleClassString(this.DisabledStyle);

			this.rp.MenuProps.TopLevelHoverItemClass = this.WebAgent.GetStyleClassString(this.TopLevelHoverItemStyle);
			// The top-level hover class is the top-level hover class followed by a space and the
			// general hover class. For example, "tlh" and "h" combine into "tlh h", so both apply
			// to hovered top-level items.
			this.rp.MenuProps.TopLevelHoverItemClass += " "  + rp.MenuProps.HoverItemClass;

			this.rp.MenuProps.TopLevelLeafItemClass = this.WebAgent.GetStyleClassString(this.TopLevelLeafItemStyle);
			this.rp.MenuProps.TopLevelParentItemClass = this.WebAgent.GetStyleClassString(this.TopLevelParentItemStyle);
			this.rp.MenuProps.TopSelectedStyleClass = this.WebAgent.GetStyleClassString(this.TopSelectedStyle);
		}

		string IProvideAppStyling.StyleSetPathResolved
		{
			get { return this.WebAgent.StyleSetPathResolved; }
		}

		#endregion StyleSets
		#endregion WebAgent INitializations


		#region Public Properties
		#region Appearance
		
		#region PublicProperties
		
		#region EnableCrawlerDetection

		/// <summary>
		/// When this is true and Render detects a web crawler, rp.RenderAnchors is forced on.
		/// </summary>
		[LocalizedDescription("LD_EnableCrawlerDetection")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(true)]
		public bool EnableCrawlerDetection
		{
			get
			{
				return rp.MenuProps.enableCrawlerDetection;
			}
			set
			{
				rp.MenuProps.enableCrawlerDetection = value;
			}
		}
		#endregion EnableCrawlerDetection
		#region EnhancedRendering
		
		/// <summary>
		/// Retrieves or sets whether to use enhanced rendering features
		/// </summary>
		[LocalizedDescription("LD_EnhancedRendering")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(true)]
		public bool EnhancedRendering
		{
			// The value is always stored. Only in design mode, and only when the value actually
			// changes to true, are the island style's fore color and font size pushed down to the
			// control and to the item styles.
			get
			{

				return rp.MenuProps.enhancedRendering;
			}
			set
			{				
				if (rp.DesignMode)
				{

					if (rp.MenuProps.enhancedRendering != value)
					{	
						MenuRenderProps mp = rp.MenuProps;

						// the default render for menus expects that the foreColor
						// and fontsize are set on the island style
						// rather than moving that up to be handled by the DivElement
						// we are going to move it down to be applied to the option anchors
						if (value)
						{
							// Example: the island has ForeColor Red and ItemStyle has a font set
							// but no color. ItemStyle becomes Red, an empty ParentItemStyle is
							// left alone, and the island's ForeColor is cleared to Empty.
							if (mp.HasIslandStyle && !mp.IslandStyle.IsEmpty() && IslandStyle.ForeColor != Color.Empty)
							{
								// this.ForeColor is stored in rp.Style through CreateControlStyle,
								// so the color moves to the outer element.
								if ( this.ForeColor == Color.Empty )
									this.ForeColor = IslandStyle.ForeColor;

								if ( !mp.ItemStyle.IsEmpty() && ItemStyle.ForeColor == Color.Empty )
									ItemStyle.ForeColor = IslandStyle.ForeColor;

								if ( !mp.ParentItemStyle.IsEmpty() && ParentItemStyle.ForeColor == Color.Empty )
									ParentItemStyle.ForeColor = IslandStyle.ForeColor;

								if ( !mp.LeafItemStyle.IsEmpty() && LeafItemStyle.ForeColor == Color.Empty )
									LeafItemStyle.ForeColor = IslandStyle.ForeColor;

								IslandStyle.ForeColor = Color.Empty;
							}
							// The same push-down as for the color, applied to the font size. It
							// also fills only empty sizes in style objects that are not empty.
							if (mp.HasIslandStyle && !mp.IslandStyle.IsEmpty() && IslandStyle.Font.Size != FontUnit.Empty )
							{
								if ( this.Font.Size == FontUnit.Empty )
									this.Font.Size = IslandStyle.Font.Size;

								if ( !mp.ItemStyle.IsEmpty() && ItemStyle.Font.Size == FontUnit.Empty )
									ItemStyle.Font.Size = IslandStyle.Font.Size;

								if ( !mp.ParentItemStyle.IsEmpty() && ParentItemStyle.Font.Size == FontUnit.Empty )
									ParentItemStyle.Font.Size = IslandStyle.Font.Size;

								if ( !mp.LeafItemStyle.IsEmpty() && LeafItemStyle.Font.Size == FontUnit.Empty )
									LeafItemStyle.Font.Size = IslandStyle.Font.Size;

								IslandStyle.Font.Size = FontUnit.Empty;

							}
						}					
					}
				}

				rp.MenuProps.enhancedRendering = value;
			}
		}
		#endregion EnhancedRendering
		#region HideDropDowns
		[DefaultValue(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_HideDropDowns")]
		public bool HideDropDowns
		{
			get { return rp.MenuProps.hideDropDowns; }
			set { rp.MenuProps.hideDropDowns = value; }
		}
        #endregion HideDropDowns
        #region LeftHandDisplay
		[DefaultValue(false)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_LeftHandDisplay")]
		public bool LeftHandDisplay
		{
			get { return rp.MenuProps.leftHandDisplay; }
			set { rp.MenuProps.leftHandDisplay = value; }
		}
        #endregion LeftHandDisplay
        #region BorderCollapse
		[LocalizedDescription("LD_BorderCollapse")]
		[DefaultValue(false)]
		[LocalizedCategory("LC_Appearance")]
		public bool BorderCollapse
		{
			get { return rp.MenuProps.borderCollapse; }
			set { rp.MenuProps.borderCollapse = value; }
		}
        #endregion BorderCollapse
        #region XPSpacerImage
		[
		LocalizedDescription("LD_XPSpacerImage"),
		Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		UrlProperty,
		Browsable(false),
		LocalizedCategory("LC_Images"),
		DefaultValue("ig_menuXPSpacer1.gif")
		]
		public string XPSpacerImage
		{
			get { return rp.MenuProps.XpSpacerImage; }
			set { rp.MenuProps.XpSpacerImage = value; }
		}

		/// <summary>
		/// Returning false keeps the designer from persisting this URL property to markup. The
		/// other ShouldSerialize methods for image URLs in this class work the same way.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeXPSpacerImage()
		{
			return false;
		}
		#endregion XPSpacerImage
        #region XPSpacerWidth
		[
		DefaultValue(typeof(Unit), "25px"),
		LocalizedCategory("LC_Images"),
		LocalizedDescription("LD_XPSpacerWidth"),
		Browsable(false)
		]
		public Unit XPSpacerWidth
		{
			get { return rp.MenuProps.XpSpacerWidth; }
			set { rp.MenuProps.XpSpacerWidth = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeXPSpacerWidth()
		{
			return false;
		}
		#endregion XPSpacerWidth

        #region CompactRendering
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_CompactRendering")]
		[DefaultValue(true)]
		public bool CompactRendering
		{
			// Forwards to rp.CompactRendering; the renderers read it from there.
			get { return rp.CompactRendering; }
			set { rp.CompactRendering = value; }
		}
		#endregion CompactRendering
		#region ExpandEffects
		[
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		LocalizedDescription("LD_ExpandEffects"),
		NotifyParentProperty(true),
		TypeConverter(typeof(ExpandableObjectConverter)),
		LocalizedCategory("LC_Behavior")
		]
		public ExpandEffects ExpandEffects
		{
			get { return rp.ExpandEffects; }
			set { rp.ExpandEffects = value; }
		}
		#endregion ExpandEffects
		#region CheckBoxes
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(false)]
		[LocalizedDescription("LD_CheckBoxes")]
		public bool CheckBoxes
		{
			get { return rp.CheckBoxes; }
			set { rp.CheckBoxes = value; }
		}
		#endregion CheckBoxes
		#region WebMenuStyle
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(Infragistics.WebUI.UltraWebNavigator.WebMenuStyle.WebStandard)]
		[LocalizedDescription("LD_WebMenuStyle")]
		public WebMenuStyle WebMenuStyle
		{
			get { return rp.MenuProps.WebMenuStyle; }
			set { rp.MenuProps.WebMenuStyle = value; }
		}
		#endregion WebMenuStyle
		#region TopAligment
		[DefaultValue(TextAlignment.Left)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_TopAligment")]
		public TextAlignment TopAligment
		{
			get { return rp.TopAlignment; }
			set { rp.TopAlignment = value; }
		}
		#endregion TopAligment
		#region CheckedImage
		[
		UrlProperty,
		LocalizedDescription("LD_CheckedImage"),
		Browsable(false),
		Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		DefaultValue(""),
		LocalizedCategory("LC_Images")
		]
		public string CheckedImage
		{
			get { return rp.CheckedImage; }
			set { rp.CheckedImage = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeCheckedImage()
		{
			return false;
		}
		#endregion CheckedImage
		#region ItemPadding
		[LocalizedDescription("LD_UltraWebMenu_P_ItemPaddingTop")]
		[DefaultValue(2)]
		[LocalizedCategory("LC_Appearance")]
		public int ItemPaddingTop
		{
			get { return rp.ItemPaddingTop; }
			set { rp.ItemPaddingTop = value; }
		}

		[LocalizedDescription("LD_UltraWebMenu_P_ItemPaddingSubMenus")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(2)]
		public int ItemPaddingSubMenus
		{
			get { return rp.ItemPaddingSubMenus; }
			set { rp.ItemPaddingSubMenus = value; }
		}
		#endregion ItemPadding
		#region ItemSpacing
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(1)]
		[LocalizedDescription("LD_UltraWebMenu_P_ItemSpacingTop")]
		public int ItemSpacingTop
		{
			get { return rp.ItemSpacingTop; }
			set { rp.ItemSpacingTop = value; }
		}

		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraWebMenu_P_ItemSpacingSubMenus")]
		[DefaultValue(0)]
		public int ItemSpacingSubMenus
		{
			get { return rp.ItemSpacingSubMenus; }
			set { rp.ItemSpacingSubMenus = value; }
		}
		#endregion ItemSpacing
		#region UncheckedImage
		[
		DefaultValue(""),
		LocalizedCategory("LC_Images"),
		Browsable(false),
		Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		UrlProperty
		]
		public string UncheckedImage
		{
			get { return rp.UncheckedImage; }
			set { rp.UncheckedImage = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeUncheckedImage()
		{
			return false;
		}
		#endregion UncheckedImage
		#region DisabledClass
		
		[
		LocalizedDescription("LD_UltraWebMenu_P_DisabledClass"),		
		LocalizedCategory("LC_CSS Classes"),
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		Editor (typeof(ClassUIEditor), typeof(UITypeEditor))
		]
		public string DisabledClass
		{
			get { return rp.DisabledClass; }
			set { rp.DisabledClass = value; }
		}
		#endregion DisabledClass
		#region TopSelectedClass
		
		[
		LocalizedDescription("LD_UltraWebMenu_P_TopSelectedClass"),		
		LocalizedCategory("LC_CSS Classes"),
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		Editor (typeof(ClassUIEditor), typeof(UITypeEditor))
		]
		public string TopSelectedClass
		{
			get { return rp.MenuProps.topSelectedClass; }
			set { rp.MenuProps.topSelectedClass = value; }
		}
		#endregion TopSelectedClass
		#region MenuClientSideEvents
		[
		TypeConverter(typeof(ExpandableObjectConverter)),
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_UltraWebMenu_P_MenuClientSideEvents"),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public MenuClientSideEvents MenuClientSideEvents
		{
			get { return rp.MenuClientSideEvents; }
			set { rp.MenuClientSideEvents = value; }
		}
		#endregion MenuClientSideEvents
		#region WebMenuTarget
		
		[
		LocalizedDescription("LD_UltraWebMenu_P_WebMenuTarget"),		
		LocalizedCategory("LC_Behavior"),
		DefaultValue(typeof(WebMenuTarget),"HorizontalMenu")
		]
		public WebMenuTarget WebMenuTarget
		{
			get { 
				// Maps the internal component target to the public enum. Any target other than the
				// three menu kinds reads as HorizontalMenu.
				if (this.rp.ProjectProps.ComponentTarget == ComponentTarget.HorizontalMenu)
					return WebMenuTarget.HorizontalMenu;
				
				if (this.rp.ProjectProps.ComponentTarget == ComponentTarget.VerticalMenu)
					return WebMenuTarget.VerticalMenu;
				
				if (this.rp.ProjectProps.ComponentTarget == ComponentTarget.PopupMenu)
					return WebMenuTarget.PopupMenu;
				
				return WebMenuTarget.HorizontalMenu;

			}
			set { 
				// Only the three listed values change the target. Any other value leaves the
				// current target unchanged.
				if (value == WebMenuTarget.HorizontalMenu)
					rp.ProjectProps.ComponentTarget = ComponentTarget.HorizontalMenu;

				if (value == WebMenuTarget.VerticalMenu)
					rp.ProjectProps.ComponentTarget = ComponentTarget.VerticalMenu;

				if (value == WebMenuTarget.PopupMenu)
					rp.ProjectProps.ComponentTarget = ComponentTarget.PopupMenu;
			}
		}
		#endregion WebMenuTarget

		#region Items
		
		[
		LocalizedDescription("LD_UltraWebMenu_P_Items"),
		LocalizedCategory("LC_Data"),
		Browsable(false),  
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Items Items
		{
			// There is no setter; the collection is owned by rp and is replaced only when rp
			// itself is reloaded.
			get { return rp.Items; }
		}
		#endregion Items

		#region Levels
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Browsable(false)]
		public Levels Levels
		{
			get { return rp.Levels; }
		}
        #endregion Levels
        #region Cursor
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraWebTree_P_Cursor")]
		[DefaultValue(Cursors.Default)]
		public Cursors Cursor
		{
			get { return cursor; }
			set { cursor = value; }
		}
		#endregion Cursor
		#region RenderAnchors
		[LocalizedDescription("LD_UltraWebMenu_P_RenderAnchors")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(false)]
		public bool RenderAnchors
		{
			get { return rp.RenderAnchors; }
			set { rp.RenderAnchors = value; }
		}
		#endregion RenderAnchors

		#region Padding
		[LocalizedDescription("LD_UltraWebMenu_P_Padding")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(null)]
		public Infragistics.WebUI.Shared.Padding Padding
		{
			// Padding and Margin are exposed from the shared rp.Style, so changing them changes
			// the same style the base control uses.
			get { return rp.Style.Padding; }
		}
		#endregion Padding
		#region Margin
		[LocalizedDescription("LD_UltraWebMenu_P_Margin")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(null)]
		public Margin Margin { get { return rp.Style.Margin; } }
		#endregion Margin
		#endregion PublicProperties
		#region Images
		#region SubMenuImage
		[
		UrlProperty,
		DefaultValue("ig_menuTri.gif"),
		LocalizedCategory("LC_Images"),
		LocalizedDescription("LD_SubMenuImage"),
		Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		Browsable(false)
		]
		public string SubMenuImage
		{
			get { return rp.SubMenuImage; }
			set { rp.SubMenuImage = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeSubMenuImage()
		{
			return false;
		}
		#endregion SubMenuImage
		#region ScrollImageTop
		[
		Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		Browsable(false),
		LocalizedDescription("LD_ScrollImageTop"),
		DefaultValue(""),
		LocalizedCategory("LC_Images"),
		UrlProperty
		]
		public string ScrollImageTop
		{
			get { return rp.ScrollImageTop; }
			set { rp.ScrollImageTop = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeScrollImageTop()
		{
			return false;
		}
		#endregion ScrollImageTop
		#region ScrollImageBottom
		[
		LocalizedDescription("LD_ScrollImageBottom"),
		UrlProperty,
		Browsable(false),
		DefaultValue(""),
		Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		LocalizedCategory("LC_Images")
		]
		public string ScrollImageBottom
		{
			get { return rp.ScrollImageBottom; }
			set { rp.ScrollImageBottom = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeScrollImageBottom()
		{
			return false;
		}
		#endregion ScrollImageBottom
		#region ScrollImageTopDisabled
		[
		Browsable(false),
		UrlProperty,
		LocalizedCategory("LC_Images"),
		LocalizedDescription("LD_ScrollImageTopDisabled"),
		DefaultValue(""),
		Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))
		]
		public string ScrollImageTopDisabled
		{
			get { return rp.ScrollImageTopDisabled; }
			set { rp.ScrollImageTopDisabled = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeScrollImageTopDisabled()
		{
			return false;
		}
		#endregion ScrollImageTopDisabled
		#region ScrollImageBottomDisabled
		[
		DefaultValue(""),
		LocalizedCategory("LC_Images"),
		Browsable(false),
		LocalizedDescription("LD_ScrollImageBottomDisabled"),
		UrlProperty,
		Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))
		]
		public string ScrollImageBottomDisabled
		{
			get { return rp.ScrollImageBottomDisabled; }
			set { rp.ScrollImageBottomDisabled = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeScrollImageBottomDisabled()
		{
			return false;
		}
		#endregion ScrollImageBottomDisabled
		#region ImageDirectory
		[LocalizedDescription("LD_ImageDirectory")]
		[DefaultValue("")]
		[UrlProperty]
		[LocalizedCategory("LC_Images")]
		public string ImageDirectory
		{
			get { return rp.ImageDirectory; }
			set { rp.ImageDirectory = value; }
		}
		#endregion ImageDirectory
		#region BackImageUrl
		[
		DefaultValue(""),
		LocalizedCategory("LC_Images"),
		Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		UrlProperty,
		Themeable(true),
		Browsable(false),
		LocalizedDescription("LD_BackImageUrl")
		]
		public string BackImageUrl
		{
			// Stored on the background image entry of rp.menuImages, which is the same object the
			// Images property returns.
			get { return rp.menuImages.BackgroundImage.Url; }
			set { rp.menuImages.BackgroundImage.Url = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeBackImageUrl()
		{
			return false;
		}
		#endregion BackImageUrl
		#region DefaultItemClass
		[
		Editor(typeof(ClassUIEditor), typeof(UITypeEditor)),
		Browsable(false),
		DefaultValue(""),
		Obsolete("Deprecated. Should not be used.  Use ItemStyle instead"),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public string DefaultItemClass
		{
			get { return rp.DefaultItemClass; }
			set { rp.DefaultItemClass = value; }
		}
		#endregion DefaultItemClass
		#region DefaultImage
		[
		Browsable(false),
		Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		UrlProperty,
		LocalizedCategory("LC_Images"),
		LocalizedDescription("LD_DefaultImage"),
		DefaultValue("")
		]
		public string DefaultImage
		{
			get { return rp.DefaultImage; }
			set { rp.DefaultImage = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeDefaultImage()
		{
			return false;
		}
		#endregion DefaultImage
		#region CssClass
		[
		LocalizedCategory("LC_CSS Classes"),
		DefaultValue(""),
		Editor(typeof(ClassUIEditor), typeof(UITypeEditor))
		]
		public new string CssClass
		{
			// This hides the base CssClass, so the class name goes to rp.CssClass and not to the
			// base control's own class.
			get { return rp.CssClass; }
			set { rp.CssClass = value; }
		}
		#endregion CssClass
		#region HoverClass
		[
		LocalizedCategory("LC_CSS Classes"),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		Obsolete("Deprecated. Should not be used.  Use HoverItemStyle instead"),
		DefaultValue(""),
		Editor(typeof(ClassUIEditor), typeof(UITypeEditor))
		]
		public string HoverClass
		{
			get { return rp.HoverClass; }
			set { rp.HoverClass = value; }
		}
		#endregion HoverClass
		#region SeparatorClass
		[
		Editor(typeof(ClassUIEditor), typeof(UITypeEditor)),
		DefaultValue(null),
		Obsolete("Deprecated. Should not be used.  Use SeparatorStyle instead"),
		LocalizedCategory("LC_CSS Classes"),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false)
		]
		public string SeparatorClass
		{
			get { return rp.SeparatorClass; }
			set { rp.SeparatorClass = value; }
		}
		#endregion SeparatorClass
		#region DefaultIslandClass
		[
		DefaultValue(""),
		Editor(typeof(ClassUIEditor), typeof(UITypeEditor)),
		NotifyParentProperty(true),
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		LocalizedCategory("LC_CSS Classes")
		]
		public string DefaultIslandClass
		{
			get { return rp.DefaultIslandClass; }
			set { rp.DefaultIslandClass = value; }
		}
		#endregion DefaultIslandClass

		#endregion Images
		#region Styles
		#region Styles
		
		/// <summary>
		/// The named style collection is owned by rp; Reset clears it.
		/// </summary>
		[LocalizedDescription("LD_UltraWebMenu_P_Styles")]
		[LocalizedCategory("LC_Appearance")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DefaultValue("")]
		public Styles Styles { get { return rp.styles; } }
		#endregion Styles

		#region Style properties
		[
		Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		PersistenceMode(PersistenceMode.InnerProperty),
		LocalizedCategory("LC_Styles"),
		LocalizedDescription("LD_TopLevelHoverItemStyle"),
		NotifyParentProperty(true),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
		public Infragistics.WebUI.Shared.Style TopLevelHoverItemStyle
		{
			// Each style property returns the live style object from rp.MenuProps. It has no
			// setter, so callers change the returned object in place.
			get { return rp.MenuProps.TopLevelHoverItemStyle; }
		}

		[
		LocalizedCategory("LC_Styles"),
		TypeConverter(typeof(ExpandableObjectConverter)),
		LocalizedDescription("LD_HeaderStyle"),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))
		]
		public Infragistics.WebUI.Shared.Style HeaderStyle
		{
			get { return rp.MenuProps.HeaderStyle; }
		}

		[DefaultValue(true)]
		[LocalizedCategory("LC_Styles")]
		[LocalizedDescription("LD_MergeStyles")]
		public bool MergeStyles
		{
			// Stored in rp.MergeStyles for the renderers.
			get { return rp.MergeStyles; }
			set { rp.MergeStyles = value; }
		}

		[
		LocalizedDescription("LD_TopLevelItemImageUrl"),
		LocalizedCategory("LC_Images"),
		Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		UrlProperty,
		Browsable(false),
		DefaultValue("")
		]
		public string TopLevelItemImageUrl
		{
			get { return rp.RootNodeImageUrl; }
			set { rp.RootNodeImageUrl = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeTopLevelItemImageUrl()
		{
			return false;
		}

		[
		LocalizedCategory("LC_Images"),
		LocalizedDescription("LD_LeafItemImageUrl"),
		Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		UrlProperty,
		Browsable(false),
		DefaultValue("")
		]
		public string LeafItemImageUrl
		{
			get { return rp.LeafNodeImageUrl; }
			set { rp.LeafNodeImageUrl = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeLeafImageUrl()
		{
			return false;
		}

		[
		LocalizedCategory("LC_Images"),
		LocalizedDescription("LD_ParentItemImageUrl"),
		Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		UrlProperty,
		Browsable(false),
		DefaultValue("")
		]
		public string ParentItemImageUrl
		{
			get { return rp.ParentNodeImageUrl; }
			set { rp.ParentNodeImageUrl = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeParentImageUrl()
		{
			return false;
		}

		[
		LocalizedCategory("LC_Styles"),
		LocalizedDescription("LD_TopLevelParentItemStyle"),
		NotifyParentProperty(true),
		TypeConverter(typeof(ExpandableObjectConverter)),
		Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Infragistics.WebUI.Shared.Style TopLevelParentItemStyle
		{
			get { return rp.MenuProps.TopLevelParentItemStyle; }
		}

		[
		PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(ExpandableObjectConverter)),
		Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		LocalizedCategory("LC_Styles"),
		LocalizedDescription("LD_TopLevelLeafItemStyle"),
		NotifyParentProperty(true)
		]
		public Infragistics.WebUI.Shared.Style TopLevelLeafItemStyle
		{
			get { return rp.MenuProps.TopLevelLeafItemStyle; }
		}

		[
		PersistenceMode(PersistenceMode.InnerProperty),
		LocalizedDescription("LD_ParentItemStyle"),
		NotifyParentProperty(true),
		TypeConverter(typeof(ExpandableObjectConverter)),
		Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		LocalizedCategory("LC_Styles")
		]
		public Infragistics.WebUI.Shared.Style ParentItemStyle
		{
			get { return rp.MenuProps.ParentItemStyle; }
		}

		[
		LocalizedCategory("LC_Styles"),
		LocalizedDescription("LD_LeafItemStyle"),
		NotifyParentProperty(true),
		TypeConverter(typeof(ExpandableObjectConverter)),
		Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Infragistics.WebUI.Shared.Style LeafItemStyle
		{
			get { return rp.MenuProps.LeafItemStyle; }
		}

		[
		NotifyParentProperty(true),
		Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		PersistenceMode(PersistenceMode.InnerProperty),
		LocalizedDescription("LD_TopSelectedStyle"),
		LocalizedCategory("LC_Styles"),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
		public Infragistics.WebUI.Shared.Style TopSelectedStyle
		{
			get { return rp.MenuProps.TopSelectedStyle; }
		}

		[
		PersistenceMode(PersistenceMode.InnerProperty),
		LocalizedCategory("LC_Styles"),
		NotifyParentProperty(true),
		TypeConverter(typeof(ExpandableObjectConverter)),
		Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		LocalizedDescription("LD_SeparatorStyle")
		]
		public Infragistics.WebUI.Shared.Style SeparatorStyle
		{
			get { return rp.MenuProps.SeparatorStyle; }
		}

		[
		NotifyParentProperty(true),
		LocalizedDescription("LD_DisabledStyle"),
		LocalizedCategory("LC_Styles"),
		TypeConverter(typeof(ExpandableObjectConverter)),
		Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Infragistics.WebUI.Shared.Style DisabledStyle
		{
			get { return rp.MenuProps.DisabledStyle; }
		}

		[
		Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		TypeConverter(typeof(ExpandableObjectConverter)),
		PersistenceMode(PersistenceMode.InnerProperty),
		LocalizedDescription("LD_IslandStyle"),
		NotifyParentProperty(true),
		LocalizedCategory("LC_Styles")
		]
		public Infragistics.WebUI.Shared.Style IslandStyle
		{
			get { return rp.MenuProps.IslandStyle; }
		}

		[
		Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		LocalizedCategory("LC_Styles"),
		LocalizedDescription("LD_ItemStyle"),
		NotifyParentProperty(true),
		TypeConverter(typeof(ExpandableObjectConverter)),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Infragistics.WebUI.Shared.Style ItemStyle
		{
			get { return rp.MenuProps.ItemStyle; }
		}

		[
		LocalizedCategory("LC_Styles"),
		TypeConverter(typeof(ExpandableObjectConverter)),
		LocalizedDescription("LD_HoverItemStyle"),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))
		]
		public Infragistics.WebUI.Shared.Style HoverItemStyle
		{
			get { return rp.MenuProps.HoverItemStyle; }
		}
		#endregion Style properties

		#region ShouldSerialize
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeHoverItemStyle()
		{
			// A style is persisted to markup only when it holds at least one setting. The style
			// methods below follow the same rule.
			return !HoverItemStyle.IsEmpty();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeItemStyle()
		{
			return !ItemStyle.IsEmpty();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeIslandStyle()
		{
			return !IslandStyle.IsEmpty();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDisabledStyle()
		{
			return !DisabledStyle.IsEmpty();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeSeparatorStyle()
		{
			return !SeparatorStyle.IsEmpty();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeTopSelectedStyle()
		{
			return !TopSelectedStyle.IsEmpty();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeItems()
		{
			// Items and Levels are persisted only when they contain at least one entry.
			return this.Items.Count > 0;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLevels()
		{
			return this.Levels.Count > 0;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeTopLevelParentItemStyle()
		{
			return !TopLevelParentItemStyle.IsEmpty();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeTopLevelLeafItemStyle()
		{
			return !TopLevelLeafItemStyle.IsEmpty();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeParentItemStyle()
		{
			return !ParentItemStyle.IsEmpty();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLeafItemStyle()
		{
			return !LeafItemStyle.IsEmpty();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeTopLevelHoverItemStyle()
		{
			return !TopLevelHoverItemStyle.IsEmpty();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeTopLevelHeaderStyle()
		{
			return !HeaderStyle.IsEmpty();
		}
		#endregion ShouldSerialize
		
		#endregion Styles
		#region Definition

		#region FileUrl
		
		[
		LocalizedDescription("LD_UltraWebMenu_M_FileUrl"),		
		LocalizedCategory("LC_Data"),
		Editor (typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor)),		
		Browsable(true)
		]
		public string FileUrl
		{
			get { return fileUrl; }
			set
			{
				// Null is stored as null. Any other value has its surrounding whitespace trimmed
				// before PerformDataBinding uses it as a file path.
				fileUrl = value; 
				if (fileUrl != null)
					fileUrl = fileUrl.Trim();
			}
		}
		#endregion FileUrl
		#region FileFlags
		
		[
		LocalizedDescription("LD_UltraWebMenu_P_FileFlags"),		
		LocalizedCategory("LC_Data"),
		DefaultValue(typeof(FileFlags),"StylesAndItems")		
		]
		public FileFlags FileFlags
		{
			get { return fileFlags; }
			set{ fileFlags = value; }
		}
		#endregion FileFlags
		#region FocusOnHover
		[DefaultValue(true)]
		[LocalizedDescription("LD_UltraWebMenu_P_FocusOnHover")]
		[LocalizedCategory("LC_Data")]
		public bool FocusOnHover
		{
			get { return rp.MenuProps.focusOnHover; }
			set { rp.MenuProps.focusOnHover = value; }
		}
		#endregion FocusOnHover
		#region XSLFile
		
		[
		LocalizedDescription("LD_UltraWebMenu_P_XSLFile"),		
		LocalizedCategory("LC_Data"),
		Editor (typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor)),		
		DefaultValue("")
		]
		public string XSLFile
		{
			// Never returns null: an unset or empty value reads as an empty string.
			get { if (xslFile != null && xslFile.Length > 0) return xslFile; return string.Empty;}
			set{ xslFile = value; }
		}
		#endregion XSLFile
		#region JavaScriptFilename
		[DefaultValue("")]
		[LocalizedDescription("LD_UltraWebMenu_P_JavaScriptFilename")]
		[LocalizedCategory("LC_JavaScript_Files")]
		public string JavaScriptFilename
		{
			get { return rp.MenuProps.JavaScriptFileName; }
			set
			{
				// This one legacy script path is replaced by the embedded resource name. Every
				// other value is stored exactly as given.
				if (value == "/ig_scripts2/ig_webmenu2.js")
				{
					rp.MenuProps.JavaScriptFileName = JavaScriptFileNameDefault;
					return;
				}
				rp.MenuProps.JavaScriptFileName = value;
			}
		}
		#endregion JavaScriptFilename
		#region JavaScriptFileNameCommon
		[
		DefaultValue(""),
		Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		LocalizedDescription("LD_UltraWebMenu_P_JavaScriptFileNameCommon2"),
		LocalizedCategory("LC_JavaScript_Files")
		]
		public string JavaScriptFileNameCommon
		{
			get { return rp.JavaScriptFileNameCommon; }
			set { rp.JavaScriptFileNameCommon = value; }
		}
		#endregion JavaScriptFileNameCommon
		#region BrowserTarget
		[
		Obsolete("Deprecated. Uplevel browsers only are supported - IE 5.5 and higher, etc..."),
		DefaultValue(typeof(BrowserTarget), "Auto"),
		LocalizedDescription("LD_UltraWebMenu_P_BrowserTarget"),
		LocalizedCategory("LC_Behavior")
		]
		public BrowserTarget BrowserTarget
		{
			// getRenderer reads this value only when the control has a site that is not in design
			// mode.
			get { return rp.ProjectProps.BrowserTarget; }
			set { rp.ProjectProps.BrowserTarget = value; }
		}
		#endregion BrowserTarget
		#region AutoPostBack
		[DefaultValue(false)]
		[LocalizedDescription("LD_UltraWebMenu_P_AutoPostBack")]
		[LocalizedCategory("LC_Behavior")]
		public bool AutoPostBack
		{
			// In OnPreRender, true makes the client fire both the click and the check events,
			// whether or not server handlers are attached.
			get { return rp.AutoPostBack; }
			set { rp.AutoPostBack = value; }
		}
		#endregion AutoPostBack

		#endregion Definition

		/// <summary>
		/// Initializes the current style for the web menu to the web menu default.
		/// </summary>
		public void InitializeDefaultStyles() 
		{
			// Applies rp's default menu style set. InitializeStyles also does this, unless app
			// styling is enabled.
			rp.InitializeDefaultMenuStyles();
		}


		#region ClearAllOptions
		private void ClearAll() 
		{			
			rp.Items.Clear();
			
		}
		#endregion ClearAllOptions


		/// <summary>
		/// Resets all styles to their default values. Use InitializeDefaultStyles to 
		/// initialize the control to use our default.
		/// </summary>
		public void Reset()
		{
			// Clears the control style, items, named styles and levels. Images, events, script
			// names and other settings are left unchanged.
			rp.Style.Reset();
			this.Items.Clear();
			this.Styles.Clear();
			this.Levels.Clear();
		}

		#endregion Appearance

		#region Behavior
		#region TopItemSpacing
		[LocalizedDescription("LD_TopItemSpacing")]
		[DefaultValue(Infragistics.WebUI.UltraWebNavigator.TopItemSpacing.Auto)]
		[LocalizedCategory("LC_Appearance")]
		public TopItemSpacing TopItemSpacing
		{
			get { return rp.MenuProps.topItemSpacing; }
			set { rp.MenuProps.topItemSpacing = value; }
		}
		#endregion TopItemSpacing
		#region Section508Compliant
		[LocalizedDescription("LD_Section508Compliant")]
		[DefaultValue(false)]
		[LocalizedCategory("LC_Behavior")]
		public bool Section508Compliant
		{
			get { return rp.Section508Compliant; }
			set { rp.Section508Compliant = value; }
		}
		#endregion Section508Compliant
		#region TargetUrl
		
		[
		LocalizedDescription("LD_TargetUrl"),		
		LocalizedCategory("LC_Behavior"),
		DefaultValue(""),
		Editor(typeof(System.Web.UI.Design.UrlEditor),typeof(UITypeEditor))
		]
		public string TargetUrl { get {return rp.TargetUrl; } set{rp.TargetUrl=value;} }
		#endregion TargetUrl
		#region TargetFrame
		[LocalizedDescription("LD_TargetFrame")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue("")]
		public string TargetFrame { get { return rp.TargetFrame; } set { rp.TargetFrame = value; } }
		#endregion TargetFrame
		#region MaxDataBindDepth

		[LocalizedDescription("LD_MaxDataBindDepth")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(-1)]
		public int MaxDataBindDepth
		{
			// -1 means no depth limit. Any other value stops BindItemChildren from creating items
			// deeper than that level.
			get { return rp.MaxDataBindDepth; }
			set { rp.MaxDataBindDepth = value; }
		}
		#endregion MaxDataBindDepth
		#endregion Behavior
		#endregion Public Properties

		#region Events
		#region MenuItemClicked
		/// <summary>
		/// Occurs when an item on the web menu is selected and the option 
		/// on the web menu is enabled to FireMenuItemClick.
		/// </summary>      
		public event MenuItemClickedEventHandler MenuItemClicked 
		{
			// Lock-free subscription. The loop reads the current delegate and builds a combined
			// one, then swaps it in with CompareExchange. If another thread changed the field in
			// between, the comparison fails and the loop retries with the new value. Removal and
			// the other two events use the same loop.
			add 
			{
                MenuItemClickedEventHandler oldHandler, newHandler;
                do
                {
                    oldHandler = MenuItemClickedAsDelegate;
                    newHandler = (MenuItemClickedEventHandler)System.Delegate.Combine(oldHandler, value);
                } while (!object.ReferenceEquals(oldHandler, System.Threading.Interlocked.CompareExchange(ref this.MenuItemClickedAsDelegate, newHandler, oldHandler)));
			}
			remove 
			{ 
                MenuItemClickedEventHandler oldHandler, newHandler;
                do
                {
                    oldHandler = MenuItemClickedAsDelegate;
                    newHandler = (MenuItemClickedEventHandler)System.Delegate.Remove(oldHandler, value);
                } while (!object.ReferenceEquals(oldHandler, System.Threading.Interlocked.CompareExchange(ref this.MenuItemClickedAsDelegate, newHandler, oldHandler)));
			}
		}
		#endregion MenuItemClicked

		#region MenuItemChecked
		/// <summary>
		/// Occurs when a node checkbox on the web menu is checked and the property
		/// FireMenuItemCheck is enabled
		/// </summary>
		public event MenuItemCheckedEventHandler MenuItemChecked 
		{
			add  
			{
				MenuItemCheckedEventHandler oldHandler, newHandler;
				do
				{
					oldHandler = MenuItemCheckedAsDelegate;
					newHandler = (MenuItemCheckedEventHandler)System.Delegate.Combine(oldHandler, value);
				} while (!object.ReferenceEquals(oldHandler, System.Threading.Interlocked.CompareExchange(ref this.MenuItemCheckedAsDelegate, newHandler, oldHandler)));
			}
			remove  
			{
				MenuItemCheckedEventHandler oldHandler, newHandler;
				do
				{
					oldHandler = MenuItemCheckedAsDelegate;
					newHandler = (MenuItemCheckedEventHandler)System.Delegate.Remove(oldHandler, value);
				} while (!object.ReferenceEquals(oldHandler, System.Threading.Interlocked.CompareExchange(ref this.MenuItemCheckedAsDelegate, newHandler, oldHandler)));
			}
		}
		#endregion MenuItemChecked

		#region MenuItemBound
		/// <summary>
		/// Occurs when a web menu item is data bound
		/// </summary>
		public event MenuItemBoundEventHandler MenuItemBound 
		{
			add  
			{
				MenuItemBoundEventHandler oldHandler, newHandler;
				do
				{
					oldHandler = MenuItemBoundAsDelegate;
					newHandler = (MenuItemBoundEventHandler)System.Delegate.Combine(oldHandler, value);
				} while (!object.ReferenceEquals(oldHandler, System.Threading.Interlocked.CompareExchange(ref this.MenuItemBoundAsDelegate, newHandler, oldHandler)));
			}
			remove  
			{
				MenuItemBoundEventHandler oldHandler, newHandler;
				do
				{
					oldHandler = MenuItemBoundAsDelegate;
					newHandler = (MenuItemBoundEventHandler)System.Delegate.Remove(oldHandler, value);
				} while (!object.ReferenceEquals(oldHandler, System.Threading.Interlocked.CompareExchange(ref this.MenuItemBoundAsDelegate, newHandler, oldHandler)));
			}
		}
		#endregion MenuItemBound

		#region OnMenuItemClick
		internal void OnMenuItemClick( Item item ) 
		{
            // The event is raised only when at least one handler is attached. Otherwise the call
            // does nothing.
            if (this.MenuItemClickedAsDelegate != null)
            {
                this.MenuItemClickedAsDelegate.Invoke(this, new WebMenuItemEventArgs(item));
            }
		}
		#endregion OnMenuItemClick

		#region OnMenuItemChecked
		/// <summary>
		/// Raises the MenuItemChecked event.
		/// </summary>
		/// <param name="item"></param>
		/// <param name="oldChecked"></param>
		public virtual void OnMenuItemChecked( Item item, bool oldChecked ) 
		{
            if (this.MenuItemCheckedAsDelegate != null)
            {
                this.MenuItemCheckedAsDelegate.Invoke(this, new WebMenuItemCheckedEventArgs(item, oldChecked));
            }
		}
		#endregion OnMenuItemChecked

		#region OnMenuItemBound
		/// <summary>
		/// Called once for each item created during hierarchical binding, while that item's
		/// DataItem is still set.
		/// </summary>
		internal void OnMenuItemBound(Item item) 
		{
            if (this.MenuItemBoundAsDelegate != null)
            {
                this.MenuItemBoundAsDelegate.Invoke(this, new WebMenuItemEventArgs(item));
            }
		}
		#endregion OnMenuItemBound

		#endregion Events
		#region Methods
		#region NodeFromAddress
		
		/// <summary>
		/// The first underscore-separated segment is skipped. Each following segment is a 1-based
		/// index into the current level. For example, "M_2_1" selects Items[1] and then that item's
		/// Items[0]. It returns null on a negative index or a missing item, and an address without
		/// index segments also yields null. Segments must be numeric, because Convert.ToInt16
		/// converts them.
		/// </summary>
		protected Item NodeFromAddress(string address) 
		{
			string[] path	= address.Split('_');
			int len			= path.Length;
			Items	items	= this.Items;
			Item node		= null;

			for (int i=1; i<len; i++) 
			{
				int nodeIndex	= System.Convert.ToInt16(path[i]) - 1;
				if (nodeIndex < 0 || nodeIndex > items.Count)
					return null;
				
				node			= items[nodeIndex];
				if (node == null)
					return null;

				items			= node.Items;
			}
			return node;
		}

		/// <summary>
		/// Public lookup that uses exactly the same address walk as NodeFromAddress.
		/// </summary>
		public Item GetItemFromId(string address)
		{
			string[] path	= address.Split('_');
			int len			= path.Length;
			Items	items	= this.Items;
			Item node		= null;

			for (int i=1; i<len; i++) 
			{
				int nodeIndex	= System.Convert.ToInt16(path[i]) - 1;
				if (nodeIndex < 0 || nodeIndex > items.Count)
					return null;
				
				node			= items[nodeIndex];
				if (node == null)
					return null;

				items			= node.Items;
			}
			return node;
		}
		#endregion NodeFromAddress

		#region RaisePostBackEvent
		
		/// <summary>
		/// The argument must be "address:command" with exactly one colon. "MenuClick" raises
		/// MenuItemClicked, and "Check" or "Uncheck" sets Checked and then raises MenuItemChecked
		/// with the previous value. Any other command, or an address that resolves to no item, does
		/// nothing.
		/// </summary>
		public void RaisePostBackEvent( string eventArgument ) 
		{
			if ( eventArgument == null )
				return;

			string[] eventArgs = eventArgument.Split(':');
			if ( eventArgs == null )
				return;

			if (eventArgs.Length != 2) 
				return;

			Item item;
			//Navigate through the structure to find a match for the menu item

			item = NodeFromAddress(eventArgs[0]);

			if (item != null &&
				eventArgs[1] == "MenuClick") 
			{
				OnMenuItemClick(item);
			} 
			else if( item != null && eventArgs[1] == "Check" ) 
			{
				// The old value is captured before the assignment, so handlers can tell whether
				// the state really changed. For example, Check on an item that is already checked
				// passes oldChecked true.
				bool oldChecked = item.Checked;
								
				item.Checked = true;
				OnMenuItemChecked(item, oldChecked );

			} 

			if (item != null &&
				eventArgs[1] == "Uncheck") 
			{
				bool oldChecked = item.Checked;
								
				item.Checked = false;
				OnMenuItemChecked(item, oldChecked );
			}
		}
		#endregion RaisePostBackEvent

		#region LoadPostData
		/// <summary>
		/// Reads the value posted under this control's UniqueID rather than postDataKey. It returns
		/// true only for a non-empty value, which makes the page call RaisePostDataChangedEvent
		/// later.
		/// </summary>
		public bool LoadPostData(string postDataKey, NameValueCollection values) 
		{			
			_value = values[this.UniqueID];
			if (_value != null && _value.Length > 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// The posted value is a series of records, each ending with the delimiter "&lt;%;"; text
		/// after the last delimiter is ignored. Each record is "address:type..." where the four
		/// characters after the first colon give the type. For example, "M_2_1:Chck=1&lt;%;" sets
		/// item 2, child 1 to checked, and any value after "=" other than "1" clears it.
		/// </summary>
		public virtual void RaisePostDataChangedEvent() 
		{
			int startPos				= 0;
			int stringEnd				= _value.IndexOf("<%;", 0);
			Item menuItem				= null;

			while (stringEnd >= 0) 
			{
				string parseString		= _value.Substring(startPos, (stringEnd - startPos));
				string type				= parseString.Substring(parseString.IndexOf(":") + 1, 4);
				string ts				= null;
				bool checkStatus		= false;

				if (type == "Chck")
				{
					ts					= parseString.Substring(parseString.IndexOf("=") + 1);
			
		
					if (ts == "1")
					{
						checkStatus		= true;
					}
					else
					{
						checkStatus		= false;
					}
				}
				
				// The address is everything before the first colon. It is walked with the same
				// 1-based, first-segment-skipped rule as NodeFromAddress.
				string address			= parseString.Substring(0, parseString.IndexOf(":"));

				// the path is relative to the root; the first element is implied.

				string[] path			= address.Split('_');
				int len					= path.Length;
				Items items				= this.Items;
				
				for (int i=1; i<len; i++) 
				{
					string element		= path[i];
					int elementIndex	= System.Convert.ToInt16(element);

					// This walk does no bounds check of its own and relies on the collection's
					// indexer.
					menuItem			= items[elementIndex - 1];
					if (menuItem != null)
						items			= menuItem.Items;
				}
			
				if(menuItem != null)
				{
					if (type == "Chck")
					{
						menuItem.Checked = checkStatus;

					}
				}

				// Moves past the three-character delimiter to where the next record starts.
				startPos				= stringEnd + "<%;".Length;
				stringEnd				= _value.IndexOf("<%;", startPos);
			}
		}
		#endregion LoadPostData

		#region DataSource, ReadXML

		[LocalizedDescription("LD_UltraWebTree_P_DataSource")]
		[LocalizedCategory("LC_Data")]
		[DefaultValue(null)]
		[Browsable(false)]
		public override object DataSource 
		{ 
			get
			{
				return base.DataSource;
			}
			set
			{
				// Null, hierarchical sources, IDataSource and IHierarchicalEnumerable go to the
				// base class, and the private field is cleared. Any other object, such as a
				// DataSet, is kept only in the private field, and the base DataSource keeps its
				// previous value.
				if (value == null || value is IHierarchicalDataSource ||
					value is IDataSource ||
					value is IHierarchicalEnumerable)
				{
					dataSource = null;
					base.DataSource = value;
				}
				else
					dataSource = value;
			}
		}

		/// <summary>
		/// Under the static lock, the process current directory is switched to the application's
		/// physical path, so a relative filename resolves there. The file is parsed, and the
		/// previous directory is restored in finally, if it was non-empty. Read errors are
		/// rethrown, except in design mode, where they are swallowed and -1 is returned.
		/// </summary>
		public int ReadXmlFile( string filename, bool bReadData, bool bReadStyles )
		{
			string s = "";
			// ReadXmlFile resolves the file name against the application's physical path by
			// changing the process working directory. The previous directory is restored
			// afterwards, even when the read throws.
			lock (workingDirectoryLock)
			{
			string oldwd = this.Page.Request.ServerVariables["APPL_PHYSICAL_PATH"];
			string s2 = System.IO.Directory.GetCurrentDirectory();
			System.IO.Directory.SetCurrentDirectory( oldwd );
			s += filename;

			int 	nItems = -1;

			try {
				System.Xml.XmlTextReader xmlReader				= new System.Xml.XmlTextReader(s);
				// With no resolver, external DTDs and entities referenced by the file are not
				// fetched.
				xmlReader.XmlResolver							= null;
				nItems											= ReadXmlText(xmlReader, bReadData, bReadStyles);
				xmlReader.Close();
			} 
			catch (System.Exception e)
			{
				// when in design mode we don't want to throw
				if (this.Page.Site == null || !this.Page.Site.DesignMode)
					throw e;
			}
			finally
			{
				if (s2.Length > 0)
					System.IO.Directory.SetCurrentDirectory(s2);
			}

			return nItems;
			}
		}

		/// <summary>
		/// Loads the whole document into memory and then delegates to ReadXmlDoc. The reader is not
		/// closed here; ReadXmlFile closes it after this call returns.
		/// </summary>
		public int ReadXmlText(System.Xml.XmlTextReader xmlReader, bool bReadData, bool bReadStyles) 
		{
			XmlDocument srcDoc								= new System.Xml.XmlDocument();
			srcDoc.Load(xmlReader);
			return ReadXmlDoc( srcDoc, bReadData, bReadStyles);
		}

		/// <exclude />
		public int ReadXmlDoc( System.Xml.XmlDocument xmlDoc, bool bReadData, bool bReadStyles )
		{
				
			// XmlRead fills rp and its project properties from the document. The two flags choose
			// whether items, styles or both are read, and the return value is passed back
			// unchanged.
			XmlRead xmlRead = new XmlRead();
			return xmlRead.ReadXmlDoc( bReadData, bReadStyles, xmlDoc, rp.projectProps, rp );
		}

		/// <exclude />
		public void TransformXmlFileIn( string dataUrl, string xslFile )
		{
			// Existing items are cleared before the transform. The same lock and directory switch
			// as ReadXmlFile are used, but here any exception propagates, and the old directory is
			// always restored.
			this.Items.Clear();
			lock (workingDirectoryLock)
			{
			string oldwd			   = this.Page.Request.ServerVariables["APPL_PHYSICAL_PATH"];
			string s2				   = System.IO.Directory.GetCurrentDirectory();
			System.IO.Directory.SetCurrentDirectory( oldwd );
			try
			{
			XmlRead xmlRead			   = new XmlRead();
			xmlRead.TransformXmlDocIn( xslFile, dataUrl, rp.projectProps, rp );
			}
			finally
			{
			System.IO.Directory.SetCurrentDirectory(s2);
			}
			}
		}
		#endregion DataSource, ReadXML

		#region Find
		/// <summary>
		/// Walks every item in the order of this control's enumerator and returns the first one
		/// whose Text matches, or null if none does.
		/// </summary>
		public Item Find( string text, bool caseSensitive ) 
		{
			foreach ( Item item in this ) 
			{
				if ( compare( text, item.Text, caseSensitive ) )
				{
					return item;
				}
			}

			return null;
		}

		public Item Find( object dataTag ) 
		{
			foreach ( Item item in this ) 
			{
				// Calls Equals on the argument, so a null dataTag throws NullReferenceException.
				if ( dataTag.Equals( item.Tag ) ) 
				{
					return item;
				}
			}

			return null;
		}

		public Item FindNext( Item startAfterItem, string text, bool caseSensitive ) 
		{
			// The enumerator starts after startAfterItem, so repeated calls that pass the previous
			// result step through successive matches.
			System.Collections.IEnumerator enumerator = new ItemEnumerator( this, startAfterItem );
			
			for (bool mn=enumerator.MoveNext(); mn; mn=enumerator.MoveNext())
			{
				Item item = (Item)enumerator.Current;
				
				if ( item != null ) 
				{
					if ( compare( text, item.Text, caseSensitive ) ) 
					{
						return item;
					}
				}
			}
			
			return null;
		}

		/// <summary>
		/// Returns whether two strings are equal under the current culture.
		/// </summary>
		/// <param name="a"> The first string.</param>
		/// <param name="b"> The second string.</param>
		/// <param name="bCase"> Indicator to evaluate the comparison as being case sensitive or not.</param>
		/// <returns>True if the two strings are equal.</returns>
		private bool compare(string a, string b, bool bCase) 
		{
			bool c				= false;
			c					= (string.Compare(a, b, !bCase, System.Globalization.CultureInfo.CurrentCulture) == 0);
			return c;
		}

		public Item FindNext( Item startAfterItem, object dataTag ) 
		{
			System.Collections.IEnumerator enumerator = new ItemEnumerator( this, startAfterItem );
			
			for (bool mn=enumerator.MoveNext(); mn; mn=enumerator.MoveNext())
			{
				Item item = (Item)enumerator.Current;
				
				if ( item != null ) 
				{
					if ( dataTag.Equals( item.Tag ) ) 
					{
						return item;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Because this method is public, foreach over the control works through the GetEnumerator
		/// pattern. Find uses it for that.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return new ItemEnumerator( this );
		}
		#endregion Find

		#region PreRenderMenu
		/// <summary>
		/// With no Site, or a Site in design mode, a DHTML renderer is always chosen, based on
		/// EnhancedRendering. BrowserTarget and browser detection are consulted only when a Site
		/// exists and is not in design mode.
		/// </summary>
		private NavRendererBase getRenderer()
		{
			if (this.Site == null || (this.Site != null && this.Site.DesignMode))
			{
				if (rp.MenuProps.enhancedRendering)
				{
					renderer = new RenderDhtmlMenu3( rp );
				}
				else
				{
					renderer = new RenderDhtmlMenu( rp );
				}
				return renderer;
			}
			
			if ( this.BrowserTarget == BrowserTarget.DownLevel )
			{		
				// Forces down-level output and sets rp.Browser to a fixed down-level tag.
				rp.Browser="Nav4";
				renderer = new RenderDownLevelMenu( rp );
			} 
			else if ( this.BrowserTarget == BrowserTarget.UpLevel ) 
			{
				if (EnhancedRendering)
				{
					renderer = new RenderDhtmlMenu3( rp );
				}
				else
				{
					renderer = new RenderDhtmlMenu( rp );
				}

			} 
			else 
			{

				// Automatic detection parses the major version from the text before the first dot;
				// if parsing fails, the version stays 0. For example, IE "6.0" gives 6 and a DHTML
				// renderer, while IE "4.01" gives 4 and the down-level renderer. Netscape above 4
				// gets DHTML, and every other browser gets down-level.
				string name = this.Page.Request.Browser.Browser;
				string version = this.Page.Request.Browser.Version;
				string[] versionTypes = version.Split('.');
				int nVersion = 0;
				try 
				{
					if (versionTypes.Length > 0)
						nVersion = System.Convert.ToInt32(versionTypes[0]);
				} 
				catch (System.Exception)
				{
					//do nothing				
				}
		
				if (name == "IE")
				{
					if (nVersion > 4)
					{
						if (EnhancedRendering)
						{
							renderer = new RenderDhtmlMenu3( rp );
						}
						else
						{
							renderer = new RenderDhtmlMenu( rp );
						}
					}
					else
					{
						renderer = new RenderDownLevelMenu( rp );
					}
				} 
				else if (name == "Netscape" && nVersion > 4) 
				{
					if (EnhancedRendering)
					{
						renderer = new RenderDhtmlMenu3( rp );
					}
					else
					{
						renderer = new RenderDhtmlMenu( rp );
					}
						  
				} 
				else 
				{
					renderer = new RenderDownLevelMenu( rp );
				}
			} 
		
			return renderer;
		}

        [Obsolete("Deprecated. Should not be used.")]
		public void PreRenderMenu(object sender, EventArgs e)
		{
			// Kept for callers that attached it as a handler; it simply runs the normal pre-render
			// logic.
			this.OnPreRender(e);
		}
		/// <summary>
		/// Copies identity into rp and normalizes its name. It then fixes the renderer for the
		/// request, applies app styling and image defaults, and decides which client events post
		/// back. Last, it registers the postback plumbing and the client scripts that the renderer
		/// needs before Render.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);

			rp.UniqueID							= this.UniqueID;
			rp.CleanName();
			rp.webMenu							= this;
			rp.owner							= this;
			// the correct renderer should be ready to call
			if ( renderer == null )
				renderer						= getRenderer();

			WebAgent.HandleAppStylingPreRender();
				

			if (this.Site == null || !this.Site.DesignMode) 
			{
				if (rp.menuImages != null) 
				{
					// Image defaults are filled in only at run time, so design-time settings are
					// not overwritten.
					rp.menuImages.SetDefaults();
				}
			}
			
			// With AutoPostBack on, both events always fire. Otherwise each fires only if a server
			// handler is attached. For example, with only MenuItemClicked subscribed, clicks post
			// back and checks do not.
			if ( AutoPostBack ) 
			{
				rp.FireMenuItemClickedEvent	   = true;
				rp.FireMenuItemCheckedEvent	   = true;
			} 
			else 
			{
                if (this.MenuItemClickedAsDelegate != null)
                {
					rp.FireMenuItemClickedEvent	   = true;
				} 
				else 
				{
					rp.FireMenuItemClickedEvent	   = false;
				}
				
                if (this.MenuItemCheckedAsDelegate != null)
                {
					rp.FireMenuItemCheckedEvent	   = true;
				} 
				else 
				{
					rp.FireMenuItemCheckedEvent	   = false;
				}
			}
			
			// Application physical path followed by "HM_Arrays.js".
			string path							= this.Page.Request.ServerVariables["APPL_PHYSICAL_PATH"];
			rp.MenuProps.javaArraysFileName		= path;
			rp.MenuProps.javaArraysFileName	   += "HM_Arrays.js";
			
			// Makes the page route the posted event argument to this control's RaisePostBackEvent.
			// Calling GetPostBackEventReference (its result is discarded) ensures the page emits
			// its postback script.
			this.Page.RegisterRequiresRaiseEvent( this );
			this.Page.ClientScript.GetPostBackEventReference(this, string.Empty);

			Infragistics.WebUI.Shared.Util.ClientScript.RegisterCommonScriptResource(this, this.Page, rp.JavaScriptFileNameCommon);
			string fileName											= JavaScriptFileNameDefault;
			string scriptName										= "ig_webmenu.js";
			string filter											= JavaScriptFilename;

			// With enhanced rendering, every script name is switched to its "webmenux.js" form.
			// For example, the default resource name ending in "ig_webmenu.js" becomes one ending
			// in "ig_webmenux.js".
			if (EnhancedRendering)
			{
				filter = filter.Replace("webmenu.js","webmenux.js");
				fileName = fileName.Replace("webmenu.js","webmenux.js");
				scriptName = "ig_webmenux.js";
			}
			
			Infragistics.WebUI.Shared.Util.ClientScript.ResolveAndRegisterClientScriptInclude(	fileName, fileName, filter, scriptName, this, "IGWebMenuScript",typeof(UltraWebMenu));

			string javaScriptCode = renderer.RenderGeneralJavaScript();

			// Script that refers to "HM_Loader.js" is registered under the down-level key; all
			// other script goes under the normal key. Registering a block with the same type and
			// key twice keeps only the first one.
			int pos = javaScriptCode.IndexOf("HM_Loader.js");
			if (pos != - 1)
				this.Page.ClientScript.RegisterClientScriptBlock(typeof(UltraWebMenu), "IGServerMenuDownLevel", javaScriptCode);
			else
				this.Page.ClientScript.RegisterClientScriptBlock(typeof(UltraWebMenu), "IGServerMenuJS", javaScriptCode);


		}
		#endregion PreRenderMenu

		#region Render
		/// <summary>
		/// Render cannot rely on state from earlier phases, so it copies identity, design mode and
		/// base control properties into rp again. It enforces the drill-down rule and may pick a
		/// new renderer. The agent then wraps the output, the renderer writes the markup, and the
		/// agent finishes its post-render work.
		/// </summary>
		protected override void Render(HtmlTextWriter output)
		{
			// the RenderProps may have failed loading during the OnLoad event, 
			// thus we need to recall CleanName
			rp.Client = new Infragistics.WebUI.WebControls.ClientMachine(this);
			rp.UniqueID					= this.UniqueID;
			rp.CleanName();
			rp.webMenu					= this;
			rp.owner					= this;

			if ((this.Site != null && this.Site.DesignMode) ||
				(this.Page != null && this.Page.Site != null && this.Page.Site.DesignMode))
				rp.DesignMode			= true;
	
			if (rp.DesignMode)
			{
				// In design mode, item references are rebuilt and relinked to this control before
				// rendering.
				rp.Items.setReferences(null);
				rp.Items.setControl(this);
			}

			if (this.Page != null && !rp.DesignMode)
			{
				if (this.WebMenuStyle == WebMenuStyle.DrillDown)
				{
					// DrillDown is allowed only with enhanced rendering on a vertical menu. For
					// example, a horizontal drill-down menu throws here at run time.
					if (	!EnhancedRendering || 
						this.WebMenuTarget != WebMenuTarget.VerticalMenu)
						throw new System.Exception(SR.GetString("LE_DrillDownException"));	
				}
			}
			if ( renderer == null || rp.DesignMode )
					renderer			= getRenderer();

			rp.Style.Cursor				= Cursor;
			rp.Enabled					= this.Enabled;
			rp.Visible					= this.Visible;
			rp.enableViewState			= this.EnableViewState;

			// Position comes from the inline CSS attributes, so absolutely positioned menus keep
			// their LEFT, TOP and POSITION values.
			rp.Left						= this.Attributes.CssStyle["LEFT"];
			rp.Top						= this.Attributes.CssStyle["TOP"];
			rp.Position					= this.Attributes.CssStyle["POSITION"];

			if (!rp.DesignMode)
			{
				// For a detected crawler, plain anchors are rendered so that links can be followed
				// without script.
				bool bIsCrawler			= Infragistics.WebUI.WebControls.ClientMachine.IsWebCrawler(this.Page);
				if (bIsCrawler && rp.MenuProps.enableCrawlerDetection)
					rp.RenderAnchors	= true;
			}

			// The agent may replace the writer, so the wrapped writer is used for everything that
			// follows.
			output							= this.agent.HandleInitRender(output);							
			
			WebAgent.HandleAppStylingRender(output);
			
			renderer.Render( output );
			this.agent.HandlePostRender();
		}
		#endregion Render

		#region Load/SaveViewState

		/// <summary>
		/// Expects null or a three-slot array holding base, rp and binding state; an array of any
		/// other length throws ArgumentException. The base class is always called, with null when
		/// there is no state. Afterwards the binding helper and the items are relinked to the
		/// restored rp.
		/// </summary>
		protected override void LoadViewState( object savedState ) 
		{
            object viewState            = null;
            object[] states             = null;
            if (savedState != null) 
            {
                states                  = (object[])savedState;
                if (states.Length != 3) 
                {
                    throw new System.ArgumentException("Invalid ViewState");
                }
                viewState               = states[0];
            }

            base.LoadViewState(viewState);

            if (states != null && states[1] != null)
            {
                ((IStateManager)rp).LoadViewState(states[1]);
            }

            if ( states != null && states[2] != null )
                ((IStateManager)DataBindings).LoadViewState(states[2]);

			dataBinding.rp = rp;
			rp.Items.setReferences(null);
			rp.Items.setControl(this);
		}

		/// <summary>
		/// rp and the bindings start tracking together with the base control, so changes after Init
		/// are included in SaveViewState.
		/// </summary>
		protected override void TrackViewState() {
			base.TrackViewState();
			((IStateManager)rp).TrackViewState();
			((IStateManager)DataBindings).TrackViewState();
		}

		/// <summary>
		/// Produces the same three-slot layout that LoadViewState expects. An array is built only
		/// when the base or rp has state; otherwise null is returned.
		/// </summary>
		protected override object SaveViewState() {

			object baseState					= base.SaveViewState();
			object localState					= ((IStateManager)rp).SaveViewState();
            object bindingsState                = ((IStateManager)DataBindings).SaveViewState();

			if (baseState != null				|| 
				localState != null)
			{
				object[] states					= new object[3];
				states[0]						= baseState;
				states[1]						= localState;
                states[2]                       = bindingsState;
				return states;
			}

			return null;
		}
		#endregion

		#region DataBinding info

		[LocalizedCategory("Data")]
		[DefaultValue("")]
		public string DataMember
		{
			get
			{
				// A missing entry reads as an empty string.
				object o = this.ViewState["DataMember"];
				return o == null ? string.Empty : (string)o;
			}
			set
			{
				this.ViewState["DataMember"] = value;
			}
		}

		#endregion DataBinding info

		//General Data binding
		#region DataBinding

		protected override void PerformDataBinding() 
		{
			if ( fileUrl != null && fileUrl.Length > 0 ) 
			{
				if (this.Page.Site != null && this.Page.Site.DesignMode)
					return;

				if ( xslFile != null && xslFile.Length > 0 ) 
				{
					this.TransformXmlFileIn( fileUrl, xslFile );
				} 
				else 
				{
					// BrowserTarget is saved before the file read and restored afterwards. Any
					// browser target the file sets in the shared project properties is therefore
					// discarded.
					BrowserTarget oldBrowserTarget = this.BrowserTarget;
					if (this.fileFlags == FileFlags.ItemsOnly)
					{
						this.ReadXmlFile( fileUrl, true, false);
					}

					if (this.fileFlags == FileFlags.Null)
					{
						this.ReadXmlFile( fileUrl, false, true);
					}

					if (this.fileFlags == FileFlags.StylesAndItems)
					{
						this.ReadXmlFile( fileUrl, true, true);
					}
					this.BrowserTarget = oldBrowserTarget;
				}
			} 
			else if ( dataSource != null ) 
			{
				// A DataSet needs a DataMember naming one of its tables, or DataException is
				// thrown; binding then runs on that table's DefaultView.
				if ( dataSource is System.Data.DataSet ) 
				{
					if ( DataMember == null || DataMember.Length == 0 ) 
					{
						throw new System.Data.DataException( SR.GetString("LE_V2_Exception_3") );
					}

					// default views of data sets do not support data members, so use the table's default view
					System.Data.DataSet ds = (System.Data.DataSet)dataSource;
					System.Data.DataView table = ds.Tables[this.DataMember].DefaultView;

					dataBinding.DataBind( table, DataMember, rp.Items );
				} 
				
				if (dataSource is System.Collections.IEnumerable)
				{
					System.Collections.IEnumerable enumerable =
						(System.Collections.IEnumerable)dataSource;
					dataBinding.DataBind( enumerable, DataMember, rp.Items );

				} 
			}
			else
			{
				base.PerformDataBinding();

				if ((!this.DesignMode && this._dataBound && this.DataSourceID == null || this.DataSourceID.Length == 0) &&
					this.DataSource == null)
				{
					return;
				}
				// A temporary root item that shares this control's Items. Binding its children
				// fills the top level of the menu directly.
				Item node = new Item();
				node.setItems(this.Items);
				this.BindTopLevelItems(node);
				// _dataBound is set only when a DataSourceID or a DataSource is actually present.
				if (this.DataSourceID != null && this.DataSourceID.Length > 0 || this.DataSource != null)
				{
					this._dataBound = true;
				}
			}
		}
		[ 
			PersistenceMode(PersistenceMode.InnerProperty) ,
				Browsable(false),
				LocalizedDescription("TreeView_DataBindings") ,
				DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]

		public virtual ItemBindingCollection DataBindings 
		{
			get 
			{
				// Created on first access with this control as owner, so view state and binding
				// lookups share one collection.
				if (this._bindings == null) 
				{
					this._bindings = new ItemBindingCollection(this);
				}
				return this._bindings;
			}
		}

		/// <summary>
		/// Acts only when bound through DataSourceID or DataSource. A null view throws
		/// InvalidOperationException, and in design mode an empty source throws as well. A null
		/// enumeration clears the root's items instead of binding.
		/// </summary>
		private void BindTopLevelItems(Item item) 
		{
			HierarchicalDataSourceView data = base.GetData(item.DataPath);
			if (this.IsBoundUsingDataSourceID || this.DataSource != null)
			{
				if (data == null) 
				{
					throw new InvalidOperationException(SR.GetString("TreeView_DataSourceReturnedNullView", new object[] { this.ID }));
				}
				if (this.DesignMode)
				{
					bool isempty = true;
					IHierarchicalEnumerable enumerable = data.Select();
					foreach (object row in enumerable) 
					{
						isempty = false;
						break;
					}
					if (isempty)
					{
						throw new Exception(SR.GetString("InvalidDataSource"));
					}

				}

				IHierarchicalEnumerable enumerable2 = data.Select();
				if (enumerable2 != null)
				{
					BindItemChildren(item, enumerable2, true, true);
				}
				else
				{
					item.Items.Clear();
				}
			}
		}

		/// <summary>
		/// Items at the first level get level 0; deeper items get their parent's Level plus one.
		/// Binding stops when the level is above MaxDataBindDepth. The target collection is cleared
		/// first, and one item is built for each data object. A binding chosen by data type and
		/// level supplies field names, each with a fixed fallback value.
		/// </summary>
		private void BindItemChildren(Item menuItem, IHierarchicalEnumerable enumerable, bool ignoreLoadOnDemand, bool firstLevel)
		{
			int nItemLevel = menuItem.Level + 1;
			if (firstLevel) nItemLevel = 0;

			if(MaxDataBindDepth != -1 && nItemLevel > this.MaxDataBindDepth)
				return;

			menuItem.Items.Clear();
			foreach (object obj in enumerable) 
			{


				IHierarchyData data = enumerable.GetHierarchyData(obj);
				string text = null;
				string val = null;
				string imageUrl = "";
				string navigateUrl = "";
				string targetFrame = "";
				string toolTip = "";
				bool showCheckBox = false;

				// evaluate the data item type instead of defining the databinding by level
				string itemType = "";
				itemType = data.Type;
				ItemBinding binding = this.DataBindings.GetBindingFromContext(itemType, nItemLevel);

				if (binding != null) 
				{
					// Field names are looked up among the object's properties ignoring case, so a
					// TextField of "name" matches a property "Name".
					PropertyDescriptorCollection props = TypeDescriptor.GetProperties(obj);

					// TextField
					string textField = binding.TextField;
					if (textField.Length > 0) 
					{
						PropertyDescriptor prop = props.Find(textField, true);
						if (prop != null) 
						{
							object value = prop.GetValue(obj);
							if (value != null) 
							{
								if (binding.FormatString.Length > 0)
								{
									// For example, FormatString "Item {0}" with a field value of 7
									// gives the text "Item 7".
									text = string.Format(binding.FormatString, new object[] {value});
								} 
								else 
								{
									text = value.ToString();
								}
							}
						}
					}
					// also check the text property of the binding
					if (string.IsNullOrEmpty(text))
					{
						// If the field gives no text, the binding's fixed Text is used.
						if (null != binding.Text && binding.Text.Length > 0)
							text = binding.Text;
					}

					// ValueField
					string valueField = binding.TagField;
					if (valueField.Length > 0) 
					{
						PropertyDescriptor prop = props.Find(valueField, true);
						if (prop != null) 
						{
							object value = prop.GetValue(obj);
							if (value != null) 
							{
								val = value.ToString();
							}
						}
					}
					if (val == null || val.Length == 0)
					{
						// The binding's fixed Tag is used when the field is missing or gives an
						// empty value.
						val = binding.Tag;
					}

					// ImageUrlField
					string imageField = binding.ImageUrlField;
					if (imageField.Length > 0)
					{
						PropertyDescriptor prop = props.Find(imageField, true);
						if (prop != null)
						{
							object value = prop.GetValue(obj);
							if (value != null)
							{
								imageUrl = value.ToString();

								// Removes a leading "~/" in front of an absolute http or file URL,
								// so it is not resolved as an application-relative path.
								if ( imageUrl.StartsWith("~/http")
									|| imageUrl.StartsWith("~/file://") )
								{
									imageUrl = imageUrl.Remove(0,2);
								}
							}
						}
					}
					if (imageUrl.Length == 0)
					{
						imageUrl = binding.ImageUrl;
					}

					// NavigateUrlField
					string urlField = binding.TargetUrlField;
					if (urlField.Length > 0)
					{
						PropertyDescriptor prop = props.Find(urlField, true);
						if (prop != null)
						{
							object value = prop.GetValue(obj);
							if (value != null)
							{
								navigateUrl = value.ToString();
							}
						}
					}
					if (navigateUrl.Length == 0)
					{
						navigateUrl = binding.TargetUrl;
					}

					//TooltipField
					string navigateTipField	= binding.ToolTipField;
					if (navigateTipField.Length > 0 )
					{
						PropertyDescriptor prop	= props.Find(navigateTipField , true);
						if (prop != null)
						{
							object value	= prop.GetValue(obj);
							if (value != null)
							{
								toolTip	= value.ToString();
							}
						}
					}
					if (toolTip.Length == 0)
					{
						toolTip	= binding.ToolTip;
					}
					
					// TargetFrame
					targetFrame	= binding.TargetFrame;

					//CheckBox
					showCheckBox	= binding.ShowCheckBox;

				}
				else if (obj is System.Web.UI.INavigateUIData)
				{
					// When no binding matches, objects that expose navigation data supply the
					// name, value, URL and description; image, frame and checkbox stay at their
					// defaults.
					System.Web.UI.INavigateUIData item				= (System.Web.UI.INavigateUIData)obj;
					
					text											= item.Name;
					val												= item.Value;
					navigateUrl										= item.NavigateUrl;
					toolTip											= item.Description;
				}

				// Text falls back to the object's string form, so an item is still built for rows
				// that give no text.
				if (text == null) 
				{
					text = obj.ToString();
				}
	
				Item newItem = null;
				if (text != null || val != null) 
				{
					newItem = new Item(text, val, imageUrl, navigateUrl, targetFrame);
				}



				if (newItem != null)
				{
					if (toolTip.Length > 0)
						newItem.ToolTip = toolTip;

					if (showCheckBox)
					{
						newItem.CheckBox = Infragistics.WebUI.UltraWebNavigator.CheckBoxes.True;
					}

					// save the item's path in the data source
					newItem.SetDataPath(data.Path);
					//set the dataBound property on this item to true
					newItem.SetDataBound(true);
					menuItem.Items.Add(newItem);
					newItem.SetDataItem(data.Item);
					OnMenuItemBound(newItem);

					newItem.SetDataItem(null);

					if (data.HasChildren) 
					{
						// Recursion continues only below the depth limit. For example, with a
						// limit of 1 and a top-level item whose Level is 0, its children are bound
						// at level 1, and their children are never requested.
						if(MaxDataBindDepth == -1 || nItemLevel < this.MaxDataBindDepth)
						{
							IHierarchicalEnumerable newEnum	   = data.GetChildren();
							if (newEnum != null)
							{
								BindItemChildren(newItem, newEnum, false, false);
							}
						}
					}
				}
			}
		}
		#endregion DataBinding

		#region ISupportPresetSerialization

		/// <summary>
		/// Loads the preset mask from an embedded resource once and caches it. A missing resource
		/// or a load error leaves the cache null, so the next read tries again, and the reader and
		/// stream are closed in every case.
		/// </summary>
		System.Xml.XmlDocument ISupportPresetSerialization.FilterDocument
		{
			get 
			{
				if (filterDoc != null)
					return filterDoc;
			
				XmlDocument xmlDoc = null;
				System.IO.Stream stream = null;
				XmlTextReader xmlReader = null;

				try
				{
					if (null != (stream = typeof(UltraWebMenu).Assembly.GetManifestResourceStream("Infragistics.WebUI.UltraWebNavigator.UltraWebMenuPresetMask.xml")))
					{				
						xmlReader				= new XmlTextReader(stream);
						if (xmlReader != null)
						{
							xmlDoc										= new System.Xml.XmlDocument();
							xmlDoc.Load(xmlReader);
						}

						filterDoc										= xmlDoc;
					}
				}
				catch (Exception)
				{
				}
				finally
				{
					if (xmlReader != null)
						xmlReader.Close();

					xmlReader											= null;

					if (stream != null)
						stream.Close();
					
					stream												= null;
				}

				return filterDoc;
			}
		}

		public void SavePreset(string filePath, string name, string desc, PresetType presetType) 
		{
			// All preset save and load overloads delegate to the shared serializer, passing this
			// control.
			Serializer.SavePreset(this,filePath, name, desc, presetType);
		}

		public void SavePreset(TextWriter textWriter, string name, string desc, PresetType presetType) 
		{
			Serializer.SavePreset(this,textWriter, name, desc, presetType);
		}

		public void SavePreset(Stream stream, string name, string desc, PresetType presetType) 
		{
			Serializer.SavePreset(this,stream, name, desc, presetType);
		}

		public void LoadPreset(string filePath, bool reset)
		{
			Serializer.LoadPreset(this,filePath, reset);
		}

		public void LoadPreset(Stream stream, bool reset)
		{
			Serializer.LoadPreset(this,stream, reset);
		}

		public void LoadPreset(TextReader reader, bool reset)
		{
			Serializer.LoadPreset(this,reader, reset);
		}
		#endregion ISupportPresetSerialization
		#region Images
		/// <summary>
		/// Gets an object with all the possible menu images
		/// </summary>
		[
		LocalizedDescription("LD_UltraWebMenu_P_Images"),
		DefaultValue(""),
		TypeConverter(typeof(ExpandableObjectConverter)),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		LocalizedCategory("LC_Images")
		]
		public MenuImageUrls Images
		{
			get
			{
				return rp.menuImages;
			}
		}
		#endregion Images

		#region Dispose
		/// <summary>
		/// Releases the license at most once by clearing the field after disposing it, then
		/// disposes the base control.
		/// </summary>
		public override void Dispose()
		{
			if (null != this.license)
			{
				this.license.Dispose();
				this.license									= null;
			}

			base.Dispose();
		}
		#endregion

		#region License
		UltraLicense IUltraLicensedComponent.License
		{
			get { return this.license;  }
		}
		#endregion

		#region About property

		[
        EditorBrowsable(EditorBrowsableState.Never),
        LocalizedDescription("LD_UltraWebMenu_P_Aboutgetreturn"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        ParenthesizePropertyName(true),
		Editor("Infragistics.WebUI.Shared.AboutDialogEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
			typeof(UITypeEditor)),
		LocalizedCategory("LC_Design"),
		DesignOnly(true)
		]
		public object About { get { return null; } }
		#endregion //About property
		#endregion Methods

	}
}
