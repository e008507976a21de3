/*
 * Builds and registers the metadata for WebSplitPane. EnsureMetadata creates the static dictionary
 * once, starting from the dock-manager pane entries and adding the split-pane ones. The first time
 * a context sees that dictionary, EnsureMetadata also registers WebDockManagerPoint, the type of
 * FloatingLocation. Register then adds a factory that creates WebSplitPaneDescription, and
 * registers the dictionary under the name WebSplitPane.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Win.Description
{
    public class WebSplitPaneDescriptionMetadata
    {
        #region Metadata Property

        private static Dictionary<string, string> _metadata;
        #endregion

        #region EnsureMetadata Method
        private static void EnsureMetadata(TypeDescriptionContext context)
        {
            if (WebSplitPaneDescriptionMetadata._metadata == null)
            {
                WebSplitPaneDescriptionMetadata._metadata = new Dictionary<string, string>();
				FillMetadata(WebSplitPaneDescriptionMetadata._metadata);
            }

            if (context.HasMetadata(WebSplitPaneDescriptionMetadata._metadata))
                return;

            // MarkSeen is called before the point type is registered, and the HasMetadata check
            // above is what later calls for this context consult.
            context.MarkSeen(WebSplitPaneDescriptionMetadata._metadata);

			WebDockManagerPointDescriptionMetadata.Register(context);
        }
        #endregion

        #region FillMetadata Method
        internal static void FillMetadata(Dictionary<string, string> metadata)
        {
			// Base pane entries go in first and the assignments below run afterwards, so any key
			// the base also sets ends up with this type's value.
			WebDockManagerPaneDescriptionMetadata.FillMetadata(metadata);
            metadata["__qualifiedNameTS"] = "String:SplitPane";
			metadata["Id"] = "String";
			metadata["PaneType"] = "(wc:Type)ExportedType:string:DockManagerPaneType";
			// Semicolon-separated names for the PaneType values, four in all here.
			metadata["PaneType@names"] = "SplitPane;ContentPane;TabGroupPane;DocumentHost";
			metadata["Orientation"] = "ExportedType:string:SplitPaneOrientation";
			metadata["Orientation@names"] = "Horizontal;Vertical";
			metadata["Panes"] = "Collection:WebDockManagerPane:DockManagerPaneCollection:WebDockManagerPane";
			metadata["Size"] = "Number:double";
			metadata["FloatingLocation"] = "ExportedType:WebDockManagerPoint";
			metadata["FloatingWidth"] = "Number:double";
			metadata["FloatingHeight"] = "Number:double";
			metadata["FloatingResizable"] = "Boolean";
			metadata["AllowEmpty"] = "Boolean";
        }
        #endregion
        #region Public

        #region Register Method (1 of 2)

        public static void Register(TypeDescriptionContext context)
        {
            WebSplitPaneDescriptionMetadata.EnsureMetadata(context);

            context.RegisterDescriptionConstructor("WebSplitPane", () => 
                            {return new WebSplitPaneDescription(); } );

            context.Register("WebSplitPane", _metadata);
        }
        #endregion Register Method (1 of 2)

        #endregion Public

    }
}
