/*
 * Builds and registers the WebTabHeaderElement metadata, whose dictionary holds only the
 * qualified-name key. EnsureMetadata creates that static dictionary once and marks it seen in each
 * context. Register then adds a factory for WebTabHeaderElementDescription and registers the
 * dictionary under WebTabHeaderElement.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Win.Description
{
    public class WebTabHeaderElementDescriptionMetadata
    {
        #region Metadata Property

        /// <summary>
        /// Built lazily on the first EnsureMetadata call and then reused by every context.
        /// </summary>
        private static Dictionary<string, string> _metadata;
        #endregion

        #region EnsureMetadata Method
        private static void EnsureMetadata(TypeDescriptionContext context)
        {
            if (WebTabHeaderElementDescriptionMetadata._metadata == null)
            {
                WebTabHeaderElementDescriptionMetadata._metadata = new Dictionary<string, string>();
				FillMetadata(WebTabHeaderElementDescriptionMetadata._metadata);
            }

            // A context that has already seen the dictionary skips MarkSeen, but the constructor
            // and metadata registration in Register still run.
            if (context.HasMetadata(WebTabHeaderElementDescriptionMetadata._metadata))
                return;

            context.MarkSeen(WebTabHeaderElementDescriptionMetadata._metadata);
        }
        #endregion

        #region FillMetadata Method
        internal static void FillMetadata(Dictionary<string, string> metadata)
        {
            // This is the only key, so the registered dictionary has one entry.
            metadata["__qualifiedNameTS"] = "String:TabHeaderElement";
        }
        #endregion
        #region Public

        #region Register Method (1 of 2)

        public static void Register(TypeDescriptionContext context)
        {
            WebTabHeaderElementDescriptionMetadata.EnsureMetadata(context);

            context.RegisterDescriptionConstructor("WebTabHeaderElement", () => 
                            {return new WebTabHeaderElementDescription(); } );

            context.Register("WebTabHeaderElement", _metadata);
        }
        #endregion Register Method (1 of 2)

        #endregion Public

    }
}
