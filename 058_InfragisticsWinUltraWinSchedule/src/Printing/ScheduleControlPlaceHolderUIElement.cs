namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// An element that stands in for a schedule control when rendering a printed page
	/// </summary>
    public class ScheduleControlPlaceHolderUIElement : UIElement
    {
        #region Member Variables

        /// <summary>
        /// Chooses which control the print document supplies for this element; the setter lets an
        /// existing element be reused for another placeholder type.
        /// </summary>
        SchedulePlaceHolderType placeHolderType;

        #endregion // Member Variables

        #region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="parent">The parent element</param>
		/// <param name="placeHolderType">The Schedule Control Placeholder type</param>
        internal ScheduleControlPlaceHolderUIElement(UIElement parent, SchedulePlaceHolderType placeHolderType)
            : base(parent)
        {
            this.placeHolderType = placeHolderType;
        }

        #endregion // Constructor

        #region Properties

        private UltraSchedulePrintControl PrintControl
        {
            get
            {                
                // The cast yields null if the element is hosted by a control other than
                // UltraSchedulePrintControl, and PrintDocument would then throw.
                return this.Control as UltraSchedulePrintControl;
            }
        }

        private UltraSchedulePrintDocument PrintDocument
        {
            get
            {
                return this.PrintControl.PrintDocument;
            }
        }

        /// <summary>
        /// Gets the ScheduleControl to use when rendering this placeholder
        /// </summary>
        public UltraScheduleControlBase ScheduleControl
        {
            get
            {
                // Looked up on every access, so the control returned follows the current
                // PlaceHolderType and the document's current state.
                return this.PrintDocument.GetPlaceHolderControl(this.placeHolderType);
            }
        }

        internal SchedulePlaceHolderType PlaceHolderType
        {
            get { return placeHolderType; }
            set { placeHolderType = value; }
        }

        /// <summary>
        /// Always returns false; the placeholder element itself is not drawn.
        /// </summary>
        public override bool IsElementDrawn
        {
            get
            {
                // Only the area is reserved here; the schedule control returned by ScheduleControl
                // does the rendering.
                return false;
            }
        }

        #endregion // Properties

    }
}
