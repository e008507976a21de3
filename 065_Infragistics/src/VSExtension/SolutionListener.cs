/*
 * Polls the Visual Studio solution and reports Infragistics MVC helper controls found in .aspx and
 * .cshtml files of projects that reference Infragistics.Web.Mvc. After the DTE initializer calls
 * back with feedback enabled, a ten-second timer detects opened, switched or closed solutions.
 * Found files live in _projItems and later additions in _projNewItems, and closing a solution
 * reports the new ones before clearing both.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Infragistics.VSExtension;
using System.Windows.Forms;
using System.Security.Principal;
namespace Infragistics.VSExtension
{
	partial class SolutionListener
	{
		/// <summary>
		/// Static so the static timer callback can reach them; _solnFullName lets TimerTick notice
		/// that a different solution replaced the tracked one.
		/// </summary>
		static EnvDTE80.DTE2 _dte = null;
		static EnvDTE.Solution _solution = null;
		static string _solnFullName = String.Empty;
		DteInitializer _dteInitializer = null;
		System.Threading.Timer _timer = null;
		System.Threading.Timer _reportTimer = null;

		/// <summary>
		/// Both are keyed by the item's first file path, and Add throws if that path is already
		/// present.
		/// </summary>
		Dictionary<String, EnvDTE.ProjectItem> _projItems = new Dictionary<string, EnvDTE.ProjectItem>();
		Dictionary<String, EnvDTE.ProjectItem> _projNewItems = new Dictionary<string, EnvDTE.ProjectItem>();


		public SolutionListener( Microsoft.VisualStudio.Shell.Interop.IVsShell shellService, EnvDTE80.DTE2 dte )
		{
			_dte = dte;

			_dteInitializer = new DteInitializer( shellService, InitDTECallback );
		}

		private void InitDTECallback()
		{
			// The null check keeps a repeated callback from starting a second timer.
			if (TelemetryLog.SendFeedback && _timer == null)
			{
				_timer = new System.Threading.Timer(TimerTick, this, TimeSpan.Zero, TimeSpan.FromSeconds(10));
			}
		}

		static void TimerTick(object obj)
		{
			SolutionListener solnListen = obj as SolutionListener;

			if (_dte.Solution.IsOpen)
			{
				// A switched solution is closed first, which resets _solution so the next check in
				// this same tick opens the new one.
				if (_solution != null && _dte.Solution.FullName != _solnFullName)
					solnListen.SolutionClosed();
				if (_solution == null)
					solnListen.SolutionOpened();
			}
			else
			{
				if (_solution != null)
					solnListen.SolutionClosed();
			}
		}

		void SolutionEvents_BeforeClosing()
		{
			SolutionClosed();
		}
		
		void MiscFilesEvents_ItemAdded(EnvDTE.ProjectItem pi)
		{
			_projNewItems.Add(pi.FileNames[0], pi);
		}

		void MiscFilesEvents_ItemRemoved(EnvDTE.ProjectItem pi)
		{
            if(_projNewItems.ContainsKey(pi.FileNames[0]))
                _projNewItems.Remove(pi.FileNames[0]);
		}

		void MiscFilesEvents_ItemRenamed(EnvDTE.ProjectItem pi, string oldName)
		{
            if (_projNewItems.ContainsKey(oldName))
                _projNewItems.Remove(oldName);
			_projNewItems.Add(pi.FileNames[0],pi);
		}

		/// <summary>
		/// Clears both dictionaries, collects supported files from every project that has a code
		/// model and references Infragistics.Web.Mvc, then reports them; any exception, even a null
		/// _solution, silently ends the pass.
		/// </summary>
		void ReportInitControlUse( object obj )
		{
			try
			{
				SolutionListener solnListen = obj as SolutionListener;
				
				if (solnListen == null || solnListen._projItems == null || solnListen._projNewItems == null)
					return;

				solnListen._projItems.Clear();
				solnListen._projNewItems.Clear();

				foreach ( EnvDTE.Project prj in _solution.Projects )
				{
                    if(prj.CodeModel == null)
                        continue;

					VSLangProj.VSProject vsProject = prj.Object as VSLangProj.VSProject;
					if(vsProject != null)
					{
						VSLangProj.References vsReferences = vsProject.References;
						if (vsReferences != null)
						{
							VSLangProj.Reference vsReference = vsProject.References.Item("Infragistics.Web.Mvc");
							if(vsReference != null)
                                solnListen.FindProjectItems(prj.ProjectItems,solnListen._projItems);
						}
					}
				}	
				solnListen.ReportControlUse(solnListen._projItems);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The try wraps the whole loop, so one unreadable file stops reporting for the files after
		/// it; files whose project no longer yields the reference are skipped.
		/// </summary>
		private void ReportControlUse(Dictionary<String, EnvDTE.ProjectItem> items)
		{
			try
			{
				foreach (String file in items.Keys)
				{
					string filetext;
					using (System.IO.StreamReader reader = System.IO.File.OpenText(file))
					{
						filetext = reader.ReadToEnd();
					}

                    EnvDTE.ProjectItem item = items[file];
					VSLangProj.VSProject vsProject = item.ContainingProject.Object as VSLangProj.VSProject;
					if (vsProject != null)
					{
						VSLangProj.References vsReferences = vsProject.References;
						if (vsReferences != null)
						{
							VSLangProj.Reference vsReference = vsReferences.Item("Infragistics.Web.Mvc");
							if (vsReference != null)
							{
								if (file.EndsWith(".aspx") || file.EndsWith(".cshtml"))
								{
									int ndx = 0;
									string appendText = "Html.Infragistics";
									while ((ndx = filetext.IndexOf(appendText, ndx))  >= 0)
									{
										// In "@(Html.Infragistics().Grid(...))" the first dot
										// after the match is the one before Grid, so vbegin points
										// at G, vend at the next '(' and control is "Grid".
										int vbegin = filetext.IndexOf(".", ndx + appendText.Length) + 1;
										int vend = filetext.IndexOf("(", vbegin);
										// vbegin is zero only when no dot follows, so a missing
										// dot or parenthesis ends the scan of this file.
										if (vbegin == 0 || vend < 0)
											break;
										string control = filetext.Substring(vbegin, vend - vbegin).Trim();

										TelemetryLog.SendWebRequest(new RequestData() { Control = control, Product = "IgniteUI ASP.NET MVC", What = "In Use", Who = vsReference });

										Trace.WriteLine("Infragistics feedback sent for:");
										Trace.WriteLine(control);

										ndx = vend;
									}
								}
							}
						}
					}
				}
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// EndsWith is case-sensitive here, so a name ending in .CSHTML is not matched.
		/// </summary>
		private bool IsExtensionSupported(string name)
		{
			string[] extlst = {".cshtml", ".aspx"};

            foreach (string item in extlst)
            {
                if(name.EndsWith(item))
                    return true;          
            }

			return false;
		}

		/// <summary>
		/// Recurses into items with children; a supported leaf goes into repo when newItems is
		/// null, otherwise into newItems only if repo lacks its path. Names from nested folders are
		/// returned only when this level itself added a file.
		/// </summary>
		private string FindProjectItems(EnvDTE.ProjectItems prjitems, Dictionary<String, EnvDTE.ProjectItem> repo, Dictionary<String, EnvDTE.ProjectItem> newItems = null)
		{
            string addedfiles = string.Empty;
            bool hadadd = false;

			foreach (EnvDTE.ProjectItem prjItem in prjitems)
			{
				try {
                    if (prjItem.ProjectItems != null && prjItem.ProjectItems.Count > 0)
                        addedfiles += "\n" + FindProjectItems(prjItem.ProjectItems, repo, newItems);
                    else if (IsExtensionSupported(prjItem.Name))
                    {
                        if (newItems != null)
                        {
                            if (!repo.ContainsKey(prjItem.FileNames[0]))
                            {
                                addedfiles += "\n  " + prjItem.Name;
                                hadadd = true;
                                newItems.Add(prjItem.FileNames[0], prjItem);
                            }
                        }
                        else
                        {
                            addedfiles += "\n  " + prjItem.Name;
                            hadadd = true;
                            repo.Add(prjItem.FileNames[0], prjItem);
                        }
                    }

				} catch (Exception e) {
					// One failing item, such as a duplicate path, is traced and skipped while the
					// loop goes on.
					Trace.WriteLine(addedfiles + " " + e.Message );
				}
			}
            if (hadadd)
                return addedfiles;
            else
                return String.Empty;
		}

		/// <summary>
		/// New files are reported before the state is cleared, and the null _solution lets a later
		/// tick call SolutionOpened.
		/// </summary>
		void SolutionClosed()
		{
			ReportRecentControlUse();
			_solution = null;
			_solnFullName = String.Empty;
			_projItems.Clear();
			_projNewItems.Clear();
		}

		private void ReportRecentControlUse()
		{
			ReportControlUse(_projNewItems);
		}
	}
}
