using System.Collections.Generic;

namespace Infragistics.Wrapper.Core.InfoObjects.PackageObjects
{
    /// <summary>
    /// Represents a product key bundle as defined in the input catalog. 
    /// </summary>
    /// <remarks>
    /// A product bundles encapusulates multiple product codes contained within it varying in size and scope. 
    /// </remarks>
    public class IgProductKeyBundle
    {
        /// <summary>
        /// Gets or sets the name of the <see cref="IgProductKeyBundle"/>
        /// </summary>
        public string BundleName { get; set; }

        /// <summary>
        /// Gets or sets the product code (id) of the <see cref="IgProductKeyBundle"/>
        /// </summary>
        /// <value>The product code (id) of the <see cref="IgProductKeyBundle"/></value>
        /// <remarks>
        /// The product code (id) of the <see cref="IgProductKeyBundle"/> determines how it's going to be recognised by **Volume Wrapper** (e.g.
        /// how many product installations it represents). The product code (id) of a given <see cref="IgProductKeyBundle"/> has the following format: *PP.VV*,
        /// where *PP* is the product prefix (two characters) and *VV* is the max built number (version) of the bundle contained in the <see cref="IgProductKeyBundle"/>
        /// </remarks>
        public string BundleProductCode { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="List"/> of contained product key codes for the <see cref="IgProductKeyBundle"/>
        /// </summary>
        public List<string> ContainedProductCodes { get; set; }

        /// <summary>
        /// Indicates whether the given <see cref="IgProductKeyBundle"/> is active
        /// </summary>
        /// <remarks>If true, it will be used to check if a given product key beloning to this bundle exists in the registry, and if so, then
        /// this <see cref="IgProductKeyBundle"/> is active, and it will be displayed on the UI for upgrade</remarks>
        public bool IsActive { get; set; }

        /// <summary>
        /// Creates a new instance of the <see cref="IgProductKeyBundle"/> class
        /// </summary>
        public IgProductKeyBundle()
        {
            // The list starts empty so the catalog parser can add codes without creating it first.
            this.ContainedProductCodes = new List<string>();
        }
    }
}
