using System;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
    /// <summary>
    /// Delegate used by Initialize MonthViewMulti event
    /// </summary>
    public delegate void InitializeMonthViewMultiEventHandler(object sender, InitializeMonthViewMultiEventArgs e);
}
