/*
 * Gives a ripple effect a property-less description type and registers it with a
 * TypeDescriptionContext. WebRippleDescriptionMetadata fills a static dictionary with one entry on
 * first use and registers it with a factory under "WebRipple". The module class only forwards the
 * call.
 */
using System;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Utility;
using System.Collections.Generic;
using Infragistics.Controls;
namespace Infragistics.Win.Description {
	[DontHide, DontObfuscate]
	public class WebRippleDescription : Description
	{
		#region Properties
		public virtual string Type
		{
			get
			{
	            return "WebRipple";
			}
		}

		#endregion

	}

	public class WebRippleDescriptionMetadata
	{
		static Dictionary<string, string> _metadata;

		static void EnsureMetadata(TypeDescriptionContext context)
		{
			if (_metadata == null)
			{
				_metadata = new Dictionary<string, string>();
				FillMetadata(_metadata);
			}

			// The early return only skips MarkSeen. Register still calls
			// RegisterDescriptionConstructor and Register for "WebRipple" on every call.
			if (context.HasMetadata(_metadata))
				return;

			context.MarkSeen(_metadata);
		}

		internal static void FillMetadata(Dictionary<string, string> metadata)
		{
			metadata["__qualifiedNameTS"] = "String:Ripple";
		}

		public static void Register(TypeDescriptionContext context)
		{
			WebRippleDescriptionMetadata.EnsureMetadata(context);

			context.RegisterDescriptionConstructor("WebRipple", () => { return new WebRippleDescription(); } );
			context.Register("WebRipple", _metadata);
		}
	}

	[DontObfuscate]
	public class WebRippleDescriptionModule
	{
		public static void Register(TypeDescriptionContext context)
		{
			WebRippleDescriptionMetadata.Register(context);
		}
	}
}
