using System;
using Ig = Infragistics.Controls.Charts;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Provides data when occurring selecting marker styles.
    /// </summary>
    [DontObfuscate]
    public abstract class AssigningCategoryStyleEventArgsBase
    {
        /// <summary>
        /// Each derived class sets this in its constructor. Every member here assumes it has been
        /// set.
        /// </summary>
        internal Ig.AssigningCategoryStyleEventArgsBase originalEvent;

        #region StartIndex

        /// <summary>
        /// The order of the starting item displayed on the horizontal axis.
        /// </summary>
        public int StartIndex
        {
            get { return this.originalEvent.StartIndex; }
        }

        #endregion StartIndex        

        #region EndIndex

        /// <summary>
        /// The order of the ending item displayed on the horizontal axis.
        /// </summary>
        public int EndIndex
        {
            get { return this.originalEvent.EndIndex; }
        }

        #endregion EndIndex

        #region StartDate

        /// <summary>
        /// The starting date span.
        /// </summary>
        public DateTime StartDate
        {
            get { return this.originalEvent.StartDate; }
        }

        #endregion StartDate

        #region EndDate

        /// <summary>
        /// The Ending date span.
        /// </summary>
        public DateTime EndDate
        {
            get { return this.originalEvent.EndDate; }
        }

        #endregion EndDate

        #region GetItems

        /// <summary>
        /// The items from the series data source displayed on the horizontal axis.
        /// </summary>
        public GetCategoryItemsHandler GetItems
        {
            // Each read creates a new delegate that calls the engine event when it runs.
            get { return (startIndex, endIndex) => this.originalEvent.GetItems(startIndex, endIndex); }
        }

        #endregion GetItems

        #region Fill

        /// <summary>
        /// Gets or sets the applied brush for the interior of the markers.
        /// </summary>
        public Brush Fill
        {
            get { return this.originalEvent.Fill; }
            // Written to the engine event, so the renderer uses the value a handler sets.
            set { this.originalEvent.Fill = value; }
        }

        #endregion Fill

        #region Stroke

        /// <summary>
        /// Gets or sets the brush that is applied to the outline of the markers.
        /// </summary>
        public Brush Stroke
        {
            get { return this.originalEvent.Stroke; }
            set { this.originalEvent.Stroke = value; }
        }

        #endregion Stroke

        #region Opacity

        /// <summary>
        /// Gets or sets how transparent the markers are.
        /// </summary>
        public double Opacity
        {
            get { return this.originalEvent.Opacity; }
            set { this.originalEvent.Opacity = value; }
        }

        #endregion Opacity

        #region HighlightingInfo

        /// <summary>
        /// Provides progressing and other highlighting related info.
        /// </summary>
        public HighlightingInfo HighlightingInfo
        {
            // Each read wraps the engine value in a new object, so changing the result has no
            // effect until it is assigned back.
            get { return ConvertHighlightingInfoToExternal(this.originalEvent.HighlightingInfo); }
            // Assigning converts the value back into a new engine HighlightingInfo.
            set { this.originalEvent.HighlightingInfo = this.ConvertHighlightingInfoToInternal(value); }
        }

        #endregion HighlightingInfo

        #region MaxAllSeriesHighlightingProgress

        /// <summary>
        /// Gets the maximum highlighting progress of all marker series.
        /// </summary>
        public double MaxAllSeriesHighlightingProgress
        {
            get { return this.originalEvent.MaxAllSeriesHighlightingProgress; }
        }

        #endregion MaxAllSeriesHighlightingProgress

        #region SumAllSeriesHighlightingProgress

        /// <summary>
        /// Gets the sum of the highlighting progressing for all marker series.
        /// </summary>
        public double SumAllSeriesHighlightingProgress
        {
            get { return this.originalEvent.SumAllSeriesHighlightingProgress; }
        }

        #endregion SumAllSeriesHighlightingProgress

        #region HighlightingHandled

        /// <summary>
        /// Gets/sets whether the highlighting has been handled.
        /// </summary>
        public bool HighlightingHandled
        {
            get { return this.originalEvent.HighlightingHandled; }
            // Written through, so the engine can see whether a handler has taken over
            // highlighting.
            set { this.originalEvent.HighlightingHandled = value; }
        }

        #endregion HighlightingHandled

        #region HasDateRange
        /// <summary>
        /// Gets a value that indicates whether the marker begins and ends
        /// on calendar dates.
        /// </summary>
        /// <value>Returns a bool that indicates whether the marker begins and ends
        /// on calendar dates.</value>
        public bool HasDateRange
        {
            get { return this.originalEvent.HasDateRange; }
        }
        #endregion // HasDateRange

        #region IsNegativeShape

        /// <summary>
        /// Gets a value that indicates whether the marker is polarized
        /// and flipped below the chart horizontal center.
        /// </summary>
        public bool IsNegativeShape
        {
            get { return this.originalEvent.IsNegativeShape; }
        }

        #endregion IsNegativeShape

        #region IsThumbnail

        /// <summary>
        /// Gets a value that indicates whether the event is being rendered for a thumbnail.
        /// </summary>
        public bool IsThumbnail
        {
            get { return this.originalEvent.IsThumbnail; }
        }

        #endregion IsThumbnail

        #region Unity
        private HighlightingInfo ConvertHighlightingInfoToExternal(Infragistics.Controls.Charts.HighlightingInfo highlightingInfo)
        {
            return new HighlightingInfo(highlightingInfo);
        }

        private Infragistics.Controls.Charts.HighlightingInfo ConvertHighlightingInfoToInternal(HighlightingInfo value)
        {
            return new Infragistics.Controls.Charts.HighlightingInfo(value);
        }
        #endregion
    }
}
