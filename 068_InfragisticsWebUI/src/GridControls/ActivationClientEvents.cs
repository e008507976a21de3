/*
 * Holds the client-side handler settings for the grid's two cell-activation events and decides
 * whether each event posts back to the server. Each handler string lives in a numbered slot that
 * is read and written through the base class's GetProperty and SetProperty. The constructor
 * appends the local event names with AddNames so that slots 3 and 4 line up with them.
 * PostBackAction picks the postback mode for ActiveCellChanged from the Activation object's flag
 * and the grid's EnableAjax setting, and passes every other index to the base class.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Drawing.Design;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls {
    public class ActivationClientEvents : BehaviorClientEventsBase {
        /// <summary>
        /// Number of events defined in this parent class
        /// </summary>
        private const int NumberOfPropertiesLocal = 2;
        /// <summary>
        /// Total number of client events defined
        /// </summary>
        protected const int NumberOfProperties = NumberOfPropertiesLocal + 3; // see following list 

        // event arguments names
        private static string[] _namesLocal = new string[] {
            "ActiveCellChanging"
            , "ActiveCellChanged" };

        // position in the list of client event names
        private const int ActiveCellChangingID = 3;
        /// <summary>
        /// Slots 3 and 4 come right after indices 0 to 2, which are the three inherited events
        /// counted in NumberOfProperties, and they follow the order of _namesLocal.
        /// </summary>
        private const int ActiveCellChangedID = 4;

        // reference back to parent object
        private Activation _activation;

        public ActivationClientEvents(WebDataGrid owner, Activation activation, bool trackViewState)
            : base(owner, trackViewState) {
            // The names are added before _activation is stored, so nothing that reads Grid can run
            // during base construction.
            AddNames(_namesLocal);
            _activation = activation;
        }
        /// <summary>
        /// The grid is reached through the Activation object rather than the owner passed to the
        /// base constructor.
        /// </summary>
        private WebDataGrid Grid {
            get {
                return _activation.Grid;
            }
        }
        /// <summary>
        /// Client-side event that fires when active cell changes
        /// </summary> 
        [LocalizedDescription("LD_CV_ActiveCellChanging"), NotifyParentPropertyAttribute(true),
        Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
        ClientSideEventArguments(new string[] {
            "sender", "Infragistics.Web.UI.WebDataGrid",
            "eventArgs", "Infragistics.Web.UI.ActiveCellChangingEventArgs" }),
        SwitchToDesignView(true), DefaultValue("")]
        public string ActiveCellChanging {
            get {
                return GetProperty(ActiveCellChangingID);
            }
            set {
                SetProperty(ActiveCellChangingID, value);
            }
        }

        /// <summary>
        /// Client-side event that fires when active cell changed
        /// </summary> 
        [LocalizedDescription("LD_CV_ActiveCellChanged"), NotifyParentPropertyAttribute(true),
        Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
        ClientSideEventArguments(new string[] {
            "sender", "Infragistics.Web.UI.WebDataGrid",
            "eventArgs", "Infragistics.Web.UI.ActiveCellChangedEventArgs" }),
        SwitchToDesignView(true), DefaultValue("")]
        public string ActiveCellChanged {
            get {
                return GetProperty(ActiveCellChangedID);
            }
            set {
                SetProperty(ActiveCellChangedID, value);
            }
        }

        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName) {
            switch (indexOfClientEventName) {
                case ActiveCellChangedID:
                    // For example, a false flag gives Off whatever EnableAjax is set to; a true
                    // flag gives On when EnableAjax is false and Async when it is true.
                    if (_activation.AutoPostBackFlags.ActiveCellChanged == false) {
                        return AutoPostBackFlag.Off;
                    }
                    if (!Grid.EnableAjax)
                        return AutoPostBackFlag.On;
                    else
                        return AutoPostBackFlag.Async;
            }
            // ActiveCellChanging has no case here, so its postback mode, like that of the
            // inherited events, comes from the base class.
            return base.PostBackAction(indexOfClientEventName);
        }
    }
}
