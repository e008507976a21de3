/*
 * Caches a three-entry dictionary for the list (its qualified name, Size and the Size@names list).
 * It registers the dictionary under "WebList" together with a factory that creates a new
 * WebListDescription on each call.
 */
using System; using System.Collections.Generic; using Infragistics; namespace Infragistics.Win.Description { 
// [Generated]
public class WebListDescriptionMetadata
{
  private static Dictionary<string, string> _metadata;
  private static void EnsureMetadata(TypeDescriptionContext context)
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
		metadata["__qualifiedNameTS"] = @"String:List";
		// Uses the same SizableComponentSize typing and names as the input base's Size entry.
		metadata["Size"] = @"ExportedType:string:SizableComponentSize";
		metadata["Size@names"] = @"Large;Small;Medium";
	}

  public static void Register(TypeDescriptionContext context)
  {
    EnsureMetadata(context);
		// Register constructor for "WebList".
		context.RegisterDescriptionConstructor("WebList", () => { return new WebListDescription(); }); context.Register("WebList", _metadata);
  }
}
}
