// Stand-in for Outlook's object model (Microsoft.Office.Interop.Outlook), which only a Windows Outlook host
// provides. Plain objects with the members part 069 calls: an application with one explorer, folders, a selection
// and mail items with subjects, bodies, recipients and attachments. SaveAs writes real files (.msg through the
// MsgKit package, .rtf as a minimal RTF document, .txt as text). The host stand-in (examples/OutlookHost)
// raises the explorer's events as Outlook would.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;

namespace Microsoft.Office.Core
{
    // Outlook's shared Office types; 069 only names the namespace.
    internal static class OfficeCore { }
}

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlSaveAsType { olTXT = 0, olRTF = 1, olMSG = 3 }

    public enum OlUserPropertyType { olText = 1 }

    public interface _Application
    {
        Explorer ActiveExplorer();
        string Version { get; }
    }

    public class Application : _Application
    {
        private readonly Explorer explorer;

        public Application(string version, MAPIFolder startFolder)
        {
            Version = version;
            explorer = new Explorer(startFolder);
        }

        public string Version { get; private set; }

        public Explorer ActiveExplorer()
        {
            // Outlook's ActiveExplorer returns null when no explorer window is open, but this stub
            // always returns the one explorer built in the constructor.
            return explorer;
        }

        public event EventHandler NewMail;
        public event Action<string> NewMailEx;
        // Raised when the folder's property dialog is built; handlers add their pages.
        public event Action<MAPIFolder, List<object>> FolderPropertyPagesAdd;

        public void Receive(MAPIFolder folder, MailItem item)
        {
            folder.Items.Add(item);
            NewMail?.Invoke(this, EventArgs.Empty);
            NewMailEx?.Invoke(item.EntryID);
        }

        public List<object> ShowFolderProperties(MAPIFolder folder)
        {
            List<object> pages = new List<object>();
            FolderPropertyPagesAdd?.Invoke(folder, pages);
            return pages;
        }
    }

    public class Explorer
    {
        public Explorer(MAPIFolder folder)
        {
            CurrentFolder = folder;
            Selection = new Selection();
        }

        public MAPIFolder CurrentFolder { get; private set; }

        public Selection Selection { get; private set; }

        public event EventHandler FolderSwitch;
        // clipboard content, target folder, cancel
        public event Action<object, MAPIFolder, CancelEventArgs> BeforeItemPaste;

        public void SelectFolder(MAPIFolder folder)
        {
            CurrentFolder = folder;
            Selection = new Selection();
            FolderSwitch?.Invoke(this, EventArgs.Empty);
        }

        public void Select(params MailItem[] items)
        {
            Selection = new Selection(items);
        }

        // Pastes the selected items into the folder unless a handler cancels; items deleted meanwhile stay out.
        public void Paste(MAPIFolder target)
        {
            Selection content = Selection;
            CancelEventArgs e = new CancelEventArgs();
            BeforeItemPaste?.Invoke(content, target, e);
            if (e.Cancel)
                return;
            for (int i = 1; i <= content.Count; i++)
            {
                MailItem item = (MailItem)content[i];
                if (!item.Deleted)
                    target.Items.Add(item);
            }
        }
    }

    public class MAPIFolder
    {
        public MAPIFolder(string name, object parent)
        {
            Name = name;
            Parent = parent;
            // Items is a zero-based List here, unlike Outlook's Items collection, whose indexes
            // start at one.
            Items = new List<MailItem>();
        }

        public string Name { get; set; }

        public object Parent { get; private set; }

        public List<MailItem> Items { get; private set; }
    }

    public class Selection
    {
        private readonly List<object> items;

        public Selection(params object[] items)
        {
            this.items = new List<object>(items);
        }

        public int Count
        {
            get { return items.Count; }
        }

        // One-based, as in Outlook.
        public object this[object index]
        {
            get { return items[Convert.ToInt32(index) - 1]; }
        }
    }

    public class Recipient
    {
        public Recipient(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class Recipients : List<Recipient>
    {
        public new Recipient this[int index]
        {
            get { return base[index - 1]; }
        }
    }

    public class Attachment
    {
        private readonly byte[] content;

        public Attachment(string fileName, byte[] content)
        {
            FileName = fileName;
            this.content = content;
        }

        public string FileName { get; private set; }

        internal byte[] Content
        {
            get { return content; }
        }

        public void SaveAsFile(string path)
        {
            File.WriteAllBytes(path, content);
        }
    }

    public class Attachments : List<Attachment>
    {
        public new Attachment this[int index]
        {
            get { return base[index - 1]; }
        }
    }

    public class UserProperty
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class UserProperties : List<UserProperty>
    {
        public UserProperty Add(string name, OlUserPropertyType type, object addToFolderFields, object displayFormat)
        {
            UserProperty property = Find(p => p.Name == name);
            if (property == null)
            {
                property = new UserProperty { Name = name };
                base.Add(property);
            }
            return property;
        }

        public UserProperty this[string name]
        {
            get { return Find(p => p.Name == name); }
        }
    }

    public class PropertyAccessor
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public object GetProperty(string schemaName)
        {
            object value;
            // A name that was never set gives null here, whereas Outlook's
            // PropertyAccessor.GetProperty raises an error for a property the item lacks.
            values.TryGetValue(schemaName, out value);
            return value;
        }

        public void SetProperty(string schemaName, object value)
        {
            values[schemaName] = value;
        }
    }

    public class MailItem
    {
        public MailItem()
        {
            // Every item gets an EntryID when it is built, whereas Outlook leaves a new item's
            // EntryID empty until the item is first saved.
            EntryID = Guid.NewGuid().ToString("N").ToUpperInvariant();
            Recipients = new Recipients();
            Attachments = new Attachments();
            UserProperties = new UserProperties();
            PropertyAccessor = new PropertyAccessor();
        }

        public string EntryID { get; private set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string SenderName { get; set; }
        public string CC { get; set; }
        public DateTime ReceivedTime { get; set; }
        public Recipients Recipients { get; private set; }
        public Attachments Attachments { get; private set; }
        public UserProperties UserProperties { get; private set; }
        public PropertyAccessor PropertyAccessor { get; private set; }
        public int SaveCount { get; private set; }
        public bool Deleted { get; private set; }

        public void Save()
        {
            // Save only counts calls in this stub, while Outlook writes the item to its store.
            SaveCount++;
        }

        public void Delete()
        {
            // Delete only sets a flag and leaves the item in its folder's Items, while Outlook
            // removes it from the folder.
            Deleted = true;
        }

        public void SaveAs(string path, object type)
        {
            if (OlSaveAsType.olMSG.Equals(type))
            {
                using (MsgKit.Email msg = new MsgKit.Email(new MsgKit.Sender(string.Empty, SenderName), Subject))
                {
                    foreach (Recipient r in Recipients)
                        msg.Recipients.AddTo(string.Empty, r.Name);
                    if (!string.IsNullOrEmpty(CC))
                        msg.Recipients.AddCc(string.Empty, CC);
                    msg.BodyText = Body;
                    msg.ReceivedOn = ReceivedTime;
                    foreach (Attachment a in Attachments)
                        msg.Attachments.Add(new MemoryStream(a.Content), a.FileName);
                    msg.Save(path);
                }
                return;
            }
            StringBuilder text = new StringBuilder();
            text.AppendLine("From: " + SenderName);
            foreach (Recipient r in Recipients)
                text.AppendLine("To: " + r.Name);
            text.AppendLine("CC: " + CC);
            text.AppendLine("Subject: " + Subject);
            text.AppendLine("Received: " + ReceivedTime.ToString("yyyy-MM-dd HH:mm"));
            foreach (Attachment a in Attachments)
                text.AppendLine("Attachment: " + a.FileName);
            text.AppendLine();
            text.AppendLine(Body);
            string content = text.ToString();
            if (OlSaveAsType.olRTF.Equals(type))
                content = @"{\rtf1\ansi " + content.Replace(@"\", @"\\").Replace("{", @"\{").Replace("}", @"\}").Replace(Environment.NewLine, @"\par " + Environment.NewLine) + "}";
            File.WriteAllText(path, content, new UTF8Encoding(false));
        }
    }
}
