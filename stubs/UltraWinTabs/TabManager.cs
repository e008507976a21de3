// Stand-in: the tab library's tab manager (namespace Infragistics.Win.UltraWinTabs, which no part
// declares) that 021's Ribbon hooks for the selection and scrolling of its tab items. It holds the
// events the Ribbon hooks and unhooks; nothing in the built parts raises them.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>The provider of the tab items a tab manager shows.</summary>
	public interface ITabProvider
	{
	}

	public class TabScrollingEventArgs : CancelEventArgs
	{
	}

	public class TabScrolledEventArgs : EventArgs
	{
	}

	public delegate void TabScrollingEventHandler(object sender, TabScrollingEventArgs e);

	public delegate void TabScrolledEventHandler(object sender, TabScrolledEventArgs e);

	/// <summary>Lays out and selects tab items.</summary>
	public class TabManager : IDisposable
	{
		public delegate void SelectedTabItemChangingEventHandler(object sender, CancelEventArgs e);

		public delegate void SelectedTabItemChangedEventHandler(object sender, EventArgs e);

		public delegate void TabItemMovingEventHandler(object sender, CancelEventArgs e);

		public event SelectedTabItemChangingEventHandler SelectedTabItemChanging;
		public event SelectedTabItemChangedEventHandler SelectedTabItemChanged;
		public event TabScrollingEventHandler TabScrolling;
		public event TabScrolledEventHandler TabScrolled;
		public event TabItemMovingEventHandler TabItemMoving;

		public void Dispose()
		{
			this.SelectedTabItemChanging = null;
			this.SelectedTabItemChanged = null;
			this.TabScrolling = null;
			this.TabScrolled = null;
			this.TabItemMoving = null;
		}
	}
}
