using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Ig = Infragistics.Controls.Charts;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// The base of the series wrappers: an engine series, the chart that shows it, and the data source
    /// whose list the engine series draws.
    /// </summary>
    public abstract class Series
    {
        private readonly Ig.Series _SeriesImplementation;
        private readonly BoundListManager _boundListManager;

        internal Series(Ig.Series seriesImpl)
        {
            this._SeriesImplementation = seriesImpl;
            seriesImpl.ExternalObject = this;
            this._boundListManager = new BoundListManager(new SeriesBoundListOwner(this));
        }

        internal Ig.Series Implementation
        {
            get { return this._SeriesImplementation; }
        }

        /// <summary>
        /// Gets or sets the name of the series.
        /// </summary>
        [DefaultValue(null)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the data source whose items the series draws.
        /// </summary>
        [DefaultValue(null)]
        public object DataSource
        {
            get { return this._boundListManager.DataSource; }
            set { this._boundListManager.DataSource = value; }
        }

        /// <summary>
        /// Gets the chart that shows the series.
        /// </summary>
        [Browsable(false)]
        public SeriesViewer SeriesViewer { get; internal set; }

        internal BoundListManager BoundListManager
        {
            get { return this._boundListManager; }
        }

        internal bool IsAnnotationLayer
        {
            get { return this._SeriesImplementation.View is Ig.AnnotationLayerView; }
        }

        internal virtual void FixupAxisReferences(AxesCollection axes)
        {
        }

        internal virtual void FixupSeriesReferences(SeriesCollection series)
        {
        }

        internal virtual void SetAxisProperty(string propName, Axis result, bool setId = true)
        {
        }

        /// <summary>
        /// Returns the axis of the collection with the id, or the current axis when none has it.
        /// </summary>
        internal static Axis AxisFromId(AxesCollection axes, Guid id, Axis current)
        {
            foreach (Axis axis in axes)
                if (axis != null && axis.Id == id)
                    return axis;
            return current;
        }
    }

    /// <summary>
    /// The base of the series that draw markers; a new series takes the marker type of its kind.
    /// </summary>
    public abstract class MarkerSeries : Series
    {
        internal MarkerSeries(Ig.MarkerSeries markerSeriesImpl)
            : base(markerSeriesImpl)
        {
            markerSeriesImpl.MarkerType = (Ig.MarkerType)this.DefaultMarkerType;
        }

        internal virtual MarkerType DefaultMarkerType
        {
            get { return MarkerType.Unset; }
        }
    }

    /// <summary>
    /// The base of the category series anchored to their category positions.
    /// </summary>
    public abstract class AnchoredCategorySeries : MarkerSeries
    {
        internal AnchoredCategorySeries(Ig.AnchoredCategorySeries anchoredCategorySeriesImpl)
            : base(anchoredCategorySeriesImpl)
        {
        }
    }

    /// <summary>
    /// The base of the financial indicators computed by a strategy; a new indicator takes the trend line
    /// type and period of its kind.
    /// </summary>
    public abstract class StrategyBasedIndicator : Series
    {
        internal StrategyBasedIndicator(Ig.StrategyBasedIndicator strategyBasedIndicatorImpl)
            : base(strategyBasedIndicatorImpl)
        {
            strategyBasedIndicatorImpl.TrendLineType = this.DefaultTrendLineType;
            strategyBasedIndicatorImpl.TrendLinePeriod = this.DefaultTrendLinePeriod;
        }

        internal virtual TrendLineType DefaultTrendLineType
        {
            get { return TrendLineType.None; }
        }

        internal virtual int DefaultTrendLinePeriod
        {
            get { return 7; }
        }
    }

    /// <summary>
    /// A stacked series: its fragments, kept in step with the engine's, and its axes.
    /// </summary>
    public abstract class StackedSeriesBase : Series
    {
        private readonly StackedSeriesCollection _series;

        internal StackedSeriesBase(Ig.StackedSeriesBase stackedSeriesImpl)
            : base(stackedSeriesImpl)
        {
            this._series = new StackedSeriesCollection(stackedSeriesImpl);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public StackedSeriesCollection Series
        {
            get { return this._series; }
        }

        public Axis XAxis { get; set; }

        public Axis YAxis { get; set; }
    }

    /// <summary>Columns stacked on a category x axis.</summary>
    public class StackedColumnSeries : StackedSeriesBase
    {
        public StackedColumnSeries() : base(new Ig.StackedSeriesBase()) { }
    }

    /// <summary>Bars stacked on a category y axis.</summary>
    public class StackedBarSeries : StackedSeriesBase
    {
        public StackedBarSeries() : base(new Ig.StackedSeriesBase()) { }
    }

    /// <summary>
    /// A fragment of a stacked series.
    /// </summary>
    public class StackedFragmentSeries
    {
        private readonly Ig.StackedFragmentSeries _StackedFragmentSeriesImplementation;

        public StackedFragmentSeries()
        {
            this._StackedFragmentSeriesImplementation = new Ig.StackedFragmentSeries();
            this._StackedFragmentSeriesImplementation.ExternalObject = this;
        }

        internal Ig.StackedFragmentSeries Implementation
        {
            get { return this._StackedFragmentSeriesImplementation; }
        }
    }

    /// <summary>
    /// A scale of marker sizes.
    /// </summary>
    public class SizeScale
    {
        private readonly Ig.SizeScale _SizeScaleImplementation = new Ig.SizeScale();

        public SizeScale()
        {
            this._SizeScaleImplementation.ExternalObject = this;
        }

        internal Ig.SizeScale Implementation
        {
            get { return this._SizeScaleImplementation; }
        }
    }

    /// <summary>
    /// The highlighting of a range of a series' items, and how far it has progressed.
    /// </summary>
    public class HighlightingInfo
    {
        public HighlightingInfo()
        {
        }

        internal HighlightingInfo(Ig.HighlightingInfo inner)
        {
            if (inner != null)
            {
                this.StartIndex = inner.StartIndex;
                this.EndIndex = inner.EndIndex;
                this.Progress = inner.Progress;
            }
        }

        public int StartIndex { get; set; }
        public int EndIndex { get; set; }
        public double Progress { get; set; }
    }

    /// <summary>
    /// Handles the change of a property's value, old and new.
    /// </summary>
    public delegate void PropertyUpdatedEventHandler(object sender, PropertyUpdatedEventArgs e);

    /// <summary>
    /// Returns the data items of the categories from the start to the end index.
    /// </summary>
    public delegate object[] GetCategoryItemsHandler(int startIndex, int endIndex);

    public enum TrendLineType
    {
        None,
        LinearFit,
        QuadraticFit,
        CubicFit,
        QuarticFit,
        QuinticFit,
        LogarithmicFit,
        ExponentialFit,
        PowerLawFit,
        SimpleAverage,
        ExponentialAverage,
        ModifiedAverage,
        CumulativeAverage,
        WeightedAverage
    }

    public enum MarkerType
    {
        Unset, None, Automatic, Circle, Triangle, Pyramid, Square, Diamond, Pentagon, Hexagon, Tetragram, Pentagram, Hexagram
    }

    public enum GridMode
    {
        None, BeforeSeries, BehindSeries
    }

    public enum BrushSelectionMode
    {
        Select, Interpolate
    }

    /// <summary>
    /// The owner of a bound list: the control it belongs to, and what to do when the list is bound or
    /// changes.
    /// </summary>
    internal interface IBoundListOwner
    {
        Control Control { get; }
        bool IsReady { get; }
        bool IsDesignMode { get; }
        void ListChanged(object sender, ListChangedEventArgs e);
        void PopulateBoundItems();
    }

    /// <summary>
    /// Resolves a data source to its list, hands the list to its owner, and passes the list's changes on.
    /// </summary>
    internal class BoundListManager
    {
        private readonly IBoundListOwner _owner;
        private object _dataSource;
        private IBindingList _bindingList;

        public BoundListManager(IBoundListOwner owner)
        {
            this._owner = owner;
        }

        public object DataSource
        {
            get { return this._dataSource; }
            set
            {
                if (this._bindingList != null)
                    this._bindingList.ListChanged -= this.OnListChanged;
                this._dataSource = value;
                this.DataList = value == null ? null : ListBindingHelper.GetList(value) as IList;
                this._bindingList = this.DataList as IBindingList;
                if (this._bindingList != null)
                    this._bindingList.ListChanged += this.OnListChanged;
                this._owner.PopulateBoundItems();
            }
        }

        public IList DataList { get; private set; }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (this._owner.IsReady)
                this._owner.ListChanged(sender, e);
        }
    }
}
