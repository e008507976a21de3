using System;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.Collections;
using Infragistics.Portable.Runtime;
#if !SILVERLIGHT
using System.Windows.Forms;
#else
using System.Windows.Controls;
#endif

namespace Infragistics.Win.Description
{
    [DontHideAttribute]
    [DontObfuscateAttribute]
    public class WebCalendarDateEventArgsDescription : Description
    {
        #region Properties

        private CalendarDateDescription _detail;
        [ClientName("detail")]
        public CalendarDateDescription Detail
        {
            get
            {
                return this._detail;
            }
            set
            {
                this._detail = value;
                this.MarkDirty("Detail");
            }
        }

        #endregion //Properties

        #region Type

        public virtual string Type
        {
            get { return "WebCalendarDateEventArgs"; }
        }

        #endregion // Type
    }
}
