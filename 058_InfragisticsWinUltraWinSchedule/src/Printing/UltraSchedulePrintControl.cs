/*
 * Hosts one print document as a control so its pages can be shown in a print preview. The
 * constructor stores the document and creates the single root element, and that element reads the
 * document back through PrintDocument whenever it lays out children.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// Custom control that can be previewed in the PrintPreview control
	/// </summary>
	[ToolboxItem(false)]
    public class UltraSchedulePrintControl : UltraControlBase
    {
        #region Member Variables

        private UltraSchedulePrintDocument document;
        private SchedulePrintControlUIElement controlElement;

        #endregion // Member Variables

        #region Constructor

        internal UltraSchedulePrintControl(UltraSchedulePrintDocument printDocument)
        {
            this.document = printDocument;
            // The root element is created once here, and ControlUIElement returns that same
            // instance on every call.
            this.controlElement = new SchedulePrintControlUIElement(this);
        }

        #endregion // Constructor

        #region Properties

        #region PrintDocument

        internal UltraSchedulePrintDocument PrintDocument
        {
            get { return this.document; }
        }

        #endregion // PrintDocument

        #region ControlUIElement

        protected override ControlUIElementBase ControlUIElement
        {
            get { return this.controlElement; }
        }

        #endregion // ControlUIElement

        #endregion // Properties
    }
}
