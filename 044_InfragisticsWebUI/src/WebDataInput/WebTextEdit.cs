namespace Infragistics.WebUI.WebDataInput
{
	using System;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// The strings of the data input controls.
	/// </summary>
	internal sealed class SR
	{
		private SR() { }

		public static string GetString( string name )
		{
			return Infragistics.WebUI.SR.GetString( name );
		}
	}

	/// <summary>
	/// The images of the custom button when none is set.
	/// </summary>
	public enum DefaultTriangleImages
	{
		/// <summary>The normal triangle.</summary>
		Normal1
	}

	/// <summary>
	/// Which buttons the editor shows.
	/// </summary>
	public enum ButtonDisplay
	{
		/// <summary>No buttons.</summary>
		None
	}

	/// <summary>
	/// A text editor that renders as an input element, keeping its text, its client events and
	/// its buttons' appearance in view state; the text posted in the input becomes its text.
	/// </summary>
	[ToolboxData( "<{0}:WebTextEdit runat=server></{0}:WebTextEdit>" )]
	public class WebTextEdit : WebControl, IPostBackDataHandler
	{
		private ClientSideEvents clientSideEvents;
		private ButtonsAppearance buttonsAppearance;

		/// <summary>The id and name of the rendered input.</summary>
		internal string htmlID
		{
			get { return this.ClientID; }
		}

		/// <summary>The text of the editor.</summary>
		[DefaultValue( "" )]
		public string Text
		{
			get { return this.ViewState["Text"] as string ?? string.Empty; }
			set { this.ViewState["Text"] = value; }
		}

		/// <summary>Whether the text is hidden as a password.</summary>
		[DefaultValue( false )]
		public bool PasswordMode
		{
			get { object v = this.ViewState["PasswordMode"]; return v != null && (bool)v; }
			set { this.ViewState["PasswordMode"] = value; }
		}

		/// <summary>Whether the text can't be changed.</summary>
		[DefaultValue( false )]
		public bool ReadOnly
		{
			get { object v = this.ViewState["ReadOnly"]; return v != null && (bool)v; }
			set { this.ViewState["ReadOnly"] = value; }
		}

		/// <summary>Whether the input always gets a title for screen readers.</summary>
		[DefaultValue( false )]
		public bool Section508Compliant
		{
			get { object v = this.ViewState["Section508Compliant"]; return v != null && (bool)v; }
			set { this.ViewState["Section508Compliant"] = value; }
		}

		/// <summary>Whether the control and its parents are enabled.</summary>
		internal bool Enabled0
		{
			get { return this.IsEnabled; }
		}

		/// <summary>The client-side event handlers.</summary>
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public ClientSideEvents ClientSideEvents
		{
			get
			{
				if ( this.clientSideEvents == null )
				{
					this.clientSideEvents = new ClientSideEvents();
					if ( this.IsTrackingViewState )
						((IStateManager)this.clientSideEvents).TrackViewState();
				}
				return this.clientSideEvents;
			}
		}

		/// <summary>The images and styles of the buttons.</summary>
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public ButtonsAppearance ButtonsAppearance
		{
			get
			{
				if ( this.buttonsAppearance == null )
					this.buttonsAppearance = new ButtonsAppearance( this, this.IsTrackingViewState );
				return this.buttonsAppearance;
			}
		}

		/// <summary>The text as the input shows it.</summary>
		internal string GetClientText()
		{
			return this.Text;
		}

		/// <summary>Encodes text for a double-quoted attribute value.</summary>
		internal static string ToElementValue( string text )
		{
			return HttpUtility.HtmlAttributeEncode( text );
		}

		protected override void Render( HtmlTextWriter writer )
		{
			new RenderDownLevel( this ).Render( writer );
		}

		protected override void OnInit( EventArgs e )
		{
			base.OnInit( e );
			if ( this.Page != null )
				this.Page.RegisterRequiresPostBack( this );
		}

		/// <summary>Takes the text posted in the input, which is named by <see cref="htmlID"/>.</summary>
		bool IPostBackDataHandler.LoadPostData( string postDataKey, NameValueCollection postCollection )
		{
			string text = postCollection[this.htmlID];
			if ( text != null )
				this.Text = text;
			return false;
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
		}

		protected override void TrackViewState()
		{
			base.TrackViewState();
			if ( this.clientSideEvents != null )
				((IStateManager)this.clientSideEvents).TrackViewState();
			if ( this.buttonsAppearance != null )
				((IStateManager)this.buttonsAppearance).TrackViewState();
		}

		protected override object SaveViewState()
		{
			object[] state = new object[] {
				base.SaveViewState(),
				this.clientSideEvents == null ? null : ((IStateManager)this.clientSideEvents).SaveViewState(),
				this.buttonsAppearance == null ? null : ((IStateManager)this.buttonsAppearance).SaveViewState() };
			return state[0] == null && state[1] == null && state[2] == null ? null : state;
		}

		protected override void LoadViewState( object savedState )
		{
			object[] state = savedState as object[];
			if ( state == null )
			{
				base.LoadViewState( savedState );
				return;
			}
			base.LoadViewState( state[0] );
			if ( state[1] != null )
				((IStateManager)this.ClientSideEvents).LoadViewState( state[1] );
			if ( state[2] != null )
				((IStateManager)this.ButtonsAppearance).LoadViewState( state[2] );
		}
	}
}
