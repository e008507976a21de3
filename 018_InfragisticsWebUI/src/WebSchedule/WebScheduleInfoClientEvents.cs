#region Using directives

using System.ComponentModel.Design;
using System.Drawing.Design;
using System.ComponentModel;
using Infragistics.WebUI.WebControls;
using System.Web.UI;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebSchedule; 

#endregion // Using directives .



namespace Infragistics.WebUI.WebSchedule
{
    /// <summary>
	///<p class="body">Inherits from SmartClientEvents. Stores Client events for WebScheduleInfo. Exposes them as public 
	///properties of type string.</p>
	///</summary>
	public class WebScheduleInfoClientEvents : SmartClientEvents
	{
        #region Member Variables

        /// <summary>
        /// The position of each name is part of the contract. Every property below reads and writes
        /// its value by a fixed index, and IsAutoPostBack tests index 1 by number. The strings are
        /// also the keys handed to GetValue and SetValue, so renaming one changes the key under
        /// which that property's value is stored. Add new names at the end rather than inserting
        /// them, so existing indexes keep pointing at the same events.
        /// </summary>
        private static readonly string[] clientNames = 
            new string[] 
            { 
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

        #endregion // Member Variables

        #region Constructor

    
        /// <summary>
        /// This constructor is internal, so only code in this assembly creates these objects.
        /// IsAutoPostBack casts Owner to WebScheduleInfo, so the owner given here is expected to be
        /// one. trackViewState is passed to the base unchanged.
        /// </summary>
        internal WebScheduleInfoClientEvents(
            object owner, bool trackViewState)
            : 
            base(owner, trackViewState) 
        { 
        }

        #endregion // Constructor

        #region Base class overrides

        #region IsAutoPostBack

        /// <summary>
        /// Called to ensure that property will be listed as an event in corresponding rendering class 
        /// and that Infragistics..Scripts js file will be included in page.
        /// </summary>
        /// <param name="indexOfClientEventName">Infragistics.WebUI.WebSchedule.WebScheduleInfoClientEvents.clientNames index for which property is called: used to identify itself.</param>
        /// <returns></returns>
        protected override bool IsAutoPostBack(int indexOfClientEventName)
        {
            // Index 1 is "ActiveDayChanged" in clientNames, so only that event can ask for a
            // postback, and only while the owning WebScheduleInfo reports that active day events
            // are registered. Moving that name to another slot would tie this check to a different
            // event without any error. The cast requires Owner to be a WebScheduleInfo: any other
            // type throws InvalidCastException here, and a null Owner throws
            // NullReferenceException on the call.
            if (indexOfClientEventName == 1)
              return ((WebScheduleInfo)this.Owner).ActiveDayEventsRegistered();
            // Every other event never requests a postback from here and is handled on the client
            // only. That includes ActiveDayChanging and ActivityAdding.
            return false;
        }

        #endregion // IsAutoPostBack

        #region GetClientEventNameList
        /// <summary>
        /// Overridden. See Base class.
        /// </summary>
        /// <returns></returns>
        protected override string[] GetClientEventNameList()
        {
            // The shared static array is returned as is, not as a copy. The list is therefore the
            // same for every instance, and a caller that wrote into it would change the keys used
            // by all of them.
            return WebScheduleInfoClientEvents.clientNames;
        }

        #endregion // GetClientEventNameList

        #endregion // Base class overrides

        #region Client Event Properties

        #region ActiveDayChanging

        /// <summary>
        /// Specifies the name of the client function to invoke when the active date is about to change.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// This client event is fired when the active date is about to be changed by the end-user. 
        /// It will not fire if the ActiveDay is changed through client API.
        /// The underlying control can be accessed by using its JavaScript API.
        /// </p>
        /// Arguments passed to the client event handler function:
        /// <ul>
        ///     <li><b>oScheduleInfo</b> the client managed object that represents the WebScheduleInfo instance</li>
        ///     <li><b>oEvent</b> a ClientEventArgs client managed object</li>
        ///     <li><b>oldDate</b> the previously active date</li>
        ///     <li><b>newDate</b> the new active date</li>
        /// </ul>
        /// <seealso cref="ActiveDayChanged"></seealso>
        /// </remarks>
        [LocalizedDescription("LC_WebScheduleInfo_P_ActiveDayChanging")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute("oScheduleInfo, oEvent, oldDate, newDate")]
		[DefaultValue("")]
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, " + AssemblyVersion.AssemblyRef, typeof(UITypeEditor))]
        public string ActiveDayChanging
        {
			get
			{
				// An unset event yields string.Empty, the same value as the DefaultValue
				// attribute, so the designer treats an unset handler as the default and does not
				// persist it. The key is clientNames[0], "ActiveDayChanging", and the getter and
				// setter must use the same index.
				return this.GetValue( WebScheduleInfoClientEvents.clientNames[0], string.Empty);
			}
			set
			{
				// The value is stored as given. Nothing here checks that it names an existing
				// client function or that it is non-empty.
				this.SetValue( WebScheduleInfoClientEvents.clientNames[0], value );
			}
        }

        #endregion // ActiveDayChanging

        #region ActiveDayChanged

        /// <summary>
        /// Specifies the name of the client function to invoke when the active date has changed.
        /// </summary>       
        /// <remarks>
        /// <p class="body">
        /// This client event is fired when the active date is changed by the end-user. 
        /// It will not fire if the ActiveDay is changed through client API.
        /// The underlying control can be accessed by using its JavaScript API.
        /// </p>
        /// Arguments passed to the client event handler function:
        /// <ul>
        ///     <li><b>oScheduleInfo</b> the client managed object that represents the WebScheduleInfo instance</li>
        ///     <li><b>oEvent</b> a ClientEventArgs client managed object</li>
        ///     <li><b>newDate</b> the new active date</li>
        /// </ul>
        /// <seealso cref="ActiveDayChanging"></seealso>
        /// </remarks>
        [LocalizedDescription("LC_WebScheduleInfo_P_ActiveDayChanged")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute("oScheduleInfo, oEvent, newDate")]
		[DefaultValue("")]
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, " + AssemblyVersion.AssemblyRef, typeof(UITypeEditor))]
        public string ActiveDayChanged
        {
			get
			{
                // Index 1 is "ActiveDayChanged". This is the only event for which
                // IsAutoPostBack can answer true.
                return this.GetValue( WebScheduleInfoClientEvents.clientNames[1], string.Empty);
			}
			set
			{
				this.SetValue( WebScheduleInfoClientEvents.clientNames[1], value );
			}
        }

        #endregion // ActiveDayChanged

        #region ActivityAdding

        /// <summary>
        /// Specifies the name of the client function to call when an active day event is about to be added.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// If the value returned by the client event handler function is false, 
        /// the ActiveDayEvent will not be created. The underlying control can be accessed by using its JavaScript API.
        /// </p>
        /// Arguments passed to the client event handler function:
        /// <ul>
        ///     <li><b>oScheduleInfo</b> the client managed object that represents the WebScheduleInfo instance</li>
        ///     <li><b>oEvent</b> a WebScheduleInfoEventArgs client managed object</li>
        ///     <li><b>oActivity</b> a Infragistics.WebUI.WebSchedule.ActivityProperties client managed object with the properties of the Activity</li>
        ///     <li><b>id</b> The id of the ActiveDayEvent's ClientID' or id of the HTML element that represents it if the ActiveDayEvent is still not rendered.</li>
        /// </ul>
        /// </remarks>
        [LocalizedDescription("LC_WebScheduleInfo_P_ActivityAdding")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute("oScheduleInfo, oEvent, oActivity, id")]
		[DefaultValue("")]
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, " + AssemblyVersion.AssemblyRef, typeof(UITypeEditor))]
        public string ActivityAdding
        {
			get
			{
				// This is the event at index 2. IsAutoPostBack never answers true for it.
				return this.GetValue( WebScheduleInfoClientEvents.clientNames[2], string.Empty);
			}
			set
			{
				this.SetValue( WebScheduleInfoClientEvents.clientNames[2], value );
			}
        }

        #endregion // ActivityAdding

        #region ActivityDialogEdit

		/// <summary>
		/// Specifies the name of the client function to call when the end-user clicks on the Edit button.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// If the function has no return value (or a value that can be transformed to a boolean true),
		/// the default dialog will open.
		/// To cancel opening of the default dialog, the function must return a value
		/// that can be transformed to a boolean false.<br/>
		/// The underlying control can be accessed by using its JavaScript API.
		/// </p>
		/// Arguments passed to the client event handler function:
        /// <ul>
        ///     <li><b>oScheduleInfo</b> the client managed object that represents the WebScheduleInfo instance</li>
        ///     <li><b>oEvent</b> a WebScheduleInfoEventArgs client managed object</li>
        ///     <li><b>oActivityEditProps</b> a Infragistics.WebUI.WebSchedule.ActivityProperties client managed object with the properties of the Activity</li>
        /// </ul>
		/// </remarks>
		[LocalizedDescription("LC_WebScheduleInfo_P_ActivityDialogEdit")]
		[NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute("oScheduleInfo, oEvent, oActivityEditProps")]
		[DefaultValue("")]
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, " + AssemblyVersion.AssemblyRef, typeof(UITypeEditor))]
		public string ActivityDialogEdit
		{
			get
			{
				return this.GetValue( WebScheduleInfoClientEvents.clientNames[3], string.Empty);
			}
			set
			{
				this.SetValue( WebScheduleInfoClientEvents.clientNames[3], value );
			}
		}

        #endregion // ActivityDialogEdit

        #region ActivityUpdating

        /// <summary>
        /// Specifies the name of the client function to call when an active day event is about to be updated.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// If the value returned by the client event handler function is false,
        /// the ActiveDayEvent will not be updated. The underlying control can be accessed via its JavaScript API.
        /// </p>
        /// Arguments passed to the client event handler function:
        /// <ul>
        ///     <li><b>oScheduleInfo</b> the client managed object that represents the WebScheduleInfo instance</li>
        ///     <li><b>oEvent</b> a WebScheduleInfoEventArgs client managed object</li>
        ///     <li><b>oActivity</b> a Infragistics.WebUI.WebSchedule.ActivityProperties client managed object with the properties of the Activity</li>
        ///     <li><b>oActivityUpdateProps</b> a Infragistics.WebUI.WebSchedule.ActivityProperties client managed object with the new properties of the Activity</li>
        ///     <li><b>id</b> The id of the ActiveDayEvent's ClientID' or id of the HTML element that represents it if the ActiveDayEvent is still not rendered.</li>
        /// </ul>
        /// </remarks>
        [LocalizedDescription("LC_WebScheduleInfo_P_ActivityUpdating")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute("oScheduleInfo, oEvent, oActivityUpdateProps, oActivity, id")]
		[DefaultValue("")]
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, " + AssemblyVersion.AssemblyRef, typeof(UITypeEditor))]
        public string ActivityUpdating
        {
			get
			{
				return this.GetValue( WebScheduleInfoClientEvents.clientNames[4], string.Empty);
			}
			set
			{
				this.SetValue( WebScheduleInfoClientEvents.clientNames[4], value );
			}
        }

        #endregion // ActivityUpdating

        #region ActivityDeleting

        /// <summary>
        /// Specifies the name of the client function to call when an active day event is about to be deleted.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// If the value returned by the client event handler function is false, 
        /// the ActiveDayEvent will not be deleted. The underlaying control can be accessed by using its JavaScript API.
        /// </p>
        /// Arguments passed to the client event handler function:
        /// <ul>
        ///     <li><b>oScheduleInfo</b> the client managed object that represents the WebScheduleInfo instance</li>
        ///     <li><b>oEvent</b> a WebScheduleInfoEventArgs client managed object</li>
        ///     <li><b>oActivity</b> a Infragistics.WebUI.WebSchedule.ActivityProperties client managed object with the properties of the Activity</li>
        ///     <li><b>id</b> The id of the ActiveDayEvent's ClientID' or id of the HTML element that represents it if the ActiveDayEvent is still not rendered.</li>
        /// </ul>
        /// </remarks>
        [LocalizedDescription("LC_WebScheduleInfo_P_ActivityDeleting")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute("oScheduleInfo, oEvent, oActivity, id")]
		[DefaultValue("")]
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, " + AssemblyVersion.AssemblyRef, typeof(UITypeEditor))]
        public string ActivityDeleting
        {
			get
			{
                return this.GetValue( WebScheduleInfoClientEvents.clientNames[5], string.Empty);
			}
			set
			{
				this.SetValue( WebScheduleInfoClientEvents.clientNames[5], value );
			}
        }

        #endregion // ActivityDeleting

        #region ActivityDialogOpening

        /// <summary>
        /// Specifies the name of the client function to call when the edit dialog is opening.
        /// </summary>
        /// <remarks>
        /// Arguments passed to the client event handler function:
        /// <ul>
        ///     <li><b>oScheduleInfo</b> the client managed object that represents the WebScheduleInfo instance</li>
        ///     <li><b>oEvent</b> a WebScheduleInfoEventArgs client managed object</li>
        ///     <li><b>oDialog</b> reference to the .aspx page (or a .ascx user control) as <see cref="DialogProperties"></see> client managed object </li>
        ///     <li><b>oActivity</b> a Infragistics.WebUI.WebSchedule.ActivityProperties client managed object with the properties of the Activity</li>
        /// </ul>
        /// </remarks>
        [LocalizedDescription("LC_WebScheduleInfo_P_ActivityDialogOpening")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute("oScheduleInfo, oEvent, oDialog, oActivity")]
        [DefaultValue("")]
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, " + AssemblyVersion.AssemblyRef, typeof(UITypeEditor))]
        public string ActivityDialogOpening
        {
            get
            {
                return this.GetValue(WebScheduleInfoClientEvents.clientNames[6], string.Empty);
            }
            set
            {
                this.SetValue(WebScheduleInfoClientEvents.clientNames[6], value);
            }
        }
        #endregion // ActivityDialogOpening

        #region ReminderDialogOpening

        /// <summary>
        /// Specifies the name of the client function to call when the reminder dialog is opening.
        /// </summary>
        /// <remarks>
        /// Arguments expected by the client event handler function:
        /// <ul>
        ///     <li><b>oScheduleInfo</b> the client managed object that represents the WebScheduleInfo instance</li>
        ///     <li><b>oEvent</b> a WebScheduleInfoEventArgs client managed object</li>
        /// </ul>
        /// </remarks>
        [LocalizedDescription("LC_WebScheduleInfo_P_ReminderDialogOpening")]
        [NotifyParentProperty(true)]
        [ClientSideEventArgumentsAttribute("oScheduleInfo, oEvent")]
        [DefaultValue("")]
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, " + AssemblyVersion.AssemblyRef, typeof(UITypeEditor))]
        public string ReminderDialogOpening
        {
            get
            {
                return this.GetValue(WebScheduleInfoClientEvents.clientNames[7], string.Empty);
            }
            set
            {
                this.SetValue(WebScheduleInfoClientEvents.clientNames[7], value);
            }
        }
        #endregion // ReminderDialogOpening


        #region ActiveResourceChanging

        /// <summary>
        /// Gets or sets the name of the client function to call when the active resource is about to change.
        /// </summary>
		/// <remarks>
		/// <p class="body">
		/// When the ActiveResourceChanging is fired inside a multi-section WebSchedule control the 
		/// ActiveSection is already switched to the one that owns the new active resource.
		/// This way the ResourceCollection, DayColumns and Navigation control buttons and links are updated
		/// according to the new active resource immediately after the event is finished. You may want to customize 
		/// these elements to suit your current needs either in handler of this event or handler of the ActiveResourceChanged event.
		/// Note that the new resource will not be the active resource anymore if the handler of this event changes the 
		/// <see cref="WebScheduleInfo.ActiveSection"/> or in some other way changes the active resource or section
		/// 
		/// If the control is not configured to show multiple resources for each hour column, it will show events
		/// between the start and end time of the new resource (if there are such events) when clicking the 
		/// day and navigation page links. These events could belong to other resources and you may want to update  
		/// them inside the ActiveResourceChanged event .
		/// <br/>The underlying control can be accessed by using its JavaScript API.
		/// <seealso cref="ActiveResourceChanged"/>
		/// </p>
		/// </remarks>
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, " + AssemblyVersion.AssemblyRef, typeof(UITypeEditor))]
        [LocalizedDescription("LC_WebScheduleInfoClientEvents_P_ARChanging")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments("oScheduleInfo, oEvent, newResKey")]
        public string ActiveResourceChanging
        {
            get
            {
                // This uses the same array as the qualified references above, written without the
                // class name. Index 8 is "ActiveResourceChanging", even though it is declared
                // after ReminderDialogOpening at index 7.
                return GetValue(clientNames[8], string.Empty);
            }
            set
            {
                SetValue(clientNames[8], value);
            }
        }
        #endregion

        #region ActiveResourceChanged

        /// <summary>
        /// Gets or sets the name of the client function to call when the <see cref="WebScheduleInfo.ActiveResourceChanged"/> event is triggered.
        /// </summary>
        /// <remarks>
		/// <p class="body">
		/// This event is fired when the ActiveResource is changed by the end-user by clicking different tabs. 
		/// It will not fire if the ActiveResource is changed through client API.
		/// When the ActiveResourceChanged is fired inside a multi-section WebSchedule control the 
		/// ActiveSection is already switched to the one that owns the new active resource.
		/// This way the ResourceCollection, DayColumn and Navigation control buttons and links are updated
		/// according to the new active resource immediately after the event is finished.
        /// There is a possibility not to show events outside a certain period of time when clicking on a tab. 
        /// Events in this period intersecting events for this resource are shown, too. 
        /// You may want to update or synchronize hidden events (belonging to other resources for exmaple) within this period
        /// inside the handler of this event.		
		/// <br/>The underlying control can be accessed by using its JavaScript API.
		/// </p>
		/// Arguments passed to the client event handler function:
        /// <ul>
        ///     <li><b>oScheduleInfo</b> the client managed object that represents the WebScheduleInfo instance</li>
        ///     <li><b>oEvent</b> a ClientEventArgs client managed object</li> 
        /// </ul>
        /// <seealso cref="ActiveResourceChanging"/>
        /// </remarks>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, " + AssemblyVersion.AssemblyRef, typeof(UITypeEditor))]
        [ClientSideEventArguments("oScheduleInfo, oEvent")]
        [LocalizedDescription("LC_WebScheduleInfoClientEvents_P_ARChanged")]
        public string ActiveResourceChanged
        {
            get
            {
                // Index 9, "ActiveResourceChanged", is the last entry in clientNames. A name added
                // to the array goes after it, so existing indexes stay valid.
                return GetValue(clientNames[9], string.Empty);
            }
            set
            {
                SetValue(clientNames[9], value);
            }
        }
        #endregion

        #endregion Client Event Properties
    }
}
