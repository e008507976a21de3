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
    public class WebCheckboxBaseDescription : Description
    {
        #region Properties

        private string _name;
        [ClientName("name")]
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
                this.MarkDirty("Name");
            }
        }

        private string _value;
        [ClientName("value")]
        public string Value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
                this.MarkDirty("Value");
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

        private bool _checked;
        [ClientName("checked")]
        public bool Checked
        {
            get
            {
                return this._checked;
            }
            set
            {
                this._checked = value;
                this.MarkDirty("Checked");
            }
        }

        private bool _required;
        [ClientName("required")]
        public bool Required
        {
            get
            {
                return this._required;
            }
            set
            {
                this._required = value;
                this.MarkDirty("Required");
            }
        }

        private bool _invalid;
        [ClientName("invalid")]
        public bool Invalid
        {
            get
            {
                return this._invalid;
            }
            set
            {
                this._invalid = value;
                this.MarkDirty("Invalid");
            }
        }

        private string _labelPosition;
        [ClientName("labelPosition")]
        public string LabelPosition
        {
            get
            {
                return this._labelPosition;
            }
            set
            {
                this._labelPosition = value;
                this.MarkDirty("LabelPosition");
            }
        }

        private string _ariaLabelledby;
        [ClientName("ariaLabelledby")]
        public string AriaLabelledby
        {
            get
            {
                return this._ariaLabelledby;
            }
            set
            {
                this._ariaLabelledby = value;
                this.MarkDirty("AriaLabelledby");
            }
        }

        private string _change;
        [NativeProperty]
        [ClientName("changeRef")]
        public string ChangeRef
        {
            get
            {
                return this._change;
            }
            set
            {
                this._change = value;
                this.MarkDirty("ChangeRef");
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
            get { return "WebCheckboxBase"; }
        }

        #endregion // Type
    }
}
