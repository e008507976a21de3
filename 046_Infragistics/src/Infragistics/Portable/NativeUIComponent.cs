/*
 * View-model wrappers around platform UI components whose real elements are built by registered
 * platform factories. On each create request a static, ordered list of factories is searched, and
 * the first one that supports the type builds the element and hands it to a callback. Each wrapper
 * holds the platform element and a bridge. Generic visual properties go through NativeUI accessors
 * against the element chosen by GetTargetForProperty. Type-specific properties and events go
 * through the bridge, after the bridge resolves the real target. Subclasses add typed properties,
 * cast the bridge to container, content or grid bridge interfaces, and register event delegates
 * through the bridge when they are assigned.
 */
using System;
using System.Collections.Generic;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Portable
{
    /// <summary>
    /// Basic class that represents partial view models that represents platform components.
    /// The real underlying components are created by platform factories.
    /// </summary>
    internal class NativeUIComponent
    {
        /// <summary>
        /// Shared by every component. Registration order sets priority, because creation stops at
        /// the first factory that supports a type.
        /// </summary>
        private static List<INativeUIElementFactory> _factories = new List<INativeUIElementFactory>();

        /// <summary>
        /// Controls where custom data can be added for each component.
        /// </summary>
        public object Tag { get; internal set; }

        /// <summary>
        /// Subclasses override this to report their kind. The base class and subclasses that do not
        /// override it, such as NativeUIContainer and NativeUIInput, report External.
        /// </summary>
        public virtual NativeUIComponentBuiltInType Type
        {
            get { return NativeUIComponentBuiltInType.External; }
        }

        /// <summary>
        /// Adds a platform specific factory to enable creation of components for the target platform.
        /// </summary>
        /// <param name="factory">The platform specific factory. See <see cref="INativeUIElementFactory" />.</param>
        public static void AddFactory(INativeUIElementFactory factory)
        {
            // Contains uses the factory's equality, so registering the same factory twice adds it
            // only once.
            if (!_factories.Contains(factory))
            {
                _factories.Add(factory);
            }
        }

        /// <summary>
        /// Asynchronously creates a platform specific component instance.
        /// </summary>
        /// <param name="context">A platform specific context that will be used to create the element.</param>
        /// <param name="type">The component type to create.</param>
        /// <param name="onCreated">A method to be invoked when component is created.</param>
        public static void CreateComponent(object context, NativeUIComponentBuiltInType type, Action<object> onCreated)
        {
            // Only the first supporting factory is asked. If no factory supports the type,
            // onCreated is never invoked and the caller receives nothing.
            for (int i = 0; i < _factories.Count; i++)
            {
                if (_factories[i].SupportsComponent(type))
                {
                    _factories[i].CreateComponent(context, type, onCreated);
                    break;
                }
            }
        }

        /// <summary>
        /// Synchronously creates a platform specific component instance... if its possbile for the target platform.
        /// </summary>
        /// <param name="context">A platform specific context that will be used to create the element.</param>
        /// <param name="type">The component type to create.</param>
        /// <param name="onCreated">A method to be invoked when component is created.</param>
        public static void CreateComponentSync(object context, NativeUIComponentBuiltInType type, Action<object> onCreated)
        {
            // Same first-match rule as CreateComponent, but this calls the factory's synchronous
            // method; whether onCreated runs before this returns depends on that factory.
            for (int i = 0; i < _factories.Count; i++)
            {
                if (_factories[i].SupportsComponent(type))
                {
                    _factories[i].CreateComponentSync(context, type, onCreated);
                    break;
                }
            }
        }

        /// <summary>
        /// Must be set before any built-in property, event, alignment or child operation is used,
        /// because those members call it without a null check.
        /// </summary>
        internal INativeUIElementBridge Bridge { get; set; }

        /// <summary>
        /// Provides a platform specific instance retrieved by/created by the platform factory.
        /// </summary>
        public object NativeElement { get; internal set; }

        /// <summary>
        /// Override point that lets a subclass direct a generic property to a different object; the
        /// default sends every property to NativeElement.
        /// </summary>
        protected virtual object GetTargetForProperty(UIElementPropertyId property)
        {
            return this.NativeElement;
        }

        /// <summary>
        /// Generic visual properties take this path: choose the target, then read through the
        /// NativeUI accessor for that id.
        /// </summary>
        protected virtual object GetNativeValue(UIElementPropertyId property)
        {
            var target = this.GetTargetForProperty(property);
            return NativeUI.GetValue(property, target);
        }

        protected virtual void SetNativeValue(UIElementPropertyId property, object value)
        {
            var target = this.GetTargetForProperty(property);
            NativeUI.SetValue(property, target, value);
        }

        /// <summary>
        /// Built-in properties take a two-step path. First the bridge maps NativeElement to the
        /// object that holds the property, then the value is read from that target through the
        /// bridge.
        /// </summary>
        protected virtual object GetBuiltInValue(NativeUIBuiltInProperties property)
        {
            var target = this.GetTargetForBuiltInProperty(property);
            return this.GetBuiltInValueForTarget(target, property);
        }

        protected virtual void SetBuiltInValue(NativeUIBuiltInProperties property, object value)
        {
            var target = this.GetTargetForBuiltInProperty(property);
            this.SetBuiltInValueForTarget(target, property, value);
        }

        /// <summary>
        /// The event's target is resolved through the bridge, and this component is passed along
        /// with it, so the bridge receives both the element and its wrapper.
        /// </summary>
        protected virtual void AddBuiltInEventHandler(NativeUIBuiltInEvents ev, object handler)
        {
            var target = this.GetTargetForBuiltInEvent(ev);
            this.AddBuiltInEventHandlerForTarget(target, this, ev, handler);
        }

        protected virtual void AddBuiltInEventHandlerForTarget(object target, NativeUIComponent component, NativeUIBuiltInEvents ev, object handler)
        {
            this.Bridge.AddHandler(target, component, ev, handler);
        }

        /// <summary>
        /// Removal resolves the target the same way as adding, so both calls reach the same object
        /// as long as the bridge maps consistently.
        /// </summary>
        protected virtual void RemoveBuiltInEventHandler(NativeUIBuiltInEvents ev, object handler)
        {
            var target = this.GetTargetForBuiltInEvent(ev);
            this.RemoveBuiltInEventHandlerForTarget(target, this, ev, handler);
        }

        protected virtual void RemoveBuiltInEventHandlerForTarget(object target, NativeUIComponent component, NativeUIBuiltInEvents ev, object handler)
        {
            this.Bridge.RemoveHandler(target, component, ev, handler);
        }

        /// <summary>
        /// The ForTarget methods are the override points for how a resolved target is read, written
        /// or hooked. By default they forward straight to the bridge.
        /// </summary>
        protected virtual object GetBuiltInValueForTarget(object target, NativeUIBuiltInProperties property)
        {
            return this.Bridge.GetValue(target, property);
        }

        protected virtual void SetBuiltInValueForTarget(object target, NativeUIBuiltInProperties property, object value)
        {
            this.Bridge.SetValue(target, property, value);
        }

        /// <summary>
        /// Starts from NativeElement and lets the bridge substitute another object for this
        /// property.
        /// </summary>
        protected virtual object GetTargetForBuiltInProperty(NativeUIBuiltInProperties property)
        {
            var target = this.NativeElement;

            target = this.Bridge.GetTargetForBuildInProperty(target, property);

            return target;
        }

        protected virtual object GetTargetForBuiltInEvent(NativeUIBuiltInEvents ev)
        {
            var target = this.NativeElement;

            target = this.Bridge.GetTargetForBuildInEvent(target, ev);

            return target;
        }

        /// <summary>
        /// Each generic property below reads and writes through GetNativeValue and SetNativeValue
        /// with its own id. Getters for value types unbox, so a null from the accessor throws.
        /// </summary>
        public double Width
        {
            get { return (double)this.GetNativeValue(UIElementPropertyId.Width); }
            set { this.SetNativeValue(UIElementPropertyId.Width, value); }
        }
        
        public double Height
        {
            get { return (double)this.GetNativeValue(UIElementPropertyId.Height); }
            set { this.SetNativeValue(UIElementPropertyId.Height, value); }
        }

        public double Opacity
        {
            get { return (double)this.GetNativeValue(UIElementPropertyId.Opacity); }
            set { this.SetNativeValue(UIElementPropertyId.Opacity, value); }
        }

        public Brush BackgroundColor
        {
            get { return (Brush)this.GetNativeValue(UIElementPropertyId.BackgroundColor); }
            set { this.SetNativeValue(UIElementPropertyId.BackgroundColor, value); }
        }

        public Brush BorderColor
        {
            get { return (Brush)this.GetNativeValue(UIElementPropertyId.BorderColor); }
            set { this.SetNativeValue(UIElementPropertyId.BorderColor, value); }
        }

        public CornerRadius BorderRadius
        {
            get { return (CornerRadius)this.GetNativeValue(UIElementPropertyId.BorderRadius); }
            set { this.SetNativeValue(UIElementPropertyId.BorderRadius, value); }
        }

        public Thickness Padding
        {
            get { return (Thickness)this.GetNativeValue(UIElementPropertyId.Padding); }
            set { this.SetNativeValue(UIElementPropertyId.Padding, value); }
        }

        public Brush Color
        {
            get { return (Brush)this.GetNativeValue(UIElementPropertyId.Color); }
            set { this.SetNativeValue(UIElementPropertyId.Color, value); }
        }

        public double FontSize
        {
            get { return (double)this.GetNativeValue(UIElementPropertyId.FontSize); }
            set { this.SetNativeValue(UIElementPropertyId.FontSize, value); }
        }

        public double Left
        {
            get { return (double)this.GetNativeValue(UIElementPropertyId.Left); }
            set { this.SetNativeValue(UIElementPropertyId.Left, value); }
        }

        public double Top
        {
            get { return (double)this.GetNativeValue(UIElementPropertyId.Top); }
            set { this.SetNativeValue(UIElementPropertyId.Top, value); }
        }

        public Thickness Margin
        {
            get { return (Thickness)this.GetNativeValue(UIElementPropertyId.Margin); }
            set { this.SetNativeValue(UIElementPropertyId.Margin, value); }
        }

        /// <summary>
        /// Unlike NativeUI.SetTransform, this setter passes the Transform straight through without
        /// converting it to a MatrixTransform.
        /// </summary>
        public Transform Transform
        {
            get { return (Transform)this.GetNativeValue(UIElementPropertyId.Transform); }
            set { this.SetNativeValue(UIElementPropertyId.Transform, value); }
        }

        public Brush Stroke
        {
            get { return (Brush)this.GetNativeValue(UIElementPropertyId.Stroke); }
            set { this.SetNativeValue(UIElementPropertyId.Stroke, value); }
        }

        public Brush Fill
        {
            get { return (Brush)this.GetNativeValue(UIElementPropertyId.Fill); }
            set { this.SetNativeValue(UIElementPropertyId.Fill, value); }
        }

        public double StrokeWidth
        {
            get { return (double)this.GetNativeValue(UIElementPropertyId.StrokeWidth); }
            set { this.SetNativeValue(UIElementPropertyId.StrokeWidth, value); }
        }

        public double[] StrokeDashArray
        {
            get { return (double[])this.GetNativeValue(UIElementPropertyId.StrokeDashArray); }
            set { this.SetNativeValue(UIElementPropertyId.StrokeDashArray, value); }
        }

        public double StrokeDashOffset
        {
            get { return (double)this.GetNativeValue(UIElementPropertyId.StrokeDashOffset); }
            set { this.SetNativeValue(UIElementPropertyId.StrokeDashOffset, value); }
        }

        /// <summary>
        /// Alignment skips both target hooks and calls the bridge directly with NativeElement.
        /// </summary>
        public NativeUIComponentHorizontalAlignment HorizontalAlignment 
        {
            get { return this.Bridge.GetHorizontalAlignment(this.NativeElement); }
            set { this.Bridge.SetHorizontalAlignment(this.NativeElement, value);  }
        }

        public NativeUIComponentVerticalAlignment VerticalAlignment
        {
            get { return this.Bridge.GetVerticalAlignment(this.NativeElement); }
            set { this.Bridge.SetVerticalAlignment(this.NativeElement, value); }
        }
    }

    /// <summary>
    /// A container with one content child. Content is read and written through the bridge cast to
    /// INativeUIContentBridge. Its Type is Content, not the External it would otherwise inherit
    /// from NativeUIContainer.
    /// </summary>
    internal class NativeUIContent : NativeUIContainer
    {
        public override NativeUIComponentBuiltInType Type
        {
            get { return NativeUIComponentBuiltInType.Content; }
        }

        public INativeUIContentBridge ContentBridge
        {
            // A direct cast, so a bridge that does not implement INativeUIContentBridge throws
            // InvalidCastException on first use.
            get { return (INativeUIContentBridge)this.Bridge; }
        }

        public NativeUIComponent Content
        {
            get { return this.ContentBridge.GetContent(this.NativeElement); }
            set { this.ContentBridge.SetContent(this.NativeElement, value); }
        }
    }

    /// <summary>
    /// Checkbox wrapper whose checked state and ripple setting are built-in properties read and
    /// written through the bridge.
    /// </summary>
    internal class NativeUICheckbox : NativeUIComponent
    {
        /// <summary>
        /// Kept so the getter can return it, and so that assigning null can tell the bridge which
        /// handler to remove.
        /// </summary>
        private NativeUICheckboxChangeEventHandler _change;

        public override NativeUIComponentBuiltInType Type
        {
            get { return NativeUIComponentBuiltInType.Checkbox; }
        }

        public bool DisableRipple
        {
            get { return (bool)this.GetBuiltInValue(NativeUIBuiltInProperties.DisableRipple); }
            set { this.SetBuiltInValue(NativeUIBuiltInProperties.DisableRipple, value); }
        }

        public bool IsChecked
        {
            get { return (bool)this.GetBuiltInValue(NativeUIBuiltInProperties.IsChecked); }
            set { this.SetBuiltInValue(NativeUIBuiltInProperties.IsChecked, value); }
        }

        public NativeUICheckboxChangeEventHandler Change
        {
            get { return this._change; }
            set 
            { 
                // Captured before the field is overwritten, because assigning null must remove the
                // handler that was registered, not the new null value.
                var previous = this._change;
                this._change = value;

                // A non-null assignment calls only the add path. Removal happens only when null is
                // assigned.
                if (this._change != null)
                {
                    this.AddBuiltInEventHandler(NativeUIBuiltInEvents.Change, this._change);
                }
                else
                {
                    this.RemoveBuiltInEventHandler(NativeUIBuiltInEvents.Change, previous);
                }
            }
        }
    }

    internal class NativeUIButton : NativeUIComponent
    {
        private NativeUIButtonClickedEventHandler _clicked;

        public override NativeUIComponentBuiltInType Type
        {
            get { return NativeUIComponentBuiltInType.Button; }
        }

        public NativeUIDisplayDensity DesiredDisplayDensity 
        {
            get
            {
                // When the bridge returns null, the density falls back to Comfortable.
                var value = this.GetBuiltInValue(NativeUIBuiltInProperties.Density);
                if (value != null)
                {
                    return (NativeUIDisplayDensity)value;
                }

                return NativeUIDisplayDensity.Comfortable;
            }
            set { this.SetBuiltInValue(NativeUIBuiltInProperties.Density, value); }
        }
        
        public string Label
        {
            get { return (string)this.GetBuiltInValue(NativeUIBuiltInProperties.Label); }
            set { this.SetBuiltInValue(NativeUIBuiltInProperties.Label, value); }
        }

        /// <summary>
        /// Assigning a handler registers it with the native element through the bridge. Assigning
        /// null goes down the remove path with the previously stored value.
        /// </summary>
        public NativeUIButtonClickedEventHandler Clicked 
        {
            get { return this._clicked; }
            set 
            { 
                var previous = this._clicked;
                this._clicked = value;
                
                if (this._clicked != null)
                {
                    this.AddBuiltInEventHandler(NativeUIBuiltInEvents.Clicked, this._clicked);
                }
                else
                {
                    this.RemoveBuiltInEventHandler(NativeUIBuiltInEvents.Clicked, previous);
                }
            }
        }
    }

    /// <summary>
    /// Drop-down wrapper. Its selected value is read as a string and its items come from
    /// DataSource, and both are held through the bridge.
    /// </summary>
    internal class NativeUIDropDown : NativeUIComponent
    {
        private NativeUIDropDownSelectedValueChangedEventHandler _selectedValueChanged;

        public override NativeUIComponentBuiltInType Type
        {
            get { return NativeUIComponentBuiltInType.DropDown; }
        }

        public NativeUIDisplayDensity DesiredDisplayDensity
        {
            get
            {
                var value = this.GetBuiltInValue(NativeUIBuiltInProperties.Density);
                if (value != null)
                {
                    return (NativeUIDisplayDensity)value;
                }

                return NativeUIDisplayDensity.Comfortable;
            }
            set { this.SetBuiltInValue(NativeUIBuiltInProperties.Density, value); }
        }

        public NativeUIDropDownSelectedValueChangedEventHandler SelectedValueChanged 
        {
            get { return this._selectedValueChanged; }
            set
            {
                // Same pattern as the checkbox Change setter: the old delegate is kept so that
                // assigning null removes it through the bridge.
                var previous = this._selectedValueChanged;
                this._selectedValueChanged = value;

                if (this._selectedValueChanged != null)
                {
                    this.AddBuiltInEventHandler(NativeUIBuiltInEvents.SelectedValueChanged, this._selectedValueChanged);
                }
                else
                {
                    this.RemoveBuiltInEventHandler(NativeUIBuiltInEvents.SelectedValueChanged, previous);
                }
            }
        }

        public string Value
        {
            // Value maps to the SelectedValue built-in property, not to Value.
            get { return (string)this.GetBuiltInValue(NativeUIBuiltInProperties.SelectedValue); }
            set { this.SetBuiltInValue(NativeUIBuiltInProperties.SelectedValue, value); }
        }

        public object DataSource
        {
            // Passed to the bridge untyped, with no checks on its shape here.
            get { return this.GetBuiltInValue(NativeUIBuiltInProperties.DataSource); }
            set { this.SetBuiltInValue(NativeUIBuiltInProperties.DataSource, value); }
        }
    }

    /// <summary>
    /// Slider wrapper whose value, bounds and step are built-in doubles read and written through
    /// the bridge.
    /// </summary>
    internal class NativeUISlider : NativeUIComponent
    {
        private NativeUISliderValueChangedEventHandler _valueChanged;

        public override NativeUIComponentBuiltInType Type
        {
            get { return NativeUIComponentBuiltInType.Slider; }
        }

        public double Value
        {
            get { return (double)this.GetBuiltInValue(NativeUIBuiltInProperties.Value); }
            set { this.SetBuiltInValue(NativeUIBuiltInProperties.Value, value); }
        }

        /// <summary>
        /// No order between Min, Max and Value is enforced here; each is written to the bridge as
        /// given.
        /// </summary>
        public double Min
        {
            get { return (double)this.GetBuiltInValue(NativeUIBuiltInProperties.Min); }
            set { this.SetBuiltInValue(NativeUIBuiltInProperties.Min, value); }
        }

        public double Max
        {
            get { return (double)this.GetBuiltInValue(NativeUIBuiltInProperties.Max); }
            set { this.SetBuiltInValue(NativeUIBuiltInProperties.Max, value); }
        }

        public double Step
        {
            get { return (double)this.GetBuiltInValue(NativeUIBuiltInProperties.Step); }
            set { this.SetBuiltInValue(NativeUIBuiltInProperties.Step, value); }
        }

        public NativeUISliderValueChangedEventHandler ValueChanged 
        {
            get { return this._valueChanged; }
            set 
            { 
                // Same rule as the other handler properties: add when the value is non-null, and
                // remove the stored previous delegate when null is assigned.
                var previous = this._valueChanged;
                this._valueChanged = value;

                if (this._valueChanged != null)
                {
                    this.AddBuiltInEventHandler(NativeUIBuiltInEvents.ValueChanged, this._valueChanged);
                }
                else
                {
                    this.RemoveBuiltInEventHandler(NativeUIBuiltInEvents.ValueChanged, previous);
                }
            }
        }
    }
    /// <summary>
    /// Label wrapper whose text and font are built-in properties read and written through the
    /// bridge.
    /// </summary>
    internal class NativeUILabel : NativeUIComponent
    {
        public override NativeUIComponentBuiltInType Type
        {
            get { return NativeUIComponentBuiltInType.Label; }
        }

        public string Text
        {
            get { return (string)this.GetBuiltInValue(NativeUIBuiltInProperties.Text); }
            set { this.SetBuiltInValue(NativeUIBuiltInProperties.Text, value); }
        }

        public FontInfo FontInfo
        {
            get { return (FontInfo)this.GetBuiltInValue(NativeUIBuiltInProperties.FontInfo); }
            set { this.SetBuiltInValue(NativeUIBuiltInProperties.FontInfo, value);  }
        }
    }

    /// <summary>
    /// Base for components with children. The children live on the native element, and every query
    /// and change goes through the bridge cast to INativeUIContainerBridge, so ChildrenCount is
    /// fetched anew on each read.
    /// </summary>
    internal class NativeUIContainer : NativeUIComponent
    {
        public int ChildrenCount
        {
            get { return this.ContainerBridge.GetChildrenCount(this.NativeElement); }
        }

        public INativeUIContainerBridge ContainerBridge
        {
            // A direct cast, so a bridge that lacks the container interface throws
            // InvalidCastException.
            get { return (INativeUIContainerBridge)this.Bridge; }
        }

        /// <summary>
        /// Index bounds are not checked here; the index goes to the bridge as given.
        /// </summary>
        public NativeUIComponent GetChildAt(int index)
        {
            return this.ContainerBridge.GetChildAt(this.NativeElement, index);
        }

        public void RemoveChildAt(int index)
        {
            this.ContainerBridge.RemoveChildAt(this.NativeElement, index);
        }

        /// <summary>
        /// Passes the child wrapper itself rather than its NativeElement.
        /// </summary>
        public void AddChild(NativeUIComponent child)
        {
            this.ContainerBridge.AddChild(this.NativeElement, child);
        }

        public void RemoveChild(NativeUIComponent child)
        {
            this.ContainerBridge.RemoveChild(this.NativeElement, child);
        }
    }
    /// <summary>
    /// Children collection for NativeUIContainer
    /// </summary>
    internal class NativeUIChildren : System.Collections.ObjectModel.ObservableCollection<NativeUIComponent> { }

    /// <summary>
    /// Grid wrapper. Rows and columns are defined by index with a sizing type and a size, and
    /// children are placed into cells. All of this goes through the bridge cast to
    /// INativeUIGridBridge.
    /// </summary>
    internal class NativeUIGrid : NativeUIContainer
    {
        public override NativeUIComponentBuiltInType Type
        {
            get { return NativeUIComponentBuiltInType.Grid; }
        }

        public int RowDefinitionsCount
        {
            get { return this.GridBridge.GetRowDefinitionsCount(this.NativeElement); }
        }

        public int ColumnDefinitionsCount
        {
            get { return this.GridBridge.GetColumnDefinitionsCount(this.NativeElement); }
        }

        public INativeUIGridBridge GridBridge
        {
            get { return (INativeUIGridBridge)this.Bridge; }
        }



        /// <summary>
        /// No check here that index lies within the current RowDefinitionsCount; the values go to
        /// the bridge as given.
        /// </summary>
        internal void AddRowDefinition(int index, NativeUIGridHeightType heightType, double height)
        {         
            this.GridBridge.AddRowDefinition(this.NativeElement, index, heightType, height);
        }

        internal void UpdateRowDefinition(int index, NativeUIGridHeightType heightType, double height)
        {
            this.GridBridge.UpdateRowDefinition(this.NativeElement, index, heightType, height);
        }

        internal void AddColumnDefinition(int index, NativeUIGridWidthType widthType, double width)
        {
            this.GridBridge.AddColumnDefinition(this.NativeElement, index, widthType, width);
        }

        internal void UpdateColumnDefinition(int index, NativeUIGridWidthType widthType, double width)
        {
            this.GridBridge.UpdateColumnDefinition(this.NativeElement, index, widthType, width);
        }

        /// <summary>
        /// Placement goes through the grid's own element, with the child wrapper and the row number
        /// passed alongside.
        /// </summary>
        internal void SetRow(NativeUIComponent currEle, int row)
        {
            this.GridBridge.SetRow(this.NativeElement, currEle, row);
        }

        internal void SetColumn(NativeUIComponent currEle, int col)
        {
            this.GridBridge.SetColumn(this.NativeElement, currEle, col);
        }

        /// <summary>
        /// Reads the child's row back from the bridge for this grid's element instead of from any
        /// stored copy.
        /// </summary>
        internal int GetRow(NativeUIComponent child)
        {
            int result = this.GridBridge.GetRow(this.NativeElement, child);
            return result;
        }

        internal int GetColumn(NativeUIComponent child)
        {
            int result = this.GridBridge.GetColumn(this.NativeElement, child);
            return result;
        }

        internal void RemoveRowDefinition(int index)
        {
            this.GridBridge.RemoveRowDefinition(this.NativeElement, index);
        }

        internal void RemoveColumnDefinition(int index)
        {
            this.GridBridge.RemoveColumnDefinition(this.NativeElement, index);
        }
    }

    /// <summary>
    /// Text input wrapper. It does not override Type, so it reports External.
    /// </summary>
    internal class NativeUIInput : NativeUIComponent
    {
        private NativeUIInputChangingEventHandler _changing;

        public NativeUIInputDisplayType DesiredDisplayType 
        {
            get
            {
                // When the bridge returns null, the display type falls back to Border.
                var value = this.GetBuiltInValue(NativeUIBuiltInProperties.DisplayType);
                if (value != null)
                {
                    return (NativeUIInputDisplayType)value;
                }

                return NativeUIInputDisplayType.Border;
            }
            set { this.SetBuiltInValue(NativeUIBuiltInProperties.DisplayType, value); }
        }

        public NativeUIDisplayDensity DesiredDisplayDensity
        {
            get
            {
                var value = this.GetBuiltInValue(NativeUIBuiltInProperties.Density);
                if (value != null)
                {
                    return (NativeUIDisplayDensity)value;
                }

                return NativeUIDisplayDensity.Comfortable;
            }
            set { this.SetBuiltInValue(NativeUIBuiltInProperties.Density, value); }
        }

        public string Value 
        {
            // Uses the same Value built-in property as the slider, but casts it to string.
            get { return (string)this.GetBuiltInValue(NativeUIBuiltInProperties.Value); }
            set { this.SetBuiltInValue(NativeUIBuiltInProperties.Value, value); }
        }

        public NativeUIInputChangingEventHandler Changing 
        {
            get { return this._changing; }
            set 
            { 
                var previous = this._changing;
                // Same add-on-non-null, remove-previous-on-null rule as the other handler
                // properties.
                this._changing = value;

                if (this._changing != null)
                {
                    this.AddBuiltInEventHandler(NativeUIBuiltInEvents.Changing, this._changing);
                }
                else
                {
                    this.RemoveBuiltInEventHandler(NativeUIBuiltInEvents.Changing, previous);
                }
            }
        }

        /// <summary>
        /// A plain stored property. Unlike NativeUILabel.FontInfo, it is not forwarded to the
        /// bridge.
        /// </summary>
        public Graphics.FontInfo FontInfo { get; internal set; }
    }

    /// <summary>
    /// None of the event-args classes declares any members.
    /// </summary>
    internal class NativeUIInputChangingEventArgs
    { } 

    internal class NativeUICheckboxChangeEventArgs
    { }

    internal class NativeUISliderValueChangedEventArgs
    { }

    internal class NativeUIButtonClickedEventArgs
    { }

    internal class NativeUIDropDownSelectedValueChangedEventArgs
    { }
}
