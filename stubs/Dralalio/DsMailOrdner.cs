// Stand-in for Dralalio.DB.DsMailOrdner of the Dralalio archive: the typed data set of the add-in's folder rules,
// one MailOrdner1 row per user and Outlook folder naming the archive folder (ARO), the index fields the mail's
// sender, recipient, subject, CC and date go to, and whether the mail is deleted after archiving.
using System;
using System.Data;

namespace Dralalio.DB
{
    public class DsMailOrdner : DataSet
    {
        public DsMailOrdner()
        {
            DataSetName = "DsMailOrdner";
            MailOrdner1 = new MailOrdner1DataTable();
            Tables.Add(MailOrdner1);
        }

        public MailOrdner1DataTable MailOrdner1 { get; private set; }

        public class MailOrdner1DataTable : DataTable
        {
            public MailOrdner1DataTable() : base("MailOrdner1")
            {
                foreach (string name in new[] { "USERKUERZEL", "MAILORDNER", "ARO", "ABS_MAIL", "ABS_NAME", "BETREFF", "CC", "DATUM", "EMPFAENGER" })
                    Columns.Add(name, typeof(string)).DefaultValue = string.Empty;
                Columns.Add("DEL_AFTER", typeof(int)).DefaultValue = 0;
            }

            public void AddMailOrdner1Row(MailOrdner1Row row)
            {
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(MailOrdner1Row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MailOrdner1Row(builder);
            }

            protected override DataTable CreateInstance()
            {
                return new MailOrdner1DataTable();
            }
        }

        public class MailOrdner1Row : DataRow
        {
            internal MailOrdner1Row(DataRowBuilder builder) : base(builder) { }

            public string USERKUERZEL { get { return (string)this["USERKUERZEL"]; } set { this["USERKUERZEL"] = value; } }
            public string MAILORDNER { get { return (string)this["MAILORDNER"]; } set { this["MAILORDNER"] = value; } }
            public string ARO { get { return (string)this["ARO"]; } set { this["ARO"] = value; } }
            public string ABS_MAIL { get { return (string)this["ABS_MAIL"]; } set { this["ABS_MAIL"] = value; } }
            public string ABS_NAME { get { return (string)this["ABS_NAME"]; } set { this["ABS_NAME"] = value; } }
            public string BETREFF { get { return (string)this["BETREFF"]; } set { this["BETREFF"] = value; } }
            public string CC { get { return (string)this["CC"]; } set { this["CC"] = value; } }
            public string DATUM { get { return (string)this["DATUM"]; } set { this["DATUM"] = value; } }
            public string EMPFAENGER { get { return (string)this["EMPFAENGER"]; } set { this["EMPFAENGER"] = value; } }
            public int DEL_AFTER { get { return (int)this["DEL_AFTER"]; } set { this["DEL_AFTER"] = value; } }
        }
    }
}
