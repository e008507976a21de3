/*
 * Builds the imagery base map of one rectangle entry, one map reference and four event references.
 * It caches the map statically and registers it under GeographicMapImagery. Before that, for a
 * context not yet marked, EnsureMetadata registers the map type and four event args types.
 * Subclass metadata, such as CustomMapImagery's, starts its own map from FillMetadata here.
 */
using System.Collections.Generic;
namespace Infragistics.Win.Description
{
    public class GeographicMapImageryDescriptionMetadata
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
            // Registering the map type from here pulls in its own dependents, the axes and tile
            // event args, through its EnsureMetadata.
            GeographicMapDescriptionMetadata.Register(context);
            ImageTilesReadyEventArgsDescriptionMetadata.Register(context);
            ImagesChangedEventArgsDescriptionMetadata.Register(context);
            CancellingMultiScaleImageEventArgsDescriptionMetadata.Register(context);
            DownloadingMultiScaleImageEventArgsDescriptionMetadata.Register(context);
        }
        internal static void FillMetadata(TypeDescriptionContext context, Dictionary<string, string> metadata)
        {
            // No parent fill is called, so this map starts empty and holds only these six entries.
            metadata[@"WindowRect"] = "Rect";
            metadata[@"GeographicMap"] = "ExportedType";
            metadata[@"ImageTilesReadyRef"] = "EventRef::imageTilesReady";
            metadata[@"ImagesChangedRef"] = "EventRef::imagesChanged";
            metadata[@"CancellingImageRef"] = "EventRef::cancellingImage";
            metadata[@"DownloadingImageRef"] = "EventRef::downloadingImage";
        }
        public static void Register(TypeDescriptionContext context)
        {
            EnsureMetadata(context);
            // Only the map is registered; no factory is added, which matches the description type
            // being abstract.
            context.Register("GeographicMapImagery", _metadata);
        }
    }
}
