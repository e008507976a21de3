using System;
using System.ComponentModel;
using System.Data;
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Data.Series
{
    /// <summary>
    /// A series of XYZ points. DataBind makes a point for each row of the DataTable named by Data,
    /// reading the columns that Data names; the points added by hand stay.
    /// </summary>
    public class XYZSeries : SeriesBase
    {
        private XYZDataPointCollection _Points;
        private XYZSeriesDataAppearance _Data;

        /// <summary>
        /// Initializes a new instance of the XYZSeries class.
        /// </summary>
        public XYZSeries() : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the XYZSeries class.
        /// </summary>
        public XYZSeries(IChartComponent chartComponent) : base(chartComponent)
        {
            this._Points = new XYZDataPointCollection(chartComponent);
            this._Data = new XYZSeriesDataAppearance(chartComponent);
        }

        /// <summary>
        /// Gets the points of the series.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public XYZDataPointCollection Points
        {
            get { return this._Points; }
        }

        /// <summary>
        /// Gets the data source and the columns the series binds to.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public XYZSeriesDataAppearance Data
        {
            get { return this._Data; }
        }

        protected override ISeries OnClone()
        {
            XYZSeries series = new XYZSeries(this.ChartComponent);
            series.Key = this.Key;
            series.Label = this.Label;
            series._Points = this._Points.Clone();
            series._Data.DataSource = this._Data.DataSource;
            series._Data.ValueXColumn = this._Data.ValueXColumn;
            series._Data.ValueYColumn = this._Data.ValueYColumn;
            series._Data.ValueZColumn = this._Data.ValueZColumn;
            return series;
        }

        public override IProvideDataPoints ProvidePoints()
        {
            return this._Points;
        }

        protected override SeriesDataAppearance GetDataAppearance()
        {
            return this._Data;
        }

        /// <summary>
        /// Replaces the bound points with one point for each row of the data table.
        /// </summary>
        public override void DataBind()
        {
            base.DataBind();
            DataTable table = this._Data.DataSource as DataTable;
            if (table == null)
                return;
            foreach (DataRowView row in table.DefaultView)
            {
                XYZDataPoint point = new XYZDataPoint(
                    Convert.ToDouble(row[this._Data.ValueXColumn]),
                    Convert.ToDouble(row[this._Data.ValueYColumn]),
                    Convert.ToDouble(row[this._Data.ValueZColumn]));
                point.DataBound = true;
                this._Points.Add(point);
            }
        }
    }
}
