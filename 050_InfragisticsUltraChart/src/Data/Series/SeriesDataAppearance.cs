using System;
using System.ComponentModel;
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Data.Series
{
    /// <summary>
    /// The base of the series data appearances: the data source a series binds to. The derived
    /// classes name the columns that give the point values.
    /// </summary>
    public class SeriesDataAppearance
    {
        private IChartComponent _ChartComponent;
        private object _DataSource;

        /// <summary>
        /// Initializes a new instance of the SeriesDataAppearance class.
        /// </summary>
        public SeriesDataAppearance(IChartComponent chartComponent)
        {
            this._ChartComponent = chartComponent;
        }

        /// <summary>
        /// Gets or sets the data source; a DataTable is read through its default view.
        /// </summary>
        [DefaultValue(null)]
        public object DataSource
        {
            get { return this._DataSource; }
            set { this._DataSource = value; }
        }
    }
}
