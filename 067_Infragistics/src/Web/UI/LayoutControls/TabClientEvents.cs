using System;
using System.ComponentModel;
using System.Drawing.Design;

using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
    /// <summary>
    /// Represents client side event of the <see cref="WebTab"/> control.
    /// </summary>
    public class TabClientEvents : ClientEventsBase
    {
        #region Properties private constants

        // NOTE: do not change the order of these properties

        private const int MouseOverID = 3;
        /// <summary>
        /// The IDs run without gaps from 3 to 35, one per entry in _namesLocal and in the same
        /// order. Slots 0 to 2 are left to the base class. A new event needs the next free number,
        /// a name appended at the end of _namesLocal, and both counts raised by one.
        /// </summary>
        private const int MouseOutID = 4;
        private const int MouseDownID = 5;
        private const int ScrollingID = 6;
        private const int ScrolledID = 7;
        private const int SelectedIndexChangingID = 8;
        private const int SelectedIndexChangedID = 9;
        private const int LoadedID = 10;
        private const int TabClosingID = 11;
        private const int TabClosedID = 12;
        private const int AjaxSubmittingID = 13;
        private const int AjaxSubmittedID = 14;
        private const int AjaxLoadedID = 15;
        private const int UrlSubmittingID = 16;
        private const int UrlSubmittedID = 17;
        private const int UrlLoadRequestID = 18;
        private const int UrlLoadedID = 19;
        private const int IndicatorShowID = 20;
        private const int IndicatorHideID = 21;
        private const int FocusID = 22;
        private const int BlurID = 23;
        private const int KeyDownID = 24;
        private const int ActiveTabChangeID = 25;
        private const int TabMovingStartID = 26;
        private const int TabMovingID = 27;
        private const int TabMovedID = 28;
        private const int TabMovingEndID = 29;
        private const int TabMovedEndID = 30;
        private const int TabAddingID = 31;
        private const int TabAddedID = 32;
        private const int TabAddAnimationEndedID = 33;
        private const int StartEditingID = 34;
        private const int EndEditingID = 35;
        /// <summary>
        /// This is the count of local events, from MouseOverID to EndEditingID: 35 - 3 + 1 = 33. It
        /// must equal the length of _namesLocal.
        /// </summary>
        private const int NumberOfPropertiesLocal = 33;
        
        #endregion //Properties private constants

        #region Properties public constants
        /// <summary>
        /// Holds number of <see cref="TabClientEvents"/> client events properties.
        /// </summary>
        protected const int NumberOfProperties = 36;
        #endregion //Properties public constants

        #region Static constructor

        /// <summary>
        /// The order here must follow the ID constants exactly, because the position of a name
        /// decides which ID it is read and written under. Inserting, removing or reordering an
        /// entry shifts every name after it onto the wrong property. The array holds 33 names,
        /// matching NumberOfPropertiesLocal.
        /// </summary>
        private static string[] _namesLocal = new string[] {
            "MouseOver", "MouseOut", "MouseDown", "Scrolling", "Scrolled",
            "SelectedIndexChanging", "SelectedIndexChanged", "Loaded", "TabClosing",
            "TabClosed", "AjaxSubmitting", "AjaxSubmitted", "AjaxLoaded", "UrlSubmitting",
            "UrlSubmitted", "UrlLoadRequest", "UrlLoaded", "IndicatorShow", "IndicatorHide",
            "Focus", "Blur", "KeyDown", "ActiveTabChange", "TabMovingStart", "TabMoving",
            "TabMoved", "TabMovingEnd", "TabMovedEnd", "TabAdding", "TabAdded",
            "TabAddAnimationEnded", "StartEditing", "EndEditing"
        };

        #endregion //Static constructor

        #region Member variables

        /// <summary>
        /// This stays null until AutoPostBackFlags is first read. After that it keeps the object
        /// the owner returned at that moment.
        /// </summary>
        private TabAutoPostBackFlags _autoPostBack;
        #endregion //Member variables

        #region Consructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TabClientEvents"/> class.
        /// </summary>
        /// <param name="owner">Specifies the owner <see cref="IClientEventProvider"/> object.</param>
        /// <param name="trackViewState">Specifies whether <see cref="ClientEventsBase"/> shall track change on the its properties.</param>
        protected internal TabClientEvents(WebTab owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            // The names are appended after whatever names the base class registers, so their
            // position must line up with the IDs: "MouseOver" at array slot 0 becomes property 3
            // (MouseOverID), and "EndEditing" at slot 32 becomes property 35 (EndEditingID).
            AddNames(_namesLocal);
        }
        #endregion //Constructor


        #region Properties public

        #region MouseOver

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>MouseOver</b> of the <see cref="WebTab"/> control.
        /// </summary>

		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_TabClientEvents_P_MouseOver")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMouseEventArgs")]
        [SwitchToDesignView(true)]
		public string MouseOver
        {
            get
            {
                // The literal 3 is the value of MouseOverID. It must change together with that
                // constant if the numbering ever moves.
                return this.GetProperty(3);
            }
            set
            {
                this.SetProperty(3, value);
            }
        }

        #endregion //MouseOver

        #region MouseOut

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>MouseOut</b> of the <see cref="WebTab"/> control.
        /// </summary>
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabClientEvents_P_MouseOut")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMouseEventArgs")]
		public string MouseOut
        {
            get
            {
                // The literal 4 is the value of MouseOutID.
                return this.GetProperty(4);
            }
            set
            {
                this.SetProperty(4, value);
            }
        }

        #endregion //MouseOut

        #region MouseDown

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>MouseDown</b> event of the <see cref="WebTab"/> control.
        /// </summary>

        [SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_MouseDown")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMouseEventArgs")]
		public string MouseDown
        {
            get
            {
                // The literal 5 is the value of MouseDownID.
                return this.GetProperty(5);
            }
            set
            {
                this.SetProperty(5, value);
            }
        }

        #endregion //MouseDown

        #region Scrolling

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>Scrolling</b> of the <see cref="WebTab"/> control.
        /// </summary>
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_Scrolling")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabScrollingEventArgs")]
		public string Scrolling
        {
            get
            {
                // The literal 6 is the value of ScrollingID.
                return this.GetProperty(6);
            }
            set
            {
                this.SetProperty(6, value);
            }
        }

        #endregion //Scrolling

        #region Scrolled

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>Scrolled</b> event of the <see cref="WebTab"/> control.
        /// </summary>

        [SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_Scrolled")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabScrolledEventArgs")]
		public string Scrolled
        {
            get
            {
                // The literal 7 is the value of ScrolledID.
                return this.GetProperty(7);
            }
            set
            {
                this.SetProperty(7, value);
            }
        }

        #endregion //Scrolled

        #region SelectedIndexChanging
        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>SelectedIndexChanging</b> event of the <see cref="WebTab"/> control.
        /// </summary>

		[LocalizedDescription("LD_TabClientEvents_P_SelectedIndexChanging")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabSelectedIndexChangingEventArgs")]
        [SwitchToDesignView(true)]
        public string SelectedIndexChanging
        {
            get
            {
                // The literal 8 is the value of SelectedIndexChangingID.
                return this.GetProperty(8);
            }
            set
            {
                this.SetProperty(8, value);
            }
        }

        #endregion //SelectedIndexChanging

        #region SelectedIndexChanged

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>SelectedIndexChanged</b> event of the <see cref="WebTab"/> control.
        /// </summary>

		[LocalizedDescription("LD_TabClientEvents_P_SelectedIndexChanged")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs")]
		public string SelectedIndexChanged
        {
            get
            {
                // The literal 9 is the value of SelectedIndexChangedID. PostBackAction matches
                // this same ID to decide whether the event posts back.
                return this.GetProperty(9);
            }
            set
            {
                this.SetProperty(9, value);
            }
        }

        #endregion //SelectedIndexChanged

        #region Loaded

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>Loaded</b> event of the <see cref="WebTab"/> control.
        /// </summary>

		[LocalizedDescription("LD_TabClientEvents_P_Loaded")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        public string Loaded
        {
            get
            {
                return this.GetProperty(LoadedID);
            }
            set
            {
                this.SetProperty(LoadedID, value);
            }
        }

        #endregion //Loaded

        #region TabClosing

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>TabClosing</b> event of the <see cref="WebTab"/> control.
        /// </summary>

        [SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_TabClosing")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		public string TabClosing
        {
            get
            {
                return this.GetProperty(TabClosingID);
            }
            set
            {
                this.SetProperty(TabClosingID, value);
            }
        }

        #endregion //TabClosing

        #region TabClosed

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>TabClosed</b> event of the <see cref="WebTab"/> control.
        /// </summary>

		[LocalizedDescription("LD_TabClientEvents_P_TabClosed")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs")]
        [SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string TabClosed
        {
            get
            {
                return this.GetProperty(TabClosedID);
            }
            set
            {
                this.SetProperty(TabClosedID, value);
            }
        }

        #endregion //TabClosed

        #region AjaxSubmitting

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>AjaxSubmitting</b> event of the <see cref="WebTab"/> control.
        /// </summary>

        [SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [LocalizedDescription("LD_TabClientEvents_P_AjaxSubmitting")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		public string AjaxSubmitting
        {
            get
            {
                return this.GetProperty(AjaxSubmittingID);
            }
            set
            {
                this.SetProperty(AjaxSubmittingID, value);
            }
        }

        #endregion //AjaxSubmitting

        #region AjaxSubmitted

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>AjaxSubmitted</b> event of the <see cref="WebTab"/> control.
        /// </summary>

		[LocalizedDescription("LD_TabClientEvents_P_AjaxSubmitted")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
        [SwitchToDesignView(true)]
		
		public string AjaxSubmitted
        {
            get
            {
                return this.GetProperty(AjaxSubmittedID);
            }
            set
            {
                this.SetProperty(AjaxSubmittedID, value);
            }
        }

        #endregion //AjaxSubmitted

        #region AjaxLoaded
        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>AjaxLoaded</b> event of the <see cref="WebTab"/> control.
        /// </summary>

		[LocalizedDescription("LD_TabClientEvents_P_AjaxLoaded")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
        [SwitchToDesignView(true)]
        public string AjaxLoaded
        {
            get
            {
                return this.GetProperty(AjaxLoadedID);
            }
            set
            {
                this.SetProperty(AjaxLoadedID, value);
            }
        }

        #endregion //AjaxLoaded

        #region UrlSubmitting

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>UrlSubmitting</b> event of the <see cref="WebTab"/> control.
        /// </summary>

        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_TabClientEvents_P_UrlSubmitting")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		public string UrlSubmitting
        {
            get
            {
                return this.GetProperty(UrlSubmittingID);
            }
            set
            {
                this.SetProperty(UrlSubmittingID, value);
            }
        }

        #endregion //UrlSubmitting

        #region UrlSubmitted

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>UrlSubmitted</b> event of the <see cref="WebTab"/> control.
        /// </summary>

		[LocalizedDescription("LD_TabClientEvents_P_UrlSubmitted")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
        [DefaultValue("")]
        public string UrlSubmitted
        {
            get
            {
                return this.GetProperty(UrlSubmittedID);
            }
            set
            {
                this.SetProperty(UrlSubmittedID, value);
            }
        }

        #endregion //UrlSubmitted

        #region UrlLoadRequest

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>UrlLoadRequest</b> event of the <see cref="WebTab"/> control.
        /// </summary>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabClientEvents_P_UrlLoadRequest")]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
        [SwitchToDesignView(true)]
        public string UrlLoadRequest
        {
            get
            {
                return this.GetProperty(UrlLoadRequestID);
            }
            set
            {
                this.SetProperty(UrlLoadRequestID, value);
            }
        }

        #endregion //UrlLoadRequest

        #region UrlLoaded

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>UrlLoaded</b> event of the <see cref="WebTab"/> control.
        /// </summary>

        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_TabClientEvents_P_UrlLoaded")]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		public string UrlLoaded
        {
            get
            {
                return this.GetProperty(UrlLoadedID);
            }
            set
            {
                this.SetProperty(UrlLoadedID, value);
            }
        }

        #endregion //UrlLoaded

        #region IndicatorShow

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>IndicatorShow</b> event of the <see cref="WebTab"/> control.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
        [SwitchToDesignView(true)]
		[LocalizedDescription("LD_TabClientEvents_P_IndicatorShow")]
		public string IndicatorShow
        {
            get
            {
                return this.GetProperty(IndicatorShowID);
            }
            set
            {
                this.SetProperty(IndicatorShowID, value);
            }
        }

        #endregion //IndicatorShow

        #region IndicatorHide

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>IndicatorHide</b> event of the <see cref="WebTab"/> control.
        /// </summary>
		[LocalizedDescription("LD_TabClientEvents_P_IndicatorHide")]
		[NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
        [SwitchToDesignView(true)]
        [DefaultValue("")]
		public string IndicatorHide
        {
            get
            {
                return this.GetProperty(IndicatorHideID);
            }
            set
            {
                this.SetProperty(IndicatorHideID, value);
            }
        }

        #endregion //IndicatorHide

        #region Focus

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>Focus</b> event of the <see cref="WebTab"/> control.
        /// </summary>

		[LocalizedDescription("LD_TabClientEvents_P_Focus")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [SwitchToDesignView(true)]
        public string Focus
        {
            get
            {
                return this.GetProperty(FocusID);
            }
            set
            {
                this.SetProperty(FocusID, value);
            }
        }

        #endregion //Focus

        #region Blur

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>Blur</b> event of the <see cref="WebTab"/> control.
        /// </summary>

		[LocalizedDescription("LD_TabClientEvents_P_Blur")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        public string Blur
        {
            get
            {
                return this.GetProperty(BlurID);
            }
            set
            {
                this.SetProperty(BlurID, value);
            }
        }

        #endregion //Blur

        #region KeyDown

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>KeyDown</b> event of the <see cref="WebTab"/> control.
        /// </summary>

		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabClientEvents_P_KeyDown")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
        [SwitchToDesignView(true)]
        public string KeyDown
        {
            get
            {
                return this.GetProperty(KeyDownID);
            }
            set
            {
                this.SetProperty(KeyDownID, value);
            }
        }

        #endregion //KeyDown

        #region ActiveTabChange

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>ActiveTabChange</b> event of the <see cref="WebTab"/> control.
        /// </summary>

		[LocalizedDescription("LD_TabClientEvents_P_ActiveTabChange")]
		[NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        public string ActiveTabChange
        {
            get
            {
                return this.GetProperty(ActiveTabChangeID);
            }
            set
            {
                this.SetProperty(ActiveTabChangeID, value);
            }
        }

        #endregion //ActiveTabChange

        #region TabMovingStart

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>TabMovingStart</b> event of the <see cref="WebTab"/> control.
        /// </summary>

		[LocalizedDescription("LD_TabClientEvents_P_TabMovingStart")]
		[NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMovingEventArgs")]
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        public string TabMovingStart
        {
            get
            {
                return this.GetProperty(TabMovingStartID);
            }
            set
            {
                this.SetProperty(TabMovingStartID, value);
            }
        }

        #endregion //TabMovingStart

        #region TabMoving

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>TabMoving</b> event of the <see cref="WebTab"/> control.
        /// </summary>

		[NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMovingEventArgs")]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_TabClientEvents_P_TabMoving")]
		public string TabMoving
        {
            get
            {
                return this.GetProperty(TabMovingID);
            }
            set
            {
                this.SetProperty(TabMovingID, value);
            }
        }

        #endregion //TabMoving

        #region TabMoved

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>TabMoved</b> event of the <see cref="WebTab"/> control.
        /// </summary>

		[LocalizedDescription("LD_TabClientEvents_P_TabMoved")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMovedEventArgs")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
		public string TabMoved
        {
            get
            {
                return this.GetProperty(TabMovedID);
            }
            set
            {
                this.SetProperty(TabMovedID, value);
            }
        }

        #endregion //TabMoved

        #region TabMovingEnd

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>TabMovingEnd</b> event of the <see cref="WebTab"/> control.
        /// </summary>

		[LocalizedDescription("LD_TabClientEvents_P_TabMovingEnd")]
		[NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabMovingEventArgs")]
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        public string TabMovingEnd
        {
            get
            {
                return this.GetProperty(TabMovingEndID);
            }
            set
            {
                this.SetProperty(TabMovingEndID, value);
            }
        }

        #endregion //TabMovingEnd

        #region TabMovedEnd

        /// <summary>
        /// Gets or sets the name of the JavaScript function to be bound to the client <b>TabMovedEnd</b> event of the <see cref="WebTab"/> control.
        /// </summary>

		[NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs")]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_TabClientEvents_P_TabMovedEnd")]
		public string TabMovedEnd
        {
            get
            {
                return this.GetProperty(TabMovedEndID);
            }
            set
            {
                this.SetProperty(TabMovedEndID, value);
            }
        }

		#endregion //TabMovedEnd

		#region TabAdding

		/// <summary>
		/// Gets or sets the name of the JavaScript function to be bound to the client <b>TabAdding</b> event of the <see cref="WebTab"/> control.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabClientEvents_P_TabAdding")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		public string TabAdding
		{
			get
			{
				return this.GetProperty(TabAddingID);
			}
			set
			{
				this.SetProperty(TabAddingID, value);
			}
		}
		#endregion //TabAdding

		#region TabAdded

		/// <summary>
		/// Gets or sets the name of the JavaScript function to be bound to the client <b>TabAdded</b> event of the <see cref="WebTab"/> control.
		/// </summary>

        [LocalizedDescription("LD_TabClientEvents_P_TabAdded")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs")]
		[SwitchToDesignView(true)]
		public string TabAdded
		{
			get
			{
				return this.GetProperty(TabAddedID);
			}
			set
			{
				this.SetProperty(TabAddedID, value);
			}
		}

		#endregion //TabAdded	

		#region TabAddAnimationEnded

		/// <summary>
		/// Gets or sets the name of the JavaScript function to be bound to the client <b>TabAddAnimationEnded</b> event of the <see cref="WebTab"/> control.
		/// </summary>
        [LocalizedDescription("LD_TabClientEvents_P_TabAddAnimationEnded")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEventArgs")]
		[SwitchToDesignView(true)]
		public string TabAddAnimationEnded
		{
			get
			{
				return this.GetProperty(TabAddAnimationEndedID);
			}
			set
			{
				this.SetProperty(TabAddAnimationEndedID, value);
			}
		}
		#endregion //TabAddAnimationEnded

		#region StartEditing

		/// <summary>
		/// Gets or sets the name of the JavaScript function to be bound to the client <b>StartEditing</b> event of the <see cref="WebTab"/> control.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_TabClientEvents_P_StartEditing")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string StartEditing
		{
			get
			{
				return this.GetProperty(StartEditingID);
			}
			set
			{
				this.SetProperty(StartEditingID, value);
			}
		}
		#endregion //StartEditing

		#region EndEditing

		/// <summary>
		/// Gets or sets the name of the JavaScript function to be bound to the client <b>EndEditing</b> event of the <see cref="WebTab"/> control.
		/// </summary>

		[LocalizedDescription("LD_TabClientEvents_P_EndEditing")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTab", "eventArgs", "Infragistics.Web.UI.TabItemEndEditingEventArgs")]
		[SwitchToDesignView(true)]
		public string EndEditing
		{
			get
			{
				return this.GetProperty(EndEditingID);
			}
			set
			{
				this.SetProperty(EndEditingID, value);
			}
		}
		#endregion //EndEditing


		#endregion //Properties public

		#region Properties private

		/// <summary>
		/// This gives the owner's postback settings, read once and then cached. The cast cannot
		/// fail for instances built by the constructor, since it only accepts a WebTab as owner.
		/// </summary>
		private TabAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				// Only the first read goes to the owner. If the owner's AutoPostBackFlags property
				// later returns a different object, this instance keeps using the first one.
				if (this._autoPostBack == null)
				{
					this._autoPostBack = ((WebTab)this.Owner).AutoPostBackFlags;
				}
				return this._autoPostBack;
			}
		}

		#endregion //Properties private

		#region Methods protected

		/// <summary>
		/// Returns the AutoPostBack flags for the specified client event name.
		/// </summary>
		/// <param name="indexOfClientEventName">Zero-based index of the client event name for which we need to get the AutoPostBack flags.</param>
		/// <returns>Returns an instance of AutoPostBackFlag instance.</returns>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// The index is compared against the ID constants, so it counts in the same space that
			// includes the base class slots, not in positions within _namesLocal.
			switch (indexOfClientEventName)
			{
				// Only four events can post back: SelectedIndexChanged, TabAdded, TabMovedEnd and
				// TabClosed. Every other event, including the "ing" events that can cancel, always
				// stays on the client.
				case TabClientEvents.SelectedIndexChangedID: return this.AutoPostBackFlags.SelectedIndexChanged;
				case TabClientEvents.TabAddedID: return this.AutoPostBackFlags.TabAdded;
				// The end-of-move event is controlled by the TabMoved flag. Neither TabMoved nor
				// TabMovingEnd posts back, so one move causes at most one postback.
				case TabClientEvents.TabMovedEndID: return this.AutoPostBackFlags.TabMoved;
				case TabClientEvents.TabClosedID: return this.AutoPostBackFlags.TabClosed;
				// Every other ID, including unknown or out-of-range values, gives Off, so such
				// events never post back.
				default: return AutoPostBackFlag.Off;
			}
		}

		#endregion //Methods protected
    }
}
