namespace Infragistics.WebUI.WebDropDown
{
	using System;
	using System.ComponentModel;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.Shared;
	using Style = Infragistics.WebUI.Shared.Style;

	/// <summary>
	/// The panel that a drop-down shows under its edit box; it holds the drop-down's content.
	/// </summary>
	[ToolboxItem( false )]
	public class DropDownPanel : Panel
	{
	}

	/// <summary>
	/// What a drop-down renders from: its owner and client names, its button, its effects, the
	/// posted date and whether the designer shows it open.
	/// </summary>
	internal class DropDownRenderProps
	{
		internal Control owner;
		internal WebDropDown combo;
		internal string Name = string.Empty;
		internal string UniqueID = string.Empty;
		internal object date;
		internal bool _showDesignTimeDropDown;
		internal DropButton DropButton = new DropButton();
		internal ExpandEffects ExpandEffects = new ExpandEffects();
	}

	/// <summary>
	/// An edit box with a button that drops a panel down: keeps its value, its edit and panel
	/// styles and its behaviour settings.
	/// </summary>
	[ToolboxItem( false )]
	public class WebDropDown : WebControl
	{
		internal DropDownRenderProps rp = new DropDownRenderProps();
		internal DropDownPanel _panel;
		private Style editStyle;
		private Style panelStyle;

		/// <summary>The value shown in the edit box.</summary>
		[Bindable( true )]
		public object Value
		{
			get { return this.ViewState["Value"]; }
			set { this.ViewState["Value"] = value; }
		}

		private bool Get( string name, bool defaultValue ) { object v = this.ViewState[name]; return v == null ? defaultValue : (bool)v; }

		/// <summary>Whether the panel is open.</summary>
		[DefaultValue( false )]
		public bool ShowDropDown { get { return this.Get( "ShowDropDown", false ); } set { this.ViewState["ShowDropDown"] = value; } }

		[DefaultValue( false )]
		public bool ReadOnly { get { return this.Get( "ReadOnly", false ); } set { this.ViewState["ReadOnly"] = value; } }

		[DefaultValue( true )]
		public bool Editable { get { return this.Get( "Editable", true ); } set { this.ViewState["Editable"] = value; } }

		/// <summary>Whether picking a value closes the panel.</summary>
		[DefaultValue( true )]
		public bool AutoCloseUp { get { return this.Get( "AutoCloseUp", true ); } set { this.ViewState["AutoCloseUp"] = value; } }

		/// <summary>Whether windowed elements under the open panel are hidden.</summary>
		[DefaultValue( true )]
		public bool HideDropDowns { get { return this.Get( "HideDropDowns", true ); } set { this.ViewState["HideDropDowns"] = value; } }

		[DefaultValue( DropDownAlignment.Left )]
		public DropDownAlignment DropDownAlignment
		{
			get { object v = this.ViewState["DropDownAlignment"]; return v == null ? DropDownAlignment.Left : (DropDownAlignment)v; }
			set { this.ViewState["DropDownAlignment"] = value; }
		}

		[DefaultValue( "" )]
		public string JavaScriptFileName
		{
			get { return this.ViewState["JavaScriptFileName"] as string ?? string.Empty; }
			set { this.ViewState["JavaScriptFileName"] = value; }
		}

		[DefaultValue( "" )]
		public string JavaScriptFileNameCommon
		{
			get { return this.ViewState["JavaScriptFileNameCommon"] as string ?? string.Empty; }
			set { this.ViewState["JavaScriptFileNameCommon"] = value; }
		}

		public Style EditStyle
		{
			get { return this.editStyle ?? (this.editStyle = new Style( this.IsTrackingViewState )); }
		}

		public Style PanelStyle
		{
			get { return this.panelStyle ?? (this.panelStyle = new Style( this.IsTrackingViewState )); }
		}
	}
}
