using System;
using System.Collections.Generic;
using System.ComponentModel;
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
	public class WebCardHeaderDescriptionMetadata
	{
		#region Metadata

		private static Dictionary<string, string> _metadata = null;

		private static void EnsureMetadata(TypeDescriptionContext context)
		{
			// Check to see if we need to create the metadata
			if (_metadata == null)
			{
				_metadata = new Dictionary<string, string>();
				WebCardHeaderDescriptionMetadata.FillMetadata(_metadata);
			}

			// Check to see if it is already registered with the given context
			if (context.HasMetadata(_metadata))
			{
				return;
			}

			//Track that we have already visited this metadata. This prevents loops where metadata
			//references and is referenced by related metadata from causing a stack overflow
			context.MarkSeen(_metadata);
		}

		#endregion // Metadata

		#region Register

		#region FillMetadata

		internal static void FillMetadata(Dictionary<string, string> metadata)
		{
			// Metadata for class WebCardHeaderDescription.
			metadata["__qualifiedNameTS"] = "String:CardHeader";
		}
		#endregion // FillMetadata

		#region Register

		public static void Register(TypeDescriptionContext context)
		{
			// Ensure the appropriate metadata
			WebCardHeaderDescriptionMetadata.EnsureMetadata(context);

			// Register the constructor
			context.RegisterDescriptionConstructor("WebCardHeader", delegate ()
			{
				return new WebCardHeaderDescription();
			});

			// Register the metadata
			context.Register("WebCardHeader", _metadata);
		}

		#endregion // Register

		#endregion // Register
	}
}
