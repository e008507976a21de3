using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSpreadsheet.Editors
{
	/// <summary>Base of the owners of the control's editors: the control and its value for the owner's context.</summary>
	internal abstract class SpreadsheetEditorOwnerBase : EmbeddableEditorOwnerBase
	{
		protected SpreadsheetEditorOwnerBase(UltraSpreadsheet control, object context)
		{
			this.Control = control;
			this.Context = context;
		}

		internal UltraSpreadsheet Control { get; private set; }
		internal object Context { get; private set; }

		public override Control GetControl(object ownerContext) { return this.Control; }

		/// <summary>The control, for the context of this owner's editor.</summary>
		public override object GetExternalContext(object ownerContext) { return ownerContext == this.Context ? this.Control : null; }

		public override AppStyling.ComponentRole GetComponentRole(object ownerContext) { return this.Control.ComponentRole; }

		public override bool DesignMode { get { return this.Control.IsDesignMode; } }
	}

	/// <summary>Owns the formatted text editor of the active cell; the control's keys reach it through this owner.</summary>
	internal class CellEditorOwner : SpreadsheetEditorOwnerBase
	{
		internal CellEditorOwner(UltraSpreadsheet control) : base(control, control.cellEditorOwnerContext) { }

		public override object GetValue(object ownerContext) { return this.Control.CellValue; }

		public override bool IsMultiLine(object ownerContext) { return true; }

		internal void RaiseKeyDown(KeyEventArgs e) { this.Control.CellEditor.RaiseOwnerKeyDown(e); }
		internal void RaiseKeyUp(KeyEventArgs e) { this.Control.CellEditor.RaiseOwnerKeyUp(e); }
		internal void RaiseKeyPress(KeyPressEventArgs e) { this.Control.CellEditor.RaiseOwnerKeyPress(e); }
	}

	/// <summary>Owns the text editor of the formula bar.</summary>
	internal class FormulaTextBoxEditorOwner : SpreadsheetEditorOwnerBase
	{
		internal FormulaTextBoxEditorOwner(UltraSpreadsheet control) : base(control, control.formulaTextBoxEditorOwnerContext) { }

		public override object GetValue(object ownerContext) { return this.Control.FormulaTextBoxValue; }

		public override bool IsMultiLine(object ownerContext) { return this.Control.FormulaBar.Expanded; }
	}

	/// <summary>Owns the combo of the name box, whose list holds the engine's names.</summary>
	internal class NameBoxEditorOwner : SpreadsheetEditorOwnerBase
	{
		private readonly ValueList valueList = new ValueList();

		internal NameBoxEditorOwner(UltraSpreadsheet control) : base(control, control.nameBoxEditorOwnerContext) { }

		internal ValueList ValueList { get { return this.valueList; } }

		public override object GetValue(object ownerContext) { return this.Control.Implementation.NameBoxValue; }
	}

	/// <summary>Owns the text editor that renames a worksheet on its tab.</summary>
	internal class TabItemEditorOwner : SpreadsheetEditorOwnerBase
	{
		internal TabItemEditorOwner(UltraSpreadsheet control) : base(control, null) { }

		public override object GetValue(object ownerContext)
		{
			Infragistics.Documents.Excel.Worksheet worksheet = ownerContext as Infragistics.Documents.Excel.Worksheet;
			return worksheet == null ? null : worksheet.Name;
		}
	}

	/// <summary>A window message about to reach the formula text box.</summary>
	internal class WndProcEventArgs : EventArgs
	{
		internal WndProcEventArgs(Message m) { this.M = m; }

		internal Message M { get; private set; }
	}

	/// <summary>Listens to the formula text box's window messages before the text box handles them.</summary>
	internal class FormulaTextBoxNativeWindow : NativeWindow
	{
		internal FormulaTextBoxNativeWindow(TextBox textBox)
		{
			if (textBox.IsHandleCreated)
				this.AssignHandle(textBox.Handle);
			textBox.HandleCreated += (sender, e) => this.AssignHandle(((TextBox)sender).Handle);
			textBox.HandleDestroyed += (sender, e) => this.ReleaseHandle();
		}

		internal event EventHandler<WndProcEventArgs> BeforeWndProc;

		protected override void WndProc(ref Message m)
		{
			this.BeforeWndProc?.Invoke(this, new WndProcEventArgs(m));
			base.WndProc(ref m);
		}
	}
}
