/*
 * Holds a WebDropDown's client-side event handler settings as string properties. Each property is
 * read and written through GetProperty and SetProperty under an integer slot ID. The constructor
 * registers the event names with AddNames and keeps the owning drop-down, which PostBackAction
 * later queries for its AutoPostBack switch and AutoPostBackFlags. The ID constants, the names
 * array and the property accessors must stay aligned: each ID equals the index of its name in
 * _namesLocal plus 3. Only ValueChanged and SelectionChanged can get a postback setting other than
 * Off from PostBackAction.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.ListControls
{
    /// <summary>
    /// Client side events collection for <see cref="WebDropDown"/>. 
    /// </summary>
    public class DropDownClientEvents : ClientEventsBase
    {

		#region Member Variables
		/// <summary>
		/// Slot IDs run from 3 through 32 with no gaps, in the same order as _namesLocal, so an ID
		/// minus 3 is the index of its event name. For example, ItemMouseDownID 3 pairs with index
		/// 0 and ItemRenderedID 32 with index 29. Adding an event means appending a new ID and a
		/// new name at matching positions.
		/// </summary>
		private const int ItemMouseDownID			= 3;
		private const int ItemMouseOutID			= 4;
		private const int ItemMouseOverID			= 5;
		private const int ValueChangingID			= 6;
		/// <summary>
		/// One of only two IDs that PostBackAction maps to something other than Off, and the only
		/// one the owner's AutoPostBack switch can force to On.
		/// </summary>
		private const int ValueChangedID			= 7;
		private const int FocusID					= 8;
		private const int BlurID					= 9;
		private const int SelectionChangingID		= 10;
		/// <summary>
		/// The second ID PostBackAction maps to a per-event flag. SelectionChangingID 10, just
		/// above it, always yields Off there.
		/// </summary>
		private const int SelectionChangedID		= 11;
		private const int DropDownClosingID			= 12;
		private const int DropDownOpeningID			= 13;
		private const int ItemsRequestedID			= 14;
		private const int AutoFilterStartedID		= 15;
		private const int AutoFilterStartingID		= 16;
		private const int DropDownClosedID			= 17;
		private const int DropDownOpenedID			= 18;
		private const int InputMouseDownID			= 19;
		private const int InputMouseOutID			= 20;
		private const int InputMouseOverID			= 21;
		private const int InputKeyDownID			= 22;
		private const int InputKeyUpID				= 23;
		private const int ItemAddedID				= 24;
		private const int ItemRemovedID				= 25;
		private const int ItemInsertedID			= 26;
		private const int ActivationChangingID		= 27;
		private const int ActivationChangedID		= 28;
		private const int DataBindingID				= 29;
		private const int DataBoundID				= 30;
		private const int ItemRenderingID			= 31;
		/// <summary>
		/// The highest slot ID; NumberOfProperties below is exactly one more than this value.
		/// </summary>
		private const int ItemRenderedID			= 32;

		// Keep the static list up to date if you add new members.
		private static string[] _namesLocal =
			new string[]{	"ItemMouseDown", 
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
							"ItemRendered"};

		/// <summary>
		/// Equals the 30 entries of _namesLocal and the 30 IDs from 3 to 32.
		/// </summary>
		private const int NumberOfPropertiesLocal	= 30;
		/// <summary>
		/// 33 is 3 plus the 30 local events, one more than the highest ID 32, so it has to move in
		/// step whenever an ID is appended.
		/// </summary>
		protected const int NumberOfProperties		= 33;
		/// <summary>
		/// The owner is read by PostBackAction on every call, so changes to its AutoPostBack
		/// settings after construction are seen there; it is assigned only in the constructor.
		/// </summary>
		private WebDropDown _dropDown;
		#endregion Member Variables
        #region Constructor

        /// <summary>
        /// The base constructor receives the owner and trackViewState before the names are
        /// registered and the owner reference is stored.
        /// </summary>
        protected internal DropDownClientEvents(WebDropDown owner, bool trackViewState)
            : base(owner, trackViewState)
		{
			// Registers the 30 names in array order; the ID constants depend on that order
			// matching theirs position for position.
			this.AddNames(_namesLocal);
			// Kept as a live reference rather than copying AutoPostBack or AutoPostBackFlags, so
			// PostBackAction reflects the owner's settings at the moment an event is queried.
			this._dropDown = owner;
		}

        #endregion Constructor



		#region Properties
		/// <summary>
		/// Fires when the <see cref="WebDropDown"/> item has the mouse button pressed over it.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_ItemMouseDown")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		[SwitchToDesignView(true)]
        public string ItemMouseDown
		{
			// Slot 3 pairs with "ItemMouseDown", index 0 of _namesLocal; the attribute declares
			// the handler's arguments as the WebDropDown sender and DropDownControlEventArgs.
			get
			{
				return this.GetProperty(ItemMouseDownID);
			}
			set
			{
				// The setter uses the same ID constant as the getter, so a value written here is
				// the one read back.
				this.SetProperty(ItemMouseDownID, value);
			}
		}

		/// <summary>
		/// Fires when the <see cref="WebDropDown"/> mouse pointer moves off a item.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_ItemMouseOut")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		[SwitchToDesignView(true)]
        public string ItemMouseOut
		{
			get
			{
				// Slot 4, name index 1; renaming the property alone would not change which slot or
				// registered name it uses, because the ID constant decides that.
				return this.GetProperty(ItemMouseOutID);
			}
			set
			{
				this.SetProperty(ItemMouseOutID, value);
			}
		}

		/// <summary>
		/// Fires when the <see cref="WebDropDown"/> mouse pointer moves over a item.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_ItemMouseOver")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		[SwitchToDesignView(true)]
        public string ItemMouseOver
		{
			// Slot 5, name index 2, the last of the three item mouse events that precede the value
			// events in both lists.
			get
			{
				return this.GetProperty(ItemMouseOverID);
			}
			set
			{
				this.SetProperty(ItemMouseOverID, value);
			}
		}

		/// <summary>
		/// Called before changes are committed on the client.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_ValueChanging")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" })]
		[SwitchToDesignView(true)]
		public string ValueChanging
		{
			get
			{
				// Slot 6, name index 3; the attribute gives the handler DropDownEditEventArgs
				// rather than the control event args used by the mouse events.
				return this.GetProperty(ValueChangingID);
			}
			set
			{
				this.SetProperty(ValueChangingID, value);
			}
		}

		/// <summary>
		/// Called when the <see cref="WebDropDown"/> value has changed.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_ValueChanged")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" })]
		[SwitchToDesignView(true)]
		public string ValueChanged
		{
			// Slot 7, name index 4. This is the ID PostBackAction tests first, so a handler set
			// here can still be followed by a postback when the owner's AutoPostBack is true.
			get
			{
				return this.GetProperty(ValueChangedID);
			}
			set
			{
				this.SetProperty(ValueChangedID, value);
			}
		}

		/// <summary>
		/// Called when the <see cref="WebDropDown"/> gets focus.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_Focus")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		[SwitchToDesignView(true)]
		public string Focus
		{
			get
			{
				// Slot 8, name index 5; PostBackAction returns Off for this ID in every case.
				return this.GetProperty(FocusID);
			}
			set
			{
				this.SetProperty(FocusID, value);
			}
		}

		/// <summary>
		/// Called when the <see cref="WebDropDown"/> loses focus.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_Blur")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		[SwitchToDesignView(true)]
		public string Blur
		{
			get
			{
				// Slot 9, name index 6, the last ID before the selection events in numbering.
				return this.GetProperty(BlurID);
			}
			set
			{
				this.SetProperty(BlurID, value);
			}
		}

        /// <summary>
		/// Called when the user presses a key in the input element of the webcombo.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_InputKeyDown")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		[SwitchToDesignView(true)]
		public string InputKeyDown
		{
			get
			{
				// Slot 22, name index 19, although declared right after Blur (9); the ID constant,
				// not the order of declaration, picks the slot.
				return this.GetProperty(InputKeyDownID);
			}
			set
			{
				this.SetProperty(InputKeyDownID, value);
			}
		}

        /// <summary>
		/// Called when the user releases a key in the input element of the webcombo.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_InputKeyUp")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		[SwitchToDesignView(true)]
		public string InputKeyUp
		{
			get
			{
				// Slot 23, name index 20, directly after InputKeyDown in numbering as well as in
				// declaration.
				return this.GetProperty(InputKeyUpID);
			}
			set
			{
				this.SetProperty(InputKeyUpID, value);
			}
		}

        /// <summary>
		/// Before Selection value is changed.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_SelectionChanging")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs" })]
		[SwitchToDesignView(true)]
		public string SelectionChanging
		{
			get
			{
				// Slot 10, name index 7; the attribute gives DropDownSelectionEventArgs, and
				// PostBackAction yields Off for this ID.
				return this.GetProperty(SelectionChangingID);
			}
			set
			{
				this.SetProperty(SelectionChangingID, value);
			}
		}

        /// <summary>
		/// After Selection value is changed.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_SelectionChanged")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs" })]
		[SwitchToDesignView(true)]
		public string SelectionChanged
		{
			get
			{
				// Slot 11, name index 8; PostBackAction returns the owner's
				// AutoPostBackFlags.SelectionChanged for this ID, and the AutoPostBack switch does
				// not affect it.
				return this.GetProperty(SelectionChangedID);
			}
			set
			{
				this.SetProperty(SelectionChangedID, value);
			}
		}

		/// <summary>
		/// Before the Drop Down closes. 
		/// </summary>
		[LocalizedDescription("LD_DD_CE_DropDownClosing")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" })]
		[SwitchToDesignView(true)]
		public string DropDownClosing
		{
			get
			{
				// Slot 12, name index 9; the container events (this one, DropDownOpening,
				// DropDownClosed and DropDownOpened) all declare DropDownContainerEventArgs.
				return this.GetProperty(DropDownClosingID);
			}
			set
			{
				this.SetProperty(DropDownClosingID, value);
			}
		}

		/// <summary>
		/// Before the Drop Down opens. 
		/// </summary>
		[LocalizedDescription("LD_DD_CE_DropDownOpening")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" })]
		[SwitchToDesignView(true)]
		public string DropDownOpening
		{
			get
			{
				// Slot 13, name index 10.
				return this.GetProperty(DropDownOpeningID);
			}
			set
			{
				this.SetProperty(DropDownOpeningID, value);
			}
		}

		/// <summary>
		/// The drop down items are being requested from the server.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_ItemsRequested")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		[SwitchToDesignView(true)]
		public string ItemsRequested
		{
			get
			{
				// Slot 14, name index 11, declared with DropDownControlEventArgs like the mouse
				// and input events.
				return this.GetProperty(ItemsRequestedID);
			}
			set
			{
				this.SetProperty(ItemsRequestedID, value);
			}
		}

		/// <summary>
		/// Auto-Filter has completed.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_AutoFilterStarted")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" })]
		[SwitchToDesignView(true)]
		public string AutoFilterStarted
		{
			get
			{
				// Slot 15, name index 12. Both lists put AutoFilterStarted before
				// AutoFilterStarting, so any reordering must be applied to both lists together.
				return this.GetProperty(AutoFilterStartedID);
			}
			set
			{
				this.SetProperty(AutoFilterStartedID, value);
			}
		}

		/// <summary>
		/// Auto-Filter is about to start.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_AutoFilterStarting")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" })]
		[SwitchToDesignView(true)]
		public string AutoFilterStarting
		{
			get
			{
				// Slot 16, name index 13, declared with DropDownEditEventArgs like
				// AutoFilterStarted and the value events.
				return this.GetProperty(AutoFilterStartingID);
			}
			set
			{
				this.SetProperty(AutoFilterStartingID, value);
			}
		}

        /// <summary>
		/// After the Drop Down closes.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_DropDownClosed")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" })]
		[SwitchToDesignView(true)]
		public string DropDownClosed
		{
			get
			{
				// Slot 17, name index 14; numbered after the auto-filter events, not next to
				// DropDownClosing at 12.
				return this.GetProperty(DropDownClosedID);
			}
			set
			{
				this.SetProperty(DropDownClosedID, value);
			}
		}

		/// <summary>
		/// After the Drop Down opens.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_DropDownOpened")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" })]
		[SwitchToDesignView(true)]
		public string DropDownOpened
		{
			get
			{
				// Slot 18, name index 15, the last of the container events.
				return this.GetProperty(DropDownOpenedID);
			}
			set
			{
				this.SetProperty(DropDownOpenedID, value);
			}
		}

		/// <summary>
		/// Fires when the mouse button is pressed over the WebCombo.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_InputMouseDown")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		[SwitchToDesignView(true)]
		public string InputMouseDown
		{
			get
			{
				// Slot 19, name index 16, first of the five input events that occupy IDs 19 to 23.
				return this.GetProperty(InputMouseDownID);
			}
			set
			{
				this.SetProperty(InputMouseDownID, value);
			}
		}

		/// <summary>
		/// fires when the mouse pointer moves off the WebCombo.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_InputMouseOut")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		[SwitchToDesignView(true)]
		public string InputMouseOut
		{
			get
			{
				// Slot 20, name index 17.
				return this.GetProperty(InputMouseOutID);
			}
			set
			{
				this.SetProperty(InputMouseOutID, value);
			}
		}

		/// <summary>
		/// fires when the mouse pointer moves over the WebCombo.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_InputMouseOver")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		[SwitchToDesignView(true)]
		public string InputMouseOver
		{
			get
			{
				// Slot 21, name index 18, immediately before InputKeyDown in numbering even though
				// it is declared later.
				return this.GetProperty(InputMouseOverID);
			}
			set
			{
				this.SetProperty(InputMouseOverID, value);
			}
		}

        /// <summary>
		/// fires after an item is added to the Items collection.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_ItemAdded")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		[SwitchToDesignView(true)]
		public string ItemAdded
		{
			get
			{
				// Slot 24, name index 21, first of the three item collection events at IDs 24 to
				// 26.
				return this.GetProperty(ItemAddedID);
			}
			set
			{
				this.SetProperty(ItemAddedID, value);
			}
		}

		/// <summary>
		/// fires after an item is removed from the Items collection.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_ItemRemoved")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		[SwitchToDesignView(true)]
		public string ItemRemoved
		{
			get
			{
				// Slot 25, name index 22.
				return this.GetProperty(ItemRemovedID);
			}
			set
			{
				this.SetProperty(ItemRemovedID, value);
			}
		}

		/// <summary>
		/// fires after an item is added to the Items collection and the item is inserted on to the page; this means it has been rendered already.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_ItemInserted")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		[SwitchToDesignView(true)]
		public string ItemInserted
		{
			get
			{
				// Slot 26, name index 23.
				return this.GetProperty(ItemInsertedID);
			}
			set
			{
				this.SetProperty(ItemInsertedID, value);
			}
		}

		/// <summary>
		/// fires when a new control is activated.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_ActivationChanging")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs" })]
		[SwitchToDesignView(true)]
		public string ActivationChanging
		{
			get
			{
				// Slot 27, name index 24; the attribute declares DropDownActivationEventArgs for
				// this event and ActivationChanged.
				return this.GetProperty(ActivationChangingID);
			}
			set
			{
				this.SetProperty(ActivationChangingID, value);
			}
		}
		/// <summary>
		/// fires after a control is activated.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_ActivationChanged")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs" })]
		[SwitchToDesignView(true)]
		public string ActivationChanged
		{
			get
			{
				// Slot 28, name index 25; PostBackAction returns Off for this ID as for every
				// other Changed event besides ValueChanged and SelectionChanged.
				return this.GetProperty(ActivationChangedID);
			}
			set
			{
				this.SetProperty(ActivationChangedID, value);
			}
		}

		/// <summary>
		/// fires right before the control is binding to a data source.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_DataBinding")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
	    [SwitchToDesignView(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		public string DataBinding
		{
			get
			{
				// Slot 29, name index 26; the attributes on this property list SwitchToDesignView
				// before ClientSideEventArguments, the reverse of the others, which has no effect
				// on the slot used.
				return this.GetProperty(DataBindingID);
			}
			set
			{
				this.SetProperty(DataBindingID, value);
			}
		}
		/// <summary>
		/// fires after the control is populated with the data source.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_DataBound")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		[SwitchToDesignView(true)]
		public string DataBound
		{
			get
			{
				// Slot 30, name index 27.
				return this.GetProperty(DataBoundID);
			}
			set
			{
				this.SetProperty(DataBoundID, value);
			}
		}

        /// <summary>
		/// Called right before the drop down item is rendered.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_ItemRendering")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		[SwitchToDesignView(true)]
		public string ItemRendering
		{
			get
			{
				// Slot 31, name index 28.
				return this.GetProperty(ItemRenderingID);
			}
			set
			{
				this.SetProperty(ItemRenderingID, value);
			}
		}

        /// <summary>
		/// Called right after the drop down item is rendered.
		/// </summary>
		[LocalizedDescription("LD_DD_CE_ItemRendered")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", 
			"eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		[SwitchToDesignView(true)]
		public string ItemRendered
		{
			get
			{
				// Slot 32, name index 29, the highest ID and the last name in _namesLocal.
				return this.GetProperty(ItemRenderedID);
			}
			set
			{
				// Writes the final slot; an event added after this one would take ID 33 and name
				// index 30.
				this.SetProperty(ItemRenderedID, value);
			}
		}

		#endregion Properties

		#region ClientEventsBase Member
        /// <summary>
        /// Chooses a postback mode for one client event from its slot ID. Branch order matters: the
        /// owner's AutoPostBack is tested first and, when true, forces On for ValueChanged (7)
        /// whatever AutoPostBackFlags.ValueChanged holds. SelectionChanged (11) always follows its
        /// own flag, and every other index gets Off.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// Example: AutoPostBack true with index 7 returns On here. With AutoPostBack true and
			// index 11 this test fails, and the SelectionChanged flag decides further down.
			if (this._dropDown.AutoPostBack &&
				indexOfClientEventName == ValueChangedID )
			{
				return AutoPostBackFlag.On;
			}
			else if ( indexOfClientEventName == ValueChangedID )
			{
				// Reached only for index 7 with AutoPostBack false, so the per-event flag decides,
				// and that flag may itself be Off.
				return this._dropDown.AutoPostBackFlags.ValueChanged;
			}
			else if ( indexOfClientEventName == SelectionChangedID )
			{
				// Reached for index 11 regardless of AutoPostBack, since the first test only
				// matches index 7.
				return this._dropDown.AutoPostBackFlags.SelectionChanged;
			}

			// Fallback for the other 28 slot IDs, including ValueChanging 6 and SelectionChanging
			// 10, and for any index outside 3 to 32.
			return AutoPostBackFlag.Off;
		}

		#endregion ClientEventsBase Member
    }
}
