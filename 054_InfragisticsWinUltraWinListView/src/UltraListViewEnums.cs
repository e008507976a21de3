using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinListView
{
    #region Enum Interface Members

    #region UltraListViewEventIds

    /// <summary>
    /// Publicly exposed event IDs for the UltraListView.
    /// </summary>
    public enum UltraListViewEventIds
    {
		/// <summary>
		/// When the mouse comes into the bounds of a new UI element.
		/// </summary>
		MouseEnterElement,

		/// <summary>
		/// When the mouse leaves the bounds of an existing UI element.
		/// </summary>
		MouseLeaveElement,
		
		/// <summary>
		/// When the <b>Activated</b> property of an item changes from False to True.
		/// </summary>
		ItemActivated,
		
		/// <summary>
		/// When the <b>Activated</b> property of an item changes from False to True.
		/// </summary>
		ItemActivating,
		
		/// <summary>
		/// When the selection in the UltraListView control is about to change.
		/// </summary>
		ItemSelectionChanging,
		
		/// <summary>
		/// When the selection in the UltraListView control has changed.
		/// </summary>
		ItemSelectionChanged,
		
		/// <summary>
		/// When the user double-clicks on an list item.
		/// </summary>
		ItemDoubleClick,
		
		/// <summary>
		/// When an item has entered edit mode.
		/// </summary>
		ItemEnteredEditMode,
		
		/// <summary>
		/// When an item is about to enter edit mode.
		/// </summary>
		ItemEnteringEditMode,
		
		/// <summary>
		/// When a item has exited edit mode.
		/// </summary>
		ItemExitedEditMode,
		
		/// <summary>
		/// When an item is about to exit edit mode.
		/// </summary>
		ItemExitingEditMode,
		
		/// <summary>
		/// When the <b>CheckState</b> property of a Item changes.
		/// </summary>
		ItemCheckStateChanged,
		
		/// <summary>
		/// When the <b>CheckState</b> property of a Item changes.
		/// </summary>
		ItemCheckStateChanging,
		
		/// <summary>
		/// When the tooltip for a row is about to be displayed.
		/// </summary>
 		ToolTipDisplaying,
 
		/// <summary>
		/// The View Style has been altered.
		/// </summary>
		ViewChanged,

		/// <summary>
		/// A Column is in the process of moving
		/// </summary>
		ColumnMoving,

		/// <summary>
		/// A Column has moved
		/// </summary>
		ColumnMoved,

		/// <summary>
		/// A column is in the process of resizing.
		/// </summary>
		ColumnResizing,

		/// <summary>
		/// A column as been resized.
		/// </summary>
		ColumnResized,

		/// <summary>
		/// An error occurred while editing.
		/// </summary>
		EditError,

		/// <summary>
		/// A column is about to sort.
		/// </summary>
		ColumnSorting,

		/// <summary>
		/// A column has sorted.
		/// </summary>
		ColumnSorted,

		/// <summary>
		/// A gesture is being recognized.
		/// </summary>
		GestureQueryStatus,

		/// <summary>
		/// A gesture has started.
		/// </summary>
		GestureStarting,

		/// <summary>
		/// A pan gesture.
		/// </summary>
		PanGesture,

		/// <summary>
		/// A zoom gesture.
		/// </summary>
		ZoomGesture,

		/// <summary>
		/// A rotate gesture.
		/// </summary>
		RotateGesture,

		/// <summary>
		/// A press and tap gesture.
		/// </summary>
		PressAndTapGesture,

		/// <summary>
		/// A Two finger tap gesture.
		/// </summary>
		TwoFingerTapGesture,

		/// <summary>
		/// A press and hold gesture.
		/// </summary>
		PressAndHoldGesture,

		/// <summary>
		/// A gesture has finished.
		/// </summary>
		GestureCompleted,
		
		/// <summary>
		/// Returns the last event ID
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        LastEventId = GestureCompleted
    }

    #endregion // UltraListViewEventIds

	#region UltraListViewStates

	/// <summary>
	/// Flag enum for Ultra List View states.
	/// </summary>
	[Flags]
	public enum UltraListViewStates : long 
	{
		/// <summary>
		/// Nothing
		/// </summary>
		None								= 0,
		
		/// <summary>
		/// Something is in edit mode
		/// </summary>		
		ItemInEditMode						= 1,

		/// <summary>
		/// An item is active.
		/// </summary>		
		ItemActive							= 2,

		/// <summary>
		/// Items show Checkboxes.
		/// </summary>		
		HasCheckboxes						= 4,

		/// <summary>
		/// Supports selecting items by pressing on an item.
		/// </summary>
		SupportsSelection					= 8,

		/// <summary>
		/// Supports selecting multiple items by holding Ctrl or shift.
		/// </summary>
		SupportsExtendedSelection			= 16,

		/// <summary>
		/// Unable to fit all items in the view region.
		/// </summary>
		NeedsHorizontalScrollbar			= 32,

		/// <summary>
		/// Unable to fit all items in the view region.
		/// </summary>
		NeedsVerticalScrollbar				= 64,
		
		/// <summary>
		/// Supports access to the appropriate item to the right/left of the active item.
		/// </summary>
		SupportsHorizontalItemNavigation	= 128,

		/// <summary>
		/// The lasso selection is in progress.
		/// </summary>
		LassoSelectionInProgress			= 256,
	}	

	#endregion // UltraListViewStates 

	#region UltraListViewStyle

	/// <summary>
	/// Enumerated values that specify the listview style.
	/// </summary>
	public enum UltraListViewStyle
	{
		/// <summary>
		/// Shows the item in a Details/Column View
		/// </summary>
		Details,

		/// <summary>
		/// Shows the item with a small image and text below the image.
		/// </summary>
		Icons,

		/// <summary>
		/// Shows the item in single line with small image to left of text.
		/// </summary>
		List,

		/// <summary>
		/// Shows a portion of a large image with the text to the right.
		/// </summary>
		Tiles,

		/// <summary>
		/// Shows the item with a large image and the text to the right.
		/// </summary>
		Thumbnails,
	}	

	#endregion // UltraListViewStyle

    #endregion // Enum Interface Members
}
