/*
 * Keeps the in-memory package model in step with online product data.
 * InitializeWrapperInputVersionless downloads the packages XML and parses it into a new
 * WrapperInputVersionless held in VersionlessSettings. UpdateWrapperSettings and
 * UpdateRTMDownloadUrls download the product configuration XML, deserialize it and walk
 * WrapperInputVersionless.Packages through the Find helpers. They write download links, patch
 * entries, revision numbers and the static volume counters in VersionlessSettings. Each download
 * lands in a temp file named with a new GUID, which is deleted once processing completes. Regex
 * helpers turn build numbers such as "20112.2045" into volume strings or integers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;

using Infragistics.VSExtension.Properties;
using Infragistics.Wrapper.Core.InfoObjects.PackageObjects;
using Infragistics.Wrapper.Core.InfoObjects.WrapperObjects;
using Infragistics.Wrapper.Core.Logging;
using Infragistics.Wrapper.Interface;
using Infragistics.Wrapper.Interface.Utilities;
using Infragistics.Wrapper.Interface.Utilities.Model;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.Win32;


namespace Infragistics.Wrapper.Interface.Utilities
{
    public static class VersionlessUpdatesUtility
    {
        /// <summary>
        /// Adds patch entries to installed files when the configuration lists a newer hotfix, and
        /// fills in missing download links. A failed download is logged and rethrown, whereas
        /// UpdateRTMDownloadUrls logs it and returns.
        /// </summary>
        public static void UpdateWrapperSettings()
        {
            string autoUpdatesXmlUrl = Settings.Default.AutoUpdatesXmlUrl;
            // A new GUID on each call keeps repeated or overlapping runs from writing to the same
            // temp file.
            string tempLocalConfigurationFile = Path.Combine(Path.GetTempPath(), "ProductConfiguration" + Guid.NewGuid().ToString() + ".xml");
            try
            {
                IgWebClient downloader = new IgWebClient();
                downloader.DownloadFile(autoUpdatesXmlUrl, tempLocalConfigurationFile);
            }
            catch (Exception ex)
            {
                MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Error, "IWI_Download_Product_Configuration_Error_Message");
                MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Error, ex.ToString());
                throw ex;
            }

            List<IgFile> patchList = new List<IgFile>();

            ProductConfiguration productConfig = DeSerialize<ProductConfiguration>(tempLocalConfigurationFile);
            foreach (ProductReleaseFamily family in productConfig.ProductReleaseFamilies)
            {
                // A product set is matched by the family's product code followed by its version
                // code; families with no matching set are skipped.
                IgProductSet productSet = FindProductSetByProductPrefix((family.ProductCode.ToString() + family.VersionCode.ToString()));
                if (productSet != null)
                {
                    foreach (IgFile iFile in productSet.Files)
                    {
                        // Only installed files whose ProductSetName equals this set's name are
                        // considered.
                        if (iFile.IsInstalled && productSet.Name == iFile.ProductSetName)
                        {
                            foreach (ProductResource resource in family.ProductResources)
                            {
                                if (resource.ResourceType == (int)ProductResourceTypes.HotFix)
                                {
                                    // && binds tighter than ||, so a resource matches in one of
                                    // two ways. Either runtime type, technology and installer type
                                    // (compared case-insensitively) all agree, or the file's type
                                    // is Controls or Tools and its build number starts with
                                    // "2011", whatever the other fields hold.
                                    if ((iFile.RuntimeType == resource.RuntimeType &&
                                        iFile.Technology == resource.Technology &&
                                        iFile.ServiceReleaseInstallerType.Equals(resource.InstallerType, StringComparison.InvariantCultureIgnoreCase) ||
                                      /* Special case for NetAdvantage for Windows Forms or Toolbox for Windows Forms - Those produts do not have Technolgy and RuntimeType definitioned in ProductConfiguration */
                                    (iFile.Type == "Controls" || iFile.Type == "Tools") && iFile.BuildNumber.StartsWith("2011")))
                                    {
                                        // Appending a dot makes Split return at least two parts,
                                        // so index 1 is always valid. "20112" becomes
                                        // ["20112",""], giving major 20112 and minor 0, because
                                        // TryParse leaves 0 on failure; "20112.2045" gives 20112
                                        // and 2045.
                                        string[] resourceBuildVersion = (resource.BuildNumber + ".").Split('.');
                                        int resourceBuildVersionMajor = 0;
                                        int.TryParse(resourceBuildVersion[0], out resourceBuildVersionMajor);
                                        int resourceBuildVersionMinor = 0;
                                        int.TryParse(resourceBuildVersion[1], out resourceBuildVersionMinor);
                                        // A file with no patch compares as version 0.0, and the
                                        // test below also creates a patch for it directly.
                                        string[] iFileBuildVersion = new string[] { "0", "0" };
                                        if (iFile.Patch != null)
                                        {
                                            iFileBuildVersion = (iFile.Patch.BuildNumber + ".").Split('.');
                                        }

                                        int iFileBuildVersionMajor = 0;
                                        int.TryParse(iFileBuildVersion[0], out iFileBuildVersionMajor);
                                        int iFileBuildVersionMinor = 0;
                                        int.TryParse(iFileBuildVersion[1], out iFileBuildVersionMinor);

                                        // Major and minor parts are tested separately, so either
                                        // one being lower creates a patch. An existing 20112.2040
                                        // against a resource 20112.2045 creates one; an existing
                                        // 20112.2050 does not.
                                        if (iFile.Patch == null || iFileBuildVersionMajor < resourceBuildVersionMajor || iFileBuildVersionMinor < resourceBuildVersionMinor)
                                        {
                                            IgFile patch = new IgFile(iFile.ProductSetName, iFile.ProductSetDisplayName, iFile.ProductSetType);
                                            patch.Type = "Patch";
                                            patch.IsPatchable = false;
                                            patch.IsDisplayed = true;
                                            patch.Source = "";
                                            patch.Name = Path.GetFileName(resource.URLPathForResource);
                                            patch.DisplayName = iFile.DisplayName + " " + SR.GetString("IWI_Update");
                                            patch.DownloadLinkAddress = resource.URLPathForResource;
                                            patch.ParentGUID = iFile.GUID;
                                            patch.PatchFamily = iFile.PatchFamily;
                                            patch.UpdateRevisionNumber = resourceBuildVersionMinor;
                                            patch.BuildNumber = resource.BuildNumber;
                                            // Because the patch is assigned here, later hotfix
                                            // resources in the same family are compared against
                                            // this new patch rather than the earlier one.
                                            iFile.Patch = patch;
                                            patchList.Add(patch);
                                        }
                                    }
                                }

                                // Runs for every resource, whatever its type, so an installed file
                                // with no link takes the URL of the first resource listed in the
                                // family.
                                if (string.IsNullOrEmpty(iFile.DownloadLinkAddress)) {
                                    iFile.DownloadLinkAddress = resource.URLPathForResource;
                                }
                            }
                        }
                    }
                }
            }

            if (File.Exists(tempLocalConfigurationFile))
                File.Delete(tempLocalConfigurationFile);
        }

        /// <summary>
        /// Refreshes download links, online revision numbers and the volume counters in
        /// VersionlessSettings from the product configuration. Every exception, including a failed
        /// download, is logged and swallowed, so the caller never sees an error.
        /// </summary>
        public static void UpdateRTMDownloadUrls()
        {
            try
            {
                string autoUpdatesXmlUrl = Settings.Default.AutoUpdatesXmlUrl;
                string tempLocalConfigurationFile = Path.Combine(Path.GetTempPath(), "ProductConfiguration" + Guid.NewGuid().ToString() + ".xml");
                try
                {
                    IgWebClient downloader = new IgWebClient();
                    downloader.DownloadFile(autoUpdatesXmlUrl, tempLocalConfigurationFile);
                }
                catch (Exception ex)
                {
                    MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Error, "IWI_Download_Product_Configuration_Error_Message");
                    MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Error, ex.ToString());
                    return;
                }

                ProductConfiguration productConfig = DeSerialize<ProductConfiguration>(tempLocalConfigurationFile);

                foreach (IgPackage package in WrapperInputVersionless.Packages)
                {
                    // The package's first accepted prefix supplies defaults when the package
                    // leaves these fields blank: the first two characters become the product code
                    // and the rest the version, so "AB123" yields "AB" and "123".
                    string prefix = package.AcceptedProductPrefixes[0];
                    string productCode = string.IsNullOrWhiteSpace(package.ProductCode) ? prefix.Substring(0, 2) : package.ProductCode;
                    string productVersion = string.IsNullOrWhiteSpace(package.ProductVersion) ? prefix.Substring(2) : package.ProductVersion;

                    foreach (ProductReleaseFamily family in productConfig.ProductReleaseFamilies)
                    {
                        if (family.ProductCode.Equals(productCode))
                        {
                            // Families of this product whose version code equals the package's
                            // version or sorts after it raise latestVolumeAvailableOnline to the
                            // largest major build part among their resources, for example 20121
                            // from "20121.1005".
                            if (family.VersionCode.Equals(productVersion) || family.VersionCode.CompareTo(productVersion) > 0)
                            {
                                foreach (ProductResource resoure in family.ProductResources)
                                {
                                    string[] resourceBuildVersion = (resoure.BuildNumber + ".").Split('.');
                                    int resourceBuildVersionMajor = 0;
                                    int.TryParse(resourceBuildVersion[0], out resourceBuildVersionMajor);
                                    int resourceBuildVersionMinor = 0;
                                    int.TryParse(resourceBuildVersion[1], out resourceBuildVersionMinor);

                                    if (resourceBuildVersionMajor > VersionlessSettings.latestVolumeAvailableOnline)
                                    {
                                        VersionlessSettings.latestVolumeAvailableOnline = resourceBuildVersionMajor;
                                    }
                                }
                            }
                        }

                        // This lookup sits inside the package loop but depends only on the family.
                        // Each matching product set is therefore visited once per package, and the
                        // last matching resource decides the online revision and the build number
                        // of installed files.
                        IgProductSet productSet = FindProductSetByProductPrefix(family.ProductCode + family.VersionCode);
                        if (productSet != null)
                        {
                            foreach (IgFile file in productSet.Files)
                            {
                                // Only MSI-deployed files are updated, and only from resources
                                // whose installer type equals the file's.
                                if (file.FileDeploymentType == IgFileDeploymentType.MSI)
                                {
                                    foreach (ProductResource resource in family.ProductResources)
                                    {
                                        if (resource.InstallerType == file.InstallerType)
                                        {
                                            if (string.IsNullOrEmpty(file.DownloadLinkAddress))
                                            {
                                                file.DownloadLinkAddress = resource.URLPathForResource;
                                            }

                                            try
                                            {
                                                // Takes the part after the first dot as the online
                                                // revision, so "20112.2045" gives 2045. A build
                                                // number with no dot or a non-numeric revision
                                                // throws, and the catch below records 0.
                                                file.LatestRevisionNumberFoundOnline = int.Parse(resource.BuildNumber.Split('.')[1]);
                                                // An online revision newer than the local one copies
                                                // the revision and the resource's build number onto
                                                // the file, marking it as updatable.
                                                if (file.LatestRevisionNumberFoundOnline > file.LatestRevisionNumberFoundLocally)
                                                {
                                                    file.UpdateRevisionNumber = file.LatestRevisionNumberFoundOnline;
                                                    file.BuildNumber = resource.BuildNumber;
                                                }

                                                if (file.IsInstalled)
                                                {
                                                    file.BuildNumber = resource.BuildNumber; // this may be useful in helping to determine what service releases are installed
                                                    // The installed volume is the year and volume digits
                                                    // as one integer, so "20112.2045" gives 20112, and
                                                    // latestVolumeInstalledLocally keeps the largest
                                                    // seen; unrecognised build numbers yield 0.
                                                    int iFileBuildVersionNumber = VersionlessUpdatesUtility.GetVolumeFromBuildNumberInt(file.BuildNumber);
                                                    if (VersionlessSettings.latestVolumeInstalledLocally < iFileBuildVersionNumber)
                                                    {
                                                        VersionlessSettings.latestVolumeInstalledLocally = iFileBuildVersionNumber;
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Verbose, "There was an issue parsing the online build number for file: " + file.Name);
                                                MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Verbose, ex.Message);
                                                MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Verbose, ex.StackTrace);
                                                file.LatestRevisionNumberFoundOnline = 0;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (File.Exists(tempLocalConfigurationFile))
                    File.Delete(tempLocalConfigurationFile);
            }
            catch (Exception ex)
            {
                MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Verbose, ex.ToString());
            }
        }

        /// <summary>
        /// Builds a new package model from the packages XML. The previous WrapperInputInitializer
        /// is replaced before the download starts. If the download fails, the setting holds a new
        /// instance that has loaded no document, and the logged exception is rethrown.
        /// </summary>
        public static void InitializeWrapperInputVersionless()
        {
            string packagesXmlUrl = Settings.Default.PackagesXmlUrl;

            string tempPackagesConfigurationFile = Path.Combine(Path.GetTempPath(), "Packages_" + Guid.NewGuid().ToString() + ".xml");
            VersionlessSettings.WrapperInputInitializer = new WrapperInputVersionless();
            try
            {
                var downloader = new IgWebClient();
                downloader.DownloadFile(packagesXmlUrl, tempPackagesConfigurationFile);
            }
            catch (Exception ex)
            {
                MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Error, "IWI_Download_Product_Configuration_Error_Message");
                MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Error, ex.ToString());
                throw ex;
            }
            // The using block closes the file before the deletion below, so no open handle blocks
            // the delete.
            using (FileStream fsSource = new FileStream(tempPackagesConfigurationFile, FileMode.Open))
            {
                VersionlessSettings.WrapperInputInitializer.LoadDocument(fsSource);
                VersionlessSettings.WrapperInputInitializer.Parse();
            }

            if (File.Exists(tempPackagesConfigurationFile))
                File.Delete(tempPackagesConfigurationFile);
        }

        /// <summary>
        /// Searches every package's product sets in order and returns the first whose name matches
        /// exactly, case-sensitively; null means none matched.
        /// </summary>
        internal static IgProductSet FindProductSetByName(string name)
        {
            foreach (IgPackage package in WrapperInputVersionless.Packages)
            {
                foreach (IgProductSet productSet in package.ProductSets)
                    if (productSet.Name == name)
                        return productSet;
            }
            return null;
        }

        /// <summary>
        /// Same search keyed on ProductPrefix, which both update methods build from a family's
        /// product code and version code.
        /// </summary>
        internal static IgProductSet FindProductSetByProductPrefix(string productPrefix)
        {
            foreach (IgPackage package in WrapperInputVersionless.Packages)
            {
                foreach (IgProductSet productSet in package.ProductSets)
                    if (productSet.ProductPrefix == productPrefix)
                        return productSet;
            }
            return null;
        }

        /// <summary>
        /// Returns the first file whose GUID equals productCode and whose PatchFamily matches,
        /// searching packages, sets and files in order; returns null when none does.
        /// </summary>
        internal static IgFile FindIgFile(string productCode, string patchFamily)
        {
            foreach (IgPackage package in WrapperInputVersionless.Packages)
            {
                foreach (IgProductSet productSet in package.ProductSets)
                {
                    foreach (IgFile iFile in productSet.Files)
                    {
                        if (iFile.GUID == productCode && (iFile.PatchFamily == patchFamily))
                            return iFile;
                    }
                }
            }
            return null;
        }

        public static string GetBuildVersionByGuid(string productCode)
        {
            if (productCode != null)
            {
                // Reads the VersionNumber value under
                // HKEY_CLASSES_ROOT\Infragistics\Installer\<productCode>. String.Concat turns a
                // missing value into an empty string; a null code or an absent key also yields an
                // empty string.
                var key = Registry.ClassesRoot.OpenSubKey(@"Infragistics\Installer\" + productCode);
                if (key != null)
                    return String.Concat(key.GetValue("VersionNumber"));
            }

            return "";
        }

        /// <summary>
        /// Requires exactly four year digits, one volume digit, a dot and a revision, so
        /// "20112.2045" becomes "2011 Vol. 2". Anything else, such as "2011.2", returns an empty
        /// string, and a null argument makes the regex throw.
        /// </summary>
        public static string GetVolumeFromBuildNumber(string buildNumber)
        {
            // IgnorePatternWhitespace lets the pattern span several lines; its spaces and line
            // breaks are not matched.
            Regex r = new Regex(@"
                        ^(?<Year>\d\d\d\d)
                        (?<Volume>\d)
                        \.
                        (?<Revision>\d+)$", RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase);

            if (r.IsMatch(buildNumber))
            {
                return r.Match(buildNumber).Result("${Year} Vol. ${Volume}");
            }

            return "";
        }

        /// <summary>
        /// Splits the year into two two-digit groups and keeps only the second, so "20112.2045"
        /// becomes "11.2"; input that doesn't match gives an empty string.
        /// </summary>
        public static string GetShortVolumeFromBuildNumber(string buildNumber)
        {
            Regex r = new Regex(@"
                        ^(?<YearMilleniumCenturies>\d\d)
                        (?<Year>\d\d)
                        (?<Volume>\d)
                        \.
                        (?<Revision>\d+)$", RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase);


            if (r.IsMatch(buildNumber))
            {
                return r.Match(buildNumber).Result("${Year}.${Volume}");
            }

            return "";
        }

        public static int GetVolumeFromBuildNumberInt(string buildNumber)
        {
            // captures Year + Volume
            Regex r = new Regex(@"
                        ^(?<Year>\d\d\d\d)
                        (?<Volume>\d)
                        \.
                        (?<Revision>\d+)$", RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase);


            if (r.IsMatch(buildNumber))
            {
                // Joins the year and volume digits into one integer, so "20112.2045" gives 20112;
                // input that doesn't match returns 0.
                return int.Parse(r.Match(buildNumber).Result("${Year}${Volume}"));
            }

            return 0;
        }

        /// <summary>
        /// Helper method to convert 20101 to 2010 Vol. 1
        /// </summary>
        public static string FromVolumeIntToVolume(int volumeNumber) // 20101
        {
            Regex r = new Regex(@"
                        ^(?<Year>\d\d\d\d)
                        (?<Volume>\d)$", RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase);
            string toConvert = volumeNumber.ToString();

            // Only five-digit numbers match, so 2010 or 201010 return an empty string.
            if (r.IsMatch(toConvert))
            {
                return r.Match(toConvert).Result("${Year} Vol. ${Volume}");
            }

            return "";
        }

        /// <summary>
        /// Same as FromVolumeIntToVolume but using '.' instead of ' Vol. '
        /// </summary>
        internal static string FromVolumeIntToVolumeNoText(int volumeNumber) // 20101
        {
            Regex r = new Regex(@"
                        ^(?<Year>\d\d\d\d)
                        (?<Volume>\d)$", RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase);
            string toConvert = volumeNumber.ToString();

            if (r.IsMatch(toConvert))
            {
                // 20101 becomes "2010.1"; numbers with any other digit count return an empty
                // string.
                return r.Match(toConvert).Result("${Year}.${Volume}");
            }

            return "";
        }

        /// <summary>
        /// Joins the three captured parts with dots, so "20112.2045" becomes "2011.2.2045"; other
        /// input gives an empty string.
        /// </summary>
        internal static string GetFullVersionFromBuildNumber(string buildNumber)
        {
            Regex r = new Regex(@"
                        ^(?<Year>\d\d\d\d)
                        (?<Volume>\d)
                        \.
                        (?<Revision>\d+)$", RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase);

            if (r.IsMatch(buildNumber))
            {
                return r.Match(buildNumber).Result("${Year}.${Volume}.${Revision}");
            }

            return "";
        }

        /// <summary>
        /// Same capture as GetVolumeFromBuildNumber but with a dot separator, so "20112.2045"
        /// becomes "2011.2".
        /// </summary>
        internal static string GetVolumeFromBuildNumberNoText(string buildNumber)
        {
            // captures Year + Volume
            Regex r = new Regex(@"
                        ^(?<Year>\d\d\d\d)
                        (?<Volume>\d)
                        \.
                        (?<Revision>\d+)$", RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase);


            if (r.IsMatch(buildNumber))
            {
                return r.Match(buildNumber).Result("${Year}.${Volume}");
            }

            return "";
        }

        /// <summary>
        /// Picks the largest key in string order. On an empty dictionary it returns
        /// default(KeyValuePair), whose key and value are null.
        /// </summary>
        internal static KeyValuePair<string, string> GetLatestPlatformInstaller(IDictionary<string, string> platformInstallers)
        {
            // Keys compare as strings, so "9" sorts above "10" because '9' comes after '1'.
            return platformInstallers.OrderByDescending(pi => pi.Key).FirstOrDefault();
        }

        // Serialize an object into an XML document
        public static XmlDocument Serialize<T>(T sourceObject)
        {
            // Serializes into a memory stream, then loads that stream into a new XmlDocument.
            XmlSerializer serializer = new XmlSerializer(typeof(T));

            Stream serializationStream = new MemoryStream();
            XmlWriter writer = XmlWriter.Create(serializationStream);

            serializer.Serialize(writer, sourceObject);
            // Closing the writer pushes the pending XML into the stream; otherwise the document
            // could load incomplete output.
            writer.Close();

            XmlDocument document = new XmlDocument();

            serializationStream.Flush();
            // Rewinds the stream so Load reads from the start, not from the end where the writer
            // stopped.
            serializationStream.Position = 0;
            document.Load(serializationStream);

            return document;
        }

        // Create an object from a specified XML file
        public static T DeSerialize<T>(string sourceFile)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));

            T resultObject = default(T);
            XmlReaderSettings settings = new XmlReaderSettings();
            // With DTD processing ignored and no resolver, no DTD or external entity is fetched
            // while the file is read.
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(sourceFile, settings))
            {
                // CanDeserialize checks that the root element fits T. If it doesn't, the method
                // returns default(T), which is null for class types, instead of throwing, so
                // callers such as UpdateWrapperSettings receive null.
                if (serializer.CanDeserialize(reader))
                    resultObject = (T)serializer.Deserialize(reader);
            }
            return resultObject;
        }

        // Create an object from a specified file stream
        public static T DeSerialize<T>(Stream xmlStream)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));

            T resultObject = default(T);

            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            // The reader keeps the default CloseInput setting, so disposing it leaves xmlStream
            // open for the caller to close.
            using (XmlReader reader = XmlReader.Create(xmlStream, settings))
            {
                if (serializer.CanDeserialize(reader))
                    resultObject = (T)serializer.Deserialize(reader);
            }

            return resultObject;
        }

        /// <summary>
        /// Only HotFix is used in this file: it is cast to int and compared with ResourceType, so
        /// the explicit numbers, not the names, decide a match.
        /// </summary>
        public enum ProductResourceTypes
        {
            Trial = 1,
            Beta = 2,
            ReleaseCandidate = 3,
            Full = 4,
            SourceCode = 5,
            MarketingMaterial = 6,
            HotFix = 7,
            Other = 8,
            Help = 9,
            SDK = 10,
            Symbols = 11                    
        }
    }
}
