#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics;
using Infragistics.Shared;
#endregion

namespace Infragistics.Win.UltraWinSchedule.Printing
{
    /// <summary>
    /// An element that represents the notes area of a printed page.
    /// </summary>
    public class NotesAreaUIElement : UIElement
    {
        private bool drawLines;
        private TextUIElement textElement;

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent">The parent element.</param>
        public NotesAreaUIElement(UIElement parent)
            : base(parent)
        {
        }
        #endregion Constructor

        /// <summary>
        /// Returns or sets a value specifying whether the lines in the notes area are drawn.
        /// </summary>
        public bool DrawLines
        {
            get { return drawLines; }
            set { drawLines = value; }
        }

        private TextUIElement TextElement
        {
            get
            {
                if (textElement == null)
                    textElement = new NotesAreaHeaderUIElement(this, SR.GetString("PrintNotesAreaHeader"));
                return textElement;
            }
        }

        private UltraSchedulePrintControl PrintControl
        {
            get { return this.Control as UltraSchedulePrintControl; }
        }

        /// <summary>
        /// Returns the border style for the NotesAreaUIElement (Solid)
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get
            {
                return UIElementBorderStyle.Solid;
            }
        }

        /// <summary>
        /// Draws the borders.
        /// </summary>
        /// <param name="drawParams">A UIElementDrawParams struct providing drawing context.</param>
        protected override void DrawBorders(ref UIElementDrawParams drawParams)
        {
            base.DrawBorders(ref drawParams);

            if (DrawLines)
            {
                // A line's height is the height of "Wj" plus one pixel, the same as the header row
                // set in PositionChildElements.
                int lineHeight = Size.Ceiling(
                    DrawUtility.MeasureString(drawParams.Graphics, "Wj", drawParams.Font, (GdiDrawStringFlags)2)).Height + 1;

                Rectangle clipRect = RectInsideBorders;

                UIElementBorderStyle borderStyle = BorderStyle;

                if (ChildElements.Contains(TextElement))
                {
                    Rectangle textRect = TextElement.Rect;

                    // Lines start below the header only when the header sits at the top.
                    if (textRect.Top == clipRect.Top)
                    {
                        clipRect.Y += textRect.Height;
                        clipRect.Height -= textRect.Height;
                    }
                }

                Rectangle adjustedRect = new Rectangle(
                    clipRect.Left,
                    clipRect.Top,
                    clipRect.Width,
                    lineHeight);

                // Only whole lines that fit above the bottom edge are drawn; a partial last line
                // is left blank.
                while (clipRect.Bottom > adjustedRect.Bottom)
                {
                    drawParams.DrawBorders(borderStyle, Border3DSide.Bottom, Color.Black, adjustedRect, drawParams.InvalidRect);
                    adjustedRect.Y += lineHeight;
                }
            }
        }
        /// <summary>
        /// Preinitializes the supplied AppearanceData structure with property values from the appearance for this element.
        /// </summary>
        /// <param name="appearance">The uninitialized AppearanceData structure to prime with property values from this element's appearance.</param>
        /// <param name="requestedProps">Enumeration of flags indicating which properties are already resolved.</param>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            this.PrintControl.PrintDocument.ResolveNotesAreaAppearance(ref appearance, ref requestedProps);
        }

        /// <summary>
        /// Called to reposition element's child elements (if any), should 
        /// be overridden by derived classes that have embeded elements.
        /// </summary>
        protected override void PositionChildElements()
        {
            UltraSchedulePrintControl printControl = this.PrintControl;

            // Only the header element is ever a child; the lines are painted in DrawBorders.
            this.ChildElements.Clear();

            Rectangle availRect = this.RectInsideBorders;

            int lineHeight =
                Size.Ceiling(DrawUtility.MeasureString(printControl.PrintDocument.GetMeasurementGraphics(), "Wj", printControl.Font, (GdiDrawStringFlags)2)).Height;
            lineHeight++;

            Rectangle notesHeaderRect =
                new Rectangle(availRect.Left, availRect.Top, availRect.Width, lineHeight);

            TextElement.Rect = notesHeaderRect;

            this.ChildElements.Add(TextElement);
        }
    }
}
