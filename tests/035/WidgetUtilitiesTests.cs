/*
 * Checks the widget conversions. An internal object maps to the external wrapper it reports and
 * back again. Objects that are not widgets, and nulls, map to null. Convert applies a converter to
 * a nullable value or to each element of an array, and passes null through.
 */
using System;
using Infragistics.Portable.Runtime;
using Xunit;

namespace Tests
{
    public class WidgetUtilitiesTests
    {
        /// <summary>
        /// The two test classes point at each other, so both directions of the conversion can be
        /// checked with Assert.Same.
        /// </summary>
        private class InternalChart : IWidgetInternalObject
        {
            public ExternalChart External;
            object IWidgetInternalObject.ExternalObject { get { return this.External; } }
        }

        private class ExternalChart : IWidgetExternalObject
        {
            public InternalChart Internal;
            object IWidgetExternalObject.InternalObject { get { return this.Internal; } }
        }

        [Fact]
        public void ConvertsBetweenInternalObjectsAndTheirWrappersAndConvertsNullablesAndArrays()
        {
            InternalChart inner = new InternalChart();
            ExternalChart outer = new ExternalChart { Internal = inner };
            inner.External = outer;

            Assert.Same(outer, WidgetUtilities.ToExternalObject(inner));
            Assert.Same(inner, WidgetUtilities.FromExternalObject(WidgetUtilities.ToExternalObject(inner)));
            // A string implements neither widget interface, so no wrapper is found.
            Assert.Null(WidgetUtilities.ToExternalObject("not a widget"));
            Assert.Null(WidgetUtilities.FromExternalObject(null));

            Assert.Equal(10.0, WidgetUtilities.Convert<int, double>(5, x => x * 2.0));
            // A null nullable is returned as null without calling the converter's result.
            Assert.Null(WidgetUtilities.Convert<int, double>((int?)null, x => x * 2.0));
            Assert.Equal(new[] { "1", "2" }, WidgetUtilities.Convert(new[] { 1, 2 }, (Converter<int, string>)(x => x.ToString())));
            Assert.Null(WidgetUtilities.Convert((int[])null, (Converter<int, string>)(x => x.ToString())));
        }
    }
}
