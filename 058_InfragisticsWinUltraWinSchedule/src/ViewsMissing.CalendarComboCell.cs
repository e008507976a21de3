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
			// the combo edits with the column's settings, and its drop down raises the column's events
			UltraCalendarComboColumn column = combo.Column = this.OwningColumn as UltraCalendarComboColumn;
			if ( column != null )
			{
				combo.BorderStyleDropDown = column.BorderStyleDropDown;
				combo.DateButtonAppearance = column.HasDateButtonAppearance ? column.DateButtonAppearance : null;
				combo.DateButtonAreaAppearance = column.HasDateButtonAreaAppearance ? column.DateButtonAreaAppearance : null;
				combo.DropDownAppearance = column.HasDropDownAppearance ? column.DropDownAppearance : null;
				combo.SpinButtonIncrement = column.SpinButtonIncrement;
				combo.SpinButtonIncrementValue = column.SpinButtonIncrementValue;
				combo.SpinButtonsVisible = column.SpinButtonsVisible;
			}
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
			this.BeforeDropDown += delegate( object sender, System.ComponentModel.CancelEventArgs e ) { if ( this.Column != null ) this.Column.CalendarComboEditor_BeforeDropDown( sender, e ); };
			this.AfterDropDown += delegate( object sender, EventArgs e ) { if ( this.Column != null ) this.Column.CalendarComboEditor_AfterDropDown( sender, e ); };
			this.AfterCloseUp += delegate( object sender, EventArgs e ) { if ( this.Column != null ) this.Column.CalendarComboEditor_AfterCloseUp( sender, e ); };
		}

		/// <summary>The column of the cell being edited.</summary>
		internal UltraCalendarComboColumn Column { get; set; }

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
