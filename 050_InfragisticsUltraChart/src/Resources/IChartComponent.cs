using System;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources
{
    /// <summary>
    /// Implemented by the chart controls (the Windows Forms and the web UltraChart). Series, point
    /// collections and palettes hold the chart through it and ask it to redraw when their data changes.
    /// </summary>
    public interface IChartComponent
    {
        /// <summary>
        /// Drops the cached drawing down to the given level so the next paint rebuilds it.
        /// </summary>
        void Invalidate(CacheLevel level);
    }

    /// <summary>
    /// Implemented by the objects that take the chart component they belong to.
    /// </summary>
    public interface IProvideChartComponent
    {
        /// <summary>
        /// Gets or sets the chart component.
        /// </summary>
        IChartComponent ChartComponent { get; set; }
    }
}
