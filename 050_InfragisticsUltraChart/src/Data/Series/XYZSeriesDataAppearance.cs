/*
 * Holds the names of the three data columns that supply a series' X, Y and Z values, on top of the
 * settings inherited from the base series appearance. Each property stores and returns its string
 * with no checks.
 */
using System;
using System.ComponentModel;
using Infragistics.UltraChart.Resources;


namespace Infragistics.UltraChart.Data.Series
{
    public class XYZSeriesDataAppearance : SeriesDataAppearance
    {
    #region properties
        /// <summary>
        /// Null until set; nothing here checks that the column exists or is numeric.
        /// </summary>
        private string _ValueXColumn;
        /// <summary>
        /// The editor is named by an assembly-qualified type string, so that assembly is needed
        /// only by a designer that reads the attribute.
        /// </summary>
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Fensarix.Win.UltraChart.v19.1.Design, Version=19.1.20191.294, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string ValueXColumn { get { return _ValueXColumn; } set { _ValueXColumn = value; } }

        private string _ValueYColumn;
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Fensarix.Win.UltraChart.v19.1.Design, Version=19.1.20191.294, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string ValueYColumn { get { return _ValueYColumn; } set { _ValueYColumn = value; } }

        private string _ValueZColumn;
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Fensarix.Win.UltraChart.v19.1.Design, Version=19.1.20191.294, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string ValueZColumn { get { return _ValueZColumn; } set { _ValueZColumn = value; } }
    #endregion
        /// <summary>
        /// Chains to the other constructor with a null component, so the object can be built
        /// without a chart.
        /// </summary>
        public XYZSeriesDataAppearance()
            : this(null)
        {
        }

        /// <summary>
        /// Adds no state of its own; the component goes to the base class unchanged.
        /// </summary>
        public XYZSeriesDataAppearance(IChartComponent chartComponent)
            : base(chartComponent)
        {
        }        
    }
}
