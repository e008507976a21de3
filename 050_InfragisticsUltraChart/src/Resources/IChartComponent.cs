using System;
using System.Drawing;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources
{
    /// <summary>
    /// Implemented by the chart controls (the Windows Forms and the web UltraChart). Series, point
    /// collections and palettes hold the chart through it and ask it to redraw when their data changes.
    /// </summary>
    public interface IChartComponent
    {
        /// <summary>
        /// Drops the cached drawing down to the given level so the next paint rebuilds it.
        /// </summary>
        void Invalidate(CacheLevel level);

        /// <summary>Gets the type of chart shown.</summary>
        ChartType ChartType { get; }

        /// <summary>Gets how the chart is rendered (image, SVG, ...).</summary>
        RenderingType RenderingType { get; }

        /// <summary>Gets whether the chart is saving its settings as a preset.</summary>
        bool IsSavingPreset { get; }

        /// <summary>Puts back the demo data shown while no data source is set.</summary>
        void ResetDemoData();

        /// <summary>Reads the property at the dotted path.</summary>
        object GetProperty(string propName);

        /// <summary>Writes the property at the dotted path and returns the value set.</summary>
        object SetProperty(string propName, object newValue);

        /// <summary>Called when an appearance of the chart changed.</summary>
        void OnAppearanceChanged();

        /// <summary>Returns the appearance of the kind.</summary>
        ChartAppearance GetChartAppearance(ChartAppearanceTypes appearanceType);

        /// <summary>Lays the chart's layers out again.</summary>
        void ResizeAll();

        /// <summary>Adds ("+Name") or removes ("-Name") a handler of the named event.</summary>
        void Subscribe(string evtName, EventHandler handler);

        /// <summary>Returns what the designer needs to know of the component.</summary>
        object GetComponentInfo();

        /// <summary>Returns the chart data under the point, or null.</summary>
        ChartDataEventArgs GetChartInfoFromPoint(Point point);

        /// <summary>Raises FillSceneGraph, before the scene is drawn.</summary>
        void OnFillSceneGraph(FillSceneGraphEventArgs e);

        /// <summary>Raises Updated, after the chart was drawn again.</summary>
        void OnUpdated();

        /// <summary>Raises InterpolateValues, to fill in the missing values.</summary>
        void OnInterpolateValues(InterpolateValuesEventArgs e);
    }

    /// <summary>
    /// Implemented by the objects that take the chart component they belong to.
    /// </summary>
    public interface IProvideChartComponent
    {
        /// <summary>
        /// Gets or sets the chart component.
        /// </summary>
        IChartComponent ChartComponent { get; set; }
    }
}
