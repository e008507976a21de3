/*
 * Registers the checkbox-base module before the switch metadata, so the context holds the base
 * description types before the switch type that extends them.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.Win.Description
{
	[DontObfuscate]
    public class WebSwitchDescriptionModule
    {
        #region Public
        public static void Register(TypeDescriptionContext context)
        {

			WebCheckboxBaseDescriptionModule.Register(context);


            #region Register WebSwitchDescriptionMetadata
            WebSwitchDescriptionMetadata.Register(context);
            #endregion

        }
        #endregion
    }

	
}
