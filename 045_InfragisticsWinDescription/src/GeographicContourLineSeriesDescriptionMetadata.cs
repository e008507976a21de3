/*
 * Builds the contour line series map once, caching it statically. The map is the triangulating
 * series entries plus four of its own. On each Register call, EnsureMetadata first registers the
 * brush scale, value resolver and triangulation event args types for a context that has not seen
 * the map; only then does Register add this type's factory and map.
 */
using System;
using System.Collections.Generic;
namespace Infragistics.Win.Description
{
    public class GeographicContourLineSeriesDescriptionMetadata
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
            // Marking comes before the three Register calls, so if any of them leads back here,
            // EnsureMetadata returns early instead of recursing again.
            context.MarkSeen(_metadata);
            ValueBrushScaleDescriptionMetadata.Register(context);
            ContourValueResolverDescriptionMetadata.Register(context);
            TriangulationStatusEventArgsDescriptionMetadata.Register(context);
        }
        internal static void FillMetadata(TypeDescriptionContext context, Dictionary<string, string> metadata)
        {
            // The parent fills first; because the lines below assign through the indexer, a key
            // set by both ends up with this class's value.
            GeographicXYTriangulatingSeriesDescriptionMetadata.FillMetadata(context, metadata);
            metadata[@"ValueMemberPath"] = "String";
            metadata[@"FillScale"] = "ExportedType";
            metadata[@"ValueResolver"] = "ExportedType";
            metadata[@"TriangulationStatusChangedRef"] = "EventRef::triangulationStatusChanged";
        }
        public static void Register(TypeDescriptionContext context)
        {
            EnsureMetadata(context);
            context.RegisterDescriptionConstructor("GeographicContourLineSeries", () => { return new Infragistics.Win.Description.GeographicContourLineSeriesDescription(); } );
            context.Register("GeographicContourLineSeries", _metadata);
        }
    }
}
