/*
 * Builds and registers the WebSwitch metadata. EnsureMetadata fills a static dictionary once from
 * the checkbox-base entries and marks it seen in each context. Register then adds a factory for
 * WebSwitchDescription and registers the dictionary under WebSwitch.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Win.Description
{
    public class WebSwitchDescriptionMetadata
    {
        #region Metadata Property

        private static Dictionary<string, string> _metadata;
        #endregion

        #region EnsureMetadata Method
        private static void EnsureMetadata(TypeDescriptionContext context)
        {
            if (WebSwitchDescriptionMetadata._metadata == null)
            {
                WebSwitchDescriptionMetadata._metadata = new Dictionary<string, string>();
				FillMetadata(WebSwitchDescriptionMetadata._metadata);
            }

            if (context.HasMetadata(WebSwitchDescriptionMetadata._metadata))
                return;

            context.MarkSeen(WebSwitchDescriptionMetadata._metadata);
        }
        #endregion

        #region FillMetadata Method
        internal static void FillMetadata(Dictionary<string, string> metadata)
        {
			// Checkbox-base keys are copied first, so the qualified name set next replaces any
			// value the base wrote under the same key.
			WebCheckboxBaseDescriptionMetadata.FillMetadata(metadata);
            metadata["__qualifiedNameTS"] = "String:Switch";
        }
        #endregion
        #region Public

        #region Register Method (1 of 2)

        public static void Register(TypeDescriptionContext context)
        {
            WebSwitchDescriptionMetadata.EnsureMetadata(context);

            context.RegisterDescriptionConstructor("WebSwitch", () => 
                            {return new WebSwitchDescription(); } );

            // Runs on every call, including when the context had already seen this dictionary.
            context.Register("WebSwitch", _metadata);
        }
        #endregion Register Method (1 of 2)

        #endregion Public

    }
}
