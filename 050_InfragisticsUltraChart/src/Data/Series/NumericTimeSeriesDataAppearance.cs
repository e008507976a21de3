using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Editor;
using System.Windows.Forms;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// Represents a Data Binding schems that determines how the data is bound to a data provider.
	/// </summary>
	public class NumericTimeSeriesDataAppearance : SeriesDataAppearance
	{
        /// <summary>
        /// Initializes a new instance of the NumericTimeSeriesDataAppearance class.
        /// </summary>
        public NumericTimeSeriesDataAppearance() : this(null)
		{
		}

		#region Private Vars
		/// <summary>
		/// Both columns start as null until mapped.
		/// </summary>
		private string _ValueColumn;
		private string _TimeValueColumn;
                
		#endregion Private Vars

        /// <summary>
        /// Initializes a new instance of the NumericTimeSeriesDataAppearance class.
        /// </summary>
        public NumericTimeSeriesDataAppearance(IChartComponent chartComponent) : base(chartComponent)
		{
		}

        /// <summary>
        /// Sets or gets the value column for the value within the underlying data source.
        /// </summary>
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Fensarix.Win.UltraChart.v19.1.Design, Version=19.1.20191.294, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        public string ValueColumn
		{
			// Set through a numeric column editor.
			get{ return this._ValueColumn; }
			set{ this._ValueColumn = value; }
		}

        /// <summary>
        /// Sets or gets the value column for the TimeValue within the underlying data source.
        /// </summary>
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesDateTimeDataColumnEditor, Fensarix.Win.UltraChart.v19.1.Design, Version=19.1.20191.294, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        public string TimeValueColumn
		{
			// Set through a date-time column editor.
			get{ return this._TimeValueColumn; }
			set{ this._TimeValueColumn = value; }
		}
	}
}
