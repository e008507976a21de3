/*
 * Stores the names of client-side script handlers for drop-down events as strings and carries them
 * across postbacks. Each event property reads and writes one key in a StateBag that is created on
 * first use, and returns an empty string when the key is absent, so no bag exists until a handler
 * is set or state is loaded. The host drives it through the IStateManager calls: TrackViewState
 * before changes should be persisted, SaveViewState to get the bag's saved state, and
 * LoadViewState to restore it on the next request. Reset and IsDataPossible let the owner clear
 * the handlers, or skip them when none are stored.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Design;
using Infragistics.WebUI.WebSchedule;



namespace Infragistics.WebUI.WebDropDown
{
	
	
	/// <summary>
    /// Defines the client-side event names for the drop-down control, 
    /// that are linked to user-defined JavaScript functions. 
    /// <p class="body">Events are set by default but can be overridden by setting specific events for their 
    /// associated functions.</p>
    /// </summary>
    public class ClientSideEvents : IStateManager
	{
		/// <summary>
		/// The assembly-qualified type name of the design-time editor, given as a string so the
		/// Editor attributes on every event property can name it without a compile-time reference
		/// to the design assembly.
		/// </summary>
		private const string ClientSideEventEditor = 
			"Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		/// <summary>
		/// Initializes a new instance of the <see cref="ClientSideEvents"/> class.
		/// </summary>
		public ClientSideEvents()
		{			
		}
	    

		/// <summary>
		/// Clears all values.
		/// </summary>
		public void Reset()
		{
			// With no bag there is nothing stored, so the check avoids creating a bag just to
			// clear it; after Clear, IsDataPossible returns false.
			if(this._viewState != null)
			{
				this._viewState.Clear();
			}
		}
		/// <summary>
		/// True only when the bag exists and holds at least one key; a handler set to an empty
		/// string still counts, because its key is stored.
		/// </summary>
		internal static bool IsDataPossible(ClientSideEvents evts)
		{
			return evts != null && evts._viewState != null && evts._viewState.Count > 0;
		}

		/// <summary>
		/// The function that gets invoked when the Value property is changed.
		/// </summary>
		[DefaultValue("")]
        [NotifyParentProperty(true), LocalizedDescription("LD_ClientSideEvents_P_ValueChanged")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDateChooser, newValue, oEvent")]
		public string ValueChanged
		{
			get 
			{
				// An absent key means the handler was never set or was cleared by Reset, and it
				// reads as an empty string; the cast relies on the setter storing only strings.
				object savedState = ViewState["ValueChanged"];
				if(savedState == null)
				{
					return "";
				}
				return (string) savedState;
			}
			set 
			{
				// Writing through ViewState creates the bag on first use; once tracking has begun,
				// the key is marked dirty and goes into the next SaveViewState.
				this.ViewState["ValueChanged"] = value;
			}
		}

		/// <summary>
		/// The function that gets invoked when the Text property is changed.
		/// </summary>
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
        [NotifyParentProperty(true), DefaultValue(""), LocalizedDescription("LD_ClientSideEvents_P_TextChanged")]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDateChooser, newText, oEvent")]
		public string TextChanged
		{
			get 
			{
				object savedState = ViewState["TextChanged"];
				if(savedState == null)
				{
					return "";
				}
				return (string) savedState;
			}
			set 
			{
				this.ViewState["TextChanged"] = value;
			}
		}

		/// <summary>
		/// Called before the drop down panel is open.
		/// </summary>
		[DefaultValue("")]
        [NotifyParentProperty(true), LocalizedDescription("LD_ClientSideEvents_P_BeforeDropDown")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDateChooser, dropDownPanel, oEvent")]
		public string BeforeDropDown
		{
			get 
			{
				object savedState = ViewState["BeforeDropDown"];
				if(savedState == null)
				{
					return "";
				}
				return (string) savedState;
			}
			set 
			{
				this.ViewState["BeforeDropDown"] = value;
			}
		}

		/// <summary>
		/// Called after the drop down panel is opened.
		/// </summary>
		[NotifyParentProperty(true), DefaultValue(""), LocalizedDescription("LD_ClientSideEvents_P_AfterDropDown")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDateChooser, dropDownPanel, oEvent")]
		public string AfterDropDown
		{
			get 
			{
				object savedState = ViewState["AfterDropDown"];
				if(savedState == null)
				{
					return "";
				}
				return (string) savedState;
			}
			set 
			{
				this.ViewState["AfterDropDown"] = value;
			}
		}

		/// <summary>
		/// Called on the onKeyDown event of the edit box.
		/// </summary>
		[DefaultValue("")]
        [NotifyParentProperty(true), LocalizedDescription("LD_ClientSideEvents_P_EditKeyDown")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDateChooser, keyCode, oEvent")]
		public string EditKeyDown
		{
			get 
			{
				object savedState = ViewState["EditKeyDown"];
				if(savedState == null)
				{
					return "";
				}
				return (string) savedState;
			}
			set 
			{
				this.ViewState["EditKeyDown"] = value;
			}
		}

		/// <summary>
		/// Called on the onKeyUp event of the edit box.
		/// </summary>
		[NotifyParentProperty(true), DefaultValue(""), LocalizedDescription("LD_ClientSideEvents_P_EditKeyUp")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDateChooser, keyCode, oEvent")]
		public string EditKeyUp
		{
			get 
			{
				object savedState = ViewState["EditKeyUp"];
				if(savedState == null)
				{
					return "";
				}
				return (string) savedState;
			}
			set 
			{
				this.ViewState["EditKeyUp"] = value;
			}
		}
		
		/// <summary>
		/// Called before the drop down panel is closed.
		/// </summary>	
		[DefaultValue("")]
        [NotifyParentProperty(true), LocalizedDescription("LD_ClientSideEvents_P_BeforeCloseUp")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDateChooser, dropDownPanel, oEvent")]
		public string BeforeCloseUp
		{
			get 
			{
				object savedState = ViewState["BeforeCloseUp"];
				if(savedState == null)
				{
					return "";
				}
				return (string) savedState;
			}
			set 
			{
				this.ViewState["BeforeCloseUp"] = value;
			}
		}

		/// <summary>
		/// Called after the drop down panel is closed.
		/// </summary>
		[DefaultValue("")]
        [NotifyParentProperty(true), LocalizedDescription("LD_ClientSideEvents_P_AfterCloseUp")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDateChooser, dropDownPanel, oEvent")]
		public string AfterCloseUp
		{
			get 
			{
				object savedState = ViewState["AfterCloseUp"];
				if(savedState == null)
				{
					return "";
				}
				return (string) savedState;
			}
			set 
			{
				this.ViewState["AfterCloseUp"] = value;
			}
		}

		#region IStateManager Members
	    
		/// <summary>
		/// Created on first access with case-sensitive keys, so "ValueChanged" and "valuechanged"
		/// would be separate entries; if TrackViewState has already run, the new bag starts
		/// tracking at once so later settings reach the saved state.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected StateBag ViewState 
		{
			get
			{
				if(this._viewState == null)
				{
					this._viewState       = new StateBag(false);
					if(this._isTrackingViewState)
					{
						((IStateManager)this._viewState).TrackViewState();
					}
				}
				return this._viewState;
			}
		}

		/// <summary>
		/// Reports the flag that only TrackViewState sets.
		/// </summary>
		bool IStateManager.IsTrackingViewState 
		{
			get
			{
				return this._isTrackingViewState;
			}
		}


		/// <summary>
		/// Loads the view state that had previously been saved.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public virtual void LoadViewState( Object savedState )
		{
			// A null saved state, which SaveViewState returns when no bag existed, is skipped so
			// no empty bag is created; otherwise the ViewState getter creates the bag and the
			// saved keys are loaded into it.
			if(savedState != null)
			{
				((IStateManager)this.ViewState).LoadViewState(savedState);
			}
		}


		/// <summary>
		/// Saves the changes that have occurred since the last page postback.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public virtual Object SaveViewState()
		{
			// Returns null instead of creating a bag, which pairs with LoadViewState ignoring
			// null.
			if(this._viewState != null)
			{
				return((IStateManager)this._viewState).SaveViewState();
			}
			return null;
		}


		/// <summary>
		/// Instructs the state management system to track changes to the object.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public virtual void TrackViewState()
		{
			// The flag is set first so that a bag created later by the ViewState getter also
			// starts tracking; an existing bag is told to track directly.
			this._isTrackingViewState = true;
			if(this._viewState != null)
			{
				((IStateManager)this._viewState).TrackViewState();
			}
		}

		#endregion

		private bool _isTrackingViewState;
		private StateBag _viewState;
	}

}
