using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using Infragistics.Shared;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.Win.UltraWinChart
{
    /// <summary>
    /// The chart control's own state: the smoothing it draws with, and the redraw that its layers,
    /// series and points ask for through IChartComponent.
    /// </summary>
    public partial class UltraChart
    {
        private SmoothingMode _SmoothingMode = SmoothingMode.AntiAlias;

        /// <summary>
        /// Redraws the chart's layers.
        /// </summary>
        protected void InvalidateLayers()
        {
            ((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
        }

        void IChartComponent.Invalidate(CacheLevel level)
        {
            this.Invalidate();
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        UltraLicense IUltraLicensedComponent.License
        {
            get { return null; }
        }
    }
}
