// Stand-in for the chart core that renders the web UltraChart (019): its appearance objects, layers,
// primitives, renderers, events and styles, and the few pieces of the classic web framework the chart
// names that no part holds yet (the design-time html interface, the assembly names; 044 holds ClientScript,
// the client events and preset interfaces and the preset Serializer). The
// chart core is a renderer and is not rebuilt: these types hold the values the chart sets and reads,
// their methods take any arguments and return the default, and nothing is drawn. Only the members the
// chart calls.
using System;
using System.Collections;

namespace Infragistics.Design.Chart { }
namespace Infragistics.UltraChart.Core.Annotate { }
namespace Infragistics.UltraChart.Core.Annotations { }
namespace Infragistics.UltraChart.Core.Context { }
namespace Infragistics.UltraChart.Core.Culture { }
namespace Infragistics.UltraChart.Core.Graphics { }
namespace Infragistics.UltraChart.Core.Render { }
namespace Infragistics.UltraChart.Core.Style { }
namespace Infragistics.UltraChart.Core.Style.Enums { }
namespace Infragistics.UltraChart.Core.Styles { }
namespace Infragistics.UltraChart.Core.Util.Sampling { }
namespace Infragistics.UltraChart.Data.Events { }
namespace Infragistics.UltraChart.Data.HierarchicalProcessing { }
namespace Infragistics.UltraChart.Data.Processing { }
namespace Infragistics.UltraChart.Data.Selections { }
namespace Infragistics.UltraChart.Data.Serialization { }
namespace Infragistics.UltraChart.Data.Services { }
namespace Infragistics.UltraChart.Data.Services.Renderer { }
namespace Infragistics.UltraChart.Data.Util { }
namespace Infragistics.UltraChart.Design { }
namespace Infragistics.UltraChart.Mapping { }
namespace Infragistics.UltraChart.Render.CrossPlatform { }
namespace Infragistics.UltraChart.RenderCore { }
namespace Infragistics.UltraChart.Resources.Serialization { }
namespace Infragistics.UltraChart.Serialization { }
namespace Infragistics.UltraChart.Services.Web { }
namespace Infragistics.UltraChart.Shared.Providers { }
namespace Infragistics.UltraChart.Shared.Rendering { }
namespace Infragistics.UltraChart.Shared.Serialization { }
namespace Infragistics.UltraChart.Shared.Styles.LineStyles { }
namespace Infragistics.WebUI.Base { }
namespace Infragistics.WebUI.Shared.Licensing { }
namespace Infragistics.WebUI.Shared.Serialization { }
namespace Infragistics.WebUI.UltraWebChart.InternalWeb { }
namespace Infragistics.WebUI.UltraWebChart.Persistence { }
namespace Infragistics.WebUI.Util { }
namespace InfragisticsWebUI.ChartLayout { }

namespace Infragistics.UltraChart.Core
{
    public class ChartCore
    {
        public ChartCore() { }
        public ChartCore(object a0) { }
        public object BaseScene { get; set; }
        public Infragistics.UltraChart.Resources.IChartComponent ChartComponent { get; set; }
        public Infragistics.UltraChart.Core.Primitives.ScrollBar ChartScrollBar { get; set; }
        public Infragistics.UltraChart.Shared.Styles.ChartType ChartType { get; set; }
        public string DataBindNotCalledMessage { get; set; }
        public bool Dirty { get; set; }
        public object DrawChart(params object[] args) { return default(object); }
        public bool DrawChartWeb(params object[] args) { return default(bool); }
        public System.Collections.Hashtable Environment { get; set; }
        public Infragistics.UltraChart.Core.Layers.AdornmentLayer GetAdornmentLayer(params object[] args) { return default(Infragistics.UltraChart.Core.Layers.AdornmentLayer); }
        public Infragistics.UltraChart.Core.Layers.BorderLayer GetBorderLayer(params object[] args) { return default(Infragistics.UltraChart.Core.Layers.BorderLayer); }
        public Infragistics.UltraChart.Shared.Events.ChartDataEventArgs GetChartInfoFromPrimitive(params object[] args) { return default(Infragistics.UltraChart.Shared.Events.ChartDataEventArgs); }
        public Infragistics.UltraChart.Core.Layers.ChartLayer GetChartLayer(params object[] args) { return default(Infragistics.UltraChart.Core.Layers.ChartLayer); }
        public Infragistics.UltraChart.Shared.Events.ChartDataEventArgs GetChartPrimitiveFromPoint(params object[] args) { return default(Infragistics.UltraChart.Shared.Events.ChartDataEventArgs); }
        public Infragistics.UltraChart.Shared.Styles.IChartData GetCurrentDataRef(params object[] args) { return default(Infragistics.UltraChart.Shared.Styles.IChartData); }
        public Infragistics.UltraChart.Core.Layers.TitleLayer GetTitleLayer(params object[] args) { return default(Infragistics.UltraChart.Core.Layers.TitleLayer); }
        public System.Drawing.Rectangle GridLayerBounds { get; set; }
        public object InitializeLayersAndLegendsForCompositeChart(params object[] args) { return default(object); }
        public object Invalidate(params object[] args) { return default(object); }
        public object Is3D { get; set; }
        public System.Collections.Hashtable LabelHash { get; set; }
        public System.Collections.Hashtable LayerHash { get; set; }
        public object ResetDemoData(params object[] args) { return default(object); }
        public object ResizeAllLayers(params object[] args) { return default(object); }
        public Infragistics.UltraChart.Core.IProvidePrimitives SceneGraph { get; set; }
        public System.Drawing.Rectangle ScrollGridLayerBounds { get; set; }
        public Infragistics.UltraChart.Core.IProvidePrimitives ScrollScene { get; set; }
        public int ScrollType { get; set; }
        public object SetSceneGraph(params object[] args) { return default(object); }
        public object SetSize(params object[] args) { return default(object); }
        public System.Drawing.Bitmap SkinImage { get; set; }
        public System.Drawing.Rectangle TitleLayerBounds { get; set; }
        public int newHeight { get; set; }
        public int newWidth { get; set; }
    }
    public interface IProvidePrimitives : IEnumerable
    {
    }
}

namespace Infragistics.UltraChart.Core.Layers
{
    public class AdornmentLayer
    {
    }
    public class Axis
    {
        public string Path { get; set; }
    }
    public class BorderLayer
    {
        public Infragistics.UltraChart.Shared.Styles.ImageFitStyle BackgroundImageStyle { get; set; }
        public System.Drawing.Color GetBackgroundColor(params object[] args) { return default(System.Drawing.Color); }
        public object SetBackgroundColor(params object[] args) { return default(object); }
        public object SetBackgroundImage(params object[] args) { return default(object); }
    }
    public class ChartLayer
    {
        public System.Collections.Hashtable Grid { get; set; }
    }
    public class TitleLayer
    {
    }
    public class TooltipLayer
    {
        public static string DoMultiValueLabellingForFunnelChartsTooltips(params object[] args) { return default(string); }
        public static string DoMultiValueLabellingForPieChartsToolTips(params object[] args) { return default(string); }
        public static string GetTooltip(params object[] args) { return default(string); }
    }
}

namespace Infragistics.UltraChart.Core.Primitives
{
    public class Box : Primitive
    {
    }
    public class DataPoint : Primitive
    {
    }
    public enum PCaps { HitTest, Tooltip }
    public class Primitive
    {
        public Infragistics.UltraChart.Core.Primitives.PCaps Caps { get; set; }
        public Infragistics.UltraChart.Shared.Styles.ChartType Chart { get; set; }
        public int Column { get; set; }
        public Infragistics.UltraChart.Shared.Styles.ILayer Layer { get; set; }
        public string Path { get; set; }
        public int Row { get; set; }
        public System.Collections.Hashtable Tags { get; set; }
        public object Value { get; set; }
    }
    public class ScrollBar
    {
    }
    public class Text : Primitive
    {
        public object GetTextString(params object[] args) { return default(object); }
        public System.Drawing.Point RotationOrigin { get; set; }
        public System.Drawing.Rectangle bounds { get; set; }
        public Infragistics.UltraChart.Shared.Styles.LabelStyle labelStyle { get; set; }
    }
}

namespace Infragistics.UltraChart.Core.Util
{
    public class LabelFormatter
    {
        public static string replaceKeywords(params object[] args) { return default(string); }
    }
    public class Matrix3D
    {
        public object scale(params object[] args) { return default(object); }
        public object unit(params object[] args) { return default(object); }
    }
    public class Platform
    {
        public static System.Drawing.SizeF GetLabelSizePixels(params object[] args) { return default(System.Drawing.SizeF); }
        public static System.Drawing.SizeF GetStringSizePixels(params object[] args) { return default(System.Drawing.SizeF); }
    }
}

namespace Infragistics.UltraChart.Data.Series
{
    public class SeriesCollection : Infragistics.UltraChart.Resources.Appearance.ChartAppearance
    {
        public object RemoveDataViewEventHandlers(params object[] args) { return default(object); }
    }
}

namespace Infragistics.UltraChart.Render
{
    public class ChartRender
    {
        public ChartRender() { }
        public ChartRender(object a0) { }
        public object BackColor { get; set; }
        public object Dispose(params object[] args) { return default(object); }
        public Infragistics.UltraChart.Render.FlashContainer FlashContainer { get; set; }
        public System.Drawing.Bitmap GetImage(params object[] args) { return default(System.Drawing.Bitmap); }
        public object RenderChart(params object[] args) { return default(object); }
        public Infragistics.UltraChart.Render.SvgContainer SvgContainer { get; set; }
        public System.Drawing.Bitmap chartImage { get; set; }
        /// <summary>
        /// ChartDrawItem is never raised in this stub, because RenderChart returns at once, so
        /// handlers the chart attaches never run; the library's renderer raises it while it draws
        /// the chart's items.
        /// </summary>
        public event Infragistics.UltraChart.Shared.Events.ChartDrawItemEventHandler ChartDrawItem;
    }
    public class ChartRenderPDF
    {
        public ChartRenderPDF() { }
        public ChartRenderPDF(object a0) { }
        public object RenderChart(params object[] args) { return default(object); }
        /// <summary>
        /// As with ChartRender, this event is never raised here, so ChartDrawItem handlers attached
        /// for PDF output never run.
        /// </summary>
        public event Infragistics.UltraChart.Shared.Events.ChartDrawItemEventHandler ChartDrawItem;
    }
    public class FlashContainer
    {
        public object CloseFile(params object[] args) { return default(object); }
        public object CreateFile(params object[] args) { return default(object); }
    }
    public class SvgContainer
    {
        public object CloseFile(params object[] args) { return default(object); }
        public object CreateFile(params object[] args) { return default(object); }
        public bool ForceInlineSvg { get; set; }
        public Infragistics.UltraChart.Render.SvgContainer.HtmlTagAttributeValues GetAttributeValues(params object[] args) { return default(Infragistics.UltraChart.Render.SvgContainer.HtmlTagAttributeValues); }
        public class HtmlTagAttributeValues { public string HeightString { get; set; } public string WidthString { get; set; } public string StyleString { get; set; } }
    }
}

namespace Infragistics.UltraChart.Render.ActiveImage
{
    public class ActiveImageRender
    {
        public ActiveImageRender() { }
        public ActiveImageRender(object a0, object a1) { }
        public object RenderChart(params object[] args) { return default(object); }
    }
    public class CIMMap : ArrayList
    {
        /// <summary>
        /// This Clear is declared on CIMMap and can take zero arguments through its params form, so
        /// a call such as map.Clear() on a CIMMap-typed reference binds here rather than to
        /// ArrayList.Clear. It returns null and keeps every stored item, unlike ArrayList.Clear,
        /// which empties the list.
        /// </summary>
        public object Clear(params object[] args) { return default(object); }
        public object ClientSide { get; set; }
        /// <summary>
        /// This settable Count hides ArrayList.Count. Read through a CIMMap reference, it gives the
        /// value last assigned, 0 at first, however many items Add has stored. Read through an
        /// ArrayList reference, the same object reports its real item count.
        /// </summary>
        public int Count { get; set; }
        public System.Collections.ArrayList Listener { get; set; }
        public object ServerSide { get; set; }
        public object setAttribute(params object[] args) { return default(object); }
        public object setEnginePrefix(params object[] args) { return default(object); }
        public object setPVCEventMask(params object[] args) { return default(object); }
    }
    public class CIMShape
    {
        public object Value { get; set; }
    }
}

namespace Infragistics.UltraChart.Resources
{
    public class DefaultConstants
    {
        /// <summary>
        /// Unless something assigns it, this gives Size.Empty, which is 0 by 0, so a chart sized
        /// from it has no area. The library's default chart size is a nonzero constant.
        /// </summary>
        public static System.Drawing.Size D_ChartSize { get; set; }
        public static System.Drawing.Color D_TitleLayerBackgroundColor { get; set; }
    }
    public class SR
    {
        public static string GetString(params object[] args) { return default(string); }
    }
    public class XmlPersist
    {
        public static object Persist(params object[] args) { return default(object); }
        public static object UnPersist(params object[] args) { return default(object); }
    }
}

namespace Infragistics.UltraChart.Resources.Appearance
{
    public class AnnotationsAppearance : ChartAppearance
    {
        public AnnotationsAppearance() { }
        public AnnotationsAppearance(object a0) { }
        public System.Collections.ArrayList Annotations { get; set; }
        public bool Visible { get; set; }
    }
    public class AreaChartAppearance : ChartTypeAppearance
    {
        public AreaChartAppearance() { }
        public AreaChartAppearance(object a0) { }
    }
    public class ArrayToChartAdapter
    {
        public ArrayToChartAdapter() { }
        public ArrayToChartAdapter(object a0) { }
    }
    public class AxisAppearance : ChartAppearance
    {
        public Infragistics.UltraChart.Resources.Appearance.AxisLabelAppearance Labels { get; set; }
        public bool Visible { get; set; }
    }
    public class AxisLabelAppearance
    {
        public System.Drawing.Font Font { get; set; }
        public string ItemFormatString { get; set; }
        public Infragistics.UltraChart.Shared.Styles.TextOrientation Orientation { get; set; }
        public bool Visible { get; set; }
    }
    public class BarChart3DAppearance : ChartTypeAppearance
    {
        public BarChart3DAppearance() { }
        public BarChart3DAppearance(object a0) { }
    }
    public class BarChartAppearance : ChartTypeAppearance
    {
        public BarChartAppearance() { }
        public BarChartAppearance(object a0) { }
    }
    public class BorderAppearance : ChartAppearance
    {
        public BorderAppearance() { }
        public BorderAppearance(object a0) { }
        public System.Drawing.Color Color { get; set; }
        public int CornerRadius { get; set; }
        public int Thickness { get; set; }
    }
    public class BoxChartAppearance : ChartTypeAppearance
    {
        public BoxChartAppearance() { }
        public BoxChartAppearance(object a0) { }
        public object Reset(params object[] args) { return default(object); }
    }
    public class BubbleChartAppearance : ChartTypeAppearance
    {
        public BubbleChartAppearance() { }
        public BubbleChartAppearance(object a0) { }
    }
    public class CandleChartAppearance : ChartTypeAppearance
    {
        public CandleChartAppearance() { }
        public CandleChartAppearance(object a0) { }
    }
    public class ChartAppearance
    {
        public Infragistics.UltraChart.Resources.Appearance.AxisLabelAppearance Labels { get; set; }
        public int LineThickness { get; set; }
        public Infragistics.UltraChart.Resources.Appearance.ScrollScaleAppearance ScrollScale { get; set; }
        public void SetComponent(params object[] args) { }
        public bool ShouldSerialize(params object[] args) { return default(bool); }
        public bool Visible { get; set; }
    }
    public enum ChartAppearanceTypes { Area, AxisX, AxisY, AxisX2, AxisY2, AxisZ, AxisZ2, Bar, Border, Bubble, Color, Column3D, Bar3D, Column, Data, HeatMap, Legend, Line, Pie, Radar, Scatter, TitleBottom, TitleLeft, TitleRight, TitleTop, Tooltip, Candle, View3D, Axis, Stack, Doughnut, Spline, SplineArea, ColumnLine, ScatterLine, Skin, Annotations, Effects, Override, Gantt, Section508, Polar, Empty, Pareto, Series, Composite, BoxChart, Probability, Point3D, Funnel, Funnel3D, Pyramid, Pyramid3D, Cone3D, SplineArea3D, Spline3D, Histogram, TreeMap }
    public class ChartGridAppearance : ChartAppearance
    {
        public ChartGridAppearance() { }
        public ChartGridAppearance(object a0) { }
        public object Reset(params object[] args) { return default(object); }
        public Infragistics.UltraChart.Resources.Appearance.AxisAppearance X { get; set; }
        public Infragistics.UltraChart.Resources.Appearance.AxisAppearance X2 { get; set; }
        public Infragistics.UltraChart.Resources.Appearance.AxisAppearance Y { get; set; }
        public Infragistics.UltraChart.Resources.Appearance.AxisAppearance Y2 { get; set; }
        public Infragistics.UltraChart.Resources.Appearance.AxisAppearance Z { get; set; }
        public Infragistics.UltraChart.Resources.Appearance.AxisAppearance Z2 { get; set; }
    }
    public class ChartTypeAppearance : ChartAppearance
    {
        public class ChartTypeAppearanceConverter : System.ComponentModel.ExpandableObjectConverter { }
    }
    public class ColorAppearance : ChartAppearance
    {
        public ColorAppearance() { }
        public ColorAppearance(object a0) { }
        public Infragistics.UltraChart.Resources.Appearance.SkinAppearance Skin { get; set; }
    }
    public class ColumnChart3DAppearance : ChartTypeAppearance
    {
        public ColumnChart3DAppearance() { }
        public ColumnChart3DAppearance(object a0) { }
    }
    public class ColumnChartAppearance : ChartTypeAppearance
    {
        public ColumnChartAppearance() { }
        public ColumnChartAppearance(object a0) { }
    }
    public class ColumnLineChartAppearance : ChartTypeAppearance
    {
        public ColumnLineChartAppearance() { }
        public ColumnLineChartAppearance(object a0) { }
    }
    public class CompositeChartAppearance : ChartTypeAppearance
    {
        public CompositeChartAppearance() { }
        public CompositeChartAppearance(object a0) { }
        public object Reset(params object[] args) { return default(object); }
        public Infragistics.UltraChart.Data.Series.SeriesCollection Series { get; set; }
    }
    public class Cone3DAppearance : ChartTypeAppearance
    {
        public Cone3DAppearance() { }
        public Cone3DAppearance(object a0) { }
        public object Reset(params object[] args) { return default(object); }
    }
    public class DataAppearance : ChartAppearance
    {
        public DataAppearance() { }
        public DataAppearance(object a0) { }
        public object DataBind(params object[] args) { return default(object); }
        public string DataMember { get; set; }
        public object DataSource { get; set; }
        public Infragistics.UltraChart.Resources.Appearance.EmptyAppearance EmptyStyle { get; set; }
        public object RemoveTableEventHandlers(params object[] args) { return default(object); }
        public object SetDirty(params object[] args) { return default(object); }
    }
    public class DoughnutChartAppearance : ChartTypeAppearance
    {
        public DoughnutChartAppearance() { }
        public DoughnutChartAppearance(object a0) { }
    }
    public class DrillDownAppearance : ChartAppearance
    {
        public DrillDownAppearance() { }
        public DrillDownAppearance(object a0) { }
    }
    public class EffectsAppearance : ChartAppearance
    {
        public EffectsAppearance() { }
        public EffectsAppearance(object a0) { }
        public System.Collections.ArrayList Effects { get; set; }
        public bool Enabled { get; set; }
    }
    public class EmptyAppearance : ChartAppearance
    {
    }
    public class Funnel3DAppearance : ChartTypeAppearance
    {
        public Funnel3DAppearance() { }
        public Funnel3DAppearance(object a0) { }
        public object Reset(params object[] args) { return default(object); }
    }
    public class FunnelChartAppearance : ChartTypeAppearance
    {
        public FunnelChartAppearance() { }
        public FunnelChartAppearance(object a0) { }
        public object Reset(params object[] args) { return default(object); }
    }
    public class GanttChartAppearance : ChartTypeAppearance
    {
        public GanttChartAppearance() { }
        public GanttChartAppearance(object a0) { }
    }
    public class HeatMapChartAppearance : ChartTypeAppearance
    {
        public HeatMapChartAppearance() { }
        public HeatMapChartAppearance(object a0) { }
    }
    public class HistogramChartAppearance : ChartTypeAppearance
    {
        public HistogramChartAppearance() { }
        public HistogramChartAppearance(object a0) { }
    }
    public class LegendAppearance : ChartAppearance
    {
        public LegendAppearance() { }
        public LegendAppearance(object a0) { }
    }
    public class LineChartAppearance : ChartTypeAppearance
    {
        public LineChartAppearance() { }
        public LineChartAppearance(object a0) { }
    }
    public class NormalChartAppearance : ChartTypeAppearance
    {
    }
    public class OverrideAppearance : ChartAppearance
    {
        public OverrideAppearance() { }
        public OverrideAppearance(object a0) { }
        public bool Enabled { get; set; }
        public System.Collections.ArrayList Overrides { get; set; }
    }
    public class ParetoChartAppearance : ChartTypeAppearance
    {
        public ParetoChartAppearance() { }
        public ParetoChartAppearance(object a0) { }
        public object Reset(params object[] args) { return default(object); }
    }
    public class PieChartAppearance : ChartTypeAppearance
    {
        public PieChartAppearance() { }
        public PieChartAppearance(object a0) { }
    }
    public class PointChart3DAppearance : ChartTypeAppearance
    {
        public PointChart3DAppearance() { }
        public PointChart3DAppearance(object a0) { }
        public object Reset(params object[] args) { return default(object); }
    }
    public class PolarChartAppearance : ChartTypeAppearance
    {
        public PolarChartAppearance() { }
        public PolarChartAppearance(object a0) { }
        public object Reset(params object[] args) { return default(object); }
    }
    public class ProbabilityChartAppearance : ChartTypeAppearance
    {
        public ProbabilityChartAppearance() { }
        public ProbabilityChartAppearance(object a0) { }
        public object Reset(params object[] args) { return default(object); }
    }
    public class Pyramid3DAppearance : ChartTypeAppearance
    {
        public Pyramid3DAppearance() { }
        public Pyramid3DAppearance(object a0) { }
        public object Reset(params object[] args) { return default(object); }
    }
    public class PyramidChartAppearance : ChartTypeAppearance
    {
        public PyramidChartAppearance() { }
        public PyramidChartAppearance(object a0) { }
        public object Reset(params object[] args) { return default(object); }
    }
    public class RadarChartAppearance : ChartTypeAppearance
    {
        public RadarChartAppearance() { }
        public RadarChartAppearance(object a0) { }
    }
    public class ScatterChartAppearance : ChartTypeAppearance
    {
        public ScatterChartAppearance() { }
        public ScatterChartAppearance(object a0) { }
    }
    public class ScatterLineAppearance : ChartTypeAppearance
    {
        public ScatterLineAppearance() { }
        public ScatterLineAppearance(object a0) { }
    }
    public class ScrollScaleAppearance
    {
        public int Width { get; set; }
    }
    public class Section508ImageAppearance
    {
        public string AltAttribute { get; set; }
        public object DescriptionLinkTag { get; set; }
        public object LongDescAttribute { get; set; }
        public string ScrollImageAltAttribute { get; set; }
        public object TitleAttribute { get; set; }
    }
    public class Section508MiscAppearance : ChartAppearance
    {
        public object CrossHairHorizontalAltAttribute { get; set; }
        public object CrossHairVerticalAltAttribute { get; set; }
    }
    public class Section508WebAppearance : ChartAppearance
    {
        public Infragistics.UltraChart.Resources.Appearance.Section508ImageAppearance ChartImage { get; set; }
        public Infragistics.UltraChart.Resources.Appearance.Section508MiscAppearance ChartMisc { get; set; }
        public object Reset(params object[] args) { return default(object); }
    }
    public class SkinAppearance : ChartAppearance
    {
    }
    public class SplineAreaChart3DAppearance : ChartTypeAppearance
    {
        public SplineAreaChart3DAppearance() { }
        public SplineAreaChart3DAppearance(object a0) { }
        public object Reset(params object[] args) { return default(object); }
    }
    public class SplineAreaChartAppearance : ChartTypeAppearance
    {
        public SplineAreaChartAppearance() { }
        public SplineAreaChartAppearance(object a0) { }
    }
    public class SplineChart3DAppearance : ChartTypeAppearance
    {
        public SplineChart3DAppearance() { }
        public SplineChart3DAppearance(object a0) { }
        public object Reset(params object[] args) { return default(object); }
    }
    public class SplineChartAppearance : ChartTypeAppearance
    {
        public SplineChartAppearance() { }
        public SplineChartAppearance(object a0) { }
    }
    public class StackAppearance : ChartAppearance
    {
        public StackAppearance() { }
        public StackAppearance(object a0) { }
    }
    public class TitleAppearance : ChartAppearance
    {
        public TitleAppearance() { }
        public TitleAppearance(object a0, object a1, object a2) { }
        public object SetTitleLocation(params object[] args) { return default(object); }
    }
    public class TreeMapChartAppearance : ChartTypeAppearance
    {
        public TreeMapChartAppearance() { }
        public TreeMapChartAppearance(object a0) { }
        public object Reset(params object[] args) { return default(object); }
    }
    public class View3DAppearance : ChartAppearance
    {
        public View3DAppearance() { }
        public View3DAppearance(object a0) { }
    }
    public class WebDeploymentScenario
    {
        public WebDeploymentScenario() { }
        public WebDeploymentScenario(object a0) { }
        public string FilePath { get; set; }
        public string FilePathResolved1 { get; set; }
        public string FilePathResolved2 { get; set; }
        public System.Drawing.Imaging.ImageFormat ImageType { get; set; }
        public string ImageURLResolved1 { get; set; }
        public object ImageURLResolved2 { get; set; }
        public Infragistics.UltraChart.Shared.Styles.RenderingType RenderingType { get; set; }
        public object Reset(params object[] args) { return default(object); }
        public Infragistics.UltraChart.Shared.Styles.ImageDeploymentScenario Scenario { get; set; }
        public bool ShouldSerialize(params object[] args) { return default(bool); }
        public object UpdateCircularFilenames(params object[] args) { return default(object); }
    }
    public class WebEventAppearance : ChartAppearance
    {
        public string ClientOnChartScroll { get; set; }
        public string ClientOnCrosshairMove { get; set; }
        public string ClientOnDrilledDown { get; set; }
        public string ClientOnHideCrosshair { get; set; }
        public string ClientOnHideTooltip { get; set; }
        public string ClientOnMouseClick { get; set; }
        public string ClientOnMouseOut { get; set; }
        public string ClientOnMouseOver { get; set; }
        public string ClientOnShowCrosshair { get; set; }
        public string ClientOnShowTooltip { get; set; }
        public object Reset(params object[] args) { return default(object); }
    }
    public class WebTooltipAppearance : ChartAppearance
    {
        public WebTooltipAppearance() { }
        public WebTooltipAppearance(object a0) { }
        public Infragistics.UltraChart.Shared.Styles.TooltipDisplay Display { get; set; }
        public object EnableFadingEffect { get; set; }
        public Infragistics.UltraChart.Shared.Styles.TooltipStyle Format { get; set; }
        public string FormatString { get; set; }
        public object Overflow { get; set; }
    }
}

namespace Infragistics.UltraChart.Shared.Events
{
    public delegate void ChartDataClickedEventHandler(object sender, ChartDataEventArgs e);
    public class ChartDataEventArgs
    {
        public ChartDataEventArgs() { }
        public ChartDataEventArgs(object a0, object a1, object a2, object a3, object a4, object a5) { }
        public string ColumnLabel { get; set; }
        public string RowLabel { get; set; }
    }
    public class ChartDataInvalidEventArgs
    {
        public string Text { get; set; }
    }
    public delegate void ChartDataInvalidEventHandler(object sender, ChartDataInvalidEventArgs e);
    public delegate void ChartDrawItemEventHandler(object sender, EventArgs e);
    public delegate void ChartTypeChangedEventHandler(object sender, EventArgs e);
    public class FillSceneGraphEventArgs
    {
    }
    public delegate void FillSceneGraphEventHandler(object sender, FillSceneGraphEventArgs e);
    public class InterpolateValuesEventArgs
    {
    }
    public delegate void InterpolateValuesEventHandler(object sender, InterpolateValuesEventArgs e);
    public delegate void InvalidDataEventHandler(object sender, string info);
}

namespace Infragistics.UltraChart.Shared.Exceptions
{
    public class PathInvalidException : Exception
    {
    }
}

namespace Infragistics.UltraChart.Shared.Styles
{
    public class CIMEventDelegate
    {
        /// <summary>
        /// These five codes are auto-properties that stay at 0 unless set, so they compare equal to
        /// one another and any mask built from them stays 0. In the library they are distinct event
        /// codes.
        /// </summary>
        public static int DRILLED_DOWN { get; set; }
        public static int MOUSE_CLICKED { get; set; }
        public static int MOUSE_DOUBLECLICKED { get; set; }
        public static int MOUSE_OUT { get; set; }
        public static int MOUSE_OVER { get; set; }
    }
    public class CIMTooltip
    {
        public CIMTooltip() { }
        public CIMTooltip(object a0) { }
        public object getStyle(params object[] args) { return default(object); }
    }
    public enum ChartType { TreeMapChart, Histogram, ColumnChart, BarChart, AreaChart, LineChart, PieChart, BubbleChart, ScatterChart, HeatMapChart, BarChart3D, ColumnChart3D, AreaChart3D, LineChart3D, HeatMapChart3D, PieChart3D, CandleChart, StackBarChart, StackColumnChart, Stack3DColumnChart, Stack3DBarChart, RadarChart, DoughnutChart, SplineChart, SplineAreaChart, ColumnLineChart, ScatterLineChart, StepLineChart, StepAreaChart, GanttChart, PolarChart, ParetoChart, StackAreaChart, StackLineChart, StackSplineChart, StackSplineAreaChart, Composite, DoughnutChart3D, CylinderStackColumnChart3D, CylinderStackBarChart3D, CylinderColumnChart3D, CylinderBarChart3D, BoxChart, ProbabilityChart, PointChart3D, BubbleChart3D, FunnelChart, FunnelChart3D, PyramidChart, PyramidChart3D, ConeChart3D, SplineChart3D, SplineAreaChart3D, HistogramChart, CompositeChart, SplineArea3D }
    public enum DataType { None }
    public interface IChartData
    {
        object GetColumnCount(params object[] args);
        object GetRowCount(params object[] args);
    }
    public interface ILayer
    {
        Infragistics.UltraChart.Resources.IChartComponent ChartComponent { get; set; }
        Infragistics.UltraChart.Core.ChartCore ChartCore { get; set; }
        string LayerID { get; set; }
    }
    public enum ImageDeploymentScenario { FileSystem, Session }
    public enum ImageFitStyle { StretchedFit }
    public class ImageStoreException : Exception
    {
        public ImageStoreException() { }
        public ImageStoreException(object a0, object a1) { }
    }
    public class LabelStyle
    {
        public float Dx { get; set; }
        public float Dy { get; set; }
        public System.Drawing.Font Font { get; set; }
        public Infragistics.UltraChart.Shared.Styles.TextOrientation Orientation { get; set; }
        public int RotationAngle { get; set; }
    }
    public enum RenderingType { Svg, Flash, Image }
    public enum TextOrientation { Custom, Horizontal, VerticalLeftFacing, VerticalRightFacing }
    public enum TitleLocation { Top, Left, Right, Bottom }
    public enum TitlePosition { Bottom, Left, Right, Top }
    public enum TooltipDisplay { None, MouseMove, MouseClick }
    public enum TooltipStyle { None }
    public class WebTooltipDisplay
    {
        public const TooltipDisplay None = TooltipDisplay.None;
    }
}

namespace Infragistics.WebUI.Design
{
    public interface IProvideDesignTimeHtml
    {
    }
}

namespace Infragistics.WebUI.Shared
{
    public class PublicAssemblyInfo
    {
        public const string InfragisticsAssemblyWebChartDesign = "Fensarix.WebUI.UltraChart.Design";
    }
}

namespace Infragistics.WebUI.UltraWebChart
{
    public delegate Infragistics.UltraChart.Shared.Styles.ChartType ChartTypeAccessor();
}

namespace Infragistics.WebUI.UltraWebChart.WebChartHelper
{
    public class UltraWebChartDVS
    {
        public object DigAndGetProperty(params object[] args) { return default(object); }
        public object DigAndSetProperty(params object[] args) { return default(object); }
        public object GetChangesSinceLastSnapshot(params object[] args) { return default(object); }
        public object LoadViewState(params object[] args) { return default(object); }
        public object TakeSnapshotOfState(params object[] args) { return default(object); }
    }
}

