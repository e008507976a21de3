/*
 * A product set that also carries two address strings, Address and LearnMoreAddress.
 */
namespace Infragistics.Wrapper.Core.InfoObjects.PackageObjects
{
    public class IgOnlineProductSet : IgProductSet
    {
        public string Address { get; set; }
        public string LearnMoreAddress { get; set; }

        public IgOnlineProductSet(string productSetName)
            : base(productSetName)
        {

        }
    }
}
