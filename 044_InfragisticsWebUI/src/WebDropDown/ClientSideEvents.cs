/*
 * Holds the script text of client-side event handlers, one string per event, in a lazily created
 * StateBag so the values round-trip through ASP.NET view state. Each handler property reads its
 * own key from the bag and turns a missing entry into an empty string, matching its DefaultValue.
 * The owner drives the IStateManager calls: TrackViewState makes later assignments count as
 * changes, SaveViewState returns the bag's state or null when no bag was ever created, and
 * LoadViewState restores it on postback. Reset and IsDataPossible let the owner clear the handlers
 * or skip work when nothing was set.
 */
namespace Infragistics.WebUI.WebDropDown
{
    using System.ComponentModel;
    using System.Web.UI;
    using Infragistics.WebUI.WebSchedule;
    using Infragistics.WebUI.WebSchedule.Util;
    using System.ComponentModel.Design.Serialization;
    using System.Security.Permissions;

    /// <summary>
    ///     Holds all events
    /// </summary>
    public class ClientSideEvents : IStateManager
    {
        /// <summary>
        /// Assembly-qualified type name passed to EditorAttribute as a string, so the editor type
        /// is resolved only when a designer asks for it and this assembly needs no compile-time
        /// reference to it.
        /// </summary>
        private const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

        #region Constructor
        public ClientSideEvents()
        {
        }
        #endregion

        #region Data Members
        /// <summary>
        /// Set by TrackViewState; the ViewState getter reads it so that a bag created after
        /// tracking began is tracked at once.
        /// </summary>
        private bool _isTrackingViewState;
        /// <summary>
        /// Stays null until some handler property is read or written; SaveViewState and
        /// IsDataPossible use that null to mean no data.
        /// </summary>
        private StateBag _viewState;
        #endregion

        /// <summary>
        ///     Resets the control to its initial state
        /// </summary>
        public void Reset()
        {
            // Clears the existing bag rather than dropping it, so the same bag and its tracking
            // state are kept, and IsDataPossible then returns false.
            if (_viewState != null)
            {
                _viewState.Clear();
            }
        }
        /// <summary>
        /// True only when evts is non-null and its bag holds at least one entry; an entry holding
        /// an empty string still counts, so this tells only that data may be present.
        /// </summary>
        internal static bool IsDataPossible(ClientSideEvents evts)
        {
            return (evts != null && evts._viewState != null && evts._viewState.Count > 0);
        }

        #region Client Side Events
        /// <summary>
        /// NotifyParentProperty lets a designer edit of this handler mark the owning object as
        /// changed; the empty DefaultValue matches the getter's fallback, so an unset handler is
        /// not persisted.
        /// </summary>
        [
        NotifyParentProperty(true),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor)),
        LocalizedDescription("LD_ClientSideEvents_P_ValueChanged"),
        DefaultValue(""),
        Infragistics.WebUI.Design.ClientSideEventArguments("oDateChooser, newValue, oEvent")
        ]
        public string ValueChanged
        {
            get
            {
                // Each handler uses a key equal to its property name; a missing key means it was
                // never assigned, and the getter returns an empty string so callers never get
                // null.
                object obj = ViewState["ValueChanged"];
                if (obj == null)
                {
                    return "";
                }
                return (string)obj;
            }
            set
            {
                // Goes through ViewState, so the first assignment creates the bag; after tracking
                // has started the entry is marked dirty and included in SaveViewState's output.
                ViewState["ValueChanged"] = value;
            }
        }

        [
        DefaultValue(""),
        LocalizedDescription("LD_ClientSideEvents_P_TextChanged"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor)),
        NotifyParentProperty(true),
        Infragistics.WebUI.Design.ClientSideEventArguments("oDateChooser, newText, oEvent")
        ]
        public string TextChanged
        {
            get
            {
                // The key literal must stay identical in getter and setter, because the bag is
                // case-sensitive and a mismatch would make writes unreadable.
                object obj = ViewState["TextChanged"];
                if (obj == null)
                {
                    return "";
                }
                return (string)obj;
            }
            set
            {
                ViewState["TextChanged"] = value;
            }
        }

        [
        NotifyParentProperty(true),
        DefaultValue(""),
        LocalizedDescription("LD_ClientSideEvents_P_BeforeDropDown"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor)),
        Infragistics.WebUI.Design.ClientSideEventArguments("oDateChooser, dropDownPanel, oEvent"),
        ]
        public string BeforeDropDown
        {
            get
            {
                // Follows the same key-per-property pattern as ValueChanged; adding another
                // handler needs a new, unique key string.
                object obj = ViewState["BeforeDropDown"];
                if (obj == null)
                {
                    return "";
                }
                return (string)obj;
            }
            set
            {
                ViewState["BeforeDropDown"] = value;
            }
        }

        [
        NotifyParentProperty(true),
        DefaultValue(""),
        LocalizedDescription("LD_ClientSideEvents_P_AfterDropDown"),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor)),
        Infragistics.WebUI.Design.ClientSideEventArguments("oDateChooser, dropDownPanel, oEvent")
        ]
        public string AfterDropDown
        {
            get
            {
                object obj = ViewState["AfterDropDown"];
                if (obj == null)
                {
                    return "";
                }
                return (string)obj;
            }
            set
            {
                ViewState["AfterDropDown"] = value;
            }
        }

        [
        DefaultValue(""),
        NotifyParentProperty(true),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor)),
        LocalizedDescription("LD_ClientSideEvents_P_EditKeyDown"),
        Infragistics.WebUI.Design.ClientSideEventArguments("oDateChooser, keyCode, oEvent")
        ]
        public string EditKeyDown
        {
            get
            {
                object obj = ViewState["EditKeyDown"];
                if (obj == null)
                {
                    return "";
                }
                return (string)obj;
            }
            set
            {
                ViewState["EditKeyDown"] = value;
            }
        }

        [
        DefaultValue(""),
        NotifyParentProperty(true),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor)),
        LocalizedDescription("LD_ClientSideEvents_P_EditKeyUp"),
        Infragistics.WebUI.Design.ClientSideEventArguments("oDateChooser, keyCode, oEvent")
        ]
        public string EditKeyUp
        {
            get
            {
                object obj = ViewState["EditKeyUp"];
                if (obj == null)
                {
                    return "";
                }
                return (string)obj;
            }
            set
            {
                ViewState["EditKeyUp"] = value;
            }
        }

        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor)),
        LocalizedDescription("LD_ClientSideEvents_P_BeforeCloseUp"),
        Infragistics.WebUI.Design.ClientSideEventArguments("oDateChooser, dropDownPanel, oEvent")
        ]
        public string BeforeCloseUp
        {
            get
            {
                object obj = ViewState["BeforeCloseUp"];
                if (obj == null)
                {
                    return "";
                }
                return (string)obj;
            }
            set
            {
                ViewState["BeforeCloseUp"] = value;
            }
        }

        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor)),
        LocalizedDescription("LD_ClientSideEvents_P_AfterCloseUp"),
        Infragistics.WebUI.Design.ClientSideEventArguments("oDateChooser, dropDownPanel, oEvent")
        ]
        public string AfterCloseUp
        {
            get
            {
                object obj = ViewState["AfterCloseUp"];
                if (obj == null)
                {
                    return "";
                }
                return (string)obj;
            }
            set
            {
                ViewState["AfterCloseUp"] = value;
            }

        }
        #endregion //Client Side Events

        #region State Mgmt
        /// <summary>
        /// Hidden from the property grid and from designer serialization because the bag's contents
        /// are persisted through the individual handler properties.
        /// </summary>
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
        ]
        protected StateBag ViewState
        {
            get
            {
                // Lazy creation: if tracking has already begun the new bag is tracked at once;
                // otherwise values set from now on would not be marked dirty and would be missing
                // from the saved state.
                if (_viewState == null)
                {
                    // The false argument makes key lookups case-sensitive, so "ValueChanged" and
                    // "valuechanged" would be separate entries.
                    _viewState = new StateBag(false);
                    if (_isTrackingViewState)
                        ((IStateManager)_viewState).TrackViewState();
                }

                return _viewState;
            }
        }

        bool IStateManager.IsTrackingViewState
        {
            get { return _isTrackingViewState; }
        }

        [
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public virtual void LoadViewState(object savedState)
        {
            // A null savedState is what SaveViewState returns when no bag existed; skipping it
            // avoids creating an empty bag on postback.
            if (savedState != null)
            {
                ((IStateManager)ViewState).LoadViewState(savedState);
            }
        }

        [
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public virtual object SaveViewState()
        {
            // Returns null without going through the ViewState property, so a bag that was never
            // used is not created just to be saved.
            if (_viewState != null)
            {
                return ((IStateManager)_viewState).SaveViewState();
            }

            return null;
        }

        [
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public virtual void TrackViewState()
        {
            // The flag is kept even when no bag exists yet, so a bag created later through
            // ViewState starts tracking too.
            _isTrackingViewState = true;
            if (_viewState != null)
            {
                ((IStateManager)_viewState).TrackViewState();
            }
        }
        #endregion //State Mgmt
    }
}
