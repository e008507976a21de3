/*
 * Registers metadata for the snackbar description, whose class lives in WebSnackbarDescription.cs,
 * with a TypeDescriptionContext. A static dictionary that maps the snackbar's five properties to
 * type tags is built once. On the first visit per context it is marked as seen and the void
 * event-args metadata is registered. The dictionary is then registered with a factory under
 * "WebSnackbar".
 */
using System;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Utility;
using System.Collections.Generic;
using Infragistics.Controls;
namespace Infragistics.Win.Description {
	public class WebSnackbarDescriptionMetadata
	{
		static Dictionary<string, string> _metadata;

		static void EnsureMetadata(TypeDescriptionContext context)
		{
			if (_metadata == null)
			{
				_metadata = new Dictionary<string, string>();
				FillMetadata(_metadata);
			}

			if (context.HasMetadata(_metadata))
				return;

			context.MarkSeen(_metadata);
			// This is the only dependency registered here. It happens after MarkSeen and only when
			// the context had not yet seen this dictionary.
			VoidEventArgsDescriptionMetadata.Register(context);
		}

		internal static void FillMetadata(Dictionary<string, string> metadata)
		{
			metadata["__qualifiedNameTS"] = "String:Snackbar";
			metadata["Open"] = "Boolean";
			metadata["DisplayTime"] = "Number:double";
			metadata["KeepOpen"] = "Boolean";
			metadata["ActionText"] = "String";
			metadata["ActionRef"] = "EventRef::action";
		}

		public static void Register(TypeDescriptionContext context)
		{
			WebSnackbarDescriptionMetadata.EnsureMetadata(context);

			context.RegisterDescriptionConstructor("WebSnackbar", () => { return new WebSnackbarDescription(); } );
			context.Register("WebSnackbar", _metadata);
		}
	}

	[DontObfuscate]
	public class WebSnackbarDescriptionModule
	{
		public static void Register(TypeDescriptionContext context)
		{
			WebSnackbarDescriptionMetadata.Register(context);
		}
	}
}
