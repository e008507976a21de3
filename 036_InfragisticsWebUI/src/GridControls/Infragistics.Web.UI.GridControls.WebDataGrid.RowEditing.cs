using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Shared;
using Infragistics.Web.UI;
using Infragistics.Web.UI.LayoutControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI.Framework.AppStyling;

using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Web.Script.Serialization;
using System.Drawing.Design;
using System.Reflection;
using System.Web.UI.Design;
using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
	/// accessed through the <see cref="Behaviors"/> property of the <see cref="WebDataGrid"/>.
    /// </summary>
    /// <remarks>
    /// <para class="body">
	/// The <b>RowEditing</b> behavior is used to support editing functionality of WebDataGrid at the client.
    /// </para>
    /// <para>
    /// <b>RowEditing</b> class presents settings that allows application developers to prevent
    /// editing of the entire grid at once and to control which columns can be edited. Besides grid-level settings
    /// there is client-side RowEditing object available that allows developers to fine tune grid's behavior
    /// upon exiting edit mode.
    /// </para>
    /// <para>
    /// Common settings for WebDataGrid's row-based editing is provided by <b>RowEditing</b>, which includes: 
    /// <br/>(1) changing the state of column cell elements by client-side script from editable to read-only; 
    /// <br/>(2) designating certain columns as read-only; 
    /// <br/>(3) validating whether the editing cells are dirty. Validation will be applied to column cells only if they are editable.
    /// </para>
    /// </remarks>
    [LocalizedDescription("BHVRD_RowEditing")]
    [Infragistics.Web.UI.Framework.LocalizedDisplayName("BHVR_RowEditing")]
    [ParentObjectType(typeof(EditingCore))]
    public class RowEditing : EditableBehaviorBase
    {
		#region Constants
		internal const string BehaviorName = "RowEditing";

        private const string ButtonCssClassID = "REB";
        private const string ButtonHoverCssClassID = "REBH";
        private const string ButtonFocusCssClassID = "REBF";
        private const string DoneButtonCssClassID = "REDB";
        private const string CancelButtonCssClassID = "RECB";
        private const string DialogCssClassID = "RED";
        private const string EnableDialogID = "REED";
        private const string DoneButtonHtmlID = "REDBH";
        private const string CancelButtonHtmlID = "RECBH";
		#endregion // Constants

		#region Base class overrides

		#region Theming override

		#region GetRoleCount

		/// <summary>
		/// Returns the number of role definitions.
		/// </summary>
		/// <remarks>
		/// <p class="note">
		/// <b>Note:</b> this method is to be overridden by the items that use their own significant set of role names.
		/// </p>
		/// </remarks>
		protected override int GetRoleCount()
		{
			// Must equal the length of _roleInfos; a larger count lets GetRoleInfo index past the
			// array.
			return 9;
		}

		#endregion //GetRoleCount

		#region GetRoleInfo

		/// <summary>
		/// Returns the role information for give index.
		/// </summary>
		/// <param name="index">The index for the role</param>
		/// <returns>The role information</returns>
		/// <remarks>
		/// <p class="note">
		/// <b>Note:</b> this method is to be overridden by the items that use their own significant set of role names.
		/// </p>
		/// </remarks>
		protected override RoleInfo GetRoleInfo(int index)
		{
			// Out-of-range indexes return null rather than throw; SaveClientProperties only asks
			// for 1 to 8, so null never reaches it.
			if (index < 0 || index >= this.GetRoleCount())
				return null;

			return this._roleInfos[index];
		}
		#endregion //GetRoleInfo

		#endregion //Theming override

		#region SaveClientProperties

		/// <summary>
		/// Saves state of client-side properties.
		/// </summary>
		protected override void SaveClientProperties()
		{
			// The client reads this as one comma-separated list, so item order is fixed: TD,
			// container, then (only when the dialog is enabled) hover, focus, dialog, button,
			// done, cancel, done text, cancel text. Role indexes here follow that order, not the
			// order of _roleInfos.
			string styles = Grid.RunBot.StyleBot.GetStyleClassString(this.GetRoleInfo(1).Index);	// RowEditingTD
			styles += "," + Grid.RunBot.StyleBot.GetStyleClassString(this.GetRoleInfo(2).Index); // RowEditingContainer
			
			if (this.EnableDialog)
			{
				styles += "," + Grid.RunBot.StyleBot.GetStyleClassString(this.GetRoleInfo(5).Index);	// RowEditingButtonHover
				string cssClass = this.ButtonHoverCssClass;			// REBH
				// User classes join the role class with a space, and commas become spaces so that
				// a value like "a,b" adds two classes instead of splitting the list into an extra
				// item.
				if (!string.IsNullOrEmpty(cssClass))
					styles += " " + cssClass.Replace(',', ' ');

				styles += "," + Grid.RunBot.StyleBot.GetStyleClassString(this.GetRoleInfo(6).Index);		// RowEditingButtonFocus
				cssClass = this.ButtonFocusCssClass;	// REBF
				if (!string.IsNullOrEmpty(cssClass))
					styles += " " + cssClass.Replace(',', ' ');

				styles += "," + Grid.RunBot.StyleBot.GetStyleClassString(this.GetRoleInfo(3).Index);	// RowEditingDialog
				cssClass = this.DialogCssClass;		// RED
				if (!string.IsNullOrEmpty(cssClass))
					styles += " " + cssClass.Replace(',', ' ');

				styles += "," + Grid.RunBot.StyleBot.GetStyleClassString(this.GetRoleInfo(4).Index);	// RowEditingButton
				cssClass = this.ButtonCssClass;		// REB
				if (!string.IsNullOrEmpty(cssClass))
					styles += " " + cssClass.Replace(',', ' ');

				styles += "," + Grid.RunBot.StyleBot.GetStyleClassString(this.GetRoleInfo(7).Index);		// RowEditingDone
				cssClass = this.DoneButtonCssClass; // REDB
				if (!string.IsNullOrEmpty(cssClass))
					styles += " " + cssClass.Replace(',', ' ');

				styles += "," + Grid.RunBot.StyleBot.GetStyleClassString(this.GetRoleInfo(8).Index);	// RowEditingCancel
				cssClass = this.CancelButtonCssClass; // RECB
				if (!string.IsNullOrEmpty(cssClass))
					styles += " " + cssClass.Replace(',', ' ');

				// The button text falls back in three steps: the property, then the localized
				// resource, then a literal, so the list never holds an empty slot for the button
				// html.
				string text = this.DoneButtonHtml;
				if (string.IsNullOrEmpty(text))
				{
					text = SR.GetString( "LS_WDG_RE_DoneButtonHtml" );
				}
				if ( string.IsNullOrEmpty( text ) )
					text = "Done";
				// Commas in the html are replaced with spaces because a comma would end this list
				// item early; html that needs a literal comma cannot be passed this way.
				styles += "," + text.Replace(',', ' ');

				text = this.CancelButtonHtml;
				if (string.IsNullOrEmpty(text))
				{
					text = SR.GetString( "LS_WDG_RE_CancelButtonHtml" );
				}
				if ( string.IsNullOrEmpty( text ) )
					text = "Cancel";
				styles += "," + text.Replace(',', ' ');
			}

			// Written under the short key "re"; when EnableDialog is false only two items are
			// sent, so the client must tell the two layouts apart by count.
			this.WriteClientOnlyProperty("re", styles);
			base.SaveClientProperties();
		}

		#endregion //SaveClientProperties

		#region OnLoad

		/// <summary>
		/// Saved before the host has loaded.
		/// </summary>
		protected override void OnLoad()
		{
			base.OnLoad();
		}

		#endregion //OnLoad 

		#region OnUnload

		/// <summary>
		/// Saved after the grid is unloaded.
		/// </summary>
		protected override void OnUnload()
		{
			base.OnUnload();
		}

		#endregion //OnUnload

		#endregion // Base class overrides

		#region Public

		#region Properties
		
		#region Public

		#region Name

		/// <summary>
		/// Returns the <b>Behavior</b> Name.
		/// </summary>
        public override string Name
		{
			get { return BehaviorName; }
		}

		#endregion //Name

		#endregion //Public
		
		#region Overridden

		#region PropCount

		/// <summary>
		/// The number of properties to be saved.
		/// </summary>
		protected override int PropCount
		{
			// One property slot for this behavior; its client data goes through
			// WriteClientOnlyProperty.
			get { return 1; }
		}

        #endregion //PropCount

		#endregion //Overridden

		#endregion //Properties

		#region Methods
		#region Public

		#region CreateColumnSettings

		/// <summary>
		/// Factory method for creating column settings.
		/// </summary>
		public override ColumnSettingCollection CreateColumnSettings()
		{
			EditingColumnSettings settings = new EditingColumnSettings(this.Grid);

			// A setting created after view-state tracking has started must track too, or changes
			// made to it now would not be saved.
			if (this.IsTrackingViewState)
				((IStateManager)settings).TrackViewState();

			return settings;
		}
		#endregion //CreateColumnSettings

		#region ShouldSerializeColumnSettings

		/// <summary>
		/// Determines whether the column settings are serialized.
		/// </summary>
		protected bool ShouldSerializeColumnSettings( )
		{
			return true;
		}

        #endregion //ShouldSerializeColumnSettings

		#endregion //Public

        #region Protected

		#region CreateClientEvents

		/// <summary>
		/// Override this method in the inheriting classes to create derivatives of <see cref="ClientEventsBase"/>.
		/// </summary>
		protected override ClientEventsBase CreateClientEvents()
		{
			return new RowEditClientEvents(this.Grid, true);
		}

		#endregion //CreateClientEvents

		#region ClientCollections

		/// <summary>
		/// Method for loading CLR collections to the client-side.
		/// </summary>
		/// <param name="data">An array whose first item is a dictionary mapping client-side CLR collection name to the collection itself.</param>
		protected override void LoadClientCollections(object[] data)
		{
			// The first item of data is expected to be a dictionary keyed by column key. Keys with
			// no matching column setting are skipped, not treated as errors.
			Dictionary<string, object> collections = data[0] as Dictionary<string, object>;
			EditingColumnSetting setting;
			foreach (KeyValuePair<string, object> kvp in collections)
			{
				setting = this.ColumnSettings[kvp.Key];
				if (setting != null)
					((IClientState)setting).LoadClientProperties(kvp.Value as object[]);
			}
		}

		#endregion //ClientCollections

		#region RegisterScripts

		/// <summary>
		/// Registers scripts for a grid to have runtime functionality.
		/// </summary>
		/// <param name="scriptReferences">List of <see cref="ScriptReference"/> to which to add the required JS file.</param>
		/// <remarks>
		/// <p class="note"><b>Note: </b>This should be accomplished first through calling the base class implementation.</p>
		/// </remarks>
		protected override void RegisterScripts(List<ScriptReference> scriptReferences)
		{
			base.RegisterScripts(scriptReferences);

			scriptReferences.Add(this.ControlRunBot.ResolveScriptReference("Infragistics.Web.UI.GridControls.WebDataGrid.js", "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf",  "igWebDataGridRowEditing.js"));
		}
		#endregion //RegisterScripts

		#endregion //Protected

		#endregion //Methods
		
		#region Events

		#region RowEditingClientEvents

		/// <summary>
		/// Client-side event handlers for Row Editing.
		/// </summary>
		/// <value>A Read/Only <see cref="ClientEventsBase"/> object reference.</value>
		/// <remarks>
		/// <p class="note">
		/// <b>Note:</b> Caution should be taken when assigning event handlers. If the
		/// property is set from within an instance of the designer re-initialization
		/// will likely occur.
		/// </p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_ClientEvents")]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RowEditClientEvents RowEditingClientEvents
		{
			// Null if the base events object is not a RowEditClientEvents; CreateClientEvents
			// always makes one here.
			get { return base.ClientEvents as RowEditClientEvents; }
		}

		#endregion //RowEditingClientEvents

		#endregion //Events

		#region Data

		#region Public
		#region ColumnSettings

		/// <summary>
		/// An instance of <see cref="EditingColumnSettings"/> class.
		/// </summary>
		/// <value>A <see cref="EditingColumnSettings">EditingColumnSettings</see> object reference.</value>
		[LocalizedDescription("LD_WDG_RE_ColumnSettings")]
		[Editor("Infragistics.Web.UI.Design.ColumnSettingCollectionTypeEditor,Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public EditingColumnSettings ColumnSettings
		{
			// The as cast gives null if the base collection is of another type;
			// CreateColumnSettings always makes EditingColumnSettings.
			get { return ((IColumnSettings)this).ColumnSettings as EditingColumnSettings; }
		}

		#endregion //ColumnSettings

		#region ButtonCssClass

		/// <summary>
		/// Returns the CssClass that will be used for the Edit Dialog buttons.
		/// </summary>
		/// <value>A string previously stored in view state.</value>
		/// <remarks>
		/// <p class="body">You can alter the look of the edit dialog buttons by assigning a class or classes 
		/// to this property.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_WDG_RE_ButtonCssClass")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.DefaultValue("")]
		public string ButtonCssClass
		{
			get { return this.GetValue(ButtonCssClassID, ""); }
			set { this.SetValue(ButtonCssClassID, value);}
		}

		#endregion //ButtonCssClass

		#region ButtonHoverCssClass

		/// <summary>
		/// Returns the CssClass that will be used for the Edit Dialog buttons when hover is active.
		/// </summary>
		/// <value>A string previously stored in view state.</value>
		/// <remarks>
		/// <p class="body">You can alter the look of the edit dialog buttons by assigning one or more classes.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_WDG_RE_ButtonHoverCssClass")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.DefaultValue("")]
		public string ButtonHoverCssClass
		{
			get { return this.GetValue(ButtonHoverCssClassID, ""); }
			set { this.SetValue(ButtonHoverCssClassID, value);}
		}

		#endregion //ButtonHoverCssClass

		#region ButtonFocusCssClass

		/// <summary>
		/// Returns the CssClass that will be used for the Edit Dialog buttons when focus has been moved to the button.
		/// </summary>
		/// <value>A string previously stored in view state.</value>
		/// <remarks>
		/// <p class="body">You can alter the look of the edit dialog buttons by assigning one or mreo classes
		/// to this property.</p>
		/// </remarks>
		[LocalizedDescription("LD_WDG_RE_ButtonFocusCssClass")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.DefaultValue("")]
		public string ButtonFocusCssClass
		{
			get { return this.GetValue(ButtonFocusCssClassID, ""); }
			set { this.SetValue(ButtonFocusCssClassID, value);}
		}

		#endregion //ButtonFocusCssClass

		#region DoneButtonCssClass

		/// <summary>
		/// Returns the CssClass that will be used for the Edit Dialog 'Done' Button.
		/// </summary>
		/// <value>A string previously stored in view state.</value>
		/// <remarks>
		/// <p class="body">You can alter the look of the Done Button of the edit dialog button by assigning one or
		/// more classes. The classes will only be applied to the Done button and will have no affect on the 
		/// button's hover or focus states which you can establish by setting the ButtonCssClass, ButtonHoverCssClass and
		/// ButtonFocusCssClass properties.</p>
		/// </remarks>
		[LocalizedDescription("LD_WDG_RE_DoneButtonCssClass")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.DefaultValue("")]
		public string DoneButtonCssClass
		{
			get { return this.GetValue(DoneButtonCssClassID, ""); }
			set { this.SetValue(DoneButtonCssClassID, value);}
		}

		#endregion //DoneButtonCssClass

		#region CancelButtonCssClass

		/// <summary>
		/// Returns the CssClass that will be used for the Edit Dialog 'Cancel' Button.
		/// </summary>
		/// <value>A string previously stored in view state.</value>
		/// <remarks>
		/// <p class="body">You can alter the look of the Cancel Button of the edit dialog button by assigning one or
		/// more classes. The classes will only be applied to the Cancel button and will have no affect on the 
		/// button's hover or focus states which you can establish by setting the ButtonCssClass, ButtonHoverCssClass and
		/// ButtonFocusCssClass properties.</p>
		/// </remarks>
		[LocalizedDescription("LD_WDG_RE_CancelButtonCssClass")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.DefaultValue("")]
		public string CancelButtonCssClass
		{
			get { return this.GetValue(CancelButtonCssClassID, ""); }
			set { this.SetValue(CancelButtonCssClassID, value);}
		}

		#endregion //CancelButtonCssClass

		#region DialogCssClass

		/// <summary>
		/// Returns the CssClass that will be used for the Edit Dialog.
		/// </summary>
		/// <value>A string previously stored in view state.</value>
		/// <remarks>
		/// <p class="body">You can alter the look of the edit dialog button by assigning one or more classes 
		/// to this property.
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_WDG_RE_DialogCssClass")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.DefaultValue("")]
		public string DialogCssClass
		{
			get { return this.GetValue(DialogCssClassID, ""); }
			set { this.SetValue(DialogCssClassID, value);}
		}

		#endregion //DialogCssClass
		
		#region EnableDialog

		/// <summary>
		/// Returns whether the edit dialog button is enabled. Default is True.
		/// </summary>
		/// <value>A boolean value. Default is True.</value>
		[LocalizedDescription("LD_WDG_RE_EnableDialog")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.DefaultValue(true)]
		public bool EnableDialog
		{
			// With nothing stored the dialog is on, which matches the DefaultValue(true) attribute
			// shown to the designer.
			get { return this.GetValue(EnableDialogID, true); }
			set { this.SetValue(EnableDialogID, value); }
		}

		#endregion //EnableDialog

		#region DoneButtonHtml

		/// <summary>
		/// Returns the html that will be used for the Edit Dialog 'Done' Button.
		/// </summary>
		/// <value>A string previously stored in view state.</value>
		/// <remarks>
		/// <p class="body">You can customize the edit dialog done button by setting this property to a string of valid
		/// html to be shown in the Done Button.</p>
		/// </remarks>
		[LocalizedDescription("LD_WDG_RE_DoneButtonHtml")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.DefaultValue("")]
		public string DoneButtonHtml
		{
			get { return this.GetValue(DoneButtonHtmlID, ""); }
			set { this.SetValue(DoneButtonHtmlID, value);}
		}

		#endregion //DoneButtonHtml

		#region CancelButtonHtml

		/// <summary>
		/// Returns the html that will be used for the Edit Dialog 'Cancel' Button.
		/// </summary>
		/// <value>A string previously stored in view state.</value>
		/// <remarks>
		/// <p class="body">You can customize the edit dialog cancel button by setting this property to a string of valid
		/// html to be shown in the Cancel Button.</p>
		/// </remarks>
		[LocalizedDescription("LD_WDG_RE_CancelButtonHtml")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.DefaultValue("")]
		public string CancelButtonHtml
		{
			get { return this.GetValue(CancelButtonHtmlID, ""); }
			set { this.SetValue(CancelButtonHtmlID, value);}
		}

		#endregion //CancelButtonHtml
		
		#endregion //Public

		#endregion //Data

		#endregion

		#region Fields

		#region Private

		/// <summary>
		/// Role order is the index used by GetRoleInfo and by SaveClientProperties; inserting or
		/// reordering entries shifts every index that follows.
		/// </summary>
		private RoleInfo[] _roleInfos = new RoleInfo[] { 
            new RoleInfo("EditCell", -1, null, PriorityIncrement.OverlayPck),
            new RoleInfo("RowEditingTD", -1, null, PriorityIncrement.OverlayPck), 
			new RoleInfo("RowEditingContainer", -1, null, PriorityIncrement.OverlayPck), 
			new RoleInfo("RowEditingDialog", -1, null, PriorityIncrement.OverlayPck), 
			new RoleInfo("RowEditingButton", -1, null, PriorityIncrement.OverlayPck), 
			new RoleInfo("RowEditingButtonHover", -1, null, PriorityIncrement.OverlayPck), 
			new RoleInfo("RowEditingButtonFocus", -1, null, PriorityIncrement.OverlayPck), 
			new RoleInfo("RowEditingDone", -1, null, PriorityIncrement.OverlayPck), 
			new RoleInfo("RowEditingCancel", -1, null, PriorityIncrement.OverlayPck) };
		#endregion //Private

		#endregion //Fields

	}
	#region RowEditClientEvents

	/// <summary>
	/// Client-site event handlers for RowEditing Behavior.
	/// </summary>
	public class RowEditClientEvents : BehaviorClientEventsBase
	{
		#region Private Members

		#region Identifiers
		
		/// <summary>
		/// Ids 3 to 6 continue after the base event slots, so they must stay in step with
		/// _namesLocal and with NumberOfProperties of 7 (three inherited plus these four).
		/// </summary>
		private const int EnteringEditModeID = 3;
		private const int EnteredEditModeID = 4;
		private const int ExitingEditModeID = 5;
		private const int ExitedEditModeID = 6;

		#endregion
		private const int NumberOfPropertiesLocal = 4;
		#endregion

		#region Base class overrides

		#region PropertyNames

		/// <summary>
		/// A static list of the client-side event property names added by this class.
		/// </summary>
		private static string[] _namesLocal = new string[]{"EnteringEditMode", "EnteredEditMode", "ExitingEditMode", "ExitedEditMode"};
		/// <summary>
		/// The total number of properties of the client-side WebDataGrid object (including inherited ones)
		/// </summary>
		protected const int NumberOfProperties = 7;
		#endregion //PropertyNames

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="RowEditClientEvents"/> class.
		/// </summary>
		/// <param name="owner">The instance of the WebDataGrid that owns this reference</param>
		/// <param name="trackViewState">Indicates whether the state of an instance object in this collection is to be tracked.
		/// When true the state of the collection is maintained and can be restored via LoadViewState().</param>
		public RowEditClientEvents(WebDataGrid owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			// Names are added in _namesLocal order, which must match ids 3, 4, 5 and 6.
			base.AddNames(RowEditClientEvents._namesLocal);
		}
		#endregion //Constructor 
	
		#endregion //Base class overrides

		#region Properties

		#region Public

		#region EnteringEditMode

		/// <summary>
		/// The cell edit mode phase of the edit mode.
		/// </summary>
		/// <value>A string containing ClientSide JavaScript method name</value>
		/// <remarks><p class="body">EnteringEditMode client-side event is triggered when the editing mode is being about to enter.
		/// </p></remarks>
		[LocalizedDescription("LD_WDG_RE_CE_EnteringEditMode")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid","eventArgs", "Infragistics.Web.UI.EnteringRowEditEventArgs")]
		[NotifyParentProperty(true)]
		public string EnteringEditMode
		{
			get { return this.GetProperty(EnteringEditModeID); }
			set { this.SetProperty(EnteringEditModeID, value); }
		}

		#endregion //EnteringEditMode

		#region EnteredEditMode

		/// <summary>
		/// The cell edit complete phase of the edit mode.
		/// </summary>
		/// <value>A string containing ClientSide JavaScript method name</value>
		/// <remarks><p class="body">EnteredEditMode client-side event is triggered when the editing mode has entered into Edit mode.
		/// </p></remarks>
		[LocalizedDescription("LD_WDG_RE_CE_EnteredEditMode")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid","eventArgs", "Infragistics.Web.UI.EnteredRowEditEventArgs")]
		[NotifyParentProperty(true)]
		public string EnteredEditMode
		{
			get { return this.GetProperty(EnteredEditModeID); }
			set { this.SetProperty(EnteredEditModeID, value); }
		}

		#endregion //EnteredEditMode

		#region ExitingEditMode

		/// <summary>
		/// The cell edit start phase of the edit mode.
		/// </summary>
		/// <value>A string containing ClientSide JavaScript method name</value>
		/// <remarks><p class="body">ExitingEditMode client-side event is triggered when the editing mode is being about to exit.
		/// </p></remarks>
		[LocalizedDescription("LD_WDG_RE_CE_ExitingEditMode")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid","eventArgs", "Infragistics.Web.UI.ExitingRowEditEventArgs")]
		[NotifyParentProperty(true)]
		public string ExitingEditMode
		{
			get { return this.GetProperty(ExitingEditModeID); }
			set { this.SetProperty(ExitingEditModeID, value); }
		}

		#endregion //ExitingEditMode

		#region ExitedEditMode

		/// <summary>
		/// The cell edit exiting phase of the edit mode.
		/// </summary>
		/// <value>A string containing ClientSide JavaScript method name</value>
		/// <remarks><p class="body">ExitedEditMode client-side event is triggered when the editing mode has exited from Edit mode.
		/// </p></remarks>
		[LocalizedDescription("LD_WDG_RE_CE_ExitedEditMode")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid","eventArgs", "Infragistics.Web.UI.ExitedRowEditEventArgs")]
		[NotifyParentProperty(true)]
		public string ExitedEditMode
		{
			get { return this.GetProperty(ExitedEditModeID); }
			set { this.SetProperty(ExitedEditModeID, value); }
		}

		#endregion //ExitedEditMode
		#endregion //Public
		#endregion //Properties
	}
	#endregion //RowEditClientEvents
	#region RowAddingColumnSetting

	/// <summary>
	/// Column settings affecting row adding behavior.
	/// </summary>
	public class RowAddingColumnSetting : ColumnEditSetting
	{
		#region Indentifiers

		private const string DefaultValueId = "RA0";
		private const string DefaultValueAsStringId = "RA1";
		#endregion //Indentifiers

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="RowAddingColumnSetting"/> class.
		/// </summary>
		/// <param name="grid">The owner WebDataGrid instance.</param>
		public RowAddingColumnSetting(WebDataGrid grid)
			: base(grid)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RowAddingColumnSetting"/> class.
		/// </summary>
		public RowAddingColumnSetting()
		{
		}

		#endregion //Constructors

		#region Public Members

		#region Properties

		#region DefaultValue

		/// <summary>
		/// Default cell value specified by the user.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(null)]
		[LocalizedDescription("LD_P_DefaultValueID")]
		public object DefaultValue
		{
			get
			{
				object defaultValue = null;
				return GetValue( DefaultValueId, defaultValue );
			}
			set
			{
				// Both the object and its string form are stored so either property reads back the
				// same value; null clears both.
				this.SetValue( DefaultValueId, value );
				this.SetValue(DefaultValueAsStringId, value == null ? null : value.ToString());
			}
		}

		#endregion // DefaultValue

		#region DefaultValueAsString

		/// <summary>
		/// Default cell value specified by the user.
		/// </summary>
		[LocalizedDescription("LD_P_DefaultValueID")]
		[DefaultValue(null)]
		public string DefaultValueAsString
		{
			get { return this.GetValue(DefaultValueAsStringId, ( string )null); }
			set
			{
				this.SetValue(DefaultValueAsStringId, value);
				// The typed value is rebuilt from the string right away, so a string that will not
				// convert throws from this setter, not later.
				ConvertStringToObject(value);
			}
		}
		#endregion // DefaultValueAsString

		#endregion //Properties

		#endregion //Public Members

		#region Private Members
		#region ConvertStringToObject
		internal void ConvertStringToObject(string value)
		{
			// Conversion is skipped in design mode or without a grid, and when no field matches
			// ColumnKey; then DefaultValue keeps its old value.
			if (null != Grid && !Grid.RunBot.DesignMode)
			{
				ControlDataField fieldToCheck = Grid.Fields.FromKey(this.ColumnKey);
				if (null != fieldToCheck)
				{
					try
					{
						if (value == null)
						{
							SetValue(DefaultValueId, null);
						}
						else if (value == string.Empty)
						{
							if (typeof(string) == fieldToCheck.Type)
							{
								SetValue(DefaultValueId, string.Empty);
							}
							else
							{
								SetValue(DefaultValueId, null);
							}
						}
						else
						{
							SetValue(DefaultValueId, DataBot.ChangeType(value, fieldToCheck.Type));
						}
					}
					catch (FormatException)
					{
						throw new InvalidCastException(string.Format(
                            SR.GetString("WDG_RowAddingDefaultValue"), DefaultValueAsString, this.ColumnKey, fieldToCheck.Type));
					}
					catch (InvalidCastException)
					{
						throw new InvalidCastException(string.Format(
                            SR.GetString("WDG_RowAddingDefaultValue"), DefaultValueAsString, this.ColumnKey, fieldToCheck.Type));
					}
				}
			}
		}
		#endregion // ConvertStringToObject
		#endregion //Private Members

		#region Base class overrides

		#region SaveClientProperties

		/// <summary>
		/// Saves state of client-side properties.
		/// </summary>
		protected override void SaveClientProperties()
		{
			base.SaveClientProperties( );

			// Converting again here makes the typed value follow the stored string even if the
			// field type changed after the string was set.
			ConvertStringToObject(this.DefaultValueAsString);

			// Serialize the whole DateTime DefaultValue into a set of strings via proper serializer.
			// This is to preserve the whole date time information across the boundries.
			if (null != this.DefaultValue && this.DefaultValue != DBNull.Value && 
				(typeof(DateTime).IsAssignableFrom(this.DefaultValue.GetType()) ||
				typeof(DateTime?).IsAssignableFrom(this.DefaultValue.GetType())))
			{
				// Example: 2 March 2014 09:05:07.250 is sent as "2014~3~2~9~5~7~250". The parts
				// are sent raw, with no time zone change, and milliseconds are kept.
				DateTime defValue = (DateTime)this.DefaultValue;
				// preserve the milliseconds
				string serializingDateTime = string.Format("{0}~{1}~{2}~{3}~{4}~{5}~{6}", defValue.Year, defValue.Month, defValue.Day, defValue.Hour, defValue.Minute, defValue.Second, defValue.Millisecond);

				this.WriteClientOnlyProperty("radv", this.BaseGrid.JavaScriptSerializer.Serialize(serializingDateTime));
			}
			else
			{
				this.WriteClientOnlyProperty("radv", this.BaseGrid.JavaScriptSerializer.Serialize(this.DefaultValue));
			}

			// Check box fields calculate the state from the default value; other fields
			// write the formatted text of the default value.
			GridField fieldToCheck = null != this.Grid ? this.Grid.Fields.FromKey(this.ColumnKey) as GridField : null;
			if ( null != fieldToCheck )
			{
				// Check box columns get "radc", a numeric check state; other columns get "radt",
				// formatted text. Only one of the two is written.
				if ( fieldToCheck is ICheckBoxField )
				{
					ICheckBoxField checkboxField = fieldToCheck as ICheckBoxField;
					this.WriteClientOnlyProperty( "radc", ((int)checkboxField.CalculateState( this.DefaultValue ) ).ToString() );
				}
				else
				{
					this.WriteClientOnlyProperty( "radt", (( GridField )this.Grid.Fields.FromKey(this.ColumnKey)).FormatValue(this.DefaultValue) );
				}
			}
		}

		#endregion //SaveClientProperties

		#endregion //Base class overrides
	}
	#endregion //RowAddingColumnSetting

	#region RowAddingColumnSettings

	/// <summary>
	/// A collection class for RowAdding behavior.
	/// </summary>
	public class RowAddingColumnSettings : ColumnSettingCollection
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="RowAddingColumnSettings"/> class.
		/// </summary>
		/// <param name="grid">The owner WebDataGrid instance.</param>
		public RowAddingColumnSettings(WebDataGrid grid)
			: base(grid)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RowAddingColumnSettings"/> class.
		/// </summary>
		public RowAddingColumnSettings()
		{
		}

		#endregion //Constructors

		#region Base class overrides

		#region Methods

		#region Public
		#region Add

		/// <summary>
		/// Adds a <see cref="RowAddingColumnSetting"/> column settings object to the collection.
		/// </summary>
		/// <param name="columnSetting">Columnsettings to add.</param>
		public void Add(RowAddingColumnSetting columnSetting)
		{
			this.InternalAdd(columnSetting);
			// A setting added after tracking has begun marks the collection dirty so the addition
			// is saved in view state.
			if (((IStateManager)this).IsTrackingViewState)
				this.SetDirty();
		}
		#endregion //Add

		#region IndexOf
		/// <summary>
		/// Retrieves an index of a column setting object.
		/// </summary>
		/// <param name="item">A column setting to reterieve an index for.</param>
		/// <returns>A zero based integer.</returns>
		public int IndexOf(RowAddingColumnSetting item)
		{
			return base.IndexOf(item);
		}
		#endregion //IndexOf

		#region Insert
		/// <summary>
		/// Inserts a column setting into the collection.
		/// </summary>
		/// <param name="index">A zero based integer value.</param>
		/// <param name="item">The column setting to insert.</param>
		public void Insert(int index, RowAddingColumnSetting item)
		{
			this.InternalInsert(index, item);
		}
		#endregion //Insert

		#region Contains
		/// <summary>
		/// Determines whether a column setting is a part of the collection.
		/// </summary>
		/// <param name="item">A column setting to search for.</param>
		/// <returns>True if column setting is found in the collection, otherwise false.</returns>
		public bool Contains(RowAddingColumnSetting item)
		{
			return base.Contains(item);
		}
		#endregion //Contains

		#region Remove
		/// <summary>
		/// Removes a column setting from the collection.
		/// </summary>
		/// <param name="item">A column setting to remove.</param>
		public void Remove(RowAddingColumnSetting item)
		{
			this.InternalRemove(item);
		}
		#endregion //Remove

		#endregion //Public
		#region Non-Public

		#region CreateCollectionObject

		/// <summary>
		/// Method for creating a collection object.
		/// </summary>
		/// <param name="objectType">The type of the object to create.</param>
		/// <returns></returns>
		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			// The type name is ignored; this collection always makes RowAddingColumnSetting
			// objects tied to the owner grid.
			return new RowAddingColumnSetting(this.Grid);
		}
		#endregion //CreateColumnSetting

		#endregion //Non-Public
		#endregion //Methods

		#region Properties
		#region Public
		#region Item

		/// <summary>
		/// Retrieves a <see cref="RowAddingColumnSetting"/> in the collection.
		/// </summary>
		/// <param name="index">A zero based integer value corresponding to the index of the column setting in the collection.</param>
		/// <returns></returns>
		public new RowAddingColumnSetting this[int index]
		{
			get
			{
				return (RowAddingColumnSetting)this.List[index];
			}
			set
			{
				this.List[index] = value;
			}
		}

		/// <summary>
		/// Retrieves a <see cref="RowAddingColumnSetting"/> in the collection.
		/// </summary>
		/// <param name="columnKey">The key of the <see cref="Column"/> which this is associated with in the WebDataGrid.</param>
		/// <returns></returns>
		public new RowAddingColumnSetting this[string columnKey]
		{
			get
			{
				// Null when no setting has that key or the stored setting is of another type.
				return base[columnKey] as RowAddingColumnSetting;
			}
		}

		#endregion //Item

		#endregion //Public
		#endregion //Properties

		#endregion //Base class overrides
	}
	#endregion //RowAddingColumnSettings

	#region RowAddingClientEvents

	/// <summary>
	/// Client-side event handlers for Row Adding.
	/// </summary>
	/// <remarks>
	/// <p class="note">
	/// <b>Note:</b> Caution should be taken when assigning event handlers. If the
	/// property is set from within an instance of the designer re-initialization
	/// will likely occur since the optimization for client side events is disabled.
	/// </p>
	/// </remarks>
	public class RowAddingClientEvents : EditableClientEvents
	{
		#region Constructor

		/// <summary>
		/// Instantiates a new instance of the RowAddingClientEvents class.
		/// </summary>
		/// <param name="owner">The instance of the WebDataGrid that owns this reference.</param>
		/// <param name="trackViewState">Indicates whether the state of an instance object in this collection is to be tracked.
		/// When true the state of the collection is maintained and can be restored via LoadViewState().</param>
		public RowAddingClientEvents(WebDataGrid owner, bool trackViewState)
			: base(owner, trackViewState)
		{
		}
		#endregion
	}
	#endregion
}
