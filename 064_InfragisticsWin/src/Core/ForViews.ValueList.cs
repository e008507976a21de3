/*
 * Shows the value list's items in a list box dropped down under an owner's edit area through
 * DropDownManager, and reports the pick back to that owner. An owner calls Activate first, since
 * DropDown, CloseUp and IsDroppedDown act only through the active owner's control. A click on the
 * list sets SelectedItem, tells the owner of the change and the commit, and closes the list.
 * However the list closes, the held list box is cleared and the owner's OnCloseUp is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>The value list as a drop down list: its owner drops it down under an edit area and hears what is chosen.</summary>
	public partial class ValueList : IValueList
	{
		private IValueListOwner activeOwner;
		private ListBox listBox;
		private ValueListItem selectedItem;
		private int dropDownListWidth = -1;
		private int dropDownListMinWidth;

		/// <summary>The item chosen last, or null.</summary>
		public ValueListItem SelectedItem
		{
			get { return this.selectedItem; }
			set { this.selectedItem = value; }
		}

		/// <summary>The width of the dropped down list; -1 sizes it to its widest item.</summary>
		public int DropDownListWidth
		{
			get { return this.dropDownListWidth; }
			set { this.dropDownListWidth = value; }
		}

		/// <summary>The least width of the dropped down list.</summary>
		public int DropDownListMinWidth
		{
			get { return this.dropDownListMinWidth; }
			set { this.dropDownListMinWidth = value; }
		}

		public bool IsDroppedDown
		{
			get { return this.activeOwner != null && this.activeOwner.Control != null && DropDownManager.IsDroppedDown(this.activeOwner.Control); }
		}

		public void Activate(IValueListOwner owner)
		{
			this.activeOwner = owner;
		}

		public void DeActivate(IValueListOwner owner)
		{
			// Only the active owner can deactivate, so a stale owner cannot clear another owner's
			// activation.
			if (this.activeOwner == owner)
				this.activeOwner = null;
		}

		public bool DropDown(Rectangle editAreaScreenRect, int selectedIndex, string editAreaText)
		{
			// Held in a local so that the click and close callbacks reach this owner even if
			// another owner is activated later.
			IValueListOwner owner = this.activeOwner;
			if (owner == null || owner.Control == null)
				return false;
			ListBox list = new ListBox();
			list.IntegralHeight = false;
			list.BorderStyle = BorderStyle.FixedSingle;
			int width = 0;
			foreach (ValueListItem item in this.ValueListItems)
			{
				// Items with no display text show their data value as text.
				string text = item.DisplayText ?? Convert.ToString(item.DataValue);
				list.Items.Add(text);
				width = Math.Max(width, TextRenderer.MeasureText(text, list.Font).Width + 8);
				// When no index is given, the first item whose shown text equals the edit area's
				// text is selected.
				if (selectedIndex < 0 && text == editAreaText)
					selectedIndex = list.Items.Count - 1;
			}
			if (selectedIndex >= 0 && selectedIndex < list.Items.Count)
				list.SelectedIndex = selectedIndex;
			// An explicit positive width overrides the measured one, and the minimum applies
			// either way: a widest item of 120 with width -1 and minimum 150 gives 150.
			width = Math.Max(this.dropDownListWidth > 0 ? this.dropDownListWidth : width, this.dropDownListMinWidth);
			// Shows one to eight rows, so an empty list still gets one row: 20 items with
			// ItemHeight 13 give 8 * 13 + 4 = 108.
			int height = Math.Max(1, Math.Min(list.Items.Count, 8)) * list.ItemHeight + 4;
			list.Click += delegate
			{
				int index = list.SelectedIndex;
				// The list box index maps straight into ValueListItems because items were added in
				// that order.
				this.selectedItem = index >= 0 ? this.ValueListItems[index] : null;
				owner.OnSelectedItemChanged();
				owner.OnSelectionChangeCommitted();
				this.CloseUp();
			};
			this.listBox = list;
			DropDownManager.DropDown(owner.Control, list, null, delegate
			{
				this.listBox = null;
				owner.OnCloseUp();
			}, editAreaScreenRect, new Size(width, height), new Point(editAreaScreenRect.Left, editAreaScreenRect.Bottom), false);
			return true;
		}

		public void CloseUp()
		{
			if (this.activeOwner != null && this.activeOwner.Control != null)
				DropDownManager.CloseDropDown(this.activeOwner.Control);
		}
	}
}
