using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Portable
{
    /// <summary>
    /// The generic style properties of a native element, written through the platform's
    /// UIElementPropertyAccessorFactory.
    /// </summary>
    internal enum UIElementPropertyId
    {
        Opacity,
        BackgroundColor,
        BorderColor,
        BorderWidth,
        BorderRadius,
        Padding,
        Color,
        FontSize,
        Width,
        Height,
        Left,
        Top,
        Margin,
        Transform,
        Stroke,
        Fill,
        StrokeWidth,
        StrokeDashArray,
        StrokeDashOffset
    }

    /// <summary>The kinds of native component a platform factory creates.</summary>
    internal enum NativeUIComponentBuiltInType
    {
        External,
        Content,
        Checkbox,
        Button,
        DropDown,
        Slider,
        Label,
        Grid,
        Input
    }

    /// <summary>The built-in properties read and written through a component's bridge.</summary>
    internal enum NativeUIBuiltInProperties
    {
        DisableRipple,
        IsChecked,
        Density,
        Label,
        SelectedValue,
        DataSource,
        Value,
        Min,
        Max,
        Step,
        Text,
        FontInfo,
        DisplayType
    }

    /// <summary>The built-in events hooked through a component's bridge.</summary>
    internal enum NativeUIBuiltInEvents
    {
        Change,
        Clicked,
        SelectedValueChanged,
        ValueChanged,
        Changing
    }

    internal enum NativeUIDisplayDensity
    {
        Comfortable,
        Cosy,
        Compact
    }

    internal enum NativeUIInputDisplayType
    {
        Border,
        Box,
        Line
    }

    internal enum NativeUIComponentHorizontalAlignment
    {
        Left,
        Center,
        Right,
        Stretch
    }

    internal enum NativeUIComponentVerticalAlignment
    {
        Top,
        Center,
        Bottom,
        Stretch
    }

    internal enum NativeUIGridHeightType
    {
        Auto,
        Pixel,
        Star
    }

    internal enum NativeUIGridWidthType
    {
        Auto,
        Pixel,
        Star
    }

    internal delegate void NativeUIInputChangingEventHandler(object sender, NativeUIInputChangingEventArgs args);
    internal delegate void NativeUICheckboxChangeEventHandler(object sender, NativeUICheckboxChangeEventArgs args);
    internal delegate void NativeUISliderValueChangedEventHandler(object sender, NativeUISliderValueChangedEventArgs args);
    internal delegate void NativeUIButtonClickedEventHandler(object sender, NativeUIButtonClickedEventArgs args);
    internal delegate void NativeUIDropDownSelectedValueChangedEventHandler(object sender, NativeUIDropDownSelectedValueChangedEventArgs args);

    /// <summary>
    /// A platform's factory of native components, registered with NativeUIComponent.AddFactory.
    /// </summary>
    internal interface INativeUIElementFactory
    {
        bool SupportsComponent(NativeUIComponentBuiltInType type);
        void CreateComponent(object context, NativeUIComponentBuiltInType type, Action<object> onCreated);
        void CreateComponentSync(object context, NativeUIComponentBuiltInType type, Action<object> onCreated);
    }

    /// <summary>
    /// A platform's bridge to a native element: its built-in properties, events and alignment.
    /// </summary>
    internal interface INativeUIElementBridge
    {
        object GetValue(object target, NativeUIBuiltInProperties property);
        void SetValue(object target, NativeUIBuiltInProperties property, object value);
        void AddHandler(object target, NativeUIComponent component, NativeUIBuiltInEvents ev, object handler);
        void RemoveHandler(object target, NativeUIComponent component, NativeUIBuiltInEvents ev, object handler);
        object GetTargetForBuildInProperty(object target, NativeUIBuiltInProperties property);
        object GetTargetForBuildInEvent(object target, NativeUIBuiltInEvents ev);
        NativeUIComponentHorizontalAlignment GetHorizontalAlignment(object target);
        void SetHorizontalAlignment(object target, NativeUIComponentHorizontalAlignment value);
        NativeUIComponentVerticalAlignment GetVerticalAlignment(object target);
        void SetVerticalAlignment(object target, NativeUIComponentVerticalAlignment value);
    }

    /// <summary>The bridge of a native element that holds children.</summary>
    internal interface INativeUIContainerBridge : INativeUIElementBridge
    {
        int GetChildrenCount(object target);
        NativeUIComponent GetChildAt(object target, int index);
        void RemoveChildAt(object target, int index);
        void AddChild(object target, NativeUIComponent child);
        void RemoveChild(object target, NativeUIComponent child);
    }

    /// <summary>The bridge of a native element that holds one content.</summary>
    internal interface INativeUIContentBridge : INativeUIContainerBridge
    {
        NativeUIComponent GetContent(object target);
        void SetContent(object target, NativeUIComponent content);
    }

    /// <summary>The bridge of a native grid: its row and column definitions and its children's cells.</summary>
    internal interface INativeUIGridBridge : INativeUIContainerBridge
    {
        int GetRowDefinitionsCount(object target);
        int GetColumnDefinitionsCount(object target);
        void AddRowDefinition(object target, int index, NativeUIGridHeightType heightType, double height);
        void UpdateRowDefinition(object target, int index, NativeUIGridHeightType heightType, double height);
        void AddColumnDefinition(object target, int index, NativeUIGridWidthType widthType, double width);
        void UpdateColumnDefinition(object target, int index, NativeUIGridWidthType widthType, double width);
        void SetRow(object target, NativeUIComponent child, int row);
        void SetColumn(object target, NativeUIComponent child, int column);
        int GetRow(object target, NativeUIComponent child);
        int GetColumn(object target, NativeUIComponent child);
        void RemoveRowDefinition(object target, int index);
        void RemoveColumnDefinition(object target, int index);
    }

    /// <summary>An indexed store of items, searched by ArrayUtil.BinarySearch.</summary>
    internal interface IIndexedPool<T>
    {
        int Count { get; }
        T this[int index] { get; }
    }
}

namespace Infragistics.Portable.Runtime
{
    /// <summary>
    /// The name a class takes in the TypeScript client, like the JS, JAVA and OBJC forms.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class TSClientNameAttribute : ClientNameAttribute
    {
        public TSClientNameAttribute(string name) : base(name)
        {
        }
    }
}
