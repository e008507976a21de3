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
	public class WebCheckboxDescriptionMetadata
	{
		#region Metadata

		private static Dictionary<string, string> _metadata = null;

		private static void EnsureMetadata(TypeDescriptionContext context)
		{
			// Check to see if we need to create the metadata
			if (_metadata == null)
			{
				_metadata = new Dictionary<string, string>();
				WebCheckboxDescriptionMetadata.FillMetadata(_metadata);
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
			// Metadata for class WebCheckboxDescription.
			WebCheckboxBaseDescriptionMetadata.FillMetadata(metadata);
			metadata["__qualifiedNameTS"] = "String:Checkbox";
			metadata["Indeterminate"] = "Boolean";
		}
		#endregion // FillMetadata

		#region Register

		public static void Register(TypeDescriptionContext context)
		{
			// Ensure the appropriate metadata
			WebCheckboxDescriptionMetadata.EnsureMetadata(context);

			// Register the constructor
			context.RegisterDescriptionConstructor("WebCheckbox", delegate ()
			{
				return new WebCheckboxDescription();
			});

			// Register the metadata
			context.Register("WebCheckbox", _metadata);
		}

		#endregion // Register

		#endregion // Register
	}
}
