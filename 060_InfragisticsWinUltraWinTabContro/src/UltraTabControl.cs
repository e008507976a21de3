using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>The space between a tab control's edge and its pages.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TabPageMargins
	{
		private readonly UltraTabControl owner;
		private int left, top, right, bottom;

		internal TabPageMargins(UltraTabControl owner)
		{
			this.owner = owner;
		}

		public int Left { get { return this.left; } set { this.left = value; this.owner.LayoutPages(); } }
		public int Top { get { return this.top; } set { this.top = value; this.owner.LayoutPages(); } }
		public int Right { get { return this.right; } set { this.right = value; this.owner.LayoutPages(); } }
		public int Bottom { get { return this.bottom; } set { this.bottom = value; this.owner.LayoutPages(); } }
	}

	/// <summary>A tab of an <see cref="UltraTabControl"/>: its text, key and page.</summary>
	public class UltraTab
	{
		private UltraTabControl tabControl;
		private UltraTabPageControl tabPage;
		private string text = string.Empty;
		private string key = string.Empty;
		private bool visible = true;

		/// <summary>Creates a tab.</summary>
		public UltraTab()
		{
		}

		/// <summary>Creates a tab with a key and text.</summary>
		public UltraTab(string key, string text)
		{
			this.key = key ?? string.Empty;
			this.text = text ?? string.Empty;
		}

		/// <summary>The text on the tab.</summary>
		public string Text
		{
			get { return this.text; }
			set
			{
				this.text = value ?? string.Empty;
				if (this.tabControl != null)
					this.tabControl.Invalidate();
			}
		}

		/// <summary>The key the tab is found under.</summary>
		public string Key
		{
			get { return this.key; }
			set { this.key = value ?? string.Empty; }
		}

		/// <summary>Whether the tab is shown.</summary>
		public bool Visible
		{
			get { return this.visible; }
			set
			{
				this.visible = value;
				if (this.tabControl != null)
					this.tabControl.LayoutPages();
			}
		}

		/// <summary>The page shown while the tab is selected.</summary>
		public UltraTabPageControl TabPage
		{
			get { return this.tabPage; }
			set
			{
				this.tabPage = value;
				if (value != null)
					value.Tab = this;
			}
		}

		/// <summary>The control the tab belongs to.</summary>
		public UltraTabControl TabControl
		{
			get { return this.tabControl; }
		}

		/// <summary>The position of the tab.</summary>
		public int Index
		{
			get { return this.tabControl == null ? -1 : this.tabControl.Tabs.IndexOf(this); }
		}

		/// <summary>Whether the tab is the selected one.</summary>
		public bool Selected
		{
			get { return this.tabControl != null && this.tabControl.SelectedTab == this; }
			set
			{
				if (value && this.tabControl != null)
					this.tabControl.SelectedTab = this;
			}
		}

		internal void Attach(UltraTabControl control)
		{
			this.tabControl = control;
		}
	}

	/// <summary>The tabs of a tab control, found by position or key.</summary>
	public class UltraTabsCollection : IEnumerable
	{
		private readonly UltraTabControl owner;
		private readonly ArrayList tabs = new ArrayList();

		internal UltraTabsCollection(UltraTabControl owner)
		{
			this.owner = owner;
		}

		public int Count { get { return this.tabs.Count; } }

		public UltraTab this[int index] { get { return (UltraTab)this.tabs[index]; } }

		/// <summary>The tab with <paramref name="key"/> (case-insensitive).</summary>
		public UltraTab this[string key]
		{
			get
			{
				foreach (UltraTab tab in this.tabs)
					if (string.Equals(tab.Key, key, StringComparison.OrdinalIgnoreCase))
						return tab;
				throw new ArgumentException("key");
			}
		}

		/// <summary>Adds a tab and returns it.</summary>
		public UltraTab Add(UltraTab tab)
		{
			tab.Attach(this.owner);
			this.tabs.Add(tab);
			this.owner.OnTabsChanged();
			return tab;
		}

		/// <summary>Adds a tab with a key and text.</summary>
		public UltraTab Add(string key, string text)
		{
			return this.Add(new UltraTab(key, text));
		}

		/// <summary>Adds tabs.</summary>
		public void AddRange(UltraTab[] tabs)
		{
			foreach (UltraTab tab in tabs)
				this.Add(tab);
		}

		public void Remove(UltraTab tab)
		{
			this.tabs.Remove(tab);
			tab.Attach(null);
			if (tab.TabPage != null)
				tab.TabPage.Visible = false;
			this.owner.OnTabsChanged();
		}

		public int IndexOf(UltraTab tab) { return this.tabs.IndexOf(tab); }

		public bool Exists(string key)
		{
			foreach (UltraTab tab in this.tabs)
				if (string.Equals(tab.Key, key, StringComparison.OrdinalIgnoreCase))
					return true;
			return false;
		}

		public IEnumerator GetEnumerator() { return this.tabs.GetEnumerator(); }
	}

	/// <summary>The page of a tab: the controls shown while the tab is selected.</summary>
	[ToolboxItem(false)]
	public class UltraTabPageControl : Panel
	{
		private UltraTab tab;

		/// <summary>The tab whose page this is.</summary>
		[Browsable(false)]
		public UltraTab Tab
		{
			get { return this.tab; }
			set { this.tab = value; }
		}
	}

	/// <summary>The page of the controls that every tab shows.</summary>
	[ToolboxItem(false)]
	public class UltraTabSharedControlsPage : UltraTabPageControl
	{
	}

	/// <summary>The arguments of a change of the selected tab.</summary>
	public class SelectedTabChangedEventArgs : EventArgs
	{
		private readonly UltraTab previousSelectedTab;
		private readonly UltraTab tab;

		public SelectedTabChangedEventArgs(UltraTab previousSelectedTab, UltraTab tab)
		{
			this.previousSelectedTab = previousSelectedTab;
			this.tab = tab;
		}

		public UltraTab PreviousSelectedTab { get { return this.previousSelectedTab; } }

		public UltraTab Tab { get { return this.tab; } }
	}

	public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

	/// <summary>
	/// A tab control: a row of tabs along an edge (<see cref="TabOrientation"/>), and under it the page
	/// of the selected tab with the shared controls page's controls on it. A click on a tab, or
	/// Ctrl+Tab, selects a tab; the first visible tab is selected when tabs are added.
	/// </summary>
	[DefaultEvent("SelectedTabChanged")]
	[Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design")]
	public class UltraTabControl : Control, System.ComponentModel.ISupportInitialize
	{
		/// <summary>The designer's initialization brackets; nothing waits for them.</summary>
		void System.ComponentModel.ISupportInitialize.BeginInit() { }

		void System.ComponentModel.ISupportInitialize.EndInit() { }

		private const int TabHeight = 22;
		private readonly UltraTabsCollection tabs;
		private readonly TabPageMargins tabPageMargins;
		private UltraTabSharedControlsPage sharedControlsPage;
		private readonly ArrayList sharedControls = new ArrayList();
		private UltraTab selectedTab;
		private TabOrientation tabOrientation = TabOrientation.Default;
		private UltraTabControlStyle style = UltraTabControlStyle.Default;

		/// <summary>Creates a tab control with no tabs.</summary>
		public UltraTabControl()
		{
			this.tabs = new UltraTabsCollection(this);
			this.tabPageMargins = new TabPageMargins(this);
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.Selectable, true);
		}

		/// <summary>The tabs.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UltraTabsCollection Tabs
		{
			get { return this.tabs; }
		}

		/// <summary>The space between the edge and the pages.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TabPageMargins TabPageMargins
		{
			get { return this.tabPageMargins; }
		}

		/// <summary>The page whose controls every tab shows.</summary>
		public UltraTabSharedControlsPage SharedControlsPage
		{
			get { return this.sharedControlsPage; }
			set
			{
				this.sharedControlsPage = value;
				this.LayoutPages();
			}
		}

		/// <summary>The edge the tabs stand on: the bottom for the Bottom orientations, else the top.</summary>
		[DefaultValue(TabOrientation.Default)]
		public TabOrientation TabOrientation
		{
			get { return this.tabOrientation; }
			set
			{
				this.tabOrientation = value;
				this.LayoutPages();
			}
		}

		/// <summary>How the tabs are drawn: as tabs, or as buttons with StateButtons.</summary>
		[DefaultValue(UltraTabControlStyle.Default)]
		public UltraTabControlStyle Style
		{
			get { return this.style; }
			set
			{
				this.style = value;
				this.Invalidate();
			}
		}

		/// <summary>The selected tab.</summary>
		[Browsable(false)]
		public UltraTab SelectedTab
		{
			get { return this.selectedTab; }
			set
			{
				if (this.selectedTab == value || (value != null && value.TabControl != this))
					return;
				UltraTab previous = this.selectedTab;
				this.selectedTab = value;
				this.LayoutPages();
				this.OnSelectedTabChanged(new SelectedTabChangedEventArgs(previous, value));
			}
		}

		/// <summary>Raised after the selected tab changes.</summary>
		public event SelectedTabChangedEventHandler SelectedTabChanged;

		/// <summary>Raises <see cref="SelectedTabChanged"/>.</summary>
		protected virtual void OnSelectedTabChanged(SelectedTabChangedEventArgs e)
		{
			if (this.SelectedTabChanged != null)
				this.SelectedTabChanged(this, e);
		}

		private bool TabsAtBottom
		{
			get { return this.tabOrientation == TabOrientation.BottomLeft || this.tabOrientation == TabOrientation.BottomRight; }
		}

		internal void OnTabsChanged()
		{
			if (this.selectedTab == null || this.selectedTab.TabControl != this)
			{
				this.selectedTab = null;
				foreach (UltraTab tab in this.tabs)
				{
					if (tab.Visible)
					{
						this.SelectedTab = tab;
						return;
					}
				}
			}
			this.LayoutPages();
		}

		/// <summary>The rectangle of the tab headers' row.</summary>
		private Rectangle TabRowRect
		{
			get { return new Rectangle(0, this.TabsAtBottom ? this.Height - TabHeight : 0, this.Width, TabHeight); }
		}

		/// <summary>The rectangle of the tab at <paramref name="tab"/>'s place in the row.</summary>
		internal Rectangle GetTabRect(UltraTab tab)
		{
			int x = 2;
			Rectangle row = this.TabRowRect;
			foreach (UltraTab t in this.tabs)
			{
				if (!t.Visible)
					continue;
				int width = TextRenderer.MeasureText(t.Text, this.Font).Width + 12;
				if (t == tab)
					return new Rectangle(x, row.Y, width, row.Height);
				x += width;
			}
			return Rectangle.Empty;
		}

		/// <summary>The tab under <paramref name="point"/>, or null.</summary>
		public UltraTab TabFromPoint(Point point)
		{
			foreach (UltraTab tab in this.tabs)
				if (tab.Visible && this.GetTabRect(tab).Contains(point))
					return tab;
			return null;
		}

		/// <summary>Shows the selected tab's page inside the margins, with the shared controls on it, and hides the others.</summary>
		internal void LayoutPages()
		{
			Rectangle area = new Rectangle(this.tabPageMargins.Left, this.tabPageMargins.Top + (this.TabsAtBottom ? 0 : TabHeight),
				Math.Max(0, this.Width - this.tabPageMargins.Left - this.tabPageMargins.Right),
				Math.Max(0, this.Height - TabHeight - this.tabPageMargins.Top - this.tabPageMargins.Bottom));
			UltraTabPageControl selectedPage = this.selectedTab == null ? null : this.selectedTab.TabPage;
			foreach (UltraTab tab in this.tabs)
			{
				UltraTabPageControl page = tab.TabPage;
				if (page == null || page == selectedPage)
					continue;
				page.Visible = false;
			}
			if (selectedPage != null)
			{
				if (selectedPage.Parent != this)
					this.Controls.Add(selectedPage);
				selectedPage.Bounds = area;
				selectedPage.Visible = true;
				if (this.sharedControlsPage != null)
				{
					// the shared controls stand on the page shown; those added to the shared page since join them
					foreach (Control control in this.sharedControlsPage.Controls)
						if (!this.sharedControls.Contains(control))
							this.sharedControls.Add(control);
					foreach (Control control in this.sharedControls)
						selectedPage.Controls.Add(control);
				}
			}
			if (this.sharedControlsPage != null)
				this.sharedControlsPage.Visible = false;
			this.Invalidate();
		}

		/// <summary>Lays the pages out for the new size.</summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			this.LayoutPages();
		}

		/// <summary>A click on a tab selects it.</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			UltraTab tab = e.Button == MouseButtons.Left ? this.TabFromPoint(e.Location) : null;
			if (tab != null)
				this.SelectedTab = tab;
		}

		/// <summary>Ctrl+Tab selects the next visible tab, Ctrl+Shift+Tab the previous one.</summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if ((keyData & Keys.KeyCode) == Keys.Tab && (keyData & Keys.Control) != 0 && this.tabs.Count > 0)
			{
				int step = (keyData & Keys.Shift) != 0 ? -1 : 1;
				int index = this.selectedTab == null ? -1 : this.selectedTab.Index;
				for (int i = 1; i <= this.tabs.Count; i++)
				{
					UltraTab tab = this.tabs[((index + step * i) % this.tabs.Count + this.tabs.Count) % this.tabs.Count];
					if (tab.Visible)
					{
						this.SelectedTab = tab;
						return true;
					}
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>Draws the tabs, the selected one raised.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle row = this.TabRowRect;
			using (Pen border = new Pen(SystemColors.ControlDark))
			{
				int line = this.TabsAtBottom ? row.Top : row.Bottom - 1;
				e.Graphics.DrawLine(border, 0, line, this.Width, line);
				foreach (UltraTab tab in this.tabs)
				{
					if (!tab.Visible)
						continue;
					Rectangle rect = this.GetTabRect(tab);
					bool selected = tab == this.selectedTab;
					if (!selected)
						rect.Inflate(0, -2);
					if (this.style == UltraTabControlStyle.StateButtons)
						ControlPaint.DrawButton(e.Graphics, rect, selected ? ButtonState.Pushed : ButtonState.Normal);
					else
					{
						using (SolidBrush back = new SolidBrush(selected ? SystemColors.Window : SystemColors.Control))
							e.Graphics.FillRectangle(back, rect);
						e.Graphics.DrawRectangle(border, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
					}
					TextRenderer.DrawText(e.Graphics, tab.Text, this.Font, rect, this.Enabled ? this.ForeColor : SystemColors.GrayText);
				}
			}
		}
	}
}
