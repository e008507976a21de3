using System;
using Infragistics.Shared;
using System.Drawing;
using Portable = Infragistics.Portable;
using Infragistics.Win.DataVisualization.Design;
using Infragistics.Win.DataVisualization.UltraWinDataChart;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.Win.DataVisualization.NullableDataProcessing;
using Infragistics.Controls.Charts;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Represents an abstract base class for an XYContainer Series which can display data in the form of a Scatter.
    /// </summary>
    public class ScatterBase : MarkerSeries
    {
        #region Private Members
        /// <summary>
        /// The axis wrappers are kept locally. The engine holds only their Implementation objects.
        /// </summary>
        private NumericXAxis _xAxis;
        private NumericYAxis _yAxis;
        private Infragistics.Controls.Charts.ScatterBase _ScatterBaseImplementation;

        #region Override Members
        #region FixupAxisReferences
        /// <summary>
        /// Resolves the stored axis ids against the axes collection. If a result is not numeric,
        /// the `as` cast gives null, which through the setter clears both the axis and its id.
        /// </summary>
        internal override void FixupAxisReferences(AxesCollection axes)
        {
			Axis result = null;
            // A lookup is done only when an id other than Guid.Empty is stored or comes from the
            // current axis.
            if (this.ShouldSerializeXAxisId())
            {
				result = Series.AxisFromId(axes, this.XAxisId, this.XAxis);
                this.XAxis =result as NumericXAxis;
            }
            if (this.ShouldSerializeYAxisId())
            {
                result = Series.AxisFromId(axes, this.YAxisId, this.YAxis);
                this.YAxis = result as NumericYAxis;
            }
        }
        #endregion //FixupAxisReferences

        #region SetAxisProperty
        /// <summary>
        /// The axis is chosen by the literal property names "XAxis" and "YAxis". Any other name is
        /// ignored.
        /// </summary>
        internal override void SetAxisProperty(string propName, Axis result, bool setId=true)
        {
        	if ( propName == "XAxis")
            {
                this.XAxis = result as NumericXAxis;
                if ( setId )
                {
                    // With setId true, result must not be null, because its Id is read.
                    this.XAxisId = result.Id;
                }
            }
            else if ( propName == "YAxis")
            {
                this.YAxis = result as NumericYAxis;
                if (setId)
                {
                    this.YAxisId = result.Id;
                }
            }
        }
        #endregion //SetAxisProperty
        #endregion //Override Members

        #endregion // Private Members
 
        #region Construction/Destruction
        /// <summary>
        /// Gets an instance of the XYContainer class that relates to this data object.
        /// </summary>
        internal Infragistics.Controls.Charts.ScatterBase Implementation
        {
            get
            {
                return this._ScatterBaseImplementation;
            }
        }
        /// <summary>
        /// There is no public constructor. Instances come only from derived series that pass in
        /// their own engine series.
        /// </summary>
        internal ScatterBase( Infragistics.Controls.Charts.ScatterBase ScatterBaseImpl)
            : base(ScatterBaseImpl)
        {
            _ScatterBaseImplementation = ScatterBaseImpl;
		}
        #endregion //Construction/Destruction
		
        #region Methods
        #region Public Methods
        /// <summary>
        /// Resets the properties for this object to their default states.
        /// </summary>
        public void Reset()
        {
			// Each property is reset through its setter, so the engine is updated. The axes are
			// cleared last, by ResetInternal.
			ResetXMemberPath();
			ResetYMemberPath();
			ResetTrendLineType();
			ResetTrendLineBrush();
			ResetTrendLineThickness();
			ResetTrendLinePeriod();
			ResetTrendLineZIndex();
			ResetMaximumMarkers();
            this.ResetInternal();
        }
        #endregion //Public Methods
        #endregion //Methods

        #region Properties
        #region Public Properties

        /// <summary>
        /// Gets or sets the X Axis value that is associated with this series.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [TypeConverter(typeof(UltraWinDataChart.Design.AxisConverter))]
        [Editor("Infragistics.Win.DataVisualization.Design.AxisEditor, Fensarix.Win.v15.2.Design, Version=15.2.20152.2023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [LocalizedDescription("ScatterBase_XAxis_Property")]
        public NumericXAxis XAxis 
        { 
            get
            {
                return _xAxis;
            } 
            set
            {
                // The wrapper is stored before the engine is updated, so the getter reflects the
                // new value even if the engine rejects it.
                this._xAxis = value;
                if (null == this._xAxis)
                {
                    this.Implementation.XAxis = null;
                    // Clearing the axis also clears the stored id, so XAxisId falls back to
                    // Guid.Empty and stops being serialized.
                    this._xAxisId = Guid.Empty;
                    return;
                }
                // A non-null axis leaves _xAxisId unchanged. XAxisId then reports the axis's own
                // Id.
                this.Implementation.XAxis = this._xAxis.Implementation;
            }
        }
        /// <summary>
        /// Determines whether the XAxis property should be serialized 
        /// for the current instance of the object.
        /// </summary>
        /// <returns>
        /// true if the XAxis property 
        /// should be serialized; otherwise, false.
        /// </returns>
        protected bool ShouldSerializeXAxis()
        {
            return this.XAxis != null;
        }
        
        /// <summary>
        /// Resets the XAxis property
        /// to its default state for the current instance of the object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetXAxis()
        {
            this.XAxis = null;
        }
        /// <summary>
        /// Gets or sets the Y Axis value that is associated with this series.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
		[TypeConverter(typeof(UltraWinDataChart.Design.AxisConverter))]
        [Editor("Infragistics.Win.DataVisualization.Design.AxisEditor, Fensarix.Win.v15.2.Design, Version=15.2.20152.2023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [LocalizedDescription("ScatterBase_YAxis_Property")]
        public NumericYAxis YAxis 
        { 
            get
            {
                return _yAxis;
            } 
            set
            {
                this._yAxis = value;
                if (null == this._yAxis)
                {
                    this.Implementation.YAxis = null;
                    // Same rule as XAxis: a null axis also clears the stored Y id.
                    this._yAxisId = Guid.Empty;
                    return;
                }
                this.Implementation.YAxis = this._yAxis.Implementation;
            }
        }
        /// <summary>
        /// Determines whether the YAxis property should be serialized 
        /// for the current instance of the object.
        /// </summary>
        /// <returns>
        /// true if the YAxis property 
        /// should be serialized; otherwise, false.
        /// </returns>
        protected bool ShouldSerializeYAxis()
        {
            return this.YAxis != null;
        }

        /// <summary>
        /// Resets the YAxis property
        /// to its default state for the current instance of the object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetYAxis()
        {
            this.YAxis = null;
        }

        /// <summary>
        /// Holds an id loaded before the axis object is resolved. FixupAxisReferences turns it into
        /// an axis.
        /// </summary>
        private Guid _xAxisId = Guid.Empty;
        
        /// <summary>
        /// Gets or sets the X axis ID.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid XAxisId 
        { 
            get
            {
                // A live axis takes precedence over the stored id.
                if (null != this.XAxis)
                    return this.XAxis.Id;
                else
                    return this._xAxisId;
            } 
            set
            {
                this._xAxisId = value;
            }
        }
        
        /// <summary>
        /// Determines whether the XAxisId property should be serialized 
        /// for the current instance of the object.
        /// </summary>
        /// <returns>
        /// true if the XAxisId property 
        /// should be serialized; otherwise, false.
        /// </returns>
        protected internal bool ShouldSerializeXAxisId()
        {
            // Guid.Empty means no axis. Example: after ResetXAxis both the axis and the id are
            // empty, so nothing is written.
            return !Equals(this.XAxisId, Guid.Empty);
        }
        private Guid _yAxisId = Guid.Empty;
        
        /// <summary>
        /// Gets or sets the Y axis ID.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Guid YAxisId 
        { 
            get
            {
                // Same precedence as XAxisId: the live axis Id wins over the stored value.
                if (null != this.YAxis)
                    return this.YAxis.Id;
                else
                    return this._yAxisId;
            } 
            set
            {
                this._yAxisId = value;
            }
        }
        
        /// <summary>
        /// Determines whether the YAxisId property should be serialized 
        /// for the current instance of the object.
        /// </summary>
        /// <returns>
        /// true if the YAxisId property 
        /// should be serialized; otherwise, false.
        /// </returns>
        protected internal bool ShouldSerializeYAxisId()
        {
            // Guid.Empty means no Y axis.
            return !Equals(this.YAxisId, Guid.Empty);
        }

        /// <summary>
        /// Determines if this series is a scatter series.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsScatter
        {
            get { return _ScatterBaseImplementation.IsScatter; }
        }

        /// <summary>
        /// Provides the path used to retrieve the XMemberPath value for each data item within the ItemsSource.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(null)]
        [LocalizedDescription("ScatterBase_XMemberPath_Property")]
        public string XMemberPath
        {
            get
            {
                return _ScatterBaseImplementation.XMemberPath;
            }
            set
            {
                _ScatterBaseImplementation.XMemberPath = value;
            }
        }
        /// <summary>
        /// Determines whether the XMemberPath property should be serialized 
        /// for the current instance of the object.
        /// </summary>
        /// <returns>
        /// true if the XMemberPath property 
        /// should be serialized; otherwise, false.
        /// </returns>
        protected bool ShouldSerializeXMemberPath()
        {
            return !String.IsNullOrEmpty(XMemberPath);
        }

        /// <summary>
        /// Resets the XMemberPath property
        /// to its default state for the current instance of the object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetXMemberPath()
        {
            this.XMemberPath = null;
        }
        /// <summary>
        /// Provides the path used to retrieve the YMemberPath value for each data item within the ItemsSource.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(null)]
        [LocalizedDescription("ScatterBase_YMemberPath_Property")]
        public string YMemberPath
        {
            get
            {
                return _ScatterBaseImplementation.YMemberPath;
            }
            set
            {
                _ScatterBaseImplementation.YMemberPath = value;
            }
        }
        /// <summary>
        /// Determines whether the YMemberPath property should be serialized 
        /// for the current instance of the object.
        /// </summary>
        /// <returns>
        /// true if the YMemberPath property 
        /// should be serialized; otherwise, false.
        /// </returns>
        protected bool ShouldSerializeYMemberPath()
        {
            return !String.IsNullOrEmpty(YMemberPath);
        }

        /// <summary>
        /// Resets the YMemberPath property
        /// to its default state for the current instance of the object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetYMemberPath()
        {
            this.YMemberPath = null;
        }
        /// <summary>
        /// Gets or sets if and what type of TrendLine to calculate and display.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("ScatterBase_TrendLineType_Property")]
        public TrendLineType TrendLineType
        {
            get
            {
                return _ScatterBaseImplementation.TrendLineType;
            }
            set
            {
                _ScatterBaseImplementation.TrendLineType = value;
            }
        }
        /// <summary>
        /// Determines whether the TrendLineType property should be serialized 
        /// for the current instance of the object.
        /// </summary>
        /// <returns>
        /// true if the TrendLineType property 
        /// should be serialized; otherwise, false.
        /// </returns>
        protected bool ShouldSerializeTrendLineType()
        {
            return this.TrendLineType != TrendLineType.None;
        }

        /// <summary>
        /// Resets the TrendLineType property
        /// to its default state for the current instance of the object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetTrendLineType()
        {
            this.TrendLineType = TrendLineType.None;
        }

        private Brush _TrendLineBrush;
        
        /// <summary>
        /// Gets or sets the brush to use to fill the trendline. If the value is null or not specified, the brush of the main series is used.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [TypeConverter(typeof(Design.BrushConverter))]
        [Editor("Infragistics.Win.DataVisualization.Design.BrushEditor, Fensarix.Win.v15.2.Design, Version=15.2.20152.2023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("ScatterBase_TrendLineBrush_Property")]
        public Brush TrendLineBrush
        {
            get
            {
                return _TrendLineBrush;
            }
            set
            {
                // Reference comparison prevents converting and reassigning the engine brush when
                // the same brush is set again.
                if (value != _TrendLineBrush)
                {
                    _TrendLineBrush = value;
                    // Null passes through so the engine can fall back to the series brush. Other
                    // brushes are converted to the engine type.
                    Implementation.TrendLineBrush = (_TrendLineBrush == null) ? null : Win.DataVisualization.Brush.ToBrush(_TrendLineBrush);
                }
            }
        }
        /// <summary>
        /// Determines whether the TrendLineBrush property should be serialized 
        /// for the current instance of the object.
        /// </summary>
        /// <returns>
        /// true if the TrendLineBrush property 
        /// should be serialized; otherwise, false.
        /// </returns>
        protected bool ShouldSerializeTrendLineBrush()
        {
            return this.TrendLineBrush != null;
        }

        /// <summary>
        /// Resets the TrendLineBrush property
        /// to its default state for the current instance of the object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetTrendLineBrush()
        {
            this.TrendLineBrush = null;
        }
        /// <summary>
        /// Gets the actual brush used to fill the trendline.
        /// </summary>
        [TypeConverter(typeof(Design.BrushConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Brush ActualTrendLineBrush
        {
            get
            {
                // A new wrapper is built from the engine's resolved brush on every read. The
                // getter is not cached.
                return Win.DataVisualization.Brush.FromBrush(_ScatterBaseImplementation.ActualTrendLineBrush);
            }
        }
        /// <summary>
        /// Gets or sets the thickness of the trendline stroke.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("ScatterBase_TrendLineThickness_Property")]
        public double TrendLineThickness
        {
            get
            {
                return _ScatterBaseImplementation.TrendLineThickness;
            }
            set
            {
                _ScatterBaseImplementation.TrendLineThickness = (double)value;
            }
        }
        /// <summary>
        /// Determines whether the TrendLineThickness property should be serialized 
        /// for the current instance of the object.
        /// </summary>
        /// <returns>
        /// true if the TrendLineThickness property 
        /// should be serialized; otherwise, false.
        /// </returns>
        protected bool ShouldSerializeTrendLineThickness()
        {
            // 1.5 is the default restored by ResetTrendLineThickness. Keep both values equal.
            return this.TrendLineThickness != 1.5;
        }

        /// <summary>
        /// Resets the TrendLineThickness property
        /// to its default state for the current instance of the object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetTrendLineThickness()
        {
            this.TrendLineThickness = 1.5;
        }
        /// <summary>
        /// Gets or sets the number of items to use for the trendline calculation. If 0, then all items are used.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("ScatterBase_TrendLinePeriod_Property")]
        public int TrendLinePeriod
        {
            get
            {
                return _ScatterBaseImplementation.TrendLinePeriod;
            }
            set
            {
                _ScatterBaseImplementation.TrendLinePeriod = value;
            }
        }
        /// <summary>
        /// Determines whether the TrendLinePeriod property should be serialized 
        /// for the current instance of the object.
        /// </summary>
        /// <returns>
        /// true if the TrendLinePeriod property 
        /// should be serialized; otherwise, false.
        /// </returns>
        protected bool ShouldSerializeTrendLinePeriod()
        {
            // 7 is the default period. It must match ResetTrendLinePeriod.
            return this.TrendLinePeriod != 7;
        }

        /// <summary>
        /// Resets the TrendLinePeriod property
        /// to its default state for the current instance of the object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetTrendLinePeriod()
        {
            this.TrendLinePeriod = 7;
        }
        /// <summary>
        /// Gets or sets the zIndex of this series' TrendLine. 
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("ScatterBase_TrendLineZIndex_Property")]
        public int TrendLineZIndex
        {
            get
            {
                return _ScatterBaseImplementation.TrendLineZIndex;
            }
            set
            {
                _ScatterBaseImplementation.TrendLineZIndex = value;
            }
        }
        /// <summary>
        /// Determines whether the TrendLineZIndex property should be serialized 
        /// for the current instance of the object.
        /// </summary>
        /// <returns>
        /// true if the TrendLineZIndex property 
        /// should be serialized; otherwise, false.
        /// </returns>
        protected bool ShouldSerializeTrendLineZIndex()
        {
            // 1001 is the default z-index. It must match ResetTrendLineZIndex.
            return this.TrendLineZIndex != 1001;
        }

        /// <summary>
        /// Resets the TrendLineZIndex property
        /// to its default state for the current instance of the object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetTrendLineZIndex()
        {
            this.TrendLineZIndex = 1001;
        }
        /// <summary>
        /// Gets or sets the maximum number of points to render per pixel in the x dimension when auto scrolling is enabled.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("ScatterBase_MaximumMarkers_Property")]
        public int MaximumMarkers
        {
            get
            {
                return _ScatterBaseImplementation.MaximumMarkers;
            }
            set
            {
                _ScatterBaseImplementation.MaximumMarkers = value;
            }
        }
        /// <summary>
        /// Determines whether the MaximumMarkers property should be serialized 
        /// for the current instance of the object.
        /// </summary>
        /// <returns>
        /// true if the MaximumMarkers property 
        /// should be serialized; otherwise, false.
        /// </returns>
        protected bool ShouldSerializeMaximumMarkers()
        {
            // 400 is the default marker limit. It must match ResetMaximumMarkers.
            return this.MaximumMarkers != 400;
        }

        /// <summary>
        /// Resets the MaximumMarkers property
        /// to its default state for the current instance of the object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetMaximumMarkers()
        {
            this.MaximumMarkers = 400;
        }
        /// <summary>
        /// Gets the item of the closest data item corresponding to the passed in world coordinates.
        /// </summary>
        /// <param name="world">A point on the chart in world coordinates to get the item for.</param>
        /// <returns>The unitem of the closest data item.</returns>
        public object GetItem(Point world)
        {
            return _ScatterBaseImplementation.GetItem((Portable.Point)world);
        }

        /// <summary>
        /// Gets the index of the item of the closest data item corresponding to the passed in world coordinates.
        /// </summary>
        /// <param name="world">A point on the chart in world coordinates to get the item index for.</param>
        /// <returns>The index of the item of the closest data item.</returns>
        public int GetItemIndex(Point world)
        {
            return _ScatterBaseImplementation.GetItemIndex((Portable.Point)world);
        }

        /// <summary>
        /// Ensures the item is visible within the Actual X,Y Window
        /// </summary>
        /// <param name="item">An item in the series ItemsSource or a string representing the resolved XMemberPath value of the item.</param>
        /// <returns>A boolean value indicating whether the window was changed.</returns>
        public bool ScrollIntoView(object item)
        {
            // The item may be a data item or a resolved XMemberPath string, and it is passed to
            // the engine unchanged.
            return _ScatterBaseImplementation.ScrollIntoView(item);
        }

        #endregion //Public Properties
        #endregion //Properties

        #region Methods
        #region Private Methods
        /// <summary>
        /// Runs after the property resets and clears both axes, which also clears their stored ids.
        /// </summary>
        private void ResetInternal()
		{
            this.ResetXAxis();
            this.ResetYAxis();
            }
        #endregion //Private Methods
        #endregion //Methods
    }
}
