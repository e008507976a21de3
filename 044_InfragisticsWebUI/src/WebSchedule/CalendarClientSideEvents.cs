using System;
using System.Web;
using System.Web.UI;
using System.ComponentModel;
using System.Drawing.Design;



namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// The CalendarClientSideEvents groups the client events for WebCalendar
	/// </summary>
	public class  CalendarClientSideEvents : System.Web.UI.IStateManager
	{
		/// <summary>
		/// Creates an instance of the <see cref="CalendarClientSideEvents"/> object.
		/// </summary>
		public CalendarClientSideEvents()
		{
		}

		#region Private Constants

		private const string ClientSideEventEditor="Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		/// <summary>
		/// These one-letter keys are the view state keys for the handler names; changing one makes
		/// page state saved under the old key unreadable.
		/// </summary>
		internal const string InitializeCalendarID	= "A";
		internal const string  DateClickedID		= "B";
		internal const string MonthChangedID		= "C";
		internal const string MonthChangingID		= "D";
		internal const string ValueChangedID		= "E";
		internal const string ValueChangingID		= "F";
		internal const string RenderDayID			= "G";
	
		#endregion //Privates

		#region Properties

		#region InitializeCalendar

		/// <summary>
		/// Returns/Sets the name of the client method handling the initialize event.
		/// </summary>
		[
		Infragistics.WebUI.Design.ClientSideEventArguments("oCalendar"),
		LocalizedDescription("LD_CalendarClientSideEvents_InitializeCalendar"),
		Editor(ClientSideEventEditor, typeof(UITypeEditor)),
		NotifyParentProperty(true),
		DefaultValue("")
		]
		public string InitializeCalendar
		{
			get 
			{
				object o = this.ViewState[InitializeCalendarID];
				// Any missing or non-string entry reads as an empty string, so callers never get
				// null.
				if ( !(o is string) )
					return String.Empty;
				else
					return (string)o;
			}
			set 
			{
				this.ViewState[InitializeCalendarID] = value;				
			}
		}

		#endregion //InitializeCalendar

		#region DateClicked

		/// <summary>
		/// Returns/Sets the onclientclick event name that client method.
		/// </summary>
		[
		Infragistics.WebUI.Design.ClientSideEventArguments("oCalendar, oDate, oEvent"),
		LocalizedDescription("LD_CalendarClientSideEvents_DateClicked"),
		NotifyParentProperty(true),
		Editor(ClientSideEventEditor, typeof(UITypeEditor)),
		DefaultValue("")
		]
		public string DateClicked
		{
			get {
				object o = this.ViewState[DateClickedID];
				if ( !(o is string) )
					return String.Empty;
				else
					return (string)o;
			}
			set 
			{
				this.ViewState[DateClickedID] = value;
			}
		}

		#endregion //DateClicked

		#region MonthChanged

		/// <summary>
		/// Returns/Sets the onmonthchanged event name that client method.
		/// </summary>
		[
		Infragistics.WebUI.Design.ClientSideEventArguments("oCalendar, oDate, oEvent"),
		LocalizedDescription("LD_CalendarClientSideEvents_MonthChanged"),
		NotifyParentProperty(true),
		Editor(ClientSideEventEditor, typeof(UITypeEditor)),
		DefaultValue("")
		]
		public string MonthChanged
		{
			get 
			{
				object o = this.ViewState[MonthChangedID];
				if ( !(o is string) )
					return String.Empty;
				else
					return (string)o;
				
			}
			set 
			{
				this.ViewState[MonthChangedID] = value;
			}
		}

		#endregion //MonthChanged

		#region MonthChanging


		/// <summary>
		/// Returns/Sets the onmonthchanging event name that client method.
		/// </summary>
		[
		Infragistics.WebUI.Design.ClientSideEventArguments("oCalendar, oDate, oEvent"),
		LocalizedDescription("LD_CalendarClientSideEvents_MonthChanging"),
		NotifyParentProperty(true),
		Editor(ClientSideEventEditor, typeof(UITypeEditor)),
		DefaultValue("")
		]
		public string MonthChanging
		{
			get 
			{
				object o = this.ViewState[MonthChangingID];
				if ( !(o is string) )
					return String.Empty;
				else
					return (string)o;
				
			}
			set 
			{
				this.ViewState[MonthChangingID] = value;
			}
		}
		#endregion //MonthChanging

		#region ValueChanged

		/// <summary>
		/// Returns/Sets the onvaluechanged event name that client method.
		/// </summary>
		[
		Infragistics.WebUI.Design.ClientSideEventArguments("oCalendar, oDate, oEvent"),
		LocalizedDescription("LD_CalendarClientSideEvents_ValueChanged"),
		NotifyParentProperty(true),
		Editor(ClientSideEventEditor, typeof(UITypeEditor)),
		DefaultValue("")
		]
		public string ValueChanged
		{
			get 
			{
				object o = this.ViewState[ValueChangedID];
				if ( !(o is string) )
					return String.Empty;
				else
					return (string)o;
				
			}
			set 
			{
				this.ViewState[ValueChangedID] = value;
			}
		}
		#endregion //ValueChanged

		#region ValueChanging

		/// <summary>
		/// Returns/Sets the onvaluechanging event name that client method.
		/// </summary>
		[
		Infragistics.WebUI.Design.ClientSideEventArguments("oCalendar, oDate, oEvent"),
		LocalizedDescription("LD_CalendarClientSideEvents_ValueChanging"),
		NotifyParentProperty(true),
		Editor(ClientSideEventEditor, typeof(UITypeEditor)),
		DefaultValue("")
		]
		public string ValueChanging
		{
			get 
			{
				object o = this.ViewState[ValueChangingID];
				if ( !(o is string) )
					return String.Empty;
				else
					return (string)o;
				
			}
			set 
			{
				this.ViewState[ValueChangingID] = value;
			}
		}

		#endregion //ValueChanging

		#region RenderDay

		/// <summary>
		/// Returns/Sets the onrenderday event name that onrenderday day method.
		/// </summary>
		[
		Infragistics.WebUI.Design.ClientSideEventArguments("oCalendar, oDay, oEvent"),
		LocalizedDescription("LD_CalendarClientSideEvents_RenderDay"),
		NotifyParentProperty(true),
		Editor(ClientSideEventEditor, typeof(UITypeEditor)),
		DefaultValue("")
		]
		public string RenderDay
		{
			get 
			{
				object o = this.ViewState[RenderDayID];
				if ( !(o is string) )
					return String.Empty;
				else
					return (string)o;
			}
			set 
			{
				this.ViewState[RenderDayID] = value;
			}
		}

		#endregion //RenderDay

		#endregion //Properties

		#region PublicMethods

		public override string ToString()
		{
			string str = String.Empty;

			// Gives a non-empty text only when some handler is set, so an unused group shows
			// blank.
			if (this.HasData())
			{
				try
				{
					str = SR.GetString("ToString_HasData");
				}
				catch (System.Resources.MissingManifestResourceException) {}
			}

			return str;
		}

		/// <summary>
		/// Resets to default the object.
		/// <seealso cref="WebCalendar.ClientSideEvents"/>.
		/// </summary>
		public void Reset()
		{
			// Clearing leaves the bag in place, so its tracking state is kept; with no bag there
			// is nothing to reset.
			if (this.viewState != null)
				this.viewState.Clear();
		}

		#endregion //PublicMethods
		
		#region Internal

		internal bool HasData()
		{
			// Checked first so reading the properties below never creates an empty bag as a side
			// effect.
			if (!CalendarClientSideEvents.IsDataPossible(this))
				return false;

			// An event counts as set only when its handler name is non-empty; an empty string
			// means no handler.
			return  this.InitializeCalendar.Length>0 ||
				this.DateClicked.Length>0 ||
				this.MonthChanged.Length>0 ||
				this.MonthChanging.Length>0 ||
				this.ValueChanged.Length>0 ||
				this.ValueChanging.Length>0 ||
				this.RenderDay.Length>0;
		}
		
		internal bool isTrackingViewState = false;
		internal StateBag viewState = null;

		/// <summary>
		/// Passing true starts tracking at once, so every value set afterwards is recorded as
		/// changed and saved.
		/// </summary>
		internal CalendarClientSideEvents(bool isTrack)
		{
			if (isTrack)
				((IStateManager)this).TrackViewState();
		}

		/// <summary>
		/// Copies the values of one CalendarClientSideEvents object to another.
		/// </summary>
		/// <remarks>
		/// Only set properties are copied.
		/// </remarks>
		/// <param name="evts">The CalendarClientSideEvents object to copy values from</param>
		public void Copy(CalendarClientSideEvents evts)
		{
			// Copy never clears values on this object: a handler left empty in the source keeps
			// whatever this object already had.
			if (!CalendarClientSideEvents.IsDataPossible(evts))
				return;
				
			String val;
				
			val = evts.InitializeCalendar;
			// Only non-empty names are copied, so an empty string in the source never overwrites
			// an existing handler here.
			if (val.Length>0)
				this.InitializeCalendar = val;
				
			val = evts.DateClicked;
			if (val.Length>0)
				this.DateClicked = val;
				
			val = evts.MonthChanged;
			if (val.Length>0)
				this.MonthChanged = val;
				
			val = evts.MonthChanging;
			if (val.Length>0)
				this.MonthChanging = val;
				
			val = evts.ValueChanged;
			if (val.Length>0)
				this.ValueChanged = val;
				
			val = evts.ValueChanging;
			if (val.Length>0)
				this.ValueChanging = val;

			val = evts.RenderDay;
			if (val.Length>0)
				this.RenderDay = val;
		}
				
		internal static bool IsDataPossible(CalendarClientSideEvents evts)
		{
			// An object whose bag was never created or is empty cannot hold any handler name, so
			// callers can skip reading every property and avoid creating the bag.
			return (evts!=null && evts.viewState!=null && evts.viewState.Count>0);
		}
		#endregion

		#region	IStateManager implementation
		
		internal StateBag ViewState 
		{
			get	
			{		
				if (this.viewState == null) 
				{
					// The bag is created lazily and only starts tracking if this object already
					// tracks; without the check, values set after TrackViewState would not be
					// marked dirty and would be lost on postback.
					this.viewState = new StateBag(false);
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
		/// Goes through the ViewState getter so a bag exists, and tracks if this object tracks,
		/// before saved values are loaded.
		/// </summary>
		void IStateManager.LoadViewState(object savedState) 
		{ 
			((IStateManager)this.ViewState).LoadViewState(savedState);
		}
		
		object IStateManager.SaveViewState() 
		{ 
			// Returns null when nothing was ever set, so an unused event group adds nothing to
			// page state.
			if (this.viewState!=null)
				return ((IStateManager)this.viewState).SaveViewState();
			return null;
		}
		
		void IStateManager.TrackViewState()
		{
			// Repeated calls are ignored, so tracking is switched on at most once.
			if (this.isTrackingViewState)
				return;
			
			this.isTrackingViewState = true; 
			
			// When the bag does not exist yet, the ViewState getter starts its tracking once it is
			// created.
			if (this.viewState!=null) 
				((IStateManager)this.viewState).TrackViewState();
		}
		#endregion
			

	}

	#region ValueChangedEventArgs

	/// <summary>
	/// Class encapsulating arguments passed from WebCalendar ValueChanged/ValeChanging event.
	/// </summary>
	public class ValueChangedEventArgs : System.EventArgs
	{
		private WebCalendar calendar;
		private DateTime oldValue;
		private DateTime value;
		/// <summary>
		/// Starts as false, so the action goes ahead unless a handler cancels it.
		/// </summary>
		private bool cancel = false;
		
		/// <summary>
		/// The argument order is new value first, then old value.
		/// </summary>
		internal ValueChangedEventArgs(WebCalendar calendar, DateTime value, DateTime oldValue)
		{
			this.calendar = calendar;
			this.oldValue = oldValue;
			this.value    = value;
		}
		
		/// <summary>
		/// Provides access to WebCalendar object raising the event.
		/// </summary>
		public WebCalendar Calendar
		{ 
			get
			{
				return this.calendar;
			}
		}

		
		/// <summary>
		/// Provides access to the old value of the selected date.
		/// </summary>
		public DateTime OldValue
		{ 
			get
			{
				return this.oldValue;
			}
		}

		/// <summary>
		/// Provides access to the new value of the selected date.
		/// </summary>
		public DateTime Value
		{ 
			get
			{
				return this.value;
			}
			// Handlers may replace the new value before it is applied.
			set
			{
				this.value=value;
			}
		}

		/// <summary>
		/// Gets/Sets whether the action connected with the event handler will be canceled or not.
		/// </summary>
		public bool Cancel
		{ 
			get
			{
				return this.cancel;
			}
			set
			{
				this.cancel=value;
			}
		}
	}

	/// <summary>
	/// Class encapsulating arguments passed from WebCalendar MonthChanged/MonthChanging event.
	/// </summary>
	public class VisibleMonthChangedEventArgs : ValueChangedEventArgs
	{																   
		/// <summary>
		/// Carries the same data as ValueChangedEventArgs; here the values are the new and old
		/// visible month.
		/// </summary>
		internal VisibleMonthChangedEventArgs(WebCalendar calendar, DateTime value, DateTime oldValue) : 
		base(calendar, value, oldValue) {}
	}
	#endregion //ValueChangedEventArgs


	#region CalendarAutoPostBack

	/// <summary>
	///  Groups properties providing control over WebCalendar's postback behavior.
	/// </summary>
	public class CalendarAutoPostBack
	{
		#region Constants

		/// <summary>
		/// These keys live in the owner's state bag next to the owner's own entries, so they must
		/// not collide with the keys the owner uses.
		/// </summary>
		internal const string MonthChangedID	= "MonthID";
		internal const string ValueChangedID	= "ValueID";		
		#endregion //Constants

		private WebCalendar owner;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the AutoPostBack object.
		/// </summary>
		/// <param name="owner">Owner <see cref="WebCalendar"/> object</param>
		public CalendarAutoPostBack(WebCalendar owner)
		{
			// An owner is required because every property reads and writes the owner's state bag.
			if (owner==null)
				throw new System.ArgumentException("Null parameter in constructor of " +
					"CalendarAutoPostBack is not allowed");
			this.owner = owner;
		}

		#endregion //Constructors

		#region Implementation

		private StateBag ViewState
		{
			// Properties are kept in the owner's bag, so this object holds no state of its own and
			// is saved with the owner.
			get { return owner.GetBag(); }
		}
		#endregion

		#region Properties

		#region ValueChanged

		/// <summary>
		/// When set to true, sets the WebCalendar to post back whenever value changes.
		/// </summary>
		[
		DefaultValue(false),
		LocalizedDescription("LD_CalendarAutoPostBack_ValueChanged"),
		NotifyParentProperty(true)
		]
		public bool ValueChanged
		{
			get
			{
				object o = this.ViewState[ValueChangedID];
				// A missing or non-bool entry reads as false, matching the DefaultValue.
				if ( !(o is bool) ) 
					return false;
				else
					return (bool)o;
			}
			set
			{
				this.ViewState[ValueChangedID] = value;
			}
		}

		#endregion //ValueChanged

		#region MonthChanged

		/// <summary>
		/// When set to true, sets the WebCalendar to post back whenever visible month changes.
		/// </summary>
		[
		DefaultValue(false),
		NotifyParentProperty(true),
		LocalizedDescription("LD_CalendarAutoPostBack_VisibleMonthChanged")
		]
		public bool VisibleMonthChanged
		{
			get
			{
				object o = this.ViewState[MonthChangedID];
				if ( !(o is bool) ) 
					return false;
				else
					return (bool)o;
			}
			set
			{
				this.ViewState[MonthChangedID] = value;
			}
		}

		#endregion

		#endregion //Properties

		#region Public methods

		/// <summary>
		/// Returns properties that raise postback
		/// </summary>
		public override string ToString()
		{
			string str = String.Empty;

			// Example: with both switches on the result is "VisibleMonthChanged, ValueChanged";
			// with neither it is empty.
			if (this.VisibleMonthChanged)
				str = "VisibleMonthChanged";

			if (this.ValueChanged)
			{
				if (str.Length > 0)
					str += ", ";
				str += "ValueChanged";
			}

			return str;
		}

		/// <summary>
		/// Resets the value of the property back to its default value.
		/// </summary>
		public void Reset()
		{
			// Removing the keys, not storing false, brings back the default and drops the entries
			// from saved state.
			if (this.ViewState[MonthChangedID] != null)
				this.ViewState.Remove(MonthChangedID);

			if (this.ViewState[ValueChangedID] != null)
				this.ViewState.Remove(ValueChangedID);
		}
		#endregion //Public methods

		#region Internal

		internal bool HasData()
		{
			return this.VisibleMonthChanged || this.ValueChanged;
		}
					
		#endregion
	}
	#endregion //CalendarAutoPostback

}
