/*
 * Builds and registers the property-type map for CustomMapImagery. The map holds every
 * GeographicMapImagery entry plus one event entry. It is built on first use and cached in a static
 * field, so all contexts share the dictionary filled during the first call. Register then gives
 * the context a factory and the map, after EnsureMetadata has registered the GetTileImageUriArgs
 * type for any context that has not yet seen this map.
 */
using System.Collections.Generic;
namespace Infragistics.Win.Description
{
    public class CustomMapImageryMetadata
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
            GetTileImageUriArgsDescriptionMetadata.Register(context);
        }
        internal static void FillMetadata(TypeDescriptionContext context, Dictionary<string, string> metadata)
        {
            GeographicMapImageryDescriptionMetadata.FillMetadata(context, metadata);
            // Set after the inherited entries, so if the parent ever wrote this key, the indexer
            // assignment here would replace its value.
            metadata[@"GetTileImageUriRef"] = "EventRef::getTileImageUri";
        }
        public static void Register(TypeDescriptionContext context)
        {
            EnsureMetadata(context);
            context.RegisterDescriptionConstructor("CustomMapImagery", () => { return new CustomMapImagery(); } );
            context.Register("CustomMapImagery", _metadata);
        }
    }
}
