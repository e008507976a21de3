/*
 * Holds the single Uri value of a DownloadingMultiScaleImageEventArgs description. Type returns
 * the same name its metadata class registers under, and the setter passes each assignment to
 * MarkDirty under the key "Uri".
 */
using System;
namespace Infragistics.Win.Description
{
    [Infragistics.Portable.Runtime.DontHide]
    [Infragistics.Portable.Runtime.DontObfuscate]
    public class DownloadingMultiScaleImageEventArgsDescription : Infragistics.Win.Description.Description
    {
        public virtual string Type { get { return "DownloadingMultiScaleImageEventArgs"; } }
        public DownloadingMultiScaleImageEventArgsDescription()
        {
        }
        private string _uri;
        [Infragistics.Portable.Runtime.ClientName("uri")]
        public string Uri
        {
            get
            {
                return _uri;
            }
            set
            {
                _uri = value;
                MarkDirty("Uri");
            }
        }
    }
}
