/*
 * Builds the mask input dictionary from the input base entries plus its own, caches it, and
 * registers it under "WebMaskInput" with a factory for new WebMaskInputDescription objects. Unlike
 * the input metadata, it registers no event-args metadata after marking; the module's base
 * registration supplies those.
 */
using System; using System.Collections.Generic; using Infragistics; namespace Infragistics.Win.Description { 
// [Generated]
public class WebMaskInputDescriptionMetadata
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
		// Called first so that "__qualifiedNameTS" ends as "String:MaskInput" after the override
		// below.
		WebInputBaseDescriptionMetadata.FillMetadata(metadata);
		metadata["__qualifiedNameTS"] = @"String:MaskInput";
		metadata["Dir"] = @"ExportedType:string:MaskInputDir";
		metadata["Dir@names"] = @"Ltr;Rtl;Auto";
		metadata["Invalid"] = @"Boolean";
		metadata["ValueMode"] = @"ExportedType:string:MaskInputValueMode";
		metadata["ValueMode@names"] = @"Raw;WithFormatting";
		metadata["Value"] = @"String";
		metadata["Mask"] = @"String";
		metadata["Prompt"] = @"String";
	}

  public static void Register(TypeDescriptionContext context)
  {
    EnsureMetadata(context);
		// Register constructor for "WebMaskInput".
		context.RegisterDescriptionConstructor("WebMaskInput", () => { return new WebMaskInputDescription(); }); context.Register("WebMaskInput", _metadata);
  }
}
}
