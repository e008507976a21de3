/*
 * Builds the floating pane move dictionary on top of the pane drag action entries and registers it
 * under "WebMoveFloatingPaneAction" with a factory for the description. Its two locations are
 * typed as the exported WebDockManagerPoint, so marking the dictionary seen is followed by
 * registering the point metadata.
 */
using System; using System.Collections.Generic; using Infragistics; namespace Infragistics.Win.Description { 
// [Generated]
public class WebMoveFloatingPaneActionDescriptionMetadata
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
		// This call is reached only when the context did not yet report this dictionary.
		WebDockManagerPointDescriptionMetadata.Register(context);
  }

  internal static void FillMetadata(Dictionary<string, string> metadata)
  {
		// The base entries go in first so that this type's "__qualifiedNameTS" replaces the drag
		// action's value.
		WebPaneDragActionDescriptionMetadata.FillMetadata(metadata);
		metadata["__qualifiedNameTS"] = @"String:MoveFloatingPaneAction";
		metadata["ActionType"] = @"(wc:Type)ExportedType:string:PaneDragActionType";
		metadata["ActionType@names"] = @"FloatPane;MoveFloatingPane;DockPane;MoveTab";
		metadata["OldLocation"] = @"ExportedType:WebDockManagerPoint";
		metadata["NewLocation"] = @"ExportedType:WebDockManagerPoint";
	}

  public static void Register(TypeDescriptionContext context)
  {
    EnsureMetadata(context);
		// Register constructor for "WebMoveFloatingPaneAction".
		context.RegisterDescriptionConstructor("WebMoveFloatingPaneAction", () => { return new WebMoveFloatingPaneActionDescription(); }); context.Register("WebMoveFloatingPaneAction", _metadata);
  }
}
}
