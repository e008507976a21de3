// Stand-in for the chart core that renders UltraChart (its styles, primitives and editors): the chart
// engine is a renderer that is not rebuilt here. These are only the members the chart parts name.
using System;
using System.ComponentModel;

namespace Infragistics.UltraChart.Shared.Styles
{
    /// <summary>How much of the chart's cached drawing an invalidation drops.</summary>
    public enum CacheLevel
    {
        ImageLevelCache,
        LayerLevelCache,
        AdornmentLayerCache
    }
}


namespace Infragistics.UltraChart.Core.Serializer
{
    /// <summary>Implemented by the charts whose settings the chart core saves and loads as presets.</summary>
    public interface ISupportPresetSerialization
    {
    }
}

// Namespaces of the chart core that the chart parts import and take nothing from.
namespace Infragistics.UltraChart.Core.Data { }
namespace Infragistics.UltraChart.Core.Events { }
namespace Infragistics.UltraChart.Core.Grid { }
namespace Infragistics.UltraChart.Core.Layers { }
namespace Infragistics.UltraChart.Core.Provider { }
namespace Infragistics.UltraChart.Shared.Annotations { }
namespace Infragistics.UltraChart.Shared.Events { }
namespace Infragistics.UltraChart.Shared.Util { }
namespace Infragistics.UltraChart.Shared.Styles.Maps { }
namespace Infragistics.UltraChart.Layout.Core { }
namespace Infragistics.Win.UltraWinChart.WinChartHelper { }
namespace Infragistics.Win.UltraWinChart.WinChartHelper.Shared { }

namespace Infragistics.UltraChart.Resources.Editor
{
    /// <summary>The design-time converter of the chart's collection objects: expands them in a property grid.</summary>
    public class ChartCollectionObjectConverter : ExpandableObjectConverter
    {
    }
}
