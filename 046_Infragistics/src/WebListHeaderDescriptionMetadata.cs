/*
 * Registers a list header dictionary that holds just the qualified name, along with a factory that
 * creates WebListHeaderDescription objects under "WebListHeader". The dictionary is built on the
 * first Register call and reused afterwards. context.Register runs on every call, even when the
 * context already reports the dictionary.
 */
using System; using System.Collections.Generic; using Infragistics; namespace Infragistics.Win.Description { 
// [Generated]
public class WebListHeaderDescriptionMetadata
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
		metadata["__qualifiedNameTS"] = @"String:ListHeader";
	}

  public static void Register(TypeDescriptionContext context)
  {
    EnsureMetadata(context);
		// Register constructor for "WebListHeader".
		context.RegisterDescriptionConstructor("WebListHeader", () => { return new WebListHeaderDescription(); }); context.Register("WebListHeader", _metadata);
  }
}
}
