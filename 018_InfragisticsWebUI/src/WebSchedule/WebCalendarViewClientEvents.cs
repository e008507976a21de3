using System;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.WebUI.Design;

namespace Infragistics.WebUI.WebSchedule {
	/// <summary>
	/// A class used for working with WebCalendarView client events.
	/// </summary>
	public class WebCalendarViewClientEvents : Infragistics.WebUI.WebControls.SmartClientEvents {

		#region Member Variables

			/// <summary>
			/// Each property reads and writes its handler under the name at a fixed index here, so
			/// the order of this array must stay in step with the properties below. Inserting or
			/// reordering an entry silently moves a stored handler to a different event. The same
			/// array is handed to the base class as the list of supported names.
			/// </summary>
			private static readonly string[] clientNames = {	"initialize",
																"navigate", 
																"renderday", 
																"click", 
																"dblclick", 
																"mousedown", 
																"mouseup" };

		#endregion //Member Variables

		#region Constructor

			/// <summary>
			/// Internal so only the owning control creates it; the owner and the view-state flag go
			/// straight to the base class, which holds the stored values.
			/// </summary>
			internal WebCalendarViewClientEvents( object owner, bool trackViewState ) : base ( owner, trackViewState ) {}
		
		#endregion //Constructor

		#region Base Class Overrides

			/// <summary>
			/// Returns a <see cref="System.String"/> array containing a list of event names supported.
			/// </summary>
			/// <returns>A <see cref="System.String"/> array containing a list of event names supported.</returns>
			protected override String[] GetClientEventNameList() { return clientNames; }
			
		#endregion //Base Class Overrides

		#region Event Handlers

			/// <summary>
			/// Returns/sets the client event handler for the <b>Initialize</b> client side event of a <see cref="Infragistics.WebUI.WebSchedule.WebCalendarView"/>.
			/// This event is fired while the web calendar view is being loaded on the client.
			/// </summary>
			[ClientSideEventArguments("oCalendarView")]
			[LocalizedDescription("LC_WebCalendarViewClientEvents_P_Initialize")]
			[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[DefaultValue("")]
			[NotifyParentProperty( true )]
			public string Initialize
			{
				// Index 0 is "initialize"; an unset handler reads back as an empty string,
				// matching the DefaultValue of "" so the designer treats it as not set.
				get{ return this.GetValue( clientNames[0], String.Empty ); }
				set { this.SetValue( clientNames[0], value ); }
			}

			/// <summary>
			/// Returns/sets the client event handler for the <b>Navigate</b> client side event of a <see cref="Infragistics.WebUI.WebSchedule.WebCalendarView"/>.
			/// This event is fired when changing the Year, Month, Week, or Day of the web calendar view control.
			/// </summary>
			[ClientSideEventArguments("oCalendarView, oEvent, date")]
			[LocalizedDescription("LC_WebCalendarViewClientEvents_P_Navigate")]
			[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[DefaultValue("")]
			[NotifyParentProperty( true )]
			public string Navigate
			{
				// Index 1 is "navigate". The handler receives the view, the event object and the
				// date being moved to, as named in ClientSideEventArguments.
				get{ return this.GetValue( clientNames[1], String.Empty ); }
				set { this.SetValue( clientNames[1], value ); }
			}

			/// <summary>
			/// Returns/sets the client event handler for the <b>RenderDay</b> client side event of a <see cref="Infragistics.WebUI.WebSchedule.WebCalendarView"/>.
			/// This event is fired for each day rendered in a web calendar view.
			/// </summary>
			[ClientSideEventArguments("oCalendarView, oEvent, day")]
			[LocalizedDescription("LC_WebCalendarViewClientEvents_P_RenderDay")]
			[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[DefaultValue("")]
			[NotifyParentProperty( true )]
			public string RenderDay
			{
				// Index 2 is "renderday", called once per rendered day, so a handler here runs
				// many times per draw.
				get{ return this.GetValue( clientNames[2], String.Empty ); }
				set { this.SetValue( clientNames[2], value ); }
			}

			/// <summary>
			/// Returns/sets the client event handler for the <b>Click</b> client side event of a <see cref="Infragistics.WebUI.WebSchedule.WebCalendarView"/>.
			/// This event is fired when a <see cref="Infragistics.WebUI.WebSchedule.Day"/> element in the web calendar view is clicked.
			/// </summary>
			[ClientSideEventArguments("oCalendarView, oEvent, element")]
			[LocalizedDescription("LC_WebCalendarViewClientEvents_P_Click")]
			[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[DefaultValue("")]
			[NotifyParentProperty( true )]
			public string Click
			{
				// Index 3 is "click"; the stored key is lowercase, not the property name, so
				// renaming the property does not change what is stored.
				get{ return this.GetValue( clientNames[3], String.Empty ); }
				set { this.SetValue( clientNames[3], value ); }
			}

			/// <summary>
			/// Returns/sets the client event handler for the <b>DblClick</b> client side event of a <see cref="Infragistics.WebUI.WebSchedule.WebCalendarView"/>.
			/// This event is fired when a <see cref="Infragistics.WebUI.WebSchedule.Day"/> element in the web calendar view is double-clicked.
			/// </summary>
			[ClientSideEventArguments("oCalendarView, oEvent, element")]
			[LocalizedDescription("LC_WebCalendarViewClientEvents_P_DblClick")]
			[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[DefaultValue("")]
			[NotifyParentProperty( true )]
			public string DblClick
			{
				// Index 4 is "dblclick", kept separate from "click" at index 3.
				get{ return this.GetValue( clientNames[4], String.Empty ); }
				set { this.SetValue( clientNames[4], value ); }
			}

			/// <summary>
			/// Returns/sets the client event handler for the <b>MouseDown</b> client side event of a <see cref="Infragistics.WebUI.WebSchedule.WebCalendarView"/>.
			/// This event is fired when the mouse is pressed over a <see cref="Infragistics.WebUI.WebSchedule.Day"/> element of the web calendar view.
			/// </summary>
			[ClientSideEventArguments("oCalendarView, oEvent, element")]
			[LocalizedDescription("LC_WebCalendarViewClientEvents_P_MouseDown")]
			[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[DefaultValue("")]
			[NotifyParentProperty( true )]
			public string MouseDown
			{
				// Index 5 is "mousedown"; it pairs with "mouseup" at index 6.
				get{ return this.GetValue( clientNames[5], String.Empty ); }
				set { this.SetValue( clientNames[5], value ); }
			}

			/// <summary>
			/// Returns/sets the client event handler for the <b>MouseUp</b> client side event of a <see cref="Infragistics.WebUI.WebSchedule.WebCalendarView"/>.
			/// This event is fired when the mouse is released over a <see cref="Infragistics.WebUI.WebSchedule.Day"/> element of the web calendar view.
			/// </summary>
			[ClientSideEventArguments("oCalendarView, oEvent, element")]
			[LocalizedDescription("LC_WebCalendarViewClientEvents_P_MouseUp")]
			[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[DefaultValue("")]
			[NotifyParentProperty( true )]
			public string MouseUp
			{
				// Index 6 is "mouseup", the last entry; adding an event means appending to the
				// array and using index 7.
				get{ return this.GetValue( clientNames[6], String.Empty ); }
				set { this.SetValue( clientNames[6], value ); }
			}

		#endregion //Event Handlers
	}
}
