// Stand-in for Visual Studio's automation model over a solution on disk (see HostObject.cs): one C#
// project whose items are the files and folders under its folder, each .cs file with a code model
// read by the C# compiler's parser (namespaces, classes and their bases, resolved against the file's
// usings and the loaded assemblies), the project's references, and the solution and file events
// that the host raises when it opens or closes the solution or adds a file. Like the IDE, which
// resolves the type names of a project's code from its references, the host answers a type name that
// the runtime can't find from the assemblies loaded in it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EnvDTE;
using EnvDTE80;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace VsHost
{
	public class HostSolution
	{
		public const string CSharpProjectKind = "{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}";

		public readonly DTE2 Dte;
		public readonly Project Project;
		public readonly Events Events;
		public bool IsOpen = true;
		readonly string folder;
		readonly List<ProjectItem> items;

		/// <summary>
		/// Opens the solution file that holds one project over projectFolder, with the given default
		/// namespace and the names and versions of the assemblies it references.
		/// </summary>
		public HostSolution(string solutionFile, string projectFolder, string defaultNamespace, params string[] references)
		{
			AppDomain.CurrentDomain.TypeResolve -= ResolveType;
			AppDomain.CurrentDomain.TypeResolve += ResolveType;
			folder = projectFolder;
			Dictionary<string, object> project = new Dictionary<string, object>();
			Project = HostObject.Create<Project>(project);
			items = ReadItems(projectFolder);

			Dictionary<string, object> refs = references.ToDictionary(r => r.Split(',')[0], r => (object)HostObject.Create<VSLangProj.Reference>(new Dictionary<string, object> {
				{ "Name", r.Split(',')[0] }, { "Version", r.Contains(",") ? r.Split(',')[1] : "" } }));
			object vsProject = HostObject.Create<VSLangProj.VSProject>(new Dictionary<string, object> {
				{ "References", HostObject.Create<VSLangProj.References>(new Dictionary<string, object> {
					{ "Item", Function(a => refs.ContainsKey((string)a[0]) ? refs[(string)a[0]] : null) },
					{ "Count", refs.Count }, { "GetEnumerator", Function(a => refs.Values.GetEnumerator()) } }) } });
			Property defaultNamespaceProperty = HostObject.Create<Property>(new Dictionary<string, object> { { "Name", "DefaultNamespace" }, { "Value", defaultNamespace } });

			project["Kind"] = CSharpProjectKind;
			project["Name"] = Path.GetFileName(projectFolder);
			project["FullName"] = Path.Combine(projectFolder, Path.GetFileName(projectFolder) + ".csproj");
			project["ProjectItems"] = Collection<ProjectItems>(items, new Dictionary<string, object> {
				{ "AddFromTemplate", Function(a => AddFromTemplate((string)a[0], (string)a[1])) } });
			project["Properties"] = HostObject.Create<Properties>(new Dictionary<string, object> {
				{ "Item", Function(a => (string)a[0] == "DefaultNamespace" ? defaultNamespaceProperty : null) } });
			project["CodeModel"] = HostObject.Create<CodeModel>(new Dictionary<string, object> { { "Language", CodeModelLanguageConstants.vsCMLanguageCSharp } });
			project["Object"] = vsProject;

			Solution solution = (Solution)HostObject.Create<SolutionDispatch>(new Dictionary<string, object> {
				{ "IsOpen", Function(a => IsOpen) },
				{ "FullName", Function(a => IsOpen ? solutionFile : "") },
				{ "Projects", Collection<Projects>(new List<Project> { Project }) },
				{ "GetProjectItemTemplate", Function(a => Path.Combine(Path.GetDirectoryName(solutionFile), "Templates", (string)a[1], (string)a[0])) } }, typeof(Solution));
			Events = HostObject.Create<Events>(new Dictionary<string, object> {
				{ "SolutionEvents", HostObject.Create<SolutionEvents>(new Dictionary<string, object>()) },
				{ "MiscFilesEvents", HostObject.Create<ProjectItemsEvents>(new Dictionary<string, object>()) } });
			Dte = HostObject.Create<DTE2>(new Dictionary<string, object> { { "Solution", solution }, { "Events", Events } }, typeof(DTE));
		}

		/// <summary>
		/// The item of the file at this path, looked for through the project's folders.
		/// </summary>
		public ProjectItem Find(string path)
		{
			Func<IEnumerable<ProjectItem>, ProjectItem> find = null;
			find = list => list.Select(i => i.get_FileNames(1) == path ? i : find(i.ProjectItems.Cast<ProjectItem>())).FirstOrDefault(i => i != null);
			return find(items);
		}

		/// <summary>
		/// Closes the solution as the user would: BeforeClosing first, then the solution is no longer open.
		/// </summary>
		public void Close()
		{
			HostObject.Raise(Events.SolutionEvents, "BeforeClosing");
			IsOpen = false;
		}

		ProjectItem AddFromTemplate(string template, string name)
		{
			string path = Path.Combine(folder, name);
			File.Copy(template, path);
			ProjectItem item = FileItem(path);
			items.Add(item);
			HostObject.Raise(Events.MiscFilesEvents, "ItemAdded", item);
			return item;
		}

		List<ProjectItem> ReadItems(string directory)
		{
			List<ProjectItem> list = Directory.GetDirectories(directory).OrderBy(d => d).Select(d => HostObject.Create<ProjectItem>(new Dictionary<string, object> {
				{ "Name", Path.GetFileName(d) }, { "FileNames", Function(a => d) }, { "FileCodeModel", null },
				{ "ContainingProject", Project }, { "ProjectItems", Collection<ProjectItems>(ReadItems(d)) } })).ToList();
			list.AddRange(Directory.GetFiles(directory).Where(f => !f.EndsWith("proj")).OrderBy(f => f).Select(FileItem));
			return list;
		}

		ProjectItem FileItem(string path)
		{
			return HostObject.Create<ProjectItem>(new Dictionary<string, object> {
				{ "Name", Path.GetFileName(path) }, { "FileNames", Function(a => path) }, { "ContainingProject", Project },
				{ "FileCodeModel", path.EndsWith(".cs") ? HostObject.Create<FileCodeModel>(new Dictionary<string, object> {
					{ "CodeElements", Collection<CodeElements>(ReadCode(File.ReadAllText(path))) } }) : null },
				{ "ProjectItems", Collection<ProjectItems>(new List<ProjectItem>()) } });
		}

		static List<CodeElement> ReadCode(string source)
		{
			CompilationUnitSyntax unit = CSharpSyntaxTree.ParseText(source).GetCompilationUnitRoot();
			string[] usings = unit.Usings.Select(u => u.Name.ToString()).ToArray();
			return Elements(unit.Members, "", usings);
		}

		static List<CodeElement> Elements(IEnumerable<MemberDeclarationSyntax> members, string ns, string[] usings)
		{
			List<CodeElement> list = new List<CodeElement>();
			foreach (MemberDeclarationSyntax member in members)
			{
				BaseNamespaceDeclarationSyntax nsSyntax = member as BaseNamespaceDeclarationSyntax;
				ClassDeclarationSyntax classSyntax = member as ClassDeclarationSyntax;
				if (nsSyntax != null)
				{
					string name = ns.Length > 0 ? ns + "." + nsSyntax.Name : nsSyntax.Name.ToString();
					list.Add(Element<CodeNamespace>(vsCMElement.vsCMElementNamespace, name, "Members", Collection<CodeElements>(Elements(nsSyntax.Members, name, usings))));
				}
				else if (classSyntax != null)
				{
					string name = ns.Length > 0 ? ns + "." + classSyntax.Identifier.Text : classSyntax.Identifier.Text;
					// In C# the base class comes first in the list; the others are interfaces.
					List<CodeElement> bases = (classSyntax.BaseList == null ? Enumerable.Empty<BaseTypeSyntax>() : classSyntax.BaseList.Types)
						.Select((b, i) => Element<CodeElement>(i == 0 ? vsCMElement.vsCMElementClass : vsCMElement.vsCMElementInterface, Resolve(b.Type.ToString(), ns, usings), null, null)).ToList();
					list.Add(Element<CodeClass>(vsCMElement.vsCMElementClass, name, "Bases", Collection<CodeElements>(bases)));
				}
			}
			return list;
		}

		/// <summary>
		/// The full name of a type as written in a file: through the file's usings to a loaded type,
		/// else in the file's namespace.
		/// </summary>
		static string Resolve(string name, string ns, string[] usings)
		{
			foreach (string prefix in usings)
			{
				string fullName = prefix + "." + name;
				if (AppDomain.CurrentDomain.GetAssemblies().Any(a => a.GetType(fullName) != null))
					return fullName;
			}
			return name.Contains(".") || ns.Length == 0 ? name : ns + "." + name;
		}

		/// <summary>
		/// What the plug-ins see of the solution when they call it late-bound (through IDispatch in
		/// the IDE); the calls go to the stand-in's members.
		/// </summary>
		public class SolutionDispatch : MarshalByRefObject
		{
			public string GetProjectItemTemplate(string templateName, string language)
			{
				throw new NotSupportedException();
			}
		}

		static System.Reflection.Assembly ResolveType(object sender, ResolveEventArgs e)
		{
			return AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => !a.IsDynamic && a.GetType(e.Name) != null);
		}

		static CodeElement Element<T>(vsCMElement kind, string fullName, string childrenName, object children)
		{
			Dictionary<string, object> members = new Dictionary<string, object> {
				{ "Kind", kind }, { "FullName", fullName }, { "Name", fullName.Substring(fullName.LastIndexOf('.') + 1) } };
			if (childrenName != null)
				members[childrenName] = children;
			return (CodeElement)(object)HostObject.Create<T>(members, typeof(CodeElement));
		}

		static T Collection<T>(IList list, Dictionary<string, object> more = null)
		{
			Dictionary<string, object> members = more ?? new Dictionary<string, object>();
			members["Count"] = Function(a => list.Count);
			members["GetEnumerator"] = Function(a => list.GetEnumerator());
			members["Item"] = Function(a => a[0] is int ? list[(int)a[0] - 1] : list.Cast<object>().FirstOrDefault(o => (string)o.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, o, null) == (string)a[0]));
			return HostObject.Create<T>(members);
		}

		static Func<object[], object> Function(Func<object[], object> function)
		{
			return function;
		}
	}
}
