/*
 * Builds a three-entry dictionary for the nav drawer item: the qualified name plus Disabled and
 * Active as booleans. It registers the dictionary under "WebNavDrawerItem" with a factory for new
 * WebNavDrawerItemDescription objects, creating it once and sharing it with every context it is
 * registered with.
 */
using System; using System.Collections.Generic; using Infragistics; namespace Infragistics.Win.Description { 
// [Generated]
public class WebNavDrawerItemDescriptionMetadata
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
		metadata["__qualifiedNameTS"] = @"String:NavDrawerItem";
		metadata["Disabled"] = @"Boolean";
		metadata["Active"] = @"Boolean";
	}

  public static void Register(TypeDescriptionContext context)
  {
    EnsureMetadata(context);
		// Register constructor for "WebNavDrawerItem".
		context.RegisterDescriptionConstructor("WebNavDrawerItem", () => { return new WebNavDrawerItemDescription(); }); context.Register("WebNavDrawerItem", _metadata);
  }
}
}
