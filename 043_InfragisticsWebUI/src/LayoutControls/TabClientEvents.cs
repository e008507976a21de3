using System;
using System.ComponentModel;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
    /// <summary>
    /// Supplies an object which specifies client-side event handlers attached to a <see cref="LayoutControls.WebTab"/> object.
    /// </summary>
    public class TabClientEvents : ClientEventsBase
    {
        #region Member Vars
        /// <summary>
        /// Cache of the owner's postback settings, filled by AutoPostBackFlags on first use.
        /// </summary>
        private TabAutoPostBackFlags _autoPostBack;

		// IDS
		private const int MouseOverID = 3;
		/// <summary>
		/// These IDs run without gaps from 3 to 35, one per client event. Each ID is the index the
		/// base class uses for that event's script, and PostBackAction switches on the same values.
		/// The IDs below 3 are left free, because 36 total properties minus 33 local names leaves 3
		/// slots.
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
		/// <summary>
		/// EndEditingID is the highest ID, so NumberOfProperties must stay EndEditingID + 1. A new
		/// event takes ID 36, and that count and NumberOfPropertiesLocal both grow by one.
		/// </summary>
		private const int EndEditingID = 35;

		// NAMES
		private static string[] _namesLocal =
			new string[]
			{
				"MouseOver",                                                     // MouseOverID
				"MouseOut",                                                      // MouseOutID
				"MouseDown",                                                     // MouseDownID
				"Scrolling",                                                     // ScrollingID
				"Scrolled",                                                      // ScrolledID
				"SelectedIndexChanging",                                         // SelectedIndexChangingID
				"SelectedIndexChanged",                                          // SelectedIndexChangedID
				"Loaded",												         // LoadedID
				"TabClosing",                                                    // TabClosingID
				"TabClosed",                                                     // TabClosedID
				"AjaxSubmitting",                                                // AjaxSubmittingID
				"AjaxSubmitted",                                                 // AjaxSubmittedID
				"AjaxLoaded",                                                    // AjaxLoadedID
				"UrlSubmitting",                                                 // UrlSubmittingID
				"UrlSubmitted",                                                  // UrlSubmittedID
				"UrlLoadRequest",                                                // UrlLoadRequestID
				"UrlLoaded",                                                     // UrlLoadedID
				"IndicatorShow",                                                 // IndicatorShowID
				"IndicatorHide",                                                // IndicatorHideID
				"Focus",                                                         // FocusID	
				"Blur",                                                          // BlurID
				"KeyDown",                                                       // KeyDownID  
				"ActiveTabChange",                                               // ActiveTabChangeID
                "TabMovingStart",                                                // TabMovingStartID
                "TabMoving",                                                     // TabMovingID
                "TabMoved",                                                      // TabMovedID
                "TabMovingEnd",                                                  // TabMovingEndID
                "TabMovedEnd",                                                   // TabMovedEndID
				"TabAdding",                                                     // TabAddingID
				"TabAdded",                                                      // TabAddedID	
                "TabAddAnimationEnded",                                          // TabAddAnimationEndedID
                "StartEditing",                                                  // StartEditingID
                "EndEditing"                                                     // EndEditingID
			};

		
		// NUMBER OF PROPERTIES
		private const int NumberOfPropertiesLocal = 33; // number of local event names
		/// <summary>
		/// This hides the base class constant with "new". It counts every property slot, local or
		/// inherited: 3 slots below MouseOverID plus 33 local events gives 36. It must change
		/// whenever an event ID is added or removed.
		/// </summary>
		protected new const int NumberOfProperties = 36; // EndEditingID + 1
		#endregion // Member Vars

		#region Constructors
		/// <summary>
		/// Built only by the owning tab control, or by subclasses. The trackViewState argument is
		/// passed straight to the base class, which keeps the event scripts.
		/// </summary>
		internal protected TabClientEvents( WebTab owner, bool trackViewState )
			: base( owner, trackViewState )
		{
            // The local names are registered with the base class once, at construction. This works
            // only if _namesLocal lists the events in ascending ID order with no gaps, so that the
            // name at array position i belongs to ID i + 3. For example, "MouseOver" at position 0
            // goes with ID 3, and "EndEditing" at position 32 goes with ID 35. Reordering the
            // array or leaving out an entry gives scripts the wrong event name.
            this.AddNames(_namesLocal); 
		} // TabClientEvents

        #endregion // Constructors

        #region Events 
		/// <summary>
		/// Gets/sets the script that is called when the mouse moves over a <see cref="LayoutControls.Tab"/> object or its contents.
		/// </summary>
		/// <seealso cref="TabClientEvents"/>
		/// <seealso cref="MouseOut"/>
		/// <seealso cref="MouseDown"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_MouseOver"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor)),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabMouseEventArgs"),
		SwitchToDesignView(true)
		]
		public string MouseOver
		{
			// Each accessor in this region reads or writes the script stored under the event's ID.
			// The value is a script string. DefaultValue("") makes an empty string mean that no
			// handler is attached, for the designer and for serialization.
			get
			{
				// The ID given here must match the ID of the same event in the name list and in
				// PostBackAction. Mixing up two IDs would attach a handler to the wrong client
				// event.
				return GetProperty(MouseOverID);
			}

			set
			{
				// Writing stores the script under MouseOverID. Because of NotifyParentProperty,
				// designers mark the owning control as changed too.
				SetProperty(MouseOverID, value);
			}
		} // MouseOver
        
		/// <summary>
		/// This property determines the script called when the mouse moves away from the <see cref="LayoutControls.Tab"/> object or its contents.
		/// </summary>
		/// <seealso cref="TabClientEvents"/>
		/// <seealso cref="MouseOver"/>
		/// <seealso cref="MouseDown"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_MouseOut"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor)),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabMouseEventArgs"),
		SwitchToDesignView(true)
		]
		public string MouseOut
		{
			get
			{
				return GetProperty(MouseOutID);
			}

			set
			{
				SetProperty(MouseOutID, value);
			}
		} // MouseOut

        /// <summary>
        /// This property determines the script called when the user clicks the <see cref="LayoutControls.Tab"/> object or its contents.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// This event is useful for creating your own context menu.  Because this event does not provide the x,y coordinate, use the <see cref="Infragistics.Web.UI.LayoutControls.WebTab.MouseDownCoordinatesX"/> and <see cref="Infragistics.Web.UI.LayoutControls.WebTab.MouseDownCoordinatesY"/> properties.
        /// </p>
        /// </remarks>		
		/// <seealso cref="TabClientEvents"/>
		/// <seealso cref="MouseOver"/>
		/// <seealso cref="MouseOut"/>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.WebTab.MouseDownCoordinatesX"/>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.WebTab.MouseDownCoordinatesY"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_MouseDown"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor)),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabMouseEventArgs"),
		SwitchToDesignView(true)
		]
		public string MouseDown
		{
			get
			{
				return GetProperty(MouseDownID);
			}

			set
			{
				SetProperty(MouseDownID, value);
			}
		} // MouseDown

        /// <summary>
		/// This property determines the script called when the user clicks the scrolling indicator.
		/// </summary>
		/// <seealso cref="TabClientEvents"/>
		/// <seealso cref="Scrolled"/>
        /// <seealso cref="LayoutControls.Tab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_Scrolling"),
		DefaultValue(""),
        NotifyParentProperty(true),
        SwitchToDesignView(true),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabScrollingEventArgs"),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor))
		]
        public string Scrolling
		{
			get
			{
				// Scrolling and Scrolled use their own event argument types, separate from the
				// item arguments the other tab events use.
				return this.GetProperty( ScrollingID );
			}

			set
			{
				this.SetProperty( ScrollingID, value );
			}
		} // Scrolling

		/// <summary>
		/// This property determines the script called when the  scrolling indicator ends.
		/// </summary>
		/// <seealso cref="TabClientEvents"/>
		/// <seealso cref="Scrolling"/>
        /// <seealso cref="LayoutControls.Tab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_Scrolled"),
		DefaultValue(""),
        NotifyParentProperty(true),
        SwitchToDesignView(true),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabScrolledEventArgs"),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor))
		]
		public string Scrolled
		{
			get
			{
				// Scrolled is paired with Scrolling. It reads the event that runs when the
				// scrolling indicator ends.
				return this.GetProperty( ScrolledID );
			}

			set
			{
				this.SetProperty( ScrolledID, value );
			}
		} // Scrolled


		/// <summary>
		/// This property determines the script called immediately before the selected tab changes.
		/// </summary>
		/// <seealso cref="TabClientEvents"/>
		/// <seealso cref="SelectedIndexChanged"/>
        /// <seealso cref="LayoutControls.Tab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_SelectedIndexChanging"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor)),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabSelectedIndexChangingEventArgs"),
		SwitchToDesignView(true)
		]
		public string SelectedIndexChanging
		{
			get
			{
				// SelectedIndexChanging runs before the selection changes and is declared with
				// TabSelectedIndexChangingEventArgs. It never posts back, whatever the flags say.
				return GetProperty(SelectedIndexChangingID);
			}

			set
			{
				SetProperty(SelectedIndexChangingID, value);
			}
		} // SelectedIndexChanging


		/// <summary>
		/// This property determines the script called immediately after the selected tab has changed.
		/// </summary>
		/// <seealso cref="TabClientEvents"/>
		/// <seealso cref="SelectedIndexChanging"/>
        /// <seealso cref="LayoutControls.Tab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_SelectedIndexChanged"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor)),
		ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs"),
		SwitchToDesignView(true)
		]
		public string SelectedIndexChanged
		{
			get
			{
				// SelectedIndexChanged can post back, controlled by the owner's
				// SelectedIndexChanged flag in PostBackAction.
				return GetProperty(SelectedIndexChangedID);
			}

			set
			{
				SetProperty(SelectedIndexChangedID, value);
			}
		} // SelectedIndexChanged


		/// <summary>
		/// This property determines the script called when the DOM is loaded and the control is rendered.
		/// </summary>
		/// <seealso cref="TabClientEvents"/>
        /// <seealso cref="LayoutControls.Tab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_Loaded"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor)),
		ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.EventArgs"),
		SwitchToDesignView(true)
		]
		public string Loaded
		{
			get
			{
				// Loaded runs after the control is rendered on the client. Its arguments are the
				// plain event arguments, with no tab item.
				return GetProperty(LoadedID);
			}

			set
			{
				SetProperty(LoadedID, value);
			}
		} // Loaded           


		/// <summary>
		/// This property determines the script called immediately before a tab is closed.
		/// </summary>
		/// <seealso cref="TabClientEvents"/>
		/// <seealso cref="TabClosed"/>
        /// <seealso cref="LayoutControls.Tab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_TabClosing"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor)),
		ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs"),
		SwitchToDesignView(true)
		]
		public string TabClosing
		{
			get
			{
				// TabClosing is declared with cancelable arguments, so its handler can cancel the
				// close before TabClosed runs.
				return GetProperty(TabClosingID);
			}

			set
			{
				SetProperty(TabClosingID, value);
			}
		} // TabClosing

		/// <summary>
		/// This property determines the script called immediately after a tab is closed.
		/// </summary>
		/// <seealso cref="TabClientEvents"/>
		/// <seealso cref="TabClosing"/>
        /// <seealso cref="LayoutControls.Tab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_TabClosed"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor)),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs"),
		SwitchToDesignView(true)
		]
		public string TabClosed
		{
			get
			{
				// TabClosed is declared with postback arguments and can post back through the
				// owner's TabClosed flag.
				return GetProperty(TabClosedID);
			}

			set
			{
				SetProperty(TabClosedID, value);
			}
		} // TabClosed


		/// <summary>
		/// This property determines the script called immediately before the control executes an asynchronous (Ajax) request to the server.
		/// </summary>
		/// <seealso cref="TabClientEvents"/>
		/// <seealso cref="AjaxLoaded"/>
        /// <seealso cref="LayoutControls.Tab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_AjaxSubmitting"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor)),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs"),
		SwitchToDesignView(true)
		]
		public string AjaxSubmitting
		{
			get
			{
				// AjaxSubmitting is declared with cancelable arguments, so its handler can stop
				// the asynchronous request.
				return GetProperty( AjaxSubmittingID );
			}

			set
			{
				SetProperty( AjaxSubmittingID, value );
			}
		} // AjaxSubmitting


        /// <summary>
		/// This property determines the script called immediately after the control completes an asynchronous (AJAX) request to the server.
		/// </summary>
		/// <seealso cref="TabClientEvents"/>
		/// <seealso cref="AjaxLoaded"/>
        /// <seealso cref="LayoutControls.Tab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_AjaxSubmitted"),
        DefaultValue(""),
		NotifyParentProperty(true),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor)),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabItemEventArgs"),
		SwitchToDesignView(true)
		]
		public string AjaxSubmitted
		{
			get
			{
				// AjaxSubmitted runs after the asynchronous request completes. It never posts
				// back.
				return GetProperty( AjaxSubmittedID );
			}

			set
			{
				SetProperty( AjaxSubmittedID, value );
			}
		} // AjaxSubmitted

		/// <summary>
		/// This property determines the script called immediately after the AJAX response content for a <see cref="LayoutControls.Tab"/> object is received on the client.
		/// </summary>
		/// <seealso cref="TabClientEvents"/>
		/// <seealso cref="AjaxSubmitting"/>
        /// <seealso cref="LayoutControls.Tab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_AjaxLoaded"),
        DefaultValue(""),
		NotifyParentProperty(true),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor)),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabItemEventArgs"),
		SwitchToDesignView(true)
		]
		public string AjaxLoaded
		{
			get
			{
				// AjaxLoaded runs once the response content for a tab has arrived on the client.
				return GetProperty( AjaxLoadedID );
			}

			set
			{
				SetProperty( AjaxLoadedID, value );
			}
		} // AjaxLoaded

        /// <summary>
		/// This property determines the script called immediately before the ContentPane returns/loads the response for its Url
		/// </summary>
		/// <seealso cref="TabClientEvents"/>
		/// <seealso cref="UrlLoaded"/>
        /// <seealso cref="LayoutControls.Tab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_UrlSubmitting"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor)),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs"),
		SwitchToDesignView(true)
		]
		public string UrlSubmitting
		{
			get
			{
				// UrlSubmitting is declared with cancelable arguments, so its handler can stop the
				// content pane's Url load.
				return GetProperty( UrlSubmittingID );
			}

			set
			{
				SetProperty( UrlSubmittingID, value );
			}
		} // UrlSubmitting

		/// <summary>
		/// This property determines the script called immediately after the ContentPane returns/loads the response for its Url
		/// </summary>
		/// <seealso cref="TabClientEvents"/>
		/// <seealso cref="UrlLoaded"/>
        /// <seealso cref="LayoutControls.Tab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_UrlSubmitted"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor)),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabItemEventArgs"),
		SwitchToDesignView(true)
		]
		public string UrlSubmitted
		{
			get
			{
				// UrlSubmitted runs after the content pane's Url load completes.
				return GetProperty( UrlSubmittedID );
			}

			set
			{
				SetProperty( UrlSubmittedID, value );
			}
		} // UrlSubmitted

		/// <summary>
		/// This property determines the script called immediately before calling the load for the tab Content Externals
		/// </summary>
		/// <seealso cref="TabClientEvents"/>  
		/// <seealso cref="UrlSubmitting"/>
        /// <seealso cref="LayoutControls.Tab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_UrlLoadRequest"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor)),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabItemEventArgs"),
		SwitchToDesignView(true)
		]
		public string UrlLoadRequest
		{
			get
			{
				// UrlLoadRequest runs before the tab's external content load is called.
				return GetProperty( UrlLoadRequestID );
			}

			set
			{
				SetProperty( UrlLoadRequestID, value );
			}
		} // UrlLoadRequest

        /// <summary>
		/// This property determines the script called immediately after calling the load for the tab Content Externals
		/// </summary>
		/// <seealso cref="TabClientEvents"/>
		/// <seealso cref="UrlLoadRequest"/>
		/// <seealso cref="UrlSubmitted"/>
        /// <seealso cref="LayoutControls.Tab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_UrlLoaded"),
		DefaultValue(""),
		NotifyParentProperty(true),		
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor)),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabItemEventArgs"),
		SwitchToDesignView(true)
		]
		public string UrlLoaded
		{
			get
			{
				// UrlLoaded runs after the tab's external content load has been called.
				return GetProperty( UrlLoadedID );
			}

			set
			{
				SetProperty( UrlLoadedID, value );
			}
		} // UrlLoaded

		/// <summary>
		/// This property determines the script called immediately before showing the loading indicator
		/// </summary>
		/// <seealso cref="TabClientEvents"/> 
        /// <seealso cref="LayoutControls.Tab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_IndicatorShow"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor)),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs"),
		SwitchToDesignView(true)
		]
		public string IndicatorShow
		{
			get
			{
				// IndicatorShow uses cancelable arguments and runs before the loading indicator is
				// shown.
				return GetProperty( IndicatorShowID );
			}

			set
			{
				SetProperty( IndicatorShowID, value );
			}
		} // IndicatorShow

		/// <summary>
		/// This property determines the script called immediately before hiding the loading indicator
		/// </summary>
		/// <seealso cref="TabClientEvents"/> 
        /// <seealso cref="LayoutControls.Tab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_IndicatorHide"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor)),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs"),
		SwitchToDesignView(true)
		]
		public string IndicatorHide
		{
			get
			{
				// IndicatorHide uses cancelable arguments and runs before the loading indicator is
				// hidden.
				return GetProperty( IndicatorHideID );
			}

			set
			{
				SetProperty( IndicatorHideID, value );
			}
		} // IndicatorHide        

		/// <summary>
		/// This property determines the script called immediately after a tab is selected. <seealso cref="Blur"/>
		/// </summary>
		/// <seealso cref="TabClientEvents"/> 
        /// <seealso cref="LayoutControls.Tab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_Focus"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor)),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.EventArgs"),
		SwitchToDesignView(true)
		]
		public string Focus
		{
			get
			{
				// Focus is paired with Blur, and both use the plain event arguments.
				return GetProperty( FocusID );
			}

			set
			{
				SetProperty( FocusID, value );
			}
		} // Focus           

		/// <summary>
		/// This property determines the script called immediately after a tab is unselected. <seealso cref="Focus"/>
		/// </summary>
		/// <seealso cref="TabClientEvents"/> 
        /// <seealso cref="LayoutControls.Tab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_Blur"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor)),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.EventArgs"),
		SwitchToDesignView(true)
		]
		public string Blur
		{
			get
			{
				// Blur runs after a tab stops being the selected one.
				return GetProperty( BlurID );
			}

			set
			{
				SetProperty( BlurID, value );
			}
		} // Blur           

		/// <summary>
		/// This property determines the script called when a keypress event is triggered while a tab is selected.
		/// </summary>
		/// <seealso cref="TabClientEvents"/>
		/// <seealso cref="Blur"/>
		/// <seealso cref="Focus"/>
        /// <seealso cref="LayoutControls.Tab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_KeyDown"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor)),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs"),
		SwitchToDesignView(true)
		]
		public string KeyDown
		{
			get
			{
				// KeyDown uses cancelable arguments, so its handler can cancel the key's default
				// tab behavior.
				return GetProperty( KeyDownID );
			}

			set
			{
				SetProperty( KeyDownID, value );
			}
		} // KeyDown                

		/// <summary>
		/// This property determines the script called immediately before the user selects an active tab during a mouse click, or after navigating the tab using the arrow keys. Once an item is selected, the <see cref="SelectedIndexChanging"/> and <see cref="SelectedIndexChanged"/> events fire.
		/// </summary>
		/// <seealso cref="TabClientEvents"/>
		/// <seealso cref="LayoutControls.Tab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_ActiveTabChange"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor)),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs"),
		SwitchToDesignView(true)
		]
		public string ActiveTabChange
		{
			get
			{
				// ActiveTabChange runs before SelectedIndexChanging and SelectedIndexChanged, and
				// it uses cancelable arguments.
				return GetProperty( ActiveTabChangeID );
			}

			set
			{
				SetProperty( ActiveTabChangeID, value );
			}
		} // ActiveTabChange

        /// <summary>
        /// This property determines the script called immediately before the user initiates the moving event with a mouse down action, but before the initial mouse move.
        /// </summary>
        /// <seealso cref="TabClientEvents"/>
        /// <seealso cref="LayoutControls.WebTab"/>
        [
        LocalizedDescription("LD_TabClientEvents_P_TabMovingStart"),
        DefaultValue(""),
        NotifyParentProperty(true),
        SwitchToDesignView(true),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabMovingEventArgs"),
        Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor))
        ]
        public string TabMovingStart
        {
            get
            {
                // TabMovingStart opens the move sequence: TabMovingStart, TabMoving, TabMoved,
                // TabMovingEnd, TabMovedEnd. Only the last of these can post back.
                return GetProperty(TabMovingStartID);
            }

            set
            {
                SetProperty(TabMovingStartID, value);
            }
        } // TabMovingStart

        /// <summary>
        /// This property determines the script called immediately before the source tab is dropped on the parent tab.
        /// </summary>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.TabClientEvents.TabMovingStart"/>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.TabClientEvents.TabMoving"/>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.TabClientEvents.TabMoved"/>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.TabClientEvents.TabMovingEnd"/>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.TabClientEvents.TabMovedEnd"/>
        /// <seealso cref="TabClientEvents"/>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.WebTab"/>
        [
        LocalizedDescription("LD_TabClientEvents_P_TabMoving"),
        DefaultValue(""),
        NotifyParentProperty(true),
        SwitchToDesignView(true),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabMovingEventArgs"),
        Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor))
        ]
        public string TabMoving
        {
            get
            {
                // TabMoving runs before the dragged tab is dropped and uses the moving arguments.
                return GetProperty(TabMovingID);
            }

            set
            {
                SetProperty(TabMovingID, value);
            }
        } // TabMoving

        /// <summary>
        /// This property determines the script called immediately after the source tab is dropped on the parent tab, but before the <see cref="TabClientEvents.TabMovedEnd"/>.
        /// </summary>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.TabClientEvents.TabMovingStart"/>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.TabClientEvents.TabMoving"/>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.TabClientEvents.TabMoved"/>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.TabClientEvents.TabMovingEnd"/>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.TabClientEvents.TabMovedEnd"/>
        /// <seealso cref="TabClientEvents"/>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.WebTab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_TabMoved"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor)),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabMovedEventArgs"),
		SwitchToDesignView(true)
		]
		public string TabMoved
		{
			get
			{
				// TabMoved runs after the drop and uses its own moved arguments. It never posts
				// back by itself.
				return GetProperty( TabMovedID );
			}

			set
			{
				SetProperty( TabMovedID, value );
			}
		} // TabMoved

        /// <summary>
        /// This property determines the script that is called before the client moving process takes place.
        /// </summary>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.TabClientEvents.TabMovingStart"/>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.TabClientEvents.TabMoving"/>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.TabClientEvents.TabMoved"/>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.TabClientEvents.TabMovingEnd"/>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.TabClientEvents.TabMovedEnd"/>
        /// <seealso cref="TabClientEvents"/>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.WebTab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_TabMovingEnd"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor)),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabMovingEventArgs"),
		SwitchToDesignView(true)
		]
		public string TabMovingEnd
		{
			get
			{
				// TabMovingEnd runs before the client move process completes and uses the moving
				// arguments.
				return GetProperty( TabMovingEndID );
			}

			set
			{
				SetProperty( TabMovingEndID, value );
			}
		} // TabMovingEnd

        /// <summary>
        /// This property determines the script called immediately after the client moving process is complete.
        /// </summary>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.TabClientEvents.TabMovingStart"/>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.TabClientEvents.TabMoving"/>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.TabClientEvents.TabMoved"/>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.TabClientEvents.TabMovingEnd"/>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.TabClientEvents.TabMovedEnd"/>
        /// <seealso cref="TabClientEvents"/>
        /// <seealso cref="Infragistics.Web.UI.LayoutControls.WebTab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_TabMovedEnd"),        
		DefaultValue(""),
		NotifyParentProperty(true),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor)),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs"),
		SwitchToDesignView(true)
		]
		public string TabMovedEnd
		{
			get
			{
				// TabMovedEnd is declared with postback arguments. It is the move event that
				// PostBackAction ties to the TabMoved flag.
				return GetProperty( TabMovedEndID );
			}

			set
			{
				SetProperty( TabMovedEndID, value );
			}
		} // TabMovedEnd

        /// <summary>
        /// This property determines the script called immediately before a tab is added.
        /// </summary>
        /// <seealso cref="TabClientEvents"/>
        /// <seealso cref="LayoutControls.WebTab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_TabAdding"),        
		DefaultValue(""),
		NotifyParentProperty(true),
        SwitchToDesignView(true),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs"),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor))
		]
		public string TabAdding
		{
			get
			{
				// TabAdding uses cancelable arguments, so its handler can stop a tab from being
				// added.
				return GetProperty( TabAddingID );
			}

			set
			{
				SetProperty( TabAddingID, value );
			}
		} // TabAdding

        /// <summary>
        /// This property determines the script called immediately after a tab is added.
        /// </summary>
        /// <seealso cref="TabClientEvents"/>
        /// <seealso cref="LayoutControls.WebTab"/>
		[
		LocalizedDescription("LD_TabClientEvents_P_TabAdded"),             
		DefaultValue(""),
        NotifyParentProperty(true),
        SwitchToDesignView(true),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabItemPostBackEventArgs"),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor))
		]
		public string TabAdded
		{
			get
			{
				// TabAdded is declared with postback arguments and can post back through the
				// owner's TabAdded flag.
				return GetProperty( TabAddedID );
			}

			set
			{
				SetProperty( TabAddedID, value );
			}
		} // TabAdded

        /// <summary>
        /// This property determines the script called immediately after all tabs finish appearance animations.
        /// </summary>
        /// <seealso cref="TabClientEvents"/>
        /// <seealso cref="LayoutControls.WebTab"/>
        [
        LocalizedDescription("LD_TabClientEvents_P_TabAddAnimationEnded"),   
        DefaultValue(""),
        NotifyParentProperty(true),
        SwitchToDesignView(true),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabItemEventArgs"),
        Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor))
        ]
        public string TabAddAnimationEnded
        {
            get
            {
                // TabAddAnimationEnded runs after all tabs finish their appearance animations. It
                // never posts back.
                return GetProperty(TabAddAnimationEndedID);
            }

            set
            {
                SetProperty(TabAddAnimationEndedID, value);
            }
        } // TabAddAnimationEnded

        /// <summary>
        /// This property determines the script called immediately before the editing mode was started.
        /// </summary>
        /// <seealso cref="TabClientEvents"/>
        [
        LocalizedDescription("LD_TabClientEvents_P_StartEditing"),
        DefaultValue(""),
        NotifyParentProperty(true),
        SwitchToDesignView(true),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabItemCancelEventArgs"),
        Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor))
        ]
        public string StartEditing
        {
            get
            {
                // StartEditing uses cancelable arguments, so its handler can prevent editing mode
                // from starting.
                return this.GetProperty(StartEditingID);
            }

            set
            {
                SetProperty(StartEditingID, value);
            }
        } // StartEditing

        /// <summary>
        /// This property determines the script called immediately after the editing mode was ended.
        /// </summary>
        /// <seealso cref="TabClientEvents"/>
        [
        LocalizedDescription("LD_TabClientEvents_P_EndEditing"),
        DefaultValue(""),
        NotifyParentProperty(true),
        SwitchToDesignView(true),
        ClientSideEventArguments("sender", ControlRef.WebTab, "eventArgs", "Infragistics.Web.UI.TabItemEndEditingEventArgs"),        
        Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design." + AssemblyRef.Version + ", Version=" + AssemblyRef.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyRef.AssemblyToken, typeof(System.Drawing.Design.UITypeEditor))
        ]
        public string EndEditing
        {
            get
            {
                // EndEditing uses its own end-editing arguments. It never posts back.
                return GetProperty(EndEditingID);
            }

            set
            {
                SetProperty(EndEditingID, value);
            }
        } // EndEditing
        #endregion // Events

        #region Member Properties

        /// <summary>
        /// Private shortcut to the owner's postback settings. PostBackAction reads it once for each
        /// event it is asked about.
        /// </summary>
        private TabAutoPostBackFlags AutoPostBackFlags
        {
            get
            {
                // The settings are fetched from the owner on the first read and cached in
                // _autoPostBack for later reads.
                if ( null == this._autoPostBack )
                {
                    // The cast holds because the only constructor takes a WebTab as owner. If this
                    // class were ever given a different owner type, this line would throw
                    // InvalidCastException.
                    this._autoPostBack = ((WebTab)Owner).AutoPostBackFlags;
                }

                return this._autoPostBack;
            }
        } // AutoPostBackFlags
        #endregion // Member Properties	        

        #region Methods
        #region Protected

		#region PostBackAction
		/// <summary>
		/// Decides, for one client event, whether firing it on the client should send the page back
		/// to the server. The argument is the event's ID constant, not a position in _namesLocal,
		/// so the cases compare against the same IDs the properties pass to GetProperty and
		/// SetProperty.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			// Only four events can post back, and each reads its own flag from the owner's
			// postback settings. Every other event, including the "-ing" events that run before an
			// action completes, falls through to Off.
			switch ( indexOfClientEventName )
			{
				// SelectedIndexChanged posts back, but SelectedIndexChanging never does.
				case SelectedIndexChangedID:
					return this.AutoPostBackFlags.SelectedIndexChanged;

				// TabAdded, the event after a tab is added, is the one that can post back.
				// TabAdding and TabAddAnimationEnded cannot.
				case TabAddedID:
					return this.AutoPostBackFlags.TabAdded;

				// TabMovedEnd, not TabMoved, reads the TabMoved flag. The postback therefore
				// happens once, after the whole client move process has completed. Dropping a tab
				// fires TabMoved, which does not post back by itself.
				case TabMovedEndID:
					return this.AutoPostBackFlags.TabMoved;

                // TabClosed can post back. TabClosing cannot.
                case TabClosedID:
                    return this.AutoPostBackFlags.TabClosed;

				// Events with no case here never post back, whatever flags the owner has. A new
				// event that should post back needs both a flag and a case here.
				default:
					return AutoPostBackFlag.Off;
			}
		} // PostBackAction
		#endregion // PostBackAction
		#endregion // Protected        
        #endregion // Methods
    } // TabClientEvents
} // Infragistics.Web.UI.LayoutControls
