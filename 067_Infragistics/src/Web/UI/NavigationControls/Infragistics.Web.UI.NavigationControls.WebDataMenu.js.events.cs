using Infragistics.Web.UI.Framework;
namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// This class holds the names of client-side event handlers, set either in markup or in code.
	/// </summary>
	public class DataMenuClientEvents : Infragistics.Web.UI.Framework.ClientEventsBase
	{
		#region Private and Internal

		/// <summary>
		/// The ids start at 3 and run consecutively, following the order of _namesLocal, so ids 0
		/// to 2 are presumably used by the base table. Example: ItemSelecting is id 12, the tenth
		/// local name, and 3 plus 10 equals 13.
		/// </summary>
		private const int KeyDownID = 3;
		private const int ItemClickID = 4;
		private const int ItemCollapsedID = 5;
		private const int ItemCollapsingID = 6;
		private const int ItemExpandedID = 7;
		private const int ItemExpandingID = 8;
		private const int ItemHoveredID = 9;
		private const int ItemUnhoveredID = 10;
		private const int ItemSelectedID = 11;
        private const int ItemSelectingID = 12;
        /// <summary>
        /// The order here must match the ids above, because AddNames appends these after the base
        /// names.
        /// </summary>
        private static string[] _namesLocal = new string[] {
            "KeyDown",
            "ItemClick",
            "ItemCollapsed",
            "ItemCollapsing",
            "ItemExpanded",
            "ItemExpanding",
            "ItemHovered",
            "ItemUnhovered",
            "ItemSelected",
            "ItemSelecting" };

        /// <summary>
        /// This equals the length of _namesLocal. NumberOfProperties is 13, the 3 base slots plus
        /// these 10.
        /// </summary>
        private const int NumberOfPropertiesLocal = 10;
		protected  const int NumberOfProperties = 13;
		
		/// <summary>
		/// The names are registered during construction, so they are in place before any property
		/// is read or set.
		/// </summary>
		protected internal DataMenuClientEvents( WebDataMenu owner, bool trackViewState)
            :
            base(owner, trackViewState)
		{
            // add names to the virtual table and register it as main client event table.
			AddNames( _namesLocal );
        }

        #endregion

        #region Public

        /// <summary>
		/// Raised when a key is pressed.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		///	By using the client-side <b>KeyDown</b> event, you can provide specific behavior when the user presses any
		/// of the keys.
		///	When event is fired event handler is passed the object which fired the event and an object with
		///	information about the keystroke.
		///	</p>
		///	<p></p>
		///	<p class="code">
		///	For example:
		///	</p>
		///	<p class="code">
		///	&lt;igtbl:UltraWebDataMenu id="WebDataMenu1" runat="server" ... &gt;
		///	&lt;ClientEvents TreeKeyDown=csharp>"TreeKeyDownHandler";&lt;/ClientEvents&gt;
		///	&lt;/igtbl:UltraWebDataMenu&gt;<br></br>
		///	&lt;script type=&quot;text/javascript&quot;&gt;
		///	function TreeKeyDownHandler(sender, keyCode, controlKey, shiftKey)
		///	{
		///	// add you code here
		///	}
		///	&lt;/script&gt;
		///	</p>
		/// </remarks>
		[LocalizedDescription("LD_DM_CE_KeyPress")]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataMenu", "eventArgs", "Infragistics.Web.UI.DataMenuItemCancelEventArgs")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.Fensarix_Web_Design_v10_3, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[Framework.SwitchToDesignView(true)]
		public string KeyDown
		{
			get
			{
				// Returns the handler name stored under id 3. The default shown is the empty
				// string.
				return this.GetProperty(DataMenuClientEvents.KeyDownID);
				
			}

			set
			{
			    // Stores the handler name under id 3, which drives the client KeyDown event.
			    this.SetProperty(DataMenuClientEvents.KeyDownID, value);
			}
		}

		/// <summary>
		/// Raised when an item receives a click event.
		///	</summary>
		/// <remarks>
		///	<p class="body">
		///	By using the client-side <b>ItemClick</b> event, you can provide specific behavior when a node is clicked.
		///	When event is fired event handler is passed the object which fired the event and an object with
		///	information about the item.
		///	</p>
		///	<p>						
		///	</p>
		///	<p class="code">
		///	For example:
		///	</p>
		///	<p class="code">
		///	&lt;igtbl:UltraWebDataMenu id="WebDataMenu1" runat="server" ... &gt;
		///	&lt;ClientEvents TreeKeyUp=csharp>"ItemClickHandler";&lt;/ClientEvents&gt;
		///	&lt;/igtbl:UltraWebDataMenu&gt;<br></br>
		///	&lt;script type=&quot;text/javascript&quot;&gt;
		///	function ItemClickHandler(sender, item)
		///	{
		///	// add you code here
		///	}
		///	&lt;/script&gt;
		///	</p>
		/// </remarks>
        [LocalizedDescription("LD_DM_CE_ItemClick")]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataMenu", "eventArgs", "Infragistics.Web.UI.DataMenuItemCancelEventArgs")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.Fensarix_Web_Design_v10_3, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[Framework.SwitchToDesignView(true)]
		public string ItemClick
		{
			get
			{
				// Id 4. Together with the HasItemClick check, it decides whether a click posts
				// back.
				return this.GetProperty(DataMenuClientEvents.ItemClickID);
				
			}
			set
			{
			    // Any change here is saved only when view state is being tracked, as set up by the
			    // constructor.
			    this.SetProperty(DataMenuClientEvents.ItemClickID, value);
			}
		}

		/// <summary>
		/// Raised immediately after a MenuItem is collapsed.
		///	</summary>
		/// <remarks>
		///	<p class="body">
		///	By using the client-side <b>ItemCollapsed</b> event, you can provide specific behavior when a MenuItem is collapsed.
		///	When event is fired event handler is passed the object which fired the event and an object with
		///	information about the MenuItem.
		///	</p>
		///	<p></p>
		///	<p class="code">
		///	For example:
		///	</p>
		///	<p class="code">
		///	&lt;igtbl:UltraWebMenu id="WebMenu1" runat="server" ... &gt;
		///	&lt;ClientEvents TreeNodeCollapsed=csharp>"ItemCollapsedHandler";&lt;/ClientEvents&gt;
		///	&lt;/igtbl:UltraWebMenu&gt;<br></br>
		///	&lt;script type=&quot;text/javascript&quot;&gt;
		///	function ItemCollapsedHandler(sender, eventArgs)
		///	{
		///	// add you code here
		///	}
		///	&lt;/script&gt;
		///	</p>
		/// </remarks>
        [LocalizedDescription("LD_MD_CE_ItemCollapsed")]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataMenu", "eventArgs", "Infragistics.Web.UI.DataMenuItemCancelEventArgs")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.Fensarix_Web_Design_v10_3, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[Framework.SwitchToDesignView(true)]
		public string ItemCollapsed
		{
			get
			{
				// Id 5 is notified only on the client; PostBackAction does not give it a postback
				// flag of its own.
				return this.GetProperty(DataMenuClientEvents.ItemCollapsedID);
				
			}
			set
			{
			    // Stores the collapsed-handler name under id 5.
			    this.SetProperty(DataMenuClientEvents.ItemCollapsedID, value);
			}
		}

		/// <summary>
		/// Raised before a MenuItem is collapsed.
		///	</summary>
		/// <remarks>
		///	<p class="body">
		///	By using the client-side <b>ItemCollapsing</b> event, you can provide specific behavior when a MenuItem is going to be collapsed and cancel
		///	the operation.
		///	To do this you should set the <b>Cancel</b> property of the DataMenuItemCancelEventArgs
		///	to <b>true</b>. When event is fired event handler is passed the object which fired the event 
		///	and an object with information about the MenuItem.
		///	</p>
		///	<p></p>
		///	<p class="code">
		///	For example:
		///	</p>
		///	<p class="code">
		///	&lt;igtbl:UltraWebMenu id="WebMenu1" runat="server" ... &gt;
		///	&lt;ClientEvents ItemCollapsing=csharp>"ItemCollapsingHandler";&lt;/ClientEvents&gt;
		///	&lt;/igtbl:UltraWebMenu&gt;<br></br>
		///	&lt;script type=&quot;text/javascript&quot;&gt;
		///	function ItemCollapsingHandler(sender, eventArgs)
		///	{
		///	// add you code here
		///	// you can cancel the action by setting the Cancel
		///	// property to true
		///	}
		///	&lt;/script&gt;
		///	</p>
		/// </remarks>
        [LocalizedDescription("LD_MD_CE_ItemCollapsing")]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataMenu", "eventArgs", "Infragistics.Web.UI.DataMenuItemCancelEventArgs")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.Fensarix_Web_Design_v10_3, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[Framework.SwitchToDesignView(true)]
		public string ItemCollapsing
		{
			get
			{
				// Id 6. The client handler can cancel the collapse.
				return this.GetProperty(DataMenuClientEvents.ItemCollapsingID);
				
			}
			set
			{
			    // Stores the collapsing-handler name under id 6.
			    this.SetProperty(DataMenuClientEvents.ItemCollapsingID, value);
			}
		}

		/// <summary>
		/// Raised immediately after a MenuItem is expanded.
		///	</summary>
		/// <remarks>
		///	<p class="body">
		///	By using the client-side <b>ItemExpanded</b> event, you can provide specific behavior when a MenuItem is expanded.
		///	When event is fired event handler is passed the object which fired the event and an object with
		///	information about the MenuItem.
		///	</p>
		///	<p>
		///	</p>
		///	<p class="code">
		///	For example:
		///	</p>
		///	<p class="code">
		///	&lt;igtbl:UltraWebMenu id="WebMenu1" runat="server" ... &gt;
		///	&lt;ClientEvents TreeNodeCollapsed=csharp>"ItemExpandedHandler";&lt;/ClientEvents&gt;
		///	&lt;/igtbl:UltraWebMenu&gt;<br></br>
		///	&lt;script type=&quot;text/javascript&quot;&gt;
		///	function ItemExpandedHandler(sender, eventArgs)
		///	{
		///	// add you code here
		///	}
		///	&lt;/script&gt;
		///	</p>
		/// </remarks>
        [LocalizedDescription("LD_DM_CE_ItemExpanded")]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataMenu", "eventArgs", "Infragistics.Web.UI.DataMenuItemCancelEventArgs")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.Fensarix_Web_Design_v10_3, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[Framework.SwitchToDesignView(true)]
		public string ItemExpanded
		{
			get
			{
				// Id 7 is the after-expand notification.
				return this.GetProperty(DataMenuClientEvents.ItemExpandedID);
				
			}
			set
			{
			    // Stores the expanded-handler name under id 7.
			    this.SetProperty(DataMenuClientEvents.ItemExpandedID, value);
			}
		}

		/// <summary>
		/// Raised before a MenuItmm is expanded.
		///	</summary>
		/// <remarks>
		///	<p class="body">
		///	By using the client-side <b>ItemExpanding</b> event, you can provide specific behavior when a MenuItem is
		///	going to be expanded and cancel the operation.
		///	To do this you should set the <b>Cancel</b> property of the DataMenuItemCancelEventArgs
		///	to <b>true</b>. When event is fired event handler is passed the object which fired the event 
		///	and an object with information about the MenuItem.
		///	</p>
		///	<p></p>
		///	<p class="code">
		///	For example:
		///	</p>
		///	<p class="code">
		///	&lt;igtbl:UltraWebMenu id="WebMenu1" runat="server" ... &gt;
		///	&lt;ClientEvents TreeNodeCollapsed=csharp>"ItemExpandingHandler";&lt;/ClientEvents&gt;
		///	&lt;/igtbl:UltraWebMenu&gt;<br></br>
		///	&lt;script type=&quot;text/javascript&quot;&gt;
		///	function ItemExpandingHandler(sender, eventArgs)
		///	{
		///	// add you code here
		///	// you can cancel the action by setting the Cancel
		///	// property to true
		///	}
		///	&lt;/script&gt;
		///	</p>
		/// </remarks>
        [LocalizedDescription("LD_DM_CE_ItemExpanding")]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataMenu", "eventArgs", "Infragistics.Web.UI.DataMenuItemCancelEventArgs")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.Fensarix_Web_Design_v10_3, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[Framework.SwitchToDesignView(true)]
		public string ItemExpanding
		{
			get
			{
				// Id 8. The client handler can cancel the expand.
				return this.GetProperty(DataMenuClientEvents.ItemExpandingID);
				
			}
			set
			{
			    // Stores the expanding-handler name under id 8.
			    this.SetProperty(DataMenuClientEvents.ItemExpandingID, value);
			}
		}

		/// <summary>
		/// Raised immediately after a MenuItem is hovered.
		///	</summary>
		/// <remarks>
		///	<p class="body">
		///	By using the client-side <b>ItemHovered</b> event, you can provide specific behavior when a MenuItem is hovered.
		///	When event is fired event handler is passed the object which fired the event and an object with
		///	information about the node.
		///	</p>
		///	<p></p>
		///	<p class="code">
		///	For example:
		///	</p>
		///	<p class="code">
		///	&lt;igtbl:UltraWebMenu id="WebMenu1" runat="server" ... &gt;
		///	&lt;ClientEvents TreeNodeHovered=csharp>"ItemHoveredHandler";&lt;/ClientEvents&gt;
		///	&lt;/igtbl:UltraWebMenu&gt;<br></br>
		///	&lt;script type=&quot;text/javascript&quot;&gt;
		///	function ItemHoveredHandler(sender, eventArgs)
		///	{
		///	// add you code here
		///	}
		///	&lt;/script&gt;
		///	</p>
		/// </remarks>
        [LocalizedDescription("LD_DM_CE_ItemHovered")]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataMenu", "eventArgs", "Infragistics.Web.UI.DataMenuItemCancelEventArgs")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.Fensarix_Web_Design_v10_3, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[Framework.SwitchToDesignView(true)]
		public string ItemHovered
		{
			get
			{
				// Id 9. Hover events are handled by the base postback handling only.
				return this.GetProperty(DataMenuClientEvents.ItemHoveredID);
				
			}
			set
			{
			    // Stores the hovered-handler name under id 9.
			    this.SetProperty(DataMenuClientEvents.ItemHoveredID, value);
			}
		}

		/// <summary>
		/// Raised immediately after a MenuItem is unhovered.
		///	</summary>
		/// <remarks>
		///	<p class="body">
		///	By using the client-side <b>ItemUnhovered</b> event, you can provide specific behavior when a MenuItem is unhovered.
		///	When event is fired event handler is passed the object which fired the event and an object with
		///	information about the node.
		///	</p>
		///	<p>						
		///	</p>
		///	<p class="code">
		///	For example:
		///	</p>
		///	<p class="code">
		///	&lt;igtbl:UltraWebMenu id="WebMenu1" runat="server" ... &gt;
		///	&lt;ClientEvents TreeNodeCollapsed=csharp>"ItemUnhoveredHandler";&lt;/ClientEvents&gt;
		///	&lt;/igtbl:UltraWebMenu&gt;<br></br>
		///	&lt;script type=&quot;text/javascript&quot;&gt;
		///	function ItemUnhoveredHandler(sender, eventArgs)
		///	{
		///	// add you code here
		///	}
		///	&lt;/script&gt;
		///	</p>
		/// </remarks>
        [LocalizedDescription("LD_DM_CE_ItemUnHovered")]
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataMenu", "eventArgs", "Infragistics.Web.UI.DataMenuItemCancelEventArgs")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.Fensarix_Web_Design_v10_3, typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.NotifyParentProperty(true)]
		[Framework.SwitchToDesignView(true)]
		public string ItemUnhovered
		{
			get
			{
				// Id 10 pairs with id 9 for the hover-out event.
				return this.GetProperty(DataMenuClientEvents.ItemUnhoveredID);
				
			}
			set
			{
			    // Stores the unhovered-handler name under id 10.
			    this.SetProperty(DataMenuClientEvents.ItemUnhoveredID, value);
			}
		}

        /// <summary>
        /// Raised immediately after a node is selected.
        ///	</summary>
        /// <remarks>
        ///	<p class="body">
        ///	By using the client-side <b>ItemSelected</b> event, you can provide specific behavior after the selection
        ///	has changed.
        ///	When event is fired event handler is passed the object which fired the event and an object with
        ///	information about the newly selected node.
        ///	</p>
        ///	<p>
        ///	</p>
        ///	<p class="code">
        ///	For example:
        ///	</p>
        ///	<p class="code">
        ///	&lt;igtbl:UltraWebDataMenu id="WebDataMenu1" runat="server" ... &gt;
        ///	&lt;ClientEvents ItemSelected="ItemSelectedHandler"/&gt;
        ///	&lt;/igtbl:UltraWebDataMenu&gt;<br></br>
        ///	&lt;script type=&quot;text/javascript&quot;&gt;
        ///	function ItemSelectedHandler(sender, eventArgs)
        ///	{
        ///	// add you code here
        ///	}
        ///	&lt;/script&gt;
        ///	</p>
        /// </remarks>
        [LocalizedDescription("LD_DM_CE_ItemSelected")]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataMenu", "eventArgs", "Infragistics.Web.UI.DataMenuItemCancelEventArgs")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.Fensarix_Web_Design_v10_3, typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.NotifyParentProperty(true)]
        [Framework.SwitchToDesignView(true)]
        public string ItemSelected
        {
            get
            {
                // Id 11 has a postback flag of its own in PostBackAction.
                return this.GetProperty(DataMenuClientEvents.ItemSelectedID);

            }
            set
            {
                // Stores the selected-handler name under id 11.
                this.SetProperty(DataMenuClientEvents.ItemSelectedID, value);
            }
            
        }

        /// <summary>
        /// Raised when a node is about to be selected.
        ///	</summary>
        /// <remarks>
        ///	<p class="body">
        ///	By using the client-side <b>ItemSelecting</b> event, you can provide specific behavior when the selection is
        ///	about to change and cancel the operation.
        ///	To do this you should set the <b>Cancel</b> property of the DataMenuItemCancelEventArgs
        ///	to <b>true</b>. When event is fired event handler is passed the object which fired the event 
        ///	and an object with information about the newly selected node.
        ///	</p>
        ///	<p></p>
        ///	<p class="code">
        ///	For example:
        ///	</p>
        ///	<p class="code">
        ///	&lt;igtbl:UltraWebDataMenu id="WebDataMenu1" runat="server" ... &gt;
        ///	&lt;ClientEvents ItemSelecting="ItemSelectingHandler"/&gt;
        ///	&lt;/igtbl:UltraWebDataMenu&gt;<br></br>
        ///	&lt;script type=&quot;text/javascript&quot;&gt;
        ///	function ItemSelectingHandler(sender, eventArgs)
        ///	{
        ///	// add you code here
        ///	// you can cancel the action by setting the Cancel
        ///	// property to true
        ///	}
        ///	&lt;/script&gt;
        ///	</p>
        /// </remarks>
        [LocalizedDescription("LD_DM_CE_ItemSelecting")]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataMenu", "eventArgs", "Infragistics.Web.UI.DataMenuItemCancelEventArgs")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.Fensarix_Web_Design_v10_3, typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.NotifyParentProperty(true)]
        [Framework.SwitchToDesignView(true)]
        public string ItemSelecting
        {
            get
            {
                // Id 12. The client handler can cancel the selection before ItemSelected fires.
                return this.GetProperty(DataMenuClientEvents.ItemSelectingID);

            }
            set
            {
                // Stores the selecting-handler name under id 12.
                this.SetProperty(DataMenuClientEvents.ItemSelectingID, value);
            }
        }

#endregion

		#region PostBackAction

		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName)
		{
            // Owners that are not a WebDataMenu skip the menu-specific flags and fall back to the
            // base.
            WebDataMenu dataMenu = this.Owner as WebDataMenu;

			if ( dataMenu != null )
			{
				// The click flag applies only when HasItemClick is true. Otherwise a click falls
				// through to the base, which can still post back on its own terms.
				if ( indexOfClientEventName == DataMenuClientEvents.ItemClickID && dataMenu.HasItemClick )
					return dataMenu.AutoPostBackFlags.ItemClick;
                else if (indexOfClientEventName == ItemSelectedID)
                    return dataMenu.AutoPostBackFlags.ItemSelected;
            }
			
			// Every other event, or any event without a WebDataMenu owner, uses the base decision.
			return base.PostBackAction( indexOfClientEventName );
		}

		#endregion
	}
}
