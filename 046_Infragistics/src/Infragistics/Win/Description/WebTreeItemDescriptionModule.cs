/*
 * Holds two modules. One registers only the tree-item metadata; the other registers the tree-item
 * module and then the tree metadata. The item module runs first so that the tree-item description
 * types are in the context before the tree. The tree metadata also reaches the tree-item types
 * through its own event-argument registrations.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.Win.Description
{
	[DontObfuscate]
    public class WebTreeItemDescriptionModule
    {
        #region Public
        public static void Register(TypeDescriptionContext context)
        {



            #region Register WebTreeItemDescriptionMetadata
            WebTreeItemDescriptionMetadata.Register(context);
            #endregion

        }
        #endregion
    }

	

	[DontObfuscate]
    public class WebTreeDescriptionModule
    {
        #region Public
        public static void Register(TypeDescriptionContext context)
        {

			WebTreeItemDescriptionModule.Register(context);
			WebTreeItemDescriptionModule.Register(context);
			WebTreeItemDescriptionModule.Register(context);
			WebTreeItemDescriptionModule.Register(context);
			WebTreeItemDescriptionModule.Register(context);


            #region Register WebTreeDescriptionMetadata
            WebTreeDescriptionMetadata.Register(context);
            #endregion

        }
        #endregion
    }

	
}
