// Stand-in for the add-in framework ObroVik.MSO that part 069's add-in module is built on. Only the members 069
// calls: the module (connect, startup, its components), command bars and ribbon controls whose clicks the host
// raises, the Outlook application events wired to the host's Outlook object model, folder property pages, and the
// item/folder event sink bases. Written from 069's callers; the host stand-in is examples/OutlookHost.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace ObroVik.MSO
{
    [Flags]
    public enum OBDELIXOfficeHostApp { ohaNone = 0, ohaOutlook = 4 }

    [Flags]
    public enum OBDELIXRibbons { msrNone = 0 }

    public delegate void OBDELIXEvents_EventHandler(object sender, EventArgs e);
    public delegate void OBDELIXClick_EventHandler(object sender);
    public delegate void OBDELIXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);
    public delegate void OBDELIXOlExplorer_EventHandler(object sender, object explorer);
    public delegate void OBDELIXOlNamespaceBeforeOptionPageAdd_EventHandler(object sender, object folder, OBDELIXOptionPageAddEventArgs e);
    public delegate void OBDELIXOlExplorerBeforeItemPaste_EventHandler(object sender, OBDELIXOlExplorerBeforeItemPasteEventArgs e);
    public delegate void OBDELIXOlNewMailEx_EventHandler(object sender, string entryIDCollection);
    public delegate void OBDELIXOlContextMenu_EventHandler(object sender, object commandBar, object target);
    public delegate void OBDELIXDirty_EventHandler(object sender, OBDELIXDirtyEventArgs e);

    public interface IRibbonControl
    {
        string Id { get; }
        object Context { get; }
    }

    public class OBDELIXCancelEventArgs : CancelEventArgs { }

    public class OBDELIXOptionPageAddEventArgs : EventArgs { }

    public class OBDELIXOlExplorerBeforeItemPasteEventArgs : OBDELIXCancelEventArgs
    {
        public OBDELIXOlExplorerBeforeItemPasteEventArgs(object clipboardContent, object folder)
        {
            ClipboardContent = clipboardContent;
            Folder = folder;
        }

        public object ClipboardContent { get; private set; }
        public object Folder { get; private set; }
    }

    public class OBDELIXDirtyEventArgs : EventArgs
    {
        public bool Dirty { get; set; }
    }

    /// <summary>The base of every designer component of the module; it joins the module's container.</summary>
    public class OBDELIXComponent : Component
    {
        public OBDELIXComponent() { }

        public OBDELIXComponent(IContainer container)
        {
            container.Add(this);
        }
    }

    public class OBDELIXControls : List<OBDELIXComponent> { }

    public class OBDELIXCommandBarControl : OBDELIXComponent
    {
        public OBDELIXCommandBarControl(IContainer container) : base(container)
        {
            Visible = true;
        }

        public string Caption { get; set; }
        public string ControlTag { get; set; }
        public string TooltipText { get; set; }
        public int UpdateCounter { get; set; }
        public bool Temporary { get; set; }
        public bool Visible { get; set; }
    }

    public class OBDELIXCommandBarButton : OBDELIXCommandBarControl
    {
        public OBDELIXCommandBarButton(IContainer container) : base(container) { }

        public Color ImageTransparentColor { get; set; }
        public ImageList ImageList { get; set; }
        public int Image { get; set; }

        public event OBDELIXClick_EventHandler Click;

        // The host calls this when the user clicks the button.
        public void DoClick()
        {
            Click?.Invoke(this);
        }
    }

    public class OBDELIXCommandBarPopup : OBDELIXCommandBarControl
    {
        public OBDELIXCommandBarPopup(IContainer container) : base(container)
        {
            Controls = new OBDELIXControls();
        }

        public OBDELIXControls Controls { get; private set; }
    }

    public class OBDELIXCommandBar : OBDELIXComponent
    {
        public OBDELIXCommandBar(IContainer container) : base(container)
        {
            Controls = new OBDELIXControls();
        }

        public string CommandBarName { get; set; }
        public string CommandBarTag { get; set; }
        public string Description { get; set; }
        public OBDELIXControls Controls { get; private set; }
        public OBDELIXOfficeHostApp SupportedApps { get; set; }
        public int UpdateCounter { get; set; }
        public bool UseForRibbon { get; set; }
        public bool Temporary { get; set; }
    }

    public class OBDELIXContextMenu : OBDELIXCommandBar
    {
        public OBDELIXContextMenu(IContainer container) : base(container) { }

        public OBDELIXOfficeHostApp SupportedApp { get; set; }
    }

    public class OBDELIXRibbonControl : OBDELIXComponent, IRibbonControl
    {
        public OBDELIXRibbonControl(IContainer container) : base(container)
        {
            Controls = new OBDELIXControls();
        }

        public string Caption { get; set; }
        public string Id { get; set; }
        public object Context { get; set; }
        public OBDELIXRibbons Ribbons { get; set; }
        public Color ImageTransparentColor { get; set; }
        public OBDELIXControls Controls { get; private set; }
    }

    public class OBDELIXRibbonTab : OBDELIXRibbonControl
    {
        public OBDELIXRibbonTab(IContainer container) : base(container) { }
    }

    public class OBDELIXRibbonGroup : OBDELIXRibbonControl
    {
        public OBDELIXRibbonGroup(IContainer container) : base(container) { }
    }

    public class OBDELIXRibbonContextMenu : OBDELIXRibbonControl
    {
        public OBDELIXRibbonContextMenu(IContainer container) : base(container)
        {
            ContextMenuNames = new List<string>();
        }

        public List<string> ContextMenuNames { get; private set; }
    }

    public class OBDELIXRibbonButton : OBDELIXRibbonControl
    {
        public OBDELIXRibbonButton(IContainer container) : base(container) { }

        public event OBDELIXRibbonOnAction_EventHandler OnClick;

        // The host's ribbon calls this with the control it was clicked on.
        public void DoAction(object context, bool pressed)
        {
            Context = context;
            OnClick?.Invoke(this, this, pressed);
        }
    }

    public class OBDELIXAddinAdditionalModuleItem : OBDELIXComponent
    {
        public OBDELIXAddinAdditionalModuleItem(IContainer container) : base(container) { }
    }

    /// <summary>A folder property page: the host asks for it when it shows a folder's properties.</summary>
    public class OBDELIXOlFolderPage : OBDELIXComponent
    {
        public OBDELIXOlFolderPage(IContainer container) : base(container) { }

        public Control PageControl { get; set; }
        public string PageTitle { get; set; }
        // The ProgId of the page's class.
        public string PageType { get; set; }

        internal Control CreatePage()
        {
            foreach (Type type in GetType().Assembly.GetTypes())
            {
                ProgIdAttribute progId = (ProgIdAttribute)Attribute.GetCustomAttribute(type, typeof(ProgIdAttribute));
                if (progId != null && progId.Value == PageType)
                    PageControl = (Control)Activator.CreateInstance(type);
            }
            if (PageControl != null)
                PageControl.Text = PageTitle;
            return PageControl;
        }
    }

    /// <summary>The Outlook application events, connected to the host's application when the module connects.</summary>
    public class OBDELIXOutlookAppEvents : OBDELIXComponent
    {
        public OBDELIXOutlookAppEvents(IContainer container) : base(container) { }

        public event EventHandler NewMail;
        public event OBDELIXOlExplorer_EventHandler ExplorerFolderSwitch;
        public event OBDELIXOlNamespaceBeforeOptionPageAdd_EventHandler NamespaceBeforeOptionPageAdd;
        public event OBDELIXOlExplorerBeforeItemPaste_EventHandler ExplorerBeforeItemPaste;
        public event OBDELIXOlNewMailEx_EventHandler NewMailEx;
        public event OBDELIXOlContextMenu_EventHandler FolderContextMenuDisplay;

        internal void ConnectTo(Outlook.Application app, OBDELIXAddinModule module)
        {
            Outlook.Explorer explorer = app.ActiveExplorer();
            app.NewMail += (s, e) => NewMail?.Invoke(this, e);
            app.NewMailEx += ids => NewMailEx?.Invoke(this, ids);
            explorer.FolderSwitch += (s, e) => ExplorerFolderSwitch?.Invoke(this, explorer);
            explorer.BeforeItemPaste += (content, target, cancel) =>
            {
                OBDELIXOlExplorerBeforeItemPasteEventArgs e = new OBDELIXOlExplorerBeforeItemPasteEventArgs(content, target);
                ExplorerBeforeItemPaste?.Invoke(this, e);
                cancel.Cancel = e.Cancel;
            };
            app.FolderPropertyPagesAdd += (folder, pages) =>
            {
                NamespaceBeforeOptionPageAdd?.Invoke(this, folder, new OBDELIXOptionPageAddEventArgs());
                foreach (OBDELIXOlFolderPage page in module.FolderPages)
                {
                    Control control = page.CreatePage();
                    if (control != null)
                        pages.Add(control);
                }
            };
        }
    }

    /// <summary>A property page shown in a folder's properties dialog.</summary>
    public class OBDELIXOlPropertyPage : UserControl
    {
        public event OBDELIXDirty_EventHandler Dirty;
        public event EventHandler Apply;

        public bool IsDirty { get; private set; }

        // Tells the host the page's state changed; the host asks the page whether it is dirty.
        protected void OnStatusChange()
        {
            OBDELIXDirtyEventArgs e = new OBDELIXDirtyEventArgs();
            Dirty?.Invoke(this, e);
            IsDirty = e.Dirty;
        }

        // The host calls this when the user presses OK or Apply.
        public void DoApply()
        {
            if (IsDirty)
                Apply?.Invoke(this, EventArgs.Empty);
        }
    }

    public abstract class OBDELIXEventsBase
    {
        protected OBDELIXEventsBase(OBDELIXAddinModule module)
        {
            Module = module;
        }

        public OBDELIXAddinModule Module { get; private set; }
    }

    public abstract class OBDELIXOutlookItemsEvents : OBDELIXEventsBase
    {
        protected OBDELIXOutlookItemsEvents(OBDELIXAddinModule module) : base(module) { }

        public abstract void ProcessItemAdd(object item);
        public abstract void ProcessItemChange(object item);
        public abstract void ProcessItemRemove();
        public abstract void ProcessBeforeFolderMove(object moveTo, OBDELIXCancelEventArgs e);
        public abstract void ProcessBeforeItemMove(object item, object moveTo, OBDELIXCancelEventArgs e);
    }

    public abstract class OBDELIXOutlookFoldersEvents : OBDELIXEventsBase
    {
        protected OBDELIXOutlookFoldersEvents(OBDELIXAddinModule module) : base(module) { }

        public abstract void ProcessFolderAdd(object folder);
        public abstract void ProcessFolderChange(object folder);
        public abstract void ProcessFolderRemove();
    }

    /// <summary>The add-in module the host creates by its ProgId and connects.</summary>
    public class OBDELIXAddinModule : Component
    {
        public OBDELIXAddinModule()
        {
            FolderPages = new List<OBDELIXOlFolderPage>();
            Modules = new List<OBDELIXAddinAdditionalModuleItem>();
        }

        public static OBDELIXAddinModule CurrentInstance { get; private set; }

        public string AddinName { get; set; }
        public string Description { get; set; }
        public OBDELIXOfficeHostApp SupportedApps { get; set; }
        public List<OBDELIXOlFolderPage> FolderPages { get; private set; }
        public List<OBDELIXAddinAdditionalModuleItem> Modules { get; private set; }
        public object HostApplication { get; private set; }

        public event OBDELIXEvents_EventHandler AddinStartupComplete;

        public virtual IContainer GetContainer()
        {
            return null;
        }

        public virtual void UninstallControls() { }

        public static void OBDELIXRegister(Type t) { }

        public static void OBDELIXUnregister(Type t) { }

        // The host's connect: the module gets the application and its events are wired to it.
        public void OnConnection(object application)
        {
            HostApplication = application;
            CurrentInstance = this;
            Outlook.Application app = application as Outlook.Application;
            if (app != null)
                foreach (IComponent component in GetContainer().Components)
                    (component as OBDELIXOutlookAppEvents)?.ConnectTo(app, this);
        }

        public void OnStartupComplete()
        {
            AddinStartupComplete?.Invoke(this, EventArgs.Empty);
        }

        public void OnDisconnection()
        {
            UninstallControls();
            if (CurrentInstance == this)
                CurrentInstance = null;
        }
    }
}
