#region Using directives

using System;
using System.Web.UI;
using System.ComponentModel;
using System.Resources;
using System.Drawing.Design;
using System.Web.UI.Design;

using Infragistics.WebUI.WebDropDown;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Design;

#endregion

namespace Infragistics.WebUI.WebSchedule
{
	#region WebDateChooserClientSideEvents class
    /// <summary>
    /// Client side events for <see cref="WebDateChooser"/>.
    /// </summary>
    public class WebDateChooserClientSideEvents : ClientSideEvents
    {
        private const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

        private WebDateChooser dateChooser;

        /// <summary>
        /// Initializes a new instance of <see cref="WebDateChooserClientSideEvents"/> class.
        /// </summary>
        public WebDateChooserClientSideEvents( WebDateChooser dateChooser )
        {

            this.dateChooser = dateChooser;
        }

        /// <summary>
        /// The calendar handlers below are stored in the embedded calendar's own event set, not in
        /// this object's view state.
        /// </summary>
        private CalendarClientSideEvents CalendarEvents
        {
            get
            {

                // This throws if the date chooser or its calendar is null, while SaveViewState and
                // TrackViewState check both first.
                return dateChooser.Calendar.ClientSideEvents;
            }
        }

        #region Public properties



        // ********** Initialize ******** //

        /// <summary>
        /// Raised after the calendar has been created.
        /// </summary>
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        [LocalizedDescription( "LD_WebDateChooserClientSideEvents_P_InitializeDateChooser" )]
        [Editor( ClientSideEventEditor, typeof( UITypeEditor ) )]
        [ClientSideEventArguments( "oDateChooser" )]
        public string InitializeDateChooser
        {
            get
            {

                object dir = ViewState[ "InitializeDateChooser" ];
                // An unset handler reads as an empty string, which matches DefaultValue(""), so
                // callers can test Length without a null check.
                return null == dir ? string.Empty : ( string ) dir;
            }
            set
            {

                ViewState[ "InitializeDateChooser" ] = value;
            }
        }

        // ********** OnBlur ********** //

        /// <summary>
        /// Raised after the <see cref="WebDateChooser"/> loses focus.
        /// </summary>
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        [LocalizedDescription( "LD_WebDateChooserClientSideEvents_P_OnBlur" )]
        [Editor( ClientSideEventEditor, typeof( UITypeEditor ) )]
        [ClientSideEventArguments( "oDateChooser, dummy, oEvent" )]
        public string OnBlur
        {
            get
            {

                object dir = ViewState[ "OnBlur" ];
                return null == dir ? string.Empty : ( string ) dir;
            }
            set
            {

                ViewState[ "OnBlur" ] = value;
            }
        }


        // ********** InvalidDateEntered ********** //

        /// <summary>
        /// Raised when an invalid date is entered.
        /// </summary>
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        [LocalizedDescription( "LD_WebDateChooserClientSideEvents_P_InvalidDateEntered" )]
        [Editor( ClientSideEventEditor, typeof( UITypeEditor ) )]
        [ClientSideEventArguments( "oDateChooser,oInvalidEventArgs,oEvent" )]
        public string InvalidDateEntered
        {
            get
            {

                object dir = ViewState[ "InvalidDateEntered" ];
                return null == dir ? string.Empty : ( string ) dir;
            }
            set
            {

                ViewState[ "InvalidDateEntered" ] = value;
            }
        }

        // *********** Calendar client side events ************ //

        /// <summary>
        /// Raised after date has been selected in the underlying <see cref="WebCalendar.Calendar"/> object.
        /// </summary>
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        [LocalizedDescription( "LD_WebDateChooserClientSideEvents_P_CalendarDateClicked" )]
        [Editor( ClientSideEventEditor, typeof( UITypeEditor ) )]
        [ClientSideEventArguments( "oCalendar, oDate, oEvent" )]
        public string CalendarDateClicked
        {
            get
            {

                // Getting or setting a calendar handler reads and writes the calendar's events
                // directly, so the calendar and this object always report the same script.
                return CalendarEvents.DateClicked;
            }
            set
            {

                CalendarEvents.DateClicked = value;
            }
        }

        /// <summary>
        /// Raised after the visible month of the underlying <see cref="WebCalendar.Calendar"/> has changed.
        /// </summary>
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        [LocalizedDescription( "LD_WebDateChooserClientSideEvents_P_CalendarMonthChanged" )]
        [Editor( ClientSideEventEditor, typeof( UITypeEditor ) )]
        [ClientSideEventArguments( "oCalendar, oDate, oEvent" )]
        public string CalendarMonthChanged
        {
            get
            {

                return CalendarEvents.MonthChanged;
            }
            set
            {

                CalendarEvents.MonthChanged = value;
            }
        }

        /// <summary>
        /// Raised when the visible month of the underlying <see cref="WebCalendar.Calendar"/> object is changing.
        /// </summary>
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        [LocalizedDescription( "LD_WebDateChooserClientSideEvents_P_CalendarMonthChanging" )]
        [Editor( ClientSideEventEditor, typeof( UITypeEditor ) )]
        [ClientSideEventArguments( "oCalendar, oDate, oEvent" )]
        public string CalendarMonthChanging
        {
            get
            {

                return CalendarEvents.MonthChanging;
            }
            set
            {

                CalendarEvents.MonthChanging = value;
            }
        }

        /// <summary>
        /// Raised after a value has been selected in the underlying <see cref="WebCalendar.Calendar"/> object.
        /// </summary>
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        [LocalizedDescription( "LD_WebDateChooserClientSideEvents_P_CalendarValueChanged" )]
        [Editor( ClientSideEventEditor, typeof( UITypeEditor ) )]
        [ClientSideEventArguments( "oCalendar, oDate, oEvent" )]
        public string CalendarValueChanged
        {
            get
            {

                return CalendarEvents.ValueChanged;
            }
            set
            {
                CalendarEvents.ValueChanged = value;
            }
        }

        /// <summary>
        /// Raised when the value of the underlying <see cref="WebCalendar.Calendar"/> object is changing.
        /// </summary>
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        [LocalizedDescription( "LD_WebDateChooserClientSideEvents_P_CalendarValueChanging" )]
        [Editor( ClientSideEventEditor, typeof( UITypeEditor ) )]
        [ClientSideEventArguments( "oCalendar, oDate, oEvent" )]
        public string CalendarValueChanging
        {
            get
            {

                return CalendarEvents.ValueChanging;
            }
            set
            {

                CalendarEvents.ValueChanging = value;
            }
        }

        /// <summary>
        /// Raised before rendering a day element of the calendar.
        /// </summary>
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        [LocalizedDescription( "LD_WebDateChooserClientSideEvents_P_CalendarRenderDay" )]
        [Editor( ClientSideEventEditor, typeof( UITypeEditor ) )]
        [ClientSideEventArguments( "oCalendar, oDay, oEvent" )]
        public string CalendarRenderDay
        {
            get
            {

                return CalendarEvents.RenderDay;
            }
            set
            {

                CalendarEvents.RenderDay = value;
            }
        }
        #endregion //Public properties

         #region Base class overrides 
   
        /// <summary>
        /// Returns a string that is equivalent to the current object.
        /// </summary>
        /// <returns>A string that is equivalent to the current object.</returns>
        public override string ToString()
        {
            string output = string.Empty;
            if ( this.HasData() )
            {
                // A missing resource leaves the text empty rather than throwing, so property-grid
                // display cannot fail on it.
                try
                { output = SR.GetString( "ToString_HasData" ); }
                catch ( MissingManifestResourceException ) { }
            }

            return output;
        }

		#endregion //Base class overrides

        #region Internal methods

        internal bool HasData()
        {
            // This check runs before any event string is read, and it short-circuits to false.
            if ( !ClientSideEvents.IsDataPossible( this ) )
                return false;

            // Only the date chooser's own events count here. The calendar events are persisted
            // apart from these, so setting only a Calendar* handler leaves HasData false and
            // ToString empty.
            return this.AfterCloseUp.Length > 0 || 
                this.AfterDropDown.Length > 0 ||
                this.BeforeDropDown.Length > 0 ||
                this.EditKeyDown.Length > 0 ||
                this.EditKeyUp.Length > 0 || 
                this.InitializeDateChooser.Length > 0 ||              
                this.TextChanged.Length > 0 ||
                this.ValueChanged.Length > 0; 
        }		
        #endregion // Internal methods

        #region Hidden properties and methods

        /// <summary>
        /// Restores view-state information from a previous page request that was saved with the SaveViewState method.
        /// </summary>
        /// <param name="savedState">An object that represents the <see cref="ClientSideEvents"/> object state to restore.</param>
        [System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Never )]
        public override void LoadViewState( object savedState )
        {
            // Any saved state that is not an object array is ignored, so neither this object nor
            // the calendar events get restored.
            if ( savedState is object[] )
            {
                object[] values = ( object[] ) savedState;
                // Slot 0 goes to the base class. Slot 1 is read only when present, so a
                // one-element array still restores this object's own events.
                if ( values.Length > 0 )
                {
                    base.LoadViewState( values[ 0 ] );

                    // Load view state for the calendar events
                    if ( values.Length > 1 )
                    {
                        ( ( IStateManager ) this.CalendarEvents ).LoadViewState( values[ 1 ] );
                    }
                }
            }
        }

        /// <summary>
        /// Saves the changes to a <see cref="ClientSideEvents"/> object that resulted from Web server processing.
        /// </summary>
        /// <returns>The <see cref="ClientSideEvents"/> object's current state.</returns>
        [System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Never )]
        public override object SaveViewState()
        {
            // The state is always a two-slot array. Slot 0 holds this object's own events and slot
            // 1 holds the calendar's events, and LoadViewState reads them back in that order.
            object[] state = new object[ 2 ];
            state[ 0 ] = base.SaveViewState();
            // Slot 1 is null when the calendar is absent or its events hold no data. The loader
            // then passes null on, so an unused calendar adds only one null entry to the saved
            // state.
            state[ 1 ] =
                null != this.dateChooser &&
                null != this.dateChooser.calendar &&
                this.dateChooser.calendar.ClientSideEvents.HasData( ) 
                ? ( ( IStateManager ) this.CalendarEvents ).SaveViewState() : null;
            return state;
        }

        /// <summary>
        /// Sets the state management of the <see cref="ClientSideEvents"/> object to track changes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Never )]
        public override void TrackViewState()
        {
            base.TrackViewState();
            // Tracking reaches the calendar events only if they already hold data. Calendar events
            // set later in the request are not tracked by this call.
            if ( null != this.dateChooser && null != this.dateChooser.calendar && dateChooser.calendar.ClientSideEvents.HasData( ) )
                ( ( IStateManager ) this.CalendarEvents ).TrackViewState();
        }

        #endregion Hidden properties and methods			
    }
	#endregion //WebDateChooserClientSideEvents class

	#region WebDateChooserAutoPostBack class
	/// <summary>
	/// Specifies whether <see cref="WebDateChooser"/> which events will cause PostBack.
	/// </summary>
	public class WebDateChooserAutoPostBack : IStateManager
	{
		private bool isTrackingViewState;
		private StateBag _viewState;
		private WebDateChooser dateChooser;

		/// <summary>
		/// Initializes a new instance of <see cref="WebDateChooserAutoPostBack"/> class.
		/// </summary>
		public WebDateChooserAutoPostBack()
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="WebDateChooserAutoPostBack"/> class.
		/// </summary>
		public WebDateChooserAutoPostBack( WebDateChooser dateChooser )
		{
			this.dateChooser = dateChooser;
		}

		/// <summary>
		/// A value indicating whether a <see cref="WebDateChooser.ValueChanged"/> event will cause AutoPostBack. Default value is false.
		/// </summary>
		[DefaultValue( false )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_WebDateChooserAutoPostBack_P_ValueChanged" )]
		public bool ValueChanged
		{
			get
			{
				// An unset entry reads as false, which matches DefaultValue(false).
				return ( ViewState[ "ValueChanged" ] == null ) ? false : ( bool ) ViewState[ "ValueChanged" ] ;
			}
			set
			{
				ViewState[ "ValueChanged" ] = value;
			}
		}
    
		/// <summary>
		/// A value indicating whether a <see cref="Calendar.MonthChanged"/> event will cause AutoPostBack. Default value is false.
		/// </summary>
		[DefaultValue( false )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_WebDateChooserAutoPostBack_P_CalendarMonthChanged" )]
		public bool CalendarMonthChanged
		{
			get
			{
				// When no value has been stored, this falls back to the calendar's
				// VisibleMonthChanged setting. Reading it therefore needs the constructor that
				// takes a date chooser; the parameterless one leaves dateChooser null.
				return ( ViewState[ "CalendarMonthChanged" ] == null ) ? 
					this.dateChooser.Calendar.AutoPostBack.VisibleMonthChanged 
					: ( bool ) ViewState[ "CalendarMonthChanged" ] ;
			}
			set
			{
				// A single assignment writes the calendar's setting and this object's view state
				// together, so later reads agree with the calendar.
				ViewState[ "CalendarMonthChanged" ] = this.dateChooser.Calendar.AutoPostBack.VisibleMonthChanged = value;
			}
		}

		/// <summary>
		/// Returns a string that is equivalent to the current object.
		/// </summary>
		/// <returns>A string that is equivalent to the current object.</returns>
		public override string ToString()
		{
			string result = string.Empty;

			if ( this.ValueChanged )
				result = "ValueChanged";

			// Each enabled event name is joined by a single space; with both enabled the result is
			// "ValueChanged CalendarMonthChanged".
			if ( this.CalendarMonthChanged )
			{
				if ( result.Length > 0 )
					result += " ";
				result += "CalendarMonthChanged";
			}

			return result;
		}

		#region Hidden methods and properties		
		
		/// <summary>
		/// Gets a value indicating whether the state of the object is being tracked.
		/// </summary>
		protected bool IsTrackingViewState
		{
			get
			{
				return this.isTrackingViewState;
			}
			set
			{
				this.isTrackingViewState = value;
			}
		}

		/// <summary>
		/// Gets a dictionary of state information that allows you to save and restore the view state of a <see cref="WebDateChooserAutoPostBack"/> object instance.
		/// </summary>
		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Hidden )]
		protected StateBag ViewState
		{
			get
			{
				if ( null == this._viewState )
				{
					// The StateBag is built on first use. If tracking started earlier, tracking is
					// switched on now, so values set afterwards are still recorded as changed.
					this._viewState = new StateBag( false );

					if ( this.IsTrackingViewState )
						( ( IStateManager ) this._viewState ).TrackViewState();
				}

				return this._viewState;
			}
		}

		
		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return this.IsTrackingViewState;
			}
		}

		void IStateManager.LoadViewState( object savedState )
		{
            // A null saved state leaves the bag as it is and does not create one.
            if ( savedState != null )
            {
                IStateManager viewState = ViewState;
                viewState.LoadViewState(savedState);
            }
		}

		object IStateManager.SaveViewState()
		{
			object state = null;
            // Nothing is saved when no property was ever touched, and SaveViewState returns null
            // in that case.
            if (_viewState != null)
            {
                IStateManager viewState = ViewState;
                state = viewState.SaveViewState();
            }

			return state;
		}
		
		void IStateManager.TrackViewState()
		{
			// Prevent multiple calls to TrackViewState.
			if ( this.IsTrackingViewState )
				return;

			this.IsTrackingViewState = true;
            // A bag created after this point picks up tracking in the ViewState getter.
            if (_viewState != null)
            {
                IStateManager ViewState = (IStateManager)this._viewState;
                ViewState.TrackViewState();
            }
		}

		#endregion //Hidden Stuff
	}
	#endregion //WebDateChooserAutoPostBack class
}
