namespace GalraNia
{
    // NOTE: Generated code may require at least .NET Framework 4.5 or .NET Core/Standard 2.0.
    /// <summary>
    /// Describes the Add-in code module (formerly known as Connect).
    /// </summary>
    [System.Runtime.InteropServices.ProgIdAttribute("GalraNia.AddinModule")]
    [System.Runtime.InteropServices.GuidAttribute("B504FC47-3669-48C9-860E-52D86B8D801E")]
    public class AddinModule : ObroVik.MSO.OBDELIXAddinModule
    {

        public string sUAUser = string.Empty;
        public Dralalio.DB.DsMailOrdner dsMailOrdner; 

        public string sUAPWD = string.Empty;
        public string sUADSN = string.Empty;
        public string sUAKuerzel = string.Empty;


        public string sCurrentFolder = string.Empty;
        public string Archivname = "Dralalio";

        private ObroVik.MSO.OBDELIXContextMenu UAContextMenu;
        private ObroVik.MSO.OBDELIXCommandBarButton obdelixContextArchivieren;
        private ObroVik.MSO.OBDELIXOlFolderPage UAFolderProp;
        private ObroVik.MSO.OBDELIXOutlookAppEvents obdelixOutlookEvents;
        private Dralalio.Common.Archive arc;
        private Dralalio.Context.CSystemContext SystemContext;
        private Dralalio.Context.CUserContext UserContext;
        private ObroVik.MSO.OBDELIXCommandBarButton obdelixCmdJobStart;
        private ObroVik.MSO.OBDELIXCommandBarPopup obdelixCommandBarPopup1;
        private ObroVik.MSO.OBDELIXCommandBarButton obdelixCmdIniJobServer;
        private ObroVik.MSO.OBDELIXCommandBarButton obdelixCmdUALogin;
        private ObroVik.MSO.OBDELIXCommandBarButton obdelixCmdUniview;
        private ObroVik.MSO.OBDELIXCommandBarButton obdelixContextCmdJobStart;
        public System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.ImageList imageList2;
        private ObroVik.MSO.OBDELIXAddinAdditionalModuleItem obdelixAddinAdditionalModuleItem1;
        private ObroVik.MSO.OBDELIXRibbonTab obdelixRibbonTab1;
        private ObroVik.MSO.OBDELIXRibbonGroup obdelixRibbonGroup1;
        private ObroVik.MSO.OBDELIXRibbonButton obdelixRibbonButton1;
        private ObroVik.MSO.OBDELIXRibbonButton obdelixRibbonButton2;
        private ObroVik.MSO.OBDELIXRibbonGroup obdelixRibbonGroup2;
        private ObroVik.MSO.OBDELIXRibbonButton obdelixRibbonButton3;
        private ObroVik.MSO.OBDELIXRibbonButton obdelixRibbonButton4;
        private ObroVik.MSO.OBDELIXRibbonButton obdelixRibbonButton5;
        public string LoginConfig;
        private ObroVik.MSO.OBDELIXRibbonContextMenu UAContextMenuRib;
        private ObroVik.MSO.OBDELIXRibbonButton obdelixRibbonArchivieren;
        private ObroVik.MSO.OBDELIXRibbonButton obdelixContextRibJobStart;
        private ObroVik.MSO.OBDELIXCommandBar obdelixDralalio;
        private ObroVik.MSO.OBDELIXCommandBarButton obdelixCmdBarArchivieren;

        public AddinModule()
        {
            InitializeComponent();

            SystemContext = new Dralalio.Context.CSystemContext();
            UserContext = new Dralalio.Context.CUserContext();
            if (SystemContext.Data.SBA)
            {
                Archivname = "SBA";
            }
            this.obdelixCmdUniview.ImageList = this.imageList1;
            this.obdelixCmdUniview.Image = 1;
            LoginConfig = common_cs.CHelpers.GetCurrentOfficeLoginConfig();
            this.UAFolderProp.PageTitle = Archivname;
            this.obdelixCmdUALogin.Caption = Archivname + "-Login";
            this.UAFolderProp.PageTitle = Archivname;
            this.obdelixRibbonTab1.Caption = Archivname;
            this.Description = Archivname;
        }

        //Archiv festlegen oder Login öffnen falls noch keiner vorhanden
        private Dralalio.Common.Archive ArchivLogin()
        {
            bool bOpenLogin = false;
            common_cs.CryptIni ini = null;
            if (System.IO.File.Exists(LoginConfig))
            {
                ini = new common_cs.CryptIni(LoginConfig);
                sUAUser = ini.GetDataStr("UAUSER");
                sUAKuerzel = ini.GetDataStr("UAKUERZEL");
                string wUser = ini.GetDataStr("WUSER");
                sUAPWD = ini.GetDataStr("UAPWD");
                sUADSN = ini.GetDataStr("UADSN");
                if (ini.GetDataStr("WUSER") != System.Environment.UserName)
                    bOpenLogin = true;
            }
            else bOpenLogin = true;
            if (bOpenLogin)
            {
                QuickLogin f = new QuickLogin();
                f.Archivname = this.Archivname;
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ini = new common_cs.CryptIni(LoginConfig);
                    sUAUser = f.StrBenutzername;
                    sUAKuerzel = f.StrKuerzel;
                    sUADSN = f.StrDSN;
                    sUAPWD = f.StrPWD;
                    ini.SetData("UAUSER", sUAUser);
                    ini.SetData("UAKUERZEL", sUAKuerzel);
                    ini.SetData("WUSER", System.Environment.UserName);
                    ini.SetData("UADSN", sUADSN);
                    ini.SetData("UAPWD", sUAPWD);
                    ini.WriteCryptedIni();
                }
                else
                {
                    return null;
                }
            }
            try
            {
                if (!string.IsNullOrEmpty(sUAKuerzel))
                {
                    if (this.UserContext.Build(this.SystemContext, "YOUR-APPLICATION-KEY", this.sUAKuerzel, this.sUAPWD, common_cs.LicenseModel.Outlk) == Dralalio.Context.CUserContext.Result.OK)
                    {
                        return new Dralalio.Common.Archive(this.SystemContext, this.UserContext);
                    }
                    System.Windows.Forms.MessageBox.Show("Dralalio-Login fehlgeschlagen!", this.Archivname, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
 
                }            
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, this.Archivname, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            return null;
        }

        #region Component Designer generated code
        /// <summary>
        /// Required by the Component Designer.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.obdelixDralalio = new ObroVik.MSO.OBDELIXCommandBar(this.components);
            this.obdelixCmdBarArchivieren = new ObroVik.MSO.OBDELIXCommandBarButton(this.components);
            this.obdelixCmdJobStart = new ObroVik.MSO.OBDELIXCommandBarButton(this.components);
            this.obdelixCmdUniview = new ObroVik.MSO.OBDELIXCommandBarButton(this.components);
            this.obdelixCommandBarPopup1 = new ObroVik.MSO.OBDELIXCommandBarPopup(this.components);
            this.obdelixCmdUALogin = new ObroVik.MSO.OBDELIXCommandBarButton(this.components);
            this.obdelixCmdIniJobServer = new ObroVik.MSO.OBDELIXCommandBarButton(this.components);
            this.UAContextMenu = new ObroVik.MSO.OBDELIXContextMenu(this.components);
            this.obdelixContextArchivieren = new ObroVik.MSO.OBDELIXCommandBarButton(this.components);
            this.obdelixContextCmdJobStart = new ObroVik.MSO.OBDELIXCommandBarButton(this.components);
            this.UAFolderProp = new ObroVik.MSO.OBDELIXOlFolderPage(this.components);
            this.obdelixOutlookEvents = new ObroVik.MSO.OBDELIXOutlookAppEvents(this.components);
            this.obdelixAddinAdditionalModuleItem1 = new ObroVik.MSO.OBDELIXAddinAdditionalModuleItem(this.components);
            this.obdelixRibbonTab1 = new ObroVik.MSO.OBDELIXRibbonTab(this.components);
            this.obdelixRibbonGroup1 = new ObroVik.MSO.OBDELIXRibbonGroup(this.components);
            this.obdelixRibbonButton1 = new ObroVik.MSO.OBDELIXRibbonButton(this.components);
            this.obdelixRibbonButton2 = new ObroVik.MSO.OBDELIXRibbonButton(this.components);
            this.obdelixRibbonButton5 = new ObroVik.MSO.OBDELIXRibbonButton(this.components);
            this.obdelixRibbonGroup2 = new ObroVik.MSO.OBDELIXRibbonGroup(this.components);
            this.obdelixRibbonButton3 = new ObroVik.MSO.OBDELIXRibbonButton(this.components);
            this.obdelixRibbonButton4 = new ObroVik.MSO.OBDELIXRibbonButton(this.components);
            this.UAContextMenuRib = new ObroVik.MSO.OBDELIXRibbonContextMenu(this.components);
            this.obdelixRibbonArchivieren = new ObroVik.MSO.OBDELIXRibbonButton(this.components);
            this.obdelixContextRibJobStart = new ObroVik.MSO.OBDELIXRibbonButton(this.components);
            // 
            // obdelixDralalio
            // 
            this.obdelixDralalio.CommandBarName = "Dralalio1";
            this.obdelixDralalio.CommandBarTag = "3feb33e9-eeee-4adc-86c5-6cefa207847e";
            this.obdelixDralalio.Controls.Add(this.obdelixCmdBarArchivieren);
            this.obdelixDralalio.Controls.Add(this.obdelixCmdJobStart);
            this.obdelixDralalio.Controls.Add(this.obdelixCmdUniview);
            this.obdelixDralalio.Controls.Add(this.obdelixCommandBarPopup1);
            this.obdelixDralalio.Description = "Zugriff auf Archivierungsfunktionen";
            this.obdelixDralalio.SupportedApps = ObroVik.MSO.OBDELIXOfficeHostApp.ohaOutlook;
            this.obdelixDralalio.UpdateCounter = 22;
            this.obdelixDralalio.UseForRibbon = true;
            // 
            // obdelixCmdBarArchivieren
            // 
            this.obdelixCmdBarArchivieren.Caption = "Archivieren";
            this.obdelixCmdBarArchivieren.ControlTag = "38349264-8ce8-4e17-9afd-047c950c12fe";
            this.obdelixCmdBarArchivieren.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.obdelixCmdBarArchivieren.TooltipText = "Ausgewählte Mails archivieren";
            this.obdelixCmdBarArchivieren.UpdateCounter = 13;
            this.obdelixCmdBarArchivieren.Click += new ObroVik.MSO.OBDELIXClick_EventHandler(this.obdelixCmdBarArchivieren_Click);
            // 
            // obdelixCmdJobStart
            // 
            this.obdelixCmdJobStart.Caption = "Job senden";
            this.obdelixCmdJobStart.ControlTag = "7f38e5a0-3377-4bfe-93b6-6b44e7304cda";
            this.obdelixCmdJobStart.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.obdelixCmdJobStart.UpdateCounter = 8;
            this.obdelixCmdJobStart.Click += new ObroVik.MSO.OBDELIXClick_EventHandler(this.obdelixCmdJobStart_Click);
            // 
            // obdelixCmdUniview
            // 
            this.obdelixCmdUniview.Caption = "Uniview";
            this.obdelixCmdUniview.ControlTag = "3baba87b-25ed-43e8-a9dd-8e989a456941";
            this.obdelixCmdUniview.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.obdelixCmdUniview.UpdateCounter = 8;
            this.obdelixCmdUniview.Click += new ObroVik.MSO.OBDELIXClick_EventHandler(this.obdelixCmdUniview_Click);
            // 
            // obdelixCommandBarPopup1
            // 
            this.obdelixCommandBarPopup1.Caption = "Einstellungen";
            this.obdelixCommandBarPopup1.Controls.Add(this.obdelixCmdUALogin);
            this.obdelixCommandBarPopup1.Controls.Add(this.obdelixCmdIniJobServer);
            this.obdelixCommandBarPopup1.ControlTag = "25e94e70-d105-4412-9afb-132685fcb65d";
            this.obdelixCommandBarPopup1.TooltipText = "Einstellungen für das automatische Einloggen und Versenden";
            this.obdelixCommandBarPopup1.UpdateCounter = 3;
            // 
            // obdelixCmdUALogin
            // 
            this.obdelixCmdUALogin.Caption = "Dralalio-Login";
            this.obdelixCmdUALogin.ControlTag = "40a5598f-8dc2-4e18-aec6-c40f245e9f7e";
            this.obdelixCmdUALogin.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.obdelixCmdUALogin.TooltipText = "Login für das Dralalio festlegen";
            this.obdelixCmdUALogin.UpdateCounter = 5;
            this.obdelixCmdUALogin.Click += new ObroVik.MSO.OBDELIXClick_EventHandler(this.obdelixCmdUALogin_Click);
            // 
            // obdelixCmdIniJobServer
            // 
            this.obdelixCmdIniJobServer.Caption = "JobServer";
            this.obdelixCmdIniJobServer.ControlTag = "9ec5bc9e-6095-486d-b1c6-a407dcee99e9";
            this.obdelixCmdIniJobServer.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.obdelixCmdIniJobServer.TooltipText = "Einstellungen für den Job-Server";
            this.obdelixCmdIniJobServer.UpdateCounter = 6;
            this.obdelixCmdIniJobServer.Click += new ObroVik.MSO.OBDELIXClick_EventHandler(this.obdelixCmdIniJobServer_Click);
            // 
            // UAContextMenu
            // 
            this.UAContextMenu.CommandBarName = "Context Menu";
            this.UAContextMenu.CommandBarTag = "ccc514fe-860f-4679-8894-52eec0f559a3";
            this.UAContextMenu.Controls.Add(this.obdelixContextArchivieren);
            this.UAContextMenu.Controls.Add(this.obdelixContextCmdJobStart);
            this.UAContextMenu.SupportedApp = ObroVik.MSO.OBDELIXOfficeHostApp.ohaOutlook;
            this.UAContextMenu.SupportedApps = ObroVik.MSO.OBDELIXOfficeHostApp.ohaOutlook;
            this.UAContextMenu.Temporary = true;
            this.UAContextMenu.UpdateCounter = 4;
            // 
            // obdelixContextArchivieren
            // 
            this.obdelixContextArchivieren.Caption = "Archivieren";
            this.obdelixContextArchivieren.ControlTag = "a782fd3e-f731-4fcc-a767-ae74512f7d65";
            this.obdelixContextArchivieren.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.obdelixContextArchivieren.Temporary = true;
            this.obdelixContextArchivieren.UpdateCounter = 4;
            this.obdelixContextArchivieren.Click += new ObroVik.MSO.OBDELIXClick_EventHandler(this.obdelixContextArchivieren_Click);
            // 
            // obdelixContextCmdJobStart
            // 
            this.obdelixContextCmdJobStart.Caption = "Job senden";
            this.obdelixContextCmdJobStart.ControlTag = "52f2e7ca-ffc1-4dd0-a346-28decc4f8852";
            this.obdelixContextCmdJobStart.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.obdelixContextCmdJobStart.Temporary = true;
            this.obdelixContextCmdJobStart.UpdateCounter = 5;
            this.obdelixContextCmdJobStart.Click += new ObroVik.MSO.OBDELIXClick_EventHandler(this.obdelixContextCmdJobStart_Click);
            // 
            // UAFolderProp
            // 
            this.UAFolderProp.PageControl = null;
            this.UAFolderProp.PageTitle = "Dralalio";
            this.UAFolderProp.PageType = "GalraNia.OrdnerProperty";
            // 
            // obdelixOutlookEvents
            // 
            this.obdelixOutlookEvents.NewMail += new System.EventHandler(this.obdelixOutlookEvents_NewMail);
            this.obdelixOutlookEvents.ExplorerFolderSwitch += new ObroVik.MSO.OBDELIXOlExplorer_EventHandler(this.obdelixOutlookEvents_ExplorerFolderSwitch);
            this.obdelixOutlookEvents.NamespaceBeforeOptionPageAdd += new ObroVik.MSO.OBDELIXOlNamespaceBeforeOptionPageAdd_EventHandler(this.obdelixOutlookEvents_NamespaceBeforeOptionPageAdd);
            this.obdelixOutlookEvents.ExplorerBeforeItemPaste += new ObroVik.MSO.OBDELIXOlExplorerBeforeItemPaste_EventHandler(this.obdelixOutlookEvents_ExplorerBeforeItemPaste);
            this.obdelixOutlookEvents.NewMailEx += new ObroVik.MSO.OBDELIXOlNewMailEx_EventHandler(this.obdelixOutlookEvents_NewMailEx);
            this.obdelixOutlookEvents.FolderContextMenuDisplay += new ObroVik.MSO.OBDELIXOlContextMenu_EventHandler(this.obdelixOutlookEvents_FolderContextMenuDisplay);
            // 
            // obdelixRibbonTab1
            // 
            this.obdelixRibbonTab1.Caption = "Dralalio";
            this.obdelixRibbonTab1.Controls.Add(this.obdelixRibbonGroup1);
            this.obdelixRibbonTab1.Controls.Add(this.obdelixRibbonGroup2);
            this.obdelixRibbonTab1.Id = "obdelixRibbonTab_d212d473376a4b628bfc801c376cb68e";
            this.obdelixRibbonTab1.Ribbons = (ObroVik.MSO.OBDELIXRibbons)16777219;
            // 
            // obdelixRibbonGroup1
            // 
            this.obdelixRibbonGroup1.Caption = "Start";
            this.obdelixRibbonGroup1.Controls.Add(this.obdelixRibbonButton1);
            this.obdelixRibbonGroup1.Controls.Add(this.obdelixRibbonButton2);
            this.obdelixRibbonGroup1.Controls.Add(this.obdelixRibbonButton5);
            this.obdelixRibbonGroup1.Id = "obdelixRibbonGroup_4b56fe7bae45460aaaa0b166950f18de";
            this.obdelixRibbonGroup1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.obdelixRibbonGroup1.Ribbons = (ObroVik.MSO.OBDELIXRibbons)16777219;
            // 
            // obdelixRibbonButton1
            // 
            this.obdelixRibbonButton1.Caption = "Archivieren";
            this.obdelixRibbonButton1.Id = "obdelixRibbonButton_ec0e225b8f6949aca5ccc062190466c5";
            this.obdelixRibbonButton1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.obdelixRibbonButton1.Ribbons = (ObroVik.MSO.OBDELIXRibbons)16777219;
            this.obdelixRibbonButton1.OnClick += new ObroVik.MSO.OBDELIXRibbonOnAction_EventHandler(this.obdelixRibbonButton1_OnClick);
            // 
            // obdelixRibbonButton2
            // 
            this.obdelixRibbonButton2.Caption = "Job senden";
            this.obdelixRibbonButton2.Id = "obdelixRibbonButton_e156897a8bde42da8455eb386fd17e9b";
            this.obdelixRibbonButton2.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.obdelixRibbonButton2.Ribbons = (ObroVik.MSO.OBDELIXRibbons)16777219;
            this.obdelixRibbonButton2.OnClick += new ObroVik.MSO.OBDELIXRibbonOnAction_EventHandler(this.obdelixRibbonButton2_OnClick);
            // 
            // obdelixRibbonButton5
            // 
            this.obdelixRibbonButton5.Caption = "Uniview";
            this.obdelixRibbonButton5.Id = "obdelixRibbonButton_2a5e6b7b60214605b8437d9fe33a6b1c";
            this.obdelixRibbonButton5.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.obdelixRibbonButton5.Ribbons = (ObroVik.MSO.OBDELIXRibbons)16777219;
            this.obdelixRibbonButton5.OnClick += new ObroVik.MSO.OBDELIXRibbonOnAction_EventHandler(this.obdelixRibbonButton5_OnClick);
            // 
            // obdelixRibbonGroup2
            // 
            this.obdelixRibbonGroup2.Caption = "Einstellungen";
            this.obdelixRibbonGroup2.Controls.Add(this.obdelixRibbonButton3);
            this.obdelixRibbonGroup2.Controls.Add(this.obdelixRibbonButton4);
            this.obdelixRibbonGroup2.Id = "obdelixRibbonGroup_c85740245d07400cab3adc079b38a4bf";
            this.obdelixRibbonGroup2.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.obdelixRibbonGroup2.Ribbons = (ObroVik.MSO.OBDELIXRibbons)16777219;
            // 
            // obdelixRibbonButton3
            // 
            this.obdelixRibbonButton3.Caption = "Benutzer";
            this.obdelixRibbonButton3.Id = "obdelixRibbonButton_627bd4564c954ce6bc5f5ad88407e8fa";
            this.obdelixRibbonButton3.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.obdelixRibbonButton3.Ribbons = (ObroVik.MSO.OBDELIXRibbons)16777219;
            this.obdelixRibbonButton3.OnClick += new ObroVik.MSO.OBDELIXRibbonOnAction_EventHandler(this.obdelixRibbonButton3_OnClick);
            // 
            // obdelixRibbonButton4
            // 
            this.obdelixRibbonButton4.Caption = "Jobserver";
            this.obdelixRibbonButton4.Id = "obdelixRibbonButton_cb62da27326a400690deceb668fc67d1";
            this.obdelixRibbonButton4.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.obdelixRibbonButton4.Ribbons = (ObroVik.MSO.OBDELIXRibbons)16777219;
            this.obdelixRibbonButton4.OnClick += new ObroVik.MSO.OBDELIXRibbonOnAction_EventHandler(this.obdelixRibbonButton4_OnClick);
            // 
            // UAContextMenuRib
            // 
            this.UAContextMenuRib.ContextMenuNames.AddRange(new string[] {
        "Outlook.Explorer.ContextMenuMailItem",
        "Outlook.Explorer.ContextMenuMultipleItems"});
            this.UAContextMenuRib.Controls.Add(this.obdelixRibbonArchivieren);
            this.UAContextMenuRib.Controls.Add(this.obdelixContextRibJobStart);
            this.UAContextMenuRib.Ribbons = (ObroVik.MSO.OBDELIXRibbons)16777283;
            // 
            // obdelixRibbonArchivieren
            // 
            this.obdelixRibbonArchivieren.Caption = "Archivieren";
            this.obdelixRibbonArchivieren.Id = "obdelixRibbonButton_7f6979af7e544a7383a29d96fef61ee7";
            this.obdelixRibbonArchivieren.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.obdelixRibbonArchivieren.Ribbons = (ObroVik.MSO.OBDELIXRibbons)16777283;
            this.obdelixRibbonArchivieren.OnClick += new ObroVik.MSO.OBDELIXRibbonOnAction_EventHandler(this.obdelixRibbonArchivieren_OnClick);
            // 
            // obdelixContextRibJobStart
            // 
            this.obdelixContextRibJobStart.Caption = "JobServer";
            this.obdelixContextRibJobStart.Id = "obdelixRibbonButton_a1f72f91c7c347e4929706276fe4e5a8";
            this.obdelixContextRibJobStart.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.obdelixContextRibJobStart.Ribbons = (ObroVik.MSO.OBDELIXRibbons)16777283;
            this.obdelixContextRibJobStart.OnClick += new ObroVik.MSO.OBDELIXRibbonOnAction_EventHandler(this.obdelixContextRibJobStart_OnClick);
            // 
            // AddinModule
            // 
            this.AddinName = "GalraNia";
            this.Description = "Dralalio";
            this.FolderPages.Add(this.UAFolderProp);
            this.Modules.Add(this.obdelixAddinAdditionalModuleItem1);
            this.SupportedApps = ObroVik.MSO.OBDELIXOfficeHostApp.ohaOutlook;
            this.AddinStartupComplete += new ObroVik.MSO.OBDELIXEvents_EventHandler(this.AddinModule_AddinStartupComplete);

        }
        #endregion

        /// <summary>
        /// This method should return an IContainer object that contains a collection of the components
        /// that must be disposed when Add-in Express releases the connection.
        /// </summary>
        /// <returns>An IContainer object that contains a collection of the components
        /// that must be disposed when Add-in Express releases the connection.</returns>
        public override System.ComponentModel.IContainer GetContainer()
        {
            if (this.components == null)
                this.components = new System.ComponentModel.Container();
            return this.components;
        }

        [System.Runtime.InteropServices.ComRegisterFunctionAttribute()]
        public static void AddinRegister(System.Type t)
        {
            ObroVik.MSO.OBDELIXAddinModule.OBDELIXRegister(t);
        }

        [System.Runtime.InteropServices.ComUnregisterFunctionAttribute()]
        public static void AddinUnregister(System.Type t)
        {
            ObroVik.MSO.OBDELIXAddinModule.OBDELIXUnregister(t);
        }
        
        public override void UninstallControls()
        {
            base.UninstallControls();
        }

        public static AddinModule CurrentInstance { get { return ObroVik.MSO.OBDELIXAddinModule.CurrentInstance as AddinModule; } }

        public Microsoft.Office.Interop.Outlook._Application OutlookApp
        {
            get
            {
                return this.HostApplication as Microsoft.Office.Interop.Outlook._Application;
            }
        }

 
        private int ArchiviereSelektierte(Dralalio.Common.Archive arc)
        {
            int iRetVal = 0;
            if (null == arc)
            {
                return iRetVal;
            }
            Microsoft.Office.Interop.Outlook.Explorer objExp = this.OutlookApp.ActiveExplorer();
            if (objExp != null)
            {
                Microsoft.Office.Interop.Outlook.Selection objSel = objExp.Selection;
                iRetVal = ArchiviereSelektierte(arc, objSel, null);
                if (objSel != null && System.Runtime.InteropServices.Marshal.IsComObject(objSel))
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objSel);
                    objSel = null;
                }
            }
            if (objExp != null && System.Runtime.InteropServices.Marshal.IsComObject(objExp))
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(objExp);
                objExp = null;
            }
            return iRetVal;
        }

        int ArchiviereSelektierte(Dralalio.Common.Archive arc, Microsoft.Office.Interop.Outlook.Selection Select, Dralalio.DB.DsMailOrdner.MailOrdner1Row ArcInfo)
        {
            int iDocsArchived = -99;
            int iArchivedOk = 0;
            if (Select != null && Select.Count > 0)
            {
                try
                {
                    for (int i = 1; i <= Select.Count; ++i)
                    {
                        Microsoft.Office.Interop.Outlook.MailItem item = Select[i] as Microsoft.Office.Interop.Outlook.MailItem;
                        if (item != null)
                        {
                            string sTmpDir = this.SystemContext.Data.DirectoryContext.DEF_TMP + "MAIL" + this.sUAKuerzel;
                            System.IO.Directory.CreateDirectory(sTmpDir);
                            Dralalio.Common.UADocument uaDoc = new Dralalio.Common.UADocument();
                            Dralalio.Common.UADocIndex docIndex = new Dralalio.Common.UADocIndex();

                            string sBaseFilename = "Mail" + this.sUAKuerzel + i.ToString("0000");
                            string sMsgFile = sTmpDir + "\\" + sBaseFilename + "_01.rtf";
                            string sMsgFileTxt = sTmpDir + "\\" + sBaseFilename + "_01.txt";
                            int iItemPage = item.Attachments.Count + 1;
                            if (item.Attachments.Count > 0 && string.Equals(System.IO.Path.GetExtension(item.Attachments[item.Attachments.Count].FileName), ".msg", System.StringComparison.OrdinalIgnoreCase))
                                ++iItemPage; // the last attachment, itself a mail, is saved under this page's .msg name
                            string sItemFile = string.Format("{0}\\{1}_{2}.msg", sTmpDir, sBaseFilename, iItemPage.ToString("00"));
                            item.SaveAs(sItemFile, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSG);

                            object omsgContentReal = item.PropertyAccessor.GetProperty("http://schemas.microsoft.com/mapi/proptag/0x6E010003");
                            item.PropertyAccessor.SetProperty("http://schemas.microsoft.com/mapi/proptag/0x6E010003", 0);

                            item.SaveAs(sMsgFile, Microsoft.Office.Interop.Outlook.OlSaveAsType.olRTF);
                            item.SaveAs(sMsgFileTxt, Microsoft.Office.Interop.Outlook.OlSaveAsType.olTXT);
                            item.PropertyAccessor.SetProperty("http://schemas.microsoft.com/mapi/proptag/0x6E010003", omsgContentReal);

                            uaDoc.AddPage(sMsgFile, sMsgFileTxt, "", "", "");
                            if (ArcInfo == null || ArcInfo.ARO.Length <= 5)
                            {
                                docIndex.FolderNameIntern = "AUTO:MAIL:" + this.sUAKuerzel;
                                if (item.Recipients.Count > 0)
                                    docIndex.SetIndexField("Empfänger", item.Recipients[1].Name);
                                docIndex.SetIndexField("Absender Name", item.SenderName);
                                docIndex.SetIndexField("Betreff", item.Subject);
                                docIndex.SetIndexField("CC", item.CC);
                                docIndex.SetIndexField("Datum", string.Format("{0}-{1}-{2}", item.ReceivedTime.Year.ToString("0000"), item.ReceivedTime.Month.ToString("00"), item.ReceivedTime.Day.ToString("00")));
                            }
                            else
                            {
                                docIndex.FolderNameIntern = ArcInfo.ARO;
                                if (ArcInfo.ABS_NAME.Length > 0)
                                    docIndex.SetIndexField(ArcInfo.ABS_NAME, item.SenderName);
                                if (ArcInfo.EMPFAENGER.Length > 0 && item.Recipients.Count > 0)
                                    docIndex.SetIndexField(ArcInfo.EMPFAENGER, item.Recipients[1].Name);
                                if (ArcInfo.BETREFF.Length > 0)
                                    docIndex.SetIndexField(ArcInfo.BETREFF, item.Subject);
                                if (ArcInfo.CC.Length > 0)
                                    docIndex.SetIndexField(ArcInfo.CC, item.CC);
                                if (ArcInfo.DATUM.Length > 0)
                                    docIndex.SetIndexField(ArcInfo.DATUM, string.Format("{0}-{1}-{2}", item.ReceivedTime.Year.ToString("0000"), item.ReceivedTime.Month.ToString("00"), item.ReceivedTime.Day.ToString("00")));
                            }

                            docIndex.DocUID = System.Guid.NewGuid().ToString().Replace("-", "").ToUpper();
                            uaDoc.SetDocIndex(docIndex);

                            int iPage = 0;
                            for (int attIndex = 1; attIndex <= item.Attachments.Count; ++attIndex)
                            {
                                Microsoft.Office.Interop.Outlook.Attachment att = item.Attachments[attIndex];
                                iPage = attIndex + 1;
                                string sSrcItem = string.Format("{0}\\{1}_{2}{3}", sTmpDir, sBaseFilename, iPage.ToString("00"), System.IO.Path.GetExtension(att.FileName));
                                att.SaveAsFile(sSrcItem);
                                string sSrcItemTxt = string.Format("{0}\\{1}_{2}.txt", sTmpDir, sBaseFilename, iPage.ToString("00"));
                                System.IO.StreamWriter oSw = System.IO.File.CreateText(sSrcItemTxt);
                                oSw.WriteLine("Dateiname: " + att.FileName);
                                oSw.Close();
                                if (System.IO.File.Exists(sSrcItem))
                                    uaDoc.AddPage(sSrcItem, sSrcItemTxt, null, null, null);
                            }
                            System.GC.Collect();
                            uaDoc.AddPage(sItemFile, null, null, null, null);

                            switch (arc.ArchiveNewDocument(uaDoc))
                            {
                                case Dralalio.Common.Archive.ArchiveNewDocumentResult.OK:
                                    {
                                        iDocsArchived = 1;
                                        ++iArchivedOk;
                                    }
                                    break;
                            }
                            try
                            {
                                if (Select.Count > 0)
                                {
                                    item.UserProperties.Add("Dralalio-ID", Microsoft.Office.Interop.Outlook.OlUserPropertyType.olText, System.Type.Missing, System.Type.Missing).Value = uaDoc.GetDocIndex().DocUID;
                                    item.Save();
                                }
                            }
                            catch(System.Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show(ex.Message, this.Archivname, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            }
                          
                            System.IO.DirectoryInfo tmpDir = new System.IO.DirectoryInfo(sTmpDir);
                            System.IO.FileInfo[] files = tmpDir.GetFiles();
                            for (int iDel = 0; iDel < files.Length; ++iDel)
                            {
                                System.IO.File.Delete(files[iDel].FullName);
                            }
                            System.IO.Directory.Delete(sTmpDir);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, this.Archivname, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    iDocsArchived = 0;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Keine Mails ausgewählt!", this.Archivname, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
            if (iDocsArchived == 1) iDocsArchived = iArchivedOk;
            return iDocsArchived;
        }

        private static int CountMailItems(Microsoft.Office.Interop.Outlook.Selection Select)
        {
            int iCount = 0;
            for (int i = 1; i <= Select.Count; ++i)
            {
                if (Select[i] is Microsoft.Office.Interop.Outlook.MailItem) ++iCount;
            }
            return iCount;
        }

        private void obdelixCmdBarArchivieren_Click(object sender)
        {
            if (arc == null) arc = ArchivLogin();
            int i = ArchiviereSelektierte(arc);
            if (i == 1)
            {
                System.Windows.Forms.MessageBox.Show("Es wurde eine Mail archiviert.", this.Archivname, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            else if (i > 1)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("Es wurden {0} Mails archiviert.", i), this.Archivname, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            System.Windows.Forms.MessageBox.Show("Es ist ein Problem beim Archivieren aufgetreten. Es wurden keine Mails archiviert", this.Archivname, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
        }
    
        public System.Text.StringBuilder sbDSN { get; set; }

        private void obdelixOutlookEvents_ExplorerBeforeItemPaste(object sender, ObroVik.MSO.OBDELIXOlExplorerBeforeItemPasteEventArgs e)
        {
            Microsoft.Office.Interop.Outlook.Selection objSelectedItems = e.ClipboardContent as Microsoft.Office.Interop.Outlook.Selection;
            if (objSelectedItems != null)
            {
                sCurrentFolder = GetFolderPath(e.Folder as Microsoft.Office.Interop.Outlook.MAPIFolder, ":");
                string sFilter = string.Format("USERKUERZEL = '{0}' AND  MAILORDNER = '{1}'", this.sUAKuerzel, this.sCurrentFolder.Replace("'", "''"));
                Dralalio.DB.DsMailOrdner.MailOrdner1Row[] rows = this.dsMailOrdner.MailOrdner1.Select(sFilter) as Dralalio.DB.DsMailOrdner.MailOrdner1Row[];
                if (rows.Length > 0) // Ordner zum Archivieren
                {
                    int iArchived = ArchiviereSelektierte(arc, objSelectedItems, rows[0]);
                    if (iArchived > 0 && iArchived == CountMailItems(objSelectedItems))
                    {
                        if (rows[0].DEL_AFTER == 1) // delete object after archivation
                        {
                            if (objSelectedItems != null && objSelectedItems.Count > 0)
                            {
                                try
                                {
                                    for (int i = 1; i <= objSelectedItems.Count; ++i)
                                    {
                                        Microsoft.Office.Interop.Outlook.MailItem item = objSelectedItems[i] as Microsoft.Office.Interop.Outlook.MailItem;
                                        if (item != null)
                                        {
                                            item.Delete();
                                        }
                                    }
                                }
                                catch
                                {
                                    // keine Mail da
                                }
                            }
                        }
                    }
                }
                if (System.Runtime.InteropServices.Marshal.IsComObject(objSelectedItems))
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objSelectedItems);
            }
        }

        private void obdelixOutlookEvents_ExplorerFolderSwitch(object sender, object explorer)
        {
            if (explorer != null)
            {
                sCurrentFolder = GetFolderPath(((Microsoft.Office.Interop.Outlook.Explorer)explorer).CurrentFolder, ":");
            }
        }

        string GetFolderPath(Microsoft.Office.Interop.Outlook.MAPIFolder folder, string sTrenner)
        {
            string sPath = "";
            bool bFirst = false;
            object oKill = null;
            while (folder != null)
            {
                sPath = sTrenner + folder.Name + sPath;
                try
                {
                    oKill = folder.Parent;
                }
                catch
                {
                    oKill = null;
                }

                if (bFirst)
                {
                    if (folder != null && System.Runtime.InteropServices.Marshal.IsComObject(folder))
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(folder);
                }
                else bFirst = true;
                folder = oKill as Microsoft.Office.Interop.Outlook.MAPIFolder;
            }
            if (oKill != null && System.Runtime.InteropServices.Marshal.IsComObject(oKill))
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oKill);
            }
            if (sPath != "") sPath = sPath.Remove(0, 1);
            return sPath;
        }

        private void AddinModule_AddinStartupComplete(object sender, System.EventArgs e)
        {
            arc = ArchivLogin();
            dsMailOrdner = new Dralalio.DB.DsMailOrdner();
            string V3Dir = common_cs.CHelpers.GetCurrentOfficeFolderConfig();
            if (System.IO.File.Exists(V3Dir))
                dsMailOrdner.ReadXml(V3Dir);
            else
            {
                dsMailOrdner.WriteXml(V3Dir);
                dsMailOrdner.ReadXml(V3Dir);
            }
            if (OutlookApp.Version.StartsWith("14"))
            {
                obdelixContextCmdJobStart.Visible = false;
                obdelixContextArchivieren.Visible = false;
                UAContextMenu.Controls.Clear();
            }
         }

        private void JobStarten(Dralalio.Common.Archive Arc)
        {
            if (null == Arc || null == this.UserContext.Data)
            {
                System.Windows.Forms.MessageBox.Show("Kein Benutzer festgelegt oder alle Lizensen sind belegt!", "Job-Server", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            int iSelCount = 0;
            Dralalio.Common.Dlg.JobStartDlg dlgStart;
            try
            {
                dlgStart = new Dralalio.Common.Dlg.JobStartDlg(this.SystemContext, this.UserContext, Dralalio.Context.CMandantContext.GetDefaultMandantObject(SystemContext, UserContext), common_cs.UniarchModul.E_MAIL);
            }
            catch
            {
                return;
            }
            dlgStart.StyleFile = this.UserContext.Data.VIEW_UASTYLE;
            try
            {

                if (dlgStart.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Dralalio.UAServiceLib.JobData data = new Dralalio.UAServiceLib.JobData();
                    Dralalio.UAServiceLib.IServiceUA client = Dralalio.UACommonUD.UAWCF.GetJobServerClient(this.SystemContext.Data.DBContext);
                    if (!client.UAConnectTest())
                    {
                        System.Windows.Forms.MessageBox.Show("Der Server ist nicht erreichbar!", "Job-Server",
                               System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return;
                    }
                    common_cs.UniarchModul iModul;
                    long lMNr = 0;
                    switch (dlgStart.ActiveJobTab)
                    {
                        case Dralalio.Common.Dlg.JobStartDlg.JOBTABS.DOMINO:
                            iModul = common_cs.UniarchModul.DOMINO;
                            break;
                        case Dralalio.Common.Dlg.JobStartDlg.JOBTABS.FOLDER:
                            iModul = common_cs.UniarchModul.CAPTURE;
                            lMNr = dlgStart.NMndNr;
                            break;
                        default:
                            iModul = common_cs.UniarchModul.ANNOTATION;
                            break;
                    }
                    Dralalio.UACommonUD.CSystemStackManager uaManager = new Dralalio.UACommonUD.CSystemStackManager(SystemContext, "YOUR-APPLICATION-KEY", iModul);
                    System.Data.Odbc.OdbcConnection conn = new System.Data.Odbc.OdbcConnection(this.SystemContext.Data.DBContext.ConnStrUD);
                    conn.Open();
                    System.Data.Odbc.OdbcCommand cmd = new System.Data.Odbc.OdbcCommand(string.Format("SELECT ID FROM SYS_STAPEL WHERE ART=2 AND MODUL = {0}", (int)iModul), conn);
                    System.Data.Odbc.OdbcDataReader oRead = cmd.ExecuteReader();
                    string sUID = string.Empty;
                    if (oRead.Read())
                    {
                        sUID = oRead["ID"].ToString();
                    }
                    oRead.Close();
                    if (conn.State == System.Data.ConnectionState.Open)
                        conn.Close();
                    if (string.IsNullOrEmpty(sUID))
                        throw new System.Exception("Konnte SYSTEM Stapel nicht finden.");

                    Dralalio.UACommonUD.CStack stapel = new Dralalio.UACommonUD.CStack(sUID, "SYSTEM", "", iModul, 200000, uaManager);
                    stapel.StackType = UAManagement.Capture.Stapel.StackTypes.CAPTURE;

                    Dralalio.UACommonUD.CFolder folder = new Dralalio.UACommonUD.CFolder(null, dlgStart.Beschreibung, stapel.Guid, 1, stapel, common_cs.UniarchModul.DOMINO);
                    folder.FolderType = UAManagement.FolderTypes.JOB;
                    stapel.AddFolder(folder, -1);
 
                    Microsoft.Office.Interop.Outlook.Explorer objExp = this.OutlookApp.ActiveExplorer();
                    if (objExp != null)
                    {
                        Microsoft.Office.Interop.Outlook.Selection objSel = objExp.Selection;
                        System.Collections.Generic.List<string> sTmpList = new System.Collections.Generic.List<string>();
                        iSelCount = objSel.Count;

                        for (int i = 1; i <= iSelCount; ++i)
                        {
                            Microsoft.Office.Interop.Outlook.MailItem item = objSel[i] as Microsoft.Office.Interop.Outlook.MailItem;

                            string sTmpDir = this.SystemContext.Data.DirectoryContext.DEF_TMP + "MAIL" + this.sUAKuerzel;
                            System.IO.Directory.CreateDirectory(sTmpDir);
                            sTmpList.Add(sTmpDir);
                            Item2StdDoc(item, i, null, sTmpDir, folder, lMNr);
                        }
                        if (objSel != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objSel);
                            objSel = null;
                        }
                    }
                    if (objExp != null)
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objExp);
                        objExp = null;
                    }
                    if (folder.CountPages == 0)
                    {
                        if (dlgStart.ActiveJobTab == Dralalio.Common.Dlg.JobStartDlg.JOBTABS.DOMINO)
                            System.Windows.Forms.MessageBox.Show("Es stehen keine Dokumente für den Transfer zur Verfügung.", "Job",
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        else
                            System.Windows.Forms.MessageBox.Show("Es stehen keine Dokumente für den Transfer zur Verfügung.\n Nach Bririvan werden nur die Anhänge mit der Endung '.TIF' oder '.PDF' übermittelt.", "Job",
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return;
                    }
                    data.StrFolderGuid = folder.Guid;
                    data.StrDSN = this.SystemContext.Data.DBContext.ConnStrUD;
                    data.StrAbsender = this.sUAKuerzel;
                    data.StrNextWorkFlow = dlgStart.StrWorkflowName;
                    data.StrBeschreibung = dlgStart.Beschreibung;
                    data.StrUsername = this.sUAUser;
                    data.StrPasswd = this.sUAPWD;

                    switch (dlgStart.ActiveJobTab)
                    {
                        case Dralalio.Common.Dlg.JobStartDlg.JOBTABS.DOMINO:
                            data.WFModul = (int)Dralalio.UAServiceLib.WF_MODUL.E_MAIL;
                            break;
                        case Dralalio.Common.Dlg.JobStartDlg.JOBTABS.FOLDER:
                            data.WFModul = (int)Dralalio.UAServiceLib.WF_MODUL.CAPTURE;
                            break;
                    }
                    common_cs.UA_Adressat adr = dlgStart.Adressat;
                    data.Adressat = adr;
                    data.StrMandant = dlgStart.NMndNr.ToString();
                    string[] sTmp = dlgStart.StrAdressatName.Split(' ');
                    sTmp[0] = sTmp[0].Replace("[", "");
                    sTmp[0] = sTmp[0].Replace("]", "");
    
                    data.StrAbsender = UserContext.Data.StrKuerzel;
                    data.StrNextWorkFlow = dlgStart.StrWorkflowName;
                    data.StrBeschreibung = dlgStart.Beschreibung;
                    data.StrUsername = UserContext.Data.StrUserName;
                    data.StrPasswd = UserContext.Data.StrPasswd;
                    data.StrEmfaenger = adr.strName;

                    client.DoJob(data);
  
                    string sMsg;
                    if (iSelCount == 1)
                        sMsg = string.Format("Es wurde eine Mail für den Job {1} bereitgestellt.", iSelCount.ToString(), System.IO.Path.GetFileNameWithoutExtension(dlgStart.WorkflowDisplayName));
                    else
                        sMsg = string.Format("Es wurden {0} Mails für den Job {1} bereitgestellt.", iSelCount.ToString(), System.IO.Path.GetFileNameWithoutExtension(dlgStart.WorkflowDisplayName));
                    System.Windows.Forms.MessageBox.Show(sMsg, "Job gestartet", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    ((System.ServiceModel.ICommunicationObject)client).Close();
 
                }
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Es ist ein Problem beim Zugriff auf den Server aufgetreten.\n\n" + e.Message, "Job starten", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        public static bool IsPdfOrTIF(string sExt)
        {
            return (sExt.Replace(".", "").ToUpper().Equals("TIFF") || sExt.Replace(".", "").ToUpper().Equals("TIF") || sExt.Replace(".", "").ToUpper().Equals("PDF"));
        }
        
        public Dralalio.Common.UADocument Item2StdDoc(Microsoft.Office.Interop.Outlook.MailItem item, int nItemNr, Dralalio.DB.DsMailOrdner.MailOrdner1Row ArcInfo, string sTmpDir, Dralalio.UACommonUD.CFolder VirtFolder, long nMandNr)
        {
            if (item != null)
            {
                string sTmp = string.Empty;
                if (string.IsNullOrEmpty(sTmpDir))
                {
                    sTmp = this.SystemContext.Data.DirectoryContext.DEF_TMP + "MAIL" + this.sUAKuerzel;
                }
                else
                {
                    sTmp = sTmpDir;
                }
                System.IO.Directory.CreateDirectory(sTmp);
                Dralalio.Common.UDDocument oDoc = new Dralalio.Common.UDDocument(this.SystemContext);
                Dralalio.Common.UADocIndex docIndex = oDoc.GetDocIndex();
                string sBaseFilename = "Mail" + this.sUAKuerzel + nItemNr.ToString("0000");

                if (nMandNr < 1)
                {
                    string sMsgFile = sTmp + "\\" + sBaseFilename + "_01.rtf";
                    string sMsgFileTxt = sTmp + "\\" + sBaseFilename + "_01.txt";
                    item.SaveAs(sMsgFile, Microsoft.Office.Interop.Outlook.OlSaveAsType.olRTF);
                    item.SaveAs(sMsgFileTxt, Microsoft.Office.Interop.Outlook.OlSaveAsType.olTXT);
                    if (ArcInfo != null)
                    {
                        if (ArcInfo.ARO.Length < 5)
                            return null;
                        docIndex.FolderNameIntern = ArcInfo.ARO;
                        if (ArcInfo.ABS_NAME.Length > 0)
                            docIndex.SetIndexField(ArcInfo.ABS_NAME, item.SenderName);
                        if (ArcInfo.EMPFAENGER.Length > 0 && item.Recipients.Count > 0)
                            docIndex.SetIndexField(ArcInfo.EMPFAENGER, item.Recipients[1].Name);
                        if (ArcInfo.BETREFF.Length > 0)
                            docIndex.SetIndexField(ArcInfo.BETREFF, item.Subject);
                        if (ArcInfo.CC.Length > 0)
                            docIndex.SetIndexField(ArcInfo.CC, item.CC);
                        if (ArcInfo.DATUM.Length > 0)
                            docIndex.SetIndexField(ArcInfo.DATUM, string.Format("{0}-{1}-{2}", item.ReceivedTime.Year.ToString("0000"), item.ReceivedTime.Month.ToString("00"), item.ReceivedTime.Day.ToString("00")));
                    }
                    else
                    {
                        docIndex.FolderNameIntern = string.Format("AUTO:MAIL:{0}", this.sUAKuerzel);
                        if (item.Recipients.Count > 0)
                            docIndex.SetIndexField("Empfänger", item.Recipients[1].Name);
                        docIndex.SetIndexField("Absender Name", item.SenderName);
                        docIndex.SetIndexField("Betreff", item.Subject);
                        docIndex.SetIndexField("CC", item.CC);
                        docIndex.SetIndexField("Datum", string.Format("{0}-{1}-{2}", item.ReceivedTime.Year.ToString("0000"), item.ReceivedTime.Month.ToString("00"), item.ReceivedTime.Day.ToString("00")));
                    }

                    docIndex.DocUID = System.Guid.NewGuid().ToString().Replace("-", "").ToUpper();
                    oDoc.SetDocIndex(docIndex);
                }
                else
                {
                    docIndex.FolderNameIntern = "MANDANTEN:" + nMandNr.ToString("00000000") + ":RECHNUNGEN";
                }

                int iPage = 0;
                for (int attIndex = 1; attIndex <= item.Attachments.Count; ++attIndex)
                {
                    Microsoft.Office.Interop.Outlook.Attachment att = item.Attachments[attIndex];
                    if (nMandNr <= 0 || IsPdfOrTIF(System.IO.Path.GetExtension(att.FileName)))
                    {
                        iPage = attIndex + 1;
                        string sSrcItem = string.Format("{0}\\{1}_{2}{3}", sTmp, sBaseFilename, iPage.ToString("00"), System.IO.Path.GetExtension(att.FileName));
                        att.SaveAsFile(sSrcItem);
                        string sSrcItemTxt = string.Format("{0}\\{1}_{2}.txt", sTmp, sBaseFilename, iPage.ToString("00"));
                        System.IO.StreamWriter oSw = System.IO.File.CreateText(sSrcItemTxt);
                        oSw.WriteLine("Dateiname: " + att.FileName);
                        oSw.Close();
                        if (System.IO.File.Exists(sSrcItem))
                            oDoc.AddPage(sSrcItem, sSrcItemTxt, null, null, null);
                    }
                }
                iPage++;
                string sItemFile = string.Format("{0}\\{1}_{2}.msg", sTmp, sBaseFilename, iPage.ToString("00"));
                item.SaveAs(sItemFile, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSG);
                System.GC.Collect();
                if (nMandNr < 1)
                    oDoc.AddPage(sItemFile, null, null, null, null);

                if (oDoc.DocPages.Count > 0)
                {
                    Dralalio.UACommonUD.CCapUDDocument oCapDoc = VirtFolder.GetAsCCapUDDocument(oDoc, "Mail");
                    oCapDoc.SaveToDB();
                    VirtFolder.AddDocument(oCapDoc, -1);
                }

                System.IO.DirectoryInfo tmpDir = new System.IO.DirectoryInfo(sTmp);
                foreach (System.IO.FileInfo fileIst in tmpDir.GetFiles())
                {
                    System.IO.File.Delete(fileIst.FullName);
                }
                System.IO.Directory.Delete(sTmp);
                return oDoc;
            }
            return null;
        }

        private void obdelixCmdIniJobServer_Click(object sender)
        {
            Dralalio.Common.Dlg.DlgWCFConfig jobServerConf = new Dralalio.Common.Dlg.DlgWCFConfig(SystemContext, UserContext, common_cs.UniarchModul.E_MAIL);
            jobServerConf.ShowDialog();
        }

        private void obdelixCmdJobStart_Click(object sender)
        {
            if (arc == null) arc = ArchivLogin();
            JobStarten(arc);
        }

        private void obdelixContextCmdJobStart_Click(object sender)
        {
            if (arc == null) arc = ArchivLogin();
            JobStarten(arc);
        }

        private void obdelixCmdUALogin_Click(object sender)
        {
            common_cs.CryptIni ini = null;
            QuickLogin f = new QuickLogin();
            ini = new common_cs.CryptIni(LoginConfig);
            f.StrInitKuerzel = ini.GetDataStr("UAKUERZEL");
            f.Archivname = this.Archivname;
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                sUAUser = f.StrBenutzername;
                sUAKuerzel = f.StrKuerzel;
                sUADSN = f.StrDSN;
                sUAPWD = f.StrPWD;
                ini.SetData("UAUSER", sUAUser);
                ini.SetData("UAKUERZEL", sUAKuerzel);
                ini.SetData("WUSER", System.Environment.UserName);
                ini.SetData("UADSN", sUADSN);
                ini.SetData("UAPWD", sUAPWD);
                ini.WriteCryptedIni();
                arc = ArchivLogin();
                if (null == arc)
                    System.Windows.Forms.MessageBox.Show("Mit diesen Zugangsdaten ist kein Login ins Archiv möglich", this.Archivname, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        private void obdelixCmdUniview_Click(object sender)
        {
            StartProcess(SystemContext.Data.DirectoryContext.Exe.UNIARC);
        }

        private static void StartProcess(string strPath)
        {
            try
            {
                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                proc.StartInfo.FileName = strPath;
                proc.StartInfo.CreateNoWindow = true;
                if (proc.StartInfo.Arguments != null)
                {
                    proc.Start();
                }
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
        }
    

        private void ContextArchiv(object sender)
        {
            if (arc == null) arc = ArchivLogin();
            int i = ArchiviereSelektierte(arc);
            if (i == 1)
            {
                System.Windows.Forms.MessageBox.Show("Es wurde eine Mail archiviert.", this.Archivname, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            else if (i > 1)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("Es wurden {0} Mails archiviert.", i), this.Archivname, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            System.Windows.Forms.MessageBox.Show("Es ist ein Problem beim Archivieren aufgetreten. Es wurden keine Mails archiviert", this.Archivname, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
        }

        private void obdelixContextArchivieren_Click(object sender)
        {
            if (arc == null) arc = ArchivLogin();
            int i = ArchiviereSelektierte(arc);
            if (i == 1)
            {
                System.Windows.Forms.MessageBox.Show("Es wurde eine Mail archiviert.", this.Archivname, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            else if (i > 1)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("Es wurden {0} Mails archiviert.", i), this.Archivname, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            System.Windows.Forms.MessageBox.Show("Es ist ein Problem beim Archivieren aufgetreten. Es wurden keine Mails archiviert", this.Archivname, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
        }

        private void obdelixRibbonButton1_OnClick(object sender, ObroVik.MSO.IRibbonControl control, bool pressed)
        {
            if (arc == null) arc = ArchivLogin();
            int i = ArchiviereSelektierte(arc);
            if (i == 1)
            {
                System.Windows.Forms.MessageBox.Show("Es wurde eine Mail archiviert.", this.Archivname, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            else if (i > 1)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("Es wurden {0} Mails archiviert.", i), this.Archivname, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            System.Windows.Forms.MessageBox.Show("Es ist ein Problem beim Archivieren aufgetreten. Es wurden keine Mails archiviert", this.Archivname, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
        }

        private void obdelixRibbonButton2_OnClick(object sender, ObroVik.MSO.IRibbonControl control, bool pressed)
        {
            if (arc == null) arc = ArchivLogin();
            JobStarten(arc);
        }

        private void obdelixRibbonButton3_OnClick(object sender, ObroVik.MSO.IRibbonControl control, bool pressed)
        {
            common_cs.CryptIni ini = null;
            QuickLogin f = new QuickLogin();
            ini = new common_cs.CryptIni(LoginConfig);
            f.StrInitKuerzel = ini.GetDataStr("UAKUERZEL");
            f.Archivname = this.Archivname;
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                sUAUser = f.StrBenutzername;
                sUAKuerzel = f.StrKuerzel;
                sUADSN = f.StrDSN;
                sUAPWD = f.StrPWD;
                ini.SetData("UAUSER", sUAUser);
                ini.SetData("UAKUERZEL", sUAKuerzel);
                ini.SetData("WUSER", System.Environment.UserName);
                ini.SetData("UADSN", sUADSN);
                ini.SetData("UAPWD", sUAPWD);
                ini.WriteCryptedIni();
                arc = ArchivLogin();
                if (null == arc)
                    System.Windows.Forms.MessageBox.Show("Mit diesen Zugangsdaten ist kein Login ins Archiv möglich", this.Archivname, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }

        }

        private void obdelixRibbonButton4_OnClick(object sender, ObroVik.MSO.IRibbonControl control, bool pressed)
        {
            Dralalio.Common.Dlg.DlgWCFConfig jobServerConf = new Dralalio.Common.Dlg.DlgWCFConfig(SystemContext, UserContext, common_cs.UniarchModul.E_MAIL);
            jobServerConf.ShowDialog();
        }

        private void obdelixRibbonButton5_OnClick(object sender, ObroVik.MSO.IRibbonControl control, bool pressed)
        {
            StartProcess(SystemContext.Data.DirectoryContext.Exe.UNIARC);
        }

        private void obdelixRibbonArchivieren_OnClick(object sender, ObroVik.MSO.IRibbonControl control, bool pressed)
        {
            if (arc == null) arc = ArchivLogin();
            int i = ArchiviereSelektierte(arc);
            if (i == 1)
            {
                System.Windows.Forms.MessageBox.Show("Es wurde eine Mail archiviert.", this.Archivname, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            else if (i > 1)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("Es wurden {0} Mails archiviert.", i), this.Archivname, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            System.Windows.Forms.MessageBox.Show("Es ist ein Problem beim Archivieren aufgetreten. Es wurden keine Mails archiviert", this.Archivname, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
        }

        private void obdelixContextRibJobStart_OnClick(object sender, ObroVik.MSO.IRibbonControl control, bool pressed)
        {
            if (arc == null) arc = ArchivLogin();
            JobStarten(arc);
        }

        private void obdelixOutlookEvents_FolderContextMenuDisplay(object sender, object commandBar, object target)
        {
        }

        private void obdelixOutlookEvents_NamespaceBeforeOptionPageAdd(object sender, object folder, ObroVik.MSO.OBDELIXOptionPageAddEventArgs e)
        {
            if (folder != null && folder is Microsoft.Office.Interop.Outlook.MAPIFolder)
                sCurrentFolder = GetFolderPath(folder as Microsoft.Office.Interop.Outlook.MAPIFolder, ":");
        }

        private void obdelixOutlookEvents_NewMail(object sender, System.EventArgs e)
        {
        }

        private void obdelixOutlookEvents_NewMailEx(object sender, string entryIDCollection)
        {
        }
    }
}
