using System;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
    /// <summary>
    /// Delegate used by the InitializeWeekView event
    /// </summary>
    public delegate void InitializeWeekViewEventHandler(object sender, InitializeWeekViewEventArgs e);
}
