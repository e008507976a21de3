using Ig = Infragistics.Controls.Charts;
using System.ComponentModel.Design.Serialization;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Represents a series of points in a scattered or bubble graph.
    /// </summary>
    public class PointSeries : HorizontalAnchoredCategorySeries
    {
        /// <summary>
        /// Holds the same engine object that the base classes hold, typed as a point series.
        /// </summary>
        private Ig.PointSeries _PointSeriesImplementation;

        /// <summary>
        /// Points are drawn with markers, so this series chooses the automatic marker type by
        /// default.
        /// </summary>
        internal override MarkerType DefaultMarkerType { get { return MarkerType.Automatic; } }

        #region Framework Implementation
        /// <summary>
        /// Hides the base Implementation, so code typed as PointSeries gets the more specific
        /// engine type.
        /// </summary>
        internal Ig.PointSeries Implementation
        {
            get
            {
                return this._PointSeriesImplementation;
            }
        }
        #endregion
        /// <summary>
        /// Initializes a new instance of the PointSeries class.
        /// </summary>
        public PointSeries()
            : this(new Ig.PointSeries())
        {
        }
        internal PointSeries(Ig.PointSeries PointSeriesImpl)
            : base(PointSeriesImpl)
        {
            this._PointSeriesImplementation = PointSeriesImpl;
        }
        /// <summary>
        /// Resets all properties on the control to their default values. 
        /// </summary>
        public void Reset()
        {
        }
    }
}
