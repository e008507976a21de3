using System;
using Infragistics.Web.UI.Framework;
using System.ComponentModel;

namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
    /// The class with client event members.
	/// </summary>
    public class DropDownClientEvents : ClientEventsBase
    {
        #region Constructor
        /// <summary>
        /// Client event handler names for one WebDropDown. Each property stores a script function
        /// name under its ID constant, and PostBackAction decides which events post back to the
        /// server.
        /// </summary>
        protected internal DropDownClientEvents(WebDropDown owner, bool trackViewState) : base(owner, trackViewState) 
        { 
            // Names are registered in array order, and that order is what ties each ID constant to
            // its name.
            this.AddNames(_namesLocal);
            // Kept so that PostBackAction can read the owner's AutoPostBack and AutoPostBackFlags
            // settings when deciding on a postback.
            _dropDown = owner;
        }
        #endregion //Constructor

        #region Private Const Members

        /// <summary>
        /// IDs run without gaps from 3 to 32, in the same order as _namesLocal. The numbering
        /// starts at 3 because NumberOfProperties (33) minus NumberOfPropertiesLocal (30) leaves
        /// three slots below the first local ID.
        /// </summary>
        private const int ItemMouseDownID = 3;
        private const int ItemMouseOutID = 4;
        private const int ItemMouseOverID = 5;
        private const int ValueChangingID = 6;
        private const int ValueChangedID = 7;
        private const int FocusID = 8;
        private const int BlurID = 9;
        private const int SelectionChangingID = 10;
        private const int SelectionChangedID = 11;
        private const int DropDownClosingID = 12;
        private const int DropDownOpeningID = 13;
        private const int ItemsRequestedID = 14;
        private const int AutoFilterStartedID = 15;
        private const int AutoFilterStartingID = 16;
        private const int DropDownClosedID = 17;
        private const int DropDownOpenedID = 18;
        private const int InputMouseDownID = 19;
        private const int InputMouseOutID = 20;
        private const int InputMouseOverID = 21;
        private const int InputKeyDownID = 22;
        private const int InputKeyUpID = 23;
        private const int ItemAddedID = 24;
        private const int ItemRemovedID = 25;
        private const int ItemInsertedID = 26;
        private const int ActivationChangingID = 27;
        private const int ActivationChangedID = 28;
        private const int DataBindingID = 29;
        private const int DataBoundID = 30;
        private const int ItemRenderingID = 31;
        private const int ItemRenderedID = 32;        
        /// <summary>
        /// Must equal the length of _namesLocal (30 names, IDs 3 to 32). Keep it in step when
        /// events are added or removed.
        /// </summary>
        private const int NumberOfPropertiesLocal = 30;
        /// <summary>
        /// The number of properties for this class is 33.
        /// </summary>
        protected new const int NumberOfProperties = 33;
        
        /// <summary>
        /// The position of each name in this array must match its ID constant minus 3. For example,
        /// "ItemMouseDown" is at index 0 and has ID 3, and "ItemRendered" is at index 29 and has ID
        /// 32. Inserting, removing or reordering an entry without renumbering the constants makes
        /// the properties read and write the wrong event's handler.
        /// </summary>
        private static String[] _namesLocal = {
         "ItemMouseDown",
         "ItemMouseOut",
         "ItemMouseOver",
         "ValueChanging",
         "ValueChanged",
         "Focus",
         "Blur",
         "SelectionChanging",
         "SelectionChanged",
         "DropDownClosing",
         "DropDownOpening",
         "ItemsRequested",
         "AutoFilterStarted",
         "AutoFilterStarting",
         "DropDownClosed",
         "DropDownOpened",
         "InputMouseDown",
         "InputMouseOut",
         "InputMouseOver",
         "InputKeyDown",
         "InputKeyUp",
         "ItemAdded",
         "ItemRemoved",
         "ItemInserted",
         "ActivationChanging",
         "ActivationChanged",
         "DataBinding",
         "DataBound",
         "ItemRendering",
         "ItemRendered",
        };
        #endregion //Private Const Members

        #region Public Properties

        #region ItemMouseDown
        /// <summary>
        /// Gets or sets the client-side method that will be invoked when the ItemMouseDown Event occurs.
        /// </summary>
        [NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ItemMouseDown")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string ItemMouseDown
		{
            // Each getter and setter uses only its own ID constant. A property declared out of ID
            // order is fine, but two properties sharing an ID would overwrite each other's
            // handler.
            get { return this.GetProperty(ItemMouseDownID); }
            set { this.SetProperty(ItemMouseDownID, value); }
		}
		#endregion //ItemMouseDown

		#region ItemMouseOut
		/// <summary>
        /// Gets or sets the client-side method that will be invoked when the ItemMouseOut Event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ItemMouseOut")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string ItemMouseOut
		{
            get { return this.GetProperty(ItemMouseOutID); }
            set { this.SetProperty(ItemMouseOutID, value); }
		}
		#endregion //ItemMouseOut

        #region ItemMouseOver
        /// <summary>
        /// Gets or sets the client-side method that will be invoked when the ItemMouseOver Event occurs.
        /// </summary>
        [NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ItemMouseOver")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string ItemMouseOver
		{
            get { return this.GetProperty(ItemMouseOverID); }
            set { this.SetProperty(ItemMouseOverID, value); }
		}
		#endregion //ItemMouseOver

        #region ValueChanging
        /// <summary>
        /// Gets or sets the client-side method that will be invoked when the ValueChanging Event occurs.
        /// </summary>
        [NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ValueChanging")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
		public string ValueChanging
		{
            // The handler receives DropDownEditEventArgs, unlike the item and input events, which
            // receive DropDownControlEventArgs.
            get { return this.GetProperty(ValueChangingID); }
            set { this.SetProperty(ValueChangingID, value); }
		}
		#endregion //ValueChanging

		#region ValueChanged
		/// <summary>
        /// Gets or sets the client-side method that will be invoked when the ValueChanged Event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ValueChanged")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
		public string ValueChanged
		{
            // ValueChanged is the one event whose postback AutoPostBack can turn on. See
            // PostBackAction.
            get { return this.GetProperty(ValueChangedID); }
            set { this.SetProperty(ValueChangedID, value); }
		}
		#endregion //ValueChanged

        #region Focus
        /// <summary>
        /// Gets or sets the client-side method that will be invoked when the Focus Event occurs.
        /// </summary>
        [NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_Focus")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string Focus
		{
            get { return this.GetProperty(FocusID); }
            set { this.SetProperty(FocusID, value); }
		}
		#endregion //Focus

		#region Blur
		/// <summary>
        /// Gets or sets the client-side method that will be invoked when the Blur Event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_Blur")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string Blur
		{
            get { return this.GetProperty(BlurID); }
            set { this.SetProperty(BlurID, value); }
		}
		#endregion //Blur
        #region InputKeyDown

		/// <summary>
		/// Gets or sets the client-side method that will be invoked when the InputKeyDown Event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_InputKeyDown")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string InputKeyDown
		{
			get { return this.GetProperty(InputKeyDownID); }
			set { this.SetProperty(InputKeyDownID, value); }
		}
		#endregion //InputKeyDown

        #region InputKeyUp
		/// <summary>
        /// Gets or sets the client-side method that will be invoked when the InputKeyUp Event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_InputKeyUp")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string InputKeyUp
		{
            get { return this.GetProperty(InputKeyUpID); }
            set { this.SetProperty(InputKeyUpID, value); }
		}
		#endregion //InputKeyUp

		#region SelectionChanging
		/// <summary>
        /// Gets or sets the client-side method that will be invoked when the SelectionChanging Event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_SelectionChanging")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs")]
		public string SelectionChanging
		{
            // Selection events receive DropDownSelectionEventArgs.
            get { return this.GetProperty(SelectionChangingID); }
            set { this.SetProperty(SelectionChangingID, value); }
		}
		#endregion //SelectionChanging
		#region SelectionChanged
		/// <summary>
        /// Gets or sets the client-side method that will be invoked when the SelectionChanged Event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_SelectionChanged")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs")]
		public string SelectionChanged
		{
            // SelectionChanged posts back only when AutoPostBackFlags.SelectionChanged asks for
            // it. AutoPostBack alone does not cause it.
            get { return this.GetProperty(SelectionChangedID); }
            set { this.SetProperty(SelectionChangedID, value); }
		}
		#endregion //SelectionChanged

        #region DropDownClosing
        /// <summary>
        /// Gets or sets the client-side method that will be invoked when the DropDownClosing Event occurs.
        /// </summary>
        [NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_DropDownClosing")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs")]
		public string DropDownClosing
		{
            // The opening and closing events receive DropDownContainerEventArgs.
            get { return this.GetProperty(DropDownClosingID); }
            set { this.SetProperty(DropDownClosingID, value); }
		}
		#endregion //DropDownClosing

		#region DropDownOpening
		/// <summary>
        /// Gets or sets the client-side method that will be invoked when the DropDownOpening Event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_DropDownOpening")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs")]
		public string DropDownOpening
		{
            get { return this.GetProperty(DropDownOpeningID); }
            set { this.SetProperty(DropDownOpeningID, value); }
		}
		#endregion //DropDownOpening

		#region DropDownClosed
		/// <summary>
        /// Gets or sets the client-side method that will be invoked when the DropDownClosed Event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_DropDownClosed")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs")]
		public string DropDownClosed
		{
            get { return this.GetProperty(DropDownClosedID); }
            set { this.SetProperty(DropDownClosedID, value); }
		}
		#endregion //DropDownClosed

		#region DropDownOpened
		/// <summary>
        /// Gets or sets the client-side method that will be invoked when the DropDownOpened Event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_DropDownOpened")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs")]
		public string DropDownOpened
		{
            get { return this.GetProperty(DropDownOpenedID); }
            set { this.SetProperty(DropDownOpenedID, value); }
		}
		#endregion //DropDownOpened

		#region ItemsRequested
		/// <summary>
        /// Gets or sets the client-side method that will be invoked when the ItemsRequested Event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ItemsRequested")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string ItemsRequested
		{
            get { return this.GetProperty(ItemsRequestedID); }
            set { this.SetProperty(ItemsRequestedID, value); }
		}
		#endregion //ItemsRequested

		#region AutoFilterStarted
		/// <summary>
        /// Gets or sets the client-side method that will be invoked when the AutoFilterStarted Event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_AutoFilterStarted")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
		public string AutoFilterStarted
		{
            // Its ID (15) comes before AutoFilterStarting (16), matching the order in _namesLocal
            // rather than the order the events occur in.
            get { return this.GetProperty(AutoFilterStartedID); }
            set { this.SetProperty(AutoFilterStartedID, value); }
		}
		#endregion //AutoFilterStarted

		#region AutoFilterStarting
		/// <summary>
        /// Gets or sets the client-side method that will be invoked when the AutoFilterStarting Event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_AutoFilterStarting")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
		public string AutoFilterStarting
		{
            get { return this.GetProperty(AutoFilterStartingID); }
            set { this.SetProperty(AutoFilterStartingID, value); }
		}
		#endregion //AutoFilterStarting

		#region InputMouseDown
		/// <summary>
        /// Gets or sets the client-side method that will be invoked when the InputMouseDown Event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_InputMouseDown")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string InputMouseDown
		{
            get { return this.GetProperty(InputMouseDownID); }
            set { this.SetProperty(InputMouseDownID, value); }
		}
		#endregion //InputMouseDown

		#region InputMouseOver
		/// <summary>
        /// Gets or sets the client-side method that will be invoked when the InputMouseOver Event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_InputMouseOver")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string InputMouseOver
		{
            get { return this.GetProperty(InputMouseOverID); }
            set { this.SetProperty(InputMouseOverID, value); }
		}
		#endregion //InputMouseOver

		#region InputMouseOut
		/// <summary>
        /// Gets or sets the client-side method that will be invoked when the InputMouseOut Event occurs.
		/// </summary>
        [NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_InputMouseOut")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string InputMouseOut
		{
            get { return this.GetProperty(InputMouseOutID); }
            set { this.SetProperty(InputMouseOutID, value); }
		}
		#endregion //InputMouseOut
		
		#region ItemAdded
		/// <summary>
        /// Gets or sets the client-side method that will be invoked when the ItemAdded Event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ItemAdded")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string ItemAdded
		{
            get { return this.GetProperty(ItemAddedID); }
            set { this.SetProperty(ItemAddedID, value); }
		}
		#endregion //ItemAdded
		
		#region ItemRemoved
		/// <summary>
        /// Gets or sets the client-side method that will be invoked when the ItemRemoved Event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ItemRemoved")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string ItemRemoved
		{
            get { return this.GetProperty(ItemRemovedID); }
            set { this.SetProperty(ItemRemovedID, value); }
		}
		#endregion //ItemRemoved

		#region ItemInserted
		/// <summary>
        /// Gets or sets the client-side method that will be invoked when the ItemInserted Event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ItemInserted")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string ItemInserted
		{
            get { return this.GetProperty(ItemInsertedID); }
            set { this.SetProperty(ItemInsertedID, value); }
		}
		#endregion //ItemInserted
		
		#region ActivationChanging
		/// <summary>
        /// Gets or sets the client-side method that will be invoked when the ActivationChanging Event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ActivationChanging")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs")]
		public string ActivationChanging
		{
            // The activation events receive DropDownActivationEventArgs.
            get { return this.GetProperty(ActivationChangingID); }
            set { this.SetProperty(ActivationChangingID, value); }
		}
		#endregion //ActivationChanging
		#region ActivationChanged
		/// <summary>
        /// Gets or sets the client-side method that will be invoked when the ActivationChanged Event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ActivationChanged")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs")]
		public string ActivationChanged
		{
            get { return this.GetProperty(ActivationChangedID); }
            set { this.SetProperty(ActivationChangedID, value); }
		}
		#endregion //ActivationChanged
		
		#region DataBinding
		/// <summary>
        /// Gets or sets the client-side method that will be invoked when the DataBinding Event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_DataBinding")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string DataBinding
		{
            get { return this.GetProperty(DataBindingID); }
            set { this.SetProperty(DataBindingID, value); }
		}
		#endregion //DataBinding
		
		#region DataBound
		/// <summary>
        /// Gets or sets the client-side method that will be invoked when the DataBound Event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_DataBound")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string DataBound
		{
            get { return this.GetProperty(DataBoundID); }
            set { this.SetProperty(DataBoundID, value); }
		}
		#endregion //DataBound
		
		#region ItemRendering
		/// <summary>
        /// Gets or sets the client-side method that will be invoked when the ItemRendering Event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ItemRendering")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string ItemRendering
		{
            get { return this.GetProperty(ItemRenderingID); }
            set { this.SetProperty(ItemRenderingID, value); }
		}
		#endregion //ItemRendering
		
		#region ItemRendered
		/// <summary>
        /// Gets or sets the client-side method that will be invoked when the ItemRendered Event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_DD_CE_ItemRendered")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string ItemRendered
		{
            get { return this.GetProperty(ItemRenderedID); }
            set { this.SetProperty(ItemRenderedID, value); }
		}
		#endregion //ItemRendered

        #endregion //Public Properties

        #region Private Members

        /// <summary>
        /// Set once in the constructor and never reassigned. PostBackAction relies on it being the
        /// owner passed in.
        /// </summary>
        private WebDropDown _dropDown;

        #endregion //Private Members

        #region Base Class Overrides

        #region PostBackAction

        /// <summary>
        /// Returns a flag that represent if an action should be taken when calling __doPostBack.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // AutoPostBack set to true forces a postback on ValueChanged whatever
            // AutoPostBackFlags.ValueChanged says, so this test must stay ahead of the flag-based
            // branch below. AutoPostBack has no effect on SelectionChanged or on any other event.
            if (_dropDown.AutoPostBack == true &&  indexOfClientEventName == ValueChangedID)
            {
                return AutoPostBackFlag.On;
            }
            else if (indexOfClientEventName == ValueChangedID)
            {
                // depend on if the ValueChanged should cause the postback based on the AutoPostBackFlags settings
                return _dropDown.AutoPostBackFlags.ValueChanged;
            }
            else if (indexOfClientEventName == SelectionChangedID)
            {
                // depend on if the SelectionChanged should cause the postback based on the AutoPostBackFlags settings
                return _dropDown.AutoPostBackFlags.SelectionChanged;
            }
            else
            {
                // Every event other than ValueChanged and SelectionChanged is Off here, so only
                // those two handlers can ever post the page back through this method.
                return AutoPostBackFlag.Off;
            }
        }
        #endregion //PostBackAction

        #endregion //Base Class Overrides
    }
}
