/*
 * Builds and registers the WebTabGroupPane metadata. EnsureMetadata fills a static dictionary
 * once, starting from the dock-manager pane entries and adding the tab-group keys, and then marks
 * it seen in the context. Register adds a factory for WebTabGroupPaneDescription and registers the
 * dictionary under WebTabGroupPane.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Win.Description
{
    public class WebTabGroupPaneDescriptionMetadata
    {
        #region Metadata Property

        private static Dictionary<string, string> _metadata;
        #endregion

        #region EnsureMetadata Method
        private static void EnsureMetadata(TypeDescriptionContext context)
        {
            if (WebTabGroupPaneDescriptionMetadata._metadata == null)
            {
                WebTabGroupPaneDescriptionMetadata._metadata = new Dictionary<string, string>();
				FillMetadata(WebTabGroupPaneDescriptionMetadata._metadata);
            }

            if (context.HasMetadata(WebTabGroupPaneDescriptionMetadata._metadata))
                return;

            context.MarkSeen(WebTabGroupPaneDescriptionMetadata._metadata);
        }
        #endregion

        #region FillMetadata Method
        internal static void FillMetadata(Dictionary<string, string> metadata)
        {
			// Base entries go in first, so the tab-group assignments below overwrite any base key
			// of the same name.
			WebDockManagerPaneDescriptionMetadata.FillMetadata(metadata);
            metadata["__qualifiedNameTS"] = "String:TabGroupPane";
			metadata["Id"] = "String";
			metadata["PaneType"] = "(wc:Type)ExportedType:string:DockManagerPaneType";
			metadata["PaneType@names"] = "SplitPane;ContentPane;TabGroupPane;DocumentHost";
			// The panes collection uses WebContentPane as its element, matching the
			// WebContentPaneDescription array in the description. The split pane's panes, by
			// contrast, are any dock-manager pane.
			metadata["Panes"] = "Collection:WebContentPane:ContentPaneCollection:WebContentPane";
			metadata["Size"] = "Number:double";
			// Mapped to Number:double to match the double SelectedIndex property.
			metadata["SelectedIndex"] = "Number:double";
			metadata["AllowEmpty"] = "Boolean";
        }
        #endregion
        #region Public

        #region Register Method (1 of 2)

        public static void Register(TypeDescriptionContext context)
        {
            WebTabGroupPaneDescriptionMetadata.EnsureMetadata(context);

            context.RegisterDescriptionConstructor("WebTabGroupPane", () => 
                            {return new WebTabGroupPaneDescription(); } );

            context.Register("WebTabGroupPane", _metadata);
        }
        #endregion Register Method (1 of 2)

        #endregion Public

    }
}
