// Stand-in for the message box library (`Infragistics.Win.UltraMessageBox`, a namespace no part of this repository
// declares) as 058's model, views and dialogs call it: the Show overloads they use, handed on to the Windows Forms
// message box.
using System.Windows.Forms;

namespace Infragistics.Win.UltraMessageBox
{
	public static class UltraMessageBoxManager
	{
		public static DialogResult Show( string text, string caption )
		{
			return MessageBox.Show( text, caption );
		}

		public static DialogResult Show( string text, string caption, MessageBoxButtons buttons )
		{
			return MessageBox.Show( text, caption, buttons );
		}

		public static DialogResult Show( string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon )
		{
			return MessageBox.Show( text, caption, buttons, icon );
		}

		public static DialogResult Show( string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton )
		{
			return MessageBox.Show( text, caption, buttons, icon, defaultButton );
		}

		public static DialogResult Show( IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton )
		{
			return MessageBox.Show( owner, text, caption, buttons, icon, defaultButton );
		}

		public static DialogResult Show( IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon )
		{
			return MessageBox.Show( owner, text, caption, buttons, icon );
		}
	}
}
