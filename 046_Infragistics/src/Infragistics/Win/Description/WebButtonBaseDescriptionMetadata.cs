using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using Infragistics.Portable.Runtime;
#if !SILVERLIGHT
using System.Windows.Forms;
#else
using System.Windows.Controls;
#endif

namespace Infragistics.Win.Description
{
	public class WebButtonBaseDescriptionMetadata
	{
		#region Metadata

        private static Dictionary<string, string> _metadata = null;

		private static void EnsureMetadata(TypeDescriptionContext context)
		{
			// Check to see if we need to create the metadata
			if (_metadata == null)
			{
                _metadata = new Dictionary<string, string>();
                WebButtonBaseDescriptionMetadata.FillMetadata(_metadata);
			}

			// Check to see if it is already registered with the given context
			if (context.HasMetadata(_metadata))
			{
				return;
			}

			//Track that we have already visited this metadata. This prevents loops where metadata
			//references and is referenced by related metadata from causing a stack overflow
			context.MarkSeen(_metadata);

			//Create all related metadata.
            VoidEventArgsDescriptionMetadata.Register(context);
        }

		#endregion // Metadata

		#region Register

		#region FillMetadata
        
        internal static void FillMetadata(Dictionary<string, string> metadata)
		{
			// Metadata for class WebButtonBaseDescription.
			metadata["__qualifiedNameTS"] = "String:ButtonBase";
			metadata["DisplayType"] = "(wc:Type)ExportedType:string:ButtonBaseType";
			metadata["DisplayType@names"] = "Button;Reset;Submit";
			metadata["Href"] = "String";
			metadata["Download"] = "String";
			metadata["Target"] = "ExportedType:string:ButtonBaseTarget";
			metadata["Target@names"] = "_blank;_parent;_self;_top";
			metadata["Rel"] = "String";
			metadata["Disabled"] = "Boolean";
			metadata["AriaLabel"] = "String";
			metadata["Size"] = "ExportedType:string:SizableComponentSize";
			metadata["Size@names"] = "Large;Small;Medium";
			metadata["ClickedRef"] = "EventRef::clicked";
			metadata["FocusRef"] = "EventRef::focus";
			metadata["BlurRef"] = "EventRef::blur";
        }
		#endregion // FillMetadata

        #region Register

        public static void Register(TypeDescriptionContext context)
        {
            // Ensure the appropriate metadata
            WebButtonBaseDescriptionMetadata.EnsureMetadata(context);

            // Register the metadata with the given context
            context.Register("WebButtonBase", _metadata);
        }

        #endregion // Register

        #endregion // Register
    }
}
