/*
 * Builds, once per process, the map from WebCheckboxBase property names to the type names of their
 * values. It then registers that map with a TypeDescriptionContext, together with a constructor
 * for WebCheckboxBaseDescription. Register must run before the context can use the name; the
 * module class only forwards to it.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Win.Description
{
	public class WebCheckboxBaseDescriptionMetadata
	{
		/// <summary>
		/// Shared by all contexts; it is filled on first use and never rebuilt.
		/// </summary>
		private static Dictionary<string, string> _metadata;

		private static void EnsureMetadata(TypeDescriptionContext context)
		{
			if (_metadata == null)
			{
				_metadata = new Dictionary<string, string>();
				FillMetadata(_metadata);
			}

			// A context marks each map it visits, so maps that refer to each other stop.
			if (context.HasMetadata(_metadata))
				return;

			context.MarkSeen(_metadata);
		}

		/// <summary>
		/// Writes with the indexer, so a key already in the given map is overwritten rather than
		/// duplicated.
		/// </summary>
		internal static void FillMetadata(Dictionary<string, string> metadata)
		{
			// Metadata for class WebCheckboxBaseDescription.
			metadata["Name"] = "String";
			metadata["Value"] = "String";
			metadata["Disabled"] = "Boolean";
			metadata["Checked"] = "Boolean";
			metadata["Required"] = "Boolean";
			metadata["Invalid"] = "Boolean";
			metadata["LabelPosition"] = "String";
			metadata["AriaLabelledby"] = "String";
			metadata["ChangeRef"] = "EventRef::change";
			metadata["FocusRef"] = "EventRef::focus";
			metadata["BlurRef"] = "EventRef::blur";
		}

		public static void Register(TypeDescriptionContext context)
		{
			EnsureMetadata(context);
			// The lambda makes a fresh description every time the context invokes it.
			context.RegisterDescriptionConstructor("WebCheckboxBase", () => { return new WebCheckboxBaseDescription(); });
			context.Register("WebCheckboxBase", _metadata);
		}
	}

	public class WebCheckboxBaseDescriptionModule
	{
		public static void Register(TypeDescriptionContext context)
		{
			WebCheckboxBaseDescriptionMetadata.Register(context);
		}
	}
}
