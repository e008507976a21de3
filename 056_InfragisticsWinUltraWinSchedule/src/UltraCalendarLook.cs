#region Using directives

using Infragistics.Win;
using Infragistics.Shared;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;


using System.Security;
using System.Security.Permissions;




#endregion //Using directives

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Defines the attributes used to specify the appearance of user interface elements associated with a UltraCalendarLook control.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	public partial class UltraCalendarLook : System.ComponentModel.Component, IUltraLicensedComponent, System.Configuration.IPersistComponentSettings 
	{
		#region CalendarLookAppearanceIndex

		/// <summary>
		/// The enum members are not given explicit values, so each one's value is its position in
		/// the list. Inserting or reordering members shifts every later index, while appending at
		/// the end keeps the earlier values.
		/// </summary>
		internal enum CalendarLookAppearanceIndex
		{
			ActiveDay,
			AllDayEvent,
			AlternateMonth,
			AlternateMonthDay,
			AlternateMonthHeader,
			Appointment,
			Day,
			DayOfWeekHeader,
			DayWithActivity,
			Holiday,
			Month,
			MonthHeader,
			Note,
			SelectedAppointment,
			SelectedDay,
			SelectedHoliday,
			SelectedNote,
			TrailingDay,
			MonthDay,
			Today,
			Week,
			WeekHeader,
			DayHeader,
			AlternateMonthDayHeader,
			TodayHeader,
			OwnerHeader,
			DayHeaderHotTracking,
			WeekHeaderHotTracking,
		}

		#endregion //CalendarLookAppearanceIndex

	}

	/// <summary>
	/// Hide the Properties sections in the Property Browser at design time for the UltraCalendarLook.
	/// </summary>
	[ EditorBrowsable( EditorBrowsableState.Never ) ]
	public class CalendarLookConverter : ComponentConverter
	{
		/// <summary>
		/// Passing the UltraCalendarLook type ties this converter to that component only.
		/// </summary>
		public CalendarLookConverter( ) : base( typeof ( Infragistics.Win.UltraWinSchedule.UltraCalendarLook ) )
		{
		}

		public override bool GetPropertiesSupported( ITypeDescriptorContext context )
		{
			// Returning false reports that this type has no properties to expand, so the property
			// browser shows no expandable Properties section for an UltraCalendarLook.
			return false;
		}
	}
}
