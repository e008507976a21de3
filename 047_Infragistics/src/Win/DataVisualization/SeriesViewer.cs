using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// The base of the chart controls: a Windows Forms control over an engine viewer, with the series
    /// collection kept in step with the engine's, and the initialization and save hooks of the charts.
    /// </summary>
    public abstract class SeriesViewer : Control, ISupportInitialize
    {
        private readonly Infragistics.Controls.SeriesViewer _SeriesViewerImplementation;
        private readonly SeriesCollection _series;
        private int _initializing;

        internal SeriesViewer(Infragistics.Controls.SeriesViewer seriesViewerImpl)
        {
            this._SeriesViewerImplementation = seriesViewerImpl;
            seriesViewerImpl.ExternalObject = this;
            this._series = new SeriesCollection(seriesViewerImpl);
            this._series.CollectionChanged += (sender, e) =>
            {
                if (e.NewItems != null)
                    foreach (Series series in e.NewItems)
                        if (series != null)
                            series.SeriesViewer = this;
            };
        }

        internal Infragistics.Controls.SeriesViewer Implementation
        {
            get { return this._SeriesViewerImplementation; }
        }

        /// <summary>
        /// Gets the series of the chart.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SeriesCollection Series
        {
            get { return this._series; }
        }

        /// <summary>
        /// The drawing proxy the engine draws through.
        /// </summary>
        internal GDIComponentProxy Proxy { get; set; }

        /// <summary>
        /// Gets whether the chart is between BeginInit and EndInit.
        /// </summary>
        [Browsable(false)]
        public bool IsInitializing
        {
            get { return this._initializing > 0; }
        }

        internal bool IsDesignMode
        {
            get { return this.DesignMode; }
        }

        public void BeginInit()
        {
            this._initializing++;
        }

        public void EndInit()
        {
            if (this._initializing > 0 && --this._initializing == 0)
                this.OnEndInit();
        }

        internal virtual void OnEndInit()
        {
        }

        /// <summary>
        /// Called before the chart is saved to an image of the given size.
        /// </summary>
        protected virtual void OnSaving(Size size, double pixelScalingRatio)
        {
        }

        /// <summary>
        /// Called after the chart is saved to an image.
        /// </summary>
        protected virtual void OnSaved()
        {
        }

        /// <summary>
        /// Runs the drawing actions the engine queued.
        /// </summary>
        protected virtual void FlushActions()
        {
        }

        /// <summary>
        /// Draws what the engine queued now.
        /// </summary>
        public void Flush()
        {
            this.Invalidate();
        }
    }

    /// <summary>
    /// The GDI proxy the engine draws through: it follows the control's size.
    /// </summary>
    internal class GDIComponentProxy
    {
        private readonly Control _owner;

        public GDIComponentProxy(Control owner)
        {
            this._owner = owner;
        }

        public Size Size { get; private set; }

        public void OnResize(int width, int height)
        {
            this.Size = new Size(width, height);
        }
    }

    /// <summary>
    /// The tooltip content and container the engine shows a series' tooltip in; it asks its owner
    /// through ProxyTooltipShowing before showing.
    /// </summary>
    internal class CompositeTooltipProxy
    {
        private Control _owner;

        public CompositeTooltipProxy(Control owner)
        {
            this._owner = owner;
        }

        public event TooltipShowingEventHandler ProxyTooltipShowing;

        /// <summary>
        /// Asks the handlers whether the tooltip may show; returns false when one cancels it.
        /// </summary>
        internal bool OnTooltipShowing(TooltipShowingEventArgs e)
        {
            if (this.ProxyTooltipShowing != null)
                this.ProxyTooltipShowing(this._owner, e);
            return !e.Cancel;
        }

        public void Destroy()
        {
            this.ProxyTooltipShowing = null;
            this._owner = null;
        }
    }

    public delegate void TooltipShowingEventHandler(object sender, TooltipShowingEventArgs e);

    /// <summary>
    /// The tooltip that is about to show, and the item and series it is for; set Cancel to keep it hidden.
    /// </summary>
    public class TooltipShowingEventArgs : CancelEventArgs
    {
        public TooltipShowingEventArgs(Series series, object item)
        {
            this.Series = series;
            this.Item = item;
        }

        public Series Series { get; private set; }
        public object Item { get; private set; }
    }

    /// <summary>
    /// Implemented by the charts that hold annotation layers, to hide their annotations.
    /// </summary>
    internal interface IAnnotationLayerOwner
    {
        void HideAnnotations();
    }
}

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// The base of the pie chart controls: a Windows Forms control over an engine pie chart.
    /// </summary>
    public abstract class PieChartBase : Control
    {
        private readonly Infragistics.Controls.Charts.PieChartBase _PieChartBaseImplementation;

        internal PieChartBase(Infragistics.Controls.Charts.PieChartBase pieChartBaseImpl)
        {
            this._PieChartBaseImplementation = pieChartBaseImpl;
            pieChartBaseImpl.ExternalObject = this;
        }

        internal Infragistics.Controls.Charts.PieChartBase Implementation
        {
            get { return this._PieChartBaseImplementation; }
        }
    }
}
