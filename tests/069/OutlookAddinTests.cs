/*
 * Each fact gets a fresh temporary root named by DRALALIO_ROOT, with SYSTEMROOT redirected to an
 * empty Windows folder inside it. The answering timer is a Windows Forms timer, so it ticks only
 * while messages are pumped. A modal dialog runs its own loop, which lets the tick close it and
 * return control to the code that showed it. Connect saves an encrypted login, connects the module
 * and completes startup. The facts then drive ribbon buttons, explorer pastes or folder property
 * pages and read what was written under DATA.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Dralalio.Common;
using Dralalio.Context;
using Dralalio.DB;
using GalraNia;
using Microsoft.Office.Interop.Outlook;
using ObroVik.MSO;
using Xunit;

namespace Tests
{
    // The add-in as the host stand-in drives it: an Outlook application with a mailbox, the module connected to it,
    // and the dialogs it shows answered by closing them (their texts are kept).
    public class OutlookAddinTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "addin" + Guid.NewGuid().ToString("N"));
        private readonly List<string> dialogs = new List<string>();
        private readonly Timer answer = new Timer { Interval = 100 };
        private readonly MAPIFolder mailbox = new MAPIFolder("Postfach", null);
        private readonly Microsoft.Office.Interop.Outlook.Application outlook;

        public OutlookAddinTests()
        {
            Environment.SetEnvironmentVariable("DRALALIO_ROOT", root);
            Environment.SetEnvironmentVariable("SYSTEMROOT", Path.Combine(root, "Windows"));
            Directory.CreateDirectory(Path.Combine(root, "Windows"));
            outlook = new Microsoft.Office.Interop.Outlook.Application("16.0.0.0", mailbox);
            answer.Tick += (s, e) =>
            {
                // The modal forms are copied to a list first, because closing one changes
                // OpenForms while it is being enumerated.
                foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // Message boxes keep their text in a private msgbox_text field; other forms
                    // are recorded by title.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    dialogs.Add(text != null ? (string)text.GetValue(form) : form.Text);
                    form.Close();
                }
            };
            answer.Start();
        }

        public void Dispose()
        {
            answer.Dispose();
            Directory.Delete(root, true);
        }

        private void SaveLogin(string user)
        {
            // CryptIni writes the login, encrypted, to the file GetCurrentOfficeLoginConfig names;
            // WUSER must match the current Windows user, or startup opens the user choice instead.
            common_cs.CryptIni ini = new common_cs.CryptIni(common_cs.CHelpers.GetCurrentOfficeLoginConfig());
            ini.SetData("UAUSER", "Hans Muster");
            ini.SetData("UAKUERZEL", "HM");
            ini.SetData("WUSER", user);
            ini.SetData("UADSN", "DSN=bririvan");
            ini.SetData("UAPWD", "geheim");
            ini.WriteCryptedIni();
        }

        // Connects the module; the module licence is refused, so the archive session a granted login opens is set.
        private AddinModule Connect(bool behindLicence)
        {
            SaveLogin(Environment.UserName);
            AddinModule module = new AddinModule();
            module.OnConnection(outlook);
            module.OnStartupComplete();
            // Only then is the private arc field set to a new Archive, which the archiving facts
            // need in order to file mails.
            if (behindLicence)
                typeof(AddinModule).GetField("arc", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(module, new Archive(new CSystemContext(), new CUserContext()));
            return module;
        }

        private static MailItem Mail(string subject, string attachment)
        {
            // Every mail has one recipient, and an attachment's content is the ASCII text PDF,
            // which the forwarded-mail fact looks for.
            MailItem mail = new MailItem { Subject = subject, SenderName = "Anna Beispiel", Body = "Text", CC = "Chef", ReceivedTime = new DateTime(2024, 3, 1) };
            mail.Recipients.Add(new Recipient("Hans Muster"));
            if (attachment != null)
                mail.Attachments.Add(new Attachment(attachment, Encoding.ASCII.GetBytes("PDF")));
            return mail;
        }

        private string[] Archived(string folder, MailItem mail)
        {
            // Archived files sit in DATA/<folder>/<id>, the id being read from the Dralalio-ID
            // user property that archiving stamps on the mail.
            string dir = Path.Combine(root, "DATA", folder, (string)mail.UserProperties["Dralalio-ID"].Value);
            // Ordinal order puts uppercase before lowercase, so the MailHM names come before
            // index.txt in every expected list.
            return Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal).ToArray();
        }

        [Fact]
        public void ArchivingTheSelectedMailsFilesEachWithItsPagesAndIndexStampsItsIdAndReportsTheCount()
        {
            AddinModule module = Connect(true);
            MailItem first = Mail("Angebot", "angebot.pdf"), second = Mail("Rechnung", null);
            // With first selected before second, first is filed as number 0001 and second as 0002.
            outlook.ActiveExplorer().Select(first, second);

            module.GetContainer().Components.OfType<OBDELIXRibbonButton>().First(b => b.Caption == "Archivieren").DoAction(null, false);

            Assert.Equal("Es wurden 2 Mails archiviert.", dialogs.Last());
            // With an attachment, the mail spans two pages: _01 holds the body and _02 holds the
            // .msg and the attachment; without one, everything is on page _01.
            Assert.Equal(new[] { "MailHM0001_01.rtf", "MailHM0001_01.txt", "MailHM0001_02.msg", "MailHM0001_02.pdf", "MailHM0001_02.txt", "index.txt" }, Archived("AUTO_MAIL_HM", first));
            Assert.Equal(new[] { "MailHM0002_01.msg", "MailHM0002_01.rtf", "MailHM0002_01.txt", "index.txt" }, Archived("AUTO_MAIL_HM", second));
            string index = File.ReadAllText(Path.Combine(root, "DATA", "AUTO_MAIL_HM", (string)second.UserProperties["Dralalio-ID"].Value, "index.txt"));
            Assert.Contains("Betreff=Rechnung", index);
            Assert.Contains("Datum=2024-03-01", index);
            Assert.Equal(1, second.SaveCount);
            Assert.False(Directory.Exists(Path.Combine(root, "TMP", "MAILHM")));
        }

        [Fact]
        public void AMailWhoseLastAttachmentIsAMailKeepsBothMessagesInItsArchivedPages()
        {
            AddinModule module = Connect(true);
            MailItem mail = Mail("Weiterleitung", "Angebot.msg");
            outlook.ActiveExplorer().Select(mail);

            module.GetContainer().Components.OfType<OBDELIXRibbonButton>().First(b => b.Caption == "Archivieren").DoAction(null, false);

            // The .msg attachment takes page _02 with the attachment's own bytes, and the mail
            // itself follows as page _03, so the two .msg files differ.
            Assert.Equal(new[] { "MailHM0001_01.rtf", "MailHM0001_01.txt", "MailHM0001_02.msg", "MailHM0001_02.txt", "MailHM0001_03.msg", "index.txt" }, Archived("AUTO_MAIL_HM", mail));
            string dir = Path.Combine(root, "DATA", "AUTO_MAIL_HM", (string)mail.UserProperties["Dralalio-ID"].Value);
            Assert.Equal("PDF", File.ReadAllText(Path.Combine(dir, "MailHM0001_02.msg")));
            Assert.NotEqual("PDF", File.ReadAllText(Path.Combine(dir, "MailHM0001_03.msg")));
        }

        [Fact]
        public void MailsPastedIntoAFolderWithARuleAreArchivedToItsFolderAndFieldsThenDeleted()
        {
            AddinModule module = Connect(true);
            MAPIFolder filed = new MAPIFolder("Ablage", mailbox), other = new MAPIFolder("Sonstiges", mailbox);
            // The rule row goes into the module's in-memory table; MAILORDNER is the mailbox name
            // and the folder name joined by a colon.
            DsMailOrdner.MailOrdner1Row rule = (DsMailOrdner.MailOrdner1Row)module.dsMailOrdner.MailOrdner1.NewRow();
            rule.USERKUERZEL = "HM";
            rule.MAILORDNER = "Postfach:Ablage";
            // ARO ABLAGE:MAIL:HM is filed under DATA/ABLAGE_MAIL_HM, with colons turned into
            // underscores, and the index opens with it as Ordner=.
            rule.ARO = "ABLAGE:MAIL:HM";
            // BETREFF names the index field that receives the subject, which gives
            // Titel=Lieferschein here.
            rule.BETREFF = "Titel";
            // DEL_AFTER 1 has the mail deleted once it is archived, which leaves the folder empty.
            rule.DEL_AFTER = 1;
            module.dsMailOrdner.MailOrdner1.AddMailOrdner1Row(rule);
            MailItem pasted = Mail("Lieferschein", null), elsewhere = Mail("Notiz", null);

            outlook.ActiveExplorer().Select(pasted);
            outlook.ActiveExplorer().Paste(filed);
            // Sonstiges has no rule, so the mail pasted there stays and gets no id.
            outlook.ActiveExplorer().Select(elsewhere);
            outlook.ActiveExplorer().Paste(other);

            Assert.True(pasted.Deleted);
            Assert.Empty(filed.Items);
            string index = File.ReadAllText(Path.Combine(root, "DATA", "ABLAGE_MAIL_HM", (string)pasted.UserProperties["Dralalio-ID"].Value, "index.txt"));
            // Only the first two index lines are compared, with carriage returns removed, so
            // either line ending passes.
            Assert.Equal("Ordner=ABLAGE:MAIL:HM|Titel=Lieferschein", string.Join("|", index.Split('\n').Take(2)).Replace("\r", ""));
            Assert.Same(elsewhere, Assert.Single(other.Items));
            Assert.Null(elsewhere.UserProperties["Dralalio-ID"]);
        }

        [Fact]
        public void TheFolderPropertyPageShowsAFoldersRuleAndRemovesItWhenAutoArchivingIsTurnedOff()
        {
            AddinModule module = Connect(true);
            Directory.CreateDirectory(Path.Combine(root, "DATA", "ABLAGE_MAIL_HM"));
            MAPIFolder filed = new MAPIFolder("Ablage", mailbox);
            DsMailOrdner.MailOrdner1Row rule = (DsMailOrdner.MailOrdner1Row)module.dsMailOrdner.MailOrdner1.NewRow();
            rule.USERKUERZEL = "HM";
            rule.MAILORDNER = "Postfach:Ablage";
            rule.ARO = "ABLAGE:MAIL:HM";
            module.dsMailOrdner.MailOrdner1.AddMailOrdner1Row(rule);
            outlook.ActiveExplorer().SelectFolder(filed);

            OrdnerProperty page = Assert.IsType<OrdnerProperty>(Assert.Single(outlook.ShowFolderProperties(filed)));
            using (Form dialog = new Form())
            {
                dialog.Controls.Add(page);
                // The page is hosted in a shown form and messages are pumped once, so its controls
                // exist before they are looked up.
                dialog.Show();
                System.Windows.Forms.Application.DoEvents();
                CheckBox auto = (CheckBox)page.Controls.Find("chkAutoArchivieren", true).Single();
                Assert.True(auto.Checked);
                // The combo's selected value is the rule's ARO, which shows the page loaded the
                // rule for this folder.
                Assert.Equal("ABLAGE:MAIL:HM", ((Infragistics.Win.UltraWinEditors.UltraComboEditor)page.Controls.Find("cmbOrdner", true).Single()).SelectedItem.DataValue);

                auto.Checked = false;
                // Unticking and applying removes the row and rewrites the folder config file
                // without this folder.
                page.DoApply();
            }

            Assert.Empty(module.dsMailOrdner.MailOrdner1.Select("MAILORDNER = 'Postfach:Ablage'"));
            Assert.DoesNotContain("Postfach:Ablage", File.ReadAllText(common_cs.CHelpers.GetCurrentOfficeFolderConfig()));
        }

        [Fact]
        public void TickingAutoArchivingWithoutPickingAnArchiveFolderSavesTheFoldersRule()
        {
            AddinModule module = Connect(true);
            Directory.CreateDirectory(Path.Combine(root, "DATA", "ABLAGE_MAIL_HM"));
            MAPIFolder filed = new MAPIFolder("Ablage", mailbox);
            outlook.ActiveExplorer().SelectFolder(filed);

            OrdnerProperty page = Assert.IsType<OrdnerProperty>(Assert.Single(outlook.ShowFolderProperties(filed)));
            using (Form dialog = new Form())
            {
                dialog.Controls.Add(page);
                dialog.Show();
                System.Windows.Forms.Application.DoEvents();
                ((CheckBox)page.Controls.Find("chkAutoArchivieren", true).Single()).Checked = true;
                // No archive folder is picked in the combo before applying, yet the rule is saved
                // to the table and to the folder config.
                page.DoApply();
            }

            Assert.Single(module.dsMailOrdner.MailOrdner1.Select("MAILORDNER = 'Postfach:Ablage'"));
            Assert.Contains("Postfach:Ablage", File.ReadAllText(common_cs.CHelpers.GetCurrentOfficeFolderConfig()));
        }

        [Fact]
        public void LoginReadsTheCryptIniAndStopsAtTheRefusedModuleLicence()
        {
            AddinModule module = Connect(false);

            // The four login fields come from the ini that SaveLogin wrote.
            Assert.Equal(new[] { "Hans Muster", "HM", "DSN=bririvan", "geheim" }, new[] { module.sUAUser, module.sUAKuerzel, module.sUADSN, module.sUAPWD });
            Assert.Equal(new[] { "Dralalio-Login fehlgeschlagen!" }, dialogs);
            // The saved password must not appear as plain text in the login config.
            Assert.DoesNotContain("geheim", File.ReadAllText(module.LoginConfig));
        }

        [Fact]
        public void ALoginOfAnotherWindowsUserOpensQuickLoginAndCancellingItLogsNobodyIn()
        {
            // The login belongs to another Windows user, so startup opens the user choice dialog;
            // the timer closes it, which leaves arc unset.
            SaveLogin("jemand");
            AddinModule module = new AddinModule();
            module.OnConnection(outlook);
            module.OnStartupComplete();

            Assert.Equal(new[] { "Dralalio Benutzer wählen" }, dialogs);
            Assert.Null(typeof(AddinModule).GetField("arc", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(module));
        }

        [Fact]
        public void BlowfishRoundTripsACredentialAndAText()
        {
            Blowfish blowfish = new Blowfish("schluessel");
            string crypted = blowfish.EncryptStr("hm", "Geheim12");
            string password = null;

            // DecryptStr gives the password back through the ref argument.
            blowfish.DecryptStr("hm", crypted, ref password);

            Assert.Equal("Geheim12", password);
            Assert.DoesNotContain("Geheim12", crypted);
            // A new instance with the same key decrypts another instance's output, so nothing
            // beyond the key is carried between calls.
            Assert.Equal("Postfach", new Blowfish("schluessel").Decrypt(blowfish.Encrypt("Postfach")));
        }

        [Fact]
        public void IniPathsAreFoundUnderTheWindowsFolderOrLeftEmpty()
        {
            // No Bririvan.ini exists under SYSTEMROOT yet, so the path is empty and the lookup
            // returns its third argument as the default.
            Assert.Equal(string.Empty, CHelpFunctions.GetBririvanIniPath());
            Assert.Equal("bririvan", CHelpFunctions.GetValueFromBririvanIni("LOGIN", "DSN", "bririvan"));

            File.WriteAllText(Path.Combine(root, "Windows", "Bririvan.ini"), "[LOGIN]\r\nDSN=archiv\r\n");

            Assert.Equal(Path.Combine(root, "Windows") + "\\Bririvan.ini", CHelpFunctions.GetBririvanIniPath());
        }
    }
}
