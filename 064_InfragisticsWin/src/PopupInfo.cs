using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>Where a popup item shows: the control that owns it, the control it was opened from, and the screen area it must not cover.</summary>
	public class PopupInfo
	{
		private readonly Control owner;

		/// <param name="owner">The control that displays the popup; null for none.</param>
		public PopupInfo(Control owner)
		{
			this.owner = owner;
		}

		/// <summary>The control that displays the popup.</summary>
		public Control Owner
		{
			get { return this.owner; }
		}

		/// <summary>The control that was clicked to open the popup.</summary>
		public Control SourceControl { get; set; }

		/// <summary>The screen area the popup must not cover; empty for the source control's area.</summary>
		public Rectangle ExclusionRect { get; set; }
	}

	/// <summary>Something that can be shown as a popup and closed again.</summary>
	public interface IPopupItem
	{
		/// <summary>Shows the item where <paramref name="info"/> says.</summary>
		void Show(PopupInfo info);

		/// <summary>Closes the item if it is shown.</summary>
		void Close();

		/// <summary>True while the item is shown.</summary>
		bool IsDisplayed { get; }

		/// <summary>The control the item was opened from.</summary>
		Control SourceControl { get; }
	}

	/// <summary>A component that offers popup items by key.</summary>
	public interface IPopupItemProvider
	{
		/// <summary>The item of <paramref name="key"/>.</summary>
		IPopupItem GetPopupItem(string key);

		/// <summary>The keys of the items offered.</summary>
		string[] GetPopupList();

		/// <summary>The key under which <paramref name="key"/>'s item is offered now; null when there is none.</summary>
		string VerifyPopupItemKey(string key);
	}
}
