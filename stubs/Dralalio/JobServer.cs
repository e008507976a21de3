// Stand-in for the Dralalio job server client and its capture stacks (Dralalio.UAServiceLib, Dralalio.UACommonUD)
// and the job dialogs (Dralalio.Common.Dlg) that part 069 calls. The job server is a server that hands work on to
// other machines and is not rebuilt: its client here finds no server (UAConnectTest is false). The stacks and
// folders hold their documents in memory; the dialogs are plain forms with OK and Cancel.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dralalio.Common;
using Dralalio.Context;

namespace Dralalio.UAServiceLib
{
    public enum WF_MODUL { E_MAIL = 0, CAPTURE = 1 }

    public class JobData
    {
        public string StrFolderGuid, StrDSN, StrAbsender, StrNextWorkFlow, StrBeschreibung, StrUsername, StrPasswd;
        public string StrMandant, StrEmfaenger;
        public int WFModul;
        public common_cs.UA_Adressat Adressat;
    }

    public interface IServiceUA
    {
        bool UAConnectTest();
        void DoJob(JobData data);
    }
}

namespace Dralalio.UACommonUD
{
    using Dralalio.UAServiceLib;

    public static class UAWCF
    {
        private class NoServerClient : IServiceUA
        {
            public bool UAConnectTest()
            {
                return false;
            }

            public void DoJob(JobData data)
            {
                throw new InvalidOperationException("Der Job-Server ist nicht erreichbar.");
            }
        }

        public static IServiceUA GetJobServerClient(CDBContext db)
        {
            return new NoServerClient();
        }
    }

    public class CSystemStackManager
    {
        public CSystemStackManager(CSystemContext system, string applicationKey, common_cs.UniarchModul modul) { }
    }

    public class CCapUDDocument
    {
        public CCapUDDocument(UDDocument doc)
        {
            Document = doc;
        }

        public UDDocument Document { get; private set; }

        public void SaveToDB() { }
    }

    public class CStack
    {
        public readonly List<CFolder> Folders = new List<CFolder>();

        public CStack(string guid, string name, string description, common_cs.UniarchModul modul, int maxPages, CSystemStackManager manager)
        {
            Guid = guid;
        }

        public string Guid { get; private set; }
        public UAManagement.Capture.Stapel.StackTypes StackType { get; set; }

        public void AddFolder(CFolder folder, int position)
        {
            Folders.Add(folder);
        }
    }

    public class CFolder
    {
        public readonly List<CCapUDDocument> Documents = new List<CCapUDDocument>();

        public CFolder(CFolder parent, string description, string stackGuid, int number, CStack stack, common_cs.UniarchModul modul)
        {
            Guid = System.Guid.NewGuid().ToString("N").ToUpperInvariant();
        }

        public string Guid { get; private set; }
        public UAManagement.FolderTypes FolderType { get; set; }

        public int CountPages
        {
            get
            {
                int pages = 0;
                foreach (CCapUDDocument doc in Documents)
                    pages += doc.Document.DocPages.Count;
                return pages;
            }
        }

        public CCapUDDocument GetAsCCapUDDocument(UDDocument doc, string type)
        {
            return new CCapUDDocument(doc);
        }

        public void AddDocument(CCapUDDocument doc, int position)
        {
            Documents.Add(doc);
        }
    }
}

namespace Dralalio.Common.Dlg
{
    public class DialogBase : Form
    {
        public DialogBase()
        {
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(10, 10) };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(100, 10) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }

    public class DlgWCFConfig : DialogBase
    {
        public DlgWCFConfig(CSystemContext system, CUserContext user, common_cs.UniarchModul modul)
        {
            Text = "Job-Server";
        }
    }

    public class JobStartDlg : DialogBase
    {
        public enum JOBTABS { DOMINO = 0, FOLDER = 1, ANNOTATION = 2 }

        public JobStartDlg(CSystemContext system, CUserContext user, object mandant, common_cs.UniarchModul modul)
        {
            Text = "Job senden";
            Adressat = new common_cs.UA_Adressat();
        }

        public string StyleFile { get; set; }
        public JOBTABS ActiveJobTab { get; set; }
        public long NMndNr { get; set; }
        public string Beschreibung { get; set; } = string.Empty;
        public string StrWorkflowName { get; set; } = string.Empty;
        public string WorkflowDisplayName { get; set; } = string.Empty;
        public string StrAdressatName { get; set; } = string.Empty;
        public common_cs.UA_Adressat Adressat { get; set; }
    }

    public class AROFilter : DialogBase
    {
        public AROFilter()
        {
            Text = "Archivordner";
        }

        public Dictionary<string, string> DictFoderFullNames { get; set; }
        public string SelectedAro { get; set; }
    }
}
