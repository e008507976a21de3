using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	// An activity is an item the views select, drag and tab to, and one they edit in place.
	public abstract partial class ActivityBase : ISelectableItem
	{
		/// <summary>
		/// Returns or sets whether the activity is selected.
		/// </summary>
		public abstract bool Selected { get; set; }

		/// <summary>True when the activity may not be changed (a locked appointment or note).</summary>
		internal virtual bool IsLocked
		{
			get { return false; }
		}

		bool ISelectableItem.IsSelectable
		{
			get { return true; }
		}

		bool ISelectableItem.IsDraggable
		{
			get { return !this.IsLocked; }
		}

		bool ISelectableItem.IsTabStop
		{
			get { return true; }
		}
	}
}
