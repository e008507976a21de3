/*
 * Builds the tab move dictionary from the pane drag action entries plus ActionType and two
 * double-typed indexes. It then registers the dictionary under "WebMoveTabAction" with a factory
 * for new WebMoveTabActionDescription objects. Marking the dictionary seen registers no further
 * metadata.
 */
using System; using System.Collections.Generic; using Infragistics; namespace Infragistics.Win.Description { 
// [Generated]
public class WebMoveTabActionDescriptionMetadata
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
		// The base entries go in first, so the qualified name set next replaces the drag action
		// base's value.
		WebPaneDragActionDescriptionMetadata.FillMetadata(metadata);
		metadata["__qualifiedNameTS"] = @"String:MoveTabAction";
		metadata["ActionType"] = @"(wc:Type)ExportedType:string:PaneDragActionType";
		metadata["ActionType@names"] = @"FloatPane;MoveFloatingPane;DockPane;MoveTab";
		metadata["OldIndex"] = @"Number:double";
		metadata["NewIndex"] = @"Number:double";
	}

  public static void Register(TypeDescriptionContext context)
  {
    EnsureMetadata(context);
		// Register constructor for "WebMoveTabAction".
		context.RegisterDescriptionConstructor("WebMoveTabAction", () => { return new WebMoveTabActionDescription(); }); context.Register("WebMoveTabAction", _metadata);
  }
}
}
