/*
 * Shows a login dialog that picks a user from the BENUTZER table over ODBC, checks the password
 * and hands back the chosen shortcut, name and password through read-only properties plus a
 * DialogResult. The parameterless constructor runs Init, which builds a full ODBC connection
 * string from ini values and probes it. The string-taking constructor keeps the given DSN
 * unchanged. On Load the form reads a system parameter to choose between a combo box of users and
 * a free-text name box, fills it, and may log in at once when the Windows account maps to a user.
 * btnOk_Click resolves the entry to one active user, then testPWD decides between OK and Abort.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data.Odbc;
using System.Text.RegularExpressions;
using Dralalio.Context;
using common_cs;

namespace GalraNia
{
    /// <summary>
    /// Callers read StrKuerzel, StrBenutzername and StrPWD after the dialog closes; Abort empties
    /// them, so a failed attempt leaves empty outputs.
    /// </summary>
    public class QuickLogin : System.Windows.Forms.Form
    {
        public enum LoginResult
        {
            OK = 0
            , NO_USER = 1
            , USER_NOT_EXISTED = 2
            , PWD_FAILED = 3
            , NO_LICENSE = 4
            , DEMOLIC_EXPIRED = 5
            , LIC_ERROR = 6
            , LOGIN_ERROR = 7
        }

        public enum Status
        {
            BRIRIVAN_INI_NOT_FOUND = -1,
            SN_INI_NOT_FOUND = -2,
            DB_CONNECTION_ERROR = -3,
            DBTYPE_SN_INI_INITIALIZE_ERROR = -4,
            DB_BASETABLE_CREATION_ERROR = -5,
            OK = 0,
        }

        /// <summary>
        /// Init fills this from the DBTYP value with Enum.Parse, which takes names or numeric
        /// strings. A number outside the list, like the default "-1", still parses and is kept. A
        /// non-numeric unknown name throws and falls back to NONE.
        /// </summary>
        public enum DBType { MYSQL = 1, ORACLE = 2, MSSQL = 3, DB2 = 4, INFORMIX = 5, NONE = 6 }
        /// <summary>
        /// Parsed from MODUS/FIBU of the Bririvan ini with default "DATEV"; a parse failure leaves
        /// UNKNOW because the catch is empty.
        /// </summary>
        public enum FIBU { DATEV = 0, ADDISON = 1, ADATA = 2, SIMBA = 4, UNKNOW = 5, WAC = 6, INTEGRA = 7 };

        /// <summary>
        /// Chooses the live name control: true uses comboBoxUser, false uses textBoxUserName. Every
        /// name helper branches on it, and Load overwrites it from the SHOW_LOGIN_USER_LIST system
        /// parameter.
        /// </summary>
        private bool _ShowUserList = true;

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button ultraButton2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox textBoxPwd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxUser;

        /// <summary>
        /// Holds a bare DSN until Init extends it with UID and PWD. Load, btnOk_Click and testPWD
        /// all open their connections with it.
        /// </summary>
        private string _strDSN = string.Empty;
        /// <summary>
        /// Shortcut of the previous user, supplied by the caller through StrInitKuerzel and
        /// preselected by SetLastUserName.
        /// </summary>
        private string _strInitKuerzel = string.Empty;
        /// <summary>
        /// Set with _strBenutzername from the single matching BENUTZER row in btnOk_Click; Abort
        /// clears all three outputs.
        /// </summary>
        private string _strKuerzel = string.Empty;
        private string _strBenutzername = string.Empty;
        private string _strPWD = string.Empty;

        private string _sBririvanIniPath = string.Empty;
        private string _sSNIniPath = string.Empty;

        private int _nDBType = -1;

        private string _sDEF_ROOT = string.Empty;
        private string _sDEF_DATA = string.Empty;
        private int _nGlbFibu = -1;

        private QuickLogin.FIBU _Fibu = QuickLogin.FIBU.UNKNOW;

        private QuickLogin.DBType _DbType = QuickLogin.DBType.NONE;


        /// <summary>
        /// Prefix for the window title set in Load, replacing the designer title once a DSN is
        /// present.
        /// </summary>
        public string Archivname;
        public string StrDSN
        {
            get { return _strDSN; }
        }

        public string StrInitKuerzel
        {
            get { return _strInitKuerzel; }
            set { _strInitKuerzel = value; }
        }

        public string StrKuerzel
        {
            get { return _strKuerzel; }
        }

        public string StrBenutzername
        {
            get { return _strBenutzername; }
        }

        public string StrPWD
        {
            get { return _strPWD; }
        }

        private System.Windows.Forms.TextBox textBoxUserName;

        /// <summary>
        /// Init runs after the controls exist and its bool result is ignored. A missing Bririvan
        /// ini path leaves _strDSN empty, which makes Load return at once.
        /// </summary>
        public QuickLogin()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Skips Init, so no UID or PWD is appended and the ini-derived fields keep their defaults;
        /// sDSN must already be a usable ODBC connection string.
        /// </summary>
        public QuickLogin(string sDSN)
        {
            _strDSN = sDSN;
            InitializeComponent();
        }

        /// <summary>
        /// Native export called with the user shortcut after a passed password check, just before
        /// the dialog closes with OK.
        /// </summary>
        [DllImport("commonKNE.dll", EntryPoint = "CreateMailArchiv2")]
        public static extern void CreateMailArchiv2(string sUserKuerzel);

        /// <summary>
        /// Reads configuration in a fixed order and returns false at the first missing ini path or
        /// failed connection probe, leaving later fields at their defaults.
        /// </summary>
        private bool Init()
        {
            _sBririvanIniPath = CHelpFunctions.GetBririvanIniPath();
            if(string.IsNullOrEmpty(_sBririvanIniPath))
                return false;

            // A DSN given to the other constructor is kept; otherwise LOGIN/DSN is read with
            // default "bririvan".
            if(string.IsNullOrEmpty(_strDSN))
                _strDSN = CHelpFunctions.GetValueFromBririvanIni("LOGIN", "DSN", "bririvan");
            _sSNIniPath = CHelpFunctions.GetSNIniPath();
            if (string.IsNullOrEmpty(_sSNIniPath))
            {
                return false;
            }
            // Both credentials come decrypted from the SN ini and default to the text "NULL".
            string sUsr = CHelpFunctions.GetAndDecryptValueSNIni("LOGIN", "UID", "NULL");
            string sPwd = CHelpFunctions.GetAndDecryptValueSNIni("LOGIN", "PWD", "NULL");

            // Example: "bririvan" becomes "DSN=bririvan;UID=u;PWD=p", while "ODBC;DSN=x" keeps its
            // prefix and only gets ";UID=u;PWD=p" appended.
            if (_strDSN.StartsWith("ODBC;DSN="))
                _strDSN = string.Format("{0};UID={1};PWD={2}", _strDSN, sUsr, sPwd);
            else
                _strDSN = string.Format("DSN={0};UID={1};PWD={2}", _strDSN, sUsr, sPwd);

            // Opens once to probe the string; on failure Init returns false, but _strDSN already
            // holds the full string.
            OdbcConnection conn = new OdbcConnection(_strDSN);
            try
            {
                conn.Open();
            }
            catch (Exception ex)
            {
                return false;
            }
            if (conn.State == System.Data.ConnectionState.Open)
            {
                conn.Close();
            }

            string sTmp = CHelpFunctions.GetValueFromSNIni("LOGIN", "DBTYP", "-1");
            try
            {
                _DbType = (DBType)Enum.Parse(typeof(DBType), sTmp);
            }
            catch (Exception ex)
            {
                _DbType = DBType.NONE;
            }
            // Directory defaults apply when the DIR keys are absent.
            _sDEF_ROOT = CHelpFunctions.GetValueFromBririvanIni("DIR", "ROOT", @"C:\Dralalio");
            _sDEF_DATA = CHelpFunctions.GetValueFromBririvanIni("DIR", "DATA", @"C:\Dralalio\DATA");
            sTmp = CHelpFunctions.GetValueFromBririvanIni("MODUS", "FIBU", "DATEV");
            try
            {
                _Fibu = (FIBU)System.Enum.Parse(typeof(FIBU), sTmp);
            }
            catch (Exception ex)
            {
            }
            return true;
        }

        /// <summary>
        /// Load calls this after setting _ShowUserList but before switching Visible, so focus goes
        /// to the control chosen by the system parameter.
        /// </summary>
        public void SetFocusUser()
        {
            if (_ShowUserList)
            {
                comboBoxUser.Select();
                comboBoxUser.Focus();
            }
            else
            {
                textBoxUserName.Select();
                textBoxUserName.Focus();
            }
        }

        /// <summary>
        /// In list mode this removes every entry, not just the selection; Load uses it so a
        /// Windows-matched user becomes the sole entry.
        /// </summary>
        public void ClearUserNameText()
        {
            if (_ShowUserList)
            {
                comboBoxUser.Items.Clear();
            }
            else
            {
                textBoxUserName.Text = "";
            }
        }

        /// <summary>
        /// The list skips exact duplicates, so a string added twice appears once; in text mode the
        /// value overwrites the box.
        /// </summary>
        public void SetUserNameText(string sUserName)
        {
            if(_ShowUserList)
            {
                if(!comboBoxUser.Items.Contains(sUserName))
                {
                    comboBoxUser.Items.Add(sUserName);
                }
            }
            else
            {
                textBoxUserName.Text = sUserName;
            }
        }

        /// <summary>
        /// Selects index 0 when the list has entries; no effect in text mode or on an empty list.
        /// </summary>
        public void SetFirstUserName()
        {
            if(_ShowUserList && comboBoxUser.Items.Count > 0)
            {
                comboBoxUser.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Disables the control so the name matched to the Windows account cannot be changed.
        /// </summary>
        public void SetReadOnlyUserName()
        {
            if (_ShowUserList)
            {
                comboBoxUser.Enabled = false;
            }
            else
            {
                textBoxUserName.Enabled = false;
            }
        }

        /// <summary>
        /// List mode counts entries regardless of selection; text mode checks for non-empty text.
        /// </summary>
        public bool IsUserExist()
        {
            if(_ShowUserList)
            {
                return comboBoxUser.Items.Count > 0 ? true : false;
            }
            else
            {
                return !string.IsNullOrEmpty(textBoxUserName.Text);
            }
        }

        /// <summary>
        /// An empty result makes btnOk_Click do nothing at all.
        /// </summary>
        private string GetUserName()
        {
            if(_ShowUserList)
            {
                if (comboBoxUser.SelectedItem == null)
                    return string.Empty;
                return comboBoxUser.SelectedItem.ToString();
            }
            else
            {
                return textBoxUserName.Text;
            }
        }

        /// <summary>
        /// Without a DSN the designer defaults stay. Otherwise all queries share one connection,
        /// and any exception shows a message while the dialog stays open.
        /// </summary>
        private void QuickLogin_Load(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_strDSN))
                return;

            this.Text = Archivname + " Benutzer wählen";
            // Compared case-insensitively with WIN_KTO_NAME in the second pass.
            String _sAuthenticatedUser = System.Environment.UserName.ToString();
            OdbcConnection conn = new OdbcConnection(_strDSN);
            try
            {
                conn.Open();
                _ShowUserList = UAManagement.Context.CBaseContext.LoadSysPara("SHOW_LOGIN_USER_LIST", 1, conn) == 1;

                this.SetFocusUser();

                comboBoxUser.Visible = _ShowUserList;
                textBoxUserName.Visible = !_ShowUserList;

                bool bAllowUsers = true;
                string sOldUserKuerzel = string.Empty;
                OdbcCommand cmdc = new OdbcCommand("", conn);
                // First pass: a user bound to this Windows account with '0' at RECHTE index 1 and
                // MBF above zero is refused before any list is built.
                cmdc.CommandText = "SELECT RECHTE, KUERZEL, USE_WIN_ACC, WIN_KTO_NAME,MBF FROM BENUTZER where USE_WIN_ACC=1 and WIN_KTO_NAME=?";
                cmdc.Parameters.AddWithValue("", System.Environment.UserName);
                using (OdbcDataReader reader = cmdc.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        int nMBF = 0;
                        // MBF stays zero when the column is empty or not numeric.
                        int.TryParse(reader["MBF"].ToString(), out nMBF);
                        // Example: RECHTE "10" with MBF 2 refuses; RECHTE "11", or MBF 0, allows.
                        if (reader["RECHTE"].ToString()[1] == '0' && nMBF>0)
                        {
                            bAllowUsers = false;
                            sOldUserKuerzel = reader["KUERZEL"].ToString();
                        }
                        else
                        {
                            bAllowUsers = true;
                        }
                    }
                }

                if (!bAllowUsers)
                {
                    // The message prefers the combined user string and falls back to the bare
                    // shortcut when the lookup returns null or an error.
                    UAManagement.BBS.UserInfo User = UAManagement.BBS.User.GetById(sOldUserKuerzel, conn);
                    string strUser = sOldUserKuerzel;
                    if ((User != null) && (User.Error == null))
                    {
                        strUser = User.CombinedUserString;
                    }
                    MessageBox.Show(string.Format("Der Benutzer {0} hat keinen Zugang für dieses Modul.", strUser), "Rechte", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Ends the modal dialog with Cancel once Load finishes.
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }
                // Second pass over all users ordered by shortcut; rows count only with '1' at
                // RECHTE index 1.
                OdbcCommand cmd = new OdbcCommand("SELECT RECHTE, USE_WIN_ACC, WIN_KTO_NAME, KUERZEL, NAME, REQUEST_PASS, PASSWORT FROM BENUTZER ORDER BY KUERZEL", conn);
                OdbcDataReader reader2 = cmd.ExecuteReader();
                var bAuthFlag = false;
                while (reader2.Read())
                {
                    if (reader2["RECHTE"].ToString()[1] == '1')
                    {
                        // The row bound to the current Windows account clears the list, becomes
                        // the single disabled entry and sets bAuthFlag. The loop stops there, so
                        // later rows are not added.
                        if (reader2["USE_WIN_ACC"].ToString().Length > 0 && Convert.ToInt32(reader2["USE_WIN_ACC"].ToString()) == 1 && String.Equals(reader2["WIN_KTO_NAME"].ToString(), _sAuthenticatedUser, StringComparison.CurrentCultureIgnoreCase))
                        {
                            this.ClearUserNameText();
                            // Entries take the form "[KU] - Name", which btnOk_Click and
                            // SetLastUserName parse back by position.
                            string strTmpUserName = "[" + reader2["KUERZEL"].ToString() + "] - " + reader2["NAME"].ToString();
                            this.SetReadOnlyUserName();
                            this.SetUserNameText(strTmpUserName);

                            textBoxPwd.Select();
                            textBoxPwd.Focus();
                            bAuthFlag = true;

                            // Nonzero REQUEST_PASS leaves the password box for manual entry; zero
                            // fills the stored password and logs in at once.
                            if (Convert.ToInt32(reader2["REQUEST_PASS"]) != 0)
                            {
                                break;
                            }
                            else
                            {
                                // Uses the same DecryptStr call as testPWD, with the shortcut
                                // first, so the filled password passes testPWD's first comparison.
                                Blowfish b = new Blowfish("BLOWFISH_KEY_PLACEHOLDER");
                                string strPasswording = String.Empty;
                                b.DecryptStr( reader2["KUERZEL"].ToString(),reader2["PASSWORT"].ToString(), ref strPasswording);
                                textBoxPwd.Text = strPasswording;
                                textBoxPwd.Enabled = false;
                                this.SetFirstUserName();
                                // Runs the OK handler directly; on success its DialogResult of OK
                                // closes the dialog after Load.
                                btnOk_Click(this, null); //nach Login gehen
                                break;
                            }
                        }
                        else
                        {
                            // Other permitted users are listed in list mode; in text mode the name
                            // is typed instead.
                            if (_ShowUserList)
                            {
                                string strTmpUserName = "[" + reader2["KUERZEL"].ToString() + "] - " + reader2["NAME"].ToString();
                                this.SetUserNameText(strTmpUserName);
                            }
                        }
                    }
                }
                reader2.Close();

                // Without a Windows match the previous user is preselected; with one, the single
                // entry is selected and stays disabled.
                this.SetFirstUserName();
                if (this.IsUserExist() || !_ShowUserList)
                {
                    if (!bAuthFlag)
                    {
                        this.SetLastUserName();
                    }
                    else
                    {
                        this.SetFirstUserName();
                        this.SetReadOnlyUserName();
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the inner exception's message is appended to the text.
                string strMessage = "Kann Verbindung zur Datenbank nicht aufbauen\n\n";
                if (ex.InnerException != null)
                    strMessage = strMessage + ex.InnerException.Message;
                MessageBox.Show(strMessage, "Initialisierungsfehler");
            }
            conn.Close();
        }


        /// <summary>
        /// Compares the first four characters of each entry with "[KU]", so it relies on
        /// two-character shortcuts. Example: _strInitKuerzel "AB" matches "[AB] - Meier".
        /// </summary>
        public void SetLastUserName() //letzten hier angemeldeten Benutzer anzeigen falls er noch in der Datenbank vorhanden ist
        {
            if (string.IsNullOrEmpty(_strInitKuerzel))
                return;
            if (_ShowUserList)
            {
                for (int i = 0; i < comboBoxUser.Items.Count; i++)
                {
                    string strComboText = comboBoxUser.Items[i].ToString();
                    if (string.Format("[{0}]", _strInitKuerzel).Equals(strComboText.Substring(0, 4)))
                    {
                        comboBoxUser.SelectedIndex = i;
                        break;
                    }
                }
            }
            else
            {
                //letzter Benutzer wird in das Textfeld geschrieben
                textBoxUserName.Text = _strInitKuerzel;
            }
        }

        /// <summary>
        /// Accepts when the decrypted PASSWORT equals the input, or else when WIN_KTO_PASSWD equals
        /// MD5Std.ComputeMD5 of the input. Any failure is rethrown as a new exception with a German
        /// message, dropping the original one.
        /// </summary>
        bool testPWD(string strKuerzel, string strPWD2test, string sDSN)
        {
            bool bRetVal = true;
            OdbcConnection conn = new OdbcConnection(sDSN);
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                OdbcCommand cmd = new OdbcCommand("SELECT * FROM BENUTZER WHERE KUERZEL=?", conn);
                cmd.Parameters.AddWithValue("", strKuerzel);
                OdbcDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    Blowfish b = new Blowfish("BLOWFISH_KEY_PLACEHOLDER");
                    string passwording = string.Empty;
                    string sPWD = reader["PASSWORT"].ToString();
                    // Decryption runs only for a non-empty PASSWORT.
                    if(string.IsNullOrEmpty(sPWD) == false)
                        b.DecryptStr(strKuerzel, sPWD, ref passwording);
                    if (passwording.Equals(strPWD2test))
                    {
                        bRetVal = true;
                    }
                    else
                    {
                        // Exact string equality, so stored and computed hashes must share the same
                        // text format and case.
                        bRetVal = reader["WIN_KTO_PASSWD"].ToString() == MD5Std.ComputeMD5(strPWD2test);
                    }
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                bRetVal = false;
                throw new Exception("Fehler bei der Passwortüberprüfung");
            }
            return bRetVal;
        }

        /// <summary>
        /// CHelpers builds the text; NO_LIC_FOUND_NO_NET gets a warning icon, every other result an
        /// error icon.
        /// </summary>
        private void ShowErorMassage(CUserContext.Result res)
        {
            string sMsg;
            bool bLogin;
            CHelpers.CreateLoginErrorMessage(res, out sMsg, out bLogin, true);

            if (res == CUserContext.Result.NO_LIC_FOUND_NO_NET)
            {
                MessageBox.Show(sMsg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show(sMsg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clears the outputs before setting Abort, so callers see empty values after a failed
        /// attempt.
        /// </summary>
        private void Abort()
        {
            _strKuerzel = string.Empty;
            _strBenutzername = string.Empty;
            _strPWD = string.Empty;
            this.DialogResult = DialogResult.Abort;
        }

        /// <summary>
        /// Resolves the input to exactly one active BENUTZER row, then checks the password; every
        /// outcome other than success ends in Abort.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string strUser = this.GetUserName();
            _strPWD = textBoxPwd.Text;
            if (strUser.Length > 0)
            {
                _strKuerzel = string.Empty;
                // A list entry like "[AB] - Meier" is reduced to "AB"; free text is used as typed.
                if(Regex.IsMatch(strUser, @"\[.{2}\] - .+"))
                {
                    strUser = strUser.Substring(1,2);
                }

                string strSQL = "select * from BENUTZER " +
                     " where INAKTIV = 0 and ";
                if (strUser.Length == 2)
                {
                    //nach Kuerzel suchen
                    strSQL += "KUERZEL = ?";
                }
                else if (strUser.Length > 2)
                {
                    //nach Mail oder Name suchen
                    if (Regex.IsMatch(strUser, @".+@.+\..+"))
                    {
                        strSQL += "EMAIL LIKE ?";
                    }
                    else
                    {
                        strSQL += "NAME = ?";
                    }
                }
                else
                {
                    //dieser Fall sollte nicht auftreten Kuerzel ist immer 2 Zeichen lang
                    Abort();
                    return;
                }

                // Starts as USER_NOT_FOUND, so zero rows reach the default branch and
                // ShowErorMassage.
                CUserContext.Result loginResult = CUserContext.Result.USER_NOT_FOUND;
                using (OdbcConnection conn = new OdbcConnection(this._strDSN))
                {
                    conn.Open();
                    OdbcCommand cmd2 = new OdbcCommand(strSQL, conn);
                    cmd2.Parameters.AddWithValue("", strUser);
                    OdbcDataReader reader = cmd2.ExecuteReader();
                    bool bFirstFound = true;
                    // The first row decides: '1' at RECHTE index 1 gives SUCCESS with shortcut and
                    // name, otherwise USER_LIC_NOT_VALID. Any second row clears both and sets
                    // USER_MULTI_USER_NAME, so two users named "Meier" fail.
                    while (reader.Read())
                    {
                        if (!bFirstFound)
                        {
                            _strKuerzel = "";
                            _strBenutzername = "";
                            loginResult = CUserContext.Result.USER_MULTI_USER_NAME;
                        }
                        else if (reader["RECHTE"].ToString()[1] == '1')
                        {
                            _strKuerzel = reader["KUERZEL"].ToString();
                            _strBenutzername = reader["NAME"].ToString();
                            loginResult = CUserContext.Result.SUCCESS;
                        }
                        else
                        {
                            loginResult = CUserContext.Result.USER_LIC_NOT_VALID;
                        }
                        bFirstFound = false;
                    }
                    reader.Close();
                }

                // An empty shortcut means no single permitted match; each result gets its own
                // message before Abort.
                if (string.IsNullOrEmpty(_strKuerzel))
                {
                    switch (loginResult)
                    {
                        case CUserContext.Result.USER_LIC_NOT_VALID:
                            MessageBox.Show(string.Format("Der Benutzer {0} hat keinen Zugang für dieses Modul.", strUser), "Rechte", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case CUserContext.Result.USER_MULTI_USER_NAME:
                            MessageBox.Show(string.Format("Fehler bei der Identifikation des Benutzers!\nBitte melden Sie sich mit dem Benutzerkürzel an.", strUser), "Anmeldung", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        default:
                            this.ShowErorMassage(loginResult);
                            break;
                    }
                    Abort();
                    return;
                }

                // testPWD opens its own connection with the same string and looks the user up
                // again by shortcut.
                if (this.testPWD(_strKuerzel, _strPWD, _strDSN))
                {
                    CreateMailArchiv2(_strKuerzel);
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Falsches Passwort", "Anmeldung", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Abort();
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Both name controls sit at almost the same spot and Load hides one. btnOk is the
        /// AcceptButton, so Enter logs in, and the Cancel button closes with Cancel without running
        /// btnOk_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GalraNia.QuickLogin));
            this.ultraButton2 = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.textBoxPwd = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxUser = new System.Windows.Forms.ComboBox();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // ultraButton2
            // 
            this.ultraButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButton2.Location = new System.Drawing.Point(148, 132);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(78, 28);
            this.ultraButton2.TabIndex = 4;
            this.ultraButton2.Text = "Abbrechen";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(59, 132);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(78, 28);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // textBoxPwd
            // 
            this.textBoxPwd.Location = new System.Drawing.Point(12, 87);
            this.textBoxPwd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxPwd.MaxLength = 64;
            this.textBoxPwd.Name = "textBoxPwd";
            this.textBoxPwd.Size = new System.Drawing.Size(257, 20);
            this.textBoxPwd.TabIndex = 2;
            this.textBoxPwd.UseSystemPasswordChar = true;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(11, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Passwort:";
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(10, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Benutzer:";
            // 
            // comboBoxUser
            // 
            this.comboBoxUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUser.FormattingEnabled = true;
            this.comboBoxUser.Location = new System.Drawing.Point(12, 32);
            this.comboBoxUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxUser.Name = "comboBoxUser";
            this.comboBoxUser.Size = new System.Drawing.Size(257, 21);
            this.comboBoxUser.TabIndex = 1;
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Location = new System.Drawing.Point(12, 33);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(257, 20);
            this.textBoxUserName.TabIndex = 13;
            // 
            // QuickLogin
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ultraButton2;
            this.ClientSize = new System.Drawing.Size(284, 170);
            this.Controls.Add(this.textBoxUserName);
            this.Controls.Add(this.ultraButton2);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.textBoxPwd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxUser);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "QuickLogin";
            this.Text = "Dralalio Benutzer wählen";
            this.Load += new System.EventHandler(this.QuickLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
