using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Ig = Infragistics.Controls.Charts;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// The base of the axis wrappers: an engine axis, its id (series name their axes by it), and the chart.
    /// </summary>
    public abstract class Axis
    {
        private readonly Ig.Axis _AxisImplementation;
        private Guid _id = Guid.NewGuid();

        internal Axis(Ig.Axis axisImpl)
        {
            this._AxisImplementation = axisImpl;
            axisImpl.ExternalObject = this;
        }

        internal Ig.Axis Implementation
        {
            get { return this._AxisImplementation; }
        }

        /// <summary>
        /// Gets or sets the id that series name the axis by.
        /// </summary>
        public Guid Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        /// <summary>
        /// Gets the chart that shows the axis.
        /// </summary>
        [Browsable(false)]
        public SeriesViewer SeriesViewer { get; internal set; }

        internal virtual void OnEndInit()
        {
        }
    }

    public class NumericXAxis : Axis
    {
        public NumericXAxis() : this(new Ig.NumericXAxis()) { }
        internal NumericXAxis(Ig.NumericXAxis impl) : base(impl) { }
        internal new Ig.NumericXAxis Implementation { get { return (Ig.NumericXAxis)base.Implementation; } }
    }

    public class NumericYAxis : Axis
    {
        public NumericYAxis() : this(new Ig.NumericYAxis()) { }
        internal NumericYAxis(Ig.NumericYAxis impl) : base(impl) { }
        internal new Ig.NumericYAxis Implementation { get { return (Ig.NumericYAxis)base.Implementation; } }
    }

    /// <summary>
    /// The base of the category axes: the data source whose items are the categories.
    /// </summary>
    public abstract class CategoryAxisBase : Axis
    {
        private readonly BoundListManager _boundListManager;

        internal CategoryAxisBase(Ig.CategoryAxisBase impl)
            : base(impl)
        {
            this._boundListManager = new BoundListManager(new CategoryAxisBoundListOwner(this));
        }

        internal new Ig.CategoryAxisBase Implementation { get { return (Ig.CategoryAxisBase)base.Implementation; } }

        internal BoundListManager BoundListManager
        {
            get { return this._boundListManager; }
        }

        /// <summary>
        /// Gets or sets the data source whose items are the categories.
        /// </summary>
        [DefaultValue(null)]
        public object DataSource
        {
            get { return this._boundListManager.DataSource; }
            set { this._boundListManager.DataSource = value; }
        }
    }

    public class CategoryYAxis : CategoryAxisBase
    {
        public CategoryYAxis() : base(new Ig.CategoryYAxis()) { }
    }

    /// <summary>
    /// The axes of a chart, kept in step with the engine's.
    /// </summary>
    public class AxesCollection : ObservableCollection<Axis>
    {
        internal AxesCollection(Ig.XamDataChart target)
        {
            this.Target = target;
        }

        internal Ig.XamDataChart Target { get; set; }

        protected override void ClearItems()
        {
            this.Target.Axes.Clear();
            base.ClearItems();
        }

        protected override void InsertItem(int index, Axis item)
        {
            base.InsertItem(index, item);
            item.SeriesViewer = this.Target.ExternalObject as SeriesViewer;
            this.Target.Axes.Insert(index, item.Implementation);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            this.Target.Axes.RemoveAt(index);
        }

        protected override void SetItem(int index, Axis item)
        {
            base.SetItem(index, item);
            item.SeriesViewer = this.Target.ExternalObject as SeriesViewer;
            this.Target.Axes[index] = item.Implementation;
        }
    }
}
