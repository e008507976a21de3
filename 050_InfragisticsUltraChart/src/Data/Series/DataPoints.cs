using System;

namespace Infragistics.UltraChart.Data.Series
{
    /// <summary>
    /// The base of the data points. A point made by DataBind from the data source is DataBound; a
    /// rebind removes those and keeps the points added by hand.
    /// </summary>
    public abstract class DataPointBase : ICloneable
    {
        private bool _DataBound;

        /// <summary>
        /// Gets or sets whether the point was made from the data source.
        /// </summary>
        public bool DataBound
        {
            get { return this._DataBound; }
            set { this._DataBound = value; }
        }

        object ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// A point of an XY (scatter) series.
    /// </summary>
    public class XYDataPoint : DataPointBase
    {
        private double _ValueX;
        private double _ValueY;

        /// <summary>
        /// Initializes a new instance of the XYDataPoint class.
        /// </summary>
        public XYDataPoint() { }

        /// <summary>
        /// Initializes a new instance of the XYDataPoint class with its values.
        /// </summary>
        public XYDataPoint(double valueX, double valueY)
        {
            this._ValueX = valueX;
            this._ValueY = valueY;
        }

        /// <summary>Gets or sets the x value.</summary>
        public double ValueX { get { return this._ValueX; } set { this._ValueX = value; } }

        /// <summary>Gets or sets the y value.</summary>
        public double ValueY { get { return this._ValueY; } set { this._ValueY = value; } }

        /// <summary>
        /// Returns a copy of the point.
        /// </summary>
        public XYDataPoint Clone()
        {
            return (XYDataPoint)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// A point of an XYZ (bubble) series.
    /// </summary>
    public class XYZDataPoint : XYDataPoint
    {
        private double _ValueZ;

        /// <summary>
        /// Initializes a new instance of the XYZDataPoint class.
        /// </summary>
        public XYZDataPoint() { }

        /// <summary>
        /// Initializes a new instance of the XYZDataPoint class with its values.
        /// </summary>
        public XYZDataPoint(double valueX, double valueY, double valueZ) : base(valueX, valueY)
        {
            this._ValueZ = valueZ;
        }

        /// <summary>Gets or sets the z value.</summary>
        public double ValueZ { get { return this._ValueZ; } set { this._ValueZ = value; } }
    }

    /// <summary>
    /// A point of a tree map series: its size value.
    /// </summary>
    public class TreeMapDataPoint : DataPointBase
    {
        private double _SizeValue;

        /// <summary>
        /// Initializes a new instance of the TreeMapDataPoint class.
        /// </summary>
        public TreeMapDataPoint() { }

        /// <summary>
        /// Initializes a new instance of the TreeMapDataPoint class with its size value.
        /// </summary>
        public TreeMapDataPoint(double sizeValue)
        {
            this._SizeValue = sizeValue;
        }

        /// <summary>Gets or sets the size value.</summary>
        public double SizeValue { get { return this._SizeValue; } set { this._SizeValue = value; } }

        /// <summary>
        /// Returns a copy of the point.
        /// </summary>
        public TreeMapDataPoint Clone()
        {
            return (TreeMapDataPoint)this.MemberwiseClone();
        }
    }
}
