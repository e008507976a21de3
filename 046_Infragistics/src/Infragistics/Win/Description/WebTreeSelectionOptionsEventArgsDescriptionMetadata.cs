/*
 * Builds and registers the WebTreeSelectionOptionsEventArgs metadata. EnsureMetadata fills the
 * static dictionary once and marks it seen in each context. Unlike the item-component event args,
 * it registers no tree-item metadata itself. Register adds a factory for the description and
 * registers the dictionary under the same name.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Win.Description
{
    public class WebTreeSelectionOptionsEventArgsDescriptionMetadata
    {
        #region Metadata Property

        private static Dictionary<string, string> _metadata;
        #endregion

        #region EnsureMetadata Method
        private static void EnsureMetadata(TypeDescriptionContext context)
        {
            if (WebTreeSelectionOptionsEventArgsDescriptionMetadata._metadata == null)
            {
                WebTreeSelectionOptionsEventArgsDescriptionMetadata._metadata = new Dictionary<string, string>();
				FillMetadata(WebTreeSelectionOptionsEventArgsDescriptionMetadata._metadata);
            }

            if (context.HasMetadata(WebTreeSelectionOptionsEventArgsDescriptionMetadata._metadata))
                return;

            context.MarkSeen(WebTreeSelectionOptionsEventArgsDescriptionMetadata._metadata);
        }
        #endregion

        #region FillMetadata Method
        internal static void FillMetadata(Dictionary<string, string> metadata)
        {
            metadata["__qualifiedNameTS"] = "String:TreeSelectionOptionsEventArgs";
			// Declares NewSelection as a collection of WebTreeItem named WebTreeItemCollection,
			// matching the description's array of tree items.
			metadata["NewSelection"] = "Collection:WebTreeItem:WebTreeItemCollection:WebTreeItem";
        }
        #endregion
        #region Public

        #region Register Method (1 of 2)

        public static void Register(TypeDescriptionContext context)
        {
            WebTreeSelectionOptionsEventArgsDescriptionMetadata.EnsureMetadata(context);

            context.RegisterDescriptionConstructor("WebTreeSelectionOptionsEventArgs", () => 
                            {return new WebTreeSelectionOptionsEventArgsDescription(); } );

            // Always runs, whether or not the context had seen the dictionary before.
            context.Register("WebTreeSelectionOptionsEventArgs", _metadata);
        }
        #endregion Register Method (1 of 2)

        #endregion Public

    }
}
