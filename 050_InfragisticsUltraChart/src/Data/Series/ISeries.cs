using System;

namespace Infragistics.UltraChart.Data
{
    /// <summary>
    /// A series of the chart: it hands out the data points it holds.
    /// </summary>
    public interface ISeries
    {
        /// <summary>
        /// Gets the data points which belong within this series.
        /// </summary>
        IProvideDataPoints GetPoints();
    }

    /// <summary>
    /// Gives the data points of a series by position.
    /// </summary>
    public interface IProvideDataPoints
    {
        /// <summary>
        /// Gets the number of data points.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gets the data point at the given position.
        /// </summary>
        object this[int index] { get; }
    }
}
