using System.Drawing.Design;
namespace Infragistics.WebUI.WebSchedule
{
	using System;
	using System.Web.UI;
	using System.ComponentModel;
	using System.Web.UI.WebControls;

	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.WebDataInput;
	using Infragistics.WebUI.Design;
    using Infragistics.WebUI.WebDropDown;

    /// <summary>
	/// Client Side Event options.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class WebDateChooserClientSideEvents : ClientSideEvents
	{
        /// <summary>
        /// Assembly-qualified type name so the design-time editor is resolved only when a designer
        /// asks for it; the version and key must match the design assembly that gets deployed, or
        /// the editor fails to load.
        /// </summary>
        private const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
        /// <summary>
        /// Owning control; calendar-related properties read through it, so it must not be null for
        /// those members to work.
        /// </summary>
        WebDateChooser dateChooser;

		/// <summary>
		/// Constructor.
		/// </summary>
		public WebDateChooserClientSideEvents( WebDateChooser dateChooser )
		{
			this.dateChooser = dateChooser;
		}

		/// <summary>
		/// Calendar event settings live on the calendar's own ClientSideEvents, so the Calendar*
		/// properties below hold no state of their own here.
		/// </summary>
		private CalendarClientSideEvents CalendarEvents { get { return dateChooser.Calendar.ClientSideEvents; } }

		#region InitializeDateChooser

		/// <summary>
		/// Gets/Sets the Javascript code that will be executed before the initialization of the WebDateChooser.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue("")]
		[LocalizedDescription("LD_WebDateChooserClientSideEvents_P_InitializeDateChooser")]
        [ClientSideEventArguments("oDateChooser"), Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string InitializeDateChooser
		{
			get
			{
				// An unset entry reads as an empty string, never null, so callers can test Length
				// directly as HasData does.
				object o = this.ViewState["InitializeDateChooser"];
				if (o == null)
					return "";
				else
					return (string)o;
			}
			set
			{
				// Written into this object's view state; a null value reads back as an empty
				// string.
				this.ViewState["InitializeDateChooser"] = value;
			}
		}

		#endregion InitializeDateChooser

		#region OnBlur

		/// <summary>
		/// Gets/Sets the Javascript code that will be executed when the Blur event occurs.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_WebDateChooserClientSideEvents_P_OnBlur")]
        [ClientSideEventArguments("oDateChooser, dummy, oEvent"), Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string OnBlur
		{
			get
			{
				// Unset reads as empty string, matching the DefaultValue("") attribute so the
				// designer treats it as default.
				object o = this.ViewState["OnBlur"];
				if (o == null)
					return "";
				else
					return (string)o;
			}
			set
			{
				this.ViewState["OnBlur"] = value;
			}
		}
		#endregion OnBlur
  
		#region InvalidDateEntered

		/// <summary>
		/// Gets/Sets the Javascript code that will be executed when an invalid date has been entered.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_WebDateChooserClientSideEvents_P_InvalidDateEntered")]
        [ClientSideEventArguments("oDateChooser,oInvalidEventArgs,oEvent"), Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string InvalidDateEntered
		{
			get
			{
				// Unset reads as empty string, matching the DefaultValue("") attribute.
				object o = this.ViewState["InvalidDateEntered"];
				if (o == null)
					return "";
				else
					return (string)o;
			}
			set
			{
				this.ViewState["InvalidDateEntered"] = value;
			}
		}
		#endregion InvalidDateEntered

        #region CalendarDateClicked

        /// <summary>
        /// Gets/Sets the Javascript code that will be executed when a date is clicked.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_WebDateChooserClientSideEvents_P_CalendarDateClicked")]
        [ClientSideEventArguments("oCalendar, oDate, oEvent"), Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        public string CalendarDateClicked
        {
            // Reads and writes go straight through to the calendar's DateClicked setting; its
            // persistence is handled by the calendar-events entry in SaveViewState.
            get { return CalendarEvents.DateClicked; }
            set { CalendarEvents.DateClicked = value; }
        }

        #endregion CalendarDateClicked

        #region CalendarMonthChanged

        /// <summary>
        /// Gets/Sets the Javascript code that will be executed after the visible month of the calendar has changed.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_WebDateChooserClientSideEvents_P_CalendarMonthChanged")]
        [ClientSideEventArguments("oCalendar, oDate, oEvent"), Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        public string CalendarMonthChanged
        {
            get { return CalendarEvents.MonthChanged; }
            set { CalendarEvents.MonthChanged = value; }
        }

		#endregion CalendarMonthChanged
  
        #region CalendarMonthChanging

        /// <summary>
        /// Gets/Sets the Javascript code that will be executed before the visible month of the calendar changes.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_WebDateChooserClientSideEvents_P_CalendarMonthChanging")]
        [ClientSideEventArguments("oCalendar, oDate, oEvent"), Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        public string CalendarMonthChanging
        {
            get { return CalendarEvents.MonthChanging; }
            set { CalendarEvents.MonthChanging = value; }
        }

		#endregion CalendarMonthChanging
  
		#region CalendarValueChanged

		/// <summary>
		/// Gets/Sets the Javascript code that will be executed when a date is selected.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_WebDateChooserClientSideEvents_P_CalendarValueChanged")]
        [ClientSideEventArguments("oCalendar, oDate, oEvent"), Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string CalendarValueChanged
		{
            // Pass-through to the calendar; CalendarValueChanged and the control-level
            // ValueChanged are separate settings.
            get { return CalendarEvents.ValueChanged; }
            set { CalendarEvents.ValueChanged = value; }
		}
		#endregion CalendarValueChanged

        #region CalendarValueChanging

        /// <summary>
        /// Gets/Sets the Javascript code that will be executed when a date selection changes.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_WebDateChooserClientSideEvents_P_CalendarValueChanging")]
        [ClientSideEventArguments("oCalendar, oDate, oEvent"), Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        public string CalendarValueChanging
        {
            get { return CalendarEvents.ValueChanging; }
            set { CalendarEvents.ValueChanging = value; }
        }

		#endregion CalendarValueChanging
  
        #region CalendarRenderDay

        /// <summary>
        /// Gets/Sets the Javascript code that is run when a WebDateChooser Calendar DateCell is rendered.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_WebDateChooserClientSideEvents_P_CalendarRenderDay")]
        [ClientSideEventArguments("oCalendar, oDay, oEvent"), Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        public string CalendarRenderDay
        {
            get { return CalendarEvents.RenderDay; }
            set { CalendarEvents.RenderDay = value; }
        }

        #endregion CalendarRenderDay
  
        public override string ToString()
		{
			// Returns an empty string when nothing is set, so a property grid shows no summary
			// text.
			string ret = string.Empty;
			if( HasData() )
				try { ret = Infragistics.WebUI.Design.SR.GetString("ToString_HasData"); }
				catch( System.Resources.MissingManifestResourceException ){}

			return ret;
		}

        internal bool HasData()
		{
			// Returns false early when the base check rules out any data.
			if( ClientSideEvents.IsDataPossible( this ) == false )
				return false;

			// Only the control's own handlers are checked; calendar handlers are saved separately,
			// so a non-empty Calendar* setting alone does not make this true.
			return this.AfterCloseUp.Length > 0
				|| this.AfterDropDown.Length > 0
				|| this.BeforeDropDown.Length > 0
				|| this.EditKeyDown.Length > 0
				|| this.EditKeyUp.Length > 0
				|| this.InitializeDateChooser.Length > 0
				|| this.TextChanged.Length > 0
				|| this.ValueChanged.Length > 0;
		}

		#region ViewState

        /// <summary>
        /// Loads the saved analog ClientSideEvent settings from view state.
        /// </summary>
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public override void LoadViewState(object savedState)
		{
			// Anything that is not an object array is ignored, leaving current settings untouched.
			if ( savedState is object[] )
			{
				object[] db = (object[])savedState;
				if ( db.Length > 0 )
				{
					// Slot 0 is always this object's own state, and slot 1 the calendar events,
					// matching the layout SaveViewState writes.
					base.LoadViewState( db[0] );

					// Older or shorter arrays without slot 1 still load the base state.
					if ( db.Length > 1 )
						((IStateManager)this.CalendarEvents).LoadViewState(db[1]);
				}
			}
		}
        /// <summary>
        /// Saves the analog contollers ClientSideEvent settings.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override object SaveViewState()
		{
			// Always a two-slot array, so LoadViewState can rely on slot 0 being present.
			object[] viewState = new object[2];
			viewState[0] = base.SaveViewState();
			// Calendar event state is saved only when the calendar already exists and has
			// handlers; otherwise slot 1 is null.
			viewState[1] = dateChooser != null && dateChooser.calendar != null && dateChooser.calendar.ClientSideEvents.HasData() ? ((IStateManager)CalendarEvents).SaveViewState() : null;

			return viewState;
		}
        /// <summary>
        /// Keeps track of changes to the analog contollers ClientSideEvent settings.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override void TrackViewState()
		{
			base.TrackViewState();

			// Tracking is started on the calendar events only under the same condition used when
			// saving, so both sides stay in step.
			if( dateChooser != null && dateChooser.calendar != null && dateChooser.calendar.ClientSideEvents.HasData() )
				((IStateManager)CalendarEvents).TrackViewState();
		}
		#endregion // ViewState

	}
}
