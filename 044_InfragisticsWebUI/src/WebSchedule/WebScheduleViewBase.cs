namespace Infragistics.WebUI.WebSchedule
{
	using System;
	using System.ComponentModel;
	using System.Web.UI;
	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.Shared.AppStyling;
	using Infragistics.WebUI.WebControls;
	using Style = Infragistics.WebUI.Shared.Style;

	/// <summary>
	/// How a view moves to other days.
	/// </summary>
	public enum NavigationAnimation
	{
		None
	}

	/// <summary>The length of a view's time slots, in minutes.</summary>
	public enum TimeSlotInterval
	{
		ThirtyMinutes = 30
	}

	/// <summary>How the time slots are labelled.</summary>
	public enum TimeSlotLabelType
	{
		Default
	}

	/// <summary>How times are written.</summary>
	public enum TimeDisplayFormat
	{
		Default
	}

	/// <summary>
	/// Base of the schedule views: the schedule they show, the styles and settings every view has,
	/// and their style sheet, script and css class prefix.
	/// </summary>
	public abstract class WebScheduleViewBase : SmartWebControl
	{
		protected const string AppointmentFormatStringId = "AppointmentFormatString";
		protected const string AppointmentTooltipFormatStringId = "AppointmentTooltipFormatString";
		protected const string DefaultAppointmentTooltipFormatString = "<SUBJECT>";

		/// <summary>The style sheet used when none is named.</summary>
		protected string defaultStyleSheetFileName;
		/// <summary>The style sheet and class prefix of the view's kind.</summary>
		protected StyleInfo styleInfoName;
		private WebScheduleInfo webScheduleInfo;

		/// <summary>
		/// Checks the licence of the view's kind, which its LicenseProvider attribute names.
		/// </summary>
		protected WebScheduleViewBase()
		{
			LicenseManager.Validate( this.GetType(), this );
		}

		/// <summary>The urls of the navigation buttons' images.</summary>
		internal string navigateBackImage, navigateForwardImage;

		/// <summary>The id of the <see cref="WebScheduleInfo"/> on the page whose schedule the view shows.</summary>
		[DefaultValue( "" )]
		public string WebScheduleInfoID
		{
			get { return (string)this.GetValue( "WebScheduleInfoID", string.Empty ); }
			set { this.SetValue( "WebScheduleInfoID", value ); }
		}

		/// <summary>The schedule the view shows: the one set, else the one named by <see cref="WebScheduleInfoID"/>.</summary>
		[Browsable( false )]
		public WebScheduleInfo WebScheduleInfo
		{
			get
			{
				if ( this.webScheduleInfo == null && this.WebScheduleInfoID.Length > 0 )
				{
					Control container = this.NamingContainer ?? (Control)this.Page;
					this.webScheduleInfo = (container == null ? null : container.FindControl( this.WebScheduleInfoID )) as WebScheduleInfo;
				}
				return this.webScheduleInfo;
			}
			set { this.webScheduleInfo = value; }
		}

		public virtual string StyleSheetFileName
		{
			get { return (string)this.GetValue( "StyleSheetFileName", null ); }
			set { this.SetValue( "StyleSheetFileName", value ); }
		}

		public virtual string JavaScriptFileName
		{
			get { return (string)this.GetValue( "JavaScriptFileName", this.defaultJavaScriptFileName ); }
			set { this.SetValue( "JavaScriptFileName", value ); }
		}

		public virtual string CaptionFormatString
		{
			get { return (string)this.GetValue( "CaptionFormatString", string.Empty ); }
			set { this.SetValue( "CaptionFormatString", value ); }
		}

		private bool GetFlag( string id, bool defaultValue ) { return (bool)this.GetValue( id, defaultValue ); }

		[DefaultValue( false )]
		public bool Section508Compliant { get { return this.GetFlag( "Section508Compliant", false ); } set { this.SetValue( "Section508Compliant", value ); } }

		[DefaultValue( true )]
		public bool EnableKeyboardNavigation { get { return this.GetFlag( "EnableKeyboardNavigation", true ); } set { this.SetValue( "EnableKeyboardNavigation", value ); } }

		[DefaultValue( true )]
		public bool CaptionHeaderVisible { get { return this.GetFlag( "CaptionHeaderVisible", true ); } set { this.SetValue( "CaptionHeaderVisible", value ); } }

		[DefaultValue( true )]
		public bool EnableAutoActivityDialog { get { return this.GetFlag( "EnableAutoActivityDialog", true ); } set { this.SetValue( "EnableAutoActivityDialog", value ); } }

		[DefaultValue( NavigationAnimation.None )]
		public NavigationAnimation NavigationAnimation
		{
			get { return (NavigationAnimation)this.GetValue( "NavigationAnimation", NavigationAnimation.None ); }
			set { this.SetValue( "NavigationAnimation", value ); }
		}

		/// <summary>The style kept as a sub-object under the id, made with its default class.</summary>
		private Style GetStyle( string id )
		{
			Style style = this.GetSubObject( id ) as Style;
			if ( style == null )
			{
				style = new Style( this.IsTrackingViewState );
				this.InitializeStyle( id, style );
				this.SetSubObject( id, style );
			}
			return style;
		}

		[PersistenceMode( PersistenceMode.InnerProperty )] public Style AppointmentStyle { get { return this.GetStyle( "AppointmentStyle" ); } }
		[PersistenceMode( PersistenceMode.InnerProperty )] public Style SelectedAppointmentStyle { get { return this.GetStyle( "SelectedAppointmentStyle" ); } }
		[PersistenceMode( PersistenceMode.InnerProperty )] public Style FadedAppointmentStyle { get { return this.GetStyle( "FadedAppointmentStyle" ); } }
		[PersistenceMode( PersistenceMode.InnerProperty )] public Style NavigationButtonStyle { get { return this.GetStyle( "NavigationButtonStyle" ); } }
		[PersistenceMode( PersistenceMode.InnerProperty )] public Style ResourceButtonStyle { get { return this.GetStyle( "ResourceButtonStyle" ); } }
		[PersistenceMode( PersistenceMode.InnerProperty )] public Style ResourceButtonActiveStyle { get { return this.GetStyle( "ResourceButtonActiveStyle" ); } }

		protected override IStateManager CreateSubObject( string id )
		{
			switch ( id )
			{
				case "AppointmentStyle":
				case "SelectedAppointmentStyle":
				case "FadedAppointmentStyle":
				case "NavigationButtonStyle":
				case "ResourceButtonStyle":
				case "ResourceButtonActiveStyle":
					return this.GetStyle( id );
			}
			return base.CreateSubObject( id );
		}

		/// <summary>The prefix of the view's css classes.</summary>
		protected virtual string ControlPrefix
		{
			get { return string.Empty; }
		}

		/// <summary>Sets the days whose activities the view needs; false when it needs none.</summary>
		protected virtual bool SetFrameInterval( FrameInterval frameInterval )
		{
			return false;
		}

		/// <summary>The embedded style sheet of the given name, or null.</summary>
		protected virtual string GetResourceCss( string cssStyleSheetName )
		{
			return null;
		}

		/// <summary>Gives the view's styles their defaults.</summary>
		protected virtual void InitializeStyles()
		{
		}

		/// <summary>Gives a style without a class the view's class of that name.</summary>
		protected void InitializeStyle( string name, Style style )
		{
			if ( style != null && style.CssClass.Length == 0 )
				style.CssClass = this.ControlPrefix + name;
		}

		protected void UpdateDesigner( string propertyName )
		{
			Infragistics.WebUI.Shared.Style.UpdateDesigner( this, propertyName );
		}

		protected bool IsDesignMode
		{
			get { return this.Site != null && this.Site.DesignMode; }
		}

		/// <summary>Resolves the images of the navigation buttons.</summary>
		protected void SetupFixedImageNames()
		{
			this.navigateBackImage = this.WebAgent.ResolveImageUrl( "ig_nav_back.gif" );
			this.navigateForwardImage = this.WebAgent.ResolveImageUrl( "ig_nav_forward.gif" );
		}

		protected override void OnPreRender( EventArgs e )
		{
			base.OnPreRender( e );
			this.InitializeStyles();
			this.SetupFixedImageNames();
			this.EnsureRenderer();
			this.renderer.PreRender();
		}
	}
}
