using System;
using System.Web;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using System.ComponentModel;
using System.Drawing.Design;

namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
	/// Holds the names of client side WebDropDown events and their related scripts.
	/// </summary>
	public class DropDownClientEvents : ClientEventsBase
	{
		#region Member Variables
		/// <summary>
		/// These indexes run from 3 to 32 with no gaps. Each one is the position of its event name
		/// in the full list that the base class holds, so the value for a given name must equal its
		/// place in _namesLocal plus 3. For example, ItemMouseDown is first in _namesLocal and uses
		/// index 3, and ItemRendered is thirtieth and uses index 32.
		/// </summary>
		private const int ItemMouseDownID = 3;
		private const int ItemMouseOutID = 4;
		private const int ItemMouseOverID = 5;
		private const int ValueChangingID = 6;
		private const int ValueChangedID = 7;
		private const int FocusID = 8;
		private const int BlurID = 9;
        /// <summary>
        /// The order of this array is part of the contract. AddNames appends these names after the
        /// names the base class already holds, and every ID constant in this class depends on that
        /// position. Reordering, inserting or removing an entry here without renumbering the
        /// matching constants would make a property read or write the script of a different event.
        /// The array has exactly 30 entries, which must stay equal to NumberOfPropertiesLocal.
        /// </summary>
        private static string[] _namesLocal = { "ItemMouseDown", "ItemMouseOut", "ItemMouseOver", "ValueChanging", "ValueChanged", "Focus", "Blur",
                                                "SelectionChanging", "SelectionChanged", "DropDownClosing", "DropDownOpening", "ItemsRequested",
                                                "AutoFilterStarted", "AutoFilterStarting", "DropDownClosed", "DropDownOpened", "InputMouseDown",
                                                "InputMouseOut", "InputMouseOver", "InputKeyDown", "InputKeyUp", "ItemAdded", "ItemRemoved", "ItemInserted",
                                                "ActivationChanging", "ActivationChanged", "DataBinding", "DataBound", "ItemRendering", "ItemRendered" };

		/// <summary>
		/// The numbering continues from BlurID = 9 in the block above the names array. The
		/// constants are split by the array declaration, but they form one sequence, and any new
		/// event must take the next free index after ItemRenderedID.
		/// </summary>
		private const int SelectionChangingID = 10;
		private const int SelectionChangedID = 11;
		private const int DropDownClosingID = 12;
		private const int DropDownOpeningID = 13;
		private const int ItemsRequestedID = 14;
		private const int AutoFilterStartedID = 15;
		private const int AutoFilterStartingID = 16;
		private const int DropDownClosedID = 17;
		private const int DropDownOpenedID = 18;
        /// <summary>
        /// Here the list switches from the drop-down container events to the input element events.
        /// The indexes still follow the array order exactly: InputMouseDown is the seventeenth
        /// name, so its index is 17 + 2 = 19.
        /// </summary>
        private const int InputMouseDownID = 19;
        private const int InputMouseOutID = 20;
        private const int InputMouseOverID = 21;
        private const int InputKeyDownID = 22;
        private const int InputKeyUpID = 23;
        /// <summary>
        /// ItemAdded, ItemRemoved and ItemInserted are declared in the same order as in
        /// _namesLocal. Swapping any two of these constants would silently exchange their scripts.
        /// </summary>
        private const int ItemAddedID = 24;
        private const int ItemRemovedID = 25;
        private const int ItemInsertedID = 26;
        private const int ActivationChangingID = 27;
        private const int ActivationChangedID = 28;
        private const int DataBindingID = 29;
        private const int DataBoundID = 30;
        private const int ItemRenderingID = 31;
        /// <summary>
        /// This is the highest index. NumberOfProperties must cover it, so it must stay equal to
        /// NumberOfProperties - 1, which is 32.
        /// </summary>
        private const int ItemRenderedID = 32;

		/// <summary>
		/// This must equal the length of _namesLocal, which is 30 entries.
		/// </summary>
		private const int NumberOfPropertiesLocal = 30;
		
		//update when new scripting events are exposed
		protected const int NumberOfProperties = 4 + NumberOfPropertiesLocal - 1;

        /// <summary>
        /// This is the owner passed to the constructor. PostBackAction reads its AutoPostBack and
        /// AutoPostBackFlags, so it must be set before the base class asks for a post-back action.
        /// </summary>
        private WebDropDown _dropDown;
		#endregion Member Variables

		#region Constructor
		/// <summary>
		/// Initializes a new instance of <see cref="DropDownClientEvents"/>.
		/// </summary>
		/// <param name="owner">The WebDropDown that owns this collection.</param>
		/// <param name="trackViewState">Indicates whether the <see cref="DropDownClientEvents"/> should track viewstate changes.</param>
		protected internal DropDownClientEvents(WebDropDown owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			// Names are appended here, after the base constructor has run, so the local names come
			// after the base class's own names. That order is what makes ItemMouseDownID = 3 line
			// up with the first entry of _namesLocal.
			this.AddNames(_namesLocal);
            // The owner is stored after base construction and name registration. Nothing in this
            // constructor calls PostBackAction, so the field does not need to be set any earlier.
            this._dropDown = owner;
		}
		#endregion Constructor

		#region Public Properties

		#region ItemMouseDown
		/// <summary>
		///  The ItemMouseDown event is fired when a mouse button is pressed with the pointer over a ListItem.
		/// <p>ItemMouseDown(sender, eventArgs)</p>
		/// <p>Arguments have the following properties:</p>
		/// <dl>
		///     <dt>sender</dt>
		///     <dd>Type: 
		///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
		///     <dd>The WebDropDown control instance invoking the event.</dd>
		///     <dt>eventArgs</dt>
		///     <dd>Type: DropDownControlEventArgs</dd>
		///     <dd>Holds the ListItem instance and the mouseEvent object.</dd>
		/// </dl>
		/// </summary>
		[LocalizedDescription("LD_DD_CE_ItemMouseDown")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		[SwitchToDesignView(true)]
		public string ItemMouseDown
		{
			// All the properties below follow one pattern. The script text is stored in the base
			// class's slot for the given ID, and the default is an empty string, as the
			// DefaultValue attribute states. A property's name, its LocalizedDescription key and
			// the entry at its ID in _namesLocal must all name the same event.
			get
			{
				// Reads the script from slot 3, which is the slot registered for "ItemMouseDown".
				return this.GetProperty(ItemMouseDownID);
			}
			set
			{
				// Writes through the base class, which keeps the value in the owner's tracked
				// state when tracking is on. For that reason the value is not cached in a field
				// here.
				this.SetProperty(ItemMouseDownID, value);
			}
		}
		#endregion

		#region ItemMouseOut
		/// <summary>
		///   The ItemOut event is raised when the mouse pointer moves away from over a ListItem.
		/// <p>ItemMouseOut(sender, eventArgs)</p>
		/// <p>Arguments have the following properties:</p>
		/// <dl>
		///     <dt>sender</dt>
		///     <dd>Type: 
		///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
		///     <dd>The WebDropDown control instance invoking the event.</dd>
		///     <dt>eventArgs</dt>
		///     <dd>Type: DropDownControlEventArgs</dd>
		///     <dd>Holds the ListItem instance and the mouseEvent object.</dd>
		/// </dl>
		/// </summary>
		[LocalizedDescription("LD_DD_CE_ItemMouseOut")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		[SwitchToDesignView(true)]
		public string ItemMouseOut
		{
			get
			{
				return this.GetProperty(ItemMouseOutID);
			}
			set
			{
				this.SetProperty(ItemMouseOutID, value);
			}
		}
		#endregion

		#region ItemMouseOver
		/// <summary>
		///   The ItemMouseOver event is raised when the mouse pointer moves on top of a ListItem.
		/// <p>ItemMouseOver(sender, eventArgs)</p>
		/// <p>Arguments have the following properties:</p>
		/// <dl>
		///     <dt>sender</dt>
		///     <dd>Type: 
		///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
		///     <dd>The WebDropDown control instance invoking the event.</dd>
		///     <dt>eventArgs</dt>
		///     <dd>Type: DropDownControlEventArgs</dd>
		///     <dd>Holds the ListItem instance and the mouseEvent object.</dd>
		/// </dl>
		/// </summary>
		[LocalizedDescription("LD_DD_CE_ItemMouseOver")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		[SwitchToDesignView(true)]
		public string ItemMouseOver
		{
			get
			{
				return this.GetProperty(ItemMouseOverID);
			}
			set
			{
				this.SetProperty(ItemMouseOverID, value);
			}
		}
		#endregion
		
		#region ValueChanging
		/// <summary>
		///   The ValueChanging event is raised when the Value is changing but before
		///   anything has been changed by the control.
		/// <p>ValueChanging(sender, eventArgs)</p>
		/// <p>Arguments have the following properties:</p>
		/// <dl>
		///     <dt>sender</dt>
		///     <dd>Type: 
		///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
		///     <dd>The WebDropDown control instance invoking the event.</dd>
		///     <dt>eventArgs</dt>
		///     <dd>Type: DropDownEditEventArgs</dd>
		///     <dd>Holds the old and the new value.</dd>
		/// </dl>
		/// </summary>
		[LocalizedDescription("LD_DD_CE_ValueChanging")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" })]
		[SwitchToDesignView(true)]
		public string ValueChanging
		{
			get
			{
				// ValueChanging uses slot 6. This index is only a script slot, unlike
				// ValueChangedID, which PostBackAction also checks.
				return this.GetProperty(ValueChangingID);
			}
			set
			{
				this.SetProperty(ValueChangingID, value);
			}
		}
		#endregion

		#region ValueChanged
		/// <summary>
		/// The ValueChanged event is raised when the value has been changed by the control.
		/// <p>ValueChanged(sender, eventArgs)</p>
		/// <p>Arguments have the following properties:</p>
		/// <dl>
		///     <dt>sender</dt>
		///     <dd>Type: 
		///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
		///     <dd>The WebDropDown control instance invoking the event.</dd>
		///     <dt>eventArgs</dt>
		///     <dd>Type: DropDownEditEventArgs</dd>
		///     <dd>Holds the old and the new value.</dd>
		/// </dl>
		/// </summary>
		[LocalizedDescription("LD_DD_CE_ValueChanged")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" })]
		[SwitchToDesignView(true)]
		public string ValueChanged
		{
			get
			{
				return this.GetProperty(ValueChangedID);
			}
			set
			{
				// Slot 7 is the one event that the owner's AutoPostBack switch can force to post
				// back. See PostBackAction.
				this.SetProperty(ValueChangedID, value);
			}
		}
		#endregion

		#region Focus
		/// <summary>
		///   The Focus event is raised when the control is focused.
		/// <p>Focus(sender, eventArgs)</p>
		/// <p>Arguments have the following properties:</p>
		/// <dl>
		///     <dt>sender</dt>
		///     <dd>Type: 
		///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
		///     <dd>The WebDropDown control instance invoking the event.</dd>
		///     <dt>eventArgs</dt>
		///     <dd>Type: DropDownControlEventArgs</dd>
		///     <dd>Holds the control instance.</dd>
		/// </dl>
		/// </summary>
		[LocalizedDescription("LD_DD_CE_Focus")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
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
		#endregion

		#region Blur
		/// <summary>
		///   The Blur event is raised when the control is blurred.
		/// <p>Blur(sender, eventArgs)</p>
		/// <p>Arguments have the following properties:</p>
		/// <dl>
		///     <dt>sender</dt>
		///     <dd>Type: 
		///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
		///     <dd>The WebDropDown control instance invoking the event.</dd>
		///     <dt>eventArgs</dt>
		///     <dd>Type: DropDownControlEventArgs</dd>
		///     <dd>Holds the control instance.</dd>
		/// </dl>
		/// </summary>
		[LocalizedDescription("LD_DD_CE_Blur")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
		[SwitchToDesignView(true)]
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
		#endregion

        #region InputKeyDown
        /// <summary>
        ///  The InputKeyDown event is fired when a keyboard button is pressed while the input has focus.
        /// <p>InputKeyDown(sender, eventArgs)</p>
        /// <p>Arguments have the following properties:</p>
        /// <dl>
        ///     <dt>sender</dt>
        ///     <dd>Type: 
        ///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
        ///     <dd>The WebDropDown control instance invoking the event.</dd>
        ///     <dt>eventArgs</dt>
        ///     <dd>Type: DropDownControlEventArgs</dd>
        ///     <dd>Holds the ListItem instance and the mouseEvent object.</dd>
        /// </dl>
        /// </summary>
        [LocalizedDescription("LD_DD_CE_InputKeyDown")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        public string InputKeyDown
        {
            get
            {
                return this.GetProperty(InputKeyDownID);
            }
            set
            {
                this.SetProperty(InputKeyDownID, value);
            }
        }
        #endregion

        #region InputKeyUp
        /// <summary>
        ///  The InputKeyUp event is fired when a keyboard key is released while the input has focus.
        /// <p>InputKeyUp(sender, eventArgs)</p>
        /// <p>Arguments have the following properties:</p>
        /// <dl>
        ///     <dt>sender</dt>
        ///     <dd>Type: 
        ///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
        ///     <dd>The WebDropDown control instance invoking the event.</dd>
        ///     <dt>eventArgs</dt>
        ///     <dd>Type: DropDownControlEventArgs</dd>
        ///     <dd>Holds the ListItem instance and the mouseEvent object.</dd>
        /// </dl>
        /// </summary>
        [LocalizedDescription("LD_DD_CE_InputKeyUp")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        public string InputKeyUp
        {
            get
            {
                return this.GetProperty(InputKeyUpID);
            }
            set
            {
                this.SetProperty(InputKeyUpID, value);
            }
        }
        #endregion

        #region SelectionChanging
        /// <summary>
        ///   The SelectionChanging event is raised when the selected items are about to be changed.
        /// <p>SelectionChanging(sender, eventArgs)</p>
        /// <p>Arguments have the following properties:</p>
        /// <dl>
        ///     <dt>sender</dt>
        ///     <dd>Type: 
        ///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
        ///     <dd>The WebDropDown control instance invoking the event.</dd>
        ///     <dt>eventArgs</dt>
        ///     <dd>Type: DropDownSelectionEventArgs</dd>
        ///     <dd>Holds the old and the new selection.</dd>
        /// </dl>
        /// </summary>
        [LocalizedDescription("LD_DD_CE_SelectionChanging")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs" })]
        [SwitchToDesignView(true)]
        public string SelectionChanging
        {
            get
            {
                return this.GetProperty(SelectionChangingID);
            }
            set
            {
                // SelectionChanging uses slot 10. Only SelectionChanged (slot 11) is mapped to a
                // post-back flag. The "changing" event never posts back by itself.
                this.SetProperty(SelectionChangingID, value);
            }
        }
        #endregion

        #region SelectionChanged
        /// <summary>
        ///   The SelectionChanged event is raised when the selected items have been changed.
        /// <p>SelectionChanged(sender, eventArgs)</p>
        /// <p>Arguments have the following properties:</p>
        /// <dl>
        ///     <dt>sender</dt>
        ///     <dd>Type: 
        ///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
        ///     <dd>The WebDropDown control instance invoking the event.</dd>
        ///     <dt>eventArgs</dt>
        ///     <dd>Type: DropDownSelectionEventArgs</dd>
        ///     <dd>Holds the old and the new selection.</dd>
        /// </dl>
        /// </summary>
        [LocalizedDescription("LD_DD_CE_SelectionChanged")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs" })]
        [SwitchToDesignView(true)]
        public string SelectionChanged
        {
            get
            {
                return this.GetProperty(SelectionChangedID);
            }
            set
            {
                // Slot 11 is the only index besides ValueChangedID that PostBackAction maps to a
                // flag on the owner.
                this.SetProperty(SelectionChangedID, value);
            }
        }
        #endregion

        #region DropDownClosing
        /// <summary>
        ///   The DropDownClosing event is raised when the drop down container is about
        ///   to be closed but has not yet closed.
        /// <p>DropDownClosing(sender, eventArgs)</p>
        /// <p>Arguments have the following properties:</p>
        /// <dl>
        ///     <dt>sender</dt>
        ///     <dd>Type: 
        ///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
        ///     <dd>The WebDropDown control instance invoking the event.</dd>
        ///     <dt>eventArgs</dt>
        ///     <dd>Type: DropDownContainerEventArgs</dd>
        ///     <dd>Holds the HtmlElement representing the container.</dd>
        /// </dl>
        /// </summary>
        [LocalizedDescription("LD_DD_CE_DropDownClosing")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" })]
        [SwitchToDesignView(true)]
        public string DropDownClosing
        {
            get
            {
                return this.GetProperty(DropDownClosingID);
            }
            set
            {
                this.SetProperty(DropDownClosingID, value);
            }
        }
        #endregion

        #region DropDownOpening
        /// <summary>
        ///   The DropDownOpening event is raised when the drop down container is about
        ///   to be opened but has not yet opened.
        /// <p>DropDownOpening(sender, eventArgs)</p>
        /// <p>Arguments have the following properties:</p>
        /// <dl>
        ///     <dt>sender</dt>
        ///     <dd>Type: 
        ///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
        ///     <dd>The WebDropDown control instance invoking the event.</dd>
        ///     <dt>eventArgs</dt>
        ///     <dd>Type: DropDownContainerEventArgs</dd>
        ///     <dd>Holds the HtmlElement representing the container.</dd>
        /// </dl>
        /// </summary>
        [LocalizedDescription("LD_DD_CE_DropDownOpening")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" })]
        [SwitchToDesignView(true)]
        public string DropDownOpening
        {
            get
            {
                return this.GetProperty(DropDownOpeningID);
            }
            set
            {
                this.SetProperty(DropDownOpeningID, value);
            }
        }
        #endregion

        #region DropDownClosed
        /// <summary>
        ///   The DropDownClosed event is raised when the drop down container is already
        ///   closed.
        /// <p>DropDownClosed(sender, eventArgs)</p>
        /// <p>Arguments have the following properties:</p>
        /// <dl>
        ///     <dt>sender</dt>
        ///     <dd>Type: 
        ///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
        ///     <dd>The WebDropDown control instance invoking the event.</dd>
        ///     <dt>eventArgs</dt>
        ///     <dd>Type: DropDownContainerEventArgs</dd>
        ///     <dd>Holds the HtmlElement representing the container.</dd>
        /// </dl>
        /// </summary>
        [LocalizedDescription("LD_DD_CE_DropDownClosed")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" })]
        [SwitchToDesignView(true)]
        public string DropDownClosed
        {
            get
            {
                return this.GetProperty(DropDownClosedID);
            }
            set
            {
                this.SetProperty(DropDownClosedID, value);
            }
        }
        #endregion

        #region DropDownOpened
        /// <summary>
        ///   The DropDownOpened event is raised when the drop down container is already
        ///   opened.
        /// <p>DropDownOpened(sender, eventArgs)</p>
        /// <p>Arguments have the following properties:</p>
        /// <dl>
        ///     <dt>sender</dt>
        ///     <dd>Type: 
        ///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
        ///     <dd>The WebDropDown control instance invoking the event.</dd>
        ///     <dt>eventArgs</dt>
        ///     <dd>Type: DropDownContainerEventArgs</dd>
        ///     <dd>Holds the HtmlElement representing the container.</dd>
        /// </dl>
        /// </summary>
        [LocalizedDescription("LD_DD_CE_DropDownOpened")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" })]
        [SwitchToDesignView(true)]
        public string DropDownOpened
        {
            get
            {
                return this.GetProperty(DropDownOpenedID);
            }
            set
            {
                this.SetProperty(DropDownOpenedID, value);
            }
        }
        #endregion

        #region ItemsRequested
        /// <summary>
        /// The ItemsRequested event is raised when the WebDropDown requires but cannot find
        /// all items which are suitable for an AutoFilter operation.
        /// <p>ItemsRequested(sender, eventArgs)</p>
        /// <p>Arguments have the following properties:</p>
        /// <dl>
        ///     <dt>sender</dt>
        ///     <dd>Type: 
        ///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
        ///     <dd>The WebDropDown control instance invoking the event.</dd>
        ///     <dt>eventArgs</dt>
        ///     <dd>Type: DropDownControlEventArgs</dd>
        ///     <dd>Holds the control instance.</dd>
        /// </dl>
        /// </summary>
        [LocalizedDescription("LD_DD_CE_ItemsRequested")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        public string ItemsRequested
        {
            get
            {
                return this.GetProperty(ItemsRequestedID);
            }
            set
            {
                this.SetProperty(ItemsRequestedID, value);
            }
        }
        #endregion

        #region AutoFilterStarted
        /// <summary>
        /// The AutoFilterStarted event is raised after the AutoFilter logic has finished.
        /// <p>AutoFilterStarted(sender, eventArgs)</p>
        /// <p>Arguments have the following properties:</p>
        /// <dl>
        ///     <dt>sender</dt>
        ///     <dd>Type: 
        ///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
        ///     <dd>The WebDropDown control instance invoking the event.</dd>
        ///     <dt>eventArgs</dt>
        ///     <dd>Type: DropDownEditEventArgs</dd>
        ///     <dd>Holds the old and the new value.</dd>
        /// </dl>
        /// </summary>
        [LocalizedDescription("LD_DD_CE_AutoFilterStarted")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" })]
        [SwitchToDesignView(true)]
        public string AutoFilterStarted
        {
            get
            {
                // Slot 15 is AutoFilterStarted. It comes before AutoFilterStarting (16) because
                // that is the order in _namesLocal, not the order in which the events fire.
                return this.GetProperty(AutoFilterStartedID);
            }
            set
            {
                this.SetProperty(AutoFilterStartedID, value);
            }
        }
        #endregion

        #region AutoFilterStarting
        /// <summary>
        /// The AutoFilterStarting event is raised before the AutoFilter logic begins.
        /// <p>AutoFilterStarting(sender, eventArgs)</p>
        /// <p>Arguments have the following properties:</p>
        /// <dl>
        ///     <dt>sender</dt>
        ///     <dd>Type: 
        ///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
        ///     <dd>The WebDropDown control instance invoking the event.</dd>
        ///     <dt>eventArgs</dt>
        ///     <dd>Type: DropDownEditEventArgs</dd>
        ///     <dd>Holds the old and the new value.</dd>
        /// </dl>
        /// </summary>
        [LocalizedDescription("LD_DD_CE_AutoFilterStarting")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" })]
        [SwitchToDesignView(true)]
        public string AutoFilterStarting
        {
            get
            {
                return this.GetProperty(AutoFilterStartingID);
            }
            set
            {
                this.SetProperty(AutoFilterStartingID, value);
            }
        }
        #endregion

        #region InputMouseDown
        /// <summary>
        ///  The InputMouseDown event is fired when a mouse button is pressed with the pointer over the control input.
        /// <p>InputMouseDown(sender, eventArgs)</p>
        /// <p>Arguments have the following properties:</p>
        /// <dl>
        ///     <dt>sender</dt>
        ///     <dd>Type: 
        ///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
        ///     <dd>The WebDropDown control instance invoking the event.</dd>
        ///     <dt>eventArgs</dt>
        ///     <dd>Type: DropDownControlEventArgs</dd>
        ///     <dd>Holds the ListItem instance and the mouseEvent object.</dd>
        /// </dl>
        /// </summary>
        [LocalizedDescription("LD_DD_CE_InputMouseDown")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        public string InputMouseDown
        {
            get
            {
                return this.GetProperty(InputMouseDownID);
            }
            set
            {
                this.SetProperty(InputMouseDownID, value);
            }
        }
        #endregion

        #region InputMouseOut
        /// <summary>
        ///   The InputMouseOut event is raised when the mouse pointer moves away from over a control input.
        /// <p>InputMouseOut(sender, eventArgs)</p>
        /// <p>Arguments have the following properties:</p>
        /// <dl>
        ///     <dt>sender</dt>
        ///     <dd>Type: 
        ///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
        ///     <dd>The WebDropDown control instance invoking the event.</dd>
        ///     <dt>eventArgs</dt>
        ///     <dd>Type: DropDownControlEventArgs</dd>
        ///     <dd>Holds the ListItem instance and the mouseEvent object.</dd>
        /// </dl>
        /// </summary>
        [LocalizedDescription("LD_DD_CE_InputMouseOut")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        public string InputMouseOut
        {
            get
            {
                return this.GetProperty(InputMouseOutID);
            }
            set
            {
                this.SetProperty(InputMouseOutID, value);
            }
        }
        #endregion

        #region InputMouseOver
        /// <summary>
        ///   The InputMouseOver event is raised when the mouse pointer moves on top of a control input.
        /// <p>InputMouseOver(sender, eventArgs)</p>
        /// <p>Arguments have the following properties:</p>
        /// <dl>
        ///     <dt>sender</dt>
        ///     <dd>Type: 
        ///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
        ///     <dd>The WebDropDown control instance invoking the event.</dd>
        ///     <dt>eventArgs</dt>
        ///     <dd>Type: DropDownControlEventArgs</dd>
        ///     <dd>Holds the ListItem instance and the mouseEvent object.</dd>
        /// </dl>
        /// </summary>
        [LocalizedDescription("LD_DD_CE_InputMouseOver")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        public string InputMouseOver
        {
            get
            {
                return this.GetProperty(InputMouseOverID);
            }
            set
            {
                this.SetProperty(InputMouseOverID, value);
            }
        }
        #endregion

        #region ItemAdded
        /// <summary>
        ///  The ListItemAdded event is fired when a ListItem is about to be added (without affecting the underlying data) 
        /// either in-code by using the Items collection's API or in-markup using our "direct-binding" syntax. 
        /// <p>ItemAdded(sender, eventArgs)</p>
        /// <p>Arguments have the following properties:</p>
        /// <dl>
        ///     <dt>sender</dt>
        ///     <dd>Type: 
        ///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
        ///     <dd>The WebDropDown control instance invoking the event.</dd>
        ///     <dt>eventArgs</dt>
        ///     <dd>Type: DropDownItemEventArgs</dd>
        ///     <dd>Holds the ListItem affected as well as an "owner" reference that allows you to determine what Items collection is being acted upon.</dd>
        /// </dl>
        /// </summary>
        [LocalizedDescription("LD_DD_CE_ItemAdded")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        public string ItemAdded
        {
            get
            {
                return this.GetProperty(ItemAddedID);
            }
            set
            {
                this.SetProperty(ItemAddedID, value);
            }
        }
        #endregion

        #region ItemRemoved
        /// <summary>
        ///  The ListItemRemoved event is fired when a ListItem is about to be removed 
        /// (without affecting the underlying data) either in-code by using the Items collection's API or in-markup using our "direct-binding" syntax. 
        /// <p>ItemRemoved(sender, eventArgs)</p>
        /// <p>Arguments have the following properties:</p>
        /// <dl>
        ///     <dt>sender</dt>
        ///     <dd>Type: 
        ///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
        ///     <dd>The WebDropDown control instance invoking the event.</dd>
        ///     <dt>eventArgs</dt>
        ///     <dd>Type: DropDownItemEventArgs</dd>
        ///     <dd>Holds the ListItem affected as well as an "owner" reference that allows you to determine what Items collection is being acted upon.</dd>
        /// </dl>
        /// </summary>
        [LocalizedDescription("LD_DD_CE_ItemRemoved")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        public string ItemRemoved
        {
            get
            {
                return this.GetProperty(ItemRemovedID);
            }
            set
            {
                this.SetProperty(ItemRemovedID, value);
            }
        }
        #endregion

        #region ItemInserted
        /// <summary>
        ///  The ListItemInserted event is fired when a ListItem is about to be inserted  
        /// (without affecting the underlying data) either in-code by using the Items collection's API or in-markup using our "direct-binding" syntax. 
        /// <p>ItemInserted(sender, eventArgs)</p>
        /// <p>Arguments have the following properties:</p>
        /// <dl>
        ///     <dt>sender</dt>
        ///     <dd>Type: 
        ///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
        ///     <dd>The WebDropDown control instance invoking the event.</dd>
        ///     <dt>eventArgs</dt>
        ///     <dd>Type: DropDownItemEventArgs</dd>
        ///     <dd>Holds the ListItem affected as well as an "owner" reference that allows you to determine what Items collection is being acted upon.</dd>
        /// </dl>
        /// </summary>
        [LocalizedDescription("LD_DD_CE_ItemInserted")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        public string ItemInserted
        {
            get
            {
                return this.GetProperty(ItemInsertedID);
            }
            set
            {
                this.SetProperty(ItemInsertedID, value);
            }
        }
        #endregion

        #region ActivationChanging
        /// <summary>
        ///   The ActivationChanging event is raised before the WebDropDown control is about to 
        ///   be activated or deactivated.
        /// <p>ActivationChanging(sender, eventArgs)</p>
        /// <p>Arguments have the following properties:</p>
        /// <dl>
        ///     <dt>sender</dt>
        ///     <dd>Type: 
        ///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
        ///     <dd>The WebDropDown control instance invoking the event.</dd>
        ///     <dt>eventArgs</dt>
        ///     <dd>Type: DropDownActivationEventArgs</dd>
        ///     <dd>Holds the new value for active property.</dd>
        /// </dl>
        /// </summary>
        [LocalizedDescription("LD_DD_CE_ActivationChanging")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs" })]
        [SwitchToDesignView(true)]
        public string ActivationChanging
        {
            get
            {
                return this.GetProperty(ActivationChangingID);
            }
            set
            {
                this.SetProperty(ActivationChangingID, value);
            }
        }
        #endregion

        #region ActivationChanged
        /// <summary>
        /// The ActivationChanged event is raised after the WebDropDown control is actual
        /// activated or deactivated.
        /// <p>ActivationChanged(sender, eventArgs)</p>
        /// <p>Arguments have the following properties:</p>
        /// <dl>
        ///     <dt>sender</dt>
        ///     <dd>Type: 
        ///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
        ///     <dd>The WebDropDown control instance invoking the event.</dd>
        ///     <dt>eventArgs</dt>
        ///     <dd>Type: DropDownActivationEventArgs</dd>
        ///     <dd>Holds the new value for active property.</dd>
        /// </dl>
        /// </summary>
        [LocalizedDescription("LD_DD_CE_ActivationChanged")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs" })]
        [SwitchToDesignView(true)]
        public string ActivationChanged
        {
            get
            {
                return this.GetProperty(ActivationChangedID);
            }
            set
            {
                this.SetProperty(ActivationChangedID, value);
            }
        }
        #endregion

        #region DataBinding
        /// <summary>
        ///  The DataBinding event is fired just before the WebDropDown control is bound to the datasource. 
        /// But by that time all the property values have been set on the control. 
        /// So, this event provides the last and final opportunity to manipulate the control as needed. 
        /// <p>DataBinding(sender, eventArgs)</p>
        /// <p>Arguments have the following properties:</p>
        /// <dl>
        ///     <dt>sender</dt>
        ///     <dd>Type: 
        ///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
        ///     <dd>The WebDropDown control instance invoking the event.</dd>
        ///     <dt>eventArgs</dt>
        ///     <dd>Type: DropDownControlEventArgs</dd>
        ///     <dd>Holds the control instance.</dd>
        /// </dl>
        /// </summary>
        [LocalizedDescription("LD_DD_CE_DataBinding")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        public string DataBinding
        {
            get
            {
                return this.GetProperty(DataBindingID);
            }
            set
            {
                this.SetProperty(DataBindingID, value);
            }
        }
        #endregion

        #region DataBound
        /// <summary>
        ///   The DataBound event is raised when the WebDropDown control is bound to its
        ///   data source and all items are added to the Items collection.
        /// <p>DataBound(sender, eventArgs)</p>
        /// <p>Arguments have the following properties:</p>
        /// <dl>
        ///     <dt>sender</dt>
        ///     <dd>Type: 
        ///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
        ///     <dd>The WebDropDown control instance invoking the event.</dd>
        ///     <dt>eventArgs</dt>
        ///     <dd>Type: DropDownControlEventArgs</dd>
        ///     <dd>Holds the control instance.</dd>
        /// </dl>
        /// </summary>
        [LocalizedDescription("LD_DD_CE_DataBound")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        public string DataBound
        {
            get
            {
                return this.GetProperty(DataBoundID);
            }
            set
            {
                this.SetProperty(DataBoundID, value);
            }
        }
        #endregion

        #region ItemRendering
        /// <summary>
        /// The ItemRendering event is raised before a WebDropDown item is rendered.
        /// <p>ItemRendering(sender, eventArgs)</p>
        /// <p>Arguments have the following properties:</p>
        /// <dl>
        ///     <dt>sender</dt>
        ///     <dd>Type: 
        ///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
        ///     <dd>The WebDropDown control instance invoking the event.</dd>
        ///     <dt>eventArgs</dt>
        ///     <dd>Type: DropDownItemEventArgs</dd>
        ///     <dd>Holds the ListItem instance which is going to be rendered.</dd>
        /// </dl>
        /// </summary>
        [LocalizedDescription("LD_DD_CE_ItemRendering")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        public string ItemRendering
        {
            get
            {
                return this.GetProperty(ItemRenderingID);
            }
            set
            {
                this.SetProperty(ItemRenderingID, value);
            }
        }
        #endregion

        #region ItemRendered
        /// <summary>
        /// The ItemRendered event is raised after a WebDropDown item is rendered.
        /// <p>ItemRendered(sender, eventArgs)</p>
        /// <p>Arguments have the following properties:</p>
        /// <dl>
        ///     <dt>sender</dt>
        ///     <dd>Type: 
        ///         <see cref="Infragistics.Web.UI.WebDropDown">WebDropDown</see></dd>
        ///     <dd>The WebDropDown control instance invoking the event.</dd>
        ///     <dt>eventArgs</dt>
        ///     <dd>Type: DropDownItemEventArgs</dd>
        ///     <dd>Holds the ListItem instance which has been rendered.</dd>
        /// </dl>
        /// </summary>
        [LocalizedDescription("LD_DD_CE_ItemRendered")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        public string ItemRendered
        {
            get
            {
                return this.GetProperty(ItemRenderedID);
            }
            set
            {
                this.SetProperty(ItemRenderedID, value);
            }
        }
        #endregion

        #endregion

        #region Base class overrides

        /// <summary>
        /// Decides, for an index into the full name list, whether the client event sends the page
        /// back to the server. Only two indexes can post back: ValueChangedID (7) and
        /// SelectionChangedID (11). Every other index, including all the base class indexes below
        /// 3, returns Off. An index outside the range also returns Off and does not throw.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // This check must stay before the flag lookup. When AutoPostBack is true on the owner,
            // ValueChanged always posts back, whatever AutoPostBackFlags.ValueChanged says. For
            // example, AutoPostBack = true with the ValueChanged flag set to Off still gives On.
            // SelectionChanged is not affected by AutoPostBack and always follows its own flag.
            if (this._dropDown.AutoPostBack && indexOfClientEventName == ValueChangedID)
                return AutoPostBackFlag.On;
            // This is reached for index 7 only when AutoPostBack is false, so the per-event flag
            // decides. The flag's value is returned as it is, so any AutoPostBackFlag value set on
            // the owner passes through unchanged.
            if (indexOfClientEventName == ValueChangedID)
                return this._dropDown.AutoPostBackFlags.ValueChanged;
            else if (indexOfClientEventName == SelectionChangedID)
                return this._dropDown.AutoPostBackFlags.SelectionChanged;
            else
                return AutoPostBackFlag.Off;
        }

        #endregion
    }
}
