using System.Collections.Generic;

namespace Infragistics.Wrapper.Core.InfoObjects.PackageObjects
{
    /// <summary>
    /// Contains the state of the physical objects presented to the user, 
    /// including the main wrapper image and subset groups.
    /// </summary>
    public class IgPackage
    {
        /// <summary>
        /// Adds a new instance of type IgPackage.
        /// </summary>
        public IgPackage()
        {
            // The lists are created here so parsing can call Add and AddRange on them without null
            // checks.
            this.ProductSets = new List<IgProductSet>();
            this.AcceptedProductPrefixes = new List<string>();
            this.ProductKeyBundles = new List<IgProductKeyBundle>();
        }

        /// <summary>
        /// Adds a new instance of type IgPackage.
        /// </summary>
        /// <param name="packageName">The package name.</param>
        /// <param name="packageVersion">The package version.</param>
        /// <param name="packageLanguage">The package language.</param>
        public IgPackage(string packageName, string packageVersion, string packageLanguage)
        {
            this.Name = packageName;
            this.Version = packageVersion;
            this.Language = packageLanguage;

            this.ProductSets = new List<IgProductSet>();
            this.AcceptedProductPrefixes = new List<string>();
            this.ProductKeyBundles = new List<IgProductKeyBundle>();
        }

        /// <summary>
        /// Gets or sets the name of the <see cref="IgPackage"/>
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the version of the <see cref="IgPackage"/>
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Gets or sets the language of the <see cref="IgPackage"/>
        /// </summary>
        public string Language { get; set; }

        /// <summary>
        /// Gets or sets the background image of the <see cref="IgPackage"/>
        /// </summary>
        public string BackgroundImage { get; set; }

        /// <summary>
        /// Gets or sets the product code (Id) of the <see cref="IgPackage"/>
        /// </summary>
        public string ProductCode { get; set; }

        /// <summary>
        /// Gets or sets the product version of the <see cref="IgPackage"/>
        /// </summary>
        public string ProductVersion { get; set; }

        /// <summary>
        /// Gets or sets the list of <see cref="IgProductSet"/>
        /// </summary>
        public List<IgProductSet> ProductSets { get; set; }

        /// <summary>
        /// Gets or sets the "What's New" link URL of the <see cref="IgPackage"/>
        /// </summary>
        public string WhatsNewLinkAddress { get; set; }

        /// <summary>
        /// Gets or sets the number of future keys to support of the <see cref="IgPackage"/>
        /// </summary>
        public int FutureKeysToSupport { get; set; }

        /// <summary>
        /// Gets or sets the list of accepted product prefixes of the <see cref="IgPackage"/>
        /// </summary>
        public List<string> AcceptedProductPrefixes { get; set; }

        /// <summary>
        /// Gets or sets the list of product key pundles of the <see cref="IgPackage"/>
        /// </summary>
        public List<IgProductKeyBundle> ProductKeyBundles { get; set; }

        /// <summary>
        /// Indicates whethe there is a newer version of the <see cref="IgPackage"/> than the one used for this run
        /// </summary>
        public bool UpdateAvailable { get; set; }

        /// <summary>
        /// Indicates if newer version of the <see cref="IgPackage"/> available online is critical for user to install before running the current one.
        /// </summary>
        public bool IsUpdateCritical { get; set; }

        /// <summary>
        /// Points to where the updated <see cref="IgPackage"/> is located, when <see cref="UpdateAvailable"/> is set to True.
        /// </summary>
        public string UriToUpdatedPackage { get; set; }

        /// <summary>
        /// The size of the updated file when <see cref="UpdateAvailable"/> is true
        /// </summary>
        public long UpdateFileSize { get; set; }

        /// <summary>
        /// Returns the <see cref="IgProductSet"/> with a given name if any in this <see cref="IgPackage"/>
        /// </summary>
        /// <param name="productSetName">The name of the <see cref="IgProductSet"/> to retrieve.</param>
        public IgProductSet this[string productSetName]
        {
            get
            {
                foreach (var product in this.ProductSets)
                {
                    // The name match ignores case, and the first matching product set wins; null
                    // means no match.
                    if (product.Name.Equals(productSetName, System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        return product;
                    }
                }

                return null;
            }
        }
    }
}
