using System;
using System.ComponentModel;
using Ig = Infragistics.Controls.Charts;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Components.Data;
using Infragistics.Portable.Components.UI;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Arguments when creating a series in a stacked chart.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class StackedSeriesCreatedEventArgs : System.EventArgs
    {
        private Ig.StackedSeriesCreatedEventArgs originalEvent;
        internal StackedSeriesCreatedEventArgs(Ig.StackedSeriesCreatedEventArgs args)
        {
            // Every setter writes to the engine event, so the stacked fragment the engine creates
            // uses the values a handler sets.
            this.originalEvent = args;
        }
        #region Brush
        /// <summary>
        /// Gets/sets the color used for rendering a series segment.
        /// </summary>
        public Brush Brush
        {
            // Written through, so the engine applies this brush to the segment being created.
            get { return this.originalEvent.Brush; }
            set { this.originalEvent.Brush = value; }
        }

        #endregion Brush

        #region LegendItemTemplate

        /// <summary>
        /// Gets/sets the template used for rendering the series segment item.
        /// </summary>
        public DataTemplate LegendItemTemplate
        {
            get { return this.originalEvent.LegendItemTemplate; }
            set { this.originalEvent.LegendItemTemplate = value; }
        }

        #endregion LegendItemTemplate

        #region LegendItemBadgeTemplate

        /// <summary>
        /// Gets/sets the template used for rendering the series segment's badge.
        /// </summary>
        public DataTemplate LegendItemBadgeTemplate
        {
            get { return this.originalEvent.LegendItemBadgeTemplate; }
            set { this.originalEvent.LegendItemBadgeTemplate = value; }
        }

        #endregion LegendItemBadgeTemplate

        #region LegendItemVisibility

        /// <summary>
        /// Gets/sets whether the series segment's legend item is enabled.
        /// </summary>
        public Visibility LegendItemVisibility
        {
            // Controls whether this segment has a legend item.
            get { return this.originalEvent.LegendItemVisibility; }
            set { this.originalEvent.LegendItemVisibility = value; }
        }

        #endregion LegendItemVisibility

        #region Outline
        /// <summary>
        /// Gets/sets the outline color of the stacked brush.
        /// </summary>
        public Brush Outline
        {
            get { return this.originalEvent.Outline; }
            set { this.originalEvent.Outline = value; }
        }
        #endregion // Outline
        
        #region DashArray
        /// <summary>
        /// Gets/sets the switching pattern of the stacked outlines.
        /// </summary>
        public DoubleCollection DashArray
        {
            get { return this.originalEvent.DashArray; }
            set { this.originalEvent.DashArray = value; }
        }
        #endregion // DashArray

        #region DashCap
        /// <summary>
        /// Gets/sets the geometry of an outline's dash caps.
        /// </summary>
        public PenLineCap DashCap
        {
            get { return this.originalEvent.DashCap; }
            set { this.originalEvent.DashCap = value; }
        }
        #endregion // DashCap

        #region Index
        /// <summary>
        /// Returns  the index of the item in its parent stacked series.
        /// </summary>
        public int Index
        {
            // Read-only: the segment's position within its stacked series.
            get { return this.originalEvent.Index; }
        }
        #endregion // Index
        
        #region Thickness
        /// <summary>
        /// Gets/sets the thickness of the outlines of stacked brushes.
        /// </summary>
        public double Thickness
        {
            get { return this.originalEvent.Thickness; }
            set { this.originalEvent.Thickness = value; }
        }
        #endregion // Thickness
        
        #region Title
        /// <summary>
        /// Gets/sets the title for the stacked outlines.
        /// </summary>
        public object Title
        {
            get { return this.originalEvent.Title; }
            set { this.originalEvent.Title = value; }
        }
        #endregion // Title
        
        #region MarkerBrush

        /// <summary>
        /// Gets and sets the interior of the marker.
        /// </summary>
        public Brush MarkerBrush
        {
            get { return this.originalEvent.MarkerBrush; }
            set { this.originalEvent.MarkerBrush = value; }
        }

        #endregion MarkerBrush

        #region MarkerOutline

        /// <summary>
        /// Gets and sets the outline brush of the markers.
        /// </summary>
        public Brush MarkerOutline
        {
            get { return this.originalEvent.MarkerOutline; }
            set { this.originalEvent.MarkerOutline = value; }
        }

        #endregion MarkerOutline

        #region MarkerStyle

        /// <summary>
        /// Gets and sets the style of the markers.
        /// </summary>
        public Style MarkerStyle
        {
            get { return this.originalEvent.MarkerStyle; }
            set { this.originalEvent.MarkerStyle = value; }
        }

        #endregion MarkerStyle

        #region MarkerTemplate

        /// <summary>
        /// Gets and sets the template for the markers.
        /// </summary>
        public DataTemplate MarkerTemplate
        {
            get { return this.originalEvent.MarkerTemplate; }
            set { this.originalEvent.MarkerTemplate = value; }
        }

        #endregion MarkerTemplate

        #region MarkerType
        /// <summary>
        /// Gets/sets the type of template/type for the markers.
        /// </summary>
        public MarkerType MarkerType
        {
            // Converted by casting to the engine enum, which relies on both enums having the same
            // numeric values.
            get { return (MarkerType)this.originalEvent.MarkerType; }
            // The same cast in the other direction; a value with no match in the engine enum
            // passes through unchanged.
            set { this.originalEvent.MarkerType = (Infragistics.Controls.Charts.MarkerType)value; }
        }

        #endregion MarkerType

        #region StartCap
        /// <summary>
        /// Gets/sets the geometry of starting point of the line ends of the new stacked brushes.
        /// </summary>
        public Infragistics.Portable.Graphics.Media.PenLineCap StartCap
        {
            // Uses the portable cap type directly, without conversion.
            get { return this.originalEvent.StartCap; }
            set { this.originalEvent.StartCap = value; }
        }
        #endregion // StartCap

        #region EndCap
        /// <summary>
        /// Gets/sets the geometry of the ending point of the line ends of the new stacked brushes.
        /// </summary>
        public Infragistics.Portable.Graphics.Media.PenLineCap EndCap
        {
            get { return this.originalEvent.EndCap; }
            set { this.originalEvent.EndCap = value; }
        }
        #endregion // EndCap
    }
    /// <summary>
    /// Arguments for legend mouse button events
    /// </summary>
    public class DataChartLegendMouseButtonEventArgs : ChartMouseButtonEventArgs
    {
        /// <summary>
        /// The base class keeps the same engine event as its own base type. This field keeps it
        /// with its legend type.
        /// </summary>
        private Ig.DataChartLegendMouseButtonEventArgs originalEvent;

        internal DataChartLegendMouseButtonEventArgs(Ig.DataChartLegendMouseButtonEventArgs args)
            : base(args)
        {
            // Stored again here so LegendItem can be read without a cast.
            this.originalEvent = args;
        }

        /// <summary>
        /// The item in the data chart legend that the mouse is over.
        /// </summary>
        public object LegendItem
        {
            get { return this.originalEvent.LegendItem; }
        }
    }

    /// <summary>
    /// Arguments for legend mouse events
    /// </summary>
    public class DataChartLegendMouseEventArgs : ChartMouseEventArgs
    {
        /// <summary>
        /// A separate typed copy of the engine event that the base class also holds, so LegendItem
        /// needs no cast.
        /// </summary>
        private Ig.ChartLegendMouseEventArgs originalEvent;

        internal DataChartLegendMouseEventArgs(Ig.ChartLegendMouseEventArgs args)
            : base(args)
        {
            this.originalEvent = args;
        }

        /// <summary>
        /// The item in the data chart legend that the mouse is over.
        /// </summary>
        public object LegendItem
        {
            get { return this.originalEvent.LegendItem; }
        }
    }
}
