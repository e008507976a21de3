using System.Web.UI;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Unique identifier value for each css role.
	/// </summary>
	/// <remarks>
	/// The role values are guaranteed to be sequential and may be used as index
	/// values into shared collections.
	/// </remarks>
	public enum WebDataTreeRoles
	{
		/// <summary>
		/// The container identified by the treeContainerId token.
		/// </summary>
		Control,

		/// <summary>
		/// The container identified by the treeContainerId token when the tree has the input focus.
		/// </summary>
		ControlActive,

		/// <summary>
		/// The container identified by the treeContainerId token when the tree is disabled.
		/// </summary>
		ControlDisabled,

		/// <summary>
		/// The element marked with a data-igtagname token of dataLoadingContainer.
		/// </summary>
		DataLoadingContainer,

		/// <summary>
		/// The element marked with a data-igtagname token of dataLoadingMessage.
		/// </summary>
		DataLoadingMessage,

		/// <summary>
		/// The element marked with a data-igtagname token of nodeGroup.
		/// </summary>
		NodeGroup,

		/// <summary>
		/// The element marked with a data-igtagname token of nodeHolder.
		/// </summary>
		NodeHolder,

		/// <summary>
		/// The element marked with a data-igtagname token of nodeImage.
		/// </summary>
		NodeImage,

		/// <summary>
		/// The element marked with a data-igtagname token of node.
		/// </summary>
		Node,

		/// <summary>
		/// The element marked with a data-igtagname token of rootNode.
		/// </summary>
		NodeRoot,

		/// <summary>
		/// The element marked with a data-igtagname token of parentNode.
		/// </summary>
		NodeParent,

		/// <summary>
		/// The element marked with a data-igtagname token of nodeSelected.
		/// </summary>
		NodeSelected,

		/// <summary>
		/// The element marked with a data-igtagname token of nodeActive.
		/// </summary>
		NodeActive,

		/// <summary>
		/// The element marked with a data-igtagname token of nodeHover.
		/// </summary>
		NodeHover,

		/// <summary>
		/// The element marked with a data-igtagname token of nodeDisabled.
		/// </summary>
		NodeDisabled,

		/// <summary>
		/// The element marked with a data-igtagname token of internalNodeEditor.
		/// </summary>
		InternalNodeEditor,

		/// <summary>
		/// The element corresponding to the builtin ig_dragDropCue drag tracker markup.
		/// </summary>
		/// <remarks>
		/// If a drag operation is canceled, the markup may be hidden or removed and therefore is not guaranteed to be persistent.
		/// </remarks>
		DragMarkup,

		/// <summary>
		/// An inline element that is mained in the markup to indicate the possibility of a drop.
		/// </summary>
		DropIndicator,

		/// <summary>
		/// The element marked with a data-igtagname token of dropTarget.
		/// </summary>
		DropTarget,

		/// <summary>
		/// The element marked with a data-igtagname token of dropInsertLine.
		/// </summary>
		DropInsertLine,

		/// <summary>
		/// The element marked with a data-igtagname token of nodeGroupDragDrop.
		/// </summary>
		NodeGroupDragDrop,

		/// <summary>
		/// The element marked with a data-igtagname token of nodeHolderDragDrop.
		/// </summary>
		NodeHolderDragDrop,

		/// <summary>
		/// The number of roles.
		/// </summary>
		Count,
	}
}
