/*
 * Builds and registers the WebTree metadata. EnsureMetadata fills a static dictionary once. The
 * first time a context sees it, EnsureMetadata marks it seen and registers the selection-options
 * and item-component event-argument metadata. Register then adds a factory for WebTreeDescription
 * and registers the dictionary under WebTree.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Win.Description
{
    public class WebTreeDescriptionMetadata
    {
        #region Metadata Property

        private static Dictionary<string, string> _metadata;
        #endregion

        #region EnsureMetadata Method
        private static void EnsureMetadata(TypeDescriptionContext context)
        {
            if (WebTreeDescriptionMetadata._metadata == null)
            {
                WebTreeDescriptionMetadata._metadata = new Dictionary<string, string>();
				FillMetadata(WebTreeDescriptionMetadata._metadata);
            }

            if (context.HasMetadata(WebTreeDescriptionMetadata._metadata))
                return;

            context.MarkSeen(WebTreeDescriptionMetadata._metadata);
			// Registering the item-component event args in turn registers the tree-item metadata,
			// through that class's EnsureMetadata.
			WebTreeSelectionOptionsEventArgsDescriptionMetadata.Register(context);
			WebTreeItemComponentEventArgsDescriptionMetadata.Register(context);
        }
        #endregion

        #region FillMetadata Method
        internal static void FillMetadata(Dictionary<string, string> metadata)
        {
            metadata["__qualifiedNameTS"] = "String:Tree";
			metadata["SingleBranchExpand"] = "Boolean";
			metadata["Selection"] = "ExportedType:string:TreeSelection";
			// String properties with named values come with an @names key listing those names
			// separated by semicolons; Selection, for example, has three.
			metadata["Selection@names"] = "Multiple;None;Cascade";
			metadata["Dir"] = "ExportedType:string:TreeDir";
			metadata["Dir@names"] = "Ltr;Rtl;Auto";
			metadata["Size"] = "ExportedType:string:SizableComponentSize";
			metadata["Size@names"] = "Large;Small;Medium";
			// EventRef entries pair each reference property with the client event name given after
			// the double colon, for example selectionChanged.
			metadata["SelectionChangedRef"] = "EventRef::selectionChanged";
			metadata["ItemExpandingRef"] = "EventRef::itemExpanding";
			metadata["ItemExpandedRef"] = "EventRef::itemExpanded";
			metadata["ItemCollapsingRef"] = "EventRef::itemCollapsing";
			metadata["ItemCollapsedRef"] = "EventRef::itemCollapsed";
			metadata["ActiveItemRef"] = "EventRef::activeItem";
        }
        #endregion
        #region Public

        #region Register Method (1 of 2)

        public static void Register(TypeDescriptionContext context)
        {
            WebTreeDescriptionMetadata.EnsureMetadata(context);

            context.RegisterDescriptionConstructor("WebTree", () => 
                            {return new WebTreeDescription(); } );

            context.Register("WebTree", _metadata);
        }
        #endregion Register Method (1 of 2)

        #endregion Public

    }
}
