using System;

namespace Infragistics.Portable
{
    /// <summary>
    /// A point of the portable layer, in device-independent units.
    /// </summary>
    public struct Point
    {
        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X;
        public double Y;

        public static explicit operator Point(System.Drawing.Point point)
        {
            return new Point(point.X, point.Y);
        }

        public override string ToString()
        {
            return X + "," + Y;
        }
    }

    /// <summary>
    /// A rectangle of the portable layer, in device-independent units.
    /// </summary>
    public struct Rect
    {
        public Rect(double x, double y, double width, double height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public double X;
        public double Y;
        public double Width;
        public double Height;

        /// <summary>The rectangle of no place and no size (059's spreadsheet gives it for a pane it does not show).</summary>
        public static readonly Rect Empty = new Rect();

        public static explicit operator Rect(System.Drawing.RectangleF rect)
        {
            return new Rect(rect.X, rect.Y, rect.Width, rect.Height);
        }

        public static explicit operator System.Drawing.RectangleF(Rect rect)
        {
            return new System.Drawing.RectangleF((float)rect.X, (float)rect.Y, (float)rect.Width, (float)rect.Height);
        }
    }
}
