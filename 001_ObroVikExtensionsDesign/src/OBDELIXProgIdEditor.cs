/*
 * A property-grid drop-down editor that lets the user pick one of the project's matching form
 * classes or create a new one. EditValue reaches the component's ADXXFormsItemDesigner through the
 * designer host, refills a shared list box through ScanADXXForms, and adds a "<New...>" entry for
 * two project kinds. It then shows the list as a drop-down, which any mouse-up closes. A plain
 * pick returns the chosen class name. "<New...>" asks for a file name, looks up the item template
 * by wizard name and language, and adds the item on a background thread while returning the class
 * name the item will have.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

namespace ObroVik.Extensions.Design
{
	public abstract class OBDELIXProgIdEditor : UITypeEditor
	{
		/// <summary>
		/// The one property name for which the project is scanned.
		/// </summary>
		public abstract string PropertyName();

		public abstract string GetWizardName();
		public abstract string GetDefaultItemName(string ProjectKind);

		private IWindowsFormsEditorService edSvc = null;
		private ListBox listBox = null;
		private string newValue = string.Empty;

		public static bool CompareOBDELIXStrings(string str1, string str2)
		{
			if (String.Compare(str1.Trim(), str2.Trim(), true, CultureInfo.InvariantCulture) == 0)
				return true;
			else
				return false;
		}

		public string ProjectKind = string.Empty;
		public static string NewItemElement = "<New...>";

		/// <summary>
		/// The editor creates one list box and reuses it, so EditValue clears it before each use;
		/// Sorted keeps the entries in alphabetical order.
		/// </summary>
		public OBDELIXProgIdEditor()
		{
			listBox = new ListBox();
			listBox.MouseUp += new MouseEventHandler(listBox_MouseUp);
			listBox.BorderStyle = BorderStyle.None;
			listBox.Sorted = true;
			listBox.HorizontalScrollbar = true;
		}

		public string NewValue
		{
			get
			{
				return newValue;
			}
			set
			{
				newValue = value;
			}
		}

		private DialogResult ShowForm(IServiceProvider provider, Form form)
		{
			// Shows the dialog through the host's IUIService when one is offered, and otherwise
			// through Form.ShowDialog.
			IUIService service = (IUIService)provider.GetService(typeof(IUIService));
			if (service != null)
			{
				return service.ShowDialog(form);
			}
			else
				return form.ShowDialog();
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// Reset here so that NewValue reports only a plain pick made during this call.
			newValue = string.Empty;

			try
			{
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (edSvc != null)
				{
					IDesignerHost host = provider.GetService(typeof(IDesignerHost)) as IDesignerHost;
					if (host != null)
					{
						IDesigner desigmingKeeper = host.GetDesigner((System.ComponentModel.IComponent)context.Instance);
						if (desigmingKeeper is ADXXFormsItemDesigner)
						{
							ADXXFormsItemDesigner designerKeeper = desigmingKeeper as ADXXFormsItemDesigner;

							listBox.Items.Clear();
							// The scan runs only when the edited property's name equals
							// PropertyName(), after trimming and ignoring case, and only the scan
							// refreshes the ProjectKind read below.
							if (CompareOBDELIXStrings(context.PropertyDescriptor.Name, PropertyName()))
								designerKeeper.ScanADXXForms(listBox, host);

							// Upper-cased to match the upper-case constants in LangKinds; other
							// kinds get no "<New...>" entry.
							string projectKind = designerKeeper.ProjectKind.ToUpper();
							switch (projectKind)
							{
								case Extensions.Design.LangKinds.CSharpProjectKind:
								case Extensions.Design.LangKinds.VBProjectKind:
								listBox.Items.Add(NewItemElement);
								break;
							}

							// Blocks until the drop-down closes, which listBox_MouseUp triggers on
							// any mouse release in the list.
							edSvc.DropDownControl(listBox);
							if (listBox.SelectedIndex > -1)
							{
								if ((string)listBox.Items[listBox.SelectedIndex] == NewItemElement)
								{
									try
									{
										EnvDTE.DTE dte = provider.GetService(typeof(EnvDTE.DTE)) as EnvDTE.DTE;
										if (dte != null)
										{
											EnvDTE.ProjectItem item = host.GetService(typeof(EnvDTE.ProjectItem)) as EnvDTE.ProjectItem;
											if (item != null)
											{
												EnvDTE.Project project = item.ContainingProject;
												if (project != null)
												{
													string projectLang = string.Empty;

													projectKind = project.Kind.ToUpper();
													switch (projectKind)
													{
														case Extensions.Design.LangKinds.CSharpProjectKind:
														projectLang = "CSharp";
														break;

														case Extensions.Design.LangKinds.VBProjectKind:
														projectLang = "VisualBasic";
														break;
													}

													if (projectLang.Length > 0)
													{
														// Reached only for the two project kinds that have a
														// language name; the dialog is shown through
														// ShowForm.
														NewItemNameForm newItemNameForm = new NewItemNameForm(project, project.Kind, GetDefaultItemName(project.Kind));
														if (ShowForm(provider, newItemNameForm) == DialogResult.OK)
														{
															string path = GetVsProjectItemTemplatePath(projectLang, GetWizardName(), dte);

															EventHandler worker = new EventHandler(this.AddFromTemplate);
															// BeginInvoke runs AddFromTemplate on a thread-pool
															// thread, so this method returns before the new item
															// exists in the project.
															worker.BeginInvoke(this, new AddItemEventArgs(project, path, newItemNameForm.NewItemName), null, null);

															// Joins the project's default namespace and the
															// entered name without its extension, so "MyAddin"
															// and "Form2.cs" give "MyAddin.Form2".
															value = OBDELIXSolutionUtilites.GetDefaultNameSpace(project) + "." + Path.GetFileNameWithoutExtension(newItemNameForm.NewItemName);

															return value;
														}
													}
													Marshal.ReleaseComObject(project);
												}
												Marshal.ReleaseComObject(item);
											}
										}
									}
									catch (Exception ex)
									{
										// On failure the message goes to the trace output and the
										// incoming value is returned unchanged.
										Trace.WriteLine("EditValue: " + Environment.NewLine + ex.Message + Environment.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty), "Add-in Express for Microsoft Office and .NET");
										return value;
									}
								}
								else
								{
									// A pick equal to the current value leaves both value and
									// NewValue as they are.
									if ((string)value != (string)listBox.Items[listBox.SelectedIndex])
									{
										newValue = (string)listBox.Items[listBox.SelectedIndex];
										value = newValue;
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any other exception is shown in a message box, and the value passed in is
				// returned.
				MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return value;
		}

		private void AddFromTemplate(object o, EventArgs e)
		{
			// Waits 100 ms, then adds the item using the project, template path and name carried
			// in the AddItemEventArgs.
			Thread.Sleep(100);
			AddItemEventArgs args = e as AddItemEventArgs;
			args.Project.ProjectItems.AddFromTemplate(args.Template, args.NewItemName);

		}

		/// <summary>
		/// Calls Solution.GetProjectItemTemplate(itemName, lang) through late binding and returns
		/// the result as a string, or null when there is no DTE or solution.
		/// </summary>
		internal static string GetVsProjectItemTemplatePath(string lang, string itemName, EnvDTE.DTE dte)
		{
			if (dte != null)
			{
				EnvDTE.Solution solution = dte.Solution;
				if (solution != null)
				{
					Type solutionType = solution.GetType();
					return Convert.ToString(solutionType.InvokeMember("GetProjectItemTemplate", System.Reflection.BindingFlags.InvokeMethod, null, solution, new object[] {itemName, lang}));
				}
			}
			return null;
		}

		private void listBox_MouseUp(object sender, MouseEventArgs e)
		{
			edSvc.CloseDropDown();
		}

		/// <summary>
		/// Offers the drop-down style only while an instance is being edited; otherwise the base
		/// decides.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if ((context != null) && (context.Instance != null))
			{
				return UITypeEditorEditStyle.DropDown;
			}
			return base.GetEditStyle(context);
		}
	}

}
