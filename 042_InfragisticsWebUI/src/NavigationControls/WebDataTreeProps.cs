using System.Runtime;
using System.Web.UI;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Defines the type of properties contained by the WebDataTree class.
	/// </summary>
	public enum WebDataTreeProps
	{
		/// <summary>
		/// Specifies the url path that to the indicator image used to identify a collapsed node
		/// </summary>
		CollapsedIndicatorImageUrl = 1, 

		/// <summary>
		/// Specifies the text to be displayed as the data loading message. A timer element is a static member 
		/// of the messages. At the {0} location provide the place holder for the timer in minutes. At the {1} 
		/// location provide the place holder for the timer value in seconds if a timer is user.
		/// </summary>
		DataLoadingMessage = 2, 

		/// <summary>
		/// Specifies whether node data will be loaded asynchronously if the node contains a marker node with 
		/// deferred loading
		/// </summary>
		EnableAjax = 3, 

		/// <summary>
		/// Specifies whether connection lines are drawn for tree nodes
		/// </summary>
		EnableConnectorLines = 4, 

		/// <summary>
		/// Specifies whether the tree is enabled
		/// </summary>
		Enabled = 5, 

		/// <summary>
		/// Specifies whether images are displayed to visually to indicate the collapsed or expanded state of 
		/// nodes
		/// </summary>
		EnableExpandImages = 6, 

		/// <summary>
		/// Specifies whether child nodes are expanded when a node element is clicked.
		/// </summary>
		EnableExpandOnClick = 7, 

		/// <summary>
		/// Specifies the url path that to the indicator image used to identify an expanded node
		/// </summary>
		ExpandedIndicatorImageUrl = 8, 

		/// <summary>
		/// Specifies the text to be displayed as the message in the node data content when initial data is not
		/// loaded. When this value is null, the default message configured by localizable resources is used. To
		/// disable the node data message display, specify WebTree.NO_NODE_DATA_MESSAGE as the value of this
		/// setting.
		/// </summary>
		NodeDataMessage = 9, 

		/// <summary>
		/// Specifies whether the tree will automatically insert nodes dropped on other nodes if the target node
		/// will not accept a child node.
		/// </summary>
		EnableDropInsertion = 10, 

		/// <summary>
		/// Specifies whether all drag and drop operations are disabled, or when they are enabled, whether they
		/// are restricted to within the tree or allowed between other trees.
		/// </summary>
		DragDropMode = 11, 

		/// <summary>
		/// Specifies the behavior that occurs when a node element is clicked.
		/// </summary>
		NodeSelectionType = 12, 

		/// <summary>
		/// Speficies whether node text is wrapped with node content.
		/// </summary>
		EnableWordWrapping = 13, 

		/// <summary>
		/// Specifies the address of the active node.
		/// </summary>
		ActiveNodeAddress = 14, 

		/// <summary>
		/// Specifies the css class to apply to the data loading message element.
		/// </summary>
		DataLoadingMessageCssClass = 15, 

		/// <summary>
		/// Specifies when active state decorations are applied to the hovered node.
		/// </summary>
		EnableHotTracking = 16, 

		/// <summary>
		/// Specifies which animation easing function to use when purely CSS3 animation is not supported
		/// </summary>
		AnimationEquationType = 17, 

		/// <summary>
		/// Specifies how long the animation should take
		/// </summary>
		AnimationDuration = 18,

		/// <summary>
		/// Gets whether the control currently has the input focus.
		/// </summary>
		ControlFocused = 19,

		/// <summary>
		/// Specifies whether checking a node will also check the node's children or parent node where appropriate.
		/// </summary>
		EnableAutoChecking = 20,

		/// <summary>
		/// Specifies whether client rendering is enabled when data is loaded after the initial control state rendering.
		/// </summary>
		/// <remarks>
		/// If this option is disabled, then node data will always be loaded synchronously, if at all.
		/// </remarks>
		EnableClientRendering = 21,

		/// <summary>
		/// Specifies whether the expand of child node branches should be automatically collapsed when the parent is expanded.
		/// </summary>
		EnableSingleBranchExpand = 22,

		/// <summary>
		/// Specifies the value of the single branch expand level.
		/// </summary>
		SingleBranchExpandLevel = 23,

		/// <summary>
		/// Signals to the client that state should be calculated so that any
		/// changes may be determined.
		/// </summary>
		IsClientStateDirty = 24,

		/// <summary>
		/// The number of property slots.
		/// </summary>
		Count = 25,
	}
}
