using System;
using System.ComponentModel;



using Infragistics.UltraChart.Core.Data;
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Data.Series
{
    /// <summary>
    /// The series data appearance class for an XYZ Series.
    /// </summary>
	public class XYZSeriesDataAppearance : SeriesDataAppearance
	{
		/// <summary>
		/// Each field holds a column name as given, with no check that the column exists or is
		/// numeric; null means no column is chosen, and a new instance starts with all three null.
		/// </summary>
		private String _ValueXColumn;
		private String _ValueYColumn;
		private String _ValueZColumn;

		/// <summary>
		/// Constructor
		/// </summary>
		public XYZSeriesDataAppearance() : this(null) {}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="chartComponent"></param>
		public XYZSeriesDataAppearance(IChartComponent chartComponent) : base(chartComponent) {}
	
		/// <summary>
		/// The data column to be used as x-axis values.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Fensarix.Win.UltraChart.v24.1.Design, Version=24.1.20241.38, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public String ValueXColumn
		{
			// Returns the stored name unchanged, so null or an empty string reaches whatever reads
			// it.
			get { return _ValueXColumn; }
			// Accepts any string, including null, empty or a duplicate of the Y or Z column;
			// nothing here validates or raises a change notice.
			set { _ValueXColumn = value; }
		}

		/// <summary>
		/// The data column to be used as y-axis values.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Fensarix.Win.UltraChart.v24.1.Design, Version=24.1.20241.38, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public String ValueYColumn
		{
			get { return _ValueYColumn; }
			set { _ValueYColumn = value; }
		}

		/// <summary>
		/// The data column to be used as z-axis values.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Fensarix.Win.UltraChart.v24.1.Design, Version=24.1.20241.38, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public String ValueZColumn
		{
			get { return _ValueZColumn; }
			set { _ValueZColumn = value; }
		}

	}
}
