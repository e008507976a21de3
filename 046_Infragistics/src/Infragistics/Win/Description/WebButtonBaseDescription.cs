using System;
using System.ComponentModel;
using System.Drawing;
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
    public abstract class WebButtonBaseDescription : Description
    {
        #region Properties

        private string _displayType;
        [ClientName("displayType")]
        public string DisplayType
        {
            get
            {
                return this._displayType;
            }
            set
            {
                this._displayType = value;
                this.MarkDirty("DisplayType");
            }
        }

        private string _href;
        [ClientName("href")]
        public string Href
        {
            get
            {
                return this._href;
            }
            set
            {
                this._href = value;
                this.MarkDirty("Href");
            }
        }

        private string _download;
        [ClientName("download")]
        public string Download
        {
            get
            {
                return this._download;
            }
            set
            {
                this._download = value;
                this.MarkDirty("Download");
            }
        }

        private string _target;
        [ClientName("target")]
        public string Target
        {
            get
            {
                return this._target;
            }
            set
            {
                this._target = value;
                this.MarkDirty("Target");
            }
        }

        private string _rel;
        [ClientName("rel")]
        public string Rel
        {
            get
            {
                return this._rel;
            }
            set
            {
                this._rel = value;
                this.MarkDirty("Rel");
            }
        }

        private bool _disabled;
        [ClientName("disabled")]
        public bool Disabled
        {
            get
            {
                return this._disabled;
            }
            set
            {
                this._disabled = value;
                this.MarkDirty("Disabled");
            }
        }

        private string _ariaLabel;
        [ClientName("ariaLabel")]
        public string AriaLabel
        {
            get
            {
                return this._ariaLabel;
            }
            set
            {
                this._ariaLabel = value;
                this.MarkDirty("AriaLabel");
            }
        }

        private string _size;
        [ClientName("size")]
        public string Size
        {
            get
            {
                return this._size;
            }
            set
            {
                this._size = value;
                this.MarkDirty("Size");
            }
        }

        private string _clicked;
        [NativeProperty]
        [ClientName("clickedRef")]
        public string ClickedRef
        {
            get
            {
                return this._clicked;
            }
            set
            {
                this._clicked = value;
                this.MarkDirty("ClickedRef");
            }
        }

        private string _focus;
        [NativeProperty]
        [ClientName("focusRef")]
        public string FocusRef
        {
            get
            {
                return this._focus;
            }
            set
            {
                this._focus = value;
                this.MarkDirty("FocusRef");
            }
        }

        private string _blur;
        [NativeProperty]
        [ClientName("blurRef")]
        public string BlurRef
        {
            get
            {
                return this._blur;
            }
            set
            {
                this._blur = value;
                this.MarkDirty("BlurRef");
            }
        }

        #endregion //Properties

        #region Type

        public virtual string Type
        {
            get { return "WebButtonBase"; }
        }

        #endregion // Type
    }
}
