/*
 * Registers DownloadingMultiScaleImageEventArgs with a type-description context. It builds a
 * one-entry map, with Uri typed as String, on first use and keeps it in a static field. It then
 * passes the map to the context along with a factory that creates a new description object.
 */
using System;
using System.Collections.Generic;
namespace Infragistics.Win.Description
{
    public class DownloadingMultiScaleImageEventArgsDescriptionMetadata
    {
        static private Dictionary<string, string> _metadata;
        static private void EnsureMetadata(TypeDescriptionContext context)
        {
            // Only the map is built here and no other types are registered, so this version has no
            // seen-check before returning.
            if (_metadata == null)
            {
                _metadata = new Dictionary<string, string>();
                FillMetadata(context, _metadata);
            }
        }
        internal static void FillMetadata(TypeDescriptionContext context, Dictionary<string, string> metadata)
        {
            metadata[@"Uri"] = "String";
        }
        public static void Register(TypeDescriptionContext context)
        {
            EnsureMetadata(context);
            context.RegisterDescriptionConstructor("DownloadingMultiScaleImageEventArgs", () => { return new DownloadingMultiScaleImageEventArgsDescription(); } );
            context.Register("DownloadingMultiScaleImageEventArgs", _metadata);
        }
    }
}
