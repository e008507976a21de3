using System;
using System.Drawing;

namespace Infragistics
{
    /// <summary>
    /// Converts the engine's portable geometry to the Windows Forms types.
    /// </summary>
    internal static class APIConverters
    {
        public static PointF ConvertPoint(Infragistics.Portable.Point point)
        {
            return new PointF((float)point.X, (float)point.Y);
        }
    }
}
