/*
 * Builds the polyline series map once, caching it statically. The map is the shape series base
 * entries plus five of its own. On each Register call, EnsureMetadata registers the style shape
 * event args type for a context not yet marked. After that, Register adds this type's factory and
 * map.
 */
using System;
using System.Collections.Generic;
namespace Infragistics.Win.Description
{
    public class GeographicPolylineSeriesDescriptionMetadata
    {
        static private Dictionary<string, string> _metadata;
        static private void EnsureMetadata(TypeDescriptionContext context)
        {
            if (_metadata == null)
            {
                _metadata = new Dictionary<string, string>();
                FillMetadata(context, _metadata);
            }
            // A context marks each map it visits, so maps that refer to each other stop.
            if (context.HasMetadata(_metadata))
                return;
            context.MarkSeen(_metadata);
            StyleShapeEventArgsDescriptionMetadata.Register(context);
        }
        internal static void FillMetadata(TypeDescriptionContext context, Dictionary<string, string> metadata)
        {
            GeographicShapeSeriesBaseDescriptionMetadata.FillMetadata(context, metadata);
            // Each of these four strings puts a parenthesized prefix before the base type. Under w
            // it names a ShapeStyle member, and under wf it names the property itself. For
            // example, ShapeOpacity gets ShapeStyle.Opacity and ShapeOpacity, then Number:double.
            metadata[@"ShapeFill"] = "(w:ShapeStyle.Fill,wf:ShapeFill)String";
            metadata[@"ShapeStroke"] = "(w:ShapeStyle.Stroke,wf:ShapeStroke)String";
            metadata[@"ShapeStrokeThickness"] = "(w:ShapeStyle.StrokeThickness,wf:ShapeStrokeThickness)Number:double";
            metadata[@"ShapeOpacity"] = "(w:ShapeStyle.Opacity,wf:ShapeOpacity)Number:double";
            metadata[@"StyleShapeRef"] = "EventRef::styleShape";
        }
        public static void Register(TypeDescriptionContext context)
        {
            EnsureMetadata(context);
            context.RegisterDescriptionConstructor("GeographicPolylineSeries", () => { return new Infragistics.Win.Description.GeographicPolylineSeriesDescription(); } );
            context.Register("GeographicPolylineSeries", _metadata);
        }
    }
}
