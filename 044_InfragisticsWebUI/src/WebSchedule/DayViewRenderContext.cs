/*
 * Renders a schedule's day view as an HTML table. DayViewRenderContext works out, once per render,
 * the visible days starting at the schedule's active day and the time-slot arithmetic for the
 * view's slot length. DayViewFrameUie then draws from that context. It renders an optional caption
 * with back and forward image buttons and the date range, a header row with one cell per day, and
 * one row per time slot. Each slot row has a label and an empty, styled cell for each day.
 * IUIHierarchyNode is the render contract the frame implements.
 */
namespace Infragistics.WebUI.Shared.Render
{
	using System.Web.UI;

	/// <summary>
	/// A part of a view's element tree that renders itself.
	/// </summary>
	public interface IUIHierarchyNode
	{
		void Render( HtmlTextWriter writer );
	}
}

namespace Infragistics.WebUI.WebSchedule
{
	using System;
	using System.Globalization;
	using System.Web.UI;
	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.Shared.Render;

	/// <summary>
	/// What a day view renders from: its visible days from the schedule's active day, and its time
	/// slots, the first of the working day (8 o'clock) among them.
	/// </summary>
	internal class DayViewRenderContext
	{
		internal const int WorkingDayStartHour = 8;
		internal const int WorkingDayEndHour = 17;

		private WebDayView view;
		private SmartDate[] visibleDays;
		internal bool swapTimeSlots;

		internal DayViewRenderContext( WebDayView view, WebDayViewRenderer renderer )
		{
			this.view = view;
			// Without schedule info the view starts at today. Otherwise the active day is turned
			// from UTC to local time before its date is taken, so a late-evening UTC time can fall
			// on the next local day.
			DateTime first = view.WebScheduleInfo == null ? DateTime.Today : view.WebScheduleInfo.ActiveDayUtc.ToLocalTime().Date;
			// Clamped to at least one day and at most WebDayView.MaximumNumberOfDays, so a count
			// of 0 or below still shows one day.
			int count = Math.Max( 1, Math.Min( view.VisibleDays, WebDayView.MaximumNumberOfDays ) );
			this.visibleDays = new SmartDate[count];
			for ( int i = 0; i < count; i++ )
				this.visibleDays[i] = new SmartDate( first.AddDays( i ) );
		}

		internal WebDayView View { get { return this.view; } }

		internal SmartDate[] VisibleDays { get { return this.visibleDays; } }

		/// <summary>The minutes of a slot.</summary>
		internal int SlotMinutes { get { return (int)this.view.TimeSlotInterval; } }

		/// <summary>The slots within an hour.</summary>
		internal int ChildSlots { get { return 60 / this.SlotMinutes; } }

		/// <summary>The index of the first working slot of the day.</summary>
		internal int StartWorkingSlot { get { return WorkingDayStartHour * this.ChildSlots; } }

		internal bool IsWorkingSlot( int slot )
		{
			// With 30-minute slots ChildSlots is 2, so slots 16 to 33 are working: from 8:00 up to
			// the slot starting at 16:30. The slot at the end hour itself is not working.
			return slot >= this.StartWorkingSlot && slot < WorkingDayEndHour * this.ChildSlots;
		}
	}

	/// <summary>
	/// The frame of a day view: the caption with the navigation buttons, a header for each visible
	/// day, and a row for each time slot with its label and one cell a day.
	/// </summary>
	internal class DayViewFrameUie : IUIHierarchyNode
	{
		private DayViewRenderContext context;

		internal DayViewFrameUie( DayViewRenderContext context, IUIHierarchyNode parent, out IUIHierarchyNode nextUieNode )
		{
			this.context = context;
			// The frame hands itself back as the next node; the parent is not stored.
			nextUieNode = this;
		}

		public void Render( HtmlTextWriter writer )
		{
			WebDayView view = this.context.View;
			SmartDate[] days = this.context.VisibleDays;
			CultureInfo culture = CultureInfo.CurrentCulture;
			writer.AddAttribute( HtmlTextWriterAttribute.Id, view.ClientID + "_" + WebDayView.ClientMain );
			view.ControlStyle.AddAttributesToRender( writer, view );
			writer.RenderBeginTag( HtmlTextWriterTag.Table );
			if ( view.CaptionHeaderVisible )
			{
				writer.RenderBeginTag( HtmlTextWriterTag.Tr );
				// One column for the slot labels plus one per day; e.g. three days give a colspan
				// of 4.
				writer.AddAttribute( HtmlTextWriterAttribute.Colspan, (days.Length + 1).ToString( CultureInfo.InvariantCulture ) );
				writer.AddAttribute( HtmlTextWriterAttribute.Id, view.ClientID + "_" + WebDayView.ClientCaptionTD );
				view.CaptionHeaderStyle.AddAttributesToRender( writer, view );
				writer.RenderBeginTag( HtmlTextWriterTag.Td );
				this.RenderButton( writer, view, WebDayView.ClientButton1, view.navigateBackImage, "<" );
				// A single day shows the long date; several days show the first and last short
				// dates joined by " - ", both in the current culture.
				writer.WriteEncodedText( days.Length == 1 ? days[0].Date.ToString( "D", culture )
					: days[0].Date.ToString( "d", culture ) + " - " + days[days.Length - 1].Date.ToString( "d", culture ) );
				this.RenderButton( writer, view, WebDayView.ClientButton2, view.navigateForwardImage, ">" );
				writer.RenderEndTag();
				writer.RenderEndTag();
			}
			writer.RenderBeginTag( HtmlTextWriterTag.Tr );
			writer.RenderBeginTag( HtmlTextWriterTag.Td );
			// An empty corner cell above the slot-label column keeps each day header over its own
			// column.
			writer.RenderEndTag();
			foreach ( SmartDate day in days )
			{
				// A fixed yyyy-MM-dd key per day that does not follow the display culture's date
				// order; the day equal to today gets the today header style.
				writer.AddAttribute( WebDayView.ClientAttrDayID, day.Date.ToString( "yyyy-MM-dd" ) );
				(day.Date == DateTime.Today ? view.TodayHeaderStyle : view.DayHeaderStyle).AddAttributesToRender( writer, view );
				writer.RenderBeginTag( HtmlTextWriterTag.Td );
				writer.WriteEncodedText( day.Date.ToString( "ddd d", culture ) );
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
			// One row per slot for the whole day; e.g. 30-minute slots give 48 rows.
			int slots = 24 * this.context.ChildSlots;
			for ( int slot = 0; slot < slots; slot++ )
			{
				writer.RenderBeginTag( HtmlTextWriterTag.Tr );
				// A slot that starts an hour gets the hour label style; e.g. slot 16 with
				// 30-minute slots.
				bool fullHour = slot % this.context.ChildSlots == 0;
				(fullHour ? view.TimeSlotLabelStyle : view.TimeSlotLabelMinutesStyle).AddAttributesToRender( writer, view );
				writer.RenderBeginTag( HtmlTextWriterTag.Td );
				// Full hours show the short time, and other slots show only the minutes; e.g. slot
				// 17 with 30-minute slots shows "30".
				writer.WriteEncodedText( DateTime.Today.AddMinutes( slot * this.context.SlotMinutes ).ToString( fullHour ? "t" : "mm", culture ) );
				writer.RenderEndTag();
				for ( int day = 0; day < days.Length; day++ )
				{
					// Ids combine the day column and the slot; e.g. day 1, slot 16 ends in
					// "_1_16".
					writer.AddAttribute( HtmlTextWriterAttribute.Id, view.ClientID + "_" + WebDayView.ClientSlot + "_" + day + "_" + slot );
					(this.context.IsWorkingSlot( slot ) ? view.WorkingTimeSlotStyle : view.NonWorkingTimeSlotStyle).AddAttributesToRender( writer, view );
					writer.RenderBeginTag( HtmlTextWriterTag.Td );
					writer.RenderEndTag();
				}
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
		}

		private void RenderButton( HtmlTextWriter writer, WebDayView view, string part, string image, string text )
		{
			writer.AddAttribute( HtmlTextWriterAttribute.Id, view.ClientID + "_" + part );
			view.NavigationButtonStyle.AddAttributesToRender( writer, view );
			// A null image gives an empty src instead of leaving the attribute out.
			writer.AddAttribute( HtmlTextWriterAttribute.Src, image ?? string.Empty );
			// The "<" or ">" alt text labels the button when the image is missing.
			writer.AddAttribute( HtmlTextWriterAttribute.Alt, text );
			writer.RenderBeginTag( HtmlTextWriterTag.Img );
			writer.RenderEndTag();
		}
	}
}
