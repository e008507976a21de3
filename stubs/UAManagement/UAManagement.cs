// Stand-in for the UAManagement library of the archive that part 069 calls: system parameters and users read
// from the archive's ODBC database, and the stack and folder kinds of its capture model.
using System;
using System.Data.Odbc;

namespace UAManagement
{
    public enum FolderTypes { STANDARD = 0, JOB = 1 }
}

namespace UAManagement.Capture.Stapel
{
    public enum StackTypes { CAPTURE = 0, SYSTEM = 1 }
}

namespace UAManagement.Context
{
    public class CBaseContext
    {
        // A system parameter from SYS_PARA, or the default where it is missing or not a number.
        public static int LoadSysPara(string name, int defaultValue, OdbcConnection conn)
        {
            OdbcCommand cmd = new OdbcCommand("SELECT WERT FROM SYS_PARA WHERE NAME = ?", conn);
            cmd.Parameters.AddWithValue("", name);
            int value;
            object result = cmd.ExecuteScalar();
            return result != null && int.TryParse(result.ToString(), out value) ? value : defaultValue;
        }
    }
}

namespace UAManagement.BBS
{
    public class UserInfo
    {
        public string Kuerzel;
        public string Name;
        public Exception Error;

        public string CombinedUserString
        {
            get { return string.Format("[{0}] - {1}", Kuerzel, Name); }
        }
    }

    public static class User
    {
        public static UserInfo GetById(string kuerzel, OdbcConnection conn)
        {
            UserInfo info = new UserInfo { Kuerzel = kuerzel };
            try
            {
                OdbcCommand cmd = new OdbcCommand("SELECT NAME FROM BENUTZER WHERE KUERZEL = ?", conn);
                cmd.Parameters.AddWithValue("", kuerzel);
                object name = cmd.ExecuteScalar();
                if (name == null)
                    return null;
                info.Name = name.ToString();
            }
            catch (Exception ex)
            {
                info.Error = ex;
            }
            return info;
        }
    }
}
