/*
 * An abstract factory, reached through a static Instance, that hands out accessors for reading and
 * writing one UI property on a target object. NativeUI asks it for an accessor by property id and
 * target type on every call.
 */
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Portable
{
    internal abstract class UIElementPropertyAccessorFactory
    {
        private static UIElementPropertyAccessorFactory _instance;

        public abstract UIElementPropertyAccessor GetPropertyAccessor(UIElementPropertyId property, AnimationKeyFrameEffectTargetType targetType);

        public static UIElementPropertyAccessorFactory Instance
        {
            get
            {
                if (_instance != null)
                {
                    return _instance;
                }
                return _instance;
            }
        }
    }

    /// <summary>
    /// An accessor pairs a property id with untyped get and set operations on a target.
    /// </summary>
    internal abstract class UIElementPropertyAccessor
    {
        public UIElementPropertyId Id { get; protected set; }

        public abstract void SetValue(object target, object value);

        public abstract object GetValue(object target);
    }
}
