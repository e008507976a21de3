/*
 * A static facade that reads and writes common visual properties on a platform element passed as
 * an untyped object. Every call gets a property accessor from
 * UIElementPropertyAccessorFactory.Instance for the given property id with the NativeView target
 * type, then forwards the target and value to it. The typed Set/Get pairs are thin wrappers over
 * SetValue and GetValue that fix the id and, on reads, cast the boxed result. NativeUIComponent
 * routes its generic visual properties through these two methods.
 */
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics.Media.Controls;

namespace Infragistics.Portable
{
    /// <summary>
    /// Class for providing static methods for setting & providing general values for UIElements. 
    /// </summary>
    internal class NativeUI
    {
        #region Property Accessors
        /// <summary>
        /// The accessor is looked up again on every call and nothing is cached here, so the factory
        /// instance must be reachable before any property is set.
        /// </summary>
        public static void SetValue(UIElementPropertyId id, object target, object value)
        {
            UIElementPropertyAccessorFactory.Instance.GetPropertyAccessor(id, AnimationKeyFrameEffectTargetType.NativeView).SetValue(target, value);
        }

        /// <summary>
        /// Returns the accessor's raw object. The typed getters below cast it, so a value of
        /// another type makes them throw InvalidCastException.
        /// </summary>
        public static object GetValue(UIElementPropertyId id, object target)
        {
            return UIElementPropertyAccessorFactory.Instance.GetPropertyAccessor(id, AnimationKeyFrameEffectTargetType.NativeView).GetValue(target);
        }

        public static void SetOpacity(object target, double value)
        {
            SetValue(UIElementPropertyId.Opacity, target, value);
        }

        /// <summary>
        /// Unboxing to double needs the accessor to return a boxed double; a null result throws
        /// NullReferenceException, and the same holds for every value-type getter here.
        /// </summary>
        public static double GetOpacity(object target)
        {
            return (double)GetValue(UIElementPropertyId.Opacity, target);
        }

        /// <summary>
        /// The colour setters take a Brush and pass it through unchanged, with no conversion from a
        /// plain colour.
        /// </summary>
        public static void SetBackgroundColor(object target, Brush value)
        {
            SetValue(UIElementPropertyId.BackgroundColor, target, value);
        }

        public static Brush GetBackgroundColor(object target)
        {
            return (Brush)GetValue(UIElementPropertyId.BackgroundColor, target);
        }

        public static void SetBorderColor(object target, Brush value)
        {
            SetValue(UIElementPropertyId.BorderColor, target, value);
        }

        public static Brush GetBorderColor(object target)
        {
            return (Brush)GetValue(UIElementPropertyId.BorderColor, target);
        }

        public static void SetBorderWidth(object target, Thickness value)
        {
            SetValue(UIElementPropertyId.BorderWidth, target, value);
        }

        public static Thickness GetBorderWidth(object target)
        {
            return (Thickness)GetValue(UIElementPropertyId.BorderWidth, target);
        }

        public static void SetBorderRadius(object target, CornerRadius value)
        {
            SetValue(UIElementPropertyId.BorderRadius, target, value);
        }

        public static void SetPadding(object target, Thickness value)
        {
            SetValue(UIElementPropertyId.Padding, target, value);
        }

        public static Thickness GetPadding(object target)
        {
            return (Thickness)NativeUI.GetValue(UIElementPropertyId.Padding, target);
        }

        public static CornerRadius GetBorderRadius(object target)
        {
            return (CornerRadius)GetValue(UIElementPropertyId.BorderRadius, target);
        }

        public static void SetColor(object target, Brush value)
        {
            SetValue(UIElementPropertyId.Color, target, value);
        }

        public static Brush GetColor(object target)
        {
            return (Brush)GetValue(UIElementPropertyId.Color, target);
        }

        public static void SetFontSize(object target, double value)
        {
            SetValue(UIElementPropertyId.FontSize, target, value);
        }

        public static double GetFontSize(object target)
        {
            return (double)GetValue(UIElementPropertyId.FontSize, target);
        }

        public static void SetWidth(object target, double value)
        {
            SetValue(UIElementPropertyId.Width, target, value);
        }

        public static double GetWidth(object target)
        {
            return (double)GetValue(UIElementPropertyId.Width, target);
        }

        public static void SetHeight(object target, double value)
        {
            SetValue(UIElementPropertyId.Height, target, value);
        }

        public static double GetHeight(object target)
        {
            return (double)GetValue(UIElementPropertyId.Height, target);
        }

        public static void SetLeft(object target, double value)
        {
            SetValue(UIElementPropertyId.Left, target, value);
        }

        public static void SetTop(object target, double value)
        {
            SetValue(UIElementPropertyId.Top, target, value);
        }

        public static double GetLeft(object target)
        {
            return (double)GetValue(UIElementPropertyId.Left, target);
        }

        public static double GetTop(object target)
        {
            return (double)GetValue(UIElementPropertyId.Top, target);
        }

        public static void SetMargin(object target, Thickness value)
        {
            SetValue(UIElementPropertyId.Margin, target, value);
        }

        public static Thickness GetMargin(object target)
        {
            return (Thickness)GetValue(UIElementPropertyId.Margin, target);
        }

        public static void SetTransform(object target, Transform value)
        {
            // Any Transform is first flattened to a matrix and wrapped in a new MatrixTransform,
            // so the native side gets a MatrixTransform from this method whatever kind of
            // transform was passed in.
            var transform = TransformMatrixHelpler.CoerceToMatrix(value);
            var t = new MatrixTransform();
            t.Matrix = transform;
            SetValue(UIElementPropertyId.Transform, target, t);
        }

        public static Transform GetTransform(object target)
        {
            // Returns whatever the accessor reports. This need not be the instance given to
            // SetTransform, since that method wraps the matrix in a new MatrixTransform.
            return (Transform)GetValue(UIElementPropertyId.Transform, target);
        }

        public static void SetStroke(object target, Brush value)
        {
            SetValue(UIElementPropertyId.Stroke, target, value);
        }
        public static void SetFill(object target, Brush value)
        {
            SetValue(UIElementPropertyId.Fill, target, value);
        }

        public static Brush GetStroke(object target)
        {
            return (Brush)GetValue(UIElementPropertyId.Stroke, target);
        }

        public static void SetStrokeWidth(object target, double value)
        {
            SetValue(UIElementPropertyId.StrokeWidth, target, value);
        }

        public static double GetStrokeWidth(object target)
        {
            return (double)GetValue(UIElementPropertyId.StrokeWidth, target);
        }
        
        public static void SetStrokeDashArray(object target, double[] value)
        {
            SetValue(UIElementPropertyId.StrokeDashArray, target, value);
        }

        public static double[] GetStrokeDashArray(object target)
        {
            return (double[])GetValue(UIElementPropertyId.StrokeDashArray, target);
        }

        /// <summary>
        /// The Offset name maps to the StrokeDashOffset property id.
        /// </summary>
        public static void SetStrokeOffset(object target, double value)
        {
            SetValue(UIElementPropertyId.StrokeDashOffset, target, value);
        }

        public static double GetStrokeOffset(object target)
        {
            return (double)GetValue(UIElementPropertyId.StrokeDashOffset, target);
        }
        #endregion
    }
}
