/*
 * Holds the state a tree or menu control renders from. The small enums and option classes describe
 * targets, levels, images, client events and postback switches. TreeRenderProps and
 * MenuRenderProps pair each node or item style with a CSS class name. RenderProps gathers all of
 * these with the control's nodes or items and its behaviour flags. For view state, RenderProps
 * saves its Style's state together with the nodes or items written as XML, and reads both back in
 * the same order.
 */
namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Xml;
	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.WebControls;

	public enum FileFlags { Null, ItemsOnly, StylesAndItems }
	public enum BrowserTarget { Auto, UpLevel, DownLevel }
	public enum WebTreeTarget { ClassicTree, HierarchicalTree }
	public enum WebMenuTarget { HorizontalMenu, VerticalMenu, PopupMenu }
	public enum ComponentTarget { HorizontalMenu, VerticalMenu, PopupMenu, Tree }
	public enum WebMenuStyle { WebStandard, DrillDown }
	public enum TopItemSpacing { Auto, Compact, Spread }
	public enum LoadOnDemand { None, Manual, Automatic, AutomaticSmartCallbacks }
	public enum ExpandAnimation { None, Decelerate }
	public enum TextAlignment { Left, Center, Right }

	/// <summary>
	/// The roles of the menu's styles.
	/// </summary>
	public enum StyleProperty
	{
		/// <summary>
		/// Numbering starts at 1, so the default value 0 of a StyleProperty variable names no role.
		/// </summary>
		IslandStyle = 1, HoverItemStyle, ItemStyle, LeafItemStyle, ParentItemStyle, TopLevelLeafItemStyle,
		TopLevelParentItemStyle, HeaderStyle, SeparatorStyle, DisabledStyle, TopLevelHoverItemStyle, TopSelectedStyle
	}

	/// <summary>
	/// The project-wide settings of a navigator control: its kind and the browsers it targets.
	/// </summary>
	public class ProjectProps
	{
		/// <summary>
		/// By default the browser is detected automatically and the component is a tree.
		/// </summary>
		public BrowserTarget BrowserTarget = BrowserTarget.Auto;
		public ComponentTarget ComponentTarget = ComponentTarget.Tree;
	}

	/// <summary>
	/// The named styles that nodes and items can refer to.
	/// </summary>
	public class Styles : CollectionBase
	{
		/// <summary>
		/// Past the end this indexer throws ArgumentOutOfRangeException, unlike the Levels indexer.
		/// </summary>
		public Style this[int index] { get { return (Style)this.List[index]; } }

		public int Add( Style style ) { return this.List.Add( style ); }
	}

	/// <summary>
	/// The settings of one level of a tree or menu.
	/// </summary>
	public class Level
	{
		private Style levelStyle;
		private string levelImage = string.Empty;

		[NotifyParentProperty( true ), PersistenceMode( PersistenceMode.InnerProperty )]
		public Style LevelStyle { get { return this.levelStyle ?? (this.levelStyle = new Style()); } }

		[DefaultValue( "" ), NotifyParentProperty( true )]
		public string LevelImage { get { return this.levelImage; } set { this.levelImage = value ?? string.Empty; } }
	}

	/// <summary>
	/// The settings of the levels of a tree or menu, from the top.
	/// </summary>
	public class Levels : CollectionBase
	{
		/// <summary>
		/// An index at or past Count gives null instead of throwing, so levels deeper than those
		/// configured read as unset. A negative index still throws.
		/// </summary>
		public Level this[int index] { get { return index < this.Count ? (Level)this.List[index] : null; } }

		public int Add( Level level ) { return this.List.Add( level ); }
	}

	/// <summary>
	/// The images of a tree.
	/// </summary>
	public class TreeImageUrls
	{
		/// <summary>
		/// Created together with the object, so BackgroundImage is never null.
		/// </summary>
		private SimpleImage backgroundImage = new SimpleImage();

		public TreeImageUrls( bool isTrackingViewState, Style style )
		{
			// When the owner is already tracking, the new image starts tracking at once and so is
			// in the same tracking state as its owner.
			if ( isTrackingViewState )
				((IStateManager)this.backgroundImage).TrackViewState();
		}

		public SimpleImage BackgroundImage { get { return this.backgroundImage; } }
	}

	/// <summary>
	/// The images of a menu.
	/// </summary>
	public class MenuImageUrls : TreeImageUrls
	{
		/// <summary>
		/// Passes both arguments to the base, so the background image follows the same tracking
		/// rule.
		/// </summary>
		public MenuImageUrls( bool isTrackingViewState, Style style ) : base( isTrackingViewState, style )
		{
		}

		/// <summary>
		/// Gives the background image no url when it was never set.
		/// </summary>
		public void SetDefaults()
		{
			// Only a null Url is replaced. An empty or already set Url is left as it is.
			if ( this.BackgroundImage.Url == null )
				this.BackgroundImage.Url = string.Empty;
		}
	}

	/// <summary>
	/// Which client events of a tree post back.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class WebTreeAutoPostback : IStateManager
	{
		/// <summary>
		/// Each flag lives in the StateBag, so a value set after tracking starts is marked dirty
		/// and saved with the page.
		/// </summary>
		private StateBag viewState = new StateBag();
		private bool isTrackingViewState;

		/// <summary>
		/// A missing entry reads as false, which matches DefaultValue(false).
		/// </summary>
		private bool Get( string name ) { object v = this.viewState[name]; return v != null && (bool)v; }

		[DefaultValue( false ), NotifyParentProperty( true )]
		public bool NodeChanged { get { return this.Get( "NodeChanged" ); } set { this.viewState["NodeChanged"] = value; } }
		[DefaultValue( false ), NotifyParentProperty( true )]
		public bool NodeChecked { get { return this.Get( "NodeChecked" ); } set { this.viewState["NodeChecked"] = value; } }
		[DefaultValue( false ), NotifyParentProperty( true )]
		public bool NodeCollapsed { get { return this.Get( "NodeCollapsed" ); } set { this.viewState["NodeCollapsed"] = value; } }
		[DefaultValue( false ), NotifyParentProperty( true )]
		public bool NodeDropped { get { return this.Get( "NodeDropped" ); } set { this.viewState["NodeDropped"] = value; } }
		[DefaultValue( false ), NotifyParentProperty( true )]
		public bool NodeExpanded { get { return this.Get( "NodeExpanded" ); } set { this.viewState["NodeExpanded"] = value; } }

		bool IStateManager.IsTrackingViewState { get { return this.isTrackingViewState; } }
		/// <summary>
		/// A null state is ignored, so the flags keep their current values.
		/// </summary>
		void IStateManager.LoadViewState( object state ) { if ( state != null ) ((IStateManager)this.viewState).LoadViewState( state ); }
		object IStateManager.SaveViewState() { return ((IStateManager)this.viewState).SaveViewState(); }
		/// <summary>
		/// The bag starts tracking together with this object. Values set before this call are not
		/// marked dirty, so SaveViewState does not save them.
		/// </summary>
		void IStateManager.TrackViewState() { this.isTrackingViewState = true; ((IStateManager)this.viewState).TrackViewState(); }
	}

	/// <summary>
	/// The client-side event handlers of a menu.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class MenuClientSideEvents
	{
		private string initializeMenu = string.Empty;
		private string itemClick = string.Empty;
		private string itemChecked = string.Empty;

		/// <summary>
		/// Handlers are stored as strings, and null becomes empty, so these properties never return
		/// null.
		/// </summary>
		[DefaultValue( "" ), NotifyParentProperty( true )]
		public string InitializeMenu { get { return this.initializeMenu; } set { this.initializeMenu = value ?? string.Empty; } }
		[DefaultValue( "" ), NotifyParentProperty( true )]
		public string ItemClick { get { return this.itemClick; } set { this.itemClick = value ?? string.Empty; } }
		[DefaultValue( "" ), NotifyParentProperty( true )]
		public string ItemChecked { get { return this.itemChecked; } set { this.itemChecked = value ?? string.Empty; } }
	}

	/// <summary>
	/// The styles and class names of a tree's nodes.
	/// </summary>
	public class TreeRenderProps
	{
		internal WebAgent agent;
		public bool AllowDrag;
		public bool AllowDrop;
		/// <summary>
		/// Crawler detection is on by default; both drag flags start off.
		/// </summary>
		public bool enableCrawlerDetection = true;
		public string DefaultSelectedImage = string.Empty;
		public string JavaScriptFileName = string.Empty;
		public char[] displayChain;

		/// <summary>
		/// Every style is created together with the object, so none of these fields starts null.
		/// </summary>
		public Style NodeEditStyle = new Style();
		public Style DisabledStyle = new Style();
		public Style IslandStyle = new Style();
		public Style NodeStyle = new Style();
		public Style RootNodeStyle = new Style();
		public Style ParentNodeStyle = new Style();
		public Style LeafNodeStyle = new Style();
		public Style HoverNodeStyle = new Style();
		public Style SelectedNodeStyle = new Style();

		/// <summary>
		/// Each class name matches the style above it of the same role, and all class names start
		/// empty.
		/// </summary>
		public string NodeEditClass = string.Empty;
		public string DisabledClass = string.Empty;
		public string IslandClass = string.Empty;
		public string NodeClass = string.Empty;
		public string RootNodeClass = string.Empty;
		public string ParentNodeClass = string.Empty;
		public string LeafNodeClass = string.Empty;
		public string HoverNodeClass = string.Empty;
		public string SelectedNodeClass = string.Empty;
	}

	/// <summary>
	/// The styles, class names and settings of a menu's items.
	/// </summary>
	public class MenuRenderProps
	{
		internal WebAgent agent;
		public bool enableCrawlerDetection = true;
		public bool enhancedRendering;
		public bool hideDropDowns;
		public bool leftHandDisplay;
		public bool borderCollapse;
		public bool focusOnHover;
		public string JavaScriptFileName = string.Empty;
		public string javaArraysFileName = string.Empty;
		public string XpSpacerImage = string.Empty;
		public Unit XpSpacerWidth = Unit.Pixel( 25 );
		public WebMenuStyle WebMenuStyle = WebMenuStyle.WebStandard;
		public TopItemSpacing topItemSpacing = TopItemSpacing.Auto;
		public string topSelectedClass = string.Empty;

		private Style islandStyle;
		/// <summary>
		/// IslandStyle is created on first read. HasIslandStyle reports whether that has happened,
		/// so it can be tested without creating a style.
		/// </summary>
		public Style IslandStyle { get { return this.islandStyle ?? (this.islandStyle = new Style()); } }
		public bool HasIslandStyle { get { return this.islandStyle != null; } }
		/// <summary>
		/// The other item styles are created with the object and are never null until reassigned.
		/// </summary>
		public Style HoverItemStyle = new Style();
		public Style ItemStyle = new Style();
		public Style LeafItemStyle = new Style();
		public Style ParentItemStyle = new Style();
		public Style HeaderStyle = new Style();
		public Style SeparatorStyle = new Style();
		public Style DisabledStyle = new Style();
		public Style TopLevelHoverItemStyle = new Style();
		public Style TopLevelLeafItemStyle = new Style();
		public Style TopLevelParentItemStyle = new Style();
		public Style TopSelectedStyle = new Style();

		public string IslandClass = string.Empty;
		public string HoverItemClass = string.Empty;
		public string ItemClass = string.Empty;
		public string LeafItemClass = string.Empty;
		public string ParentItemClass = string.Empty;
		public string HeaderClass = string.Empty;
		public string SeparatorClass = string.Empty;
		public string DisabledClass = string.Empty;
		public string TopLevelHoverItemClass = string.Empty;
		public string TopLevelLeafItemClass = string.Empty;
		public string TopLevelParentItemClass = string.Empty;
		public string TopSelectedStyleClass = string.Empty;
	}

	/// <summary>
	/// Everything a tree or menu renders from: its nodes or items, styles, images, behaviour
	/// settings and the browser it renders for. Its nodes or items and its style are kept in view
	/// state.
	/// </summary>
	internal class RenderProps : IStateManager
	{
		internal UltraWebTree webTree;
		internal UltraWebMenu webMenu;
		internal Control owner;
		internal WebAgent agent;
		internal ClientMachine Client;
		internal bool DesignMode;
		/// <summary>
		/// View state is on by default; Left, Top and Position start null, unlike the other strings
		/// here, which start empty.
		/// </summary>
		internal bool enableViewState = true;
		internal string UniqueID = string.Empty;
		internal string Name = string.Empty;
		internal string Browser = string.Empty;
		internal string Left, Top, Position;
		internal bool Enabled = true;
		internal bool Visible = true;

		/// <summary>
		/// Nodes, Items, styles, Levels, Style, projectProps and the two image sets start null and
		/// are not created here. TrackViewState, SaveViewState and LoadViewState all dereference
		/// Style, so Style must be assigned before any of them is called.
		/// </summary>
		internal Nodes Nodes;
		internal Items Items;
		internal Styles styles;
		internal Levels Levels;
		internal Style Style;
		internal ProjectProps projectProps;
		internal TreeImageUrls treeImages;
		internal MenuImageUrls menuImages;
		/// <summary>
		/// The render-prop groups, client events, ExpandEffects, NodeMargins and NodePaddings are
		/// created with the object, so these never start null.
		/// </summary>
		internal TreeRenderProps TreeProps = new TreeRenderProps();
		internal MenuRenderProps MenuProps = new MenuRenderProps();
		internal TreeClientSideEvents TreeClientSideEvents = new TreeClientSideEvents();
		internal MenuClientSideEvents MenuClientSideEvents = new MenuClientSideEvents();
		/// <summary>
		/// No node is selected or scrolled to at first.
		/// </summary>
		internal Node SelectedNode;
		internal Node scrollNode;

		/// <summary>
		/// All of these flags start false except Expandable, ExpandImagesVisible, MergeStyles and
		/// Selectable, which start true. None of the Fire flags is set here.
		/// </summary>
		internal bool AutoPostBack;
		internal bool CheckBoxes;
		internal bool CompactRendering;
		internal bool DataKeyOnClient;
		internal bool Editable;
		internal bool Expandable = true;
		internal bool ExpandImagesVisible = true;
		internal bool ExpandOnClick;
		internal bool FullNodeSelect;
		internal bool MergeStyles = true;
		internal bool RenderAnchors;
		internal bool Section508Compliant;
		internal bool Selectable = true;
		internal bool SingleBranchExpand;
		internal bool FireDemandLoadEvent, FireNodeChangedEvent, FireNodeCheckedEvent, FireNodeClickedEvent,
			FireNodeCollapsedEvent, FireNodeDroppedEvent, FireNodeExpandedEvent, FireNodeSelectionChangedEvent,
			FireMenuItemCheckedEvent, FireMenuItemClickedEvent;

		/// <summary>
		/// All strings start empty except the expand and collapse image names and the
		/// load-on-demand prompt.
		/// </summary>
		internal string CheckedImage = string.Empty;
		internal string UncheckedImage = string.Empty;
		internal string CollapseImage = "ig_treeMinus.gif";
		internal string ExpandImage = "ig_treePlus.gif";
		internal string CssClass = string.Empty;
		internal string DefaultImage = string.Empty;
		internal string DefaultIslandClass = string.Empty;
		internal string DefaultItemClass = string.Empty;
		internal string DisabledClass = string.Empty;
		internal string HiliteClass = string.Empty;
		internal string HoverClass = string.Empty;
		internal string NodeEditClass = string.Empty;
		internal string SeparatorClass = string.Empty;
		internal string ImageDirectory = string.Empty;
		internal string JavaScriptFileNameCommon = string.Empty;
		internal string LeafNodeImageUrl = string.Empty;
		internal string ParentNodeImageUrl = string.Empty;
		internal string RootNodeImageUrl = string.Empty;
		internal string LoadOnDemandPrompt = "Loading...";
		internal string ScrollImageTop = string.Empty;
		internal string ScrollImageTopDisabled = string.Empty;
		internal string ScrollImageBottom = string.Empty;
		internal string ScrollImageBottomDisabled = string.Empty;
		internal string SubMenuImage = string.Empty;
		internal string TargetFrame = string.Empty;
		internal string TargetUrl = string.Empty;
		internal int Indentation = 20;
		internal int InitialExpandDepth;
		/// <summary>
		/// Starts at -1, the value the binder treats as having no depth limit.
		/// </summary>
		internal int MaxDataBindDepth = -1;
		internal int ScrollTop;
		internal int ItemPaddingTop, ItemPaddingSubMenus, ItemSpacingTop, ItemSpacingSubMenus;
		/// <summary>
		/// Load on demand and expand animation start off, top items align left, and the tree
		/// renders as the hierarchical kind.
		/// </summary>
		internal LoadOnDemand LoadOnDemand = LoadOnDemand.None;
		internal ExpandAnimation ExpandAnimation = ExpandAnimation.None;
		internal ExpandEffects ExpandEffects = new ExpandEffects();
		internal TextAlignment TopAlignment = TextAlignment.Left;
		internal WebTreeTarget WebTreeTarget = WebTreeTarget.HierarchicalTree;
		internal Margin NodeMargins = new Margin();
		internal Padding NodePaddings = new Padding();

		private bool isTrackingViewState;

		internal ProjectProps ProjectProps
		{
			get { return this.projectProps; }
		}

		/// <summary>
		/// Makes the client name of the control from its unique id, without the separators.
		/// </summary>
		internal void CleanName()
		{
			// Example: UniqueID "ctl00$Tree1" gives "ctl00Tree1", and "Page:Menu" gives
			// "PageMenu". A null UniqueID gives an empty name.
			this.Name = (this.UniqueID ?? string.Empty).Replace( ":", "" ).Replace( "$", "" );
		}

		/// <summary>
		/// Clears the tree's node styles, so that they take the tree's own look.
		/// </summary>
		internal void InitializeDefaultTreeStyles()
		{
			// A navy background is set only when IsEmpty() reports the whole selected style empty.
			// White text is set whenever no fore color is set, so a style that has a background
			// but no fore color keeps its background and gains white text.
			if ( this.TreeProps.SelectedNodeStyle.IsEmpty() )
				this.TreeProps.SelectedNodeStyle.BackColor = Color.Navy;
			if ( this.TreeProps.SelectedNodeStyle.ForeColor.IsEmpty )
				this.TreeProps.SelectedNodeStyle.ForeColor = Color.White;
		}

		/// <summary>
		/// Gives the menu's items their default look where none is set.
		/// </summary>
		internal void InitializeDefaultMenuStyles()
		{
			// Same rule as for the tree, applied to the menu's hover style: navy only on a fully
			// empty style, and white whenever no fore color is set.
			if ( this.MenuProps.HoverItemStyle.IsEmpty() )
				this.MenuProps.HoverItemStyle.BackColor = Color.Navy;
			if ( this.MenuProps.HoverItemStyle.ForeColor.IsEmpty )
				this.MenuProps.HoverItemStyle.ForeColor = Color.White;
		}

		bool IStateManager.IsTrackingViewState
		{
			get { return this.isTrackingViewState; }
		}

		void IStateManager.TrackViewState()
		{
			// Style's own state tracks from here on, so style changes made after this call are
			// saved.
			this.isTrackingViewState = true;
			((IStateManager)this.Style).TrackViewState();
		}

		/// <summary>
		/// Saves the style and the nodes or items, as the XML that the control writes.
		/// </summary>
		object IStateManager.SaveViewState()
		{
			// The XML is built fresh on each save from the nodes or items currently held.
			XmlDocument doc = new XmlDocument();
			new XmlWrite().WriteXmlDoc( true, false, doc, this.projectProps, this );
			// The order matters: First holds the Style's state and Second the XML as plain text.
			// LoadViewState reads them back in the same order.
			return new Pair( ((IStateManager)this.Style).SaveViewState(), doc.OuterXml );
		}

		void IStateManager.LoadViewState( object state )
		{
			Pair pair = state as Pair;
			// Any state that is not a Pair, including null, is ignored, and the current style and
			// nodes are kept.
			if ( pair == null )
				return;
			((IStateManager)this.Style).LoadViewState( pair.First );
			XmlDocument doc = new XmlDocument();
			// A null XmlResolver stops LoadXml from fetching any external DTD or entity that the
			// XML refers to.
			doc.XmlResolver = null;
			// Second is cast to string, and malformed XML makes LoadXml throw XmlException before
			// anything is read into this object.
			doc.LoadXml( (string)pair.Second );
			// ReadXmlDoc gets the same two flags that SaveViewState passed to WriteXmlDoc, so the
			// XML is read back in the form it was written.
			new XmlRead().ReadXmlDoc( true, false, doc, this.projectProps, this );
		}
	}
}
