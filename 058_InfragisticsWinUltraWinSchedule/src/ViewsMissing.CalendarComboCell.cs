using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraDataGridView
{
	/// <summary>The cell of an <see cref="UltraCalendarComboColumn"/>: it shows its date and edits it in a calendar combo.</summary>
	public class UltraCalendarComboCell : DataGridViewTextBoxCell
	{
		public override Type EditType
		{
			get { return typeof( UltraCalendarComboEditingControl ); }
		}

		public override void InitializeEditingControl( int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle )
		{
			// (the text box cell's would take the editing control for its text box)
			UltraCalendarComboEditingControl combo = (UltraCalendarComboEditingControl)this.DataGridView.EditingControl;
			combo.Value = this.GetValue( rowIndex );
			combo.EditingControlValueChanged = false;
		}
	}

	/// <summary>The calendar combo a <see cref="UltraCalendarComboCell"/> is edited in; a date it takes becomes the cell's.</summary>
	public class UltraCalendarComboEditingControl : UltraCalendarCombo, IDataGridViewEditingControl
	{
		public UltraCalendarComboEditingControl()
		{
			this.ValueChanged += delegate
			{
				this.EditingControlValueChanged = true;
				if ( this.EditingControlDataGridView != null )
					this.EditingControlDataGridView.NotifyCurrentCellDirty( true );
			};
		}

		public DataGridView EditingControlDataGridView { get; set; }

		public object EditingControlFormattedValue
		{
			get { return this.Text; }
			set { this.Text = value as string; }
		}

		public int EditingControlRowIndex { get; set; }

		public bool EditingControlValueChanged { get; set; }

		public Cursor EditingPanelCursor
		{
			get { return Cursors.Default; }
		}

		public bool RepositionEditingControlOnValueChange
		{
			get { return false; }
		}

		public void ApplyCellStyleToEditingControl( DataGridViewCellStyle dataGridViewCellStyle )
		{
			this.Font = dataGridViewCellStyle.Font;
		}

		public bool EditingControlWantsInputKey( Keys keyData, bool dataGridViewWantsInputKey )
		{
			return this.InternalIsInputKey( keyData ) || !dataGridViewWantsInputKey;
		}

		public object GetEditingControlFormattedValue( DataGridViewDataErrorContexts context )
		{
			return this.Text;
		}

		public void PrepareEditingControlForEdit( bool selectAll )
		{
		}
	}
}
