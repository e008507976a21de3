using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>A text editor: an edit box whose colors and font come from its <see cref="Appearance"/>.</summary>
	[DefaultEvent("ValueChanged")]
	public class UltraTextEditor : TextBox, System.ComponentModel.ISupportInitialize
	{
		/// <summary>The designer's initialization brackets; nothing waits for them.</summary>
		void System.ComponentModel.ISupportInitialize.BeginInit() { }

		void System.ComponentModel.ISupportInitialize.EndInit() { }

		private readonly ControlAppearance appearance;
		private bool alwaysInEditMode;

		/// <summary>Creates a text editor.</summary>
		public UltraTextEditor()
		{
			this.appearance = new ControlAppearance(this);
		}

		/// <summary>The editor's appearance.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceBase Appearance
		{
			get { return this.appearance.Appearance; }
			set { this.appearance.Appearance = value; }
		}

		/// <summary>Whether the edit box stays in edit mode while it has no focus.</summary>
		[DefaultValue(false)]
		public bool AlwaysInEditMode
		{
			get { return this.alwaysInEditMode; }
			set { this.alwaysInEditMode = value; }
		}

		/// <summary>The spell checker the editor's text is checked with.</summary>
		[DefaultValue(null)]
		public Infragistics.Win.UltraWinSpellChecker.IUltraSpellChecker SpellChecker { get; set; }

		/// <summary>The scroll bars of a multi-line editor.</summary>
		[DefaultValue(ScrollBars.None)]
		public ScrollBars Scrollbars
		{
			get { return this.ScrollBars; }
			set { this.ScrollBars = value; }
		}

		/// <summary>The text, as the editor's value.</summary>
		[Browsable(false)]
		public object Value
		{
			get { return this.Text; }
			set { this.Text = value == null ? string.Empty : value.ToString(); }
		}

		/// <summary>Raised when the value changes.</summary>
		public event EventHandler ValueChanged;

		/// <summary>Raises TextChanged and ValueChanged.</summary>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (this.ValueChanged != null)
				this.ValueChanged(this, e);
		}
	}

	/// <summary>
	/// A combo editor over a <see cref="ValueList"/>: <see cref="Items"/> are value list items, the
	/// selected item carries its data value, and <see cref="SelectionChanged"/> reports a new selection.
	/// </summary>
	[DefaultEvent("ValueChanged")]
	public class UltraComboEditor : ComboBox, System.ComponentModel.ISupportInitialize
	{
		/// <summary>The designer's initialization brackets; nothing waits for them.</summary>
		void System.ComponentModel.ISupportInitialize.BeginInit() { }

		void System.ComponentModel.ISupportInitialize.EndInit() { }

		private readonly ControlAppearance appearance;
		private readonly ValueList valueList = new ValueList();
		private Infragistics.Win.DropDownStyle dropDownStyle = Infragistics.Win.DropDownStyle.Default;
		private bool alwaysInEditMode;
		private int updating;

		/// <summary>Creates a combo editor with an empty list.</summary>
		public UltraComboEditor()
		{
			this.appearance = new ControlAppearance(this);
			this.valueList.ValueListItems.Changed += new EventHandler(this.OnItemsChanged);
		}

		/// <summary>The editor's appearance.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceBase Appearance
		{
			get { return this.appearance.Appearance; }
			set { this.appearance.Appearance = value; }
		}

		/// <summary>The list the editor drops down.</summary>
		[Browsable(false)]
		public ValueList ValueList
		{
			get { return this.valueList; }
		}

		/// <summary>The items of the list.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new ValueListItemsCollection Items
		{
			get { return this.valueList.ValueListItems; }
		}

		/// <summary>The selected item, or null.</summary>
		[Browsable(false)]
		public new ValueListItem SelectedItem
		{
			get { return base.SelectedItem as ValueListItem; }
			set { base.SelectedItem = value; }
		}

		/// <summary>The selected item's data value, or the text when nothing is selected.</summary>
		[Browsable(false)]
		public object Value
		{
			get
			{
				ValueListItem item = this.SelectedItem;
				return item != null ? item.DataValue : (object)this.Text;
			}
			set
			{
				ValueListItem item = this.valueList.FindByDataValue(value);
				if (item != null)
					this.SelectedItem = item;
				else
					this.Text = value == null ? string.Empty : value.ToString();
			}
		}

		/// <summary>Whether text is typed freely or only picked from the list.</summary>
		[DefaultValue(Infragistics.Win.DropDownStyle.Default)]
		public new Infragistics.Win.DropDownStyle DropDownStyle
		{
			get { return this.dropDownStyle; }
			set
			{
				this.dropDownStyle = value;
				base.DropDownStyle = value == Infragistics.Win.DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
			}
		}

		/// <summary>The width of the drop down list; 0 takes the editor's width.</summary>
		[DefaultValue(0)]
		public int DropDownListWidth
		{
			get { return this.DropDownWidth == this.Width ? 0 : this.DropDownWidth; }
			set { this.DropDownWidth = value > 0 ? value : this.Width; }
		}

		/// <summary>Whether the editor stays in edit mode while it has no focus.</summary>
		[DefaultValue(false)]
		public bool AlwaysInEditMode
		{
			get { return this.alwaysInEditMode; }
			set { this.alwaysInEditMode = value; }
		}

		/// <summary>Raised after the selected item changes.</summary>
		public event EventHandler SelectionChanged;

		/// <summary>Raised after the value changes.</summary>
		public event EventHandler ValueChanged;

		/// <summary>Raises SelectionChanged and ValueChanged.</summary>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (this.updating > 0)
				return;
			if (this.SelectionChanged != null)
				this.SelectionChanged(this, e);
			if (this.ValueChanged != null)
				this.ValueChanged(this, e);
		}

		private void OnItemsChanged(object sender, EventArgs e)
		{
			// the list shown holds the value list's items, in its order
			object selected = base.SelectedItem;
			this.updating++;
			try
			{
				base.Items.Clear();
				foreach (ValueListItem item in this.valueList.ValueListItems)
					base.Items.Add(item);
				if (selected != null && base.Items.Contains(selected))
					base.SelectedItem = selected;
			}
			finally
			{
				this.updating--;
			}
			if (selected != base.SelectedItem)
				this.OnSelectedIndexChanged(EventArgs.Empty);
		}
	}

	/// <summary>A picture box whose border can cast a shadow of <see cref="BorderShadowColor"/>.</summary>
	public class UltraPictureBox : PictureBox
	{
		private Color borderShadowColor = Color.Empty;

		/// <summary>The image shown; designer code sets it as an object.</summary>
		public new object Image
		{
			get { return base.Image; }
			set { base.Image = value as Image; }
		}

		/// <summary>The color of the shadow at the right and bottom edges; empty draws none.</summary>
		public Color BorderShadowColor
		{
			get { return this.borderShadowColor; }
			set { this.borderShadowColor = value; this.Invalidate(); }
		}

		/// <summary>Draws the image, then the shadow.</summary>
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			if (this.borderShadowColor.IsEmpty)
				return;
			using (Pen pen = new Pen(this.borderShadowColor))
			{
				pe.Graphics.DrawLine(pen, this.Width - 1, 1, this.Width - 1, this.Height - 1);
				pe.Graphics.DrawLine(pen, 1, this.Height - 1, this.Width - 1, this.Height - 1);
			}
		}
	}
}
