/*
 * Runs the Office add-in design-time code against a throwaway solution on disk and faked IDE
 * services. Solution writes C# sources into a fresh temp folder. Services and Context build the
 * designer host, drop-down service, UI service and property context with HostObject.Create, each
 * from a map of member names to delegates or values. The first two tests run the form-class editor
 * on the item Other.cs, picking either a listed class or the new-item entry. The third creates
 * keys under the current user's Office add-in registry tree and checks the Utils helpers that open
 * and empty them.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using EnvDTE;
using ObroVik.Extensions.Design;
using VsHost;
using Xunit;

namespace Tests
{
    public class DesignTests
    {
        /// <summary>
        /// Tells the editor which base type marks a form class; the first test's expected list
        /// leaves out Helper and Pane, a UserControl.
        /// </summary>
        class FormsDesigner : ADXXFormsItemDesigner
        {
            internal override Type FormType() { return typeof(Form); }
        }

        /// <summary>
        /// Gives the editor the property it edits, the template archive it adds from and the file
        /// name of a new item; the second test expects Form1.cs to come out as AddIn.Form1.
        /// </summary>
        class FormEditor : OBDELIXProgIdEditor
        {
            public override string PropertyName() { return "FormClassName"; }
            public override string GetWizardName() { return "Form.zip"; }
            public override string GetDefaultItemName(string projectKind) { return "Form1.cs"; }
        }

        class Item : Component
        {
            public string FormClassName { get; set; }
        }

        static HostSolution Solution()
        {
            // Each call gets its own folder, because the Guid in N form is 32 hex digits with no
            // dashes, so no two tests share files.
            string dir = Path.Combine(Path.GetTempPath(), "design-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Forms"));
            // MainForm sits in a nested namespace, and Report names its base by full type name
            // next to an interface, so the expected list shows that both forms are still found.
            File.WriteAllText(Path.Combine(dir, "Forms", "Main.cs"), "using System.Windows.Forms;\nnamespace AddIn { namespace Forms { class MainForm : Form { } class Helper { } } }");
            File.WriteAllText(Path.Combine(dir, "Other.cs"), "namespace AddIn { class Report : System.Windows.Forms.Form, System.IDisposable { } class Pane : System.Windows.Forms.UserControl { } }");
            File.WriteAllText(Path.Combine(dir, "Notes.txt"), "");
            return new HostSolution(Path.Combine(dir, "AddIn.sln"), dir, "AddIn");
        }

        // The designer services that the IDE hands to a property editor, over the item being designed;
        // the drop-down picks the entry named, and a dialog is answered with OK.
        static IServiceProvider Services(HostSolution solution, ProjectItem item, FormsDesigner designer, string pick, List<ListBox> shown)
        {
            // GetDesigner answers the test's designer for any argument, and GetService answers
            // only ProjectItem, with the item passed in.
            IDesignerHost host = HostObject.Create<IDesignerHost>(new Dictionary<string, object> {
                { "GetDesigner", (Func<object[], object>)(a => designer) },
                { "GetService", (Func<object[], object>)(a => (Type)a[0] == typeof(ProjectItem) ? item : null) } });
            IWindowsFormsEditorService editorService = HostObject.Create<IWindowsFormsEditorService>(new Dictionary<string, object> {
                { "DropDownControl", (Func<object[], object>)(a => { shown.Add((ListBox)a[0]); ((ListBox)a[0]).SelectedItem = pick; return null; }) } });
            IUIService uiService = HostObject.Create<IUIService>(new Dictionary<string, object> {
                { "ShowDialog", (Func<object[], object>)(a => DialogResult.OK) } });
            // The provider below gives null for any type not in this map.
            Dictionary<Type, object> services = new Dictionary<Type, object> {
                { typeof(IDesignerHost), host }, { typeof(IWindowsFormsEditorService), editorService }, { typeof(IUIService), uiService }, { typeof(DTE), solution.Dte } };
            return HostObject.Create<IServiceProvider>(new Dictionary<string, object> {
                { "GetService", (Func<object[], object>)(a => services.ContainsKey((Type)a[0]) ? services[(Type)a[0]] : null) } });
        }

        static ITypeDescriptorContext Context(Item component)
        {
            return HostObject.Create<ITypeDescriptorContext>(new Dictionary<string, object> {
                { "Instance", component }, { "PropertyDescriptor", TypeDescriptor.GetProperties(component)["FormClassName"] } });
        }

        [Fact]
        public void ProgIdEditorListsTheProjectFormClassesFoundThroughTheCodeModelAndNew()
        {
            HostSolution solution = Solution();
            ProjectItem item = solution.Find(Path.Combine(Path.GetDirectoryName(solution.Project.FullName), "Other.cs"));
            FormsDesigner designer = new FormsDesigner();
            List<ListBox> shown = new List<ListBox>();
            ITypeDescriptorContext context = Context(new Item());

            FormEditor editor = new FormEditor();
            // EditValue is expected to return the entry the drop-down picked, not the value
            // AddIn.Forms.MainForm it was given.
            Assert.Equal(System.Drawing.Design.UITypeEditorEditStyle.DropDown, editor.GetEditStyle(context));
            Assert.Equal("AddIn.Report", editor.EditValue(context, Services(solution, item, designer, "AddIn.Report", shown), "AddIn.Forms.MainForm"));
            // The list starts with the new-item entry and then gives the form classes by full
            // name; Helper, Pane and Notes.txt are absent.
            Assert.Equal(new[] { "<New...>", "AddIn.Forms.MainForm", "AddIn.Report" }, shown[0].Items.Cast<string>());
            // Editing is expected to leave the C# project kind on the designer.
            Assert.Equal(HostSolution.CSharpProjectKind, designer.ProjectKind);
        }

        [Fact]
        public void ProgIdEditorNewAddsTheItemFromTheTemplateAndAnswersItsFullName()
        {
            HostSolution solution = Solution();
            string dir = Path.GetDirectoryName(solution.Project.FullName);
            Directory.CreateDirectory(Path.Combine(dir, "Templates", "CSharp"));
            File.WriteAllText(Path.Combine(dir, "Templates", "CSharp", "Form.zip"), "template");
            ProjectItem item = solution.Find(Path.Combine(dir, "Other.cs"));

            // Picking <New...>, with a template at Templates/CSharp/Form.zip under the project
            // folder, makes the editor add an item; the faked UI service answers any dialog with
            // OK.
            object value = new FormEditor().EditValue(Context(new Item()), Services(solution, item, new FormsDesigner(), "<New...>", new List<ListBox>()), "AddIn.Report");

            Assert.Equal("AddIn.Form1", value);
            // The item is added on a worker thread after the editor has answered.
            string added = Path.Combine(dir, "Form1.cs");
            // Polls at most 100 times, 50 ms apart, so about five seconds, for the new item to
            // appear in the solution.
            for (int i = 0; i < 100 && solution.Find(added) == null; i++)
                System.Threading.Thread.Sleep(50);
            Assert.Equal("template", File.ReadAllText(added));
        }

        [Fact]
        public void UtilsOpensTheOfficeAddinKeysOfTheUser()
        {
            // Creates the Outlook module key with a Form value and creates the Excel key empty; no
            // Word key is made, so the Word helper is expected to give null.
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Office\Outlook\AddIns\Test.AddIn\ADXXOL"))
                key.SetValue("Form", "AddIn.Forms.MainForm");
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Office\Excel\AddIns\ADXXLForm").Close();
            try
            {
                using (Microsoft.Win32.RegistryKey module = Utils.OutlookFormAddinModuleRegistryKey(true, "Test.AddIn"))
                    Assert.Equal("AddIn.Forms.MainForm", module.GetValue("Form"));
                Assert.NotNull(Utils.ExcelFormAddinsRegistryKey(true));
                Assert.Null(Utils.WordFormAddinModuleRegistryKey(true, "Test.AddIn"));
                // Clears every value of the Outlook module key, then opens it again to check that
                // none are left.
                Utils.DeleteAllValuesForTheRegistryKey(Utils.OutlookFormAddinModuleRegistryKey(true, "Test.AddIn"));
                Assert.Empty(Utils.OutlookFormAddinModuleRegistryKey(true, "Test.AddIn").GetValueNames());
            }
            finally
            {
                // Runs even when an assert fails and removes the whole Office tree under the
                // current user, so the next run starts without these keys.
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft\Office");
            }
        }
    }
}
