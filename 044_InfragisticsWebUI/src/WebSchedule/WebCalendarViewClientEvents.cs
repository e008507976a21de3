using System.ComponentModel;

using Infragistics.WebUI.WebControls;
using Infragistics.WebUI.Design;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Client Events class for the Calendar
	/// </summary>
	public class WebCalendarViewClientEvents : SmartClientEvents
	{
		/// <summary>
		/// Each property reads and writes its handler under the name at a fixed index here, and the
		/// same array is returned as the client event list, so reordering, inserting or removing an
		/// entry silently moves a handler to a different browser event; append new names at the end
		/// and add a property using the new index.
		/// </summary>
		private static readonly string[] clientNames = new string[] {
			"initialize",
			"navigate",
			"renderday",
			"click",
			"dblclick",
			"mousedown",
			"mouseup"
		};
		
		/// <summary>
		/// Constructor for the client events class.
		/// </summary>
		/// <param name="owner">The owning object that will be notified when client events are changed.</param>
		/// <param name="trackViewState">Denotes if the object should track viewstate changes.</param>
		internal WebCalendarViewClientEvents( object owner, bool trackViewState ) : base ( owner , trackViewState ) { }

		/// <summary>
		/// Is raised when the Calendar initializes on the browser and is available to be interacted with programmatically on the client.
		/// </summary>
		[LocalizedDescription("LC_WebCalendarViewClientEvents_P_Initialize")]
		[Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.Fensarix_WebUI_Design, typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty( true )]
		[DefaultValue( "" )]
		[ClientSideEventArguments("oCalendarView")]
		public string Initialize
		{
			// An unset handler reads as an empty string rather than null, matching the
			// DefaultValue attribute so designers do not persist an unset handler.
			get{ return base.GetValue( clientNames[0], string.Empty ); }
			set{ base.SetValue( clientNames[0], value ); }
		}

		/// <summary>
		/// Is raised when a navigation link is clicked on the Calendar's header on the client.
		/// </summary>
		[LocalizedDescription("LC_WebCalendarViewClientEvents_P_Navigate")]
		[Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.Fensarix_WebUI_Design, typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty( true )]
		[DefaultValue( "" )]
		[ClientSideEventArguments("oCalendarView, oEvent, date")]
		public string Navigate
		{
			// Index 1 must stay "navigate" to agree with the oCalendarView, oEvent, date argument
			// list declared above.
			get{ return base.GetValue( clientNames[1], string.Empty ); }
			set{ base.SetValue( clientNames[1], value ); }
		}

		/// <summary>
		/// Is raised when a day item is being rendered on the client. Allows date-specific customization.
		/// </summary>
		[LocalizedDescription("LC_WebCalendarViewClientEvents_P_RenderDay")]
		[Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.Fensarix_WebUI_Design, typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty( true )]
		[DefaultValue( "" )]
		[ClientSideEventArguments("oCalendarView, oEvent, day")]
		public string RenderDay
		{
			// Index 2 must stay "renderday"; its handler receives the day being rendered rather
			// than an element.
			get{ return base.GetValue( clientNames[2], string.Empty ); }
			set{ base.SetValue( clientNames[2], value ); }
		}

		/// <summary>
		/// Is raised when an item has been clicked on the Calendar.
		/// </summary>
		[LocalizedDescription("LC_WebCalendarViewClientEvents_P_Click")]
		[Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.Fensarix_WebUI_Design, typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty( true )]
		[DefaultValue( "" )]
		[ClientSideEventArguments("oCalendarView, oEvent, element")]
		public string Click
		{
			// Click, DblClick, MouseDown and MouseUp share one argument list, so only the index
			// into clientNames keeps these four handlers apart.
			get{ return base.GetValue( clientNames[3], string.Empty ); }
			set{ base.SetValue( clientNames[3], value ); }
		}

		/// <summary>
		/// Is raised when item in the Calendar is double clicked.
		/// </summary>
		[LocalizedDescription("LC_WebCalendarViewClientEvents_P_DblClick")]
		[Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.Fensarix_WebUI_Design, typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty( true )]
		[DefaultValue( "" )]
		[ClientSideEventArguments("oCalendarView, oEvent, element")]
		public string DblClick
		{
			// Index 4 maps to the browser's "dblclick" name, not the property name "DblClick".
			get{ return base.GetValue( clientNames[4], string.Empty ); }
			set{ base.SetValue( clientNames[4], value ); }
		}

		/// <summary>
		/// Is raised when the user presses the mouse button down while over an item on the Calendar.
		/// </summary>
		[LocalizedDescription("LC_WebCalendarViewClientEvents_P_MouseDown")]
		[Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.Fensarix_WebUI_Design, typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty( true )]
		[DefaultValue( "" )]
		[ClientSideEventArguments("oCalendarView, oEvent, element")]
		public string MouseDown
		{
			get{ return base.GetValue( clientNames[5], string.Empty ); }
			set{ base.SetValue( clientNames[5], value ); }
		}

		/// <summary>
		/// Is raised when the user releases the mouse button while over an item on the Calendar.
		/// </summary>
		[LocalizedDescription("LC_WebCalendarViewClientEvents_P_MouseUp")]
		[Editor( "Infragistics.WebUI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.Fensarix_WebUI_Design, typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty( true )]
		[DefaultValue( "" )]
		[ClientSideEventArguments("oCalendarView, oEvent, element")]
		public string MouseUp
		{
			get{ return base.GetValue( clientNames[6], string.Empty ); }
			set{ base.SetValue( clientNames[6], value ); }
		}

		/// <summary>
		/// Returns the names of the client events in this class.
		/// </summary>
		protected override string[] GetClientEventNameList()
		{
			// Returns the shared static array itself, not a copy, so every instance and any caller
			// of this method see the same list; modifying an element would rename an event for all
			// calendars.
			return clientNames;
		}
	}
}
