using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinSchedule.WeekView;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The main element of the <see cref="UltraWeekView"/>: it lays out the week area of the week
	/// that holds the first visible day beside the scroll bar of the weeks, and routes the keys to the
	/// view's key action mappings.
	/// </summary>
	public class UltraWeekViewUIElement : ControlUIElementBase
	{
		public UltraWeekViewUIElement( UltraWeekView weekView ) : base( weekView, weekView )
		{
		}

		/// <summary>The week view of the element.</summary>
		public UltraWeekView UltraWeekView
		{
			get { return (UltraWeekView)this.Control; }
		}

		public override UIElementBorderStyle BorderStyle
		{
			get { return UIElementBorderStyle.Solid; }
		}

		protected override long CurrentState
		{
			get { return (long)this.UltraWeekView.CurrentState; }
		}

		protected override KeyActionMappingsBase KeyActionMappings
		{
			get { return this.UltraWeekView.KeyActionMappings; }
		}

		protected override bool PerformKeyAction( Enum actionCode, bool shiftKeyDown, bool ctlKeyDown )
		{
			return this.UltraWeekView.PerformKeyAction( actionCode, shiftKeyDown, ctlKeyDown );
		}

		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.UltraWeekView.ResolveControlAppearance( ref appearance, ref requestedProps );
		}

		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements = this.childElementsCollection;
			this.childElementsCollection = null;

			UltraWeekView weekView = this.UltraWeekView;
			Week week = weekView.CalendarInfo.GetWeek( weekView.GetFirstVisibleDayAsDateTime() );

			WeekAreaUIElement weekArea = UIElement.ExtractExistingElement( oldElements, typeof( WeekAreaUIElement ), true ) as WeekAreaUIElement;
			if ( weekArea == null || weekArea.Week != week )
				weekArea = new WeekAreaUIElement( this, week );

			// The scroll bar of the weeks stands at the right, beside the week area.
			Rectangle rect = this.RectInsideBorders;
			if ( weekView.ScrollbarVisible )
			{
				ScrollBarUIElement scrollBar = UIElement.ExtractExistingElement( oldElements, typeof( ScrollBarUIElement ), true ) as ScrollBarUIElement;
				if ( scrollBar == null )
					scrollBar = new ScrollBarUIElement( this, weekView.VerticalScrollBar );

				rect.Width -= SystemInformation.VerticalScrollBarWidth;
				scrollBar.Rect = new Rectangle( rect.Right, rect.Top, SystemInformation.VerticalScrollBarWidth, rect.Height );
				this.ChildElements.Add( scrollBar );
			}

			weekArea.Rect = rect;
			this.ChildElements.Add( weekArea );
		}
	}
}
