using Ig = Infragistics.Controls.Charts;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Provides data when occurring selecting markers.
    /// </summary>
    [DontObfuscate]
    public class AssigningCategoryStyleEventArgs : AssigningCategoryStyleEventArgsBase
    {
        internal AssigningCategoryStyleEventArgs(Ig.AssigningCategoryStyleEventArgs originalEvent)
        {
            // The properties below cast the base field to this engine type, which is always the
            // type this constructor was given.
            this.originalEvent = originalEvent;
        }

        #region StrokeThickness
        /// <summary>
        /// Gets or sets the thickness of outline.
        /// </summary>
        public double StrokeThickness
        {
            // Each property casts to the engine style type and writes through to it.
            get { return ((Ig.AssigningCategoryStyleEventArgs)this.originalEvent).StrokeThickness; }
            set { ((Ig.AssigningCategoryStyleEventArgs)this.originalEvent).StrokeThickness = value; }
        }

        #endregion StrokeThickness

        #region StrokeDashArray
        /// <summary>
        /// Gets/set the dash pattern of an outline.
        /// </summary>
        public DoubleCollection StrokeDashArray
        {
            // The collection is passed through as a reference, not copied.
            get { return ((Ig.AssigningCategoryStyleEventArgs)this.originalEvent).StrokeDashArray; }
            set { ((Ig.AssigningCategoryStyleEventArgs)this.originalEvent).StrokeDashArray = value; }
        }

        #endregion StrokeDashArray

        #region StrokeDashCap
        /// <summary>
        /// Gets/set the cap used for outline dash patterns.
        /// </summary>
        public PenLineCap StrokeDashCap
        {
            get { return ((Ig.AssigningCategoryStyleEventArgs)this.originalEvent).StrokeDashCap; }
            set { ((Ig.AssigningCategoryStyleEventArgs)this.originalEvent).StrokeDashCap = value; }
        }

        #endregion StrokeDashCap

        #region RadiusX

        /// <summary>
        /// The extend along the X axis.
        /// </summary>
        public double RadiusX
        {
            get { return ((Ig.AssigningCategoryStyleEventArgs)this.originalEvent).RadiusX; }
            set { ((Ig.AssigningCategoryStyleEventArgs)this.originalEvent).RadiusX = value; }
        }

        #endregion RadiusX

        #region RadiusY

        /// <summary>
        /// Gets/sets the extend along the Y axis.
        /// </summary>
        public double RadiusY
        {
            get { return ((Ig.AssigningCategoryStyleEventArgs)this.originalEvent).RadiusY; }
            set { ((Ig.AssigningCategoryStyleEventArgs)this.originalEvent).RadiusY = value; }
        }

        #endregion RadiusY
    }
}
