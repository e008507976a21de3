// Stand-in for the Dralalio archive's context classes that part 069 calls. The archive's directories come from
// one setting, the environment variable DRALALIO_ROOT (default: the temp folder's Dralalio): TMP for work files,
// DATA for the archive, CONFIG for the add-in's settings. The user context's Build checks the user's module
// licence, which no licence server here grants: it always answers NO_LIC_FOUND_NO_NET.
using System;
using System.IO;

namespace Dralalio.Context
{
    public class CDirectoryContext
    {
        public class CExe
        {
            public string UNIARC;
        }

        public CDirectoryContext()
        {
            ROOT = Environment.GetEnvironmentVariable("DRALALIO_ROOT");
            if (string.IsNullOrEmpty(ROOT))
                ROOT = Path.Combine(Path.GetTempPath(), "Dralalio");
            DEF_TMP = Path.Combine(ROOT, "TMP") + Path.DirectorySeparatorChar;
            DATA = Path.Combine(ROOT, "DATA");
            Exe = new CExe { UNIARC = Path.Combine(ROOT, "uniarc.exe") };
        }

        public string ROOT { get; private set; }
        public string DEF_TMP { get; private set; }
        public string DATA { get; private set; }
        public CExe Exe { get; private set; }
    }

    public class CDBContext
    {
        public string ConnStrUD = "DSN=bririvan";
    }

    public class CSystemData
    {
        public bool SBA;
        public CDirectoryContext DirectoryContext = new CDirectoryContext();
        public CDBContext DBContext = new CDBContext();
    }

    public class CSystemContext
    {
        public CSystemData Data = new CSystemData();
    }

    public class CUserData
    {
        public string StrKuerzel;
        public string StrUserName;
        public string StrPasswd;
        public string VIEW_UASTYLE;
    }

    public class CUserContext
    {
        public enum Result
        {
            OK = 0,
            SUCCESS = 1,
            USER_NOT_FOUND = 2,
            USER_MULTI_USER_NAME = 3,
            USER_LIC_NOT_VALID = 4,
            NO_LIC_FOUND_NO_NET = 5,
        }

        public CUserData Data;

        // Logs the user in for a licensed module. The module licence is never granted here.
        public Result Build(CSystemContext system, string applicationKey, string kuerzel, string password, common_cs.LicenseModel model)
        {
            Data = null;
            return Result.NO_LIC_FOUND_NO_NET;
        }
    }

    public static class CMandantContext
    {
        public static object GetDefaultMandantObject(CSystemContext system, CUserContext user)
        {
            return null;
        }
    }
}
