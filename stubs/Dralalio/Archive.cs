// Stand-in for the Dralalio archive's document classes that part 069 calls. ArchiveNewDocument files a document
// for real: its pages (each with its text file) are copied to DATA/<archive folder>/<DocUID>/ under the archive
// root (the setting DRALALIO_ROOT, see Context.cs), with an index.txt holding the folder and the index fields.
// An archive folder's index fields are read from DATA/<archive folder>/fields.txt, one "Name;Art" a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Dralalio.Context;

namespace Dralalio.Common
{
    public class IndexFieldInfo
    {
        public string Name;
        public int Art;
    }

    public class UADocIndex
    {
        public string FolderNameIntern = string.Empty;
        public string DocUID = string.Empty;
        public readonly List<KeyValuePair<string, string>> Fields = new List<KeyValuePair<string, string>>();

        public void SetIndexField(string name, string value)
        {
            Fields.RemoveAll(f => f.Key == name);
            Fields.Add(new KeyValuePair<string, string>(name, value ?? string.Empty));
        }
    }

    public class UADocPage
    {
        public string File;
        public string TextFile;
    }

    public class UADocument
    {
        private UADocIndex index = new UADocIndex();

        public UADocument()
        {
            DocPages = new List<UADocPage>();
        }

        public List<UADocPage> DocPages { get; private set; }

        // The file of the page, its text (for the full-text index) and three page attributes 069 leaves empty.
        public void AddPage(string file, string textFile, string attribute1, string attribute2, string attribute3)
        {
            DocPages.Add(new UADocPage { File = file, TextFile = textFile });
        }

        public UADocIndex GetDocIndex()
        {
            return index;
        }

        public void SetDocIndex(UADocIndex docIndex)
        {
            index = docIndex;
        }
    }

    public class UDDocument : UADocument
    {
        public UDDocument(CSystemContext system)
        {
            System = system;
        }

        public CSystemContext System { get; private set; }
    }

    public class Archive
    {
        public enum ArchiveNewDocumentResult { OK = 0, NO_FOLDER = 1, NO_PAGES = 2 }

        private readonly CSystemContext system;

        public Archive(CSystemContext system, CUserContext user)
        {
            this.system = system;
        }

        public static string FolderPath(string data, string folderNameIntern)
        {
            return Path.Combine(data, folderNameIntern.Replace(':', '_'));
        }

        public ArchiveNewDocumentResult ArchiveNewDocument(UADocument doc)
        {
            UADocIndex index = doc.GetDocIndex();
            if (string.IsNullOrEmpty(index.FolderNameIntern) || string.IsNullOrEmpty(index.DocUID))
                return ArchiveNewDocumentResult.NO_FOLDER;
            if (doc.DocPages.Count == 0)
                return ArchiveNewDocumentResult.NO_PAGES;
            string target = Path.Combine(FolderPath(system.Data.DirectoryContext.DATA, index.FolderNameIntern), index.DocUID);
            Directory.CreateDirectory(target);
            StringBuilder text = new StringBuilder();
            text.AppendLine("Ordner=" + index.FolderNameIntern);
            foreach (KeyValuePair<string, string> field in index.Fields)
                text.AppendLine(field.Key + "=" + field.Value);
            foreach (UADocPage page in doc.DocPages)
            {
                File.Copy(page.File, Path.Combine(target, Path.GetFileName(page.File)), true);
                text.AppendLine("Seite=" + Path.GetFileName(page.File));
                if (!string.IsNullOrEmpty(page.TextFile))
                    File.Copy(page.TextFile, Path.Combine(target, Path.GetFileName(page.TextFile)), true);
            }
            File.WriteAllText(Path.Combine(target, "index.txt"), text.ToString());
            return ArchiveNewDocumentResult.OK;
        }

        public static List<IndexFieldInfo> GetIndexFields(string dsn, string folder)
        {
            List<IndexFieldInfo> fields = new List<IndexFieldInfo>();
            string file = Path.Combine(FolderPath(new CDirectoryContext().DATA, folder), "fields.txt");
            if (File.Exists(file))
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] parts = line.Split(';');
                    if (parts.Length == 2)
                        fields.Add(new IndexFieldInfo { Name = parts[0], Art = int.Parse(parts[1]) });
                }
            return fields;
        }
    }
}
