using System;

using Infragistics.VSIX.Management;

using Infragistics.Wrapper.Core.Utilties;
using Infragistics.Wrapper.Core.Logging;
using Infragistics.Wrapper.Interface.Utilities;

using Microsoft.Win32;
using System.Xml;
using Infragistics.Wrapper.Interface;

namespace Infragistics.Wrapper.Core.InfoObjects.PackageObjects
{
    /// <summary>
    /// Represents a single MSI installation within a package.
    /// </summary>
    public class IgFile : IComparable<IgFile>
    {
        #region private keys

        /// <summary>
        /// These six keys are never opened or read in this class; the registry lookups below open
        /// and close their own keys.
        /// </summary>
        private RegistryKey WinClientFormsRegistryKey;
        private RegistryKey WinClientWPFRegistryKey;
        private RegistryKey WebClientRegistryKey;
        private RegistryKey SelectRegistryKey;
        private RegistryKey NetRegistryKey2x;
        private RegistryKey NetRegistryKey3x;

        private string productKey = string.Empty;

        private bool isSelected;

        #endregion // private keys

        #region constructors

        /// <summary>
        /// Creates an instance of an IgFile
        /// </summary>
        public IgFile(string productSetName, string productSetDisplayName, string productSetType)
        {
            this.ProductSetName = productSetName;
            this.ProductSetDisplayName = productSetDisplayName;
            this.ProductSetType = productSetType;

            this.IsLicensed = false;
            // Goes through the ProductKey setter, so productKey starts as an empty string rather
            // than null.
            this.ProductKey = string.Empty;		// Ensures there are no null values
            this.Version = new Version(0, 0, 0, 0);
            this.LatestVersionFoundLocally = new Version(0, 0, 0, 0);
            this.LatestVersionFoundOnline = new Version(0, 0, 0, 0);
            this.InstallerType = string.Empty;
        }

        #endregion //  constructors

        #region targeted properties

        /// <summary>
        /// The type of the <see cref="IgFile"/>
        /// </summary>
        public string Type { get; set; }       
        
        /// <summary>
        /// Indicates the type of installer - "MSI", "VSTemplates", "UserSamplesAndProjectTemplates", 
        /// "NetTemplates", "AspNetWPF", "ProductDirectories", "Exe"
        /// </summary>
        public string InstallerType { get; set; }

        /// <summary>
        /// Indicates if the patch is a service release
        /// </summary>
        public string ServiceReleaseInstallerType { get; set; }


        /// <summary>
        /// How this file is "deployed" - AYS differentiates between <see cref="IgFileDeploymentType.MSI"/> and <see cref="IgFileDeploymentType.Vsix"/>
        /// </summary>
        public IgFileDeploymentType FileDeploymentType { get; set; }

        /// <summary>
        ///  The name of the file (cannot use Name property... it's not visible).  
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// DisplayName of the file.  This is the human readable 
        /// name that is based off of the id defined in each package's SR.resx.  
        /// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// The patch for this .NET assembly.
        /// </summary>
        public IgFile Patch { get; set; }
        /// <summary>
        /// True indicates that the file will be installed in a directory, 
        /// false indicates file will be installed silently.
        /// </summary>
        public bool IsDisplayed { get; set; }
        /// <summary>
        /// Indicates wether or not the file is MSI embedded.
        /// </summary>
        public bool IsEmbedded { get; set; }

        /// <summary>
        /// Indicates whether the parent .NET RTM is installed and available for patching.
        /// </summary>
        public bool IsParentRtmInstalled
        {
            get
            {
                // Only MSI files have a parent product to look up; any other deployment type
                // reports false.
                if (this.FileDeploymentType == IgFileDeploymentType.MSI)
                {
                    return ProductCodeUtil.IsInstalled(this.ParentGUID);
                }

                return false;
            }
        }

        /// <summary>
        /// The build number for this package.
        /// </summary>
        public string BuildNumber { get; set; }
        /// <summary>
        /// The revision number for the file.
        /// </summary>
        public int RevisionNumber { get; set; }
        /// <summary>
        /// Revision number for the file that AYS discovered from AYSFound.xml (which in turns derives from the AYS_Release XML of a given release).
        /// </summary>
        public int UpdateRevisionNumber { get; set; }

        /// <summary>
        /// The latest revision number found locally on the user's computer.
        /// </summary>
        public int LatestRevisionNumberFoundLocally { get; set; }

        /// <summary>
        /// The latest revision number found on line.
        /// </summary>
        public int LatestRevisionNumberFoundOnline { get; set; }


        public bool DownloadInstallRerelease { get; set; }

        /// <summary>
        /// Indicates whether or not the patch/volume release is a rerelease.
        /// </summary>
        public bool ApplyRerelease { get; set; }

        /// <summary>
        /// The URL to the product release notes text file
        /// </summary>
        public string ReleaseNotesUrl { get; set; }

        /// <summary>
        /// <see cref="ReleaseNotesUrl"/> Description
        /// </summary>
        public string ReleaseNotesUrlDescription { get; set; }

        /// <summary>
        /// The GUID of the file being installed.
        /// </summary>
        public string GUID { get; set; }
        /// <summary>
        /// Keeps track of the build number of the .NET patch and the .NET RTM to install together so we don't download multiple copies of the same .NET RTM.
        /// The way this is used is that if there are two patches that needs to be installed with the same .NET RTM, only one .NET RTM will be downloaded, and the PatchTogetherWith tag ensures that.
        /// </summary>
        public string PatchTogetherWith { get; set; }

        public string ParentGUID { get; set; }

        /// <summary>
        /// The source url of where this file can be downloaded.
        /// </summary>
        public string Source { get; set; }
        
        /// <summary>
        /// If this file is installed.
        /// </summary>
        public bool IsInstalled
        {
            get
            {
                if (this.FileDeploymentType == IgFileDeploymentType.MSI)
                {
                    // A file with a ParentGUID is checked as installed under that parent product;
                    // without one, its own GUID is checked alone.
                    if (!string.IsNullOrEmpty(this.ParentGUID))
                    {
                        return ProductCodeUtil.IsInstalled(this.ParentGUID, this.GUID);
                    }
                    else
                    {
                        return ProductCodeUtil.IsInstalled(this.GUID);
                    }
                }
                else if (this.FileDeploymentType == IgFileDeploymentType.Vsix)
                {
                    // VSIX files are looked up among the installed extensions by GUID instead of
                    // through MSI product codes.
                    return UtilityMethods.IsVsixInstalled(this.GUID);
                }

                // A deployment type that is neither MSI nor Vsix is always reported as not
                // installed.
                return false;
            }
        }
        /// <summary>
        /// Declares wether or not the file to be installed can be patched.
        /// </summary>
        public bool IsPatchable { get; set; }
        /// <summary>
        /// If the file is a patch, it must belong to a family of patches.
        /// Each member in this family will be installed in sequense decided by their IgFile::PatchSequence property.
        /// </summary>
        public string PatchFamily { get; set; }

        /// <summary>
        /// The order in which a patch must be installed in it's PatchFamily.
        /// </summary>
        public string PatchSequence { get; set; }

        /// <summary>
        /// The runtime type.
        /// </summary>
        public int RuntimeType { get; set; }

        /// <summary>
        /// The assembly technology type.
        /// </summary>
        public int Technology { get; set; }

        public bool ApplyLatestVolumeReleaseVersion { get; set; }

        public bool IsLicensed { get; set; }

        public string ProductSetName { get; set; }
        public string ProductSetDisplayName { get; set; }
        public string ProductSetType { get; set; }
        public string DownloadLinkAddress { get; set; }

        /// <summary>
        /// The install condition for this file.
        /// </summary>
        public string InstallCondition { get; set; }
        /// <summary>
        /// Lets us know if file is selected on AYS UI.
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                // Setting IsSelected changes the shared WrapperSettings.SelectedIgFiles list, so
                // even a plain assignment has that side effect.
                isSelected = value;
                if (isSelected)
                {
                    // Selecting twice adds the same file twice, since nothing checks whether it is
                    // already in the list.
                    WrapperSettings.SelectedIgFiles.Add(this);
                    // Sorting uses CompareTo below, so the selected list stays in product-set and
                    // Type order after each add.
                    WrapperSettings.SelectedIgFiles.Sort();
                }
                else
                {
                    // Removal matches by Name, so every selected file sharing this Name is
                    // dropped, not just this instance.
                    WrapperSettings.SelectedIgFiles.RemoveAll(x => x.Name == this.Name);
                }
            }
        }

        /// <summary>
        /// The image name to display on the main UiSetup window.
        /// </summary>
        public string ProductImageName { get; set; }

        public string AdditionalLicenses { get; set; }

        #endregion

        #region Public methods

        public IgProductSet ProductSet { get; set; }

        public string ProductKey
        {
            get { return this.productKey; }
            set
            {
                if (value != null)
                {
                    // Dashes are stripped, so "AB-CD-EF" is stored as "ABCDEF"; a null value
                    // becomes an empty string.
                    this.productKey = value.Replace("-", string.Empty);
                }
                else
                {
                    this.productKey = string.Empty;
                }
            }
        }

        public DateTime ReleaseDate { get; set; }
        /// <summary>
        /// Parses the inputted xml node and stores values in IgFile object.
        /// </summary>
        /// <param name="fileXmlNode">The file node from XML</param>
        public void Parse(XmlNode fileXmlNode)
        {
            // XML comment nodes inside a catalog are skipped and leave every field as the
            // constructor set it.
            if (fileXmlNode.NodeType.ToString() == "Comment")
            {
                return;
            }

            // Name, DisplayName, Type, InstallerType, GUID, Source, Display and Embedded are
            // required; if one is missing, reading .Value throws a NullReferenceException.
            this.Name = fileXmlNode.Attributes["Name"].Value;
            this.DisplayName = SR.GetString(fileXmlNode.Attributes["DisplayName"].Value);
            this.Type = fileXmlNode.Attributes["Type"].Value;
            this.InstallerType = fileXmlNode.Attributes["InstallerType"].Value;
            this.GUID = fileXmlNode.Attributes["GUID"].Value;
            this.Source = fileXmlNode.Attributes["Source"].Value;

            // Only the exact string "True" counts; "true" or "1" give false.
            if (fileXmlNode.Attributes["Display"].Value == "True")
            {
                this.IsDisplayed = true;
            }
            else
            {
                this.IsDisplayed = false;
            }

            if (fileXmlNode.Attributes["Embedded"].Value == "True")
            {
                this.IsEmbedded = true;
            }
            else
            {
                this.IsEmbedded = false;
            }

            if (fileXmlNode.Attributes["Patch"] != null && fileXmlNode.Attributes["Patch"].Value == "True")
            {
                this.IsPatchable = true;
                // A patchable file can carry its patch as a nested File element, which is parsed
                // recursively with the same product set values.
                XmlNode fileNode = fileXmlNode.SelectSingleNode("File");
                if (fileNode != null)
                {
                    // A Patch that already exists is reused and parsed again rather than replaced.
                    if (this.Patch == null)
                    {
                        this.Patch = new IgFile(this.ProductSetName, this.ProductSetDisplayName, this.ProductSetType);
                    }
                    this.Patch.Parse(fileNode);
                }
            }
            else
            {
                this.IsPatchable = false;
            }
            if (fileXmlNode.Attributes["DownloadLinkAddress"] != null)
            {
                this.DownloadLinkAddress = fileXmlNode.Attributes["DownloadLinkAddress"].Value;
            }
            else
            {
                this.DownloadLinkAddress = string.Empty;
            }
            // InstallCondition, ParentGUID, PatchFamily, BuildNumber, PatchTogetherWith and
            // PatchSequence keep their earlier value, null on first parse, when the attribute is
            // absent.
            if (fileXmlNode.Attributes["InstallCondition"] != null)
            {
                this.InstallCondition = fileXmlNode.Attributes["InstallCondition"].Value;
            }
            if (fileXmlNode.Attributes["ParentGUID"] != null)
            {
                this.ParentGUID = fileXmlNode.Attributes["ParentGUID"].Value;
            }
            if (fileXmlNode.Attributes["PatchFamily"] != null)
            {
                this.PatchFamily = fileXmlNode.Attributes["PatchFamily"].Value;
            }

            int temp;
            if (fileXmlNode.Attributes["Technology"] != null)
            {
                // A Technology or RuntimeType value that is not an integer is ignored, so the
                // property stays at its earlier value or 0.
                if (int.TryParse(fileXmlNode.Attributes["Technology"].Value, out temp))
                {
                    this.Technology = temp;
                }
            }
            if (fileXmlNode.Attributes["RuntimeType"] != null)
            {
                if (int.TryParse(fileXmlNode.Attributes["RuntimeType"].Value, out temp))
                {
                    this.RuntimeType = temp;
                }
            }

            if (fileXmlNode.Attributes["ServiceReleaseInstallerType"] != null)
            {
                // A missing or empty ServiceReleaseInstallerType becomes "None", never null or
                // empty.
                this.ServiceReleaseInstallerType = (string.IsNullOrEmpty(fileXmlNode.Attributes["ServiceReleaseInstallerType"].Value)) ?
                                            "None" : fileXmlNode.Attributes["ServiceReleaseInstallerType"].Value;
            }
            else
            {
                this.ServiceReleaseInstallerType = "None";
            }
            if (fileXmlNode.Attributes["ReleaseNotesUrl"] != null)
            {
                this.ReleaseNotesUrl = (string.IsNullOrEmpty(fileXmlNode.Attributes["ReleaseNotesUrl"].Value)) ?
                                            string.Empty : fileXmlNode.Attributes["ReleaseNotesUrl"].Value;
            }
            else
            {
                this.ReleaseNotesUrl = string.Empty;
            }
            if (fileXmlNode.Attributes["ReleaseNotesUrlDescription"] != null)
            {
                this.ReleaseNotesUrlDescription = (string.IsNullOrEmpty(fileXmlNode.Attributes["ReleaseNotesUrlDescription"].Value)) ?
                                            string.Empty : SR.GetString(fileXmlNode.Attributes["ReleaseNotesUrlDescription"].Value);
            }
            else
            {
                this.ReleaseNotesUrlDescription = string.Empty;
            }

            if (fileXmlNode.Attributes["BuildNumber"] != null)
            {
                this.BuildNumber = fileXmlNode.Attributes["BuildNumber"].Value;
            }

            if (fileXmlNode.Attributes["PatchTogetherWith"] != null)
            {
                this.PatchTogetherWith = fileXmlNode.Attributes["PatchTogetherWith"].Value;
            }

            if (fileXmlNode.Attributes["PatchSequence"] != null)
            {
                this.PatchSequence = fileXmlNode.Attributes["PatchSequence"].Value;
            }

            if (fileXmlNode.Attributes["FileDeploymentType"] != null)
            {
                try
                {
                    // An empty value falls back to MSI; an unknown name makes Enum.Parse throw,
                    // which is logged and also falls back to MSI.
                    this.FileDeploymentType = string.IsNullOrEmpty(fileXmlNode.Attributes["FileDeploymentType"].Value) ?
                                            IgFileDeploymentType.MSI : (IgFileDeploymentType)Enum.Parse(typeof(IgFileDeploymentType), fileXmlNode.Attributes["FileDeploymentType"].Value);

                }
                catch (Exception ex)
                {
                    MessageLoggerManager.LogException(DiagnosticLoggingLevel.Verbose, ex, true);

                    this.FileDeploymentType = IgFileDeploymentType.MSI;
                }
            }
            else
            {
                // Older catalogs may not provide the FileDeploymentType attribute so for the moment we force it to be MSI
                this.FileDeploymentType = IgFileDeploymentType.MSI;
            }
            
            this.ProductImageName = fileXmlNode.Attributes["ProductImageName"] != null ?
                fileXmlNode.Attributes["ProductImageName"].Value : string.Empty;
            
            this.AdditionalLicenses = fileXmlNode.Attributes["AdditionalLicenses"] != null ?
                fileXmlNode.Attributes["AdditionalLicenses"].Value : string.Empty;

            // Only "Controls" files read their licence from the registry; every other type is
            // treated as licensed here.
            if (this.Type == "Controls")
            {
                this.CheckIsTrial();
            }
            else
            {
                this.IsLicensed = true;
            }

            // FileDeploymentType must be set above before this call, because it chooses between
            // the VSIX lookup and the registry lookup.
            this.LatestRevisionNumberFoundLocally = this.RevisionNumber = this.GetRevisionNumberFromRegistry();
        }

        /// <summary>
        /// Determine if this product is licensed.
        /// Uses the registry value of "Licensed"
        /// 
        /// Made public because of language selection... need to recheck the licensing 
        /// after downloading XML manifest for other language
        /// </summary>
        public void CheckIsTrial()
        {
            // If the key is missing, IsLicensed keeps its current value, which is false from the
            // constructor on first parse.
            RegistryKey nativeClient3xRegistry = Registry.ClassesRoot.OpenSubKey("Infragistics\\Installer\\" + this.GUID);
            if (nativeClient3xRegistry != null)
            {
                // Only a "Licensed" value whose text is exactly "1" counts as licensed.
                if (nativeClient3xRegistry.GetValue("Licensed") != null && nativeClient3xRegistry.GetValue("Licensed").ToString().Equals("1"))
                {
                    this.IsLicensed = true;
                }
                else
                {
                    this.IsLicensed = false;
                }
                nativeClient3xRegistry.Close();
            }
        }

        #endregion // Public methods

        #region Private methods

        /// <summary>
        /// Returns 0 when nothing is installed or the stored value cannot be parsed; parse failures
        /// are logged, not thrown.
        /// </summary>
        private int GetRevisionNumberFromRegistry()
        {
            int revisionNumber = 0;

            if (this.FileDeploymentType == IgFileDeploymentType.Vsix)
            {
                string versionNumberString = UtilityMethods.GetInstalledVSIXVersionNumber(this.GUID);

                if (!string.IsNullOrEmpty(versionNumberString))
                {
                    try
                    {
                        revisionNumber = Version.Parse(versionNumberString).Revision;
                    }
                    catch (Exception ex)
	                {
                        MessageLoggerManager.LogException(DiagnosticLoggingLevel.Verbose, ex, true);
	                }
                }
            }
            else
            {
                RegistryKey regKey = Registry.ClassesRoot.OpenSubKey("Infragistics\\Installer\\" + this.GUID);
                if (regKey != null)
                {
                    try
                    {
                        // A missing VersionNumber value defaults to "0"; text that is not an
                        // integer throws, is logged, and leaves 0.
                        revisionNumber = int.Parse(regKey.GetValue("VersionNumber", "0").ToString());
                    }
                    catch (Exception ex)
                    {
                        MessageLoggerManager.LogException(DiagnosticLoggingLevel.Verbose, ex, true);
                    }

                    regKey.Close();
                }
            }

            return revisionNumber;
        }

        #endregion // Private Methods

        #region Read-write properties

        public Version Version { get; set; } // product version
        public Version LatestVersionFoundLocally { get; set; }
        public Version LatestVersionFoundOnline { get; set; }

        #endregion // Read-write properties

        /// <summary>
        /// For an installed file, this compares versions and revisions; for one not installed, it
        /// reports an update only when it has a Source and the online revision is higher than the
        /// local one.
        /// </summary>
        public bool IsUpdateFound()
        {
            if (this.IsInstalled == true)
            {
                // VSIX files compare full versions, but VSTemplates installers are left to the
                // revision checks below.
                if (this.FileDeploymentType == IgFileDeploymentType.Vsix && !this.InstallerType.Equals("VSTemplates", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (this.LatestVersionFoundOnline > this.Version || this.LatestVersionFoundLocally > this.Version)
                    {
                        return true;
                    }
                }

                // An installed file also counts as updatable when its nested Patch offers a higher
                // revision than the installed one.
                if (this.Patch != null && this.Patch.UpdateRevisionNumber > this.RevisionNumber)
                {
                    // For example if .Net patch is in Catalog and is installed.
                    return true;
                }

                if (this.UpdateRevisionNumber > this.RevisionNumber)
                {
                    return true;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(this.Source) &&
                        this.LatestRevisionNumberFoundOnline > this.LatestRevisionNumberFoundLocally)
                {
                    // For example if .Net patch is not in Catalog and is not installed but is only in AYSFound.xml.
                    return true;
                }
            }

            return false;
        }

        #region IComparable Implementation

        /// <summary>
        /// This is used to sort control files by their product set order. This is tied to the order in which
        /// an outer <see cref="IgProductSet"/> entry appears in the XML.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(IgFile other)
        {
            // Ensure product are sorted before tools
            if (this.ProductSetType != null &&
                other.ProductSetType != null)
            {
                if (this.ProductSetType.Equals("Product") &&
                    other.ProductSetType.Equals("Tools"))
                {
                    return -1;
                }
                else if (this.ProductSetType.Equals("Tools") &&
                    other.ProductSetType.Equals("Product"))
                {
                    return 1;
                }
            }

            // Different product sets are ordered by ProductSetName. ProductSetName, Type and
            // DisplayName must be non-null, or Equals or CompareTo throws.
            if (this.ProductSetName.Equals(other.ProductSetName))
            {
                if (this.Type.Equals("Controls"))
                {
                    if (other.Type.Equals("Controls"))
                    {
                        return this.DisplayName.CompareTo(other.DisplayName);
                    }
                    else
                    {
                        return -1;
                    }
                }
                else if (this.Type.Equals("Help"))
                {
                    if (other.Type.Equals("Help"))
                    {
                        return this.DisplayName.CompareTo(other.DisplayName);
                    }
                    else if (other.Type.Equals("Controls"))
                    {
                        return 1;
                    }
                    else if (other.Type.Equals("Samples"))
                    {
                        return -1;
                    }
                    else if (other.Type.Equals("Patch"))
                    {
                        return -1;
                    }
                    else if (other.Type.Equals("VSIX"))
                    {
                        return -1;
                    }
                }
                else if (this.Type.Equals("Samples"))
                {
                    if (other.Type.Equals("Samples"))
                    {
                        return this.DisplayName.CompareTo(other.DisplayName);
                    }
                    else if (other.Type.Equals("Controls"))
                    {
                        return 1;
                    }
                    else if (other.Type.Equals("Help"))
                    {
                        return 1;
                    }
                    else if (other.Type.Equals("Patch"))
                    {
                        return -1;
                    }
                    else if (other.Type.Equals("VSIX"))
                    {
                        return -1;
                    }
                }
                else if (this.Type.Equals("Patch"))
                {
                    if (other.Type.Equals("Patch"))
                    {
                        return this.DisplayName.CompareTo(other.DisplayName);
                    }
                    else if (other.Type.Equals("VSIX"))
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
                else if (this.Type.Equals("Tools"))
                {
                    if (other.Type.Equals("Tools"))
                    {
                        return this.DisplayName.CompareTo(other.DisplayName);
                    }
                    else if (other.Type.Equals("Controls"))
                    {
                        return 1;
                    }
                    else if (other.Type.Equals("Help"))
                    {
                        return 1;
                    }
                    else if (other.Type.Equals("Samples"))
                    {
                        return 1;
                    }
                    else if (other.Type.Equals("Patch"))
                    {
                        return -1;
                    }
                    else if (other.Type.Equals("VSIX"))
                    {
                        return -1;
                    }
                }
                else if (this.Type.Equals("VSIX"))
                {
                    if (other.Type.Equals("VSIX"))
                    {
                        return this.DisplayName.CompareTo(other.DisplayName);
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
            else
            {
                return this.ProductSetName.CompareTo(other.ProductSetName);
            }

            // Reached when this Type is not one of the listed names, or when a Help, Samples or
            // Tools file meets an unlisted Type; such pairs count as equal.
            return 0;
        }

        #endregion
    }
}
