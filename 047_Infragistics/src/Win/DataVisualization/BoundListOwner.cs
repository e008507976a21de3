/*
 * Adapts a chart series and a category axis to IBoundListOwner, so a bound list manager can query
 * their host control and push data into them. Each adapter takes its control, readiness and
 * design-mode answers from the owner's SeriesViewer. It reports list changes to that viewer as a
 * clear-items notification on the manager's DataList. It populates by assigning that DataList as
 * the implementation's ItemsSource.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.DataVisualization
{
    internal class SeriesBoundListOwner : IBoundListOwner
    {
        /// <summary>
        /// SeriesViewer and BoundListManager are read from this series on every call, so a viewer
        /// attached later is picked up without rebuilding the adapter.
        /// </summary>
        Series series;

        public SeriesBoundListOwner(Series series)
        {
            this.series = series;
        }

        internal bool IsReady
        {
            get
            {
                // A null viewer gives false, and the short-circuit && then skips reading
                // IsInitializing.
                return this.series.SeriesViewer != null && !this.series.SeriesViewer.IsInitializing;
            }
        }

        #region IBoundListOwner Members

        Control IBoundListOwner.Control
        {
            get { return this.series.SeriesViewer; }
        }

        bool IBoundListOwner.IsReady
        {
            get { return IsReady; }
        }

        bool IBoundListOwner.IsDesignMode
        {
            get
            {
                // With no viewer this reports false rather than design mode.
                return this.series.SeriesViewer != null && this.series.SeriesViewer.IsDesignMode;
            }
        }

        /// <summary>
        /// Every change, whatever its ListChangedType, is sent as a clear of the whole DataList;
        /// sender and e are never inspected.
        /// </summary>
        void IBoundListOwner.ListChanged(object sender, ListChangedEventArgs e)
        {
            IList dataList = this.series.BoundListManager.DataList;

            int length = dataList.Count;

            // Routed through the viewer, not the series, so SeriesViewer must be set when a change
            // arrives.
            this.series.SeriesViewer.Implementation.NotifyClearItems(dataList);
        }

        void IBoundListOwner.PopulateBoundItems()
        {
            // Passes the manager's DataList itself as the series' ItemsSource.
            this.series.Implementation.ItemsSource = this.series.BoundListManager.DataList;
        }

        #endregion
    }

    internal class CategoryAxisBoundListOwner : IBoundListOwner
    {
        private CategoryAxisBase categoryAxis;

        public CategoryAxisBoundListOwner(CategoryAxisBase categoryAxisBase)
        {
            this.categoryAxis = categoryAxisBase;
        }

        internal bool IsReady
        {
            get
            {
                // Same readiness rule as the series adapter, applied to the axis's viewer.
                return this.categoryAxis.SeriesViewer != null && !this.categoryAxis.SeriesViewer.IsInitializing;
            }
        }

        #region IBoundListOwner Members

        Control IBoundListOwner.Control
        {
            get { return this.categoryAxis.SeriesViewer; }
        }

        bool IBoundListOwner.IsReady
        {
            get { return IsReady; }
        }

        bool IBoundListOwner.IsDesignMode
        {
            get
            {
                return this.categoryAxis.SeriesViewer != null && this.categoryAxis.SeriesViewer.IsDesignMode;
            }
        }

        void IBoundListOwner.ListChanged(object sender, ListChangedEventArgs e)
        {
            IList dataList = this.categoryAxis.BoundListManager.DataList;

            int length = dataList.Count;

            // Like the series adapter, a change is reported to the axis's viewer, not to the axis
            // itself.
            this.categoryAxis.SeriesViewer.Implementation.NotifyClearItems(dataList);
        }

        void IBoundListOwner.PopulateBoundItems()
        {
            // Binds the axis implementation to the manager's DataList.
            this.categoryAxis.Implementation.ItemsSource = this.categoryAxis.BoundListManager.DataList;
        }

        #endregion
    }
}
