/*
 * Records a floating pane move as an action type string plus old and new locations, built on the
 * pane drag action base. Assigning either WebDockManagerPointDescription location calls MarkDirty
 * with its property name, and Type returns "WebMoveFloatingPaneAction".
 */
using Infragistics; using Infragistics.Portable.Runtime; using System; using System.Collections.Generic; using System.Globalization; namespace Infragistics.Win.Description {
// [Generated]
[DontHide]
[DontObfuscate]
public class WebMoveFloatingPaneActionDescription : WebPaneDragActionDescription
{
	public WebMoveFloatingPaneActionDescription() {}
	#region Properties
		/// <summary>
		/// ActionType is a string; the metadata names FloatPane, MoveFloatingPane, DockPane and
		/// MoveTab for it.
		/// </summary>
		string _actionType;
		[ClientName("actionType")]
		public string ActionType { get { return _actionType; } set { _actionType = value; MarkDirty("ActionType"); } }
		WebDockManagerPointDescription _oldLocation;
		[ClientName("oldLocation")]
		public WebDockManagerPointDescription OldLocation { get { return _oldLocation; } set { _oldLocation = value; MarkDirty("OldLocation"); } }
		WebDockManagerPointDescription _newLocation;
		[ClientName("newLocation")]
		public WebDockManagerPointDescription NewLocation { get { return _newLocation; } set { _newLocation = value; MarkDirty("NewLocation"); } }
	#endregion
	public override string Type      { get { return "WebMoveFloatingPaneAction"; } }
}
}
