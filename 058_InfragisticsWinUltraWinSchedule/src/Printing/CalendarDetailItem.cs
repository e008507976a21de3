/*
 * Holds one appointment being printed in a calendar details layout, together with the caption text
 * and the measured sizes that layout code works out for it. Apart from the appointment, every
 * value is a plain settable property with no checks, caching or derivation. Callers must therefore
 * assign the heights, width and strings before reading them back; an unset int reads as 0 and an
 * unset string as null.
 */
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// CalendarDetailItem class - encapsulates each Appointment item and knows its height.
	/// </summary>
	internal class CalendarDetailItem
	{
		#region Private Members

		private PrintManager printManager;
		private Appointment appointment;
		private string description;
		private bool isFirstInstance;
		/// <summary>
		/// Backs TotalAppointmentHeight, which is stored as given: nothing here adds the header and
		/// details heights together, so the caller must keep the total consistent with them.
		/// </summary>
		private int apptHeight;
		/// <summary>
		/// The date header this item belongs under; it is assigned by the caller and not created
		/// here.
		/// </summary>
		private DateHeaderInfo dateHeader;
		private int apptTimeRangeWidth;
		private int apptHeaderHeight;
		private int apptDetailsHeight;
		private string timeRange;
		private string appointmentInfo;
		#endregion // Private Members

		#region Constructor

		/// <summary>
		/// Only stores the two references, with no null check.
		/// </summary>
		internal CalendarDetailItem(Appointment appointment, PrintManager printManager)
		{
			this.appointment = appointment;
			this.printManager = printManager;
		}

		#endregion //constructor

		#region Internal properties

		internal Appointment Appointment
		{
			get { return this.appointment; }
		}

		internal bool IsFirstInstance
		{
			get { return this.isFirstInstance; }
			set { this.isFirstInstance = value; }
		}

		internal string Description
		{
			get { return this.description; }
			set { this.description = value; }
		}

		internal int TotalAppointmentHeight
		{
			get { return this.apptHeight; }
			set { this.apptHeight = value; }
		}

		internal DateHeaderInfo DateHeader
		{
			get { return this.dateHeader; }
			set { this.dateHeader = value; }
		}

		internal int AppointmentTimeRangeWidth
		{
			get { return this.apptTimeRangeWidth; }
			set { this.apptTimeRangeWidth = value; }
		}

		internal int AppointmentHeaderHeight
		{
			get { return this.apptHeaderHeight; }
			set { this.apptHeaderHeight = value; }
		}

		internal int AppointmentDetailsHeight
		{
			get { return this.apptDetailsHeight; }
			set { this.apptDetailsHeight = value; }
		}

		internal string TimeRange
		{
			get { return this.timeRange; }
			set { this.timeRange = value; }
		}

		internal string AppointmentInfo
		{
			get { return this.appointmentInfo; }
			set { this.appointmentInfo = value; }
		}

		#endregion //Internal properties
	}
}
