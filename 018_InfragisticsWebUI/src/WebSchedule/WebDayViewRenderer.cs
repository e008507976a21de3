using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Web.UI;
using System.ComponentModel;
using System.Resources;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Design;
using Infragistics.WebUI.WebSchedule;
namespace Infragistics.WebUI.WebSchedule 
{
	/// <summary>
	/// Client side events for the WebDayView.
	/// </summary>
    public class WebDayViewClientEvents : Infragistics.WebUI.WebControls.SmartClientEvents
	{
	    /// <summary>
	    /// Only the control that owns these events constructs them; the flag tells the base whether
	    /// to start tracking view state right away.
	    /// </summary>
	    internal WebDayViewClientEvents(object owner, bool trackViewState) : base (owner, trackViewState) { }

		/// <summary>
		/// Fired after the client object has been initialized.
		/// </summary>
        /// <remarks>
		/// <para class="body">The event handler receives one parameter:</para>
		/// <para class="body">
		/// <table class="clsSubSection">
		///	<tr><td><span class="paramName">oDayView</span></td>
		///	<td>A reference to the WebDayView client object.</td></tr>
		///	</table>
		/// </para>
		/// </remarks>		
        [ClientSideEventArguments("oDayView")]
        [DefaultValue("")]
        [LocalizedDescription("LC_WebDayViewClientEvents_P_Initialize")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string Initialize
        {
            get
            {
                // Each event reads and writes its handler under clientNames[i]. The index has to
                // match the position of that event's name in clientNames.
                return GetValue( clientNames[0], string.Empty );
            }
            set
            {
                SetValue( clientNames[ 0 ], value );
            }
        }

		/// <summary>
		/// Fired when next arrow buttons in caption header area is clicked.
		/// </summary>
        /// <remarks>
		/// <para class="body">The event handler receives three parameters:</para>
		/// <para class="body">
		/// <table class="clsSubSection">
		///	<tr><td><span class="paramName">oDayView</span></td>
		///	<td>A reference to the WebDayView client object.</td></tr>
        /// <tr><td><span class="paramName">oEvent</span></td>
        /// <td>The event object which has property <span class="doc_NamedEntity">cancel</span> and sets it to <span class="valueEntity">true</span> that cancels "click" action.</td></tr>
        /// <tr><td><span class="paramName">numberOfDays</span></td>
        /// <td>The number of days to navigate by.</td></tr>
        /// </table>
        /// </para>
		/// </remarks>		
        [ClientSideEventArguments("oDayView, oEvent, numberOfDays")]
        [DefaultValue("")]
        [LocalizedDescription("LC_WebDayViewClientEvents_P_NavigateNext")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string NavigateNext
        {
            get
            {
                return GetValue( clientNames[1], string.Empty );
            }
            set
            {
                SetValue( clientNames[ 1 ], value );
            }
        }

		/// <summary>
		/// Fired when previous arrow buttons in caption header area is clicked.
		/// </summary>
        /// <remarks>
		/// <para class="body">The event handler receives three parameters:</para>
		/// <para class="body">
		/// <table class="clsSubSection">
		///	<tr><td><span class="paramName">oDayView</span></td>
		///	<td>A reference to the WebDayView client object.</td></tr>
        /// <tr><td><span class="paramName">oEvent</span></td>
        /// <td>The event object which has property <span class="doc_NamedEntity">cancel</span> and sets it to <span class="valueEntity">true</span> that cancels "click" action.</td></tr>
        /// <tr><td><span class="paramName">numberOfDays</span></td>
        /// <td>The number of days to navigate by.</td></tr>
        /// </table>
        /// </para>
		/// </remarks>		
        [ClientSideEventArguments("oDayView, oEvent, numberOfDays")]
        [DefaultValue("")]
        [LocalizedDescription("LC_WebDayViewClientEvents_P_NavigatePrevious")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string NavigatePrevious
        {
            get
            {
                return GetValue( clientNames[2], string.Empty );
            }
            set
            {
                SetValue( clientNames[ 2 ], value );
            }
        }

		/// <summary>
        /// Fired when the WebDayView is clicked.
		/// </summary>
        /// <remarks>
		/// <para class="body">The event handler receives three parameters:</para>
		/// <para class="body">
		/// <table class="clsSubSection">
		///	<tr><td><span class="paramName">oDayView</span></td>
		///	<td>A reference to the WebDayView client object.</td></tr>
		///	<tr><td><span class="paramName">oEvent</span></td>
        /// <td>The event object which has property <span class="doc_NamedEntity">cancel</span> and sets it to <span class="valueEntity">true</span> that cancels "click" action.</td></tr>
        ///	<tr><td><span class="paramName">element</span></td>
        /// <td>The element on which the event occurred.</td></tr>
        /// </table>
        /// </para>
		/// </remarks>		
        [ClientSideEventArguments("oDayView, oEvent, element")]
        [DefaultValue("")]
        [LocalizedDescription("LC_WebDayViewClientEvents_P_Click")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string Click
        {
            get
            {
                return GetValue( clientNames[3], string.Empty );
            }
            set
            {
                SetValue( clientNames[ 3 ], value );
            }
        }

		/// <summary>
        /// Fired when the WebDayView is double-clicked.
		/// </summary>
        /// <remarks>
		/// <para class="body">The event handler receives three parameters:</para>
		/// <para class="body">
		/// <table class="clsSubSection">
		///	<tr><td><span class="paramName">oDayView</span></td>
		///	<td>A reference to the WebDayView client object.</td></tr>
        /// <tr><td><span class="paramName">oEvent</span></td>
        /// <td>The event object which has property <span class="doc_NamedEntity">cancel</span> and sets it to <span class="valueEntity">true</span> that cancels "dblclick" action.</td></tr>
        ///	<tr><td><span class="paramName">element</span></td>
        /// <td>The element on which the event occurred.</td></tr>
        /// </table>
        /// </para>
		/// </remarks>		
        [ClientSideEventArguments("oDayView, oEvent, element")]
        [DefaultValue("")]
        [LocalizedDescription("LC_WebDayViewClientEvents_P_DblClick")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string DblClick
        {
            get
            {
                return GetValue( clientNames[4], string.Empty );
            }
            set
            {
                SetValue( clientNames[ 4 ], value );
            }
        }

		/// <summary>
        /// Fired when the mouse button is pressed down.
		/// </summary>
        /// <remarks>
		/// <para class="body">The event handler receives three parameters:</para>
		/// <para class="body">
		/// <table class="clsSubSection">
		///	<tr><td><span class="paramName">oDayView</span></td>
		///	<td>A reference to the WebDayView client object.</td></tr>
        /// <tr><td><span class="paramName">oEvent</span></td>
        /// <td>The event object which has property <span class="doc_NamedEntity">cancel</span> and sets it to <span class="valueEntity">true</span> that cancels "mousedown" action.</td></tr>
        ///	<tr><td><span class="paramName">element</span></td>
        /// <td>The element on which the event occurred.</td></tr>
        /// </table>
        /// </para>
		/// </remarks>		
        [ClientSideEventArguments("oDayView, oEvent, element")]
        [DefaultValue("")]
        [LocalizedDescription("LC_WebDayViewClientEvents_P_MouseDown")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string MouseDown
        {
            get
            {
                return GetValue( clientNames[5], string.Empty );
            }
            set
            {
                SetValue( clientNames[ 5 ], value );
            }
        }

		/// <summary>
        /// Fired when the mouse button is released.
		/// </summary>
        /// <remarks>
		/// <para class="body">The event handler receives three parameters:</para>
		/// <para class="body">
		/// <table class="clsSubSection">
		///	<tr><td><span class="paramName">oDayView</span></td>
		///	<td>A reference to the WebDayView client object.</td></tr>
        /// <tr><td><span class="paramName">oEvent</span></td>
        /// <td>The event object which has property <span class="doc_NamedEntity">cancel</span> and sets it to <span class="valueEntity">true</span> that cancels "mouseup" action.</td></tr>
        ///	<tr><td><span class="paramName">element</span></td>
        /// <td>The element on which the event occurred.</td></tr>
        /// </table>
        /// </para>
		/// </remarks>		
        [ClientSideEventArguments("oDayView, oEvent, element")]
        [DefaultValue("")]
        [LocalizedDescription("LC_WebDayViewClientEvents_P_MouseUp")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string MouseUp
        {
            get
            {
                return GetValue( clientNames[6], string.Empty );
            }
            set
            {
                SetValue( clientNames[ 6 ], value );
            }
        }		
		
		/// <summary>
		/// The order is fixed because every event property reads its slot by index: 0 initialize, 1
		/// navigatenext, 2 navigateprevious, 3 click, 4 dblclick, 5 mousedown, 6 mouseup.
		/// Reordering or inserting a name shifts every property after it, so add new names at the
		/// end.
		/// </summary>
		static readonly string[] clientNames = 
			new String[] { "initialize", "navigatenext","navigateprevious","click", "dblclick","mousedown","mouseup"};

		/// <summary>
        /// Returns the events exposed as an array of strings.
		/// </summary>
        protected override string[] GetClientEventNameList() { return WebDayViewClientEvents.clientNames; }
	}
    /// <summary>
    /// Renders a WebDayView. It passes the client object its settings as a positional list and
    /// draws the markup through a frame element built from a DayViewRenderContext.
    /// </summary>
    public class WebDayViewRenderer : Infragistics.WebUI.WebControls.SmartRenderer
    {
        DayViewRenderContext context;
        /// <summary>
        /// Starts false. RenderContents sets it to true and nothing shown here clears it, so after
        /// the first render every read of Context builds a fresh context.
        /// </summary>
        bool resetContext = false;

        public WebDayViewRenderer(WebDayView view, WebAgent webAgent) : base(view, webAgent) {  }

        WebDayView View
        {
            get
            {
                // Returns null if the renderer was built for a control that is not a WebDayView.
                // Every member below dereferences this without a check.
                return this.smartWebControl as WebDayView;
            }
        }
        private DayViewRenderContext Context
        {
            get
            {

                // The context is created lazily from the current state of the view. It is rebuilt
                // when none exists yet or after a render has flagged it as stale.
                if (this.context == null || resetContext)
                    this.context = new DayViewRenderContext(View, this);

                return this.context;
            }
        }

        /// <summary>
        /// Registers each day view style with the agent. App styling resolves styles by role; the
        /// other branch resolves them by WebDayViewStyle preset. The base call comes last so the
        /// control-specific styles are in place before shared ones.
        /// </summary>
        protected override void InitializeStyles(WebAgent webAgent)
        {
            WebDayView view = View;

            if (webAgent.EnableAppStylingResolved)
            {
                    webAgent.InitializeStyleRole(view.ControlStyle as Style, CommonStyleRole.Control);
                    webAgent.InitializeStyleRole(view.CaptionHeaderStyle, WebDayViewStyleRole.CaptionHeader);
                    webAgent.InitializeStyleRole(view.DayHeaderStyle, WebDayViewStyleRole.DayHeader);
                    webAgent.InitializeStyleRole(view.WorkingTimeSlotStyle, WebDayViewStyleRole.WorkingTimeSlot);
                    webAgent.InitializeStyleRole(view.NonWorkingTimeSlotStyle, WebDayViewStyleRole.NonWorkingTimeSlot);
                    webAgent.InitializeStyleRole(view.TodayHeaderStyle, WebDayViewStyleRole.TodayHeader);
                    webAgent.InitializeStyleRole(view.TimeSlotLabelStyle, WebDayViewStyleRole.TimeSlotLabel);
                    webAgent.InitializeStyleRole(view.TimeSlotLabelMinutesStyle, WebDayViewStyleRole.TimeSlotLabelMinutes);
                    webAgent.InitializeStyleRole(view.AllDayEventAreaStyle, WebDayViewStyleRole.AllDayEventArea);
                    webAgent.InitializeStyleRole(view.AllDayEventAreaSelectedStyle, WebDayViewStyleRole.AllDayEventAreaSelected);
                    webAgent.InitializeStyleRole(view.AllDayEventStyle, WebDayViewStyleRole.AllDayEvent);
                    webAgent.InitializeStyleRole(view.AllDayEventSelectedStyle, WebDayViewStyleRole.AllDayEventSelected);
                    webAgent.InitializeStyleRole(view.AppointmentStyle, WebDayViewStyleRole.Appointment);
                    webAgent.InitializeStyleRole(view.ActivityEdgeStyle, WebDayViewStyleRole.ActivityEdge);
                    webAgent.InitializeStyleRole(view.ActivityEdgeLeftStyle, WebDayViewStyleRole.ActivityEdgeLeft);
                    webAgent.InitializeStyleRole(view.ActivityHoverStyle, WebDayViewStyleRole.ActivityHover);
                    webAgent.InitializeStyleRole(view.SelectedAppointmentStyle, WebDayViewStyleRole.SelectedAppointment);
                    webAgent.InitializeStyleRole(view.ActivityEdgeBusyStyle, WebDayViewStyleRole.ActivityEdgeBusy);
                    webAgent.InitializeStyleRole(view.ActivityEdgeTentativeStyle, WebDayViewStyleRole.ActivityEdgeTentative);
                    webAgent.InitializeStyleRole(view.ActivityEdgeOutofOfficeStyle, WebDayViewStyleRole.ActivityEdgeOutofOffice);
                    webAgent.InitializeStyleRole(view.ActivityEdgeFreeStyle, WebDayViewStyleRole.ActivityEdgeFree);
                    webAgent.InitializeStyleRole(view.NavigationButtonStyle, WebDayViewStyleRole.NavigationButton);
                    webAgent.InitializeStyleRole(view.FadedAppointmentStyle, WebDayViewStyleRole.FadedAppointment);
                    webAgent.InitializeStyleRole(view.ResourceButtonStyle, WebDayViewStyleRole.ResourceButton);
                    webAgent.InitializeStyleRole(view.ResourceButtonActiveStyle, WebDayViewStyleRole.ResourceButtonActive);
                    // This reaches through WebScheduleInfo.VisibleResources.UnassignedResource, so
                    // all of them must be non-null whenever app styling is enabled.
                    webAgent.InitializeStyleRole(view.WebScheduleInfo.VisibleResources.UnassignedResource.Style, WebDayViewStyleRole.UnassignedResourceButton);
                    webAgent.InitializeStyleRole(view.MultiDayEventArrowLeftStyle, WebDayViewStyleRole.MultiDayEventArrowLeft);
                    webAgent.InitializeStyleRole(view.MultiDayEventArrowRightStyle, WebDayViewStyleRole.MultiDayEventArrowRight);
            }
            else
            {
                webAgent.InitializeStyle(view.ControlStyle as Style, WebDayViewStyle.Control);
                webAgent.InitializeStyle(view.CaptionHeaderStyle, WebDayViewStyle.CaptionHeader);
                webAgent.InitializeStyle(view.DayHeaderStyle, WebDayViewStyle.DayHeader);
                webAgent.InitializeStyle(view.WorkingTimeSlotStyle, WebDayViewStyle.WorkingTimeSlot);
                webAgent.InitializeStyle(view.NonWorkingTimeSlotStyle, WebDayViewStyle.NonWorkingTimeSlot);
                webAgent.InitializeStyle(view.TodayHeaderStyle, WebDayViewStyle.TodayHeader);
                webAgent.InitializeStyle(view.TimeSlotLabelStyle, WebDayViewStyle.TimeSlotLabel);
                webAgent.InitializeStyle(view.TimeSlotLabelMinutesStyle, WebDayViewStyle.TimeSlotLabelMinutes);
                webAgent.InitializeStyle(view.AllDayEventAreaStyle, WebDayViewStyle.AllDayEventArea);
                webAgent.InitializeStyle(view.AllDayEventAreaSelectedStyle, WebDayViewStyle.AllDayEventAreaSelected);
                webAgent.InitializeStyle(view.AllDayEventStyle, WebDayViewStyle.AllDayEvent);
                webAgent.InitializeStyle(view.AllDayEventSelectedStyle, WebDayViewStyle.AllDayEventSelected);
                webAgent.InitializeStyle(view.AppointmentStyle, WebDayViewStyle.Appointment);
                webAgent.InitializeStyle(view.ActivityEdgeStyle, WebDayViewStyle.ActivityEdge);
                webAgent.InitializeStyle(view.ActivityEdgeLeftStyle, WebDayViewStyle.ActivityEdgeLeft);
                webAgent.InitializeStyle(view.ActivityHoverStyle, WebDayViewStyle.ActivityHover);
                webAgent.InitializeStyle(view.SelectedAppointmentStyle, WebDayViewStyle.SelectedAppointment);
                webAgent.InitializeStyle(view.ActivityEdgeBusyStyle, WebDayViewStyle.ActivityEdgeBusy);
                webAgent.InitializeStyle(view.ActivityEdgeTentativeStyle, WebDayViewStyle.ActivityEdgeTentative);
                webAgent.InitializeStyle(view.ActivityEdgeOutofOfficeStyle, WebDayViewStyle.ActivityEdgeOutofOffice);
                webAgent.InitializeStyle(view.ActivityEdgeFreeStyle, WebDayViewStyle.ActivityEdgeFree);
                webAgent.InitializeStyle(view.NavigationButtonStyle, WebDayViewStyle.NavigationButton);
                webAgent.InitializeStyle(view.MultiDayEventArrowLeftStyle, WebDayViewStyle.MultiDayEventArrowLeft);
                webAgent.InitializeStyle(view.MultiDayEventArrowRightStyle, WebDayViewStyle.MultiDayEventArrowRight);
                webAgent.InitializeStyle(view.FadedAppointmentStyle, WebDayViewStyle.FadedAppointment);
                webAgent.InitializeStyle(view.ResourceButtonStyle, WebDayViewStyle.ResourceButton);
                webAgent.InitializeStyle(view.ResourceButtonActiveStyle, WebDayViewStyle.ResourceButtonActive);
            }

            // Runs after the control-specific styles so the base sees them already initialized.
            base.InitializeStyles(webAgent);
        }


        /// <summary>
        /// The client reads this list by position. Every Add here must stay in the same order, and
        /// the list must have the same count as the client-side constructor expects, or every later
        /// argument shifts. The base entries are appended after these.
        /// </summary>
        protected override void RenderControlProperties(ArrayList propertyList, StringBuilder buffer)
        {
            WebDayView view = View;

            // First argument: the client id of the schedule info control the view is bound to.
            propertyList.Add(view.WebScheduleInfo.ClientID);
            StringBuilder days = new StringBuilder();
            // All visible days are packed into one dash-separated string, three numbers per day.
            // For example, 5 and 6 March 2011 become "2011-2-5-2011-2-6". The reader has to split
            // the string into year-month-day triples. An empty VisibleDays gives an empty string.
            for (int i = 0; i < Context.VisibleDays.Length; i++)
            {
                SmartDate visibleDate = Context.VisibleDays[i];
                if (i > 0)
                    days.Append("-");
                // The month is written zero-based (Month - 1), so March goes out as 2.
                days.Append(visibleDate.Year).Append("-").Append(visibleDate.Month - 1).Append("-").Append(visibleDate.Day);
            }
            propertyList.Add(days.ToString());
            propertyList.Add(view.ActivityHeightMinimum);
            propertyList.Add(view.ActivityWidthMinimum);
            // The interval enum goes out as its underlying integer.
            propertyList.Add((int)view.TimeSlotInterval);
            propertyList.Add(Context.ChildSlots);
            propertyList.Add(Context.View.ScrollPosition);
            // When the context swaps time slots, the start working slot goes out as 0.
            propertyList.Add(Context.swapTimeSlots ? 0 : Context.StartWorkingSlot);
            propertyList.Add(Context.View.Section508Compliant);
            propertyList.Add(Context.View.EnableKeyboardNavigation);

            // The day spans from midnight to 24 hours in milliseconds: 24 * 60 * 60 * 1000 =
            // 86400000.
            const int slotBeginDayMilliseconds = 0; //00:00:00:000
            const int slotEndDayMilliseconds = 86400000; //24:00:00:000

            propertyList.Add(slotBeginDayMilliseconds);
            propertyList.Add(slotEndDayMilliseconds);


            propertyList.Add(view.EnableActivityMoving);
            propertyList.Add(view.EnableActivityResizing);
            propertyList.Add(view.EnableAutoActivityDialog);
            propertyList.Add(view.EnableInPlaceActivityEditing);
            propertyList.Add(view.Enabled);
            // Style objects are added as they are. How they are serialized is up to the base
            // renderer.
            propertyList.Add(view.ActivityHoverStyle);
            propertyList.Add(view.AllDayEventAreaSelectedStyle);
            propertyList.Add(view.AllDayEventSelectedStyle);
            propertyList.Add(view.ActivityEdgeBusyStyle);
            propertyList.Add(view.ActivityEdgeTentativeStyle);
            propertyList.Add(view.ActivityEdgeOutofOfficeStyle);
            propertyList.Add(view.ActivityEdgeFreeStyle);
            propertyList.Add(view.SelectedAppointmentStyle);
            propertyList.Add(view.CaptionHeaderVisible);
            // Read through the WebScheduleViewBase cast rather than View, and sent as the enum's
            // integer value.
            propertyList.Add((int)((WebScheduleViewBase)this.smartWebControl).NavigationAnimation);
            propertyList.Add(view.FadedAppointmentStyle);
            
            base.RenderControlProperties(propertyList, buffer);
        }	

        /// <summary>
        /// Produces the client property string outside a normal render. It relies on the serialized
        /// buffer containing at least one comma. The last comma is treated as a trailing separator
        /// and removed. With no comma, LastIndexOf returns -1 and Remove throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal string GetControlProps()
        {
            ArrayList propertyList = new ArrayList();
            StringBuilder props = new StringBuilder();

            this.RenderControlProperties(propertyList, props);
            props.Remove(props.ToString().LastIndexOf(","), 1);

            return props.ToString();
        }

        /// <summary>
        /// Gives internal callers access to the protected style initialization.
        /// </summary>
        internal void initStyles(WebAgent webAgent)
        {
            this.InitializeStyles(webAgent);
        }

        /// <summary>
        /// The frame element is built from the current context before the reset flag is raised. The
        /// markup is therefore written from that context, and any later Context access starts over
        /// from the view's state at that time.
        /// </summary>
        public override void RenderContents(HtmlTextWriter writer)
        {
            Infragistics.WebUI.Shared.Render.IUIHierarchyNode uie = null;
            // The root node comes back through the out parameter and is not used here. Rendering
            // goes through frameUIE.
            DayViewFrameUie frameUIE = new DayViewFrameUie(this.Context, null, out uie);
            this.resetContext = true;
            frameUIE.Render(writer);           
        }

    }
}
