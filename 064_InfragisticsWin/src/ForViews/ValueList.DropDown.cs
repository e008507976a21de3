using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	// The drop-down of a value list, as an owner (the single-month view's owner header) opens it: the owner
	// activates the list, drops it down under a rectangle, hears of the item picked and of the close-up, and
	// deactivates it.
	public partial interface IValueList
	{
		/// <summary>True while the list is dropped down.</summary>
		bool IsDroppedDown { get; }

		/// <summary>Makes <paramref name="owner"/> the owner that hears of the list's selection and close-up.</summary>
		void Activate( IValueListOwner owner );

		/// <summary>Closes the list and lets go of <paramref name="owner"/>, if it is the active one.</summary>
		void DeActivate( IValueListOwner owner );

		/// <summary>
		/// Drops the list down under <paramref name="exclusionRect"/> (screen coordinates), with the item at
		/// <paramref name="selectedIndex"/> selected, or else the item whose text is <paramref name="text"/>.
		/// </summary>
		void DropDown( Rectangle exclusionRect, int selectedIndex, string text );
	}

	public partial class ValueList
	{
		private IValueListOwner activeOwner;
		private ToolStripDropDown dropDown;
		private ValueListItem selectedItem;
		private int dropDownListWidth = -1;
		private int dropDownListMinWidth;

		/// <summary>The item last picked from the drop-down, or null.</summary>
		public ValueListItem SelectedItem
		{
			get { return this.selectedItem; }
		}

		/// <summary>The width of the drop-down; -1 sizes it to its items and the rectangle it drops under.</summary>
		public int DropDownListWidth
		{
			get { return this.dropDownListWidth; }
			set { this.dropDownListWidth = value; }
		}

		/// <summary>The least width of the drop-down.</summary>
		public int DropDownListMinWidth
		{
			get { return this.dropDownListMinWidth; }
			set { this.dropDownListMinWidth = value; }
		}

		bool IValueList.IsDroppedDown
		{
			get { return this.dropDown != null && this.dropDown.Visible; }
		}

		void IValueList.Activate( IValueListOwner owner )
		{
			this.activeOwner = owner;
		}

		void IValueList.DeActivate( IValueListOwner owner )
		{
			if ( owner != this.activeOwner )
				return;

			this.activeOwner = null;
			if ( this.dropDown != null && this.dropDown.Visible )
				this.dropDown.Close( );
		}

		void IValueList.DropDown( Rectangle exclusionRect, int selectedIndex, string text )
		{
			ListBox list = new ListBox( );
			list.IntegralHeight = false;
			list.BorderStyle = BorderStyle.None;
			foreach ( ValueListItem item in this.ValueListItems )
				list.Items.Add( item );

			if ( selectedIndex >= 0 && selectedIndex < list.Items.Count )
				list.SelectedIndex = selectedIndex;
			else if ( text != null )
				list.SelectedIndex = list.FindStringExact( text );

			int width = this.dropDownListWidth;
			if ( width < 0 )
			{
				width = exclusionRect.Width;
				foreach ( ValueListItem item in this.ValueListItems )
					width = Math.Max( width, TextRenderer.MeasureText( item.ToString( ), list.Font ).Width + SystemInformation.VerticalScrollBarWidth );
			}
			width = Math.Max( width, this.dropDownListMinWidth );
			list.Size = new Size( width, Math.Max( 1, Math.Min( list.Items.Count, 8 ) ) * list.ItemHeight + 2 );

			list.MouseClick += delegate { this.CommitSelection( list ); };
			list.KeyDown += delegate( object sender, KeyEventArgs e )
			{
				if ( e.KeyCode == Keys.Enter )
					this.CommitSelection( list );
				else if ( e.KeyCode == Keys.Escape && this.dropDown != null )
					this.dropDown.Close( );
			};

			ToolStripControlHost host = new ToolStripControlHost( list );
			host.Margin = Padding.Empty;
			host.Padding = Padding.Empty;
			host.AutoSize = false;
			host.Size = list.Size;

			ToolStripDropDown dropDown = new ToolStripDropDown( );
			dropDown.Padding = Padding.Empty;
			dropDown.Items.Add( host );
			dropDown.Closed += delegate
			{
				if ( this.dropDown == dropDown )
					this.dropDown = null;

				IValueListOwner owner = this.activeOwner;
				if ( owner != null )
					owner.OnCloseUp( );

				dropDown.Dispose( );
			};

			this.dropDown = dropDown;
			dropDown.Show( new Point( exclusionRect.Left, exclusionRect.Bottom ) );
			list.Focus( );
		}

		private void CommitSelection( ListBox list )
		{
			ValueListItem item = list.SelectedItem as ValueListItem;
			if ( item == null )
				return;

			this.selectedItem = item;

			IValueListOwner owner = this.activeOwner;
			if ( owner != null )
			{
				owner.OnSelectedItemChanged( );
				owner.OnSelectionChangeCommitted( );
			}

			if ( this.dropDown != null )
				this.dropDown.Close( );
		}
	}
}
