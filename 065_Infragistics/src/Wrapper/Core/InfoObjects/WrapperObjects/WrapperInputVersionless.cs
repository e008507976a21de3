using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

using Infragistics.VSIX.Management;
using Infragistics.Wrapper;
using Infragistics.Wrapper.Core.InfoObjects.PackageObjects;
using Infragistics.Wrapper.Core.Logging;
using Infragistics.Wrapper.Interface;
using Infragistics.Wrapper.Interface.Utilities;

using Microsoft.Win32;

namespace Infragistics.Wrapper.Core.InfoObjects.WrapperObjects
{
    /// <summary>
    /// Represents all of the predefined packages available to this run of Volume Wrapper (i.e. the catalogs in the input folder)
    /// </summary>
    public class WrapperInputVersionless
    {
        /// <summary>
        /// Creates a new instance of the <see cref="WrapperInputVersionless"/>
        /// </summary>
        public WrapperInputVersionless()
        {
            // Packages is static, so each new instance clears the packages collected by any
            // earlier instance.
            WrapperInputVersionless.Packages = new List<IgPackage>();
            this.Document = new XmlDocument();
        }

        /// <summary>
        /// Gets or sets the list of <see cref="IgPackage"/>
        /// </summary>
        public static List<IgPackage> Packages { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="XmlDocument"/>
        /// </summary>
        private XmlDocument Document { get; set; }

        /// <summary>
        /// Loads a document from a given input <see cref="Stream"/>
        /// </summary>
        /// <param name="streamToEmbeddedResource">The <see cref="Stream"/> with the XML data of the catalog</param>
        public void LoadDocument(Stream streamToEmbeddedResource)
        {
            this.Document.Load(streamToEmbeddedResource);
        }

        /// <summary>
        /// Processes the <see cref="XmlDocument"/> to extract the packages it describes
        /// </summary>
        public void Parse()
        {
            WrapperInputVersionless.GetPackages(this.Document.DocumentElement);
        }

        /// <summary>
        /// Extract the packages from a given input <see cref="XmlElement"/>
        /// </summary>
        /// <param name="packagesXmlElement">The input package <see cref="XmlElement"/> to process</param>
        private static void GetPackages(XmlElement packagesXmlElement)
        {
            foreach (XmlElement packageElement in packagesXmlElement)
            {
                // Elements without both Name and Version are logged and skipped; Language,
                // WhatsNewLinkAddress, BackgroundImage and FutureVolumesToSupport are still
                // required and throw if missing.
                if (packageElement.HasAttribute("Name") && packageElement.HasAttribute("Version"))
                {
                    Packages.Add(WrapperInputVersionless.ParsePackage(packageElement));
                }
                else
                {
                    MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Error, SR.GetString("IWC_NoPackageAttributes"), true);
                }
            }
        }

        /// <summary>
        /// Extract the all information for a given <see cref="IgPackage"/> from a given input package <see cref="XmlElement"/>
        /// </summary>
        /// <param name="packageXmlElement">The input package <see cref="XmlElement"/> to process</param>
        private static IgPackage ParsePackage(XmlElement packageXmlElement)
        {
            var package = new IgPackage(packageXmlElement.Attributes["Name"].Value, packageXmlElement.Attributes["Version"].Value, packageXmlElement.Attributes["Language"].Value);

            package.WhatsNewLinkAddress = packageXmlElement.Attributes["WhatsNewLinkAddress"].Value;
            package.BackgroundImage = packageXmlElement.Attributes["BackgroundImage"].Value;
            package.ProductCode = packageXmlElement.Attributes["ProductCode"] != null ? packageXmlElement.Attributes["ProductCode"].Value : "";
            package.ProductVersion = packageXmlElement.Attributes["ProductVersion"] != null ? packageXmlElement.Attributes["ProductVersion"].Value : "";
            package.ProductSets.AddRange(WrapperInputVersionless.ParseProductSets(packageXmlElement.SelectNodes("ProductSetList/ProductSet")));

            foreach (XmlNode ccurrentNode in packageXmlElement.SelectNodes("AcceptedProductPrefixes/ProductPrefix"))
            {
                package.AcceptedProductPrefixes.Add(ccurrentNode.InnerText);
            }

            package.FutureKeysToSupport = int.Parse(packageXmlElement.SelectSingleNode("FutureVolumesToSupport").InnerText);

            foreach (XmlNode currentProductKeyBundle in packageXmlElement.SelectNodes("ProductKeyBundles/ProductKeyBundle"))
            {
                var bundle = new IgProductKeyBundle();
                bundle.BundleName = currentProductKeyBundle.Attributes["Name"].Value;
                bundle.BundleProductCode = currentProductKeyBundle.Attributes["ProductCode"].Value;

                foreach (XmlNode currentProduct in currentProductKeyBundle.SelectNodes("ProductContained"))
                {
                    bundle.ContainedProductCodes.Add(currentProduct.Attributes["ProductCode"].Value);
                }

                package.ProductKeyBundles.Add(bundle);
            }

            return package;
        }

        /// <summary>
        /// Extract the product sets for a given <see cref="IgPackage"/> from a given input product sets <see cref="XmlNodeList"/>
        /// </summary>
        /// <param name="productSetNodeList">The input product sets <see cref="XmlNodeList"/> to process</param>
        private static IEnumerable<IgProductSet> ParseProductSets(XmlNodeList productSetNodeList)
        {
            var productSets = new List<IgProductSet>();

            // This collection is created but not used anywhere in the method.
            var vsixFileCollection = new IgVsixFileCollection();

            foreach (XmlNode productSetNode in productSetNodeList)
            {
                // This first object is always replaced in the branches below.
                var productSet = new IgProductSet(productSetNode.Attributes["Name"].Value);
                var productSetType = productSetNode.Attributes["Type"].Value;

                if (productSetType.Equals("Online", StringComparison.InvariantCultureIgnoreCase))
                {
                    productSet = new IgOnlineProductSet(productSetNode.Attributes["Name"].Value)
                    {
                        Address = productSetNode.Attributes["Address"].Value,
                        LearnMoreAddress = productSetNode.Attributes["LearnMoreAddress"].Value
                    };
                }
                else
                {
                    productSet = new IgProductSet(productSetNode.Attributes["Name"].Value);
                }

                // set type
                productSet.Type = productSetType;

                // Set display name
                productSet.DisplayName = SR.GetString(productSetNode.Attributes["DisplayName"].Value);

                // Set description
                productSet.Description = productSetNode.Attributes["Description"] != null ?
                    SR.GetString(productSetNode.Attributes["Description"].Value) : string.Empty;

                // A missing ProductSetImageName falls back to "imageNeeded".
                productSet.ProductSetImageName = productSetNode.Attributes["ProductSetImageName"] != null ?
                    productSetNode.Attributes["ProductSetImageName"].Value : "imageNeeded";

                // get all AcceptedProductCodes
                XmlNodeList acceptedProductCodeList = productSetNode.SelectNodes("AcceptedProductCodes/AcceptedProductCode");

                if (acceptedProductCodeList != null)
                {
                    foreach (XmlNode acceptedProductCodeNode in acceptedProductCodeList)
                    {
                        // The InnerText here is the GUID of the AcceptedProductCode.
                        productSet.AcceptedProductCodes.Add(acceptedProductCodeNode.InnerText);
                    }
                }

                XmlNode productPrefixNode = productSetNode.SelectSingleNode("ProductPrefix");

                if (productPrefixNode != null)
                {
                    productSet.ProductPrefix = productPrefixNode.InnerText;
                }

                // Files must be fully parsed before the loop below, which reads the first Controls
                // file's licence.
                productSet.Files.AddRange(GetFiles(productSetNode.SelectNodes("File")));

                foreach (var currentFile in productSet.Files)
                {
                    currentFile.ProductSet = productSet;

                    // For Volume Wrapper - if the current file is of type Help or Samples, we associate the first
                    // IgFile from the Controls type with it which determines whether the product is licenses or not.
                    // We do that to avoid all the licensing check we do in the UI.
                    if (currentFile.Type.Equals("Help") ||
                        currentFile.Type.Equals("Samples"))
                    {
                        // A product set with Help or Samples files must also list a Controls file,
                        // or this lookup fails.
                        currentFile.IsLicensed = currentFile.ProductSet["Controls"][0].IsLicensed;
                    }
                }

                productSets.Add(productSet);
            }

            return productSets;
        }

        /// <summary>
        /// Extract the files for <see cref="IgProductSet"/> from a given input product sets <see cref="XmlNodeList"/>
        /// </summary>
        /// <param name="fileNodeList">The input product sets <see cref="XmlNodeList"/> to process</param>
        private static IEnumerable<IgFile> GetFiles(XmlNodeList fileNodeList)
        {
            var files = new List<IgFile>();

            foreach (XmlNode fileNode in fileNodeList)
            {
                try
                {
                    var file = new IgFile(
                        fileNode.ParentNode.Attributes["Name"].Value,
                        SR.GetString(fileNode.ParentNode.Attributes["DisplayName"].Value),
                        fileNode.ParentNode.Attributes["Type"].Value);
                    
                    file.Parse(fileNode);

                    // If the file already exists, skip it - TFS #71328
                    // Exception: if this is a Visual Studio extension, we need to check documents AND items...
                    // They are included in catalogs as separate elements/tools even though they have the same
                    // identical GUID

                    if (WrapperSettings.AllFilesInPackageVersionless.Exists(x => x.GUID.Equals(file.GUID)))
                    {
                        if (file.FileDeploymentType == IgFileDeploymentType.Vsix)
                        {
                            // A duplicate VSIX GUID is skipped without an error, because one
                            // extension can appear as separate catalog entries.
                            continue;
                        }

                        // Any other duplicate GUID is thrown, then caught below, logged, and
                        // dropped, and the loop moves on to the next file.
                        throw new InvalidOperationException("Duplicate IgFile was created with ID " + file.GUID);
                    }

                    if (string.IsNullOrEmpty(file.InstallCondition))
                    {
                        files.Add(file);
                        WrapperSettings.AllFilesInPackageVersionless.Add(file);
                    }
                    else
                    {
                        // An InstallCondition not listed here leaves the file out of both lists
                        // without any log entry.
                        switch (file.InstallCondition)
                        {
                            case "VS2010INSTALLED":

                                if (IsVisualStudioVersionInstalled("10.0"))
                                {
                                    files.Add(file);
                                    WrapperSettings.AllFilesInPackageVersionless.Add(file);
                                }

                                break;
                            case "NOT VS2010INSTALLED":

                                if (!IsVisualStudioVersionInstalled("10.0"))
                                {
                                    files.Add(file);
                                    WrapperSettings.AllFilesInPackageVersionless.Add(file); 
                                }

                                break;
                            case "VS2010INSTALLED AND NOT VS2008INSTALLED":

                                if (IsVisualStudioVersionInstalled("10.0") &&
                                    !IsVisualStudioVersionInstalled("9.0"))
                                {
                                    files.Add(file);
                                    WrapperSettings.AllFilesInPackageVersionless.Add(file);
                                }

                                break;
                            case "NOT (VS2010INSTALLED AND NOT VS2008INSTALLED)":

                                if (!IsVisualStudioVersionInstalled("10.0") ||
                                    IsVisualStudioVersionInstalled("9.0"))
                                {
                                    files.Add(file);
                                    WrapperSettings.AllFilesInPackageVersionless.Add(file);
                                }

                                break;
                        }
                    }
                }
                catch (InvalidOperationException ex)
                {
                    MessageLoggerManager.LogException(DiagnosticLoggingLevel.Verbose, ex, true);
                }
            }

            return files;
        }

        /// <summary>
        /// Checks if a provided target version for Visual Studio is installed.
        /// </summary>
        /// <param name="targetVersion">The targeted Visual Studio version.</param>
        private static bool IsVisualStudioVersionInstalled(string targetVersion)
        {
            bool isVSInstalled = false;

            // Version "10.0" is read as VS2010 and "9.0" as VS2008; the presence of the servicing
            // key alone counts as installed.
            RegistryKey vsInstalledKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\DevDiv\\VS\\Servicing\\" + targetVersion);

            if (vsInstalledKey != null)
            {
                isVSInstalled = true;
            }

            return isVSInstalled;
        }
    }
}
