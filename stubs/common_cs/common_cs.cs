// Stand-in for the common_cs library of the archive that part 069 calls: where the Office add-in keeps its login
// and folder settings, the encrypted INI of the login, the archive's folder names, login error texts, MD5 and the
// module and licence-model names. The settings live under the archive root (Dralalio.Context.CDirectoryContext).
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Dralalio.Context;
using UAManagement.Helpers;

namespace common_cs
{
    public enum UniarchModul { ANNOTATION = 0, CAPTURE = 1, DOMINO = 2, E_MAIL = 3 }

    public enum LicenseModel { Outlk = 7 }

    public class UA_Adressat
    {
        public string strName = string.Empty;
    }

    public static class MD5Std
    {
        public static string ComputeMD5(string text)
        {
            using (MD5 md5 = MD5.Create())
                return HexEncoding.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text)));
        }
    }

    public static class CHelpers
    {
        private static string ConfigDir()
        {
            string dir = Path.Combine(new CDirectoryContext().ROOT, "CONFIG");
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string GetCurrentOfficeLoginConfig()
        {
            return Path.Combine(ConfigDir(), Environment.UserName + "_OutlookLogin.ini");
        }

        public static string GetCurrentOfficeFolderConfig()
        {
            return Path.Combine(ConfigDir(), Environment.UserName + "_OutlookFolder.xml");
        }

        // The archive folders the user may file into: internal name to full name, one folder a directory of the
        // archive's data folder.
        public static void InitUserFolderFullNamesDic(string dsn, string kuerzel, out Dictionary<string, string> folders)
        {
            folders = new Dictionary<string, string>();
            string data = new CDirectoryContext().DATA;
            if (!Directory.Exists(data))
                return;
            foreach (string dir in Directory.GetDirectories(data))
            {
                string name = Path.GetFileName(dir);
                folders[name.Replace('_', ':')] = name.Replace('_', '/');
            }
        }

        public static void CreateLoginErrorMessage(CUserContext.Result res, out string message, out bool login, bool outlook)
        {
            login = res == CUserContext.Result.OK || res == CUserContext.Result.SUCCESS;
            switch (res)
            {
                case CUserContext.Result.NO_LIC_FOUND_NO_NET:
                    message = "Es wurde keine Lizenz gefunden; der Lizenzserver ist nicht erreichbar.";
                    break;
                case CUserContext.Result.USER_NOT_FOUND:
                    message = "Der Benutzer wurde nicht gefunden.";
                    break;
                case CUserContext.Result.USER_LIC_NOT_VALID:
                    message = "Der Benutzer hat keine gültige Lizenz.";
                    break;
                default:
                    message = login ? string.Empty : "Anmeldung fehlgeschlagen.";
                    break;
            }
        }
    }

    /// <summary>An INI of KEY=VALUE lines kept Blowfish-encrypted and hex-encoded on disk.</summary>
    public class CryptIni
    {
        private const string Key = "common_cs.CryptIni";
        private readonly string path;
        private readonly Dictionary<string, string> data = new Dictionary<string, string>();

        public CryptIni(string path)
        {
            this.path = path;
            if (!File.Exists(path))
                return;
            byte[] bytes = HexEncoding.GetBytes(File.ReadAllText(path), out int discarded);
            byte[] plain = new byte[bytes.Length];
            Cipher().Decrypt(bytes, 0, plain, 0, bytes.Length);
            foreach (string line in Encoding.UTF8.GetString(plain).TrimEnd('\0').Split('\n'))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                    data[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
        }

        public string GetDataStr(string key)
        {
            string value;
            return data.TryGetValue(key, out value) ? value : string.Empty;
        }

        public void SetData(string key, string value)
        {
            data[key] = value ?? string.Empty;
        }

        public void WriteCryptedIni()
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, string> entry in data)
                text.Append(entry.Key).Append('=').Append(entry.Value).Append('\n');
            byte[] plain = Encoding.UTF8.GetBytes(text.ToString());
            Array.Resize(ref plain, (plain.Length + 7) / 8 * 8);
            byte[] crypted = new byte[plain.Length];
            Cipher().Encrypt(plain, 0, crypted, 0, plain.Length);
            File.WriteAllText(path, HexEncoding.ToString(crypted));
        }

        private static BlowfishECB Cipher()
        {
            BlowfishECB cipher = new BlowfishECB();
            byte[] key = Encoding.ASCII.GetBytes(Key);
            cipher.Initialize(key, 0, key.Length);
            return cipher;
        }
    }
}
