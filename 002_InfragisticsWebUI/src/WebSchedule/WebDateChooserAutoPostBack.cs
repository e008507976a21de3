namespace Infragistics.WebUI.WebSchedule
{
	using System.Web.UI;
	using System.ComponentModel;

    using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.WebDataInput;
	using Infragistics.WebUI.Design;


	/// <summary>
	/// This class is used internally by WebDateChooser.
	/// </summary>
	public class WebDateChooserAutoPostBack : IStateManager
	{
		/// <summary>
		/// Set once by IStateManager.TrackViewState and never cleared in this class.
		/// </summary>
		private bool isTrackingViewState = false;
		private StateBag _viewState;
		/// <summary>
		/// Null when built with the parameterless constructor; CalendarMonthChanged then cannot be
		/// read or written.
		/// </summary>
		private WebDateChooser dateChooser;
		/// <summary>Constructor</summary>
		public WebDateChooserAutoPostBack()
		{
		}

		/// <summary>Constructor</summary>
		public WebDateChooserAutoPostBack( WebDateChooser dateChooser )
		{ this.dateChooser = dateChooser; }

		/// <summary>
		/// Indicates whether the ValueChanged event will fire when the value of the WebDateChooser is changed.
		/// When this property is True, the common event ValueChanged will fire and process its subscribers.
		/// </summary>
		[DefaultValue(false)]
		[LocalizedDescription("LD_WebDateChooserAutoPostBack_P_ValueChanged")]
		[NotifyParentProperty(true)]
		public bool ValueChanged
		{
			get
			{
				// Unset means false, matching the DefaultValue(false) attribute.
				if(this.ViewState["ValueChanged"] == null)
					return false;
				else
					return (bool)this.ViewState["ValueChanged"];
			}
			set
			{
				this.ViewState["ValueChanged"] = value;
			}
		}

		/// <summary>
		/// Indicates whether a postback occurs when the month displayed in the dropDown is changed
		///  and the user click on one of the navigation buttons.
		/// When this property is True, the common event VisibleMonthChanged will fire and process its subscribers.
		/// </summary>
		[DefaultValue(false)]
		[LocalizedDescription("LD_WebDateChooserAutoPostBack_P_CalendarMonthChanged")]
		[NotifyParentProperty(true)]
		public bool CalendarMonthChanged
		{
			get
			{
				// Unset falls back to the calendar's own VisibleMonthChanged, so the two stay
				// consistent until one is set here.
				if(this.ViewState["CalendarMonthChanged"] == null)
					return dateChooser.Calendar.AutoPostBack.VisibleMonthChanged;
				else
					return (bool)this.ViewState["CalendarMonthChanged"];
			}
			set
			{
				// The value is written to both the calendar and this view state in one assignment,
				// so later reads agree whichever side is queried.
				this.ViewState["CalendarMonthChanged"] = dateChooser.Calendar.AutoPostBack.VisibleMonthChanged= value;
			}
		}

		/// <summary>
		/// Returns a space delimited list of the enabled postback triggers.
		/// </summary>
		public override string ToString()
		{
			// For example, with both triggers on, the result is "ValueChanged
			// CalendarMonthChanged"; with none it is empty.
			string _val = string.Empty;
			if(this.ValueChanged)
				_val = "ValueChanged";

			if(this.CalendarMonthChanged)
			{
				if(_val.Length>0)
					_val+=" ";	//space delimited
				_val+="CalendarMonthChanged";
			}
			return _val;
		}

		#region ViewState implementation
		/// <summary>
		/// Gets a value indicating whether the StateBag object is saving changes to view-state.
		/// </summary>
		protected bool IsTrackingViewState
		{
			get { return this.isTrackingViewState; }
			set 
			{ 
				this.isTrackingViewState = value; 
			}
		}

		/// <summary>
		/// Gets a dictionary of state information.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected System.Web.UI.StateBag ViewState
		{
			get
			{
				// The state bag is created lazily; if tracking already began, the new bag must
				// start tracking too, or values set now would not be saved.
				if (this._viewState == null)
				{
					// Keys are case-sensitive because false is passed.
					this._viewState = new StateBag(false);
					if (this.IsTrackingViewState)
					{
						((IStateManager) this._viewState).TrackViewState();
					}
				}

				return this._viewState;
			}
		}

		bool IStateManager.IsTrackingViewState
		{
			get { return this.IsTrackingViewState; }
		}

		void IStateManager.LoadViewState(object savedState)
		{
			// A null saved state leaves the bag unchanged and does not force its creation.
			if (savedState != null)
			{
				((IStateManager) this.ViewState).LoadViewState(savedState);
			}
		}

		object IStateManager.SaveViewState()
		{
			object savedState = null;
			// Returns null without creating a bag when no property was ever touched, keeping the
			// saved state small.
			if (this._viewState != null)
			{
				savedState = ((IStateManager) this.ViewState).SaveViewState();
			}
			return savedState;
		}

		void IStateManager.TrackViewState()
		{
			// Repeated calls have no further effect.
			if (!this.IsTrackingViewState)
			{
				this.IsTrackingViewState = true;
				// A bag created later begins tracking in the ViewState getter instead.
				if (this._viewState != null)
				{
					((IStateManager) this._viewState).TrackViewState();
				}
			}
		}
		 	#endregion // ViewState implementation
 	
	}
}
