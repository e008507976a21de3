/*
 * Builds and registers the WebThemeController metadata, whose dictionary holds only the
 * qualified-name key. EnsureMetadata creates that static dictionary once and marks it seen in each
 * context. Register then adds a factory for WebThemeControllerDescription and registers the
 * dictionary under WebThemeController.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Win.Description
{
    public class WebThemeControllerDescriptionMetadata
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
            if (WebThemeControllerDescriptionMetadata._metadata == null)
            {
                WebThemeControllerDescriptionMetadata._metadata = new Dictionary<string, string>();
				FillMetadata(WebThemeControllerDescriptionMetadata._metadata);
            }

            // A context that has already seen the dictionary skips MarkSeen, but the constructor
            // and metadata registration in Register still run.
            if (context.HasMetadata(WebThemeControllerDescriptionMetadata._metadata))
                return;

            context.MarkSeen(WebThemeControllerDescriptionMetadata._metadata);
        }
        #endregion

        #region FillMetadata Method
        internal static void FillMetadata(Dictionary<string, string> metadata)
        {
            // This is the only key, so the registered dictionary has one entry.
            metadata["__qualifiedNameTS"] = "String:ThemeController";
        }
        #endregion
        #region Public

        #region Register Method (1 of 2)

        public static void Register(TypeDescriptionContext context)
        {
            WebThemeControllerDescriptionMetadata.EnsureMetadata(context);

            context.RegisterDescriptionConstructor("WebThemeController", () => 
                            {return new WebThemeControllerDescription(); } );

            context.Register("WebThemeController", _metadata);
        }
        #endregion Register Method (1 of 2)

        #endregion Public

    }
}
