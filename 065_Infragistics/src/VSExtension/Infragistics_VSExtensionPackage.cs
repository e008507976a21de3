using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Resources;

using Microsoft.Win32;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using EnvDTE80;

using Infragistics.VSExtension.OptionsPage;
using Infragistics.Wrapper.Interface.Utilities;
using Infragistics.Wrapper.Interface;
using Infragistics.VSExtension.Utilities;

namespace Infragistics.VSExtension
{
    /// <summary>
    /// This is the class that implements the package exposed by this assembly.
    ///
    /// The minimum requirement for a class to be considered a valid package for Visual Studio
    /// is to implement the IVsPackage interface and register itself with the shell.
    /// This package uses the helper classes defined inside the Managed Package Framework (MPF)
    /// to do it: it derives from the Package class that provides the implementation of the 
    /// IVsPackage interface and uses the registration attributes defined in the framework to
    /// register itself and its components with the shell.
    /// </summary>
    [ProvideProfileAttribute(typeof(OptionsPage.OptionsPageGeneral), "Infragistics", "Updates", 101, 106, true, DescriptionResourceID = 101)]
    [ProvideMenuResourceAttribute("Menus.ctmenu", 1)]
    [ProvideAutoLoadAttribute(UIContextGuids80.NoSolution)]
    [ProvideAutoLoadAttribute(UIContextGuids80.SolutionExists)]

    // Need this line with the guid matching the one in .vsixmanifest file.
    [Guid("6c86e174-d254-4a1e-ad6f-a2fbdb7fbf81")]

    [ProvideOptionPage(
        typeof(OptionsPageGeneral),
        "Infragistics",
        "Updates",
        101,
        106,
        true
    )]

    [PackageRegistration(UseManagedResourcesOnly = true)]

    // This attribute is used to register the informations needed to show the this package in the Help/About dialog of Visual Studio
    [InstalledProductRegistration("#110", "#112", "1.0", IconResourceID = 400)]


    public sealed class Infragistics_VSExtensionPackage : Package, IVsPackageIg
    {
        ArrayList dynamicItemsList;
        System.Collections.Generic.Dictionary<string, string> dynamicMenuShortcutMapping;
        private SolutionListener _solnListener;
        /// <summary>
        /// First command ID of the dynamic range; the IDs go up by one for each dynamic entry.
        /// </summary>
        private int baseDynamicListCommandID = 0x0109;

        /// <summary>
        /// Default constructor of the package.
        /// Inside this method you can place any initialization code that does not require 
        /// any Visual Studio service because at this point the package object is created but 
        /// not sited yet inside Visual Studio environment. The place to do all the other 
        /// initialization is the Initialize method.
        /// </summary>
        public Infragistics_VSExtensionPackage()
        {
            Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Entering constructor for: {0}", this.ToString()));
        }
        #region Package Members

        /////////////////////////////////////////////////////////////////////////////
        // Overriden Package Implementation

        #region Package Member Overrides

        /// <summary>
        /// Initialization of the package; this method is called right after the package is sited, so this is the place
        /// where you can put all the initialization code that rely on services provided by VisualStudio.
        /// </summary>
        protected override void Initialize()
        {
            Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Entering Initialize() of: {0}", this.ToString()));
            base.Initialize();

            // Add our command handlers for menu (commands must exist in the .vsct file)
            OleMenuCommandService mcs = GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            // When the menu command service is unavailable, no commands, static or dynamic, are
            // registered, but the update check and solution listener still run.
            if (null != mcs)
            {
                // Create the command for the menu item.
                CommandID menuCommandID = new CommandID(GuidList.guidInfragistics_VSExtensionCmdSet, 256);
                MenuCommand menuItem = new MenuCommand(new EventHandler(checkForUpdatesMenuItemCallback), menuCommandID );
                mcs.AddCommand( menuItem );

                menuCommandID = new CommandID(GuidList.guidInfragistics_VSExtensionCmdSet, 261);
                menuItem = new MenuCommand(new EventHandler(onlineHelpMenuItemCallback), menuCommandID);
                mcs.AddCommand(menuItem);

                menuCommandID = new CommandID(GuidList.guidInfragistics_VSExtensionCmdSet, 262);
                menuItem = new MenuCommand(new EventHandler(onlineSamplesMenuItemCallback), menuCommandID);
                mcs.AddCommand(menuItem);

                menuCommandID = new CommandID(GuidList.guidInfragistics_VSExtensionCmdSet, 263);
                menuItem = new MenuCommand(new EventHandler(bugMenuItemCallback), menuCommandID);
                mcs.AddCommand(menuItem);

                menuCommandID = new CommandID(GuidList.guidInfragistics_VSExtensionCmdSet, 264);
                menuItem = new MenuCommand(new EventHandler(featureRequestMenuItemCallback), menuCommandID);
                mcs.AddCommand(menuItem);

                //Handle the dynamic menu items
                InitDynamicMenu(mcs);
            }          
            
            //perform the update check
            Infragistics.VSExtension.Utilities.UpdateCheckLauncher.VsPackage = this;
            // Runs the update check on every load, which happens both with and without an open
            // solution because of the two auto-load attributes.
            Infragistics.VSExtension.Utilities.UpdateCheckLauncher.CheckForUpdates(false);

            //Initialize DTE and solution listener
            InitializeDTE();           
        }

        private void checkForUpdatesMenuItemCallback(object sender, EventArgs e)
        {
            UpdateCheckLauncher.CheckForUpdates();
        }

        private void onlineHelpMenuItemCallback(object sender, EventArgs e)
        {
            // Opens the URL read from the resource string with the shell's default handler.
            Process.Start(Infragistics.Wrapper.Interface.SR.GetString("VSE_GetHelpUrl"));
        }

        private void onlineSamplesMenuItemCallback(object sender, EventArgs e)
        {
            Process.Start(Infragistics.Wrapper.Interface.SR.GetString("VSE_SamplesUrl"));
        }

        private void bugMenuItemCallback(object sender, EventArgs e)
        {
            Process.Start(Infragistics.Wrapper.Interface.SR.GetString("VSE_BugUrl"));
        }

        private void featureRequestMenuItemCallback(object sender, EventArgs e)
        {
            Process.Start(Infragistics.Wrapper.Interface.SR.GetString("VSE_FeatureRequestUrl"));
        }

        /// <summary>
        /// Dispatches on command ID within this package's command set; only IDs 256 and 261 cause
        /// an action, and any other ID is ignored.
        /// </summary>
        private void MenuItemCallback(object sender, EventArgs e)
        {
            // get the command causing the callback
            MenuCommand cmd = sender as MenuCommand;

            // check for proper package
            if ((cmd != null) && cmd.CommandID.Guid == GuidList.guidInfragistics_VSExtensionCmdSet)
            {
                switch (cmd.CommandID.ID)
                {
                    case 256: // perform version check
                        {
                           UpdateCheckLauncher.CheckForUpdates();                            
                        }
                        break;
                    case 261: // load online help
                        {
                            Process.Start(Infragistics.Wrapper.Interface.SR.GetString("VSE_GetHelpUrl"));
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion

        private void InitDynamicMenu(OleMenuCommandService menuCommandService)
        {
            // The list must be built before the loop, since its Count decides how many command IDs
            // are registered.
            InitializeDynamicMenuList();

            int i, numberOfItems;
            //Add click handler and allocate MenuCommand objects for each existent command in the Dynamic Menu
            for (i = 0, numberOfItems = dynamicItemsList.Count; i < numberOfItems; i++)
            {
                // One command is allocated for each entry found, so the number of dynamic menu
                // items is set once at load; installers added to the registry later are not shown
                // until the package loads again.
                CommandID commandID = new CommandID(GuidList.guidInfragistics_VSExtensionCmdSet, baseDynamicListCommandID + i);

                OleMenuCommand command = new OleMenuCommand(OnDynamicMenuExec, commandID);
                // BeforeQueryStatus lets the text be reassigned each time the menu opens, which
                // the MRU reordering relies on.
                command.BeforeQueryStatus += OnDynamicMenuQueryStatus;
                menuCommandService.AddCommand(command);
            }
        }

        /// <summary>
        /// This function initializes the list of dynamic menu command.
        /// This is a list that spots all the available resources that can be accessed
        /// from the Dynamic menu command.
        /// </summary>
        private void InitializeDynamicMenuList()
        {
            dynamicItemsList = new ArrayList();
            dynamicMenuShortcutMapping = new System.Collections.Generic.Dictionary<string, string>();
            IEnumerable<string> installers = RegistryUtility.GetSubKeyNames(Registry.ClassesRoot, "Infragistics\\Installer");
            String platformInstaller, versionUtility;
            String platformMenuText, versionMenuText;
            foreach (string fileVersion in installers)
            {
                // Only subkey names six characters long with their last '.' at index 4 are treated
                // as product versions; any other subkey under Infragistics\Installer is skipped.
                if (!string.IsNullOrWhiteSpace(fileVersion) &&
                    fileVersion.Length == 6 && fileVersion.LastIndexOf('.') == 4)
                {
                    platformInstaller = RegistryUtility.Read(
                        Registry.ClassesRoot,
                        string.Format("Infragistics\\Installer\\{0}\\{1}", fileVersion, "PlatformInstaller"),
                        "");
                    versionUtility = RegistryUtility.Read(
                        Registry.ClassesRoot,
                        string.Format("Infragistics\\Installer\\\\{0}\\{1}", fileVersion, "VersionUtility"),
                        "");
                    if (!string.IsNullOrWhiteSpace(platformInstaller))
                    {
                        platformMenuText = SR.GetString("VSE_RunWrapperVersion", fileVersion);
                        dynamicItemsList.Add(platformMenuText);
                        // The menu text is the key that later locates the executable to launch, so
                        // two entries that produce the same text would make Dictionary.Add throw
                        // during package initialization.
                        dynamicMenuShortcutMapping.Add(platformMenuText, platformInstaller);

                        // Only platform installers are cached by version in WrapperSettings;
                        // version utilities appear solely in the menu.
                        WrapperSettings.PlatformInstallersCached.Add(fileVersion, platformInstaller);
                    }
                    if (!string.IsNullOrWhiteSpace(versionUtility))
                    {
                        versionMenuText = SR.GetString("VSE_RunVUVersion", fileVersion);
                        dynamicItemsList.Add(versionMenuText);
                        dynamicMenuShortcutMapping.Add(versionMenuText, versionUtility);
                    }
                }

            }
        }

        private void OnDynamicMenuQueryStatus(object sender, EventArgs e)
        {
            OleMenuCommand command = sender as OleMenuCommand;
            if (command != null)
            {
                // The dynamic command IDs are laid out consecutively from
                // baseDynamicListCommandID, so subtracting the base gives the list slot; with base
                // 0x0109 (265), command 267 maps to index 2.
                int commandValue = command.CommandID.ID - baseDynamicListCommandID;
                // The range check keeps a stray command ID from indexing past dynamicItemsList,
                // whose size is fixed when InitDynamicMenu registers one command per entry.
                if (commandValue >= 0 && commandValue < dynamicItemsList.Count)
                {
                    command.Text = dynamicItemsList[commandValue] as String;
                }
            }

            command.Visible = true;
        }

        private void OnDynamicMenuExec(object sender, EventArgs e)
        {
            OleMenuCommand command = sender as OleMenuCommand;
            if (command != null)
            {
                int commandValue = command.CommandID.ID - baseDynamicListCommandID;
                if (commandValue >= 0 && commandValue < dynamicItemsList.Count)
                {
                    // The text is read before the shift because the shift overwrites this slot.
                    String command2Execute = dynamicItemsList[commandValue] as String;

                    //Update MRU List
                    for (int i = commandValue; i > 0; i--)
                    {
                        dynamicItemsList[i] = dynamicItemsList[i - 1];
                    }
                    dynamicItemsList[0] = command2Execute;

                    //Execute the menu item
                    System.Diagnostics.Process.Start(dynamicMenuShortcutMapping[command2Execute]);
                }
            }

            command.Visible = true;
        }      

        /// <summary>
        /// Initializes DTE and the SolutionListener.
        /// </summary>
        private void InitializeDTE()
        {
            // Guards so only one SolutionListener is created even if this method runs more than
            // once.
            if (_solnListener == null)
            {
                IVsShell _vsShell = GetService(typeof(SVsShell)) as IVsShell;
                DTE2 dte = GetService(typeof(SDTE)) as DTE2;
                _solnListener = new SolutionListener(_vsShell, dte);
            }
             
        }

        /// <summary>
        /// Makes the protected base GetDialogPage reachable through the public interface.
        /// </summary>
        public Microsoft.VisualStudio.Shell.DialogPage GetDialogPage(Type type)
        {
            return base.GetDialogPage(type);
        }

        #endregion

    }
}
