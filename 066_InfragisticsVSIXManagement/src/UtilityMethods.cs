using System;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using System.Net;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Xml;

namespace Infragistics.VSIX.Management
{
    /// <summary>
    /// Keeps some often-used utility methods for managing VSIXes. 
    /// </summary>
    public class UtilityMethods
    {
        /// <summary>
        /// Loads an IgVsixFileCollection from local source.
        /// </summary>
        /// <returns>The collection.</returns>
        /// <param name="sourceFile">Source file.</param>
        public static IgVsixFileCollection LoadCollection(string sourceFile)
        {
            // Version is passed as an extra known type for the serializer, even though the Version
            // property itself is ignored in XML.
            XmlSerializer ser = new XmlSerializer(typeof(IgVsixFileCollection), new Type[]{typeof(Version)});

            IgVsixFileCollection toRet = new IgVsixFileCollection();

            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs are ignored and no resolver is set, so the catalog cannot pull in external
            // entities or files while it is read.
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(sourceFile, settings))
            {
                // If the root element is not IgVsixFileCollection, an empty collection is returned
                // instead of an error. Malformed XML or bad field values still throw.
                if (ser.CanDeserialize(reader))
                {
                    toRet = (IgVsixFileCollection)ser.Deserialize(reader);
                }
            }

            return toRet;
        }

        /// <summary>
        /// Downloads one file from a URL to a local temp path. Returns the path downloaded to.
        /// </summary>
        /// <returns>The information collection file.</returns>
        /// <param name="sourceUrl">Source URL.</param>
        public static string DownloadCollectionFile(Uri sourceUrl)
        {
            IgVsixFileCollection toRet = new IgVsixFileCollection();
            try
            {
                WebClient client = new WebClient();
                // Every download goes to the same folder under the user's temp path, so a file
                // with the same name overwrites the previous copy.
                string tempDownloadPath = Path.Combine(Path.GetTempPath(), "IG", "VSIX Config");
                // The local name is the last segment of the URL path; a URL ending in "/" gives an
                // empty name.
                string fileName = Path.GetFileName(sourceUrl.LocalPath);

                string downloadPath = Path.Combine(tempDownloadPath, fileName);
                if (!Directory.Exists(tempDownloadPath))
                {
                    Directory.CreateDirectory(tempDownloadPath);
                }
                client.DownloadFile(sourceUrl, downloadPath);

                // downloadPath is already rooted, so Path.Combine returns it unchanged.
                return Path.Combine(tempDownloadPath, downloadPath);
            }
            catch (Exception)
            {
                // there are so many possible errors here
                // at the end of the day, the user will be notified the update wasn't performed 
            }

            // An empty string means the download failed. Callers must check for it before loading.
            return string.Empty;
        }

        /// <summary>
        /// Indicates whether it's the specified VSIX package is installed.
        /// </summary>
        /// <returns><c>true</c> if this instance is installed the specified id; otherwise, <c>false</c>.</returns>
        /// <param name="id">The GUID of the VSIX package to check.</param>
        public static bool IsVsixInstalled(string id)
        {
            // Braces are removed so "{abc}" and "abc" match the same registry entries. A null id
            // throws here, before the try block.
            id = id.Replace("{", String.Empty);
            id = id.Replace("}", String.Empty);
            
            var vsPath = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\VisualStudio");
            if (vsPath != null)
            {
                string[] versions = vsPath.GetSubKeyNames();
                foreach (string v in versions)
                {
                    // is this a path for ANY supported VS version?
                    if (Regex.IsMatch(v, @"^\d+\.\d+$"))
                    {
                        RegistryKey pathForVSIXInstalledVersion = null;
                        RegistryKey pathForVSIXesMarkedForDeletion = null;
                        try
                        {
                            pathForVSIXInstalledVersion = Registry.CurrentUser.OpenSubKey(String.Format(@"Software\Microsoft\VisualStudio\{0}\ExtensionManager\ExtensionTypes", v));
                            if (pathForVSIXInstalledVersion != null)
                            {
                                // Entries are value names, not subkeys, and the id is matched as a
                                // substring with case ignored.
                                string[] subKeyNames = pathForVSIXInstalledVersion.GetValueNames();

                                // iterate over each subkey within the path - each one is a VSIX package name.
                                foreach (var vsixPackage in subKeyNames)
                                {
                                    // The first matching entry decides the result, even if another
                                    // VS version also lists the id.
                                    if (vsixPackage.IndexOf(id, StringComparison.InvariantCultureIgnoreCase) > -1)
                                    {
                                        // is it marked for deletion?
                                        pathForVSIXesMarkedForDeletion = Registry.CurrentUser.OpenSubKey(String.Format(@"Software\Microsoft\VisualStudio\{0}\ExtensionManager\PendingDeletions", v));
                                        if (pathForVSIXesMarkedForDeletion != null)
                                        {
                                            foreach (var page in pathForVSIXesMarkedForDeletion.GetValueNames())
                                            {
                                                // yes it is marked for deletion
                                                if (page.Equals(vsixPackage, StringComparison.InvariantCultureIgnoreCase))
                                                {
                                                    // The extension is registered but queued for
                                                    // removal, so it counts as not installed.
                                                    return false;
                                                }
                                            }
                                        }

                                        return true;
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // ignore 
                        }
                        finally
                        {
                            if (pathForVSIXInstalledVersion != null)
                            {
                                pathForVSIXInstalledVersion.Close();
                            }
                            if (pathForVSIXesMarkedForDeletion != null)
                            {
                                pathForVSIXesMarkedForDeletion.Close();
                            }
                        }
                    }
                }
                // Reached only when nothing is found; the early returns above leave this key open.
                vsPath.Close();
            }

            return false;
        }

        /// <summary>
        /// Gets the version number of the VSIX package installed.
        /// </summary>
        /// <returns>The installed VSIX version number.</returns>
        /// <param name="id">The GUID of the VSIX package to check.</param>
        public static string GetInstalledVSIXVersionNumber(string id)
        {
            id = id.Replace("{", String.Empty);
            id = id.Replace("}", String.Empty);

            var vsPath = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\VisualStudio");
            if (vsPath != null)
            {
                string[] versions = vsPath.GetSubKeyNames();
                foreach (string v in versions)
                {
                    // is this a path for ANY supported VS version?
                    if (Regex.IsMatch(v, @"\d+\.\d+"))
                    {
                        RegistryKey pathForVSIXInstalledVersion = null;
                        RegistryKey pathForVSIXesMarkedForDeletion = null;
                        try
                        {
                            pathForVSIXInstalledVersion = Registry.CurrentUser.OpenSubKey(String.Format(@"Software\Microsoft\VisualStudio\{0}\ExtensionManager\ExtensionTypes", v));
                            if (pathForVSIXInstalledVersion != null)
                            {
                                string[] subKeyNames = pathForVSIXInstalledVersion.GetValueNames();

                                // iterate over each subkey within the path - each one is a VSIX package name.
                                foreach (var vsixPackage in subKeyNames)
                                {
                                    if (vsixPackage.IndexOf(id, StringComparison.InvariantCultureIgnoreCase) > -1)
                                    {
                                        // Assumes the value name holds the id and then the
                                        // version, separated by a comma, e.g. "id,1.2.0" gives
                                        // "1.2.0". A name with no comma throws here, and the catch
                                        // below skips that VS version.
                                        var innerPieces = vsixPackage.Split(',');
                                        var version = innerPieces[1];

                                        // is it marked for deletion?
                                        pathForVSIXesMarkedForDeletion = Registry.CurrentUser.OpenSubKey(String.Format(@"Software\Microsoft\VisualStudio\{0}\ExtensionManager\PendingDeletions", v));
                                        if (pathForVSIXesMarkedForDeletion != null)
                                        {
                                            foreach (var page in pathForVSIXesMarkedForDeletion.GetValueNames())
                                            {
                                                // yes it is marked for deletion
                                                if (page.Equals(vsixPackage, StringComparison.InvariantCultureIgnoreCase))
                                                {
                                                    // A package pending deletion reports an empty
                                                    // version, the same as one not installed.
                                                    return string.Empty;
                                                }
                                            }
                                        }

                                        return version;
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // ignore 
                        }
                        finally
                        {
                            if (pathForVSIXInstalledVersion != null)
                            {
                                pathForVSIXInstalledVersion.Close();
                            }
                            if (pathForVSIXesMarkedForDeletion != null)
                            {
                                pathForVSIXesMarkedForDeletion.Close();
                            }
                        }
                    }
                }
            }

            // An empty string means not installed or scheduled for removal.
            return string.Empty;
        }

        // Finds the path of the VSIX installer program for the most recently installed version of VS.
        /// <summary>
        /// Uses the registry to find the VSIX installer EXE for the most recent version of VS installed on the machine.
        /// </summary>
        /// <returns>The full path of the VSIX installer, or an empty string.</returns>
        public static string FindMostRecentVSIXversionInstalled()
        {
            var vsPath = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\VisualStudio");

            if (vsPath != null)
            {
                var subkeys = vsPath.GetSubKeyNames();
                // Subkeys are scanned from last to first, relying on registry name order to put
                // newer versions last. That order is by string, so "9.0" sorts after "12.0".
                for (int i = subkeys.Length - 1; i >= 0; i--)
                {
                    var v = subkeys[i];
                    if (Regex.IsMatch(v, @"\d+\.\d+"))
                    {
                        string filePath = string.Empty;
                        // The version key name from the current user's hive is looked up in the
                        // machine hive, where the install directory lives.
                        filePath = VSIXVersionInstalledPath(v);
                        if (!string.IsNullOrWhiteSpace(filePath))
                        {
                            return filePath;
                        }
                    }
                }
                vsPath.Close();
            }

            return string.Empty;
        }

        // finds the full path and filename of the installer EXE that lives for the VS version with the number passed in.
        internal static string VSIXVersionInstalledPath(string vsVersionNumber)
        {
            var vsPath = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\VisualStudio\" + vsVersionNumber);

            if (vsPath != null)
            {
                // A missing InstallDir value defaults to an empty string, so no null check is
                // needed before ToString.
                string str = vsPath.GetValue("InstallDir", string.Empty).ToString();
                vsPath.Close();
                if (!string.IsNullOrWhiteSpace(str))
                {
                    string fullPath = Path.Combine(str, "VSIXInstaller.exe");
                    // Returned only if the file actually exists, so an uninstalled VS that left
                    // registry keys behind is skipped.
                    if (File.Exists(fullPath))
                    {
                        return fullPath;
                    }
                }
            }

            return string.Empty;
        }
    }
}
