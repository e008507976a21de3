/*
 * Renders a month grid as an HTML table and turns clicks on its links back into state changes.
 * RenderContents reads SelectedDate, VisibleDate, Culture and Layout.FirstDayOfWeek from view
 * state. It writes a title row, a day-name row and six week rows. Every cell goes through
 * RenderLink, which makes the cell a postback link only while the calendar takes clicks. On
 * postback, RaisePostBackEvent either moves VisibleDate by a month or sets SelectedDate and
 * VisibleDate from a day number, then raises the matching event. CalendarLayout keeps its own
 * StateBag and follows the IStateManager tracking calls it is given.
 */
namespace Infragistics.WebUI.WebSchedule
{
	using System;
	using System.ComponentModel;
	using System.Globalization;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.WebControls;

	/// <summary>
	/// The layout of a calendar's month.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class CalendarLayout : IStateManager
	{
		/// <summary>
		/// Holds the layout values; a key that was never set reads as the property's default.
		/// </summary>
		private StateBag viewState = new StateBag();
		private bool isTrackingViewState;

		/// <summary>The day the weeks start with; by default the culture's.</summary>
		[NotifyParentProperty( true )]
		public FirstDayOfWeek FirstDayOfWeek
		{
			// The value is stored only once set, so FirstDayOfWeek.Default stands both for an
			// unset value and for an explicit request to use the culture's first day.
			get { object v = this.viewState["FirstDayOfWeek"]; return v == null ? FirstDayOfWeek.Default : (FirstDayOfWeek)v; }
			set { this.viewState["FirstDayOfWeek"] = value; }
		}

		/// <summary>
		/// True once any layout value has been set, even to its default; Reset makes it false
		/// again.
		/// </summary>
		public bool HasData() { return this.viewState.Count > 0; }

		public void Reset() { this.viewState.Clear(); }

		bool IStateManager.IsTrackingViewState { get { return this.isTrackingViewState; } }
		/// <summary>
		/// A null state, as comes back when nothing was saved, leaves the bag as it is.
		/// </summary>
		void IStateManager.LoadViewState( object state ) { if ( state != null ) ((IStateManager)this.viewState).LoadViewState( state ); }
		object IStateManager.SaveViewState() { return ((IStateManager)this.viewState).SaveViewState(); }
		/// <summary>
		/// Values set before this call are not marked dirty, so they are left out of later saved
		/// state; values set afterwards are included.
		/// </summary>
		void IStateManager.TrackViewState() { this.isTrackingViewState = true; ((IStateManager)this.viewState).TrackViewState(); }
	}

	/// <summary>
	/// A month calendar: a title with links to the months before and after, the day names, and
	/// the six weeks that hold the visible month, each day a link that selects it. A click posts
	/// back "Prev", "Next" or the day's number since 1/1/2000; the calendar raises
	/// VisibleMonthChanged or ValueChanged.
	/// </summary>
	[ToolboxItem( false )]
	public class WebCalendar : WebControl, IPostBackEventHandler, ICalendar
	{
		/// <summary>
		/// Day numbers in postback arguments count from this date: the day 40 days after it posts
		/// "40", and days before it post negative numbers.
		/// </summary>
		private static readonly DateTime DayZero = new DateTime( 2000, 1, 1 );

		internal Control owner;
		internal int designModeFlag;
		internal int enabled0 = -1;
		private CalendarClientSideEvents clientSideEvents;
		private CalendarAutoPostBack autoPostBack;
		private CalendarLayout layout;

		public event ValueChangedHandler ValueChanged;
		public event VisibleMonthChangedHandler VisibleMonthChanged;

		/// <summary>The state bag in which the calendar's sub-objects keep their values.</summary>
		internal StateBag GetBag()
		{
			return this.ViewState;
		}

		/// <summary>The selected date, or DateTime.MinValue.</summary>
		public DateTime SelectedDate
		{
			get { object v = this.ViewState["SelectedDate"]; return v == null ? DateTime.MinValue : (DateTime)v; }
			set { this.ViewState["SelectedDate"] = value; }
		}

		/// <summary>A day of the month shown; by default that of the selected date, else today's.</summary>
		public DateTime VisibleDate
		{
			get
			{
				object v = this.ViewState["VisibleDate"];
				if ( v != null )
					return (DateTime)v;
				// With no visible date set, the view follows the selected date, and it falls back
				// to today while SelectedDate is still DateTime.MinValue.
				return this.SelectedDate == DateTime.MinValue ? DateTime.Today : this.SelectedDate;
			}
			set { this.ViewState["VisibleDate"] = value; }
		}

		/// <summary>The culture whose month and day names and first day the calendar shows.</summary>
		public CultureInfo Culture
		{
			get { object v = this.ViewState["Culture"]; return v == null ? CultureInfo.CurrentCulture : (CultureInfo)v; }
			set { this.ViewState["Culture"] = value; }
		}

		[DefaultValue( "" )]
		public string ImageDirectory
		{
			get { return this.ViewState["ImageDirectory"] as string ?? string.Empty; }
			set { this.ViewState["ImageDirectory"] = value; }
		}

		[DefaultValue( "" )]
		public string JavaScriptFileName
		{
			get { return this.ViewState["JavaScriptFileName"] as string ?? string.Empty; }
			set { this.ViewState["JavaScriptFileName"] = value; }
		}

		/// <summary>Whether the calendar takes clicks: never while designed, else when enabled.</summary>
		internal bool Enabled0
		{
			// Both conditions must hold: an enabled0 of 0 turns the links off even when IsEnabled
			// is true, while the default of -1 leaves IsEnabled to decide.
			get { return this.enabled0 != 0 && this.IsEnabled; }
		}

		internal ClientMachine Client
		{
			get { return new ClientMachine( this ); }
		}

		[PersistenceMode( PersistenceMode.InnerProperty ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public CalendarClientSideEvents ClientSideEvents
		{
			get
			{
				if ( this.clientSideEvents == null )
					this.clientSideEvents = new CalendarClientSideEvents( this.IsTrackingViewState );
				return this.clientSideEvents;
			}
		}

		[PersistenceMode( PersistenceMode.InnerProperty ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public CalendarAutoPostBack AutoPostBack
		{
			get { return this.autoPostBack ?? (this.autoPostBack = new CalendarAutoPostBack( this )); }
		}

		[PersistenceMode( PersistenceMode.InnerProperty ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public CalendarLayout Layout
		{
			get
			{
				if ( this.layout == null )
				{
					this.layout = new CalendarLayout();
					// A layout created after tracking began must track too; otherwise the values
					// set on it now would not be marked dirty and would be left out of its saved
					// state.
					if ( this.IsTrackingViewState )
						((IStateManager)this.layout).TrackViewState();
				}
				return this.layout;
			}
		}

		protected override HtmlTextWriterTag TagKey
		{
			// The control's own tag is a table, so RenderContents writes only rows and cells
			// inside it.
			get { return HtmlTextWriterTag.Table; }
		}

		protected override void RenderContents( HtmlTextWriter writer )
		{
			CultureInfo culture = this.Culture;
			DateTimeFormatInfo format = culture.DateTimeFormat;
			// Only the year and month of VisibleDate count; the grid is built from the month's
			// first day.
			DateTime month = new DateTime( this.VisibleDate.Year, this.VisibleDate.Month, 1 );
			writer.RenderBeginTag( HtmlTextWriterTag.Tr );
			this.RenderLink( writer, "Prev", "<" );
			// Five columns plus the two link cells give the seven columns of the day rows.
			writer.AddAttribute( HtmlTextWriterAttribute.Colspan, "5" );
			writer.RenderBeginTag( HtmlTextWriterTag.Td );
			// "Y" is the culture's year-month pattern, so the title reads in the calendar's
			// culture.
			writer.WriteEncodedText( month.ToString( "Y", culture ) );
			writer.RenderEndTag();
			this.RenderLink( writer, "Next", ">" );
			writer.RenderEndTag();

			// FirstDayOfWeek's Sunday to Saturday values match DayOfWeek's 0 to 6, so the cast
			// maps them directly; Default takes the culture's first day instead.
			DayOfWeek first = this.Layout.FirstDayOfWeek == FirstDayOfWeek.Default ? format.FirstDayOfWeek : (DayOfWeek)(int)this.Layout.FirstDayOfWeek;
			writer.RenderBeginTag( HtmlTextWriterTag.Tr );
			for ( int i = 0; i < 7; i++ )
			{
				writer.RenderBeginTag( HtmlTextWriterTag.Th );
				// AbbreviatedDayNames starts at Sunday, so the index rotates it: with Monday
				// first, i from 0 to 6 picks names 1 to 6 and then 0.
				writer.WriteEncodedText( format.AbbreviatedDayNames[((int)first + i) % 7] );
				writer.RenderEndTag();
			}
			writer.RenderEndTag();

			// Steps back to the first-day-of-week on or before the 1st. A month starting on
			// Wednesday (3) with Monday (1) first goes back (3 - 1 + 7) % 7 = 2 days; a month
			// starting on the first day goes back 0.
			DateTime day = month.AddDays( -(((int)month.DayOfWeek - (int)first + 7) % 7) );
			// Six weeks of seven days give 42 cells, which always reach the month's end, since at
			// most six days come before the 1st and a month has at most 31 days.
			for ( int week = 0; week < 6; week++ )
			{
				writer.RenderBeginTag( HtmlTextWriterTag.Tr );
				for ( int i = 0; i < 7; i++, day = day.AddDays( 1 ) )
				{
					// The selected class wins over other, so a selected day from a neighbouring
					// month is marked selected; the attribute is applied to the Td that RenderLink
					// opens next.
					if ( day.Date == this.SelectedDate.Date )
						writer.AddAttribute( HtmlTextWriterAttribute.Class, "selected" );
					else if ( day.Month != month.Month )
						writer.AddAttribute( HtmlTextWriterAttribute.Class, "other" );
					// The argument is the whole number of days from DayZero, written in the
					// invariant culture so RaisePostBackEvent can parse it back; the visible text
					// uses the calendar's culture.
					this.RenderLink( writer, ((int)(day - DayZero).TotalDays).ToString( CultureInfo.InvariantCulture ), day.Day.ToString( culture ) );
				}
				writer.RenderEndTag();
			}
		}

		private void RenderLink( HtmlTextWriter writer, string argument, string text )
		{
			writer.RenderBeginTag( HtmlTextWriterTag.Td );
			// Without a Page, or while clicks are off, the cell shows its text alone, so no
			// postback can come from it.
			if ( this.Enabled0 && this.Page != null )
			{
				// The hyperlink posts back to this control with the argument, which arrives in
				// RaisePostBackEvent.
				writer.AddAttribute( HtmlTextWriterAttribute.Href, this.Page.ClientScript.GetPostBackClientHyperlink( this, argument ) );
				writer.RenderBeginTag( HtmlTextWriterTag.A );
				writer.WriteEncodedText( text );
				writer.RenderEndTag();
			}
			else
				writer.WriteEncodedText( text );
			writer.RenderEndTag();
		}

		/// <summary>
		/// Shows the month before or after, or selects the clicked day.
		/// </summary>
		public void RaisePostBackEvent( string eventArgument )
		{
			DateTime visible = this.VisibleDate;
			if ( eventArgument == "Prev" || eventArgument == "Next" )
			{
				// AddMonths keeps the day but clamps it to the new month's length, so the 31st
				// moved back into a 30-day month becomes the 30th.
				DateTime shown = visible.AddMonths( eventArgument == "Prev" ? -1 : 1 );
				this.VisibleDate = shown;
				if ( this.VisibleMonthChanged != null )
					this.VisibleMonthChanged( this, new VisibleMonthChangedEventArgs( this, shown, visible ) );
				return;
			}
			DateTime old = this.SelectedDate;
			// An argument that is not a whole number makes int.Parse throw a FormatException.
			DateTime selected = DayZero.AddDays( int.Parse( eventArgument, CultureInfo.InvariantCulture ) );
			this.SelectedDate = selected;
			// A day from a neighbouring month also moves the view to that month, but only
			// ValueChanged is raised.
			this.VisibleDate = selected;
			if ( this.ValueChanged != null )
				this.ValueChanged( this, new ValueChangedEventArgs( this, selected, old ) );
		}
	}
}
