/*
 * Provides the WinForms dialogs that show the spreadsheet engine's dialog view models. Each dialog
 * class only passes its caption to a shared base. The base builds a fixed-size window with OK and
 * Cancel buttons. When the window closes, the base writes the outcome into the view model, where
 * the engine reads it.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Controls.Grids.Core;
using Infragistics.Controls.Grids.Core.Dialogs;

namespace Infragistics.Win.UltraWinSpreadsheet.Dialogs
{
	/// <summary>The dialog services the engine asks the view for.</summary>
	internal class SpreadsheetDialogServicesManager : ISpreadsheetDialogServicesManager
	{
	}

	/// <summary>Base of the control's dialogs: a fixed dialog with OK and Cancel that sets its view model's result.</summary>
	internal class SpreadsheetDialogBase : Form
	{
		private readonly SpreadsheetDialogViewModel viewModel;

		internal SpreadsheetDialogBase(SpreadsheetDialogViewModel viewModel, string caption)
		{
			this.viewModel = viewModel;
			this.Text = caption;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			// This chained assignment sets all three flags to false.
			this.MaximizeBox = this.MinimizeBox = this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(320, 160);
			// Giving each button a DialogResult closes a modal form with that result when it is
			// clicked, and AcceptButton and CancelButton also bind Enter and Esc to them.
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(150, 125) };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(235, 125) };
			this.Controls.Add(ok);
			this.Controls.Add(cancel);
			this.AcceptButton = ok;
			this.CancelButton = cancel;
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Any way of closing other than OK counts as Cancel, including the title-bar close
			// button and Esc. The view model is set before base.OnFormClosed so FormClosed
			// handlers already see the outcome.
			this.viewModel.DialogResult = this.DialogResult == DialogResult.OK ? SpreadsheetDialogResult.OK : SpreadsheetDialogResult.Cancel;
			base.OnFormClosed(e);
		}
	}

	internal class FilterDialog : SpreadsheetDialogBase
	{
		internal FilterDialog(UltraSpreadsheet control, FilterDialogViewModel viewModel) : base(viewModel, "Custom Filter") { }
	}

	internal class TopOrBottomDialog : SpreadsheetDialogBase
	{
		internal TopOrBottomDialog(UltraSpreadsheet control, TopOrBottomDialogViewModel viewModel) : base(viewModel, "Top 10 Filter") { }
	}

	internal class SortDialog : SpreadsheetDialogBase
	{
		internal SortDialog(UltraSpreadsheet control, SortDialogViewModel viewModel) : base(viewModel, "Sort") { }
	}

	internal class FormatCellsDialog : SpreadsheetDialogBase
	{
		internal FormatCellsDialog(FormatCellsDialogViewModel viewModel) : base(viewModel, "Format Cells") { }
	}
}
