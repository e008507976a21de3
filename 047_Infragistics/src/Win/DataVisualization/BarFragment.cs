using System;
using Infragistics.Shared;
using System.Drawing;
using Portable = Infragistics.Portable;
using Infragistics.Win.DataVisualization.UltraWinDataChart;
using System.ComponentModel;
using Infragistics.Controls.Charts;
using Brush = Infragistics.Win.DataVisualization.Brush;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Object that corresponds to a given item for some subset of the total chart, 
    /// such that if the subsets defined by a parser could be unionized, they'd make up the entirety of the item set.
    /// </summary>
    public class BarFragment : ColumnFragment
    {
        #region Private Members
        /// <summary>
        /// Bar-specific engine fragment. It is the same object passed up to ColumnFragment.
        /// </summary>
        private Infragistics.Controls.Charts.BarFragment _BarFragmentImplementation;
        #endregion // Private Members
 
        #region Construction/Destruction
        /// <summary>
        /// Hides ColumnFragment.Implementation with the bar engine type. Code holding a
        /// ColumnFragment reference still gets the column-typed view.
        /// </summary>
        internal Infragistics.Controls.Charts.BarFragment Implementation
        {
            get
            {
                return this._BarFragmentImplementation;
            }
        }
        public BarFragment( )
            : this(new Infragistics.Controls.Charts.BarFragment())
        {
        }
        
        /// <summary>
        /// The engine bar fragment goes both to the base chain and to the local field, keeping a
        /// single underlying object.
        /// </summary>
        internal BarFragment( Infragistics.Controls.Charts.BarFragment BarFragmentImpl)
            : base(BarFragmentImpl)
        {
            _BarFragmentImplementation = BarFragmentImpl;
		}
        #endregion //Construction/Destruction
		
        #region Methods
        #region Public Methods
        /// <summary>
        /// Resets the properties for this object to their default states.
        /// </summary>
        public void Reset()
        {
            // Hides ColumnFragment.Reset. Calling Reset through a BarFragment reference runs only
            // the axis resets here, not the radius resets.
            this.ResetInternal();
        }
        /// <summary>
        /// Gets the item of the closest data item corresponding to the passed in world coordinates.
        /// </summary>
        /// <param name="world">A point on the chart in world coordinates to get the item for.</param>
        /// <returns>The unitem of the closest data item.</returns>
        public object GetItem(Point world)
        {
            // Hides the base GetItem but forwards to the same engine object, converting the point
            // to the portable type.
            return _BarFragmentImplementation.GetItem((Portable.Point)world);
        }
        #endregion //Public Methods
        #endregion //Methods

        #region Properties
        #region Public Properties

        /// <summary>
        /// Gets the corresponding X axis for the category series corresponding to this fragment.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [TypeConverter(typeof(UltraWinDataChart.Design.AxisConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Editor("Infragistics.Win.DataVisualization.Design.AxisEditor, Fensarix.Win.v15.2.Design, Version=15.2.20152.2023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("BarFragment_XAxis_Property")]
        public NumericXAxis XAxis
        {
            get
            {
                // A detached fragment yields null instead of throwing.
                if (this.Implementation.ParentSeries == null)
                    return null;
                else
                {
                    // Bars swap the axis roles of columns: X is numeric here. The parent's wrapper
                    // must be a StackedBarSeries, or the cast throws.
                    return (NumericXAxis)((StackedBarSeries)this.Implementation.ParentSeries.ExternalObject).XAxis;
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
        [LocalizedDescription("BarFragment_YAxis_Property")]
        public CategoryYAxis YAxis
        {
            get
            {
                if (this.Implementation.ParentSeries == null)
                    return null;
                else
                {
                    // The Y axis of a stacked bar series is the category axis.
                    return (CategoryYAxis)((StackedBarSeries)this.Implementation.ParentSeries.ExternalObject).YAxis;
                }
            }
        }
        #endregion //Public Properties
        #endregion //Properties

        #region Methods
        #region Private Methods
        /// <summary>
        /// Hides ColumnFragment's private reset helper and only clears the two axes.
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
