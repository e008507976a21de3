/*
 * Builds the high-density scatter series map once, caching it statically. The map is the series
 * host entries plus twelve typed entries of its own. On each Register call, EnsureMetadata
 * registers the progressive load status event args type for a context not yet marked, before this
 * type's factory and map are registered.
 */
using System;
using System.Collections.Generic;
namespace Infragistics.Win.Description
{
    public class GeographicHighDensityScatterSeriesDescriptionMetadata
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
            // Marked first, so a path that returns to this type through the registered event args
            // type stops at the check above.
            context.MarkSeen(_metadata);
            ProgressiveLoadStatusEventArgsDescriptionMetadata.Register(context);
        }
        internal static void FillMetadata(TypeDescriptionContext context, Dictionary<string, string> metadata)
        {
            // Host entries go in first, so any key this method also writes ends up with the value
            // assigned below.
            GeographicMapSeriesHostDescriptionMetadata.FillMetadata(context, metadata);
            metadata[@"LatitudeMemberPath"] = "String";
            metadata[@"LongitudeMemberPath"] = "String";
            metadata[@"UseBruteForce"] = "Boolean";
            metadata[@"ProgressiveLoad"] = "Boolean";
            metadata[@"MouseOverEnabled"] = "Boolean";
            // The suffix after Number: tells double from int, so HeatMinimum gets Number:double
            // while PointExtent gets Number:int though both are numeric.
            metadata[@"HeatMinimum"] = "Number:double";
            metadata[@"HeatMaximum"] = "Number:double";
            metadata[@"HeatMinimumColor"] = "Color";
            metadata[@"HeatMaximumColor"] = "Color";
            metadata[@"PointExtent"] = "Number:int";
            metadata[@"ProgressiveStatus"] = "Number:int";
            metadata[@"ProgressiveLoadStatusChangedRef"] = "EventRef::progressiveLoadStatusChanged";
        }
        public static void Register(TypeDescriptionContext context)
        {
            EnsureMetadata(context);
            context.RegisterDescriptionConstructor("GeographicHighDensityScatterSeries", () => { return new Infragistics.Win.Description.GeographicHighDensityScatterSeriesDescription(); } );
            context.Register("GeographicHighDensityScatterSeries", _metadata);
        }
    }
}
