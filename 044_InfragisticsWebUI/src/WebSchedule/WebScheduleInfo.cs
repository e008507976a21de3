namespace Infragistics.WebUI.WebSchedule
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Text;
	using System.Web.UI;
	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.WebControls;
	using Style = Infragistics.WebUI.Shared.Style;

	/// <summary>
	/// A day as the client script takes it: year, month and day.
	/// </summary>
	public struct SmartDate
	{
		private DateTime date;

		public SmartDate( DateTime date )
		{
			this.date = date.Date;
		}

		public int Year { get { return this.date.Year; } }
		public int Month { get { return this.date.Month; } }
		public int Day { get { return this.date.Day; } }
		public DateTime Date { get { return this.date; } }
	}

	/// <summary>
	/// The days whose activities a view shows.
	/// </summary>
	public class FrameInterval
	{
		public DateTime StartDateUTC;
		public DateTime EndDateUTC;
	}

	/// <summary>
	/// Whom activities are scheduled for, with the style their activities show in.
	/// </summary>
	public class Resource
	{
		private Style style = new Style();

		public Style Style { get { return this.style; } }
	}

	/// <summary>
	/// The resources whose activities the views show, and the one that stands for activities
	/// assigned to nobody.
	/// </summary>
	public class ResourcesCollection : CollectionBase
	{
		private Resource unassignedResource = new Resource();

		public Resource UnassignedResource { get { return this.unassignedResource; } }
	}

	/// <summary>
	/// The roles of the schedule views' styles.
	/// </summary>
	public sealed class StyleUtils
	{
		private StyleUtils() { }

		public enum Role
		{
			CALENDAR_CONTROL, CALENDAR_CAPTION_HEADER, CALENDAR_DAY_HEADER, CALENDAR_DAY_HEADER_TODAY, CALENDAR_TIMESLOT,
			CALENDAR_TIMESLOT_WORKING, CALENDAR_TIME_LABEL_HOURS, CALENDAR_TIME_LABEL_MINUTES, CALENDAR_ALLDAY_AREA,
			CALENDAR_ALLDAY_AREA_SELECTED, CALENDAR_ALLDAY_EVENT, CALENDAR_ALLDAY_EVENT_SELECTED, CALENDAR_ACTIVITY,
			CALENDAR_ACTIVITY_SELECTED, CALENDAR_FADED_ACTIVITY, CALENDAR_UNASSIGNED_ACTIVITY, CALENDAR_EDGE, CALENDAR_EDGE_LEFT,
			CALENDAR_EDGE_BUSY, CALENDAR_EDGE_TENTATIVE, CALENDAR_EDGE_OUT_OF_OFFICE, CALENDAR_EDGE_FREE, CALENDAR_HOVER,
			CALENDAR_NAVBUTTON, CALENDAR_RESOURCEBUTTON, CALENDAR_RESOURCEBUTTON_ACTIVE, CALENDAR_ARROW_LEFT,
			CALENDAR_ARROW_RIGHT, CALENDAR_TIMESLOT_WORKING_IE4, CALENDAR_DAY_HEADER_TODAY_IE4, CALENDAR_DAY_HEADER_CAPTION_IE4,
			CALENDAR_SELECTEDDAY_IE4, CALENDAR_TODAY_IE4
		}
	}

	/// <summary>
	/// The schedule that the views show: its active day and resources, its client events, and
	/// the script block the views register through it.
	/// </summary>
	[ToolboxData( "<{0}:WebScheduleInfo runat=server></{0}:WebScheduleInfo>" )]
	public class WebScheduleInfo : SmartWebControl
	{
		internal int _scriptManagerCountrolCount;
		private ResourcesCollection visibleResources = new ResourcesCollection();

		/// <summary>Raised on the server when the active day changes.</summary>
		public event EventHandler ActiveDayChanged;

		/// <summary>The day the views show, in universal time.</summary>
		public DateTime ActiveDayUtc
		{
			get { return (DateTime)this.GetValue( "ActiveDayUtc", DateTime.UtcNow.Date ); }
			set { this.SetValue( "ActiveDayUtc", value ); }
		}

		/// <summary>Whether the views show a caption for each resource.</summary>
		[DefaultValue( false )]
		public bool EnableMultiResourceCaption
		{
			get { return (bool)this.GetValue( "EnableMultiResourceCaption", false ); }
			set { this.SetValue( "EnableMultiResourceCaption", value ); }
		}

		[Browsable( false )]
		public ResourcesCollection VisibleResources
		{
			get { return this.visibleResources; }
		}

		/// <summary>Whether the request is a callback of the page.</summary>
		internal bool IsCallBack
		{
			get { return this.Page != null && this.Page.IsCallback; }
		}

		/// <summary>Whether the active day's change has a server handler, so the client posts it back.</summary>
		internal bool ActiveDayEventsRegistered()
		{
			return this.ActiveDayChanged != null;
		}

		[PersistenceMode( PersistenceMode.InnerProperty ), TypeConverter( typeof( ExpandableObjectConverter ) )]
		public WebScheduleInfoClientEvents ClientEvents
		{
			get
			{
				WebScheduleInfoClientEvents events = this.GetSubObject( "ClientEvents" ) as WebScheduleInfoClientEvents;
				if ( events == null )
				{
					events = new WebScheduleInfoClientEvents( this, this.IsTrackingViewState );
					this.SetSubObject( "ClientEvents", events );
				}
				return events;
			}
		}

		protected override IStateManager CreateSubObject( string id )
		{
			return id == "ClientEvents" ? this.ClientEvents : base.CreateSubObject( id );
		}

		/// <summary>
		/// Writes a view's script: with the page's start-up scripts when asked to, else in place.
		/// </summary>
		internal void RegisterScriptBlock( string script, bool startup, HtmlTextWriter writer )
		{
			if ( startup && this.Page != null )
			{
				this.Page.ClientScript.RegisterStartupScript( typeof( WebScheduleInfo ), this.ClientID + this._scriptManagerCountrolCount, script, true );
				return;
			}
			writer.AddAttribute( HtmlTextWriterAttribute.Type, "text/javascript" );
			writer.RenderBeginTag( HtmlTextWriterTag.Script );
			writer.Write( script );
			writer.RenderEndTag();
		}

		protected override SmartRenderer CreateRenderer()
		{
			return new WebScheduleInfoRenderer( this, this.WebAgent );
		}

		protected override void RenderContents( HtmlTextWriter writer )
		{
			this.EnsureRenderer();
			this.renderer.RenderPostDataField( writer );
			this.renderer.RenderControlCreate( writer, "WebScheduleInfo" );
		}
	}

	/// <summary>
	/// Renders a <see cref="WebScheduleInfo"/>: its active day goes into its creation script.
	/// </summary>
	public class WebScheduleInfoRenderer : SmartRenderer
	{
		public WebScheduleInfoRenderer( WebScheduleInfo info, WebAgent webAgent ) : base( info, webAgent ) { }

		protected override void RenderControlProperties( ArrayList propertyList, StringBuilder buffer )
		{
			propertyList.Add( ((WebScheduleInfo)this.smartWebControl).ActiveDayUtc.ToString( "yyyy-MM-dd" ) );
			base.RenderControlProperties( propertyList, buffer );
		}

		public override void RenderContents( HtmlTextWriter writer )
		{
		}
	}
}
