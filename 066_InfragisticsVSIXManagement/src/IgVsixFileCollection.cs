using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;

namespace Infragistics.VSIX.Management
{
    /// <summary>
    /// Hosts the Manifest file information - a list of IgVsixFiles that contain Ignite VSIX package metadata.
    /// </summary>
    [Serializable]
    [XmlRoot("IgVsixFileCollection")]
    public class IgVsixFileCollection
    {
        /// <summary>
        /// Gets all the VSIX packages hosted in this manifest.
        /// </summary>
        /// <value>The ig vsix files.</value>
        [XmlArray("IgVsixFiles")]
        [XmlArrayItem("IgVsixFile")]
        public List<IgVsixFile> IgVsixFiles
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IgVsixFileCollection"/> class.
        /// </summary>
        public IgVsixFileCollection()
        {
            // Starts empty, so a catalog that failed to load still gives callers a list to
            // enumerate instead of null.
            IgVsixFiles = new List<IgVsixFile>();
        }

        /// <summary>
        /// Gets the <see cref="Infragistics.VSIX.Management.IgVsixFile"/> with the specified id from the manifest collection. Returns null if not found.
        /// </summary>
        public IgVsixFile this[string id]
        {
            get
            {
                try
                {
                    // Ids are compared exactly, case and braces included. The catch also turns an
                    // entry with a null Id into a miss, so callers see null rather than an
                    // exception.
                    return IgVsixFiles.Find(x => x.Id.Equals(id));
                }
                catch (Exception)
                {
                    // nothing. 
                }
                return null;
            }
        }
    }
}
