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
	public class FourDimensionalNumericSeriesDataAppearance : SeriesDataAppearance
	{
        /// <summary>
        /// Initializes a new instance of the FourDimensionalNumericSeriesDataAppearance class.
        /// </summary>
        public FourDimensionalNumericSeriesDataAppearance() : this(null)
		{
		}

		#region Private Vars
		/// <summary>
		/// All four columns start empty rather than null so they match the DefaultValue("")
		/// attributes and the Reset methods.
		/// </summary>
		private string _ValueWColumn = "";
		private string _ValueXColumn = "";
		private string _ValueYColumn = "";
		private string _ValueZColumn = "";

		#endregion Private Vars

        /// <summary>
        /// Initializes a new instance of the FourDimensionalNumericSeriesDataAppearance class.
        /// </summary>
        public FourDimensionalNumericSeriesDataAppearance(IChartComponent chartComponent) : base(chartComponent)
		{
		}

        /// <summary>
        /// Sets or gets the value column for the W axis within the underlying data source.
        /// </summary>
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Fensarix.Win.UltraChart.v19.1.Design, Version=19.1.20191.294, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        public string ValueWColumn
        {
            // Any string is accepted here; the name is not checked against the data source when
            // set.
            get { return _ValueWColumn; }
            set { _ValueWColumn = value; }
        }

        /// <summary>
        /// Determines whether to serialize the ValueWColumn property.
        /// </summary>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeValueWColumn()
        {
            // Only a non-empty column name is persisted; null and "" are both treated as the
            // default and left out.
            return ValueWColumn != null && ValueWColumn.Length > 0;
        }

        /// <summary>
        /// Resets the value of the ValueWColumn property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void ResetValueWColumn()
        {
            // Reset restores "", the same value ShouldSerialize treats as unset.
            ValueWColumn = "";
        }

        /// <summary>
        /// Sets or gets the value column for the X axis within the underlying data source.
        /// </summary>
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Fensarix.Win.UltraChart.v19.1.Design, Version=19.1.20191.294, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        public string ValueXColumn
        {
            get { return _ValueXColumn; }
            set { _ValueXColumn = value; }
        }

        /// <summary>
        /// Determines whether to serialize the ValueXColumn property.
        /// </summary>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeValueXColumn()
        {
            // Null and "" both count as unset, so neither is persisted.
            return ValueXColumn != null && ValueXColumn.Length > 0;
        }

        /// <summary>
        /// Resets the vlaue of the ValueXColumn property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void ResetValueXColumn()
        {
            // Restores the empty default so the designer stops persisting the value.
            ValueXColumn = "";
        }

        /// <summary>
        /// Sets or gets the value column for the Y axis within the underlying data source.
        /// </summary>
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Fensarix.Win.UltraChart.v19.1.Design, Version=19.1.20191.294, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        public string ValueYColumn
        {
            get { return _ValueYColumn; }
            set { _ValueYColumn = value; }
        }

        /// <summary>
        /// Determines whether to serialize the ValueYColumn property.
        /// </summary>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeValueYColumn()
        {
            // Only a non-empty name is persisted.
            return ValueYColumn != null && ValueYColumn.Length > 0;
        }

        /// <summary>
        /// Resets the vlaue of the ValueYColumn property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void ResetValueYColumn()
        {
            // Restores the empty default that ShouldSerialize skips.
            ValueYColumn = "";
        }

        /// <summary>
        /// Sets or gets the value column for the Z axis within the underlying data source.
        /// </summary>
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Fensarix.Win.UltraChart.v19.1.Design, Version=19.1.20191.294, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        public string ValueZColumn
        {
            get { return _ValueZColumn; }
            set { _ValueZColumn = value; }
        }

        /// <summary>
        /// Determines whether to serialize the ValueZColumn property.
        /// </summary>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeValueZColumn()
        {
            // Null and "" are both left out of serialization.
            return ValueZColumn != null && ValueZColumn.Length > 0;
        }

        /// <summary>
        /// Resets the vlaue of the ValueZColumn property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void ResetValueZColumn()
        {
            // Restores the empty default.
            ValueZColumn = "";
        }

	}
}
