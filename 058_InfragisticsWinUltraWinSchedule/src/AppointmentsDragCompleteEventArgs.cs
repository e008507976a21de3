/*
 * Event data carrying one flag, set only by the constructor, telling whether an appointments drag
 * was canceled.
 */
using System;

namespace Infragistics.Win.UltraWinSchedule
{
    public class AppointmentsDragCompleteEventArgs : EventArgs
    {
        private bool canceled = false;
        public AppointmentsDragCompleteEventArgs(bool canceled)
        {
            this.canceled = canceled;
        }

        public bool Canceled { get { return canceled; } }
    }
}
