/*
 * Describes a geographic contour line series as plain settable values layered on the triangulating
 * series description. Each setter stores the value and then calls MarkDirty with the property
 * name, which is the same text as that property's key in the contour metadata map. Nothing is
 * validated, and assigning an equal value still marks the property.
 */
using System;
namespace Infragistics.Win.Description
{
    [Infragistics.Portable.Runtime.DontHide]
    [Infragistics.Portable.Runtime.DontObfuscate]
    public class GeographicContourLineSeriesDescription : GeographicXYTriangulatingSeriesDescription
    {
        public override string Type { get { return "GeographicContourLineSeries"; } }
        public GeographicContourLineSeriesDescription()
        {
        }
        private string _valueMemberPath;
        [Infragistics.Portable.Runtime.ClientName("valueMemberPath")]
        public string ValueMemberPath
        {
            get
            {
                return _valueMemberPath;
            }
            set
            {
                _valueMemberPath = value;
                MarkDirty("ValueMemberPath");
            }
        }
        /// <summary>
        /// Holds a nested description object rather than a simple value; it stays null until set,
        /// and the metadata types it as ExportedType, as it does ValueResolver.
        /// </summary>
        private ValueBrushScaleDescription _fillScale;
        [Infragistics.Portable.Runtime.ClientName("fillScale")]
        public ValueBrushScaleDescription FillScale
        {
            get
            {
                return _fillScale;
            }
            set
            {
                _fillScale = value;
                MarkDirty("FillScale");
            }
        }
        private ContourValueResolverDescription _valueResolver;
        [Infragistics.Portable.Runtime.ClientName("valueResolver")]
        public ContourValueResolverDescription ValueResolver
        {
            get
            {
                return _valueResolver;
            }
            set
            {
                _valueResolver = value;
                MarkDirty("ValueResolver");
            }
        }
        /// <summary>
        /// Backs TriangulationStatusChangedRef; the field drops the Ref suffix, but MarkDirty and
        /// ClientName both use the full property name, in Pascal case unlike the camelCase client
        /// names above.
        /// </summary>
        private string _triangulationStatusChanged;
        [Infragistics.Portable.Runtime.NativeProperty()]
        [Infragistics.Portable.Runtime.ClientName("TriangulationStatusChangedRef")]
        public string TriangulationStatusChangedRef
        {
            get
            {
                return _triangulationStatusChanged;
            }
            set
            {
                _triangulationStatusChanged = value;
                MarkDirty("TriangulationStatusChangedRef");
            }
        }
    }
}
