/*
 * Exposes each client-side event of a WebDropDown as a string property holding the name of a
 * client handler, and decides which of those events cause a postback. Each property reads and
 * writes its handler name through the base class's GetProperty and SetProperty, keyed by a private
 * integer ID from 3 to 28. The constructor registers the matching event names with the base class
 * and keeps the owning dropdown. PostBackAction later reads that dropdown's AutoPostBack and
 * AutoPostBackFlags settings to return an AutoPostBackFlag for each event. Only ValueChanged and
 * SelectionChanged can be made to post back; every other event gets Off.
 */
using System;
using Infragistics.Web.UI.Framework;
using System.Web.UI;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Infragistics.Web.UI.ListControls
{
    /// <summary>
    /// Holds one handler-name string per dropdown client event. The constructor is protected
    /// internal, so instances come from inside the assembly or from a derived class, always with
    /// the owning WebDropDown passed in.
    /// </summary>
    public class DropDownClientEvents : ClientEventsBase
    {

        #region Members
        /// <summary>
        /// Property slots used as keys by GetProperty and SetProperty, and compared directly
        /// against the index passed to PostBackAction. They run from 3 to 28 without gaps, one per
        /// event, and each must stay unique, or two properties would read and write the same stored
        /// handler.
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
        /// <summary>
        /// Count of events declared here: IDs 3 through 28 give 28 - 3 + 1 = 26, which is also the
        /// length of _namesLocal.
        /// </summary>
        private const int NumberOfPropertiesLocal = 26;
        /// <summary>
        /// One past the highest ID used here, 28 + 1 = 29; being protected, it is visible to
        /// derived classes.
        /// </summary>
        protected const int NumberOfProperties = 29;
        /// <summary>
        /// Event names in the same order as the ID constants: index 0 is ItemMouseDown (ID 3) and
        /// index 25 is ActivationChanged (ID 28), so each name sits at its ID minus 3. Any event
        /// added or reordered here has to be matched in the constants, and the reverse.
        /// </summary>
        private static string[] _namesLocal = new string[] { 
                "ItemMouseDown", "ItemMouseOut", "ItemMouseOver", "ValueChanging", "ValueChanged", "Focus", "Blur",
                "SelectionChanging", "SelectionChanged", "DropDownClosing", "DropDownOpening", "ItemsRequested",
                "AutoFilterStarted", "AutoFilterStarting", "DropDownClosed", "DropDownOpened",
                "InputMouseDown", "InputMouseOut", "InputMouseOver", "InputKeyDown", "InputKeyUp",
                "ItemAdded", "ItemRemoved", "ItemInserted", "ActivationChanging", "ActivationChanged"
            };
        /// <summary>
        /// Owner passed to the constructor. PostBackAction reads its AutoPostBack and
        /// AutoPostBackFlags, so it has to be non-null by the time postback behaviour is asked for.
        /// </summary>
        private WebDropDown _dropDown;
        #endregion 

        #region Constructor
        /// <summary>
        /// Creates a new instance of the client events
        /// </summary>
        /// <param name="owner">The owner of the client events</param>
        /// <param name="trackViewState">If true, the client side events will save their state in ViewState.</param>
        protected internal DropDownClientEvents(WebDropDown owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            // Each instance passes the same shared static array. Nothing in this class modifies
            // the array, so every instance registers the same 26 names.
            this.AddNames( _namesLocal ); //note; add our client events to the parent client events.
            // Kept typed as WebDropDown so that PostBackAction can reach the dropdown-specific
            // AutoPostBack settings without a cast.
            this._dropDown = owner;
        }
        #endregion

        #region Base class overrides

        #region Client Events

        /// <summary>
        /// Gets/Sets the client-side handler of the ItemMouseDown event.
        /// </summary>
        /// <value>A string containing the name of the client-side handler.</value>
        [LocalizedDescription("LD_DD_CE_ItemMouseDown")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ItemMouseDown
        {
            // Returns the stored handler name. DefaultValue("") tells the designer that an empty
            // string is the default, so only a non-empty handler name counts as a change when
            // properties are serialized.
            get { return this.GetProperty(ItemMouseDownID); }
            // Stores the value under ItemMouseDownID (3). Every property below follows the same
            // ID-keyed pattern, so giving two properties the same ID would make them overwrite
            // each other.
            set { this.SetProperty(ItemMouseDownID, value); }
        }

        /// <summary>
        /// Handler for ID 4. The designer is told that the client handler receives the dropdown as
        /// sender and a DropDownControlEventArgs, as the other item and input mouse events do.
        /// </summary>
        [LocalizedDescription("LD_DD_CE_ItemMouseOut")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ItemMouseOut
        {
            get { return this.GetProperty(ItemMouseOutID); }
            set { this.SetProperty(ItemMouseOutID, value); }
        }

        /// <summary>
        /// ID 5, the third item mouse event. It uses the same sender and DropDownControlEventArgs
        /// pair as ItemMouseDown and ItemMouseOut.
        /// </summary>
        [LocalizedDescription("LD_DD_CE_ItemMouseOver")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ItemMouseOver
        {
            get { return this.GetProperty(ItemMouseOverID); }
            set { this.SetProperty(ItemMouseOverID, value); }
        }

        /// <summary>
        /// ID 6. Unlike the mouse events, its declared client argument is DropDownEditEventArgs,
        /// the type it shares with ValueChanged, AutoFilterStarting and AutoFilterStarted.
        /// </summary>
        [LocalizedDescription("LD_DD_CE_ValueChanging")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ValueChanging
        {
            get { return this.GetProperty( ValueChangingID ); }
            set { this.SetProperty( ValueChangingID, value ); }
        }

        /// <summary>
        /// ID 7, the only event that PostBackAction can switch on through either AutoPostBack or
        /// AutoPostBackFlags.ValueChanged. Its handler name is stored the same way as every other
        /// event's.
        /// </summary>
        [LocalizedDescription("LD_DD_CE_ValueChanged")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ValueChanged
        {
            get { return this.GetProperty( ValueChangedID ); }
            set { this.SetProperty( ValueChangedID, value ); }
        }

        /// <summary>
        /// ID 8. NotifyParentProperty(true) appears on every event property here, so a designer
        /// change to this value also marks the owning property as changed.
        /// </summary>
        [LocalizedDescription("LD_DD_CE_Focus")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string Focus
        {
            get { return this.GetProperty( FocusID ); }
            set { this.SetProperty( FocusID, value ); }
        }

        /// <summary>
        /// ID 9, paired with Focus; both declare DropDownControlEventArgs as their client argument.
        /// </summary>
        [LocalizedDescription("LD_DD_CE_Blur")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string Blur
        {
            get { return this.GetProperty( BlurID ); }
            set { this.SetProperty( BlurID, value ); }
        }

        /// <summary>
        /// ID 22. Declaration order differs from ID order here: InputKeyDown is declared before
        /// SelectionChanging, which has ID 10. This is harmless, because storage and postback
        /// decisions go only by ID.
        /// </summary>
        [LocalizedDescription("LD_DD_CE_InputKeyDown")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string InputKeyDown
        {
            get { return this.GetProperty( InputKeyDownID ); }
            set { this.SetProperty( InputKeyDownID, value ); }
        }

        /// <summary>
        /// ID 23, the key-up counterpart of InputKeyDown, with the same DropDownControlEventArgs
        /// argument type.
        /// </summary>
        [LocalizedDescription("LD_DD_CE_InputKeyUp")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string InputKeyUp
        {
            get { return this.GetProperty( InputKeyUpID ); }
            set { this.SetProperty( InputKeyUpID, value ); }
        }

        /// <summary>
        /// ID 10. It declares DropDownSelectionEventArgs, a type used only by this event and by
        /// SelectionChanged.
        /// </summary>
        [LocalizedDescription("LD_DD_CE_SelectionChanging")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string SelectionChanging
        {
            get { return this.GetProperty( SelectionChangingID ); }
            set { this.SetProperty( SelectionChangingID, value ); }
        }

        /// <summary>
        /// ID 11. It is the second of the two events for which PostBackAction can return something
        /// other than Off; its flag comes from AutoPostBackFlags.SelectionChanged.
        /// </summary>
        [LocalizedDescription("LD_DD_CE_SelectionChanged")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string SelectionChanged
        {
            get { return this.GetProperty( SelectionChangedID ); }
            set { this.SetProperty( SelectionChangedID, value ); }
        }

        /// <summary>
        /// ID 12. The four open and close events (IDs 12, 13, 17 and 18) all declare
        /// DropDownContainerEventArgs for their client handler.
        /// </summary>
        [LocalizedDescription("LD_DD_CE_DropDownClosing")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string DropDownClosing
        {
            get { return this.GetProperty( DropDownClosingID ); }
            set { this.SetProperty( DropDownClosingID, value ); }
        }

        /// <summary>
        /// ID 13, the opening counterpart of DropDownClosing. PostBackAction returns Off for it, so
        /// a handler set here never causes a postback by itself.
        /// </summary>
        [LocalizedDescription("LD_DD_CE_DropDownOpening")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string DropDownOpening
        {
            get { return this.GetProperty( DropDownOpeningID ); }
            set { this.SetProperty( DropDownOpeningID, value ); }
        }

        /// <summary>
        /// ID 14. Its declared client argument is the general DropDownControlEventArgs, not an edit
        /// or selection type.
        /// </summary>
        [LocalizedDescription("LD_DD_CE_ItemsRequested")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ItemsRequested
        {
            get { return this.GetProperty(ItemsRequestedID); }
            set { this.SetProperty(ItemsRequestedID, value); }
        }

        /// <summary>
        /// ID 15 is numbered below AutoFilterStarting (16) even though the names suggest starting
        /// comes first. Only the number is used for storage and postback decisions, so this order
        /// has no effect.
        /// </summary>
        [LocalizedDescription("LD_DD_CE_AutoFilterStarted")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string AutoFilterStarted
        {
            get { return this.GetProperty(AutoFilterStartedID); }
            set { this.SetProperty(AutoFilterStartedID, value); }
        }

        /// <summary>
        /// ID 16. It uses DropDownEditEventArgs, like the value events.
        /// </summary>
        [LocalizedDescription("LD_DD_CE_AutoFilterStarting")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string AutoFilterStarting
        {
            get { return this.GetProperty(AutoFilterStartingID); }
            set { this.SetProperty(AutoFilterStartingID, value); }
        }
        /// <summary>
        /// ID 17. It reads back through GetProperty like every other event and declares
        /// DropDownContainerEventArgs for its handler.
        /// </summary>
        [LocalizedDescription("LD_DD_CE_DropDownClosed")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string DropDownClosed
        {
            get { return this.GetProperty(DropDownClosedID); }
            set { this.SetProperty(DropDownClosedID, value); }
        }

        /// <summary>
        /// ID 18, the last of the four container events.
        /// </summary>
        [LocalizedDescription("LD_DD_CE_DropDownOpened")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string DropDownOpened
        {
            get { return this.GetProperty(DropDownOpenedID); }
            set { this.SetProperty(DropDownOpenedID, value); }
        }

        /// <summary>
        /// ID 19. The input mouse events (IDs 19 to 21) mirror the item mouse events (IDs 3 to 5)
        /// but have their own slots, so a handler set for one group does not apply to the other.
        /// </summary>
        [LocalizedDescription("LD_DD_CE_InputMouseDown")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string InputMouseDown
        {
            get { return this.GetProperty(InputMouseDownID); }
            set { this.SetProperty(InputMouseDownID, value); }
        }

        /// <summary>
        /// ID 21, declared before InputMouseOut (20); again, only the ID matters.
        /// </summary>
        [LocalizedDescription("LD_DD_CE_InputMouseOver")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string InputMouseOver
        {
            get { return this.GetProperty(InputMouseOverID); }
            set { this.SetProperty(InputMouseOverID, value); }
        }

        /// <summary>
        /// ID 20, the mouse-out event for the input area, stored separately from ItemMouseOut (4).
        /// </summary>
        [LocalizedDescription("LD_DD_CE_InputMouseOut")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string InputMouseOut
        {
            get { return this.GetProperty(InputMouseOutID); }
            set { this.SetProperty(InputMouseOutID, value); }
        }

        /// <summary>
        /// ID 24. The item collection events (IDs 24 to 26) all declare DropDownControlEventArgs.
        /// </summary>
        [LocalizedDescription("LD_DD_CE_ItemAdded")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ItemAdded
        {
            get { return this.GetProperty(ItemAddedID); }
            set { this.SetProperty(ItemAddedID, value); }
        }

        /// <summary>
        /// ID 25, stored in its own slot, so a removal handler is independent of the add and insert
        /// handlers.
        /// </summary>
        [LocalizedDescription("LD_DD_CE_ItemRemoved")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ItemRemoved
        {
            get { return this.GetProperty(ItemRemovedID); }
            set { this.SetProperty(ItemRemovedID, value); }
        }

        /// <summary>
        /// ID 26, kept apart from ItemAdded (24) so that inserting and appending can have different
        /// handlers.
        /// </summary>
        [LocalizedDescription("LD_DD_CE_ItemInserted")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ItemInserted
        {
            get { return this.GetProperty(ItemInsertedID); }
            set { this.SetProperty(ItemInsertedID, value); }
        }

        /// <summary>
        /// ID 27. It declares DropDownActivationEventArgs, a type shared only with
        /// ActivationChanged.
        /// </summary>
        [LocalizedDescription("LD_DD_CE_ActivationChanging")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ActivationChanging
        {
            get { return this.GetProperty(ActivationChangingID); }
            set { this.SetProperty(ActivationChangingID, value); }
        }

        /// <summary>
        /// ID 28, the highest local ID; NumberOfProperties is one above it.
        /// </summary>
        [LocalizedDescription("LD_DD_CE_ActivationChanged")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ActivationChanged
        {
            get { return this.GetProperty(ActivationChangedID); }
            set { this.SetProperty(ActivationChangedID, value); }
        }
        #endregion

        #region PostBackAction
        /// <summary>
        /// Determines what should happen when the event is raised (i.e. posted back, etc...)
        /// </summary>
        /// <param name="indexOfClientEventName"></param>
        /// <returns></returns>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // if autopostback is enabled on the control, the ValueChanged event posts back.
            if (_dropDown.AutoPostBack && indexOfClientEventName == ValueChangedID)
                return AutoPostBackFlag.On;

            // ValueChanged reaches this line only when AutoPostBack is false, so the per-event
            // flag decides. For example, with AutoPostBack false the method returns whatever
            // AutoPostBackFlags.ValueChanged holds; with AutoPostBack true the check above has
            // already returned On, whatever that flag holds.
            if (indexOfClientEventName == ValueChangedID)
                return _dropDown.AutoPostBackFlags.ValueChanged;

            // Selection changes ignore AutoPostBack completely: index 11 always returns
            // AutoPostBackFlags.SelectionChanged, even when AutoPostBack is true.
            if (indexOfClientEventName == SelectionChangedID)
                return _dropDown.AutoPostBackFlags.SelectionChanged;

            // Every other index falls through to Off, including IDs 3 to 28 apart from 7 and 11
            // and any index not defined here. For example, DropDownOpening (13) never posts back
            // through this method.
            return AutoPostBackFlag.Off;
        }
        #endregion

        #endregion
    }
}
