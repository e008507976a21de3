namespace Infragistics.WebUI.WebDialog {
	using System;
    using System.ComponentModel;
    using System.Collections;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using System.Text;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

	using Infragistics.WebUI.Shared;
    using Infragistics.WebUI.WebControls;
    using Infragistics.WebUI.WebSchedule;

    #region SR

	/// <summary>
	/// Strings resource wrapper class
	/// </summary>
	internal sealed class SR {

		// the singleton loader object
		private	static	SR	loader		= null;

		// the resource manager isntance
		private	ResourceManager	resources	= null;

		/// <summary>
		/// Creates a new resource object
		/// </summary>
		private SR() {

			// This must match the embedded resource base name in this assembly, or every lookup
			// returns its key.
			string resourceName = "Infragistics.WebUI.WebSchedule.Strings";

			this.resources = new ResourceManager( resourceName, typeof(SR).Assembly);
		}

		/// <summary>
		/// Returns the singleton resource loader object
		/// </summary>
		private static SR GetLoader() { 
			
			// Double-checked locking. The unlocked test skips the lock once the loader exists. The
			// second test, under the lock, stops two threads that both saw null from each creating
			// a loader.
			if ( SR.loader == null ) {
				
				Type t = typeof(SR);

				// Locks on the SR type object, so any other code that locks on typeof(SR) contends
				// with this.
				System.Threading.Monitor.Enter(t);

				try {
					
					if ( SR.loader == null )
						SR.loader = new SR();
				}
				finally {
					// Released in finally so that an exception from the constructor cannot leave
					// the lock held.
					System.Threading.Monitor.Exit(t);
				}
			}
		
			return SR.loader;
		}
      
		/// <summary>
		/// Retrieves the resource marked by name
		/// </summary>
		public static string GetString(string name) {
			// A null culture makes ResourceManager use the current UI culture.
			return SR.GetString(null, name);
		}

		/// <summary>
		/// Retrieves the parameterized resource marked by name
		/// </summary>
		public static string GetString(string name, params object[] args) {
			return SR.GetString(null, name, args);
		}

		/// <summary>
		/// Retrieves the resource marked by name
		/// </summary>
		public static string GetString(CultureInfo culture, string name) {
			return GetString(culture, name, (object[])null);
		}

		/// <summary>
		/// Retrieves the parameterized resource marked by name
		/// </summary>
		public static string GetString(CultureInfo culture, string name, params object[] args) {

			SR loader = SR.GetLoader();
			if (loader == null) return null;
		
			string rs = loader.resources.GetString(name, culture);
        

			// Formatting runs only for a found string with at least one argument. Unformatted
			// strings keep any braces literally. A found string whose placeholders need more
			// arguments than given makes String.Format throw FormatException.
			if ( rs != null && args != null && args.Length > 0 )
				rs = String.Format(rs, args);

			// Missing keys fall back to the key text. That lets a plain sentence passed as a key
			// show up as itself.
			if ( rs == null )
				rs = name;

			return rs;
		}
	}

	#endregion // SR
	
	#region LocalizedCategoryAttribute

	/// <summary>
	/// Category attribute whose text is looked up in the string resources.
	/// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple=false, Inherited=true)]
	internal sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		/// <summary>
		/// Creates a new LocalizedCategoryAttribute instance
		/// </summary>
		public LocalizedCategoryAttribute (string category) : base (category) {}

		/// <summary>
		/// Returns the resource string
		/// </summary>
		protected override string GetLocalizedString (string value) { return SR.GetString(value); }		
	}
	#endregion // LocalizedCategoryAttribute
	
	#region LocalizedDescriptionAttribute

	/// <summary>
	/// Description attribute whose text is looked up in the string resources.
	/// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple=false, Inherited=true)]
	internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		/// <summary>
		/// Set on the first read so the resource lookup happens only once per attribute instance.
		/// </summary>
		private bool Loaded;

		public LocalizedDescriptionAttribute (string description) : base (description) {}

		public override string Description
		{
			get
			{
				// Replaces the key with the looked-up text once. After that, base.Description
				// returns the localized value. A key with no resource keeps its original text, as
				// with "The mode of the Dialog".
				if (!Loaded)
				{
					Loaded = true;
					DescriptionValue = SR.GetString(base.Description);
				}

				return base.Description;
			}
		}
	}

	#endregion // LocalizedDescriptionAttribute

	/// <summary>
	/// WebDialogActivator class
	/// </summary>
	/// <remarks>
	/// <p class="body">
	/// Opens a dialog window that loads the page given by <b>ContentUrl</b>.
	/// </p>
	/// </remarks>
	[ToolboxData("<{0}:WebDialogActivator runat=server></{0}:WebDialogActivator>")]
    [DefaultProperty("")]
    [DefaultEvent("")]
    [ParseChildren(true)]
	[ToolboxItem (false)]
    internal class WebDialogActivator : SmartWebControl
	{
		#region Private Fields

		/// <summary>
		/// These ids are the state keys for the properties below. Changing one orphans any value
		/// stored under the old key.
		/// </summary>
		private static string ContentUrlId				= "ContentUrl";
		private static string NameId					= "Name";
		private static string CaptionId					= "Caption";
		private static string FormWidthId				= "FormWidth";
		private static string FormHeightId				= "FormHeight";

		/// <summary>
		/// Defaults returned when no value is stored: null for the strings, 0 for the sizes.
		/// </summary>
		private string defaultContentUrl		= null;
		private string defaultName				= null;
		private string defaultCaption			= null;
		private int defaultFormWidth			= 0;
		private int defaultFormHeight			= 0;
		
		private static readonly string ModalityId	= "Modality";
		/// <summary>
		/// Dialogs default to SingleInstanceModal when Modality is never set.
		/// </summary>
		private DialogModality defaultModality		= DialogModality.SingleInstanceModal;
		#endregion //Private Fields

		#region Constructor
		/// <summary>
		/// Creates a new <b>WebDialogActivator</b> object
		/// </summary>
		public WebDialogActivator()
		{
			// The script registration key, file name and embedded resource name are set together.
			// They identify the dialog client script that the base registers.
			this.clientScriptRegisterKey = "ig_webdialog";
			this.javaScriptFile = "ig_webdialog.js";
			this.defaultJavaScriptFileName = "";
			this.resourceJavaScript = "Infragistics.WebUI.WebSchedule.js.ig_webdialog.js";
		}
		#endregion //Constructor

		#region SubObjects

		/// <summary>
		/// Creates sub-objects based on their ids
		/// </summary>
		/// <param name="id">Identifier of the sub-object</param>
		protected override IStateManager CreateSubObject (string id)
		{
			if ( id == "ClientEvents" )
				return this.ClientEvents;

			return base.CreateSubObject(id);			
		}
		#endregion //SubObjects

		#region CreateRenderer

		/// <summary>
		/// Creates suitable renderer object for this control instance.
		/// </summary>
		/// <returns>A <see cref="WebDialogActivatorRenderer"/> instance.</returns>
		/// <remarks>
		/// <p class="body">This method is used by the architecture to create a control specific <b>SmartRenderer</b> to be 
		/// used to generate output.</p>
		/// </remarks>
		protected override SmartRenderer CreateRenderer()
		{
			return new WebDialogActivatorRenderer( this, this.WebAgent );
		}	
		#endregion //CreateRenderer

		#region OnPreRender

		/// <summary>
		/// OnPreRender override
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPreRender( System.EventArgs e )
		{
			// The renderer must exist before PreRender is forwarded. EnsureRenderer creates it if
			// needed.
			base.OnPreRender (e);
			this.EnsureRenderer();
			this.renderer.PreRender();
		}
		#endregion //OnPreRender

		#region RenderContents (overrides base)

		/// <summary>
		/// RenderContents  override
		/// </summary>
		/// <param name="writer"></param>
		protected override void RenderContents( System.Web.UI.HtmlTextWriter writer ) 
		{
			this.EnsureRenderer();
			this.renderer.RenderContents( writer );
			this.renderer.RenderControlCreate (writer, "WebDialogActivator");
			this.renderer.RenderPostDataField( writer );
		}
		#endregion //RenderContents (overrides base)
		
		#region Properties
		// (propertyCategory = Behavior)
		/// <summary>
		/// Specifies the url of the aspx file to be loaded in the dialog form.
		/// </summary>
		/// <remarks>
		/// <p class="body"><b>ContentUrl</b> property is used to specify the url of the aspx file to be loaded in the dialog form.</p>
		/// </remarks>
		[LocalizedCategory("Behavior")]
		[LocalizedDescription("LC_WebDialogActivator_P_ContentUrl")]
		[NotifyParentProperty(true)]
		public string ContentUrl
		{
			get
			{
				// The cast assumes anything stored under this key is a string or null.
				return (string)this.GetValue( WebDialogActivator.ContentUrlId, this.defaultContentUrl );
			}

			set
			{		
				this.SetValue( WebDialogActivator.ContentUrlId, value );
			}
		}

		// (propertyCategory = Appearance)		
		/// <summary>
		/// Sets/Gets the name of the Dialog form.
		/// </summary>
		/// <remarks>
		/// <p class="body"><b>Name</b> property is used to sets/gets the name of the Dialog form.</p>
		/// </remarks>
		[LocalizedCategory("Appearance")]
		[LocalizedDescription("LC_WebDialogActivator_P_Name")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string Name
		{
			get
			{
				return (string)this.GetValue( WebDialogActivator.NameId, this.defaultName );
			}

			set
			{				
				this.SetValue( WebDialogActivator.NameId, value );
			}
		}

		// (propertyCategory = Appearance)		
		/// <summary>
		/// Sets/Gets the caption of the Dialog form.
		/// </summary>
		/// <remarks>
		/// <p class="body"><b>Caption</b> property is used to sets/gets the caption of the Dialog form.</p>
		/// </remarks>
		[LocalizedCategory("Appearance")]
		[LocalizedDescription("LC_WebDialogActivator_P_Caption")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string Caption
		{
			get
			{
				return (string)this.GetValue( WebDialogActivator.CaptionId, this.defaultCaption );
			}
			set
			{				
				this.SetValue( WebDialogActivator.CaptionId, value );
			}
		}

		// (propertyCategory = Appearance)		
		/// <summary>
		/// Sets/Gets the width of the Dialog form.
		/// </summary>
		/// <remarks>
		/// <p class="body"><b>FormWidth</b> property is used to sets/gets the width of the Dialog form.</p>
		/// </remarks>
		[LocalizedCategory("Appearance")]
		[LocalizedDescription("LC_WebDialogActivator_P_FormWidth")]
		[NotifyParentProperty(true)]
		public int FormWidth
		{
			get
			{
				// Unboxing with (int) requires the stored value to be a boxed int. Any other
				// numeric type throws InvalidCastException.
				return (int)this.GetValue( WebDialogActivator.FormWidthId, this.defaultFormWidth );
			}
			set
			{				
				this.SetValue( WebDialogActivator.FormWidthId, value );
			}
		}

		// (propertyCategory = Appearance)		
		/// <summary>
		/// Sets/Gets the height of the Dialog form.
		/// </summary>
		/// <remarks>
		/// <p class="body"><b>FormHeight</b> property is used to sets/gets the height of the Dialog form.</p>
		/// </remarks>
		[LocalizedCategory("Appearance")]
		[LocalizedDescription("LC_WebDialogActivator_P_FormHeight")]
		[NotifyParentProperty(true)]
		public int FormHeight
		{
			get
			{
				return (int)this.GetValue( WebDialogActivator.FormHeightId, this.defaultFormHeight );
			}
			set
			{				
				this.SetValue( WebDialogActivator.FormHeightId, value );
			}
		}

		/// <summary>
		/// Gets/Sets the mode of the dialog
		/// </summary>
		[LocalizedCategory("Behavior")]
		[LocalizedDescription("The mode of the Dialog")]
		[NotifyParentProperty(true)]
		public DialogModality Modality
		{
			// The stored value must be a DialogModality, or the cast throws.
			get { return (DialogModality)this.GetValue(ModalityId, this.defaultModality); }
			set { this.SetValue(ModalityId, value); }
		}

		#endregion // Properties

		#region ClientEvents

		/// <summary>
		/// Client-side event handlers of the WebDialogActivator
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property specifies collection of client-side event handlers of the <b>WebDialogActivator</b>.
		/// </p>
		/// </remarks>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LC_WebDialogActivator_P_ClientEvents")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public WebDialogActivatorClientEvents	ClientEvents
		{
			get
			{
				// Created on first access and stored as a sub-object. Tracking starts immediately
				// when the owner is already tracking view state, so later changes persist.
				WebDialogActivatorClientEvents events = this.GetSubObject("ClientEvents") as WebDialogActivatorClientEvents;

				if (events == null)
				{
					events = new WebDialogActivatorClientEvents(this, this.IsTrackingViewState);
					this.SetSubObject("ClientEvents", events);
				}

				return events;
			}
		}
		#endregion //ClientEvents

		#region GetControlType

		/// <summary>
		/// Gets the type of this control for use by the interfaces in the Infragistics.WebUI.Shared.Interfaces namespace
		/// </summary>
		/// <returns><see cref="WebDialogActivator"/> type.</returns>
		public override Type GetControlType()
		{
			// Always reports WebDialogActivator, even for a derived instance.
			return typeof( WebDialogActivator );
		}
		#endregion //GetControlType
	}

	#region WebDialogActivatorClientEvents

	/// <summary>
	/// Client-side events for the <b>WebDialogActivator</b>.
	/// </summary>
	public class WebDialogActivatorClientEvents : SmartClientEvents 
	{
		#region Constructor

		/// <summary>
		/// Only controls in this assembly create these; tracking follows the owner's state.
		/// </summary>
		internal WebDialogActivatorClientEvents( object owner, bool trackViewState ) : base( owner, trackViewState ) {}

		#endregion //Constructor	

		#region Events

		// (eventCategory = ClientSideEvent)
		/// <summary>
		/// Fired when <b>Dialog</b> is about to get loaded.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows you to implement [client-side] event handler(s) that are
		/// called when the Dialog window is about to get loaded.
		/// </p>
		/// <p class="body">The event handler receives no parameters.</p>
		/// </remarks>
		[DefaultValue("")]
		[LocalizedDescription("LC_WebDialogActivator_P_DialogLoading")]
		[NotifyParentProperty(true)]
		public string DialogLoading
		{
			get
			{
				// Each event property reads its slot by index into clientNames. The index and the
				// array position have to match.
				return GetValue( clientNames[0], string.Empty );
			}
			set
			{
				SetValue( clientNames[ 0 ], value );
			}
		}

		// (eventCategory = ClientSideEvent)
		/// <summary>
		/// Fired when <b>Dialog</b> has been loaded
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows you to implement [client-side] event handler(s) that are
		/// called when the Dialog window has been loaded.
		/// </p>
		/// <p class="body">The event handler receives no parameters.</p>
		/// </remarks>
		[DefaultValue("")]
		[LocalizedDescription("LC_WebDialogActivator_P_DialogLoaded")]
		[NotifyParentProperty(true)]
		public string DialogLoaded
		{
			get
			{
				return GetValue( clientNames[1], string.Empty );
			}
			set
			{
				SetValue( clientNames[ 1 ], value );
			}
		}

		// (eventCategory = ClientSideEvent)
		/// <summary>
		/// Fired when <b>Dialog</b> is about to get closed
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows you to implement [client-side] event handler(s) that are
		/// called before the Dialog is about to get closed.
		/// </p>
		/// <p class="body">The event handler receives no parameters.</p>
		/// </remarks>
		[DefaultValue("")]
		[LocalizedDescription("LC_WebDialogActivator_P_DialogValidating")]
		[NotifyParentProperty(true)]
		public string DialogValidating
		{
			get
			{
				return GetValue( clientNames[2], string.Empty );
			}
			set
			{
				SetValue( clientNames[ 2 ], value );
			}
		}			

		// (eventCategory = ClientSideEvent)
		/// <summary>
		/// Fired before <b>Dialog</b> closes
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows you to implement [client-side] event handler(s) that are
		/// called before the Dialog is closed.
		/// </p>
		/// <p class="body">The event handler receives no parameters.</p>
		/// </remarks>
		[DefaultValue("")]
		[LocalizedDescription("LC_WebDialogActivator_P_DialogValidated")]
		[NotifyParentProperty(true)]
		public string DialogValidated
		{
			get
			{
				return GetValue( clientNames[3], string.Empty );
			}
			set
			{
				SetValue( clientNames[ 3 ], value );
			}
		}

		// (eventCategory = ClientSideEvent)
		/// <summary>
		/// Fired before <b>Dialog</b> window is closed
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows you to implement [client-side] event handler(s) that are
		/// called before the Dialog window is closed.
		/// </p>
		/// <p class="body">The event handler receives no parameters.</p>
		/// </remarks>
		[DefaultValue("")]
		[LocalizedDescription("LC_WebDialogActivator_P_DialogClosing")]
		[NotifyParentProperty(true)]
		public string DialogClosing
		{
			get
			{
				return GetValue( clientNames[4], string.Empty );
			}
			set
			{
				SetValue( clientNames[ 4 ], value );
			}
		}

		// (eventCategory = ClientSideEvent)
		/// <summary>
		/// Fired when <b>Dialog</b> window is closed
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows you to implement [client-side] event handler(s) that are
		/// called when the Dialog window is closed.
		/// </p>
		/// <p class="body">The event handler receives no parameters.</p>
		/// </remarks>
		[DefaultValue("")]
		[LocalizedDescription("LC_WebDialogActivator_P_DialogClosed")]
		[NotifyParentProperty(true)]
		public string DialogClosed
		{
			get
			{
				return GetValue( clientNames[5], string.Empty );
			}
			set
			{
				SetValue( clientNames[ 5 ], value );
			}
		}

		/// <summary>
		/// Returns the events exposed as an array of strings
		/// </summary>
		static readonly string[] clientNames = 
			new String[] { "DialogLoading",
							 "DialogLoaded",
							 "DialogValidating",
							 "DialogValidated",
							 "DialogClosing",
							 "DialogClosed"
						 };

		/// <summary>
		/// Returns the events exposed as an array of strings
		/// </summary>
		protected override string[] GetClientEventNameList() { return WebDialogActivatorClientEvents.clientNames; }

		#endregion //Events	
	}
	#endregion //WebDialogActivatorClientEvents	

	#region WebDialogActivatorRenderer

	/// <summary>
	/// WebDialog renderer
	/// </summary>
	public class WebDialogActivatorRenderer : SmartRenderer
	{
	#region Constructor

		/// <summary>
		/// Creates a new WebDialog renderer
		/// </summary>
		public WebDialogActivatorRenderer (SmartWebControl smartWebControl, WebAgent webAgent) : base (smartWebControl, webAgent)
		{
		}
		#endregion //Constructor	

		#region RenderControlProperties

		/// <summary>
		///  RenderControlProperties override
		/// </summary>
		protected override void RenderControlProperties (ArrayList propertyList, StringBuilder buffer)
		{
			// add the content url of the dialog
			//
			if ( ( (WebDialogActivator)this.smartWebControl ).ContentUrl != null )
			{
				propertyList.Add(((WebDialogActivator)this.smartWebControl).ContentUrl.ToString() );
			}
			else
			{
				propertyList.Add(string.Empty);
			}

			// add the caption of the dialog
			//
			if ( ( (WebDialogActivator)this.smartWebControl ).Caption != null )
			{
				propertyList.Add(((WebDialogActivator)this.smartWebControl).Caption.ToString() );
			}
			else
			{
				propertyList.Add(string.Empty);
			}

			// add the width of the control
			//
			propertyList.Add( ( (WebDialogActivator)this.smartWebControl ).FormWidth ); 

			// add the heigth of the control
			//
			propertyList.Add( ( (WebDialogActivator)this.smartWebControl ).FormHeight ); 

			// Added as the enum value; its string or numeric form depends on how the base
			// serializes it.
			propertyList.Add( ((WebDialogActivator)this.smartWebControl).Modality);

			base.RenderControlProperties (propertyList, buffer);
		}
		#endregion // RenderControlProperties

		#region RenderContents

		/// <summary>
		/// Renders content when control is not hidden
		/// </summary>
		/// <param name="writer">HtmlTextWriter to render content to</param>
		public override void RenderContents(HtmlTextWriter writer)
		{
		}
		#endregion //RenderContents
	}
	#endregion //WebDialogActivatorRenderer

	/// <summary>
	/// WebDialogManager class
	/// </summary>
	/// <remarks>
	/// <p class="body">
	/// Manages a dialog window that loads the page given by <b>ContentUrl</b>.
	/// </p>
	/// </remarks>
	[ToolboxData("<{0}:WebDialogManager runat=server></{0}:WebDialogManager>")]
    [DefaultProperty("")]
    [DefaultEvent("")]
    [ParseChildren(true)]
    [ToolboxItem (false)]
	internal class WebDialogManager : SmartWebControl
	{
		#region Private Fields

		/// <summary>
		/// State keys for the manager's properties. Changing one loses values stored under the old
		/// key.
		/// </summary>
		private static string ContentUrlId				= "ContentUrl";
		private static string NameId					= "Name";
		private static string CaptionId					= "Caption";
		private static string FormWidthId				= "FormWidth";
		private static string FormHeightId				= "FormHeight";

		private string defaultContentUrl		= null;
		private string defaultName				= null;
		private string defaultCaption			= null;
		private int defaultFormWidth			= 0;
		private int defaultFormHeight			= 0;

		private static readonly string ModalityId	= "Modality";
		/// <summary>
		/// Defaults to SingleInstanceModal when Modality is never set.
		/// </summary>
		private DialogModality defaultModality		= DialogModality.SingleInstanceModal;
		#endregion //Private Fields

		#region Constructor

		/// <summary>
		/// Creates a new <b>WebDialogManager</b> object
		/// </summary>
		public WebDialogManager()
		{
		}
		#endregion //Constructor

		#region SubObjects

		/// <summary>
		/// Creates sub-objects based on their ids
		/// </summary>
		/// <param name="id">Identifier of the sub-object</param>
		protected override IStateManager CreateSubObject (string id)
		{
			// Restored "ClientEvents" state goes into the same object the ClientEvents property
			// returns.
			if ( id == "ClientEvents" )
				return this.ClientEvents;

			return base.CreateSubObject(id);			
		}
		#endregion //SubObjects

		#region CreateRenderer

		/// <summary>
		/// Creates suitable renderer object for this control instance.
		/// </summary>
		/// <returns>A <see cref="WebDialogManagerRenderer"/> instance.</returns>
		/// <remarks>
		/// <p class="body">This method is used by the architecture to create a control specific <b>SmartRenderer</b> to be 
		/// used to generate output.</p>
		/// </remarks>
		protected override SmartRenderer CreateRenderer()
		{
			return new WebDialogManagerRenderer( this, this.WebAgent );
		}	
		#endregion //CreateRenderer

		#region OnPreRender

		/// <summary>
		/// OnPreRender override
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPreRender( System.EventArgs e )
		{
			base.OnPreRender (e);
			// The renderer is guaranteed to exist before PreRender is forwarded.
			this.EnsureRenderer();
			this.renderer.PreRender();
		}
		#endregion //OnPreRender

		#region RenderContents (overrides base)

		/// <summary>
		/// RenderContents  override
		/// </summary>
		/// <param name="writer"></param>
		protected override void RenderContents( System.Web.UI.HtmlTextWriter writer ) 
		{
			this.EnsureRenderer();
            // Unlike WebDialogActivator, the post data field is written before the contents and
            // the create call.
            this.renderer.RenderPostDataField( writer );
			this.renderer.RenderContents( writer );
			this.renderer.RenderControlCreate (writer, "WebDialogManager");
		}
		#endregion //RenderContents (overrides base)
		
		#region Properties
		// (propertyCategory = Behavior)
		/// <summary>
		/// Specifies the url of the aspx file to be loaded in the dialog form.
		/// </summary>
		/// <remarks>
		/// <p class="body"><b>ContentUrl</b> property is used to specify the url of the aspx file to be loaded in the dialog form.</p>
		/// </remarks>
		[LocalizedCategory("Behavior")]
		[LocalizedDescription("LC_WebDialogManager_P_ContentUrl")]
		[NotifyParentProperty(true)]
		public string ContentUrl
		{
			get
			{
				// The cast assumes a string or null is stored under this key.
				return (string)this.GetValue( WebDialogManager.ContentUrlId, this.defaultContentUrl );
			}

			set
			{		
				this.SetValue( WebDialogManager.ContentUrlId, value );
			}
		}

		// (propertyCategory = Appearance)		
		/// <summary>
		/// Sets/Gets the name of the Dialog form.
		/// </summary>
		/// <remarks>
		/// <p class="body"><b>Name</b> property is used to sets/gets the name of the Dialog form.</p>
		/// </remarks>
		[LocalizedCategory("Appearance")]
		[LocalizedDescription("LC_WebDialogManager_P_Name")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string Name
		{
			get
			{
				return (string)this.GetValue( WebDialogManager.NameId, this.defaultName );
			}

			set
			{				
				this.SetValue( WebDialogManager.NameId, value );
			}
		}

		// (propertyCategory = Appearance)		
		/// <summary>
		/// Sets/Gets the caption of the Dialog form.
		/// </summary>
		/// <remarks>
		/// <p class="body"><b>Caption</b> property is used to sets/gets the caption of the Dialog form.</p>
		/// </remarks>
		[LocalizedCategory("Appearance")]
		[LocalizedDescription("LC_WebDialogManager_P_Caption")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string Caption
		{
			get
			{
				return (string)this.GetValue( WebDialogManager.CaptionId, this.defaultCaption );
			}
			set
			{				
				this.SetValue( WebDialogManager.CaptionId, value );
			}
		}

		// (propertyCategory = Appearance)		
		/// <summary>
		/// Sets/Gets the width of the Dialog form.
		/// </summary>
		/// <remarks>
		/// <p class="body"><b>FormWidth</b> property is used to sets/gets the width of the Dialog form.</p>
		/// </remarks>
		[LocalizedCategory("Appearance")]
		[LocalizedDescription("LC_WebDialogManager_P_FormWidth")]
		[NotifyParentProperty(true)]
		public int FormWidth
		{
			get
			{
				// Requires a boxed int under this key; any other stored type throws on unboxing.
				return (int)this.GetValue( WebDialogManager.FormWidthId, this.defaultFormWidth );
			}
			set
			{				
				this.SetValue( WebDialogManager.FormWidthId, value );
			}
		}

		// (propertyCategory = Appearance)		
		/// <summary>
		/// Sets/Gets the height of the Dialog form.
		/// </summary>
		/// <remarks>
		/// <p class="body"><b>FormHeight</b> property is used to sets/gets the height of the Dialog form.</p>
		/// </remarks>
		[LocalizedCategory("Appearance")]
		[LocalizedDescription("LC_WebDialogManager_P_FormHeight")]
		[NotifyParentProperty(true)]
		public int FormHeight
		{
			get
			{
				return (int)this.GetValue( WebDialogManager.FormHeightId, this.defaultFormHeight );
			}
			set
			{				
				this.SetValue( WebDialogManager.FormHeightId, value );
			}
		}

		/// <summary>
		/// Gets/Sets the mode of the dialog
		/// </summary>
		[LocalizedCategory("Behavior")]
		[LocalizedDescription("The mode of the Dialog")]
		[NotifyParentProperty(true)]
		public DialogModality Modality
		{
			// Requires a stored DialogModality, or the cast throws.
			get { return (DialogModality)this.GetValue(ModalityId, this.defaultModality); }
			set { this.SetValue(ModalityId, value); }
		}

		#endregion // Properties

		#region ClientEvents

		/// <summary>
		/// Client-side event handlers of the WebDialogManager
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property specifies collection of client-side event handlers of the <b>WebDialogManager</b>.
		/// </p>
		/// </remarks>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LC_WebDialogManager_P_ClientEvents")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public WebDialogManagerClientEvents	ClientEvents
		{
			get
			{
				// Created on first access and registered as a sub-object, picking up tracking if
				// the owner already tracks view state.
				WebDialogManagerClientEvents events = this.GetSubObject("ClientEvents") as WebDialogManagerClientEvents;

				if (events == null)
				{
					events = new WebDialogManagerClientEvents(this, this.IsTrackingViewState);
					this.SetSubObject("ClientEvents", events);
				}

				return events;
			}
		}
		#endregion //ClientEvents

		#region GetControlType

		/// <summary>
		/// Gets the type of this control for use by the interfaces in the Infragistics.WebUI.Shared.Interfaces namespace
		/// </summary>
		/// <returns><see cref="WebDialogManager"/> type.</returns>
		public override Type GetControlType()
		{
			// Always reports WebDialogManager, even for derived instances.
			return typeof( WebDialogManager );
		}
		#endregion //GetControlType
	}
}
