namespace Infragistics.Shared
{
	/// <summary>
	/// An item that a selection strategy can select.
	/// </summary>
	public interface ISelectableItem
	{
		/// <summary>True when the item is selected.</summary>
		bool IsSelected { get; }

		/// <summary>True when the item may be selected.</summary>
		bool IsSelectable { get; }

		/// <summary>True when the item may be dragged.</summary>
		bool IsDraggable { get; }

		/// <summary>True when the item takes part in tabbing.</summary>
		bool IsTabStop { get; }
	}
}
