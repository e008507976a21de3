using System;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
    /// <summary>
    /// Delegate used by the InitializeTimelineView event
    /// </summary>
    public delegate void InitializeTimelineViewEventHandler(object sender, InitializeTimelineViewEventArgs e);
}
