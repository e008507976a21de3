/*
 * Renders a day view in two ways. It turns the view's settings into an ordered property list for
 * client script, and it hands HTML output to a UI hierarchy rooted at a DayViewFrameUie. Property
 * rendering and content rendering share one DayViewRenderContext, which is built lazily from the
 * view and this renderer. RenderContents sets a flag so that any later read of Context builds a
 * new context instead of reusing the cached one. InitializeStyles gives each view style a style
 * role, using role-based initialization when the agent resolves app styling and a fixed fallback
 * role otherwise.
 */
namespace Infragistics.WebUI.WebSchedule
{
	using System;
	using System.Security.Permissions;
	using System.Web.UI;
	using System.Text;
	using System.Collections;
	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.WebControls;
	using Infragistics.WebUI.Shared.Render;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.WebSchedule;


	/// <summary>
	/// Renders a <b>WebDayView</b> to the browser.
	/// </summary>
	public class WebDayViewRenderer : SmartRenderer
	{	
		#region Fields
		/// <summary>
		/// Cached render context; only the Context property creates it.
		/// </summary>
		private DayViewRenderContext context;
		/// <summary>
		/// Starts false; RenderContents sets it to true and no shown code clears it, so from then
		/// on every read of Context builds a new context.
		/// </summary>
		private bool resetContext;
		#endregion Fields

		/// <summary>
		/// The view is stored as the base class's control, and the View property recovers it with a
		/// cast.
		/// </summary>
		public WebDayViewRenderer(WebDayView view, WebAgent webAgent) : base(view, webAgent)
		{
		}

		/// <summary>
		/// Uses an as-cast, so it yields null when the control is not a WebDayView.
		/// </summary>
		private WebDayView View
		{
			get { return this.smartWebControl as WebDayView; }
		}

		private DayViewRenderContext Context
		{
			get 
			{
				// After resetContext is set, each read of Context returns a separate instance, and
				// RenderControlProperties reads Context several times.
				if ( this.context == null || this.resetContext )
					this.context = new DayViewRenderContext( this.View, this );
				return context;
			}
		}

		#region Overrides

		protected override void InitializeStyles(WebAgent webAgent)
		{
			WebDayView view = this.View;

			// Both branches set up the same styles except the unassigned-resource style, which
			// only the role-based branch initializes; in the other branch many styles share one
			// fallback role.
			if ( webAgent.EnableAppStylingResolved )
			{
				webAgent.InitializeStyleRole( view.ControlStyle as Infragistics.WebUI.Shared.Style, (int)StyleUtils.Role.CALENDAR_CONTROL );
				webAgent.InitializeStyleRole( view.CaptionHeaderStyle, (int)StyleUtils.Role.CALENDAR_CAPTION_HEADER );
				webAgent.InitializeStyleRole( view.DayHeaderStyle, (int)StyleUtils.Role.CALENDAR_DAY_HEADER );
				webAgent.InitializeStyleRole( view.WorkingTimeSlotStyle, (int)StyleUtils.Role.CALENDAR_TIMESLOT_WORKING );
				webAgent.InitializeStyleRole( view.NonWorkingTimeSlotStyle, (int)StyleUtils.Role.CALENDAR_TIMESLOT );
				webAgent.InitializeStyleRole( view.TodayHeaderStyle, (int)StyleUtils.Role.CALENDAR_DAY_HEADER_TODAY );
				webAgent.InitializeStyleRole( view.TimeSlotLabelStyle, (int)StyleUtils.Role.CALENDAR_TIME_LABEL_HOURS);
				webAgent.InitializeStyleRole( view.TimeSlotLabelMinutesStyle, (int)StyleUtils.Role.CALENDAR_TIME_LABEL_MINUTES );
				webAgent.InitializeStyleRole( view.AllDayEventAreaStyle, (int)StyleUtils.Role.CALENDAR_ALLDAY_AREA );
				webAgent.InitializeStyleRole( view.AllDayEventAreaSelectedStyle, (int)StyleUtils.Role.CALENDAR_ALLDAY_AREA_SELECTED );
				webAgent.InitializeStyleRole( view.AllDayEventStyle, (int)StyleUtils.Role.CALENDAR_ALLDAY_EVENT );
				webAgent.InitializeStyleRole( view.AllDayEventSelectedStyle, (int)StyleUtils.Role.CALENDAR_ALLDAY_EVENT_SELECTED );
				webAgent.InitializeStyleRole( view.AppointmentStyle, (int)StyleUtils.Role.CALENDAR_ACTIVITY );
				webAgent.InitializeStyleRole( view.ActivityEdgeStyle, (int)StyleUtils.Role.CALENDAR_EDGE );
				webAgent.InitializeStyleRole( view.ActivityEdgeLeftStyle, (int)StyleUtils.Role.CALENDAR_EDGE_LEFT );
				webAgent.InitializeStyleRole( view.ActivityHoverStyle, (int)StyleUtils.Role.CALENDAR_HOVER );
				webAgent.InitializeStyleRole( view.SelectedAppointmentStyle, ( int )StyleUtils.Role.CALENDAR_ACTIVITY_SELECTED );
				webAgent.InitializeStyleRole( view.ActivityEdgeBusyStyle, (int)StyleUtils.Role.CALENDAR_EDGE_BUSY );
				webAgent.InitializeStyleRole( view.ActivityEdgeTentativeStyle, (int)StyleUtils.Role.CALENDAR_EDGE_TENTATIVE );
				webAgent.InitializeStyleRole( view.ActivityEdgeOutofOfficeStyle, (int)StyleUtils.Role.CALENDAR_EDGE_OUT_OF_OFFICE );
				webAgent.InitializeStyleRole( view.ActivityEdgeFreeStyle, (int)StyleUtils.Role.CALENDAR_EDGE_FREE );
				webAgent.InitializeStyleRole( view.NavigationButtonStyle, ( int )StyleUtils.Role.CALENDAR_NAVBUTTON );
				webAgent.InitializeStyleRole( view.FadedAppointmentStyle, (int)StyleUtils.Role.CALENDAR_FADED_ACTIVITY );
				webAgent.InitializeStyleRole( view.ResourceButtonStyle, (int)StyleUtils.Role.CALENDAR_RESOURCEBUTTON );
				webAgent.InitializeStyleRole( view.ResourceButtonActiveStyle, (int)StyleUtils.Role.CALENDAR_RESOURCEBUTTON_ACTIVE );
				// Reaches the style through WebScheduleInfo, VisibleResources and
				// UnassignedResource, so every link in that chain must be non-null before styles
				// are initialized.
				webAgent.InitializeStyleRole( view.WebScheduleInfo.VisibleResources.UnassignedResource.Style, (int)StyleUtils.Role.CALENDAR_UNASSIGNED_ACTIVITY );
				webAgent.InitializeStyleRole( view.MultiDayEventArrowLeftStyle, (int)StyleUtils.Role.CALENDAR_ARROW_LEFT );
				webAgent.InitializeStyleRole( view.MultiDayEventArrowRightStyle, (int)StyleUtils.Role.CALENDAR_ARROW_RIGHT );
			}
			else
			{
				webAgent.InitializeStyle( view.ControlStyle as Infragistics.WebUI.Shared.Style, (int)StyleUtils.Role.CALENDAR_CONTROL );
				webAgent.InitializeStyle( view.CaptionHeaderStyle, (int)StyleUtils.Role.CALENDAR_CONTROL );
				webAgent.InitializeStyle( view.DayHeaderStyle, (int)StyleUtils.Role.CALENDAR_CONTROL);
				webAgent.InitializeStyle( view.WorkingTimeSlotStyle, (int)StyleUtils.Role.CALENDAR_TIMESLOT_WORKING_IE4 );
				webAgent.InitializeStyle( view.NonWorkingTimeSlotStyle, (int)StyleUtils.Role.CALENDAR_CONTROL );
				webAgent.InitializeStyle( view.TodayHeaderStyle, (int)StyleUtils.Role.CALENDAR_DAY_HEADER_TODAY_IE4 );
				webAgent.InitializeStyle( view.TimeSlotLabelStyle, (int)StyleUtils.Role.CALENDAR_DAY_HEADER_TODAY_IE4 );
				webAgent.InitializeStyle( view.TimeSlotLabelMinutesStyle, (int)StyleUtils.Role.CALENDAR_DAY_HEADER_TODAY_IE4 );
				webAgent.InitializeStyle( view.AllDayEventAreaStyle, (int)StyleUtils.Role.CALENDAR_SELECTEDDAY_IE4 );
				webAgent.InitializeStyle( view.AllDayEventAreaSelectedStyle, (int)StyleUtils.Role.CALENDAR_DAY_HEADER_TODAY_IE4);
				webAgent.InitializeStyle( view.AllDayEventStyle, (int)StyleUtils.Role.CALENDAR_SELECTEDDAY_IE4 );
				webAgent.InitializeStyle( view.AllDayEventSelectedStyle, (int)StyleUtils.Role.CALENDAR_DAY_HEADER_TODAY_IE4);
				webAgent.InitializeStyle( view.AppointmentStyle, (int)StyleUtils.Role.CALENDAR_SELECTEDDAY_IE4 );
				webAgent.InitializeStyle( view.ActivityEdgeStyle, (int)StyleUtils.Role.CALENDAR_SELECTEDDAY_IE4 );
				webAgent.InitializeStyle( view.ActivityEdgeLeftStyle, (int)StyleUtils.Role.CALENDAR_SELECTEDDAY_IE4 );
				webAgent.InitializeStyle( view.ActivityHoverStyle, (int)StyleUtils.Role.CALENDAR_DAY_HEADER_TODAY_IE4 );
				webAgent.InitializeStyle( view.SelectedAppointmentStyle, (int)StyleUtils.Role.CALENDAR_TODAY_IE4 );
				webAgent.InitializeStyle( view.ActivityEdgeBusyStyle, (int)StyleUtils.Role.CALENDAR_DAY_HEADER_CAPTION_IE4 );
				webAgent.InitializeStyle( view.ActivityEdgeTentativeStyle, (int)StyleUtils.Role.CALENDAR_DAY_HEADER_CAPTION_IE4 );
				webAgent.InitializeStyle( view.ActivityEdgeOutofOfficeStyle, (int)StyleUtils.Role.CALENDAR_DAY_HEADER_CAPTION_IE4 );
				webAgent.InitializeStyle( view.ActivityEdgeFreeStyle, (int)StyleUtils.Role.CALENDAR_DAY_HEADER_CAPTION_IE4);
				webAgent.InitializeStyle( view.NavigationButtonStyle, (int)StyleUtils.Role.CALENDAR_DAY_HEADER_CAPTION_IE4 );
				webAgent.InitializeStyle( view.MultiDayEventArrowLeftStyle, (int)StyleUtils.Role.CALENDAR_SELECTEDDAY_IE4 );
				webAgent.InitializeStyle( view.MultiDayEventArrowRightStyle, (int)StyleUtils.Role.CALENDAR_SELECTEDDAY_IE4 );
				webAgent.InitializeStyle( view.FadedAppointmentStyle, (int)StyleUtils.Role.CALENDAR_SELECTEDDAY_IE4 );
				webAgent.InitializeStyle( view.ResourceButtonStyle, (int)StyleUtils.Role.CALENDAR_SELECTEDDAY_IE4 );
				webAgent.InitializeStyle( view.ResourceButtonActiveStyle, (int)StyleUtils.Role.CALENDAR_SELECTEDDAY_IE4 );
			}
			// The base call runs after the view styles have their roles assigned.
			base.InitializeStyles (webAgent);
		}


		/// <summary>
		/// The entries carry no names, so only their position identifies them. Inserting, removing
		/// or reordering one shifts the meaning of every later entry for whatever reads the list,
		/// including the entries the base class adds.
		/// </summary>
		protected override void RenderControlProperties(System.Collections.ArrayList propertyList, System.Text.StringBuilder buffer)
		{
			WebDayView view = this.View;
			
			// Casts WebScheduleInfo to Control to read its rendered ClientID.
			propertyList.Add( ((System.Web.UI.Control)view.WebScheduleInfo).ClientID );  
			
			// Add SM dates for each visible day.
			StringBuilder sb = new StringBuilder();
			// Each visible day adds three numbers joined by "-", and days are joined by "-" as
			// well, so the string is a flat run of year, month, day triples. With no visible days
			// the string is empty.
			for ( int i = 0; i < this.Context.VisibleDays.Length; i++ )
			{
				SmartDate d = this.Context.VisibleDays[i];
				if ( i > 0 )
					sb.Append( "-" );
				// The month is sent minus one. For example, Year y, Month 3, Day 5 adds "y-2-5".
				sb.Append( d.Year ).Append( "-" ).Append( d.Month - 1 ).Append( "-" ).Append( d.Day );
			}
			propertyList.Add( sb.ToString() );
			
			propertyList.Add( view.ActivityHeightMinimum );
			propertyList.Add( view.ActivityWidthMinimum );
			// Sends the enum's numeric value.
			propertyList.Add( (int)view.TimeSlotInterval );
			
			propertyList.Add ( this.Context.ChildSlots );
			
			propertyList.Add( this.Context.View.ScrollPosition );
			// When swapTimeSlots is true the start slot is sent as 0; otherwise the context's
			// StartWorkingSlot is sent.
			propertyList.Add( (this.Context.swapTimeSlots) 
						? 0 
						: this.Context.StartWorkingSlot );
			propertyList.Add( this.Context.View.Section508Compliant );
			propertyList.Add( this.Context.View.EnableKeyboardNavigation );
						
			// These two numbers are sent as fixed values; the second is 24*60*60*1000 =
			// 86,400,000, the number of milliseconds in a day.
			propertyList.Add( 0 );
			propertyList.Add( (24*60*60*1000) );

			propertyList.Add( view.EnableActivityMoving );
			propertyList.Add( view.EnableActivityResizing );
			propertyList.Add( view.EnableAutoActivityDialog );
			propertyList.Add( view.EnableInPlaceActivityEditing );
			propertyList.Add( view.Enabled );

			// Style objects are added as they are; the base class turns each entry into text.
			propertyList.Add( view.ActivityHoverStyle );
			propertyList.Add( view.AllDayEventAreaSelectedStyle );
			propertyList.Add( view.AllDayEventSelectedStyle );

			propertyList.Add( view.ActivityEdgeBusyStyle );
			propertyList.Add( view.ActivityEdgeTentativeStyle );
			propertyList.Add( view.ActivityEdgeOutofOfficeStyle );
			propertyList.Add( view.ActivityEdgeFreeStyle );
			propertyList.Add( view.SelectedAppointmentStyle );
			propertyList.Add( view.CaptionHeaderVisible );

			// Sends the enum's numeric value, like TimeSlotInterval above.
			propertyList.Add( (int)this.View.NavigationAnimation );
			propertyList.Add( view.FadedAppointmentStyle );

			// Runs last, so the base class's entries follow this class's entries and the list is
			// written into buffer.
			base.RenderControlProperties (propertyList, buffer);
		}

		#endregion Overrides


		/// <summary>
		/// Runs property rendering into a new list and buffer, then returns the text with its last
		/// comma removed.
		/// </summary>
		internal string GetControlProps()
		{
			ArrayList propertyList = new ArrayList();

			StringBuilder buffer = new StringBuilder();
			this.RenderControlProperties(propertyList, buffer);
			// If the buffer holds no comma, LastIndexOf returns -1 and Remove throws
			// ArgumentOutOfRangeException.
			buffer.Remove( buffer.ToString().LastIndexOf(","), 1);
			return buffer.ToString();
		}

		/// <summary>
		/// Exposes the protected InitializeStyles to internal callers.
		/// </summary>
		internal void initStyles( WebAgent webAgent )
		{
			this.InitializeStyles( webAgent );
		}

		/// <summary>
		/// This is the primary rendering mechanism for the day view object. This method configures
		/// the root of the UI hierarchy (DayViewFrameUie), passing it the context and style information.
		/// This call, along with the passed rendering parameters (HTML stream), allows the UI classes to 
		/// do all other primary rendering preparation.
		/// </summary>
		public override void RenderContents(HtmlTextWriter writer)
		{
			// The DayViewFrameUie constructor fills this through its out parameter; it is not read
			// afterwards here.
			IUIHierarchyNode nextUieNode = null;
                
			// Configure the root node with the dayview
			DayViewFrameUie frameUie = new DayViewFrameUie( Context, null, out nextUieNode );

			// The frame already holds the context passed to its constructor. Setting the flag
			// before Render means any read of Context during or after rendering builds a new
			// context.
			this.resetContext = true;
			
			frameUie.Render( writer );

		}


	}
}
