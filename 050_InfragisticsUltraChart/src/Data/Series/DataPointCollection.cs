using System;
using System.Collections;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Data.Series
{
    /// <summary>
    /// The base of the typed point collections of a series. A change of its points redraws the chart
    /// component, unless updates are suspended with SetNoUpdate.
    /// </summary>
    public abstract class DataPointCollection : CollectionBase, IProvideDataPoints, IProvideChartComponent, ICloneable
    {
        private IChartComponent _ChartComponent;
        private bool _NoUpdate;

        /// <summary>
        /// Initializes a new instance of the DataPointCollection class.
        /// </summary>
        protected DataPointCollection(IChartComponent chartComponent)
        {
            this._ChartComponent = chartComponent;
        }

        /// <summary>
        /// Gets or sets the chart component the points belong to.
        /// </summary>
        public IChartComponent ChartComponent
        {
            get { return this._ChartComponent; }
            set { this._ChartComponent = value; }
        }

        /// <summary>
        /// Gets the list of points; it sorts and reverses in place.
        /// </summary>
        protected new ArrayList List
        {
            get { return this.InnerList; }
        }

        /// <summary>
        /// Returns a deep copy of the collection.
        /// </summary>
        protected abstract DataPointCollection OnClone();

        /// <summary>
        /// Creates, adds and returns a new point of the collection's type.
        /// </summary>
        protected abstract object OnAddNew();

        /// <summary>
        /// Adds a point and returns its index.
        /// </summary>
        protected int AddPoint(DataPointBase point)
        {
            int index = this.List.Add(point);
            this.Invalidate();
            return index;
        }

        /// <summary>
        /// Removes the point from the collection.
        /// </summary>
        public void Remove(DataPointBase point)
        {
            this.List.Remove(point);
            this.Invalidate();
        }

        /// <summary>
        /// Copies the points to the array, starting at the index.
        /// </summary>
        public void CopyTo(Array array, int index)
        {
            this.InnerList.CopyTo(array, index);
        }

        /// <summary>
        /// Suspends (true) or resumes (false) the redraws that point changes cause.
        /// </summary>
        public void SetNoUpdate(bool noUpdate)
        {
            this._NoUpdate = noUpdate;
        }

        object IProvideDataPoints.this[int index]
        {
            get { return this.List[index]; }
        }

        object ICloneable.Clone()
        {
            return this.OnClone();
        }

        private void Invalidate()
        {
            if (!this._NoUpdate && this._ChartComponent != null)
                this._ChartComponent.Invalidate(CacheLevel.LayerLevelCache);
        }
    }
}
