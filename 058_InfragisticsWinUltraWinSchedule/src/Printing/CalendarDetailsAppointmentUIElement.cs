/*
 * Lays out one printed appointment entry from the measurements held in its CalendarDetailItem. The
 * time-range text and the info text share a header row, time on the left and info on the right,
 * and the description fills the space below. The three text children are created once, on first
 * use, and the same instances are re-added on every positioning pass. If CalendarDetail is not set
 * before positioning, the element shows no children.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// Container element for a <see cref="CalendarDetailItem"/> representing an <see cref="UltraWinSchedule.Appointment"/>.
	/// </summary>
	public class CalendarDetailsAppointmentUIElement : UIElement
	{
		#region Member Variables

		private CalendarDetailItem calendarDetail = null;
		private CalendarDetailsAppointmentTimeUIElement timeElement = null;
		private CalendarDetailsAppointmentInfoUIElement infoElement = null;
		private CalendarDetailsAppointmentDetailsUIElement detailsElement = null;

		#endregion //Member Variables

		#region Constructor

		internal CalendarDetailsAppointmentUIElement(UIElement parent)
			: base(parent) { }

		#endregion //Constructor

		#region Public Properties

		/// <summary>
		/// Returns the <see cref="UltraWinSchedule.Appointment"/> represented by this element.
		/// </summary>
		public Appointment Appointment { get { return this.calendarDetail == null ? null : this.calendarDetail.Appointment; } }

		internal CalendarDetailItem CalendarDetail { get { return this.calendarDetail; } set { this.calendarDetail = value; } }

		#endregion //Public Properties

		#region Base overrides

		#region PositionChildElements

		/// <summary>
		/// This method is called internally to position child elements.
		/// </summary>
		protected override void PositionChildElements()
		{
			// The children are cleared on every pass, so only the parts that pass the checks below
			// are shown, and the cached instances are re-added each time.
			this.ChildElements.Clear();

			CalendarDetailItem detailItem = this.CalendarDetail;

			if (null == detailItem)
				return;

			Rectangle bounds = this.RectInsideBorders;

			// Width left for the info and description text after the time column and a 2-pixel
			// gap. For example, bounds 200 wide with a time column of 50 give 148, placed from
			// Right - 148, so the text starts 2 pixels after the time column.
			int detailWidth = bounds.Width - detailItem.AppointmentTimeRangeWidth - 2;

			// The header row appears only when both strings exist and the header has height;
			// otherwise the description starts at the top but stays indented by the time column
			// width.
			if (null != detailItem.TimeRange && null != detailItem.AppointmentInfo && detailItem.AppointmentHeaderHeight > 0)
			{
				CalendarDetailsAppointmentTimeUIElement timeElement = this.TimeElement;
				timeElement.Text = detailItem.TimeRange;
				timeElement.Rect = new Rectangle(bounds.X, bounds.Y, detailItem.AppointmentTimeRangeWidth, detailItem.AppointmentHeaderHeight);
				this.ChildElements.Add(timeElement);

				CalendarDetailsAppointmentInfoUIElement infoElement = this.InfoElement;
				infoElement.Text = detailItem.AppointmentInfo;
				infoElement.Rect = new Rectangle(bounds.Right - detailWidth, bounds.Y, detailWidth, detailItem.AppointmentHeaderHeight);
				this.ChildElements.Add(infoElement);

				// Moves below the header plus a 2-pixel gap: a header 15 high moves Y down by 17.
				bounds.Height -= (detailItem.AppointmentHeaderHeight + 2);
				bounds.Y += detailItem.AppointmentHeaderHeight + 2;
			}

			// The description takes all the height that is left, aligned with the info text above
			// it.
			if (detailItem.AppointmentDetailsHeight > 0)
			{
				CalendarDetailsAppointmentDetailsUIElement detailsElement = this.DetailsElement;
				detailsElement.Text = detailItem.Description;
				detailsElement.Rect = new Rectangle(bounds.Right - detailWidth, bounds.Y, detailWidth, bounds.Height);
				this.ChildElements.Add(detailsElement);
			}
		}

		#endregion //PositionChildElements

		#endregion //Base overrides

		#region Private Properties

		/// <summary>
		/// Lazily created and cached, so text and bounds are reassigned on each pass rather than a
		/// new element being built.
		/// </summary>
		private CalendarDetailsAppointmentTimeUIElement TimeElement
		{
			get
			{
				if (null == this.timeElement)
					this.timeElement = new CalendarDetailsAppointmentTimeUIElement(this);

				return this.timeElement;
			}
		}

		private CalendarDetailsAppointmentInfoUIElement InfoElement
		{
			get
			{
				if (null == this.infoElement)
					this.infoElement = new CalendarDetailsAppointmentInfoUIElement(this);

				return this.infoElement;
			}
		}

		private CalendarDetailsAppointmentDetailsUIElement DetailsElement
		{
			get
			{
				if (null == this.detailsElement)
					this.detailsElement = new CalendarDetailsAppointmentDetailsUIElement(this);

				return this.detailsElement;
			}
		}

		#endregion //Private Properties
	}
}
