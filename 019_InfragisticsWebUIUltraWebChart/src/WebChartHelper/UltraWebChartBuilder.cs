/*
 * Provides an ASP.NET ControlBuilder whose child-tag type lookup passes each tag name and its
 * attributes unchanged to the base implementation.
 */
using System;
using System.Collections;
using System.Web.UI;

namespace Infragistics.WebUI.UltraWebChart.WebChartHelper
{
    public class UltraWebChartBuilder : ControlBuilder
    {
        public override Type GetChildControlType(string tagName, IDictionary attributes)
        {
            return base.GetChildControlType(tagName, attributes);
        }
    }
}
