using System;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
    /// <summary>
    /// Delegate used by the InitializeDayView event
    /// </summary>
    public delegate void InitializeDayViewEventHandler(object sender, InitializeDayViewEventArgs e);
}
