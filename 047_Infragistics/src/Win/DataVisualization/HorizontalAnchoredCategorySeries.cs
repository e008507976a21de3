using System;
using System.Drawing;
using Infragistics.Shared;
using System.ComponentModel;
using System.Drawing.Design;
using Ig = Infragistics.Controls.Charts;
using Infragistics.Win.DataVisualization.UltraWinDataChart.Design;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Represents a series object with the same logic as CategorySeries, but which is drawn anchored in the center of the sectors.
    /// </summary>
    public class HorizontalAnchoredCategorySeries : AnchoredCategorySeries
    {
        /// <summary>
        /// Holds the engine series passed to the constructor; every query method below forwards to
        /// it, so it must be set before any of them runs.
        /// </summary>
        private Ig.HorizontalAnchoredCategorySeries _HorizontalAnchoredCategorySeriesImplementation;
        #region Framework Implementation
        internal Ig.HorizontalAnchoredCategorySeries Implementation
        {
            get
            {
                return this._HorizontalAnchoredCategorySeriesImplementation;
            }
        }
        #endregion

        /// <summary>
        /// The same engine object is handed to the base class and kept here, so both levels act on
        /// a single underlying series.
        /// </summary>
        internal HorizontalAnchoredCategorySeries(Ig.HorizontalAnchoredCategorySeries HorizontalAnchoredCategorySeriesImpl)
            : base(HorizontalAnchoredCategorySeriesImpl)
        {
            this._HorizontalAnchoredCategorySeriesImplementation = HorizontalAnchoredCategorySeriesImpl;
        }
        /// <summary>
        /// Resets all properties on the control to their default values. 
        /// </summary>
        public void Reset()
        {
            // Clears both axes, which also clears both stored axis ids.
            this.ResetInternal();
        }
        
        /// <summary>
        /// Gets a value approximating the offset for this frame, between 0 and 1.
        /// </summary>
        public double GetOffsetValue()
        {
            // Forwarded to the engine series; the result lies between 0 and 1.
            return this._HorizontalAnchoredCategorySeriesImplementation.GetOffsetValue();
        }
        
        /// <summary>
        /// Gets the width of the category, between 0 and 1.
        /// </summary>
        public double GetCategoryWidth()
        {
            return this._HorizontalAnchoredCategorySeriesImplementation.GetCategoryWidth();
        }
        
        /// <summary>
        /// Gets a value interpolated from the average positions in the plot area nearest to the specified world coordinates on the series, or a value from the series point closest to the specified world coordinates.
        /// </summary>
        /// <param name="world">
        /// The world coordinates to use to find the point on the series. 
        /// </param>
        /// <param name="useInterpolation">
        /// True to interpolate the closest point, and false to find the actual series point closest to the specified world coordinates.
        /// </param>
        /// <param name="skipUnknowns">
        /// True to ignore unknown values in the data source.
        /// </param>
        public double GetSeriesValue(Point world, bool useInterpolation, bool skipUnknowns)
        {
            return this._HorizontalAnchoredCategorySeriesImplementation.GetSeriesValue(world, useInterpolation, skipUnknowns);
        }
        
        /// <summary>
        /// Gets the index of the point in the data source before the specified world coordinates.
        /// </summary>
        /// <param name="world">
        /// The world coordinates to use to find the point on the series. 
        /// </param>
        /// <param name="skipUnknowns">
        /// True to ignore unknown values in the data source.
        /// </param>
        public int GetPreviousOrExactIndex(Point world, bool skipUnknowns)
        {
            return this._HorizontalAnchoredCategorySeriesImplementation.GetPreviousOrExactIndex(world, skipUnknowns);
        }
        
        /// <summary>
        /// Gets the index of the point in the data source after the 
        /// specified world coordinates.
        /// </summary>
        /// <param name="world">
        /// The world coordinates to use to find the point on the series.
        /// </param>
        /// <param name="skipUnknowns">
        /// True to ignore unknown values in the data source.
        /// </param>
        public int GetNextOrExactIndex(Point world, bool skipUnknowns)
        {
            return this._HorizontalAnchoredCategorySeriesImplementation.GetNextOrExactIndex(world, skipUnknowns);
        }
        
        /// <summary>
        ///  Gets a point interpolated from the average positions in the plot area nearest to the specified world coordinates on the series, or the series point at the nearest point to the specified world coordinates.
        /// </summary>
        /// <param name="world">
        /// The world coordinates to use to find the point on the series
        /// </param>
        /// <param name="useInterpolation">
        /// True to interpolate the point between the two nearest points, and false to return the exact position of the nearest from those same two points.
        /// </param>
        /// <param name="skipUnknowns">
        /// True to ignore unknown values in the data source.
        /// </param>
        public Point GetSeriesValuePosition(Point world, bool useInterpolation, bool skipUnknowns)
        {
            return this._HorizontalAnchoredCategorySeriesImplementation.GetSeriesValuePosition(world, useInterpolation, skipUnknowns);
        }
        
        /// <summary>
        /// Gets the set of items from the data source that the series is binding to. 
        /// </summary>
        /// <param name="orderedStartIndex">
        /// The inclusive start index of the items to get.
        /// </param>
        /// <param name="orderedEndIndex">
        /// The exclusive end index of the items to get.
        /// </param>
        /// <returns>
        /// An array of the category items.
        /// </returns>
        public object[] GetCategoryItems(int orderedStartIndex, int orderedEndIndex)
        {
            // The start index is inclusive and the end index exclusive, so equal values ask for an
            // empty range.
            return this._HorizontalAnchoredCategorySeriesImplementation.GetCategoryItems(orderedStartIndex, orderedEndIndex);
        }
        
        #region XAxis
        /// <summary>
        /// Gets or sets the value to use for the X axis
        /// </summary>
        /// <value>Returns/sets a Infragistics.Controls.Charts.CategoryAxisBase that represents the value to use for the X axis.</value>
        /// <remarks>
        /// <p class="body">
        /// Related to the <ApiLink control="UIElement" member="XAxis" />.
        /// </p>
        /// </remarks>
		[LocalizedDescription("HorizontalAnchoredCategorySeries_XAxis_Property")]
        [LocalizedCategory("LC_Behavior")]
        [Editor("Infragistics.Win.DataVisualization.Design.AxisEditor, Fensarix.Win.v15.2.Design, Version=15.2.20152.2023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [TypeConverter(typeof(AxisConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CategoryAxisBase XAxis
        {
            get
            {
                return this._xAxis;
            }
            set
            {
                // The wrapper axis is stored before the engine is updated, so the getter returns
                // the new value even when null is assigned.
                this._xAxis = value;
                
                // Assigning null clears the engine axis and the stored id. Without the id reset,
                // XAxisId would still return the old id and FixupAxisReferences could reattach the
                // removed axis.
                if (this._xAxis == null)
                {
                    this.Implementation.XAxis = null;
                    this._xAxisId = Guid.Empty;
                    return;
                }
                // The engine holds the axis's own engine object, so the wrapper axis and the
                // engine axis stay paired.
                this.Implementation.XAxis = this._xAxis.Implementation;
            }
        }
        private CategoryAxisBase _xAxis;
        
        /// <summary>
        /// Returns true if property XAxis should be serialized.
        /// </summary>
        /// <returns>Returns true if property XAxis should be serialized.</returns>
        protected bool ShouldSerializeXAxis()
        {
            
            // The axis object itself is never written by the designer, since it is marked Hidden.
            // This check only reports whether one is attached.
            return this.XAxis != null;
        }
        
        /// <summary>
        /// Resets the property XAxis to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetXAxis()
        {
            this.XAxis = null;
        }
        #endregion // XAxis
        
        #region YAxis
        /// <summary>
        /// Gets or sets the value to use for the Y axis
        /// </summary>
        /// <value>Returns/sets a Infragistics.Controls.Charts.NumericYAxis that represents the value to use for the Y axis.</value>
        /// <remarks>
        /// <p class="body">
        /// Related to the <ApiLink control="UIElement" member="YAxis" />.
        /// </p>
        /// </remarks>
        [TypeConverter(typeof(AxisConverter))]
		[LocalizedDescription("HorizontalAnchoredCategorySeries_YAxis_Property")]
        [LocalizedCategory("LC_Behavior")]
        [Editor("Infragistics.Win.DataVisualization.Design.AxisEditor, Fensarix.Win.v15.2.Design, Version=15.2.20152.2023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NumericYAxis YAxis
        {
            get
            {
                return this._yAxis;
            }
            set
            {
                // Same order as XAxis: store the wrapper first, then clear or set the engine axis.
                this._yAxis = value;
                
                if (this._yAxis == null)
                {
                    // Clearing the id along with the axis stops a stale id from being serialized
                    // or fixed up again later.
                    this.Implementation.YAxis = null;
                    this._yAxisId = Guid.Empty;
                    return;
                }
                this.Implementation.YAxis = this._yAxis.Implementation;
            }
        }
        private NumericYAxis _yAxis;
        
        /// <summary>
        /// Returns true if property YAxis should be serialized.
        /// </summary>
        /// <returns>Returns true if property YAxis should be serialized.</returns>
        protected bool ShouldSerializeYAxis()
        {
            
            return this.YAxis != null;
        }
        
        /// <summary>
        /// Resets the property YAxis to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetYAxis()
        {
            this.YAxis = null;
        }
        #endregion // YAxis        
        
        #region XAxisId
        /// <summary>
        /// Keeps an id read during deserialization until FixupAxisReferences can resolve it against
        /// the chart's axes.
        /// </summary>
        private Guid _xAxisId = Guid.Empty;

        /// <summary>
        /// XAxisId is used to replace XAxis in serialization.
        /// DRT_RoundTripMainAxisReferences
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), EditorBrowsable(EditorBrowsableState.Never)]
        public Guid XAxisId
        {
            get
            {
                // A live axis always wins over the stored id, so the serialized id follows the
                // current axis.
                if (this.XAxis != null)
                    return this.XAxis.Id;

                return _xAxisId;
            }
            set
            {
                _xAxisId = value;
            }
        }
        /// <summary>
        /// Permission to serialize based on valid XAxisId.
        /// This should be protected as we need both the property and the invoker to be protected.
        /// DRT_RoundTripMainAxisReferences
        /// </summary>
        protected internal bool ShouldSerializeXAxisId()
        {
            // Guid.Empty means no axis, so a series without an axis writes no id.
            return !object.Equals(this.XAxisId, System.Guid.Empty);
        } 
        #endregion
        #region YAxisId
        /// <summary>
        /// Holds a deserialized id until the Y axis is resolved, as _xAxisId does for X.
        /// </summary>
        private Guid _yAxisId = Guid.Empty;

        /// <summary>
        /// YAxisId is used to replace YAxis in serialization.
        /// DRT_RoundTripMainAxisReferences
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), EditorBrowsable(EditorBrowsableState.Never)]
        public Guid YAxisId
        {
            get
            {
                // A live axis takes precedence over the stored id, as for XAxisId.
                if (this.YAxis != null)
                    return this.YAxis.Id;

                return _yAxisId;
            }
            set
            {
                _yAxisId = value;
            }
        }
        /// <summary>
        /// Permission to serialize based on valid YAxisId.
        /// This should be protected as we need both the property and the invoker to be protected.
        /// DRT_RoundTripMainAxisReferences
        /// </summary>
        protected internal bool ShouldSerializeYAxisId()
        {
            return !object.Equals(this.YAxisId, System.Guid.Empty);
        } 
        #endregion
        /// <summary>
        /// Run after deserialization so the stored ids are turned back into axis objects. Each axis
        /// is looked up only when its id is not empty.
        /// </summary>
        internal override void FixupAxisReferences(AxesCollection axes)
        {
            Axis result = null;
            if (ShouldSerializeXAxisId())
            {
                result = Series.AxisFromId(axes, XAxisId, XAxis);
                // If the found axis is not a category axis, the cast gives null, and the setter
                // then clears both the axis and its stored id.
                XAxis = result as CategoryAxisBase;
            }
            if (ShouldSerializeYAxisId())
            {
                result = Series.AxisFromId(axes, YAxisId, YAxis);
                // If the found axis is not a numeric Y axis, the cast gives null, which clears
                // YAxis and its id.
                YAxis = result as NumericYAxis;
            }
        }

        // DRT_RoundTripMainAxisReferences
        internal override void SetAxisProperty(string propName, Axis result, bool setId = true)
        {
            // Only the names "XAxis" and "YAxis" are handled; any other name is ignored without
            // error.
            if (propName == "XAxis")
            {
                XAxis = result as CategoryAxisBase;
                // With setId, result.Id is read even when the cast gave null, so result itself
                // must not be null.
                if (setId)
                    XAxisId = result.Id;
            }
            else if (propName == "YAxis")
            {
                YAxis = result as NumericYAxis;
                if (setId)
                    YAxisId = result.Id;
            }
        }

        /// <summary>
        /// Resets all properties on the control to their default values. 
        /// </summary>
        private void ResetInternal() // helper for resetting various properties internally.
        {
            // X is reset before Y, and each reset goes through its setter, so the engine and the
            // stored ids are cleared too.
            this.ResetXAxis();
            this.ResetYAxis();
        }
        
    }
}
