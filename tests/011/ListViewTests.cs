using System;
using System.Collections;
using System.Reflection;
using Infragistics.Win.UltraWinListView;
using Xunit;

namespace Tests
{
    public class ListViewTests
    {
        private static object Index(object collection, object key)
        {
            return collection.GetType().GetProperty("Item", new[] { key.GetType() }).GetValue(collection, new[] { key });
        }

        private static object Get(object target, string property)
        {
            return target.GetType().GetProperty(property, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target, null);
        }

        [Fact]
        public void CustomPropertyInfosArePopulatedSortedAndIndexed()
        {
            Type type = typeof(UltraListView).Assembly.GetType("Infragistics.Win.UltraWinListView.UltraListViewCustomPropertyInfoCollection");
            object infos = Activator.CreateInstance(type, true);

            Assert.Equal(2, ((ICollection)infos).Count);
            Assert.Equal(new[] { "DefaultImage", "ImageTransparentColor" }, (string[])Get(infos, "PropertyNames"));

            object byProperty = Index(infos, UltraListViewApplicationStylingCustomProperty.ImageTransparentColor);
            Assert.Same(byProperty, Index(infos, PropertyIds.ImageTransparentColor));
            Assert.Same(byProperty, Index(infos, 1));
            Assert.Equal(PropertyIds.ImageTransparentColor, Get(byProperty, "PropertyId"));

            object appStyleProperty = Get(byProperty, "AppStyleProperty");
            Assert.Equal("The color that is drawn transparent in the images.", Get(appStyleProperty, "Description"));
            Assert.Equal(System.Drawing.Color.Magenta, Get(appStyleProperty, "DefaultValueProperty"));
        }

        [Fact]
        public void TheBinderMapsAnOldListViewAssemblyToTheCurrentType()
        {
            Infragistics.Win.UltraWinListView.Serialization.Binder binder = new Infragistics.Win.UltraWinListView.Serialization.Binder();

            Assert.Same(typeof(PropertyIds), binder.BindToType(
                "Infragistics.Win.UltraWinListView.v5.3, Version=5.3.20053.50, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
                "Infragistics.Win.UltraWinListView.PropertyIds"));
            Assert.Null(binder.BindToType("Other.Library, Version=1.0.0.0", "Infragistics.Win.UltraWinListView.PropertyIds"));
        }
    }
}
