/*
 * Builds the linear progress dictionary from the progress base entries plus Striped and LabelAlign
 * and caches it statically. It then registers the dictionary under "WebLinearProgress" with a
 * factory for new WebLinearProgressDescription objects.
 */
using System; using System.Collections.Generic; using Infragistics; namespace Infragistics.Win.Description { 
// [Generated]
public class WebLinearProgressDescriptionMetadata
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
		// The base entries go in first so that the later "__qualifiedNameTS" assignment replaces
		// the base's value.
		WebProgressBaseDescriptionMetadata.FillMetadata(metadata);
		metadata["__qualifiedNameTS"] = @"String:LinearProgress";
		metadata["Striped"] = @"Boolean";
		metadata["LabelAlign"] = @"ExportedType:string:LinearProgressLabelAlign";
		// LabelAlign@names lists six semicolon-separated names for the string-typed LabelAlign
		// property.
		metadata["LabelAlign@names"] = @"Top;TopStart;TopEnd;Bottom;BottomStart;BottomEnd";
	}

  public static void Register(TypeDescriptionContext context)
  {
    EnsureMetadata(context);
		// Register constructor for "WebLinearProgress".
		context.RegisterDescriptionConstructor("WebLinearProgress", () => { return new WebLinearProgressDescription(); }); context.Register("WebLinearProgress", _metadata);
  }
}
}
