/*
 * Implements the chart control's side of IChartComponent, ISupportInitialize and
 * IUltraLicensedComponent. Every invalidation request ends in the control's own Invalidate, and
 * appearance changes and resizes route through InvalidateLayers. The event-raising members look up
 * a delegate in the component's Events list by key and call it with the control as sender. The
 * remaining members return fixed defaults or null, or do nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using Infragistics.Shared;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.Win.UltraWinChart
{
    /// <summary>
    /// The chart control's own state: the smoothing it draws with, and the redraw that its layers,
    /// series and points ask for through IChartComponent.
    /// </summary>
    public partial class UltraChart
    {
        /// <summary>
        /// Starts as AntiAlias.
        /// </summary>
        private SmoothingMode _SmoothingMode = SmoothingMode.AntiAlias;

        /// <summary>
        /// Redraws the chart's layers.
        /// </summary>
        protected void InvalidateLayers()
        {
            ((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
        }

        /// <summary>
        /// The cache level is ignored, so a request at any level repaints the whole control.
        /// </summary>
        void IChartComponent.Invalidate(CacheLevel level)
        {
            this.Invalidate();
        }

        ChartType IChartComponent.ChartType
        {
            get { return default(ChartType); }
        }

        RenderingType IChartComponent.RenderingType
        {
            get { return default(RenderingType); }
        }

        bool IChartComponent.IsSavingPreset
        {
            get { return false; }
        }

        void IChartComponent.ResetDemoData()
        {
        }

        object IChartComponent.GetProperty(string propName)
        {
            // The name must match a property that TypeDescriptor reports for this control. Access
            // goes through the property descriptor, so the property's own getter runs.
            return TypeDescriptor.GetProperties(this)[propName].GetValue(this);
        }

        object IChartComponent.SetProperty(string propName, object newValue)
        {
            TypeDescriptor.GetProperties(this)[propName].SetValue(this, newValue);
            // The value passed in is returned as given; it is not read back from the property
            // after setting.
            return newValue;
        }

        void IChartComponent.OnAppearanceChanged()
        {
            this.InvalidateLayers();
        }

        ChartAppearance IChartComponent.GetChartAppearance(ChartAppearanceTypes appearanceType)
        {
            return null;
        }

        void IChartComponent.ResizeAll()
        {
            this.InvalidateLayers();
        }

        void IChartComponent.Subscribe(string evtName, EventHandler handler)
        {
        }

        object IChartComponent.GetComponentInfo()
        {
            return null;
        }

        ChartDataEventArgs IChartComponent.GetChartInfoFromPoint(System.Drawing.Point point)
        {
            return null;
        }

        void IChartComponent.OnFillSceneGraph(FillSceneGraphEventArgs e)
        {
            // Events[key] yields the delegate combined from every handler added under that key, or
            // null when there are none, so nothing is raised without subscribers.
            FillSceneGraphEventHandler handler = (FillSceneGraphEventHandler)this.Events[EVENT_FILLSCENEGRAPH];
            if (handler != null)
                handler(this, e);
        }

        void IChartComponent.OnUpdated()
        {
            // Updated carries no data, so EventArgs.Empty is passed.
            EventHandler handler = (EventHandler)this.Events[EVENT_UPDATED];
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        void IChartComponent.OnInterpolateValues(InterpolateValuesEventArgs e)
        {
            InterpolateValuesEventHandler handler = (InterpolateValuesEventHandler)this.Events[EVENT_INTERPOLATEVALUES];
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Begin and end of initialization do nothing, so property changes made between them take
        /// effect at once.
        /// </summary>
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        UltraLicense IUltraLicensedComponent.License
        {
            get { return null; }
        }
    }
}
