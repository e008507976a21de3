namespace Infragistics.Win.UIActionNotification
{
	/// <summary>What the user (or the code) did that led to a change a control reports.</summary>
	public enum UIAction
	{
		/// <summary>No action is known.</summary>
		Unspecified,
		/// <summary>Nothing was done.</summary>
		None,
		/// <summary>The change was made by code.</summary>
		Code,
		/// <summary>The change was made by an action the code performed.</summary>
		CodeAction,
		/// <summary>An action of the control's own.</summary>
		Custom,
		/// <summary>A key.</summary>
		Keyboard,
		/// <summary>A key pressed.</summary>
		KeyDown,
		/// <summary>A mouse click.</summary>
		MouseClick,
		/// <summary>A mouse button pressed.</summary>
		MouseDown,
		/// <summary>The mouse wheel.</summary>
		MouseWheel,
		/// <summary>Panning with the mouse.</summary>
		MousePan,
		/// <summary>A selection made with the mouse.</summary>
		MouseSelectionChange,
		/// <summary>Scrolling while dragging.</summary>
		DragScrolling,
		/// <summary>A click on a scroll bar.</summary>
		ScrollbarClick,
		/// <summary>The default action of an accessible object.</summary>
		AccessibilityDoDefault,
		/// <summary>A selection.</summary>
		Select,
		/// <summary>A drag over the schedule.</summary>
		ScheduleDragOver,
		/// <summary>The left mouse button pressed on a time slot.</summary>
		TimeSlotUIElement_MouseLeftButtonDown,
		/// <summary>The mouse moved over a time slot with the left button down.</summary>
		TimeSlotUIElement_MouseLeftButtonMove,
		/// <summary>The left mouse button released over a time slot's description.</summary>
		TimeSlotUIElement_MouseLeftButtonUpOnDescriptionItem,
		/// <summary>A timeline view element's resize begins.</summary>
		TimelineViewResizing,
		/// <summary>A timeline view element's resize goes on.</summary>
		TimelineViewContinueResizing,
		/// <summary>A timeline view element's resize ends.</summary>
		TimelineViewEndResizing,
		/// <summary>A timeline view element's resize is cancelled.</summary>
		TimelineViewCancelResizing,
		/// <summary>A scroll bar.</summary>
		ScrollBar,
		/// <summary>The mouse wheel turned over a scrolling area.</summary>
		Wheel,
		/// <summary>An element's resize begins.</summary>
		Resize,
		/// <summary>A resize moves by a new vertical delta.</summary>
		NewDeltaY,
		/// <summary>A resize ends.</summary>
		EndResize,
		/// <summary>A resize is cancelled.</summary>
		CancelResize,
		/// <summary>A column resize ends.</summary>
		ResizeEnd,
		/// <summary>A column resize is cancelled.</summary>
		ResizeCancel,
		/// <summary>An item is updated while it is resized.</summary>
		UpdateItem,
		/// <summary>A column is sized to its contents.</summary>
		AutoSizeColumn,
		/// <summary>An activity's resize asks whether its new times are accepted.</summary>
		ResizingNotifyAccept,
		/// <summary>An activity's resize stores its new times in the data source.</summary>
		ResizingStoreInDataSource,
		/// <summary>An activity's resize proposes new times.</summary>
		ResizingUpdateDateTimeProposed,
		/// <summary>A column header's navigation button was clicked.</summary>
		ColumnHeaderNavButtonClicked,
		/// <summary>The default action of a column header's navigation button.</summary>
		ColumnHeaderNavButtonDefaultAction,
	}

	/// <summary>Event arguments that tell which action led to the event.</summary>
	public interface IUIActionEventArgs
	{
		UIAction Action { get; }
	}
}
