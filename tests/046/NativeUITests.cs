/*
 * Tests that the native UI wrappers reach their native element only through a bridge, and tests of
 * the list helpers that search, wrap and shuffle. Bridge is a fake that logs each call as text
 * naming the target and the action, keeps property values by property alone, and answers layout
 * queries with fixed values. The tests compare its log with the exact order of calls the wrappers
 * must make.
 */
using System;
using System.Collections.Generic;
using Infragistics.Portable;
using Xunit;

namespace Tests
{
    public class NativeUITests
    {
        private class Bridge : INativeUIGridBridge
        {
            /// <summary>
            /// Values are keyed by property only, whatever the target, so each property holds a
            /// single value across all wrappers.
            /// </summary>
            public readonly Dictionary<NativeUIBuiltInProperties, object> Values = new Dictionary<NativeUIBuiltInProperties, object>();
            public readonly List<string> Calls = new List<string>();
            /// <summary>
            /// A property that was never set reads back as null.
            /// </summary>
            public object GetValue(object target, NativeUIBuiltInProperties property) { object v; Values.TryGetValue(property, out v); return v; }
            public void SetValue(object target, NativeUIBuiltInProperties property, object value) { Calls.Add(target + " set " + property); Values[property] = value; }
            public void AddHandler(object target, NativeUIComponent component, NativeUIBuiltInEvents ev, object handler) { Calls.Add(target + " add " + ev); }
            public readonly List<object> Removed = new List<object>();
            public void RemoveHandler(object target, NativeUIComponent component, NativeUIBuiltInEvents ev, object handler) { Calls.Add(target + " remove " + ev); Removed.Add(handler); }
            /// <summary>
            /// Properties are redirected to target/inner, so the log shows that a property goes to
            /// the inner element while events go to the element itself.
            /// </summary>
            public object GetTargetForBuildInProperty(object target, NativeUIBuiltInProperties property) { return target + "/inner"; }
            public object GetTargetForBuildInEvent(object target, NativeUIBuiltInEvents ev) { return target; }
            public NativeUIComponentHorizontalAlignment GetHorizontalAlignment(object target) { return NativeUIComponentHorizontalAlignment.Center; }
            public void SetHorizontalAlignment(object target, NativeUIComponentHorizontalAlignment value) { }
            public NativeUIComponentVerticalAlignment GetVerticalAlignment(object target) { return NativeUIComponentVerticalAlignment.Top; }
            public void SetVerticalAlignment(object target, NativeUIComponentVerticalAlignment value) { }
            /// <summary>
            /// Counts and lookups report an empty grid.
            /// </summary>
            public int GetChildrenCount(object target) { return 0; }
            public NativeUIComponent GetChildAt(object target, int index) { return null; }
            public void RemoveChildAt(object target, int index) { }
            public void AddChild(object target, NativeUIComponent child) { Calls.Add(target + " child " + child.Type); }
            public void RemoveChild(object target, NativeUIComponent child) { }
            public int GetRowDefinitionsCount(object target) { return 0; }
            public int GetColumnDefinitionsCount(object target) { return 0; }
            public void AddRowDefinition(object target, int index, NativeUIGridHeightType heightType, double height) { Calls.Add(target + " row " + index + " " + heightType + " " + height); }
            public void UpdateRowDefinition(object target, int index, NativeUIGridHeightType heightType, double height) { }
            public void AddColumnDefinition(object target, int index, NativeUIGridWidthType widthType, double width) { }
            public void UpdateColumnDefinition(object target, int index, NativeUIGridWidthType widthType, double width) { }
            public void SetRow(object target, NativeUIComponent child, int row) { Calls.Add(target + " setrow " + row); }
            public void SetColumn(object target, NativeUIComponent child, int column) { }
            public int GetRow(object target, NativeUIComponent child) { return 0; }
            public int GetColumn(object target, NativeUIComponent child) { return 0; }
            public void RemoveRowDefinition(object target, int index) { }
            public void RemoveColumnDefinition(object target, int index) { }
        }

        [Fact]
        public void WrappersHandPropertiesAndEventsThroughTheirBridge()
        {
            Bridge bridge = new Bridge();
            NativeUIButton button = new NativeUIButton { Bridge = bridge, NativeElement = "button" };
            // The default density is Comfortable even though the bridge holds no value for it.
            Assert.Equal(NativeUIDisplayDensity.Comfortable, button.DesiredDisplayDensity);
            // Setting Label writes through the bridge, and reading it back returns the bridge's
            // stored value.
            button.Label = "OK";
            Assert.Equal("OK", button.Label);
            NativeUIButtonClickedEventHandler clicked = delegate { };
            // Setting a handler adds it to the native element and setting null takes it off again;
            // both calls show in the log.
            button.Clicked = clicked;
            button.Clicked = null;
            Assert.Equal(NativeUIComponentHorizontalAlignment.Center, button.HorizontalAlignment);

            NativeUIGrid grid = new NativeUIGrid { Bridge = bridge, NativeElement = "grid" };
            // The star row definition is logged with its index, type and height.
            grid.AddRowDefinition(0, NativeUIGridHeightType.Star, 1);
            grid.AddChild(button);
            grid.SetRow(button, 0);
            // The log must hold exactly these calls in this order, so the reads of Label, density
            // and alignment made no set, add or remove calls.
            Assert.Equal(new[] { "button/inner set Label", "button add Clicked", "button remove Clicked", "grid row 0 Star 1", "grid child Button", "grid setrow 0" }, bridge.Calls);
        }

        [Fact]
        public void AHandlerSetToNullIsTakenOffTheNativeElement()
        {
            Bridge bridge = new Bridge();
            NativeUICheckbox checkbox = new NativeUICheckbox { Bridge = bridge, NativeElement = "checkbox" };
            NativeUICheckboxChangeEventHandler change = delegate { };
            checkbox.Change = change;
            checkbox.Change = null;
            // RemoveHandler receives the same delegate that was added, and receives it only once.
            Assert.Same(change, Assert.Single(bridge.Removed));
        }

        [Fact]
        public void ArrayUtilSearchesWrapsAndShuffles()
        {
            IList<int> sorted = new List<int> { 1, 3, 5 };
            // InsertionIndex in 1, 3, 5 puts 4 at 2, between 3 and 5. The value 3, equal to an
            // element, gives that element's index 1, and with a comparer 9 goes at the end, 3.
            Assert.Equal(2, sorted.InsertionIndex(4));
            Assert.Equal(1, sorted.InsertionIndex(3));
            Assert.Equal(3, sorted.InsertionIndex((a, b) => a.CompareTo(b), 9));
            // BinarySearch takes a function that compares the sought value with an item. It finds
            // 3 at 1, and the absent 4 gives -3, the complement of its insertion index 2.
            Assert.Equal(1, sorted.BinarySearch(i => 3.CompareTo(i)));
            Assert.Equal(-3, sorted.BinarySearch(i => 4.CompareTo(i)));
            // GetModulus wraps the index into the list: 7 mod 3 is 1, so it returns the item 3,
            // and an empty list gives 0.
            Assert.Equal(3, sorted.GetModulus(7));
            Assert.Equal(0, ((IList<int>)new int[0]).GetModulus(7));

            List<int> items = new List<int>(new[] { 1, 2, 3, 4, 5, 6, 7, 8 });
            // Shuffle reorders in place without losing or repeating items, which sorting back to 1
            // through 8 checks.
            items.Shuffle();
            items.Sort();
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8 }, items);
        }
    }
}
