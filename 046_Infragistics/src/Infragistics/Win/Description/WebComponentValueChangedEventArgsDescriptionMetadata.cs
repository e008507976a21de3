/*
 * Builds and registers the metadata for the WebComponentValueChangedEventArgs description.
 * Register first calls EnsureMetadata, which fills a static dictionary once and marks it seen in
 * the given context. Register then registers a factory that returns a new description, and
 * registers the dictionary under that same name.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Win.Description
{
    public class WebComponentValueChangedEventArgsDescriptionMetadata
    {
        #region Metadata Property

        /// <summary>
        /// Shared by every context: it is built once on first use, and the same instance is passed
        /// to each context afterwards.
        /// </summary>
        private static Dictionary<string, string> _metadata;
        #endregion

        #region EnsureMetadata Method
        private static void EnsureMetadata(TypeDescriptionContext context)
        {
            if (WebComponentValueChangedEventArgsDescriptionMetadata._metadata == null)
            {
                WebComponentValueChangedEventArgsDescriptionMetadata._metadata = new Dictionary<string, string>();
				FillMetadata(WebComponentValueChangedEventArgsDescriptionMetadata._metadata);
            }

            // Once this context reports the dictionary as seen, nothing more happens here, but
            // Register still registers the constructor and the metadata afterwards.
            if (context.HasMetadata(WebComponentValueChangedEventArgsDescriptionMetadata._metadata))
                return;

            context.MarkSeen(WebComponentValueChangedEventArgsDescriptionMetadata._metadata);
        }
        #endregion

        #region FillMetadata Method
        internal static void FillMetadata(Dictionary<string, string> metadata)
        {
            metadata["__qualifiedNameTS"] = "String:ComponentValueChangedEventArgs";
			metadata["Detail"] = "String";
        }
        #endregion
        #region Public

        #region Register Method (1 of 2)

        public static void Register(TypeDescriptionContext context)
        {
            WebComponentValueChangedEventArgsDescriptionMetadata.EnsureMetadata(context);

            context.RegisterDescriptionConstructor("WebComponentValueChangedEventArgs", () => 
                            {return new WebComponentValueChangedEventArgsDescription(); } );

            context.Register("WebComponentValueChangedEventArgs", _metadata);
        }
        #endregion Register Method (1 of 2)

        #endregion Public

    }
}
