// Stand-in for the portable chart engine (XamDataChart and kin) that draws the Windows Forms data chart
// of 047. The engine is a renderer and is not rebuilt: these classes keep the state that the wrappers
// read and write (series, axes, brushes, scales, the event data), raise the change events the wrappers
// forward, and draw nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Infragistics.Portable;
using PBrush = Infragistics.Portable.Graphics.Media.Brush;
using WinTrendLineType = Infragistics.Win.DataVisualization.TrendLineType;

namespace Infragistics.Controls
{
    /// <summary>The engine's viewer: its series and the wrapper that shows it.</summary>
    public class SeriesViewer : Charts.EngineObject
    {
        private readonly Charts.SeriesCollection _series = new Charts.SeriesCollection();

        public Charts.SeriesCollection Series
        {
            get { return _series; }
        }

        /// <summary>The data items the viewer was last told were cleared.</summary>
        public IList ClearedItems { get; private set; }

        public void NotifyClearItems(IList items)
        {
            ClearedItems = items;
        }
    }
}

namespace Infragistics.Controls.Interactions { }
namespace Infragistics.Controls.Charts.Util { }
namespace Infragistics.Controls.Charts.Services { }

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// The base of the engine objects: the wrapper that represents the object outside the engine, and the
    /// change events of its properties.
    /// </summary>
    public class EngineObject : INotifyPropertyChanged
    {
        public object ExternalObject { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyUpdatedEventHandler PropertyUpdated;

        protected void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            T oldValue = field;
            field = value;
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            if (PropertyUpdated != null)
                PropertyUpdated(this, new PropertyUpdatedEventArgs(propertyName, oldValue, value));
        }
    }

    public delegate void PropertyUpdatedEventHandler(object sender, PropertyUpdatedEventArgs e);

    public class PropertyUpdatedEventArgs : EventArgs
    {
        public PropertyUpdatedEventArgs(string propertyName, object oldValue, object newValue)
        {
            PropertyName = propertyName; OldValue = oldValue; NewValue = newValue;
        }

        public string PropertyName { get; private set; }
        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }

    /// <summary>A list of engine objects that says when it is about to be cleared.</summary>
    public class EngineCollection<T> : ObservableCollection<T>
    {
        public event EventHandler CollectionResetting;

        protected override void ClearItems()
        {
            if (CollectionResetting != null)
                CollectionResetting(this, EventArgs.Empty);
            base.ClearItems();
        }
    }

    public class SeriesCollection : EngineCollection<Series> { }
    public class StackedSeriesCollection : EngineCollection<StackedFragmentSeries> { }
    public class AxisCollection : EngineCollection<Axis> { }
    public class BrushCollection : ObservableCollection<PBrush> { }

    public enum GridMode { None, BeforeSeries, BehindSeries }
    public enum MarkerType { Unset, None, Automatic, Circle, Triangle, Pyramid, Square, Diamond, Pentagon, Hexagon, Tetragram, Pentagram, Hexagram }
    public enum BrushSelectionMode { Select, Interpolate }

    /// <summary>The data chart engine: its view flags, window scale, palettes and axes.</summary>
    public class XamDataChart : SeriesViewer
    {
        private readonly BrushCollection _defaultBrushes = new BrushCollection();
        private readonly BrushCollection _defaultOutlines = new BrushCollection();

        public XamDataChart()
        {
            foreach (string color in new[] { "#7446B9", "#9FB328", "#F96232", "#2E9CA6", "#DC3F76" })
            {
                _defaultBrushes.Add(new PBrush { Color = color });
                _defaultOutlines.Add(new PBrush { Color = color });
            }
            Brushes = new BrushCollection();
            MarkerBrushes = new BrushCollection();
            Outlines = new BrushCollection();
            MarkerOutlines = new BrushCollection();
            foreach (PBrush brush in _defaultBrushes) { Brushes.Add(brush); MarkerBrushes.Add(brush); }
            foreach (PBrush brush in _defaultOutlines) { Outlines.Add(brush); MarkerOutlines.Add(brush); }
            WindowScaleHorizontal = double.NaN;
            WindowScaleVertical = double.NaN;
            View = new SeriesViewerView();
            Axes = new AxisCollection();
        }

        public bool IsSquare { get; set; }
        public double WindowScaleHorizontal { get; set; }
        public double WindowScaleVertical { get; set; }
        public double ActualWindowScaleHorizontal { get { return double.IsNaN(WindowScaleHorizontal) ? 1.0 : WindowScaleHorizontal; } }
        public double ActualWindowScaleVertical { get { return double.IsNaN(WindowScaleVertical) ? 1.0 : WindowScaleVertical; } }
        public bool HorizontalZoomable { get; set; }
        public bool VerticalZoomable { get; set; }
        public GridMode GridMode { get; set; }
        public bool AlignsGridLinesToPixels { get; set; }
        public PBrush DefaultAxisStroke { get; set; }
        public PBrush DefaultAxisMajorStroke { get; set; }
        public PBrush DefaultAxisMinorStroke { get; set; }
        public BrushCollection Brushes { get; set; }
        public BrushCollection MarkerBrushes { get; set; }
        public BrushCollection Outlines { get; set; }
        public BrushCollection MarkerOutlines { get; set; }
        public AxisCollection Axes { get; private set; }
        public SeriesViewerView View { get; private set; }
        public object ToolTipContainer { get; set; }
        public object Container { get; private set; }

        public BrushCollection GetDefaultBrushes() { return _defaultBrushes; }
        public BrushCollection GetDefaultOutlines() { return _defaultOutlines; }
        public PBrush GetMarkerBrushByIndex(int index) { return MarkerBrushes.Count == 0 ? null : MarkerBrushes[index % MarkerBrushes.Count]; }
        public PBrush GetMarkerOutlineByIndex(int index) { return MarkerOutlines.Count == 0 ? null : MarkerOutlines[index % MarkerOutlines.Count]; }
        public bool IsZoomingHorizontallyEnabled() { return HorizontalZoomable; }
        public bool IsZoomingVerticallyEnabled() { return VerticalZoomable; }
        public bool ShouldAddAutoMargins() { return false; }
        public void StyleUpdated() { }
        public void ProvideContainer(object container) { Container = container; }
        /// <summary>
        /// Always returns an empty ChartVisualData in this stub, unlike the engine, whose export
        /// describes what the chart drew.
        /// </summary>
        public Infragistics.Portable.Charts.VisualData.ChartVisualData ExportVisualData() { return new Infragistics.Portable.Charts.VisualData.ChartVisualData(); }
    }

    public class SeriesViewerView
    {
        private readonly SeriesViewerViewManager _viewManager = new SeriesViewerViewManager();
        public SeriesViewerViewManager ViewManager { get { return _viewManager; } }
    }

    public class SeriesViewerViewManager
    {
        public Func<object> CreateCompositeToolTipContent { get; set; }
    }

    /// <summary>The view of an annotation layer; clearing it drops the annotations it shows.</summary>
    public class AnnotationLayerView
    {
        public bool IsCleared { get; private set; }
        public void ClearImmediately() { IsCleared = true; }
    }

    public class Series : EngineObject
    {
        public IEnumerable ItemsSource { get; set; }
        public object View { get; set; }
    }

    public class MarkerSeries : Series
    {
        public MarkerType MarkerType { get; set; }
    }

    public class ScatterBase : MarkerSeries
    {
        public ScatterBase()
        {
            TrendLineThickness = 1.5; TrendLinePeriod = 7; TrendLineZIndex = 1001; MaximumMarkers = 400;
        }

        public NumericXAxis XAxis { get; set; }
        public NumericYAxis YAxis { get; set; }
        public bool IsScatter { get { return true; } }
        public string XMemberPath { get; set; }
        public string YMemberPath { get; set; }
        public WinTrendLineType TrendLineType { get; set; }
        public PBrush TrendLineBrush { get; set; }
        public PBrush ActualTrendLineBrush { get { return TrendLineBrush; } }
        public double TrendLineThickness { get; set; }
        public int TrendLinePeriod { get; set; }
        public int TrendLineZIndex { get; set; }
        public int MaximumMarkers { get; set; }
        /// <summary>
        /// Here GetItem always gives null and GetItemIndex -1, whatever the point, while the
        /// engine's scatter series finds the item at the world position.
        /// </summary>
        public object GetItem(Point world) { return null; }
        public int GetItemIndex(Point world) { return -1; }
        public bool ScrollIntoView(object item) { return false; }
    }

    public class BubbleSeries : ScatterBase
    {
        public string RadiusMemberPath { get; set; }
        public string LabelMemberPath { get; set; }
        public string FillMemberPath { get; set; }
        public SizeScale RadiusScale { get; set; }
        public BrushScale FillScale { get; set; }
    }

    public class AnchoredCategorySeries : MarkerSeries { }

    public class HorizontalAnchoredCategorySeries : AnchoredCategorySeries
    {
        public CategoryAxisBase XAxis { get; set; }
        public NumericYAxis YAxis { get; set; }
        public double GetOffsetValue() { return 0; }
        public double GetCategoryWidth() { return 0; }
        /// <summary>
        /// These look-ups ignore their arguments in this stub: the value is always NaN, both
        /// indexes are -1, the position is the world point itself, and the category items are an
        /// empty array. The engine's category series computes them from its data.
        /// </summary>
        public double GetSeriesValue(System.Drawing.Point world, bool useInterpolation, bool skipUnknowns) { return double.NaN; }
        public int GetPreviousOrExactIndex(System.Drawing.Point world, bool skipUnknowns) { return -1; }
        public int GetNextOrExactIndex(System.Drawing.Point world, bool skipUnknowns) { return -1; }
        public System.Drawing.Point GetSeriesValuePosition(System.Drawing.Point world, bool useInterpolation, bool skipUnknowns) { return world; }
        public object[] GetCategoryItems(int orderedStartIndex, int orderedEndIndex) { return new object[0]; }
    }

    public class PointSeries : HorizontalAnchoredCategorySeries { }

    public class StackedSeriesBase : Series
    {
        private readonly StackedSeriesCollection _series = new StackedSeriesCollection();
        public StackedSeriesCollection Series { get { return _series; } }
    }

    public class StackedFragmentSeries : EngineObject
    {
        public StackedSeriesBase ParentSeries { get; set; }
    }

    public class FragmentBase : HorizontalAnchoredCategorySeries
    {
        public StackedSeriesBase ParentSeries { get; set; }
    }

    public class AreaFragment : FragmentBase { }

    public class ColumnFragment : FragmentBase
    {
        public ColumnFragment() { RadiusX = 2.0; RadiusY = 2.0; }
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }
        /// <summary>
        /// Gives null and -1 for every point, unlike the engine's column series, which finds the
        /// item under the point.
        /// </summary>
        public object GetItem(Point world) { return null; }
        public int GetItemIndex(Point world) { return -1; }
    }

    public class BarFragment : ColumnFragment { }

    public class StrategyBasedIndicator : Series
    {
        public WinTrendLineType TrendLineType { get; set; }
        public int TrendLinePeriod { get; set; }
    }

    public class TRIXIndicator : StrategyBasedIndicator
    {
        public TRIXIndicator() { Period = 15; }
        public int Period { get; set; }
    }

    public class SlowStochasticOscillatorIndicator : StrategyBasedIndicator
    {
        public SlowStochasticOscillatorIndicator() { Period = 14; }
        public int Period { get; set; }
    }

    public class Axis : EngineObject { }
    public class NumericXAxis : Axis { }
    public class NumericYAxis : Axis { }
    public class CategoryAxisBase : Axis
    {
        public IEnumerable ItemsSource { get; set; }
    }
    public class CategoryYAxis : CategoryAxisBase { }

    /// <summary>A scale of sizes by value.</summary>
    public class SizeScale : EngineObject { }

    /// <summary>A scale that hands out the brush of an index from its list, wrapping around.</summary>
    public class BrushScale : EngineObject
    {
        private BrushCollection _brushes = new BrushCollection();

        public BrushCollection Brushes
        {
            get { return _brushes; }
            set { Set(ref _brushes, value); }
        }

        public bool IsReady
        {
            get { return _brushes != null && _brushes.Count > 0; }
        }

        public PBrush GetBrush(int index)
        {
            return IsReady && index >= 0 ? _brushes[index % _brushes.Count] : null;
        }
    }

    /// <summary>
    /// A scale over a custom palette: Select picks the brush of the index, Interpolate the brush at the
    /// index's share of the total.
    /// </summary>
    public class CustomPaletteBrushScale : BrushScale
    {
        private BrushSelectionMode _brushSelectionMode;

        public BrushSelectionMode BrushSelectionMode
        {
            get { return _brushSelectionMode; }
            set { Set(ref _brushSelectionMode, value); }
        }

        public PBrush GetBrush(int index, int total)
        {
            if (!IsReady || index < 0 || total <= 0)
                return null;
            if (BrushSelectionMode == BrushSelectionMode.Select)
                return GetBrush(index);
            int position = total == 1 ? 0 : (int)Math.Round(index * (Brushes.Count - 1) / (double)(total - 1));
            return Brushes[Math.Min(position, Brushes.Count - 1)];
        }
    }

    public class PieChartBase : EngineObject { }
    public class XamPieChart : PieChartBase { }

    public class HighlightingInfo
    {
        public HighlightingInfo() { }
        public HighlightingInfo(Infragistics.Win.DataVisualization.HighlightingInfo external)
        {
            if (external != null) { StartIndex = external.StartIndex; EndIndex = external.EndIndex; Progress = external.Progress; }
        }
        public int StartIndex { get; set; }
        public int EndIndex { get; set; }
        public double Progress { get; set; }
    }

    public class ScalerParams
    {
        public ScalerParams(Rect window, Rect viewport, bool inverted)
        {
            WindowRect = window; ViewportRect = viewport; EffectiveViewportRect = viewport; IsInverted = inverted;
        }
        public Rect WindowRect { get; set; }
        public Rect ViewportRect { get; set; }
        public Rect EffectiveViewportRect { get; set; }
        public bool IsInverted { get; set; }
    }

    public class ChartMouseEventArgs : EventArgs
    {
        public object Item { get; set; }
        public Series Series { get; set; }
        public SeriesViewer Chart { get; set; }
        public Point Position { get; set; }
        public Point GetPosition(SeriesViewer relativeTo) { return Position; }
    }

    public class ChartLegendMouseEventArgs : ChartMouseEventArgs
    {
        public object LegendItem { get; set; }
    }

    public class DataChartMouseButtonEventArgs : ChartMouseEventArgs
    {
        public bool Handled { get; set; }
        public object OriginalSource { get; set; }
    }

    public class DataChartLegendMouseButtonEventArgs : DataChartMouseButtonEventArgs
    {
        public object LegendItem { get; set; }
    }

    public class ChartCursorEventArgs : EventArgs
    {
        public object Item { get; set; }
        public Series Series { get; set; }
        public XamDataChart Chart { get; set; }
        public SeriesViewer SeriesViewer { get; set; }
    }

    public class AxisRangeChangedEventArgs : EventArgs
    {
        public double OldMinimumValue { get; set; }
        public double MinimumValue { get; set; }
        public double OldMaximumValue { get; set; }
        public double MaximumValue { get; set; }
    }

    public class RenderRequestedEventArgs : EventArgs
    {
        public bool Animate { get; set; }
    }

    public class FinancialEventArgs : EventArgs
    {
        public int Position { get; set; }
        public int Count { get; set; }
        public Infragistics.Portable.Charts.FinancialCalculationDataSource DataSource { get; set; }
        public Infragistics.Portable.Charts.FinancialCalculationSupportingCalculations SupportingCalculations { get; set; }
    }

    public class AssigningCategoryStyleEventArgsBase : EventArgs
    {
        public int StartIndex { get; set; }
        public int EndIndex { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public Func<int, int, object[]> GetItems { get; set; }
        public PBrush Fill { get; set; }
        public PBrush Stroke { get; set; }
        public double Opacity { get; set; }
        public HighlightingInfo HighlightingInfo { get; set; }
        public double MaxAllSeriesHighlightingProgress { get; set; }
        public double SumAllSeriesHighlightingProgress { get; set; }
        public bool HighlightingHandled { get; set; }
        public bool HasDateRange { get; set; }
        public bool IsNegativeShape { get; set; }
        public bool IsThumbnail { get; set; }
    }

    public class AssigningCategoryStyleEventArgs : AssigningCategoryStyleEventArgsBase
    {
        public double StrokeThickness { get; set; }
        public Infragistics.Portable.Graphics.Media.DoubleCollection StrokeDashArray { get; set; }
        public Infragistics.Portable.Graphics.Media.PenLineCap StrokeDashCap { get; set; }
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }
    }

    public class AssigningCategoryMarkerStyleEventArgs : AssigningCategoryStyleEventArgsBase { }

    public class StackedSeriesCreatedEventArgs : EventArgs
    {
        public PBrush Brush { get; set; }
        public Infragistics.Portable.Components.UI.DataTemplate LegendItemTemplate { get; set; }
        public Infragistics.Portable.Components.UI.DataTemplate LegendItemBadgeTemplate { get; set; }
        public Infragistics.Portable.Components.UI.Visibility LegendItemVisibility { get; set; }
        public PBrush Outline { get; set; }
        public Infragistics.Portable.Graphics.Media.DoubleCollection DashArray { get; set; }
        public Infragistics.Portable.Graphics.Media.PenLineCap DashCap { get; set; }
        public int Index { get; set; }
        public double Thickness { get; set; }
        public object Title { get; set; }
        public PBrush MarkerBrush { get; set; }
        public PBrush MarkerOutline { get; set; }
        public Infragistics.Portable.Components.UI.Style MarkerStyle { get; set; }
        public Infragistics.Portable.Components.UI.DataTemplate MarkerTemplate { get; set; }
        public MarkerType MarkerType { get; set; }
        public Infragistics.Portable.Graphics.Media.PenLineCap StartCap { get; set; }
        public Infragistics.Portable.Graphics.Media.PenLineCap EndCap { get; set; }
    }
}

namespace Infragistics.Portable.Charts
{
    /// <summary>The data a financial calculation runs over.</summary>
    public class FinancialCalculationDataSource { }

    /// <summary>The helper calculations a financial calculation may call.</summary>
    public class FinancialCalculationSupportingCalculations { }
}

namespace Infragistics.Portable.Charts.VisualData
{
    /// <summary>The exported description of what a chart drew.</summary>
    public class ChartVisualData { }
}

namespace Infragistics.Portable.Charts.Legends { }

namespace Infragistics.Portable.Components.UI
{
    public class DataTemplate { }
    public class Style { }
    public enum Visibility { Visible, Collapsed }
}

namespace Infragistics.Portable.Components.Data { }
namespace Infragistics.Portable.Components.Tooltips { }
namespace Infragistics.Portable.Core.Services { }
namespace Infragistics.Portable.Graphics.Shapes { }
namespace Infragistics.Portable.Graphics.Media.Imaging { }

namespace Infragistics.Portable.Graphics.Media
{
    public enum PenLineCap { Flat, Square, Round, Triangle }
    public class DoubleCollection : List<double> { }
}

namespace Infragistics
{
    /// <summary>The old and new bounds of a rectangle that changed.</summary>
    public class RectChangedEventArgs : EventArgs
    {
        public RectChangedEventArgs(System.Drawing.Rectangle oldRect, System.Drawing.Rectangle newRect)
        {
            OldRect = oldRect; NewRect = newRect;
        }

        public System.Drawing.Rectangle OldRect { get; private set; }
        public System.Drawing.Rectangle NewRect { get; private set; }
    }
}
