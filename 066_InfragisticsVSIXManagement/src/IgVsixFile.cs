using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Infragistics.VSIX.Management
{
    /// <summary>
    /// The kinds of VSIX packages described in the manifest.
    /// </summary>
    public enum IgVsixFileTypes
    {
        /// <summary>
        /// A project template.
        /// </summary>
        [XmlEnum(Name="ProjectTemplate")]
        ProjectTemplate,

        /// <summary>
        /// A tool that lives in its own tool window. 
        /// </summary>
        [XmlEnum(Name="Tool")]
        Tool,

        /// <summary>
        /// A control that lives inside a designer.
        /// </summary>
        [XmlEnum(Name="Control")]
        Control
    }

    /// <summary>
    /// Entry in the Manifest xml file. 
    /// Describes the type of the VSIX and where it can be downloaded from.
    /// </summary>
    [Serializable]
    public class IgVsixFile
    {
        /// <summary>
        /// Gets or sets the type of the VSIX.
        /// </summary>
        /// <value>The type.</value>
        [XmlElement("Type")]
        public IgVsixFileTypes Type
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the GUID of the VSIX.
        /// </summary>
        /// <value>The id.</value>
        [XmlElement("Id")]
        public string Id
        {
            get;
            set;
        }


        /// <summary>
        /// Gets or sets the name of the VSIX package.
        /// </summary>
        /// <value>The title.</value>
        [XmlElement("Title")]
        public string Title
        {
            get;
            set;
        }


        /// <summary>
        /// Gets or sets a brief description to be shown in selection UIs.
        /// </summary>
        /// <value>The description.</value>
        [XmlElement("Description")]
        public string Description
        {
            get;
            set;
        }


        /// <summary>
        /// Gets or sets the version number of the VSIX package.
        /// </summary>
        /// <value>The version number of the package.</value>
        [XmlElement("VersionNumber")]
        public string VersionNumberAsString
        {
            get; set;
        }

        Version version;
        /// <summary>
        /// Gets or sets the version number of the package.
        /// </summary>
        [XmlIgnore]
        public Version VersionNumber
        {
            get
            {
                if (version == null)
                {
                    // The text is parsed on first read and cached; a null or malformed
                    // VersionNumber element makes this getter throw. Setting VersionNumberAsString
                    // afterwards does not refresh the cached value.
                    version = new Version(VersionNumberAsString);
                }
                return version;
            }
            set
            {
                // Keeps the cached Version and the serialized string in step, so both always
                // describe the same number.
                version = value;
                // A null value throws here, after the cache has already been cleared to null.
                VersionNumberAsString = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the helper tags for the VSIX package.
        /// </summary>
        /// <value>The tags.</value>

        [XmlArrayItem("Tag")]
        [XmlArray("Tags")]
        public List<string> Tags
        {
            get; set;
        }


        /// <summary>
        /// Gets or sets the URL for the VSIX download from the web.
        /// </summary>
        /// <value>The download URL.</value>
        [XmlElement("DownloadUrl")]
        public string DownloadUrl
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the URL for the icon shown in UIs.
        /// </summary>
        /// <value>The icon URL.</value>
        [XmlElement("IconUrl")]
        public string IconUrl
        {
            get; set;
        }




        /// <summary>
        /// Gets or sets the preview image URL in UIs.
        /// </summary>
        /// <value>The preview image URL.</value>
        [XmlElement("PreviewImageUrl")]
        public string PreviewImageUrl
        {
            get; set;
        }


        /// <summary>
        /// Gets or sets the fallback download URL.
        /// </summary>
        /// <value>The fallback download URL.</value>
        [XmlElement("FallbackDownloadUrl")]
        public string FallbackDownloadUrl
        {
            get;
            set;
        }


        /// <summary>
        /// Gets or sets the file size.
        /// </summary>
        /// <value>The file size.</value>
        [XmlElement("Size")]
        public long Size
        {
            get; set;
        }


        /// <summary>
        /// Gets or sets the Visual Studio versions that support the VSIX - for example "2010, 2012, 2013".
        /// </summary>
        /// <value>The supported visual studio versions.</value>
        [XmlArrayItem("SupportedVisualStudioVersion")]
        [XmlArray("SupportedVisualStudioVersions")]
        public List<string> SupportedVisualStudioVersions
        {
            get; set; 
        }


        /// <summary>
        /// Gets or sets the date the VSIX package was released.
        /// </summary>
        /// <value>The release date.</value>
        [XmlIgnore]
        public DateTime ReleaseDate
        {
            get; set; 
        }

        /// <summary>
        /// The date the VSIX package was released, as text for the XML file.
        /// </summary>
        [XmlElement("ReleaseDate")]
        public string ReleaseDateString
        {
            get
            {
                // The "d" format with the invariant culture gives month/day/year, so a date
                // written here reads back the same on any machine culture. The time of day is
                // dropped.
                return ReleaseDate.ToString("d", System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                // Parsing also uses the invariant culture, so "03/04/2014" is always March 4,
                // whatever the user's locale. Text that is not a date throws during
                // deserialization.
                ReleaseDate = DateTime.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is installed.
        /// </summary>
        /// <value><c>true</c> if this instance is installed; otherwise, <c>false</c>.</value>
        [XmlIgnore]
        public bool IsInstalled
        {
            get
            {
                // Reads the registry on every access, so the value reflects installs or pending
                // deletions made since the catalog was loaded.
                return UtilityMethods.IsVsixInstalled(Id);
            }
        }
    }
}
