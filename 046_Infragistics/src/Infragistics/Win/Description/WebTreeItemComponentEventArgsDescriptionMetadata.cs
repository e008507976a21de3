/*
 * Builds and registers the WebTreeItemComponentEventArgs metadata. EnsureMetadata fills the static
 * dictionary once. The first time a context sees it, EnsureMetadata marks it seen and registers
 * the tree-item metadata, since Detail is declared as an ExportedType of WebTreeItem. Register
 * then adds the description factory and registers the dictionary.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Win.Description
{
    public class WebTreeItemComponentEventArgsDescriptionMetadata
    {
        #region Metadata Property

        /// <summary>
        /// Built on first use and shared by every context.
        /// </summary>
        private static Dictionary<string, string> _metadata;
        #endregion

        #region EnsureMetadata Method
        private static void EnsureMetadata(TypeDescriptionContext context)
        {
            if (WebTreeItemComponentEventArgsDescriptionMetadata._metadata == null)
            {
                WebTreeItemComponentEventArgsDescriptionMetadata._metadata = new Dictionary<string, string>();
				FillMetadata(WebTreeItemComponentEventArgsDescriptionMetadata._metadata);
            }

            if (context.HasMetadata(WebTreeItemComponentEventArgsDescriptionMetadata._metadata))
                return;

            context.MarkSeen(WebTreeItemComponentEventArgsDescriptionMetadata._metadata);
			// Runs after MarkSeen, so through this path the tree-item registration happens once
			// per context, provided HasMetadata reflects MarkSeen.
			WebTreeItemDescriptionMetadata.Register(context);
        }
        #endregion

        #region FillMetadata Method
        internal static void FillMetadata(Dictionary<string, string> metadata)
        {
            metadata["__qualifiedNameTS"] = "String:TreeItemComponentEventArgs";
			// Names the tree-item type by its registration name, WebTreeItem.
			metadata["Detail"] = "ExportedType:WebTreeItem";
        }
        #endregion
        #region Public

        #region Register Method (1 of 2)

        public static void Register(TypeDescriptionContext context)
        {
            WebTreeItemComponentEventArgsDescriptionMetadata.EnsureMetadata(context);

            context.RegisterDescriptionConstructor("WebTreeItemComponentEventArgs", () => 
                            {return new WebTreeItemComponentEventArgsDescription(); } );

            context.Register("WebTreeItemComponentEventArgs", _metadata);
        }
        #endregion Register Method (1 of 2)

        #endregion Public

    }
}
