using System;
using System.Xml;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Collections;
using System.Text;
using System.Data;
using System.IO;
using Infragistics.Shared;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Design;
using Infragistics.WebUI.Util;
using Infragistics.WebUI.Util.Serialization;
using Infragistics.WebUI.UltraWebNavigator.Design;
using Style = Infragistics.WebUI.Shared.Style;


namespace Infragistics.WebUI.UltraWebNavigator
{
	/// <summary>
	/// A tree object, which is comprised of nodes, for
	/// graphically displaying hierarchical data
	/// </summary>
    /// 
    [ToolboxData("<{0}:UltraWebTree runat=server></{0}:UltraWebTree>")]
    [DefaultEvent("NodeClicked")]
    [DefaultProperty("Nodes")]
    [LicenseProviderAttribute( typeof( UltraLicenseProvider ) )]
    [ParseChildren(true)]
    [Designer( "Infragistics.WebUI.UltraWebTree.Design.UltraTreeDesigner,Fensarix.WebUI.UltraWebTree.v11.1.Design, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
    [UltraLicense( "UltraWebNavigator" )]
    [IntellisenseTargetNamespace("http://schemas.infragistics.com/ASPNET/WebControls/WebNavigator")]

    public class UltraWebTree : HierarchicalDataBoundControl, ICallbackEventHandler, IPostBackDataHandler, IPostBackEventHandler, IUltraLicensedComponent, IGetClientSideEvents, ISupportPresetSerialization, ISmartCallbackRender, IProvideAppStyling
	{
        internal const string ImageDirectoryDefault = "/ig_common/images/";

        internal static string JavaScriptFileNameDefault = "Infragistics.WebUI.UltraWebNavigator.js.ig_webtree.js";       

        private Infragistics.WebUI.Shared.WebAgent agent;
        private Infragistics.WebUI.Shared.ParsedStyleCollection parsedStyles;

		internal RenderProps rp;

        /// <summary>
        /// AutoPostbackFlags xml 
        /// </summary>
        WebTreeAutoPostback autoPostBackFlags;
		string fileUrl;

		Cursors cursor = Cursors.normal;
		
		NavRendererBase renderer;

		DataBindTree dataBinding;
        object dataSource;

        private DemandLoadEventHandler DemandLoadEvent;
		private NodeClickedEventHandler NodeClickedEvent;
		private NodeExpandedEventHandler NodeExpandedEvent;
		private NodeCollapsedEventHandler NodeCollapsedEvent;
		private NodeChangedEventHandler NodeChangedEvent;
		private NodeBoundEventHandler NodeBoundEvent;
		private NodeSelectionChangeEventHandler NodeSelectionChangedEvent;
		private NodeDroppedEventHandler NodeDroppedEvent;
		private NodeAddedEventHandler NodeAddedEvent;
		private NodeRemovedEventHandler NodeRemovedEvent;
		private NodeCheckedEventHandler NodeCheckedEvent;

		FileFlags fileFlags = FileFlags.StylesAndItems;

		string xslFile = "";

		// client state posted back with the request
		private ArrayList eventList;
		private ArrayList expandList;
		private XmlNode xmlPostDataNode;
		private bool bDeferPostDataProcessing;
		private string _value = "";
		private string _callbackParam = "";

		private SmartCallback smartCallback;
		
		/// <summary>
		/// Returns expand image's name, depending on whether app styling is enabled or not.
		/// </summary>
		internal string TreeExpandImage
		{
			get
			{
				if (this.WebAgent.EnableAppStylingResolved)
				{
					return "ig_treePlus.gif";
				}
				else
				{
					return "Infragistics.WebUI.UltraWebNavigator.Img.ig_treeplus.gif";
				}
			}
		}
		
		/// <summary>
		/// Returns collapse image's name, depending on whether app styling is enabled or not.
		/// </summary>
		internal string TreeCollapseImage
		{
			get
			{
				if (this.WebAgent.EnableAppStylingResolved)
				{
					return "ig_treeminus.gif";
				}
				else
				{
					return "Infragistics.WebUI.UltraWebNavigator.Img.ig_treeminus.gif";
				}
			}
		}
			
		/// <summary>
		/// Constructor
		/// </summary>
		public UltraWebTree()
		{
			rp = new RenderProps();
			rp.webTree = this;

			// Test to see if we need a license
			try
			{
				// Validation can throw NullReferenceException in some hosts, which leaves license
				// null.
				license = System.ComponentModel.LicenseManager.Validate( typeof( UltraWebTree ), this ) as UltraLicense;
			}
			catch ( System.NullReferenceException )
			{
			}

			rp.Nodes = new Nodes( );
			rp.styles = new Styles();
			rp.Levels = new Levels();
			rp.Style = new Style(false);
			rp.projectProps = new ProjectProps();

			rp.agent = this.WebAgent;
			// we don't really need this but we are doing it for API compatibility
			rp.TreeProps.agent = this.WebAgent;
			rp.MenuProps.agent = this.WebAgent;

			rp.treeImages = new Infragistics.WebUI.UltraWebNavigator.TreeImageUrls(false, rp.Style);

			dataBinding = new DataBindTree(this);
			this.Init+=new EventHandler(this.Control_Init );
		}


		#region Nav2 Appearance properties

		//for design environment
		private void Control_Init(object sender, System.EventArgs e)
		{
			//this is the environment inside Visual Studio NET
			System.Web.UI.Page page = this.Page;
			// Design mode is detected from the control's site or from the page's site.
			if ((this.Site != null && this.Site.DesignMode) || (page != null && page.Site != null && page.Site.DesignMode))
			{
				rp.DesignMode = true;
			}
			// set parent pointer for nodes to this control
			this.Nodes.setControl(this);

			this.WebAgent.HandleAppStylingOnInit( this );
		}
		#endregion

		#region CreateControlStyle
		/// <summary>
		/// Returns the style object used to render the UltraWebTree.
		/// </summary>
		protected override System.Web.UI.WebControls.Style CreateControlStyle()
		{
			return rp.Style;
		}
		#endregion

		#region Shared AppStyling

		/// <summary>
		/// Returns the app styling agent used by this control.
		/// </summary>
		protected internal WebAgent WebAgent
		{
			get
			{
				if (this.agent == null)
				{
					// Get a reference to the App Styling manager the be used
					// by this control.
					//
					this.agent =
						new WebAgent(this, Infragistics.WebUI.Shared.AppStyling.StyleInfoNames.NavBar);
				}
				
				return this.agent;
			}
		}


		/// <summary>
		/// Specifies the style set name to be used to render the UltraWebTree. Default value is an empty string ("") which specifies that this
		/// UltraWebTree is not to use the cascading style sheet approach to rendering.</summary>
		/// 
		/// <remarks>
		/// <p class="body">This  <b>StyleSetName</b> property specifies the  name of the style set to be used to render this control. Style 
		/// sets are located in the stylesets.xml file which is often located in &#92;Program Files&#92;Infragistics&#92; 
		/// WebUI Controls 4.0&#92;CSS&#92;StyleLibrary. Opening that file in Windows explorer or a text editor will show the list of style 
		/// sets supplied in that file.
		/// <br></br><br></br>For this property to work, the  <b>StyleSetPath</b> property must have a valid  value 
		/// that points to the directory that contains the stylesets.xml file.
		/// </p>
		/// 
		/// <p class="body">Also, the  <see cref="EnableAppStyling"/> must not be <b>False</b>. This means it can either be inherited from the page, 
		/// or set to true for that particular UltraWebTree. Refer to the <b>EnableAppStyling</b> for more information.
		/// </p>
		/// 
		/// <p class="note"><b>Note:</b> For information about handling Quirk mode documents in IGPageLayout using the stylesheet feature, see the topic <a href="asplayout_stylesheetforspecificbrowsers.htm">Style Sheet for Specific Browsers</a>.</p>
		/// 
		/// <p class="body">For more details about defining App Styling look at the <a href="AppStylingIntroduction.html" target="_blank">App Styling introduction</a> topic.</p>
		/// </remarks>
		[DefaultValue("")]
		[Editor("Infragistics.WebUI.Design.StyleSetNameEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_StyleSetName")]
		[LocalizedCategory("LC_AppStyling")]
		public string StyleSetName
		{
			get
			{
				object value = this.ViewState["StyleName"];
				return value is string ? (string)value : String.Empty;
			}
			set
			{
				// Assigning the current value does nothing. Any real change discards the parsed
				// styles so they are rebuilt.
				if (this.StyleSetName == value)
					return;

				this.parsedStyles = null;
				this.ViewState["StyleName"] = value;

				if (this.WebAgent.IsDesignMode)
					this.agent.HandleDesignRefresh(this.agent.AppStylingManager.EnableAppStyling, 
												this.agent.AppStylingManager.StyleSetName, 
												this.agent.AppStylingManager.StyleSetPath);

			}
		}

		string Infragistics.WebUI.Shared.IProvideAppStyling.StyleSheetFileName
		{
			get { return this.WebAgent.StyleInfo.CssFileName; }
			set { /* handled by agent */ }
		}

		Infragistics.WebUI.Shared.ParsedStyleCollection Infragistics.WebUI.Shared.IProvideAppStyling.ParsedStyles
		{
			get { return this.parsedStyles; }
			set { this.parsedStyles = value; }
		}

		/// <summary>
		/// Specifies whether to apply IGPS-style sets to this control. The default value for this property is <b>NotSet</b>, which means that the 
		/// control inherits its value from its parent based on the following order: from the  <see cref="UltraWebDockManager" />, if applicable; else from the 
		/// <see cref="UltraWebGridControl" />, if applicable; else from the  <see cref="Page" /> which defaults to False. Other possible values are 
		/// <b>True</b> and <b>False</b>.<br></br><br></br>This property  can be used in conjunction with the 
		/// <see cref="StyleSetName" /> property to apply different style sets to this control and/or its container which in-turn may render embedded controls such as 
		/// <see cref="Infragistics.WebUI.WebGrid.UltraWebGrid" />. If this property is <b>NotSet</b> and this control is not contained in another control (only if the page is using 
		/// IGPS), then it defaults to <b>True</b>.<br></br><br></br><b>Note</b> If this property is set to 
		/// <b>True</b> but the  <see cref="StyleSetName" /> property was not, then this control will apply the default IGPS automatically.<br></br><br></br>
		/// For more information, please refer to the <a href="AppStylingIntroduction.html" target="_blank">Feature Introduction for App Styling</a> topic.
		/// </summary>
		[LocalizedDescription("LD_EnableAppStyling")]
		[DefaultValue(typeof(DefaultableBoolean), "NotSet")]
		[LocalizedCategory("LC_AppStyling")]
		public DefaultableBoolean EnableAppStyling
		{
			get
			{
				object o = this.ViewState["EnableAppStyling"];

				return o != null
							? (DefaultableBoolean)o
							: DefaultableBoolean.NotSet;
			}

			set
			{
				this.ViewState["EnableAppStyling"] = value;
			}
		}

		/// <summary>
		/// Specifies the path where the style set contained in  <see cref="StyleSetName" /> 
		/// the property is located. Default value is an empty string ("").<br></br><br></br>The  <b>StyleSetPath</b> 
		/// property specifies the name of the style set to be used to render this control. Style sets are located in the stylesets.xml file which is 
		/// often located in &#92;Program Files&#92;Infragistics&#92;<App Name&#92;Styles&#92;StyleLibrary&#92;. 
		/// Opening that file in Windows explorer or a text editor will show the list of style sets supplied in that file.<br></br><br></br>For the 
		/// <b>StyleSetName</b> property to work, the <b>StyleSetPath</b>  property must have a valid  value that  
		/// points to the directory that contains the <b>stylesets.xml</b> file.<br></br><br></br>This property can be used in conjunction with the 
		/// <see cref="EnableAppStyling" /> property to apply different style sets to this control. If this property has the <b>NotSet</b> value, then this 
		/// control will use the style set available at the app-path ~/IG_Styles/StyleLibrary.
		/// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_StyleSetPath")]
		[LocalizedCategory("LC_AppStyling")]
		public string StyleSetPath
		{
			get
			{
				object value = this.ViewState["StyleSetPath"];
				return value is string ? (string)value : String.Empty;
			}
			set
			{
				if (this.StyleSetPath == value)
					return;

				this.parsedStyles = null;
				this.ViewState["StyleSetPath"] = value;
			}
		}

		string Infragistics.WebUI.Shared.IProvideAppStyling.StylePrefix
		{
			get { return this.WebAgent.StyleInfo.CssPrefix; }
			set { /* handled by agent */ }
		}

		void Infragistics.WebUI.Shared.IProvideAppStyling.DesignRefresh(bool enableAppStyling, string styleSetName, string styleSetPath)
		{
			this.agent.HandleDesignRefresh(enableAppStyling, styleSetName, styleSetPath);
		}

		string Infragistics.WebUI.Shared.IProvideAppStyling.ResolveImageUrl(string url)
		{
			return this.agent != null
				? this.agent.ResolveImageUrl(url)
				: url;
		}

		void Infragistics.WebUI.Shared.IProvideAppStyling.InitializeStyles()
		{
			// Default tree styles are applied only when app styling is off, so they do not
			// override the style set.
			if (!this.WebAgent.EnableAppStylingResolved)
				this.rp.InitializeDefaultTreeStyles();

			// Initialize appstyling on the client
			//
			this.WebAgent.InitializeStyleRole(this.rp.Style, Infragistics.WebUI.Shared.AppStyling.RoleStyleProperty.BaseStyle);
			this.WebAgent.InitializeStyleRole(this.RootNodeStyle, Infragistics.WebUI.Shared.AppStyling.RoleStyleProperty.TreeRootNode);
			this.WebAgent.InitializeStyleRole(this.NodeEditStyle, Infragistics.WebUI.Shared.AppStyling.RoleStyleProperty.TreeNodeEdit);
			this.WebAgent.InitializeStyleRole(this.DisabledStyle, Infragistics.WebUI.Shared.AppStyling.RoleStyleProperty.TreeDisabled);
			this.WebAgent.InitializeStyleRole(this.IslandStyle, Infragistics.WebUI.Shared.AppStyling.RoleStyleProperty.TreeIsland);
			this.WebAgent.InitializeStyleRole(this.NodeStyle, Infragistics.WebUI.Shared.AppStyling.RoleStyleProperty.TreeNode);
			this.WebAgent.InitializeStyleRole(this.ParentNodeStyle, Infragistics.WebUI.Shared.AppStyling.RoleStyleProperty.TreeParentNode);
			this.WebAgent.InitializeStyleRole(this.LeafNodeStyle, Infragistics.WebUI.Shared.AppStyling.RoleStyleProperty.TreeLeafNode);
			this.WebAgent.InitializeStyleRole(this.HoverNodeStyle, Infragistics.WebUI.Shared.AppStyling.RoleStyleProperty.TreeHoverNode);
			this.WebAgent.InitializeStyleRole(this.SelectedNodeStyle, Infragistics.WebUI.Shared.AppStyling.RoleStyleProperty.TreeSelectedNode);


			// Call the base agent's HandleAppStylingInitializeStyles to sync 
			// up some embedded control's server values
			//
			this.WebAgent.HandleAppStylingInitializeStyles();

			// Init the class names
			//
			String dummy = String.Format(" class=\"{0}", this.rp.agent.GetStyleClassString(Infragistics.WebUI.Shared.AppStyling.RoleStyleProperty.BaseStyle));

			this.rp.TreeProps.HoverNodeClass = this.WebAgent.GetStyleClassString(this.HoverNodeStyle);
			this.rp.TreeProps.IslandClass = this.WebAgent.GetStyleClassString(this.IslandStyle);
			this.rp.TreeProps.LeafNodeClass = this.WebAgent.GetStyleClassString(this.LeafNodeStyle);
			this.rp.TreeProps.NodeEditClass = this.WebAgent.GetStyleClassString(this.NodeEditStyle);        
			this.rp.TreeProps.NodeClass = this.WebAgent.GetStyleClassString(this.NodeStyle);        
			this.rp.TreeProps.DisabledClass = this.WebAgent.GetStyleClassString(this.DisabledStyle);            
			this.rp.TreeProps.ParentNodeClass = this.WebAgent.GetStyleClassString(this.ParentNodeStyle);
			this.rp.TreeProps.RootNodeClass = this.WebAgent.GetStyleClassString(this.RootNodeStyle);
			this.rp.TreeProps.SelectedNodeClass = this.WebAgent.GetStyleClassString(this.SelectedNodeStyle);
		}

		string Infragistics.WebUI.Shared.IProvideAppStyling.StyleSetPathResolved
		{
			get { return this.WebAgent.StyleSetPathResolved; }
		}

		#endregion
		#region Behavior 

		#endregion	// Behavior



		#region Console Appearance properties

		/// <summary>
		/// Gets or sets the number of pixels the web tree is scrolled vertically.
		/// This value is indended to run-time rending.
		/// XML config file value = &lt;Web:Tree ScrollTopPos=&quot;100&quot;/&gt;
		/// </summary>
		[LocalizedDescription("LD_ScrollTop")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(0)]
		public int ScrollTopPos
		{
			get{return rp.ScrollTop;}
			set{rp.ScrollTop = value;}
		}

		/// <summary>
		/// Gets or sets whether the web tree control is or is not 508 compliant.
		/// This value is indended to run-time rending.
		/// </summary>
		[LocalizedDescription("LD_Section508Compliant")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(false)]
		public bool Section508Compliant
		{
			get{return rp.Section508Compliant;}
			set{rp.Section508Compliant = value;}
		}		
		
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_AllowDrag")]
		[DefaultValue(false)]
		public bool AllowDrag
		{
			get
			{
				return rp.TreeProps.AllowDrag;
			}
			set
			{
				rp.TreeProps.AllowDrag = value;
			}
		}

		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_AllowDrop1")]
		[DefaultValue(false)]
		public bool AllowDrop
		{
			get
			{
				return rp.TreeProps.AllowDrop;
			}
			set
			{
				rp.TreeProps.AllowDrop = value;
			}
		}

		/// <summary>
		///Gets / sets hyperlink target for nodes that do not have URLs of their own
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TargetUrl")]
		[Editor(typeof(UrlEditor), typeof(UITypeEditor))]
		public string TargetUrl
		{
			get{return rp.TargetUrl;}
			set{rp.TargetUrl = value;}
		}
		
		/// <summary>
		///Gets / sets the target frame that will be used if the node does not specify one 
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TargetFrame")]
		public string TargetFrame
		{
			get{return rp.TargetFrame;}
			set{rp.TargetFrame = value;}
		}


		/// <summary>
		///Gets / sets the maximum depth of the data binding. This value defaults to -1 which means no depth limit.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_MaxDataBindDepth")]
		[DefaultValue(-1)]
		public int MaxDataBindDepth
		{
			get{return rp.MaxDataBindDepth;}
			set{rp.MaxDataBindDepth = value;}
		}


		/// <summary>
		/// Gets/Sets the initial expand depth of the data binded nodes. Warning: This depth directly impacts view state and should be used with caution.
		/// </summary>
		[DefaultValue(0)]
		[LocalizedDescription("LD_InitialExpandDepth")]
		[LocalizedCategory("LC_Appearance")]
		public int InitialExpandDepth
		{
			get{ return this.rp.InitialExpandDepth; }
			set{ this.rp.InitialExpandDepth = value; }
		}


		/// <summary>
		/// The collection of nodes that have Checked == true (read-only)
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ArrayList CheckedNodes
		{
			get
			{
				ArrayList checkedNodes = new ArrayList();
				// The control is enumerated with NodeEnumerator, and every node whose Checked is
				// true is added.
				foreach (Node node in this)
				{
					if (node.Checked)
						checkedNodes.Add(node);
				}

				return checkedNodes;
			}
		}


		/// <summary>
		///Gets / sets the image used in place of "leaf" nodes if their Image is not set
		/// </summary>
		[Browsable(false)]
		[UrlProperty]
		[LocalizedCategory("LC_Images")]
		[LocalizedDescription("LD_LeafNodeImageUrl")]
		[Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string LeafNodeImageUrl
		{
			get{return rp.LeafNodeImageUrl;}
			set
			{
				rp.LeafNodeImageUrl = value;
			}
		}

		/// <summary>
		/// Indicates whether the LeafNodeImageUrl should be serialized.  
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeLeafNodeImageUrl()
		{
			return false;
		}

		/// <summary>
		///Gets / sets the image used in place of "parent" nodes if their Image is not set
		/// </summary>
		[LocalizedCategory("LC_Images")]
		[UrlProperty]
		[LocalizedDescription("LD_ParentNodeImageUrl")]
		[Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string ParentNodeImageUrl
		{
			get{return rp.ParentNodeImageUrl;}
			set
			{
				rp.ParentNodeImageUrl = value;
			}
		}

		/// <summary>
		/// Indicates whether the ParentNodeImageUrl should be serialized.  
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeParentNodeImageUrl()
		{
			return false;
		}

		/// <summary>
		///Gets / sets the image used in place of "root" nodes if their Image is not set
		/// </summary>
		[LocalizedCategory("LC_Images")]
		[Browsable(false)]
		[LocalizedDescription("LD_RootNodeImageUrl")]
		[Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[UrlProperty]
		public string RootNodeImageUrl
		{
			get{return rp.RootNodeImageUrl;}
			set
			{
				rp.RootNodeImageUrl = value;
			}
		}

		/// <summary>
		/// Indicates whether the RootNodeImageUrl should be serialized.  
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeRootNodeImageUrl()
		{
			return false;
		}

		/// <summary>
		///Gets / sets the CSS properties used in Edit mode
		/// </summary>
		[LocalizedCategory("LC_Styles")]
		[LocalizedDescription("LD_NodeEditStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public Style NodeEditStyle
		{
			get
			{
				return rp.TreeProps.NodeEditStyle;
			}
		}


		// This method tells the Designer whether to 
		// persist the NodeEditStyle property.
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeNodeEditStyle()
		{
			return !this.NodeEditStyle.IsEmpty();
		}


		/// <summary>
		/// Gets or sets the style the tree uses when a node is disabled. This style only can impact the client side behavior of the tree.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedCategory("LC_Styles")]
		[LocalizedDescription("LD_DisabledStyle")]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public Style DisabledStyle
		{
			get
			{
				return this.rp.TreeProps.DisabledStyle;
			}
		}

		/// <summary>
		///Gets / sets the CSS properties used to render root nodes of islands
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Styles")]
		[LocalizedDescription("LD_IslandStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public Style IslandStyle
		{
			get
			{
				return rp.TreeProps.IslandStyle;
			}
		}

		/// <summary>
		///Gets / sets the default CSS properties used to render each node
		/// </summary>
		[LocalizedCategory("LC_Styles")]
		[LocalizedDescription("LD_NodeStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public Style NodeStyle
		{
			get
			{
				return rp.TreeProps.NodeStyle;
			}
		}

		/// <summary>
		///Gets / sets the default CSS properties used to render root nodes
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Styles")]
		[LocalizedDescription("LD_RootNodeStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public Style RootNodeStyle
		{
			get
			{
				return rp.TreeProps.RootNodeStyle;
			}
		}
		/// <summary>
		///Gets / sets the default CSS properties used to render parent nodes
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedDescription("LD_ParentNodeStyle")]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Styles")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public Style ParentNodeStyle
		{
			get
			{
				return rp.TreeProps.ParentNodeStyle;
			}
		}

		/// <summary>
		///Gets / sets the CSS properties used to render leaf nodes
		/// </summary>
		[LocalizedCategory("LC_Styles")]
		[LocalizedDescription("LD_LeafNodeStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public Style LeafNodeStyle
		{
			get
			{
				return rp.TreeProps.LeafNodeStyle;
			}
		}

		/// <summary>
		///Gets / sets the CSS properties used when a node is moused-over
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedCategory("LC_Styles")]
		[LocalizedDescription("LD_HoverNodeStyle")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public Style HoverNodeStyle
		{
			get
			{
				return rp.TreeProps.HoverNodeStyle;
			}
		}

		/// <summary>
		///Gets / sets the CSS properties used to highlight selected nodes
		/// </summary>
		[LocalizedCategory("LC_Styles")]
		[LocalizedDescription("LD_SelectedNodeStyle")]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Editor("Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public Style SelectedNodeStyle
		{
			get
			{
				return rp.TreeProps.SelectedNodeStyle;
			}
		}

		// This method tells the Designer whether to 
		// persist the SelectedNodeStyle property.
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeSelectedNodeStyle() 
		{
			return !this.SelectedNodeStyle.IsEmpty();
		}

		// This method tells the Designer whether to 
		// persist the HoverNodeStyle property.
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeHoverNodeStyle() 
		{
			return !this.HoverNodeStyle.IsEmpty();
		}

		// This method tells the Designer whether to 
		// persist the LeafNodeStyle property.
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLeafNodeStyle() 
		{
			return !this.LeafNodeStyle.IsEmpty();
		}

		// This method tells the Designer whether to 
		// persist the ParentNodeStyle property.
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeParentNodeStyle() 
		{
			return !this.ParentNodeStyle.IsEmpty();
		}

		// This method tells the Designer whether to 
		// persist the RootNodeStyle property.
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeRootNodeStyle() 
		{
			return !this.RootNodeStyle.IsEmpty();
		}

		// This method tells the Designer whether to 
		// persist the IslandStyle property.
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeIslandStyleStyle() 
		{
			return !this.IslandStyle.IsEmpty();
		}

		// This method tells the Designer whether to 
		// persist the NodeStyle property.
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeNodeStyle() 
		{
			return !this.NodeStyle.IsEmpty();
		}

		// This method tells the Designer whether to 
		// persist the DisabledStyle property.
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDisabledStyle() 
		{
			return !this.DisabledStyle.IsEmpty();
		}

		// This method tells the Designer whether to 
		// persist the Nodes property.
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeNodes() 
		{
			return this.Nodes.Count > 0;
		}

		// This method tells the Designer whether to 
		// persist the Levels property.
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeLevels() 
		{
			return this.Levels.Count > 0;
		}

		/// <summary>
		/// Gets/Sets whether to treat web crawlers a the same as normal "up level" browser devices.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_EnableCrawlerDetection")]
		[DefaultValue(true)]
		public bool EnableCrawlerDetection
		{
			get
			{
				return this.rp.TreeProps.enableCrawlerDetection;
			}
			set
			{
				this.rp.TreeProps.enableCrawlerDetection = value;
			}
		}


		#endregion

		#region Client side event handling
		///<summary>
		///Returns the ID of the web tree
		///</summary>
		string IGetClientSideEvents.GetClientSideControlName()
		{
			return ID;
		}

		///<summary>
		///Returns the client side event handlers defined for the web tree
		///</summary>
		Object IGetClientSideEvents.GetClientSideEvents()
		{
			return ClientSideEvents;
		}
		#endregion



		#region new x.1 properties

		/// <summary>
		/// The message to use when LoadOnDemand == true
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_LoadOnDemandPrompt")]
		[DefaultValue("<b>Loading...</b>")]
		public string LoadOnDemandPrompt
		{
			get
			{
				return rp.LoadOnDemandPrompt;
			}
			set
			{
				rp.LoadOnDemandPrompt = value;
			}
		}


		/// <summary>
		/// Indicates whether the web tree should fire the DemandLoad event when
		/// user expands a node that is not currently populated
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_LoadOnDemand")]
		[DefaultValue(typeof(Infragistics.WebUI.UltraWebNavigator.LoadOnDemand), "NotSet")]
		public Infragistics.WebUI.UltraWebNavigator.LoadOnDemand LoadOnDemand
		{
			get
			{
				return rp.LoadOnDemand;
			}
			set
			{
				rp.LoadOnDemand = value;
			}
		}

		/// <summary>
		/// Indicates whether the web tree uses compact rendering
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(true)]
		[LocalizedDescription("LD_CompactRendering")]
		public bool CompactRendering
		{
			get
			{
				return rp.CompactRendering;
			}
			set
			{
				rp.CompactRendering = value;
			}
		}

		/// <summary>
		/// Indicates whether the web tree allows only one brach to be expanded at a time
		/// </summary>
		[DefaultValue(false)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_SingleBranchExpand")]
		public bool SingleBranchExpand
		{
			get
			{
				return rp.SingleBranchExpand;
			}
			set
			{
				rp.SingleBranchExpand = value;
			}
		}

		/// <summary>
		/// Indicates whether the web tree shows nodes with embedded checkboxes
		/// </summary>
		[DefaultValue(false)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_CheckBoxes")]
		public bool CheckBoxes
		{
			get
			{
				return rp.CheckBoxes;
			}
			set
			{
				rp.CheckBoxes = value;
			}
		}

		#endregion


		#region properties



		/// <summary>
		/// The class that should be applied to disabled node tags.
		/// </summary>
		[
		LocalizedDescription("LD_UltraWebTree_P_DisabledClass"),
		LocalizedCategory("LC_CSS Classes"),
		EditorBrowsable( EditorBrowsableState.Never ),
		Browsable( false ),
		Editor( typeof( ClassUIEditor ), typeof( System.Drawing.Design.UITypeEditor ) )
		]
		public string DisabledClass
		{
			get
			{
				return rp.DisabledClass;
			}
			set
			{
				rp.DisabledClass = value;
			}
		}


		/// <summary>
		///Gets / sets the client + server events that can be fired
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraWebTree_P_ClientSideEvents")]
		[TypeConverter( typeof(ExpandableObjectConverter) )]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Infragistics.WebUI.UltraWebNavigator.TreeClientSideEvents ClientSideEvents
		{
			get{return rp.TreeClientSideEvents;}
			set{rp.TreeClientSideEvents = value;}
		}

		/// <summary>
		///Gets / sets the display logic for web tree
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraWebTree_P_WebTreeTarget")]
		[DefaultValue(Infragistics.WebUI.UltraWebNavigator.WebTreeTarget.HierarchicalTree)]
		public Infragistics.WebUI.UltraWebNavigator.WebTreeTarget WebTreeTarget
		{
			get{return rp.WebTreeTarget;}
			set{rp.WebTreeTarget = value;}
		}



		/// <summary>
		/// Gets the collection of Nodes that are childof this root node
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_UltraWebTree_P_Nodes")]
		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Nodes Nodes
		{
			get{return rp.Nodes;}
		}


		/// <summary>
		/// Gets the collection of Styles
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraWebTree_P_Styles")]
		public Styles Styles
		{
			get{return rp.styles;}
		}


		/// <summary>
		/// Gets the collection of Levels
		/// </summary>
		[LocalizedDescription("LD_UltraWebTree_P_Levels")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Browsable(false)]
		public Levels Levels
		{
			get{return rp.Levels;}
		}

		/// <summary>
		/// Gets/Sets the cursor style for the web tree 
		/// </summary>
		[LocalizedDescription("LD_UltraWebTree_P_Cursor")]
		[DefaultValue(Infragistics.WebUI.Shared.Cursors.normal)]
		[LocalizedCategory("LC_Appearance")]
		public Cursors Cursor
		{
			get
			{
				return cursor;
			}
			set
			{
				cursor = value;
			}
		}

		/// <summary>
		///Gets / sets the spacing around each node
		/// </summary>
		[LocalizedDescription("LD_UltraWebTree_P_NodeMargins")]
		[DefaultValue((string)null)]
		[LocalizedCategory("LC_Appearance")]
		public Infragistics.WebUI.Shared.Margin NodeMargins
		{
			get{return rp.NodeMargins;}
			// A null value is ignored, so the margins are never cleared.
			set{if (value != null)rp.NodeMargins = value;}
		}

		/// <summary>
		///Gets / sets the padding around each node
		/// </summary>
		[DefaultValue("null")]
		[LocalizedDescription("LD_UltraWebTree_P_NodePaddings")]
		[LocalizedCategory("LC_Appearance")]
		public Infragistics.WebUI.Shared.Padding NodePaddings
		{
			get{return rp.NodePaddings;}
			set{rp.NodePaddings = value;}
		}

		/// <summary>
		///Gets the spacing around the tree control
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraWebTree_P_Margin")]
		[DefaultValue((string)null)]
		public Infragistics.WebUI.Shared.Margin Margin
		{
			get{return rp.Style.Margin;}
		}
		/// <summary>
		///Gets the padding around the tree control
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraWebTree_P_Padding")]
		[DefaultValue((string)null)]
		public Infragistics.WebUI.Shared.Padding Padding
		{
			get{return rp.Style.Padding;}
		}


		/// <summary>
		/// Gets / sets whether the nodes can be expanded and collapsed
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraWebTree_P_Expandable")]
		[DefaultValue(true)]
		public bool Expandable
		{
			get{return rp.Expandable;}
			set{rp.Expandable = value;}
		}

		/// <summary>
		///Gets / sets the type of animation to use on node expand/collapse
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraWebTree_P_ExpandAnimation")]
		[DefaultValue(Infragistics.WebUI.UltraWebNavigator.ExpandAnimation.Decelerate)]
		public Infragistics.WebUI.UltraWebNavigator.ExpandAnimation ExpandAnimation
		{
			get{return rp.ExpandAnimation;}
			set{rp.ExpandAnimation = value;}
		}

		/// <summary>
		/// Indicates whether the complete node can be clicked toexpand and contract
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(false)]
		[LocalizedDescription("LD_UltraWebTree_P_ExpandOnClick")]
		public bool ExpandOnClick
		{
			get{return rp.ExpandOnClick;}
			set{rp.ExpandOnClick = value;}
		}

		/// <summary>
		/// Indicates whether the +/- images are shown
		/// </summary>
		[DefaultValue(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraWebTree_P_ExpandImagesVisible")]
		public bool ExpandImagesVisible
		{
			get{return rp.ExpandImagesVisible;}
			set{rp.ExpandImagesVisible = value;}
		}

		/// <summary>
		///Gets / sets the way that single nodes can be moused-over and selected
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(false)]
		[LocalizedDescription("LD_UltraWebTree_P_FullNodeSelect")]
		public bool FullNodeSelect
		{
			get{return rp.FullNodeSelect;}
			set{rp.FullNodeSelect = value;}
		}


		/// <summary>
		///Gets / sets merge properties for styles
		/// </summary>
		[LocalizedDescription("LD_MergeStyles")]
		[DefaultValue(true)]
		[LocalizedCategory("LC_Styles")]
		public bool MergeStyles
		{
			get{return rp.MergeStyles;}
			set{rp.MergeStyles = value;}
		}

		/// <summary>
		/// Gets/Sets whether the node label can be edited
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraWebTree_M_Editable")]
		[DefaultValue(false)]
		public bool Editable
		{
			get{return rp.Editable;}
			set
			{
				// Editing needs selection, so setting Editable to true also turns on Selectable.
				// Setting it to false leaves Selectable as it is.
				rp.Editable = value;
				// if editable is on make sure that
				// selectable is as well
				//
				if (value)
					rp.Selectable = true;
			}
		}

		/// <summary>
		/// Gets/Sets whether a node is selectable
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraWebTree_P_Selectable")]
		[DefaultValue(true)]
		public bool Selectable
		{
			get{return rp.Selectable;}
			set{rp.Selectable = value;}
		}

		/// <summary>
		///Gets / sets the command events that can generate a post back
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraWebTree_P_AutoPostBackFlags")]
		[TypeConverter( typeof(ExpandableObjectConverter) )]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		public WebTreeAutoPostback AutoPostBackFlags
		{
			get
			{
				if (this.autoPostBackFlags == null)
				{
					this.autoPostBackFlags = new WebTreeAutoPostback();
					// A flags object created after tracking has started must begin tracking too,
					// or its changes would not be saved.
					if (this.IsTrackingViewState)
						((IStateManager)this.autoPostBackFlags).TrackViewState();
				}
				return this.autoPostBackFlags;
			}
			set
			{
				this.autoPostBackFlags = value;
			}
		}

		/// <summary>
		/// Indicates whether the events automatically post the form
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraWebTree_P_AutoPostBack")]
		[DefaultValue(false)]
		public bool AutoPostBack
		{
			get
			{
				return rp.AutoPostBack;
			}
			set
			{
				rp.AutoPostBack = value;
			}
		}


		/// <summary>
		/// Indicates whether the nodenames are rendered as anchors
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraWebTree_P_RenderAnchors")]
		[DefaultValue(false)]
		public bool RenderAnchors
		{
			get
			{
				return rp.RenderAnchors;
			}
			set
			{
				rp.RenderAnchors = value;
			}
		}

		/// <summary>
		///Gets / sets selected node. Can be set to DB bound node during post-back events.
		/// </summary>
		[LocalizedDescription("LD_UltraWebTree_P_SelectedNode")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Node SelectedNode
		{
			get
			{
				return rp.SelectedNode;
			}
			set
			{
				rp.SelectedNode = value;
			}
		}

		/// <summary>
		///Gets / sets the image used in place of "expand" nodes if their Image is not set
		/// </summary>
		[
		DefaultValue("ig_treePlus.gif"),
		LocalizedCategory("LC_Images"),
		LocalizedDescription("LD_UltraWebTree_P_ExpandImage"),
		Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		UrlProperty,
		Browsable(false)
		]
		public string ExpandImage
		{
			get{return rp.ExpandImage;}
			set
			{
				rp.ExpandImage = value;
			}
		}

		/// <summary>
		/// Indicates whether the ExpandImage should be serialized.  
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeExpandImage()
		{
			return false;
		}
	
		/// <summary>
		///Gets / sets the image used in place of "collapse' nodes if their Image is not set
		/// </summary>
		[LocalizedCategory("LC_Images")]
		[Browsable(false)]
		[LocalizedDescription("LD_UltraWebTree_P_CollapseImage")]
		[Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[UrlProperty]
		[DefaultValue("ig_treeMinus.gif")]
		public string CollapseImage
		{
			get
			{
				return rp.CollapseImage;
			}
			set
			{
				rp.CollapseImage = value;
			}
		}

		/// <summary>
		/// Indicates whether the CollapseImage should be serialized.  
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeCollapseImage()
		{
			return false;
		}
	
		///<summary>
		/// Gets / sets the image directory that is used by the client cript to create provide the full url of various
		/// server provided images
		///</summary>
		[LocalizedCategory("LC_Images")]
		[UrlProperty]
		[LocalizedDescription("LD_UltraWebTree_P_ImageDirectory")]
		[DefaultValue("")]
		public string ImageDirectory
		{
			get{return rp.ImageDirectory;}
			set
			{
				rp.ImageDirectory = value;
			}
		}

		/// <summary>
		/// Returns Image Directory
		/// </summary>
		/// <returns></returns>
		public string ImageDirectoryResolved()
		{
			return this.WebAgent.ImageDirectoryResolved();
		}


		///<summary>
		/// Gets / sets the image to be displayed in the background of the control
		///</summary>
		[LocalizedCategory("LC_Images")]
		[UrlProperty]
		[LocalizedDescription("LD_BackImageUrl")]
		[Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Browsable(false)]
		public string BackImageUrl
		{
			get
			{
				return this.rp.treeImages.BackgroundImage.Url;
			}
			set
			{
				this.rp.treeImages.BackgroundImage.Url = value;
			}
		}

		/// <summary>
		/// Indicates whether the BackImageUrl should be serialized.  
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeBackImageUrl()
		{
			return false;
		}
		


		/// <summary>
		/// Gets / sets an optional item class that defines the formatting of the default node <anchor /> tags
		/// </summary>
		[
		Obsolete("Deprecated. Should not be used.  Use NodeStyle instead", false),
		LocalizedCategory("LC_CSS Classes"),
		LocalizedDescription("LD_UltraWebTree_P_DefaultItemClass"),
		EditorBrowsable( EditorBrowsableState.Never ),
		Browsable( false ),
		Editor( typeof( ClassUIEditor ), typeof( System.Drawing.Design.UITypeEditor ) ),
		DefaultValue( "" )
		]
		public string DefaultItemClass
		{
			get
			{
				return rp.DefaultItemClass;
			}
			set
			{
				rp.DefaultItemClass = value;
			}
		}

		/// <summary>
		/// Gets / sets an optional item class that defines the formatting of the node edits if needed
		/// </summary>
		[
		LocalizedCategory("LC_CSS Classes"),
		LocalizedDescription("LD_UltraWebTree_P_NodeEditClass"),
		Obsolete("Deprecated. Should not be used.  Use EditNodeStyle instead", false),
		EditorBrowsable( EditorBrowsableState.Never ),
		Browsable( false ),
		Editor( typeof ( ClassUIEditor ), typeof( System.Drawing.Design.UITypeEditor ) )
		]
		public string NodeEditClass
		{
			get
			{
				return rp.NodeEditClass;
			}
			set
			{
				rp.NodeEditClass = value;
			}
		}


		/// <summary>
		///Gets / sets the image used in place of nodes if their Image is not set
		/// </summary>
		[
		LocalizedCategory("LC_Images"),
		LocalizedDescription("LD_UltraWebTree_P_DefaultImage"),
		Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		Browsable(false),
		UrlProperty
		]
		public string DefaultImage
		{
			get{return rp.DefaultImage;}
			set
			{
				rp.DefaultImage = value;
			}
		}

		/// <summary>
		///Gets / sets the image used to highlight selected nodes if their selected image isn't set
		/// </summary>
		[LocalizedDescription("LD_UltraWebTree_P_DefaultSelectedImage")]
		[LocalizedCategory("LC_Images")]
		[Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[UrlProperty]
		[Browsable(false)]
		public string DefaultSelectedImage
		{
			get{return rp.TreeProps.DefaultSelectedImage;}
			set
			{
				rp.TreeProps.DefaultSelectedImage = value;
			}
		}

		/// <summary>
		///Gets / sets the main cascaded style sheet class used to format the web tree
		/// </summary>

		[
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_UltraWebTree_P_CSSClass"),
		Editor( typeof( ClassUIEditor ), typeof( System.Drawing.Design.UITypeEditor ) )
		]
		public string CssClass
		{
			get
			{
				return rp.CssClass;
			}
			set
			{
				rp.CssClass = value;
			}

		}


		/// <summary>
		/// Gets / sets the Cascaded Stylesheet class to use when a node is selected
		/// </summary>
		[Obsolete("Deprecated. Should not be used. Use SelectedNodeStyle instead", false),
			LocalizedCategory("LC_CSS Classes"),
			EditorBrowsable(EditorBrowsableState.Never),
			Browsable(false),
			Editor( typeof( ClassUIEditor ), typeof( System.Drawing.Design.UITypeEditor ) ),
			DefaultValue( "" ),
		LocalizedDescription("LD_UltraWebTree_P_HiliteClass")]
		public string HiliteClass
		{
			get
			{
				return rp.HiliteClass;
			}
			set
			{
				rp.HiliteClass = value;
			}
		}

		/// <summary>
		/// Gets / sets the Cascaded Stylesheet class to use when a node is moused-over
		/// </summary>
		[
		LocalizedCategory("LC_CSS Classes"),
		LocalizedDescription("LD_UltraWebTree_P_HoverClass"),
		Obsolete("Deprecated. Should not be used.  Use HoverNodeStyle instead", false),
		EditorBrowsable( EditorBrowsableState.Never ),
		Browsable( false ),
		Editor( typeof( ClassUIEditor ), typeof( System.Drawing.Design.UITypeEditor ) )
		]
		public string HoverClass
		{
			get
			{
				return rp.HoverClass;
			}
			set
			{
				rp.HoverClass = value;
			}
		}

		/// <summary>
		///Gets / sets the Cascaded Stylesheet class used to render root nodes of islands
		/// </summary>
		[
		Browsable(false),
		LocalizedCategory("LC_CSS Classes"),
		LocalizedDescription("LD_UltraWebTree_P_DefaultIslandClass"),
		Obsolete("Deprecated. Should not be used.  Use IslandStyle instead", false),
		EditorBrowsable( EditorBrowsableState.Never ),
		Editor( typeof( ClassUIEditor ), typeof( System.Drawing.Design.UITypeEditor ) ),
		DefaultValue( "" )
		]
		public string DefaultIslandClass
		{
			get
			{
				return rp.DefaultIslandClass;
			}
			set
			{
				rp.DefaultIslandClass = value;
			}
		}
	
		/// <summary>
		///Gets / sets the URL of the file from which to read the hierarchical tree structure.
		///Can be used to override any nodes set in the Nodes collection or added by code at runtime.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_UltraWebTree_P_FileUrl")]
		[Editor(typeof(UrlEditor), typeof(UITypeEditor))]
		[Browsable(true)]
		public string FileUrl
		{
			get
			{
				return this.fileUrl;
			}
			set
			{
				// The path is resolved against this control when it is assigned.
				this.fileUrl = this.ResolveClientUrl(value);
			}
		}


		/// <summary>
		/// Indicates whether the node key should be look up on the client
		/// </summary>
		[DefaultValue(false)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_DataKeyOnClient")]
		public bool DataKeyOnClient
		{
			get
			{
				return rp.DataKeyOnClient;
			}
			set
			{
				rp.DataKeyOnClient = value;
			}
		}



		/// <summary>
		///Gets / sets whether to read styles and / or items when reading the treeview from a file
		/// </summary>
		[DefaultValue(typeof(Infragistics.WebUI.UltraWebNavigator.FileFlags), "StylesAndItems")]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_UltraWebTree_P_FileFlags")]
		public FileFlags FileFlags
		{
			get{return fileFlags;}
			set
			{
				fileFlags = value;
			}
		}

		/// <summary>
		///Gets / sets the URL to the XSL file, if any, that is used to transform the source xml before it is read
		/// </summary>
		[LocalizedDescription("LD_UltraWebTree_P_XslFile")]
		[Editor(typeof(UrlEditor), typeof(UITypeEditor))]
		[LocalizedCategory("LC_Data")]
		[DefaultValue("")]
		public string XslFile
		{
			get
			{
				return this.xslFile;
			}
			set
			{
				this.xslFile = this.ResolveClientUrl(value);
			}
		}

		///<summary>
		/// Gets / sets the client side JavaScript files used by UltraWebTree.
		///</summary>
		[LocalizedCategory("LC_JavaScript_Files")]
		[LocalizedDescription("LD_UltraWebTree_P_JavaScriptFilename")]
		[DefaultValue("")]
		public string JavaScriptFilename
		{
			get
			{
				return rp.TreeProps.JavaScriptFileName;
			}
			set
			{
				// Old file names resolve to the default file name.
				if (value == "/ig_scripts2/ig_webtree2.js" ||
					value == "/ig_common/WebNavigator3/ig_webtree.js")
					this.rp.TreeProps.JavaScriptFileName = UltraWebTree.JavaScriptFileNameDefault;
				else
					this.rp.TreeProps.JavaScriptFileName = value;
			}
		}

		
		///<summary>
		/// Gets / sets the common client side JavaScript files used by WebNavigator.
		///</summary>
		[LocalizedCategory("LC_JavaScript_Files")]
		[Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[FileEditorType(FileTypes.JavaScript)]
		[DefaultValue("")]
		[LocalizedDescription("LD_UltraWebTree_P_JavaScriptFileNameCommon2")]
		public string JavaScriptFileNameCommon
		{
			get
			{
				return rp.JavaScriptFileNameCommon;
			}
			set
			{
				rp.JavaScriptFileNameCommon = value;
			}
		}


		/// <summary>
		/// Gets / sets the target browser that should be used to determine
		/// the default rendering and behavior
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTree_P_BrowserTarget")
			, LocalizedCategory("LC_Behavior")
			, DefaultValue( typeof(Infragistics.WebUI.UltraWebNavigator.BrowserTarget), "Auto" )
			, Browsable(false)
			, Obsolete( "Deprecated. Should not be used. Uplevel browsers only are supported - IE 5.5 and higher etc...", false ) ]
		public BrowserTarget BrowserTarget
		{
			get
			{
				return rp.ProjectProps.BrowserTarget;
			}
			set
			{
				rp.ProjectProps.BrowserTarget = value;
			}
		}
		
		/// <summary>
		/// Gets / sets the space between each node level
		/// </summary>
		[ LocalizedDescription("LD_UltraWebTree_P_Indentation")
		, LocalizedCategory("LC_Appearance")
		]
		public int Indentation
		{
			get { return this.rp.Indentation; }
			set { this.rp.Indentation = value; }
		}
	#endregion
	#region methods
		/// <summary>
		///Initializes the default styles
		/// </summary>
		public void InitializeDefaultStyles()
		{
			if (!this.agent.EnableAppStylingResolved)
				rp.InitializeDefaultTreeStyles();
		}

		

		/// <summary>
		///Clears all nodes from the collection
		/// </summary>
		public void ClearAll()
		{
			rp.Nodes.Clear();
		}

		/// <summary>
		///Resets control and sub-collections
		/// </summary>
		public void Reset()
		{
			rp.Style.Reset();
			this.Nodes.Clear();
			this.Styles.Clear();
			this.Levels.Clear();
		}

		/// <summary>
		///Expands all nodes in the treeview
		/// </summary>
		public void ExpandAll()
		{
			expandChildren(this.Nodes);
		}

		private void expandChildren(Nodes nodes)
		{
			// Only nodes that have children recurse, so leaves end the walk.
			int count = nodes.Count;
			for (int i = 0; i < count; i++)
			{
				Node node = nodes[i];
				node.Expanded = true;
				if (node.FirstNode != null)
					expandChildren(node.Nodes);
			}
		}

		/// <summary>
		///Collapses all nodes in the treeview
		/// </summary>
		public void CollapseAll()
		{
			collapseChildren(this.Nodes);
		}

		private void collapseChildren(Nodes nodes)
		{
			int count = nodes.Count;
			for (int i = 0; i < count; i++)
			{
				Node node = nodes[i];
				node.Expanded = false;
				if (node.FirstNode != null)
					collapseChildren(node.Nodes);
			}
		}

		/// <summary>
		///Find a node with matching text in tag strings
		/// </summary>
		public Node Find(string text, bool caseSensitive)
		{
			return this.Nodes.Search(text, null, null, caseSensitive);
		}

		/// <summary>
		///Find a node with matching data tag
		/// </summary>
		public Node Find(Object dataTag)
		{
			return this.Nodes.Search(null, dataTag, null, false);
		}

		/// <summary>
		///Find a node with matching text in tag strings starting
		/// with the node after the node identified
		/// </summary>
		public Node FindNext(Node startAfterNode, string text, bool caseSensitive)
		{
			return this.Nodes.Search(text, null, startAfterNode, caseSensitive);
		}

		/// <summary>
		///Find a node with matching data tag starting with the node after the node identified
		/// </summary>
		public Node FindNext(Node startAfterNode, Object dataTag)
		{
			return this.Nodes.Search(null, dataTag, startAfterNode, false);
		}

		/// <summary>
		///Gets the enumerator
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return new NodeEnumerator(this);
		}

		/// <summary>
		///Find a node with a matching Url string
		/// </summary>
		/// <param name="Url">Node's Url</param>
		/// <param name="CaseSensitive">True for case sensitive comparison</param>
		/// <returns>Node with matching Url or null if no match</returns>
		public Node FindByTargetURL(string Url, bool CaseSensitive)
		{
			return this.Nodes.SearchByTargetURL(Url, null,  CaseSensitive);
		}
		#endregion
		#region Technical

		/// <summary>
		/// Returns the appropriate NavBase object, based on the client browser
		/// </summary>
		private NavRendererBase getRenderer()
		{
			// Without a site, or at design time, the DHTML renderer is always used.
			if (this.Site == null || (this.Site != null && this.Site.DesignMode))
			{
				renderer = new RenderDhtmlTree(rp);
				return renderer;
			}

			String browserType = this.Page.Request.Browser.Browser;
			String browserVersion =  this.Page.Request.Browser.Version;
			String[] version = browserVersion.Split('.');

			if (this.BrowserTarget == BrowserTarget.DownLevel)
			{
				rp.Browser = "Nav4";
				if (this.WebTreeTarget == WebTreeTarget.HierarchicalTree)
					renderer = new RenderDownLevelTree( rp );
				else
					renderer = new RenderDownLevelClassicTree( rp );
			}
			else if (this.BrowserTarget == BrowserTarget.UpLevel)
			{
				renderer = new RenderDhtmlTree( rp );

				if (browserType == "Netscape")
					rp.Browser = "Nav6";
			}
			else // Auto
			{
				// A version string that cannot be parsed leaves the major version at 0, so the
				// browser is treated as down-level.
				int majorVersion = 0;
				try
				{
					if (version.Length > 0)
						majorVersion = Convert.ToInt32(version[0]);
				}
				catch(InvalidCastException)
				{}
				catch (System.FormatException)
				{}
		
				if (browserType == "IE")
				{
					if (majorVersion > 4)
						renderer = new RenderDhtmlTree( rp );
					else
					{
						if (this.WebTreeTarget == WebTreeTarget.HierarchicalTree)
							renderer = new RenderDownLevelTree( rp );
						else if (this.WebTreeTarget == WebTreeTarget.ClassicTree)
							renderer = new RenderDownLevelClassicTree( rp );
						rp.Browser = "Nav4";
					}
				}
				else if (browserType == "Netscape")
				{
					if (majorVersion > 4)
					{
						rp.Browser = "Nav6";
						renderer = new RenderDhtmlTree( rp );
					}
					else
					{
						rp.Browser = "Nav4";
						if (this.WebTreeTarget == WebTreeTarget.HierarchicalTree)
							renderer = new RenderDownLevelTree( rp );
						else if (this.WebTreeTarget == WebTreeTarget.ClassicTree)
							renderer = new RenderDownLevelClassicTree( rp );
						rp.Browser = "Nav4";
					}
				}
				else  // other browser type
				{
					if (this.WebTreeTarget == WebTreeTarget.HierarchicalTree)	
						renderer = new RenderDownLevelTree( rp );
					else if (this.WebTreeTarget == WebTreeTarget.ClassicTree)
						renderer = new RenderDownLevelClassicTree( rp );
				}
			}
			return renderer;
		}

		///<summary>
		///</summary>
		[Obsolete( "Deprecated. Should not be used." )]
		public void PreRenderTree(object sender, System.EventArgs e)
		{
			OnPreRender(e);
		}

		/// <summary>
		/// Raises the prerender event
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);

			rp.UniqueID = this.UniqueID;
			rp.CleanName();
			rp.webTree = this;
			rp.owner = this;

			string browserType=  this.Page.Request.Browser.Browser;
			String browserVersion =  this.Page.Request.Browser.Version;
			String[] version = browserVersion.Split('.');

			// Make sure we don't blow up if attempting to do a conversion to an un-convertable character
			int majorVersion = 0, minorVersion = 0;
			try
			{
				if (version.Length > 0)
					majorVersion = Convert.ToInt32(version[0]);
				if (version.Length > 1)
					minorVersion = Convert.ToInt32(version[1]);
			}
			catch(InvalidCastException)
			{}
			catch (System.FormatException)
			{}	
				
			// IE 5.1 is always forced to the hierarchical tree layout.
			if (browserType == "IE" &&
				majorVersion == 5 )
			{
				if (minorVersion == 1)
					this.WebTreeTarget = WebTreeTarget.HierarchicalTree;
			}

			// Call getRenderer if there is no cached one yet
			//
			if (this.renderer == null)
				this.renderer = this.getRenderer();

			// Call this first so that it has a chance to update the style info's in the
			// server side's RenderProps object.
			//
			this.WebAgent.HandleAppStylingPreRender();

			if (AutoPostBack)
			{
				// With AutoPostBack every event posts back. Otherwise an event posts back only
				// when a handler is attached, and for most events also when its AutoPostBackFlags
				// flag is set. Click, selection and DemandLoad need only a handler.
				rp.FireNodeDroppedEvent = true;
				rp.FireNodeChangedEvent = true;
				rp.FireNodeClickedEvent = true;
				rp.FireNodeExpandedEvent = true;
				rp.FireNodeCollapsedEvent = true;
				rp.FireNodeSelectionChangedEvent = true;
				rp.FireNodeCheckedEvent = true;
				rp.FireDemandLoadEvent = true;
			}
			else
			{
				if (NodeDroppedEvent != null && AutoPostBackFlags.NodeDropped)
					rp.FireNodeDroppedEvent = true;
				else
					rp.FireNodeDroppedEvent = false;
				if (NodeChangedEvent != null && AutoPostBackFlags.NodeChanged)
					rp.FireNodeChangedEvent = true;
				else
					rp.FireNodeChangedEvent = false;
				if (NodeClickedEvent != null)
					rp.FireNodeClickedEvent = true;
				else
					rp.FireNodeClickedEvent = false;
				if (NodeExpandedEvent != null && AutoPostBackFlags.NodeExpanded )
					rp.FireNodeExpandedEvent = true;
				else
					rp.FireNodeExpandedEvent = false;
				if (NodeCollapsedEvent != null && AutoPostBackFlags.NodeCollapsed)
					rp.FireNodeCollapsedEvent = true;
				else
					rp.FireNodeCollapsedEvent = false;
				if (NodeSelectionChangedEvent != null)
					rp.FireNodeSelectionChangedEvent = true;
				else
					rp.FireNodeSelectionChangedEvent = false;
				if (NodeCheckedEvent != null && AutoPostBackFlags.NodeChecked)
					rp.FireNodeCheckedEvent = true;
				else
					rp.FireNodeCheckedEvent = false;
				if (DemandLoadEvent != null)
					rp.FireDemandLoadEvent = true;
				else
					rp.FireDemandLoadEvent = false;
			}


			// The control registers for both postback events and postback data on every request,
			// so client state is always read back.
			this.Page.RegisterRequiresRaiseEvent(this);

			this.Page.RegisterRequiresPostBack(this);

			// Register common script block
			//
			Infragistics.WebUI.Shared.Util.ClientScript.RegisterCommonScriptResource(this, this.Page, rp.JavaScriptFileNameCommon);
			Infragistics.WebUI.Shared.Util.ClientScript.ResolveAndRegisterClientScriptInclude(
				UltraWebTree.JavaScriptFileNameDefault,
				UltraWebTree.JavaScriptFileNameDefault,
				this.JavaScriptFilename,
				"ig_webtree.js",
				this,
				"IGWebTreeScript",
				typeof(UltraWebTree));

			// Register client script functions
			//
			this.Page.ClientScript.GetPostBackEventReference(this, "");

			string sGeneralJS = this.renderer.RenderGeneralJavaScript();
			this.Page.ClientScript.RegisterClientScriptBlock(typeof(UltraWebTree), "IGServerTreeJS", sGeneralJS);
			if (Expandable)
			{
				// The ancestors of the selected node are expanded so that the selection is visible
				// when the page renders.
				Node selected = this.SelectedNode;
                
				if (selected != null)
				{
					selected = (Node)selected.Owner;
					while (selected != null)
					{
						selected.Expanded = true;
						selected = (Node)selected.Owner;
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Renders web tree to the specified writer.
		/// </summary>
		protected override void Render(HtmlTextWriter output)
		{
			rp.Client = new Infragistics.WebUI.WebControls.ClientMachine(this);

			if (this.Site != null && this.Site.DesignMode)
				rp.DesignMode = true;

			// shared used only by design-time ControlStyle
			rp.owner = this;

			if (rp.UniqueID == null || rp.UniqueID.Length == 0)
			{
				rp.UniqueID = this.UniqueID;
				rp.CleanName();
			}
			// support for rendering design-time data in the designer
			if (rp.DesignMode)
			{
				// reset to defaults in RP when editor wipes out data
				//
				if (rp.CollapseImage == null || rp.CollapseImage.Length == 0)
					rp.CollapseImage = "ig_treeMinus.gif";
			
				if (rp.ExpandImage == null || rp.ExpandImage.Length == 0)
					rp.ExpandImage = "ig_treePlus.gif";


				// clear and re-set collection control reference in RP every time
				// we are rendering in design mode
				rp.Nodes.setReferences( null );
				rp.Nodes.setControl( this );
			}
			// set the renderer
			if (renderer == null || rp.DesignMode)
			{
				renderer = this.getRenderer();
			}

			rp.Style.Cursor = this.Cursor;
			rp.Enabled = Enabled;
			rp.Visible = Visible;

			// Turn-off support for viewstate if not needed
			rp.enableViewState = EnableViewState;

			rp.Left = this.Attributes.CssStyle["LEFT"];
			rp.Top = this.Attributes.CssStyle["TOP"];
			rp.Position = this.Attributes.CssStyle["POSITION"];

			// If we have a web crawler then opt to render
			// anchors on the server but we should only do this if not
			// in design time.
			//
			if (!rp.DesignMode)
			{
				bool isCrawler = Infragistics.WebUI.WebControls.ClientMachine.IsWebCrawler(this.Page);
 
				// Crawlers get server-rendered anchors so that links can be followed without
				// script.
				if (isCrawler && rp.TreeProps.enableCrawlerDetection)
					rp.RenderAnchors = true;
			}

			// HandleInitRender can return a different writer, so the rest of rendering uses the
			// returned one.
			output = this.WebAgent.HandleInitRender(output);

			// Call this after HandleInitRender
			this.WebAgent.HandleAppStylingRender(output);
			
			renderer.Render(output);

			// Perform post render operations as appropriate
			this.WebAgent.HandlePostRender();
		}

		#region State Management

		/// <summary>
		/// Starts tracking view state changes of the control and its sub objects.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			
			((IStateManager)rp).TrackViewState();

			((IStateManager)DataBindings).TrackViewState();
		}

		/// <summary>
		/// Saves any state that was modified after the TrackViewState method was invoked
		/// </summary>
		/// <returns></returns>
		protected override object SaveViewState()
		{
			// populate state when expanded to certain depth
			//
			if (InitialExpandDepth >= 1 && !this.Page.IsPostBack)
			{
				int depthExpanded = InitialExpandDepth - 1;
				foreach (Node node in this)
					if (node.Level <= depthExpanded)
						node.Expand(false);
			}

			// Save identifier for selected node
			if (this.SelectedNode != null)
			{
				// The selection is stored as a path id and resolved again in LoadViewState,
				// because the node object does not survive between requests.
				string nodeId = this.SelectedNode.GetIdString();
				this.ViewState[ "SelectedNode" ] = nodeId;
			}
			else
				this.ViewState[ "SelectedNode" ] = null;

			object baseState =  base.SaveViewState();
			object rpState = ((IStateManager)rp).SaveViewState();
			object bindingState = ((IStateManager)DataBindings).SaveViewState();
			// The state is a three-element array: base, render properties, bindings. LoadViewState
			// rejects any other length. Binding state alone does not cause anything to be saved.
			if (baseState != null || rpState != null)
			{
				object[] allStates = new object[3];
				allStates[0] = baseState;
				allStates[1] = rpState;
				allStates[2] = bindingState;
			
				return allStates;
			}
			return null;
		}

		/// <summary>
		/// Restores state that was saved in the last SaveViewState() call
		/// </summary>
		/// <param name="savedState">A reference to the previously saved viewstate or null if none exists</param>
		protected override void LoadViewState(object savedState)
		{
			object baseState = null;

			if (savedState != null)
			{
				object[] allStates = (object[])savedState;
				if (allStates.Length != 3)
					throw new ArgumentException(SR.GetString("InvalidViewState"));
				baseState = allStates[0];				
			}
			base.LoadViewState(baseState);

			if (savedState != null && ((object[])savedState)[1]!=null)			
				((IStateManager)rp).LoadViewState(((object[])savedState)[1]);

			if (savedState != null && ((object[])savedState)[2]!=null)			
				((IStateManager)DataBindings).LoadViewState(((object[])savedState)[2]);				


			// After state is loaded, the nodes point back to this control again, before the
			// selection is resolved through GetNodeFromId.
			rp.Nodes.setControl( this );

			// Assign data bound tree to rp field
			dataBinding.rp = rp;

			// Assign selected node
			object selectedNodeObject = this.ViewState[ "SelectedNode" ];
			if (selectedNodeObject!=null)
			{
				string nodeId = (string)selectedNodeObject;
				if (nodeId!=null && nodeId.Length>0)
				{
					Node node = this.GetNodeFromId( nodeId );
					SelectedNode = node;
				}
			}
		}

		#endregion
		#region DataBinding

		/// <summary>
		/// Gets or sets the data source that the web tree binds to and uses to retrieve
		/// its list of data items.
		/// </summary>
		[
		LocalizedCategory("LC_Data"),
		LocalizedDescription("LD_UltraWebTree_P_DataSource"),
		DefaultValue((string)null),
		Browsable(false)
		]
		public override object DataSource
		{  
			get
			{
				if (dataSource != null)
					return dataSource;

				return base.DataSource;
			}
			set
			{
				// record original datasource assignment separately because base returns XmlDataDocumentDataSourceView when setting XmlDataDocument
				if (value == null || value is IHierarchicalDataSource || value is IDataSource || value is IHierarchicalEnumerable)
				{
					dataSource = null;
					base.DataSource = value;
					return;
				}
				dataSource = value;
			}
		}



		/// <summary>
		///Reads a file in xml format into the treeview based on assigned FileFlags
		///</summary>
		///<remarks> 
		/// XML Schema
		/// <ul>
		/// <li><b><WebTree /></b></li>
		/// <li><b><WebTree></WebTree></b></li>
		/// <li><b><WebTree Name="WebTree"> ... </WebTree></b></li>
		/// <li><b><WebTree Text="Root Node"> ... </WebTree></b></li>
		/// <li><b><WebTree Name="WebTree" Text="Root Node"> ... </WebTree></b></li>
		/// </ul>
		///</remarks>
		public void  ReadXmlFile(string filename,bool bReadData,bool bReadStyles)
		{
			// The path is read relative to the application's physical root. The process-wide
			// current directory is changed under the menu's lock and restored even when the read
			// throws.
			lock (UltraWebMenu.workingDirectoryLock)
			{
			string fileString = "";

			//save current directory
			string physicalPath = this.Page.Request.ServerVariables["APPL_PHYSICAL_PATH"];
			string curDir = System.IO.Directory.GetCurrentDirectory();

			System.IO.Directory.SetCurrentDirectory(physicalPath);
			fileString += filename;

			try
			{
				XmlTextReader root = new XmlTextReader(fileString);

				ReadXmlText(root,bReadData,bReadStyles);

				root.Close();
			}
			catch(Exception e)
			{
				// Suppress exceptions at design time
				if (this.Page.Site == null || !this.Page.Site.DesignMode)
				{
					// At run time the error is re-thrown with its message only. At design time it
					// is swallowed.
					throw new Exception(e.Message);
				}
			}
			finally
			{
				//restore current directory.  Avoids side effects...
				if (curDir.Length>0) System.IO.Directory.SetCurrentDirectory(curDir);
			}
			}
		}


		///<summary>
		///Reads xml stream into the treeview based on assigned FileFlags
		///</summary>
		///<remarks> 
		/// XML Schema
		/// <ul>
		/// <li><b><WebTree /></b></li>
		/// <li><b><WebTree></WebTree></b></li>
		/// <li><b><WebTree Name="WebTree"> ... </WebTree></b></li>
		/// <li><b><WebTree Text="Root Node"> ... </WebTree></b></li>
		/// <li><b><WebTree Name="WebTree" Text="Root Node"> ... </WebTree></b></li>
		/// </ul>
		///</remarks>
		public void ReadXmlString(string xmlString, bool bReadData, bool bReadStyles)
		{
			XmlDocument root = new XmlDocument();
			// With no resolver, no external entities are loaded from the string.
			root.XmlResolver = null;
			root.LoadXml(xmlString);
			ReadXmlDoc(root,bReadData,bReadStyles);
		}


		///<summary>
		///Reads xml stream into the treeview based on assigned FileFlags
		///</summary>
		///<remarks> 
		/// XML Schema
		/// <ul>
		/// <li><b><WebTree /></b></li>
		/// <li><b><WebTree></WebTree></b></li>
		/// <li><b><WebTree Name="WebTree"> ... </WebTree></b></li>
		/// <li><b><WebTree Text="Root Node"> ... </WebTree></b></li>
		/// <li><b><WebTree Name="WebTree" Text="Root Node"> ... </WebTree></b></li>
		/// </ul>
		///</remarks>
		public int ReadXmlText(XmlTextReader xmlReader, bool bReadData, bool bReadStyles)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(xmlReader);

			int rootNodes = ReadXmlDoc(doc,bReadData,bReadStyles);

			return rootNodes;
		}

		///<summary>
		///Reads xml stream into the treeview based on assigned FileFlags
		///</summary>
		///<remarks> 
		/// XML Schema
		/// <ul>
		/// <li><b><WebTree /></b></li>
		/// <li><b><WebTree></WebTree></b></li>
		/// <li><b><WebTree Name="WebTree"> ... </WebTree></b></li>
		/// <li><b><WebTree Text="Root Node"> ... </WebTree></b></li>
		/// <li><b><WebTree Name="WebTree" Text="Root Node"> ... </WebTree></b></li>
		/// </ul>
		///</remarks>
		public int ReadXmlDoc(XmlDocument xmlDoc, bool bReadData,bool bReadStyles)
		{
			XmlRead read = new XmlRead();
				
			return read.ReadXmlDoc(bReadData,bReadStyles,xmlDoc, rp.projectProps,rp);
		}


		///<summary>
		///Transforms, using xsl fileUrl, the stream and reads the output into the treeview
		///</summary>
		///<remarks>
		/// XML Schema
		/// <ul>
		/// <li><b><WebTree /></b></li>
		/// <li><b><WebTree></WebTree></b></li>
		/// <li><b><WebTree Name="WebTree"> ... </WebTree></b></li>
		/// <li><b><WebTree Text="Root Node"> ... </WebTree></b></li>
		/// <li><b><WebTree Name="WebTree" Text="Root Node"> ... </WebTree></b></li>
		/// </ul>
		///</remarks>
		public void TransformXmlFileIn(string dataUrl,string xslFile)
		{
			// clear existing nodes
			Nodes.Clear();

			lock (UltraWebMenu.workingDirectoryLock)
			{
			//save current directory
			string physicalPath = this.Page.Request.ServerVariables["APPL_PHYSICAL_PATH"];
			string curDir = System.IO.Directory.GetCurrentDirectory();

			System.IO.Directory.SetCurrentDirectory(physicalPath);
			try
			{
			XmlRead read = new XmlRead();

			//perform read operation
			read.TransformXmlDocIn(xslFile,dataUrl,rp.projectProps,rp);
			}
			finally
			{
			//restore current directory.  Avoids side effects...
			System.IO.Directory.SetCurrentDirectory(curDir);
			}
			}
		}


		///<summary>
		///Writes the treeview to an xml file based on the Styles and Nodes collections
		///</summary>
		///<remarks> 
		/// XML Schema
		/// <ul>
		/// <li><b><WebTree /></b></li>
		/// <li><b><WebTree></WebTree></b></li>
		/// <li><b><WebTree Name="WebTree"> ... </WebTree></b></li>
		/// <li><b><WebTree Text="Root Node"> ... </WebTree></b></li>
		/// <li><b><WebTree Name="WebTree" Text="Root Node"> ... </WebTree></b></li>
		/// </ul>
		///</remarks>
		public void WriteXmlFile(string fileName,bool bWriteData,bool bWriteStyles)
		{
			lock (UltraWebMenu.workingDirectoryLock)
			{
			string physicalPath = this.Page.Request.ServerVariables["APPL_PHYSICAL_PATH"];
			string curDir = System.IO.Directory.GetCurrentDirectory();


			System.IO.Directory.SetCurrentDirectory(physicalPath);

			XmlTextWriter xmlWriter;
			try
			{
			xmlWriter = new XmlTextWriter( fileName, System.Text.Encoding.UTF8 );
				
			WriteXmlText(xmlWriter,bWriteData,bWriteStyles);
			}
			finally
			{
			//restore current directory.  Avoids side effects...
			System.IO.Directory.SetCurrentDirectory(curDir);
			}

			xmlWriter.Close();
			}
		}

		///<summary>
		///Writes an xml string to the treeview based on the Styles and Nodes collections
		///</summary>
		///<remarks> 
		/// XML Schema
		/// <ul>
		/// <li><b><WebTree /></b></li>
		/// <li><b><WebTree></WebTree></b></li>
		/// <li><b><WebTree Name="WebTree"> ... </WebTree></b></li>
		/// <li><b><WebTree Text="Root Node"> ... </WebTree></b></li>
		/// <li><b><WebTree Name="WebTree" Text="Root Node"> ... </WebTree></b></li>
		/// </ul>
		///</remarks>
		public string WriteXmlString(bool bWriteData,bool bWriteStyles)
		{
			XmlDocument tempDoc = new XmlDocument();
			WriteXmlDoc(tempDoc,bWriteData,bWriteStyles);
			return tempDoc.OuterXml;
		}

		///<summary>
		///Writes an xml stream to the treeview based on the Styles and Nodes collections
		///</summary>
		///<remarks> 
		/// XML Schema
		/// <ul>
		/// <li><b><WebTree /></b></li>
		/// <li><b><WebTree></WebTree></b></li>
		/// <li><b><WebTree Name="WebTree"> ... </WebTree></b></li>
		/// <li><b><WebTree Text="Root Node"> ... </WebTree></b></li>
		/// <li><b><WebTree Name="WebTree" Text="Root Node"> ... </WebTree></b></li>
		/// </ul>
		///</remarks>
		public void WriteXmlText(XmlTextWriter xmlWriter,bool bWriteData,bool bWriteStyles)
		{
			XmlDocument tempDoc = new XmlDocument();
			WriteXmlDoc(tempDoc,bWriteData,bWriteStyles);
			tempDoc.WriteTo(xmlWriter);
		}

		///<summary>
		///Fills an xml document with the governing treeview based on the Styles and Nodes collections
		///</summary>
		///<remarks> 
		/// XML Schema
		/// <ul>
		/// <li><b><WebTree /></b></li>
		/// <li><b><WebTree></WebTree></b></li>
		/// <li><b><WebTree Name="WebTree"> ... </WebTree></b></li>
		/// <li><b><WebTree Text="Root Node"> ... </WebTree></b></li>
		/// <li><b><WebTree Name="WebTree" Text="Root Node"> ... </WebTree></b></li>
		/// </ul>
		///</remarks>
		public void WriteXmlDoc(XmlDocument xmlDoc,bool bWriteData,bool bWriteStyles)
		{
			if (this.rp.Name == null || this.rp.Name.Length == 0)
			{
				if(this.Page != null)
				{
					// When the name is empty it is taken from UniqueID with ':' and '$' removed.
					this.rp.Name = this.UniqueID.Replace(":","");
					this.rp.Name = this.rp.Name.Replace("$","");

				}
				else
				{
					this.rp.Name = "Unknown";
				}
			}

			XmlWrite write = new XmlWrite();

			write.WriteXmlDoc(bWriteData,bWriteStyles,xmlDoc, rp.projectProps,rp);
		}

		
		#endregion

		#region Events
		/// <summary>
		///Occurs when a lazily loaded node is being expanded
		///<seealso cref="Infragistics.WebUI.UltraWebNavigator.LoadOnDemand"/>
		/// </summary>
		public event DemandLoadEventHandler DemandLoad
		{
				add
				{
					DemandLoadEvent += value;
				}
				remove
				{
					DemandLoadEvent -= value;
				}
		}


		/// <summary>
		///Occurs when the user clicks a Node
		///</summary>
		public event NodeClickedEventHandler NodeClicked
		{
			add
			{
				NodeClickedEvent += value;
			}
			remove
			{
				NodeClickedEvent -= value;
			}
		}

		/// <summary>
		///Occurs when the user expands a Node
		///</summary>
		public event NodeExpandedEventHandler NodeExpanded
		{
			add
			{
				NodeExpandedEvent += value;
			}
			remove
			{
				NodeExpandedEvent -= value;
			}
		}


		/// <summary>
		///Occurs when the user collapses a Node
		///</summary>
		public event NodeCollapsedEventHandler NodeCollapsed
		{
			add
			{
				NodeCollapsedEvent += value;
			}
			remove
			{
				NodeCollapsedEvent -= value;
			}
		}



		/// <summary>
		///Occurs when the user Changes the Node's Text property
		///</summary>
		public event NodeChangedEventHandler NodeChanged
		{
			add
			{
				NodeChangedEvent += value;
			}
			remove
			{
				NodeChangedEvent -= value;
			}
		}





		/// <summary>
		///Occurs when a node is bound to a data source object
		///</summary>
		public event NodeBoundEventHandler NodeBound
		{
			add
			{
				NodeBoundEvent += value;
			}
			remove
			{
				NodeBoundEvent -= value;
			}
		}



		/// <summary>
		///Occurs when the selected Node changes
		///</summary>
		public event NodeSelectionChangeEventHandler NodeSelectionChanged
		{
			add
			{
				NodeSelectionChangedEvent += value;
			}
			remove
			{
				NodeSelectionChangedEvent -= value;
			}
		}

		/// <summary>
		///Occurs when a node is dropped onto the tree control
		///</summary>
		public event NodeDroppedEventHandler NodeDropped
		{
			add
			{
				NodeDroppedEvent += value;
			}
			remove
			{
				NodeDroppedEvent -= value;
			}
		}


		/// <summary>
		///Occurs when the user adds a new node to the treeview
		///</summary>
		public event NodeAddedEventHandler NodeAdded
		{
			add
			{
				NodeAddedEvent += value;
			}
			remove
			{
				NodeAddedEvent -= value;
			}
		}

		/// <summary>
		///Occurs when the user removes an existing node from the treeview
		///</summary>
		public event NodeRemovedEventHandler NodeRemoved
		{
			add
			{
				NodeRemovedEvent += value;
			}
			remove
			{
				NodeRemovedEvent -= value;
			}
		}


		/// <summary>
		///Occurs when the node is checked or unchecked on the client
		///</summary>
		public event NodeCheckedEventHandler NodeChecked
		{
			add
			{
				NodeCheckedEvent += value;
			}
			remove
			{
				NodeCheckedEvent -= value;
			}
		}

		#endregion // Events

		#region Afordance methods
		/// <summary>
		/// Scrolls the specified node into view
		/// </summary>
		/// <param name="node">The node to scroll into view</param>
		public void ScrollNodeIntoView( Node node )
		{
			rp.scrollNode = node;
		}


		/// <summary>
		/// Returns a reference to the node with the passed id string
		/// </summary>
		/// <param name="address">Id string to lookup</param>
		/// <returns>A Node object</returns>
		public Node GetNodeFromId( string address )
		{
			// A node id is an underscore-separated path of 1-based sibling positions, and element
			// 0 is a prefix that is skipped. Example: "T_2_3" resolves to Nodes[1].Nodes[2]. If
			// any step is out of range or null, the result is null. An id with no underscore
			// returns null without reading any node. Convert.ToInt16 throws on a non-numeric
			// segment or on a value above 32767.
			string[] levelStrings = address.Split('_');
			int len = levelStrings.Length;

			Nodes nodes = this.Nodes;

			Node node = null;
			for ( int i = 1; i < len; i++ )
			{
				// Positions in the id are 1-based, so 1 is subtracted. A segment of "0" gives -1
				// and is rejected by the range test below.
				int index = System.Convert.ToInt16(levelStrings[i]) - 1;

				if ( index < 0 || index > nodes.Count )
				{
					return null;
				}

				node = nodes[ index ];

				if ( node == null )
				{
					return null;
				}

				nodes = node.Nodes;
			}

			return node;
		}
		#endregion // Afordance methods

		#region Raise event methods
		///<summary>
		///Raises the DemandLoad event
		///</summary>
		public virtual void OnDemandLoad(Node node)
		{
			DemandLoadEventHandler handler = DemandLoadEvent;

			if ( null != handler )
				handler( this, new WebTreeNodeEventArgs( node ) );
		}

		///<summary>
		///Raises the NodeClicked event
		///</summary>
		public virtual void OnNodeClicked(Node node)
		{
			NodeClickedEventHandler handler = NodeClickedEvent;

			if ( null != handler )
				handler( this, new WebTreeNodeEventArgs( node ) );
		}

		///<summary>
		///Raises the NodeExpanded event
		///</summary>
		public virtual void OnNodeExpand(Node node)
		{
			NodeExpandedEventHandler handler = NodeExpandedEvent;

			if ( null != handler )
				handler( this, new WebTreeNodeEventArgs( node ) );
		}

		///<summary>
		///Raises the NodeCollapsed event
		///</summary>
		public virtual void OnNodeCollapse(Node node)
		{
			NodeCollapsedEventHandler handler = NodeCollapsedEvent;

			if ( null != handler )
				handler( this, new WebTreeNodeEventArgs( node ) );
		}

		///<summary>
		///Raises the NodeChanged event
		///</summary>
		public virtual void OnNodeChanged(Node node, string oldText)
		{
			NodeChangedEventHandler handler = NodeChangedEvent;

			// Added extra check to make sure the text actually changed
			if ( null != handler && node.Text != null && !node.Text.Equals(oldText) )
				handler( this, new WebTreeNodeEventArgs( node, oldText ) );
		}

		///<summary>
		///Raises the NodeChecked event
		///</summary>
		public virtual void OnNodeChecked(Node node, bool oldChecked)
		{
			NodeCheckedEventHandler handler = NodeCheckedEvent;

			if ( null != handler )
				handler( this, new Infragistics.WebUI.UltraWebNavigator.WebTreeNodeCheckedEventArgs( node, oldChecked ) );
		}

		///<summary>
		///Raises the NodeBound event
		///</summary>
		public virtual void OnNodeBound(Node node)
		{
			NodeBoundEventHandler handler = NodeBoundEvent;

			if ( null != handler )
				handler( this, new WebTreeNodeEventArgs( node, null ) );
		}

		///<summary>
		///Raises the NodeSelectionChanged event
		///</summary>
		public virtual void OnNodeSelectionChanged(Node node)
		{
			NodeSelectionChangeEventHandler handler = NodeSelectionChangedEvent;

			if ( null != handler )
				handler( this, new WebTreeNodeEventArgs( node, null ) );
		}

		///<summary>
		///Raises the NodeDropped event
		///</summary>
		public virtual void OnNodeDropped(Node node, string sourceName, string nodeData)
		{
			NodeDroppedEventHandler handler = NodeDroppedEvent;

			if ( null != handler )
				handler( this, new WebTreeNodeDroppedEventArgs( node, sourceName, nodeData));
		}

		///<summary>
		///Raises the NodeAdded event
		///</summary>
		public virtual void OnNodeAdded(Node node)
		{
			NodeAddedEventHandler handler = NodeAddedEvent;

			if ( null != handler )
				handler( this, new WebTreeNodeEventArgs( node, null ) );
		}

		///<summary>
		///Raises the NodeRemoved event
		///</summary>
		public virtual void OnNodeRemoved(Node node)
		{
			NodeRemovedEventHandler handler = NodeRemovedEvent;
	
			if ( null != handler )
				handler( this, new WebTreeNodeEventArgs( node, null ) );
		}
		#endregion // Raise event methods

		#region IPostBackEventHandler Members

		/// <summary>
		/// Processes postback events for the nodes of the tree.
		/// </summary>
		/// <param name="eventArgument">The event argument as established on the client.</param>
		public void RaisePostBackEvent(string eventArgument)
		{
			if (eventArgument == null)
				return;

			// The argument has the form "nodeId:Action", and Dropped adds source and data as
			// ":source:data". Fewer than two parts, or an id that does not resolve, is ignored.
			string[] parts = eventArgument.Split( ':' );

			if (parts == null)
				return;

			if ( parts.Length < 2 )
			{
				return;
			}

			// Get the Node
			Node node = GetNodeFromId( parts[ 0 ] );

			if ( null == node )
			{
				return;
			}

			if (parts[1] == "Edit")
			{
				return;
			}
			else if (parts[1] == "Clicked")
			{
				SelectedNode = node;

				OnNodeClicked( node );
			}
			else if (parts[1] == "Expand")
			{
				if (SingleBranchExpand)
				{

					// With SingleBranchExpand, every node is collapsed and then the clicked node's
					// ancestors are expanded again, so only one branch stays open.
					CollapseAll();

					Node parent = node.Parent;

					while (parent != null)
					{
						parent.Expanded = true;
						parent = parent.Parent;
					}
				}
				node.Expanded = true;

				OnNodeExpand( node );
			}
			else if (parts[1] == "Collapse")
			{
				// When the selected node lies inside the collapsing node, selection moves to the
				// collapsing node and a click is raised, because the selected node becomes hidden.
				Node selectedNode = this.SelectedNode;

				if (selectedNode != null)
				{
					selectedNode = (Node)selectedNode.Owner;
					while (selectedNode != null)
					{
						if (selectedNode == node)
						{
							this.SelectedNode = node;
							OnNodeClicked(node);
						}
						selectedNode = (Node)selectedNode.Owner;
					}
				}
				node.Expanded = false;

				OnNodeCollapse( node );
			}
			else if (parts[1] == "Checked")
			{
				bool oldChecked = node.Checked;
				node.Checked = true;

				OnNodeChecked( node, oldChecked );
			}
			else if (parts[1] == "Unchecked")
			{
				bool oldChecked = node.Checked;
				node.Checked = false;

				OnNodeChecked( node, oldChecked );
			}
			else if (parts[1] == "DemandLoad")
			{
				if (SingleBranchExpand && node != null)
				{
					CollapseAll();
					node.Expanded = true;
					Node parent = node.Parent;

					while (parent != null)
					{
						parent.Expanded = true;
						parent = parent.Parent;
					}
				}

				if ( LoadOnDemand == Infragistics.WebUI.UltraWebNavigator.LoadOnDemand.Manual )
				{
					OnDemandLoad(node);
				}
			}
			else if (parts[1] == "Dropped")
			{
				// A Dropped argument indexes parts[2] and parts[3], so it must contain four
				// colon-separated parts. The node data is URL-decoded with the system default
				// encoding.
				string sourceName = parts[ 2 ];
				Encoding unicode = Encoding.Default;
				string nodeData = System.Web.HttpUtility.UrlDecode(parts[3],unicode);

				OnNodeDropped( node, sourceName, nodeData );
			}
		}

		#endregion

		#region IPostBackDataHandler Members

		/// <summary>
		/// Processes postback data for the nodes.
		/// </summary>
		/// <param name="postDataKey"></param>
		/// <param name="values"></param>
		/// <returns></returns>
		public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection values)
		{
			// The client posts its state under the control's UniqueID as URL-encoded XML. Empty or
			// unparsable data reports no change.
			_value = values[ this.UniqueID ];
			if (_value == null || _value.Length == 0)
				return false;

			XmlDocument doc = new XmlDocument();
			// With XmlResolver set to null, no external DTDs or entities are fetched while parsing
			// the posted XML.
			doc.XmlResolver = null;
			try
			{
				doc.LoadXml(System.Web.HttpUtility.UrlDecode(_value, Encoding.Default).Trim());
			}
			catch(System.Exception)
			{
				return false;
			}
			
			if (!doc.HasChildNodes)
				return false;

			xmlPostDataNode = doc;

			// Process DemandLoad data
			if (this.LoadOnDemand == LoadOnDemand.Automatic || this.LoadOnDemand == LoadOnDemand.AutomaticSmartCallbacks)
			{
				// If in automatic mode then we need to call ProcessLoadOnDemandData right
				// away to take care of expanded nodes that may have child nodes added
				// in the postback (e.g. in a DemandLoad event handler) but may not be
				// in viewstate yet.
				//
				ProcessLoadOnDemandData(xmlPostDataNode );
			}

			if (this.LoadOnDemand == LoadOnDemand.Automatic || this.LoadOnDemand == LoadOnDemand.AutomaticSmartCallbacks)
			{
				// Each root node whose id appears in expandList is rebound from the data source.
				for ( int i = 0; i < this.Nodes.Count; i++ )
				{
					string nodeId = this.Nodes[i].GetIdString();

					if (this.expandList != null)
					{
						foreach(String s in this.expandList)
						{
							if (s == nodeId)
								this.BindTopLevelNodes(this.Nodes[ i ], null);
						}
					}

				}
			}

			bDeferPostDataProcessing = false;

			// Without view state the node tree can still be empty at this point. In that case
			// processing is deferred until data binding or RaisePostDataChangedEvent runs.
			if (this.EnableViewState)
			{
				this.ProcessPostData(xmlPostDataNode);
			}
			else
			{
				// No view state. If no nodes exist yet, defer processing of
				// the posted data until the nodes have been created.
				//
				if (this.Nodes.Count > 0)
					this.ProcessPostData(xmlPostDataNode);
				else
					bDeferPostDataProcessing = true;
			}

			return true;
		}




		/// <summary>
		/// Helper method to stream line catching up with on demand expansion
		/// </summary>
		/// <param name="doc"></param>
		private void ProcessLoadOnDemandData(XmlNode doc)
		{
			XmlNode node = doc.FirstChild;

			// Reset expand list
			expandList = new ArrayList();

			if ("WebTree".Equals(node.Name)) 
			{
				ClientStateXmlParser.ProcessXmlData( this, node, this, true, eventList );

				node = node.FirstChild; 
				for (; node!=null; node = node.NextSibling) 
				{
					if ("Nodes".Equals(node.Name)) 
					{
						XmlNode child = node.FirstChild;

						for (; child != null; child = child.NextSibling) 
						{
							foreach ( XmlAttribute attr in child.Attributes )
							{
								if (attr.Name == "Expanded" && attr.Value == "true" )
								{
									// Insert a unique node for each expanded node
									// This enables LoadOnDemand to work with nodes that have their Populated property
									// set to true but in fact the child nodes are not in viewstate yet.

									// strip off "node" prefix
									string nodeId = child.Name;
									int pos = nodeId.IndexOf("_"); 
									expandList.Add(nodeId.Substring(pos));
								}
								// Support for collapsing nodes which had their Populated set to true
								// in the previous request
								else if (this.LoadOnDemand == LoadOnDemand.Automatic || this.LoadOnDemand == LoadOnDemand.AutomaticSmartCallbacks)
								{
									if (attr.Name == "Collapsed" && attr.Value == "true" )
									{
										// Check to see if we know about this node. If so, clear its child nodes
										string nodeId = child.Name;
										int pos = nodeId.IndexOf("_"); 
										nodeId = nodeId.Substring(pos);

										Node nd = this.GetNodeFromId(nodeId);
										// In automatic modes, a node collapsed on the client drops
										// its children so they are loaded again on the next
										// expand.
										if (nd != null && nd.HasNodes)
											nd.Nodes.Clear();
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Helper method to take care of post from the client
		/// </summary>
		/// <param name="doc"></param>
		private void ProcessPostData(XmlNode doc)
		{
			XmlNode node = doc.FirstChild;

			// Track the events to raise for nodes which were changed on the client -
			// check, select, move, etc...
			//
			eventList = new ArrayList();

				if ("WebTree".Equals(node.Name)) 
				{
					ClientStateXmlParser.ProcessXmlData( this, node, this, true, eventList );

					node = node.FirstChild;
					for (; node!=null; node = node.NextSibling) 
					{
						if ("Nodes".Equals(node.Name)) 
						{
							XmlNode child = node.FirstChild;
							while (child != null) 
							{
								Node n = null;

								if (child.Attributes["Add"] != null) 
								{
									// Don't allow Add and Delete on the same node
									if (child.Attributes["Remove"] != null) 
									{
										child = child.NextSibling;
										continue;
									}

									n = new Node();

									int pos = Convert.ToInt32(child.Attributes["Add"].Value);
										
									// Strip off any nodeId plus the 'add' folder prefix
									string parentnodeId = child.Name;
									// The new node's parent id is everything before the last
									// underscore. Example: "T_2_3" gives the parent "T_2", so the
									// node is added under Nodes[1].
									int idx = parentnodeId.LastIndexOf('_');
									parentnodeId = parentnodeId.Substring(0,idx);
									string nodeId = child.Name.Substring(idx);

									Node targetNode =  GetNodeFromId(parentnodeId);

									// A position of -1 appends the node at the end. Any other
									// value inserts it at that index. When no parent resolves, the
									// node goes into the root collection.
									if (pos == -1 )
									{
										if (targetNode == null)
											this.Nodes.Add(n);
										else
											targetNode.Nodes.Add(n);
									}
									else
									{
										if (targetNode == null)
											this.Nodes.Insert(pos, n);
										else
											targetNode.Nodes.Insert(pos, n);
									}

									Pair evt = new Pair(EventType.AddNode, n);
									eventList.Add(evt);
								} 
								else if (child.Attributes["Remove"] != null) 
								{
									n = GetNodeFromId(child.Name);
									if (n != null)
									{
										if (n.Parent == null)
											this.Nodes.Remove(n);
										else
											n.Parent.Nodes.Remove(n);
									}

									// The RemoveNode event is queued even when the id did not
									// resolve, so OnNodeRemoved can receive a null node.
									Pair evt = new Pair(EventType.RemoveNode, n);
									eventList.Add(evt);
									// n is cleared so the removed node is not passed through
									// ClientStateXmlParser below.
									n = null;
								} 
								else if (child.Attributes["Drop"] != null) 
								{
									n = GetNodeFromId(child.Name);
									if (n != null)
									{
										XmlAttribute attrNodeData = child.Attributes["nodeData"];

										string nodeData = null;

										if (attrNodeData != null)
											nodeData = attrNodeData.Value;
										
										Triplet evt = new Triplet(EventType.DropNode, n, nodeData);
										eventList.Add(evt);
									}

                                     
								} else {
									n = GetNodeFromId(child.Name);
								}

								if (n != null)
									ClientStateXmlParser.ProcessXmlData(this, child, n, true, eventList);

								child = child.NextSibling;
							}
						}
					}
				
					// doc moves to the WebTree element, because the SelectedNode attribute sits on
					// the root element and not on any node entry.
					doc = doc.FirstChild;
					
					// Handle SelectedNode separately because it applies to the tree and
					// not the individual nodes.
					//
					XmlAttribute xmlAttr = doc.Attributes[ "SelectedNode" ];

					if (xmlAttr != null)
					{
						Node newSelectedNode = null;

						newSelectedNode = GetNodeFromId( xmlAttr.Value );

						if ( newSelectedNode != null )
						{
							SelectedNode = newSelectedNode;
						
							Pair evt = new Pair(EventType.SelectionChange, newSelectedNode);
							eventList.Add(evt);
						}
					}
				}

			// Check if we preserved data for processing at the NextDataBind call
			if ( bDeferPostDataProcessing )
				RaisePostDataChangedEvent();
		}


		///<summary>
		///Processes the posted data and fires events with client side changes.
		///</summary>
		///<remarks> from the widget.
		/// <para class="body">This method is called whenever data is posted on the client
		/// and is also called
		/// by the runtime the first time that it gets a chance to process
		/// the posted data after the ViewState is restored. In this second case 
		/// the events are too late to be raised and are processed automatically. This method
		/// allows the user to force a change notification after emptying the  widget.
		/// </para>
		///</remarks>
		public virtual void RaisePostDataChangedEvent()
		{
			// In Manual load-on-demand mode, deferred post data is processed at the first chance
			// after the nodes exist. The flag is cleared first so that ProcessPostData does not
			// raise the events a second time.
			if ( LoadOnDemand == Infragistics.WebUI.UltraWebNavigator.LoadOnDemand.Manual &&
					bDeferPostDataProcessing && xmlPostDataNode != null )
			{
				bDeferPostDataProcessing = false;
				ProcessPostData(xmlPostDataNode);
			}

			// Raise the events for the changes made on the client.
			//
			if (eventList != null)
			{
				foreach(object obj in this.eventList)
				{
					EventType evtType = EventType.None;
					Node targetNode = null;
					object p3 = null;
					if (obj is Pair)
					{
						Pair evt = (Pair)obj;
						evtType = (EventType)evt.First;
						targetNode = (Node)evt.Second;
						p3 = null;
					}
					else if (obj is Triplet)
					{
						Triplet evt = (Triplet)obj;
						evtType = (EventType)evt.First;
						targetNode = (Node)evt.Second;
						p3 = evt.Third;
					}

					switch(evtType)
					{
						case EventType.AddNode:
							this.OnNodeAdded(targetNode);
							break;
						case EventType.RemoveNode:
							this.OnNodeRemoved(targetNode);
							break;
						case EventType.SelectionChange:
							this.OnNodeSelectionChanged(targetNode);
							break;
						case EventType.ExpandNode:
							// The expand event is raised only if the node is not already expanded
							// on the server.
							if (!targetNode.Expanded)
								this.OnNodeExpand(targetNode);
							break;
						case EventType.CollapseNode:
							this.OnNodeCollapse(targetNode);
							break;
						case EventType.EditNode:
							this.OnNodeChanged(targetNode, (string)p3);
							break;
						case EventType.CheckNode:
							bool oldChecked = !targetNode.Checked;
							// The client state has already been applied, so the value before the
							// change is the opposite of the current value.
							this.OnNodeChecked(targetNode, oldChecked);
							break;
						case EventType.DropNode:
							break;
					}
				}
			}
		}

		#endregion // IPostBackDataHandler Members

		#region Runtime Databinding


		/// <summary>
		/// Indicates the string field name to use as a data source when binding to an IList or IListSource.
		/// </summary>
		/// <value></value>
		/// <Returns>Default value is an empty string "".</Returns>
		[
		DefaultValue(""),
		LocalizedCategory("Data")
		]
		public string DataMember
		{
			get
			{
				object o= this.ViewState["DataMember"];
				if (o != null)
					return (string)o;			
				return String.Empty;
			}
			
			set
			{
				this.ViewState["DataMember"] = value;
			}
		}

		/// <summary>
		///Gets the collection of node bindings used when binding to a data source.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Browsable(false)]
		public virtual NodeBindingCollection DataBindings
		{
			get
			{
				if(_bindings == null)
					_bindings = new NodeBindingCollection(this);
				return _bindings;
			}
		}



		protected override void PerformDataBinding()
		{

			// FileUrl takes priority over any data source. With an XSL file the XML is
			// transformed. Otherwise FileFlags chooses whether items, styles or both are read.
			if(this.fileUrl != null && this.fileUrl.Length > 0)
			{
				// Files are not read at design time.
				if(this.Page.Site != null && this.Page.Site.DesignMode == true)
				{
					return;
				}

				if (this.xslFile != null && this.xslFile.Length > 0)
                {
					this.TransformXmlFileIn(fileUrl, this.xslFile);
					return;
                }

				if (this.fileFlags == Infragistics.WebUI.UltraWebNavigator.FileFlags.ItemsOnly)
				{
					this.ReadXmlFile(fileUrl,true,false);
				}

				// A FileFlags value of 0 reads styles only.
				if (this.fileFlags == 0)
				{
					this.ReadXmlFile(fileUrl,false,true);
				}
					
				if (this.fileFlags == Infragistics.WebUI.UltraWebNavigator.FileFlags.StylesAndItems)
				{
					this.ReadXmlFile(fileUrl,true,true);
				}
				return;
			}

			if ( this.dataSource != null )
			{
				// A DataSet needs DataMember to name its table. Because DataSet is not
				// IEnumerable, only this branch binds it.
				if ( this.dataSource is DataSet )
				{
					if ( DataMember == null || DataMember.Length == 0 )
					{
						throw new DataException(SR.GetString("LE_V2_Exception_3"));
					}
					DataSet ds = (DataSet)this.dataSource;
					DataView dataView = ds.Tables[DataMember].DefaultView;
					this.dataBinding.DataBind( dataView,DataMember, rp.Nodes, this.expandList );
				}
				if ( this.dataSource is IEnumerable )
				{
					IEnumerable enumerable = (IEnumerable)this.dataSource;
					this.dataBinding.DataBind( enumerable,DataMember , rp.Nodes );
				}
                // A DataTable is not IEnumerable, so it is bound through its DefaultView.
                if (this.dataSource is DataTable)
                {
                    this.dataBinding.DataBind(((DataTable)DataSource).DefaultView,DataMember, rp.Nodes );
                }

				// Post data that was deferred because no nodes existed is applied now that binding
				// has created them.
				if ( this.bDeferPostDataProcessing )
					this.ProcessPostData(this.xmlPostDataNode);

				this.bDeferPostDataProcessing = false;

				return;
			}

			base.PerformDataBinding ();

			// Binding stops here when there is no data source.
			if ( ( !this.DesignMode && _dataBound && this.DataSourceID == null ) || this.DataSourceID.Length == 0 )
			{
				if ( this.DataSource == null )
					return;
			}

			// A temporary node wraps the root collection so that BindNodeChildren can fill
			// this.Nodes as its children.
			Node node = new Node();
			node.setNodes(this.Nodes); // NamingContainer needed for binding
			
			this.BindTopLevelNodes(node, null);


			if ( ( this.DataSourceID != null && this.DataSourceID.Length > 0 ) || this.DataSource != null )
			{
				_dataBound = true;
			}

		}

		
		#endregion // Runtime Databinding


		#region DataBindings

	
		private NodeBindingCollection _bindings;
		private bool _dataBound;
        private int nodeCount;
		#endregion //DataBindings

		#region Methods

		#region Databinding


		internal void BindTopLevelNodes (Node node, string nodeId)
		{
			// GetData is called with the wrapper node's DataPath.
			HierarchicalDataSourceView view = base.GetData(node.DataPath);
			if (this.IsBoundUsingDataSourceID || DataSource != null)
			{
				if (view == null)
				{
					string[] args = new string[] {this.ID};
					throw new InvalidOperationException(SR.GetString("TreeView_DataSourceReturnedNullView", args));
				}
				// At design time, a source that yields no items throws at once, rather than
				// leaving the designer with an empty tree.
				if (this.DesignMode)
				{
					bool nullEnum = true;
					IHierarchicalEnumerable viewEnum1 = view.Select();
					foreach(object obj in viewEnum1)
					{
						nullEnum = false;
						break;
					}

					if (nullEnum)
					{
						throw new Exception(SR.GetString("InvalidDataSource"));
					}
				}
				try
				{
					IHierarchicalEnumerable viewEnum = view.Select();
					if (viewEnum != null)
					{
						if (this.IsBoundUsingDataSourceID)
						{
							// For a SiteMapDataSource, the current page's URL is recorded so the
							// matching node gets selected and its ancestors expanded. The finally
							// block clears it after binding.
							SiteMapDataSource siteMapDataSource = this.GetDataSource() as SiteMapDataSource;
							if (siteMapDataSource != null)
							{
								SiteMapNode currentNode = siteMapDataSource.Provider.CurrentNode;
								if (currentNode != null)
								{
									currentSiteMapNodeUrl = currentNode.Url;
								}
							}
						}
						try
						{
							BindNodeChildren(node, viewEnum, true, nodeId);
						}
						finally
						{
							currentSiteMapNodeUrl = null;
						}
						return;
					}
				}catch(NullReferenceException e)
				{
					throw new Exception(SR.GetString("LE_V2_Exception_9"), e.InnerException);
				}
				node.Nodes.Clear();
			}
		}

		// Url of the current sitemap node while binding to a SiteMapDataSource.
		// The bound node with this url is selected and its parents expanded.
		private string currentSiteMapNodeUrl;


		/// <summary>
		/// Handles configuring all tree node child nodes based on node data path
		/// using enumerable based on the node data path.
		/// </summary>
		/// <param name="treeNode">The current tree node to configure child nodes for.</param>
		/// <param name="enumerable">An IHierarchicalEnumerable object.</param>
		/// <param name="firstLevel">Indicates whether this is the first level or not.</param>
		/// <param name="populateNodeId"></param>
		private void BindNodeChildren(Node treeNode, IHierarchicalEnumerable enumerable, bool firstLevel, string populateNodeId)
		{
			// The first level binds at level 0 whatever the level of the wrapper node.
			int level = treeNode.Level + 1;

			if (firstLevel)
				level = 0;

			treeNode.Populated = true;

			// MaxDataBindDepth of -1 means no limit. Example: with 1, levels 0 and 1 are bound and
			// nodes at level 1 do not recurse further.
			if (MaxDataBindDepth == -1 || level <= MaxDataBindDepth)
			{
				// Reset the child nodes. This allows us to refresh children.
				treeNode.Nodes.Clear();

				string databindText;
				string databindImage;
				string databindToolTip;
				string databindTarget;
				string targetFrame;
                string databindTag;

				foreach (object EnumItem in enumerable)
				{
					IHierarchyData data = enumerable.GetHierarchyData(EnumItem);

					databindText = null;
					databindTag = null;
					databindImage = string.Empty;
					databindToolTip = string.Empty;
					databindTarget = string.Empty;
					targetFrame = string.Empty;
					bool showcheckBox = false;              
					bool loadOnDemand = false;

					string type = string.Empty;
					type = data.Type;
					NodeBinding binding = this.DataBindings.GetBindingFromContext(type, level);

					// Children of nodes bound to a data source are loaded on demand
					// when automatic load on demand is active.
					if (this.IsBoundUsingDataSourceID || DataSource != null)
					{
						loadOnDemand = this.LoadOnDemand == LoadOnDemand.AutomaticSmartCallbacks || this.LoadOnDemand == LoadOnDemand.Automatic;
					}

					if (binding != null)
					{
						PropertyDescriptorCollection props = TypeDescriptor.GetProperties(EnumItem);

						if (binding.TextField.Length > 0)
						{
							PropertyDescriptor prop = props.Find(binding.TextField, true);
							if (prop != null) 
							{
								object value = prop.GetValue(EnumItem);
								if (value != null)
								{
									if (binding.FormatString.Length > 0)
										databindText = string.Format(binding.FormatString, value);
									else
										databindText = value.ToString();
								}
							}

						}
						
						// Binding.Text is used only when the text field is missing or produced an
						// empty string.
						if (String.IsNullOrEmpty(databindText))
						{
							if (binding.Text != null && binding.Text.Length > 0)
							{
								databindText = binding.Text;
							}
						}

						if (binding.TagField.Length > 0)
						{
							PropertyDescriptor prop = props.Find(binding.TagField, true);
							if (prop != null) 
							{
								object value = prop.GetValue(EnumItem);
								if (value != null)
									databindTag = value.ToString();
							}
						
						}

						if (databindTag == null || databindTag.Length == 0)
						{
							databindTag = binding.Tag;
						}
	
						if (binding.ImageUrlField.Length > 0)
						{
							PropertyDescriptor prop = props.Find(binding.ImageUrlField, true);
							if (prop != null) 
							{
								object value = prop.GetValue(EnumItem);
								if (value != null)
								{
									databindImage = value.ToString();
									// Absolute urls must not be resolved as application relative.
									//
									if (databindImage.StartsWith("~/http") || databindImage.StartsWith("~/file://"))
										databindImage = databindImage.Remove(0, 2);
								}
							}
						}
						
						if (databindImage.Length == 0)
						{
							databindImage = binding.ImageUrl;
						}

						if (binding.TargetUrlField.Length > 0)
						{
							PropertyDescriptor prop = props.Find(binding.TargetUrlField, true);
							if (prop != null) 
							{
								object value = prop.GetValue(EnumItem);
								if (value != null)
								{
									databindTarget = value.ToString();
								}
							}
						
						}
						if ( databindTarget.Length == 0)
						{
							databindTarget = binding.TargetUrl;
						}
	
						if (binding.ToolTipField.Length > 0)
						{
							PropertyDescriptor prop = props.Find(binding.ToolTipField, true);
							if (prop != null) 
							{
								object value = prop.GetValue(EnumItem);
								if (value != null)
									databindToolTip = value.ToString();
							}
						
						}
						if (databindToolTip.Length == 0)
						{
							databindToolTip = binding.ToolTip;
						}
						
						targetFrame = binding.TargetFrame;
                        showcheckBox = binding.ShowCheckBox;


					}
					else if ( EnumItem is INavigateUIData )
					{
						INavigateUIData bindingData = (INavigateUIData)EnumItem;
						databindText = bindingData.Name;
						databindTag = bindingData.Value;
						databindTarget = bindingData.NavigateUrl;
						databindToolTip = bindingData.Description;
					}				
					// When no text is found, the item's ToString is used, so every item produces a
					// node.
					if ( null == databindText )
					{
						databindText = EnumItem.ToString();
					}					

                    Node nodeToBind = null;

					if (databindText != null || databindTag!=null )
					{
	
						nodeToBind = new Node( databindText, databindTag, databindImage, databindTarget, targetFrame );
						
					}

					if (nodeToBind != null)
					{
						if ( databindToolTip.Length > 0 )
						{
							nodeToBind.ToolTip = databindToolTip;
						}

                        if (showcheckBox == true)
                        {
                            nodeToBind.CheckBox = Infragistics.WebUI.UltraWebNavigator.CheckBoxes.True;
                        }

						// Set associated xml path for node
						nodeToBind.SetDataPath( data.Path );
						nodeToBind.SetDataBound(true);

						treeNode.Nodes.Add(nodeToBind);

						// If this is the node that has the same url as the sitemap navigated
						// node, then expand all the parents and select the node.
						//
						if (String.Equals(data.Path, currentSiteMapNodeUrl, StringComparison.InvariantCultureIgnoreCase)
							&& data.Path != null)
						{
							for (Node _tmpNode = nodeToBind.Parent; null != _tmpNode; _tmpNode = _tmpNode.Parent)
							{
								if (!_tmpNode.Expanded)
									_tmpNode.SetExpanded(true);
							}

							nodeToBind.Selected = true;
						}

						// The data item is available to NodeBound handlers only during the event,
						// and is cleared afterwards.
						nodeToBind.SetDataItem(data.Item);

						// Fire the NodeBound event
						this.OnNodeBound(nodeToBind);

						nodeToBind.SetDataItem(null);

						// If the node has no children then we have already reached the depth of the tree
						// and there is no need to go further.
						if (!data.HasChildren || (MaxDataBindDepth != -1 && level >= MaxDataBindDepth))
						{
							if (loadOnDemand)
								nodeToBind.Populated = true;
						}
						else
						{
							IHierarchicalEnumerable newEnum = data.GetChildren();

							if (newEnum == null)
							{
								if (loadOnDemand)
									nodeToBind.Populated = true;
							}
							else
							{
								// In automatic load-on-demand mode, children are bound now only
								// for nodes the client reported as expanded, or nodes within
								// InitialExpandDepth on the first request. Other nodes show an
								// expander and load later.
								if (loadOnDemand)
								{
									// If the node is not to be rendered as expanded, do
									// not fill it now - wait until it is expanded.
									bool initializeNow = false;

                                    if (nodeToBind.Level == 0 || expandList != null)
                                    {
                                        string nodeIdFromPath = nodeToBind.GetIdString();

                                        // A callback for one node binds just that level.
                                        // Grandchildren are left for their own requests.
                                        if (populateNodeId != null)
                                        {
                                            nodeToBind.ShowExpand = true;
                                            continue;
                                        }
                                        else if (expandList != null)
                                        {
                                            foreach (string s in this.expandList)
                                            {
                                                if (nodeIdFromPath == s)
                                                {
                                                    initializeNow = true;                                                    
                                                    nodeToBind.SetExpanded(true);
                                                    break;
                                                }
                                            }
                                        }
                                    }

									if (!this.Page.IsPostBack && InitialExpandDepth > 0 && level < InitialExpandDepth)
									{
										initializeNow = true;
										nodeToBind.SetExpanded(true);
									}

									if (!initializeNow)
									{
										nodeToBind.ShowExpand = true;
										continue;
									}
								}

								// In design mode limit max number of nodes we will add to tree at design time
								// to avoid filling huge trees like file systems
								if ( this.DesignMode )
								{
									// limit number of rendered nodes to 200 for now
									if (nodeCount > 200)
										return;
									nodeCount++;
								}

								BindNodeChildren(nodeToBind, newEnum, false, null);
							}
						}
					}
				}
			}
		}
		#endregion // Databinding

		#region ISmartCallback Members

		///<summary>
		///Handles postback events from a client callback
		///</summary>
		void ICallbackEventHandler.RaiseCallbackEvent(String eventArgument)
		{
			RaiseCallbackEventHandler(eventArgument);
		}

		///<summary>
		///Handles postback events to the smartCallback object
		///</summary>
		string ICallbackEventHandler.GetCallbackResult()
		{
			if (smartCallback != null)
			{
				foreach(Triplet t in smartCallback.RegisteredControls)
				{
					WebControl wc = (WebControl)t.First;
					Hashtable h = (Hashtable)t.Second;
					if (wc is ISmartCallbackRender)
						t.Third = ((ISmartCallbackRender)wc).Render(h);
				}
				string response = smartCallback.EmitResponse();

				// Line breaks are removed from the callback response.
				response = response.Replace("\r\n", "");
				response = response.Replace("\n", "");

				return response;
			}
			return "";
		}

		/// <summary>
		/// Parses the eventArgument and passes the results on to the smartCallback object to handle the rest of the job.
		/// </summary>
		private void RaiseCallbackEventHandler(String eventArgument)
		{
			smartCallback = SmartCallback.CreateSmartCallback(eventArgument, Page, this);
		}

		/// <summary>
		/// Render is a method that receives a request object from the server side and renders only
		/// the html for the node that is being requested.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public StringWriter Render(Hashtable context)
		{
			// build up string values
			string nodeId = (string)context["nodeId"];
			string dataPath = (string)context["dataPath"];
			string displayChain = (string)context["displayChain"];
			int level = Convert.ToInt32((string)context["level"]);
	
			StringWriter stringWriter = new StringWriter();
			HtmlTextWriter html = new HtmlTextWriter(stringWriter);
			Node node = null;

			// Any failure is written into the response, prefixed with "Exception:", rather than
			// thrown, and the client reads it from there. An empty result is sent as "NoData".
			try
			{
				if (this.IsBoundUsingDataSourceID || DataSource is HierarchicalDataSourceControl)
				{
					node = GetNodeFromId( nodeId );
					if (node == null)
						node = new Node();
						
					node.SetDataPath( dataPath );

					this.BindTopLevelNodes(node, nodeId);
				}
				else
				{
					node = GetNodeFromId( nodeId );
				}

				if (node == null)
					node = new Node();
					
				node.SetDataPath( dataPath );
				this.OnDemandLoad( node );

				if (node.Nodes.Count > 0)
					WriteNodesToHtml(node, nodeId, level, displayChain, html);
				else
					html.Write("NoData");	
			}
			catch(Exception e)
			{
				html.Write("Exception:" + SR.GetString("SCB_Exception") + "<BR>" + e.Message);
			}
			return stringWriter;
		}


		/// <summary>
		/// A method that handles rendering the html for the requested node and its children
		/// </summary>
		private void WriteNodesToHtml(Node parentNode, string nodeId, int level, string displayChain, HtmlTextWriter writer)
		{
			rp.Client = new Infragistics.WebUI.WebControls.ClientMachine(this);
			rp.owner = this;

			rp.UniqueID = this.UniqueID;
			rp.CleanName();
			rp.CompactRendering = true;

			if (displayChain != null && rp.WebTreeTarget == WebTreeTarget.ClassicTree)
				rp.TreeProps.displayChain = displayChain.ToCharArray();
			
			RenderDhtmlTree renderer = new RenderDhtmlTree(rp);

			renderer.o = writer;
			renderer._level = level + 1;

			renderer.RenderStyleClasses();

			// add this node's level counter before indexing it's children

			string[] Ids = nodeId.Split( '_');

			// The level counters are seeded from the id segments so that child ids rendered by the
			// callback continue the parent's numbering. Example: "T_2_3" sets counters 0 and 1 to
			// 2 and 3.
			for (int i=1; i<Ids.Length; i++)
			{
				renderer.levelCounters[i-1] = System.Convert.ToInt32( Ids[i] );
			}

			Node node = parentNode.FirstNode;
			renderer.levelCounters[renderer._level] = 0;
			for(; node != null; node = node.NextNode) 
			{
				renderer.levelCounters[renderer._level]++;
				// Every child rendered by a callback is marked expanded.
				node.SetExpanded(true);
				renderer.RenderNode(node);
			}

			writer.Flush();
		}

		#endregion

		#region IDisposable Members

		///<summary>
		///</summary>
		public override void Dispose()
		{
			// Dispose the license
			if ( null != license )
			{
				license.Dispose( );
				license = null;
			}

			base.Dispose ();
		}

		#endregion

		#region IUltraLicensedComponent Members

		private UltraLicense license;

		///<summary>
		///</summary>
		UltraLicense IUltraLicensedComponent.License
		{
			get 
			{
				return license;
			}
		}

		#endregion

		#region About
		/// <summary>
		/// Shows About Dialog Box
		/// </summary>
		[ Editor( "Infragistics.WebUI.Shared.AboutDialogEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )
		, DesignOnly( true )
		, LocalizedDescription("LD_UltraWebTree_P_Aboutgetreturn")
		, LocalizedCategory("LC_Design")
		, EditorBrowsable(EditorBrowsableState.Never)
		, DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
		, ParenthesizePropertyName( true )
		]
		public object About
		{
			get
			{
				return null;
			}
		}
		#endregion // About

		#region Preset specific code

		#region ISupportPresetSerialization Members

		System.Xml.XmlDocument ISupportPresetSerialization.FilterDocument
		{
			get
			{
				// The document is stored in a field so it can be reused if the control is loaded more
				// than once.
				if (this.filterDoc != null)
					return this.filterDoc;

				XmlDocument retVal = null;
                System.IO.Stream stream = null;

				System.Xml.XmlTextReader tr = null;

				try
				{
					stream = typeof(UltraWebTree).Assembly.GetManifestResourceStream("Infragistics.WebUI.UltraWebNavigator.UltraWebTreePresetMask.xml");
            
					if (stream == null)
                    {
                        return null;
                    }

					tr = new System.Xml.XmlTextReader(stream);
					if (tr != null)
					{
						retVal = new XmlDocument();
						retVal.Load(tr);
					}
                    // Store for later use.
                    filterDoc = retVal;
                    
                }
				catch (System.Exception)
				{
				}
				finally
				{
					if (tr != null)
						tr.Close();

					tr = null;

					if (stream != null)
						stream.Close();

					stream = null;
				}

				return filterDoc;
			}
		}

        /// <summary>
        /// Stores the preset filter XmlDocument that was loaded. Null if not loaded.
        /// </summary>
        XmlDocument filterDoc;

		/// <summary>
		/// Saves the properties ot a preset file
		/// </summary>
		/// <param name="filePath">The full path to the preset file to save</param>
		/// <param name="name">The name property of the preset</param>
		/// <param name="desc">The description property of the preset</param>
		/// <param name="presetType">Indicates the type of properties that should be saved</param>
		public void SavePreset(string filePath, string name, string desc, PresetType presetType)
		{
			Serializer.SavePreset(this, filePath, name, desc, presetType);

		}

		/// <summary>
		/// Saves the properties ot a text preset file
		/// </summary>
		/// <param name="textWriter">Used to write the text output</param>
		/// <param name="name">The name property of the preset</param>
		/// <param name="desc">The description property of the preset</param>
		/// <param name="presetType">Indicates the type of properties that should be saved</param>
		public void SavePreset(TextWriter textWriter, string name, string desc, PresetType presetType)
		{
			Serializer.SavePreset(this, textWriter, name, desc, presetType);
		}

		/// <summary>
		/// Saves the properties ot a stream preset file
		/// </summary>
		/// <param name="stream">Used to write the output</param>
		/// <param name="name">The name property of the preset</param>
		/// <param name="desc">The description property of the preset</param>
		/// <param name="presetType">Indicates the type of properties that should be saved</param>
		public void SavePreset(Stream stream, string name, string desc, PresetType presetType)
		{
			Serializer.SavePreset(this, stream, name, desc, presetType);
		}

		/// <summary>
		/// Used to load a preset file
		/// </summary>
		/// <param name="filePath">The full path to the preset file to load</param>
		/// <param name="reset">Indicates whether the control being loaded should be reset first</param>
		public void LoadPreset(string filePath, bool reset)
		{
			Serializer.LoadPreset(this, filePath, reset);
		}


		/// <summary>
		/// Used to load a stream preset file
		/// </summary>
		/// <param name="stream">Used to read the input</param>
		/// <param name="reset">Indicates whether the control being loaded should be reset first</param>
		public void LoadPreset(Stream stream, bool reset)
		{
			Serializer.LoadPreset(this, stream, reset);
		}

		/// <summary>
		///  Used to load a text preset file
		/// </summary>
		/// <param name="reader">Used to read the text input</param>
		/// <param name="reset">Indicates whether the control being loaded should be reset first</param>
		public void LoadPreset(TextReader reader, bool reset)
		{
			Serializer.LoadPreset(this, reader, reset);
		}
		#endregion

		#endregion

		#region Image URL Properties

		/// <summary>
		/// Accessor property for the ImageUrl and SelectedImageUrl properties. This property
		/// can be used to set up the rendering of the images to be used by each image.
		/// </summary>
		[LocalizedDescription("LD_UltraWebTree_P_Images")]
		[DefaultValue("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("LC_Images")]
		public TreeImageUrls Images
		{
			get
			{
				return this.rp.treeImages;
			}
		}
		#endregion
		#endregion
	}
}
