/*
 * Stores the client-side script text for twelve button events (initialize, click, paint, key,
 * focus and mouse events) and carries it across postbacks through ASP.NET view state. Each
 * property reads and writes one entry of a StateBag. The bag is created only on first access and
 * is keyed by a one-letter constant per event. Unset entries read back as empty strings. Values
 * count as changed for SaveViewState only once tracking has started, either through the internal
 * constructor or TrackViewState. HasData and Copy first use IsDataPossible to skip objects whose
 * bag is missing or empty.
 */
namespace Infragistics.WebUI.WebControls.Buttons
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Drawing.Design;
    using System.ComponentModel;
    using Infragistics.WebUI.Design;
    using Infragistics.WebUI.Shared;





    public class ButtonClientSideEvents : IStateManager
    {
        /// <summary>
        /// Each key must stay distinct from the others. Renaming one means state saved under the
        /// old letter no longer loads into its property.
        /// </summary>
        private const string InitializeID = "A";
        private const string ClickID = "B";
        private const string PaintID = "C";
        private const string KeyDownID = "D";
        private const string KeyUpID = "E";
        private const string BlurID = "F";
        private const string FocusID = "H";
        private const string MouseDownID = "G";
        private const string MouseUpID = "K";
        private const string MouseMoveID = "L";
        private const string MouseOutID = "M";
        private const string MouseOverID = "N";

        /// <summary>
        /// Assembly-qualified type name of the design-time editor that each event property names in
        /// its Editor attribute.
        /// </summary>
        private const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";





        public ButtonClientSideEvents() : base() {}




        /// <summary>
        /// Passing true starts tracking at once, so every value set after construction is marked
        /// dirty and included by SaveViewState.
        /// </summary>
        internal ButtonClientSideEvents(bool isTrack)
        {
            if (isTrack)
            {
                ((IStateManager)this).TrackViewState();
            }
        }





        [LocalizedDescription("LD_ClientSideEvents_Initialize")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("oButton")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string Initialize
        {
            get
            {
                // Reading through ViewState creates the bag if it is missing. The getter therefore
                // has that side effect even when it returns empty.
                object val = this.ViewState[InitializeID];
                // A missing entry comes back as null and fails the type test, as does any
                // non-string value. Either way the caller gets string.Empty, so callers can rely
                // on Length without a null check.
                if (!(val is String))
                {
                    return string.Empty;
                }
                return (string)val;
            }
            set
            {
                // If tracking is on, the bag marks this entry dirty, so it is written out on save.
                this.ViewState[InitializeID] = value;
            }
        }




        [LocalizedDescription("LD_ClientSideEvents_Click")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("oButton, oEvent")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string Click
        {
            get
            {
                object val = this.ViewState[ClickID];
                if (!(val is String))
                {
                    return string.Empty;
                }
                return (string)val;
            }
            set
            {
                this.ViewState[ClickID] = value;
            }
        }




        [LocalizedDescription("LD_ClientSideEvents_Paint")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("oButton, oEvent")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string Paint
        {
            get
            {
                object val = this.ViewState[PaintID];
                if (!(val is String))
                {
                    return string.Empty;
                }
                return (string)val;
            }
            set
            {
                this.ViewState[PaintID] = value;
            }
        }




        [LocalizedDescription("LD_ClientSideEvents_KeyDown")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("oButton, oEvent")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string KeyDown
        {
            get
            {
                object val = ViewState[KeyDownID];
                if (!(val is String))
                {
                    return string.Empty;
                }
                return (string)val;
            }
            set
            {
                ViewState[KeyDownID] = value;
            }
        }




        [LocalizedDescription("LD_ClientSideEvents_KeyUp")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("oButton, oEvent")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string KeyUp
        {
            get
            {
                object val = ViewState[KeyUpID];
                if (!(val is String))
                {
                    return string.Empty;
                }
                return (string)val;
            }
            set
            {
                ViewState[KeyUpID] = value;
            }
        }




        [LocalizedDescription("LD_ClientSideEvents_Focus")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("oButton, oEvent")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string Focus
        {
            get
            {
                object val = ViewState[FocusID];
                if (!(val is String))
                {
                    return string.Empty;
                }
                return (string)val;
            }
            set
            {
                ViewState[FocusID] = value;
            }
        }




        [LocalizedDescription("LD_ClientSideEvents_Blur")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("oButton, oEvent")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string Blur
        {
            get
            {
                object val = ViewState[BlurID];
                if (!(val is String))
                {
                    return string.Empty;
                }
                return (string)val;
            }

            set
            {
                ViewState[BlurID] = value;
            }
        }




        [LocalizedDescription("LD_ClientSideEvents_MouseDown")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("oButton, oEvent")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string MouseDown
        {
            get
            {
                object val = ViewState[MouseDownID];
                if (!(val is String))
                {
                    return string.Empty;
                }
                return (string)val;
            }
            set
            {
                ViewState[MouseDownID] = value;
            }
        }




        [LocalizedDescription("LD_ClientSideEvents_MouseUp")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("oButton, oEvent")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string MouseUp
        {
            get
            {
                object val = ViewState[MouseUpID];
                if (!(val is String))
                {
                    return string.Empty;
                }
                return (string)val;
            }
            set
            {
                ViewState[MouseUpID] = value;
            }
        }




        [LocalizedDescription("LD_ClientSideEvents_MouseMove")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("oButton, oEvent")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string MouseMove
        {
            get
            {
                object val = ViewState[MouseMoveID];
                if (!(val is String))
                {
                    return string.Empty;
                }
                return (string)val;
            }
            set
            {
                ViewState[MouseMoveID] = value;
            }
        }




        [LocalizedDescription("LD_ClientSideEvents_MouseOut")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("oButton, oEvent")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string MouseOut
        {
            get
            {
                object val = ViewState[MouseOutID];
                if (!(val is String))
                {
                    return string.Empty;
                }
                return (string)val;
            }
            set
            {
                this.ViewState[MouseOutID] = value;
            }
        }




        [LocalizedDescription("LD_ClientSideEvents_MouseOver")]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [ClientSideEventArguments("oButton, oEvent")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string MouseOver
        {
            get
            {
                object val = ViewState[MouseOverID];
                if (!(val is String))
                {
                    return string.Empty;
                }
                return (string)val;
            }
            set
            {
                ViewState[MouseOverID] = value;
            }
        }




        public override string ToString()
        {
            // Retrieve the string from the SR. If we cant return an empty string.
            string val = string.Empty;
            // Text is returned only when at least one handler is set. An object with no handlers
            // displays as an empty string.
            if(this.HasData())
            {
                try
                {
                    // A missing resource is swallowed, which leaves val as the empty string rather
                    // than failing the caller.
                    val = SR.GetString("Button_ToString_HasData");
                }
                catch(System.Resources.MissingManifestResourceException){}
            }

            return val;
        }




        /// <summary>
        /// Clears the entries but keeps the bag object, so its tracking state is preserved.
        /// Afterwards IsDataPossible is false because Count is zero.
        /// </summary>
        public void Reset()
        {
            if (this.viewState != null)
            {
                this.viewState.Clear();
            }
        }





        internal bool HasData()
        {
            // Make sure we can evaluate viewstate.
            if (!ButtonClientSideEvents.IsDataPossible(this))
            {
                return false;
            }

            // Now look for settings.
            return this.Initialize.Length > 0 ||
                this.Click.Length > 0 ||
                this.Blur.Length > 0 ||
                this.Focus.Length > 0 ||
                this.KeyDown.Length > 0 ||
                this.KeyUp.Length > 0 ||
                this.MouseDown.Length > 0 ||
                this.MouseMove.Length > 0 ||
                this.MouseOut.Length > 0 ||
                this.MouseUp.Length > 0 ||
                this.MouseOver.Length > 0 ||
                this.Paint.Length > 0;
        }






        /// <summary>
        /// Copies all twelve values, overwriting this object's current values, including with empty
        /// strings. If the source is null or holds nothing, this object is left untouched rather
        /// than cleared.
        /// </summary>
        public void Copy(ButtonClientSideEvents evts)
        {
            // Bail if we cant copy.
            if (!ButtonClientSideEvents.IsDataPossible(evts))
            {
                return;
            }

            // Assign data.
            this.Initialize = evts.Initialize;
            this.Click = evts.Click;
            this.KeyUp = evts.KeyUp;
            this.KeyDown = evts.KeyDown;
            this.Blur = evts.Blur;
            this.Focus = evts.Focus;
            this.MouseDown = evts.MouseDown;
            this.MouseMove = evts.MouseMove;
            this.MouseOut = evts.MouseOut;
            this.MouseUp = evts.MouseUp;
            this.MouseOver = evts.MouseOver;
            this.Paint = evts.Paint;
        }






        /// <summary>
        /// Null-safe test used by HasData and Copy. It reads the field, not the ViewState property,
        /// so it never creates a bag. It is true only when a bag exists and has at least one entry.
        /// </summary>
        internal static bool IsDataPossible(ButtonClientSideEvents evts)
        {
            return (evts != null && evts.viewState != null && evts.viewState.Count > 0);
        }






        /// <summary>
        /// Created lazily with case-sensitive keys (StateBag(false)). If tracking started before
        /// the bag existed, the new bag starts tracking too. Without that, values set later would
        /// not be marked dirty and SaveViewState would drop them.
        /// </summary>
        internal StateBag ViewState
        {
            get
            {
                if (this.viewState == null)
                {
                    this.viewState = new StateBag(false);
                    if (this.isTrackingViewState)
                    {
                        ((IStateManager)this.viewState).TrackViewState();
                    }
                }
                return this.viewState;
            }
        }






        bool IStateManager.IsTrackingViewState
        {
            get { return this.isTrackingViewState; }
        }






        /// <summary>
        /// Goes through the ViewState property, so a bag is created when none exists yet and picks
        /// up tracking if it is enabled.
        /// </summary>
        void IStateManager.LoadViewState(object savedState)
        {
            ((IStateManager)this.ViewState).LoadViewState(savedState);
        }






        /// <summary>
        /// Returns null when no bag was ever created, avoiding an allocation just to save nothing.
        /// </summary>
        object IStateManager.SaveViewState()
        {
            if (this.viewState != null)
            {
                return ((IStateManager)this.viewState).SaveViewState();
            }
            return null;
        }






        /// <summary>
        /// Safe to call repeatedly, because later calls return early. If the bag does not exist
        /// yet, the ViewState getter applies tracking when it creates it.
        /// </summary>
        void IStateManager.TrackViewState()
        {
            if (this.isTrackingViewState)
            {
                return;
            }

            this.isTrackingViewState = true;

            if (this.viewState != null)
            {
                ((IStateManager)this.viewState).TrackViewState();
            }
        }




        /// <summary>
        /// Set once by TrackViewState and never cleared here. It decides whether a lazily created
        /// bag starts tracking.
        /// </summary>
        private bool isTrackingViewState;
        /// <summary>
        /// Null until first accessed through ViewState or filled by LoadViewState. Reset clears its
        /// contents but does not null it.
        /// </summary>
        private StateBag viewState;
    }





}
