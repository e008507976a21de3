/*
 * Builds one shared dictionary mapping the input base's property names to type strings and hands
 * it to a TypeDescriptionContext under "WebInputBase". Register fills the dictionary on first use,
 * marks it in the context, registers the two event-args metadata types, and then calls
 * context.Register on every call.
 */
using System; using System.Collections.Generic; using Infragistics; namespace Infragistics.Win.Description { 
// [Generated]
public class WebInputBaseDescriptionMetadata
{
  private static Dictionary<string, string> _metadata;
  private static void EnsureMetadata(TypeDescriptionContext context)
  {
		if (_metadata == null)
		{
		  _metadata = new Dictionary<string, string>();
		  FillMetadata(_metadata);
		}

		// A context that already reports this dictionary stops here, so MarkSeen and the two
		// event-args registrations below are skipped for it.
		if (context.HasMetadata(_metadata))
      return;

		context.MarkSeen(_metadata);
		WebComponentValueChangedEventArgsDescriptionMetadata.Register(context);
		VoidEventArgsDescriptionMetadata.Register(context);
  }

  internal static void FillMetadata(Dictionary<string, string> metadata)
  {
		metadata["__qualifiedNameTS"] = @"String:InputBase";
		metadata["Name"] = @"String";
		metadata["Outlined"] = @"Boolean";
		metadata["Required"] = @"Boolean";
		metadata["Disabled"] = @"Boolean";
		metadata["Readonly"] = @"Boolean";
		metadata["Placeholder"] = @"String";
		metadata["Label"] = @"String";
		metadata["Size"] = @"ExportedType:string:SizableComponentSize";
		metadata["Size@names"] = @"Large;Small;Medium";
		metadata["InputOcurredRef"] = @"EventRef::inputOcurred";
		metadata["FocusRef"] = @"EventRef::focus";
		metadata["BlurRef"] = @"EventRef::blur";
	}

  public static void Register(TypeDescriptionContext context)
  {
    EnsureMetadata(context);
		// No constructor is registered for "WebInputBase", since its description class is
		// abstract.
		context.Register("WebInputBase", _metadata);
  }
}
}
