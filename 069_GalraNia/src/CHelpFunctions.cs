/*
 * Reads settings from Windows INI files through the kernel32 profile calls. Bririvan.ini is looked
 * for in the system root folder. Its DIR/ROOT value names the folder holding sn.ini, whose values
 * are read either raw or decrypted with Blowfish.Decrypt.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace GalraNia
{
    public class CHelpFunctions
    {
        #region ApiDeclaration
        //Write-access
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        public static extern long WritePrivateProfileString(
        string section, // section name
        string key,     // key name
        string val,     // value
        string filePath); // path to INI file

        // Read Access

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        public static extern int GetPrivateProfileString(
        string section,
        string key, string def,
        StringBuilder retVal,
        int size,
        string filePath);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileInt")]
        public static extern Int32 GetPrivateProfileInt(
        string section,
        string key,
        Int32 def
        , string filePath);

        #endregion






        /// <summary>
        /// Removes all trailing directory separators so that a file name can be joined with one
        /// backslash.
        /// </summary>
        public static string CleanPath(string strPath)
        {
            char[] ChrTrimPath = new char[] { Path.DirectorySeparatorChar };
            return strPath.TrimEnd(ChrTrimPath);
        }

        /// <summary>
        /// Returns an empty string when the file does not exist; the readers below check for that
        /// before calling the profile API.
        /// </summary>
        public static string GetBririvanIniPath()
        {
            string sReturn = CleanPath(Environment.GetEnvironmentVariable("SYSTEMROOT"))
             + "\\Bririvan.ini";
            if (File.Exists(sReturn))
            {
                return sReturn;
            }
            return string.Empty;
        }

        public static string GetSNIniPath()
        {
            // Uses the default root folder when Bririvan.ini is missing or lacks the value, and
            // returns empty when sn.ini is not there.
            string sReturn = CleanPath(GetValueFromBririvanIni("DIR", "ROOT", "c:\\Dralalio")) + "\\sn.ini";
            if (File.Exists(sReturn))
            {
                return sReturn;
            }
            return string.Empty;
        }


        /// <summary>
        /// Returns the default when Bririvan.ini is missing. Longer values are cut to fit the
        /// 255-character buffer.
        /// </summary>
        public static string GetValueFromBririvanIni(string sSection, string sKey, string sDefault)
        {
            string sPath = GetBririvanIniPath();
            StringBuilder szRetVal = new StringBuilder(255);

            if (!String.IsNullOrEmpty(sPath)) { GetPrivateProfileString(sSection, sKey, sDefault, szRetVal, 255, sPath); } else { szRetVal.Append(sDefault); }
            return szRetVal.ToString();
        }

        
        /// <summary>
        /// An empty or missing value gives an empty string. Any other value goes through
        /// Blowfish.Decrypt, the filler-character format, so it must have been written by Encrypt
        /// with the same key.
        /// </summary>
        public static string GetAndDecryptValueSNIni(string sSection, string sKey, string sDefault)
        {
            string returnString = "";
            string s = GetValueFromSNIni(sSection, sKey, sDefault);

            if (!String.IsNullOrEmpty(s))
            {
                Blowfish bf = new Blowfish("<SN_INI_BLOWFISH_KEY>");
                returnString = bf.Decrypt(s);
            }

            return returnString;
        }

        public static string GetValueFromSNIni(string sSection, string sKey, string sDefault)
        {
            string sPath = GetSNIniPath();
            StringBuilder szRetVal = new StringBuilder(255);

            // Unlike the Bririvan.ini reader, a missing sn.ini gives an empty string, not the
            // default.
            if (!String.IsNullOrEmpty(sPath)) { GetPrivateProfileString(sSection, sKey, sDefault, szRetVal, 255, sPath); }
            return szRetVal.ToString();
        }
    }
}
