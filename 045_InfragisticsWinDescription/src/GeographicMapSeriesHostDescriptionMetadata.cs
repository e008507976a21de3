/*
 * Builds the map series host map once from the series entries plus two of its own and registers it
 * under GeographicMapSeriesHost. Scatter and symbol series metadata build on it through
 * FillMetadata.
 */
using System.Collections.Generic;
namespace Infragistics.Win.Description
{
    public class GeographicMapSeriesHostDescriptionMetadata
    {
        static private Dictionary<string, string> _metadata;
        static private void EnsureMetadata(TypeDescriptionContext context)
        {
            // There are no dependent types to register, so the seen-check used by sibling classes
            // is absent.
            if (_metadata == null)
            {
                _metadata = new Dictionary<string, string>();
                FillMetadata(context, _metadata);
            }
        }
        internal static void FillMetadata(TypeDescriptionContext context, Dictionary<string, string> metadata)
        {
            SeriesDescriptionMetadata.FillMetadata(context, metadata);
            metadata[@"VisibleFromScale"] = "Number:double";
            metadata[@"CoercionMethodsRef"] = "(w:CoercionMethods,wf:CoercionMethods)DataRef";
        }
        public static void Register(TypeDescriptionContext context)
        {
            EnsureMetadata(context);
            context.Register("GeographicMapSeriesHost", _metadata);
        }
    }
}
