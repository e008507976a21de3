/*
 * Describes a geographic polyline series on top of the shape series base description, adding shape
 * fill, stroke, thickness, opacity and a style event reference. Each setter stores the value, then
 * calls MarkDirty with the property name, which matches that property's key in the polyline
 * metadata map.
 */
using System;
namespace Infragistics.Win.Description
{
    [Infragistics.Portable.Runtime.DontHide]
    [Infragistics.Portable.Runtime.DontObfuscate]
    public class GeographicPolylineSeriesDescription : GeographicShapeSeriesBaseDescription
    {
        public override string Type { get { return "GeographicPolylineSeries"; } }
        public GeographicPolylineSeriesDescription()
        {
        }
        /// <summary>
        /// Fill and stroke are plain strings, not parsed here; the metadata gives each a ShapeStyle
        /// mapping ahead of the String type.
        /// </summary>
        private string _shapeFill;
        [Infragistics.Portable.Runtime.ClientName("shapeFill")]
        public string ShapeFill
        {
            get
            {
                return _shapeFill;
            }
            set
            {
                _shapeFill = value;
                MarkDirty("ShapeFill");
            }
        }
        private string _shapeStroke;
        [Infragistics.Portable.Runtime.ClientName("shapeStroke")]
        public string ShapeStroke
        {
            get
            {
                return _shapeStroke;
            }
            set
            {
                _shapeStroke = value;
                MarkDirty("ShapeStroke");
            }
        }
        /// <summary>
        /// Thickness and opacity both start at 0.0, and the setters accept any double without
        /// clamping.
        /// </summary>
        private double _shapeStrokeThickness;
        [Infragistics.Portable.Runtime.ClientName("shapeStrokeThickness")]
        public double ShapeStrokeThickness
        {
            get
            {
                return _shapeStrokeThickness;
            }
            set
            {
                _shapeStrokeThickness = value;
                MarkDirty("ShapeStrokeThickness");
            }
        }
        private double _shapeOpacity;
        [Infragistics.Portable.Runtime.ClientName("shapeOpacity")]
        public double ShapeOpacity
        {
            get
            {
                return _shapeOpacity;
            }
            set
            {
                _shapeOpacity = value;
                MarkDirty("ShapeOpacity");
            }
        }
        /// <summary>
        /// A NativeProperty event reference with a Pascal-case client name; the metadata maps it to
        /// EventRef::styleShape.
        /// </summary>
        private string _styleShape;
        [Infragistics.Portable.Runtime.NativeProperty()]
        [Infragistics.Portable.Runtime.ClientName("StyleShapeRef")]
        public string StyleShapeRef
        {
            get
            {
                return _styleShape;
            }
            set
            {
                _styleShape = value;
                MarkDirty("StyleShapeRef");
            }
        }
    }
}
