/*
 * Builds and registers the WebToast metadata. EnsureMetadata fills a static dictionary once with
 * the toast keys and marks it seen in each context. Register then adds a factory for
 * WebToastDescription and registers the dictionary under WebToast.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Win.Description
{
    public class WebToastDescriptionMetadata
    {
        #region Metadata Property

        private static Dictionary<string, string> _metadata;
        #endregion

        #region EnsureMetadata Method
        private static void EnsureMetadata(TypeDescriptionContext context)
        {
            if (WebToastDescriptionMetadata._metadata == null)
            {
                WebToastDescriptionMetadata._metadata = new Dictionary<string, string>();
				FillMetadata(WebToastDescriptionMetadata._metadata);
            }

            // A context that has already seen the dictionary skips MarkSeen, but Register still
            // registers the constructor and the metadata.
            if (context.HasMetadata(WebToastDescriptionMetadata._metadata))
                return;

            context.MarkSeen(WebToastDescriptionMetadata._metadata);
        }
        #endregion

        #region FillMetadata Method
        internal static void FillMetadata(Dictionary<string, string> metadata)
        {
            metadata["__qualifiedNameTS"] = "String:Toast";
			// There is one key per toast property, named after the C# properties rather than their
			// client names.
			metadata["Open"] = "Boolean";
			metadata["DisplayTime"] = "Number:double";
			metadata["KeepOpen"] = "Boolean";
        }
        #endregion
        #region Public

        #region Register Method (1 of 2)

        public static void Register(TypeDescriptionContext context)
        {
            WebToastDescriptionMetadata.EnsureMetadata(context);

            context.RegisterDescriptionConstructor("WebToast", () => 
                            {return new WebToastDescription(); } );

            context.Register("WebToast", _metadata);
        }
        #endregion Register Method (1 of 2)

        #endregion Public

    }
}
