/*
 * Holds the names of the client-side script handlers that a page author assigns to the schedule
 * info's browser events, storing each one through the base class's GetValue and SetValue under the
 * event's name. Each string property is tied by position to one entry of the static name table.
 * The base class gets that table from GetClientEventNameList and calls IsAutoPostBack with an
 * index to decide whether firing that event should also post the page back. The attributes on each
 * property tell the designer which arguments the client handler receives and which editor to open.
 */
namespace Infragistics.WebUI.WebSchedule {
    using System;
    using Infragistics.WebUI.WebSchedule;
    using System.ComponentModel;
    using Infragistics.WebUI.Shared;
    using Infragistics.WebUI.Design;

    /// <summary>
    /// Object that contains the client events for the <see cref="WebScheduleInfo"/> class.
    /// </summary>
    public class WebScheduleInfoClientEvents : Infragistics.WebUI.WebControls.SmartClientEvents {

        /// <summary>
        /// Each property below reads and writes its handler through a fixed index into this array,
        /// and IsAutoPostBack tests index 1, so reordering, inserting or removing an entry silently
        /// rebinds handlers to the wrong event. New events belong at the end, with a matching
        /// property.
        /// </summary>
        private static readonly string[] clientNames = new string[] {
            "ActiveDayChanging",
            "ActiveDayChanged",
            "ActivityAdding",
            "ActivityDialogEdit",
            "ActivityUpdating",
            "ActivityDeleting",
            "ActivityDialogOpening",
            "ReminderDialogOpening",
            "ActiveResourceChanging",
            "ActiveResourceChanged"
        };

		/// <summary>
		/// The client handler is given both the old and the new date, so it can compare them before
		/// the active day moves.
		/// </summary>
		[LocalizedDescription("LC_WebScheduleInfo_P_ActiveDayChanging")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("oScheduleInfo, oEvent, oldDate, newDate")]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ActiveDayChanging {
            get { 
				// The fallback argument is string.Empty, which matches DefaultValue(""), so an
				// unassigned handler reads as the default and the designer has nothing to persist
				// for it.
				return base.GetValue(WebScheduleInfoClientEvents.clientNames[0], string.Empty);
			}
			set { 
				// The value is keyed by the event name rather than the index, so the name table's
				// text must stay in step with the name the client script fires.
				base.SetValue(WebScheduleInfoClientEvents.clientNames[0], value);
			}
		}

		/// <summary>
		/// Index 1 in the name table, the one entry IsAutoPostBack can answer true for.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("oScheduleInfo, oEvent, newDate")]
		[LocalizedDescription("LC_WebScheduleInfo_P_ActiveDayChanged")]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ActiveDayChanged {
			get { 
				// Reordering the table would move this read to a different event and break the
				// postback check below.
				return base.GetValue(WebScheduleInfoClientEvents.clientNames[1], string.Empty);
			}
			set { 
				base.SetValue(WebScheduleInfoClientEvents.clientNames[1], value);
			}
		}

		/// <summary>
		/// The handler receives the new activity and its id; it stays purely client-side, see
		/// IsAutoPostBack.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArgumentsAttribute("oScheduleInfo, oEvent, oActivity, id")]
		[LocalizedDescription("LC_WebScheduleInfo_P_ActivityAdding")]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ActivityAdding {
			get {
				return base.GetValue(WebScheduleInfoClientEvents.clientNames[2], string.Empty);
			}
			set { 
				base.SetValue(WebScheduleInfoClientEvents.clientNames[2], value);
			}
		}

		/// <summary>
		/// The handler gets only the edit properties object, with no activity or id, unlike the
		/// adding, updating and deleting events.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArgumentsAttribute("oScheduleInfo, oEvent, oActivityEditProps")]
		[LocalizedDescription("LC_WebScheduleInfo_P_ActivityDialogEdit")]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ActivityDialogEdit {
			get {
				return base.GetValue(WebScheduleInfoClientEvents.clientNames[3], string.Empty);
			}
			set { 
				base.SetValue(WebScheduleInfoClientEvents.clientNames[3], value);
			}
		}

		/// <summary>
		/// Both the proposed update properties and the current activity are passed, so a handler
		/// can compare the pending values against the existing ones.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArgumentsAttribute("oScheduleInfo, oEvent, oActivityUpdateProps, oActivity, id")]
		[LocalizedDescription("LC_WebScheduleInfo_P_ActivityUpdating")]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ActivityUpdating {
			get {
				return base.GetValue(WebScheduleInfoClientEvents.clientNames[4], string.Empty);
			}
			set { 
				base.SetValue(WebScheduleInfoClientEvents.clientNames[4], value);
			}
		}

		/// <summary>
		/// Shares the argument list of ActivityAdding: the activity and its id.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArgumentsAttribute("oScheduleInfo, oEvent, oActivity, id")]
		[LocalizedDescription("LC_WebScheduleInfo_P_ActivityDeleting")]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ActivityDeleting {
			get {
				return base.GetValue(WebScheduleInfoClientEvents.clientNames[5], string.Empty);
			}
			set { 
				base.SetValue(WebScheduleInfoClientEvents.clientNames[5], value);
			}
		}

		/// <summary>
		/// Receives the dialog object together with the activity it is about to show.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArgumentsAttribute("oScheduleInfo, oEvent, oDialog, oActivity")]
		[LocalizedDescription("LC_WebScheduleInfo_P_ActivityDialogOpening")]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ActivityDialogOpening {
			get {
				return base.GetValue(WebScheduleInfoClientEvents.clientNames[6], string.Empty);
			}
			set { 
				base.SetValue(WebScheduleInfoClientEvents.clientNames[6], value);
			}
		}

		/// <summary>
		/// Only the schedule info and the event object are passed; no activity is involved.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArgumentsAttribute("oScheduleInfo, oEvent")]
		[LocalizedDescription("LC_WebScheduleInfo_P_ReminderDialogOpening")]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ReminderDialogOpening {
			get {
				return base.GetValue(WebScheduleInfoClientEvents.clientNames[7], string.Empty);
			}
			set { 
				base.SetValue(WebScheduleInfoClientEvents.clientNames[7], value);
			}
		}

		/// <summary>
		/// The editor type name is split into two literals, but constant string concatenation is
		/// done at compile time, so the attribute gets the same text as the other properties.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArgumentsAttribute("oScheduleInfo, oEvent, newResKey")]
		[LocalizedDescription("LC_WebScheduleInfoClientEvents_P_ARChanging")]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.2, Version=" 
			+ "11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ActiveResourceChanging {
			get {
				return base.GetValue(WebScheduleInfoClientEvents.clientNames[8], string.Empty);
			}
			set { 
				base.SetValue(WebScheduleInfoClientEvents.clientNames[8], value);
			}
		}

		/// <summary>
		/// Unlike ActiveResourceChanging, no resource key is listed among the arguments.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArgumentsAttribute("oScheduleInfo, oEvent")]
		[LocalizedDescription("LC_WebScheduleInfoClientEvents_P_ARChanged")]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ActiveResourceChanged {
			get {
				return base.GetValue(WebScheduleInfoClientEvents.clientNames[9], string.Empty);
			}
			set { 
				base.SetValue(WebScheduleInfoClientEvents.clientNames[9], value);
			}
		}

		/// <summary>
		/// Internal, so instances come from code in this assembly; IsAutoPostBack relies on the
		/// owner passed here being a WebScheduleInfo.
		/// </summary>
		internal WebScheduleInfoClientEvents(object owner, bool trackViewState) : base(owner, trackViewState) {
		}
		/// <summary>
		/// Only ActiveDayChanged (index 1) ever forces a postback, and only when the owning
		/// WebScheduleInfo reports registered active-day handlers; every other handler stays purely
		/// client-side. The cast assumes the owner passed to the constructor is a WebScheduleInfo,
		/// so any other owner makes this throw InvalidCastException.
		/// </summary>
		protected override bool IsAutoPostBack(int indexOfClientEventName) {
			// Because && short-circuits, the owner is cast and queried only for index 1: index 0
			// (ActiveDayChanging) returns false at once, while index 1 returns true only if
			// ActiveDayEventsRegistered reports true.
			return indexOfClientEventName == 1 && ((WebScheduleInfo)base.Owner).ActiveDayEventsRegistered();
		}

		protected override string[] GetClientEventNameList() {
			// The shared static array itself is returned; readonly stops the field from being
			// reassigned but not its elements from being overwritten, and a change made through
			// this reference would affect every instance.
			return WebScheduleInfoClientEvents.clientNames;
		}
	}
}
