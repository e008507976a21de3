/*
 * Builds and registers the WebTabHeaderConnectionEventArgs metadata. EnsureMetadata fills the
 * static dictionary once. The first time a context sees the dictionary, EnsureMetadata marks it
 * seen and calls this class's own Register, because Detail refers back to the same exported type.
 * Register adds a factory for the description and registers the dictionary under the shared name.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Win.Description
{
    public class WebTabHeaderConnectionEventArgsDescriptionMetadata
    {
        #region Metadata Property

        private static Dictionary<string, string> _metadata;
        #endregion

        #region EnsureMetadata Method
        private static void EnsureMetadata(TypeDescriptionContext context)
        {
            if (WebTabHeaderConnectionEventArgsDescriptionMetadata._metadata == null)
            {
                WebTabHeaderConnectionEventArgsDescriptionMetadata._metadata = new Dictionary<string, string>();
				FillMetadata(WebTabHeaderConnectionEventArgsDescriptionMetadata._metadata);
            }

            if (context.HasMetadata(WebTabHeaderConnectionEventArgsDescriptionMetadata._metadata))
                return;

            // MarkSeen comes before the nested Register, which re-enters EnsureMetadata. That
            // inner call returns at the HasMetadata check once the context reports the dictionary
            // as seen, so the constructor and metadata are registered by both the inner and the
            // outer Register.
            context.MarkSeen(WebTabHeaderConnectionEventArgsDescriptionMetadata._metadata);
			WebTabHeaderConnectionEventArgsDescriptionMetadata.Register(context);
        }
        #endregion

        #region FillMetadata Method
        internal static void FillMetadata(Dictionary<string, string> metadata)
        {
            metadata["__qualifiedNameTS"] = "String:TabHeaderConnectionEventArgs";
			// Detail points at this same type by its registration name.
			metadata["Detail"] = "ExportedType:WebTabHeaderConnectionEventArgs";
        }
        #endregion
        #region Public

        #region Register Method (1 of 2)

        public static void Register(TypeDescriptionContext context)
        {
            WebTabHeaderConnectionEventArgsDescriptionMetadata.EnsureMetadata(context);

            context.RegisterDescriptionConstructor("WebTabHeaderConnectionEventArgs", () => 
                            {return new WebTabHeaderConnectionEventArgsDescription(); } );

            context.Register("WebTabHeaderConnectionEventArgs", _metadata);
        }
        #endregion Register Method (1 of 2)

        #endregion Public

    }
}
