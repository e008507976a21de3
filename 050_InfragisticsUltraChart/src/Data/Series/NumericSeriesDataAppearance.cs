using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Editor;
using System.Windows.Forms;
using Infragistics.Win.UltraWinChart;

namespace Infragistics.UltraChart.Data.Series
{
    /// <summary>
    /// Represents a Data Binding schems that determines how the data is bound to a data provider.
    /// </summary>
    public class NumericSeriesDataAppearance : SeriesDataAppearance
    {
        /// <summary>
        /// Initializes a new instance of the NumericSeriesDataAppearance class.
        /// </summary>
        public NumericSeriesDataAppearance() : this(null)
        {
        }

        #region Private Vars
        /// <summary>
        /// Starts as null, matching the DefaultValue(null) attribute on the property.
        /// </summary>
        private string _ValueColumn;

        #endregion Private Vars

        /// <summary>
        /// Initializes a new instance of the NumericSeriesDataAppearance class.
        /// </summary>
        public NumericSeriesDataAppearance(IChartComponent chartComponent)
            : base(chartComponent)
        {
        }

        /// <summary>
        /// Sets or gets the value column for the value within the underlying data source.
        /// </summary>
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Fensarix.Win.UltraChart.v19.1.Design, Version=19.1.20191.294, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [PersistenceMode(PersistenceMode.Attribute)]
		[NotifyParentProperty(true)]
        [DefaultValue(null)] 
        public string ValueColumn
        {
            get { return _ValueColumn; }
            set 
            {   
                // The name is stored as given; null clears the mapping.
                _ValueColumn = value; 
            }
        }
    }
}
