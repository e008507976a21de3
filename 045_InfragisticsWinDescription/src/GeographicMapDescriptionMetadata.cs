/*
 * Builds the geographic map map once and caches it in a static field. The map holds the series
 * viewer entries, eight map entries and three extra entries from RegisterOtherMetadata. On each
 * Register call, EnsureMetadata registers the numeric X and Y axis types and the image tiles ready
 * event args for a context not yet marked. After that, Register adds this type's factory and map
 * under GeographicMap.
 */
using System;
using System.Collections.Generic;
namespace Infragistics.Win.Description
{
    public class GeographicMapDescriptionMetadata
    {
        static private Dictionary<string, string> _metadata;
        /// <summary>
        /// Adds a _qualifiedName entry, a key that names no property of the description, and
        /// retypes Width and Height with a DimensionTransform prefix.
        /// </summary>
        static private void RegisterOtherMetadata(TypeDescriptionContext context, Dictionary<string, string> metadata)
        {
            metadata["_qualifiedName"] = "String:Infragistics.Win.DataVisualization.UltraGeographicMap";
            metadata["Width"] = "(w:Width/DimensionTransform)String";
            metadata["Height"] = "(w:Height/DimensionTransform)String";
        }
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
            // Marking before the three Register calls lets a registration that returns to
            // GeographicMap stop at the check above instead of recursing.
            context.MarkSeen(_metadata);
            NumericXAxisDescriptionMetadata.Register(context);
            NumericYAxisDescriptionMetadata.Register(context);
            ImageTilesReadyEventArgsDescriptionMetadata.Register(context);
        }
        internal static void FillMetadata(TypeDescriptionContext context, Dictionary<string, string> metadata)
        {
            SeriesViewerDescriptionMetadata.FillMetadata(context, metadata);
            metadata[@"Zoomable"] = "Boolean";
            metadata[@"WorldRect"] = "Rect";
            metadata[@"ActualWorldRect"] = "Rect";
            metadata[@"XAxis"] = "ExportedType";
            metadata[@"YAxis"] = "ExportedType";
            metadata[@"WindowScale"] = "Number:double";
            metadata[@"ActualWindowScale"] = "Number:double";
            metadata[@"ImageTilesReadyRef"] = "EventRef::imageTilesReady";
            // Runs last, so its Width, Height and _qualifiedName values replace any same keys set
            // by the series viewer fill or the lines above.
            RegisterOtherMetadata(context, metadata);
        }
        public static void Register(TypeDescriptionContext context)
        {
            EnsureMetadata(context);
            context.RegisterDescriptionConstructor("GeographicMap", () => { return new Infragistics.Win.Description.GeographicMapDescription(); } );
            context.Register("GeographicMap", _metadata);
        }
    }
}
