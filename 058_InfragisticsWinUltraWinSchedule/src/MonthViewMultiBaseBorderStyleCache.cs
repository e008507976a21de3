/*
 * Holds four border style values, for the calendar, day, month header and month popup, as public
 * fields that each start at UIElementBorderStyle.Default.
 */
#region Using directives

using Infragistics.Shared;

#endregion

namespace Infragistics.Win.UltraWinSchedule
{
internal class MonthViewMultiBaseBorderStyleCache
{
    public UIElementBorderStyle borderStyleCalendar = UIElementBorderStyle.Default;
    public UIElementBorderStyle borderStyleDay = UIElementBorderStyle.Default;
    public UIElementBorderStyle borderStyleMonthHeader = UIElementBorderStyle.Default;
    public UIElementBorderStyle borderStyleMonthPopup = UIElementBorderStyle.Default;


    /// <summary>
    /// Sets all four fields back to Default, the same values the field initializers give, so a
    /// reset instance holds what a new one does.
    /// </summary>
    public void Reset()
    {

	this.borderStyleCalendar = UIElementBorderStyle.Default;
	this.borderStyleDay = UIElementBorderStyle.Default;
	this.borderStyleMonthHeader = UIElementBorderStyle.Default;
	this.borderStyleMonthPopup = UIElementBorderStyle.Default;
    }
}


}
