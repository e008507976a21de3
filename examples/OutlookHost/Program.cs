// Host stand-in for the Outlook add-in of part 069: does Outlook's part. It loads the add-in module by its ProgId,
// connects it, switches folders, clicks its ribbon and command-bar buttons on two selected mails, pastes a mail into
// a folder with an archiving rule and opens a folder's properties. Dialogs the add-in shows are answered (closed)
// and printed. Run: mono OutlookHost.exe [archive root] (default: ./OutlookHostData).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Dralalio.Common;
using Dralalio.Context;
using Microsoft.Office.Interop.Outlook;
using ObroVik.MSO;

namespace OutlookHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            string root = Path.GetFullPath(args.Length > 0 ? args[0] : "OutlookHostData");
            Environment.SetEnvironmentVariable("DRALALIO_ROOT", root);
            // Windows names its folder here; the add-in's login dialog looks for Bririvan.ini in it.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("SYSTEMROOT")))
                Environment.SetEnvironmentVariable("SYSTEMROOT", Path.Combine(root, "Windows"));
            Directory.CreateDirectory(root);

            // A login the user made earlier, kept in the add-in's encrypted login file.
            common_cs.CryptIni login = new common_cs.CryptIni(common_cs.CHelpers.GetCurrentOfficeLoginConfig());
            login.SetData("UAUSER", "Hans Muster");
            login.SetData("UAKUERZEL", "HM");
            login.SetData("WUSER", Environment.UserName);
            login.SetData("UADSN", "DSN=bririvan");
            login.SetData("UAPWD", "geheim");
            login.WriteCryptedIni();

            MAPIFolder mailbox = new MAPIFolder("Postfach", null);
            MAPIFolder inbox = new MAPIFolder("Posteingang", mailbox);
            MAPIFolder filed = new MAPIFolder("Ablage", mailbox);
            Microsoft.Office.Interop.Outlook.Application outlook = new Microsoft.Office.Interop.Outlook.Application("16.0.0.0", mailbox);
            MailItem first = Mail("Angebot 4711", "Anna Beispiel", "Bitte um Angebot.", "angebot.pdf");
            MailItem second = Mail("Rechnung 0815", "Bernd Test", "Anbei die Rechnung.", null);
            MailItem third = Mail("Lieferschein", "Carla Probe", "Lieferung erfolgt.", "lieferschein.tif");
            foreach (MailItem mail in new[] { first, second, third })
                outlook.Receive(inbox, mail);

            Timer answer = new Timer { Interval = 200 };
            answer.Tick += (s, e) => AnswerDialogs();
            answer.Start();

            Type moduleType = typeof(OBDELIXAddinModule).Assembly.GetTypes().Single(t =>
                ((ProgIdAttribute)Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute)))?.Value == "GalraNia.AddinModule");
            OBDELIXAddinModule module = (OBDELIXAddinModule)Activator.CreateInstance(moduleType);
            Console.WriteLine("Loaded " + module.AddinName + " (" + module.Description + ")");
            module.OnConnection(outlook);
            module.OnStartupComplete();

            Explorer explorer = outlook.ActiveExplorer();
            explorer.SelectFolder(inbox);
            Console.WriteLine("Folder switch: the add-in's current folder is " + Field(module, "sCurrentFolder"));

            explorer.Select(first, second);
            Console.WriteLine("Ribbon click Archivieren:");
            Component<OBDELIXRibbonButton>(module, b => b.Caption == "Archivieren").DoAction(explorer, false);

            // The module licence is refused (stays in force); the rest runs behind it, with the archive session a
            // granted login would have opened.
            Console.WriteLine("Behind the licence check, with an archive session:");
            moduleType.GetField("arc", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(module, new Archive(new CSystemContext(), new CUserContext()));
            Component<OBDELIXCommandBarButton>(module, b => b.Caption == "Archivieren" && !b.Temporary).DoClick();
            foreach (MailItem mail in new[] { first, second })
                Console.WriteLine("  " + mail.Subject + ": Dralalio-ID " + mail.UserProperties["Dralalio-ID"]?.Value);

            // A rule for the Ablage folder, as the folder's property page saves it: archive pasted mails, then delete.
            Dralalio.DB.DsMailOrdner rules = (Dralalio.DB.DsMailOrdner)Field(module, "dsMailOrdner");
            Dralalio.DB.DsMailOrdner.MailOrdner1Row rule = (Dralalio.DB.DsMailOrdner.MailOrdner1Row)rules.MailOrdner1.NewRow();
            rule.USERKUERZEL = "HM";
            rule.MAILORDNER = "Postfach:Ablage";
            rule.ARO = "ABLAGE:MAIL:HM";
            rule.BETREFF = "Betreff";
            rule.DEL_AFTER = 1;
            rules.MailOrdner1.AddMailOrdner1Row(rule);
            explorer.Select(third);
            explorer.Paste(filed);
            Console.WriteLine("Paste into Ablage: " + third.Subject + (third.Deleted ? " archived and deleted" : " not archived") + ", Ablage holds " + filed.Items.Count);

            List<object> pages = outlook.ShowFolderProperties(filed);
            Console.WriteLine("Folder properties of " + Field(module, "sCurrentFolder") + ": " + pages.Count + " page(s)");
            foreach (OBDELIXOlPropertyPage page in pages)
                using (Form dialog = new Form { Text = "Eigenschaften von " + filed.Name })
                {
                    dialog.Controls.Add(page);
                    dialog.Show();
                    System.Windows.Forms.Application.DoEvents();
                    page.DoApply();
                    Console.WriteLine("  " + page.Text + " applied, folder rules in " + common_cs.CHelpers.GetCurrentOfficeFolderConfig());
                }

            module.OnDisconnection();
            answer.Stop();
            Console.WriteLine("Archive under " + Path.Combine(root, "DATA") + ":");
            foreach (string file in Directory.GetFiles(Path.Combine(root, "DATA"), "*", SearchOption.AllDirectories).OrderBy(f => f))
                Console.WriteLine("  " + file.Substring(root.Length + 1));
            return 0;
        }

        private static MailItem Mail(string subject, string sender, string body, string attachment)
        {
            MailItem mail = new MailItem { Subject = subject, SenderName = sender, Body = body, CC = "", ReceivedTime = new DateTime(2024, 3, 1, 9, 30, 0) };
            mail.Recipients.Add(new Recipient("Hans Muster"));
            if (attachment != null)
                mail.Attachments.Add(new Attachment(attachment, Encoding.UTF8.GetBytes("Inhalt von " + attachment)));
            return mail;
        }

        private static object Field(object module, string name)
        {
            return module.GetType().GetField(name).GetValue(module);
        }

        private static T Component<T>(OBDELIXAddinModule module, Func<T, bool> match)
        {
            return module.GetContainer().Components.OfType<T>().First(match);
        }

        // The user answers each dialog the add-in shows: it is printed and closed.
        private static void AnswerDialogs()
        {
            foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Console.WriteLine("  [" + form.Text + "] " + (text != null ? text.GetValue(form) : "(dialog closed)"));
                form.Close();
            }
        }
    }
}
