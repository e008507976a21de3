/*
 * Keeps the names of seven client-side calendar event handlers in a private StateBag and
 * implements IStateManager so those names are saved and restored with view state. Every property
 * reads and writes through ViewState, which creates the bag on first use and starts tracking it if
 * tracking was already switched on. HasData and Copy first check IsDataPossible, so reading an
 * instance that has never been given a value does not create an empty bag. TrackViewState works
 * before or after the bag exists: the flag is remembered, and the bag is set to track either at
 * once or when it is created.
 */
using System;
using System.Web.UI;
using System.Security.Permissions;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.WebUI.Design;


namespace Infragistics.WebUI.WebSchedule 
{
	/// <summary>
	/// Holds the names of the client-side event handlers of the calendar.
	/// </summary>
	public class CalendarClientSideEvents : IStateManager
	{
		/// <summary>
		/// One-letter keys into the StateBag, one per handler property; each key must stay distinct
		/// or two properties would overwrite each other's value.
		/// </summary>
		internal const string InitializeCalendarID = "A";
		internal const string DateClickedID = "B";
		internal const string MonthChangedID = "C";
		internal const string MonthChangingID = "D";
		internal const string ValueChangedID = "E";
		internal const string ValueChangingID = "F";
		internal const string RenderDayID   = "G";

        private const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		/// <summary>
		/// Remembers that tracking was requested even while viewState is still null, so a bag
		/// created later can start tracking too.
		/// </summary>
		internal bool isTrackingViewState;
		internal StateBag viewState;

		public CalendarClientSideEvents() : base(){}
		/// <summary>
		/// Passing true turns on tracking before any value is set, so later property writes are
		/// marked dirty and saved with view state.
		/// </summary>
		internal CalendarClientSideEvents( bool isTrack ) : base()
		{
			if ( isTrack )
				( ( IStateManager ) this ).TrackViewState();
		}

		/// <summary>
		/// Gets/sets the name of the event handler to attach to the OnInitializeCalendar event of the calendar.
		/// </summary>
		[ NotifyParentProperty( true ), DefaultValue(""), 
			 ClientSideEventArguments("oCalendar"),
			 LocalizedDescription("LD_CalendarClientSideEvents_InitializeCalendar"),
			 Editor(ClientSideEventEditor, typeof(UITypeEditor)) ] 
		public string InitializeCalendar
		{
			get
			{
				object o = ViewState[InitializeCalendarID];
				// A key that was never set, or that holds a non-string, reads as the empty string,
				// so callers can test Length without a null check.
				return o is string ? (string)o : string.Empty;
			}
			set
			{
				ViewState[InitializeCalendarID] = value;
			}
		}

		/// <summary>
		/// Gets/sets the name of the event handler to attach to the OnDateClicked event.
		/// </summary>
		[ NotifyParentProperty( true ), DefaultValue(""), 
			 ClientSideEventArguments("oCalendar, oDate, oEvent"),
			 LocalizedDescription("LD_CalendarClientSideEvents_DateClicked"),
			 Editor(ClientSideEventEditor, typeof(UITypeEditor)) ] 
		public string DateClicked
		{
			get
			{
				object o = ViewState[DateClickedID];
				return o is string ? (string)o : string.Empty;
			}
			set
			{
				ViewState[DateClickedID] = value;
			}
		}

		/// <summary>
		/// Gets/sets the name of the event handler to attach to the OnMonthChanged event.
		/// </summary>
		[ NotifyParentProperty( true ), DefaultValue(""), 
			 ClientSideEventArguments("oCalendar, oDate, oEvent"),
			 LocalizedDescription("LD_CalendarClientSideEvents_MonthChanged"),
			 Editor(ClientSideEventEditor, typeof(UITypeEditor)) ] 
		public string MonthChanged
		{
			get
			{
				object o = ViewState[MonthChangedID];
				return o is string ? (string)o : string.Empty;
			}
			set
			{
				ViewState[MonthChangedID] = value;
			}
		}

        /// <summary>
        /// Gets/sets the name of the event handler to attach to the OnMonthChanging event.
        /// </summary>
		[ NotifyParentProperty( true ), DefaultValue(""), 
			 ClientSideEventArguments("oCalendar, oDate, oEvent"),
			 LocalizedDescription("LD_CalendarClientSideEvents_MonthChanging"),
			 Editor(ClientSideEventEditor, typeof(UITypeEditor)) ] 
		public string MonthChanging
		{
			get
			{
				object o = ViewState[MonthChangingID];
				return o is string ? (string)o : string.Empty;
			}
			set
			{
				ViewState[MonthChangingID] = value;
			}
		}

		/// <summary>
		/// Gets/sets the name of the event handler to attach to the OnValueChanged event.
		/// </summary>
		[ NotifyParentProperty( true ), DefaultValue(""), 
			 ClientSideEventArguments("oCalendar, oDate, oEvent"),
			 LocalizedDescription("LD_CalendarClientSideEvents_ValueChanged"),
			 Editor(ClientSideEventEditor, typeof(UITypeEditor)) ] 
		public string ValueChanged
		{
			get
			{
				object o = ViewState[ValueChangedID];
				return o is string ? (string)o : string.Empty;
			}
			set
			{
				ViewState[ValueChangedID] = value;
			}
		}

		/// <summary>
		/// Gets/sets the name of the event handler to attach to the OnValueChanging event.
		/// </summary>
		[ NotifyParentProperty( true ), DefaultValue(""), 
			 ClientSideEventArguments("oCalendar, oDate, oEvent"),
			 LocalizedDescription("LD_CalendarClientSideEvents_ValueChanging"),
			 Editor(ClientSideEventEditor, typeof(UITypeEditor)) ] 
		public string ValueChanging
		{
			get
			{
				object o = ViewState[ValueChangingID];
				return o is string ? (string)o : string.Empty;
			}
			set
			{
				ViewState[ValueChangingID] = value;
			}
		}

		/// <summary>
		/// Gets/sets the name of the event handler to attach to the OnRenderDay event.
		/// </summary>
		[ NotifyParentProperty( true ), DefaultValue(""), 
			 ClientSideEventArguments("oCalendar, oDay, oEvent"),
			 LocalizedDescription("LD_CalendarClientSideEvents_RenderDay"),
			 Editor(ClientSideEventEditor, typeof(UITypeEditor)) ] 
		public string RenderDay
		{
			get
			{
				object o = ViewState[RenderDayID];
				return o is string ? (string)o : string.Empty;
			}
			set
			{
				ViewState[RenderDayID] = value;
			}
		}

		/// <summary>
		/// Returns an empty string when no handler name is set, and also when the resource lookup
		/// throws MissingManifestResourceException.
		/// </summary>
		public override string ToString()
		{
			string s = string.Empty;
			if ( this.HasData( ) )
			{
				try
				{
					s = SR.GetString( "ToString_HasData" );
				}
				catch( System.Resources.MissingManifestResourceException ) { }
			}
			return s;
		}

		/// <summary>
		/// Resets the client side object events.
		/// </summary>
		public void Reset( )
		{
			// Clearing leaves the bag empty, so IsDataPossible and HasData return false
			// afterwards.
			if ( this.viewState != null )
				this.viewState.Clear();
		}

		internal bool HasData( )
		{
			if ( !IsDataPossible( this ) )
				return false;

			// True as soon as any one of the seven handler names is non-empty.
			return this.InitializeCalendar.Length > 0 ||
				   this.DateClicked.Length > 0 ||
				   this.MonthChanged.Length > 0 ||
				   this.MonthChanging.Length > 0 ||
				   this.ValueChanged.Length > 0 ||
				   this.ValueChanging.Length > 0 ||
				   this.RenderDay.Length > 0;
		}

		/// <summary>
		/// Merges handler names from evts into this instance: only non-empty source names
		/// overwrite. For example, if the source DateClicked is "onClick" and its MonthChanged is
		/// empty, this DateClicked becomes "onClick" and this MonthChanged keeps its own value.
		/// </summary>
		public void Copy( CalendarClientSideEvents evts )
		{
			// A null source, or one with no bag or an empty bag, has nothing to copy, so this
			// instance stays unchanged.
			if ( !IsDataPossible( evts ) )
				return;

			string s = evts.InitializeCalendar;
			if ( s.Length > 0 )
				this.InitializeCalendar = s;

			s = evts.DateClicked;
			if ( s.Length > 0 )
				this.DateClicked = s;

			s = evts.MonthChanged;
			if ( s.Length > 0 )
				this.MonthChanged = s;

			s = evts.MonthChanging;
			if ( s.Length > 0 )
				this.MonthChanging = s;

			s = evts.ValueChanged;
			if ( s.Length > 0 )
				this.ValueChanged = s;

			s = evts.ValueChanging;
			if ( s.Length > 0 )
				this.ValueChanging = s;

			s = evts.RenderDay;
			if ( s.Length > 0 )
				this.RenderDay = s;
		}

		/// <summary>
		/// Checks for null and for an empty bag without going through the ViewState property, so
		/// the check never creates a bag.
		/// </summary>
		internal static bool IsDataPossible( CalendarClientSideEvents evts)
		{
			return evts!=null && evts.viewState != null && evts.viewState.Count > 0;
		}

		internal StateBag ViewState
		{
			get
			{
				if (this.viewState == null)
				{
					// The false argument makes the bag's keys case-sensitive.
					this.viewState = new StateBag(false);
					// Needed when TrackViewState ran before the bag existed; without it, values
					// set afterwards would not be marked for saving.
					if (this.isTrackingViewState)
						((IStateManager)this.viewState).TrackViewState();
				}

				return this.viewState;
			}
		}

		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return this.isTrackingViewState;
			}
		}

		/// <summary>
		/// Goes through the ViewState property, so a bag is created if needed before the saved
		/// state is loaded into it.
		/// </summary>
		void IStateManager.LoadViewState(object savedState)
		{
			((IStateManager)this.ViewState).LoadViewState(savedState);
		}

		object IStateManager.SaveViewState()
		{
			if (this.viewState != null)
			{
				return ((IStateManager)this.viewState).SaveViewState();
			}

			// With no bag there is nothing to persist, so null is saved.
			return null;
		}

		void IStateManager.TrackViewState()
		{
			// Repeated calls do nothing after the first one.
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
	}
}
