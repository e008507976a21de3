namespace Infragistics.WebUI.WebDialog
{
	using System;
	using System.ComponentModel;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.WebSchedule;
	using Infragistics.WebUI.WebControls;
	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.Shared.Render;

	/// <summary>
	/// Defines a control that can be used to launch a scheduling dialog.
	/// </summary>
	[ParseChildren(true)]
	[DefaultProperty("")]
	[DefaultEvent("")]
	[ToolboxItem(false)]
	[ToolboxData("<{0}:WebDialogActivator runat=server></{0}:WebDialogActivator>")]
	class WebDialogActivator : SmartWebControl
	{
		// Strings used for generating unique id for each property value.
		private const string ContentUrlId = "ContentUrl";
        /// <summary>
        /// These ids are the keys the values are stored under in view state; renaming one loses
        /// values persisted under the old key.
        /// </summary>
        private const string NameId = "Name";
        private const string CaptionId = "Caption";
        private const string FormWidthId = "FormWidth";
        private const string FormHeightId = "FormHeight";
		private const string ModalityId = "Modality";
		
	    // Members to hold default values for viewstate properties
		private string defaultContentUrl = null;
        private string defaultName = null;
        private string defaultCaption = null;
        private int defaultFormWidth = 0;
        private int defaultFormHeight = 0;
		/// <summary>
		/// Returned by the getters when nothing has been set.
		/// </summary>
		private DialogModality defaultModality = DialogModality.SingleInstanceModal;


		/// <summary>
		/// Constructor for the control
		/// </summary>
		public WebDialogActivator()
			: base()
		{
			// Registers the embedded dialog script under this key, so each page includes it only
			// once.
			this.clientScriptRegisterKey = "ig_webdialog";
			this.javaScriptFile = "ig_webdialog.js";
			this.defaultJavaScriptFileName = "";
			this.resourceJavaScript = "Infragistics.WebUI.WebSchedule.js.ig_webdialog.js";
		}

        /// <summary>
		/// Called when enclosing ViewState object is created to allow creation of named child objects, 
		/// which can then be saved and restored independently. Not intended to be called from user code.
        /// </summary>
        /// <param name="id">Name of the child object</param>
        /// <returns>The newly created child object created using the given name</returns>
        protected override IStateManager CreateSubObject ( string id )
        {
            // Lets view state restore ClientEvents through the property, which creates and
            // registers the object when missing.
            if ( id == "ClientEvents" )
                return this.ClientEvents;
            return base.CreateSubObject ( id );
        }

		/// <summary>
		/// Creates the renderer for this element.
		/// </summary>
		/// <returns>A dialog activator renderer.</returns>
		protected override SmartRenderer CreateRenderer()
		{
			return new WebDialogActivatorRenderer( this, base.WebAgent );
		}

		/// <summary>
		/// Called before the control renders.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender ( e );
			// The renderer must exist before PreRender is delegated to it.
			this.EnsureRenderer ( );
			this.renderer.PreRender ( );
		}

		/// <summary>
		/// Called to write out the dialog activator to the given writer.
		/// </summary>
		/// <param name="writer">The writer the activator should output to.</param>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			// make sure we have a renderer
			this.EnsureRenderer ( );

			// Writes the contents first, then the client creation script, then the post data
			// field; the manager writes the post data field first.
			renderer.RenderContents ( writer );

			renderer.RenderControlCreate ( writer, "WebDialogActivator");
            renderer.RenderPostDataField ( writer );
		}

		#region Public Properties

		///<summary>The Url of the content to display when the dialog is opened.</summary>
		[LocalizedDescription("LC_WebDialogActivator_P_ContentUrl"), LocalizedCategory("Behavior")]
		[NotifyParentProperty(true)]
		public string ContentUrl
		{
			// Null until set; the renderer sends null as an empty string.
			get { return (string)this.GetValue(ContentUrlId, this.defaultContentUrl); }
			set { this.SetValue( ContentUrlId, value); }
		}
        
		///<summary>Optional name for the dialog. (Default: "")</summary>
		[LocalizedDescription("LC_WebDialogActivator_P_Name"), LocalizedCategory("Appearance"), DefaultValue("")]
        [NotifyParentProperty(true)]
        public string Name
        {
			get { return (string)this.GetValue(NameId, this.defaultName); }
			set { this.SetValue( NameId, value); }
        }

		///<summary> optional. The text which will appear in the dialog's title bar</summary>
		[LocalizedDescription("LC_WebDialogActivator_P_Caption"), LocalizedCategory("Appearance"), DefaultValue("")]
        [NotifyParentProperty(true)]
        public string Caption
        {
			get { return (string)this.GetValue(CaptionId, this.defaultCaption); }
			set { this.SetValue( CaptionId, value); }
        }

		///<summary>The optional width of the dialog.</summary>
		[LocalizedDescription("LC_WebDialogActivator_P_FormWidth"), LocalizedCategory("Appearance")]
        [NotifyParentProperty(true)]
        public int FormWidth
        {
			// Defaults to 0 when unset.
			get { return (int)this.GetValue(FormWidthId, this.defaultFormWidth); }
			set { this.SetValue( FormWidthId, value); }
        }

		///<summary>The optional height of the dialog.</summary>
		[LocalizedDescription("LC_WebDialogActivator_P_FormHeight"), LocalizedCategory("Appearance")]
        [NotifyParentProperty(true)]
        public int FormHeight
        {
			get { return (int)this.GetValue(FormHeightId, this.defaultFormHeight); }
			set { this.SetValue( FormHeightId, value); }
        }

		/// <summary>
		/// <b>Modality</b> defines how the dialog behaves with respect to the UI and other dialogs
		/// underneath it.
		/// </summary>
		[LocalizedDescription("The mode of the Dialog")]
        [NotifyParentProperty(true)]
        [LocalizedCategory("Behavior")]
		public DialogModality Modality
        {
			// The default is boxed so the getter's default parameter takes an object; the cast
			// back needs a stored DialogModality.
			get { return (DialogModality)this.GetValue( ModalityId, (object)this.defaultModality ); }
			set { this.SetValue( ModalityId, value ); }
        }

		/// <summary>
		/// Returns the type of the control.
		/// </summary>
		/// <returns></returns>
		public override System.Type GetControlType()
		{
			return typeof(WebDialogActivator);
		}

		#endregion Public Properties
		
		#region Properties


		#region Client

		/// <summary>
		/// Properties for all client-side events.
		/// </summary>
		[LocalizedDescription("LC_WebDialogActivator_P_ClientEvents")]
        [ NotifyParentProperty ( true )]
        // Applied ExpandableObjectConverter converter and InnerProperty persistenceMode attributes so
        // that the property grid will allow editing of the properties of this class
        [ TypeConverter(typeof(ExpandableObjectConverter)) ]
        [ PersistenceMode(PersistenceMode.InnerProperty)]
		public WebDialogActivatorClientEvents ClientEvents
		{
			get
			{
                // Created on first access and stored as a sub-object so it takes part in view
                // state.
                WebDialogActivatorClientEvents ce = this.GetSubObject ( "ClientEvents" ) as WebDialogActivatorClientEvents;
                if ( null == ce )
                {
                    // Tracks view state from creation if the control already does, so changes made
                    // after that are saved.
                    ce = new WebDialogActivatorClientEvents ( this, base.IsTrackingViewState );
                    this.SetSubObject ( "ClientEvents", ce );
                }
                return ce;
			}
		}


		#endregion Client

		#endregion Properties


	}

}
