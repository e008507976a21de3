/*
 * Builds the WebInput property-to-type dictionary by starting from the input base entries and
 * layering the input's own entries on top. It then registers the dictionary along with a
 * constructor that yields a new WebInputDescription. The cached dictionary is filled once and
 * shared across contexts.
 */
using System; using System.Collections.Generic; using Infragistics; namespace Infragistics.Win.Description { 
// [Generated]
public class WebInputDescriptionMetadata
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
		// Only the value-changed event args are registered here; the void event args come from the
		// base metadata when the module registers the base first.
		WebComponentValueChangedEventArgsDescriptionMetadata.Register(context);
  }

  internal static void FillMetadata(Dictionary<string, string> metadata)
  {
		// The base entries go in first so the later assignments win: "__qualifiedNameTS" ends as
		// "String:Input", not "String:InputBase".
		WebInputBaseDescriptionMetadata.FillMetadata(metadata);
		metadata["__qualifiedNameTS"] = @"String:Input";
		metadata["Value"] = @"String";
		metadata["Dir"] = @"ExportedType:string:InputDir";
		metadata["Dir@names"] = @"Ltr;Rtl;Auto";
		metadata["DisplayType"] = @"(wc:Type)ExportedType:string:InputType";
		metadata["DisplayType@names"] = @"Number;Email;Password;Search;Tel;Text;Url";
		metadata["Inputmode"] = @"ExportedType:string:InputInputmode";
		metadata["Inputmode@names"] = @"None;Email;Search;Tel;Url;Txt;Decimal;Numeric";
		metadata["Pattern"] = @"String";
		metadata["Invalid"] = @"Boolean";
		metadata["Minlength"] = @"Number:double";
		metadata["Maxlength"] = @"Number:double";
		metadata["Min"] = @"String";
		metadata["Max"] = @"String";
		metadata["Step"] = @"Number:double";
		metadata["Autofocus"] = @"Boolean";
		metadata["Autocomplete"] = @"String";
		metadata["ChangeRef"] = @"EventRef::change";
	}

  public static void Register(TypeDescriptionContext context)
  {
    EnsureMetadata(context);
		// Register constructor for "WebInput".
		context.RegisterDescriptionConstructor("WebInput", () => { return new WebInputDescription(); }); context.Register("WebInput", _metadata);
  }
}
}
