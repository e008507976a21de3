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
	public class GanttSeriesDataAppearance : SeriesDataAppearance
	{
        /// <summary>
        /// Initializes a new instance of the GanttSeriesDataAppearance class.
        /// </summary>
        public GanttSeriesDataAppearance() : this(null)
		{
		}

		#region Private Vars

		/// <summary>
		/// These columns start as null, unlike the four-value mapping which starts with "", so
		/// callers must handle null.
		/// </summary>
		private string _StartTimeColumn;
		private string _EndTimeColumn;
		private string _TimeEntryIDColumn;
		private string _LinkToIDColumn;
		private string _PercentCompleteColumn;
		private string _OwnerColumn;
		#endregion Private Vars

        /// <summary>
        /// Initializes a new instance of the GanttSeriesDataAppearance class.
        /// </summary>
        public GanttSeriesDataAppearance(IChartComponent chartComponent) : base(chartComponent)
		{
		}

        /// <summary>
        /// Sets or gets the value column for the StartTime within the underlying data source.
        /// </summary>
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesDateTimeDataColumnEditor, Fensarix.Win.UltraChart.v19.1.Design, Version=19.1.20191.294, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        public string StartTimeColumn
		{
			// Stores the name only; no check that the column exists or holds times.
			get{ return this._StartTimeColumn; }
			set{ this._StartTimeColumn = value; }
		}

        /// <summary>
        /// Sets or gets the value column for the EndTime within the underlying data source.
        /// </summary>
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesDateTimeDataColumnEditor, Fensarix.Win.UltraChart.v19.1.Design, Version=19.1.20191.294, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        public string EndTimeColumn
		{
			get{ return this._EndTimeColumn; }
			set{ this._EndTimeColumn = value; }
		}

        /// <summary>
        /// Sets or gets the value column for the TimeEntryID within the underlying data source.
        /// </summary>
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesInt32DataColumnEditor, Fensarix.Win.UltraChart.v19.1.Design, Version=19.1.20191.294, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        public string TimeEntryIDColumn
		{
			// Set through an integer column editor.
			get{ return this._TimeEntryIDColumn; }
			set{ this._TimeEntryIDColumn = value; }
		}

        /// <summary>
        /// Sets or gets the value column for the LinkToID within the underlying data source.
        /// </summary>
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesInt32DataColumnEditor, Fensarix.Win.UltraChart.v19.1.Design, Version=19.1.20191.294, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        public string LinkToIDColumn
		{
			get{ return this._LinkToIDColumn; }
			set{ this._LinkToIDColumn = value; }
		}

        /// <summary>
        /// Sets or gets the value column for the PercentComplete within the underlying data source.
        /// </summary>
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Fensarix.Win.UltraChart.v19.1.Design, Version=19.1.20191.294, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        public string PercentCompleteColumn
		{
			// Set through a numeric column editor.
			get{ return this._PercentCompleteColumn; }
			set{ this._PercentCompleteColumn = value; }
		}

        /// <summary>
        /// Sets or gets the value column for the Owner within the underlying data source.
        /// </summary>
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesStringDataColumnEditor, Fensarix.Win.UltraChart.v19.1.Design, Version=19.1.20191.294, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        public string OwnerColumn
		{
			// Set through a string column editor.
			get{ return this._OwnerColumn; }
			set{ this._OwnerColumn = value; }
		}
	}
}
