namespace Infragistics.Web.UI.GridControls
{
	using System;
	using System.ComponentModel;
	using System.Web.UI;
	using Infragistics.Web.UI;
	using Infragistics.Web.UI.Framework;

	/// <summary>
	/// This is a class that represents the client-side event handlers.
	/// This class is instantiated as a property value for the <see cref="RowEditingTemplate.ClientEvents">ClientEvents</see>
	/// property of the Web Datagrid. This class only gets used when the row editing template is enabled and the feature is being used.
	/// </summary>
	public class RowEditingClientEvents : BehaviorClientEventsBase
	{
		#region Private/Internal members

		/// <summary>
		/// The same scheme as the editing events: slots 0 to 2 belong to the base, so these four
		/// ids must match the order of _namesLocal after AddNames.
		/// </summary>
		private const int TemplateOpeningID = 3;
		private const int TemplateOpenedID = 4;
		private const int TemplateClosingID = 5;
		private const int TemplateClosedID = 6;

		string[] _namesLocal = new string[]
		{
			"TemplateOpening",
			"TemplateOpened",
			"TemplateClosing",
			"TemplateClosed"
		};
		/// <summary>
		/// Four local names plus three base slots give NumberOfProperties 7.
		/// </summary>
		private const int NumberOfPropertiesLocal = 4;
		/// <summary>
		/// The total number of all client events supported by the editing feature.
		/// </summary>
		protected const int NumberOfProperties = 7;

		private RowEditingTemplate _editRow;

		/// <summary>
		/// The constructor that takes in the instance of the datagrid and a boolean that indicates if view state
		/// should be tracked or not.
		/// </summary>
		/// <param name="owner">The instance of the datagrid control.<see cref="WebDataGrid">WebDataGrid</see>.</param>
		/// <param name="editRow">An instance of Row Editing Template.</param>
		/// <param name="trackViewState">A boolean value that indicates if the view state should be tracked or not.</param>
		public RowEditingClientEvents(WebDataGrid owner, RowEditingTemplate editRow, bool trackViewState )
			: base(owner, trackViewState)
		{
			// The names are added before _editRow is set, so base setup that runs here cannot see
			// the template.
			AddNames(_namesLocal);

			this._editRow = editRow;
		}

		#endregion //Private/Internal members
		
		#region Properties

		#region Private

		private RowEditingTemplate EditRow
		{
			get
			{
				return _editRow;
			}
		}

		#endregion //Private
		
		#endregion //Properties

		#region Methods/Events

		#region Public Properties

		///<summary>
		///Gets or sets a JavaScript function which will be executed when the use has clicked the edit button to open the edit template for a row and before the template is opened. You may use the functions from the GridUtil (igtbl_igGridUtil) utility namespace to examine the current location of the row and the grid.</summary>
		[
		System.ComponentModel.DefaultValue(""),
		System.ComponentModel.NotifyParentProperty(true),
		LocalizedDescription("LE_RowEditTemplate_TemplateOpening"),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		Framework.SwitchToDesignView(true),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelEditRowEventArgs")
		]
		public string TemplateOpening
		{
			get
			{
				return GetProperty(TemplateOpeningID);
			}
			set
			{
				SetProperty( TemplateOpeningID, value );
			}
		}

		///<summary>
		///Gets or sets a JavaScript function which will be executed after the user has clicked the edit button to open the edit template for a row and after the template is opened. You may use the functions from the GridUtil (igtbl_igGridUtil) utility namespace to examine the current location of the row and the grid.</summary>
		[
		System.ComponentModel.DefaultValue(""),
		System.ComponentModel.NotifyParentProperty(true),
		LocalizedDescription("LE_RowEditTemplate_TemplateOpened"),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		Framework.SwitchToDesignView(true),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.EditRowEventArgs")
		]
		public string TemplateOpened
		{
			get
			{
				return GetProperty(TemplateOpenedID);
			}
			set
			{
				SetProperty( TemplateOpenedID, value );
			}
		}

		///<summary>
		///Gets or sets a JavaScript function which will be executed when a user has clicked an edit-close button to close the edit-row template, before applying edits to a row.</summary>
		[
		System.ComponentModel.DefaultValue(""),
		System.ComponentModel.NotifyParentProperty(true),
		LocalizedDescription("LE_RowEditTemplate_TemplateClosing"),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		Framework.SwitchToDesignView(true),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelEditRowEventArgs")
		]
		public string TemplateClosing
		{
			get
			{
				return GetProperty(TemplateClosingID);
			}
			set
			{
				SetProperty( TemplateClosingID, value );
			}
		}

		///<summary>
		///Gets or sets a JavaScript function which will be executed when a user has clicked an edit-close button to close the edit-row template, after applying edits to a row.</summary>
		[
		System.ComponentModel.DefaultValue(""),
		System.ComponentModel.NotifyParentProperty(true),
		LocalizedDescription("LE_RowEditTemplate_TemplateClosed"),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		Framework.SwitchToDesignView(true),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.EditRowEventArgs")
		]
		public string TemplateClosed
		{
			get
			{
				return GetProperty(TemplateClosedID);
			}
			set
			{
				SetProperty( TemplateClosedID, value );
			}
		}
		#endregion //Public Properties

		#endregion //Methods/Events
	}
}
