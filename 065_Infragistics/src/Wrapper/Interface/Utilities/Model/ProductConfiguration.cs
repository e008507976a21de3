/*
 * Defines the XmlSerializer shape of a product catalog: a root ProductConfiguration holds release
 * families, and each family holds its downloadable resources. Scalar fields map to XML attributes,
 * and the two collections map to child elements.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Xml.Serialization;

namespace Infragistics.Wrapper.Interface.Utilities.Model
{

    /// <summary>
    /// An empty namespace lets the root and its children be read and written without an XML
    /// namespace.
    /// </summary>
    [XmlRootAttribute(Namespace = "")]
    public class ProductConfiguration
    {
        #region Public Members

        public List<ProductReleaseFamily> ProductReleaseFamilies;

        #endregion
    }


    public class ProductReleaseFamily
    {
        #region  Public  Members

        /// <summary>
        /// Without an attribute marker this collection serializes as a wrapper element with one
        /// child per ProductResource.
        /// </summary>
        public Collection<ProductResource> ProductResources;
        [XmlAttribute]
        public string ID;
        [XmlAttribute]
        public string Name;
        [XmlAttribute]
        public string ProductCode;
        [XmlAttribute]
        public string VersionCode;
        /// <summary>
        /// DateTime attributes must be in xsd:dateTime form, or deserialization throws.
        /// </summary>
        [XmlAttribute]
        public DateTime ReleaseDate;
        [XmlAttribute]
        public int Platform;
        [XmlAttribute]
        public int Technology;
        [XmlAttribute]
        public int ProductStatus;
        [XmlAttribute]
        public int AllowsTrial;
        [XmlAttribute]
        public string ProductFamilyIDName;

        #endregion
    }

    public class ProductResource
    {
        #region  Public  Members

        /// <summary>
        /// The ID attribute must parse as a Guid.
        /// </summary>
        [XmlAttribute]
        public System.Guid ID;
        [XmlAttribute]
        public int ResourceType;
        [XmlAttribute]
        public string InstallerType;
        [XmlAttribute]
        public string Name;
        [XmlAttribute]
        public Int64 Size;
        [XmlAttribute]
        public DateTime PublishedDate;
        [XmlAttribute]
        public int Visibility;
        [XmlAttribute]
        public int RuntimeType;
        [XmlAttribute]
        public string BuildNumber;
        [XmlAttribute]
        public string MinimumBuildNumber;
        [XmlAttribute]
        public int StatusCode;
        [XmlAttribute]
        public int Technology;
        [XmlAttribute]
        public string URLPathForResource;
        #endregion
    }

}
