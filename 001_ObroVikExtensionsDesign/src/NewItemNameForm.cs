/*
 * A fixed-size modal dialog that asks for a new item's file name. The constructor picks the
 * extension once and builds the controls. NewItemName is read after the dialog closes. OK and
 * Cancel close it through their DialogResult, so the caller checks what ShowDialog returns before
 * using the name.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ObroVik.Extensions.Design
{
	/// <summary>
	/// Asks for the file name of a new item. The name gets the project language's extension
	/// (.cs or .vb) when it has none.
	/// </summary>
	class NewItemNameForm : Form
	{
		private TextBox textBoxName;
		private string extension;

		public NewItemNameForm(EnvDTE.Project project, string projectKind, string defaultName)
		{
			// Any project kind other than the VB kind gets ".cs".
			extension = Globals.CompareOBDELIXStrings(projectKind, LangKinds.VBProjectKind) ? ".vb" : ".cs";

			Text = "Add New Item";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			ClientSize = new Size(320, 80);

			Label label = new Label();
			label.Text = "Name:";
			label.SetBounds(8, 12, 50, 20);
			textBoxName = new TextBox();
			textBoxName.Text = defaultName;
			textBoxName.SetBounds(60, 10, 250, 20);

			Button buttonOK = new Button();
			buttonOK.Text = "OK";
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.SetBounds(154, 45, 75, 23);
			Button buttonCancel = new Button();
			buttonCancel.Text = "Cancel";
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.SetBounds(235, 45, 75, 23);

			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			Controls.AddRange(new Control[] { label, textBoxName, buttonOK, buttonCancel });
		}

		public string NewItemName
		{
			get
			{
				string name = textBoxName.Text.Trim();
				// HasExtension is true for any dot followed by characters. So "Form1.designer" is
				// returned unchanged, "Form1" becomes "Form1.cs", and an empty or blank box gives
				// just ".cs".
				return Path.HasExtension(name) ? name : name + extension;
			}
		}
	}
}
