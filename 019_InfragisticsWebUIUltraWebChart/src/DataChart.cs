namespace Infragistics.WebUI.UltraWebChart
{
	using System;
	using Infragistics.Shared;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Text;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Drawing.Design;
    using System.Drawing.Imaging;
	using System.Security.Permissions;
    using Infragistics.UltraChart.Resources;
    using Infragistics.UltraChart.Resources.Appearance;
    using Infragistics.UltraChart.Shared;
    using Infragistics.UltraChart.Data;
    using Infragistics.UltraChart.Core;
    using Infragistics.UltraChart.Data.Events;
    using Infragistics.UltraChart.Core.Events;
    using Infragistics.UltraChart.Core.Layers;
    using Infragistics.UltraChart.Core.Primitives;
    using Chart2DAppearance = Infragistics.UltraChart.Resources.Appearance.NormalChartAppearance;
    using Infragistics.UltraChart.Shared.Events;
    using Infragistics.UltraChart.Shared.Styles;
    using Infragistics.UltraChart.Core.Util;
    using Infragistics.UltraChart.Core.Annotations;
    using Infragistics.UltraChart.Core.Render;
    using Infragistics.UltraChart.Render;
    using Infragistics.WebUI.Design;
    using Infragistics.WebUI.Shared;
    using Infragistics.WebUI.Util.Serialization;
    using DataType = Infragistics.UltraChart.Shared.Styles.DataType;

    /// <summary>
    /// Class compoent that represents the chart.
    /// </summary>
	[Browsable(true),
	DefaultProperty("ChartType"),
    ToolboxData("<{0}:UltraChart runat=server></{0}:UltraChart>"),
	DefaultEvent("ChartDataClicked"),
    LicenseProvider(typeof(UltraLicenseProvider)), 
    Designer("Infragistics.UltraChart.Design.UltraWebChartDesigner, " + AssemblyRef.ChartDesignDll),
    IntellisenseTargetNamespace("http://schemas.vendor.example/ASPNET/WebControls/WebChart"),    
    ToolboxBitmap(typeof(UltraChart)),
    UltraLicense("UltraWebChart")]
	public partial class UltraChart : DataBoundControl, IChartComponent, IPostBackEventHandler, IGetClientSideEvents, IProvideDesignTimeHtml, ISupportPresetSerialization, IUltraLicensedComponent
	{
        
        #region Properties

        #region SplineChart3D
        /// <summary>
        /// [Obsolete("This property is deprecated. Please set/get the SplineChart3D property")]
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeSplineChart3D()
        {
            return this.SplineChart3D.ShouldSerialize();
        }

        /// <summary>
        /// Shall be obsoleted
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void ResetSplineChart3D()
        {
            this.SplineChart3D.Reset();
        }
        #endregion // SplineChart3D

        #region TreeMapChart
        /// <summary>
        /// Returns/Sets Tree Map Chart Appearance properties
        /// </summary>
        [LocalizedCategory("Win_SR_1"),
        LocalizedDescription("SR_20061_TreeMap"),
        PersistenceMode(PersistenceMode.InnerProperty),
        TypeConverter(typeof(ExpandableObjectConverter)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeMapChartAppearance TreeMapChart
        {
            get
            {
                // Each chart type's appearance lives in one slot of chartTypeAppearance, indexed
                // by the ChartType enum value, and the getter casts the slot to the tree-map type.
                return (TreeMapChartAppearance)this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.TreeMapChart];
            }
            set
            {
                // Assigning null restores a fresh default appearance, so the getter never returns
                // null after a set.
                if (value == null)
                    value = new TreeMapChartAppearance(this);
                this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.TreeMapChart] = value;
                // The new appearance is bound back to this chart, so later changes to it can reach
                // the owner.
                this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.TreeMapChart].SetComponent(this);

                ((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
            }
        }


        /// <summary>
        /// [Obsolete("This property is deprecated. Please set/get the TreeMapChart property")]
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeTreeMapChart()
        {
            // Lets the designer leave the tree-map block out of the markup while it still holds
            // its defaults.
            return this.TreeMapChart.ShouldSerialize();
        }

        /// <summary>
        /// Shall be obsoleted
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetTreeMapChart()
        {
            this.TreeMapChart.Reset();
        }
        #endregion // TreeMapChart

        #region HistogramChart
        /// <summary>
        /// Returns/Sets HistogramChart Appearance properties
        /// </summary>
        [LocalizedCategory("Web_SR_1"),
        LocalizedDescription("Web_SR_Histogram"),
        PersistenceMode(PersistenceMode.InnerProperty),
        TypeConverter(typeof(ExpandableObjectConverter)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public HistogramChartAppearance HistogramChart
        {
            get
            {
                // Reads the Histogram slot of the same per-type array that the tree-map property
                // uses.
                return (HistogramChartAppearance)this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.Histogram];
            }
            set
            {
                // Same null rule as the tree-map setter: a null value is replaced with a default
                // appearance bound to this chart.
                if (value == null)
                    value = new HistogramChartAppearance(this);
                this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.Histogram] = value;
                this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.Histogram].SetComponent(this);
                ((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
            }
        }


        /// <summary>
        /// [Obsolete("This property is deprecated. Please set/get the HistogramChart property")]
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeHistogramChart()
        {
            return this.HistogramChart.ShouldSerialize();
        }

        /// <summary>
        /// Shall be obsoleted
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetHistogramChart()
        {
            // Assigns null instead of resetting in place, which through the setter installs a new
            // default appearance and invalidates the layer cache.
            this.HistogramChart = null;
        }


        #endregion //HistogramChart



        /// <summary>
        /// Return/Sets System.Drawing.Drawing2D.SmoothingMode which specifies whether lines, curves, and the edges of filled areas use smoothing (also called antialiasing). Must be set to ON or OFF.
        /// </summary>
        [DefaultValue(System.Drawing.Drawing2D.SmoothingMode.AntiAlias),
        LocalizedCategory("Web_SR_1"),
        LocalizedDescription("Web_SR_67")]
        public virtual System.Drawing.Drawing2D.SmoothingMode SmoothingMode
        {
            get
            {
                return _SmoothingMode;
            }
            set
            {
                _SmoothingMode = value;
                // The layers are invalidated so the next render applies the new smoothing mode.
                InvalidateLayers();
            }
        }

        /// <summary>
        /// Renders the chart and produces output that is suitable for clean and crisp rendering into a PDF. 
        /// </summary>
        /// <param name="g">Graphics context to process the PDF compatible output.</param>
        public void RenderPdfFriendlyGraphics(System.Drawing.Graphics g)
        {
            // Only Unit.Value is read and then truncated, so the unit type is ignored; a width of
            // 300.7 gives 300 pixels.
            int width = (int) this.Width.Value;
            int height = (int) this.Height.Value;

            // Passes the control's own size to the overload that takes an explicit size.
            RenderPdfFriendlyGraphics(g, width, height);
        }

        /// <summary>
        /// Renders the chart and produces output that is suitable for clean and crisp rendering into a PDF. 
        /// </summary>
        /// <param name="g">Graphics context to process the PDF compatible output.</param>
        /// <param name="width">Requested width of the chart to be rendered.</param>
        /// <param name="height">Requested height of the chart to be rendered.</param>
        public void RenderPdfFriendlyGraphics(System.Drawing.Graphics g, int width, int height)
        {            
            // Order matters: the size is set before drawing so the scene graph is laid out for
            // these dimensions, and the scene graph is drawn before the PDF renderer walks it.
            this.ChartCore.SetSize(width, height);
            this.ChartCore.DrawChart();
            // Draws from the scene graph into the caller's Graphics rather than rasterizing to an
            // image.
            this.renderPDF.RenderChart(this.ChartCore.SceneGraph,width, height, g);
        }
#endregion // Properties

        private static Random randomizer = new Random();
        private static object _LockableStaticObject = new object();

        /// <summary>
        /// Attribute which determines the type of TextRenderingHint to be used when there is need for text render hinting.
        /// </summary>
        [DefaultValue(typeof(System.Drawing.Text.TextRenderingHint), "SystemDefault"),
        LocalizedDescription("Web_SR_68"),
        LocalizedCategory("Web_SR_1")]
        public virtual TextRenderingHint TextRenderingHint
        {
            get
            {
                return _TextRenderingHint;
            }
            set
            {
                // Unlike SmoothingMode, this setter does not invalidate the layers.
                _TextRenderingHint = value;
            }
        }
	}

    /// <summary>
    /// Provides info regarding locations of the design time assemblies.
    /// </summary>
    [Browsable(false),
    EditorBrowsable(EditorBrowsableState.Never)]
    public class DesignUtil
    {
        
        public static Type GetResourcesAppearancePlaceHolderType()
        {
            // The designer gets this type through a method call, so a reference to the
            // Resources.Appearance namespace exists without naming its internal class.
            return typeof(Infragistics.UltraChart.Resources.Appearance._PlaceHolder);
        }

        public static Type GetDataPlaceHolderType()
        {
            // Same purpose as the appearance placeholder, but for the Data namespace.
            return typeof(Infragistics.UltraChart.Data._PlaceHolder);
        }
    }
}

namespace Infragistics.UltraChart.Resources.Appearance
{
    using System.ComponentModel;
    using System.Web.UI;

    /// <summary>
    /// Hidden from the toolbox, the property browser and IntelliSense so that it never appears as a
    /// usable control.
    /// </summary>
    [ToolboxItem(false)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class _PlaceHolder : Control
    {
    }
}

namespace Infragistics.UltraChart.Data
{
    using System.ComponentModel;
    using System.Web.UI;

    [ToolboxItem(false)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class _PlaceHolder : Control
    {
    }
}
