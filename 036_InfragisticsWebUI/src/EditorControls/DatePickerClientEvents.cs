using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Web.UI;
using Infragistics.Web.UI.ListControls;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.EditorControls
{
    using Infragistics.Web.UI.Framework;

	/// <summary>
	/// Defines the Client-Side events that can be set on WebDatePicker.
	/// </summary>
	public class DatePickerClientEvents : TextEditorClientEvents
	{
		/// <summary>
		/// Ids continue from 18, TextEditorClientEvents.NumberOfProperties, so they cannot collide
		/// with the text editor events.
		/// </summary>
		private const int CalendarOpeningID = 18;
		private const int CalendarOpenedID = 19;
		private const int CalendarClosedID = 20;
		private const int CalendarAnimationStoppedID = 21;

		private const int NumberOfPropertiesLocal = 4;
		/// <summary>
		/// 18 + 4 = 22, one past the last id here, 21. A further derived class would start
		/// numbering at 22.
		/// </summary>
		protected const int NumberOfProperties = TextEditorClientEvents.NumberOfProperties + NumberOfPropertiesLocal;    


		/// <summary>
		/// Initializes a new intance of the DatePickerClientEvents class
		/// </summary>
		protected internal DatePickerClientEvents(WebDatePicker owner, bool trackViewState) : base( owner, trackViewState ) 
		{
			// Runs after the base constructor has added its 15 names, so these four take the
			// positions for ids 18 through 21.
			this.AddNames(_namesLocal);
		}

		/// <summary>
		/// Gets or sets the javascript method to handle the CalendarOpening client event
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The CalendarOpening event is fired when the calendar is about 
		/// to be shown as a result of a user action or a call to the <b>showCalendar</b>
		/// <p class="body">
		/// <b>Eventargs:</b> The CalendarOpening event has the following eventargs:
		/// <see cref="CancelEventArgs"/>. 
		/// </p>
		/// </remarks>
		/// <seealso cref="DatePickerClientEvents.CalendarOpened"/>
		[LocalizedDescription("LD_DatePickerClientEvents_CalendarOpening")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", TextEditorAssemblyRef.DatePickerTypeName, "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Utilities.InfragisticsDesignAssembly, typeof(UITypeEditor))]
		public string CalendarOpening
		{
			get
			{
				return this.GetProperty(CalendarOpeningID);
			}
			set
			{
				this.SetProperty(CalendarOpeningID, value);
			}
		}

		/// <summary>
		/// Gets or sets the javascript method to handle the CalendarOpened client event
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The CalendarOpened event is fired after the calendar has been 
		/// shown as a result of a user action or a call to the <b>showCalendar</b>
		/// <p class="body">
		/// <b>Eventargs:</b> The CalendarOpened event has the following eventargs:
		/// <see cref="EventArgs"/>. 
		/// </p>
		/// </remarks>
		/// <seealso cref="DatePickerClientEvents.CalendarOpening"/>
		[LocalizedDescription("LD_DatePickerClientEvents_CalendarOpened")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", TextEditorAssemblyRef.DatePickerTypeName, "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Utilities.InfragisticsDesignAssembly, typeof(UITypeEditor))]
		public string CalendarOpened
		{
			get
			{
				return this.GetProperty(CalendarOpenedID);
			}
			set
			{
				this.SetProperty(CalendarOpenedID, value);
			}
		}

		/// <summary>
		/// Gets or sets the javascript method to handle the CalendarClosed client event
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The CalendarClosed event is fired upon closing of the editor's calendar.
		/// </p>
		/// <p class="body">
		/// <b>Eventargs:</b> The CalendarClosed event has the following eventargs:
		/// <see cref="TextEditorValueChangingEventArgs"/>. 
		/// </p>
		/// </remarks>
		/// <seealso cref="DatePickerClientEvents.CalendarOpening"/>
		/// <seealso cref="DatePickerClientEvents.CalendarOpened"/>
		[LocalizedDescription("LD_DatePickerClientEvents_CalendarClosed")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", TextEditorAssemblyRef.DatePickerTypeName, "eventArgs", "Infragistics.Web.UI.TextEditorValueChangingEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Utilities.InfragisticsDesignAssembly, typeof(UITypeEditor))]
		public string CalendarClosed
		{
			get
			{
				return this.GetProperty(CalendarClosedID);
			}
			set
			{
				this.SetProperty(CalendarClosedID, value);
			}
		}

		/// <summary>
		/// Gets or sets the javascript method to handle the CalendarAnimationStopped client event
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The CalendarAnimationStopped event is fired when the calendar's animations 
		/// such as fade in, etc stops.
		/// <p class="body">
		/// <b>Eventargs:</b> The CalendarAnimationStopped event has the following eventargs:
		/// <see cref="DatePickerAnimationStoppedEventArgs"/>. 
		/// </p>
		/// </remarks>
		/// <seealso cref="DatePickerClientEvents.CalendarOpening"/>
		[LocalizedDescription("LD_DatePickerClientEvents_CalendarAnimationStopped")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", TextEditorAssemblyRef.DatePickerTypeName, "eventArgs", "Infragistics.Web.UI.DatePickerAnimationStoppedEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Utilities.InfragisticsDesignAssembly, typeof(UITypeEditor))]
		public string CalendarAnimationStopped
		{
			get
			{
				return this.GetProperty(CalendarAnimationStoppedID);
			}
			set
			{
				this.SetProperty(CalendarAnimationStoppedID, value);
			}
		}

		/// <summary>
		/// The order must match ids 18 through 21. Reordering the entries swaps which handler each
		/// calendar event uses.
		/// </summary>
		private static string[] _namesLocal = new string[] { 
			"CalendarOpening", "CalendarOpened", "CalendarClosed", "CalendarAnimationStopped"
		};
	}
}
