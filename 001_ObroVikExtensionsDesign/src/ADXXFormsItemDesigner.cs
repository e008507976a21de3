/*
 * Lists, in a Windows Forms list box, the full names of classes whose direct base is the type a
 * subclass returns from FormType, taken from the project that holds the item being designed.
 * ScanADXXForms gets that project from the designer host, stores its kind in ProjectKind, and
 * hands it to ProcessItems. ProcessItems walks the project items recursively and passes each
 * file's code model to ProcessNamespace and ProcessClass, and ProcessBases does the base-type
 * test. Each EnvDTE object taken from a collection is released with Marshal.ReleaseComObject once
 * visited. GetDTE separately finds, through the running object table, the automation object of the
 * development environment that runs in this process.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using EnvDTE;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;
using ObroVik.Extensions.Design;

namespace ObroVik.Extensions.Design
{
    public abstract class ADXXFormsItemDesigner : ComponentDesigner
    {
        /// <summary>
        /// Each subclass supplies this; its result is the base type that ScanADXXForms matches
        /// classes against.
        /// </summary>
        internal abstract Type FormType();

		/// <summary>
		/// Gets a new random Guid on every Initialize call.
		/// </summary>
		private Guid regMenuGroup;

        /// <summary>
        /// With PreserveSig false, a failing HRESULT from these oleaut32 calls is raised as a .NET
        /// exception instead of being returned.
        /// </summary>
        [DllImport("oleaut32.dll", CharSet = CharSet.Unicode, PreserveSig = false)]
        public static extern void RegisterTypeLib(
            System.Runtime.InteropServices.ComTypes.ITypeLib ptlib,
            [MarshalAs(UnmanagedType.LPWStr)] string szFullPath,
            [MarshalAs(UnmanagedType.LPWStr)] string szHelpDir);

        [DllImport("oleaut32.dll", CharSet = CharSet.Unicode, PreserveSig = false)]
        public static extern void UnRegisterTypeLib(
            ref Guid g,
            int wVerMajor, int wVerMinor, int LCID,
            System.Runtime.InteropServices.ComTypes.SYSKIND syskind);

        /// <summary>
        /// These two ole32 imports keep the default PreserveSig, so they return the HRESULT as an
        /// int and do not throw on failure.
        /// </summary>
        [DllImport("ole32.dll")]
        public static extern int GetRunningObjectTable(
            int reserved, 
            out System.Runtime.InteropServices.ComTypes.IRunningObjectTable prot);
        
        [DllImport("ole32.dll")]
        public static extern int CreateBindCtx(
            int reserved, 
            out System.Runtime.InteropServices.ComTypes.IBindCtx ppbc);

        /// <summary>
        /// Same comparison as Globals.CompareOBDELIXStrings. Null arguments throw.
        /// </summary>
        public static bool CompareOBDELIXStrings(string str1, string str2)
        {
            // Both strings are trimmed and compared case-insensitively under the invariant
            // culture, so " Form1 " and "form1" give true.
            if (String.Compare(str1.Trim(), str2.Trim(), true, CultureInfo.InvariantCulture) == 0)
                return true;
            else
                return false;
        }

		/// <summary>
		/// Initialize fills this from the designer's services; it stays null when the host offers
		/// no change service.
		/// </summary>
		private System.ComponentModel.Design.IComponentChangeService iComponentChangeService = null;

		/// <summary>
		/// ScanADXXForms sets this to the project's Kind string, and OBDELIXProgIdEditor reads it
		/// right after the scan to decide whether to offer a new-item entry.
		/// </summary>
		public string ProjectKind = string.Empty;
		/// <summary>
		/// Holds the component passed to Initialize.
		/// </summary>
		internal object instance = null;

		/// <summary>
		/// Walks the running object table one moniker at a time and stops at the first entry that
		/// belongs to this process; dteObj ends null when no entry matches.
		/// </summary>
		internal static void GetDTE(out object dteObj)
		{
			dteObj = null;
			IntPtr fetched = IntPtr.Zero;
			System.Runtime.InteropServices.ComTypes.IRunningObjectTable prot;
			
			GetRunningObjectTable(0, out prot);
			System.Runtime.InteropServices.ComTypes.IEnumMoniker enumMoniker;

			prot.EnumRunning(out enumMoniker);
			enumMoniker.Reset();
			System.Runtime.InteropServices.ComTypes.IMoniker[] rgelt = new System.Runtime.InteropServices.ComTypes.IMoniker[1];
			System.Runtime.InteropServices.ComTypes.IBindCtx bindCtx;
			string displayName, curProcId;
			int hwnd = 0;
			bool isMsitool = false;

			// Matched as a suffix of the display name, so process 1234 matches a
			// "!VisualStudio.DTE" name that ends in "1234".
			curProcId = System.Diagnostics.Process.GetCurrentProcess().Id.ToString();

            // The handle of this process's main window picks out the solution that belongs to this
            // instance; if the lookup throws, isMsitool makes the first solution found be accepted
            // instead.
            try
            {
				hwnd = (int)MainWindowFinder.Find(System.Diagnostics.Process.GetCurrentProcess().Id);
            }
            catch
            {
                isMsitool = true;
            }

            while (enumMoniker.Next(1, rgelt, fetched) == 0)
			{
				// Each moniker needs a bind context before it can report its display name.
				CreateBindCtx(0, out bindCtx);
				rgelt[0].GetDisplayName(bindCtx, null, out displayName);
				// A DTE entry registered under this process id is returned as it is.
				if (displayName.StartsWith("!VisualStudio.DTE") && displayName.EndsWith(curProcId))
				{
					prot.GetObject(rgelt[0], out dteObj);
					return;
				}
                else if (Path.HasExtension(displayName) && Globals.CompareOBDELIXStrings(Path.GetExtension(displayName), ".sln"))
                {
                    prot.GetObject(rgelt[0], out dteObj);
                    
                    // Solution.Parent is the DTE, and its MainWindow.HWnd shows which window owns
                    // the solution; all three properties are read through late binding.
                    object dte = dteObj.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, dteObj, null);
                    object mainWindow = dte.GetType().InvokeMember("MainWindow", BindingFlags.GetProperty, null, dte, null);
                    int mwHwnd = Convert.ToInt32(mainWindow.GetType().InvokeMember("HWnd", BindingFlags.GetProperty, null, mainWindow, null));

                    // The solution is accepted when its window is this process's main window, or
                    // when that window could not be found; otherwise dteObj is reset to null so
                    // another instance's solution is not left as the result.
                    if (hwnd == mwHwnd || isMsitool)
                    {
                        dteObj = dte;
                        break;
                    }
                    else
                        dteObj = null;
                }
			}
		}

		/// <summary>
		/// Checks only the direct bases, so a class derived through an intermediate class is not
		/// matched. Type.GetType resolves only types in the calling or core assemblies, so the base
		/// type's own assembly is searched next. Names that cannot be resolved throw, and the empty
		/// catch ignores them.
		/// </summary>
		private bool ProcessBases(CodeClass classObj, Type baseType)
		{
			CodeElements bases = classObj.Bases;
			if (bases != null)
			{
				foreach (CodeElement myBase in bases)
				{
					if (myBase != null)
					{
						try
						{
							if (myBase.Kind == EnvDTE.vsCMElement.vsCMElementClass)
							{
								try
								{
									Type objType = Type.GetType(myBase.FullName) ?? baseType.Assembly.GetType(myBase.FullName);
									if (objType.FullName == baseType.FullName)
										return true;
								}
								catch { }
							}
						}
						finally
						{
							// Each base wrapper is released in finally, so it is freed even when a
							// match returns true from inside the try.
							if (Marshal.IsComObject(myBase))
								Marshal.ReleaseComObject(myBase);
						}
					}
				}
				// The Bases collection is released only after the loop has gone through every
				// base.
				if (Marshal.IsComObject(bases))
					Marshal.ReleaseComObject(bases);
			}
			return false;
		}

		/// <summary>
		/// Adds the class's full name to the list box when ProcessBases finds the target type among
		/// its direct bases; a null class is skipped.
		/// </summary>
		private void ProcessClass(CodeClass _class, ListBox listBox, Type baseType)
		{
		    if (_class != null)
			{
				if (ProcessBases(_class, baseType))
				{
				    string name = _class.FullName;
				    listBox.Items.Add(name);
				}
			}
		}

		/// <summary>
		/// Recurses into nested namespaces and tests each class declared directly in one; other
		/// member kinds, and classes nested inside classes, are not visited.
		/// </summary>
		private void ProcessNamespace(CodeNamespace nameSpace, ListBox listBox, Type baseType)
		{
		    CodeElements members = nameSpace.Members;
		    try
		    {
                foreach (CodeElement member in members)
		        {
		            try
		            {
		                switch (member.Kind)
		                {
		                    case EnvDTE.vsCMElement.vsCMElementNamespace:
		                        ProcessNamespace(member as CodeNamespace, listBox, baseType);
		                        break;

		                    case EnvDTE.vsCMElement.vsCMElementClass:
		                        ProcessClass(member as CodeClass, listBox, baseType);
		                        break;
		                }
		            }
		            finally
		            {
		                // Each member is released in finally, after any recursion into it has
		                // finished, and the members collection is released once the loop ends.
		                if (member != null && Marshal.IsComObject(member))
		                    Marshal.ReleaseComObject((member));
		            }
		        }
		    }
		    finally
		    {
                if (members != null && Marshal.IsComObject(members))
                    Marshal.ReleaseComObject((members));
		    }
		}

		/// <summary>
		/// ProjectItems is read through late binding, so the same method accepts either a Project
		/// or a ProjectItem as rootObj.
		/// </summary>
		internal void ProcessItems(object rootObj, ListBox listBox, Type baseType)
		{
		    ProjectItems projItems = rootObj.GetType().InvokeMember("ProjectItems", BindingFlags.GetProperty, null, rootObj, null) as ProjectItems;
		    try 
		    { 
                if (rootObj == null)
		        {
		            return;
		        }

		        if (projItems == null)
		        {
		            return;
		        }

                // Items with a code model are source files, and their top-level namespaces and
                // classes are scanned; items without one, such as folders, are walked recursively
                // as containers of further items.
                foreach (ProjectItem projItem in projItems)
		        {
		            if (projItem != null)
		            {
		                FileCodeModel fileCodeModel = projItem.FileCodeModel;
		                if (fileCodeModel != null)
		                {
		                    CodeElements codeElements = fileCodeModel.CodeElements;
		                    if (codeElements != null)
		                    {
		                        foreach (CodeElement codeElement in codeElements)
		                        {
		                            if (codeElement != null)
		                            {
		                                try
		                                {
		                                    switch (codeElement.Kind)
		                                    {
		                                        case EnvDTE.vsCMElement.vsCMElementNamespace:
		                                            ProcessNamespace(codeElement as CodeNamespace, listBox, baseType);
		                                            break;

		                                        case EnvDTE.vsCMElement.vsCMElementClass:
		                                            ProcessClass(codeElement as CodeClass, listBox, baseType);
		                                            break;
		                                    }
		                                }
		                                finally
		                                {
		                                    if (Marshal.IsComObject(codeElement))
		                                        Marshal.ReleaseComObject((codeElement));
		                                }
		                            }
		                        }

                                if (Marshal.IsComObject(codeElements))
                                    Marshal.ReleaseComObject((codeElements));
		                    }

                            if (Marshal.IsComObject(fileCodeModel))
                                Marshal.ReleaseComObject((fileCodeModel));
                        }
		                else
		                {
		                    ProcessItems(projItem, listBox, baseType);
		                }

		                if (Marshal.IsComObject(projItem))
		                    Marshal.ReleaseComObject((projItem));
		            }
		        }
		    }
		    finally
		    {
                if (Marshal.IsComObject(projItems))
                    Marshal.ReleaseComObject((projItems));
		    }
		}

        /// <summary>
        /// Does nothing when the host offers no ProjectItem or the item has no containing project,
        /// and then ProjectKind and the list keep their earlier contents.
        /// </summary>
        public void ScanADXXForms(ListBox listBox, IDesignerHost host)
        {
            ProjectItem item = host.GetService(typeof(ProjectItem)) as ProjectItem;
			if (item != null)
			{
                Project project = item.ContainingProject;

                if (project != null)
                {
                    // BeginUpdate stops repainting while names are added, and EndUpdate repaints
                    // once after the walk.
                    listBox.BeginUpdate();
                    ProjectKind = project.Kind;
                    
                    // FormType() supplies the base type, and matching names are added in the order
                    // the project walk finds them.
                    ProcessItems(project, listBox, FormType());
                    listBox.EndUpdate();

                    if (Marshal.IsComObject(project))
                        Marshal.ReleaseComObject((project));
                }
                if (Marshal.IsComObject(item))
                    Marshal.ReleaseComObject((item));
			}
        }

		/// <summary>
		/// The base call has to come first: it stores the component, and the designer's GetService
		/// looks up services through that component's site.
		/// </summary>
		public override void Initialize(IComponent component)
        {
            base.Initialize(component);
			regMenuGroup = Guid.NewGuid();

            this.iComponentChangeService = (System.ComponentModel.Design.IComponentChangeService)this.GetService(typeof(System.ComponentModel.Design.IComponentChangeService));
			instance = component;
        }

        /// <summary>
        /// Frees nothing of its own and passes disposing straight to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Values combine as bits: Project (4) plus Protected (8) gives ProjectOrProtected (12).
        /// </summary>
        internal enum vsCMAccess
        {
            vsCMAccessAssemblyOrFamily = 0x40,
            vsCMAccessDefault = 0x20,
            vsCMAccessPrivate = 2,
            vsCMAccessProject = 4,
            vsCMAccessProjectOrProtected = 12,
            vsCMAccessProtected = 8,
            vsCMAccessPublic = 1,
            vsCMAccessWithEvents = 0x80
        }

        /// <summary>
        /// The scanning methods write EnvDTE.vsCMElement in full because, inside this class, the
        /// bare name vsCMElement refers to this nested enum.
        /// </summary>
        internal enum vsCMElement
        {
            vsCMElementAssignmentStmt = 16,
            vsCMElementAttribute = 7,
            vsCMElementClass = 1,
            vsCMElementDeclareDecl = 24,
            vsCMElementDefineStmt = 25,
            vsCMElementDelegate = 9,
            vsCMElementEnum = 10,
            vsCMElementEvent = 38,
            vsCMElementEventsDeclaration = 22,
            vsCMElementFunction = 2,
            vsCMElementFunctionInvokeStmt = 14,
            vsCMElementIDLCoClass = 33,
            vsCMElementIDLImport = 31,
            vsCMElementIDLImportLib = 32,
            vsCMElementIDLLibrary = 34,
            vsCMElementImplementsStmt = 18,
            vsCMElementImportStmt = 35,
            vsCMElementIncludeStmt = 27,
            vsCMElementInheritsStmt = 17,
            vsCMElementInterface = 8,
            vsCMElementLocalDeclStmt = 13,
            vsCMElementMacro = 29,
            vsCMElementMap = 30,
            vsCMElementMapEntry = 36,
            vsCMElementModule = 39,
            vsCMElementNamespace = 5,
            vsCMElementOptionStmt = 19,
            vsCMElementOther = 0,
            vsCMElementParameter = 6,
            vsCMElementProperty = 4,
            vsCMElementPropertySetStmt = 15,
            vsCMElementStruct = 11,
            vsCMElementTypeDef = 26,
            vsCMElementUDTDecl = 23,
            vsCMElementUnion = 12,
            vsCMElementUsingStmt = 28,
            vsCMElementVBAttributeGroup = 21,
            vsCMElementVBAttributeStmt = 20,
            vsCMElementVCBase = 37,
            vsCMElementVariable = 3
        }
    }
}
