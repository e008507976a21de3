/*
 * Caches the nav drawer dictionary: its qualified name, Position with its five listed names, and
 * the Open boolean. It registers the dictionary under "WebNavDrawer" with a factory for new
 * WebNavDrawerDescription objects, reusing it across contexts.
 */
using System; using System.Collections.Generic; using Infragistics; namespace Infragistics.Win.Description { 
// [Generated]
public class WebNavDrawerDescriptionMetadata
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
		metadata["__qualifiedNameTS"] = @"String:NavDrawer";
		metadata["Position"] = @"ExportedType:string:NavDrawerPosition";
		metadata["Position@names"] = @"Top;Bottom;Start;End;Relative";
		metadata["Open"] = @"Boolean";
	}

  public static void Register(TypeDescriptionContext context)
  {
    // Runs before context.Register so that the static dictionary is never null when it is passed.
    EnsureMetadata(context);
		// Register constructor for "WebNavDrawer".
		context.RegisterDescriptionConstructor("WebNavDrawer", () => { return new WebNavDrawerDescription(); }); context.Register("WebNavDrawer", _metadata);
  }
}
}
