/*
 * Registers only the toast metadata; unlike the pane and switch modules, it registers no base
 * module first.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.Win.Description
{
	[DontObfuscate]
    public class WebToastDescriptionModule
    {
        #region Public
        public static void Register(TypeDescriptionContext context)
        {



            #region Register WebToastDescriptionMetadata
            WebToastDescriptionMetadata.Register(context);
            #endregion

        }
        #endregion
    }

	
}
