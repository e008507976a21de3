using System;
using Infragistics.Shared;
using System.Drawing;
using Portable = Infragistics.Portable;
using Infragistics.Win.DataVisualization.UltraWinDataChart;
using System.ComponentModel;
using Infragistics.Controls.Charts;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Object that corresponds to a given item for some subset of the total chart, 
    /// such that if the subsets defined by a parser could be unionized, they'd make up the entirety of the item set.
    /// </summary>
    public class ColumnFragment : FragmentBase
    {
        #region Private Members
		
        /// <summary>
        /// Typed reference to the same engine object handed to the base constructor, so fragment
        /// members can be reached without casting.
        /// </summary>
        private Infragistics.Controls.Charts.ColumnFragment _ColumnFragmentImplementation;
        #endregion // Private Members
 
        #region Construction/Destruction
        /// <summary>
        /// Hides any base Implementation member with the column-specific engine type. A derived
        /// fragment hides this one in turn.
        /// </summary>
        internal Infragistics.Controls.Charts.ColumnFragment Implementation
        {
            get
            {
                return this._ColumnFragmentImplementation;
            }
        }
        /// <summary>
        /// The parameterless constructor creates its own engine fragment. Wrapping an existing one
        /// goes through the internal overload.
        /// </summary>
        public ColumnFragment( )
            : this(new Infragistics.Controls.Charts.ColumnFragment())
        {
        }
        
        /// <summary>
        /// The same engine instance goes to the base and to the local field, so both layers read
        /// and write one object.
        /// </summary>
        internal ColumnFragment( Infragistics.Controls.Charts.ColumnFragment ColumnFragmentImpl)
            :base(ColumnFragmentImpl)
        {
            _ColumnFragmentImplementation = ColumnFragmentImpl;
		}
        #endregion //Construction/Destruction
		
        #region Methods
        #region Public Methods
        /// <summary>
        /// Resets the properties for this object to their default states.
        /// </summary>
        public void Reset()
        {
			// Radii are restored before the axis resets in ResetInternal. Each step is
			// independent, so the order has no effect on the result.
			ResetRadiusX();
			ResetRadiusY();
            this.ResetInternal();
        }
        #endregion //Public Methods
        #endregion //Methods

        #region Properties
        #region Public Properties
        /// <summary>
        /// Gets or sets the RadiusX of the column fragment.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("ColumnFragment_RadiusX_Property")]
        public double RadiusX
        {
            get
            {
                return _ColumnFragmentImplementation.RadiusX;
            }
            set
            {
                _ColumnFragmentImplementation.RadiusX = (double)value;
            }
        }
        /// <summary>
        /// Determines whether the RadiusX property should be serialized 
        /// for the current instance of the object.
        /// </summary>
        /// <returns>
        /// true if the RadiusX property 
        /// should be serialized; otherwise, false.
        /// </returns>
        protected bool ShouldSerializeRadiusX()
        {
            // 2.0 is the default used by ResetRadiusX. Both values must stay equal, or a reset
            // value would still be written by the designer.
            return this.RadiusX != 2.0;
        }

        /// <summary>
        /// Resets the RadiusX property
        /// to its default state for the current instance of the object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetRadiusX()
        {
            // Must match the value compared in ShouldSerializeRadiusX.
            this.RadiusX = 2.0;
        }
        /// <summary>
        /// Gets or sets the RadiusY of the column fragment.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("ColumnFragment_RadiusY_Property")]
        public double RadiusY
        {
            get
            {
                return _ColumnFragmentImplementation.RadiusY;
            }
            set
            {
                _ColumnFragmentImplementation.RadiusY = (double)value;
            }
        }
        /// <summary>
        /// Determines whether the RadiusY property should be serialized 
        /// for the current instance of the object.
        /// </summary>
        /// <returns>
        /// true if the RadiusY property 
        /// should be serialized; otherwise, false.
        /// </returns>
        protected bool ShouldSerializeRadiusY()
        {
            // 2.0 is the default used by ResetRadiusY. Keep both in step.
            return this.RadiusY != 2.0;
        }

        /// <summary>
        /// Resets the RadiusY property
        /// to its default state for the current instance of the object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetRadiusY()
        {
            this.RadiusY = 2.0;
        }

        /// <summary>
        /// Gets the item of the closest data item corresponding to the passed in world coordinates.
        /// </summary>
        /// <param name="world">A point on the chart in world coordinates to get the item for.</param>
        /// <returns>The unitem of the closest data item.</returns>
        public object GetItem(Point world)
        {
            // The System.Drawing point is converted explicitly to the engine's portable point
            // before the lookup.
            return _ColumnFragmentImplementation.GetItem((Portable.Point)world);
        }

        /// <summary>
        /// Gets the index of the item of the closest data item corresponding to the passed in world coordinates.
        /// </summary>
        /// <param name="world">A point on the chart in world coordinates to get the item index for.</param>
        /// <returns>The index of the item of the closest data item.</returns>
        public int GetItemIndex(Point world)
        {
            // Same conversion as GetItem. The returned index comes straight from the engine.
            return _ColumnFragmentImplementation.GetItemIndex((Portable.Point)world);
        }

        /// <summary>
        /// Gets the corresponding X axis for the category series corresponding to this fragment.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
		[TypeConverter(typeof(UltraWinDataChart.Design.AxisConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Editor("Infragistics.Win.DataVisualization.Design.AxisEditor, Fensarix.Win.v15.2.Design, Version=15.2.20152.2023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("ColumnFragment_XAxis_Property")]
        public CategoryAxisBase XAxis
        {
            get
            {
                // A fragment not yet attached to a stacked series has no axes, so null is returned
                // rather than throwing.
                if (this.Implementation.ParentSeries == null)
                    return null;
                else
                {
                    // The parent's ExternalObject is the wrapper that owns the engine series. A
                    // parent whose wrapper is not a StackedColumnSeries throws
                    // InvalidCastException here.
                    return (CategoryAxisBase)((StackedColumnSeries)this.Implementation.ParentSeries.ExternalObject).XAxis;
                }
            }
        }

        /// <summary>
        /// Gets the corresponding Y axis for the category series corresponding to this fragment.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
		[TypeConverter(typeof(UltraWinDataChart.Design.AxisConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Editor("Infragistics.Win.DataVisualization.Design.AxisEditor, Fensarix.Win.v15.2.Design, Version=15.2.20152.2023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("ColumnFragment_YAxis_Property")]
        public NumericYAxis YAxis
        {
            get
            {
                // Same detached-fragment rule as XAxis.
                if (this.Implementation.ParentSeries == null)
                    return null;
                else
                {
                    // Cast rules as for XAxis. The parent's Y axis must be a NumericYAxis.
                    return (NumericYAxis)((StackedColumnSeries)this.Implementation.ParentSeries.ExternalObject).YAxis;
                }
            }
        }
        #endregion //Public Properties
        #endregion //Properties

        #region Methods
        #region Private Methods
        /// <summary>
        /// Reached only from Reset, after the radius properties have been restored.
        /// </summary>
        private void ResetInternal()
        {
            ResetXAxis();
            ResetYAxis();
        }
        #endregion //Private Methods
        #endregion //Methods
    }
}
