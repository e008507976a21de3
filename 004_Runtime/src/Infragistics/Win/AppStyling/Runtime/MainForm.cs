using System;
using System.Windows.Forms;

namespace Infragistics.Win.AppStyling.Runtime
{
	/// <summary>
	/// The runtime style editor's window: it shows the style library the runtime component names and
	/// the file it was loaded from. No style manager is loaded in this program, so loading from it
	/// leaves the library empty.
	/// </summary>
	internal class MainForm : Form
	{
		private string formInfo = string.Empty;
		private string styleLibraryName = string.Empty;
		private string currentFileName;

		public MainForm()
		{
			this.StartPosition = FormStartPosition.Manual;
			this.Size = new System.Drawing.Size(480, 600);
			this.UpdateCaption();
		}

		/// <summary>The file the shown library was loaded from; null when none was.</summary>
		public string CurrentFileName
		{
			get { return this.currentFileName; }
		}

		/// <summary>Names the application in the caption.</summary>
		public void SetFormInfo(string mainWindowCaption)
		{
			this.formInfo = mainWindowCaption ?? string.Empty;
			this.UpdateCaption();
		}

		/// <summary>Names the style library being edited.</summary>
		public void UpdateStyleLibraryName(string name)
		{
			this.styleLibraryName = name ?? string.Empty;
			this.UpdateCaption();
		}

		/// <summary>Takes the library the style manager holds; without one loaded there is no file.</summary>
		public void LoadFromStyleManager()
		{
			this.currentFileName = null;
			this.UpdateCaption();
		}

		private void UpdateCaption()
		{
			string library = this.styleLibraryName.Length > 0 ? this.styleLibraryName : "AppStylistRuntime";
			this.Text = this.formInfo.Length > 0 ? library + " - " + this.formInfo : library;
		}
	}

	/// <summary>The type the runtime component's toolbox bitmap is found beside.</summary>
	internal class AppStylistSupport
	{
	}
}
