using System;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinSchedule
{
	// What the views read of an appointment beyond its data.
	public partial class Appointment
	{
		/// <summary>
		/// The end the views size the appointment to: an all-day event covers its whole days, so its end is
		/// the midnight after its last day; any other appointment ends at its EndDateTime.
		/// </summary>
		internal DateTime EndDateTimeResolved
		{
			get
			{
				DateTime end = this.EndDateTime;

				if ( this.AllDayEvent && ( end.TimeOfDay != TimeSpan.Zero || end == this.StartDateTime.Date ) )
					return end.Date.AddDays( 1 );

				return end;
			}
		}

		/// <summary>The application styling state of the appointment: Selected while it is selected.</summary>
		internal RoleState RoleState
		{
			get { return this.IsSelected ? RoleState.Selected : RoleState.Normal; }
		}
	}
}
