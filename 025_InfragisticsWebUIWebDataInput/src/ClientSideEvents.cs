using System;
using System.ComponentModel;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.WebDataInput
{
	using Infragistics.WebUI;
	using Infragistics.WebUI.Shared;

	/// <summary>
	/// Client-Side events supported in WebTextEdit
	/// </summary>
	public class ClientSideEvents : IStateManager
	{
		/// <summary>
		/// Each single-letter key names one handler's slot in the state bag. Keys must stay unique
		/// and unchanged, because saved view state from an earlier request is read back by key.
		/// Renaming a key drops any handler stored under the old one.
		/// </summary>
		private const string InitializeID				= "A";
		private const string CustomButtonPressID		= "B";
		private const string CustomButtonClickID				= "C";
		private const string BeforeValueChangeID				= "D";
		private const string ValueChangeID				= "E";
		private const string TextChangedID				= "F";
		private const string KeyDownID					= "G";
		private const string KeyPressID					= "H";
	/// <summary>
	/// The letters I, J, N and Q are not used by any handler here.
	/// </summary>
	private const string BlurID = "K";
	private const string FocusID				= "L";
		private const string SpinID						= "M";
		private const string InvalidValueID						= "O";
		private const string MouseDownID				= "P";
		private const string MouseUpID						= "R";
		private const string MouseMoveID					= "S";
		private const string MouseOutID					= "T";
		private const string ClientSideEventEditor	= "Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		/// <summary>
		/// Occurs when the <see cref="WebTextEdit">WebTextEdit</see> control is initializing at which time 
		/// properties are being set by the browser.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor)), 
		Infragistics.WebUI.Design.ClientSideEventArgumentsAttribute("oEdit, text"),
		DefaultValue(""),
		LocalizedDescription("LD_ClientSideEvents_Initialize"),
		NotifyParentProperty(true)]
		public string Initialize
		{
			get
			{
				object o = ViewState[InitializeID];
				// A missing entry, or any value that is not a string, reads back as an empty
				// string. Callers can therefore always use Length without a null check, and an
				// empty string means no handler.
				return (o is System.String) ? (string)o : "";
			}
			set { ViewState[InitializeID] = value; }
		}

		/// <summary>
		/// Occurs right after the value of the <see cref="WebTextEdit">WebTextEdit</see> control has been changed.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor)), 
			Infragistics.WebUI.Design.ClientSideEventArgumentsAttribute("oEdit, oldValue, oEvent"), 
			NotifyParentProperty(true), 
			DefaultValue(""),
			LocalizedDescription("LD_ClientSideEvents_ValueChange")]
		public string ValueChange
		{
			get
			{
				object o = ViewState[ValueChangeID];
				return (o is System.String) ? (string)o : "";
			}
			set { ViewState[ValueChangeID] = value; }
		}

		/// <summary>
		/// Occurs after the text in the <see cref="WebTextEdit">WebTextEdit</see> control has been modified.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor)), 
		Infragistics.WebUI.Design.ClientSideEventArgumentsAttribute("oEdit, newText, oEvent"), 
		NotifyParentProperty(true), 
		DefaultValue(""),
		LocalizedDescription("LD_ClientSideEvents_TextChanged")]
		public string TextChanged
		{
			get
			{
				object o = ViewState[TextChangedID];
				return (o is System.String) ? (string)o : "";
			}
			set { ViewState[TextChangedID] = value; }
		}


		/// <summary>
		/// Occurs before the value in the <see cref="WebTextEdit">WebTextEdit</see> control is validated against the respective 
		/// <see cref="WebTextEdit">WebTextEdit's</see> properties such as <see cref="WebTextEdit.MaxValue">MaxValue</see>, <see cref="WebTextEdit.MinValue">MinValue</see>, 
		/// <see cref="WebTextEdit.ValueList">ValueList</see>, <see cref="WebTextEdit.InvalidText">InvalidText</see>, 
		/// <see cref="WebTextEdit.AllowNull">AllowNull</see> , <see cref="WebTextEdit.Nullable">Nullable</see> , <see cref="WebTextEdit.MaskInput">MaskInput</see> , <see cref="WebTextEdit.DataMode">DataMode</see>.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor)), 
			Infragistics.WebUI.Design.ClientSideEventArgumentsAttribute("oEdit, fields, oEvent"), 
			NotifyParentProperty(true), 
			DefaultValue(""),
			LocalizedDescription("LD_ClientSideEvents_InvalidValue")]
		public string InvalidValue
		{
			get
			{
				object o = ViewState[InvalidValueID];
				return (o is System.String) ? (string)o : "";
			}
			set { ViewState[InvalidValueID] = value; }
		}

		/// <summary>
		/// Occurs when a <see cref="CustomButton">CustomButton</see> is pressed.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor)), 
		Infragistics.WebUI.Design.ClientSideEventArgumentsAttribute("oEdit, text, oEvent"), 
		NotifyParentProperty(true), 
		DefaultValue(""),
		LocalizedDescription("LD_ClientSideEvents_CustomButtonPress")]
		public string CustomButtonPress
		{
			get
			{
				object o = ViewState[CustomButtonPressID];
				return (o is System.String) ? (string)o : "";
			}
			set { ViewState[CustomButtonPressID] = value; }
		}


		/// <summary>
		/// Occurs when a key is pressed down over the <see cref="WebTextEdit">WebTextEdit</see> control where cancel is set to true 
		/// to prevent the keydown from completing.
		/// </summary>
		/// <remarks>
		/// <p class="body"><see cref="WebTextEdit"/> does most of its processing on KeyUp so you may noticed that the KeyPress
		/// event might not fire when WebTextEdit does its special parsing (for a Spin, numbers to MaskInput conversion, etc.).
		/// Therefore, it's recommended that you use KeyDown and KeyUp events in WebTextEdit and not the KeyPress event since it
		/// might not fire.</p>
		/// </remarks>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor)), 
			Infragistics.WebUI.Design.ClientSideEventArgumentsAttribute("oEdit, keyCode, oEvent"), 
			NotifyParentProperty(true), 
			DefaultValue(""),
			LocalizedDescription("LD_ClientSideEvents_KeyDown")]
		public string KeyDown
		{
			get
			{
				object o = ViewState[KeyDownID];
				return (o is System.String) ? (string)o : "";
			}
			set { ViewState[KeyDownID] = value; }
		}

		/// <summary>
		/// Occurs when a key is pressed down over the <see cref="WebTextEdit">WebTextEdit</see> control where cancel is set to true 
		/// to prevent the keypress from completing.
		/// </summary>
		/// <remarks>
		/// <p class="body"><see cref="WebTextEdit"/> does most of its processing on KeyUp so you may noticed that the KeyPress
		/// event might not fire when WebTextEdit does its special parsing (for a Spin, numbers to MaskInput conversion, etc.).
		/// Therefore, it's recommended that you use KeyDown and KeyUp events in WebTextEdit and not the KeyPress event since it
		/// might not fire.</p>
		/// </remarks>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor)), 
			Infragistics.WebUI.Design.ClientSideEventArgumentsAttribute("oEdit, keyCode, oEvent"), 
			NotifyParentProperty(true), 
			DefaultValue(""),
			LocalizedDescription("LD_ClientSideEvents_KeyPress")]
		public string KeyPress
		{
			get
			{
				object o = ViewState[KeyPressID];
				return (o is System.String) ? (string)o : "";
			}
			set { ViewState[KeyPressID] = value; }
		}


		/// <summary>
		/// Occurs when <see cref="WebTextEdit">WebTextEdit</see> control gets focus.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor)), 
			Infragistics.WebUI.Design.ClientSideEventArgumentsAttribute("oEdit, text, oEvent"), 
			NotifyParentProperty(true), 
			DefaultValue(""),
			LocalizedDescription("LD_ClientSideEvents_Focus")]
		public string Focus
		{
			get
			{
				object o = ViewState[FocusID];
				return (o is System.String) ? (string)o : "";
			}
			set { ViewState[FocusID] = value; }
		}

		/// <summary>
		/// Occurs when <see cref="WebTextEdit">WebTextEdit</see> control loses focus.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor)), 
		Infragistics.WebUI.Design.ClientSideEventArgumentsAttribute("oEdit, text, oEvent"), 
		NotifyParentProperty(true), 
		DefaultValue(""),
		LocalizedDescription("LD_ClientSideEvents_Blur")]
		public string Blur
		{
			get
			{
				object o = ViewState[BlurID];
				return (o is System.String) ? (string)o : "";
			}
			set { ViewState[BlurID] = value; }
		}

		/// <summary>
		/// Occurs when <see cref="WebTextEdit">WebTextEdit</see> control is incremented, decremented or spun.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor)), 
		Infragistics.WebUI.Design.ClientSideEventArgumentsAttribute("oEdit, delta, oEvent"), 
		NotifyParentProperty(true), 
		DefaultValue(""),
		LocalizedDescription("LD_ClientSideEvents_Spin")]
		public string Spin
		{
			get
			{
				object o = ViewState[SpinID];
				return (o is System.String) ? (string)o : "";
			}
			set { ViewState[SpinID] = value; }
		}

		/// <summary>
		/// Occurs when a mouse button is pressed and the pointer is over the <see cref="WebTextEdit">WebTextEdit</see> control.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor)), 
		Infragistics.WebUI.Design.ClientSideEventArgumentsAttribute("oEdit, text, oEvent"), 
		NotifyParentProperty(true), 
		DefaultValue(""),
		LocalizedDescription("LD_ClientSideEvents_MouseDown")]
		public string MouseDown
		{
			get
			{
				object o = ViewState[MouseDownID];
				return (o is System.String) ? (string)o : "";
			}
			set { ViewState[MouseDownID] = value; }
		}

		/// <summary>
		/// Occurs when a mouse button is released and the cursor is over the <see cref="WebTextEdit">WebTextEdit</see> control.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor)), 
		Infragistics.WebUI.Design.ClientSideEventArgumentsAttribute("oEdit, text, oEvent"), 
		NotifyParentProperty(true), 
		DefaultValue(""),
		LocalizedDescription("LD_ClientSideEvents_MouseUp")]
		public string MouseUp
		{
			get
			{
				object o = ViewState[MouseUpID];
				return (o is System.String) ? (string)o : "";
			}
			set { ViewState[MouseUpID] = value; }
		}

		/// <summary>
		/// Occurs when a mouse pointer is moved over the <see cref="WebTextEdit">WebTextEdit</see> control where cancel is set to true 
		/// will prevent the pointer move from occurring.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor)), 
		Infragistics.WebUI.Design.ClientSideEventArgumentsAttribute("oEdit, text, oEvent"), 
		NotifyParentProperty(true), 
		DefaultValue(""),
		LocalizedDescription("LD_ClientSideEvents_MouseMove")]
		public string MouseMove
		{
			get
			{
				object o = ViewState[MouseMoveID];
				return (o is System.String) ? (string)o : "";
			}
			set { ViewState[MouseMoveID] = value; }
		}

		/// <summary>
		/// Occurs when a mouse pointer is moved outside of the boundaries of <see cref="WebTextEdit">WebTextEdit</see>
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor)), 
		Infragistics.WebUI.Design.ClientSideEventArgumentsAttribute("oEdit, text, oEvent"), 
		NotifyParentProperty(true), 
		DefaultValue(""),
		LocalizedDescription("LD_ClientSideEvents_MouseOut")]
		public string MouseOut
		{
			get
			{
				object o = ViewState[MouseOutID];
				return (o is System.String) ? (string)o : "";
			}
			set { ViewState[MouseOutID] = value; }
		}

		#region Base Class Overrides

		/// <summary>
		/// Returns an empty String if this is a default instance or a representative String
		/// </summary>
		/// <returns>System.String</returns>
		public override string ToString()
		{
			string s = String.Empty;

            // The representative string is looked up only when a handler is set. If the resource
            // is missing, the exception is swallowed and the result stays empty instead of failing
            // the caller.
            if (this.HasData())
            {
                try
                {
                    s = SR.GetString("ToString_HasData");
                }
                catch (System.Resources.MissingManifestResourceException)
                {
                }
            }

			return s;
		}
		#endregion Base Class Overrides 

		/// <summary>
		/// Resets all of the events
		/// </summary>
		public void Reset()
		{
			// Clearing leaves the bag in place but empty, so IsDataPossible returns false
			// afterwards.
			if (null != this.viewState)
				this.viewState.Clear();
		}


        internal bool HasData()
		{
            // Checked first so that reading the properties below does not force an empty state bag
            // into existence.
            if (!IsDataPossible(this))
                return false;

            // CustomButtonClick is not part of this test, so an instance whose only handler is
            // CustomButtonClick reports no data here.
            return (Initialize.Length > 0 ||
				InvalidValue.Length > 0 || 
				TextChanged.Length > 0 || 
				ValueChange.Length > 0 || 
				CustomButtonPress.Length > 0 || 
				KeyDown.Length > 0 || 
				Blur.Length > 0 || 
				Focus.Length > 0 || 
				KeyPress.Length > 0 || 
				Spin.Length > 0 || 
				MouseDown.Length > 0 || 
				MouseMove.Length > 0 ||
				MouseOut.Length > 0 ||
				MouseUp.Length > 0);
		}

		/// <summary>
		/// Copies the ClientSideEvents instance from the param to itself.
		/// </summary>
		/// <param name="evts">ClientSideEvents instance to be copied.</param>
		public void Copy(ClientSideEvents evts)
		{
            // When the source has no stored state, nothing is assigned and this instance keeps its
            // current handlers rather than being cleared.
            if (!ClientSideEvents.IsDataPossible(evts))
                return;

			// Every property below goes through its setter, so each key is written even when the
			// source value is empty. CustomButtonClick is not copied.
			this.Initialize = evts.Initialize;
			this.InvalidValue = evts.InvalidValue;
			this.TextChanged = evts.TextChanged;
			this.ValueChange = evts.ValueChange;
			this.CustomButtonPress = evts.CustomButtonPress;
			this.KeyPress = evts.KeyPress;
			this.KeyDown = evts.KeyDown;
			this.Blur = evts.Blur;
			this.Focus = evts.Focus;
			this.Spin = evts.Spin;
			this.MouseDown = evts.MouseDown;
			this.MouseMove = evts.MouseMove;
			this.MouseOut = evts.MouseOut;
			this.MouseUp = evts.MouseUp;
		}

		/// <summary>
		/// Indicates whether any client events need to be copied.
		/// </summary>
		/// <param name="evts">ClientSideEvents instance that is to be queried.</param>
        internal static bool IsDataPossible(ClientSideEvents evts)
		{
			// A null instance, one whose bag was never created, or an empty bag all mean no
			// handler can be present. This lets callers skip work without touching the ViewState
			// accessor, which would otherwise create an empty bag as a side effect.
			return (null != evts && null != evts.viewState && evts.viewState.Count > 0);
		}

		#region Accessors
		/// <summary>
		/// Created lazily, so an instance with no handler ever set carries no state bag and
		/// IsDataPossible, HasData and SaveViewState can all return early. If tracking already
		/// started before first use, the new bag must be put into tracking at once, or values set
		/// afterwards would not be marked dirty and would be lost on the next postback.
		/// </summary>
		internal StateBag ViewState
		{
			get
			{
				if (null == this.viewState)
				{
					// The false argument makes key lookups case-sensitive, so "A" and "a" would be
					// separate entries.
					this.viewState = new StateBag(false);
					if (this.isTrackingViewState)
						((IStateManager)this.viewState).TrackViewState();
				}

				return this.viewState;
			}
		}
		#endregion // Accessors

		#region Methods

		#region IStateManager Methods

		#region IStateManager Implementation
		bool IStateManager.IsTrackingViewState
		{
			get { return this.isTrackingViewState; }
		}
		// Restores view-state information from a previous page request that was saved 
		// with the IStateManager::SaveViewState method.
		void IStateManager.LoadViewState(object savedState)
		{
			((IStateManager)this.ViewState).LoadViewState(savedState);
		}
		// Saves the changes to a server control's view state to an Object. 
		object IStateManager.SaveViewState()
		{
			// No bag means nothing was ever set, so null is saved and nothing extra goes into the
			// page's view state.
			if (null != this.viewState)
				return ((IStateManager)this.viewState).SaveViewState();

			return null;
		}
		// Causes the control to track changes to its view state so they can 
		// be stored in the object's StateBag object.
		void IStateManager.TrackViewState()
		{
			// Guards against repeated calls so the bag is switched to tracking only once.
			if (this.isTrackingViewState)
				return;

			this.isTrackingViewState = true;
			// When the bag does not exist yet, only the flag is set; the ViewState accessor
			// applies tracking when it creates the bag later.
			if (null != this.viewState)
				((IStateManager)this.viewState).TrackViewState();
		}
		#endregion // IStateManager Implementation
		#endregion IStateManager Methods

		#region Events

		/// <summary>
		/// Occurs when a <see cref="CustomButton">CustomButton</see> is pressed down.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor)), 
		Infragistics.WebUI.Design.ClientSideEventArgumentsAttribute("oEdit, text, oEvent"), 
		NotifyParentProperty(true), 
		DefaultValue(""),
		LocalizedDescription("LD_ClientSideEvents_CustomButtonClick")]
		public string CustomButtonClick
		{
			get
			{
				object o = ViewState[CustomButtonClickID];
				return (o is System.String) ? (string)o : "";
			}
			set { ViewState[CustomButtonClickID] = value; }
		}
		#endregion // Events

		#endregion // Methods

		#region Private / Internal
		private StateBag viewState;
		private bool isTrackingViewState;
        #endregion // Private / Internal

		/// <summary>
		/// Creates a new instance of the ClientSideEvents class.
		/// </summary>
		public ClientSideEvents()
		{
		}

        /// <summary>
        /// With isTrack true, tracking starts right away, so every handler assigned afterwards is
        /// recorded as a change and saved.
        /// </summary>
        internal ClientSideEvents(bool isTrack)
		{
			if (isTrack)
				((IStateManager) this).TrackViewState();
		}
    }

    /// <summary>
    /// Hidden from the designer and IntelliSense; it passes string lookups through to the SR class
    /// of this namespace.
    /// </summary>
    [Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public static class DesignerProxy
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public static class SR
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[Browsable(false)]
			public static string GetString(string name)
			{
				return Infragistics.WebUI.WebDataInput.SR.GetString(name);
			}
		}
	}

	/// <summary>
	/// Writes a single plain input element in place of the scripted editor, for browsers without
	/// script support.
	/// </summary>
	internal class RenderDownLevel : RendererBase
	{
		internal WebTextEdit owner;
		internal RenderDownLevel(WebTextEdit owner)
		{
			this.owner = owner;
		}

		public override void VisitObjects(HtmlTextWriter o)
		{
			wl();

			// Password mode changes the input type, and in that mode the value is not written
			// below.
			iw(owner.PasswordMode ? "<input type=\"password\"":"<input type=\"text\"");
			// The text goes through ToElementValue before it is placed inside the double-quoted
			// attribute. An empty result leaves out the value attribute altogether.
			string s = WebTextEdit.ToElementValue(owner.GetClientText());
			if (s.Length > 0 && !owner.PasswordMode)
			{
				w(" value=\"");w(s);w("\"");
			}

			s = owner.ToolTip;
			// When the Section508Compliant setting is on, a title is always written, and the
			// control's Text stands in when no ToolTip is set, except in password mode. This gives
			// screen readers something to announce.
			if (s.Length > 0 || owner.Section508Compliant)
			{
				if (s.Length == 0 && !owner.PasswordMode)
					s = owner.Text;

				w(" title=\"");w(WebTextEdit.ToElementValue(s));w("\"");
			}

			// The same ID serves as both id and name, so the posted form field can be matched back
			// to this control.
			w(" id=\"");w(owner.htmlID);w("\" name=\"");w(owner.htmlID);w("\"");

			if (owner.ReadOnly)
				w(" readonly");

			if (!this.owner.Enabled0)
				w(" disabled");
			// A TabIndex of zero writes no attribute and leaves the browser's default tab order in
			// place.
			if (owner.TabIndex != 0)
			{
				w(" tabindex=\"");w(owner.TabIndex.ToString());w("\"");
			}

			wl(">");
		}

	}
}
