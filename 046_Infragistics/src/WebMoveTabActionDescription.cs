/*
 * Records a tab move on top of the pane drag action base as an action type plus old and new
 * indexes. The indexes are doubles, so tab position 2 is held as 2.0. Every setter calls MarkDirty
 * with its property name, and Type returns "WebMoveTabAction".
 */
using Infragistics; using Infragistics.Portable.Runtime; using System; using System.Collections.Generic; using System.Globalization; namespace Infragistics.Win.Description {
// [Generated]
[DontHide]
[DontObfuscate]
public class WebMoveTabActionDescription : WebPaneDragActionDescription
{
	public WebMoveTabActionDescription() {}
	#region Properties
		string _actionType;
		[ClientName("actionType")]
		public string ActionType { get { return _actionType; } set { _actionType = value; MarkDirty("ActionType"); } }
		double _oldIndex;
		[ClientName("oldIndex")]
		public double OldIndex { get { return _oldIndex; } set { _oldIndex = value; MarkDirty("OldIndex"); } }
		double _newIndex;
		[ClientName("newIndex")]
		public double NewIndex { get { return _newIndex; } set { _newIndex = value; MarkDirty("NewIndex"); } }
	#endregion
	public override string Type      { get { return "WebMoveTabAction"; } }
}
}
