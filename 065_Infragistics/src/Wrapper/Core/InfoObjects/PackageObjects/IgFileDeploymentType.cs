namespace Infragistics.Wrapper.Core.InfoObjects.PackageObjects
{
    /// <summary>
    /// The way an IgFile is deployed.
    /// </summary>
    public enum IgFileDeploymentType
    {
        /// <summary>
        /// Numbering starts at 1, so a default value of 0 does not match any deployment type.
        /// </summary>
        MSI = 1,
        Zip = 2,
        Website = 3,
        Vsix = 4,
    }
}
