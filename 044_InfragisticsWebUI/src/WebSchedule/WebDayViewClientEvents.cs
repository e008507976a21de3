namespace Infragistics.WebUI.WebSchedule
{
	using System;
    using System.ComponentModel;
    using System.Drawing.Design;
	using Infragistics.WebUI.WebControls;
	using Infragistics.WebUI.Design;
	using Infragistics.WebUI.Shared;

	/// <summary>
	/// Class defining the client-side events for the <b>WebDayView</b>
	/// </summary>
	public class WebDayViewClientEvents : SmartClientEvents
    {
        /// <summary>
        /// WebDayViewClientEvents constructor.
        /// </summary>
        internal WebDayViewClientEvents( object owner, bool trackViewState )
			: base( owner, trackViewState )
        {
        }

		#region Client-side events

		#region Initialize

		/// <summary>
		/// Each event property reads and writes its handler under the name at a fixed index here,
		/// so entries must keep this order; inserting or reordering a name silently rebinds every
		/// property after it.
		/// </summary>
		private static readonly string[ ] clientNames = new string[ ]
			{		
				"initialize", 
				"navigatenext", 
				"navigateprevious", 
				"click",
				"dblclick",
				"mousedown",
				"mouseup"
			};
		
		/// <summary>
		/// The 'Initialize' client-side event is fired before the WebDayView is initialized.
		/// </summary>
		/// <remarks>
		/// <p class="body">This event is intended to let the programmer set initial values for the 
		/// following <b>WebDayView</b> properties:
		/// <ul class="props">
		/// <li><b>ActivityDropDownCommands</b></li>
		/// <li><b>SaveDropDownCommands</b></li>
		/// <li><b>CurrentStartingVisibleDate</b></li>
		/// <li><b>ActivityHeightMinimum</b></li>
		/// <li><b>ActivityWidthMinimum</b></li>
		/// <li><b>TimeSlotInterval</b></li>
		/// <li><b>ScrollPosition</b></li>
		/// <li><b>StartWorkingTime</b></li>
		/// </ul>
		/// </p>
		/// <p class="body">The 'Initialize' client-side event is fired only after the client-side UltraWebDayView object's 
		/// 'AfterDayViewInitialize' client-side event.</p>
		/// <p class="body">The 'Initialize' client-side event procedure requires that the DayView object is passed as parameter.
		/// 'oDayView' is a JavaScript object automatically created by the UltraWebDayView object 
		/// that exposes the UltraWebDayView client-side API.</p>
		/// <p class="body">In the body of the 'Initialize' client-side event procedure the developer may 
		/// set the initial value of the following properties:
		/// <ul class="props">
		/// <li><b>css</b></li>
		/// <li><b>StartingVisibleDate</b></li>
		/// <li><b>ScrollPosition</b></li>
		/// <li><b>Enabled</b></li>
		/// </ul>
		/// </p>
		/// <seealso cref="ClientEvent"/>
		/// </remarks>
        [ LocalizedDescriptionAttribute( "LC_WebDayViewClientEvents_P_Initialize" ) ]
        [ DefaultValue( "" ) ]
        [ Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ) ]
		[ ClientSideEventArguments("oDayView")]
        [ NotifyParentProperty( true ) ]
        public string Initialize
        {
            // An unset handler comes back as an empty string rather than null.
            get	{ return this.GetValue( clientNames[ 0 ], string.Empty ); }
            set { this.SetValue( clientNames[ 0 ], value ); }
        }

        #endregion // Initialize

		#region NavigateNext

		/// <summary>
		/// The 'NavigateNext' client-side event is fired when the WebDayView 
		/// scrolls to the next set of days.
		/// </summary>
		/// <remarks>
		/// <p class="body">Currently the NavigateNext event is triggered whenever one of the following happens:
		/// 1) user clicks the Next link; 2) user selects a different day from the task bar; 3) user selects a different week or 
		/// month (depending if <b>MultiWeekMode</b> is enabled) from the MenuBar; 4) the <b>NavigateNext</b> method is processed.
		/// </p>
		/// <p class="body">The 'NavigateNext' client-side event procedure requires that the day-view object, events object, and 
		/// the number of Days of view are passed as parameters.
		/// 'oDayView' is a JavaScript object automatically created by the UltraWebDayView object 
		/// that exposes the UltraWebDayView client-side API.</p>
		/// <seealso cref="ClientEvent"/>
		/// </remarks>
        [ LocalizedDescriptionAttribute( "LC_WebDayViewClientEvents_P_NavigateNext" ) ]
        [ DefaultValue( "" ) ]
        [ Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ) ]
		[ ClientSideEventArguments( "oDayView, oEvent, numberOfDays" ) ]
        [ NotifyParentProperty( true ) ]
        public string NavigateNext
        {
			// Index 1 must stay "navigatenext"; the attribute above fixes the handler arguments as
			// oDayView, oEvent and numberOfDays.
			get	{ return  this.GetValue( clientNames[ 1 ], string.Empty ); }
			set { this.SetValue( clientNames[ 1 ], value ); }
        }

		#endregion // NavigateNext
	
		#region NavigatePrevious
		/// <summary>
		/// The 'NavigatePrevious' client-side event is fired when the WebDayView
		/// scrolls to the previous day or week.
		/// </summary>
		/// <remarks>
		/// <p class="body">Currently the NavigatePrevious event is triggered whenever 
		/// one of the following happens:
		/// 1) User clicks the Previous link. 
		/// 2) User selects a different day from the task bar. 
		/// 3) User selects a different week or month (depending if <b>MultiWeekMode</b> is enabled) from the day-view 
		/// MenuBar. 
		/// 4) The <b>NavigatePrevious</b> method is processed.
		/// </p>
		/// <p class="body">The 'NavigatePrevious' client-side event procedure requires that the day-view object, events object, and 
		/// the number of Days of view are passed as parameters.
		/// 'oDayView' is a JavaScript object automatically created by the UltraWebDayView object 
		/// that exposes the UltraWebDayView client-side API.</p>
		/// <seealso cref="ClientEvent"/>
		/// </remarks>
        [ LocalizedDescriptionAttribute( "LC_WebDayViewClientEvents_P_NavigatePrevious" ) ]
        [ DefaultValue( "" ) ]
        [ Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ) ]
		[ ClientSideEventArguments( "oDayView, oEvent, numberOfDays" ) ]
        [ NotifyParentProperty( true ) ]
        public string NavigatePrevious
        {
			// Index 2 must stay "navigateprevious" to match this property.
			get	{ return  this.GetValue( clientNames[ 2 ], string.Empty ); }
			set { this.SetValue( clientNames[ 2 ], value ); }
        }

		#endregion // NavigatePrevious

		#region Click

		/// <summary>
		/// The 'Click' client-side event is fired when an appointment is clicked.
		/// </summary>
		/// <remarks>
		/// <p class="body">The 'Click' client-side event procedure requires that the dayview object,
		/// appointment object, and the element being clicked are passed as parameters.
		/// 'oDayView' and 'oEvent' are	JavaScript objects automatically created by the UltraWebDayView object 
		/// that expose the UltraWebDayView and UltraWebDayViewEvent client-side API.</p>
		/// <seealso cref="DblClick"/>
		/// <seealso cref="MouseDown"/>
		/// <seealso cref="MouseUp"/>
		/// <seealso cref="ClientEvent"/>
		/// </remarks>
        [ LocalizedDescriptionAttribute( "LC_WebDayViewClientEvents_P_Click" ) ]
        [ DefaultValue( "" ) ]
        [ Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ) ]
		[ ClientSideEventArguments( "oDayView, oEvent, element" ) ]
        [ NotifyParentProperty( true ) ]
        public string Click
        {
			// Click, DblClick, MouseDown and MouseUp all take oDayView, oEvent and element, so
			// only the index tells them apart.
			get	{ return this.GetValue( clientNames[ 3 ], string.Empty ); }
			set	{ this.SetValue( clientNames[ 3 ], value ); }
        }

		#endregion // Click
	
		#region DblClick
 
		/// <summary>
		/// The 'DblClick' client-side event is fired when an event is double-clicked.
		/// </summary>
		/// <remarks>
		/// <p class="body">The 'DblClick' client-side event procedure requires that the day-view object,
		/// appointment object and element being double-clicked are passed as parameters.
		/// 'oDayView' and 'oEvent' are	JavaScript objects automatically created by the UltraWebDayView object 
		/// that expose the UltraWebDayView and UltraWebDayViewEvent client-side API.</p>
		/// <seealso cref="Click"/>
		/// <seealso cref="MouseDown"/>
		/// <seealso cref="MouseUp"/>
		/// <seealso cref="ClientEvent"/>
		/// </remarks>
        [ LocalizedDescriptionAttribute( "LC_WebDayViewClientEvents_P_DblClick" ) ]
        [ DefaultValue( "" ) ]
        [ Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ) ]
		[ ClientSideEventArguments( "oDayView, oEvent, element" ) ]
        [ NotifyParentProperty( true ) ]
        public string DblClick
        {
			// Index 4 must stay "dblclick".
			get	{ return this.GetValue( clientNames[ 4 ], string.Empty ); }
			set	{ this.SetValue( clientNames[ 4 ], value ); }
        }
		#endregion //DblClick

		#region MouseDown

		/// <summary>
		/// The 'MouseDown' client-side event is fired when an appointment is pressed down.
		/// </summary>
		/// <remarks>
		/// <p class="body">The 'MouseDown' client-side event procedure requires that the day-view object,
		/// appointment object, and the element being pressed down are passed as parameters.
		/// 'oDayView' and 'oEvent' are	JavaScript objects automatically created by the UltraWebDayView object 
		/// that expose the UltraWebDayView and UltraWebDayViewEvent client-side API.</p>
		/// <seealso cref="Click"/>
		/// <seealso cref="DblClick"/>
		/// <seealso cref="MouseUp"/>
		/// <seealso cref="ClientEvent"/>
		/// </remarks>
        [ LocalizedDescriptionAttribute( "LC_WebDayViewClientEvents_P_MouseDown" ) ]
        [ DefaultValue( "" ) ]
        [ Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ) ]
		[ ClientSideEventArguments( "oDayView, oEvent, element" ) ]
        [ NotifyParentProperty( true ) ]
        public string MouseDown
        {
			// Index 5 must stay "mousedown".
			get	{ return this.GetValue( clientNames[ 5 ], string.Empty ); }
			set	{ this.SetValue( clientNames[ 5 ], value ); }
        }

		#endregion // MouseDown

		#region MouseUp
 
		/// <summary>
		/// The 'MouseUp' client-side event is fired when an appointment is released.
		/// </summary>
		/// <remarks>
		/// <p class="body">The 'MouseUp' client-side event procedure requires that the day-view object,
		/// appointment object, and the element being released are passed as parameters.
		/// 'oDayView' and 'oEvent' are	JavaScript objects automatically created by the UltraWebDayView object 
		/// that expose the UltraWebDayView and UltraWebDayViewEvent client-side API.</p>
		/// <seealso cref="Click"/>
		/// <seealso cref="DblClick"/>
		/// <seealso cref="MouseDown"/>
		/// <seealso cref="ClientEvent"/>
		/// </remarks>
        [ LocalizedDescriptionAttribute( "LC_WebDayViewClientEvents_P_MouseUp" ) ]
        [ DefaultValue( "" ) ]
        [ Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) ) ]
		[ ClientSideEventArguments( "oDayView, oEvent, element" ) ]
        [ NotifyParentProperty( true ) ]
        public string MouseUp
        {
			// Index 6 must stay "mouseup", the last entry; adding an event means appending a name
			// and using the next index.
			get	{ return this.GetValue( clientNames[ 6 ], string.Empty ); }
			set	{ this.SetValue( clientNames[ 6 ], value ); }
        }

		#endregion // MouseUp

		#endregion // Client-side events

		#region Base Class Overrides
		
		/// <summary>
		/// the names of the events which supports modifying via client script.
		/// </summary>
		protected override string [] GetClientEventNameList()
		{
			// The shared static array itself is returned, not a copy, so callers must not modify
			// it.
			return clientNames;
		}

		#endregion // Base Class Overrides
	}
}
