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
        class FormsDesigner : ADXXFormsItemDesigner
        {
            internal override Type FormType() { return typeof(Form); }
        }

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
            string dir = Path.Combine(Path.GetTempPath(), "design-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Forms"));
            File.WriteAllText(Path.Combine(dir, "Forms", "Main.cs"), "using System.Windows.Forms;\nnamespace AddIn { namespace Forms { class MainForm : Form { } class Helper { } } }");
            File.WriteAllText(Path.Combine(dir, "Other.cs"), "namespace AddIn { class Report : System.Windows.Forms.Form, System.IDisposable { } class Pane : System.Windows.Forms.UserControl { } }");
            File.WriteAllText(Path.Combine(dir, "Notes.txt"), "");
            return new HostSolution(Path.Combine(dir, "AddIn.sln"), dir, "AddIn");
        }

        [Fact]
        public void ProgIdEditorListsTheProjectFormClassesFoundThroughTheCodeModelAndNew()
        {
            HostSolution solution = Solution();
            ProjectItem item = solution.Find(Path.Combine(Path.GetDirectoryName(solution.Project.FullName), "Other.cs"));
            Item component = new Item();
            FormsDesigner designer = new FormsDesigner();
            ListBox shown = null;
            IDesignerHost host = HostObject.Create<IDesignerHost>(new Dictionary<string, object> {
                { "GetDesigner", (Func<object[], object>)(a => designer) },
                { "GetService", (Func<object[], object>)(a => (Type)a[0] == typeof(ProjectItem) ? item : null) } });
            IWindowsFormsEditorService editorService = HostObject.Create<IWindowsFormsEditorService>(new Dictionary<string, object> {
                { "DropDownControl", (Func<object[], object>)(a => { shown = (ListBox)a[0]; shown.SelectedItem = "AddIn.Report"; return null; }) } });
            IServiceProvider provider = HostObject.Create<IServiceProvider>(new Dictionary<string, object> {
                { "GetService", (Func<object[], object>)(a => (Type)a[0] == typeof(IDesignerHost) ? host : (Type)a[0] == typeof(IWindowsFormsEditorService) ? (object)editorService : null) } });
            ITypeDescriptorContext context = HostObject.Create<ITypeDescriptorContext>(new Dictionary<string, object> {
                { "Instance", component }, { "PropertyDescriptor", TypeDescriptor.GetProperties(component)["FormClassName"] } });

            FormEditor editor = new FormEditor();
            Assert.Equal(System.Drawing.Design.UITypeEditorEditStyle.DropDown, editor.GetEditStyle(context));
            Assert.Equal("AddIn.Report", editor.EditValue(context, provider, "AddIn.Forms.MainForm"));
            Assert.Equal(new[] { "<New...>", "AddIn.Forms.MainForm", "AddIn.Report" }, shown.Items.Cast<string>());
            Assert.Equal(HostSolution.CSharpProjectKind, designer.ProjectKind);
        }

        [Fact]
        public void UtilsOpensTheOfficeAddinKeysOfTheUser()
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Office\Outlook\AddIns\Test.AddIn\ADXXOL"))
                key.SetValue("Form", "AddIn.Forms.MainForm");
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Office\Excel\AddIns\ADXXLForm").Close();
            try
            {
                using (Microsoft.Win32.RegistryKey module = Utils.OutlookFormAddinModuleRegistryKey(true, "Test.AddIn"))
                    Assert.Equal("AddIn.Forms.MainForm", module.GetValue("Form"));
                Assert.NotNull(Utils.ExcelFormAddinsRegistryKey(true));
                Assert.Null(Utils.WordFormAddinModuleRegistryKey(true, "Test.AddIn"));
                Utils.DeleteAllValuesForTheRegistryKey(Utils.OutlookFormAddinModuleRegistryKey(true, "Test.AddIn"));
                Assert.Empty(Utils.OutlookFormAddinModuleRegistryKey(true, "Test.AddIn").GetValueNames());
            }
            finally
            {
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft\Office");
            }
        }
    }
}
