using System;

namespace Infragistics.Web.UI.GridControls
{
	using System.Web.UI;
	using Infragistics.Web.UI.Framework;
	using System.ComponentModel;

	/// <summary>
	/// Represents a collection of client events for the <see cref="RowEditingTemplate"/> class.
	/// </summary>
    public class RowEditingClientEvents : BehaviorClientEventsBase
    {
        #region Constants

        /// <summary>
        /// IDs start at 3 after the base class's events. Each must match the position of its name
        /// in _namesLocal, counting from 3.
        /// </summary>
        private const int TemplateOpeningID = 3;
        private const int TemplateOpenedID = 4;

        private const int TemplateClosingID = 5;
        private const int TemplateClosedID = 6;

        /// <summary>
        /// Must equal the length of _namesLocal; the IDs run 3 to 6, giving 7 in total.
        /// </summary>
        private const int NumberOfPropertiesLocal = 4;					// THIS IS THE LOCAL NUMBER OF PROPERTIES!

        /// <summary>
		/// The total number of client events the edit client event class supports. This constant is the sum of this class' internal count and the base class's count.
		/// </summary>
		protected const int NumberOfProperties = 7;   // THIS IS THE TOTAL NUMBER!
        #endregion Constants

        #region Fields

        /// <summary>
        /// An instance field, unlike the static array in EditingClientEvents. The order must follow
        /// the ID constants, since entry k belongs to ID 3 + k.
        /// </summary>
        private string[] _namesLocal = new string[] 
		{
			"TemplateOpening",
			"TemplateOpened",
			"TemplateClosing",
			"TemplateClosed"
		};

        private RowEditingTemplate _editRow;

        #endregion Fields

        #region Ctor

        /// <summary>
		/// Initializes a new instance of the <see cref="RowEditingClientEvents"/> class.
		/// </summary>
		/// <param name="owner">The owner of this instance.</param>
		/// <param name="editRow">The row editing template associated with this instance.</param>
		/// <param name="trackViewState">A boolean value indicating whether to track this instance's associated StateBag.</param>
        public RowEditingClientEvents(WebDataGrid owner, RowEditingTemplate editRow, bool trackViewState)
            : base(owner, trackViewState)
		{
			// Build a list of names for the share client events

			this.AddNames(this._namesLocal);

            // Set after AddNames, so base construction and AddNames run before this is assigned.
            this._editRow = editRow;
		} 

        #endregion //Ctor

        #region Properties

        private RowEditingTemplate EditRow
        {
            get { return this._editRow; }
        } 

        #region Client event names

        /// <summary>
		/// The name of the client-side script function which will be attached to the RowEditTemplateOpening client event of the Infragistics.Web.UI.GridControls.WebDataGrid control.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Handling the TemplateOpening event allows you to perform some operations and optionally cancel the opening of the <see cref="RowEditingTemplate"/>.
		/// </p>
		/// <para class="note">
		/// <b>Note: </b> The TemplateOpening client-side event handler passes two parameters to the function: the sender (instance of the WebDataGrid control object) and the event arguments (an instance of the CancelEditRowEventArgs object).
		/// </para>
		/// </remarks>
		[LocalizedDescription("LE_RowEditTemplate_TemplateOpening")]
		[NotifyParentProperty(true)]
		[DefaultValue( "" )]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelEditRowEventArgs")]
        public string TemplateOpening
		{
			get
			{ 
				// The value is stored by slot ID, so renaming the property does not change the
				// client event it maps to.
				return this.GetProperty(RowEditingClientEvents.TemplateOpeningID);	
			}
			set
			{
                this.SetProperty(RowEditingClientEvents.TemplateOpeningID, value);	
			}
		}

		/// <summary>
		/// The name of the client-side script function which will be attached to the RowEditTemplateOpened client event of the Infragistics.Web.UI.GridControls.WebDataGrid control.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Handling the TemplateOpened event allows you to perform some custom operations after the <see cref="RowEditingTemplate"/> has been successfully opened.
		/// </p>
		/// <para class="note">
		/// <b>Note:</b> The TemplateOpened client-side event handler passes two parameters to the function: the sender (instance of the WebDataGrid control object) and the event arguments (an instance of the EditRowEventArgs object).
		/// </para>
		/// </remarks>
		[LocalizedDescription("LE_RowEditTemplate_TemplateOpened")]
		[NotifyParentProperty(true)]
		[DefaultValue( "" )]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.EditRowEventArgs")]
        public string TemplateOpened
		{
			get
			{ 
				return this.GetProperty(RowEditingClientEvents.TemplateOpenedID);	
			}
			set
			{
                this.SetProperty(RowEditingClientEvents.TemplateOpenedID, value);	
			}
		}

		/// <summary>
		/// The name of the client-side script function which will be attached to the RowEditTemplateClosing client event of the Infragistics.Web.UI.GridControls.WebDataGrid control.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Handling the TemplateClosing event allows you to perform some custom operations and optionally cancel the closing of the <see cref="RowEditingTemplate"/>.
		/// </p>
		/// <para class="note">
		/// <b>Note: </b> The TemplateClosing client-side event handler passes two parameters to the function: the sender (instance of the WebDataGrid control object) and the event arguments (an instance of the CancelEditRowEventArgs object).
		/// </para>
		/// </remarks>
		[LocalizedDescription("LE_RowEditTemplate_TemplateClosing")]
		[NotifyParentProperty(true)]
		[DefaultValue( "" )]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelEditRowEventArgs")]
        public string TemplateClosing
		{
			get
			{ 
				return this.GetProperty(RowEditingClientEvents.TemplateClosingID);	
			}
			set
			{
                this.SetProperty(RowEditingClientEvents.TemplateClosingID, value);	
			}
		}

		/// <summary>
		/// The name of the client-side script function which will be attached to the RowEditTemplateClosed client event of the Infragistics.Web.UI.GridControls.WebDataGrid control.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Handling the TemplateClosed event allows you to perform some custom operations after the <see cref="RowEditingTemplate"/> object has been closed.
		/// </p>
		/// <para class="note">
		/// <b>Note:</b> The TemplateClosed client-side event handler passes two parameters to the function: the sender (instance of the WebDataGrid control object) and the event arguments (an instance of the EditRowEventArgs object).
		/// </para>
		/// </remarks>
		[LocalizedDescription("LE_RowEditTemplate_TemplateClosed")]
		[NotifyParentProperty(true)]
		[DefaultValue( "" )]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.EditRowEventArgs")]
        public string TemplateClosed
		{
			get
			{ 
				return this.GetProperty(RowEditingClientEvents.TemplateClosedID);	
			}
			set
			{
                this.SetProperty(RowEditingClientEvents.TemplateClosedID, value);	
			}
		}
		#endregion //Client event names

		#endregion //Properties

    }
}
