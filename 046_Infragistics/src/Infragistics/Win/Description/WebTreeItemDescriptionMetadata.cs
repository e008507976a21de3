/*
 * Builds and registers the WebTreeItem metadata. EnsureMetadata fills the static dictionary once.
 * The first time a context sees it, EnsureMetadata marks it seen and calls this class's own
 * Register, because Parent refers back to WebTreeItem. Register then adds a factory for
 * WebTreeItemDescription and registers the dictionary.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Win.Description
{
    public class WebTreeItemDescriptionMetadata
    {
        #region Metadata Property

        private static Dictionary<string, string> _metadata;
        #endregion

        #region EnsureMetadata Method
        private static void EnsureMetadata(TypeDescriptionContext context)
        {
            if (WebTreeItemDescriptionMetadata._metadata == null)
            {
                WebTreeItemDescriptionMetadata._metadata = new Dictionary<string, string>();
				FillMetadata(WebTreeItemDescriptionMetadata._metadata);
            }

            if (context.HasMetadata(WebTreeItemDescriptionMetadata._metadata))
                return;

            // Must come before the nested Register. That call re-enters EnsureMetadata and stops
            // at the HasMetadata check once the context reports the dictionary as seen.
            context.MarkSeen(WebTreeItemDescriptionMetadata._metadata);
			WebTreeItemDescriptionMetadata.Register(context);
        }
        #endregion

        #region FillMetadata Method
        internal static void FillMetadata(Dictionary<string, string> metadata)
        {
            metadata["__qualifiedNameTS"] = "String:TreeItem";
			metadata["Parent"] = "ExportedType:WebTreeItem";
			metadata["Init"] = "Boolean";
			metadata["Level"] = "Number:double";
			metadata["Label"] = "String";
			metadata["Expanded"] = "Boolean";
			metadata["Active"] = "Boolean";
			metadata["Disabled"] = "Boolean";
			metadata["Selected"] = "Boolean";
			metadata["Loading"] = "Boolean";
			// ValueRef carries a parenthesised prefix before DataRef, the same form as the
			// (wc:Type) prefix on the pane-type entries.
			metadata["ValueRef"] = "(w:Value,wf:Value)DataRef";
        }
        #endregion
        #region Public

        #region Register Method (1 of 2)

        public static void Register(TypeDescriptionContext context)
        {
            WebTreeItemDescriptionMetadata.EnsureMetadata(context);

            context.RegisterDescriptionConstructor("WebTreeItem", () => 
                            {return new WebTreeItemDescription(); } );

            context.Register("WebTreeItem", _metadata);
        }
        #endregion Register Method (1 of 2)

        #endregion Public

    }
}
