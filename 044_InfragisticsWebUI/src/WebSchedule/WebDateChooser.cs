using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Text;
using System.Xml;

using Infragistics.Shared;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Design;
using Infragistics.WebUI.WebDropDown;
using Infragistics.WebUI.WebSchedule.Util;
using Infragistics.WebUI.Util.Serialization;
using Infragistics.WebUI.WebSchedule;

using Style = Infragistics.WebUI.Shared.Style;
using BrowserTarget = Infragistics.WebUI.WebSchedule.BrowserTarget;

namespace Infragistics.WebUI.WebSchedule
{
	#region WebDateChooser
	[ToolboxItem(false)]
	[Infragistics.WebUI.Design.IntellisenseTargetNamespace("http://schemas.infragistics.com/ASPNET/WebControls/WebSchedule")]
	[UltraLicense("WebDateChooser")]
	[DefaultProperty("Value")]
	[ValidationProperty("Text")]
	[Infragistics.WebUI.Util.Serialization.PresetSerializationFlagsAttribute( Infragistics.WebUI.Util.Serialization.PresetSerializationFlags.Members )]
	[ControlValueProperty("Value")]
	[LicenseProvider(typeof(UltraLicenseProvider))]
	public class WebDateChooser : WebControl, IPostBackDataHandler, IPostBackEventHandler, INamingContainer, IGetClientSideEvents, IProvidesEmbeddableEditor, IGlobalCssRegistration, IUltraLicensedComponent, ICanDropDown, Infragistics.WebUI.Util.Serialization.ISupportPresetSerialization, System.Web.UI.WebControls.WebParts.IWebPartField, IProvideAppStyling
	{
		#region Private constants
		/// <summary>
		/// Null
		/// </summary>
        private const string DefaultNullDateLabel = "Null";

        /// <remarks>
		/// A - Section508Compliant
		/// </remarks>
		private const string Section508CompliantID = "A";

		/// <remarks>
		/// B - FocusOnInitialization
		/// </remarks>
		private const string FocusOnInitializationID = "B";

		internal const string JS_FileNameDropDown = "ig_webdropdown.js";
		internal const string DefDropDownJavaScript = "";
		internal const string DefDropDownJavaScriptCommon = "";
		internal const string ResJavaScript = "Infragistics.WebUI.WebSchedule.DateChooser.ig_webdropdown.js";
		private const string DefaultStyleSheetFileName = "ig_datechooser.css";
		private const string StylePrefixStr = "igdc_";

		internal const int Css_Control = 0;
		internal const int Css_Edit = 1;
		internal const int Css_DropDown = 2;
		internal const int Css_ButtonNormal = 3;
		internal const int Css_ButtonHover = 4;
		internal const int Css_ButtonDisabled = 5;

		internal const string DP_CAL_ID_ = "DP_CAL_ID_";

        #endregion //Private constants

		#region Private fields

		private UltraLicense license;
		private object postValue;
		internal object oldValue;
		internal WebCalendar calendar;
		private ICalendar customCalendar;
		private ComboRendererBase renderer;
		private WebDropDown.WebDropDown dropdown;
		private WebDateChooserClientSideEvents clientSideEvents;
		private WebDateChooserAutoPostBack autoPostBack;
		internal bool customJS;
		private int designModeFlag;
		internal WebAgent agent;
		private ParsedStyleCollection parsedStyles;
		internal bool globalCssRendered;
		internal bool setFocus;
		private bool dateWasFixed;
		internal bool hasScript;
		private System.Xml.XmlDocument filterDoc;

		#endregion //Private fields

        public WebDateChooser()
        {
			// Order matters: the drop-down and calendar must exist before InitID and the agent use
			// them.
			this.license = LicenseManager.Validate(typeof(WebDateChooser), this) as UltraLicense;
			dropdown =	new WebDropDown.WebDropDown();
			calendar = new WebCalendar();
			this.calendar.owner = this;
			
			this.InitID( false );
			
			this.DropDown.rp.owner = this;
			this.agent = new WebAgent( this, Infragistics.WebUI.Shared.AppStyling.StyleInfoNames.WebDateChooser );
			this.calendar.VisibleMonthChanged += new VisibleMonthChangedHandler( this.OnVisibleMonthChanged );
			this.calendar.ValueChanged += new ValueChangedHandler( this.OnDownLevelCalendarValueChanged );
        }

        #region Serialization...

        /// <summary>
        /// The preset mask is read once from the embedded resource and cached. A missing resource
        /// returns null; a read or load error is ignored and also leaves null, so the resource is
        /// tried again on the next call.
        /// </summary>
        System.Xml.XmlDocument Infragistics.WebUI.Util.Serialization.ISupportPresetSerialization.FilterDocument
        {
            get
            {
                if ( this.filterDoc != null )
                    return this.filterDoc;

                XmlDocument doc = null;
                System.IO.Stream stream = null;
                XmlTextReader reader = null;

                try
                {
                    stream = typeof(WebDateChooser).Assembly.GetManifestResourceStream ( "Infragistics.WebUI.WebSchedule.WebDateChooserPresetMask.xml" );
                    if (stream == null) return null;

                    reader = new XmlTextReader( stream );
                    if ( reader != null )
                    {
                        doc = new XmlDocument();
                        doc.Load( reader );
                    }
                    this.filterDoc = doc;
                }
                catch
                {}
                finally
                {
                    if ( reader != null )
                        reader.Close();
                    reader = null;

                    if ( stream != null )
                        stream.Close();
                    stream = null;
                }

                return this.filterDoc;
            }
        }

        /// <summary>
        /// Saves this control's properties into the specified file path as an XML string.
        /// </summary>
        /// <param name="filePath">file to save presets into</param>
        /// <param name="name">name of preset to save as</param>
        /// <param name="desc">description of preset to save as</param>
        /// <param name="presetType">type of preset to save</param>
        public void SavePreset ( string filePath, string name, string desc, PresetType presetType)
        {
            Infragistics.WebUI.Util.Serialization.Serializer.SavePreset ( this, filePath, name, desc, presetType ) ;
        }

        /// <summary>
        /// Saves this control's properties into the specified textwriter as an XML string
        /// </summary>
        /// <param name="textWriter">TextWriter to save presets into</param>
        /// <param name="name">name of preset to save as</param>
        /// <param name="desc">description of preset to save as</param>
        /// <param name="presetType">type of preset to save</param>
        public void SavePreset ( System.IO.TextWriter textWriter, string name, string desc, PresetType presetType )
        {
            Infragistics.WebUI.Util.Serialization.Serializer.SavePreset ( this, textWriter, name, desc, presetType ) ;
        }

        /// <summary>
        /// Saves this control's properties into the specified stream as an XML string
        /// </summary>
        /// <param name="stream">stream to save presets into</param>
        /// <param name="name">name of preset to save as</param>
        /// <param name="desc">description of preset to save as</param>
        /// <param name="presetType">type of preset to save</param>
        public void SavePreset ( System.IO.Stream stream, string name, string desc, PresetType presetType )
        {
            Infragistics.WebUI.Util.Serialization.Serializer.SavePreset ( this, stream, name, desc, presetType ) ;
        }

        /// <summary>
        /// Loads this control's properties from the specified file path
        /// </summary>
        /// <param name="filePath">file to load presets from</param>
		/// <param name="reset">flag that signals, if the control should be reset.</param>
        public void LoadPreset ( string filePath, bool reset )
        {
            Infragistics.WebUI.Util.Serialization.Serializer.LoadPreset ( this, filePath, reset ) ;
		}

        /// <summary>
        /// Loads this control's properties from the specified stream
        /// </summary>
        /// <param name="stream">stream to load presets from</param>
		/// <param name="reset">flag that signals, if the control should be reset.</param>
        public void LoadPreset ( System.IO.Stream stream, bool reset )
        {
            Infragistics.WebUI.Util.Serialization.Serializer.LoadPreset ( this, stream, reset ) ;
		}

        /// <summary>
        /// Loads this control's properties from the specified TextReader
        /// </summary>
        /// <param name="reader">TextReader to load presets from</param>
		/// <param name="reset">flag that signals, if the control should be reset.</param>
        public void LoadPreset(System.IO.TextReader reader, bool reset)
        {
            Infragistics.WebUI.Util.Serialization.Serializer.LoadPreset ( this, reader, reset ) ;
		}

		#endregion //Serialization...

		#region Design properties...


		/// <summary>
		/// <para>Exposes a read-only property to display an in-depth about information of the control in its designer ( as a propertygrid dropdown edit box ). </para>
		/// <para>This property is not meant to be used within user's environment, hence marked with 'EditorBrowsable.Never' attribute.</para>
		/// </summary>
		[DesignOnly(true)]
		[ParenthesizePropertyName(true)]
		[DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Hidden)]
		[Editor("Infragistics.WebUI.Shared.AboutDialogEditor, " + Infragistics.Shared.AssemblyRef.Fensarix_WebUI_Design, typeof(UITypeEditor)), EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[LocalizedCategory("LC_Design")]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_About")]
		public object About
		{
			get 
			{
				return null;
			}
		}

		#region IUltraLicensedComponent.License
		UltraLicense IUltraLicensedComponent.License
		{
			get { return license; }
		}
		#endregion //IUltraLicensedComponent.License

		#endregion
		
		/// <summary>
		/// Overridden. Constructs the html for the control in runtime.
		/// </summary>
		protected override void CreateChildControls()
		{
			// Each date chooser on a request takes the next number from HttpContext.Items, so
			// panel and calendar IDs stay distinct: the first gets DrpPnl1 and DP_CAL_ID_1, the
			// second DrpPnl2 and DP_CAL_ID_2. The count starts at 1 again when there is no
			// HttpContext.
			this.Controls.Clear();
			DropDownPanel drpPnl = new DropDownPanel();
			int drc_id = 1;
			HttpContext context = HttpContext.Current;
			if (context != null) 
			{
				object objID = context.Items[DP_CAL_ID_];
				if (objID is int) drc_id = (int)objID + 1;
				context.Items[DP_CAL_ID_] = drc_id;
			}
			drpPnl.ID = "DrpPnl" + drc_id;
			this.Controls.Add(drpPnl);

			drpPnl.Controls.Clear();

			Control control = null;

			// A CustomCalendar that is not a Control falls back to the built-in calendar. The
			// setter only accepts Controls.
			if (this.customCalendar != null)
                control = customCalendar as Control;

			if (control == null) 
			{
				control = this.calendar;
                control.ID = DP_CAL_ID_ + drc_id; 
			}

            drpPnl.Controls.Add(control);

			// The drop-down renders this panel, so it must be set again each time the children are
			// rebuilt.
			this.dropdown._panel = drpPnl;
			
		}

		internal WebCalendar Calendar
		{
			get
			{
                this.EnsureChildControls();

				if (this.calendar == null)
				{
					this.calendar = new WebCalendar();
					if ( this.IsTrackingViewState == true )
						((IStateManager)this.calendar ).TrackViewState();
				}
				
				return this.calendar;
			}
			set
			{
				this.calendar = value;
				if ( this.IsTrackingViewState == true )
					((IStateManager)this.calendar ).TrackViewState();
			}

		}

		internal WebDropDown.WebDropDown DropDown
		{
			get
			{

                if (this.dropdown == null)
                {
                    this.dropdown = new WebDropDown.WebDropDown();
					if ( this.IsTrackingViewState == true )
						((IStateManager)this.dropdown ).TrackViewState();
				}
				
				return this.dropdown;
			}
			set
			{
				this.dropdown = value;
				if ( this.IsTrackingViewState == true )
					((IStateManager)this.dropdown ).TrackViewState();
			}

		}

		/// <summary>
		/// Indicates how the control will be rendered on the client. Enumerated BrowserTarget value. Read/write.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(BrowserTarget.Auto)]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_BrowserTarget")]
		public BrowserTarget BrowserTarget
		{
			get
			{
				if ( this.ViewState["BrowserTarget"] == null )
					return BrowserTarget.Auto;
				else
					return (BrowserTarget)this.ViewState["BrowserTarget"];
			}
			set
			{
				this.ViewState["BrowserTarget"] = value;
			}
		}

		/// <summary>
		/// Determines whether a datechooser can have Null value assigned. Boolean value. Default is true.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(true)]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_AllowNull")]
		public bool AllowNull // r/w
		{
			get
			{
				Object o = this.ViewState["AllowNull"];
				if ( ! ( o is Boolean ) )
					return true;
				else
					return ((Boolean)o);
			}
			set 
			{
				this.ViewState["AllowNull"] = value;
			}
		}

		/// <summary>
		/// Indicates whether the drop down is displayed by default. Boolean value. Default is false.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(false)]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_ShowDropDown")]
		public bool ShowDropDown
		{
			get
			{
				return this.DropDown.ShowDropDown;
			}
			set
			{
				this.DropDown.ShowDropDown = value;
			}
		}

		/// <summary>
		/// Determines whether the calendar will close automatically when a date is clicked. Boolean value. Default is true.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_AutoCloseUp")]
		[DefaultValue(true)]
		public bool AutoCloseUp
		{
			get
			{
				return this.DropDown.AutoCloseUp;
			}
			set
			{
				this.DropDown.AutoCloseUp = value;
			}
		}

		/// <summary>
		/// Determines the alignment of the calendar when open relative to the text box. Enumerated DropDownAlignment value. Default is Left.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(DropDownAlignment.Left )]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_DropDownAlignment")]
		public DropDownAlignment DropDownAlignment
		{
			get
			{
				return this.DropDown.DropDownAlignment;
			}
			set
			{
				this.DropDown.DropDownAlignment = value;
			}
		}
		
		/// <summary>
		/// Used to set special transition effects to be used for the dropdown. Read-only.
		/// </summary>
		/// <remarks>
		/// <para>ExpandEffects are used to customize the transition effects used for the drop down.</para>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_ExpandEffects")]
		public ExpandEffects ExpandEffects
		{
			get 
			{
				return this.DropDown.rp.ExpandEffects;
			}
		}

		// ShouldSerialize/Reset methods required for "ExpandableObject"
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeExpandEffects() { return this.ExpandEffects.HasData(); }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetExpandEffects() 
		{					
			this.ExpandEffects.Reset(); 
			Infragistics.WebUI.Shared.Style.UpdateDesigner( this, "ExpandEffects" );
		}

		/// <summary>
		/// A styleable drop-down button that triggers the display and hiding of the drop-down portion of the web date chooser. 
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_DropButton")]
		public DropButton DropButton
		{
			get 
			{
				DropButton temp = this.DropDown.rp.DropButton;
				temp.owner = this;
				return temp;
			}
		}

		// ShouldSerialize/Reset methods required for "ExpandableObject"
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDropButton() { return this.DropButton.HasData(); }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetDropButton() 
		{					
			this.DropButton.Reset(); 
			Infragistics.WebUI.Shared.Style.UpdateDesigner( this, "DropButton" );
		}

		
		/// <summary>
		/// Indicates whether the date can be entered by a user in the control. Boolean value. Default is true.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(true)]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_Editable")]
		public bool Editable
		{
			get 
			{
				return this.DropDown.Editable;
			}
			set 
			{
				this.DropDown.Editable = value;
			}
		}
	
		/// <summary>
		/// Indicates whether the text of the control is read only. Boolean value. Default is false.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(false)]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_ReadOnly")]
		public bool ReadOnly
		{
			get
			{
				return this.DropDown.ReadOnly;
			}
			set
			{
				this.DropDown.ReadOnly = value;
			}
		}

		/// <summary>
		/// Determines the format to render the date in the text box of the control. Enumerated DateFormat value. Read/write.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property defines how the date will be displayed in the webdate chooser's edit text box.</p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(DateFormat.Short)]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_Format")]
		public DateFormat Format
		{
			get
			{
				if(this.ViewState["Format"] == null)
				{
					return DateFormat.Short;
				}
				else
				{
					return (DateFormat)this.ViewState["Format"];
				}
			}
			set
			{
				this.ViewState["Format"] = value;
			}
		}

		/// <summary>
		/// Determines whether the drop down lists on the page should be hidden while the calendar popup is visible. Boolean value. Default is true.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(true)]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_HideDropDowns")]
		public bool HideDropDowns
		{
			get
			{
				return this.DropDown.HideDropDowns;
			}
			set
			{
				this.DropDown.HideDropDowns = value;
			}
		}

		/// <summary>
		/// Determines the maximum date to be displayed in the control. Date data type. Read/write.
		/// </summary>
		/// <remarks>
		/// <p class="body">If MaxDate is not specified, there is no upper limit to the date.</p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(typeof(DateTime), "")]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_MaxDate")]
		public DateTime MaxDate
		{
			get
			{
				object o = this.ViewState["MaxDate"];
				if ( ! ( o is DateTime ) )
					return DateTime.MinValue;
				else
					return ((DateTime)o);
			}
			set
			{
				
				this.ViewState["MaxDate"] = value;
			}
		}

		/// <summary>
		/// Determines the minimum date to be displayed in the control. Date data type. Read/write.
		/// </summary>
		/// <remarks>
		/// <p class="body">If MinDate is not specified, there is no lower limit to the date.</p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(typeof(DateTime), "")]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_MinDate")]
		public DateTime MinDate
		{
			get
			{
				object o = this.ViewState["MinDate"];
				if ( ! ( o is DateTime ) )
					return DateTime.MinValue;
				else
					return ((DateTime)o);
			}
			set
			{

				this.ViewState["MinDate"] = value;

			}
		}

		/// <summary>
		/// Provides name to the NullDate field of the webdatechooser that indicates the date for Null value. String value. Default is "Null".
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(DefaultNullDateLabel)]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_NullDateLabel")]
		public string NullDateLabel
		{
			get
			{
				String s = this.ViewState["NullDateLabel"] as String;
				if ( s == null )
					return DefaultNullDateLabel;
				else
					return s;
			}
			set
			{
				this.ViewState["NullDateLabel"] = value;
			}
		}

		/// <summary>
		/// Indicates the URL for the images directory. String value.
		/// </summary>
		/// <remarks>
		/// <para>This directory should contain all the images for the WebDateChooser control.</para>
		/// </remarks>
		[LocalizedCategory("LC_JavaScript Files")]
		[DefaultValue("")]
		[UrlProperty()]
		[LocalizedDescription("LD_WebDateChooser_P_ImageDirectory")]
		public string ImageDirectory
		{
			get
			{
				if ( this.Calendar == null )
					return string.Empty;
				else
					return this.Calendar.ImageDirectory;
			}
			set
			{
				if ( this.Calendar == null ) return;

				this.Calendar.ImageDirectory = value;
			}
		}

		/// <summary>
		/// Gets or sets the name of the JavaScript file to use for the calendar.
		/// </summary>
		[LocalizedCategory("LC_JavaScript Files")]
		[DefaultValue("")]
		[LocalizedDescription("LD_CalendarJavaScriptFileName")]
		public string CalendarJavaScriptFileName
		{
			get
			{
				if ( this.Calendar == null )
					return string.Empty;
				else
					return this.Calendar.JavaScriptFileName;
			}
			set
			{
				if ( this.Calendar == null ) return;

				this.Calendar.JavaScriptFileName = value;
			}
		}

		/// <summary>
		/// Indicates the path to the client-side script file to be referenced from the client-side HTML used to render the control. String value.
		/// </summary>
		[LocalizedCategory("LC_JavaScript Files")]
		[DefaultValue("")]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_JavaScriptFileName")]
		public string JavaScriptFileName
		{
			get
			{
				return this.DropDown.JavaScriptFileName;
			}
			set
			{
				this.DropDown.JavaScriptFileName = value;
			}
		}

		/// <summary>
		/// Indicates the path to the common client-side script file used to render the control on the client. String value.
		/// </summary>
		[LocalizedCategory("LC_JavaScript Files")]
		[DefaultValue("")]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_JavaScriptFileNameCommon")]
		public string JavaScriptFileNameCommon
		{
			get
			{
				return this.DropDown.JavaScriptFileNameCommon;
			}
			set
			{
				this.DropDown.JavaScriptFileNameCommon = value;
			}
		}

		/// <summary>
		/// Indicates the current date in the WebDateChooser control. String value. Default is "Null". Read-only.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[DefaultValue(WebDateChooser.DefaultNullDateLabel)]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_Text")]
		public string Text
		{
			get
			{
				Object dtObj = convertToDateOrNull( this.DropDown.Value, true );

				if ( IsNull( dtObj ) )
					return NullDateLabel;

				DateTime dt = (DateTime)dtObj;
				return dt.ToString( this.Format == DateFormat.Short ? "d" : "D", Culture );
			}
		}

		
		/// <summary>
		/// Determines what CLR data type should be returned for the Value property when it represents a null value. Enumerated NullValueRepresentation value. Default is NotSet.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(NullValueRepresentation.NotSet)]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_NullValueRepresentation")]
		public NullValueRepresentation NullValueRepresentation
		{
			get
			{
				Object nullValObj = this.ViewState["NullValue"];

				if ( ! (nullValObj is NullValueRepresentation ) )
					return NullValueRepresentation.NotSet;

				return (NullValueRepresentation)nullValObj;
			}
			set
			{
				this.ViewState["NullValue"] = value;
			}
		}

		/// <summary>
		/// Indicates whether the web date chooser generates the additional HTML tags necessary to make the output HTML comply with Section508 standard. Boolean value. Default is false.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(false)]
		[LocalizedDescription("LD_WebDateChooser_P_Section508Compliant")]
		public bool Section508Compliant
		{
			get
			{
				Object SecObj = this.ViewState[Section508CompliantID];
				if (!(SecObj is bool))
					return false;
				return ((bool)SecObj);
			}
			set
			{
				this.ViewState[Section508CompliantID]=value;
			}
		}

		/// <summary>
		/// Indicates whether the control should get focus on initialization. Boolean value. Default is false.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(false)]
		[LocalizedDescription("LD_WebDateChooser_P_FocusOnInitialization")]
		public bool FocusOnInitialization
		{
			get
			{
				Object o = this.ViewState[FocusOnInitializationID];
				if (!(o is bool))
					return false;
				return ((bool)o);
			}
			set
			{
				this.ViewState[FocusOnInitializationID]=value;
			}
		}


		/// <summary>Requests that the control receives the focus.</summary>
		public override void Focus()
		{
            this.setFocus = true;
		}

		/// <summary>
		/// <para>Reads from the associated data-bound object and uses this data to populate the control.</para>
		/// </summary>
		public override void DataBind()
		{
            this.EnsureChildControls();
			base.DataBind();
		}

		/// <summary>
		/// The date chosen by the user or specified through code. Read/write.
		/// </summary>
		/// <remarks>
		/// <p class="body">This propery returns the date specified by the user in the WebDateChooser. If the user clears the date or has not entered a date, this property will return null date( as established by the NullValueRepresentation).</p>
		/// </remarks>
		[LocalizedCategory("LC_Data")]
		[Bindable(true)]
		[TypeConverter(typeof(DateTimeConverter))]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_Value")]
		public object Value
		{

			// The raw stored value is returned unless dateWasFixed is set, in which case the
			// clamped or substituted date replaces it. For an empty value, NullValueRepresentation
			// chooses null, DateTime.MinValue or DBNull; with NotSet the raw stored value falls
			// through unchanged.
			get
			{

				Object val = this.DropDown.Value;
				Object dtVal = convertToDateOrNull( val, true );

				if ( dateWasFixed )
					val = dtVal;

				if ( dtVal == null )
				{
					switch ( this.NullValueRepresentation )
					{
						case NullValueRepresentation.Null:
							return null;
						case NullValueRepresentation.DateTime_MinValue:
							return DateTime.MinValue;
						case NullValueRepresentation.DBNull:
							return DBNull.Value;
					}
				}

				// With DateTime_MinValue set, a non-empty value always comes back as a DateTime,
				// even when the stored value is a string.
				return ( this.NullValueRepresentation == NullValueRepresentation.DateTime_MinValue && dtVal != null ) ? dtVal : val;
			}
			// Only values that pass isValidDate are stored, so the stored value never breaks the
			// limits or AllowNull. At design time the validation exception is rethrown so the
			// property grid shows it; at runtime it is turned into an InvalidDateEntered event and
			// the previous value stays.
			set
			{
				try
				{
					if ( isValidDate(value) )
						this.DropDown.Value = value;
				}
				catch ( DateFormatException dfe )
				{
					if ( this.IsDesign )
						throw dfe;

					// A DateFormatException only comes from a string, so this cast holds for the
					// value that failed to parse.
					this.OnInvalidDateString( (string) value );
				}
				catch ( NullDateException nde )
				{
					if ( this.IsDesign )
						throw nde;

					this.OnInvalidDateValue( value, InvalidDate.NullValue );
				}
				catch ( DateOutOfRangeException doe )
				{
					// rethrown only at designtime and ignored at runtime
					if ( this.IsDesign )
						throw doe;

					this.OnInvalidDateValue( value, InvalidDate.DateOutOfRange );
				}
			}
		}

		private bool IsNull ( Object o )
		{
            if (o is DateTime)
            {
				DateTime dt = (DateTime)o;
				DateTime nullVal = DateTime.MinValue;
				// Any DateTime on 1/1/0001, at any time of day, counts as null, not only
				// DateTime.MinValue exactly.
				return nullVal.Equals( dt ) || ( dt.Year == 1 && dt.Month == 1 && dt.Day == 1 );
			}

			return ( ( o == null || string.Empty.Equals(o) ) || o is DBNull ||  ( o is System.Data.SqlTypes.INullable && ((System.Data.SqlTypes.INullable)o).IsNull ) );
		}

		/// <summary>
		/// Returns DateTime.MinValue when there is no date, which matches IsNull's own empty value.
		/// </summary>
		internal DateTime ValueAsDate()
		{
			object obj = this.convertToDateOrNull( this.DropDown.Value, true );

			if ( obj == null )
				return DateTime.MinValue;

			return (DateTime)obj;
		}

		/// <summary>
		/// Compares calendar days only, ignoring time, with empty values on both sides counting as
		/// equal to DateTime.MinValue. A text value that fails to parse throws DateFormatException
		/// to the caller.
		/// </summary>
		private bool AreEqual( Object val1, Object val2 )
		{
			val1 = convertToDateOrNull( val1, false );
			val2 = convertToDateOrNull( val2, false );

			DateTime dt1 = val1 is DateTime ? (DateTime)val1 : DateTime.MinValue;
			DateTime dt2 = val2 is DateTime ? (DateTime)val2 : DateTime.MinValue;

			return dt1.Year == dt2.Year && dt1.Month == dt2.Month && dt1.Day == dt2.Day;
		}

		/// <summary>
		/// MinDate and MaxDate equal to DateTime.MinValue mean no limit. The bounds cover whole
		/// days: with MaxDate 5/10 10:00, the value 5/10 23:59:59.999 still passes and 5/11 00:00
		/// becomes MaxDate. A clamped result returns the limit exactly as stored, time included,
		/// and sets dateWasFixed.
		/// </summary>
		private DateTime ValidateLimits( DateTime date )
		{
			DateTime dt = this.MinDate;
			if ( dt != DateTime.MinValue && date < new DateTime( dt.Year, dt.Month, dt.Day, 0, 0, 0, 0 ) )
			{
				this.dateWasFixed = true;
				return dt;
			}

			dt = this.MaxDate;
			if ( dt != DateTime.MinValue && date > new DateTime( dt.Year, dt.Month, dt.Day, 23, 59, 59, 999 ) )
			{
				this.dateWasFixed = true;
				return dt;
			}

			return date;
		}

		/// <summary>
		/// Resets dateWasFixed on every call, so the flag only ever describes the most recent
		/// conversion; Value's getter reads it right after its own call for this reason.
		/// </summary>
		private Object convertToDateOrNull ( Object val, bool fix )
		{
			this.dateWasFixed = false;

			// Null, empty string, DBNull, an INullable that is null and any DateTime of 1/1/0001
			// all count as empty here. With fix set and AllowNull false, an empty value becomes
			// today's date clamped to MinDate and MaxDate.
			if ( IsNull(val) )	
			{
				if (!fix || this.AllowNull )
					return null;
				
				this.dateWasFixed = true;

				return this.ValidateLimits( DateTime.Now );
			}
			else if ( val is DateTime )
			{
				// When fixing the value, it should be validated against the limits that are in place.
				if ( fix )
					val = this.ValidateLimits( (DateTime)val );

				return val;
			}

			// At this point val is neither null nor a DateTime, so ToString is safe; a
			// whitespace-only string trims to empty and takes the branch below.
			string str = val.ToString().Trim();

			if ( str.Length > 0 )
			{
				// Text equal to NullDateLabel, compared with both sides trimmed and
				// case-sensitive, counts as empty, so the label shown in the box reads back as no
				// date.
				if ( str.Equals ( this.NullDateLabel.Trim() ) )
				{
					if ( !fix || this.AllowNull )
						return null;

					return this.ValidateLimits( DateTime.Now );
				}

				try
				{
					// Parsing uses the control's Culture, so the same text can give a different
					// date under another culture. Any parse failure is rethrown as
					// DateFormatException.
					DateTime dateTime = DateTime.Parse ( str, Culture );
					if ( fix )
						dateTime = this.ValidateLimits( dateTime );

					return dateTime;
				}
				catch
				{
					throw new DateFormatException( str );
				}
			}
			else
			{
				// Text that trims to empty follows the same rule as a null value.
				if ( ! fix || this.AllowNull )
					return null;

				return this.ValidateLimits( DateTime.Now );
			}

		}

		/// <summary>
		/// Returns true, or throws NullDateException, DateFormatException or
		/// DateOutOfRangeException, which the Value setter turns into InvalidDateEntered. It
		/// returns false only for types other than string and DateTime, and then the setter ignores
		/// the value silently.
		/// </summary>
		private bool isValidDate( Object date )
		{
			if ( IsNull(date) )
			{
				if ( this.AllowNull == false )
					throw new NullDateException();

				// AllowNull is always true here because the false case threw above.
				return this.AllowNull;
			}

			if ( date is string )
			{
				String str = (String)date;

				// An empty string is checked again as null, so it throws NullDateException when
				// AllowNull is false.
				if ( str.Length <= 0 )
					return this.isValidDate( null );

				DateTime dt;

				try
				{
					dt = DateTime.Parse( str, Culture );
				}
				catch ( System.FormatException )
				{
					throw new DateFormatException( str );
				}

				// A parsed string is checked against the limits the same way as a DateTime. Unlike
				// convertToDateOrNull, only FormatException is mapped to DateFormatException here.
				return this.isValidDate( dt );
			}
			else if ( date is DateTime )
			{
				DateTime dt = (DateTime)date;

				bool dateIsValid = true;

				// This uses the same whole-day bounds as ValidateLimits, so a date that passes
				// here is never clamped there.
				DateTime limit = this.MinDate;
				if ( !limit.Equals( DateTime.MinValue ) )
					dateIsValid = dt >= new DateTime( limit.Year, limit.Month, limit.Day, 0, 0, 0, 0 );

				limit = this.MaxDate;
				if ( dateIsValid && !limit.Equals(DateTime.MinValue) )
					dateIsValid = dt <= new DateTime( limit.Year, limit.Month, limit.Day, 23, 59, 59, 999 );

				if ( ! dateIsValid )
					throw new DateOutOfRangeException( dt, this.MinDate, this.MaxDate );

				return true;
			}

			return false;
		}

		#region Events

        	    public delegate void ValueChangedEventHandler( object sender, WebDateChooserEventArgs e );
			    public delegate void InvalidDateEnteredEventHandler( object sender, InvalidDateEventArgs e );

				/// <summary>
				/// Event is fired when date in the control is changed
				/// </summary>
				/// <remarks>
				/// <p class="body">e.Cancel can be assigned true to restore the previous value.</p>
				/// </remarks>
				public event ValueChangedEventHandler ValueChanged;

				/// <summary>
				/// Event that is fired when an invalid date is entered in the control.
				/// </summary>
				public event InvalidDateEnteredEventHandler InvalidDateEntered;

				/// <summary>
				/// Event that is fired when the visible month of the calendar is changed.
				/// </summary>
				public event VisibleMonthChangedHandler CalendarVisibleMonthChanged;

			#region EventArgs Classes

				/// <summary>
				/// The various reasons that an invalid date can be entered in the control.
				/// </summary>
				public enum InvalidDate : int
				{

					/// <summary>
					/// Date entered was less than minimum date or greater than maximum date
					/// </summary>
					DateOutOfRange,

					/// <summary>
					/// Date entered was null and AllowNull = false
					/// </summary>
					NullValue,

					/// <summary>
					/// Date entered cannot be formatted by the DateChooser
					/// </summary>
					ImproperDateFormat
				}

				/// <summary>
				/// Set for the 'e' eventarg passed to the value changed event handlers
				/// of the web date chooser 
				/// </summary>
				public class WebDateChooserEventArgs : EventArgs
				{

					private String text;
					private Object date;
					private bool cancel;
					private Object oldValue;

					/// <summary>
					/// Constructor for a 'WebDateChooserEventArgs' object
					/// </summary>
					/// <param name="text"></param>
					/// <param name="newValue"></param>
					/// <param name="oldValue"></param>
					/// <remarks>
					/// <p class="body">Text represents a string format of what the date looks like.</p>
					/// </remarks>
					public WebDateChooserEventArgs ( string text, Object newValue, Object oldValue ) : this( text, newValue )
					{
						this.oldValue = oldValue;
					}

					/// <summary>
					/// Constructor for a 'WebDateChooserEventArgs' object
					/// </summary>
					/// <param name="text"></param>
					/// <param name="date"></param>
					public WebDateChooserEventArgs( string text, Object date)
					{
						this.text = text;
						this.date = date;
					}

					/// <summary>
					/// String representation to the date
					/// </summary>
					/// <remarks>
					/// <p class="body">Text represents a string format of what the date looks like.</p>
					/// </remarks>
					public String Text
					{
						get { return this.text; }
					}

					/// <summary>
					/// Value of the date contained in the control.
					/// </summary>
					public Object Value
					{
						get { return this.date; }
					}

					/// <summary>
					/// Value before the date was changed
					/// </summary>
					/// <remarks>
					/// <p class="body">Value before the date was changed</p>
					/// </remarks>
					public Object OldValue
					{
						get { return this.oldValue; }
					}

					/// <summary>
					/// When set to TRUE, indicates to make the target object reject the event.
					/// </summary>
					/// <remarks>
					/// <p class="body">Indicates to make the target object reject the event. TRUE = reject event, FALSE = accept event.</p>
					/// </remarks>
					public bool Cancel
					{
						get { return this.cancel; }
						set { this.cancel = value; }
					}
				}

				/// <summary>
				/// EventArg object for events fired when an invalid date is entered.
				/// </summary>
				public class InvalidDateEventArgs : System.EventArgs
				{
					private String text;
					private Object date;
					private InvalidDate reason;

					/// <summary>
					/// Constructor for the eventargs of this event
					/// </summary>
					/// <param name="reason">Indicates the reason the date was invalid</param>
					/// <param name="text">Invalid Date</param>
					/// <param name="date">The date object set to the control.</param>
					public InvalidDateEventArgs( InvalidDate reason, string text, Object date )
					{
						this.text = text;
						this.date = date;
						this.reason = reason;
					}

					/// <summary>
					/// Text representation of the date
					/// </summary>
					public string Text
					{
						get { return this.text; }
					}

					/// <summary>
					/// Value Object
					/// </summary>
					public Object Value
					{
						get { return this.date; }
					}

					/// <summary>
					/// Indicates the reason the date was invalid
					/// </summary>
					public InvalidDate Reason
					{
						get
						{
							return this.reason;
						}
					}
				}
				#endregion EventArgs Classes

		#endregion //Events

		/// <summary>
		/// Used to specify script that is fired in response to a client-side event.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_ClientSideEvents")]
		public WebDateChooserClientSideEvents ClientSideEvents
		{
			get
			{
				if ( clientSideEvents == null )
				{
					clientSideEvents = new WebDateChooserClientSideEvents(this);
				}

				return clientSideEvents;
			}
		}

		// ShouldSerialize/Reset methods required for "ExpandableObject"
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeClientSideEvents() { return this.clientSideEvents != null && this.clientSideEvents.HasData(); }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetClientSideEvents() 
		{					
			this.ClientSideEvents.Reset(); 
			Infragistics.WebUI.Shared.Style.UpdateDesigner( this, "ClientSideEvents" );
		}

		/// <summary>
		/// Special object that can be used for programatic control over the calendar.
		/// </summary>
		/// <remarks>
		/// <para>This property allows assigning a user defined calendar object to the Web Date Chooser. The assigned object must be a Control. If CustomCalendar is never set, Web Date Chooser uses its default calendar.</para>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_CustomCalendar")]
		[Browsable(false)]
		[Bindable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ICalendar CustomCalendar
		{
			get
			{
				return customCalendar;
			}
			set
			{
				if ( ! ( value is Control ) )
					throw new ArgumentException( SR.GetString("LE_V2_Exception_0") );

				this.customCalendar = value;
				// Rebuilds the children at once so the new calendar takes the place of the old one
				// in the drop-down panel.
				this.CreateChildControls();
			}
		}

		/// <summary>
		/// Allows customizing the overall layout of the single and multiple month calendars displayed in the control.
		/// </summary>
		/// <remarks>
		/// <para>CalendarLayout allows customization of the overall layout of single and multiple month calendara displayed in the control.</para>
		/// </remarks>
		[LocalizedDescription("LD_WebDateChooser_Layout")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("LC_Appearance")]
		public CalendarLayout CalendarLayout
		{
			get
			{
				return this.Calendar.Layout;
			}
		}

		// ShouldSerialize/Reset methods required for "ExpandableObject"
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCalendarLayout() { return this.CalendarLayout.HasData(); }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetCalendarLayout() 
		{					
			this.CalendarLayout.Reset(); 
			Infragistics.WebUI.Shared.Style.UpdateDesigner( this, "CalendarLayout" );
		}

		/// <summary>
		/// Allows stylizing of the drop down panel for the Web Date Chooser.
		/// </summary>
		/// <remarks>
		/// <para>DropDownStyle allows styling of the drop down panel for the Web Date Chooser.</para>
		/// </remarks>
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_DropDownStyle")]
		[LocalizedCategory("LC_Appearance")]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Style DropDownStyle
		{
			get
			{
				return this.dropdown.PanelStyle;
			}
		}

		// ShouldSerialize/Reset methods required for "ExpandableObject"
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDropDownStyle() { return Infragistics.WebUI.Shared.Style.HasData( this.DropDownStyle ); }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetDropDownStyle() 
		{					
			this.DropDownStyle.Reset(); 
			Infragistics.WebUI.Shared.Style.UpdateDesigner( this, "DropDownStyle" );
		}


		/// <summary>
		/// Allows stylizing of the input box element in the Web Date Chooser control.
		/// </summary>
		/// <remarks>
		/// <para>EditStyle allows styling of the input box element in the Web Date Chooser control.</para>
		/// </remarks>
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_EditStyle")]
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Style EditStyle
		{
			get
			{
				return this.dropdown.EditStyle;
			}
			
		}

		/// <summary>
		/// When the CSS class strings already exist, the style they were built from is reused as
		/// is. Otherwise the control's font settings fill in only what EditStyle leaves unset;
		/// EditStyle's own values always take precedence.
		/// </summary>
		internal Style EditStyleResolved
		{
			get
			{
				// If our CSS strings have already been generated, 
				// using cached EditStyle as is.
				if ( cssStrings != null )
					return this.EditStyle;

				Style style = new Style( false );

				style.Merge( this.EditStyle, false );

				// Merge in some unspecified properties from control.
				FontInfo f = style.Font;
				FontInfo myFont = this.Font;

				if ( f.Name.Length == 0 && myFont.Name.Length > 0 )
					f.Name = myFont.Name;

				FontUnit funit = f.Size;
				if ( funit.IsEmpty )
				{
					if ( ! myFont.Size.IsEmpty )
						f.Size = myFont.Size;
				}

				if ( f.Bold == false && myFont.Bold == true )
					f.Bold = true;

				if ( f.Italic == false && myFont.Italic == true )
					f.Italic = true;

				if ( f.Underline == false && myFont.Underline == true )
					f.Underline = true;

				if ( f.Overline == false && myFont.Overline == true )
					f.Overline = true;

				if ( f.Strikeout == false && myFont.Strikeout == true )
					f.Strikeout = true;

				return style;
			}
		}

		// ShouldSerialize/Reset methods required for "ExpandableObject"
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeEditStyle() { return Infragistics.WebUI.Shared.Style.HasData( this.EditStyle ); }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetEditStyle() 
		{					
			this.EditStyle.Reset(); 
			Infragistics.WebUI.Shared.Style.UpdateDesigner( this, "EditStyle" );
		}


		/// <summary>
		/// Indicates which server-side changes in the control will cause AutoPostBack
		/// </summary>
		[LocalizedDescription("LD_WebDateChooserEventArgs_P_AutoPostBack")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[LocalizedCategory("LC_Behavior")]
		public WebDateChooserAutoPostBack AutoPostBack
		{
			get
			{
				if ( this.autoPostBack == null )
				{
					this.autoPostBack = new WebDateChooserAutoPostBack ( this );
					if ( this.IsTrackingViewState == true )
						((IStateManager)this.autoPostBack ).TrackViewState();
				}

				return this.autoPostBack;
			}
		}

		// ShouldSerialize/Reset methods required for "ExpandableObject"
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAutoPostBack() { return this.autoPostBack != null && ( this.autoPostBack.CalendarMonthChanged || this.autoPostBack.ValueChanged ); }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetAutoPostBack() 
		{					
			this.AutoPostBack.CalendarMonthChanged = false;
			this.AutoPostBack.ValueChanged = false;
			Infragistics.WebUI.Shared.Style.UpdateDesigner( this, "AutoPostBack" );
		}

		/// <summary>
		/// When a calendar exists, its enabled state decides, not the control's Enabled.
		/// </summary>
		internal bool Enabled0
		{
			get
			{
				if ( calendar != null )
					return calendar.Enabled0;
					
				return this.Enabled;
			}
		}

		private Unit _widthOfControl = Unit.Empty;
		private Unit _heightOfControl = Unit.Empty;
		private bool _widthHeightOnceCalculated = false;

		internal Unit WidthOfControl
		{
			get
			{
				if (!this._widthHeightOnceCalculated)
					this.CalculateWidthHeight();

				return this._widthOfControl;
			}
		}

		internal Unit HeightOfControl
		{
			get
			{
				if (!this._widthHeightOnceCalculated)
					this.CalculateWidthHeight();

				return this._heightOfControl;
			}
		}

		/// <summary>
		/// Inline width and height are checked in lower case and then in upper case, since style
		/// keys may come from markup in either case. An empty or unparsable value falls back to
		/// Width or Height. The result is cached until this method runs again; Render calls it each
		/// time.
		/// </summary>
		private void CalculateWidthHeight()
		{
			this._widthHeightOnceCalculated = true;
			this._widthOfControl = this._heightOfControl = Unit.Empty;

			string strWidth = this.Attributes.CssStyle["width"];
			if (strWidth == null || strWidth.Length==0)
				strWidth = this.Attributes.CssStyle["WIDTH"];

			if (strWidth != null && strWidth.Length > 0)
				try{this._widthOfControl = Unit.Parse(strWidth, System.Globalization.CultureInfo.InvariantCulture);}catch(Exception){}
			if (this._widthOfControl.IsEmpty)
				this._widthOfControl = this.Width;

			string strHeight = this.Attributes.CssStyle["height"];
			if (strHeight == null || strHeight.Length==0)
				strHeight = this.Attributes.CssStyle["HEIGHT"];

			if (strHeight != null && strHeight.Length > 0)
				try{this._heightOfControl = Unit.Parse(strHeight, System.Globalization.CultureInfo.InvariantCulture);}catch(Exception){}
			if (this._heightOfControl.IsEmpty)
				this._heightOfControl = this.Height;
		}

		/// <summary>
		/// Renders the HTML output for the web date chooser control
		/// </summary>
		/// <param name="output">The HTML writer representing the output</param>
		protected override void Render( HtmlTextWriter output )
		{
			// Render must run its steps in order: IDs and the design flag first, then the
			// app-styling agent, then child controls and the renderer.
			if (Infragistics.WebUI.Shared.Util.ClientScript.IsNullRendering(this, output))
				return;

			this.CalculateWidthHeight();

			// At runtime the design flag is set to -1 so IsDesign stops checking Site and
			// DesignMode. InitID also updates the client names for the drop-down's renderer.
			if (this.designModeFlag == 0 && !this.IsDesign)
				this.InitID( true );
			
			if ( this.calendar != null )
			{
				// sync the designmodeflag for performance reasons
				if (this.calendar.designModeFlag == 0 )
					this.calendar.designModeFlag = this.designModeFlag;

				if (this.IsDesign ) 
					this.calendar.enabled0 = 0;
			}

			bool bAppStyleTemp = false;

			bAppStyleTemp = this.IsAppStyling;

			// Only at design time is the output swapped for the agent's temporary-style writer,
			// and HandlePostRender below must close it.
			bool isDesignTimeApplyingTemporaryStyle = !this.IsDesign ? false : bAppStyleTemp;
			if ( isDesignTimeApplyingTemporaryStyle )
				output = this.agent.HandleInitRender( output );

			// Because we're handling the resolution as a LateBinding,
			// we need to check to see if it's changed on us.
			//
			this.agent.HandleAppStylingRender( output );
                                    
            if ( !bAppStyleTemp && !this.IsDesign )
				GlobalCssHelper.OnRender( output, this, null );

			// if another invocation hasn't already called this then do it
			this.EnsureChildControls();

			this.GetRenderer().Render( output );

			if ( isDesignTimeApplyingTemporaryStyle )
				this.agent.HandlePostRender();
		}

		/// <summary>
		/// Only down-level rendering sends calendar clicks to the server. The new date goes through
		/// Value validation, and the drop-down closes when AutoCloseUp is set.
		/// </summary>
		private void OnDownLevelCalendarValueChanged( object sender, ValueChangedEventArgs e )
		{
			if ( this.IsDownLevel )
			{
				this.Value = e.Value;

				if ( this.AutoCloseUp )
					this.ShowDropDown = false; 
			}
			
		}

		/// <summary>
		/// Raises the PreRender event.
		/// </summary>
		/// <remarks>Overridden. Raises the <code>OnPreRender</code> event and registers the scripts and styles of the control.</remarks>
		/// <param name="e">EventArgs containing the data related to this event.</param>
		protected override void OnPreRender(EventArgs e)
		{
			// Design time skips script and postback registration, since no page runs in the
			// designer.
			base.OnPreRender(e);

			if (this.IsDesign)
				return;

			this.InitID( true );
			if ( this.calendar != null )
			{
				// since we know its runtime.
				this.calendar.designModeFlag = -1;
			}

			Page page = this.Page;

			if ( null == page )
				return;

			bool bAppStyleTemp = false;
			bAppStyleTemp = this.IsAppStyling;

			if ( bAppStyleTemp )
				this.agent.HandleAppStylingPreRender();
			
			if ( ! bAppStyleTemp )
			{
				this.globalCssRendered = GlobalCssHelper.OnInit( this, page );
				GlobalCssHelper.OnPreRender( this, null );
			}

			// RegisterRequiresPostBack makes LoadPostData run on every postback, even when the
			// posted field has a different name.
			page.RegisterRequiresPostBack( this );

			// The reference is requested only so the page adds its postback script; the string it
			// returns is not used.
			page.ClientScript.GetPostBackEventReference( this, string.Empty );

			if ( this.IsDownLevel )
				return;

			// A null name, or a name of 1 to 3 characters, stops script registration and leaves
			// hasScript false. An empty name is allowed, so the embedded resource script is used.
			string jsfile = this.JavaScriptFileName;
			if (jsfile == null || jsfile.Length > 0 && jsfile.Length < 4 )
				return ;

			this.hasScript = true;

			// Call the helper method for registering the common file.
			string commonFile = this.JavaScriptFileNameCommon;
			// Names shorter than 3 characters count as empty, so the default common script is
			// registered.
			if (commonFile.Length < 3)
                commonFile = "";
            Infragistics.WebUI.Shared.Util.ClientScript.RegisterCommonScriptResource(this, page, commonFile);

            Infragistics.WebUI.Shared.Util.ClientScript.ResolveAndRegisterClientScriptInclude("", ResJavaScript, jsfile,JS_FileNameDropDown, this,"IG_DTC",typeof(WebDateChooser));

		}

		private string JavaScriptFolder
		{
			get
			{
				String scriptname = System.IO.Path.GetFileName ( this.JavaScriptFileName );
				string folder = this.JavaScriptFileName.Replace( scriptname, "" );
				
				return folder;
			}
		}

        /// <summary>
        /// The renderer is chosen once for the control's lifetime. A later change to BrowserTarget
        /// does not switch it until OnInit resets it on a design refresh.
        /// </summary>
        private ComboRendererBase GetRenderer()
		{
			if ( null == this.renderer )	
				renderer = this.IsDownLevel ? (ComboRendererBase)new RenderDownLevelDateChooser(this) : (ComboRendererBase)new RenderUpLevelDateChooser(this);
			
			return renderer;
		}

		bool IProvidesEmbeddableEditor.CanEditType(Type type)
		{
            return type != null && type.Equals(typeof(DateTime));
		}

		bool IProvidesEmbeddableEditor.CanRenderType(Type type)
		{
			return type != null && type.Equals(typeof(DateTime));
		}

		string IProvidesEmbeddableEditor.EditorID
		{
			get { return this.ID; }
		}

		string IProvidesEmbeddableEditor.EditorClientID
		{
			get { return this.ClientID; }
		}

		/// <summary>
		/// Any string longer than one character is passed through without change. An empty value or
		/// one of any type other than DateTime renders as NullDateLabel.
		/// </summary>
		string IProvidesEmbeddableEditor.RenderValue(object value)
		{
			string str = value as string;
			if (str != null && str.Length > 1)
                return str;

			DateTime dt;

			if ( value is DateTime && value.Equals(DateTime.MinValue) == false )
				dt = (DateTime)value;
			else
				return NullDateLabel;
			
			return dt.ToString(this.Format == DateFormat.Short ? "d" : "D", this.Culture);
		}
		
		#region IGetClientSideEvents Members
		object IGetClientSideEvents.GetClientSideEvents()
		{
			return this.ClientSideEvents;
		}

		string IGetClientSideEvents.GetClientSideControlName()
		{
			return this.ID;
		}
		#endregion IGetClientSideEvents Members

		#region IPostBackEventHandler Members

		/// <summary>
		/// Toggles the drop down when the corresponding postback event is raised.
		/// </summary>
		/// <param name="eventArgument"></param>
		void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
		{
			String[] pargs;

			// parse the eventargument
			pargs = eventArgument.Split( ':' );

			// validate the array returned from the split method
			if ( pargs == null || pargs.Length < 1 )
				return;

			if( pargs[0] == "ToggleDropDown")
				{
				this.ShowDropDown = !this.ShowDropDown;
				}
			
		}
		
		#endregion

		#region IPostBackDataHandler Members

		/// <summary>
		/// Reads the posted field named UniqueID plus "_input" for down-level rendering or
		/// "_hidden" for up-level. A missing or empty field means the control was not posted, and
		/// no change is reported.
		/// </summary>
		bool IPostBackDataHandler.LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection values)
		{
			bool retValue = false;
			String ssdata = values[this.UniqueID + (this.IsDownLevel ? "_input" : "_hidden")];

			// If the value isn't there, then the date chooser wasn't in the form when it was posted
			//
			if ( ssdata == null || ssdata.Length == 0 )
				return false;

			// oldValue must be taken before the posted data is applied; RaisePostDataChangedEvent
			// passes it to ValueChanged and restores it if the event is cancelled.
			this.oldValue = this.Value;

			if ( this.IsDownLevel )
			{
				// The down-level box posts plain text, which goes through the normal Value
				// validation. A change is reported only when the calendar day differs.
				this.Value = ssdata;
				this.postValue = this.Value;
				return ! this.AreEqual( this.oldValue, this.postValue );
			}

			String s;

			try
			{
				// Up-level data is a URL-encoded XML fragment. A decoding failure or unreadable
				// XML means no change.
				s = HttpUtility.UrlDecode( ssdata );
				if ( null == s )  return false;

				s = s.Trim();
			}
			catch ( Exception )
			{
				return retValue;
			}

			XmlDocument doc = null;
			try
			{
				doc = new XmlDocument();
				// With XmlResolver set to null, the posted XML cannot pull in external entities or
				// DTDs.
				doc.XmlResolver = null;
				doc.LoadXml(s);
			}
			catch
			{
			}

			if ( doc == null || !doc.HasChildNodes )
			{
				return retValue;
			}

			XmlNode top = doc.FirstChild;

			// Skips any leading sibling nodes, such as an XML declaration, until it reaches the
			// DateChooser element.
			for ( ; top != null && top.Name != "DateChooser"; top = top.NextSibling );
			
			if ( top != null && top.Name == "DateChooser" )
			{
				// Limits are applied before Value so the posted value is checked against the
				// limits that came with it. Each handled attribute is removed before
				// ProcessXmlData reads the remaining ones. Any exception leaves the values applied
				// so far in place.
				try
			{
					if ( top.Attributes[ "MinDate" ] != null )
					{
						DateTime dtMinDate = PostStringToDate ( HttpUtility.UrlDecode( top.Attributes[ "MinDate" ].Value ) );
						DateTime currMinDate = this.MinDate;
						if ( currMinDate.Equals( dtMinDate ) == false )  
							this.MinDate = dtMinDate;
					
						top.Attributes.Remove(top.Attributes["MinDate"]);
					}

					if ( top.Attributes[ "MaxDate" ] != null )
				{
					DateTime dtMaxDate = PostStringToDate ( HttpUtility.UrlDecode( top.Attributes[ "MaxDate" ].Value ) );
						if ( this.MaxDate.Equals( dtMaxDate ) == false )
							this.MaxDate = dtMaxDate;

						top.Attributes.Remove( top.Attributes[ "MaxDate" ] );
				}

					if ( top.Attributes[ "Value" ] != null )
					{
						DateTime dtValue = PostStringToDate( HttpUtility.UrlDecode( top.Attributes[ "Value" ].Value ) );
				
						// PostStringToDate returns DateTime.MinValue for a cleared or unreadable
						// date, so either one clears the value. That counts as a change only when
						// there was a value before.
						if ( dtValue.Equals( DateTime.MinValue ) )
						{
							if (!IsNull(this.oldValue))
							{
								retValue = true;
								this.Value = null;
							}
						}

						// Accounts for "changing" from December 1 to January 1 between postbacks (i.e. Month)
						else if ( this.AreEqual( dtValue, this.oldValue ) == false )
						{
							retValue = true;
							this.Value = dtValue;
						}
					
                        top.Attributes.Remove( top.Attributes[ "Value" ] );
					}

                    WebSchedule.Util.ClientStateXmlParser.ProcessXmlData(this, top, this);
                }
				catch ( Exception)
				{
			}
			}

			// postValue stores the value after posting, whether or not it changed.
			this.postValue = this.Value;

			return retValue;
		}

		/// <summary>
		/// Expects the client format year x month x day, separated by the letter 'x', for example
		/// "2024x3x15". Strings shorter than 5 characters, fewer than three parts or an impossible
		/// date give DateTime.MinValue. Parts after the third are ignored.
		/// </summary>
		private DateTime PostStringToDate( string str )
		{
			if ( str == null || str.Length < 5 )
				return DateTime.MinValue;

			String[] comps;
			string trim = str.Trim();
			comps = trim.Split('x');

			if ( comps.Length > 2 )
			{
				try
				{
					return new DateTime(System.Convert.ToInt32(comps[0]), System.Convert.ToInt32(comps[1]), System.Convert.ToInt32(comps[2]));
				}
				catch (System.ArgumentOutOfRangeException)
				{
				}
				catch (System.FormatException)
				{
				}
			}	
			
			return DateTime.MinValue;
		}

		/// <summary>
		/// OnValueChanged returns e.Cancel; when it is true the value from before the postback is
		/// put back. Going through the Value setter means the old value is validated again.
		/// </summary>
		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
			// If the change was cancelled, restore the old value.
			if ( this.OnValueChanged( this.Value, this.oldValue ) )
				this.Value = this.oldValue;
		}

		#endregion

		#region ICanDropDown members

		bool ICanDropDown.DropDownVisible
		{
			get
			{
				return this.dropdown.rp._showDesignTimeDropDown;
			}
			set
			{
				this.dropdown.rp._showDesignTimeDropDown = value;
			}
		}

		#endregion ICanDropDown members

		/// <summary>
		/// Passes the calendar's own sender on so handlers see which calendar changed months.
		/// </summary>
		private void OnVisibleMonthChanged( object sender, VisibleMonthChangedEventArgs e )
		{
			if ( this.CalendarVisibleMonthChanged != null )
				this.CalendarVisibleMonthChanged( sender, e );
		}

		/// <summary>
		/// Event that is raised when the date to be changed is not in a valid format.
		/// Can be overridden to provide specialized behavior
		/// </summary>
		/// <param name="val">Invalid date</param>
		/// <returns></returns>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual bool OnInvalidDateString(String val)
		{
            if ( this.InvalidDateEntered != null )
			{
				InvalidDateEventArgs e = new InvalidDateEventArgs( InvalidDate.ImproperDateFormat, val, null );
                this.InvalidDateEntered( this, e );
			}

			return true;
		}

		/// <summary>
		/// Event that is raised when the date to be changed is invalid in one way or another.
		/// Can be overridden to provide specialized behavior
		/// </summary>
		/// <param name="val">Invalid date</param>
		/// <param name="reason">Reason why date is invalid. Enumerated Reason value</param>
		/// <returns></returns>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual bool OnInvalidDateValue(object val, InvalidDate reason)
		{
			if (this.InvalidDateEntered != null)
			{
				InvalidDateEventArgs e = new InvalidDateEventArgs( reason, "", val );
				this.InvalidDateEntered(this, e);
			}
			return true;
		}

		/// <summary>
		/// Event is fired when the date is changed in the control.
		/// </summary>
		/// <param name="newVal">Value displayed in the text area of the control</param>
		/// <param name="oldValue">value prior to being changed</param>
		/// <returns></returns>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual bool OnValueChanged(object newVal, object oldValue)
		{
			// raise the ValueChanged event
			if( this.ValueChanged != null)
			{
				// create a new WebDateChooserEventArgs object
				WebDateChooserEventArgs e = new WebDateChooserEventArgs ( "", newVal, oldValue );

				// Fire the event
				this.ValueChanged ( this, e );

				// return a value indicating whether or the not the event should be cancelled.
				return e.Cancel;
			}

			// event not fired, return false indicating event was not cancelled.
			return false;
		}

		/// <summary>
		/// Indicates whether the keyboard navigation is enabled in the calendar depicted in the drop down. Boolean value. Default is false. 
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(false)]
		[LocalizedDescription("LD_Calendar_EnableKeyboardNavigation")]
		public bool EnableKeyboardNavigation
		{
			get
			{
				Object o = this.ViewState["F"];
				if (!(o is bool))
					return false;
				return ((bool)o);
			}
			set
			{	
				this.ViewState["F"]=value;
			}
			
		}

		#region View State
		protected override void TrackViewState() 
		{
			base.TrackViewState ();
			 ((IStateManager)this.CalendarLayout).TrackViewState();
			if(dropdown != null && dropdown.rp != null) ((IStateManager)this.DropDown.rp).TrackViewState();
			if(this.clientSideEvents != null) ((IStateManager)this.ClientSideEvents).TrackViewState();
			if(this.autoPostBack != null) ((IStateManager)this.AutoPostBack).TrackViewState();
		}
		/// <summary>
		/// The array layout is base, drop-down, calendar layout, client events, autopostback, and
		/// LoadViewState reads it by these positions. Because the getters create their objects on
		/// demand, every part is saved. Null is returned only when the first four parts are all
		/// null, so autopostback state alone is not saved.
		/// </summary>
		protected override object SaveViewState() 
		{
			object @base = base.SaveViewState();
			object drop = null, calendarlayout = null, events = null, autoPostBack = null;
			if (this.ClientSideEvents != null)
			{
				events = ((IStateManager)this.ClientSideEvents).SaveViewState();
			}
			if(this.DropDown.rp != null)  drop = ((IStateManager)this.DropDown.rp).SaveViewState();
			if(this.CalendarLayout != null)  calendarlayout = ((IStateManager)this.CalendarLayout).SaveViewState();
			if ( this.AutoPostBack != null ) autoPostBack = ((IStateManager)this.AutoPostBack).SaveViewState();


			if (!(@base == null && calendarlayout == null && events == null && drop == null))
				return new object[] {@base, drop, calendarlayout, events, autoPostBack};

			return null;
		}
		protected override void LoadViewState(object savedState) 
		{
			object @base = null;
			object[] all = null;
			if (savedState is object[]) 
			{
				all = (object[])savedState; 
				if (all.Length > 0) @base = all[0];
			}
			
			base.LoadViewState(@base);
			// Child state is loaded only from a full five-item array; any other shape restores
			// only the base state.
			if (all != null && all.Length >= 5)
			{
				((IStateManager)this.DropDown.rp).LoadViewState(all[1]);
				((IStateManager)this.CalendarLayout).LoadViewState(all[2]);
				((IStateManager)this.ClientSideEvents).LoadViewState(all[3]);
				((IStateManager)this.AutoPostBack).LoadViewState(all[4]);
			}
			
		}
		#endregion //View State


		/// <summary>
		/// Raises when this control is initialized.
		/// </summary>
		/// <remarks>Overridden. Raises the <code>OnInit</code> event.</remarks>
        protected override void OnInit(EventArgs e)
		{
			base.OnInit (e);

			// we only want to be able to reinitialize via a designrefresh
			if ( this.renderer != null )
			{
				globalCssRendered = false;	
				parsedStyles = null;
				cssStrings = null;
				isAppStyling = 0;
				setFocus = false;
				agent = new WebAgent( this, Infragistics.WebUI.Shared.AppStyling.StyleInfoNames.WebDateChooser );
				renderer = null;
				postValue = null;
				oldValue = null;
			}

			this.agent.HandleAppStylingOnInit( this );

			this.InitID( false );

			// Control state is registered so the date survives even when view state is turned off.
			if ( this.Page != null )
				this.Page.RegisterRequiresControlState( this );
		}


		/// <summary>
		/// Loads the date saved in the control state. Overriden.
		/// </summary>
		protected override void LoadControlState(object savedState) 
		{
			// Only a non-null saved date replaces the current one.
			if ( null != savedState ) this.DropDown.rp.date = savedState;
		}


		/// <summary>
		/// Returns the date to keep in the control state when the viewstate is disabled. Overriden.
		/// </summary>
		/// <returns></returns>
		protected override object SaveControlState() 
		{
			// Control state carries the date only when view state is off, so the date is not
			// stored twice.
			if (this.EnableViewState) return null;
			return this.DropDown.rp.date;  
		}

		/// <summary>
		/// Returns true if the control is in designmode
		/// </summary>
		internal bool IsDesign
		{
			// The answer is cached in designModeFlag: 1 means design, -1 means runtime and 0 means
			// not yet known. A negative flag is never checked again. Only a design result is
			// cached here; runtime is set to -1 by InitID(true).
			get
			{
				if ( this.designModeFlag != 0 )
					return this.designModeFlag > 0;

				if ( ( this.Site != null && this.Site.DesignMode ) ||
					( this.Page != null && this.Page.Site != null && this.Page.Site.DesignMode ) )
					return ( this.designModeFlag = 1 ) > 0;

				if ( this.DesignMode )
					return ( this.designModeFlag = 1 ) > 0;

				return false;
			}
		}

		[System.Web.UI.WebControls.WebParts.ConnectionProvider("Value")]
		private System.Web.UI.WebControls.WebParts.IWebPartField GetValueProvider()
		{
            return this;
		}

        void System.Web.UI.WebControls.WebParts.IWebPartField.GetFieldValue(System.Web.UI.WebControls.WebParts.FieldCallback callBack)
        {
            callBack(this.Value);
        }

        System.ComponentModel.PropertyDescriptor System.Web.UI.WebControls.WebParts.IWebPartField.Schema
        {
            get { return TypeDescriptor.GetProperties(this)["Value"]; }
        }

		// The culture info of this control, retrieved once
		// and used throughout the lifetime of the control.
		internal System.Globalization.CultureInfo Culture {
			// The calendar's culture is used whenever a calendar exists, so parsing and formatting
			// match the dates it shows.
			get {
				// If we don't have a calendar ( only specialized situations ),
				// use the current culture info of the current thread.
				if ( this.calendar != null )
					return this.calendar.Culture;

				if ( System.Threading.Thread.CurrentThread != null )
					return System.Threading.Thread.CurrentThread.CurrentCulture;

				return System.Globalization.CultureInfo.CurrentCulture;
			}
		}

		/// <summary>
		/// The drop-down's renderer holds the client and unique names. They must be refreshed after
		/// the naming container is known and before any script or CSS uses them.
		/// </summary>
		private void InitID( bool runTime )
		{
			if ( runTime ) this.designModeFlag = -1;
			this.DropDown.rp.combo = this.DropDown;
			this.DropDown.rp.Name = this.ClientID;
			this.DropDown.rp.UniqueID = this.UniqueID;
		}

		#region IProvideAppStyling Members

		/// <summary>
		/// Set this property to TRUE to apply settings from a stylesheet defined in the Page/Site.
		/// </summary>
		/// <remarks>
		/// <para>This property is used to indicate whether the settings defined in an AppStyle stylesheet should be applied to the property when rendering to the client. When set to false, only the standard properties in the control should be used to determine how the control is rendered 
		/// </para>
		/// </remarks>
		[ LocalizedDescription("LD_Calendar_EnableAppStyling")]
		[ LocalizedCategory("LC_AppStyling")]
		[DefaultValue(DefaultableBoolean.Default)]
		public DefaultableBoolean EnableAppStyling
		{
			get
			{
				Object o = this.ViewState["E"];
				if (!(o is DefaultableBoolean))
					return DefaultableBoolean.Default;

				return ((DefaultableBoolean)o);
			}
			set
			{
				this.ViewState["E"] = value;

				// reset the cached styling state when enableappstyling changes
				cssStrings = null;
				isAppStyling = 0;
			}
		}

		/// <summary>
		/// Identifies the style set to retrieve settings from when the EnableAppStyling property is TRUE.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property is used to retrieve settings from a specific style out of a stylesheet defined in the Page/Site. A stylesheet may contain multiple styles, allowing you to target different renderings of a control within the same stylesheet. If the specified style name does not contain values, settings in the default style for the control will be used. 
		/// </para>
		/// </remarks>
		[LocalizedCategory("LC_AppStyling")]
		[ LocalizedDescription("LD_Calendar_StyleSetName")]
		[ Editor("Infragistics.WebUI.Design.StyleSetNameEditor, " + Infragistics.Shared.AssemblyRef.Fensarix_WebUI_Design, typeof(UITypeEditor))]
		[DefaultValue("")]
		public string StyleSetName
		{
			get
			{
				Object o = this.ViewState["G"];
				if (!(o is string))
					return string.Empty;
				return ((string)o);
			}
			set
			{
				// Setting the same value returns early, so the parsed styles are not thrown away
				// for nothing.
				if ( StyleSetName == value ) return;

				parsedStyles = null;
				this.ViewState["G"] = value;
			}
		}

		/// <summary>
		/// Used to specify which stylesheet to retrieve styles and associated resources from. 
		/// </summary>
		/// <remarks>
		/// <para>This property is used to specify the location of the stylesheet to use for styles settings when the EnableAppStyling property is TRUE.</para>
		/// </remarks>
		[LocalizedCategory("LC_AppStyling")]
		[ LocalizedDescription("LD_WebDateChooser_StyleSetPath")]
		[DefaultValue("")]
		public string StyleSetPath
		{
			get
			{
				Object o = this.ViewState["K"];
				if (!(o is string))
					return string.Empty;
				return ((string)o);
			}
			set
			{
				// A path that ends in ".css" is rejected. The path must name a folder, because the
				// stylesheet name comes from DefaultStyleSheetFileName.
				if ( value != null && value.EndsWith(".css") )
					throw new ArgumentException( "Value that includes name of file for StyleSetPath is not supported because css file for WebCalendar will be undefined." );

				if ( StyleSetPath == value ) return;

				parsedStyles = null;
				this.ViewState["K"] = value;
			}
		}

		string IProvideAppStyling.StyleSheetFileName { get{ return DefaultStyleSheetFileName; } set{ } }
		ParsedStyleCollection IProvideAppStyling.ParsedStyles { get{ return this.parsedStyles; } set{ this.parsedStyles = value; } }
		string IProvideAppStyling.StylePrefix{ get{ return StylePrefixStr; } set{} }

		void IProvideAppStyling.DesignRefresh( bool enableAppStyling, string styleSetName, string styleSetPath )
		{
			this.agent.HandleDesignRefresh( enableAppStyling, styleSetName, styleSetPath );
		}

		string IProvideAppStyling.ResolveImageUrl( string url )
		{
			return this.agent.ResolveImageUrl ( url );
		}

		string IProvideAppStyling.StyleSetPathResolved
		{
			get{ return this.agent.StyleSetPathResolved; }
		}

		/// <summary>
		/// This runs only for up-level rendering with app styling on. It fills cssStrings by the
		/// Css_* indexes, and once cssStrings is set, EditStyleResolved and GlobalCssAppend treat
		/// styles as resolved.
		/// </summary>
		void IProvideAppStyling.InitializeStyles()
		{
			RenderUpLevelDateChooser r = this.GetRenderer() as RenderUpLevelDateChooser;
			if ( r == null )
				return;

			if ( this.agent == null || !this.IsAppStyling )
				return;

			if ( this.cssStrings == null )
				this.cssStrings = new string[5];

			this.agent.HandleAppStylingInitializeStyles();
			r.InitStyles();
			this.agent.InitializeStyleRole( r.controlStyle, Css_Control );

			// The edit style takes the unspecified settings from the control.
			Style editStyle = new Style( false );
			editStyle.Merge( this.EditStyle, false );
			editStyle.Font.MergeWith( this.Font );

			if ( editStyle.BackColor.IsEmpty )
				editStyle.BackColor = this.BackColor;

			if ( editStyle.ForeColor.IsEmpty )
				editStyle.ForeColor = this.ForeColor;

			if ( editStyle.CssClass.Length == 0 )
				editStyle.CssClass = this.CssClass;

			this.agent.InitializeStyleRole( editStyle, Css_Edit );
			this.agent.InitializeStyleRole( this.DropDownStyle, Css_DropDown );
			this.agent.InitializeStyleRole( this.DropButton.Style, Css_ButtonNormal );
			this.agent.InitializeStyleRole( this.DropButton.HoverStyle, Css_ButtonHover );

			this.cssStrings[Css_Control] = this.agent.GetStyleClassString( r.controlStyle );
			this.cssStrings[Css_Edit] = this.agent.GetStyleClassString( editStyle );
			this.cssStrings[Css_DropDown] = this.agent.GetStyleClassString( this.DropDownStyle );
			this.cssStrings[Css_ButtonNormal] = this.agent.GetStyleClassString( this.DropButton.Style );
			this.cssStrings[Css_ButtonHover] = this.agent.GetStyleClassString( this.DropButton.HoverStyle );
		}

		#endregion //IProvideAppStyling Members

        private bool IsDownLevel
        {
            get
            {
                // Auto mode asks the calendar's client detection. It never renders down-level at
                // design time or when there is no calendar.
                switch (BrowserTarget)
                {
                    case BrowserTarget.DownLevel:
                        return true;
                    case BrowserTarget.UpLevel:
                        return false;
                    default:
                        return !IsDesign && calendar != null ? !(this.calendar.Client.IsUpLevel) : false;
                }
            }
        }

        /// <summary>
        /// 0 means not yet resolved, 1 means on and -1 means off. It is cleared when
        /// EnableAppStyling changes and in OnInit.
        /// </summary>
        private int isAppStyling = 0;

        internal bool IsAppStyling
        {
            get
            {
                if (isAppStyling == 0)
                {
                    // App styling needs EnableAppStyling not set to False, the agent to resolve it
                    // as on, and an up-level browser.
                    if (this.EnableAppStyling != DefaultableBoolean.False && this.agent.EnableAppStylingResolved && !IsDownLevel)
                        isAppStyling = 1;
                    else
                        isAppStyling = -1;
                }

                return isAppStyling > 0;
            }
        }

        internal string[] cssStrings = null;

		/// <summary>
		/// Called by the GlobalCssHelper to do its 'AppendBeginHtml' portion of work. 
		/// </summary>
		void IGlobalCssRegistration.GlobalCssAppend( StringBuilder cssItems )
		{
			// Global CSS is written only once. It is skipped when app styling or cssStrings
			// already supplies the classes, and written only for the up-level renderer when hover
			// styles exist.
			if ( this.globalCssRendered || this.cssStrings != null || this.IsAppStyling )
				return;
			
			this.globalCssRendered = true;
			// Restrict to RenderUpLevelDateChooser

			RenderUpLevelDateChooser r = this.GetRenderer() as RenderUpLevelDateChooser;
			if ( r == null )
				return;

			r.InitStyles();
			if ( !r.hoverStyle )
				return;
			
			// Make sure the ClientID is set properly.
			this.InitID( true );
			r.AppendStyles( cssItems );
		}
    }
	#endregion //WebDateChooser
}
