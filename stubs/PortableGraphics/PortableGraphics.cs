// Stand-in for the portable graphics and component libraries that the native UI wrappers (046) and the
// description modules name: the brushes, thicknesses, transforms and font of a platform's drawing layer,
// the animation target kind, and the empty namespaces the parts import. Only the members they use.
using System;

namespace Infragistics.Portable.Graphics
{
    /// <summary>The widths of the four sides of a frame.</summary>
    public struct Thickness
    {
        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }

        public double Left, Top, Right, Bottom;
    }

    /// <summary>The radii of the four corners of a frame.</summary>
    public struct CornerRadius
    {
        public CornerRadius(double uniformRadius)
        {
            TopLeft = TopRight = BottomRight = BottomLeft = uniformRadius;
        }

        public double TopLeft, TopRight, BottomRight, BottomLeft;
    }

    /// <summary>A font by family, size and weight.</summary>
    public class FontInfo
    {
        public string FontFamily { get; set; }
        public double? FontSize { get; set; }
        public string FontWeight { get; set; }
    }
}

namespace Infragistics.Portable.Graphics.Media
{
    /// <summary>A paint of a fill or a stroke.</summary>
    public class Brush
    {
        public string Color { get; set; }
    }

    /// <summary>An affine matrix (M11 M12 / M21 M22 / OffsetX OffsetY).</summary>
    public struct Matrix
    {
        public Matrix(double m11, double m12, double m21, double m22, double offsetX, double offsetY)
        {
            M11 = m11; M12 = m12; M21 = m21; M22 = m22; OffsetX = offsetX; OffsetY = offsetY;
        }

        public double M11, M12, M21, M22, OffsetX, OffsetY;

        public static Matrix Identity
        {
            get { return new Matrix(1, 0, 0, 1, 0, 0); }
        }
    }

    /// <summary>A transform of an element, as a matrix.</summary>
    public abstract class Transform
    {
        public abstract Matrix Value { get; }
    }

    /// <summary>A transform given by its matrix.</summary>
    public class MatrixTransform : Transform
    {
        private Matrix _matrix = Matrix.Identity;

        public Matrix Matrix
        {
            get { return _matrix; }
            set { _matrix = value; }
        }

        public override Matrix Value
        {
            get { return _matrix; }
        }
    }

    /// <summary>Flattens transforms to matrices.</summary>
    public static class TransformMatrixHelpler
    {
        /// <summary>Returns the transform's matrix; no transform is the identity.</summary>
        public static Matrix CoerceToMatrix(Transform transform)
        {
            return transform == null ? Matrix.Identity : transform.Value;
        }
    }

    /// <summary>What an animation key frame writes to: a native view or a drawn element.</summary>
    public enum AnimationKeyFrameEffectTargetType
    {
        NativeView,
        Element
    }
}

// Namespaces of the portable component libraries that the parts import and take nothing from.
namespace Infragistics.Portable.Graphics.Media.Controls { }
namespace Infragistics.Portable.Components.Services { }
namespace Infragistics.Portable.Components.Services.Host { }
namespace Infragistics.Portable.Components.Services.Initialization { }
namespace Infragistics.Portable.Components.Services.Runtime { }
namespace Infragistics.Portable.Utility { }
namespace Infragistics.Win.Provider { }
namespace Infragistics.Collections { }
namespace Infragistics.Controls { }
