// Stand-in for the data chart's design-time assembly: the type converters and editors its properties
// name. They convert as the base converters do; the designer itself is not rebuilt.
using System;
using System.ComponentModel;

namespace Infragistics.Win.DataVisualization.Design
{
    /// <summary>Shows a brush in a property grid.</summary>
    public class BrushConverter : ExpandableObjectConverter { }

    /// <summary>Shows a rectangle in a property grid.</summary>
    public class RectangleConverter : ExpandableObjectConverter { }
}

namespace Infragistics.Win.DataVisualization.UltraWinDataChart.Design
{
    /// <summary>Shows a series' axis in a property grid.</summary>
    public class AxisConverter : TypeConverter { }
}

namespace Infragistics.Win.DataVisualization.NullableDataProcessing { }
