/*
 * Checks the list view's application-styling custom property table, reachable by styling enum,
 * PropertyIds or position, and the serialization binder that maps an older list view assembly name
 * onto current types.
 */
using System.Drawing;
using Infragistics.Win.AppStyling.Definitions;
using Infragistics.Win.UltraWinListView;
using Xunit;

namespace Tests
{
    public class ListViewTests
    {
        [Fact]
        public void CustomPropertyInfosArePopulatedSortedAndIndexed()
        {
            // A new collection comes filled with two entries in name order, so DefaultImage is
            // index 0 and ImageTransparentColor index 1.
            UltraListViewCustomPropertyInfoCollection infos = new UltraListViewCustomPropertyInfoCollection();

            Assert.Equal(2, infos.Count);
            Assert.Equal(new[] { "DefaultImage", "ImageTransparentColor" }, infos.PropertyNames);

            UltraListViewCustomPropertyInfo info = infos[UltraListViewApplicationStylingCustomProperty.ImageTransparentColor];
            Assert.Same(info, infos[PropertyIds.ImageTransparentColor]);
            Assert.Same(info, infos[1]);
            Assert.Equal(PropertyIds.ImageTransparentColor, info.PropertyId);

            // AppStyleProperties uses the same positions as the infos.
            AppStyleProperty appStyleProperty = infos.AppStyleProperties[1];
            Assert.Same(info.AppStyleProperty, appStyleProperty);
            Assert.Equal("The color that is drawn transparent in the images.", appStyleProperty.Description);
            Assert.Equal(Color.Magenta, appStyleProperty.DefaultValueProperty);
        }

        [Fact]
        public void TheBinderMapsAnOldListViewAssemblyToTheCurrentType()
        {
            Infragistics.Win.UltraWinListView.Serialization.Binder binder = new Infragistics.Win.UltraWinListView.Serialization.Binder();

            Assert.Same(typeof(PropertyIds), binder.BindToType(
                "Infragistics.Win.UltraWinListView.v5.3, Version=5.3.20053.50, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
                "Infragistics.Win.UltraWinListView.PropertyIds"));
            // An assembly name that is not a list view version gives null.
            Assert.Null(binder.BindToType("Other.Library, Version=1.0.0.0", "Infragistics.Win.UltraWinListView.PropertyIds"));
        }
    }
}
