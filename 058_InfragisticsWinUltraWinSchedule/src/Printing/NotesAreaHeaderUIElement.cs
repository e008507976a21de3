#region Using Directives

using System.Windows.Forms;
using Infragistics;
#endregion

namespace Infragistics.Win.UltraWinSchedule.Printing
{
    /// <summary>
    /// A text element that represents the header of the notes area.
    /// </summary>
    public class NotesAreaHeaderUIElement : TextUIElement
    {
        /// <summary>
        /// A 1-pixel solid bottom border separates the header from the lined area.
        /// </summary>
        internal const int NotesAreaHeaderBorderHeight = 1;

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent">The parent element.</param>
        /// <param name="text">The text of this element.</param>
        public NotesAreaHeaderUIElement(UIElement parent, string text) : base(parent, text)
        {
        }
        #endregion Constructor

        /// <summary>
        /// Preinitializes the supplied AppearanceData structure with property values from the appearance for this element.
        /// </summary>
        /// <param name="appearance">The uninitialized AppearanceData structure to prime with property values from this element's appearance.</param>
        /// <param name="requestedProps">Enumeration of flags indicating which properties are already resolved.</param>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            UltraSchedulePrintControl printControl = this.Control as UltraSchedulePrintControl;
            if (printControl != null)
                printControl.PrintDocument.ResolveNotesAreaHeaderAppearance(ref appearance, ref requestedProps);
        }

        /// <summary>
        /// The UIElementBorderStyle of the UIElement
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get { return UIElementBorderStyle.Solid; }
        }

        /// <summary>
        /// The sides of the Border3D to draw
        /// </summary>
        public override Border3DSide BorderSides
        {
            get { return Border3DSide.Bottom; }
        }

        /// <summary>
        /// Indicates whether or not the element draws its background - always true here
        /// </summary>
        protected override bool DrawsBackColor
        {
            get { return true; }
        }
    }
}
