/*
 * Registers the dock-manager pane module first and then the split-pane metadata, so the base pane
 * types are in the context before the split pane that derives from them.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.Win.Description
{
	[DontObfuscate]
    public class WebSplitPaneDescriptionModule
    {
        #region Public
        public static void Register(TypeDescriptionContext context)
        {

			WebDockManagerPaneDescriptionModule.Register(context);


            #region Register WebSplitPaneDescriptionMetadata
            WebSplitPaneDescriptionMetadata.Register(context);
            #endregion

        }
        #endregion
    }

	
}
