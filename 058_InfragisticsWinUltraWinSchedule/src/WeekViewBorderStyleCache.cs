/*
 * Adds a day-header border style and a paired DefaultableBoolean flag to the inherited border
 * style cache, both starting at Default.
 */
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
  internal class WeekViewBorderStyleCache : UltraMonthViewSingleBase.MonthViewSingleBaseBorderStyleCache
  {
    public UIElementBorderStyle	borderStyleDayHeader = UIElementBorderStyle.Default;	
	public DefaultableBoolean isBorderStyleDayHeaderSet = DefaultableBoolean.Default; 

		#region Reset

	public override void Reset()
	{
		// Calling the base first means inherited cached values are cleared too, not only the
		// day-header pair.
		base.Reset ();
		this.borderStyleDayHeader = UIElementBorderStyle.Default;
		this.isBorderStyleDayHeaderSet = DefaultableBoolean.Default;
	}

		#endregion // Reset

  }
}
