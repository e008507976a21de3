using System;
using System.Collections;

namespace Infragistics.UltraChart.Resources.Appearance
{
    /// <summary>
    /// The palette of a series: the paint elements it draws with, and the chart component it belongs to.
    /// </summary>
    public class PaintElementCollection : CollectionBase
    {
        private IChartComponent _Component;

        /// <summary>
        /// Initializes a new instance of the PaintElementCollection class.
        /// </summary>
        public PaintElementCollection(IChartComponent component)
        {
            this._Component = component;
        }

        /// <summary>
        /// Gets or sets the chart component the palette belongs to.
        /// </summary>
        public IChartComponent Component
        {
            get { return this._Component; }
            set { this._Component = value; }
        }
    }
}
