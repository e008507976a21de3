using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Design;

namespace Infragistics.WebUI.WebControls.Buttons
{
	/// <!-- (Infragistics.WebUI.WebControls.Buttons) -->
	/// <summary>
	///		Contains event names that can be used for set a client-side code.
	/// </summary>
	public class ButtonClientSideEvents : IStateManager
	{
		#region Constants

		/// <summary>
		/// Each property is stored under its own key here, so the keys must stay distinct; two
		/// properties sharing one would overwrite each other. Values saved on a page are read back
		/// by key, so changing a key means earlier saved values are no longer found.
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
		/// The editor is named by an assembly-qualified string, so the design assembly is resolved
		/// only when the designer asks for the editor.
		/// </summary>
		private const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		#endregion // Constants

		private bool isTrackingViewState = false;
        private StateBag viewState = null;

		/// <summary>
		/// Initialize a new instance of the ButtonClientSideEvents.
		/// </summary>
		public ButtonClientSideEvents()
		{
		}

		/// <summary>
		/// Passing true starts tracking at once, so values set right after construction are part of
		/// saved state.
		/// </summary>
		internal ButtonClientSideEvents(bool isTrack)
		{
			if (isTrack) ((IStateManager)this).TrackViewState();
		}

		#region Properties

		/// <summary>
		/// Returns or sets the client-side function that initializes the object.
		/// </summary>
		[NotifyParentProperty (true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_ClientSideEvents_Initialize")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor)),
		 ClientSideEventArguments("oButton")]
		public string Initialize
		{
			get
			{
				object s = ViewState[InitializeID];
				// A missing entry or a non-string value reads as an empty string, never null, so
				// callers can test Length directly.
				return (s is string) ? (string)s : string.Empty;
			}
			set { ViewState[InitializeID] = value; }
		}

		/// <summary>
		/// Returns or sets the name of the JavaScript function that will execute when the user clicks the button in the browser.
		/// </summary>
		[ClientSideEventArguments("oButton, oEvent")]		
		[LocalizedDescription("LD_ClientSideEvents_Click")]
		[NotifyParentProperty (true)]
		[DefaultValue("")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string Click
		{
			get
			{
				object s = ViewState[ClickID];
				return (s is string) ? (string)s : string.Empty;
			}
			set { ViewState[ClickID] = value; }
		}

		/// <summary>
		/// Returns or sets the name of the JavaScript function that will execute when the button is rendered.
		/// </summary>
		[NotifyParentProperty (true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_ClientSideEvents_Paint")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor)),
		 ClientSideEventArguments("oButton, oEvent")]
		public string Paint
		{
			get
			{
				object s = ViewState[PaintID];
				return (s is string) ? (string)s : string.Empty;
			}
			set { ViewState[PaintID] = value; }
		}

		/// <summary>
		/// Returns or sets the name of the JavaScript function that will execute when a key on the keyboard is depressed.
		/// </summary>
		[NotifyParentProperty (true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_ClientSideEvents_KeyDown")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[ClientSideEventArguments("oButton, oEvent")]
		public string KeyDown
		{
			get
			{
				object s = ViewState[KeyDownID];
				return (s is string) ? (string)s : string.Empty;
			}
			set { ViewState[KeyDownID] = value; }
		}

		/// <summary>
		/// Returns or sets the name of the JavaScript function that will execute when a key on the keyboard is released.
		/// </summary>
		[NotifyParentProperty (true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_ClientSideEvents_KeyUp")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[ClientSideEventArguments("oButton, oEvent")]
		public string KeyUp
		{
			get
			{
				object s = ViewState[KeyUpID];
				return (s is string) ? (string)s : string.Empty;
			}
			set { ViewState[KeyUpID] = value; }
		}

		/// <summary>
		/// Returns or sets the name of the JavaScript function that will execute when the button receives focus.
		/// </summary>		
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]		
		[NotifyParentProperty (true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_ClientSideEvents_Focus")]
        [ClientSideEventArguments("oButton, oEvent")]
        public string Focus
		{
			get
			{
				object s = ViewState[FocusID];
				return (s is string) ? (string)s : string.Empty;
			}
			set { ViewState[FocusID] = value; }
		}

		/// <summary>
		/// Returns or sets the name of the JavaScript function that will execute when a the focus is lost to another UI element.
		/// </summary>		
		[NotifyParentProperty (true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[ClientSideEventArguments("oButton, oEvent")]
		[DefaultValue("")]
		[LocalizedDescription("LD_ClientSideEvents_Blur")]
		public string Blur
		{
			get
			{
				object s = ViewState[BlurID];
				return (s is string) ? (string)s : string.Empty;
			}
			set { ViewState[BlurID] = value; }
		}

		/// <summary>
		/// Returns or sets the name of the JavaScript function that will execute when the mouse pointer is over the button and a mouse button is depressed.
		/// </summary>
		[ClientSideEventArguments("oButton, oEvent")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[NotifyParentProperty (true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_ClientSideEvents_MouseDown")]
		public string MouseDown
		{
			get
			{
				object s = ViewState[MouseDownID];
				return (s is string) ? (string)s : string.Empty;
			}
			set { ViewState[MouseDownID] = value; }
		}

		/// <summary>
		/// Returns or sets the name of the JavaScript function that will execute when the mouse pointer is over the button and a mouse button is released.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[ClientSideEventArguments("oButton, oEvent")]
		[NotifyParentProperty (true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_ClientSideEvents_MouseUp")]
		public string MouseUp
		{
			get
			{
				object s = ViewState[MouseUpID];
				return (s is string) ? (string)s : string.Empty;
			}
			set { ViewState[MouseUpID] = value; }
		}
        
		/// <summary>
		/// Returns or sets the name of the JavaScript function that will execute when the mouse pointer is passed over the button object.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[ClientSideEventArguments("oButton, oEvent")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
        [LocalizedDescription("LD_ClientSideEvents_MouseMove")]
		public string MouseMove
		{
			get
			{
				object s = ViewState[MouseMoveID];
				return (s is string) ? (string)s : string.Empty;
			}
			set { ViewState[MouseMoveID] = value; }
		}

		/// <summary>
		/// Returns or sets the name of the JavaScript function that will execute when the mouse pointer is moved off the button.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_ClientSideEvents_MouseOut")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[ClientSideEventArguments("oButton, oEvent")]
		public string MouseOut
		{
			get
			{
				object s = ViewState[MouseOutID];
				return (s is string) ? (string)s : string.Empty;
			}
			set{ ViewState[MouseOutID] = value; }
		}
        
		/// <summary>
		/// Returns or sets the name of the JavaScript function that will execute when the mouse pointer is moved over the button.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_ClientSideEvents_MouseOver")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[ClientSideEventArguments("oButton, oEvent")]
		public string MouseOver
		{
			get
			{
				object s = ViewState[MouseOverID];
				return (s is string) ? (string)s : string.Empty;
			}
			set { ViewState[MouseOverID] = value; }
		}

        #endregion // Properties

        #region Methods

		/// <summary>
		/// Returns a localized description when any client-side event is set.
		/// </summary>
        /// <returns>The description, or an empty string when no event is set.</returns>
		public override string ToString()
		{
			string retVal = string.Empty;

			if (this.HasData())
			{
                // A missing resource gives an empty string instead of an exception.
                try
                {
                    retVal = SR.GetString("Button_ToString_HasData");
                }
                catch (System.Resources.MissingManifestResourceException)
                {
                }
			}

			return retVal;
		}

		/// <summary>
		/// Clears all client-side event settings.
		/// </summary>
		public void Reset()
		{
			// With no bag there is nothing to clear, and none is created.
			if (this.viewState != null)
			{
				this.viewState.Clear();
			}
		}

		internal bool HasData()
		{
            // Bail out before touching the properties, since each getter goes through ViewState
            // and would create an empty bag.
            if (!IsDataPossible(this)) return false;

			return  this.Initialize.Length > 0 ||
					this.Click.Length	 > 0 ||
					this.Blur.Length	 > 0 ||
					this.Focus.Length	 > 0 ||
					this.KeyDown.Length	 > 0 ||
					this.KeyUp.Length	 > 0 ||
					this.MouseDown.Length> 0 ||
					this.MouseMove.Length> 0 ||
					this.MouseOut.Length > 0	||
					this.MouseUp.Length	 > 0 ||
					this.MouseOver.Length> 0 ||
					this.Paint.Length> 0;
		}

		/// <summary>
		/// Copies the object client side events to another.
		/// </summary>
		public void Copy(ButtonClientSideEvents evts)
		{
            // A null source or one with nothing stored returns early, leaving this object's
            // current values as they are rather than clearing them.
            if (!IsDataPossible(evts)) return;

			// Every property is assigned, empty ones included, so after the copy this object reads
			// the same names as the source.
			this.Initialize = evts.Initialize;
			this.Click		= evts.Click;
			this.KeyUp		= evts.KeyUp;
			this.KeyDown	= evts.KeyDown;
			this.Blur		= evts.Blur;
            this.Focus      = evts.Focus;
			this.MouseDown	= evts.MouseDown;
			this.MouseMove	= evts.MouseMove;
			this.MouseOut	= evts.MouseOut;
			this.MouseUp	= evts.MouseUp;
			this.MouseOver	= evts.MouseOver;
			this.Paint		= evts.Paint;
		}

		/// <summary>
		/// True only when a bag exists and holds at least one entry. Callers check this first so
		/// that reading a property, which creates the bag through ViewState, is not needed just to
		/// learn there is nothing stored.
		/// </summary>
		internal static bool IsDataPossible(ButtonClientSideEvents evts)
		{
			return evts != null && evts.viewState != null && evts.viewState.Count > 0;
		}
		#endregion // Methods

		#region Base Overrides

		internal StateBag ViewState
		{
			get
			{
				// The bag is made on first use. StateBag(false) keeps keys case-sensitive.
				if (null == viewState)
				{
					viewState = new StateBag(false);

					// If tracking began before the bag existed, it is started here, so values set
					// from now on are marked and included in saved state.
					if (isTrackingViewState) ((IStateManager)viewState).TrackViewState();
				}

				return viewState;
			}
		}

		#region IStateManager Implementation

		bool IStateManager.IsTrackingViewState
		{
			get { return isTrackingViewState; }
		}

		/// <summary>
		/// Goes through the ViewState property so a bag exists to receive the loaded values.
		/// </summary>
		void IStateManager.LoadViewState(object savedState)
		{
			((IStateManager)ViewState).LoadViewState(savedState);
		}

		object IStateManager.SaveViewState()
		{
            // With no bag created there is nothing to save, and null is returned without creating
            // one.
            return (viewState != null) ? ((IStateManager)viewState).SaveViewState() : null;
		}

		void IStateManager.TrackViewState()
		{
			// Starting tracking twice has no further effect.
			if (isTrackingViewState) return;

			isTrackingViewState = true;

            // When no bag exists yet, the ViewState getter starts tracking on it once it is
            // created.
            if (viewState != null) ((IStateManager)viewState).TrackViewState();
		}
		#endregion IStateManager Implementation

		#endregion // Base Overrides
	}
} // namespace Infragistics.WebUI.WebControls.Buttons
