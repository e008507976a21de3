using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.Portable.Components.Services;
using Infragistics.Portable.Components.Services.Host;
using Infragistics.Portable.Components.Services.Initialization;
using Infragistics.Portable.Components.Services.Runtime;
using Infragistics.Portable.Runtime;
using Infragistics.Win.Description;
using Infragistics.Win.Provider;
#if !SILVERLIGHT
using System.Windows.Forms;
#else
using System.Windows.Controls;
#endif

namespace Infragistics.Win.Description
{
	[DontObfuscateAttribute]
	public class WebButtonDescriptionModule
	{
        #region Register

        public static void Register(TypeDescriptionContext context)
        {
            // Register the metadata
            WebButtonBaseDescriptionModule.Register(context);
            WebButtonDescriptionMetadata.Register(context);
        }

        #endregion // Register
    }
}
