using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
    internal class PanDragSelectionInfo
    {
        #region Member Variables

		private bool started = false;
        #endregion Member Variables

        internal PanDragSelectionInfo()
        {
        }

        #region Properties

        #region Started

        /// <summary>
        /// determines if click and drag has begun
        /// </summary>
        public bool Started
        {
            get { return started; }
            set 
            { 
                started = value;
                // Both branches are empty, so the setter only stores the value.
                if (started)
                {
                }
                else
                {
                }
            }
        }

        #endregion Started

        #region DraggingAppointment

        /// <summary>
        /// whether we are in the middle of an appointment drag operation
        /// or not
        /// </summary>
        public bool DraggingAppointment { get; set; }

        #endregion DraggingAppointment

        #region SelectableItem

        /// <summary>
        /// item that was selected at the beginning of click and drag
        /// </summary>
        public ISelectableItem SelectableItem { get; set; }

        #endregion SelectableItem

        #region TouchPoint
        /// <summary>
        /// where we first touched down for click and drag
        /// </summary>
        public Point TouchPoint { get; set; }
        #endregion TouchPoint
        #endregion Properties
    }
}
