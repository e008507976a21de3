/*
 * Gives a rating symbol a description type that carries no properties of its own and registers it
 * with a TypeDescriptionContext. The metadata class fills a one-entry dictionary once, shares it
 * across contexts, and registers it together with a factory under "WebRatingSymbol". Unlike the
 * rating metadata, EnsureMetadata here registers no other metadata.
 */
using System;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Utility;
using System.Collections.Generic;
using Infragistics.Controls;
namespace Infragistics.Win.Description {
	[DontHide, DontObfuscate]
	public class WebRatingSymbolDescription : Description
	{
		#region Properties
		public virtual string Type
		{
			get
			{
	            return "WebRatingSymbol";
			}
		}

		#endregion

	}

	public class WebRatingSymbolDescriptionMetadata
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
		}

		internal static void FillMetadata(Dictionary<string, string> metadata)
		{
			metadata["__qualifiedNameTS"] = "String:RatingSymbol";
		}

		public static void Register(TypeDescriptionContext context)
		{
			WebRatingSymbolDescriptionMetadata.EnsureMetadata(context);

			// The name here has to match the Type property of WebRatingSymbolDescription so that
			// the factory and the metadata are filed under one key.
			context.RegisterDescriptionConstructor("WebRatingSymbol", () => { return new WebRatingSymbolDescription(); } );
			context.Register("WebRatingSymbol", _metadata);
		}
	}

	[DontObfuscate]
	public class WebRatingSymbolDescriptionModule
	{
		public static void Register(TypeDescriptionContext context)
		{
			WebRatingSymbolDescriptionMetadata.Register(context);
		}
	}
}
