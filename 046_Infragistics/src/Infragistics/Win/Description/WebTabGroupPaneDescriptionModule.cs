/*
 * Registers the dock-manager pane module first and then the tab-group pane metadata, so the pane
 * base types reach the context before the tab-group type.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.Win.Description
{
	[DontObfuscate]
    public class WebTabGroupPaneDescriptionModule
    {
        #region Public
        public static void Register(TypeDescriptionContext context)
        {

			WebDockManagerPaneDescriptionModule.Register(context);


            #region Register WebTabGroupPaneDescriptionMetadata
            WebTabGroupPaneDescriptionMetadata.Register(context);
            #endregion

        }
        #endregion
    }

	
}
