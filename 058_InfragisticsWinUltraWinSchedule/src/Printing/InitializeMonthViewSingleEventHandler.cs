using System;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
    /// <summary>
    /// Delegate used by Initialize MonthViewSingle event
    /// </summary>
    public delegate void InitializeMonthViewSingleEventHandler(object sender, InitializeMonthViewSingleEventArgs e);
}
