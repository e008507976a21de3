using System;
using Infragistics.Shared;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Interactions;
using Infragistics.Win.DataVisualization;
using Infragistics.Win.DataVisualization.Design;
using Infragistics.Portable.Charts.VisualData;
namespace Infragistics.Win.DataVisualization
{
    // The chart is a thin wrapper that keeps a XamDataChart instance. Every property shown here
    // either forwards to that instance or keeps a Windows Forms–side copy, such as a
    // System.Drawing brush or a BrushCollection wrapper, that is pushed into it. Design-time
    // serialization runs through the ShouldSerialize and Reset pairs below.
    [UltraLicenseAttribute("UltraDataChart")]
    [LicenseProvider(typeof(UltraLicenseProvider))]
    [ToolboxItem(true)]
    [ToolboxBitmapAttribute(typeof(Infragistics.Win.DataVisualization.UltraDataChart), "ToolboxBitmaps.CLR4.UltraDataChart.png")]
    [DefaultProperty("Series")]
    [Designer("Infragistics.Win.DataVisualization.DataChart.Design.UltraDataChartDesigner, Fensarix.Win.v15.2.Design, Version=15.2.20152.2023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(IDesigner))]

    #region Documentation

    //
    //-------------------------------------------------------------------------
    // Summary description for UltraDataChart.
    //
    // <summary>
    // UltraChart WindowsForms component.
    // </summary>
    //
    // <remarks>
    //
    // <p>
    // <b>UltraDataChart</b> is the WindowsForms Charting component.
    // UltraCharts can be used to visualize 1 or more data sources, and also 
    // offers ways of customizing the look-and-feel of every visual element of the chart.
    // </p>
    //
    // <p>
    // <b>Structure: </b>
    // The main structure of the chart is defined by the collections at the root
    // of the chart. The main collections are: <see cref="Axes">Axes</see>. These
    // represent Axis names that Series can bind to.
    // </p>
    //
    // <p>
    // <b>Series: </b>
    // UltraCharts can visualize a collection of series that are set on the control
    // in the <see cref="Series">Series</see> property.
    // Series are <i>always</i> necessary to draw anything on the chart, and bind to
    // other collections such as <see cref="Axis">Axes</see>. Series also bind to their own
    // versions of these collections to define custom look-and-feel.
    // </p>
    // 
    // <p class="body">
    // <b>Brushing and Outlining:</b>
    // <br/>
    // You can customize the fill brushes and outlines used for each series via the colors
    // defined in the brushes and outlines collections.
    // <i>Brushes</i> are used to
    // define a series' solid fill (such a Column or Bar). <i>Outlines</i> are used to
    // define series' stroke colors, such as the lines on a Line series.
    // <i>MarkerBrushes</i> and <i>MarkerOutlines</i> provide similar functionality but for
    // series marker bullets, such as on Line series.
    // </p>
    //
    // <p class="body">
    // If any of the 4 collections described above are populated, they can be used for any of the series in the chart. Any series that
    // do not define UsesBrush, for example, will use default fill brushes. Otherwise, the
    // first index into the <i>Brushes</i> collection will be the first brush used by the first
    // series that uses brushes. The second series that uses brushes will then get the second brush
            // in the collection and so on, until there are no more brushes and the colors wrap around.
    // </p>
    //
    // </remarks>
    //
    #endregion // Documentation
    public class UltraDataChart : SeriesViewer, IUltraLicensedComponent, IAnnotationLayerOwner
    {
        #region Member Variables && Constructor

        /// <summary>
        /// The internal XamDataChart object instance
        /// </summary>
        internal XamDataChart Implementation
        {
            get
            {
                // This is the same instance that was handed to the base SeriesViewer constructor,
                // so base and derived code drive one engine.
                return _XamDataChartImplementation;
            }
        }


        private XamDataChart _XamDataChartImplementation;
        private Brush _DefaultAxisStroke;
        private Brush _DefaultAxisMajorStroke;
        private Brush _DefaultAxisMinorStroke;
        private UltraLicense license;
        #endregion 

        #region Constructor
        /// <summary>
        /// UltraDataChart constructor
        /// </summary>
        public UltraDataChart()
            : this(new XamDataChart())
        {
        }


        /// <summary>
        /// Constructor that takes the internal XamDataChart object
        /// </summary>
        /// <param name="UltraDataChartImpl">XamDataChart object instance</param>
        internal UltraDataChart(XamDataChart UltraDataChartImpl)
            : base(UltraDataChartImpl)
        {
            // LicenseManager.Validate throws when no valid license is found. The chart is then
            // never wired to its engine, because OnCreateUltraDataChart below does not run.
            license = (UltraLicense)LicenseManager.Validate(typeof(UltraDataChart), this);

            // This must be assigned before OnCreateUltraDataChart runs. That method reaches the
            // engine through the Implementation property, which only returns this field.
            _XamDataChartImplementation = UltraDataChartImpl;
            // This wires the drawing proxy, the tooltip proxies and the Axes collection. Creating
            // Axes here means it is non-null for the lifetime of the chart.
            OnCreateUltraDataChart();
        }

        #endregion


        #region 5.3 Generalization: Serialization, Opt-In Members
        /// <summary>
        /// Resets all customizable properties to their default settings
        /// </summary>
        public void Reset()
        {
            // Each scalar property is put back through its public Reset method, so the value also
            // reaches the engine. The collections are handled last by ResetInternal.
            ResetIsSquare();
            ResetWindowScaleHorizontal();
            ResetWindowScaleVertical();
            ResetHorizontalZoomable();
            ResetVerticalZoomable();
            ResetGridMode();
            ResetAlignsGridLinesToPixels();
            ResetDefaultAxisStroke();
            ResetDefaultAxisMajorStroke();
            ResetDefaultAxisMinorStroke();
            // ResetInternal clears Axes and swaps each palette wrapper for a copy of the engine
            // defaults. See ResetBrushes for what that replacement touches.
            ResetInternal();
        }

        #region IsSquare
        /// <summary>
        /// Gets/sets whether the chart area should remain a square, extending viewable data on the smaller dimension.
        /// </summary>
        [LocalizedDescription("UltraDataChart_IsSquare_Property")]
        [LocalizedCategory("LC_Behavior")]
        public bool IsSquare
        {
            get { return _XamDataChartImplementation.IsSquare; }
            set { _XamDataChartImplementation.IsSquare = value; }
        }
        /// <summary>
        /// ShouldSerialize method for IsSquare
        /// </summary>
        /// <returns>bool based on value</returns>
        protected bool ShouldSerializeIsSquare()
        {
            // The default is false, so only true is written to designer code.
            return this.IsSquare;
        }
        /// <summary>
        /// Reset method for IsSquare
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetIsSquare()
        {
            // This matches the value ShouldSerializeIsSquare treats as default, so a reset
            // property is no longer serialized.
            this.IsSquare = false;
        }
        #endregion // IsSquare
        #region WindowScaleHorizontal
        /// <summary>
        /// Specifies horizontal ratio of window scale (1.0 equals to whole horizontal data range visible).
        /// </summary>
        /// <value>A double in the range of 0-1</value>
        [DefaultValue(double.NaN)]
        [LocalizedDescription("UltraDataChart_WindowScaleHorizontal_Property")]
        [LocalizedCategory("LC_Behavior")]
        public double WindowScaleHorizontal
        {
            get { return _XamDataChartImplementation.WindowScaleHorizontal; }
            set { _XamDataChartImplementation.WindowScaleHorizontal = value; }
        }

        /// <summary>
        /// ShouldSerialize method for WindowScaleHorizontal
        /// </summary>
        /// <returns>bool based on value</returns>
        protected bool ShouldSerializeWindowScaleHorizontal()
        {
            // NaN stands for "not set". Any real number, including 1.0 for the whole horizontal
            // range, is serialized.
            return !double.IsNaN(WindowScaleHorizontal);
        }
        /// <summary>
        /// Reset method for WindowScaleHorizontal
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetWindowScaleHorizontal()
        {
            // This restores the NaN "not set" state, which matches the DefaultValue attribute
            // above.
            this.WindowScaleHorizontal = double.NaN;
        }
        #endregion // WindowScaleHorizontal
        #region WindowScaleVertical
        /// <summary>
        /// Specifies vertical ratio of window scale (1.0 equals to whole vertical data range visible).
        /// </summary>
        /// <value>A double in the range of 0-1</value>
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(double.NaN)]
        [LocalizedDescription("UltraDataChart_WindowScaleVertical_Property")]
        public double WindowScaleVertical
        {
            get { return _XamDataChartImplementation.WindowScaleVertical; }
            set { _XamDataChartImplementation.WindowScaleVertical = value; }
        }
        /// <summary>
        /// ShouldSerialize method for WindowScaleVertical
        /// </summary>
        /// <returns>bool based on value</returns>
        protected bool ShouldSerializeWindowScaleVertical()
        {
            // NaN stands for "not set". Any real number, for example 0.5 for half the vertical
            // range, is serialized.
            return !double.IsNaN(WindowScaleVertical);
        }
        /// <summary>
        /// Reset method for WindowScaleVertical
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetWindowScaleVertical()
        {
            this.WindowScaleVertical = double.NaN;
        }
        #endregion // WindowScaleVertical

        #region ActualWindowScaleHorizontal
        /// <summary>
        /// Gets the value of horizontal ratio of window scale (returns value 0 - 1.0).
        /// </summary>
        /// <value>A double in the range of 0-1</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double ActualWindowScaleHorizontal
        {
            // This is read-only and not serialized. It is the scale the engine actually applies,
            // which can differ from WindowScaleHorizontal when that is NaN.
            get { return _XamDataChartImplementation.ActualWindowScaleHorizontal; }
        }

        #endregion // ActualWindowScaleHorizontal
        #region ActualWindowScaleVertical
        /// <summary>
        /// Gets the value of vertical ratio of window scale (returns value 0 - 1.0).
        /// </summary>
        /// <value>A double in the range of 0-1</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double ActualWindowScaleVertical
        {
            // This is read-only and not serialized. It is the scale the engine actually applies,
            // which can differ from WindowScaleVertical when that is NaN.
            get { return _XamDataChartImplementation.ActualWindowScaleVertical; }
        }

        #endregion // ActualWindowScaleVertical
        #region HorizontalZoomable
        /// <summary>
        /// Gets or sets whether the Chart can be horizontally zoomed / panned by the user.
        /// </summary>
        /// <value>true is Chart is horizontally pan/zoomable; otherwise false</value>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("UltraDataChart_HorizontalZoomable_Property")]
        public bool HorizontalZoomable
        {
            get { return _XamDataChartImplementation.HorizontalZoomable; }
            set { _XamDataChartImplementation.HorizontalZoomable = value; }
        }
        /// <summary>
        /// ShouldSerialize method for HorizontalZoomable
        /// </summary>
        /// <returns>bool based on value</returns>
        protected bool ShouldSerializeHorizontalZoomable()
        {
            // The default is false, so only an enabled horizontal zoom is serialized.
            return this.HorizontalZoomable;
        }
        /// <summary>
        /// Reset method for HorizontalZoomable
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetHorizontalZoomable()
        {
            this.HorizontalZoomable = false;
        }
        #endregion // HorizontalZoomable
        #region VerticalZoomable
        /// <summary>
        /// Gets or sets whether the Chart can be vertically zoomed / panned by the user.
        /// </summary>
        /// <value>true is Chart is vertically pan/zoomable; otherwise false</value>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("UltraDataChart_VerticalZoomable_Property")]
        public bool VerticalZoomable
        {
            get { return _XamDataChartImplementation.VerticalZoomable; }
            set { _XamDataChartImplementation.VerticalZoomable = value; }
        }
        /// <summary>
        /// ShouldSerialize method for VerticalZoomable
        /// </summary>
        /// <returns>bool based on value</returns>
        protected bool ShouldSerializeVerticalZoomable()
        {
            // The default is false, so only an enabled vertical zoom is serialized.
            return this.VerticalZoomable;
        }
        /// <summary>
        /// Reset method for VerticalZoomable
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetVerticalZoomable()
        {
            this.VerticalZoomable = false;
        }
        #endregion // VerticalZoomable

        #region GridMode
        /// <summary>
        /// Gets/sets the current mode of rendering the areas between Grid Lines
        /// </summary>
        /// <value>Default value is 'BehindSeries'</value>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("UltraDataChart_GridMode_Property")]
        public GridMode GridMode
        {
            // This casts between the Windows Forms GridMode enum and the engine enum by underlying
            // value. The two enums must keep matching numeric members.
            get { return (GridMode)_XamDataChartImplementation.GridMode; }
            set { _XamDataChartImplementation.GridMode = (Infragistics.Controls.Charts.GridMode)value; }
        }
        /// <summary>
        /// ShouldSerialize method for GridMode
        /// </summary>
        /// <returns>bool based on value</returns>
        protected bool ShouldSerializeGridMode()
        {
            // BehindSeries is the default, so only other modes are serialized.
            return this.GridMode != GridMode.BehindSeries;
        }
        /// <summary>
        /// Reset method for GridMode
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetGridMode()
        {
            this.GridMode = GridMode.BehindSeries;
        }
        #endregion // GridMode
        #region AlignsGridLinesToPixels
        /// <summary>
        /// Gets or sets whether the axes' major gridlines snap to nearest physical pixel position to prevent gridlines blurriness at the expense of tick precision.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("UltraDataChart_AlignsGridLinesToPixels_Property")]
        public bool AlignsGridLinesToPixels
        {
            get { return _XamDataChartImplementation.AlignsGridLinesToPixels; }
            set { _XamDataChartImplementation.AlignsGridLinesToPixels = value; }
        }
        /// <summary>
        /// ShouldSerialize method for AlignsGridLinesToPixels
        /// </summary>
        /// <returns>bool based on value</returns>
        protected bool ShouldSerializeAlignsGridLinesToPixels()
        {
            // This is inverted compared with the other bool properties. The default is true, so
            // only false is written to designer code.
            return !this.AlignsGridLinesToPixels;
        }
        /// <summary>
        /// Reset method for AlignsGridLinesToPixels
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAlignsGridLinesToPixels()
        {
            // True is the default here, matching the inverted ShouldSerialize check.
            this.AlignsGridLinesToPixels = true;
        }
        #endregion // AlignsGridLinesToPixels


        #region DefaultAxisStroke
        /// <summary>
        /// Gets or sets the default axis stroke brush 
        /// </summary>
        [TypeConverter(typeof(BrushConverter))]
        [LocalizedDescription("UltraDataChart_DefaultAxisStroke_Property")]
        [LocalizedCategory("LC_Behavior")]
        [Editor("Infragistics.Win.DataVisualization.Design.BrushEditor, Fensarix.Win.v15.2.Design, Version=15.2.20152.2023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public Brush DefaultAxisStroke
        {
            get
            {
                // This returns the Windows Forms brush as it was last assigned, not a brush read
                // back from the engine.
                return _DefaultAxisStroke;
            }
            set
            {
                // The engine is only updated when a different brush reference is assigned.
                // Re-assigning the same instance does nothing.
                if (value != _DefaultAxisStroke)
                {
                    _DefaultAxisStroke = value;
                    // Null is passed straight through so the engine falls back to its own axis
                    // stroke. Otherwise a converted engine brush is supplied.
                    this.Implementation.DefaultAxisStroke = _DefaultAxisStroke == null ? null : Brush.ToBrush(_DefaultAxisStroke);
                }
            }
        }
        /// <summary>
        /// ShouldSerialize method for DefaultAxisStroke
        /// </summary>
        /// <returns>bool based on value</returns>
        protected bool ShouldSerializeDefaultAxisStroke()
        {
            // Only a non-null brush is serialized. Null means the engine's own default stroke.
            return this.DefaultAxisStroke != null;
        }
        /// <summary>
        /// Reset method for DefaultAxisStroke
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDefaultAxisStroke()
        {
            this.DefaultAxisStroke = null;
        }
        #endregion // DefaultAxisStroke
        #region DefaultAxisMajorStroke
        /// <summary>
        /// Gets or sets the default axis stroke brush used for axis major stroke
        /// </summary>
        [LocalizedDescription("UltraDataChart_DefaultAxisMajorStroke_Property")]
        [Editor("Infragistics.Win.DataVisualization.Design.BrushEditor, Fensarix.Win.v15.2.Design, Version=15.2.20152.2023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [LocalizedCategory("LC_Behavior")]
        [TypeConverter(typeof(BrushConverter))]
        public Brush DefaultAxisMajorStroke
        {
            get
            {
                return _DefaultAxisMajorStroke;
            }
            set
            {
                // The engine is only updated when a different brush reference is assigned.
                if (value != _DefaultAxisMajorStroke)
                {
                    _DefaultAxisMajorStroke = value;
                    // Null is forwarded as null. Any other brush is converted to the engine brush
                    // type first.
                    this.Implementation.DefaultAxisMajorStroke = _DefaultAxisMajorStroke == null ? null : Brush.ToBrush(_DefaultAxisMajorStroke);
                }
            }
        }
        /// <summary>
        /// ShouldSerialize method for DefaultAxisMajorStroke
        /// </summary>
        /// <returns>bool based on value</returns>
        protected bool ShouldSerializeDefaultAxisMajorStroke()
        {
            // Only a non-null major stroke brush is serialized.
            return this.DefaultAxisMajorStroke != null;
        }
        /// <summary>
        /// Reset method for DefaultAxisMajorStroke
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDefaultAxisMajorStroke()
        {
            this.DefaultAxisMajorStroke = null;
        }
        #endregion // DefaultAxisMajorStroke
        #region DefaultAxisMinorStroke
        /// <summary>
        /// Gets or sets the default axis stroke brush used for axis minor stroke
        /// </summary>
        [TypeConverter(typeof(BrushConverter))]
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("UltraDataChart_DefaultAxisMinorStroke_Property")]
        [Editor("Infragistics.Win.DataVisualization.Design.BrushEditor, Fensarix.Win.v15.2.Design, Version=15.2.20152.2023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public Brush DefaultAxisMinorStroke
        {
            get
            {
                return _DefaultAxisMinorStroke;
            }
            set
            {
                // The engine is only updated when a different brush reference is assigned.
                if (value != _DefaultAxisMinorStroke)
                {
                    _DefaultAxisMinorStroke = value;
                    // Null is forwarded as null. Any other brush is converted to the engine brush
                    // type first.
                    this.Implementation.DefaultAxisMinorStroke = _DefaultAxisMinorStroke == null ? null : Brush.ToBrush(_DefaultAxisMinorStroke);
                }
            }
        }
        /// <summary>
        /// ShouldSerialize method for DefaultAxisMinorStroke
        /// </summary>
        /// <returns>bool based on value</returns>
        protected bool ShouldSerializeDefaultAxisMinorStroke()
        {
            // Only a non-null minor stroke brush is serialized.
            return this.DefaultAxisMinorStroke != null;
        }
        /// <summary>
        /// Reset method for DefaultAxisMinorStroke
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDefaultAxisMinorStroke()
        {
            this.DefaultAxisMinorStroke = null;
        }
        #endregion // DefaultAxisMinorStroke
        #endregion // Generalization

        #region Methods

        #region ExportVisualData
        /// <summary>
        /// Exports all loaded series data and axes data use for visualization.
        /// </summary>
        /// <returns>ChartVisualData object instance</returns>
        public ChartVisualData ExportVisualData()
        {
            // The returned data describes what the engine has loaded and laid out at the time of
            // the call.
            return this._XamDataChartImplementation.ExportVisualData();
        }
        #endregion // ExportVisualData

        #region Helper Methods
        /// <summary>
        /// Determines if the chart is zoomable horizontally.
        /// </summary>
        /// <returns>bool value determine if chart is horizontally zoomable</returns>
        /// <remarks>
        /// This method returns true if at least one axis is zoomable horizontally, or the chart HorizontalZoomable property is set to true.
        /// </remarks>
        public bool IsZoomingHorizontallyEnabled()
        {
            return this._XamDataChartImplementation.IsZoomingHorizontallyEnabled();
        }


        /// <summary>
        /// Determines if the chart is zoomable vertically.
        /// </summary>
        /// <returns>bool value determine if chart is vertically zoomable</returns>
        /// <remarks>
        /// This method returns true if any axis (including X) is zoomable vertically, or the chart VerticalZoomable property is set to true.
        /// </remarks>
        public bool IsZoomingVerticallyEnabled()
        {
            return this._XamDataChartImplementation.IsZoomingVerticallyEnabled();
        }


        /// <summary>
        /// Invalidates all styles and forces recalculation of axis margins.
        /// </summary>
        public void StyleUpdated()
        {
            this._XamDataChartImplementation.StyleUpdated();
        }


        /// <summary>
        /// Determines if the chart adds auto margins
        /// </summary>
        /// <returns>bool value determining if auto margins are shoudl be added</returns>
        public bool ShouldAddAutoMargins()
        {
            return this._XamDataChartImplementation.ShouldAddAutoMargins();
        }
        /// <summary>
        /// Returns a marker brush corresponding to an index.
        /// </summary>
        /// <param name="index">Specifies a value for the index.</param>
        /// <returns>Brush</returns>
        public Brush GetMarkerBrushByIndex(int index)
        {
            // The engine's brush for this index is converted to a Windows Forms brush, so a new
            // wrapper is returned on every call.
            return Brush.FromBrush(this._XamDataChartImplementation.GetMarkerBrushByIndex(index));
        }


        /// <summary>
        /// Returns a marker outline corresponding to an index.
        /// </summary>
        /// <param name="index">Specifies a value for the index.</param>
        /// <returns>Brush</returns>
        public Brush GetMarkerOutlineByIndex(int index)
        {
            // The engine's outline for this index is converted to a Windows Forms brush, so a new
            // wrapper is returned on every call.
            return Brush.FromBrush(this._XamDataChartImplementation.GetMarkerOutlineByIndex(index));
        }

        #endregion

        #region Collection Management


        /// <summary>
        /// Gets the collection of axes
        /// </summary>
        [LocalizedDescription("UltraDataChart_Axes_Property")]
        [LocalizedCategory("LC_Collection")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AxesCollection Axes { get; internal set; }

        /// <summary>
        /// ShouldSerialize method for Axes
        /// </summary>
        /// <returns>bool based on value</returns>
        protected bool ShouldSerializeAxes()
        {
            // A null or empty collection is not serialized, so forms without axes produce no Axes
            // code.
            return Axes != null && Axes.Count > 0;
        }
        /// <summary>
        /// Reset method for Axes
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAxes()
        {
            // Axes is assigned during construction, so this guard only matters if the collection
            // is replaced with null through the internal setter.
            if (Axes != null)
            {
                Axes.Clear();
            }
        }

        /// <summary>
        /// Gets the collection of default brushes.
        /// </summary>
        private BrushCollection DefaultBrushes
        {
            get
            {
                // The engine defaults are wrapped once and cached. They are the baseline for the
                // Brushes and MarkerBrushes serialization checks and resets.
                if (this.defaultBrushes == null)
                {
                    this.defaultBrushes = new BrushCollection(this.Implementation.GetDefaultBrushes());
                }
                return this.defaultBrushes;
            }
        }


        /// <summary>
        /// Gets or sets the collection of brushes used to color series.
        /// </summary>
        [LocalizedDescription("UltraDataChart_Brushes_Property")]
        [LocalizedCategory("LC_Collection")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BrushCollection Brushes
        {
            get
            {
                // The wrapper is created lazily around the engine's current Brushes collection, so
                // reading the property never returns null.
                if (this._brushes == null)
                {
                    this._brushes = new BrushCollection(this.Implementation.Brushes);
                }
                return this._brushes;
            }
            set
            {
                // A null value would throw on the next line when Target is read. The wrapper field
                // and the engine collection are always replaced together.
                this._brushes = value;
                this.Implementation.Brushes = this._brushes.Target;
            }
        }
        /// <summary>
        /// ShouldSerialize method for Brushes
        /// </summary>
        /// <returns>bool based on value</returns>
        protected bool ShouldSerializeBrushes()
        {
            // Brushes are only serialized when they differ from the engine's default fill brushes.
            return !BrushCollection.IsSameAs(this._brushes, this.DefaultBrushes);
        }
        /// <summary>
        /// Reset method for Brushes
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetBrushes()
        {
            // This assigns a copy of the defaults through the setter, so the engine collection is
            // reassigned as well.
            this.Brushes = this.DefaultBrushes.CloneInternal();
        }


        /// <summary>
        /// Gets or sets the collection of default brushes used to represent the data in series markers.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedDescription("UltraDataChart_MarkerBrushes_Property")]
        [LocalizedCategory("LC_Collection")]
        public BrushCollection MarkerBrushes
        {
            get
            {
                // The wrapper is created lazily around the engine's MarkerBrushes.
                if (this._markerBrushes == null)
                {
                    this._markerBrushes = new BrushCollection(this.Implementation.MarkerBrushes);
                }
                return this._markerBrushes;
            }
            set
            {
                this._markerBrushes = value;
                // The engine receives the wrapped target collection, so both sides refer to one
                // set of brushes.
                this.Implementation.MarkerBrushes = this._markerBrushes.Target;
            }
        }
        /// <summary>
        /// ShouldSerialize method for MarkerBrushes
        /// </summary>
        /// <returns>bool based on value</returns>
        protected bool ShouldSerializeMarkerBrushes()
        {
            // This compares against DefaultBrushes, the same baseline used for series fills.
            return !BrushCollection.IsSameAs(this._markerBrushes, this.DefaultBrushes);
        }
        /// <summary>
        /// Reset method for MarkerBrushes
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetMarkerBrushes()
        {
            // This assigns a copy of the default fill brushes through the setter, so the engine
            // is updated too.
            this.MarkerBrushes = this.DefaultBrushes.CloneInternal();
        }


        /// <summary>
        /// Gets the collection of default outlines.
        /// </summary>
        private BrushCollection DefaultOutlines
        {
            get
            {
                // The engine's default outlines are cached once. They are the baseline for
                // Outlines and MarkerOutlines.
                if (this.defaultOutlines == null)
                {
                    this.defaultOutlines = new BrushCollection(this.Implementation.GetDefaultOutlines());
                }
                return this.defaultOutlines;
            }
        }


        /// <summary>
        /// Gets or sets the collection of outlines used to color series.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedDescription("UltraDataChart_Outlines_Property")]
        [LocalizedCategory("LC_Collection")]
        public BrushCollection Outlines
        {
            get
            {
                if (this._outlines == null)
                {
                    // The wrapper is created lazily around the engine's Outlines.
                    this._outlines = new BrushCollection(this.Implementation.Outlines);
                }
                return this._outlines;
            }
            set
            {
                this._outlines = value;
                // The engine receives the wrapped target collection, so both sides refer to one
                // set of outlines.
                this.Implementation.Outlines = this._outlines.Target;
            }
        }
        /// <summary>
        /// ShouldSerialize method for Outlines
        /// </summary>
        /// <returns>bool based on value</returns>
        protected bool ShouldSerializeOutlines()
        {
            // Outlines are only serialized when they differ from the default outlines.
            return !BrushCollection.IsSameAs(this._outlines, this.DefaultOutlines);
        }
        /// <summary>
        /// Reset method for Outlines
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetOutlines()
        {
            // This assigns a copy of the defaults through the setter, so the engine is updated
            // too.
            this.Outlines = this.DefaultOutlines.CloneInternal();
        }


        /// <summary>
        /// Gets or sets the of outlines used to color the series markers.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedDescription("UltraDataChart_MarkerOutlines_Property")]
        [LocalizedCategory("LC_Collection")]
        public BrushCollection MarkerOutlines
        {
            get
            {
                if (this._markerOutlines == null)
                {
                    // The wrapper is created lazily around the engine's MarkerOutlines.
                    this._markerOutlines = new BrushCollection(this.Implementation.MarkerOutlines);
                }
                return this._markerOutlines;
            }
            set
            {
                this._markerOutlines = value;
                // The engine receives the wrapped target collection.
                this.Implementation.MarkerOutlines = this._markerOutlines.Target;
            }
        }
        /// <summary>
        /// ShouldSerialize method for MarkerOutlines
        /// </summary>
        /// <returns>bool based on value</returns>
        protected bool ShouldSerializeMarkerOutlines()
        {
            // This compares against DefaultOutlines, the same baseline used for series outlines.
            return !BrushCollection.IsSameAs(this._markerOutlines, this.DefaultOutlines);
        }
        /// <summary>
        /// Reset method for MarkerOutlines
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetMarkerOutlines()
        {
            // This assigns a copy of the default outlines through the setter.
            this.MarkerOutlines = this.DefaultOutlines.CloneInternal();
        }
        #endregion // Collection Management

        #endregion // Methods

        #region IUltraLicensedComponent

        UltraLicense IUltraLicensedComponent.License
        {
            get
            {
                // This is the license obtained in the constructor. It is non-null whenever
                // construction succeeded.
                return this.license;
            }
        }

        /// <summary>
        /// Displays the About dialog at design time.
        /// </summary>
        [ParenthesizePropertyName(true)]
        [Editor(typeof(AboutDialogEditor), typeof(UITypeEditor))]
        [DesignOnly(true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object About
        {
            get
            {
                // The property exists only so the designer shows an About entry whose editor opens
                // the dialog. It carries no value and is never serialized.
                return null;
            }
        }

        #endregion // IUltraLicensedComponent

        #region Private Members

        // Member Variables
        private BrushCollection defaultBrushes;
        private BrushCollection defaultOutlines;
        private CompositeTooltipProxy tooltipContentProxy;
        private CompositeTooltipProxy tooltipContainerProxy;
        private BrushCollection _brushes;
        private BrushCollection _markerBrushes;
        private BrushCollection _outlines;
        private BrushCollection _markerOutlines;

        #endregion  // Private Members

        #region Private Methods

        #region OnCreateUltraDataChart
        private void OnCreateUltraDataChart()
        {
            // A white background is the starting colour of the control until the user changes it.
            this.BackColor = Color.White;

            // The GDI proxy must exist before ProvideContainer below hands it to the engine. The
            // initial resize gives the engine the control's size from construction time.
            this.Proxy = new GDIComponentProxy(this);
            this.Proxy.OnResize(Width, Height);

            // NOTE IN 2010.1: Added hooks for composite tooltip content proxy.
            this.Implementation.View.ViewManager.CreateCompositeToolTipContent = delegate
            {
                // The engine calls this factory whenever it needs composite tooltip content. Each
                // proxy routes its ProxyTooltipShowing event to the public TooltipShowing event.
                this.tooltipContentProxy = new CompositeTooltipProxy(this);
                this.tooltipContentProxy.ProxyTooltipShowing += new TooltipShowingEventHandler(this.RaiseTooltipShowing);
                return this.tooltipContentProxy;
            };
            // The container proxy is created once and kept in a field so Dispose can unhook and
            // destroy it.
            this.tooltipContainerProxy = new CompositeTooltipProxy(this);
            this.tooltipContainerProxy.ProxyTooltipShowing += new TooltipShowingEventHandler(this.RaiseTooltipShowing);
            this.Implementation.ToolTipContainer = this.tooltipContainerProxy;

            // The engine renders through this proxy from now on.
            this.Implementation.ProvideContainer(this.Proxy);

            // Axes is created last, over the fully wired engine, so it is never null after
            // construction.
            this.Axes = new AxesCollection(this.Implementation);
        }

        #endregion // OnCreateUltraDataChart

        #region RaiseTooltipShowing
        // NOTE IN 2010.1: Hookup the CompositeTooltipProxy to document our public "TooltipShowing" event.
        private void RaiseTooltipShowing(object sender, TooltipShowingEventArgs e)
        {
            // With no subscribers the call does nothing. Otherwise the chart, not the proxy, is
            // passed as the sender.
            if (this.TooltipShowingEvent != null)
            {
                this.TooltipShowingEvent(this, e);
            }
            return;
        }
        #endregion // RaiseTooltipShowing

        #region FixupReferences
        private void FixupReferences()
        {
            bool initalizing = IsInitializing;

            // After initialization, every series re-resolves its axis and series references
            // against the chart's current collections. This lets series loaded before their axes
            // bind correctly.
            SeriesCollection seriesCollection = this.Series;
            AxesCollection axesCollection = this.Axes;
            foreach (Series series in seriesCollection)
            {
                series.FixupAxisReferences(axesCollection);
                series.FixupSeriesReferences(seriesCollection);
            }
        }
        #endregion // FixupReferences

        #region ResetInternal
        private void ResetInternal()
        {
            this.ResetAxes();
            this.ResetBrushes();
            this.ResetMarkerBrushes();
            this.ResetOutlines();
            this.ResetMarkerOutlines();
        }

        #endregion // ResetInternal

        #region IAnnotationLayerOwner implementation

        void IAnnotationLayerOwner.HideAnnotations()
        {
            // Only series flagged as annotation layers are cleared. Their views are cleared
            // immediately rather than on the next render pass.
            foreach (Infragistics.Win.DataVisualization.Series win in this.Series)
            {
                if (win.IsAnnotationLayer)
                {
                    var disp = win.Implementation.View as AnnotationLayerView;
                    disp.ClearImmediately();
                }
            }
        }

        #endregion
        #endregion  // Private Methods

        #region Overrides

        #region OnEndInit
        /// <summary>
        /// Overloaded. Called when chart is finished initializing
        /// </summary>
        internal override void OnEndInit()
        {
            // Axes finish their own initialization before series references are fixed up. Series
            // then resolve against fully initialized axes.
            base.OnEndInit();

            foreach (Axis axis in this.Axes)
            {
                axis.OnEndInit();
            }
            this.FixupReferences();
        }


        #endregion // OnEndInit

        #region OnHandleCreated
        /// <summary>
        /// Raises the HandleCreated event
        /// </summary>
        /// <param name="e">A System.EventArgs that contains the event data</param>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // The size is sent again once the window handle exists, because it may have changed
            // since the constructor's resize.
            this.Proxy.OnResize(Width, Height);
        }

        #endregion //OnHandleCreated

        #region OnSaved
        /// <summary>
        /// Called to raise the Saved event
        /// </summary>
        protected override void OnSaved()
        {
            base.OnSaved();
        }
        #endregion // OnSaved

        #region OnSaving
        /// <summary>
        /// Called to raise the Saving event
        /// </summary>
        protected override void OnSaving(Size size, double pixelScalingRatio)
        {
            base.OnSaving(size, pixelScalingRatio);
        }
        #endregion // OnSaving

        #region FlushActions
        /// <summary>
        /// Do real (synchronous) updates
        /// </summary>
        protected override void FlushActions()
        {
            // Pending base actions run first, then Flush renders synchronously.
            base.FlushActions();
            this.Flush();
        }
        #endregion // FlushActions

        #region Dispose
        ///<summary>
        /// Releases all resources used by this instance
        ///</summary>
        ///<param name="disposing">True, if Dispose was called by not by the Finalize, violation of CA1063.</param>
        protected override void Dispose(bool disposing)
        {
            // The base releases its resources first. The managed palette and tooltip state below
            // is only torn down on an explicit Dispose, not from a finalizer.
            base.Dispose(disposing);


            if (disposing)
            {

                if (this.defaultBrushes != null)
                {
                    // The cached default collections are cleared and dropped. If accessed after
                    // Dispose, they would be lazily rebuilt.
                    this.defaultBrushes.Clear();
                    this.defaultBrushes = null;
                }

                if (this.defaultOutlines != null)
                {
                    this.defaultOutlines.Clear();
                    this.defaultOutlines = null;
                }

                // unhook from the composite content/container and destroy them.
                if (this.tooltipContentProxy != null)
                {
                    // Removing a freshly created delegate works because delegates compare by
                    // target and method. This detaches the same handler that was added.
                    this.tooltipContentProxy.ProxyTooltipShowing -= new TooltipShowingEventHandler(this.RaiseTooltipShowing);
                    this.tooltipContentProxy.Destroy();
                    this.tooltipContentProxy = null;
                }
                if (this.tooltipContainerProxy != null)
                {
                    this.tooltipContainerProxy.ProxyTooltipShowing -= new TooltipShowingEventHandler(this.RaiseTooltipShowing);
                    this.tooltipContainerProxy.Destroy();
                    this.tooltipContainerProxy = null;
                }
            }
        }
        #endregion // Dispose

        #endregion  // Overrides

        #region 9.2 Event Support

        #region TooltipShowing


        /// <summary>
        /// This is the backing delegate for TooltipShowing. RaiseTooltipShowing reads it when
        /// either tooltip proxy fires.
        /// </summary>
        private TooltipShowingEventHandler TooltipShowingEvent;

        // NOTE IN 2010.1: Add public event and pass it to the private delegate.
        /// <summary>
        /// Occurs as the Tooltip is about to show
        /// </summary>
        [LocalizedDescription("UltraDataChart_TooltipShowing_Event")]
        public event TooltipShowingEventHandler TooltipShowing
        {
            add
            {
                // Delegate.Combine and Delegate.Remove accept null, so the first add and the last
                // remove need no special case.
                this.TooltipShowingEvent = (TooltipShowingEventHandler)Delegate.Combine(
                    this.TooltipShowingEvent, value);
            }
            remove
            {
                this.TooltipShowingEvent = (TooltipShowingEventHandler)Delegate.Remove(
                    this.TooltipShowingEvent, value);
            }
        }
        #endregion // TooltipShowing
        #endregion 9.2 Event Support
    }
}
