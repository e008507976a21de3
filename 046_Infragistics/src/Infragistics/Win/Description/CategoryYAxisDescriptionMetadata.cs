/*
 * Builds one shared map from CategoryYAxis property names to type strings, then registers it with
 * a TypeDescriptionContext together with a factory for CategoryYAxisDescription. The module's
 * Register only forwards to the metadata class, which fills the map on first use and marks it seen
 * on each context.
 */
using System.Collections.Generic;

namespace Infragistics.Win.Description
{
	public class CategoryYAxisDescriptionMetadata
	{
		/// <summary>
		/// Shared by all contexts; filled once, then reused.
		/// </summary>
		private static Dictionary<string, string> _metadata;

		private static void EnsureMetadata(TypeDescriptionContext context)
		{
			if (_metadata == null)
			{
				_metadata = new Dictionary<string, string>() ;
				FillMetadata(_metadata);
			}

			// A context that already holds this map is not marked again.
			if (context.HasMetadata(_metadata))
				return;

			context.MarkSeen(_metadata);
		}

		[System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = false)]
		internal static void FillMetadata(Dictionary<string, string> metadata)
		{
			// Base entries are written first, so the keys below overwrite any with the same name.
			Infragistics.Win.Description.CategoryAxisBaseDescriptionMetadata.FillMetadata(metadata);
			metadata["Interval"] = "Number:double";
			metadata["ActualInterval"] = "Number:double";
			metadata["MinorInterval"] = "Number:double";
			metadata["ActualMinorInterval"] = "Number:double";
			metadata["ActualIntervalChangeRef"] = "EventRef::actualIntervalChange";
			metadata["ActualMinorIntervalChangeRef"] = "EventRef::actualMinorIntervalChange";
		}

		public static void Register (TypeDescriptionContext context)
		{
			EnsureMetadata(context);

			context.RegisterDescriptionConstructor("CategoryYAxis", () => { return new Infragistics.Win.Description.CategoryYAxisDescription(); });

			// EnsureMetadata ran first, so _metadata is non-null here.
			context.Register("CategoryYAxis", _metadata);

		}
	}

	[Infragistics.Portable.Runtime.DontObfuscate]
	public class CategoryYAxisDescriptionModule
	{
		public static void Register (TypeDescriptionContext context)
		{
			Infragistics.Win.Description.CategoryYAxisDescriptionMetadata.Register(context);
        }
    }
}
