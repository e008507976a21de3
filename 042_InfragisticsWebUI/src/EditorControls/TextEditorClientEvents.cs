/*
 * Stores the client-side handler settings for a text editor's events and, in a subclass, for a
 * date picker's calendar events. Each string property reads and writes its value through the base
 * class GetProperty and SetProperty under a fixed integer ID, and each constructor registers its
 * own event names with AddNames. The IDs carry on from one class to the next: the text editor uses
 * 3 to 17 and the date picker adds 18 to 21. PostBackAction links two events to the owner's
 * auto-postback flags, and every other event, including all calendar events, reports Off.
 */
using System;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
    #region TextEditorClientEvents

    /// <summary>
    /// Can only be constructed within the assembly or by derived classes; the owner given here is
    /// later cast back to WebTextEditor in PostBackAction.
    /// </summary>
    public class TextEditorClientEvents : Infragistics.Web.UI.Framework.ClientEventsBase
    {
        #region Constructor

        /// <summary>
        /// The base constructor runs first, then this class's fifteen names are registered; a
        /// derived constructor such as DatePickerClientEvents's adds its names after these.
        /// </summary>
        protected internal TextEditorClientEvents(WebTextEditor owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            AddNames(_namesLocal);
        }

        #endregion
        #region IDs

        /// <summary>
        /// The IDs run from 3 to 17 in the same order as the names in _namesLocal, so each ID is 3
        /// plus its name's position: ValueChanging at position 0 gets 3 and CustomButtonClick at
        /// position 14 gets 17. The properties below are declared in a different order, so check
        /// positions against _namesLocal, not against the properties.
        /// </summary>
        private const int ValueChangingID = 3;
        private const int ValueChangedID = 4;
        private const int TextChangedID = 5;
        private const int KeyDownID = 6;
        private const int KeyPressID = 7;
        private const int KeyUpID = 8;
        private const int MouseDownID = 9;
        private const int MouseUpID = 10;
        private const int MouseMoveID = 11;
        private const int MouseOutID = 12;
        private const int FocusID = 13;
        private const int BlurID = 14;
        private const int SpinID = 15;
        private const int InvalidValueID = 16;
        private const int CustomButtonClickID = 17;

        /// <summary>
        /// Matches the fifteen IDs from 3 to 17 and the fifteen entries in _namesLocal.
        /// </summary>
        private const int NumberOfPropertiesLocal = 15;

        /// <summary>
        /// One past the highest ID here: 3 + 15 = 18, which is where DatePickerClientEvents starts
        /// its own IDs.
        /// </summary>
        protected const int NumberOfProperties = 18;

        #endregion //IDs

        #region Public members
        /// <summary>
        /// Handlers receive TextEditorValueChangingEventArgs; stored under ID 3, and PostBackAction
        /// always returns Off for it.
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorValueChangingEventArgs")]
        [LocalizedDescription("LD_TextEditorClientEvents_ValueChanging")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ValueChanging
        {
            get
            {
                return GetProperty(ValueChangingID);
            }            
            set
            {
                SetProperty(ValueChangingID, value);
            }
        }

        /// <summary>
        /// The only value event with a postback setting: for ID 4, PostBackAction returns the
        /// owner's AutoPostBackFlags.ValueChanged.
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorValueChangedEventArgs")]
        [LocalizedDescription("LD_TextEditorClientEvents_ValueChanged")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ValueChanged
        {
            get
            {
                return GetProperty(ValueChangedID);
            }
            set
            {
                SetProperty(ValueChangedID, value);
            }
        }

        /// <summary>
        /// Kept apart from ValueChanged, with its own event args type, and PostBackAction always
        /// returns Off for it.
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorTextChangedEventArgs")]
        [LocalizedDescription("LD_TextEditorClientEvents_TextChanged")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string TextChanged
        {
            get
            {
                return GetProperty(TextChangedID);
            }
            set
            {
                SetProperty(TextChangedID, value);
            }
        }

        /// <summary>
        /// KeyDown and KeyUp share TextEditorKeyEventArgs, while KeyPress declares
        /// TextEditorKeyPressEventArgs.
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorKeyEventArgs")]
        [LocalizedDescription("LD_TextEditorClientEvents_KeyDown")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string KeyDown
        {
            get
            {
                return GetProperty(KeyDownID);
            }
            set
            {
                SetProperty(KeyDownID, value);
            }
        }

        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorKeyPressEventArgs")]
        [LocalizedDescription("LD_TextEditorClientEvents_KeyPress")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string KeyPress
        {
            get
            {
                return GetProperty(KeyPressID);
            }
            set
            {
                SetProperty(KeyPressID, value);
            }
        }

        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorKeyEventArgs")]
        [LocalizedDescription("LD_TextEditorClientEvents_KeyUp")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string KeyUp
        {
            get
            {
                return GetProperty(KeyUpID);
            }
            set
            {
                SetProperty(KeyUpID, value);
            }
        }

        /// <summary>
        /// Focus, Blur, InvalidValueEntered, MouseUp, MouseMove and MouseOut all declare only the
        /// general EventArgs type for their handlers.
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [LocalizedDescription("LD_TextEditorClientEvents_Focus")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string Focus
        {
            get
            {
                return GetProperty(FocusID);
            }
            set
            {
                SetProperty(FocusID, value);
            }
        }

        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [LocalizedDescription("LD_TextEditorClientEvents_Blur")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string Blur
        {
            get
            {
                return GetProperty(BlurID);
            }
            set
            {
                SetProperty(BlurID, value);
            }
        }

        /// <summary>
        /// Handlers receive TextEditorSpinEventArgs; stored under ID 15.
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorSpinEventArgs")]
        [LocalizedDescription("LD_TextEditorClientEvents_Spin")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string Spin
        {
            get
            {
                return GetProperty(SpinID);
            }
            set
            {
                SetProperty(SpinID, value);
            }
        }

        /// <summary>
        /// The property name differs from the name registered in _namesLocal, which is
        /// "InvalidValue"; both refer to ID 16.
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [LocalizedDescription("LD_TextEditorClientEvents_InvalidValue")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string InvalidValueEntered
        {
            get
            {
                return GetProperty(InvalidValueID);
            }
            set
            {
                SetProperty(InvalidValueID, value);
            }
        }

        /// <summary>
        /// Declared with CancelEventArgs, as is CustomButtonClick; none of the other text editor
        /// events here uses that type.
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
        [LocalizedDescription("LD_TextEditorClientEvents_MouseDown")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string MouseDown
        {
            get
            {
                return this.GetProperty(MouseDownID);
            }
            set
            {
                this.SetProperty(MouseDownID, value);
            }
        }

        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [LocalizedDescription("LD_TextEditorClientEvents_MouseUp")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string MouseUp
        {
            get
            {
                return this.GetProperty(MouseUpID);
            }
            set
            {
                this.SetProperty(MouseUpID, value);
            }
        }

        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [LocalizedDescription("LD_TextEditorClientEvents_MouseMove")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string MouseMove
        {
            get
            {
                return this.GetProperty(MouseMoveID);
            }
            set
            {
                this.SetProperty(MouseMoveID, value);
            }
        }

        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [LocalizedDescription("LD_TextEditorClientEvents_MouseOut")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string MouseOut
        {
            get
            {
                return this.GetProperty(MouseOutID);
            }
            set
            {
                this.SetProperty(MouseOutID, value);
            }
        }

        /// <summary>
        /// The highest text editor ID, 17; for it PostBackAction returns the owner's
        /// AutoPostBackFlags.CustomButtonClick.
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
        [LocalizedDescription("LD_TextEditorClientEvents_CustomButton")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string CustomButtonClick
        {
            get
            {
                return this.GetProperty(CustomButtonClickID);
            }
            set
            {
                this.SetProperty(CustomButtonClickID, value);
            }
        }

        #endregion Public members

        #region Protected/Internal Methods

        #region PostBackAction

        /// <summary>
        /// Maps an event ID to its postback behavior. For example, an index of 4 returns the
        /// owner's ValueChanged flag and 17 its CustomButtonClick flag, while 3, 5 through 16 and
        /// the calendar IDs 18 to 21 return AutoPostBackFlag.Off. The comparison uses the same ID
        /// constants as the properties, so the index passed in is the event's ID, not its position
        /// in _namesLocal.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            if (indexOfClientEventName == ValueChangedID)
            {
                // Owner is cast back to WebTextEditor, the type the constructor takes.
                return (Owner as WebTextEditor).AutoPostBackFlags.ValueChanged;
            }
            else if (indexOfClientEventName == CustomButtonClickID)
            {
                return (Owner as WebTextEditor).AutoPostBackFlags.CustomButtonClick;
            }
            else
            {
                return AutoPostBackFlag.Off;
            }
        }

        #endregion //PostBackAction

        #endregion //Protected/Internal Methods

        #region Private Members

        /// <summary>
        /// Static, so all instances share one array, and it is initialized before any constructor
        /// passes it to AddNames. Its order must match the ID constants: entry i goes with ID 3 +
        /// i.
        /// </summary>
        private static string[] _namesLocal = new string[]
										{
											"ValueChanging",
											"ValueChanged",
											"TextChanged",
											"KeyDown",
											"KeyPress",
											"KeyUp",
											"MouseDown",
											"MouseUp",
											"MouseMove",
											"MouseOut",
											"Focus",
											"Blur",
											"Spin",
											"InvalidValue",
											"CustomButtonClick"
											};
        #endregion Private Members


    }
    #endregion TextEditorClientEvents

    #region DatePickerClientEvents

    // Added a DatePickerClientEvents class so we could add new client events specific to the date picker.
    public class DatePickerClientEvents : TextEditorClientEvents
    {
        #region Constructor

        /// <summary>
        /// Runs the text editor constructor first, so the fifteen base names are registered before
        /// these four; the WebDatePicker owner is accepted there as a WebTextEditor.
        /// </summary>
        protected internal DatePickerClientEvents(WebDatePicker owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            AddNames(_namesLocal);
        }

        #endregion

        #region IDs

        /// <summary>
        /// Carry on straight after the base's last ID of 17, in the order of this class's
        /// _namesLocal: CalendarOpening at position 0 is 18 and CalendarAnimationStopped at
        /// position 3 is 21.
        /// </summary>
        private const int CalendarOpeningID = 18;
        private const int CalendarOpenedID = 19;
        private const int CalendarClosedID = 20;
        private const int CalendarAnimationStoppedID = 21;

        /// <summary>
        /// Four IDs, 18 to 21, and four names in _namesLocal.
        /// </summary>
        private const int NumberOfPropertiesLocal = 4;

        /// <summary>
        /// Hides the base constant with new: 18 + 4 = 22, one past CalendarAnimationStoppedID.
        /// Inside TextEditorClientEvents the name NumberOfProperties still means 18.
        /// </summary>
        protected new const int NumberOfProperties = 22;

        #endregion //IDs

        #region Public members
        /// <summary>
        /// Declared with CancelEventArgs; like every calendar event it is not listed in
        /// PostBackAction, so it reports Off.
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDatePicker", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
        [LocalizedDescription("LD_DatePickerClientEvents_CalendarOpening")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string CalendarOpening
        {
            get
            {
                return GetProperty(CalendarOpeningID);
            }
            set
            {
                SetProperty(CalendarOpeningID, value);
            }
        }

        /// <summary>
        /// Handlers receive the general EventArgs type.
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDatePicker", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [LocalizedDescription("LD_DatePickerClientEvents_CalendarOpened")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string CalendarOpened
        {
            get
            {
                return GetProperty(CalendarOpenedID);
            }
            set
            {
                SetProperty(CalendarOpenedID, value);
            }
        }

        /// <summary>
        /// Declares TextEditorValueChangingEventArgs for its handlers, the same type as the text
        /// editor's ValueChanging.
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDatePicker", "eventArgs", "Infragistics.Web.UI.TextEditorValueChangingEventArgs")]
        [LocalizedDescription("LD_DatePickerClientEvents_CalendarClosed")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string CalendarClosed
        {
            get
            {
                return GetProperty(CalendarClosedID);
            }
            set
            {
                SetProperty(CalendarClosedID, value);
            }
        }

        /// <summary>
        /// Handlers receive DatePickerAnimationStoppedEventArgs; 21 is the highest ID in use.
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDatePicker", "eventArgs", "Infragistics.Web.UI.DatePickerAnimationStoppedEventArgs")]
        [LocalizedDescription("LD_DatePickerClientEvents_CalendarAnimationStopped")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string CalendarAnimationStopped
        {
            get
            {
                return GetProperty(CalendarAnimationStoppedID);
            }
            set
            {
                SetProperty(CalendarAnimationStoppedID, value);
            }
        }

        #endregion Public members

        #region Private Members

        /// <summary>
        /// A separate array from the base class's private one of the same name: the base
        /// constructor registers its fifteen entries and this constructor adds these four, entry i
        /// going with ID 18 + i.
        /// </summary>
        private static string[] _namesLocal = new string[]
										{
											"CalendarOpening",
											"CalendarOpened",
											"CalendarClosed",
                                            "CalendarAnimationStopped"
											};
        #endregion Private Members
    }

    #endregion //DatePickerClientEvents
}
